/*
 * Reply carrying the camera's configured region, the total width and height of the area, and a
 * description of the camera the region applies to.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    /// <summary>
    /// TotalWidth and TotalHeight are ints, so they read back as 0 when the reply omits them.
    /// Cameradescription is written under the all-lower-case key "cameradescription"; reading
    /// matches keys without regard to case.
    /// </summary>
    public class GetCameraAreaReply
    {
        /// <summary>
        /// 公共应答
        /// </summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// 摄像头区域信息
        /// </summary>
        [JsonProperty("cameraAreaInfo", NullValueHandling = NullValueHandling.Ignore)]
        public CameraAreaInfo CameraAreaInfo { get; set; }

        /// <summary>
        /// 区域宽度
        /// </summary>
        [JsonProperty("totalWidth", NullValueHandling = NullValueHandling.Ignore)]
        public int TotalWidth { get; set; }

        /// <summary>
        /// 区域高度
        /// </summary>
        [JsonProperty("totalHeight", NullValueHandling = NullValueHandling.Ignore)]
        public int TotalHeight { get; set; }

        /// <summary>
        /// 应用区域的摄像头
        /// </summary>
        [JsonProperty("cameradescription", NullValueHandling = NullValueHandling.Ignore)]
        public string Cameradescription { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        public static GetCameraAreaReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<GetCameraAreaReply>(jsonStr, ConverterJSON.Settings);
        }

    }
}
