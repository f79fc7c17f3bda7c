using DrasaRia.Common;
using System;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 终端号绑定: the terminal number (NSTerminalNo) that online payment sends as PMac.
    /// </summary>
    public partial class FrmNSTerminalBind : BaseForm
    {
        /// <summary>
        /// An empty terminalNo with "Update" shows the number bound now, so it can be changed.
        /// </summary>
        public FrmNSTerminalBind(string terminalNo, string operateType)
        {
            InitializeComponent();
            if (string.IsNullOrEmpty(terminalNo) && operateType == "Update")
            {
                terminalNo = SysConfig.GetInstance().SysINIData.NSTerminalNo;
            }
            txtTerminalNo.Text = terminalNo;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string terminalNo = txtTerminalNo.Text.Trim();
            if (string.IsNullOrEmpty(terminalNo))
            {
                DrasaRiaMessageBox.ShowMsg("请输入终端号!");
                return;
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.NSterminalNo, terminalNo);
            SysConfig.GetInstance().SysINIData.NSTerminalNo = terminalNo;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
