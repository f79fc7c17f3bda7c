using System.ComponentModel;
using System.Windows.Forms;

namespace DrasaRia.TControl
{
    /// <summary>
    /// 快捷键按钮：BaseForm 在按下 KeyCode（或 KeyCodeTwo）且修饰键与 Control/Alt 相符时调用 PerformClick。
    /// </summary>
    public class TButton : Button
    {
        /// <summary>触发本按钮的快捷键。</summary>
        [DefaultValue(Keys.None)]
        public Keys KeyCode { get; set; }

        /// <summary>第二个快捷键，例如确认框的 N。</summary>
        [DefaultValue(Keys.None)]
        public Keys KeyCodeTwo { get; set; }

        /// <summary>快捷键需同时按住 Ctrl。</summary>
        [DefaultValue(false)]
        public bool Control { get; set; }

        /// <summary>快捷键需同时按住 Alt。</summary>
        [DefaultValue(false)]
        public bool Alt { get; set; }

        /// <summary>按钮对应的功能名（权限、日志用）。</summary>
        [DefaultValue(null)]
        public string FunctionName { get; set; }
    }

    /// <summary>
    /// 取消/关闭按钮：未另设快捷键时响应 Esc。
    /// </summary>
    public class TEscButton : TButton
    {
        public TEscButton()
        {
            this.KeyCode = Keys.Escape;
        }
    }
}
