/*
 * Declares SDSZ result codes, each tagged with a Chinese message in a Description attribute, and a
 * set of LED colour values. The message text is read through reflection on the member's
 * DescriptionAttribute, and the enums carry no behaviour of their own.
 */
namespace DrasaRia.Pay.SDSZBLL
{
    /// <summary>
    /// Values run from 1 to 18 and then 20. An integer with no member, such as 0 or 19, still casts
    /// to this type, but ToString gives only the number and no Description is found.
    /// </summary>
    public enum SDSZSDKCode
    {
        [System.ComponentModel.Description("许可证无效")]
        SD_API_E_ERR_INVALID_LICENSE = 1,
        [System.ComponentModel.Description("没有通信库")]
        SD_API_E_ERR_NO_COM_API = 2,
        [System.ComponentModel.Description("没有算法库")]
        SD_API_E_ERR_NO_PROCESS_API = 3,
        [System.ComponentModel.Description("没有活体库")]
        SD_API_E_ERR_NO_LIVE_API = 4,
        [System.ComponentModel.Description("未知错误")]
        SD_API_E_ERR_OTHERS = 5,
        [System.ComponentModel.Description("参数错误")]
        SD_API_E_ERR_PARAMS_ERR = 6,
        [System.ComponentModel.Description("内存不足")]
        SD_API_E_ERR_MEMORY_INSUFFICIENT = 7,
        [System.ComponentModel.Description("设备未连接")]
        SD_API_E_ERR_DEV_NOT_CONNECT = 8,
        [System.ComponentModel.Description("设备不支持该功能")]
        SD_API_E_ERR_DEV_UNSUPPORT = 9,
        [System.ComponentModel.Description("特征提取失败")]
        SD_API_E_ERR_EXTRACT_FAILED = 10,
        [System.ComponentModel.Description("模特融合失败")]
        SD_API_E_ERR_GETTMPL_FAILED = 11,
        [System.ComponentModel.Description("验证失败")]
        SD_API_E_ERR_VERIFY_FAILED = 12,
        [System.ComponentModel.Description("超时")]
        SD_API_E_ERR_TIMEOUT = 13,
        [System.ComponentModel.Description("取消采集")]
        SD_API_E_ERR_CANCEL = 14,
        /// <summary>
        /// Codes 15 to 17 are worded as prompts to the person at the device rather than as failure
        /// names.
        /// </summary>
        [System.ComponentModel.Description("设备正忙,请取消提取特征/注册任务!")]
        SD_API_E_ERR_DEVBUSY = 15,
        [System.ComponentModel.Description("请将手掌放到设备中心15cm-30cm左右的距离处!")]
        SD_API_E_ERR_PUTPALM = 16,
        [System.ComponentModel.Description("注册中,请勿拿开手掌")]
        SD_API_E_ERR_AGAINPUTPALM = 17,
        [System.ComponentModel.Description("未检测到手掌")]
        SD_API_E_ERR_POSITION_NOT_FOUND = 18,
        [System.ComponentModel.Description("通信失败")]
        SD_API_E_ERR_COMMUNICATION_FAILED = 20
    }

    public enum EnLedColor
    {
        /// <summary>
        /// LED_NULL is 0, so it is the value of any EnLedColor field left unset.
        /// </summary>
        LED_NULL = 0,
        DEV_E_LED_RED = 1,
        DEV_E_LED_GREEN = 2,   
        DEV_E_LED_BLUE = 3
    }
}
