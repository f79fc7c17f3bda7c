namespace DrasaRia.MainMenu
{
    partial class FrmZiPeiSong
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
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblOrder = new System.Windows.Forms.Label();
            this.lstLogistics = new System.Windows.Forms.ListBox();
            this.pnlDeliver = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.pnlExpress = new System.Windows.Forms.Panel();
            this.lblComp = new System.Windows.Forms.Label();
            this.txtComp = new System.Windows.Forms.TextBox();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.pnlTitle.SuspendLayout();
            this.pnlDeliver.SuspendLayout();
            this.pnlExpress.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(163)))), ((int)(((byte)(245)))));
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(420, 46);
            this.pnlTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(142, 22);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "选择配送方式";
            // 
            // lblOrder
            // 
            this.lblOrder.Font = new System.Drawing.Font("宋体", 12F);
            this.lblOrder.Location = new System.Drawing.Point(16, 56);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(388, 22);
            this.lblOrder.TabIndex = 1;
            // 
            // lstLogistics
            // 
            this.lstLogistics.Font = new System.Drawing.Font("宋体", 14F);
            this.lstLogistics.ItemHeight = 19;
            this.lstLogistics.Location = new System.Drawing.Point(16, 84);
            this.lstLogistics.Name = "lstLogistics";
            this.lstLogistics.Size = new System.Drawing.Size(388, 118);
            this.lstLogistics.TabIndex = 2;
            this.lstLogistics.SelectedIndexChanged += new System.EventHandler(this.lstLogistics_SelectedIndexChanged);
            // 
            // pnlDeliver
            // 
            this.pnlDeliver.Controls.Add(this.lblName);
            this.pnlDeliver.Controls.Add(this.txtName);
            this.pnlDeliver.Controls.Add(this.lblPhone);
            this.pnlDeliver.Controls.Add(this.txtPhone);
            this.pnlDeliver.Location = new System.Drawing.Point(16, 208);
            this.pnlDeliver.Name = "pnlDeliver";
            this.pnlDeliver.Size = new System.Drawing.Size(388, 72);
            this.pnlDeliver.TabIndex = 3;
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("宋体", 12F);
            this.lblName.Location = new System.Drawing.Point(0, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 22);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "配送员:";
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("宋体", 12F);
            this.txtName.Location = new System.Drawing.Point(104, 4);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(284, 26);
            this.txtName.TabIndex = 1;
            // 
            // lblPhone
            // 
            this.lblPhone.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPhone.Location = new System.Drawing.Point(0, 44);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(100, 22);
            this.lblPhone.TabIndex = 2;
            this.lblPhone.Text = "联系电话:";
            // 
            // txtPhone
            // 
            this.txtPhone.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPhone.Location = new System.Drawing.Point(104, 40);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(284, 26);
            this.txtPhone.TabIndex = 3;
            // 
            // pnlExpress
            // 
            this.pnlExpress.Controls.Add(this.lblComp);
            this.pnlExpress.Controls.Add(this.txtComp);
            this.pnlExpress.Controls.Add(this.lblOrderNo);
            this.pnlExpress.Controls.Add(this.txtOrderNo);
            this.pnlExpress.Location = new System.Drawing.Point(16, 208);
            this.pnlExpress.Name = "pnlExpress";
            this.pnlExpress.Size = new System.Drawing.Size(388, 72);
            this.pnlExpress.TabIndex = 4;
            this.pnlExpress.Visible = false;
            // 
            // lblComp
            // 
            this.lblComp.Font = new System.Drawing.Font("宋体", 12F);
            this.lblComp.Location = new System.Drawing.Point(0, 8);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(100, 22);
            this.lblComp.TabIndex = 0;
            this.lblComp.Text = "快递公司:";
            // 
            // txtComp
            // 
            this.txtComp.Font = new System.Drawing.Font("宋体", 12F);
            this.txtComp.Location = new System.Drawing.Point(104, 4);
            this.txtComp.Name = "txtComp";
            this.txtComp.Size = new System.Drawing.Size(284, 26);
            this.txtComp.TabIndex = 1;
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.Font = new System.Drawing.Font("宋体", 12F);
            this.lblOrderNo.Location = new System.Drawing.Point(0, 44);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Size = new System.Drawing.Size(100, 22);
            this.lblOrderNo.TabIndex = 2;
            this.lblOrderNo.Text = "运单号:";
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Font = new System.Drawing.Font("宋体", 12F);
            this.txtOrderNo.Location = new System.Drawing.Point(104, 40);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(284, 26);
            this.txtOrderNo.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOK.Location = new System.Drawing.Point(190, 292);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 42);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F);
            this.btnCancel.Location = new System.Drawing.Point(304, 292);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 42);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmZiPeiSong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 348);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pnlExpress);
            this.Controls.Add(this.pnlDeliver);
            this.Controls.Add(this.lstLogistics);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.pnlTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmZiPeiSong";
            this.Text = "选择配送方式";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnlDeliver.ResumeLayout(false);
            this.pnlDeliver.PerformLayout();
            this.pnlExpress.ResumeLayout(false);
            this.pnlExpress.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.ListBox lstLogistics;
        private System.Windows.Forms.Panel pnlDeliver;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Panel pnlExpress;
        private System.Windows.Forms.Label lblComp;
        private System.Windows.Forms.TextBox txtComp;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.TextBox txtOrderNo;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton btnCancel;
    }
}
