/*
 * Bundles what a study-mode mark request sends (the sale figures, a list of identify IDs, image
 * strings and the target PluInfo) and writes and reads it as JSON with Newtonsoft.Json and
 * ConverterJSON.Settings. IdentifyIDList holds longs, the same type as
 * StudyModeMatchingReply.IdentifyID. Every member is a reference type, so any null one is left out
 * of the JSON entirely, while empty lists are still written as [].
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class StudyModeMarkRequest
    {
        /// <summary>
        /// Plu统计信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty("pluSaleInfo", NullValueHandling = NullValueHandling.Ignore)]
        public PluSaleInfo PluSaleInfo { get; set; }

        /// <summary>
        /// 识别ID列表
        /// </summary>
        [Newtonsoft.Json.JsonProperty("identifyIDList", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<long> IdentifyIDList { get; set; }

        /// <summary>
        /// 附加商品到当前PLU的照片集合，对应StudyModeMatchingAck中的imgData
        /// </summary>
        [Newtonsoft.Json.JsonProperty("imgList", NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<string> ImgList { get; set; }

        /// <summary>
        /// 条码标记到的PLU信息
        /// </summary>
        [Newtonsoft.Json.JsonProperty("plu", NullValueHandling = NullValueHandling.Ignore)]
        public PluInfo Plu { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static StudyModeMarkRequest FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<StudyModeMarkRequest>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
