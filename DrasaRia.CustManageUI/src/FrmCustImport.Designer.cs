namespace DrasaRia.CustManageUI
{
    partial class FrmCustImport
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustImport));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ckbOk = new System.Windows.Forms.CheckBox();
            this.tBtnDownLoad = new DrasaRia.TControl.TButton();
            this.tBtnExport = new DrasaRia.TControl.TButton();
            this.tBtnCancle = new DrasaRia.TControl.TButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10F);
            this.groupBox1.Location = new System.Drawing.Point(12, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(548, 197);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "说明";
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("宋体", 10F);
            this.label1.Location = new System.Drawing.Point(3, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(542, 175);
            this.label1.TabIndex = 9;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // ckbOk
            // 
            this.ckbOk.AutoSize = true;
            this.ckbOk.Font = new System.Drawing.Font("宋体", 10F);
            this.ckbOk.ForeColor = System.Drawing.Color.Red;
            this.ckbOk.Location = new System.Drawing.Point(234, 214);
            this.ckbOk.Name = "ckbOk";
            this.ckbOk.Size = new System.Drawing.Size(180, 18);
            this.ckbOk.TabIndex = 16;
            this.ckbOk.Text = "勾选表示已经阅读完规则";
            this.ckbOk.UseVisualStyleBackColor = true;
            // 
            // tBtnDownLoad
            // 
            this.tBtnDownLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnDownLoad.Font = new System.Drawing.Font("宋体", 9F);
            this.tBtnDownLoad.FunctionName = null;
            this.tBtnDownLoad.Location = new System.Drawing.Point(18, 208);
            this.tBtnDownLoad.Name = "tBtnDownLoad";
            this.tBtnDownLoad.Size = new System.Drawing.Size(70, 30);
            this.tBtnDownLoad.TabIndex = 13;
            this.tBtnDownLoad.Text = "下载模板";
            this.tBtnDownLoad.UseVisualStyleBackColor = true;
            this.tBtnDownLoad.Click += new System.EventHandler(this.tBtnDownLoad_Click);
            // 
            // tBtnExport
            // 
            this.tBtnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnExport.Font = new System.Drawing.Font("宋体", 9F);
            this.tBtnExport.FunctionName = null;
            this.tBtnExport.Location = new System.Drawing.Point(420, 208);
            this.tBtnExport.Name = "tBtnExport";
            this.tBtnExport.Size = new System.Drawing.Size(75, 30);
            this.tBtnExport.TabIndex = 14;
            this.tBtnExport.Text = "批量导入";
            this.tBtnExport.UseVisualStyleBackColor = true;
            this.tBtnExport.Click += new System.EventHandler(this.tBtnExport_Click);
            // 
            // tBtnCancle
            // 
            this.tBtnCancle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnCancle.Font = new System.Drawing.Font("宋体", 9F);
            this.tBtnCancle.FunctionName = null;
            this.tBtnCancle.Location = new System.Drawing.Point(501, 208);
            this.tBtnCancle.Name = "tBtnCancle";
            this.tBtnCancle.Size = new System.Drawing.Size(57, 30);
            this.tBtnCancle.TabIndex = 12;
            this.tBtnCancle.Text = "关闭";
            this.tBtnCancle.UseVisualStyleBackColor = true;
            this.tBtnCancle.Click += new System.EventHandler(this.tBtnCancle_Click);
            // 
            // FrmCustImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(575, 244);
            this.Controls.Add(this.ckbOk);
            this.Controls.Add(this.tBtnDownLoad);
            this.Controls.Add(this.tBtnExport);
            this.Controls.Add(this.tBtnCancle);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustImport";
            this.Text = "会员导入";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbOk;
        private TControl.TButton tBtnDownLoad;
        private TControl.TButton tBtnExport;
        private TControl.TButton tBtnCancle;
    }
}
