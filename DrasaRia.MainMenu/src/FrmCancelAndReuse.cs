using System;
using System.Windows.Forms;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 取消单据确认：Yes 取消后重新载入单据，Cancel 仅取消，No 返回
    /// </summary>
    public partial class FrmCancelAndReuse : FrmMsgBoxNew
    {
        public FrmCancelAndReuse(string strContent, string strTitle, string pifu, string salesType)
            : base(strContent, strTitle, pifu)
        {
            InitializeComponent();
            this.btnOnlyCancel.BackColor = this.btnOK.BackColor;
            this.btnOK.Text = salesType == "R" ? "取消并重新退货" : "取消并重新销售";
            this.btnCancel.Text = "返回 ESC";
        }

        private void btnOnlyCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
