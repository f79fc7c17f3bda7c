using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 可设透明背景色的列表框。
    /// </summary>
    public class TListBox : ListBox
    {
        public TListBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
    }
}
