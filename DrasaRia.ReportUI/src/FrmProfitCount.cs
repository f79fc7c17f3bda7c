/*
 * Shows a paged sales gross-profit report for a name or code filter, a date range and a chosen
 * data source, and exports it to an XLSX sheet. The Shown handler fills the data-source combo,
 * sets the default start date and page size, then calls LoadData. The pager, the query button and
 * Enter in the filter box call LoadData again. LoadData fetches one page from StockLedgerBLL,
 * numbers its rows, binds it to the grid and keeps a copy in profitDT for the current-page export,
 * while the export-all path runs its own query for every row. Load hides the cost and profit
 * columns unless the login staff holds code 9000, and a static counter toggles the filter panel
 * between one and two rows.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TextBoxWatermark;

namespace DrasaRia.ReportUI
{
    public class FrmProfitCount : Form
    {
        /// <summary>
        /// This is static, so the panel toggle state carries across every instance of this form. A
        /// newly opened form may need two clicks to expand.
        /// </summary>
        private static int num = 1;
        private IContainer components;
        private Panel panel1;
        private Label label1;
        private DateTimePicker dtpEndTime;
        private DateTimePicker dtpStartTime;
        private WatermarkTextBox txtNameOrCode;
        private TButton btnCheck;
        private Panel panel2;
        private PagerControl pagerControl1;
        private Panel panel3;
        private TDataGridView tDgvProfit;
        private TButton btnExportAll;
        private TButton btnExport;
        /// <summary>
        /// Holds the copy of the last page loaded by LoadData. btnExport_Click exports it, so it
        /// reflects the filters in use at the last load, not any edits made since.
        /// </summary>
        private DataTable profitDT;
        /// <summary>
        /// Set by each LoadData call and read by btnExport_Click to decide whether the final row is
        /// dropped before export.
        /// </summary>
        private bool isLastPage;
        private DataGridViewTextBoxColumn dgvLineNo;
        private DataGridViewTextBoxColumn dgvItemCode;
        private DataGridViewTextBoxColumn dgvItemName;
        private DataGridViewTextBoxColumn SelfNum;
        private DataGridViewTextBoxColumn dgvUnitName;
        private DataGridViewTextBoxColumn dgvItemSalePrice;
        private DataGridViewTextBoxColumn dgvSaleAmt;
        private DataGridViewTextBoxColumn dgvSalesQty;
        private DataGridViewTextBoxColumn dgvItemCostPrice;
        private DataGridViewTextBoxColumn dgvCostAmt;
        private DataGridViewTextBoxColumn dgvProfit;
        private DataGridViewTextBoxColumn dgvProfitRate;
        private DataGridViewTextBoxColumn none;
        private TButton btnOther;
        private Label label2;
        private ComboBox cmbDB;

        public FrmProfitCount()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads the filters, the pager's size and index and the cmbDB value on every call, so any
        /// page change or new query goes through here.
        /// </summary>
        public void LoadData()
        {
            string nameOrCode = this.txtNameOrCode.Text;
            string startTime = this.dtpStartTime.Value.ToString("yyyy-MM-dd");
            string endTime = this.dtpEndTime.Value.ToString("yyyy-MM-dd");
            // This assumes cmbDB already has a selection. BtnOtherload binds it before the first
            // LoadData call in the Shown handler.
            string dbId = this.cmbDB.SelectedValue.ToString();
            // The result carries the page rows in the first table of Data and the total row count
            // of the whole query in TTLCount, which drives both the last-page test and the pager.
            ResultModel<DataSet> pageQueryResult = StockLedgerBLL.GetInstance().GetProfitList(nameOrCode, startTime, endTime, this.pagerControl1.PageSize, this.pagerControl1.PageIndex, dbId);
            DataTable dataTable = pageQueryResult.Data.Tables[0];
            // Page 1 never counts as last, even when every row fits on it. Example: size 20, index
            // 3, 45 rows gives 60 >= 45, so it is last.
            this.isLastPage = (this.pagerControl1.PageSize * this.pagerControl1.PageIndex >= pageQueryResult.TTLCount 
                && this.pagerControl1.PageIndex > 1);
            int num = 1;
            if (this.isLastPage)
            {
                num++;
            }
            // This is the number of the first row on the page. Example: page 3 of size 20 starts
            // at 41.
            int firstLineNo = (this.pagerControl1.PageIndex - 1) * this.pagerControl1.PageSize + 1;
            // On the last page the fourth argument becomes 2, the same case in which
            // btnExport_Click drops the final row of profitDT. Otherwise it is 1.
            Utils.CountTableAddLineNo(dataTable, "LineNo", firstLineNo, num);
            // profitDT is a copy, so removing its rows during export leaves the grid's bound table
            // untouched.
            this.profitDT = dataTable.Copy();
            // The grid format settings are set before DataSource. CustomFormats replaces the
            // designer value NNNNNN2 with the configured quantity setting.
            this.tDgvProfit.CustomGridColumns = new List<string>
            {
                "dgvSalesQty"
            };
            this.tDgvProfit.CustomFormats = SysConfig.GetInstance().G_BaseParamConfig.QtyNumber.ToString();
            this.tDgvProfit.DataSource = dataTable;
            // Passes the total count so the pager can redraw its page links for the new result.
            this.pagerControl1.DrawControl(pageQueryResult.TTLCount);
        }

        private void FrmProfitCount_Shown(object sender, EventArgs e)
        {
            // This must run before LoadData, because LoadData reads cmbDB.SelectedValue.
            BtnOtherload();
            this.txtNameOrCode.EmptyTextTip = "商品货号/品名/货号/拼音码";
            this.pagerControl1.OnPageChanged += new EventHandler(pagerControl1_changePage);
            // The start date defaults to the first day of the current month.
            this.dtpStartTime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // PageSize is set before LoadData so the first query uses the configured size rather
            // than the designer's 20.
            this.pagerControl1.PageSize = SysConfig.GetInstance().G_PageSize;
            this.LoadData();
        }

        private void pagerControl1_changePage(object sender, EventArgs e)
        {
            this.LoadData();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            // Only dates are compared, so a start and end on the same day is allowed.
            if (DateTime.Compare(this.dtpStartTime.Value.Date, this.dtpEndTime.Value.Date) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", new int[0]);
                return;
            }
            // A new query restarts at page 1, so an index left over from an earlier, larger result
            // is not reused.
            this.pagerControl1.PageIndex = 1;
            this.LoadData();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (this.isLastPage)
            {
                // On the last page the final row is dropped before export. A new empty row is then
                // appended, so profitDT keeps its row count.
                this.profitDT.Rows.RemoveAt(this.profitDT.Rows.Count - 1);
                ExcelRenderXLSX.ExportExcel(this.profitDT, this.tDgvProfit, new string[]
                {
                    "none"
                }, "毛利统计表");
                this.profitDT.Rows.Add(this.profitDT.NewRow());
                return;
            }
            ExcelRenderXLSX.ExportExcel(this.profitDT, this.tDgvProfit, new string[]
            {
                "none"
            }, "毛利统计表");
        }

        private void btnExportAll_Click(object sender, EventArgs e)
        {
            // The filter values are read into locals here and captured by the delegate below.
            DataTable resultDT = new DataTable();
            string nameOrCode = this.txtNameOrCode.Text;
            string startTime = this.dtpStartTime.Value.ToString("yyyy-MM-dd");
            string endTime = this.dtpEndTime.Value.ToString("yyyy-MM-dd");
            string dbId = this.cmbDB.SelectedValue.ToString();
            FrmWaiting frmWaiting = new FrmWaiting(delegate
            {
                // Page size int.MaxValue with page 1 fetches every row in one call. dbId is the
                // cmbDB selection, read before the waiting form starts.
                resultDT = StockLedgerBLL.GetInstance().GetProfitList(nameOrCode, startTime, endTime, 2147483647, 1, dbId).Data.Tables[0];
            }, 60, "加载数据中，请稍等...", true, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            frmWaiting.ShowDialog(this);
            string message = frmWaiting.Message;
            // A non-empty message from the waiting form means the load failed, and nothing is
            // exported.
            if (!string.IsNullOrEmpty(message))
            {
                DrasaRiaMessageBox.ShowMsg(message, new int[0]);
                return;
            }
            // The full result is numbered from 1 with the same helper LoadData uses, but it never
            // gets the last-page value 2.
            Utils.CountTableAddLineNo(resultDT, "LineNo", 1, 1);
            // Each export passes "none" as the column to leave out, so the empty fill column is
            // not written to the sheet.
            ExcelRenderXLSX.ExportExcel(resultDT, this.tDgvProfit, new string[]
            {
                "none"
            }, "毛利统计表");
        }

        private void txtNameOrCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // btnCheck_Click resets PageIndex as well and ignores its arguments, so null is
                // passed.
                this.pagerControl1.PageIndex = 1;
                this.btnCheck_Click(null, null);
            }
        }

        /// <summary>
        /// Load runs before Shown, so column visibility is set before the first LoadData binds any
        /// rows.
        /// </summary>
        private void FrmProfitCount_Load(object sender, EventArgs e)
        {
            this.SetDisplayCloumn();
        }

        private void SetDisplayCloumn()
        {
            // Cost and profit columns are shown only when the comma list holds exactly "9000",
            // with no trimming. A null or empty list hides them.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_LoginStaff.CommonCommission))
            {
                string[] commissionCodes = SysConfig.GetInstance().G_LoginStaff.CommonCommission.Split(',');
                // Each code that is not 9000 hides the columns and the loop goes on, so a later
                // match still shows them. Example: "8000,9000" hides on the first pass, then shows
                // and returns on the second.
                for (int i = 0; i < commissionCodes.Length; i++)
                {
                    string commissionCode = commissionCodes[i];
                    if (commissionCode == "9000")
                    {
                        this.tDgvProfit.Columns["dgvItemCostPrice"].Visible = true;
                        this.tDgvProfit.Columns["dgvCostAmt"].Visible = true;
                        this.tDgvProfit.Columns["dgvProfit"].Visible = true;
                        this.tDgvProfit.Columns["dgvProfitRate"].Visible = true;
                        return;
                    }
                    this.tDgvProfit.Columns["dgvItemCostPrice"].Visible = false;
                    this.tDgvProfit.Columns["dgvCostAmt"].Visible = false;
                    this.tDgvProfit.Columns["dgvProfit"].Visible = false;
                    this.tDgvProfit.Columns["dgvProfitRate"].Visible = false;
                }
                return;
            }
            this.tDgvProfit.Columns["dgvItemCostPrice"].Visible = false;
            this.tDgvProfit.Columns["dgvCostAmt"].Visible = false;
            this.tDgvProfit.Columns["dgvProfit"].Visible = false;
            this.tDgvProfit.Columns["dgvProfitRate"].Visible = false;
        }

        /// <summary>
        /// Starts with the panel collapsed, although the designer height is 81. The entry inserted
        /// at index 0 heads the list, so binding a non-empty list selects it and
        /// cmbDB.SelectedValue is set before LoadData runs.
        /// </summary>
        private void BtnOtherload()
        {
            // At 44 the second row holding label2 and cmbDB is cut off; 84 shows it.
            this.panel1.Height = 44;
            List<DBMaster> dbs = Utils.GetFileDB();
            dbs.Insert(0, new DBMaster()
            {
                DBId = "XTK",
                DBName = "系统库"
            });
            this.cmbDB.DataSource = dbs;
            this.cmbDB.DisplayMember = "DBName";
            this.cmbDB.ValueMember = "DBId";
        }

        private void btnOther_Click(object sender, EventArgs e)
        {
            // Every click increments num whichever branch runs, so the IsOdd result on the shared
            // counter alone picks the height. From the initial value 1 the first click expands to
            // 84 and the next collapses to 44.
            if (SalesHBLL.GetInstance().IsOdd(FrmProfitCount.num))
            {
                this.panel1.Height = 84;
                FrmProfitCount.num++;
                return;
            }
            this.panel1.Height = 44;
            FrmProfitCount.num++;
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose(), then lets the base form
        /// release its controls.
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
        /// Builds the layout. panel1 is docked at the top, panel2 with the pager at the bottom and
        /// panel3 with the grid fills the rest. Each grid column binds to a result-table column
        /// through DataPropertyName, so renaming a query column breaks the grid binding. The "none"
        /// column only fills the leftover width.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            this.panel1 = new Panel();
            this.btnExportAll = new TButton();
            this.btnExport = new TButton();
            this.label1 = new Label();
            this.dtpEndTime = new DateTimePicker();
            this.dtpStartTime = new DateTimePicker();
            this.txtNameOrCode = new WatermarkTextBox();
            this.btnCheck = new TButton();
            this.panel2 = new Panel();
            this.pagerControl1 = new PagerControl();
            this.panel3 = new Panel();
            this.tDgvProfit = new TDataGridView();
            this.dgvLineNo = new DataGridViewTextBoxColumn();
            this.dgvItemCode = new DataGridViewTextBoxColumn();
            this.dgvItemName = new DataGridViewTextBoxColumn();
            this.SelfNum = new DataGridViewTextBoxColumn();
            this.dgvUnitName = new DataGridViewTextBoxColumn();
            this.dgvItemSalePrice = new DataGridViewTextBoxColumn();
            this.dgvSaleAmt = new DataGridViewTextBoxColumn();
            this.dgvSalesQty = new DataGridViewTextBoxColumn();
            this.dgvItemCostPrice = new DataGridViewTextBoxColumn();
            this.dgvCostAmt = new DataGridViewTextBoxColumn();
            this.dgvProfit = new DataGridViewTextBoxColumn();
            this.dgvProfitRate = new DataGridViewTextBoxColumn();
            this.none = new DataGridViewTextBoxColumn();
            this.btnOther = new TButton();
            this.label2 = new Label();
            this.cmbDB = new ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)this.tDgvProfit).BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = Color.FromArgb(240, 247, 255);
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbDB);
            this.panel1.Controls.Add(this.btnOther);
            this.panel1.Controls.Add(this.btnExportAll);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpEndTime);
            this.panel1.Controls.Add(this.dtpStartTime);
            this.panel1.Controls.Add(this.txtNameOrCode);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1223, 81);
            this.panel1.TabIndex = 0;
            this.btnExportAll.FlatStyle = FlatStyle.Flat;
            this.btnExportAll.FunctionName = null;
            this.btnExportAll.Location = new Point(649, 8);
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new Size(80, 26);
            this.btnExportAll.TabIndex = 21;
            this.btnExportAll.Text = "导出全部页";
            this.btnExportAll.UseVisualStyleBackColor = true;
            this.btnExportAll.Click += new EventHandler(this.btnExportAll_Click);
            this.btnExport.FlatStyle = FlatStyle.Flat;
            this.btnExport.FunctionName = null;
            this.btnExport.Location = new Point(564, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(80, 26);
            this.btnExport.TabIndex = 20;
            this.btnExport.Text = "导出当前页";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10f);
            this.label1.Location = new Point(340, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(21, 14);
            this.label1.TabIndex = 10;
            this.label1.Text = "至";
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Font = new Font("宋体", 11f);
            this.dtpEndTime.Format = DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new Point(363, 9);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new Size(130, 24);
            this.dtpEndTime.TabIndex = 9;
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Font = new Font("宋体", 11f);
            this.dtpStartTime.Format = DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new Point(204, 9);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new Size(133, 24);
            this.dtpStartTime.TabIndex = 8;
            this.txtNameOrCode.EmptyTextTip = null;
            this.txtNameOrCode.Font = new Font("宋体", 11f);
            this.txtNameOrCode.Location = new Point(10, 9);
            this.txtNameOrCode.Name = "txtNameOrCode";
            this.txtNameOrCode.Size = new Size(188, 24);
            this.txtNameOrCode.TabIndex = 7;
            this.txtNameOrCode.KeyDown += new KeyEventHandler(this.txtNameOrCode_KeyDown);
            this.btnCheck.FlatStyle = FlatStyle.Flat;
            this.btnCheck.FunctionName = null;
            this.btnCheck.Location = new Point(499, 8);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(60, 26);
            this.btnCheck.TabIndex = 6;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            this.panel2.Controls.Add(this.pagerControl1);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 552);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1223, 40);
            this.panel2.TabIndex = 1;
            this.pagerControl1.BackColor = Color.OldLace;
            this.pagerControl1.Dock = DockStyle.Fill;
            this.pagerControl1.Location = new Point(0, 0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = RightToLeft.No;
            this.pagerControl1.Size = new Size(1223, 40);
            this.pagerControl1.TabIndex = 0;
            this.panel3.Controls.Add(this.tDgvProfit);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 81);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1223, 471);
            this.panel3.TabIndex = 2;
            this.tDgvProfit.AllowUserToAddRows = false;
            this.tDgvProfit.AllowUserToDeleteRows = false;
            dataGridViewCellStyle.BackColor = Color.LightCyan;
            this.tDgvProfit.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            this.tDgvProfit.BackgroundColor = Color.White;
            this.tDgvProfit.BorderStyle = BorderStyle.None;
            this.tDgvProfit.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(211, 223, 240);
            dataGridViewCellStyle2.Font = new Font("微軟正黑體", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            this.tDgvProfit.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.tDgvProfit.ColumnHeadersHeight = 35;
            this.tDgvProfit.Columns.AddRange(new DataGridViewColumn[]
            {
                this.dgvLineNo,
                this.dgvItemCode,
                this.dgvItemName,
                this.SelfNum,
                this.dgvUnitName,
                this.dgvItemSalePrice,
                this.dgvSaleAmt,
                this.dgvSalesQty,
                this.dgvItemCostPrice,
                this.dgvCostAmt,
                this.dgvProfit,
                this.dgvProfitRate,
                this.none
            });
            this.tDgvProfit.CustomFormats = "NNNNNN2";
            this.tDgvProfit.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Window;
            dataGridViewCellStyle3.Font = new Font("微軟正黑體", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.tDgvProfit.DefaultCellStyle = dataGridViewCellStyle3;
            this.tDgvProfit.Dock = DockStyle.Fill;
            this.tDgvProfit.EnableHeadersVisualStyles = false;
            this.tDgvProfit.GridColor = SystemColors.GradientInactiveCaption;
            this.tDgvProfit.Location = new Point(0, 0);
            this.tDgvProfit.Name = "tDgvProfit";
            this.tDgvProfit.RowHeadersVisible = false;
            this.tDgvProfit.RowTemplate.Height = 35;
            this.tDgvProfit.RowTemplate.ReadOnly = true;
            this.tDgvProfit.Size = new Size(1223, 471);
            this.tDgvProfit.TabIndex = 0;
            this.dgvLineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvLineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvLineNo.HeaderText = "序号";
            this.dgvLineNo.Name = "dgvLineNo";
            this.dgvLineNo.Width = 50;
            this.dgvItemCode.DataPropertyName = "ItemCode";
            this.dgvItemCode.HeaderText = "商品条码";
            this.dgvItemCode.MinimumWidth = 130;
            this.dgvItemCode.Name = "dgvItemCode";
            this.dgvItemCode.Width = 170;
            this.dgvItemName.DataPropertyName = "ItemName";
            this.dgvItemName.HeaderText = "商品名称";
            this.dgvItemName.MinimumWidth = 100;
            this.dgvItemName.Name = "dgvItemName";
            this.dgvItemName.Width = 300;
            this.SelfNum.DataPropertyName = "SelfNum";
            this.SelfNum.HeaderText = "货号";
            this.SelfNum.Name = "SelfNum";
            this.dgvUnitName.DataPropertyName = "UnitName";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvUnitName.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvUnitName.HeaderText = "单位";
            this.dgvUnitName.Name = "dgvUnitName";
            this.dgvItemSalePrice.DataPropertyName = "SalesPrice";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            this.dgvItemSalePrice.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvItemSalePrice.HeaderText = "销售单价";
            this.dgvItemSalePrice.Name = "dgvItemSalePrice";
            this.dgvSaleAmt.DataPropertyName = "salesAmt";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            this.dgvSaleAmt.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvSaleAmt.HeaderText = "销售总价";
            this.dgvSaleAmt.Name = "dgvSaleAmt";
            this.dgvSalesQty.DataPropertyName = "SalesQty";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N2";
            this.dgvSalesQty.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvSalesQty.HeaderText = "销售数量";
            this.dgvSalesQty.Name = "dgvSalesQty";
            this.dgvItemCostPrice.DataPropertyName = "CostPrice";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.dgvItemCostPrice.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvItemCostPrice.HeaderText = "成本单价";
            this.dgvItemCostPrice.Name = "dgvItemCostPrice";
            this.dgvCostAmt.DataPropertyName = "costAmt";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N2";
            this.dgvCostAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvCostAmt.HeaderText = "成本总价";
            this.dgvCostAmt.Name = "dgvCostAmt";
            this.dgvProfit.DataPropertyName = "ProfitAmt";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N2";
            this.dgvProfit.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvProfit.HeaderText = "毛利";
            this.dgvProfit.Name = "dgvProfit";
            this.dgvProfitRate.DataPropertyName = "ProfitRate";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            this.dgvProfitRate.DefaultCellStyle = dataGridViewCellStyle12;
            this.dgvProfitRate.HeaderText = "毛利率（%）";
            this.dgvProfitRate.Name = "dgvProfitRate";
            this.none.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.none.DataPropertyName = "none";
            this.none.HeaderText = "";
            this.none.Name = "none";
            this.btnOther.BackColor = Color.FromArgb(240, 247, 255);
            this.btnOther.FlatStyle = FlatStyle.Flat;
            this.btnOther.FunctionName = null;
            this.btnOther.Location = new Point(735, 8);
            this.btnOther.Name = "btnOther";
            this.btnOther.Size = new Size(60, 26);
            this.btnOther.TabIndex = 26;
            this.btnOther.Text = "更多";
            this.btnOther.UseVisualStyleBackColor = false;
            this.btnOther.Click += new EventHandler(this.btnOther_Click);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 9f);
            this.label2.Location = new Point(13, 52);
            this.label2.Name = "label2";
            this.label2.Size = new Size(77, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "数据访问源：";
            this.cmbDB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDB.FlatStyle = FlatStyle.Flat;
            this.cmbDB.Font = new Font("宋体", 10f);
            this.cmbDB.FormattingEnabled = true;
            this.cmbDB.Location = new Point(91, 47);
            this.cmbDB.Name = "cmbDB";
            this.cmbDB.Size = new Size(138, 21);
            this.cmbDB.TabIndex = 27;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(1223, 592);
            base.Controls.Add(this.panel3);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.Name = "FrmProfitCount";
            this.Text = "销售毛利统计";
            base.Load += new EventHandler(this.FrmProfitCount_Load);
            base.Shown += new EventHandler(this.FrmProfitCount_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((ISupportInitialize)this.tDgvProfit).EndInit();
            base.ResumeLayout(false);
        }
    }
}
