/*
 * Runs the cashier grid form's side buttons, timers and on-screen keyboard: opening orders, adding
 * items, highlighting the gift, return and stored-value buttons, changing the skin color, reading
 * IC cards, selling no-code items, searching by SPU and sending a heartbeat. Many handlers read
 * settings from the SysConfig singleton, open a modal child form, and then put focus back on
 * txtKeyword so the next scan lands there. Sale state such as G_SaleHGridInfo.SalesItemList,
 * SelectedCustomer, SalesMode, icdev and result is shared with the rest of the partial class and
 * is read or changed here. Stored-value payment runs BtnCustPayClick, then RefreshSalesPay, then
 * CustPay or ShowCustPay. IC reading on the rf_* reader runs in this order: init, seek,
 * authenticate, read, exit.
 */
using DrasaRia.CommonTool;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using static DrasaRia.MainMenu.UCOtherkeyboard;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.Pay;
using DrasaRia.Report;
using DrasaRia.Resources;
using DrasaRia.StockManage;
using DrasaRia.StockManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using FrmHelper;
using NAudio.Wave;
using Newtonsoft.Json;
using OpenCvSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZXing.Common;
using DrasaRia.ManageUI;
using DrasaRia.API;
using DrasaRia.Pay.SocketYKTPay;






using AForge.Video.DirectShow;
using AForge.Video;
using System.Drawing.Imaging;
using DrasaRia.Sockets;
using DrasaRia.SysManageUI;
using System.Management;
using System.Speech.Synthesis;
using DrasaRia.ItemManageUI;
using DrasaRia.StockManageUI;
using DrasaRia.ReportUI;
using DrasaRia.GoodTraffic;

using Newtonsoft.Json.Linq;

using System.Data.SQLite;

