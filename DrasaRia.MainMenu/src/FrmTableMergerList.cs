/*
 * Shows a borderless modal dialog that lists StoreTable rows so the user can pick one table:
 * either the table being worked on (type "1") or the target table. The constructor binds the
 * caller's list to the grid. A pick is made by double-click, Enter, the 'r' key or the OK button.
 * Each stores the current row's StoreTable in ReturnStoreTable and sets DialogResult to OK. Cancel
 * and Escape end the dialog with DialogResult.No. When the form is shown, it applies button and
 * panel images from the icon folder if those files exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    public class FrmTableMergerList : Form
    {
        private IContainer components;
        private Panel panel1;
        private TDataGridView dgv;
        private Panel panel2;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn lineNoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn tableName;
        private DataGridViewTextBoxColumn tableCode;
        private DataGridViewTextBoxColumn areaName;
        private Panel panel3;
        private TButton btnCancel;
        private TButton btnOk;
        private Label lblTitle;

        /// <summary>
        /// The list handed in by the caller. LoadTable binds this same list object to the grid, so
        /// grid row indexes are used directly as indexes into it.
        /// </summary>
        public List<StoreTable> lstTable { get; set; }
        /// <summary>
        /// Set only when a row is chosen. Callers should read it only after the dialog returns
        /// DialogResult.OK.
        /// </summary>
        public StoreTable ReturnStoreTable { get; set; }

        /// <summary>
        /// Keeps the type string passed to the constructor. Within this form it only decides the
        /// title text.
        /// </summary>
        public string acType { get; set; }
        public FrmTableMergerList(List<StoreTable> tableList, string type)
        {
            InitializeComponent();
            // Any value other than "1" gets the "target table" title rather than the "operating
            // table" one.
            if (type == "1")
            {
                lblTitle.Text = "选择桌台(操作桌台)";
            }
            else
            {
                lblTitle.Text = "选择桌台(目标桌台)";
            }
            this.acType = type;
            this.lstTable = tableList;
            this.dgv.EnableHeadersVisualStyles = false;
            // These colors replace the LightCyan alternating style set in InitializeComponent.
            this.dgv.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            this.dgv.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            // Must be off so the grid shows only the five designer columns, bound through their
            // DataPropertyName values.
            this.dgv.AutoGenerateColumns = false;
            LoadTable();
            this.ActiveControl = dgv;
        }
        private string GetFilePath(string strFileName)
        {
            // Resolves the name against the application's startup folder. It returns an empty
            // string when the file is absent, and callers treat that as "skip this image".
            string strFilePath = Path.Combine(Application.StartupPath, strFileName);
            if (File.Exists(strFilePath))
            {
                return strFilePath;
            }
            return string.Empty;
        }

        /// <summary>
        /// 前置按钮图片初始化
        /// </summary>
        private void FrmCookPrint_Shown(object sender, EventArgs e)
        {
            // Each image is optional. A missing file leaves that control with its designer
            // styling.
            string strPicPath = GetFilePath("icon/SalesPic/cust_orange.png");
            if (!string.IsNullOrEmpty(strPicPath))
            {
                this.btnOk.ForeColor = Color.White;
                this.btnOk.FlatAppearance.BorderSize = 0;
                this.btnOk.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOk.BackgroundImage = Image.FromFile(strPicPath);
                this.btnOk.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnOk.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            strPicPath = GetFilePath("icon/SalesPic/button_cancel_default.png");
            if (!string.IsNullOrEmpty(strPicPath))
            {
                this.btnCancel.ForeColor = Color.Black;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(strPicPath);
                this.btnCancel.FlatAppearance.MouseDownBackColor = Color.Transparent;
                this.btnCancel.FlatAppearance.MouseOverBackColor = Color.Transparent;
            }
            strPicPath = GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(strPicPath))
            {
                this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel3.BackgroundImage = Image.FromFile(strPicPath);
            }
        }

        /// <summary>
        /// 弹出窗体外框边线设置
        /// </summary>
        private void FrmCookPrint_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Because FormBorderStyle is None, this draws a 1-pixel #bbbbbb outline on all
                // four client edges. Painting errors are swallowed so a repaint cannot raise.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private void LoadTable()
        {
            try
            {
                // A null or empty list binds null. The grid then shows no rows, and handlers that
                // cast DataSource to a list get null and do nothing.
                if (lstTable != null && lstTable.Count > 0)
                {
                    dgv.DataSource = lstTable;
                }
                else
                {
                    dgv.DataSource = null;
                }
            }
            catch
            {
            }
        }

        private void dgv_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var tables = dgv.DataSource as List<StoreTable>;
            // RowIndex is -1 when the header is double-clicked, and the bounds check rejects it.
            if (tables == null || e.RowIndex < 0 || e.RowIndex >= tables.Count)
            {
                return;
            }
            var model = tables[e.RowIndex];
            this.ReturnStoreTable = model;
            // Setting DialogResult on a modally shown form closes it, so the choice ends the
            // dialog at once.
            this.DialogResult = DialogResult.OK;
        }

        private void SelectTableMerger()
        {
            // Works from the grid's current cell rather than the selection, so it picks the row
            // the keyboard cursor is on.
            if (this.dgv.CurrentCell != null && this.dgv.CurrentCell.RowIndex > -1)
            {
                int curIndex = this.dgv.CurrentCell.RowIndex;
                var lsttable = this.dgv.DataSource as List<StoreTable>;
                if (lsttable != null && lsttable.Count >= curIndex)
                {
                    StoreTable retTable = lsttable[curIndex];
                    this.ReturnStoreTable = retTable;
                    this.DialogResult = DialogResult.OK;
                }
                this.DialogResult = DialogResult.OK;
            }
        }
        private void dgv_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter confirms the current row. Escape goes through the Cancel button so both exit
            // paths share btnCancel_Click.
            if (e.KeyCode == Keys.Enter)
            {
                SelectTableMerger();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel.PerformClick();
            }
        }
        private void FrmTableMergerList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel.PerformClick();
            }
            else if (e.KeyCode == Keys.Up)
            {
                this.dgv.ClearSelection();
                dgv.Rows[0].Selected = true;
                this.dgv.FirstDisplayedScrollingRowIndex = 0;
                this.dgv.Focus();
            }
            else if (e.KeyCode == Keys.Down)
            {
                this.dgv.ClearSelection();
                dgv.Rows[0].Selected = true;
                this.dgv.FirstDisplayedScrollingRowIndex = 0;
                this.dgv.Focus();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                SelectTableMerger();
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves ReturnStoreTable unchanged. Callers tell cancel from selection by the non-OK
            // result.
            this.DialogResult = DialogResult.No;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.SelectTableMerger();
        }

        private void dgv_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The lowercase 'r' key acts as a shortcut for the OK button, going through
            // btnOk_Click to SelectTableMerger.
            if (e.KeyChar == 'r')
            {
                this.btnOk.PerformClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Releases designer components such as the icon resources.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid columns bind to the StoreTable property names id, lineNo,
        /// tableName, tableCode and areaName, and the id column is hidden. Renaming those
        /// properties would leave the cells blank.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle tableNameStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmTableMergerList));
            this.panel1 = new Panel();
            this.lblTitle = new Label();
            this.dgv = new TDataGridView();
            this.idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.lineNoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.tableName = new DataGridViewTextBoxColumn();
            this.tableCode = new DataGridViewTextBoxColumn();
            this.areaName = new DataGridViewTextBoxColumn();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.btnCancel = new TButton();
            this.btnOk = new TButton();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.dgv).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(69, 103, 185);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Location = new Point(1, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(3);
            this.panel1.Size = new Size(672, 69);
            this.panel1.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("宋体", 20.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(206, 21);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(266, 27);
            this.lblTitle.TabIndex = 295;
            this.lblTitle.Text = "选择桌台(操作桌台)";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = Color.LightCyan;
            this.dgv.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dgv.BackgroundColor = Color.White;
            this.dgv.BorderStyle = BorderStyle.None;
            this.dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            columnHeadersStyle.BackColor = Color.FromArgb(211, 223, 240);
            columnHeadersStyle.Font = new Font("Microsoft JhengHei", 12F);
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            this.dgv.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dgv.ColumnHeadersHeight = 35;
            this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(new DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.lineNoDataGridViewTextBoxColumn,
            this.tableName,
            this.tableCode,
            this.areaName});
            this.dgv.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgv.CustomGridColumns = null;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft JhengHei", 12F);
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = Color.FromArgb(249, 192, 94);
            defaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgv.DefaultCellStyle = defaultCellStyle;
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.EnableHeadersVisualStyles = false;
            this.dgv.GridColor = SystemColors.GradientInactiveCaption;
            this.dgv.Location = new Point(0, 0);
            this.dgv.Name = "dgv";
            this.dgv.RowHeadersVisible = false;
            this.dgv.RowHeadersWidth = 40;
            rowsStyle.Font = new Font("Microsoft JhengHei", 12F);
            this.dgv.RowsDefaultCellStyle = rowsStyle;
            this.dgv.RowTemplate.Height = 35;
            this.dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new Size(668, 246);
            this.dgv.TabIndex = 2;
            this.dgv.CellDoubleClick += new DataGridViewCellEventHandler(this.dgv_CellDoubleClick);
            this.dgv.KeyDown += new KeyEventHandler(this.dgv_KeyDown);
            this.dgv.KeyPress += new KeyPressEventHandler(this.dgv_KeyPress);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // lineNoDataGridViewTextBoxColumn
            // 
            this.lineNoDataGridViewTextBoxColumn.DataPropertyName = "lineNo";
            this.lineNoDataGridViewTextBoxColumn.HeaderText = "序号";
            this.lineNoDataGridViewTextBoxColumn.Name = "lineNoDataGridViewTextBoxColumn";
            this.lineNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.lineNoDataGridViewTextBoxColumn.Width = 60;
            // 
            // tableName
            // 
            this.tableName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.tableName.DataPropertyName = "tableName";
            tableNameStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.tableName.DefaultCellStyle = tableNameStyle;
            this.tableName.HeaderText = "桌台名称";
            this.tableName.Name = "tableName";
            this.tableName.ReadOnly = true;
            // 
            // tableCode
            // 
            this.tableCode.DataPropertyName = "tableCode";
            this.tableCode.HeaderText = "桌台编号";
            this.tableCode.Name = "tableCode";
            this.tableCode.ReadOnly = true;
            this.tableCode.Width = 150;
            // 
            // areaName
            // 
            this.areaName.DataPropertyName = "areaName";
            this.areaName.HeaderText = "区域名称";
            this.areaName.Name = "areaName";
            this.areaName.ReadOnly = true;
            this.areaName.Width = 150;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgv);
            this.panel2.Font = new Font("Microsoft JhengHei", 12F);
            this.panel2.Location = new Point(3, 70);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(668, 246);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnOk);
            this.panel3.Location = new Point(2, 318);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(671, 70);
            this.panel3.TabIndex = 299;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.DialogResult = DialogResult.Yes;
            this.btnCancel.FlatAppearance.MouseDownBackColor = SystemColors.WindowFrame;
            this.btnCancel.FlatAppearance.MouseOverBackColor = SystemColors.WindowFrame;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("宋体", 20F);
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.Location = new Point(169, 11);
            this.btnCancel.Margin = new Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(120, 50);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.Transparent;
            this.btnOk.DialogResult = DialogResult.Yes;
            this.btnOk.FlatAppearance.MouseDownBackColor = SystemColors.WindowFrame;
            this.btnOk.FlatAppearance.MouseOverBackColor = SystemColors.WindowFrame;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.Font = new Font("宋体", 20F);
            this.btnOk.ForeColor = Color.Black;
            this.btnOk.FunctionName = null;
            this.btnOk.Location = new Point(385, 11);
            this.btnOk.Margin = new Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(120, 50);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确认";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // FrmTableMergerList
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(674, 389);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Microsoft JhengHei", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "FrmTableMergerList";
            this.Text = "厨打设置";
            this.Shown += new EventHandler(this.FrmCookPrint_Shown);
            this.Paint += new PaintEventHandler(this.FrmCookPrint_Paint);
            this.KeyDown += new KeyEventHandler(this.FrmTableMergerList_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.dgv).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
