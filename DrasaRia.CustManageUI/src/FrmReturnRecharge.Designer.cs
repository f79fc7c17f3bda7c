namespace DrasaRia.CustManageUI
{
    partial class FrmReturnRecharge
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReturnRecharge));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.currentAmt = new System.Windows.Forms.Label();
            this.picRecharge = new System.Windows.Forms.PictureBox();
            this.txtBox_Recharge = new System.Windows.Forms.TextBox();
            this.LBCust = new System.Windows.Forms.Label();
            this.ucKey1 = new DrasaRia.TControl.UcKey();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPrint = new System.Windows.Forms.Label();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblallFreeAmt = new System.Windows.Forms.Label();
            this.lblallOrgCzAmt = new System.Windows.Forms.Label();
            this.labelH = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.picPrint = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecharge)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(276, 45);
            this.panel1.TabIndex = 1;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(88, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 24);
            this.label2.TabIndex = 0;
            this.label2.Text = "充值退款";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 14F);
            this.label8.Location = new System.Drawing.Point(19, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(104, 19);
            this.label8.TabIndex = 31;
            this.label8.Text = "当前余额：";
            // 
            // currentAmt
            // 
            this.currentAmt.AutoSize = true;
            this.currentAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.currentAmt.Location = new System.Drawing.Point(131, 51);
            this.currentAmt.Name = "currentAmt";
            this.currentAmt.Size = new System.Drawing.Size(56, 16);
            this.currentAmt.TabIndex = 32;
            this.currentAmt.Text = "label3";
            // 
            // picRecharge
            // 
            this.picRecharge.BackColor = System.Drawing.Color.White;
            this.picRecharge.Location = new System.Drawing.Point(129, 151);
            this.picRecharge.Name = "picRecharge";
            this.picRecharge.Size = new System.Drawing.Size(133, 35);
            this.picRecharge.TabIndex = 35;
            this.picRecharge.TabStop = false;
            // 
            // txtBox_Recharge
            // 
            this.txtBox_Recharge.BackColor = System.Drawing.Color.White;
            this.txtBox_Recharge.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox_Recharge.Font = new System.Drawing.Font("宋体", 15F);
            this.txtBox_Recharge.ForeColor = System.Drawing.Color.Red;
            this.txtBox_Recharge.Location = new System.Drawing.Point(134, 155);
            this.txtBox_Recharge.MaxLength = 6;
            this.txtBox_Recharge.Name = "txtBox_Recharge";
            this.txtBox_Recharge.Size = new System.Drawing.Size(115, 23);
            this.txtBox_Recharge.TabIndex = 0;
            this.txtBox_Recharge.Text = "0";
            this.txtBox_Recharge.Enter += new System.EventHandler(this.txtBox_Recharge_Enter);
            this.txtBox_Recharge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBox_Recharge_KeyDown);
            // 
            // LBCust
            // 
            this.LBCust.AutoSize = true;
            this.LBCust.Font = new System.Drawing.Font("宋体", 12F);
            this.LBCust.Location = new System.Drawing.Point(131, 15);
            this.LBCust.Name = "LBCust";
            this.LBCust.Size = new System.Drawing.Size(56, 16);
            this.LBCust.TabIndex = 2;
            this.LBCust.Text = "label3";
            // 
            // ucKey1
            // 
            this.ucKey1.BackColor = System.Drawing.Color.Transparent;
            this.ucKey1.Location = new System.Drawing.Point(277, 6);
            this.ucKey1.Name = "ucKey1";
            this.ucKey1.Size = new System.Drawing.Size(204, 199);
            this.ucKey1.TabIndex = 4;
            this.ucKey1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 14F);
            this.label1.Location = new System.Drawing.Point(19, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "当前会员：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 14F);
            this.label4.Location = new System.Drawing.Point(19, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 19);
            this.label4.TabIndex = 3;
            this.label4.Text = "退款本金：";
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblPrint.Location = new System.Drawing.Point(86, 203);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(136, 16);
            this.lblPrint.TabIndex = 38;
            this.lblPrint.Text = "打印退款单据(F6)";
            this.lblPrint.Click += new System.EventHandler(this.lblPrint_Click);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(43, 243);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(89, 40);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确认Enter";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ForeColor = System.Drawing.Color.White;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.Location = new System.Drawing.Point(142, 242);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 40);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消ESC";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.lblallFreeAmt);
            this.panel3.Controls.Add(this.lblallOrgCzAmt);
            this.panel3.Controls.Add(this.ucKey1);
            this.panel3.Controls.Add(this.labelH);
            this.panel3.Controls.Add(this.lblLine2);
            this.panel3.Controls.Add(this.btnCancel);
            this.panel3.Controls.Add(this.btnOK);
            this.panel3.Controls.Add(this.lblPrint);
            this.panel3.Controls.Add(this.picPrint);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.LBCust);
            this.panel3.Controls.Add(this.txtBox_Recharge);
            this.panel3.Controls.Add(this.picRecharge);
            this.panel3.Controls.Add(this.currentAmt);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Location = new System.Drawing.Point(1, 45);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(274, 296);
            this.panel3.TabIndex = 37;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 14F);
            this.label5.Location = new System.Drawing.Point(19, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 19);
            this.label5.TabIndex = 47;
            this.label5.Text = "当前赠金：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 14F);
            this.label3.Location = new System.Drawing.Point(19, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 19);
            this.label3.TabIndex = 46;
            this.label3.Text = "当前本金：";
            // 
            // lblallFreeAmt
            // 
            this.lblallFreeAmt.AutoSize = true;
            this.lblallFreeAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.lblallFreeAmt.Location = new System.Drawing.Point(131, 121);
            this.lblallFreeAmt.Name = "lblallFreeAmt";
            this.lblallFreeAmt.Size = new System.Drawing.Size(56, 16);
            this.lblallFreeAmt.TabIndex = 45;
            this.lblallFreeAmt.Text = "赠金：";
            // 
            // lblallOrgCzAmt
            // 
            this.lblallOrgCzAmt.AutoSize = true;
            this.lblallOrgCzAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.lblallOrgCzAmt.Location = new System.Drawing.Point(131, 86);
            this.lblallOrgCzAmt.Name = "lblallOrgCzAmt";
            this.lblallOrgCzAmt.Size = new System.Drawing.Size(56, 16);
            this.lblallOrgCzAmt.TabIndex = 44;
            this.lblallOrgCzAmt.Text = "本金：";
            // 
            // labelH
            // 
            this.labelH.ForeColor = System.Drawing.Color.Black;
            this.labelH.Location = new System.Drawing.Point(389, 12);
            this.labelH.Name = "labelH";
            this.labelH.Size = new System.Drawing.Size(1, 75);
            this.labelH.TabIndex = 43;
            // 
            // lblLine2
            // 
            this.lblLine2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.lblLine2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(216)))), ((int)(((byte)(216)))));
            this.lblLine2.Location = new System.Drawing.Point(0, 233);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(276, 1);
            this.lblLine2.TabIndex = 42;
            this.lblLine2.Text = "label1";
            // 
            // picPrint
            // 
            this.picPrint.Location = new System.Drawing.Point(54, 197);
            this.picPrint.Name = "picPrint";
            this.picPrint.Size = new System.Drawing.Size(28, 28);
            this.picPrint.TabIndex = 37;
            this.picPrint.TabStop = false;
            this.picPrint.Click += new System.EventHandler(this.picPrint_Click);
            // 
            // FrmReturnRecharge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 340);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmReturnRecharge";
            this.Text = "会员充值";
            this.Load += new System.EventHandler(this.FrmRecharge_Load);
            this.Shown += new System.EventHandler(this.FrmRecharge_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmRecharge_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmRecharge_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRecharge)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPrint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label currentAmt;
        private System.Windows.Forms.PictureBox picRecharge;
        private System.Windows.Forms.TextBox txtBox_Recharge;
        private System.Windows.Forms.Label LBCust;
        private DrasaRia.TControl.UcKey ucKey1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblPrint;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnCancel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelH;
        private System.Windows.Forms.Label lblLine2;
        private System.Windows.Forms.PictureBox picPrint;
        private System.Windows.Forms.Label lblallFreeAmt;
        private System.Windows.Forms.Label lblallOrgCzAmt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
    }
}
