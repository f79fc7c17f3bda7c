/*
 * Queries paged stock rows that pair bulk-pack items with the single items they contain, adds a
 * ratio text and line numbers to each page, and binds the page to the grid. The Load handler binds
 * the category, filter and comparison lists, sets the page size, attaches the pager event and runs
 * the first LoadData. After that, the query button, Enter in either text box and pager changes all
 * go through LoadData. Each load keeps a copy of its table and a last-page flag, and the
 * current-page export reads both, so that export always reflects the most recent load. The
 * all-pages export runs the query again with the same filters as one unbounded page.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.BLL;
using DrasaRia.TControl;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    /// Stock screen that lists bulk-pack items beside the single items they contain. It pages the
    /// query, hides quantity columns by permission, and exports either the current page or every
    /// page.
    /// </summary>
    public class FrmItemCommealstock : DrasaRia.BaseForm
    {
        /// <summary>
        /// Holds a copy of the most recently loaded page. btnExport_Click edits and exports it, and
        /// the next successful LoadData replaces it.
        /// </summary>
        private DataTable thisItemCommealStockListDT;
        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        /// <summary>
        /// LoadData reads PageIndex and PageSize from this pager for every query. The query button
        /// and the item-name Enter key reset PageIndex to 1 first.
        /// </summary>
        private PagerControl pagerControl1;
        private Panel panel3;
        private TDataGridView tDgvItemCommealstock;
        private TButton btnCheck;
        private TextBoxWatermark.WatermarkTextBox textBox_ItemName;
        private ComboBox comboCategory;
        private TButton btnExportAll;
        private TButton btnExport;
        private DataGridViewTextBoxColumn dgvLineNO;
        private DataGridViewTextBoxColumn comboItemCode;
        private DataGridViewTextBoxColumn comboSelfNum;
        private DataGridViewTextBoxColumn comboItemName;
        private DataGridViewTextBoxColumn comboCateName;
        private DataGridViewTextBoxColumn itemCode;
        private DataGridViewTextBoxColumn selfNum;
        private DataGridViewTextBoxColumn itemName;
        private DataGridViewTextBoxColumn qty;
        private DataGridViewTextBoxColumn commealQty;
        /// <summary>
        /// Shows the ratio text that LoadData builds, such as "12:1". The query does not supply it
        /// directly.
        /// </summary>
        private DataGridViewTextBoxColumn ConversionRatio;
        /// <summary>
        /// Holds the amount sent as stockQty. txtC_KeyPress limits what can be typed into it.
        /// </summary>
        private TextBoxWatermark.WatermarkTextBox txtC;
        /// <summary>
        /// Comparison list whose key ("0", "1" or "2") is sent as stockCompare.
        /// </summary>
        private ComboBox cmbB;
        /// <summary>
        /// Filter list whose key is sent as stockFilter. Its key "1" turns on the amount check in
        /// LoadData and enables cmbB and txtC.
        /// </summary>
        private ComboBox cmbA;
        /// <summary>
        /// Set only by LoadData, and only when the page has rows. btnExport_Click reads it to
        /// decide whether to drop the final row of the copy.
        /// </summary>
        private bool isLastPage;

        public FrmItemCommealstock()
        {
            // Controls must exist before SetGridFormat assigns grid properties.
            this.InitializeComponent();
            this.SetGridFormat();
        }

        private void SetGridFormat()
        {
            // The designer leaves CustomGridColumns null, and here it becomes a one-entry list
            // holding the grid's own name.
            this.tDgvItemCommealstock.CustomGridColumns = new List<string>(new string[] {
                "tDgvItemCommealstock"
           });
            // The quantity format from the base configuration replaces the designer value on every
            // grid column.
            this.tDgvItemCommealstock.CustomFormats = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber.ToString();
        }

        /// <summary>
        /// Reloads using the pager's current index without resetting it, unlike the query paths.
        /// </summary>
        private void pagerControl_pageChange(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void LoadData()
        {
            // The item text is sent untrimmed, while the amount below is trimmed.
            string itemCondition = this.textBox_ItemName.Text;
            string cateCode = string.Empty;
            string stockFilter = string.Empty;
            string stockCompare = string.Empty;
            string stockQty = string.Empty;
            // With no selection, cateCode stays empty, the same value the "全部分类" entry carries.
            if (this.comboCategory.SelectedValue != null)
            {
                cateCode = this.comboCategory.SelectedValue.ToString();
            }
            // cmbA and cmbB must already be bound, or SelectedValue is null. The Load handler
            // binds them before its first LoadData call.
            stockFilter = this.cmbA.SelectedValue.ToString();
            stockCompare = this.cmbB.SelectedValue.ToString();
            stockQty = this.txtC.Text.Trim();
            // The "库存" filter needs an amount to compare against. The query does not run without
            // one.
            if (stockFilter == "1" && stockQty == "")
            {
                // Returns without querying, so the grid, the stored copy and isLastPage keep their
                // previous page.
                DrasaRiaMessageBox.ShowMsg("库存查询数量不能为空!");
                this.txtC.Focus();
            }
            else
            {
                // The first table of the result is the page, and TTLCount is the total record
                // count used for the last-page test and the pager.
                ResultModel<DataSet> reSultModel = StockBLL.GetInstance().GetReSultModel(itemCondition, cateCode, this.pagerControl1.PageSize, this.pagerControl1.PageIndex, stockFilter, stockCompare, stockQty);
                DataTable table = reSultModel.Data.Tables[0];
                for (int index = 0; index < table.Rows.Count; ++index)
                {
                    // Total rows come back with a label in comboItemCode and get no ratio. On
                    // other rows an ItemQty of 12 gives "12:1".
                    if (table.Rows[index]["comboItemCode"].ToString() != "总计:" && table.Rows[index]["comboItemCode"].ToString() != "当前页总计:")
                        table.Rows[index]["ConversionRatio"] = table.Rows[index]["ItemQty"] + ":1";
                }
                // A page is the last one when it reaches the total and is not the first. For
                // example, a page size of 20, page 3 and 45 records gives 60 >= 45. A single page
                // always counts as not last. Numbering starts at (3 - 1) * 20 + 1 = 41.
                if (this.pagerControl1.PageSize * this.pagerControl1.PageIndex >= reSultModel.TTLCount && this.pagerControl1.PageIndex > 1)
                {
                    // The two numbering calls differ only in their final argument.
                    Utils.CountTableAddLineNo(table, "LineNo", (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize + 1, 2);
                }
                else
                {
                    Utils.CountTableAddLineNo(table, "LineNo", (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize + 1, 1);
                }

                // An empty result leaves isLastPage as it was from the previous load.
                if (table.Rows.Count > 0)
                {
                    if (this.pagerControl1.PageSize * this.pagerControl1.PageIndex >= reSultModel.TTLCount && this.pagerControl1.PageIndex > 1)
                    {
                        this.isLastPage = true;
                    }
                    else
                        this.isLastPage = false;
                }
                // Export works on this copy, so the rows it removes and re-adds never touch the
                // table bound to the grid.
                this.thisItemCommealStockListDT = table.Copy();
                // Only the designer columns are shown, each bound through its DataPropertyName.
                // Query columns with no matching column, such as ItemQty, stay hidden.
                this.tDgvItemCommealstock.AutoGenerateColumns = false;
                this.tDgvItemCommealstock.DataSource = table;
                // Redraws the pager from the total, so its page count follows the filters just
                // used.
                this.pagerControl1.DrawControl(reSultModel.TTLCount);
            }
        }

        private void textBox_ItemName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            // A new keyword restarts at page 1, because the old page index may lie past the new
            // result count.
            this.pagerControl1.PageIndex = 1;
            this.LoadData();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Also reached from Enter in txtC through PerformClick.
            this.pagerControl1.PageIndex = 1;
            this.LoadData();
        }

        private void FrmItemCommealstock_Load(object sender, EventArgs e)
        {
            // The configured page size replaces the designer value of 20 before any query.
            this.pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            List<CategoryMaster> modelList = CategoryBLL.getInstance().GetModelList("", null);
            CategoryMaster model = new CategoryMaster();
            // The empty code matches the empty cateCode that LoadData sends when nothing is
            // selected.
            model.CateCode = "";
            model.CateName = "全部分类";
            // Inserted at index 0, it is the first entry when the list is bound below.
            modelList.Insert(0, model);
            List<DictionaryEntry> filterItems = new List<DictionaryEntry>();
            filterItems.Add(new DictionaryEntry("0", "所有"));
            filterItems.Add(new DictionaryEntry("1", "库存"));
            // These bindings replace the designer's "BrandName" and "Id" members.
            this.cmbA.DataSource = filterItems;
            this.cmbA.DisplayMember = "value";
            this.cmbA.ValueMember = "key";
            List<DictionaryEntry> compareItems = new List<DictionaryEntry>();
            compareItems.Add(new DictionaryEntry("0", "大于"));
            compareItems.Add(new DictionaryEntry("1", "等于"));
            compareItems.Add(new DictionaryEntry("2", "小于"));
            this.cmbB.DataSource = compareItems;
            this.cmbB.DisplayMember = "value";
            this.cmbB.ValueMember = "key";
            // The comparison and the amount stay disabled until cmbA is set to "库存", and
            // cmbA_SelectedIndexChanged keeps them in step after that.
            this.cmbB.Enabled = false;
            this.txtC.Enabled = false;
            this.textBox_ItemName.EmptyTextTip = "条码/货号/名称/拼音码";
            this.comboCategory.DataSource = modelList;
            // The handler is attached after PageSize is set, so setting it here cannot trigger a
            // load with the designer size.
            this.pagerControl1.OnPageChanged += new EventHandler(this.pagerControl_pageChange);
            // LoadData needs the bound lists and the page size set above.
            this.LoadData();
            // Column visibility is applied once here, after the first load, and no reload repeats
            // it.
            this.SetDisplayCloumn();
        }

        private void SetDisplayCloumn()
        {
            bool showQty = false;
            // Only an entry equal to 9001 in the comma-separated list shows the quantity columns.
            // Once found, the flag keeps later entries from hiding them again. An empty list hides
            // both columns.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                // For "1001,9001", the first entry hides both columns and the second shows them
                // and sets the flag, so they end visible. Entries are not trimmed, so " 9001" does
                // not match.
                foreach (string permCode in SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(new Char[] {
                    ','
               }))
                {
                    if (permCode == "9001" && !showQty)
                    {
                        this.tDgvItemCommealstock.Columns["qty"].Visible = true;
                        this.tDgvItemCommealstock.Columns["commealQty"].Visible = true;
                        showQty = true;
                    }

                    if (!showQty)
                    {
                        this.tDgvItemCommealstock.Columns["qty"].Visible = false;
                        this.tDgvItemCommealstock.Columns["commealQty"].Visible = false;
                    }
                }
            }
            else
            {
                this.tDgvItemCommealstock.Columns["qty"].Visible = false;
                this.tDgvItemCommealstock.Columns["commealQty"].Visible = false;
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The grid does not allow user-added rows, so an empty result leaves zero rows and
            // nothing is exported.
            if (this.tDgvItemCommealstock.Rows.Count == 0)
                return;
            // On a last page the final row of the copy is removed before export, and the new final
            // row loses its line number. A blank row is then added back, so the copy keeps the
            // same row count for the next export.
            if (this.isLastPage)
            {
                this.thisItemCommealStockListDT.Rows.RemoveAt(this.thisItemCommealStockListDT.Rows.Count - 1);
                this.thisItemCommealStockListDT.Rows[this.thisItemCommealStockListDT.Rows.Count - 1]["LineNo"] = DBNull.Value;
                // For a 6-row copy, the copy drops to 5 rows, row index 4 loses its line number, 5
                // rows are exported and a blank row brings the count back to 6.
                ExcelRenderXLSX.ExportExcel(this.thisItemCommealStockListDT, tDgvItemCommealstock, new string[] { "填充列" }, "大包装库存");
                this.thisItemCommealStockListDT.Rows.Add(this.thisItemCommealStockListDT.NewRow());
            }
            else
            {
                // The final row is exported without a line number.
                this.thisItemCommealStockListDT.Rows[this.thisItemCommealStockListDT.Rows.Count - 1]["LineNo"] = DBNull.Value;
                // The cleared line number stays in the copy until the next LoadData replaces it.
                ExcelRenderXLSX.ExportExcel(this.thisItemCommealStockListDT, tDgvItemCommealstock, new string[] { "填充列" }, "大包装库存");
            }
        }

        private void btnExportAll_Click(object sender, EventArgs e)
        {
            // Reads the filter controls the same way as LoadData, and does not use the pager's
            // index or size.
            string itemCondition = this.textBox_ItemName.Text;
            string cateCode = string.Empty;
            string stockFilter = string.Empty;
            string stockCompare = string.Empty;
            string stockQty = string.Empty;
            if (this.comboCategory.SelectedValue != null)
                cateCode = this.comboCategory.SelectedValue.ToString();
            stockFilter = this.cmbA.SelectedValue.ToString();
            stockCompare = this.cmbB.SelectedValue.ToString();
            stockQty = this.txtC.Text.Trim();
            // A page size of int.MaxValue with page 1 fetches every matching row in a single page,
            // and numbering starts at 1.
            DataTable table = StockBLL.GetInstance().GetReSultModel(itemCondition, cateCode, int.MaxValue, 1, stockFilter, stockCompare, stockQty).Data.Tables[0];
            // Applies the same ratio text as LoadData and skips the same two total labels.
            for (int index = 0; index < table.Rows.Count; ++index)
            {
                if (table.Rows[index]["comboItemCode"].ToString() != "总计:" && table.Rows[index]["comboItemCode"].ToString() != "当前页总计:")
                    table.Rows[index]["ConversionRatio"] = table.Rows[index]["ItemQty"] + ":1";
            }
            // The table is numbered from 1 and exported whole, and the stored copy and isLastPage
            // are left unchanged.
            Utils.CountTableAddLineNo(table, "LineNo", 1, 1);
            try
            {
                ExcelRenderXLSX.ExportExcel(table, tDgvItemCommealstock, new string[] { "填充列" }, "大包装库存");
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Each check reads the text as the earlier checks left it. Typing '.' into "0.5" clears
        /// the box at the second-dot check, then meets the leading-dot check on the now empty box,
        /// so two messages appear.
        /// </summary>
        private void txtC_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (13) and Backspace (8) always pass. Any other rejected key clears the whole
            // box.
            if (e.KeyChar != 13 && e.KeyChar != 8)
            {
                // Only digits, '.' and '-' are accepted.
                if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8 && e.KeyChar != 46 && e.KeyChar != 45)
                {
                    // Setting Handled keeps the rejected key out of the box after the text is
                    // cleared.
                    MessageBox.Show("请输入正确的数字");
                    this.txtC.Text = "";
                    e.Handled = true;
                }
                // '-' is allowed only as the first character.
                if (e.KeyChar == 45 && this.txtC.Text != "")
                {
                    MessageBox.Show("请输入正确的数字");
                    this.txtC.Text = "";
                    e.Handled = true;
                }
                // A second '.' is rejected.
                if (e.KeyChar == 46 && ((TextBox)sender).Text.IndexOf('.') != -1)
                {
                    MessageBox.Show("请输入正确的数字");
                    this.txtC.Text = "";
                    e.Handled = true;
                }
                // A leading '.' is rejected.
                if (e.KeyChar == 46 && ((TextBox)sender).Text == "")
                {
                    MessageBox.Show("请输入正确的数字");
                    this.txtC.Text = "";
                    e.Handled = true;
                }
                // After a lone "0" only '.' may follow. For example, "0" then "5" clears the box.
                if (e.KeyChar != 46 && ((TextBox)sender).Text == "0")
                {
                    MessageBox.Show("请输入正确的数字");
                    this.txtC.Text = "";
                    e.Handled = true;
                }
                // "-" followed directly by '.' is rejected.
                if (((TextBox)sender).Text == "-" && e.KeyChar == 46)
                {
                    MessageBox.Show("请输入正确的数字");
                    this.txtC.Text = "";
                    e.Handled = true;
                }
            }
        }

        private void txtC_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys are left to KeyPress.
            if (e.KeyCode != Keys.Return)
                return;
            // Enter goes through the query button, so the page is reset to 1 the same way.
            this.btnCheck.PerformClick();
        }

        private void cmbA_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disabling does not clear txtC or change cmbB, and LoadData still reads and sends
            // both values under "所有".
            if (this.cmbA.SelectedValue.ToString() == "1")
            {
                this.cmbB.Enabled = true;
                this.txtC.Enabled = true;
            }
            else
            {
                this.cmbB.Enabled = false;
                this.txtC.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container when disposing is true, then lets the base form release the
            // rest.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and the eleven bound columns. Runtime code later replaces the grid's
        /// CustomFormats and CustomGridColumns, the pager size, the list bindings and the
        /// visibility of the qty and commealQty columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmItemCommealstock));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtC = new TextBoxWatermark.WatermarkTextBox();
            this.cmbB = new System.Windows.Forms.ComboBox();
            this.cmbA = new System.Windows.Forms.ComboBox();
            this.btnExportAll = new DrasaRia.TControl.TButton();
            this.btnExport = new DrasaRia.TControl.TButton();
            this.comboCategory = new System.Windows.Forms.ComboBox();
            this.btnCheck = new DrasaRia.TControl.TButton();
            this.textBox_ItemName = new TextBoxWatermark.WatermarkTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tDgvItemCommealstock = new DrasaRia.TControl.TDataGridView();
            this.dgvLineNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboSelfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comboCateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selfNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commealQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ConversionRatio = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tDgvItemCommealstock)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtC);
            this.panel1.Controls.Add(this.cmbB);
            this.panel1.Controls.Add(this.cmbA);
            this.panel1.Controls.Add(this.btnExportAll);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.comboCategory);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.textBox_ItemName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1151, 46);
            this.panel1.TabIndex = 0;
            // 
            // txtC
            // 
            this.txtC.EmptyTextTip = null;
            this.txtC.Font = new System.Drawing.Font("宋体", 11F);
            this.txtC.Location = new System.Drawing.Point(527, 11);
            this.txtC.MaxLength = 10;
            this.txtC.Name = "txtC";
            this.txtC.Size = new System.Drawing.Size(69, 24);
            this.txtC.TabIndex = 31;
            this.txtC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtC_KeyDown);
            this.txtC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtC_KeyPress);
            // 
            // cmbB
            // 
            this.cmbB.DisplayMember = "BrandName";
            this.cmbB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbB.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbB.FormattingEnabled = true;
            this.cmbB.Location = new System.Drawing.Point(433, 11);
            this.cmbB.Name = "cmbB";
            this.cmbB.Size = new System.Drawing.Size(88, 23);
            this.cmbB.TabIndex = 30;
            this.cmbB.ValueMember = "Id";
            // 
            // cmbA
            // 
            this.cmbA.DisplayMember = "BrandName";
            this.cmbA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbA.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbA.FormattingEnabled = true;
            this.cmbA.Location = new System.Drawing.Point(339, 11);
            this.cmbA.Name = "cmbA";
            this.cmbA.Size = new System.Drawing.Size(88, 23);
            this.cmbA.TabIndex = 29;
            this.cmbA.ValueMember = "Id";
            this.cmbA.SelectedIndexChanged += new System.EventHandler(this.cmbA_SelectedIndexChanged);
            // 
            // btnExportAll
            // 
            this.btnExportAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportAll.FunctionName = null;
            this.btnExportAll.Location = new System.Drawing.Point(754, 9);
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new System.Drawing.Size(80, 26);
            this.btnExportAll.TabIndex = 28;
            this.btnExportAll.Text = "导出全部页";
            this.btnExportAll.UseVisualStyleBackColor = true;
            this.btnExportAll.Click += new System.EventHandler(this.btnExportAll_Click);
            // 
            // btnExport
            // 
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.FunctionName = null;
            this.btnExport.Location = new System.Drawing.Point(670, 9);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(80, 26);
            this.btnExport.TabIndex = 27;
            this.btnExport.Text = "导出当前页";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // comboCategory
            // 
            this.comboCategory.DisplayMember = "CateName";
            this.comboCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCategory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboCategory.Font = new System.Drawing.Font("宋体", 11F);
            this.comboCategory.FormattingEnabled = true;
            this.comboCategory.Location = new System.Drawing.Point(211, 11);
            this.comboCategory.Name = "comboCategory";
            this.comboCategory.Size = new System.Drawing.Size(121, 23);
            this.comboCategory.TabIndex = 26;
            this.comboCategory.ValueMember = "CateCode";
            // 
            // btnCheck
            // 
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.FunctionName = null;
            this.btnCheck.Location = new System.Drawing.Point(604, 9);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 26);
            this.btnCheck.TabIndex = 25;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // textBox_ItemName
            // 
            this.textBox_ItemName.EmptyTextTip = null;
            this.textBox_ItemName.Font = new System.Drawing.Font("宋体", 11F);
            this.textBox_ItemName.Location = new System.Drawing.Point(27, 11);
            this.textBox_ItemName.Name = "textBox_ItemName";
            this.textBox_ItemName.Size = new System.Drawing.Size(178, 24);
            this.textBox_ItemName.TabIndex = 24;
            this.textBox_ItemName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_ItemName_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pagerControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 544);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1151, 40);
            this.panel2.TabIndex = 1;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(1151, 40);
            this.pagerControl1.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tDgvItemCommealstock);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 46);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1151, 498);
            this.panel3.TabIndex = 2;
            // 
            // tDgvItemCommealstock
            // 
            this.tDgvItemCommealstock.AllowUserToAddRows = false;
            this.tDgvItemCommealstock.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.tDgvItemCommealstock.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.tDgvItemCommealstock.BackgroundColor = System.Drawing.Color.White;
            this.tDgvItemCommealstock.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tDgvItemCommealstock.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.tDgvItemCommealstock.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.tDgvItemCommealstock.ColumnHeadersHeight = 40;
            this.tDgvItemCommealstock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.tDgvItemCommealstock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvLineNO,
            this.comboItemCode,
            this.comboSelfNum,
            this.comboItemName,
            this.comboCateName,
            this.itemCode,
            this.selfNum,
            this.itemName,
            this.qty,
            this.commealQty,
            this.ConversionRatio});
            this.tDgvItemCommealstock.CustomFormats = "NNNNNNNNNNNNNNNN2";
            this.tDgvItemCommealstock.CustomGridColumns = null;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.tDgvItemCommealstock.DefaultCellStyle = dataGridViewCellStyle4;
            this.tDgvItemCommealstock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tDgvItemCommealstock.EnableHeadersVisualStyles = false;
            this.tDgvItemCommealstock.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tDgvItemCommealstock.Location = new System.Drawing.Point(0, 0);
            this.tDgvItemCommealstock.Name = "tDgvItemCommealstock";
            this.tDgvItemCommealstock.RowHeadersVisible = false;
            this.tDgvItemCommealstock.RowTemplate.Height = 40;
            this.tDgvItemCommealstock.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.tDgvItemCommealstock.Size = new System.Drawing.Size(1151, 498);
            this.tDgvItemCommealstock.TabIndex = 0;
            // 
            // dgvLineNO
            // 
            this.dgvLineNO.DataPropertyName = "LineNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvLineNO.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvLineNO.HeaderText = "序号";
            this.dgvLineNO.Name = "dgvLineNO";
            this.dgvLineNO.ReadOnly = true;
            this.dgvLineNO.Width = 60;
            // 
            // comboItemCode
            // 
            this.comboItemCode.DataPropertyName = "comboItemCode";
            this.comboItemCode.HeaderText = "大包装条码";
            this.comboItemCode.Name = "comboItemCode";
            this.comboItemCode.ReadOnly = true;
            this.comboItemCode.Width = 120;
            // 
            // comboSelfNum
            // 
            this.comboSelfNum.DataPropertyName = "comboSelfNum";
            this.comboSelfNum.HeaderText = "大包装货号";
            this.comboSelfNum.Name = "comboSelfNum";
            this.comboSelfNum.ReadOnly = true;
            this.comboSelfNum.Width = 120;
            // 
            // comboItemName
            // 
            this.comboItemName.DataPropertyName = "comboItemName";
            this.comboItemName.HeaderText = "大包装商品名称";
            this.comboItemName.Name = "comboItemName";
            this.comboItemName.ReadOnly = true;
            this.comboItemName.Width = 200;
            // 
            // comboCateName
            // 
            this.comboCateName.DataPropertyName = "comboCateName";
            this.comboCateName.HeaderText = "大包装商品类别";
            this.comboCateName.Name = "comboCateName";
            this.comboCateName.ReadOnly = true;
            // 
            // itemCode
            // 
            this.itemCode.DataPropertyName = "itemCode";
            this.itemCode.HeaderText = "普通商品条码";
            this.itemCode.Name = "itemCode";
            this.itemCode.ReadOnly = true;
            // 
            // selfNum
            // 
            this.selfNum.DataPropertyName = "selfNum";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.Format = "N2";
            this.selfNum.DefaultCellStyle = dataGridViewCellStyle6;
            this.selfNum.HeaderText = "普通商品货号";
            this.selfNum.Name = "selfNum";
            this.selfNum.ReadOnly = true;
            this.selfNum.Width = 120;
            // 
            // itemName
            // 
            this.itemName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemName.DataPropertyName = "itemName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.Format = "N2";
            this.itemName.DefaultCellStyle = dataGridViewCellStyle7;
            this.itemName.HeaderText = "普通商品商品名称";
            this.itemName.Name = "itemName";
            this.itemName.ReadOnly = true;
            // 
            // qty
            // 
            this.qty.DataPropertyName = "qty";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.qty.DefaultCellStyle = dataGridViewCellStyle8;
            this.qty.HeaderText = "普通商品总数量";
            this.qty.Name = "qty";
            this.qty.ReadOnly = true;
            // 
            // commealQty
            // 
            this.commealQty.DataPropertyName = "commealQty";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.commealQty.DefaultCellStyle = dataGridViewCellStyle9;
            this.commealQty.HeaderText = "包装数量";
            this.commealQty.Name = "commealQty";
            this.commealQty.ReadOnly = true;
            // 
            // ConversionRatio
            // 
            this.ConversionRatio.DataPropertyName = "ConversionRatio";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ConversionRatio.DefaultCellStyle = dataGridViewCellStyle10;
            this.ConversionRatio.HeaderText = "换算比例";
            this.ConversionRatio.Name = "ConversionRatio";
            this.ConversionRatio.ReadOnly = true;
            // 
            // FrmItemCommealstock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1151, 584);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmItemCommealstock";
            this.Text = "大包装库存";
            this.Load += new System.EventHandler(this.FrmItemCommealstock_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tDgvItemCommealstock)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
