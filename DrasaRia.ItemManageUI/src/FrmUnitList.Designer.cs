namespace DrasaRia.ItemManageUI
{
    partial class FrmUnitList
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUnitList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnDelete = new DrasaRia.TControl.TButton();
            this.btnCheck = new DrasaRia.TControl.TButton();
            this.btnAdd = new DrasaRia.TControl.TButton();
            this.dgvUnitList = new DrasaRia.TControl.TDataGridView();
            this.checkBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBtnUpdate = new System.Windows.Forms.DataGridViewLinkColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.none = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bsUnit = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnUpPYCode = new DrasaRia.TControl.TButton();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.btnInit = new DrasaRia.TControl.TButton();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnitList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUnit)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.FunctionName = null;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnCheck, "btnCheck");
            this.btnCheck.FunctionName = null;
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.UseVisualStyleBackColor = false;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.FunctionName = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvUnitList
            // 
            this.dgvUnitList.AllowUserToAddRows = false;
            this.dgvUnitList.AllowUserToDeleteRows = false;
            this.dgvUnitList.AllowUserToResizeColumns = false;
            this.dgvUnitList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvUnitList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUnitList.AutoGenerateColumns = false;
            this.dgvUnitList.BackgroundColor = System.Drawing.Color.White;
            this.dgvUnitList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvUnitList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvUnitList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvUnitList, "dgvUnitList");
            this.dgvUnitList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUnitList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.checkBox,
            this.LineNo,
            this.dgvBtnUpdate,
            this.idDataGridViewTextBoxColumn,
            this.unitCodeDataGridViewTextBoxColumn,
            this.unitNameDataGridViewTextBoxColumn,
            this.pyCode,
            this.none});
            this.dgvUnitList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.dgvUnitList.CustomFormats = "NNNNNNNN2";
            this.dgvUnitList.CustomGridColumns = null;
            this.dgvUnitList.DataSource = this.bsUnit;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUnitList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvUnitList.EnableHeadersVisualStyles = false;
            this.dgvUnitList.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvUnitList.Name = "dgvUnitList";
            this.dgvUnitList.RowHeadersVisible = false;
            this.dgvUnitList.RowTemplate.Height = 35;
            this.dgvUnitList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvUnitList_CellContentClick);
            this.dgvUnitList.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvUnitList_CellFormatting);
            // 
            // checkBox
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DodgerBlue;
            dataGridViewCellStyle4.NullValue = false;
            this.checkBox.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.checkBox, "checkBox");
            this.checkBox.Name = "checkBox";
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.LineNo, "LineNo");
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            // 
            // dgvBtnUpdate
            // 
            this.dgvBtnUpdate.ActiveLinkColor = System.Drawing.Color.Empty;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.dgvBtnUpdate.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.dgvBtnUpdate, "dgvBtnUpdate");
            this.dgvBtnUpdate.LinkColor = System.Drawing.Color.Empty;
            this.dgvBtnUpdate.Name = "dgvBtnUpdate";
            this.dgvBtnUpdate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvBtnUpdate.Text = "编辑";
            this.dgvBtnUpdate.UseColumnTextForLinkValue = true;
            this.dgvBtnUpdate.VisitedLinkColor = System.Drawing.Color.Empty;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            resources.ApplyResources(this.idDataGridViewTextBoxColumn, "idDataGridViewTextBoxColumn");
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            // 
            // unitCodeDataGridViewTextBoxColumn
            // 
            this.unitCodeDataGridViewTextBoxColumn.DataPropertyName = "unitCode";
            resources.ApplyResources(this.unitCodeDataGridViewTextBoxColumn, "unitCodeDataGridViewTextBoxColumn");
            this.unitCodeDataGridViewTextBoxColumn.Name = "unitCodeDataGridViewTextBoxColumn";
            // 
            // unitNameDataGridViewTextBoxColumn
            // 
            this.unitNameDataGridViewTextBoxColumn.DataPropertyName = "unitName";
            resources.ApplyResources(this.unitNameDataGridViewTextBoxColumn, "unitNameDataGridViewTextBoxColumn");
            this.unitNameDataGridViewTextBoxColumn.Name = "unitNameDataGridViewTextBoxColumn";
            // 
            // pyCode
            // 
            this.pyCode.DataPropertyName = "pyCode";
            resources.ApplyResources(this.pyCode, "pyCode");
            this.pyCode.Name = "pyCode";
            // 
            // none
            // 
            this.none.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.none, "none");
            this.none.Name = "none";
            this.none.ReadOnly = true;
            // 
            // bsUnit
            // 
            this.bsUnit.DataSource = typeof(DrasaRia.ItemManage.Entity.UnitsMaster);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnUpPYCode);
            this.panel1.Controls.Add(this.tButton1);
            this.panel1.Controls.Add(this.txtKeyword);
            this.panel1.Controls.Add(this.btnInit);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.btnCheck);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnUpPYCode
            // 
            this.btnUpPYCode.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnUpPYCode, "btnUpPYCode");
            this.btnUpPYCode.FunctionName = null;
            this.btnUpPYCode.Name = "btnUpPYCode";
            this.btnUpPYCode.UseVisualStyleBackColor = false;
            this.btnUpPYCode.Click += new System.EventHandler(this.btnUpPYCode_Click);
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.tButton1, "tButton1");
            this.tButton1.FunctionName = null;
            this.tButton1.Name = "tButton1";
            this.tButton1.UseVisualStyleBackColor = false;
            this.tButton1.Click += new System.EventHandler(this.tButton1_Click);
            // 
            // txtKeyword
            // 
            this.txtKeyword.EmptyTextTip = null;
            resources.ApplyResources(this.txtKeyword, "txtKeyword");
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyDown);
            // 
            // btnInit
            // 
            this.btnInit.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.btnInit, "btnInit");
            this.btnInit.FunctionName = null;
            this.btnInit.Name = "btnInit";
            this.btnInit.UseVisualStyleBackColor = false;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.OldLace;
            resources.ApplyResources(this.pagerControl1, "pagerControl1");
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pagerControl1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgvUnitList);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // FrmUnitList
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmUnitList";
            this.Load += new System.EventHandler(this.FrmUnitList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnitList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUnit)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DrasaRia.TControl.TButton btnDelete;
        private DrasaRia.TControl.TButton btnCheck;
        private DrasaRia.TControl.TButton btnAdd;
        private DrasaRia.TControl.TDataGridView dgvUnitList;
        private System.Windows.Forms.BindingSource bsUnit;
        private System.Windows.Forms.Panel panel1;
        private TextBoxWatermark.WatermarkTextBox txtKeyword;
        private DrasaRia.TControl.TButton btnInit;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn UnitName;
        private DrasaRia.TControl.TButton tButton1;
        private DrasaRia.TControl.TButton btnUpPYCode;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewLinkColumn dgvBtnUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn unitNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn none;
    }
}
