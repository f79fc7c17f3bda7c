/*
 * Wraps the camera chosen to open in a request that Newtonsoft.Json writes and reads with
 * ConverterJSON.Settings. If SelectedCamera is null, ToJson omits the "selectedCamera" key, and
 * FromJson leaves it null when that key is absent.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class OpenCameraRequest
    {
        /// <summary>
        /// 选中的摄像头
        /// </summary>
        [Newtonsoft.Json.JsonProperty("selectedCamera", NullValueHandling = NullValueHandling.Ignore)]
        public CameraInfo SelectedCamera { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static OpenCameraRequest FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<OpenCameraRequest>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
