/*
 * Adds a new member or edits an existing one in a WinForms dialog, and reads or writes the
 * member's IC card through a reader. Load fills the grade combo and, for stores with
 * yunVersionData, turns the fetched labels into checkboxes, then copies an edited member's fields
 * into the controls. btnSave_Click copies the controls back, saves either locally through CustBLL
 * or to the server through CustomerBLL inside a FrmWaiting, and sets CustId and custCode for the
 * caller before closing with OK. Card reading takes one of two routes: the Card API for equipment
 * types "1" and "2", or the ICInfo reader calls, run in the order init, seek, authenticate, read
 * block. The ICInfo helpers share icdev, st and sec, and their failure paths call rf_exit and put
 * icdev back to 0 when that call returns 0, so the next read opens the reader again.
 */
using DrasaRia.API;
using DrasaRia.CommonTool;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DrasaRia.SysManage;
using DrasaRia.TData;
using System.Drawing.Imaging;
using System.Drawing;
using DrasaRia.TLog;
using DrasaRia.Pay;
using System.Threading;
using DrasaRia.TControl;
using DrasaRia.Device;
namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 新增会员
    /// </summary>
    public partial class FrmCustAdd : BaseForm
    {
        #region 构造器
        /// <summary>
        /// AES key handed to JsonFile AesEncrypt and AesDecrypt in btnReadData_Click to store and
        /// recover the sector password kept in SysINIData.ICSecPass.
        /// </summary>
        private string strkey = "YOUR_IC_KEY"; //读IC硬件加密密钥
        /// <summary>
        /// Reader handle from ICInfo.rf_init. Zero means no open handle, and btnReadData_Click
        /// calls rf_init only in that state; a positive value is an open reader. Every rf_exit that
        /// returns 0 sets it back to 0.
        /// </summary>
        private int icdev;
        /// <summary>
        /// Status of the most recent ICInfo call; the code treats 0 as success and anything else as
        /// failure.
        /// </summary>
        private short st;
        /// <summary>
        /// Sector number used by the ICInfo helpers: the configured POS_ICSector plus one, or 1
        /// when none is set. Data lives in block sec * 4 + 1, so sec 2 reads and writes block 9.
        /// </summary>
        private int sec;
        /// <summary>
        /// Holds the last Card API result on the equipment-type route; the request, read and beep
        /// calls each overwrite it in turn.
        /// </summary>
        private ResultMaster result;
        /// <summary>
        /// Chip code taken from the last card read in this dialog, by either route. btnSave_Click
        /// copies it into the member only when it is not empty, so an edit with no card read keeps
        /// the stored chip code.
        /// </summary>
        private string strChipCode = "";
        /// <summary>
        /// Labels fetched by GetCustLabelList. SetCustLabel rebuilds the checkboxes from this list,
        /// so it stays null, and no ticks are restored, when labels were never fetched.
        /// </summary>
        private List<CustLabelJson> specsList;
        /// <summary>
        /// The member being edited; null while adding.
        /// </summary>
        private CustMaster custMaster;
        /// <summary>
        /// True unless the form was built with a CustMaster. It picks the title, the password
        /// buttons, create or update in the local save, and POST or PUT in the server save.
        /// </summary>
        private bool isAdd = true;
        private string fileName;
        private string fileImgName;
        /// <summary>
        /// Head picture path. It comes from the edited member and is written back to
        /// cust.custImagePath on save, so an edit that never loads a picture keeps the member's
        /// path.
        /// </summary>
        private string custHeadPath;
        /// <summary>
        /// Fresh id per dialog instance, passed to FrmCustAddHead as its first argument.
        /// </summary>
        private string uuid = Guid.NewGuid().ToString();
        private string faceImgBaset64 = string.Empty;
        private string IsFocus = "";
        private bool isOpenFace;
        private bool isAddFace;
        private string groupId = APICommonData.FaceQueryGroupId;
        private AForge.Video.DirectShow.FilterInfoCollection videoDevices;
        private AForge.Video.DirectShow.VideoCaptureDevice videoSource;

        /// <summary>
        /// Id of the member saved by this form, read by the caller after OK.
        /// </summary>
        public string CustId { get; private set; }
        /// <summary>
        /// The new card number after a card-number change.
        /// </summary>
        public string CustNewCode { get; set; }
        /// <summary>
        /// Card number of the member saved by this form.
        /// </summary>
        public string custCode { get; private set; }

        /// <summary>
        /// The other constructors chain here, so InitializeComponent runs before they touch any
        /// control.
        /// </summary>
        public FrmCustAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 新增会员
        /// </summary>
        /// <param name="custCode">the card number typed in the caller's search box</param>
        /// <param name="faceCustCode">the code found by face recognition</param>
        /// <param name="isSales">opened from a sales screen</param>
        public FrmCustAdd(string custCode, string faceCustCode, bool isSales) : this()
        {
            // The search-box code wins; the face code is used only when it is null or empty. For
            // example, custCode "" and faceCustCode "A12" put "A12" in the card number box.
            txtCustCode.Text = string.IsNullOrEmpty(custCode) ? faceCustCode : custCode;
        }

        /// <summary>
        /// 修改会员
        /// </summary>
        public FrmCustAdd(CustMaster cust) : this()
        {
            // Only the reference is stored here; the controls are filled from it in
            // FrmCustAdd_Load, after InitializeComponent has built them.
            custMaster = cust;
            isAdd = false;
        }

        private void FrmCustAdd_Load(object sender, EventArgs e)
        {
            // Grades are bound before the edit branch sets comboGrade.SelectedValue, because a
            // value can only be selected once it is among the bound items. DisplayMember and
            // ValueMember are set before DataSource so the binding uses them at once.
            List<CustGradeMaster> grades = CustGradeBLL.GetInstance().GetGradeBySellerId(StoreId);
            comboGrade.DisplayMember = "gradeName";
            comboGrade.ValueMember = "id";
            comboGrade.DataSource = grades;
            // Labels are fetched only for stores whose info is loaded and has yunVersionData set;
            // otherwise specsList stays null and the label panel is not filled from the server.
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                GetCustLabelList();
            }
            // Resetting or changing a password needs an existing member id, so both buttons are
            // hidden while adding.
            btnResetPass.Visible = !isAdd;
            btnUpass.Visible = !isAdd;
            // Add mode sets defaults and returns here, before any line reads custMaster, which is
            // null in this mode.
            if (isAdd)
            {
                lblTitle.Text = "新增会员";
                rdbMan.Checked = true;
                dtpMemberStartDate.Value = DateTime.Today;
                return;
            }
            lblTitle.Text = "修改会员资料";
            txtCustCode.Text = custMaster.custCode;
            txtCustName.Text = custMaster.custName;
            txtMobile.Text = custMaster.custMobile;
            txtCustTel.Text = custMaster.custTel;
            txtEmail.Text = custMaster.email;
            txtAddress.Text = custMaster.addr;
            txtboxRemark.Text = custMaster.remark;
            txtCustDefine1.Text = custMaster.custDefine1;
            txtCustDefine2.Text = custMaster.custDefine2;
            // These codes mirror the ones btnSave_Click writes: sex "1" is man and any other value
            // woman, allowRecharge "0" forbids recharge, status "N" disables the member, isWhole
            // "1" ticks BtnIsWhole.
            rdbMan.Checked = custMaster.sex == "1";
            rdbWoman.Checked = custMaster.sex != "1";
            rdbAllowRechargeNo.Checked = custMaster.allowRecharge == "0";
            rdbNo.Checked = custMaster.status == "N";
            rdbYes.Checked = custMaster.status != "N";
            BtnIsWhole.Checked = custMaster.isWhole == "1";
            rdbAllowRechargeYes.Checked = custMaster.allowRecharge != "0";
            // With an empty gradeId the combo keeps whatever item the binding selected.
            if (!string.IsNullOrEmpty(custMaster.gradeId))
            {
                comboGrade.SelectedValue = custMaster.gradeId;
            }
            DateTime date;
            // TryParse decides the tick: an empty or unparsable date leaves the picker unticked,
            // which btnSave_Click turns back into an empty string. "2020-05-01" ticks it and shows
            // that day.
            dtBirthday.Checked = DateTime.TryParse(custMaster.birthDay, out date);
            if (dtBirthday.Checked)
            {
                dtBirthday.Value = date;
            }
            dtpMemberStartDate.Checked = DateTime.TryParse(custMaster.memberStartDate, out date);
            if (dtpMemberStartDate.Checked)
            {
                dtpMemberStartDate.Value = date;
            }
            dtpMemberEndDate.Checked = DateTime.TryParse(custMaster.memberEndDate, out date);
            if (dtpMemberEndDate.Checked)
            {
                dtpMemberEndDate.Value = date;
            }
            custHeadPath = custMaster.custImagePath;
            // Relies on specsList filled by GetCustLabelList earlier in this method; a member with
            // no label ids keeps the unticked boxes.
            SetCustLabel();
        }

        private void FrmCustAdd_Shown(object sender, EventArgs e)
        {
            txtCustCode.Focus();
        }

        /// <summary>
        /// Draws a 1-pixel border in the same grey on all four sides of the client area.
        /// </summary>
        private void FrmCustAdd_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
            ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
            ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
            ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
            ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Escape goes through btnCancel so it runs the same close path as the Cancel button.
        /// </summary>
        private void FrmCustAdd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                btnCancel.PerformClick();
            }
        }

        /// <summary>
        /// Mouse capture is released first, then the press is forwarded to this window's handle
        /// with SendMessage; this pair is what lets the title label move the form.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0xA1, 0x2, 0);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Called before setting DialogResult, as the two successful save paths also do.
            CloseDiv();
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            btnCancel.PerformClick();
        }

        private void btn_AddCustGrade_Click(object sender, EventArgs e)
        {
            // The grade list is reloaded only when the grade editor returns OK, so a cancelled
            // edit keeps the current selection.
            using (FrmCustGradeEdit frm = new FrmCustGradeEdit())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    comboGrade.DataSource = CustGradeBLL.GetInstance().GetGradeBySellerId(StoreId);
                }
            }
        }

        private void btnResetPass_Click(object sender, EventArgs e)
        {
            // Needs an existing member and an explicit Yes; otherwise nothing is sent.
            if (custMaster == null || DrasaRiaMessageBox.ShowConfirmMsg("是否确认重置会员密码！", "确认") != DialogResult.Yes)
            {
                return;
            }
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().ResetPassword(custMaster.id);
            // Success needs all three: a successful call, a data object, and code "0". The local
            // password is cleared so the in-memory member matches the server.
            if (rm.IsSuccess && rm.Data != null && rm.Data.code == "0")
            {
                custMaster.password = "";
                DrasaRiaMessageBox.ShowMsg("重置会员密码成功！", "提示");
            }
            else
            {
                // Shows the server's msg when data came back, else a generic failure text.
                DrasaRiaMessageBox.ShowMsg(rm.Data == null ? "重置会员密码失败！" : rm.Data.msg, "提示");
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // VerifyCust runs first, so the password match is checked only on input that already
            // passed it.
            if (!VerifyCust())
            {
                return;
            }
            if (txtCustPass.Text != txtCustConfirmPass.Text)
            {
                DrasaRiaMessageBox.ShowMsg("两次输入的密码不一致！");
                txtCustConfirmPass.Focus();
                return;
            }
            // Editing changes the caller's CustMaster in place, before the save is attempted, so
            // the new values are in that object even when the save later reports a failure.
            CustMaster cust = isAdd ? new CustMaster { storeId = StoreId } : custMaster;
            cust.custCode = txtCustCode.Text.Trim();
            cust.custName = txtCustName.Text.Trim();
            cust.custMobile = txtMobile.Text.Trim();
            cust.custTel = txtCustTel.Text.Trim();
            cust.email = txtEmail.Text.Trim();
            cust.addr = txtAddress.Text.Trim();
            cust.remark = txtboxRemark.Text.Trim();
            cust.custDefine1 = txtCustDefine1.Text.Trim();
            cust.custDefine2 = txtCustDefine2.Text.Trim();
            // Encodes the radio buttons and BtnIsWhole into the same codes FrmCustAdd_Load reads.
            cust.sex = rdbMan.Checked ? "1" : "0";
            cust.allowRecharge = rdbAllowRechargeNo.Checked ? "0" : "1";
            cust.status = rdbNo.Checked ? "N" : "Y";
            cust.isWhole = BtnIsWhole.Checked ? "1" : "0";
            // Concatenating with "" turns a null SelectedValue into an empty string instead of
            // throwing.
            cust.gradeId = comboGrade.SelectedValue + "";
            // A date box left unticked means no date.
            cust.birthDay = dtBirthday.Checked ? dtBirthday.Value.ToString("yyyy-MM-dd") : "";
            cust.memberStartDate = dtpMemberStartDate.Checked ? dtpMemberStartDate.Value.ToString("yyyy-MM-dd") : "";
            cust.memberEndDate = dtpMemberEndDate.Checked ? dtpMemberEndDate.Value.ToString("yyyy-MM-dd") : "";
            cust.custImagePath = custHeadPath;
            // Salesman id comes from the link label's Tag; an unset Tag gives an empty string.
            cust.salesManId = lklblSalesman.Tag + "";
            // On add the typed text is always stored, even empty; on edit a blank box keeps the
            // existing password.
            if (isAdd || txtCustPass.Text.Length > 0)
            {
                cust.password = txtCustPass.Text;
            }
            // Each ticked checkbox carries its label id in Tag, and the ids are joined with
            // commas, e.g. two ticked boxes tagged 3 and 7 give "3,7"; none ticked gives "".
            List<string> labelIds = new List<string>();
            foreach (Control item in flowLayoutPanel1.Controls)
            {
                if (item is CheckBox && ((CheckBox)item).Checked)
                {
                    labelIds.Add(item.Tag + "");
                }
            }
            cust.custLableId = string.Join(",", labelIds);
            if (!string.IsNullOrEmpty(strChipCode))
            {
                cust.chipCode = strChipCode;
            }

            // Local save. A new member gets its id, creator, creation time and join date here. A
            // typed password is replaced by its MD5 string before CustBLL stores it.
            if (SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                if (isAdd)
                {
                    cust.id = Utils.GuidToStringID();
                    cust.createdBy = StaffId;
                    cust.createdTime = Utils.CurrentDateTimeToString;
                    cust.joinDate = DateTime.Today.ToString("yyyy-MM-dd");
                }
                if (txtCustPass.Text.Length > 0)
                {
                    cust.password = Utils.ToMD5String(txtCustPass.Text);
                }
                ResultModel<string> lrm = isAdd ? CustBLL.GetInstance().Add(cust, false) : CustBLL.GetInstance().Update(cust, false);
                // Shows the BLL error text, or a generic one when it is empty, and keeps the
                // dialog open so the user can retry.
                if (!lrm.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(lrm.ErrorMessage) ? "会员保存失败" : lrm.ErrorMessage, "提示");
                    return;
                }
                // CustId and custCode are set only after a successful save; the caller reads them
                // once this dialog returns OK.
                CustId = cust.id;
                custCode = cust.custCode;
                Log.SaveLogByBusiness(string.Format("{0}会员:{1}", isAdd ? "新增" : "修改", cust.custCode));
                CloseDiv();
                DialogResult = DialogResult.OK;
                Close();
                return;
            }
            // Server save. FrmWaiting runs the lambda, which assigns rm; if the call does not
            // complete, rm stays null and frmwa.Message carries the error.
            ResultModel<CustReturnData> rm = null;
            FrmWaiting frmwa = new FrmWaiting((obj, args) =>
            {
                rm = CustomerBLL.GetInstance().PosCustomer(cust, isAdd ? HttpOperate.POST : HttpOperate.PUT);
            }, 60, "正在保存会员,请稍后...", false, true);
            frmwa.StartPosition = FormStartPosition.CenterScreen;
            frmwa.ShowDialog(this);
            // The message is copied before Dispose so it is still available after the waiting form
            // is gone.
            string waitMessage = frmwa.Message;
            frmwa.Dispose();
            // Any of a wait error, no result or an unsuccessful result stops here, showing the
            // wait message when there is one.
            if (!string.IsNullOrEmpty(waitMessage) || rm == null || !rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(waitMessage) ? "会员保存失败" : waitMessage, "提示");
                return;
            }
            // A transport success can still be refused by the server; only code "0" counts as
            // saved, otherwise the server msg is shown.
            if (!rm.Data.code.Equals("0"))
            {
                DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "提示");
                return;
            }
            CustMaster saved = new JsonFile<CustMaster>().GetInstanceByStr(rm.Data.data);
            // The id returned by the server is preferred. On add this branch never sets cust.id,
            // so the caller gets the server's id; cust.id is used only when the response has no
            // id.
            CustId = saved != null && !string.IsNullOrEmpty(saved.id) ? saved.id : cust.id;
            custCode = cust.custCode;
            Log.SaveLogByBusiness(string.Format("{0}会员:{1}", isAdd ? "新增" : "修改", cust.custCode));
            CloseDiv();
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion 构造器

        #region 事件
        #region 修改会员密码
        /// <summary>
        /// 修改会员密码
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件对象</param>
        private void btnUpass_Click(object sender, EventArgs e)
        {
            // Changing a password needs an existing member that is not disabled (status "N").
            if (custMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择会员!");
                return;
            }
            if (custMaster.status.Equals("N"))
            {
                DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                return;
            }
            FrmCustUpPass frmCustUpPass = new FrmCustUpPass();
            frmCustUpPass.custMaster = custMaster;
            frmCustUpPass.StartPosition = FormStartPosition.CenterScreen;
            frmCustUpPass.ShowDialog();
            if (frmCustUpPass.DialogResult == DialogResult.OK)
            {
                custMaster.password = custMaster.password;
            }
        }
        #endregion

        /// <summary>
        /// 获取会员标签列表
        /// </summary>
        private void GetCustLabelList()
        {
            // Requests labels for this store, first page with a page size of 10000, inside a
            // FrmWaiting that assigns result.
            ResultModel<CustReturnData> result = null;
            FrmWaiting frmwa = new FrmWaiting((obj, args) =>
            {
                result = CustomerBLL.GetInstance().PosCustLabel(null, StoreId, "", "", 10000, 1, HttpOperate.NONE, null);
            }, 60, "正在查询会员标签,请稍后...", false, true);
            frmwa.StartPosition = FormStartPosition.CenterScreen;
            frmwa.ShowDialog(this);
            // On a wait error the message is shown and DialogResult is set to Cancel, which ends a
            // modal showing of this form.
            if (!string.IsNullOrEmpty(frmwa.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmwa.Message, "提示");
                DialogResult = DialogResult.Cancel;
                frmwa.Dispose();
                frmwa = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            frmwa.Dispose();
            frmwa = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(50);
            // An unsuccessful call also cancels the form; a successful call must still carry code
            // "0" before its data is parsed.
            if (!result.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("会员标签查询失败", "提示");
                DialogResult = DialogResult.Cancel;
                return;
            }
            //成功
            if (result.IsSuccess && result.Data.code.Equals("0"))
            {
                //Json处理
                JsonFile<List<CustLabelJson>> list = new JsonFile<List<CustLabelJson>>();
                // The server data string is parsed into the label list that both this method and
                // SetCustLabel build checkboxes from.
                specsList = list.GetInstanceByStr(result.Data.data);
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("会员标签查询失败", "提示");
                DialogResult = DialogResult.Cancel;
                return;
            }
            //清空
            flowLayoutPanel1.Controls.Clear();
            // One unticked checkbox per label, 140 wide, with the label id in Tag for
            // btnSave_Click to collect. Clearing the panel first drops any earlier ticks, which is
            // why callers that need ticks run SetCustLabel afterwards.
            CheckBox[] chklist = new CheckBox[specsList.Count];
            for (int i = 0; i < specsList.Count; i++)
            {
                chklist[i] = new CheckBox();
                chklist[i].Text = specsList[i].specsName;
                chklist[i].Tag = specsList[i].id;
                chklist[i].Width = 140;
                this.flowLayoutPanel1.Controls.Add(chklist[i]);
            }
        }

        /// <summary>
        /// 添加标签编辑
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void btnAddLabel_Click(object sender, EventArgs e)
        {
            // Labels exist only for stores with yunVersionData, matching the check in
            // FrmCustAdd_Load.
            if (!SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                DrasaRiaMessageBox.ShowMsg("该版本不支持会员标签", "提示");
                return;
            }
            Form m_FrmCustLabelEdit = new FrmCustLabelEdit();
            m_FrmCustLabelEdit.StartPosition = FormStartPosition.CenterParent;
            m_FrmCustLabelEdit.ShowDialog();
            // After the label editor returns OK the list is fetched again, and in edit mode the
            // member's stored labels are ticked again; ticks made by hand in add mode are lost by
            // the rebuild.
            if (m_FrmCustLabelEdit.DialogResult == DialogResult.OK)
            {
                GetCustLabelList();
                if (custMaster != null)
                {
                    SetCustLabel();
                }
            }
        }

        /// <summary>
        /// 设置标签
        /// </summary>
        private void SetCustLabel()
        {
            // Runs only when the member has label ids; otherwise the unticked boxes from
            // GetCustLabelList stay. When specsList is null or empty the panel is cleared and left
            // empty.
            if (!string.IsNullOrEmpty(custMaster.custLableId))
            {
                flowLayoutPanel1.Controls.Clear();
                string[] chklabelTemp = null;
                if (!string.IsNullOrEmpty(custMaster.custLableId))
                {
                    chklabelTemp = custMaster.custLableId.Split(',');
                }
                //遍历会员标签
                if (specsList != null && specsList.Count > 0)
                {
                    CheckBox[] chklist = new CheckBox[specsList.Count];
                    for (int i = 0; i < specsList.Count; i++)
                    {
                        chklist[i] = new CheckBox();
                        chklist[i].Text = specsList[i].specsName;
                        chklist[i].Tag = specsList[i].id;
                        chklist[i].Width = 140;
                        //循环判断会员标签
                        if (chklabelTemp != null)
                        {
                            for (int j = 0; j < chklabelTemp.Length; j++)
                            {
                                // Tags are compared as strings with each stored id, so "2,5" ticks
                                // the boxes tagged "2" and "5"; an id with no matching label is
                                // ignored.
                                if (chklist[i].Tag.ToString() == chklabelTemp[j])
                                {
                                    chklist[i].Checked = true;
                                }
                            }

                        }
                        this.flowLayoutPanel1.Controls.Add(chklist[i]);
                    }
                }
            }
        }
        #region 全选事件
        private void chkAllCheck_Click(object sender, EventArgs e)
        {
            SetCheck();
        }

        private void lblAllCheck_Click(object sender, EventArgs e)
        {
            SetCheck();
        }

        /// <summary>
        /// Toggles every label checkbox: all cleared when every control is ticked, otherwise all
        /// ticked, with chkAllCheck set to match.
        /// </summary>
        private void SetCheck()
        {
            if (flowLayoutPanel1.Controls != null)
            {
                int chkNum = 0;
                int noChkNum = 0;
                // totalNum counts every control in the panel, not only checkboxes. For example, 3
                // boxes all ticked give 3 == 3 and clear them all; 2 of 3 ticked tick them all. An
                // empty panel gives 0 == 0 and only unticks chkAllCheck.
                int totalNum = flowLayoutPanel1.Controls.Count;
                foreach (Control item in flowLayoutPanel1.Controls)
                {
                    if (item is CheckBox)
                    {
                        if (((CheckBox)item).Checked == true)
                        {
                            chkNum += 1;
                        }
                        else
                        {
                            noChkNum += 1;
                        }
                    }
                }
                if (chkNum == totalNum)
                {
                    this.chkAllCheck.Checked = false;
                    foreach (Control item in flowLayoutPanel1.Controls)
                    {
                        if (item is CheckBox)
                        {
                            ((CheckBox)item).Checked = false;
                        }
                    }
                }
                else
                {
                    this.chkAllCheck.Checked = true;
                    foreach (Control item in flowLayoutPanel1.Controls)
                    {
                        if (item is CheckBox)
                        {
                            ((CheckBox)item).Checked = true;
                        }
                    }
                }
            }
        }
        #endregion 全选事件
        #endregion 事件

        /// <summary>
        /// 读卡
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">事件</param>
        private void btnReadData_Click(object sender, EventArgs e)
        {
            #region 接口
            // Equipment types "1" and "2" use the Card API; any other value goes to the ICInfo
            // reader route below.
            if (SysConfig.GetInstance().SysINIData.ICEquipmentType == "1" || SysConfig.GetInstance().SysINIData.ICEquipmentType == "2")
            {
                try
                {
                    string chipCode = string.Empty;
                    // The Card API route needs SysConfig.IsConnect and makes two calls: the first
                    // gets the chip code, the second, with the three configured keys, gets the
                    // card number.
                    if (SysConfig.GetInstance().IsConnect)
                    {
                        result = Card.RequestReadCard();
                        if (result != null && result.IsSusses)
                        {
                            // result is overwritten by the next call, so the chip code is copied
                            // out of it first and kept in strChipCode.
                            chipCode = CommonClone.ObjClone<string>.DeepClone(result.Result);
                            strChipCode = chipCode;
                            result = Card.ReadCardNew(SysConfig.GetInstance().Key1, SysConfig.GetInstance().Key2, SysConfig.GetInstance().Key3);
                            if (result != null && result.IsSusses)
                            {
                                // An empty card number leaves the box unchanged; the device beeps
                                // only after a successful read.
                                if (!string.IsNullOrEmpty(result.Result))
                                {
                                    this.txtCustCode.Text = result.Result;
                                }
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
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("设备未连接,请检查设备连接状态!");
                    }
                }
                catch
                {
                }
            }
            else
            {
                #region 动态链接库
                try
                {
                    // BaseICReadType picks the ICInfo mode: empty or "0" stops with a message, 1
                    // takes the card's serial number in GetSeekCard, and 2 adds authentication and
                    // a block read. Other values select the card but read nothing.
                    string IcReadType = SysConfig.GetInstance().G_BaseParamConfig.BaseICReadType;

                    int ICType = string.IsNullOrEmpty(IcReadType) ? 0 : DataParse.GetInt(IcReadType);
                    if (IcReadType == "0" || string.IsNullOrEmpty(IcReadType))
                    {
                        DrasaRiaMessageBox.ShowMsg("IC卡设备设置未开启,请前往->硬件设置-IC设备设置开启！");
                        return;
                    }

                    // The configured sector is 0-based here and becomes sec by adding one, e.g.
                    // "3" gives sec 4 and block 17.
                    string ICSec = INIFile.GetInstance().IniReadValue("POS", INIType.POS_ICSector.ToString());
                    if (string.IsNullOrEmpty(ICSec))
                    {
                        sec = 1;
                    }
                    else
                    {
                        sec = DataParse.GetInt(ICSec) + 1;
                    }

                    // An empty port setting gives port 0.
                    string Port = INIFile.GetInstance().IniReadValue("POS", INIType.ICPort.ToString());

                    //参数
                    short dispPort = string.IsNullOrEmpty(Port) ? (short)0 : (short)DataParse.GetInt(Port);

                    string Baud = INIFile.GetInstance().IniReadValue("POS", INIType.ICBaud.ToString());
                    // Baud index from the INI: "0" 115200, "1" 57600, "2" 38400, "3" 19200; empty
                    // or any other value leaves 115200.
                    int Bau = 115200;
                    if (!string.IsNullOrEmpty(Baud))
                    {
                        if (Baud == "0")
                        {
                            Bau = 115200;
                        }
                        else if (Baud == "1")
                        {
                            Bau = 57600;
                        }
                        else if (Baud == "2")
                        {
                            Bau = 38400;
                        }
                        else if (Baud == "3")
                        {
                            Bau = 19200;
                        }
                    }
                    string skey = SysConfig.GetInstance().SysINIData.ICSecPass; string keys = "";

                    if (!string.IsNullOrEmpty(skey))
                    {
                        // When the stored password equals this exact text it is AES-encrypted with
                        // strkey and written back to the config, so from then on the setting holds
                        // the encrypted form.
                        if (skey.Equals("ffffffffffff"))
                        {
                            skey = JsonFile<string>.AesEncrypt(skey, strkey);
                            SysConfig.GetInstance().SysINIData.ICSecPass = skey;
                        }
                    }
                    // The stored value is decrypted for use; keylen is the length of the decrypted
                    // key and is passed to GetAuth.
                    keys = JsonFile<string>.AesDecrypt(skey, strkey);
                    int keylen = keys.Length;
                    st = 0;
                    // An open handle is reused; rf_init is called only when icdev is 0 and returns
                    // either a positive handle or a negative error code.
                    if (icdev == 0)
                    {
                        icdev = ICInfo.rf_init(dispPort, Bau);
                    }
                    if (icdev > 0)
                    {
                        // Seek always runs; on failure GetSeekCard has already shown a message and
                        // released the reader, so this method just returns.
                        if (GetSeekCard(ICType) == false)
                        {
                            return;
                        }

                        // Only mode 2 authenticates and reads the data block; mode 1 finished
                        // inside GetSeekCard.
                        if (ICType == 2)
                        {
                            if (GetAuth(keys, keylen) == false)
                            {
                                return;
                            }
                            GetReadData();
                        }
                    }
                    else
                    {
                        // Each negative rf_init code listed here shows its own message; any other
                        // code shows none. The reader is then released, and only a 0 from rf_exit
                        // puts icdev back to 0, the state in which the next click calls rf_init
                        // again.
                        if (icdev == -10)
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
                        else if (icdev == -40)
                        {
                            DrasaRiaMessageBox.ShowMsg("值操作失败!");
                        }
                        else if (icdev == -50)
                        {
                            DrasaRiaMessageBox.ShowMsg("卡中的值不够减!");
                        }
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                    }
                }
                catch
                {
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// 获取读卡数据
        /// </summary>
        private void GetReadData()
        {
            try
            {
                int i = 0;
                string strLen = INIFile.GetInstance().IniReadValue("POS", INIType.POS_ICNum.ToString());
                i = DataParse.GetInt(strLen);
                byte[] temp = new byte[16];
                byte[] buf = new byte[32];
                for (i = 0; i < 16; i++)
                {
                    temp[i] = 0;
                }
                for (i = 0; i < 32; i++)
                {
                    buf[i] = 0;
                }
                // Reads the data block sec * 4 + 1 into temp; hex_a turns those bytes into ASCII
                // hex text, so cardData is a hex string.
                st = ICInfo.rf_read(icdev, sec * 4 + 1, temp);
                if (st == 0)
                {
                    ICInfo.hex_a(temp, buf, 16);
                    string cardData = Encoding.ASCII.GetString(buf);
                    string strPass = SysConfig.GetInstance().G_BaseParamConfig.BaseICPass;
                    // With IsIcPass "1" a BaseICPass must be configured; an empty one stops before
                    // the card is checked.
                    if (string.IsNullOrEmpty(strPass) && SysConfig.GetInstance().SysINIData.IsIcPass == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("未设置卡密码！");
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                        return;
                    }
                    // A card is accepted when its data contains "F" and, in password mode, also
                    // contains BaseICPass. The number is the text before the first "F", e.g.
                    // "12345678F0000000" gives "12345678".
                    if (((SysConfig.GetInstance().SysINIData.IsIcPass == "1") && cardData.Contains(strPass)
                        && cardData.Contains("F")) || ((SysConfig.GetInstance().SysINIData.IsIcPass != "1") && cardData.Contains("F")))
                    {
                        this.txtCustCode.Text = cardData.Substring(0, cardData.IndexOf("F"));
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                        // The reader is released before activation, so SetActivation makes only a
                        // server call.
                        SetActivation(this.txtCustCode.Text);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("未识别的卡！");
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
                    DrasaRiaMessageBox.ShowMsg("读卡失败！");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                }
            }
            catch
            {
                // Any exception first releases the reader, then is rethrown to btnReadData_Click.
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                throw;
            }
        }

        /// <summary>
        /// 根据卡号查询是否存在卡
        /// </summary>
        /// <returns>0不存在1存在2查询失败</returns>
        private int GetCardNoIsExit(string cardNo)
        {
            // Return codes: 2 when the call fails or carries an error message (both shown to the
            // user), or when code is not "0" (no message); otherwise 0 when data is empty or null
            // and 1 when data is present.
            ResultModel<ResultComDataBinDing> result = null;
            result = CustomerBLL.GetInstance().GetICCardIsExit(StoreId, cardNo);
            if (!result.IsSuccess)
            {
                Log.SaveLogByBusiness(result.ErrorMessage);
                DrasaRiaMessageBox.ShowMsg(result.ErrorMessage);
                return 2;
            }
            if (!string.IsNullOrEmpty(result.ErrorMessage))
            {
                DrasaRiaMessageBox.ShowMsg(result.ErrorMessage);
                return 2;
            }
            else if (result.Data.code.Equals("0"))
            {
                //存在
                if (result.Data.data == "" || result.Data.data == null)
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
        /// 制卡
        /// </summary>
        private void GetReadDataWrite()
        {
            try
            {
                int i = 0;
                string strLen = INIFile.GetInstance().IniReadValue("POS", INIType.POS_ICNum.ToString());
                i = DataParse.GetInt(strLen);
                byte[] temp = new byte[16];
                byte[] buf = new byte[32];
                for (i = 0; i < 16; i++)
                {
                    temp[i] = 0;
                }
                for (i = 0; i < 32; i++)
                {
                    buf[i] = 0;
                }
                // Reads the same block GetReadData reads, to see whether the card already holds a
                // number.
                st = ICInfo.rf_read(icdev, sec * 4 + 1, temp);
                if (st == 0)
                {
                    ICInfo.hex_a(temp, buf, 16);
                    string strICNo = Encoding.ASCII.GetString(buf);
                    string strPass = SysConfig.GetInstance().G_BaseParamConfig.BaseICPass;
                    if (string.IsNullOrEmpty(strPass) && SysConfig.GetInstance().SysINIData.IsIcPass == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("未设置卡密码！");
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                        return;
                    }
                    // Same acceptance test as GetReadData; when it passes, the card already holds
                    // a number, extracted as the text before "F" for the overwrite prompt.
                    if (((SysConfig.GetInstance().SysINIData.IsIcPass == "1") && strICNo.Contains(strPass)
                        && strICNo.Contains("F")) || ((SysConfig.GetInstance().SysINIData.IsIcPass != "1") && strICNo.Contains("F")))
                    {
                        //卡面号
                        string card = strICNo.Substring(0, strICNo.IndexOf("F"));
                        // The number checked with the server is the typed one, not the one on the
                        // card: 0 leads to the overwrite prompt, 1 means the typed number is
                        // taken, 2 gives up after releasing the reader.
                        int isOk = GetCardNoIsExit(this.txtCustCode.Text.Trim());
                        if (isOk == 0)
                        {
                            DialogResult dr = DrasaRiaMessageBox.ShowConfirmMsg("此卡已制过卡,卡号为[" + card + "]，是否覆盖", "IC卡");
                            if (dr == DialogResult.Yes)
                            {
                                //继续读卡
                                SetWriteCard();
                            }
                            else
                            {
                                return;
                            }
                        }
                        else if (isOk == 1)
                        {
                            DrasaRiaMessageBox.ShowMsg("卡号已存在，请重新输入!");
                            st = ICInfo.rf_exit(icdev);
                            if (st == 0)
                            {
                                icdev = 0;
                            }
                            return;
                        }
                        else
                        {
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
                        // A card without an accepted number is written directly, provided the
                        // typed number is not already known to the server.
                        int resulut = GetCardNoIsExit(this.txtCustCode.Text.Trim());
                        if (resulut == 0)
                        {
                            SetWriteCard();
                        }
                        else if (resulut == 1)
                        {
                            DrasaRiaMessageBox.ShowMsg("卡号已存在，请重新输入!");
                            st = ICInfo.rf_exit(icdev);
                            if (st == 0)
                            {
                                icdev = 0;
                            }
                            return;
                        }
                        else
                        {
                            st = ICInfo.rf_exit(icdev);
                            if (st == 0)
                            {
                                icdev = 0;
                            }
                            return;
                        }
                    }
                }
                else
                {
                    // The read failed, so the reader is released and nothing is written.
                    DrasaRiaMessageBox.ShowMsg("'没有检测到卡片'或'读写器通讯错误'!");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 制卡
        /// </summary>
        private void SetWriteCard()
        {
            try
            {
                //密码
                string strPass = SysConfig.GetInstance().G_BaseParamConfig.BaseICPass;

                int i = 0;

                byte[] buf = new byte[16];

                //卡号        
                if (txtCustCode.TextLength != DataParse.GetInt(INIFile.GetInstance().IniReadValue("POS", INIType.POS_ICNum.ToString())))
                {
                    DrasaRiaMessageBox.ShowMsg("制卡失败,请正确输入卡面号数据，数据长度不对！");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return;
                }
                string strNum = this.txtCustCode.Text.Trim();

                // The block text is the number, then "F", then BaseICPass in password mode, padded
                // right with '0' to 16 characters. For example, "12345678" without a password
                // gives "12345678F0000000". PadRight only lengthens, so longer text stays as it
                // is.
                if (SysConfig.GetInstance().SysINIData.IsIcPass == "1")
                {
                    strNum = strNum + "F" + strPass;
                }
                else
                {
                    strNum += "F";
                }
                strNum = strNum.PadRight(16, '0');
                // The loop breaks at the first character that is not 0-9, a-f or A-F, so i stops
                // short of the length exactly when the text is not pure hex, e.g. a letter G in
                // the number.
                for (i = 0; i < strNum.Length; i++)
                {
                    if ((strNum[i] < '0') || (strNum[i] > '9'))
                    {
                        if (((strNum[i] < 'a') || (strNum[i] > 'f')) && ((strNum[i] < 'A') || (strNum[i] > 'F')))
                        {
                            break;
                        }
                    }
                }
                if (i != strNum.Length)
                {
                    DrasaRiaMessageBox.ShowMsg("制卡失败,数据必须为十六进制数！");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return;
                }
                // The hex text is turned into bytes and written to block sec * 4 + 1, the block
                // GetReadData reads.
                ICInfo.a_hex(Encoding.ASCII.GetBytes(strNum), buf, 16);
                //IC高级制卡
                st = ICInfo.rf_write(icdev, sec * 4 + 1, buf);
                if (st == 0)
                {
                    #region 保存到数据库里面
                    // After a successful write the card is recorded on the server as created but
                    // not activated (cardStatus 0), with the typed number as both card number and
                    // face number.
                    CustICCardMaster custICCardMaster = new CustICCardMaster();
                    custICCardMaster.id = Utils.GuidToStringID();
                    custICCardMaster.storeId = StoreId;
                    custICCardMaster.cardNo = this.txtCustCode.Text;//卡号
                    custICCardMaster.cardXpNo = this.txtCustCode.Text; //卡面号
                    custICCardMaster.cardType = "0"; //卡类型
                    custICCardMaster.cardSec = "1";//扇区
                    custICCardMaster.cardStatus = 0;//未激活
                    custICCardMaster.isDelete = 0;//未删除
                    custICCardMaster.createdById = StaffId;
                    custICCardMaster.createdByName = StaffName;
                    custICCardMaster.createdTime = SysConfig.CurrentDateTimeString;
                    //提示窗体
                    ResultModel<CustReturnData> rm = null;
                    FrmWaiting frmwa = new FrmWaiting((obj, args) =>
                    {
                        rm = CustomerBLL.GetInstance().DoCustomerICAdd(custICCardMaster);
                    }, 30, "正在制卡中,请稍后...", false, true);
                    frmwa.StartPosition = FormStartPosition.CenterScreen;
                    frmwa.ShowDialog(this);
                    if (!string.IsNullOrEmpty(frmwa.Message))
                    {
                        Log.SaveLogByBusiness(frmwa.Message);
                        DrasaRiaMessageBox.ShowMsg(frmwa.Message);
                        frmwa.Dispose();
                        frmwa = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        return;
                    }
                    frmwa.Dispose();
                    frmwa = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(50);

                    // An unsuccessful call, an error message, or code "0" decide the outcome in
                    // that order; only the last shows the success message.
                    if (!rm.IsSuccess)
                    {
                        Log.SaveLogByBusiness(rm.ErrorMessage);
                        DrasaRiaMessageBox.ShowMsg("制卡失败！请稍后再试.", "提示");
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                        return;
                    }
                    if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                        return;
                    }
                    else if (rm.Data.code.Equals("0"))
                    {
                        DrasaRiaMessageBox.ShowMsg("制卡成功！");
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                    }
                    #endregion
                }
                else
                {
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
                // Unlike GetReadData, this catch releases the reader and does not rethrow.
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
            }
        }

        /// <summary>
        /// 获取认证
        /// </summary>
        /// <param name="skey">扇区密码</param>
        /// <param name="keylen">密码长度</param>
        /// <returns>认证是否成功</returns>
        private bool GetAuth(string skey, int keylen)
        {
            try
            {
                byte[] keybyte = new byte[6];
                int i = 0;
                // Checks each of the first keylen characters for a hex digit; the early break
                // leaves i below keylen when one is not, and the reader is then released.
                for (i = 0; i < keylen; i++)
                {
                    if ((skey[i] < '0') || (skey[i] > '9'))
                    {
                        if (((skey[i] < 'a') || (skey[i] > 'f')) && ((skey[i] < 'A') || (skey[i] > 'F')))
                        {
                            break;
                        }
                    }
                }
                if (i != keylen)
                {
                    DrasaRiaMessageBox.ShowMsg("密码必须为十六进制数！");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // The key text is turned into the 6-byte keybyte, loaded for sector sec and then
                // used to authenticate that sector; each failure shows a message, releases the
                // reader and returns false, and the caller stops.
                ICInfo.a_hex(Encoding.ASCII.GetBytes(skey), keybyte, 12);
                st = ICInfo.rf_load_key(icdev, 0, sec, keybyte);
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("装载密码失败！");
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
                    DrasaRiaMessageBox.ShowMsg("认证失败！");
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
                throw;
            }

        }

        /// <summary>
        /// 卡类型
        /// </summary>
        /// <param name="ICType">读卡类型</param>
        /// <returns>寻卡是否成功</returns>
        private bool GetSeekCard(int ICType)
        {
            try
            {
                ushort TagType = 0;
                byte Snr_Len = 0;
                uint Snr = 0;
                // Resets the reader, asks for a card, then runs anticollision, which yields the
                // card serial in Snr; a failure at either step shows the same message and releases
                // the reader.
                ICInfo.rf_reset(icdev, 60);
                st = ICInfo.rf_request(icdev, 1, ref TagType);
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("'没有检测到卡片'或'读写器通讯错误'!");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                st = ICInfo.rf_anticoll(icdev, 0, ref Snr);
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("'没有检测到卡片'或'读写器通讯错误'!");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                if (ICType == 1)
                {
                    string getSnr = "";

                    // Mode 1 uses the serial as the card number, in upper-case hex without leading
                    // zeros, e.g. 0x00AB12CD becomes "AB12CD". With IdReverse "1" it is rearranged
                    // by IcChangeCharPositionByRight.
                    getSnr = Snr.ToString("X");
                    Log.SaveLogByElec("ID卡原始字符从左边读取序列:" + getSnr);
                    //如果反转
                    if (SysConfig.GetInstance().SysINIData.IdReverse.Equals("1"))
                    {
                        getSnr = Utils.IcChangeCharPositionByRight(getSnr);
                        Log.SaveLogByElec("ID卡原始字符从右边读取后序列:" + getSnr);
                    }
                    if (SysConfig.GetInstance().SysINIData.IcSoundBees == "1")
                    {
                        ICInfo.rf_beep(icdev, 10);
                    }
                    // The serial fills both the number box and strChipCode, and the reader is
                    // released here because mode 1 needs no block read.
                    this.txtCustCode.Text = getSnr;
                    strChipCode = getSnr;
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return true;
                }
                // Other modes select the card by its serial and keep the reader open, since
                // GetAuth and the block read still need it.
                st = ICInfo.rf_select(icdev, Snr, ref Snr_Len);
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("'没有检测到卡片'或'读写器通讯错误'!");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                if (SysConfig.GetInstance().SysINIData.IcSoundBees == "1")
                {
                    ICInfo.rf_beep(icdev, 10);
                }
                return true;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 会员号激活
        /// </summary>
        /// <param name="cardno">会员号</param>
        private void SetActivation(string cardno)
        {
            //会员号
            string custno = cardno;
            // Asks the server to mark the card number active (cardStatus 1, against the 0 written
            // when the card was created), recording the staff member who did it.
            CustICCardMaster entity = new CustICCardMaster();
            entity.storeId = StoreId;
            entity.cardNo = custno;
            entity.cardStatus = 1;
            entity.activeById = StaffId;
            entity.activeByName = StaffName;
            ResultModel<CustReturnData> result = null;
            result = CustomerBLL.GetInstance().DoCustomerICActivation(entity);
            if (!result.IsSuccess)
            {
                Log.SaveLogByBusiness(result.ErrorMessage);
                DrasaRiaMessageBox.ShowMsg(result.ErrorMessage, "提示");
                return;
            }
            // The server's "card already activated" message is accepted quietly; any other message
            // is logged and shown.
            if (!string.IsNullOrEmpty(result.ErrorMessage))
            {
                if (result.ErrorMessage != "卡已激活")
                {
                    Log.SaveLogByBusiness(result.ErrorMessage);
                    DrasaRiaMessageBox.ShowMsg(result.ErrorMessage);
                }
                return;
            }
            else if (result.Data.code.Equals("0"))
            {
                Log.SaveLogByBusiness("卡号:" + cardno + " 激活成功");
                return;
            }
        }
        /// <summary>
        /// 上传头像附件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void lblUploadImg_Click(object sender, EventArgs e)
        {
            try
            {
                // Head pictures are offered only when store info has a StoreSysCode; otherwise a
                // message says the feature needs the cloud version.
                if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                {
                    string remarks = "上传头像";
                    using (FrmCustAddHead fp = new FrmCustAddHead(uuid, remarks))
                    {
                        fp.StartPosition = FormStartPosition.CenterParent;
                        fp.ShowInTaskbar = false;
                        fp.Activate();
                        fp.ShowDialog();
                        if (fp.DialogResult == DialogResult.OK)
                        {
                            //获取值
                            fileName = fp.ReturnFile;
                            fileImgName = fp.ReturnFileName;
                            // Upload runs only when the head form returned both a file and a file
                            // name.
                            if (!string.IsNullOrEmpty(fileName) && !string.IsNullOrEmpty(fileImgName))
                            {
                                // 上传
                                UploadCustHeadImg(fp.ReturnFile, fp.ReturnFileName);
                            }
                            // The preview is shown only when the returned file exists locally, as
                            // a thumbnail built by ImageThumbnail with the arguments 120, 160 and
                            // 85.
                            if (System.IO.File.Exists(fileName))
                            {
                                //控件操作区_图片_关于固定格式
                                this.picHead.SizeMode = PictureBoxSizeMode.StretchImage;
                                //控件操作区_图片_缓存图
                                Image thumbnailImage = CommonImage.ImageThumbnail(Utils.GetCustHeadPicture(fileName), 120, 160, 85);//获取图片缩略图
                                picHead.Image = thumbnailImage;
                            }
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("只有云版本才支持此功能.");
                }
            }
            catch
            {
                throw;
            }
        }
    }
}
