namespace DrasaRia.ItemManageUI
{
    partial class FrmChooseColorSize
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChooseColorSize));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.flpColorSizeG = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlfunction = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCloer = new DrasaRia.TControl.UCButton();
            this.btnAdd = new DrasaRia.TControl.UCButton();
            this.btnSelect = new DrasaRia.TControl.UCButton();
            this.txtSpecsCode = new TextBoxWatermark.WatermarkTextBox();
            this.tButton19 = new DrasaRia.TControl.TButton();
            this.flbselected = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlbelow = new System.Windows.Forms.Panel();
            this.btnOK = new DrasaRia.TControl.UCButton();
            this.btnCancel = new DrasaRia.TControl.UCButton();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnlfunction.SuspendLayout();
            this.pnlbelow.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.flpColorSizeG, 0, 1);
            this.tbpHome.Controls.Add(this.pnlfunction, 0, 2);
            this.tbpHome.Controls.Add(this.flbselected, 0, 3);
            this.tbpHome.Controls.Add(this.pnlbelow, 0, 4);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(1, 1);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 5;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tbpHome.Size = new System.Drawing.Size(1018, 762);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1018, 51);
            this.pnlTitle.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.ItemManageUI.Properties.Resources.all_closeMin;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(969, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(50, 50);
            this.btnClose.TabIndex = 289;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Gray;
            this.lblTitle.Location = new System.Drawing.Point(453, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(110, 24);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "颜色选择";
            // 
            // flpColorSizeG
            // 
            this.flpColorSizeG.BackColor = System.Drawing.Color.White;
            this.flpColorSizeG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpColorSizeG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpColorSizeG.Location = new System.Drawing.Point(8, 59);
            this.flpColorSizeG.Margin = new System.Windows.Forms.Padding(8);
            this.flpColorSizeG.Name = "flpColorSizeG";
            this.flpColorSizeG.Size = new System.Drawing.Size(1002, 317);
            this.flpColorSizeG.TabIndex = 1;
            // 
            // pnlfunction
            // 
            this.pnlfunction.Controls.Add(this.label1);
            this.pnlfunction.Controls.Add(this.btnCloer);
            this.pnlfunction.Controls.Add(this.btnAdd);
            this.pnlfunction.Controls.Add(this.btnSelect);
            this.pnlfunction.Controls.Add(this.txtSpecsCode);
            this.pnlfunction.Controls.Add(this.tButton19);
            this.pnlfunction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlfunction.Location = new System.Drawing.Point(0, 384);
            this.pnlfunction.Margin = new System.Windows.Forms.Padding(0);
            this.pnlfunction.Name = "pnlfunction";
            this.pnlfunction.Size = new System.Drawing.Size(1018, 50);
            this.pnlfunction.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Location = new System.Drawing.Point(588, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(288, 16);
            this.label1.TabIndex = 315;
            this.label1.Text = "注意:查询结果加入选中(精确查询有效)";
            // 
            // btnCloer
            // 
            this.btnCloer.BackColor = System.Drawing.Color.White;
            this.btnCloer.BtnBackColor = System.Drawing.Color.White;
            this.btnCloer.BtnFont = new System.Drawing.Font("宋体", 13F);
            this.btnCloer.BtnForeColor = System.Drawing.Color.White;
            this.btnCloer.BtnText = "清空已选";
            this.btnCloer.ConerRadius = 5;
            this.btnCloer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCloer.EnabledMouseEffect = false;
            this.btnCloer.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnCloer.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCloer.IsRadius = true;
            this.btnCloer.IsShowRect = true;
            this.btnCloer.IsShowTips = false;
            this.btnCloer.Location = new System.Drawing.Point(338, 2);
            this.btnCloer.Margin = new System.Windows.Forms.Padding(0);
            this.btnCloer.Name = "btnCloer";
            this.btnCloer.RectColor = System.Drawing.Color.Empty;
            this.btnCloer.RectWidth = 1;
            this.btnCloer.Size = new System.Drawing.Size(110, 45);
            this.btnCloer.TabIndex = 314;
            this.btnCloer.TabStop = false;
            this.btnCloer.TipsColor = System.Drawing.Color.Empty;
            this.btnCloer.TipsText = "";
            this.btnCloer.BtnClick += new System.EventHandler(this.btnCloer_BtnClick);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            this.btnAdd.BtnBackColor = System.Drawing.Color.White;
            this.btnAdd.BtnFont = new System.Drawing.Font("宋体", 13F);
            this.btnAdd.BtnForeColor = System.Drawing.Color.White;
            this.btnAdd.BtnText = "添加F2";
            this.btnAdd.ConerRadius = 5;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.EnabledMouseEffect = false;
            this.btnAdd.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnAdd.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnAdd.IsRadius = true;
            this.btnAdd.IsShowRect = true;
            this.btnAdd.IsShowTips = false;
            this.btnAdd.Location = new System.Drawing.Point(463, 2);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RectColor = System.Drawing.Color.Empty;
            this.btnAdd.RectWidth = 1;
            this.btnAdd.Size = new System.Drawing.Size(110, 45);
            this.btnAdd.TabIndex = 313;
            this.btnAdd.TabStop = false;
            this.btnAdd.TipsColor = System.Drawing.Color.Empty;
            this.btnAdd.TipsText = "";
            this.btnAdd.BtnClick += new System.EventHandler(this.btnAdd_BtnClick);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.White;
            this.btnSelect.BtnBackColor = System.Drawing.Color.White;
            this.btnSelect.BtnFont = new System.Drawing.Font("宋体", 13F);
            this.btnSelect.BtnForeColor = System.Drawing.Color.White;
            this.btnSelect.BtnText = "查询F1";
            this.btnSelect.ConerRadius = 5;
            this.btnSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelect.EnabledMouseEffect = false;
            this.btnSelect.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnSelect.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSelect.IsRadius = true;
            this.btnSelect.IsShowRect = true;
            this.btnSelect.IsShowTips = false;
            this.btnSelect.Location = new System.Drawing.Point(213, 2);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(0);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.RectColor = System.Drawing.Color.Empty;
            this.btnSelect.RectWidth = 1;
            this.btnSelect.Size = new System.Drawing.Size(110, 45);
            this.btnSelect.TabIndex = 312;
            this.btnSelect.TabStop = false;
            this.btnSelect.TipsColor = System.Drawing.Color.Empty;
            this.btnSelect.TipsText = "";
            this.btnSelect.BtnClick += new System.EventHandler(this.btnSelect_BtnClick);
            // 
            // txtSpecsCode
            // 
            this.txtSpecsCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSpecsCode.EmptyTextTip = null;
            this.txtSpecsCode.Font = new System.Drawing.Font("宋体", 14F);
            this.txtSpecsCode.Location = new System.Drawing.Point(12, 15);
            this.txtSpecsCode.MaxLength = 50;
            this.txtSpecsCode.Name = "txtSpecsCode";
            this.txtSpecsCode.Size = new System.Drawing.Size(174, 22);
            this.txtSpecsCode.TabIndex = 311;
            // 
            // tButton19
            // 
            this.tButton19.BackColor = System.Drawing.Color.White;
            this.tButton19.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton19.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton19.FunctionName = null;
            this.tButton19.Location = new System.Drawing.Point(8, 6);
            this.tButton19.Margin = new System.Windows.Forms.Padding(1);
            this.tButton19.Name = "tButton19";
            this.tButton19.Size = new System.Drawing.Size(191, 40);
            this.tButton19.TabIndex = 310;
            this.tButton19.UseVisualStyleBackColor = false;
            // 
            // flbselected
            // 
            this.flbselected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flbselected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flbselected.Location = new System.Drawing.Point(8, 442);
            this.flbselected.Margin = new System.Windows.Forms.Padding(8);
            this.flbselected.Name = "flbselected";
            this.flbselected.Size = new System.Drawing.Size(1002, 256);
            this.flbselected.TabIndex = 3;
            // 
            // pnlbelow
            // 
            this.pnlbelow.Controls.Add(this.btnOK);
            this.pnlbelow.Controls.Add(this.btnCancel);
            this.pnlbelow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlbelow.Location = new System.Drawing.Point(1, 707);
            this.pnlbelow.Margin = new System.Windows.Forms.Padding(1);
            this.pnlbelow.Name = "pnlbelow";
            this.pnlbelow.Size = new System.Drawing.Size(1016, 54);
            this.pnlbelow.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BtnBackColor = System.Drawing.Color.White;
            this.btnOK.BtnFont = new System.Drawing.Font("宋体", 13F);
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnText = "确认Enter";
            this.btnOK.ConerRadius = 10;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.EnabledMouseEffect = false;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.IsRadius = true;
            this.btnOK.IsShowRect = true;
            this.btnOK.IsShowTips = false;
            this.btnOK.Location = new System.Drawing.Point(784, 6);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(110, 45);
            this.btnOK.TabIndex = 7;
            this.btnOK.TabStop = false;
            this.btnOK.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnOK.TipsText = "";
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BtnBackColor = System.Drawing.Color.White;
            this.btnCancel.BtnFont = new System.Drawing.Font("宋体", 13F);
            this.btnCancel.BtnForeColor = System.Drawing.Color.White;
            this.btnCancel.BtnText = "取消ESC";
            this.btnCancel.ConerRadius = 10;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.EnabledMouseEffect = false;
            this.btnCancel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 13F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsRadius = true;
            this.btnCancel.IsShowRect = true;
            this.btnCancel.IsShowTips = false;
            this.btnCancel.Location = new System.Drawing.Point(903, 6);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(110, 45);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.TabStop = false;
            this.btnCancel.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnCancel.TipsText = "";
            this.btnCancel.BtnClick += new System.EventHandler(this.btnCancel_BtnClick);
            // 
            // FrmChooseColorSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1020, 764);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmChooseColorSize";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "属性选择";
            this.Shown += new System.EventHandler(this.FrmChooseColorSize_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmChooseColorSize_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmChooseColorSize_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnlfunction.ResumeLayout(false);
            this.pnlfunction.PerformLayout();
            this.pnlbelow.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.FlowLayoutPanel flpColorSizeG;
        private System.Windows.Forms.PictureBox btnClose;
        private System.Windows.Forms.Panel pnlfunction;
        private DrasaRia.TControl.TButton tButton19;
        private TextBoxWatermark.WatermarkTextBox txtSpecsCode;
        private DrasaRia.TControl.UCButton btnSelect;
        private DrasaRia.TControl.UCButton btnCloer;
        private DrasaRia.TControl.UCButton btnAdd;
        private System.Windows.Forms.FlowLayoutPanel flbselected;
        private System.Windows.Forms.Panel pnlbelow;
        private DrasaRia.TControl.UCButton btnOK;
        private DrasaRia.TControl.UCButton btnCancel;
        private System.Windows.Forms.Label label1;
    }
}
