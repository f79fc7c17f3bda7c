/*
 * Runs a WinForms settings screen for four kinds of printed labels: tag, label, prepack and the
 * M100 (Amt) label. It loads each kind's layout from the template tables into a Ticket and draws
 * every printed item as a movable UCTicketLabel on a white panel sized from the paper's
 * millimetres. It writes the layout, paper size and printer options back to the template tables,
 * the label settings and the INI file. A kind handler sets curSelectTicketType, the template and
 * the paper size, then buildTagLabelCanvas converts millimetres to pixels and calls
 * drawTagLabelControl. That call loads or fits the cached Ticket, rebuilds the on/off buttons and
 * points the shared cur* fields at that kind's objects before drawTagLabelTicketLabel lays out the
 * controls. The editor handlers change curSelectTicket and redraw, so the cur* fields must be set
 * before any editor runs, and isLock silences change handlers while code fills controls.
 */
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.Device.Printer;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class FrmTagLabelSetting : Form
    {
        /// <summary>
        /// One cached layout per label kind; null means drawTagLabelControl reads it from the
        /// template tables on its next run, which is how initSelectTemplate and a template switch
        /// force a reload.
        /// </summary>
        private Ticket tagTicket;
        private Ticket labelTicket;
        private Ticket prePackageTicket;
        private Ticket preAmtTicket;
        /// <summary>
        /// curSelectTicket, curSelectTicketPanel, curUCSelectTicketLabelList and curCtrlButtonDict
        /// point at the objects of the kind being edited. drawTagLabelControl repoints them
        /// together, through InitPrintCtrlTLButton for the buttons, and the editor handlers read
        /// only these.
        /// </summary>
        private Ticket curSelectTicket;
        /// <summary>
        /// Paper panels, one per kind, created by buildTagLabelCanvas on first use and resized
        /// there; only the current one is placed in panelCanvasTagLabel.
        /// </summary>
        private Panel panelTagTicket;
        private Panel panelLabelTicket;
        private Panel panelPrepackageTicket;
        private Panel panelAmtTicket;
        private Panel curSelectTicketPanel;
        /// <summary>
        /// Drawn controls of each kind keyed by TicketContent.Name. A control is created and given
        /// its click handler once, then restyled on every redraw, and it is hidden rather than
        /// removed when its item is not printed.
        /// </summary>
        private Dictionary<string, UCTicketLabel> uCTagTicketLabelList = new Dictionary<string, UCTicketLabel>();
        private Dictionary<string, UCTicketLabel> uCLabelTicketLabelList = new Dictionary<string, UCTicketLabel>();
        private Dictionary<string, UCTicketLabel> uCPrePackageLabelList = new Dictionary<string, UCTicketLabel>();
        private Dictionary<string, UCTicketLabel> curUCSelectTicketLabelList;
        /// <summary>
        /// On/off buttons per kind keyed by content name. initSelectTemplate does not clear them,
        /// so a button made for one template is reused by a later template that has an item of the
        /// same name.
        /// </summary>
        private Dictionary<string, Button> tagCtrlButtonDict = new Dictionary<string, Button>();
        private Dictionary<string, Button> labelCtrlButtonDict = new Dictionary<string, Button>();
        private Dictionary<string, Button> prePackageCtrlButtonDict = new Dictionary<string, Button>();
        private Dictionary<string, Button> preAmtCtrlButtonDict = new Dictionary<string, Button>();
        private Dictionary<string, Button> curCtrlButtonDict;
        /// <summary>
        /// The field being edited; its Name matches the ticket item and the dictionary key, which
        /// is how drawTagLabelTicketLabel finds it again after a redraw.
        /// </summary>
        private UCTicketLabel curSelectTicketLabel;
        /// <summary>
        /// Document type of the kind being edited; the Amt kind uses ORDER_PREPAY_ITEM.
        /// </summary>
        private PRINTDOCTYPE curSelectTicketType;
        /// <summary>
        /// Combo sources: Key is the text shown and Value is the template code or BARCODETYPE.
        /// </summary>
        private List<DictionaryEntry> listDictTagTemplate = new List<DictionaryEntry>();
        private List<DictionaryEntry> listDictLabelTemplate = new List<DictionaryEntry>();
        private List<DictionaryEntry> listDictTagBarcodeType = new List<DictionaryEntry>();
        private List<DictionaryEntry> listDictLabelBarcodeType = new List<DictionaryEntry>();
        private List<DictionaryEntry> lstLabelFileName;
        /// <summary>
        /// Template codes of the tag and label kinds, such as T0 or L99_2; they also make up the
        /// file names of preview pictures.
        /// </summary>
        private string curTagTemplate;
        private string curLabelTemplate;
        /// <summary>
        /// Paper size in millimetres, and the same size in screen pixels at dpiX.
        /// </summary>
        private int pageWidth;
        private int pageHeight;
        private int pixelWidth;
        private int pixelHeight;
        private float dpiX;
        /// <summary>
        /// True while code fills or binds controls, so their change handlers return without writing
        /// settings.
        /// </summary>
        private bool isLock;
        /// <summary>
        /// One-shot flag: when set, the next picture file drawn gets a height of half its width,
        /// and drawTagLabelTicketLabel then clears it.
        /// </summary>
        private bool isImgChangeSize;
        private bool ResetPrePackage;
        private string fileType = "ItemLabel";
        private string FileNames = "";
        private string FileNameCurr = "";
        private DrasaRia.SysManage.DAL.PrintTemplateDAL dal = new DrasaRia.SysManage.DAL.PrintTemplateDAL();
        /// <summary>
        /// Report object that btnPost_Click writes to a file.
        /// </summary>
        private gregn6Lib.GridppReport Report = new gregn6Lib.GridppReport();

        /// <summary>
        /// Makes printDocType the edited kind. It loads the kind's Ticket from the template tables
        /// if it is not cached, or else fits each printed item to the current paper, then rebuilds
        /// the toggle buttons, repoints the cur* fields and redraws into panelCanvasTagLabel.
        /// pixelWidth and pixelHeight must already be computed, as buildTagLabelCanvas does before
        /// it calls.
        /// </summary>
        private void drawTagLabelControl(PRINTDOCTYPE printDocType, bool isFirst)
        {
            if (printDocType == PRINTDOCTYPE.WAREHOUSE_TAG)
            {
                if (tagTicket == null)
                {
                    // A freshly loaded layout is drawn as stored, without the fitting done below.
                    tagTicket = this.fillTagDemoTicketContent(curTagTemplate);
                }
                else
                {
                    foreach (TicketContent content in tagTicket.Content)
                    {
                        if (content.IsPrint == 1)
                        {
                            // An item whose origin lies on or past the paper edge cannot be shown,
                            // e.g. X 300 when pixelWidth is 283 (75 mm at 96 DPI).
                            if (content.X >= pixelWidth || content.Y >= pixelHeight)
                            {
                                // On the first draw at a paper size, the item is switched off and
                                // its button turned black with Tag false. On later draws it stays
                                // printed and moves to the top-left corner with a white button.
                                if (isFirst)//配置档没有数值的时候，初始化不打印
                                {
                                    content.IsPrint = 0;
                                    tagCtrlButtonDict[content.Name].BackColor = Color.Black;
                                    tagCtrlButtonDict[content.Name].ForeColor = Color.White;
                                    tagCtrlButtonDict[content.Name].Tag = false;
                                    continue;
                                }
                                else
                                {
                                    tagCtrlButtonDict[content.Name].BackColor = Color.White;
                                    tagCtrlButtonDict[content.Name].ForeColor = Color.Black;
                                    tagCtrlButtonDict[content.Name].Tag = true;
                                    content.X = 0;
                                    content.Y = 0;
                                }
                            }

                            // Text that runs past the right edge moves to the left edge and is
                            // narrowed to the paper: X 200 and width 150 on 283 px gives X 0 and
                            // width 283.
                            if (content.Type == TICKETCONTENTTYPE.Text)
                            {
                                // 防止宽度超纸张过大
                                if (content.X + content.WidthPercent > pixelWidth)
                                {
                                    content.X = 0;
                                    content.WidthPercent = pixelWidth;
                                }
                            }
                            else if (content.Type == TICKETCONTENTTYPE.Image)
                            {
                                // Tag pictures are fitted the same way as text.
                                if (content.X + content.WidthPercent > pixelWidth)
                                {
                                    content.X = 0;
                                    content.WidthPercent = pixelWidth;
                                }
                            }
                            else
                            {
                                // 防止宽度超纸张过大
                                if (content.X + content.WidthPercent > pixelWidth)
                                {
                                    // Other types, such as barcodes (Item), only move to the left
                                    // edge and keep their width.
                                    content.X = 0;
                                }
                            }

                            // 防止高度超纸张过大
                            if (content.Y + content.HeightPercent > pixelHeight)
                            {
                                // The height is cut to what is left below Y: Y 120 and height 50
                                // on a 151 px page (40 mm at 96 DPI) gives height 31.
                                content.HeightPercent = pixelHeight - (int)content.Y;
                            }
                        }
                    }
                }
                // curSelectTicket is set before InitPrintCtrlTLButton because that method builds
                // its buttons from it and returns early while it is null.
                curSelectTicket = tagTicket;
                this.InitPrintCtrlTLButton(PRINTDOCTYPE.WAREHOUSE_TAG, fLayoutPanelTagLabel);//打印内容哪几个可选择打印
                curSelectTicketPanel = panelTagTicket;
                curUCSelectTicketLabelList = uCTagTicketLabelList;
            }
            else if (printDocType == PRINTDOCTYPE.WAREHOUSE_LABEL)
            {
                if (labelTicket == null)
                {
                    // The label kind's layout is read by template code, such as L0 or L99_1.
                    labelTicket = this.fillLabelDemoTicketContent(curLabelTemplate);
                }
                else
                {
                    foreach (TicketContent content in labelTicket.Content)
                    {
                        if (content.IsPrint == 1)
                        {
                            // Same fitting as the tag kind, except that pictures get no case of
                            // their own and fall to the branch that only moves them.
                            if (content.Y >= pixelHeight || content.X >= pixelWidth)
                            {
                                if (isFirst)
                                {
                                    content.IsPrint = 0;
                                    labelCtrlButtonDict[content.Name].BackColor = Color.Black;
                                    labelCtrlButtonDict[content.Name].ForeColor = Color.White;
                                    labelCtrlButtonDict[content.Name].Tag = false;
                                    continue;
                                }
                                else
                                {
                                    labelCtrlButtonDict[content.Name].BackColor = Color.White;
                                    labelCtrlButtonDict[content.Name].ForeColor = Color.Black;
                                    labelCtrlButtonDict[content.Name].Tag = true;
                                    content.X = 0;
                                    content.Y = 0;
                                }
                            }

                            if (content.Type == TICKETCONTENTTYPE.Text)
                            {
                                // 防止宽度超纸张过大
                                if (content.X + content.WidthPercent > pixelWidth)
                                {
                                    content.X = 0;
                                    content.WidthPercent = pixelWidth;
                                }
                            }
                            else
                            {
                                // 防止宽度超纸张过大
                                if (content.X + content.WidthPercent > pixelWidth)
                                {
                                    content.X = 0;
                                }
                            }

                            // 防止高度超纸张过大
                            if (content.Y + content.HeightPercent > pixelHeight)
                            {
                                content.HeightPercent = pixelHeight - (int)content.Y;
                            }
                        }
                    }
                }
                curSelectTicket = labelTicket;
                this.InitPrintCtrlTLButton(PRINTDOCTYPE.WAREHOUSE_LABEL, fLayoutPanelTagLabel);
                curSelectTicketPanel = panelLabelTicket;
                curUCSelectTicketLabelList = uCLabelTicketLabelList;
            }
            else if (printDocType == PRINTDOCTYPE.PREPACK)
            {
                if (prePackageTicket == null)
                {
                    // The prepack layout comes from the template named in CurSelectPreLabel.
                    prePackageTicket = this.fillPrepackageDemoTicketContent();
                }
                else
                {
                    foreach (TicketContent content in prePackageTicket.Content)
                    {
                        if (content.IsPrint == 1)
                        {
                            if (content.Y >= pixelHeight || content.X >= pixelWidth)
                            {
                                if (isFirst)
                                {
                                    content.IsPrint = 0;
                                    prePackageCtrlButtonDict[content.Name].BackColor = Color.Black;
                                    prePackageCtrlButtonDict[content.Name].ForeColor = Color.White;
                                    prePackageCtrlButtonDict[content.Name].Tag = false;
                                    continue;
                                }
                                else
                                {
                                    prePackageCtrlButtonDict[content.Name].BackColor = Color.White;
                                    prePackageCtrlButtonDict[content.Name].ForeColor = Color.Black;
                                    prePackageCtrlButtonDict[content.Name].Tag = true;
                                    content.X = 0;
                                    content.Y = 0;
                                }
                            }

                            if (content.Type == TICKETCONTENTTYPE.Text)
                            {
                                // 防止宽度超纸张过大
                                if (content.X + content.WidthPercent > pixelWidth)
                                {
                                    content.X = 0;
                                    content.WidthPercent = pixelWidth;
                                }
                            }
                            else if (content.Type == TICKETCONTENTTYPE.Item && content.DocType.Contains("L100"))
                            {
                                // An Item of an L100 document that runs past the edge moves to X 0
                                // and has its wrap option made editable, instead of being
                                // narrowed.
                                if (content.X + content.WidthPercent > pixelWidth)
                                {
                                    content.X = 0;
                                    content.IsEditWrap = 1;
                                }
                            }
                            else
                            {
                                // 防止宽度超纸张过大
                                if (content.X + content.WidthPercent > pixelWidth)
                                {
                                    content.X = 0;
                                }
                            }

                            // 防止高度超纸张过大
                            if (content.Y + content.HeightPercent > pixelHeight)
                            {
                                content.HeightPercent = pixelHeight - (int)content.Y;
                            }
                        }
                    }
                }
                curSelectTicket = prePackageTicket;
                this.InitPrintCtrlTLButton(PRINTDOCTYPE.PREPACK, fLayoutPanelTagLabel);
                curSelectTicketPanel = panelPrepackageTicket;
                curUCSelectTicketLabelList = uCPrePackageLabelList;
            }
            else if (printDocType == PRINTDOCTYPE.ORDER_PREPAY_ITEM)
            {
                if (preAmtTicket == null)
                {
                    preAmtTicket = this.fillAmtDemoTicketContent();
                }
                else
                {
                    foreach (TicketContent content in preAmtTicket.Content)
                    {
                        if (content.IsPrint == 1)
                        {
                            if (content.Y >= pixelHeight || content.X >= pixelWidth)
                            {
                                if (isFirst)
                                {
                                    content.IsPrint = 0;
                                    preAmtCtrlButtonDict[content.Name].BackColor = Color.Black;
                                    preAmtCtrlButtonDict[content.Name].ForeColor = Color.White;
                                    preAmtCtrlButtonDict[content.Name].Tag = false;
                                    continue;
                                }
                                else
                                {
                                    preAmtCtrlButtonDict[content.Name].BackColor = Color.White;
                                    preAmtCtrlButtonDict[content.Name].ForeColor = Color.Black;
                                    preAmtCtrlButtonDict[content.Name].Tag = true;
                                    content.X = 0;
                                    content.Y = 0;
                                }
                            }

                            if (content.Type == TICKETCONTENTTYPE.Text)
                            {
                                // 防止宽度超纸张过大
                                if (content.X + content.WidthPercent > pixelWidth)
                                {
                                    content.X = 0;
                                    content.WidthPercent = pixelWidth;
                                }
                            }
                            else
                            {
                                // 防止宽度超纸张过大
                                if (content.X + content.WidthPercent > pixelWidth)
                                {
                                    content.X = 0;
                                }
                            }

                            // 防止高度超纸张过大
                            if (content.Y + content.HeightPercent > pixelHeight)
                            {
                                content.HeightPercent = pixelHeight - (int)content.Y;
                            }
                        }
                    }
                }
                curSelectTicket = preAmtTicket;
                // PREPACK is passed for the Amt kind as well; since curSelectTicket is already
                // preAmtTicket, InitPrintCtrlTLButton picks preAmtCtrlButtonDict.
                this.InitPrintCtrlTLButton(PRINTDOCTYPE.PREPACK, fLayoutPanelTagLabel);
                curSelectTicketPanel = panelAmtTicket;
                curUCSelectTicketLabelList = uCPrePackageLabelList;
            }

            // Null only when printDocType matched no branch and no kind was selected earlier;
            // otherwise the ticket set last is drawn.
            if (curSelectTicket == null)
            {
                return;
            }
            // The labels are rebuilt first, then the canvas is emptied and given this kind's
            // panel, so only one paper shows at a time.
            drawTagLabelTicketLabel(printDocType, curSelectTicket);
            this.panelCanvasTagLabel.Controls.Clear();
            this.panelCanvasTagLabel.Controls.Add(curSelectTicketPanel);
        }

        /// <summary>
        /// Lays out one control per ticket item on curSelectTicketPanel, in Content order and by
        /// type: text and QR code as text boxes, Item as a barcode box and Image as a picture.
        /// Sizes are clamped to pixelWidth and written back to the item, so the saved layout
        /// matches what is drawn. It relies on curUCSelectTicketLabelList and curSelectTicketPanel
        /// belonging to the ticket's kind, as drawTagLabelControl arranges.
        /// </summary>
        private void drawTagLabelTicketLabel(PRINTDOCTYPE printDocType, Ticket ticket)
        {
            curSelectTicketPanel.Controls.Clear();//小票面板的清除，清除的是所有面板。清除完后 又从下面重新连接起来 

            int tickContentCount = ticket.Content.Count;
            UCTicketLabel tLabel = null;
            #region new
            float tcWidth = 0;
            float tcHeight = 0;
            int lineCount = 0;

            string cOrder;
            string cRemark;
            int cIsLineHead;
            int cIsEditFontSize;
            int cIsEditTextAlign;
            int cIsEditWidth;
            int cIsEditWrap;
            int cIsEditXY;
            int cIsEditPrint;

            int cIsPrint;
            int cIsEditContent;
            int cFontSize;
            System.Drawing.Font cFont;
            int cTextAlign;
            int cX;
            int cY;

            int cYkHSize;
            int cYkVSize;

            int cWidth;
            int cHeight;
            int cWrap;

            float lineWidth;
            float lineHeight;
            bool isEdit = false;
            System.Drawing.Graphics totalLineGraphics = this.curSelectTicketPanel.CreateGraphics();
            #endregion
            // Items with IsPrint 0 are hidden but stay in the dictionary, so switching them on
            // again reuses the same control and its position.
            for (int j = 0; j < tickContentCount; j++)
            {
                cOrder = ticket.Content[j].Name;
                cRemark = ticket.Content[j].Remark;

                cIsLineHead = ticket.Content[j].IsLineHead;
                cIsPrint = ticket.Content[j].IsPrint;
                #region 打印文字处理
                // QR code items are drawn as text boxes; only items with a non-empty Remark get a
                // control here.
                if (ticket.Content[j].Type == TICKETCONTENTTYPE.Text || ticket.Content[j].Type == TICKETCONTENTTYPE.QRCode)
                {
                    cIsEditPrint = ticket.Content[j].IsEditPrint;

                    if (cIsPrint == 1)
                    {
                        if (!string.IsNullOrEmpty(cRemark))
                        {
                            cIsEditContent = ticket.Content[j].IsEditContent;
                            cIsEditFontSize = ticket.Content[j].IsEditFontSize;
                            cFontSize = ticket.Content[j].FontSize;
                            // Every text item uses the configured label font family at the item's
                            // own size.
                            cFont = new Font(SysConfig.GetInstance().G_LabelConfig.TagLabelFontType, cFontSize);
                            cIsEditTextAlign = ticket.Content[j].IsEditTextAlign;
                            cTextAlign = ticket.Content[j].TextAlign;

                            cIsEditWidth = ticket.Content[j].IsEditWidth;
                            // A stored width wider than the paper is cut to pixelWidth.
                            cWidth = ticket.Content[j].WidthPercent > pixelWidth ? pixelWidth : ticket.Content[j].WidthPercent;
                            cHeight = ticket.Content[j].HeightPercent;
                            cYkHSize = ticket.Content[j].YkHSize;
                            cYkVSize = ticket.Content[j].YkVSize;

                            lineWidth = cWidth;
                            lineHeight = cHeight;

                            cIsEditWrap = ticket.Content[j].IsEditWrap;
                            cWrap = ticket.Content[j].IsWrap;
                            cIsEditXY = ticket.Content[j].IsEditXY;
                            cX = (int)ticket.Content[j].X;
                            cY = (int)ticket.Content[j].Y;

                            lineWidth = cWidth;
                            // Font.Height becomes the control height when the item has no stored
                            // height.
                            float fontHeight = cFont.Height;

                            // A control already made for this name is restyled in place; a new one
                            // is registered further down.
                            if (!curUCSelectTicketLabelList.ContainsKey(cOrder))
                            {
                                isEdit = false;
                                tLabel = new UCTicketLabel();
                            }
                            else
                            {
                                isEdit = true;
                                tLabel = curUCSelectTicketLabelList[cOrder];
                            }
                            tLabel.BackColor = System.Drawing.Color.LightSkyBlue;
                            tLabel.ShowType = TICKETCONTENTTYPE.Text;
                            tLabel.Font = cFont;
                            // Maps the item's alignment 0, 1 or 2 (left, centre, right, as in
                            // cbBoxAlignMode) to ContentAlignment TopLeft 1, TopCenter 2 and
                            // TopRight 4: 0 gives 1, 1 shifted gives 2, and 2 shifted gives 4.
                            int align = cTextAlign == 0 ? 1 : cTextAlign << 1;
                            tLabel.TextAlign = (ContentAlignment)align;
                            tLabel.Location = new System.Drawing.Point(cX, cY);
                            // Width 0 fills to the right edge, and a width that would run past the
                            // edge is cut: X 200 and width 150 on 283 px gives 83. Height 0 falls
                            // back to the font height.
                            tLabel.Size = new System.Drawing.Size((int)(lineWidth == 0 ? pixelWidth - cX : lineWidth + cX > pixelWidth ? pixelWidth - cX : lineWidth), (int)(lineHeight == 0 ? fontHeight : lineHeight));
                            tLabel.OldFont = cFont;
                            // Items whose name contains DEFINE show their Content; the others show
                            // their Remark caption.
                            tLabel.Text = (cOrder.Contains("DEFINE") ? ticket.Content[j].Content : cRemark);

                            tLabel.Name = cOrder;
                            tLabel.IsEditContent = cIsEditContent;
                            tLabel.IsEditFontSize = cIsEditFontSize;
                            tLabel.IsEditTextAlign = cIsEditTextAlign;
                            tLabel.IsEditWidth = cIsEditWidth;
                            tLabel.IsEditWrap = cIsEditWrap;
                            tLabel.IsWrap = cWrap;
                            tLabel.IsEditPrint = cIsEditPrint;
                            tLabel.IsPrint = cIsPrint;
                            tLabel.Visible = true;
                            tLabel.IsEditXY = cIsEditXY;
                            tLabel.IsLineHead = cIsLineHead;
                            tLabel.YkHSize = cYkHSize;
                            tLabel.YkVSize = cYkVSize;
                            // The drawn size after clamping becomes the item's stored size, so
                            // saving writes what is shown.
                            lineWidth = tLabel.Width;
                            lineHeight = tLabel.Height;
                            tLabel.WidthPercent = (int)lineWidth;
                            tLabel.HeightPercent = (int)lineHeight;

                            ticket.Content[j].WidthPercent = tLabel.WidthPercent;
                            ticket.Content[j].HeightPercent = tLabel.HeightPercent;
                            if (!isEdit)
                            {
                                // The control is bound to the item object itself, which
                                // chkIsPrintTitleName_CheckedChanged later edits through
                                // DataSourceContent.
                                tLabel.DataSourceContent = ticket.Content[j];

                                curUCSelectTicketLabelList.Add(cOrder, tLabel);
                                tLabel.Click += new EventHandler(UCTicketLabel_Click);
                            }

                            #region lineWidth lineHeight
                            tcWidth += lineWidth;
                            #endregion
                            lineCount++;
                        }
                    }
                    else
                    {
                        // Not printed: a control made earlier is hidden, not removed.
                        if (curUCSelectTicketLabelList.ContainsKey(cOrder))
                        {
                            tLabel = curUCSelectTicketLabelList[cOrder];
                            tLabel.Visible = false;
                        }
                    }
                    // The panel was cleared at the start, so each control is added back on every
                    // redraw.
                    curSelectTicketPanel.Controls.Add(tLabel);
                }
                #endregion
                #region 打印条形码处理
                else if (ticket.Content[j].Type == TICKETCONTENTTYPE.Item)
                {
                    if (cIsPrint == 1)
                    {
                        cWidth = ticket.Content[j].WidthPercent > pixelWidth ? pixelWidth : ticket.Content[j].WidthPercent;
                        cHeight = ticket.Content[j].HeightPercent;
                        // A barcode with no stored size is drawn 130 by 60 pixels, and that size
                        // is then stored on the item.
                        cWidth = cWidth == 0 ? 130 : cWidth;
                        cHeight = cHeight == 0 ? 60 : cHeight;

                        cX = (int)ticket.Content[j].X;
                        cY = (int)ticket.Content[j].Y;

                        lineWidth = cWidth;
                        lineHeight = cHeight;

                        cOrder = ticket.Content[j].Name;

                        if (!curUCSelectTicketLabelList.ContainsKey(cOrder))
                        {
                            isEdit = false;
                            tLabel = new UCTicketLabel();
                        }
                        else
                        {
                            isEdit = true;
                            tLabel = curUCSelectTicketLabelList[cOrder];
                        }
                        tLabel.BackColor = System.Drawing.Color.LightSkyBlue;
                        tLabel.Name = cOrder;
                        tLabel.Text = cRemark;
                        tLabel.Content = ticket.Content[j].Content;
                        tLabel.TextAlign = ContentAlignment.MiddleCenter;
                        tLabel.ShowType = TICKETCONTENTTYPE.Item;
                        // For L100 documents the barcode's wrap option is editable and its stored
                        // IsWrap is shown.
                        if (ticket.Content[j].DocType.Contains("L100"))
                        {
                            tLabel.IsEditWrap = 1;
                            tLabel.IsWrap = ticket.Content[j].IsWrap;
                        }

                        tLabel.Location = new System.Drawing.Point(cX, cY);
                        // Only the drawn width is cut at the right edge; WidthPercent keeps the
                        // unclipped width. X 200 and width 130 on 283 px draws 83 wide but stores
                        // 130.
                        tLabel.Size = new System.Drawing.Size((int)(cX + lineWidth > pixelWidth ? pixelWidth - cX : lineWidth), (int)lineHeight);

                        tLabel.IsEditWidth = ticket.Content[j].IsEditWidth;
                        tLabel.WidthPercent = (int)lineWidth;
                        tLabel.HeightPercent = (int)lineHeight;

                        ticket.Content[j].WidthPercent = tLabel.WidthPercent;
                        ticket.Content[j].HeightPercent = tLabel.HeightPercent;
                        tLabel.Visible = true;
                        if (!isEdit)
                        {
                            tLabel.DataSourceContent = ticket.Content[j];
                            tLabel.Click += new EventHandler(UCTicketLabel_Click);
                            curUCSelectTicketLabelList.Add(cOrder, tLabel);
                        }
                    }
                    else
                    {
                        if (curUCSelectTicketLabelList.ContainsKey(cOrder))
                        {
                            tLabel = curUCSelectTicketLabelList[cOrder];
                            tLabel.Visible = false;
                        }
                    }
                    curSelectTicketPanel.Controls.Add(tLabel);
                }
                #endregion
                #region 打印图片处理
                else if (ticket.Content[j].Type == TICKETCONTENTTYPE.Image)
                {
                    if (cIsPrint == 1)
                    {
                        // For pictures, X and Y are used directly as the position, held in tcWidth
                        // and tcHeight.
                        tcWidth = (int)ticket.Content[j].X;
                        tcHeight = (int)ticket.Content[j].Y;
                        // A picture at X 0 is drawn 2 pixels in from the edge; the stored X is not
                        // changed.
                        if (tcWidth==0)
                        {
                            tcWidth = 2;
                        }
                        cWidth = ticket.Content[j].WidthPercent;
                        cHeight = ticket.Content[j].HeightPercent;

                        string imgPath = string.Empty;
                        // Tag and label previews read
                        // StartupPath\Img\PrintImage\<template>_<name>SHOW, the file
                        // UCTicketLabel_DoubleClick writes. For prepack and Amt the path stays
                        // empty, so the file test fails and the upload prompt is shown.
                        if (rbTag.Checked)
                        {
                            imgPath = Application.StartupPath + "\\Img\\PrintImage\\" + curTagTemplate + "_" + cOrder + "SHOW";//tag和label是以界面文件名进行命名的
                        }
                        if (rbLabel.Checked)
                        {
                            imgPath = Application.StartupPath + "\\Img\\PrintImage\\" + curLabelTemplate + "_" + cOrder + "SHOW";//tag和label是以界面文件名进行命名的
                        }

                        Image img = null;
                        lineWidth = cWidth;
                        lineHeight = cHeight;
                        if (File.Exists(imgPath))
                        {
                            #region 图片大小设置
                            // The file is read into memory first, so the Bitmap does not keep the
                            // file open and UCTicketLabel_DoubleClick can delete and rewrite it.
                            System.IO.FileStream fileStream = new System.IO.FileStream(imgPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                            byte[] imgByte = new byte[fileStream.Length];
                            fileStream.Read(imgByte, 0, imgByte.Length);
                            fileStream.Close();
                            img = new Bitmap(new MemoryStream(imgByte));
                            // After a width change or 重置LOGO, the picture is redrawn half as high
                            // as it is wide, e.g. width 160 gives height 80; otherwise the stored
                            // height is kept.
                            if (isImgChangeSize)
                            {
                                lineWidth = cWidth;
                                lineHeight = cWidth / 2f;
                            }
                            // Cleared once a picture file has been drawn, so later redraws keep
                            // the stored shape.
                            isImgChangeSize = false;
                            //倍数太高，精度下降，看不清楚。太低输出图形太大，压力大
                            img = CommonImage.ImageThumbnail(img, (int)lineHeight, (int)lineWidth, 100);//参数 高宽
                            #endregion
                        }
                        if (curUCSelectTicketLabelList.ContainsKey(cOrder))
                        {
                            isEdit = true;
                            tLabel = curUCSelectTicketLabelList[cOrder];
                        }
                        else
                        {
                            isEdit = false;
                            tLabel = new UCTicketLabel();
                        }
                        // The fitted size is stored; with no file, the stored WidthPercent and
                        // HeightPercent pass through unchanged.
                        tLabel.WidthPercent = (int)lineWidth;
                        tLabel.HeightPercent = (int)lineHeight;

                        tLabel.Name = cOrder;
                        tLabel.TextAlign = ContentAlignment.MiddleCenter;
                        tLabel.ShowType = TICKETCONTENTTYPE.Image;

                        tLabel.Location = new System.Drawing.Point((int)tcWidth, (int)tcHeight);
                        tLabel.Size = new System.Drawing.Size((int)lineWidth, (int)lineHeight);
                        //如果需求为：有图片加载图片，无图片呈现文字提示双击加载
                        if (img != null)
                        {
                            // A loaded picture replaces the text; without one, the control turns
                            // yellow and prompts for a double-click upload.
                            tLabel.Image = img;
                            tLabel.Text = "";
                        }
                        else
                        {
                            tLabel.Text = "请双击上传图片";
                            tLabel.Image = null;
                            tLabel.BackColor = Color.LightYellow;
                        }

                        tLabel.IsPrint = cIsPrint;
                        tLabel.Visible = true;

                        // Only picture controls get the double-click handler that uploads a file.
                        if (!isEdit)
                        {
                            // The height is copied to the item and to the same position in
                            // curSelectTicket, the ticket drawTagLabelControl passed in.
                            ticket.Content[j].HeightPercent = tLabel.HeightPercent;
                            curSelectTicket.Content[j].HeightPercent = ticket.Content[j].HeightPercent;
                            tLabel.DataSourceContent = ticket.Content[j];
                            // panel1 holds the control only briefly: the later Add to
                            // curSelectTicketPanel moves it there, since a control has one parent.
                            panel1.Controls.Add(tLabel);
                            curUCSelectTicketLabelList.Add(cOrder, tLabel);
                            tLabel.DoubleClick += new EventHandler(UCTicketLabel_DoubleClick);
                            tLabel.Click += new EventHandler(UCTicketLabel_Click);
                        }
                        else
                        {
                            ticket.Content[j].HeightPercent = tLabel.HeightPercent;
                            curSelectTicket.Content[j].HeightPercent = ticket.Content[j].HeightPercent;
                        }

                        curSelectTicketPanel.Controls.Add(tLabel);
                    }
                    else
                    {
                        if (curUCSelectTicketLabelList.ContainsKey(cOrder))
                        {
                            tLabel = curUCSelectTicketLabelList[cOrder];
                            tLabel.Visible = false;
                        }
                    }
                }
                #endregion
                // After a redraw, the selected field is found by name, put back into click mode,
                // and its position and size are shown in the editor boxes.
                if (this.curSelectTicketLabel != null && curSelectTicketLabel.Name == cOrder && tLabel != null)
                {
                    tLabel.SetClickMode();
                    this.textTagLabelX.Text = curSelectTicketLabel.Location.X.ToString();
                    this.textTagLabelY.Text = curSelectTicketLabel.Location.Y.ToString();
                    this.textTagLabelWidth.Text = curSelectTicketLabel.WidthPercent.ToString();
                    this.textTagLabelHeight.Text = curSelectTicketLabel.HeightPercent.ToString();
                }
            }
            totalLineGraphics.Dispose();
        }

        #region 添加图片
        /// <summary>
        /// Lets the user pick a picture for the selected field and stores two copies: the picture
        /// as picked, named &lt;template&gt;_&lt;field&gt;, and a resized preview with the suffix
        /// SHOW that drawTagLabelTicketLabel displays. Existing files are replaced, then the layout
        /// is redrawn. Any error is shown in a message box.
        /// </summary>
        private void UCTicketLabel_DoubleClick(object sender, EventArgs e)
        {
            OpenFileDialog pDire = new OpenFileDialog();
            pDire.Filter = "图像文件(*.BMP;*.JPG;*.PNG;*.GIF)|*.BMP;*.JPG;*.PNG;*.GIF";
            if (pDire.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    #region 存储图片
                    StringBuilder sb = new StringBuilder();
                    sb.Append(Application.StartupPath);
                    sb.Append("\\Img\\PrintImage\\");
                    sb.Append(this.cbBoxDefaultTemplate.SelectedValue + "_");
                    if (!Directory.Exists(sb.ToString()))//文件夹不存在则创建文件夹
                    {
                        Directory.CreateDirectory(sb.ToString());
                    }

                    string imgDoc = pDire.FileName;
                    // The template part of the name comes from the combo's value, while
                    // drawTagLabelTicketLabel looks the preview up by curTagTemplate or
                    // curLabelTemplate, so the picture shows only when both name the same
                    // template.
                    sb.Append(this.curSelectTicketLabel.Name);//path/1.jpg

                    Image lImg = Image.FromFile(imgDoc);

                    //加载后处理图片大小
                    //改制成为判宽度->然后判断高
                    int ymNormalHeight = pixelWidth > 250 ? 200 : 150;
                    Image saveImg = lImg;

                    // Preview width is pixelWidth * dpiX / 100, so 283 px at 96 DPI gives 271. A
                    // clone is passed because resizeImage disposes its input, and lImg is still
                    // saved afterwards.
                    Image demoImg = resizeImage(lImg.Clone() as Image, (int)(pixelWidth * this.dpiX / 100f),
                        lImg.Height > ymNormalHeight ? ymNormalHeight : lImg.Height);//demo文件,保证测试打印拿到长宽后可以正确计算

                    string filePath = sb.ToString();//正常文件
                    string demoFilePath = filePath + "SHOW";//显示在界面的demo文件

                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }
                    saveImg.Save(filePath);

                    if (File.Exists(demoFilePath))
                    {
                        File.Delete(demoFilePath);
                    }
                    demoImg.Save(demoFilePath);

                    saveImg.Dispose();
                    demoImg.Dispose();
                    lImg.Dispose();
                    #endregion

                    // The redraw uses the current kind, so the new preview is thumbnailed to the
                    // field's stored size.
                    drawTagLabelTicketLabel(curSelectTicketType, curSelectTicket);
                }
                catch (Exception ex)
                {
                    DrasaRiaMessageBox.ShowMsg(ex.Message);
                }
            }
        }
        #endregion
        /// <summary>
        /// Reads the screen DPI used by every millimetre-to-pixel conversion, fills the fixed combo
        /// lists, and shows the stored print mode, tag-print switch and printer. Loading templates
        /// and layouts waits for the Shown event.
        /// </summary>
        public FrmTagLabelSetting()
        {
            InitializeComponent();
            // The canvas works in screen pixels: millimetres are converted with the screen DPI.
            using (Graphics gs = Graphics.FromHwnd(IntPtr.Zero))
            {
                dpiX = gs.DpiX;
            }
            List<DictionaryEntry> alignMode = new List<DictionaryEntry>();
            alignMode.Add(new DictionaryEntry("左", 0));
            alignMode.Add(new DictionaryEntry("中", 1));
            alignMode.Add(new DictionaryEntry("右", 2));
            cbBoxAlignMode.DataSource = alignMode;
            cbBoxAlignMode.DisplayMember = "key";
            cbBoxAlignMode.ValueMember = "value";
            List<DictionaryEntry> fontSize = new List<DictionaryEntry>();
            // Font sizes 7 to 19, the same range cbBoxFontSize_Validating enforces for typed
            // values.
            for (int i = 7; i < 20; i++)
            {
                fontSize.Add(new DictionaryEntry(i, i));
            }
            cbBoxFontSize.DataSource = fontSize;
            cbBoxFontSize.DisplayMember = "key";
            cbBoxFontSize.ValueMember = "value";
            cbBoxDefaultTemplate.DisplayMember = "key";
            cbBoxDefaultTemplate.ValueMember = "value";
            cbBoxBarcodeType.DisplayMember = "key";
            cbBoxBarcodeType.ValueMember = "value";
            // PrintZhiLing: "0" prints through the driver, "1" sends printer commands, "2" uses
            // the YK command set. Bound under isLock so loading does not write the setting.
            isLock = true;
            List<DictionaryEntry> printZhilin = new List<DictionaryEntry>();
            printZhilin.Add(new DictionaryEntry("驱动打印", "0"));
            printZhilin.Add(new DictionaryEntry("指令打印", "1"));
            printZhilin.Add(new DictionaryEntry("研科指令", "2"));
            comPrintZhilin.DataSource = printZhilin;
            comPrintZhilin.DisplayMember = "key";
            comPrintZhilin.ValueMember = "value";
            // A missing PrintZhiLing setting shows as driver printing ("0").
            comPrintZhilin.SelectedValue = SysConfig.GetInstance().SysINIData.PrintZhiLing ?? "0";
            // 启用标签打印 and 标签打印机, which the label print screen asks for.
            chkIsNeedTagPrint.Checked = SysConfig.GetInstance().SysINIData.isNeedTagPrint == 1;
            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cbBoxTagPrinter.Items.Add(printer);
            }
            cbBoxTagPrinter.SelectedItem = SysConfig.GetInstance().SysINIData.TagPrinter;
            isLock = false;
        }

        /// <summary>
        /// Runs once the form is visible: it loads templates and fonts, then opens on the tag kind.
        /// </summary>
        private void FrmTagLabelSetting_Shown(object sender, EventArgs e)
        {
            initSelectTemplate();
            TabShowBtn();
            // Checking the tag button loads the tag layout; when the designer already checked it,
            // the handler is run directly.
            if (rbTag.Checked)
            {
                rbTag_CheckedChanged(rbTag, EventArgs.Empty);
            }
            else
            {
                rbTag.Checked = true;
            }
        }

        /// <summary>
        /// Loads the template lists, fonts and the current template names, and drops the cached
        /// layouts so they are read again from the template tables.
        /// </summary>
        private void initSelectTemplate()
        {
            LabelSettingMaster labelConfig = SysConfig.GetInstance().G_LabelConfig;
            // Missing template choices fall back to T0 and L0. The prepack choice falls back to
            // PrintCurSelectPreLabel from the INI and is written back to the label config.
            curTagTemplate = string.IsNullOrEmpty(labelConfig.CurSelectTagTemplate) ? "T0" : labelConfig.CurSelectTagTemplate;
            curLabelTemplate = string.IsNullOrEmpty(labelConfig.CurSelectLabelTemplate) ? "L0" : labelConfig.CurSelectLabelTemplate;
            labelConfig.CurSelectPreLabel = string.IsNullOrEmpty(labelConfig.CurSelectPreLabel) ? SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabel : labelConfig.CurSelectPreLabel;

            listDictTagTemplate.Clear();
            // Tag templates T0 to T2 carry their paper size as the display name; T99 is the custom
            // one.
            listDictTagTemplate.Add(new DictionaryEntry("75*40", "T0"));
            listDictTagTemplate.Add(new DictionaryEntry("80*40", "T1"));
            listDictTagTemplate.Add(new DictionaryEntry("90*40", "T2"));
            listDictTagTemplate.Add(new DictionaryEntry("自定义", "T99"));
            listDictLabelTemplate.Clear();
            listDictLabelTemplate.Add(new DictionaryEntry("40*30", "L0"));
            // The five custom label templates take their display names from the INI.
            listDictLabelTemplate.Add(new DictionaryEntry(SysConfig.GetInstance().SysINITwoData.ItemLabelCustomName, "L99"));
            listDictLabelTemplate.Add(new DictionaryEntry(SysConfig.GetInstance().SysINITwoData.ItemLabelCustom1Name, "L99_1"));
            listDictLabelTemplate.Add(new DictionaryEntry(SysConfig.GetInstance().SysINITwoData.ItemLabelCustom2Name, "L99_2"));
            listDictLabelTemplate.Add(new DictionaryEntry(SysConfig.GetInstance().SysINITwoData.ItemLabelCustom3Name, "L99_3"));
            listDictLabelTemplate.Add(new DictionaryEntry(SysConfig.GetInstance().SysINITwoData.ItemLabelCustom4Name, "L99_4"));

            listDictTagBarcodeType.Clear();
            listDictLabelBarcodeType.Clear();
            // Tag and label get separate lists holding the same eight barcode types; prepack and
            // Amt reuse the label list.
            foreach (BARCODETYPE type in new BARCODETYPE[] { BARCODETYPE.CODE_128, BARCODETYPE.CODE_39, BARCODETYPE.CODE_93, BARCODETYPE.CODEBAR,
                BARCODETYPE.EAN_8, BARCODETYPE.EAN_13, BARCODETYPE.UPC_A, BARCODETYPE.UPC_E })
            {
                listDictTagBarcodeType.Add(new DictionaryEntry(type.ToString(), type));
                listDictLabelBarcodeType.Add(new DictionaryEntry(type.ToString(), type));
            }

            List<DictionaryEntry> fonts = new List<DictionaryEntry>();
            using (InstalledFontCollection fontsCollection = new InstalledFontCollection())
            {
                foreach (FontFamily fontFamily in fontsCollection.Families)
                {
                    fonts.Add(new DictionaryEntry(fontFamily.Name, fontFamily.Name));
                }
            }
            cbBoxTagLabelFontType.DataSource = fonts;
            cbBoxTagLabelFontType.DisplayMember = "key";
            cbBoxTagLabelFontType.ValueMember = "value";
            // 宋体 is preselected when no font is configured.
            cbBoxTagLabelFontType.SelectedValue = string.IsNullOrEmpty(labelConfig.TagLabelFontType) ? "宋体" : labelConfig.TagLabelFontType;
            textCurrencyFlag.Text = labelConfig.TagLabelCurrencyFlag;

            PTemplateManager.GetInstance().SetTemplate(curTagTemplate);
            PTemplateManager.GetInstance().SetTemplate(curLabelTemplate);
            // Dropping the layouts and their controls makes the next drawTagLabelControl read each
            // kind from the template tables again.
            tagTicket = null;
            labelTicket = null;
            prePackageTicket = null;
            preAmtTicket = null;
            uCTagTicketLabelList.Clear();
            uCLabelTicketLabelList.Clear();
            uCPrePackageLabelList.Clear();
        }

        /// <summary>
        /// Reads a template's rows from the template table and converts them to TicketContent
        /// items. When the conversion returns null, the Ticket is returned with the Content a new
        /// Ticket starts with.
        /// </summary>
        private Ticket fillDemoTicketContent(string template)
        {
            Ticket ticket = new Ticket();
            List<TicketContent> lstContent = PrintTpl.GetInstance().ConvertDB2TicketList(PrintTpl.GetInstance().GetTplFromDB(template));
            if (lstContent != null)
            {
                ticket.Content = lstContent;
            }
            return ticket;
        }

        private Ticket fillTagDemoTicketContent(string template)
        {
            return fillDemoTicketContent(template);
        }

        private Ticket fillLabelDemoTicketContent(string template)
        {
            return fillDemoTicketContent(template);
        }

        /// <summary>
        /// The prepack layout follows CurSelectPreLabel, which initSelectTemplate fills from the
        /// INI when it is empty.
        /// </summary>
        private Ticket fillPrepackageDemoTicketContent()
        {
            return fillDemoTicketContent(SysConfig.GetInstance().G_LabelConfig.CurSelectPreLabel);
        }

        /// <summary>
        /// The Amt layout always comes from template M100.
        /// </summary>
        private Ticket fillAmtDemoTicketContent()
        {
            return fillDemoTicketContent("M100");
        }

        /// <summary>
        /// Converts the paper size (mm) to pixels, sizes the four paper panels and the track bars
        /// to it, and draws the current document type.
        /// </summary>
        private void buildTagLabelCanvas()
        {
            // Millimetres to pixels at the screen DPI, with dpiX used for both axes: 75 x 40 mm at
            // 96 DPI gives 283 x 151.
            pixelWidth = (int)(pageWidth * dpiX / 25.4f);
            pixelHeight = (int)(pageHeight * dpiX / 25.4f);
            // All four panels get the same paper size, centred across the canvas 10 px from the
            // top, or placed at 0 when the paper is wider than the canvas.
            foreach (Panel panel in new Panel[] { panelTagTicket ?? (panelTagTicket = new Panel()), panelLabelTicket ?? (panelLabelTicket = new Panel()),
                panelPrepackageTicket ?? (panelPrepackageTicket = new Panel()), panelAmtTicket ?? (panelAmtTicket = new Panel()) })
            {
                panel.BackColor = Color.White;
                panel.Size = new Size(pixelWidth, pixelHeight);
                panel.Location = new Point(Math.Max(0, (panelCanvasTagLabel.Width - pixelWidth) / 2), 10);
            }
            // The track bars' upper limits become the paper size, so X and width stay within
            // pixelWidth, and Y and height within pixelHeight.
            tBarX.Maximum = pixelWidth;
            tBarWidth.Maximum = pixelWidth;
            tBarY.Maximum = pixelHeight;
            tBarHeight.Maximum = pixelHeight;
            // isFirst is true, so items whose origin falls off the new paper are switched off
            // rather than moved.
            drawTagLabelControl(curSelectTicketType, true);
        }

        /// <summary>
        /// Fills the flow panel with one on/off button per content item of the current ticket.
        /// White with Tag true means printed; black with Tag false means not printed.
        /// </summary>
        private void InitPrintCtrlTLButton(PRINTDOCTYPE printDocType, FlowLayoutPanel flowLayoutPanel)
        {
            if (curSelectTicket == null)
            {
                return;
            }
            // For PREPACK the dictionary depends on which ticket is current, because the Amt kind
            // is also drawn with PREPACK; any other type keeps curCtrlButtonDict as it was.
            switch (printDocType)
            {
                case PRINTDOCTYPE.WAREHOUSE_TAG:
                    curCtrlButtonDict = tagCtrlButtonDict;
                    break;
                case PRINTDOCTYPE.WAREHOUSE_LABEL:
                    curCtrlButtonDict = labelCtrlButtonDict;
                    break;
                case PRINTDOCTYPE.PREPACK:
                    curCtrlButtonDict = curSelectTicket == preAmtTicket ? preAmtCtrlButtonDict : prePackageCtrlButtonDict;
                    break;
            }
            // One font object serves all buttons created in this call.
            Font font = new Font("宋体", 9);
            foreach (TicketContent content in curSelectTicket.Content)
            {
                Button btn;
                // Buttons are reused by content name, so each one's click handler is attached only
                // once.
                if (curCtrlButtonDict.ContainsKey(content.Name))
                {
                    btn = curCtrlButtonDict[content.Name];
                }
                else
                {
                    btn = new Button();
                    btn.Font = font;
                    btn.Name = content.Name;
                    btn.Text = content.Remark;
                    btn.Size = new Size(80, 40);
                    btn.Click += new EventHandler(TLButton_Click);
                    curCtrlButtonDict.Add(content.Name, btn);
                }
                // Only items with IsEditPrint 1 get an enabled button.
                btn.Enabled = content.IsEditPrint == 1;
                btn.BackColor = content.IsPrint == 1 ? Color.White : Color.Black;
                btn.ForeColor = content.IsPrint == 1 ? Color.Black : Color.White;
                btn.Tag = content.IsPrint == 1;
                // This panel is not cleared here; the kind handlers clear fLayoutPanelTagLabel
                // before the canvas is built.
                flowLayoutPanel.Controls.Add(btn);
            }
        }

        /// <summary>
        /// Flips the on/off state kept in the button's Tag, sets IsPrint on every item of that name
        /// in the current ticket, and redraws, which shows or hides the item's control.
        /// </summary>
        private void TLButton_Click(object sender, EventArgs e)
        {
            if (curSelectTicket == null)
            {
                return;
            }
            Button btn = (Button)sender;
            bool isPrint = !(bool)btn.Tag;
            btn.Tag = isPrint;
            btn.BackColor = isPrint ? Color.White : Color.Black;
            btn.ForeColor = isPrint ? Color.Black : Color.White;
            foreach (TicketContent content in curSelectTicket.Content)
            {
                if (content.Name == btn.Name)
                {
                    content.IsPrint = isPrint ? 1 : 0;
                }
            }
            drawTagLabelTicketLabel(curSelectTicketType, curSelectTicket);
        }

        /// <summary>
        /// Clears the selected field and the property editors that show it.
        /// </summary>
        private void clrSelectContent()
        {
            // Only the selection and its editor boxes are reset; the ticket and its controls are
            // left as they are.
            curSelectTicketLabel = null;
            textTagLabelX.Text = string.Empty;
            textTagLabelY.Text = string.Empty;
            textTagLabelWidth.Text = string.Empty;
            textTagLabelHeight.Text = string.Empty;
            txtContentValue.Text = string.Empty;
        }

        /// <summary>
        /// Draws the image scaled to width x height with bicubic sampling into a new Bitmap, then
        /// disposes the image passed in, so the caller must not use it afterwards.
        /// </summary>
        private static Image resizeImage(Image imgToResize, int width, int height)
        {
            Bitmap bitmap = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(imgToResize, 0, 0, width, height);
            }
            imgToResize.Dispose();
            return bitmap;
        }

        /// <summary>
        /// The paper size (mm) comes from the template's SHOPNAME entry; a missing entry or a size
        /// of 0 keeps the configured size passed in.
        /// </summary>
        private void SetPageSize(Dictionary<string, PrintTemplateMaster> dictTemp, int width, int height)
        {
            // A configured 40 x 30 with a template width of 50 and height 0 gives 50 x 30.
            if (dictTemp != null && dictTemp.ContainsKey("SHOPNAME"))
            {
                width = DataParse.GetInt(dictTemp["SHOPNAME"].PageWidth) == 0 ? width : DataParse.GetInt(dictTemp["SHOPNAME"].PageWidth);
                height = DataParse.GetInt(dictTemp["SHOPNAME"].PageHeight) == 0 ? height : DataParse.GetInt(dictTemp["SHOPNAME"].PageHeight);
            }
            // The fields pageWidth and pageHeight are set along with the boxes, and
            // buildTagLabelCanvas reads the fields.
            textPageHeight.Text = Convert.ToString(this.pageHeight = height);
            textPageWidth.Text = Convert.ToString(this.pageWidth = width);
        }

        private void rbPrePackage_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires for the button being unchecked; only the newly checked one
            // acts.
            if (!((RadioButton)sender).Checked)
            {
                return;
            }
            // Prepack shows the reset and import buttons and hides renaming.
            this.btnTagLabelChangeName.Visible = false;
            this.BtnResetPrePackage.Visible = true;
            this.btnImportPrint.Visible = true;
            this.label20.Visible = true;
            this.cbBoxLabelCompatibleMode.Checked = SysConfig.GetInstance().G_LabelConfig.PrepackLabelCompatibleMode;
            comPrintZhilin.SelectedValue = SysConfig.GetInstance().SysINIData.PrintZhiLing;
            // The button dictionary and current type are switched before the canvas build refills
            // the emptied flow panel.
            curCtrlButtonDict = prePackageCtrlButtonDict;
            fLayoutPanelTagLabel.Controls.Clear();
            curSelectTicketType = PRINTDOCTYPE.PREPACK;
            // prePackageTicket may still be null; buildTagLabelCanvas then loads it through
            // drawTagLabelControl.
            curSelectTicket = prePackageTicket;
            string preTemplate = SysConfig.GetInstance().G_LabelConfig.CurSelectPreLabel;
            if (!string.IsNullOrEmpty(preTemplate))
            {
                // The prepack template is passed to PTemplateManager before its page size is read
                // from dictPrePackageTemplate.
                PTemplateManager.GetInstance().SetTemplate(preTemplate);
            }
            SetPageSize(PTemplateManager.GetInstance().dictPrePackageTemplate, (int)SysConfig.GetInstance().G_LabelConfig.PreLabelWidth,
                (int)SysConfig.GetInstance().G_LabelConfig.PreLabelHeight);
            // Prepack has no template list, so the combo is emptied.
            cbBoxDefaultTemplate.DataSource = null;
            cbBoxDefaultTemplate.DisplayMember = "key";
            cbBoxBarcodeType.DataSource = listDictLabelBarcodeType;
            // The stored barcode type is an int cast to BARCODETYPE so it matches the combo's
            // values.
            cbBoxBarcodeType.SelectedValue = (BARCODETYPE)SysConfig.GetInstance().G_LabelConfig.PreBarcodeType;
            chkBoxShowBarcodeLabel.Checked = SysConfig.GetInstance().G_LabelConfig.ShowPreBarcodeLabel;
            chkIsPrintTitleName.Visible = true;
            // Runs last, once the paper size, template and current type are set.
            buildTagLabelCanvas();
        }

        private void rbAmtLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked)
            {
                return;
            }
            // Follows the prepack sequence with template M100, the Amt sizes and barcode settings,
            // and the prepack-only controls hidden.
            this.btnTagLabelChangeName.Visible = false;
            this.BtnResetPrePackage.Visible = false;
            this.btnImportPrint.Visible = false;
            this.label20.Visible = false;
            this.cbBoxLabelCompatibleMode.Checked = SysConfig.GetInstance().G_LabelConfig.AmtLabelCompatibleMode;
            curCtrlButtonDict = preAmtCtrlButtonDict;
            fLayoutPanelTagLabel.Controls.Clear();
            curSelectTicketType = PRINTDOCTYPE.ORDER_PREPAY_ITEM;
            PTemplateManager.GetInstance().SetTemplate("M100");
            curSelectTicket = preAmtTicket;
            SetPageSize(PTemplateManager.GetInstance().dictAmtTemplate, (int)SysConfig.GetInstance().G_LabelConfig.AmtLabelWidth,
                (int)SysConfig.GetInstance().G_LabelConfig.AmtLabelHeight);
            cbBoxDefaultTemplate.DataSource = null;
            cbBoxDefaultTemplate.DisplayMember = "key";
            cbBoxBarcodeType.DataSource = listDictLabelBarcodeType;
            cbBoxBarcodeType.SelectedValue = (BARCODETYPE)SysConfig.GetInstance().G_LabelConfig.AmtBarcodeType;
            chkBoxShowBarcodeLabel.Checked = SysConfig.GetInstance().G_LabelConfig.ShowAmtBarcodeLabel;
            buildTagLabelCanvas();
        }

        #region 选中内容的位置与大小
        /// <summary>
        /// A track bar moved: its value goes to its text box and to the selected field, which is
        /// then drawn again.
        /// </summary>
        private void SetSelectLabelByTrackBar(TextBox textBox, TrackBar trackBar, Action<UCTicketLabel, int> setValue)
        {
            // isLock skips value changes made while code fills the boxes; with no selected field
            // the bar moves without effect.
            if (isLock || curSelectTicketLabel == null)
            {
                return;
            }
            textBox.Text = trackBar.Value.ToString();
            // PrintSetting is given the current type and ticket before each setter, as every
            // editor handler here does.
            PrintSetting.SetCurSelectTicket(curSelectTicketType, curSelectTicket);
            setValue(curSelectTicketLabel, trackBar.Value);
            drawTagLabelTicketLabel(curSelectTicketType, curSelectTicket);
        }

        private void tBarX_ValueChanged(object sender, EventArgs e)
        {
            SetSelectLabelByTrackBar(textTagLabelX, tBarX, PrintSetting.SetX);
        }

        private void tBarY_ValueChanged(object sender, EventArgs e)
        {
            SetSelectLabelByTrackBar(textTagLabelY, tBarY, PrintSetting.SetY);
        }

        private void tBarWidth_ValueChanged(object sender, EventArgs e)
        {
            // A picture keeps its shape: a new width redraws it half as high.
            isImgChangeSize = curSelectTicketLabel != null && curSelectTicketLabel.ShowType == TICKETCONTENTTYPE.Image;
            SetSelectLabelByTrackBar(textTagLabelWidth, tBarWidth, PrintSetting.SetWidthPercent);
        }

        private void tBarHeight_ValueChanged(object sender, EventArgs e)
        {
            SetSelectLabelByTrackBar(textTagLabelHeight, tBarHeight, PrintSetting.SetHeightPercent);
        }

        /// <summary>
        /// Enter in a position/size box moves the matching track bar, which applies the value.
        /// Only digits and control keys are accepted.
        /// </summary>
        private void SetTrackBarByKey(KeyPressEventArgs e, TextBox textBox, TrackBar trackBar)
        {
            // Enter clamps the typed value to the bar's range, e.g. 400 on a 283 px bar gives 283.
            // Setting Value raises ValueChanged, which applies it, unless the bar already held
            // that value.
            if (e.KeyChar == (char)13)
            {
                int value = DataParse.GetInt(textBox.Text.Trim());
                trackBar.Value = value > trackBar.Maximum ? trackBar.Maximum : (value < trackBar.Minimum ? trackBar.Minimum : value);
                e.Handled = true;
            }
            else if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                // Any key other than a digit or a control key such as Backspace is dropped.
                e.Handled = true;
            }
        }

        private void textTagLabelX_KeyPress(object sender, KeyPressEventArgs e)
        {
            SetTrackBarByKey(e, textTagLabelX, tBarX);
        }

        private void textTagLabelY_KeyPress(object sender, KeyPressEventArgs e)
        {
            SetTrackBarByKey(e, textTagLabelY, tBarY);
        }

        private void textTagLabelWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            SetTrackBarByKey(e, textTagLabelWidth, tBarWidth);
        }

        private void textTagLabelHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            SetTrackBarByKey(e, textTagLabelHeight, tBarHeight);
        }
        #endregion

        private void chkBoxIsWrap_CheckedChanged(object sender, EventArgs e)
        {
            // Checked gives wrap 1 and unchecked 0, and the layout is redrawn to show it.
            if (isLock || curSelectTicketLabel == null)
            {
                return;
            }
            PrintSetting.SetCurSelectTicket(curSelectTicketType, curSelectTicket);
            PrintSetting.SetWrap(curSelectTicketLabel, chkBoxIsWrap.Checked ? 1 : 0);
            drawTagLabelTicketLabel(curSelectTicketType, curSelectTicket);
        }

        private void chkIsPrintTitleName_CheckedChanged(object sender, EventArgs e)
        {
            if (isLock || curSelectTicketLabel == null)
            {
                return;
            }
            // The flag goes to the control's item and to every item of the same name in the
            // current ticket; nothing is redrawn.
            TicketContent myTicketContent = (TicketContent)curSelectTicketLabel.DataSourceContent;
            if (myTicketContent == null)
            {
                return;
            }
            myTicketContent.IsPrintTitleName = chkIsPrintTitleName.Checked ? 1 : 0;
            foreach (TicketContent content in curSelectTicket.Content)
            {
                if (content.Name == myTicketContent.Name)
                {
                    content.IsPrintTitleName = myTicketContent.IsPrintTitleName;
                }
            }
        }

        private void comHsizeAmplify_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The chosen factor is stored on the selected field without a redraw. There is no
            // isLock check because SelectionChangeCommitted is raised only by user selection.
            if (curSelectTicketLabel == null)
            {
                return;
            }
            PrintSetting.SetCurSelectTicket(curSelectTicketType, curSelectTicket);
            PrintSetting.SetYKHSize(curSelectTicketLabel, DataParse.GetInt(comHsizeAmplify.SelectedItem));
        }

        private void comVsizeAmplify_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same as the horizontal factor, for the vertical size.
            if (curSelectTicketLabel == null)
            {
                return;
            }
            PrintSetting.SetCurSelectTicket(curSelectTicketType, curSelectTicket);
            PrintSetting.SetYKVSize(curSelectTicketLabel, DataParse.GetInt(comVsizeAmplify.SelectedItem));
        }

        private void cbBoxFontSize_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A typed size must be a whole number from 7 to 19, the range the list offers.
            int size;
            // An empty box passes; text that is not a whole number, or is outside 7 to 19, keeps
            // the focus in the box.
            if (!string.IsNullOrEmpty(cbBoxFontSize.Text) && (!int.TryParse(cbBoxFontSize.Text, out size) || size < 7 || size > 19))
            {
                DrasaRiaMessageBox.ShowMsg("字体大小须为7-19的整数");
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Switches the tag or label template, saves the choice and reloads the layout.
        /// </summary>
        private void cbBoxDefaultTemplate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cbBoxDefaultTemplate.SelectedValue == null)
            {
                return;
            }
            string template = cbBoxDefaultTemplate.SelectedValue.ToString();
            // Only the tag and label kinds have templates; for the others nothing happens.
            if (rbTag.Checked)
            {
                // The switch takes effect only after the choice is saved; then the cached layout
                // and its controls are dropped and the kind is shown again from the new template.
                if (LabelSettingBLL.GetInstance().SaveCurSelectTag(template).IsSuccess)
                {
                    curTagTemplate = template;
                    SysConfig.GetInstance().G_LabelConfig.CurSelectTagTemplate = template;
                    PTemplateManager.GetInstance().SetTemplate(template);
                    tagTicket = null;
                    uCTagTicketLabelList.Clear();
                    rbTag_CheckedChanged(rbTag, EventArgs.Empty);
                }
            }
            else if (rbLabel.Checked)
            {
                if (LabelSettingBLL.GetInstance().SaveCurSelectLabel(template).IsSuccess)
                {
                    curLabelTemplate = template;
                    SysConfig.GetInstance().G_LabelConfig.CurSelectLabelTemplate = template;
                    PTemplateManager.GetInstance().SetTemplate(template);
                    labelTicket = null;
                    uCLabelTicketLabelList.Clear();
                    rbLabel_CheckedChanged(rbLabel, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Saves the layout of the current document type to the template table and refreshes the
        /// cached template.
        /// </summary>
        private void btnTicketSaveSetting_Click(object sender, EventArgs e)
        {
            if (curSelectTicket == null)
            {
                return;
            }
            try
            {
                // The items are converted to template rows together with the logged-in staff code.
                List<DrasaRia.SysManage.Entity.PrintTemplateMaster> listTpl = PrintTpl.GetInstance().ConvertTicketContentList2DB(
                    curSelectTicket.Content, SysConfig.GetInstance().G_LoginStaff.StaffCode);
                // A null conversion counts as a failed save.
                if (listTpl != null && PrintTpl.GetInstance().SaveTpl2DB(listTpl).IsSuccess)
                {
                    if (rbTag.Checked)
                    {
                        PTemplateManager.GetInstance().SetTemplate(curTagTemplate);
                    }
                    else if (rbLabel.Checked)
                    {
                        PTemplateManager.GetInstance().SetTemplate(curLabelTemplate);
                    }
                    else if (rbPrePackage.Checked)
                    {
                        PTemplateManager.GetInstance().SetTemplate(SysConfig.GetInstance().G_LabelConfig.CurSelectPreLabel);
                    }
                    else if (rbAmtLabel.Checked)
                    {
                        PTemplateManager.GetInstance().SetTemplate("M100");
                    }
                    DrasaRiaMessageBox.ShowMsg("保存标签模板成功！");
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("保存标签模板失败！", "提示");
                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg(ex.Message);
            }
        }

        private void comSalesReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comSalesReport.SelectedValue == null)
            {
                return;
            }
            // fileType "PreLabel" selects the Pre report set and anything else Item; the field
            // starts as "ItemLabel".
            UpdateViewReportNew(comSalesReport.SelectedValue.ToString(), fileType == "PreLabel" ? "Pre" : "Item");
            LoadShowData();
        }

        /// <summary>
        /// Saves the report being designed back to the file it was loaded from.
        /// </summary>
        private void btnPost_Click(object sender, EventArgs e)
        {
            axGRDesigner1.Post();
            // The report is written to openFileDialog1.FileName, the path last chosen in that
            // dialog.
            Report.SaveToFile(openFileDialog1.FileName);
            DrasaRiaMessageBox.ShowMsg("保存成功");
        }

        /// <summary>
        /// Saves the paper size, font, currency sign, barcode settings and compatibility mode of
        /// the current label kind, then redraws the layout at the new size.
        /// </summary>
        private void btnSavePageSetting_Click(object sender, EventArgs e)
        {
            LabelSettingMaster labelConfig = SysConfig.GetInstance().G_LabelConfig;
            int width = DataParse.GetInt(textPageWidth.Text.Trim());
            int height = DataParse.GetInt(textPageHeight.Text.Trim());
            // Sizes of 0 or less stop here, before anything is written.
            if (width <= 0 || height <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("纸张宽高须大于0");
                return;
            }
            string acType;
            // acType tells SaveLabelSetting which kind's fields to store; the checks follow the
            // radio buttons, with Amt as the remaining case.
            if (rbTag.Checked)
            {
                acType = "Tag";
                labelConfig.TagLabelWidth = width;
                labelConfig.TagLabelHeight = height;
                // An empty barcode selection keeps the stored type.
                labelConfig.TagBarcodeType = cbBoxBarcodeType.SelectedValue == null ? labelConfig.TagBarcodeType : (int)(BARCODETYPE)cbBoxBarcodeType.SelectedValue;
                labelConfig.ShowTagBarcodeLabel = chkBoxShowBarcodeLabel.Checked;
                labelConfig.TagLabelCompatibleMode = cbBoxLabelCompatibleMode.Checked;
            }
            else if (rbLabel.Checked)
            {
                acType = "Label";
                labelConfig.ItemLabelWidth = width;
                labelConfig.ItemLabelHeight = height;
                labelConfig.LabelBarcodeType = cbBoxBarcodeType.SelectedValue == null ? labelConfig.LabelBarcodeType : (int)(BARCODETYPE)cbBoxBarcodeType.SelectedValue;
                labelConfig.ShowLabelBarcodeLabel = chkBoxShowBarcodeLabel.Checked;
                labelConfig.LabelCompatibleMode = cbBoxLabelCompatibleMode.Checked;
            }
            else if (rbPrePackage.Checked)
            {
                acType = "Prepack";
                labelConfig.PreLabelWidth = width;
                labelConfig.PreLabelHeight = height;
                labelConfig.PreBarcodeType = cbBoxBarcodeType.SelectedValue == null ? labelConfig.PreBarcodeType : (int)(BARCODETYPE)cbBoxBarcodeType.SelectedValue;
                labelConfig.ShowPreBarcodeLabel = chkBoxShowBarcodeLabel.Checked;
                labelConfig.PrepackLabelCompatibleMode = cbBoxLabelCompatibleMode.Checked;
            }
            else
            {
                acType = "Amt";
                labelConfig.AmtLabelWidth = width;
                labelConfig.AmtLabelHeight = height;
                labelConfig.AmtBarcodeType = cbBoxBarcodeType.SelectedValue == null ? labelConfig.AmtBarcodeType : (int)(BARCODETYPE)cbBoxBarcodeType.SelectedValue;
                labelConfig.ShowAmtBarcodeLabel = chkBoxShowBarcodeLabel.Checked;
                labelConfig.AmtLabelCompatibleMode = cbBoxLabelCompatibleMode.Checked;
            }
            // Font and currency sign are shared by all kinds.
            if (cbBoxTagLabelFontType.SelectedValue != null)
            {
                labelConfig.TagLabelFontType = cbBoxTagLabelFontType.SelectedValue.ToString();
            }
            labelConfig.TagLabelCurrencyFlag = textCurrencyFlag.Text.Trim();
            // The rotation option is saved only while its box is visible, which
            // comPrintZhilin_SelectedIndexChanged ties to instruction set 2.
            if (gBoxYKMYJ.Visible)
            {
                string rotate = chkYKMYJRotate180.Checked ? "1" : "0";
                INIFile.GetInstance().IniWriteValue("POS", INIType.YKMYJRotate180, rotate);
                SysConfig.GetInstance().SysINIData.YKMYJRotate180 = rotate;
            }
            if (LabelSettingBLL.GetInstance().SaveLabelSetting(labelConfig, acType).IsSuccess)
            {
                // Page size, label gap and barcode base width are written only after
                // SaveLabelSetting succeeds. The print mode is not written here, because
                // cbDriveInstructions_SelectedIndexChanged stores it on change.
                SaveTemplatePageSize(width.ToString(), height.ToString());
                INIType driveKey;
                INIType gapKey;
                GetPrintTypeKeys(out driveKey, out gapKey);
                SaveIniInt(gapKey, DataParse.GetInt(txtGap.Text.Trim()));
                SaveIniInt(INIType.IsBarBaseDot, DataParse.GetInt(txtBarBaseDot.Text.Trim()));
                // The fields are updated before the rebuild so the canvas uses the saved size.
                pageWidth = width;
                pageHeight = height;
                buildTagLabelCanvas();
                // A save run by the template import or reset is silent.
                if (!ResetPrePackage)
                {
                    DrasaRiaMessageBox.ShowMsg("保存成功");
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败", "提示");
            }
        }

        /// <summary>
        /// Stores the print instruction set; the rotation option applies to instruction set "2".
        /// </summary>
        private void comPrintZhilin_SelectedIndexChanged(object sender, EventArgs e)
        {
            // isLock keeps the constructor's binding from writing the value back.
            if (isLock || comPrintZhilin.SelectedValue == null)
            {
                return;
            }
            string value = comPrintZhilin.SelectedValue.ToString();
            // The rotation box shows only for instruction set 2.
            gBoxYKMYJ.Visible = value == "2";
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintZhiLing, value);
            SysConfig.GetInstance().SysINIData.PrintZhiLing = value;
        }

        /// <summary>
        /// The tag box (rows, columns, blanks) and the label box (printer type, print columns,
        /// offset, column gap) share one spot; only the one for the checked label kind shows.
        /// </summary>
        private void SetColumnDisplay()
        {
            gBoxTagSetting.Visible = rbTag.Checked;
            gBoxLabelSetting.Visible = !rbTag.Checked;
        }

        /// <summary>
        /// 重置LOGO默认尺寸: the selected picture is drawn again at its default shape, half as high
        /// as it is wide.
        /// </summary>
        private void BtnRestLogo_Click(object sender, EventArgs e)
        {
            if (curSelectTicketLabel == null || curSelectTicketLabel.ShowType != TICKETCONTENTTYPE.Image)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择图片");
                return;
            }
            // The flag makes the next draw size the picture to half its width, e.g. 200 wide gives
            // 100 high.
            isImgChangeSize = true;
            drawTagLabelTicketLabel(curSelectTicketType, curSelectTicket);
        }

        /// <summary>
        /// Stores the paper size under the INI keys of the current tag or label template, which
        /// rbTag_CheckedChanged and rbLabel_CheckedChanged read when the template has no size.
        /// </summary>
        private void SaveTemplatePageSize(string width, string height)
        {
            SysINI iniData = SysConfig.GetInstance().SysINIData;
            INIType widthKey;
            INIType heightKey;
            if (rbTag.Checked)
            {
                // T1, T2 and T99 map to key sets 2, 3 and 4; T0 and any other code use set 1.
                switch (curTagTemplate)
                {
                    case "T1": widthKey = INIType.TagLabelWidth2; heightKey = INIType.TagLabelHeight2; iniData.TagLabelWidth2 = width; iniData.TagLabelHeight2 = height; break;
                    case "T2": widthKey = INIType.TagLabelWidth3; heightKey = INIType.TagLabelHeight3; iniData.TagLabelWidth3 = width; iniData.TagLabelHeight3 = height; break;
                    case "T99": widthKey = INIType.TagLabelWidth4; heightKey = INIType.TagLabelHeight4; iniData.TagLabelWidth4 = width; iniData.TagLabelHeight4 = height; break;
                    default: widthKey = INIType.TagLabelWidth1; heightKey = INIType.TagLabelHeight1; iniData.TagLabelWidth1 = width; iniData.TagLabelHeight1 = height; break;
                }
            }
            else if (rbLabel.Checked)
            {
                // L99 to L99_4 use the matching custom keys; L0 and any other code use set 1.
                switch (curLabelTemplate)
                {
                    case "L99": widthKey = INIType.ItemLabelCustomWidth; heightKey = INIType.ItemLabelCustomHeight; iniData.ItemLabelCustomWidth = width; iniData.ItemLabelCustomHeight = height; break;
                    case "L99_1": widthKey = INIType.ItemLabelCustomWidth1; heightKey = INIType.ItemLabelCustomHeight1; iniData.ItemLabelCustomWidth1 = width; iniData.ItemLabelCustomHeight1 = height; break;
                    case "L99_2": widthKey = INIType.ItemLabelCustomWidth2; heightKey = INIType.ItemLabelCustomHeight2; iniData.ItemLabelCustomWidth2 = width; iniData.ItemLabelCustomHeight2 = height; break;
                    case "L99_3": widthKey = INIType.ItemLabelCustomWidth3; heightKey = INIType.ItemLabelCustomHeight3; iniData.ItemLabelCustomWidth3 = width; iniData.ItemLabelCustomHeight3 = height; break;
                    case "L99_4": widthKey = INIType.ItemLabelCustomWidth4; heightKey = INIType.ItemLabelCustomHeight4; iniData.ItemLabelCustomWidth4 = width; iniData.ItemLabelCustomHeight4 = height; break;
                    default: widthKey = INIType.ItemLabelWidth1; heightKey = INIType.ItemLabelHeight1; iniData.ItemLabelWidth1 = width; iniData.ItemLabelHeight1 = height; break;
                }
            }
            else
            {
                // Prepack and Amt sizes are not stored in the INI here.
                return;
            }
            // The in-memory SysINI values were set in the switch; the file is written last.
            INIFile.GetInstance().IniWriteValue("POS", widthKey, width);
            INIFile.GetInstance().IniWriteValue("POS", heightKey, height);
        }

        /// <summary>
        /// The INI keys of the print mode (0 driver, 1 printer commands) and the label gap for the
        /// checked label kind and its template, e.g. IsTagDriveInstructions2 and IsTagGap2 for T1.
        /// SysINI holds each of them under the same name.
        /// </summary>
        private void GetPrintTypeKeys(out INIType driveKey, out INIType gapKey)
        {
            string drive;
            string gap;
            if (rbTag.Checked)
            {
                // T0 and unknown codes use the keys without a suffix.
                string suffix = curTagTemplate == "T1" ? "2" : curTagTemplate == "T2" ? "3" : curTagTemplate == "T99" ? "4" : "";
                drive = "IsTagDriveInstructions" + suffix;
                gap = "IsTagGap" + suffix;
            }
            else if (rbLabel.Checked)
            {
                // L99 gives suffix Custom, and L99_2 gives Custom2 (Substring(3) is _2 with the
                // underscore trimmed); other label templates use no suffix.
                string suffix = curLabelTemplate != null && curLabelTemplate.StartsWith("L99") ? "Custom" + curLabelTemplate.Substring(3).TrimStart('_') : "";
                drive = "IsLableDriveInstructions" + suffix;
                gap = "IsLableGap" + suffix;
            }
            else if (rbPrePackage.Checked)
            {
                drive = "IsPrePackageDriveInstructions";
                gap = "IsPreGap";
            }
            else
            {
                drive = "IsAmtDriveInstructions";
                gap = "IsAmtGap";
            }
            // Enum.Parse throws ArgumentException when INIType has no member of that name, so each
            // key built above must exist in INIType.
            driveKey = (INIType)Enum.Parse(typeof(INIType), drive);
            gapKey = (INIType)Enum.Parse(typeof(INIType), gap);
        }

        private static int GetIniInt(INIType key)
        {
            // Reads the SysINI property named like the key; it must exist and be an int, or the
            // lookup or the cast throws.
            return (int)typeof(SysINI).GetProperty(key.ToString()).GetValue(SysConfig.GetInstance().SysINIData, null);
        }

        private static void SaveIniInt(INIType key, int value)
        {
            // The INI file is written first, then the in-memory SysINI property of the same name.
            INIFile.GetInstance().IniWriteValue("POS", key, value.ToString());
            typeof(SysINI).GetProperty(key.ToString()).SetValue(SysConfig.GetInstance().SysINIData, value, null);
        }

        /// <summary>
        /// Shows the print mode, label gap and barcode base width stored for the checked label
        /// kind and template.
        /// </summary>
        private void SetIsPrintType()
        {
            INIType driveKey;
            INIType gapKey;
            GetPrintTypeKeys(out driveKey, out gapKey);
            // isLock keeps cbDriveInstructions_SelectedIndexChanged from saving the value being
            // loaded.
            isLock = true;
            if (cbDriveInstructions.DataSource == null)
            {
                // The two print modes are bound only once, with int values 0 and 1 that match what
                // GetIniInt returns.
                List<DictionaryEntry> driveType = new List<DictionaryEntry>();
                driveType.Add(new DictionaryEntry("驱动打印", 0));
                driveType.Add(new DictionaryEntry("指令打印", 1));
                cbDriveInstructions.DataSource = driveType;
                cbDriveInstructions.DisplayMember = "key";
                cbDriveInstructions.ValueMember = "value";
            }
            cbDriveInstructions.SelectedValue = GetIniInt(driveKey);
            txtGap.Text = GetIniInt(gapKey).ToString();
            txtBarBaseDot.Text = SysConfig.GetInstance().SysINIData.IsBarBaseDot.ToString();
            isLock = false;
        }

        private void chkIsNeedTagPrint_CheckedChanged(object sender, EventArgs e)
        {
            if (isLock)
            {
                return;
            }
            // Stored as "1" or "0" in the INI and as the same number in SysINI.
            string value = chkIsNeedTagPrint.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsNeedTagPrint, value);
            SysConfig.GetInstance().SysINIData.isNeedTagPrint = DataParse.GetInt(value);
        }

        /// <summary>
        /// The chosen printer serves both labels (TagPrinter) and price tags (LablePrinter).
        /// </summary>
        private void cbBoxTagPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // isLock keeps the constructor's preselection from being written back.
            if (isLock || cbBoxTagPrinter.SelectedItem == null)
            {
                return;
            }
            string printer = cbBoxTagPrinter.SelectedItem.ToString();
            INIFile.GetInstance().IniWriteValue("POS", INIType.TagPrinter, printer);
            INIFile.GetInstance().IniWriteValue("POS", INIType.LablePrinter, printer);
            SysConfig.GetInstance().SysINIData.TagPrinter = printer;
            SysConfig.GetInstance().SysINIData.LablePrinter = printer;
        }

        private void cbDriveInstructions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLock || cbDriveInstructions.SelectedValue == null)
            {
                return;
            }
            INIType driveKey;
            INIType gapKey;
            GetPrintTypeKeys(out driveKey, out gapKey);
            // The chosen mode is saved at once under the drive key for the current kind and
            // template, e.g. IsTagDriveInstructions3 for T2.
            SaveIniInt(driveKey, (int)cbDriveInstructions.SelectedValue);
        }

    }
}
