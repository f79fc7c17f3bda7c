using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    /// <summary>
    /// Camera frame reply; ImgData is a single byte, so "imgData" must be a number from 0 to 255 or
    /// parsing throws.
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
        public byte ImgData { get; set; }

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
