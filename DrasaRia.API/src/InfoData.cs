/*
 * Plain data shapes for the login and token replies of the cloud service. TokenMaster carries the
 * access and refresh tokens, the service domain URLs, and store, company and staff details, with
 * PosStore, SysCompany and TokenStaff nested inside it. Three of its properties store nothing and
 * are worked out from other fields on each read: the expiry time from tokenTime and expires_in,
 * the parent read-only mode from parentStoreVersionType, and an upgrade description parsed from
 * the posVerMgr text. RefreshTokenMaster holds the smaller refresh reply, and RedirectYunLogin
 * wraps RedirectData under a fixed success code and message. No state is shared between instances,
 * but tokenTime and expires_in must both be set before expirtTime gives a usable value.
 */
using System;
using DrasaRia.TLog;
using DrasaRia.Common;

namespace DrasaRia.API
{
    /// <summary>
    /// token初始信息
    /// </summary>
    public class TokenMaster
    {
        public string access_token { get; set; }
        public int? expires_in { get; set; }
        public string refresh_token { get; set; }
        public string token_type { get; set; }
        /// <summary>
        /// Backed by _api_domain, which starts as an empty string, so a read before any assignment
        /// gives "" rather than null. apos_waimai_domain and apos_webmgr_home follow the same
        /// pattern with their own fields.
        /// </summary>
        public string apos_api_domain
        {
            get { return _api_domain; }
            set { _api_domain = value; }
        }

        public string areaCode { get; set; }
        private string _api_domain = string.Empty;
        public string apos_waimai_domain
        {
            get { return _waimai_domain; }
            set { _waimai_domain = value; }
        }
        private string _waimai_domain = string.Empty;
        private string webmgr_home = "";

        public string apos_aibaopay_domain { get; set; }
        /// <summary>
        /// 后台页面
        /// </summary>
        public string apos_webmgr_home
        {
            get { return webmgr_home; }
            set { webmgr_home = value; }
        }
        /// <summary>
        /// Start time of the token. Nothing in this class fills it, and if it is left at its
        /// default, expirtTime is counted from DateTime.MinValue.
        /// </summary>
        public DateTime tokenTime { get; set; }
        public string apos_webmgr_login { get; set; }
        public string apos_jfx_download { get; set; }
        /// <summary>
        /// Adds expires_in seconds to tokenTime and counts a null expires_in as zero. For example,
        /// tokenTime 10:00:00 with expires_in 7200 gives 12:00:00, while a null expires_in gives
        /// tokenTime itself. It is recomputed on every read, so changing either property moves the
        /// expiry.
        /// </summary>
        public DateTime expirtTime
        {
            get { return this.tokenTime.AddSeconds(this.expires_in ?? 0); }
        }
        /// <summary>
        /// 门店id
        /// </summary>
        public string storeId { get; set; }
        public string apos_image_download { get; set; }

        public string apos_imagepkg_download { get; set; }
        /// <summary>
        /// Kept as raw text and not used by expirtTime, which depends only on tokenTime and
        /// expires_in.
        /// </summary>
        public string expiretionTime { get; set; }
        public DateTime? serverTime { get; set; }
        /// <summary>
        /// 门店审核状态
        /// </summary>
        public string storeCheckFlag { get; set; }
        /// <summary>
        /// 上级门店
        /// </summary>
        public string parentId { get; set; }
        /// <summary>
        /// webserver
        /// </summary>
        public string apos_ws_url { get; set; }
        public string storeVersionType { get; set; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeSysCode { get; set; }
        /// <summary>
        /// 门店对象
        /// </summary>
        public string posStore { get; set; }
        public string otherParams { get; set; }
        /// <summary>
        /// Starts as "0", so an instance whose source never sets it reads as "0" rather than null.
        /// </summary>
        public string isSyncMain { get; set; } = "0";
        /// <summary>
        /// Typed store object. The string posStore above is a separate property, and nothing in
        /// this class converts one into the other.
        /// </summary>
        public PosStore POS_Store { get; set; }
        /// <summary>
        /// 所属公司（分拣）
        /// </summary>
        public SysCompany sysCompany { get; set; }
        /// <summary>
        /// 登录员工
        /// </summary>
        public TokenStaff posStaff { get; set; }
        /// <summary>
        /// 上级门店类型
        /// </summary>
        public string parentStoreVersionType { get; set; }
        /// <summary>
        /// 是否只读上级数据
        /// </summary>
        public bool OnlyReadParentStore
        {
            // Matches "read_enterprise" without regard to case, so "READ_ENTERPRISE" or
            // "Read_Enterprise" gives true, while null, "" or any other text gives false. The
            // empty check returns false for null and "" before the compare runs.
            get
            {
                if (!string.IsNullOrEmpty(parentStoreVersionType) && string.Compare(parentStoreVersionType, "read_enterprise", true) == 0)
                {
                    return true;
                }
                return false;
            }
        }
        public string apos_exportdb { get; set; }
        public string apos_env { get; set; }
        /// <summary>
        /// 交易购买产品信息
        /// </summary>
        public string buyProducts { get; set; }
        /// <summary>
        /// 交易购买产品信息包括功能点
        /// </summary>
        public string buyProductList { get; set; }
        /// <summary>
        /// 管理后台跳转token
        /// </summary>
        public string fbadmLoginSy { get; set; }
        /// <summary>
        /// 开通spos商城
        /// </summary>
        public string openEbizPurOrder { get; set; }
        /// <summary>
        /// 会员领域api接口
        /// </summary>
        public string apos_custs_domain { get; set; }
        /// <summary>
        /// 微商城及外卖服务
        /// </summary>
        public string apos_wxshop_domain { get; set; }
        /// <summary>
        /// 智能收银服务
        /// </summary>
        public string apos_cashier_domain { get; set; }
        /// <summary>
        /// 是否上传云图片
        /// </summary>
        public string aiUploadPic { get; set; }
        /// <summary>
        /// 云控缉私金额下载
        /// </summary>
        public string baseCostTax { get; set; }
        /// <summary>
        /// 是否上传数据到支付宝
        /// </summary>
        public string isUploadData2Alipay { get; set; }
        /// <summary>
        /// 支付宝预下单AppId
        /// </summary>
        public string ZFBPYPAppid { get; set; }
        /// <summary>
        /// 支付宝预下单收单Appid的StoreVersion
        /// </summary>
        public string ZFBPYPVersion { get; set; }
        /// <summary>
        /// 支付宝预下单收单Appid的下载URL地址
        /// </summary>
        public string ZFBPYPdownURL { get; set; }
        /// <summary>
        ///智能POS管理版本升级有关信息
        /// </summary>
        public string posVerMgr { get; set; }
        public VersionMaster NewVersion
        {
            // Deserializes posVerMgr again on every read, so each access returns a fresh
            // VersionMaster and edits to it are not kept. An empty or null posVerMgr, or any
            // exception while parsing, gives null, so callers must check for null before use.
            get
            {
                VersionMaster result = null;
                if (!string.IsNullOrEmpty(posVerMgr))
                {
                    try
                    {
                        result = new JsonFile<VersionMaster>().GetInstanceByStr(posVerMgr);
                    }
                    catch
                    {
                    }
                }
                return result;
            }
        }
    }
    /// <summary>
    /// Reply shape for a token refresh. Unlike TokenMaster, its expires_in is a non-nullable int,
    /// so it stays 0 when never assigned.
    /// </summary>
    public class RefreshTokenMaster
    {
        public string access_token { get; set; }
        public string refresh_token { get; set; }
        public int expires_in { get; set; }

    }
    public class SysCompany
    {
        public string compCode { get; set; }
        public string compName { get; set; }
    }
    public class TokenStaff
    {
        public string staffCode { get; set; }
        public string staffName { get; set; }
    }
    /// <summary>
    /// Store record nested in TokenMaster.POS_Store. Every flag, date and code is a string, so
    /// callers compare text values rather than numbers or booleans.
    /// </summary>
    public class PosStore
    {
        public string activationStatus { get; set; }
        public string storeCheckFlag { get; set; }

