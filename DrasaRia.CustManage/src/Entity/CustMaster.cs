using System;
using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 客户类
    /// </summary>
    [Serializable]
    public class CustMaster
    {
        #region

        /// <summary>
        /// The class is marked Serializable, so renaming or retyping fields changes the serialized
        /// form.
        /// </summary>
        private string _id;
        /// <summary>
        /// 客户ID
        /// </summary>
        public string id { get { return _id; } set { _id = value; } }

        private string _storeId;
        /// <summary>
        /// 店铺ID
        /// </summary>
        public string storeId { get { return _storeId; } set { _storeId = value; } }

        private string _issuestoreId;
        /// <summary>
        /// 开卡门店ID
        /// </summary>
        public string issueStoreId { get { return _issuestoreId; } set { _issuestoreId = value; } }

        private string _custcode;
        /// <summary>
        /// 客户编码（总部统一分配方式）
        /// </summary>
        public string custCode { get { return _custcode; } set { _custcode = value; } }

        private string _custname;
        /// <summary>
        /// 客户姓名
        /// </summary>
        public string custName { get { return _custname; } set { _custname = value; } }

        private string _custmobile;
        /// <summary>
        /// 客户手机
        /// </summary>
        public string custMobile { get { return _custmobile; } set { _custmobile = value; } }

        private string _gradeId;
        /// <summary>
        /// 客户等级ID
        /// </summary>
        public string gradeId { get { return _gradeId; } set { _gradeId = value; } }

        private string _sex;
        /// <summary>
        /// 客户性别（1:男  0:女）
        /// </summary>
        public string sex { get { return _sex; } set { _sex = value; } }


        private string _joindate;
        /// <summary>
        /// 加入日期
        /// </summary>
        public string joinDate { get { return _joindate; } set { _joindate = value; } }

        private string _birthday;
        /// <summary>
        /// 客户生日
        /// </summary>
        public string birthDay { get { return _birthday; } set { _birthday = value; } }

        private string _email;
        /// <summary>
        /// email
        /// </summary>
        public string email { get { return _email; } set { _email = value; } }

        private string _addr;
        /// <summary>
        /// 地址
        /// </summary>
        public string addr { get { return _addr; } set { _addr = value; } }

        private string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get { return _remark; } set { _remark = value; } }

        private string _memberstartdate;
        /// <summary>
        /// 会员有效开始日期
        /// </summary>
        public string memberStartDate { get { return _memberstartdate; } set { _memberstartdate = value; } }

        private string _memberenddate;
        /// <summary>
        /// 会员有效截止日期
        /// </summary>
        public string memberEndDate { get { return _memberenddate; } set { _memberenddate = value; } }

        private string _status;
        /// <summary>
        /// 客户状态
        /// </summary>
        public string status { get { return _status; } set { _status = value; } }

        /// <summary>
        /// 状态名称
        /// </summary>
        public string statusName
        {
            get
            {
                // Only "N" counts as disabled. Null, empty or any other status shows as enabled.
                if (status == "N")
                {
                    return "停用";
                }
                else
                {
                    return "启用";
                }
            }
        }

        private int _isdelete;
        /// <summary>
        /// 删除标识
        /// </summary>
        public int isDelete { get { return _isdelete; } set { _isdelete = value; } }

        private int _isupload;
        /// <summary>
        /// 已上传标识
        /// </summary>
        public int isUpload { get { return _isupload; } set { _isupload = value; } }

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

        private string _password;
        /// <summary>
        /// 密码
        /// </summary>
        public string password { get { return _password; } set { _password = value; } }

        /// <summary>
        /// 性别名称
        /// </summary>
        public string sexName
        {
            get
            {
                // Only "1" maps to male. Null, empty or any other value shows as female.
                if (sex == "1")
                {
                    return "男";
                }
                else
                {
                    return "女";
                }
            }
        }

        private string _gradeName;
        /// <summary>
        /// 等级名称
        /// </summary>
        public string gradeName
        {
            get { return _gradeName; }
            set { _gradeName = value; }
        }

        /// <summary>
        /// 客户会员折扣类型（1  无折扣 ，2  自动打折 ,3 指定打折,4零售价，5平台促销优惠，6选择促销优惠）
        /// </summary>
        public string discountType { get; set; }

        /// <summary>
        /// 客户会员折扣类型枚举
        /// </summary>
        public DisTypeEnum DisCountType
        {
            get
            {
                // When discountType is null or empty, the result stays Zero.
                DisTypeEnum p = DisTypeEnum.Zero;
                if (!string.IsNullOrEmpty(discountType))
                {

                    // "1" to "5" map to One to Five. Any other non-empty string, not only "6",
                    // maps to Six.
                    if (discountType.Equals("1"))
                    {
                        p = DisTypeEnum.One;
                    }
                    else if (discountType.Equals("2"))
                    {
                        p = DisTypeEnum.Two;
                    }
                    else if (discountType.Equals("3"))
                    {
                        p = DisTypeEnum.Three;
                    }
                    else if (discountType.Equals("4"))
                    {
                        p = DisTypeEnum.Four;
                    }
                    else if (discountType.Equals("5"))
                    {
                        p = DisTypeEnum.Five;
                    }
                    else
                    {
                        p = DisTypeEnum.Six;
                    }
                }
                return p;
            }
        }

        private string _chipcode;
        /// <summary>
        /// IC卡芯片码
        /// </summary>
        public string chipCode
        {
            get { return _chipcode; }
            set { _chipcode = value; }
        }

        /// <summary>
        /// 是否是（批发会员）在此会员等级里设置
        /// </summary>
        public string isWhole { get; set; } = "0";

        /// <summary>
        /// 客户会员批发会员价类型
        /// </summary>
        public string wholePriceType { get; set; } = "1";
        /// <summary>
        /// 客户会员批发会员价类型枚举
        /// </summary>
        public WholeTypeEnum WholePriceType
        {
            get
            {
                // When wholePriceType is null or empty, the result stays One. The property
                // defaults to "1" below.
                WholeTypeEnum p = WholeTypeEnum.One;
                if (!string.IsNullOrEmpty(wholePriceType))
                {
                    // "1" to "4" map to One to Four. Other non-empty values go to the else branch.
                    if (wholePriceType.Equals("1"))
                    {
                        p = WholeTypeEnum.One;
                    }
                    else if (wholePriceType.Equals("2"))
                    {
                        p = WholeTypeEnum.Two;
                    }
                    else if (wholePriceType.Equals("3"))
                    {
                        p = WholeTypeEnum.Three;
                    }
                    else if (wholePriceType.Equals("4"))
                    {
                        p = WholeTypeEnum.Four;
                    }
                    else
                    {
                        p = WholeTypeEnum.Five;
                    }
                }
                return p;
            }
        }

        /// <summary>
        /// 客户会员是否有积分(1   有积分   0  无积分)
        /// </summary>
        public int? isPoint { get; set; }

        /// <summary>
        /// 等级行号（序号）
        /// </summary>
        public int lineNo { get; set; }

        /// <summary>
        /// 会员折扣
        /// </summary>
        public decimal? discountRate { get; set; }

        /// <summary>
        /// 客户积分总分
        /// </summary>
        public decimal ttlPoints { get; set; }

        /// <summary>
        /// 最少储值金额
        /// </summary>
        public decimal? minCustValue { get; set; }

        /// <summary>
        /// 客户充值总金额
        /// </summary>
        public decimal ttlRecharge { get; set; }

        /// <summary>
        /// 客户可用充值总金额
        /// </summary>
        public decimal ttlUseRecharge
        {
            get
            {
                // A null minCustValue counts as 0. For example, a balance of 100 with a minimum of
                // 30 gives 70 usable, while 20 with a minimum of 30 gives 0, so the result is
                // never negative.
                if ((ttlRecharge - (minCustValue ?? 0)) > 0)
                {
                    return ttlRecharge - (minCustValue ?? 0);
                }
                else
                {
                    return 0;
                }
            }
            // Setting the usable amount sets the balance it comes from; a value equal to the
            // current usable amount (as a JSON round trip gives back) changes nothing.
            set
            {
                if (value != ttlUseRecharge)
                {
                    ttlRecharge = value + (minCustValue ?? 0);
                }
            }
        }

        /// <summary>
        /// 客户会员对象状态
        /// </summary>
        public DataState objectState { get; set; }

        /// <summary>
        /// QQ号码
        /// </summary>
        public string qq { get; set; }

        /// <summary>
        /// 同步项目的EDGY数据值
        /// </summary>
        public int shardingDB { get; set; }

        /// <summary>
        /// 系统更新时间
        /// </summary>
        public string sysUpdateTime { get; set; }

        /// <summary>
        /// 转布衣授权人
        /// </summary>
        public string aprrovedBy { get; set; }

        /// <summary>
        /// 转布衣授权姓名
        /// </summary>
        public string aprrovedByName { get; set; }

        /// <summary>
        /// 充值单号
        /// </summary>
        public string rechargeNo { get; set; }

        /// <summary>
        /// 人脸图片
        /// </summary>
        public System.Drawing.Image actImage { get; set; }

        /// <summary>
        /// 是否选择
        /// </summary>
        private bool _check;
        /// <summary>
        /// This is a UI selection flag. It is not part of the stored member record.
        /// </summary>
        public bool check { get { return _check; } set { _check = value; } }

        /// <summary>
        /// 卡数量
        /// </summary>
        public int cardCount { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string storeName { get; set; }

        /// <summary>
        /// Defaults to "0", so a new object reports that charging the account is not allowed until
        /// a value is set.
        /// </summary>
        private string _chargeAccount = "0";
        /// <summary>
        /// 允许充值账户  false：否（不许） true：是（允许）
        /// </summary>
        public string chargeAccount
        {
            get { return _chargeAccount; }
            set { _chargeAccount = value; }
        }

        /// <summary>
        /// The spelling "Amout" is the member name as used elsewhere. Renaming it would break
        /// callers and any serialized data.
        /// </summary>
        private decimal _chargeMaxAmout;
        /// <summary>
        /// 允许充值最大额 
        /// </summary>
        public decimal chargeMaxAmout
        {
            get { return _chargeMaxAmout; }
            set { _chargeMaxAmout = value; }
        }

        /// <summary>
        /// 是否允许充值账户
        /// </summary>
        public bool IsChargeAccount
        {
            get
            {
                // Null, empty or "0" means not allowed. Any other string counts as allowed,
                // because only "0" is tested.
                if (!string.IsNullOrEmpty(chargeAccount ?? "") && !chargeAccount.Equals("0"))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 是否允许充值账户名称
        /// </summary>
        public string ChargeAccountName
        {
            get
            {
                // This must apply the same rule as IsChargeAccount so that the label and the flag
                // agree.
                if (!string.IsNullOrEmpty(chargeAccount ?? "") && !chargeAccount.Equals("0"))
                {
                    return "允许";
                }
                return "不许";
            }
        }

        /// <summary>
        /// 客户联系人电话
        /// </summary>
        public string custTel { get; set; }
        /// <summary>
        /// 会员更多1备注
        /// </summary>
        public string custDefine1 { get; set; }
        /// <summary>
        /// 会员更多2备注
        /// </summary>
        public string custDefine2 { get; set; }

        /// <summary>
        /// 客户会员标签ID
        /// </summary>
        private string _custlableid;
        public string custLableId
        {
            get { return _custlableid; }
            set { _custlableid = value; }
        }

        /// <summary>
        /// 可购买卡种数
        /// </summary>
        public int shoppingCardCount { get; set; }

        /// <summary>
        /// 可购买卡种信息
        /// </summary>
        public List<CustShoppingCard> shoppingCards { get; set; }

        /// <summary>
        /// 可购买卡种分类信息
        /// </summary>
        public Dictionary<string, List<ShoppingCardCate>> shoppingCardsCateMap { get; set; }
        /// <summary>
        /// 可用优惠券数量
        /// </summary>
        public int? couponCount { get; set; }
        /// <summary>
        /// 可用优惠券列表
        /// </summary>
        public List<DrasaRia.ItemManage.Entity.PosCoupondetail> couponList { get; set; }
        /// <summary>
        /// 客户头像路径
        /// </summary>
        public string custImagePath { get; set; }

        /// <summary>
        /// 微信会员码
        /// </summary>
        public string WxCustCode { get; set; }
        /// <summary>
        /// 是否允许充值
        /// </summary>
        public string allowRecharge { get; set; }
        /// <summary>
        /// 是否允许过期
        /// </summary>
        public string custOpenExpire { get; set; }
        /// <summary>
        /// 过期天数
        /// </summary>
        public int? custValidDate { get; set; }
        /// <summary>
        /// 会员编号前台显示用
        /// </summary>
        public string custCodeHidden { get; set; }

        /// <summary>
        /// 会员姓名前台显示用
        /// </summary>
        public string custNameHidden { get; set; }

        /// <summary>
        /// 会员手机号前台显示用 
        /// </summary>
        public string custMobileHidden { get; set; }

        /// <summary>
        /// 会员总充值前台显示用 
        /// </summary>
        public string ttlrechargeHidden { get; set; }

        /// <summary>
        /// 会员总积分前台显示用即使充值前台显示用 
        /// </summary>
        public string ttlpointsHidden { get; set; }

        /// <summary>
        /// 微信会员码隐藏字段
        /// </summary>
        public string wxCustCodeHidden { get; set; }

        /// <summary>
        /// 门店系统Code
        /// </summary>
        public string storeSysCode { get; set; }

        /// <summary>
        /// 超级会员CustId 2.0增加
        /// </summary>
        public string superCustId { get; set; }

        /// <summary>
        /// 超级会员卡号 2.0增加
        /// </summary>
        public string superCustCardNo { get; set; }

        /// <summary>
        /// 是否面部识别
        /// </summary>
        public bool FaceRecognition { get; set; }

        /// <summary>
        /// 不允许办理的卡项目编码
        /// </summary>
        public List<string> stCardItemCodeList { get; set; }

        /// <summary>
        /// 销售员
        /// </summary>
        public string salesManId { get; set; }
        /// <summary>
        /// 押金(4.0 -- 计次任务：优化充值记录和交易记录) 
        /// </summary>
        public string foregiftAmt { get; set; }
        /// <summary>
        /// 赋值用(4.0 -- 计次任务：优化充值记录和交易记录) 
        /// </summary>
        public CustRechargeLedgerMaster posCustrechargeledger { get; set; }

        /// <summary>
        /// 赋值用(4.0 -- 计次任务：优化充值记录和交易记录) 
        /// </summary>
        public CustgiftpackageledgerMaster posCustgiftpackageledger { get; set; }

        /// <summary>
        /// 赋值用(4.0 -- 计次任务：优化充值记录和交易记录) 
        /// </summary>
        public List<CustreChargeactItemListMaster> posCustrechargeactItemList { get; set; }

        /// <summary>
        /// 总充值原金额（本金）
        /// </summary>
        public decimal? ttlOrgCzAmt { get; set; }

        /// <summary>
        /// 总充值原金额（累计本金，本金+赠送）
        /// </summary>
        public decimal? allOrgCzAmt { get; set; }

        /// <summary>
        /// 赠送总额
        /// </summary>
        public decimal? ttlFreeAmt { get; set; }

        /// <summary>
        /// 充值累计赠送额
        /// </summary>
        public decimal? allFreeAmt { get; set; }

        /// <summary>
        /// 会员账户储值 页面显示（-1 为不显示）
        /// </summary>
        public decimal ttlChargeAccount { get; set; } = 0.00M;

        /// <summary>
        /// 会员卡类账户(4.0 计件任务) 页面显示（-1 为不显示）
        /// </summary>
        public decimal ttlscRemainAmt { get; set; } = 0.00M;

        /// <summary>
        /// 客户消费不允许领取key盘（4.0 计件任务自主化）
        /// </summary>
        public bool isKeyboard { get; set; }

        /// <summary>
        /// 限时次总数[总]
        /// </summary>
        public decimal? limitTimesNum { get; set; } = 0.00M;

        /// <summary>
        /// 总周期额度次[总]
        /// </summary>
        public decimal? ttlTimesNum { get; set; } = 0.00M;

        /// <summary>
        /// 排除商品(4.0888 计次会员排除商品群)
        /// </summary>
        public string excludeItem { get; set; }
        /// <summary>
        /// 实收金额
        /// </summary>
        public decimal custPayAmt { get; set; }

        #endregion
    }

    /// <summary>
    /// 客户卡类明细类
    /// </summary>
    [Serializable]
    public class CustShoppingCard
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 门店Id
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 会员Id
        /// </summary>
        public string custId { get; set; }
        /// <summary>
        /// 开卡日期
        /// </summary>
        public string sCardCreatedDate { get; set; }
        /// <summary>
        /// 储值卡Id
        /// </summary>
        public string sCardId { get; set; }
        /// <summary>
        /// 储值卡名称
        /// </summary>
        public string sCardIdName { get; set; }
        /// <summary>
        /// 卡有效日期起
        /// </summary>
        public string startDate { get; set; }
        /// <summary>
        /// 卡有效日期止
        /// </summary>
        public string endDate { get; set; }
        /// <summary>
        /// 开卡金额 (充值原额)
        /// </summary>
        public decimal sCardAmt { get; set; } = 0.00M;
        /// <summary>
        /// 卡剩余额
        /// </summary>
        public decimal sCardBalanceAmt { get; set; } = 0.00M;

        /// <summary>
        /// 待赎回金额
        /// </summary>
        public decimal waitFreeAmt { get; set; } = 0.00M;
        /// <summary>
        /// 是否可用（0-失效 1-有效）
        /// </summary>
        public int isDelete { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy { get; set; }
        /// <summary>
        /// 创建人名称
        /// </summary>
        public string createdByName { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string remark { get; set; }
        /// <summary>
        /// 数据系统更新时间
        /// </summary>
        public string sysUpdateTime { get; set; }

    }

    /// <summary>
    /// 计卡与商品类型类
    /// </summary>
    [Serializable]
    public class ShoppingCardCate
    {
        /// <summary>
        /// 主键
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 关联计卡消费(客户计卡)ID
        /// </summary>
        public string refCardId { get; set; }
        /// <summary>
        /// 关联门店ID
        /// </summary>
        public string refStoreId { get; set; }
        /// <summary>
        /// 类型ID
        /// </summary>
        public string cateId { get; set; }
        /// <summary>
        /// 类型名称
        /// </summary>
        public string cateName { get; set; }
        /// <summary>
        /// 删除标识（0-失效 1-有效）
        /// </summary>
        public int isDelete { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string createdTime { get; set; }
        /// <summary>
        /// 创建人
        /// </summary>
        public string createdBy { get; set; }
        /// <summary>
        /// 数据系统更新时间
        /// </summary>
        public string sysUpdateTime { get; set; }

    }

    /// <summary>
    /// 会员卡类付款方式类
    /// </summary>
    [Serializable]
    public class CustCardPay
    {

        /// <summary>
        /// 付款方式编码
        /// </summary>
        public string PayCode { get; set; }
        /// <summary>
        /// 会员卡类ID
        /// </summary>
        public string CardId { get; set; }
        /// <summary>
        /// 会员卡类名称
        /// </summary>
        public string CardName { get; set; }
        /// <summary>
        /// 会员卡类Id
        /// </summary>
        public string CustCardId { get; set; }
        /// <summary>
        /// 付款方式类别
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// 组付款方式类型 (AD:计卡余额,KE:卡类余额-0.0.9)
        /// </summary>
        public string GroupPayCode { get; set; } = "AD";

        /// <summary>
        /// 支付本金(-0.0.9)
        /// </summary>
        public decimal PayAmt { get; set; } = 0.00M;

        /// <summary>
        /// 卡类可用支付金额(查询付款状态带回)
        /// </summary>
        public List<decimal> canUsePay { get; set; }

    }

    /// <summary>
    /// 自动产生会员编号对象
    /// </summary>
    public class ReturnCustCodeSelfNumSetting
    {
        /// <summary>
        /// 自动产生会员编号标识
        /// </summary>
        public string custCodePrefixVal { get; set; }
        /// <summary>
        /// 自编号   1是 0否
        /// </summary>
        public string isSelfNum { get; set; }
        /// <summary>
        /// 会员前缀编号
        /// </summary>
        public string custCodePrefix { get; set; }
        /// <summary>
        /// 会员编号
        /// </summary>
        public string custCode { get; set; }
    }
    /// <summary>
    /// 会员积分储值展示
    /// </summary>
    public class CustPointBalanceModel
    {
        /// <summary>
        /// These fields mirror the point and recharge balance record. ttlpoints and ttlrecharge are
        /// nullable here, unlike CustMaster.
        /// </summary>
        public string id { get; set; }
        public string custId { get; set; }
        public string custCode { get; set; }
        public string custName { get; set; }
        public decimal? ttlpoints { get; set; }//'会员积分金额'
        public decimal? ttlrecharge { get; set; }//'会员充值金额'
        public string storeId { get; set; }//'店铺ID'
        public string createdTime { get; set; }//'新增时间'
        public string createdBy { get; set; }//'新增人'
        public string lastUpdateTime { get; set; }//'最后修改时间'
        public string lastUpdateBy { get; set; }//'最后修改人'

        /// <summary>
        /// Defaults to "0", meaning not uploaded, so new objects are treated as not yet synced.
        /// </summary>
        private string _issyn = "0";

        /// <summary>
        /// 是否上传（0未上传，1已上传）
        /// </summary>
        public string isSyn
        {
            get { return _issyn; }
            set { _issyn = value; }
        }
        /// <summary>
        /// 是否删除（0 未删除，1已删除）
        /// </summary>
        public int isDelete { get; set; }
        /// <summary>
        /// 是否上传（0未上传，1已上传）
        /// </summary>
        public int isUpload { get; set; }
    }
    /// <summary>
    /// 会员保存返回接受对象
    /// </summary>
    public class CustResultJosnToData
    {
        /// <summary>
        /// 若successful字段为假时才有返回
        /// </summary>
        public string msg { get; set; }
        /// <summary>
        /// 返回码
        /// </summary>
        public string code { get; set; }
        /// <summary>
        /// 课程错误码(新增课程错误时才有)
        /// </summary>
        public string errorCode { get; set; }
        /// <summary>
        /// 会员信息
        /// </summary>
        public CustMaster data { get; set; }
    }
}
