/*
 * Loads the hand-over and customer-panel flags, the hardware settings (cash box, customer display,
 * electronic scale) and the receipt printer settings, shows them in the form, and saves the user's
 * edits. FrmHOSetting_Load fills the lists and controls, keeping the two loaded setting objects in
 * g_HWMaster and g_PrinterSettingMaster. btnSave_Click checks the input in a fixed order and
 * writes the control values back into those same objects. It then hands them, with the two flags,
 * to ParamBLL.SaveParamSetting. Only when that succeeds are the objects put into SysConfig, the
 * print flag written to the INI file, and the change logged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;

namespace DrasaRia.SysManageUI
{
    public partial class FrmHOSetting : BaseForm
    {
        /// <summary>
        /// Filled by LoadHWData and reused by btnSave_Click, which edits this same object in place
        /// before saving it; null means loading returned nothing, and saving is then refused.
        /// </summary>
        HardwareSettingMaster g_HWMaster;
        //小票打印工具设置
        PrinterSettingMaster g_PrinterSettingMaster = null;

        public FrmHOSetting()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each check shows a message, focuses the offending control and returns at the first
        /// failure, so nothing is saved. Fields already assigned before that point stay changed on
        /// the loaded objects, but nothing is persisted and SysConfig is not updated.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.g_HWMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("硬件数据异常，不允许保存", "参数设置");
                return;
            }

            this.g_HWMaster.LastUpdateBy = base.StaffId;
            this.g_HWMaster.LinkCashBox = this.chkCashBox.Checked;
            this.g_HWMaster.LinkCashBoxInst = this.txtCashBoxInt.Text.Trim();
            this.g_HWMaster.LinkCustScreen = this.chkCustScreen.Checked;
            // With no port selected, the port loaded from storage is kept, not cleared; the scale
            // port below is cleared instead.
            if (this.comCustScreen.SelectedValue != null)
            {
                this.g_HWMaster.LinkCustScreenPort = this.comCustScreen.SelectedValue.ToString();
            }
            this.g_HWMaster.LastUpdateBy = base.StaffId;
            // Cleared first so that a missing selection reads as empty and fails the cash-box
            // check below.
            this.g_HWMaster.LinkCashBoxType = string.Empty;
            if (this.comLinkBoxType.SelectedValue != null)
            {
                this.g_HWMaster.LinkCashBoxType = this.comLinkBoxType.SelectedValue.ToString();
            }
            // A cash-box type is needed only while the cash box is enabled; when it is disabled,
            // an empty type is saved without complaint.
            if (this.g_HWMaster.LinkCashBox == true)
            {
                if(string.IsNullOrEmpty(this.g_HWMaster.LinkCashBoxType))
                {
                    DrasaRiaMessageBox.ShowMsg("连接钱箱方式不允许为空", "参数设置");
                    this.comLinkBoxType.Focus();
                    return;
                }
            }

            // The instruction text is needed only for type "1" with the cash box enabled; type "0"
            // from the list needs none.
            if ((this.g_HWMaster.LinkCashBoxType == "1") && (this.g_HWMaster.LinkCashBox == true) && string.IsNullOrEmpty(this.g_HWMaster.LinkCashBoxInst))
            {
                DrasaRiaMessageBox.ShowMsg("钱箱指令不允许为空", "参数设置");
                this.txtCashBoxInt.Focus();
                return;
            }
            // Port and baud rate are checked, and the baud rate stored, only while the display is
            // enabled; when it is off, the stored baud rate keeps its old value.
            if (this.g_HWMaster.LinkCustScreen == true)
            {
                if (string.IsNullOrEmpty(this.g_HWMaster.LinkCustScreenPort))
                {
                    DrasaRiaMessageBox.ShowMsg("客显端口不允许为空", "参数设置");
                    this.comCustScreen.Focus();
                    return;
                }
                var portBaudRate = string.Empty;
                if (this.comBaudRate.SelectedValue != null)
                {
                    portBaudRate = this.comBaudRate.SelectedValue.ToString();
                }
                if (string.IsNullOrEmpty(portBaudRate))
                {
                    DrasaRiaMessageBox.ShowMsg("客显波特率不允许为空", "参数设置");
                    this.comBaudRate.Focus();
                    return;
                }
                this.g_HWMaster.LinkCustScreenBaudRate = ConvertData.GetIntValue(portBaudRate);
            }
            this.g_HWMaster.LinkElecScale = this.chkElec.Checked;

            // Unlike the display port, an empty selection resets the scale port to an empty string
            // before the enabled check.
            if (this.comElecScalePort.SelectedValue != null)
            {
                this.g_HWMaster.LinkElecScalePort = this.comElecScalePort.SelectedValue.ToString();
            }
            else
            {
                this.g_HWMaster.LinkElecScalePort = string.Empty;
            }
            if (this.g_HWMaster.LinkElecScale == true)
            {
                if (string.IsNullOrEmpty(this.g_HWMaster.LinkElecScalePort))
                {
                    DrasaRiaMessageBox.ShowMsg("电子称端口不允许为空", "参数设置");
                    this.comElecScalePort.Focus();
                    return;
                }

                var portBaudRate = string.Empty;
                if (this.comElecScaleBaudRate.SelectedValue != null)
                {
                    portBaudRate = this.comElecScaleBaudRate.SelectedValue.ToString();
                }
                if (string.IsNullOrEmpty(portBaudRate))
                {
                    DrasaRiaMessageBox.ShowMsg("电子称波特率不允许为空", "参数设置");
                    this.comElecScaleBaudRate.Focus();
                    return;
                }
                this.g_HWMaster.LinkElecScaleBaudRate = ConvertData.GetIntValue(portBaudRate);
            }

            // Reached only after every hardware check has passed.
            if (this.g_PrinterSettingMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("打印设置数据为空，不允许保存", "参数设置");
                return;
            }
            // Both initial values are overwritten by TryParse, which sets 0 when parsing fails;
            // the method then returns. Any integer that parses is accepted, so with MaxLength 1
            // the copy count can be 0 to 9, while "-" alone fails.
            int tail_rows = 1;
            int ticket_num = 1;
            if (!int.TryParse(this.txtTicketNum.Text.Trim(), out ticket_num))
            {
                DrasaRiaMessageBox.ShowMsg("小票打印份数必须是数字", "参数设置");
                this.txtTicketNum.Focus();
                return;
            }
            if (!int.TryParse(this.txtBlankNum.Text.Trim(), out tail_rows))
            {
                DrasaRiaMessageBox.ShowMsg("小票尾部空行数必须是数字", "参数设置");
                this.txtBlankNum.Focus();
                return;
            }

            // Read here but only written to the INI file after a successful save.
            var bol_Print = this.chkNeedPrint.Checked;

            this.g_PrinterSettingMaster.LastUpdateBy = base.StaffId;
            // Any state other than rb58 checked, including neither button checked, saves "80".
            if (this.rb58.Checked)
            {
                this.g_PrinterSettingMaster.PaperType = "58";
            }
            else
            {
                this.g_PrinterSettingMaster.PaperType = "80";
            }
            this.g_PrinterSettingMaster.PrintCustName = this.chkPrintCustName.Checked;
            this.g_PrinterSettingMaster.PrintFooter1 = this.txtPrintFooter1.Text.Trim();
            this.g_PrinterSettingMaster.PrintFooter2 = this.txtPrintFooter2.Text.Trim();
            this.g_PrinterSettingMaster.PrintFooter3 = this.txtPrintFooter3.Text.Trim();
            this.g_PrinterSettingMaster.PrintTickerNum = ticket_num;
            this.g_PrinterSettingMaster.PrintTitle = this.txtPrintTitle.Text.Trim();
            this.g_PrinterSettingMaster.FooterBlankRow = tail_rows;
            this.g_PrinterSettingMaster.LastUpdateBy = base.StaffId;
            this.g_PrinterSettingMaster.PrintItemCode = this.chkPrintItemCode.Checked;
            // With no selection, the loaded row spacing is kept.
            if (comRowSpace.SelectedValue != null)
            {
                this.g_PrinterSettingMaster.PrintRowSpace = ConvertData.GetIntValue(comRowSpace.SelectedValue.ToString());
            }
            // Hardware, printer, hand-over and customer-panel settings go in one call. Only
            // rbHOYes is read, so the hand-over flag is true exactly when that button is checked.
            ResultModel<Boolean> reuslt = ParamBLL.GetInstance().SaveParamSetting(this.g_HWMaster, this.g_PrinterSettingMaster, this.rbHOYes.Checked, this.chkShowCust.Checked);
            if ((reuslt != null) && (reuslt.IsSuccess == true))
            {
                // The shared config objects are replaced only after a successful save, so running
                // code keeps the old settings when saving fails.
                SysConfig.GetInstance().G_PrintSettingConfig = this.g_PrinterSettingMaster;
                SysConfig.GetInstance().G_hardwareConfig = this.g_HWMaster;
                // The print-receipt checkbox is stored as "1" or "0" in the POS section under this
                // key; LoadPrinterData reads the flag back through GetSysINIData().IsNeedPrint,
                // compared with 1.
                DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", INIType.开启扫描加载单据按钮, bol_Print ? "1" : "0"); 
                Log.SaveLogByBusiness(string.Format("打印设置 打印纸张:{0},打印标题:{1},打印尾部信息1:{2},打印尾部信息1:{3},打印尾部信息1:{4},打印空行数:{5},打印张数:{6}.",
              g_PrinterSettingMaster.PaperType, g_PrinterSettingMaster.PrintTitle, g_PrinterSettingMaster.PrintFooter1, g_PrinterSettingMaster.PrintFooter2, g_PrinterSettingMaster.PrintFooter3, g_PrinterSettingMaster.FooterBlankRow, g_PrinterSettingMaster.PrintTickerNum));
                Log.SaveLogByBusiness(string.Format("硬件设置 客显开启:{0},客显端口:{1},钱箱开启:{2},钱箱命令:{3}.",
                    g_HWMaster.LinkCustScreen, g_HWMaster.LinkCustScreenPort, g_HWMaster.LinkCashBox, g_HWMaster.LinkCashBoxInst));

                Log.SaveLogByBusiness(string.Format("交接班设置,设置成功,需要交班[{0}]", this.rbHOYes.Checked ? "Yes" : "No"));
                DrasaRiaMessageBox.ShowMsg("设置成功，修改交接班和收银顾客面板需要程序重启才生效.", "参数设置");
                // Setting DialogResult closes the modal form with OK; on failure the form stays
                // open for another try.
                base.DialogResult = DialogResult.OK;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("设置失败.", "参数设置");
                // The error text from the result, when present, is appended after the bracketed
                // Yes/No.
                Log.SaveLogByError(string.Format("交接班设置,设置失败,需要交班[{0}]" + (reuslt != null ? reuslt.ErrorMessage : string.Empty), this.rbHOYes.Checked ? "Yes" : "No"));
            }
        

        }

        /// <summary>
        /// Each loader sets its own controls. LoadHWData and LoadPrinterData bind their lists
        /// before assigning SelectedValue, because that lookup only works against a bound data
        /// source.
        /// </summary>
        private void FrmHOSetting_Load(object sender, EventArgs e)
        {
            this.LoadHOData();
            this.LoadHWData();
            this.LoadPrinterData();
        }

        /// <summary>
        /// Lists are built first, then the stored model is applied; when GetHWSetingModel returns
        /// null the controls keep their list defaults and g_HWMaster stays null, which blocks
        /// saving.
        /// </summary>
        private void LoadHWData()
        {
            //钱箱接口
            var dicBoxType = new List<DictionaryEntry>();
            dicBoxType.Add(new DictionaryEntry("0", "小票打印机接口"));
            dicBoxType.Add(new DictionaryEntry("1", "自定义钱箱指令"));
            // Binding the data source raises SelectedIndexChanged and selects "0", so
            // comLinkBoxType_SelectedIndexChanged disables txtCashBoxInt before any stored value
            // is applied.
            this.comLinkBoxType.DataSource = dicBoxType;
            this.comLinkBoxType.DisplayMember = "value";
            this.comLinkBoxType.ValueMember = "key";

            //波特率
            var dicBaudRate = new List<DictionaryEntry>();

            // Key and display text are the same string, so btnSave_Click turns the selected key
            // straight into the baud rate, e.g. "9600" becomes 9600.
            dicBaudRate.Add(new DictionaryEntry("1200", "1200"));
            dicBaudRate.Add(new DictionaryEntry("2400", "2400"));
            dicBaudRate.Add(new DictionaryEntry("4800", "4800"));
            dicBaudRate.Add(new DictionaryEntry("9600", "9600"));
            dicBaudRate.Add(new DictionaryEntry("19200", "19200"));
            dicBaudRate.Add(new DictionaryEntry("38400", "38400"));
            dicBaudRate.Add(new DictionaryEntry("43000", "43000"));
            dicBaudRate.Add(new DictionaryEntry("56000", "56000"));
            dicBaudRate.Add(new DictionaryEntry("57600", "57600"));
            dicBaudRate.Add(new DictionaryEntry("115200", "115200"));
            //客显
            this.comBaudRate.DataSource = dicBaudRate;
            this.comBaudRate.DisplayMember = "value";
            this.comBaudRate.ValueMember = "key";

            //电子称
            var dicElecScaleBaudRate = new List<DictionaryEntry>();
            dicElecScaleBaudRate.Add(new DictionaryEntry("1200", "1200"));
            dicElecScaleBaudRate.Add(new DictionaryEntry("2400", "2400"));
            dicElecScaleBaudRate.Add(new DictionaryEntry("4800", "4800"));
            dicElecScaleBaudRate.Add(new DictionaryEntry("9600", "9600"));
            dicElecScaleBaudRate.Add(new DictionaryEntry("19200", "19200"));
            dicElecScaleBaudRate.Add(new DictionaryEntry("38400", "38400"));
            dicElecScaleBaudRate.Add(new DictionaryEntry("43000", "43000"));
            dicElecScaleBaudRate.Add(new DictionaryEntry("56000", "56000"));
            dicElecScaleBaudRate.Add(new DictionaryEntry("57600", "57600"));
            dicElecScaleBaudRate.Add(new DictionaryEntry("115200", "115200"));
            this.comElecScaleBaudRate.DataSource = dicElecScaleBaudRate;
            this.comElecScaleBaudRate.DisplayMember = "value";
            this.comElecScaleBaudRate.ValueMember = "key";

            //serial
            var diccom = new List<DictionaryEntry>();
            // An empty result from GetPortNames leaves the port lists empty, so SelectedValue
            // stays null and enabling the display or scale cannot pass the save checks.
            var ps = SerialPort.GetPortNames();
            foreach (var p in ps)
            {
                diccom.Add(new DictionaryEntry(p, p));
            }

            this.comCustScreen.DataSource = diccom;
            this.comCustScreen.DisplayMember = "key";
            this.comCustScreen.ValueMember = "key";

            // A second list is built so each port combo gets its own list; binding one list to
            // both would make them share one currency manager and move together.
            var diccom2 = new List<DictionaryEntry>();
            var ps2 = SerialPort.GetPortNames();
            foreach (var p in ps2)
            {
                diccom2.Add(new DictionaryEntry(p, p));
            }
            this.comElecScalePort.DataSource = diccom2;
            this.comElecScalePort.DisplayMember = "key";
            this.comElecScalePort.ValueMember = "key";
        



            g_HWMaster = HardwareSettingBLL.GetInstance().GetHWSetingModel();
            if (g_HWMaster != null)
            {
                this.txtCashBoxInt.Text = g_HWMaster.LinkCashBoxInst;
                // Assigning Text on a drop-down list selects the item whose text matches the
                // stored port name.
                if (string.IsNullOrEmpty(g_HWMaster.LinkCustScreenPort) == false)
                {
                    this.comCustScreen.Text = g_HWMaster.LinkCustScreenPort;
                }
                if (string.IsNullOrEmpty(g_HWMaster.LinkCashBoxType)==false)
                {
                    this.comLinkBoxType.SelectedValue = g_HWMaster.LinkCashBoxType;
                }
                // Only "0" disables the instruction box here, so an empty stored type leaves it
                // enabled, while the change handler disables every type except "1".
                if (g_HWMaster.LinkCashBoxType=="0")
                {
                    this.txtCashBoxInt.Enabled = false;
                }
                else
                {
                    this.txtCashBoxInt.Enabled = true;
                }
                // The stored int becomes a string so it matches a list key, e.g. 115200 becomes
                // "115200".
                this.comBaudRate.SelectedValue = g_HWMaster.LinkCustScreenBaudRate.ToString();
                this.chkCashBox.Checked = g_HWMaster.LinkCashBox;
                this.chkCustScreen.Checked = g_HWMaster.LinkCustScreen;
                this.chkElec.Checked = g_HWMaster.LinkElecScale;
                if (string.IsNullOrEmpty(g_HWMaster.LinkElecScalePort) == false)
                {
                    this.comElecScalePort.SelectedValue = g_HWMaster.LinkElecScalePort;
                }
                this.comElecScaleBaudRate.SelectedValue = g_HWMaster.LinkElecScaleBaudRate.ToString();
            }

        }

        /// <summary>
        /// Spacing choices are 0 to 5, and keys become ints on save. The print-receipt flag is read
        /// from the INI file, not from the printer model.
        /// </summary>
        private void LoadPrinterData()
        {
            var datas = new List<DictionaryEntry>();
            datas.Add(new DictionaryEntry("0", "0"));
            datas.Add(new DictionaryEntry("1", "1"));
            datas.Add(new DictionaryEntry("2", "2"));
            datas.Add(new DictionaryEntry("3", "3"));
            datas.Add(new DictionaryEntry("4", "4"));
            datas.Add(new DictionaryEntry("5", "5"));
            this.comRowSpace.DataSource = datas;
            this.comRowSpace.DisplayMember = "value";
            this.comRowSpace.ValueMember = "key";


            // A null model leaves the controls at their defaults and makes btnSave_Click refuse to
            // save.
            this.g_PrinterSettingMaster = PrinterSettingBLL.GetInstance().GetPrinterSetingModel();
            var isPrint = INIFile.GetInstance().GetSysINIData().IsNeedPrint;   
            // Only the value 1 checks the box; any other stored value leaves it unchecked.
            this.chkNeedPrint.Checked = isPrint == 1;
            if (this.g_PrinterSettingMaster != null)
            {
                // Any paper type other than "58" is shown as the 80 mm option.
                if (this.g_PrinterSettingMaster.PaperType == "58")
                {
                    this.rb58.Checked = true;
                    this.rb88.Checked = false;
                }
                else
                {
                    this.rb58.Checked = false;
                    this.rb88.Checked = true;
                }
                this.txtPrintTitle.Text = this.g_PrinterSettingMaster.PrintTitle;
                this.chkPrintCustName.Checked = this.g_PrinterSettingMaster.PrintCustName;
                this.txtPrintFooter1.Text = this.g_PrinterSettingMaster.PrintFooter1;
                this.txtPrintFooter2.Text = this.g_PrinterSettingMaster.PrintFooter2;
                this.txtPrintFooter3.Text = this.g_PrinterSettingMaster.PrintFooter3;
                this.txtTicketNum.Text = this.g_PrinterSettingMaster.PrintTickerNum.ToString();
                this.txtBlankNum.Text = this.g_PrinterSettingMaster.FooterBlankRow.ToString();
                this.chkPrintItemCode.Checked = this.g_PrinterSettingMaster.PrintItemCode;
                // A stored value matching no key from 0 to 5 leaves no item chosen, and saving
                // then keeps that value.
                this.comRowSpace.SelectedValue = this.g_PrinterSettingMaster.PrintRowSpace.ToString();
            }
        }

        /// <summary>
        /// Only rbHOYes is set; rbHONo is not assigned directly.
        /// </summary>
        private void LoadHOData()
        {
            if (ParamBLL.GetInstance().GetHOSetting() == true)
            {
                this.rbHOYes.Checked = true;
            }
            else
            {
                this.rbHOYes.Checked = false;
            }
            this.chkShowCust.Checked = ParamBLL.GetInstance().GetShowCustSetting();
        }

        /// <summary>
        /// Wired to three combos, but it reads only comLinkBoxType, so a change in either baud-rate
        /// list applies the current cash-box type again.
        /// </summary>
        private void comLinkBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the list is empty or unbound; the box then keeps its
            // current state.
            if (this.comLinkBoxType.SelectedValue != null)
            {
                var selectedvalue = this.comLinkBoxType.SelectedValue.ToString();
                // Only the custom-instruction type "1" needs the instruction text, matching the
                // save check.
                if (selectedvalue=="1")
                {
                    this.txtCashBoxInt.Enabled = true;
                }
                else
                {
                    this.txtCashBoxInt.Enabled = false;
                }
            }

        }
   }
}
