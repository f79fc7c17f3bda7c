using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    partial class FrmCustExItemDetail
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustExItemDetail));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txboxTransCode = new TextBoxWatermark.WatermarkTextBox();
            this.tboxItem = new TextBoxWatermark.WatermarkTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.btnCheck = new DrasaRia.TControl.TButton();
            this.txtCheck = new TextBoxWatermark.WatermarkTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pagerControl1 = new DrasaRia.TControl.PagerControl();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dgvEXchangeList = new DrasaRia.TControl.TDataGridView();
            this.LineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvTransCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPOSId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCustCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvCustName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvExchangeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvExchangeType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPointValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvItemId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPointRuleId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEXchangeList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txboxTransCode);
            this.panel1.Controls.Add(this.tboxItem);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.dtpEndTime);
            this.panel1.Controls.Add(this.dtpStartTime);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.txtCheck);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(992, 40);
            this.panel1.TabIndex = 1;
            // 
            // txboxTransCode
            // 
            this.txboxTransCode.EmptyTextTip = null;
            this.txboxTransCode.Font = new System.Drawing.Font("宋体", 11F);
            this.txboxTransCode.Location = new System.Drawing.Point(344, 7);
            this.txboxTransCode.Name = "txboxTransCode";
            this.txboxTransCode.Size = new System.Drawing.Size(153, 24);
            this.txboxTransCode.TabIndex = 29;
            this.txboxTransCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txboxTransCode_KeyDown);
            // 
            // tboxItem
            // 
            this.tboxItem.EmptyTextTip = null;
            this.tboxItem.Font = new System.Drawing.Font("宋体", 11F);
            this.tboxItem.Location = new System.Drawing.Point(182, 8);
            this.tboxItem.Name = "tboxItem";
            this.tboxItem.Size = new System.Drawing.Size(153, 24);
            this.tboxItem.TabIndex = 28;
            this.tboxItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tboxItem_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(646, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 14);
            this.label1.TabIndex = 23;
            this.label1.Text = "至";
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndTime.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(674, 8);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(130, 24);
            this.dtpEndTime.TabIndex = 22;
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartTime.Font = new System.Drawing.Font("宋体", 11F);
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(506, 8);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(133, 24);
            this.dtpStartTime.TabIndex = 21;
            // 
            // btnCheck
            // 
            this.btnCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCheck.FunctionName = null;
            this.btnCheck.Location = new System.Drawing.Point(810, 7);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(60, 26);
            this.btnCheck.TabIndex = 20;
            this.btnCheck.Text = "查询";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // txtCheck
            // 
            this.txtCheck.EmptyTextTip = null;
            this.txtCheck.Font = new System.Drawing.Font("宋体", 11F);
            this.txtCheck.Location = new System.Drawing.Point(12, 8);
            this.txtCheck.Name = "txtCheck";
            this.txtCheck.Size = new System.Drawing.Size(161, 24);
            this.txtCheck.TabIndex = 1;
            this.txtCheck.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCheck_KeyDown);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pagerControl1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 487);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(992, 40);
            this.panel3.TabIndex = 3;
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
            this.pagerControl1.Size = new System.Drawing.Size(992, 40);
            this.pagerControl1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dgvEXchangeList);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 40);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(992, 447);
            this.panel4.TabIndex = 4;
            // 
            // dgvEXchangeList
            // 
            this.dgvEXchangeList.AllowUserToAddRows = false;
            this.dgvEXchangeList.AllowUserToDeleteRows = false;
            this.dgvEXchangeList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvEXchangeList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvEXchangeList.BackgroundColor = System.Drawing.Color.White;
            this.dgvEXchangeList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvEXchangeList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(223)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvEXchangeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvEXchangeList.ColumnHeadersHeight = 35;
            this.dgvEXchangeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEXchangeList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNo,
            this.dgvTransCode,
            this.dgvPOSId,
            this.dgvCustCode,
            this.dgvCustName,
            this.dgvExchangeDate,
            this.dgvExchangeType,
            this.dgvPointValue,
            this.dgvItemId,
            this.dgvItemName,
            this.dgvPointRuleId,
            this.dgvRemark});
            this.dgvEXchangeList.CustomFormats = "NNNNNNNNNN2";
            this.dgvEXchangeList.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvEXchangeList.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvEXchangeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEXchangeList.EnableHeadersVisualStyles = false;
            this.dgvEXchangeList.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgvEXchangeList.Location = new System.Drawing.Point(0, 0);
            this.dgvEXchangeList.Name = "dgvEXchangeList";
            this.dgvEXchangeList.RowHeadersVisible = false;
            this.dgvEXchangeList.RowTemplate.Height = 35;
            this.dgvEXchangeList.Size = new System.Drawing.Size(992, 447);
            this.dgvEXchangeList.TabIndex = 0;
            // 
            // LineNo
            // 
            this.LineNo.DataPropertyName = "LineNo";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.LineNo.DefaultCellStyle = dataGridViewCellStyle4;
            this.LineNo.HeaderText = "序号";
            this.LineNo.Name = "LineNo";
            this.LineNo.ReadOnly = true;
            this.LineNo.Width = 60;
            // 
            // dgvTransCode
            // 
            this.dgvTransCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.dgvTransCode.DataPropertyName = "TransCode";
            this.dgvTransCode.HeaderText = "业务编号";
            this.dgvTransCode.Name = "dgvTransCode";
            this.dgvTransCode.Width = 80;
            // 
            // dgvPOSId
            // 
            this.dgvPOSId.DataPropertyName = "POSId";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Format = "N2";
            this.dgvPOSId.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvPOSId.HeaderText = "收银机编号";
            this.dgvPOSId.Name = "dgvPOSId";
            this.dgvPOSId.ReadOnly = true;
            // 
            // dgvCustCode
            // 
            this.dgvCustCode.DataPropertyName = "CustCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvCustCode.DefaultCellStyle = dataGridViewCellStyle6;
            this.dgvCustCode.HeaderText = "会员编号";
            this.dgvCustCode.Name = "dgvCustCode";
            // 
            // dgvCustName
            // 
            this.dgvCustName.DataPropertyName = "CustName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvCustName.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvCustName.HeaderText = "会员名称";
            this.dgvCustName.Name = "dgvCustName";
            // 
            // dgvExchangeDate
            // 
            this.dgvExchangeDate.DataPropertyName = "ExchangeDate";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.Format = "yyyy-MM-dd";
            this.dgvExchangeDate.DefaultCellStyle = dataGridViewCellStyle8;
            this.dgvExchangeDate.HeaderText = "兑换日期";
            this.dgvExchangeDate.Name = "dgvExchangeDate";
            this.dgvExchangeDate.ReadOnly = true;
            // 
            // dgvExchangeType
            // 
            this.dgvExchangeType.DataPropertyName = "ExchangeName";
            this.dgvExchangeType.HeaderText = "兑换类型";
            this.dgvExchangeType.Name = "dgvExchangeType";
            // 
            // dgvPointValue
            // 
            this.dgvPointValue.DataPropertyName = "PointValue";
            this.dgvPointValue.HeaderText = "积分值";
            this.dgvPointValue.Name = "dgvPointValue";
            // 
            // dgvItemId
            // 
            this.dgvItemId.DataPropertyName = "ItemCode";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvItemId.DefaultCellStyle = dataGridViewCellStyle9;
            this.dgvItemId.HeaderText = "商品编号";
            this.dgvItemId.Name = "dgvItemId";
            // 
            // dgvItemName
            // 
            this.dgvItemName.DataPropertyName = "ItemName";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvItemName.DefaultCellStyle = dataGridViewCellStyle10;
            this.dgvItemName.HeaderText = "商品名称";
            this.dgvItemName.Name = "dgvItemName";
            // 
            // dgvPointRuleId
            // 
            this.dgvPointRuleId.DataPropertyName = "PointRuleId";
            this.dgvPointRuleId.HeaderText = "规则编号";
            this.dgvPointRuleId.Name = "dgvPointRuleId";
            this.dgvPointRuleId.Visible = false;
            // 
            // dgvRemark
            // 
            this.dgvRemark.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvRemark.DataPropertyName = "Remark";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvRemark.DefaultCellStyle = dataGridViewCellStyle11;
            this.dgvRemark.HeaderText = "备注";
            this.dgvRemark.Name = "dgvRemark";
            // 
            // FrmCustExItemDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 527);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustExItemDetail";
            this.Text = "会员兑换明细";
            this.Load += new System.EventHandler(this.FrmCustExItemDetail_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEXchangeList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panel1;
        private TextBoxWatermark.WatermarkTextBox txtCheck;
        private System.Windows.Forms.Panel panel3;
        private TControl.PagerControl pagerControl1;
        private System.Windows.Forms.Panel panel4;
        private TControl.TDataGridView dgvEXchangeList;
        private Label label1;
        private DateTimePicker dtpEndTime;
        private DateTimePicker dtpStartTime;
        private TControl.TButton btnCheck;
        private DataGridViewTextBoxColumn LineNo;
        private DataGridViewTextBoxColumn dgvTransCode;
        private DataGridViewTextBoxColumn dgvPOSId;
        private DataGridViewTextBoxColumn dgvCustCode;
        private DataGridViewTextBoxColumn dgvCustName;
        private DataGridViewTextBoxColumn dgvExchangeDate;
        private DataGridViewTextBoxColumn dgvExchangeType;
        private DataGridViewTextBoxColumn dgvPointValue;
        private DataGridViewTextBoxColumn dgvItemId;
        private DataGridViewTextBoxColumn dgvItemName;
        private DataGridViewTextBoxColumn dgvPointRuleId;
        private DataGridViewTextBoxColumn dgvRemark;
        private TextBoxWatermark.WatermarkTextBox tboxItem;
        private TextBoxWatermark.WatermarkTextBox txboxTransCode;
        private class DataModel
        {
            public string  cust { get; set; }
            public string item { get; set; }
            public string transCode { get; set; }
            public DateTime startTime { get; set; }
            public DateTime endTime { get; set; }
        }
    }
}
