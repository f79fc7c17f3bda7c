/*
 * Creates or takes over the shift handover record when a user logs in. CheckHandover decides
 * whether login may go on: it either creates a new record through AutoSaveHandoverData, or loads
 * this POS's open record and, if another staff member holds it, sends the user through a handover
 * dialog. AutoSaveHandoverData and SvYunAutoSaveHandoverData can both ask for a petty cash float
 * first. They report a cancel through the shared isClose field, which callers check after the
 * call. The remaining handlers send Enter and on-screen keyboard input to the user id or password
 * box.
 */
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using System;
using System.Windows.Forms;
using FrmHelper;
using DrasaRia.SysManageUI;
using DrasaRia.ManageUI;
using DrasaRia.ResultModel;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using System.Security.Cryptography;
using DrasaRia.CommonTool;
using DrasaRia.API;
using DrasaRia.Device;
using System.Net.Sockets;
using System.Net.Mail;
using DrasaRia.CustManage.BLL;
using System.Net.Http;
using System.Management;

namespace DrasaRia.MainMenu
{
    public partial class FrmLogin : DrasaRia.BaseForm
    {
 
        /// <summary>
        /// 使用同步云盘的方式自动保存交班数据
        /// </summary>
        private void SvYunAutoSaveHandoverData()
        {
            // pettyCashH stays 0 when petty cash is turned off, so the record is posted with a
            // zero float.
            decimal pettyCashH = 0.00M;
            string error;
            if (SysConfig.GetInstance().OpenPettyCash)
            {
                // Cancelling the amount dialog clears the password, sets isClose to true and ends
                // the method before any request is sent. SetLinkCashBox runs only after an amount
                // is accepted.
                using (DigitForm f = new DigitForm("输入备用金", DigitCat.PettyCash, 0M))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.TopMost = true;
                    f.ShowDialog();
                    if (f.DialogResult == DialogResult.OK)
                    {

                        Log.SaveLogByBusiness("设置备用金：" + f.ReturnValue);
                        pettyCashH = f.ReturnValue;
                        // isClose is field state shared with CheckHandover, so it is reset to
                        // false here and an earlier cancel does not carry over.
                        isClose = false;
                    }
                    else
                    {

                        txtPassword.Text = "";
                        isClose = true;

                        return;
                    }
                }
                SetLinkCashBox();
            }
            // The record id is generated on the client and sent as part of the request body.
            string pkHandOverH = Utils.GuidToStringID();

            ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
            // The logged-in staff member is recorded both as the handover staff and as the posting
            // staff.
            SvAPIHandOverH svHandOver = new SvAPIHandOverH { id = pkHandOverH, storeId = StoreId, posid = POSId,
                storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
                pettyCash = pettyCashH, staffId = StaffId, staffCode = StaffCode, staffName = StaffName,
                postingStaffId = StaffId, postingStaffCode = StaffCode, postingStaffName = StaffName };
            // The API call runs as the waiting form's work delegate. rm is captured by the lambda,
            // so its value is read only after ShowDialog returns.
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                rm = APITableBLL.addPosHandoverh(svHandOver);
            }, 30, "正在新增交班信息,请稍后...", false);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // Message carries any error raised while waiting. A null becomes "", which the check
            // below treats as no error.
            error = frmWaiting.Message ?? "";
            // Both timers are disposed and nulled before the waiting form itself is disposed.
            frmWaiting._Timer.Dispose();
            frmWaiting._Timer = null;
            frmWaiting.timer1.Dispose();
            frmWaiting.timer1 = null;
            frmWaiting.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // A non-empty message from the waiting form is shown and logged, and the method ends
            // with nothing stored.
            if (!string.IsNullOrEmpty(error))
            {
                Log.SaveLogByBusiness(error);
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(error);
                return ;
            }
            // IsSuccess false means the call failed outright. A successful call whose code is not
            // "0" shows the server's msg instead.
            if (!rm.IsSuccess)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("新增交班失败");
            }
            else if (rm.IsSuccess)
            {
                if (rm.Data.code.Equals("0"))
                {
                    JsonFile<SvAPIHandOverH> jf = new JsonFile<SvAPIHandOverH>();
                    // The server's data string is parsed back into SvAPIHandOverH. If it yields
                    // null, SysConfig is left unchanged, but success is still logged.
                    SvAPIHandOverH json = jf.GetInstanceByStr(rm.Data.data);
                    if (json != null)
                    {
                        // Only SysConfig is updated on this path. HandoverCode and CommonParam are
                        // not touched, unlike in AutoSaveHandoverData.
                        SysConfig.GetInstance().HandoverHId = json.id;
                        SysConfig.GetInstance().StaffId = json.staffId;
                        SysConfig.GetInstance().StaffName = json.staffName;

                    }
                    Log.SaveLogByBusiness("生活服务行业新建交班记录成功.");
                }
                else
                {
                    Log.SaveLogByBusiness(rm.Data.msg);
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                }
            }
        }

        /// <summary>
        /// 判断是否有交班操作记录
        /// </summary>
        private bool CheckHandover()
        {
            // loginAllowed stays true unless a dialog branch below sets it false. The early
            // returns give false directly.
            bool loginAllowed = true;
            // A true status for this POS leads to a new record being created. False means the
            // existing record for the POS is loaded instead.
            if (HandoverHBLL.GetInstance().GetHandOverStatus(SysConfig.POSId))
            {
                //新建交班记录
                AutoSaveHandoverData();
                // The return value of AutoSaveHandoverData is ignored. isClose tells whether the
                // petty cash dialog was cancelled, and a cancel refuses the login.
                if (isClose)
                {
                    return false;
                }
            }
            else
            {
                //编辑交班记录
                HandoverHMaster Model = HandoverHBLL.GetInstance().GetModelByPOSId(SysConfig.POSId);
                if (Model != null)
                {
                    SysConfig.GetInstance().HandoverHId = Model.Id;
                    SysConfig.GetInstance().HandoverCode = Model.HandoverCode;

                    // The loaded id and code are copied into CommonParam so that it and SysConfig
                    // hold the same handover.
                    CommonParam.GetInstance().HandoverHId = SysConfig.GetInstance().HandoverHId;

                    CommonParam.GetInstance().HandoverCode = SysConfig.GetInstance().HandoverCode;
                }

                // Staff ids are compared ignoring case. A record held by the logged-in staff
                // member, or no record at all, needs no prompt, and login goes on.
                if (Model != null && string.Compare(Model.StaffId, SysConfig.GetInstance().G_LoginStaff.Id, true) != 0)
                {
                    // Answering No refuses the login. Any other answer goes on to one of the three
                    // handover branches below.
                    if (DrasaRia.Common.DrasaRiaMessageBox.ShowConfirmMsg(string.Format("用户[{0}]未交班，必须交班才允许使用系统，你是否代替交班继续。", Model.StaffName), "温馨提示", null) == DialogResult.No)
                    {
                        return false;
                    }

                    //超级管理员交班
                    if (!string.IsNullOrEmpty(StaffCode) && StaffCode.Equals("1001"))
                    {
                        //自动弹出
                        using (FrmHandOver f = new FrmHandOver(true))
                        {
                            f.StartPosition = FormStartPosition.CenterScreen;
                            f.TopMost = true;
                            f.ShowDialog();
                            if (f.DialogResult == DialogResult.Cancel)
                            {
                                return false;
                            }
                            else if (f.DialogResult == DialogResult.OK)
                            {
                                //新建交班记录                            
                                AutoSaveHandoverData();
                                if (isClose)
                                {
                                    return false;
                                }
                            }
                            else if (f.DialogResult == DialogResult.Yes)
                            {
                                //关闭系统
                                Close();
                                CommonFormSet.CloseSoft();
                            }
                        }
                    }
                    else if(SysConfig.GetInstance().G_LoginStaff.BlindHandOver && SysConfig.POSType != "A")
                    {
                        //采用盲交
                        string errMsg = "请输入盲交金额";
                        Log.SaveLogByBusiness("登录:非生活服务行业判断有交班记录触发盲交1");
                        // Yes from the keyboard form means an amount was entered. OK closes the
                        // login form and exits unless HandOverIsRestart is set. Any other result
                        // refuses login.
                        using (FrmHandKeyBoard f = new FrmHandKeyBoard(errMsg))
                        {
                            f.StartPosition = FormStartPosition.CenterParent;
                            f.ShowInTaskbar = false;
                            f.TopMost = true;
                            f.ShowDialog();
                            if (f.DialogResult == DialogResult.Yes)
                            {
                                decimal returnValue = f.ReturnValue;
                                // The entered amount is stored in SysConfig.inputAmt before the
                                // handover form's exit-button handler is called directly.
                                SysConfig.GetInstance().inputAmt = returnValue;
                                //结束业务
                                FrmHandOver form = new FrmHandOver();
                                form.btnExisSys_Click(null, null);
                                form.Hide();
                                form.Close();
                                
                                // Cancelling the float after a blind handover stops the login.
                                AutoSaveHandoverData();
                                if (isClose)
                                {
                                    return false;
                                }
                            }
                            else if (f.DialogResult == DialogResult.OK)
                            {
                                Close();
                                // When HandOverIsRestart is true, only the login form closes and
                                // the software keeps running.
                                if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                                {
                                    //退出软件
                                    CommonFormSet.CloseSoft();
                                }
                            }
                            else
                            {
                                loginAllowed = false;
                            }
                        }
                    }
                    else
                    {
                        // The outcomes match the "1001" branch, except that Cancel sets
                        // loginAllowed to false instead of returning at once.
                        using (FrmHandOver f = new FrmHandOver(true))
                        {
                            f.StartPosition = FormStartPosition.CenterScreen;
                            f.TopMost = true;
                            f.ShowDialog();
                            if (f.DialogResult == DialogResult.Cancel)
                            {
                                //用户登录，且未交班
                                loginAllowed = false;
                            }
                            else if (f.DialogResult == DialogResult.OK)
                            {
                                //新建交班记录                                
                                AutoSaveHandoverData();
                                if (isClose)
                                {
                                    return false;
                                }
                            }
                            else if (f.DialogResult == DialogResult.Yes)
                            {
                                //  关闭系统
                                Close();
                                CommonFormSet.CloseSoft();
                            }
                        }
                    }
                }
            }
            // This line is also reached after the Yes branches that call Close and CloseSoft, in
            // which case it returns true.
            return loginAllowed;
        }

        /// <summary>
        /// 增加交班
        /// </summary>
        private bool AutoSaveHandoverData()
        {
            // The petty cash prompt works as in SvYunAutoSaveHandoverData. A cancel sets isClose
            // and returns true, and every other path returns false.
            decimal pettyCashH = 0.00M;

            //备用金
            if (SysConfig.GetInstance().OpenPettyCash)
            {
                using (DigitForm f = new DigitForm("输入备用金", DigitCat.PettyCash, 0M))
                {
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.TopMost = true;
                    f.ShowDialog();
                    if (f.DialogResult == DialogResult.OK)
                    {
                        Log.SaveLogByBusiness("设置备用金：" + f.ReturnValue);
                        pettyCashH = f.ReturnValue;

                        isClose = false;
                    }
                    else
                    {
                        txtPassword.Text = "";
                        isClose = true;

                        return isClose;
                    }
                }
                SetLinkCashBox();
            }

            // The record is built from the logged-in staff member, the store and this POS, with
            // Status 0 and the same current time for creation and start.
            HandoverHMaster mast = new HandoverHMaster();
            mast.Id = Utils.GuidToStringID();
            mast.CreatedBy = SysConfig.GetInstance().G_LoginStaff.Id;
            mast.CreatedTime = SysConfig.CurrentDateTimeString;
            // The code is the current local time as 15 digits: two each for year, month, day,
            // hour, minute and second, then three for milliseconds.
            mast.HandoverCode = DateTime.Now.ToString("yyMMddHHmmssfff");
            mast.StartTime = SysConfig.CurrentDateTimeString;
            mast.Status = 0;
            mast.POSId = SysConfig.POSId;
            mast.StoreId = SysConfig.GetInstance().G_StoreInfo.Id;
            mast.StaffCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
            mast.StaffId = SysConfig.GetInstance().G_LoginStaff.Id;
            mast.StaffName = SysConfig.GetInstance().G_LoginStaff.StaffName;
            mast.PettyCash = pettyCashH;

            // Only on success are the new id and code written to SysConfig and CommonParam. On
            // failure the error is logged and the earlier values stay.
            ResultModel<string> Rm = HandoverHBLL.GetInstance().Add(mast);
            if (Rm.IsSuccess)
            {
                SysConfig.GetInstance().HandoverHId = mast.Id;
                SysConfig.GetInstance().HandoverCode = mast.HandoverCode;

                CommonParam.GetInstance().HandoverHId = mast.Id;
                CommonParam.GetInstance().HandoverCode = mast.HandoverCode;

                Log.SaveLogByBusiness(string.Format("交班：新增交班记录成功:店铺:{0}-{1}-{2}", mast.StoreName, mast.POSId, mast.HandoverCode));
            }
            else
            {
                Log.SaveLogByBusiness(string.Format("交班：新增交班记录失败:店铺:{0}-{1}-{2}\n {3}", mast.StoreName, mast.POSId, mast.HandoverCode, Rm.ErrorMessage));
            }

            // False is returned whether Add succeeded or not, so the outcome of Add never reaches
            // the caller.
            return false;
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Pressing Enter in the password box runs the login button's click handler, just
                // as a click would.
                btnLogin.PerformClick();
            }
        }

        private void Keyboard_Click(object sender, UCkeyboard.KeyboardEventHandlears e)
        {
            // UserIdFocus records which box the on-screen keyboard types into. After each key,
            // focus returns to that box.
            if (UserIdFocus)
            {
                txtUserId.Focus();
            }
            else
            {
                txtPassword.Focus();
            }

        }

        private void txtPassword_Enter(object sender, EventArgs e)
        {
            // This is set false when the password box gains focus, so later keyboard presses send
            // focus back to the password box.
            UserIdFocus = false;
        }
    }

}
