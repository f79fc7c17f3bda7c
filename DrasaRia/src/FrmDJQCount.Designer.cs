namespace DrasaRia
{
    partial class FrmDJQCount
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDJQCount));
            this.tabHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlHome = new System.Windows.Forms.Panel();
            this.NumKey1 = new DrasaRia.MainMenu.UcNumKey();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlFucnt = new System.Windows.Forms.Panel();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.btnOk = new DrasaRia.TControl.TEscButton();
            this.tabHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlHome.SuspendLayout();
            this.pnlFucnt.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabHome
            // 
            this.tabHome.BackColor = System.Drawing.Color.White;
            this.tabHome.ColumnCount = 1;
            this.tabHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tabHome.Controls.Add(this.pnlHome, 0, 1);
            this.tabHome.Controls.Add(this.pnlFucnt, 0, 2);
            this.tabHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabHome.Location = new System.Drawing.Point(0, 0);
            this.tabHome.Margin = new System.Windows.Forms.Padding(1);
            this.tabHome.Name = "tabHome";
            this.tabHome.Padding = new System.Windows.Forms.Padding(1);
            this.tabHome.RowCount = 3;
            this.tabHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tabHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tabHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabHome.Size = new System.Drawing.Size(341, 451);
            this.tabHome.TabIndex = 0;
            this.tabHome.Paint += new System.Windows.Forms.PaintEventHandler(this.tabHome_Paint);
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(1, 1);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(339, 55);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 24F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(46, 11);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(239, 33);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "输入券使用张数";
            // 
            // pnlHome
            // 
            this.pnlHome.Controls.Add(this.NumKey1);
            this.pnlHome.Controls.Add(this.txtNumber);
            this.pnlHome.Controls.Add(this.lblName);
            this.pnlHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlHome.Location = new System.Drawing.Point(1, 56);
            this.pnlHome.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHome.Name = "pnlHome";
            this.pnlHome.Size = new System.Drawing.Size(339, 329);
            this.pnlHome.TabIndex = 1;
            // 
            // NumKey1
            // 
            this.NumKey1.BackColor = System.Drawing.Color.Transparent;
            this.NumKey1.Location = new System.Drawing.Point(3, 70);
            this.NumKey1.Name = "NumKey1";
            this.NumKey1.Size = new System.Drawing.Size(334, 257);
            this.NumKey1.TabIndex = 322;
            // 
            // txtNumber
            // 
            this.txtNumber.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.txtNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtNumber.Location = new System.Drawing.Point(3, 32);
            this.txtNumber.Margin = new System.Windows.Forms.Padding(1);
            this.txtNumber.MaxLength = 5;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(333, 32);
            this.txtNumber.TabIndex = 0;
            this.txtNumber.Text = "0";
            this.txtNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(3, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(89, 19);
            this.lblName.TabIndex = 316;
            this.lblName.Text = "券名称：";
            // 
            // pnlFucnt
            // 
            this.pnlFucnt.Controls.Add(this.btnCancel);
            this.pnlFucnt.Controls.Add(this.btnOk);
            this.pnlFucnt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFucnt.Location = new System.Drawing.Point(1, 385);
            this.pnlFucnt.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFucnt.Name = "pnlFucnt";
            this.pnlFucnt.Size = new System.Drawing.Size(339, 65);
            this.pnlFucnt.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = DrasaRia.Properties.Resources.CouponNo;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 16F);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(208, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 48);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BackgroundImage = DrasaRia.Properties.Resources.CouponOK;
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("宋体", 16F);
            this.btnOk.ForeColor = System.Drawing.Color.White;
            this.btnOk.FunctionName = null;
            this.btnOk.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnOk.Location = new System.Drawing.Point(25, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(120, 48);
            this.btnOk.TabIndex = 14;
            this.btnOk.Tag = "H";
            this.btnOk.Text = "确认Enter";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmDJQCount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 451);
            this.Controls.Add(this.tabHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDJQCount";
            this.Text = "选择券码";
            this.Load += new System.EventHandler(this.FrmDJQCount_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmDJQCount_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDJQCount_KeyDown);
            this.tabHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlHome.ResumeLayout(false);
            this.pnlHome.PerformLayout();
            this.pnlFucnt.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tabHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlHome;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Panel pnlFucnt;
        private DrasaRia.TControl.TEscButton btnOk;
        private DrasaRia.TControl.TEscButton btnCancel;
        private DrasaRia.MainMenu.UcNumKey NumKey1;
    }
}
