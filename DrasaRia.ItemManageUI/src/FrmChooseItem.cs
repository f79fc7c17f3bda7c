/*
 * Lets the user find item master records by text, by a category, brand or vendor tree node, and
 * page by page, then returns the chosen records in ReturnItemList with DialogResult.OK. The
 * constructor parses a type string into ItemType, ItemName and itemCode, and ItemType picks which
 * query LoadData runs. Tree selection stores its filter in Sercha and otype, and every later
 * search, page change and tree click passes those two fields back into LoadData. Checkbox clicks
 * add to ReturnItemList across pages, while a double-click or the 'r' key replaces it with one
 * record and closes the dialog. The pager handler is only attached in Shown, so page changes
 * reload data only after the form is displayed.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace DrasaRia.ItemManageUI
{
    public partial class FrmChooseItem : BaseForm
    {
        /// <summary>
        /// Records picked so far; deduplicated by ItemCode in the checkbox handlers, and replaced
        /// by a single record on double-click or 'r'.
        /// </summary>
        public List<ItemMaster> ReturnItemList { get; set; }
        /// <summary>
        /// Filter code taken from the selected tree node (CateCode or node Name), passed to every
        /// query together with otype, the combo text naming the filter kind.
        /// </summary>
        public string Sercha = string.Empty;
        public string otype = string.Empty;
        private string ItemType;

        private string ItemName;

        /// <summary>
        /// Third '+'-separated segment of the constructor's type string; only used by the G1 query.
        /// </summary>
        public string itemCode;
        public string actionType = "";
        public string strWhere = string.Empty;

        /// <summary>
        /// Type has the form "kind+name+code"; for example "G1+Scarf+123" gives ItemType "G1",
        /// ItemName "Scarf" and itemCode "123", while a bare "N" sets ItemType "N" and leaves both
        /// others unset. "clothing" in any case is kept whole, and null or empty leads LoadData to
        /// its default branch.
        /// </summary>
        public FrmChooseItem(string Type, string nameOrCode)
        {

            InitializeComponent();
            ReturnItemList = new List<ItemMaster>();
            this.strWhere = nameOrCode;
            this.txtSeach.Text = nameOrCode;
            if (!string.IsNullOrEmpty(Type) && string.Compare(Type, "clothing", true) != 0)//如果是服装的话不走
            {
                // Without a '+', Split returns the whole string as one element, so Str[0] is
                // always present.
                string[] Str = Type.ToString().Split('+');
                if (Str.Length > 1)
                {
                    this.ItemName = Str[1].ToString();
                    this.itemCode = Str.Length > 2 && Str[2] != null ? Str[2].ToString() : string.Empty;
                }
                Type = Str[0].ToString();

                // "NP" shows the exact-barcode checkbox and then behaves as "N" in LoadData.
                if (string.Compare(Type, "NP", true) == 0)
                {
                    this.chb.Visible = true;
                    Type = "N";
                }
            }

            else if (!string.IsNullOrEmpty(Type) && string.Compare(Type, "clothing", true) == 0)
                this.ItemType = Type;

            this.ItemType = Type;
            this.txtSeach.Focus();
            this.dgvItem.RowTemplate.Height = 30;
        }

        public List<PromItemMaster> PromItemList { get; set; }

        public List<PurchaseDetailMaster> PurchaseDetailList { get; set; }

        public List<StockAdjItemMaster> StockAdjItemList { get; set; }

        public List<STKOutInDetailMaster> STKOutInDetailList { get; set; }

        #region 搜索
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search text changes the result set, so paging restarts at the first page
            // before querying.
            pagerControl1.PageIndex = 1;
            LoadData(txtSeach.Text.Trim(), Sercha, otype);//查询商品基础信息
        }

        /// <summary>
        /// Builds the grid from one of several queries chosen by ItemType and the exact-barcode
        /// checkbox, then redraws the pager from ResultData.TTLCount.
        /// </summary>
        private void LoadData(string nameOrCode, string IitemParm, string otype)//查询数据
        {
            List<ItemMaster> itemList = new List<ItemMaster>();
            ResultModel<List<ItemMaster>> ResultData = new ResultModel<List<ItemMaster>>();
            if (!string.IsNullOrEmpty(ItemType) && string.Compare(ItemType, "clothing", true) == 0)
            {

                ResultData = ItemBLL.getInstance()
                                                .GetItemResultMoudleColoth(nameOrCode, string.Empty, string.Empty,
                                                                               string.Empty, IitemParm, otype, pagerControl1.PageSize, pagerControl1.PageIndex);
                itemList = ResultData.Data;
            }
            else
            {
                // Exact mode needs the checkbox both visible and ticked, and it is visible only
                // when the constructor received "NP".
                if (chb.Checked && chb.Visible)
                {
                    // A single hit with an ItemCode becomes the whole list; ResultData keeps the
                    // empty model created above, so the pager is drawn from its TTLCount, not from
                    // this one hit.
                    var itemMaster = ItemBLL.getInstance().GetModelByMultiCode(nameOrCode, string.Empty);
                    if (itemMaster != null && !string.IsNullOrEmpty(itemMaster.ItemCode))
                    {
                        nameOrCode = itemMaster.ItemCode;
                        itemList.Add(itemMaster);
                    }
                    else if (!string.IsNullOrEmpty(ItemType) && ItemType == "N")//正价商品
                    {
                        ResultData = ItemBLL.getInstance()
                                   .GetItemResultMoudle(nameOrCode, ItemType, "Yes", string.Empty, IitemParm, otype, pagerControl1.PageSize, pagerControl1.PageIndex);
                        itemList = ResultData.Data;
                    }
                }
                else
                {
                    // When the multi-code lookup finds an item, its ItemCode replaces the typed
                    // text before the paged query runs.
                    var itemMaster = ItemBLL.getInstance().GetModelByMultiCode(nameOrCode, string.Empty);
                    if (itemMaster != null)
                    {
                        nameOrCode = itemMaster.ItemCode;
                    }
                    // N passes "Yes" as the third argument, S and G pass "No"; each of these
                    // queries filters on ItemType itself.
                    if (!string.IsNullOrEmpty(ItemType) && ItemType == "N")//正价商品
                    {
                        ResultData = ItemBLL.getInstance()
                                   .GetItemResultMoudle(nameOrCode, ItemType, "Yes", string.Empty, IitemParm, otype, pagerControl1.PageSize, pagerControl1.PageIndex);
                        itemList = ResultData.Data;
                    }
                    else if (!string.IsNullOrEmpty(ItemType) && ItemType == "S")//特价商品
                    {
                        ResultData = ItemBLL.getInstance()
                                    .GetItemResultMoudle(nameOrCode, ItemType, "No", string.Empty, IitemParm, otype, pagerControl1.PageSize, pagerControl1.PageIndex);
                        itemList = ResultData.Data;
                    }
                    else if (!string.IsNullOrEmpty(ItemType) && ItemType == "G")//赠品
                    {
                        ResultData = ItemBLL.getInstance()
                                   .GetItemResultMoudle(nameOrCode, ItemType, "No", string.Empty, IitemParm, otype, pagerControl1.PageSize, pagerControl1.PageIndex);
                        itemList = ResultData.Data;
                    }
                    else if (!string.IsNullOrEmpty(ItemType) && ItemType == "G1")//买赠活动赠品
                    {
                        // G1 queries kind "G" and narrows it with itemCode from the constructor.
                        ResultData = ItemBLL.getInstance().GetItemResultMoudle(nameOrCode, "G", "No", itemCode, IitemParm, otype, pagerControl1.PageSize, pagerControl1.PageIndex);
                        dgvItem.DataSource = ResultData.Data;
                        itemList = ResultData.Data;
                    }
                    else
                    {
                        ResultData = ItemBLL.getInstance()
                                     .GetItemResultMoudle(nameOrCode, string.Empty, string.Empty, string.Empty, IitemParm, otype, pagerControl1.PageSize, pagerControl1.PageIndex);
                        // Only records with IsEnjoyVIPPrice "1" are shown, while the pager below
                        // still receives the TTLCount of the unfiltered query.
                        itemList = ResultData.Data.FindAll(p => p.IsEnjoyVIPPrice == "1");
                    }

                }
            }
            // For this trade type the rows are sorted by SpuCode, then Color, then SizeOrderBy, so
            // the variants of one SpuCode sit together in size order.
            if (SysConfig.GetInstance().TradeType == TradeTypeEnum.RuanKu_Survey && itemList != null)
            {
                dgvItem.DataSource = itemList.OrderBy(p => p.SpuCode).ThenBy(p => p.Color).ThenBy(p => p.SizeOrderBy).ToList();
            }
            else if (itemList != null)
            {
                dgvItem.DataSource = itemList;
            }
            else
            {
                dgvItem.DataSource = null;
            }
            // DrawControl takes the total record count; together with PageSize 20 it determines
            // how many pages the pager offers.
            pagerControl1.DrawControl(ResultData.TTLCount);
        }

        #endregion 搜索

        #region 绑定左边数据
        /// <summary>
        /// The root node has an empty Name, so selecting it gives an empty filter code; only the
        /// first page of up to 1000 brands is loaded.
        /// </summary>
        public void BindBrand()
        {
            var treeNode = new TreeNode();
            treeNode.Name = string.Empty;
            treeNode.Text = "所有品牌";
            tvwoption.Nodes.Add(treeNode);
            List<BrandsMaster> brandList = BrandsBLL.getInstance().GetResultMoudle(string.Empty, 1000, 1).Data;
            foreach (BrandsMaster brand in brandList)
            {
                TreeNode trNode = new TreeNode();
                trNode.Name = brand.Id.ToString();
                trNode.Text = brand.BrandName;
                treeNode.Nodes.Add(trNode);
            }
            tvwoption.ExpandAll();
        }

        /// <summary>
        /// Same layout as BindBrand: a root with an empty Name and one child per vendor whose Name
        /// is the vendor Id, from at most 1000 vendors.
        /// </summary>
        public void BindVendor()
        {
            var treeNode = new TreeNode();
            treeNode.Name = string.Empty;
            treeNode.Text = "所有供应商";
            tvwoption.Nodes.Add(treeNode);
            List<VendorMaster> vendorList = VendorBLL.getInstance().GetResultMoudle(string.Empty, 1000, 1).Data;
            foreach (VendorMaster vendor in vendorList)
            {
                TreeNode trNode = new TreeNode();
                trNode.Name = vendor.Id.ToString();
                trNode.Text = vendor.VendorName;
                treeNode.Nodes.Add(trNode);
            }
            tvwoption.ExpandAll();
        }

        public void BindCategory()
        {
            var treeNode = new TreeNode();
            treeNode.Name = string.Empty;
            treeNode.Text = "所有类别";
            tvwoption.Nodes.Add(treeNode);
            // Page size 100000 on page 1 loads the categories in a single call; Bind then nests
            // them starting from the PId "0" level.
            List<CategoryMaster> categoryList = CategoryBLL.getInstance().GetResultMoudle(string.Empty, string.Empty, 100000, 1).Data;
            Bind(treeNode, categoryList, "0");
            tvwoption.Nodes[0].Expand();
        }

        /// <summary>
        /// Recursively adds the children of nodeId under parNode; categories not reachable from PId
        /// "0" never appear in the tree.
        /// </summary>
        private void Bind(TreeNode parNode, List<CategoryMaster> list, string nodeId)
        {
            // Id is compared as a string, so the default string ordering puts "10" before "9".
            var categoryMasters = list.FindAll(t => t.PId == nodeId.ToString()).OrderBy(t => t.Id);
            if (categoryMasters != null && categoryMasters.Count() > 0)
                foreach (var c in categoryMasters)
                {
                    TreeNode subNode = new TreeNode();
                    // Name holds the category Id and Tag holds CateCode; tvwoption_AfterSelect
                    // reads Tag in preference to Name.
                    subNode.Name = c.Id.ToString();
                    subNode.Text = c.CateName;
                    subNode.Tag = c.CateCode;
                    parNode.Nodes.Add(subNode);
                    Bind(subNode, list, c.Id);
                }

        }
        #endregion

        /// <summary>
        /// Resets paging to page 1, turns the clicked node into Sercha and otype, and reloads the
        /// grid with the current search text.
        /// </summary>
        private void tvwoption_AfterSelect(object sender, TreeViewEventArgs e)
        {
            pagerControl1.PageIndex = 1;
            // Brand and vendor nodes carry no Tag, so their code stays the node Name (the Id);
            // root nodes have an empty Name, which yields an empty code.
            string code = e.Node.Text == "所有品牌" ? string.Empty : e.Node.Name;
            if (cmbOption.Text == "类别")
            {
                //点击类别查询数据时，直接使用类别的CateCode进行模糊查询
                if (e.Node.Tag != null)
                {
                    // Category nodes send their CateCode, which the query matches loosely
                    // according to the comment above.
                    code = e.Node.Tag.ToString();
                }
                otype = cmbOption.Text;
            }
            else if (cmbOption.Text == "品牌")
            {
                if (e.Node.Tag != null)
                {
                    code = e.Node.Tag.ToString();
                }
                otype = cmbOption.Text;
            }
            else if (cmbOption.Text == "供应商")
            {
                if (e.Node.Tag != null)
                {
                    code = e.Node.Tag.ToString();
                }
                otype = cmbOption.Text;
            }
            Sercha = code;
            LoadData(this.txtSeach.Text, Sercha, otype);
        }

        /// <summary>
        /// Rebuilds the tree for the chosen filter kind; any text other than the brand and category
        /// names falls through to vendors.
        /// </summary>
        private void cmbOption_SelectedIndexChanged(object sender, EventArgs e)
        {
            tvwoption.Nodes.Clear();
            if (this.cmbOption.Text == "品牌") BindBrand();
            else if (this.cmbOption.Text == "类别") BindCategory();
            else BindVendor();
        }

        /// <summary>
        /// Accepts whatever the checkboxes have collected in ReturnItemList.
        /// </summary>
        private void btnaffirm_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs the first query with empty Sercha and otype, after the category tree and combo are
        /// bound, and applies column visibility after the grid has data.
        /// </summary>
        private void FrmChooseItem_Load(object sender, EventArgs e)
        {
            this.txtSeach.Focus();
            TextBoxTool.SetWatermark(this.txtSeach, "条码/名称/货号/拼音码");
            BindCategory();
            BindromotionType();
            LoadData(this.txtSeach.Text.Trim(), Sercha, otype);
            SetDisplayCloumn();
        }

        /// <summary>
        /// 设置进货价是否显示
        /// </summary>
        private void SetDisplayCloumn()
        {
            // CommonCommission is a comma-separated list of codes, and the purchase price column
            // is visible only if "9000" is among them. For "100,9000" the loop hides the column at
            // "100", then shows it at "9000" and stops.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] commissionsArr = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                foreach (var item in commissionsArr)
                {
                    if (item == "9000")
                    {
                        this.dgvItem.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = true;
                        break;
                    }
                    else
                    {
                        this.dgvItem.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = false;
                    }
                }
            }
            else
            {
                // An empty or null code list always hides the purchase price column.
                this.dgvItem.Columns["purchasePriceDataGridViewTextBoxColumn"].Visible = false;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Subscribing here rather than in the constructor means page events raised before the form
        /// is shown reach no handler.
        /// </summary>
        private void FrmChooseItem_Shown(object sender, EventArgs e)
        {
            pagerControl1.OnPageChanged += new System.EventHandler(this.pagerControl1_OnPageChanged);
        }

        /// <summary>
        /// 分页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            // Reloads the new page, then ticks rows whose ItemCode is already in ReturnItemList,
            // so selections made on earlier pages stay visible.
            LoadData(this.txtSeach.Text.Trim(), Sercha, otype);

            for (int rowIndex = 0; rowIndex < dgvItem.RowCount; rowIndex++)
            {
                var itemCode = dgvItem.Rows[rowIndex].Cells["ItemCode"].Value.ToString();
                var ItemObj = ReturnItemList.FindAll(p => p.ItemCode == itemCode);
                if (ItemObj != null && ItemObj.Count > 0)
                {
                    (dgvItem.Rows[rowIndex].Cells["dgvCheckBox"] as DataGridViewCheckBoxCell).Value = true;
                }
            }
        }

        private void txtSeach_KeyDown(object sender, KeyEventArgs e)
        {
            // 回车查询商品列表
            if (e.KeyCode == Keys.Return)
            {
                // Enter behaves like the search button, including the reset to page 1.
                this.btnSearch_Click(null, null);
            }
        }

        /// <summary>
        /// Fills the filter combo with three options; the handlers compare the displayed TypeName,
        /// and the Ids A, B and C are not read anywhere in this form.
        /// </summary>
        public void BindromotionType()
        {
            //为下拉列表添加数据

            IList<type> ts = new List<type>();
            type t = new type();
            t.Id = "A";
            t.TypeName = "类别";
            type t2 = new type();
            t2.Id = "B";
            t2.TypeName = "品牌";
            type t3 = new type();
            t3.Id = "C";
            t3.TypeName = "供应商"; ;
            ts.Add(t);
            ts.Add(t2);
            ts.Add(t3);
            cmbOption.DataSource = ts;
            cmbOption.ValueMember = "Id";
            cmbOption.DisplayMember = "TypeName";
        }

        /// <summary>
        /// Value/display pair bound to the filter combo through ValueMember and DisplayMember.
        /// </summary>
        public class type
        {
            public string Id { get; set; }

            public string TypeName { get; set; }
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void chbChoose_CheckedChanged(object sender, EventArgs e)
        {
            // Row index is used as the list index, so grid rows must keep the same order as the
            // bound List<ItemMaster>.
            var ItemList = dgvItem.DataSource as List<ItemMaster>;
            if (chbChoose.Checked)
            {
                // Ticks every row on the current page and adds each item whose ItemCode is not yet
                // collected, so items chosen on other pages are kept.
                for (int rowIndex = 0; rowIndex < dgvItem.RowCount; rowIndex++)
                {
                    dgvItem.Rows[rowIndex].Cells["dgvCheckBox"].Value = true;
                    var ItemObj = ItemList[rowIndex];
                    var hasExist = ReturnItemList.FindAll(p => p.ItemCode == ItemObj.ItemCode);
                    if (hasExist == null || hasExist.Count <= 0)
                    {
                        ReturnItemList.Add(ItemObj);
                    }
                }
            }
            else
            {
                // Unticking removes only the items on the current page, one entry per ItemCode,
                // and leaves selections from other pages.
                for (int rowIndex = 0; rowIndex < dgvItem.RowCount; rowIndex++)
                {
                    dgvItem.Rows[rowIndex].Cells["dgvCheckBox"].Value = false;
                    var ItemObj = ItemList[rowIndex];
                    var removeIndex = ReturnItemList.FindIndex(p => p.ItemCode == ItemObj.ItemCode);
                    if (removeIndex >= 0)
                        ReturnItemList.RemoveAt(removeIndex);
                }
            }

            this.lblText.Text = string.Format("已选中{0}条", ReturnItemList.Count);
        }

        /// <summary>
        /// 双击选择商品
        /// </summary>
        private void dgvItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, which holds no item.
            if (e.RowIndex < 0)
                return;
            var ItemList = dgvItem.DataSource as List<ItemMaster>;
            // A double-click discards any checkbox selections and returns exactly one item.
            ReturnItemList = new List<ItemMaster>();
            ItemMaster selectedItem = ItemList[e.RowIndex];
            // Refuses an item whose ItemCode, compared case-insensitively, is already in
            // PromItemList, and leaves ReturnItemList empty with the dialog open.
            if (PromItemList != null && selectedItem != null && PromItemList.Find(p => string.Compare(p.ItemCode, selectedItem.ItemCode, true) == 0) != null)
            {
                DrasaRiaMessageBox.ShowMsg("不允许选择重复商品:" + (selectedItem.ItemName ?? ""));
                return;
            }
            ReturnItemList.Add(ItemList[e.RowIndex]);
            this.DialogResult = DialogResult.OK;
        }
        private void dgvItem_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void dgvItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing 'r' in the grid returns the current row alone, like a double-click but
            // without the PromItemList check.
            if (e.KeyChar == 'r')
            {
                DataGridView dgv = sender as DataGridView;
                DataGridViewCell Cell = dgv.CurrentCell;
                if (dgv.CurrentRow != null && dgvItem.CurrentCell.RowIndex > -1)
                {
                    var ItemList = dgvItem.DataSource as List<ItemMaster>;
                    ReturnItemList = new List<ItemMaster>();

                    var index = dgvItem.CurrentCell.RowIndex;
                    var isChecked = Convert.ToBoolean((dgvItem.Rows[index].Cells["dgvCheckBox"] as DataGridViewCheckBoxCell).Value);
                    var selectedItem = ItemList[index];

                    ReturnItemList.Add(ItemList[index]);
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void FrmChooseItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow in the search box moves focus into the grid and selects its first row, if
            // there is one.
            if (e.KeyCode == Keys.Down)
            {
                if (txtSeach.Focused == true)
                {
                    dgvItem.Select();
                    this.txtSeach.TabStop = false;
                    if (dgvItem.RowCount > 0)
                        dgvItem.Rows[0].Selected = true;
                }
            }
        }

        private void dgvItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                // Column 0 is the checkbox column, and the row index is again taken as the index
                // into the bound list.
                var ItemList = dgvItem.DataSource as List<ItemMaster>;
                // During a content click the cell Value is not yet committed, so
                // EditedFormattedValue gives the state the click just toggled to.
                var isChecked = Convert.ToBoolean((dgvItem.Rows[e.RowIndex].Cells["dgvCheckBox"]).EditedFormattedValue.ToString());
                var ItemObj = ItemList[e.RowIndex];
                if (isChecked)
                {
                    // Returning early on a duplicate or a missing entry also skips the label
                    // update, since the count has not changed.
                    var hasExist = ReturnItemList.FindAll(p => p.ItemCode == ItemObj.ItemCode);
                    if (hasExist != null && hasExist.Count > 0)
                    {
                        return;
                    }
                    ReturnItemList.Add(ItemObj);
                }
                else
                {
                    var removeIndex = ReturnItemList.FindIndex(p => p.ItemCode == ItemObj.ItemCode);
                    if (removeIndex < 0)
                    {
                        return;
                    }
                    ReturnItemList.RemoveAt(removeIndex);
                }

                this.lblText.Text = string.Format("已选中{0}条", ReturnItemList.Count);
            }
        }

        /// <summary>
        /// Clicking the exact-barcode checkbox puts focus back in the search box so typing can
        /// continue.
        /// </summary>
        private void chb_Click(object sender, EventArgs e)
        {
            txtSeach.Focus();
        }
    }
}
