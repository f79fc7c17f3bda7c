using System;
using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{

    /// <summary>
    /// 会员充值
    /// </summary>
    [Serializable]
    public class CustRechargeLedgerMaster
    {

        #region 字段

        /// <summary>
        /// The class is marked Serializable, so renaming fields changes the serialized form.
        /// </summary>
        private string _id;
        /// <summary>
        /// 主键ID（项目+店铺+自定义方式产生）
        /// </summary>
        public string id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// This is the store the recharge belongs to.
        /// </summary>
        private string _storeId;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string storeId { get { return _storeId; } set { _storeId = value; } }

        /// <summary>
        /// storeCode is stored alongside storeId and is not derived from it here.
        /// </summary>
        private string _storecode;
        /// <summary>
        /// 店铺code
        /// </summary>
        public string storeCode { get { return _storecode; } set { _storecode = value; } }

        /// <summary>
        /// This is the terminal that made the recharge.
        /// </summary>
        private string _posid;
        /// <summary>
        /// POS收银机ID
        /// </summary>
        public string posId { get { return _posid; } set { _posid = value; } }

        /// <summary>
        /// This links the record to CustMaster.id.
        /// </summary>
        private string _custid;
        /// <summary>
        /// 客户ID
        /// </summary>
        public string custId { get { return _custid; } set { _custid = value; } }

        /// <summary>
        /// 充值时间
        /// </summary>
        public string rechargeDate { get; set; }

        /// <summary>
        /// 充值号码（可为充值单据号）
        /// </summary>
        public string rechargeNo { get; set; }

        /// <summary>
        /// 充值类计卡主键,为空则充值到会员账中
        /// </summary>
        public string rechargeType { get; set; }

        /// <summary>
        /// 充值金额
        /// </summary>
        public decimal rechargeAmt { get; set; }

        /// <summary>
        /// 充值赠送金额
        /// </summary>
        public decimal freeAmt { get; set; }

        /// <summary>
        /// 充值前余额
        /// </summary>
        public decimal preBalanceAmt { get; set; }

        /// <summary>
        /// This is free text with no format enforced.
        /// </summary>
        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get { return _remark; } set { _remark = value; } }

        /// <summary>
        /// payId, payName and payCode describe one payment method and are set together.
        /// </summary>
        private string _payid;
        /// <summary>
        /// 会员支付ID
        /// </summary>
        public string payId { get { return _payid; } set { _payid = value; } }

        /// <summary>
        /// 会员支付名称
        /// </summary>
        public string payName { get; set; }

        /// <summary>
        /// 会员支付编码
        /// </summary>
        public string payCode { get; set; }

        /// <summary>
        /// This is nullable, so "not provided" stays distinct from a payment of 0. Readers must
        /// handle null before summing.
        /// </summary>
        private decimal? _payamt;
        /// <summary>
        /// 会员支付金额
        /// </summary>
        public decimal? payAmt { get { return _payamt; } set { _payamt = value; } }

        /// <summary>
        /// 找零金额
        /// </summary>
        public decimal? payChangeAmt { get; set; }

        /// <summary>
        /// 服务人员ID
        /// </summary>
        public string salesId { get; set; }

        /// <summary>
        /// isUpload and isDelete are int flags rather than bool.
        /// </summary>
        private int _isupload;
        /// <summary>
        /// 已上传
        /// </summary>
        public int isUpload { get { return _isupload; } set { _isupload = value; } }

        private int _isdelete;
        /// <summary>
        /// 已删除
        /// </summary>
        public int isDelete { get { return _isdelete; } set { _isdelete = value; } }

        /// <summary>
        /// Times are kept as strings, with parsing left to the callers.
        /// </summary>
        private string _createdtime;
        /// <summary>
        /// 新增时间
        /// </summary>
        public string createdTime { get { return _createdtime; } set { _createdtime = value; } }

        private string _createdby;
        /// <summary>
        /// 新增人
        /// </summary>
        public string createdBy { get { return _createdby; } set { _createdby = value; } }

        private string _lastupdatetime;
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public string lastUpdateTime { get { return _lastupdatetime; } set { _lastupdatetime = value; } }

        private string _lastupdateby;
        /// <summary>
        /// 最后修改人
        /// </summary>
        public string lastUpdateBy { get { return _lastupdateby; } set { _lastupdateby = value; } }

        /// <summary>
        /// The define fields are free strings. define2's meaning is set only by its existing
        /// comment.
        /// </summary>
        private string _define1;
        /// <summary>
        /// 自定义1（备用）
        /// </summary>
        public string define1 { get { return _define1; } set { _define1 = value; } }

        private string _define2;
        /// <summary>
        /// 自定义2（积分返现卡项目前面）
        /// </summary>
        public string define2 { get { return _define2; } set { _define2 = value; } }

        /// <summary>
        /// 充值方式名称
        /// </summary>
        public string rechargeName { get; set; }

        /// <summary>
        /// 是否同步数据1是不同步
        /// </summary>
        public char isSyn { get; set; }

        /// <summary>
        /// This is the backing field for aprrovedBy. The misspelled name is the member name in use.
        /// </summary>
        private string _aprrovedBy;
        /// <summary>
        /// 转布衣授权人
        /// </summary>
        public string aprrovedBy
        {
            get { return _aprrovedBy; }
            set { _aprrovedBy = value; }
        }

        /// <summary>
        /// This is the backing field for salesmanId. The record also has salesId, which is a
        /// separate property.
        /// </summary>
        private string _salesmanId;
        /// <summary>
        /// 转布衣消费时存储的销售员
        /// </summary>
        public string salesmanId
        {
            get { return _salesmanId; }
            set { _salesmanId = value; }
        }

        /// <summary>
        /// 销售员名称
        /// </summary>
        public string salesmanName { get; set; }

        /// <summary>
        /// 销售员编码
        /// </summary>
        public string salesmanCode { get; set; }

        /// <summary>
        /// 会员cardcode
        /// </summary>
        public string custCode { get; set; }

        /// <summary>
        /// IC卡芯片码
        /// </summary>
        public string chipCode { get; set; }
        /// <summary>
        /// 会员充值活动ID
        /// </summary>
        public string rechargeactId { get; set; }

        /// <summary>
        /// 会员姓名
        /// </summary>
        public string custName { get; set; }

        /// <summary>
        /// 总充值
        /// </summary>
        public decimal ttlRecharge { get; set; }
        /// <summary>
        /// 交接班ID
        /// </summary>
        public string handoverId { get; set; }

        /// <summary>
        /// 支付账户信息
        /// </summary>
        public List<CustCardPay> custCardPays { get; set; }
        /// <summary>
        /// 充值卡积分返现会员账
        /// </summary>
        public decimal remarkCustUseAddPoint { get; set; }
        /// <summary>
        /// 会员账户储值退款 true是 false否
        /// </summary>
        public bool? isCustRefund { get; set; }

        /// <summary>
        /// 收银台专用,用在明细中行号
        /// </summary>
        public int? LineNo { get; set; }
        /// <summary>
        /// 卡种对象状态
        /// </summary>
        public DataState objectState { get; set; }

        /// <summary>
        /// 组装返回小票数据用        
        /// </summary>
        public string cashierId { get; set; }
        /// <summary>
        /// 组装返回小票数据用  
        /// </summary>
        public string cashierCode { get; set; }
        /// <summary>
        /// 组装返回小票数据用  
        /// </summary>
        public string cashierName { get; set; }


        /// <summary>
        /// 票据类型
        /// </summary>
        public string bizType { get; set; }


        /// <summary>
        /// 最少储值金额
        /// </summary>
        public decimal? minCustValue { get; set; }

        /// <summary>
        /// 本金
        /// </summary>
        public decimal? orgCzAmt { get; set; }

        /// <summary>
        /// 充值前本金
        /// </summary>
        public decimal? preOrgCzAmt { get; set; }

        /// <summary>
        /// 充值前赠送
        /// </summary>
        public decimal? preFreeAmt { get; set; }


        /// <summary>
        /// 本金赠送金额
        /// </summary>
        public RcuCzFreeAmtVo rcuCzFreeAmtVo { get; set; }

        /// <summary>
        /// 会员对象（差额充值计算）
        /// </summary>
        public CustMaster Customer { get; set; }

        /// <summary>
        /// 充值系数（差额充值计算）
        /// </summary>
        public decimal? custRecRate { get; set; }

        /// <summary>
        /// 支付渠道
        /// </summary>
        public string payChannel { get; set; }

        /// <summary>
        /// 第三方支付流水号
        /// </summary>
        public string transactionId { get; set; }

        /// <summary>
        /// 退款台账退款流水号   refundTransactionId
        /// </summary>
        public string refundTransNo { get; set; }

        /// <summary>
        /// 赠与积分
        /// </summary>
        public decimal? freePoint { get; set; } = 0.00M;

        /// <summary>
        /// 卡类支付明细(查询付款状态带回)
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public List<CustCardPay> cardleList { get; set; } = new List<CustCardPay>();

        /// <summary>
        /// 付款状态(1、2已付款),查询付款状态时由台账带回
        /// </summary>
        public int rechargeState { get; set; }

        /// <summary>
        /// 付款后余额(查询付款状态带回)
        /// </summary>
        public decimal paymentBalance { get; set; }

        /// <summary>
        /// 卡类支付合计
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public decimal ttlUseGwk { get; set; }

        #endregion
    }
}
