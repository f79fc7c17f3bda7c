namespace DrasaRia.ItemManageUI
{
    partial class FrmColorSizeAdd
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmColorSizeAdd));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlbelow = new System.Windows.Forms.Panel();
            this.chbIsColorSize = new System.Windows.Forms.CheckBox();
            this.ptbLine = new System.Windows.Forms.PictureBox();
            this.btnOK = new DrasaRia.TControl.UCButton();
            this.btnCancel = new DrasaRia.TControl.UCButton();
            this.pnlFun = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSpecsGroup = new System.Windows.Forms.ComboBox();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.txtName = new System.Windows.Forms.TextBox();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.txtcode = new System.Windows.Forms.TextBox();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlbelow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLine)).BeginInit();
            this.pnlFun.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlbelow, 0, 2);
            this.tbpHome.Controls.Add(this.pnlFun, 0, 1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(1, 1);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 3;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.tbpHome.Size = new System.Drawing.Size(534, 398);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(534, 51);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.Gray;
            this.lblTitle.Location = new System.Drawing.Point(218, 14);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(110, 24);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "添加颜色";
            // 
            // pnlbelow
            // 
            this.pnlbelow.Controls.Add(this.chbIsColorSize);
            this.pnlbelow.Controls.Add(this.ptbLine);
            this.pnlbelow.Controls.Add(this.btnOK);
            this.pnlbelow.Controls.Add(this.btnCancel);
            this.pnlbelow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlbelow.Location = new System.Drawing.Point(0, 345);
            this.pnlbelow.Margin = new System.Windows.Forms.Padding(0);
            this.pnlbelow.Name = "pnlbelow";
            this.pnlbelow.Size = new System.Drawing.Size(534, 53);
            this.pnlbelow.TabIndex = 1;
            // 
            // chbIsColorSize
            // 
            this.chbIsColorSize.AutoSize = true;
            this.chbIsColorSize.BackColor = System.Drawing.Color.White;
            this.chbIsColorSize.Checked = true;
            this.chbIsColorSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbIsColorSize.Font = new System.Drawing.Font("宋体", 12F);
            this.chbIsColorSize.Location = new System.Drawing.Point(4, 19);
            this.chbIsColorSize.Name = "chbIsColorSize";
            this.chbIsColorSize.Size = new System.Drawing.Size(155, 20);
            this.chbIsColorSize.TabIndex = 375;
            this.chbIsColorSize.Text = "保存成功直接选中";
            this.chbIsColorSize.UseVisualStyleBackColor = false;
            // 
            // ptbLine
            // 
            this.ptbLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ptbLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.ptbLine.Location = new System.Drawing.Point(0, 0);
            this.ptbLine.Margin = new System.Windows.Forms.Padding(1);
            this.ptbLine.Name = "ptbLine";
            this.ptbLine.Size = new System.Drawing.Size(534, 1);
            this.ptbLine.TabIndex = 11;
            this.ptbLine.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BtnBackColor = System.Drawing.Color.White;
            this.btnOK.BtnFont = new System.Drawing.Font("宋体", 13F);
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnText = "确认F1";
            this.btnOK.ConerRadius = 10;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.EnabledMouseEffect = false;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnOK.Font = new System.Drawing.Font("宋体", 13F);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.IsRadius = true;
            this.btnOK.IsShowRect = true;
            this.btnOK.IsShowTips = false;
            this.btnOK.Location = new System.Drawing.Point(160, 2);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(130, 50);
            this.btnOK.TabIndex = 4;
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
            this.btnCancel.Font = new System.Drawing.Font("宋体", 13F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.IsRadius = true;
            this.btnCancel.IsShowRect = true;
            this.btnCancel.IsShowTips = false;
            this.btnCancel.Location = new System.Drawing.Point(331, 2);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(228)))));
            this.btnCancel.RectWidth = 1;
            this.btnCancel.Size = new System.Drawing.Size(130, 50);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.TabStop = false;
            this.btnCancel.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnCancel.TipsText = "";
            this.btnCancel.BtnClick += new System.EventHandler(this.btnCancel_BtnClick);
            // 
            // pnlFun
            // 
            this.pnlFun.Controls.Add(this.label2);
            this.pnlFun.Controls.Add(this.label1);
            this.pnlFun.Controls.Add(this.cmbSpecsGroup);
            this.pnlFun.Controls.Add(this.tButton3);
            this.pnlFun.Controls.Add(this.tButton4);
            this.pnlFun.Controls.Add(this.txtName);
            this.pnlFun.Controls.Add(this.tButton1);
            this.pnlFun.Controls.Add(this.tButton2);
            this.pnlFun.Controls.Add(this.txtcode);
            this.pnlFun.Controls.Add(this.tButton5);
            this.pnlFun.Controls.Add(this.tButton6);
            this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun.Location = new System.Drawing.Point(1, 52);
            this.pnlFun.Margin = new System.Windows.Forms.Padding(1);
            this.pnlFun.Name = "pnlFun";
            this.pnlFun.Size = new System.Drawing.Size(532, 292);
            this.pnlFun.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(177, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 378;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(177, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 377;
            this.label1.Text = "*";
            // 
            // cmbSpecsGroup
            // 
            this.cmbSpecsGroup.DropDownHeight = 240;
            this.cmbSpecsGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpecsGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSpecsGroup.Font = new System.Drawing.Font("宋体", 11F);
            this.cmbSpecsGroup.ForeColor = System.Drawing.Color.Black;
            this.cmbSpecsGroup.FormattingEnabled = true;
            this.cmbSpecsGroup.IntegralHeight = false;
            this.cmbSpecsGroup.Location = new System.Drawing.Point(199, 224);
            this.cmbSpecsGroup.Name = "cmbSpecsGroup";
            this.cmbSpecsGroup.Size = new System.Drawing.Size(166, 23);
            this.cmbSpecsGroup.TabIndex = 3;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.White;
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(192, 209);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(264, 50);
            this.tButton3.TabIndex = 331;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 12F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(102, 209);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(91, 50);
            this.tButton4.TabIndex = 330;
            this.tButton4.Text = "颜色组别";
            this.tButton4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.Font = new System.Drawing.Font("宋体", 14F);
            this.txtName.Location = new System.Drawing.Point(196, 131);
            this.txtName.MaxLength = 18;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(184, 22);
            this.txtName.TabIndex = 2;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.White;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(192, 115);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(264, 50);
            this.tButton1.TabIndex = 328;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 12F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(102, 115);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(91, 50);
            this.tButton2.TabIndex = 327;
            this.tButton2.Text = "颜色名称";
            this.tButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // txtcode
            // 
            this.txtcode.BackColor = System.Drawing.Color.White;
            this.txtcode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtcode.Font = new System.Drawing.Font("宋体", 14F);
            this.txtcode.Location = new System.Drawing.Point(196, 39);
            this.txtcode.MaxLength = 10;
            this.txtcode.Name = "txtcode";
            this.txtcode.Size = new System.Drawing.Size(184, 22);
            this.txtcode.TabIndex = 1;
            this.txtcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtcode_KeyPress);
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.White;
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(192, 23);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(264, 50);
            this.tButton5.TabIndex = 325;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 12F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(102, 23);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(91, 50);
            this.tButton6.TabIndex = 324;
            this.tButton6.Text = "颜色编码";
            this.tButton6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // FrmColorSizeAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(536, 400);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmColorSizeAdd";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "新增颜色/尺码";
            this.Shown += new System.EventHandler(this.FrmColorSizeAdd_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmColorSizeAdd_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmColorSizeAdd_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmColorSizeAdd_KeyPress);
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlbelow.ResumeLayout(false);
            this.pnlbelow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLine)).EndInit();
            this.pnlFun.ResumeLayout(false);
            this.pnlFun.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlbelow;
        private TControl.UCButton btnOK;
        private TControl.UCButton btnCancel;
        private System.Windows.Forms.Panel pnlFun;
        private TControl.TButton tButton3;
        private TControl.TButton tButton4;
        private System.Windows.Forms.TextBox txtName;
        private TControl.TButton tButton1;
        private TControl.TButton tButton2;
        private System.Windows.Forms.TextBox txtcode;
        private TControl.TButton tButton5;
        private TControl.TButton tButton6;
        private System.Windows.Forms.PictureBox ptbLine;
        private System.Windows.Forms.CheckBox chbIsColorSize;
        private System.Windows.Forms.ComboBox cmbSpecsGroup;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
    }
}
