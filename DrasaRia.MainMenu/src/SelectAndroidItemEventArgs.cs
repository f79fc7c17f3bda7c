using System;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu

{
    /// <summary>
    /// Sent when a sales row is picked in the Android layout.
    /// </summary>
    public class SelectAndroidItemEventArgs:EventArgs
    {
        public SalesDetailMaster SalesItem { get; set; }

        public UCAndroidSalesRow UCAndroidSalesRow { get; set; }
    }
}
