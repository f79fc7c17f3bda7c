/*
 * Wires the form's on-screen keyboard to its search, VIP and WCode text boxes, and runs the shift
 * handover, system exit and form-closing steps. It also lights up menu panels on hover and fills
 * in customer, printer-icon and customer-display details. Each keyboard panel click calls
 * KeyboradBindingEvent, which either hides an open keyboard or points its key and clear events at
 * the one matching text box before the caller places and shows it. Handover and exit follow the
 * same pattern: a blind handover dialog that stores an amount in SysConfig and calls
 * FrmHandOver.btnExisSys_Click, or a normal FrmHandOver dialog whose Yes result leads to
 * CommonFormSet.CloseStartPos. On closing, pending data is uploaded while the network is online,
 * and FormClosed then ends the application.
 */
using DrasaRia.API;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.MainMenu.CommonFile;
using DrasaRia.MainMenu.MoreForm;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using CommonHelper;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TextBoxWatermark;
using DrasaRia.AiManage;
using DrasaRia.Common;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.Pay;
using DrasaRia.ResultModel;
using DrasaRia.Sockets;
using DrasaRia.StockManage;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    public partial class FrmGridMain : BaseForm
    {

        /// <summary>
        /// Puts the caret back in txtKeyword after a key press from FrmKeyboard.
        /// </summary>
        private void Keyboard_Click(object sender, FrmKeyboard.KeyboardEventHandlearsales e)
        {
            // InPut_GotFocus is detached for the Focus call and attached again afterwards, so
            // moving focus back from code does not run that handler.
            txtKeyword.GotFocus -= InPut_GotFocus;
            txtKeyword.Focus();
            txtKeyword.GotFocus += InPut_GotFocus;
        }
        /// <summary>
        /// Toggles the on-screen keyboard for txtVip. pnlKeyboard2 matches neither name tested in
        /// KeyboradBindingEvent, so its else branch binds the keys to txtVip.
        /// </summary>
        private void pnlKeyboard2_Click(object sender, EventArgs e)
        {
            ClosePayMsg();
            // Starts true. KeyboradBindingEvent sets it false when it has just hidden an already
            // visible keyboard, so a second click closes the keyboard instead of moving it.
            bool openOrClose = true;
            KeyboradBindingEvent(pnlKeyboard2, ref openOrClose);
            if (!openOrClose) return;
            // Places the keyboard above the text box: the point is raised by 315 minus the box
            // height. For a box at Y = 500 with height 35, the keyboard goes to Y = 220.
            var pointPayLabel = Utils.FindLocation(txtVip);
            pointPayLabel.Y += (txtVip.Height - 315);
            UcKeyBoard.Location = pointPayLabel;
            UcKeyBoard.BringToFront();
            // The keyboard is made a child of this form, so Location is measured in the form's
            // coordinates.
            UcKeyBoard.Parent = this;
            UcKeyBoard.Visible = true;
            UcKeyBoard.Show();
        }



        /// <summary>
        /// Same focus round-trip as Keyboard_Click, but for txtVip, with InPut_GotFocus detached
        /// while the focus moves.
        /// </summary>
        private void KeyVip_Click(object sender, FrmKeyboard.KeyboardEventHandlearsales e)
        {
            txtVip.GotFocus -= InPut_GotFocus;
            txtVip.Focus();
            txtVip.GotFocus += InPut_GotFocus;
        }

        /// <summary>
        /// Toggles the keyboard for txtWCode. The steps are the same as for pnlKeyboard2, but the
        /// panel name matches pnlKeyboard1.
        /// </summary>
        private void pnlKeyboard1_Click(object sender, EventArgs e)
        {
            ClosePayMsg();
            bool openOrClose = true;
            KeyboradBindingEvent(pnlKeyboard1, ref openOrClose);
            if (!openOrClose) return;
            var pointPayLabel = Utils.FindLocation(txtWCode);
            pointPayLabel.Y += (txtWCode.Height - 315);
            // The horizontal position is fixed at 24 pixels rather than taken from the text box;
            // only the vertical offset follows txtWCode.
            pointPayLabel.X = 24;
            UcKeyBoard.Location = pointPayLabel;
            UcKeyBoard.BringToFront();
            UcKeyBoard.Parent = this;
            UcKeyBoard.Visible = true;
            UcKeyBoard.Show();
        }


        /// <summary>
        /// Same focus round-trip for txtWCode, with InPut_GotFocus detached while the focus moves.
        /// </summary>
        private void KeyWCode_Click(object sender, FrmKeyboard.KeyboardEventHandlearsales e)
        {
            txtWCode.GotFocus -= InPut_GotFocus;
            txtWCode.Focus();
            txtWCode.GotFocus += InPut_GotFocus;
        }
        /// <summary>
        /// Shared by the keyboard panel clicks. It creates the keyboard on first use, or hides it
        /// and reports false through OpenOrClose when it is already visible. Otherwise it rebinds
        /// the keyboard's events to the text box that belongs to the clicked panel.
        /// </summary>
        private void KeyboradBindingEvent(Control control, ref bool OpenOrClose)
        {

            // On first use the keyboard is built hidden, and the method falls through to binding
            // it.
            if (UcKeyBoard == null)
            {
                UcKeyBoard = new UCOtherAllkeyboard();
                UcKeyBoard.Visible = false;
            }
            else if (UcKeyBoard.Visible == true)
            {
                // Hiding returns at once, and the caller sees false and skips showing the keyboard
                // again.
                OpenOrClose = false;
                UcKeyBoard.Hide(); return;
            }
            // All six possible handlers are removed before one pair is added, so keys and clears
            // reach only one text box. Removing a handler that is not subscribed does nothing, and
            // a new delegate for the same method and target matches an existing one.
            UcKeyBoard.keyboardOther -= new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
            UcKeyBoard.keyboardOther -= new UCOtherAllkeyboard.OtherKeyboardEventHandler(KeytxtVip_Click);
            UcKeyBoard.keyboardOther -= new UCOtherAllkeyboard.OtherKeyboardEventHandler(KeytxtWCode_Click);
            UcKeyBoard.keyboardClear -= new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
            UcKeyBoard.keyboardClear -= new UCOtherAllkeyboard.OtherKeyboardEventHandler(KeytxtVipclear_Click);
            UcKeyBoard.keyboardClear -= new UCOtherAllkeyboard.OtherKeyboardEventHandler(KeytxtWCodeclear_Click);
            // keyboardPutaway is subscribed on every path that reaches this line; only
            // keyboardOther and keyboardClear are removed first.
            UcKeyBoard.keyboardPutaway += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardputaway_Click);
            // With a null control, every key and clear handler stays removed and none is added.
            if (control != null)
            {
                // The control must be a Panel. The target is chosen by comparing its Name with
                // pnlKeyboard and pnlKeyboard1.
                var panelControl = (Panel)control;
                if (panelControl.Name == pnlKeyboard.Name)
                {
                    txtKeyword.Focus();
                    UcKeyBoard.keyboardOther += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardother_Click);
                    UcKeyBoard.keyboardClear += new UCOtherAllkeyboard.OtherKeyboardEventHandler(Keyboardclear_Click);
                }
                else if (panelControl.Name == pnlKeyboard1.Name)
                {
                    txtWCode.Focus();
                    UcKeyBoard.keyboardOther += new UCOtherAllkeyboard.OtherKeyboardEventHandler(KeytxtWCode_Click);
                    UcKeyBoard.keyboardClear += new UCOtherAllkeyboard.OtherKeyboardEventHandler(KeytxtWCodeclear_Click);
                }
                else
                {
                    // Every other panel name, pnlKeyboard2 among them, binds to txtVip.
                    txtVip.Focus();
                    UcKeyBoard.keyboardOther += new UCOtherAllkeyboard.OtherKeyboardEventHandler(KeytxtVip_Click);
                    UcKeyBoard.keyboardClear += new UCOtherAllkeyboard.OtherKeyboardEventHandler(KeytxtVipclear_Click);
                }
            }

        }

        /// <summary>
        /// The hover handlers come in pairs: MouseMove sets the highlight colour on a menu panel
        /// and MouseLeave makes it transparent again.
        /// </summary>
        private void panelAddCust_MouseMove(object sender, MouseEventArgs e)
        {
            panelAddCust.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void panelQita_MouseMove(object sender, MouseEventArgs e)
        {
            panelQita.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void panelManageSys_MouseMove(object sender, MouseEventArgs e)
        {
            panelManageSys.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void panelAddCust_MouseLeave(object sender, EventArgs e)
        {
            panelAddCust.BackColor = Color.Transparent;
        }

        private void panelQita_MouseLeave(object sender, EventArgs e)
        {
            panelQita.BackColor = Color.Transparent;
        }

        private void panelManageSys_MouseLeave(object sender, EventArgs e)
        {
            panelManageSys.BackColor = Color.Transparent;
        }

        /// <summary>
        /// The icon and label handlers colour panelAddCust rather than themselves, so pointing at
        /// any part of the entry highlights the whole entry.
        /// </summary>
        private void picAddhuiyuan_MouseMove(object sender, MouseEventArgs e)
        {
            panelAddCust.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void label3_MouseMove(object sender, MouseEventArgs e)
        {
            panelAddCust.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void picQita_MouseMove(object sender, MouseEventArgs e)
        {
            panelQita.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void labelQita_MouseMove(object sender, MouseEventArgs e)
        {
            panelQita.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void picManageSys_MouseMove(object sender, MouseEventArgs e)
        {
            panelManageSys.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void labelManageSys_MouseMove(object sender, MouseEventArgs e)
        {
            panelManageSys.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        /// <summary>
        /// Clears the shared LstItemStock list in CommonSales before opening the other-functions
        /// view. panelQita_Click opens the same view without clearing it.
        /// </summary>
        private void labelQita_Click(object sender, EventArgs e)
        {
            CommonSales.GetInstance().LstItemStock.Clear();
            ShowOtherFun();
        }

        private void picAddhuiyuan_MouseLeave(object sender, EventArgs e)
        {
            panelAddCust.BackColor = Color.Transparent;
        }

        private void label3_MouseLeave(object sender, EventArgs e)
        {
            panelAddCust.BackColor = Color.Transparent;
        }

        private void picQita_MouseLeave(object sender, EventArgs e)
        {
            panelQita.BackColor = Color.Transparent;
        }

        private void labelQita_MouseLeave(object sender, EventArgs e)
        {
            panelQita.BackColor = Color.Transparent;
        }

        private void picManageSys_MouseLeave(object sender, EventArgs e)
        {
            panelManageSys.BackColor = Color.Transparent;
        }

        private void labelManageSys_MouseLeave(object sender, EventArgs e)
        {
            panelManageSys.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Hides the frmKeyborad form only if it has been created and is showing; when it is null
        /// the method does nothing.
        /// </summary>
        private void HiddenFrmKeyword()
        {
            if (frmKeyborad != null && frmKeyborad.Visible)
            {
                frmKeyborad.Hide();
            }
        }

        /// <summary>
        /// Forwards to picJiaoban_Click with null arguments; that handler does not read them.
        /// </summary>
        private void panelJiaoBan_Click(object sender, EventArgs e)
        {
            picJiaoban_Click(null, null);
        }

        private void labelJiaoBan_Click(object sender, EventArgs e)
        {
            picJiaoban_Click(null, null);
        }

        /// <summary>
        /// The picture, label and panel hover handlers all colour panelJiaoBan.
        /// </summary>
        private void picJiaoban_MouseMove(object sender, MouseEventArgs e)
        {
            panelJiaoBan.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void picJiaoban_MouseLeave(object sender, EventArgs e)
        {
            panelJiaoBan.BackColor = Color.Transparent;
        }

        private void labelJiaoBan_MouseMove(object sender, MouseEventArgs e)
        {
            panelJiaoBan.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void labelJiaoBan_MouseLeave(object sender, EventArgs e)
        {
            panelJiaoBan.BackColor = Color.Transparent;
        }
        private void panelJiaoBan_MouseMove(object sender, MouseEventArgs e)
        {
            panelJiaoBan.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void panelJiaoBan_MouseLeave(object sender, EventArgs e)
        {
            panelJiaoBan.BackColor = Color.Transparent;
        }
        /// <summary>
        /// 交班
        /// </summary>
        private void picJiaoban_Click(object sender, EventArgs e)
        {
            // Any payment message and the keyboard form are closed before the checks, so they do
            // not stay above the dialogs shown below.
            ClosePayMsg();
            HiddenFrmKeyword();
            // Handover must be switched on in SysConfig; otherwise a message is shown and focus
            // goes back to the search box.
            if (!SysConfig.GetInstance().NeedHandover)
            {
                DrasaRiaMessageBox.ShowMsg("未开启交班功能，需要在其它-参数设置-基础设置里面开启交班 .", new int[] { 10 });
                txtKeyword.Focus(); return;
            }
            // Refused while the sales grid has a data source and bsSalesDetail holds at least one
            // line.
            if (dgvSales.DataSource != null && bsSalesDetail.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("当前销售未完成，不允许交班.", "交班");
                return;
            }
            // When ShowAbnormal is set, the count of pending abnormal payment orders is checked.
            // The user may open FrmThreeAbnormal to handle them, but the handover goes on whether
            // or not they do.
            if (SysConfig.GetInstance().SysINIData.ShowAbnormal)
            {
                int count = ReplaceOrder.ReplaceGetPutOrderCount();
                if (count > 0)
                {
                    var r = DrasaRiaMessageBox.ShowConfirmMsg(string.Format("当前存在【{0}】条未处理支付异常订单,是否确认处理", count), "确认");
                    if (r == DialogResult.Yes)
                    {
                        var frm = new MainMenu.MoreForm.FrmThreeAbnormal()
                        {
                            StartPosition = FormStartPosition.CenterParent,
                        };
                        frm.ShowDialog();


                    }


                }
            }

            // Becomes true only on the branches that leave this screen. It decides whether the
            // scale port is closed at the end.
            var isLeave = false;
            if (SysConfig.GetInstance().NeedHandover)
            {
                // A StaffCode of "1001" goes straight to the FrmHandOver dialog, without deleting
                // suspended data and without the blind handover check.
                if (!string.IsNullOrEmpty(StaffCode) && StaffCode.Equals("1001"))
                {
                    using (FrmHandOver frm = new FrmHandOver()
                    {
                        StartPosition = FormStartPosition.CenterParent
                    })
                    {
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.Yes)
                        {
                            isLeave = true;
                            CommonFormSet.CloseStartPos();
                        }
                    }
                }
                else {
                    // Suspended sales for this staff code are deleted first; if DelSuspendData
                    // returns false, the handover stops here.
                    if (!CommonSales.DelSuspendData(StaffCode))
                    {
                        return;
                    }
                    // When the logged-in staff member uses blind handover, an amount is typed in
                    // FrmHandKeyBoard instead of opening the normal handover form.
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {

                        string promptText = "请输入盲交金额";

                        // Records in the business log that blind handover was started from the
                        // handover button.
                        Log.SaveLogByBusiness("网格版:交班按钮触发盲交");
                        using (FrmHandKeyBoard frmHand = new FrmHandKeyBoard(promptText))
                        {
                            frmHand.StartPosition = FormStartPosition.CenterParent;
                            frmHand.ShowInTaskbar = false;
                            frmHand.ShowDialog();
                       
                            // Yes stores the typed amount in SysConfig.inputAmt and then runs
                            // btnExisSys_Click on a FrmHandOver that is never shown. The form is
                            // then closed and the software is shut down. An OK result returns to
                            // the start screen instead, and any other result keeps the user here.
                            if (frmHand.DialogResult == DialogResult.Yes)
                            {
                                decimal inputValue = frmHand.ReturnValue;
                                SysConfig.GetInstance().inputAmt = inputValue;

                                // The amount has to be in SysConfig before btnExisSys_Click runs,
                                // because the amount is handed over through SysConfig and not
                                // passed to FrmHandOver.
                                FrmHandOver frm = new FrmHandOver();
                                frm.btnExisSys_Click(null, null);
                                frm.Hide();
                                frm.Close();

                                    //关闭
                                    isLeave = true;
                                    this.Close();
                                CommonFormSet.CloseSoft();

                            }
                            else if(frmHand.DialogResult==DialogResult.OK)
                            {
                                // OK goes back to the start screen, not to a full software
                                // shutdown.
                                isLeave = true;
                                CommonFormSet.CloseStartPos();
                            }
                        }
                    }
                    else
                    {
                        // Normal handover: only a Yes result from FrmHandOver leaves for the start
                        // screen.
                        using (FrmHandOver frm = new FrmHandOver())
                        {
                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                            if (frm.DialogResult == DialogResult.Yes)
                            {


                                isLeave = true;
                                CommonFormSet.CloseStartPos();
                            }
                        }

                    }
                }
            }
            // The scale port is closed only when the screen is left, not after a cancelled
            // handover or on the early returns.
            if (isLeave)
            {
                CommonSales.CloseElecPort();
            }
        }

        /// <summary>
        /// Logs out or closes the program. When handover is on it follows the same blind or normal
        /// handover branches as picJiaoban_Click. Unlike that handler, it skips the abnormal-order
        /// check, the "1001" case and the deletion of suspended data.
        /// </summary>
        private void ExitSys()
        {
            ClosePayMsg();
            // This guard checks G_SaleHGridInfo.SalesItemList, while the handover button checks
            // bsSalesDetail.
            if (G_SaleHGridInfo.SalesItemList != null && G_SaleHGridInfo.SalesItemList.Count > 0)
            {
                DrasaRiaMessageBox.ShowMsg("不允许在有商品销售状态下登出系统.", "登出系统提示"); return;
            }
            bool isClose = false;
            // When handover is on, each branch closes the form itself or returns to the start
            // screen, and isClose stays false.
            if (SysConfig.GetInstance().NeedHandover)
            {
                if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                {

                    string promptText = "请输入盲交金额";

                    Log.SaveLogByBusiness("网格版:快捷键退出系统触发盲交");
                    using (FrmHandKeyBoard frmHand = new FrmHandKeyBoard(promptText))
                    {
                        frmHand.StartPosition = FormStartPosition.CenterParent;
                        frmHand.ShowInTaskbar = false;
                        frmHand.ShowDialog();
                     
                        // Yes passes the amount through SysConfig.inputAmt to btnExisSys_Click and
                        // shuts the software down. OK returns to the start screen, and any other
                        // result leaves the screen open.
                        if (frmHand.DialogResult == DialogResult.Yes)
                        {
                            decimal inputValue = frmHand.ReturnValue;
                            SysConfig.GetInstance().inputAmt = inputValue;

                            FrmHandOver frm = new FrmHandOver();
                            frm.btnExisSys_Click(null, null);
                            frm.Hide();
                            frm.Close();
                       
                           //关闭
                          this.Close();
                          CommonFormSet.CloseSoft();

                        }
                        else if (frmHand.DialogResult == DialogResult.OK) {

                            // The blind handover keyboard's OK result goes back to the start
                            // screen.
                            CommonFormSet.CloseStartPos();
                        
                        }

                    }
                }
                else
                {
                    // This FrmHandOver is centred on the screen, while the handover button centres
                    // it on this form.
                    using (FrmHandOver frm = new FrmHandOver())
                    {
                        // A Yes result returns to the start screen; any other result keeps the
                        // sales screen open.
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.Yes)
                        {
                            CommonFormSet.CloseStartPos();
                        }
                    }

                }
               
            }
            else
            {
                // Without handover, a confirmation is the only step before closing.
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认是否关闭程序？", "提示") == DialogResult.Yes)
                {
                    // The current skin is saved both to the POS section of the INI file and to
                    // SysINIData.SkinBD, so the next start uses it.
                    int skin = SysConfig.GetInstance().Skin;
                    INIFile.GetInstance().IniWriteValue("POS", INIType.Skin_收银, skin.ToString());
                    SysConfig.GetInstance().SysINIData.SkinBD = skin.ToString();
                    isClose = true;

                }
            }
            // Only the confirmed branch without handover sets isClose.
            if (isClose)
            {
                this.Close();
                CommonFormSet.CloseSoft();
            }

        }

        /// <summary>
        /// Pressing Enter in the sales grid runs the pay button's handler.
        /// </summary>
        private void dgvSales_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { BtnPayClick(sender, null); }
        }

        /// <summary>
        /// Before the form closes, it uploads any data still waiting for the cloud and then closes
        /// the data-download socket. It does all this only when the network is online and the store
        /// has a StoreSysCode.
        /// </summary>
        private void FrmGridMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClosePayMsg();
            // When offline, nothing is uploaded and the download socket is not closed.
            if (!SysConfig.IsNetworkOnline)
            {
                return;
            }
            // A store without a StoreSysCode has no cloud target, so this block is skipped.
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) && SysConfig.IsNetworkOnline)
            {
                // Counts the records still waiting to be uploaded for the store's
                // StoreVersionType; the upload dialog appears only when that count is above zero.
                int Num = BLLMaster.GetWaitingAllDataCount(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, false);
                if (Num > 0)
                {
                    // FrmWaiting shows the progress text while it runs the callback that calls
                    // AutoUploadloadData. The dialog is modal to this form, so closing waits until
                    // it finishes.
                    FrmWaiting f = new FrmWaiting((objYun, args) =>
                    {
                        DrasaRia.API.DataSwap.GetInstance().AutoUploadloadData(true, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);

                    }, 250, "正在上传数据至云端，请稍后...", false, true);

                    f.StartPosition = FormStartPosition.CenterScreen;
                    f.ShowDialog(this);

                    // A non-empty Message from the waiting form closes SocketServe and shows that
                    // message to the user.
                    if (!string.IsNullOrEmpty(f.Message))
                    {
                        SocketServe.Close();
                        DrasaRiaMessageBox.ShowMsg(f.Message);
                    }
                    // The waiting form's timer is disposed before the form, and a garbage
                    // collection is forced afterwards.
                    f._Timer.Dispose();
                    f._Timer = null;
                    f.Dispose();
                    f = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();

                    // Counts the waiting records again after the upload. If any remain, the user
                    // is warned with that number, but closing still goes ahead.
                    Num = BLLMaster.GetWaitingAllDataCount(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, false);
                    if (Num > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("{0}条数据还未上传，请检查网络并及时上传至云端", Num), new int[] { 10 });

                    }
                }
                // Any exception from closing comDataDown is swallowed, so it cannot stop the form
                // from closing.
                try
                {
                    if (comDataDown != null)
                    {
                        comDataDown.CloseScoket();
                    }
                }
                catch
                {


                }
                
            }
        }

        /// <summary>
        /// Closing this form ends the whole application, not just this window.
        /// </summary>
        private void FrmGridMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
            Application.ExitThread();
        }


        /// <summary>
        /// Fills the VIP box and the customer labels from SelectedCustomer; with no customer they
        /// are all blank. It also changes the customer's own fields.
        /// </summary>
        private void SetCustInfo()
        {
            // TxtVipTextChanged is detached while the text is written from code, and reattached at
            // the end, so these writes do not run it.
            txtVip.TextChanged -= TxtVipTextChanged;

            txtVip.Text = "";
            lblVipName.Text = ""; lblBalance.Text = ""; lblIntegration.Text = "";

            // All four controls are cleared first, so a null customer leaves them blank.
            if (SelectedCustomer != null)
            {
                txtVip.Text = SelectedCustomer.custCode;
                lblVipName.Text = SelectedCustomer.custName;
                // For a store with a StoreSysCode, points, recharge total and card count are set
                // to zero only when accessType is not Off. For a store without one, only the
                // recharge total and card count are set to zero, and points stay as they are.
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    if (accessType != AccessType.Off)
                    {
                        SelectedCustomer.ttlPoints = 0;
                        SelectedCustomer.ttlRecharge = 0;
                        SelectedCustomer.cardCount = 0;


                    }
                }
                else
                {
                    // Without a StoreSysCode, the recharge total and card count are zeroed and
                    // ttlPoints is kept.
                    SelectedCustomer.ttlRecharge = 0;
                    SelectedCustomer.cardCount = 0;
                }
                // The balance label shows ttlUseRecharge, which none of the branches above zero,
                // formatted with N2; for example 12.5 shows as "12.50". The points label shows
                // ttlPoints after any zeroing.
                lblBalance.Text = SelectedCustomer.ttlUseRecharge.ToString("N2");
                lblIntegration.Text = SelectedCustomer.ttlPoints.ToString();
            }

            txtVip.TextChanged += TxtVipTextChanged;
        }
        /// <summary>
        /// A click in the search box focuses it and selects its whole text, so the next typed value
        /// replaces it.
        /// </summary>
        private void txtKeyword_Click(object sender, EventArgs e)
        {
            txtKeyword.Focus();
            // The caret is moved to the end first, and SelectAll then widens the selection to the
            // whole text.
            txtKeyword.SelectionStart = txtKeyword.Text.Length;
            txtKeyword.SelectAll();
        }

        private void txtVip_Click(object sender, EventArgs e)
        {
            txtVip.Focus();
            txtVip.SelectionStart = txtVip.Text.Length;
            txtVip.SelectAll();
        }

        private void txtWCode_Click(object sender, EventArgs e)
        {
            txtWCode.Focus();
            txtWCode.SelectionStart = txtWCode.Text.Length;
            txtWCode.SelectAll();
        }

        /// <summary>
        /// The sender must be a PictureBox. The type value 1 asks SetPrintPictrure to switch
        /// printing on or off.
        /// </summary>
        private void picPrinter_Click(object sender, EventArgs e)
        {
            var pic = (PictureBox)sender;
            SetPrintPictrure(pic, false, new int[] { 1 });
        }
        /// <summary>
        /// When type[0] is 1, it switches IsNeedPrint after a confirmation and refreshes the
        /// printer icon. Any other first value, or an empty array, only refreshes the icon. The
        /// control must be a non-null PictureBox, but the icon is always set on picPrinter.
        /// </summary>
        private void SetPrintPictrure(Control control, bool isInit, params int[] type)
        {



            //type==1  为主面板设置
            if (control != null && control is PictureBox && type != null)
            {
                // An empty array fails this test and goes to the refresh-only branch.
                if (type.Length > 0 && type[0] == 1)
                {
                    // An IsNeedPrint of 1 means printing is on, so this branch offers to turn it
                    // off and then sets it to 0.
                    if (SysConfig.GetInstance().SysINIData.IsNeedPrint == 1)//关闭
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭打印设置吗?", "打印") == DialogResult.Yes)
                        {
                            Image img = null;
                            // The icon is fetched from CommonFormSet.GetPrintPicture before
                            // IsNeedPrint changes. When it returns no image, the old icon stays.
                            CommonFormSet.GetPrintPicture(AllowPrint, StaffCode, ref img, isInit);
                            if (img != null)
                            {
                                picPrinter.BackgroundImageLayout = ImageLayout.Stretch;
                                picPrinter.Image = img;
                            }

                            SysConfig.GetInstance().SysINIData.IsNeedPrint = 0;
                        }
                    }
                    else
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启打印设置吗?", "打印") == DialogResult.Yes)
                        {
                            Image img = null;
                            CommonFormSet.GetPrintPicture(AllowPrint, StaffCode, ref img, isInit);
                            if (img != null)
                            {
                                picPrinter.BackgroundImageLayout = ImageLayout.Stretch;
                                picPrinter.Image = img;
                            }
                            SysConfig.GetInstance().SysINIData.IsNeedPrint = 1;
                            // After printing is turned on, the sales printer setup form opens on
                            // top if no printer is set, that is, when SalePrinter is empty or
                            // equals "无".
                            if (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.SalePrinter) || SysConfig.GetInstance().SysINIData.SalePrinter == "无")
                            {
                                var frmPrinterSet = new MoreForm.FrmSalesPrintSetup()
                                {
                                    StartPosition = FormStartPosition.CenterScreen,
                                    TopMost = true
                                };
                                frmPrinterSet.ShowDialog();
                            }



                        }

                    }
                }
                else
                {
                    // Refresh only: the icon is fetched and applied, and IsNeedPrint stays as it
                    // is.
                    Image img = null;
                    CommonFormSet.GetPrintPicture(AllowPrint, StaffCode, ref img, isInit);
                    if (img != null)
                    {
                        picPrinter.BackgroundImageLayout = ImageLayout.Stretch;
                        picPrinter.Image = img;
                    }

                }
            }
        }

        /// <summary>
        /// Sends one value to the customer display. Depending on IsPriceOrTotal, it is either the
        /// line's price or the ticket's total amount due.
        /// </summary>
        private void SetCustomerDisplay(SalesDetailMaster objDetail)
        {
            decimal showprice = 0.00M;
            // When IsPriceOrTotal is false, the price of the given line is shown. When it is true,
            // objDetail is not used and the total from G_SaleHGridInfo is shown.
            if (!SysConfig.GetInstance().IsPriceOrTotal)
            {
                // For a line whose MeasureFlag is "Z", the line amount is shown: quantity times
                // price, rounded to two places. For example 0.735 × 12.80 = 9.408 shows as 9.41.
                // Decimal.Round rounds a midpoint to the even digit, so 2.345 becomes 2.34.
                showprice = objDetail.MeasureFlag.Equals("Z") ? Decimal.Round(objDetail.SalesQty * objDetail.ShopSalesPrice, 2) : objDetail.ShopSalesPrice;
                CommonSales.CustomerDisplayShow(showprice, 0.00M, ShowType.单价);
            }
            else
            {
                // The ticket's ShopTTLSalesAmt is sent as the amount due, with 0 in the price
                // slot.
                showprice = G_SaleHGridInfo.ShopTTLSalesAmt;
                CommonSales.CustomerDisplayShow(0.00M, showprice, ShowType.应付金额);

            }
        }


        /// <summary>
        /// The panel, picture and link hover handlers all colour panel1.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            panel1.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            panel1.BackColor = Color.Transparent;
        }

        private void picYunHouTai_MouseMove(object sender, MouseEventArgs e)
        {
            panel1.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void picYunHouTai_MouseLeave(object sender, EventArgs e)
        {
            panel1.BackColor = Color.Transparent;
        }

        private void LinkYunPOS_MouseMove(object sender, MouseEventArgs e)
        {
            panel1.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void LinkYunPOS_MouseLeave(object sender, EventArgs e)
        {
            panel1.BackColor = Color.Transparent;
        }

        /// <summary>
        /// For a store already linked to the cloud, opens the cloud back office in a browser.
        /// Otherwise it runs cloud registration and then uploads customer data. Focus goes back to
        /// the search box at the end, except on the two early returns.
        /// </summary>
        private void LinkYunPOS_Click(object sender, EventArgs e)
        {
            ClosePayMsg();
            // A non-empty StoreSysCode means the store is already registered in the cloud.
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                // The value from LoginCloudByGoogle is passed to the default browser as its
                // command-line argument.
                var login = CommonLoginYun.LoginCloudByGoogle("1");
                var pathPro = Utils.GetDefaultWebBrowser();
                // When no default browser path is found, the value goes straight to Process.Start
                // instead.
                if (!string.IsNullOrEmpty(pathPro))
                {
                    var process = new Process
                    {
                        StartInfo =
                        {
                            FileName = pathPro,
                            Arguments = login
                        }
                    };
                    process.Start();
                }
                else
                {
                    System.Diagnostics.Process.Start(login);
                }
            }
            else
            {
                // Only the main POS client may register; a secondary client gets a message and
                // stops.
                if (!SysConfig.GetInstance().MainPOSClient)
                {

                    DrasaRiaMessageBox.ShowMsg("副机不允许注册"); return;
                }
                // Answering No to the charge and trial notice ends the registration here.
                if (DrasaRiaMessageBox.ShowConfirmMsg("注册云账户将收费，试用期1个月\r\n试用期到期后不缴费，软件将无法使用云端功能", "注册提醒") == DialogResult.No)
                {
                    return;
                }
                Log.SaveLogByBusiness("用户已经同意注册云账号，到期后缴费，试用期到期后不缴费，软件将无法使用云端功能");
                // IsLocalUpCloud is set for the whole registration and upload. It is reset only
                // when registration succeeds and the store then has a StoreSysCode.
                var reg = new CommonRegYun(this);
                reg.IsLocalUpCloud = true;
                // After a successful registration the store record is reloaded from StoreBLL, so
                // the StoreSysCode check uses the new data.
                if (reg.RegYun())
                {
                    // The reloaded store replaces G_StoreInfo in SysConfig, so the first branch of
                    // this handler applies from the next click on.
                    SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                    if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                    {
                        LinkYunPOS.Text = "云后台";


                        // These names are passed unchanged to every UploadCustData round.
                        var wait = new List<string>() { "POS_Customer", "POS_CustGrade", "POS_POSClient" };


                        // Customers and grades are uploaded once before the repeated customer
                        // upload starts.
                        DataSwap.GetInstance().UpCustomerAndGrade();

                        // Customer data is uploaded repeatedly until GetCustByIsUpload reports
                        // that nothing is left; while customers remain, the user is asked each
                        // round whether to keep uploading.
                        while (true) {

                            // Each round uploads one batch.
                            DataSwap.GetInstance().UploadCustData(wait);

                            // The prompt appears only when GetCustByIsUpload reports customers
                            // still waiting. The loop ends when none are left, or when the user
                            // answers anything other than Yes.
                            if (!DataSwap.GetInstance().GetCustByIsUpload() || DrasaRiaMessageBox.ShowConfirmMsg("仍有会员未上传，是否继续上传？", "提示") != DialogResult.Yes) {
                                break;
                            }
                        }
                   
                        // Registration and upload are over, so the local-upload flag is cleared.
                        reg.IsLocalUpCloud = false;

                    }

                }
            }
            // Also reached when the browser is opened or registration fails.
            txtKeyword.Focus();
        }

        /// <summary>
        /// Opens the other-functions view without clearing LstItemStock, unlike labelQita_Click.
        /// </summary>
        private void panelQita_Click(object sender, EventArgs e)
        {
            ShowOtherFun();

        }

        /// <summary>
        /// The panel, picture and label hover handlers all colour panelSaleType.
        /// </summary>
        private void panelSaleType_MouseMove(object sender, MouseEventArgs e)
        {
            panelSaleType.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void panelSaleType_MouseLeave(object sender, EventArgs e)
        {
            panelSaleType.BackColor = Color.Transparent;
        }

        private void picSaleType_MouseMove(object sender, MouseEventArgs e)
        {
            panelSaleType.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void picSaleType_MouseLeave(object sender, EventArgs e)
        {
            panelSaleType.BackColor = Color.Transparent;
        }

        private void lblSaleType_MouseMove(object sender, MouseEventArgs e)
        {
            panelSaleType.BackColor = ColorTranslator.FromHtml("#29692b");
        }

        private void lblSaleType_MouseLeave(object sender, EventArgs e)
        {
            panelSaleType.BackColor = Color.Transparent;
        }
    }
}
