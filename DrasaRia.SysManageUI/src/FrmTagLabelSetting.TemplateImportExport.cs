/*
 * Holds the tag and label settings form's handlers for template reset, export, import, test
 * printing, custom field content and report template files. Reset and restore reload shared form
 * state in a fixed order: the cached layouts are dropped first, then the template is reloaded and
 * the canvas rebuilt. Export turns the selected ticket's content into template rows and writes
 * them as JSON text. The custom-content menu reads and writes the Content of the selected label's
 * TicketContent; a leading "#" marks a binding rather than literal text.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class FrmTagLabelSetting
    {
        /// <summary>
        /// 恢复预包装模板：当前预包装模板恢复为初始格式
        /// </summary>
        private void BtnResetPrePackageClick(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("恢复后预包装模板将变为初始格式,是否继续?", "预包装模板") != DialogResult.Yes)
            {
                return;
            }
            string docType = SysConfig.GetInstance().G_LabelConfig.CurSelectPreLabel;
            // Fails with a message, before anything changes, when no prepack template is selected
            // or the reset call returns false.
            if (string.IsNullOrEmpty(docType) || !SysINITBLL.GetInstance().ResetPrepackageTemplate(docType, SysConfig.GetInstance().G_StoreConfig.StoreId))
            {
                DrasaRiaMessageBox.ShowMsg("恢复失败.");
                return;
            }
            // initSelectTemplate clears the cached tickets and label dictionaries, so the rebuild
            // below reads the reset layout instead of drawing the old one.
            initSelectTemplate();
            PTemplateManager.GetInstance().SetTemplate(docType);
            buildTagLabelCanvas();
            InitPrintCtrlTLButton(curSelectTicketType, fLayoutPanelTagLabel);
            clrSelectContent();
            SetIsPrintType();
            // The flag is set only around the save click so that btnSavePageSetting skips its own
            // "saved" message; it is cleared again so later manual saves still show it.
            ResetPrePackage = true;
            btnSavePageSetting.PerformClick();
            ResetPrePackage = false;
            DrasaRiaMessageBox.ShowMsg("恢复成功.");
        }

        /// <summary>
        /// 导入模板文件(与导出的文件格式相同)
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            btnImportPrint_Click(sender, e);
        }

        /// <summary>
        /// 导出当前模板到文件
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (curSelectTicket == null)
            {
                return;
            }
            // The rows are built before the dialog opens, stamped with the logged-in staff code.
            List<PrintTemplateMaster> listTpl = PrintTpl.GetInstance().ConvertTicketContentList2DB(curSelectTicket.Content, SysConfig.GetInstance().G_LoginStaff.StaffCode);
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.InitialDirectory = Application.StartupPath + "\\PrintItemTemplate";
                dialog.Filter = "模板文件|*.txt|所有文件|*.*";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Encoding.Default is the system ANSI code page on .NET Framework, so the file
                // must be read back with that same encoding.
                File.WriteAllText(dialog.FileName, new JsonFile<PrintTemplateMaster>().GetListToJson(listTpl), System.Text.Encoding.Default);
            }
            DrasaRiaMessageBox.ShowMsg("导出成功.");
        }

        /// <summary>
        /// 标签打印列数：保存选中序号(列数减一)，打印时读取
        /// </summary>
        private void cmbColumnNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the selection is cleared, and nothing is saved then.
            if (cmbColumnNumber.SelectedIndex < 0)
            {
                return;
            }
            // The index is stored, not the count: picking the third entry writes "2", which
            // printing reads as three columns.
            string columnNumber = cmbColumnNumber.SelectedIndex.ToString();
            INIFile.GetInstance().IniWriteValue("POS", INIType.ColumnNumber, columnNumber);
            SysConfig.GetInstance().SysINIData.ColumnNumber = columnNumber;
        }

        /// <summary>
        /// 用示例商品按当前页打印一张标签/价签/预包装标签/金额标签
        /// </summary>
        private void btnTestPrint_Click(object sender, EventArgs e)
        {
            ItemMaster demo = new ItemMaster
            {
                ItemCode = "6901234567892",
                ItemName = "测试商品",
                UnitName = "件",
                RetailPrice = 1M,
                PrintCount = 1
            };
            if (rbAmtLabel.Checked)
            {
                // The amount label path prints one sales line whose price, quantity and amount are
                // all 1.
                CommonLablePrint.doPrintAmt(new List<SalesDetailMaster> { new SalesDetailMaster { ItemCode = demo.ItemCode, ItemName = demo.ItemName, SalesPrice = 1M, SalesQty = 1M, SalesAmt = 1M } });
            }
            else if (rbPrePackage.Checked)
            {
                // The prepack path overrides the demo code with "00001" and also fills OrgPrice1
                // and Price before weight printing.
                demo.ItemCode = "00001";
                demo.OrgPrice1 = 1M;
                demo.Price = 1M;
                CommonPrintItem.doWeightPrint(new List<ItemMaster> { demo }, CommonPrintItem.OperationType.Print);
            }
            else
            {
                // Any page that is neither amount nor prepack goes here; rbLabel.Checked picks
                // label over tag printing.
                CommonPrintItem.doTagImportPrint(new List<ItemMaster> { demo }, rbLabel.Checked, false, 1);
            }
        }

        /// <summary>
        /// 自定义内容菜单：只对选中的内容打开，显示其当前绑定或文字
        /// </summary>
        private void CmsSelfDefine_Opening(object sender, CancelEventArgs e)
        {
            TicketContent content = curSelectTicketLabel == null ? null : curSelectTicketLabel.DataSourceContent as TicketContent;
            if (content == null)
            {
                // Cancelling keeps the menu closed when no label is selected or it carries no
                // TicketContent.
                e.Cancel = true;
                return;
            }
            string contentText = content.Content ?? string.Empty;
            // Example: "#NAME" selects "NAME" in the binding list and clears the text box; plain
            // "Sale" fills the text box and clears the selection.
            TsCbBoxMap.SelectedItem = contentText.StartsWith("#") ? contentText.Substring(1) : null;
            TsTextDefine.Text = contentText.StartsWith("#") ? string.Empty : contentText;
        }

        /// <summary>
        /// 自定义内容菜单关闭：填了文字用文字，否则用选中的绑定("#"+名称)，然后重画
        /// </summary>
        private void CmsSelfDefine_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            TicketContent content = curSelectTicketLabel == null ? null : curSelectTicketLabel.DataSourceContent as TicketContent;
            if (content == null)
            {
                return;
            }
            // Typed text wins over a binding; with both empty the content is kept and nothing is
            // redrawn.
            if (!string.IsNullOrEmpty(TsTextDefine.Text.Trim()))
            {
                content.Content = TsTextDefine.Text.Trim();
            }
            else if (TsCbBoxMap.SelectedItem != null)
            {
                content.Content = "#" + TsCbBoxMap.SelectedItem;
            }
            else
            {
                return;
            }
            drawTagLabelTicketLabel(curSelectTicketType, curSelectTicket);
        }

        /// <summary>
        /// 新增商品标签模板：把选择的模板文件复制到模板目录
        /// </summary>
        private void BtnAddReport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "报表模板|*.grf";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                string fileName = Path.GetFileName(dialog.FileName);
                // A file that already exists is refused rather than overwritten, so a same-named
                // template cannot be added this way.
                if (File.Exists(Utility.GetReportTemplatePath() + fileName))
                {
                    DrasaRiaMessageBox.ShowMsg("模板文件'" + fileName + "'已存在.");
                    return;
                }
                File.Copy(dialog.FileName, Utility.GetReportTemplatePath() + fileName);
                // The report list is reloaded first, then the new file is opened in the designer
                // as an item template.
                GetReportLists(fileName);
                UpdateViewReportNew(fileName, "Item");
            }
        }

        /// <summary>
        /// 还原当前模板为云端初始格式
        /// </summary>
        private void btnReduction_Click(object sender, EventArgs e)
        {
            // Nothing happens when no template file is selected or the user declines.
            if (string.IsNullOrEmpty(FileNames) || DrasaRiaMessageBox.ShowConfirmMsg("模板还原后将变为初始格式\r\n无法还原,请谨慎选择", "标签模板设计") != DialogResult.Yes)
            {
                return;
            }
            // fileType "PreLabel" restores into the prepack template folder; every other value
            // uses the item template folder.
            string path = (fileType == "PreLabel" ? Utility.GetPreReportTemplatePath() : Utility.GetReportTemplatePath()) + FileNames;
            try
            {
                using (WebClient client = new WebClient())
                {
                    // The download goes to a .tmp file first, so a failed download leaves the
                    // current template file untouched before the copy overwrites it.
                    client.DownloadFile("https://report-templates.example/reporttempate/" + FileNames, path + ".tmp");
                }
                File.Copy(path + ".tmp", path, true);
                File.Delete(path + ".tmp");
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("模板还原失败:" + ex.Message);
                return;
            }
            // The view is reloaded from the restored file and the designer UI refreshed before
            // success is reported.
            UpdateViewReportNew(FileNames, fileType == "PreLabel" ? "Pre" : "Item");
            axGRDesigner1.UpdateUI();
            DrasaRiaMessageBox.ShowMsg("模板还原成功.");
        }
    }
}
