/*
 * Drives the customer selection form's secondary features: the paged "member selection" tab, the
 * stored-value refund/payment button, the barcode hook, the point-exchange and write-off dialogs,
 * face verification, IC card polling and card reissue, and hiding actions for expired members. The
 * pager handlers share nRightPageIndex and pass it to SelectCustMastBinding. The card-reading
 * methods share icdev and st, and each releases the port through rf_exit and resets icdev to 0
 * when that succeeds. Flows that open another modal dialog stop the barcode hook first and restart
 * it afterwards. isKbdInput is set by a valid barcode or an IC read and is copied onto
 * SelectCustomer.isKeyboard before the exchange dialogs open.
 */
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CustManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrasaRia.CustManage.BLL;
using TextBoxWatermark;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustSelect : BaseForm
    {
        /// <summary>
        /// 是否窗体显示时显示会员查询
        /// </summary>
        public void IsShowCustSelect()
        {
            //获取会员选择是否开启
            bool isShowMenber = ParamBLL.GetInstance().GetShowCustSelectSetting();
            //有门店编码 并且会员选择开启
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && isShowMenber)
            {
                // Both tabs are shown only when a store code exists and the parameter enables
                // member selection; the list is bound from page 1 before the tab is shown.
                ShowItemList();
                this.SelectCustMastBinding(1);
                // Setting Parent puts tabPage2 back into the control in case the other branch
                // removed it earlier.
                tabPage2.Parent = tabConttrol1;
                tabPage1.Text = "会员查询";
                tabPage2.Text = "会员选择";
                tabConttrol1.ItemSize = new System.Drawing.Size(108, 30);
                // With no customer chosen yet, the selection tab (index 1) opens so the user can
                // pick one; otherwise the query tab with the current customer stays in front.
                if (SelectCustomer == null)
                {
                    tabConttrol1.SelectedIndex = 1;
                }
                else
                {
                    tabConttrol1.SelectedIndex = 0;
                }
            }
            else
            {
                // Detaching tabPage2 and shrinking ItemSize to (0, 1) hides the tab headers, so
                // the single query page looks like a plain panel.
                tabPage2.Parent = null;
                tabConttrol1.SelectedIndex = 0;
                tabPage1.Text = "";
                tabPage2.Text = "";
                tabConttrol1.ItemSize = new System.Drawing.Size(0, 1);
            }
        }

        private void btnSeleces_Click(object sender, EventArgs e)
        {
            // Each pager action hides the panel4 popup first and then rebinds the list; searching
            // always restarts at page 1.
            panel4.Visible = false;
            this.nRightPageIndex = 1;
            SelectCustMastBinding(nRightPageIndex);
        }
        private void btnLastpage_Click(object sender, EventArgs e)
        {
            panel4.Visible = false;
            // The index is decremented and passed to SelectCustMastBinding as is, so any limit on
            // the page number is left to that method.
            this.nRightPageIndex--;
            SelectCustMastBinding(nRightPageIndex);
        }

        private void btnNextpage_Click(object sender, EventArgs e)
        {
            panel4.Visible = false;
            this.nRightPageIndex++;
            SelectCustMastBinding(nRightPageIndex);
        }

        private void txtSalesCustCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the code box runs the same path as the search button through PerformClick.
            if (e.KeyCode == Keys.Return)
            {
                btnSeleces.PerformClick();
            }
        }

        private void tabConttrol1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Index 1 is the member selection tab; without a store code the switch is refused with
            // a message and the query tab is forced back.
            if (e.TabPageIndex == 1 && SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("单机版不支持此功能!");
                tabConttrol1.SelectedIndex = 0;
            }

        }

        private void txtPageIndex_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                string pageText = this.txtPageIndex.Text;
                // Empty text is ignored here; the TextChanged handler resets only text
                // that is non-empty and not a number to "1".
                if (string.IsNullOrWhiteSpace(pageText))
                {
                    return;
                }
                // By this point TextChanged has already replaced non-numeric text with "1". Typing
                // "3" and pressing Enter sets nRightPageIndex to 3 and binds page 3.
                nRightPageIndex = Convert.ToInt32(pageText);
                SelectCustMastBinding(Convert.ToInt32(pageText));
            }
        }

        private void txtPageIndex_TextChanged(object sender, EventArgs e)
        {
            int parsedPage = 0;
            // Text that is empty after trimming is left alone. Text that does not parse, such as
            // "a", becomes "1". Assigning Text raises this handler again, which parses "1" and
            // then stops.
            if (!string.IsNullOrEmpty(this.txtPageIndex.Text.Trim()))
            {
                if (!int.TryParse(this.txtPageIndex.Text.Trim(), out parsedPage))
                {
                    this.txtPageIndex.Text = "1";
                }
            }
        }


        private void btnSelectClose_Click(object sender, EventArgs e)
        {

            // Clears the search code and returns focus so the next code can be typed straight
            // away.
            this.txtSalesCustCode.Text = string.Empty;
            this.txtSalesCustCode.Focus();
        }

        private void btnSelectOK_Click(object sender, EventArgs e)
        {
            // OK simply reruns the search through the search button.
            btnSeleces.PerformClick();
        }

        private void panel3_Click(object sender, EventArgs e)
        {
            // Clicks on the surrounding panel, the tab page or the page box close the panel4
            // popup, as the pager buttons do.
            panel4.Visible = false;
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {
            panel4.Visible = false;
        }

        private void txtPageIndex_Click(object sender, EventArgs e)
        {
            panel4.Visible = false;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // pictureBox2 toggles panel4 between shown and hidden.
            if (panel4.Visible == false)
            {
                panel4.Visible = true;
            }
            else
            {
                panel4.Visible = false;
            }
        }

        /// <summary>
        /// 储值金
        /// </summary>
        /// <param name="custMaster"></param>
        public void showCustCash(CustMaster custMaster)
        {
            //虚拟储值金
            string custForegift = SysConfig.GetInstance().custForegift;

            // Everything is hidden first, so an empty custForegift setting or a null customer
            // leaves the stored-value controls hidden.
            label16.Visible = false;
            lblforegiftAmt.Visible = false;
            btnhandle.Visible = false;

            if (custForegift != "")
            {
                //储值金余额大于0 显示退费
                if (custMaster != null && !string.IsNullOrEmpty(custForegift))
                {
                    // A positive balance puts the button in refund mode with Tag "1". A zero or
                    // empty balance shows only the label and a payment button with Tag "2". For
                    // example, "150.00" gives refund mode and "0" gives payment. btnhandle_Click
                    // branches on this Tag.
                    if (!string.IsNullOrEmpty(custMaster.foregiftAmt) && DataParse.GetDecimal(custMaster.foregiftAmt) > 0)
                    {
                        label16.Visible = true;
                        lblforegiftAmt.Visible = true;
                        lblforegiftAmt.Text = custMaster.foregiftAmt;
                        btnhandle.Visible = true;
                        btnhandle.Text = "退费";
                        btnhandle.Tag = "1";
                    }
                    else
                    {
                        label16.Visible = true;
                        btnhandle.Visible = true;
                        btnhandle.Text = "缴费";
                        btnhandle.Tag = "2";
                    }
                }
            }
        }

        private void btnhandle_Click(object sender, EventArgs e)
        {
            // The comparison ignores case. Any Tag other than "1" takes the payment path.
            if (string.Compare(btnhandle.Tag.ToString(), "1", true) == 0)
            {

                // Refund needs either the logged-in staff's UpdateGZFee flag or an explicit
                // GetStaffRule check for StaffCode. Without either, nothing happens.
                if (SysConfig.GetInstance().G_LoginStaff.UpdateGZFee || GetStaffRule(Authorize.UpdateGZFee, StaffCode))
                {
                    // The displayed balance is copied into the customer before it is passed to the
                    // refund dialog, so the dialog works from the amount shown on screen.
                    SelectCustomer.foregiftAmt = lblforegiftAmt.Text.Trim();
                    Form RwitchJudge = new FrmCustRefundCash(SelectCustomer);
                    RwitchJudge.StartPosition = FormStartPosition.CenterScreen;
                    RwitchJudge.ShowInTaskbar = false;

                    RwitchJudge.ShowDialog(this);
                    // After a confirmed refund, the balance is set to "0" and the button switches
                    // to payment mode, matching what showCustCash would show for a zero balance.
                    if (RwitchJudge.DialogResult == DialogResult.OK)
                    {
                        label16.Visible = true;
                        btnhandle.Visible = true;
                        btnhandle.Text = "缴费";
                        btnhandle.Tag = "2";
                        lblforegiftAmt.Visible = false;
                        SelectCustomer.foregiftAmt = "0";
                    }

                }
            }
            else
            {
                FrmCustProduction production = new FrmCustProduction(SelectCustomer);
                production.StartPosition = FormStartPosition.CenterScreen;
                production.ShowInTaskbar = false;
                production.ShowDialog(this);
                // After a confirmed payment, the dialog's returned amount becomes both the
                // displayed balance and the customer's foregiftAmt, and the button switches to
                // refund mode.
                if (production.DialogResult == DialogResult.OK)
                {
                    lblforegiftAmt.Text = production.returnCustCashAmt;//储值金
                    label16.Visible = true;
                    lblforegiftAmt.Visible = true;
                    btnhandle.Visible = true;
                    btnhandle.Text = "退费";
                    btnhandle.Tag = "1";
                    SelectCustomer.foregiftAmt = production.returnCustCashAmt;
                }
            }
        }

        public void BarCodeStart()
        {
            // The barcode hook runs only when custCheckPay is enabled; Stop is guarded by the same
            // flag.
            if (SysConfig.GetInstance().custCheckPay)
            {
                BarCode.Start();
            }
        }

        public void BarCodeStop()
        {
            if (SysConfig.GetInstance().custCheckPay)
            {
                BarCode.Stop();
            }
        }

        private void ShowInfo(BardCodeHooK.BarCodes barCode)
        {
            // Hook events can arrive off the UI thread. BeginInvoke re-enters this method on the
            // form's thread before any form state is touched.
            if (this.InvokeRequired)
            {
                BeginInvoke(new ShowInfoDelegate(ShowInfo), new object[] { barCode });
            }
            else
            {
                // A valid scan only marks the current input as keyboard input. The exchange
                // handlers copy isKbdInput to SelectCustomer.isKeyboard.
                if (barCode.IsValid)
                {
                    isKbdInput = true;
                }
            }
        }

        private void BarCode_BarCodeEvent(BardCodeHooK.BarCodes barCode)
        {
            ShowInfo(barCode);
        }

        private void FrmCustSelect_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the hook on close so it does not keep firing into a closed form.
            BarCodeStop();
        }

        private void BtnExchangePoint_BtnClick(object sender, EventArgs e)
        {
            palExItem.Visible = false;
            // The hook is stopped while the exchange dialog is modal and restarted when it
            // returns, so scans made inside the dialog are not routed to this form.
            BarCodeStop();

            SelectCustomer.isKeyboard = isKbdInput;

            FrmCustExItem frmCustExItem = new FrmCustExItem(SelectCustomer);
            frmCustExItem.StartPosition = FormStartPosition.CenterScreen;
            frmCustExItem.ShowInTaskbar = false;
            frmCustExItem.ShowDialog(this);
            if (frmCustExItem.DialogResult == DialogResult.OK)
            {


                // When the dialog returns a point balance, the labels are updated in place.
                // Otherwise the whole customer is reloaded through the search button.
                if (frmCustExItem.custPointBalance != null)
                {
                    lblTTLPoint.Text = frmCustExItem.custPointBalance.ttlpoints.ToString();
                    lblTTLRecharge.Text = ttlRechargeStr;
                    //余额 会员原充 后取的原充金额 包括余额，储值金，密币
                    lblttlOrgCzAmt.Text = DataParse.GetDecimal(SelectCustomer.ttlOrgCzAmt).ToString("N2") + "(" + DataParse.GetDecimal(SelectCustomer.ttlFreeAmt).ToString("N2") + ")";
                }
                else
                {
                    btnSearch.PerformClick();
                }
            }


            BarCodeStart();

        }

        private void BtnExchangeItem_BtnClick(object sender, EventArgs e)
        {
            palExItem.Visible = false;
            BarCodeStop();

            FrmCustWriteOff frmCustWriteOff = new FrmCustWriteOff();
            frmCustWriteOff.SelectCustomer = SelectCustomer;
            // The write-off dialog receives the same SelectCustomer instance, so setting
            // isKeyboard through it also changes this form's customer. The hook is stopped and
            // restarted around the dialog as for point exchange.
            frmCustWriteOff.SelectCustomer.isKeyboard = isKbdInput;
            frmCustWriteOff.StartPosition = FormStartPosition.CenterScreen;
            frmCustWriteOff.ShowDialog();
            BarCodeStart();
        }

        private void btnTwoFace_Click(object sender, EventArgs e)
        {
            // Any face display that is already open is closed through the close-div handler before
            // a new verification window is created.
            if (isOpenTwoFace)
            {
                btnClosediv_Click(null, null);
            }

            FrmCustFace = new FrmCustFaceVerify();
            FrmCustFace.ShowDoubleScreen();
            bool IsPaypolling = false;
            bool query = false;
            int n = 1;
            CustMaster cust = new CustMaster();

            // FrmWaiting runs the callback. The loop polls the face window until it stops polling
            // itself, it returns a customer with a custCode while code is not "-999999" (query
            // becomes true), or code equals "-999999" (query stays false).
            FrmWaiting frm = new FrmWaiting((object obj, EventArgs args) =>
            {
                IsPaypolling = true;
                while (IsPaypolling && FrmCustFace.IsPaypolling)
                {
                    cust = FrmCustFace.ReturnCust;
                    if (cust != null && cust.custCode != null && string.Compare(FrmCustFace.code, "-999999", true) != 0)
                    {
                        IsPaypolling = false;
                        query = true;
                    }
                    else if (string.Compare(FrmCustFace.code, "-999999", true) == 0)
                    {
                        IsPaypolling = false;
                        query = false;
                        return;
                    }
                    n++;
                }
            }, 120, "正在识别人脸(Enter取消),请稍等...", true, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A non-empty frm.Message ends the attempt. The face window is closed and the waiting
            // form's timer and the form are released without selecting anyone.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                IsPaypolling = false;
                FrmCustFace.CloseDiv();

                frm._Timer.Stop();
                frm._Timer.Dispose();
                frm._Timer = null;
                frm.Dispose();
                GC.WaitForPendingFinalizers();
                return;
            }

            // On a match, the returned customer becomes SelectCustomer and ShowCustomer refreshes
            // the form. Otherwise the face window is closed. Both paths then release the waiting
            // form and its timer.
            if (query)
            {
                SelectCustomer = cust;
                ShowCustomer();
                cust = null;
                frm._Timer.Dispose();
                frm._Timer = null;
                frm.Dispose();
                GC.WaitForPendingFinalizers();
                frm = null;


            }
            else
            {
                FrmCustFace.CloseDiv();
                IsPaypolling = false;
                frm._Timer.Dispose();
                frm._Timer = null;
                frm.Dispose();
                GC.WaitForPendingFinalizers();
                frm = null;
            }

        }

        private void tiReadCard_Tick(object sender, EventArgs e)
        {
            // Each tick performs a read through the read button, so the timer turns the manual
            // read into polling.
            btnReadIC.PerformClick();
        }

        public void readCard()
        {
            //读卡器类型(1:清华同方 2:尚爵 3:博瑞 4:佰凯)
            string ICReadType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;
            string ICEquipmentType = SysConfig.GetInstance().SysINIData.ICEquipmentType;
            // Polling starts only when card reading is enabled in the INI data, the reader type is
            // "1" or "2" or the equipment type is "1", and isOpen is not "1". The interval is set
            // to 1000 ms before starting.
            if (SysConfig.GetInstance().SysINIData.OpenReadCard)
            {
                if (string.Compare(ICReadType, "1", true) == 0 || string.Compare(ICReadType, "2", true) == 0 || ICEquipmentType == "1")
                {
                    if (string.Compare(isOpen, "1", true) != 0)
                    {
                        tiReadCard.Interval = 1000;
                        tiReadCard.Start();
                    }
                }
            }
        }

        public void openReadCard()
        {
            //读卡器类型(1:清华同方 2:尚爵 3:博瑞 4:佰凯)
            string ICReadType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;
            string ICEquipmentType = SysConfig.GetInstance().SysINIData.ICEquipmentType;
            if (SysConfig.GetInstance().SysINIData.OpenReadCard)
            {
                if (string.Compare(ICReadType, "1", true) == 0 || string.Compare(ICReadType, "2", true) == 0 || ICEquipmentType == "1")
                {
                    if (string.Compare(isOpen, "1", true) != 0)
                    {
                        // Uses the same checks as readCard but keeps the timer's current interval;
                        // RefreshICReadDataByProm calls it to resume polling after a read.
                        tiReadCard.Start();
                    }
                }
            }
        }

        private void btnRepairCard_Click(object sender, EventArgs e)
        {

            // Reissue is offered only for equipment type "1"; other devices get a message and
            // nothing is read.
            if (SysConfig.GetInstance().SysINIData.ICEquipmentType != "1")
            {
                DrasaRiaMessageBox.ShowMsg("设备型号为'AB-203Z-S'才支持补卡功能!");
                return;
            }

            // The IsCloudVer check must pass before anything is read; when it fails, the method
            // returns at once.
            if (!FrmCustSelect.IsCloudVer(true)) return;
            if (SelectCustomer != null)
            {
                string returnStr = string.Empty;
                try
                {
                    if (SysConfig.GetInstance().IsConnect)
                    {
                        // The card's physical id is read first and kept in strChipCode. The
                        // three-key read then has to succeed as well before the reissue API is
                        // called with that id.
                        result = Card.RequestReadCard();
                        if (result != null && result.IsSusses)
                        {
                            #region 读取物理卡号
                            returnStr = ObjClone<string>.DeepClone(result.Result);
                            strChipCode = returnStr;

                            //读取三段密文
                            result = Card.ReadCard(SysConfig.GetInstance().Key1, SysConfig.GetInstance().Key2, SysConfig.GetInstance().Key3);
                            if (result != null && result.IsSusses)
                            {
                                if (!string.IsNullOrEmpty(strChipCode))
                                {
                                    //API IC卡补卡
                                    string custId = SelectCustomer.id;
                                    string custCode = SelectCustomer.custCode;
                                    string chipCode = strChipCode;
                                    APIICRepairCard(custId, custCode, chipCode);
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg("没有检测到物理卡号,请检查是否使用读卡器刷卡!");
                                    return;
                                }
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("补卡失败(读卡失败)");
                                return;
                            }
                            #endregion
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("补卡失败(读卡失败)");
                        }
                    }
                }
                catch (Exception ex)
                {
                    DrasaRia.TLog.Log.SaveLogByError("会员IC补卡:" + ex.Message);
                    return;
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请先选择需要补卡的会员!");
                return;
            }

        }

        private void APIICRepairCard(string custId, string custCode, string chipCode)
        {
            #region 调用接口补卡

            ResultModel<CustReturnData> rm = null;
            // The reissue request runs inside FrmWaiting, and rm is read only after the dialog
            // closes. A non-empty frm.Message is shown and ends the method before rm is used.
            FrmWaiting frm = new FrmWaiting((object obj, EventArgs args) =>
            {
                rm = CustomerBLL.GetInstance().PosCustICRepairCard(StoreId, custId, chipCode);
            }, 30, "正在补卡中,请稍后...", false, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.TopMost = true;
            frm.ShowDialog();
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
                frm.Dispose();
                frm = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            frm.Dispose();
            frm = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            #endregion
            if (rm.IsSuccess)
            {
                // Data.code "0" means the server accepted the reissue and the card is written.
                // Code "1" shows the server's msg. Any other code shows a generic failure.
                if (rm.Data != null && rm.Data.code == "0")
                {
                    if (!string.IsNullOrEmpty(custCode))
                    {
                        #region 写卡
                        // All three keys must be present. They are written as ciphertext segments
                        // one, two and three in that order, and a failed first or second step
                        // aborts with a log entry before the card number is written.
                        if (!string.IsNullOrEmpty(SysConfig.GetInstance().Key1) && !string.IsNullOrEmpty(SysConfig.GetInstance().Key2) && !string.IsNullOrEmpty(SysConfig.GetInstance().Key3))
                        {
                            result = Card.SetCiphertextOne(SysConfig.GetInstance().Key1);
                            if (result == null || !result.IsSusses)
                            {
                                DrasaRiaMessageBox.ShowMsg("补卡失败！");
                                TLog.Log.SaveLogByError("写卡(加密)失败!");
                                return;
                            }
                            result = Card.SetCiphertextTwo(SysConfig.GetInstance().Key2);
                            if (result == null || !result.IsSusses)
                            {
                                DrasaRiaMessageBox.ShowMsg("补卡失败！");
                                TLog.Log.SaveLogByError("写卡(加密)失败!");
                                return;
                            }
                            result = Card.SetCiphertextThree(SysConfig.GetInstance().Key3);
                            if (result != null && result.IsSusses)
                            {
                                // The customer code is written with a trailing "F" marker, so
                                // "10023" is stored as "10023F". RefreshICReadDataByProm cuts at
                                // this marker when the card is read back.
                                string cardCode = custCode + "F";
                                result = Card.WriteCard(cardCode);
                                if (result != null && result.IsSusses)
                                {
                                    // Every "F" is removed for the success message, and the device
                                    // beeps to confirm.
                                    cardCode = cardCode.Replace("F", "");
                                    DrasaRiaMessageBox.ShowMsg("卡号:" + cardCode + ",补卡成功.");
                                    result = Card.DevBeep();
                                }
                                else
                                {
                                    DrasaRiaMessageBox.ShowMsg(result.Result);
                                }
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(result.Result);
                                TLog.Log.SaveLogByError("写卡(加密)失败!");
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("API卡密文为null,写卡失败!");
                        }
                        #endregion
                    }
                    else
                    {
                        TLog.Log.SaveLogByBusiness("会员补卡:卡面号为空!");
                    }
                }
                else if (rm.Data != null && rm.Data.code != null && string.Compare(rm.Data.code, "1", true) == 0)
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("补卡失败失败");
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(rm.ErrorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                }
            }
        }

        /// <summary>
        /// 获取明华卡片电子序列
        /// </summary>
        private void ReadMingHuaChipCode()
        {
            ushort snr = 0;
            uint uSnr = 0;

            // rf_request returns 0 on success. On any other status the port is released with
            // rf_exit, and icdev is reset to 0 only when that release succeeds.
            ICInfo.rf_reset(icdev, 0);
            st = ICInfo.rf_request(icdev, 1, ref snr);

            if (st != 0)
            {
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("释放端口失败!");
                }

                return;
            }
            // Anticollision gives the card serial in uSnr; a nonzero status means no card or a
            // reader error.
            st = ICInfo.rf_anticoll(icdev, 0, ref uSnr);

            if (st != 0)
            {
                DrasaRiaMessageBox.ShowMsg("'没有检测到卡片'或'读写器通讯错误'!");
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("释放端口失败!");
                }

                return;
            }
            else
            {
                string strValue = "";
                // The serial is formatted as upper-case hex, so 305419896 becomes "12345678". Both
                // the original and the reordered value are logged.
                strValue = uSnr.ToString("X");
                TLog.Log.SaveLogByElec("ID卡原始字符从左边读取序列:" + strValue);
                // When IdReverse is "1", the hex string is rearranged by
                // Utils.IcChangeCharPositionByRight before use.
                if (SysConfig.GetInstance().SysINIData.IdReverse.Equals("1"))
                {
                    strValue = Utils.IcChangeCharPositionByRight(strValue);
                    TLog.Log.SaveLogByElec("ID卡原始字符从右边读取后序列:" + strValue);
                }

                //有声音提示
                if (SysConfig.GetInstance().SysINIData.IcSoundBees == "1")
                {
                    ICInfo.rf_beep(icdev, 10);
                }
                // The serial fills the search box and strChipCode, and the port is released
                // afterwards.
                this.txtSearchCustCode.Text = strValue;
                strChipCode = strValue;
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("释放端口失败!");
                }
            }
        }

        /// <summary>
        /// 判断选择会员是否过期
        /// </summary>
        /// <param name="CurrentCust"></param>
        public void IsCustIsExpireShow(CustMaster CurrentCust)
        {
            if (CurrentCust != null)
            {
                // All member actions are shown first, so buttons hidden for a previously selected
                // expired member come back before the new check.
                btnBlanking.Visible = true;
                tBtnExItem.Visible = true;
                btnReturn.Visible = true;
                btn_recharge.Visible = true;
                btnTimeQuery.Visible = true;
                btnBuyTime.Visible = true;
                btnShoppingCardBuy.Visible = true;
                btnChargeAccount.Visible = true;
                btnBalanceTransfer.Visible = true;
                btnMailing.Visible = true;
                btnPickUpParts.Visible = true;

                if (!string.IsNullOrEmpty(SelectCustomer.memberEndDate))
                {
                    // Only the date parts are compared. An end date of yesterday gives Days = -1
                    // and counts as expired; an end date of today gives 0 and does not. Buttons
                    // are hidden only when custOpenExpire is "0".
                    DateTime memberEndDate = ConvertData.GetDateTimeValue(SelectCustomer.memberEndDate).Date;
                    DateTime nowDate = DateTime.Today;//当前时间
                    TimeSpan dateSpan = memberEndDate.Subtract(nowDate);
                    //当前时间大于会员截至时间  不开启让过期会员下单
                    if (dateSpan.Days < 0 && CurrentCust.custOpenExpire.Equals("0"))
                    {
                        // This flag is set to true only here.
                        CurrentIsEndDateExpire = true;
                        btnBlanking.Visible = false;
                        tBtnExItem.Visible = false;
                        btnReturn.Visible = false;
                        btn_recharge.Visible = false;
                        btnTimeQuery.Visible = false;
                        btnBuyTime.Visible = false;
                        btnShoppingCardBuy.Visible = false;
                        btnChargeAccount.Visible = false;
                        btnBalanceTransfer.Visible = false;
                        btnMailing.Visible = false;
                        btnPickUpParts.Visible = false;
                        palExItem.Visible = false;
                    }
                }

            }


        }



        /// <summary>
        /// 刷IC卡后根据配置选择是否自动刷卡还是下次读取
        /// </summary>
        /// <param name="IsOpenAutoReadCard">是否启用自动读卡</param>
        /// <param name="custCode">IC卡读取的卡号</param>
        private void RefreshICReadDataByProm(bool IsOpenAutoReadCard, string custCode)
        {

            if (IsOpenAutoReadCard)
            {
                // In auto-read mode, polling simply resumes. Otherwise the card text up to the
                // first "F" is used as the customer code, so "10023F" searches for "10023".
                openReadCard();
            }
            else
            {
                txtSearchCustCode.Text = custCode.Substring(0, custCode.IndexOf("F"));
                //关闭端口
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                //读卡控件停(防止用户点击重复读卡)
                tiReadCard.Stop();
                isKbdInput = true;
                QueryCustomer(txtSearchCustCode.Text.Trim(), true);
            }
        }

        /// <summary>
        /// 刷IC卡后根据物理卡号查询会员
        /// </summary>
        /// <param name="snrstr">物理卡号</param>
        private void RefreshICSeekCardByProm(string snrstr)
        {


            // The physical serial is used directly as the search text and chip code. The port is
            // released and polling stopped as in the code-based path, but isKbdInput is left
            // unchanged.
            txtSearchCustCode.Text = snrstr;
            strChipCode = snrstr;

            //关闭端口
            st = ICInfo.rf_exit(icdev);
            if (st == 0)
            {
                icdev = 0;
            }

            //读卡控件停(防止用户点击重复读卡)
            tiReadCard.Stop();
            QueryCustomer(txtSearchCustCode.Text.Trim(), true);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components container is disposed only on an explicit dispose, and then
            // the base form finishes disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
