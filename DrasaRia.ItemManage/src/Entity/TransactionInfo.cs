/*
 * Describes one transaction and its goods lines. TransactionInfo carries header amounts, the
 * cashier and shift, and a UserName and Password for an API call. Each transaction_goods_detail
 * carries one line's codes, prices and quantity. Lines point back to a header through
 * TransactionId matching the header's Id, but nothing here enforces that link. The header exposes
 * its lines both as the TransactionDetail list and as the TranGoodsDetail string, and the class
 * does not keep the two in step.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// transaction_info 类
    /// </summary>
    public class TransactionInfo
    {
        /// <summary>
        /// UserName and Password start as "", so reading them before they are set returns empty
        /// strings rather than null.
        /// </summary>
        private string _UserName = "";
        private string _Password = "";
        private string _id;
        private string _TransactionTime;
        private string _StoreCode;
        private string _TicketNum;
        private string _PaymentMethod;
        /// <summary>
        /// Teller and Shift also default to "", unlike TransactionTime, StoreCode, TicketNum and
        /// PaymentMethod, which read null until set.
        /// </summary>
        private string _Teller = "";
        private string _Shift = "";
        /// <summary>
        /// The decimal amounts default to 0; the class does not check that ShouldReceive,
        /// TakeChange and receiveInFact agree with one another.
        /// </summary>
        private decimal _PackageNum;
        private decimal _ShouldReceive;
        private decimal _TakeChange;
        private decimal _receiveInFact;
        private string _recordUpdateTime;
        /// <summary>
        /// Defaults to "", so Note reads as empty rather than null when never assigned.
        /// </summary>
        private string _Note = "";


        /// <summary>
        /// API接口 用户名
        /// </summary>
        public string UserName
        {
            set { this._UserName = value; }
            get { return this._UserName; }
        }

        /// <summary>
        /// API接口 密码
        /// </summary>
        public string Password
        {
            set { this._Password = value; }
            get { return this._Password; }
        }


        /// <summary>
        /// UUID
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// 交易时间
        /// </summary>
        public string TransactionTime
        {
            set { _TransactionTime = value; }
            get { return _TransactionTime; }
        }
        /// <summary>
        /// 门店编号
        /// </summary>
        public string StoreCode
        {
            set { _StoreCode = value; }
            get { return _StoreCode; }
        }
        /// <summary>
        /// 小票编号
        /// </summary>
        public string TicketNum
        {
            set { _TicketNum = value; }
            get { return _TicketNum; }
        }
        /// <summary>
        /// 收银方式
        /// </summary>
        public string PaymentMethod
        {
            set { _PaymentMethod = value; }
            get { return _PaymentMethod; }
        }
        /// <summary>
        /// 收银员编号
        /// </summary>
        public string Teller
        {
            set { _Teller = value; }
            get { return _Teller; }
        }
        /// <summary>
        /// 班次
        /// </summary>
        public string Shift
        {
            set { _Shift = value; }
            get { return _Shift; }
        }
        /// <summary>
        /// 结算总数量
        /// </summary>
        public decimal PackageNum
        {
            set { _PackageNum = value; }
            get { return _PackageNum; }
        }
        /// <summary>
        /// 应收款
        /// </summary>
        public decimal ShouldReceive
        {
            set { _ShouldReceive = value; }
            get { return _ShouldReceive; }
        }
        /// <summary>
        /// 找零
        /// </summary>
        public decimal TakeChange
        {
            set { _TakeChange = value; }
            get { return _TakeChange; }
        }
        /// <summary>
        /// 实收款
        /// </summary>
        public decimal receiveInFact
        {
            set { _receiveInFact = value; }
            get { return _receiveInFact; }
        }
        /// <summary>
        /// 记录修改时间
        /// </summary>
        public string recordUpdateTime
        {
            set { _recordUpdateTime = value; }
            get { return _recordUpdateTime; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Note
        {
            set { _Note = value; }
            get { return _Note; }
        }

        /// <summary>
        /// Starts null, so a caller must assign a list before adding lines to it.
        /// </summary>
        public List<transaction_goods_detail> TransactionDetail { get; set; }

        /// <summary>
        /// Held apart from TransactionDetail; setting one of them does not update the other.
        /// </summary>
        public string TranGoodsDetail { get; set; }


    }

    /// <summary>
    /// transaction_goods_detail 类
    /// </summary>
    public class transaction_goods_detail
    {
        private string _id;
        private string _TransactionId;
        /// <summary>
        /// GoodsCode and the optional text fields below start as "", so unset values read as empty;
        /// GoodsName has no initializer and reads null until set.
        /// </summary>
        private string _GoodsCode = "";
        private string _GoodsName;
        private string _Type = "";
        private string _Unit = "";
        private string _Specification = "";
        private string _BatchNumber = "";
        private string _Supplier = "";
        /// <summary>
        /// Prices and Quantity are stored as given; ActualPrice is not computed from UnitPrice and
        /// Quantity here.
        /// </summary>
        private decimal _Retailprice;
        private decimal _UnitPrice;
        private decimal _Quantity;
        private decimal _ActualPrice;
        private string _Note = "";



        /// <summary>
        /// UUID
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// 交易标识
        /// </summary>
        public string TransactionId
        {
            // Should hold the owning TransactionInfo's Id for the line to be tied to its header;
            // the setter accepts any string.
            set { _TransactionId = value; }
            get { return _TransactionId; }
        }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string GoodsCode
        {
            set { _GoodsCode = value; }
            get { return _GoodsCode; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName
        {
            set { _GoodsName = value; }
            get { return _GoodsName; }
        }
        /// <summary>
        /// 商品类型，允许为空
        /// </summary>
        public string Type
        {
            set { _Type = value; }
            get { return _Type; }
        }
        /// <summary>
        /// 单位，允许为空
        /// </summary>
        public string Unit
        {
            set { _Unit = value; }
            get { return _Unit; }
        }
        /// <summary>
        /// 规格，允许为空
        /// </summary>
        public string Specification
        {
            set { _Specification = value; }
            get { return _Specification; }
        }
        /// <summary>
        /// 批次，允许为空
        /// </summary>
        public string BatchNumber
        {
            set { _BatchNumber = value; }
            get { return _BatchNumber; }
        }
        /// <summary>
        /// 供应商，允许为空
        /// </summary>
        public string Supplier
        {
            set { _Supplier = value; }
            get { return _Supplier; }
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal Retailprice
        {
            set { _Retailprice = value; }
            get { return _Retailprice; }
        }
        /// <summary>
        /// 销售价
        /// </summary>
        public decimal UnitPrice
        {
            set { _UnitPrice = value; }
            get { return _UnitPrice; }
        }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal Quantity
        {
            set { _Quantity = value; }
            get { return _Quantity; }
        }
        /// <summary>
        /// 实收价
        /// </summary>
        public decimal ActualPrice
        {
            set { _ActualPrice = value; }
            get { return _ActualPrice; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Note
        {
            set { _Note = value; }
            get { return _Note; }
        }
    }
}
