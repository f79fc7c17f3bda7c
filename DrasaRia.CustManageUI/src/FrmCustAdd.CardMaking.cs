/*
 * Handles the customer form's actions for resetting a member's password, saving the
 * add-then-recharge option, changing a card code, fetching a server-assigned custom card code,
 * writing IC membership cards, and picking a membership end date. Each server call runs inside a
 * modal FrmWaiting dialog whose delegate fills a local ResultModel. The caller then checks, in
 * order, the dialog's Message (any text means the call failed), IsSuccess, and the server's
 * Data.code, where "0" leads to the success path. Permission-gated actions read the current staff
 * record; if the needed flag is off, the user may get another user's authorization through
 * FrmVerifyLogin. An empty store system code selects the standalone path, which works only against
 * local data. IC card writing shares form fields (result, strChipCode, icdev, st, sec) with the
 * class's helpers GetSeekCard, GetAuth and GetReadDataWrite.
 */
using System;
using System.Windows.Forms;
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CommonTool;
using DrasaRia.CustManageUI;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using DrasaRia.Pay;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Log = DrasaRia.TLog.Log;
using CommonHelper;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustAdd : BaseForm
    {
        /// <summary>
        /// 重置密码操作（会员单距离、服务端 均会重置为空密码）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        void btnResetPass2_Click(object sender, EventArgs e)
        {
            // A reset only makes sense for an existing member, so the whole handler does nothing
            // while the form is adding a new customer.
            if (!isAdd)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认重置会员密码！", "确认") != System.Windows.Forms.DialogResult.Yes)
                { return; }

                // custMaster is the loaded member record; its id is used by both the server call
                // and the local update, so without it there is nothing to reset.
                if (custMaster == null)
                {
                    DrasaRiaMessageBox.ShowMsg("获取会员信息失败！", "提示");
                    return;
                }

                //限制会员重置空密码
                StaffMaster smModel = StaffBLL.GetInstance().GetModel(StaffId);
                // The permission check applies only when the current staff record loads. A staff
                // member whose IsUpdateCustPwd is set goes straight on to the reset.
                if (smModel != null)
                {
                    //判断是否有 修改会员密码权限 
                    if (!smModel.IsUpdateCustPwd)
                    {
                        // Answering No ends the handler. Otherwise another user must log in with
                        // the UpdateCustPwd right before the reset continues.
                        if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有重置密码权限，是否选择其他用户授权?", "用户选择提示") == DialogResult.No) { return; }
                        var frmVerify = new FrmVerifyLogin("重置密码授权", Authorize.UpdateCustPwd);
                        frmVerify.StartPosition = FormStartPosition.CenterScreen;
                        frmVerify.ShowDialog();
                        // Any result other than OK, including closing the verify dialog, cancels
                        // the reset.
                        if (frmVerify.DialogResult != DialogResult.OK) { return; }
                        DrasaRiaMessageBox.ShowMsg("授权成功！");

                    }
                }

                // A non-empty store system code means the store is linked to the server, so the
                // server is reset first and the local copy follows. An empty code takes the
                // standalone branch below.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    ResultModel<CustReturnData> rm = null;
                    // The delegate runs while the waiting dialog is shown, and rm is assigned
                    // inside it. rm may be read only after ShowDialog returns and Message has been
                    // checked, because a failed call leaves rm null.
                    FrmWaiting frmwait = new FrmWaiting(delegate
                    {
                        rm = CustomerBLL.GetInstance().ResetPasswordNew(custMaster.id, "1");
                    },
                        30, "正在重置会员密码，请稍后...", false, true);
                    frmwait.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    frmwait.ShowDialog(this);
                    // A non-empty Message means the delegate failed. The technical text goes only
                    // to the business log, and the user sees a generic failure.
                    if (!string.IsNullOrEmpty(frmwait.Message))
                    {
                        Log.SaveLogByBusiness(frmwait.Message);
                        DrasaRiaMessageBox.ShowMsg("重置会员密码失败！", "提示");
                        frmwait.Dispose();
                        frmwait = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        return;
                    }
                    frmwait.Dispose();
                    frmwait = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();

                    // This short pause after the waiting dialog closes comes before the result is
                    // read.
                    System.Threading.Thread.Sleep(50);
                    // IsSuccess reports only whether the request itself went through. The server's
                    // own verdict is in rm.Data.code, checked next.
                    if (!rm.IsSuccess)
                    {
                        Log.SaveLogByBusiness("重置会员密码失败");
                        DrasaRiaMessageBox.ShowMsg("重置会员密码失败！", "提示");
                        return;
                    }
                    if (rm.IsSuccess)
                    {
                        // Code "0" is the server's accepted reset. Any other code shows the
                        // server's msg text, and the form stays open.
                        if (rm.Data.code.Equals("0"))
                        {
                            // The local database is cleared only when the member belongs to this
                            // store. Members of other stores are reset on the server alone, though
                            // the success message is the same.
                            if (StoreId.Equals(custMaster.storeId))
                            {
                                CustBLL.GetInstance().ChangePassword(custMaster.id, "");    //重置密码为空
                            }
                            Log.SaveLogByBusiness("云端和本地重置会员空密码成功");
                            DrasaRiaMessageBox.ShowMsg("重置会员密码成功\r\n重置后密码为：空！", "提示");
                            // Setting DialogResult to OK closes this modal form and tells the
                            // caller the member changed.
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            Log.SaveLogByBusiness("重置会员密码失败：" + rm.Data.msg);
                            DrasaRiaMessageBox.ShowMsg("重置会员密码失败：" + rm.Data.msg, "提示");
                        }
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    // In standalone mode only the local password is cleared, with no server call.
                    CustBLL.GetInstance().ChangePassword(custMaster.id, "");    //重置密码为空
                    Log.SaveLogByBusiness("单机版重置会员空密码成功");
                    DrasaRiaMessageBox.ShowMsg("重置会员密码成功\r\n重置后密码为：空！", "提示");
                    DialogResult = DialogResult.OK;
                }
            }
        }


        /// <summary>
        /// 添加会员后会员直接跳充值界面控制编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkCustAddRecharge_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is written both to the POS section of the INI file and to the
            // in-memory SysINIData. This keeps the running session and the saved setting in
            // agreement. "1" turns jumping to recharge after an add on, and "0" turns it off.
            if (chkCustAddRecharge.Checked)
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.CustAddRecharge, "1");
                SysConfig.GetInstance().SysINIData.CustAddRecharge = "1";
            }
            else
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.CustAddRecharge, "0");
                SysConfig.GetInstance().SysINIData.CustAddRecharge = "0";
            }
        }

        private void BtnUpCustCode_Click(object sender, EventArgs e)
        {
            // Changing a card code needs the server, so standalone stores are refused at once.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                DrasaRiaMessageBox.ShowMsg("单机版暂不支持此功能！");
                return;
            }
            // The staff code "1001" skips the permission check entirely. Every other user must
            // have IsUpdateCustCode or get another user's authorization.
            if (this.StaffCode != "1001")
            {
                var staff = StaffBLL.GetInstance().GetModel(StaffId);
                if (staff != null)
                {
                    if (!staff.IsUpdateCustCode)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有变更卡号权限，是否选择其他用户授权?", "用户选择提示") == DialogResult.No) { return; }
                        var frmVerify = new FrmVerifyLogin("变更卡号授权", Authorize.UpdateCustCode);
                        frmVerify.StartPosition = FormStartPosition.CenterScreen;
                        frmVerify.ShowDialog();
                        if (frmVerify.DialogResult != DialogResult.OK) { return; }
                        DrasaRiaMessageBox.ShowMsg("授权成功！");
                    }
                }
            }
            // FrmUpdateCustCode works on the current custMaster and reports the chosen code
            // through PulCustNewCode.
            var frmUpdate = new FrmUpdateCustCode(custMaster);
            frmUpdate.StartPosition = FormStartPosition.CenterScreen;
            frmUpdate.ShowDialog();
            // On OK, the new code is kept in CustNewCode and this form closes with OK, so the
            // opener can read CustNewCode after ShowDialog returns.
            if (frmUpdate.DialogResult == DialogResult.OK)
            {
                this.CustNewCode = frmUpdate.PulCustNewCode;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Asks the server for the next custom card code for this store. It returns that code, or
        /// "" on any failure after the error has been shown, so callers must treat "" as no code.
        /// </summary>
        public string GetCustCodeSelfNum()
        {
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            // rm starts as an empty ResultModel rather than null, but the delegate replaces it
            // with the server result.
            FrmWaiting frmwait = new FrmWaiting(delegate
            {
                rm = CustomerBLL.GetInstance().PosIsUsedCustCodeSelfNumSetting(StoreId);
            },
            30, "正在获取会员自定义卡号信息,请稍后...", false, true);
            frmwait.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            frmwait.ShowDialog(this);
            // Unlike the password reset, this shows the raw failure text from the waiting dialog
            // to the user as well as logging it.
            if (!string.IsNullOrEmpty(frmwait.Message))
            {
                Log.SaveLogByBusiness(frmwait.Message);
                DrasaRiaMessageBox.ShowMsg(frmwait.Message, "提示");
                frmwait.Dispose();
                frmwait = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return "";
            }
            frmwait.Dispose();
            frmwait = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();

            System.Threading.Thread.Sleep(50);
            if (!rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("获取会员自定义卡号失败");
                return "";
            }
            if (rm.IsSuccess)
            {
                // Only code "0" carries usable data. rm.Data.data holds a JSON string, which is
                // parsed into ReturnCustCodeSelfNumSetting and reduced to its custCode field.
                if (rm.Data.code.Equals("0"))
                {
                    ReturnCustCodeSelfNumSetting custCodeSeffNumSettin = new ReturnCustCodeSelfNumSetting();
                    JsonFile<ReturnCustCodeSelfNumSetting> jsf = new JsonFile<ReturnCustCodeSelfNumSetting>();
                    ReturnCustCodeSelfNumSetting rccsns = jsf.GetInstanceByStr(rm.Data.data);
                    return rccsns.custCode;
                }
                else
                {
                    Log.SaveLogByBusiness(rm.Data.msg);
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Writes the typed card face number onto an IC card. Checks run in this order: login,
        /// non-empty number, exact length. Then the card-writing path is chosen by equipment type:
        /// types "1" and "2" use the Card API with three keys, and any other type uses the ICInfo
        /// rf_* reader functions.
        /// </summary>
        private void btnMakeCard_Click(object sender, EventArgs e)
        {
            string msg = "";
            // Card making needs a fresh login check against the merchant account. A wrong password
            // or a network failure stops the write before the card is touched.
            if (!BaseForm.VerifyLogin(ref msg))
            {
                DrasaRiaMessageBox.ShowMsg("商家密码错误或者网络异常,不允许制卡.");
                return;
            }
            if (string.IsNullOrEmpty(txtCustCode.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("卡面号不能为空!");
                return;
            }

            // The face number must have exactly ICWriteDate characters after trimming. For
            // example, with ICWriteDate "10", the input "12345" (length 5) is rejected. An empty
            // setting is rejected too, whatever the input.
            int iICWriteDate = DataParse.GetInt(SysConfig.GetInstance().SysINIData.ICWriteDate);
            if (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.ICWriteDate) || txtCustCode.Text.Trim().Length != iICWriteDate)
            {
                DrasaRiaMessageBox.ShowMsg("设置卡面号位数只能" + iICWriteDate + "位,请重新输入!");
                return;
            }
            if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
            {
                string strChip = string.Empty;
                // IsConnect must already be true. This branch never tries to open the device
                // itself, unlike the rf_init path below.
                if (SysConfig.GetInstance().IsConnect)
                {
                    // RequestReadCard returns the chip serial in Result. It is copied into strChip
                    // for the database record and into the strChipCode field, which other form
                    // code can read.
                    result = DrasaRia.Common.Card.RequestReadCard();
                    if (result != null && result.IsSusses)
                    {
                        strChip = ObjClone<string>.DeepClone(result.Result);
                        strChipCode = strChip;

                        // The card is read with the three configured keys before anything is
                        // written. A failed read shows the device's Result text and stops.
                        result = DrasaRia.Common.Card.ReadCard(SysConfig.GetInstance().Key1, SysConfig.GetInstance().Key2, SysConfig.GetInstance().Key3);
                        if (result != null && result.IsSusses)
                        {
                            // Encryption and writing happen only when all three keys are set. If
                            // any key is empty, the card is left unwritten and the last read
                            // result's text is shown.
                            if (!string.IsNullOrEmpty(SysConfig.GetInstance().Key1)&&!string.IsNullOrEmpty(SysConfig.GetInstance().Key2)&&!string.IsNullOrEmpty(SysConfig.GetInstance().Key3))
                            {
                                // The three ciphertext steps run in a fixed order, one, two,
                                // three, and the card is written only after the third succeeds.
                                // The first two failures log which step failed.
                                result = DrasaRia.Common.Card.SetCiphertextOne(SysConfig.GetInstance().Key1);
                                if (result == null || !result.IsSusses)
                                {
                                    DrasaRiaMessageBox.ShowMsg("写卡失败!");
                                    DrasaRia.TLog.Log.SaveLogByError("写卡(加密1)失败!");
                                    return;
                                }
                                result = DrasaRia.Common.Card.SetCiphertextTwo(SysConfig.GetInstance().Key2);
                                if (result == null || !result.IsSusses)
                                {
                                    DrasaRiaMessageBox.ShowMsg("写卡失败!");
                                    DrasaRia.TLog.Log.SaveLogByError("写卡(加密2)失败!");
                                    return;
                                }
                                result = DrasaRia.Common.Card.SetCiphertextThree(SysConfig.GetInstance().Key3);
                                if (result != null && result.IsSusses)
                                {
                                    // A literal "F" is appended to the face number before writing.
                                    // For example, "123456" is written as "123456F".
                                    string strs = txtCustCode.Text.Trim();
                                    strs += "F";
                                    result = DrasaRia.Common.Card.WriteCard(strs);
                                    if (result != null && result.IsSusses)
                                    {
                                        strs = strs.Replace("F", "");
                                        // The beep signals a successful physical write. The server
                                        // record is created after it, so a server failure leaves a
                                        // written card with no matching record.
                                        result = DrasaRia.Common.Card.DevBeep();
                                        // The new card record has a fresh GUID id and links the
                                        // face number (cardNo) to the chip serial read earlier
                                        // (cardXpNo). It is stamped with this store, the current
                                        // staff member and the current time.
                                        CustICCardMaster model = new CustICCardMaster();
                                        model.id = Utils.GuidToStringID();
                                        model.storeId = StoreId;
                                        // cardNo uses the text box value as typed, while the
                                        // length check and the written data use the trimmed value.
                                        model.cardNo = txtCustCode.Text;
                                        model.cardXpNo = strChip;
                                        model.cardType = "0";   //默认用卡
                                        model.cardSec = "1";
                                        model.cardStatus = 0;
                                        model.isDelete = 0;
                                        model.createdById = StaffId;
                                        model.createdByName = StaffName;
                                        model.createdTime = SysConfig.CurrentDateTimeString;
                                        //插入数据库中
                                        ResultModel<CustReturnData> rm = null;
                                        // The card record is sent to the server inside the waiting
                                        // dialog, just as the other server calls here are.
                                        FrmWaiting frmwait = new FrmWaiting(delegate
                                        {
                                            rm = CustomerBLL.GetInstance().DoCustomerICAdd(model);
                                        },
                                        30, "正在制卡中,请稍后...", false, true);
                                        frmwait.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                                        frmwait.ShowDialog(this);
                                        if (!string.IsNullOrEmpty(frmwait.Message))
                                        {
                                            Log.SaveLogByBusiness(frmwait.Message);
                                            DrasaRiaMessageBox.ShowMsg(frmwait.Message);
                                            frmwait.Dispose();
                                            frmwait = null;
                                            GC.Collect();
                                            GC.WaitForPendingFinalizers();
                                            return;
                                        }
                                        frmwait.Dispose();
                                        frmwait = null;
                                        GC.Collect();
                                        GC.WaitForPendingFinalizers();

                                        System.Threading.Thread.Sleep(50);

                                        // This checks the request first, then a non-empty
                                        // ErrorMessage even on success, and finally the server's
                                        // Data.code. Only code "0" reports success.
                                        if (!rm.IsSuccess)
                                        {
                                            Log.SaveLogByBusiness(rm.ErrorMessage);
                                            DrasaRiaMessageBox.ShowMsg("制卡失败！请稍后再试.", "提示");
                                            return;
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(rm.ErrorMessage))
                                            {
                                                DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                                                return;
                                            }
                                            if (rm.Data.code.Equals("0"))
                                            {
                                                DrasaRiaMessageBox.ShowMsg("制卡成功！");
                                                return;
                                            }
                                            else
                                            {
                                                Log.SaveLogByBusiness("制卡失败：" + rm.Data.msg);
                                                DrasaRiaMessageBox.ShowMsg("制卡失败：" + rm.Data.msg, "提示");
                                                return;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The device's Result text is shown as the error for each
                                        // failed Card API step, so that message comes from the
                                        // reader and not from this form.
                                        DrasaRiaMessageBox.ShowMsg(result.Result);
                                        return;
                                    }
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg(result.Result);
                                    DrasaRia.TLog.Log.SaveLogByError("写卡(加密)失败!");
                                    return;
                                }
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(result.Result);
                                return;
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg(result.Result);
                            return;
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg(result.Result);
                        return;
                    }

                }
                else
                {
                    // The Card API path needs an already-connected device. The user is told to
                    // check the connection instead of the form retrying.
                    DrasaRiaMessageBox.ShowMsg("设备未连接,请检查设备连接状态!");
                    return;
                }

            }
            else
            {
                // Any exception in the rf_* reader path is caught and ends the click with no
                // message or log.
                try
                {
                    string BaseICReadType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;   //读卡方式/0正反面都不读/1读正面/2读反面
                    // The read type is turned into an int for the later AfterReads comparison. An
                    // empty setting counts as 0, the disabled value rejected just below.
                    int iBaseICReadType = (string.IsNullOrEmpty(BaseICReadType)) ? 0 : DataParse.GetInt(BaseICReadType);
                    if (BaseICReadType == "0" || string.IsNullOrEmpty(BaseICReadType))
                    {
                        DrasaRiaMessageBox.ShowMsg("IC卡设备设置未开启,请前往->硬件设置-IC设备设置开启！");
                        return;
                    }
                    // sec is the shared sector number used by the helper methods. It is one more
                    // than the saved SectorKey, so "2" gives sector 3, and an empty setting gives
                    // sector 1.
                    string strSectorKey = INIFile.GetInstance().IniReadValue("POS", INIType.SectorKey.ToString());  //扇区选择
                    sec = (string.IsNullOrEmpty(strSectorKey)) ? 1 : DataParse.GetInt(strSectorKey) + 1;
                    string strSectorSecond = INIFile.GetInstance().IniReadValue("POS", INIType.SectorSecond.ToString());

                    // Port is passed to rf_init unchanged as 0, together with the baud rate chosen
                    // below.
                    short Port = 0;
                    string strBaudrate = INIFile.GetInstance().IniReadValue("POS", INIType.Baudrate.ToString());            //读卡设备使用的波特率
                    // The saved Baudrate index picks the rate: "0" gives 115200, "1" gives 57600,
                    // "2" gives 38400 and "3" gives 19200. An empty or unknown index keeps the
                    // default of 115200.
                    int _port = 115200;
                    if (!string.IsNullOrEmpty(strBaudrate))
                    {
                        if (strBaudrate == "0")
                        {
                            _port = 115200;
                        }
                        else if (strBaudrate == "1")
                        {
                            _port = 57600;
                        }
                        else if (strBaudrate == "2")
                        {
                            _port = 38400;
                        }
                        else if (strBaudrate == "3")
                        {
                            _port = 19200;
                        }
                    }
                    //AES 密码
                    string strPWD = JsonFile<string>.AesDecrypt(INIFile.GetInstance().IniReadValue("POS", INIType.Password.ToString()), strkey);

                    // The decrypted sector password and its length are both passed to GetAuth.
                    int iPWDLen = strPWD.Length;
                    // st holds the last rf_* status code and is cleared before this attempt.
                    st = 0;

                    // icdev is a form-level device handle that persists between clicks. rf_init
                    // runs only when no handle is open (0), so an open reader is reused.
                    if (icdev == 0)
                    {
                        icdev = ICInfo.rf_init(Port, _port);
                    }
                    // A positive handle means the reader opened. Seeking the card, authenticating
                    // and then reading and writing data are chained, so each step runs only if the
                    // previous one returned true.
                    if (icdev > 0)
                    {
                        if (GetSeekCard(iBaseICReadType))
                        {
                            // Authentication and writing happen only when the read type is
                            // AfterReads. For other enabled types, the card is sought and nothing
                            // more is done here.
                            if (iBaseICReadType == (int)ReadCardType.AfterReads)
                            {
                                if (GetAuth(strPWD, iPWDLen))
                                {
                                    GetReadDataWrite();
                                }
                            }
                        }
                    }
                    else
                    {
                        // A non-positive handle is an error code from rf_init. Each known code
                        // maps to its message below, and an unlisted code shows nothing.
                        if (icdev == 1)
                        {
                            DrasaRiaMessageBox.ShowMsg("无卡！");
                        }
                        else if (icdev == 2)
                        {
                            DrasaRiaMessageBox.ShowMsg("CRC校验错！");
                        }
                        else if (icdev == 3)
                        {
                            DrasaRiaMessageBox.ShowMsg("值溢出！");
                        }
                        else if (icdev == 4)//未授权
                        {
                            DrasaRiaMessageBox.ShowMsg("未验证密码！");
                        }
                        else if (icdev == 5)
                        {
                            DrasaRiaMessageBox.ShowMsg("奇偶校验错");
                        }
                        else if (icdev == 6)
                        {
                            DrasaRiaMessageBox.ShowMsg("通讯出错");
                        }
                        else if (icdev == 8)
                        {
                            DrasaRiaMessageBox.ShowMsg("错误的序列号");
                        }
                        else if (icdev == 10)
                        {
                            DrasaRiaMessageBox.ShowMsg("验证密码失败");
                        }
                        else if (icdev == 11)
                        {
                            DrasaRiaMessageBox.ShowMsg("接收的数据位错误");
                        }
                        else if (icdev == 12)
                        {
                            DrasaRiaMessageBox.ShowMsg("接收的数据字节错误");
                        }
                        else if (icdev == 14)//Transfer失败
                        {
                            DrasaRiaMessageBox.ShowMsg("Transfer错误");
                        }
                        else if (icdev == 15)
                        {
                            DrasaRiaMessageBox.ShowMsg("写失败");
                        }
                        else if (icdev == 16)
                        {
                            DrasaRiaMessageBox.ShowMsg("加值失败");
                        }
                        else if (icdev == 17)
                        {
                            DrasaRiaMessageBox.ShowMsg("减值失败");
                        }
                        else if (icdev == 18)
                        {
                            DrasaRiaMessageBox.ShowMsg("读失败");
                        }
                        else if (icdev == -10)
                        {
                            DrasaRiaMessageBox.ShowMsg("PC与读写器通讯错误！");
                        }
                        else if (icdev == -11)
                        {
                            DrasaRiaMessageBox.ShowMsg("通讯超时!");
                        }
                        else if (icdev == -20)
                        {
                            DrasaRiaMessageBox.ShowMsg("打开通信口失败!");
                        }
                        else if (icdev == -24)
                        {
                            DrasaRiaMessageBox.ShowMsg("串口已被占用!");
                        }
                        else if (icdev == -30)
                        {
                            DrasaRiaMessageBox.ShowMsg("地址格式错误!");
                        }
                        else if (icdev == -31)
                        {
                            DrasaRiaMessageBox.ShowMsg("该块数据不是值格式!");
                        }
                        else if (icdev == -32)
                        {
                            DrasaRiaMessageBox.ShowMsg("长度错误!");
                        }
                        else if (icdev == -36)
                        {
                            DrasaRiaMessageBox.ShowMsg("PC没有检测到读写器设备!");
                        }
                        else if (icdev == -40)
                        {
                            DrasaRiaMessageBox.ShowMsg("值操作失败!");
                        }
                        else if (icdev == -50)
                        {
                            DrasaRiaMessageBox.ShowMsg("卡中的值不够减!");
                        }
                        // The reader is released after any init error. icdev is reset to 0 only
                        // when rf_exit returns 0, so the next click calls rf_init again. Otherwise
                        // the stale code stays in icdev, and the next click neither re-inits nor
                        // opens the reader.
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                    }
                }
                catch
                {
                    return;
                }
            }
        }

        /// <summary>
        /// This toggles the quick end-date panel. Each quick-pick button below also hides it again.
        /// </summary>
        private void btnEndTimeSelect_Click(object sender, EventArgs e)
        {
            if (this.palEndDateSelect.Visible)
            {
                this.palEndDateSelect.Visible = false;
            }
            else
            {
                this.palEndDateSelect.Visible = true;
            }
        }

        /// <summary>
        /// Each quick pick ticks dtpMemberEndDate so the end date counts as set, and measures from
        /// today's date at midnight, not from the current end date.
        /// </summary>
        private void btnOne_Click(object sender, EventArgs e)
        {
            this.dtpMemberEndDate.Checked = true;
            // AddMonths clamps to the last day of the target month when the same day does not
            // exist. For example, the 31st plus one month can land on the 30th or on February's
            // last day.
            this.dtpMemberEndDate.Value = DateTime.Today.AddMonths(1);
            this.palEndDateSelect.Visible = false;
        }

        private void btnTwo_Click(object sender, EventArgs e)
        {
            this.dtpMemberEndDate.Checked = true;
            // The middle quick pick sets the end date six months from today.
            this.dtpMemberEndDate.Value = DateTime.Today.AddMonths(6);
            this.palEndDateSelect.Visible = false;
        }

        private void btnThree_Click(object sender, EventArgs e)
        {
            this.dtpMemberEndDate.Checked = true;
            // AddYears gives the same day next year. A leap-day start lands on 28 February.
            this.dtpMemberEndDate.Value = DateTime.Today.AddYears(1);
            this.palEndDateSelect.Visible = false;
        }

        /// <summary>
        /// The standard form disposal frees the designer's components container only during
        /// explicit disposal, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
