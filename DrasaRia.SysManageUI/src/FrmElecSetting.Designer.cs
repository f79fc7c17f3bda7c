namespace DrasaRia.SysManageUI
{
    partial class FrmElecSetting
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
            this.chkLinkElecScale = new System.Windows.Forms.CheckBox();
            this.lblBrand = new System.Windows.Forms.Label();
            this.cmdBrand = new System.Windows.Forms.ComboBox();
            this.lblElecScalePort = new System.Windows.Forms.Label();
            this.comElecScalePort = new System.Windows.Forms.ComboBox();
            this.lblElecScaleBaudRate = new System.Windows.Forms.Label();
            this.comElecScaleBaudRate = new System.Windows.Forms.ComboBox();
            this.lblElecXS = new System.Windows.Forms.Label();
            this.cbbElecXS = new System.Windows.Forms.ComboBox();
            this.lblScaleTransType = new System.Windows.Forms.Label();
            this.cmbScaleTransType = new System.Windows.Forms.ComboBox();
            this.lblWeight = new System.Windows.Forms.Label();
            this.txtWeight = new System.Windows.Forms.TextBox();
            this.btnTest = new DrasaRia.TControl.TButton();
            this.btnSave = new DrasaRia.TControl.TButton();
            this.btnClose = new DrasaRia.TControl.TButton();
            this.SuspendLayout();
            // 
            // chkLinkElecScale
            // 
            this.chkLinkElecScale.AutoSize = true;
            this.chkLinkElecScale.Location = new System.Drawing.Point(30, 24);
            this.chkLinkElecScale.Name = "chkLinkElecScale";
            this.chkLinkElecScale.TabIndex = 0;
            this.chkLinkElecScale.Text = "启用电子秤";
            this.chkLinkElecScale.UseVisualStyleBackColor = true;
            // 
            // lblBrand
            // 
            this.lblBrand.AutoSize = true;
            this.lblBrand.Location = new System.Drawing.Point(30, 68);
            this.lblBrand.Name = "lblBrand";
            this.lblBrand.TabIndex = 1;
            this.lblBrand.Text = "品牌秤类型";
            // 
            // cmdBrand
            // 
            this.cmdBrand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdBrand.Location = new System.Drawing.Point(130, 64);
            this.cmdBrand.Name = "cmdBrand";
            this.cmdBrand.Size = new System.Drawing.Size(240, 25);
            this.cmdBrand.TabIndex = 2;
            // 
            // lblElecScalePort
            // 
            this.lblElecScalePort.AutoSize = true;
            this.lblElecScalePort.Location = new System.Drawing.Point(30, 108);
            this.lblElecScalePort.Name = "lblElecScalePort";
            this.lblElecScalePort.TabIndex = 3;
            this.lblElecScalePort.Text = "电子秤端口";
            // 
            // comElecScalePort
            // 
            this.comElecScalePort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comElecScalePort.Location = new System.Drawing.Point(130, 104);
            this.comElecScalePort.Name = "comElecScalePort";
            this.comElecScalePort.Size = new System.Drawing.Size(240, 25);
            this.comElecScalePort.TabIndex = 4;
            // 
            // lblElecScaleBaudRate
            // 
            this.lblElecScaleBaudRate.AutoSize = true;
            this.lblElecScaleBaudRate.Location = new System.Drawing.Point(30, 148);
            this.lblElecScaleBaudRate.Name = "lblElecScaleBaudRate";
            this.lblElecScaleBaudRate.TabIndex = 5;
            this.lblElecScaleBaudRate.Text = "波特率";
            // 
            // comElecScaleBaudRate
            // 
            this.comElecScaleBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comElecScaleBaudRate.Location = new System.Drawing.Point(130, 144);
            this.comElecScaleBaudRate.Name = "comElecScaleBaudRate";
            this.comElecScaleBaudRate.Size = new System.Drawing.Size(240, 25);
            this.comElecScaleBaudRate.TabIndex = 6;
            // 
            // lblElecXS
            // 
            this.lblElecXS.AutoSize = true;
            this.lblElecXS.Location = new System.Drawing.Point(30, 188);
            this.lblElecXS.Name = "lblElecXS";
            this.lblElecXS.TabIndex = 7;
            this.lblElecXS.Text = "重量单位";
            // 
            // cbbElecXS
            // 
            this.cbbElecXS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbElecXS.Location = new System.Drawing.Point(130, 184);
            this.cbbElecXS.Name = "cbbElecXS";
            this.cbbElecXS.Size = new System.Drawing.Size(240, 25);
            this.cbbElecXS.TabIndex = 8;
            // 
            // lblScaleTransType
            // 
            this.lblScaleTransType.AutoSize = true;
            this.lblScaleTransType.Location = new System.Drawing.Point(30, 228);
            this.lblScaleTransType.Name = "lblScaleTransType";
            this.lblScaleTransType.TabIndex = 9;
            this.lblScaleTransType.Text = "上传模式";
            // 
            // cmbScaleTransType
            // 
            this.cmbScaleTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScaleTransType.Location = new System.Drawing.Point(130, 224);
            this.cmbScaleTransType.Name = "cmbScaleTransType";
            this.cmbScaleTransType.Size = new System.Drawing.Size(240, 25);
            this.cmbScaleTransType.TabIndex = 10;
            // 
            // lblWeight
            // 
            this.lblWeight.AutoSize = true;
            this.lblWeight.Location = new System.Drawing.Point(30, 268);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.TabIndex = 11;
            this.lblWeight.Text = "当前重量";
            // 
            // txtWeight
            // 
            this.txtWeight.Location = new System.Drawing.Point(130, 264);
            this.txtWeight.Name = "txtWeight";
            this.txtWeight.ReadOnly = true;
            this.txtWeight.Size = new System.Drawing.Size(130, 25);
            this.txtWeight.TabIndex = 12;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(270, 262);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(100, 29);
            this.btnTest.TabIndex = 13;
            this.btnTest.Text = "测试读取";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(150, 314);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 34);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(270, 314);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 34);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmElecSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(410, 374);
            this.Controls.Add(this.chkLinkElecScale);
            this.Controls.Add(this.lblBrand);
            this.Controls.Add(this.cmdBrand);
            this.Controls.Add(this.lblElecScalePort);
            this.Controls.Add(this.comElecScalePort);
            this.Controls.Add(this.lblElecScaleBaudRate);
            this.Controls.Add(this.comElecScaleBaudRate);
            this.Controls.Add(this.lblElecXS);
            this.Controls.Add(this.cbbElecXS);
            this.Controls.Add(this.lblScaleTransType);
            this.Controls.Add(this.cmbScaleTransType);
            this.Controls.Add(this.lblWeight);
            this.Controls.Add(this.txtWeight);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmElecSetting";
            this.ShowInTaskbar = false;
            this.Text = "电子秤设置";
            this.HandleDestroyed += new System.EventHandler(this.FrmElecSetting_HandleDestroyed);
            this.Load += new System.EventHandler(this.FrmElecSetting_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkLinkElecScale;
        private System.Windows.Forms.Label lblBrand;
        private System.Windows.Forms.ComboBox cmdBrand;
        private System.Windows.Forms.Label lblElecScalePort;
        private System.Windows.Forms.ComboBox comElecScalePort;
        private System.Windows.Forms.Label lblElecScaleBaudRate;
        private System.Windows.Forms.ComboBox comElecScaleBaudRate;
        private System.Windows.Forms.Label lblElecXS;
        private System.Windows.Forms.ComboBox cbbElecXS;
        private System.Windows.Forms.Label lblScaleTransType;
        private System.Windows.Forms.ComboBox cmbScaleTransType;
        private System.Windows.Forms.Label lblWeight;
        private System.Windows.Forms.TextBox txtWeight;
        private DrasaRia.TControl.TButton btnTest;
        private DrasaRia.TControl.TButton btnSave;
        private DrasaRia.TControl.TButton btnClose;
    }
}
