using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using System.Collections.Generic;

namespace DrasaRia
{
    /// <summary>
    /// 从一般退货的类中抽取出共性部分作为一个类
    /// </summary>
    public class SalesRefundCommonMaster
    {
        /// <summary>
        /// 数据来源--需要返回退货数据
        /// </summary>
        public SalesReturnModel.ReturnFormModel returnFormModel { get; set; }

        /// <summary>
        /// 原交易单明细
        /// </summary>
        public List<SalesDetailMaster> lstDetail { get; set; }

        /// <summary>
        /// 会员信息
        /// </summary>
        public CustMaster cust { get; set; }

        /// <summary>
        /// 销售主信息
        /// </summary>
        public SalesHMaster objSalesH { get; set; }
    }
}
