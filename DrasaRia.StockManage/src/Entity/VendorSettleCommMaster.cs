using System.Collections.Generic;

namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 组合管理实体
    /// </summary>
    public class VendorSettleCommMaster
    {

        /// <summary>
        /// 组合管理头信息实体
        /// </summary>
        public VendorSettleHMaster VendorSettleHMaster { get; set; }

        /// <summary>
        /// 组合管理详情信息实体
        /// </summary>
        public List<VendorSettleDetailMaster> listVendorSettle { get; set; }

    }
}
