/*
 * Names the PLUs whose study data is to be removed, as a list of PluInfo that Newtonsoft.Json
 * writes and reads with ConverterJSON.Settings. Leaving PluList null omits the key, while an empty
 * list still serializes as an empty array.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class RemovePluStudyDataRequest
    {
        /// <summary>
        /// PLU列表
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pluList", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<PluInfo> PluList { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static RemovePluStudyDataRequest FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<RemovePluStudyDataRequest>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
