namespace DrasaRia.API
{
    /// <summary>
    ///返回的盘点明细
    /// </summary>
    public class StkResultExtend
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string id { set; get; }
        /// <summary>
        /// 盘点图片数量
        /// </summary>
        public decimal? stkImageQty { set; get; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string stkItemName { set; get; }

        /// <summary>
        /// 商品Id
        /// </summary>
        public string stkItemId { set; get; }
        /// <summary>
        /// 盘点数量
        /// </summary>
        public decimal stkCountQty { set; get; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string stkItemCode { set; get; }
        /// <summary>
        /// 盘点主表id
        /// </summary>
        public string stkId { set; get; }
        /// <summary>
        /// 盘点单号
        /// </summary>
        public string stkno { set; get; }

        /// <summary>
        /// 门店id
        /// </summary>
        public string storeId { set; get; }
        /// <summary>
        /// 门店编码
        /// </summary>
        public string storeSysCode { set; get; }
        /// <summary>
        /// 最后更新时间
        /// </summary>
        public string sysUpdateTime { set; get; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string storeName { set; get; }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal retailPrice { set; get; }
        /// <summary>
        /// 进价
        /// </summary>
        public decimal purchasePrice { set; get; }
        /// <summary>
        /// 生鲜商品标识
        /// </summary>        
        public int liq { set; get; }
        /// <summary>
        ///盘盈数量
        /// </summary>
        public decimal ProfitQty { set; get; }
        /// <summary>
        /// 盘盈金额
        /// </summary>
        public decimal ProfitAmt { set; get; }
        /// <summary>
        /// 自编码
        /// </summary>
        public string selfNum { set; get; }
        /// <summary>
        /// Quantity kept as text, unlike the decimal stkCountQty above; parse it before doing
        /// arithmetic.
        /// </summary>
        public string itemQty { get; set; }
        /// <summary>
        /// 分类Code
        /// </summary>
        public string cateCode { set; get; }
        /// <summary>
        /// 分类名称
        /// </summary>
        public string cateName { set; get; }
        /// <summary>
        /// 未税盘赢金额
        /// </summary>
        public decimal untaxStkCountAmount { set; get; }
        /// <summary>
        /// 未税盘亏金额
        /// </summary>
        public decimal untaxStockAmt { set; get; }
    }
}
