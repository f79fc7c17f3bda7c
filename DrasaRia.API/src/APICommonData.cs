/*
 * Holds the process-wide session and configuration state that the API layer reads when it talks to
 * the cloud services: login identity, the cloud access token, service base URLs, store codes and
 * per-channel payment settings. A single lazily created instance carries the per-login values, and
 * static members carry values that come from the application config or are set once and shared.
 * Several URL getters pick their result in a fixed priority order: an app-config value first, then
 * a value assigned through the setter, then a domain carried in the login token. When the static
 * xpOS flag is on, https addresses are rewritten to http. Reading loginToken, and any URL getter
 * that goes through it, may trigger a login or token refresh through HttpPostBLL, so these getters
 * can have network side effects.
 */
using DrasaRia.TLog;
using DrasaRia.SysManage.Entity;
using System;
using DrasaRia.TData;
using DrasaRia.ResultModel;
using DrasaRia.Common;
using System.Configuration;

namespace DrasaRia.API
{
    /// <summary>
    /// Instance members are reached through GetInstance(); static members are used directly on the
    /// type. Both kinds live for the whole process, so a value written by one caller is seen by
    /// every later caller.
    /// </summary>
    public class APICommonData
    {
        /// <summary>
        /// Shared instance handed out by GetInstance(); stays null until the first call.
        /// </summary>
        private static APICommonData instance;
        private APICommonData()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// The private constructor makes this the only way to obtain an instance. The instance
        /// field initializers that read app settings therefore run once, at that first call.
        /// </summary>
        public static APICommonData GetInstance()
        {
            if (instance == null)
            {
                instance = new APICommonData();
            }
            return instance;
        }
        /// <summary>
        /// 登录的ID
        /// </summary>
        public string userId { get; set; }
        /// <summary>
        /// 登录密码
        /// </summary>
        public string userPassword { get; set; }
        /// <summary>
        /// 机器ID,需要从配置文件中读取
        /// </summary>
        public string posId { get; set; }
        /// <summary>
        /// 本机IP
        /// </summary>
        public string userMacIp { get; set; }
        /// <summary>
        /// 云端商户标识
        /// </summary>
        public string loginCashier { get; set; }
        /// <summary>
        /// 分店收银员
        /// </summary>
        public string loginUserStaff
        {
            get
            {
                // Joins the login ID and the cloud merchant identifier with a colon, e.g. userId
                // "u1" and loginCashier "c9" give "u1:c9". A null part becomes an empty string, so
                // two nulls give ":".
                return string.Format("{0}:{1}", this.userId, this.loginCashier);
            }
        }
        /// <summary>
        /// 组织员工ID
        /// </summary>
        public string staffId { get; set; }
        /// <summary>
        /// 分店收银员账号
        /// </summary>
        public string staffusercode { get; set; }
        /// <summary>
        /// 分店收银员密码
        /// </summary>
        public string staffPassword { get; set; }
        /// <summary>
        /// Starts as an empty TokenMaster, not null, so the first read of loginToken sees an empty
        /// access_token and takes the login branch when userId is set.
        /// </summary>
        private TokenMaster _loginToken = new TokenMaster();
        /// <summary>
        /// 本次登录云端的商家账号标识
        /// </summary>
        public TokenMaster loginToken
        {
            // Three cases: no token or an empty access_token means a first login is attempted; a
            // token whose expiry time has passed means a refresh is attempted; otherwise the
            // stored token is returned unchanged. No call is made while userId is empty, so
            // reading this before the login fields are filled just returns the current object.
            get
            {
                if (_loginToken == null || string.IsNullOrEmpty(_loginToken.access_token))
                {
                    // The limit is strict: with LoginYunTimes at 10 a login is still attempted,
                    // and at 11 only an error is logged. The empty or null token is then returned
                    // unchanged. This check reads the counter from the shared instance rather than
                    // from this.
                    if (APICommonData.GetInstance().LoginYunTimes > 10)
                    {
                        Log.SaveLogByError("商家帐户登录云端超过10次，禁止再登录...");
                    }
                    else if (!string.IsNullOrEmpty(this.userId))
                    {
                        // The getter does not assign anything from this call. It returns whatever
                        // _loginToken holds afterwards, so a new token shows up here only if the
                        // call stores it through the setter.
                        HttpPostBLL.GetTokenByUser();
                    }
                }
                else
                {
                    DateTime expirtTime = _loginToken.expirtTime;
                    // The expiry is compared with local time (DateTime.Now), so expirtTime must be
                    // stored in local time for the refresh to happen at the right moment.
                    if (_loginToken.expirtTime < DateTime.Now && !string.IsNullOrEmpty(this.userId))
                    {
                        HttpPostBLL.GetTokenByUser();
                    }
                }

                // Can return null if the setter stored null and no login is attempted;
                // HttpURLYunExchange checks for that case.
                return _loginToken;
            }
            set
            {
                _loginToken = value;
            }
        }


