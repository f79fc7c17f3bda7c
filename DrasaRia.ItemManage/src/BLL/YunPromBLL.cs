/*
 * Checks 换购 promotion limits for the items in a sale against purchase counts held by a remote
 * service. GetSalesPromList flattens each sales line's promotion entries and drops those without a
 * per-customer limit. It then sums quantities into one CheckPromInfo per campaign, item and limit
 * settings. CheckPromList groups those entries by campaign into YunPromMaster requests and posts
 * them as JSON. It writes the returned already-bought and campaign-total quantities back onto the
 * same CheckPromInfo objects, then returns the ones whose limits the sale would exceed.
 */
using System.Collections.Generic;
using DrasaRia.ItemManage.Entity;
using System.Linq;
using System;
using DrasaRia.ResultModel;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 会员价逻辑
    /// </summary>
    public class YunPromBLL
    {
        private static YunPromBLL instance;

        /// <summary>
        /// The constructor is private, so GetInstance is the only way to get an object. It creates
        /// one on the first call and returns that same object on every later call.
        /// </summary>
        private YunPromBLL() { }
        /// <summary>
        /// 获取唯一不为空实例对象
        /// </summary>
        /// <returns></returns>
        public static YunPromBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new YunPromBLL();
            }
            return instance;
        }

        /// <summary>
        /// 获取校验活动集合
        /// </summary>
        /// <param name="lstSalesDetail"></param>
        /// <returns></returns>
        public List<CheckPromInfo> GetSalesPromList(List<SalesDetailMaster> lstSalesDetail, string strCustId = "")
        {
            //构造校验活动集合
            List<SalesPromMaster> lstSalesProm = new List<SalesPromMaster>();
            // Stays empty and is returned as-is when no line carries a qualifying promotion.
            List<CheckPromInfo> lstCheckProm = new List<CheckPromInfo>();
            foreach (SalesDetailMaster objSalesDetail in lstSalesDetail)
            {
                if (objSalesDetail.SalesPromList != null && objSalesDetail.SalesPromList.Count > 0)
                {
                    //将销售数量、商品编码传入活动集合中
                    objSalesDetail.SalesPromList.ForEach(p =>
                     {
                         // Each promotion entry is stamped with its own line's quantity and item;
                         // itemQty and salesQty both take SalesQty.
                         p.salesQty = objSalesDetail.SalesQty;
                         p.itemId = objSalesDetail.ItemId;
                         p.itemQty = objSalesDetail.SalesQty;
                         p.itemCode = objSalesDetail.ItemCode;
                         p.itemName = objSalesDetail.ItemName;
                     });
                    lstSalesProm.AddRange(objSalesDetail.SalesPromList);
                }
            }
            //移除非换购活动
            lstSalesProm.RemoveAll(p => p.PromType != PromTypeEnum.换购 || p.limitCustQty == 0 || p.DateRangeType == LimitDateRangeType.周期累计不限次数);
            // Only 换购 entries with a non-zero limitCustQty and a DateRangeType other than 周期累计不限次数
            // remain here. They are grouped on campaign, item, limit settings and customer,
            // summing salesQty. For example, two lines of the same item at 2 and 3 units under one
            // campaign become one entry with salesQty 5.
            if (lstSalesProm != null && lstSalesProm.Count > 0)
            {
                //按照活动ID、商品编码、周期类型、会员、限购数量、限购总数关键字分组，获取汇总信息（活动ID、商品编码）并以数据表格式呈现
                lstCheckProm = lstSalesProm.GroupBy(a => new { a.campaignId, a.itemId, a.limitDateRange, a.custId, a.limitCustQty, a.limitTtlQty, a.itemCode, a.itemName }).Select(
              g => new CheckPromInfo()
              {
                  campaignId = g.Key.campaignId,
                  itemId = g.Key.itemId,
                  limitDateRange = g.Key.limitDateRange,
                  custId = g.Key.custId,
                  limitCustQty = g.Key.limitCustQty,
                  limitTtlQty = g.Key.limitTtlQty,
                  itemCode = g.Key.itemCode,
                  itemName = g.Key.itemName,
                  salesQty = g.Sum(p => p.salesQty),//销售数量
              }).ToList();
                //会员查询为空时，去除会员周期类型
                if (string.IsNullOrEmpty(strCustId))
                {
                    // With no customer id given, entries limited per member (会员每年, 会员每月, 会员周期累计)
                    // are dropped and go unchecked.
                    lstCheckProm.RemoveAll(p => p.limitDateRange == (int)LimitDateRangeType.会员每年 || p.limitDateRange == (int)LimitDateRangeType.会员每月 || p.limitDateRange == (int)LimitDateRangeType.会员周期累计);
                }
            }
            return lstCheckProm;
        }

        /// <summary>
        /// 校验活动
        /// </summary>
        /// <param name="lstSalesProm"></param>
        /// <param name="storeId"></param>
        /// <param name="storeVersion"></param>
        /// <returns>true:可以购买 false:不可以购买</returns>
        public ResultModel<List<CheckPromInfo>> CheckPromList(List<CheckPromInfo> lstSalesProm, string storeId, StoreVersionInfo storeVersion)
        {
            // rm.Data ends up holding the entries that break a limit. rm.IsSuccess is set true
            // when the service returned counts or when at least one entry breaks a limit.
            ResultModel<List<CheckPromInfo>> rm = new ResultModel<List<CheckPromInfo>>();
            if (lstSalesProm == null || lstSalesProm.Count == 0)
            {
                // Null or empty input returns without calling the service and without setting
                // Data.
                return rm;
            }
            //按照活动id分组获取
            var lstGroupByCampaignId = from a in lstSalesProm
                                       group a by a.campaignId into g
                                       select new
                                       {
                                           campaignId = g.Key,

                                       };
            //通过活动id获取校验入参
            List<YunPromMaster> lstYunProm = new List<YunPromMaster>();

            // Builds one request object per distinct campaignId. The group key compares ids
            // case-sensitively, but the FindAll below matches ids ignoring case.
            foreach (var objGroup in lstGroupByCampaignId)
            {
                YunPromMaster ypm = new YunPromMaster();
                ypm.campaignId = objGroup.campaignId;
                //通过汇总活动查询到该活动下的商品，保存为入参类型数据
                List<string> lstItemId = new List<string>();
                List<string> lstItemCode = new List<string>();

                List<CheckPromInfo> lstGetPromInfo = lstSalesProm.FindAll(p => string.Compare(p.campaignId, objGroup.campaignId, true) == 0);
                for (int i = 0; lstGetPromInfo != null && i < lstGetPromInfo.Count; i++)
                {
                    var objPromInfo = lstGetPromInfo[i];
                    //会员、门店ID、周期类型、开始结束时间校验赋值
                    if (i == 0)
                    {
                        // custId, storeId and the date window come only from a campaign's first
                        // entry; later entries add just their item id and code. For 会员每年 and
                        // 会员周期累计, both dates are today as yyyy-MM-dd; for other types they stay
                        // null.
                        ypm.custId = objPromInfo.custId;
                        ypm.storeId = storeId;
                        if (objPromInfo.limitDateRange == (int)LimitDateRangeType.会员每年 || objPromInfo.limitDateRange == (int)LimitDateRangeType.会员周期累计)
                        {
                            ypm.startDate = DateTime.Now.ToString("yyyy-MM-dd");
                            ypm.endDate = DateTime.Now.ToString("yyyy-MM-dd");
                        }
                        if (objPromInfo.limitDateRange == (int)LimitDateRangeType.会员周期累计)
                        {
                            // Only 会员周期累计 sets this flag to "1"; otherwise it keeps its default of
                            // "0".
                            ypm.isContainWholeCampaign = "1";
                        }
                    }
                    lstItemId.Add(objPromInfo.itemId);
                    lstItemCode.Add(objPromInfo.itemCode);
                }
                ypm.itemIdList = lstItemId;
                ypm.itemCodeList = lstItemCode;
                lstYunProm.Add(ypm);
            }
            //活动校验接口入参赋值
            string requestString = new JsonFile<List<YunPromMaster>>().GetJsonString(lstYunProm);
            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string tokenKey = APICommonData.GetInstance().ReqestAuthorization;
            // Sends all campaigns in one POST, with the base URL and authorization value taken
            // from the shared APICommonData instance.
            var resultQtyPurchased = InvokingAPI.HttpPost($"{httpUrl}/order/posSalescampaign/countItemCampaignTimes", tokenKey, requestString, false);
            ResultModel<ResultCheckProm> objResultCheckProm = new ResultModel<ResultCheckProm>();
            //判断请求是否成功
            objResultCheckProm.IsSuccess = resultQtyPurchased.IsSuccess;

            if (resultQtyPurchased != null && resultQtyPurchased.IsSuccess)
            {
                // The reply body is parsed as a ResultCheckProm, whose data list holds per-item
                // purchase counts.
                var objRequestModel = new JsonFile<ResultCheckProm>().GetInstanceByStr(resultQtyPurchased.Data.ToString());
                objResultCheckProm.Data = objRequestModel;

                if (objRequestModel != null && objRequestModel.data != null && objRequestModel.data.Count > 0)
                {
                    foreach (ResultCheckPromData objResultCheck in objRequestModel.data)
                    {
                        // Counts are matched back by campaignId plus itemCode for store versions
                        // V1_0 and V4_0, and by campaignId plus itemId otherwise. Null counts
                        // become 0, and every matching entry is updated.
                        lstSalesProm.Where(p => p.campaignId == objResultCheck.campaignId &&
                        (storeVersion == StoreVersionInfo.V1_0 || storeVersion == StoreVersionInfo.V4_0 ? p.itemCode == objResultCheck.itemCode : p.itemId == objResultCheck.itemId)).ToList().ForEach(p =>
                        {
                            p.alreadyPurQty = objResultCheck.itemQty.GetValueOrDefault();
                            p.ttlPurQty = objResultCheck.ttlItemQty.GetValueOrDefault();
                        });
                    }
                    // Set only when the service returned at least one count row.
                    rm.IsSuccess = true;
                }
                if (!objResultCheckProm.IsSuccess)
                {
                    Log.SaveLogByBusiness(objResultCheckProm.Data.msg);
                }
            }
            // An entry is flagged when this sale plus what was already bought exceeds
            // limitCustQty: with a limit of 3, 2 already bought and 2 being sold, 4 > 3. For
            // 会员周期累计 with a positive limitTtlQty, salesQty plus ttlPurQty is also tested against
            // that limit. If the request failed, the bought quantities keep their prior values,
            // which are 0 for entries fresh from GetSalesPromList.
            rm.Data = lstSalesProm.Where(p => p.salesQty + p.alreadyPurQty > p.limitCustQty || (p.limitDateRange == (int)LimitDateRangeType.会员周期累计 && p.limitTtlQty > 0 && p.salesQty + p.ttlPurQty > p.limitTtlQty)).ToList();
            if (rm.Data != null && rm.Data.Count > 0)
            {
                rm.IsSuccess = true;
            }
            return rm;
        }
    }

    /// <summary>
    /// 校验活动信息
    /// </summary>
    public class CheckPromInfo
    {
        /// <summary>
        /// 活动编码
        /// </summary>
        public string campaignId { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemId { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { get; set; }
        /// <summary>
        /// Per-customer limit, tested against salesQty plus alreadyPurQty.
        /// </summary>
        public decimal limitCustQty { get; set; }
        /// <summary>
        /// Total limit, tested against salesQty plus ttlPurQty, but only for 会员周期累计 entries with a
        /// positive value.
        /// </summary>
        public decimal limitTtlQty { get; set; }
        public string custId { get; set; }
        /// <summary>
        /// Holds the integer value of a LimitDateRangeType member; it decides the request dates and
        /// the whole-campaign flag.
        /// </summary>
        public int limitDateRange { get; set; }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal salesQty { get; set; }
        /// <summary>
        /// 已购数量
        /// </summary>
        public decimal alreadyPurQty { get; set; }
        /// <summary>
        /// 活动总数
        /// </summary>
        public decimal ttlPurQty { get; set; }

    }


    /// <summary>
    /// Request body item, one per campaign, whose id and code lists hold every item of that
    /// campaign in the sale.
    /// </summary>
    public class YunPromMaster
    {
        public string storeId { get; set; }
        public string campaignId { get; set; }
        public string custId { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public List<string> itemIdList { get; set; }
        public List<string> itemCodeList { get; set; }
        public string isContainWholeCampaign { get; set; } = "0";
    }

    /// <summary>
    /// Reply envelope; CheckPromList copies the counts in data back onto its entries.
    /// </summary>
    [Serializable]
    public class ResultCheckProm
    {
        public string code { get; set; }
        public string msg { get; set; }
        public List<ResultCheckPromData> data { get; set; }
        public string errorCode { get; set; }
        /// <summary>
        /// 校验类型1：数量校验，2：金额校验额
        /// </summary>
        public string warnMsgType { get; set; }
    }

    /// <summary>
    /// One count row: itemQty goes to alreadyPurQty and ttlItemQty goes to ttlPurQty.
    /// </summary>
    [Serializable]
    public class ResultCheckPromData
    {
        public string campaignId { get; set; }
        public string itemId { get; set; }
        public string itemCode { get; set; }
        public decimal? usedTimes { get; set; }
        public decimal? ttlItemQty { get; set; }
        public decimal? itemQty { get; set; }
    }

}
