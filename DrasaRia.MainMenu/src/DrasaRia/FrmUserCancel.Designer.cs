namespace DrasaRia
{
    partial class FrmUserCancel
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.palTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblOrder = new System.Windows.Forms.Label();
            this.lblReason = new System.Windows.Forms.Label();
            this.rdbAgree = new System.Windows.Forms.RadioButton();
            this.rdbDisagree = new System.Windows.Forms.RadioButton();
            this.lblContent = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.palTitle.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // palTitle
            // 
            this.palTitle.Controls.Add(this.lblTitle);
            this.palTitle.Location = new System.Drawing.Point(1, 1);
            this.palTitle.Name = "palTitle";
            this.palTitle.Size = new System.Drawing.Size(598, 45);
            this.palTitle.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTitle.Location = new System.Drawing.Point(12, 10);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 25);
            this.lblTitle.TabIndex = 0;
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblOrder.Location = new System.Drawing.Point(30, 60);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(0, 21);
            this.lblOrder.TabIndex = 1;
            // 
            // lblReason
            // 
            this.lblReason.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblReason.Location = new System.Drawing.Point(30, 90);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(540, 50);
            this.lblReason.TabIndex = 2;
            // 
            // rdbAgree
            // 
            this.rdbAgree.AutoSize = true;
            this.rdbAgree.Checked = true;
            this.rdbAgree.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.rdbAgree.Location = new System.Drawing.Point(30, 150);
            this.rdbAgree.Name = "rdbAgree";
            this.rdbAgree.Size = new System.Drawing.Size(92, 25);
            this.rdbAgree.TabIndex = 3;
            this.rdbAgree.TabStop = true;
            this.rdbAgree.Text = "同意退款";
            this.rdbAgree.UseVisualStyleBackColor = true;
            this.rdbAgree.CheckedChanged += new System.EventHandler(this.rdbAgree_CheckedChanged);
            // 
            // rdbDisagree
            // 
            this.rdbDisagree.AutoSize = true;
            this.rdbDisagree.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.rdbDisagree.Location = new System.Drawing.Point(180, 150);
            this.rdbDisagree.Name = "rdbDisagree";
            this.rdbDisagree.Size = new System.Drawing.Size(108, 25);
            this.rdbDisagree.TabIndex = 4;
            this.rdbDisagree.Text = "不同意退款";
            this.rdbDisagree.UseVisualStyleBackColor = true;
            this.rdbDisagree.CheckedChanged += new System.EventHandler(this.rdbAgree_CheckedChanged);
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblContent.Location = new System.Drawing.Point(30, 195);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(90, 21);
            this.lblContent.TabIndex = 5;
            this.lblContent.Text = "不同意原因:";
            // 
            // txtContent
            // 
            this.txtContent.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.txtContent.Location = new System.Drawing.Point(130, 192);
            this.txtContent.MaxLength = 100;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(440, 110);
            this.txtContent.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Location = new System.Drawing.Point(1, 329);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(598, 70);
            this.panel1.TabIndex = 7;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnCancel.ForeColor = System.Drawing.Color.DimGray;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(489, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 50);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.btnOK.ForeColor = System.Drawing.Color.DimGray;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(384, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 50);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmUserCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.lblContent);
            this.Controls.Add(this.rdbDisagree);
            this.Controls.Add(this.rdbAgree);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.lblOrder);
            this.Controls.Add(this.palTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmUserCancel";
            this.Text = "FrmUserCancel";
            this.Load += new System.EventHandler(this.FrmUserCancel_Load);
            this.palTitle.ResumeLayout(false);
            this.palTitle.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel palTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.RadioButton rdbAgree;
        private System.Windows.Forms.RadioButton rdbDisagree;
        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnCancel;
        private DrasaRia.TControl.TButton btnOK;
    }
}
