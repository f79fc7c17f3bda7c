/*
 * Polls a card reader on a timer, turns what it reads into a card number and shows the matching
 * customer's name, available balance and status. The constructor needs the login configuration; it
 * either connects the device through LinkDevice or starts the timer directly, and without that
 * configuration nothing polls. Each tick calls readCardExend, which finds a card and derives the
 * number in one of two ways. It stops the timer and, for a number different from lastCard, calls
 * QueryCust. QueryCust runs the lookup behind a modal waiting form, fills the labels, restarts the
 * timer and clears CardICNo and CardCore, the card state the two methods share.
 */
using System;
using DrasaRia.Device;
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.ABYXFJ;
using System.Text;
using DrasaRia.API;
using Newtonsoft.Json;
using DrasaRia.TLog;
using DrasaRia.TControl;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Pay;

namespace DrasaRia
{
    /// <summary>
    /// 云消费机里面的查询卡
    /// </summary>
    public partial class FrmQueryCard : BaseForm
    {
        /// <summary>
        /// Set to true only when the login configuration exists; that is also the only constructor
        /// path that starts polling.
        /// </summary>
        public bool isLong = false;
        private byte block;
        private byte block3;
        private byte block5;
        private byte block1;
        /// <summary>
        /// Card number shown in the text box and the chip serial sent with the query; readCardExend
        /// fills both and QueryCust clears both after every lookup.
        /// </summary>
        string CardICNo = string.Empty, CardCore = string.Empty;
        /// <summary>
        /// Last card number queried, used to skip repeat lookups. In the shown code it is reset
        /// only here, so presenting the same card again just restarts the timer until a different
        /// card is read.
        /// </summary>
        public string lastCard = string.Empty;
        public string xfjStoreCode = string.Empty;
        private string cardPwd = string.Empty;
        public string readCustChipWay = string.Empty;
        public string readCustICSort = string.Empty;
        private byte sector = 1;
        public FrmQueryCard()
        {
            InitializeComponent();
            lastCard = string.Empty;
            // With sector 1 these evaluate to block 5, block3 13, block5 21 and block1 5.
            block = (byte)(sector * 4 + 1);
            block3 = (byte)(sector * 12 + 1);
            block5 = (byte)(sector * 20 + 1);
            block1 = (byte)(sector * 4 + 1);
            if (APICommonData.ABYXFJLogConfig != null)
            {
                isLong = true;
                // Trimmed card secret; in the keyed read mode it is the source of the read key and
                // of both key strings built from it.
                cardPwd = APICommonData.ABYXFJLogConfig.xfjCardSecret.Trim();
                xfjStoreCode = APICommonData.ABYXFJLogConfig.storeSysCode;
                if (APICommonData.ABYXFJLogConfig.storeParamMap != null)
                {
                    // These stay empty when storeParamMap is null, which makes readCardExend use
                    // the keyed read mode, because only "1" selects direct mode.
                    readCustChipWay = APICommonData.ABYXFJLogConfig.storeParamMap.ReadCustChipWay;
                    readCustICSort = APICommonData.ABYXFJLogConfig.storeParamMap.ReadCustICSort;
                }
                // The connection flag lives in the shared SysConfig instance, so a device already
                // connected elsewhere is not reconnected here; polling starts at once at 950 ms.
                if (SysConfig.GetInstance().IsConnect == false)
                {
                    //连接设备
                    LinkDevice();
                }
                else
                {
                    tiReadCard.Interval = 950;
                    tiReadCard.Start();
                    label4.Text = "连接设备成功";
                }
            }
            else
            {
                // No configuration means no timer, so the form only displays this failure status.
                label4.Text = "消费机登录验证失败";
                isLong = false;
            }
        }
        /// <summary>
        /// 窗口显示 设置水印
        /// </summary>
        private void FrmQueryCard_Shown(object sender, EventArgs e)
        {
            // Sets the prompt shown while the card number box is empty; the title colour comes
            // from the base form's GetColor.
            TextBoxTool.SetWatermark(txtPayCode, "请刷卡");
            pnlTitle.BackColor = GetColor();
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Stopping the timer first keeps a pending tick from reading the card while the form
            // closes.
            tiReadCard.Stop();//关闭定时开关
            this.Close();
        }

