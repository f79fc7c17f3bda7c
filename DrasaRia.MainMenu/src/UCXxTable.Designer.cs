namespace DrasaRia.MainMenu
{
    partial class UCXxTable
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTableName = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.lblTableId = new System.Windows.Forms.Label();
            this.picSelectImg = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectImg)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTableName
            // 
            this.lblTableName.BackColor = System.Drawing.Color.Transparent;
            this.lblTableName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTableName.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTableName.Location = new System.Drawing.Point(0, 0);
            this.lblTableName.Name = "lblTableName";
            this.lblTableName.Size = new System.Drawing.Size(140, 58);
            this.lblTableName.TabIndex = 0;
            this.lblTableName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTableName.UseMnemonic = false;
            // 
            // lblAmt
            // 
            this.lblAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblAmt.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmt.Location = new System.Drawing.Point(0, 58);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(140, 24);
            this.lblAmt.TabIndex = 1;
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTableId
            // 
            this.lblTableId.Location = new System.Drawing.Point(0, 0);
            this.lblTableId.Name = "lblTableId";
            this.lblTableId.Size = new System.Drawing.Size(0, 0);
            this.lblTableId.TabIndex = 2;
            this.lblTableId.Visible = false;
            // 
            // picSelectImg
            // 
            this.picSelectImg.BackColor = System.Drawing.Color.Transparent;
            this.picSelectImg.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.main_cate_check;
            this.picSelectImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSelectImg.Location = new System.Drawing.Point(116, 2);
            this.picSelectImg.Name = "picSelectImg";
            this.picSelectImg.Size = new System.Drawing.Size(22, 22);
            this.picSelectImg.TabIndex = 3;
            this.picSelectImg.TabStop = false;
            this.picSelectImg.Visible = false;
            // 
            // UCXxTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picSelectImg);
            this.Controls.Add(this.lblTableName);
            this.Controls.Add(this.lblAmt);
            this.Controls.Add(this.lblTableId);
            this.Name = "UCXxTable";
            this.Size = new System.Drawing.Size(140, 82);
            ((System.ComponentModel.ISupportInitialize)(this.picSelectImg)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lblTableName;
        public System.Windows.Forms.Label lblAmt;
        public System.Windows.Forms.Label lblTableId;
        public System.Windows.Forms.PictureBox picSelectImg;
    }
}
