/*
 * Models a paged list of payment methods. PayMentMaster carries a total and a list of payMentData
 * records, and each record holds one method's flags, code, name, icon and audit fields. Every
 * value, including total and the yes/no flags, is a string, so any numeric or flag use needs
 * parsing by the caller.
 */
using DrasaRia.Common;
using System.Collections.Generic;

namespace DrasaRia.SysManage.Entity
{
    public class PayMentMaster
    {
        /// <summary>
        /// A string, not a number, and not tied to records.Count here.
        /// </summary>
        public string total { get; set; }

        public List<payMentData> records { get; set; }
    }

    public class payMentData
    {
        public string isSupWholeSale { get; set; }
        public string allowRecharge { get; set; }
        public string businessIncome { get; set; }
        public string isUpload { get; set; }
        public string disabled { get; set; }
        public string onlinePay { get; set; }
        public string isHidden { get; set; }
        public string allowReturn { get; set; }
        public string allowOverPay { get; set; }
        public string allowPoint { get; set; }
        public string allowChange { get; set; }
        public string payIcon { get; set; }
        public string lastUpdateTime { get; set; }
        public string payCode { get; set; }
        public string payName { get; set; }
        public string createdTime { get; set; }
        public string lastUpdateBy { get; set; }
        public string id { get; set; }
    }

}
