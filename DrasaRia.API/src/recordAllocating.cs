/*
 * Paged result for request, transfer and return documents. ReturnStockFlowrAllocatingMaster holds
 * paging counters and recordAllocating headers. Each header holds recordAllocatingDetail lines in
 * posStockflowdetailList, and each line can list batchDetail entries. These classes only hold
 * data: totals such as ttlQty and ttlAmt are stored, not summed from the lines, and the status
 * codes are strings.
 */
using DrasaRia.Common;
using DrasaRia.SysManage;
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 申请、调拨、退货单
    /// </summary>
    public class ReturnStockFlowrAllocatingMaster
    {
        /// <summary>
        /// 查询总条数
        /// </summary>
        public int total
        {
            get; set;
        }
        /// <summary>
        /// 每页显示条数，默认20
        /// </summary>
        public int size
        {
            get; set;
        }
        /// <summary>
        /// 当前页
        /// </summary>
        public int pages
        {
            get; set;
        }
        /// <summary>
        /// 最大页数
        /// </summary>
        public int current
        {
            get; set;
        }
        /// <summary>
        /// 记录
        /// </summary>
        public List<recordAllocating> records
        {
            // Null until set. total comes from the source as given and can exceed the number of
            // rows in this page.
            get; set;
        }
    }
    public class recordAllocating
    {
        public string id
        {
            get; set;
        }
        public string outStoreId
        {
            get; set;
        }
        public string orderNo
        {
            get; set;
        }
        public string selfNum
        {
            get; set;
        }
        /// <summary>
        /// 0未提交 1已提交 2已收货 3已驳回 4已取消
        /// </summary>
        public string transStatus
        {
            // Codes "0" to "4" kept as text, so compare strings.
            get; set;
        }
        public string orderType
        {
            get; set;
        }
        /// <summary>
        /// 0 申请 1 同意 2驳回 3 订单完成 4 订单关闭 5 到货
        /// </summary>
        public string orderStatus
        {
            // Codes "0" to "5". This field is separate from transStatus, and nothing here keeps
            // the two consistent.
            get; set;
        }
        public string inStoreId
        {
            get; set;
        }
        /// <summary>
        /// Stored totals; they read 0 when unset. For example, two lines with transQty 3 and 4 do
        /// not make this 7 unless the caller sets it.
        /// </summary>
        public decimal ttlQty
        {
            get; set;
        }
        public decimal ttlAmt
        {
            get; set;
        }
        public decimal prepayAmt
        {
            get; set;
        }
        public string remark
        {
            get; set;
        }
        public string createdById
        {
            get; set;
        }
        /// <summary>
        /// 审核人
        /// </summary>
        public string aprrovedBy
        {
            get; set;
        }
        public string createdByCode
        {
            get; set;
        }
        public string createdByTime
        {
            get; set;
        }
        /// <summary>
        /// 门店ID
        /// </summary>
        public string storeId
        {
            get; set;
        }
        /// <summary>
        /// 门店Code
        /// </summary>
        public string purchaseCode
        {
            get; set;
        }
        public string purchaseOrderType
        {
            get; set;
        }
        /// <summary>
        /// 调入门店
        /// </summary>
        public string inStoreName
        {
            get; set;
        }
        /// <summary>
        /// 调出门店
        /// </summary>
        public string outStoreName
        {
            get; set;
        }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeName
        {
            get; set;
        }
        /// <summary>
        /// Null until assigned, so check it before reading the lines. This is the only link from a
        /// header to its detail rows here.
        /// </summary>
        public List<recordAllocatingDetail> posStockflowdetailList
        {
            get; set;
        }
        public string sysUpdateTime
        {
            get; set;
        }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string vendorName
        {
            get; set;
        }
        /// <summary>
        /// A string here, so a print count must be parsed before it can be compared or increased.
        /// </summary>
        public string printNum
        {
            get; set;
        }
    }

    /// <summary>
    /// One line of a request, transfer or return document. Its planned, free, received and ordered
    /// quantities are kept as separate decimals, with no rule linking them here.
    /// </summary>
    public class recordAllocatingDetail
    {
        public string id
        {
            get; set;
        }
        /// <summary>
        /// 外键StockFlow.ID
        /// </summary>
        public string stockFlowId
        {
            get; set;
        }
        /// <summary>
        /// 厂商名称
        /// </summary>
        public string vendorName
        {
            get; set;
        }
        /// <summary>
        /// 厂商
        /// </summary>
        public string vendorCode
        {
            get; set;
        }
        public string vendorId
        {
            get; set;
        }
        public string itemCode
        {
            get; set;
        }
        public string itemName
        {
            get; set;
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string unitName
        {
            get; set;
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal salesPrice
        {
            get; set;
        }
        public decimal transPrice
        {
            get; set;
        }
        /// <summary>
        /// Free quantity, kept apart from transQty. Nothing adds the two together in this class.
        /// </summary>
        public decimal freeQty
        {
            get; set;
        }
        public decimal transQty
        {
            get; set;
        }
        /// <summary>
        /// Not computed from transPrice and transQty. For example, 5 units at 2.00 leave this at 0
        /// unless the caller sets it to 10.
        /// </summary>
        public decimal totalAmt
        {
            get; set;
        }
        /// <summary>
        /// 实收含赠数量
        /// </summary>
        public decimal realRsvQty
        {
            // Per the summaries, this count includes free units and realFreeQty is the free part.
            // If 10 arrive including 2 free, this holds 10 and realFreeQty holds 2. Nothing here
            // derives one from the other.
            get; set;
        }
        /// <summary>
        /// 实收赠数量
        /// </summary>
        public decimal realFreeQty
        {
            get; set;
        }
        /// <summary>
        /// 前台配发数量
        /// </summary>
        public decimal qty
        {
            get; set;
        }
        /// <summary>
        /// 订货量
        /// </summary>
        public decimal orgSendQty
        {
            get; set;
        }
        public decimal purchasePrice
        {
            get; set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get; set;
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int LineNo
        {
            get; set;
        }
        /// <summary>
        /// 会员价
        /// </summary>
        public string vipPrice
        {
            // A string, while vipPrice1 is a nullable decimal. Code that reads a member price must
            // pick one, and it must parse this one.
            get; set;
        }
        /// <summary>
        /// 排序号
        /// </summary>
        public int? sortNo
        {
            // Nullable, unlike LineNo, so unset rows read null here and 0 there. Sorting code has
            // to decide where nulls go.
            get; set;
        }
        /// <summary>
        /// 商品代码
        /// </summary>
        public string SelfNum
        {
            get; set;
        }
        /// <summary>
        /// 颜色
        /// </summary>
        public string color
        {
            get; set;
        }
        /// <summary>
        /// 尺码
        /// </summary>
        public string size
        {
            get; set;
        }
        public decimal? vipPrice1
        {
            get; set;
        }
        public string Specification
        {
            get; set;
        }

        /// <summary>
        /// Batch entries for this line; null until set.
        /// </summary>
        public List<batchDetail> list
        {
            get; set;
        }

        /// <summary>
        /// 批次号
        /// </summary>
        public string batchNo
        {
            // The line carries its own batch number and id as well as the list. Nothing here keeps
            // them in step with the entries in list.
            get; set;
        }

        /// <summary>
        /// 批次号id
        /// </summary>
        public string stkDetailId
        {
            get; set;
        }

        /// <summary>
        /// 是否多条码
        /// </summary>
        public string isMultiPackage
        {
            // A text flag, compared as a string, with null when unset.
            get; set;
        }
    }

    /// <summary>
    /// 批次
    /// </summary>
    public class batchDetail
    {
        /// <summary>
        /// 批次号id
        /// </summary>
        public string stkDetailId
        {
            get; set;
        }

        /// <summary>
        /// 批次号
        /// </summary>
        public string batchNo
        {
            get; set;
        }

        /// <summary>
        /// Quantities here are strings, unlike the decimal transQty and freeQty on the line. Adding
        /// up batches to check them against the line means parsing each value first.
        /// </summary>
        public string transQty
        {
            get; set;
        }

        public string freeQty
        {
            get; set;
        }

        /// <summary>
        /// 生产日期
        /// </summary>
        public string productionDate
        {
            get; set;
        }

        /// <summary>
        /// 有效期天数
        /// </summary>
        public string validityDays
        {
            // A string, so an expiry date must be worked out by parsing both productionDate and
            // this count. Nothing here does that.
            get; set;
        }

    }
}
