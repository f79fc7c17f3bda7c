/*
 * Plain data shapes for requests and replies exchanged with a remote service, with no logic beyond
 * one default value. They cover result envelopes, store and staff identifiers, paged day-end
 * queries, handover and day-end totals, sales detail lines, and table or recipient details. Nested
 * lists link them: a paged day-end reply holds DayEndH headers, and each header holds its
 * DayEndQueryPay payment lines. Amounts are nullable decimals, so a missing value stays null
 * rather than becoming zero, and any total built from them has to handle null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TLog;

namespace DrasaRia.API
{
    public class APIDataResult //API数据接收的实体
    {
        public string msg { get; set; }
        public string code { get; set; }
        /// <summary>
        /// The payload is held as a string, not a typed object, so any structure inside it has to
        /// be parsed separately.
        /// </summary>
        public string data { get; set; }
    }

    public class StoreStaffData {
        public string storeId { get; set; }
        public string staffId { get; set; }
    }

    public class StoreAccesssLogData {
        public string storeId { get; set; }
        public string posId { get; set; } 
        public string storeName { get; set; }
        public string sysVersion { get; set; }
        public string sysName { get; set; }
        public string tradeTypeName { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// One page of day-end headers; pages is not computed here, it is whatever the sender supplies
    /// alongside total and size.
    /// </summary>
    public class APIDayEndQuery {
        public int total { get; set; } //总记录数
        public int size { get; set; } //分页大小
        public int pages { get; set; } //总页数
        public int current { get; set; } //当前页
        public List<DayEndH> records { get; set; }//记录
    }
    /// <summary>
    /// Marked serializable together with DayEndQueryPay, so a header and its payment lines can go
    /// through runtime serialization as one graph.
    /// </summary>
    [Serializable]
    public class DayEndH { 
        public string lineNo { get; set; } //序号
        public string id { get; set; }
        public string storeId { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string createdTime { get; set; }
        public string createdById { get; set; }
        public string createdByName { get; set; }
        /// <summary>
        /// Payment breakdown for this day-end; it stays null unless filled.
        /// </summary>
        public List<DayEndQueryPay> posStoreDaydetailList { get; set; }
    }
    [Serializable]
    public class DayEndQueryPay {
        public string id { get; set; }
        public string pdayId { get; set; }
        public string storeId { get; set; }
        public string payId { get; set; }
        public string payName { get; set; }
        public string payCode { get; set; }
        public decimal? payAmt { get; set; }

    } 

    /// <summary>
    /// Day-end or handover totals. The four single PayInfo fields reuse one shape as summary
    /// buckets for recharges, YDS payments, time-card use and returns, while paySummary holds the
    /// per-payment entries.
    /// </summary>
    public class APIHandOverDayEnd //同步日结单返回类型
    {
        public Decimal? totalAmt { get; set; }  //营业（支付）金额总计
        public Decimal? totalNum { get; set; } //营业（支付）频次总计=销售量
        public Decimal? sumGainAmt { get; set; } //合计毛利额 = 非挂账营业额-合计成本额+入账金额 
        public Decimal? turnOver { get; set; } //翻台=就餐次数
        public Decimal? realAmt { get; set; } //实际营业额 = 非挂账营业额-入账金额
        public PayInfo rechargeCount { get; set; }
        public PayInfo ydsPayCount { get; set; }  //YDS支付统计情况
        public PayInfo usedTimesCardCount { get; set; }
        public PayInfo returnCount { get; set; }  //退货退款统计情况
        public List<PayInfo> paySummary { get; set; }
        public string fromDate { get; set; }
        public string toDate { get; set; }
    }

   
    /// <summary>
    /// Shared line for payment, return or summary figures; which of the nullable amounts are filled
    /// depends on salesType and where the line is used.
    /// </summary>
    [Serializable]
    public class PayInfo {
        public string payId { get; set; } //支付或退货服务对象ID
        public string salesType { get; set; } //单据类型
        public string payCode { get; set; } //支付或退货服务对象代码
        public string payName { get; set; } //支付或退货服务对象名称
        public decimal? freeAmt { get; set; } //总免单金额
        public decimal? payAmt { get; set; } //支付金额
        public string payDate { get; set; } //销售日期
        public decimal? payNum { get; set; } // 操作笔数
        public decimal?  salesNum { get; set; } //订单数
        public decimal? goodsNum { get; set; } //商品数量
        public decimal? gainAmt { get; set; } //毛利金额
        public decimal? costAmt { get; set; } //成本额
        public decimal? salesAmt { get; set; } //销售金额   
        public decimal? discountAmt { get; set; } //整单折扣让利
    }

    /// <summary>
    /// Request to settle a store's day over the fromDate to toDate range, with both dates kept as
    /// strings.
    /// </summary>
    public class AddDaySettle {
        public string storeId { get; set; }
        public string fromDate { get; set; }
        public string toDate { get; set; }
    }


    [Serializable]
    public class APIHandOverShopOrderAmt
    {
        public decimal? waimaiSalesAmt { get; set; } //外卖金额
        public decimal? waimaiSalesQty { get; set; } //外卖单数
        public decimal? waimaiVoidAmt { get; set; } //外卖作废金额
        public decimal? waimaiVoidQty { get; set; } //外卖作废单数
        public decimal? cpSalesAmt { get; set; }
        /// <summary>
        /// Detail lists of CustProductBuyCP lines and of HandoverDetailMater lines from the entity
        /// library.
        /// </summary>
        public List<CustProductBuyCP> cpHandoverdetailList { get; set; }
        public List<DrasaRia.SysManage.Entity.HandoverDetailMater> posHandoverdetailList { get; set; }
    }

    public class CustProductBuyCP {
        public string PayCode { get; set; }
        public string PayName { get; set; } 
        public string PayDate { get; set; } 
        public decimal? payAmt { get; set; }
        public string PayTime { get; set; } 
        public decimal? payActAmt { get; set; }
        public string CreatedTime { get; set; }
        public string CreatedBy { get; set; }
        public string SalesNo { get; set; }
    }

    public class APISalesDetail
    {
        public string id { get; set; }
        /// <summary>
        /// lineNo is nullable, so a detail without a line number can still be carried.
        /// </summary>
        public int? lineNo { get; set; } 
        public string salesNo { get; set; } 
        /// <summary>
        /// ItemCode and ItemName are PascalCase unlike their neighbours, so serializing writes
        /// those exact key names.
        /// </summary>
        public string ItemCode { get; set; }
        public string ItemName { get; set; } 
        public string salesDate { get; set; } 
        public string custCode { get; set; } 
	    public string define5 { get; set; }
        public string spuCode { get; set; }

        public decimal? retailPrice { get; set; } 
	    public decimal? salesPrice { get; set; } 
	    public decimal? salesQty { get; set; } 
	    public decimal? salesAmt { get; set; } 
	    public decimal? allReturnQty { get; set; } 
	    public decimal? returnQty { get; set; } 
        public string deductType { get; set; } 
        /// <summary>
        /// New instances start as "M"; a value assigned later, such as one supplied by the sender,
        /// replaces it.
        /// </summary>
        public string relatedType { get; set; } = "M";

    }


    public class APISmcodeHandle {
        public string storeId { get; set; } 
        public string storeSysCode { get; set; } 
        public string tableId { get; set; } 
        /// <summary>
        /// One request can name several pre-sales detail ids; the list is null until assigned.
        /// </summary>
        public List<string> preSalesDetailId { get; set; }
    }

    /// <summary>
    /// Recipient contact details and a free-text description, kept together as one extra block.
    /// </summary>
    public class APIExtraJson {
        public string recipientPhone { get; set; }
        public string recipientName { get; set; }        
        public string description { get; set; }
    }


}
