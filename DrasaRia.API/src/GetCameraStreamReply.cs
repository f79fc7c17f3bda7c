using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    /// <summary>
    /// Camera frame reply; ImgData holds the frame's bytes, read from "imgData" as a base64 string
    /// or an array of numbers.
    /// </summary>
    public class GetCameraStreamReply
    {
        /// <summary>
        /// 公共应答
        /// </summary>
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// 摄像头图片
        /// </summary>
        [JsonProperty("imgData", NullValueHandling = NullValueHandling.Ignore)]
        public byte[] ImgData { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        public static GetCameraStreamReply FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<GetCameraStreamReply>(jsonStr, ConverterJSON.Settings);
        }

    }
}
