namespace DrasaRia.StockManage.Entity
{
    /// <summary>
    /// 供应商应付款详情
    /// </summary>
    public class VendorSettleDetailMaster
    {
        /// <summary>
        /// 供应商结算明细实体
        /// </summary>
        public VendorSettleDetailMaster()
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

            // One settlement detail line links a settlement to a source document; the amounts are
            // decimals and default to 0 when unset.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        ///   获取或设置 结算ID
        /// </summary>
        private string _settleid;
        /// <summary>
        /// 结算ID
        /// </summary>
        public string SettleId
        {

            get { return _settleid; }
            set { _settleid = value; }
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
        ///   获取或设置 单据ID
        /// </summary>
        private string _transid;
        /// <summary>
        /// 单据ID
        /// </summary>
        public string TransId
        {

            get { return _transid; }
            set { _transid = value; }
        }

        /// <summary>
        ///   获取或设置 单据编码
        /// </summary>
        private string _transcode;
        /// <summary>
        /// 单据编码
        /// </summary>
        public string TransCode
        {

            get { return _transcode; }
            set { _transcode = value; }
        }

        /// <summary>
        ///   获取或设置 单据类型（PO/EO）
        /// </summary>
        private string _transtype;
        /// <summary>
        /// 单据类型（PO/EO）
        /// </summary>
        public string TransType
        {

            get { return _transtype; }
            set { _transtype = value; }
        }

        /// <summary>
        ///   获取或设置 单据类型名称（进货单/采购退单）
        /// </summary>
        private string _transtypename;
        /// <summary>
        /// 单据类型名称（进货单/采购退单）
        /// </summary>
        public string TransTypeName
        {

            get { return _transtypename; }
            set { _transtypename = value; }
        }

        /// <summary>
        ///   获取或设置 单据总金额
        /// </summary>
        private decimal _transttlamt;
        /// <summary>
        /// 单据总金额
        /// </summary>
        public decimal TransTtlAmt
        {

            // The current amounts sit beside the totals and the amounts already settled; this type
            // does not check them against each other.
            get { return _transttlamt; }
            set { _transttlamt = value; }
        }

        /// <summary>
        ///   获取或设置 本单已结算金额
        /// </summary>
        private decimal _alreadypayamt;
        /// <summary>
        /// 本单已结算金额
        /// </summary>
        public decimal AlreadyPayAmt
        {

            get { return _alreadypayamt; }
            set { _alreadypayamt = value; }
        }

        /// <summary>
        ///   获取或设置 本单已结算赠送预付款金额
        /// </summary>
        private decimal _alreadyfreeamt;
        /// <summary>
        /// 本单已结算赠送预付款金额
        /// </summary>
        public decimal AlreadyFreeAmt
        {

            get { return _alreadyfreeamt; }
            set { _alreadyfreeamt = value; }
        }

        /// <summary>
        ///   获取或设置 当前结算金额
        /// </summary>
        private decimal _currentpayamt;
        /// <summary>
        /// 当前结算金额
        /// </summary>
        public decimal CurrentPayAmt
        {

            get { return _currentpayamt; }
            set { _currentpayamt = value; }
        }

        /// <summary>
        ///   获取或设置 当前赠送预付款金额
        /// </summary>
        private decimal _currentfreeamt;
        /// <summary>
        /// 当前赠送预付款金额
        /// </summary>
        public decimal CurrentFreeAmt
        {

            get { return _currentfreeamt; }
            set { _currentfreeamt = value; }
        }

        /// <summary>
        ///   获取或设置 备注
        /// </summary>
        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {

            get { return _remark; }
            set { _remark = value; }
        }

        /// <summary>
        ///   获取或设置 删除标志
        /// </summary>
        private string _isdelete;
        /// <summary>
        /// 删除标志
        /// </summary>
        public string IsDelete
        {

            get { return _isdelete; }
            set { _isdelete = value; }
        }

        /// <summary>
        ///   获取或设置 上传标志
        /// </summary>
        private string _isupload;
        /// <summary>
        /// 上传标志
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
        /// （要求全部结算完毕）采购单结算状态 0： 已结算（0）付款单   未结算（1） 付款单   部分结算（2）付款单
        /// </summary>
        private int _settleStatus;
        /// <summary>
        /// Stored as int here, while VendorSettleHMaster.SettleStatus is a string, so comparisons
        /// between the two need a conversion.
        /// </summary>
        public int SettleStatus
        {
            get { return _settleStatus; }
            set { _settleStatus = value; }
        }

        /// <summary>
        /// 用于表示未设置结算的金额
        /// </summary>
        public decimal _handleAmy;
        /// <summary>
        /// A public field with the same value backs this property, so either one can be written.
        /// </summary>
        public decimal HandleAmy
        {
            get { return _handleAmy; }
            set { _handleAmy = value; }
        }

        /// <summary>
        /// 用于标识父  供应商采购结算ID(用于修改和删除判断数据来源 )
        /// </summary>
        public string _phId;
        /// <summary>
        /// Public backing field; PHid and _phId always hold the same value.
        /// </summary>
        public string PHid
        {
            get { return _phId; }
            set { _phId = value; }

        }

        /// <summary>
        /// 结算状态名称
        /// </summary>
        string _settleStatusName;
        /// <summary>
        /// Set separately from SettleStatus; nothing here keeps the name in step with the code.
        /// </summary>
        public string SettleStatusName
        {
            get { return _settleStatusName; }
            set { _settleStatusName = value; }
        }

        /// <summary>
        /// 状态类型  add新增 update更新 delete删除
        /// </summary>
        public DataState ObjectState { get; set; }
    }
}
