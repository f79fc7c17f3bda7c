using System.ComponentModel;
namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// Coupon operations per platform; query and consume share one result type.
    /// </summary>
    public interface ICouponPayAPI
    {
        QueryCouponReturnMaster CommQueryCoupon(QueryPayMaster queryPayMaster);

        QueryCouponReturnMaster CommConsumeCoupon(QueryPayMaster queryPayMaster);

        CancelCouponReturnMaster CommCancelCoupon(QueryPayMaster queryPayMaster);
    }

    /// <summary>
    /// Common surface each payment provider implements so the checkout code can stay
    /// provider-neutral.
    /// </summary>
    public interface IPayAPI
    {
        PayReturnMaster CommPay(PayMaster payMaster);

        QueryReturnMaster CommQueryPay(QueryPayMaster queryPayMaster);

        ReturnRefundMaster CommRefund(RefundApplyMaster refundApplyMaster);

        OpenIdReturnMaster CommGetOpenId(PayMaster payMaster);

        PayReturnMaster CommSCANPay(PayMaster payMaster);

        ReturnRefundMaster CommRefundQuery(RefundApplyMaster refundApplyMaster);

    }

    /// <summary>
    /// The numbers identify the coupon platform; renumbering changes which platform stored or
    /// configured values point at.
    /// </summary>
    public enum couponCodeWay
    {
        /// <summary>
        /// MT
        /// </summary>
        [Description("美团券(餐饮)")]
        MT = 0,

        /// <summary>
        /// 抖音
        /// </summary>
        [Description("抖音券")]
        DY = 1,

        /// <summary>
        /// 美团零售
        /// </summary>
        [Description("美团券(零售)")]
        MTLS = 2,

        /// <summary>
        /// 优惠券
        /// </summary>
        [Description("优惠单品券")]
        YHQ = 3,

        /// <summary>
        /// 蛋券
        /// </summary>
        [Description("蛋券")]
        DQ = 4,

        /// <summary>
        /// 快手券
        /// </summary>
        [Description("快手券")]
        KS = 5
    }

    /// <summary>
    /// Numeric values select the provider and may be stored or sent elsewhere, so existing numbers
    /// must never change; add new members at the end.
    /// </summary>
    public enum ePayWay
    {
        /// <summary>
        /// 支付宝
        /// </summary>
        [Description("支付宝")]
        ZFB = 0,

        /// <summary>
        /// 微信
        /// </summary>
        [Description("微信")]
        WX = 1,

        /// <summary>
        /// 拉卡拉
        /// </summary>
        [Description("拉卡拉")]
        LKL = 2,

        /// <summary>
        /// 随行付
        /// </summary>
        [Description("随行付")]
        SXF = 3,

        /// <summary>
        /// 新大陆
        /// </summary>
        [Description("新大陆")]
        XDL = 4,

        /// <summary>
        /// 收钱吧
        /// </summary>
        [Description("收钱吧")]
        SQB = 5,

        /// <summary>
        /// 富友
        /// </summary>
        [Description("富友")]
        FY = 6,

        /// <summary>
        /// 扫呗
        /// </summary>
        [Description("扫呗")]
        SB = 7,

        /// <summary>
        /// 乐刷
        /// </summary>
        [Description("乐刷")]
        LS = 8,

        /// <summary>
        /// 汇聚
        /// </summary>
        [Description("汇聚")]
        HJ = 9,

        /// <summary>
        /// 嘉联
        /// </summary>
        [Description("嘉联")]
        JL = 10,

        /// <summary>
        /// 掌柜
        /// </summary>
        [Description("掌柜")]
        ZG = 11,
        /// <summary>
        /// 信合支付(POS)
        /// </summary>
        [Description("信合支付(POS)")]
        XH = 12,
        /// <summary>
        /// 信合支付(SALE)
        /// </summary>
        [Description("信合支付(sale)")]
        XHT = 13,
        /// <summary>
        /// 青海农信
        /// </summary>
        [Description("青海农信")]
        QHNX = 14,
        /// <summary>
        /// 甘肃农信
        /// </summary>
        [Description("甘肃农信")]
        GSNX = 15,
        /// <summary>
        /// 黄河银行
        /// </summary>
        [Description("黄河银行")]
        HHYH = 16,
        /// <summary>
        /// 威富通
        /// </summary>
        [Description("威富通")]
        WFT = 17,
        /// <summary>
        /// 云纵
        /// </summary>
        [Description("云纵")]
        YZ = 18,
        /// <summary>
        /// 建行
        /// </summary>
        [Description("建设银行")]
        CCB = 19,
        /// <summary>
        /// 江苏银行
        /// </summary>
        [Description("江苏银行")]
        EMF = 20,
        /// <summary>
        /// 聚贝
        /// </summary>
        [Description("聚贝")]
        CJ = 21,
        /// <summary>
        /// 联富通
        /// </summary>
        [Description("联富通")]
        LFT = 22,
        /// <summary>
        /// 好哒
        /// </summary>
        [Description("好哒")]
        HD = 23,
        /// <summary>
        /// 乐付
        /// </summary>
        [Description("乐付")]
        LF = 24,
        /// <summary>
        /// 邮惠付
        /// </summary>
        [Description("邮惠付")]
        YHF = 25,
        /// <summary>
        /// 好码齐
        /// </summary>
        [Description("好码齐")]
        HMQ = 26,
        /// <summary>
        /// 通联
        /// </summary>
        [Description("通联")]
        TL = 27,
        /// <summary>
        /// 银联
        /// </summary>
        [Description("银联")]
        YLJH = 28,
        /// <summary>
        /// 腾讯云
        /// </summary>
        [Description("腾讯云")]
        TXY = 29,
        /// <summary>
        /// 京东聚合
        /// </summary>
        [Description("京东聚合")]
        JDJH = 30,
        /// <summary>
        /// 新陕西信合
        /// </summary>
        [Description("新陕西信合")]
        XXH = 31,
        /// <summary>
        /// 开店宝
        /// </summary>
        [Description("开店宝")]
        KDB = 32,
        /// <summary>
        /// 巨龙聚合
        /// </summary>
        [Description("巨龙")]
        JLJH = 33,
        /// <summary>
        /// 安徽农商
        /// </summary>
        [Description("安徽农商银行")]
        NS = 34,
        /// <summary>
        /// 新拉卡拉
        /// </summary>
        [Description("新拉卡拉")]
        NLKL = 35,
        /// <summary>
        /// 捷付
        /// </summary>
        [Description("捷付")]
        JFZF = 36,
        /// <summary>
        /// 鑫新付
        /// </summary>
        [Description("鑫新付")]
        XXF = 37,
        /// <summary>
        /// 农业银行
        /// </summary>
        [Description("农业银行")]
        NYYH = 38,
        /// <summary>
        /// 付呗
        /// </summary>
        [Description("付呗")]
        FB = 39,
        /// <summary>
        /// 付呗POS
        /// </summary>
        [Description("付呗POS")]
        FBPOS = 40,
        /// <summary>
        /// 口袋零钱
        /// </summary>
        [Description("口袋零钱")]
        KDLQ = 41,
        /// <summary>
        /// 收多多
        /// </summary>
        [Description("收多多")]
        SDD = 42,
        /// <summary>
        /// 银盛
        /// </summary>
        [Description("银盛")]
        YS = 43,

        /// <summary>
        /// 通莞
        /// </summary>
        [Description("通莞")]
        TG = 44,
        /// <summary>
        ///工商银行
        /// </summary>
        [Description("工商银行")]
        ICBC = 45,
        /// <summary>
        /// 云众
        /// </summary>
        [Description("云众")]
        YZZF = 46,
        /// <summary>
        /// 汇来米
        /// </summary>
        [Description("汇来米")]
        HLM = 47,
        /// <summary>
        /// 卡购
        /// </summary>
        [Description("卡购")]
        KG = 48,
        /// <summary>
        /// 233会员钱包
        /// </summary>
        [Description("233会员钱包")]
        HYQB = 49,
        /// <summary>
        /// 葫芦
        /// </summary>
        [Description("葫芦")]
        HLTX = 50,
        /// <summary>
        /// 联富通会员
        /// </summary>
        [Description("联富通会员")]
        LFTHY = 51,
        /// <summary>
        /// 聚好付
        /// </summary>
        [Description("聚好付")]
        JHF = 52,
        /// <summary>
        /// 银联POS
        /// </summary>
        [Description("银联POS")]
        YLPOS = 53,
        /// <summary>
        /// 德宏农行
        /// </summary>
        [Description("德宏农行")]
        NYYHNEW = 54,

        /// <summary>
        /// 爱宝云消费机
        /// </summary>
        [Description("云消费机")]
        ABYXFJ = 55,
        /// <summary>
        /// 云南农信
        /// </summary>
        [Description("云南农信")]
        YNNX = 56,
        /// <summary>
        /// 恩施兴福
        /// </summary>
        [Description("恩施兴福")]
        ESXF = 57,
        /// <summary>
        /// 三明BMP
        /// </summary>
        [Description("三明BMP")]
        SMBMP = 58,
        /// <summary>
        /// 桔橙
        /// </summary>
        [Description("桔橙")]
        JC = 59,
        /// <summary>
        /// 江苏农商湖羊
        /// </summary>
        [Description("江苏农商")]
        JSNS = 60,
        /// <summary>
        /// 云支付
        /// </summary>
        [Description("云支付")]
        YZF = 61,
        /// <summary>
        /// 进钱吧
        /// </summary>
        [Description("进钱吧")]
        JQB = 62,
        /// <summary>
        /// 立码富通
        /// </summary>
        [Description("立码富")]
        HRT = 63,
        /// <summary>
        /// 兴业银行-广发
        /// </summary>
        [Description("兴业银行")]
        XYYHGF = 64,
        /// <summary>
        /// 收呗
        /// </summary>
        [Description("收呗")]
        SBZF = 65,
        /// <summary>
        /// 智慧付_中国银行
        /// </summary>
        [Description("中銀智慧付")]
        ZYZHF = 66,
        /// <summary>
        /// 必城付
        /// </summary>
        [Description("必城付")]
        BCF = 67,
        /// <summary>
        /// 邮储付
        /// </summary>
        [Description("邮储付")]
        YCF = 68,
        /// <summary>
        /// 农信银聚合
        /// </summary>
        [Description("农信银聚合")]
        NXYJH = 69,
        /// <summary>
        /// 惠收米
        /// </summary>
        [Description("惠收米")]
        HSM = 70,
        /// <summary>
        /// 聚宝客
        /// </summary>
        [Description("聚宝客")]
        JBK = 71,
        /// <summary>
        /// 收钱吧轻POS
        /// </summary>
        [Description("收钱吧轻POS")]
        SQBPOS = 72,

        /// <summary>
        /// 云戈子消费机
        /// </summary>
        [Description("云戈子消费机")]
        YGZXFJ = 73,

        /// <summary>
        /// 消费机
        /// </summary>
        [Description("消费机")]
        XFJ = 74,
        /// <summary>
        /// 皖付通
        /// </summary>
        [Description("皖付通")]
        WFTZF = 75,
        /// <summary>
        /// 乐收赢
        /// </summary>
        [Description("乐收赢")]
        LSY = 76,
        /// <summary>
        /// 付惠吧
        /// </summary>
        [Description("付惠吧")]
        FHB = 77,
        /// <summary>
        /// 卡联消费机
        /// </summary>
        [Description("卡联消费机")]
        KLXFJ = 78,
        /// <summary>
        /// 智付农行
        /// </summary>
        [Description("智付农行")]
        ZFNH = 79,
        /// <summary>
        /// 国铁吉讯
        /// </summary>
        [Description("国铁吉讯")]
        GTJX = 80,
        /// <summary>
        /// 旺管家
        /// </summary>
        [Description("旺管家")]
        WGJ = 81,
        /// <summary>
        /// 壹新支付
        /// </summary>
        [Description("壹新支付")]
        YXZF = 82,
        /// <summary>
        /// 海科码钱
        /// </summary>
        [Description("海科码钱")]
        HKMQ = 83,
        /// <summary>
        /// 联动优势
        /// </summary>
        [Description("联动优势")]
        LDYS = 84,
        /// <summary>
        /// 圣点手掌
        /// </summary>
        [Description("圣点手掌")]
        SDSZ = 85,

        /// <summary>
        /// 龙井农商行
        /// </summary>
        [Description("龙井农商行")]
        LJNCSYYH = 86,

        /// <summary>
        /// 恒收宝
        /// </summary>
        [Description("恒收宝")]
        HSB = 87,

        /// <summary>
        /// 合利宝
        /// </summary>
        [Description("合利宝")]
        HLB = 88,
        /// <summary>
        /// 易生支付
        /// </summary>
        [Description("易生支付")]
        YSZF = 89,


        /// <summary>
        /// 易宝
        /// </summary>
        [Description("易宝")]
        YB = 90,

        /// <summary>
        /// 爱宝
        /// </summary>
        [Description("爱宝Pay")]
        ABF = 91,


        /// <summary>
        /// 创识农行
        /// </summary>
        [Description("创识农行")]
        TYZF = 92,

        /// <summary>
        /// 通信：卡联
        /// </summary>
        [Description("卡联支付")]
        KLZF = 93,

        /// <summary>
        /// 数亿付
        /// </summary>
        [Description("数亿付")]
        SYF = 94,

        /// <summary>
        /// 金燕e付
        /// </summary>
        [Description("金燕e付")]
        JYEF = 95,

        /// <summary>
        /// 盛付通
        /// </summary>
        [Description("盛付通")]
        SFT = 96,

        /// <summary>
        /// 美团微邮付
        /// </summary>
        [Description("微邮付")]
        WYF = 97,

        /// <summary>
        /// 汇付
        /// </summary>
        [Description("汇付")]
        HFZF = 98,

        /// <summary>
        /// 汇付天下
        /// </summary>
        [Description("汇付天下")]
        HFTX = 99,
        /// <summary>
        /// 星驿付
        /// </summary>
        [Description("星驿付")]
        XYZF = 100,

        /// <summary>
        /// 海南农信
        /// </summary>
        [Description("金燕E付")]
        HNNX = 101,

        /// <summary>
        /// 优慧付
        /// </summary>
        [Description("优慧付")]
        YHFZF = 102,

        // The pay codes the self-service pay screen (FrmSelfPay) switches on.
        YSPAY = 103,
        TRADEWAY = 104,
        MPOSPAY = 105,
        CBPAY = 106,
        POALIPAY = 107,
        SHAPAY = 108,
        XFPAY = 109,
        GDAPAY = 110,
        ALLINPAY = 111,
        SWIPAY = 112,
        YGYPAY = 113,
        KQDAPAY = 114,
        CCBPAY = 115,
        NEWCBPAY = 116,
        TRADECCBPAY = 117,
        CCBFAS = 118,
        SFTPAY = 119,
        LKLPAY = 120,
        LSPAY = 121,
        CCBDSF = 122
    }
}
