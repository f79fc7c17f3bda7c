/*
 * Dialog that collects an operating table and a target table for a merge. btnOK_Click trims both
 * inputs and requires both to be non-empty and different. On failure it shows a message and
 * refocuses the offending box. Only after these checks pass does it copy the values to the Return
 * properties and close with OK. Enter in the first box moves focus to the second, while Enter in
 * the second runs the same validation.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 并台:录入操作桌台与目标桌台(台号或台名)
    /// </summary>
    public partial class FrmTableMerger : BaseForm
    {
        public string ReturnOperatingTable { get; set; } = string.Empty;

        public string ReturnTargetTable { get; set; } = string.Empty;

        public FrmTableMerger(TableType type)
        {
            InitializeComponent();
            // Other TableType values keep the caption set by the designer.
            if (type == TableType.Merging)
            {
                this.Text = "并台";
            }
            // Focus is set on Shown because controls cannot take focus before the form is visible.
            this.Shown += (s, e) => txtOperatingTable.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string operatingTable = txtOperatingTable.Text.Trim();
            string targetTable = txtTargetTable.Text.Trim();
            if (string.IsNullOrEmpty(operatingTable))
            {
                DrasaRiaMessageBox.ShowMsg("请输入操作桌台!");
                txtOperatingTable.Focus();
                return;
            }
            if (string.IsNullOrEmpty(targetTable))
            {
                DrasaRiaMessageBox.ShowMsg("请输入目标桌台!");
                txtTargetTable.Focus();
                return;
            }
            // The comparison is ordinal and case-sensitive after trimming, so " A1" against "A1"
            // is rejected but "a1" against "A1" passes.
            if (operatingTable == targetTable)
            {
                DrasaRiaMessageBox.ShowMsg("操作桌台与目标桌台不能相同!");
                txtTargetTable.Focus();
                return;
            }
            ReturnOperatingTable = operatingTable;
            ReturnTargetTable = targetTable;
            this.DialogResult = DialogResult.OK;
        }

        private void txtTable_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (sender == txtOperatingTable)
                {
                    txtTargetTable.Focus();
                }
                else
                {
                    btnOK_Click(sender, e);
                }
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
