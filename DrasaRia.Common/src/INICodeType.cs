/*
 * Two INI option codes with explicit values 0 and 1.
 */
namespace DrasaRia.Common
{
    public enum INICodeType
    {
        OpenNoShowTPrice=0,
        TOpenNoShowTPrice = 1,
    }
}
