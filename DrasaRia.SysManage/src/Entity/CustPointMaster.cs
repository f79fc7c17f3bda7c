/*
 * Holds the customer point and stored-value settings as one object keyed by the constant
 * ParamType. Most options are stored as "0"/"1" strings with defaults, and read-only bool or enum
 * properties turn those strings into flags for callers. The flag properties read their strings in
 * different ways: some accept any non-empty value other than "0", some need exactly "1", and two
 * return true when the string is empty. ConsumeAmt is the one value whose reading depends on
 * another setting, ByPointType.
 */
using DrasaRia.Common;


namespace DrasaRia.SysManage.Entity
{
    public class CustPointMaster
    {

        /// <summary>
        /// Backing field for ByPointType. The property only passes values through and does no range
        /// check, so any int is kept, including values other than the 0 and 1 named in its summary;
        /// ConsumeAmt also tests for 3.
        /// </summary>
        private int _byPointType;
        /// <summary>
        /// 必须通过此方法才能获取到积分规则，属性的名字千万不要改动了！
        /// 积分规则类型：0代表按顾客实付获得积分；
        /// 1代表按新的规则获取积分，可以设置门店的。属性里面的 _byPointType 变量必须要保留，序列化。
        /// </summary>
        public int ByPointType
        {
            get { return _byPointType; }
            set { _byPointType = value; }
        }

        /// <summary>
        /// Backing field for ByPointScope; the field is spelled _byPointScop while the property is
        /// ByPointScope. Values pass through unchecked, so anything outside 0–3 is stored as given.
        /// </summary>
        private int _byPointScop;
        /// <summary>
        /// 必须通过此方法才能获取到积分规则，属性的名字千万不要改动了！
        /// 积分规则计算范围：0小票金额：ABXRECORD.AMOUNT ; 1商品金额：ABXRECORD.SALEAMT ；2类别金额;3应收金额：ABXRECORD.APAYAMT
        /// </summary>
        public int ByPointScope
        {
            get { return _byPointScop; }
            set { _byPointScop = value; }
        }

