/*
 * Lets staff find and pick a member, either from a face caught by the camera or from a paged text
 * search, and sets SelectCustomer for the rest of the form. A timer grabs camera frames and runs
 * an OpenCV Caffe face detector. A confident hit is sent to OpenFace, which returns a member code
 * that flows into FaceQueryCust and then FaceQueryCustomer for a cloud lookup. That lookup can
 * offer to add a missing member and then to recharge them. Text search loads pages of up to nine
 * records into ListSelectCustomer, numbered by lineNo, and BindRightItem shows them on nine cards.
 * ShowItemList must build those cards before any binding or selection, because those methods index
 * tabPanelRightContent.Controls directly.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI.Properties;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Newtonsoft.Json;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustSelect : DrasaRia.BaseForm
    {
        /// <summary>
        /// 人脸识别信息赋值
        /// </summary>
        /// <param name="strCustCode"></param>
        public void FaceQueryCust(string strCustCode)
        {
            // strCustCode must not be null, since its Length is read before anything else. With a
            // member already shown, a different code starts a fresh lookup. The same code only
            // confirms the current member, and only when automatic select is on.
            if (strCustCode.Length > 0 && SelectCustomer != null)
            {
                if (!strCustCode.Equals(SelectCustomer.custCode))
                {
                    //进行查询
                    FaceQueryCustomer(strCustCode);
                    return;
                }
                else if (comCust.IsAutomaticSelect())
                {
                    btnSelect.PerformClick();
                }
            }

            //判断是否需要弹出自动选择
            if (SelectCustomer != null)
            {
                btnSelect.PerformClick();
                return;
            }
            else
            {
                if (strCustCode.Length > 0)
                {
                    FaceQueryCustomer(strCustCode);
                }
            }
            GC.Collect();
        }
        /// <summary>
        /// 按会员编号查询会员
        /// </summary>
        /// <param name="strCustCode"></param>
        public void FaceQueryCustomer(string strCustCode)
        {
            // The form is cleared first so that a failed lookup does not leave the previous
            // member's details showing.
            this.ClearForm();

            Log.SaveLogByBusiness(string.Format("人脸识别查询会员,查询条件:{0}", strCustCode));

            string strMsg = "";
            // _AccessType is reset to Cloud before the call, and the call can change _accessType
            // through ref to report where the data came from. The label is updated right away only
            // for a failed cloud lookup.
            this._AccessType = AccessType.Cloud;
            SelectCustomer = comCust.GetCustomerForCloud(strCustCode, "1", this.strChipCode, ref strMsg, ref _accessType);
            if (SelectCustomer == null && _accessType == AccessType.Cloud)
            {
                SetLblStyle(AccessType.Cloud, strMsg);
            }

            #region 会员不存在时，弹出确认框，是否新增

            // A missing member is recognised only by the returned message containing "任何信息", the
            // same wording SetLblStyles uses for an empty result. Any other failure message skips
            // the offer to add.
            if (SelectCustomer == null && strMsg.Contains("任何信息"))
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("当前会员不存在,是否新增此会员？", "温馨提示") == System.Windows.Forms.DialogResult.Yes)
                {
                    // 分店开启添加会员权限验证
                    if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore == true)
                    {
                        if (!JsonFile<bool>.IsSubstorePermmgr("2516", SysConfig.GetInstance().SubstorePermmgrList))
                        {
                            DrasaRiaMessageBox.ShowMsg("总店没有授权分店此权限!");
                            return;
                        }

                        if (SysConfig.GetInstance().G_LoginStaff.AddCustomer)
                        {
                            if (!GetStaffRule(BaseForm.Authorize.AddCustomer, this.StaffCode))
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().G_LoginStaff.AddCustomer)
                        {
                            if (!GetStaffRule(BaseForm.Authorize.AddCustomer, this.StaffCode))
                            {
                                return;
                            }
                        }
                    }

                    // The add form is seeded with the current search text and the face-derived
                    // code. Everything below runs only if the form closes with OK.
                    FrmCustAdd frm = new FrmCustAdd(this.txtSearchCustCode.Text, strCustCode, true);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        //会员储值
                        if (IsCloudVer(true) && SysConfig.GetInstance().SysINIData.CustAddRecharge == "1")
                        {
                            string strMessage = "";
                            string custIds = frm.CustId;
                            // A new CommonCust owned by this form is used here, separate from the
                            // form-level comCust. The new member's full record is read back using
                            // frm.CustId, and only the first record returned is used.
                            CommonCust comCust = new CommonCust();
                            comCust.BaseOwner = this;
                            List<CustMaster> lstCust = comCust.GetLstCustByIds( custIds, ref strMessage);

                            if (lstCust != null && lstCust.Count > 0)
                            {
                                CustMaster cust = lstCust[0];

                                // An allowRecharge of "0" blocks recharging. A null or empty value
                                // allows it.
                                if (!string.IsNullOrEmpty(cust.allowRecharge) && cust.allowRecharge.Equals("0"))
                                {
                                    DrasaRiaMessageBox.ShowMsg("会员不允许充值,如需充值请修改会员资料！");
                                    return;
                                }

                                //判断当前用户有无充值权限
                                if (!StaffBLL.GetInstance().GetModel(StaffId).Recharge)
                                {
                                    if (DrasaRiaMessageBox.ShowConfirmMsg("当前用户没有充值权限，是否选择其他用户充值?", "用户选择提示") == DialogResult.No)
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        // On OK, the approving staff's Id is written into
                                        // aprrovedBy before the recharge form opens. If
                                        // verification is cancelled, the new member is still
                                        // selected without any recharge.
                                        FrmVerifyLogin frmVerifyLogin = new FrmVerifyLogin("充值用户授权", BaseForm.Authorize.Recharge);
                                        frmVerifyLogin.StartPosition = FormStartPosition.CenterScreen;
                                        frmVerifyLogin.ShowDialog();
                                        if (frmVerifyLogin.DialogResult == DialogResult.OK)
                                        {
                                            if (frmVerifyLogin.ApproveStaff != null)
                                            {
                                                cust.aprrovedBy = frmVerifyLogin.ApproveStaff.Id;
                                            }

                                            FrmRecharge frmRecharge = new FrmRecharge(cust);
                                            frmRecharge.StartPosition = FormStartPosition.CenterScreen;
                                            frmRecharge.ShowDialog();
                                            if (frmRecharge.DialogResult == DialogResult.OK)
                                            {
                                                if (DrasaRiaMessageBox.ShowConfirmMsg("是否选择此会员?", "用户选择提示") == DialogResult.No)
                                                {
                                                    return;
                                                }
                                                // The member comes back from the recharge form.
                                                // strMsg is cleared on success so that the label
                                                // shows no error for the chosen member.
                                                SelectCustomer = frmRecharge.SelectCustomer;
                                                if (SelectCustomer != null)
                                                {
                                                    strMsg = "";
                                                }

                                                SetLblStyle(AccessType.Cloud, strMsg);
                                            }
                                        }
                                        else
                                        {
                                            // With verification cancelled, the added member is
                                            // selected directly. Focus moves through both code
                                            // boxes and ends on txtSalesCustCode.
                                            SelectCustomer = cust;
                                            SetLblStyle(AccessType.Cloud, strMsg);
                                            txtSearchCustCode.Focus();
                                            txtSearchCustCode.SelectAll();
                                            txtSalesCustCode.Focus();
                                            txtSalesCustCode.SelectAll();
                                        }
                                    }
                                }
                                else
                                {
                                    // The current staff member has the Recharge right, so they are
                                    // recorded as the approver themselves.
                                    cust.aprrovedBy = StaffId;

                                    FrmRecharge frmRecharge = new FrmRecharge(cust);
                                    frmRecharge.StartPosition = FormStartPosition.CenterScreen;
                                    frmRecharge.ShowDialog();
                                    if (frmRecharge.DialogResult == DialogResult.OK)
                                    {
                                        if (DrasaRiaMessageBox.ShowConfirmMsg("是否选择此会员?", "用户选择提示") == DialogResult.No)
                                        {
                                            return;
                                        }
                                        SelectCustomer = frmRecharge.SelectCustomer;
                                        if (SelectCustomer != null)
                                        {
                                            strMsg = "";
                                        }

                                        SetLblStyle(AccessType.Cloud, strMsg);
                                    }
                                }
                            }
                        }

                        // If no recharge selected the member, for example because the setting is
                        // off or the member was not found, the new custCode goes through the
                        // normal search path instead.
                        if (SelectCustomer == null)
                        {
                            this.txtSearchCustCode.Text = frm.custCode;
                            btnSearch_Click(null, null);
                        }
                    }
                }
                this.txtSearchCustCode.Focus();
                this.txtSalesCustCode.Focus();
            }
            #endregion

            // Cleared before ShowCustomer; the quick time-card check below reads it after
            // ShowCustomer runs, so a false value lets the check go ahead.
            this.CurrentIsEndDateExpire = false;
            this.ShowCustomer();

            if (comCust.IsAutomaticSelect())
            {
                btnSelect.PerformClick();
            }

            // When CustTimeQuickShop is "1" and the member's end date has not expired, time-card
            // consumption opens immediately. If CustTimeQuickShopConfirm is also "1", a No answer
            // to the confirmation skips it and also skips the point masking below.
            if (SysConfig.GetInstance().SysINIData.CustTimeQuickShop == "1" && !CurrentIsEndDateExpire)
            {
                if (SysConfig.GetInstance().SysINIData.CustTimeQuickShopConfirm == "1")
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("确认快捷消费次卡吗？", "次卡消费") == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                    this.TimeQueryClick(1);
                }
                else
                {
                    this.TimeQueryClick(1);
                }
            }
            // Points are masked for any staff member with IsHiddenCustPoint set, except staff code
            // "1001", which always sees them.
            if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") &&
                SysConfig.GetInstance().G_LoginStaff.IsHiddenCustPoint)

            {
                this.lblTTLPoint.Text = "*****";

            }


        }

        /// <summary>
        /// Keeps the latest frame pushed by the player in refBitmap. The face timer does not use it
        /// and asks the player for the current frame itself.
        /// </summary>
        private void vidPlay_NewFrame(object sender, ref Bitmap image)
        {
            refBitmap = image;
        }
        /// <summary>
        /// Runs every 30 ms while face mode is on and no face image has been captured yet. Once
        /// faceImgBaset64 is filled, later ticks do nothing, even if recognition failed, until
        /// btnOpenFace_Click clears it again.
        /// </summary>
        private void tiFace_Tick(object sender, EventArgs e)
        {
            // Any exception from the camera, model loading or recognition is swallowed, so the
            // timer keeps ticking.
            try
            {
                if (isOpenFace && faceImgBaset64.Length <= 0)
                {
                    Bitmap img = vidPlay.GetCurrentVideoFrame();
                    if (img == null)
                    {
                        img.Dispose();
                        return;
                    }
                    using (img)
                    using (var _img = OpenCvSharp.Extensions.BitmapConverter.ToMat(img))
                    using (var net = OpenCvSharp.Dnn.CvDnn.ReadNetFromCaffe(configFile, faceModel))
                    using (var blob = OpenCvSharp.Dnn.CvDnn.BlobFromImage(_img, 1, new OpenCvSharp.Size(300, 300), new Scalar(104, 117, 123)))
                    {
                        net.SetInput(blob, "data");
                        using (var detection = net.Forward("detection_out"))
                        using (var detectionMat = Mat.FromPixelData(detection.Size(2), detection.Size(3), MatType.CV_32F, detection.Ptr(0)))
                            for (int i = 0; i < detectionMat.Rows; i++)
                            {
                                var confidence = detectionMat.At<float>(i, 2);
                                // Only detections above 0.7 are used. The whole frame is encoded,
                                // not a crop of the face box, and the first detection that
                                // OpenFace matches to a code ends the loop.
                                if (confidence > 0.7)
                                {
                                    using (var faceBmp = _img.ToBitmap())
                                        faceImgBaset64 = CustManage.CustFaceVerifyBLL.CustFaceHelper.ImgToBase64String(faceBmp);
                                    string strCustCode = string.Empty;
                                    if (this.OpenFace(faceImgBaset64, out strCustCode))
                                    {
                                        // FaceRecognition is set before the lookup, and the camera
                                        // panel is closed and hidden once the code has been handed
                                        // to FaceQueryCust.
                                        FaceRecognition = true;
                                        FaceQueryCust(strCustCode);
                                        CloseDiv();
                                        vidPlay.Visible = false;
                                        pnlDiv.Visible = false;
                                        break;
                                    }
                                }
                            }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Any open second face view is closed first. Face mode then needs a FaceSecretId. Clearing
        /// faceImgBaset64 re-arms the timer, and the camera connects only if it is missing or
        /// stopped.
        /// </summary>
        private void btnOpenFace_Click(object sender, EventArgs e)
        {
            if (isOpenTwoFace)
            {
                btnClosediv_Click(null, null);
            }
            if (APICommonData.FaceSecretId != null && !string.IsNullOrEmpty(APICommonData.FaceSecretId))
            {
                faceImgBaset64 = string.Empty;
                isOpenFace = true;
                if (vidPlay == null || !vidPlay.IsRunning)
                {
                    this.CameraConn();
                }
                pnlDiv.Visible = true;
                vidPlay.Visible = true;
                pnlDiv.Location = new System.Drawing.Point(0, 198);
                pnlDiv.Width = 300;
                pnlDiv.Height = 300;
                tiFace.Interval = 30;
                tiFace.Start();
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("未获取到会员人脸识别配置信息", "提示");
            }
        }

        /// <summary>
        /// Stops the timer before closing, so no tick runs against a closed camera.
        /// </summary>
        private void btnClosediv_Click(object sender, EventArgs e)
        {
            tiFace.Stop();
            this.CloseDiv();
            vidPlay.Visible = false;
            pnlDiv.Visible = false;
        }

        /// <summary>
        /// Runs only when isOpen equals "1", ignoring case, and startStatus is true. The
        /// non-short-circuit &amp; evaluates both sides. 0x12c is 300, which gives the same 300x300
        /// panel that btnOpenFace_Click uses.
        /// </summary>
        public void startDiv(bool startStatus)
        {
            if ((string.Compare(this.isOpen, "1", true) == 0) & startStatus)
            {
                this.pnlDiv.Location = new System.Drawing.Point(0, 198);
                this.pnlDiv.Width = 0x12c;
                this.pnlDiv.Height = 300;
                this.btnOpenFace.Visible = true;
                this.btnClosediv.Visible = true;
                this.isOpenFace = true;
                this.tiFace.Interval = 30;
                this.tiFace.Start();
            }
        }

        /// <summary>
        /// Shuts face mode down and releases resources through DisposeMemory, but only when isOpen
        /// is "1".
        /// </summary>
        public void closeFace()
        {
            if ((string.Compare(this.isOpen, "1", true) == 0))
            {
                this.tiFace.Stop();
                this.CloseDiv();
                this.vidPlay.Visible = false;
                this.pnlDiv.Visible = false;
                this.DisposeMemory();
            }
        }

        /// <summary>
        /// 转账
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBalanceTransfer_Click(object sender, EventArgs e)
        {
            // Staff code "1001" and staff with IsChargeTrans skip the check. Everyone else must
            // pass GetStaffRule for ChargeTrans before a transfer.
            if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") &&
                !SysConfig.GetInstance().G_LoginStaff.IsChargeTrans)
            {
                if (!GetStaffRule(BaseForm.Authorize.ChargeTrans, this.StaffCode))
                {
                    return;
                }
            }
            if (SelectCustomer == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                this.txtSearchCustCode.Focus();
                return;
            }

            // A status of "N" blocks the transfer, while null or empty is allowed.
            if (!string.IsNullOrEmpty(SelectCustomer.status) && SelectCustomer.status.Equals("N"))
            {
                DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                this.txtSearchCustCode.Focus();
                return;
            }

            Form frm = new FrmCustBalanceTransfer(SelectCustomer);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            // After a successful transfer the search runs again, so balances are reloaded from the
            // server.
            if (frm.DialogResult == DialogResult.OK)
            {
                btnSearch_Click(null, null);
            }
        }

        /// <summary>
        /// 初始化右侧会员详细
        /// </summary>
        private void ShowItemList()
        {
            // The previous card grid is removed and replaced with a new 3x3 grid. Each column and
            // row gets the same percentage, so the space is split equally.
            this.tableLayoutPanel1.Controls.Remove(tabPanelRightContent);

            int cols = 3;
            int rows = 3;

            tabPanelRightContent = new TableLayoutPanel();
            this.tableLayoutPanel1.Controls.Add(this.tabPanelRightContent, 0, 0);

            this.tabPanelRightContent.ColumnCount = cols;
            for (int i = 1; i <= cols; i++)
            {
                this.tabPanelRightContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 94f));
            }
            this.tabPanelRightContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRightContent.Location = new System.Drawing.Point(0, 0);
            this.tabPanelRightContent.Name = "tabPanelRightContent";
            this.tabPanelRightContent.RowCount = rows;
            for (int i = 1; i <= rows; i++)
            {
                this.tabPanelRightContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 148f));
            }
            this.tabPanelRightContent.Size = new System.Drawing.Size(840, 426);
            this.tabPanelRightContent.TabIndex = 1;


            // Nine cards per page. The paging code in SelectCustMastBinding and SelectedTab also
            // uses a literal 9, so this product must stay 9.
            this.nRightPageSize = cols * rows;

            // Cards start hidden and already wired to ucSales_Selected. Their positions 0 to 8 in
            // Controls are the slot indexes that BindRightItem and SelectedTab use.
            for (int i = 0; i < nRightPageSize; i++)
            {
                UcCustDetails item = new UcCustDetails();
                item.BackColor = System.Drawing.Color.White;
                item.Dock = System.Windows.Forms.DockStyle.Fill;
                item.Selected += new SelectCustEventHandler(ucSales_Selected);
                item.Visible = false;
                this.tabPanelRightContent.Controls.Add(item);
            }
        }

        /// <summary>
        /// 选择会员事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ucSales_Selected(object sender, SelectCustEventArgs e)
        {
            try
            {
                this.Activate();
                this.panel4.Visible = false;
                if (this.tabPanelRightContent != null)
                {
                    foreach (Control item in tabPanelRightContent.Controls)
                    {
                        if (item is UcCustDetails && (item as UcCustDetails).BackgroundImage != Resource.spuspend)
                        {
                            // Hidden empty slots have their ForeColor set to Transparent by the
                            // binding code, so this test leaves them blank.
                            if ((item as UcCustDetails).ForeColor != Color.Transparent)
                            {
                                System.Drawing.Image suspendImage = Resource.spuspend;
                                (item as UcCustDetails).BackgroundImageLayout = ImageLayout.Stretch;
                                (item as UcCustDetails).BackgroundImage = suspendImage;
                                (item as UcCustDetails).BackColor = System.Drawing.Color.Transparent;
                                (item as UcCustDetails).ForeColor = System.Drawing.Color.Black;
                            }
                        }
                    }
                }
                UcCustDetails ctl = (UcCustDetails)sender;
                if (ctl != null)
                {
                    if (e.cust != null)
                    {

                        System.Drawing.Image img = Resource.spuspend_check;
                        ctl.BackgroundImageLayout = ImageLayout.Stretch;
                        ctl.BackgroundImage = img;
                        ctl.BackColor = System.Drawing.Color.Transparent;
                        ctl.ForeColor = System.Drawing.Color.Black;
                    }
                }

                if (e != null)
                {
                    if (e.cust != null)
                    {
                        List<CustMaster> lstCustMaster = new List<CustMaster>();
                        lstCustMaster = ListSelectCustomer.Where(p => p.custCode == e.cust.custCode).ToList();
                        SelectCustomer = lstCustMaster[0];
                        this.ShowCustomer();
                        // When automatic select is on, choosing a card also confirms the member.
                        // The view then returns to the first tab with the search box focused.
                        if (comCust.IsAutomaticSelect())
                        {
                            btnSelect.PerformClick();
                        }
                        this.tabConttrol1.SelectedIndex = 0;
                        this.txtSearchCustCode.Focus();
                        this.txtSearchCustCode.SelectAll();
                    }
                }
            }
            catch(Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError("会员选择选中会员:" + ex.Message);
            }
        }

        /// <summary>
        /// 右侧会员分页查询
        /// </summary>
        /// <param name="nPageIndex"></param>
        public void SelectCustMastBinding(int nPageIndex)
        {
            List<CustMaster> tableCust = new List<CustMaster>();

            lstCust.Clear();
            lblOnLines.Text = "";

            // The page count uses count from the previous query, because count is only updated
            // after the new result arrives. Example: count 20 gives 20 / 9 = 2 with remainder 2,
            // so 3 pages, and a request for page 5 is clamped to 3. With count 0, the page is
            // clamped to 1.
            int nPageCounts = (count % 9) > 0 ? (count / 9) + 1 : (count / 9);

            if (nPageIndex < 1)
            {
                nPageIndex = 1;
                nRightPageIndex = nPageIndex;
            }
            else if (nPageIndex > nPageCounts)
            {
                nPageIndex = nPageCounts == 0 ? 1 : nPageCounts;
                nRightPageIndex = nPageIndex;
            }
            // txtPageIndex shows nRightPageIndex, which this method changes only when it clamps
            // the page. Otherwise the caller must already have set it.
            this.txtPageIndex.Text = nRightPageIndex.ToString();

            string strCustCode = this.txtSalesCustCode.Text;
            string strMsg = "";
            this._AccessType = AccessType.Cloud;

            // The dynamic-code flag and the exact-match flag are passed to the server as "1" or
            // "0" strings.
            string isDynCode = CommonCust.GetCustDynCode(strCustCode) ? "1" : "0";
            string strAccurateQuery = comCust.AccurateQuery;
            // Staff other than "1001" with OnlyAccurateSelectCust set are always forced into exact
            // matching.
            if (SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001" &&
                SysConfig.GetInstance().G_LoginStaff.OnlyAccurateSelectCust)
            {
                strAccurateQuery = "1";
            }

            ResultModel<API.ResultComData> result = null;
            // The query runs in the delegate given to FrmWaiting and stores its outcome in result
            // through the closure. ShowDialog(this) blocks until the waiting form closes. The "9"
            // argument is the page size.
            FrmWaiting dsplash = new FrmWaiting((object obj, EventArgs args) =>
            {
                result = CustomerBLL.GetInstance().GetPosCustfeeList
                              (strCustCode, "9", nPageIndex.ToString(), strAccurateQuery, isDynCode,
                                SysConfig.GetInstance().SearchIsWhole, "", strChipCode);
            }, 30, "正在查询会员信息,请稍后...", false, true);
            dsplash.StartPosition = FormStartPosition.CenterScreen;
            dsplash.ShowDialog(this);
            // A message on the waiting form, such as an error or a timeout, counts as no data.
            if (!string.IsNullOrEmpty(dsplash.Message))
            {
                tableCust = null;
            }
            dsplash.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);

            if (result != null && !result.IsSuccess)
            {
                tableCust = null;
            }

            // A page counts as valid only when the call succeeded and the returned code is "0".
            // total replaces count, and the records JSON becomes both lstCust and tableCust.
            if (result != null && result.IsSuccess && result.Data != null && result.Data.code.Equals("0"))
            {
                count = result.Data.total;

                JsonFile<List<CustMaster>> jFile = new JsonFile<List<CustMaster>>();

                tableCust = this.lstCust = jFile.GetInstanceByStr(result.Data.records);
            }

            if (tableCust == null || tableCust.Count <= 0)
            {
                if (_accessType == AccessType.Cloud)
                {
                    SetLblStyles(AccessType.Cloud, strMsg);
                }

                // Only after an offline lookup is reported, the user may search the local store
                // instead. Answering No clears the selection and shows an empty member panel.
                if (_accessType == AccessType.Local)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg(strMsg + "\r\n是否查询离线会员？", "错误提示") == DialogResult.No)
                    {
                        SelectCustomer = null;
                        SetLblStyles(AccessType.Local, strMsg);
                        this.ShowCustomer();
                        return;
                    }
                    comCust.GetCustDataForLocal(strCustCode, strAccurateQuery, ref strMsg);
                    SelectCustomer = comCust.SelectCustMaster;
                    if (SelectCustomer != null)
                    {
                        strMsg = "";
                    }
                    SetLblStyles(AccessType.Local, strMsg);
                }
            }

            // An empty list hides all nine cards and stops. A null list skips numbering, so
            // BindRightItem redraws whatever ListSelectCustomer already held, using the new page
            // index.
            if (tableCust != null)
            {
                if (tableCust.Count <= 0)
                {
                    SetLblStyles(AccessType.Cloud, "无任何信息");
                    for (int i = 0; i < nRightPageSize; i++)
                    {
                        if (tabPanelRightContent.Controls[i] is UcCustDetails)
                        {
                            UcCustDetails ctl = (UcCustDetails)tabPanelRightContent.Controls[i];
                            if (ctl != null)
                            {
                                ctl.BackColor = System.Drawing.Color.Transparent;
                                ctl.ForeColor = System.Drawing.Color.Transparent;
                                ctl.Visible = false;
                                ctl.BackgroundImage = null;
                            }
                        }
                    }
                    return;
                }
                else
                {
                    ListSelectCustomer = tableCust;

                    // Records get global positions. Example: on page 2, (2 * 9 - 9) + 1 = 10, so
                    // the nine records are numbered 10 to 18.
                    int nCurrentLineNo = ((nPageIndex * this.nRightPageSize) - 9) + 1;

                    ListSelectCustomer.ForEach(p =>
                    {
                        p.lineNo = nCurrentLineNo;
                        nCurrentLineNo++;
                    });
                }
            }

            // 绑定右侧数据
            BindRightItem(nPageIndex);

        }


        /// <summary>
        /// 右侧数据绑定
        /// </summary>
        /// <param name="nPageIndex"></param>
        private void BindRightItem(int nPageIndex)
        {
            // Fills the cards in order with the records whose lineNo falls on the requested page,
            // then hides every unused slot.
            int rowCount = 0;

            try
            {
                if (ListSelectCustomer != null)
                {
                    if (ListSelectCustomer != null && ListSelectCustomer.Count > 0)
                    {
                        // Counts pages from the records held, which are at most one page from a
                        // query. Example: 9 records give ceil(9 / 9) = 1.
                        nRightTTLPage = (int)Math.Ceiling(ListSelectCustomer.Count * 1.0 / nRightPageSize);
                    }
                    else
                    {
                        nRightTTLPage = 0;
                    }

                    // Example: page 2 keeps lineNo values 10 to 18, because the range runs from (2
                    // - 1) * 9 + 1 to 2 * 9.
                    List<CustMaster> rightCustMasterList = ListSelectCustomer.FindAll(p => p.lineNo >= (((nPageIndex - 1) * this.nRightPageSize) + 1) &&
                                                                                          p.lineNo <= (nPageIndex * this.nRightPageSize));
                    if (rightCustMasterList != null)
                    {
                        rowCount = rightCustMasterList.Count;
                    }
                    for (int i = 0; rightCustMasterList != null && i < rightCustMasterList.Count; i++)
                    {
                        CustMaster item = rightCustMasterList[i];

                        if (tabPanelRightContent.Controls[i] is UcCustDetails)
                        {
                            UcCustDetails ctl = (UcCustDetails)tabPanelRightContent.Controls[i];
                            if (ctl != null)
                            {
                                ctl.Visible = true;
                                //初始值
                                ctl.SetDataSource(item);
                                // Only cards without a background, meaning new or previously
                                // hidden ones, get the default look. Removing the handler before
                                // adding it again keeps a single subscription, so one click
                                // selects once.
                                if (ctl.BackgroundImage == null)
                                {
                                    System.Drawing.Image img = Resource.spuspend;
                                    ctl.BackgroundImageLayout = ImageLayout.Stretch;
                                    ctl.BackgroundImage = img;
                                    ctl.BackColor = System.Drawing.Color.Transparent;
                                    ctl.ForeColor = System.Drawing.Color.Black;
                                    ctl.Selected -= ucSales_Selected;
                                    ctl.Selected += new SelectCustEventHandler(ucSales_Selected);
                                }

                                // While the first record is bound, every card and then the first
                                // one are set to the normal background, so no card shows as
                                // selected after a page change.
                                if (i == 0)
                                {
                                    foreach (Control cardControl in tabPanelRightContent.Controls)
                                    {
                                        if (cardControl is UcCustDetails && (cardControl as UcCustDetails).BackgroundImage != Resource.spuspend)
                                        {
                                            System.Drawing.Image suspendImage = Resource.spuspend;
                                            (cardControl as UcCustDetails).BackgroundImageLayout = ImageLayout.Stretch;
                                            (cardControl as UcCustDetails).BackgroundImage = suspendImage;
                                            (cardControl as UcCustDetails).BackColor = System.Drawing.Color.Transparent;
                                            (cardControl as UcCustDetails).ForeColor = System.Drawing.Color.Black;
                                        }
                                    }

                                    System.Drawing.Image img = Resource.spuspend;
                                    ctl.BackgroundImageLayout = ImageLayout.Stretch;
                                    ctl.BackgroundImage = img;
                                    ctl.BackColor = System.Drawing.Color.Transparent;
                                    ctl.ForeColor = System.Drawing.Color.Black;
                                }
                            }
                        }
                    }

                }
                // Slots after the last bound record are hidden. If ListSelectCustomer is null,
                // rowCount stays 0 and all nine slots are hidden.
                for (int i = rowCount; i < nRightPageSize; i++)
                {
                    if (tabPanelRightContent.Controls[i] is UcCustDetails)
                    {
                        UcCustDetails ctl = (UcCustDetails)tabPanelRightContent.Controls[i];
                        if (ctl != null)
                        {
                            ctl.BackColor = System.Drawing.Color.Transparent;
                            ctl.ForeColor = System.Drawing.Color.Transparent;
                            ctl.Visible = false;
                            ctl.BackgroundImage = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DrasaRia.TLog.Log.SaveLogByError("会员选择:" + ex.Message);
            }
        }

        /// <summary>
        /// 设置会员查询提示语(离线)
        /// </summary>
        private void SetLblStyles(AccessType accessType, string strMsg)
        {
            this._AccessType = accessType;
            lblOnLines.Text = "";
            if (SelectCustomer == null)
            {
                if (!string.IsNullOrEmpty(strMsg))
                {
                    lblOnLines.Text = strMsg;
                }
                else
                {
                    lblOnLines.Text = "无任何信息";
                }
            }
            else
            {
                if (SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    lblOnLines.Text = "";
                }
                else
                {
                    if (accessType == AccessType.Local)
                    {
                        if (!string.IsNullOrEmpty(strMsg))
                        {
                            lblOnLines.Text = strMsg;
                        }
                        else
                        {
                            lblOnLines.Text = "离线会员";
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Selects a card on the current page by its number. lineNo % 9 maps cards 1 to 8 to
        /// selecteNum 1 to 8, and the ninth card to 0. Example: on page 2, lineNo 12 gives 12 % 9 =
        /// 3.
        /// </summary>
        private void SelectedTab(int selecteNum)
        {
            if (ListSelectCustomer == null)
            {
                return;
            }

            this.panel4.Visible = false;

            List<CustMaster> rightCustMasterList = ListSelectCustomer.FindAll(p => p.lineNo >= (((nRightPageIndex - 1) * this.nRightPageSize) + 1) &&
                                                                                  p.lineNo <= (nRightPageIndex * this.nRightPageSize));

            List<CustMaster> salesMasterList = rightCustMasterList.Where(p => p.lineNo % 9 == selecteNum).ToList();
            if (salesMasterList != null && salesMasterList.Count > 0)
            {
                if (salesMasterList[0].lineNo.ToString() == "")
                    return;
                // On page p, lineNo is 9(p - 1) + k for card k, so adding p - 1 gives 10(p - 1) +
                // k. Mod 10 that leaves k, and subtracting 1 gives the slot index. Example: page
                // 2, lineNo 12 gives (12 + 1) % 10 - 1 = 2, the third card.
                UcCustDetails data = (UcCustDetails)this.tabPanelRightContent.Controls[(salesMasterList[0].lineNo + nRightPageIndex - 1) % 10 - 1];

                if (data != null)
                {
                    // Every visible card goes back to the normal background before the chosen card
                    // gets the checked one, so only one card looks selected.
                    foreach (Control cardControl in tabPanelRightContent.Controls)
                    {
                        if (cardControl is UcCustDetails && (cardControl as UcCustDetails).BackgroundImage != Resource.spuspend
                            && (cardControl as UcCustDetails).ForeColor != Color.Transparent)
                        {
                            System.Drawing.Image suspendImage = Resource.spuspend;
                            (cardControl as UcCustDetails).BackgroundImageLayout = ImageLayout.Stretch;
                            (cardControl as UcCustDetails).BackgroundImage = suspendImage;
                            (cardControl as UcCustDetails).BackColor = System.Drawing.Color.Transparent;
                            (cardControl as UcCustDetails).ForeColor = System.Drawing.Color.Black;
                        }
                    }

                    System.Drawing.Image img = Resource.spuspend_check;
                    data.BackgroundImageLayout = ImageLayout.Stretch;
                    data.BackgroundImage = img;
                    data.BackColor = System.Drawing.Color.Transparent;
                    data.ForeColor = System.Drawing.Color.Black;
                }

                List<CustMaster> lstCustMaster = new List<CustMaster>();
                // The member is matched by id, and the same automatic-select rule as a click then
                // applies.
                lstCustMaster = ListSelectCustomer.Where(p => p.id == salesMasterList[0].id).ToList();
                SelectCustomer = lstCustMaster[0];
                this.ShowCustomer();
                if (comCust.IsAutomaticSelect())
                {
                    btnSelect.PerformClick();
                }
                this.tabConttrol1.SelectedIndex = 0;
            }
        }
    }
}
