/*
 * Shows whether the quick menu may settle, read from the shared in-memory config on load, and on
 * save persists the checkbox to the POS section of the INI file, then updates the in-memory copy.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 快捷菜单设置: 快捷菜单是否能结算(IsSettle).
    /// </summary>
    public partial class FrmQuickMenu : BaseForm
    {
        public FrmQuickMenu()
        {
            InitializeComponent();
        }

        private void FrmQuickMenu_Load(object sender, EventArgs e)
        {
            chkIsSettle.Checked = SysConfig.GetInstance().SysINIData.IsSettle;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The flag is stored as the text "True" or "False".
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsSettle, chkIsSettle.Checked.ToString());
            SysConfig.GetInstance().SysINIData.IsSettle = chkIsSettle.Checked;
            DrasaRiaMessageBox.ShowMsg("保存成功.", "快捷菜单设置");
        }
    }
}
