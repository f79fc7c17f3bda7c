/*
 * Holds the sales screen's layout settings: item and category grid sizes, fonts and spacing, panel
 * and image switches, grid and button sizes, and a few string-coded options. Three read-only
 * properties turn the string options into usable values. GridItemSort and DisplayOrgPrice count as
 * set only when they are exactly "1", and UcMsStyle is parsed into an UcItemStyle with Mid as the
 * fallback.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 界面参数设置（Config/UISetting.ini）
    /// </summary>
    public class UISettingMaster
    {
        public string UcMsStyle { get; set; }
        public int UIItemRowCount { get; set; }
        public int UIItemColumnCount { get; set; }
        public int UIItemFontSize { get; set; }
        public int UIItemQty { get; set; }
        public int UIItemSpace { get; set; }
        public bool UIShowItemImage { get; set; }
        public bool UIShowItemCode { get; set; }
        public int UICateColumnCount { get; set; }
        public int UICateFontSize { get; set; }
        public int UICateSpace { get; set; }
        public bool UICateIncludeItem { get; set; }
        public bool UICateShowChild { get; set; }
        public bool UIShowWinTask { get; set; }
        public bool ShowCustomerPanel { get; set; }
        public bool ShowCustSelect { get; set; }
        public string LastUpdateBy { get; set; }
        public bool IsNormalOrWhole { get; set; }
        public int GridFontSize { get; set; }
        public int GridHeight { get; set; }
        public int BtnFontSize { get; set; }
        public int BtnHeight { get; set; }
        public int SizeTypeHeight { get; set; }
        public int ShoppingCartWidth { get; set; }
        public bool IsHideYun { get; set; }
        public int UcSalesRowItemNameLength { get; set; }
        /// <summary>
        /// Any other text, including "true", null or " 1", leaves IsGridItemSort false, and
        /// DisplayOrgPrice follows the same exact "1" rule.
        /// </summary>
        public string GridItemSort { get; set; }
        public bool UIShowCateInTwoRows { get; set; }
        public bool HideDefaultImg { get; set; }
        public bool HideUnitName { get; set; }
        public int DownJzImg { get; set; }
        public int UIXxTabelRowCount { get; set; }
        public int UIXxTabelColumnCount { get; set; }
        public bool ShownJin { get; set; }
        public string DisplayOrgPrice { get; set; }
        public string MergeItem { get; set; }
        public bool UILossItemCate { get; set; }
        /// <summary>
        /// 购物车商品升序（新商品加在末尾）
        /// </summary>
        public bool IsGridItemSort { get { return GridItemSort == "1"; } }
        /// <summary>
        /// 不显示原价
        /// </summary>
        public bool IsNoDisplayOrgPrice { get { return DisplayOrgPrice == "1"; } }
        /// <summary>
        /// 面板样式（由 UcMsStyle 得出，未设置为 Mid）
        /// </summary>
        public DrasaRia.Common.UcItemStyle MsControlStyle
        {
            // Enum.TryParse here is case-sensitive, so a style name in the wrong case falls back
            // to Mid, as do null and empty text. A numeric string parses even when no named member
            // has that value.
            get { DrasaRia.Common.UcItemStyle style; return System.Enum.TryParse(UcMsStyle, out style) ? style : DrasaRia.Common.UcItemStyle.Mid; }
        }
    }
}
