namespace DrasaRia.MainMenu
{
    partial class UCNoCodeItem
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCNoCodeItem));
            this.lblTime = new System.Windows.Forms.Label();
            this.lblSalesNo = new System.Windows.Forms.Label();
            this.lblKJJ = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblTime
            // 
            this.lblTime.BackColor = System.Drawing.Color.Transparent;
            this.lblTime.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTime.ForeColor = System.Drawing.Color.Black;
            this.lblTime.Location = new System.Drawing.Point(3, 34);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(89, 24);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "ABCDY";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSalesNo
            // 
            this.lblSalesNo.BackColor = System.Drawing.Color.Transparent;
            this.lblSalesNo.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.lblSalesNo.Location = new System.Drawing.Point(2, 1);
            this.lblSalesNo.Name = "lblSalesNo";
            this.lblSalesNo.Size = new System.Drawing.Size(49, 24);
            this.lblSalesNo.TabIndex = 6;
            this.lblSalesNo.Text = "1234567893216";
            this.lblSalesNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKJJ
            // 
            this.lblKJJ.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.lblKJJ.ForeColor = System.Drawing.Color.Red;
            this.lblKJJ.Location = new System.Drawing.Point(65, -2);
            this.lblKJJ.Name = "lblKJJ";
            this.lblKJJ.Size = new System.Drawing.Size(33, 30);
            this.lblKJJ.TabIndex = 7;
            this.lblKJJ.Text = "F1";
            this.lblKJJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCNoCodeItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblKJJ);
            this.Controls.Add(this.lblSalesNo);
            this.Controls.Add(this.lblTime);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCNoCodeItem";
            this.Size = new System.Drawing.Size(94, 64);
            this.Click += new System.EventHandler(this.UCSuspend_Click);
            this.ResumeLayout(false);
        }

        #endregion 

        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblSalesNo;
        private System.Windows.Forms.Label lblKJJ;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
