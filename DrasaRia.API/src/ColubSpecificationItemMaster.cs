/*
 * Holds one item specification as a plain data object: identifiers, item and store codes,
 * purchase, retail, member-tier and wholesale prices, points, stock levels, and several flags and
 * text values used by editing screens. It has no methods and no behavior of its own; every
 * property only stores and returns a value. Properties either wrap a private field or are
 * auto-properties, and none checks its input, so nulls, negative prices or a minimum stock above
 * the maximum are kept as given. Some price-like values are held as strings rather than decimals,
 * so they must be parsed before any arithmetic.
 */
using System;

namespace DrasaRia.API
{
    public class ColubSpecificationItemMaster
    {
        /// <summary>
        /// Backing fields start at their type defaults: null for strings and zero for decimal and
        /// int. An object built without setting a price therefore reports 0, not a missing value.
        /// </summary>
        private string _id;

        private string _storeId;


        private string _itemcode;

        private string _itemname;

        private string _specification;

        private decimal _purchaseprice;

        private decimal _retailprice;

        /// <summary>
        /// Member prices are five separate fields rather than a collection, so a further tier needs
        /// a new field and property pair.
        /// </summary>
        private decimal _vipprice1;

        private decimal _vipprice2;

        private decimal _vipprice3;


        private decimal _vipprice4;

        private decimal _vipprice5;

        /// <summary>
        /// Points are a whole number, unlike the decimal prices, so fractional point values cannot
        /// be stored.
        /// </summary>
        private int _pointvalue;

        private decimal _initstock;

        /// <summary>
        /// These are nullable, unlike the other quantities, so an unset stock limit stays null and
        /// can be told apart from an explicit limit of zero.
        /// </summary>
        private Nullable<decimal> _minstock;
        private Nullable<decimal> _maxstock;

        /// <summary>
        /// Only one wholesale price exists, unlike the five member prices.
        /// </summary>
        private decimal _wholeprice1;

        /// <summary>
        /// 退库/新增/剔除的操作类型
        /// </summary>
        public string useType { get; set; }

        /// <summary>
        /// 是否为默认规格
        /// </summary>
        public string isDefault { get; set; }

        /// <summary>
        /// 是否显示更多会员价
        /// </summary>
        public bool showMoreVipPrice { get; set; }


        /// <summary>
        /// 变动价格
        /// </summary>
        public string increasePrice { get; set; }//品牌商品编辑界面用到


        /// <summary>
        /// 添加的规格是否显示编辑框并已经修改，品牌商品编辑界面用到
        /// </summary>
        public bool expandable { get; set; }


        /// <summary>
        /// 点杯样式后，显示商品的自定义属性
        /// </summary>
        public bool tagInputVisible { get; set; }

        /// <summary>
        /// 笔记本菜单标识：规格ID
        /// </summary>
        public string id
        {
            // The getter and setter pass the field through unchanged, and the same holds for every
            // wrapped property below.
            get { return _id; }
            set { _id = value; }
        }


        public string storeId
        {
            get { return _storeId; }
            set { _storeId = value; }
        }

        /// <summary>
        /// 店面CODE
        /// </summary>
        public string storeSysCode { get; set; }

        /// <summary>
        /// 打包价格，这个作为一个虚拟规格，绑定的时候自动插入
        /// </summary>
        public string boxPrice { get; set; }

        /// <summary>
        /// 兑冲商品关联供应商用
        /// </summary>
        public bool expand { get; set; }

        /// <summary>
        /// 笔记本菜单标识：商品编码
        /// </summary>
        public string itemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }



        public string itemName
        {
            get { return _itemname; }
            set { _itemname = value; }
        }


        public string specification
        {
            get { return _specification; }
            set { _specification = value; }
        }

        /// <summary>
        /// 进货价
        /// </summary>
        public decimal purchasePrice
        {
            get { return _purchaseprice; }
            set { _purchaseprice = value; }
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal retailPrice
        {
            get { return _retailprice; }
            set { _retailprice = value; }
        }
        /// <summary>
        /// 会员价1
        /// </summary>
        public decimal vipPrice1
        {
            get { return _vipprice1; }
            set { _vipprice1 = value; }
        }
        /// <summary>
        /// 会员价2
        /// </summary>
        public decimal vipPrice2
        {
            get { return _vipprice2; }
            set { _vipprice2 = value; }
        }
        /// <summary>
        /// 会员价3
        /// </summary>
        public decimal vipPrice3
        {
            get { return _vipprice3; }
            set { _vipprice3 = value; }
        }

        /// <summary>
        /// 会员价4
        /// </summary>
        public decimal vipPrice4
        {
            get { return _vipprice4; }
            set { _vipprice4 = value; }
        }

        /// <summary>
        /// 会员价5
        /// </summary>
        public decimal vipPrice5
        {
            get { return _vipprice5; }
            set { _vipprice5 = value; }
        }

        /// <summary>
        /// 积分
        /// </summary>

        public int pointValue
        {
            get { return _pointvalue; }
            set { _pointvalue = value; }
        }
        /// <summary>
        /// 期初库存
        /// </summary>

        public decimal initStock
        {
            // Decimal, so fractional stock quantities are allowed.
            get { return _initstock; }
            set { _initstock = value; }
        }
        /// <summary>
        /// 最低库存
        /// </summary>
        public Nullable<decimal> minStock
        {
            get { return _minstock; }
            set { _minstock = value; }
        }
        /// <summary>
        /// 最高库存
        /// </summary>
        public Nullable<decimal> maxStock
        {
            get { return _maxstock; }
            set { _maxstock = value; }
        }

        /// <summary>
        /// This auto-property reads 0 when not set, and the class does not sort anything itself.
        /// </summary>
        public int sortNo { get; set; }

        /// <summary>
        /// 单品批发价
        /// </summary>
        public decimal wholePrice1
        {
            get { return _wholeprice1; }
            set { _wholeprice1 = value; }
        }

        /// <summary>
        /// 是否服务商品,1是服务商品
        /// </summary>
        public int isStock { get; set; }

        /// <summary>
        /// 品牌商品新版添加
        /// </summary>
        public string styleId { get; set; }


        /// <summary>
        /// 单位2级菜单的自编号
        /// </summary>
        public string selfNum { get; set; }
    }
}