        public TokenReturnMaster tokenReturn
        {
            get;
            set;
        }
       
        /// <summary>
        /// 门店
        /// </summary>
        public PosStore PosStore { get; set; }

        public VersionMaster NewVersion
        {
            get;
            set;
        }

        /// <summary>
        /// These static fields are read from app settings when the type is first used. Each key
        /// must be present, because calling ToString() on a missing key throws, and the class then
        /// fails to initialize.
        /// </summary>
        private static string _httpRegURL = System.Configuration.ConfigurationManager.AppSettings["YunLinkURL"].ToString();
        private static string _httpRegURLWMCS = System.Configuration.ConfigurationManager.AppSettings["YunLinkURLWMCS"].ToString();
        private static string _httpDownRequestType = System.Configuration.ConfigurationManager.AppSettings["YunDownRequestType"].ToString();
        private static string _httpRegionURL = System.Configuration.ConfigurationManager.AppSettings["YunRegionLinkURL"].ToString();
        /// <summary>
        /// Stored raw; the DataChange getter turns it into "1" or "0".
        /// </summary>
        private static string _dataChange = System.Configuration.ConfigurationManager.AppSettings["DataChange"].ToString();
        private static string _wmAPILX = System.Configuration.ConfigurationManager.AppSettings["WMAPILX"].ToString();

        /// <summary>
        /// 获取或设置注册云的URL
        /// </summary>
        public static string HttpRegURL
        {
            get
            {
                // This check is case-sensitive, unlike the ones in the other URL getters, so
                // "HTTPS:" is not rewritten here. When it matches, the whole URL, path included,
                // is lower-cased.
                if (APICommonData.xpOS && _httpRegURL.Contains("https:"))
                {
                    return _httpRegURL.ToLower().Replace("https:", "http:").Trim(new char[] { '/' });
                }
                else
                {
                    return _httpRegURL.Trim(new char[] { '/' });
                }
            }
            set
            {
                _httpRegURL = value;
            }
        }
        /// <summary>
        /// 获取或设置注册云的URL
        /// </summary>
        public string HttpRegURLWMCS
        {
            get
            {
                // An instance property backed by a static field, so setting it on any instance
                // changes the value for all callers. No https rewrite is applied here.
                return _httpRegURLWMCS.Trim(new char[] { '/' });
            }
            set
            {
                _httpRegURLWMCS = value;
            }
        }
        /// <summary>
        /// 接口请求方式
        /// </summary>
        public static string DownRequestType
        {
            get 
            {
                return _httpDownRequestType;
            }
            set
            {
                _httpDownRequestType = value;
            }
        }
        public static string DataChange
        {
            get
            {
                // Only the exact string "1" gives "1". Null, empty, "0", " 1" or "true" all give
                // "0", so callers only ever see one of those two values.
                if (!string.IsNullOrEmpty(_dataChange)
                    && _dataChange == "1")
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }
            set
            {
                _dataChange = value;
            }
        }
        public static string WMAPILX
        {
            get
            {
                // Same normalization as DataChange: exactly "1" gives "1", and anything else gives
                // "0".
                if (!string.IsNullOrEmpty(_wmAPILX)
                    && _wmAPILX == "1")
                {
                    return "1";
                }
                else
                {
                    return "0";
                }
            }
            set
            {
                _wmAPILX = value;
            }
        }

