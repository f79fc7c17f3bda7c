namespace DrasaRia
{
    partial class FrmHorizontalScreen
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHorizontalScreen));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelDisplay = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlItem = new System.Windows.Forms.Panel();
            this.tableLeftItem = new System.Windows.Forms.TableLayoutPanel();
            this.ucHorizontalScreenRow1 = new DrasaRia.UcHorizontalScreenRow();
            this.timerImgLoop = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlItem.SuspendLayout();
            this.tableLeftItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1366, 768);
            this.panel1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelDisplay, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1366, 768);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panelDisplay
            // 
            this.panelDisplay.BackgroundImage = global::DrasaRia.Properties.Resources.secondad3;
            this.panelDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDisplay.Location = new System.Drawing.Point(0, 156);
            this.panelDisplay.Margin = new System.Windows.Forms.Padding(0);
            this.panelDisplay.Name = "panelDisplay";
            this.panelDisplay.Size = new System.Drawing.Size(1366, 612);
            this.panelDisplay.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1366, 156);
            this.panel3.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pnlItem);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1366, 156);
            this.panel4.TabIndex = 3;
            // 
            // pnlItem
            // 
            this.pnlItem.Controls.Add(this.tableLeftItem);
            this.pnlItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlItem.Location = new System.Drawing.Point(0, 0);
            this.pnlItem.Name = "pnlItem";
            this.pnlItem.Size = new System.Drawing.Size(1366, 156);
            this.pnlItem.TabIndex = 10;
            // 
            // tableLeftItem
            // 
            this.tableLeftItem.ColumnCount = 1;
            this.tableLeftItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLeftItem.Controls.Add(this.ucHorizontalScreenRow1, 0, 0);
            this.tableLeftItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLeftItem.Location = new System.Drawing.Point(0, 0);
            this.tableLeftItem.Margin = new System.Windows.Forms.Padding(0);
            this.tableLeftItem.Name = "tableLeftItem";
            this.tableLeftItem.RowCount = 1;
            this.tableLeftItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLeftItem.Size = new System.Drawing.Size(1366, 156);
            this.tableLeftItem.TabIndex = 0;
            // 
            // ucHorizontalScreenRow1
            // 
            this.ucHorizontalScreenRow1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ucHorizontalScreenRow1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucHorizontalScreenRow1.Location = new System.Drawing.Point(0, 0);
            this.ucHorizontalScreenRow1.Margin = new System.Windows.Forms.Padding(0);
            this.ucHorizontalScreenRow1.Name = "ucHorizontalScreenRow1";
            this.ucHorizontalScreenRow1.salesItem = null;
            this.ucHorizontalScreenRow1.Size = new System.Drawing.Size(1366, 156);
            this.ucHorizontalScreenRow1.TabIndex = 0;
            // 
            // timerImgLoop
            // 
            this.timerImgLoop.Tick += new System.EventHandler(this.timerImgLoop_Tick);
            // 
            // FrmHorizontalScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmHorizontalScreen";
            this.Text = "单品副屏";
            this.Shown += new System.EventHandler(this.FrmHorizontalScreen_Shown);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlItem.ResumeLayout(false);
            this.tableLeftItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panelDisplay;
        private AxWMPLib.AxWindowsMediaPlayer G_autoMediaPlayer;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlItem;
        private System.Windows.Forms.TableLayoutPanel tableLeftItem;
        private UcHorizontalScreenRow ucHorizontalScreenRow1;
        private System.Windows.Forms.Timer timerImgLoop;
    }
}
