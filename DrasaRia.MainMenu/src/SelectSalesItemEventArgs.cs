using System;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Carries the selected sales line and the row control that raised the event.
    /// </summary>
    public class SelectSalesItemEventArgs : EventArgs
    {
        public SalesDetailMaster SalesItem { get; set; }

        public UCSalesRow UCSalesRow { get; set; }

        /// <summary>
        /// Each row type has its own property, so handlers should check which one is set.
        /// </summary>
        public UCTcSalesRow UCTcSalesRow { get; set; }
        public UCMealSalesRow UCMealSalesRow { get; set; }
        public UCFreshSalesRow FreshSalesRow { get; set; }

        public UCBeautyRow BeautyRow { get; set; }
    }
}
