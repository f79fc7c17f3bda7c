using System;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 监管码/质保码录入:每行一个码(扫码枪回车换行),确定后 arrReturnValue 为各码,
    /// ReturnValue 为以逗号连接的全部码.
    /// </summary>
    public partial class FrmSuperviseCode : BaseForm
    {
        public string ReturnValue { get; set; } = string.Empty;

        public string[] arrReturnValue { get; set; }

        public FrmSuperviseCode()
        {
            InitializeComponent();
            this.Shown += (s, e) => txtCode.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            arrReturnValue = txtCode.Lines.Select(p => p.Trim()).Where(p => !string.IsNullOrEmpty(p)).ToArray();
            if (arrReturnValue.Length == 0)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请录入监管码!");
                txtCode.Focus();
                return;
            }
            ReturnValue = string.Join(",", arrReturnValue);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