        public string regChannal { get; set; }
        public string regChannalSysName { get; set; }

        public string upgradeStatus { get; set; }
        public string storeUserCode { get; set; }
        public string contractman { get; set; }

        public string isReg { get; set; }
        public string isSys { get; set; }
        /// <summary>
        /// 是否快速短信注册
        /// </summary>
        public string isSmsDataCheck { get; set; } = "0";
        public string createdBy { get; set; }
        public string sysUpdateTime { get; set; }
        public string regDate { get; set; }
        public string storeType { get; set; }
        public string storeVersionType { get; set; }
        public string mobileNo { get; set; }
        public string lastUpdateBy { get; set; }
        public string createdTime { get; set; }
        public string id { get; set; }
        public string define2 { get; set; }
        public string disabled { get; set; }

        public string lastUpdateTime { get; set; }
        public string define1 { get; set; }
        public string parentId { get; set; }
        public string shardingDB { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string storeName { get; set; }
        /// <summary>
        /// 业务类型
        /// </summary>
        public string tradeType { get; set; }
        public string define4 { get; set; }
        public string define3 { get; set; }
        public string expiretionTime { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string storeSysCode { get; set; }
        public string provinceCode { get; set; }

        public string cityCode { get; set; }
        public string regionCode { get; set; }
        public string addres { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// 是否新结算 0.否；1.是，默认为1
        /// </summary>
        public string isNewSettle { get; set; }
        /// <summary>
        /// 登录图片
        /// </summary>
        public string loginImgUrl { get; set; }
        /// <summary>
        /// logo图片
        /// </summary>
        public string logoImgUrl { get; set; }
        /// <summary>
        /// 三方支付插件，1.软支付插件；2.硬支付插件；自己开通的三方支付插件
        /// </summary>
        public string checkPayPlug { get; set; }
    }
    /// <summary>
    /// 获取云端登录跳转参数实体
    /// </summary>
    public class RedirectYunLogin
    {
        /// <summary>
        /// Read-only and fixed at "0", and msg is likewise fixed to a success message. Neither has
        /// a setter, so only data varies between instances.
        /// </summary>
        public string code
        {
            get { return "0"; }
        }
        public string msg
        {
            get { return "成功"; }
        }
        public RedirectData data { get; set; }
    }
    public class RedirectData
    {
        public string access_token { get; set; }
        public string username { get; set; }
        /// <summary>
        /// Held as text here, whereas TokenMaster.expires_in is a nullable int, so a value copied
        /// between the two shapes needs converting.
        /// </summary>
        public string expires_in { get; set; }
        public string refresh_token { get; set; }
        /// <summary>
        /// 支付配置状态
        /// </summary>
        public string aibaopay { get; set; }
        public string showHeader { get; set; }
        public string apos_api_domain { get; set; }
        /// <summary>
        /// 智能POSV3升级mac地址IP
        /// </summary>
        public string userMacIp { get; set; }
    }

}
