namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 供应商结算类
    /// </summary>
    public class VendorSettleHMaster
    {
        /// <summary>
        /// Settlement header. All properties start as null or 0, and IsUpload is not set to "N"
        /// here, so the creator must set it.
        /// </summary>
        public VendorSettleHMaster()
        {

        }

        /// <summary>
        ///   获取或设置 ID
        /// </summary>
        private string _id;
        /// <summary>
        /// ID
        /// </summary>
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        ///   获取或设置 店铺ID
        /// </summary>
        private string _storeid;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string StoreId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }

        /// <summary>
        ///   获取或设置 单据行Id
        /// </summary>
        private int _lineNo;
        /// <summary>
        /// 单据行Id
        /// </summary>
        public int LineNo
        {
            get { return _lineNo; }
            set { _lineNo = value; }
        }

        /// <summary>
        ///   获取或设置 店铺名称
        /// </summary>
        private string _storename;
        /// <summary>
        /// 店铺名称
        /// </summary>
        public string StoreName
        {

            get { return _storename; }
            set { _storename = value; }
        }

        /// <summary>
        ///   获取或设置 店铺编码
        /// </summary>
        private string _storesyscode;
        /// <summary>
        /// 店铺编码
        /// </summary>
        public string StoreSysCode
        {
            get { return _storesyscode; }
            set { _storesyscode = value; }
        }

        /// <summary>
        ///   获取或设置 供应商ID
        /// </summary>
        private string _vendorid;
        /// <summary>
        /// 供应商ID
        /// </summary>
        public string VendorId
        {
            get { return _vendorid; }
            set { _vendorid = value; }
        }

        /// <summary>
        ///   获取或设置 供应商名称
        /// </summary>
        private string _vendorname;
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string VendorName
        {

            get { return _vendorname; }
            set { _vendorname = value; }
        }

        /// <summary>
        ///   获取或设置 结算日期
        /// </summary>
        private string _settledate;
        /// <summary>
        /// 结算日期
        /// </summary>
        public string SettleDate
        {

            get { return _settledate; }
            set { _settledate = value; }
        }

        /// <summary>
        ///   获取或设置 付款方式
        /// </summary>
        private string _payid;
        /// <summary>
        /// 付款方式
        /// </summary>
        public string PayId
        {

            get { return _payid; }
            set { _payid = value; }
        }

        /// <summary>
        ///   获取或设置 付款方式编码
        /// </summary>
        private string _paycode;
        /// <summary>
        /// 付款方式编码
        /// </summary>
        public string PayCode
        {
            get { return _paycode; }
            set { _paycode = value; }
        }

        /// <summary>
        ///   获取或设置 付款方式名称
        /// </summary>
        private string _payname;
        /// <summary>
        /// 付款方式名称
        /// </summary>
        public string PayName
        {

            get { return _payname; }
            set { _payname = value; }
        }

        /// <summary>
        ///   获取或设置 总付款金额
        /// </summary>
        private decimal _ttlpayamt;
        /// <summary>
        /// 总付款金额
        /// </summary>
        public decimal TtlPayAmt
        {

            get { return _ttlpayamt; }
            set { _ttlpayamt = value; }
        }

        /// <summary>
        ///   获取或设置 赠送预付款金额
        /// </summary>
        private decimal _ttlfreepayamt;
        /// <summary>
        /// 赠送预付款金额
        /// </summary>
        public decimal TtlFreePayAmt
        {

            get { return _ttlfreepayamt; }
            set { _ttlfreepayamt = value; }
        }

        /// <summary>
        ///   获取或设置 结算备注
        /// </summary>
        private string _settleremark;
        /// <summary>
        /// 结算备注
        /// </summary>
        public string SettleRemark
        {
            get { return _settleremark; }
            set { _settleremark = value; }
        }

        /// <summary>
        ///   获取或设置 审核状态（0：未审核 1：已审核）
        /// </summary>
        private string _approvedstatus;
        /// <summary>
        /// 审核状态（0：未审核 1：已审核）
        /// </summary>
        public string ApprovedStatus
        {
            get { return _approvedstatus; }
            set { _approvedstatus = value; }
        }

        /// <summary>
        ///   获取或设置 审核日期
        /// </summary>
        private string _approveddate;
        /// <summary>
        /// 审核日期
        /// </summary>
        public string ApprovedDate
        {
            get { return _approveddate; }
            set { _approveddate = value; }
        }

        /// <summary>
        ///   获取或设置 操作员工ID
        /// </summary>
        private string _staffid;
        /// <summary>
        /// 操作员工ID
        /// </summary>
        public string StaffId
        {
            get { return _staffid; }
            set { _staffid = value; }
        }

        /// <summary>
        ///   获取或设置 操作员工姓名
        /// </summary>
        private string _staffname;
        /// <summary>
        /// 操作员工姓名
        /// </summary>
        public string StaffName
        {

            get { return _staffname; }
            set { _staffname = value; }
        }

        /// <summary>
        ///   获取或设置 删除标识
        /// </summary>
        private string _isdelete;
        /// <summary>
        /// 删除标识
        /// </summary>
        public string IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }

        /// <summary>
        /// 初始化时用此字段表示是否向服务器上传：N  初始化记得赋默认值: N
        /// </summary>
        private string _isupload;
        /// <summary>
        /// Null until assigned, since no default is set here.
        /// </summary>
        public string IsUpload
        {

            get { return _isupload; }
            set { _isupload = value; }
        }

        /// <summary>
        ///   获取或设置 创建时间
        /// </summary>
        private string _createdtime;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreatedTime
        {

            get { return _createdtime; }
            set { _createdtime = value; }
        }

        /// <summary>
        ///   获取或设置 创建人
        /// </summary>
        private string _createdby;
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        /// <summary>
        ///   获取或设置 更新时间
        /// </summary>
        private string _lastupdatetime;
        /// <summary>
        /// 更新时间
        /// </summary>
        public string LastUpdateTime
        {

            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }

        /// <summary>
        ///   获取或设置 更新人
        /// </summary>
        private string _lastupdateby;
        /// <summary>
        /// 更新人
        /// </summary>
        public string LastUpdateBy
        {

            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }

        /// <summary>
        /// 结算单据号
        /// </summary>
        private string _settleNo;

        public string SettleNo
        {
            get { return _settleNo; }
            set { _settleNo = value; }
        }

        /// <summary>
        /// 原采购单编码
        /// </summary>
        private string _purchasecode;

        public string PurchaseCode
        {
            get { return _purchasecode; }
            set { _purchasecode = value; }
        }

        /// <summary>
        /// 原采购单类型
        /// </summary>
        private string _purchasetype;

        public string PurchaseType
        {
            get { return _purchasetype; }
            set { _purchasetype = value; }
        }

        /// <summary>
        /// 采购单类型名称
        /// </summary>
        private string _purchaseTypeName;
        public string PurchaseTypeName
        {
            get { return _purchaseTypeName; }
            set { _purchaseTypeName = value; }
        }

        /// <summary>
        /// 采购单总金额
        /// </summary>
        private decimal _purchasettlamt;

        /// <summary>
        /// The header repeats the purchase and settled totals that the detail lines also carry;
        /// nothing here keeps them in step.
        /// </summary>
        public decimal PurchaseTTLAmt
        {
            get { return _purchasettlamt; }
            set { _purchasettlamt = value; }
        }

        /// <summary>
        /// 已经设置结算金额
        /// </summary>
        private decimal _settleTtlPayAmt;
        public decimal SettleTtlPayAmt
        {
            get { return _settleTtlPayAmt; }
            set { _settleTtlPayAmt = value; }
        }

        /// <summary>
        /// 已经设置赠送预付款金额
        /// </summary>
        private decimal _settleTtlFreeAmt;
        public decimal SettleTtlFreeAmt
        {
            get { return _settleTtlFreeAmt; }
            set { _settleTtlFreeAmt = value; }
        }

        /// <summary>
        /// 创建人名称
        /// </summary>
        private string _createdByName;
        public string CreatedByName
        {
            get { return _createdByName; }
            set { _createdByName = value; }
        }

        /// <summary>
        /// 更新人名称
        /// </summary>
        private string _lastUpdateByName;
        public string LastUpdateByName
        {
            get { return _lastUpdateByName; }
            set { _lastUpdateByName = value; }
        }

        /// <summary>
        /// 审核人
        /// </summary>
        private string _approvedBy;
        public string ApprovedBy
        {
            get { return _approvedBy; }
            set { _approvedBy = value; }
        }

        /// <summary>
        /// 审核人名称
        /// </summary>
        private string _approvedByName;
        public string ApprovedByName
        {
            get { return _approvedByName; }
            set { _approvedByName = value; }
        }

        /// <summary>
        /// （要求全部结算完毕） 供应商结算状态 0： 已结算（0）付款单   未结算（1） 付款单   部分结算（2）付款单
        /// </summary>
        private string _settleStatus;

        /// <summary>
        /// A string here, while the detail line stores the same status as an int.
        /// </summary>
        public string SettleStatus
        {
            get { return _settleStatus; }
            set { _settleStatus = value; }
        }

        /// <summary>
        /// 审核状态，0未审核，1已审核
        /// </summary>
        public string StatusType
        {
            // Only "0" and "1" have labels; null or any other value shows as an empty string.
            get { if (_approvedstatus == "0") { return "未审核"; } else if (_approvedstatus == "1") { return "已审核"; } return ""; }

        }

        /// <summary>
        /// 状态类型  add新增 update更新 delete删除
        /// </summary>
        public DataState ObjectState { get; set; }

    }
}
