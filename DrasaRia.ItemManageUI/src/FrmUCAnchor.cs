/*
 * Shows a borderless form just below an anchor control and moves a panel into it. On closing, the
 * panel goes back to its old parent and location, hidden. The constructor saves the panel's parent
 * and location before moving it, and the closing handler relies on those saved values. With
 * autoClose set, the popup closes as soon as it loses activation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 在控件下方弹出一个面板（如查询条件面板），关闭时面板放回原处
    /// </summary>
    public partial class FrmUCAnchor : Form
    {
        private readonly Control content;
        private readonly Control contentParent;
        private readonly Point contentLocation;
        private readonly bool autoClose;

        /// <param name="anchorControl">面板弹出在它的下方</param>
        /// <param name="content">弹出的面板</param>
        /// <param name="offset">相对锚点的偏移</param>
        /// <param name="autoClose">失去焦点时自动关闭</param>
        public FrmUCAnchor(Control anchorControl, Control content, Point offset, bool autoClose)
        {
            InitializeComponent();
            this.content = content;
            this.contentParent = content.Parent;
            this.contentLocation = content.Location;
            this.autoClose = autoClose;
            // This is the screen point of the anchor's bottom-left corner. For example, an anchor
            // 24 high whose client origin is at screen (100,200) gives (100,224); with an offset
            // of (5,2) the form lands at (105,226).
            Point pt = anchorControl.PointToScreen(new Point(0, anchorControl.Height));
            this.Location = new Point(pt.X + offset.X, pt.Y + offset.Y);
            this.ClientSize = content.Size;
            content.Location = new Point(0, 0);
            this.Controls.Add(content);
        }

        private void FrmUCAnchor_Deactivate(object sender, EventArgs e)
        {
            if (autoClose)
            {
                this.Close();
            }
        }

        private void FrmUCAnchor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The panel belongs to the calling form, so it goes back there hidden instead of
            // being disposed with this popup.
            this.Controls.Remove(content);
            content.Visible = false;
            content.Location = contentLocation;
            if (contentParent != null)
            {
                contentParent.Controls.Add(content);
            }
        }
    }
}