        /// <summary>
        /// Override for the base-data cloud URL. It is used only when the YunRegionLinkURL config
        /// value is empty.
        /// </summary>
        private string _httpURLYunExchange = string.Empty;
        /// <summary>
        /// 获取或设置基础信息云的URL
        /// </summary>
        public string HttpURLYunExchange
        {
            // Priority: a null token gives null; then the configured region URL; then a value set
            // through the setter; then the token's apos_api_domain. The https-to-http rewrite for
            // xpOS applies to the last two sources but not to the region URL.
            get
            {
                // Reading loginToken here can start a login or refresh before the URL is chosen,
                // even when the region URL would have been returned anyway.
                if (this.loginToken == null)
                {
                    return null;
                }
                if (!string.IsNullOrEmpty(_httpRegionURL))
                {
                    return _httpRegionURL.Trim(new char[] { '/' });
                }
                else if (!string.IsNullOrEmpty(_httpURLYunExchange))
                {
                    if (APICommonData.xpOS && _httpURLYunExchange.ToLower().Contains("https:"))
                    {
                        return this._httpURLYunExchange.ToLower().Replace("https:", "http:").Trim(new char[] { '/' });
                    }
                    else
                    {
                        return this._httpURLYunExchange.Trim(new char[] { '/' });
                    }
                }
                else
                {
                    // The null test on apos_api_domain comes before ToLower(), so a token without
                    // a domain reaches the null branch below instead of throwing.
                    if (APICommonData.xpOS && this.loginToken.apos_api_domain != null && this.loginToken.apos_api_domain.ToLower().Contains("https:"))
                    {
                        return this.loginToken.apos_api_domain.ToLower().Replace("https:", "http:").Trim(new char[] { '/' });
                    }
                    else if (this.loginToken.apos_api_domain == null)
                    {
                        return null;
                    }
                    else
                    {
                        return this.loginToken.apos_api_domain.Trim(new char[] { '/' });
                    }
                }
            }
            set
            {
                _httpURLYunExchange = value;
            }
        }

