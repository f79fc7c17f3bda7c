/*
 * Adds a keyboard shortcut (KeyCode plus the Control and Alt flags) to UCImgButton and can draw
 * the shortcut text in the bottom-right of its inner label. Drawing hooks the label's Paint event,
 * so the IsShowKey and KeyText setters invalidate lbl to repaint. PerformClick hands the
 * KeyEventArgs to OnClick as the click's event args.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 快捷键圆角按钮：BaseForm 在按下 KeyCode 且修饰键与 Control/Alt 相符时调用 PerformClick(e)；
    /// IsShowKey 时在右下角显示 KeyText。
    /// </summary>
    public class ButtonEx : UCImgButton
    {
        private string keyText = string.Empty;
        private bool isShowKey;

        public ButtonEx()
        {
            lbl.Paint += Lbl_Paint;
        }

        [DefaultValue(Keys.None)]
        public Keys KeyCode { get; set; }

        [DefaultValue(false)]
        public bool Control { get; set; }

        [DefaultValue(false)]
        public bool Alt { get; set; }

        [DefaultValue(false)]
        public bool IsShowKey { get { return isShowKey; } set { isShowKey = value; lbl.Invalidate(); } }

        public string KeyText { get { return keyText; } set { keyText = value ?? string.Empty; lbl.Invalidate(); } }

        /// <summary>由快捷键触发点击，按键参数传给 BtnClick。</summary>
        public void PerformClick(KeyEventArgs e)
        {
            OnClick(e);
        }

        private void Lbl_Paint(object sender, PaintEventArgs e)
        {
            // Nothing is drawn when the key is hidden or the text is empty; the KeyText setter
            // stores null as empty, so Length is never read on null.
            if (!isShowKey || keyText.Length == 0) return;
            TextRenderer.DrawText(e.Graphics, keyText, Font, lbl.ClientRectangle, lbl.ForeColor,
                TextFormatFlags.Right | TextFormatFlags.Bottom | TextFormatFlags.NoPadding);
        }
    }
}
