namespace DrasaRia.CustManageUI
{
    partial class FrmUpdateCustCode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateCustCode));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BtnCancel = new DrasaRia.TControl.TButton();
            this.BtnOK = new DrasaRia.TControl.TButton();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.txtCustCode = new System.Windows.Forms.TextBox();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.txtCustNewCode = new System.Windows.Forms.TextBox();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(462, 52);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 18F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(159, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 24);
            this.label1.TabIndex = 0;
            this.label1.Text = "会员变更卡号";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel2.Controls.Add(this.BtnCancel);
            this.panel2.Controls.Add(this.BtnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 199);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(462, 54);
            this.panel2.TabIndex = 3;
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.BtnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCancel.Font = new System.Drawing.Font("宋体", 12F);
            this.BtnCancel.ForeColor = System.Drawing.Color.Black;
            this.BtnCancel.FunctionName = null;
            this.BtnCancel.Location = new System.Drawing.Point(331, 9);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(120, 38);
            this.BtnCancel.TabIndex = 5;
            this.BtnCancel.Text = "取消 ESC";
            this.BtnCancel.UseVisualStyleBackColor = false;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
            // 
            // BtnOK
            // 
            this.BtnOK.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.BtnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOK.Font = new System.Drawing.Font("宋体", 12F);
            this.BtnOK.ForeColor = System.Drawing.Color.Black;
            this.BtnOK.FunctionName = null;
            this.BtnOK.Location = new System.Drawing.Point(197, 9);
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Size = new System.Drawing.Size(120, 38);
            this.BtnOK.TabIndex = 4;
            this.BtnOK.Text = "确定 Enter";
            this.BtnOK.UseVisualStyleBackColor = false;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton1.Enabled = false;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 13F);
            this.tButton1.ForeColor = System.Drawing.Color.Black;
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(52, 66);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(92, 39);
            this.tButton1.TabIndex = 75;
            this.tButton1.Text = "原卡号：";
            this.tButton1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // txtCustCode
            // 
            this.txtCustCode.BackColor = System.Drawing.Color.White;
            this.txtCustCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustCode.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.txtCustCode.Location = new System.Drawing.Point(146, 75);
            this.txtCustCode.Name = "txtCustCode";
            this.txtCustCode.Size = new System.Drawing.Size(240, 25);
            this.txtCustCode.TabIndex = 74;
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.White;
            this.tButton2.Enabled = false;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.ForeColor = System.Drawing.Color.White;
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(143, 66);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(252, 39);
            this.tButton2.TabIndex = 76;
            this.tButton2.Text = "tButton2";
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton3.Enabled = false;
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 13F);
            this.tButton3.ForeColor = System.Drawing.Color.Black;
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(53, 117);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(92, 39);
            this.tButton3.TabIndex = 78;
            this.tButton3.Text = "新卡号：";
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // txtCustNewCode
            // 
            this.txtCustNewCode.BackColor = System.Drawing.Color.White;
            this.txtCustNewCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustNewCode.Font = new System.Drawing.Font("Microsoft JhengHei", 14F);
            this.txtCustNewCode.Location = new System.Drawing.Point(147, 126);
            this.txtCustNewCode.MaxLength = 30;
            this.txtCustNewCode.Name = "txtCustNewCode";
            this.txtCustNewCode.Size = new System.Drawing.Size(240, 25);
            this.txtCustNewCode.TabIndex = 77;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.White;
            this.tButton4.Enabled = false;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.ForeColor = System.Drawing.Color.White;
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(144, 117);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(252, 39);
            this.tButton4.TabIndex = 79;
            this.tButton4.Text = "tButton4";
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(56, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(341, 24);
            this.label2.TabIndex = 80;
            this.label2.Text = "注意：会员变更卡号，变更前所有消费记录不会变化，变更后消\r\n费记录才会是新卡号\r\n";
            // 
            // FrmUpdateCustCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(462, 253);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tButton3);
            this.Controls.Add(this.txtCustNewCode);
            this.Controls.Add(this.tButton4);
            this.Controls.Add(this.tButton1);
            this.Controls.Add(this.txtCustCode);
            this.Controls.Add(this.tButton2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUpdateCustCode";
            this.Text = "FrmUpdateCustCode";
            this.Load += new System.EventHandler(this.FrmUpdateCustCode_Load);
            this.Shown += new System.EventHandler(this.FrmUpdateCustCode_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmUpdateCustCode_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FrmUpdateCustCode_KeyUp);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private DrasaRia.TControl.TButton tButton1;
        private System.Windows.Forms.TextBox txtCustCode;
        private DrasaRia.TControl.TButton tButton2;
        private DrasaRia.TControl.TButton tButton3;
        private System.Windows.Forms.TextBox txtCustNewCode;
        private DrasaRia.TControl.TButton tButton4;
        private System.Windows.Forms.Label label2;
        private DrasaRia.TControl.TButton BtnCancel;
        private DrasaRia.TControl.TButton BtnOK;
    }
}
