using DrasaRia.CustManage.Entity;
using System;

namespace DrasaRia
{
    /// <summary>
    /// 选择会员事件参数
    /// </summary>
    public class SelectCustEventArgs : EventArgs
    {
        /// <summary>
        /// 会员信息
        /// </summary>
        public CustMaster cust { get; set; }

        /// <summary>
        /// 会员详情控件
        /// </summary>
        public UcCustDetails UCCustCode { get; set; }
    }
}
