/*
 * Thin request wrappers for assembly and split (formula) items. Each method builds a route and
 * hands it to CloudTakeBLL.shareRequest, which returns the typed ResultModel. Nothing is caught
 * here, so exceptions from the request reach the caller.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace DrasaRia.API
{
    public class CloudProductionBLL
    {
        /// <summary>
        /// 获取组装拆分商品
        /// </summary>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <param name="param"></param>
        /// <param name="storeIds"></param>
        /// <param name="categoryIds"></param>
        /// <param name="IsInventory">是否成品组装 0或空全部成品组装和原材料，1成品组装，2原材料</param>
        /// <returns></returns>
        public static ResultModel<ReturnFormulaMaster> GetposFormula(int page, int limit, string param, string storeIds, string categoryIds, string IsInventory)
        {
            // Values are placed into the query as given by string.Format. itemType=N,
            // beInventory=1 and an empty tagName are fixed, and IsInventory passes the empty/0, 1
            // or 2 filter through unchanged.
            var router = string.Format("api/posItem/getPosItems?page={0}&limit={1}&param={2}&storeIds={3}&itemType=N&beInventory=1&tagName=&categoryIds={4}&isInventory={5}",
                                         page,
                                         limit,
                                         param,
                                         storeIds,
                                         categoryIds,
                                         IsInventory);
            // A GET carries no body, hence the null request object.
            return CloudTakeBLL.shareRequest<ReturnFormulaMaster>(null, router, eRequestType.GET.ToString());
        }
        //合成或拆分商品
        public static ResultModel<ReturnGoodsTraffic> addcombOrSplitFormula(CloubProductionRequestMaster production)
        {
            var router = "api/posFormulabatch/combOrSplitFormula";
            // The production object is passed as the request body for the POST.
            return CloudTakeBLL.shareRequest<ReturnGoodsTraffic>(production, router, eRequestType.POST.ToString());
        }

    }
}
