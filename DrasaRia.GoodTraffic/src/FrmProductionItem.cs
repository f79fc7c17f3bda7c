/*
 * Shows a paged, searchable grid of formulas for the caller to pick from, and collects the picks
 * in CheckFormulaList. The constructor fills the category list and keeps the owning FrmProduction.
 * The first query runs in Shown. Query, F2 and pager changes all reload the grid through
 * FormulaBind. Checkbox clicks and the header checkbox add or remove entries, matched by itemCode,
 * across pages. OK/F1 or the 'r' key close the form with DialogResult.OK so the caller can read
 * the list. A double-click instead pushes one row straight into the owner and leaves this form
 * open.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Report;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.GoodTraffic
{
    public partial class FrmProductionItem : BaseForm
    {
        /// <summary>
        /// 选择配方
        /// </summary>
        public List<FormulaList> CheckFormulaList { get; set; }

        /// <summary>
        /// Search text passed in by the caller; the constructor copies it into txtCondition so the
        /// first load is filtered by it.
        /// </summary>
        public string selectCondtion = string.Empty;


        /// <summary>
        /// Owner form, taken by casting the constructor's form argument; the double-click handler
        /// calls its Add and ChioseBind.
        /// </summary>
        private FrmProduction frmProduction;

        public FrmProductionItem(string condition, Form form)
        {
            // Runs before CategoryDate because comboCategory must exist before it gets its
            // DataSource; no formula data is loaded here, that waits for the Shown event.
            InitializeComponent();
            this.CategoryDate();
            // Overrides the designer's page size of 20; FormulaBind uses this value both for the
            // request and for the row numbering offset.
            pagerControl1.PageSize = 11;
            this.selectCondtion = condition;
            txtCondition.Text = this.selectCondtion;
            frmProduction = (FrmProduction)form;
            // Starts empty so the click handlers can search and append to it before anything is
            // selected.
            CheckFormulaList = new List<FormulaList>();
            InitForm();
            dgvItem.BorderStyle = BorderStyle.Fixed3D;
            dgvItem.EnableHeadersVisualStyles = false;
            dgvItem.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvItem.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            dgvItem.RowTemplate.Height = 40;
        }

        #region//点击事件

        /// <summary>
        /// 查询点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Goes back to page 1 so a new filter is not queried at the page index left over from
            // the previous search.
            pagerControl1.PageIndex = 1;
            this.FormulaBind();
        }
        /// <summary>
        /// 确认点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and the caller then reads
            // CheckFormulaList.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 点击右上角关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBox3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 画布
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbp1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Draws a 1-pixel solid #bbbbbb line on all four sides of the form's client
                // rectangle, because the form is borderless; any drawing exception is ignored.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                 ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//左  
                 ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//上  
                 ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,//右  
                 ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);//下
            }
            catch (System.Exception)
            {
            }
        }

        #endregion//点击事件

        #region//初始化窗体
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmProductionItem_Shown(object sender, EventArgs e)
        {
            txtCondition.Focus();
            // The lambda that loads page 1 runs inside a FrmWaiting dialog; a non-empty fw.Message
            // afterwards is shown to the user.
            FrmWaiting fw = new FrmWaiting((objYun, args) =>
            {
                dgvItem.RowTemplate.Height = 40;
                this.FormulaBind();
            }, 120, "正在获取配方信息，请稍后...", false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog(this);
            if (!string.IsNullOrEmpty(fw.Message))
            {
                DrasaRiaMessageBox.ShowMsg(fw.Message);
            }
            // The page-change handler is attached only after the first load, so pager navigation
            // reloads data only once the form is on screen.
            pagerControl1.OnPageChanged += new System.EventHandler(pagerControl1_OnPageChanged);
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmProductionItem_Load(object sender, EventArgs e)
        {
            TextBoxTool.SetWatermark(txtCondition, "请输入配方关键字搜索");
        }

        /// <summary>
        /// 初始化商品类别下拉框
        /// </summary>
        public void CategoryDate()
        {
            // Requests page 1 of categories with size 100000 and empty filters; a null result is
            // treated as an empty list.
            List<CategoryMaster> combo = CategoryBLL.getInstance().GetItemSalesResultMoudle(string.Empty, string.Empty, 100000, 1);
            if (combo == null)
            {
                combo = new List<CategoryMaster>();
            }
            // An "all categories" entry with an empty Id goes first, so FormulaBind passes an
            // empty category filter while it is selected.
            combo.Insert(0, new CategoryMaster { Id = string.Empty, CateName = "全部分类" });
            this.comboCategory.DataSource = combo;
            // Set after DataSource and replacing the designer's InOutCateId bindings, so the combo
            // shows CateName and returns Id as SelectedValue.
            this.comboCategory.DisplayMember = "CateName";
            this.comboCategory.ValueMember = "Id";
        }

        /// <summary>
        /// 窗体初始化
        /// </summary>
        private void InitForm()
        {
            this.pnlTitle.BackColor = this.GetColor();
            this.pnlTitle.BackColor = this.GetColor();
            string imgPath = "";
            // If no image path comes back, both buttons keep the gray flat style from the
            // designer.
            imgPath = DrasaRia.Common.Utils.GetFilePath("icon/SalesPic/main_button_blue.png");
            if (!string.IsNullOrEmpty(imgPath))
            {
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = System.Drawing.Image.FromFile(imgPath);
                this.btnOK.BackColor = System.Drawing.Color.Transparent;


                this.btnQuery.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnQuery.FlatAppearance.BorderSize = 0;
                this.btnQuery.BackgroundImage = System.Drawing.Image.FromFile(imgPath);
                this.btnQuery.BackColor = System.Drawing.Color.Transparent;
            }
        }
        #endregion//初始化窗体

        #region//数据绑定
        /// <summary>
        /// 绑定配方信息
        /// </summary>
        public void FormulaBind()
        {
            try
            {
                // Filters are read from the controls at call time, so the pager, the Query button
                // and the first load all use whatever is typed or selected now.
                string condition = this.txtCondition.Text.Trim();
                string cateCondition = this.comboCategory.SelectedValue == null ? string.Empty : this.comboCategory.SelectedValue.ToString();
                ResultModel<ReturnFormulaMaster> list = CloudProductionBLL.GetposFormula(pagerControl1.PageIndex, pagerControl1.PageSize,
                    condition, base.StoreId, cateCondition, string.Empty);
                if (list != null && list.Data != null && list.Data.records != null && list.Data.records.Count > 0)
                {
                    // Row numbers run on across pages: on page 3 with size 11, sPageNo is 22 and
                    // the rows get 23 to 33.
                    int sPageNo = (pagerControl1.PageIndex - 1) * pagerControl1.PageSize;
                    //设置排序字段
                    int nSeq = 1;
                    list.Data.records.ForEach(p =>
                    {
                        p.sortNo = sPageNo + nSeq++;
                    });

                    // The handlers later cast DataSource back to List<FormulaList> and index it by
                    // row, so grid row order must stay the same as this list.
                    dgvItem.DataSource = list.Data.records;
                    // Redraws the pager from the server's total record count.
                    pagerControl1.DrawControl(list.Data.total);
                }
                else
                {
                    // With no records the grid is cleared, and a server error message is shown
                    // only if there is one.
                    dgvItem.DataSource = null;
                    if (list.ErrorMessage != null && !string.IsNullOrEmpty(list.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(list.ErrorMessage ?? "");
                    }
                }
            }
            catch
            {
            }
        }
        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            this.FormulaBind();
            // After the reload, rows whose itemCode is already in CheckFormulaList get their
            // checkbox ticked again, so picks made earlier stay visible when moving between pages.
            for (int i = 0; i < dgvItem.RowCount; i++)
            {
                string SelectItemCode = dgvItem.Rows[i].Cells["itemCode"].Value.ToString();

                List<FormulaList> select = CheckFormulaList.FindAll(p => p.itemCode == SelectItemCode);
                if (select != null && select.Count > 0)
                {
                    dgvItem.Rows[i].Cells["dgvCheckBox"].Value = true;
                }
            }
        }

        #endregion//绑定

        private void dgvItem_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only lowercase 'r' triggers this quick pick.
            if (e.KeyChar == 'r')
            {
                DataGridView dgv = sender as DataGridView;
                DataGridViewCell cell = dgv.CurrentCell;
                if (dgv.CurrentRow != null && dgvItem.CurrentCell.RowIndex > -1)
                {
                    List<FormulaList> lst = (List<FormulaList>)dgvItem.DataSource;
                    // Throws away any earlier multi-page selection, so the form returns with just
                    // the current row.
                    this.CheckFormulaList = new List<FormulaList>();
                    int index = dgvItem.CurrentCell.RowIndex;
                    bool check = Convert.ToBoolean(dgvItem.Rows[index].Cells["dgvCheckBox"].Value);

                    FormulaList ItemObj = lst[index];
                    CheckFormulaList.Add(ItemObj);
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void dgvItem_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the dgvCheckBox column, and row -1 is the header.
            if (e.ColumnIndex == 0 && e.RowIndex != -1)
            {
                List<FormulaList> lst = (List<FormulaList>)dgvItem.DataSource;
                // EditedFormattedValue gives the state the click has just toggled to, before the
                // cell value is committed.
                bool checkObj = Convert.ToBoolean(dgvItem.Rows[e.RowIndex].Cells["dgvCheckBox"].EditedFormattedValue.ToString());
                FormulaList ItemObj = lst[e.RowIndex];
                if (checkObj)
                {
                    List<FormulaList> CheckSel = CheckFormulaList.FindAll(p => p.itemCode == ItemObj.itemCode);
                    // An itemCode already in the list is not added twice.
                    if (CheckSel != null && CheckSel.Count > 0) return;
                    CheckFormulaList.Add(ItemObj);
                }
                else
                {
                    // Unchecking removes the first entry with the same itemCode; if none is found,
                    // the label is left unchanged.
                    int index = CheckFormulaList.FindIndex(p => p.itemCode == ItemObj.itemCode);
                    if (index < 0) return;
                    CheckFormulaList.RemoveAt(index);
                }
                // The count covers picks from every page, not only the visible one.
                lblText.Text = string.Format("已选中{0}条", CheckFormulaList.Count);
            }
        }

        private void ch01_CheckedChanged(object sender, EventArgs e)
        {
            // The header checkbox only touches rows on the current page; picks from other pages
            // stay in CheckFormulaList either way.
            List<FormulaList> lst = (List<FormulaList>)dgvItem.DataSource;
            if (this.ch01.Checked)
            {
                for (int i = 0; i < dgvItem.RowCount; i++)
                {
                    dgvItem.Rows[i].Cells["dgvCheckBox"].Value = true;
                    FormulaList ItemObj = lst[i];
                    List<FormulaList> CheckSel = CheckFormulaList.FindAll(p => p.itemCode == ItemObj.itemCode);
                    if (!(CheckSel != null && CheckSel.Count > 0))
                        CheckFormulaList.Add(ItemObj);
                }
            }
            else
            {
                for (int i = 0; i < dgvItem.RowCount; i++)
                {
                    dgvItem.Rows[i].Cells["dgvCheckBox"].Value = false;
                    FormulaList ItemObj = lst[i];
                    int index = CheckFormulaList.FindIndex(p => p.itemCode == ItemObj.itemCode);
                    if (index >= 0)
                        CheckFormulaList.RemoveAt(index);
                }
            }
            lblText.Text = string.Format("已选中{0}条", CheckFormulaList.Count);
        }

        private void FrmProductionItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc closes, F1 and F2 act like OK and Query, and Down moves focus from the search
            // box into the grid.
            if (e.KeyCode == Keys.Escape)
                this.Close();
            if (e.KeyCode == Keys.F1)
                btnOK_Click(null, e);
            if (e.KeyCode == Keys.F2)
                btnQuery_Click(null, e);
            if (e.KeyCode == Keys.Down && txtCondition.Focused)
                dgvItem.Select();

        }

        private void dgvItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks (row -1) are ignored.
            if (e.RowIndex < 0) return;
            // Replaces the list with only this row, then hands it to the owner form while this
            // form stays open, which matches the on-screen hint about double-clicking to add a
            // formula.
            CheckFormulaList = new List<FormulaList>();
            List<FormulaList> lst = (List<FormulaList>)dgvItem.DataSource;
            FormulaList ItemObj = lst[e.RowIndex];
            CheckFormulaList.Add(ItemObj);
            frmProduction.Add(CheckFormulaList, frmProduction.formulahList);
            frmProduction.ChioseBind(CheckFormulaList);
        }

        private void txtQty_TextChanged(object sender, EventArgs e)
        {

            try
            {
                // Empty text counts as 0. Text that fails to parse, is negative or is over 10000
                // shows a message and leaves the rows unchanged.
                decimal qty = 0;
                string qtyStr = txtQty.Text.Trim();
                if (string.IsNullOrEmpty(qtyStr))
                {
                    qty = 0;
                }
                else if (!string.IsNullOrEmpty(qtyStr))
                {
                    decimal result = 0.00M;
                    if (!decimal.TryParse(qtyStr, out result) || result < 0.0M)
                    {
                        DrasaRiaMessageBox.ShowMsg("数量格式错误");
                        txtQty.Focus();
                        return;
                    }
                    if (DataParse.GetDecimal(qtyStr) > 10000)
                    {
                        DrasaRiaMessageBox.ShowMsg("数量必须大于等于0小于等于10000");
                        txtQty.Focus();
                        return;
                    }
                }

                // For example, "12.5" writes 12.5 into itemQty on every row of the current page
                // only; rows on other pages are not changed.
                qty = DataParse.GetDecimal(qtyStr);

                for (int i = 0; i < this.dgvItem.Rows.Count; i++)
                {
                    this.dgvItem.Rows[i].Cells["itemQty"].Value = qty;
                }

            }
            catch (System.Exception)
            {
            }
        }
    }
}
