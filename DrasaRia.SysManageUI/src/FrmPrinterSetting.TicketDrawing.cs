/*
 * Builds an editable on-screen preview of a printed ticket and applies the editor's changes to it.
 * drawTicketControl walks the selected ticket's Content list top to bottom and places one
 * UCTicketLabel per entry on a panel, tracking a running x/y position. It reuses the controls
 * cached in curUCSelectTicketLabelList under each entry's Name, so a redraw only moves, resizes or
 * hides existing labels. Button_Click turns print flags and column widths on and off in the shared
 * Content entries, then calls updatePanelTicket. UCTicketLabel_Click, wired only to text and
 * type-1 image labels, highlights the clicked label, loads its settings into the editing controls,
 * or stores a chosen image under the file name the drawing code later reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Drawing.Design;
using DrasaRia.Common;
using DrasaRia.Device.Printer;

namespace DrasaRia.SysManageUI
{
    public partial class FrmPrinterSetting : BaseForm
    {
        /// <summary>
        /// Positions and sizes one label per printable Content entry of the ticket for printDocType
        /// and adds new ones to panel. curHeight is the top of the current row and curWidth the
        /// next free x on it. The Last* locals remember the previous entry so a following entry can
        /// continue its row or start a new one. The method ends by sizing curSelectTicketPanel to
        /// the laid-out height and centring it in panelCanvas.
        /// </summary>
        private void drawTicketControl(PRINTDOCTYPE printDocType, Panel panel)
        {
            // Without a panel there is nothing to measure against or add controls to, so the
            // method leaves every cached label untouched.
            if (panel == null)
            {
                return;
            }

            float fontSize = 0.0F;
            UCTicketLabel uCTicketLabel;
            DrasaRia.SysManage.Entity.PrinterSettingMaster curSetting = SysConfig.GetInstance().G_PrintSettingConfig;
            //票据行的间距
            int RowSpace = curSetting.PrintRowSpace;
            //Panel图形生成器对象
            Graphics g = panel.CreateGraphics();
            // panelWidth keeps 20 pixels out of the panel width as a right-hand gap, and they are
            // added back when curSelectTicketPanel is sized at the end; e.g. a 300-pixel panel
            // lays content out over 280 pixels.
            int panelHeight = panel.Size.Height;
            float panelWidth = panel.Size.Width - 20f;
            float curHeight = 0f;
            float curWidth = 0f;
            float wordHeight = 0f;
            // Set again for every entry that is drawn: true means a cached label is being
            // repositioned, so it must not get a second Click handler or be added to the panel or
            // dictionary again.
            bool isControlEexist = false;
            Font lablefont;
            int IsEditContent = 0;
            int IsEditFontSize = 0;
            int IsEditTextAlign = 0;
            int IsEditWidth = 0;
            int IsEditWrap = 0;
            int IsEditPrint = 0;
            int IsWrap = 0;
            int IsPrint = 0;
            // These values are written only when a text entry is actually drawn, so after skipped
            // entries they still describe the last label that was laid out. LINE and image entries
            // also overwrite LastTicketLableHeight.
            float LastTicketLableHeight = 0f;
            float LastTicketLableWidth = 0f;
            // Written for every text entry whose FixedMode is not 2, printed or not, so the next
            // entry knows whether the entry just before it opened a row and whether it was shown.
            int LastTicketLableIsLineHead = 0;
            int LastTicketLableIsPrint = 0;

            // The demo ticket for each type is built on first use and kept in its field, so edits
            // made through Button_Click survive later redraws. Each type also has its own label
            // dictionary, which keeps the controls of different ticket types apart.
            switch (printDocType)
            {
                case PRINTDOCTYPE.SALE:
                    if (saleTicket == null)
                    {
                        saleTicket = fillSaleDemoTicketContent();
                    }
                    curSelectTicket = saleTicket;

                    curUCSelectTicketLabelList = uCSaleTicketLabelList;
                    break;

                case PRINTDOCTYPE.CHARGE:
                    if (chargeTicket == null)
                    {
                        chargeTicket = fillChargeDemoTicketContent();
                    }
                    curSelectTicket = chargeTicket;

                    curUCSelectTicketLabelList = uCChargeTicketLabelList;
                    break;

                case PRINTDOCTYPE.EXCHANGE:
                    if (exchangeTicket == null)
                    {
                        exchangeTicket = fillExchangeDemoTicketContent();
                    }
                    curSelectTicket = exchangeTicket;

                    curUCSelectTicketLabelList = uCExchangeTicketLabelList;
                    break;

                case PRINTDOCTYPE.TIMESCARD:
                    if (timescardTicket == null)
                    {
                        timescardTicket = fillTimescardDemoTicketContent();
                    }
                    curSelectTicket = timescardTicket;

                    curUCSelectTicketLabelList = uCTimescardTicketLabelList;
                    break;
                case PRINTDOCTYPE.TAKEOUT:
                    if (takeoutTicket == null)
                    {
                        takeoutTicket = fillTakeoutDemoTicketContent();
                    }
                    curSelectTicket = takeoutTicket;

                    curUCSelectTicketLabelList = uCTakeoutTicketLabelList;
                    break;
                // These cases assign nothing, so the method carries on with whatever ticket and
                // label dictionary were current from an earlier call, or returns below if none
                // was.
                case PRINTDOCTYPE.CASHBOX:
                    break;
                case PRINTDOCTYPE.APPOINTMENT:
                    break;
                case PRINTDOCTYPE.POS:
                    break;
            }

	        // Reached when no ticket was ever selected, for example when the first call is for a
	        // type with no demo content.
	        if (curSelectTicket == null)
	        {
		        return;
	        }
            initIsPrintButton(printDocType, curSelectTicket);

            // Entries are handled strictly in list order. Both vertical position and row
            // membership depend on the entry before, so reordering Content changes the layout.
            for (int i = 0; i < curSelectTicket.Content.Count; i++)
            {
                string name = curSelectTicket.Content[i].Name;
                int lineType = curSelectTicket.Content[i].FixedMode;
                int IsLineHead = curSelectTicket.Content[i].IsLineHead;
                IsPrint = curSelectTicket.Content[i].IsPrint;
                // FIXED and VARIABLE entries are both drawn as plain text labels. FixedMode 2
                // entries of these types produce no label at all and do not update the Last* row
                // state.
                if (curSelectTicket.Content[i].Type == TICKETCONTENTTYPE.FIXED || curSelectTicket.Content[i].Type == TICKETCONTENTTYPE.VARIABLE)
                {//非分隔符
                    if (lineType != 2)
                    {//非开始分隔符
                        IsEditPrint = curSelectTicket.Content[i].IsEditPrint;
                        // Printed entries with empty Content are skipped without creating a label
                        // or moving the position. Any label cached from an earlier draw then keeps
                        // its old place and visibility.
                        if (IsPrint == 1)
                        {
                            string content = curSelectTicket.Content[i].Content;
                            if (!string.IsNullOrEmpty(content))
                            {
                                IsEditContent = curSelectTicket.Content[i].IsEditContent;
                                IsEditFontSize = curSelectTicket.Content[i].IsEditFontSize;
                                fontSize = System.Convert.ToSingle(curSelectTicket.Content[i].FontSize);

                                lablefont = new Font(SysConfig.GetInstance().G_PrintSettingConfig.SalesFontType, fontSize);
                                IsEditTextAlign = curSelectTicket.Content[i].IsEditTextAlign;
                                int TextAlign = curSelectTicket.Content[i].TextAlign;
                                IsEditWidth = curSelectTicket.Content[i].IsEditWidth;
                                // The column width is a percentage of the usable panel width, e.g.
                                // WidthPercent 25 on a 280-pixel width gives 70 pixels.
                                float wordWidth = System.Convert.ToSingle(curSelectTicket.Content[i].WidthPercent) / 100.0F * panelWidth;
                                IsEditWrap = curSelectTicket.Content[i].IsEditWrap;
                                IsWrap = curSelectTicket.Content[i].IsWrap;

                                //顺次检查内容是否换行
                                List<string> wordStringList = Utils.WrapString(content, wordWidth, lablefont, g);

                                // Utils.WrapString splits the text into the lines that fit
                                // wordWidth with this font, measured with the panel's Graphics.
                                // The label height is one font height per line plus the row gap;
                                // e.g. a 16-pixel font wrapped into 2 lines with PrintRowSpace 4
                                // gives 36.
                                wordHeight = (System.Convert.ToSingle(lablefont.Height) * wordStringList.Count + RowSpace);

                                //检查是否已加载label
                                if (curUCSelectTicketLabelList.ContainsKey(name))
                                {//已加载控件用于刷新
                                    // Names are the dictionary keys, so each Name in a ticket maps
                                    // to exactly one label across redraws.
                                    isControlEexist = true;
                                    uCTicketLabel = curUCSelectTicketLabelList[name];
                                }
                                else
                                {
                                    isControlEexist = false;
                                    uCTicketLabel = new UCTicketLabel();
                                }

                                //算出高度位置

                                //是换行得开始符，并且前一个不是开始符，需要移到前一内容的右下方接着打印
                                if (IsLineHead == 1)
                                {
                                    // An entry flagged as line head always opens a new row at the
                                    // left margin, one previous-label height below the current
                                    // row.
                                    curWidth = leftMargin;
                                    curHeight += LastTicketLableHeight;
                                }
                                //美团小票原需求需要明细右对齐，所以部分小票左移，只针对当前美团小票
                                else
                                {
                                    // A non-head entry normally continues the current row to the
                                    // right of the previous label. The two cases below move it to
                                    // a new row when the head before it did not occupy the row.
                                    if (IsLineHead == 0 && LastTicketLableIsLineHead == 1)
                                    {
                                        // The head just before was not printed, so this entry
                                        // starts the row and also takes over the width of the last
                                        // drawn label. For example, with 70 pixels left over from
                                        // that label, a 112-pixel entry becomes 182 pixels wide.
                                        if (LastTicketLableIsPrint == 0)
                                        {
                                            curWidth = leftMargin;
                                            wordWidth += LastTicketLableWidth;
                                            curHeight += LastTicketLableHeight;
                                        }
                                        else if (LastTicketLableIsPrint == 1 && LastTicketLableWidth >= panelWidth)
                                        {
                                            // The head before was printed but filled the whole
                                            // usable width, so nothing fits beside it and this
                                            // entry wraps to the next row.
                                            curWidth = leftMargin;
                                            curHeight += LastTicketLableHeight;
                                        }
                                    }
                                }

                                //属性赋值
                                uCTicketLabel.ShowType = TICKETCONTENTTYPE.FIXED;
                                uCTicketLabel.Font = lablefont;
                                int align;
                                // Maps the stored alignment code to a ContentAlignment value: 0
                                // becomes 1 (TopLeft), 1 becomes 2 (TopCenter) and 2 becomes 4
                                // (TopRight). UCTicketLabel_Click reverses this with a right shift
                                // by one.
                                switch (TextAlign)
                                {
                                    case 0:
                                        align = 1;
                                        break;
                                    default:
                                        align = TextAlign << 1;
                                        break;
                                }
                                uCTicketLabel.TextAlign = (ContentAlignment)align;

                                // Coordinates are truncated to whole pixels only when they are
                                // assigned; curWidth and curHeight keep their fractions, so
                                // rounding does not accumulate along a row.
                                uCTicketLabel.Location = new System.Drawing.Point((int)curWidth, (int)curHeight);
                                uCTicketLabel.Size = new System.Drawing.Size((int)wordWidth, (int)wordHeight);
                                uCTicketLabel.OldFont = lablefont;
                                uCTicketLabel.Text = content;
                                uCTicketLabel.Name = name;
                                uCTicketLabel.IsEditContent = IsEditContent;
                                uCTicketLabel.IsEditFontSize = IsEditFontSize;
                                uCTicketLabel.IsEditTextAlign = IsEditTextAlign;
                                uCTicketLabel.IsEditWidth = IsEditWidth;
                                uCTicketLabel.IsEditWrap = IsEditWrap;
                                uCTicketLabel.IsWrap = IsWrap;
                                uCTicketLabel.IsEditPrint = IsEditPrint;
                                uCTicketLabel.IsPrint = IsPrint;
                                uCTicketLabel.Visible = true;
                                uCTicketLabel.IsLineHead = IsLineHead;
                                // QR code entries take WidthPercent and HeightPercent as pixel
                                // sizes, not percentages, and get a coloured box instead of text.
                                if (name == "QRCODE" || name == "SALESQRCODE")
                                {
                                    uCTicketLabel.WidthPercent = curSelectTicket.Content[i].WidthPercent;
                                    uCTicketLabel.HeightPercent = curSelectTicket.Content[i].HeightPercent;
                                    uCTicketLabel.BackColor = Color.LightSkyBlue;
                                    uCTicketLabel.Size = new System.Drawing.Size(uCTicketLabel.WidthPercent, uCTicketLabel.HeightPercent);
                                }

                                // Only newly created labels are wired and registered. A cached
                                // label already has its Click handler and parent, and adding it to
                                // the dictionary again would throw on the duplicate key.
                                if (!isControlEexist)
                                {
                                    uCTicketLabel.Click += new System.EventHandler(UCTicketLabel_Click);
                                    panel.Controls.Add(uCTicketLabel);
                                    curUCSelectTicketLabelList.Add(name, uCTicketLabel);
                                }

                                // The next entry on the same row starts where this one ends. For
                                // QR codes this still uses the percentage-derived width computed
                                // above.
                                curWidth += wordWidth;

                                // For a QR code, the raw pixel height becomes the row height, so
                                // the next line head drops by the QR box's height rather than by
                                // the text height.
                                if (name == "QRCODE" || name == "SALESQRCODE")
                                {
                                    wordWidth = curSelectTicket.Content[i].WidthPercent;
                                    wordHeight = curSelectTicket.Content[i].HeightPercent;
                                }

                                LastTicketLableHeight = wordHeight;
                                LastTicketLableWidth = wordWidth;
                            }
                        }
                        else
                        {
                            // Entries switched off for printing keep their cached label but hide
                            // it, so switching them back on only needs a redraw.
                            if (curUCSelectTicketLabelList.ContainsKey(name))
                            {
                                uCTicketLabel = curUCSelectTicketLabelList[name];
                                uCTicketLabel.Visible = false;
                            }
                        }
                        LastTicketLableIsPrint = IsPrint;
                        LastTicketLableIsLineHead = IsLineHead;
                    }
                }
                else if (curSelectTicket.Content[i].Type == TICKETCONTENTTYPE.LINE)
                {//横线

                    // A separator line always starts a new row at the left margin, below the
                    // previous label. It is drawn whatever IsPrint says.
                    curWidth = leftMargin;
                    curHeight += LastTicketLableHeight;

                    if (curUCSelectTicketLabelList.ContainsKey(name))
                    {
                        isControlEexist = true;
                        uCTicketLabel = curUCSelectTicketLabelList[name];
                    }
                    else
                    {
                        isControlEexist = false;
                        uCTicketLabel = new UCTicketLabel();
                    }
                    uCTicketLabel.Name = name;
                    uCTicketLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    uCTicketLabel.ShowType = TICKETCONTENTTYPE.LINE;
                    uCTicketLabel.Location = new System.Drawing.Point((int)curWidth, (int)curHeight);
                    // The line is a 2-pixel black strip across the usable width.
                    uCTicketLabel.Size = new System.Drawing.Size((int)panelWidth, 2);
                    uCTicketLabel.BackColor = Color.Black;
                    // The row after the line starts below the line's own height plus the row gap
                    // plus 2 more pixels; e.g. PrintRowSpace 4 gives 8.
                    LastTicketLableHeight = uCTicketLabel.Height + RowSpace + 2;
                    if (!isControlEexist)
                    {
                        panel.Controls.Add(uCTicketLabel);
                        curUCSelectTicketLabelList.Add(name, uCTicketLabel);
                    }

                }
                else if (curSelectTicket.Content[i].Type == TICKETCONTENTTYPE.IMAGE_JPG_TYPE1)//type1图片
                {
                    // IsPrint was read at the top of the loop from this entry, so image entries
                    // honour the print flag like text entries do.
                    if (IsPrint == 1)
                    {
                        curWidth = leftMargin;
                        // The preview image is the resized copy stored under the entry name with a
                        // SHOW suffix, written by UCTicketLabel_Click.
                        string imgPath = Application.StartupPath + "\\Img\\PrintImage\\" + name + "SHOW";
                        System.Drawing.Image img = null;
                        if (System.IO.File.Exists(imgPath))
                        {
                            // The file is read fully into memory and the Bitmap is built from the
                            // copy, so the file is not kept open. UCTicketLabel_Click can then
                            // delete and rewrite it while the preview shows it.
                            FileStream logfs = new FileStream(imgPath, FileMode.Open, FileAccess.Read,FileShare.ReadWrite);
                            byte[] b = new byte[logfs.Length];
                            logfs.Read(b, 0, b.Length);
                            logfs.Close();
                            img = new Bitmap(new MemoryStream(b));
                            wordHeight = img.Height;
                        }
                        else
                        {
                            // Without a stored image, the label reserves a 40-pixel placeholder
                            // strip.
                            wordHeight = 40f;
                        }

                        // The gap below the previous label is applied only when something is
                        // already above, so an image that is first in the ticket sits at the very
                        // top.
                        if (curHeight != 0F)
                        {
                            curHeight += LastTicketLableHeight + RowSpace;
                        }

                        if (curUCSelectTicketLabelList.ContainsKey(name))
                        {
                            isControlEexist = true;
                            uCTicketLabel = curUCSelectTicketLabelList[name];
                        }
                        else
                        {
                            isControlEexist = false;
                            uCTicketLabel = new UCTicketLabel();
                        }

                        uCTicketLabel.Name = name;
                        uCTicketLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        uCTicketLabel.ShowType = TICKETCONTENTTYPE.IMAGE_JPG_TYPE1;
                        uCTicketLabel.Location = new System.Drawing.Point((int)curWidth, (int)curHeight);
                        // The image label always spans the full usable width, with the height of
                        // the stored image.
                        uCTicketLabel.Size = new System.Drawing.Size((int)panelWidth, (int)wordHeight);
                        if (img != null)
                        {
                            uCTicketLabel.Image = img;
                            uCTicketLabel.Text = "";
                        }
                        else
                        {
                            uCTicketLabel.Text = "请上传图片";
                            uCTicketLabel.BackColor = Color.LightYellow;
                        }
                        uCTicketLabel.IsPrint = IsPrint;
                        uCTicketLabel.Visible = true;
                        // The next entry starts below this image plus one more row gap.
                        LastTicketLableHeight = wordHeight + RowSpace;
                        if (!isControlEexist)
                        {
                            panel.Controls.Add(uCTicketLabel);
                            curUCSelectTicketLabelList.Add(name, uCTicketLabel);
                            uCTicketLabel.Click += new System.EventHandler(UCTicketLabel_Click);
                        }
                    }
                    else
                    {
                        if (curUCSelectTicketLabelList.ContainsKey(name))
                        {
                            uCTicketLabel = curUCSelectTicketLabelList[name];
                            uCTicketLabel.Visible = false;
                        }
                    }
                }
                else if (curSelectTicket.Content[i].Type == TICKETCONTENTTYPE.IMAGE_BARCODE_TYPE2)//type2图片
                {
                    // Barcode images follow the same reading, spacing and sizing steps as type-1
                    // images. These labels never get a Click handler, so clicking them does
                    // nothing.
                    if (IsPrint == 1)
                    {
                        curWidth = leftMargin;
                        string imgPath = Application.StartupPath + "\\Img\\PrintImage\\" + name + "SHOW";

                        System.Drawing.Image img = null;
                        if (System.IO.File.Exists(imgPath))
                        {
                            FileStream logfs = new FileStream(imgPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            byte[] b = new byte[logfs.Length];
                            logfs.Read(b, 0, b.Length);
                            logfs.Close();
                            img = new Bitmap(new MemoryStream(b));
                            wordHeight = img.Height;

                        }
                        else
                        {
                            wordHeight = 40f;
                        }

                        if (curHeight != 0F)
                        {
                            curHeight += LastTicketLableHeight + RowSpace;
                        }

                        if (curUCSelectTicketLabelList.ContainsKey(name))
                        {
                            isControlEexist = true;
                            uCTicketLabel = curUCSelectTicketLabelList[name];
                        }
                        else
                        {
                            isControlEexist = false;
                            uCTicketLabel = new UCTicketLabel();
                        }

                        uCTicketLabel.Name = name;
                        uCTicketLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        uCTicketLabel.ShowType = TICKETCONTENTTYPE.IMAGE_BARCODE_TYPE2;
                        uCTicketLabel.Location = new System.Drawing.Point((int)curWidth, (int)curHeight);
                        uCTicketLabel.Size = new System.Drawing.Size((int)panelWidth, (int)wordHeight);
                        if (img != null)
                        {
                            uCTicketLabel.Image = img;
                            uCTicketLabel.Text = "";
                        }
                        else
                        {
                            // With no stored barcode image, the placeholder text depends on the
                            // entry's DocType and Name. Other combinations get no text.
                            if (curSelectTicket.Content[i].DocType=="S0")
                            {
                                uCTicketLabel.Text = "销售单条码";
                                uCTicketLabel.BackColor = Color.Yellow;
                            }
                            else if (curSelectTicket.Content[i].DocType =="M0")
                            {
                                if (curSelectTicket.Content[i].Name=="MBARCODE")
                                {
                                    uCTicketLabel.Text = "订单条码(仅美团外卖生效)";
                                    uCTicketLabel.BackColor = Color.Yellow;
                                }
                                else if (curSelectTicket.Content[i].Name == "SALESBARCODE")
                                {
                                    uCTicketLabel.Text = "销售单条码";
                                    uCTicketLabel.BackColor = Color.Yellow;
                                }
                            }
                        }
                        uCTicketLabel.IsPrint = IsPrint;
                        uCTicketLabel.Visible = true;
                        LastTicketLableHeight = wordHeight + RowSpace;
                        if (!isControlEexist)
                        {
                            panel.Controls.Add(uCTicketLabel);
                            curUCSelectTicketLabelList.Add(name, uCTicketLabel);
                        }
                    }
                    else
                    {
                        //--------5（象形码）的条码位置设置不打印条码控件移出条码区域------//
                        curWidth = leftMargin;
                        // A barcode entry that is not printed still moves curHeight down by the
                        // previous label's height plus the row gap, when not at the top. It leaves
                        // LastTicketLableHeight unchanged and shrinks its label to nothing and
                        // hides it.
                        string imgPath = Application.StartupPath + "\\Img\\PrintImage\\" + name + "SHOW";
                        if (System.IO.File.Exists(imgPath))
                        {
                            FileStream logfs = new FileStream(imgPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            byte[] b = new byte[logfs.Length];
                            logfs.Read(b, 0, b.Length);
                            logfs.Close();
                            System.Drawing.Image img = new Bitmap(new MemoryStream(b));
                            wordHeight = img.Height;

                        }
                        else
                        {
                            wordHeight = 40f;
                        }

                        if (curHeight != 0F)
                        {
                            curHeight += LastTicketLableHeight + RowSpace;
                        }

                        if (curUCSelectTicketLabelList.ContainsKey(name))
                        {
                            isControlEexist = true;
                            uCTicketLabel = curUCSelectTicketLabelList[name];
                        }
                        else
                        {
                            isControlEexist = false;
                            uCTicketLabel = new UCTicketLabel();
                        }

                        uCTicketLabel.Name = name;
                        uCTicketLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                        uCTicketLabel.ShowType = TICKETCONTENTTYPE.IMAGE_BARCODE_TYPE2;
                        uCTicketLabel.Location = new System.Drawing.Point((int)curWidth, (int)curHeight);
                        uCTicketLabel.Size = new System.Drawing.Size(0, 0);
                        uCTicketLabel.Visible = false;

                    }
                }
            }
            // The final height is the top of the last row plus that row's height, and the width
            // restores the 20 pixels kept out of panelWidth.
            curSelectTicketPanel.Size = new System.Drawing.Size(System.Convert.ToInt32(panelWidth) + 20, System.Convert.ToInt32(curHeight + LastTicketLableHeight));
            // Centres the ticket in the canvas; e.g. a 300-pixel-wide ticket on a 400-pixel canvas
            // starts at x = 50.
            curSelectTicketPanel.Location = new System.Drawing.Point((panelCanvas.Width - curSelectTicketPanel.Width) / 2, (panelCanvas.Height - curSelectTicketPanel.Height) / 2);
            // The canvas holds only the passed panel afterwards; any other child it had is
            // removed.
            panelCanvas.Controls.Clear();
            panelCanvas.Controls.Add(panel);
            g.Dispose();
        }
        
        #region 打印机配置函数
        /// <summary>
        /// Print-option toggle shared by the option buttons. The button's Name selects the Content
        /// entry or the special behaviour, and its Tag holds the current on/off state as a bool.
        /// The method changes the ticket's Content entries in place and then calls
        /// updatePanelTicket.
        /// </summary>
        private void Button_Click(object sender, System.EventArgs e)
        {
            if (this.curSelectTicket == null)
            {
                return;
            }

            // Tag must already hold a boxed bool; the unboxing cast throws if it holds another
            // type or null.
            Button btn = (Button)sender;
            string ctrlName = btn.Name;
            bool isVisible = (bool)btn.Tag;
            int tCtrlIndex = 0;//当前基层
            // Each click flips Tag. The button shows white on black when Tag becomes false and
            // black on white when it becomes true.
            if (isVisible)
            {
                btn.BackColor = Color.Black;
                btn.ForeColor = Color.White;
                btn.Tag = false;
            }
            else
            {
                btn.BackColor = Color.White;
                btn.ForeColor = Color.Black;
                btn.Tag = true;
            }
            // From here isVisible is the new state, and every print flag changed below is set from
            // it.
            isVisible = (bool)btn.Tag;
            int ticketListCount = curSelectTicket.Content.Count;
            //1ITEMNAME保存为食品名称,2UNIT保存数量单位之类的,3SRCPRICE保存单价
            //打印“打印原价”时只显示食品的单价金额
            //然后根据2 关联的3实现 打印“打印原价”

            int individualLineIndex = 0;//当前基层
            int tCtrlFixedMode = 0;
            int tCtrlIsLineHead = 0;
            // tCtrlIndex is kept equal to the position of item in Content, so the entries can be
            // changed through the list while iterating. Only entry properties change, never the
            // list itself, so the foreach is not invalidated.
            foreach (TicketContent item in curSelectTicket.Content)
            {
                // Separator lines have no print option; they only advance the index.
                if (item.Type == TICKETCONTENTTYPE.LINE)
                {
                    tCtrlIndex++;//没有设置isprint选项
                    continue;
                }
                else
                {
                    if (ctrlName == item.Name)
                    {
                        tCtrlFixedMode = item.FixedMode;
                        tCtrlIsLineHead = item.IsLineHead;
                        // A FixedMode 3 entry with no text is filled from its Remark, so switching
                        // it on does not yield an empty, undrawn label.
                        if (tCtrlFixedMode == 3 && string.IsNullOrEmpty(item.Content))
                        {
                            curSelectTicket.Content[tCtrlIndex].Content = item.Remark;
                        }
                        curSelectTicket.Content[tCtrlIndex].IsPrint = isVisible ? 1 : 0;

                        //判断点击的是原价的时候，执行对应控制逻辑
                        if (curSelectTicketType == PRINTDOCTYPE.SALE && ctrlName == "TITLESRCPRINT")
                        {
                            // Turning the original-price header on or off in a sales ticket
                            // applies the same flag to every later ITEMSRCPRICE entry. The scan
                            // runs to the end of the list without stopping.
                            individualLineIndex = tCtrlIndex;
                            while ((individualLineIndex = individualLineIndex + 1) < ticketListCount)
                            {
                                if (curSelectTicket.Content[individualLineIndex].Name == "ITEMSRCPRICE")
                                {
                                    curSelectTicket.Content[individualLineIndex].IsPrint = isVisible ? 1 : 0;
                                }
                            }

                        }

                        // When the toggled entry heads a row and has FixedMode 1, its dependent
                        // entries on that row follow the same state.
                        if (tCtrlIsLineHead == 1
                            && tCtrlFixedMode == 1)
                        {
                            // Walks forward from the toggled entry, skipping separator lines,
                            // until the next line head. Every FixedMode 3 or 4 entry passed on the
                            // way gets the same IsPrint. Reaching the end of the list also stops
                            // the walk.
                            individualLineIndex = tCtrlIndex;
                            while ((individualLineIndex = individualLineIndex + 1) < ticketListCount)
                            {
                                //当出现换行开始标记的时候停止查找
                                if (curSelectTicket.Content[individualLineIndex].Type == TICKETCONTENTTYPE.LINE)
                                {
                                    continue;
                                }
                                else
                                {
                                    int lineIsLineHead = curSelectTicket.Content[individualLineIndex].IsLineHead;
                                    int tlineFixedMode = curSelectTicket.Content[individualLineIndex].FixedMode;

                                    // The next row starts here. The toggled entry's flag is
                                    // written again with the same value before stopping.
                                    if (lineIsLineHead == 1)
                                    {
                                        curSelectTicket.Content[tCtrlIndex].IsPrint = isVisible ? 1 : 0;
                                        break;
                                    }

                                    //内容固定部分
                                    if (curSelectTicket.Content[individualLineIndex].FixedMode == 3
                                        || curSelectTicket.Content[individualLineIndex].FixedMode == 4)
                                    {
                                        curSelectTicket.Content[individualLineIndex].IsPrint = isVisible ? 1 : 0;
                                    }
                                }
                            }
                        }
                    }
                    else if (curSelectTicketType == PRINTDOCTYPE.SALE)
                    {
                        //条码需要特殊处理############################
                        if (ctrlName == "BARCODE")
                        {
                            // The barcode option only rewrites the demo text of the item-name
                            // entry. The item number, _splitFlag and name are joined, with a
                            // barcode number appended only when the option is on.
                            if (item.Name == "ITEMNAME" && item.FixedMode == 4)
                            {
                                this.IsShowBarcode = isVisible;
                                curSelectTicket.Content[tCtrlIndex].Content = (IsShowBarcode == true) ? string.Format("{0}{1}尊享版景田百岁山{2}", "1", _splitFlag, "6922255451427") : string.Format("{0}{1}尊享版景田百岁山", "1", _splitFlag);//景田饮品条码6922255451427
                            }
                        }
                        //单位需要特殊处理############################
                        else if (ctrlName == "UNIT")
                        {
                            // The unit option switches the demo quantity text between a value with
                            // a unit suffix and the bare number.
                            if (item.Name == "ITEMQTY" && item.FixedMode == 4)
                            {
                                this.IsShowUnit = isVisible;
                                curSelectTicket.Content[tCtrlIndex].Content = (IsShowUnit == true) ? "1.00瓶" : "1.00";
                            }
                        }
                        else if (ctrlName == "SRCPRICE")
                        {
                            // Showing the original price adds one column to both the header and
                            // the item rows, so widths are redistributed. Each row stays at 100
                            // percent: header 5 × 20 or 4 × 25, item rows 40 + 20 + 20 + 20 or 44
                            // + 28 + 28.
                            this.IsShowSrcPrice = isVisible;
                            if (item.FixedMode == 0
                                || item.FixedMode == 1
                                || item.FixedMode == 4)
                            {
                                if (item.Name == "TITLENAME")
                                {
                                    curSelectTicket.Content[tCtrlIndex].WidthPercent = (this.IsShowSrcPrice == true) ? 20 : 25;
                                }

                                if (item.Name == "TITLESRCPRICE")
                                {
                                    curSelectTicket.Content[tCtrlIndex].IsPrint = (this.IsShowSrcPrice == true) ? 1 : 0;
                                    curSelectTicket.Content[tCtrlIndex].WidthPercent = 20;
                                }

                                if (item.Name == "TITLEPRICE")
                                {
                                    curSelectTicket.Content[tCtrlIndex].WidthPercent = (this.IsShowSrcPrice == true) ? 20 : 25; ;
                                }

                                if (item.Name == "TITLEQTY")
                                {
                                    curSelectTicket.Content[tCtrlIndex].WidthPercent = (this.IsShowSrcPrice == true) ? 20 : 25; ;
                                }

                                if (item.Name == "TITLEAMT")
                                {
                                    curSelectTicket.Content[tCtrlIndex].WidthPercent = (this.IsShowSrcPrice == true) ? 20 : 25; ;
                                }

                                // When shown, the original price opens the item row at 40 percent
                                // and the unit price follows on the same row. When hidden, the
                                // unit price becomes the line head instead.
                                if (item.Name == "ITEMSRCPRICE")
                                {
                                    curSelectTicket.Content[tCtrlIndex].IsPrint = (this.IsShowSrcPrice == true) ? 1 : 0;
                                    curSelectTicket.Content[tCtrlIndex].IsLineHead = (this.IsShowSrcPrice == true) ? 1 : 0;
                                    curSelectTicket.Content[tCtrlIndex].WidthPercent =  40;
                                }

                                if (item.Name == "ITEMPRICE")
                                {
                                    curSelectTicket.Content[tCtrlIndex].WidthPercent = (this.IsShowSrcPrice == true) ? 20 : 44;
                                    curSelectTicket.Content[tCtrlIndex].IsLineHead = (this.IsShowSrcPrice == true) ? 0 : 1;
                                }

                                if (item.Name == "ITEMQTY")
                                {
                                    curSelectTicket.Content[tCtrlIndex].WidthPercent = (this.IsShowSrcPrice == true) ? 20 : 28;
                                }

                                if (item.Name == "ITEMAMT")
                                {
                                    curSelectTicket.Content[tCtrlIndex].WidthPercent = (this.IsShowSrcPrice == true) ? 20 : 28;
                                }
                            }
                        }
                    }
                    // Every non-line entry advances the index, whether or not it matched, so
                    // tCtrlIndex stays aligned with the foreach position.
                    tCtrlIndex++;
                    continue;
                }
            }
            // Runs once, after all Content entries have been updated.
            updatePanelTicket();
        }
        #endregion

        #region 打印机配置函数
        /// <summary>
        /// Handles a click on a text or type-1 image label. isLock is set for the duration, and the
        /// label becomes curSelectTicketLabel, shown in click mode while all others return to
        /// normal mode. Text labels load their font size, alignment and edit permissions into the
        /// side panel. Type-1 image labels ask for an image file and store it for printing and
        /// preview.
        /// </summary>
        private void UCTicketLabel_Click(object sender, System.EventArgs e)
        {
            this.isLock = true;
            this.curSelectTicketLabel = (UCTicketLabel)sender;
            List<string> totalTicketText = new List<string>();
            StringBuilder stringBuilder = new StringBuilder();
            // Labels are matched by Name, which drawTicketControl also uses as the dictionary key.
            foreach (KeyValuePair<string, UCTicketLabel> uCTicketLabelItem in curUCSelectTicketLabelList)
            {
                if (curSelectTicketLabel.Name != uCTicketLabelItem.Key)
                {
                    uCTicketLabelItem.Value.SetNormalMode();
                }
                else
                {
                    uCTicketLabelItem.Value.SetClickMode();
                    totalTicketText.Add(uCTicketLabelItem.Value.Text);
                }
            }

            //初始化面板数据
            if (curSelectTicketLabel.ShowType == TICKETCONTENTTYPE.FIXED)
            {
                // Text labels of both FIXED and VARIABLE entries are drawn with ShowType FIXED, so
                // this branch covers every text label. The float font size is truncated to match
                // the combo box's integer values.
                cbBoxFontSize.SelectedValue = (int)curSelectTicketLabel.Font.Size;
                // Reverses the alignment mapping of drawTicketControl: TopLeft 1 gives 0,
                // TopCenter 2 gives 1 and TopRight 4 gives 2.
                cbBoxAlignMode.SelectedValue = (int)curSelectTicketLabel.TextAlign >> 1;
                //读取原始文本
                int totalTicketTextCount = totalTicketText.Count;
                // Dictionary keys are unique, so at most one text is collected and the newline
                // join adds no separator in practice.
                int lastIndex = totalTicketTextCount - 1;
                for (int i = 0; i < totalTicketTextCount; i++)
                {
                    stringBuilder.Append(totalTicketText[i]);
                    if (i != lastIndex)
                    {
                        stringBuilder.Append("\n");
                    }
                }

                // Each IsEdit flag decides whether the matching editing control is shown or
                // enabled for this label.
                if (curSelectTicketLabel.IsEditContent == 1)
                {
                    this.textContent.Enabled = true;
                    this.labelContent.Visible = true;
                    this.textContent.Visible = true;
                    this.textContent.Text = stringBuilder.ToString().Replace("rn", "\r\n");
                }
                else
                {
                    this.labelContent.Visible = false;
                    this.textContent.Enabled = false;
                    this.textContent.Visible = false;
                }

                if ( curSelectTicketLabel.IsEditFontSize == 1)
                {
                    this.cbBoxFontSize.Enabled = true;
                }
                else
                {
                    this.cbBoxFontSize.Enabled = false;
                }

                if (curSelectTicketLabel.IsEditTextAlign == 1)
                {
                    this.cbBoxAlignMode.Enabled = true;
                }
                else
                {
                    this.cbBoxAlignMode.Enabled = false;
                }

                // Column headers and the meal and sales number labels get a separate title editor.
                if (curSelectTicketLabel.Name == "TITLEAMT" || curSelectTicketLabel.Name == "TITLENAME"
                    || curSelectTicketLabel.Name == "TITLEPRICE" || curSelectTicketLabel.Name == "TITLEQTY"
                    || curSelectTicketLabel.Name == "TITLESRCPRICE" || curSelectTicketLabel.Name == "MEALNO"
                    || curSelectTicketLabel.Name == "SALESNO")
                {
                    // The TextChanged handler is detached while the box is filled from code, so
                    // loading a label's title does not run txtTitleEdit_TextChanged. It is
                    // reattached afterwards. Detaching a handler that is not attached does
                    // nothing.
                    this.txtTitleEdit.TextChanged -= new System.EventHandler(this.txtTitleEdit_TextChanged);
                    this.lblTitleEdit.Visible = true;
                    this.txtTitleEdit.Visible = true;
                    // For number labels only the caption before the first colon is edited; e.g.
                    // "No:123" shows "No". A label without a colon is edited whole.
                    if (curSelectTicketLabel.Name == "MEALNO" || curSelectTicketLabel.Name == "SALESNO")
                    {
                        var labelText = curSelectTicketLabel.Text;
                        if (labelText.Contains(":"))
                        {
                            string[] Tmptotal = labelText.Split(':');
                            var word = Tmptotal[0];
                            txtTitleEdit.Text = word;
                        }
                        else
                        {
                            txtTitleEdit.Text = labelText;
                        }
                    }else
                    {
                        txtTitleEdit.Text = curSelectTicketLabel.Text;
                    }
                   
                    this.txtTitleEdit.TextChanged += new System.EventHandler(this.txtTitleEdit_TextChanged);
                }
                else
                {
                    // Detached before the text is cleared, so clearing it does not count as an
                    // edit of the newly selected label.
                    this.txtTitleEdit.TextChanged -= new System.EventHandler(this.txtTitleEdit_TextChanged);
                    this.lblTitleEdit.Visible = false;
                    this.txtTitleEdit.Visible = false;
                    this.txtTitleEdit.Text = string.Empty;
                }
            }
            else if (curSelectTicketLabel.ShowType == TICKETCONTENTTYPE.IMAGE_JPG_TYPE1)
            {
                this.lblTitleEdit.Visible = false;
                this.txtTitleEdit.Visible = false;
                this.labelContent.Visible = false;
                this.textContent.Enabled = false;
                this.textContent.Visible = false;
                // Image labels hide the text editors and immediately offer a file choice.
                // Cancelling leaves the stored image unchanged.
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "图像文件(*.BMP;*.JPG;*.PNG;*.GIF)|*.BMP;*.JPG;*.PNG;*.GIF";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        StringBuilder imgPath = new StringBuilder();
                        imgPath.Append(Application.StartupPath);
                        imgPath.Append("\\Img\\PrintImage\\");
                        // Creates the image folder on first use, so the saves below do not fail on
                        // a fresh install.
                        if (!System.IO.Directory.Exists(imgPath.ToString()))
                        {
                            System.IO.Directory.CreateDirectory(imgPath.ToString());
                        }
                        String strFileName = openFileDialog.FileName;
                        // Files are named after the label, which is the same name
                        // drawTicketControl uses to find the preview copy.
                        imgPath.Append(curSelectTicketLabel.Name);
                        System.Drawing.Image imgo = System.Drawing.Image.FromFile(strFileName);
                        // Despite its name, maxWidth caps the height passed to resizeImage: 200
                        // pixels when curPrintAreaWidth exceeds 250, otherwise 150. For example, a
                        // 300-pixel-tall image on a 280-wide print area becomes 200, and a
                        // 120-pixel-tall one stays 120.
                        int maxWidth = (curPrintAreaWidth > 250) ? 200 : 150;
                        System.Drawing.Image img = imgo;
                        System.Drawing.Image img2 = resizeImage((System.Drawing.Image)imgo.Clone(), (int)(curPrintAreaWidth * dpiX / 100), imgo.Height > maxWidth ? maxWidth : imgo.Height);
                        //--------保存条码图片对象------------//
                        string barcodePATH = imgPath.ToString();
                        // Existing files are deleted before saving so the new image replaces them.
                        if (System.IO.File.Exists(barcodePATH))
                        {
                            System.IO.File.Delete(barcodePATH);
                        }
                        // The image as loaded is saved under the bare label name. The resized copy
                        // is stored with the SHOW suffix for the preview.
                        img.Save(barcodePATH);
                        //------新建一个压缩后宽度的条码图片对象--------------//
                        string barcodePATH2 = imgPath.ToString() + "SHOW";
                        // drawTicketControl reads this SHOW file into memory instead of holding it
                        // open, which lets it be deleted and rewritten here.
                        if (System.IO.File.Exists(barcodePATH2))
                        {
                            System.IO.File.Delete(barcodePATH2);
                        }
                        img2.Save(barcodePATH2);
                        img.Dispose();
                        img2.Dispose();
                        imgo.Dispose();

                        // Redraws only after both files are written, so the preview shows the new
                        // image. Any failure while loading, resizing or saving is reported in a
                        // message box instead.
                        updatePanelTicket();
                    }catch(Exception e3)
                    {
                        DrasaRiaMessageBox.ShowMsg(e3.Message);
                    }

                }

            }
            // Released on both the text and the image path. An exception thrown outside the try
            // block would leave it set.
            this.isLock = false;
        }
        #endregion
    }
}