        /// <summary>
        /// A public instance field, read from config when the instance is created. When it is
        /// non-empty it takes precedence over anything assigned through HttpURLCustDomain's setter.
        /// </summary>
        public string _httpCustDomainURL = System.Configuration.ConfigurationManager.AppSettings["AposCustsDomainURL"].ToString();
        private string _httpCustDomainURLs = string.Empty;
        /// <summary>
        /// 获取或设置会员云的URL
        /// </summary>
        public string HttpURLCustDomain
        {
            // Priority: the configured AposCustsDomainURL, then the setter value in
            // _httpCustDomainURLs, then the token's apos_custs_domain. It returns null when all
            // three are empty. Unlike HttpURLYunExchange, it has no null check on loginToken
            // before the last branch.
            get
            {
                if (!string.IsNullOrEmpty(_httpCustDomainURL))
                {
                    return _httpCustDomainURL.Trim(new char[] { '/' });
                }
                else if (!string.IsNullOrEmpty(_httpCustDomainURLs))
                {
                    if (APICommonData.xpOS && _httpCustDomainURLs.ToLower().Contains("https:"))
                    {
                        return _httpCustDomainURLs.ToLower().Replace("https:", "http:").Trim(new char[] { '/' });
                    }
                    else
                    {
                        return _httpCustDomainURLs.Trim(new char[] { '/' });
                    }
                }
                else 
                {
                    // Each loginToken access here runs its getter again, so one read of this
                    // property can pass through the login and refresh checks several times.
                    if (!string.IsNullOrEmpty(loginToken.apos_custs_domain))
                    {
                        if (APICommonData.xpOS && loginToken.apos_custs_domain.ToLower().Contains("https:"))
                        {
                            return loginToken.apos_custs_domain.ToLower().Replace("https:", "http:").Trim(new char[] { '/' });
                        }
                        else
                        {
                            return loginToken.apos_custs_domain.Trim(new char[] { '/' });
                        }
                    }
                    return null;
                }
            }
            set
            {
                _httpCustDomainURLs = value;
            }
        }
        /// <summary>
        /// 获取或设置外卖云的URL
        /// </summary>
        public string HttpURLWaiMai
        {
            // Expects the token to carry a non-null apos_waimai_domain; a null domain makes
            // ToLower() or Trim() throw rather than return null.
            get
            {
                if (APICommonData.xpOS && this.loginToken.apos_waimai_domain.ToLower().Contains("https:"))
                {
                    return this.loginToken.apos_waimai_domain.ToLower().Replace("https:", "http:").Trim(new char[] { '/' });
                }
                else
                {
                    return this.loginToken.apos_waimai_domain.Trim(new char[] { '/' });
                }
            }
        }
        /// <summary>
        /// 获取或设置基础信息图片云的URL
        /// </summary>
        public string HttpURLYunImage
        {
            get
            {
                // Taken straight from the token with only the slashes trimmed; no https rewrite
                // and no null handling.
                return this.loginToken.apos_imagepkg_download.Trim(new char[] { '/' });
            }
        }
        /// <summary>
        /// 系统登录云端的URL
        /// </summary>
        private string _httpLoginYunURL = string.Empty;
        /// <summary>
        /// Holds whatever a caller stored. It starts empty, so it returns "" until it is set.
        /// </summary>
        public string HttpLoginYunURL
        {
            get
            {
                return this._httpLoginYunURL.Trim(new char[] { '/' });
            }
            set
            {
                _httpLoginYunURL = value;
            }
        }
        /// <summary>
        /// 系统登录支付云端的URL
        /// </summary>
        public string _httppayYunURL = string.Empty;
        /// <summary>
        /// Same pattern as HttpLoginYunURL. The backing field is public, so writes that go straight
        /// to it are seen here too.
        /// </summary>
        public string HttpPayYunURL
        {
            get
            {
                return this._httppayYunURL.Trim(new char[] { '/' });
            }
            set
            {
                _httppayYunURL = value;
            }
        }

        /// <summary>
        /// 发票下载
        /// </summary>
        public static string _httpERYunURL = string.Empty;
        /// <summary>
        /// A static, so the value is shared process-wide and does not depend on the instance.
        /// </summary>
        public static string HttpERYunURL
        {
            get
            {
                return _httpERYunURL.Trim(new char[] { '/' });
            }
            set
            {
                _httpERYunURL = value;
            }
        }
        /// <summary>
        /// 解密的密钥
        /// </summary>
        public static string JSEMFPwd
        {
            // A fixed literal with no setter, so it cannot be changed at run time.
            get { return "<DECRYPT_PASSWORD>"; }
        }
        /// <summary>
        /// 获取或设置WebService登录云的URL
        /// </summary>
        public string HttpLoginYunWSURL
        {
            get
            {
                // Returned as the token holds it, without slash trimming or https rewrite, unlike
                // the other token-derived URLs.
                return this.loginToken.apos_ws_url;
            }
        }
        /// <summary>
        /// Read from config when the instance is created; the setter replaces it for the rest of
        /// the process.
        /// </summary>
        public String _httpPrintInvoiceURL = System.Configuration.ConfigurationManager.AppSettings["YunPrintInvoiceURL"].ToString();
        /// <summary>
        /// 获取或设置打印发票URL
        /// </summary>
        public string HttpPrintInvoiceURL
        {
            get
            {
                // Lower-cases the string before searching, so "HTTPS:" also matches, and the
                // rewritten URL is lower-cased throughout.
                if (APICommonData.xpOS && _httpPrintInvoiceURL.ToLower().Contains("https:"))
                {
                    return this._httpPrintInvoiceURL.ToLower().Replace("https:", "http:").Trim(new char[] { '/' });
                }
                return _httpPrintInvoiceURL.Trim(new char[] { '/' });
            }
            set
            {
                _httpPrintInvoiceURL = value;
            }
        }

