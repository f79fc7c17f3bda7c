namespace DrasaRia.ItemManageUI
{
    partial class FrmProgressDown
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
            this.dgvBar = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCompletion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBar)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvBar
            // 
            this.dgvBar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colIP,
            this.colCompletion});
            this.dgvBar.Location = new System.Drawing.Point(12, 12);
            this.dgvBar.Size = new System.Drawing.Size(560, 260);
            this.dgvBar.AutoGenerateColumns = false;
            this.dgvBar.AllowUserToAddRows = false;
            this.dgvBar.AllowUserToDeleteRows = false;
            this.dgvBar.ReadOnly = true;
            this.dgvBar.RowHeadersVisible = false;
            this.dgvBar.BackgroundColor = System.Drawing.Color.White;
            this.dgvBar.Name = "dgvBar";
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "条码秤";
            this.colName.Width = 130;
            this.colName.Name = "colName";
            // 
            // colIP
            // 
            this.colIP.DataPropertyName = "IP";
            this.colIP.HeaderText = "IP地址";
            this.colIP.Width = 130;
            this.colIP.Name = "colIP";
            // 
            // colCompletion
            // 
            this.colCompletion.DataPropertyName = "Completion";
            this.colCompletion.HeaderText = "进度";
            this.colCompletion.Width = 280;
            this.colCompletion.Name = "colCompletion";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(497, 282);
            this.btnClose.Size = new System.Drawing.Size(75, 28);
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Enabled = false;
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmProgressDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 320);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "下发条码秤";
            this.Controls.Add(this.dgvBar);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmProgressDown";
            this.Load += new System.EventHandler(this.FrmProgressDown_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCompletion;
        private System.Windows.Forms.Button btnClose;
    }
}
