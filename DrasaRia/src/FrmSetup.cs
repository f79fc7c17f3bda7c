/*
 * Builds a store settings dialog whose tabs are chosen by a SetupType, filled from the INI file
 * and SysConfig on Load, and saved back when OK is pressed. The constructor selects the tab, and
 * both FrmSetup_Load and btnOK_Click branch on that same SelectedIndex to pick the matching load
 * or save routine. OK first demands SysManage permission, either from the logged-in staff or from
 * a second staff authorised through FrmVerifyLogin. SaveWMData writes every takeout flag to the
 * "POS" section of the INI file and also copies it into SysConfig's SysINIData, so the running
 * session sees the new value without reloading. The Shown handler skins the buttons from image
 * files when they exist and shows the call-meal option only for certain trade types.
 */
using DrasaRia.AiManage;
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using DrasaRia.Pay;
using DrasaRia.SysManage;
using DrasaRia.TControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrasaRia.TLog;
using DrasaRia.Report;

namespace DrasaRia
{
    public partial class FrmSetup : BaseForm
    {

        /// <summary>
        /// Maps wm, cust, handover and other to tab indexes 0 to 3; any other value leaves the
        /// designer's default tab. The tab must be selected here, before Load fires, because
        /// FrmSetup_Load reads SelectedIndex to decide which settings to fill in.
        /// </summary>
        public FrmSetup(SetupType setupType)
        {
            InitializeComponent();
            this.SetBoxBackGround();
            if (setupType == SetupType.wm)
            {
                this.tabControl1.SelectTab(0);
                return;
            }
            if (setupType == SetupType.cust)
            {
                this.tabControl1.SelectTab(1);
                return;
            }
            if (setupType == SetupType.handover)
            {
                this.tabControl1.SelectTab(2);
                return;
            }
            if (setupType == SetupType.other)
            {
                this.tabControl1.SelectTab(3);
            }
        }

