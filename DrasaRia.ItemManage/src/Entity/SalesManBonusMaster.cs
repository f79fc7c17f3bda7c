/*
 * Holds one commission record that ties a salesman to an item on a sales transaction: amounts,
 * commission type and values, transaction and detail references, upload and delete flags, and
 * category and brand labels. It computes nothing, and every property only returns what a caller
 * assigned. String members read null and numeric ones 0 until set. The Serializable attribute lets
 * .NET serializers that honour it handle instances.
 */
using System;
using System.Data.SQLite;


using DrasaRia.TLog;
using DrasaRia.TData;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 导购提成实体类
    /// </summary>
    [Serializable]
    public class SalesManBonusMaster
    {
        /// <summary>
        /// Backing fields for the properties of matching names. None has an initializer, so
        /// IsDelete, IsUpload and all amounts read 0 on a new record.
        /// </summary>
        private string _id;
        private string _storeid;
        private string _itemid;
        private string _itemname;
        private string _transtype;
        /// <summary>
        /// RetailAmt and RealSalesAmt are stored side by side. The class derives neither one from
        /// the other, and it derives no commission from either.
        /// </summary>
        private decimal _retailamt;
        private decimal _realsalesamt;
        /// <summary>
        /// DeductAmt, DeductValue and GainAmt are three independent decimals whose descriptions
        /// share the same wording. Setting one leaves the other two unchanged.
        /// </summary>
        private decimal _deductamt;
        /// <summary>
        /// A free string. DeductTypeName and DeductFormula are stored separately and are not
        /// derived from it.
        /// </summary>
        private string _deducttype;
        private decimal _deductvalue;
        /// <summary>
        /// TransId, TransCode and TransDate identify the parent transaction, while TransDetailId
        /// separately points at one of its detail lines.
        /// </summary>
        private string _transid;
        private string _transcode;
        /// <summary>
        /// Kept as text. Neither TransDate nor transTime is parsed or format-checked here.
        /// </summary>
        private string _transdate;
        private decimal _gainamt;
        /// <summary>
        /// Decimal, so fractional quantities can be stored.
        /// </summary>
        private decimal _salesqty;
        private string _salesmanid;
        private string _salesmancode;
        private string _salesmanname;
        private int _isdelete;
        private int _isupload;
        /// <summary>
        /// Backs storeSysCode, which is kept apart from StoreId.
        /// </summary>
        private string _storesyscode;

        /// <summary>
        /// 单据ID
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 门店ID
        /// </summary>
        public string StoreId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string ItemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName
        {
            get { return _itemname; }
            set { _itemname = value; }
        }

        /// <summary>
        /// 交易类型
        /// </summary>
        public string TransType
        {
            get { return _transtype; }
            set { _transtype = value; }
        }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal RetailAmt
        {
            get { return _retailamt; }
            set { _retailamt = value; }
        }

        /// <summary>
        /// 实际成交价
        /// </summary>
        public decimal RealSalesAmt
        {
            get { return _realsalesamt; }
            set { _realsalesamt = value; }
        }

        /// <summary>
        /// 提佣金额
        /// </summary>
        public decimal DeductAmt
        {
            get { return _deductamt; }
            set { _deductamt = value; }
        }

        /// <summary>
        /// 提佣方式
        /// </summary>
        public string DeductType
        {
            get { return _deducttype; }
            set { _deducttype = value; }
        }

        /// <summary>
        /// 提佣金额
        /// </summary>
        public decimal DeductValue
        {
            get { return _deductvalue; }
            set { _deductvalue = value; }
        }

        /// <summary>
        /// 交易ID
        /// </summary>
        public string TransId
        {
            get { return _transid; }
            set { _transid = value; }
        }

        /// <summary>
        /// 交易号
        /// </summary>
        public string TransCode
        {
            get { return _transcode; }
            set { _transcode = value; }
        }

        /// <summary>
        /// 交易日期
        /// </summary>
        public string TransDate
        {
            get { return _transdate; }
            set { _transdate = value; }
        }

        /// <summary>
        /// 提佣金额
        /// </summary>
        public decimal GainAmt
        {
            get { return _gainamt; }
            set { _gainamt = value; }
        }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal SalesQty
        {
            get { return _salesqty; }
            set { _salesqty = value; }
        }

        /// <summary>
        /// 导购员
        /// </summary>
        public string SalesmanId
        {
            get { return _salesmanid; }
            set { _salesmanid = value; }
        }

        /// <summary>
        /// 导购工号
        /// </summary>
        public string SalesmanCode
        {
            get { return _salesmancode; }
            set { _salesmancode = value; }
        }

        /// <summary>
        /// 导购姓名
        /// </summary>
        public string SalesmanName
        {
            get { return _salesmanname; }
            set { _salesmanname = value; }
        }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public int IsDelete
        {
            // 0 on a new record; nothing here sets it.
            get { return _isdelete; }
            set { _isdelete = value; }
        }

        /// <summary>
        /// 是否已上传
        /// </summary>
        public int IsUpload
        {
            // 0 on a new record; changing it is up to callers.
            get { return _isupload; }
            set { _isupload = value; }
        }

        /// <summary>
        /// 不为指定的提成计算公式
        /// </summary>
        public string DeductFormula { get; set; }

        /// <summary>
        /// 脱机 非脱机  （1：非脱机；0：脱机）
        /// </summary>
        public string IsSyn { get; set; }

        /// <summary>
        /// 提成方式名称
        /// </summary>
        public string DeductTypeName { get; set; }

        /// <summary>
        /// 销售单据明细
        /// </summary>
        public string TransDetailId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 门店内码
        /// </summary>
        public string storeSysCode
        {
            get { return _storesyscode; }
            set { _storesyscode = value; }
        }

        /// <summary>
        /// 成本价
        /// </summary>
        public decimal CostPrice
        {
            // Reads _costPrice, which is declared just below the property. C# allows that, and the
            // field starts at 0.
            get { return _costPrice; }
            set { _costPrice = value; }
        }
        private decimal _costPrice;
        /// <summary>
        /// Undocumented text value, stored as given with no parsing.
        /// </summary>
        public string transTime { get; set; }
        /// <summary>
        /// 业绩
        /// </summary>
        public decimal performanceAmt { get; set; }
        /// <summary>
        ///类别名称
        /// </summary>
        public string categoryName { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string brandName { get; set; }
        /// <summary>
        ///类别编码
        /// </summary>
        public string categoryCode { get; set; }
        /// <summary>
        /// 类别id
        /// </summary>
        public string categoryId { get; set; }
    }
}
