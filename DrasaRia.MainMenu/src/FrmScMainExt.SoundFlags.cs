/*
 * Holds two sound flag values and a helper that forwards an item to the shop sales routine.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TData;
using System.Collections.Concurrent;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : BaseForm
    {
        public static uint SND_ASYNC = 1u;

        /// <summary>
        /// Uses a different bit from SND_ASYNC, so the two combine by OR: 1 | 131072 gives 131073.
        /// </summary>
        public static uint SND_FILENAME = 131072u;

        /// <summary>
        /// Passes the item to AddShopSales with true as the first argument.
        /// </summary>
        private void AddItemToSales(ItemMaster p)
        {
            AddShopSales(true, p);
        }

    }
}
