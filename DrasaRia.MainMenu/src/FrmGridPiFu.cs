/*
 * Colour picker dialog: a click on any button wired to btnColor_Click returns that button's
 * BackColor as an "R,G,B" string with result OK, and Cancel returns without a colour.
 */
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 表格收银换肤:returnColorStr 返回所选颜色 "R,G,B"(CommonSales.GetCurrentColor 读取).
    /// </summary>
    public partial class FrmGridPiFu : BaseForm
    {
        public string returnColorStr { get; private set; } = string.Empty;

        public FrmGridPiFu()
        {
            InitializeComponent();
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (btn == null)
            {
                return;
            }
            // Alpha is dropped; a pure red button gives "255,0,0".
            returnColorStr = string.Format("{0},{1},{2}", btn.BackColor.R, btn.BackColor.G, btn.BackColor.B);
            // Setting DialogResult ends a modal ShowDialog call, so the caller reads
            // returnColorStr right after OK.
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
