/*
 * Lets the user pick a report template and saves it as the wholesale print template, both in the
 * INI file's POS section and in the running SysConfig. The list starts with "PrintSalesReport",
 * followed by the names from Utility.GetFileNameList("Report").
 */
using DrasaRia.Common;
using System;
using System.Collections;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 选择要还原的批发报表模板：确定后该模板成为批发打印模板(PrintSalesReport)
    /// </summary>
    public partial class FrmSelectRestorePrintView : BaseForm
    {
        /// <param name="selectedIndex">初始选中的模板序号</param>
        public FrmSelectRestorePrintView(int selectedIndex)
        {
            InitializeComponent();
            lstReport.Items.Add("PrintSalesReport");
            foreach (DictionaryEntry entry in Utility.GetFileNameList("Report"))
            {
                // The Contains check lists a repeated name only once, including one equal to the
                // fixed first entry.
                if (!lstReport.Items.Contains(entry.Value)) lstReport.Items.Add(entry.Value);
            }
            // An index past the end of the list falls back to 0, the fixed first entry.
            lstReport.SelectedIndex = selectedIndex < lstReport.Items.Count ? selectedIndex : 0;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lstReport.SelectedItem == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择报表模板.", this.Text);
                return;
            }
            string report = Convert.ToString(lstReport.SelectedItem);
            // The setting is written to the file and mirrored in memory, so the current session
            // uses it without rereading.
            INIFile.GetInstance().IniWriteValue("POS", INIType.PrintSalesReport, report);
            SysConfig.GetInstance().SysINIData.PrintSalesReport = report;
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
