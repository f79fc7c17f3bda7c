namespace DrasaRia.SysManageUI
{
    partial class FrmTagLabelChangeName
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.lblCustomName = new System.Windows.Forms.Label();
            this.txtCustomName = new System.Windows.Forms.TextBox();
            this.lblCustom1Name = new System.Windows.Forms.Label();
            this.txtCustom1Name = new System.Windows.Forms.TextBox();
            this.lblCustom2Name = new System.Windows.Forms.Label();
            this.txtCustom2Name = new System.Windows.Forms.TextBox();
            this.lblCustom3Name = new System.Windows.Forms.Label();
            this.txtCustom3Name = new System.Windows.Forms.TextBox();
            this.lblCustom4Name = new System.Windows.Forms.Label();
            this.txtCustom4Name = new System.Windows.Forms.TextBox();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // lblCustomName
            // 
            this.lblCustomName.AutoSize = true;
            this.lblCustomName.Location = new System.Drawing.Point(30, 28);
            this.lblCustomName.Name = "lblCustomName";
            this.lblCustomName.TabIndex = 0;
            this.lblCustomName.Text = "自定义";
            // 
            // txtCustomName
            // 
            this.txtCustomName.Location = new System.Drawing.Point(130, 24);
            this.txtCustomName.Size = new System.Drawing.Size(220, 25);
            this.txtCustomName.Name = "txtCustomName";
            this.txtCustomName.TabIndex = 1;
            // 
            // lblCustom1Name
            // 
            this.lblCustom1Name.AutoSize = true;
            this.lblCustom1Name.Location = new System.Drawing.Point(30, 68);
            this.lblCustom1Name.Name = "lblCustom1Name";
            this.lblCustom1Name.TabIndex = 2;
            this.lblCustom1Name.Text = "自定义1";
            // 
            // txtCustom1Name
            // 
            this.txtCustom1Name.Location = new System.Drawing.Point(130, 64);
            this.txtCustom1Name.Size = new System.Drawing.Size(220, 25);
            this.txtCustom1Name.Name = "txtCustom1Name";
            this.txtCustom1Name.TabIndex = 3;
            // 
            // lblCustom2Name
            // 
            this.lblCustom2Name.AutoSize = true;
            this.lblCustom2Name.Location = new System.Drawing.Point(30, 108);
            this.lblCustom2Name.Name = "lblCustom2Name";
            this.lblCustom2Name.TabIndex = 4;
            this.lblCustom2Name.Text = "自定义2";
            // 
            // txtCustom2Name
            // 
            this.txtCustom2Name.Location = new System.Drawing.Point(130, 104);
            this.txtCustom2Name.Size = new System.Drawing.Size(220, 25);
            this.txtCustom2Name.Name = "txtCustom2Name";
            this.txtCustom2Name.TabIndex = 5;
            // 
            // lblCustom3Name
            // 
            this.lblCustom3Name.AutoSize = true;
            this.lblCustom3Name.Location = new System.Drawing.Point(30, 148);
            this.lblCustom3Name.Name = "lblCustom3Name";
            this.lblCustom3Name.TabIndex = 6;
            this.lblCustom3Name.Text = "自定义3";
            // 
            // txtCustom3Name
            // 
            this.txtCustom3Name.Location = new System.Drawing.Point(130, 144);
            this.txtCustom3Name.Size = new System.Drawing.Size(220, 25);
            this.txtCustom3Name.Name = "txtCustom3Name";
            this.txtCustom3Name.TabIndex = 7;
            // 
            // lblCustom4Name
            // 
            this.lblCustom4Name.AutoSize = true;
            this.lblCustom4Name.Location = new System.Drawing.Point(30, 188);
            this.lblCustom4Name.Name = "lblCustom4Name";
            this.lblCustom4Name.TabIndex = 8;
            this.lblCustom4Name.Text = "自定义4";
            // 
            // txtCustom4Name
            // 
            this.txtCustom4Name.Location = new System.Drawing.Point(130, 184);
            this.txtCustom4Name.Size = new System.Drawing.Size(220, 25);
            this.txtCustom4Name.Name = "txtCustom4Name";
            this.txtCustom4Name.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 234);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 34);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(250, 234);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 34);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmTagLabelChangeName
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(400, 294);
            this.Controls.Add(this.lblCustomName);
            this.Controls.Add(this.txtCustomName);
            this.Controls.Add(this.lblCustom1Name);
            this.Controls.Add(this.txtCustom1Name);
            this.Controls.Add(this.lblCustom2Name);
            this.Controls.Add(this.txtCustom2Name);
            this.Controls.Add(this.lblCustom3Name);
            this.Controls.Add(this.txtCustom3Name);
            this.Controls.Add(this.lblCustom4Name);
            this.Controls.Add(this.txtCustom4Name);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTagLabelChangeName";
            this.ShowInTaskbar = false;
            this.Text = "模板名称变更";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCustomName;
        private System.Windows.Forms.TextBox txtCustomName;
        private System.Windows.Forms.Label lblCustom1Name;
        private System.Windows.Forms.TextBox txtCustom1Name;
        private System.Windows.Forms.Label lblCustom2Name;
        private System.Windows.Forms.TextBox txtCustom2Name;
        private System.Windows.Forms.Label lblCustom3Name;
        private System.Windows.Forms.TextBox txtCustom3Name;
        private System.Windows.Forms.Label lblCustom4Name;
        private System.Windows.Forms.TextBox txtCustom4Name;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnCancel;
    }
}
