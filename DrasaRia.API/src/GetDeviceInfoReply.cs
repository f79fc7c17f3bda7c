/*
 * Holds a device-information reply and converts it to and from JSON through Newtonsoft.Json, using
 * the shared ConverterJSON.Settings so that writing and reading follow one configuration. ToString
 * returns the same text as ToJson, and FromJson builds a new instance from a JSON string. IsDemo
 * and ActivateExpireDate are value types and can never be null, so NullValueHandling.Ignore never
 * drops them. They are always written, as false or 0 when unset, and read back as those defaults
 * when their keys are missing.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class GetDeviceInfoReply
    {
        /// <summary>
        /// 表示当前设备是否演示机
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isDemo",
            NullValueHandling = NullValueHandling.Ignore)]
        public bool IsDemo { get; set; }

        /// <summary>
        /// 设备序列号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("deviceSn",
            NullValueHandling = NullValueHandling.Ignore)]
        public string DeviceSn { get; set; }

        /// <summary>
        /// 门店编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("shopCode",
            NullValueHandling = NullValueHandling.Ignore)]
        public string ShopCode { get; set; }

        /// <summary>
        /// 激活信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty("activateInfo",
            NullValueHandling = NullValueHandling.Ignore)]
        public ActivateInfo ActivateInfo { get; set; }

        ///<summary>
        /// 表示激活过期日期(时间戳，精确到毫秒)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("activateExpireDate",
            NullValueHandling = NullValueHandling.Ignore)]
        public ulong ActivateExpireDate { get; set; }

        /// <summary>
        /// 公共返回值，详情查看 CodeEnum类
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        /// <summary>
        /// Virtual, so a subclass that overrides it also changes what ToString returns.
        /// </summary>
        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static GetDeviceInfoReply FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetDeviceInfoReply>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
