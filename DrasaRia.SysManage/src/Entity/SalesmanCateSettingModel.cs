using System;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// Commission deduction per staff member and product category within a store.
    /// </summary>
    [Serializable]
    public class SalesmanCateSettingModel
    {
        /// <summary>
        /// ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId { get; set; }

        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeSysCode { get; set; }

        /// <summary>
        /// 员工ID
        /// </summary>
        public string staffId { get; set; }

        /// <summary>
        /// 产品类型ID
        /// </summary>
        public string cateId { get; set; }

        /// <summary>
        /// 销售顾问提成扣减百分比(%)
        /// </summary>
        public decimal deductRate { get; set; }

        /// <summary>
        /// VIP提成扣减百分比(%)
        /// </summary>
        public decimal vipDeductRate { get; set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public int isDelete { get; set; }

        /// <summary>
        /// 创建人ID
        /// </summary>
        public string createdBy { get; set; }

        /// <summary>
        /// 创建人
        /// </summary>
        public string createdByName { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }

        /// <summary>
        /// 最后操作人ID
        /// </summary>
        public string lastUpdateBy { get; set; }

        /// <summary>
        /// 最后操作人
        /// </summary>
        public string lastUpdateByName { get; set; }

        /// <summary>
        /// 最后操作时间
        /// </summary>
        public string lastUpdateTime { get; set; }

        /// <summary>
        /// 系统时间
        /// </summary>
        public string sysUpdateTime { get; set; }

        /// <summary>
        /// 产品类型编码
        /// </summary>
        public string cateCode { get; set; }

        /// <summary>
        /// StaffCode and StaffName have no doc comment and are filled in for display.
        /// </summary>
        public string StaffCode { get; set; }
        public string StaffName { get; set; }


    }
}
