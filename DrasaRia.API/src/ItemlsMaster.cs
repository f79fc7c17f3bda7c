/*
 * Holds one cloud item record as settable properties with no logic of its own. Prices and amounts
 * are non-nullable decimals and counters are ints, so any value left unset reads as 0 rather than
 * as missing. Text fields, flags and dates are mostly plain strings with no format check.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 云商品(SKU)实体类: one item of a product (spu), as the item screens send it to the cloud.
    /// </summary>
    public class ItemlsMaster
    {
        public string id { get; set; }
        public string storeId { get; set; }
        public string spuId { get; set; }
        public string spuCode { get; set; }
        public string itemCode { get; set; }
        public string itemName { get; set; }
        public string fullName { get; set; }
        public string pycode { get; set; }
        public string selfNum { get; set; }
        public string specification { get; set; }
        public string color { get; set; }
        public string size { get; set; }
        public string unitId { get; set; }
        public string unitName { get; set; }
        public string categoryId { get; set; }
        public string brandId { get; set; }
        public string vendorId { get; set; }
        public string placeOrigin { get; set; }
        /// <summary>
        /// productionDate is free text; no date format is enforced.
        /// </summary>
        public string productionDate { get; set; }
        /// <summary>
        /// Because validityDays is an int, a value that was never set cannot be told apart from 0
        /// days.
        /// </summary>
        public int validityDays { get; set; }
        /// <summary>
        /// None of the prices is nullable, so an unset price reads as 0.
        /// </summary>
        public decimal purchasePrice { get; set; }
        public decimal retailPrice { get; set; }
        public decimal minPrice { get; set; }
        public decimal vipPrice1 { get; set; }
        public decimal wholePrice1 { get; set; }
        public string itemType { get; set; }
        public string measureFlag { get; set; }
        public decimal packFactor { get; set; }
        public string deductType { get; set; }
        public decimal deductValue { get; set; }
        public string status { get; set; }
        /// <summary>
        /// isStock, isMultiPackage, isSys and isUpload are ints, while isPoint, isDiscount, isFree
        /// and the other flags are strings, so each flag must be set in its own type.
        /// </summary>
        public int isStock { get; set; }
        public decimal initStock { get; set; }
        public string isPoint { get; set; }
        public int pointValue { get; set; }
        /// <summary>
        /// pointMoneyValue is a string, while pointValue above is an int.
        /// </summary>
        public string pointMoneyValue { get; set; }
        public string isDiscount { get; set; }
        public string isEnjoyVIPPrice { get; set; }
        public string isFree { get; set; }
        public string isLabelPrint { get; set; }
        public string isOnlineSale { get; set; }
        public int isMultiPackage { get; set; }
        /// <summary>
        /// unPrice and unQuantity are strings, not decimals.
        /// </summary>
        public string unPrice { get; set; }
        public string unQuantity { get; set; }
        public int sortNo { get; set; }
        public int isSys { get; set; }
        public int isUpload { get; set; }
        public string define1 { get; set; }
        public string define2 { get; set; }
        public string createdBy { get; set; }
        public string createdTime { get; set; }
    }
}
