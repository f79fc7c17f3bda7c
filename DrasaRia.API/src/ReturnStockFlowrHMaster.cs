/*
 * Paged result of transfer documents: ReturnStockFlowrHMaster holds the paging counters and a list
 * of record rows, one per document header. Both classes only hold data and have no logic, so
 * values stay exactly as the deserializer or caller set them. Status and delete flags are ints,
 * while dates and the document amount are strings.
 */
using DrasaRia.Common;
using DrasaRia.SysManage;
using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 调拨单主表
    /// </summary>
    public class ReturnStockFlowrHMaster
    {
        /// <summary>
        /// 查询总条数
        /// </summary>
        public int total
        {
            // Stored as given and never compared with records.Count, so a page can hold fewer rows
            // than total.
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
        public List<record> records
        {
            // No initializer, so this stays null until set; check for null before looping over it.
            get; set;
        }
		
    }
    /// <summary>
    /// 调拨单子表
    /// </summary>
    public class record
    {
        /// <summary>
        /// 申请人
        /// </summary>
        public string handlerBy
        {
            get; set;
        }
        /// <summary>
        /// 预计调货时间
        /// </summary>
        public string expertSendGoodsDate
        {
            get; set;
        }
        public string id
        {
            get; set;
        }
        /// <summary>
        /// 0未提交 1已提交 2已收货 3已驳回 4已取消 5已发货
        /// </summary>
        public int status
        {
            // Codes 0 to 5 as the summary lists them. An unset record reads 0, the not-submitted
            // state. Any other int is accepted as well, since nothing here checks the range.
            set; get;
        }
        public string purchaseDate
        {
            set; get;
        }
        public string transId
        {
            set; get;
        }
        public string storeId
        {
            set; get;
        }
        public string lastUpdateTime
        {
            get; set;
        }
        /// <summary>
        /// 0没有删除 1删除
        /// </summary>
        public int isDelete
        {
            // Defaults to 0, so a record built without this value counts as not deleted.
            get; set;
        }
        public string createdTime
        {
            set; get;
        }
        public string createdBy
        {
            set; get;
        }
        public string aprrovedBy
        {
            set; get;
        }
        /// <summary>
        /// 审核通过日期
        /// </summary>
        public string aprrovedTime
        {
            get; set;
        }
        public string sysUpdateTime
        {
            get; set;
        }
        public string lastUpdateBy
        {
            get; set;
        }
        public string shardingDB
        {
            get; set;
        }
        public string transCode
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
        /// 厂商单号
        /// </summary>
        public string vendorId
        {
            get; set;
        }
        /// <summary>
        /// 制单人名称
        /// </summary>
        public string createdByName
        {
            set; get;
        }
        /// <summary>
        /// 调出门店主键
        /// </summary>
        public string outStoreId
        {
            set; get;
        }
        /// <summary>
        /// 调拨类型PS(配送),DB(店间调拨),TH(退货),SQ(申请)
        /// </summary>
        public string purchaseType
        {
            // Plain text codes such as "PS" or "DB". Nothing maps or checks them here, so callers
            // match the exact string.
            set; get;
        }
        public string purchaseCode
        {
            set; get;
        }
        /// <summary>
        /// 审核人名称
        /// </summary>
        public string aprrovedByName
        {
            set; get;
        }
        public string define1
        {
            set; get;
        }
        public string define2
        {
            set; get;
        }
        public string define3
        {
            set; get;
        }
        public string define4
        {
            set; get;
        }
        /// <summary>
        /// store门店-sale厂商销售单-c厂商采购入库单
        /// </summary>
        public string docType
        {
            // Text codes as the summary lists them, matched by exact string. An unset value is
            // null.
            set; get;
        }
        /// <summary>
        /// 调拨单金额
        /// </summary>
        public string purchaseTTLAmt
        {
            // A string, not a decimal, so totals or comparisons need parsing first. An unset value
            // is null, not zero.
            set; get;
        }
        /// <summary>
        /// 打印次数
        /// </summary>
        public int sortNo
        {
            // The summary calls this a print count despite the name. As an int it reads 0 when
            // unset.
            get; set;
        }

    }
}
