/*
 * Edits a Grid++ report template inside a user control, with the report object bound to the
 * embedded designer. The constructor loads the template named by the caller, and the open dialog's
 * FileName holds the path that saving and the row-count change write back to. Restoring downloads
 * the template to a temporary file, then the completion handler copies it over the target and
 * reloads the designer. The row-count combo is filled on Load, and the isBangding flag keeps its
 * setup from triggering saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia
{
    public partial class FrmGridppReport : UserControl
    {
        /// <summary>
        /// Stays false until Load has filled and preselected the combo, so change events raised by
        /// the data binding do not save or write settings.
        /// </summary>
        public bool isBangding = false;

        /// <summary>
        /// The single report instance shared by the designer, the save paths and the restore
        /// reload.
        /// </summary>
        gregn6Lib.GridppReport Report = new gregn6Lib.GridppReport();

        /// <summary>
        /// Template name without the ".grf" extension; restoring a sales report can replace it with
        /// the configured name.
        /// </summary>
        public string FileNames = "";


        public FrmGridppReport(string FileName)
        {
            InitializeComponent();
            FileNames = FileName;

            // For "PrintSalesReport" the file checked and loaded is the template path plus
            // "PrintSalesReport.grf".
            FileName = FileName + ".grf";

            // If the file is absent, the designer starts with an empty report, but the path below
            // is still kept so a later save creates the file.
            if (File.Exists(Utility.GetReportTemplatePath() + FileName))
            {
                Report.LoadFromFile(Utility.GetReportTemplatePath() + FileName);
            }

            openFileDialog1.FileName = Utility.GetReportTemplatePath() + FileName;
            openFileDialog1.InitialDirectory = @"..\..\..\..\Reports";

            axGRDesigner1.Report = Report;
        }

        private void FrmGridppReport_Load(object sender, EventArgs e)
        {

            axGRDesigner1.Reload();
            List<System.Collections.DictionaryEntry> list = new List<System.Collections.DictionaryEntry>();
            // Each entry uses the same number as key and value, giving 36 choices from 5 to 40.
            for (int i = 5; i <= 40; i++)
            {
                list.Add(new System.Collections.DictionaryEntry(Convert.ToInt32(i), i));
            }
            comRowsCount.DataSource = list;
            comRowsCount.DisplayMember = "key";
            comRowsCount.ValueMember = "value";
            int rownum = Convert.ToInt32(SysConfig.GetInstance().SysINIData.GridppPrintRowsCount.ToString());
            // With a configured value of "30", the entry 30 is selected; this runs before
            // isBangding is set, so no save happens here.
            comRowsCount.SelectedValue = rownum;
            isBangding = true;
        }

        /// <summary>
        /// 保存模版 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.FileName != "")
            {
                // Every save path here calls Post before SaveToFile.
                axGRDesigner1.Post();
                Report.SaveToFile(openFileDialog1.FileName);
                DrasaRiaMessageBox.ShowMsg("保存成功！");
            }
        }

        /// <summary>
        /// 另存模版
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaves_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = openFileDialog1.FileName;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                axGRDesigner1.Post();
                Report.SaveToFile(saveFileDialog1.FileName);
            }
        }

        private void btnClosed_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 还原报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnReduction_Click(object sender, EventArgs e)
        {
            if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg("报表还原后,报表将变为初始格式\r\n无法还原,请谨慎选择", "批发报表设计") != DialogResult.Yes)
            {
                return;
            }
            // Only this template offers a choice of variants; on OK the configured name replaces
            // FileNames for the download and for the reload after it completes.
            if (FileNames == "PrintSalesReport")
            {
                //选择模板
                FrmSelectRestorePrintView frmselected = new FrmSelectRestorePrintView(0)
                {
                    StartPosition = FormStartPosition.CenterScreen,
                    ShowInTaskbar = false,
                };
                frmselected.ShowDialog();
                //选择完成
                if (frmselected.DialogResult == DialogResult.OK)
                {
                    FileNames = SysConfig.GetInstance().SysINIData.PrintSalesReport;
                }
                else
                {
                    return;
                }
            }

            // Both branches download the same file; an existing copy is replaced once the download succeeds.
            if (File.Exists(Utility.GetReportTemplatePath() + FileNames + ".grf"))
            {
                string reportName = FileNames + ".grf";
                DownYunLabelTemplate(reportName);
            }
            else
            {
                string reportName = FileNames + ".grf";
                DownYunLabelTemplate(reportName);
            }
        }

        /// <summary>
        /// 下载云库模板
        /// </summary>
        /// <param name="labelReportPath">报表名称</param>
        private void DownYunLabelTemplate(string labelReportPath)
        {
            if (!string.IsNullOrEmpty(labelReportPath))
            {
                // The local target is under the application's Reports folder; the data goes first
                // to a ".tmp" file next to it.
                string url = "https://report-templates.example/reporttempate/" + labelReportPath;
                string fileName = Application.StartupPath + "\\Reports\\" + labelReportPath;
                using (WebClient Client = new WebClient())
                {
                    Client.DownloadFileCompleted += new AsyncCompletedEventHandler(Client_DownloadFileCompleted);
                    Uri download = new Uri(url);
                    try
                    {
                        // The final path is passed as user state, so the completion handler can
                        // find both the target and the ".tmp" file; failures during the transfer
                        // arrive there as e.Error rather than in this catch.
                        Client.DownloadFileAsync(download, fileName + ".tmp", fileName);
                    }
                    catch (Exception er)
                    {
                        DrasaRiaMessageBox.ShowMsg("还原模板出错:" + er.Message);
                        return;
                    }
                }
            }
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            // The ".tmp" name is rebuilt from the user state, matching the name chosen when the
            // download was started.
            string targetName = e.UserState as string;
            string tempName = targetName + ".tmp";
            if (e.Error != null)
            {
                if (File.Exists(tempName))
                {
                    File.Delete(tempName);
                }
                DrasaRiaMessageBox.ShowMsg("模板还原失败:" + e.Error.Message);
                return;
            }
            else
            {
                // The existing template is overwritten only after a successful download, then the
                // designer is rebound to the reloaded report.
                File.Copy(tempName, targetName, true);
                File.Delete(tempName);
                Report.LoadFromFile(Utility.GetReportTemplatePath() + FileNames + ".grf");
                axGRDesigner1.Report = Report;
                axGRDesigner1.UpdateUI();
                DrasaRiaMessageBox.ShowMsg("模板还原成功.");
            }
        }

        private void comRowsCount_SelectedValueChanged(object sender, EventArgs e)
        {
            if (isBangding)
            {
                // The current template is saved before RowsPerPage changes, so the file holds the
                // earlier row count until the next save.
                if (openFileDialog1.FileName != "")
                {
                    axGRDesigner1.Post();
                    Report.SaveToFile(openFileDialog1.FileName);
                }

                Report.DetailGrid.ColumnContent.RowsPerPage = Convert.ToInt32((comRowsCount.SelectedValue.ToString()));
                // The choice is written to the INI file and to the in-memory settings, so the next
                // Load preselects it.
                INIFile.GetInstance().IniWriteValue("POS", INIType.GridppPrintRowsCount, comRowsCount.SelectedValue.ToString());
                SysConfig.GetInstance().SysINIData.GridppPrintRowsCount = comRowsCount.SelectedValue.ToString();
                axGRDesigner1.Report = Report;
                axGRDesigner1.UpdateUI();
            }
        }

        private void btnYunTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from creating or showing the cloud template dialog is caught and
                // ignored.
                FrmYunLabelSelect frmSelect = new FrmYunLabelSelect("")
                {
                    StartPosition = FormStartPosition.CenterScreen,
                };
                frmSelect.ShowDialog();
            }
            catch
            { }
        }
    }
}
