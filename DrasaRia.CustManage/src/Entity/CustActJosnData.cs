using System;
using System.Collections.Generic;
using System.Drawing;

namespace DrasaRia.CustManage.Entity
{
    /// <summary>
    /// 充值活动
    /// </summary>
    public class CustActJosnData
    {
        /// <summary>
        /// 充值卡编号
        /// </summary>
        private string _id;
        /// <summary>
        /// 门店主键
        /// </summary>
        private string _storeId;
       /// <summary>
        /// 活动名称
        /// </summary>
        private string _rechangeName;
       /// <summary>
        /// 客户等级主键（范围）
        /// </summary>
        private string _custGradeId;
       /// <summary>
        /// 充值商品主键
        /// </summary>
        private string _rechageItem;
       /// <summary>
        /// 充值额度
        /// </summary>
        private decimal _rechageValue;

       /// <summary>
        /// 赠送商品主键
        /// </summary>
        private string _freeItem;

        /// <summary>
        /// 赠送额度
        /// </summary>
        private decimal _freeValue;


        //赠送商品次数（礼品池）
        public string freeItem2 { get; set; }

       //赠送额度次数 （礼品池）
        public decimal freeValue2 { get; set; }

        /// <summary>
        /// #充值次数
        /// </summary>
        public int rechargeNum { get; set; }
        /// <summary>
        /// 有效期始
        /// </summary>
        private string _actStartDate;
       /// <summary>
        /// 有效期止
        /// </summary>
        private string _actEndDate;
        /// <summary>
        /// 活动图片
        /// </summary>
        public Image actImage { get; set; }
        /// <summary>
        /// 选择标记
        /// </summary>
        private bool _check;

        /// <summary>
        /// 充值卡编号
        /// </summary>
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// 门店主键
        /// </summary>
        public string storeId
        {
            get { return _storeId; }
            set { _storeId = value; }
        }
       /// <summary>
        /// 活动名称
        /// </summary>
        public string rechangeName
        {
            get { return _rechangeName; }
            set { _rechangeName = value; }
        }
       /// <summary>
        /// 客户等级主键（范围）
        /// </summary>
        public string custGradeId
        {
            get { return _custGradeId; }
            set { _custGradeId = value; }
        }
       /// <summary>
        /// 充值商品主键
        /// </summary>
        public string rechageItem
        {
            get { return _rechageItem; }
            set { _rechageItem = value; }
        }
       /// <summary>
        /// 充值额度
        /// </summary>
        public decimal rechageValue
        {
            get { return _rechageValue; }
            set { _rechageValue = value; }
        }
       /// <summary>
        /// 赠送商品主键
        /// </summary>
        public string freeItem
        {
            get { return _freeItem; }
            set { _freeItem = value; }
        }
        /// <summary>
        /// 赠送额度
        /// </summary>
        public decimal freeValue
        {
            get { return _freeValue; }
            set { _freeValue = value; }
        }
       /// <summary>
        /// 有效期始
        /// </summary>
        public string actStartDate
        {
            get { return _actStartDate; }
            set { _actStartDate = value; }
        }
       /// <summary>
        /// 有效期止
        /// </summary>
        public string actEndDate
        {
            get { return _actEndDate; }
            set { _actEndDate = value; }
        }

        /// <summary>
        /// 选择标记
        /// </summary>
        public bool check
        {
            get { return _check; }
            set { _check = value; }
        }



        /// <summary>
        /// 储值卡
        /// </summary>
        public List<ShoppingCardDtos> shoppingCardDtos { get; set; }


        /// <summary>
        /// 储值卡（json数据）
        /// </summary>
        public string shoppingCardJson { get; set; }

        /// <summary>
        /// 优惠劵
        /// </summary>
        public List<CouponDtos> couponJsonDtos { get; set; }

        /// <summary>
        /// 次卡赠送次数
        /// </summary>
        public List<ItemTimesDtos> itemtimesJsonDtos { get; set; }

        /// <summary>
        /// 充值金额信息
        /// </summary>
        public BalanceInfo balanceInfos { get; set; }

        //规则类型 01：按规则表默认配置划分（默认活动） 02：礼品池（循环满额送活动） 03：按充值订单划分（按照充值订单档位赠送）
        public string actType { get; set; }


        //循环满额送活动
        public string rechargByOrderRuleJson { get; set; }

        /// <summary>
        /// 金额、积分方式
        /// </summary>
        public string rechargeType { get; set; }

        /// <summary>
        /// 充值金额倍数，如果为空则不需要
        /// </summary>
        public decimal? multiple { get; set; }

        /// <summary>
        /// 循环活动
        /// </summary>
        public List<RechargByOrderRulesDTOS> rechargByOrderRulesDTOS { get; set; }



    }

    /// <summary>
    /// 充值卡
    /// </summary>
    public class CustReturnActData
    {
        /// <summary>
        /// Envelope for a recharge campaign list; data may be null or empty when no campaign
        /// applies.
        /// </summary>
        public string code { get; set; }
        public string msg { get; set; }

        public List<CustActJosnData> data { get; set; }
    }

    /// <summary>
    /// 礼品池活动
    /// </summary>
    public class CustGiftPgData
    {
        /// <summary>
        /// Envelope for gift pool packages, shaped like CustReturnActData but with package items.
        /// </summary>
        public string code { get; set; }
        public string msg { get; set; }

        public List<CustGiftPackage> data { get; set; }
    }

