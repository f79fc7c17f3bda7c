namespace DrasaRia.MainMenu
{
    partial class FrmAndroidSelect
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAndroidSelect));
            this.timerImgLoop = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.picBanner = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOpenDoor = new DrasaRia.TControl.TButton();
            this.btnCancel = new DrasaRia.TControl.TButton();
            this.btnPointSelection = new DrasaRia.TControl.TButton();
            this.btnSweepCode = new DrasaRia.TControl.TButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.picShop = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBanner)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShop)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.android_select1;
            this.tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.picBanner, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.44382F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.9995F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25.55668F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1057, 781);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // picBanner
            // 
            this.picBanner.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picBanner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBanner.Location = new System.Drawing.Point(20, 601);
            this.picBanner.Margin = new System.Windows.Forms.Padding(20);
            this.picBanner.Name = "picBanner";
            this.picBanner.Size = new System.Drawing.Size(1017, 160);
            this.picBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBanner.TabIndex = 3;
            this.picBanner.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnOpenDoor);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnPointSelection);
            this.panel1.Controls.Add(this.btnSweepCode);
            this.panel1.Location = new System.Drawing.Point(3, 178);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1051, 400);
            this.panel1.TabIndex = 0;
            // 
            // btnOpenDoor
            // 
            this.btnOpenDoor.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOpenDoor.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenDoor.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.android_OpenDoor;
            this.btnOpenDoor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenDoor.FlatAppearance.BorderSize = 0;
            this.btnOpenDoor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenDoor.Font = new System.Drawing.Font("宋体", 50F);
            this.btnOpenDoor.ForeColor = System.Drawing.Color.White;
            this.btnOpenDoor.FunctionName = null;
            this.btnOpenDoor.KeyCode = System.Windows.Forms.Keys.Next;
            this.btnOpenDoor.Location = new System.Drawing.Point(275, 292);
            this.btnOpenDoor.Name = "btnOpenDoor";
            this.btnOpenDoor.Size = new System.Drawing.Size(500, 200);
            this.btnOpenDoor.TabIndex = 8;
            this.btnOpenDoor.Text = "无购物离店";
            this.btnOpenDoor.UseVisualStyleBackColor = false;
            this.btnOpenDoor.Click += new System.EventHandler(this.btnOpenDoor_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.android_cancel;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 40F);
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(101)))), ((int)(((byte)(225)))));
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.Next;
            this.btnCancel.Location = new System.Drawing.Point(275, 266);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 20);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(500, 84);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "退出系统";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPointSelection
            // 
            this.btnPointSelection.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPointSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnPointSelection.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.android_PointSelection;
            this.btnPointSelection.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPointSelection.FlatAppearance.BorderSize = 0;
            this.btnPointSelection.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPointSelection.Font = new System.Drawing.Font("宋体", 50F);
            this.btnPointSelection.ForeColor = System.Drawing.Color.White;
            this.btnPointSelection.FunctionName = null;
            this.btnPointSelection.KeyCode = System.Windows.Forms.Keys.Next;
            this.btnPointSelection.Location = new System.Drawing.Point(275, 45);
            this.btnPointSelection.Name = "btnPointSelection";
            this.btnPointSelection.Size = new System.Drawing.Size(500, 200);
            this.btnPointSelection.TabIndex = 6;
            this.btnPointSelection.Text = "智能点选模式";
            this.btnPointSelection.UseVisualStyleBackColor = false;
            this.btnPointSelection.Click += new System.EventHandler(this.btnPointSelection_Click);
            // 
            // btnSweepCode
            // 
            this.btnSweepCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSweepCode.BackColor = System.Drawing.Color.Transparent;
            this.btnSweepCode.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.android_SweepCode;
            this.btnSweepCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSweepCode.FlatAppearance.BorderSize = 0;
            this.btnSweepCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSweepCode.Font = new System.Drawing.Font("宋体", 50F);
            this.btnSweepCode.ForeColor = System.Drawing.Color.White;
            this.btnSweepCode.FunctionName = null;
            this.btnSweepCode.KeyCode = System.Windows.Forms.Keys.Next;
            this.btnSweepCode.Location = new System.Drawing.Point(275, -196);
            this.btnSweepCode.Name = "btnSweepCode";
            this.btnSweepCode.Size = new System.Drawing.Size(500, 200);
            this.btnSweepCode.TabIndex = 5;
            this.btnSweepCode.Text = "智能扫码模式";
            this.btnSweepCode.UseVisualStyleBackColor = false;
            this.btnSweepCode.Click += new System.EventHandler(this.btnSweepCode_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.picShop);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1051, 169);
            this.panel2.TabIndex = 2;
            // 
            // picShop
            // 
            this.picShop.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.picShop.BackColor = System.Drawing.Color.Transparent;
            this.picShop.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.android_logo_da;
            this.picShop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picShop.Location = new System.Drawing.Point(384, 69);
            this.picShop.Margin = new System.Windows.Forms.Padding(3, 90, 3, 3);
            this.picShop.Name = "picShop";
            this.picShop.Size = new System.Drawing.Size(285, 143);
            this.picShop.TabIndex = 6;
            this.picShop.TabStop = false;
            this.picShop.DoubleClick += new System.EventHandler(this.picShop_DoubleClick);
            // 
            // FrmAndroidSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1055, 780);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmAndroidSelect";
            this.Text = "智能收银";
            this.Shown += new System.EventHandler(this.FrmAndroidSelect_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBanner)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picShop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timerImgLoop;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private DrasaRia.TControl.TButton btnPointSelection;
        private DrasaRia.TControl.TButton btnSweepCode;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picShop;
        private System.Windows.Forms.PictureBox picBanner;
        private DrasaRia.TControl.TButton btnCancel;
        private DrasaRia.TControl.TButton btnOpenDoor;
    }
}
