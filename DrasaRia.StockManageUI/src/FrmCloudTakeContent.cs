/*
 * Lets the user tick categories, brands or vendors (chosen by takeContentType) as the content of a
 * stocktake, one page of 12 rows at a time. Each load rebuilds the grid from a business-layer
 * query into CloudTakeContentMaster rows and then re-ticks every row whose code is already in
 * selectLstTake, so ticks are derived from that list rather than kept in the grid. Ticking and
 * unticking a row edits selectLstTake directly. On confirm the selection size is checked against
 * the total from the last query, category selections are pruned of entries whose parent is also
 * selected, and DialogResult is set to OK with the result left in selectLstTake.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrasaRia.StockManageUI
{
    public partial class FrmCloudTakeContent : DrasaRia.BaseForm
    {
        /// <summary>
        /// Working selection for this dialog; grid rows are matched against it by
        /// CloudTakeContentCode, not by id, and it holds the final result after confirm.
        /// </summary>
        public List<CloudTakeContentMaster> selectLstTake { get; set; }
        /// <summary>
        /// Total record count reported by the most recent query, overwritten by each loader; the
        /// confirm limit is measured against it, so it follows the current search text rather than
        /// all records.
        /// </summary>
        public int takeNumer = 0;
        /// <summary>
        /// Chooses the loader in LoadData: "1" categories, "2" brands, "3" vendors; any other value
        /// loads nothing.
        /// </summary>
        public string takeContentType = string.Empty;
        public FrmCloudTakeContent(string strTakeContentType, List<CloudTakeContentMaster> seCloudTake)
        {
            InitializeComponent();
            takeContentType = strTakeContentType;
            //是为了全新的对象，当前选择的你盘点类型没有选择就不会影响汇总的
            selectLstTake = new List<CloudTakeContentMaster>();
            // The JSON round trip yields entries that are separate objects from the caller's, so
            // ticking or unticking here edits only this copy.
            selectLstTake = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CloudTakeContentMaster>>(Newtonsoft.Json.JsonConvert.SerializeObject(seCloudTake));
            // Overrides the designer's page size of 20; row numbering and paging in the loaders
            // both use this value.
            this.pagerControl1.PageSize = 12;
            this.dgvTakeContent.EnableHeadersVisualStyles = false;
            dgvTakeContent.AutoGenerateColumns = false;
            this.dgvTakeContent.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgvTakeContent.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            // Overrides the designer's row height of 40; each loader sets it again before binding.
            this.dgvTakeContent.RowTemplate.Height = 36;
        }

        /// <summary> 
        /// 载入初始化
        /// </summary> 
        private void FrmCloudTakeContent_Shown(object sender, EventArgs e)
        {
            TextBoxTool.SetWatermark(this.txtCondition, "请输入名称/编码搜索");
            this.txtCondition.Focus();

            // InitForm only sets the title colour and images; the grid was already filled by the
            // Load handler, which runs before Shown.
            this.InitForm();
            // The pager handler is attached only here, so the first fill in the Load handler does
            // not go through it.
            pagerControl1.OnPageChanged += pagerControl1_OnPageChanged;
        }
        /// <summary>关闭按钮
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOption_Click(object sender, EventArgs e)
        {
            // Searching restarts at page 1 and reuses the page-change handler so the new rows are
            // re-ticked from selectLstTake.
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1_OnPageChanged(null, null);
        }
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The allowed count is one less than the total when the total is 2 or less, otherwise
            // 95% of it rounded to a whole number: a total of 100 gives 95, so selecting 95 or
            // more is refused; a total of 2 gives 1; a total of 0 gives -1, so every selection is
            // refused.
            int takeNum = takeNumer <= 2 ? takeNumer - 1 : Convert.ToInt16(takeNumer * 0.95);
            if (selectLstTake.Count >= takeNum)
            {
                //盘点内容最大数据不能超过95%
                DrasaRiaMessageBox.ShowMsg("已超过最大盘点内容,建议使用[全场盘点]");
                return;
            }
            // Pruning runs only after the limit check passes, so the check counts the unpruned
            // selection.
            filterCate(this.selectLstTake);
            // For a form shown with ShowDialog this closes it with OK; the chosen entries are read
            // from selectLstTake.
            this.DialogResult = DialogResult.OK;
        }

        private void CateLoadData()
        {
            string condition = this.txtCondition.Text.Trim();
            // A cleared box passes "0" as the parent filter and a ticked box passes an empty
            // string.
            string parentId = this.chkCate.Checked ? string.Empty : "0";
            ResultModel<List<CategoryMaster>> result = CategoryBLL.getInstance().GetResultMoudleExtend(condition, string.Empty, parentId, this.pagerControl1.PageSize, this.pagerControl1.PageIndex);

            #region 序号
            // Rows are numbered across pages: page 3 with 12 rows per page starts at 24, so its
            // rows are numbered 25 to 36.
            int sPageNo = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize;
            int nSeq = 1;
            List<DrasaRia.ItemManage.Entity.CategoryMaster> lstRsInfo = result.Data;
            lstRsInfo.ForEach(p =>
            {
                p.LineNo = sPageNo + (nSeq++);
            });
            #endregion
            List<CloudTakeContentMaster> takeList = new List<CloudTakeContentMaster>();
            foreach (var p in lstRsInfo)
            {
                CloudTakeContentMaster model = new CloudTakeContentMaster();
                model.LineNo = p.LineNo;
                model.CloudTakeContentId = p.Id;
                model.CloudTakeContentCode = p.CateCode;
                model.CloudTakeContentName = p.CateName;
                // Entries whose parent id is "0" are labelled top-level and all others sub-level;
                // CloudTakePid is copied because the tick rules and confirm-time pruning read it.
                model.CloudTakeContent = p.PId == "0" ? "大类" : "子类";
                model.CloudTakePid = p.PId;
                takeList.Add(model);
            }
            this.dgvTakeContent.RowTemplate.Height = 36;
            this.dgvTakeContent.DataSource = takeList;

            // The pager gets the full record count to lay out its pages, and the same count
            // becomes the base of the confirm limit.
            this.pagerControl1.DrawControl(result.TTLCount);
            this.takeNumer = result.TTLCount;
        }

        private void BrandLoadData()
        {
            string condition = this.txtCondition.Text.Trim();
            ResultModel<List<BrandsMaster>> result = BrandsBLL.getInstance().GetResultMoudle(condition, this.pagerControl1.PageSize, this.pagerControl1.PageIndex);

            #region 序号
            int sPageNo = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize;
            int nSeq = 1;
            List<DrasaRia.ItemManage.Entity.BrandsMaster> lstRsInfo = result.Data;
            lstRsInfo.ForEach(p =>
            {
                p.LineNo = sPageNo + (nSeq++);
            });

            #endregion
            // Brand rows, like vendor rows, leave CloudTakePid and the description unset; the
            // parent rules only run for type "1".
            List<CloudTakeContentMaster> takeList = new List<CloudTakeContentMaster>();
            foreach (var p in lstRsInfo)
            {
                CloudTakeContentMaster model = new CloudTakeContentMaster();
                model.LineNo = p.LineNo;
                model.CloudTakeContentId = p.Id;
                model.CloudTakeContentCode = p.BrandCode;
                model.CloudTakeContentName = p.BrandName;
                takeList.Add(model);
            }

            this.dgvTakeContent.RowTemplate.Height = 36;
            this.dgvTakeContent.DataSource = takeList;

            this.pagerControl1.DrawControl(result.TTLCount);
            this.takeNumer = result.TTLCount;
        }

        private void VendorLoadData()
        {
            string condition = this.txtCondition.Text.Trim();
            // Only the vendor search passes the text through Utils.ReplaceSQLiteCharacters before
            // querying.
            condition = Utils.ReplaceSQLiteCharacters(condition);
            ResultModel<List<VendorMaster>> result = VendorBLL.getInstance().GetResultMoudle(condition, this.pagerControl1.PageSize, this.pagerControl1.PageIndex);

            #region 序号
            int sPageNo = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize;
            int nSeq = 1;
            List<DrasaRia.ItemManage.Entity.VendorMaster> lstRsInfo = result.Data;
            lstRsInfo.ForEach(p =>
            {
                p.LineNo = sPageNo + (nSeq++);
            });
            #endregion
            List<CloudTakeContentMaster> takeList = new List<CloudTakeContentMaster>();
            foreach (var p in lstRsInfo)
            {
                CloudTakeContentMaster model = new CloudTakeContentMaster();
                model.LineNo = p.LineNo;
                model.CloudTakeContentId = p.Id;
                model.CloudTakeContentCode = p.VendorCode;
                model.CloudTakeContentName = p.VendorName;
                takeList.Add(model);
            }

            this.dgvTakeContent.RowTemplate.Height = 36;
            this.dgvTakeContent.DataSource = takeList;

            this.pagerControl1.DrawControl(result.TTLCount);
            this.takeNumer = result.TTLCount;

        }

        public void LoadData()
        {
            switch (takeContentType)
            {
                // Only the category type reveals the all-categories checkbox and its note; the
                // other types leave both hidden as the designer set them.
                case "1":
                    this.CateLoadData();
                    chkCate.Visible = true;
                    label2.Visible = true;
                    break;
                case "2":
                    this.BrandLoadData();
                    break;
                case "3":
                    this.VendorLoadData();
                    break;
                default: break;
            }
        }

        private void InitForm()
        {
            this.pnlTitle.BackColor = this.GetColor();

            string file = Utils.GetFilePath(@"icon/SalesPic/handover_button1.png");
            // pictureBox1 sits behind txtCondition in pnlSelect, so this image frames the search
            // box; each image is loaded only when Utils.GetFilePath returns a non-empty path.
            file = Utils.GetFilePath(@"icon/SalesPic/Qbroder.png");
            if (!string.IsNullOrEmpty(file))
            {
                this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                this.pictureBox1.BackgroundImage = Image.FromFile(file);
            }

            file = Utils.GetFilePath(@"icon/SalesPic/main_close.png");
            if (!string.IsNullOrEmpty(file))
            {
                this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnClose.BackgroundImage = Image.FromFile(file);
            }
        }

        /// <summary>分页控件PageIndexChanged时跳转
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            // Every page change rebinds the grid, which drops all ticks, so they are restored here
            // from selectLstTake by code.
            this.LoadData();

            for (int i = 0; i < this.dgvTakeContent.RowCount; i++)
            {
                string SelectItemCode = this.dgvTakeContent.Rows[i].Cells["CloudTakeContentCode"].Value.ToString();
                List<CloudTakeContentMaster> lstsel = selectLstTake.FindAll(p => p.CloudTakeContentCode == SelectItemCode);

                if (lstsel != null && lstsel.Count > 0)
                {
                    this.dgvTakeContent.Rows[i].Cells["Operation"].Value = true;
                }
            }
        }
        /// <summary>
        /// 判断是否存在大类
        /// </summary>
        /// <param name="currLstTakeContent"></param>
        /// <param name="currTakeContent"></param>
        /// <returns></returns>
        public bool isExiteCate(List<CloudTakeContentMaster> currLstTakeContent, CloudTakeContentMaster currTakeContent)
        {
            // Returns true when one side is top-level (parent id "0") and the other is a
            // subcategory whose first two code characters equal the top-level code: list entry
            // "01" top-level and current "0105" a subcategory gives true; two top-level or two
            // sub-level entries never match.
            bool isExite = false;
            if (currLstTakeContent != null && currLstTakeContent.Count > 0)
            {
                foreach (var item in currLstTakeContent)
                {
                    if (item.CloudTakePid == "0" && currTakeContent.CloudTakePid != "0")
                    {
                        // Subcategory codes must have at least two characters, or Substring
                        // throws.
                        string cate = currTakeContent.CloudTakeContentCode.Substring(0, 2);
                        if (item.CloudTakeContentCode == cate)
                        {
                            isExite = true;
                            break;
                        }
                    }
                    if (item.CloudTakePid != "0" && currTakeContent.CloudTakePid == "0")
                    {
                        string cate = item.CloudTakeContentCode.Substring(0, 2);
                        if (currTakeContent.CloudTakeContentCode == cate)
                        {
                            isExite = true;
                            break;
                        }
                    }
                }
            }
            return isExite;
        }

        public void filterCate(List<CloudTakeContentMaster> currLstTakeContent)
        {
            // Only category selections are pruned; an empty or null pruning result leaves
            // selectLstTake as it was.
            if (takeContentType == "1" && currLstTakeContent != null && currLstTakeContent.Count > 0)
            {
                List<CloudTakeContentMaster> destCurrLstTake = OptimizedKeepParents(currLstTakeContent);
                if (destCurrLstTake != null && destCurrLstTake.Count > 0)
                {
                    // Clearing empties the old list object before the reference is replaced, so
                    // anything still holding that object sees it empty.
                    selectLstTake.Clear();
                    selectLstTake = destCurrLstTake;
                }
            }

        }

        /// <summary>
        /// 同时保留父分类
        /// </summary>
        /// <param name="categories"></param>
        /// <returns></returns>
        public List<CloudTakeContentMaster> OptimizedKeepParents(List<CloudTakeContentMaster> categories)
        {
            // 创建哈希表便于 O(1) 查找
            var categoryDict = categories.ToDictionary(c => c.CloudTakeContentId);

            // 待排除的ID集合
            var descendants = new ConcurrentBag<string>();

            // 并行处理
            Parallel.ForEach(categories, category =>
            {
                // Walks up from each entry through parents that are also in the list, marking each
                // entry on the way whose parent is present. With A (parent "0"), B (parent A) and
                // C (parent B), A stops at once because no entry has id "0", B marks B, and C
                // marks C then B, so only A is kept.
                var current = category;
                // Stops the walk if parent links loop back to an id already seen on this walk.
                var visited = new HashSet<string>();

                // Only a null or empty parent id ends the loop here; a top-level "0" ends it
                // through the failed dictionary lookup below.
                while (!string.IsNullOrEmpty(current.CloudTakePid))
                {
                    if (visited.Contains(current.CloudTakeContentId)) break;
                    visited.Add(current.CloudTakeContentId);

                    // The walk stops at the first parent not in the list, so an entry whose parent
                    // is absent is kept even when a grandparent is selected; categoryDict comes
                    // from ToDictionary, so the input must not repeat an id.
                    if (!categoryDict.TryGetValue(current.CloudTakePid, out var parent))
                        break;

                    // 线程安全添加
                    descendants.Add(current.CloudTakeContentId);
                    // The bag may receive the same id from several walks; only membership is
                    // tested when filtering, so duplicates do not matter.
                    current = parent;
                }
            });
            // 过滤保留列表
            return categories.Where(c => !descendants.Contains(c.CloudTakeContentId)).ToList();
        }


        private void FrmCloudTakeContent_Load(object sender, EventArgs e)
        {
            // Fills the first page and re-ticks rows here because the pager handler is not yet
            // attached when Load runs.
            this.LoadData();
            if (selectLstTake != null && selectLstTake.Count > 0)
            {
                for (int i = 0; i < this.dgvTakeContent.RowCount; i++)
                {
                    string SelectItemCode = this.dgvTakeContent.Rows[i].Cells["CloudTakeContentCode"].Value.ToString();
                    List<CloudTakeContentMaster> lstsel = selectLstTake.FindAll(p => p.CloudTakeContentCode == SelectItemCode);

                    if (lstsel != null && lstsel.Count > 0)
                    {
                        this.dgvTakeContent.Rows[i].Cells["Operation"].Value = true;
                    }
                }
            }
        }

        private void chkCate_Click(object sender, EventArgs e)
        {
            // Both states reset to page 1 and reload categories with chkCate's new value as the
            // parent filter, then re-tick rows from selectLstTake.
            if (this.chkCate.Checked)
            {
                this.pagerControl1.PageIndex = 1;
                this.CateLoadData();
            }
            else
            {
                this.pagerControl1.PageIndex = 1;
                this.CateLoadData();
            }
            if (selectLstTake != null && selectLstTake.Count > 0)
            {
                for (int i = 0; i < this.dgvTakeContent.RowCount; i++)
                {
                    string SelectItemCode = this.dgvTakeContent.Rows[i].Cells["CloudTakeContentCode"].Value.ToString();
                    List<CloudTakeContentMaster> lstsel = selectLstTake.FindAll(p => p.CloudTakeContentCode == SelectItemCode);

                    if (lstsel != null && lstsel.Count > 0)
                    {
                        this.dgvTakeContent.Rows[i].Cells["Operation"].Value = true;
                    }
                }
            }
        }

        private void dgvTakeContent_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column index 1 is the Operation checkbox column; header clicks (row index -1) are
            // ignored.
            if (e.ColumnIndex == 1 && e.RowIndex != -1)
            {
                List<CloudTakeContentMaster> LstTakeContent = (List<CloudTakeContentMaster>)this.dgvTakeContent.DataSource;
                // EditedFormattedValue gives the box's new state before the edit is committed, so
                // true here means the user has just ticked it.
                bool isSelect = Convert.ToBoolean(this.dgvTakeContent.Rows[e.RowIndex].Cells["Operation"].EditedFormattedValue.ToString());
                // The clicked row's index is used as the index into the bound list.
                CloudTakeContentMaster ItemObj = LstTakeContent[e.RowIndex];
                List<CloudTakeContentMaster> lstSelTake;
                if (isSelect)
                {
                    // An entry is added only when no entry with the same code is present, so the
                    // selection never gains a duplicate code.
                    lstSelTake = selectLstTake.FindAll(p => p.CloudTakeContentCode == ItemObj.CloudTakeContentCode);

                    if (takeContentType == "1")
                    {
                        // For categories, a top-level row is checked against its own code and a
                        // subcategory against its two-character parent code as well as its own. If
                        // either code is already selected, the add is skipped.
                        var vCateCode = ItemObj.CloudTakePid == "0" ? ItemObj.CloudTakeContentCode : ItemObj.CloudTakeContentCode.Substring(0, 2);
                        lstSelTake = selectLstTake.FindAll(p => p.CloudTakeContentCode == vCateCode || p.CloudTakeContentCode == ItemObj.CloudTakeContentCode);
                    }

                    // Ticking a top-level category while some of its subcategories are selected
                    // still adds it; those subcategories stay until confirm, where pruning drops
                    // any entry whose CloudTakePid matches a selected id.
                    if (lstSelTake != null && lstSelTake.Count > 0)
                    {
                        return;
                    }

                    selectLstTake.Add(ItemObj);

                }
                else
                {
                    // Unticking removes only the first entry with the same code; when none is
                    // found nothing changes.
                    int rowindex = selectLstTake.FindIndex(p => p.CloudTakeContentCode == ItemObj.CloudTakeContentCode);
                    if (rowindex < 0) { return; }
                    selectLstTake.RemoveAt(rowindex);
                }
            }

        }

        private void FrmCloudTakeContent_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 runs the search and F3 the confirm, matching the button captions; Enter closes
            // the form without going through the confirm checks.
            if (e.KeyCode == Keys.F2)
            {
                this.btnOption_Click(null, null);
            }
            if (e.KeyCode == Keys.F3)
            {
                this.btnImport_Click(null, null);
            }
            if (e.KeyCode == Keys.Enter)
            {
                this.Close();
            }
        }
    }
}
