/*
 * Holds one record's fields as plain string properties. Even values that look numeric, such as
 * price and days, stay strings, so no conversion or validation happens here.
 */
namespace DrasaRia.Common
{
    /// <summary>
    /// Every property defaults to null until it is assigned, and any string is accepted, including
    /// an empty one or text that is not a number.
    /// </summary>
    public class SGPLUTable
    {
        public string PluCode { get; set; }
        public string itemCode { set; get; }
        public string itemName1 { set; get; }
        public string itemName2 { set; get; }
        public string itemName3 { set; get; }
        public string itemName4 { set; get; }
        public string itemPrice { set; get; }
        public string MeasureFlag { set; get; }
        public string BarCodeIdentification { set; get; }
        public string BarCodeNo { set; get; }
        public string ValidityDays { set; get; }
        public string SalseDays { set; get; }
        public string PackagingDays { set; get; }
        public string LabelFormatNo { set; get; }
        public string ZuHao { set; get; }
        public string TeShuInfo { set; get; }
        public string TeShuInfo2 { set; get; }
        public string TeShuInfo3 { set; get; }
        public string TeShuInfo4 { set; get; }
        public string TeShuInfo5 { set; get; }
        public string CompositionInfo { set; get; }
        public string CompositionInfo2 { set; get; }
        public string CompositionInfo3 { set; get; }
        public string CompositionInfo4 { set; get; }
        public string CompositionInfo5 { set; get; }
        public string QRCodeInfo { set; get; }
        public string RetroactiveOpen { set; get; }
        public string Retroactiveinfo { set; get; }
        public string UpdatePriceOpen { set; get; }
        public string BarCodeType { set; get; }
    }
}
