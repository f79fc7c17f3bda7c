/*
 * Correction request for learned recognition data, keyed by an identify ID with an optional PLU
 * list. A null PluList is left out of the JSON, while an empty list is written as "pluList": [],
 * so the two reach the receiver differently.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class CorrectStudyDataRequest
    {
        /// <summary>
        /// 识别ID ，用于区分标识;当pluList为空时用此值进行查询纠正；当pluList有数据时，用pluList对此批次的进行纠正，若pluList中的数据是新增的不会进行删除处理。
        /// </summary>
        [JsonProperty("identifyID", NullValueHandling = NullValueHandling.Ignore)]
        public long IdentifyID { get; set; }

        /// <summary>
        /// 通各批次信息查询显示出的数据
        /// </summary>
        [JsonProperty("pluList", NullValueHandling = NullValueHandling.Ignore)]
        public List<PluInfo> PluList { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        /// <summary>
        /// IdentifyID is a long, so it is always written, as 0 when unset.
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        public static CorrectStudyDataRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<CorrectStudyDataRequest>(jsonStr, ConverterJSON.Settings);
        }
    }
}
