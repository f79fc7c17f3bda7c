/*
 * Queues text, image, dashed-line and row-break entries in call order and draws nothing until
 * Finish runs. Finish sets up a PrintDocument with a custom paper size and zero margins, then
 * prints it TtlPrintNum times. Each page event replays the whole list through Draw. Draw works in
 * millimetres and keeps a running y plus the tallest item height in the current row. Only a
 * row-break entry moves y down, so items queued between breaks share one y and can sit side by
 * side by X. Each Print yields one page, since the handler never sets HasMorePages.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace DrasaRia.Report
{
    /// <summary>
    /// 驱动打印：按行收集文字、图片、分隔线，Finish 时经打印机驱动(PrintDocument)打印。
    /// 坐标与宽度单位为毫米，同一行内的内容按 x 排列，NewRow 换行
    /// </summary>
    public class QdPrinter : IPrinter
    {
        /// <summary>
        /// Draw tells the kind of entry in this order: IsNewRow first, then a non-null Image,
        /// otherwise a dashed line when IsLine is set, else text.
        /// </summary>
        private class PrintItem
        {
            public string Text;
            public Image Image;
            public bool IsLine;
            public bool IsNewRow;
            public FontSize Size;
            public StringAlignment Align;
            /// <summary>
            /// X and Width are in millimetres; a Width of 0 makes the text run from X to the right
            /// edge of the paper.
            /// </summary>
            public float X;
            public float Width;
        }

        private readonly string printerName;
        private readonly string fontName;
        /// <summary>可打印宽度（毫米）</summary>
        private readonly float paperWidth;
        /// <summary>纸高（百分之一英寸）</summary>
        private readonly int pagerHeight;
        /// <summary>
        /// Nothing here clears the list, so a second Finish prints the earlier content again plus
        /// anything added since.
        /// </summary>
        private readonly List<PrintItem> items = new List<PrintItem>();

        /// <summary>
        /// 打印份数
        /// </summary>
        public int TtlPrintNum { get; set; } = 1;

        /// <summary>
        /// 可打印宽度（整毫米），分栏按其百分比计算
        /// </summary>
        public int TtlPaperWidth
        {
            get { return (int)paperWidth; }
        }

        /// <summary>
        /// paperWidth is in millimetres, while pagerHeight goes straight into PaperSize in
        /// hundredths of an inch.
        /// </summary>
        public QdPrinter(string printerName, string printFontName, double paperWidth, int pagerHeight)
        {
            this.printerName = printerName;
            this.fontName = printFontName;
            this.paperWidth = (float)paperWidth;
            this.pagerHeight = pagerHeight;
        }

        public void PrintText(string content, FontSize fontSize = FontSize.Nine, StringAlignment stringAlignment = StringAlignment.Near, float x = 1.0f, float width = 0f)
        {
            // Null content becomes an empty string, so MeasureString and DrawString always receive
            // a string.
            items.Add(new PrintItem { Text = content ?? "", Size = fontSize, Align = stringAlignment, X = x, Width = width });
        }

        public void PrintImage(Image image, StringAlignment stringAlignment = StringAlignment.Near)
        {
            items.Add(new PrintItem { Image = image, Align = stringAlignment });
        }

        public void PrintLine(FontSize fontSize = FontSize.Nine)
        {
            items.Add(new PrintItem { IsLine = true, Size = fontSize });
        }

        public void NewRow()
        {
            items.Add(new PrintItem { IsNewRow = true });
        }

        /// <summary>
        /// 打印结束：按份数把收集的内容送往打印机
        /// </summary>
        public void Finish()
        {
            using (PrintDocument doc = new PrintDocument())
            {
                doc.PrinterSettings.PrinterName = printerName;
                // PaperSize needs hundredths of an inch: 80 mm / 25.4 * 100 = 314.96, and the cast
                // truncates that to 314.
                doc.DefaultPageSettings.PaperSize = new PaperSize("QdPaper", (int)(paperWidth / 25.4f * 100), pagerHeight);
                doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
                doc.PrintPage += (sender, e) => Draw(e.Graphics);
                // A TtlPrintNum of 0 or less sends nothing to the printer.
                for (int i = 0; i < TtlPrintNum; i++)
                {
                    doc.Print();
                }
            }
        }

        private void Draw(Graphics g)
        {
            g.PageUnit = GraphicsUnit.Millimeter;
            float y = 0;
            float rowHeight = 0;
            foreach (PrintItem item in items)
            {
                if (item.IsNewRow)
                {
                    // 空行按九号字行高换行
                    if (rowHeight == 0)
                    {
                        using (Font font = new Font(fontName, (int)FontSize.Nine))
                        {
                            rowHeight = font.GetHeight(g);
                        }
                    }
                    y += rowHeight;
                    rowHeight = 0;
                }
                else if (item.Image != null)
                {
                    // Converts pixel width to millimetres using the image's DPI (300 px at 96 dpi
                    // gives 79.375 mm), caps it at the paper width, and scales the height to keep
                    // the aspect ratio.
                    float w = System.Math.Min(paperWidth, item.Image.Width * 25.4f / item.Image.HorizontalResolution);
                    float h = w * item.Image.Height / item.Image.Width;
                    // Images ignore X; Near or any other value puts the image at the left edge.
                    float x = item.Align == StringAlignment.Center ? (paperWidth - w) / 2 : (item.Align == StringAlignment.Far ? paperWidth - w : 0);
                    g.DrawImage(item.Image, x, y, w, h);
                    rowHeight = System.Math.Max(rowHeight, h);
                }
                else
                {
                    using (Font font = new Font(fontName, (int)item.Size))
                    {
                        float h = font.GetHeight(g);
                        if (item.IsLine)
                        {
                            using (Pen pen = new Pen(Color.Black, 0.2f) { DashStyle = DashStyle.Dash })
                            {
                                // The line spans the full paper width at the middle of the font's
                                // line height, so it takes the same vertical space as a text line
                                // of that size.
                                g.DrawLine(pen, 0, y + h / 2, paperWidth, y + h / 2);
                            }
                        }
                        else
                        {
                            // With X = 1, Width = 0 and a 72 mm paper, the text box is 71 mm wide.
                            float w = item.Width > 0 ? item.Width : paperWidth - item.X;
                            using (StringFormat format = new StringFormat { Alignment = item.Align })
                            {
                                // Measures against a 1000 mm layout height so wrapped text reports
                                // its full height; multi-line text then makes the row taller than
                                // one line.
                                h = System.Math.Max(h, g.MeasureString(item.Text, font, new SizeF(w, 1000f), format).Height);
                                g.DrawString(item.Text, font, Brushes.Black, new RectangleF(item.X, y, w, h), format);
                            }
                        }
                        // The row height is the tallest item in the row, and y only advances by it
                        // at the next NewRow.
                        rowHeight = System.Math.Max(rowHeight, h);
                    }
                }
            }
        }
    }
}
