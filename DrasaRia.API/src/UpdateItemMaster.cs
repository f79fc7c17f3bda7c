/*
 * Update record carrying the editable fields of one product, identified by id and storeId.
 */
namespace DrasaRia.API
{
    public class UpdateItemMaster
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string itemName { get; set; }
        public string specification { get; set; }
        public string unitId { get; set; }
        public string categoryId { get; set; }
        public string vendorId { get; set; }
        /// <summary>
        /// Prices, points, sort order and validity days are non-nullable numbers, so any value left
        /// unset reads as 0 rather than null. The flag-style fields remain strings.
        /// </summary>
        public decimal purchasePrice { get; set; }
        public decimal retailPrice { get; set; }
        public decimal vipPrice1 { get; set; }
        public decimal wholePrice1 { get; set; }
        public int pointValue { get; set; }
        public string isLabelPrint { get; set; }
        public int sortNo { get; set; }
        public string placeOrigin { get; set; }
        public string brandId { get; set; }
        public string isPoint { get; set; }
        public string measureFlag { get; set; }
        public decimal validityDays { get; set; }
        public string unPrice { get; set; }
        public string unQuantity { get; set; }
        public string isStock { get; set; }
        public string isFree { get; set; }
        public string isEnjoyVIPPrice { get; set; }
    }
}
