/*
 * Shows a paged grid of item records that can be filtered by a category tree, a stop-sale checkbox
 * and search text, with buttons to add, batch edit, delete and export. LoadData is the one refresh
 * path: it reads the search box, the category code in Sercha and the ItemStatus filter, asks
 * ItemSpuBLL for one page, numbers the rows and rebinds the grid and the pager. Tree selection,
 * the status checkbox, the search button, page changes and successful edit dialogs all end in a
 * call to LoadData. control, HideButton and the Shown handler hide the editing buttons depending
 * on store settings and staff rights, and none of them shows a button again. Batch edit and delete
 * map each checked grid row to the bound list by its row index.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.ItemManageUI
{
    public partial class FrmSpecificationItemList : BaseForm
    {
        /// <summary>
        /// Holds the Name of the last selected tree node, which is the category Id, or empty for
        /// the root. It is set in trv_AfterSelect.
        /// </summary>
        public string Choice = string.Empty;
        /// <summary>
        /// Category code used as the query filter by LoadData and ExportExcelTable; empty means all
        /// categories.
        /// </summary>
        public string Sercha = string.Empty;
        /// <summary>
        /// A value of 1 makes the constructor run the edit-permission check in HideButton; the
        /// value is also passed on to the edit dialog.
        /// </summary>
        public int actionType = 0;
        /// <summary>
        /// Set to true only in HideButton, so a form built with the parameterless constructor
        /// passes false to the edit dialog.
        /// </summary>
        public bool isAuthorize;
        /// <summary>
        /// "1" while the stop-sale checkbox is ticked, otherwise null or empty; LoadData and
        /// ExportExcelTable both read it.
        /// </summary>
        private string ItemStatus;
        public FrmSpecificationItemList()
        {
            InitializeComponent();
            // Runs before the pager's page-change handler is attached in the Shown handler, so the
            // first load uses the designer's page 1 and page size 20.
            LoadData();
            BindCategory();
            dgvSpeItem.RowTemplate.Height = 35;
        }
        public FrmSpecificationItemList(int actype)
        {
            InitializeComponent();
            LoadData();
            BindCategory();
            control();
            actionType = actype;
            if (actionType == 1)
            {
                HideButton();
            }
            
        }
        private void HideButton()
        {
            // Staff whose login record allows EditItems are authorized at once; other staff must
            // pass the ItemEdit rule, or the editing buttons are hidden and isAuthorize stays
            // false.
            if (!SysConfig.GetInstance().G_LoginStaff.EditItems)
            {
                if (!GetStaffRule(Authorize.ItemEdit,StaffCode))
                {
                    btnAdd.Visible = false;
                    btndel.Visible = false;
                    btnBatch.Visible = false;
                    tBtnImport.Visible = false;
                    tButton1.Visible = false;
                    return;
                }
                isAuthorize = true;
            }
            else
            {
                isAuthorize = true;
            }
        }
        /// <summary>
        /// 商品权限控制
        /// </summary>
        public void control()
        {
            //总部版本 非总部，总部登陆灰暗
            if ((SysConfig.GetInstance().G_StoreInfo.StoreVersion == StoreVersionInfo.BranchGeneral && !SysConfig.GetInstance().MainPOSClient)
                || SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {
                this.btnAdd.Visible = false;
                this.btndel.Visible = false;
                this.btnBatch.Visible = false;
                this.tBtnImport.Visible = false;
                this.tButton1.Visible = false;
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// 新增菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The ItemAppend rule is checked only when the staff's AddItem flag is set, and a
            // refusal closes nothing and opens no dialog; when the flag is not set, the dialog
            // opens without any check.
            if (SysConfig.GetInstance().G_LoginStaff.AddItem)
            {
                if (!GetStaffRule(Authorize.ItemAppend, StaffCode))
                {
                    return;
                }
            }
            Form Frm = new FrmSpecificationItemEdit(this);
            Frm.StartPosition = FormStartPosition.CenterParent;
            Frm.ShowDialog(this);
            if (Frm.DialogResult == DialogResult.OK)
            {
                // After a successful add, the grid goes back to the first page before reloading.
                pagerControl1.PageIndex = 1;
                LoadData();
            }
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder ids = new StringBuilder();
                // Grid row i is taken to be lis[i], so the checked rows are read in the bound
                // list's order.
                List<ItemSpuMaster> lis = new List<ItemSpuMaster>(dgvSpeItem.DataSource as BindingCollection<ItemSpuMaster>);
                for (int i = 0; i < dgvSpeItem.RowCount; i++)
                {
                    if (Convert.ToBoolean((dgvSpeItem.Rows[i].Cells["dgvCheckBox"] as DataGridViewCheckBoxCell).Value))
                    {
                        var dic = lis[i];
                        if (dic == null) continue;
                        ids.Append(string.Format("{0},", dic.Id));
                    }
                }
                // The trailing comma is cut off, so "12,15," becomes "12,15"; with nothing checked
                // the result is empty.
                string Ids = !string.IsNullOrEmpty(ids.ToString()) ? ids.ToString().Substring(0, ids.Length - 1) : string.Empty;
                // With no row checked the builder is empty and Split gives [""], so the user must
                // confirm editing every item, and an empty Ids string goes to the batch form.
                if (string.IsNullOrEmpty(ids.ToString().Split(',')[0].ToString()))
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认编辑所有商品信息", "确认") != DialogResult.Yes)
                    {
                        return;
                    }
                }
                Form Frm = new FrmDiscriptionBatch(Ids, "Bake");
                Frm.StartPosition = FormStartPosition.CenterParent;
                Frm.ShowDialog();
                if (Frm.DialogResult == DialogResult.OK)
                {
                    pagerControl1.PageIndex = 1;
                    LoadData();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(string.Format("商品资料:操作人员：{0},批量编辑商品资料失败，错误码：{1}", StaffName, ex.ToString()));
            }
        }

        /// <summary>
        /// 删除菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btndel_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder ids = new StringBuilder();
                List<ItemSpuMaster> lis = new List<ItemSpuMaster>(dgvSpeItem.DataSource as BindingCollection<ItemSpuMaster>);
                for (int i = 0; i < dgvSpeItem.RowCount; i++)
                {
                    if (Convert.ToBoolean((dgvSpeItem.Rows[i].Cells["dgvCheckBox"] as DataGridViewCheckBoxCell).Value))
                    {
                        var dic = lis[i];
                        if (dic == null) continue;
                        ids.Append(string.Format("{0},", dic.SpuCode));
                        // Every checked item is checked for stock before anything is deleted, and
                        // the first one with a non-null stock record stops the whole delete with a
                        // message.
                        ItemMaster tModel = ItemSpuBLL.GetInstance().GetItemStock(dic.SpuCode);
                        if (tModel!=null)
                        {
                            DrasaRiaMessageBox.ShowMsg("商品编号[" + dic.SpuCode + "]的商品[" + tModel.ItemCode + "]存在不为零库存,不允许删除");
                            return;
                        }
                    }
                }
                //去掉最后一个逗号
                string Ids = string.IsNullOrEmpty(ids.ToString()) ? string.Empty : ids.ToString().Substring(0, ids.Length - 1);
                // The split uses the string that still has its trailing comma, so "A01,A02," gives
                // ["A01","A02",""]; the loop below skips the empty last entry.
                var IdsArry = ids.ToString().Split(',');
                if (string.IsNullOrEmpty(IdsArry[0].ToString()))
                {
                    DrasaRiaMessageBox.ShowMsg("请选择需要删除的数据", "商品");
                    return;
                }
                ResultModel<string> result = null;
                if (DrasaRiaMessageBox.ShowConfirmMsg("是否确认要删除商品资料", "确认") == DialogResult.Yes)
                {
                    for (int i = 0; i < IdsArry.Count(); i++)
                    {
                        if (!string.IsNullOrEmpty(IdsArry[i].ToString()))
                        {
                            // Each code is deleted in its own call, and only the last call's
                            // result is kept for the success or failure message.
                            result = SpuCommealBLL.GetInstance().DelteItem(IdsArry[i]);
                        }
                    }
                    if (result.IsSuccess)
                    {
                        //商品有变动
                        SysConfig.GetInstance().ItemChange = true;
                        DrasaRiaMessageBox.ShowMsg("删除成功！");
                        Log.SaveLogByBusiness(string.Format("商品资料:操作人员：{0},删除商品资料成功，商品编号：{1}", StaffName, ids.ToString()));
                        LoadData();
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("删除失败！");
                        Log.SaveLogByBusiness(string.Format("商品资料:操作人员：{0},删除商品资料失败，商品编号：{1}", StaffName, ids.ToString()));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByBusiness(string.Format("商品资料:操作人员：{0},删除商品资料失败，商品编号：{1}", StaffName, ex.ToString()));
            }

        }

        private void tBtnExport_Click(object sender, EventArgs e)
        {
                ExportExcelTable(false);
        }

        private void tBtnExportAll_Click(object sender, EventArgs e)
        {
                ExportExcelTable(true);
        }
        //绑定数据
        public void LoadData()
        {//调整行高度
            dgvSpeItem.RowTemplate.Height = 35;
            string Filter = txtSeach.Text.Trim();

            string CateCode = Sercha;
            string ItemStatus = this.ItemStatus;
            var GosInfo = ItemSpuBLL.GetInstance().GetResultMoudle(Filter, CateCode, ItemStatus, pagerControl1.PageSize, pagerControl1.PageIndex);

            // This is the row offset of the page: for page 3 with size 20 it is 40, so the rows
            // are numbered 41 to 60.
            int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
            int nSeq = 1;
            var bcDataType = new BindingCollection<ItemSpuMaster>(GosInfo.Data);
            bcDataType.DefaultSortItem = "SpuCode";
            // Numbers are given in the collection's order, counting on from the page offset.
            bcDataType.ToList().ForEach(p => p.LineNo = sPageNo + nSeq++);
            dgvSpeItem.DataSource = bcDataType;
            // The pager gets the total record count, not the page's count, so it can work out the
            // number of pages.
            pagerControl1.DrawControl(GosInfo.TTLCount);
        }
        private void BindCategory()
        {
            //类别树
            //读取类别
            TreeNode parNode = new TreeNode();
            // The root has an empty Name and no Tag; trv_AfterSelect knows it by its text and
            // clears the category filter.
            parNode.Name = string.Empty;
            parNode.Text = "所有类别";
            trv.Nodes.Add(parNode);
            // All categories are fetched as a single page of up to 100000 rows, and then the tree
            // is built in memory.
            var Result = CategoryBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, 100000, 1);
            var li = Result.Data;
            // Top-level categories are the ones whose PId is "0".
            Bind(parNode, li, "0");// 绑定
            trv.Nodes[0].Expand();   //绑定完之后 将ROOT展开
        }
        /// <summary>
        ///（递归）树加载节点
        /// </summary>
        /// <param name="parNode">父节点</param>
        /// <param name="list">数据源</param>
        /// <param name="nodeId">节点ID</param>
        private void Bind(TreeNode parNode, List<CategoryMaster> list, string nodeId)
        {
            // The children of a node are the entries whose PId equals its Id, ordered by creation
            // time; each child then recurses with its own Id.
            var ls = list.FindAll(t => t.PId == nodeId.ToString()).OrderBy(t => t.CreatedTime);
            if (ls != null && ls.Count() > 0)
            {
                foreach (CategoryMaster tModel in ls)
                {
                    TreeNode treeNode = new TreeNode();  //实例节点
                    // Name keeps the category Id, and Tag keeps the CateCode that is used as the
                    // filter.
                    treeNode.Name = tModel.Id.ToString();
                    treeNode.Tag = tModel.CateCode;
                    treeNode.Text = tModel.CateName;
                    parNode.Nodes.Add(treeNode);  //添加节点
                    Bind(treeNode, list, tModel.Id);   //递归
                }
            }
        }

        /// <summary>
        /// The purchase price column is shown only when "9000" appears in the staff's
        /// CommonCommission list. For "1000,9000", the loop hides it at 1000, then shows it at 9000
        /// and stops.
        /// </summary>
        private void SetDisplayCloumn()
        {
            //判断业务员
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                foreach (string i in SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(','))
                {
                    if (i == "9000")
                    {
                        //标准列
                        dgvSpeItem.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = true;
                        break;
                    }
                    else
                    {
                        dgvSpeItem.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = false;
                    }
                }
            }
            else
            {
                dgvSpeItem.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = false;
            }
            //判断加盟店
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                foreach (string substore in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    // Each entry is a code and a flag split on ':'.
                    var relate = substore.Split(':');
                    if (relate[0] == "9000")
                    {
                        if (relate[1] != "1")
                        {
                            dgvSpeItem.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = false;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 导出表格
        /// </summary>
        /// <param name="isAll"></param>
        private void ExportExcelTable(bool isAll)
        {
            DataTable ExportTable = new DataTable();
            if (isAll)
            {
                // Exporting all rows asks for page 1 with int.MaxValue as the page size, and
                // numbering starts at 1.
                ExportTable = ItemSpuBLL.GetInstance().GetResultDataTable(txtSeach.Text.Trim(), Sercha, ItemStatus, int.MaxValue, 1);
                Utils.CountTableAddLineNo(ExportTable, "LineNo", 1, 0);
            }
            else
            {
                ExportTable = ItemSpuBLL.GetInstance().GetResultDataTable(txtSeach.Text.Trim(), Sercha, ItemStatus, pagerControl1.PageSize, pagerControl1.PageIndex);
                // The numbering starts where the page starts: page 2 with size 20 starts at 21,
                // which matches LoadData.
                Utils.CountTableAddLineNo(ExportTable, "LineNo", pagerControl1.PageSize * (pagerControl1.PageIndex - 1) + 1, 0);
            }
            ExcelRenderXLSX.ExportExcel(ExportTable, dgvSpeItem, new string[] { "", "dgvBtnUpdate" }, "商品资料");
           
        }


        private void dgvSpeItem_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Only the edit link column has the DataPropertyName "dgvBtnUpdate", and the match
            // ignores case.
            if (string.Compare(dgvSpeItem.Columns[e.ColumnIndex].DataPropertyName, "dgvBtnUpdate", true) == 0)
            {
                var list = new List<ItemSpuMaster>(dgvSpeItem.DataSource as BindingCollection<ItemSpuMaster>);
                if (list != null && list.Count > 0)
                {
                    // The edit dialog gets the item at the clicked row index, with actionType and
                    // isAuthorize.
                    Form Frm = new FrmSpecificationItemEdit(list[e.RowIndex],actionType,isAuthorize);
                    Frm.StartPosition = FormStartPosition.CenterParent;
                    Frm.ShowDialog(this);
                    if (Frm.DialogResult == DialogResult.OK)
                    {
                        LoadData();
                    }
                }
            }
        }

        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void trv_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // A new category always restarts at page 1.
            pagerControl1.PageIndex = 1;
            // The root node maps to an empty filter; a node with a Tag uses its CateCode instead
            // of its Name.
            var seach = e.Node.Text == "所有类别" ? string.Empty : e.Node.Name;  //为根节点
            if (e.Node.Tag != null)
            {
                seach = e.Node.Tag.ToString();
            }
            this.Sercha = seach;
            Choice = e.Node.Name.ToString();
            LoadData();
        }

        private void FrmSpecificationItemList_Shown(object sender, EventArgs e)
        {
            TextBoxTool.SetWatermark(txtSeach, "商品条码/名称/全名/拼音码");
            // The page-change reload is attached here, once the form is first shown.
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_OnPageChanged);
            // In the cloud version, when a store code and an API user id exist, editing is blocked
            // by hiding the buttons and the edit link column.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull&&!string.IsNullOrEmpty(APICommonData.GetInstance().userId)
                &&SysConfig.GetInstance().G_StoreInfo.yunVersionData)
            {//云版，修改权限控制                
                this.btnAdd.Visible = false;
                this.btndel.Visible = false;
                this.btnBatch.Visible = false;
                this.tBtnImport.Visible = false;
                this.tButton1.Visible = false;
                dgvSpeItem.Columns["dgvBtnUpdate"].Visible = false;
            }
            SetDisplayCloumn();
        }

        private void ckbNo_Click(object sender, EventArgs e)
        {
            // A ticked box filters on status "1", and an unticked box removes the status filter.
            // The page index is kept as it is.
            ItemStatus = ckbNo.Checked == true ? "1" : string.Empty;
            LoadData();
        }

        private void chbChoose_Click(object sender, EventArgs e)
        {
            // This ticks or clears the checkbox cell of every row on the current page.
            if (chbChoose.Checked)
            {
                for (int i = 0; i < dgvSpeItem.RowCount; i++)
                {
                    dgvSpeItem.Rows[i].Cells["dgvCheckBox"].Value = true;
                }
            }
            else
            {
                for (int i = 0; i < dgvSpeItem.RowCount; i++)
                {
                    dgvSpeItem.Rows[i].Cells["dgvCheckBox"].Value = false;
                }
            }
        }
    }
}