        private decimal _consumeAmt;
        /// <summary>
        /// 消费X元
        /// </summary>
        public decimal ConsumeAmt
        {
            // The getter hides the stored amount unless the point type uses it, but it does not
            // clear it.
            get
            {
                // Only point types 0 and 3 expose the amount. Example: set ConsumeAmt = 10 and
                // ByPointType = 1, and the getter reads 0; set ByPointType back to 0, and it reads
                // 10 again.
                if (ByPointType == 0 || ByPointType == 3)
                {
                    return _consumeAmt;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // The setter stores the value whatever ByPointType is, so the amount survives
                // while the type is switched.
                _consumeAmt = value;
            }
        }

        private string _lastupdateby;
        /// <summary>
        /// Plain pass-through to _lastupdateby with no default, so it stays null until assigned.
        /// </summary>
        public string LastUpdateBy
        {
            get
            {
                return _lastupdateby;
            }
            set
            {
                _lastupdateby = value;
            }
        }

        /// <summary>
        /// Fixed key for this settings group. It has no setter, so every instance reports
        /// "CustomerPoint", in the same way CustCodeSelfNumMaster reports its own constant.
        /// </summary>
        public string ParamType
        {
            get { return "CustomerPoint"; }
        }


        #region 会员积分,兑换部分储值相关

        /// <summary>
        /// Starts false, which the summary below reads as points by amount.
        /// </summary>
        private bool _openCustPoint = false;

        /// <summary>
        /// 会员积分.false为按金额,true为按照数量
        /// </summary>
        public bool OpenCustPoint
        {
            get { return _openCustPoint; }
            set { _openCustPoint = value; }
        }

        /// <summary>
        /// 开启兑换储值
        /// </summary>
        public bool CustOpenPointCash { get; set; }
        /// <summary>
        /// 抵扣需要积分数
        /// </summary>
        public decimal CustDeductiblePoint { get; set; }
        /// <summary>
        /// 抵扣需要金额数
        /// </summary>
        public decimal CustDeductibleCash { get; set; }


        #endregion

        #region  会员积分及生日赠送参数

        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public string ApplyRange { get; set; } = "";

        /// <summary>
        /// 开启会员定日积分
        /// </summary>
        public string CustOpenFixMultiP { get; set; }
        /// <summary>
        /// 会员定日积分
        /// </summary>
        public string CustFixMultiP { get; set; }
        /// <summary>
        /// 会员生日赠送积分
        /// </summary>
        public string CustBirthMultiP { get; set; }
        /// <summary>
        /// 会员等级消费积分
        /// </summary>
        public string CustGradeMultiP { get; set; }
        /// <summary>
        /// 会员特殊日赠送积分
        /// </summary>
        public string CustSpecialMultiP { get; set; }
        /// <summary>
        /// 允许批发消费积分
        /// </summary>
        public string CustAllowWholesPoint { get; set; }
        /// <summary>
        /// 整单付款之后消费积分
        /// </summary>
        public string CustPointFinishing { get; set; } = "1";
        /// <summary>
        /// 会员积分后付款不计算积分
        /// </summary>
        public string CustPointPayNotPoint { get; set; } = "0";

        #endregion

        #region  其他储值参数

        /// <summary>
        /// 开启免密小额付款
        /// </summary>
        public string CustNotAdNeedPass { get; set; } = "0";
        /// <summary>
        /// 积分使用无最低限值
        /// </summary>
        public string CustQLocal { get; set; } = "0";
        /// <summary>
        /// 开启储值失效
        /// </summary>
        public string CustOpenExpire { get; set; } = "0";

        #endregion

        #region 会员积分参数

        /// <summary>
        /// 使用会员的折扣
        /// </summary>
        public string CustDPriceFirst { get; set; }
        /// <summary>
        /// 开启动态密码
        /// </summary>
        public string CustOpenDynCode { get; set; } = "0";
        /// <summary>
        /// 动态密码间隔
        /// </summary>
        public string CustDynCodeInter { get; set; } = "0";
        /// <summary>
        /// 开启短信验证
        /// </summary>
        public string CustSMSValid { get; set; } = "0";
        /// <summary>
        /// 手机验重
        /// </summary>
        public string CustCkDgSales { get; set; } = "0";
        /// <summary>
        /// 储值享受促销
        /// </summary>
        public string CustPurPro { get; set; } = "0";
        /// <summary>
        /// 积分日扣减开关
        /// </summary>
        public string CustPmlLimit { get; set; } = "0";
        /// <summary>
        /// 积分扣减值
        /// </summary>
        public string CustPmlLimitValue { get; set; } = "0";
        /// <summary>
        /// Stored as the string "-1" by default; no code in this class parses it.
        /// </summary>
        public string CustInitExpDay { get; set; } = "-1";

        #endregion

        #region 兑换参数

        /// <summary>
        /// 开启积分兑换
        /// </summary>
        public string CustEVPPoint { get; set; } = "0";

        /// <summary>
        /// 储值客户押金单号
        /// </summary>
        public string CustForegift { get; set; } = "";

        /// <summary>
        /// 储值客户开启充值
        /// </summary>
        public string CustOpenSalesCash { get; set; } = "0";

        /// <summary>
        /// 满送折扣
        /// </summary>
        public int CustDKRate { get; set; } = 100;

        /// <summary>
        /// 生日折扣
        /// </summary>
        public int CustBirthDisc { get; set; } = 100;

        #endregion

        #region 充值单收款给积分参数

        /// <summary>
        /// 充值单收款给会员积分:0按应收送积分，1按充值送积分
        /// </summary>
        public string CustJfdxByYh { get; set; } = "0";

        /// <summary>
        /// CustPfSearch
        /// </summary>
        public string CustPfSearch { get; set; } = "0";

        #endregion

        #region 客户密码设置

        /// <summary>
        /// 开启手机号部分隐藏
        /// </summary>
        public string CustTelHidden { get; set; } = "0";

        /// <summary>
        /// 开启手机号校码验证
        /// </summary>
        public string CustPwdValid { get; set; } = "2";

        #endregion

        /// <summary>
        /// 券不参与客户折扣
        /// </summary>
        public string CustCouponNoDis { get; set; } = "0";

        #region 储值客户新参数

        /// <summary>
        /// 积分抵现类型
        ///充值单收款给会员积分:0按应收送积分，1按充值送积分;开启积分等额抵现场景
        /// </summary>
        public CustJfdxType JfdxType
        {
            // Maps the string CustJfdxByYh onto the CustJfdxType enum.
            get
            {
                // Starts from 按应收送积分, so null, empty and unknown values all fall back to it.
                CustJfdxType jfdxType = CustJfdxType.按应收送积分;

                // Only the exact string "1" selects 按充值送积分. Equals here is an ordinal,
                // case-sensitive compare, so " 1" or "2" keep the default.
                if (!string.IsNullOrEmpty(this.CustJfdxByYh) && this.CustJfdxByYh.Equals("1"))
                {
                    jfdxType = CustJfdxType.按充值送积分;
                }

                return jfdxType;
            }
        }
        /// <summary>
        /// 分类赠送限制额度
        /// </summary>
        public string CustRRateLimit { get; set; } = "0";
        /// <summary>
        /// 开启会员生日身份证验证
        /// </summary>
        public string custCardVerify { get; set; } = "0";

        #endregion

        #region 储值客户类型转换

        /// <summary>
        /// 积分使用无最低限值
        /// </summary>
        public bool CustQLocalFlag
        {
            get
            {
                // Any non-empty value other than "0" counts as on, so "2" or "true" both give
                // true; null or empty give false.
                if (!string.IsNullOrEmpty(this.CustQLocal) && !this.CustQLocal.Equals("0"))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 允许批发消费积分
        /// </summary>
        public bool bCustAllowWholesPoint
        {
            get
            {
                // Same rule as CustQLocalFlag: on for any non-empty value except "0".
                if (!string.IsNullOrEmpty(this.CustAllowWholesPoint) && !this.CustAllowWholesPoint.Equals("0"))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 整单付款之后消费积分
        /// </summary>
        public bool bCustPointFinishing
        {
            get
            {
                // This property treats missing input as on. It returns true for null, empty or "1"
                // and false for anything else, so "0" gives false and the default "1" gives true.
                if (!string.IsNullOrEmpty(this.CustPointFinishing) && !this.CustPointFinishing.Equals("1"))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 会员积分后付款不计算积分
        /// </summary>
        public bool bCustPointPayNotPoint
        {
            get
            {
                // Returns false for any non-empty value other than "0" and true otherwise. With
                // the default "0", or with null or empty, it reads true; with "1" it reads false.
                if (!string.IsNullOrEmpty(this.CustPointPayNotPoint) && !this.CustPointPayNotPoint.Equals("0"))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 开启免密小额付款
        /// </summary>
        public bool bCustNotAdNeedPass
        {
            get
            {
                // On for any non-empty value except "0"; with the default "0" it reads false.
                if (!string.IsNullOrEmpty(this.CustNotAdNeedPass) && !this.CustNotAdNeedPass.Equals("0"))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 开启动态密码
        /// </summary>
        public bool IsOpenDynCode
        {
            get
            {
                bool isOpenDynCode = false;
                // Unlike the flags above, this needs exactly "1"; "2" or any other text reads as
                // off.
                if (!string.IsNullOrEmpty(this.CustOpenDynCode) && this.CustOpenDynCode.Equals("1"))
                {
                    isOpenDynCode = true;
                }
                return isOpenDynCode;
            }
        }

        /// <summary>
        /// 积分日扣减开关
        /// </summary>
        public bool IsCustPmlLimit
        {
            get
            {
                bool isCustPmlLimit = false;
                // Exact "1" match; the companion value CustPmlLimitValue stays a string and is not
                // parsed here.
                if (!string.IsNullOrEmpty(this.CustPmlLimit) && this.CustPmlLimit.Equals("1"))
                {
                    isCustPmlLimit = true;
                }
                return isCustPmlLimit;
            }
        }

        /// <summary>
        /// 开启积分兑换
        /// </summary>
        public bool IsCustEVPPoint
        {
            get
            {
                bool isCustEVPPoint = false;
                // Exact "1" match on CustEVPPoint; the default "0" reads false.
                if (!string.IsNullOrEmpty(this.CustEVPPoint) && this.CustEVPPoint.Equals("1"))
                {
                    isCustEVPPoint = true;
                }
                return isCustEVPPoint;
            }
        }

        /// <summary>
        /// Has no default, so it is null until set.
        /// </summary>
        public string CustPdgType { get; set; }

        /// <summary>
        /// 开启积分宝开关
        /// </summary>
        public bool IsCustPfSearch
        {
            get
            {
                bool isCustPfSearch = false;
                // Exact "1" match on CustPfSearch, whose default is "0".
                if (!string.IsNullOrEmpty(this.CustPfSearch) && this.CustPfSearch.Equals("1"))
                {
                    isCustPfSearch = true;
                }
                return isCustPfSearch;
            }
        }

        /// <summary>
        ///开启手机号校码验证
        /// </summary>
        public bool IsCustPwdValid
        {
            get
            {
                bool isCustPwdValid = false;
                // Exact "1" match. The default for CustPwdValid is "2", so a new instance reads
                // false here even though the stored value is not "0".
                if (!string.IsNullOrEmpty(this.CustPwdValid) && this.CustPwdValid.Equals("1"))
                {
                    isCustPwdValid = true;
                }
                return isCustPwdValid;
            }
        }
        /// <summary>
        ///开启券不参与客户折扣
        /// </summary>
        public bool IsCouponNoDis
        {
            get
            {
                bool isCouponNoDis = false;
                // Exact "1" match on CustCouponNoDis; the default "0" reads false.
                if (!string.IsNullOrEmpty(this.CustCouponNoDis) && this.CustCouponNoDis.Equals("1"))
                {
                    isCouponNoDis = true;
                }
                return isCouponNoDis;
            }
        }

        /// <summary>
        ///客户详细设置-分类赠送限制值
        /// </summary>
        public decimal CustRRateLimitValue { get; set; }

        /// <summary>
        ///客户详细设置-开启生日身份证验证
        /// </summary>
        public bool IsCustCardVerify
        {
            get
            {
                bool p = false;

                // Exact "1" match on custCardVerify, the lower-case property declared with the new
                // parameters; its default "0" reads false.
                if (!string.IsNullOrEmpty(custCardVerify) && custCardVerify.Equals("1"))
                {
                    p = true;
                }

                return p;
            }
        }

        #endregion
    }
}
