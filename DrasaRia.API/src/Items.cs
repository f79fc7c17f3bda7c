/*
 * Carries a set of item values as settable properties with no logic or validation; quantity and
 * rate fields are strings, while sort number and price are nullable.
 */
namespace DrasaRia.API
{
    public class Items
    {
        public string itemCode { get; set; }
        public string qty { get; set; }
        public int? sortNo { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// Nullable, so a missing price stays null instead of defaulting to zero.
        /// </summary>
        public decimal? purchasePrice { get; set; }
        public string ItemName { get; set; }
        public string unitName { get; set; }
        public string SelfNum { get; set; }
        public string detailId { get; set; }
        public string purStsUnitName { get; set; }
        public string purStsQty { get; set; }
        public string assistUnitRate { get; set; }
    }
}
