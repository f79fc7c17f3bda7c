/*
 * Declares an empty public class with no fields, properties or methods.
 */
namespace DrasaRia.API
{
    public class itemMultiCode
    {
    }
}
