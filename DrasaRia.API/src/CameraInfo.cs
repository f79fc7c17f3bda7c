/*
 * Camera descriptor holding a numeric ID, a display name, a device name string and a location,
 * round-tripped through JSON with the shared settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    public class CameraInfo
    {
        /// <summary>
        /// 摄像头ID
        /// </summary>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public long Id { get; set; }

        /// <summary>
        /// 摄像头名称
        /// </summary>
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// 摄像头设备的名称
        /// </summary>
        [JsonProperty("symbolicLink", NullValueHandling = NullValueHandling.Ignore)]
        public string SymbolicLink { get; set; }

        /// <summary>
        /// 摄像头位置
        /// </summary>
        [JsonProperty("locationInfo", NullValueHandling = NullValueHandling.Ignore)]
        public string LocationInfo { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        /// <summary>
        /// Id is a long, so it is always present in ToJson output, as 0 when unset, while the three
        /// strings are dropped when null.
        /// </summary>
        public static CameraInfo FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<CameraInfo>(jsonStr, ConverterJSON.Settings);
        }

    }
}
