/*
 * Looks up a member by typed or swiped code, by IC card or by a camera face search, shows the
 * member's balances, points, card count and head picture, and opens the member dialogs for
 * recharge, refund, time cards, coupons, purchases and more. Typed codes and card reads go through
 * QueryCustomer, which fetches the member locally or from the cloud into SelectCustomer, after
 * which ShowCustomer fills the labels. SelectCustomer is the state most action buttons check
 * first, and the value the caller reads once the dialog closes with OK. The barcode and card
 * events are subscribed in the Load handler and removed in btnSelect_Click and picClose_Click, so
 * those two exits must keep unhooking them.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using DrasaRia.API;
using DrasaRia.Common;
using static DrasaRia.Common.BardCodeHooK;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CommonTool;
using DrasaRia.CustManage;
using DrasaRia.CustManage.CustFaceVerifyBLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI.Properties;
using DrasaRia.ResultModel;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using OpenCvSharp;
using OpenCvSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using static DrasaRia.BaseForm;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustSelect : BaseForm
    {
        #region 声明
        /// <summary>
        /// Key handed to JsonFile AesEncrypt and AesDecrypt for the IC sector password in
        /// btnReadIC_Click; the stored password and this key must match, or the decrypted password
        /// will not authorise the card.
        /// </summary>
        private string strkey = "YOUR_IC_KEY"; //读IC硬件加密密钥
        /// <summary>
        /// Reader handle from ICInfo.rf_init: 0 means no handle is open, a positive value is an
        /// open handle, and a negative value is an error code that btnReadIC_Click turns into a
        /// message.
        /// </summary>
        public int icdev;
        /// <summary>
        /// Return value of the last ICInfo.rf_exit; only a 0 here lets icdev be reset to 0.
        /// </summary>
        public short st;
        /// <summary>
        /// Sector passed to Card.GetAuth and Card.GetReadData, computed as the configured ICSec
        /// plus one, or 1 when ICSec is empty.
        /// </summary>
        public int sec;
        /// <summary>
        /// Reused for each step of the tag reader read, so after a failed step it holds that step's
        /// result.
        /// </summary>
        private ResultMaster result;
        /// <summary>
        /// Chip code from the last successful Card.RequestReadCard; QueryCustomer sends it with
        /// every cloud lookup, so it stays set until another read replaces it.
        /// </summary>
        private string strChipCode = "";
        /// <summary>
        /// Caller's on-screen keyboard; it may be null, is hidden when this form is left through
        /// select or close, and is passed on to several child dialogs.
        /// </summary>
        private FrmKeyboard frmKeyborad;
        /// <summary>
        /// Does the member lookups and holds the persisted auto-select switch read by
        /// IsAutomaticSelect and written by SetAccurateQuerySelect.
        /// </summary>
        private CommonCust comCust = new CommonCust();
        /// <summary>
        /// Keyboard hook whose BarCodeEvent is subscribed in the Load handler and removed in
        /// btnSelect_Click and picClose_Click.
        /// </summary>
        private BardCodeHooK BarCode = new BardCodeHooK();
        /// <summary>
        /// Where the last lookup went; QueryCustomer resets it on every call, and the cloud lookup
        /// may change it through its ref parameter.
        /// </summary>
        private AccessType _accessType = AccessType.Cloud;
        /// <summary>
        /// Print data handed from the refund dialog to the background PrintData thread.
        /// </summary>
        private CustPrintData custPrintData;
        /// <summary>
        /// Key-up times of the last two strokes in the search box, for swipe detection.
        /// </summary>
        private int[] ts = new int[2];
        /// <summary>
        /// Mirrors the auto-select switch; SetIsPrintRechargePicSelect keeps this field and the
        /// switch picture in step.
        /// </summary>
        private bool isAutomatic;
        /// <summary>
        /// Reset to false by every QueryCustomer call.
        /// </summary>
        private bool CurrentIsEndDateExpire;
        private bool FaceRecognition;
        /// <summary>
        /// "1" when member face search is switched on.
        /// </summary>
        private string isOpen = SysConfig.GetInstance().SysINIData.FaceRecognition;
        /// <summary>
        /// Index into videoDevices of the camera used for face search; a negative value turns the
        /// camera off in CameraConn and isopenTwoFace.
        /// </summary>
        private int videNo = SysConfig.GetInstance().SysINIData.FaceDivSelect;
        /// <summary>
        /// Cleared by OpenFace once a face search has produced a final answer, whether or not a
        /// member matched.
        /// </summary>
        private bool isOpenFace;
        /// <summary>
        /// Chooses the branch in isopenTwoFace: false connects the camera, true only shows the face
        /// buttons again.
        /// </summary>
        private bool isOpenTwoFace;
        /// <summary>
        /// Cleared after every OpenFace attempt, on success, retry and error alike.
        /// </summary>
        private string faceImgBaset64 = string.Empty;
        /// <summary>
        /// Comma-separated face group ids; OpenFace splits it on commas into the GroupIds of the
        /// search request.
        /// </summary>
        private string groupId = APICommonData.FaceQueryGroupId;
        /// <summary>
        /// Same constants as FrmCustFaceVerify, so both forms use one configuration file and model
        /// name.
        /// </summary>
        private const string configFile = FrmCustFaceVerify.configFile;
        private const string faceModel = FrmCustFaceVerify.faceModel;
        /// <summary>
        /// Filled only in the Load handler and only when face search is switched on; CameraConn
        /// reads it.
        /// </summary>
        private FilterInfoCollection videoDevices;
        /// <summary>
        /// Camera device built from videoDevices[videNo] in CameraConn and attached to vidPlay.
        /// </summary>
        private VideoCaptureDevice videoSource;
        private Bitmap refBitmap;
        private FrmCustFaceVerify FrmCustFace;
        private TableLayoutPanel tabPanelRightContent;
        /// <summary>
        /// Paging state for the right-hand panel: the page index starts at 1 with nine members per
        /// page.
        /// </summary>
        private int nRightPageIndex = 1;
        private int nRightPageSize = 9;
        private int nRightTTLPage;
        /// <summary>
        /// Total number of members the last paged query reported.
        /// </summary>
        private int count;
        private List<CustMaster> lstCust = new List<CustMaster>();

        /// <summary>
        /// 选中的会员
        /// </summary>
        public CustMaster SelectCustomer { get; set; }
        public List<CustMaster> ListSelectCustomer { get; set; }
        /// <summary>
        /// True when the member code came from a card reader or scanner rather than typing.
        /// </summary>
        public bool isKbdInput;
        /// <summary>
        /// Passed on to the recharge form.
        /// </summary>
        public string RechargeType { get; set; } = "0,M";

        /// <summary>
        /// Wrapper over _accessType; QueryCustomer and SetLblStyle write through it, and the cloud
        /// lookup writes the field directly by ref.
        /// </summary>
        public AccessType _AccessType
        {
            get { return _accessType; }
            set { _accessType = value; }
        }

        /// <summary>
        /// Empty when no member is selected, otherwise the recharge balance with two decimals, e.g.
        /// 1234.5 gives "1,234.50" under a culture that groups with commas.
        /// </summary>
        private string ttlRechargeStr
        {
            get { return SelectCustomer == null ? "" : SelectCustomer.ttlRecharge.ToString("N2"); }
        }

        public FrmCustSelect()
        {
            InitializeComponent();
        }

        /// <param name="keyborad">the caller's on-screen keyboard</param>
        /// <param name="accessType">where the member is looked up</param>
        /// <param name="custs">a member already chosen by the caller; the first one is selected</param>
        public FrmCustSelect(FrmKeyboard keyborad, AccessType accessType = AccessType.Cloud, params CustMaster[] custs) : this()
        {
            frmKeyborad = keyborad;
            _accessType = accessType;
            // Only the first member given is used; with none, SelectCustomer stays null and the
            // ShowCustomer call in the Load handler shows nothing.
            if (custs != null && custs.Length > 0)
            {
                SelectCustomer = custs[0];
            }
        }

        /// <summary>
        /// Startup order matters: face controls and the camera list are set up first, the
        /// auto-select picture is synced with the stored switch, the barcode and card handlers are
        /// subscribed before the barcode hook and card reading start so no early read is missed,
        /// and then any member passed to the constructor is shown.
        /// </summary>
        private void FrmCustSelect_Load(object sender, EventArgs e)
        {
            // Face search is on only when the INI value is "1", compared case-insensitively.
            bool faceOn = string.Compare(isOpen, "1", true) == 0;
            btnOpenFace.Visible = faceOn;
            btnClosediv.Visible = faceOn;
            // The second face button also needs a double-screen setup.
            btnTwoFace.Visible = faceOn && SysConfig.GetInstance().IsDoubleScreen;
            if (faceOn)
            {
                // Camera enumeration is skipped when face search is off, which leaves videoDevices
                // null.
                videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            }
            // Brings the picture and isAutomatic in line with the switch stored by comCust.
            SetIsPrintRechargePicSelect(comCust.IsAutomaticSelect());
            // A handler left subscribed would keep this closed form reachable from the event
            // source, which is why every exit removes these three subscriptions.
            BarCode.BarCodeEvent += new BardCodeDeletegate(BarCode_BarCodeEvent);
            Card.RefreshICReadDataByPromEvent += new RefreshICReadDataEventHandler(RefreshICReadDataByProm);
            Card.RefreshICSeekCardByPromEvent += new RefreshICSeekCardEventHandler(RefreshICSeekCardByProm);
            BarCodeStart();
            IsShowCustSelect();
            ShowCustomer();
            readCard();
            txtSearchCustCode.Focus();
        }

        private void FrmCustSelect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape takes the same path as the close picture, including unhooking the events.
                picClose_Click(null, null);
            }
            else if (e.Control && e.KeyCode == Keys.I)
            {
                btnReadIC.PerformClick();
            }
        }

        /// <summary>
        /// 按卡号/手机号查询会员
        /// </summary>
        /// <param name="strCustCode">查询条件</param>
        /// <param name="isShowMsg">show the lookup message when nothing is found</param>
        public void QueryCustomer(string strCustCode, bool isShowMsg)
        {
            // The form is cleared before the lookup, so a failed or empty search leaves no member
            // selected.
            this.ClearForm();
            // An empty code stops here, after the clear, without a lookup or any message.
            if (string.IsNullOrEmpty(strCustCode))
            {
                return;
            }
            Log.SaveLogByBusiness(string.Format("查询会员,查询条件:{0}", strCustCode));
            string strMsg = "";
            // The constructor's access type is overridden on every query: local when the store
            // code is empty, otherwise cloud.
            this._AccessType = SysConfig.GetInstance().StoreSysCodeIsNull ? AccessType.Local : AccessType.Cloud;
            if (_accessType == AccessType.Local)
            {
                // The local lookup leaves its member in comCust.SelectCustMaster, which is read
                // back on the next line; an error text lands in strMsg.
                comCust.GetCustDataForLocal(strCustCode, "2", ref strMsg);
                SelectCustomer = comCust.SelectCustMaster;
            }
            else
            {
                // The cloud lookup returns the member directly and may change _accessType through
                // the ref parameter, which SetLblStyle then uses for the status text.
                SelectCustomer = comCust.GetCustomerForCloud(strCustCode, "1", this.strChipCode, ref strMsg, ref _accessType);
            }
            // With isShowMsg false, the lookup message is dropped and the status label falls back
            // to its default text.
            SetLblStyle(_accessType, isShowMsg ? strMsg : "");
            this.CurrentIsEndDateExpire = false;
            this.ShowCustomer();
            // With auto-select on, a found member is confirmed at once, which closes the dialog
            // through btnSelect_Click.
            if (SelectCustomer != null && comCust.IsAutomaticSelect())
            {
                btnSelect.PerformClick();
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The trimmed text is searched with messages shown; focus and select-all let the next
            // scan overwrite the old code.
            QueryCustomer(txtSearchCustCode.Text.Trim(), true);
            txtSearchCustCode.Focus();
            txtSearchCustCode.SelectAll();
        }

        /// <summary>
        /// 清空会员信息
        /// </summary>
        private void ClearForm()
        {
            // Dropping SelectCustomer here makes every action button report that no member is
            // selected until a lookup succeeds.
            SelectCustomer = null;
            lblOnLine.Text = "";
            lblCustCode.Text = "";
            lblCustName.Text = "";
            lblMobile.Text = "";
            lblGrade.Text = "";
            lblEndDate.Text = "";
            lblTTLRecharge.Text = "";
            lblttlOrgCzAmt.Text = "";
            lblTTLPoint.Text = "";
            lblCardCount.Text = "";
            picHead.Image = null;
            palExItem.Visible = false;
            // Passing null clears the cash display together with the labels above.
            showCustCash(null);
        }

        /// <summary>
        /// 显示会员信息
        /// </summary>
        public void ShowCustomer()
        {
            // With no member, the labels are left as they are rather than cleared, so callers that
            // need a blank form call ClearForm first.
            if (SelectCustomer == null)
            {
                return;
            }
            lblCustCode.Text = SelectCustomer.custCode;
            lblCustName.Text = SelectCustomer.custName;
            lblMobile.Text = SelectCustomer.custMobile;
            lblGrade.Text = SelectCustomer.gradeName;
            lblEndDate.Text = SelectCustomer.memberEndDate;
            // Card count with the counting suffix, e.g. 3 gives "3张".
            lblCardCount.Text = SelectCustomer.cardCount + "张";
            lblTTLRecharge.Text = ttlRechargeStr;
            // Shown as original recharge followed by the free amount in brackets, e.g. 500 and 50
            // give "500.00(50.00)".
            lblttlOrgCzAmt.Text = string.Format("{0}({1})", DataParse.GetDecimal(SelectCustomer.ttlOrgCzAmt).ToString("N2"), DataParse.GetDecimal(SelectCustomer.ttlFreeAmt).ToString("N2"));
            lblTTLPoint.Text = SelectCustomer.ttlPoints.ToString("N2");
            // Head pictures are cached as Img\CustImage\<member id>.jpg under the start-up folder;
            // GetYunCustImg writes to the same path.
            string imgpath = Application.StartupPath + "\\Img\\CustImage\\" + SelectCustomer.id + ".jpg";
            // A missing file shows no picture; an existing one goes through ImageThumbnail with
            // the arguments 120, 160 and 85.
            picHead.Image = File.Exists(imgpath) ? CommonTool.CommonImage.ImageThumbnail(Utils.GetCustHeadPicture(imgpath), 120, 160, 85) : null;
            showCustCash(SelectCustomer);
            IsCustIsExpireShow(SelectCustomer);
        }

        /// <summary>
        /// 设置会员查询提示语
        /// </summary>
        private void SetLblStyle(AccessType accessType, string strMsg)
        {
            // Writing the access type again keeps it equal to the value the label text is based
            // on.
            this._AccessType = accessType;
            lblOnLine.Text = "";
            if (SelectCustomer == null)
            {
                lblOnLine.Text = string.IsNullOrEmpty(strMsg) ? "无任何信息" : strMsg;
            }
            else if (!SysConfig.GetInstance().StoreSysCodeIsNull && accessType == AccessType.Local)
            {
                lblOnLine.Text = string.IsNullOrEmpty(strMsg) ? "离线会员" : strMsg;
            }
        }

        /// <summary>
        /// 下载会员头像到 Img\CustImage\会员id.jpg
        /// </summary>
        private void GetYunCustImg(string custImgPath)
        {
            string imgDownPath = APICommonData.GetInstance().loginToken.apos_image_download;
            // Without a picture path or a download base there is nothing to fetch, and any cached
            // file is left as it is.
            if (string.IsNullOrEmpty(custImgPath) || string.IsNullOrEmpty(imgDownPath))
            {
                return;
            }
            string savePath = Application.StartupPath + "\\Img\\CustImage\\" + SelectCustomer.id + ".jpg";
            try
            {
                using (System.Net.WebClient client = new System.Net.WebClient())
                {
                    client.DownloadFile(string.Format("{0}/{1}", imgDownPath, custImgPath), savePath);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(string.Format("会员头像下载失败,错误：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 清理内存
        /// </summary>
        private void DisposeMemory()
        {
            // Forces a full collection and waits for finalizers; it runs after the form closes and
            // when CloseDiv finds the player already stopped.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// 选择会员
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (SelectCustomer == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择会员！");
                txtSearchCustCode.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(SelectCustomer.status) && SelectCustomer.status.Equals("N"))
            {
                DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                txtSearchCustCode.Focus();
                return;
            }
            // Records on the member whether the code came from a device rather than typing.
            SelectCustomer.isKeyboard = isKbdInput;
            tiReadCard.Stop();
            closeFace();
            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            BarCode.BarCodeEvent -= new BardCodeDeletegate(BarCode_BarCodeEvent);
            Card.RefreshICReadDataByPromEvent -= new RefreshICReadDataEventHandler(RefreshICReadDataByProm);
            Card.RefreshICSeekCardByPromEvent -= new RefreshICSeekCardEventHandler(RefreshICSeekCardByProm);
            if (frmKeyborad != null)
            {
                frmKeyborad.Hide();
            }
            // Setting DialogResult already ends a modal dialog; Close makes it end when the form
            // was shown modeless too.
            DialogResult = DialogResult.OK;
            Close();
        }

        #region 会员充值
        /// <summary>
        /// Recharge checks run in this order: cloud version, a selected member, not disabled,
        /// recharge allowed (allowRecharge "0" refuses), and staff permission. Card polling is
        /// stopped while the recharge dialog is open and restarted afterwards.
        /// </summary>
        private void btn_recharge_Click(object sender, EventArgs e)
        {
            if (!IsCloudVer(true))
            {
                txtSearchCustCode.Focus();
                return;
            }
            if (SelectCustomer == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                txtSearchCustCode.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(SelectCustomer.status) && SelectCustomer.status.Equals("N"))
            {
                DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                txtSearchCustCode.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(SelectCustomer.allowRecharge) && SelectCustomer.allowRecharge.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg("该会员不允许充值！");
                return;
            }
            // Staff code "1001" and staff with the Recharge flag pass directly; anyone else must
            // pass GetStaffRule for Authorize.Recharge.
            if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001") && !SysConfig.GetInstance().G_LoginStaff.Recharge
                && !GetStaffRule(Authorize.Recharge, StaffCode))
            {
                return;
            }
            // Stops card polling so no card read runs underneath the recharge dialog.
            tiReadCard.Stop();
            using (FrmRecharge frm = new FrmRecharge(SelectCustomer))
            {
                frm.RechargeType = RechargeType;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                // The member is replaced only on OK with a returned member; a cancel keeps the old
                // object, which ShowCustomer below shows again.
                if (frm.DialogResult == DialogResult.OK && frm.SelectCustomer != null)
                {
                    SelectCustomer = frm.SelectCustomer;
                }
            }
            ShowCustomer();
            // Card polling restarts however the dialog ended.
            openReadCard();
            txtSearchCustCode.Focus();
        }
        #endregion 会员充值

        #region 次卡消费
        private void btnTimeQuery_Click(object sender, EventArgs e)
        {
            TimeQueryClick(0);
        }

        /// <summary>
        /// 次卡查询/消费
        /// </summary>
        /// <param name="acType">0 查询购买, 1 快捷消费</param>
        public void TimeQueryClick(int acType)
        {
            if (!IsCloudVer(true))
            {
                return;
            }
            if (SelectCustomer == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                return;
            }
            using (FrmCustTimes frm = new FrmCustTimes(SelectCustomer, frmKeyborad, acType))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
            }
        }
        #endregion 次卡消费

        private void tBtnExItem_Click(object sender, EventArgs e)
        {
            if (SelectCustomer == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                return;
            }
            // Each click shows or hides the extra-items panel; ClearForm hides it again.
            palExItem.Visible = !palExItem.Visible;
        }

        private void btnMailing_Click(object sender, EventArgs e)
        {
            if (SelectCustomer == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                return;
            }
            // Only needs a selected member; the mailing dialog gets the keyboard and the member.
            using (FrmMaiLing frm = new FrmMaiLing(frmKeyborad, SelectCustomer))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }

        private void btnPickUpParts_Click(object sender, EventArgs e)
        {
            if (SelectCustomer == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                return;
            }
            // Only needs a selected member; the pick-up dialog gets the member and the keyboard.
            using (FrmPickUpPart frm = new FrmPickUpPart(SelectCustomer, frmKeyborad))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();
            }
        }
        #endregion 声明

        #region 退充值
        private void btnReturn_Click(object sender, EventArgs e)
        {
            //226版本新增
            if (IsCloudVer(true))
            {
                // Outside the cloud version the button does nothing and shows no message.
                if (SelectCustomer == null)
                {
                    DrasaRiaMessageBox.ShowMsg("请先选择会员！");
                    txtSearchCustCode.Focus();
                    return;
                }

                // A null status is treated as not disabled.
                if ("N".Equals(SelectCustomer.status))
                {
                    DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                    txtSearchCustCode.Focus();
                    return;
                }
                else if (!string.IsNullOrEmpty(lblOnLine.Text.Trim()))
                {
                    DrasaRiaMessageBox.ShowMsg("会员不在线被禁用！");
                    txtSearchCustCode.Focus();
                    return;
                }
                else if (SelectCustomer.ttlRecharge <= 0)
                {
                    DrasaRiaMessageBox.ShowMsg("储值卡余额为零！");
                    txtSearchCustCode.Focus();
                    return;
                }
                // When the store belongs to a main store, the main store must grant permission
                // "2841" in SubstorePermmgrList.
                if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
                {
                    if (!JsonFile<bool>.IsSubstorePermmgrCustRecharge("2841", SysConfig.GetInstance().SubstorePermmgrList))
                    {
                        DrasaRiaMessageBox.ShowMsg("总店未开放充值功能!");
                        return;
                    }
                }
                // Staff without the PreCardReSet flag must pass GetStaffRule for it.
                if (!SysConfig.GetInstance().G_LoginStaff.PreCardReSet)
                {
                    if (!GetStaffRule(Authorize.PreCardReSet, StaffCode))
                    {
                        return;
                    }
                }
                using (FrmReturnRecharge frm = new FrmReturnRecharge(SelectCustomer))
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    var result = frm.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The balance is reduced locally instead of re-querying, e.g. 300.00 minus
                        // a 100.00 refund shows 200.00.
                        SelectCustomer.ttlRecharge -= frm.currenttlRecharge;
                        ShowCustomer();
                        if (frm.IsPrintRecharge)
                        {
                            custPrintData = frm.PrintData;
                            // Printing runs on a background thread so the form stays responsive,
                            // and being a background thread it does not keep the process alive.
                            Thread thread = new Thread(PrintData);
                            thread.IsBackground = true;
                            thread.Start();
                        }
                    }
                }
            }
        }

        //打印
        private void PrintData()
        {
            // Runs on the thread started by btnReturn_Click; with no print data it does nothing,
            // otherwise it builds a common print form with print type "RCR".
            if (custPrintData != null)
            {
                object printType = new object();
                printType = "RCR";
                using (FrmCommonPrint frm = new FrmCommonPrint(custPrintData, false, printType))
                {
                }
            }
        }
        #endregion 退充值
        #region 按次充值
        private void btnBuyTime_Click(object sender, EventArgs e)
        {
            // Staff code "1001" and staff with the CustTimesBuy flag skip the rule check.
            // Permission is checked before the cloud-version and member checks here, unlike the
            // other purchase buttons.
            if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                if (!SysConfig.GetInstance().G_LoginStaff.CustTimesBuy)
                {
                    if (!GetStaffRule(Authorize.CustTimesBuy, StaffCode))
                    {
                        return;
                    }
                }
            if (!BaseForm.IsCloudVer(true))
            {
                txtSearchCustCode.Focus();
                return;
            }
            if (SelectCustomer == null)
            {
                txtSearchCustCode.Focus();
                txtSearchCustCode.SelectAll();
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                return;
            }

            // Comparing from the literal side treats a null status as not disabled.
            if ("N".Equals(SelectCustomer.status))
            {
                DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                txtSearchCustCode.Focus();
                return;
            }
            Form frm = new FrmCustTimesBuy(SelectCustomer, frmKeyborad);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowInTaskbar = false;
            frm.ShowDialog();

            // Labels are refreshed from SelectCustomer's current values after the dialog closes.
            lblCardCount.Text = SelectCustomer.cardCount + "张";
            lblTTLRecharge.Text = ttlRechargeStr;
            lblttlOrgCzAmt.Text = string.Format("{0}({1})", DataParse.GetDecimal(SelectCustomer.ttlOrgCzAmt).ToString("N2"), DataParse.GetDecimal(SelectCustomer.ttlFreeAmt).ToString("N2"));
            //会员信息
            btnSearch.PerformClick();
        }
        #endregion
        #region 会员清零
        //会员清零
        private void btnBlanking_Click(object sender, EventArgs e)
        {
            // Staff code "1001" and staff with the CustPointBlanking flag skip the rule check.
            if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                if (!SysConfig.GetInstance().G_LoginStaff.CustPointBlanking)
                {
                    if (!BaseForm.GetStaffRule(Authorize.CustPointBlanking, StaffCode))
                    {
                        return;
                    }
                }
            if (SelectCustomer == null)
            {
                DrasaRiaMessageBox.ShowMsg("请先选择会员！");
                txtSearchCustCode.Focus();
                return;
            }
            else
            {
                if (!string.IsNullOrEmpty(SelectCustomer.status))
                {
                    if (SelectCustomer.status.Equals("N"))
                    {
                        DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                        txtSearchCustCode.Focus();
                        return;
                    }
                }
            }

            FrmCustBlanking frm = new FrmCustBlanking(SelectCustomer);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowInTaskbar = false;
            frm.ShowDialog(this);
            // Only the points label is refreshed, and it reads the dialog's this_custMaster rather
            // than SelectCustomer.
            if (frm.DialogResult == DialogResult.OK)
            {
                lblTTLPoint.Text = frm.this_custMaster.ttlPoints.ToString("N2");
            }
        }
        #endregion 会员清零
        #region 读IC卡
        /// <summary>
        /// Reads a member code from a card and searches it. The panel is closed first and the cloud
        /// version is required. ICEquipmentType "1" or "2" uses the tag reader API on Card. Any
        /// other value drives the reader through ICInfo with port, baud, sector and password from
        /// the INI settings, then seeks, authorises and reads the card.
        /// </summary>
        private void btnReadIC_Click(object sender, EventArgs e)
        {
            //有联网才能查找资料
            btnClosediv.PerformClick();
            if (!BaseForm.IsCloudVer(true)) return;

            if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
            {
                #region 博思标签
                try
                {
                    string chipCode = string.Empty;
                    // The tag reader path needs IsConnect; otherwise only the status label reports
                    // the failure.
                    if (SysConfig.GetInstance().IsConnect)
                    {
                        // The first call gets the chip code, which is kept in strChipCode for the
                        // cloud lookup; the second call reads the member code with the three
                        // configured keys.
                        result = Card.RequestReadCard();
                        if (result != null && result.IsSusses)
                        {
                            // Polling stops once a chip is found, so the timer does not read the
                            // same card again while this read runs.
                            tiReadCard.Stop();
                            chipCode = ObjClone<string>.DeepClone(result.Result);

                            strChipCode = chipCode;
                            result = Card.ReadCardNew(SysConfig.GetInstance().Key1, SysConfig.GetInstance().Key2, SysConfig.GetInstance().Key3);
                            if (result != null && result.IsSusses)
                            {
                                // An empty member code from a successful read does nothing
                                // further.
                                if (!string.IsNullOrEmpty(result.Result))
                                {
                                    txtSearchCustCode.Text = result.Result;

                                    result = Card.DevBeep();
                                    tiReadCard.Stop();
                                    // The code counts as device input, which btnSelect_Click
                                    // copies onto the member.
                                    isKbdInput = true;
                                    QueryCustomer(txtSearchCustCode.Text.Trim(), true);

                                    txtSearchCustCode.Focus();
                                    txtSearchCustCode.SelectAll();
                                }
                            }
                            else
                            {
                                // A failed code read after a found chip restarts polling so the
                                // next card can be tried.
                                lblOnLine.Text = "读卡失败:" + result.Result;
                                openReadCard();
                                return;
                            }
                        }
                        else
                        {
                            lblOnLine.Text = "读卡失败:" + result.Result;
                            return;
                        }
                    }
                    else
                    {
                        lblOnLine.Text = "读卡失败,请检查设备是否连接,卡片是否放入感应区域!";
                    }
                }
                catch
                {
                    // Exceptions on the tag reader path end the click silently.
                    return;
                }
                #endregion 博思标签
            }
            else
            {
                #region 明华IC卡
                try
                {
                    // The handle is reset on every click, so rf_init below always opens the reader
                    // again.
                    icdev = 0;
                    int icType = 0;
                    string strICType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;
                    icType = string.IsNullOrEmpty(strICType) ? 0 : DataParse.GetInt(strICType);
                    // IC type "0" or empty means the IC reader is switched off in the base
                    // settings.
                    if (strICType == "0" || string.IsNullOrEmpty(strICType))
                    {
                        DrasaRiaMessageBox.ShowMsg("IC卡设备设置未开启,请前往->硬件设置-IC设备设置开启！");
                        return;
                    }
                    string strSec = SysConfig.GetInstance().SysINIData.ICSec;
                    // The configured sector is shifted by one, e.g. "3" gives 4; an empty value
                    // gives 1.
                    sec = string.IsNullOrEmpty(strSec) ? 1 : DataParse.GetInt(strSec) + 1;
                    string strIcPort = SysConfig.GetInstance().SysINIData.ICPort;
                    short port = string.IsNullOrEmpty(strIcPort) ? (short)0 : (short)DataParse.GetInt(strIcPort);
                    string strIcBaud = SysConfig.GetInstance().SysINIData.ICBaud;
                    // Baud choice from the INI value: "0" 115200, "1" 57600, "2" 38400, "3" 19200;
                    // empty or any other value keeps 115200.
                    int baud = 115200;
                    if (!string.IsNullOrEmpty(strIcBaud))
                    {
                        if (strIcBaud == "0")
                        {
                            baud = 115200;
                        }
                        else if (strIcBaud == "1")
                        {
                            baud = 57600;
                        }
                        else if (strIcBaud == "2")
                        {
                            baud = 38400;
                        }
                        else if (strIcBaud == "3")
                        {
                            baud = 19200;
                        }
                    }
                    string strSecPass = SysConfig.GetInstance().SysINIData.ICSecPass;

                    if (!string.IsNullOrEmpty(strSecPass))
                    {
                        // A password stored as the literal ffffffffffff is encrypted with strkey
                        // and written back to the settings, so the decrypt on the next step always
                        // gets encrypted text.
                        if (strSecPass.Equals("ffffffffffff"))
                        {
                            strSecPass = JsonFile<string>.AesEncrypt(strSecPass, strkey);
                            SysConfig.GetInstance().SysINIData.ICSecPass = strSecPass;
                        }
                    }

                    string pass = JsonFile<string>.AesDecrypt(strSecPass, strkey);
                    // The decrypted password and its length both go to Card.GetAuth.
                    int ppass = pass.Length;
                    if (icdev == 0)
                    {
                        icdev = ICInfo.rf_init(port, baud);
                    }
                    #region 读卡
                    if (icdev > 0)
                    {
                        //设置读卡倒序
                        string isReverse = SysConfig.GetInstance().SysINIData.IdReverse;
                        //设置读卡声音
                        string isSoundBees = SysConfig.GetInstance().SysINIData.IcSoundBees;
                        // Seeking uses the reverse-order and beep settings; when no card is found
                        // the click ends here and the finally block releases the handle.
                        if (Card.GetSeekCard(icType, icdev, isReverse, isSoundBees))
                        {
                            tiReadCard.Stop();
                            // Only IC type 2 authorises and reads a card on this path; other types
                            // stop after a successful seek.
                            if (icType == 2)
                            {
                                //验证密码授权
                                if (Card.GetAuth(pass, ppass, icdev, sec))//验证密码授权
                                {
                                    //读取卡里卡号信息
                                    string isWriteDate = SysConfig.GetInstance().SysINIData.ICWriteDate;
                                    string basePass = SysConfig.GetInstance().G_BaseParamConfig.BaseICPass;
                                    string isIcPass = SysConfig.GetInstance().SysINIData.IsIcPass;
                                    Card.GetReadData(isWriteDate, icdev, sec, basePass, isIcPass);
                                }
                                else
                                {

                                    // A failed authorisation restarts polling so the card can be
                                    // presented again.
                                    openReadCard();
                                }
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        // A negative handle is an init error code; each listed code shows its own
                        // message and stops polling. Code -32 shows its message only when
                        // OpenReadCard is off and leaves polling running. Unlisted codes show
                        // nothing.
                        if (icdev == -10)
                        {
                            tiReadCard.Stop();
                            DrasaRiaMessageBox.ShowMsg("PC与读写器通讯错误!");
                        }
                        else if (icdev == -11)
                        {
                            tiReadCard.Stop();
                            DrasaRiaMessageBox.ShowMsg("通讯超时!");
                        }
                        else if (icdev == -20)
                        {
                            tiReadCard.Stop();
                            DrasaRiaMessageBox.ShowMsg("打开通信口失败!");
                        }
                        else if (icdev == -24)
                        {
                            tiReadCard.Stop();
                            DrasaRiaMessageBox.ShowMsg("串口已被占用!");
                        }
                        else if (icdev == -30)
                        {
                            tiReadCard.Stop();
                            DrasaRiaMessageBox.ShowMsg("地址格式错误!");
                        }
                        else if (icdev == -31)
                        {
                            tiReadCard.Stop();
                            DrasaRiaMessageBox.ShowMsg("该块数据不是值格式!");
                        }
                        else if (icdev == -32)
                        {
                            if (!SysConfig.GetInstance().SysINIData.OpenReadCard)
                            {
                                DrasaRiaMessageBox.ShowMsg("长度错误!");
                            }
                        }
                        else if (icdev == -40)
                        {
                            tiReadCard.Stop();
                            DrasaRiaMessageBox.ShowMsg("值操作失败!");
                        }
                        else if (icdev == -50)
                        {
                            tiReadCard.Stop();
                            DrasaRiaMessageBox.ShowMsg("卡中的值不够减!");
                        }
                        // The reader is exited even after a failed init, and icdev is cleared only
                        // when the exit returns 0.
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0) icdev = 0;
                    }
                    #endregion 读卡
                }
                catch (Exception ex)
                {
                    // Errors on this path are logged with their message only and not shown.
                    Log.SaveLogByError(ex.Message);
                }
                finally
                {
                    // A handle still open after the read (no card, failed auth) is released too.
                    if (icdev > 0)
                    {
                        // Runs after success, exception or early return alike, so a reader opened
                        // by this click is not left open.
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0) icdev = 0;
                    }
                }
                #endregion
            }
        }

        private void btnReadIC_MouseHover(object sender, EventArgs e)
        {
            // A new ToolTip object is built on every hover.
            ToolTip t = new ToolTip();
            t.AutoPopDelay = 5000;
            t.InitialDelay = 500;
            t.ReshowDelay = 500;
            t.ShowAlways = true;
            t.SetToolTip(this.btnReadIC, "读IC卡,可用Ctrl+I快捷键");
        }

        #endregion 读IC卡
        #region 会员储值券购买
        //会员储值券购买
        private void btnCouponBuy_Click(object sender, EventArgs e)
        {
            // Requires the cloud version, a selected member and a member not disabled before the
            // coupon purchase dialog opens.
            if (!BaseForm.IsCloudVer(true))
            {
                txtSearchCustCode.Focus();
                return;
            }
            if (SelectCustomer == null)
            {
                txtSearchCustCode.Focus();
                txtSearchCustCode.SelectAll();
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                return;
            }
            else
            {
                if (!string.IsNullOrEmpty(SelectCustomer.status))
                {
                    if (SelectCustomer.status.Equals("N"))
                    {
                        DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                        txtSearchCustCode.Focus();
                        return;
                    }
                }
            }

            // The member is handed over through the dialog's property rather than its constructor;
            // nothing is read back afterwards.
            Form frm = new FrmCouponpurh { SelectCustomer = SelectCustomer };
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }
        #endregion 会员储值券购买
        #region 刷新会员头像
        //刷新会员头像
        private void picRefresh_Click(object sender, EventArgs e)
        {
            // Re-downloads the selected member's picture; outside the cloud version the click does
            // nothing.
            if (BaseForm.IsCloudVer(true))
            {
                if (SelectCustomer == null)
                {
                    DrasaRiaMessageBox.ShowMsg("请先选择会员！");
                    txtSearchCustCode.Focus();
                    return;
                }
                else
                {
                    if (!string.IsNullOrEmpty(SelectCustomer.custImagePath))
                    {
                        try
                        {
                            string path = Application.StartupPath + "\\Img\\CustImage\\";
                            // The cache folder is created first, so the download has somewhere to
                            // write.
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            string imgpath = path + SelectCustomer.id + ".jpg";
                            // DeleteDir receives the relative folder path before the new picture
                            // is fetched.
                            Utils.DeleteDir("\\Img\\CustImage\\");
                            //获取图片
                            GetYunCustImg(SelectCustomer.custImagePath);
                            // The downloaded file's existence decides between showing it stretched
                            // and showing nothing, since GetYunCustImg reports no failure.
                            if (File.Exists(imgpath))
                            {
                                Image img = CommonTool.CommonImage.ImageThumbnail(Utils.GetCustHeadPicture(imgpath), 120, 160, 85);
                                picHead.Image = img;
                                picHead.SizeMode = PictureBoxSizeMode.StretchImage;
                            }
                            else
                            {
                                picHead.Image = null;
                            }
                        }
                        catch (Exception ex)
                        {
                            DrasaRiaMessageBox.ShowMsg("会员头像:" + ex.Message);
                        }
                    }
                    else
                    {
                        // A member without a picture path has the picture cleared, a message shown
                        // and the case logged.
                        picHead.Image = null;
                        DrasaRiaMessageBox.ShowMsg("会员头像不存在");
                        Log.SaveLogByError("会员资料custImagePath图片路径不存在");
                        return;
                    }
                }
            }
        }
        #endregion
        private void picHead_DoubleClick(object sender, EventArgs e)
        {
            //226版本新增
            if (BaseForm.IsCloudVer(true))
            {
                if (SelectCustomer == null)
                {
                    DrasaRiaMessageBox.ShowMsg("请先选择会员！");
                    txtSearchCustCode.Focus();
                    return;
                }
                else
                {
                    if (!string.IsNullOrEmpty(SelectCustomer.custImagePath))
                    {
                        Form frm = new FrmPictureLarge(SelectCustomer);
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ShowDialog();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("会员头像不存在");
                        Log.SaveLogByError("会员资料custImagePath图片路径不存在");
                        return;
                    }
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("单机版不支持此功能！");
            }
        }

        /// <summary>
        /// Handles each key-up in the search box. Staff code "1001" lets any Enter search. When
        /// NoCardQueryCust is set, the timing check below clears text typed slowly and KeyEnter
        /// also refuses one-character codes. Otherwise an Enter searches directly.
        /// </summary>
        private void txtSearchCustCode_KeyUp(object sender, KeyEventArgs e)
        {
            string strCustCode = txtSearchCustCode.Text.Trim();
            //系统管理员登录模式
            if (StaffCode.Equals("1001"))
            {
                KeyEnter(strCustCode, e, true);
                readCard();
            }
            else
            {
                if (SysConfig.GetInstance().G_LoginStaff.NoCardQueryCust)
                {
                    // Swipe detection: odd-length and even-length key-ups stamp ts[0] and ts[1] in
                    // turn. If two strokes are more than 40 ms apart, the text is treated as typed
                    // by hand and cleared, so only a card reader's fast burst gets through.
                    // DateTime.Millisecond wraps every second, so the gap is measured the short
                    // way round: 950 then 10 gives 60.
                    if (strCustCode.Length % 2 != 0)
                    {
                        ts[0] = DateTime.Now.Millisecond;
                        lblOpenNoCardSelect.Visible = true;
                    }
                    else
                    {
                        ts[1] = DateTime.Now.Millisecond;
                        lblOpenNoCardSelect.Visible = true;
                    }
                    // A single character has only one fresh stamp, so the gap is measured from the
                    // second key on, e.g. stamps 120 and 150 give 30 and are kept, while 120 and
                    // 300 give 180 and clear the box.
                    if (strCustCode.Length > 1)
                    {
                        if (Math.Min(Math.Abs(ts[1] - ts[0]), 1000 - Math.Abs(ts[1] - ts[0])) > 40)
                        {
                            lblOpenNoCardSelect.Visible = true;
                            txtSearchCustCode.Text = "";
                            // Both stamps are zeroed with the text so the next entry starts
                            // afresh.
                            ts[0] = ts[1] = 0;
                            txtSearchCustCode.Refresh();
                        }
                    }
                    KeyEnter(strCustCode, e, false);
                }
                else
                {
                    KeyEnter(strCustCode, e, true);
                }
            }
        }
        /// <summary>
        /// 回车键
        /// </summary>
        private void KeyEnter(string strCustCode, KeyEventArgs e, bool isOk)
        {
            if (e.KeyCode == Keys.Enter)
            {
                //是否开启刷取卡，不开启，就直接回车
                if (!isOk)
                {
                    if (strCustCode.Trim().Length > 0 && strCustCode.Trim().Length <= 1)
                    {
                        txtSearchCustCode.Text = "";
                        ts[0] = ts[1] = 0;
                        txtSearchCustCode.Refresh();
                        return;
                    }
                    else
                    {
                        QueryCust(strCustCode);
                    }
                }
                else
                {
                    QueryCust(strCustCode);
                }
            }
            else
            {
                if (strCustCode.Trim().Length > 0)
                {
                    closeFace();
                }
            }
        }
        /// <summary>
        /// 查询会员信息
        /// </summary>
        /// <param name="strCustCode">条件输入</param>
        private void QueryCust(string strCustCode)
        {
            if (!string.IsNullOrEmpty(strCustCode) && SelectCustomer != null)
            {
                // The comparison is exact and case-sensitive against custCode, so a mobile number
                // typed for a member found by card counts as a new query.
                if (!strCustCode.Equals(SelectCustomer.custCode))
                {
                    QueryCustomer(strCustCode, true);
                    return;
                }
                else
                {
                    //刷卡触发
                    if (comCust.IsAutomaticSelect())
                    {
                        btnSelect.PerformClick();
                    }
                }
            }
            //键盘触发
            if (SelectCustomer != null)
            {
                btnSelect.PerformClick();
            }
            else
            {
                if (!string.IsNullOrEmpty(strCustCode))
                {
                    QueryCustomer(strCustCode, true);
                }
            }
        }

        #region 选中会员时打印充值小票开关

        private void picAutomaticManual_Click(object sender, EventArgs e)
        {
            SetPrintShortcutSelect();
        }

        //会员自动选中事件
        private void SetPrintShortcutSelect()
        {
            // Each branch asks for confirmation before flipping the switch; answering No leaves
            // the flag, the picture and the stored setting unchanged.
            if (isAutomatic)
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭自动选择会员开关吗?", "会员") == DialogResult.Yes)
                {
                    isAutomatic = !isAutomatic;
                    SetIsPrintRechargePicSelect(isAutomatic);
                    // Persists the switch through comCust, which QueryCustomer and QueryCust read
                    // back through IsAutomaticSelect.
                    comCust.SetAccurateQuerySelect(isAutomatic);
                }
            }
            else
            {
                if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启自动选择会员开关吗?", "会员") == DialogResult.Yes)
                {
                    isAutomatic = !isAutomatic;
                    SetIsPrintRechargePicSelect(isAutomatic);
                    comCust.SetAccurateQuerySelect(isAutomatic);
                }
            }
        }

        /// <summary>
        /// Sets the flag and the matching on or off picture; the Load handler calls it with the
        /// stored value.
        /// </summary>
        private void SetIsPrintRechargePicSelect(bool bollAutomatic)
        {
            isAutomatic = bollAutomatic;
            Bitmap img = isAutomatic ? Properties.Resources.btnAutoOpen5026 : Properties.Resources.btnAutoClose5026;
            picAutomaticManual.BackgroundImageLayout = ImageLayout.Stretch;
            picAutomaticManual.BackgroundImage = img;
        }

        private void picAutomaticManual_MouseHover(object sender, EventArgs e)
        {
            ToolTip t = new ToolTip();
            t.AutoPopDelay = 5000;
            t.InitialDelay = 500;
            t.ReshowDelay = 500;
            t.ShowAlways = true;
            // The tooltip explains that with the switch on, choosing a member acts as pressing
            // Enter.
            t.SetToolTip(this.picAutomaticManual, "按钮开启后选择会员自带回车效果");
        }

        #endregion
        #region 会员制卡
        private void btnMakeCard_Click(object sender, EventArgs e)
        {
            // Card polling stops while a card is being made and restarts when the dialog closes.
            tiReadCard.Stop();
            using (FrmCustMakeCard cMakeCard = new FrmCustMakeCard())
            {
                cMakeCard.StartPosition = FormStartPosition.CenterScreen;
                cMakeCard.ShowDialog();
                openReadCard();
            }
            txtSearchCustCode.Focus();
        }
        #endregion 会员制卡
        #region 会员消费记录
        private void btnSalesLedger_Click(object sender, EventArgs e)
        {
            if (SelectCustomer == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                return;
            }
            // Requires only a selected member; the ledger opens maximised without a border.
            using (FrmCustSalesLedger cSalesLedger = new FrmCustSalesLedger(SelectCustomer))
            {
                cSalesLedger.StartPosition = FormStartPosition.CenterScreen;
                cSalesLedger.FormBorderStyle = FormBorderStyle.None;
                cSalesLedger.WindowState = FormWindowState.Maximized;
                cSalesLedger.ShowDialog();
            }
        }
        #endregion 会员消费记录
        #region 系统设置
        private void picSetUp_Click(object sender, EventArgs e)
        {
            using (FrmSetup cFrmSetup = new FrmSetup(FrmSetup.SetupType.cust))
            {
                cFrmSetup.StartPosition = FormStartPosition.CenterScreen;
                cFrmSetup.ShowDialog();
                // The member is shown again after the settings dialog, so changed display settings
                // take effect.
                ShowCustomer();
            }
        }
        #endregion  系统设置

        #region 关闭

        /// <summary>
        /// Leaves without choosing a member: it removes the three event handlers, hides the
        /// keyboard, stops the camera, closes the form and forces a collection, and sets no
        /// DialogResult.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            //解除条码枪的注册事件
            BarCode.BarCodeEvent -= new BardCodeDeletegate(BarCode_BarCodeEvent);

            //移除事件
            Card.RefreshICReadDataByPromEvent -= new RefreshICReadDataEventHandler(RefreshICReadDataByProm);
            Card.RefreshICSeekCardByPromEvent -= new RefreshICSeekCardEventHandler(RefreshICSeekCardByProm);
            if (frmKeyborad != null)
            {
                frmKeyborad.Hide();
            }
            CloseDiv();
            Close();
            DisposeMemory();
        }

        #endregion

        #region 会员储值卡购买
        //会员储值卡购买
        private void btnShoppingCardBuy_Click(object sender, EventArgs e)
        {
            // Requires the cloud version, a selected member and a member not disabled.
            if (!BaseForm.IsCloudVer(true))
            {
                txtSearchCustCode.Focus();
                return;
            }

            if (SelectCustomer == null)
            {
                txtSearchCustCode.Focus();
                txtSearchCustCode.SelectAll();
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                return;
            }
            else
            {
                if (!string.IsNullOrEmpty(SelectCustomer.status))
                {
                    if (SelectCustomer.status.Equals("N"))
                    {
                        DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                        txtSearchCustCode.Focus();
                        return;
                    }
                }
            }

            FrmShopCardBuy frmBuy = new FrmShopCardBuy(SelectCustomer, frmKeyborad);
            frmBuy.StartPosition = FormStartPosition.CenterScreen;
            frmBuy.ShowDialog();
            // SelectCustomer is taken from the dialog's curCustMaster whatever the dialog result;
            // ShowCustomer shows nothing when that value is null.
            SelectCustomer = frmBuy.curCustMaster;
            ShowCustomer();
        }
        #endregion 会员储值卡购买
        #region 会员购买记录/退货
        private void btnCustProducts_Click(object sender, EventArgs e)
        {
            // Gated on the store's yunVersionData flag rather than IsCloudVer.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                if (SelectCustomer == null)
                {
                    txtSearchCustCode.Focus();
                    txtSearchCustCode.SelectAll();
                    DrasaRiaMessageBox.ShowMsg("请选择会员!");
                    return;
                }

                if ("N".Equals(SelectCustomer.status))
                {
                    DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                    txtSearchCustCode.Focus();
                    return;
                }

                Form frm = new FrmCustProducts(SelectCustomer);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog();

                //退货完后刷新
                btnSearch_Click(null, null);
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("此按钮当前版本不支持!");
            }
        }
        #endregion
        #region 人脸识别调用
        /// <summary>
        /// 摄像头呼起
        /// </summary>
        /// <returns></returns>
        private new bool CameraConn()
        {
            try
            {
                if (string.Compare(isOpen, "1", true) != 0 || videNo < 0 || !btnClosediv.Enabled)
                {
                    pnlDiv.Visible = false;
                    return false;
                }
                if (videoDevices.Count > 0)
                {
                    vidPlay.Visible = true;
                    videoSource = new VideoCaptureDevice(videoDevices[videNo].MonikerString);
                    vidPlay.VideoSource = videoSource;

                    vidPlay.Start();

                    return true;
                }
                else
                {
                    pnlDiv.Visible = false;
                    return false;
                }
            }
            catch (Exception ex)
            {
                pnlDiv.Visible = false;
                Log.SaveLogByAPI(string.Format("会员人脸识别链接摄像头异常,错误描述:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 重载关闭会员设别弹窗
        /// </summary>
        /// <returns></returns>
        public new void CloseDiv()
        {
            try
            {
                if (vidPlay != null && vidPlay.IsRunning)
                {
                    vidPlay.SignalToStop();
                    vidPlay.WaitForStop();
                    vidPlay.VideoSource = null;
                    vidPlay.Stop();
                }
                else
                {
                    vidPlay.SignalToStop();
                    vidPlay.WaitForStop();
                    vidPlay.VideoSource = null;
                    vidPlay.Stop();
                    DisposeMemory();
                }
            }
            catch { }
        }

        /// <summary>
        /// 是否人脸识别启动正常
        /// </summary>
        /// <returns></returns>
        public bool isopenTwoFace()
        {
            try
            {
                if (!isOpenTwoFace)
                {//摄像头未开启，弹窗和视频预览为启动
                    return CameraConn();
                }
                else
                {//人脸识别已开启，频繁操作
                    if (videNo < 0 || !btnClosediv.Enabled)
                    {
                        pnlDiv.Visible = false;
                        return false;
                    }
                    btnOpenFace.Visible = true;
                    btnClosediv.Visible = true;
                    btnTwoFace.Visible = SysConfig.GetInstance().IsDoubleScreen;
                    isOpen = "1";
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByAPI(string.Format("会员人脸识别链接摄像头异常,错误描述:{0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Matches a base64 frame to a member in two stages: face analysis for one face of at least
        /// size 40 with quality detection, then a search in the configured groups. Returns true
        /// when the attempt is final (a member, no candidate, or no face in the groups) and false
        /// when another frame should be tried; custId holds the member id or an empty string.
        /// </summary>
        public bool OpenFace(string imgBaset64, out string custId)
        {
            #region 识别人脸
            try
            {
                string strCustId = string.Empty;
                bool isSuss = false;

                FaceAnalysisMaster request = new FaceAnalysisMaster();
                request.Image = imgBaset64;
                request.MaxFaceNum = 1;
                request.MinFaceSize = 40;
                request.NeedQualityDetection = 1;
                request.NeedFaceAttributes = 1;
                request.NeedRotateDetection = 0;
                var response = CustFaceBLL.FaceAnalysis(request);
                if (response != null && response.Response != null && response.Response.FaceInfos != null && response.Response.FaceInfos.Count > 0)
                {
                    // Frames whose quality score is below 63 are dropped for a retry without
                    // searching.
                    if (Convert.ToDecimal(response.Response.FaceInfos[0].FaceQualityInfo.Score) >= 63)
                    {
                        SearchFacesMaster rFace = new SearchFacesMaster();
                        rFace.Image = imgBaset64;
                        rFace.QualityControl = 3;
                        rFace.MaxFaceNum = 1;
                        string[] groupIds = groupId.Split(',');
                        rFace.GroupIds = groupIds;
                        rFace.NeedPersonInfo = 0;
                        rFace.MinFaceSize = 40;
                        rFace.MaxPersonNum = 3;
                        // The search itself filters at 80 and returns at most three candidates,
                        // but only the top one is judged below.
                        rFace.FaceMatchThreshold = 80;
                        imgBaset64 = string.Empty;
                        //请求人脸搜索
                        var res = CustFaceBLL.SearchFaces(rFace);
                        if (res != null && res.Response != null && DataParse.GetDecimal(res.Response.FaceNum) >= 1)
                        {
                            bool isMatch = false;
                            if (res.Response.Results.Count > 0 && res.Response.Results[0].Candidates.Count > 0)
                            {
                                decimal discernPrecision = res.Response.Results[0].Candidates[0].Score;
                                //从Score分数判定,大于等于98为匹配,低于98重新识别
                                if (discernPrecision >= 98)
                                {
                                    vidPlay.Visible = false;
                                    tiFace.Stop();
                                    btnClosediv.PerformClick();
                                    // The member id is the part after the first underscore in
                                    // PersonId, e.g. "g_1024" gives "1024".
                                    string[] persons = res.Response.Results[0].Candidates[0].PersonId.Split('_');
                                    strCustId = persons != null && persons.Count() > 0 ? persons[1] : string.Empty;
                                }
                                else
                                {
                                    if (discernPrecision < 98 && discernPrecision >= 0)
                                    {//匹配度低，重新识别
                                        strCustId = string.Empty;
                                        // isMatch set true here means the score was too low, so
                                        // the attempt is not final and the method returns false
                                        // for a retry.
                                        isMatch = true;
                                        faceImgBaset64 = string.Empty;
                                    }
                                    else
                                    {
                                        strCustId = string.Empty;
                                    }
                                }
                            }

                            // A negative score or an empty candidate list also ends up here, and
                            // counts as a final answer with no member.
                            if (!isMatch)
                            {
                                isSuss = true;
                                isOpenFace = false;

                                faceImgBaset64 = string.Empty;
                                if (string.IsNullOrEmpty(strCustId))
                                {
                                    DrasaRiaMessageBox.ShowMsg("未匹配到会员!");
                                    // A final answer without a member shows the message and clears
                                    // the form, dropping any member selected before.
                                    ClearForm();
                                }
                            }
                        }
                        else if (res != null && res.Response != null && DataParse.GetDecimal(res.Response.FaceNum) <= 0)
                        {
                            // Zero faces in the groups is also final, but returns no member and
                            // shows no message.
                            isSuss = true;
                            isOpenFace = false;

                            faceImgBaset64 = string.Empty;
                        }
                        else
                        {
                            faceImgBaset64 = string.Empty;
                        }
                    }
                    else
                    {
                        faceImgBaset64 = string.Empty;
                    }
                }
                else
                {
                    faceImgBaset64 = string.Empty;
                }
                custId = strCustId;
                return isSuss;
            }
            catch
            {
                // Any error counts as a failed attempt with no member and is not logged.
                faceImgBaset64 = string.Empty;
                custId = string.Empty;
                return false;
            }
            #endregion
        }
        #endregion
    }
}
