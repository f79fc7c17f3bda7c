/*
 * Wraps three cloud-print calls to the exchange service. Each call builds its URL from the shared
 * HttpURLYunExchange base and its authorization header from APICommonData, then goes through
 * InvokingAPI. doYunPrint posts the caller's JSON and turns the reply into ReturnGoods. The two
 * paged lookups send GETs and turn the replies into printer or template pages. doYunPrint returns
 * null on any exception, while the lookups let exceptions escape and return an empty model when
 * the request fails.
 */
using System;
using System.Collections.Generic;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.TLog;

namespace DrasaRia.API
{
    /// <summary>
    /// 云打印
    /// </summary>
    public class YunPrintAPI
    {
        /// <summary>
        /// 云打印业务处理
        /// </summary>
        /// <param name="strJson"></param>
        /// <returns></returns>
        public static ResultModel<ReturnGoods> doYunPrint(string strJson)
        {
            // Every exception, including a parse failure, is caught below and becomes a null
            // return rather than a failed ResultModel, so callers must check for null as well as
            // IsSuccess.
            try
            {
                ResultModel<string> result = new ResultModel<string>();
                ResultModel<ReturnGoods> rt = new ResultModel<ReturnGoods>();
                string aposApiDomain = APICommonData.GetInstance().HttpURLYunExchange;
                string requestHead = APICommonData.GetInstance().ReqestAuthorization;
                string dataJson =strJson;
                // The full request body goes into the API log.
                Log.SaveLogByAPI($"云打印推送商品信息,请求参数：{dataJson}");
                // strJson is sent as the body unchanged, with no validation or reshaping.
                result = InvokingAPI.HttpPost($"{aposApiDomain}/api/posStoreYunprinterOrder/doYunPrintOrder", requestHead, dataJson);
                if (result.IsSuccess)
                {
                    // A null Data on a successful response throws here and ends in the catch,
                    // giving null.
                    ReturnGoods retgoods = new JsonFile<ReturnGoods>().GetInstanceByStr(result.Data.ToString());
                    rt.Data = retgoods;
                    rt.IsSuccess = true;
                    Log.SaveLogByAPI($"云打印推送商品信息,接口返回信息：{result.Data.ToString()}");
                }
                else
                {
                    // On failure this logs result.Data, which may be empty; ErrorMessage is not
                    // logged.
                    Log.SaveLogByError($"云打印推送商品信息失败：{result.Data}");
                }
                // On failure rt comes back with Data unset and IsSuccess never set to true here.
                return rt;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"云打印推送商品信息失败,错误：{ex.ToString()}");
                return null;
            }
        }

        //获取打印机
        public static ResultModel<YunPrintMaster> GetStoreYunprinter(int pageIndex, int pageSize, string storeId)
        {
            ResultModel<string> result = new ResultModel<string>();
            string aposApiDomain = APICommonData.GetInstance().HttpURLYunExchange;
            string requestHead = APICommonData.GetInstance().ReqestAuthorization;
            // pageIndex maps to page and pageSize to limit; all three values are placed into the
            // query string as they are.
            result = InvokingAPI.HttpGet($"{aposApiDomain}/api/posStoreYunprinter/page?page={pageIndex}&limit={pageSize}&storeId={storeId}", requestHead);

            // IsSuccess mirrors the HTTP result, but Data is a fresh empty YunPrintMaster on
            // failure, not null, so callers should test IsSuccess rather than Data.
            ResultModel<YunPrintMaster> rt = new ResultModel<YunPrintMaster>() { IsSuccess = result.IsSuccess };
            JsonFile<YunPrintMaster> json = new JsonFile<YunPrintMaster>();
            YunPrintMaster model = new YunPrintMaster();
            if (result.IsSuccess)
            {
                // This method has no catch, so a null Data or unparseable JSON throws to the
                // caller.
                model = json.GetInstanceByStr(result.Data.ToString());
            }
            rt.Data = model;
            return rt;
        }

        //获取打印模板
        public static ResultModel<YunTemplateTypeMaster> GetStoreYunprinterTemplate(int pageIndex, int pageSize, string storeId)
        {
            ResultModel<string> result = new ResultModel<string>();
            string aposApiDomain = APICommonData.GetInstance().HttpURLYunExchange;
            string requestHead = APICommonData.GetInstance().ReqestAuthorization;
            // Asks only for templates of type "P".
            result = InvokingAPI.HttpGet($"{aposApiDomain}/api/posStoreYunprinterTemplate/page?page={pageIndex}&limit={pageSize}&storeId={storeId}&templateType=P", requestHead);

            // Follows the same rule as GetStoreYunprinter: on failure IsSuccess is false and Data
            // is an empty model.
            ResultModel<YunTemplateTypeMaster> rt = new ResultModel<YunTemplateTypeMaster>() { IsSuccess = result.IsSuccess };
            JsonFile<YunTemplateTypeMaster> json = new JsonFile<YunTemplateTypeMaster>();
            YunTemplateTypeMaster model = new YunTemplateTypeMaster();
            if (result.IsSuccess)
            {
                model = json.GetInstanceByStr(result.Data.ToString());
            }
            rt.Data = model;
            return rt;
        }


    }
    public class YunPrintMaster
    {
        /// <summary>
        /// total counts all server records; records holds only the current page.
        /// </summary>
        public int total { get; set; }
        public int size { get; set; }
        public List<YunPrintData> records { get; set; }
    }
}
