/*
 * Static WinForms helpers that measure how wide text draws in whole pixels, and suspend and later
 * resume a control's layout so that many changes get one relayout and repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommonHelper
{
    /// <summary>
    /// 控件辅助方法：量文字宽度、批量刷新控件时冻结布局。
    /// </summary>
    public static class UCHelper
    {
        /// <summary>
        /// 文字按字体绘制时的宽度（像素，向上取整）
        /// </summary>
        public static int GetStringWidth(string strSource, Graphics g, Font font)
        {
            // Null is measured as an empty string; Ceiling rounds a width such as 37.2 up to 38.
            return (int)System.Math.Ceiling(g.MeasureString(strSource ?? string.Empty, font).Width);
        }

        /// <summary>
        /// 冻结（true）或恢复（false）控件的布局；恢复时重新布局并重绘。
        /// </summary>
        public static void FreezeControl(Control control, bool isFrozen)
        {
            if (isFrozen)
            {
                control.SuspendLayout();
            }
            else
            {
                // This branch pairs with an earlier true call; ResumeLayout(true) runs the pending
                // layout at once, and Invalidate(true) also repaints child controls.
                control.ResumeLayout(true);
                control.Invalidate(true);
            }
        }
    }
}
