namespace DrasaRia.ItemManageUI
{
    partial class FrmBarCcSet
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
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.lblIPName = new System.Windows.Forms.Label();
            this.txtIPName = new System.Windows.Forms.TextBox();
            this.lblPLUType = new System.Windows.Forms.Label();
            this.cmbPLUType = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.dgvScale = new System.Windows.Forms.DataGridView();
            this.colIPName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPLUType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScale)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Size = new System.Drawing.Size(300, 12);
            this.lblTitle.Text = "条码秤设置";
            this.lblTitle.AutoSize = true;
            this.lblTitle.Name = "lblTitle";
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(12, 42);
            this.lblIP.Size = new System.Drawing.Size(50, 12);
            this.lblIP.Text = "IP地址：";
            this.lblIP.AutoSize = true;
            this.lblIP.Name = "lblIP";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(68, 38);
            this.txtIP.Size = new System.Drawing.Size(120, 21);
            this.txtIP.Name = "txtIP";
            // 
            // lblIPName
            // 
            this.lblIPName.Location = new System.Drawing.Point(200, 42);
            this.lblIPName.Size = new System.Drawing.Size(40, 12);
            this.lblIPName.Text = "名称：";
            this.lblIPName.AutoSize = true;
            this.lblIPName.Name = "lblIPName";
            // 
            // txtIPName
            // 
            this.txtIPName.Location = new System.Drawing.Point(244, 38);
            this.txtIPName.Size = new System.Drawing.Size(100, 21);
            this.txtIPName.Name = "txtIPName";
            // 
            // lblPLUType
            // 
            this.lblPLUType.Location = new System.Drawing.Point(356, 42);
            this.lblPLUType.Size = new System.Drawing.Size(60, 12);
            this.lblPLUType.Text = "PLU类型：";
            this.lblPLUType.AutoSize = true;
            this.lblPLUType.Name = "lblPLUType";
            // 
            // cmbPLUType
            // 
            this.cmbPLUType.Location = new System.Drawing.Point(420, 38);
            this.cmbPLUType.Size = new System.Drawing.Size(100, 20);
            this.cmbPLUType.Name = "cmbPLUType";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(530, 36);
            this.btnAdd.Size = new System.Drawing.Size(70, 25);
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // dgvScale
            // 
            this.dgvScale.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIPName,
            this.colIP,
            this.colPLUType});
            this.dgvScale.Location = new System.Drawing.Point(12, 70);
            this.dgvScale.Size = new System.Drawing.Size(588, 240);
            this.dgvScale.AutoGenerateColumns = false;
            this.dgvScale.AllowUserToAddRows = false;
            this.dgvScale.AllowUserToDeleteRows = false;
            this.dgvScale.ReadOnly = true;
            this.dgvScale.RowHeadersVisible = false;
            this.dgvScale.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvScale.BackgroundColor = System.Drawing.Color.White;
            this.dgvScale.Name = "dgvScale";
            // 
            // colIPName
            // 
            this.colIPName.DataPropertyName = "IPName";
            this.colIPName.HeaderText = "名称";
            this.colIPName.Width = 150;
            this.colIPName.Name = "colIPName";
            // 
            // colIP
            // 
            this.colIP.DataPropertyName = "IP";
            this.colIP.HeaderText = "IP地址";
            this.colIP.Width = 150;
            this.colIP.Name = "colIP";
            // 
            // colPLUType
            // 
            this.colPLUType.DataPropertyName = "PLUTypeName";
            this.colPLUType.HeaderText = "PLU类型";
            this.colPLUType.Width = 150;
            this.colPLUType.Name = "colPLUType";
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(12, 320);
            this.btnDel.Size = new System.Drawing.Size(70, 28);
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Name = "btnDel";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(440, 320);
            this.btnOK.Size = new System.Drawing.Size(75, 28);
            this.btnOK.Text = "保存";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(525, 320);
            this.btnCancel.Size = new System.Drawing.Size(75, 28);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmBarCcSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 360);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "条码秤设置";
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblIP);
            this.Controls.Add(this.txtIP);
            this.Controls.Add(this.lblIPName);
            this.Controls.Add(this.txtIPName);
            this.Controls.Add(this.lblPLUType);
            this.Controls.Add(this.cmbPLUType);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvScale);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "FrmBarCcSet";
            this.Load += new System.EventHandler(this.FrmBarCcSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScale)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label lblIPName;
        private System.Windows.Forms.TextBox txtIPName;
        private System.Windows.Forms.Label lblPLUType;
        private System.Windows.Forms.ComboBox cmbPLUType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.DataGridView dgvScale;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIPName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPLUType;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