        /// <summary>
        /// Read from config when the instance is created and returned as stored, without trimming.
        /// </summary>
        public string YunUpDataURL { get; set; } = System.Configuration.ConfigurationManager.AppSettings["YunUpDataURL"].ToString();

        public string ReqestAuthorization
        {
            get 
            {
                // Assigns "Bearer" to the token's token_type as part of building the string, then
                // formats "type token", e.g. "Bearer abc123". loginToken is read twice, so the
                // login and refresh checks run twice for each header built.
                return string.Format("{0} {1}", GetInstance().loginToken.token_type = "Bearer", GetInstance().loginToken.access_token);
            }
        }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string StoreSysCode { get; set; }
        /// <summary>
        /// 门店编码是否存在
        /// </summary>
        public bool StoreSysCodeIsNull
        {
            // True when StoreSysCode is null or empty, false otherwise.
            get
            {
                bool isNull = true;

                if (string.IsNullOrEmpty(this.StoreSysCode))
                {
                    isNull = true;
                }
                else
                {
                    isNull = false;
                }

                return isNull;
            }
        }


        /// <summary>
        /// Static switch, false by default, that turns on the https-to-http rewriting in the URL
        /// getters. It must be set before those getters are read for the rewrite to take effect.
        /// </summary>
        public static bool xpOS { get; set; } = false;

        /// <summary>
        /// POS扫码盒子模式参数(true 代表监听盒子模式 false 代表POS扫码枪模式)
        /// </summary>
        public bool POSBarCodeType { get; set; }

        public string TokenOriginString { get; set; }

        /// <summary>
        /// 云端Rsa密钥
        /// </summary>
        private static string _httpRsaURL = "https://icm-management.suixingpay.com/management/qr/";
        /// <summary>
        /// A fixed constant; the getter only strips its trailing slash.
        /// </summary>
        public static string HttpRsaURL
        {
            get
            {
                return _httpRsaURL.Trim(new char[] { '/' });
            }
        }

        private static string _pubKey = "MIGfMA0GCSqGSIb3DQEBAQUAA4GNADCBiQKBgQCOmsrFtFPTnEzfpJ/hDl5RODBxw4i9Ex3NmmG/N7A1+by032zZZgLLpdNh8y5otjFY0E37Nyr4FGKFRSSuDiTk8vfx3pv6ImS1Rxjjg4qdVHIfqhCeB0Z2ZPuBD3Gbj8hHFEtXZq8+msAFu/5ZQjiVhgs5WWBjh54LYWSum+d9+wIDAQAB";
        /// <summary>
        /// A fixed constant. Trim() drops surrounding whitespace, and the getter adds no other
        /// processing.
        /// </summary>
        public static string PubKey
        {
            get
            {
                return _pubKey.Trim();
            }
        }

        private static string _priKey = "<RSA_PRIVATE_KEY>";
        /// <summary>
        /// Same handling as PubKey: a fixed literal returned with whitespace trimmed.
        /// </summary>
        public static string PriKey
        {
            get
            {
                return _priKey.Trim();
            }
        }

        /// <summary>
        /// A fixed Basic authorization header value, returned as is.
        /// </summary>
        public static string RegAuthorization
        {
            get
            {
                return "Basic <BASIC_AUTH_CREDENTIALS>";
            }
        }

