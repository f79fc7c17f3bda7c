using System;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// Sent when a delivery order row is picked.
    /// </summary>
    public class SelectShopOrderItemEventArgs:EventArgs
    {
        public WaimaiMaster ShopOrderItem { get; set; }


        public UCShopOrderRow UCShopOrderRow { get; set; }
    }
}
