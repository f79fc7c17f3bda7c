/*
 * Handles the hardware-setting screen's character-overlay row, LED weight display, IC card reader
 * and ID-card reader, plus tab switching and disposal. GetLedDataLoad fills the LED option lists,
 * loads the saved hardware record into the objHWMaster field and mirrors it onto the controls. It
 * must run before BtnOK_Click or btnLedTest_Click, because both write the screen values back into
 * that same object. A successful LED save is copied into the SysConfig global hardware config. The
 * IC-card handlers share the SysConfig IsConnect flag and the form's result field.
 */
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.Device;
using DrasaRia.Device.LED;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using OpenCvSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    /// <summary>
    /// 硬件设置
    /// </summary>
    public partial class FrmHWSetting : BaseForm
    {
        /// <summary>
        /// 是否显示字符叠加行
        /// </summary>
        public void isShowStrOver()
        {
            // When the config reports no store system code, all ten controls of the
            // character-overlay row are hidden together; otherwise all ten are shown, so they
            // always share one visibility.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                label65.Visible = false;
                chkOpenStrOverlay.Visible = false;
                label50.Visible = false;
                txtstrOverlayIp.Visible = false;
                label51.Visible = false;
                txtstrOverlayPort.Visible = false;
                label54.Visible = false;
                comStrOverlayType.Visible = false;
                button4.Visible = false;
                BtnStrOverlay.Visible = false;
            }
            else
            {
                label65.Visible = true;
                chkOpenStrOverlay.Visible = true;
                label50.Visible = true;
                txtstrOverlayIp.Visible = true;
                label51.Visible = true;
                txtstrOverlayPort.Visible = true;
                label54.Visible = true;
                comStrOverlayType.Visible = true;
                button4.Visible = true;
                BtnStrOverlay.Visible = true;
            }
        }

        /// <summary>
        /// IC顺序/反序
        /// </summary>
        private void comICReadTypeChanged(object sender, EventArgs e)
        {
            // Hiding first and showing only for index 1 means every other index, including -1 when
            // nothing is selected, leaves the reverse-order checkbox hidden.
            CbIdReverse.Visible = false;
            if (comICReadType.SelectedIndex == 1)
                CbIdReverse.Visible = true;


        }

        //led设置
        private void chkIsOpenLed_CheckedChanged(object sender, EventArgs e)
        {
            // The seven LED input controls follow the checkbox as one group, so nothing about the
            // LED can be edited while the display is switched off.
            if (chkIsOpenLed.Checked)
            {
                comLedBrand.Enabled = true;
                comLedComPort.Enabled = true;
                comLedScaleBaudRate.Enabled = true;
                comLedStunt.Enabled = true;
                comLedVelocity.Enabled = true;
                txtLedWidth.Enabled = true;
                txtLedheight.Enabled = true;
            }
            else
            {
                comLedBrand.Enabled = false;
                comLedComPort.Enabled = false;
                comLedScaleBaudRate.Enabled = false;
                comLedStunt.Enabled = false;
                comLedVelocity.Enabled = false;
                txtLedWidth.Enabled = false;
                txtLedheight.Enabled = false;
            }
        }
        /// <summary>
        /// led加载获取控件数据
        /// </summary>
        public void GetLedDataLoad()
        {
            // Each list is bound with DisplayMember "value" and ValueMember "key" over
            // DictionaryEntry items, so the text shown is the entry's value and SelectedValue
            // returns its key; the brand list has a single entry keyed "0".
            List<DictionaryEntry> entListLedBrand = new List<DictionaryEntry>();
            entListLedBrand.Add(new DictionaryEntry("0", "明诚F5.0单行4字"));
            comLedBrand.DataSource = entListLedBrand;
            comLedBrand.DisplayMember = "value";
            comLedBrand.ValueMember = "key";

            // The "无" entry has an empty key and sits first, so there is a no-port choice;
            // verifyText rejects an empty key, so saving or testing with the LED on needs a real
            // port. Ports are listed only when this method runs, so a port added later appears
            // only after a reload.
            List<DictionaryEntry> entListComPort = new List<DictionaryEntry>();
            entListComPort.Add(new DictionaryEntry("", "无"));
            foreach (string portStr in SerialPort.GetPortNames())
            {
                entListComPort.Add(new DictionaryEntry(portStr, portStr));
            }
            comLedComPort.DataSource = entListComPort;
            comLedComPort.DisplayMember = "value";
            comLedComPort.ValueMember = "key";

            // Baud keys are strings, matching the string LedBaudRate that is assigned to
            // SelectedValue when the saved record is loaded.
            List<DictionaryEntry> entListBaudRate = new List<DictionaryEntry>();
            entListBaudRate.Add(new DictionaryEntry("9600", "9600"));
            entListBaudRate.Add(new DictionaryEntry("19200", "19200"));
            entListBaudRate.Add(new DictionaryEntry("38400", "38400"));
            entListBaudRate.Add(new DictionaryEntry("57600", "57600"));
            entListBaudRate.Add(new DictionaryEntry("115200", "115200"));
            comLedScaleBaudRate.DataSource = entListBaudRate;
            comLedScaleBaudRate.DisplayMember = "value";
            comLedScaleBaudRate.ValueMember = "key";

            // Effect keys are the strings "0" to "38", while LedStunt is stored as an int; this is
            // why loading converts it with ToString and saving parses it back with
            // DataParse.GetInt.
            List<DictionaryEntry> entListLedStunt = new List<DictionaryEntry>();//显示特效
            entListLedStunt.Add(new DictionaryEntry("0", "立即显示"));
            entListLedStunt.Add(new DictionaryEntry("1", "随机"));
            entListLedStunt.Add(new DictionaryEntry("2", "左移"));
            entListLedStunt.Add(new DictionaryEntry("3", "右移"));
            entListLedStunt.Add(new DictionaryEntry("4", "上移"));
            entListLedStunt.Add(new DictionaryEntry("5", "下移"));
            entListLedStunt.Add(new DictionaryEntry("6", "连续左移"));
            entListLedStunt.Add(new DictionaryEntry("7", "连续右移"));
            entListLedStunt.Add(new DictionaryEntry("8", "连续上移"));
            entListLedStunt.Add(new DictionaryEntry("9", "连续下移"));
            entListLedStunt.Add(new DictionaryEntry("10", "闪烁"));
            entListLedStunt.Add(new DictionaryEntry("11", "激光字(向上)"));
            entListLedStunt.Add(new DictionaryEntry("12", "激光字(向下)"));
            entListLedStunt.Add(new DictionaryEntry("13", "激光字(向左)"));
            entListLedStunt.Add(new DictionaryEntry("14", "激光字(向右)"));
            entListLedStunt.Add(new DictionaryEntry("15", "水平交叉拉幕"));
            entListLedStunt.Add(new DictionaryEntry("16", "上下交叉拉幕"));
            entListLedStunt.Add(new DictionaryEntry("17", "左右切入"));
            entListLedStunt.Add(new DictionaryEntry("18", "上下切入"));
            entListLedStunt.Add(new DictionaryEntry("19", "左覆盖"));
            entListLedStunt.Add(new DictionaryEntry("20", "右覆盖"));
            entListLedStunt.Add(new DictionaryEntry("21", "上覆盖"));
            entListLedStunt.Add(new DictionaryEntry("22", "下覆盖"));
            entListLedStunt.Add(new DictionaryEntry("23", "水平百叶(左右)"));
            entListLedStunt.Add(new DictionaryEntry("24", "水平百叶(右左)"));
            entListLedStunt.Add(new DictionaryEntry("25", "垂直百叶(上下)"));
            entListLedStunt.Add(new DictionaryEntry("26", "垂直百叶(下上)"));
            entListLedStunt.Add(new DictionaryEntry("27", "左右对开"));
            entListLedStunt.Add(new DictionaryEntry("28", "上下对开"));
            entListLedStunt.Add(new DictionaryEntry("29", "左右闭合"));
            entListLedStunt.Add(new DictionaryEntry("30", "上下闭合"));
            entListLedStunt.Add(new DictionaryEntry("31", "向左拉伸"));
            entListLedStunt.Add(new DictionaryEntry("32", "向右拉伸"));
            entListLedStunt.Add(new DictionaryEntry("33", "向上拉伸"));
            entListLedStunt.Add(new DictionaryEntry("34", "向下拉伸"));
            entListLedStunt.Add(new DictionaryEntry("35", "分散向左拉伸"));
            entListLedStunt.Add(new DictionaryEntry("36", "分散向右拉伸"));
            entListLedStunt.Add(new DictionaryEntry("37", "冒泡"));
            entListLedStunt.Add(new DictionaryEntry("38", "下雪"));
            comLedStunt.DataSource = entListLedStunt;
            comLedStunt.DisplayMember = "value";
            comLedStunt.ValueMember = "key";

            // Builds 32 speed entries: 1 (fastest), then 2 to 31 from the loop, then 32 (slowest).
            // Entries 2 to 31 use boxed int keys and the two ends use string keys; saving calls
            // ToString before parsing, so either key form gives the same number.
            List<DictionaryEntry> entListSpeed = new List<DictionaryEntry>();//显示速度
            entListSpeed.Add(new DictionaryEntry("1", "1(最快)"));
            for (int i = 2; i < 32; i++)
            {
                entListSpeed.Add(new DictionaryEntry(i, i));
            }
            entListSpeed.Add(new DictionaryEntry("32", "32(最慢)"));
            comLedVelocity.DataSource = entListSpeed;
            comLedVelocity.DisplayMember = "value";
            comLedVelocity.ValueMember = "key";
            // 64 by 16 are the defaults shown when no saved record exists; a loaded record
            // overwrites them a few lines below.
            txtLedWidth.Text = "64";
            txtLedheight.Text = "16";
            //硬件数据
            objHWMaster = HardwareSettingBLL.GetInstance().GetElecSettingModel();
            if (objHWMaster != null)
            {
                // IsOpenLed is stored as the string "1" or "0"; any value other than "1" leaves
                // the box unchecked.
                chkIsOpenLed.Checked = objHWMaster.IsOpenLed == "1" ? true : false;
                comLedBrand.SelectedValue = objHWMaster.LedBrand;
                comLedComPort.SelectedValue = objHWMaster.LedScalePort;
                comLedScaleBaudRate.SelectedValue = objHWMaster.LedBaudRate;
                comLedStunt.SelectedValue = objHWMaster.LedStunt.ToString();
                comLedVelocity.SelectedValue = objHWMaster.LedVelocity;
                txtLedWidth.Text = objHWMaster.LedWidth.ToString();
                txtLedheight.Text = objHWMaster.Ledheight.ToString();
            }
            // Called directly so the Enabled states match the loaded checkbox whether or not the
            // assignment above raised CheckedChanged, which happens only when the value actually
            // changes.
            chkIsOpenLed_CheckedChanged(null, null);
        }

        /// <summary>
        /// With the LED on, the handler validates, copies every field into objHWMaster, saves it
        /// and, only when the save returns true, mirrors the fields into the global config and
        /// makes sure the LED DLL is in place. With the LED off, only the IsOpenLed flag is changed
        /// and saved, and the other LED fields keep their loaded values.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            //LED称重显示屏事件
            if (chkIsOpenLed.Checked == true)
            {
                // Validation stops the save before objHWMaster is touched, so a rejected form
                // leaves the in-memory record as it was.
                if (!verifyText())
                {
                    return;
                }
                // This branch runs only while the box is checked, so the flag is always "1" here.
                objHWMaster.IsOpenLed = chkIsOpenLed.Checked ? "1" : "0";
                objHWMaster.LedBrand = comLedBrand.SelectedValue.ToString();
                objHWMaster.LedBaudRate = comLedScaleBaudRate.SelectedValue.ToString();
                objHWMaster.LedScalePort = comLedComPort.SelectedValue.ToString();
                objHWMaster.LedStunt = DataParse.GetInt(comLedStunt.SelectedValue);
                objHWMaster.LedVelocity = DataParse.GetInt(comLedVelocity.SelectedValue.ToString());
                objHWMaster.LedWidth = DataParse.GetInt(txtLedWidth.Text);
                objHWMaster.Ledheight = DataParse.GetInt(txtLedheight.Text);
                // When the save returns false, the global config is left unchanged and no message
                // is shown.
                if (HardwareSettingBLL.GetInstance().SaveWeightLedSetting(objHWMaster))
                {
                    //更新到全局变量
                    SysConfig.GetInstance().G_hardwareConfig.IsOpenLed = objHWMaster.IsOpenLed;
                    SysConfig.GetInstance().G_hardwareConfig.LedBrand = objHWMaster.LedBrand;
                    SysConfig.GetInstance().G_hardwareConfig.LedBaudRate = objHWMaster.LedBaudRate;
                    SysConfig.GetInstance().G_hardwareConfig.LedScalePort = objHWMaster.LedScalePort;
                    SysConfig.GetInstance().G_hardwareConfig.LedStunt = objHWMaster.LedStunt;
                    SysConfig.GetInstance().G_hardwareConfig.LedVelocity = objHWMaster.LedVelocity;
                    SysConfig.GetInstance().G_hardwareConfig.LedWidth = objHWMaster.LedWidth;
                    SysConfig.GetInstance().G_hardwareConfig.Ledheight = objHWMaster.Ledheight;
                    // Copies the LED library into the startup folder after a successful save, so
                    // it is present when the display is next used.
                    CopyLedDllFile();
                    DrasaRiaMessageBox.ShowMsg("保存成功.", "其他设置");
                }
            }
            //非LED称重显示屏事件
            else
            {
                // Only the enable flag changes here; this writes "0", and the save sends the whole
                // objHWMaster, including any values an earlier test put into it.
                objHWMaster.IsOpenLed = chkIsOpenLed.Checked ? "1" : "0";//是否启用称重显示
                if (HardwareSettingBLL.GetInstance().SaveWeightLedSetting(objHWMaster))
                {
                    //更新到全局变量
                    SysConfig.GetInstance().G_hardwareConfig.IsOpenLed = objHWMaster.IsOpenLed;
                    DrasaRiaMessageBox.ShowMsg("保存成功.", "其他设置");
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order, and only the first failure is shown before returning false.
        /// Width and height are checked only for emptiness, so non-numeric text passes here and is
        /// left to DataParse.GetInt.
        /// </summary>
        public bool verifyText()
        {
            if (comLedBrand.SelectedValue == null || string.IsNullOrEmpty(comLedBrand.SelectedValue.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择Led显示屏型号！");
                return false;
            }
            if (comLedScaleBaudRate.SelectedValue == null || string.IsNullOrEmpty(comLedScaleBaudRate.SelectedValue.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择波特率！");
                return false;
            }
            if (comLedComPort.SelectedValue == null || string.IsNullOrEmpty(comLedComPort.SelectedValue.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择串口！");
                return false;
            }
            if (comLedStunt.SelectedValue == null || string.IsNullOrEmpty(comLedStunt.SelectedValue.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择特效！");
                return false;
            }
            if (comLedVelocity.SelectedValue == null || string.IsNullOrEmpty(comLedVelocity.SelectedValue.ToString()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择速度！");
                return false;
            }
            if (string.IsNullOrEmpty(txtLedWidth.Text))
            {
                DrasaRiaMessageBox.ShowMsg("Led显示屏宽度不允许为空！");
                // Selecting the field's text puts it in focus for quick re-entry after the
                // message.
                txtLedWidth.SelectAll();
                return false;
            }
            if (string.IsNullOrEmpty(txtLedheight.Text))
            {
                DrasaRiaMessageBox.ShowMsg("Led显示屏高度不允许为空！");
                txtLedheight.SelectAll();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies the on-screen LED settings to WeightLedUtil and sends a test string without
        /// saving through the BLL. The values still stay in objHWMaster, so a later OK writes them.
        /// </summary>
        private void btnLedTest_Click(object sender, EventArgs e)
        {
            if (chkIsOpenLed.Checked)
            {
                if (!verifyText())
                {
                    return;
                }
                // The DLL is copied before WeightLedUtil is used, so the library is in the startup
                // folder by the time the test talks to the display.
                CopyLedDllFile();
                objHWMaster.IsOpenLed = chkIsOpenLed.Checked ? "1" : "0";
                objHWMaster.LedBrand = comLedBrand.SelectedValue.ToString();
                objHWMaster.LedBaudRate = comLedScaleBaudRate.SelectedValue.ToString();
                objHWMaster.LedScalePort = comLedComPort.SelectedValue.ToString();
                objHWMaster.LedStunt = DataParse.GetInt(comLedStunt.SelectedValue);
                objHWMaster.LedVelocity = DataParse.GetInt(comLedVelocity.SelectedValue.ToString());
                objHWMaster.LedWidth = DataParse.GetInt(txtLedWidth.Text);
                objHWMaster.Ledheight = DataParse.GetInt(txtLedheight.Text);
                //LED称重显示屏
                WeightLedUtil.OpenDebug = SysConfig.GetInstance().OpenDebug;
                // Two steps run in order: the parameters must be accepted before any text is
                // posted. Only a parameter failure points the user to the error log.
                if (WeightLedUtil.GetInstance().UpdateLedSetting(objHWMaster))
                {
                    if (WeightLedUtil.GetInstance().PostLedShowText(objHWMaster, "星河测试LED显示"))
                    {
                        DrasaRiaMessageBox.ShowMsg("发送测试语句成功！");
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("发送测试语句失败！");
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("设置LED显示屏参数失败！请查看错误日志");
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("未开启LED称重显示屏！");
            }
        }

        /// <summary>
        /// Works from the lower-cased startup path. It copies only when lv_led.dll is missing from
        /// the startup folder and present under ComDll\LEDDll, so an existing copy is never
        /// overwritten. When neither file exists, nothing happens.
        /// </summary>
        public void CopyLedDllFile()
        {
            string source = Application.StartupPath.ToLower();
            if (!File.Exists(source + "\\lv_led.dll"))
            {
                if (File.Exists(source + @"\ComDll\LEDDll\lv_led.dll"))
                {
                    File.Copy(source + @"\ComDll\LEDDll\lv_led.dll", source + "\\lv_led.dll");
                }
            }
        }
        /// <summary>
        /// IC类型选择事件
        /// </summary>
        private void comICEquipmentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indexes 1 and 2 disable the password controls, lock the read type at 1, show the
            // reset, test and reconnect buttons and hide the beep switch. Only index 2 lets the
            // port be chosen; index 1 locks the port and sets its value to "0". Every other index
            // restores the password controls and hides those buttons.
            int id = comICEquipmentType.SelectedIndex;
            if (id == 1 || id == 2)
            {
                cmbIsICPass.Enabled = false;
                txtICPass.Enabled = false;
                label36.Text = "(卡面号位数最大支持30位)";
                // Setting SelectedIndex raises the read-type change event only when the index
                // actually changes; both branches set it to 1.
                comICReadType.SelectedIndex = 1;
                comICReadType.Enabled = false;
                CbIdReverse.Enabled = false;
                btnResetPass.Visible = true;
                SwSoundBees.Visible = false;
                label75.Visible = false;
                btnTest.Visible = true;
                btnChongLian.Visible = true;
                if (id == 2)
                {
                    comICPort.Enabled = true;
                }
                else
                {
                    comICPort.Enabled = false;
                    comICPort.SelectedValue = "0";
                }
            }
            else
            {
                cmbIsICPass.Enabled = true;
                txtICPass.Enabled = true;
                label36.Text = "(卡面号位数支持3,4,5,6,7,8位)";
                comICReadType.SelectedIndex = 1;
                comICReadType.Enabled = true;
                CbIdReverse.Enabled = true;
                btnResetPass.Visible = false;
                SwSoundBees.Visible = true;
                label75.Visible = true;
                btnTest.Visible = false;
                btnChongLian.Visible = false;
            }
        }
        /// <summary>
        /// IC卡恢复出厂设置
        /// </summary>
        private void btnResetPass_Click(object sender, EventArgs e)
        {
            // Factory reset runs as a strict chain using the shared result field: request card,
            // read with the three keys, restore parts one, two and three with Key1, Key2 and Key3,
            // write "00000000", then beep. Each step runs only if the previous result is non-null
            // with IsSusses set.
            string result_1 = string.Empty;
            if (SysConfig.GetInstance().IsConnect)
            {
                // Nothing is sent to the card unless SysConfig reports the device connected.
                result = Card.RequestReadCard();
                if (result != null && result.IsSusses)
                {
                    result_1 = ObjClone<string>.DeepClone(result.Result);
                    result = Card.ReadCard(SysConfig.GetInstance().Key1, SysConfig.GetInstance().Key2, SysConfig.GetInstance().Key3);
                    if (result != null && result.IsSusses)
                    {
                        //恢复出厂设置
                        result = Card.RestoreFactorySettingOne(SysConfig.GetInstance().Key1);
                        // A failure in any restore or write step shows the same generic failure
                        // message, while a failure in the request or read steps shows the device's
                        // own message from result.Result.
                        if (result != null && result.IsSusses)
                        {
                            result = Card.RestoreFactorySettingTwo(SysConfig.GetInstance().Key2);
                            if (result != null && result.IsSusses)
                            {
                                result = Card.RestoreFactorySettingThree(SysConfig.GetInstance().Key3);
                                if (result != null && result.IsSusses)
                                {
                                    //清空数据
                                    result = Card.WriteCard("00000000");
                                    if (result != null && result.IsSusses)
                                    {
                                        // The beep's result is not checked; the success message
                                        // follows whatever the beep returns.
                                        result = Card.DevBeep();
                                        DrasaRiaMessageBox.ShowMsg("卡片恢复出厂设置成功.");
                                    }
                                    else
                                    {
                                        DrasaRiaMessageBox.ShowMsg("卡片恢复出厂设置失败!");
                                    }

                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg("卡片恢复出厂设置失败!");
                                }
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("卡片恢复出厂设置失败!");
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("卡片恢复出厂设置失败!");
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(result.Result);
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(result.Result);
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("设备未连接,请检查设备连接状态!");
            }

        }
        //读取身份证
        private void BtnIdentityClick(object sender, EventArgs e)
        {
            // string.Concat turns a null SelectedValue into an empty string, so the check below
            // catches an unselected combo without a null test.
            lblIdentity.Text = "点击测试获取身份证信息";
            string com = string.Concat(CbbIdentityCom.SelectedValue);
            string identityBaud = string.Concat(CbbIdentityBaud.SelectedValue);
            try
            {
                if (string.IsNullOrEmpty(com) || string.IsNullOrEmpty(identityBaud))
                {
                    DrasaRiaMessageBox.ShowMsg("请选择对应端口和比特率!");
                    return;
                }
                string _com = "";
                // "0" is passed through unchanged. Otherwise the port name is split on 'M' and the
                // second piece is used, so "COM3" becomes "CO" and "3", giving "3". A name without
                // 'M' leaves _com empty.
                if (com.Equals("0"))
                {
                    _com = "0";
                }
                else
                {
                    string[] coms = com.Split(new char[] { 'M' });
                    if (coms != null && coms.Count() > 1)
                    {
                        _com = coms[1];
                    }
                }

                // The read runs as the waiting form's callback, which is given 60 and a progress
                // message. Label updates go through Invoke so they run on the UI thread.
                FrmWaiting FrmWaiting = new FrmWaiting((obj, args) =>
               {
                   string strMsg;
                   bool blnSaveReault;
                   string path;
                   IdentityCard IdentityCards = CVRSDK.GetIdentity(_com, identityBaud, out strMsg, out blnSaveReault, out path);
                   // The identity details are shown only when a card object comes back and the
                   // save flag is true; any other outcome shows the SDK's message.
                   if (IdentityCards != null && blnSaveReault)
                   {
                       this.Invoke(new Action(() =>
                       {
                           lblIdentity.Text = string.Format("姓名:{0} 性别:{1} 身份证号:{2}", IdentityCards.Name, IdentityCards.Sex, IdentityCards.Number);
                       }));
                   }
                   else
                   {
                       this.Invoke(new Action(() =>
                       {
                           lblIdentity.Text = strMsg;
                       }));
                   }
               }
               , 60
               , "正在读取身份证信息..."
               , true)
                { StartPosition = FormStartPosition.CenterScreen, WindowState = FormWindowState.Normal };
                // ShowDialog blocks until the waiting form closes; its timer is then disposed and
                // cleared, the form disposed and a full garbage collection forced.
                FrmWaiting.ShowDialog();
                FrmWaiting._Timer.Dispose();
                FrmWaiting._Timer = null;
                FrmWaiting.Dispose();
                GC.Collect();//垃圾回收
                GC.WaitForPendingFinalizers();//垃圾回收
            }
            catch (Exception e1)
            {
                DrasaRiaMessageBox.ShowMsg("读卡操作失败:" + e1.Message);
            }
            // The chosen settings are written to the INI "POS" section and mirrored into
            // SysINIData after a completed or failed read, but not after the missing-port early
            // return above.
            INIFile.GetInstance().IniWriteValue("POS", INIType.OpenIdentity, OpenIdentity.Checked ? "1" : "0");
            INIFile.GetInstance().IniWriteValue("POS", INIType.IdentityCom, string.Concat(CbbIdentityCom.SelectedValue));
            INIFile.GetInstance().IniWriteValue("POS", INIType.IdentityBaud, string.Concat(CbbIdentityBaud.SelectedValue));
            SysConfig.GetInstance().SysINIData.OpenIdentity = OpenIdentity.Checked;
            SysConfig.GetInstance().SysINIData.IdentityCom = string.Concat(CbbIdentityCom.SelectedValue);
            SysConfig.GetInstance().SysINIData.IdentityBaud = string.Concat(CbbIdentityBaud.SelectedValue);
        }
        //身份证
        private void OpenIdentityCheckedChanged(object sender, EventArgs e)
        {
            // Both identity combos follow the checkbox. Checking it copies the ComDll/CVRIdentity/
            // libraries through ScaleCategory; unchecking it copies or removes nothing.
            CbbIdentityCom.Enabled = OpenIdentity.Checked;
            CbbIdentityBaud.Enabled = OpenIdentity.Checked;
            if (OpenIdentity.Checked)
            {
                DrasaRia.Common.ScaleCategory scaleCategory = DrasaRia.Common.ScaleCategory.GetInstance();
                string dll = "ComDll/CVRIdentity/";
                scaleCategory.CopyDll(dll);
            }
        }
        /// <summary>
        /// When already connected, the handler clears the flag, closes the connection and
        /// reconnects; if ExitConnect returns false, the flag stays false and no message is shown.
        /// When not connected, it connects directly. It uses the equipment type and port already
        /// stored in SysINIData, not the form's current choices, and sets IsConnect true only on
        /// success.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            try
            {
                FrmWaiting FrmWaiting = new FrmWaiting((obj, args) =>
                {
                    if (SysConfig.GetInstance().IsConnect == true)
                    {
                        SysConfig.GetInstance().IsConnect = false;
                        if (Card.ExitConnect())
                        {
                            string picTypeMode = SysConfig.GetInstance().SysINIData.ICEquipmentType;
                            string comPort = SysConfig.GetInstance().SysINIData.ICPort;
                            ResultMaster _result = Card.IsConnect(picTypeMode, comPort);
                            if (_result != null && _result.IsSusses)
                            {
                                SysConfig.GetInstance().IsConnect = true;
                                DrasaRiaMessageBox.ShowMsg("连接设备成功.");
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(_result.Result);
                            }
                        }
                    }
                    else
                    {
                        string picTypeMode = SysConfig.GetInstance().SysINIData.ICEquipmentType;
                        string comPort = SysConfig.GetInstance().SysINIData.ICPort;
                        ResultMaster _result = Card.IsConnect(picTypeMode, comPort);
                        if (_result != null && _result.IsSusses)
                        {
                            SysConfig.GetInstance().IsConnect = true;
                            DrasaRiaMessageBox.ShowMsg("连接设备成功");
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg(_result.Result);
                        }
                    }
                }
                , 30
                , "正在连接设备,请稍后..."
                , false)
                { StartPosition = FormStartPosition.CenterScreen };
                FrmWaiting.ShowDialog(this);
                // A non-empty Message from the waiting form is shown once the dialog closes; both
                // branches then dispose the form and force a collection.
                if (!string.IsNullOrEmpty(FrmWaiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(FrmWaiting.Message);
                    FrmWaiting.Dispose();
                    FrmWaiting = null;
                    GC.Collect();//垃圾回收
                    GC.WaitForPendingFinalizers();//垃圾回收
                }
                else
                {
                    FrmWaiting.Dispose();
                    FrmWaiting = null;
                    GC.Collect();//垃圾回收
                    GC.WaitForPendingFinalizers();//垃圾回收
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 重新连接设备
        /// </summary>
        private void btnChongLian_Click(object sender, EventArgs e)
        {
            // Performs the same disconnect-and-reconnect as the test button's connected branch,
            // but directly on the UI thread with no waiting form. The flag is cleared first, so a
            // failed reconnect leaves it false. Exceptions are caught with no message.
            try
            {
                SysConfig.GetInstance().IsConnect = false;
                if (Card.ExitConnect())
                {
                    string picTypeMode = SysConfig.GetInstance().SysINIData.ICEquipmentType;
                    string comPort = SysConfig.GetInstance().SysINIData.ICPort;
                    ResultMaster _result = Card.IsConnect(picTypeMode, comPort);
                    if (_result != null && _result.IsSusses)
                    {
                        SysConfig.GetInstance().IsConnect = true;
                        DrasaRiaMessageBox.ShowMsg("重新连接设备成功.");
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(_result.Result);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 开启扩展功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnTabPag8_Click(object sender, EventArgs e)
        {
            // Resets buttons 1 to 7 to the unclicked image with black text, then shows the tab
            // page at index 6.
            BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag1.ForeColor = System.Drawing.Color.Black;

            this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag2.ForeColor = System.Drawing.Color.Black;

            this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag3.ForeColor = System.Drawing.Color.Black;

            this.BtnTabPag4.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag4.ForeColor = System.Drawing.Color.Black;

            this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag5.ForeColor = System.Drawing.Color.Black;

            this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag6.ForeColor = System.Drawing.Color.Black;

            this.BtnTabPag7.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag7.ForeColor = System.Drawing.Color.Black;

            this.tabControl1.SelectedIndex = 6;
        }

        /// <summary>
        /// When disposing, the designer's components container is disposed before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