using CommonHelper;
using System.Linq;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 收银窗口
    /// </summary>
    public partial class FrmGridMain : DrasaRia.BaseForm
    {
        #region 开单
        /// <summary>
        /// 开单
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            // The pay message is closed before the order form opens, as the IC-read and no-code
            // handlers also do.
            ClosePayMsg();

            // The voice prompt plays only when the INI flag is exactly the string "1". Any other
            // value, including empty, stays silent.
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.ShopOrderVoice();
            }
            using (FrmShopOrder frm = new FrmShopOrder())
            {

                frm.StartPosition = FormStartPosition.CenterScreen;
                // The second assignment replaces the first. Manual is what makes the Location
                // below take effect, so the form opens at the top-left corner.
                frm.StartPosition = FormStartPosition.Manual;
                //获取当前显示器的大小

                frm.Location = new Point(0, 0);
                // The size comes from the primary screen's working area, which leaves out the
                // taskbar. The order form therefore fills the usable area of that screen.
                int iResolutionWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                int iResolutionHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                frm.Size = new Size(iResolutionWidth, iResolutionHeight);
                frm.ShowInTaskbar = false;
                // ShowDialog blocks until the order form closes, and the using block disposes it
                // afterwards.
                frm.ShowDialog();
            }
            // Focus goes back to the keyword box so the next barcode scan goes into it.
            txtKeyword.Focus();
        }

        /// <summary>
        /// Plays the configured audio file one or more times. If SysConfig.wmVopath is empty, the
        /// default apple.mp3 under icon/Audio is used; otherwise the configured path is used.
        /// </summary>
        public void Voice()
        {
            try
            {
                string path = "";
                if (SysConfig.GetInstance().wmVopath == "")
                {
                    path = Utils.GetFilePath("icon/Audio/apple.mp3");
                }
                else
                {
                    path = SysConfig.GetInstance().wmVopath;
                }
                // The play count is the configured number plus one. For example, a setting of "2"
                // parses to 2 and gives three plays.
                int playCount = DataParse.GetInt(SysConfig.GetInstance().SysINIData.WMVoicePlayNum) + 1;
                // This single-play branch runs only when the parsed setting is -1 or lower. It
                // plays once and does not pause afterwards.
                if (playCount <= 0)
                {
                    if ((path != null) && !string.IsNullOrEmpty(path.ToString()))
                    {
                        // The MCI command strings close any open device, open the quoted path
                        // under the alias "song", and play it. Quoting keeps paths that contain
                        // spaces intact.
                        mciSendString("close all", null, 0, 0);
                        mciSendString("open \"" + path + "\" alias song", null, 0, 0);
                        mciSendString("play song", null, 0, 0);
                    }
                }
                else
                {
                    for (int i = 0; i < playCount; i++)
                    {
                        // A round plays only while voiceStatus is false.
                        if (!this.voiceStatus)
                        {
                            if ((path != null) && !string.IsNullOrEmpty(path.ToString()))
                            {
                                mciSendString("close all", null, 0, 0);
                                mciSendString("open \"" + path + "\" alias song", null, 0, 0);
                                mciSendString("play song", null, 0, 0);
                                this.voiceStatus = false;
                                // Sleeping 0xfa0 (4000) milliseconds gives each playback time to
                                // run before the next round's "close all" stops it. The calling
                                // thread stays blocked the whole time; three plays hold it for
                                // about 12 seconds.
                                Thread.Sleep(0xfa0);
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure in path lookup or playback is logged with the "Voice()-" prefix and
                // is not rethrown.
                Log.SaveLogByError("Voice()-" + exception.Message);
            }
        }

        /// <summary>
        /// 设置物码成功数量
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The label only mirrors SysConfig.wmCount on each tick; nothing here changes the
            // count.
            lblWMGridCount.Text = SysConfig.GetInstance().wmCount.ToString();
        }

        private void autoSalesRemindTimer_Tick(object sender, EventArgs e)
        {
            // Under lockRemind, one message is taken per tick. A null result means nothing is
            // pending.
            lock (lockRemind)
            {
                WebSocketMessage objMsg = SysConfig.GetInstance().WebSocketMsgByGet();
                if (objMsg != null)
                {
                    // Each message gets its own non-modal, topmost box, so boxes from several
                    // ticks can be on screen at the same time.
                    FrmWebSocketBox frm = new FrmWebSocketBox();
                    frm.G_objMsg = objMsg;
                    frm.TopMost = true;
                    frm.Show();
                }
            }
        }

        #endregion

        #region 新增商品
        /// <summary>
        /// 新增商品
        /// </summary>
        private void btnAddItemClick(object sender, EventArgs e)
        {
            //权限
            if (!(SysConfig.GetInstance().G_LoginStaff.EditItems || GetStaffRule(Authorize.New_Item_Item, this.StaffCode)))
            {
                // Returns silently when the staff member has neither EditItems nor the
                // New_Item_Item rule. GetStaffRule is called only when EditItems is false.
                return;
            }

            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.AddItemVoice();
            }
            // TradeType is compared to "Clothing" case-insensitively, so "clothing" also opens the
            // clothing form. Every other trade type gets the generic FrmAddItem.
            if (string.Compare(SysConfig.GetInstance().TradeType.ToString(), "Clothing", true) == 0)
            {
                using (FrmAddClorthesNew frm = new FrmAddClorthesNew())
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                }
            }
            else
            {
                using (FrmAddItem frm = new FrmAddItem())
                {
                    frm.StartPosition = FormStartPosition.CenterParent;
                    frm.ShowDialog();
                }
            }
            txtKeyword.Focus();
        }

        #endregion

        #region 赠送按钮
        /// <summary>
        /// 赠送按钮
        /// </summary>
        private void btnZengsong_MouseUp(object sender, MouseEventArgs e)
        {
            // InitForm runs first, and then this button gets the selected background and white
            // text. The return and stored-value buttons follow the same pattern.
            InitForm();
            btnZengsong.BackgroundImage = IconResource.selectBtn_Grid;
            btnZengsong.ForeColor = Color.White;
        }

        private void dgvSales_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // RowIndex -1 is the column header row, which is skipped.
            if (e.RowIndex > -1)
            {
                // A null IsFree cell is read as "". Only rows whose value prints as "1" get the
                // red ItemName background.
                string IsFree = dgvSales.Rows[e.RowIndex].Cells["IsFree"].Value == null ? "" : dgvSales.Rows[e.RowIndex].Cells["IsFree"].Value.ToString();
                // The existence check matters because indexing Cells by a column name the grid
                // lacks throws.
                if (IsFree.Equals("1") && dgvSales.Columns["ItemName"] != null)
                {
                    dgvSales.Rows[e.RowIndex].Cells["ItemName"].Style.BackColor = Color.Red;
                }
            }
        }
        #endregion

        #region 退货按钮
        /// <summary>
        /// 退货按钮
        /// </summary>
        public void btnReturn_MouseUp(object sender, MouseEventArgs e)
        {
            InitForm();
            btnReturn.BackgroundImage = IconResource.selectBtn_Grid;
            btnReturn.ForeColor = Color.White;
        }

        public void SetBtnReturnStyle()
        {
            // The totals are rebound before the mode message is shown.
            BindTTLSales();
            // Any status other than Sales is labelled "批发".
            string modeName = SysConfig.GetInstance().G_SalesStatusEnum == Common.SalesStatusEnum.Sales ? "销售" : "批发";
            // SalesMode false means return mode. Both branches only show a message and change
            // nothing else.
            if (SalesMode == false)
            {
                DrasaRiaMessageBox.ShowMsg("当前为 " + modeName + "【退货】状态！");
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("当前为 " + modeName + " 模式！");
            }
        }
        #endregion

        #region 皮肤颜色

        private void picGridPifu_Click(object sender, EventArgs e)
        {
            using (FrmGridPiFu frm = new FrmGridPiFu())
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                // A cancelled dialog leaves colorStr untouched.
                if (frm.DialogResult == DialogResult.OK)
                {
                    // colorStr is stored before the empty check. Only a non-empty value is applied
                    // through SetColor and the DataGridView() restyle.
                    colorStr = frm.returnColorStr;
                    if (!string.IsNullOrEmpty(colorStr))
                    {
                        SetColor(colorStr);
                        DataGridView();
                    }
                }
            }
        }

        /// <summary>
        /// Expects an "R,G,B" string such as "60,108,196". The default values are overwritten at
        /// once, and an input with fewer than three comma-separated parts throws at the array
        /// indexing.
        /// </summary>
        public void SetColor(string strColor)
        {
            int R = 60, G = 108, B = 196;
            string[] strArr = strColor.Split(',');
            R = DataParse.GetInt(strArr[0]);
            G = DataParse.GetInt(strArr[1]);
            B = DataParse.GetInt(strArr[2]);
            // isBlack is true only when the three parsed values sum to zero, as with "0,0,0". In
            // that case, fixed dark colors are used instead of the given RGB.
            SysConfig.GetInstance().isBlack = (DataParse.GetInt(strArr[0]) + DataParse.GetInt(strArr[1]) + DataParse.GetInt(strArr[2])) == 0
                ? true : false;
            this.BackColor = SysConfig.GetInstance().isBlack ? Color.FromArgb(16, 17, 24) : Color.FromArgb(R, G, B);
            dgvSales.ColumnHeadersDefaultCellStyle.BackColor = SysConfig.GetInstance().isBlack ? Color.FromArgb(58, 58, 66) : ColorTranslator.FromHtml("#dedede");
            dgvSales.ColumnHeadersDefaultCellStyle.ForeColor = SysConfig.GetInstance().isBlack ? Color.White : Color.Black;
            // The same string is kept in three places: the INI POS section, SysConfig.ColorStr and
            // CommonAPI.HeaderColor.
            INIFile.GetInstance().IniWriteValue("POS", INIType.ColorStr, strColor);
            SysConfig.GetInstance().ColorStr = strColor;
            CommonAPI.HeaderColor = strColor;
        }
        #endregion

        #region 读IC卡
        /// <summary>
        /// 读IC卡
        /// </summary>
        private void btnReadIC_MouseHover(object sender, EventArgs e)
        {
            ToolTip toolTip1 = new ToolTip();
            // The delays are in milliseconds: the tooltip appears after 500 and stays for 5000.
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
            toolTip1.SetToolTip(this.btnReadIC, "读IC卡,可用Ctrl+I快捷键");
        }

        /// <summary>
        /// Has two device paths. ICEquipmentType "1" or "2" uses the Card session calls; any other
        /// value drives the rf_* reader directly.
        /// </summary>
        private void btnReadIC_Click(object sender, EventArgs e)
        {
            ClosePayMsg();
            // Returns when IsCloudVer(true) is false.
            if (!IsCloudVer(true))
            {
                return;
            }
            if ((SysConfig.GetInstance().SysINIData.ICEquipmentType == "1") || (SysConfig.GetInstance().SysINIData.ICEquipmentType == "2"))
            {
                try
                {
                    string hex = string.Empty;
                    // This path needs IsConnect to be true already; it does not open the device
                    // itself.
                    if (SysConfig.GetInstance().IsConnect)
                    {
                        // A two-step read. RequestReadCard gives the chip code, which is kept in
                        // strChipCode. ReadCardNew then uses the three keys to get the card
                        // number, which goes into txtVip, followed by a beep and a member lookup
                        // through QueryCust.
                        result = Card.RequestReadCard();
                        if (result != null && result.IsSusses)
                        {
                            hex = CommonClone.ObjClone<string>.DeepClone(result.Result);
                            strChipCode = hex;
                            result = Card.ReadCardNew(SysConfig.GetInstance().Key1, SysConfig.GetInstance().Key2, SysConfig.GetInstance().Key3);
                            if (result != null && result.IsSusses)
                            {
                                // An empty card number shows nothing and triggers no lookup.
                                if (!string.IsNullOrEmpty(result.Result))
                                {
                                    this.txtVip.Text = result.Result;
                                    result = Card.DevBeep();
                                    this.QueryCust(this.txtVip.Text);
                                }
                            }
                            else
                            {
                                // On failure, the text in result.Result is shown as the message.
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
                catch
                {
                }
            }
            else
            {
                try
                {
                    // icdev is reset to 0 so the init check further down always runs rf_init.
                    icdev = 0;
                    string strReadType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;
                    // "0" or an empty BaseICReadType means the reader is switched off, and the
                    // method returns before touching any device.
                    int iReadType = string.IsNullOrEmpty(strReadType) ? 0 : DataParse.GetInt(strReadType);
                    if (strReadType == "0" || string.IsNullOrEmpty(strReadType))
                    {
                        DrasaRiaMessageBox.ShowMsg("IC卡设备设置未开启,请前往->硬件设置-IC设备设置开启！");
                        return;
                    }
                    //扇区号
                    string strSecVal = INIFile.GetInstance().IniReadValue("POS", INIType.IDJLSection.ToString()); //IC卡扇区号
                    // The section used is the stored value plus one. For example, INI "0" gives
                    // sec 1 and "3" gives 4; a missing value gives 1.
                    sec = string.IsNullOrEmpty(strSecVal) ? 1 : (DataParse.GetInt(strSecVal) + 1);
                    string strICAccount = INIFile.GetInstance().IniReadValue("POS", INIType.IDJLICAccount.ToString());
                    // The port is fixed at 0.
                    short port = 0; //串口号
                    // The INI key holds an index, not the rate. "0" maps to 115200, "1" to 57600,
                    // "2" to 38400 and "3" to 19200; empty or any other value keeps 115200.
                    string strPort = INIFile.GetInstance().IniReadValue("POS", INIType.SerialPortBaud.ToString()); //波特率
                    int baud = 115200;
                    if (!string.IsNullOrEmpty(strPort))
                    {
                        if (strPort == "0")
                        {
                            baud = 115200;
                        }
                        else if (strPort == "1")
                        {
                            baud = 57600;
                        }
                        else if (strPort == "2")
                        {
                            baud = 38400;
                        }
                        else if (strPort == "3")
                        {
                            baud = 19200;
                        }
                    }
                    /// <summary>
                    /// 发卡密匙
                    /// </summary>
                    string keypass = JsonFile<string>.AesDecrypt(INIFile.GetInstance().IniReadValue("POS", INIType.IDJLPass.ToString()), strkey);
                    // The decrypted key and its length are passed together to GetAuth.
                    int len = keypass.Length;
                    if (icdev == 0)
                    {
                        // rf_init returns a positive handle on success. Zero or a negative code
                        // means failure, and the negative codes are reported below.
                        icdev = ICInfo.rf_init(port, baud);
                    }

                    if (icdev > 0)
                    {
                        string strReverse = SysConfig.GetInstance().SysINIData.IdReverse; //IC卡卡号反转
                        string strBeep = SysConfig.GetInstance().SysINIData.IcSoundBees;
                        // Seeking uses the reverse and beep settings. Only read type 2 goes on to
                        // authenticate the section and call GetReadData with the write-date,
                        // password and password-flag settings; other read types stop after the
                        // seek.
                        if (Card.GetSeekCard(iReadType, icdev, strReverse, strBeep))
                        {
                            if (iReadType == 2)
                            {
                                if (Card.GetAuth(keypass, len, icdev, sec))
                                {
                                    string strIsWriteCard = SysConfig.GetInstance().SysINIData.ICWriteDate;
                                    string strWritePassword = SysConfig.GetInstance().G_BaseParamConfig.BaseICPass;
                                    string IsWritepass = SysConfig.GetInstance().SysINIData.IsIcPass;
                                    Card.GetReadData(strIsWriteCard, icdev, sec, strWritePassword, IsWritepass);
                                }
                            }
                        }
                        // On a successful init, the port is closed before the method returns.
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)//成功关闭串口
                        {
                            // icdev goes back to 0 only when rf_exit returns 0.
                            icdev = 0;
                        }
                        // Returning here skips the rf_exit further down, so a successful init
                        // reaches rf_exit exactly once.
                        return;
                    }
                    else
                    {
                        // Codes not listed here, and 0, show no message.
                        if (icdev == -10)//错误码-10：PC与读写器通讯错误
                        {
                            DrasaRiaMessageBox.ShowMsg("PC与读写器通讯错误!");
                        }
                        else if (icdev == -11)//错误码-11:通讯超时
                        {
                            DrasaRiaMessageBox.ShowMsg("通讯超时!");
                        }
                        else if (icdev == -20)//错误码-20:打开通信口失败
                        {
                            DrasaRiaMessageBox.ShowMsg("打开通信口失败!");
                        }
                        else if (icdev == -24)//错误码-24:串口已被占用
                        {
                            DrasaRiaMessageBox.ShowMsg("串口已被占用!");
                        }
                        else if (icdev == -30)//错误码-30:地址格式错误
                        {
                            DrasaRiaMessageBox.ShowMsg("地址格式错误!");
                        }
                        else if (icdev == -31)//错误码-31:该块数据不是值格式
                        {
                            DrasaRiaMessageBox.ShowMsg("该块数据不是值格式!");
                        }
                        else if (icdev == -32)//错误码-32:长度错误
                        {
                            DrasaRiaMessageBox.ShowMsg("长度错误!");
                        }
                        else if (icdev == -40)//错误码-40:值操作失败
                        {
                            DrasaRiaMessageBox.ShowMsg("值操作失败!");
                        }
                        else if (icdev == -50)//错误码-50:卡中的值不够减
                        {
                            DrasaRiaMessageBox.ShowMsg("卡中的值不够减!");
                        }
                    }
                    // The failed-init path also calls rf_exit with the current icdev value before
                    // leaving.
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)//成功关闭串口
                    {
                        icdev = 0;
                    }
                }
                catch
                {
                    // If an exception is thrown anywhere in the reader path, rf_exit is still
                    // attempted and icdev is cleared when it returns 0. The exception itself is
                    // not reported.
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)//成功关闭串口
                    {
                        icdev = 0;
                    }
                }
            }
        }
        #endregion

        private void picNotificationCenter_Click(object sender, EventArgs e)
        {
            using (FrmNotificationCenter frm = new FrmNotificationCenter())
            {
                // Like the order form, the notification center fills the primary screen's working
                // area from the top-left corner and shows modally.
                frm.StartPosition = FormStartPosition.Manual;
                frm.Location = new Point(0, 0);
                int iResolutionWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
                int iResolutionHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                frm.Size = new Size(iResolutionWidth, iResolutionHeight);
                frm.ShowInTaskbar = false;
                frm.Activate();
                frm.ShowDialog();
            }
        }

        #region 基础页面

        /// <summary>
        /// 重置页面内容（只要是影响BaseForm内容均需做一次重新判断）
        /// </summary>
        public void BaseIsShowYdPay()
        {
            // Switches the payment panel between two layouts. With ShowYdPay "1", lblTotal becomes
            // a fixed 228x46 centered box at 22pt at (12,50), making room for BtnYdPay. Otherwise
            // picPay fills the panel and lblTotal auto-sizes at 30pt at (92,30).
            string IsShowYdPay = SysConfig.GetInstance().SysINIData.ShowYdPay;
            // Both controls are hidden first. label5 ends up visible in either branch.
            BtnYdPay.Visible = false;
            label5.Visible = false;
            if (IsShowYdPay == "1")
            {
                BtnYdPay.Visible = true;
                label5.Visible = true;
                picPay.Dock = DockStyle.None;
                lblTotal.Font = new Font("Microsoft Sans Serif", 22F, FontStyle.Bold);
                lblTotal.AutoSize = false;
                lblTotal.Size = new Size(228, 46);
                lblTotal.TextAlign = ContentAlignment.MiddleCenter;
                lblTotal.Location = new Point(12, 50);
                labelSalesType.Font = new Font("微軟正黑體", 25F, FontStyle.Bold);
                labelSalesType.Location = new System.Drawing.Point(80, 9);
                // This branch does not set label5.Location. After the other branch has run, label5
                // keeps the (21,59) position it set.
                label5.Font = new Font("微軟正黑體", 10F, FontStyle.Bold);

            }
            else
            {
                BtnYdPay.Visible = false;
                label5.Visible = true;
                picPay.Dock = DockStyle.Fill;
                lblTotal.Font = new Font("Microsoft Sans Serif", 30F, FontStyle.Bold);
                labelSalesType.Font = new Font("微軟正黑體", 25F, FontStyle.Bold);
                label5.Font = new Font("微軟正黑體", 15F, FontStyle.Bold);
                labelSalesType.Location = new System.Drawing.Point(9, 16);
                lblTotal.Location = new Point(92, 30);
                label5.Location = new Point(21, 59);
                lblTotal.AutoSize = true;
                lblTotal.TextAlign = ContentAlignment.TopLeft;
            }


            // IsShowCustPay is a bool setting here, not a "1"/"0" string like ShowYdPay.
            BtnCustPay.Visible = SysConfig.GetInstance().SysINIData.IsShowCustPay; //根据参数决定是否显示
            // BtnBusinessOrder and lblabnormal are always hidden by this method.
            BtnBusinessOrder.Visible = lblabnormal.Visible= false;

            // The add-weight button is always removed, and its height taken off the panel when it
            // was present, before it is re-added. This keeps repeated calls from adding it twice or growing the panel.
            bool hasAddWeight = flowLayoutPanel2.Controls.Contains(BtnAddWeight);
            flowLayoutPanel2.Controls.Remove(BtnAddWeight);
            if (hasAddWeight)
            {
                flowLayoutPanel2.Height -= BtnAddWeight.Height;
            }
            // The button is re-added at the end of flowLayoutPanel2, so it sits after every other
            // control there.
            if (SysConfig.GetInstance().SysINIData.IsAddWeight)
            {
                BtnAddWeight.Visible = true;
                flowLayoutPanel2.Controls.Add(BtnAddWeight);
                flowLayoutPanel2.Height += BtnAddWeight.Height;
            }
        }

        #endregion

        /// <summary>
        /// 销售小票
        /// </summary>
        private void btnPrintSales_Click(object sender, EventArgs e)
        {
            // The receipt work is done in btnSalesInvoice.
            btnSalesInvoice();
        }

        #region 扫码支付
        /// <summary>
        /// 扫码支付
        /// </summary>
        private void BtnYdPayClick(object sender, EventArgs e)
        {
            // IsShowYdPay is a separate bool setting from the ShowYdPay string that
            // BaseIsShowYdPay checks. When it is false, the click does nothing.
            if (SysConfig.GetInstance().SysINIData.IsShowYdPay)
            {
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_BaseParamConfig.DefaultPayCode))
                {
                    // Reuses the normal pay handler with the same sender and arguments once a
                    // default pay code is set.
                    this.BtnPayClick(sender, e);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("还未开启默认支付！\r\n请到其他->参数设置中开启！");
                }

            }
        }
        #endregion

        #region 无码收银
        /// <summary>
        /// 无码收银
        /// </summary>

        private void btnNoCodeItme_Click(object sender, EventArgs e)
        {
            ClosePayMsg();
            HiddenFrmKeyword();
            // Staff whose RightOfCollectingSilver flag is true are refused, unless their StaffCode
            // is "1001", which always passes.
            if (StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.RightOfCollectingSilver)
            {
                DrasaRiaMessageBox.ShowMsg("禁止无码收银!");
                return;
            }
            using (FrmNoCodeItems frm = new FrmNoCodeItems(true))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    decimal price = frm.ItemPrices;
                    string Conten = frm.ReturnConten;
                    decimal qty = frm.ItemQtys;
                    // The item found for keyword "999999999" is overwritten with the dialog's
                    // price, text and quantity, and is then added through ScanSKU.
                    ItemMaster master = ItemBLL.getInstance().GetModelByKeyword("999999999");
                    if (master != null)
                    {
                        // All three prices get the entered amount. An entry of 12.50 therefore
                        // charges 12.50 whether the sale is retail, member or wholesale.
                        master.RetailPrice = price;
                        master.VipPrice1 = price;
                        master.WholePrice1 = price;
                        master.ItemName = Conten;
                        master.CodeSalesQty = qty;
                        // With the flag "1", the item becomes weighed: MeasureFlag is set to "Z"
                        // and the unit is taken from TakeUnitName in the hardware config.
                        if (SysConfig.GetInstance().SysINIData.IsOpenNoCodeItemIsWeight == "1")
                        {
                            master.MeasureFlag = "Z";//计量
                            master.UnitName = SysConfig.GetInstance().G_hardwareConfig.TakeUnitName;
                        }
                        ScanSKU(master);
                    }
                    else
                    {
                        // The voice prompt depends on OpenItemNoExist, but the message box is
                        // always shown.
                        if (SysConfig.GetInstance().SysINITwoData.OpenItemNoExist == "1")
                        {
                            DrasaRia.Common.Voice.ProductNotExist();
                        }
                        DrasaRiaMessageBox.ShowMsg("无码商品未找到.");
                    }
                }
            }
            txtKeyword.Focus();
        }
        #endregion

        private void picDataSwap_Click(object sender, EventArgs e)
        {
            // The button only starts CommonFormSet.DownloadAllDataByLink.
            CommonFormSet.DownloadAllDataByLink();
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            //1、心跳
            if (SysConfig.GetInstance().IsRAYKTTime)
            {
                // Once IsRAYKTTime is true, the timer stops itself and no more heartbeats are sent
                // until SendHertbeat starts it again.
                timer2.Stop();
                return;
            }
            SKYKTSerialPortBLL.SendHeartbeat();
        }

        /// <summary>
        /// 发送心跳  Socket连接时 必须在此函数内部执行  否则会影响到实时时向真多业务的执行
        /// </summary>
        public void SendHertbeat()
        {
            // The timer starts only when SYKTConfig exists and has a non-empty appid. Calling this
            // again just restarts it with the same 5000 ms interval.
            if (DrasaRia.API.APICommonData.SYKTConfig != null && DrasaRia.API.APICommonData.SYKTConfig.appid != null && !string.IsNullOrEmpty(DrasaRia.API.APICommonData.SYKTConfig.appid))
            {
                timer2.Interval = 5 * 1000;//每隔5秒发送一次心跳
                timer2.Start();
            }
        }

        private void DgvSalesCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks that leave no current cell are ignored.
            if (dgvSales.CurrentCell == null)
            {
                return;
            }
            if (SysConfig.GetInstance().SysINIData.IsShowStock)
            {
                //读取库存
                SalesDetailMaster detail = dgvSales.CurrentRow.DataBoundItem as SalesDetailMaster;
                // Find returns the first entry with a matching ItemId. An item with no entry shows
                // "参考库存:0".
                CommonSales.ItemStock itemstock = CommonSales.GetInstance().LstItemStock.Find(p => p.ItemId.Equals(detail.ItemId));
                LblShowStock.Text = itemstock != null ? itemstock.Remark : "参考库存:0";
            }
            if (dgvSales.CurrentCell.OwningColumn.Name.Equals("StrBatchCode"))
            {
                SalesDetailMaster detail = dgvSales.CurrentRow.DataBoundItem as SalesDetailMaster;
                // The batch list opens only for items with IsOpenBatch, and only when the store
                // version is not Vip.
                if (detail.IsOpenBatch && SysConfig.GetInstance().StoreVersion != StoreVersionInfo.Vip)
                {
                    //打开批号列表
                    FrmItemBatchList frm = new FrmItemBatchList(G_SaleHGridInfo.SalesItemList, detail);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowInTaskbar = false;
                    frm.ShowDialog();
                    if(frm.DialogResult == DialogResult.OK)
                    {
                        // When more than one batch was chosen, AginCalcBatch is set. The whole
                        // sale is then repriced for SelectedCustomer through
                        // RefreshAllSalesByProm.
                        if(detail.LstBatchs != null && detail.LstBatchs.Count > 1)
                        {
                            detail.AginCalcBatch = true;
                        }
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.AddItem, true);
                    }
                }
            }
        }
        #region CommonSales方法

        /// <summary>
        /// 设置促销信息 及其他参数信息 均在此方法
        /// </summary>

        private void RefreshAiParamByProm()
        {
            try
            {
                // Invoke runs the block on the UI thread and waits for it to finish, so this
                // method can be called from another thread. Any exception, including one from
                // Invoke itself, is ignored.
                this.Invoke(new Action(() =>
                {
                    txtKeyword.Focus();

                    BaseIsShowYdPay();

                    // The reprint button is hidden only when OpenReprintSalesdoc is exactly "0".
                    // An empty or other value shows it.
                    if (DrasaRia.SysConfig.GetInstance().SysINIData.OpenReprintSalesdoc == "0")//根据参数决定重印按钮是否显示
                    {
                        btnOpenReprintSalesdoc.Visible = false;
                    }
                    else
                    {
                        btnOpenReprintSalesdoc.Visible = true;
                    }

                    //控制优惠券按钮状态
                    if (SelectedCustomer != null && DrasaRia.SysConfig.GetInstance().CurCustMaster != null && DrasaRia.SysConfig.GetInstance().CurCustMaster.id.Equals(SelectedCustomer.id))
                    {
                        // The coupon count and list are copied only when CurCustMaster is the same
                        // member as SelectedCustomer by id, so data for another member is never
                        // copied over.
                        SelectedCustomer.couponCount = DrasaRia.SysConfig.GetInstance().CurCustMaster.couponCount;
                        SelectedCustomer.couponList = DrasaRia.SysConfig.GetInstance().CurCustMaster.couponList;
                    }

                    // IsVoidSalesMultiplexing is cleared on every refresh.
                    DrasaRia.SysConfig.GetInstance().IsVoidSalesMultiplexing = false;
                    txtKeyword.Focus();
                }));
            }
            catch
            {
            }
        }
        #endregion
        #region 商品SPU搜索
        private void btnSelectSpuClick(object sender, EventArgs e)
        {
            MoreForm.FrmItemSpu frm = new MoreForm.FrmItemSpu();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.OK)
            {
                // Only a non-empty code triggers a search.
                if (frm.strItemCode.Length > 0)
                {
                    // The code is put into txtKeyword because SearchByItem reads its text.
                    // Clearing must come after the search, not before it.
                    this.txtKeyword.Text = frm.strItemCode;
                    this.SearchByItem();
                    this.txtKeyword.Text = string.Empty;
                }
            }
        }
        #endregion





        #region 备货小键盘
        /// <summary>
        /// 每个文本框均进行了取消和赋值操作 主要是当键盘数据 与使用扫描器录入相冲突的处理
        /// 见ITEM029152 当键盘录入单号时 与键盘上的促销设置 操作发生冲突
        /// </summary>

        private void Keyboardother_Click(object sender, OtherKeyboardEventHandlears e)
        {
            // The on-screen keyboard handlers all use the same steps. InPut_GotFocus is detached,
            // the box is focused without firing it, and then it is attached again. Removing before
            // adding keeps it from being attached twice when it was already attached.
            this.txtKeyword.GotFocus -= new System.EventHandler(this.InPut_GotFocus);
            this.txtKeyword.Focus();
            this.txtKeyword.GotFocus += new System.EventHandler(this.InPut_GotFocus);
        }

        private void KeytxtWCode_Click(object sender, OtherKeyboardEventHandlears e)
        {
            this.txtWCode.GotFocus -= new System.EventHandler(this.InPut_GotFocus);
            this.txtWCode.Focus();
            this.txtWCode.GotFocus += new System.EventHandler(this.InPut_GotFocus);
        }

        private void KeytxtVip_Click(object sender, OtherKeyboardEventHandlears e)
        {
            this.txtVip.GotFocus -= new System.EventHandler(this.InPut_GotFocus);
            this.txtVip.Focus();
            this.txtVip.GotFocus += new System.EventHandler(this.InPut_GotFocus);
        }

        private void Keyboardclear_Click(object sender, OtherKeyboardEventHandlears e)
        {
            this.txtKeyword.GotFocus -= new System.EventHandler(this.InPut_GotFocus);
            // The clear variants empty the box before focusing it.
            this.txtKeyword.Text = string.Empty;
            this.txtKeyword.Focus();
            this.txtKeyword.GotFocus += new System.EventHandler(this.InPut_GotFocus);
        }

        private void KeytxtWCodeclear_Click(object sender, OtherKeyboardEventHandlears e)
        {
            this.txtWCode.GotFocus -= new System.EventHandler(this.InPut_GotFocus);
            this.txtWCode.Text = string.Empty;
            this.txtWCode.Focus();
            this.txtWCode.GotFocus += new System.EventHandler(this.InPut_GotFocus);
        }

        private void KeytxtVipclear_Click(object sender, OtherKeyboardEventHandlears e)
        {
            this.txtVip.GotFocus -= new System.EventHandler(this.InPut_GotFocus);
            this.txtVip.Text = string.Empty;
            this.txtVip.Focus();
            this.txtVip.GotFocus += new System.EventHandler(this.InPut_GotFocus);
        }

        private void Keyboardputaway_Click(object sender, OtherKeyboardEventHandlears e)
        {
            // CloseKeyboard only hides UcKeyBoard; the control stays on the form.
            this.CloseKeyboard();
        }

        /// <summary>
        /// 关闭小键盘
        /// </summary>

        private void CloseKeyboard()
        {
            this.UcKeyBoard.Visible = false;
        }

        #endregion

        #region 顾客储值
        private void BtnCustPayMouseUp(object sender, MouseEventArgs e)
        {
            InitForm();
            BtnCustPay.BackgroundImage = IconResource.selectBtn_Grid;
            BtnCustPay.ForeColor = Color.White;
        }

        private void BtnCustPayClick(object sender, EventArgs e)
        {
            txtKeyword.Focus();
            // The caret is moved to the end of the existing text so any further typing appends to
            // it.
            this.txtKeyword.Select(this.txtKeyword.Text.Length, 0);
            // Exits when the button is hidden or when SalesMode is false (return mode).
            if (!BtnCustPay.Visible)//如果未显示  わ立刻退出
            {
                return;
            }
            if (!SalesMode)//退货模式下 要退出
            {
                return;
            }
            // Stored-value payment needs a payment entry with PayCode "AD" in G_LstPayment.
            PaymentMaster p = SysConfig.GetInstance().G_LstPayment.Find(c => c.PayCode.Equals("AD"));
            if (p == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先设置储值卡支付方式");
                return;
            }
            decimal totalSalesMoney = RefreshSalesPay();

            if (SelectedCustomer != null)//有会员选中
            {
                // A member with items and a positive total goes to CustPay. Otherwise the recharge
                // and balance screen opens with zero.
                if (G_SaleHGridInfo.SalesItemList != null && G_SaleHGridInfo.SalesItemList.Count > 0 && totalSalesMoney > decimal.Zero)
                {
                    CustPay(p, totalSalesMoney);
                }
                else//显示充值 用于充值
                {
                    ShowCustPay(decimal.Zero);
                }
            }
            else//无会员选中
            {
                // With no member and a zero total, the balance screen opens directly. A nonzero
                // total, including a negative one, goes on to member selection.
                if (totalSalesMoney == decimal.Zero)//金额为 0直接显示余额界面
                {
                    ShowCustPay(decimal.Zero);
                    return;
                }
                // After the member dialog, the total is worked out again rather than reusing the
                // earlier value.
                btnVipCust_Click(null, null);
                if (SelectedCustomer != null)//选择了会员
                {
                    //重新计算数据
                    CustPay(p, this.RefreshSalesPay());
                }
            }
        }

        /// <summary>
        /// 刷新金额信息
        /// </summary>
        private decimal RefreshSalesPay()
        {
            // Returns 0 when there are no items. Otherwise the amount is the absolute sale total,
            // minus the full-markdown amounts of items that have FixedFullOrgPrice and are not
            // TimesDKGoods, minus any deposit.
            decimal totalSalesMoney = 0.00M;
            if (G_SaleHGridInfo.SalesItemList == null || G_SaleHGridInfo.SalesItemList.Count <= 0)
            {
                return totalSalesMoney;
            }
            //满赠会员承担
            totalSalesMoney = Math.Abs(G_SaleHGridInfo.ShopTTLSalesAmt) - G_SaleHGridInfo.SalesItemList.FindAll(p => p.FixedFullOrgPrice && !p.TimesDKGoods).Sum(p => p.FullMarkdownAmt);
            #region 订金
            decimal Dismoney = 0.00M;
            if (CommonSales.AdvanceOrder != null && CommonSales.AdvanceOrder.Count > 0)
            {
                // Only the first AdvanceOrder entry's Value is used as the deposit; any later
                // entries are ignored.
                Dismoney = ConvertData.GetDecimalValue(CommonSales.AdvanceOrder[0].Value);
            }
            // The deposit is subtracted only when the amount is zero or more. 105 with a deposit
            // of 30 gives 75, while a deposit of 200 gives -95, which the caller treats as not
            // positive.
            if (G_SaleHGridInfo.SalesItemList != null && G_SaleHGridInfo.SalesItemList.Count > 0 && totalSalesMoney >= decimal.Zero)
            {
                totalSalesMoney -= Dismoney;
            }
            #endregion 

            return totalSalesMoney;
        }
        #endregion
    }
}
