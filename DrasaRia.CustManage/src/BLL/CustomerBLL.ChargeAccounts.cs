/*
 * Client side of the cloud back office's member services: time-card extension, charge accounts
 * with repayment and cancellation, stored-value deduction, lookup and refund, recharge and
 * time-card history, product lookup and product purchase. Each method reads the base URL and
 * authorization from the APICommonData singleton, makes one InvokingAPI.HttpGet or HttpPost call,
 * and copies its transport IsSuccess into the returned ResultModel. Command calls copy the reply's
 * code, data and msg into a CustReturnData. Paged queries pass the parsed JObject to
 * GetResultComData or GetResultComDataOne, from another part of this class. IsSuccess reflects
 * only the HTTP call, so callers read the business result from code.
 */
using System;
using System.Collections.Generic;

using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.API;
using DrasaRia.TLog;
using DrasaRia.CommonTool;


namespace DrasaRia.CustManage.BLL
{
    /// <summary>
    /// 会员基本资料业务逻辑层：调用API接口
    /// </summary>
    public partial class CustomerBLL
    {
        #region 次卡延期接口

        /// <summary>
        /// Serialises tdata with JsonFile and posts it to doCusttimesExtendDate. Unlike the methods
        /// after it, this one does not test HttpURLYunExchange for emptiness first.
        /// </summary>
        public ResultModel<CustReturnData> DoCusttimesExtendDate(TransCustTimesEfData tdata)
        {
            ResultModel<CustReturnData> rcrmodel = new ResultModel<CustReturnData>();
            CustReturnData crd = new CustReturnData();
            ResultModel<string> rcmodel = new ResultModel<string>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
           
            string jsonStr = new JsonFile<TransCustTimesEfData>().GetJsonString(tdata);
            rcmodel = InvokingAPI.HttpPost(string.Format("{0}/api/posCustitemtimes/doCusttimesExtendDate", yunUrl), APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            rcrmodel.IsSuccess = rcmodel.IsSuccess;
            // If the HTTP call fails, crd keeps its constructed values and no ErrorMessage is
            // copied, so the caller only sees IsSuccess false.
            if (rcmodel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rcmodel.Data))
                {
                    JObject jo = JObject.Parse(rcmodel.Data);
                    if (jo != null)
                    {
                        // The code token is read with ToString. Concatenating data and msg with an
                        // empty string turns a missing token into "" and gives an object or array
                        // as its JSON text.
                        crd.code = jo["code"].ToString();
                        crd.data = jo["data"] + "";
                        crd.msg = jo["msg"] + "";
                    }
                }
                else
                {
                    // An empty reply body is reported locally as code "2" with data "false", so
                    // callers can test it the same way as a server answer.
                    crd.code = "2"; crd.data = "false"; crd.msg = "次卡延期失败";
                }
            }
            rcrmodel.Data = crd;
            return rcrmodel;
        }
        #endregion

