namespace DrasaRia.MainMenu
{
    partial class FrmTableAfterMsgBox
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTableAfterMsgBox));
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TEscButton();
            this.txtNum = new TextBoxWatermark.WatermarkTextBox();
            this.txtRemark = new TextBoxWatermark.WatermarkTextBox();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.txtName = new TextBoxWatermark.WatermarkTextBox();
            this.txtSalesStaffName = new TextBoxWatermark.WatermarkTextBox();
            this.btnSelectSalesman = new DrasaRia.TControl.TButton();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtMsg
            // 
            this.txtMsg.BackColor = System.Drawing.Color.White;
            this.txtMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMsg.Font = new System.Drawing.Font("宋体", 14F);
            this.txtMsg.ForeColor = System.Drawing.Color.Black;
            this.txtMsg.Location = new System.Drawing.Point(4, 48);
            this.txtMsg.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.txtMsg.Multiline = true;
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ReadOnly = true;
            this.txtMsg.Size = new System.Drawing.Size(441, 262);
            this.txtMsg.TabIndex = 1;
            this.txtMsg.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Gray;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(451, 45);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "温馨提示";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Location = new System.Drawing.Point(1, 317);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(448, 60);
            this.panel2.TabIndex = 4;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.WindowFrame;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("宋体", 12F);
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.FunctionName = null;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.Return;
            this.btnOK.Location = new System.Drawing.Point(169, 5);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 50);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确定Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnCancel.KeyCodeTwo = System.Windows.Forms.Keys.N;
            this.btnCancel.Location = new System.Drawing.Point(298, 5);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(120, 50);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtNum
            // 
            this.txtNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNum.EmptyTextTip = null;
            this.txtNum.Font = new System.Drawing.Font("宋体", 14F);
            this.txtNum.Location = new System.Drawing.Point(139, 66);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(263, 22);
            this.txtNum.TabIndex = 0;
            this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);
            // 
            // txtRemark
            // 
            this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRemark.EmptyTextTip = null;
            this.txtRemark.Font = new System.Drawing.Font("宋体", 14F);
            this.txtRemark.Location = new System.Drawing.Point(139, 228);
            this.txtRemark.Multiline = true;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(267, 60);
            this.txtRemark.TabIndex = 3;
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.White;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(123, 57);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(296, 40);
            this.tButton4.TabIndex = 283;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 12F);
            this.tButton3.ForeColor = System.Drawing.Color.Black;
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(33, 57);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(91, 40);
            this.tButton3.TabIndex = 282;
            this.tButton3.Text = "人数:";
            this.tButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.White;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(123, 109);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(296, 40);
            this.tButton1.TabIndex = 285;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 12F);
            this.tButton2.ForeColor = System.Drawing.Color.Black;
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(33, 109);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(91, 40);
            this.tButton2.TabIndex = 284;
            this.tButton2.Text = "称呼:";
            this.tButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.White;
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(122, 162);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(296, 40);
            this.tButton5.TabIndex = 287;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 12F);
            this.tButton6.ForeColor = System.Drawing.Color.Black;
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(32, 162);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(91, 40);
            this.tButton6.TabIndex = 286;
            this.tButton6.Text = "导购员:";
            this.tButton6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(122, 217);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(296, 82);
            this.tButton7.TabIndex = 289;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // tButton8
            // 
            this.tButton8.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.tButton8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.Font = new System.Drawing.Font("宋体", 12F);
            this.tButton8.ForeColor = System.Drawing.Color.Black;
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new System.Drawing.Point(32, 217);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(91, 40);
            this.tButton8.TabIndex = 288;
            this.tButton8.Text = "备注:";
            this.tButton8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tButton8.UseVisualStyleBackColor = false;
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtName.EmptyTextTip = null;
            this.txtName.Font = new System.Drawing.Font("宋体", 14F);
            this.txtName.Location = new System.Drawing.Point(139, 118);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(263, 22);
            this.txtName.TabIndex = 1;
            // 
            // txtSalesStaffName
            // 
            this.txtSalesStaffName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSalesStaffName.EmptyTextTip = null;
            this.txtSalesStaffName.Font = new System.Drawing.Font("宋体", 14F);
            this.txtSalesStaffName.Location = new System.Drawing.Point(139, 171);
            this.txtSalesStaffName.Name = "txtSalesStaffName";
            this.txtSalesStaffName.Size = new System.Drawing.Size(159, 22);
            this.txtSalesStaffName.TabIndex = 2;
            // 
            // btnSelectSalesman
            // 
            this.btnSelectSalesman.BackColor = System.Drawing.Color.FromArgb(244, 244, 244);
            this.btnSelectSalesman.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.btnSelectSalesman.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectSalesman.Font = new System.Drawing.Font("宋体", 12F);
            this.btnSelectSalesman.ForeColor = System.Drawing.Color.Black;
            this.btnSelectSalesman.FunctionName = null;
            this.btnSelectSalesman.Location = new System.Drawing.Point(302, 167);
            this.btnSelectSalesman.Name = "btnSelectSalesman";
            this.btnSelectSalesman.Size = new System.Drawing.Size(114, 31);
            this.btnSelectSalesman.TabIndex = 2;
            this.btnSelectSalesman.Text = "请选择导购员";
            this.btnSelectSalesman.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectSalesman.UseVisualStyleBackColor = false;
            this.btnSelectSalesman.Click += new System.EventHandler(this.btnSelectSalesman_Click);
            // 
            // FrmTableAfterMsgBox
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 378);
            this.Controls.Add(this.btnSelectSalesman);
            this.Controls.Add(this.txtSalesStaffName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.tButton7);
            this.Controls.Add(this.tButton8);
            this.Controls.Add(this.tButton5);
            this.Controls.Add(this.tButton6);
            this.Controls.Add(this.tButton1);
            this.Controls.Add(this.tButton2);
            this.Controls.Add(this.tButton4);
            this.Controls.Add(this.tButton3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtMsg);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmTableAfterMsgBox";
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FrmTableMsgBox_Load);
            this.Shown += new System.EventHandler(this.FrmTableAfterMsgBox_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmConfirmMsgBox_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmTableMsgBox_KeyDown);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtMsg;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TEscButton btnCancel;
        private System.Windows.Forms.Panel panel2;
        private TextBoxWatermark.WatermarkTextBox txtNum;
        private TextBoxWatermark.WatermarkTextBox txtRemark;
        private DrasaRia.TControl.TButton tButton4;
        private DrasaRia.TControl.TButton tButton3;
        private DrasaRia.TControl.TButton tButton1;
        private DrasaRia.TControl.TButton tButton2;
        private DrasaRia.TControl.TButton tButton5;
        private DrasaRia.TControl.TButton tButton6;
        private DrasaRia.TControl.TButton tButton7;
        private DrasaRia.TControl.TButton tButton8;
        private TextBoxWatermark.WatermarkTextBox txtName;
        private TextBoxWatermark.WatermarkTextBox txtSalesStaffName;
        private DrasaRia.TControl.TButton btnSelectSalesman;
    }
}
