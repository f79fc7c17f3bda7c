using System.Collections.Generic;

namespace DrasaRia.API
{
    /// <summary>
    /// 查询无盘点计划商品明细
    /// </summary>
    public class ReturnSTKTaketails
    {
        /// <summary>
        /// Reply carrying item lines for a count with no plan.
        /// </summary>
        public string msg { set; get; }
        public string code { set; get; }
        public string errorCode { set; get; }
        public string warnMsgType { set; get; }
        public string success { set; get; }
        /// <summary>
        /// main
        /// </summary>
        public List<StkTaketails> data { set; get; }

    }

    /// <summary>
    /// One item line of a count with no plan.
    /// </summary>
    public class StkTaketails
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string sorNo { set; get; }
        /// <summary>
        /// 盘点单号
        /// </summary>
        public string stkno { set; get; }
        /// <summary>
        /// 商品Code
        /// </summary>
        public string stkItemCode { set; get; }
        /// <summary>
        /// 盘点数量
        /// </summary>
        public decimal stkCountQty { set; get; }
        /// <summary>
        /// 进价
        /// </summary>
        public decimal purchasePrice { set; get; }

        /// <summary>
        /// Purchase price for display, kept apart from purchasePrice.
        /// </summary>
        public decimal purchasePriceShow { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal retailPrice { set; get; }
        /// <summary>
        /// 盘点图片
        /// </summary>
        public decimal stkImageQty { set; get; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string stkItemName { set; get; }

        /// <summary>
        /// 盘盈数量
        /// </summary>
        public decimal stkProftQty { set; get; }
        /// <summary>
        /// 盘盈金额
        /// </summary>
        public decimal stkProftAmt { set; get; }

        /// <summary>
        /// 自编码
        /// </summary>
        public string SelfNum { set; get; }

        /// <summary>
        /// Category name and code as text.
        /// </summary>
        public string cateName { set; get; }
        public string cateCode { set; get; }
    }

}
