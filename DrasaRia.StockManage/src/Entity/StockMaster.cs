/*
 * Holds current stock for one item at one store, with on-hand Qty, in-transit GitQty and ReQty as
 * decimals that default to 0. Besides these stored figures, it carries item display data such as
 * name, unit, category, brand, colour and size. Prices are held as strings rather than decimals,
 * so arithmetic on them needs parsing first. No quantity is derived from another within the class.
 */
using System;
using System.Xml.Serialization;

namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 当前库存表
    /// </summary>
    [Serializable]
    public class StockMaster
    {
        /// <summary>
        /// Key with the lowercase property name 'id', matching the adjustment entities.
        /// </summary>
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _sellerid;
        /// <summary>
        /// 门店编号
        /// </summary>
        public string StoreId
        {
            get { return _sellerid; }
            set { _sellerid = value; }
        }

        private string _storecode;
        /// <summary>
        /// 门店编码
        /// </summary>
        public string StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
        }

        private string _itemid;
        /// <summary>
        /// 商品编号
        /// </summary>
        public string ItemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }

        private string _itemcode;
        /// <summary>
        /// 商品编码
        /// </summary>
        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }

        /// <summary>
        /// On-hand quantity; decimal allows fractional stock, and negative values are not rejected.
        /// </summary>
        private decimal _qty;
        /// <summary>
        /// 当前库存数量
        /// </summary>
        public decimal Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        /// <summary>
        /// In-transit quantity stored apart from Qty; the class does not combine the two into an
        /// available figure.
        /// </summary>
        private decimal _gitqty;
        /// <summary>
        /// 在途库存数量
        /// </summary>
        public decimal GitQty
        {
            get { return _gitqty; }
            set { _gitqty = value; }
        }

        /// <summary>
        /// 对象状态
        /// </summary>
        public DataState ObjectState { get; set; }

        /// <summary>
        /// Item name with a backing field and no logic in its accessors.
        /// </summary>
        private string _itemName;
        public string ItemName
        {
            get
            {
                return _itemName;
            }

            set
            {
                _itemName = value;
            }
        }
        /// <summary>
        /// 列号
        /// </summary>
        public int LineNo { get; set; }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string UnitName { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string Specification { get; set; }
        /// <summary>
        /// 进价
        /// </summary>
        public string PurchasePrice { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string ItemType { get; set; }
        /// <summary>
        /// 类别名称
        /// </summary>
        public string CateName { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>
        /// 品牌编号
        /// </summary>
        public string BrandId { get; set; }
        /// <summary>
        /// 颜色
        /// </summary>
        public string color { get; set; }
        /// <summary>
        /// 大小
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// Quantity ordered but not yet received, a third figure independent of Qty and GitQty.
        /// </summary>
        private decimal _reqty;
        /// <summary>
        /// 进货未到货数
        /// </summary>
        public decimal ReQty
        {
            get
            {
                return _reqty;
            }

            set
            {
                _reqty = value;
            }
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public string RetailPrice { get; set; }

        /// <summary>
        /// Self-assigned item code, held as a string with no format check.
        /// </summary>
        private string _selfNum;
        /// <summary>
        /// 自编码
        /// </summary>
        public string SelfNum
        {
            get
            {
                return _selfNum;
            }

            set
            {
                _selfNum = value;
            }
        }

        /// <summary>
        /// 会员一批价
        /// </summary>
        public string WholePrice1 { get; set; }

    }


}
