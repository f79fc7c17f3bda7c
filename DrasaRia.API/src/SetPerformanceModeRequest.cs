/*
 * Wraps the requested performance mode in a request that Newtonsoft.Json writes and reads with
 * ConverterJSON.Settings. These are the same settings that GetPerformanceModeReply uses, so a mode
 * read from that reply is encoded identically here. ToString returns the same JSON as ToJson.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class SetPerformanceModeRequest
    {
        /// <summary>
        /// 性能模式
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

        public static SetPerformanceModeRequest FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SetPerformanceModeRequest>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
