/*
 * Drives the stock-take side of the allocation form: the print and out-quantity shortcut toggles,
 * the print-type choice saved to the POS section of the INI file, and reading counts from three
 * handheld inventory devices (8800, 9800 and AB-890). Each device path takes raw records, pulls
 * out an item code and a quantity, and hands them to SelectBindItem. SelectBindItem looks up the
 * item, sets its stock quantity and binds it to the form on the UI thread. It also adds to the
 * shared ReturnCounst counter. Accepted records are collected in the shared sb builder and
 * written, with the Invalid builder, to text files in an STKTake directory. The AB-890 path also
 * shares Counts, Countss, QCount, Threadloop, dialogsult, hidPtr and timer between the HID receive
 * callback, a waiting thread and a 5-second watchdog timer.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.StockManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.GoodTraffic
{
    public partial class FrmAllocating : BaseForm
    {

        #region 快捷操作
        //快捷操作图片展示
        private void SetIsQtyPic()
        {
            // A missing or empty OrderIsOutQty entry counts as true, so out-of-stock quantity mode
            // is on by default; only a stored value parsed by ConvertData.GetBoolValue can turn it
            // off.
            bool isout = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.OrderIsOutQty.ToString())) ? true : ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.OrderIsOutQty.ToString()));
            isoutqty = isout;
            string filename = "";
            filename = "uncheck_blue_wm";
            if (isout)
            {
                filename = "check_blue_wm";
            }
            // The checkbox picture mirrors the stored value: check_blue_wm.png when true,
            // uncheck_blue_wm.png otherwise; if GetFilePath yields an empty path the previous
            // image stays.
            string image_path = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", filename));
            if (!string.IsNullOrEmpty(image_path))
            {
                this.picOutQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.picOutQty.BackgroundImage = Image.FromFile(image_path);
            }

            string discountImg = string.Empty;
            // The discount button image follows the skin setting: 2 and 3 get their own variants
            // and every other skin value uses the default btn_zhekou.png.
            if (SysConfig.GetInstance().Skin == 2)
            {
                discountImg = Utils.GetFilePath("icon/salespic/btn_zhekou_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                discountImg = Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            }
            else
            {
                discountImg = Utils.GetFilePath("icon/salespic/btn_zhekou.png");
            }

            if (!string.IsNullOrEmpty(discountImg))
            {
                this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureBox1.BackgroundImage = Image.FromFile(discountImg);
            }
        }


        /// <summary>
        /// This handler calls SetQtyShortcut; the print toggle is reached through picPring_Click
        /// below.
        /// </summary>
        private void picPrint_Click(object sender, EventArgs e)
        {
            this.SetQtyShortcut();
        }

        //快捷操作(是否打印)
        private void SetPrintShortcut()
        {
            // The field is flipped and written as the literal "true" or "false", then
            // SetIsPrintPic reads it back from the INI file, so the field, the picture and the
            // stored value end up in agreement.
            isprint = !isprint;
            string set_str = isprint ? "true" : "false";

            INIFile.GetInstance().IniWriteValue("POS", INIType.OrderIsPrint, set_str);
            this.SetIsPrintPic();
        }

        //快捷操作(是否打印)
        private void SetIsPrintPic()
        {
            // Defaults differ from the out-quantity setting: an empty OrderIsPrint means false and
            // an empty OrderPrintType means 0 (A4/dot-matrix).
            bool isprint = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.OrderIsPrint.ToString())) ? false : ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.OrderIsPrint.ToString()));
            int printType = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.OrderPrintType.ToString())) ? 0 : DataParse.GetInt(INIFile.GetInstance().IniReadValue("POS", INIType.OrderPrintType.ToString()));

            // The local isprint shadows the field, so the value just read is copied into the field
            // explicitly here.
            this.isprint = isprint;
            string filename = "";
            filename = "uncheck_blue_wm";

            // The print-type combo is shown only while printing is on; it is hidden first so
            // turning printing off also hides it.
            comPringType.Visible = false;
            if (isprint)
            {
                filename = "check_blue_wm";
                comPringType.Visible = true;
            }
            string image_path = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", filename));
            if (!string.IsNullOrEmpty(image_path))
            {
                this.picPrint.BackgroundImageLayout = ImageLayout.Stretch;
                this.picPrint.BackgroundImage = Image.FromFile(image_path);
            }

            // Only 0 and 1 are mapped to combo text; any other stored number leaves the combo text
            // as it was.
            if (printType == 0)
            {
                this.comPringType.Text = "A4/针打";
            }
            else if (printType == 1)
            {
                this.comPringType.Text = "小票";
            }
        }

        private void picPring_Click(object sender, EventArgs e)
        {
            this.SetPrintShortcut();
        }
        #endregion

        /// <summary>
        /// 选择打印类型
        /// </summary>
        private void comPringType_SelectedIndexChanged(object sender, EventArgs e)
        {
            string type = this.comPringType.Text;
            int set_int = 0;

            // Any text other than the two known choices, including empty text, falls through with
            // set_int 0, so 0 (A4) is what gets saved.
            if (!string.IsNullOrEmpty(type))
            {
                if (type == "A4/针打")
                {
                    set_int = 0;
                    this.grbTicketSetting.Visible = false;
                }
                else if (type == "小票")
                {
                    set_int = 1;
                    // The receipt-layout group appears only when the store's TradeType equals "3",
                    // compared case-insensitively; for other trade types picking receipt leaves
                    // the group's visibility unchanged. The radio buttons are preset from
                    // SalesPrintType, where "0" selects item name and anything else selects self
                    // number.
                    if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0)
                    {
                        this.grbTicketSetting.Visible = true;
                        if (INIFile.GetInstance().IniReadValue("POS", INIType.SalesPrintType.ToString()) == "0")
                        {
                            this.rditemName.Checked = true;
                        }
                        else
                        {
                            this.rdselfNum.Checked = true;
                        }
                    }
                }
            }
            // The choice is saved on every selection change, so the next SetIsPrintPic call
            // restores it.
            INIFile.GetInstance().IniWriteValue("POS", INIType.OrderPrintType, set_int.ToString());
        }

        //外设图片
        private void SetIsWireless()
        {
            string filename = "";

            // The button is shown by default and hidden only when IsOpenConn is 1 at entry.
            btnInventory.Visible = true;
            filename = "uncheck_blue_wm";
            if (IsOpenConn == 1)
            {
                btnInventory.Visible = false;
                filename = "check_blue_wm";
            }
            string image_path = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", filename));
            if (!string.IsNullOrEmpty(image_path))
            {
                this.picWireless.BackgroundImageLayout = ImageLayout.Stretch;
                this.picWireless.BackgroundImage = Image.FromFile(image_path);
            }
            // The picture reflects IsOpenConn as it was on entry, and the flag is then toggled
            // between 0 and 1. For example, entering with 1 shows the checked image and hides the
            // read button, and leaves IsOpenConn at 0. Values other than 0 or 1 are left
            // untouched.
            if (IsOpenConn == 0)
            {
                IsOpenConn = 1;
            }
            else if (IsOpenConn == 1)
            {
                IsOpenConn = 0;
            }
           
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.panel8.Visible = false;
        }

        private void linkSetup_Click(object sender, EventArgs e)
        {
            this.panel8.Visible = true;
        }

        private void panel8_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a 1-pixel solid #bbbbbb line on all four sides of the rectangle given by
                // this.ClientRectangle; any exception during painting is swallowed so the paint
                // event never throws.
                ControlPaint.DrawBorder(e.Graphics,
                    this.ClientRectangle,
                    ColorTranslator.FromHtml("#bbbbbb"),
                    1,
                    ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"),
                    1,
                    ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"),
                    1,
                    ButtonBorderStyle.Solid,
                    ColorTranslator.FromHtml("#bbbbbb"),
                    1,
                    ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }
        }

        private void rditemName_Click(object sender, EventArgs e)
        {
            string set_value = "0";

            // Shared with rdselfNum_CheckedChanged: outside trade type "3" the value is always
            // "0", and within it "1" is written only when the self-number radio is the checked
            // one.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0)
            {
                if (this.rditemName.Checked)
                {
                    set_value = "0";
                }
                else if (this.rdselfNum.Checked)
                {
                    set_value = "1";
                }
            }

            INIFile.GetInstance().IniWriteValue("POS", INIType.SalesPrintType, set_value.ToString());
        }

        private void rdselfNum_CheckedChanged(object sender, EventArgs e)
        {
            // Same mapping as rditemName_Click, so the saved SalesPrintType is the same whichever
            // radio raised the event.
            string set_value = "0";

            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "3", true) == 0)
            {
                if (this.rditemName.Checked)
                {
                    set_value = "0";
                }
                else if (this.rdselfNum.Checked)
                {
                    set_value = "1";
                }
            }
            INIFile.GetInstance().IniWriteValue("POS", INIType.SalesPrintType, set_value.ToString());
        }

        #region 新增
        /// <summary>
        /// 打开新增
        /// </summary>
        public void ShowItemAdd(TradeTypeEnum tradeType)
        {
            // Photo and Sports both open FrmAddItem and Clothes opens FrmAddClorthesNew, each
            // modal and centred on the parent; Restaurant, Wholesale and any other trade type open
            // nothing.
            switch (tradeType)
            {
                case TradeTypeEnum.Photo:
                    Form frm = new FrmAddItem();
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                    // After the dialog closes, a raised ItemChange flag is reset to false.
                    if (SysConfig.GetInstance().ItemChange)
                    {
                        SysConfig.GetInstance().ItemChange = false;
                    }
                    break;
                case TradeTypeEnum.Clothes:
                    Form frms = new FrmAddClorthesNew();
                    frms.StartPosition = FormStartPosition.CenterParent;
                    frms.ShowDialog();
                    if (SysConfig.GetInstance().ItemChange)
                    {
                        SysConfig.GetInstance().ItemChange = false;
                    }
                    break;
                case TradeTypeEnum.Sports:
                    Form frmss = new FrmAddItem();
                    frmss.StartPosition = FormStartPosition.CenterParent;
                    frmss.ShowDialog();
                    if (SysConfig.GetInstance().ItemChange)
                    {
                        SysConfig.GetInstance().ItemChange = false;
                    }
                    break;
                case TradeTypeEnum.Restaurant:
                    break;
                case TradeTypeEnum.Wholesale:
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 盘点机下拉改变事件
        /// </summary>
        private void comInventory_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue is converted with ToString, so a selection must exist before this
            // runs; the string is then compared against the three supported model codes.
            string s = comInventory.SelectedValue.ToString();
            // The on-screen steps differ by model: 8800 and 9800 expect the upload on the device
            // before the read button, and AB-890 expects the read button first, then the upload on
            // the device.
            if (s == "8800" || s == "9800")
            {
                label8.Text = $"该盘点机操作步骤:1.盘点操作中点击数据上传";
                label9.Text = "                                 2.点击读取盘点机数据按钮";
            }
            else if (s == "AB-890")
            {
                label8.Text = $"该盘点机操作步骤:1.点击读取盘点机数据按钮";
                label9.Text = "                                 2.盘点操作中点击数据上传";
            }
            // Connection work happens only while IsOpenConn is 0; with any other value only the
            // instruction labels change.
            if (IsOpenConn == 0)
            {
                if (s == "9800")
                {
                    try
                    {
                        // The 9800 connects only when IsOpenInventory is "1" in the INI data. An
                        // already open serial port is closed first so ConnectionTake starts from a
                        // closed port. Any exception is logged instead of shown.
                        if (SysConfig.GetInstance().SysINIData.IsOpenInventory =="1")//获取是否连接的值
                        {
                            if (serialPort1 != null && serialPort1.IsOpen)
                            {
                                CloseConnTake();
                            }
                            ConnectionTake();
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("请先配置盘点机通过测试！", "温馨提示");
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogByError("盘点机链接出错：" + ex);
                    }
                }
                else if (s == "8800")
                {
                    // The 8800 in this mode types its data like a keyboard, one record per line as
                    // barcode,quantity followed by Enter, so the input language must be a US
                    // layout for the digits and comma to arrive unchanged.
                    DrasaRiaMessageBox.ShowMsg("目前暂时只支持商品条码逗号盘点数量回车格式(6922711079073,10)\r\n" +
                        "并把电脑输入法设置成美式键盘");
                    //转换为英文焦点
                    var inputLanguages = InputLanguage.InstalledInputLanguages;
                    // The Culture lookup result is not used; the switch happens in the loop, which
                    // picks the first installed language whose layout name matches and leaves the
                    // current one if none does.
                    InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
                    foreach (InputLanguage inputLanguage in inputLanguages)
                    {
                        if (inputLanguage.LayoutName == "美式键盘")
                        {
                            InputLanguage.CurrentInputLanguage = inputLanguage;
                            break;
                        }
                    }
                    // Focus goes to the code box so the keyboard-style input from the device lands
                    // there.
                    txtCode.Focus();
                }
            }

        }

        /// <summary>
        /// 点击读取盘点机数据按钮
        /// </summary>
        private void btnInventory_Click(object sender, EventArgs e)
        {
            // A fresh builder is created before every read so the output file holds only this
            // session's records; selected values other than the three model codes do nothing.
            sb = new StringBuilder();
            string s = comInventory.SelectedValue.ToString();
            if (s == "8800")
            {
                GetReadData();
            }
            else if (s == "AB-890")
            {
                ReceiveUSBAB890();
            }
            else if (s == "9800")
            {
                GetReadData9800();
            }
        }

        /// <summary>
        /// AB-890盘点机接收上传数据(CMD)
        /// </summary>
        public void ReceiveUSBAB890()
        {
            // A device left open by an earlier read is closed before reopening, so only one handle
            // is held in hidPtr.
            if (hid.Opened)
            {
                hid.CloseDevice(hidPtr);
            }
            hidPtr = hid.OpenDevice(HIDConstant.VENDOR_ID, HIDConstant.PRODUCT_ID);
            // OpenDevice reports failure as an IntPtr of -1; in that case nothing is sent and no
            // thread or timer is started.
            if (hidPtr == new IntPtr(-1))
            {
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
                return;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("连接成功！");
                // The message box result is kept in dialogsult; hid_DataReceived drops every
                // report while it is DialogResult.No, and the success path and watchdog set it to
                // No to stop further processing.
                dialogsult = DrasaRiaMessageBox.dialogesult;
            }
            // Previous PLU entries are cleared and isGet is raised before the device is asked to
            // upload.
            if (pluDic != null)
            {
                pluDic.Clear();
            }
            isGet = true;
            //拼包
            byte[] bTemp = new byte[HIDConstant.REPORTLIST_PACK_SIZE + 2];
            // The request packet is REPORTLIST_PACK_SIZE + 2 bytes, zero-filled except byte 0,
            // which carries the to-upload command; it goes out as report ID 4.
            report packdata = new report(4, bTemp);

            bTemp[0] = HIDConstant.CUSTOM_CMD_DN_TOUPLOAD;
            packdata.reportID = 4;
            packdata.reportBuff = bTemp;
            hid.Write(packdata);

            //等待监听上传数据
            Counts = 0;
            // Counters restart at zero: Counts is records accepted, Countss is the total the
            // device announces, and QCount is Counts as seen at the previous watchdog tick.
            Countss = 0;
            QCount = 0;
            Threadloop = true;
            // The waiting dialog runs on its own thread (CallToChildThread) so the UI thread stays
            // free to receive HID reports and run the watchdog.
            ThreadStart ThreadWriteMsg = new ThreadStart(CallToChildThread);
            childThread = new Thread(ThreadWriteMsg);
            childThread.Start();
            //定时5秒中
            timer = new System.Timers.Timer();                          //实例化Timer类，设置间隔时间为5000毫秒(即5秒)；   
            // The watchdog fires every 5000 ms. SynchronizingObject set to the form makes
            // timerElapsed run on the UI thread, so it can show message boxes and touch fields
            // without Invoke.
            timer.Interval = 5000;
            timer.SynchronizingObject = this;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timerElapsed);   //到达时间的时候执行事件； 
            timer.Enabled = true;
            timer.Start();
        }

        /// <summary>
        /// 检测定时器
        /// </summary>
        private void timerElapsed(object sender, EventArgs e)
        {
            //当数量大于0时且两次数量相同、未接收完并且在循环中 则提示连接断开
            if (Counts > 0)
            {
                // Stall detection: progress is judged between ticks. For example, with Countss 40,
                // a tick that sees Counts 12 stores QCount 12. If the next tick still sees 12,
                // then 12 <= 12 and 12 != 40, so the transfer is treated as disconnected. If
                // Counts has grown or reached Countss, only QCount is updated.
                if (Counts <= QCount && Counts != Countss && childThread.IsAlive)
                {
                    // The waiting form was created on the child thread, so it is closed through
                    // its own BeginInvoke before that thread is aborted.
                    if (frmWaitings != null && !frmWaitings.IsDisposed)
                    {
                        frmWaitings.BeginInvoke(new Action(frmWaitings.Close));
                        childThread.Abort();
                    }
                    else
                    {
                        childThread.Abort();
                    }
                    // On disconnect the counters are zeroed, the device is closed and dialogsult
                    // is set to No so late reports are ignored, then the timer stops.
                    QCount = 0;
                    Counts = 0;
                    hid.CloseDevice(hidPtr);
                    dialogsult = DialogResult.No;
                    DrasaRiaMessageBox.ShowMsg("连接断开！请尽快检查环境！");
                    timer.Stop();
                }
                else
                {
                    QCount = Counts;
                }
            }
            //当数量为空并且在循环中 则提示未接收到数据
            else if (childThread.IsAlive)
            {
                // Counts still 0 after a tick while the waiting thread runs means nothing arrived
                // within 5 seconds; the same teardown runs with a no-data message.
                if (frmWaitings != null && !frmWaitings.IsDisposed)
                {
                    frmWaitings.BeginInvoke(new Action(frmWaitings.Close));
                    childThread.Abort();
                }
                else
                {
                    childThread.Abort();
                }

                QCount = 0;
                Counts = 0;
                hid.CloseDevice(hidPtr);
                dialogsult = DialogResult.No;
                DrasaRiaMessageBox.ShowMsg("未接收到上传数据！");
                timer.Stop();
            }

        }

        /// <summary>
        /// 报文接收
        /// </summary>
        private void hid_DataReceived(object senders, report e)
        {
            // Reports are ignored once a session has ended or failed, since both paths set
            // dialogsult to No.
            if (dialogsult == DialogResult.No)
            {
                return;
            }

            if (e.reportID == 3)
            {
                // Report 3 with first byte 208 announces the record total as a big-endian 16-bit
                // value in bytes 1 and 2; for example 0x01, 0x2C gives 256 + 44 = 300. This
                // becomes Countss, which the waiting loop and watchdog compare against Counts.
                if (e.reportBuff[0] == 208)
                {
                    int len = 0;
                    len = e.reportBuff[1] << 8;
                    len |= e.reportBuff[2] & 0xff;
                    Countss = len;
                }
            }
            else if (e.reportID == 1)
            {
                // Report 1 carries record text byte by byte: a tab starts a new buffer, zero bytes
                // are padding and skipped, other bytes are appended, and a carriage return ends
                // the record.
                for (int i = 0; i < e.reportBuff.Length; i++)
                {
                    if (e.reportBuff[i] == '\r')//回车
                    {
                        #region 处理数据

                        // The record bytes are decoded as GBK so Chinese text in fields decodes
                        // correctly.
                        string msg = Encoding.GetEncoding("GBK").GetString(rxBuffer.ToArray());

                        string[] scanFields = msg.Split(',');

                        // Only records with exactly eight comma-separated fields are parsed: type,
                        // PLU, scan code, batch, count, serial, scan time and scan number in that
                        // order. Other shapes are dropped but still acknowledged.
                        if (scanFields.Length == 8)
                        {
                            Check result = new Check()
                            {
                                DataType = Check.toDataType(scanFields[0]),
                                ScanCode = scanFields[2],
                                PluNo = scanFields[1],
                                BatchNo = scanFields[3],
                                SerialNo = scanFields[5],
                                ScanNo = scanFields[7],
                                ScanTime = scanFields[6]
                            };
                            // A type that toDataType maps to -1 leaves the loop at once, without
                            // parsing the count or sending the acknowledgement.
                            if (result.DataType == -1)
                            {
                                break;
                            }
                            // An empty count field leaves CheckNum at its default; a non-empty one
                            // must be a valid integer for Convert.ToInt32.
                            if (scanFields[4] != "")
                            {
                                result.CheckNum = Convert.ToInt32(scanFields[4]);
                            }

                            result.GetTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            // The buffer is nulled after each parsed record, so every record must
                            // start with a tab, which allocates a new list, before any byte is
                            // appended.
                            rxBuffer.Clear();
                            rxBuffer = null;
                            // Because the ToString check is always true, a record is accepted when
                            // either the scan code or the PLU is not blank; each accepted record
                            // bumps Counts, which drives completion and the watchdog.
                            if (!string.IsNullOrWhiteSpace(result.ScanCode) || !string.IsNullOrWhiteSpace(result.PluNo) && result.CheckNum.ToString() != null)
                            {
                                Counts++;
                                // The scan code wins when it is not an empty string, otherwise the
                                // PLU is used; the same code and count go to binding and to the
                                // output lines in sb.
                                var itemCode = result.ScanCode != "" ? result.ScanCode : result.PluNo;
                                SelectBindItem(itemCode, result.CheckNum.ToString());
                                sb.AppendLine($"{itemCode},{result.CheckNum},");
                            }
                        }
                        #endregion

                        //拼包
                        byte[] bTemp = new byte[HIDConstant.REPORTLIST_PACK_SIZE + 2];
                        // Every record end is answered with a data-ack command (byte 0, rest
                        // zeroed) on report ID 4; returning right after means any bytes after the
                        // carriage return in this report are not processed.
                        report packdata = new report(4, bTemp);
                        Array.Clear(bTemp, 0, bTemp.Length);
                        bTemp[0] = HIDConstant.CUSTOM_CMD_DN_DATAACK;

                        packdata.reportID = 4;
                        packdata.reportBuff = bTemp;
                        hid.Write(packdata);
                        return;
                    }
                    else if (e.reportBuff[i] == '\t')
                    {
                        rxBuffer = new List<byte>();
                        continue;
                    }
                    else if (e.reportBuff[i] == 0)//空字节
                    {
                        continue;
                    }

                    rxBuffer.Add(e.reportBuff[i]);
                }
            }
        }


        /// <summary>
        /// 显示传输等待界面
        /// </summary>
        public void CallToChildThread()
        {
            // The work delegate busy-waits until at least one record has arrived and Counts equals
            // the announced Countss, then clears Threadloop; that false value is how ReturnMsg
            // tells success apart.
            frmWaitings = new FrmWaiting((object sender, EventArgs args) =>
            {
                while (Threadloop)
                {
                    if (Counts > 0)
                    {
                        if (Counts == Countss)
                        {
                            Threadloop = false;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }, 5400, "正在传输数据......");
            // ShowDialog blocks this child thread until the waiting form closes; if the watchdog
            // aborts the thread, the code after it does not run.
            frmWaitings.StartPosition = FormStartPosition.CenterScreen;
            frmWaitings.AllowEnabled = false;
            frmWaitings.ShowDialog(this);
            // Called from the child thread InvokeRequired is true, so ReturnMsg is queued onto the
            // UI thread, where it can stop the timer and show messages.
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new Action(ReturnMsg));
            }
            else
            {
                ReturnMsg();
            }
        }

        /// <summary>
        /// 判断是成功还是失败弹框
        /// </summary>
        private void ReturnMsg()
        {
            // Threadloop false means every announced record was counted; anything else is reported
            // as no data and the device and timer are shut down.
            if (Threadloop == false)
            {
                dialogsult = DialogResult.No;
                // The summary shows records received from the device (Counts) and items actually
                // found by lookup (ReturnCounst), which can be lower when codes do not match any
                // item.
                DrasaRiaMessageBox.ShowMsg($"上传成功!盘点机上传共{Counts}条!查询所得共{ReturnCounst}条数据!");
                timer.Stop();
                hid.CloseDevice(hidPtr);
                //保存文件到指定目录
                string dirtory = System.IO.Directory.GetCurrentDirectory();
                // The output folder is the current directory with every "bin" replaced by
                // "STKTake", for example C:\App\bin\Debug becomes C:\App\STKTake\Debug; it is
                // created if missing.
                dirtory = dirtory.Replace(@"bin", @"STKTake");
                if (!System.IO.Directory.Exists(dirtory))
                {
                    System.IO.Directory.CreateDirectory(dirtory);
                }
                //无效上传的文件名
                string filenames = dirtory + "\\UploadCMDInvalidAB-890.txt";
                // Accepted records go to UploadCMDAB-890.txt and the Invalid builder goes to
                // UploadCMDInvalidAB-890.txt, each written in the system default ANSI encoding.
                dirtory = dirtory + "\\UploadCMDAB-890.txt";
                //判断有没有这个文件，如果有则删除
                if (System.IO.File.Exists(System.IO.Path.GetFullPath(dirtory)))
                {
                    // An existing file is deleted first, so each file holds only the latest
                    // session.
                    System.IO.File.Delete(System.IO.Path.GetFullPath(dirtory));

                }
                System.IO.File.WriteAllText(dirtory, sb.ToString(), System.Text.Encoding.Default);
                sb = new StringBuilder();
                //无效上传的文件名
                //判断有没有这个文件，如果有则删除
                if (System.IO.File.Exists(System.IO.Path.GetFullPath(filenames)))
                {
                    System.IO.File.Delete(System.IO.Path.GetFullPath(filenames));

                }
                System.IO.File.WriteAllText(filenames, Invalid.ToString(), System.Text.Encoding.Default);
                Invalid = new StringBuilder();
                // Counters and both builders are reset so the next read starts empty.
                Counts = 0;
                QCount = 0;
                ReturnCounst = 0;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("未接收到上传数据！");
                hid.CloseDevice(hidPtr);
                timer.Stop();
            }
        }

        #region 万达盘点机9800
        /// <summary>
        /// 无线连接（9800不断的监听）
        /// </summary>
        public void GetReadData9800()
        {
            // The whole 9800 session runs inside the waiting form's work delegate: connect, send
            // the upload command, listen until the device stops, then write the files.
            Form form = new FrmWaiting((object sender, EventArgs args) =>
            {
                int nStatus = 0;
                try
                {
                    // An exception from AttemptConnection is swallowed and leaves nStatus at 0, so
                    // the code goes on to the upload command.
                    nStatus = clsRealTimeIntf.AttemptConnection();
                }
                catch (Exception)
                {
                }

                // Any non-zero status shows the USB message and returns before listening; only -1
                // (connect failed) and -2 (device not found) are also logged.
                if (nStatus != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
                    if (nStatus == -1)
                    {
                        Log.SaveLogByError("9800盘点机：连接失败");
                    }
                    else if (nStatus == -2)
                    {
                        Log.SaveLogByError("9800盘点机：未找到设备");
                    }
                    return;
                }
                Application.DoEvents();
                // ItemUploadCMD must return 0 before listening starts; any other value ends the
                // session with no files written.
                if (clsRealTimeIntf.ItemUploadCMD() != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("UploadCMD失败！");
                    return;
                }
                // The builder is reset just before receiving, so the 9800 file holds only records
                // collected by receivedata9800 in this call.
                sb = new StringBuilder();
                //发送或者接受msg
                ReceiveUSB9800();
       
                string dirtory = System.IO.Directory.GetCurrentDirectory();
                // Same STKTake path rule as the AB-890 path; the files are named UploadCMD9800.txt
                // and UploadCMDInvalid9800.txt and are written even when nothing was received.
                dirtory = dirtory.Replace(@"bin", @"STKTake");
                if (!System.IO.Directory.Exists(dirtory))
                {
                    System.IO.Directory.CreateDirectory(dirtory);
                }
                //无效上传的文件名
                string filenames = dirtory + "\\UploadCMDInvalid9800.txt";
                dirtory = dirtory + "\\UploadCMD9800.txt";
                //判断有没有这个文件，如果有则删除
                if (System.IO.File.Exists(System.IO.Path.GetFullPath(dirtory)))
                {
                    System.IO.File.Delete(System.IO.Path.GetFullPath(dirtory));

                }
                System.IO.File.WriteAllText(dirtory, sb.ToString(), System.Text.Encoding.Default);
                sb = new StringBuilder();
                //无效上传的文件名
                //判断有没有这个文件，如果有则删除
                if (System.IO.File.Exists(System.IO.Path.GetFullPath(filenames)))
                {
                    System.IO.File.Delete(System.IO.Path.GetFullPath(filenames));

                }
                System.IO.File.WriteAllText(filenames, Invalid.ToString(), System.Text.Encoding.Default);
                Invalid = new StringBuilder();
            }, 5400, "正在传输数据......");
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog();
        }
        public void ReceiveUSB9800()
        {
            // n counts every listen call that returned a non-negative length, including zero, and
            // is reported as the device upload count; i only paces message pumping.
            int n = 0;
            int i = 0;
            Application.DoEvents();

            DateTime thisdate;
            var nBytesCount = 0;
            var data = new byte[ReadLength];
            thisdate = System.DateTime.Now;
            bool bol = true;

            while (bol)
            {

                // Every 200 or so successful listens, Application.DoEvents is called so the UI
                // keeps painting during a long transfer.
                if (i > 200)
                {
                    i = 0;
                    Application.DoEvents();
                }

                try
                {
                    // A negative length from ListenerPOS ends the loop normally, and an exception
                    // ends it the same way.
                    nBytesCount = clsRealTimeIntf.ListenerPOS(data, clsRealTimeIntf.EBcWnd.wndReceive);
                }
                catch (Exception)
                {
                    break;
                }
                // Each non-negative result is passed to receivedata9800, which decides whether the
                // bytes form a usable record.
                if (nBytesCount >= 0)
                {
                    thisdate = System.DateTime.Now;
                    receivedata9800(data, nBytesCount);
                }
                if (nBytesCount < 0)
                {
                    bol = false;
                }
                else
                {
                    i++;
                    n++;
                }
            }
            // If no listen succeeded, the session is reported as a failed USB connection and
            // ReturnCounst is left as it is.
            if (n <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
                return;
            }
            // ReturnCounst is reset after the summary so the next session counts from zero.
            DrasaRiaMessageBox.ShowMsg($"上传成功!盘点机上传共{n}条!查询所得共{ReturnCounst}条数据!");
            ReturnCounst = 0;

        }

        /// <summary>
        /// 接受数据。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nBytesCount"></param>
        private void receivedata9800(byte[] data, int nBytesCount)
        {
            // Only the last assignment counts: the XOR with 0x40 is overwritten, so bStatus ends
            // as the low byte of nStatus XOR 0x80. For example, nStatus 0x85 gives 0x05, which is
            // compared against the all-complete and upload-command codes.
            int nStatus = clsRealTimeIntf.CheckData(data, nBytesCount);
            byte bStatus = (byte)nStatus;
            bStatus = (byte)(bStatus ^ 0x40);
            bStatus = (byte)nStatus;
            bStatus = (byte)(bStatus ^ 0x80);
            if ((bStatus == clsRealTimeIntf.RT_STATUS_ALL_COMPLETE) || (bStatus == clsRealTimeIntf.RT_STATUS_UPLOAD_CMD))
            {
                byte[] cMacNo = new byte[4];
                Entity.STK.ClsScanInfo clsScan = new Entity.STK.ClsScanInfo();
                clsScan.nPort = "USB";                // 接受端口
                // AnalyseDataX7 fills the scan object from the raw bytes; the port is tagged USB
                // beforehand and the receive time is stamped afterwards.
                clsRealTimeIntf.AnalyseDataX7(data, nBytesCount, true, cMacNo, clsScan);

                clsScan.dtReceive = System.DateTime.Now; // 接受时间


                // Channel numbers above 99 are clamped to 1.
                if (clsScan.nChannel > 99)                // 扫描通道
                {
                    clsScan.nChannel = 1;
                }

                var itemCode = "";
                var stkQty = "";
                // The amount check is always true, so a record is skipped only when both self ID
                // and barcode are blank.
                if (!(string.IsNullOrWhiteSpace(clsScan.cSelfID.ToString()) && string.IsNullOrWhiteSpace(clsScan.cBarcode.ToString()) && clsScan.nAmount.ToString() != null))
                {
                    // The self ID is used unless it is an empty string, otherwise the barcode; the
                    // same code and amount go to SelectBindItem and to the file buffer.
                    itemCode = clsScan.cSelfID.ToString() != "" ? clsScan.cSelfID.ToString() : clsScan.cBarcode.ToString();
                    stkQty = clsScan.nAmount.ToString();
                    SelectBindItem(itemCode, stkQty);
                    sb.AppendLine($"{itemCode},{clsScan.nAmount},");
                }
            }
        }
        #endregion
        #region 同兴微随盘点机8800
        public void GetReadData()
        {
            // The builder is reset before ReceiveUSB runs, so the 8800 file holds only this
            // session's records; start times are written through the error log call.
            sb = new StringBuilder();
            TLog.Log.SaveLogByError($"盘点开始:{System.DateTime.Now}");
            //发送或者接受msg
            ReceiveUSB();
            // Same STKTake path rule as the other models; files are UploadCMD8800.txt and
            // UploadCMDInvalid8800.txt and are written even when nothing was received.
            string dirtory = System.IO.Directory.GetCurrentDirectory();
            dirtory = dirtory.Replace(@"bin", @"STKTake");
            if (!System.IO.Directory.Exists(dirtory))
            {
                System.IO.Directory.CreateDirectory(dirtory);
            }
            //无效上传的文件名
            string filenames = dirtory + "\\UploadCMDInvalid8800.txt";
            dirtory = dirtory + "\\UploadCMD8800.txt";
            //判断有没有这个文件，如果有则删除
            if (System.IO.File.Exists(System.IO.Path.GetFullPath(dirtory)))
            {
                System.IO.File.Delete(System.IO.Path.GetFullPath(dirtory));

            }
            System.IO.File.WriteAllText(dirtory, sb.ToString(), System.Text.Encoding.Default);
            sb = new StringBuilder();
            //无效上传的文件名
            //判断有没有这个文件，如果有则删除
            if (System.IO.File.Exists(System.IO.Path.GetFullPath(filenames)))
            {
                System.IO.File.Delete(System.IO.Path.GetFullPath(filenames));

            }
            System.IO.File.WriteAllText(filenames, Invalid.ToString(), System.Text.Encoding.Default);
            Invalid = new StringBuilder();
        }
        public void ReceiveUSB()
        {
            // n is captured by the waiting form's delegate and read after ShowDialog returns, so
            // the summary reflects the count reached inside the dialog.
            int n = 0;
            int receivecount = 0;
            Application.DoEvents();

            DateTime thisdate;
            var nBytesCount = 0;
            var data = new byte[ReadLength];
            thisdate = System.DateTime.Now;

            bool bol = true;
            TLog.Log.SaveLogByError($"Load开始:{System.DateTime.Now}");
            // Connect, upload command and listen loop all run inside the FrmWaiting work delegate,
            // with the waiting message shown over them.
            Form form = new FrmWaiting((object sender, EventArgs args) =>
            {
                int nStatus = 0;
                try
                {
                    TLog.Log.SaveLogByError($"开始连接:{System.DateTime.Now}");
                    // Unlike the 9800 path, a connection exception is logged and rethrown rather
                    // than swallowed.
                    nStatus = clsRealTimeIntf.AttemptConnection();
                }
                catch (Exception ex)
                {
                    Boundary.EAI.ClsFormInfo.LogError(ex);
                    throw;
                }
              
                // On a non-zero status the delegate returns with n still 0, so after the dialog
                // the USB failure message appears again; -1 and -2 are logged with their own text.
                if (nStatus != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
                    if (nStatus == -1)
                    {
                        Log.SaveLogByError("8800盘点机：连接失败");
                    }
                    else if (nStatus == -2)
                    {
                        Log.SaveLogByError("8800盘点机：未找到设备");
                    }
                    return;
                }
                Application.DoEvents();
                TLog.Log.SaveLogByError($"upload开始:{System.DateTime.Now}");
                // The upload request is sent with the RT_STATUS_UPLOAD_CMD code and must return 0
                // before listening begins.
                if (clsRealTimeIntf.UploadCMD(clsRealTimeIntf.RT_STATUS_UPLOAD_CMD) != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("UploadCMD失败！");
                    return;
                }
                // Listening repeats until listener2 returns a negative length; roughly every 200
                // reads DoEvents keeps the UI responsive.
                while (bol)
                {
                    if (receivecount > 200)
                    {
                        receivecount = 0;
                        Application.DoEvents();
                    }
                    try
                    {
                        TLog.Log.SaveLogByError($"listener开始:{System.DateTime.Now}");
                        nBytesCount = clsRealTimeIntf.listener2(data);
                    }
                    catch (Exception ex)
                    {
                        Boundary.EAI.ClsFormInfo.LogError(ex);
                        // A listener exception is logged and ends the delegate; records already
                        // bound and buffered stay in sb for the file written by GetReadData.
                        return;
                    }

                    if (nBytesCount >= 0)
                    {
                        thisdate = System.DateTime.Now;
                        receivedata(data, nBytesCount);
                    }
                    if (nBytesCount < 0)
                    {
                        bol = false;
                    }
                    else
                    {
                        receivecount++;
                        n++;
                    }
                }
            }, 5400, "正在传输数据......");
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ShowDialog();
            // Zero successful listens is reported as a connection failure; otherwise the device
            // count n and the matched-item count ReturnCounst are shown, and ReturnCounst is then
            // reset.
            if (n <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("USB连接不成功，请尽快检查环境！");
                return;
            }
            DrasaRiaMessageBox.ShowMsg($"上传成功!盘点机上传共{n}条!查询所得共{ReturnCounst}条数据!");
            ReturnCounst = 0;

        }
        /// <summary>
        ///接受数据通过商品条码或者编号获得商品数量。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="nBytesCount"></param>
        private void receivedata(byte[] data, int nBytesCount)
        {
            TLog.Log.SaveLogByError($"获取批量信息开始:{System.DateTime.Now}");
            int nStatus = clsRealTimeIntf.CheckData(data, nBytesCount);
            // As in receivedata9800, only the final XOR with 0x80 affects bStatus; the 0x40 result
            // is overwritten before use.
            byte bStatus = (byte)nStatus;
            bStatus = (byte)(bStatus ^ 0x40);
            bStatus = (byte)nStatus;
            bStatus = (byte)(bStatus ^ 0x80);
            if ((bStatus == clsRealTimeIntf.RT_STATUS_ALL_COMPLETE) || (bStatus == clsRealTimeIntf.RT_STATUS_UPLOAD_CMD))
            {
                byte[] cMacNo = new byte[4];
                Entity.STK.ClsScanInfo clsScan = new Entity.STK.ClsScanInfo();
                clsScan.nPort = "USB";                // 接受端口
                // AnalyseData2 writes each parsed field straight into the scan object through ref
                // arguments instead of filling the object itself.
                clsRealTimeIntf.AnalyseData2(data, nBytesCount, true, cMacNo, ref clsScan.cBarcode, ref clsScan.cBatch, ref clsScan.cProductDate, ref clsScan.cExpireDate, ref clsScan.cSelfID, ref clsScan.cBill, ref clsScan.nAmount, ref clsScan.nPrice, ref clsScan.nOrginType, ref clsScan.nChannel, ref clsScan.nSerial, ref clsScan.cOPTime, ref clsScan.cMachineNo);
                clsScan.dtReceive = System.DateTime.Now; // 接受时间


                if (clsScan.nChannel > 99)                // 扫描通道
                {
                    clsScan.nChannel = 1;
                }

                var itemCode = "";
                var stkQty = "";
                // A record is skipped only when both self ID and barcode are blank, since the
                // amount condition is always true.
                if (!(string.IsNullOrWhiteSpace(clsScan.cSelfID.ToString()) && string.IsNullOrWhiteSpace(clsScan.cBarcode.ToString()) && clsScan.nAmount.ToString() != null))
                {
                    // Self ID takes priority over barcode unless it is an empty string; the code
                    // and amount are bound, then appended to sb for the 8800 file.
                    itemCode = clsScan.cSelfID.ToString() != "" ? clsScan.cSelfID.ToString() : clsScan.cBarcode.ToString();
                    stkQty = clsScan.nAmount.ToString();
                    TLog.Log.SaveLogByError($"开始绑定:{System.DateTime.Now}");
                    SelectBindItem(itemCode, stkQty);
                    sb.AppendLine($"{itemCode},{clsScan.nAmount},");
                }
            }
        }
        #endregion
        /// <summary>
        /// 当前绑定集合
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="stkQty"></param>
        public List<ItemMaster> SelectBindItem(string itemCode, string stkQty)
        {
            // GetModelByMultiCode returns at most one item for the code, so the list holds zero or
            // one entry.
            var itemLists = ItemBLL.getInstance().GetModelByMultiCode(itemCode);
            List<ItemMaster> itemList = new List<ItemMaster>();
            if (itemLists!=null)
            {
                // The device count becomes the item's stock quantity; stkQty must parse as a
                // decimal, or Convert.ToDecimal throws.
                itemLists.StkQty = Convert.ToDecimal(stkQty);
                itemList.Add(itemLists);
            }
            // ReturnCounst grows only for codes that matched an item, which is why the summaries
            // can show fewer found items than device records.
            ReturnCounst += itemList.Count;
            if (itemList != null && itemList.Count > 0)
            {
                // With the add-to-list box ticked, the matched item is also passed to Add together
                // with ItemCommealList.
                if (this.addToListCheckBox.Checked)
                {
                    Add(itemList, ItemCommealList);
                }
                // Device records can arrive off the UI thread, so binding and clearing the code
                // box go through a synchronous Invoke in that case; ChioseBind therefore finishes
                // before the next record is handled.
                if (this.InvokeRequired)
                {
                    base.Invoke(new Action(() =>
                    {
                        ChioseBind(itemList);
                        txtCode.Text = "";
                    }));
                }
                else
                {
                    ChioseBind(itemList);
                    txtCode.Text = "";
                }
            }
            return null;

        }

        #region 盘点机判断是否绑定
        private void chb02_CheckedChanged(object sender, EventArgs e)
        {
            // The continuous-sweep checkbox is saved as "1" or "0".
            string chb02 = this.continuousSweepCheckBox.Checked ? "1" : "0";
            INIFile.GetInstance().IniWriteValue("POS", INIType.ConSweep, chb02);
            // The in-memory INI data is updated too, so other code reading SysINIData sees the
            // change without rereading the file.
            SysConfig.GetInstance().SysINIData.ConntinuousSweep = chb02;
        }
        #endregion
    }
}
