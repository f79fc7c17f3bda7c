/*
 * Holds a PLU with two flags, IsSale and IsLock, and round-trips through JSON via Newtonsoft.Json
 * with ConverterJSON.Settings. It is the element type of PluSyncRequest.PluList and
 * UpdatePluStatusRequest.PluStatusList, and the status part of PluMatchInfo. Both flags are bools,
 * so they are always written and read back as false when their keys are missing. Only Plu can be
 * omitted, when it is null.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class PluStatusInfo
    {
        /// <summary>
        /// PLU
        /// </summary>
        [Newtonsoft.Json.JsonProperty("plu", NullValueHandling = NullValueHandling.Ignore)]
        public PluInfo Plu { get; set; }

        /// <summary>
        /// 表示PLU是否上秤.如果设备上没有放置码中PLU对应的商品时，统计结果将是false;
        /// 如果设备上放置了码中PLU对应的商品，无论是做过学习还是没做过学习，统计结果将是true
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isSale", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsSale { get; set; }

        /// <summary>
        /// 表示PLU是否是锁品
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isLock", NullValueHandling = NullValueHandling.Ignore)]
        public bool IsLock { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static PluStatusInfo FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PluStatusInfo>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
