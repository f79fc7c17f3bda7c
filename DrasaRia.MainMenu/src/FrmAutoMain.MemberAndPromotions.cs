/*
 * Runs the main self-checkout form's interactive flows: barcode scans, form load and close,
 * exiting with an optional handover and data upload, manual item entry, cancelling the sale,
 * member login and logout, and repricing the cart for members and promotions. Scanner events reach
 * ShowInfo, which moves the work to the UI thread and calls ScanSKU. Member changes go through
 * pnlVip_Click into ShowCustomerInfo. In sales mode that method first reapplies single-item
 * promotions with RefreshPromByList and then sets member prices. Both paths end with
 * RefreshSalesUCData and BindTTLSales, and share SelectedCustomer, IsFocus, VipDiscount, VipNew,
 * strPromotion and ucAutoItemList1.SalesItemList.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Sockets;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmAutoMain : BaseForm
    {

        #region 扫描条码
        /// <summary>
        /// Has the same signature as ShowInfo, so BeginInvoke can run ShowInfo again on the thread
        /// that owns the form.
        /// </summary>
        private delegate void ShowInfoDelegate(BardCodeHooK.BarCodes barCode);

        /// <summary>
        /// 扫描条码后信息显示
        /// </summary>
        /// <param name="barCode"></param>
        private void ShowInfo(BardCodeHooK.BarCodes barCode )
        {
            // The flag is cleared on every call, including the first call on a non-UI thread. It
            // is set back to true only when the scanned code qualifies as a payment code further
            // down.
            this.G_TxtFoucs = false;
            //判断异步线程调用时
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread and does not wait for it. The
                // return stops this thread from touching any controls.
                BeginInvoke(new ShowInfoDelegate(ShowInfo),new object[] { barCode });
                //方法名加return结束调用方法。
                return;
            }
            else
            {
                // A scan is ignored when the hook marks it invalid, or while IsFocus is set.
                // pnlInput_Click sets IsFocus while the manual-entry dialog is open.
                if (barCode.IsValid && IsFocus == false )
                {
                    this.ItemCode = barCode.BarCode;
                    // When statatus is 1 the code is not looked up as an item. The payment-code
                    // check below still runs.
                    if (statatus != 1)
                    {
                        // Success is judged only by the line count. For example, 3 lines before
                        // and 4 after plays the success sound. A scan that leaves the count
                        // unchanged plays the failure sound, whatever else ScanSKU did.
                        int Num = this.ucAutoItemList1.SalesItemList.Count;
                        ScanSKU(ItemCode);
                        if (ucAutoItemList1.SalesItemList.Count > Num)
                        {
                            string Voice = Utils.GetFilePath("icon\\Voice\\AutoSMCG.wav");
                            this.Voice(Voice);
                        }
                        else
                        {
                            string Voice = Utils.GetFilePath("icon\\Voice\\AutoSMSB.wav");
                            this.Voice(Voice);
                        }

                    }

                    // A code of at least 18 characters counts as a payment code when its first two
                    // characters differ, ignoring case, from SysConfig.ElecPrefixItem. The length
                    // test comes first, so Substring(0, 2) always has enough characters.
                    if (ItemCode.Length >= 18 && string.Compare(ItemCode.Substring(0, 2), SysConfig.ElecPrefixItem, true) != 0)
                    {
                        // The code must also parse to a positive number. If it does, it is placed
                        // in txtTemp and PayCode, and G_TxtFoucs marks that the temp box now holds
                        // focus.
                        if (DataParse.GetDecimal(ItemCode) > 0)
                        {
                            G_TxtFoucs = true;
                            txtTemp.Focus();
                            this.txtTemp.Text = ItemCode;
                            PayCode =ItemCode;
                        }
                    }
                }
            }

        }
        

        /// <summary>
        /// 条码输入事件
        /// </summary>
        /// <param name="barCode"></param>
        private void BarCode_BarCodeEvent(BardCodeHooK.BarCodes barCode)
        {
            // Forwards every hook event to ShowInfo, which handles calls from both the UI thread
            // and other threads.
            ShowInfo(barCode);
        }
        #endregion

        #region 加载事件
        private void FrmAutoMain_Load(object sender, EventArgs e)
        {
            txtItemCode.Focus();
            // Full-screen playback is turned off before the video and images are set up.
            if (axWindowsMediaPlayer1.fullScreen)
            {
                axWindowsMediaPlayer1.fullScreen = false;
            }
            // Setup runs in this order: form init, video, dynamic and static images, then
            // promotions. The sales lists are created after that, so they start empty at every
            // load.
            InitAutoMain();
            Video();
            ShowDynamicImg();
            ShowStaticImg();
            // Asks SysConfig to refresh its promotions. RefreshPromByList reads SysConfig's
            // PromHList.
            LoadPromotion();
            // Both objects must exist before CallOrder runs, because it calls
            // lstSalesDetail.Clear() and assigns CurrentSalesCommmon.objSalesH.
            this.lstSalesDetail = new List<SalesDetailMaster>();
            this.CurrentSalesCommmon = new SalesCommonMaster();
            
            string StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            // Store names of 10 or more characters are cut to the first 10. For example, a
            // 12-character name is shown as its first 10 characters, then "-", then the POS id.
            if (StoreName.Length >= 10)
            {
                StoreName = StoreName.Substring(0,10);
            }
            this.lblStore.Text = StoreName+"-"+SysConfig.POSId;
            // The three open-door controls are shown only when GetMachinelogos returns true for
            // this store. Otherwise all three are hidden.
            if (CommonEtStore.GetMachinelogos(StoreId))
            {
                this.pnlOpenDoor.Visible = true;
                this.pnlOpenDoor1.Visible = true;
                this.lblOpenDoor.Visible = true;
            }
            else
            {
                this.pnlOpenDoor.Visible = false;
                this.pnlOpenDoor1.Visible = false;
                this.lblOpenDoor.Visible = false;

            }
        }
        #endregion



        #region FormClose



        private void FrmAutoMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the barcode hook when the form closes, so scans no longer reach ShowInfo.
            this.BarCode.Stop();
        }
        #endregion


        #region 退出系统

        /// <summary>
        /// Exiting needs a confirmation and then a verified login. What follows depends on whether
        /// the approving staff member is the one logged in, and on the handover setting.
        /// </summary>
        private void pnlColose_Click(object sender, EventArgs e)
        {
            if (DrasaRiaMessageBox.ShowConfirmMsg("确认是否退出系统", "自助收银") == System.Windows.Forms.DialogResult.Yes)
            {
                FrmVerifyLogin model = new FrmVerifyLogin(0);
                model.StartPosition = FormStartPosition.CenterScreen;

                model.ShowDialog();
                if (model.DialogResult == DialogResult.OK)
                {
                    // A different staff member approved the exit. If a handover is required and
                    // auto handover is "1", that person must hand over on behalf of the logged-in
                    // user. Otherwise the app uploads if needed and exits.
                    if (model.ApproveStaff.Id != StaffId)
                    {
                        if (SysConfig.GetInstance().NeedHandover && SysConfig.GetInstance().SysINIData.IsOpenAutoHandover == "1")
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("用户[{0}]未交班，必须交班才允许使用系统，你是否代替交班继续。", StaffName)
                                , "温馨提示") == DialogResult.No)
                            {
                                return;
                            }

                            // The logged-in user is saved so FrmHandOver can run as the approving
                            // staff member. The Cancel, OK and Yes results each put the saved user
                            // back before returning or closing.
                            StaffMaster currUser = SysConfig.GetInstance().G_LoginStaff;
                            SysConfig.GetInstance().G_LoginStaff = model.ApproveStaff;
                            using (FrmHandOver item = new FrmHandOver(true))
                            {
                                item.StartPosition = FormStartPosition.CenterScreen;
                                item.TopMost = true;
                                item.ShowDialog();
                                if (item.DialogResult == DialogResult.Cancel)
                                {
                                    SysConfig.GetInstance().G_LoginStaff = currUser;
                                    return;
                                }
                                if (item.DialogResult == DialogResult.OK)
                                {
                                    SysConfig.GetInstance().G_LoginStaff = currUser;
                                    // The form is closed first, then CloseSoft is called. The OK
                                    // and Yes results take the same path.
                                    this.Close();
                                    //关闭服务
                                    CommonFormSet.CloseSoft();
                                }
                                else if (item.DialogResult == DialogResult.Yes)
                                {
                                    SysConfig.GetInstance().G_LoginStaff = currUser;
                                    this.Close();
                                    //关闭服务
                                    CommonFormSet.CloseSoft();
                                }
                            }
                        }
                        else
                        {
                            // This path runs only when socket mode is on and the socket is
                            // connected. A client that is not the main POS waits in a progress
                            // dialog. The main POS uploads and downloads through
                            // AutoUploadAndDownload.
                            if (SysConfig.GetInstance().SysINIData.IsSocket.ToString() != null && SysConfig.GetInstance().SysINIData.IsSocket && SocketClient.socketSend != null && SocketClient.socketSend.Connected)
                            {
                                if (SocketClient.socketSend != null)
                                {
                                    if (!SysConfig.GetInstance().MainPOSClient)
                                    {
                                        // The handler polls the clock in a loop until 5000 ms have
                                        // passed, so the waiting dialog stays up for about five
                                        // seconds.
                                        FrmWaiting loading = new FrmWaiting(new EventHandler<EventArgs>((objYun, args) =>
                                      {
                                          DateTime nowTime = System.DateTime.Now;
                                          TimeSpan ts;
                                          do
                                          {
                                              ts = System.DateTime.Now - nowTime;
                                          } while (ts.TotalMilliseconds < 5000);  //等待5秒
                                      }), 60, "正在上传数据至主机，请稍后...");

                                        loading.StartPosition = FormStartPosition.CenterScreen;
                                        loading.ShowDialog(this);
                                        // FrmWaiting exposes a Message after it closes. A
                                        // non-empty message is shown to the user before the app
                                        // exits.
                                        if (!String.IsNullOrEmpty(loading.Message))
                                        {
                                            DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(loading.Message);
                                        }
                                    }
                                    else if (SysConfig.GetInstance().MainPOSClient)
                                    {
                                        if (true)
                                        {
                                            FrmWaiting loading = new FrmWaiting(new EventHandler<EventArgs>((objYun, args) =>
                                          {
                                              AutoUploadAndDownload();
                                          }), 60, "正在上传数据至云端，请稍后...");
                                            loading.StartPosition = FormStartPosition.CenterScreen;
                                            loading.ShowDialog(this);
                                            if (!String.IsNullOrEmpty(loading.Message))
                                            {
                                                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(loading.Message);
                                            }
                                        }
                                    }
                                }

                            }
                            else if (SysConfig.GetInstance().MainPOSClient)
                            {
                                if (true)
                                {
                                    // Without a connected socket, the main POS still uploads
                                    // before exiting. Other clients go straight to the exit below.
                                    FrmWaiting loading = new FrmWaiting(new EventHandler<EventArgs>((objYun, args) =>
                                    {
                                        AutoUploadAndDownload();
                                    }), 60, "正在上传数据至云端，请稍后...");
                                    loading.StartPosition = FormStartPosition.CenterScreen;
                                    loading.ShowDialog(this);
                                    if (!String.IsNullOrEmpty(loading.Message))
                                    {
                                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(loading.Message);
                                    }
                                }
                            }
                            // ExitThread and then Exit end the application after any upload. This
                            // branch does not call this.Close() first.
                            Application.ExitThread();
                            Application.Exit();
                        }
                    }
                    else
                    {
                        //直接退出
                        if (SysConfig.GetInstance().NeedHandover && SysConfig.GetInstance().SysINIData.IsOpenAutoHandover == "1")
                        {
                            //弹出交班界面
                            using (FrmHandOver item = new FrmHandOver())
                            {
                                // The logged-in user is exiting, so handover runs as that user.
                                // Only a Yes result closes the form. CloseSoft is skipped when
                                // HandOverIsRestart is true, and any other result leaves the app
                                // running.
                                item.StartPosition = FormStartPosition.CenterParent;
                                item.ShowDialog();
                                //交班 yes
                                if (item.DialogResult == DialogResult.Yes)
                                {
                                    this.Close();
                                    //关闭服务
                                    if (!SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                                    {
                                        CommonFormSet.CloseSoft();
                                    }

                                }
                            }
                        }
                        else
                        {
                            // With no handover required, only the main POS uploads before the
                            // application exits.
                            if (SysConfig.GetInstance().MainPOSClient)
                            {
                                if (true)
                                {
                                    FrmWaiting loading = new FrmWaiting(new EventHandler<EventArgs>((objYun, args) =>
                                    {
                                        AutoUploadAndDownload();
                                    }), 60, "正在上传数据至云端，请稍后...");
                                    loading.StartPosition = FormStartPosition.CenterScreen;
                                    loading.ShowDialog(this);
                                    if (!String.IsNullOrEmpty(loading.Message))
                                    {
                                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(loading.Message);
                                    }
                                }
                            }
                            Application.ExitThread();
                            Application.Exit();
                        }
                    }

                }

            }
        }
        #endregion

        #region 输入


        private void pnlInput_Click(object sender, EventArgs e)
        {
            // The prompt sound plays before the entry dialog opens.
            string Voice = Utils.GetFilePath("icon\\Voice\\AutoLRTM.wav");
            this.Voice(Voice);

            // IsFocus is set before the dialog opens. It blocks scanner input while the dialog is
            // open and while ScanSKU processes the typed code, and is cleared again at the end.
            frmInputItemCode = new FrmInputItemCode();
            frmInputItemCode.StartPosition = FormStartPosition.CenterScreen;
            IsFocus = true;
            frmInputItemCode.ShowDialog();
            if (frmInputItemCode.DialogResult == DialogResult.OK)
            {
                // Setting the flag again is redundant after the assignment above. It stays true
                // while ScanSKU handles the typed code.
                IsFocus = true;
                String ItemCode = frmInputItemCode.SItemCode;
                ScanSKU(ItemCode);

            }
            else
            {
                IsFocus = false;
            }

            this.IsFocus = false;
            // Focus goes back to the item-code box so keyboard-wedge input lands there.
            this.txtItemCode.Focus();
            
        }
        #endregion
        #region 退货取消

        private void pnlCall_Click(object sender, EventArgs e)
        {
            // Cancelling is offered only when the cart has lines. With an empty cart the click
            // only moves focus back to the item-code box.
            if (this.ucAutoItemList1.SalesItemList != null && this.ucAutoItemList1.SalesItemList.Count > 0)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否取消交易.", "取消交易") == DialogResult.Yes)
                {
                    string Voice = Utils.GetFilePath("icon/Audio/CancelSuccess.mp3");
                    this.Voice(Voice);
                    // The cart is reset first. The cancel is then logged with the current staff
                    // code.
                    CallOrder();
                    //收银员取消交易日志
                   
                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("取消交易 操作人员:{0}", base.StaffCode));
                }
                // Player mute is turned off after the dialog whether or not the user confirmed.
                axWindowsMediaPlayer1.settings.mute = false;
            }
            txtItemCode.Focus();
        }

        /// <summary>
        /// Resets the form to an empty sale: a new line list, zero totals, no item controls, no
        /// customer, no payment code and no member or promotion text. Nothing is saved before the
        /// reset.
        /// </summary>
        private void CallOrder()
        {
            ucAutoItemList1.CurrentUCSales = null;
            ucAutoItemList1.SalesItemList = new List<SalesDetailMaster>();
            // Totals are recomputed over the new empty list. The labels are then also set to zero
            // explicitly.
            BindTTLSales();
            lblTTLQty.Text = "0";
            lblDiscount.Text = "0.00";
            lblTTLAmt.Text = "0.00";

            //清空小票
            //已完成销售列表
            ucAutoItemList1.Controls.Clear();
            lstSalesDetail.Clear();
            lblTextName.Visible = false;
            this.PayCode = "";
            this.SelectedCustomer = null;
            // Only objSalesH is cleared. The CurrentSalesCommmon object itself is kept.
            CurrentSalesCommmon.objSalesH = null;
            VipDiscount = string.Empty;
            VipNew = string.Empty;
            lblTextName.Text = string.Empty;
            strPromotion = string.Empty;
            txtItemCode.Focus();
        }
        #endregion
        #region 会员登录
        /// <summary>
        /// If a member is already logged in, the user must first agree to drop them. Answering No
        /// returns with the member and prices unchanged. Answering Yes reverts pricing and then
        /// opens the login dialog anyway.
        /// </summary>
        private void pnlVip_Click(object sender, EventArgs e)
        {
            string Voice = Utils.GetFilePath("icon\\Voice\\Main_Cust.wav");
            this.Voice(Voice);
            if (SelectedCustomer != null)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否取消当前会员[{0}]", SelectedCustomer.custCode), "取消会员")
                    == DialogResult.No)
                {
                    return;
                }

                this.SelectedCustomer = null;
                // Passing null makes ShowCustomerInfo put retail prices back on member-priced
                // lines. The whole-order discount is then recomputed for no member.
                ShowCustomerInfo(SelectedCustomer);
                GetPromDiscountByTotal(SelectedCustomer,this.ucAutoItemList1.SalesItemList);
                //商品清除会员信息
                CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, ucAutoItemList1.SalesItemList,
                    CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.整单折扣), null);
                this.VipDiscount = null;
                this.VipNew = null;
                // Both member fields are null here, so the label keeps only a leading line break
                // and the promotion text.
                lblTextName.Text = this.VipDiscount + "\n" + strPromotion; ;
            }

            using (ReturnCust model = new ReturnCust("会员登录"))
            {
                model.PcAuto = true;
                model.StartPosition = FormStartPosition.CenterScreen;
                model.ShowDialog();
                if (model.DialogResult == DialogResult.OK)
                {
                    SelectedCustomer = model.SelectedCustomer;

                    // A customer that fails the status check is dropped. The labels and prices are
                    // not touched.
                    if (!CommonCust.GetCustStatus(SelectedCustomer))
                    {
                        SelectedCustomer = null;
                    }
                    else
                    {
                        // GetDiscountType reads SelectedCustomer, so it must run after
                        // SelectedCustomer is assigned above.
                        VipNew = GetDiscountType();

                        ShowCustomerInfo(SelectedCustomer);
                        GetPromDiscountByTotal(SelectedCustomer, this.ucAutoItemList1.SalesItemList);
                        // Line prices are set by ShowCustomerInfo first. The whole-order discount
                        // promotions are then recomputed for this member.
                        CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, ucAutoItemList1.SalesItemList,
                            CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.整单折扣), null);
                        this.lblTextName.Visible = true;
                        VipDiscount = "会员:"+SelectedCustomer.custName+VipNew;
                        lblTextName.Text = this.VipDiscount + "\n" + strPromotion; 
                    }
                }
                else
                {
                    // The dialog was cancelled. The label stays visible only when promotion text
                    // exists, and then shows the current VipDiscount text as well.
                    if (!String.IsNullOrEmpty(strPromotion ))
                    {
                        this.lblTextName.Visible = true;
                        lblTextName.Text = this.VipDiscount + "\n" + strPromotion;
                    }
                    else
                    {
                        this.lblTextName.Visible = false;
                        lblTextName.Text = "";
                    }
                }
            }
            this.txtItemCode.Focus();
        }
        /// <summary>
        /// Builds the discount text for the logged-in member, so SelectedCustomer must not be null.
        /// Types "1", "3", "4", "5" and "6" show the member-price label with the type appended.
        /// Type "2" shows the retail discount rate, for example a rate of 95 shows 95 followed by
        /// "%". Any other value, including "0", shows the no-discount text.
        /// </summary>
        private String GetDiscountType()
        {
            string discontStr = "折扣:无.";
            if (SelectedCustomer.discountType == "1" || SelectedCustomer.discountType == "3" || SelectedCustomer.discountType == "4" || SelectedCustomer.discountType == "5" || SelectedCustomer.discountType == "6")
            {
                discontStr = "折扣类型:会员价" + SelectedCustomer.discountType;
            }
            else if (SelectedCustomer.discountType == "2")
            {
                discontStr = string.Format("零售价折扣率:{0}%", SelectedCustomer.discountRate);
            }

            return discontStr;
        }
        #endregion

        #region Timer1_Tick
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick updates the clock label and stores the player's current volume in the
            // volume field.
            this.lblTime.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.volume = axWindowsMediaPlayer1.settings.volume;
        }
        #endregion

        #region ShowCustomerInfo
        /// <summary>
        /// 选择会员后显示会员
        /// </summary>
        /// <param name="objCust"></param>
        public void ShowCustomerInfo(CustMaster objCust)
        {
            // 100 is used both as the divisor that turns discountRate into a fraction and as the
            // highest rate allowed.
            int BestDiscPer = 100;
            // 是否享受会员价的商品 过滤获取
            List<SalesDetailMaster> lstIsVip = ucAutoItemList1.SalesItemList.FindAll(p => p.EnjoyVIPPrice == true);
            // Promotions are reapplied first, and only to lines that allow member prices. Lines
            // they discount get IsDiscount set to true, which excludes them from member pricing
            // below.
            if (base.SalesStatus == SalesStatusEnum.销售 && SalesMode)
            {
                this.RefreshPromByList(objCust, lstIsVip);
            }

            if (objCust != null && SalesMode)
            {
                if (base.SalesStatus == SalesStatusEnum.销售)
                {
                    //是否有可享受会员优惠的方式
                    if (lstIsVip != null && lstIsVip.Count > 0)
                    {
                        // A discountType of "0" applies no member pricing. A type "2" rate outside
                        // 1 to 100 also applies none. In both cases this method does no further
                        // refresh.
                        if (objCust.discountType != "0")
                        {
                            if (objCust.discountType != "2")
                            {
                                // Only lines without a promotion discount and with SingleDiscPrice
                                // of 0 get the member price. For example, retail 10.00 with member
                                // price 8.50 sets all four prices to 8.50 and VIPDiscAmt to 1.50.
                                lstIsVip.FindAll(p => (p.IsDiscount == false && p.SingleDiscPrice == 0)).ForEach(p =>
                                {
                                    decimal RetailPrice = CommonSales.GetVipPrice(objCust, p, null);
                                    p.OrgSalesPrice = RetailPrice;
                                    p.SalesPrice = RetailPrice;
                                    p.SellingPrice = RetailPrice;
                                    p.ShopSalesPrice = RetailPrice;
                                    p.IsVIPDiscount = true;
                                    p.VIPDiscAmt = (p.RetailPrice - RetailPrice);
                                });
                                RefreshSalesUCData();
                                BindTTLSales();
                                return;
                            }
                            //零售价折扣率:95.00%只允许BestDiscPer范围内
                            else if (objCust.discountType == "2" && objCust.discountRate > 0 && objCust.discountRate <= BestDiscPer)
                            {
                                // The price is the retail price times the rate divided by 100,
                                // passed through GetDecimalValue. For example, retail 20.00 at
                                // rate 95 gives 19.00, and VIPDiscAmt is 1.00.
                                lstIsVip.FindAll(p => p.IsDiscount == false && p.SingleDiscPrice == 0).ForEach(p =>
                                {
                                    //零售价折扣率
                                    p.SalesPrice = DrasaRia.Common.ConvertData.GetDecimalValue(p.RetailPrice * (Convert.ToDecimal( objCust.discountRate) / BestDiscPer));
                                    p.ShopSalesPrice = p.SalesPrice;
                                    p.SellingPrice = p.SalesPrice;
                                    p.IsVIPDiscount = true;
                                    p.VIPDiscAmt = (p.RetailPrice - p.SalesPrice);
                                    p.OrgSalesPrice = p.SalesPrice;
                                });
                                RefreshSalesUCData();
                                BindTTLSales();
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Outside sales status, a blank wholePriceType is set to "1" on the customer
                    // object itself. Every member-price-eligible line then gets the wholesale
                    // price, including RetailPrice and WholePrice1. The price is also written as
                    // text to SingleDiscByName.
                    if (lstIsVip != null && lstIsVip.Count > 0)
                    {
                        //Cutomer后，批发时判断Cutomer的价格分类
                        if (string.IsNullOrEmpty(objCust.wholePriceType))
                        {
                            objCust.wholePriceType = "1";
                        }
                        lstIsVip.ForEach(p =>
                        {
                            decimal RetailPrice = CommonSales.GetWholePrice(objCust, p);
                            p.RetailPrice = RetailPrice;
                            p.OrgSalesPrice = RetailPrice;
                            p.SalesPrice = RetailPrice;
                            p.SellingPrice = RetailPrice;
                            p.ShopSalesPrice = RetailPrice;
                            p.WholePrice1 = RetailPrice;
                            p.SingleDiscByName = RetailPrice+"";
                        });
                        RefreshSalesUCData();
                        BindTTLSales();
                        return;
                    }
                }
            }
            else
            {
                // With no customer, or when SalesMode is off, lines marked with a member discount
                // go back to RetailPrice. In wholesale status, all eligible lines are then set to
                // WholePrice1, and a null WholePrice1 gives 0.
                if (lstIsVip != null && lstIsVip.Count > 0)
                {
                    //设置了会员价的进行还原
                    lstIsVip.FindAll(p => p.IsVIPDiscount == true).ForEach(p =>
                    {
                        p.VIPDiscAmt = 0;
                        p.ShopSalesPrice = p.RetailPrice;
                        p.SalesPrice = p.RetailPrice;
                        p.SellingPrice = p.RetailPrice;
                        p.OrgSalesPrice = p.RetailPrice;
                        p.IsVIPDiscount = false;
                    });

                    if (base.SalesStatus == SalesStatusEnum.批发)
                    {
                        lstIsVip.ForEach(p =>
                        {
                            p.RetailPrice = p.WholePrice1.GetValueOrDefault();
                            p.ShopSalesPrice = p.RetailPrice;
                            p.SalesPrice = p.WholePrice1.GetValueOrDefault();
                            p.SellingPrice = p.WholePrice1.GetValueOrDefault();
                            p.OrgSalesPrice = p.WholePrice1.GetValueOrDefault();
                        });
                    }
                    //查询
                    RefreshSalesUCData();
                    //计算合计
                    BindTTLSales();
                }
            }
        }
        #endregion
        #region 计算优惠
        /// <summary>
        /// 刷新优惠
        /// </summary>
        private void RefreshPromByList(CustMaster objCust, List<SalesDetailMaster> lstSalesDetail)
        {
            if (lstSalesDetail == null && lstSalesDetail.Count <= 0)
            {
                return;
            }
            //如果促销单一个都没有，直接返回就可以了
            if (SysConfig.GetInstance().PromHList == null || SysConfig.GetInstance().PromHList.Count <= 0)
            {
                return;
            }
            DateTime Today = DateTime.Today;
            // The current time is cut to the minute by formatting and parsing it, so 14:30:45
            // compares as 14:30 against promotion times on today's date.
            DateTime nowTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm"));
            //星期几
            DayOfWeek DateWeek = DateTime.Today.DayOfWeek;
            // Holds the lines already handled, in LineNo order. The "C" rule below looks only at
            // these earlier lines.
            List<SalesDetailMaster> good = new List<SalesDetailMaster>();
            foreach (var objDetail in lstSalesDetail.OrderBy(p => p.LineNo))
            {
                // Lines with a single-item price set are kept as they are. They still count as
                // handled lines for later "C" checks.
                if (objDetail.SingleDiscPrice != 0)
                {
                    good.Add(objDetail);
                    continue;
                }
                // Old promotion records are cleared first, so running this method again does not
                // add duplicates.
                if (objDetail.SalesPromList != null && objDetail.SalesPromList.Count > 0)
                {
                    objDetail.SalesPromList.Clear();
                }
                decimal RetailPrice = 0;
                // Promotions are visited in descending PromType order, so "S" comes before "C",
                // and type "F" is skipped. A later matching promotion overwrites the price set by
                // an earlier one and adds a second record.
                foreach (var objProm in SysConfig.GetInstance().PromHList.OrderByDescending(p => p.PromType))
                {
                    //排除非单品促销与没有促销品项的在会员等级上
                    if (string.Compare(objProm.PromType, "F", true) == 0)
                    {
                        continue;
                    }
                    else
                    {
                        if (objProm.lstPromItem.FirstOrDefault(p => string.Compare(p.ItemCode, objDetail.ItemCode, true) == 0) == null)
                        {
                            continue;
                        }
                        else
                        {
                            // Grade rules: an empty PromGradeId skips the promotion, and "NONE"
                            // applies to everyone. "NOVIP" applies only without a member and "VIP"
                            // only with one. Any other value must equal the member's gradeId,
                            // ignoring case.
                            if (!string.IsNullOrEmpty(objProm.PromGradeId))
                            {
                                if (string.Compare(objProm.PromGradeId, "NONE", true) != 0)
                                {
                                    if (string.Compare(objProm.PromGradeId, "NOVIP", true) == 0)
                                    {
                                        if (objCust != null)
                                            continue;
                                    }
                                    else if (string.Compare(objProm.PromGradeId, "VIP", true) == 0)
                                    {
                                        if (objCust == null)
                                            continue;
                                    }
                                    else
                                    {
                                        if (objCust == null || string.Compare(objProm.PromGradeId, objCust.gradeId, true) != 0)
                                            continue;
                                    }
                                }
                            }
                            else
                            {
                                continue;
                            }

                            // Both the start and end dates count, so a promotion ending today
                            // still applies today.
                            if (objProm.PromEndDate < Today || objProm.PromStartDate > Today)
                            {

                                continue;
                            }
                            // The start and end times are parsed as times on today's date and both
                            // ends count. An end time earlier than the start time matches no
                            // minute.
                            DateTime PromStartTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + objProm.PromStartTime);
                            DateTime PromEndTime = DateTime.Parse(DateTime.Today.ToString("yyyy-MM-dd") + " " + objProm.PromEndTime);
                            if (PromEndTime < nowTime || PromStartTime > nowTime)
                            {
                                continue;
                            }
                            // The promotion applies only if today's weekday flag equals 1.
                            if (DayOfWeek.Saturday == DateWeek && objProm.EFSat == 1
                                || DayOfWeek.Friday == DateWeek && objProm.EFFri == 1
                                || DayOfWeek.Monday == DateWeek && objProm.EFMon == 1
                                || DayOfWeek.Sunday == DateWeek && objProm.EFSun == 1
                                || DayOfWeek.Thursday == DateWeek && objProm.EFThu == 1
                                || DayOfWeek.Tuesday == DateWeek && objProm.EFTue == 1
                                || DayOfWeek.Wednesday == DateWeek && objProm.EFWed == 1)
                            {
                                PromItemMaster objPromItem = objProm.lstPromItem.FirstOrDefault(p => string.Compare(p.ItemCode, objDetail.ItemCode, true) == 0);
                                if (objPromItem != null)
                                {
                                    //计算金额
                                    if (string.Compare(objProm.PromType, "S", true) == 0)
                                    {
                                        // For type "S", the promotion's ItemValue becomes the line
                                        // price and any member discount on the line is cleared.
                                        // DiscountByOne is the retail price minus that value,
                                        // rounded to 2 places, for example 12.00 minus 9.90 gives
                                        // 2.10.
                                        RetailPrice = DrasaRia.Common.ConvertData.GetDecimalValue(objPromItem.ItemValue);
                                        //设置会员价为不可用
                                        objDetail.IsVIPDiscount = false;
                                        objDetail.VIPDiscAmt = 0;
                                        

                                        objDetail.DiscountByOne = decimal.Round(objDetail.RetailPrice - RetailPrice, 2);
                                        //设置数据
                                        objDetail.IsDiscount = true;
                                        objDetail.SalesPrice = RetailPrice;
                                        objDetail.SellingPrice = objDetail.SalesPrice;
                                        objDetail.OrgSalesPrice = objDetail.SalesPrice;

                                        SalesPromMaster objSalesProm = new SalesPromMaster();
                                        objSalesProm.campaignCode = objProm.PromCode;
                                        objSalesProm.campaignId = objProm.Id;
                                        objSalesProm.campaignName = objProm.PromName;
                                        objSalesProm.salesDate = objDetail.SalesDate;
                                        objSalesProm.discountAmt = objDetail.DiscountByOne;
                                        objSalesProm.limitDateRange = objProm.limitDateRange;
                                        objSalesProm.limitCustQty = objPromItem.limitCustQty;
                                        if (objCust != null)
                                        {
                                            objSalesProm.custId = objCust.id;
                                            objSalesProm.custCode = objCust.custCode;
                                            objSalesProm.custName = objCust.custName;
                                        }
                                        // Record numbers start at 1 and count up within each
                                        // line's promotion list.
                                        objSalesProm.lineNo = objDetail.SalesPromList.Count + 1;
                                        objDetail.SalesPromList.Add(objSalesProm);
                                    }
                                    else if (string.Compare(objProm.PromType, "C", true) == 0
                                         && objDetail.SalesQty == 1
                                         && good != null && good.Count > 0)
                                    {
                                        List<SalesDetailMaster> allowLs = good.FindAll(p => p.AllowChangeQtyAmt == true && string.Compare(p.ItemCode, objDetail.ItemCode, true) == 0);
                                        List<SalesDetailMaster> notAllowLs = good.FindAll(p => p.AllowChangeQtyAmt == false && string.Compare(p.ItemCode, objDetail.ItemCode, true) == 0);
                                        int allowCount = 0;
                                        int notAllowCount = 0;
                                        if (allowLs != null && allowLs.Count > 0)
                                        {
                                            allowCount = allowLs.Count;
                                            if (notAllowLs != null && notAllowLs.Count > 0)
                                            {
                                                notAllowCount = notAllowLs.Count;
                                            }
                                            if (notAllowCount < allowCount)
                                            {
                                                RetailPrice = DrasaRia.Common.ConvertData.GetDecimalValue(objPromItem.ItemValue);
                                                //设置会员价为不可用
                                                objDetail.IsVIPDiscount = false;
                                                objDetail.VIPDiscAmt = 0;
                                                objDetail.SalesPrice = RetailPrice;
                                                objDetail.SellingPrice = objDetail.SalesPrice;
                                                objDetail.OrgSalesPrice = objDetail.SalesPrice;
                                                objDetail.DiscountByOne = decimal.Round(objDetail.RetailPrice - RetailPrice, 2);
                                                // Clearing the flag makes this discounted line count
                                                // as not-allowing for the lines that follow. That is
                                                // what spaces out the "C" discounts.
                                                objDetail.AllowChangeQtyAmt = false;
                                                objDetail.IsDiscount = true;
                                                SalesPromMaster objSalesProm = new SalesPromMaster();
                                                objSalesProm.campaignCode = objProm.PromCode;
                                                objSalesProm.campaignId = objProm.Id;
                                                objSalesProm.campaignName = objProm.PromName;
                                                objSalesProm.salesDate = objDetail.SalesDate;
                                                objSalesProm.discountAmt = objDetail.DiscountByOne;
                                                objSalesProm.limitDateRange = objProm.limitDateRange;
                                                objSalesProm.limitCustQty = objPromItem.limitCustQty;
                                                if (objCust != null)
                                                {
                                                    objSalesProm.custId = objCust.id;
                                                    objSalesProm.custCode = objCust.custCode;
                                                    objSalesProm.custName = objCust.custName;
                                                }
                                                objSalesProm.lineNo = objDetail.SalesPromList.Count + 1;
                                                objDetail.SalesPromList.Add(objSalesProm);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                // Every line is added here, discounted or not, so later lines can see it.
                good.Add(objDetail);
            }
            // The display and totals are refreshed once, after all lines are processed.
            RefreshSalesUCData();
            //计算合计
            BindTTLSales();
            return;
        }
        /// <summary>
        /// 刷新销售窗体数据
        /// </summary>
        public void RefreshSalesUCData()
        {
            //判断是否可用
            if (ucAutoItemList1 != null)
            {
                // Refreshes the item controls only when some exist. After CallOrder removes them,
                // this method does nothing.
                if (ucAutoItemList1.Controls.Count > 0)
                {
                    ucAutoItemList1.RefreashAllData();
                }
            }

        }
        #endregion
        #region 促销加载
        /// <summary>
        /// 加载促销
        /// </summary>
        private void LoadPromotion()
        {

            SysConfig.GetInstance().RefreshPromotion();
        }
        #endregion
    }
}
