/*
 * Reads the shopping height setting from a string and stores it on a SysINI, always kept within 68
 * to 136.
 */
using DrasaRia.TLog;
using System.Windows.Forms;
using DrasaRia.TData;

namespace DrasaRia.Common
{
   public partial class INIFile
   {
        private static void GetShoppingHeight(SysINI sysINI, string strShoppingHeight)
        {
            if (string.IsNullOrEmpty(strShoppingHeight))
            {
                sysINI.ShoppingHeight = 68;
                return;
            }
            int shoppingHeight;
            // A failed parse leaves 0, which the lower clamp raises to 68. For example, "abc"
            // gives 68, "100" stays 100 and "200" becomes 136.
            int.TryParse(strShoppingHeight, out shoppingHeight);
            if (shoppingHeight <= 68)
            {
                shoppingHeight = 68;
            }
            if (shoppingHeight >= 136)
            {
                shoppingHeight = 136;
            }
            sysINI.ShoppingHeight = shoppingHeight;
        }
   }
   
}
