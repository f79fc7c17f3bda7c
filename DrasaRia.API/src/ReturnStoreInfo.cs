/*
 * Response for a store lookup. ReturnStoreInfo wraps status fields around datas, which holds a
 * list of storeInfo rows, so callers go through data and then storeInfo, and each level is null
 * until assigned. Every storeInfo field is a string, flags such as isDelete, disabled and isReg
 * included, so tests compare text.
 */
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class ReturnStoreInfo
    {
        public string msg
        {
            get; set;
        }
        public string code
        {
            get; set;
        }
        /// <summary>
        /// Null until set; check it before reading storeInfo.
        /// </summary>
        public datas data
        {
            get; set;
        }
        public string errorCode
        {
            get; set;
        }
        public string warnMsgType
        {
            get; set;
        }
        public bool success
        {
            get; set;
        }
    }
    public class datas
    {
        /// <summary>
        /// A list, so one response can carry several stores. The list may be null or empty, and
        /// code that takes the first store needs to handle both.
        /// </summary>
        public List<storeInfo> storeInfo
        {
            get; set;
        }
    }
    public class storeInfo
    {
        public string activationStatus
        {
            get; set;
        }
        public string storeCheckFlag
        {
            get; set;
        }
        public string regChannal
        {
            get; set;
        }
        public string id
        {
            get; set;
        }
        public string parentId
        {
            get; set;
        }
        public string isSys
        {
            get; set;
        }
        public string storeType
        {
            get; set;
        }
        public string isDelete
        {
            get; set;
        }
        public string createdTime
        {
            get; set;
        }
        public string createdBy
        {
            get; set;
        }
        public string sysUpdateTime
        {
            get; set;
        }
        public string storeName
        {
            get; set;
        }
        public string storeSysCode
        {
            get; set;
        }
        public string lastUpdateBy
        {
            get; set;
        }
        public string shardingDB
        {
            get; set;
        }
        public string remark
        {
            get; set;
        }
        /// <summary>
        /// Kept as raw text. Nothing here parses it, so expiry checks must parse the date first.
        /// </summary>
        public string expiretionTime
        {
            get; set;
        }
        public string lastUpdateTime
        {
            get; set;
        }
        /// <summary>
        /// 门店类型
        /// 1：A
        /// 2：B
        /// 3：C
        /// 4：D
        /// 5：E
        /// 6：F
        /// 7：E（仅允许一个，服务器迁移使用）
        /// </summary>
        public string storeVersionType
        {
            // Stored as a string, so compare with "1" to "7", not with numbers. Per the summary,
            // only one store may carry type 7.
            get; set;
        }
        public string contractman
        {
            get; set;
        }
        public string mobileNo
        {
            get; set;
        }
        public string provinceCode
        {
            get; set;
        }
        public string cityCode
        {
            get; set;
        }
        public string regionCode
        {
            get; set;
        }
        public string addres
        {
            get; set;
        }
        public string regDate
        {
            get; set;
        }
        public string tradeType
        {
            get; set;
        }
        /// <summary>
        /// Kept as text, like isDelete and isReg. A value such as "1" must be compared as a string
        /// and is not turned into a bool here.
        /// </summary>
        public string disabled
        {
            get; set;
        }
        public string isReg
        {
            get; set;
        }
        public string storeUserCode
        {
            get; set;
        }
        
        public string define1
        {
            get; set;
        }
        public string define2
        {
            get; set;
        }
        public string define3
        {
            get; set;
        }
        public string define4
        {
            get; set;
        }

    }
}
