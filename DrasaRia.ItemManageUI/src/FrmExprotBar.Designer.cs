namespace DrasaRia.ItemManageUI
{
    partial class FrmExprotBar
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.rbNew = new System.Windows.Forms.RadioButton();
            this.rbOld = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(20, 16);
            this.lblTitle.Size = new System.Drawing.Size(200, 12);
            this.lblTitle.Text = "请选择导出的文件格式";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Name = "lblTitle";
            // 
            // rbNew
            // 
            this.rbNew.Location = new System.Drawing.Point(40, 48);
            this.rbNew.Size = new System.Drawing.Size(100, 16);
            this.rbNew.Text = "新版";
            this.rbNew.AutoSize = true;
            this.rbNew.Checked = true;
            this.rbNew.Name = "rbNew";
            // 
            // rbOld
            // 
            this.rbOld.Location = new System.Drawing.Point(150, 48);
            this.rbOld.Size = new System.Drawing.Size(100, 16);
            this.rbOld.Text = "旧版";
            this.rbOld.AutoSize = true;
            this.rbOld.Name = "rbOld";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(60, 90);
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(150, 90);
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmExprotBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 134);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "导出条码";
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.rbNew);
            this.Controls.Add(this.rbOld);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmExprotBar";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.RadioButton rbNew;
        private System.Windows.Forms.RadioButton rbOld;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
