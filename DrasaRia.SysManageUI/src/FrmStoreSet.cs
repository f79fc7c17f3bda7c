/*
 * Settings form for a store, covering five areas. It configures and test-charges a serial or
 * WebSocket payment device (the XFJ device), shows the state of the store's online-pay application
 * and requests SMS codes for it, downloads third-party account settings, and switches tab pages
 * from custom buttons. The constructor fills the device lists from saved parameters before asking
 * the server for the application status, so both are ready when the form opens. Saved device
 * settings go to the database and are mirrored into the shared APICommonData.G_ParmConfig so
 * running code sees them at once. The device test writes the unsaved selection into that same
 * shared configuration before running a small charge inside a FrmWaiting dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.Pay.GZXFJBLL;
using DrasaRia.Pay.WKXFJBLL;
using DrasaRia.Pay.XFJBLL;
using DrasaRia.Pay.YKTLAYXFJ;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.SysManageUI
{
    public partial class FrmStoreSet : DrasaRia.BaseForm
    {
        /// <summary>
        /// Reused on every save in tButton1_Click; only its four XFJ fields are written here, so
        /// other fields keep whatever the entity defaults to.
        /// </summary>
        private DrasaRia.SysManage.Entity.ParmMaster parmMaster = new DrasaRia.SysManage.Entity.ParmMaster();
        /// <summary>
        /// Holds the tab that was selected just before a tab button switched pages.
        /// </summary>
        private TabPage curTabPage;
        /// <summary>
        /// Seconds left on the SMS-code countdown; reset to 60 each time a code is sent and counted
        /// down by tivalid_Tick.
        /// </summary>
        private int intSecond = 60;
        /// <summary>
        /// Id returned by the server with the last SMS code sent; only assigned here.
        /// </summary>
        private string codeId;
        /// <summary>
        /// Mirrors the server applyStatus as handled in standPay: 0 for approved, 1 for pending, 2
        /// for rejected.
        /// </summary>
        private int stenPayStatus;
        /// <summary>
        /// Set only when the application is pending or rejected; the approved and no-application
        /// paths leave any earlier value in place.
        /// </summary>
        private string thirdPayId;

        /// <summary>
        /// Binding runs before the status query, so the device combo boxes are filled even if the
        /// network call fails and shows an error.
        /// </summary>
        public FrmStoreSet()
        {
            InitializeComponent();
            XFJBoind();
            standPay();
        }

        /// <summary>
        /// Queries the server for this store's latest pay application and sets up the controls to
        /// match. The response counts as valid only when code equals "0", compared
        /// case-insensitively. For applyStatus 1 (approved), every input is locked and btnGet is
        /// shown. For 0 (pending), the name and phone are locked but the code box and btnPut stay
        /// usable. For 2 (rejected), everything is editable and the rejection reason is shown. Any
        /// other applyStatus leaves the controls untouched. A valid reply with no data means no
        /// application exists, so the store name is prefilled from local config.
        /// </summary>
        public void standPay()
        {
            var data = DrasaRia.API.HttpPostBLL.GetPayStatus(base.StoreId).Data;
            if (data != null && data.code != null && string.Compare(data.code, "0", true) == 0 && data.data != null)
            {
                if (data.data.applyStatus == 1)
                {
                    txtPayStoreNames.Enabled = false;
                    txtPayStoreNames.Text = data.data.storeName;
                    btnPut.Visible = false;
                    txtPhones.Enabled = false;
                    label46.Text = "审核通过";
                    txtPhones.Text = data.data.mobilePhone;
                    txtCode.Enabled = false;
                    btnGetCode.Enabled = false;
                    stenPayStatus = 0;
                    btnGet.Visible = true;
                    txtaibaoServiceNo.Text = data.data.drasariaServiceNo;
                }
                else if (data.data.applyStatus == 0)
                {
                    txtPayStoreNames.Enabled = false;
                    txtPayStoreNames.Text = data.data.storeName;
                    btnPut.Visible = true;
                    txtPhones.Enabled = false;
                    label46.Text = "后台人员正在审核中.";
                    txtPhones.Text = data.data.mobilePhone;
                    txtCode.Enabled = true;
                    btnGetCode.Enabled = false;
                    stenPayStatus = 1;
                    btnGet.Visible = false;
                    thirdPayId = data.data.id;
                    txtaibaoServiceNo.Text = data.data.drasariaServiceNo;
                }
                else if (data.data.applyStatus == 2)
                {
                    txtPayStoreNames.Enabled = true;
                    txtPayStoreNames.Text = data.data.storeName;
                    btnPut.Visible = true;
                    txtPhones.Enabled = true;
                    label46.Text = "审核失败,失败原因:" + data.data.applyResion;
                    txtPhones.Text = data.data.mobilePhone;
                    txtaibaoServiceNo.Text = data.data.drasariaServiceNo;
                    txtCode.Enabled = true;
                    btnGetCode.Enabled = true;
                    stenPayStatus = 2;
                    btnGet.Visible = false;
                    thirdPayId = data.data.id;
                }
            }
            else if (data != null && data.code != null && string.Compare(data.code, "0", true) == 0 && data.data == null)
            {
                btnPut.Visible = true;
                btnGetCode.Enabled = true;
                txtPayStoreNames.Text = SysConfig.GetInstance().G_StoreInfo.StoreName;
            }
            else
            {
                // data itself may be null on this path, so the reason falls back to empty when the
                // call returns nothing.
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("获取最新提交申请信息失败,失败原因：" + (data != null ? data.msg : string.Empty), "手机号码");
                txtCode.Enabled = false;
                btnGetCode.Enabled = false;
                btnPut.Visible = false;
                btnGet.Visible = false;
            }
        }

        /// <summary>
        /// Renames a store in the local SQLite POS_Store table with a parameterized update. It
        /// returns true only when at least one row changed, so an unknown id gives false, as does
        /// any exception, which is swallowed.
        /// </summary>
        public bool UpdateStoreName(string storeId, string storeName)
        {
            try
            {
                string sql = "UPDATE POS_Store SET StoreName=@StoreName where Id=@Id;";
                SQLiteParameter[] parms = new SQLiteParameter[]
                {
                    new SQLiteParameter("@StoreName", storeName),
                    new SQLiteParameter("@Id", storeId)
                };
                if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql, parms) > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        private void btnGetCode_Click_1(object sender, EventArgs e)
        {

            // Checks only that some network interface is up; the server call below can still fail.
            if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("无法连接网络，不允许开通.", "开通支付");
                return;
            }
            string phone = this.txtPhones.Text.Trim();
            if (phone == null || string.IsNullOrEmpty(phone))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请输入手机号码", "手机号码");
                txtPhones.Focus();
                return;
            }
            // Only the length is checked: any 11 characters pass, digits or not.
            if (phone != null && !string.IsNullOrEmpty(phone) && phone.Trim().Length != 11)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请输入正确的手机号");
                txtPhones.Focus();
                return;
            }
            // The request is signed with the lowercase MD5 hex of phone, then timestamp, then the
            // fixed key, in that order; the server must build the same string to accept it.
            string time = DrasaRia.CommonTool.CommonAPI.ConvertDateTimeToString();
            var private_key = "<SIGN_KEY>";
            var sign = sMD5(phone + time + private_key);
            var codeMaster = DrasaRia.API.HttpPostBLL.GetCode(phone, time, sign).Data;
            // On success the button stays disabled and the one-second timer drives the countdown
            // label until tivalid_Tick re-enables it.
            if (codeMaster != null && codeMaster.code != null && string.Compare(codeMaster.code, "0", true) == 0)
            {
                this.intSecond = 60;
                this.btnGetCode.Enabled = false;
                this.codeId = codeMaster.data.id.Trim();
                this.txtCode.Focus();
                this.tivalid.Interval = 1000;
                this.tivalid.Start();
            }
            else
            {
                string errorMsg = codeMaster != null && codeMaster.msg != null ? codeMaster.msg : string.Empty;
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(string.Format("获取验证码失败,错误描述:[{0}]", errorMsg));
            }
        }

        private void btnPayflush_Click(object sender, EventArgs e)
        {
            standPay();
        }

        /// <summary>
        /// Counts down the code validity shown on btnGetCode. Starting from 60, ticks 1 to 59 lower
        /// the value to 1, and tick 60 sees 1 and stops. That is about 60 seconds at the 1000 ms
        /// interval, after which the button is restored and the entered code is cleared.
        /// </summary>
        private void tivalid_Tick(object sender, EventArgs e)
        {
            if (this.intSecond <= 1)
            {
                this.btnGetCode.Enabled = true;
                this.btnGetCode.Text = "获取验证码";
                this.txtCode.Text = string.Empty;
                this.tivalid.Stop();
            }
            else
            {
                this.intSecond--;
                this.btnGetCode.Text = string.Format("有效时间{0}S", this.intSecond.ToString());
            }
        }

        private void btnSingle_Click(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Fills the four device combo boxes with key/value pairs (key is stored, value is shown),
        /// then selects the saved values. The post-method change handler is detached for the whole
        /// method, so binding and restoring the selection do not fire it, and it is reattached at
        /// the end.
        /// </summary>
        public void XFJBoind()
        {
            this.comPostMethod.SelectedIndexChanged -= new EventHandler(comPostMethod_SelectedIndexChanged);

            List<DictionaryEntry> lstXFJPort = new List<DictionaryEntry>();
            // The empty key lets the user choose no port; btnTest rejects this entry because its
            // key is an empty string.
            lstXFJPort.Add(new DictionaryEntry("", "无"));
            // Lists the serial ports present on this machine at the moment the form loads; ports
            // attached later appear only after the form is reopened.
            string[] portNames = SerialPort.GetPortNames();
            foreach (var portname in portNames)
            {
                lstXFJPort.Add(new DictionaryEntry(portname, portname));
            }
            this.cmdXFJPort.DataSource = lstXFJPort;
            this.cmdXFJPort.DisplayMember = "value";
            this.cmdXFJPort.ValueMember = "key";

            List<DictionaryEntry> lstBoT = new List<DictionaryEntry>();
            // 9600 is listed first, so a bound ComboBox starts on it when no saved baud rate is
            // restored below.
            lstBoT.Add(new DictionaryEntry("9600", "9600"));
            lstBoT.Add(new DictionaryEntry("", "无"));

            lstBoT.Add(new DictionaryEntry("1200", "1200"));

            lstBoT.Add(new DictionaryEntry("2400", "2400"));


            lstBoT.Add(new DictionaryEntry("4800", "4800"));


            lstBoT.Add(new DictionaryEntry("19200", "19200"));


            lstBoT.Add(new DictionaryEntry("38400", "38400"));


            lstBoT.Add(new DictionaryEntry("43000", "43000"));


            lstBoT.Add(new DictionaryEntry("56000", "56000"));


            lstBoT.Add(new DictionaryEntry("57600", "57600"));

            lstBoT.Add(new DictionaryEntry("115200", "115200"));


            this.cmbBoT.DataSource = lstBoT;
            this.cmbBoT.DisplayMember = "value";
            this.cmbBoT.ValueMember = "key";

            List<DictionaryEntry> lstXFJName = new List<DictionaryEntry>();
            lstXFJName.Add(new DictionaryEntry("TS-9620T", "TS-9620T"));
            lstXFJName.Add(new DictionaryEntry("TS-9680T", "TS-9680T"));
            lstXFJName.Add(new DictionaryEntry("YKT-P51-2D", "优卡特P51-2D"));
            lstXFJName.Add(new DictionaryEntry("GZKJ-TJ-DJ8", "戈子科技TJ-DJ8"));
            lstXFJName.Add(new DictionaryEntry("WKZF-ioopos", "微卡支付-ioopos"));
            this.cmdXFJName.DataSource = lstXFJName;
            this.cmdXFJName.DisplayMember = "value";
            this.cmdXFJName.ValueMember = "key";

            List<DictionaryEntry> lstPostMethod = new List<DictionaryEntry>();
            lstPostMethod.Add(new DictionaryEntry("0", "串口通讯"));
            lstPostMethod.Add(new DictionaryEntry("1", "WebSocket通讯"));
            this.comPostMethod.DataSource = lstPostMethod;
            this.comPostMethod.DisplayMember = "value";
            this.comPostMethod.ValueMember = "key";

            // Saved values are applied only when non-empty. A saved value that matches no key in
            // its list leaves that box on its default first item.
            DrasaRia.SysManage.Entity.ParmMaster xfjparmMaster = DrasaRia.SysManage.BLL.ParamBLL.GetInstance().GetXFJSettingModel();
            if (xfjparmMaster != null)
            {

                if (xfjparmMaster.XFJPort != null && !string.IsNullOrEmpty(xfjparmMaster.XFJPort))
                {
                    this.cmdXFJPort.SelectedValue = xfjparmMaster.XFJPort;
                }
                if (xfjparmMaster.XFJBaudRate != null && !string.IsNullOrEmpty(xfjparmMaster.XFJBaudRate))
                {
                    this.cmbBoT.SelectedValue = xfjparmMaster.XFJBaudRate;
                }
                if (xfjparmMaster.XFJName != null && !string.IsNullOrEmpty(xfjparmMaster.XFJName))
                {
                    this.cmdXFJName.SelectedValue = xfjparmMaster.XFJName;
                }
                if (xfjparmMaster.XFJPostMethod != null && !string.IsNullOrEmpty(xfjparmMaster.XFJPostMethod))
                {
                    this.comPostMethod.SelectedValue = xfjparmMaster.XFJPostMethod;
                }
            }

            this.comPostMethod.SelectedIndexChanged += new EventHandler(comPostMethod_SelectedIndexChanged);
        }


        #region 消费机
        /// <summary>
        /// 保存消费机
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tButton1_Click(object sender, EventArgs e)
        {
            // No null or selection checks are made before saving, unlike btnTest; every box is
            // expected to have a selected item.
            string strXFJName = this.cmdXFJName.SelectedValue.ToString();//型号
            string strpostMethod = this.comPostMethod.SelectedValue.ToString();
            // Saving still goes ahead after this notice; it only warns that WebSocket mode for
            // this model needs a restart and cloud-side parameters.
            if (strXFJName == "GZKJ-TJ-DJ8" && strpostMethod != "0")
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("WebSocket通讯需重启系统生效,并且需配置云端-服务商支付具体参数");
            }
            parmMaster.XFJBaudRate = this.cmbBoT.SelectedValue.ToString();
            parmMaster.XFJPort = this.cmdXFJPort.SelectedValue.ToString();
            parmMaster.XFJName = this.cmdXFJName.SelectedValue.ToString();
            parmMaster.XFJPostMethod = this.comPostMethod.SelectedValue.ToString();
            // The shared configuration is updated only after the database save succeeds, so a
            // failed save leaves the running settings unchanged.
            if (DrasaRia.SysManage.BLL.ParamBLL.GetInstance().SaveElecSetting(parmMaster))
            {
                APICommonData.G_ParmConfig.XFJBaudRate = parmMaster.XFJBaudRate;
                APICommonData.G_ParmConfig.XFJPort = parmMaster.XFJPort;
                APICommonData.G_ParmConfig.XFJName = parmMaster.XFJName;
                APICommonData.G_ParmConfig.XFJPostMethod = parmMaster.XFJPostMethod;
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("保存成功.", "消费机设置");
                Log.SaveLogOnlinePay(string.Format("设置消费机配置信息,端口:[{0}],波特率:[{1}],型号:[{2}]", parmMaster.XFJPort, parmMaster.XFJBaudRate, parmMaster.XFJName));
                // Re-enables the payment method with PayCode XFJ and clears IsUpload to mark it
                // for upload. The client table upload below runs only when this update changes at
                // least one row.
                string sql = string.Format("UPDATE pos_payment SET Disabled=0,IsUpload=0 where PayCode='XFJ'; ");
                if (DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql, null) > 0)
                {
                    List<string> lstTab = new List<string>();
                    lstTab.Add("POS_POSClient");
                    string uploadMsg = string.Empty;
                    // The upload runs inside the FrmWaiting action while the modal dialog blocks
                    // the form. Only fmWaiting.Message is shown afterward, and only when
                    // non-empty.
                    FrmWaiting fmWaiting = new FrmWaiting((obj, args) =>
                    {
                        uploadMsg = DrasaRia.API.DataSwap.GetInstance().UploadCustData(lstTab);
                    }, 120, "正在上传信息,请稍后...");
                    fmWaiting.StartPosition = FormStartPosition.CenterScreen;
                    fmWaiting.TopMost = true;
                    fmWaiting.ShowDialog();
                    if (!string.IsNullOrEmpty(fmWaiting.Message))
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(fmWaiting.Message);
                    }

                }
            }
            else
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("保存失败", "消费机设置");
            }
        }
        /// <summary>
        /// 消费机测试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Each check rejects an empty key, which matches the "无" entries whose key is an empty
            // string.
            if (string.IsNullOrEmpty(this.cmdXFJPort.SelectedValue.ToString()))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择端口", "消费机设置");
                return;
            }
            if (string.IsNullOrEmpty(this.cmbBoT.SelectedValue.ToString()))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择波特率", "消费机设置");
                return;
            }
            if (string.IsNullOrEmpty(this.cmdXFJName.SelectedValue.ToString()))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("请选择消费机型号", "消费机设置");
                return;
            }
            GZXFJPayBLL GzBLL = null;
            WKXFJPayBLL WkBLL = null;
            // The test uses the on-screen selection, not the saved one: it is written into the
            // shared configuration first, and every branch below dispatches on that value. The
            // post method is not written.
            APICommonData.G_ParmConfig.XFJPort = this.cmdXFJPort.SelectedValue.ToString();
            APICommonData.G_ParmConfig.XFJBaudRate = this.cmbBoT.SelectedValue.ToString();
            APICommonData.G_ParmConfig.XFJName = this.cmdXFJName.SelectedValue.ToString();

            // Opens the port for the chosen model before the waiting dialog. Three models get
            // their own BLL, and any other name, including both TS models, uses XFJPayBLL. A
            // failed open aborts the test with a message.
            if (APICommonData.G_ParmConfig.XFJName == "YKT-P51-2D")//优卡特
            {
                if (!YKTLAYPayBLL.XFJOpenPort())
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("打开串口失败,请先确认是否有该串口.", "消费机支付");
                    return;
                }
            }
            else if (APICommonData.G_ParmConfig.XFJName == "GZKJ-TJ-DJ8")//戈子科技
            {
                // GzBLL and WkBLL are locals, so they are non-null only when their model was
                // chosen here. The lambda below checks them again before use.
                if (GzBLL == null)
                {
                    GzBLL = new GZXFJPayBLL();
                }
                if (!GZXFJPayBLL.XFJOpenPort())
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("打开串口失败,请先确认是否有该串口.", "消费机支付");
                    return;
                }
            }
            else if (APICommonData.G_ParmConfig.XFJName == "WKZF-ioopos")//微卡支付
            {
                if (WkBLL == null)
                {
                    WkBLL = new WKXFJPayBLL();
                }
                if (!WKXFJPayBLL.XFJOpenPort())
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("打开串口失败,请先确认是否有该串口.", "消费机支付");
                    return;
                }
            }

            else
            {
                if (!XFJPayBLL.XFJOpenPort())
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("打开串口失败,请先确认是否有该串口.", "消费机支付");
                    return;
                }
            }



            // second is the display time passed to ShowMsg at the end. It stays 3 on failure and
            // drops to 1 on success, except in the TS branch, which never changes it.
            string strPayMsg = string.Empty;
            int second = 3;
            FrmWaiting fmWriting = new FrmWaiting((obj, args) =>
            {
                // Runs inside FrmWaiting with 20 as its limit and fills strPayMsg for the final
                // message. Each branch charges a small test amount: 0.1 for the YKT and TS models,
                // 0.01 for the other two.
                if (APICommonData.G_ParmConfig.XFJName == "YKT-P51-2D")//优卡特
                {
                    YKTLAYPayBLL.isRead = true;
                    string strMsg = YKTLAYPayBLL.XFJPayNew(0.1, out string _strCardNo, out double _dbBalance, out bool status, out string _strErr);

                    // Success needs both the expected return code and status true. Every failure
                    // path then calls XFJPayNewCleanAmt with the same 0.1 to clear the pending
                    // amount on the device.
                    if (strMsg == YKTLAYCode.YKTxfjCode01 && status == true)
                    {
                        second = 1;
                        strPayMsg = string.Format("测试支付成功." + Environment.NewLine + "支付卡号:{0}", _strCardNo, null);
                        Log.SaveLogOnlinePay(string.Format("测试优卡特消费机支付成功,支付金额:{0}", 0.1));
                    }
                    else if (strMsg == YKTLAYCode.YKTxfjCode00)
                    {

                        strPayMsg = _strErr;
                        YKTLAYPayBLL.XFJPayNewCleanAmt(0.1);
                        Log.SaveLogOnlinePay(string.Format("测试优卡特消费机支付失败,支付金额:{0}", 0.1));

                    }
                    else if (strMsg == YKTLAYCode.YKTxfjCode99)
                    {
                        strPayMsg = "交易超时,请重新支付";
                        YKTLAYPayBLL.XFJPayNewCleanAmt(0.1);
                        Log.SaveLogOnlinePay(string.Format("测试优卡特消费机支付失败,支付金额:{0}", 0.1));
                    }
                    else
                    {
                        strPayMsg = string.Format("交易失败,错误:[{0}]", _strErr);
                        YKTLAYPayBLL.XFJPayNewCleanAmt(0.1);
                        Log.SaveLogOnlinePay(string.Format("测试消费机支付失败,支付金额:{0}", 0.1));
                    }
                }
                else if (APICommonData.G_ParmConfig.XFJName == "GZKJ-TJ-DJ8")//戈子科技
                {
                    if (GzBLL == null)
                        return;
                    YKTLAYPayBLL.isRead = true;
                    string strMsg = GzBLL.XFJPay(0.01, out string _strCardNo, out double _dbBalance, out bool Success, out string _strErr);

                    // Success needs GZCode00 and Success true. Every other outcome produces the
                    // same failure message and log line whichever branch handles it.
                    if (strMsg == GZXFJCode.GZCode00 && Success == true)
                    {
                        second = 1;
                        strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付金额:{0}", 0.01);
                        Log.SaveLogOnlinePay(string.Format("戈子科技消费机支付成功,支付金额:{0},返回命令码:{1}", 0.01, strMsg));
                    }
                    else if (strMsg != GZXFJCode.GZCode00)
                    {
                        strPayMsg = string.Format("交易失败,[{0}]", _strErr);
                        Log.SaveLogOnlinePay(string.Format("戈子科技消费机支付失败,支付金额:{0},错误:{1}，返回命令码:{2}", 0.01, _strErr, strMsg));
                    }
                    else
                    {
                        strPayMsg = string.Format("交易失败,[{0}]", _strErr);
                        Log.SaveLogOnlinePay(string.Format("戈子科技消费机支付失败,支付金额:{0},错误:{1}，返回命令码:{2}", 0.01, _strErr, strMsg));
                    }
                }
                else if (APICommonData.G_ParmConfig.XFJName == "WKZF-ioopos")//微卡支付
                {
                    if (WkBLL == null)
                        return;
                    // This model's XFJPay has no card-number output, so the success message
                    // reports only the amount.
                    string strMsg = WkBLL.XFJPay(0.01, out double _dbBalance, out bool Success, out string _strErr);

                    if (strMsg == WKXFJCode.WKCode00 && Success == true)
                    {
                        second = 1;
                        strPayMsg = string.Format("支付成功." + Environment.NewLine + "支付金额:{0}", 0.01);
                        Log.SaveLogOnlinePay(string.Format("微卡支付消费机支付成功,支付金额:{0},返回命令码:{1}", 0.01, strMsg));
                    }
                    else
                    {
                        strPayMsg = string.Format("交易失败,错误码[{0}],错误信息:[{1}]", strMsg, _strErr);
                        Log.SaveLogOnlinePay(string.Format("微卡支付消费机支付失败,支付金额:{0},错误:{1}，返回命令码:{2}", 0.01, _strErr, strMsg));
                    }
                }
                else
                {
                    int ret;
                    string strCardNo;
                    double dbBalance;
                    bool status;
                    // TS-9680T uses XFJPayNew with "0"; any other name in this branch, including
                    // TS-9620T, uses XFJPay with "00999".
                    if (APICommonData.G_ParmConfig.XFJName == "TS-9680T")
                    {
                        ret = XFJPayBLL.XFJPayNew(0.1, "0", out strCardNo, out dbBalance, out status);
                    }
                    else
                    {
                        ret = XFJPayBLL.XFJPay(0.1, "00999", out strCardNo, out dbBalance, out status);
                    }
                    // ret 0 with status true is success, ret 2 is a timeout, and any other value
                    // is reported with its code. The pending amount is cleared only for TS-9680T.
                    if (ret == 0 && status == true)
                    {
                        strPayMsg = string.Format("测试支付成功.");
                        Log.SaveLogOnlinePay(string.Format("消费机测试支付成功,支付金额:{0},支付卡号:{1}", dbBalance, strCardNo));
                    }
                    else if (ret == 2)
                    {
                        strPayMsg = "交易超时,请重新支付";
                        if (APICommonData.G_ParmConfig.XFJName == "TS-9680T")
                            XFJPayBLL.XFJPayNewCleanAmt();
                        Log.SaveLogOnlinePay(string.Format("消费机测试支付失败,支付金额:{0},错误码:{1}", dbBalance, ret.ToString()));
                    }
                    else
                    {
                        strPayMsg = string.Format("交易失败,错误码:[{0}]", ret.ToString());
                        if (APICommonData.G_ParmConfig.XFJName == "TS-9680T")
                            XFJPayBLL.XFJPayNewCleanAmt();
                        Log.SaveLogOnlinePay(string.Format("消费机测试支付失败,支付金额:{0},错误码:{1}", dbBalance, ret.ToString()));
                    }
                }


            }, 20, "正在飞速支付,请稍等...") { StartPosition = FormStartPosition.CenterParent };
            fmWriting.ShowDialog(this);
            string Message = fmWriting.Message;
            // A non-empty Message from FrmWaiting replaces the payment result. When it contains
            // the timeout text, the running read is stopped: the YKT flag is cleared along with
            // its amount, or the loop flags on the GZ or WK instance are reset.
            if (!string.IsNullOrEmpty(Message))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(Message);
                if (APICommonData.G_ParmConfig.XFJName == "YKT-P51-2D" && Message.Contains("数据超时"))
                {
                    YKTLAYPayBLL.isRead = false;
                    YKTLAYPayBLL.XFJPayNewCleanAmt(0.1);
                }
                else if (APICommonData.G_ParmConfig.XFJName == "GZKJ-TJ-DJ8" && Message.Contains("数据超时"))
                {
                    if (GzBLL != null)
                    {
                        GzBLL.isWhile = false;
                        GzBLL.isWriteConfirmCmd = false;
                        GzBLL.isWritePriceWhile = false;
                    }
                }
                else if (APICommonData.G_ParmConfig.XFJName == "WKZF-ioopos" && Message.Contains("数据超时"))
                {
                    if (WkBLL != null)
                    {
                        WkBLL.isWhile = false;
                        WkBLL.isWriteConfirmCmd = false;
                        WkBLL.isWritePriceWhile = false;
                    }
                }
            }
            else
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(strPayMsg, second);
            }
        }

        #endregion

        /// <summary>
        /// Returns the MD5 of the UTF-8 bytes as 32 lowercase hex characters, two per byte via
        /// "x2", or null if hashing throws.
        /// </summary>
        public static string sMD5(string str)
        {
            try
            {
                MD5 md5 = System.Security.Cryptography.MD5.Create();
                byte[] s = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < s.Length; i++)
                {
                    sb.Append(s[i].ToString("x2"));
                }
                return sb.ToString();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private void btnNS_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Opens the terminal binding dialog in "Update" mode. On OK the link stays visible only if
        /// a terminal number is now configured. Pay parameters are reloaded for this store and POS
        /// whatever the dialog result.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            Form frm = new FrmNSTerminalBind(string.Empty, "Update");
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);
            if (frm.DialogResult == DialogResult.OK)
            {
                this.linkLabel1.Visible = SysConfig.GetInstance().SysINIData.NSTerminalNo != null && SysConfig.GetInstance().SysINIData.NSTerminalNo != "";
            }
            PayConfiguration.PayParmerConfigurationExtend(base.StoreId, base.POSId, true);
        }

        #region 下载第三方账号、按钮单击

        private void Downloadthirdaccounts_Click(object sender, EventArgs e)
        {
            try
            {
                // The local settings are deleted before downloading, and && skips the download
                // when the delete fails. If the delete succeeds but the download returns false,
                // the local settings stay empty and nothing is shown. The cached StoreElecset is
                // reloaded only when both succeed.
                if (StoreBLL.GetInstance().DeleteStoreElecsetting() && DrasaRia.API.DataSwap.GetInstance().DownloadByThirdAccout(base.StoreId))
                {
                    SysConfig.GetInstance().StoreElecset = StoreBLL.GetInstance().GetStoreElecsettings(base.StoreId);
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("下载成功！");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are only logged, so the user gets no message when the download
                // throws.
                Log.SaveLogByError("下载第三方账号错误：" + ex);
            }
        }

        #endregion

        /// <summary>
        /// Each tab button stores the current tab in curTabPage, shows its own button as selected
        /// and buttons 1, 2, 3, 5 and 6 as not selected, then selects its page. Button 1's page is
        /// the one named btnDeviceDesc.
        /// </summary>
        private void BtnTabPag1_Click(object sender, EventArgs e)
        {
            this.curTabPage = this.tabControl1.SelectedTab;
            this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
            this.BtnTabPag1.ForeColor = Color.White;

            this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag2.ForeColor = Color.Black;

            this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag3.ForeColor = Color.Black;

            this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag6.ForeColor = Color.Black;

            this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag5.ForeColor = Color.Black;

            this.tabControl1.SelectedTab = this.btnDeviceDesc;
        }

        private void BtnTabPag2_Click(object sender, EventArgs e)
        {
            curTabPage = tabControl1.SelectedTab;
            BtnTabPag1.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag1.ForeColor = Color.Black;

            BtnTabPag2.BackgroundImage = Properties.Resources.BtnClick;
            BtnTabPag2.ForeColor = Color.White;

            this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag3.ForeColor = Color.Black;

            this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag6.ForeColor = Color.Black;

            this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag5.ForeColor = Color.Black;

            tabControl1.SelectedTab = tabPage2;
        }

        private void BtnTabPag3_Click(object sender, EventArgs e)
        {
            curTabPage = tabControl1.SelectedTab;
            BtnTabPag1.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag1.ForeColor = Color.Black;

            BtnTabPag2.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag2.ForeColor = Color.Black;

            BtnTabPag3.BackgroundImage = Properties.Resources.BtnClick;
            BtnTabPag3.ForeColor = Color.White;

            this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag6.ForeColor = Color.Black;

            this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag5.ForeColor = Color.Black;

            tabControl1.SelectedTab = tabPage3;
        }
    }
}
