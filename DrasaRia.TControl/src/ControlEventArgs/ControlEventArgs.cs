/*
 * Delegates and payload classes that hand a chosen customer, item category, sorting detail or
 * print record from the sorting controls to whoever subscribes. Each payload holds the entity, and
 * every one except the print payload also carries a reference to the user control it concerns.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl.UcUserControl;

namespace DrasaRia.TControl.ControlEventArgs
{
    /// <summary>
    /// 选择客户事件
    /// </summary>
    public delegate void SelectCustEventHandler(object sender, SelectCustEventArgs e);
    public class SelectCustEventArgs
    {
        public SortingCustComMaster Cust
        {
            get;
            set;
        }
        public UcCustSorters UCCust { get; set; }
    }

    /// <summary>
    /// 选择客户品类
    /// </summary>
    public delegate void SelectCustItemEventHandler(object sender, SelectCustItemEventArgs e);
    public class SelectCustItemEventArgs
    {
        public SortingItemComMaster ItemInfo
        {
            get;
            set;
        }
        public UcCustItemSorters UCCustItem { get; set; }
    }

    /// <summary>
    /// 操作客户分拣标签明细事件
    /// </summary>
    public delegate void SortersItemInfoEventHandler(object sender, SortersItemInfoEventArgs e);
    public class SortersItemInfoEventArgs
    {
        public SortingDetailInfoMaster CurrentsortingDetailInfo
        {
            get; set;
        }
        public UcSortersItemInfo UCItemInfo { get; set; }
    }

    /// <summary>
    /// 操作客户分拣标签打印事件
    /// </summary>
    public delegate void SelectPrintInfoHandler(object sender, SelectPrintInfoEventArgs e);
    public class SelectPrintInfoEventArgs
    {
        /// <summary>
        /// The print payload holds only the detail record to be printed, with no control reference.
        /// </summary>
        public SortingDetailInfoMaster PrintInfo
        {
            get;
            set;
        }
    }
}
