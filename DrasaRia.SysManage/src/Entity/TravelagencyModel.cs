using System;
using System.Dynamic;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 旅行社
    /// </summary>
    [Serializable]
    public  class TravelagencyModel
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 企业Id
        /// </summary>
        public string storeId { get; set; }


        /// <summary>
        /// 企业编码
        /// </summary>
        public string storeSysCode { get; set; }

        /// <summary>
        /// 旅行社编码
        /// </summary>
        public string travelAgencyCode { get; set; }

        /// <summary>
        /// 旅行社名称
        /// </summary>
        public string travelAgencyName { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        public string provinceName { get; set; }

        /// <summary>
        /// 地址
        /// </summary>
        public string addr { get; set; }

        /// <summary>
        /// 联系人
        /// </summary>
        public string contactMan { get; set; }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string tel { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }

        /// <summary>
        /// 录入人
        /// </summary>
        public string createdBy { get; set; }
        
        /// <summary>
        /// 录入人名称
        /// </summary>
        public string createdByName { get; set; }

        /// <summary>
        /// 录入时间
        /// </summary>
        public string createdTime { get; set;}

        /// <summary>
        /// 修改人
        /// </summary>
        public string lastUpdateBy { get; set; }

        /// <summary>
        /// 修改人名称
        /// </summary>
        public string lastUpdateByName { get; set; }

        /// <summary>
        /// 修改时间
        /// </summary>
        public string lastUpdateTime { get; set; }

        /// <summary>
        /// 更新时间
        /// </summary>
        public string sysUpdateTime { get; set; }
    }
}
