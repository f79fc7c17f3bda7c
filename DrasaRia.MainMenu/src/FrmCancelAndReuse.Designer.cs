namespace DrasaRia.MainMenu
{
    partial class FrmCancelAndReuse
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnOnlyCancel = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // btnOnlyCancel
            // 
            this.btnOnlyCancel.FlatAppearance.BorderSize = 0;
            this.btnOnlyCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOnlyCancel.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.btnOnlyCancel.ForeColor = System.Drawing.Color.White;
            this.btnOnlyCancel.FunctionName = null;
            this.btnOnlyCancel.Location = new System.Drawing.Point(20, 206);
            this.btnOnlyCancel.Name = "btnOnlyCancel";
            this.btnOnlyCancel.Size = new System.Drawing.Size(110, 44);
            this.btnOnlyCancel.TabIndex = 5;
            this.btnOnlyCancel.Text = "仅取消";
            this.btnOnlyCancel.UseVisualStyleBackColor = false;
            this.btnOnlyCancel.Click += new System.EventHandler(this.btnOnlyCancel_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(140, 206);
            this.btnCancel.Size = new System.Drawing.Size(100, 44);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(250, 206);
            this.btnOK.Size = new System.Drawing.Size(150, 44);
            // 
            // FrmCancelAndReuse
            // 
            this.Controls.Add(this.btnOnlyCancel);
            this.Name = "FrmCancelAndReuse";
            this.ResumeLayout(false);
        }

        #endregion

        private DrasaRia.TControl.TButton btnOnlyCancel;
    }
}
