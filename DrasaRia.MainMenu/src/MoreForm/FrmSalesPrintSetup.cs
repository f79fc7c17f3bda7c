/*
 * Lets the user pick the receipt printer from the printers installed on this machine, then stores
 * it both in the POS section of the INI file and in the in-memory SysConfig settings.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu.MoreForm
{
    // 小票打印机设置: opened when printing is switched on and no sale printer is chosen yet.
    public partial class FrmSalesPrintSetup : DrasaRia.BaseForm
    {
        public FrmSalesPrintSetup()
        {
            InitializeComponent();
        }

        private void FrmSalesPrintSetup_Load(object sender, EventArgs e)
        {
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cbBoxSalePrinter.Items.Add(printer);
            }
            string salePrinter = SysConfig.GetInstance().SysINIData.SalePrinter;
            // The saved printer is preselected only if it is still installed; otherwise the box
            // starts empty and Save asks for a choice.
            if (!string.IsNullOrEmpty(salePrinter) && cbBoxSalePrinter.Items.Contains(salePrinter))
            {
                cbBoxSalePrinter.SelectedItem = salePrinter;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cbBoxSalePrinter.SelectedItem == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择前台小票打印机", "打印设置");
                return;
            }
            string salePrinter = cbBoxSalePrinter.SelectedItem.ToString();
            // Writing the INI keeps the choice across restarts, and updating SysConfig makes it
            // take effect now; the dialog returns OK only after both.
            INIFile.GetInstance().IniWriteValue("POS", INIType.SalePrinter, salePrinter);
            SysConfig.GetInstance().SysINIData.SalePrinter = salePrinter;
            DialogResult = DialogResult.OK;
        }
    }
}