        public static string GetBatchNoByDateTime
        {
            get 
            {
                // A new Random is created on each read, and Next(1, 100000) gives a value from 1
                // to 99999 because the upper bound is exclusive.
                Random rd = new Random();
                int rdNumber = rd.Next(1, 100000);
                // Layout: H-{StoreSysCode}-{17-digit local timestamp down to
                // milliseconds}-{random}-{posId}. With StoreSysCode "S01", random 4821 and posId
                // "P2" this gives "H-S01-<timestamp>-4821-P2". A null StoreSysCode leaves an empty
                // segment, as in "H--...".
                return "H-" + GetInstance().StoreSysCode + "-" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + "-" + rdNumber.ToString() + "-" + GetInstance().posId;
            }
        }
        /// <summary>
        /// 获取通行宝服务平台服务主键编号
        /// </summary>
        public string PayServicerId
        {
            get;
            set;
        }

        /// <summary>
        /// 收银台扫码支付时使用的第三方渠道标识
        /// </summary>
        public string storeTh3dChannel
        {
            get;
            set;
        }

        /// <summary>
        /// 获取门店的版本标识
        /// </summary>
        public string storeVersionType
        {
            get;
            set;
        }

        //验证帐户密码 --只有当密码错误时，设置这个值，以免再次登录
        private bool _loginYunPassError = false;
        /// <summary>
        /// Plain flag with no logic of its own. Nothing in this class reads it, so honouring it is
        /// up to callers.
        /// </summary>
        public bool LoginYunPassError
        {
            get
            {
                return _loginYunPassError;
            }
            set
            {
                _loginYunPassError = value;
            }
        }
        //登录错误信息 
        public string LoginYunError { get; set; }

        /// <summary>
        /// Compared with 10 in the loginToken getter, which stops further login attempts above that
        /// count. This class only reads it, so counting attempts is up to the login code.
        /// </summary>
        private int _loginYunTimes = 0;
        /// <summary>
        /// 登录云端的次数
        /// </summary>
        public int LoginYunTimes
        {
            get
            {
                return _loginYunTimes;
            }
            set
            {
                _loginYunTimes = value;
            }
        }

        /// <summary>
        /// Starts as an empty object, so readers get a non-null value until a caller stores null.
        /// </summary>
        private TokenStaffMaster _loginStaffToken = new TokenStaffMaster();
        /// <summary>
        /// 本次登录云端的店员，包括租户编码、机构编码、账号及密码
        /// </summary>
        public TokenStaffMaster LoginStaffToken
        {
            // Unlike loginToken, this getter never refreshes or logs in; it returns exactly what
            // was last stored.
            get
            {
                return _loginStaffToken;
            }
            set
            {
                _loginStaffToken = value;
            }
        }
        /// <summary>
        /// 成本税
        /// </summary>
        public bool BaseCostTax
        {
            get;
            set;
        }

        private String _httpPayURL = System.Configuration.ConfigurationManager.AppSettings["StandPayURL"].ToString();

        /// <summary>
        /// 获取或设置标准支付URL
        /// </summary>
        public string HttpPayURL
        {
            // Read-only, so the value fixed from config when the instance is created cannot be
            // replaced. Slashes are trimmed, and no https rewrite is applied.
            get
            {
                return _httpPayURL.Trim(new char[] { '/' });
            }
        }

        /// <summary>
        /// 标识当前使用的分账户ID
        /// </summary>
        public static string DrasariaSxfOrgId { get; set; } 
        /// <summary>
        /// Static, shared process-wide along with DrasariaSxfOrgId.
        /// </summary>
        public static string DrasariaSxfMno { get; set; }