        /// <summary>
        /// Each image is looked up with GetFilePath and applied only when the file exists. A
        /// missing file leaves that control's designer background in place rather than throwing
        /// from Image.FromFile.
        /// </summary>
        private void SetBoxBackGround()
        {
            string filePath = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                filePath = this.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                filePath = this.GetFilePath("icon/SalesPic/confirm_head_blue.png");
            }
            else
            {
                filePath = this.GetFilePath("icon/salespic/confirm_head.png");
            }
            // panel1 takes a plain colour from GetColor.
            this.panel1.BackColor = this.GetColor();
            filePath = this.GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel2.BackgroundImage = Image.FromFile(filePath);
            }
            // Image.FromFile is called once per picture box, so each box holds its own Image
            // object loaded from the same file.
            filePath = Utils.GetFilePath("icon/SalesPic/txtbg.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.picAddition.BackgroundImageLayout = ImageLayout.Stretch;
                this.picAddition.BackgroundImage = Image.FromFile(filePath);
                this.picCustForegift.BackgroundImageLayout = ImageLayout.Stretch;
                this.picCustForegift.BackgroundImage = Image.FromFile(filePath);
            }
        }

        /// <summary>
        /// Resolves the name against Application.StartupPath and returns string.Empty when no file
        /// exists there. Every caller checks for an empty result before loading. For example,
        /// "icon/SalesPic/cust_orange.png" is combined with the startup folder and returned only if
        /// File.Exists is true.
        /// </summary>
        private string GetFilePath(string strFileName)
        {
            string path = System.IO.Path.Combine(Application.StartupPath, strFileName);
            if (System.IO.File.Exists(path))
            {
                return path;
            }
            return string.Empty;
        }

        /// <summary>
        /// Saving is gated on SysManage. Without it the user can cancel at the confirm box, or
        /// authorise through a modal FrmVerifyLogin. The save goes ahead only when that dialog
        /// returns OK and has a non-null ApproveStaff, and in that case both staff codes are
        /// logged.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!SysConfig.GetInstance().G_LoginStaff.SysManage)
            {

                var dlg = DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前用户没有权限，请使用管理员授权?"), "用户选择提示");
                if (dlg == DialogResult.No)
                {
                    return;
                }
                using (var frm = new FrmVerifyLogin("用户授权", Authorize.SysManage))
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.TopMost = true;
                    frm.ShowDialog();
                    //如果确认通过，使用授权员工信息 
                    if (frm.DialogResult == DialogResult.OK && frm.ApproveStaff != null)
                    {
                        Log.SaveLogByBusiness(string.Format("当前用户{0}没有权限, 请求{1}用户进行授权操作", SysConfig.GetInstance().G_LoginStaff.StaffCode, frm.ApproveStaff.StaffCode));
                    }
                    else
                    {
                        return;
                    }
                }
            }

            // The tab-index dispatch has to mirror FrmSetup_Load, so each tab is saved by the
            // routine that matches the one that filled it. Index 3 needs no return because it is
            // the last branch.
            if (this.tabControl1.SelectedIndex == 0)
            {
                this.SaveWMData();
                return;
            }
            if (this.tabControl1.SelectedIndex == 1)
            {
                this.SaveCustData();
                return;
            }
            if (this.tabControl1.SelectedIndex == 2)
            {
                this.SaveHandoverData();
                return;
            }
            if (this.tabControl1.SelectedIndex == 3)
            {
                this.SaveOtherData();
            }
        }
        /// <summary>
        /// Closes without writing anything, so edits reach neither the INI file nor SysINIData.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Draws a 1-pixel #bbbbbb line on all four edges. The width arguments run left, top,
        /// right, bottom. A failure while painting is swallowed so it cannot interrupt the paint
        /// cycle.
        /// </summary>
        private void FrmConfirmMsgBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only the top width is 1 and the others are 0, so a single top line is drawn. The
        /// rectangle used is the form's ClientRectangle.
        /// </summary>
        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps digits and backspace; every other key is marked handled and never reaches the text
        /// box. Only typed keys are checked, not pasted text.
        /// </summary>
        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != '\b' && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The orange image is applied to OK and btnCheckAutomaticOrder only when the file exists.
        /// Their mouse-down and mouse-over colours are set to transparent so the flat buttons show
        /// no solid highlight over the image.
        /// </summary>
        private void FrmTableAfterMsgBox_Shown(object sender, EventArgs e)
        {
            this.label14.ForeColor = Color.White;
            string filePath = this.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.btnOK.ForeColor = Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(filePath);
                this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
                this.btnCheckAutomaticOrder.ForeColor = Color.White;
                this.btnCheckAutomaticOrder.FlatAppearance.BorderSize = 0;
                this.btnCheckAutomaticOrder.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCheckAutomaticOrder.BackgroundImage = Image.FromFile(filePath);
                this.btnCheckAutomaticOrder.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnCheckAutomaticOrder.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            filePath = this.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(filePath);
            }
            // The compare ignores case, so "hp" or "Kc" also show the call-meal controls. Any
            // other trade type hides them, and so does a null one, because string.Compare treats
            // null as smaller than any string instead of throwing.
            string tradeType = SysConfig.GetInstance().G_StoreInfo.TradeType;
            if (string.Compare(tradeType, "HP", true) == 0 || string.Compare(tradeType, "KC", true) == 0)
            {
                this.chkCallMeal.Visible = true;
                this.lblCallMeal.Visible = true;
                return;
            }
            this.chkCallMeal.Visible = false;
            this.lblCallMeal.Visible = false;
        }




        #region load
        /// <summary>
        /// Only the tab selected at load time is filled in. Nothing in this handler loads a tab the
        /// user switches to later.
        /// </summary>
        private void FrmSetup_Load(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedIndex == 0)
            {
                this.LoadWMSetup();
                return;
            }
            if (this.tabControl1.SelectedIndex == 1)
            {
                this.LoadCustSetup();
                return;
            }
            if (this.tabControl1.SelectedIndex == 2)
            {
                this.LoadHandoverSetup();
                return;
            }
            if (this.tabControl1.SelectedIndex == 3)
            {
                this.LoadOtherSetup();
            }
        }

        /// <summary>
        /// 外卖设置
        /// </summary>
        private void LoadWMSetup()
        {
            // The first entry is "无" with an empty value, so choosing it stores an empty printer
            // name. Each installed printer is added with its name as both key and value.
            var printer = DrasaRia.Device.Printer.Printer.GetInstance().GetPrinter();
            List<DictionaryEntry> list = new List<DictionaryEntry>();
            list.Add(new DictionaryEntry("无", ""));
            foreach (var item in printer)
            {
                list.Add(new DictionaryEntry(item, item));
            }
            cbBoxOrderPrinter.DataSource = list;
            cbBoxOrderPrinter.DisplayMember = "key";
            cbBoxOrderPrinter.ValueMember = "value";

            string strPrinter = SysConfig.GetInstance().SysINIData.OrderPrinter;
            // A saved empty value selects the "无" entry, because that entry's value is the empty
            // string.
            this.cbBoxOrderPrinter.SelectedValue = strPrinter;

            // The pick-up labels are read straight from the INI file, not from SysINIData. When a
            // value is empty the box shows a default caption instead.
            string pickUpNumber = INIFile.GetInstance().IniReadValue("POS", INIType.BaseTakeCode.ToString());
            this.txtPickUpNumber.Text = string.IsNullOrEmpty(pickUpNumber) ? "取货码" : pickUpNumber;
            string pickUpTime = INIFile.GetInstance().IniReadValue("POS", INIType.BaseTakeTime.ToString());
            this.txtPickUpTime.Text = string.IsNullOrEmpty(pickUpTime) ? "取货时间" : pickUpTime;
            // Flags are stored as the strings "1" and "0". Only "1" counts as on, so "0", a null
            // value or a missing value all leave the box unchecked.
            this.chkBoxIsOrderPrint.Checked = SysConfig.GetInstance().SysINIData.IsNeedOrderPrint == "1";
            this.chkOpenNoMessage.Checked = SysConfig.GetInstance().SysINIData.OpenNoMessage == "1";
            if (SysConfig.GetInstance().SysINIData.AutomaticReceipt == "1")
            {
                this.chkAutomaticReceipt.Checked = true;
            }
            else
            {
                this.chkAutomaticReceipt.Checked = false;
            }
            // "1" selects rdbPifa and any other value selects rdbXiaopiao. SaveWMData writes "0"
            // when rdbXiaopiao is checked, so the two map back and forth.
            if (SysConfig.GetInstance().SysINIData.WMPrintType == "1")
            {
                this.rdbPifa.Checked = true;
            }
            else
            {
                this.rdbXiaopiao.Checked = true;
            }
            if (SysConfig.GetInstance().SysINIData.WMPrintCustomer == "1")
            {
                this.chkKehu.Checked = true;
            }
            else
            {
                this.chkKehu.Checked = false;
            }
            if (SysConfig.GetInstance().SysINIData.WMPrintStub == "1")
            {
                this.chkCungen.Checked = true;
            }
            else
            {
                this.chkCungen.Checked = false;
            }
            if (SysConfig.GetInstance().SysINIData.WMPrintLabel == "1")
            {
                this.chkLabelPrint.Checked = true;
            }
            else
            {
                this.chkLabelPrint.Checked = false;
            }
            if (SysConfig.GetInstance().SysINIData.WMPrintKit == "1")
            {
                this.chkPrintKit.Checked = true;
            }
            else
            {
                this.chkPrintKit.Checked = false;
            }
            if (SysConfig.GetInstance().SysINIData.AllowConfirmReceipt == "1")
            {
                this.chkAllowConfirmReceipt.Checked = true;
            }
            else
            {
                this.chkAllowConfirmReceipt.Checked = false;
            }
            //取货单号不打印
            if (SysConfig.GetInstance().SysINIData.OpenZQNoPrint == "1")
            {
                this.chkOpenZQNoPrint.Checked = true;
            }
            else
            {
                this.chkOpenZQNoPrint.Checked = false;
            }
            //配送地址及电话不打印
            if (SysConfig.GetInstance().SysINIData.HiddenMTPhone == "1")
            {
                this.chkHiddenMTPhone.Checked = true;
            }
            else
            {
                this.chkHiddenMTPhone.Checked = false;
            }

            //未确认订单打印
            if (SysConfig.GetInstance().SysINIData.WmNoSelectPrint == "1")
            {
                this.chkWmNoSelectPrint.Checked = true;
            }
            else
            {
                this.chkWmNoSelectPrint.Checked = false;
            }

            //mdm订单不打印小票
            if (SysConfig.GetInstance().SysINIData.MdmPayPrintLabel == "1")
            {
                this.chkMdmPayPrintLabel.Checked = true;
            }
            else
            {
                this.chkMdmPayPrintLabel.Checked = false;
            }

            //未打印张单不端单
            if (SysConfig.GetInstance().SysINIData.OpenCancelOrderNoPrint == "1")
            {
                this.chkCancelOrderNoPrint.Checked = true;
            }
            else
            {
                this.chkCancelOrderNoPrint.Checked = false;
            }

            //补单打印
            if (SysConfig.GetInstance().SysINIData.MakeupPrint == "1")
            {
                this.chkMakeupPrint.Checked = true;
            }
            else
            {
                this.chkMakeupPrint.Checked = false;
            }
        }

        #endregion

        #region save
        /// <summary>
        /// The two pick-up texts are trimmed and written only to the INI file, to match
        /// LoadWMSetup, which reads them from there. Each flag after them is written to the INI
        /// file and then to SysINIData under the same name.
        /// </summary>
        private void SaveWMData()
        {
            string pickUpNumber = this.txtPickUpNumber.Text.Trim();
            INIFile.GetInstance().IniWriteValue("POS", INIType.BaseTakeCode, pickUpNumber);

            string pickUpTime = this.txtPickUpTime.Text.Trim();
            INIFile.GetInstance().IniWriteValue("POS", INIType.BaseTakeTime, pickUpTime);

            int isNeedOrderPrint = (this.chkBoxIsOrderPrint.Checked ? 1 : 0);
            INIFile.GetInstance().IniWriteValue("POS", INIType.BaseIsNeedOrderPrint, isNeedOrderPrint.ToString());
            SysConfig.GetInstance().SysINIData.IsNeedOrderPrint = isNeedOrderPrint.ToString();

            int openNoMessage = (this.chkOpenNoMessage.Checked ? 1 : 0);
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenNoMessage, openNoMessage.ToString());
            SysConfig.GetInstance().SysINIData.OpenNoMessage = openNoMessage.ToString();

            string strvalue = this.chkAutomaticReceipt.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AutomaticReceipt, strvalue);
            SysConfig.GetInstance().SysINIData.AutomaticReceipt = strvalue;

            // The mapping is inverted here: rdbXiaopiao checked gives "0", otherwise "1".
            strvalue = this.rdbXiaopiao.Checked ? "0" : "1";
            INIFile.GetInstance().IniWriteValue("POS", INIType.WMPrintType, strvalue);
            SysConfig.GetInstance().SysINIData.WMPrintType = strvalue;

            strvalue = this.chkKehu.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.WMPrintCustomer, strvalue);
            SysConfig.GetInstance().SysINIData.WMPrintCustomer = strvalue;

            strvalue = this.chkCungen.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.WMPrintStub, strvalue);
            SysConfig.GetInstance().SysINIData.WMPrintStub = strvalue;

            strvalue = this.chkLabelPrint.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.WMPrintLabel, strvalue);
            SysConfig.GetInstance().SysINIData.WMPrintLabel = strvalue;

            strvalue = this.chkPrintKit.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.WMPrintKit, strvalue);
            SysConfig.GetInstance().SysINIData.WMPrintKit = strvalue;

            strvalue = this.chkAllowConfirmReceipt.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.AllowConfirmReceipt, strvalue);
            SysConfig.GetInstance().SysINIData.AllowConfirmReceipt = strvalue;

            //取货码不打印
            strvalue = this.chkOpenZQNoPrint.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenZQNoPrint, strvalue);
            SysConfig.GetInstance().SysINIData.OpenZQNoPrint = strvalue;

            //配送地址及电话不打印
            strvalue = this.chkHiddenMTPhone.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.HiddenMTPhone, strvalue);
            SysConfig.GetInstance().SysINIData.HiddenMTPhone = strvalue;

            //未确认单据是否需要打印
            strvalue = this.chkWmNoSelectPrint.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.WmNoSelectPrint, strvalue);
            SysConfig.GetInstance().SysINIData.WmNoSelectPrint = strvalue;

            //mdm订单不打印
            strvalue = this.chkMdmPayPrintLabel.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.MdmPayPrintLabel, strvalue);
            SysConfig.GetInstance().SysINIData.MdmPayPrintLabel = strvalue;

            //取消张单但是没有打印，不打印取消单
            strvalue = this.chkCancelOrderNoPrint.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenCancelOrderNoPrint, strvalue);
            SysConfig.GetInstance().SysINIData.OpenCancelOrderNoPrint = strvalue;

            //补单打印
            strvalue = this.chkMakeupPrint.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.MakeupPrint, strvalue);
            SysConfig.GetInstance().SysINIData.MakeupPrint = strvalue;


            // The printer check runs only after all flags above have been written. When it fails,
            // those flags stay saved while the printer choice is not written and the dialog stays
            // open. It applies only when IsOrder is set, at least one of the three binding
            // statuses is "1" and order printing is checked.
            if (SysConfig.GetInstance().SysINIData.IsOrder)
            {
                if (SysConfig.GetInstance().G_StoreInfo.eleBindingStatus == "1" || SysConfig.GetInstance().G_StoreInfo.meituanBindingStatus == "1" || SysConfig.GetInstance().G_StoreInfo.microBindingStatus == "1")
                {
                    // Appending "" turns a null SelectedValue into an empty string, so an empty
                    // selection and the "无" entry both count as no printer.
                    if (this.chkBoxIsOrderPrint.Checked && string.IsNullOrEmpty(cbBoxOrderPrinter.SelectedValue + ""))
                    {
                        DrasaRiaMessageBox.ShowMsg("请选择网店打印机", "打印设置", new int[0]);
                        cbBoxOrderPrinter.Focus();
                        return;
                    }
                }
            }

            // An empty string is saved when no printer is chosen, which LoadWMSetup later shows as
            // "无".
            var strCbBoxOrderPrinter = cbBoxOrderPrinter.SelectedValue + "";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OrderPrinter, strCbBoxOrderPrinter);
            SysConfig.GetInstance().SysINIData.OrderPrinter = strCbBoxOrderPrinter;
            // The confirmation box comes before Close, so the dialog stays up until the message is
            // dismissed.
            DrasaRiaMessageBox.ShowMsg("保存成功.", "外卖设置", new int[0]);
            base.Close();
        }

        #endregion

    }
}
