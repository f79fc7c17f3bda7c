/*
 * Carries a study-data reply, serialized with Newtonsoft.Json and the shared
 * ConverterJSON.Settings: the status, the study library as a Base64 string and its MD5 checksum.
 * All three members are reference types. Any of them left null is omitted from ToJson output, and
 * any key missing from the input stays null after FromJson.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class GetStudyDataReply
    {
        /// <summary>
        /// 公共返回值，详情查看 CodeEnum类
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public PublicReply Status { get; set; }

        /// <summary>
        /// 学习库文件Base64  mode=2(省流模式)时，该值为空
        /// </summary>
        [Newtonsoft.Json.JsonProperty("studyData", NullValueHandling = NullValueHandling.Ignore)]
        public string StudyData { get; set; }

        /// <summary>
        /// 学习库文件MD5校验码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("studyDataMd5", NullValueHandling = NullValueHandling.Ignore)]
        public string StudyDataMd5 { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static GetStudyDataReply FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<GetStudyDataReply>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
