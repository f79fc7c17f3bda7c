/*
 * Data shapes for a staff token reply. TokenReturnStaffMaster wraps msg and code around a
 * TokenStaffMaster payload, which repeats a subset of TokenMaster's token, domain and store
 * fields. UpStoreInfoModel is a flat set of store fields, all held as strings.
 */
using System;
using DrasaRia.TLog;
using DrasaRia.Common;
using System.Security.Cryptography;

namespace DrasaRia.API
{
    /// <summary>
    /// token初始信息
    /// </summary>
    public class TokenStaffMaster
    {
        public string access_token { get; set; }
        public int? expires_in { get; set; }
        public string token_type { get; set; }
        /// <summary>
        /// Backed by a field that starts as an empty string, so reading before any assignment gives
        /// "" rather than null.
        /// </summary>
        public string apos_api_domain
        {
            get { return _api_domain; }
            set { _api_domain = value; }
        }
        private string _api_domain = string.Empty;

        public string refresh_token { get; set; }

        public DateTime tokenTime { get; set; }
        public string apos_webmgr_login { get; set; }
        public string apos_webmgr_home { get; set; }
        /// <summary>
        /// Computed on each read as tokenTime plus expires_in seconds, with null counted as zero.
        /// For example, 08:30:00 with expires_in 3600 gives 09:30:00.
        /// </summary>
        public DateTime expirtTime
        {
            get { return this.tokenTime.AddSeconds(this.expires_in ?? 0); }
        }
        public string storeId { get; set; }
        public string apos_image_download { get; set; }

        public string apos_imagepkg_download { get; set; }
        public string expiretionTime { get; set; }
        public DateTime? serverTime { get; set; }

    }
    /// <summary>
    /// 返回
    /// </summary>
    public class TokenReturnStaffMaster
    {
        public string msg { get; set; }
        public string code { get; set; }
        public TokenStaffMaster data { get; set; }
    }


    /// <summary>
    /// 门店解密
    /// </summary>
    public  class UpStoreInfoModel
    {
        public string storeId { get; set; }
        public string storeCheckFlag { get; set; }
        public string storeUserCode { get; set; }
        public string storeName { get; set; }
        public string contractman { get; set; }

        public string mobileNo { get; set; }
        public string provinceCode { get; set; }

        public string cityCode { get; set; }
        public string regionCode { get; set; }
        public string addres { get; set; }

        public string remark { get; set; }
        public string factAddress { get; set; }
    }
}
