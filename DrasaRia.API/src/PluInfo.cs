/*
 * Pairs a PLU code with a product name and serializes the pair with Newtonsoft.Json under
 * ConverterJSON.Settings. It is used by PluStatusInfo and StudyModeMarkRequest, and as the list
 * element in PluMatchRequest and RemovePluStudyDataRequest. A null Code or Name is left out of the
 * output.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class PluInfo
    {
        /// <summary>
        /// PLU号
        /// </summary>
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }

        /// <summary>
        /// 商品名
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static PluInfo FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PluInfo>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
