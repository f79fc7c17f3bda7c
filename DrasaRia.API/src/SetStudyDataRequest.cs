/*
 * Carries a study-library upload, serialized with Newtonsoft.Json and ConverterJSON.Settings: a
 * management mode, the library as a Base64 string and its MD5 checksum. StudyData and StudyDataMd5
 * are dropped from the JSON when null. Nothing here checks the mode against the two strings, so
 * the caller must fill them as each mode requires before calling ToJson.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class SetStudyDataRequest
    {
        /// <summary>
        /// 学习管理模式
        /// </summary>
        [Newtonsoft.Json.JsonProperty("mode", NullValueHandling = NullValueHandling.Ignore)]
        public SetStudyModeType Mode { get; set; }

        /// <summary>
        /// 学习库Base64  mode=0(追加模式)时，该值必填；mode=1(覆盖模式)时，该值可为空，
        /// 为空将清空已有PLU
        /// </summary>
        [Newtonsoft.Json.JsonProperty("studyData", NullValueHandling = NullValueHandling.Ignore)]
        public string StudyData { get; set; }

        /// <summary>
        /// 学习库MD5校验码  mode=0(追加模式)时，该值必填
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

        public static SetStudyDataRequest FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<SetStudyDataRequest>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
