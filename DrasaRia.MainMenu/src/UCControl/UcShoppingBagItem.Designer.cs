namespace DrasaRia.MainMenu.UCControl
{
    partial class UcShoppingBagItem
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblAmtUnit = new System.Windows.Forms.Label();
            this.lblItemName = new System.Windows.Forms.Label();
            this.ucButton1 = new DrasaRia.TControl.UCButton();
            this.picItemImg = new AForge.Controls.PictureBox();
            this.picAddQty = new System.Windows.Forms.PictureBox();
            this.picReduceQty = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picItemImg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReduceQty)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNumber
            // 
            this.lblNumber.Font = new System.Drawing.Font("宋体", 36F);
            this.lblNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblNumber.Location = new System.Drawing.Point(525, 81);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(92, 48);
            this.lblNumber.TabIndex = 12;
            this.lblNumber.Text = "1";
            this.lblNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAmtUnit
            // 
            this.lblAmtUnit.AutoSize = true;
            this.lblAmtUnit.Font = new System.Drawing.Font("宋体", 36F);
            this.lblAmtUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAmtUnit.Location = new System.Drawing.Point(168, 81);
            this.lblAmtUnit.Name = "lblAmtUnit";
            this.lblAmtUnit.Size = new System.Drawing.Size(236, 48);
            this.lblAmtUnit.TabIndex = 11;
            this.lblAmtUnit.Text = "价格/单位";
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Font = new System.Drawing.Font("宋体", 36F);
            this.lblItemName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblItemName.Location = new System.Drawing.Point(168, 7);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(212, 48);
            this.lblItemName.TabIndex = 10;
            this.lblItemName.Text = "商品名称";
            // 
            // ucButton1
            // 
            this.ucButton1.BackColor = System.Drawing.Color.White;
            this.ucButton1.BtnBackColor = System.Drawing.Color.White;
            this.ucButton1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButton1.BtnForeColor = System.Drawing.Color.White;
            this.ucButton1.BtnText = null;
            this.ucButton1.ConerRadius = 10;
            this.ucButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucButton1.Enabled = false;
            this.ucButton1.EnabledMouseEffect = false;
            this.ucButton1.FillColor = System.Drawing.Color.White;
            this.ucButton1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton1.IsRadius = true;
            this.ucButton1.IsShowRect = true;
            this.ucButton1.IsShowTips = false;
            this.ucButton1.Location = new System.Drawing.Point(0, 0);
            this.ucButton1.Margin = new System.Windows.Forms.Padding(0);
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.RectColor = System.Drawing.Color.Silver;
            this.ucButton1.RectWidth = 1;
            this.ucButton1.Size = new System.Drawing.Size(675, 142);
            this.ucButton1.TabIndex = 17;
            this.ucButton1.TabStop = false;
            this.ucButton1.TipsColor = System.Drawing.Color.White;
            this.ucButton1.TipsText = "";
            // 
            // picItemImg
            // 
            this.picItemImg.Image = null;
            this.picItemImg.Location = new System.Drawing.Point(20, 7);
            this.picItemImg.Name = "picItemImg";
            this.picItemImg.Size = new System.Drawing.Size(128, 128);
            this.picItemImg.TabIndex = 16;
            this.picItemImg.TabStop = false;
            // 
            // picAddQty
            // 
            this.picAddQty.BackColor = System.Drawing.Color.Transparent;
            this.picAddQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picAddQty.Image = ResourceMain.android_jia;
            this.picAddQty.Location = new System.Drawing.Point(622, 81);
            this.picAddQty.Name = "picAddQty";
            this.picAddQty.Size = new System.Drawing.Size(48, 48);
            this.picAddQty.TabIndex = 15;
            this.picAddQty.TabStop = false;
            this.picAddQty.Click += new System.EventHandler(this.picAddQty_Click);
            // 
            // picReduceQty
            // 
            this.picReduceQty.BackColor = System.Drawing.Color.Transparent;
            this.picReduceQty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picReduceQty.Image = ResourceMain.android_jian;
            this.picReduceQty.Location = new System.Drawing.Point(476, 81);
            this.picReduceQty.Name = "picReduceQty";
            this.picReduceQty.Size = new System.Drawing.Size(48, 48);
            this.picReduceQty.TabIndex = 14;
            this.picReduceQty.TabStop = false;
            this.picReduceQty.Click += new System.EventHandler(this.picReduceQty_Click);
            // 
            // UcShoppingBagItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.picItemImg);
            this.Controls.Add(this.picAddQty);
            this.Controls.Add(this.picReduceQty);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.lblAmtUnit);
            this.Controls.Add(this.lblItemName);
            this.Controls.Add(this.ucButton1);
            this.Name = "UcShoppingBagItem";
            this.Size = new System.Drawing.Size(675, 142);
            ((System.ComponentModel.ISupportInitialize)(this.picItemImg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAddQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReduceQty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picAddQty;
        private System.Windows.Forms.PictureBox picReduceQty;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblAmtUnit;
        private System.Windows.Forms.Label lblItemName;
        private AForge.Controls.PictureBox picItemImg;
        private DrasaRia.TControl.UCButton ucButton1;
    }
}
