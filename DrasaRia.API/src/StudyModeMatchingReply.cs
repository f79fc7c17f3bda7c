/*
 * Carries a study-mode match result (the status, an identify ID and an optional image string),
 * converted to and from JSON with Newtonsoft.Json and ConverterJSON.Settings. IdentifyID is a long
 * and is always written, as 0 when unset. ImgData is left out when null, so a reader will find the
 * image key missing in that case.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class StudyModeMatchingReply
    {
        /// <summary>
        /// 公共返回值，详情查看 CodeEnum类
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        [Newtonsoft.Json.JsonProperty("identifyID", NullValueHandling = NullValueHandling.Ignore)]
        public long IdentifyID { get; set; }

        /// <summary>
        /// 商品图片 2560*1440 (仅在统计模式下返回)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("imgData", NullValueHandling = NullValueHandling.Ignore)]
        public string ImgData { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static StudyModeMatchingReply FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<StudyModeMatchingReply>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
