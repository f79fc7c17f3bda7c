/*
 * Holds a shop's name, contact person and phone number, and converts them to and from JSON with
 * Newtonsoft.Json and ConverterJSON.Settings. All three are strings, so any left null is omitted
 * by ToJson, and any missing from the input stays null after FromJson. An empty string, unlike
 * null, is still written.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    public class ShopBaseInfo
    {
        /// <summary>
        /// 门店名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        /// <summary>
        /// 门店联系人
        /// </summary>
        [Newtonsoft.Json.JsonProperty("contact", NullValueHandling = NullValueHandling.Ignore)]
        public string Contact { get; set; }

        /// <summary>
        /// 门店联系方式
        /// </summary>
        [Newtonsoft.Json.JsonProperty("phone", NullValueHandling = NullValueHandling.Ignore)]
        public string Phone { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static ShopBaseInfo FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ShopBaseInfo>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
