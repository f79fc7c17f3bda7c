/*
 * Adds one colour or size attribute and links it to a chosen group; a type of "CL" means colour
 * and any other value means size. When the form is shown, it fills the group list from either the
 * cloud service or the local store, chosen by yunVersionData. OK (or F1) checks the inputs and
 * runs Verify, then takes one of two paths. The cloud path posts the new attribute and then the
 * group's full member list. The local path is localSave. Either path sets DialogResult to OK on
 * success, and specsMaster and isCheck stay readable on the form afterwards.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmColorSizeAdd : BaseForm
    {
        /// <summary>
        /// 商品属性类型
        /// </summary>
        string dType;

        /// <summary>
        /// Copied from the checkbox at the start of every OK press, before any check, so it
        /// reflects the checkbox even when the save then fails.
        /// </summary>
        public bool isCheck = false;

        /// <summary>
        /// spcsType drives the labels and every lookup and save. In the cloud path, the entries of
        /// lstCloubSelectSpecs whose Remark equals the chosen group id are sent to the server
        /// together with the new id.
        /// </summary>
        public FrmColorSizeAdd(string spcsType, List<SpecsMaster> lstCloubSelectSpecs)
        {
            InitializeComponent();
            specsMaster = new SpecsMaster();
            lstSpecs = new List<SpecsMaster>();
            pnlTitle.BackColor = GetColor();
            this.lblTitle.ForeColor = Color.White;
            this.dType = spcsType;
            // Runs after dType is set so the labels match the type that later lookups use.
            updateTitle(this.dType);
            // The field now refers to the caller's list object itself, replacing the empty list
            // created above.
            lstSpecs = lstCloubSelectSpecs;
        }

        /// <summary>
        /// Filled on a successful local insert, and in the cloud path before posting. If localSave
        /// finds an existing record with the same name, this stays the empty object created in the
        /// constructor.
        /// </summary>
        public SpecsMaster specsMaster { get; set; }

        public List<SpecsMaster> lstSpecs { get; set; }

        /// <summary>
        /// The checks run in a fixed order: group, name, code, then ideographs in the code. The
        /// first one that fails shows its message and returns before anything is saved.
        /// </summary>
        private void btnOK_BtnClick(object sender, EventArgs e)
        {
            isCheck = this.chbIsColorSize.Checked ? true : false;
            string strName = txtName.Text.Trim();
            string strCode = txtcode.Text.Trim();
            // SelectedValue stays null when the binding methods found no groups and left the combo
            // unbound.
            if (cmbSpecsGroup.SelectedValue == null)
            {
                DrasaRiaMessageBox.ShowMsg("请选择属性组别");
                return;
            }

            string strGroupValue = cmbSpecsGroup.SelectedValue.ToString();
            if (strName == null || string.IsNullOrEmpty(strName))
            {
                DrasaRiaMessageBox.ShowMsg("请输入属性名称");
                return;
            }

            if (strCode == null || string.IsNullOrEmpty(strCode))
            {
                DrasaRiaMessageBox.ShowMsg("请输入属性编码");
                return;
            }

            // The code box's key filter lets Ctrl+V through, so pasted ideographs are caught only
            // here.
            if (IsChineseCh(strCode))
            {
                DrasaRiaMessageBox.ShowMsg("属性编码存在汉字");
                return;
            }

            // This flag selects the cloud path; otherwise the attribute is saved locally.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                try
                {
                    // Duplicate code or name is checked against the local store in both modes.
                    if (!Verify())
                    {
                        return;
                    }

                    CloudSpecsMaster __CloudSpecs = new CloudSpecsMaster();
                    __CloudSpecs.createdBy = this.StaffName;
                    __CloudSpecs.createdTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    __CloudSpecs.tradeType = "3";
                    __CloudSpecs.storeId = this.StoreId;
                    __CloudSpecs.groupId = strGroupValue;
                    __CloudSpecs.specsCode = strCode;
                    __CloudSpecs.specsName = strName;
                    __CloudSpecs.specsType = dType;
                    __CloudSpecs.remark = string.Empty;
                    // One generated id is shared by the cloud record, specsMaster and the first
                    // slot of the group's id list, so all three name the same attribute.
                    __CloudSpecs.id = Utils.GuidToStringID();
                    specsMaster.ObjectState = DataState.New;
                    specsMaster.SpecsCode = strCode;
                    specsMaster.SpecsName = strName;
                    specsMaster.Remark = string.Empty;
                    specsMaster.StoreId = StoreId;
                    specsMaster.SpecsType = dType;
                    specsMaster.IsDelete = 0;
                    specsMaster.IsUpload = 0;
                    specsMaster.Id = __CloudSpecs.id;

                    DrasaRia.API.SpecsGroupMaster __SpecsGroup = new DrasaRia.API.SpecsGroupMaster();
                    __SpecsGroup.specsGroupId = cmbSpecsGroup.SelectedValue.ToString();
                    __SpecsGroup.specsGroupName = cmbSpecsGroup.Text.ToString();
                    __SpecsGroup.specsType = dType;
                    __SpecsGroup.storeId = StoreId;

                    string[] __arySpecsId = null;
                    // The new id goes first, followed by every existing entry whose Remark equals
                    // the group id. For example, two matches A and B give [newId, A.Id, B.Id].
                    // FindAll returns an empty list rather than null, so zero matches reach the
                    // else branch and give just [newId].
                    List<SpecsMaster> __ListSpecsIds = this.lstSpecs.FindAll(p => p.Remark == __SpecsGroup.specsGroupId);
                    if (__ListSpecsIds != null && __ListSpecsIds.Count > 0)
                    {
                        __arySpecsId = new string[__ListSpecsIds.Count + 1];
                        __arySpecsId[0] = __CloudSpecs.id;
                        for (int i = 0; __ListSpecsIds != null && i < __ListSpecsIds.Count; i++)
                        {
                            __arySpecsId[i + 1] = __ListSpecsIds[i].Id;
                        }
                    }
                    else
                    {
                        __arySpecsId = new string[1];
                        __arySpecsId[0] = __CloudSpecs.id;
                    }

                    __SpecsGroup.specsIds = __arySpecsId;

                    ReturnGoods __returnGoodsSpecs = new ReturnGoods();
                    ReturnGoods __returnGoodsSpec = new ReturnGoods();
                    // The group post runs only if the attribute post returned code "0". Otherwise
                    // the first call's code and message are copied into the second result, so the
                    // failure text below reports the call that actually failed.
                    FrmWaiting __frmWait = new FrmWaiting(delegate (object objYun, EventArgs args)
                    {
                        __returnGoodsSpecs = HttpPostBLL.AddCloudSpecs(__CloudSpecs).Data;
                        if (__returnGoodsSpecs != null && string.Compare(__returnGoodsSpecs.code, "0", true) == 0)
                        {
                            __returnGoodsSpec = HttpPostBLL.AddSpecsCloudSpecs(__SpecsGroup).Data;

                        }
                        else
                        {
                            __returnGoodsSpec.code = __returnGoodsSpecs.code;
                            __returnGoodsSpec.msg = __returnGoodsSpecs.msg;
                        }
                    }, 40, "正在添加属性信息，请稍后...", true, true);

                    __frmWait.StartPosition = FormStartPosition.CenterScreen;
                    __frmWait.ShowDialog(this);
                    // Any message the waiting form reports is shown before the result is judged.
                    if (!string.IsNullOrEmpty(__frmWait.Message))
                    {
                        DrasaRiaMessageBox.ShowMsg(__frmWait.Message);
                    }

                    // Success depends only on the second call's code. Setting DialogResult closes
                    // the form when it was opened with ShowDialog.
                    if (__returnGoodsSpec != null && string.Compare(__returnGoodsSpec.code, "0", true) == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("保存成功"), 1);
                        this.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        string __strCode = __returnGoodsSpec.code;
                        string __strMsg = __returnGoodsSpec.msg;
                        DrasaRiaMessageBox.ShowMsg(string.Format("添加失败,失败编码:{0},失败描述:{1}", __strCode, __strMsg));
                    }
                }
                catch (Exception ex)
                {
                    // The full exception text and the type go to the error log, while the user
                    // sees only a generic failure.
                    Log.SaveLogByError(string.Format("商品{0},新增信息失败,失败描述:{1}", dType, ex.ToString()));
                    DrasaRiaMessageBox.ShowMsg(string.Format("添加失败"));
                }
            }
            else
            {
                // Only Verify shows messages in this path; any later failure inside localSave
                // returns false silently, and the form stays open.
                if (localSave())
                {
                    DrasaRiaMessageBox.ShowMsg(string.Format("保存成功"), 1);
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            // Escape routes here as well through the KeyDown handler.
            Close();
        }

        private void FrmColorSizeAdd_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a 1-pixel #BBBBBB line on all four edges of the client area; the form's
                // Padding of 1 keeps the docked table inside that line. Any paint error is
                // swallowed.
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                ColorTranslator.FromHtml("#BBBBBB"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#BBBBBB"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#BBBBBB"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#BBBBBB"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 本地新增保存
        /// </summary>
        public bool localSave()
        {
            // First the attribute row is found by name and type, or created. Then the group link,
            // found by group id and code, is created or revived. The method returns true only when
            // the link save succeeds, and any exception returns false.
            try
            {
                string strName = txtName.Text.Trim();
                string strCode = txtcode.Text.Trim();
                // This throws when nothing is selected, which the catch turns into false; the OK
                // handler checks the selection before calling here.
                string strGroupValue = cmbSpecsGroup.SelectedValue.ToString();
                if (!Verify())
                {
                    return false;
                }

                SpecsGroupRefMaster specsGroupRefMaster = new SpecsGroupRefMaster();
                SpecsMaster specsMaster1 = new SpecsMaster();
                SpecsMaster models = SpecsBLL.GetInstance().GetModels(strName, dType);
                if (models == null)
                {
                    specsMaster1.ObjectState = DataState.New;
                    specsMaster1.SpecsCode = strCode;
                    specsMaster1.SpecsName = strName;
                    specsMaster1.Remark = string.Empty;
                    specsMaster1.StoreId = StoreId;
                    specsMaster1.SpecsType = dType;
                    specsMaster1.IsDelete = 0;
                    specsMaster1.IsUpload = 0;
                    // Picks the word "colour" or "size" used in the business log lines below.
                    string strFalse = string.Compare(dType, "CL", true) == 0 ? "颜色" : "尺码";
                    //颜色或者 尺码Id
                    specsMaster1.Id = Utils.GuidToStringID();
                    specsMaster1.CreatedBy = StaffId;
                    specsMaster1.CreatedTime = SysConfig.CurrentDateTimeString;

                    // A failed save is logged and returns false, so no group link is written.
                    if (SpecsBLL.GetInstance().Save(specsMaster1).IsSuccess)
                    {
                        this.specsMaster = specsMaster1;
                        Log.SaveLogByBusiness(string.Format("商品{0} ,商品{1}编辑信息成功,操作员:{2}",
                         strFalse, strCode, StaffName));
                    }
                    else
                    {
                        Log.SaveLogByBusiness(string.Format("商品{0} ,商品{1}编辑信息失败,操作员:{2}",
                  strFalse, strCode, StaffName));
                        return false;
                    }
                }
                else
                {
                    // An existing attribute's stored code and id replace the typed code and the
                    // new id, so the link points at the stored record.
                    strCode = models.SpecsCode;
                    //颜色或者 尺码Id
                    specsMaster1.Id = models.Id;
                }

                //根据组别id 和属性Code获取组别属性关联
                SpecsGroupRefMaster model1 = SpecsGroupRefBLL.GetInstance().GetSpecsModel(strGroupValue, strCode);
                // A new link gets a fresh id and records both the group id and the attribute id.
                if (model1 == null)
                {
                    specsGroupRefMaster.ObjectState = DataState.New;
                    specsGroupRefMaster.Id = Utils.GuidToStringID();
                    specsGroupRefMaster.StoreId = StoreId;
                    specsGroupRefMaster.SpecsGroupId = strGroupValue;
                    specsGroupRefMaster.SpecsCode = strCode;
                    specsGroupRefMaster.IsDelete = 0;
                    specsGroupRefMaster.IsUpload = 0;
                    specsGroupRefMaster.CreatedBy = StaffId;
                    specsGroupRefMaster.SpecsId = specsMaster1.Id;
                    specsGroupRefMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                }
                else
                {
                    // Reusing the found link clears its delete flag and marks it not uploaded, so
                    // a previously deleted link becomes live again and is queued for upload.
                    specsGroupRefMaster = model1;
                    specsGroupRefMaster.ObjectState = DataState.Update;
                    specsGroupRefMaster.IsDelete = 0;
                    specsGroupRefMaster.IsUpload = 0;
                    specsGroupRefMaster.LastUpdateBy = StaffId;
                    specsGroupRefMaster.LastUpdateTime = SysConfig.CurrentDateTimeString;
                }

                if (SpecsGroupRefBLL.GetInstance().SaveSpecsGroupRef(specsGroupRefMaster).IsSuccess)
                {
                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 校验本地信息
        /// </summary>
        /// <returns></returns>
        public bool Verify()
        {
            // Code is checked before name. Each search result is narrowed with exact,
            // case-sensitive equality, so partial matches returned by the search do not count. The
            // first duplicate found focuses the offending box and returns false.
            string strCode = txtcode.Text.Trim();
            string strName = txtName.Text.Trim();
            string strFalse = string.Compare(dType, "CL", true) == 0 ? "颜色" : "尺码";
            ResultModel<List<SpecsMaster>> resultModel = SpecsBLL.GetInstance().GetResultMoudle(dType, strCode, 10, 1);
            SpecsMaster model = resultModel != null && resultModel.Data.Count > 0 ? resultModel.Data.Find(p => p.SpecsCode == strCode) : null;
            if (model != null)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品{0}编码已存在", strFalse));
                this.txtcode.Focus();
                return false;
            }
            ResultModel<List<SpecsMaster>> resultModels = SpecsBLL.GetInstance().GetResultMoudle(dType, strName, 10, 1);
            SpecsMaster model1 = resultModels != null && resultModels.Data.Count > 0 ? resultModels.Data.Find(p => p.SpecsName == strName) : null;
            if (model1 != null)
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("商品{0}名称已存在", strFalse));
                this.txtName.Focus();
                return false;
            }

            return true;
        }

        public static bool IsChineseCh(string input)
        {
            // The range U+4E00 to U+9FFF is the basic CJK Unified Ideographs block; full-width
            // punctuation and other scripts are not matched.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex("[\u4e00-\u9fff]");
            return regex.IsMatch(input);
        }

        public void BindGroupValue(string strSpcsType)
        {
            // Binds local groups, with the value taken from ID and the text from GroupName. With
            // no groups, the combo is left unbound and OK then stops at the group check.
            ResultModel<List<DrasaRia.ItemManage.Entity.SpecsGroupMaster>> resultModel = SpecsGroupBLL.GetInstance().GetResultMoudle(strSpcsType, string.Empty, 10000, 1);
            if (resultModel != null && resultModel.Data != null && resultModel.Data.Count > 0)
            {
                this.cmbSpecsGroup.DataSource = resultModel.Data;
                this.cmbSpecsGroup.ValueMember = "ID";
                this.cmbSpecsGroup.DisplayMember = "GroupName";
            }
        }

        /// <summary>
        /// Fetches the groups inside a modal waiting form, shows any message it reports, and binds
        /// the records with the value taken from id and the text from groupName. An empty or null
        /// result leaves the combo unbound.
        /// </summary>
        public void BindYunGroupValue(string strSpcsType)
        {
            ReturnSpecsGroupMaster __returnSpecs = new ReturnSpecsGroupMaster();
            FrmWaiting __frmWait = new FrmWaiting(delegate (object objYun, EventArgs args)
            {
                __returnSpecs = HttpPostBLL.GetSpcsgroup(1, 200, StoreId, strSpcsType).Data;
            }, 220, "正在获取尺码/颜色组信息，请稍后...", true, true);

            __frmWait.StartPosition = FormStartPosition.CenterScreen;
            __frmWait.ShowDialog(this);
            if (!string.IsNullOrEmpty(__frmWait.Message))
            {
                DrasaRiaMessageBox.ShowMsg(__frmWait.Message);
            }

            if (__returnSpecs != null && __returnSpecs.records != null && __returnSpecs.records.Count > 0)
            {
                this.cmbSpecsGroup.DataSource = __returnSpecs.records;
                this.cmbSpecsGroup.ValueMember = "id";
                this.cmbSpecsGroup.DisplayMember = "groupName";
            }
        }

        /// <summary>
        /// 标题及按钮显示修改
        /// </summary>
        public void updateTitle(string strSpcsType)
        {
            // The comparison ignores case. Any other value, including null, gets the size labels.
            if (string.Compare(strSpcsType, "CL", true) == 0)
            {
                lblTitle.Text = "添加颜色";
                this.tButton6.Text = "颜色编码";
                this.tButton2.Text = "颜色名称";
                this.tButton4.Text = "颜色组别";
            }
            else
            {
                lblTitle.Text = "添加尺码";
                this.tButton6.Text = "尺码编码";
                this.tButton2.Text = "尺码名称";
                this.tButton4.Text = "尺码组别";
            }
        }

        private void FrmColorSizeAdd_Shown(object sender, EventArgs e)
        {
            // Focus is set first; the cloud path then blocks on a modal waiting form while the
            // groups load.
            txtcode.Focus();
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                BindYunGroupValue(dType);
            }
            else
            {
                BindGroupValue(dType);
            }
        }

        private void txtcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allowed characters are digits 48–57, ASCII letters, backspace (8), '-', Ctrl+C (3),
            // Ctrl+V (22) and the range '@' to '{', which adds @ [ \ ] ^ _ ` and {. For example,
            // '_' (95) passes while '.' (46) and space are dropped.
            if (e.KeyChar >= 48 && e.KeyChar <= 57 || e.KeyChar >= 65 && e.KeyChar <= 90 || e.KeyChar >= 97 && e.KeyChar <= 122 || (e.KeyChar == (char)8 || e.KeyChar == '-' || (e.KeyChar >= '@' && e.KeyChar <= '{' || e.KeyChar == (char)3) || e.KeyChar == (char)22))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void FrmColorSizeAdd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the next tab-stop control and wraps around at the end. OK and
            // Cancel have TabStop off, so Enter never lands on them.
            if (e.KeyChar == 13)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
        }

        private void FrmColorSizeAdd_KeyDown(object sender, KeyEventArgs e)
        {
            // Both checks are independent, and null arguments are passed because neither handler
            // reads its sender or event arguments.
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_BtnClick(null, null);
            }
            if (e.KeyCode == Keys.F1)
            {
                btnOK_BtnClick(null, null);
            }
        }
    }
}
