namespace DrasaRia.MainMenu
{
    partial class UCAutoNewItem
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            this.lblItemName = new System.Windows.Forms.Label();
            this.lblAmtUnit = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblSeq = new System.Windows.Forms.Label();
            this.pnlDelete = new System.Windows.Forms.Panel();
            this.lblAmt = new System.Windows.Forms.Label();
            this.picAddQty = new System.Windows.Forms.PictureBox();
            this.picReduceQty = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picAddQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReduceQty)).BeginInit();
            this.SuspendLayout();
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Font = new System.Drawing.Font("宋体", 36F);
            this.lblItemName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblItemName.Location = new System.Drawing.Point(70, 22);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(212, 48);
            this.lblItemName.TabIndex = 0;
            this.lblItemName.Text = "商品名称";
            // 
            // lblAmtUnit
            // 
            this.lblAmtUnit.AutoSize = true;
            this.lblAmtUnit.Font = new System.Drawing.Font("宋体", 36F);
            this.lblAmtUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAmtUnit.Location = new System.Drawing.Point(70, 102);
            this.lblAmtUnit.Name = "lblAmtUnit";
            this.lblAmtUnit.Size = new System.Drawing.Size(236, 48);
            this.lblAmtUnit.TabIndex = 1;
            this.lblAmtUnit.Text = "价格/单位";
            // 
            // lblNumber
            // 
            this.lblNumber.Font = new System.Drawing.Font("宋体", 36F);
            this.lblNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblNumber.Location = new System.Drawing.Point(511, 101);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(161, 48);
            this.lblNumber.TabIndex = 3;
            this.lblNumber.Text = "数量";
            this.lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNumber.DoubleClick += new System.EventHandler(this.LblNumberDoubleClick);
            // 
            // lblSeq
            // 
            this.lblSeq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSeq.AutoSize = true;
            this.lblSeq.Font = new System.Drawing.Font("宋体", 30F);
            this.lblSeq.Location = new System.Drawing.Point(-2, 71);
            this.lblSeq.Name = "lblSeq";
            this.lblSeq.Size = new System.Drawing.Size(97, 40);
            this.lblSeq.TabIndex = 6;
            this.lblSeq.Text = "序号";
            // 
            // pnlDelete
            // 
            this.pnlDelete.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.autoNewDelete;
            this.pnlDelete.Location = new System.Drawing.Point(974, 20);
            this.pnlDelete.Name = "pnlDelete";
            this.pnlDelete.Size = new System.Drawing.Size(50, 50);
            this.pnlDelete.TabIndex = 4;
            this.pnlDelete.Click += new System.EventHandler(this.pnlDelete_Click);
            // 
            // lblAmt
            // 
            this.lblAmt.AutoSize = true;
            this.lblAmt.Font = new System.Drawing.Font("宋体", 36F);
            this.lblAmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAmt.Location = new System.Drawing.Point(792, 101);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(116, 48);
            this.lblAmt.TabIndex = 7;
            this.lblAmt.Text = "总价";
            // 
            // picAddQty
            // 
            this.picAddQty.BackColor = System.Drawing.Color.Transparent;
            this.picAddQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picAddQty.Image = ResourceMain.android_jia;
            this.picAddQty.Location = new System.Drawing.Point(678, 101);
            this.picAddQty.Name = "picAddQty";
            this.picAddQty.Size = new System.Drawing.Size(48, 48);
            this.picAddQty.TabIndex = 9;
            this.picAddQty.TabStop = false;
            this.picAddQty.Click += new System.EventHandler(this.picAddQty_Click);
            // 
            // picReduceQty
            // 
            this.picReduceQty.BackColor = System.Drawing.Color.Transparent;
            this.picReduceQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picReduceQty.Image = ResourceMain.android_jian;
            this.picReduceQty.Location = new System.Drawing.Point(457, 101);
            this.picReduceQty.Name = "picReduceQty";
            this.picReduceQty.Size = new System.Drawing.Size(48, 48);
            this.picReduceQty.TabIndex = 8;
            this.picReduceQty.TabStop = false;
            this.picReduceQty.Click += new System.EventHandler(this.picReduceQty_Click);
            // 
            // UCAutoNewItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picAddQty);
            this.Controls.Add(this.picReduceQty);
            this.Controls.Add(this.lblAmt);
            this.Controls.Add(this.lblSeq);
            this.Controls.Add(this.pnlDelete);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblAmtUnit);
            this.Controls.Add(this.lblItemName);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCAutoNewItem";
            this.Size = new System.Drawing.Size(1040, 170);
            this.Click += new System.EventHandler(this.UCAutoNewItem_Click_1);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.UCAutoNewItem_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.picAddQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReduceQty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblAmtUnit;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Panel pnlDelete;
        private System.Windows.Forms.Label lblSeq;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.PictureBox picAddQty;
        private System.Windows.Forms.PictureBox picReduceQty;
    }
}
