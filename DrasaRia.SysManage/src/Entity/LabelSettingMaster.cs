/*
 * Holds label printing settings for four label kinds: tag, item label, prepack and amount. Each
 * kind has a barcode type, a show-barcode flag, a height and width, and a compatible mode. The
 * class also keeps the chosen templates and two maps of self-defined fields. Sizes and margins are
 * decimals and barcode types are ints, so no unit or range is enforced here.
 */
using System.Collections.Generic;

namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 标签设置（参数类型 LabelSetting）
    /// </summary>
    public class LabelSettingMaster
    {
        /// <summary>
        /// 参数类型
        /// </summary>
        public string ParamType
        { get { return "LabelSetting"; } }

        public decimal TagLabelHeight { get; set; }
        public decimal TagLabelWidth { get; set; }
        public decimal TagLabelMarginLeft { get; set; }
        public decimal TagLabelMarginTop { get; set; }
        public decimal ItemLabelHeight { get; set; }
        public decimal ItemLabelWidth { get; set; }
        public decimal ItemLabelMarginLeft { get; set; }
        public decimal ItemLabelMarginTop { get; set; }
        public string CurSelectTagTemplate { get; set; }
        public string CurSelectLabelTemplate { get; set; }
        public string TagLabelFontType { get; set; }
        public string TagLabelCurrencyFlag { get; set; }
        public int TagBarcodeType { get; set; }
        public int LabelBarcodeType { get; set; }
        public bool ShowTagBarcodeLabel { get; set; }
        public bool ShowLabelBarcodeLabel { get; set; }
        public bool TagLabelCompatibleMode { get; set; }
        public bool LabelCompatibleMode { get; set; }
        public bool AmtLabelCompatibleMode { get; set; }
        public int PreBarcodeType { get; set; }
        public bool ShowPreBarcodeLabel { get; set; }
        public decimal PreLabelHeight { get; set; }
        public decimal PreLabelWidth { get; set; }
        public int AmtBarcodeType { get; set; }
        public bool ShowAmtBarcodeLabel { get; set; }
        public decimal AmtLabelHeight { get; set; }
        public decimal AmtLabelWidth { get; set; }
        public string CurSelectPreLabel { get; set; }
        public bool PrepackLabelCompatibleMode { get; set; }
        /// <summary>
        /// Both maps start empty rather than null, so entries can be added at once. The setters can
        /// still replace a map, even with null, and keys use the default case-sensitive comparison.
        /// </summary>
        public Dictionary<string, string> DictTagMapSeflDefine { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> DictLabelMapSelfDefine { get; set; } = new Dictionary<string, string>();
    }
}
