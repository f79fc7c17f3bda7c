using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 横向分隔线：一像素高，以 BackColor 着色。
    /// </summary>
    public class UCSplitHLine : UserControl
    {
        public UCSplitHLine()
        {
            this.Size = new Size(100, 1);
            this.TabStop = false;
            this.BackColor = Color.FromArgb(232, 232, 232);
        }
    }

    /// <summary>
    /// 纵向分隔线：一像素宽，以 BackColor 着色。
    /// </summary>
    public class UCSplitVLine : UserControl
    {
        public UCSplitVLine()
        {
            this.Size = new Size(1, 100);
            this.TabStop = false;
            this.BackColor = Color.FromArgb(232, 232, 232);
        }
    }
}
