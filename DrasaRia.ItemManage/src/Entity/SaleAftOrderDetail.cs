/*
 * Two plain data shapes for after-sale refunds: SaleAftOrderDetail describes one refunded order
 * line with its item, refund quantity and amount, weights and sales amount, and
 * ReturnOrderSheetMaster carries one page of YunReturnPrintMaster records with paging counters.
 * Neither computes anything; values are only stored and returned.
 */
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 售后单明细
    /// </summary>
    public class SaleAftOrderDetail
    {
        /// <summary>
        /// Ties this refund line to a main-order line by id only; nothing here checks that the line
        /// exists.
        /// </summary>
        private string _wmorderdetailid;
        /// <summary>
        /// 主订单明细id
        /// </summary>
        public string wmOrderDetailId
        {
            get { return _wmorderdetailid; }
            set { _wmorderdetailid = value; }
        }

        private string _itemid;
        /// <summary>
        /// 商品id
        /// </summary>
        public string itemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }

        private string _itemcode;
        /// <summary>
        /// 商品编码
        /// </summary>
        public string itemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }

        /// <summary>
        /// refundNum and refundAmt are nullable and set separately, so a line may hold a quantity
        /// without an amount or the reverse.
        /// </summary>
        private decimal? _refundnum;
        /// <summary>
        /// 退款数量
        /// </summary>
        public decimal? refundNum
        {
            get { return _refundnum; }
            set { _refundnum = value; }
        }

        private decimal? _refundamt;
        /// <summary>
        /// 退款金额
        /// </summary>
        public decimal? refundAmt
        {
            get { return _refundamt; }
            set { _refundamt = value; }
        }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        /// 商品映射json，  retailPrice#factoryPrice
        /// </summary>
        public string mapItemJson { get; set; }

        /// <summary>
        /// 称重数
        /// </summary>
        public decimal? weighQty { get; set; }

        /// <summary>
        /// Unlike weighQty just above, which is auto-implemented, this uses an explicit field; both
        /// act as plain get and set.
        /// </summary>
        private decimal? _phweighqty;
        /// <summary>
        /// 酒瓶称重
        /// </summary>
        public decimal? phWeighQty
        {
            get { return _phweighqty; }
            set { _phweighqty = value; }
        }

        private decimal? _salesamt;
        /// <summary>
        /// 销售金额
        /// </summary>
        public decimal? salesAmt
        {
            get { return _salesamt; }
            set { _salesamt = value; }
        }



    }
    /// <summary>
    /// pages and current are not derived from total and size here; whoever fills the object must
    /// keep them consistent, and records may be null.
    /// </summary>
    public class ReturnOrderSheetMaster
    {
        /// <summary>
        /// 总数,记录享
        /// </summary>
        public int total { get; set; }
        /// <summary>
        /// 每页记录数
        /// </summary>
        public int size { get; set; }
        /// <summary>
        /// 页数
        /// </summary>
        public int pages { get; set; }
        /// <summary>
        /// 当前页
        /// </summary>
        public int current { get; set; }

        /// <summary>
        /// 列表数据
        /// </summary>
        public List<YunReturnPrintMaster> records { get; set; }
    }
}
