namespace DrasaRia
{
    partial class FrmOtherSelect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOtherSelect));
            this.lblTitle = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnDandian = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLSCancel = new System.Windows.Forms.Button();
            this.btnLSOk = new System.Windows.Forms.Button();
            this.palLiansuo = new System.Windows.Forms.Panel();
            this.btnLiansuodian = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtStoreCode = new System.Windows.Forms.TextBox();
            this.palClose = new System.Windows.Forms.Panel();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.palLiansuo.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.lblTitle.Font = new System.Drawing.Font("黑体", 16F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(1, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(456, 60);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "请选择操作类型";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.btnLiansuodian);
            this.panel4.Controls.Add(this.btnDandian);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Controls.Add(this.palLiansuo);
            this.panel4.Location = new System.Drawing.Point(1, 60);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(456, 186);
            this.panel4.TabIndex = 0;
            // 
            // btnDandian
            // 
            this.btnDandian.Font = new System.Drawing.Font("宋体", 20F);
            this.btnDandian.Location = new System.Drawing.Point(49, 44);
            this.btnDandian.Name = "btnDandian";
            this.btnDandian.Size = new System.Drawing.Size(160, 70);
            this.btnDandian.TabIndex = 0;
            this.btnDandian.Text = "单店";
            this.btnDandian.UseVisualStyleBackColor = true;
            this.btnDandian.Click += new System.EventHandler(this.btnDandian_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLSCancel);
            this.panel1.Controls.Add(this.btnLSOk);
            this.panel1.Location = new System.Drawing.Point(1, 126);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(452, 59);
            this.panel1.TabIndex = 4;
            this.panel1.Visible = false;
            // 
            // btnLSCancel
            // 
            this.btnLSCancel.FlatAppearance.BorderSize = 0;
            this.btnLSCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLSCancel.Font = new System.Drawing.Font("宋体", 12F);
            this.btnLSCancel.Location = new System.Drawing.Point(356, 11);
            this.btnLSCancel.Name = "btnLSCancel";
            this.btnLSCancel.Size = new System.Drawing.Size(80, 40);
            this.btnLSCancel.TabIndex = 5;
            this.btnLSCancel.Text = "取消";
            this.btnLSCancel.UseVisualStyleBackColor = true;
            this.btnLSCancel.Click += new System.EventHandler(this.btnLSCancel_Click);
            // 
            // btnLSOk
            // 
            this.btnLSOk.FlatAppearance.BorderSize = 0;
            this.btnLSOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLSOk.Font = new System.Drawing.Font("宋体", 12F);
            this.btnLSOk.Location = new System.Drawing.Point(255, 11);
            this.btnLSOk.Name = "btnLSOk";
            this.btnLSOk.Size = new System.Drawing.Size(80, 40);
            this.btnLSOk.TabIndex = 4;
            this.btnLSOk.Text = "确认";
            this.btnLSOk.UseVisualStyleBackColor = true;
            this.btnLSOk.Click += new System.EventHandler(this.btnLSOk_Click);
            // 
            // palLiansuo
            // 
            this.palLiansuo.Controls.Add(this.label1);
            this.palLiansuo.Controls.Add(this.txtStoreCode);
            this.palLiansuo.Location = new System.Drawing.Point(11, 6);
            this.palLiansuo.Name = "palLiansuo";
            this.palLiansuo.Size = new System.Drawing.Size(434, 98);
            this.palLiansuo.TabIndex = 3;
            this.palLiansuo.Visible = false;
            // 
            // btnLiansuodian
            // 
            this.btnLiansuodian.Font = new System.Drawing.Font("宋体", 20F);
            this.btnLiansuodian.Location = new System.Drawing.Point(227, 44);
            this.btnLiansuodian.Name = "btnLiansuodian";
            this.btnLiansuodian.Size = new System.Drawing.Size(160, 70);
            this.btnLiansuodian.TabIndex = 1;
            this.btnLiansuodian.Text = "连锁店";
            this.btnLiansuodian.UseVisualStyleBackColor = true;
            this.btnLiansuodian.Click += new System.EventHandler(this.btnLiansuodian_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 20F);
            this.label1.Location = new System.Drawing.Point(6, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 27);
            this.label1.TabIndex = 3;
            this.label1.Text = "店铺编号:";
            // 
            // txtStoreCode
            // 
            this.txtStoreCode.Font = new System.Drawing.Font("宋体", 30F);
            this.txtStoreCode.Location = new System.Drawing.Point(142, 30);
            this.txtStoreCode.Multiline = true;
            this.txtStoreCode.Name = "txtStoreCode";
            this.txtStoreCode.Size = new System.Drawing.Size(288, 49);
            this.txtStoreCode.TabIndex = 2;
            // 
            // palClose
            // 
            this.palClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(108)))), ((int)(((byte)(196)))));
            this.palClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("palClose.BackgroundImage")));
            this.palClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.palClose.Location = new System.Drawing.Point(1, 0);
            this.palClose.Margin = new System.Windows.Forms.Padding(0);
            this.palClose.Name = "palClose";
            this.palClose.Size = new System.Drawing.Size(60, 60);
            this.palClose.TabIndex = 6;
            this.palClose.Click += new System.EventHandler(this.palClose_Click);
            // 
            // FrmOtherSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(458, 248);
            this.Controls.Add(this.palClose);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmOtherSelect";
            this.Text = "数字键";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmAndroidScreenSelect_Paint);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.palLiansuo.ResumeLayout(false);
            this.palLiansuo.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnLiansuodian;
        private System.Windows.Forms.Button btnDandian;
        private System.Windows.Forms.Panel palClose;
        private System.Windows.Forms.Panel palLiansuo;
        private System.Windows.Forms.Button btnLSCancel;
        private System.Windows.Forms.Button btnLSOk;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtStoreCode;
        private System.Windows.Forms.Panel panel1;
    }
}
