using System.Collections.Generic;

namespace DrasaRia.API
{   /// <summary>
    /// 有盘点计划落盘返回的参数
    /// </summary>
    public class ReturnStkSheetDetail
    {
        /// <summary>
        /// Reply carrying the detail rows of a planned count.
        /// </summary>
        public string code { set; get; }
        public string msg { set; get; }
        public List<StkSheetDetail> data { set; get; }
        public string errorCode { set; get; }
        public string warnMsgType { set; get; }
        public string success { set; get; }

    }
    /// <summary>
    /// 有盘点计划的落盘数据
    /// </summary>
    public class StkSheetDetail
    {

        /// <summary>
        /// 序号
        /// </summary>
        public string sortNo { set; get; }
        /// <summary>
        /// 商品id
        /// </summary>
        public string itemId { set; get; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode { set; get; }
        /// <summary>
        /// 盘点明细Item Id
        /// </summary>
        public string stkItemId { set; get; }

        /// <summary>
        /// 盘点明细的主表Id
        /// </summary>
        public string stkSheetId { set; get; }


        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName { set; get; }

        /// <summary>
        /// 盘点数量
        /// </summary>
        public string countQty { set; get; }

        /// <summary>
        /// 参考数量
        /// </summary>
        public string stkRefQty { set; get; }

        /// <summary>
        /// Item type kept as text.
        /// </summary>
        public string itemType { set; get; }

        /// <summary>
        /// 盘点主表Id
        /// </summary>
        public string stkId { set; get; }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string stkItemCode { set; get; }

        /// <summary>
        /// 库存数量
        /// </summary>
        public string stkCountQty { set; get; }

        /// <summary>
        /// 采购价格
        /// </summary>
        public string purchasePrice { set; get; }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal  retailPrice { set; get; }

        /// <summary>
        /// 主键Id
        /// </summary>
        public string id { set; get; }

        /// <summary>
        /// 店铺ID
        /// </summary>
        public string storeId { set; get; }
        /// <summary>
        /// 更新时间
        /// </summary>
        public string sysUpdateTime { set; get; }

        /// <summary>
        /// Store code; the value is not checked here.
        /// </summary>
        public string storeSysCode { set; get; }

        public string SelfNum { set; get; }
        public string stkImageQty { set; get; }
        public string unitName { set; get; }
        /// <summary>
        /// Quantity as text; countQty and stkCountQty are also text and must be parsed.
        /// </summary>
        public string itemQty { get; set; }
        public string stkSheetNo { set; get; }
        public string IsPickItem { set; get; }
        /// <summary>
        /// Fixed label 保存; read-only and never set from a reply.
        /// </summary>
        public string SubMit { get { return "保存"; } }
    }
}
