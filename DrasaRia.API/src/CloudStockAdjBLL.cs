/*
 * Calls the cloud's price-adjustment endpoints: paged listing, fetch by id with details, add or
 * edit, and execute. Three methods build a route and go through CloudTakeBLL.shareRequest.
 * addOrEdStockAdj posts by itself through InvokingAPI.HttpPost, using the base URL and
 * authorization shared in APICommonData. Every method catches exceptions, logs them with the full
 * exception text and returns null, so a caller must check for null as well as IsSuccess.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Windows.Forms;

namespace DrasaRia.API
{
    public class CloudStockAdjBLL
    {
        public static ResultModel<ReturnAdjustMaster> GetposStockadjPage(int page, int limit, string param, string storeids, string adjPType, string adjPStatuts, string adjPDateStart, string adjPDateEnd, string adjPNo)
        {
            try
            {
                // All filters go into the query as given; null or empty filters become empty
                // parameters rather than being left out.
                var router = $"api/posAdjustpriceh/queryPage?page={page}&limit={limit}&param={param}&storeIds={storeids}&adjPType={adjPType}&adjPStatuts={adjPStatuts}&adjPDateStart={adjPDateStart}&adjPDateEnd={adjPDateEnd}&adjPNo={adjPNo}";
                return CloudTakeBLL.shareRequest<ReturnAdjustMaster>(null, router, eRequestType.GET.ToString());
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"分页获取调价单信息失败,错误：{ex.ToString()}");
                return null;
            }

        }


        public static ResultModel<ReturnTakeH> GetposStockadj(string adjustId)
        {
            try
            {
                // The id becomes a path segment, and the result is typed ReturnTakeH.
                var router = $"api/posAdjustpriceh/getWithDetailById/{adjustId}";
                return CloudTakeBLL.shareRequest<ReturnTakeH>(null, router, eRequestType.GET.ToString());
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"根据Id获取调价信息失败,错误：{ex.ToString()}");
                return null;
            }

        }
       
        public static ResultModel<ReturnGoodsTraffic> addOrEdStockAdj(CloudStockAdjMaster cloudStockAdjMaster)
        {
            try
            {
                ResultModel<string> resultReqPost=new ResultModel<string>();
                ResultModel<ReturnGoodsTraffic> resultres = new ResultModel<ReturnGoodsTraffic>();
                string HttpURLYunExchange = APICommonData.GetInstance().HttpURLYunExchange;
                string ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
                // The whole adjustment object, including its store and detail lists, is sent as
                // the JSON body.
                var postdata = JsonConvert.SerializeObject(cloudStockAdjMaster);
                resultReqPost =InvokingAPI.HttpPost($"{HttpURLYunExchange}/api/posAdjustpriceh/addOrEdit", ReqestAuthorization,postdata, false);
                // On failure the returned model carries the failed post's message, with IsSuccess
                // left false.
                if (resultReqPost.IsSuccess)
                {
                    // On success, the response text is parsed into a ReturnGoodsTraffic through
                    // JsonFile and returned with IsSuccess set.
                    ReturnGoodsTraffic returnGoods = new JsonFile<ReturnGoodsTraffic>().GetInstanceByStr(resultReqPost.Data.ToString());
                    resultres.Data = returnGoods;
                    resultres.IsSuccess = true;
                }
                else
                {
                    resultres.ErrorMessage = resultReqPost.ErrorMessage;
                }
                return resultres;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"新增调价单失败,错误：{ex.ToString()}");
                return null;
            }
        }

        public static ResultModel<ReturnGoodsTraffic> executeAdjustPrice(string adjustId)
        {
            try
            {
                // Execution is a GET on the id's path, with no body.
                var router = $"api/posAdjustpriceh/executeAdjustPrice/{adjustId}";
                return CloudTakeBLL.shareRequest<ReturnGoodsTraffic>(null, router, eRequestType.GET.ToString());
            }
            catch (Exception ex)
            {
                Log.SaveLogByError($"调价单生效失败,错误：{ex.ToString()}");
                return null;
            }
        }
         
    }
}
