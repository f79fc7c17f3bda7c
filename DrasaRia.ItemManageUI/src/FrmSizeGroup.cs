/*
 * Manages size groups (specs type "SZ"): it creates, renames and deletes groups, and links sizes
 * to the group that is currently selected. flowLayoutPanel1 holds one button per group.
 * flowLayoutPanel2 holds the sizes returned by GetSpecsNo for the selected group, and
 * flowLayoutPanel3 holds the group's linked sizes from GetSpecs. strSelectedGroupId and
 * strSelectedGroupName are shared by every handler, and each change to a link is followed by Add()
 * and then BindColorValue() so both size panels are rebuilt from storage. Links are
 * SpecsGroupRefMaster rows that are switched on or off through IsDelete rather than removed, and
 * the caption of btnAdd decides whether saving inserts or updates a group.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// 尺码组管理
    /// </summary>
    public partial class FrmSizeGroup : BaseForm
    {
        /// <summary>
        /// Starts as null and is set to string.Empty after "+添加" or a delete, so checks that must
        /// treat both states alike use IsNullOrEmpty; BindGroupControl uses it to colour the
        /// selected group button on every rebuild.
        /// </summary>
        public string strSelectedGroupId = null;
        /// <summary>
        /// ButtColorOnClick tests this name, not the id, before it will link a size, so it must be
        /// set together with strSelectedGroupId.
        /// </summary>
        public string strSelectedGroupName = null;
        /// <summary>
        /// btnAdd_Click blanks this after each save, so saving twice in a row without clicking a
        /// group again always runs the duplicate-name query.
        /// </summary>
        public string oldstrSelectedGroupName = null; //仅用于确定尺码组名称是否修改
        /// <summary>
        /// Replaced by Add() with the group's linked sizes, or with null when no group is selected.
        /// </summary>
        public List<SpecsMaster> listSelectedSpecs { get; set; }
        public string InsertGroupId = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmSizeGroup()
        {
            // Must run before the binders, because they fill flow panels that InitializeComponent
            // creates; at this point no group is selected, so BindColorValue passes a null group
            // id.
            this.InitializeComponent();
            listSelectedSpecs = new List<SpecsMaster>();
            BindGroupValue();
            BindColorValue();
        }

        #region 新增 修改尺码分组
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The trimmed text is both validated and saved, so "  S  " is stored as "S"; input
            // made only of spaces is rejected.
            string strGroupName = this.txtGroupName.Text.Trim();
            if (string.IsNullOrEmpty(strGroupName))
            {
                DrasaRiaMessageBox.ShowMsg("请输入尺码组名称");
                return;
            }
            SpecsGroupMaster model = new SpecsGroupMaster();
            // The caption is set by ButtGropOnClick and btnDel_Click and compared
            // case-insensitively: "新增" inserts a new group, and any other caption updates the
            // selected one.
            if (string.Compare(this.btnAdd.Text, "新增", true) == 0)
            {
                //查询当前组别是否存在
                string strSVALUE = this.txtGroupName.Text.Trim();
                var res = SpecsGroupBLL.GetInstance().GetResultMoudle("SZ", strSVALUE, 10000, 1);
                // Only entries whose GroupName equals the trimmed input exactly (ordinal,
                // case-sensitive) count as duplicates, so other rows returned by the query are
                // ignored.
                var list = res != null && res.Data != null && res.Data.Count > 0 ? res.Data.FindAll(p => p.GroupName == strSVALUE) : null;
                if (list != null && list.Count > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("尺码组名称已存在");
                    return;
                }
                model.ObjectState = DataState.Add;
                // A fresh id is generated here; after a successful save it becomes
                // strSelectedGroupId, so the new group is selected at once.
                model.Id = DrasaRia.Common.Utils.GuidToStringID();
                model.GroupName = strGroupName;
                model.StoreId = base.StoreId;
                model.SpecsType = "SZ";
                model.Remark = string.Empty;
                model.CreatedBy = base.StaffId;
                model.CreatedTime = SysConfig.CurrentDateTimeString;
                model.IsDelete = 0;
                model.IsUpload = 0;
            }
            else
            {
                // This comparison ignores case, while the duplicate check below does not; renaming
                // "abc" to "ABC" therefore skips the query and saves directly.
                if (string.Compare(this.oldstrSelectedGroupName, strGroupName, true) != 0)
                {
                    //查询当前组别是否存在
                    string strSVALUE = this.txtGroupName.Text.Trim();
                    var res = SpecsGroupBLL.GetInstance().GetResultMoudle("SZ", strSVALUE, 10000, 1);
                    var list = res != null && res.Data != null && res.Data.Count > 0 ? res.Data.FindAll(p => p.GroupName == strSVALUE) : null;
                    if (list != null && list.Count > 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("尺码组名称已存在");
                        return;
                    }
                }
                model.ObjectState = DataState.Update;
                // An update addresses the row through the selected group id and sets only the name
                // and the update fields listed here.
                model.Id = this.strSelectedGroupId;
                model.GroupName = strGroupName;
                model.Remark = string.Empty;
                model.LastUpdateBy = base.StaffId;
                model.LastUpdateTime = SysConfig.CurrentDateTimeString;
                model.IsDelete = 0;
                model.IsUpload = 0;
            }
            // Nothing on screen changes on failure; on success the saved group becomes the
            // selection and both size panels and the group strip are refreshed.
            if (SpecsGroupBLL.GetInstance().Save(model).IsSuccess)
            {
                this.strSelectedGroupId = model.Id;
                this.strSelectedGroupName = model.GroupName;
                this.oldstrSelectedGroupName = model.GroupName;
                // The groupbox caption is the only on-screen label showing which group the left
                // size panel belongs to.
                this.gbYesColor.Text = "尺码组:" + model.GroupName + "-已选尺码";
                this.Add();
                BindColorValue();
                this.txtGroupName.Text = string.Empty;
                this.BindGroupValue();
                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品尺码组,商品尺码组:{0}编辑信息成功,操作员:{1}", strGroupName, base.StaffName));
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("保存失败");
                DrasaRia.TLog.Log.SaveLogByError(string.Format("商品尺码组,商品尺码组:{0}编辑信息失败,操作员:{1}", strGroupName, base.StaffName));
            }
            //清空参数
            this.oldstrSelectedGroupName = string.Empty;
            // Runs after both outcomes, so the group strip is rebuilt even after a failed save; on
            // success this is its second rebuild.
            this.BindGroupValue();
        }
        #endregion

        #region 绑定尺码组别
        public void BindGroupValue()
        {
            List<SpecsGroupMaster> specsGrop = null;
            // The empty filter loads every "SZ" group, and an empty result becomes null so that
            // only the add button is drawn.
            var res = SpecsGroupBLL.GetInstance().GetResultMoudle("SZ", string.Empty, 10000, 1);
            specsGrop = res != null && res.Data != null && res.Data.Count > 0 ? res.Data : null;
            BindGroupControl(specsGrop);
        }
        #endregion

        #region 绑定尺码组
        /// <summary>
        /// 绑定尺码组
        /// </summary>
        /// <param name="UMasters">尺码集合</param>
        private void BindGroupControl(List<SpecsGroupMaster> UMasters)
        {
            // The strip is fully rebuilt on each call, and the "+添加" button is always placed
            // first, even when there are no groups.
            this.flowLayoutPanel1.Controls.Clear();

            decimal dh = 60;

            //添加
            Button butt = new Button();
            butt.Font = new Font("黑体", 10F, FontStyle.Regular);
            butt.Width = 60;
            butt.Height = Convert.ToInt32(dh);
            butt.Click += new EventHandler(ButtGropOnClick);
            butt.BackColor = Color.FromArgb(255, 224, 192);
            butt.FlatStyle = FlatStyle.Flat;
            butt.FlatAppearance.BorderSize = 0;
            butt.Text = @"+添加";
            // The Tag of the add button is unused; the click handler recognises it only by its
            // caption.
            butt.Tag = 0;
            this.flowLayoutPanel1.Controls.Add(butt);

            if (UMasters == null)
            {
                return;
            }
            foreach (SpecsGroupMaster model in UMasters)
            {
                Button bu = new Button();
                bu.Font = new System.Drawing.Font("黑体", 12F, FontStyle.Regular);
                bu.Width = 100;
                bu.Height = Convert.ToInt32(dh);
                // This is how the selection survives a rebuild: the button whose Id matches
                // strSelectedGroupId (case-insensitive) is drawn in Tomato, and all others use the
                // base colour.
                bu.BackColor = strSelectedGroupId != null && string.Compare(strSelectedGroupId, model.Id, true) == 0 ? (Color.Tomato) : Color.FromArgb(255, 224, 192);
                bu.Click += new EventHandler(ButtGropOnClick);
                bu.FlatStyle = FlatStyle.Flat;
                bu.FlatAppearance.BorderSize = 0;
                bu.Text = model.GroupName;
                // ButtGropOnClick reads the group id back from Tag when this button is clicked.
                bu.Tag = model.Id;
                this.flowLayoutPanel1.Controls.Add(bu);
            }
        }

        /// <summary>
        /// 尺码组单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtGropOnClick(object sender, EventArgs e)
        {
            // Every button in the strip is first reset to the base colour, and only then is the
            // clicked one highlighted.
            Button bu = (Button)sender;

            if (bu != null)
            {
                //设置背景色
                if (this.flowLayoutPanel1.Controls != null && this.flowLayoutPanel1.Controls.Count > 0)
                {
                    for (int i = 0; i < this.flowLayoutPanel1.Controls.Count; i++)
                    {
                        if (this.flowLayoutPanel1.Controls[i] is Button)
                        {
                            Button butt = (Button)this.flowLayoutPanel1.Controls[i];
                            if (butt != null && butt.BackColor != Color.FromArgb(255, 224, 192))
                            {
                                butt.BackColor = Color.FromArgb(255, 224, 192);
                            }
                        }

                    }
                }

                // The add button is recognised by its caption, so a group whose name is exactly
                // "+添加" would also switch the form into add mode.
                if (string.Compare(bu.Text, "+添加", true) == 0)
                {
                    this.txtGroupName.Text = string.Empty;
                    this.txtGroupName.Focus();
                    this.btnAdd.Text = "新增";

                    // Clearing the selection makes Add() empty the linked-size panel and makes
                    // BindColorValue query with an empty group id.
                    strSelectedGroupId = string.Empty;
                    strSelectedGroupName = string.Empty;
                    this.gbYesColor.Text = "已选尺码";
                    this.Add();
                    BindColorValue();
                }
                else
                {
                    this.txtGroupName.Text = bu.Text;
                    this.txtGroupName.Focus();
                    this.btnAdd.Text = "编辑";
                    bu.BackColor = Color.Tomato;
                    // Tag holds model.Id as set in BindGroupControl, and the old-name copy made
                    // below lets btnAdd_Click tell a rename apart from an unchanged name.
                    strSelectedGroupId = bu.Tag.ToString();
                    strSelectedGroupName = bu.Text;
                    oldstrSelectedGroupName = bu.Text; //赋值给OLD值
                    this.gbYesColor.Text = "尺码组:" + bu.Text + "-已选尺码";
                    this.Add();
                    BindColorValue();
                }
            }
        }
        #endregion

        #region 绑定尺码
        public void BindColorValue()
        {
            List<SpecsMaster> specsList = new List<SpecsMaster>();
            // The result depends on strSelectedGroupId, so this must be called again after every
            // change to the selection or to the links.
            specsList = SpecsBLL.GetInstance().GetSpecsNo("SZ", this.strSelectedGroupId);
            BindColorControl(specsList);
        }
        /// <summary>
        /// 绑定尺码
        /// </summary>
        /// <param name="specs"></param>
        private void BindColorControl(List<SpecsMaster> specs)
        {
            this.flowLayoutPanel2.Controls.Clear();

            decimal dh = 60;
            //添加尺码
            Button butt = new Button();
            butt.Font = new Font("黑体", 10F, FontStyle.Regular);
            butt.Width = 60;
            butt.Height = Convert.ToInt32(dh);
            butt.Click += new EventHandler(ButtColorOnClick);
            butt.BackColor = Color.FromArgb(255, 224, 192);
            butt.FlatStyle = FlatStyle.Flat;
            butt.FlatAppearance.BorderSize = 0;
            butt.Text = @"+添加";
            butt.Tag = 0;
            this.flowLayoutPanel2.Controls.Add(butt);

            if (specs == null)
            {
                return;
            }
            //sort
            specs = specs.OrderBy(a => a.SpecsCode).ToList();
            foreach (SpecsMaster spec in specs)
            {
                Button bu = new Button();
                bu.Font = new Font("黑体", 12F, FontStyle.Regular);
                bu.Width = 60;
                bu.Height = Convert.ToInt32(dh);
                bu.Click += new EventHandler(ButtColorOnClick);
                bu.BackColor = Color.FromArgb(255, 224, 192);
                bu.FlatStyle = FlatStyle.Flat;
                bu.FlatAppearance.BorderSize = 0;
                bu.Text = spec.SpecsName;
                // ButtColorOnClick passes Tag (the spec code) and Name (the spec Id) to
                // SelectColor.
                bu.Tag = spec.SpecsCode;
                bu.Name = spec.Id;
                this.flowLayoutPanel2.Controls.Add(bu);
            }
        }

        /// <summary>
        /// 尺码单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtColorOnClick(object sender, EventArgs e)
        {
            Button bu = (Button)sender;
            string strColorSpuID = string.Empty;
            string strColorSkuCode = string.Empty;


            if (bu != null)
            {
                // The add button opens the size dictionary editor modally, and the panel is
                // rebuilt only when that dialog returns OK.
                if (string.Compare(bu.Text, "+添加", true) == 0)
                {
                    //添加尺码信息
                    FrmDictionariesEdit frm = new FrmDictionariesEdit("Size") { StartPosition = FormStartPosition.CenterParent, Text = @"商品尺码" };
                    frm.ShowDialog(this);
                    if (frm.DialogResult == DialogResult.OK)
                    {
                        BindColorValue();
                    }
                }

                // A size can be linked only once a group name is selected; the add button skips
                // this check, so a new size can be created with no group selected.
                if ((string.Compare(bu.Text, "+添加", true) != 0) && (string.IsNullOrEmpty(strSelectedGroupName)))
                {
                    DrasaRiaMessageBox.ShowMsg("请选择尺码组");
                    return;
                }

                strColorSkuCode = bu.Tag.ToString();
                strColorSpuID = bu.Name;
                if (string.Compare(bu.Text, "+添加", true) != 0)
                {
                    // "Yes" either creates a link row or sets IsDelete to 0 on an existing one,
                    // and the refresh that follows moves the size into the linked panel.
                    this.SelectColor(this.strSelectedGroupId, strColorSkuCode, strColorSpuID, "Yes");
                    this.Add();
                    BindColorValue();
                }

                if (this.flowLayoutPanel2.Controls != null && this.flowLayoutPanel2.Controls.Count > 0)
                {
                    for (int i = 0; i < this.flowLayoutPanel2.Controls.Count; i++)
                    {
                        if (this.flowLayoutPanel2.Controls[i] is Button)
                        {
                            Button butt = (Button)this.flowLayoutPanel2.Controls[i];
                            if (butt != null && butt.BackColor != Color.FromArgb(255, 224, 192))
                            {
                                butt.BackColor = Color.FromArgb(255, 224, 192);
                            }
                        }

                    }
                }
                bu.BackColor = Color.Tomato;
            }
        }
        /// <summary>
        /// 根据组别和尺码选择尺码组
        /// </summary>
        /// <param name="specsGroupId"></param>
        /// <param name="colorCode"></param>
        public void SelectColor(string specsGroupId, string colorCode, string spcsId, string IsYes)
        {
            SpecsGroupRefMaster model = new SpecsGroupRefMaster();
            // An existing link is found by group id and spec code, so a size is linked to a group
            // at most once by this form and is reactivated instead of duplicated.
            SpecsGroupRefMaster modelValue = SpecsGroupRefBLL.GetInstance().GetSpecsModel(specsGroupId, colorCode);
            if (modelValue == null)
            {
                // A new row is always created active with IsDelete 0, whatever IsYes says; only
                // existing rows read the flag.
                model.ObjectState = DataState.Add;
                model.Id = Utils.GuidToStringID();
                model.StoreId = base.StoreId;
                model.SpecsGroupId = specsGroupId;
                model.SpecsCode = colorCode;
                model.IsDelete = 0;
                model.IsUpload = 0;
                model.CreatedBy = base.StaffId;
                model.CreatedTime = SysConfig.CurrentDateTimeString;
                model.SpecsId = spcsId;
            }
            else
            {
                model = modelValue;
                model.ObjectState = DataState.Update;
                // Only "NO", compared case-insensitively, marks the link deleted (1); "Yes" or any
                // other value restores it (0).
                model.IsDelete = (string.Compare(IsYes, "NO", true) == 0 ? (1) : (0));
                model.IsUpload = 0;
                model.LastUpdateBy = base.StaffId;
                model.LastUpdateTime = SysConfig.CurrentDateTimeString;
                model.SpecsId = spcsId;
            }
            bool res = SpecsGroupRefBLL.GetInstance().SaveSpecsGroupRef(model).IsSuccess;
        }
        #endregion

        #region 显示已选尺码
        /// <summary>
        /// 绑定已选尺码
        /// </summary>
        /// <param name="specs"></param>
        private void BindSelectColorControl(List<SpecsMaster> specs)
        {
            // The panel is cleared first, and unlike the other two panels no "+添加" button is
            // added, so an empty or null list leaves it blank.
            this.flowLayoutPanel3.Controls.Clear();
            if (specs == null || specs.Count <= 0)
            {
                return;
            }

            decimal dh = 60;
            /*  按尺码SKU编号正序排序 */
            specs = specs.OrderBy(p => p.SpecsCode).ToList();
            foreach (SpecsMaster spec in specs)
            {
                Button bu = new Button();
                bu.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Regular);
                bu.Width = 60;
                bu.Height = Convert.ToInt32(dh);
                bu.Click += new EventHandler(ButtSelectedColorOnClick);
                bu.BackColor = Color.FromArgb(255, 224, 192);
                bu.FlatStyle = FlatStyle.Flat;
                bu.FlatAppearance.BorderSize = 0;
                bu.Text = spec.SpecsName;
                // The spec code in Tag is what ButtSelectedColorOnClick passes to SelectColor to
                // find the link row.
                bu.Tag = spec.SpecsCode;
                this.flowLayoutPanel3.Controls.Add(bu);
            }
        }
        /// <summary>
        /// 点击尺码组显示已选尺码
        /// </summary>
        public void Add()
        {
            // With no selected group, nothing is queried and the list becomes null, which empties
            // the linked-size panel.
            listSelectedSpecs = !string.IsNullOrEmpty(this.strSelectedGroupId) ? SpecsBLL.GetInstance().GetSpecs(this.strSelectedGroupId, "SZ") : null;
            BindSelectColorControl(listSelectedSpecs);
        }
        /// <summary>
        /// 点击已选顔色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtSelectedColorOnClick(object sender, EventArgs e)
        {
            Button bu = (Button)sender;
            string strColorSpuID = string.Empty;
            string strColorSkuCode = string.Empty;
            if (bu != null)
            {
                //取消之前设置背景色
                if (this.flowLayoutPanel3.Controls != null && this.flowLayoutPanel3.Controls.Count > 0)
                {
                    for (int i = 0; i < this.flowLayoutPanel3.Controls.Count; i++)
                    {
                        if (this.flowLayoutPanel3.Controls[i] is Button)
                        {
                            Button butt = (Button)this.flowLayoutPanel3.Controls[i];
                            if (butt != null && butt.BackColor != Color.FromArgb(255, 224, 192))
                            {
                                butt.BackColor = Color.FromArgb(255, 224, 192);
                            }
                        }

                    }
                }
                bu.BackColor = Color.Tomato;
                strColorSpuID = bu.Name;
                strColorSkuCode = bu.Tag.ToString();
                // "NO" sets IsDelete to 1 on the link row, and the two refreshes that follow move
                // the size back to the right-hand panel.
                this.SelectColor(this.strSelectedGroupId, strColorSkuCode, strColorSpuID, "NO");
                this.Add();
                BindColorValue();
            }
        }

        private void btnAllAdd_Click(object sender, EventArgs e)
        {
            List<SpecsGroupRefMaster> specGroup = new List<SpecsGroupRefMaster>();
            if (string.IsNullOrEmpty(this.strSelectedGroupId))
            {
                DrasaRiaMessageBox.ShowMsg("请选择尺码组");
                return;
            }
            // The same GetSpecsNo list that fills the right-hand panel is used here, so this
            // button links everything that panel shows.
            List<SpecsMaster> specsList = SpecsBLL.GetInstance().GetSpecsNo("SZ", this.strSelectedGroupId);
            if (specsList == null || specsList.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无尺码信息");
                return;
            }
            foreach (SpecsMaster model in specsList)
            {
                SpecsGroupRefMaster specs = new SpecsGroupRefMaster();
                SpecsGroupRefMaster modelValue = SpecsGroupRefBLL.GetInstance().GetSpecsModel(this.strSelectedGroupId, model.SpecsCode);
                // New links are created active, and existing rows are reactivated with IsDelete 0;
                // all rows are then saved in a single batch.
                if (modelValue == null)
                {
                    specs.ObjectState = DataState.Add;
                    specs.Id = Utils.GuidToStringID();
                    specs.StoreId = base.StoreId;
                    specs.SpecsGroupId = this.strSelectedGroupId;
                    specs.SpecsCode = model.SpecsCode;
                    specs.IsDelete = 0;
                    specs.IsUpload = 0;
                    specs.CreatedBy = base.StaffId;
                    specs.CreatedTime = SysConfig.CurrentDateTimeString;
                    specs.SpecsId = model.Id;
                }
                else
                {
                    specs = modelValue;
                    specs.ObjectState = DataState.Update;
                    specs.IsDelete = 0;
                    specs.IsUpload = 0;
                    specs.LastUpdateBy = base.StaffId;
                    specs.LastUpdateTime = SysConfig.CurrentDateTimeString;
                    specs.SpecsId = model.Id;
                }
                specGroup.Add(specs);
            }
            bool res = SpecsGroupRefBLL.GetInstance().Save(specGroup).IsSuccess;
            // The panels are refreshed only on success, and a failed batch shows no message.
            if (res)
            {
                //已选尺码
                this.Add();
                BindColorValue();
            }
        }

        private void btnAllCal_Click(object sender, EventArgs e)
        {
            //移除全部
            List<SpecsGroupRefMaster> specGroup = new List<SpecsGroupRefMaster>();
            if (string.IsNullOrEmpty(this.strSelectedGroupId))
            {
                DrasaRiaMessageBox.ShowMsg("请选择尺码组");
                return;
            }
            // GetSpecs returns the sizes currently linked to the group, the same list Add() shows
            // on the left.
            List<SpecsMaster> specsList = SpecsBLL.GetInstance().GetSpecs(this.strSelectedGroupId, "SZ");
            if (specsList == null || specsList.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无尺码信息");
                return;
            }
            foreach (SpecsMaster model in specsList)
            {
                SpecsGroupRefMaster specs = new SpecsGroupRefMaster();
                specs = SpecsGroupRefBLL.GetInstance().GetSpecsModel(this.strSelectedGroupId, model.SpecsCode);
                // Each link is marked deleted rather than removed, so SelectColor or
                // btnAllAdd_Click can reactivate it later.
                specs.ObjectState = DataState.Update;
                specs.IsDelete = 1;
                specs.IsUpload = 0;
                specs.LastUpdateBy = base.StaffId;
                specs.LastUpdateTime = SysConfig.CurrentDateTimeString;
                specGroup.Add(specs);
            }
            bool res = SpecsGroupRefBLL.GetInstance().Save(specGroup).IsSuccess;
            if (res)
            {
                //已选尺码
                this.Add();
                BindColorValue();
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.strSelectedGroupId))
            {
                DrasaRiaMessageBox.ShowMsg("请选择需要删除的尺码组");
                return;
            }
            // A non-zero count blocks the delete before the confirmation is shown; the message
            // uses the text box contents, while the confirmation uses strSelectedGroupName.
            if (ItemSpuBLL.GetInstance().GetCounts("SZ", string.Empty, this.strSelectedGroupId) != 0)
            {
                DrasaRiaMessageBox.ShowMsg("尺码组:[" + this.txtGroupName.Text + "]已被使用,不允许删除");
                return;
            }
            if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("是否确认要删除商品尺码组:[{0}]", this.strSelectedGroupName)) == System.Windows.Forms.DialogResult.Yes)
            {
                if (SpecsGroupBLL.GetInstance().DeleteGroup(this.strSelectedGroupId).IsSuccess)
                {
                    // The name is copied here because the fields are cleared below and the log
                    // entry still needs it.
                    string strDeletedGroupName = this.strSelectedGroupName;
                    DrasaRiaMessageBox.ShowMsg("删除成功");
                    // The form returns to add mode with nothing selected, and all three panels are
                    // then rebuilt from storage.
                    this.strSelectedGroupId = string.Empty;
                    this.strSelectedGroupName = string.Empty;
                    this.txtGroupName.Text = string.Empty;
                    this.btnAdd.Text = "新增";
                    this.gbYesColor.Text = "已选尺码";
                    this.Add();
                    BindColorValue();
                    BindGroupValue();
                    //记录日志
                    DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("商品尺码组,商品尺码组:{0}删除信息成功,操作员:{1}", strDeletedGroupName, base.StaffName));
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("删除失败");
                    //记录日志
                    DrasaRia.TLog.Log.SaveLogByError(string.Format("商品尺码组,商品尺码组:{0}删除信息失败,操作员:{1}", this.strSelectedGroupName, base.StaffName));
                }
            }
        }
        #endregion
    }
}
