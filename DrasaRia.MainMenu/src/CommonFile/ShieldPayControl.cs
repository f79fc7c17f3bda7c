using System.Windows.Forms;

namespace DrasaRia.MainMenu.CommonFile
{
    /// <summary>
    /// 支付窗口屏蔽: tells whether a screen was the active window when payment opened.
    /// </summary>
    public static class ShieldPayControl
    {
        public static bool IsForegroundWindow(Form form)
        {
            return form != null && Form.ActiveForm == form;
        }
    }
}
