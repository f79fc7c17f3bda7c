/*
 * One element of a print template: the document type and position it belongs to, its content, and
 * its font, alignment, size, wrap, print and position values. Page and tag grid settings are
 * repeated on each row. Flags are ints, not bools.
 */
namespace DrasaRia.SysManage.Entity
{
    /// <summary>
    /// 打印模板表 POS_PrintTemplate
    /// </summary>
    public class PrintTemplateMaster
    {
        public string Id { get; set; }
        public string StoreId { get; set; }
        public string StoreCode { get; set; }
        public string DocType { get; set; }
        public int ItemNo { get; set; }
        public int LineNo { get; set; }
        public int ContentType { get; set; }
        public string ContentName { get; set; }
        public string ContentRemark { get; set; }
        public string SrcContent { get; set; }
        public int FixedMode { get; set; }
        public int IsLineHead { get; set; }
        public int IsEditContent { get; set; }
        public string Content { get; set; }
        /// <summary>
        /// Most values pair with an IsEdit flag: FontSize with IsEditFontSize, TextAlign with
        /// IsEditTextAlign, and X and Y with IsEditXY. Nothing in this class ties a value to its
        /// flag, so each is set on its own.
        /// </summary>
        public int IsEditFontSize { get; set; }
        public int FontSize { get; set; }
        public int IsEditTextAlign { get; set; }
        public int TextAlign { get; set; }
        public int IsEditWidth { get; set; }
        public int WidthPercent { get; set; }
        public int HeightPercent { get; set; }
        public int IsEditWrap { get; set; }
        public int IsWrap { get; set; }
        public int IsEditPrint { get; set; }
        public int IsPrint { get; set; }
        public int IsEditXY { get; set; }
        public decimal X { get; set; }
        public decimal Y { get; set; }
        public int IsDelete { get; set; }
        public int IsUpload { get; set; }
        public string LastUpdateTime { get; set; }
        public string LastUpdateBy { get; set; }
        public int IsBold { get; set; }
        public int IsPrintTitleName { get; set; }
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public int TagRows { get; set; }
        public int TagCols { get; set; }
        public int LabelGap { get; set; }
        public int YkHSize { get; set; }
        public int YkVSize { get; set; }
        public DataState ObjectState { get; set; }
        public int CodeBaseWidth { get; set; }
    }
}
