/*
 * Issues IC cards and manages the issued-card list. It supports two kinds of hardware: an A/B/Z
 * style device reached through the Card API, and a serial reader driven by ICInfo calls. For the
 * serial reader, the fields icdev, st and sec carry the open handle, the last status and the
 * sector between calls. The required order is rf_init, GetSeekCard and GetAuth, then GetReadData
 * and SetWriteCard when writing. Failure paths call rf_exit and reset icdev to 0 only when that
 * call returns 0, so a later click can reopen the port. Backend calls run inside a modal 30-second
 * FrmWaiting, and their results are read only after the dialog closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustMakeCard :BaseForm
    {
        /// <summary>
        /// Key passed to AesDecrypt to recover the sector key stored under IC_ReadKey in the POS
        /// section of the INI file. The connect and write handlers each declare a local with the
        /// same name that shadows this field.
        /// </summary>
        string strkey = "YOUR_AES_KEY";
        /// <summary>
        /// Reader handle returned by rf_init. 0 means no port is held, and only a value above 0 is
        /// treated as a usable device. rf_init is called again only when this is 0, so a handle
        /// kept from an earlier click is reused.
        /// </summary>
        public int icdev;
        /// <summary>
        /// Status of the last ICInfo call, where 0 means success. rf_exit's result is stored here
        /// and decides whether icdev is cleared.
        /// </summary>
        public short st;
        /// <summary>
        /// Sector number, which GetAuth limits to 1 to 15. Data is read from and written to block
        /// sec * 4 + 1, so sector 1 uses block 5 and sector 15 uses block 61.
        /// </summary>
        public int sec;

        /// <summary>
        /// Last ResultMaster from the Card API in the A/B/Z write path. Each step overwrites it, so
        /// after a failure its Result holds the message of the step that failed.
        /// </summary>
        ResultMaster result = null;

        #region IC发卡流程
        public FrmCustMakeCard()
        {
            // The layout is adjusted after InitializeComponent because both helpers change
            // controls that the designer creates.
            InitializeComponent();
            SetBtnStyle();

            #region 设置A,B,Z设备显示界面样式
            // The layout choice depends on the configured IC equipment type and is made once, when
            // the form is built.
            SetABZSConnect();
            #endregion
        }
        /// <summary>
        /// 初始化A,B,Z设备的相关功能显示
        /// </summary>
        private void SetABZSConnect()
        {
            // Types "1" and "2" use the Card API and have no separate connect step. For them the
            // write group moves to the top, grows over the first-step area and gets a taller
            // status label. Any other value restores the two-step connect-then-write layout.
            if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
            {
                groupBox5.Location = new Point(172, 27);
                groupBox5.Size = new Size(513, 578);
                groupBox5.Text = "制卡";
                groupBox6.Size = new Size(475, 352);
                lblResultWriteData.Size = new Size(452, 314);
            }
            else
            {
                groupBox5.Location = new Point(172, 282);
                groupBox5.Size = new Size(513, 323);
                groupBox5.Text = "第二步";
                groupBox6.Size = new Size(475, 84);
                lblResultWriteData.Size = new Size(452, 46);
            }
        }

        private void SetBtnStyle()
        {
            // Each image is loaded only when Utils.GetFilePath returns a non-empty path; otherwise
            // the button keeps its designer look. Every button gets its own Image.FromFile result,
            // so the same file is opened once per button.
            string filepath = "";
            // White title text is set here, and the lines below give the title bar the base form's
            // theme colour.
            lblTitle.ForeColor = Color.White;
            filepath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            if (!string.IsNullOrEmpty(filepath))
            {
                btnDelete.FlatAppearance.BorderSize = 0;
                btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
                btnDelete.BackgroundImage = Image.FromFile(filepath);

                btnActivation.FlatAppearance.BorderSize = 0;
                btnActivation.BackgroundImageLayout = ImageLayout.Stretch;
                btnActivation.BackgroundImage = Image.FromFile(filepath);

                btnSelect.FlatAppearance.BorderSize = 0;
                btnSelect.BackgroundImageLayout = ImageLayout.Stretch;
                btnSelect.BackgroundImage = Image.FromFile(filepath);
            }
            filepath = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(filepath))
            {
                btnCancel.FlatAppearance.BorderSize = 0;
                btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                btnCancel.BackgroundImage = Image.FromFile(filepath);
            }
            // The title and the close picture share the base form's colour so they read as one
            // bar.
            lblTitle.BackColor = base.GetColor();
            btnClose.BackColor = base.GetColor();

            filepath = Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            if (!string.IsNullOrEmpty(filepath))
            {
                btnConnect.FlatAppearance.BorderSize = 0;
                btnConnect.BackgroundImageLayout = ImageLayout.Stretch;
                btnConnect.BackgroundImage = Image.FromFile(filepath);
                // White text is set only together with the blue image, so without the file the
                // connect and write buttons keep black or default text on their designer images.
                btnConnect.ForeColor = Color.White;

                btnWriteData.FlatAppearance.BorderSize = 0;
                btnWriteData.BackgroundImageLayout = ImageLayout.Stretch;
                btnWriteData.BackgroundImage = Image.FromFile(filepath);
                btnWriteData.ForeColor = Color.White;
            }
        }

        #region 退出
        private void btnClose_Click(object sender, EventArgs e)
        {
            // A negative handle means there is nothing to release, so the form just closes. Any
            // other value, including 0, goes through rf_exit first so the reader port is not left
            // open after the form goes.
            if (icdev < 0)
            {
                this.Close();
            }
            else
            {
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                this.Close();
            }
        }
        #endregion

        #region 界面样式设置
        private void FrmCustMakeCard_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The designer gives the form no system border, so a 1-pixel grey line is drawn on
                // all four sides. Drawing errors are swallowed so painting never throws.
                ControlPaint.DrawBorder(e.Graphics,
                this.ClientRectangle,
                     ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                     ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                     ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                     ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception ex)
            { }
        }
        #endregion
        #region 连接设备
        /// <summary>
        /// 连接按钮事件
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // A BaseICReadType of "0" or empty means IC devices are switched off in settings,
                // and the connect attempt stops before touching the port.
                string readType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;
                if (readType == "0" || string.IsNullOrEmpty(readType))
                {
                    DrasaRiaMessageBox.ShowMsg("IC卡设备设置未开启,请前往->硬件设置-IC设备设置开启！");
                    return;
                }
                //得到扇区号
                string sSec = INIFile.GetInstance().IniReadValue("POS", INIType.IC_WriteSection.ToString());
                // The INI stores a zero-based sector, so one is added: a stored "0" gives sector
                // 1, and a missing value also gives 1. GetAuth later replaces sec with the value
                // shown in txtSec.
                sec = string.IsNullOrEmpty(sSec) ? 1 : DataParse.GetInt(sSec) + 1;


                //得到密码
                string spwd = INIFile.GetInstance().IniReadValue("POS", INIType.IC_WritePass.ToString());


                //设置端口
                short port = 0;

                // IC_RemoveBit picks the baud rate: "0" gives 115200, "1" gives 57600, "2" gives
                // 38400 and "3" gives 19200. An empty or unlisted value keeps the 115200 default.
                string sbit = INIFile.GetInstance().IniReadValue("POS", INIType.IC_RemoveBit.ToString());

                int baud = 115200;
                if (!string.IsNullOrEmpty(sbit))
                {
                    if (sbit == "0")
                    {
                        baud = 115200;
                    }
                    else if (sbit == "1")
                    {
                        baud = 57600;
                    }
                    else if (sbit == "2")
                    {
                        baud = 38400;
                    }
                    else if (sbit == "3")
                    {
                        baud = 19200;
                    }
                }

                #region 获取铭文

                // The stored sector key is AES-decrypted with the field key. From here on the
                // local strkey is used, and GetAuth requires its length to be 12.
                string strkey = DrasaRia.Common.JsonFile<string>.AesDecrypt(INIFile.GetInstance().IniReadValue("POS", INIType.IC_ReadKey.ToString()), this.strkey);

                int keylen = strkey.Length;
                // rf_init runs only when no handle is held. Port 0 and the chosen baud rate go
                // straight to the reader library.
                if (icdev == 0)
                {
                    icdev = ICInfo.rf_init(port, baud);
                }
                if (icdev > 0)
                {
                    // GetSeekCard fills txtSnr with the card serial. When it fails it has already
                    // shown a message and released the port, so this handler just returns. GetAuth
                    // with "read" only tests the key, and releases the port once authentication
                    // succeeds.
                    if (GetSeekCard())
                    {

                        GetAuth(strkey, keylen, "read");
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // A non-positive handle is an error code from rf_init. Each listed code is
                    // shown in the step-one status label, except -36, which gets a message box.
                    // Unlisted codes leave the label as it was.
                    if (icdev == 1)
                    {
                        lblResultConnect.Text = "无卡！";
                    }
                    else if (icdev == 2)
                    {
                        lblResultConnect.Text = "CRC校验错！";
                    }
                    else if (icdev == 3)
                    {
                        lblResultConnect.Text = "值溢出！";
                    }
                    else if (icdev == 4)
                    {
                        lblResultConnect.Text = "未验证密码！";
                    }
                    else if (icdev == 5)
                    {
                        lblResultConnect.Text = "奇偶校验错";
                    }
                    else if (icdev == 6)
                    {
                        lblResultConnect.Text = "通讯出错";
                    }
                    else if (icdev == 8)
                    {
                        lblResultConnect.Text = "错误的序列号";
                    }
                    else if (icdev == 10)
                    {
                        lblResultConnect.Text = "验证密码失败";
                    }
                    else if (icdev == 11)
                    {
                        lblResultConnect.Text = "接收的数据位错误";
                    }
                    else if (icdev == 12)
                    {
                        lblResultConnect.Text = "接收的数据字节错误";
                    }
                    else if (icdev == 14)
                    {
                        lblResultConnect.Text = "Transfer错误";
                    }
                    else if (icdev == 15)
                    {
                        lblResultConnect.Text = "写失败";
                    }
                    else if (icdev == 16)
                    {
                        lblResultConnect.Text = "加值失败";
                    }
                    else if (icdev == 17)
                    {
                        lblResultConnect.Text = "减值失败";
                    }
                    else if (icdev == 18)
                    {
                        lblResultConnect.Text = "读失败";
                    }
                    else if (icdev == -10)
                    {
                        lblResultConnect.Text = "PC与读写器通讯错误!";
                    }
                    else if (icdev == -11)
                    {
                        lblResultConnect.Text = "通讯超时!";
                    }
                    else if (icdev == -20)
                    {
                        lblResultConnect.Text = "打开通信口失败!";
                    }
                    else if (icdev == -24)
                    {
                        lblResultConnect.Text = "串口已被占用!";
                    }
                    else if (icdev == -30)
                    {
                        lblResultConnect.Text = "地址格式错误!";
                    }
                    else if (icdev == -31)
                    {
                        lblResultConnect.Text = "该块数据不是值格式!";
                    }
                    else if (icdev == -32)
                    {
                        lblResultConnect.Text = "长度错误!";
                    }
                    else if (icdev == -36)
                    {
                        DrasaRiaMessageBox.ShowMsg("PC没有检测到读写器设备!");
                    }
                    else if (icdev == -40)
                    {
                        lblResultConnect.Text = "值操作失败!";
                    }
                    else if (icdev == -50)
                    {
                        lblResultConnect.Text = "卡中的值不够减!";
                    }

                    // The port is released after any init failure. icdev returns to 0 only when
                    // rf_exit reports success.
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                }
                #endregion
            }
            catch
            {
                // Any exception during connect releases the port and is swallowed, so the click
                // ends without a message.
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
            }
        }
        #endregion
        #region 发卡严敏
        /// <summary>
        /// 写数据事件
        /// </summary>
        private void btnWriteData_Click(object sender, EventArgs e)
        {
            string resultMsg = "";
            // A false result from VerifyLogin blocks card making before any device or backend
            // call. The fixed message is shown, not resultMsg.
            if (!VerifyLogin(ref resultMsg))
            {
                DrasaRiaMessageBox.ShowMsg("商家密码错误或者网络异常,不允许制卡.");
                return;
            }
            if (string.IsNullOrEmpty(txtData.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("卡面号不能为空!");
                txtData.Focus();
                return;
            }
            // ICWriteDate holds the required number of card-face digits: with "8", only an
            // 8-character trimmed entry passes. An empty setting always fails here, and the
            // message then shows whatever GetInt returned.
            var setnum = DataParse.GetInt(SysConfig.GetInstance().SysINIData.ICWriteDate);
            if (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ICWriteDate) || txtData.Text.Trim().Length != setnum)
            {
                DrasaRiaMessageBox.ShowMsg("设置卡面号位数只能" + setnum + "位,请重新输入!");
                return;
            }
            // Types "1" and "2" go through the Card API. Every other type falls through to the
            // serial reader path below.
            if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")//A.B.Z类型设备
            {
                string cardNo = txtData.Text.Trim();
                if (string.IsNullOrEmpty(cardNo))
                {
                    DrasaRiaMessageBox.ShowMsg("请输入卡号!");
                    txtData.Focus();
                    return;
                }
                // iFID receives the chip ID from the first Card API call. It is later stored as
                // the record's chip number and shown in the success text.
                string iFID = string.Empty;
                // IsConnect is the global connection flag for the Card API device; without it no
                // card call is attempted.
                if (SysConfig.GetInstance().IsConnect)
                {
                    // The chain runs strictly in order, each step only after the previous one
                    // returned a non-null successful result. The steps are: request the card (its
                    // Result is the chip ID), read it with the three keys, load the three key
                    // ciphertexts, register the card with the backend, then write the number.
                    result = Card.RequestReadCard();
                    if (result != null && result.IsSusses)
                    {
                        // The chip ID is deep-cloned out of result because result is overwritten
                        // by the next call.
                        iFID = ObjClone<string>.DeepClone(result.Result);
                        result = Card.ReadCard(SysConfig.GetInstance().Key1, SysConfig.GetInstance().Key2, SysConfig.GetInstance().Key3);
                        if (result != null && result.IsSusses)
                        {
                            // All three configured keys must be non-empty before any ciphertext is
                            // loaded. Otherwise nothing is written and a fixed message is shown.
                            if (!string.IsNullOrEmpty(SysConfig.GetInstance().Key1) && !string.IsNullOrEmpty(SysConfig.GetInstance().Key2) && !string.IsNullOrEmpty(SysConfig.GetInstance().Key3))
                            {
                                result = Card.SetCiphertextOne(SysConfig.GetInstance().Key1);
                                if (result != null && result.IsSusses)
                                {
                                    result = Card.SetCiphertextTwo(SysConfig.GetInstance().Key2);
                                    if (result != null && result.IsSusses)
                                    {
                                        result = Card.SetCiphertextThree(SysConfig.GetInstance().Key3);
                                        if (result != null && result.IsSusses)
                                        {
                                            // The backend record is created before the card is
                                            // written. If registration fails nothing is written,
                                            // and IsSuccessMakeCard has already shown its own
                                            // message.
                                            if (IsSuccessMakeCard(cardNo, iFID))
                                            {
                                                // An "F" is appended as an end marker after the
                                                // digits; GetReadData on the serial path cuts
                                                // numbers at the first "F". For example, "12345678"
                                                // is written as "12345678F".
                                                cardNo += "F";

                                                // The write sends the number with its marker; the
                                                // beep below runs only after a successful write, and
                                                // its result simply replaces result.
                                                result = Card.WriteCard(cardNo);
                                                if (result != null && result.IsSusses)
                                                {
                                                    result = Card.DevBeep();
                                                    // The marker is removed again for the success text.
                                                    // txtData accepts only digits, so the only F present
                                                    // is the marker.
                                                    cardNo = cardNo.Replace("F", "");
                                                    lblResultWriteData.Text = "写卡成功,卡号:" + cardNo + ",芯片号:" + iFID;
                                                    DrasaRiaMessageBox.ShowMsg("制卡成功！");
                                                }
                                                else
                                                {
                                                    // A failed write shows the device's message; the
                                                    // backend record created just before is left in
                                                    // place.
                                                    lblResultWriteData.Text = result.Result;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A failure in any of the three ciphertext steps shows
                                            // the device's message and logs the same error text.
                                            lblResultWriteData.Text = result.Result;
                                            TLog.Log.SaveLogByError("写卡(加密)失败!");
                                        }
                                    }
                                    else
                                    {
                                        lblResultWriteData.Text = result.Result;
                                        TLog.Log.SaveLogByError("写卡(加密)失败!");
                                    }
                                }
                                else
                                {
                                    lblResultWriteData.Text = result.Result;
                                    TLog.Log.SaveLogByError("写卡(加密)失败!");
                                }
                            }
                            else
                            {
                                lblResultWriteData.Text = "API卡密文为null,写卡失败!";
                            }
                        }
                        else
                        {
                            lblResultWriteData.Text = result.Result;
                        }
                    }
                    else
                    {
                        lblResultWriteData.Text = result.Result;
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("设备未连接,请检查设备连接状态!");
                }
            }
            else//写卡器
            {

                // The serial path repeats the connect sequence from btnConnect_Click. It
                // authenticates with "write" so the port stays open for reading and writing the
                // card.
                try
                {
                    string readType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;
                    if (readType == "0" || string.IsNullOrEmpty(readType))
                    {
                        DrasaRiaMessageBox.ShowMsg("IC卡设备设置未开启,请前往->硬件设置-IC设备设置开启！");
                        return;
                    }
                    string sSec = INIFile.GetInstance().IniReadValue("POS", INIType.IC_WriteSection.ToString());
                    // Same zero-based to one-based sector rule as on connect; GetAuth again
                    // replaces sec with txtSec's value.
                    sec = string.IsNullOrEmpty(sSec) ? 1 : DataParse.GetInt(sSec) + 1;
                    //密码
                    string spwd = INIFile.GetInstance().IniReadValue("POS", INIType.IC_WritePass.ToString());
                    //设置端口
                    short port = 0;
                    string sbit = INIFile.GetInstance().IniReadValue("POS", INIType.IC_RemoveBit.ToString());
                    int baud = 115200;
                    if (!string.IsNullOrEmpty(sbit))
                    {
                        if (sbit == "0")
                        {
                            baud = 115200;
                        }
                        else if (sbit == "1")
                        {
                            baud = 57600;
                        }
                        else if (sbit == "2")
                        {
                            baud = 38400;
                        }
                        else if (sbit == "3")
                        {
                            baud = 19200;
                        }
                    }

                    #region 获取密文
                    // Same key decryption as on connect, with the local strkey shadowing the
                    // field.
                    string strkey = DrasaRia.Common.JsonFile<string>.AesDecrypt(INIFile.GetInstance().IniReadValue("POS", INIType.IC_ReadKey.ToString()), this.strkey);

                    int keylen = strkey.Length;
                    if (icdev == 0)
                    {
                        icdev = ICInfo.rf_init(port, baud);
                    }
                    if (icdev > 0)
                    {
                        if (GetSeekCard())
                        {
                            // Only a successful write authentication leads to GetReadData, which
                            // reads the card's current content and decides whether SetWriteCard
                            // runs.
                            if (GetAuth(strkey, keylen, "write"))
                            {
                                GetReadData();
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Same error-code mapping as on connect, still written to the step-one
                        // status label.
                        if (icdev == 1)
                        {
                            lblResultConnect.Text = "无卡！";
                        }
                        else if (icdev == 2)
                        {
                            lblResultConnect.Text = "CRC校验错！";
                        }
                        else if (icdev == 3)
                        {
                            lblResultConnect.Text = "值溢出！";
                        }
                        else if (icdev == 4)
                        {
                            lblResultConnect.Text = "未验证密码！";
                        }
                        else if (icdev == 5)
                        {
                            lblResultConnect.Text = "奇偶校验错";
                        }
                        else if (icdev == 6)
                        {
                            lblResultConnect.Text = "通讯出错";
                        }
                        else if (icdev == 8)
                        {
                            lblResultConnect.Text = "错误的序列号";
                        }
                        else if (icdev == 10)
                        {
                            lblResultConnect.Text = "验证密码失败";
                        }
                        else if (icdev == 11)
                        {
                            lblResultConnect.Text = "接收的数据位错误";
                        }
                        else if (icdev == 12)
                        {
                            lblResultConnect.Text = "接收的数据字节错误";
                        }
                        else if (icdev == 14)
                        {
                            lblResultConnect.Text = "Transfer错误";
                        }
                        else if (icdev == 15)
                        {
                            lblResultConnect.Text = "写失败";
                        }
                        else if (icdev == 16)
                        {
                            lblResultConnect.Text = "加值失败";
                        }
                        else if (icdev == 17)
                        {
                            lblResultConnect.Text = "减值失败";
                        }
                        else if (icdev == 18)
                        {
                            lblResultConnect.Text = "读失败";
                        }
                        else if (icdev == -10)
                        {
                            lblResultConnect.Text = "PC与读写器通讯错误!";
                        }
                        else if (icdev == -11)
                        {
                            lblResultConnect.Text = "通讯超时!";
                        }
                        else if (icdev == -20)
                        {
                            lblResultConnect.Text = "打开通信口失败!";
                        }
                        else if (icdev == -24)
                        {
                            lblResultConnect.Text = "串口已被占用!";
                        }
                        else if (icdev == -30)
                        {
                            lblResultConnect.Text = "地址格式错误!";
                        }
                        else if (icdev == -31)
                        {
                            lblResultConnect.Text = "该块数据不是值格式!";
                        }
                        else if (icdev == -32)
                        {
                            lblResultConnect.Text = "长度错误!";
                        }
                        else if (icdev == -36)
                        {
                            DrasaRiaMessageBox.ShowMsg("PC没有检测到读写器设备!");
                        }
                        else if (icdev == -40)
                        {
                            lblResultConnect.Text = "值操作失败!";
                        }
                        else if (icdev == -50)
                        {
                            lblResultConnect.Text = "卡中的值不够减!";
                        }

                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                    }
                    #endregion

                }
                catch
                {
                    // Unlike connect, this catch releases the port and then rethrows, so the
                    // exception leaves the click handler.
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    throw;
                }
            }
        }
        private bool IsSuccessMakeCard(string cardNo, string snrStr)
        {
            // Builds a new card record from the card number and chip ID: a fresh ID, type "0",
            // status 0 as the inline codes describe, and sector "1". It posts the record through
            // DoCustomerICAdd. The result is true only when the dialog reports no message,
            // rm.IsSuccess holds, ErrorMessage is empty and Data.code is "0"; every other outcome
            // returns false.
            bool isSuccess = false;
            CustICCardMaster custICCardMaster = new CustICCardMaster();
            custICCardMaster.id = Utils.GuidToStringID();
            custICCardMaster.storeId = StoreId;
            custICCardMaster.cardNo = cardNo;
            custICCardMaster.cardXpNo = snrStr;
            custICCardMaster.cardType = "0";//0：工本费 1：储值 2：金额 3：折扣 4：套餐 5：赠品券
            custICCardMaster.cardSec = "1";
            custICCardMaster.cardStatus = 0;//0：正常 1：已激活
            custICCardMaster.isDelete = 0;
            custICCardMaster.createdById = StaffId;
            custICCardMaster.createdByName = StaffName;
            custICCardMaster.createdTime = SysConfig.CurrentDateTimeString;
            ResultModel<CustReturnData> rm = null;
            // The backend call runs inside the waiting dialog's delegate. rm is captured there and
            // read only after ShowDialog returns.
            FrmWaiting myfrm = new FrmWaiting((obj, args) =>
            {
                rm = CustomerBLL.GetInstance().DoCustomerICAdd(custICCardMaster);

            }, 30, "正在制卡中,请稍后...", false, true);
            myfrm.StartPosition = FormStartPosition.CenterScreen;
            myfrm.ShowDialog(this);

            // A non-empty Message from the waiting dialog is taken as failure of the background
            // call, and rm is not inspected.
            if (!string.IsNullOrEmpty(myfrm.Message))
            {
                TLog.Log.SaveLogByBusiness(myfrm.Message);
                DrasaRiaMessageBox.ShowMsg(myfrm.Message);
                myfrm.Dispose();
                myfrm = null;
                // The dialog is disposed and a full collection is forced after each use, on both
                // the failure path and the normal path.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return isSuccess;
            }
            myfrm.Dispose();
            myfrm = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // A short pause follows the dialog before results are used; the same pattern comes
            // after every FrmWaiting in this form.
            Thread.Sleep(50);

            if (!rm.IsSuccess)
            {
                TLog.Log.SaveLogByBusiness(rm.ErrorMessage);
                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                return isSuccess;
            }
            if (!string.IsNullOrEmpty(rm.ErrorMessage))
            {
                lblResultWriteData.Text = rm.ErrorMessage;
                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                return isSuccess;
            }
            // Only code "0" means the record was created. Any other code returns false without a
            // message.
            if (rm.Data.code.Equals("0"))
            {
                return true;
            }
            return isSuccess;
        }

        private void SetWriteCard()
        {
            // Writes the card number to block sec * 4 + 1 of the card already selected and
            // authenticated on icdev, then registers it with the backend. It expects GetSeekCard
            // and GetAuth("write") to have run first. On success, on a write failure and on an
            // exception it releases the port.
            try
            {
                //密码
                string spwd = SysConfig.GetInstance().G_BaseParamConfig.BaseICPass;
                // BaseICPass is appended after the marker only when IsIcPass is "1"; GetReadData
                // looks for the same text in what it reads back.
                int i = 0;
                byte[] buffer = new byte[16];
                byte[] sWriteData = new byte[16];
                string sLineNo = INIFile.GetInstance().IniReadValue("POS", INIType.IC_ReadWirteCardNoLen.ToString());
                // A second length check, this time against IC_ReadWirteCardNoLen from the INI
                // rather than ICWriteDate. Both checks must pass for a write to go ahead. lblDate
                // shows this INI value.
                if (txtData.TextLength != DataParse.GetInt(sLineNo))
                {
                    lblResultWriteData.Text = "请正确输入卡面号数据，数据长度不对！";
                    return;
                }
                //如果勾选 重置IC卡密码
                string temp1 = txtData.Text;
                if (SysConfig.GetInstance().SysINIData.IsIcPass == "1")
                {
                    temp1 = temp1 + "F" + spwd;
                }
                else
                {
                    temp1 = temp1 + "F";
                }
                // The block text is padded to 16 hex characters: "12345678" becomes "12345678F",
                // then "12345678F0000000". With IsIcPass "1" and password "AB12" it is
                // "12345678FAB12000". PadRight never shortens text that is already longer.
                temp1 = temp1.PadRight(16, '0');
                // The loop stops at the first character outside 0-9, a-f and A-F. i reaches the
                // length only when every character is a hex digit.
                for (i = 0; i < temp1.Length; i++)
                {
                    if (temp1[i] < '0' || temp1[i] > '9')
                        if (temp1[i] < 'a' || temp1[i] > 'f')
                            if (temp1[i] < 'A' || temp1[i] > 'F')
                                break;
                }
                if (i != temp1.Length)
                {
                    lblResultWriteData.Text = "数据必须为十六进制数！";
                    return;
                }
                // a_hex turns the hex text into the binary buffer that rf_write takes.
                ICInfo.a_hex(System.Text.Encoding.ASCII.GetBytes(temp1), buffer, 16);

                // Writes one block in the authenticated sector: sector 1 gives block 5.
                st = ICInfo.rf_write(icdev, sec * 4 + 1, buffer);
                if (st == 0)
                {

                    // The record is sent to the backend only after the card write returns 0, with
                    // the serial from txtSnr as the chip number.
                    CustICCardMaster custICCardMaster = new CustICCardMaster();
                    custICCardMaster.id = Utils.GuidToStringID();
                    custICCardMaster.storeId = StoreId;
                    custICCardMaster.cardNo = txtData.Text;
                    custICCardMaster.cardXpNo = txtSnr.Text;
                    custICCardMaster.cardType = "0";//0：工本费 1：储值 2：金额 3：折扣 4：套餐 5：赠品券
                    custICCardMaster.cardSec = "1";
                    custICCardMaster.cardStatus = 0;//0：正常 1：已激活
                    custICCardMaster.isDelete = 0;
                    custICCardMaster.createdById = StaffId;
                    custICCardMaster.createdByName = StaffName;
                    custICCardMaster.createdTime = SysConfig.CurrentDateTimeString;

                    ResultModel<CustReturnData> rm = null;
                    FrmWaiting myfrm = new FrmWaiting((obj, args) =>
                    {
                        rm = CustomerBLL.GetInstance().DoCustomerICAdd(custICCardMaster);

                    }, 30, "正在制卡中,请稍后...", false, true);
                    myfrm.StartPosition = FormStartPosition.CenterScreen;
                    myfrm.ShowDialog(this);

                    if (!string.IsNullOrEmpty(myfrm.Message))
                    {
                        TLog.Log.SaveLogByBusiness(myfrm.Message);
                        DrasaRiaMessageBox.ShowMsg(myfrm.Message);
                        myfrm.Dispose();
                        myfrm = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        return;
                    }
                    myfrm.Dispose();
                    myfrm = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(50);

                    // On a failed backend call the error text goes only to the log, a fixed
                    // message is shown and the port is released.
                    if (!rm.IsSuccess)
                    {
                        TLog.Log.SaveLogByBusiness(rm.ErrorMessage);
                        DrasaRiaMessageBox.ShowMsg("制卡失败！请稍后再试.", "提示");

                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                        return;
                    }
                    // A non-empty ErrorMessage is shown in the write status label and in a message
                    // box.
                    if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        lblResultWriteData.Text = rm.ErrorMessage;
                        DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                        return;
                    }
                    // Only code "0" counts as made; the port is released after success.
                    if (rm.Data.code.Equals("0"))//制卡成功
                    {
                        lblResultWriteData.Text = "制卡成功！";
                        DrasaRiaMessageBox.ShowMsg("制卡成功！");

                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                    }
                }
                else
                {
                    // A non-zero rf_write status means the block was not written, and no backend
                    // record is created.
                    lblResultWriteData.Text = "制卡失败！";
                    DrasaRiaMessageBox.ShowMsg("制卡失败！");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                }
            }
            catch
            {
                // Exceptions release the port and are swallowed.
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
            }
        }
        #endregion
        #region 查询卡列表
        private void FrmCustMakeCard_Load(object sender, EventArgs e)
        {
            // Page size 12 replaces the designer's 20 before the first query. lblDate then shows
            // the required digit count read from IC_ReadWirteCardNoLen.
            this.pagerControl1.PageSize = 12;
            this.pagerControl1.PageIndex = 1;
            string sLineNo = INIFile.GetInstance().IniReadValue("POS", INIType.IC_ReadWirteCardNoLen.ToString());
            lblDate.Text = DataParse.GetInt(sLineNo) + "位数";


            //得到扇区号
            string sSec = INIFile.GetInstance().IniReadValue("POS", INIType.IC_WriteSection.ToString());
            // txtSec is filled with the one-based sector, derived the same way as sec: stored "0"
            // shows 1, and a missing value shows 1. GetAuth reads sec back from this box.
            if (string.IsNullOrEmpty(sSec))
            {
                txtSec.Text = "1";
            }
            else
            {
                txtSec.Text = (DataParse.GetInt(sSec) + 1).ToString();
            }
            // Subscribed in Load, so each page change re-runs the query with the current search
            // text and the pager's new PageIndex.
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_changePage);
        }
        private void pagerControl1_changePage(object sender, EventArgs e)
        {
            string cardNo = txtCardNo.Text.Trim();
            GetCardList(cardNo);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 is the card list tab, because the designer adds tabPage3 second; switching
            // to it focuses the search box and reloads the list.
            if (tabControl1.SelectedIndex == 1)
            {
                txtCardNo.Focus();
                string cardNo = txtCardNo.Text.Trim();
                GetCardList(cardNo);
            }
        }

        private void txtData_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, Enter and backspace (8) and blocks everything else. This keeps
            // the card number free of the "F" marker and other hex letters.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != '\r' && e.KeyChar != 8)
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// 寻卡
        /// </summary>
        /// <returns></returns>
        private bool GetSeekCard()
        {

            // Finds one card on the open handle: it resets the RF field, requests a card, runs
            // anticollision to get the serial, then selects the card. It returns true with txtSnr
            // filled, or false after showing a message and releasing the port. Exceptions release
            // the port and are rethrown.
            try
            {
                ushort TagType = 0;
                byte Snr_Len = 0;
                UInt32 Snr = 0;
                // rf_reset's status is not checked; the request that follows reports any problem.
                ICInfo.rf_reset(icdev, 3);
                // Mode 1 and TagType go straight to the reader library; TagType is not used
                // afterwards.
                st = ICInfo.rf_request(icdev, 1, ref TagType);
                if (st != 0)
                {
                    lblResultConnect.Text = "'没有检测到卡片'或'读写器通讯错误'!";
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                //防冲突
                st = ICInfo.rf_anticoll(icdev, 0, ref Snr);
                if (st != 0)
                {
                    lblResultConnect.Text = "'没有检测到卡片'或'读写器通讯错误'!";
                    //用完后要释放端口
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                #region ID卡原始字符
                string snrStr = "";
                // The serial is formatted as upper-case hex without padding, so 305419896 becomes
                // "12345678".
                snrStr = Snr.ToString("X");
                TLog.Log.SaveLogByElec("ID卡原始字符从左边读取序列:" + snrStr);
                // When IdReverse is "1", the hex text is reordered through
                // Utils.IcChangeCharPositionByRight, and both forms are logged.
                if (SysConfig.GetInstance().SysINIData.IdReverse.Equals("1"))
                {
                    snrStr = Utils.IcChangeCharPositionByRight(snrStr);
                    TLog.Log.SaveLogByElec("ID卡原始字符从右边读取后序列:" + snrStr);
                }

                #endregion
                // A beep of length 10 sounds only when IcSoundBees is "1".
                if (SysConfig.GetInstance().SysINIData.IcSoundBees == "1")
                {
                    ICInfo.rf_beep(icdev, 10);
                }
                // txtSnr is set before rf_select, so it shows the serial even when selection
                // fails.
                this.txtSnr.Text = snrStr;
                // Selection uses the numeric Snr, not the possibly reordered string.
                st = ICInfo.rf_select(icdev, Snr, ref Snr_Len);
                if (st != 0)
                {
                    lblResultConnect.Text = "'没有检测到卡片'或'读写器通讯错误'!";
                    //用完后要释放端口
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                return true;
            }
            catch
            {
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                throw;
            }
        }
        /// <summary>
        /// 认证
        /// </summary>
        private bool GetAuth(string skey, int keylen, string type)
        {
            // Checks the key, the sector and the hex format, then loads the key for sec and
            // authenticates with key mode 0. Every failure writes to the step-one label, releases
            // the port and returns false; exceptions do the same instead of throwing. With type
            // "read" the port is also released on success, while any other type leaves it open for
            // the caller.
            try
            {
                byte[] key1 = new byte[12];
                byte[] key = new byte[6];
                int i = 0;
                // keylen is the length of the caller's decrypted key; 12 hex characters make the 6
                // bytes of key.
                if (keylen != 12)
                {
                    lblResultConnect.Text = "扇区密码必须是12位!";
                    //用完后要释放端口
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                if (txtSec.TextLength < 1)
                {
                    lblResultConnect.Text = "请输入扇区号！";
                    //用完后要释放端口
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // sec is replaced here by txtSec's value, whatever the caller derived from the
                // INI. Non-numeric text throws and lands in the catch.
                sec = Convert.ToInt32(txtSec.Text, 10);
                // Valid sectors are 1 to 15, so 0 and 16 are both rejected.
                if (sec < 1 || sec > 15)
                {
                    lblResultConnect.Text = "扇区号不正确！";
                    //用完后要释放端口
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // Same hex scan as in SetWriteCard: i equals keylen only if all 12 characters are
                // hex digits.
                for (i = 0; i < keylen; i++)
                {
                    if (skey[i] < '0' || skey[i] > '9')
                        if (skey[i] < 'a' || skey[i] > 'f')
                            if (skey[i] < 'A' || skey[i] > 'F')
                                break;
                }
                if (i != keylen)
                {
                    lblResultConnect.Text = "密码必须为十六进制数！";
                    //用完后要释放端口
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // The 12 hex characters become the 6-byte key.
                ICInfo.a_hex(System.Text.Encoding.ASCII.GetBytes(skey), key, 12);

                // The key goes into slot 0 for sector sec, and rf_authentication below uses the
                // same mode and sector.
                st = ICInfo.rf_load_key(icdev, 0, sec, key);

                if (st != 0)
                {
                    lblResultConnect.Text = "装载密码失败！";
                    //用完后要释放端口
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                st = ICInfo.rf_authentication(icdev, 0, sec);
                if (st != 0)
                {
                    lblResultConnect.Text = "认证失败";
                    //用完后要释放端口
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                if (type == "read")
                {
                    lblResultConnect.Text = "连接成功(认证)！";
                    //用完后要释放端口
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                }
                return true;
            }
            catch
            {
                //用完后要释放端口
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                return false;
            }
        }

        private void GetReadData()
        {
            // Reads block sec * 4 + 1 of the authenticated card to see whether it already holds a
            // number. It then checks the entered number against the backend and calls SetWriteCard
            // only when the backend reports it unused. Paths that stop without writing release the
            // port, except declining the overwrite prompt. Exceptions release it and are rethrown.
            try
            {
                int i = 0;
                string setnum = INIFile.GetInstance().IniReadValue("POS", INIType.IC_ReadWirteCardNoLen.ToString());
                var cardnum = DataParse.GetInt(setnum);
                byte[] buffer = new byte[16];
                byte[] sWriteData = new byte[32];
                // Both buffers are cleared before use, so bytes not filled by the read or the
                // conversion are 0.
                for (i = 0; i < 16; i++)
                {
                    buffer[i] = 0x00;
                }
                for (i = 0; i < 32; i++)
                {
                    sWriteData[i] = 0x00;
                }
                st = ICInfo.rf_read(icdev, sec * 4 + 1, buffer);
                if (st == 0)
                {
                    // hex_a expands the 16 bytes to 32 hex characters. retStr is that text, for
                    // example starting "12345678F0000000" for a card written by SetWriteCard.
                    ICInfo.hex_a(buffer, sWriteData, 16);
                    string retStr = System.Text.Encoding.ASCII.GetString(sWriteData);
                    //密码
                    string resPass = SysConfig.GetInstance().G_BaseParamConfig.BaseICPass;
                    // With IsIcPass "1" a password must be configured; without one the method
                    // stops here, before any backend check.
                    if (string.IsNullOrEmpty(resPass))
                    {
                        if (SysConfig.GetInstance().SysINIData.IsIcPass == "1")
                        {
                            DrasaRiaMessageBox.ShowMsg("未设置卡密码！");
                            st = ICInfo.rf_exit(icdev);
                            if (st == 0)
                            {
                                icdev = 0;
                            }

                            return;
                        }
                    }
                    // && binds tighter than ||. A card counts as already written when IsIcPass is
                    // "1" and the text contains both the password and an "F", or when IsIcPass is
                    // not "1" and it contains an "F".
                    if (SysConfig.GetInstance().SysINIData.IsIcPass == "1" && retStr.Contains(resPass) && retStr.Contains("F") || SysConfig.GetInstance().SysINIData.IsIcPass != "1" && retStr.Contains("F"))
                    {
                        // The old number is everything before the first "F", so "12345678F0000000"
                        // gives "12345678".
                        string retStr1 = retStr.Substring(0, retStr.IndexOf("F"));
                        // GetCardNoIsExit looks up the newly entered number, not the one already
                        // on the card: 0 means free, 1 means taken, 2 means an error.
                        int res = GetCardNoIsExit(txtData.Text.Trim());
                        #region 新增发卡
                        //res == 0 未发过卡
                        if (res == 0)
                        {
                            // A card that already holds a number is overwritten only after the
                            // user confirms the prompt, which shows the old number.
                            if (DrasaRiaMessageBox.ShowConfirmMsg("此卡已制过卡,卡号为[" + retStr1 + "]，是否覆盖", "IC卡") == DialogResult.Yes)
                            {
                                this.SetWriteCard();
                            }
                            else
                            {
                                return;
                            }
                        }
                        else if (res == 1)
                        {
                            DrasaRiaMessageBox.ShowMsg("卡号已存在，请重新输入!");
                            lblResultWriteData.Text = "卡号已存在，请重新输入!";
                            //用完后要释放端口
                            st = ICInfo.rf_exit(icdev);
                            if (st == 0)
                            {
                                icdev = 0;
                            }
                            return;
                        }
                        else
                        {

                            //用完后要释放端口
                            st = ICInfo.rf_exit(icdev);
                            if (st == 0)
                            {
                                icdev = 0;
                            }
                            return;
                        }
                    }
                    else
                    {
                        // A card without the marker is written straight away when the entered
                        // number is free.
                        int res = GetCardNoIsExit(txtData.Text.Trim());

                        //res == 0 未发过卡
                        if (res == 0)
                        {
                            SetWriteCard();
                        }
                        else if (res == 1)
                        {
                            DrasaRiaMessageBox.ShowMsg("卡号已存在，请重新输入!");

                            //用完后要释放端口
                            st = ICInfo.rf_exit(icdev);
                            if (st == 0)
                            {
                                icdev = 0;
                            }
                            return;
                        }
                        else
                        {
                            //用完后要释放端口
                            st = ICInfo.rf_exit(icdev);
                            if (st == 0)
                            {
                                icdev = 0;
                            }
                            return;
                        }
                    }
                    #endregion
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("'没有检测到卡片'或'读写器通讯错误'!");
                    //用完后要释放端口
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                }
            }
            catch
            {
                //用完后要释放端口
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                throw;
            }
        }

        /// <summary>
        /// 是否已制卡
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        private int GetCardNoIsExit(string cardNo)
        {
            // Maps the backend lookup to a small code. It returns 0 for a successful call with
            // code "0" and empty data (number unused), and 1 for the same with data present
            // (number taken). A failed call, an error message or any other code gives 2; the first
            // two of those also show a message.
            ResultModel<ResultComDataBinDing> rm = null;
            rm = CustomerBLL.GetInstance().GetICCardIsExit(StoreId, cardNo);
            if (!rm.IsSuccess)
            {
                TLog.Log.SaveLogByBusiness(rm.ErrorMessage);
                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                return 2;
            }
            if (!string.IsNullOrEmpty(rm.ErrorMessage))
            {
                lblResultWriteData.Text = rm.ErrorMessage;
                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                return 2;
            }



            if (rm.Data.code.Equals("0"))
            {
                if (rm.Data.data == "" || rm.Data.data == null)
                {
                    return 0;
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                return 2;

            }

        }

       
        /// <summary>
        /// 获取卡列表
        /// </summary>
        private void GetCardList(string cardno)
        {
            // Fetches one page for the search text and store inside a 30-second FrmWaiting, using
            // the pager's current size and index, then binds it through SetGridDataC.
            DataTable dt = null;
            int count = 0;
            string cardNo = cardno;
            ResultModel<ResultComData> result = null;
            FrmWaiting myfrm = new FrmWaiting((obj, args) =>
            {
                result = CustomerBLL.GetInstance().GetCardList(cardNo, StoreId, this.pagerControl1.PageSize, this.pagerControl1.PageIndex);

            }, 30, "正在查询卡号信息,请稍后...", false, true);
            myfrm.StartPosition = FormStartPosition.CenterScreen;
            myfrm.ShowDialog(this);

            if (!string.IsNullOrEmpty(myfrm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(myfrm.Message);
                myfrm.Dispose();
                myfrm = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            myfrm.Dispose();
            myfrm = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);
            // A failed call shows a fixed message; the grid keeps its previous rows.
            if (!result.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("查询卡号信息失败", "提示");
                return;
            }
            if (result != null && result.IsSuccess && result.Data != null && result.Data.code.Equals("0"))
            {
                // A total of 0 clears the grid and returns before DrawControl is called.
                if (result.Data.total == 0)
                {
                    dgvCard.RowTemplate.Height = 38;
                    dgvCard.DataSource = null;
                    return;
                }
                // records is JSON turned into a DataTable of CustICCardMaster fields. total is the
                // full record count that the pager uses to draw its page buttons.
                dt = JsonFile<CustICCardMaster>.JsonToDataTable(result.Data.records);
                count = result.Data.total;
                SetGridDataC(dt, count);
            }
        }
        /// <summary>
        /// Lets SetGridDataC re-enter itself through Invoke when it is called off the UI thread.
        /// </summary>
        private delegate void DataBindGrid(DataTable dt, int count);
        private void SetGridDataC(DataTable dt, int count)
        {
            if (InvokeRequired)
            {
                Invoke(new DataBindGrid(SetGridDataC), dt, count);
                return;
            }
            // Adds the LineNo column that the grid's number column binds to, numbering across
            // pages. On page 2 with 12 rows per page, the first row gets (2 - 1) * 12 + 0 + 1 =
            // 13.
            if (dt != null)
            {
                DataColumn colSort = new DataColumn();
                colSort.ColumnName = "LineNo";
                dt.Columns.Add(colSort);
                for (int i = 0; dt != null && i < dt.Rows.Count; i++)
                {
                    dt.Rows[i]["LineNo"] = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize + i + 1;
                }
            }

            dgvCard.RowTemplate.Height = 38;
            // The source is cleared and the grid refreshed before rebinding, so the new table
            // fully replaces the old binding.
            dgvCard.DataSource = null;
            dgvCard.Refresh();
            dgvCard.DataSource = dt;
            // DrawControl redraws the pager from the total count.
            this.pagerControl1.DrawControl(count);
        }
        /// <summary>
        /// 删除卡信息
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the selected row's card by its hidden id after confirmation, then reloads
            // the list on code "0". Codes "1" and "2" show the backend's msg. A dialog message or
            // a failed call shows a fixed failure message.
            string ids = "";
            string cardNo = "";
            if (dgvCard.CurrentRow == null)
            {
                return;
            }
            int rowIndex = dgvCard.CurrentRow.Index;
            // Cells are looked up by column name; the id column is hidden but still bound, so its
            // value is available here.
            ids = dgvCard.Rows[rowIndex].Cells["id"].Value.ToString();
            cardNo = dgvCard.Rows[rowIndex].Cells["cardNo"].Value.ToString();
            if (DrasaRiaMessageBox.ShowConfirmMsg("确认删除卡面号为[" + cardNo + "]的记录吗?", "IC卡") == DialogResult.Yes)
            {
                ResultModel<ResultComDataBinDing> rmodel = null;
                FrmWaiting myfrm = new FrmWaiting((obj, args) =>
                {
                    rmodel = CustomerBLL.GetInstance().DelICCard(ids, StoreId);

                }, 30, "正在删除IC卡信息，请稍后...", false, true);
                myfrm.StartPosition = FormStartPosition.CenterScreen;
                myfrm.ShowDialog(this);

                if (!string.IsNullOrEmpty(myfrm.Message))
                {
                    TLog.Log.SaveLogByError("删除卡号失败：" + myfrm.Message);
                    DrasaRiaMessageBox.ShowMsg("删除卡号失败");
                    myfrm.Dispose();
                    myfrm = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    return;
                }
                myfrm.Dispose();
                myfrm = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(50);
                if (!rmodel.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("删除卡号失败");
                    return;
                }
                if (rmodel.IsSuccess)
                {

                    if (rmodel.Data.code.Equals("0"))//删除卡号成功
                    {
                        DrasaRiaMessageBox.ShowMsg("删除卡号成功");
                        string cardNo0 = txtCardNo.Text.Trim();
                        GetCardList(cardNo0);
                    }

                    if (rmodel.Data.code.Equals("1")
                        || rmodel.Data.code.Equals("2"))
                    {
                        // The backend's own msg is logged and shown, with the form's Text as
                        // caption.
                        TLog.Log.SaveLogByError(string.Format("删除会员失败：" + rmodel.Data.msg));
                        DrasaRiaMessageBox.ShowMsg(rmodel.Data.msg, this.Text);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// 卡激活
        /// </summary>
        private void btnActivation_Click(object sender, EventArgs e)
        {
            // Activates the selected row's card by number after confirmation. The record sent
            // carries only the store, card number, status 1 and the current staff as activator. On
            // code "0" the list is reloaded, and status texts also go to the write tab's label.
            string cardNo = "";
            if (dgvCard.CurrentRow == null)
            {
                return;
            }
            int rowIndex = dgvCard.CurrentRow.Index;
            cardNo = dgvCard.Rows[rowIndex].Cells["cardNo"].Value.ToString();
            if (DrasaRiaMessageBox.ShowConfirmMsg("确认激活卡面号为[" + cardNo + "]的IC卡吗?", "IC卡") == DialogResult.Yes)
            {
                CustICCardMaster custICCardMaster = new CustICCardMaster();
                custICCardMaster.storeId = StoreId;
                custICCardMaster.cardNo = cardNo;
                custICCardMaster.cardStatus = 1;
                custICCardMaster.activeById = StaffId;
                custICCardMaster.activeByName = StaffName;

                ResultModel<CustReturnData> rm = null;
                FrmWaiting myfrm = new FrmWaiting((obj, args) =>
                {
                    rm = CustomerBLL.GetInstance().DoCustomerICActivation(custICCardMaster);

                }, 30, "正在激活中,请稍后...", false, true);
                myfrm.StartPosition = FormStartPosition.CenterScreen;
                myfrm.ShowDialog(this);

                if (!string.IsNullOrEmpty(myfrm.Message))
                {
                    TLog.Log.SaveLogByBusiness(myfrm.Message);
                    DrasaRiaMessageBox.ShowMsg(myfrm.Message);
                    myfrm.Dispose();
                    myfrm = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    return;
                }
                myfrm.Dispose();
                myfrm = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(50);
                if (!rm.IsSuccess)
                {
                    TLog.Log.SaveLogByBusiness(rm.ErrorMessage);
                    DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage, "提示");
                    return;
                }
                if (!string.IsNullOrEmpty(rm.ErrorMessage))
                {
                    lblResultWriteData.Text = rm.ErrorMessage;
                    DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                    return;
                }
                if (rm.Data.code.Equals("0"))//激活成功
                {
                    lblResultWriteData.Text = "激活成功！";
                    DrasaRiaMessageBox.ShowMsg("激活成功！");
                    string cardNo0 = txtCardNo.Text.Trim();
                    GetCardList(cardNo0);
                }
            }
        }
        #endregion
        private void FrmCustMakeCard_KeyDown(object sender, KeyEventArgs e)
        {
            // Shortcut keys match the button captions: F1 activates, Delete deletes, Enter
            // queries, and Escape goes through btnClose_Click so the reader port is released.
            // Keys.Cancel triggers btnCancel.
            if (e.KeyCode == Keys.F1)
            {
                btnActivation.PerformClick();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                btnDelete.PerformClick();
            }
            else if (e.KeyCode == Keys.Cancel)
            {
                btnCancel.PerformClick();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                btnSelect.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Null sender and args are passed because btnClose_Click uses neither.
                this.btnClose_Click(null, null);
            }

        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the form directly, with no rf_exit call.
            this.Close();
        }
        #region 界面样式设置

        private void FrmCustMakeCard_Shown(object sender, EventArgs e)
        {
            // Grid colours and the header font are set once the form is visible, replacing the
            // designer's alternating-row colour. The search box watermark is also set here.
            dgvCard.EnableHeadersVisualStyles = false;

            dgvCard.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");

            dgvCard.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            dgvCard.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 14, FontStyle.Bold);
            btnDelete.ForeColor = Color.White;
            btnActivation.ForeColor = Color.White;
            btnSelect.ForeColor = Color.White;
            TextBoxTool.SetWatermark(txtCardNo, "卡号");
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Searches with the trimmed text and keeps the pager's current page index.
            string cardNo = txtCardNo.Text.Trim();
            GetCardList(cardNo);
        }
        #endregion

        #endregion IC发卡流程
    }
}
