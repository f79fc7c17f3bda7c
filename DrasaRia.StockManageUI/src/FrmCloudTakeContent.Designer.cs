using DrasaRia.TControl;
namespace DrasaRia.StockManageUI
{
    partial class FrmCloudTakeContent 
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlFy = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.chkCate = new System.Windows.Forms.CheckBox();
            this.txtCondition = new TextBoxWatermark.WatermarkTextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnOption = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.pnlList = new System.Windows.Forms.Panel();
            this.dgvTakeContent = new DrasaRia.TControl.TDataGridView();
            this.CloudTakeContentId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Operation = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CloudTakeContentCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CloudTakeContentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CloudTakeContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.factAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tbpHome.SuspendLayout();
            this.pnlFy.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnlSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTakeContent)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlFy, 0, 3);
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlSelect, 0, 1);
            this.tbpHome.Controls.Add(this.pnlList, 0, 2);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(1, 1);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 4;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbpHome.Size = new System.Drawing.Size(638, 618);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlFy
            // 
            this.pnlFy.Controls.Add(this.pagerControl1);
            this.pnlFy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFy.Location = new System.Drawing.Point(0, 578);
            this.pnlFy.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFy.Name = "pnlFy";
            this.pnlFy.Size = new System.Drawing.Size(638, 40);
            this.pnlFy.TabIndex = 3;
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.Color.White;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagerControl1.Font = new System.Drawing.Font("宋体", 9F);
            this.pagerControl1.Location = new System.Drawing.Point(0, 0);
            this.pagerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 20;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pagerControl1.Size = new System.Drawing.Size(638, 40);
            this.pagerControl1.TabIndex = 7;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.label2);
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.label1);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(638, 48);
            this.pnlTitle.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label2.Location = new System.Drawing.Point(374, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(215, 12);
            this.label2.TabIndex = 277;
            this.label2.Text = "注意同时勾选大类和小类,将以大类为准";
            this.label2.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.Location = new System.Drawing.Point(593, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(36, 36);
            this.btnClose.TabIndex = 16;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("黑体", 22F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 30);
            this.label1.TabIndex = 19;
            this.label1.Text = "请选择盘点类别";
            // 
            // pnlSelect
            // 
            this.pnlSelect.Controls.Add(this.chkCate);
            this.pnlSelect.Controls.Add(this.txtCondition);
            this.pnlSelect.Controls.Add(this.pictureBox1);
            this.pnlSelect.Controls.Add(this.btnOption);
            this.pnlSelect.Controls.Add(this.btnOK);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelect.Location = new System.Drawing.Point(0, 48);
            this.pnlSelect.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(638, 48);
            this.pnlSelect.TabIndex = 1;
            // 
            // chkCate
            // 
            this.chkCate.AutoSize = true;
            this.chkCate.Font = new System.Drawing.Font("宋体", 11F);
            this.chkCate.Location = new System.Drawing.Point(476, 14);
            this.chkCate.Margin = new System.Windows.Forms.Padding(1);
            this.chkCate.Name = "chkCate";
            this.chkCate.Size = new System.Drawing.Size(116, 19);
            this.chkCate.TabIndex = 276;
            this.chkCate.Text = "显示所有类别";
            this.chkCate.UseVisualStyleBackColor = true;
            this.chkCate.Visible = false;
            this.chkCate.Click += new System.EventHandler(this.chkCate_Click);
            // 
            // txtCondition
            // 
            this.txtCondition.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCondition.EmptyTextTip = null;
            this.txtCondition.Font = new System.Drawing.Font("宋体", 14.25F);
            this.txtCondition.Location = new System.Drawing.Point(13, 13);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new System.Drawing.Size(191, 22);
            this.txtCondition.TabIndex = 274;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(10, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(206, 34);
            this.pictureBox1.TabIndex = 275;
            this.pictureBox1.TabStop = false;
            // 
            // btnOption
            // 
            this.btnOption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(129)))), ((int)(((byte)(13)))));
            this.btnOption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnOption.ForeColor = System.Drawing.Color.White;
            this.btnOption.FunctionName = null;
            this.btnOption.Location = new System.Drawing.Point(237, 5);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(90, 36);
            this.btnOption.TabIndex = 272;
            this.btnOption.Tag = "1";
            this.btnOption.Text = "查询F2";
            this.btnOption.UseVisualStyleBackColor = false;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(152)))), ((int)(((byte)(204)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(356, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 36);
            this.btnOK.TabIndex = 273;
            this.btnOK.Tag = "1";
            this.btnOK.Text = "确认F3";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.dgvTakeContent);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 96);
            this.pnlList.Margin = new System.Windows.Forms.Padding(0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(638, 482);
            this.pnlList.TabIndex = 2;
            // 
            // dgvTakeContent
            // 
            this.dgvTakeContent.AllowUserToAddRows = false;
            this.dgvTakeContent.AllowUserToDeleteRows = false;
            this.dgvTakeContent.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvTakeContent.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTakeContent.BackgroundColor = System.Drawing.Color.White;
            this.dgvTakeContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvTakeContent.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvTakeContent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvTakeContent.ColumnHeadersHeight = 36;
            this.dgvTakeContent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvTakeContent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CloudTakeContentId,
            this.Operation,
            this.LineNo,
            this.CloudTakeContentCode,
            this.CloudTakeContentName,
            this.CloudTakeContent,
            this.factAddress});
            this.dgvTakeContent.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.dgvTakeContent.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTakeContent.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvTakeContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTakeContent.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvTakeContent.EnableHeadersVisualStyles = false;
            this.dgvTakeContent.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvTakeContent.Location = new System.Drawing.Point(0, 0);
            this.dgvTakeContent.Margin = new System.Windows.Forms.Padding(1);
            this.dgvTakeContent.Name = "dgvTakeContent";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvTakeContent.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvTakeContent.RowHeadersVisible = false;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 10F);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(192)))), ((int)(((byte)(94)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvTakeContent.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvTakeContent.RowTemplate.Height = 40;
            this.dgvTakeContent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTakeContent.Size = new System.Drawing.Size(638, 482);
            this.dgvTakeContent.TabIndex = 28;
            this.dgvTakeContent.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTakeContent_CellContentClick);
            // 
            // CloudTakeContentId
            // 
            this.CloudTakeContentId.DataPropertyName = "CloudTakeContentId";
            this.CloudTakeContentId.HeaderText = "CloudTakeContentId";
            this.CloudTakeContentId.Name = "CloudTakeContentId";
            this.CloudTakeContentId.Visible = false;
            // 
            // Operation
            // 
            this.Operation.DataPropertyName = "Operation";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(160)))), ((int)(((byte)(234)))));
            dataGridViewCellStyle6.NullValue = false;
            this.Operation.DefaultCellStyle = dataGridViewCellStyle6;
            this.Operation.HeaderText = "操作";
            this.Operation.MinimumWidth = 60;
            this.Operation.Name = "Operation";
            this.Operation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Operation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Operation.Width = 60;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            this.LineNo.HeaderText = "序号";
            this.LineNo.MinimumWidth = 60;
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 60;
            // 
            // CloudTakeContentCode
            // 
            this.CloudTakeContentCode.DataPropertyName = "CloudTakeContentCode";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.CloudTakeContentCode.DefaultCellStyle = dataGridViewCellStyle7;
            this.CloudTakeContentCode.HeaderText = "编码";
            this.CloudTakeContentCode.MinimumWidth = 120;
            this.CloudTakeContentCode.Name = "CloudTakeContentCode";
            this.CloudTakeContentCode.ReadOnly = true;
            this.CloudTakeContentCode.Width = 120;
            // 
            // CloudTakeContentName
            // 
            this.CloudTakeContentName.DataPropertyName = "CloudTakeContentName";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.CloudTakeContentName.DefaultCellStyle = dataGridViewCellStyle8;
            this.CloudTakeContentName.HeaderText = "名称";
            this.CloudTakeContentName.MinimumWidth = 160;
            this.CloudTakeContentName.Name = "CloudTakeContentName";
            this.CloudTakeContentName.ReadOnly = true;
            this.CloudTakeContentName.Width = 160;
            // 
            // CloudTakeContent
            // 
            this.CloudTakeContent.DataPropertyName = "CloudTakeContent";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.CloudTakeContent.DefaultCellStyle = dataGridViewCellStyle9;
            this.CloudTakeContent.HeaderText = "描述";
            this.CloudTakeContent.MinimumWidth = 100;
            this.CloudTakeContent.Name = "CloudTakeContent";
            this.CloudTakeContent.ReadOnly = true;
            // 
            // factAddress
            // 
            this.factAddress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.factAddress.DataPropertyName = "factAddress";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.factAddress.DefaultCellStyle = dataGridViewCellStyle10;
            this.factAddress.HeaderText = "";
            this.factAddress.MinimumWidth = 10;
            this.factAddress.Name = "factAddress";
            this.factAddress.ReadOnly = true;
            // 
            // FrmCloudTakeContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 620);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmCloudTakeContent";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "盘点信息";
            this.Load += new System.EventHandler(this.FrmCloudTakeContent_Load);
            this.Shown += new System.EventHandler(this.FrmCloudTakeContent_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCloudTakeContent_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlFy.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnlSelect.ResumeLayout(false);
            this.pnlSelect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTakeContent)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Panel pnlSelect;
        private System.Windows.Forms.Panel pnlList;
        private DrasaRia.TControl.TDataGridView dgvTakeContent;
        private System.Windows.Forms.Panel pnlFy;
        private DrasaRia.TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Label label1;
        private TButton btnOption;
        private TButton btnOK;
        private TextBoxWatermark.WatermarkTextBox txtCondition;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkCate;
        private System.Windows.Forms.DataGridViewTextBoxColumn CloudTakeContentId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Operation;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CloudTakeContentCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn CloudTakeContentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CloudTakeContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn factAddress;
        private System.Windows.Forms.Label label2;

    }
}
