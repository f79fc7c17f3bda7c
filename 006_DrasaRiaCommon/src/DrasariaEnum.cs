using System.ComponentModel;

namespace DrasaRia.Common
{
    /// <summary>
    /// 返回码
    /// </summary>
    public enum TldReturnCode
    {
        /// <summary>
        /// 无错误
        /// </summary>
        [Description("无错误")]
        OK = 0,

        /// <summary>
        /// 程序错误
        /// </summary>
        [Description("程序错误")]
        ProgramError = 1,

        /// <summary>
        /// 数据文件错误
        /// </summary>
        [Description("数据文件错误")]
        DataFileError = 2,

        /// <summary>
        /// 任务类型错误
        /// </summary>
        [Description("任务类型错误")]
        TaskTypeError = 3,

        /// <summary>
        /// 任务重复
        /// </summary>
        [Description("任务重复")]
        TaskRepeatError = 4,

        /// <summary>
        /// 任务不存在
        /// </summary>
        [Description("任务不存在")]
        TaskNotExistedError = 5,

        /// <summary>
        /// 传输错误
        /// </summary>
        [Description("传输错误")]
        TransferError = 6,

        /// <summary>
        /// 电子秤数据错误
        /// </summary>
        [Description("电子秤数据错误")]
        ScaleDataError = 7,

        /// <summary>
        /// 数据不存在错误
        /// </summary>
        [Description("数据不存在错误")]
        DataNotFoundError = 8,

        /// <summary>
        /// 电子秤连接错误
        /// </summary>
        [Description("电子秤连接错误")]
        ConnectError = 9,

        /// <summary>
        /// 服务连接不上错误
        /// </summary>
        [Description("服务连接不上错误")]
        ServiceError = 10,

        /// <summary>
        /// 未知的中断错误
        /// </summary>
        [Description("未知的中断错误")]
        UnexpectedStopError = 11,

        /// <summary>
        /// 不支持传入的数据操作
        /// </summary>
        [Description("不支持传入的数据操作")]
        DataNotSupportedError = 12,

        /// <summary>
        /// 任务被取消
        /// </summary>
        [Description("任务被取消")]
        Cancelled = 13,

        /// <summary>
        /// 读文件错误
        /// </summary>
        [Description("读文件错误")]
        ReadFileError = 14,

        /// <summary>
        /// 需要重启
        /// </summary>
        [Description("需要重启")]
        NeedRestart = 15,

        /// <summary>
        /// 电子秤不支持
        /// </summary>
        [Description("电子秤不支持")]
        ScaleNotSupportedDataError = 16,

        /// <summary>
        /// 密码错误
        /// </summary>
        [Description("密码错误")]
        PasswordError = 17,

        /// <summary>
        /// 电子秤空间不足
        /// </summary>
        [Description("电子秤空间不足")]
        ScaleSpaceFullError = 18,
        /// <summary>
        /// 秤类型错误
        /// </summary>
        [Description("秤类型错误")]
        ScaleTypeError = 19,
        /// <summary>
        /// 数据重复错误
        /// </summary>
        [Description("数据重复错误")]
        DataRepeatedError = 20,
        /// <summary>
        /// 电子秤保存文件错误
        /// </summary>
        [Description("电子秤保存文件错误")]
        SaveFileError = 21,
    }

    /// <summary>
    /// 任务状态
    /// </summary>
    public enum TldTaskStatus
    {
        /// <summary>
        /// The numeric value is the only ordering these states carry. Prepare has the highest value
        /// (5), so sorting or comparing by value places it after Error, not before Waiting.
        /// </summary>
        Waiting = 0,
        Executing = 1,
        Output = 2,
        Complete = 3,
        Error = 4,
        Prepare = 5,
    };


    /// <summary>
    /// Normal is 0, so a field or array element of this type that is never assigned reads as Normal
    /// rather than as one of the named pay options.
    /// </summary>
    public enum YdPayType
    {
        /// <summary>
        /// 正常
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 优点
        /// </summary>
        Ydp = 1,
        /// <summary>
        /// 翻卡
        /// </summary>
        Fkm = 2,
    };

    /// <summary>
    /// The values run 0 through 6 with no gaps, so a stored number converts to a member by its
    /// value alone. Keep each member's number fixed if any value is saved or exchanged.
    /// </summary>
    public enum ZkytStable
    {
        /// <summary>
        /// Zero is the default of any unassigned field of this type.
        /// </summary>
        Zero = 0,
        One = 1,
        Two=2,
        Three=3,
        Four=4,
        Five=5,
        Seven=6,
    };
    /// <summary>
    /// 外卖平台类型
    /// </summary>
    public enum WMType
    {
        /// <summary>
        /// 美团外卖
        /// </summary>
        MeiTuanWM = 0,
        /// <summary>
        /// 饿了么
        /// </summary>
        ElmWM,
        /// <summary>
        /// 自由点
        /// </summary>
        ZyWM,
        /// <summary>
        /// 方舒达
        /// </summary>
        FsdrWM,
        /// <summary>
        /// 餐道
        /// </summary>
        CanDaoWM,
        /// <summary>
        /// 京东外卖
        /// </summary>
        JinDongWM,
    };
    /// <summary>
    /// 外卖系统内订单状态
    /// </summary>
    public enum WMStatusType
    {
        /// <summary>
        /// 未确认
        /// </summary>
        UnconfirmedWM = 1,
        /// <summary>
        /// 已确认
        /// </summary>
        ConfirmedWM = 2,
        /// <summary>
        /// 顾客取消
        /// </summary>
        UserCancelWM = 3,
        /// <summary>
        /// 已配送
        /// </summary>
        DeliveredWM = 6,
        /// <summary>
        /// 完成
        /// </summary>
        CompletedWM = 8,
        /// <summary>
        /// 已取消
        /// </summary>
        CancelledWM = 9
    }

