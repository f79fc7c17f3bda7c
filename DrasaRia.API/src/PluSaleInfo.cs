/*
 * Holds one product's sale figures (barcode, weight, price unit, prices and amount) and converts
 * them to and from JSON with Newtonsoft.Json and ConverterJSON.Settings. Sales, Price, SalePrice
 * and Amount are ints. Each of them is always written, as 0 when unset, and reads back as 0 when
 * its key is missing.
 */
using Newtonsoft.Json;

namespace DrasaRia.API
{
    /// <summary>
    /// Money values are whole 分 held in an int. For example, Price 1299 means 12.99 元, and the int
    /// ceiling of 2147483647 分 is about 21.47 million 元. Sales of 500 means 500 grams.
    /// </summary>
    public class PluSaleInfo
    {
        /// <summary>
        /// 条码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("barCode", NullValueHandling = NullValueHandling.Ignore)]
        public string BarCode { get; set; }

        /// <summary>
        /// 销量.单位：克
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sales", NullValueHandling = NullValueHandling.Ignore)]
        public int Sales { get; set; }

        ///<summary>
        /// 计价单位，详情查看 PriceUnitType类
        /// </summary>
        [Newtonsoft.Json.JsonProperty("priceUnit", NullValueHandling = NullValueHandling.Ignore)]
        public PriceUnitType PriceUnit { get; set; }

        ///<summary>
        /// 价格.单位：分
        /// </summary>
        [Newtonsoft.Json.JsonProperty("price", NullValueHandling = NullValueHandling.Ignore)]
        public int Price { get; set; }

        ///<summary>
        ///  促销价格.单位：分.0为非促销
        /// </summary>
        [Newtonsoft.Json.JsonProperty("salePrice", NullValueHandling = NullValueHandling.Ignore)]
        public int SalePrice { get; set; }

        ///<summary>
        /// 金额.单位：分
        /// </summary>
        [Newtonsoft.Json.JsonProperty("amount", NullValueHandling = NullValueHandling.Ignore)]
        public int Amount { get; set; }

        public override string ToString()
        {
            return ToJson();
        }

        public virtual string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, DrasaRia.API.ConverterJSON.Settings);
        }

        public static PluSaleInfo FromJson(string jsonStr)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<PluSaleInfo>(jsonStr, DrasaRia.API.ConverterJSON.Settings);
        }
    }
}
