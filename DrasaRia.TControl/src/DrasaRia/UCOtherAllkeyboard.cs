/*
 * Compact keyboard built on UCOtherkeyboard that sets a 12-point font on the controls in Grid and
 * fixes its own size at 503 × 220.
 */
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.MainMenu;

namespace DrasaRia
{
    /// <summary>
    /// 紧凑全键盘（导购、会员查询等窗体嵌入）：同 DrasaRia.MainMenu.UCOtherkeyboard，可用 SetButtonFontSize 调整按键字号。
    /// </summary>
    public class UCOtherAllkeyboard : UCOtherkeyboard
    {
        public UCOtherAllkeyboard()
        {
            SetButtonFontSize(12);
            Size = new Size(503, 220);
        }

        /// <summary>把所有按键的字号设为 size 磅。</summary>
        public void SetButtonFontSize(float size)
        {
            // Only direct children of Grid change. Each keeps its font family but gets a new
            // regular-style Font, so any bold or italic is dropped.
            foreach (Control c in Grid.Controls)
                c.Font = new Font(c.Font.FontFamily, size);
        }
    }
}
