namespace DrasaRia.ItemManageUI
{
    partial class FrmPromCopy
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
            this.lblPromCode = new System.Windows.Forms.Label();
            this.txtPromCode = new System.Windows.Forms.TextBox();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.panel1.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPromCode);
            this.panel1.Controls.Add(this.txtPromCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(360, 70);
            this.panel1.TabIndex = 0;
            // 
            // lblPromCode
            // 
            this.lblPromCode.Text = "促销单号：";
            this.lblPromCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPromCode.AutoSize = false;
            this.lblPromCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lblPromCode.Location = new System.Drawing.Point(20, 28);
            this.lblPromCode.Name = "lblPromCode";
            this.lblPromCode.Size = new System.Drawing.Size(90, 14);
            this.lblPromCode.TabIndex = 1;
            // 
            // txtPromCode
            // 
            this.txtPromCode.Font = new System.Drawing.Font("宋体", 10.5F);
            this.txtPromCode.Location = new System.Drawing.Point(115, 24);
            this.txtPromCode.Name = "txtPromCode";
            this.txtPromCode.Size = new System.Drawing.Size(220, 23);
            this.txtPromCode.TabIndex = 2;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(360, 48);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Text = "确定";
            this.btnOK.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Location = new System.Drawing.Point(190, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 32);
            this.btnOK.TabIndex = 4;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 10.5F);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Location = new System.Drawing.Point(272, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 32);
            this.btnCancel.TabIndex = 5;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            // 
            // FrmPromCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(360, 118);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlBottom);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPromCopy";
            this.ShowInTaskbar = false;
            this.Text = "复制促销";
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
        private System.Windows.Forms.Label lblPromCode;
        private System.Windows.Forms.TextBox txtPromCode;
        private System.Windows.Forms.Panel pnlBottom;
        private DrasaRia.TControl.TButton btnOK;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
