/*
 * Edits one customer grade in a borderless modal dialog, either a new grade or an existing
 * CustGradeMaster passed in by the caller. The constructors bind the two price-scheme combo boxes.
 * For an existing grade they also copy the model into the controls, and the combo and text
 * handlers keep the discount box in line with the chosen scheme. On save, CheckCustGrade validates
 * the controls and writes them back into the shared CustGradeMaster, adding a CustGradeJson copy
 * for stores that have a StoreSysCode. A store without a StoreSysCode then saves only through
 * CustGradeBLL; any other store must pass network and login checks and calls
 * CustomerBLL.PosCustGrade inside a FrmWaiting dialog, and a successful add there is followed by a
 * local add.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public class FrmCustGradeEdit : BaseForm
    {
        /// <summary>
        /// The grade shared by every method here. The constructors set it, InitData reads it,
        /// CheckCustGrade overwrites its fields from the controls, and both save paths send it on.
        /// Because it is public, the caller can read back the saved values after DialogResult.OK.
        /// </summary>
        public CustGradeMaster CustGradeMaster;

        private IContainer components;

        private Label label2;

        private TextBox txtCustGradeCode;

        private TextBox txtGradeName;

        private TextBox txtDiscount;

        /// <summary>
        /// The sales pricing scheme. Its string key becomes discountType, and key "2" is the only
        /// one that unlocks txtDiscount for typing.
        /// </summary>
        private ComboBox comboIsRate;

        /// <summary>
        /// The checked button of this pair becomes isPoint: 1 for this one and 0 for radioButtonNo.
        /// </summary>
        private RadioButton radioButtonIs;

        private RadioButton radioButtonNo;

        private Panel panel1;

        private TButton btnSave;

        private TEscButton btnCancel;

        private PictureBox pictureBox3;

        private Label label13;

        /// <summary>
        /// This pair becomes usableNewVIP '1' or '0'. It sits inside panelvip, which is never
        /// visible, so the user cannot change it.
        /// </summary>
        private RadioButton rbUsableNewVipOk;

        private RadioButton rbUsableNewVipNo;

        private Panel panelvip;

        private Label lblTitle;

        /// <summary>
        /// The wholesale price tier. Its keys "1" to "5" are stored as wholePriceType.
        /// </summary>
        private ComboBox cbbWholePs;

        /// <summary>
        /// None of the tButton fields has a Click handler. They are only framed cells behind the
        /// inputs, and some carry the field captions.
        /// </summary>
        private TButton tButton4;

        private Label label15;

        private TButton tButton3;

        private TButton tButton1;

        private Label label7;

        private TButton tButton2;

        private TButton tButton5;

        private TButton tButton6;

        private TButton tButton7;

        private TButton tButton8;

        private TButton tButton9;

        private Label label10;

        private TButton tButton10;

        /// <summary>
        /// Builds a form for a new grade. InitData is not called, so the controls keep the defaults
        /// set by InitForm: scheme "0" and wholesale tier "1".
        /// </summary>
        public FrmCustGradeEdit()
        {
            this.InitializeComponent();
            this.InitForm();
            this.CustGradeMaster = new CustGradeMaster();
            // The Added state is what later makes CheckCustGrade generate a new id and creation
            // stamp, and what makes btnSave_Click send an Add rather than an Update.
            this.CustGradeMaster.objectState = DataState.Added;
            // txtCustGradeCode is hidden and read-only, so a new grade is saved with an empty
            // gradeCode.
            this.txtCustGradeCode.Text = "";
            // A new grade starts with points off, which overrides the designer default of
            // radioButtonIs being checked.
            this.radioButtonNo.Checked = true;
        }

        /// <summary>
        /// Builds a form for an existing grade. model has to be non-null, because InitData reads
        /// its members directly.
        /// </summary>
        public FrmCustGradeEdit(CustGradeMaster model)
        {
            this.InitializeComponent();
            // The model must be assigned before InitForm and InitData run, because InitData reads
            // it to fill the controls.
            this.CustGradeMaster = model;
            this.InitForm();
            // InitData has to follow InitForm: the combo boxes need their DataSource bound before
            // SelectedValue can match a stored key.
            this.InitData();
        }

        /// <summary>
        /// Both lists use string keys, and those keys have to equal the stored discountType and
        /// wholePriceType exactly for SelectedValue to find them. The scheme list is not in key
        /// order ("2" comes second), which is why CheckCustGrade reads the display name by index
        /// and not by key.
        /// </summary>
        private void InitForm()
        {
            this.comboIsRate.Items.Clear();
            List<DictionaryEntry> dictionaryEntries = new List<DictionaryEntry>()
			{
				new DictionaryEntry("0", "无"),
				new DictionaryEntry("2", "零售折扣价"),
				new DictionaryEntry("1", "会员价1"),
				new DictionaryEntry("3", "会员价2"),
				new DictionaryEntry("4", "会员价3"),
				new DictionaryEntry("5", "会员价4"),
				new DictionaryEntry("6", "会员价5")
			};
            // InitializeComponent has already hooked comboIsRate_SelectedIndexChanged, so this
            // binding runs that handler, and a new grade opens with txtDiscount read-only at "0".
            this.comboIsRate.DataSource = dictionaryEntries;
            this.comboIsRate.DisplayMember = "Value";
            this.comboIsRate.ValueMember = "Key";
            this.comboIsRate.SelectedIndex = 0;
            this.cbbWholePs.Items.Clear();
            List<DictionaryEntry> wholePriceEntries = new List<DictionaryEntry>()
			{
				new DictionaryEntry("1", "批发价1"),
				new DictionaryEntry("2", "批发价2"),
				new DictionaryEntry("3", "批发价3"),
				new DictionaryEntry("4", "批发价4"),
				new DictionaryEntry("5", "批发价5")
			};
            this.cbbWholePs.DataSource = wholePriceEntries;
            this.cbbWholePs.DisplayMember = "Value";
            this.cbbWholePs.ValueMember = "Key";
            this.cbbWholePs.SelectedIndex = 0;
        }

        /// <summary>
        /// Copies the model into the controls. It must run after InitForm.
        /// </summary>
        private void InitData()
        {
            this.txtCustGradeCode.Text = this.CustGradeMaster.gradeCode;
            this.txtGradeName.Text = this.CustGradeMaster.gradeName;
            // A change of index here runs comboIsRate_SelectedIndexChanged, which overwrites
            // txtDiscount. Writing the rate on the next line undoes that. For example, with scheme
            // "2" and rate 85 the handler sets "100", then "85" replaces it.
            this.comboIsRate.SelectedValue = this.CustGradeMaster.discountType;
            // discountRate is a nullable decimal, and a null value prints as an empty string.
            this.txtDiscount.Text = this.CustGradeMaster.discountRate.ToString();
            // Any isPoint value other than 1 shows as "no".
            if (this.CustGradeMaster.isPoint == 1)
            {
                this.radioButtonIs.Checked = true;
            }
            else
            {
                this.radioButtonNo.Checked = true;
            }
            // usableNewVIP is a nullable char. A null value fails Equals('0') and falls to the
            // "usable" branch.
            if (this.CustGradeMaster.usableNewVIP.Equals('0'))
            {
                this.rbUsableNewVipOk.Checked = false;
                this.rbUsableNewVipNo.Checked = true;
            }
            else
            {
                this.rbUsableNewVipOk.Checked = true;
                this.rbUsableNewVipNo.Checked = false;
            }
            // An empty or null wholePriceType shows as tier "1", the first list entry.
            this.cbbWholePs.SelectedValue = (string.IsNullOrEmpty(this.CustGradeMaster.wholePriceType) ? "1" : this.CustGradeMaster.wholePriceType);
        }

        /// <summary>
        /// Focus and skinning wait until the form is shown, when its controls exist on screen.
        /// </summary>
        private void FrmCustGradeEdit_Shown(object sender, EventArgs e)
        {
            this.txtGradeName.Focus();
            this.SetBtnStyle();
            // This overrides the designer's MaxLength of 6 before any typing happens.
            this.txtDiscount.MaxLength = 4;
        }

        /// <summary>
        /// The skin selects only the title image. Any image whose path comes back empty leaves that
        /// control with its designer look.
        /// </summary>
        private void SetBtnStyle()
        {
            string filePath = "";
            string titleImagePath = "";
            // Skin 2 and skin 3 each have their own title image. Every other skin value gets the
            // plain one.
            if (SysConfig.GetInstance().Skin == 2)
            {
                titleImagePath = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
                Utils.GetFilePath("icon/salespic/btn_zhekou_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin != 3)
            {
                titleImagePath = Utils.GetFilePath("icon/salespic/confirm_head.png");
                Utils.GetFilePath("icon/salespic/btn_zhekou.png");
            }
            else
            {
                titleImagePath = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
                Utils.GetFilePath("icon/salespic/btn_zhekou_blue.png");
            }
            // The Save, Cancel and bottom-panel images are the same for every skin.
            filePath = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.btnSave.ForeColor = Color.White;
                this.btnSave.BackColor = Color.Transparent;
                this.btnSave.FlatAppearance.BorderSize = 0;
                this.btnSave.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnSave.BackgroundImage = Image.FromFile(filePath);
            }
            filePath = Utils.GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.btnCancel.ForeColor = Color.Black;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(filePath);
            }
            filePath = Utils.GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel1.BackgroundImage = Image.FromFile(filePath);
            }
            if (!string.IsNullOrEmpty(titleImagePath))
            {
                this.lblTitle.ForeColor = Color.White;
                this.lblTitle.BackgroundImageLayout = ImageLayout.Stretch;
                this.lblTitle.BackgroundImage = Image.FromFile(titleImagePath);
            }
            // This panel is always hidden, so its two radio buttons keep whatever InitData or the
            // designer set, and CheckCustGrade saves that.
            this.panelvip.Visible = false;
        }

        /// <summary>
        /// Runs three stages: validation, a choice of route by store type, then either a local
        /// write or a cloud call inside a waiting dialog.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // In the stand-alone case CheckCustGrade leaves Data null. Data is only read on the
            // cloud path, where it has been filled.
            var getModel = this.CheckCustGrade();
            if (!getModel.IsSuccess)
            {
                return;
            }
            // Stand-alone store: store info exists but has no StoreSysCode. Such a store saves
            // only locally, with no network or login check. If G_StoreInfo is null, this branch is
            // skipped and the cloud path is taken.
            if (SysConfig.GetInstance().G_StoreInfo != null && string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                // For a stand-alone store the local database is the only copy, so the model's
                // state alone decides between Add and Update.
                bool isAdded = this.CustGradeMaster.objectState == DataState.Added;
                this.ExecuteLocalMethod(isAdded);
                return;
            }
            // A cloud-linked store must be online. An offline save is refused at once and nothing
            // is written.
            if (!BaseForm.GetNetStateIsOk(false))
            {
                DrasaRiaMessageBox.ShowMsg("网络不在线", "提示", new int[0]);
                return;
            }
            // empty collects the text to show the user. VerifyLogin can fill it, and later so can
            // the waiting-form delegate.
            string empty = "";
            // VerifyLogin may put its own reason into empty. The generic text is shown only when
            // it leaves empty blank.
            if (!BaseForm.VerifyLogin(ref empty))
            {
                if (!string.IsNullOrEmpty(empty))
                {
                    DrasaRiaMessageBox.ShowMsg(empty, new int[0]);
                    return;
                }
                DrasaRiaMessageBox.ShowMsg("云端修改过商户密码或者网络异常导致失败", new int[0]);
                return;
            }
            // rm is declared out here so that either delegate can assign it and the code after
            // ShowDialog can read it.
            var rm = (ResultModel<CustReturnData>)null;
            // Any state other than Added, which means an existing grade, goes to the cloud as an
            // Update.
            if (this.CustGradeMaster.objectState != DataState.Added)
            {
                // The delegate runs inside the waiting form. rm and empty are captured by it and
                // read here only after ShowDialog returns.
                FrmWaiting strMsg = new FrmWaiting((obj, args) => {
                    // Sends the JSON copy built by CheckCustGrade. The remaining arguments are
                    // fixed nulls and zeros.
                    rm = CustomerBLL.GetInstance().PosCustGrade(getModel.Data, null, null, 0, 0, HttpOperate.Update, null);
                    if (!rm.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            // "返回错误" must be tested before "错误", because it contains "错误" and
                            // would otherwise land in the generic branch. It also triggers a token
                            // refresh.
                            if (rm.ErrorMessage.Contains("返回错误"))
                            {
                                HttpPostBLL.GetTokenByUser();
                                empty = "云端修改过商户密码或者网络异常导致失败";
                            }
                            else if (!rm.ErrorMessage.Contains("错误"))
                            {
                                // When the error text has no "错误", the reason is taken from the
                                // server payload instead of the transport error.
                                empty = string.Concat("修改会员级别失败，原因：", rm.Data.msg);
                            }
                            else
                            {
                                empty = string.Concat("修改会员级别失败，原因：", rm.ErrorMessage);
                            }
                        }
                        Log.SaveLogByBusiness(empty);
                    }
                }, 30, "正在修改会员等级,请稍后...", false, true)
                {
                    StartPosition = FormStartPosition.CenterScreen
                };
                // ShowDialog blocks until the waiting form closes, so rm and empty are settled by
                // the next line.
                strMsg.ShowDialog(this);
                // A non-empty Message from the waiting form counts as failure, and any rm result
                // is then ignored.
                if (!string.IsNullOrEmpty(strMsg.Message))
                {
                    Log.SaveLogByBusiness(strMsg.Message);
                    DrasaRiaMessageBox.ShowMsg(strMsg.Message, new int[0]);
                    strMsg.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    return;
                }
                strMsg.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(50);
                // A failed rm shows the reason the delegate built, or a generic update-failed text
                // when the delegate left empty blank.
                if (!rm.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(empty))
                    {
                        DrasaRiaMessageBox.ShowMsg(empty, new int[0]);
                        return;
                    }
                    DrasaRiaMessageBox.ShowMsg("修改会员级别失败", new int[0]);
                    return;
                }
                // A code of "0" from the service is the only success. Any other code shows the
                // service's msg.
                if (rm.Data.code.Equals("0"))
                {
                    // An update that succeeds in the cloud closes the dialog without writing the
                    // local copy, unlike the add path.
                    DrasaRiaMessageBox.ShowMsg("保存成功", new int[0]);
                    base.DialogResult = DialogResult.OK;
                    return;
                }
                Log.SaveLogByBusiness(rm.Data.msg);
                DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "提示", new int[0]);
                return;
            }
            // Mirrors the update branch but sends HttpOperate.Add and uses the add-failed
            // messages.
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) => {
                rm = CustomerBLL.GetInstance().PosCustGrade(getModel.Data, null, null, 0, 0, HttpOperate.Add, null);
                if (!rm.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        if (rm.ErrorMessage.Contains("返回错误"))
                        {
                            HttpPostBLL.GetTokenByUser();
                            empty = "云端修改过商户密码或者网络异常导致失败";
                        }
                        else if (!rm.ErrorMessage.Contains("错误"))
                        {
                            empty = string.Concat("新增会员级别失败，原因：", rm.Data.msg);
                        }
                        else
                        {
                            empty = string.Concat("新增会员级别失败，原因：", rm.ErrorMessage);
                        }
                    }
                    Log.SaveLogByBusiness(empty);
                }
            }, 30, "正在新增会员等级,请稍后...", false, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            frmWaiting.ShowDialog(this);
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                Log.SaveLogByBusiness(frmWaiting.Message);
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, new int[0]);
                frmWaiting.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }
            frmWaiting.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(50);
            // Failure handling matches the update branch: the reason the delegate built if there
            // is one, otherwise a generic add-failed text.
            if (!rm.IsSuccess)
            {
                if (!string.IsNullOrEmpty(empty))
                {
                    DrasaRiaMessageBox.ShowMsg(empty, new int[0]);
                    return;
                }
                DrasaRiaMessageBox.ShowMsg("新增会员级别失败", new int[0]);
                return;
            }
            if (rm.Data.code.Equals("0"))
            {
                // A cloud add that succeeds is followed by a local add, so the local row gets the
                // same id the cloud received.
                this.ExecuteLocalMethod(true);
                return;
            }
            Log.SaveLogByBusiness(rm.Data.msg);
            DrasaRiaMessageBox.ShowMsg(rm.Data.msg, "提示", new int[0]);
        }

        /// <summary>
        /// This copies the form into CustGradeMaster and validates it. Every failure shows a
        /// message, focuses the offending field and returns IsSuccess false.
        /// </summary>
        private ResultModel<CustGradeJson> CheckCustGrade()
        {
            // Every exit sets IsSuccess itself, and Data stays null on each failure path.
            ResultModel<CustGradeJson> resultModel = new ResultModel<CustGradeJson>();
            if (this.CustGradeMaster == null)
            {
                DrasaRiaMessageBox.ShowMsg("该会员等级已失效", "提示", new int[0]);
                resultModel.IsSuccess = false;
                return resultModel;
            }
            // Fields go into the shared model as each check passes. A failed save therefore still
            // leaves the earlier fields changed on the object the caller passed in.
            this.CustGradeMaster.gradeName = this.txtGradeName.Text.Trim();
            if (string.IsNullOrEmpty(this.CustGradeMaster.gradeName))
            {
                DrasaRiaMessageBox.ShowMsg("级别名称不能为空", "提示", new int[0]);
                this.txtGradeName.Focus();
                resultModel.IsSuccess = false;
                return resultModel;
            }
            // Validation.IsSpecialChar decides this. Any true result rejects the name.
            if (Validation.IsSpecialChar(this.CustGradeMaster.gradeName))
            {
                DrasaRiaMessageBox.ShowMsg("请勿使用特殊字符", "提示", new int[0]);
                this.txtGradeName.Focus();
                resultModel.IsSuccess = false;
                return resultModel;
            }
            if (this.comboIsRate.SelectedValue != null)
            {
                // The stored key is the string form of the bound entry's Key, for example "2".
                this.CustGradeMaster.discountType = this.comboIsRate.SelectedValue.ToString();
                // The display name is looked up by SelectedIndex in the bound list, so the list
                // order and the selection must stay in step.
                this.CustGradeMaster.discountTypeName = ((List<DictionaryEntry>)this.comboIsRate.DataSource)[this.comboIsRate.SelectedIndex].Value.ToString();
            }
            else
            {
                // With no selection the scheme falls back to "0", and discountTypeName keeps
                // whatever value it had before.
                this.CustGradeMaster.discountType = "0";
            }
            string discountText = this.txtDiscount.Text.Trim();
            // Only scheme "2" (retail discount price) uses a typed rate. Every other scheme stores
            // a rate of 0.
            if (this.CustGradeMaster.discountType == "2")
            {
                if (string.IsNullOrEmpty(discountText))
                {
                    DrasaRiaMessageBox.ShowMsg("折扣率不允许为空.", this.Text, new int[0]);
                    this.txtDiscount.Focus();
                    resultModel.IsSuccess = false;
                    return resultModel;
                }
                decimal discountRate = new decimal();
                // For example, "85" parses to 85, while "8.5.1" fails here and is rejected.
                if (!decimal.TryParse(discountText, out discountRate))
                {
                    DrasaRiaMessageBox.ShowMsg("折扣率必须是数字.", this.Text, new int[0]);
                    this.txtDiscount.Focus();
                    resultModel.IsSuccess = false;
                    return resultModel;
                }
                // The accepted range is (0, 100]. For example, 0 and 100.5 are rejected, while 0.5
                // and 100 pass.
                if (discountRate <= decimal.Zero || discountRate > new decimal(100))
                {
                    DrasaRiaMessageBox.ShowMsg("折扣率必须在[0-100]之间,且不允许等于0.", this.Text, new int[0]);
                    this.txtDiscount.Focus();
                    resultModel.IsSuccess = false;
                    return resultModel;
                }
                this.CustGradeMaster.discountRate = new decimal?(discountRate);
            }
            else
            {
                CustGradeMaster custGradeMaster = this.CustGradeMaster;
                // Schemes other than "2" store 0 whatever the box shows.
                custGradeMaster.discountRate = new decimal?(new decimal());
            }
            // string.Concat turns a null SelectedValue into "" rather than throwing.
            this.CustGradeMaster.wholePriceType = string.Concat(this.cbbWholePs.SelectedValue);
            if (this.radioButtonIs.Checked)
            {
                this.CustGradeMaster.isPoint = 1;
            }
            else
            {
                this.CustGradeMaster.isPoint = 0;
            }
            if (this.rbUsableNewVipOk.Checked)
            {
                this.CustGradeMaster.usableNewVIP = new char?('1');
            }
            else
            {
                this.CustGradeMaster.usableNewVIP = new char?('0');
            }
            // objectState stays Added after a failed cloud save, so every retry generates a fresh
            // id and creation time.
            if (this.CustGradeMaster.objectState == DataState.Added)
            {
                // Each call generates a new id, and CheckCustGrade runs on every save attempt.
                this.CustGradeMaster.id = Utils.GuidToStringID();
                this.CustGradeMaster.gradeCode = this.txtCustGradeCode.Text;
                // storeId and createdBy come from the BaseForm properties StoreId and StaffId.
                this.CustGradeMaster.storeId = base.StoreId;
                this.CustGradeMaster.createdBy = base.StaffId;
                this.CustGradeMaster.createdTime = Utils.CurrentDateTimeToString;
            }
            else
            {
                // An edit keeps the original id, creator and creation time. Only the update stamp
                // changes.
                this.CustGradeMaster.lastUpdateBy = base.StaffId;
                this.CustGradeMaster.lastUpdateTime = Utils.CurrentDateTimeToString;
            }
            // The JSON copy is built only for stores that have a StoreSysCode, which are the ones
            // that talk to the cloud.
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
            {
                // For a stand-alone store Data stays null, and btnSave_Click does not read it.
                resultModel.Data = this.GetStrCustGrade(this.CustGradeMaster);
            }
            resultModel.IsSuccess = true;
            return resultModel;
        }

        /// <summary>
        /// isSys is always sent as 0, and issueStoreId mirrors storeId. A null usableNewVIP becomes
        /// the default char.
        /// </summary>
        private CustGradeJson GetStrCustGrade(CustGradeMaster cgm)
        {
            CustGradeJson custGradeJson = new CustGradeJson()
            {
                id = cgm.id,
                gradeCode = cgm.gradeCode,
                gradeName = cgm.gradeName,
                discountType = cgm.discountType,
                discountTypeName = cgm.discountTypeName,
                isPoint = cgm.isPoint,
                discountRate = DataParse.GetDecimal(cgm.discountRate, new int[0]),
                isDelete = cgm.isDelete,
                isUpload = cgm.isUpload,
                isSys = 0,
                storeId = cgm.storeId,
                issueStoreId = cgm.storeId,
                usableNewVIP = cgm.usableNewVIP.GetValueOrDefault(),
                wholePriceType = cgm.wholePriceType
            };
            return custGradeJson;
        }

        /// <summary>
        /// isNew picks Add or Update. The second argument tells the BLL whether the store has a
        /// StoreSysCode. Success closes the dialog with OK; failure keeps it open and shows the
        /// BLL's message.
        /// </summary>
        private void ExecuteLocalMethod(bool isNew)
        {
            ResultModel<string> resultModel = new ResultModel<string>();
            // noStoreSysCode ^ true is true exactly when the store has a StoreSysCode. That value is what
            // the BLL receives.
            bool noStoreSysCode = string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode);
            if (!isNew)
            {
                // In the stand-alone branch StoreSysCode is empty, so false is passed. After a
                // cloud add it is non-empty, so true is passed.
                resultModel = CustGradeBLL.GetInstance().Update(this.CustGradeMaster, noStoreSysCode ^ true);
            }
            else
            {
                resultModel = CustGradeBLL.GetInstance().Add(this.CustGradeMaster, noStoreSysCode ^ true);
            }
            if (resultModel.IsSuccess)
            {
                // The success entry records the staff code, the grade name and the save time.
                Log.SaveLogByError(string.Concat(new string[] { "用户：", base.StaffCode, " 保存级别成功，级别名称：", this.CustGradeMaster.gradeName, " 保存时间：", Utils.CurrentDateTimeToString }));
                DrasaRiaMessageBox.ShowMsg("保存成功", new int[0]);
                base.DialogResult = DialogResult.OK;
                return;
            }
            // On failure the dialog stays open, so the user can correct the form and press Save
            // again.
            DrasaRiaMessageBox.ShowMsg(resultModel.ErrorMessage, new int[0]);
            Log.SaveLogByError(resultModel.ErrorMessage);
        }

        /// <summary>
        /// Closing a modal form this way gives the caller DialogResult.Cancel. Any model fields
        /// already written by a failed CheckCustGrade stay changed.
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Runs both on user choice and on programmatic changes from InitForm's binding and
        /// InitData's SelectedValue.
        /// </summary>
        private void comboIsRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboIsRate.SelectedValue != null && this.comboIsRate.SelectedValue.ToString() == "2")
            {
                this.txtDiscount.ReadOnly = false;
                // Choosing scheme "2" always resets the rate to 100, which means no discount. Any
                // other scheme locks the box at 0.
                this.txtDiscount.Text = "100";
                return;
            }
            this.txtDiscount.ReadOnly = true;
            this.txtDiscount.Text = "0";
        }

        /// <summary>
        /// '\b' is the backspace character, which is let through so the user can still delete.
        /// </summary>
        private void discount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace and '.' get through. Repeated dots are still possible and are
            // caught by TryParse in CheckCustGrade.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '\b' && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void comboIsRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                base.ActiveControl = this.txtDiscount;
            }
        }

        /// <summary>
        /// Enter moves focus in a fixed chain: name, scheme, rate, wholesale tier, the points radio
        /// buttons, then Save.
        /// </summary>
        private void txtGradeName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                base.ActiveControl = this.comboIsRate;
            }
        }

        /// <summary>
        /// The form has no system border (FormBorderStyle.None), so a one-pixel grey line is drawn
        /// on all four sides of the client area.
        /// </summary>
        private void FrmCustGradeEdit_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Any drawing error is swallowed so that painting the border never breaks the
                // dialog.
                ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception exception)
            {
            }
        }

        /// <summary>
        /// Mouse capture is released before the message is sent to the form's own Handle.
        /// </summary>
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(base.Handle, 161, 2, 0);
        }

        private void txtDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                base.ActiveControl = this.cbbWholePs;
            }
        }

        private void cbbWholePs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                base.ActiveControl = this.radioButtonIs;
            }
        }

        private void radioButtonIs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                base.ActiveControl = this.btnSave;
            }
        }

        private void radioButtonNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                base.ActiveControl = this.btnSave;
            }
        }

        /// <summary>
        /// discountText is read once, before any reset. For "100.5", the value is over 100, so Text
        /// becomes "100". The dot check then still uses "100.5", whose part before the dot has
        /// three characters, so MaxLength becomes 4.
        /// </summary>
        private void txtDiscount_TextChanged(object sender, EventArgs e)
        {
            string discountText = this.txtDiscount.Text;
            double value;
            // Writing Text here raises TextChanged again. The second pass sees "100" and does
            // nothing more.
            if (double.TryParse(discountText, out value) && value > 100)
            {
                DrasaRiaMessageBox.ShowMsg("不允许输入超过100的折扣率", new int[0]);
                this.txtDiscount.Text = "100";
            }
            // The length limit follows the digits before the last dot. For example, "9.5" has one
            // leading digit and gets MaxLength 3, while "99.5" gets 4.
            if (discountText.Contains("."))
            {
                discountText = discountText.Substring(0, discountText.LastIndexOf("."));
                if (discountText.Length == 1)
                {
                    this.txtDiscount.MaxLength = 3;
                    return;
                }
                else
                {
                    this.txtDiscount.MaxLength = 4;
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The wiring happens here, before InitForm, which is why
        /// binding the combo boxes already runs their handlers. label2, txtCustGradeCode and
        /// panelvip sit below the 356-pixel client height and are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmCustGradeEdit));
            this.label2 = new Label();
            this.txtCustGradeCode = new TextBox();
            this.txtGradeName = new TextBox();
            this.txtDiscount = new TextBox();
            this.comboIsRate = new ComboBox();
            this.radioButtonIs = new RadioButton();
            this.radioButtonNo = new RadioButton();
            this.panel1 = new Panel();
            this.pictureBox3 = new PictureBox();
            this.btnCancel = new TEscButton();
            this.btnSave = new TButton();
            this.label13 = new Label();
            this.rbUsableNewVipOk = new RadioButton();
            this.rbUsableNewVipNo = new RadioButton();
            this.panelvip = new Panel();
            this.lblTitle = new Label();
            this.cbbWholePs = new ComboBox();
            this.tButton4 = new TButton();
            this.label15 = new Label();
            this.tButton3 = new TButton();
            this.tButton1 = new TButton();
            this.label7 = new Label();
            this.tButton2 = new TButton();
            this.tButton5 = new TButton();
            this.tButton6 = new TButton();
            this.tButton7 = new TButton();
            this.tButton8 = new TButton();
            this.tButton9 = new TButton();
            this.label10 = new Label();
            this.tButton10 = new TButton();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox3).BeginInit();
            this.panelvip.SuspendLayout();
            base.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 13f);
            this.label2.Location = new Point(27, 505);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "级别编号:";
            this.label2.Visible = false;
            this.txtCustGradeCode.Font = new Font("宋体", 10f);
            this.txtCustGradeCode.Location = new Point(122, 502);
            this.txtCustGradeCode.MaxLength = 50;
            this.txtCustGradeCode.Name = "txtCustGradeCode";
            this.txtCustGradeCode.ReadOnly = true;
            this.txtCustGradeCode.Size = new System.Drawing.Size(135, 23);
            this.txtCustGradeCode.TabIndex = 0;
            this.txtCustGradeCode.TabStop = false;
            this.txtCustGradeCode.Visible = false;
            this.txtGradeName.BorderStyle = BorderStyle.None;
            this.txtGradeName.Font = new Font("宋体", 13f);
            this.txtGradeName.Location = new Point(150, 63);
            this.txtGradeName.MaxLength = 50;
            this.txtGradeName.Name = "txtGradeName";
            this.txtGradeName.Size = new System.Drawing.Size(191, 20);
            this.txtGradeName.TabIndex = 0;
            this.txtGradeName.KeyDown += new KeyEventHandler(this.txtGradeName_KeyDown);
            this.txtDiscount.BorderStyle = BorderStyle.None;
            this.txtDiscount.Font = new Font("宋体", 13f);
            this.txtDiscount.Location = new Point(150, 160);
            this.txtDiscount.MaxLength = 6;
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new System.Drawing.Size(191, 20);
            this.txtDiscount.TabIndex = 2;
            this.txtDiscount.TextChanged += new EventHandler(this.txtDiscount_TextChanged);
            this.txtDiscount.KeyDown += new KeyEventHandler(this.txtDiscount_KeyDown);
            this.txtDiscount.KeyPress += new KeyPressEventHandler(this.discount_KeyPress);
            this.comboIsRate.BackColor = SystemColors.InactiveBorder;
            this.comboIsRate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboIsRate.FlatStyle = FlatStyle.Flat;
            this.comboIsRate.Font = new Font("宋体", 13f);
            this.comboIsRate.FormattingEnabled = true;
            this.comboIsRate.Location = new Point(150, 106);
            this.comboIsRate.Name = "comboIsRate";
            this.comboIsRate.Size = new System.Drawing.Size(191, 25);
            this.comboIsRate.TabIndex = 1;
            this.comboIsRate.SelectedIndexChanged += new EventHandler(this.comboIsRate_SelectedIndexChanged);
            this.comboIsRate.KeyDown += new KeyEventHandler(this.comboIsRate_KeyDown);
            this.radioButtonIs.AutoSize = true;
            this.radioButtonIs.Checked = true;
            this.radioButtonIs.Font = new Font("宋体", 10f);
            this.radioButtonIs.Location = new Point(150, 255);
            this.radioButtonIs.Name = "radioButtonIs";
            this.radioButtonIs.Size = new System.Drawing.Size(39, 18);
            this.radioButtonIs.TabIndex = 4;
            this.radioButtonIs.TabStop = true;
            this.radioButtonIs.Text = "是";
            this.radioButtonIs.UseVisualStyleBackColor = true;
            this.radioButtonIs.KeyDown += new KeyEventHandler(this.radioButtonIs_KeyDown);
            this.radioButtonNo.AutoSize = true;
            this.radioButtonNo.Font = new Font("宋体", 10f);
            this.radioButtonNo.Location = new Point(209, 256);
            this.radioButtonNo.Name = "radioButtonNo";
            this.radioButtonNo.Size = new System.Drawing.Size(39, 18);
            this.radioButtonNo.TabIndex = 5;
            this.radioButtonNo.Text = "否";
            this.radioButtonNo.UseVisualStyleBackColor = true;
            this.radioButtonNo.KeyDown += new KeyEventHandler(this.radioButtonNo_KeyDown);
            this.panel1.BackColor = SystemColors.ScrollBar;
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Location = new Point(1, 294);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(377, 61);
            this.panel1.TabIndex = 25;
            this.pictureBox3.BorderStyle = BorderStyle.FixedSingle;
            this.pictureBox3.Location = new Point(0, 60);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(533, 2);
            this.pictureBox3.TabIndex = 29;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("宋体", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = Keys.Escape;
            this.btnCancel.Location = new Point(204, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 50);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.TabStop = false;
            this.btnCancel.Text = "取消 ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancle_Click);
            this.btnSave.BackColor = Color.FromArgb(255, 192, 128);
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Font = new Font("宋体", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.btnSave.ForeColor = Color.White;
            this.btnSave.FunctionName = null;
            this.btnSave.Location = new Point(61, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 50);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保存Enter";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.label13.AutoSize = true;
            this.label13.Font = new Font("宋体", 13f);
            this.label13.Location = new Point(3, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 18);
            this.label13.TabIndex = 29;
            this.label13.Text = "可用级别:";
            this.rbUsableNewVipOk.AutoSize = true;
            this.rbUsableNewVipOk.Checked = true;
            this.rbUsableNewVipOk.Font = new Font("宋体", 10f);
            this.rbUsableNewVipOk.Location = new Point(110, 12);
            this.rbUsableNewVipOk.Name = "rbUsableNewVipOk";
            this.rbUsableNewVipOk.Size = new System.Drawing.Size(53, 18);
            this.rbUsableNewVipOk.TabIndex = 5;
            this.rbUsableNewVipOk.TabStop = true;
            this.rbUsableNewVipOk.Text = "可用";
            this.rbUsableNewVipOk.UseVisualStyleBackColor = true;
            this.rbUsableNewVipNo.AutoSize = true;
            this.rbUsableNewVipNo.Font = new Font("宋体", 10f);
            this.rbUsableNewVipNo.Location = new Point(178, 11);
            this.rbUsableNewVipNo.Name = "rbUsableNewVipNo";
            this.rbUsableNewVipNo.Size = new System.Drawing.Size(67, 18);
            this.rbUsableNewVipNo.TabIndex = 5;
            this.rbUsableNewVipNo.Text = "不可用";
            this.rbUsableNewVipNo.UseVisualStyleBackColor = true;
            this.panelvip.Controls.Add(this.rbUsableNewVipNo);
            this.panelvip.Controls.Add(this.label13);
            this.panelvip.Controls.Add(this.rbUsableNewVipOk);
            this.panelvip.Location = new Point(263, 491);
            this.panelvip.Name = "panelvip";
            this.panelvip.Size = new System.Drawing.Size(251, 42);
            this.panelvip.TabIndex = 30;
            this.panelvip.Visible = false;
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Font = new Font("黑体", 16f);
            this.lblTitle.ForeColor = Color.Black;
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(379, 45);
            this.lblTitle.TabIndex = 28;
            this.lblTitle.Text = "会员等级";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.MouseDown += new MouseEventHandler(this.lblTitle_MouseDown);
            this.cbbWholePs.BackColor = SystemColors.InactiveBorder;
            this.cbbWholePs.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbbWholePs.FlatStyle = FlatStyle.Flat;
            this.cbbWholePs.Font = new Font("宋体", 13f);
            this.cbbWholePs.FormattingEnabled = true;
            this.cbbWholePs.Location = new Point(150, 203);
            this.cbbWholePs.Name = "cbbWholePs";
            this.cbbWholePs.Size = new System.Drawing.Size(191, 25);
            this.cbbWholePs.TabIndex = 3;
            this.cbbWholePs.KeyDown += new KeyEventHandler(this.cbbWholePs_KeyDown);
            this.tButton4.BackColor = Color.White;
            this.tButton4.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = FlatStyle.Flat;
            this.tButton4.Font = new Font("宋体", 11f);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new Point(136, 52);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(220, 40);
            this.tButton4.TabIndex = 284;
            this.tButton4.UseVisualStyleBackColor = false;
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.FromArgb(244, 244, 244);
            this.label15.ForeColor = Color.Red;
            this.label15.Location = new Point(94, 65);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 283;
            this.label15.Text = "*";
            this.tButton3.BackColor = Color.FromArgb(244, 244, 244);
            this.tButton3.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.tButton3.FlatStyle = FlatStyle.Flat;
            this.tButton3.Font = new Font("宋体", 11f);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new Point(24, 52);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(113, 40);
            this.tButton3.TabIndex = 282;
            this.tButton3.Text = "级别名称";
            this.tButton3.TextAlign = ContentAlignment.MiddleLeft;
            this.tButton3.UseVisualStyleBackColor = false;
            this.tButton1.BackColor = Color.White;
            this.tButton1.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.tButton1.FlatStyle = FlatStyle.Flat;
            this.tButton1.Font = new Font("宋体", 11f);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new Point(136, 100);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(220, 40);
            this.tButton1.TabIndex = 287;
            this.tButton1.UseVisualStyleBackColor = false;
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.FromArgb(244, 244, 244);
            this.label7.ForeColor = Color.Red;
            this.label7.Location = new Point(124, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 286;
            this.label7.Text = "*";
            this.tButton2.BackColor = Color.FromArgb(244, 244, 244);
            this.tButton2.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.tButton2.FlatStyle = FlatStyle.Flat;
            this.tButton2.Font = new Font("宋体", 11f);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new Point(24, 100);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(113, 40);
            this.tButton2.TabIndex = 285;
            this.tButton2.Text = "销售优惠方案";
            this.tButton2.TextAlign = ContentAlignment.MiddleLeft;
            this.tButton2.UseVisualStyleBackColor = false;
            this.tButton5.BackColor = Color.White;
            this.tButton5.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.tButton5.FlatStyle = FlatStyle.Flat;
            this.tButton5.Font = new Font("宋体", 11f);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new Point(136, 149);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(220, 40);
            this.tButton5.TabIndex = 289;
            this.tButton5.UseVisualStyleBackColor = false;
            this.tButton6.BackColor = Color.FromArgb(244, 244, 244);
            this.tButton6.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.tButton6.FlatStyle = FlatStyle.Flat;
            this.tButton6.Font = new Font("宋体", 11f);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new Point(24, 149);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(113, 40);
            this.tButton6.TabIndex = 288;
            this.tButton6.Text = "销售折扣率";
            this.tButton6.TextAlign = ContentAlignment.MiddleLeft;
            this.tButton6.UseVisualStyleBackColor = false;
            this.tButton7.BackColor = Color.White;
            this.tButton7.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.tButton7.FlatStyle = FlatStyle.Flat;
            this.tButton7.Font = new Font("宋体", 11f);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new Point(136, 197);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(220, 40);
            this.tButton7.TabIndex = 291;
            this.tButton7.UseVisualStyleBackColor = false;
            this.tButton8.BackColor = Color.FromArgb(244, 244, 244);
            this.tButton8.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.tButton8.FlatStyle = FlatStyle.Flat;
            this.tButton8.Font = new Font("宋体", 11f);
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new Point(24, 197);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(113, 40);
            this.tButton8.TabIndex = 290;
            this.tButton8.Text = "批发优惠方案";
            this.tButton8.TextAlign = ContentAlignment.MiddleLeft;
            this.tButton8.UseVisualStyleBackColor = false;
            this.tButton9.BackColor = Color.White;
            this.tButton9.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.tButton9.FlatStyle = FlatStyle.Flat;
            this.tButton9.Font = new Font("宋体", 11f);
            this.tButton9.FunctionName = null;
            this.tButton9.Location = new Point(136, 245);
            this.tButton9.Name = "tButton9";
            this.tButton9.Size = new System.Drawing.Size(220, 40);
            this.tButton9.TabIndex = 294;
            this.tButton9.UseVisualStyleBackColor = false;
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.FromArgb(244, 244, 244);
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(93, 258);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 293;
            this.label10.Text = "*";
            this.tButton10.BackColor = Color.FromArgb(244, 244, 244);
            this.tButton10.FlatAppearance.BorderColor = Color.FromArgb(221, 221, 221);
            this.tButton10.FlatStyle = FlatStyle.Flat;
            this.tButton10.Font = new Font("宋体", 11f);
            this.tButton10.FunctionName = null;
            this.tButton10.Location = new Point(24, 245);
            this.tButton10.Name = "tButton10";
            this.tButton10.Size = new System.Drawing.Size(113, 40);
            this.tButton10.TabIndex = 292;
            this.tButton10.Text = "是否积分";
            this.tButton10.TextAlign = ContentAlignment.MiddleLeft;
            this.tButton10.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            base.ClientSize = new System.Drawing.Size(379, 356);
            base.Controls.Add(this.radioButtonNo);
            base.Controls.Add(this.radioButtonIs);
            base.Controls.Add(this.cbbWholePs);
            base.Controls.Add(this.txtDiscount);
            base.Controls.Add(this.comboIsRate);
            base.Controls.Add(this.txtGradeName);
            base.Controls.Add(this.tButton9);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.tButton10);
            base.Controls.Add(this.tButton7);
            base.Controls.Add(this.tButton8);
            base.Controls.Add(this.tButton5);
            base.Controls.Add(this.tButton6);
            base.Controls.Add(this.tButton1);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.tButton2);
            base.Controls.Add(this.tButton4);
            base.Controls.Add(this.label15);
            base.Controls.Add(this.tButton3);
            base.Controls.Add(this.lblTitle);
            base.Controls.Add(this.panelvip);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.txtCustGradeCode);
            base.Controls.Add(this.label2);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            base.Name = "FrmCustGradeEdit";
            this.Text = "会员类别编辑";
            base.Shown += new EventHandler(this.FrmCustGradeEdit_Shown);
            base.Paint += new PaintEventHandler(this.FrmCustGradeEdit_Paint);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.pictureBox3).EndInit();
            this.panelvip.ResumeLayout(false);
            this.panelvip.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
