/*
 * Request listing the PLU records to delete. A null list is omitted, giving {}, while an empty
 * list is sent as "pluList": [].
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace DrasaRia.API
{
    public class DeletePluDataRequest
    {
        /// <summary>
        /// PLU数据列表
        /// </summary>
        [JsonProperty("pluList", NullValueHandling = NullValueHandling.Ignore)]
        public List<PluInfo> PluList { get; set; }

        public override string ToString()
        {
            return this.ToJson();
        }

        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, ConverterJSON.Settings);
        }

        /// <summary>
        /// A reply without "pluList" reads back with PluList null, not empty.
        /// </summary>
        public static DeletePluDataRequest FromJson(string jsonStr)
        {
            return JsonConvert.DeserializeObject<DeletePluDataRequest>(jsonStr, ConverterJSON.Settings);
        }

    }
}
