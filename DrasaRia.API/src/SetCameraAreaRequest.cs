/*
 * Wraps one CameraAreaInfo for a set-area request and converts it to and from JSON with
 * Newtonsoft.Json and ConverterJSON.Settings. A null CameraAreaInfo leaves the "cameraAreaInfo"
 * key out of the JSON that ToJson produces.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class SetCameraAreaRequest
    {
        /// <summary>
        /// 设置摄像头区域
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cameraAreaInfo", NullValueHandling = NullValueHandling.Ignore)]
        public CameraAreaInfo CameraAreaInfo { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static SetCameraAreaRequest FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SetCameraAreaRequest>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
