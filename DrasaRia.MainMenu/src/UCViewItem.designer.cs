namespace DrasaRia.MainMenu
{
    partial class UCViewItem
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.TableViewItem = new System.Windows.Forms.TableLayoutPanel();
            this.PicSalesman = new System.Windows.Forms.PictureBox();
            this.lblTableNo = new System.Windows.Forms.Label();
            this.lblCust = new System.Windows.Forms.Label();
            this.lblSalesman = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.PicCust = new System.Windows.Forms.PictureBox();
            this.PicTotal = new System.Windows.Forms.PictureBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblOK = new System.Windows.Forms.Label();
            this.cbOk = new DrasaRia.TControl.UCCheckBox();
            this.TableViewItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicSalesman)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicCust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicTotal)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableViewItem
            // 
            this.TableViewItem.ColumnCount = 3;
            this.TableViewItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableViewItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableViewItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TableViewItem.Controls.Add(this.PicSalesman, 0, 1);
            this.TableViewItem.Controls.Add(this.lblTableNo, 2, 0);
            this.TableViewItem.Controls.Add(this.lblCust, 1, 0);
            this.TableViewItem.Controls.Add(this.lblSalesman, 1, 1);
            this.TableViewItem.Controls.Add(this.lblTotal, 1, 2);
            this.TableViewItem.Controls.Add(this.PicCust, 0, 0);
            this.TableViewItem.Controls.Add(this.PicTotal, 0, 2);
            this.TableViewItem.Controls.Add(this.panelBottom, 1, 3);
            this.TableViewItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableViewItem.Location = new System.Drawing.Point(0, 0);
            this.TableViewItem.Margin = new System.Windows.Forms.Padding(0);
            this.TableViewItem.Name = "TableViewItem";
            this.TableViewItem.RowCount = 4;
            this.TableViewItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TableViewItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.TableViewItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.TableViewItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TableViewItem.Size = new System.Drawing.Size(130, 130);
            this.TableViewItem.TabIndex = 1;
            // 
            // PicSalesman
            // 
            this.PicSalesman.BackgroundImage = ResourceMain.salesman;
            this.PicSalesman.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicSalesman.Dock = System.Windows.Forms.DockStyle.Right;
            this.PicSalesman.Location = new System.Drawing.Point(11, 30);
            this.PicSalesman.Margin = new System.Windows.Forms.Padding(1);
            this.PicSalesman.Name = "PicSalesman";
            this.PicSalesman.Size = new System.Drawing.Size(18, 28);
            this.PicSalesman.TabIndex = 6;
            this.PicSalesman.TabStop = false;
            // 
            // lblTableNo
            // 
            this.lblTableNo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblTableNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(153)))), ((int)(((byte)(254)))));
            this.lblTableNo.Location = new System.Drawing.Point(100, 0);
            this.lblTableNo.Margin = new System.Windows.Forms.Padding(0);
            this.lblTableNo.Name = "lblTableNo";
            this.lblTableNo.Size = new System.Drawing.Size(30, 29);
            this.lblTableNo.TabIndex = 1;
            this.lblTableNo.Text = "200";
            this.lblTableNo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // lblCust
            // 
            this.lblCust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCust.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblCust.Location = new System.Drawing.Point(33, 0);
            this.lblCust.Name = "lblCust";
            this.lblCust.Size = new System.Drawing.Size(64, 29);
            this.lblCust.TabIndex = 0;
            this.lblCust.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSalesman
            // 
            this.lblSalesman.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSalesman.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblSalesman.Location = new System.Drawing.Point(33, 29);
            this.lblSalesman.Name = "lblSalesman";
            this.lblSalesman.Size = new System.Drawing.Size(64, 30);
            this.lblSalesman.TabIndex = 2;
            this.lblSalesman.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTotal
            // 
            this.lblTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTotal.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblTotal.Location = new System.Drawing.Point(33, 59);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(64, 30);
            this.lblTotal.TabIndex = 3;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PicCust
            // 
            this.PicCust.BackgroundImage = ResourceMain.customer;
            this.PicCust.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicCust.Dock = System.Windows.Forms.DockStyle.Right;
            this.PicCust.Location = new System.Drawing.Point(11, 1);
            this.PicCust.Margin = new System.Windows.Forms.Padding(1);
            this.PicCust.Name = "PicCust";
            this.PicCust.Size = new System.Drawing.Size(18, 27);
            this.PicCust.TabIndex = 5;
            this.PicCust.TabStop = false;
            // 
            // PicTotal
            // 
            this.PicTotal.BackgroundImage = ResourceMain.total;
            this.PicTotal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.PicTotal.Location = new System.Drawing.Point(11, 60);
            this.PicTotal.Margin = new System.Windows.Forms.Padding(1);
            this.PicTotal.Name = "PicTotal";
            this.PicTotal.Size = new System.Drawing.Size(18, 28);
            this.PicTotal.TabIndex = 7;
            this.PicTotal.TabStop = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblOK);
            this.panelBottom.Controls.Add(this.cbOk);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(30, 89);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(70, 39);
            this.panelBottom.TabIndex = 9;
            // 
            // lblOK
            // 
            this.lblOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOK.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(153)))), ((int)(((byte)(254)))));
            this.lblOK.Location = new System.Drawing.Point(0, 0);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new System.Drawing.Size(70, 39);
            this.lblOK.TabIndex = 9;
            this.lblOK.Text = "点单";
            this.lblOK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbOk
            // 
            this.cbOk.BackColor = System.Drawing.Color.Transparent;
            this.cbOk.Checked = false;
            this.cbOk.Location = new System.Drawing.Point(26, 11);
            this.cbOk.Name = "cbOk";
            this.cbOk.Padding = new System.Windows.Forms.Padding(1);
            this.cbOk.Size = new System.Drawing.Size(20, 20);
            this.cbOk.TabIndex = 8;
            this.cbOk.TextValue = "";
            // 
            // UCViewItem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.TableViewItem);
            this.FillColor = System.Drawing.Color.White;
            this.IsRadius = true;
            this.IsShowRect = true;
            this.Name = "UCViewItem";
            this.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.Size = new System.Drawing.Size(130, 130);
            this.TableViewItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicSalesman)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicCust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicTotal)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCust;
        private System.Windows.Forms.TableLayoutPanel TableViewItem;
        private System.Windows.Forms.Label lblTableNo;
        private System.Windows.Forms.Label lblSalesman;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.PictureBox PicSalesman;
        private System.Windows.Forms.PictureBox PicCust;
        private System.Windows.Forms.PictureBox PicTotal;
        private System.Windows.Forms.Panel panelBottom;
        private TControl.UCCheckBox cbOk;
        private System.Windows.Forms.Label lblOK;
    }
}
