namespace DrasaRia.MainMenu
{
    partial class FrmBeautyCust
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBeautyCust));
            this.BtnCancel = new DrasaRia.TControl.UCButton();
            this.BtnOk = new DrasaRia.TControl.UCButton();
            this.TableCenter = new System.Windows.Forms.TableLayoutPanel();
            this.DgvCust = new DrasaRia.TControl.TDataGridView();
            this.storeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custMobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LblMsg = new System.Windows.Forms.Label();
            this.TableCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvCust)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.White;
            this.BtnCancel.BtnBackColor = System.Drawing.Color.White;
            this.BtnCancel.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnCancel.BtnForeColor = System.Drawing.Color.Black;
            this.BtnCancel.BtnText = "取消";
            this.BtnCancel.ConerRadius = 5;
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.EnabledMouseEffect = false;
            this.BtnCancel.FillColor = System.Drawing.Color.White;
            this.BtnCancel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCancel.IsRadius = true;
            this.BtnCancel.IsShowRect = true;
            this.BtnCancel.IsShowTips = false;
            this.BtnCancel.Location = new System.Drawing.Point(254, 308);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.RectColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.BtnCancel.RectWidth = 1;
            this.BtnCancel.Size = new System.Drawing.Size(120, 40);
            this.BtnCancel.TabIndex = 1;
            this.BtnCancel.TabStop = false;
            this.BtnCancel.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnCancel.TipsText = "";
            // 
            // BtnOk
            // 
            this.BtnOk.BackColor = System.Drawing.Color.White;
            this.BtnOk.BtnBackColor = System.Drawing.Color.White;
            this.BtnOk.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnOk.BtnForeColor = System.Drawing.Color.White;
            this.BtnOk.BtnText = "确定";
            this.BtnOk.ConerRadius = 5;
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.EnabledMouseEffect = false;
            this.BtnOk.FillColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.BtnOk.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnOk.IsRadius = true;
            this.BtnOk.IsShowRect = true;
            this.BtnOk.IsShowTips = false;
            this.BtnOk.Location = new System.Drawing.Point(385, 308);
            this.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.RectColor = System.Drawing.Color.FromArgb(255, 77, 58);
            this.BtnOk.RectWidth = 1;
            this.BtnOk.Size = new System.Drawing.Size(120, 40);
            this.BtnOk.TabIndex = 1;
            this.BtnOk.TabStop = false;
            this.BtnOk.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnOk.TipsText = "";
            this.BtnOk.BtnClick += new System.EventHandler(this.BtnOkClick);
            // 
            // TableCenter
            // 
            this.TableCenter.ColumnCount = 1;
            this.TableCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableCenter.Controls.Add(this.DgvCust, 0, 0);
            this.TableCenter.Dock = System.Windows.Forms.DockStyle.Top;
            this.TableCenter.Location = new System.Drawing.Point(0, 0);
            this.TableCenter.Name = "TableCenter";
            this.TableCenter.RowCount = 1;
            this.TableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 302F));
            this.TableCenter.Size = new System.Drawing.Size(524, 302);
            this.TableCenter.TabIndex = 2;
            this.TableCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TableCenterMouseDown);
            // 
            // DgvCust
            // 
            this.DgvCust.AllowUserToAddRows = false;
            this.DgvCust.AllowUserToDeleteRows = false;
            this.DgvCust.AllowUserToResizeColumns = false;
            this.DgvCust.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.DgvCust.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DgvCust.BackgroundColor = System.Drawing.Color.White;
            this.DgvCust.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DgvCust.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(217, 217, 217);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft JhengHei", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.DgvCust.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.DgvCust.ColumnHeadersHeight = 35;
            this.DgvCust.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvCust.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.storeName,
            this.custCode,
            this.custName,
            this.custMobile});
            this.DgvCust.CustomFormats = "NNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNNN2";
            this.DgvCust.CustomGridColumns = null;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft JhengHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvCust.DefaultCellStyle = dataGridViewCellStyle3;
            this.DgvCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DgvCust.EnableHeadersVisualStyles = false;
            this.DgvCust.GridColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.DgvCust.Location = new System.Drawing.Point(0, 0);
            this.DgvCust.Margin = new System.Windows.Forms.Padding(0);
            this.DgvCust.MultiSelect = false;
            this.DgvCust.Name = "DgvCust";
            this.DgvCust.ReadOnly = true;
            this.DgvCust.RowHeadersVisible = false;
            this.DgvCust.RowHeadersWidth = 45;
            this.DgvCust.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(249, 192, 94);
            this.DgvCust.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.DgvCust.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DgvCust.RowTemplate.Height = 45;
            this.DgvCust.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvCust.Size = new System.Drawing.Size(524, 302);
            this.DgvCust.TabIndex = 3;
            this.DgvCust.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCustClick);
            this.DgvCust.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCustDoubleClick);
            this.DgvCust.SelectionChanged += new System.EventHandler(this.DgvCustSelectionChanged);
            this.DgvCust.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgvCustMouseDown);
            // 
            // storeName
            // 
            this.storeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.storeName.DataPropertyName = "storeName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.storeName.DefaultCellStyle = dataGridViewCellStyle5;
            this.storeName.HeaderText = "店铺名称";
            this.storeName.Name = "storeName";
            this.storeName.ReadOnly = true;
            this.storeName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.storeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // custCode
            // 
            this.custCode.DataPropertyName = "custCode";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.custCode.DefaultCellStyle = dataGridViewCellStyle6;
            this.custCode.HeaderText = "会员卡号";
            this.custCode.Name = "custCode";
            this.custCode.ReadOnly = true;
            this.custCode.Width = 140;
            // 
            // custName
            // 
            this.custName.DataPropertyName = "custName";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.custName.DefaultCellStyle = dataGridViewCellStyle7;
            this.custName.HeaderText = "会员姓名";
            this.custName.Name = "custName";
            this.custName.ReadOnly = true;
            // 
            // custMobile
            // 
            this.custMobile.DataPropertyName = "custMobile";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.custMobile.DefaultCellStyle = dataGridViewCellStyle8;
            this.custMobile.HeaderText = "电话";
            this.custMobile.Name = "custMobile";
            this.custMobile.ReadOnly = true;
            this.custMobile.Width = 150;
            // 
            // LblMsg
            // 
            this.LblMsg.AutoSize = true;
            this.LblMsg.Font = new System.Drawing.Font("宋体", 10F);
            this.LblMsg.ForeColor = System.Drawing.Color.Red;
            this.LblMsg.Location = new System.Drawing.Point(21, 324);
            this.LblMsg.Name = "LblMsg";
            this.LblMsg.Size = new System.Drawing.Size(0, 14);
            this.LblMsg.TabIndex = 3;
            // 
            // FrmBeautyCust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 354);
            this.Controls.Add(this.LblMsg);
            this.Controls.Add(this.TableCenter);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnOk);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBeautyCust";
            this.Text = "FrmBeautyCust";
            this.TableCenter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvCust)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DrasaRia.TControl.UCButton BtnOk;
        private DrasaRia.TControl.UCButton BtnCancel;
        private System.Windows.Forms.TableLayoutPanel TableCenter;
        private System.Windows.Forms.Label LblMsg;
        private DrasaRia.TControl.TDataGridView DgvCust;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn custCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn custName;
        private System.Windows.Forms.DataGridViewTextBoxColumn custMobile;
    }
}