        /// <summary>
        /// 绘制边框线
        /// </summary>
        private void tbpHome_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel gray border around the form's client area each time the full-size
            // table panel paints; drawing errors are ignored.
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                System.Drawing.ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 计时器,动态读取IC卡.
        /// </summary>
        private void tiReadCard_Tick(object sender, EventArgs e)
        {
            //读到卡后获取卡余额以及会员信息,并显示余额及姓名
            readCardExend();
        }
        /// <summary>
        /// 执行刷卡操作
        /// </summary>
        public void readCardExend()
        {
            try
            {
                // Does nothing while the device is not connected, so ticks before a successful
                // connection are harmless.
                if (SysConfig.GetInstance().IsConnect == true)
                {
                    string CardNo = string.Empty;
                    ResultMaster result = null;
                    result = Card.RequestReadCard();//IC卡请求读卡(MF天线射频寻卡)
                    // A failed card request is logged and returns with the timer still running, so
                    // polling simply tries again on the next tick.
                    if (result != null && result.IsSusses == true)
                    {//准备读卡
                        CardNo = CommonClone.ObjClone<string>.DeepClone(result.Result);
                        if (!string.IsNullOrEmpty(CardNo))
                        {
                            // Direct mode derives the number from the chip serial itself. Example
                            // with serial "01020304": when the order setting is "1", CardCore
                            // becomes "04030201" and the number is Hex2Ten("01020304") = 16909060.
                            // Otherwise the serial is reversed before conversion, giving 67305985,
                            // and CardCore keeps "01020304".
                            if (readCustChipWay == "1")
                            {
                                //1：直读模式
                                if (readCustICSort == "1")//0：高位在前，1：低位在前，
                                {
                                    //两两逆序编码
                                    string strCore = IcChangeCharPositionByRight(CardNo);
                                    //把逆序后的卡芯号再逆序,然后转十进制
                                    string cardNoHex = Hex2Ten(IcChangeCharPositionByRight(strCore));
                                    Card.DevBeep();
                                    // The timer is stopped before the lookup so no tick reads the
                                    // card during the modal query; QueryCust or the else branch
                                    // below restarts it.
                                    this.tiReadCard.Stop();//禁止读卡
                                    this.txtPayCode.Text = cardNoHex;
                                    CardICNo = txtPayCode.Text;
                                    CardCore = strCore;//卡芯号
                                    txtPayCode.SelectAll();
                                    // An empty number (Hex2Ten returns "" on error) or a repeat of
                                    // lastCard skips the query and only resumes polling.
                                    if (CardICNo != "" && !string.IsNullOrEmpty(CardICNo) && lastCard != CardICNo)
                                    {
                                        lastCard = CardICNo;
                                        QueryCust();
                                    }
                                    else
                                    {
                                        tiReadCard.Interval = 950;
                                        tiReadCard.Start();
                                    }
                                }
                                else
                                {
                                    string newStr = Hex2Ten(IcChangeCharPositionByRight(CardNo));
                                    Card.DevBeep();
                                    this.tiReadCard.Stop();//禁止读卡
                                    this.txtPayCode.Text = newStr;
                                    CardICNo = txtPayCode.Text;
                                    CardCore = CardNo;//卡芯号
                                    txtPayCode.SelectAll();
                                    if (CardICNo != "" && !string.IsNullOrEmpty(CardICNo) && lastCard != CardICNo)
                                    {
                                        lastCard = CardICNo;
                                        QueryCust();
                                    }
                                    else
                                    {
                                        tiReadCard.Interval = 950;
                                        tiReadCard.Start();
                                    }
                                }
                            }
                            else
                            {
                                // Keyed mode: the read key is the MD5 of the card secret put
                                // through InvertedOrder. The two extra strings join the store code
                                // and the dash-free secret in opposite orders, one with the store
                                // code passed through strText as ASCII bytes.
                                string m_strKey = ABYXFJHelper.MD5Encrypt(ABYXFJHelper.InvertedOrder(cardPwd));
                                string strCard = ABYXFJHelper.strText(System.Text.Encoding.ASCII.GetBytes(xfjStoreCode)) + cardPwd.Replace("-", "").Trim();
                                string strCard1 = cardPwd.Replace("-", "").Trim() + xfjStoreCode;

                                //用卡密钥读取卡号
                                result = Card.ReadCard(m_strKey, strCard, strCard1);
                                if (result != null && result.IsSusses == true)
                                {
                                    string strInfo1 = result.Result;
                                    Card.DevBeep();
                                    this.tiReadCard.Stop();//禁止读卡
                                    this.txtPayCode.Text = strInfo1;
                                    CardICNo = txtPayCode.Text;
                                    // In keyed mode the chip serial from the card request is kept
                                    // as CardCore unchanged, and the number read from the card
                                    // goes in the text box.
                                    CardCore = CardNo;//卡芯号
                                    txtPayCode.SelectAll();
                                    if (CardICNo != "" && !string.IsNullOrEmpty(CardICNo) && lastCard != CardICNo)
                                    {
                                        lastCard = CardICNo;
                                        QueryCust();
                                    }
                                    else
                                    {
                                        tiReadCard.Interval = 950;
                                        tiReadCard.Start();
                                    }
                                }
                                else
                                {
                                    // A failed keyed read is logged and returns without stopping
                                    // the timer, so the next tick retries.
                                    Log.SaveLogByBusiness(result.Result);
                                    return;
                                }
                            }
                        }

                    }
                    else
                    {
                        Log.SaveLogByBusiness(result.Result);
                        return;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// 链接设备,先检查设备是否已经链接上,如果链接上,就执行动态读取IC卡
        /// </summary>
        public void LinkDevice()
        {
            // Reads the equipment type and port from the INI settings and, on success, sets the
            // shared connected flag that both the constructor and readCardExend check.
            try
            {
                string eqType = SysConfig.GetInstance().SysINIData.ICEquipmentType;
                string eqName = SysConfig.GetInstance().SysINIData.ICPort;
                ResultMaster result = Card.IsConnect(eqType, eqName);
                if (result != null && result.IsSusses)
                {
                    SysConfig.GetInstance().IsConnect = true;
                    string deviceName = string.Empty;
                    // Type codes "1" and "2" only choose the device name written to the log; any
                    // other type that connects still counts as connected, with an empty name.
                    if (eqType == "1")
                    {
                        deviceName = "AB-203Z-S";
                    }
                    else if (eqType == "2")
                    {
                        deviceName = "AB-MF-8S";
                    }
                    Log.SaveLogByBusiness("设备:" + deviceName + "连接成功.");
                    label4.Text = "连接设备成功";
                    // After a fresh connection polling runs every 650 ms, not the 950 ms used on
                    // the other paths.
                    tiReadCard.Interval = 650;
                    tiReadCard.Start();
                }
                else
                {
                    // On failure the flag is left unchanged and no timer starts, so the form does
                    // not poll until a later connection succeeds.
                    Log.SaveLogByBusiness("设备未连接,请检查设备连接状态!");
                    label4.Text = "连接设备失败,请前往硬件设置>IC设置中检查设备";
                }
            }
            catch { }
        }


    /// <summary>
    /// 十六进制字符本身顺序倒序
    /// </summary>
    public static string IcChangeCharPositionByRight(string strData)
        {
            // Reverses byte order while keeping each two-character pair intact. Example: "A1B2C3"
            // has 3 bytes; i=1 takes index 4 "C3", i=2 index 2 "B2", i=3 index 0 "A1", giving
            // "C3B2A1". An odd-length input is returned unchanged, and an empty input comes back
            // empty.
            string reversedHex = string.Empty;
            if (strData.Length % 2 == 0)
            {
                var byteCount = strData.Length / 2;
                int len = strData.Length;
                for (int i = 1; i <= byteCount; i++)
                {
                    reversedHex = reversedHex + strData.Substring(((byteCount - i) * 2), 2);
                }
                return reversedHex;
            }
            else
            {
                return strData;
            }
        }

        /// <summary>
        /// 十六进制转十进制
        /// </summary>
        public static string Hex2Ten(string hex)
        {
            try
            {
                // Adds each digit times 16 raised to its position, counting from the left with
                // exponent length-1. Example: "1F" gives 1*16 + 15 = 31. An empty string gives
                // "0", and any exception gives "".
                long intValue = 0;
                int i = 0;
                int tempMi = hex.Length - 1;
                for (; i < hex.Length; i++)
                {
                    intValue += HexChar2Value(hex.Substring(i, 1)) * (long)Math.Pow(16.0, tempMi);
                    tempMi--;
                }
                return intValue.ToString();
            }
            catch
            {

            }
            return "";
        }

        /// <summary>
        /// 将十六进制转成十进制
        ///     @hexChar:十六进制
        ///     @return:十进制数字
        /// </summary>
        public static long HexChar2Value(string hexChar)
        {
            try
            {
                // Matches one character regardless of letter case; anything outside 0-9 and A-F,
                // such as "G", counts as 0 and never fails, so Hex2Ten treats bad characters as
                // zero digits.
                switch (hexChar)
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                        return Convert.ToInt32(hexChar);
                    case "a":
                    case "A":
                        return 10;
                    case "b":
                    case "B":
                        return 11;
                    case "c":
                    case "C":
                        return 12;
                    case "d":
                    case "D":
                        return 13;
                    case "e":
                    case "E":
                        return 14;
                    case "f":
                    case "F":
                        return 15;
                    default:
                        return 0;
                }
            }
            catch
            {

            }
            return 0;
        }

        /// <summary>
        /// 查询云消费机客户卡
        /// </summary>
        public void QueryCust()
        {
            //POS机扣款实体
            PayMaster objPayMaster = new PayMaster();
            // Card queries are built as a payment request: the transaction type "2" marks a card
            // swipe, PayAuthNo carries the chip serial and PayChannel the card number.
            objPayMaster.DeviceNo = POSId;                                      //设备编码
            // This dereferences the login configuration, which is non-null whenever the
            // constructor started polling.
            objPayMaster.StoreId = APICommonData.ABYXFJLogConfig.storeId;       //门店id
            objPayMaster.StoreCode = APICommonData.ABYXFJLogConfig.storeSysCode;//门店code
            objPayMaster.LoginID = APICommonData.ABYXFJLogConfig.posStaff.id;       //当前登录云消费机的员工id
            objPayMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName; //店名
            //指定用哪个账号收钱
            objPayMaster.Define1 = APICommonData.GetInstance().userId;
            objPayMaster.Define2 = SysConfig.GetInstance().G_LoginStaff.StaffCode;
            //请求支付单
            objPayMaster.PayWay = SysConfig.ABYXFJPayCode;        //支付方式编码
            objPayMaster.XFJPayType = "2";                        //云消费机交易方式1：扫码 ；2：刷卡
            objPayMaster.PayAuthNo = CardCore;                    //卡芯号
            objPayMaster.PayChannel = CardICNo;                   //卡号
            objPayMaster.Define3 = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;  //保留字段3
            objPayMaster.Define4 = StoreId;                                           //保留字段4         

            ReturnABYXFJCustMaster objCust = new ReturnABYXFJCustMaster();
            if (objPayMaster.PayChannel != "" && !string.IsNullOrEmpty(objPayMaster.PayChannel))
            {
                //创建等待窗体
                FrmWaiting frmWaiting = new FrmWaiting(
                   (objYun, args) =>
                   {
                       // The lookup runs inside the waiting form's callback and writes the
                       // captured objCust, which is only read after ShowDialog returns.
                       objCust = ABYXFJPayBLL.ABYXFJQueryCustInfoExtend(objPayMaster);
                   }, 60, "正在查询卡信息，请稍后...", false, true);

                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                // Any message the waiting form collected, such as an error from the lookup, is
                // shown before the result is examined.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                }

                if (objCust != null && objCust.data != null)
                {
                    // Only the status "Y" counts as normal; any other value, including null, is
                    // shown as disabled.
                    string status = objCust.data.status == "Y" ? "正常" : "禁用";
                   
                    label2.Text = string.Format("姓名： {0}", objCust.data.custName);
                    label3.Text = string.Format("可用余额： {0}", objCust.data.availableAmt);
                    label5.Text = string.Format("状态： {0}", status);
                    tiReadCard.Interval = 950;
                    tiReadCard.Start();
                    // Each of the three outcomes restarts polling at 950 ms and clears the card
                    // state, so the next read starts fresh; lastCard is kept so the same card is
                    // not queried again.
                    CardCore = CardICNo = string.Empty;
                }
                else
                {
                    label2.Text = string.Format("姓名：");
                    label3.Text = string.Format("可用余额：");
                    label5.Text = string.Format("状态：");
                    tiReadCard.Interval = 950;
                    tiReadCard.Start();
                    CardCore = CardICNo = string.Empty;
                }
            }
            else
            {
                // Reached when the card number is empty; the form stays usable by focusing the
                // number box and blanking the three result labels.
                DrasaRiaMessageBox.ShowMsg("未获得到卡号或卡芯号");
                this.txtPayCode.Focus();//卡号聚焦
                this.txtPayCode.SelectAll();//卡号全选
                label2.Text = string.Format("姓名：");
                label3.Text = string.Format("可用余额：");
                label5.Text = string.Format("状态：");
                tiReadCard.Interval = 950;
                tiReadCard.Start();
                CardCore = CardICNo = string.Empty;
            }
        }

        private void FrmQueryCard_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape goes through the close handler, so the timer is stopped just as it is for the
            // close button.
            if (e.KeyCode == Keys.Escape)
            {//esc
                btnClose_Click(null, null);
            }
        }
    }
}
