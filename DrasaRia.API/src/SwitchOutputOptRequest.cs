/*
 * Sends a single Open flag as JSON via Newtonsoft.Json with ConverterJSON.Settings. Because Open
 * is a bool, the "open" key is always written, so a request built without setting it sends false.
 * Parsing JSON that lacks the key also yields false.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class SwitchOutputOptRequest
    {
        /// <summary>
        /// 开/闭机自动加单和称重结果推送
        /// </summary>
        [Newtonsoft.Json.JsonProperty("open", NullValueHandling = NullValueHandling.Ignore)]
        public bool Open { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static SwitchOutputOptRequest FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SwitchOutputOptRequest>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
