/*
 * Request that wraps shop base info under the "shopInfo" key for an edit. With ShopInfo null,
 * ToJson gives just {}.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DrasaRia.API
{
    public class EditShopInfoRequest
    {
        [JsonProperty("shopInfo", NullValueHandling = NullValueHandling.Ignore)]
        public ShopBaseInfo ShopInfo { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        public static EditShopInfoRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<EditShopInfoRequest>(jsonStr, ConverterJSON.Settings);
        }

    }
}
