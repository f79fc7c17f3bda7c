using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// Base of the small borderless dialogs: a left-button press on the form, or one that a child
    /// control passes on to OnMouseDown, drags the window as a press on its caption would.
    /// </summary>
    public class FormEx : Form
    {
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int HT_CAPTION = 0x2;

        [DllImport("user32.dll")]
        private static extern bool ReleaseCapture();
        [DllImport("user32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }
    }
}
