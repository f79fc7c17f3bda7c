/*
 * A TabControl draws its own tabs: a filled background, the page title on the left, and the icon
 * named by the page's ImageKey centred in a 25-pixel strip at the right edge. The tabs are drawn
 * this way only because the constructor switches on owner drawing.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 可关闭页签：每个页签左侧画标题，右端 25 像素画 ImageList 中该页 ImageKey 的图标（关闭按钮）。
    /// </summary>
    public class ABTabControl : TabControl
    {
        public ABTabControl()
        {
            // Without OwnerDrawFixed, OnDrawItem is never called and the standard tabs are drawn.
            DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);
            if (e.Index < 0 || e.Index >= TabPages.Count) return;
            TabPage page = TabPages[e.Index];
            Rectangle r = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            // The selected tab is white and the others are light grey.
            using (SolidBrush brush = new SolidBrush(selected ? Color.White : Color.FromArgb(240, 240, 240)))
                e.Graphics.FillRectangle(brush, r);
            // 4 pixels of left padding plus the 25-pixel icon strip give a width of Width − 29, so
            // the title never overlaps the icon. A long title is cut with an ellipsis.
            Rectangle textRect = new Rectangle(r.X + 4, r.Y, r.Width - 29, r.Height);
            TextRenderer.DrawText(e.Graphics, page.Text, Font, textRect, Color.Black,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (ImageList != null && !string.IsNullOrEmpty(page.ImageKey) && ImageList.Images.ContainsKey(page.ImageKey))
            {
                Image img = ImageList.Images[page.ImageKey];
                // The icon is centred in the strip. With Right 200 and an icon 16 wide, x = 200 −
                // 25 + 4 = 179.
                e.Graphics.DrawImage(img, r.Right - 25 + (25 - img.Width) / 2, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
            }
        }
    }
}