    /// <summary>
    /// 外卖订单的支付类型
    /// </summary>
    public enum WMPayType
    {
        /// <summary>
        /// 货到付款
        /// </summary>
        ArrivalPayWM = 1,
        /// <summary>
        /// 在线支付
        /// </summary>
        OnlinePayWM = 2,
        /// <summary>
        /// 顾客银行卡支付
        /// </summary>
        CustPayWM = 3,
        /// <summary>
        /// 商家POS机支付
        /// </summary>
        TheStorePayWM = 4,
        /// <summary>
        /// 微信支付
        /// </summary>
        WeiXinPayWM = 5,
        /// <summary>
        /// 扫呗支付
        /// </summary>
        SaoBeiPayWM = 6
    }

    /// <summary>
    /// 外卖物流类型
    /// </summary>
    public enum WMLogisticsType
    {
        /// <summary>
        /// 餐厅自配送
        /// </summary>
        ZiPeiSongWM = 1,
        /// <summary>
        /// 平台代配送
        /// </summary>
        ZhongBaoWM = 2,
        /// <summary>
        /// 第三方配送
        /// </summary>
        ZhuanSongWM = 3,
        /// <summary>
        /// 顾客自取
        /// </summary>
        ZiQuWM = 4,
        /// <summary>
        /// 餐厅自提点
        /// </summary>
        ZhiTiDianWM = 5,
        /// <summary>
        /// 其他
        /// </summary>
        ThirdWM = 9,
        /// <summary>
        /// 餐道
        /// </summary>
        CanDaoWM = 10
    }

    /// <summary>
    /// 外卖配送平台
    /// </summary>
    public enum WMLogisticsStatus
    {
        /// <summary>
        /// 餐厅自配
        /// </summary>
        LogisticsPsfwpsWM = 0,
        /// <summary>
        /// 配送待确认
        /// </summary>
        LogisticsPsdyqr = 10,
        /// <summary>
        /// 配送员已出发
        /// </summary>
        LogisticsQsyqcWM = 20,
        /// <summary>
        /// 配送失败
        /// </summary>
        LogisticsPsFailWM = 30,
        /// <summary>
        /// 配送已送达
        /// </summary>
        LogisticsQsYsdWM = 40,
        /// <summary>
        /// 已取消配送
        /// </summary>
        LogisticsPsdCancelWM = 100
    }

    /// <summary>
    /// UnPriceAndQty equals UnPrice plus UnQuantity (1 + 2 = 3), so a bitwise test such as (value
    /// &amp; UnPrice) != 0 holds for both UnPrice and UnPriceAndQty. The type has no Flags
    /// attribute, so ToString on a combined value prints only a name that matches it exactly.
    /// </summary>
    public enum UnPriceQtyType
    {
        /// <summary>
        /// None is 0 and is the default when nothing is assigned. A bitwise test against None is
        /// always false, so check it by equality.
        /// </summary>
        None = 0,
        UnPrice = 1,
        UnQuantity = 2,
        /// <summary>
        /// Changing this number breaks the relation UnPriceAndQty == UnPrice | UnQuantity that
        /// bitwise checks depend on.
        /// </summary>
        UnPriceAndQty = 3
    }

    /// <summary>
    /// The numbers are set explicitly and skip 2 and 4. A cast from 2, 4, 0 or any value above 9
    /// yields a value with no named member, so use Enum.IsDefined before trusting a converted
    /// number. The Description text differs from the summary comments on some members, for example
    /// Multis; the attribute is the text available through reflection.
    /// </summary>
    public enum TradeTypeEnum
    {
        /// <summary>
        /// 零售
        /// </summary>
        [Description("零售行业")]
        Retail = 1,

        /// <summary>
        /// 服装鞋包
        /// </summary>
        [Description("服装行业")]
        Clothing = 3,

        /// <summary>
        /// 茶饮行业
        /// </summary>
        [Description("烘焙|奶茶行业")]
        Multis = 5,

        /// <summary>
        /// 生活服务
        /// </summary>
        [Description("生活服务行业")]
        LiveServer = 6,

        /// <summary>
        /// 生鲜
        /// </summary>
        [Description("生鲜行业")]
        Fresh = 7,

        /// <summary>
        /// 美业
        /// </summary>
        [Description("美业行业")]
        Beauty = 8,

        /// <summary>
        /// 导游
        /// </summary>
        [Description("导游行业")]
        Travelagency = 9
    };

    /// <summary>
    /// 传输方式
    /// </summary>
    public enum TransType
    {
        /// <summary>
        /// 自动传输
        /// </summary>
        Auto = 0,

        /// <summary>
        /// 提示传输
        /// </summary>
        Ask = 1
    };

    /// <summary>
    /// 通用商品选择列表左侧单个商品项样式
    /// </summary>
    public enum UcItemStyle
    {
        /// <summary>
        /// 中等(商品名称、商品类别、折扣、特价)
        /// </summary>
        Mid = 0,

        /// <summary>
        /// 最大(商品名称、商品类别、折扣、特价、商品图片)
        /// </summary>
        Max = 1,

        /// <summary>
        /// 最小(商品名称、商品类别)
        /// </summary>
        MLs = 2
    };
}
