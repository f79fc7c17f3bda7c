/*
 * Declares an empty class with no members.
 */
using System.Windows.Forms;

namespace DrasaRia.Common
{
    public class SearchInfo
    {

    }
}