        /// <summary>
        /// These channel settings are static, are null until assigned, and are not filled in by
        /// this class. Code that reads one must handle null for a channel that has not been
        /// configured.
        /// </summary>
        public static DrasaRia.SysManage.Entity.SXFConfigMaster SXFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HMQConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster WXConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster WXPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster ZFBConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster ZFBPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HDConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HDPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster LFTConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster LFTPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SQBConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SQBPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster FYConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster FYPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YHFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YHFPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster LFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster LFPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster XDLConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster XDLPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SBConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SBPConfig { get; set; }
        public static string Zstore_id { get; set; }
        public static string Wstore_id { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HJConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster LSConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster LSPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JLConfig { get; set; }
        public static string JLTerm_no { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JLPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster ZGConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster ZGPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster WFTConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster WFTPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YZConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YZPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster CCBConfig { get; set; }
        public static string CCBeCNYPosID { get; set; }
        public static string CCBeCNYMERCHANTID { get; set; }
        public static string CCBeCNYBRANCHID { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster CCBPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster EMFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster EMFPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster CJConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster CJPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SXFPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster TLPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster TLPPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YLJHPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YLJHPPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster TXYConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster TXYPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JDJHConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JDJHPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster KDBConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster KDBPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JLJHConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JLJHPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster NSConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster NSPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster NLKLConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster LKLConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HSMConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster FHBConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster ZFNHConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster GTJXConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster WGJConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YXZFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HKMQConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster LDYSConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster LJNCSYYHConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HSBConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HLBConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YSZFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YBConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster KLZFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SYFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster XKXFJConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JYEFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SFTConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster WYFConfig { get; set; }
        /// <summary>
        /// These five channel settings are instance properties, unlike the static ones around them,
        /// so they are read and written through GetInstance().
        /// </summary>
        public DrasaRia.SysManage.Entity.wp_store_payconfigMaster HFZFConfig { get; set; }
        public DrasaRia.SysManage.Entity.wp_store_payconfigMaster HFTXConfig { get; set; }
        public DrasaRia.SysManage.Entity.wp_store_payconfigMaster XYZFConfig { get; set; }
        public DrasaRia.SysManage.Entity.wp_store_payconfigMaster HNNXConfig { get; set; }
        public DrasaRia.SysManage.Entity.wp_store_payconfigMaster JSNSConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster TYZFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JBKConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SQBPOSConfig { get; set; }
        public static string SQBPOSStore_sn { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster WFTZFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster LSYConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YCFConfig { get; set; }
        public static string YCFTermID { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster NXYJHConfig { get; set; }
        public static string NXYJHTerm_ID { get; set; }
        public static string NXYJHDevice_Id { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JFZFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JFZFPConfig { get; set; }
        public static string XXF_Deviceno { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster NYYHConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster NYYHPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster FBConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster FBPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SDDConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SDDPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster KDLQConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster KDLQPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YSConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YSPConfig { get; set; }
        /// <summary>
        /// Instance properties, like the five channel settings above, in contrast to most of the
        /// surrounding static members.
        /// </summary>
        public string YSWXFaceAppid { get; set; }
        public string YSWXFaceSubMchId { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster TGConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster TGPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YKTConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SYKTConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HLMConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HLMPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster ICBCConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster ICBCPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YZZFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YZZFPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SXFNewConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SXFNewPConfig { get; set; }
        public static string deviceNo { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster KGConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster DQConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HYQBConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HLTXConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HLTXPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JHFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JHFPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YLPOSConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YLPOSPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster NYYHNEWConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster NYYHNEWPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YNNXConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YNNXPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster ABYXFJConfig { get; set; }
        /// <summary>
        /// Static and null until assigned; the property next to it returns a fixed channel code.
        /// </summary>
        public static ABYXFJLogin ABYXFJLogConfig { get; set; }
        /// <summary>
        /// Always returns the literal "FacePay" and has no setter.
        /// </summary>
        public static string ABYXFJPayChannelCode
        {
            get
            {
                return "FacePay";
            }
        }
        public static string FaceSecretId { get; set; }
        public static string FaceSecretKey { get; set; }
        public static string FaceAddGroupId { get; set; }
        public static string FaceQueryGroupId { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster XXHConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster ESXFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster ESXFPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SMBMPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SMBMPPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JCConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JCPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YZFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YZFPConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JFYKTConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster JQBConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster XYYHConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster SBZFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster BCFConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster HRTConfig { get; set; }
        public static string HRTdevice_no { get; set; }
        public static string HRTsignKey { get; set; }
        public static string HRTmid { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster YGZXFJConfig { get; set; }
        public static DrasaRia.SysManage.Entity.wp_store_payconfigMaster KLXFJConfig { get; set; }
        public static SDSZInterMaster SDSZInter { get; set; }

        /// <summary>
        /// 全局的参数配置
        /// </summary>
        public static DrasaRia.SysManage.Entity.ParmMaster g_parmConfig = new DrasaRia.SysManage.Entity.ParmMaster();

        /// <summary>
        /// 当前门店参数配置信息
        /// </summary>
        public static DrasaRia.SysManage.Entity.ParmMaster G_ParmConfig
        {
            // Wraps the public static field g_parmConfig. Writing either one changes what the
            // other returns. It starts as an empty ParmMaster, but the setter accepts null.
            get
            {
                return g_parmConfig;
            }
            set
            {
                g_parmConfig = value;
            }
        }

        /// <summary>
        /// 收钱吧的动态二维码
        /// </summary>
        public bool OpenN7ZFBPYP { get; set; }
        /// <summary>
        /// 是否将收钱吧支付宝POS密钥上传到支付宝服务器
        /// </summary>
        public string isUploadData2Alipay { get; set; } = "1";
        public string ZFBPYPAppid { get; set; } = "<ALIPAY_APP_ID>";
        /// <summary>
        /// 支付宝POS当前版本
        /// </summary>
        public string ZFBPYPVersion { get; set; } = "1.0.0.0";
        /// <summary>
        /// 支付宝POS下载地址
        /// </summary>
        public string ZFBPYPdownURL { get; set; } = "https://mdn.alipayobjects.com/biometric_face/afts/file/A*-An7Rb7eLogAAAAAAAAAAAAAAbowAQ/abcp-6.4.193.2.exe";
        /// <summary>
        /// 支付宝POS是否初始化联网
        /// </summary>
        public bool ZFBPYPBonline { get; set; } = true;


        /// <summary>
        /// 后台审核单模板打印
        /// </summary>
        public bool isStockOrderTemplate;
        /// <summary>
        /// 扫一扫充值是否为平安银行
        /// </summary>
        public bool isCustRechargeIsPBank;

        public static bool bInit { get; set; }

        public static string XHmerch_no { get; set; }

        public static string XHtoken { get; set; }

        public static string XHPayCode { get; set; }


        public static string XXHuserid { get; set; }
        public static string NSbathNo { get; set; }
        public static string NSterminalNo { get; set; }


        /// <summary>
        /// Static, so the last staff login result stays visible process-wide until it is replaced.
        /// </summary>
        public static ResultModel<TokenReturnStaffMaster> InnerLoginYunStaff { get; set; }

        public static string openEbizPurOrder { get; set; }

        /// <summary>
        /// 盘点计划数据
        /// </summary>
        public static posStktakeplan stktakePlan { get; set; }


        /// <summary>
        /// 手提单模式下，获取使用的支付通道
        /// </summary>
        public string ABFPayChannel { get; set; }

        /// <summary>
        /// 会员注册赠送 金额 优惠券云活动接口调用返回参数
        /// </summary>
        public ReturnCouponhActiveMaster activeMaster { get; set; }

        /// <summary>
        /// A public static field, empty at start, that callers read and write directly with no
        /// property logic.
        /// </summary>
        public static string JFYKTToken = string.Empty;
    }
}
