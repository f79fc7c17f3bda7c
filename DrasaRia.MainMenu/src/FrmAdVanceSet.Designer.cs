namespace DrasaRia.MainMenu
{
    partial class FrmAdVanceSet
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdVanceSet));
            this.SwIsAutoSendAs = new DrasaRia.TControl.UCLFSelector();
            this.label9 = new System.Windows.Forms.Label();
            this.SwIsAutoFillAmtAs = new DrasaRia.TControl.UCLFSelector();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbTakeStore = new System.Windows.Forms.ComboBox();
            this.cmbProStore = new System.Windows.Forms.ComboBox();
            this.cmbqueryMode = new System.Windows.Forms.ComboBox();
            this.SwIsRequestRemarkAs = new DrasaRia.TControl.UCLFSelector();
            this.PicClose = new System.Windows.Forms.PictureBox();
            this.PanelHeader = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.PicClose)).BeginInit();
            this.PanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // SwIsAutoSendAs
            // 
            this.SwIsAutoSendAs.BackColor = System.Drawing.Color.Transparent;
            this.SwIsAutoSendAs.Checked = true;
            this.SwIsAutoSendAs.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.SwIsAutoSendAs.FalseTextColr = System.Drawing.Color.White;
            this.SwIsAutoSendAs.Font = new System.Drawing.Font("宋体", 9F);
            this.SwIsAutoSendAs.Location = new System.Drawing.Point(394, 238);
            this.SwIsAutoSendAs.Name = "SwIsAutoSendAs";
            this.SwIsAutoSendAs.SelectType = default(DrasaRia.TControl.SelectType);
            this.SwIsAutoSendAs.Size = new System.Drawing.Size(57, 27);
            this.SwIsAutoSendAs.TabIndex = 332;
            this.SwIsAutoSendAs.Texts = new string[] { "是", "否" };
            this.SwIsAutoSendAs.TrueColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.SwIsAutoSendAs.TrueTextColr = System.Drawing.Color.White;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 14F);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(9, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 19);
            this.label9.TabIndex = 330;
            this.label9.Text = "设置选项";
            // 
            // SwIsAutoFillAmtAs
            // 
            this.SwIsAutoFillAmtAs.BackColor = System.Drawing.Color.Transparent;
            this.SwIsAutoFillAmtAs.Checked = true;
            this.SwIsAutoFillAmtAs.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.SwIsAutoFillAmtAs.FalseTextColr = System.Drawing.Color.White;
            this.SwIsAutoFillAmtAs.Font = new System.Drawing.Font("宋体", 9F);
            this.SwIsAutoFillAmtAs.Location = new System.Drawing.Point(394, 287);
            this.SwIsAutoFillAmtAs.Name = "SwIsAutoFillAmtAs";
            this.SwIsAutoFillAmtAs.SelectType = default(DrasaRia.TControl.SelectType);
            this.SwIsAutoFillAmtAs.Size = new System.Drawing.Size(57, 27);
            this.SwIsAutoFillAmtAs.TabIndex = 367;
            this.SwIsAutoFillAmtAs.Texts = new string[] { "是", "否" };
            this.SwIsAutoFillAmtAs.TrueColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.SwIsAutoFillAmtAs.TrueTextColr = System.Drawing.Color.White;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.Location = new System.Drawing.Point(35, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.TabIndex = 368;
            this.label1.Text = "默认取货店名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.Location = new System.Drawing.Point(35, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(104, 16);
            this.label2.TabIndex = 369;
            this.label2.Text = "默认生产店铺";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.Location = new System.Drawing.Point(35, 192);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 16);
            this.label3.TabIndex = 370;
            this.label3.Text = "查询模式";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F);
            this.label4.Location = new System.Drawing.Point(35, 240);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(208, 16);
            this.label4.TabIndex = 371;
            this.label4.Text = "蛋糕订单提交后自动发送KDS";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F);
            this.label5.Location = new System.Drawing.Point(35, 288);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(232, 16);
            this.label5.TabIndex = 372;
            this.label5.Text = "收取定金是否自动带入应收金额";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F);
            this.label7.Location = new System.Drawing.Point(35, 336);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(184, 16);
            this.label7.TabIndex = 374;
            this.label7.Text = "预约单备注信息是否必填";
            // 
            // cmbTakeStore
            // 
            this.cmbTakeStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTakeStore.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbTakeStore.FormattingEnabled = true;
            this.cmbTakeStore.Location = new System.Drawing.Point(272, 95);
            this.cmbTakeStore.Name = "cmbTakeStore";
            this.cmbTakeStore.Size = new System.Drawing.Size(186, 24);
            this.cmbTakeStore.TabIndex = 375;
            // 
            // cmbProStore
            // 
            this.cmbProStore.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProStore.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbProStore.FormattingEnabled = true;
            this.cmbProStore.Location = new System.Drawing.Point(272, 141);
            this.cmbProStore.Name = "cmbProStore";
            this.cmbProStore.Size = new System.Drawing.Size(186, 24);
            this.cmbProStore.TabIndex = 375;
            // 
            // cmbqueryMode
            // 
            this.cmbqueryMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbqueryMode.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbqueryMode.FormattingEnabled = true;
            this.cmbqueryMode.Items.AddRange(new object[] { "下单模式", "取货模式" });
            this.cmbqueryMode.Location = new System.Drawing.Point(272, 188);
            this.cmbqueryMode.Name = "cmbqueryMode";
            this.cmbqueryMode.Size = new System.Drawing.Size(186, 24);
            this.cmbqueryMode.TabIndex = 375;
            // 
            // SwIsRequestRemarkAs
            // 
            this.SwIsRequestRemarkAs.BackColor = System.Drawing.Color.Transparent;
            this.SwIsRequestRemarkAs.Checked = false;
            this.SwIsRequestRemarkAs.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.SwIsRequestRemarkAs.FalseTextColr = System.Drawing.Color.White;
            this.SwIsRequestRemarkAs.Font = new System.Drawing.Font("宋体", 9F);
            this.SwIsRequestRemarkAs.Location = new System.Drawing.Point(394, 331);
            this.SwIsRequestRemarkAs.Name = "SwIsRequestRemarkAs";
            this.SwIsRequestRemarkAs.SelectType = default(DrasaRia.TControl.SelectType);
            this.SwIsRequestRemarkAs.Size = new System.Drawing.Size(57, 27);
            this.SwIsRequestRemarkAs.TabIndex = 377;
            this.SwIsRequestRemarkAs.Texts = new string[] { "是", "否" };
            this.SwIsRequestRemarkAs.TrueColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.SwIsRequestRemarkAs.TrueTextColr = System.Drawing.Color.White;
            // 
            // PicClose
            // 
            this.PicClose.BackColor = System.Drawing.Color.Transparent;
            this.PicClose.Location = new System.Drawing.Point(434, 25);
            this.PicClose.Name = "PicClose";
            this.PicClose.Size = new System.Drawing.Size(31, 31);
            this.PicClose.TabIndex = 378;
            this.PicClose.TabStop = false;
            this.PicClose.Click += new System.EventHandler(this.PicCloseClick);
            // 
            // PanelHeader
            // 
            this.PanelHeader.Controls.Add(this.PicClose);
            this.PanelHeader.Controls.Add(this.label9);
            this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.PanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.PanelHeader.Name = "PanelHeader";
            this.PanelHeader.Size = new System.Drawing.Size(473, 80);
            this.PanelHeader.TabIndex = 379;
            // 
            // FrmAdVanceSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(473, 600);
            this.Controls.Add(this.PanelHeader);
            this.Controls.Add(this.SwIsRequestRemarkAs);
            this.Controls.Add(this.cmbqueryMode);
            this.Controls.Add(this.cmbProStore);
            this.Controls.Add(this.cmbTakeStore);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SwIsAutoFillAmtAs);
            this.Controls.Add(this.SwIsAutoSendAs);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmAdVanceSet";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.PicClose)).EndInit();
            this.PanelHeader.ResumeLayout(false);
            this.PanelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DrasaRia.TControl.UCLFSelector SwIsAutoSendAs;
        private System.Windows.Forms.Label label9;
        private DrasaRia.TControl.UCLFSelector SwIsAutoFillAmtAs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbTakeStore;
        private System.Windows.Forms.ComboBox cmbProStore;
        private System.Windows.Forms.ComboBox cmbqueryMode;
        private DrasaRia.TControl.UCLFSelector SwIsRequestRemarkAs;
        private System.Windows.Forms.PictureBox PicClose;
        private System.Windows.Forms.Panel PanelHeader;
    }
}
