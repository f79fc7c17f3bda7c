namespace DrasaRia.ItemManageUI
{
    partial class FrmPaymentEdit
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblSortNo = new System.Windows.Forms.Label();
            this.numSortNo = new System.Windows.Forms.NumericUpDown();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.chkAllowChange = new System.Windows.Forms.CheckBox();
            this.chkAllowOverPay = new System.Windows.Forms.CheckBox();
            this.chkAllowPoint = new System.Windows.Forms.CheckBox();
            this.chkAllowReturn = new System.Windows.Forms.CheckBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numSortNo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.txtName);
            this.panel1.Controls.Add(this.lblSortNo);
            this.panel1.Controls.Add(this.numSortNo);
            this.panel1.Controls.Add(this.chkEnable);
            this.panel1.Controls.Add(this.chkAllowChange);
            this.panel1.Controls.Add(this.chkAllowOverPay);
            this.panel1.Controls.Add(this.chkAllowPoint);
            this.panel1.Controls.Add(this.chkAllowReturn);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 228);
            this.panel1.TabIndex = 0;
            // 
            // lblCode
            // 
            this.lblCode.Text = "付款编码：";
            this.lblCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCode.AutoSize = false;
            this.lblCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblCode.Location = new System.Drawing.Point(20, 24);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(90, 20);
            this.lblCode.TabIndex = 1;
            // 
            // txtCode
            // 
            this.txtCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtCode.Location = new System.Drawing.Point(115, 20);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(240, 23);
            this.txtCode.TabIndex = 2;
            // 
            // lblName
            // 
            this.lblName.Text = "付款名称：";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblName.AutoSize = false;
            this.lblName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblName.Location = new System.Drawing.Point(20, 58);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(90, 20);
            this.lblName.TabIndex = 3;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtName.Location = new System.Drawing.Point(115, 54);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(240, 23);
            this.txtName.TabIndex = 4;
            // 
            // lblSortNo
            // 
            this.lblSortNo.Text = "排序号：";
            this.lblSortNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSortNo.AutoSize = false;
            this.lblSortNo.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblSortNo.Location = new System.Drawing.Point(20, 92);
            this.lblSortNo.Name = "lblSortNo";
            this.lblSortNo.Size = new System.Drawing.Size(90, 20);
            this.lblSortNo.TabIndex = 5;
            // 
            // numSortNo
            // 
            this.numSortNo.Font = new System.Drawing.Font("宋体", 10.5F);
            this.numSortNo.Maximum = new decimal(new int[] { 99999999, 0, 0, 0 });
            this.numSortNo.Minimum = new decimal(new int[] { 99999999, 0, 0, -2147483648 });
            this.numSortNo.Location = new System.Drawing.Point(115, 88);
            this.numSortNo.Name = "numSortNo";
            this.numSortNo.Size = new System.Drawing.Size(120, 23);
            this.numSortNo.TabIndex = 6;
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Text = "启用";
            this.chkEnable.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkEnable.Location = new System.Drawing.Point(115, 124);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(110, 18);
            this.chkEnable.TabIndex = 7;
            // 
            // chkAllowChange
            // 
            this.chkAllowChange.AutoSize = true;
            this.chkAllowChange.Text = "允许找零";
            this.chkAllowChange.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkAllowChange.Location = new System.Drawing.Point(230, 124);
            this.chkAllowChange.Name = "chkAllowChange";
            this.chkAllowChange.Size = new System.Drawing.Size(110, 18);
            this.chkAllowChange.TabIndex = 8;
            // 
            // chkAllowOverPay
            // 
            this.chkAllowOverPay.AutoSize = true;
            this.chkAllowOverPay.Text = "允许溢收";
            this.chkAllowOverPay.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkAllowOverPay.Location = new System.Drawing.Point(115, 152);
            this.chkAllowOverPay.Name = "chkAllowOverPay";
            this.chkAllowOverPay.Size = new System.Drawing.Size(110, 18);
            this.chkAllowOverPay.TabIndex = 9;
            // 
            // chkAllowPoint
            // 
            this.chkAllowPoint.AutoSize = true;
            this.chkAllowPoint.Text = "允许积分";
            this.chkAllowPoint.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkAllowPoint.Location = new System.Drawing.Point(230, 152);
            this.chkAllowPoint.Name = "chkAllowPoint";
            this.chkAllowPoint.Size = new System.Drawing.Size(110, 18);
            this.chkAllowPoint.TabIndex = 10;
            // 
            // chkAllowReturn
            // 
            this.chkAllowReturn.AutoSize = true;
            this.chkAllowReturn.Text = "允许退货";
            this.chkAllowReturn.Font = new System.Drawing.Font("宋体", 10.5F);
            this.chkAllowReturn.Location = new System.Drawing.Point(115, 180);
            this.chkAllowReturn.Name = "chkAllowReturn";
            this.chkAllowReturn.Size = new System.Drawing.Size(110, 18);
            this.chkAllowReturn.TabIndex = 11;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(400, 48);
            this.pnlBottom.TabIndex = 11;
            // 
            // btnSave
            // 
            this.btnSave.Text = "保存";
            this.btnSave.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Location = new System.Drawing.Point(230, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 32);
            this.btnSave.TabIndex = 12;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Location = new System.Drawing.Point(312, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 13;
            this.CancelButton = this.btnCancel;
            // 
            // FrmPaymentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 276);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlBottom);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPaymentEdit";
            this.ShowInTaskbar = false;
            this.Text = "付款方式";
            ((System.ComponentModel.ISupportInitialize)(this.numSortNo)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblSortNo;
        private System.Windows.Forms.NumericUpDown numSortNo;
        private System.Windows.Forms.CheckBox chkEnable;
        private System.Windows.Forms.CheckBox chkAllowChange;
        private System.Windows.Forms.CheckBox chkAllowOverPay;
        private System.Windows.Forms.CheckBox chkAllowPoint;
        private System.Windows.Forms.CheckBox chkAllowReturn;
        private System.Windows.Forms.Panel pnlBottom;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
