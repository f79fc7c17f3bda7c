using System.ComponentModel;

namespace DrasaRia.API
{
    /// <summary>
    /// 配置主条码匹配的类型
    /// </summary>
    public enum MatchingType
    {
        /// <summary>
        /// 自动匹配
        /// </summary>
        [Description("自动匹配")]
        Auto=0,
        // The names the screens send as matchType of a weight judge or a matching request; both
        // ask for matchType 1 (match all features). Each stands where ToString() still gives
        // Forcibly.
        eMatchingAll = 1,
        Normal = eMatchingAll,
        DEFAULT = eMatchingAll,
        /// <summary>
        /// 强行匹配
        /// </summary>
        [Description("强行匹配")]
        Forcibly=1,
        Adjust = eMatchingAll,
        WEIGHT = eMatchingAll,
        MtYt = eMatchingAll,
        ByWeight = eMatchingAll,
    }

    /// <summary>
    /// 学习、自动学习相关的Mark标记
    /// </summary>
    public enum MarkType
    {
        // A learning mark after recognition goes into the recognition library (markType 0).
        // Both stand before NoAction so that ToString() still gives NoAction.
        Wf = NoAction,
        MtMaualMark = NoAction,
        /// <summary>
        /// 无
        /// </summary>
        [Description("无")]
        NoAction = 0,
        /// <summary>
        /// 出数据
        /// </summary>
        [Description("出数据")]
        MatchOut = 2,
        /// <summary>
        /// 当前正在执行搜索，没有结果
        /// </summary>
        [Description("当前正在执行搜索，没有结果")]
        Search = 4,
        /// <summary>
        /// 当前处于学习模式
        /// </summary>
        [Description("当前处于学习模式")]
        StudyMode = 9,
    }

    /// <summary>
    /// 识别结果过差时候，系统处理方式
    /// </summary>
    public enum PerformanceModeType
    {
        /// <summary>
        /// 性能-平衡（默认）
        /// </summary>
        BalancedMode = 0,
        /// <summary>
        /// 性能-高效
        /// </summary>
        EfficientMode = 1,
    }

    /// <summary>
    /// 设置是否覆盖已学模板
    /// </summary>
    public enum SetStudyModeType
    {
        /// <summary>
        /// 合并，合并与原有模板，可能会增强模板但是也会污染模板
        /// </summary>
        [Description("合并")]
        Merger = 0,
        /// <summary>
        /// 替换，清空原有模板，使用新模板
        /// </summary>
        [Description("替换")]
        Replace = 1,
    }

    /// <summary>
    /// 称重状态，0：不稳定，1：稳定，2：故障，3：过载，4：未过载
    /// </summary>
    public enum WeightStatusType
    {
        /// <summary>
        /// 0-不稳定
        /// </summary>
        [Description("不稳定")]
        Unstable = 0,
        /// <summary>
        /// 1-稳定
        /// </summary>
        [Description("稳定")]
        Stable = 1,
        /// <summary>
        /// 2-故障
        /// </summary>
        [Description("故障")]
        Error = 2,
        /// <summary>
        /// 3-过载
        /// </summary>
        [Description("过载")]
        Overload = 3,
        /// <summary>
        /// 4-未过载
        /// </summary>
        [Description("未过载")]
        Underload = 4,
    }

    /// <summary>
    /// 设置单价计价方式
    /// </summary>
    public enum PriceUnitType
    {
        // Before Weight, so that ToString() still gives Weight.
        [Description("按重量计价")]
        Price = Weight,
        /// <summary>
        /// 按重量计价
        /// </summary>
        [Description("按重量计价")]
        Weight = 0,
        /// <summary>
        /// 按数量计价
        /// </summary>
        [Description("按数量计价")]
        Number = 1,
    }

    /// <summary>
    /// 销量(克)的取值
    /// </summary>
    public static class PluSaleType
    {
        public const int Sales = 0;
    }

    /// <summary>
    /// 错误码列表
    /// </summary>
    public enum ReplyCodeType
    {
        /// <summary>
        /// 不成功，未知原因
        /// </summary>
        ErrUnknown = 0,
        /// <summary>
        /// 成功
        /// </summary>
        Success       = 1,

        /// <summary>
        /// 还未反初始化
        /// </summary>
        ErrNotInit=1001,
        /// <summary>
        /// 还未初始化
        /// </summary>
        ErrInit=1002,
        /// <summary>
        /// 参数错误
        /// </summary>
        ErrParams=1003,

        /// <summary>
        /// 读取版本信息错误
        /// </summary>
        ErrVersionInfo=1004,
        /// <summary>
        /// 设置配置信息错误
        /// </summary>
        ErrSetConfig=1005,
        /// <summary>
        /// 功能不支持
        /// </summary>
        ErrNotSupport=1006,

        /// <summary>
        /// 用不正确的序列号替换正确的
        /// </summary>
        ErrReplaceSn=2001,
        /// <summary>
        /// 还未激活
        /// </summary>
        ErrNotActivate=2002,
        /// <summary>
        /// 设备激活时错误
        /// </summary>
        ErrActivate=2003,
        /// <summary>
        /// 设备没有权限
        /// </summary>
        ErrDeviceInfo=2004,
        /// <summary>
        /// 设备授权过期
        /// </summary>
        ErrActivateExpired=2005,
        /// <summary>
        /// 系统时间不正确
        /// </summary>
        ErrSystemTime=2006,

        /// <summary>
        /// 未加载算法库
        /// </summary>
        ErrNotLoadSo=3001,
        /// <summary>
        /// 加载算法库错误
        /// </summary>
        ErrLoadSo=3002,
        /// <summary>
        /// 未初始化算法库
        /// </summary>
        ErrNotInitSo=3003,
        /// <summary>
        /// 初始化sdk出错
        /// </summary>
        ErrInitSo=3004,
        /// <summary>
        /// AI错误
        /// </summary>
        ErrAi=3005,
        /// <summary>
        /// 识别失败
        /// </summary>
        ErrNotIdentify=3006,

        /// <summary>
        /// 摄像头错误
        /// </summary>
        ErrCamera=4001,
        /// <summary>
        /// 图片错误
        /// </summary>
        ErrImage=4002,

        /// <summary>
        /// 读取商品数据错误
        /// </summary>
        ErrInitPluData =5001,
        /// <summary>
        /// iconmatch初始化错误
        /// </summary>
        ErrInitIconMatch=5002,
        /// <summary>
        /// iconmatch模块错误
        /// </summary>
        ErrIconMatch=5003,
        /// <summary>
        /// 商品不存在
        /// </summary>
        ErrPluNotExist=5004,
        /// <summary>
        /// 商品锁定
        /// </summary>
        ErrPluLock=5005,
        /// <summary>
        /// 设置商品信息错误
        /// </summary>
        ErrPluSetInfo =5006,

        /// <summary>
        /// 网络出错
        /// </summary>
        ErrNetwork=6001,
    }

    /// <summary>
    /// 云后台接口请求方式 (the names are sent as the HTTP verb)
    /// </summary>
    public enum eRequestType
    {
        GET,
        POST,
        PUT,
        DELETE
    }
}
