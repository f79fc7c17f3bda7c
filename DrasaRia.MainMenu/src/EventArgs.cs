/*
 * Defines the event-argument classes that carry a selected entity together with the user control
 * or sender that raised the event, so a handler gets both the data and the visual row or tile it
 * came from. It also holds an equality comparer for Authorize values. Most classes are plain
 * property bags with no logic; handlers have to check for null themselves, since nothing here sets
 * any property.
 */
using System;
using System.Collections.Generic;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.MainMenu.UCControl;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.Common;
using static DrasaRia.BaseForm;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 员工班次信息工作站需要封口事件，目的是把计算出来的各个收银员流水合计传递给员工班次结班
    /// </summary>
    public class SealOffStaffStationArgs : EventArgs
    {
        public UCStaffStation StaffStation { get; set; }
        /// <summary>
        /// Typed only as object, so a handler must cast it to whatever type the raiser passed;
        /// nothing here checks that type.
        /// </summary>
        public object Sender { get; set; }
    }
    /// <summary>
    /// IC卡事件对象传递参数类
    /// </summary>
    public class ICEventArgs : EventArgs
    {

    }
    /// <summary>
    /// 销售明细的事件参数类
    /// </summary>
    public class SalesDetailEventArgs : EventArgs
    {
        /// <summary>
        /// A list of sales lines paired with the customer in CustInfo, so one event carries the
        /// whole sale and who it belongs to.
        /// </summary>
        public List<SalesDetailMaster> SalesDetails { get; set; }
        public CustMaster CustInfo { get; set; }
    }
    /// <summary>
    /// 销售单上移下移事件传递参数类
    /// </summary>
    public class BtnNormalActionArgs : EventArgs
    {
        public BtnNormalAction Action { get; set; }
    }

    public class SelectSpuIemsEventArgs : EventArgs
    {
        public ItemSpuMaster Item { get; set; }
        public System.Windows.Forms.UserControl UCItem { get; set; }
    }
    /// <summary>
    /// 汇总所有商品选择后所返回参数的封装类
    /// </summary>
    public class SelectUcItemEventArgs : EventArgs
    {
        public object Sender { get; set; }
        public ItemMaster Item { get; set; }
        public System.Windows.Forms.UserControl UcItem { get; set; }
    }

    public class CustNotifyEventArgs : EventArgs
    {
        public CustMaster CustInfo { get; set; }
    }
    
    public class SelectUcAdditionEventArgs: EventArgs
    {
        public UCAdditionItem AdditionItem { get; set; }
    }

    public class SelectUcViewItemEventArgs : EventArgs
    {
        public UCViewItem ViewItem { get; set; }
        public object Sender { get; set; }
    }

    public class SelectComBoItemEventArgs : EventArgs
    {
        public ItemComBo SalesItem { get; set; }
        public UCComboSalesRow UCComboSalesRow { get; set; }
        public UCComboRow UCComboRow { get; set; }
    }

    public class SelectGoodsEventArgs : EventArgs
    {
        public SalesDetailMaster SalesItem { get; set; }
        public UCGoodsRow UCGoodsRow { get; set; }
    }

    public class SelectBarcodeItemEventArgs : EventArgs
    {
        public ItemMaster Item { get; set; }
        public UCBarcodeItem UCBarcodeItem { get; set; }
    }

    public class SelectMsSalesItemEventArgs:EventArgs
    {
        /// <summary>
        /// Kept as its own decimal beside SalesItem, so the handler gets this value as the raiser
        /// set it, separate from the SalesDetailMaster object.
        /// </summary>
        public decimal OriginalQty { get; set; }
        public ButtonType ButtonType { get; set; }
        public SalesDetailMaster SalesItem { get; set; }
        public UCMsSalesRow UCSalesRow { get; set; }
    }

    public class SelectNoCodeItemEventArgs:EventArgs
    {
        public SalesCommonMaster Sales { get; set; }
        public UCNoCodeItem UCNoCode { get; set; }
    }

    public class SelectXxTableEventArgs:EventArgs
    {
        public StoreTable Sales { get; set; }
        public UCXxTable UCXxtable { get; set; }
    }

    public class DataSwapStateArgs : EventArgs
    {
        /// <summary>
        /// A public field, not a property, and false by default, so a handler sees false unless the
        /// raiser sets it to true.
        /// </summary>
        public bool UpdateData = false;
    }

    /// <summary>
    /// Compares Authorize values directly with == instead of going through the default comparer.
    /// </summary>
    public class EnumTypeComparer : IEqualityComparer<Authorize>
    {
        public bool Equals(Authorize x, Authorize y)
        {
            return x == y;
        }

        /// <summary>
        /// Hashes by the integer value, so equal Authorize values give equal hashes, as a
        /// Dictionary or HashSet using this comparer needs.
        /// </summary>
        public int GetHashCode(Authorize obj)
        {
            return (int)obj;
        }
    }


}
