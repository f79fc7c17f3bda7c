/*
 * Lets the user pick colour or size specs for an item. When the form is shown, spec groups are
 * loaded either from the local SpecsBLL or, when the store runs in online mode (yunVersionData),
 * from the online API; each group becomes a UCColorSizeG in the upper panel. Picking a single
 * spec, a whole group, a search hit or a newly added spec all go through CheckedColorSize. That
 * method adds a UCColorSize chip to the lower panel and the spec to listSelectedSpecs, and each
 * removal path takes both out again so the list and the panel stay in step. The OK button only
 * sets DialogResult, so listSelectedSpecs is the outcome of the dialog.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManageUI.UCControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI.CommonFile;
using DrasaRia.TControl;
using DrasaRia.API;
using DrasaRia.SysManageUI;
using SpecsGroupMaster = DrasaRia.ItemManage.Entity.SpecsGroupMaster;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmChooseColorSize : BaseForm
    {
        /// <summary>
        /// Current selection, holding at most one entry per SpecsCode because CheckedColorSize
        /// skips codes already present; it is mirrored one-to-one by the chips in flbselected.
        /// </summary>
        public List<SpecsMaster> listSelectedSpecs { get; set; }
        public List<SpecsMaster> lstLocalSpecs { get; set; }

        /// <summary>
        /// Spec type passed to every BLL and API call; a case-insensitive match with "SZ" picks the
        /// size title, and any other value gets the colour title.
        /// </summary>
        public string strSpcsType { get; set; }

        /// <summary>
        /// Set by BindGroupValue to the Id of the first local group, or null when no group comes
        /// back.
        /// </summary>
        public string GroupId { get; set; }

        /// <summary>
        /// Scratch list that selectColudspecs clears and refills for each online group before
        /// handing it to that group's control.
        /// </summary>
        public List<SpecsMaster> lstcloubSpecs { get; set; }

        /// <summary>
        /// Every online spec from the last fetch, across all groups, with Remark holding the owning
        /// group id; it is the search source for btnSelect and uc_SelectG in online mode, and
        /// btnAdd clears it before refetching.
        /// </summary>
        public List<SpecsMaster> lstCloubSelectSpecs { get; set; }

        /// <summary>
        /// The specs in list are preselected as chips here, before Shown loads any groups, so
        /// preselection does not depend on the group data.
        /// </summary>
        public FrmChooseColorSize(string spcsType, string sGroupId,List<SpecsMaster> list)
        {
            InitializeComponent();
            lstCloubSelectSpecs = new List<SpecsMaster>();
            listSelectedSpecs = new List<SpecsMaster>();
            lstcloubSpecs = new List<SpecsMaster>();
            // Title bar and close button take the colour returned by GetColor, and white text sits
            // on top of it.
            lblTitle.ForeColor = Color.White;
            pnlTitle.BackColor = GetColor();
            btnClose.BackColor = GetColor();
            this.strSpcsType = spcsType;
            // A null or empty list preselects nothing, and entries that repeat a SpecsCode are
            // dropped by CheckedColorSize.
            if (list != null && list.Count > 0)
            {
                foreach (SpecsMaster specs in list)
                {
                    CheckedColorSize(specs);
                }
            }
            // For example, "sz" or "SZ" gives the size title, while "CL", null or anything else
            // gives the colour title.
            this.lblTitle.Text = string.Compare(strSpcsType, "SZ", true) == 0 ? "尺码选择" : "颜色选择";
        }

        #region 邦定控件数据

        /// <summary>
        /// 属性选择界面。绑定本地数据
        /// </summary>
        /// <param name="strSpcsType">列表类型。SZ为尺寸，CL为颜色</param>
        public void BindGroupValue(string strSpcsType)
        {

            // Requests page 1 with a page size of 10000, so in practice all groups of this type
            // come back in a single call.
            ResultModel<List<SpecsGroupMaster>> rusultGroup =
               SpecsGroupBLL.GetInstance().GetResultMoudle(strSpcsType, string.Empty, 10000, 1);
            // Null whenever the result, its Data or the list is empty; BindGroupControl then
            // treats it as an empty group list and just clears the panel.
            List<SpecsGroupMaster> UMaterGroup = rusultGroup != null && rusultGroup.Data != null && rusultGroup.Data.Count > 0 ? rusultGroup.Data : null;//获取尺寸组合
            GroupId = rusultGroup != null && rusultGroup.Data != null && rusultGroup.Data.Count > 0 ? rusultGroup.Data[0].Id : null;//默认尺寸
            BindGroupControl(UMaterGroup);  //绑定尺寸控件
        }

        /// <summary>
        /// 动态绑定尺寸控件
        /// </summary>
        /// <param name="UMasters">分组数据</param>
        private void BindGroupControl(List<SpecsGroupMaster> UMasters)
        {
            // Running total of specs across all groups, used afterwards to decide whether the
            // panel scrolls.
            int iCount = 0;
            // The panel is cleared first, so calling this again, as btnAdd does, rebuilds the
            // panel instead of appending.
            flpColorSizeG.Controls.Clear();
            foreach (SpecsGroupMaster group in UMasters ?? new List<SpecsGroupMaster>())
            {
                List<SpecsMaster> specsNames = SelecedSpecs(group.Id);
                int GroupCount = specsNames != null && specsNames.Count > 0 ? specsNames.Count : 0;
                iCount = iCount += GroupCount;
                // Each group control is sized from the current width of the panel.
                UCColorSizeG ucColorSize = new UCColorSizeG(flpColorSizeG.Width);
                ucColorSize.LoadData(group, specsNames);
                // Removing the handler before adding it keeps exactly one subscription; on a
                // freshly created control the removal has no effect.
                ucColorSize.Selected -= new SelectColorSizeEventHandler(uc_ColorSize_Selected);
                ucColorSize.Selected += new SelectColorSizeEventHandler(uc_ColorSize_Selected);

                ucColorSize.SelectG -= new SelectColorSizeGEventHandler(uc_SelectG);
                ucColorSize.SelectG += new SelectColorSizeGEventHandler(uc_SelectG);

                flpColorSizeG.Controls.Add(ucColorSize);
            }

            // Example: groups with 20 and 30 specs give 50, which is more than 45, so scrolling is
            // on; 45 or fewer leaves it off.
            flpColorSizeG.AutoScroll = iCount > 45 ? true : false;
        }

        /// <summary>
        /// 获取颜色/尺寸列表
        /// </summary>
        /// <param name="GroupId">组ID</param>
        /// <returns></returns>
        public List<SpecsMaster> SelecedSpecs(string GroupId)
        {
            return SpecsBLL.GetInstance().GetSpecs(GroupId, strSpcsType);
        }

        /// <summary>
        /// 查询线上的颜色或尺码
        /// </summary>
        public void selectColudspecs()
        {
            // Filled inside the delegate that FrmWaiting runs, and only read after ShowDialog
            // returns.
            apiSpecsMaster ColorOrSizeInfo = new apiSpecsMaster();
            FrmWaiting frm = new FrmWaiting(delegate(object objTmp, EventArgs args)
            {
                ColorOrSizeInfo = HttpPostBLL.getSpecsInfo(this.StoreId, strSpcsType).Data;
            }, 220, "正在获取尺码/颜色信息，请稍后...", true, true);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A message from the wait form is shown, but processing still goes on with whatever
            // result was received.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
            }

            // Counts the specs across all online groups and sets the final AutoScroll value.
            int ilist = 0;
            if (ColorOrSizeInfo != null && ColorOrSizeInfo.data != null && ColorOrSizeInfo.data.posSpecsgroupList!=null && ColorOrSizeInfo.data.posSpecsgroupList.Count > 0)
            {
                List<SpecsGroupMaster> UMaterGroup = new List<SpecsGroupMaster>();
                                
                flpColorSizeG.AutoScroll = (ColorOrSizeInfo.data.posSpecsgroupList.Count < 5 ? false : true);
               

                foreach (DrasaRia.API.posSpecsgroupMaster sGroup in ColorOrSizeInfo.data.posSpecsgroupList)
                {
                    SpecsGroupMaster specsGroup = new SpecsGroupMaster();
                    specsGroup.Id = sGroup.value;
                    specsGroup.GroupName = sGroup.label;
                    UMaterGroup.Add(specsGroup);
                    // Cleared at the start of each group, so the list only ever holds the members
                    // of the group being built.
                    lstcloubSpecs.Clear();//每处理一个分组就要先请空
                    // Members are the entries in specList whose value equals the group's value.
                    // For example, group value "G1" collects every spec whose value is "G1".
                    List<specMaster> specgroupList = ColorOrSizeInfo.data.specList.FindAll(p => p.value == specsGroup.Id);//查询相对应的尺寸组集合
                    if (specgroupList != null && specgroupList.Count > 0)
                    {
                        ilist += specgroupList.Count;
                        foreach (specMaster e in specgroupList)
                        {
                            SpecsMaster specs = new SpecsMaster();
                            specs.Id = e.specsId;//给尺寸账号赋上ID
                            specs.SpecsCode = e.specsCode;
                            specs.SpecsName = e.label;
                            // Keeping the group id in Remark is what lets uc_SelectG find a
                            // group's members in lstCloubSelectSpecs.
                            specs.Remark = e.value;
                            lstcloubSpecs.Add(specs);
                            // Added to the list for the whole fetch as well, so later searches can
                            // see specs from every group.
                            lstCloubSelectSpecs.Add(specs);
                        }
                    }
                    UCControl.UCColorSizeG ucColorSize = new UCColorSizeG(flpColorSizeG.Width);
                    ucColorSize.LoadData(specsGroup, lstcloubSpecs);
                    ucColorSize.Selected -= new SelectColorSizeEventHandler(uc_ColorSize_Selected);
                    ucColorSize.Selected += new SelectColorSizeEventHandler(uc_ColorSize_Selected);

                    ucColorSize.SelectG -= new SelectColorSizeGEventHandler(uc_SelectG);
                    ucColorSize.SelectG += new SelectColorSizeGEventHandler(uc_SelectG); //每次把对应的分组下对应的账号放入
                    flpColorSizeG.Controls.Add(ucColorSize);
                }

                // Replaces the group-count setting above. Example: 34 specs in total leaves
                // scrolling off, and 35 or more turns it on.
                flpColorSizeG.AutoScroll = ilist < 35 ? false : true;
            }
        }
        #endregion

        #region 自定义事件：UcControl
        /// <summary>
        /// 双击属性或点击属性"Ok"
        /// </summary>
        /// <param name="sender">UCControl</param>
        /// <param name="e"></param>
        public void uc_ColorSize_Selected(object sender, SelectColorSizeEventArgs e)
        {
            // The spec is rebuilt from the clicked button: Name gives Id, Tag gives SpecsCode and
            // Text gives SpecsName. A null Tag would make ToString throw.
            Button button = e.button;
            if (button != null)
            {
                SpecsMaster specs = new SpecsMaster();
                specs.Id = button.Name.ToString();
                specs.SpecsCode = button.Tag.ToString();
                specs.SpecsName = button.Text.ToString();
                CheckedColorSize(specs);
                this.txtSpecsCode.Focus();
            }
        }
        #endregion

        #region 自定义事件：已选中的属性
        /// <summary>
        /// 删除所选属性
        /// </summary>
        /// <param name="sender">属性列表</param>
        public void uc_DeleteColorSize(object sender)
        {
            // The sender is the SpecsMaster of the chip whose delete was requested.
            SpecsMaster Specs = (SpecsMaster)sender;
            if (Specs != null)
            {
                if (flbselected.Controls != null && flbselected.Controls.Count > 0)
                {
                    //移除listSpecs集合中的数据
                    for (int i = 0; i < flbselected.Controls.Count; i++)
                    {
                        if (flbselected.Controls[i] is UCControl.UCColorSize)
                        {
                            UCControl.UCColorSize UCSpecs = (UCControl.UCColorSize)flbselected.Controls[i];
                            // Chips are matched on Tag, which CheckedColorSize sets to the spec
                            // Id; every list entry with that Id is removed along with the first
                            // matching chip.
                            if (UCSpecs != null && UCSpecs.Tag.ToString() == Specs.Id)
                            {
                                listSelectedSpecs.RemoveAll(p => p.Id == Specs.Id);
                                flbselected.Controls.Remove(UCSpecs);
                                break;
                            }

                        }
                    }
                }
            }
            this.txtSpecsCode.Focus();
        }
        #endregion

        #region 自定义事件：属性方法
        /// <summary>
        /// 选中属性
        /// </summary>
        /// <param name="specs"></param>
        public void CheckedColorSize(SpecsMaster specs)
        {
            //1 判断当前属性时候被选择过，2如果没有立此选择就加入
            List<SpecsMaster> list = listSelectedSpecs.FindAll(p => p.SpecsCode == specs.SpecsCode);
            // Only a SpecsCode that is not already selected gets a chip, so selecting a spec twice
            // is a no-op, apart from moving focus back to the search box.
            if (list == null || list.Count <= 0)
            {
                UCControl.UCColorSize ucColorSize = new UCControl.UCColorSize();
                ucColorSize.LoadData(specs);
                ucColorSize.DelSpecs -= new DeleteColorSizeEventHandler(uc_DeleteColorSize);
                ucColorSize.DelSpecs += new DeleteColorSizeEventHandler(uc_DeleteColorSize);
                // Tag holds the Id, which deletion matches on, and Name holds the SpecsCode, which
                // group un-checking matches on.
                ucColorSize.Tag = specs.Id;
                ucColorSize.Name = specs.SpecsCode;
                listSelectedSpecs.Add(specs);
                flbselected.Controls.Add(ucColorSize);
            }
            this.txtSpecsCode.Focus();
        }
        /// <summary>
        /// 选中属性组下的子属性
        /// </summary>
        /// <param name="sender"></param>
        public void uc_SelectG(object sender)
        {
            // isCheck on the group says which way it was toggled: false removes every member chip
            // and true adds every member.
            SpecsGroupMaster specsG = (SpecsGroupMaster)sender;
            if (specsG != null && !string.IsNullOrEmpty(specsG.Id))
            {
                // Group members come from the online specs in online mode and from SpecsBLL in local mode.
                List<SpecsMaster> speServices = SysConfig.GetInstance().G_StoreInfo.yunVersionData ? lstCloubSelectSpecs.FindAll(p => p.Remark == specsG.Id) : SelecedSpecs(specsG.Id);
                if (speServices != null && speServices.Count > 0)
                {
                    foreach (var specs in speServices)
                    {
                        if (!specsG.isCheck)//取消选中
                        {
                            if (flbselected.Controls != null && flbselected.Controls.Count > 0)
                            {
                                for (int i = 0; i < flbselected.Controls.Count; i++)
                                {
                                    if (flbselected.Controls[i] is UCControl.UCColorSize)
                                    {
                                        UCControl.UCColorSize UCSpecs = (UCControl.UCColorSize)flbselected.Controls[i];
                                        // Matched on the chip's Name, which is the SpecsCode; both
                                        // the chip and any list entries with that code are
                                        // removed.
                                        if (UCSpecs != null && UCSpecs.Name.ToString() == specs.SpecsCode)
                                        {
                                            listSelectedSpecs.RemoveAll(p => p.SpecsCode == specs.SpecsCode);
                                            flbselected.Controls.Remove(UCSpecs);
                                            break;
                                        }

                                    }
                                }
                            }
                        }
                        else//确定
                        {
                            CheckedColorSize(specs);
                        }
                    }
                }
            }
        }
        #endregion

        #region 控件事件
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmChooseColorSize_Shown(object sender, EventArgs e)
        {
            this.txtSpecsCode.Focus();
            // Sets the placeholder hint on the search box, which is focused first so typing can
            // start right away.
            TextBoxTool.SetWatermark(this.txtSpecsCode, "输入编码/名称");
            // The store mode decides the data source. The same flag also selects the search and
            // group-toggle paths elsewhere in this form.
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
              this.selectColudspecs();//查询线上数据
            }
            else
            {
                BindGroupValue(this.strSpcsType);//查询本地数据
            }

        }

        private void btnOK_BtnClick(object sender, EventArgs e)
        {

            // On a modal form, setting DialogResult closes it and returns OK to the caller, with
            // listSelectedSpecs as the selection.
            this.DialogResult = DialogResult.OK;

        }

        private void btnCancel_BtnClick(object sender, EventArgs e)
        {
            // Closing a modal form this way leaves DialogResult as Cancel.
            this.Close();
        }



        private void btnCloer_BtnClick(object sender, EventArgs e)
        {
            // The list and the chips are cleared together so they stay matched.
            listSelectedSpecs.Clear();
            flbselected.Controls.Clear();
            this.txtSpecsCode.Focus();
        }


        private void FrmChooseColorSize_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // Draws a 1-pixel #bbbbbb border on all four sides, since the form has no border
                // of its own. Any drawing exception is swallowed.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 添加颜色，颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_BtnClick(object sender, EventArgs e)
        {
            // The add form receives the current online spec list.
            FrmColorSizeAdd Add = new FrmColorSizeAdd(this.strSpcsType, this.lstCloubSelectSpecs);
            Add.StartPosition = FormStartPosition.CenterParent;
            Add.ShowDialog(this);
            if (Add.DialogResult == DialogResult.OK)
            {
                // selectColudspecs only appends, so the panel and both online lists are cleared
                // before it is called; BindGroupControl clears the panel by itself.
                if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
                {
                    this.flpColorSizeG.Controls.Clear();//每次加载前必须先清空
                    this.lstcloubSpecs.Clear();//请空原先存在的数据
                    this.lstCloubSelectSpecs.Clear();
                    this.selectColudspecs();//查询添加的颜色或者尺寸
                }
                else
                {
                    this.BindGroupValue(this.strSpcsType);
                }
                // The new spec is selected only when the add form reports isCheck and returns a
                // spec with a non-empty code.
                if (Add.isCheck && Add.specsMaster != null && !string.IsNullOrEmpty(Add.specsMaster.SpecsCode))
                {//判断是否选中
                    this.CheckedColorSize(Add.specsMaster);
                }
            }

        }

        /// <summary>
        /// 根据编码查询属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_BtnClick(object sender, EventArgs e)
        {
            // An empty query, after trimming, does nothing and leaves the text as it is.
            string strQueryValue = this.txtSpecsCode.Text.Trim();
            if (SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                if (strQueryValue != null && !string.IsNullOrEmpty(strQueryValue))
                {
                    // The exact search matches on code or name and selects only the first hit. If
                    // nothing matches exactly, a substring search runs, again taking the first
                    // hit. For example, the query "10" with no exact match selects the first spec
                    // whose code or name contains "10".
                    List<SpecsMaster> listMaster = lstCloubSelectSpecs.FindAll(p => p.SpecsCode == strQueryValue || p.SpecsName==strQueryValue);
                    if (listMaster != null && listMaster.Count > 0)
                    {
                        this.CheckedColorSize(listMaster[0]);
                    }
                    else
                    {
                        //模糊查询:判断编码或者名称中是否包含查询的值
                        List<SpecsMaster> FuzzyListMaster = lstCloubSelectSpecs.Where(p => p.SpecsCode.Contains(strQueryValue) || p.SpecsName.Contains(strQueryValue)).ToList();
                        if (FuzzyListMaster != null && FuzzyListMaster.Count > 0)
                        {
                            this.CheckedColorSize(FuzzyListMaster[0]);
                        }
                    }
                    this.txtSpecsCode.SelectAll();
                }
            }
            else
            {
                if (strQueryValue != null && !string.IsNullOrEmpty(strQueryValue))
                {
                    // The local search asks for page 1 with a page size of 1, and a spec is
                    // selected only when exactly one row comes back, so anything other than a
                    // single match selects nothing.
                    List<SpecsMaster> lolSpecsMaster = SpecsBLL.GetInstance().GetResultMoudleExend(strSpcsType, strQueryValue,1, 1).Data;
                    if (lolSpecsMaster != null && lolSpecsMaster.Count > 0 && lolSpecsMaster.Count == 1)
                    {
                        this.CheckedColorSize(lolSpecsMaster[0]);
                    }
                    // The query text is selected so the next entry replaces it.
                    this.txtSpecsCode.SelectAll();
                }              
            }
        }

        /// <summary>
        /// F1 runs the search, F2 the add, F3 the clear, Enter confirms and Esc cancels. The
        /// handlers are called with null arguments, which none of them read.
        /// </summary>
        private void FrmChooseColorSize_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.btnSelect_BtnClick(null, null);
            }
            if (e.KeyCode == Keys.F2)
            {
                this.btnAdd_BtnClick(null, null);
            }
            if (e.KeyCode == Keys.F3)
            {
                this.btnCloer_BtnClick(null, null);
            }
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK_BtnClick(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel_BtnClick(null, null);
            }
        }
        #endregion
    }
}
