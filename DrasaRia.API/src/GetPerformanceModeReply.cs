/*
 * Carries the status and performance mode returned by a get-mode call, written and read as JSON by
 * Newtonsoft.Json with the shared ConverterJSON.Settings. SetPerformanceModeRequest uses the same
 * settings, so the mode is encoded the same way in both. When "status" is absent from the input,
 * FromJson leaves Status null, so check it before reading Code or Msg.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class GetPerformanceModeReply
    {
        /// <summary>
        /// 公共返回值，详情查看 CodeEnum类
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// 表示性能模式
        /// </summary>
        [Newtonsoft.Json.JsonProperty("mode", NullValueHandling = NullValueHandling.Ignore)]
        public PerformanceModeType Mode { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static GetPerformanceModeReply FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetPerformanceModeReply>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
