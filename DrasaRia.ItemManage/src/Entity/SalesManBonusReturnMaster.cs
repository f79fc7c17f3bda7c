using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 员工奖金退款的类
    /// </summary>
    public class SalesManBonusReturnMaster
    {
        #region Model
        
        /// <summary>
        /// UUID
        /// </summary>
        private string _id;
        /// <summary>
        /// 门店Id
        /// </summary>
        private string _storeid;
        /// <summary>
        /// 商品Id
        /// </summary>
        private string _itemid;
        /// <summary>
        /// 商品Name
        /// </summary>
        private string _itemname;
        /// <summary>
        /// 交易类型 1 销售 2 退货 3 冲单
        /// </summary>
        private string _transtype;
        /// <summary>
        /// 零售总额
        /// </summary>
        private decimal _retailamt;
        /// <summary>
        /// 实收金额
        /// </summary>
        private decimal? _realsalesamt;
        /// <summary>
        /// 扣取金额
        /// </summary>
        private decimal? _deductamt;
        /// <summary>
        /// 扣取类型 1 金额比例 2 绝对金额
        /// </summary>
        private string _deducttype;
        /// <summary>
        /// 扣取值
        /// </summary>
        private decimal? _deductvalue;
        /// <summary>
        /// 销售单Id
        /// </summary>
        private string _transid;
        /// <summary>
        /// 销售单编码
        /// </summary>
        private string _transcode;
        /// <summary>
        /// 销售日期
        /// </summary>
        private string _transdate;
        /// <summary>
        /// 销售时间
        /// </summary>
        public string _transTime;
        /// <summary>
        /// 奖金
        /// </summary>
        private decimal? _gainamt;
        /// <summary>
        /// 销售数量
        /// </summary>
        private decimal _salesqty;
        /// <summary>
        /// 员工Id
        /// </summary>
        private string _salesmanid;
        /// <summary>
        /// 员工编码
        /// </summary>
        private string _salesmancode;
        /// <summary>
        /// 员工名称
        /// </summary>
        private string _salesmanname;
        /// <summary>
        /// 扣取公式
        /// </summary>
        private string _deductformuler;
        /// <summary>
        /// 是否同步
        /// </summary>
        private string _issyn;
        /// <summary>
        /// 扣取类型名称
        /// </summary>
        private string _deducttypename;
        /// <summary>
        /// 明细Id
        /// </summary>
        private string _transdetailid;
        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;
        /// <summary>
        /// 机构Id
        /// </summary>
        private string _storesyscode;

        /// <summary>
        /// 是否已上传
        /// </summary>		
        private int? _isupload;

        /// <summary>
        /// Exposed as CostPrice; its doc comment calls it a price.
        /// </summary>
        private decimal _costPrice;

        /// <summary>
        /// UUID
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// 门店Id
        /// </summary>
        public string StoreId
        {
            set { _storeid = value; }
            get { return _storeid; }
        }
        /// <summary>
        /// 商品Id
        /// </summary>
        public string ItemId
        {
            set { _itemid = value; }
            get { return _itemid; }
        }
        /// <summary>
        /// 商品Name
        /// </summary>
        public string ItemName
        {
            set { _itemname = value; }
            get { return _itemname; }
        }
        /// <summary>
        /// 交易类型 1 销售 2 退货 3 冲单
        /// </summary>
        public string TransType
        {
            set { _transtype = value; }
            get { return _transtype; }
        }
        /// <summary>
        /// 零售总额
        /// </summary>
        public decimal RetailAmt
        {
            set { _retailamt = value; }
            get { return _retailamt; }
        }
        /// <summary>
        /// 实收金额
        /// </summary>
        public decimal? RealSalesAmt
        {
            set { _realsalesamt = value; }
            get { return _realsalesamt; }
        }
        /// <summary>
        /// 扣取金额
        /// </summary>
        public decimal? DeductAmt
        {
            set { _deductamt = value; }
            get { return _deductamt; }
        }
        /// <summary>
        /// 扣取类型 1 金额比例 2 绝对金额
        /// </summary>
        public string DeductType
        {
            set { _deducttype = value; }
            get { return _deducttype; }
        }
        /// <summary>
        /// 扣取值
        /// </summary>
        public decimal? DeductValue
        {
            set { _deductvalue = value; }
            get { return _deductvalue; }
        }
        /// <summary>
        /// 销售单Id
        /// </summary>
        public string TransId
        {
            set { _transid = value; }
            get { return _transid; }
        }
        /// <summary>
        /// 销售单编码
        /// </summary>
        public string TransCode
        {
            set { _transcode = value; }
            get { return _transcode; }
        }
        /// <summary>
        /// 销售日期
        /// </summary>
        public string TransDate
        {
            set { _transdate = value; }
            get { return _transdate; }
        }
        /// <summary>
        /// 奖金
        /// </summary>
        public decimal? GainAmt
        {
            set { _gainamt = value; }
            get { return _gainamt; }
        }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal SalesQty
        {
            set { _salesqty = value; }
            get { return _salesqty; }
        }
        /// <summary>
        /// 员工Id
        /// </summary>
        public string SalesmanId
        {
            set { _salesmanid = value; }
            get { return _salesmanid; }
        }
        /// <summary>
        /// 员工编码
        /// </summary>
        public string SalesmanCode
        {
            set { _salesmancode = value; }
            get { return _salesmancode; }
        }
        /// <summary>
        /// 员工名称
        /// </summary>
        public string SalesmanName
        {
            set { _salesmanname = value; }
            get { return _salesmanname; }
        }
        /// <summary>
        /// 扣取公式
        /// </summary>
        public string DeductFormula
        {
            set { _deductformuler = value; }
            get { return _deductformuler; }
        }
        /// <summary>
        /// 是否同步
        /// </summary>
        public string IsSyn
        {
            set { _issyn = value; }
            get { return _issyn; }
        }
        /// <summary>
        /// 扣取类型名称
        /// </summary>
        public string DeductTypeName
        {
            set { _deducttypename = value; }
            get { return _deducttypename; }
        }
        /// <summary>
        /// 明细Id
        /// </summary>
        public string TransDetailId
        {
            set { _transdetailid = value; }
            get { return _transdetailid; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        /// <summary>
        /// 机构Id
        /// </summary>
        public string storeSysCode
        {
            set { _storesyscode = value; }
            get { return _storesyscode; }
        }

        /// <summary>
        /// 是否已上传
        /// </summary>		
        public int? isUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        /// <summary>
        /// 价格
        /// </summary>
        public decimal CostPrice
        {
            set { _costPrice = value; }
            get { return _costPrice; }
        }
        /// <summary>
        /// Backed by _transTime, which is public, so the field can also be written directly without
        /// going through this property.
        /// </summary>
        public string transTime
        {
            get { return _transTime; }
            set { _transTime = value; }
        }
        /// <summary>
        /// Nullable auto-property with no backing field, unlike the other members in this region.
        /// </summary>
        public decimal? performanceAmt { get; set; }
        #endregion Model
    }
}
