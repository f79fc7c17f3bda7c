/*
 * Holds receipt printer settings under the fixed PrinterSetting type: printer names for sales,
 * handover and labels, ticket counts, three footer lines, a title and layout options.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 打印设置（参数类型 PrinterSetting）
    /// </summary>
    public class PrinterSettingMaster
    {
        /// <summary>
        /// 参数类型
        /// </summary>
        public string ParamType
        { get { return "PrinterSetting"; } }

        public int FooterBlankRow { get; set; }
        public string PaperType { get; set; }
        public bool PrintCustName { get; set; }
        public string PrintFooter1 { get; set; }
        public string PrintFooter2 { get; set; }
        public string PrintFooter3 { get; set; }
        /// <summary>
        /// Copy counts are ints with no bound here, so this class does not reject 0 or a negative
        /// count.
        /// </summary>
        public int PrintTickerNum { get; set; }
        public int PrintTickerReturnNum { get; set; }
        public string PrintTitle { get; set; }
        public bool PrintItemCode { get; set; }
        public int PrintRowSpace { get; set; }
        public string PrintSeqPostfix { get; set; }
        public string PrinterHO { get; set; }
        public string PrinterLabel { get; set; }
        public string PrinterSales { get; set; }
        public int PrintHOTickerNum { get; set; }
        public bool IsComNameLine { get; set; }
        public string SalesFontType { get; set; }
        public bool IsPrintUnit { get; set; }
        public bool IsPrintSrcPrice { get; set; }
        public int PrintAmountFormat { get; set; }
        public string LastUpdateBy { get; set; }
    }
}