        #region 会员赊账接口
        /// <summary>
        /// Posts a CustChargeAccountJson to doCustChargeAccount. With no base URL it returns before
        /// any request, and this method then assigns no Data.
        /// </summary>
        public ResultModel<CustReturnData> DoCustChargeAccount(CustChargeAccountJson tData)
        {
            ResultModel<CustReturnData> rcrmodel = new ResultModel<CustReturnData>();
            CustReturnData crd = new CustReturnData();
            ResultModel<string> rcmodel = new ResultModel<string>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rcrmodel.IsSuccess = false;
                rcrmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rcrmodel;
            }
            string jsonStr=new JsonFile<CustChargeAccountJson>().GetJsonString(tData);
            rcmodel = InvokingAPI.HttpPost(string.Format("{0}/api/posCustChargeAccount/doCustChargeAccount", yunUrl), APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            rcrmodel.IsSuccess = rcmodel.IsSuccess;
            if (rcmodel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rcmodel.Data))
                {
                    JObject jo = JObject.Parse(rcmodel.Data);
                    if (jo != null)
                    {
                        crd.code = jo["code"].ToString();
                        crd.data = jo["data"] + "";
                        crd.msg = jo["msg"] + "";
                        
                    }
                }
                else
                {
                    crd.code = "2"; crd.data = "false"; crd.msg = "赊账失败";
                }
            }else{
               // On transport failure the message goes both to ErrorMessage and to crd.msg with
               // code "2", so a caller that looks only at Data still sees a failure.
               rcrmodel.ErrorMessage=rcmodel.ErrorMessage;
               crd.code = "2"; crd.msg = rcmodel.ErrorMessage;
            }
            rcrmodel.Data = crd;
            return rcrmodel;
        }

        /// <summary>
        /// Reads a charge-account ledger with GET getCustchargeledger, putting tData into the id
        /// query value as it is given. Reply handling matches DoCustChargeAccount, including the
        /// "2" code on transport failure.
        /// </summary>
        public ResultModel<CustReturnData> DoCustChargeAccountQuery(string tData)
        {
            ResultModel<CustReturnData> rcrmodel = new ResultModel<CustReturnData>();
            CustReturnData crd = new CustReturnData();
            ResultModel<string> rcmodel = new ResultModel<string>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rcrmodel.IsSuccess = false;
                rcrmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rcrmodel;
            }
            JsonFile<CustChargeAccountJson> jfcca = new JsonFile<CustChargeAccountJson>();
            rcmodel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustChargeAccount/getCustchargeledger?id={1}", yunUrl, tData), APICommonData.GetInstance().ReqestAuthorization);

            rcrmodel.IsSuccess = rcmodel.IsSuccess;
            if (rcmodel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rcmodel.Data))
                {
                    JObject jo = JObject.Parse(rcmodel.Data);
                    if (jo != null)
                    {
                        crd.code = jo["code"].ToString();
                        crd.data = jo["data"] + "";
                        crd.msg = jo["msg"] + "";
                    }
                }
                else
                {
                    crd.code = "2"; crd.data = "false"; crd.msg = "赊账失败";
                }
            }
            else
            {
                rcrmodel.ErrorMessage=rcmodel.ErrorMessage;
                crd.code = "2"; crd.msg = rcmodel.ErrorMessage;
            }
            rcrmodel.Data = crd;
            return rcrmodel;
        }

        /// <summary>
        /// Fetches a member's charge summary by placing strCustId in the URL path. On transport
        /// failure only crd.msg is set, and code and the outer ErrorMessage are left as
        /// constructed.
        /// </summary>
        public ResultModel<CustReturnData> GetCustCharge(string strCustId)
        {
            ResultModel<CustReturnData> rcrmodel = new ResultModel<CustReturnData>();
            CustReturnData crd = new CustReturnData();
            ResultModel<string> rcmodel = new ResultModel<string>();

            
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rcrmodel.IsSuccess = false;
                rcrmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rcrmodel;
            }

            rcmodel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustChargeAccount/getCustCharge/{1}", yunUrl, strCustId), APICommonData.GetInstance().ReqestAuthorization);

            rcrmodel.IsSuccess = rcmodel.IsSuccess;
            if (rcmodel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rcmodel.Data))
                {
                    JObject jo = JObject.Parse(rcmodel.Data);
                    if (jo != null)
                    {
                        crd.code = jo["code"].ToString();
                        crd.data = jo["data"] + "";
                        crd.msg = jo["msg"] + "";
                    }
                }
                else
                {
                    crd.code = "2"; crd.data = "false"; crd.msg = "查询会员赊账信息失败";
                }
            }else{
                crd.msg = rcmodel.ErrorMessage;
            }
            rcrmodel.Data = crd;
            return rcrmodel;
        }
        /// <summary>
        /// Maps the arguments onto the page query: pageIndex goes to page=, pageSize to limit=,
        /// Code to transNo=, and isShare=1 is always sent. Data stays null when the call fails or
        /// returns a null body, and otherwise comes from GetResultComData.
        /// </summary>
        public ResultModel<ResultComData> GetCustChargeAccounts(string startDate, string endDate, string strStoreId, string custId, string strNameOrCode,string strTransStatus, int pageSize, int pageIndex, string Code)
        {
            ResultModel<string> rcmodel = new ResultModel<string>();
            ResultModel<ResultComData> rprmodel = new ResultModel<ResultComData>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rprmodel.IsSuccess = false;
                rprmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rprmodel;
            }
            string ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            rcmodel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustChargeAccount/page?startDate={1}&endDate={2}&storeId={3}&custId={4}&nameOrCode={5}&transStatus={6}&page={7}&limit={8}&transNo={9}&isShare=1", yunUrl, startDate, endDate, strStoreId,custId, strNameOrCode, strTransStatus, pageIndex, pageSize, Code), ReqestAuthorization);


            rprmodel.IsSuccess = rcmodel.IsSuccess;
            ResultComData rsdata = null;
            if (rcmodel != null && rcmodel.IsSuccess && rcmodel.Data != null)
            {
                JObject jo = JObject.Parse(rcmodel.Data);
                if (jo != null)
                {
                    rsdata = GetResultComData(jo);
                }
            }
            rprmodel.Data = rsdata;
            return rprmodel;
        }

        /// <summary>
        /// Looks up one charge record with storeId and transId as path segments. The parsed reply
        /// is built by GetResultComDataOne instead of the paged GetResultComData.
        /// </summary>
        public ResultModel<ResultComDataBinDing> GetCustChargeAccountOne(string storeId, string transId)
        {
            ResultModel<string> rcmodel = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> rprmodel = new ResultModel<ResultComDataBinDing>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rprmodel.IsSuccess = false;
                rprmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rprmodel;
            }
            ResultComDataBinDing rsdata = null;
            rcmodel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustChargeAccount/getCustChargeByTransId/{1}/{2}", yunUrl, storeId, transId), APICommonData.GetInstance().ReqestAuthorization);

            rprmodel.IsSuccess = rcmodel.IsSuccess;
            if (rcmodel != null && rcmodel.IsSuccess && rcmodel.Data != null)
            {
                JObject jo = JObject.Parse(rcmodel.Data);
                if (jo != null)
                {
                    rsdata = GetResultComDataOne(jo);
                }
            }
            rprmodel.Data = rsdata;
            return rprmodel;
        }

        /// <summary>
        /// Cancels a charge with GET cancelCustCharge2, sending SalesId as transId= along with the
        /// handover id. On transport failure ErrorMessage and crd1.msg carry the message, while
        /// crd1.code is left unset.
        /// </summary>
        public ResultModel<CustReturnData> CancelCustCharge(string StoreId, string SalesId, string strHandoverId)
        {
            ResultModel<CustReturnData> rcmodel = new ResultModel<CustReturnData>();
            CustReturnData crd1 = new CustReturnData();
            ResultModel<string> rcmodel1 = new ResultModel<string>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rcmodel.IsSuccess = false;
                rcmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rcmodel;
            }
            
            rcmodel1 = InvokingAPI.HttpGet(string.Format("{0}/api/posCustChargeAccount/cancelCustCharge2?storeId={1}&transId={2}&handoverId={3}", yunUrl, StoreId, SalesId, strHandoverId), APICommonData.GetInstance().ReqestAuthorization);

            rcmodel.IsSuccess = rcmodel1.IsSuccess;
            if (rcmodel1.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rcmodel1.Data))
                {
                    JObject jo = JObject.Parse(rcmodel1.Data);
                    if (jo != null)
                    {
                        crd1.code = jo["code"].ToString();
                        crd1.data = jo["data"] + "";
                        crd1.msg = jo["msg"] + "";
                    }
                }
                else
                {
                    crd1.code = "2"; crd1.data = "false"; crd1.msg = "标记失败";
                }
            }
            else
            {
                rcmodel.ErrorMessage = rcmodel1.ErrorMessage;
                crd1.msg = rcmodel1.ErrorMessage;
            }
            rcmodel.Data = crd1;
            return rcmodel;
        }


        /// <summary>
        /// Posts the whole list to refundCustCharge as one JSON array, so every entry is sent in
        /// one request and answered with one code.
        /// </summary>
        public ResultModel<CustReturnData> RefundCustCharge(List<CustChargeAccountJson> lstccaj, params int[] isReturn)
        {
            ResultModel<CustReturnData> rcmodel = new ResultModel<CustReturnData>();
            CustReturnData crd = new CustReturnData();
            ResultModel<string> rcmodel1 = new ResultModel<string>();

            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rcmodel.IsSuccess = false;
                rcmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rcmodel;
            }

            JsonFile<List<CustChargeAccountJson>> jfcca = new JsonFile<List<CustChargeAccountJson>>();
            // Only a first extra argument equal to 1 sets the flag. RefundCustCharge(list, 1)
            // marks every entry, while RefundCustCharge(list) or RefundCustCharge(list, 0) sends
            // the entries unchanged.
            if (isReturn.Length>0 && isReturn[0]==1)
            {
                // The flag is written into the caller's own objects before serialising, so it
                // stays set on them after the call.
                lstccaj.ForEach(p => p.isReturn = "1");
            }
            string jsonStr = jfcca.GetJsonString(lstccaj);
            rcmodel1 = InvokingAPI.HttpPost(string.Format("{0}/api/posCustChargeAccount/refundCustCharge", yunUrl), APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            rcmodel.IsSuccess = rcmodel1.IsSuccess;
            if (rcmodel1.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rcmodel1.Data))
                {
                    JObject jo = JObject.Parse(rcmodel1.Data);
                    if (jo != null)
                    {
                        crd.code = jo["code"].ToString();
                        crd.data = jo["data"] + "";
                        crd.msg = jo["msg"] + "";
                    }
                }
                else
                {
                    crd.code = "2"; crd.data = "false"; crd.msg = "还款失败";
                }
            }
            else
            {
                rcmodel.ErrorMessage = rcmodel1.ErrorMessage;
                crd.code = "2"; crd.msg = rcmodel1.ErrorMessage;
            }
            rcmodel.Data = crd;
            return rcmodel;
        }

        #endregion

        #region 充值卡抵扣
        /// <summary>
        /// 充值卡抵扣
        /// </summary>
        public ResultModel<CustReturnData> DeductibleCash(DeductibleCashData deductibleCashData )
        {
            // Posts DeductibleCashData to posCustomer/deductibleCash. An empty reply body leaves
            // crd as constructed, with no local failure code.
            ResultModel<CustReturnData> rcrrmodel = new ResultModel<CustReturnData>();
            CustReturnData crd = new CustReturnData();
            ResultModel<string> rcmodel = new ResultModel<string>();

            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rcrrmodel.IsSuccess = false;
                rcrrmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rcrrmodel;
            }
            string jsonStr = new JsonFile<DeductibleCashData>().GetJsonString(deductibleCashData);
            rcmodel = InvokingAPI.HttpPost(string.Format("{0}/api/posCustomer/deductibleCash", yunUrl), APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            rcrrmodel.IsSuccess = rcmodel.IsSuccess;
            if (rcmodel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rcmodel.Data))
                {
                    JObject jo = JObject.Parse(rcmodel.Data);
                    if (jo != null)
                    {
                        crd.code = jo["code"].ToString();
                        crd.data = jo["data"] + "";
                        crd.msg = jo["msg"] + "";
                    }
                }
            }
            else
            {
                // Here transport failure is reported as code "1" with the message in crd.msg, and
                // rcrrmodel.ErrorMessage is not filled.
                crd.code = "1"; crd.msg = rcmodel.ErrorMessage;
            }
            rcrrmodel.Data = crd;
            return rcrrmodel;
        }
        #endregion

        #region 充值卡退款接口

        public ResultModel<CustReturnData> GetCustrechargeledger(string StoreId,string Id,ref CustRechargeLedgerMaster ledger)
        {
            ResultModel<CustReturnData> cptModel = new ResultModel<CustReturnData>();
            CustReturnData crd = new CustReturnData();
            ResultModel<string> rcmodel = new ResultModel<string>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            // The ref result is cleared first, so every path that does not reach a code-"0" reply
            // with data leaves ledger null, including the empty-URL return.
            ledger = null;
            if (string.IsNullOrEmpty(yunUrl))
            {
                cptModel.IsSuccess = false;
                cptModel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return cptModel;
            }
            rcmodel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustrechargeledger/getBySalesId?storeId={1}&salesId={2}", yunUrl, StoreId, Id), APICommonData.GetInstance().ReqestAuthorization);

            cptModel.IsSuccess = rcmodel.IsSuccess;
            if (rcmodel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rcmodel.Data))
                {
                    JObject jo = JObject.Parse(rcmodel.Data);
                    if (jo != null)
                    {
                        crd.code = jo["code"].ToString();
                        crd.data = jo.Property("data") != null ? jo["data"] + "" : "";
                        crd.msg = jo["msg"] + "";
                        crd.errorCode = jo["errorCode"] + "";
                        // The ledger is deserialised only when the code is "0" and data is
                        // non-empty. A code-"0" reply without data still returns IsSuccess true
                        // with ledger null.
                        if (crd.code.Equals("0") && !string.IsNullOrEmpty(crd.data))
                        {
                            JsonFile<CustRechargeLedgerMaster> jf = new JsonFile<CustRechargeLedgerMaster>();
                            ledger = jf.GetInstanceByStr(crd.data);
                        }
                        if (crd.code.Equals("1"))
                        {
                            crd.errorCode = jo.Property("errorCode") != null ? jo["errorCode"] + "" : "";
                        }
                    }
                }
            }
            else
            {
                crd.msg = rcmodel.ErrorMessage;
            }
            cptModel.Data = crd;
            return cptModel;
        }
        /// <summary>
        /// 退款接口
        /// </summary>
        /// <param name="custMaster">会员信息</param>
        /// <param name="currenttlRecharge">退款金额</param>
        /// <param name="guid">唯一id</param>
        /// <param name="posId">posid</param>
        /// <param name="payId">退款的方式（默认现金）</param>
        /// <param name="optType">2表示pad</param>
        /// <param name="aprrovedBy">审批人</param>
        /// <param name="aprrovedName">审批人名称</param>
        /// <param name="crlmModel">临时充值记录对象，退款成功后设置字段值存此对象获取</param>
        public ResultModel<CustReturnData> ReSetCard(CustMaster custMaster, decimal currenttlRecharge, string guid, string posId, string payId,int optType,string aprrovedBy ,string aprrovedName, CustRechargeLedgerMaster crlmModel, string currentStoreId, string payName, string handoverId)
        {
            // Refunds a stored-value card through GET posCustomer/retCard. This method checks
            // loginToken for null instead of checking the base URL.
            ResultModel<CustReturnData> cptModel = new ResultModel<CustReturnData>();
            ResultModel<string> rcmodel = new ResultModel<string>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("储值卡退款posCustomer/retCard接口获取token失败.");
                cptModel.IsSuccess = false; 
                cptModel.ErrorMessage = "储值卡退款posCustomer/retCard接口获取token失败";
                return cptModel;
            }
            CustRechargeLedger crl = new CustRechargeLedger();
            // crlmModel belongs to the caller and is filled before the request, as a refund
            // record: rechargeType "RCR", with rechargeAmt set to the refund amount. These fields
            // therefore stay set even when the request later fails.
            crlmModel.id = guid;
            crlmModel.isDelete = 0; crlmModel.isUpload = 0; crlmModel.rechargeAmt = currenttlRecharge;
            crlmModel.rechargeDate = Utils.CurrentDateToString; crlmModel.rechargeType = "RCR"; crlmModel.posId = posId;
            crlmModel.payId = payId; crlmModel.payName = payName; crlmModel.salesId = "";
            crlmModel.storeId = currentStoreId; crlmModel.custId = custMaster.id; crlmModel.custCode = custMaster.custCode;
            crlmModel.freeAmt = 0;  crlmModel.isSyn = '0';
            crlmModel.createdTime = Utils.CurrentDateTimeToString;
            crlmModel.aprrovedBy = aprrovedBy; crlmModel.cashierId = aprrovedBy; crlmModel.cashierId = aprrovedName;
            //签名
            string strTimeStamp = CommonAPI.ConvertDateTimeToString();
            // The sign is the lower-case hex MD5 of the member id, store id, approver id,
            // millisecond timestamp and a fixed suffix, concatenated in that order. The same
            // timestamp goes into timeStamp=, so the order and values here must match the query.
            string strSign = CommonAPI.MD5ToString(custMaster.id + currentStoreId + aprrovedBy + strTimeStamp + "SIGN_SALT_PLACEHOLDER");

            // optMan takes the approver's name and optId the approver's id, and payAmt carries the
            // refund amount in decimal's default string form.
            string strparam = string.Format("?custId={0}&optType={1}&optMan={2}&optId={3}&payName={4}&payId={5}&storeId={6}&posId={7}&timeStamp={8}&sign={9}&handoverId={10}&payAmt={11}", custMaster.id, optType, aprrovedName, aprrovedBy, payName, payId, currentStoreId, posId, strTimeStamp, strSign, handoverId,
                    currenttlRecharge);

            // The query text already starts with "?", and the format adds a "/" before it, so the
            // request goes to retCard/?custId=…
            rcmodel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustomer/retCard/{1}",
                yunUrl, strparam),
                APICommonData.GetInstance().ReqestAuthorization);

            

            cptModel.IsSuccess = rcmodel.IsSuccess;
            CustReturnData crdmodel=new CustReturnData();
            if (rcmodel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rcmodel.Data))
                {
                    JObject jo = JObject.Parse(rcmodel.Data);
                    if (jo != null)
                    {
                        crdmodel.code = jo["code"].ToString();
                        crdmodel.data = jo["data"] + "";
                        crdmodel.msg = jo["msg"] + "";
                        // On code "0" the whole query string is logged as a business log entry,
                        // and otherwise the server's msg is logged. Both cases still return
                        // IsSuccess from the transport.
                        if (jo["code"].ToString().Equals("0"))
                        {
                            Log.SaveLogByBusiness("api/posCustomer/retCard 此接口退款成功：" + strparam);
                        }
                        else
                        {
                            Log.SaveLogByBusiness("api/posCustomer/retCard 此接口退款失败：" + crdmodel.msg);
                        }
                    }
                }
            }
            else
            {
                // This is the only method in this part that also copies ErrorCode from the
                // transport result.
                cptModel.IsSuccess = false;
                cptModel.ErrorMessage = rcmodel.ErrorMessage;
                cptModel.ErrorCode = rcmodel.ErrorCode;
            }

            cptModel.Data = crdmodel;
            return cptModel;
        }

        #endregion

        #region
        /// <summary>
        /// 查询会员充值记录
        /// </summary>
        /// <param name="pageIndex">页码大小</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="storeId">门店ID</param>
        /// <param name="startDate">起始时间</param>
        /// <param name="endDate">终止时间</param>
        /// <param name="custCode">会员code</param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetCustRechargeHistory(int pageIndex, int pageSize, string storeId, long startDate, long endDate,string custCode)
        {
            // Pages recharge records with rechargeType fixed to "RCA", using pageIndex for page=
            // and pageSize for limit=. startDate and endDate are written as plain numbers.
            ResultModel<string> rcmodel = new ResultModel<string>();
            ResultModel<ResultComData> rprmodel = new ResultModel<ResultComData>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rprmodel.IsSuccess = false;
                rprmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rprmodel;
            }
            string ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            rcmodel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustrechargeledger/page?page={1}&limit={2}&storeId={3}&startDate={4}&endDate={5}&rechargeType={6}&custCode={7}", yunUrl, pageIndex, pageSize, storeId, startDate, endDate, "RCA",custCode), ReqestAuthorization);

            rprmodel.IsSuccess = rcmodel.IsSuccess;
            ResultComData rsdata = null;
            if (rcmodel != null && rcmodel.IsSuccess && rcmodel.Data != null)
            {
                JObject jo = JObject.Parse(rcmodel.Data);
                if (jo != null)
                {
                    rsdata = GetResultComData(jo);
                }
            }
            rprmodel.Data = rsdata;
            return rprmodel;
        }


        /// <summary>
        /// 查询会员充值记录
        /// </summary>
        /// <param name="pageIndex">页码大小</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="storeId">门店ID</param>
        /// <param name="startDate">起始时间</param>
        /// <param name="endDate">终止时间</param>
        /// <param name="custCode">会员code</param>
        /// <param name="refundStatusList">是否退款申请状态 1：审核中2：退款成功</param>
        /// <param name="isSelectRefund">是否查询退款</param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetCustRechargeHistoryExend(int pageIndex,
            int pageSize, string storeId, 
            string startDate, string endDate,
            string custCode, string refundStatusList,
            string isSelectRefund
            )
        {
            // Same endpoint and "RCA" filter as GetCustRechargeHistory, but the dates are strings
            // and the refund filters refundStatusList and isSelectRefund are added.
            ResultModel<string> rcmodel = new ResultModel<string>();
            ResultModel<ResultComData> rprmodel = new ResultModel<ResultComData>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rprmodel.IsSuccess = false;
                rprmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rprmodel;
            }
            string ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // Its caller (FrmCustRefund) passes the page size first and the page index second, so
            // page= takes pageSize and limit= takes pageIndex here.
            rcmodel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustrechargeledger/page?page={1}&limit={2}&storeId={3}&startDate={4}&endDate={5}&rechargeType={6}&custCode={7}&refundStatusList={8}&isSelectRefund={9}",
                yunUrl, pageSize, pageIndex, storeId, startDate, endDate, "RCA", custCode, refundStatusList, isSelectRefund),
                ReqestAuthorization);

            rprmodel.IsSuccess = rcmodel.IsSuccess;
            ResultComData rsdata = null;
            if (rcmodel != null && rcmodel.IsSuccess && rcmodel.Data != null)
            {
                JObject jo = JObject.Parse(rcmodel.Data);
                // The raw reply is written to the online-pay log after parsing, so a body that
                // fails to parse is not logged here.
                Log.SaveLogOnlinePay(string.Format("查询会员充值记录,接口返回:{0}", rcmodel.Data));
                if (jo != null)
                {
                    rsdata = GetResultComData(jo);
                }
            }
            rprmodel.Data = rsdata;
            return rprmodel;
        }
        #endregion

        #region 查询会员次卡购买记录
        /// <summary>
        /// 查询会员次卡购买记录
        /// </summary>
        /// <param name="pageIndex">页码大小</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="storeId">门店ID</param>
        /// <param name="startDate">起始时间</param>
        /// <param name="endDate">终止时间</param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetCustTimesBuyHistory(int pageIndex, int pageSize, string storeId, long startDate, long endDate)
        {
            // Pages time-card purchases with timesType fixed to "TP" and no member filter.
            ResultModel<string> rcmodel = new ResultModel<string>();
            ResultModel<ResultComData> rprmodel = new ResultModel<ResultComData>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rprmodel.IsSuccess = false;
                rprmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rprmodel;
            }
            string ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            rcmodel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustitemtimesledger/page?page={1}&limit={2}&storeId={3}&startDate={4}&endDate={5}&timesType={6}", yunUrl, pageIndex, pageSize, storeId, startDate, endDate, "TP"), ReqestAuthorization);

            rprmodel.IsSuccess = rcmodel.IsSuccess;
            ResultComData rsdata = null;
            if (rcmodel != null && rcmodel.IsSuccess && rcmodel.Data != null)
            {
                JObject jo = JObject.Parse(rcmodel.Data);
                if (jo != null)
                {
                    rsdata = GetResultComData(jo);
                }
            }
            rprmodel.Data = rsdata;
            return rprmodel;
        }
        #endregion

        #region 查询会员次卡消费记录
        public ResultModel<ResultComData> GetCustTimesLeger(int pageIndex, int pageSize, string storeId, long? startDate, long? endDate, string custId, string timesType)
        {
            ResultModel<string> rcmodel = new ResultModel<string>();
            ResultModel<ResultComData> rprmodel = new ResultModel<ResultComData>();
            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(yunUrl))
            {
                rprmodel.IsSuccess = false;
                rprmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                return rprmodel;
            }
            string ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
            // A null startDate or endDate formats as an empty string. For example, startDate null
            // sends "startDate=&", leaving the range open to however the server reads an empty
            // value.
            rcmodel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustitemtimesledger/page?page={1}&limit={2}&storeId={3}&startDate={4}&endDate={5}&custId={6}&timesType={7}", yunUrl, pageIndex, pageSize, storeId, startDate, endDate, custId, timesType), ReqestAuthorization);

            rprmodel.IsSuccess = rcmodel.IsSuccess;
            ResultComData rsdata = null;
            if (rcmodel != null && rcmodel.IsSuccess && rcmodel.Data != null)
            {
                JObject jo = JObject.Parse(rcmodel.Data);
                if (jo != null)
                {
                    rsdata = GetResultComData(jo);
                }
            }
            rprmodel.Data = rsdata;
            return rprmodel;
        }
        #endregion

        #region 输入名称 编码 手机 会员联想查询
        public ResultModel<ResultComData> GetProductsQuery(string strWhere, string strStoreId, string pageSize, string pageIndex)
        {
            ResultModel<ResultComData> rprmodel = new ResultModel<ResultComData>();
            // Any exception inside, including a JSON parse error, is swallowed. The caller then
            // gets whatever was set before the throw, which can be IsSuccess true with Data
            // unassigned.
            try
            {
                ResultModel<string> rcmodel = new ResultModel<string>();
                string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
                if (string.IsNullOrEmpty(yunUrl))
                {
                    rprmodel.IsSuccess = false;
                    rprmodel.ErrorMessage = "请求url为空,确认是否有网络；如果有网络重启软件尝试.";
                    return rprmodel;
                }
                string ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
                // The authorization is sent both in the query string and as the request's
                // authorization argument. pageSize goes to limit= and pageIndex to page=, and only
                // products with proStatus=1 are requested.
                rcmodel = InvokingAPI.HttpGet(string.Format("{0}/api/posCustProduct/cashierPage?Authorization={1}&limit={2}&page={3}&storeId={4}&proParam={5}&proStatus=1", yunUrl, ReqestAuthorization, pageSize, pageIndex, strStoreId, strWhere), ReqestAuthorization);

                rprmodel.IsSuccess = rcmodel.IsSuccess;
                ResultComData rsdata = null;
                if (rcmodel != null && rcmodel.IsSuccess && rcmodel.Data != null)
                {
                    JObject jo = JObject.Parse(rcmodel.Data);
                    if (jo != null)
                    {
                        rsdata = GetResultComData(jo);
                    }
                }
                rprmodel.Data = rsdata;
            }
            catch
            {
            }
            
            return rprmodel;
        }
        #endregion


        #region 购买会员次卡产品
        public ResultModel<CustReturnData> DoCustProductsBuy(CustProductsLedger custMaster)
        {
            ResultModel<CustReturnData> cptModel = new ResultModel<CustReturnData>();
            CustReturnData crd = new CustReturnData();
            ResultModel<string> rcmodel = new ResultModel<string>();

            string yunUrl = APICommonData.GetInstance().HttpURLYunExchange;
            // Each ledger field is copied by hand into CustProductsBuyCs, the type serialised as
            // the request body, so a new ledger field reaches the server only once it is also
            // copied here.
            CustProductsBuyCs cpy = new CustProductsBuyCs
            {
                id = custMaster.id,
                storeId = custMaster.storeId,
                custId = custMaster.custId,
                custCode = custMaster.custCode,
                custName = custMaster.custName,
                orgStartDate = custMaster.orgStartDate,
                orgEndDate = custMaster.orgEndDate,
                proId = custMaster.proId,
                proCode = custMaster.proCode,
                proName = custMaster.proName,
                proDays = custMaster.proDays,
                payAmt = custMaster.payAmt,
                transDate = custMaster.transDate,
                payId = custMaster.payId,
                payCode = custMaster.payCode,
                payName = custMaster.payName,
                transPayNo = custMaster.transPayNo,
                transNo = custMaster.transNo,
                handoverId = custMaster.handoverId,
                cashierId = custMaster.cashierId,
                cashierCode = custMaster.cashierCode,
                cashierName = custMaster.cashierName,
                posId = custMaster.posId,
                purChannel = custMaster.purChannel,
                docStatus = custMaster.docStatus,
                remark=custMaster.remark,
                salesmanId = custMaster.salesmanId,
                salesmanCode = custMaster.salesmanCode,
                salesmanName = custMaster.salesmanName
            };
            string jsonStr = new JsonFile<CustProductsBuyCs>().GetJsonString(cpy);
            rcmodel = InvokingAPI.HttpPost(string.Format("{0}/api/posCustProductLedger/add", yunUrl), APICommonData.GetInstance().ReqestAuthorization, jsonStr);

            cptModel.IsSuccess = rcmodel.IsSuccess;
            if (rcmodel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rcmodel.Data))
                {

                    JObject jo = JObject.Parse(rcmodel.Data);
                    if (jo != null)
                    {
                        crd.code = jo["code"].ToString();
                        crd.msg = jo["msg"] + "";
                        crd.data = jo["data"] + "";
                        // On code "1" the method returns early with the server's msg as
                        // ErrorMessage, IsSuccess still true from the transport, and Data not
                        // assigned.
                        if (crd.code == "1")
                        {
                            cptModel.ErrorMessage = crd.msg;
                            return cptModel;
                        }
                    }
                }
                else
                {
                    crd.code = "2"; crd.data = "false"; crd.msg = "购买会员产品失败";
                }
            }
            else
            {
                // On transport failure only the outer ErrorMessage is set, and Data still receives
                // the empty crd.
                cptModel.ErrorMessage = rcmodel.ErrorMessage;
            }
            cptModel.Data = crd;
            return cptModel;
        }
        #endregion
    }
}
