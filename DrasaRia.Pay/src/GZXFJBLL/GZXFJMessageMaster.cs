/*
 * Holds fixed JSON reply strings, each with a title and a code. The status replies all carry code
 * "-1" and an orderState in lowercase hex such as "0a", "0e" or "69", while the matching GZXFJCode
 * constants are uppercase. GetStatePSError leaves orderState empty, and StartBusinessError also
 * carries empty info, payType, time and money fields.
 */
namespace DrasaRia.Pay.GZXFJBLL
{
    /// <summary>
    /// The fields are static readonly strings, so the text is fixed. Their keys are a subset of the
    /// GetStateMaster properties (title, code, msg, orderState, info, payType, time, money).
    /// </summary>
    public class GZXFJMessageMaster
    {
        /// <summary>
        /// 关闭端口成功
        /// </summary>
        public static readonly string CloseCOMSuccess = "{\"title\":\"关闭端口成功\",\"code\":\"1\"}";

        /// <summary>
        /// 关闭端口失败
        /// </summary>
        public static readonly string CloseCOMError = "{\"title\":\"关闭端口失败\",\"code\":\"2\"}";

        /// <summary>
        /// 消费机未启动
        /// </summary>
        public static readonly string CloseCOMXiaoFJ = "{\"title\":\"消费机未启动\",\"code\":\"3\"}";

        /// <summary>
        /// 取密命令无效
        /// </summary>
        public static readonly string GetState0aCode = "{\"title\":\"获取状态\",\"code\":\"-1\",\"msg\":\"取密命令无效\",\"orderState\":\"0a\"}";

        /// <summary>
        /// 取密失败,用户取消
        /// </summary>
        public static readonly string GetState0eCode = "{\"title\":\"获取状态\",\"code\":\"-1\",\"msg\":\"取密失败,用户取消\",\"orderState\":\"0e\"}";

        /// <summary>
        /// 拉密失败
        /// </summary>
        public static readonly string GetState69Code = "{\"title\":\"获取状态\",\"code\":\"-1\",\"msg\":\"拉密失败\",\"orderState\":\"69\"}";

        /// <summary>
        /// 拉取取密结果（通道异常）
        /// </summary>
        public static readonly string GetState05Code = "{\"title\":\"获取状态\",\"code\":\"-1\",\"msg\":\"拉取取密结果（通道异常）\",\"orderState\":\"05\"}";

        /// <summary>
        /// （通道异常/交易进行中）
        /// </summary>
        public static readonly string GetState06Code = "{\"title\":\"获取状态\",\"code\":\"-1\",\"msg\":\"（通道异常/交易进行中）\",\"orderState\":\"06\"}";

        /// <summary>
        /// （用户未操作机器）
        /// </summary>
        public static readonly string GetState04Code = "{\"title\":\"获取状态\",\"code\":\"-1\",\"msg\":\"（用户未操作机器）\",\"orderState\":\"04\"}";

        /// <summary>
        /// 无可用密钥
        /// </summary>
        public static readonly string GetState08Code = "{\"title\":\"获取状态\",\"code\":\"-1\",\"msg\":\"无可用密钥\",\"orderState\":\"08\"}";

        /// <summary>
        /// 获取状态参数错误
        /// </summary>
        public static readonly string GetStatePSError = "{\"title\":\"获取状态\",\"code\":\"-1\",\"msg\":\"获取状态参数错误\",\"orderState\":\"\"}";

        /// <summary>
        /// 交易启动失败
        /// </summary>
        public static readonly string StartBusinessError = "{\"title\":\"交易启动失败\",\"code\":\"-1\",\"msg\":\"交易启动失败\",\"orderState\":\"\",\"info\":\"\",\"payType\":\"\",\"time\":\"\",\"money\":\"\"}";
    }
}
