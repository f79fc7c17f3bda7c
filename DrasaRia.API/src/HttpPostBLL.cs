/*
 * Wraps the point-of-sale client's HTTP calls to its cloud service as static methods. Most methods
 * build a URL from a base address held in the APICommonData singleton (HttpURLYunExchange,
 * HttpRegURL, YunUpDataURL or a fixed host) and attach the ReqestAuthorization or RegAuthorization
 * header. They send the request through InvokingAPI or CloudTakeBLL and turn the JSON reply into a
 * ResultModel<T> with JsonFile<T> or a hand-read JObject. The login methods write the returned
 * token, store data and service domains back into APICommonData, and through UpDateAppConfig and
 * SaveConfig into the application's config file, so calls that need loginToken, YunUpDataURL or
 * HttpERYunURL depend on a successful login first. Several methods stream files such as update
 * packages and certificates straight to disk with HttpWebRequest; failures surface as IsSuccess
 * and ErrorMessage, as logged exceptions returning null or false, or as string status codes.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.SysManage;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml;

namespace DrasaRia.API
{
    /// <summary>
    /// POST请求API接口
    /// </summary>
    public class HttpPostBLL
    {
        #region 获取条码
        /// <summary>
        /// 获取预包装二维码
        /// </summary>
        /// <param name="productMaster"></param>
        /// <returns></returns>
        public static ResultModel<QR_CodeMaster> GetQR_Code(ProductMaster productMaster)
        {
            // Serializes productMaster to JSON and posts it to genOrder under HttpURLYunExchange
            // with the session authorization. Only the IsSuccess flag is copied from the transport
            // result. Data is always a QR_CodeMaster instance, empty when the call failed, so
            // callers must test IsSuccess rather than Data for null.
            ResultModel<QR_CodeMaster> objResult = new ResultModel<QR_CodeMaster>();
            ResultModel<string> result = new ResultModel<string>();
            string postUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            var jso = new JsonFile<ProductMaster>();
            string JsonData = jso.GetJsonString(productMaster);
            // The base URL is joined with a leading-slash path by plain formatting. A base ending
            // in "/" therefore yields a double slash in the request address.
            result = InvokingAPI.HttpPost(string.Format("{0}/api/proProductorder/genOrder", postUrl), authorization, JsonData);
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<QR_CodeMaster> jsonFile = new JsonFile<QR_CodeMaster>();
            QR_CodeMaster qr = new QR_CodeMaster();
            // The body is parsed only when the transport call succeeded; otherwise the freshly
            // constructed empty QR_CodeMaster stays in Data.
            if (result.IsSuccess)
            {
                qr = jsonFile.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = qr;
            return objResult;
        }

        #endregion

        #region 获取商品信息

        /// <summary>
        /// 获取商品信息
        /// </summary>
        /// <param name="productsMaster"></param>
        /// <returns></returns>
        public static ResultModel<ProductsReturnMaster> GetProducts(ProductsMaster productsMaster)
        {
            // Follows the same pattern as GetQR_Code: the filter is serialized, posted to
            // findProducts, and the reply is parsed into ProductsReturnMaster only on success. On
            // failure an empty instance is returned with IsSuccess false.
            ResultModel<string> result = new ResultModel<string>();
            string postUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            JsonFile<ProductsMaster> jso = new JsonFile<ProductsMaster>();
            string JsonData = jso.GetJsonString(productsMaster);
            result = InvokingAPI.HttpPost(string.Format("{0}/api/proProduct/findProducts", postUrl), authorization, JsonData);
            ResultModel<ProductsReturnMaster> resultClass = new ResultModel<ProductsReturnMaster>();
            resultClass.IsSuccess = result.IsSuccess;
            JsonFile<ProductsReturnMaster> jsonFile = new JsonFile<ProductsReturnMaster>();
            ProductsReturnMaster productsReturn = new ProductsReturnMaster();
            // Parsing runs only on transport success; the reply's own business code inside
            // ProductsReturnMaster is not inspected here and is left for the caller.
            if (result.IsSuccess)
            {
                productsReturn = jsonFile.GetInstanceByStr(result.Data.ToString());
            }
            resultClass.Data = productsReturn;
            return resultClass;
        }

        #endregion

        /// <summary>
        /// 获取数量单价订单支付状态
        /// </summary>
        /// <param name="productsNoteOrder"></param>
        /// <returns></returns>
        public static ResultModel<ProductsReturnNote> GetnotePayStatus(ProductsNoteOrder productsNoteOrder)
        {
            // The path is relative, with no base URL and no leading slash. The request object is
            // handed unserialized to CloudTakeBLL.shareRequest together with the verb name "POST"
            // taken from eRequestType, so base address, serialization and headers come from that
            // helper.
            string postUrl = "api/proProductorder/queryProductOrderPayStatus";
            return CloudTakeBLL.shareRequest<ProductsReturnNote>(productsNoteOrder, postUrl, eRequestType.POST.ToString());
        }

        #region 获取子码
        /// <summary>
        /// 获取APIBarCode
        /// </summary>
        /// <param name="result"></param>
        public static ResultModel<BarCodeMaster> GetAPIBarCode(string Bardcode, bool SysCodeIsNull)
        {
            // Looks up a barcode with a signed GET that carries no Authorization header (empty
            // string). The signature is an MD5 of the barcode, the timestamp and a fixed suffix,
            // concatenated in that order. Changing the order or the timestamp format changes the
            // hash that is sent.
            ResultModel<string> result = new ResultModel<string>();
            string postUrl = APICommonData.GetInstance().HttpURLYunExchange;
            // When the store has no system code, a fixed host replaces the configured exchange
            // address, so this lookup works before a store is bound.
            if (SysCodeIsNull)
            {
                postUrl = " https://h.retailhub.example";
            }
            // The same TimeStamp value goes into both the sign and the query string. Computing it
            // twice could put two different times into the request.
            string TimeStamp = CommonAPI.ConvertDateTimeToString();
            string sign = CommonAPI.MD5ToString($"{Bardcode}{TimeStamp}SIGN_SECRET_PLACEHOLDER");
            result = InvokingAPI.HttpGet(string.Format("{0}/comm/posBarcode/findBarCodeInfoEncr?barCode={1}&timeStamp={2}&sign={3}", postUrl, Bardcode, TimeStamp, sign), string.Empty);
            ResultModel<BarCodeMaster> objResult = new ResultModel<BarCodeMaster>();
            objResult.IsSuccess = result.IsSuccess;
            // On success the whole reply is deserialized into BarCodeMaster; on failure Data is an
            // empty BarCodeMaster and IsSuccess is false.
            JsonFile<BarCodeMaster> jsonFile = new JsonFile<BarCodeMaster>();
            BarCodeMaster BarCodeResult = new BarCodeMaster();
            if (result.IsSuccess)
            {
                BarCodeResult = jsonFile.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = BarCodeResult;
            return objResult;
        }

        /// <summary>
        /// Newer barcode lookup: the barcode is a path segment rather than a signed query, and the
        /// session authorization is sent. The fixed-host switch for a store without a system code
        /// works as in GetAPIBarCode.
        /// </summary>
        public static ResultModel<ResponseData> GetAPIBarCodeNew(string Bardcode, bool SysCodeIsNull)
        {
            ResultModel<string> result = new ResultModel<string>();
            string postUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (SysCodeIsNull)
            {
                postUrl = " https://h.retailhub.example";
            }
            result = InvokingAPI.HttpGet(string.Format("{0}/comm/posBarcode/getItemByItemWhenAddItem/{1}", postUrl, Bardcode), APICommonData.GetInstance().ReqestAuthorization);
            ResultModel<ResponseData> objResult = new ResultModel<ResponseData>() { IsSuccess = result.IsSuccess };
            ResponseData BarCodeResult = new ResponseData();
            if (result.IsSuccess)
            {
                // JObject.Parse throws on a body that is not a JSON object. There is no try block
                // here, so that exception reaches the caller.
                JObject jsonObj = JObject.Parse(result.Data);
                if (jsonObj != null)
                {
                    // "code" must be present, because ToString is called on the token directly.
                    // "data" and "msg" are concatenated with "", so a missing field becomes an
                    // empty string instead of null.
                    BarCodeResult.code = jsonObj["code"].ToString();
                    BarCodeResult.data = jsonObj["data"] + "";
                    BarCodeResult.msg = jsonObj["msg"] + "";
                }

            }
            objResult.Data = BarCodeResult;
            return objResult;
        }
        #endregion

        #region 激活与登录token

        #region 获取手机验证码
        /// <summary>
        /// 获取手机验证码
        /// </summary>
        /// <param name="objRegInfo"></param>
        /// <returns></returns>
        public static ResultModel<RegReturnStoreInfo> RegStoreInfo(string PostURL, RegStoreInfo objRegInfo)
        {
            // Uses the static RegAuthorization rather than the instance ReqestAuthorization, and
            // posts to the PostURL passed in rather than a configured base. The caller's
            // objRegInfo is modified in place: its timeStamp and sign fields are overwritten
            // before serialization.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<RegReturnStoreInfo> objResult = new ResultModel<RegReturnStoreInfo>();
            string Authorization = APICommonData.RegAuthorization;
            JsonFile<RegStoreInfo> jso = new JsonFile<RegStoreInfo>();
            // timeStamp must be assigned before sign, because the sign concatenation reads it;
            // swapping the two lines would hash the old or empty timestamp.
            objRegInfo.timeStamp = CommonAPI.ConvertDateTimeToInt(DateTime.Now).ToString();
            objRegInfo.sign = CommonAPI.MD5ToString(objRegInfo.softwareServiceID + objRegInfo.codeId + objRegInfo.timeStamp + "SIGN_SECRET_PLACEHOLDER");//MD5加密(SoftwareService + codeId + timestamp + 密钥)
            string JsonData = jso.GetJsonString(objRegInfo);
            result = InvokingAPI.HttpPost(string.Format("{0}/ucenter/register", PostURL), Authorization, JsonData);

            // ErrorMessage from the transport layer is passed through, so a network failure text
            // reaches the caller alongside IsSuccess false.
            objResult.IsSuccess = result.IsSuccess;
            objResult.ErrorMessage = result.ErrorMessage;
            if (objResult.IsSuccess)
            {
                JsonFile<RegReturnStoreInfo> jsonFile = new JsonFile<RegReturnStoreInfo>();
                // A successful call with an empty body leaves Data unassigned rather than creating
                // an empty RegReturnStoreInfo.
                if (!string.IsNullOrEmpty(result.Data))
                {
                    RegReturnStoreInfo regreturn = jsonFile.GetInstanceByStr(result.Data.ToString());
                    objResult.Data = regreturn;
                }
            }
            return objResult;
        }

        #endregion

        #region 获取验证码
        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="objRegInfo"></param>
        /// <returns></returns>
        public static ResultModel<SMSReturnData> GetMobileCode(string PostURL, string strMobile)
        {
            // Requests an SMS code with a signed GET to /ucenter/getCode on the given PostURL,
            // without an Authorization header. An empty PostURL returns at once with IsSuccess
            // false and a fixed message, and no request is made.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<SMSReturnData> objResult = new ResultModel<SMSReturnData>();
            if (string.IsNullOrEmpty(PostURL))
            {
                objResult.IsSuccess = false;
                objResult.ErrorMessage = "请求url为空.";
                return objResult;
            }

            // The timestamp comes from ConvertDateTimeToInt, unlike the barcode lookup which uses
            // ConvertDateTimeToString. The two signatures are not interchangeable.
            string timeStamp = CommonAPI.ConvertDateTimeToInt(DateTime.Now).ToString();//timestamp(10位系统时间截)
            string sign = CommonAPI.MD5ToString($"{strMobile}{timeStamp}SIGN_SECRET_PLACEHOLDER");//MD5加密(mobile+systimestamp+密钥)
            // strMobile is placed into the query as given; the same value and timestamp appear in
            // both the query and the sign, so the receiver can recompute the hash from the query
            // alone.
            string Para = $"mobile={strMobile}&timeStamp={timeStamp}&sign={sign}";
            result = InvokingAPI.HttpGet(string.Format("{0}/ucenter/getCode?{1}", PostURL, Para), string.Empty);

            objResult.IsSuccess = result.IsSuccess;
            objResult.ErrorMessage = result.ErrorMessage;
            if (result != null && result.IsSuccess)
            {

                // The reply is deserialized only on success; on failure Data stays unassigned and
                // ErrorMessage carries the transport text.
                var jso = new JsonFile<SMSReturnData>();
                SMSReturnData rtnData = jso.GetInstanceByStr(result.Data);
                objResult.Data = rtnData;
            }
            return objResult;
        }
        #endregion

        #region 获取登录token
        /// <summary>
        /// 获取登录token
        /// </summary>
        /// <returns></returns>
        public static ResultModel<TokenReturnMaster> GetLoginToken(string PostURL, string userName, string password)
        {
            // Logs in with a user name and password and keeps the reply in shared state for later
            // calls. randomStr is filled from the current time string, so two logins produce
            // different request bodies. The transport is chosen by APICommonData.DownRequestType,
            // and both paths post the same JSON to /ucenter/getToken with RegAuthorization.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<TokenReturnMaster> objResult = new ResultModel<TokenReturnMaster>();
            InTokenMaster objInTokenMaster = new InTokenMaster(); ;
            objInTokenMaster.password = password;
            objInTokenMaster.randomStr = CommonAPI.ConvertDateTimeToString();
            objInTokenMaster.username = userName;
            JsonFile<InTokenMaster> jso = new JsonFile<InTokenMaster>();
            string JsonData = jso.GetJsonString(objInTokenMaster);
            string Authorization = APICommonData.RegAuthorization;
            if (APICommonData.DownRequestType == "1") //其它
            {
                result = InvokingAPI.HttpPostOther(string.Format("{0}/ucenter/getToken", PostURL), Authorization, JsonData);
            }
            else//RestSharp
            {
                result = InvokingAPI.HttpPost(string.Format("{0}/ucenter/getToken", PostURL), Authorization, JsonData);
            }
         
            objResult.IsSuccess = result.IsSuccess;
            objResult.ErrorMessage = result.ErrorMessage;
            // Only a successful, non-empty reply is processed; on failure Data stays unassigned
            // and the login-attempt counters are not touched.
            if (result.IsSuccess && !string.IsNullOrEmpty(result.Data))
            {
                // The raw reply text is stored before parsing, so TokenOriginString holds the
                // server's exact JSON even if deserialization fails or yields null.
                APICommonData.GetInstance().TokenOriginString = result.Data;
                JsonFile<TokenReturnMaster> jsonFile = new JsonFile<TokenReturnMaster>();
                TokenReturnMaster objPostResult = jsonFile.GetInstanceByStr(result.Data.ToString());
                // posStore arrives as a JSON string nested inside data and needs a second parse
                // into PosStore. When posStore is empty, POS_Store and BaseCostTax are left
                // unchanged.
                if (objPostResult != null && objPostResult.data != null && !string.IsNullOrEmpty(objPostResult.data.posStore))
                {
                    JsonFile<PosStore> jsonFile2 = new JsonFile<PosStore>();
                    PosStore posStore = jsonFile2.GetInstanceByStr(objPostResult.data.posStore);
                    objPostResult.data.POS_Store = posStore;
                    // BaseCostTax is true only when baseCostTax equals "1", ignoring case. For
                    // example, "1" gives true, while "0", "true", empty or null give false.
                    APICommonData.GetInstance().BaseCostTax = string.IsNullOrEmpty(objPostResult.data.baseCostTax) || string.Compare(objPostResult.data.baseCostTax, "1", true) != 0 ? false : true;
                }
                // Runs before the reply code is examined, so config addresses are updated from any
                // reply whose data carries domains. UpDateAppConfig tolerates a null token and
                // null data through its own checks.
                UpDateAppConfig( objPostResult); //更新数据服务配置
                objResult.Data = objPostResult;
                //1-解析错误 返回错误字符串
                if (objPostResult != null && objPostResult.code == "1")
                {
                    APICommonData.GetInstance().LoginYunError = objPostResult.msg;
                    if (objPostResult.errorCode== "27013")
                    {
                        APICommonData.GetInstance().LoginYunPassError = true;
                        APICommonData.GetInstance().LoginYunTimes = APICommonData.GetInstance().LoginYunTimes + 1;
                    }
                    else if (objPostResult.errorCode == "9999")
                    {
                        APICommonData.GetInstance().LoginYunPassError = true;
                        APICommonData.GetInstance().LoginYunTimes = APICommonData.GetInstance().LoginYunTimes + 1;
                    }
                    else if (objPostResult.errorCode == "101001")
                    {
                        APICommonData.GetInstance().LoginYunPassError = true;
                        APICommonData.GetInstance().LoginYunTimes = APICommonData.GetInstance().LoginYunTimes + 1;
                    }

                    else
                    {
                        APICommonData.GetInstance().LoginYunPassError = true;
                        APICommonData.GetInstance().LoginYunTimes = APICommonData.GetInstance().LoginYunTimes + 1;
                    }
                }
                else if (objPostResult != null && objPostResult.code == "0")
                {
                    UpDateAppConfig(objPostResult); //更新数据服务配置
                    APICommonData.GetInstance().LoginYunPassError = false;
                    APICommonData.GetInstance().LoginYunTimes = 0;
                }
                objResult.Data = objPostResult;
            }
            return objResult;
        }
        #endregion
        #endregion
        #region 上传数据到服务器

        #region 批量上传桌台开台数据
        /// <summary>
        /// 批量上传桌台开台数据
        /// </summary>
        /// <param name="strData"></param>
        /// <param name="strBatchNo"></param>
        /// <returns></returns>
        public static ResultModel<APIDataResult> UploadData(string strData, string strBatchNo)
        {
            // Uploads prepared batch data to batchUploadToDB and needs a prior login. When
            // loginToken is null, it returns with only ErrorMessage set, so IsSuccess keeps its
            // default. The batch number and the extra flag are passed through to
            // InvokingAPI.HttpPost, which decides how they are used.
            ResultModel<APIDataResult> objResult = new ResultModel<APIDataResult>();
            ResultModel<string> result = new ResultModel<string>();
            if (APICommonData.GetInstance().loginToken == null)
            {
                objResult.ErrorMessage = "获取token失败.";
                return objResult;
            }
            string postUrl = APICommonData.GetInstance().HttpURLYunExchange;
            // A non-empty YunUpDataURL, which UpDateAppConfig fills from the token's
            // apos_cashier_domain, overrides the exchange address for uploads.
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().YunUpDataURL))
            {
                postUrl = APICommonData.GetInstance().YunUpDataURL;  //数据交互地址
            }
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            try
            {
                result = InvokingAPI.HttpPost(string.Format("{0}/api/common/batchUploadToDB", postUrl.Trim('/')), authorization, strData, strBatchNo,true);
                objResult.IsSuccess = result.IsSuccess;
                objResult.ErrorMessage = result.ErrorMessage;
                if (result.IsSuccess && !string.IsNullOrEmpty(result.Data))
                {
                    JsonFile<APIDataResult> jsonFile = new JsonFile<APIDataResult>();
                    APIDataResult apiDataResult = jsonFile.GetInstanceByStr(result.Data.ToString());
                    objResult.Data = apiDataResult;
                }
            }
            catch
            {
            }
            return objResult;
        }
        #endregion

        #region 保存小标签配置
        /// <summary>
        /// 保存小标签配置
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static ResultModel<APIDataResult> SaveTagLabel(string strdata)
        {
            // Uses the same token guard and address choice as UploadData. It posts the caller's
            // already serialized label configuration to posPrinttemplate/batchAdd, and passes no
            // batch number.
            ResultModel<APIDataResult> objResult = new ResultModel<APIDataResult>();
            ResultModel<string> result = new ResultModel<string>();
            if (APICommonData.GetInstance().loginToken == null)
            {
                objResult.ErrorMessage = "获取token失败.";
                return objResult;
            }
            string postUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().YunUpDataURL))
            {
                postUrl = APICommonData.GetInstance().YunUpDataURL;  //数据交互地址
            }
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            try
            {
                // strdata is sent as is; the caller must supply the JSON body the endpoint
                // expects, since nothing is serialized here.
                result = InvokingAPI.HttpPost(string.Format("{0}/api/posPrinttemplate/batchAdd", postUrl.Trim('/')), authorization, strdata);
                objResult.IsSuccess = result.IsSuccess;
                objResult.ErrorMessage = result.ErrorMessage;
                if (result.IsSuccess && !string.IsNullOrEmpty(result.Data))
                {
                    JsonFile<APIDataResult> jsonFile = new JsonFile<APIDataResult>();
                    APIDataResult apiDataResult = jsonFile.GetInstanceByStr(result.Data.ToString());
                    objResult.Data = apiDataResult;
                }
            }
            catch
            {
            }
            return objResult;

        }
        #endregion

        #endregion

        #region 从服务器下载数据
        #region 拆分SQL在云端查询餐饮数据
        /// <summary>
        /// 拆分SQL在云端查询餐饮数据
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static ResultModel<string> DownloadData(string strData)
        {
            // Posts a caller-built query body to findBySql and returns the transport result
            // unchanged, raw JSON included. Unlike the upload methods it does not check loginToken
            // and does not use YunUpDataURL.
            ResultModel<string> objResult = new ResultModel<string>();
            string postUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            objResult = InvokingAPI.HttpPost(string.Format("{0}/api/common/findBySql", postUrl), authorization, strData);
            return objResult;
        }
        #endregion
        #region 批量查询餐饮数据
        /// <summary>
        /// 批量查询基数据普通数据（商品信息）
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static ResultModel<string> DownloadBatchData(DownloadFilter dataFilter)
        {
            // Serializes the DownloadFilter and posts it to batchSelect. The raw reply string is
            // returned for the caller to parse.
            ResultModel<string> objResult = new ResultModel<string>();
            string postUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            JsonFile<DownloadFilter> jsonFile = new JsonFile<DownloadFilter>();
            string strData = jsonFile.GetJsonString(dataFilter);
            objResult = InvokingAPI.HttpPost(string.Format("{0}/api/commonInterface/batchSelect", postUrl), authorization, strData);
            return objResult;
        }

        #endregion
        #endregion

        #region 获取TOKEN
        /// <summary>
        /// 获取TOKEN
        /// </summary>
        public static void GetTokenByUser()
        {
            // Discards the status string returned by the auto-login, so callers learn the outcome
            // only from the shared state it updates.
            GetTokenByAutoLogin();
        }
        /// <summary>
        /// 自动获取Token
        /// </summary>
        public static string GetTokenByAutoLogin()
        {
            // Returns "2" without contacting the server when the store has no system code.
            // Otherwise it logs in with the userId and userPassword already held in APICommonData.
            if (APICommonData.GetInstance().StoreSysCodeIsNull) return "2";//失败
            return GetTokenByAutoLogin(APICommonData.GetInstance().userId, APICommonData.GetInstance().userPassword);
        }
        /// <summary>
        /// 以帐户及其密码获取Token（分拣登录：不需门店编码）
        /// </summary>
        public static string GetTokenByAutoLogin(string userId, string userPassword)
        {
            // Returns a status string. "0" means login with data succeeded. "2" covers an empty
            // userId, a failed transport call, a null reply, or code "0" without data. For code
            // "1", errorCode 27013 gives "1", 27027 gives "4", 27014 gives "3", 101001 gives "5",
            // and any other errorCode returns the server's msg text. Any other reply code gives
            // "1".
            string strReturn = "2";//失败
            if (!string.IsNullOrEmpty(userId))
            {
                ResultModel<TokenReturnMaster> result = HttpPostBLL.GetLoginToken(APICommonData.HttpRegURL, userId, userPassword);
                // tokenReturn is cleared before the result is checked, so a failed call leaves it
                // null instead of keeping a previous reply.
                APICommonData.GetInstance().tokenReturn = null;
                if (result.IsSuccess)
                {
                    TokenReturnMaster returnData = result.Data;
                    APICommonData.GetInstance().tokenReturn = returnData;
                    if (returnData != null)
                    {
                        if (returnData.code == "0")
                        {
                            if (returnData.data != null)
                            {
                                // tokenTime is stamped with local time when the reply is received,
                                // not taken from the server.
                                returnData.data.tokenTime = DateTime.Now;
                                // Copies store data and the service domains from the token into
                                // shared state; later calls such as GetEMFPfx read HttpERYunURL
                                // from here.
                                APICommonData.GetInstance().PosStore = returnData.data.POS_Store;
                                APICommonData.GetInstance().NewVersion = returnData.data.NewVersion;
                                APICommonData.GetInstance().HttpLoginYunURL = returnData.data.apos_webmgr_login;
                                APICommonData.GetInstance().HttpPayYunURL = returnData.data.apos_aibaopay_domain;
                                APICommonData.HttpERYunURL = returnData.data.apos_jfx_download;
                                APICommonData.openEbizPurOrder = returnData.data.openEbizPurOrder;
                                APICommonData.GetInstance().ZFBPYPAppid = returnData.data.ZFBPYPAppid;
                                APICommonData.GetInstance().ZFBPYPdownURL = returnData.data.ZFBPYPdownURL;
                                APICommonData.GetInstance().ZFBPYPVersion = returnData.data.ZFBPYPVersion;
                                // An empty isUploadData2Alipay defaults to "1".
                                APICommonData.GetInstance().isUploadData2Alipay = string.IsNullOrEmpty(returnData.data.isUploadData2Alipay) ? "1" : returnData.data.isUploadData2Alipay;
                                // A null fbadmLoginSy is written as "0" to the INI file's POS
                                // section, so the value is kept beyond this process.
                                string strShowUser = returnData.data.fbadmLoginSy==null? "0" : returnData.data.fbadmLoginSy;
                                INIFile.GetInstance().IniWriteValue("POS", INIType.FbadmLoginSy, strShowUser);
                                strReturn = "0";//成功
                            }
                            // Assigned even when data is null, which sets loginToken to null;
                            // UploadData and SaveTagLabel then refuse with their token message.
                            APICommonData.GetInstance().loginToken = returnData.data;
                        }
                        else
                        {
                            Log.SaveLogByError(returnData.msg);
                            if (returnData.code == "1")
                            {
                                if (returnData.errorCode== "27013")//密码错误
                                {
                                    strReturn = "1";//失败
                                }
                                else if (returnData.errorCode == "27027")//账号已在任意地方修改为禁用
                                {
                                    // Clearing userId makes the next GetTokenByAutoLogin() call
                                    // return "2", because the empty userId skips the request.
                                    strReturn = "4";//失败
                                    APICommonData.GetInstance().userId = null;//清空POS账号
                                }
                                else if (returnData.errorCode == "27014")//账号不存在
                                {
                                    strReturn = "3";//失败
                                }
                                else if (returnData.errorCode== "101001")
                                {
                                    strReturn = "5";
                                }
                                else
                                {
                                    strReturn = returnData.msg;//失败
                                }
                            }
                            else
                            {
                                strReturn = "1";
                            }
                        }

                    }
                }
            }

            return strReturn;
        }

        #endregion

        #region 获取店员登陆token
        /// <summary>
        /// 获取店员登陆token
        /// </summary>
        public static string GetTokenByStaffAutoLogin(string strStaffId, string strPass)
        {
            // Logs in a staff member under the store account. The initial value and the success
            // value are both "0", so a missing store system code, an empty strStaffId, a failed
            // transport call, or a reply code other than "0" and "1" also return "0".
            string strReturn = "0";//失败
            if (!APICommonData.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(strStaffId))
            {
                // The user name is the store userId and the staff id joined by a colon. For
                // example, userId "S001" and staff "07" send "S001:07" with the staff password.
                ResultModel<TokenReturnMaster> result = HttpPostBLL.GetLoginToken(APICommonData.HttpRegURL, $"{APICommonData.GetInstance().userId}:{strStaffId}", strPass);
                APICommonData.GetInstance().tokenReturn = null;
                if (result.IsSuccess)
                {
                    TokenReturnMaster returnData = result.Data;
                    APICommonData.GetInstance().tokenReturn = returnData;
                    if (returnData != null)
                    {
                        if (returnData.code == "0")
                        {
                            if (returnData.data != null)
                            {
                                returnData.data.tokenTime = DateTime.Now;
                                // Copies a subset of what the store login copies: NewVersion, the
                                // ZFBPYP fields, isUploadData2Alipay and the INI value are not
                                // updated here.
                                APICommonData.GetInstance().PosStore = returnData.data.POS_Store;
                                APICommonData.GetInstance().HttpLoginYunURL = returnData.data.apos_webmgr_login;
                                APICommonData.GetInstance().HttpPayYunURL = returnData.data.apos_aibaopay_domain;
                                APICommonData.HttpERYunURL = returnData.data.apos_jfx_download;
                                APICommonData.openEbizPurOrder = returnData.data.openEbizPurOrder;
                                strReturn = "0";//成功
                            }
                            APICommonData.GetInstance().loginToken = returnData.data;
                        }
                        else
                        {
                            Log.SaveLogByError(returnData.msg);
                            if (returnData.code == "1")
                            {
                                // Every listed errorCode maps to "1", and unlisted codes return
                                // the server's msg. 27027 also clears the store userId, which
                                // affects later store auto-logins.
                                if (returnData.errorCode== "27013")//密码错误
                                {
                                    strReturn = "1";//失败
                                }
                                else if (returnData.errorCode == "27027")//账号已在任意地方修改为禁用
                                {
                                    strReturn = "1";//失败
                                    APICommonData.GetInstance().userId = null;//清空POS账号
                                }
                                else if (returnData.errorCode == "27014")//账号不存在
                                {
                                    strReturn = "1";//失败
                                }
                                else if (returnData.errorCode == "101001")
                                {
                                    strReturn = "1";
                                }
                                else if (returnData.errorCode == "27000")
                                {
                                    strReturn = "1";
                                }
                                else
                                {
                                    strReturn = returnData.msg;//失败
                                }
                            }
                            else
                            {
                                strReturn = "0";
                            }
                        }

                    }
                }
            }

            return strReturn;
        }


        /// <summary>
        /// 刷新Token
        /// </summary>
        /// <returns></returns>
        public static RefreshTokenMaster GetRefreshToken(string RefreshToken, string PostURL)
        {
            // Exchanges a refresh token at /auth/oauth/token, passing grant_type and refresh_token
            // in the query with an empty form body and RegAuthorization. It returns null when the
            // call fails or the body is empty. Otherwise it returns an object where each of the
            // three fields is filled only if present in the reply.
            RefreshTokenMaster objRefreshToken = null;
            string Authorization = APICommonData.RegAuthorization;
            ResultModel<string> result = InvokingAPI.HttpPostForm(string.Format("{0}/auth/oauth/token?grant_type={1}&refresh_token={2}", PostURL.Trim('/'), "refresh_token", RefreshToken),Authorization, string.Empty);
            if (result.IsSuccess && !string.IsNullOrEmpty(result.Data))
            {
                objRefreshToken = new RefreshTokenMaster();
                // JObject.Parse is not guarded; a non-JSON success body throws to the caller.
                JObject jsonObj = JObject.Parse(result.Data);
                if (jsonObj["access_token"] != null)
                {
                    objRefreshToken.access_token = jsonObj["access_token"].ToString();
                }
                if (jsonObj["refresh_token"] != null)
                {
                    objRefreshToken.refresh_token = jsonObj["refresh_token"].ToString();
                }
                if (jsonObj["expires_in"] != null)
                {
                    // expires_in is converted through ConvertData.GetIntValue from its string
                    // form, so a number or a numeric string both work.
                    objRefreshToken.expires_in = ConvertData.GetIntValue(jsonObj["expires_in"].ToString());
                }
            }
            return objRefreshToken;
        }
        #endregion

        #region 获取服务端商品同步时间点
        /// <summary>
        /// 获取服务端商品同步时间点
        /// </summary>
        public static DateTime? GetItemSysUpdateTime(string storeId)
        {
            // Returns the server's item sync time for the store, or null when the call fails, the
            // body does not parse, or "data" is missing. Parse errors are swallowed by the empty
            // catch, so the caller cannot tell them from a missing value.
            DateTime? dtRValue = null;
            ResultModel<string> result = new ResultModel<string>();
            string postUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posItem/getSysUpdateTime?storeId={1}", postUrl, storeId), authorization);
            if (result.IsSuccess)
            {
                try
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj["data"] != null)
                    {
                        string objresult = jsonObj["data"].ToString();
                        // The "data" token's text is converted by DataParse.GetDateTime; how
                        // unparsable text is treated depends on that helper.
                        dtRValue = DataParse.GetDateTime(objresult);
                    }
                }
                catch { }
            }
            return dtRValue;
        }
        #endregion
        #region 下载文件
        /// <summary>
        /// 下载文件
        /// </summary>
        public static bool DownloadFile(string Id, string saveFullName)
        {
            // Downloads an update package by id from /posVerMgr/download under the exchange
            // address, with the session authorization, into saveFullName. FileMode.Create
            // overwrites an existing file of that name. It returns true only after the whole
            // stream was copied, and false after logging any exception.
            bool isSuccess = false;
            HttpWebRequest request = null;
            string BaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string strURL = $"{BaseUrl}/posVerMgr/download/{Id}";
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;
            try
            {
                request = (HttpWebRequest)HttpWebRequest.Create(strURL);
                request.Method = "Get";
                request.ContentType = "application/json;charset=UTF-8";
                if (!string.IsNullOrEmpty(Authorization))
                {
                    request.Headers.Add("Authorization", Authorization);
                }
                Stream resStream = ((HttpWebResponse)request.GetResponse()).GetResponseStream();
                Stream fs = new FileStream(saveFullName, FileMode.Create);
                long count = 0;
                // The buffer is 1024 * 1024 * 10 = 10,485,760 bytes; each Read fills at most that
                // much.
                byte[] _1MByte = new byte[1024 * 1024 * 10];
                int r = resStream.Read(_1MByte, 0, _1MByte.Length);
                // Read returns 0 only at end of stream, so the loop copies every chunk in order
                // until the response is exhausted.
                while (r > 0)
                {
                    count = r + count;
                    fs.Write(_1MByte, 0, r);
                    r = resStream.Read(_1MByte, 0, _1MByte.Length);
                }
                System.Threading.Thread.Sleep(100);
                isSuccess = true;
                fs.Close();
                resStream.Close();
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError($"下载升级版本,错误：{ex.ToString()}");
            }
            return isSuccess;
        }

        #endregion

        #region 获取登录员工token
        /// <summary>
        /// 获取登录员工token
        /// </summary>
        /// <returns></returns>
        public static ResultModel<TokenReturnStaffMaster> GetLoginStaffToken(string PostURL, string userName, string password, string userMacIp = null)
        {
            // Performs the same /ucenter/getToken request as GetLoginToken, but always through
            // InvokingAPI.HttpPost with an empty batch number, false, and the optional userMacIp.
            // Unlike GetLoginToken it writes no shared state and does not call UpDateAppConfig;
            // the parsed reply is only returned.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<TokenReturnStaffMaster> objResult = new ResultModel<TokenReturnStaffMaster>();
            InTokenMaster objInTokenMaster = new InTokenMaster(); ;
            objInTokenMaster.password = password;
            objInTokenMaster.randomStr = CommonAPI.ConvertDateTimeToString();
            objInTokenMaster.username = userName;
            JsonFile<InTokenMaster> jso = new JsonFile<InTokenMaster>();
            string JsonData = jso.GetJsonString(objInTokenMaster);
            string Authorization = APICommonData.RegAuthorization;
            result = InvokingAPI.HttpPost(string.Format("{0}/ucenter/getToken", PostURL), Authorization, JsonData, "", false, userMacIp);
            objResult.IsSuccess = result.IsSuccess;
            objResult.ErrorMessage = result.ErrorMessage;
            if (result.IsSuccess && !string.IsNullOrEmpty(result.Data))
            {
                JsonFile<TokenReturnStaffMaster> jsonFile = new JsonFile<TokenReturnStaffMaster>();
                TokenReturnStaffMaster objPostResult = jsonFile.GetInstanceByStr(result.Data.ToString());
                objResult.Data = objPostResult;
            }
            return objResult;
        }
        #endregion

        #region 获取短信手机号码
        /// <summary>
        /// 获取短信手机号码
        /// </summary>
        /// <param name="strMobile"></param>
        /// <param name="strStorId"></param>
        /// <param name="strMsgName"></param>
        /// <returns></returns>
        public static ResultModel<MsgReturnData> GetMobileNo(string strMobile, string strStorId, string strMsgName)
        {
            // Requests a validation code for a mobile number and store through the exchange
            // address. An empty base address returns at once with only ErrorMessage set. Otherwise
            // Data is always a MsgReturnData instance, empty when the call failed.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<MsgReturnData> objResult = new ResultModel<MsgReturnData>();
            MsgReturnData rtnData = new MsgReturnData();
            string baseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(baseUrl))
            {
                objResult.ErrorMessage = "请求url为空.";
                return objResult;
            }
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/code/getValidateCode?mobile={1}&storeId={2}&msgName={3}", baseUrl, strMobile, strStorId, strMsgName), authorization);
            objResult.IsSuccess = result.IsSuccess;
            objResult.ErrorMessage = result.ErrorMessage;
            if (result != null && result.IsSuccess && result.Data!=null)
            {
                JObject jsonObj = JObject.Parse(result.Data);
                if (jsonObj != null)
                {
                    // "code" must be present; "data" defaults to an empty string when missing.
                    rtnData.code = jsonObj["code"].ToString();
                    rtnData.data = jsonObj["data"]+"";
                    // With code "0" the msg field carries a nested JSON object that is parsed into
                    // MsgData. With any other code, msg is plain text and is moved to ErrorMessage
                    // instead.
                    if (rtnData.code.Equals("0"))
                    {
                        JsonFile<MsgData> jso = new JsonFile<MsgData>();
                        MsgData data = jso.GetInstanceByStr(jsonObj["msg"] + "");
                        if (data!=null)
                        {
                            rtnData.msg = data;
                        }
                    }
                    else
                    {
                        objResult.ErrorMessage = jsonObj["msg"] + "";
                    }
                }
            }
            objResult.Data = rtnData;
            return objResult;
        }
        #endregion

        #region 清空资料
        /// <summary>
        /// 清空基础资料
        /// </summary>
        /// <returns></returns>
        public static ResultModel<CleanStoreReturnData> CleanStoreData(string PostURL, string codeId, string code, string typeCode, string checkType)
        {
            // Builds a CleanStoreJosn from the four arguments and posts it to cleanStoreData under
            // the PostURL passed in, with the session authorization. The reply is parsed only when
            // the call succeeded and the body is non-empty.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<CleanStoreReturnData> objResult = new ResultModel<CleanStoreReturnData>();
            CleanStoreJosn objJosn = new CleanStoreJosn();
            objJosn.code = code;
            objJosn.codeId = codeId;
            objJosn.typeCode = typeCode;
            objJosn.checkType = checkType;
            JsonFile<CleanStoreJosn> jso = new JsonFile<CleanStoreJosn>();
            string JsonData = jso.GetJsonString(objJosn);
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpPost(string.Format("{0}/api/common/cleanStoreData", PostURL), Authorization, JsonData);
            objResult.IsSuccess = result.IsSuccess;
            objResult.ErrorMessage = result.ErrorMessage;
            if (result.IsSuccess && !string.IsNullOrEmpty(result.Data))
            {
                JsonFile<CleanStoreReturnData> jsonFile = new JsonFile<CleanStoreReturnData>();
                CleanStoreReturnData objPostResult = jsonFile.GetInstanceByStr(result.Data.ToString());
                objResult.Data = objPostResult;
            }
            return objResult;
        }
        #endregion

        #region 清空申请更新店铺信息成功标识

        /// <summary>
        /// 清空申请更新店铺信息成功标识
        /// </summary>
        /// <returns></returns>
        public static ResultModel<string> SetStoreByCheckFlag(UpStoreInfoModel objStoreInfo)
        {
            // Posts the store info to updateStoreInfo and returns the raw transport result.
            // Whenever a body exists, even on transport failure, ErrorCode and ErrorMessage are
            // overwritten with the reply's code and msg, so callers read the business outcome from
            // ErrorCode.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<SMSReturnData> objResult = new ResultModel<SMSReturnData>();
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;
            var jso = new JsonFile<UpStoreInfoModel>();
            string JsonData = jso.GetJsonString(objStoreInfo);
            result = InvokingAPI.HttpPost(string.Format("{0}/api/posStore/updateStoreInfo", APICommonData.GetInstance().HttpURLYunExchange), Authorization, JsonData);
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject jsonObj = JObject.Parse(result.Data);
                if (jsonObj != null)
                {
                    result.ErrorCode = jsonObj["code"].ToString();
                    result.ErrorMessage = jsonObj["msg"] + "";
                }
            }
            return result;
        }
        #endregion

        #region 获取门店信息
        /// <summary>
        /// 获取门店信息
        /// </summary>
        /// <param name="result"></param>
        public static ResultModel<StoreInfoByJson> GetPOSStoreInfo(string storeid, string URL)
        {
            // Fetches one store's info. ErrorCode receives the reply's code, ErrorMessage its msg,
            // and Data is filled only for code "0". A successful call with a null body sets
            // ErrorCode to "2". An empty URL returns at once with IsSuccess false.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<StoreInfoByJson> objResult = new ResultModel<StoreInfoByJson>();
            if (string.IsNullOrEmpty(URL))
            {
                objResult.IsSuccess = false;
                objResult.ErrorMessage = "请求url为空.";
                return objResult;
            }
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posStore/getStoreInfo/{1}", URL, storeid), authorization);
            objResult.IsSuccess = result.IsSuccess;
            objResult.ErrorMessage = result.ErrorMessage;
            if (result != null && result.IsSuccess)
            {
                if (result.Data != null)
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        objResult.ErrorCode = jsonObj["code"].ToString();
                        objResult.ErrorMessage = jsonObj["msg"] + "";
                        if (objResult.ErrorCode.Equals("0"))
                        {
                            try
                            {
                                // A missing "data" token makes this line throw a
                                // NullReferenceException. The catch turns that, and any conversion
                                // error, into IsSuccess false plus a log entry that includes the
                                // raw body.
                                StoreInfoByJson data = jsonObj["data"].ToObject<StoreInfoByJson>();
                                if (data != null)
                                {
                                    objResult.Data = data;
                                }
                            }
                            catch (Exception ex)
                            {
                                objResult.IsSuccess = false;
                                DrasaRia.TLog.Log.SaveLogByError($"获取门店信息:{ex.Message} {result.Data}");
                            }
                        }
                    }
                }
                else
                {
                    objResult.ErrorCode = "2";
                }
            }
            return objResult;
        }

        /// <summary>
        /// 获取终端
        /// </summary>
        /// <returns></returns>
        public static ResultModel<string> GetPOSClinetInfo(string posclientId)
        {
            // Fetches a POS client record and copies its isActive value into the local SQLite
            // table POS_POSClient for the row with the same id. The remote result is returned as
            // is, with ErrorCode "2" when the body is null. Exceptions are logged together with
            // the raw body and never rethrown.
            ResultModel<string> result = new ResultModel<string>();
            try
            {
                string URL = APICommonData.GetInstance().HttpURLYunExchange;
                if (string.IsNullOrEmpty(URL))
                {
                    result.IsSuccess = false;
                    result.ErrorMessage = "请求url为空.";
                    return result;
                }
                string authorization = APICommonData.GetInstance().ReqestAuthorization;
                result = InvokingAPI.HttpGet(string.Format("{0}/api/posPosclient/{1}", URL, posclientId), authorization);
                if (result != null && result.IsSuccess)
                {
                    if (result.Data != null)
                    {
                        JObject jsonObj = JObject.Parse(result.Data);
                        // The update runs only when data exists, is non-empty and has isActive. If
                        // data is not a JSON object, indexing it throws and the catch logs the
                        // error.
                        if (jsonObj != null && jsonObj["data"] != null && !string.IsNullOrEmpty(jsonObj["data"].ToString()) && jsonObj["data"]["isActive"] != null)
                        {
                            string isActive = jsonObj["data"]["isActive"].ToString();
                            // Values go in as SQLite parameters rather than being concatenated
                            // into the statement, so the id and flag text cannot change the SQL.
                            string updateSQL = "UPDATE POS_POSClient SET isActive=@isActive  WHERE  id=@id;";
                            SQLiteParameter[] parameters = new SQLiteParameter[]
                            {
                                new SQLiteParameter("@isActive", isActive),
                                new SQLiteParameter("@id", posclientId)
                            };
                            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(updateSQL, parameters);
                        }
                    }
                    else
                    {
                        result.ErrorCode = "2";
                    }
                }
            }
            catch (Exception ex)
            {
                string strData = string.Empty;
                if (result != null)
                {
                    strData = result.Data;
                }
                DrasaRia.TLog.Log.SaveLogByError($"检验收银机终端:{ex.Message } {strData}");
            }
            return result;
        }

        /// <summary>
        /// 转为字典类
        /// </summary>
        /// <param name="jsonObj"></param>
        /// <returns></returns>
        public static ResultDicEntryData GetJsonToListEntity(JObject jsonObj)
        {
            // Turns the "data" object of a reply into a list of DictionaryEntry pairs, with the
            // property name as key and the JToken as value, in document order. It returns null
            // when "data" is missing. Because data is re-parsed as a JObject, an array or scalar
            // there throws. For example, data {"a":1,"b":"x"} gives two entries, ("a", 1) and
            // ("b", "x").
            ResultDicEntryData dic = null;
            if (jsonObj["data"] != null)
            {
                JObject jsonObjData = JObject.Parse(jsonObj["data"].ToString());
                dic = new ResultDicEntryData();
                foreach (KeyValuePair<string, JToken> jt in jsonObjData)
                {
                    System.Collections.DictionaryEntry de = new System.Collections.DictionaryEntry();
                    de.Key = jt.Key;
                    de.Value = jt.Value;
                    dic.ListEntry.Add(de);
                }
            }

            return dic;
        }
        #endregion

        #region 获取版本号
        /// <summary>
        /// 获取最新版本号
        /// </summary>
        /// <returns></returns>
        public static ResultModel<VersionMaster> GetPOSNewVersion(string curVer= "RetailFknew")
        {
            // Asks the registration host for the latest version of curVer, which defaults to
            // "RetailFknew". IsSuccess is set true only when the reply's code is "0". In every
            // other case it keeps its default with no error message, even when the transport call
            // itself succeeded.
            ResultModel<VersionMaster> result = new ResultModel<VersionMaster>();
            ResultModel<string> data = new ResultModel<string>();
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            data = InvokingAPI.HttpGet(string.Format("{0}/ucenter/VerMgr/version/{1}", APICommonData.HttpRegURL, curVer), authorization);
            if (data != null && data.IsSuccess && data.Data != null)
            {
                JObject jsonObj = JObject.Parse(data.Data);
                if (jsonObj != null)
                {
                    // code, msg and data must all be present, because ToString is called on each
                    // token directly.
                    string code = jsonObj["code"].ToString();
                    string msg = jsonObj["msg"].ToString();
                    string Data = jsonObj["data"].ToString();
                    if (code.Equals("0"))
                    {
                        JsonFile<VersionMaster> jso = new JsonFile<VersionMaster>();
                        VersionMaster versionMaster = jso.GetInstanceByStr(Data);
                        result.Data = versionMaster;
                        result.ErrorMessage = msg;
                        result.IsSuccess = true;
                    }
                }
            }
            return result;
        }
        #endregion

        #region 获取时间
        /// <summary>
        /// 获取时间
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ResultInfoData> GetInvokInfo(string URL)
        {
            // Calls getServerTime and also records how long the request took. An empty URL returns
            // at once with IsSuccess false. Data is filled whenever a body parses; data holds the
            // server value only for code "0", while timeSpan is set either way.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<ResultInfoData> objResult = new ResultModel<ResultInfoData>();
            if (string.IsNullOrEmpty(URL))
            {
                objResult.IsSuccess = false;
                objResult.ErrorMessage = "请求url为空.";
                return objResult;
            }
            DateTime dt1 = DateTime.Now;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/common/getServerTime", URL), authorization);
            DateTime dt2 = DateTime.Now;
            // Only the millisecond component of the elapsed TimeSpan is taken, a value from 0 to
            // 999. A call that takes 1.25 s yields 250.
            int total = dt2.Subtract(dt1).Milliseconds;//计算间隔时长
            objResult.IsSuccess = result.IsSuccess;
            ResultInfoData resultInfoData = null;
            if (result != null && result.IsSuccess)
            {
                if (result.Data != null)
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        resultInfoData = new ResultInfoData();
                        resultInfoData.code = jsonObj["code"].ToString();
                        resultInfoData.msg = jsonObj["msg"] + "";
                        if (resultInfoData.code.Equals("0"))
                        {
                            // The data value is converted through ConvertData.GetInt64Value from
                            // its string form; for other codes data keeps its default.
                            resultInfoData.data = ConvertData.GetInt64Value(jsonObj["data"] + "");

                        }
                        resultInfoData.timeSpan = total;
                        objResult.Data = resultInfoData;
                    }
                }
            }
            else
            {
                objResult.ErrorMessage = result.ErrorMessage;
            }
            return objResult;
        }
        #endregion

        #region 获取信息
        /// <summary>
        /// 获取信息
        /// </summary>
        /// <returns></returns>
        public static ResultModel<string> GetCloudSeviceInfo(string URL)
        {
            // Returns the raw result of GET {URL}/info with the session authorization. An empty
            // URL returns at once with IsSuccess false.
            ResultModel<string> result = new ResultModel<string>();
            if (string.IsNullOrEmpty(URL))
            {
                result.IsSuccess = false;
                result.ErrorMessage = "请求url为空.";
                return result;
            }
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/info", URL), authorization);
            return result;
        }
        #endregion

        #region 盘点/计时/菜谱/商品 select交互接口
        /// <summary>
        /// /api/stockController/page
        /// </summary>
        /// <param name="storeIds"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public static ResultModel<ResultComData> Getinfobyinterface(string storeIds,string categoryIds, string strWhere, string ExcludeZeroStock, string pageSize, string pageIndex,string staffCode)
        {
            // Pages through stock records. strWhere is appended right after the limit value, so it
            // must be empty or start with "&". brandIds and vendorIds are always sent empty.
            // ExcludeZeroStock is lower-cased, so "True" is sent as "true".
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<ResultComData> objResult = new ResultModel<ResultComData>();
            string URL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(URL))
            {
                objResult.IsSuccess = false;
                objResult.ErrorMessage = "请求url为空.";
                return objResult;
            }
           
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/stockController/page?storeIds={1}&stock={2}&categoryIds={3}&brandIds=&vendorIds=&staffCode={4}&page={5}&limit={6}{7}", URL, storeIds, ExcludeZeroStock.ToLower(),categoryIds, staffCode, pageIndex, pageSize, strWhere), authorization);
            objResult.IsSuccess = result.IsSuccess;
            ResultComData resultInfoData = null;
            if (result != null && result.IsSuccess)
            {
                if (result.Data != null)
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        resultInfoData = new ResultComData();
                        // The paging fields are read with int.Parse without a try block. A reply
                        // missing any of current, pages, size or total throws to the caller.
                        resultInfoData.current = int.Parse(jsonObj["current"].ToString());
                        resultInfoData.pages = int.Parse(jsonObj["pages"].ToString());
                        resultInfoData.size = int.Parse(jsonObj["size"].ToString());
                        resultInfoData.total = int.Parse(jsonObj["total"].ToString());
                        resultInfoData.records = (jsonObj["records"] + "").Trim();
                        resultInfoData.summary = (jsonObj["summary"] + "").Trim();
                        // code is derived from the trimmed records text. Longer than two
                        // characters gives "0"; "[]" (length 2), an empty string or a missing
                        // field gives "1". For example, "[{\"id\":1}]" gives "0".
                        if (!string.IsNullOrEmpty(resultInfoData.records))
                        {
                            if (resultInfoData.records.Length > 2)
                            {
                                resultInfoData.code = "0";
                            }
                            else
                            {
                                resultInfoData.code = "1";
                            }
                        }
                        else
                        {
                            resultInfoData.code = "1";
                        }
                        objResult.Data = resultInfoData;
                    }
                }
            }
            return objResult;
        }

        /// <summary>
        /// 获取促销结果集
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public static ResultModel<ResultComData> GetSvPosItems(string storeId, string strWhere, string pageSize, string pageIndex, string categoryId)
        {
            // Same paging and code rules as Getinfobyinterface, for the item list at
            // getSvPosItems. Here strWhere sits between limit and categoryId, and likewise needs a
            // leading "&".
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<ResultComData> objResult = new ResultModel<ResultComData>();
            string URL = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(URL))
            {
                objResult.IsSuccess = false;
                objResult.ErrorMessage = "请求url为空.";
                return objResult;
            }
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posItem/getSvPosItems?storeId={1}&page={2}&limit={3}{4}&categoryId={5}", URL, storeId, pageIndex, pageSize, strWhere, categoryId), authorization);
            objResult.IsSuccess = result.IsSuccess;
            ResultComData resultInfoData = null;
            if (result != null && result.IsSuccess)
            {
                if (result.Data != null)
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        resultInfoData = new ResultComData();
                        resultInfoData.current = int.Parse(jsonObj["current"].ToString());
                        resultInfoData.pages = int.Parse(jsonObj["pages"].ToString());
                        resultInfoData.size = int.Parse(jsonObj["size"].ToString());
                        resultInfoData.total = int.Parse(jsonObj["total"].ToString());
                        resultInfoData.records = (jsonObj["records"] + "").Trim();
                        resultInfoData.summary = (jsonObj["summary"] + "").Trim();
                        if (!string.IsNullOrEmpty(resultInfoData.records))
                        {
                            if (resultInfoData.records.Length > 2)
                            {
                                resultInfoData.code = "0";
                            }
                            else
                            {
                                resultInfoData.code = "1";
                            }
                        }
                        else
                        {
                            resultInfoData.code = "1";
                        }
                        objResult.Data = resultInfoData;
                    }
                }
            }
            return objResult;
        }
        #endregion

        #region 商品操作

        #region 商品添加
        /// <summary>
        /// 商品添加
        /// </summary>
        /// <param name="itemMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> addOrEditItem(Itemes itemMaster)
        {
            // Serializes the item and posts it to addOrEditItem. Data is filled from the reply
            // only on transport success. Any exception, including a parse error, is logged and
            // null is returned, so callers must handle a null result.
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                ResultModel<ReturnGoods> objResult = new ResultModel<ReturnGoods>();
                string PostURL = APICommonData.GetInstance().HttpURLYunExchange;
                string Authorization = APICommonData.GetInstance().ReqestAuthorization;
                var jso = new JsonFile<Itemes>();
                string JsonData = jso.GetJsonString(itemMaster);
                result = InvokingAPI.HttpPost(string.Format("{0}/api/posItem/addOrEditItem", PostURL), Authorization, JsonData);
                if (result.IsSuccess)
                {
                    JsonFile<ReturnGoods> jsonFile = new JsonFile<ReturnGoods>();
                    ReturnGoods returnGoods = jsonFile.GetInstanceByStr(result.Data.ToString());
                    objResult.Data = returnGoods;
                }
                return objResult;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"商品信息添加失败,错误：{ex.ToString()}");
                return null;
            }
        }
        #endregion

        #region 类别添加
        /// <summary>
        /// 类别添加
        /// </summary>
        /// <param name="categorysMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> addOrEditCategory(DrasaRia.ItemManage.Entity.CategoryMaster categorysMaster)
        {
            // Same flow as addOrEditItem for a category posted to posCategory/addOrUpdate; returns
            // null after logging if anything throws.
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                ResultModel<ReturnGoods> objResult = new ResultModel<ReturnGoods>();
                string PostURL = APICommonData.GetInstance().HttpURLYunExchange;
                string Authorization = APICommonData.GetInstance().ReqestAuthorization;
                var jso = new JsonFile<DrasaRia.ItemManage.Entity.CategoryMaster>();
                string JsonData = jso.GetJsonString(categorysMaster);
                result = InvokingAPI.HttpPost(string.Format("{0}/api/posCategory/addOrUpdate", PostURL), Authorization, JsonData);
                if (result.IsSuccess)
                {
                    JsonFile<ReturnGoods> jsonFile = new JsonFile<ReturnGoods>();
                    ReturnGoods returnGoods = jsonFile.GetInstanceByStr(result.Data.ToString());
                    objResult.Data = returnGoods;
                }
                return objResult;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"商品类别添加失败,错误：{ex.ToString()}");
                return null;
            }
        }
        #endregion

        #region 编辑商品(可以编辑单价、上下架)
        /// <summary>
        /// 编辑商品(可以编辑单价、上下架)
        /// </summary>
        /// <param name="updateItemMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> updateOrEditItem(UpdateItemMaster updateItemMaster)
        {
            // Same flow for updatePosItem, which takes the UpdateItemMaster body; returns null
            // after logging if anything throws.
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                ResultModel<ReturnGoods> objResult = new ResultModel<ReturnGoods>();
                string PostURL = APICommonData.GetInstance().HttpURLYunExchange;
                string Authorization = APICommonData.GetInstance().ReqestAuthorization;
                var jso = new JsonFile<UpdateItemMaster>();
                string JsonData = jso.GetJsonString(updateItemMaster);
                result = InvokingAPI.HttpPost(string.Format("{0}/api/posItem/updatePosItem", PostURL), Authorization, JsonData);
                if (result.IsSuccess)
                {
                    JsonFile<ReturnGoods> jsonFile = new JsonFile<ReturnGoods>();
                    ReturnGoods returnGoods = jsonFile.GetInstanceByStr(result.Data.ToString());
                    objResult.Data = returnGoods;
                }
                return objResult;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"调云端商品编辑接口失败,错误：{ex.ToString()}");
                return null;
            }
        }
        #endregion

        #region/api/posPrinttemplate/deleteByStoreId/{storeId}
        /// <summary>
        /// 根据storeId删除云端打印模板
        /// </summary>
        /// <param name="StoreId"></param>
        /// <returns></returns>
        public static bool DelYunPrintTemplateById(string StoreId)
        {
            // Deletes the store's cloud print templates through a GET to deleteByStoreId. It
            // returns true only when the reply parses and its code is "0". Any exception,
            // including a missing "code" field, is logged and yields false.
            bool isTrue = false;
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                string BaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
                string authorization = APICommonData.GetInstance().ReqestAuthorization;
                result = InvokingAPI.HttpGet(string.Format("{0}/api/posPrinttemplate/deleteByStoreId/{1}", BaseUrl, StoreId), authorization);
                if (result != null && result.IsSuccess)
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null && jsonObj["code"].ToString().Equals("0"))
                    {
                        isTrue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"api/posPrinttemplate/deleteByStoreId,错误：{ex.ToString()}");
            }
            return isTrue;
        }
        #endregion

        #region/api/posStoreparam/deleteByStoreId/{storeId}
        /// <summary>
        /// 根据storeId删除云端参数
        /// </summary>
        /// <param name="StoreId"></param>
        /// <returns></returns>
        public static bool DelYunStoreParamsById(string StoreId)
        {
            // Same as DelYunPrintTemplateById for store parameters. It also returns false without
            // a request when the exchange address is empty.
            bool isTrue = false;
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                string BaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
                if (string.IsNullOrEmpty(BaseUrl))
                {
                    isTrue = false;
                    return isTrue;
                }
                string authorization = APICommonData.GetInstance().ReqestAuthorization;
                result = InvokingAPI.HttpGet(string.Format("{0}/api/posStoreparam/deleteByStoreId/{1}", BaseUrl, StoreId), authorization);
                if (result != null && result.IsSuccess)
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null && jsonObj["code"].ToString().Equals("0"))
                    {
                        isTrue = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"api/posStoreparam/deleteByStoreId,错误：{ex.ToString()}");
            }
            return isTrue;
        }
        #endregion
        #endregion

        #region 商品库存

        #region 商品库存查询/api/posStock/queryStockInfo
        /// <summary>
        /// 商品库存查询/api/posStock/queryStockInfo
        /// </summary>
        /// <param name="storeStockMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReternStock> queryStockInfo(StoreStockMaster storeStockMaster)
        {
            // Serializes the stock query and posts it to queryStockInfo; Data is filled only on
            // transport success. It returns null after logging any exception.
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                ResultModel<ReternStock> objResult = new ResultModel<ReternStock>();
                string PostURL = APICommonData.GetInstance().HttpURLYunExchange;
                string Authorization = APICommonData.GetInstance().ReqestAuthorization;
                var jso = new JsonFile<StoreStockMaster>();
                string JsonData = jso.GetJsonString(storeStockMaster);
                result = InvokingAPI.HttpPost(string.Format("{0}/api/posStock/queryStockInfo", PostURL), Authorization, JsonData);
                if (result.IsSuccess)
                {
                    JsonFile<ReternStock> jsonFile = new JsonFile<ReternStock>();
                    ReternStock returnGoods = jsonFile.GetInstanceByStr(result.Data.ToString());
                    objResult.Data = returnGoods;
                }
                return objResult;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"商品库存查询失败,错误：{ex.ToString()}");
                return null;
            }
        }
        #endregion

        #endregion

        #region 拉卡拉注册
        /// <summary>
        /// 拉卡拉注册接口
        /// </summary>
        /// <param name="lKLMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoodsTraffic> addLKL(LKLMaster lKLMaster)
        {
            // Posts third-party pay service registration data to posThirdpayServicer/addOrUpdate.
            // The reply goes into ReturnGoodsTraffic on success, and null is returned after
            // logging any exception.
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> objResult = new ResultModel<ReturnGoodsTraffic>();
                string PostURL = APICommonData.GetInstance().HttpURLYunExchange;
                string Authorization = APICommonData.GetInstance().ReqestAuthorization;
                var jso = new JsonFile<LKLMaster>();
                string JsonData = jso.GetJsonString(lKLMaster);
                result = InvokingAPI.HttpPost(string.Format("{0}/api/posThirdpayServicer/addOrUpdate", PostURL), Authorization, JsonData);
                if (result.IsSuccess)
                {
                    JsonFile<ReturnGoodsTraffic> jsonFile = new JsonFile<ReturnGoodsTraffic>();
                    ReturnGoodsTraffic returngoodstraffic = jsonFile.GetInstanceByStr(result.Data.ToString());
                    objResult.Data = returngoodstraffic;
                }
                return objResult;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"拉卡拉注册失败,错误：{ex.ToString()}");
                return null;

            }

        }
        #endregion

        #region 查询店铺拉卡拉登录是否失效

        /// <summary>
        /// 查询店铺拉卡拉登录是否失效
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnLKLMaster> GetLKLStatus(string serviceType, string storeId, string mac)
        {
            // Queries checkStatus with serviceType, storeId and mac as query values. Data is an
            // empty ReturnLKLMaster when the call fails.
            ResultModel<string> result = new ResultModel<string>();
            string PostURL = APICommonData.GetInstance().HttpURLYunExchange;
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posThirdpayServicer/checkStatus?serviceType={1}&storeId={2}&mac={3}", PostURL, serviceType, storeId, mac), Authorization);

            ResultModel<ReturnLKLMaster> objResult = new ResultModel<ReturnLKLMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnLKLMaster> jso = new JsonFile<ReturnLKLMaster>();
            ReturnLKLMaster returnLKLMaster = new ReturnLKLMaster();
            if (result.IsSuccess)
            {
                returnLKLMaster = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnLKLMaster;
            return objResult;
        }
        #endregion

        #region 商品PLU操作

        #region 更新商品PLU信息====
        /// <summary>
        /// 更新商品PLU信息====
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnUpdateItemsInfo> UpdateItemsInfo(string strTransData)
        {
            // Posts an already serialized item update, strTransData, to updateItemsInfo. An empty
            // exchange address returns at once with IsSuccess false. On success IsSuccess is set
            // true explicitly; on failure only a non-empty transport message is copied. It returns
            // null after logging any exception.
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                ResultModel<ReturnUpdateItemsInfo> objResult = new ResultModel<ReturnUpdateItemsInfo>();
                string PostURL = APICommonData.GetInstance().HttpURLYunExchange;
                if (string.IsNullOrEmpty(PostURL))
                {
                    objResult.IsSuccess = false;
                    objResult.ErrorMessage = "请求的URL为空";
                    return objResult;
                }
                string Authorization = APICommonData.GetInstance().ReqestAuthorization;
                result = InvokingAPI.HttpPost(string.Format("{0}/api/posItem/updateItemsInfo", PostURL), Authorization, strTransData);
                if (result.IsSuccess)
                {
                    var jso = new JsonFile<ReturnUpdateItemsInfo>();
                    ReturnUpdateItemsInfo objRtn = jso.GetInstanceByStr(result.Data.ToString());
                    objResult.Data = objRtn;
                    objResult.IsSuccess = true;
                }
                else if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    objResult.ErrorMessage = result.ErrorMessage;
                }
                return objResult;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"更新商品PLU信息错误：{ex.ToString()}");
                return null;
            }
        }
        #endregion
        #endregion

        #region 获取三方店铺配置
        /// <summary>
        /// 获取三方配置
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static ResultModel<ReturnSXFMaster> GetSXF(string storeId)
        {
            // Reads the store's third-party config from getSXFConfig; on failure Data is an empty
            // ReturnSXFMaster.
            ResultModel<string> result = new ResultModel<string>();
            string PostURL = APICommonData.GetInstance().HttpURLYunExchange;
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/sysParam/getSXFConfig?storeId={1}", PostURL, storeId), Authorization);
            ResultModel<ReturnSXFMaster> objResult = new ResultModel<ReturnSXFMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnSXFMaster> jso = new JsonFile<ReturnSXFMaster>();
            ReturnSXFMaster returnSXF = new ReturnSXFMaster();
            if (result.IsSuccess)
            {
                returnSXF = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnSXF;
            return objResult;
        }
        #endregion

        #region 获取支付通道配置
        /// <summary>
        /// 获取支付通道配置
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static ResultModel<ReturnPayConfigMaster> GetPayConfig(string storeId, string payType)
        {
            // Uses the registration host (HttpRegURL), not the exchange address, with the storeId
            // and payType query values.
            string PostURL = APICommonData.HttpRegURL;
            string URL = $"{PostURL}/hpay/wpStorePayconfig/queryPayConfigList?storeId={storeId}&payType={payType}";
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;
            ResultModel<string> result = InvokingAPI.HttpGet(URL, Authorization);
            ResultModel<ReturnPayConfigMaster> objResult = new ResultModel<ReturnPayConfigMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnPayConfigMaster> jso = new JsonFile<ReturnPayConfigMaster>();
            ReturnPayConfigMaster returnPay = new ReturnPayConfigMaster();
            if (result.IsSuccess)
            {
                returnPay = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnPay;
            return objResult;
        }
        /// <summary>
        ///获取支付通道配置接口扩展
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static ResultModel<ReturnPayConfigExtendMaster> GetPayConfigExend(string storeId)
        {
            // Starts from the registration host and switches to HttpPayURL whenever that is
            // non-empty. Both variants call the V2 list endpoint with only storeId.
            string PostURL = $"{ APICommonData.HttpRegURL}/hpay/wpStorePayconfig/queryPayConfigListV2?storeId={storeId}";
            if (!string.IsNullOrEmpty(APICommonData.GetInstance().HttpPayURL))
            {
                PostURL = $"{ APICommonData.GetInstance().HttpPayURL}/hpay/wpStorePayconfig/queryPayConfigListV2?storeId={storeId}";
            }
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;
            ResultModel<string> result = InvokingAPI.HttpGet(PostURL, Authorization);
            ResultModel<ReturnPayConfigExtendMaster> objResult = new ResultModel<ReturnPayConfigExtendMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnPayConfigExtendMaster> jso = new JsonFile<ReturnPayConfigExtendMaster>();
            ReturnPayConfigExtendMaster returnPay = new ReturnPayConfigExtendMaster();
            if (result.IsSuccess)
            {
                returnPay = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnPay;
            return objResult;
        }
        #endregion

        #region 获取支付方式

        #region 获取支付方式信息
        /// <summary>
        /// 获取支付方式信息
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static ResultModel<ReturnPaymentMaster> GetPayment(int page, int limit, string storeId, string param)
        {
            // disabled=0 is fixed in the query, so only payment methods with that value are
            // requested. page, limit and param are passed through unchanged.
            string BaseUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string URL = $"{BaseUrl}/api/posPayment/getByParam?page={page}&limit={limit}&storeIds={storeId}&param={param}&disabled=0";
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;
            ResultModel<string> result = InvokingAPI.HttpGet(URL, Authorization);
            ResultModel<ReturnPaymentMaster> objResult = new ResultModel<ReturnPaymentMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnPaymentMaster> jso = new JsonFile<ReturnPaymentMaster>();
            ReturnPaymentMaster returnPayment = new ReturnPaymentMaster();
            if (result.IsSuccess)
            {
                returnPayment = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnPayment;
            return objResult;
        }
        #endregion

        #region 获取江苏银行安全证书
        /// <summary>
        /// 获取江苏银行安全证书
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static void GetEMFPfx(string storeId, string pwd)
        {
            // Downloads cer.pfx into the Utils.GetJSEMFPath() folder once. It returns without a
            // request when the file already exists or EMFConfig is null, so an existing
            // certificate is never replaced by this method. The address comes from HttpERYunURL,
            // which the store login fills from apos_jfx_download.
            try
            {
                string FilePath = Utils.GetJSEMFPath() + "\\cer.pfx";
                if (File.Exists(FilePath) || APICommonData.EMFConfig == null)
                {
                    return;
                }
                string URL = APICommonData.HttpERYunURL;
                if (string.IsNullOrEmpty(URL))
                {
                    return;
                }
                // storeId, pwd and the trimmed payStoreAuthToken from EMFConfig are placed in the
                // query of a GET; KeepAlive is off, so the connection is not reused after this
                // download.
                HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create($"{URL}?storeId={storeId}&password={pwd}&venderName={APICommonData.EMFConfig.payStoreAuthToken.Trim()}");
                myReq.Method = "GET";
                myReq.ContentType = "application/json";
                myReq.KeepAlive = false;
                HttpWebResponse result = (HttpWebResponse)myReq.GetResponse();
                // The buffer is 1024 * 3072 = 3,145,728 bytes. The do-while writes each non-empty
                // chunk and stops when Read returns 0.
                byte[] buffer = new Byte[1024 * 3072];
                Stream fileStream = File.Create(FilePath);
                Stream netStream = result.GetResponseStream();
                int len = 0;
                do
                {
                    len = netStream.Read(buffer, 0, buffer.Length);
                    if (len > 0)
                    {
                        fileStream.Write(buffer, 0, len);
                    }
                } while (len > 0);
                fileStream.Close();
                netStream.Close();
                Log.SaveLogOnlinePay($"下载江苏银行安全证书成功");
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"下载江苏银行安全证书失败,错误信息：{ex.ToString()}");
            }
        }

        /// <summary>
        /// 获取银盛安全证书(YS.pfx)
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="IsDownload"></param>
        public static void GetEMFPfxExcend(string strUrl,bool IsDownload)
        {
            // Downloads YS.pfx into the same folder. An existing file is kept unless IsDownload is
            // true, in which case File.Create truncates and rewrites it. The base comes from
            // loginToken.apos_image_download, so a null loginToken throws, and the catch logs it.
            try
            {
                string FilePath = Utils.GetJSEMFPath() + "\\YS.pfx";
                if (File.Exists(FilePath)&& !IsDownload)
                {
                    return;
                }
                string baseUrl = APICommonData.GetInstance().loginToken.apos_image_download;
                if (string.IsNullOrEmpty(baseUrl))
                {
                    return;
                }
                string URL = string.Empty;
                // An address whose first four characters are "http", ignoring case, is used as is;
                // any other value is appended to the image base. For example, "/cert/ys.pfx"
                // becomes base + "/cert/ys.pfx". A strUrl shorter than four characters makes
                // Substring throw, which is logged.
                if (string.Compare(strUrl.Substring(0, 4), "http", true) == 0)
                {
                    URL = strUrl;
                }
                else
                {
                    URL = $"{baseUrl}{strUrl}";
                }
                HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(URL);
                HttpWebResponse result = (HttpWebResponse)myReq.GetResponse();
                byte[] buffer = new Byte[1024 * 3072];
                Stream fileStream = File.Create(FilePath);
                Stream netStream = result.GetResponseStream();
                int len = 0;
                do
                {
                    len = netStream.Read(buffer, 0, buffer.Length);
                    if (len > 0)
                    {
                        fileStream.Write(buffer, 0, len);
                    }
                } while (len > 0);
                fileStream.Close();
                netStream.Close();
                Log.SaveLogOnlinePay($"下载银盛安全证书成功");
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"下载银盛安全证书失败,错误信息：{ex.ToString()}");
            }
        }

        /// <summary>
        /// 获取恩施兴福安全证书(ESXF.pfx)
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="IsDownload"></param>
        public static void GetESXFPfxExcend(string strUrl, bool IsDownload)
        {
            // Same as GetEMFPfxExcend for ESXF.pfx, except that strUrl is always appended to the
            // image base, so a full URL here would be prefixed.
            try
            {
                string FilePath = Utils.GetJSEMFPath() + "\\ESXF.pfx";
                if (File.Exists(FilePath) && !IsDownload)
                {
                    return;
                }
                string baseUrl = APICommonData.GetInstance().loginToken.apos_image_download;
                if (string.IsNullOrEmpty(baseUrl))
                {
                    return;
                }
                string URL = $"{baseUrl}{strUrl}";
                HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(URL);
                HttpWebResponse result = (HttpWebResponse)myReq.GetResponse();
                byte[] buffer = new Byte[1024 * 3072];
                Stream fileStream = File.Create(FilePath);
                Stream netStream = result.GetResponseStream();
                int len = 0;
                do
                {
                    len = netStream.Read(buffer, 0, buffer.Length);
                    if (len > 0)
                    {
                        fileStream.Write(buffer, 0, len);
                    }
                } while (len > 0);
                fileStream.Close();
                netStream.Close();
                Log.SaveLogOnlinePay($"下载恩施兴福安全证书成功");
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"下载恩施兴福安全证书失败,错误信息：{ex.ToString()}");
            }
        }

        /// <summary>
        /// 获取微信退款安全证书对应微信商户
        /// </summary>
        /// <param name="strUrl"></param>
        /// <param name="IsDownload"></param>
        public static void GetWXCerExcend(string strUrl, bool IsDownload)
        {
            // Downloads apiclient_cert.p12 into the Utils.GetWXp12Path() folder from the full
            // strUrl. An empty strUrl does nothing. An existing file is kept unless IsDownload is
            // true.
            try
            {
                if (strUrl != "" && !string.IsNullOrEmpty(strUrl))
                {
                    string FilePath = Utils.GetWXp12Path() + "\\apiclient_cert.p12";
                    if (File.Exists(FilePath) && !IsDownload)
                    {
                        return;
                    }
                    // The image base is only tested, not used in the address: the download is
                    // skipped whenever the login token has no image domain.
                    string baseUrl = APICommonData.GetInstance().loginToken.apos_image_download;
                    if (string.IsNullOrEmpty(baseUrl))
                    {
                        return;
                    }
                    string URL = $"{strUrl}";
                    HttpWebRequest myReq = (HttpWebRequest)HttpWebRequest.Create(URL);
                    HttpWebResponse result = (HttpWebResponse)myReq.GetResponse();
                    byte[] buffer = new Byte[1024 * 3072];
                    Stream fileStream = File.Create(FilePath);
                    Stream netStream = result.GetResponseStream();
                    int len = 0;
                    do
                    {
                        len = netStream.Read(buffer, 0, buffer.Length);
                        if (len > 0)
                        {
                            fileStream.Write(buffer, 0, len);
                        }
                    } while (len > 0);
                    fileStream.Close();
                    netStream.Close();
                    Log.SaveLogOnlinePay($"下载微信退款安全证书成功");
                }

            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"下载微信退款安全证书失败,错误信息：{ex.ToString()}");
            }
        }
        #endregion

        #endregion

        #region 独立支付

        #region 独立支付状态
        /// <summary>
        /// 独立支付状态
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static ResultModel<ReturnStandThirdPayMaster> GetPayStatus(string storeId)
        {
            // Reads the store's standalone pay application record from the registration host,
            // sending no Authorization header. Data is an empty ReturnStandThirdPayMaster on
            // failure.
            string PostURL = APICommonData.HttpRegURL;
            string URL = $"{PostURL}/hpay/wpStorePayapply/getByStoreId/{storeId}";
            string Authorization = string.Empty;
            ResultModel<string> result = InvokingAPI.HttpGet(URL, Authorization);
            ResultModel<ReturnStandThirdPayMaster> objResult = new ResultModel<ReturnStandThirdPayMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnStandThirdPayMaster> jso = new JsonFile<ReturnStandThirdPayMaster>();
            ReturnStandThirdPayMaster returnStandPay = new ReturnStandThirdPayMaster();
            if (result.IsSuccess)
            {
                returnStandPay = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnStandPay;
            return objResult;
        }
        #endregion

        #region 申请独立支付
        /// <summary>
        /// 申请独立支付
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnThirdPayMaster> PUTLocalPayConfig(string storeId, string storeName, string mobile, string codeId, string code, string id, string straibaoServiceNo)
        {
            // Builds a StoreSetPay from the arguments and sends it as a POST to addPost on the
            // registration host with the session authorization. straibaoServiceNo is stored in
            // drasariaServiceNo.
            string PostURL = APICommonData.HttpRegURL;
            StoreSetPay storeSetPay = new StoreSetPay();
            storeSetPay.storeId = storeId;
            storeSetPay.storeName = storeName;
            storeSetPay.mobile = mobile;
            storeSetPay.codeId = codeId;
            storeSetPay.code = code;
            storeSetPay.id = id;
            storeSetPay.drasariaServiceNo = straibaoServiceNo;
            JsonFile<StoreSetPay> jso = new JsonFile<StoreSetPay>();
            string JsonData = jso.GetJsonString(storeSetPay);
            ResultModel<string> result = InvokingAPI.HttpPost(string.Format("{0}/hpay/wpStorePayapply/addPost", PostURL), APICommonData.GetInstance().ReqestAuthorization, JsonData);
            ResultModel<ReturnThirdPayMaster> objResult = new ResultModel<ReturnThirdPayMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnThirdPayMaster> jso2 = new JsonFile<ReturnThirdPayMaster>();
            ReturnThirdPayMaster returnThirdPay = new ReturnThirdPayMaster();
            if (result.IsSuccess)
            {
                returnThirdPay = jso2.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnThirdPay;
            return objResult;

        }
        #endregion

        #region 获取验证码
        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnCodeMaster> GetCode(string mobile, string timeStamp, string sign)
        {
            // The caller supplies timeStamp and sign already computed, unlike GetMobileCode which
            // builds them itself. The request goes to the registration host without authorization.
            string PostURL = APICommonData.HttpRegURL;
            string URL = $"{PostURL}/ucenter/getCode?mobile={mobile}&timeStamp={timeStamp}&sign={sign}";
            string Authorization = string.Empty;
            ResultModel<string> result = InvokingAPI.HttpGet(URL, Authorization);
            ResultModel<ReturnCodeMaster> objResult = new ResultModel<ReturnCodeMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnCodeMaster> jso = new JsonFile<ReturnCodeMaster>();
            ReturnCodeMaster ReturnCod = new ReturnCodeMaster();
            if (result.IsSuccess)
            {
                ReturnCod = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = ReturnCod;
            return objResult;
        }
        #endregion
        #endregion

        #region 新增云端资料
        /// <summary>
        /// 新增标签商品
        /// </summary>
        /// <param name="productsNoteOrder"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> AddItemSpu(ItemSpuAddOrEditDto productsNoteOrder)
        {
            // Hands the item SPU to CloudTakeBLL.shareRequest with a relative path, the same route
            // GetnotePayStatus takes.
            string postUrl = "api/posItemspu/addItemSpu";
            return CloudTakeBLL.shareRequest<ReturnGoods>(productsNoteOrder, postUrl, eRequestType.POST.ToString());
        }



        /// <summary>
        /// 新增规格商品
        /// </summary>
        /// <param name="productsNoteOrder"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> AddSpecificationItem(CloudSpecificationAddMaster productsNoteOrder)
        {
            // Uses shareRequest for the multi-spec item SPU endpoint.
            string postUrl = "api/posMiItemspu/addMiItemSpu";
            return CloudTakeBLL.shareRequest<ReturnGoods>(productsNoteOrder, postUrl, eRequestType.POST.ToString());
        }

        /// <summary>
        /// 新增供应商
        /// </summary>
        /// <param name="cloubVendor"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> AddVendor(CloubVendorMaster cloubVendor)
        {
            // Vendors and brands go through CloudTakeBLL.PosVendor instead of shareRequest, with
            // the bare resource path as the address.
            string postUrl = "api/posVendor";
            return CloudTakeBLL.PosVendor<ReturnGoods>(cloubVendor, postUrl , eRequestType.POST.ToString());
        }

        /// <summary>
        /// 新增品牌
        /// </summary>
        /// <param name="cloubBrand"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> AddBrand(CloubBrandMaster cloubBrand)
        {
            string postUrl = "api/posBrand";
            return CloudTakeBLL.PosVendor<ReturnGoods>(cloubBrand, postUrl , eRequestType.POST.ToString());
        }
        #endregion

        #region 修改pin
        /// <summary>
        /// 修改pin
        /// </summary>
        /// <param name="id"></param>
        /// <param name="passWord"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> UpdatePassword(string id, string passWord)
        {
            // Changes a staff password with a GET carrying id and password in the query string. On
            // success with a body, code, data and msg are copied from the reply. On success with
            // an empty body, code is "2" and data is "false". On transport failure the transport
            // message is returned in ErrorMessage.
            string POSNO = APICommonData.GetInstance().HttpURLYunExchange;
            string po = $"{POSNO}/api/posStaff/editPassWord?id={id}&password={passWord}";

            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            ResultModel<string> result = InvokingAPI.HttpGet(po, authorization);
            var jso = new JsonFile<ReturnPaymentMaster>();
            ReturnPaymentMaster payment = new ReturnPaymentMaster();
            ReturnGoods returnGoods = new ReturnGoods();
            ResultModel<ReturnGoods> objResult = new ResultModel<ReturnGoods>() { IsSuccess = result.IsSuccess };
            string strErrorMessage = string.Empty;
            if (result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        // "code" must be present; data and msg fall back to empty strings when
                        // missing.
                        returnGoods.code = jsonObj["code"].ToString();
                        returnGoods.data = jsonObj["data"] + "";
                        returnGoods.msg = jsonObj["msg"] + "";
                    }
                }
                else
                {
                    returnGoods.code = "2";
                    returnGoods.data = "false";
                }
            }
            else
            {
                strErrorMessage = result.ErrorMessage.ToString();
            }

            objResult.Data = returnGoods;
            objResult.ErrorMessage = strErrorMessage;
            return objResult;
        }
        #endregion

        #region 关键步骤接口
        #region 收银机上传步骤日志
        /// <summary>
        /// 收银机上传步骤日志
        /// </summary>
        /// <returns></returns>
        public static ResultModel<APIDataResult> PosStoreAccesssLog(StoreAccesssLogData storeAccesssLogData, string storeSysCode)
        {
            // Posts a step log entry to a logging host derived from HttpRegURL, without
            // authorization. The entry is serialized from storeAccesssLogData; storeSysCode is not
            // read here. Data is filled with code, msg and data whenever a body parses.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<APIDataResult> objResult = new ResultModel<APIDataResult>();
            string strUrl = "";
            string domain = APICommonData.HttpRegURL;
            if (!string.IsNullOrEmpty(domain))
            {
                string[] urlstr = domain.Split(new string[] { "//" }, StringSplitOptions.RemoveEmptyEntries);
                if (urlstr != null && urlstr.Count() > 1)
                {
                    // Order matters. "sit" is tested first, so any address containing it goes to
                    // the sit host. Because "uuat" contains "uat", the uat branch excludes it,
                    // letting "uuat" reach its own host. Anything else goes to the production
                    // host.
                    if (urlstr[1].Contains("sit"))
                    {
                        strUrl = "https://sit.retailhub.example:9999";
                    }
                    else if (urlstr[1].Contains("uat") && !urlstr[1].Contains("uuat"))
                    {
                        strUrl = "https://uat.retailhub.example";
                    }
                    else if (urlstr[1].Contains("uuat"))
                    {
                        strUrl = "https://uuat.retailhub.example";
                    }
                    else
                    {
                        strUrl = "https://h.retailhub.example";
                    }
                }
            }
            
            if (string.IsNullOrEmpty(strUrl))
            {
                objResult.IsSuccess = false;
                objResult.ErrorMessage = "URL无法访问";
                return objResult;
            }
            var jso = new JsonFile<StoreAccesssLogData>();
            string JsonData = jso.GetJsonString(storeAccesssLogData);
            result = InvokingAPI.HttpPost(string.Format("{0}/log/posStoreAccessslog/add", strUrl), "", JsonData);
            objResult.IsSuccess = result.IsSuccess;
            objResult.ErrorCode = result.ErrorCode;
            objResult.ErrorMessage = result.ErrorMessage;
            APIDataResult aPIDataResult = null;
            if (result != null && result.IsSuccess && result.Data != null)
            {
                JObject jsonObj = JObject.Parse(result.Data);
                if (jsonObj != null)
                {
                    aPIDataResult = new APIDataResult();
                    aPIDataResult.code = jsonObj["code"].ToString();
                    aPIDataResult.msg = jsonObj["msg"] + "";
                    aPIDataResult.data = jsonObj["data"] + "";
                    objResult.Data = aPIDataResult;
                }
            }
            return objResult;
        }
        #endregion
        #region 收银机检测本机Mac是否在白名单
        /// <summary>
        /// 收银机检测本机Mac是否在白名单
        /// </summary>
        /// <returns></returns>
        public static bool PosStoreCheckNetMac(string MacAddr)
        {
            // Checks whether a MAC address is registered by a GET with the MAC in the path and no
            // authorization. It returns true only when code is "0", data is a non-empty JSON
            // object, and its trimmed netCard equals MacAddr ignoring case. For example,
            // "aa-bb-cc" matches "AA-BB-CC".
            bool rtnFlg = false;
            ResultModel<string> rtn = new ResultModel<string>();
            rtn = InvokingAPI.HttpGet($"{APICommonData.GetInstance().HttpURLYunExchange}/comm/posDrasariaNetcard/get/{MacAddr}", "");
            if (rtn != null && rtn.IsSuccess && rtn.Data != null)
            {
                if (rtn.IsSuccess)
                {
                    JObject jsonObj = JObject.Parse(rtn.Data);
                    if (jsonObj != null)
                    {
                        string code = jsonObj["code"].ToString();
                        string msg = jsonObj["msg"] + "";
                        string mac = jsonObj["data"] + "";
                        if (code == "0" && !string.IsNullOrEmpty(mac))
                        {
                            // data arrives as JSON text and is parsed a second time; a non-object
                            // value throws here and reaches the caller.
                            JObject jsonObj2 = JObject.Parse(mac);
                            if (jsonObj2 != null)
                            {
                                if (jsonObj2["netCard"] != null && string.Compare(jsonObj2["netCard"].ToString().Trim(), MacAddr, true) == 0)
                                {
                                    rtnFlg = true;
                                }
                            }
                        }
                    }
                }
            }

            return rtnFlg;
        }

        #endregion
        #endregion


        #region  获取餐饮单品
        /// <summary>
        /// 获取单品信息
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnYunItemMaster> GetposItemtemplate(int page, int limit, string paramName, string unitName, string cateName, string meaflag)
        {
            // Pages item templates from a fixed host, not the configured exchange address, and
            // sends no authorization. paramName, unitName, cateName and meaflag go into the query
            // unchanged.
            ResultModel<string> result = new ResultModel<string>();
            string POSNO = "https://h.retailhub.example";
            result = InvokingAPI.HttpGet($"{POSNO}/comm/posItemtemplate/page?page={page}&limit={limit}&param={paramName}&unitName={unitName}&cateName={cateName}&measureFlag={meaflag}", string.Empty);

            ResultModel<ReturnYunItemMaster> objResult = new ResultModel<ReturnYunItemMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnYunItemMaster> jso = new JsonFile<ReturnYunItemMaster>();
            ReturnYunItemMaster returnYunitem = new ReturnYunItemMaster();
            if (result.IsSuccess)
            {
                returnYunitem = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnYunitem;
            return objResult;
        }
        #endregion
        #region 获取单品specs
        /// <summary>
        /// Reads the template spec list from the same fixed host without authorization; on failure
        /// Data is an empty ReturnYunItemSpec.
        /// </summary>
        public static ResultModel<ReturnYunItemSpec> GetposselectSpec()
        {
            ResultModel<string> result = new ResultModel<string>();
            string POSNO = "https://h.retailhub.example";
            string authorization = string.Empty;
            result = InvokingAPI.HttpGet($"{POSNO}/comm/posItemtemplate/selectSpec", authorization);
            ResultModel<ReturnYunItemSpec> objResult = new ResultModel<ReturnYunItemSpec>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnYunItemSpec> jso = new JsonFile<ReturnYunItemSpec>();
            ReturnYunItemSpec returnYunitem = new ReturnYunItemSpec();
            if (result.IsSuccess)
            {
                returnYunitem = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnYunitem;
            return objResult;
        }

        #endregion
        #region 新增云端规格名称

        /// <summary>
        /// 新增云端规格名称
        /// </summary>
        /// <param name="specsMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> AddCloudSpecs(CloudSpecsMaster specsMaster)
        {
            // Spec names and spec-group links are posted through CloudTakeBLL.PosVendor with
            // relative paths, like vendors and brands.
            string postUrl = "api/posSpecs/addSpec";
            return CloudTakeBLL.PosVendor<ReturnGoods>(specsMaster, postUrl, eRequestType.POST.ToString());
        }
        /// <summary>
        /// 新增云端规格商品
        /// </summary>
        /// <param name="specsMaster"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> AddSpecsCloudSpecs(SpecsGroupMaster specsMaster)
        {
            string postUrl = "api/posSpecsgroupref/operation";
            return CloudTakeBLL.PosVendor<ReturnGoods>(specsMaster, postUrl, eRequestType.POST.ToString());
        }

        /// <summary>
        /// Reads specs for a store, with type sent as specsType, from the exchange address. On
        /// failure Data is an empty apiSpecsMaster.
        /// </summary>
        public static ResultModel<apiSpecsMaster> getSpecsInfo(string storeId, string type)
        {
            ResultModel<string> result = new ResultModel<string>();
            string POSNO = APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet($"{POSNO}/api/posSpecs/getSpecsInfo?specsType={type}&storeId={storeId}", authorization);
            ResultModel<apiSpecsMaster> objResult = new ResultModel<apiSpecsMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<apiSpecsMaster> jso = new JsonFile<apiSpecsMaster>();
            apiSpecsMaster returnYunitem = new apiSpecsMaster();
            if (result.IsSuccess)
            {
                returnYunitem = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnYunitem;
            return objResult;
        }
        #endregion

        #region 新增get/Spcsgroup
        /// <summary>
        /// A GET through shareRequest with a null body; all query values are built into the
        /// relative path, and param is always sent empty.
        /// </summary>
        public static ResultModel<ReturnSpecsGroupMaster> GetSpcsgroup(int page, int limit, string storeId, string Type)
        {
            string postUrl = $"api/posSpecsgroup/page?page={page}&limit={limit}&storeId={storeId}&specsType={Type}&param=";
            return CloudTakeBLL.shareRequest<ReturnSpecsGroupMaster>(null, postUrl, eRequestType.GET.ToString());
        }



        #endregion

        #region 
        /// <summary>
        /// 云端菜谱【云端查询菜谱】
        /// </summary>
        /// <param name="storeIds"></param>
        /// <param name="categoryIds"></param>
        /// <param name="optOtherPackFlag">支持打包</param>
        /// <param name="optGroupFlag">支持套餐</param>
        /// <returns></returns>
        public static ResultModel<ReturnFormulaMaster> GetcolubposItems(int page, int limit, string param, string storeIds,
            string categoryIds, string optOtherPackFlag, string optGroupFlag)
        {
            // The storeIds argument is sent under the storeId query name, and status=0 is fixed,
            // so only items with that status are requested.
            string postUrl = $"api/posItem/getPosItems?page={page}&limit={limit}&param={param}&storeId={storeIds}&categoryIds={categoryIds}&optOtherPackFlag={optOtherPackFlag}&optGroupFlag={optGroupFlag}&status=0";
            return CloudTakeBLL.shareRequest<ReturnFormulaMaster>(null, postUrl, eRequestType.GET.ToString());
        }
        #endregion

        #region 获取流水号云端
        /// <summary>
        /// Reads the sub-store stock flow parameters for the store; on failure Data is an empty
        /// ReturnOrderParameterMaster.
        /// </summary>
        public static ResultModel<ReturnOrderParameterMaster> GetCloudOrderParameter(string storeId)
        {
            ResultModel<string> result = new ResultModel<string>();
            string POSNO = APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet($"{POSNO}/api/posStockflowparam/getSubStoreStockflowParam?storeId={storeId}", authorization);
            ResultModel<ReturnOrderParameterMaster> objResult = new ResultModel<ReturnOrderParameterMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnOrderParameterMaster> jso = new JsonFile<ReturnOrderParameterMaster>();
            ReturnOrderParameterMaster returnYunitem = new ReturnOrderParameterMaster();
            if (result.IsSuccess)
            {
                returnYunitem = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnYunitem;
            return objResult;
        }
        #endregion

        #region 获取云端代金券活动信息

        /// <summary>
        /// 获取云端代金券活动信息
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public static ResultModel<ReturnCouponhActiveMaster> GetcouponhActive(string storeId, string couponType)
        {
            // isCurrentExpired=0 is fixed in the query. On success the raw reply is also written
            // to the online-pay log.
            ResultModel<string> result = new ResultModel<string>();
            string POSNO = APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet($"{POSNO}/api/posNetcouponh/page?storeId={storeId}&isCurrentExpired=0&couponType={couponType}", authorization);
            ResultModel<ReturnCouponhActiveMaster> objResult = new ResultModel<ReturnCouponhActiveMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnCouponhActiveMaster> jso = new JsonFile<ReturnCouponhActiveMaster>();
            ReturnCouponhActiveMaster returnYunitem = new ReturnCouponhActiveMaster();
            if (result.IsSuccess)
            {
                returnYunitem = jso.GetInstanceByStr(result.Data.ToString());
                TLog.Log.SaveLogOnlinePay($"代金券促销信息:{result.Data.ToString()}");
            }
            objResult.Data = returnYunitem;
            return objResult;
        }
        #endregion

        #region 下载支付促销信息
        /// <summary>
        /// The reply body is deserialized straight into a list, so the endpoint must return a JSON
        /// array at the top level; on failure Data is an empty list.
        /// </summary>
        public static ResultModel<List<payactivityItem>> DownloadPayActivityItem()
        {
            ResultModel<string> result = new ResultModel<string>();
            string POSNO = APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet($"{POSNO}/api/posPayactivity/getItemList", authorization);
            ResultModel<List<payactivityItem>> objResult = new ResultModel<List<payactivityItem>>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<List<payactivityItem>> jso = new JsonFile<List<payactivityItem>>();
            List<payactivityItem> returnYunitem = new List<payactivityItem>();
            if (result.IsSuccess)
            {
                returnYunitem = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnYunitem;
            return objResult;
        }
        #endregion 
        #region 查询余额充值促销信息
        /// <summary>
        /// Downloads recharge promotions in one page. The interpolated literals give
        /// "page=1&amp;limit=10000", so the list holds at most the first 10000 records. Data stays
        /// unassigned when the call fails or the body is null; otherwise it is the parsed records
        /// list, or an empty list when the parser returns null.
        /// </summary>
        public static ResultModel<List<CustreChargeAct>> DownloadCustRechargeAct(string storeId)
        {
            ResultModel<ResultComData> objResult = new ResultModel<ResultComData>();
            ResultModel<string> result = new ResultModel<string>();
            string URL = APICommonData.GetInstance().HttpURLYunExchange;
            string strWhere = $"page={1}&limit={10000}&storeId={storeId}&transType=1";
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posCustrechargeact/getPage?{1}", URL, strWhere), APICommonData.GetInstance().ReqestAuthorization);
            ResultModel<List<CustreChargeAct>> resultModel = new ResultModel<List<CustreChargeAct>>();
            resultModel.IsSuccess = result.IsSuccess;
            objResult.IsSuccess = result.IsSuccess;
            ResultComData resultInfoData = null;
            if (result != null && result.IsSuccess && result.Data != null)
            {
                JObject jsonObj = JObject.Parse(result.Data);
                if (jsonObj != null)
                {
                    // Delegates paging and code to GetResultComDataDetail, which unlike the paging
                    // readers above tolerates a reply without a total field.
                    resultInfoData = GetResultComDataDetail(jsonObj);
                }
            }
            objResult.Data = resultInfoData;
            if (objResult.Data != null)
            {
                string dataResult = objResult.Data.records;
                JsonFile<List<CustreChargeAct>> jso = new JsonFile<List<CustreChargeAct>>();
                List<CustreChargeAct> returnGoods = new List<CustreChargeAct>();
                returnGoods = jso.GetInstanceByStr(dataResult)?.ToList() ?? new List<CustreChargeAct>();
                resultModel.Data = returnGoods;
            }
            return resultModel;
        }
        /// <summary>
        /// 获取ResultComDataDetail
        /// </summary>
        /// <param name="jsonObj"></param>
        /// <returns></returns>
        private static ResultComData GetResultComDataDetail(JObject jsonObj)
        {
            // Reads the paging fields and records only when the reply has a "total" property. The
            // code follows the same rule as Getinfobyinterface: records longer than two characters
            // give "0", otherwise "1". msg is copied only when records is empty, and summary is
            // not read.
            ResultComData resultInfoData = new ResultComData();
            if (jsonObj.Property("total") != null)
            {
                // Once "total" exists, current, pages and size must also be present and numeric,
                // or int.Parse throws to the caller.
                resultInfoData.current = int.Parse(jsonObj["current"].ToString());
                resultInfoData.pages = int.Parse(jsonObj["pages"].ToString());
                resultInfoData.size = int.Parse(jsonObj["size"].ToString());
                resultInfoData.total = int.Parse(jsonObj["total"].ToString());
                resultInfoData.records = (jsonObj["records"] + "").Trim();
            }
            if (!string.IsNullOrEmpty(resultInfoData.records))
            {
                if (resultInfoData.records.Length > 2)
                {
                    resultInfoData.code = "0";
                }
                else
                {
                    resultInfoData.code = "1";
                }
            }
            else
            {
                resultInfoData.code = "1";
                resultInfoData.msg = jsonObj["msg"] + "";
            }
            return resultInfoData;
        }
        #endregion
        /// <summary>
        /// 更新配置文件服务器地址
        /// </summary>
        public static void UpDateAppConfig(TokenReturnMaster token)
        {
            // Writes service domains from a login reply into the config file and, for three of
            // them, into APICommonData. Every write except clearing AposCustsDomainURL requires
            // the YunFixUrl setting to be "0"; a missing setting reads as "" and blocks them. Each
            // setting is written only when the token's value is non-empty and differs from the
            // current one. Errors are logged and not rethrown.
            try
            {
                string strKey = System.Configuration.ConfigurationManager.AppSettings["YunFixUrl"] ?? "";
                string strHttpLink = System.Configuration.ConfigurationManager.AppSettings["YunLinkURL"];
                // YunLinkURL is replaced only when YunRegionLinkURL is empty; unlike the other
                // settings, no in-memory field is updated for it.
                if (string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["YunRegionLinkURL"]) && token != null
                    && token.data != null && !string.IsNullOrEmpty(token.data.apos_api_domain) && strHttpLink != token.data.apos_api_domain
                    && strKey.Equals("0"))
                {
                    SaveConfig(token.data.apos_api_domain, "YunLinkURL"); //方式一
                }

                string strHttpCustDomain = System.Configuration.ConfigurationManager.AppSettings["AposCustsDomainURL"];
                if (token != null && token.data != null && !string.IsNullOrEmpty(token.data.apos_custs_domain) && strHttpCustDomain != token.data.apos_custs_domain
                    && strKey.Equals("0"))
                {
                    SaveConfig(token.data.apos_custs_domain, "AposCustsDomainURL");
                    //修改内存数据
                    APICommonData.GetInstance()._httpCustDomainURL = token.data.apos_custs_domain;
                }
                // When the token carries no customer domain, the setting is blanked regardless of
                // YunFixUrl, and the in-memory value is left as it was.
                if (token != null && token.data != null && string.IsNullOrEmpty(token.data.apos_custs_domain))
                {
                    SaveConfig("", "AposCustsDomainURL");
                }

                string strHttpPrintInvoiceURL = System.Configuration.ConfigurationManager.AppSettings["YunPrintInvoiceURL"];
                if (token != null && token.data != null && !string.IsNullOrEmpty(token.data.apos_wxshop_domain) && strHttpPrintInvoiceURL != token.data.apos_wxshop_domain 
                    && strKey.Equals("0"))
                {
                    SaveConfig(token.data.apos_wxshop_domain, "YunPrintInvoiceURL");
                    //修改内存数据
                    APICommonData.GetInstance()._httpPrintInvoiceURL = token.data.apos_wxshop_domain;
                }

                // Updating YunUpDataURL in memory makes UploadData and SaveTagLabel switch to the
                // new address at once. ConfigurationManager.AppSettings keeps the values it
                // loaded, so the file change alone would not be seen by this process.
                string strYunUpDataURL = System.Configuration.ConfigurationManager.AppSettings["YunUpDataURL"];
                if (token != null && token.data != null && !string.IsNullOrEmpty(token.data.apos_cashier_domain) && strYunUpDataURL != token.data.apos_cashier_domain
                    && strKey.Equals("0"))	
                {
                    SaveConfig(token.data.apos_cashier_domain, "YunUpDataURL");
                    //修改内存数据
                    APICommonData.GetInstance().YunUpDataURL = token.data.apos_cashier_domain;
                }

            }
            catch (Exception ex)
            {
                Log.SaveLogByError("替换API地址失败！:" + ex);
            }
        }
        /// <summary>
        /// 保存自动更新配置数据
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="strKey"></param>
        public static void SaveConfig(string strValue, string strKey)
        {
            // Sets the value attribute of the first "add" element whose key equals strKey,
            // searching the running application's config file. GetElementsByTagName scans the
            // whole document, not just appSettings. A missing key adds nothing, but the file is
            // still saved. Any exception, such as an element without a value attribute or a
            // read-only file, is swallowed and the file is left unsaved.
            try
            {
                XmlDocument doc = new XmlDocument();
                // Setting XmlResolver to null stops XmlDocument from fetching external DTDs or
                // entities while loading the config.
                doc.XmlResolver = null;
                //获取可执行文件的路径和名称
                string fileName = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                doc.Load(fileName);//加载Exe.config文件
                XmlNodeList nodes = doc.GetElementsByTagName("add");
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlAttribute att = nodes[i].Attributes["key"];
                    if (att != null)
                    {
                        string key = att.Value;
                        if (key== strKey)
                        {
                            XmlAttribute attrValue =nodes[i].Attributes["value"];
                            attrValue.Value = strValue;
                            break;
                        }
                    }
                }
                doc.Save(fileName);
            }
            catch { }
        }
        #region 修改商品与规格商品状态
        /// <summary>
        /// 修改商品与规格商品状态
        /// </summary>
        /// <returns></returns>
        public static ResultModel<TokenReturnItemSpuUpStateMaster> PostUpdateItemAndSpuState(string storid,string PostWhere,string State)
        {
            // Builds an UpdateItemAndSpuState with the ids in PostWhere, the store and the target
            // status, and posts it to batchUpdateItems with the session authorization. The reply
            // is parsed only on success with a non-empty body; the transport message is passed
            // through either way.
            ResultModel<string> result = new ResultModel<string>();
            string PostURL = APICommonData.GetInstance().HttpURLYunExchange;
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;

            ResultModel<TokenReturnItemSpuUpStateMaster> objResult = new ResultModel<TokenReturnItemSpuUpStateMaster>();
            UpdateItemAndSpuState objInTokenMaster = new UpdateItemAndSpuState(); ;
            objInTokenMaster.batchOptItemIdStr = PostWhere;
            objInTokenMaster.storeId = storid;
            objInTokenMaster.status =State;
            objInTokenMaster.psearchFlag = "0"; //根据此字段修改商品中所有信息
            JsonFile<UpdateItemAndSpuState> jso = new JsonFile<UpdateItemAndSpuState>();
            string JsonData = jso.GetJsonString(objInTokenMaster);
            string strAuthorization = APICommonData.RegAuthorization;
            result = InvokingAPI.HttpPost(string.Format("{0}/api/posItemspu/batchUpdateItems", PostURL), Authorization, JsonData);
            objResult.IsSuccess = result.IsSuccess;
            objResult.ErrorMessage = result.ErrorMessage;
            if (result.IsSuccess && !string.IsNullOrEmpty(result.Data))
            {
                JsonFile<TokenReturnItemSpuUpStateMaster> jsonFile = new JsonFile<TokenReturnItemSpuUpStateMaster>();
                TokenReturnItemSpuUpStateMaster objPostResult = jsonFile.GetInstanceByStr(result.Data.ToString());
                objResult.Data = objPostResult;
            }
            return objResult;
        }

        #endregion

        #region 获取云端白名单信息
        /// <summary>
        /// 获取云端白名单信息
        /// </summary>
        /// <returns></returns>
        public static ResultModel<ReturnSWwhiltelistMaster> GetSWwhitelist()
        {
            // Reads the whitelist from the exchange address; on failure Data is an empty
            // ReturnSWwhiltelistMaster.
            string URL = $"{APICommonData.GetInstance().HttpURLYunExchange}/comm/Whitelist/getWhiteList";
            string Authorization = APICommonData.GetInstance().ReqestAuthorization;
            ResultModel<string> result = InvokingAPI.HttpGet(URL, Authorization);
            ResultModel<ReturnSWwhiltelistMaster> objResult = new ResultModel<ReturnSWwhiltelistMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnSWwhiltelistMaster> jso = new JsonFile<ReturnSWwhiltelistMaster>();
            ReturnSWwhiltelistMaster returnPay = new ReturnSWwhiltelistMaster();
            if (result.IsSuccess)
            {
                returnPay = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnPay;
            return objResult;
        }
        #endregion

        #region 获取门店所有打印分组信息
        /// <summary>
        /// Pages the store's print groups. starTime is sent under the startTime query name, and all
        /// values are inserted into the query unchanged.
        /// </summary>
        public static ResultModel<ReturnPrintMaster> GetStorePrint(string storeId, int page, int limit, string starTime, string endTime, string groupName)
        {
            ResultModel<string> result = new ResultModel<string>();
            string POSNO = APICommonData.GetInstance().HttpURLYunExchange;
            result = InvokingAPI.HttpGet($"{POSNO}/api/posStorePrintgrouph/page?storeId={storeId}&page={page}&limit={limit}&startTime={starTime}&endTime={endTime}&groupName={groupName}", APICommonData.GetInstance().ReqestAuthorization);
            ResultModel<ReturnPrintMaster> objResult = new ResultModel<ReturnPrintMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnPrintMaster> jso = new JsonFile<ReturnPrintMaster>();
            ReturnPrintMaster returnGoods = new ReturnPrintMaster();
            if (result.IsSuccess)
            {
                returnGoods = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnGoods;
            return objResult;
        }
        #endregion
        #region 依据打印分组ID获取打印规则详细信息
        /// <summary>
        /// Lists the print rules for one group of one store; on failure Data is an empty
        /// ReturnPrintListMaster.
        /// </summary>
        public static ResultModel<ReturnPrintListMaster> GetStorePrintList(string storeId, string groupId)
        {
            ResultModel<string> result = new ResultModel<string>();
            string POSNO = APICommonData.GetInstance().HttpURLYunExchange;
            result = InvokingAPI.HttpGet($"{POSNO}/api/posStorePrintgroupItem/getList?storeId={storeId}&groupId={groupId}", APICommonData.GetInstance().ReqestAuthorization);
            ResultModel<ReturnPrintListMaster> objResult = new ResultModel<ReturnPrintListMaster>();
            objResult.IsSuccess = result.IsSuccess;
            JsonFile<ReturnPrintListMaster> jso = new JsonFile<ReturnPrintListMaster>();
            ReturnPrintListMaster returnGoods = new ReturnPrintListMaster();
            if (result.IsSuccess)
            {
                returnGoods = jso.GetInstanceByStr(result.Data.ToString());
            }
            objResult.Data = returnGoods;
            return objResult;
        }
        #endregion
    }
}