    /// <summary>
    /// Stored-value card gift inside a campaign; nullable numbers start at 0 so unset values read
    /// as zero rather than null.
    /// </summary>
    public class ShoppingCardDtos
    {
        /// <summary>
        /// 赠送类型
        /// </summary>
        public string freeRuleType { get; set; }

        /// <summary>
        /// 礼包引用的储值卡ID
        /// </summary>
        public string refCardId { get; set; }

        /// <summary>
        /// 赠送额度
        /// </summary>
        public decimal? freeAmt { get; set; } = 0.00M;

        /// <summary>
        /// 赠送
        /// </summary>
        public int? periodNum { get; set; } = 0;

        /// <summary>
        /// Interval between periodic gifts; with periodNum 0 nothing repeats.
        /// </summary>
        public int? perIntervalTime { get; set; } = 0;
    }

    /// <summary>
    /// 充值金额信息
    /// </summary>
    public class BalanceInfo
    {
        /// <summary>
        /// 赠送类型
        /// </summary>
        public string freeRuleType { get; set; }

        /// <summary>
        /// 赠送规则 {"growAmt"1: 50, "days": 90}
        /// </summary>
        public string freeRuleContent { get; set; }
    }

    /// <summary>
    /// Coupon gift; presentNum is how many of that coupon are given.
    /// </summary>
    public class CouponDtos
    {
        public string couponId { get; set; }

        public int presentNum { get; set; }
    }

    /// <summary>
    /// Service-count gift; presentNum is the number of uses added for itemtimesId.
    /// </summary>
    public class ItemTimesDtos
    {
        public string itemtimesId { get; set; }

        public int presentNum { get; set; }
    }

    /// <summary>
    /// 礼品池
    /// </summary>
    public class CustGiftPackage
    {
        /// <summary>
        /// Gift pool package bound to a stored-value card, with limits on recharges and pickups.
        /// </summary>
        public string id { get; set; }

        public string giftPackageName { get; set; }

        /// <summary>
        /// 引用储值卡ID
        /// </summary>
        public string rechargeId { get; set; }
        /// <summary>
        /// 引用储值卡名
        /// </summary>
        public string rechargeName { get; set; }

        /// <summary>
        /// 销售价
        /// </summary>
        public decimal salesPrice { get; set; }

        /// <summary>
        /// 客户等级ID
        /// </summary>
        public string custGradeId { get; set; }

        /// <summary>
        /// 充值商品ID（礼包赠送额度）
        /// </summary>
        public string rechageItem { get; set; }

        /// <summary>
        /// 充值额度（礼包赠送额度）
        /// </summary>
        public decimal rechageValue { get; set; }

        /// <summary>
        /// 赠送商品ID（礼包赠送）
        /// </summary>
        public string freeItem { get; set; }

        /// <summary>
        /// 赠送额度（礼包赠送）
        /// </summary>
        public decimal freeValue { get; set; }


        /// <summary>
        /// 赠送商品ID2
        /// </summary>
        public string freeItem2 { get; set; }

        /// <summary>
        /// 赠送额度2
        /// </summary>
        public decimal freeValue2 { get; set; }

        /// <summary>
        /// 有效期起
        /// </summary>
        public string actStartDate { get; set; }

        /// <summary>
        /// 有效期止
        /// </summary>
        public string actEndDate { get; set; }

        /// <summary>
        /// 送货区域
        /// </summary>
        public string storeRegion { get; set; }

        /// <summary>
        /// 是否可领取赠品
        /// </summary>
        public string isFreeGet { get; set; }

        /// <summary>
        /// 备注（说明）
        /// </summary>
        public string remark { get; set; }


        /// <summary>
        /// 图片
        /// </summary>
        public Image ChoiceImage { get; set; }

        /// <summary>
        /// 本交班期间标识
        ///是否已经有绑定关系
        ///1是已经绑定，0是没有绑定
        /// </summary>
        public string isActive { get; set; }

        /// <summary>
        /// True only when isActive is exactly "1"; null, empty and any other text give false.
        /// </summary>
        public bool ActiveFlag
        {
            get
            {
                bool p = false;
                if (!String.IsNullOrEmpty(this.isActive) && this.isActive.Equals("1"))
                {
                    p = true;
                }
                return p;
            }
        }

        /// <summary>
        /// 是否已选
        /// </summary>
        public bool Check { get; set; }
        /// <summary>
        /// Row number for display; not set by the entity itself.
        /// </summary>
        public int LineNo { get; set; }


        /// <summary>
        /// 卡生效： 单次限充
        /// </summary>
        public int? limitSingleNum { get; set; } = 0;

        /// <summary>
        /// 卡生效： 累计限充
        /// </summary>
        public int? limitTtlNum { get; set; } = 0;

        /// <summary>
        /// 从赠送奖品池领取奖品：单次限领
        /// </summary>
        public int? freeGetSingleLimit { get; set; } = 0;

        /// <summary>
        /// 从赠送奖品池领取奖品： 累计限领
        /// </summary>
        public int? freeGetTtlLimit { get; set; } = 0;
    }

    /// <summary>
    /// 循环满额送
    /// </summary>
    public class RechargByOrderRulesDTOS
    {
        /// <summary>
        /// 充值金额
        /// </summary>
        public decimal? rValue { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        public decimal? freeValue { get; set; }
        /// <summary>
        /// 赠送积分
        /// </summary>
        public decimal? freePoint { get; set; }

    }



}
