/*
 * Carries the version strings reported by the device together with the common status, and converts
 * them to and from JSON with Newtonsoft.Json and the shared ConverterJSON.Settings. Every member
 * is a reference type. A version left null is left out of the JSON that ToJson writes, and a key
 * absent from the text FromJson reads leaves its property null.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class GetVersionReply
    {
        /// <summary>
        /// 机器版本
        /// </summary>
        [Newtonsoft.Json.JsonProperty("machineVersion",
            NullValueHandling = NullValueHandling.Ignore)]
        public string MachineVersion { get; set; }

        /// <summary>
        /// 公共返回值，详情查看 CodeEnum类
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// SDK 版本
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sdkVersion", NullValueHandling = NullValueHandling.Ignore)]
        public string SdkVersion { get; set; }

        /// <summary>
        /// 识别版本
        /// </summary>
        [Newtonsoft.Json.JsonProperty("identifyVersion",
            NullValueHandling = NullValueHandling.Ignore)]
        public string IdentifyVersion { get; set; }

        /// <summary>
        /// 匹配（学习）版本
        /// </summary>
        [Newtonsoft.Json.JsonProperty("matchingVersion",
            NullValueHandling = NullValueHandling.Ignore)]
        public string MatchingVersion { get; set; }

        /// <summary>
        /// 摄像头版本
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cameraVersion",
            NullValueHandling = NullValueHandling.Ignore)]
        public string CameraVersion { get; set; }

        /// <summary>
        /// 识别算法子版本
        /// </summary>
        [Newtonsoft.Json.JsonProperty("identifySubVersion",
            NullValueHandling = NullValueHandling.Ignore)]
        public string IdentifySubVersion { get; set; }

        /// <summary>
        /// Gives the JSON form, so logging an instance prints its full content rather than the type
        /// name.
        /// </summary>
        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        /// <summary>
        /// Returns a fresh instance on each call, and properties whose keys are absent come back
        /// null. Read Status before relying on the version strings.
        /// </summary>
        public static GetVersionReply FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetVersionReply>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
