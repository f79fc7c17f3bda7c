/*
 * Edits a timing programme: a code, a name, a timed item, a timing rule, two toggle flags and a
 * remark, then sends it to the store API. On Load the form fills the rule combo from an API call
 * run under a FrmWaiting dialog and the item combo from the item service list. Only after that
 * does it copy any edited TimeProgramme into the controls. On OK the input is checked and sent to
 * the add API when timeProgrammeEdit is null, or to the update API otherwise. A success result
 * sets DialogResult to Yes. Two picture boxes act as checkboxes; each shows an icon chosen by the
 * current skin and its bool field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.SysManage.Entity;
using DrasaRia.ResultModel;

namespace DrasaRia
{
    public partial class FrmTableProgrammeRule : BaseForm
    {
        /// <summary>
        /// 计时方案
        /// </summary>
        public TimeProgramme timeProgrammeEdit { get; set; }
        /// <summary>
        /// Filled by LoadTimeRule and bound to cmbRuleId. The combo shows ruleName and uses id as
        /// its value.
        /// </summary>
        public List<TimeRule> lstTimeRule { get; set; }
        /// <summary>
        /// Inverse of the stored isDisabled value: true here is saved as 0, and a stored 0 loads as
        /// true. It starts true, so a new programme shows the checked icon.
        /// </summary>
        private bool isDisabled = true;
        /// <summary>
        /// Inverse of the stored isStartClock value, in the same way as isDisabled: true is saved
        /// as 0. It defaults to false, so a new programme shows the unchecked icon and is saved
        /// with 1.
        /// </summary>
        private bool isStartClock;
        /// <summary>
        /// Add mode. timeProgrammeEdit stays null, so the icons are set here from the field
        /// defaults. InitData will later skip its work.
        /// </summary>
        public FrmTableProgrammeRule(string strTitle)
        {
            InitializeComponent();

            SetEnablePic();

            SetStartClockPic();

            this.lblTitle.Text = strTitle;
            this.lblTitle.ForeColor =Color.White;
        }

        /// <summary>
        /// Edit mode. The icons are not drawn here; InitData draws them on Load from the values of
        /// the programme.
        /// </summary>
        public FrmTableProgrammeRule(string strTitle,TimeProgramme timeProgramme)
        {
            InitializeComponent();
            this.timeProgrammeEdit = timeProgramme;
            this.lblTitle.Text = strTitle;
            this.lblTitle.ForeColor = Color.White;
        }

        /// <summary>
        /// Copies an existing programme into the controls and locks the code box, since the code is
        /// not changed on update. Setting SelectedValue only finds a match once the combos have
        /// their DataSource and ValueMember, which is why Load calls this last. A null argument
        /// leaves the form as it is.
        /// </summary>
        private void InitData(TimeProgramme timeProgramme)
        {
            if (timeProgramme != null)
            {
                this.txtProgrammeCode.Enabled = false;
                this.txtProgrammeCode.Text = timeProgramme.programmeCode;
                this.txtProgrammeName.Text = timeProgramme.programmeName;
                this.cmbItemId.SelectedValue = timeProgramme.itemId;
                this.cmbRuleId.SelectedValue = timeProgramme.ruleId;
                // Stored 0 maps to true, the checked icon; any other value maps to false.
                if (timeProgramme.isDisabled==0)
                {
                    isDisabled = true;
                }
                else
                {
                    isDisabled = false;
                }
                SetEnablePic();


                // Same mapping as isDisabled: stored 0 means isStartClock is true.
                if (timeProgramme.isStartClock == 0)
                {
                    isStartClock = true;
                }
                else
                {
                    isStartClock = false;
                }
                SetStartClockPic();

                this.txtRemark.Text = timeProgramme.remark;
            }
        }

        /// <summary>
        /// Validates the input, builds a new TimeProgramme and posts it as an add or an update.
        /// Every failure path shows a message and returns, so the form stays open. Only a result
        /// with code "0" reaches the DialogResult assignments.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string strProgrammeCode = txtProgrammeCode.Text.Trim();
            string strProgrammeName = txtProgrammeName.Text.Trim();
            // A combo with no selection yields "", which the checks below reject.
            string strItemId = this.cmbItemId.SelectedValue == null ? "" : this.cmbItemId.SelectedValue.ToString();
            string strRuleId = this.cmbRuleId.SelectedValue == null ? "" : this.cmbRuleId.SelectedValue.ToString();
            // Converts the toggle fields back to stored values: this.isDisabled true gives 0 and
            // false gives 1. isStartClock below works the same way.
            int isDisabled = 0;
            if (!this.isDisabled)
                isDisabled = 1;

            int isStartClock = 1;
            if (this.isStartClock)
                isStartClock = 0;

            string strRemark = txtRemark.Text.Trim();
            // Checks run in field order and stop at the first empty value, moving focus to that
            // control.
            if (string.IsNullOrEmpty(strProgrammeCode))
            {
                DrasaRiaMessageBox.ShowMsg("方案编号不能为空!");
                txtProgrammeCode.Focus();
                return;
            }
            if (string.IsNullOrEmpty(strProgrammeName))
            {
                DrasaRiaMessageBox.ShowMsg("方案名称不能为空!");
                txtProgrammeName.Focus();
                return;
            }
            if (string.IsNullOrEmpty(strItemId))
            {
                DrasaRiaMessageBox.ShowMsg("计时商品不能为空!");
                cmbItemId.Focus();
                return;
            }
            if (string.IsNullOrEmpty(strRuleId))
            {
                DrasaRiaMessageBox.ShowMsg("计时规则不能为空!");
                cmbRuleId.Focus();
                return;
            }

            // storeId comes from the base form and storeSysCode from the shared SysConfig store
            // info.
            TimeProgramme timeProgramme = new TimeProgramme();
            timeProgramme.storeId = StoreId;
            timeProgramme.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            timeProgramme.programmeCode = strProgrammeCode;
            timeProgramme.programmeName = strProgrammeName;
            timeProgramme.itemId = strItemId;
            timeProgramme.ruleId = strRuleId;

            timeProgramme.isDisabled = isDisabled;
            timeProgramme.isStartClock = isStartClock;
            timeProgramme.remark = strRemark;

            // A null timeProgrammeEdit means the form was opened by the add constructor.
            if (this.timeProgrammeEdit == null)
            {

                // A new programme gets a freshly generated id. An update reuses the id of the
                // edited programme.
                timeProgramme.id = Utils.GuidToStringID();
                var rm = new ResultModel<TableReturnData>();

                // The API call runs inside the waiting dialog; rm is captured by the delegate and
                // read after ShowDialog returns. A non-empty Message on the dialog marks a failure
                // of the call itself.
                var _FrmWaiting = new FrmWaiting(delegate
                {
                    //API 调用
                    rm = API.APITableRuleBLL.PosTimeProgrammeAdd(timeProgramme);
                }, 30, "正在新增计时方案信息,请稍后...", false, true);

                _FrmWaiting.StartPosition = FormStartPosition.CenterScreen;
                _FrmWaiting.ShowDialog(this);

                if (!string.IsNullOrEmpty(_FrmWaiting.Message))
                {
                    Log.SaveLogByBusiness(_FrmWaiting.Message);
                    DrasaRiaMessageBox.ShowMsg(_FrmWaiting.Message, "提示");
                    return;
                }

                // IsSuccess covers the transport result. The business outcome is in rm.Data.code,
                // where "0" is success and anything else shows rm.Data.msg.
                if (!rm.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("新增计时方案失败");
                    return;
                }
                else if (rm.IsSuccess)
                {
                    if (rm.Data.code.Equals("0"))
                    {
                        //新增成功
                        DrasaRiaMessageBox.ShowMsg("新增计时方案成功");
                        this.DialogResult = DialogResult.Yes;
                    }
                    else
                    {
                        Log.SaveLogByBusiness(rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        return;
                    }
                }
            }
            else if (this.timeProgrammeEdit != null)
            {

                // Update keeps the same id so the server replaces the existing record.
                timeProgramme.id = this.timeProgrammeEdit.id;
                var rm = new ResultModel<TableReturnData>();

                var _FrmWaiting = new FrmWaiting(delegate
                {
                    //API 调用
                    rm = API.APITableRuleBLL.PosTimeProgrammeUpdate(timeProgramme);
                }, 30, "正在修改计时方案信息,请稍后...", false, true);

                _FrmWaiting.StartPosition = FormStartPosition.CenterScreen;
                _FrmWaiting.ShowDialog(this);

                if (!string.IsNullOrEmpty(_FrmWaiting.Message))
                {
                    Log.SaveLogByBusiness(_FrmWaiting.Message);
                    DrasaRiaMessageBox.ShowMsg(_FrmWaiting.Message, "提示");
                    return;
                }

                if (!rm.IsSuccess)
                {
                    DrasaRiaMessageBox.ShowMsg("修改计时方案失败");
                    return;
                }
                else if (rm.IsSuccess)
                {
                    if (rm.Data.code.Equals("0"))
                    {
                        //修改成功
                        DrasaRiaMessageBox.ShowMsg("修改计时方案成功");
                        this.DialogResult = DialogResult.Yes;
                    }
                    else
                    {
                        Log.SaveLogByBusiness(rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        return;
                    }
                }
            }

            // Reached only after a success branch, because every error path returns earlier.
            // Setting DialogResult closes the modal form.
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Closes without setting DialogResult, so the caller sees no Yes result.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The form has no system border, so a 1-pixel #bbbbbb line is drawn around the client area
        /// on each paint. Any exception while drawing is ignored.
        /// </summary>
        private void FrmZhongbao_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//左上右下
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);//画边框
            }
            catch (Exception)
            {
            }
        }

        private void txtAreaCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts only ASCII a–z (97–122), A–Z (65–90), digits 0–9 (48–57) and backspace (8).
            // Any other key is marked handled and dropped, so "A1" can be typed but not "A-1".
            if ((e.KeyChar >= 97 && e.KeyChar <= 122) || (e.KeyChar >= 65 && e.KeyChar <= 90) || (e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter acts as OK and Escape as Cancel by clicking the buttons, so the same validation
        /// and close logic runs.
        /// </summary>
        private void FrmAreaAdd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnOK.PerformClick();
                return;
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }
        }

        private void FrmTableTimingRules_Load(object sender, EventArgs e)
        {
            // The rule and item lists must be bound before InitData sets SelectedValue on the
            // combos.
            LoadTimeRule();
            LoadTimeItem();
            InitData(this.timeProgrammeEdit);
        }
        /// <summary>
        /// Picks the checked or unchecked icon from isDisabled, in one of three icon sets. Skin 2
        /// and skin 3 each have their own set, and every other skin uses the default set.
        /// </summary>
        private void SetEnablePic()
        {
            string filename;
            string path = "";
            //如果是彩钻皮肤 图标变绿色
            if (SysConfig.GetInstance().Skin == 2)
            {
                path = "login_check1_cizuan";
                if (!this.isDisabled)
                {
                    path = "login_uncheck1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                path = "check_blue";
                if (!this.isDisabled)
                {
                    path = "uncheck_blue";
                }
            }
            else
            {
                path = "login_check1";
                if (!this.isDisabled)
                {
                    path = "login_uncheck1";
                }
            }
            // The image is replaced only when a path comes back non-empty; otherwise the previous
            // background stays.
            filename = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", path));

            if (!string.IsNullOrEmpty(filename))
            {
                this.picIsDisabled.BackgroundImageLayout = ImageLayout.Stretch;
                this.picIsDisabled.BackgroundImage = Image.FromFile(filename);
            }
        }
        /// <summary>
        /// Flips the flag and redraws, so each click on the picture box toggles the state.
        /// </summary>
        private void SetEnableShortcut()
        {
            this.isDisabled = !this.isDisabled;
            this.SetEnablePic();
        }
        private void picIsDisabled_Click(object sender, EventArgs e)
        {
            SetEnableShortcut();
        }

        /// <summary>
        /// Same icon choice as SetEnablePic, but driven by isStartClock and drawn on picStartClock.
        /// </summary>
        private void SetStartClockPic()
        {
            string filename;
            string path = "";
            //如果是彩钻皮肤 图标变绿色
            if (SysConfig.GetInstance().Skin == 2)
            {
                path = "login_check1_cizuan";
                if (!this.isStartClock)
                {
                    path = "login_uncheck1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                path = "check_blue";
                if (!this.isStartClock)
                {
                    path = "uncheck_blue";
                }
            }
            else
            {
                path = "login_check1";
                if (!this.isStartClock)
                {
                    path = "login_uncheck1";
                }
            }
            filename = Utils.GetFilePath(string.Format("icon/salespic/{0}.png", path));

            if (!string.IsNullOrEmpty(filename))
            {
                this.picStartClock.BackgroundImageLayout = ImageLayout.Stretch;
                this.picStartClock.BackgroundImage = Image.FromFile(filename);
            }
        }
        /// <summary>
        /// Toggles isStartClock and redraws its icon; called on each click of picStartClock.
        /// </summary>
        private void SetStartClockShortcut()
        {
            this.isStartClock = !this.isStartClock;
            this.SetStartClockPic();
        }
        private void picStartClock_Click(object sender, EventArgs e)
        {
            SetStartClockShortcut();
        }

        /// <summary>
        /// Fetches all timing rules for the store and binds them to cmbRuleId. It passes empty
        /// ruleType and ruleParams filters. On any error it shows a message and leaves the combo
        /// unbound, so OK will then report an empty rule.
        /// </summary>
        private void LoadTimeRule()
        {
            var rm = new ResultModel<TableResultComData>();
            var strWhere = string.Format("storeId={0}&ruleType={1}&ruleParams={2}", this.StoreId, "", "");
            // Runs under the waiting dialog with a limit of 300, while the add and update calls
            // use 30.
            var _FrmWaiting = new FrmWaiting(delegate
            {
                rm = API.APITableRuleBLL.GetTimeRuleList(strWhere);


            }, 300, "正在获取计时规则信息,请稍后...", false, true);

            _FrmWaiting.StartPosition = FormStartPosition.CenterScreen;
            _FrmWaiting.ShowDialog(this);

            if (!string.IsNullOrEmpty(_FrmWaiting.Message))
            {
                Log.SaveLogByBusiness(_FrmWaiting.Message);
                DrasaRiaMessageBox.ShowMsg(_FrmWaiting.Message, "提示");
                return;
            }

            // Three failure levels are checked in turn: the dialog message, a null result, then
            // IsSuccess. Where the server sent a msg, that text is shown.
            if (rm == null)
            {
                DrasaRiaMessageBox.ShowMsg("获取桌台列表失败:云端返回数据为空!");
                return;
            }
            if (!rm.IsSuccess)
            {
                if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    return;
                }
                DrasaRiaMessageBox.ShowMsg("获取计时规则信息失败");
                return;
            }

            if (rm.Data != null)
            {
                string strJson = rm.Data.records;
                // An empty string or "[]" means no rules. In that case any server msg is shown and
                // nothing is bound.
                if (!string.IsNullOrEmpty(strJson) && strJson != "[]")
                {
                    var FILE = new JsonFile<List<TimeRule>>();
                    this.lstTimeRule = FILE.GetInstanceByStr(strJson).ToList();

                    // If the first rule has no lineNo (null or 0), all rules are numbered 1..n in
                    // list order, so [null, null, null] becomes [1, 2, 3]. Otherwise only a null
                    // last lineNo is filled as the one before it plus 1, so [3, 5, null] becomes
                    // [3, 5, 6].
                    if (lstTimeRule != null && (lstTimeRule[0].lineNo == null || lstTimeRule[0].lineNo == 0))
                    {
                        int seq = 1;
                        this.lstTimeRule.ForEach(p => { p.lineNo = seq++; });
                        this.lstTimeRule = this.lstTimeRule.OrderBy(p => p.lineNo).ToList();
                    }
                    else
                    {
                        if (lstTimeRule[lstTimeRule.Count - 1].lineNo == null)
                        {
                            int lineNo = DataParse.GetInt(lstTimeRule[lstTimeRule.Count - 2].lineNo) + 1;
                            lstTimeRule[lstTimeRule.Count - 1].lineNo = lineNo;
                        }
                    }

                    // DisplayMember and ValueMember decide what SelectedValue returns: here the
                    // rule id, which btnOK sends as ruleId.
                    this.cmbRuleId.DataSource = lstTimeRule;
                    this.cmbRuleId.DisplayMember = "ruleName";
                    this.cmbRuleId.ValueMember = "id";
                }
                else
                {
                    if (!string.IsNullOrEmpty(rm.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    }
                }
            }
        }

        /// <summary>
        /// Binds the service items from the item BLL to cmbItemId, showing itemName and using id as
        /// the value sent as itemId.
        /// </summary>
        private void LoadTimeItem()
        {
            List<ItemManage.Entity.ItemMaster> lstTimeItem = ItemManage.BLL.ItemBLL.getInstance().GetServiceItemList();
            this.cmbItemId.DataSource = lstTimeItem;
            this.cmbItemId.DisplayMember = "itemName";
            this.cmbItemId.ValueMember = "id";
        }

        /// <summary>
        /// Runs after the form is first shown and replaces the flat OK and Cancel styling with
        /// image backgrounds and white text. Each button changes only if its image path comes back
        /// non-empty.
        /// </summary>
        private void FrmTableProgrammeRule_Shown(object sender, EventArgs e)
        {
            string btnImgpath = Utils.GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(btnImgpath))
            {
                this.btnCancel.ForeColor = Color.White;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(btnImgpath);
                this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            btnImgpath = Utils.GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(btnImgpath))
            {
                this.btnOK.ForeColor = Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(btnImgpath);
                this.btnOK.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnOK.FlatAppearance.MouseOverBackColor = Color.Transparent;
            } 
        }

        private void cmbRuleId_SelectedIndexChanged(object sender, EventArgs e)
        {

        }        
    }
}
