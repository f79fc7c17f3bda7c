/*
 * Pushes completed POS sales to outside store platforms and drives a self-service machine's order
 * and door calls. EtStoreCloudService routes on a platform-type string. TTL sales are filtered by
 * IsSelectCate, built into a JSON request and posted through PostTTLData with a token from
 * GetToken; CH sales go through a SOAP client. The machine path in PostAcceptorder(SalesHMaster)
 * caches the machine configuration through GetMachinelogos, signs an order envelope, posts it and
 * then calls btnOpenDoor_Click. The HTTP replies are reduced to code/msg/data objects by
 * GetResultComData or TTLGetResultComData, and the state shared between calls sits in the static
 * Machinelogo and CurrlstSalesDetail and in the storeelec property of the shared instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using System.Data;
using DrasaRia.ResultModel;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using System.Data.SQLite;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.API;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DrasaRia.TLog;
using System.Data.Common;
using DrasaRia.Pay;
using System.Windows.Forms;
using DrasaRia.API.CHSalesTransService;
namespace DrasaRia.MainMenu
{
    public partial class CommonEtStore
    {
        /// <summary>
        /// Shared instance handed out by GetInstance. Because storeelec lives on this object, every
        /// caller that goes through GetInstance reads and overwrites the same platform setting.
        /// </summary>
        static CommonEtStore instance;

        /// <summary>
        /// Machine configuration cached by GetMachinelogos. PostAcceptorder and btnOpenDoor_Click
        /// take storelogo, fixedValue and key from it, and refetch only while it is null.
        /// GetMachinelogos sets it to null first, so a failed refresh clears the cache.
        /// </summary>
        public static ReturnMachinelogo Machinelogo { get; set; }

        /// <summary>
        /// Detail lines whose CategoryCode equals the TTL setting's etStoreCode, rebuilt on each
        /// IsSelectCate call. TTLCloudService builds its subs and single-payment total from this
        /// list and not from its own argument, so IsSelectCate must run before it.
        /// </summary>
        public static List<SalesDetailMaster> CurrlstSalesDetail { get; set; }

        /// <summary>
        /// Platform setting in use: the last TTL entry after IsSelectCate, or the last CH entry
        /// after CHCloudService. Both methods reset it, so its value reflects only the most recent
        /// call.
        /// </summary>
        public StoreElecsetting storeelec { get; set; }

        /// <summary>
        /// Creates the instance on the first call and returns that same object afterwards.
        /// </summary>
        public static CommonEtStore GetInstance()
        {
            if (instance == null)
            {
                instance = new CommonEtStore();
            }
            return instance;
        }

        /// <summary>
        /// 企业微信：获取机器配置信息
        /// </summary>
        /// <param name="account"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public static ResultModel<SelfHelpApi> GetMachinelogo(string account, string pwd)
        {
            // Sends account and pwd as query-string values with the shared request authorization,
            // and passes the same pair as the log text. IsSuccess is copied from the HTTP result.
            // Data is the normalized reply, or null when the call failed or returned no body.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<SelfHelpApi> resultModel = new ResultModel<SelfHelpApi>();
            string url = "http://applets.example/public/index.php/";
            // url is a literal assigned just above, so this branch runs only if that literal is
            // empty.
            if (string.IsNullOrEmpty(url))
            {
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = "请求url为空.";
                return resultModel;
            }

            string logStr = string.Format("account={0},pwd ={1}", account,pwd);

            result = InvokingAPI.HttpPost(string.Format("{0}/api/Store/machinelogo?account={1}&pwd={2}", url, account,pwd), APICommonData.GetInstance().ReqestAuthorization, logStr);
            // Reflects only the transport outcome. GetMachinelogos also requires Data.code to be
            // "0".
            resultModel.IsSuccess = result.IsSuccess;
            
            SelfHelpApi resultComdata = null;

            if (result != null)
            {
                if (result.IsSuccess && result.Data != null)
                {
                    JObject resultjo = JObject.Parse(result.Data);
                    if (resultjo != null)
                    {
                        resultComdata = GetResultComData(resultjo);
                    }
                }
            }
            resultModel.Data = resultComdata;
            return resultModel;
        }

        /// <summary>
        /// Posts the signed envelope as a JSON body with no authorization value. This method never
        /// assigns resultModel.IsSuccess, so PostAcceptorder(SalesHMaster) decides success only
        /// from Data.
        /// </summary>
        public static ResultModel<SelfHelpApi> PostAcceptorder(Machinelogo logo)
        {
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<SelfHelpApi> resultModel = new ResultModel<SelfHelpApi>();
            string url = "http://applets.example/public/index.php/";
            if (string.IsNullOrEmpty(url))
            {
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = "请求url为空.";
                return resultModel;
            }
            // The envelope carries storelogo, stime, encryption, fixedValue and sign, as filled in
            // by the caller.
            string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(logo);
            result = InvokingAPI.HttpPost(string.Format("{0}api/orderlists/acceptorder",url), "", jsonString);

            SelfHelpApi resultComdata = null;

            if (result != null)
            {
                if (result.IsSuccess && result.Data != null)
                {
                    JObject resultjo = JObject.Parse(result.Data);
                    if (resultjo != null)
                    {
                        resultComdata = GetResultComData(resultjo);
                    }
                }
            }
            resultModel.Data = resultComdata;
            return resultModel;
        }
        /// <summary>
        /// Same request and parse pattern as the accept-order call, aimed at the door endpoint. As
        /// there, only Data carries the outcome.
        /// </summary>
        public static ResultModel<SelfHelpApi> PostOpenDoor(Machinelogo logo)
        {
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<SelfHelpApi> resultModel = new ResultModel<SelfHelpApi>();
            string url = "http://applets.example/public/index.php/";
            if (string.IsNullOrEmpty(url))
            {
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = "请求url为空.";
                return resultModel;
            }
            string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(logo);
            result = InvokingAPI.HttpPost(string.Format("{0}api/Store/machineopendoor",url), "", jsonString);

            SelfHelpApi resultComdata = null;

            if (result != null)
            {
                if (result.IsSuccess && result.Data != null)
                {
                    JObject resultjo = JObject.Parse(result.Data);
                    if (resultjo != null)
                    {
                        resultComdata = GetResultComData(resultjo);
                    }

                }
            }
            resultModel.Data = resultComdata;
            return resultModel;
        }
        /// <summary>
        /// 字符串转json对象
        /// </summary>
        /// <param name="jsonObj"></param>
        /// <returns></returns>
        private static SelfHelpApi GetResultComData(JObject jsonObj)
        {
            SelfHelpApi ReturnMsg = new SelfHelpApi();
            //成功

            if (jsonObj.Property("data") != null)
            {
                ReturnMsg.code = jsonObj["code"].ToString();
                ReturnMsg.msg = jsonObj["msg"].ToString();
                // ToString on an object or array token gives its JSON text. Trim makes the
                // two-character test see "[]" and not padded text.
                ReturnMsg.data = jsonObj["data"].ToString().Trim();

            }
            if (!string.IsNullOrEmpty(ReturnMsg.data))
            {
                ReturnMsg.code = "0";
                if (ReturnMsg.data.Length <= 2)
                {
                    ReturnMsg.msg = "未查询到任何信息";
                }
            }
            else
            {
                if (jsonObj.Property("errorCode") != null)
                {
                    ReturnMsg.msg = jsonObj["msg"].ToString();

                }
                //失败
                ReturnMsg.code = "1";//增加标识
            }
            return ReturnMsg;
        }

        /// <summary>
        /// TTL数据回传接口
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public static ResultModel<ReturnBills> PostTTLData(TTLrequest request)
        {
            // A new token is requested on every submit. If login fails, GetToken returns an empty
            // string and the request is still sent with it. The full body is written to the
            // business log before posting.
            string url = "http://203.0.113.10:8099/x3-service-retail-center/";
            string Token = GetToken();
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<ReturnBills> resultModel = new ResultModel<ReturnBills>();
            if (string.IsNullOrEmpty(url))
            {
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = "请求url为空.";
                return resultModel;
            }
            string jsonString = Newtonsoft.Json.JsonConvert.SerializeObject(request);
            Log.SaveLogByBusiness("TTL接口传参:" + jsonString);
            result = InvokingAPI.HttpPost(string.Format("{0}retail/retails/api/retail/submit", url), Token, jsonString);
            ReturnBills resultComdata = null;

            if (result != null)
            {
                if (result.IsSuccess && result.Data != null)
                {
                    JObject resultjo = JObject.Parse(result.Data);
                    if (resultjo != null)
                    {
                        resultComdata = TTLGetResultComData(resultjo);
                    }

                }
            }
            resultModel.Data = resultComdata;
            // Success needs three things: transport success, a parsed body and a status of "true".
            // TTLGetResultComData sets status "true" only when the reply's data is non-empty.
            resultModel.IsSuccess = result.IsSuccess && resultComdata != null && resultComdata.status == "true";

            return resultModel;
        }

        /// <summary>
        /// 获取秘钥
        /// </summary>
        /// <returns></returns>
        public static string GetToken()
        {
            // Returns the token from the login reply, or an empty string on any failure. All
            // exceptions are swallowed, so callers treat an empty string as the only failure
            // signal.
            string token = "";

            ResultModel<string> result = new ResultModel<string>();
            try
            {
                string url = "http://203.0.113.10:8099/x3-service-archives-center/login/mobile/user/v1/10308/10308/pc/zh-cn";

                // The format string has only {0}, so the extra argument is ignored and the URL is
                // used as written.
                result = InvokingAPI.HttpGet(string.Format("{0}", url, ""), "");
                if (result.Data != null && result.IsSuccess)
                { 
                    // Every square bracket is removed, so a one-element array reply deserializes
                    // as a single ReturnToken. Brackets inside nested values are removed too.
                    result.Data = result.Data.Replace("[", "");
                    result.Data = result.Data.Replace("]", "");
                    ReturnToken returnToken = JsonConvert.DeserializeObject<ReturnToken>(result.Data);
                    if (returnToken!=null)
                    {
                        token = returnToken.token;
                    }
                }
             
            }
            catch
            {
            }
            return token;
        }

        /// <summary>
        /// 解析TTL返回
        /// </summary>
        /// <param name="jsonObj"></param>
        /// <returns></returns>
        private static ReturnBills TTLGetResultComData(JObject jsonObj)
        {
            // Reads seven fields only when a "status" property exists, and all seven must then be
            // present. The server's status and code are overridden by data presence. Non-empty
            // data gives status "true" and code "0". Otherwise status becomes "false" and code
            // "1", and msg is kept from the reply only if errorCode exists.
            ReturnBills ReturnMsg = new ReturnBills();
            //成功

            if (jsonObj.Property("status") != null)
            {
                ReturnMsg.billsId = jsonObj["billsId"].ToString();
                ReturnMsg.billsOutsideId = jsonObj["billsOutsideId"].ToString();
                ReturnMsg.code = jsonObj["code"].ToString();
                ReturnMsg.data = jsonObj["data"].ToString().Trim();
                ReturnMsg.msg = jsonObj["msg"].ToString();
                ReturnMsg.msgId = jsonObj["msgId"].ToString();
                ReturnMsg.status = jsonObj["status"].ToString();
            }
            if (!string.IsNullOrEmpty(ReturnMsg.data))
            {
                ReturnMsg.code = "0";
                ReturnMsg.status = "true";
                if (ReturnMsg.data.Length <= 2)
                {
                    ReturnMsg.msg = "未查询到任何信息";
                }
            }
            else
            {
                if (jsonObj.Property("errorCode") != null)
                {
                    ReturnMsg.msg = jsonObj["msg"].ToString();

                }

                //失败
                ReturnMsg.code = "1";//增加标识
                ReturnMsg.status = "false";

            }
            return ReturnMsg;
        }
        #region 十分嘉
        /// <summary>
        /// Loads the first electronic-setting row for StoreId. Its etStoreCode and etStoreName are
        /// used as account and password. Only a platformType containing "YZS" goes on to the remote
        /// call. On success the reply's data text is deserialized as one ReturnMachinelogo into the
        /// static cache. A missing row, another platform type, a failed call or an exception all
        /// return false with the cache cleared.
        /// </summary>
        public static bool GetMachinelogos(string  StoreId)
        {
            try
            {
                Log.SaveLogByTransferData("十分嘉自助获取门店信息开始:" + DateTime.Now.ToString());
                // Cleared before the lookup, so the cache is null on every false return.
                Machinelogo = null;
                DataSet storedata = StoreBLL.GetInstance().GetStoreElecsetting(StoreId);
                DataTable dt = storedata.Tables[0];
                if (storedata.Tables[0] == null || dt.Rows.Count <= 0)
                {
                    return false;
                }
                var StoreElecsetting = dt.Rows[0];
                Log.SaveLogByTransferData("十分嘉自助获取门店信息,账号" + StoreElecsetting["etStoreCode"] + ",密码:" + StoreElecsetting["etStoreName"] +",地址："+ StoreElecsetting["etStoreAddr"] + ",类型："+ StoreElecsetting["platformType"]);
                string StoreCode = StoreElecsetting["etStoreCode"].ToString();
                string StorePassWord = StoreElecsetting["etStoreName"].ToString();
                string StoreAddres = StoreElecsetting["etStoreAddr"].ToString();
                // Rows whose platform is not "YZS" leave the cache null, so the order and door
                // paths stop here.
                if (!StoreElecsetting["platformType"].ToString().Contains("YZS"))
                {
                    Machinelogo = null;
                    return false;
                }
                var result = GetMachinelogo(StoreCode, StorePassWord);
                ReturnMachinelogo resultlogos = null;
                if (result != null)
                {
                    if (result.IsSuccess && result.Data != null && result.Data.code.Equals("0"))
                    {
                        // The trimmed JSON text of the reply's "data" field from GetResultComData.
                        string resultJson = result.Data.data;

                  
                        JsonFile<List<ReturnMachinelogo>> jsonFile = new JsonFile<List<ReturnMachinelogo>>();

                        resultlogos = JsonConvert.DeserializeObject<ReturnMachinelogo>(resultJson);
                     

                    }
                }

                if (resultlogos != null)
                {
                    Log.SaveLogByTransferData("十分嘉自助获取门店信息成功" + resultlogos.stroeName);

                    Machinelogo = resultlogos;
                    return true;

                }
                else
                {
                    Log.SaveLogByError("十分嘉自助获取店铺错误:" + result.Data.msg);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("十分嘉自助获取店铺错误:" + ex);
            }




            return false;
        }

        /// <summary>
        /// 企业微信：发送订单消息
        /// </summary>
        /// <returns></returns>
        public static bool PostAcceptorder(SalesHMaster sales)
        {
            try
            {
                string logStr = "";
                bool  sucess = false;
                 Log.SaveLogByTransferData("十分嘉自助发送消息"+ sales.StoreId+":"+DateTime.Now);
                if (Machinelogo == null)
                {
                    sucess = GetMachinelogos(sales.StoreId);
                }
                else
                {
                    sucess= true;
                }
                if (!sucess)
                {
                    return false;
                }
                // The cached path sets sucess without a new lookup, so this check is what stops a
                // null cache there.
                if (Machinelogo == null)
                {
                    return false;
                }

                List<goodsInfos> Listgoods = new List<goodsInfos>();
                 List<SalesDetailMaster> SDM = new List<SalesDetailMaster>();
                // One goodsInfos per detail line. Quantity and selling price are sent as strings
                // in their default ToString form.
                sales.salesDetailMasterslist.ForEach(p =>
                {
                    logStr = string.Format("十分嘉自助发送商品详细：商品名称：{0},销售数量：{1},商品编号：{2},商品销售价:{3}", p.ItemName, p.SalesQty, p.ItemCode, p.SellingPrice);
                    Log.SaveLogByTransferData(logStr);

                    goodsInfos goodss = new goodsInfos();
                    goodss.productName = p.ItemName;
                    goodss.products = p.SalesQty.ToString();
                    goodss.barcode = p.ItemCode;
                    goodss.commodity = p.SellingPrice.ToString();
                    Listgoods.Add(goodss);


                });

                // Empty PayInfo gives "". Text containing 微信 gives "wechat", and any other text
                // gives "alipay". For example, "现金:10;" maps to "alipay".
                string paytype = string.IsNullOrEmpty(sales.PayInfo) ? "" : (sales.PayInfo.Contains("微信") ? "wechat" : "alipay");
                logStr = string.Format("十分嘉自助订单详细：订单总金额：{0},销售时间：{1},支付方式：{2},会员号:{3},订单号：{4}", sales.SalesAmt, DateTime.Now.ToString("yyyy-MM-dd"), paytype, sales.CustCode, sales.SalesNo);
                Log.SaveLogByTransferData(logStr);
                Encryption emodel = new Encryption();
                emodel.goodsInfo = Listgoods;
                emodel.total = sales.SalesAmt.ToString();
                // Uses today's date at the moment of sending, not the sale's own time, and carries
                // no time of day.
                emodel.saletime = DateTime.Now.ToString("yyyy-MM-dd");
                emodel.payType = paytype;
                emodel.openid = "drasaria123456";
                emodel.automatic = "1";
                emodel.member = sales.CustCode;
                emodel.oSn = sales.SalesNo;


                Machinelogo mlogo = new Machinelogo();
                mlogo.storelogo = Machinelogo.storelogo;
                DateTime pl1970 = new DateTime(1970, 1, 1, 0, 0, 0);
                // stime is whole seconds since 1970-01-01 UTC. The same value goes into the
                // envelope and the signature, so the two must stay in step.
                int etime = Convert.ToInt32((DateTime.UtcNow - pl1970).TotalSeconds);
                mlogo.stime = etime.ToString();
                mlogo.encryption = Newtonsoft.Json.JsonConvert.SerializeObject(emodel);
                mlogo.fixedValue = Machinelogo.fixedValue;

                // The signature is the upper-case MD5 of storelogo + stime + key, in that order.
                // For example, storelogo "S1", stime "100" and key "k" hash "S1100k". The key
                // itself is never sent; only fixedValue and the hash travel.
                string sa = Machinelogo.storelogo + etime.ToString()+ Machinelogo.key;

                sa = Utils.ToMD5String(sa);
                mlogo.sign = sa.ToUpper();

                Log.SaveLogByError("十分嘉自助发送订单信息调用接口密钥:"+ sa);
                var resultjo = PostAcceptorder(mlogo);

                                  
                if (resultjo != null)
                {
                    //发送订单成功
                    if (resultjo.Data.code.Equals("200")||resultjo.Data.msg.Contains("成功"))
                    {
                        Log.SaveLogByError("十分嘉自助发送订单信息成功");
                        // A successful order opens the door at once, reusing the cached
                        // configuration.
                        btnOpenDoor_Click(sales.StoreId);
                        return true;

                    }
                }

                Log.SaveLogByError("十分嘉自助失败:"+ resultjo.Data.msg);

                return false;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("十分嘉自助:" + ex); 
            }
            return false;
        }

        /// <summary>
        /// Plays the voice prompt before any check, so it sounds even when the door request is
        /// never sent. The cache is ensured the same way PostAcceptorder does. A door payload of
        /// type "away" with time "10" is signed with the same storelogo + stime + key MD5 scheme
        /// and posted. A success reply shows a message box; a failure or an exception is only
        /// logged.
        /// </summary>
        public static void btnOpenDoor_Click(string StoreId)
        {
            Voice.AutoKMVoice();
            Log.SaveLogByError("十分嘉自助开门");
            try
            {
                 bool sucess = false;
                if (Machinelogo == null)
                {
                    sucess = GetMachinelogos(StoreId);
                }
                else
                {
                    sucess = true;
                }
                if (!sucess)
                {
                    return;
                }
                if (Machinelogo == null)
                {
                    return;
                }
              
                DateTime pl1970 = new DateTime(1970, 1, 1, 0, 0, 0);
                int etime = Convert.ToInt32((DateTime.UtcNow - pl1970).TotalSeconds);
                Machineopendoor modoor = new Machineopendoor();
                // Fixed door command fields, sent JSON-serialized inside the envelope's encryption
                // field.
                modoor.type = "away";
                modoor.time = "10";
                Machinelogo mlogo = new Machinelogo();
                mlogo.storelogo = Machinelogo.storelogo;
                mlogo.stime = etime.ToString();
                mlogo.encryption = Newtonsoft.Json.JsonConvert.SerializeObject(modoor);
                mlogo.fixedValue = Machinelogo.fixedValue;
              
                string sa= Machinelogo.storelogo+ etime.ToString() + Machinelogo.key;
              
                sa = Utils.ToMD5String(sa);
                mlogo.sign = sa.ToUpper();
                
                var resultjo = PostOpenDoor(mlogo);

                if (resultjo != null)
                {
                    //开门成功
                    if (resultjo.Data.code.Equals("200") || resultjo.Data.msg.Contains("成功"))
                    {
                        Log.SaveLogByError("十分嘉自助开门成功" + DateTime.Now);
                        Common.DrasaRiaMessageBox.ShowMsg("开门成功！");
                        return;
                    }
                }

                Log.SaveLogByError("十分嘉自助开门失败:" + resultjo.Data.msg);
              
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("十分嘉自助开门失败:" + ex);

            }
        }
        #endregion

        #region TTL云服务请求
        /// <summary>
        /// TTL 云服务接口
        /// </summary>
        /// <param name="sales"></param>
        /// <param name="lstSalesDetail"></param>
        /// <returns></returns>
        public bool TTLCloudService(SalesHMaster sales, List<SalesDetailMaster> lstSalesDetail)
        {
            try
            {
                if (sales == null || lstSalesDetail == null)
                {
                    return false;
                }
                if (!IsSelectCate(lstSalesDetail))
                {
                    return false;
                }

                TTLrequest request = new TTLrequest();
                List<TTLpaysubs> TTLpaylist = new List<TTLpaysubs>();
                List<TTLsubs> TTLsubslist = new List<TTLsubs>();
                TTLMain TTLMainmodel = new TTLMain();
                TTLMainmodel.billsOutsideId = sales.SalesNo;
                TTLMainmodel.dataSource = "POS";
                TTLMainmodel.refBillsId = "";
                TTLMainmodel.refRetailSetBillsId = "";
                TTLMainmodel.saleDate = Utils.CurrentDateTimeToString;
                TTLMainmodel.setdepotId = "A00103";
                // A SalesType containing "R" is sent as systemType 26; every other type is sent as
                // 0.
                if (sales.SalesType.Contains("R"))
                {
                    TTLMainmodel.systemType = 26;
                }
                else
                {
                    TTLMainmodel.systemType = 0;
                }
                TTLMainmodel.vipId = "";

                decimal sum = 0;
                decimal salesamt ;
                foreach (var itemSales in CurrlstSalesDetail)
                {
                    TTLsubs subsmodel = new TTLsubs();
                    subsmodel.accNums = itemSales.SalesQty;
                    subsmodel.accSprice = itemSales.SalesPrice;
                    subsmodel.accSums = itemSales.SalesAmt;
                    sum = sum + itemSales.SalesAmt;
                    subsmodel.clothingId = itemSales.ItemCode;
                    subsmodel.refBillsubId = "";
                    // Types containing "S" or "W" give saleType 0; all others give 1.
                    if (sales.SalesType.Contains("S") || sales.SalesType.Contains("W"))
                    {
                        subsmodel.saleType = 0;
                    }
                    else
                    {
                        subsmodel.saleType = 1;
                    }
                    subsmodel.depotSendNums = itemSales.SalesQty;
                    subsmodel.organSendNums = 0;

                    TTLsubslist.Add(subsmodel);
                }

                 // Total of the TTL merchant's lines only. It becomes the payment amount when
                 // there is a single tender.
                 salesamt = 0;
                foreach (var itemSales in CurrlstSalesDetail)
                
                {
                    salesamt = salesamt + itemSales.SalesAmt;
                }
                // OBM is the amount owed to other merchants, taken from the full list. The
                // multi-tender loop spends it off the tenders in order. For example, with other
                // lines of 30 and tenders of 20 cash then 50 card: cash gives OD -10, leaves OBM
                // at 10 and is dropped; card gives OD 40, is sent as 40 and drives OBM negative.
                // Every later tender is then sent in full.
                decimal OBM = 0;
                foreach (var item in lstSalesDetail)
                {
                    if (item.CategoryCode != storeelec.etStoreCode)
                    {
                        OBM = OBM + item.SalesAmt;
                    }

                }
                // If each tender ends with ';', two tenders split into three pieces, so Length > 2
                // selects the multi-tender path. A single tender "现金:10;" gives two pieces. An
                // empty piece ends the loop.
                var strpayinfo = sales.PayInfo.Split(';');
                if (strpayinfo.Length > 2)
                {
                    //3支付方式

                    for (int i = 0; i < strpayinfo.Length; i++)
                    {
                        TTLpaysubs paysubsmodel = new TTLpaysubs();
                        string Paymodel = strpayinfo[i];
                        if (string.IsNullOrEmpty(Paymodel))
                        {
                            break;
                        }
                        // The piece after ':' is the amount. An empty amount counts as 0.
                        string[] list = Paymodel.Split(':');
                        // The first matching substring picks payId, in this order: 收钱吧, 银行, 商场卡,
                        // 商场卷. Any other tender is sent as CASH.
                        if ( Paymodel.Contains("收钱吧"))
                        {
                            paysubsmodel.payId = "OFFINESQBPAY";
                        }
                        else if (Paymodel.Contains("银行"))
                      
                            paysubsmodel.payId = "BANKCARD";
                        else if (Paymodel.Contains("商场卡"))
                        {
                            paysubsmodel.payId = "SCCARD1";
                        }
                        else if (Paymodel.Contains("商场卷"))
                        {
                            paysubsmodel.payId = "SCCOUPON1";
                        } 
                        else
                        {
                            paysubsmodel.payId = "CASH";
                        }
                        paysubsmodel.paySums = Convert.ToDecimal(string.IsNullOrEmpty(list[1]) ? "0" : list[1]);
                        if (OBM > 0)
                        {
                            decimal  OD = paysubsmodel.paySums - OBM;
                            OBM = OBM - paysubsmodel.paySums;
                            if (OD > 0)
                            {
                                paysubsmodel.paySums = OD;
                                TTLpaylist.Add(paysubsmodel);
                            }
                        }
                        else
                        {
                            TTLpaylist.Add(paysubsmodel);
                        }
                        

                    }
                }
                else
                {
                    //单支付方式
                    TTLpaysubs paysubsmodel = new TTLpaysubs();
                    var Paymodel = sales.PayInfo.Split(':');
                    
                    // Same payId mapping as the multi-tender path, applied to the whole PayInfo
                    // text.
                    if (sales.PayInfo.Contains("收钱吧"))
                      
                    {
                        paysubsmodel.payId = "OFFINESQBPAY";
                    }
                    else if (sales.PayInfo.Contains("银行"))

                        paysubsmodel.payId = "BANKCARD";
                    else if(sales.PayInfo.Contains("商场卡"))
                    {
                        paysubsmodel.payId = "SCCARD1";
                    }
                    else if (sales.PayInfo.Contains("商场卷"))
                    {
                        paysubsmodel.payId = "SCCOUPON1";
                    }
                    else
                    {
                        paysubsmodel.payId = "CASH";
                    }

                    // The single tender carries the TTL lines' total, not the amount written in
                    // PayInfo.
                    paysubsmodel.paySums = salesamt;
                    TTLpaylist.Add(paysubsmodel);

                }

                request.isAutoCreateRetailSet = true;
                request.main = TTLMainmodel;
                request.paysubs = TTLpaylist;
                request.subs = TTLsubslist;


                var result = PostTTLData(request);

                return result.IsSuccess;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("调用TTL接口失败!"+ex);
                return false;
            }
        }
        /// <summary>
        /// Resets CurrlstSalesDetail and storeelec, then takes the last configured setting whose
        /// platformType contains "TTL". Lines without cateCode get cateCode and CategoryCode filled
        /// from the category table by CategoryId, which changes the caller's objects. It keeps the
        /// lines whose CategoryCode matches the TTL etStoreCode and returns true only if at least
        /// one matched. Any exception returns false.
        /// </summary>
        public bool IsSelectCate(List<SalesDetailMaster> lstSalesDetail)
        {
            try
            {
                CurrlstSalesDetail = new List<SalesDetailMaster>();
                //十分家，ttl 第三方自动化接口
                var StoreElecsetting = SysConfig.GetInstance().StoreElecset;

                storeelec = null;

                if (StoreElecsetting == null || StoreElecsetting.Count <= 0)
                {
                    return false;
                }
                for (int i = 0; i < StoreElecsetting.Count; i++)
                {

                    // Later matches overwrite earlier ones, so the last TTL entry wins.
                    if (StoreElecsetting[i].platformType.Contains("TTL"))
                    {
                        storeelec = StoreElecsetting[i];
                    }
                }

                for (int k = 0; k < lstSalesDetail.Count; k++)
                {
                    // When the category lookup finds no row, the line keeps its CategoryCode
                    // unchanged.
                    if (string.IsNullOrEmpty(lstSalesDetail[k].cateCode))
                    {
                        string sqlWhere = string.Empty;
                        List<SQLiteParameter> lstPara = new List<SQLiteParameter>();
                        sqlWhere = @" AND (Id=@CategoryId)";

                        lstPara.Add(new SQLiteParameter("@CategoryId", lstSalesDetail[k].CategoryId));

                        DataSet ds = CategoryBLL.getInstance().GetList(sqlWhere, lstPara.ToArray());
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            lstSalesDetail[k].cateCode = ds.Tables[0].Rows[0]["CateCode"].ToString();
                            lstSalesDetail[k].CategoryCode = ds.Tables[0].Rows[0]["CateCode"].ToString();

                        }
                    }
                    else
                    {
                        lstSalesDetail[k].CategoryCode = lstSalesDetail[k].cateCode;
                    }
                }
                //判断是否选择了该商户商品，如果没有，提交成功
                CurrlstSalesDetail = lstSalesDetail.Where(a => a.CategoryCode.ToString() == storeelec.etStoreCode).ToList();
                if (CurrlstSalesDetail != null && CurrlstSalesDetail.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region CH云服务请求
        /// <summary>
        /// CH 云服务接口，地址取门店电子平台设置(platformType含CH)的etStoreAddr
        /// </summary>
        public bool CHCloudService(SalesHMaster sales, List<SalesDetailMaster> lstSalesDetail)
        {
            try
            {
                if (sales == null || lstSalesDetail == null)
                {
                    return false;
                }
                storeelec = SysConfig.GetInstance().StoreElecset.LastOrDefault(p => p.platformType.Contains("CH"));
                if (storeelec == null || string.IsNullOrEmpty(storeelec.etStoreAddr))
                {
                    return false;
                }

                DateTime salesTime = Convert.ToDateTime(sales.SalesTime);
                saleshdr hdr = new saleshdr();
                hdr.storecode = storeelec.etStoreCode;
                hdr.tillid = sales.POSId;
                hdr.txdate_yyyymmdd = salesTime.ToString("yyyyMMdd");
                hdr.txtime_hhmmss = salesTime.ToString("HHmmss");
                hdr.salestype = sales.SalesType;
                hdr.txdocno = sales.SalesNo;
                hdr.orgtxdocno = sales.ReturnSalesNo;
                hdr.cashier = sales.CashierCode;
                hdr.vipcode = sales.CustCode;
                hdr.salesman = sales.SalesmanCode1;

                ArrayOfSalesitem items = new ArrayOfSalesitem();
                foreach (var itemSales in lstSalesDetail)
                {
                    salesitem item = new salesitem();
                    item.lineno = itemSales.LineNo;
                    item.itemcode = itemSales.ItemCode;
                    item.qty = itemSales.SalesQty;
                    item.originalprice = itemSales.RetailPrice;
                    item.sellingprice = itemSales.SalesPrice;
                    item.netamount = itemSales.SalesAmt;
                    // The header totals start from the generated type's defaults and grow line by
                    // line.
                    hdr.netqty = hdr.netqty + itemSales.SalesQty;
                    hdr.netamount = hdr.netamount + itemSales.SalesAmt;
                    items.Add(item);
                }
                // originalamount takes the sale's own total, while sellingamount takes the sum of
                // the lines.
                hdr.originalamount = sales.SalesAmt;
                hdr.sellingamount = hdr.netamount;
                hdr.paidamount = sales.PayAmt;
                // A null change amount is sent as 0.
                hdr.changeamount = sales.ChangeAmt ?? 0;

                ArrayOfSalestender tenders = new ArrayOfSalestender();
                var strpayinfo = sales.PayInfo.Split(';');
                for (int i = 0; i < strpayinfo.Length; i++)
                {
                    string Paymodel = strpayinfo[i];
                    if (string.IsNullOrEmpty(Paymodel))
                    {
                        break;
                    }
                    string[] list = Paymodel.Split(':');
                    salestender tender = new salestender();
                    // Tender line numbers start at 1. The tender code is the text before ':' in
                    // each PayInfo piece.
                    tender.lineno = i + 1;
                    tender.tendercode = list[0];
                    //单支付方式按销售金额
                    tender.payamount = strpayinfo.Length > 2 ? Convert.ToDecimal(string.IsNullOrEmpty(list[1]) ? "0" : list[1]) : hdr.netamount;
                    tender.baseamount = tender.payamount;
                    tenders.Add(tender);
                }

                postsalescreaterequest request = new postsalescreaterequest();
                request.salestotal = hdr;
                request.salesitems = items;
                request.salestenders = tenders;
                Log.SaveLogByBusiness("CH接口传参:" + JsonConvert.SerializeObject(request));

                // Transport security is used only when the address starts with "https", in any
                // letter case, so a plain http address is posted without it.
                var binding = new System.ServiceModel.BasicHttpBinding(storeelec.etStoreAddr.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? System.ServiceModel.BasicHttpSecurityMode.Transport : System.ServiceModel.BasicHttpSecurityMode.None);
                SalesTransServiceSoapClient client = new SalesTransServiceSoapClient(binding, new System.ServiceModel.EndpointAddress(storeelec.etStoreAddr));
                postsalescreateresponse result = client.postsalescreate(request);
                client.Close();

                if (result == null || result.header == null || result.header.responsecode != 0)
                {
                    Log.SaveLogByError("调用CH接口失败!" + (result == null || result.header == null ? "" : result.header.responsemessage));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("调用CH接口失败!" + ex);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Dispatches on the platform type, testing "TTL" before "CH", so a type containing both is
        /// treated as TTL. An empty type, or a TTL sale with no matching lines, returns false
        /// without touching the sale's upload flag. Any other failure, including an unknown type,
        /// flags the sale with "1". A success clears the flag to "0" only if it was "1".
        /// </summary>
        public bool EtStoreCloudService(string EtStoreType, SalesHMaster sales, List<SalesDetailMaster> lstSalesDetails)
        {
            bool uploaded = false;
            //第三方自动化接口
            if (string.IsNullOrEmpty(EtStoreType))
            {
                return false;
            }
            if (EtStoreType.Contains("TTL"))
            {
                if (!IsSelectCate(lstSalesDetails))
                {
                    return false;
                }
                uploaded = TTLCloudService(sales, lstSalesDetails);
            }
            else if (EtStoreType.Contains("CH"))
            {
                uploaded = CHCloudService(sales, lstSalesDetails);
            }
            //异常回调调用
            if (!uploaded)
            {
                Log.SaveLogByError("第三方接口调用失败" + EtStoreType);
                // Flags the sale's upload as failed by storing "1" through SalesHBLL.
                SalesHBLL.GetInstance().UpdateSalesEtStoreElecset(sales.Id, "1");

                return false;
            }
            // Clears the flag only when it was set to "1", so a re-sent sale is marked as
            // uploaded.
            if (sales.IsEtStoreElecSuccess == "1")
            {
                SalesHBLL.GetInstance().UpdateSalesEtStoreElecset(sales.Id, "0");


            }

            return uploaded;
        }
    }
}
