namespace DrasaRia.CustManageUI
{
    partial class FrmCustVerify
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustVerify));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnl02 = new System.Windows.Forms.Panel();
            this.btnExitSys = new DrasaRia.TControl.TButton();
            this.btnOK = new DrasaRia.TControl.TButton();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblFormName = new System.Windows.Forms.Label();
            this.pnl01 = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.txtCustCard = new TextBoxWatermark.WatermarkTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.picUser = new System.Windows.Forms.PictureBox();
            this.tbpHome.SuspendLayout();
            this.pnl02.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.pnl01.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnl02, 0, 2);
            this.tbpHome.Controls.Add(this.panelTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnl01, 0, 1);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(1, 1);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 3;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tbpHome.Size = new System.Drawing.Size(410, 250);
            this.tbpHome.TabIndex = 0;
            // 
            // pnl02
            // 
            this.pnl02.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnl02.Controls.Add(this.btnExitSys);
            this.pnl02.Controls.Add(this.btnOK);
            this.pnl02.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl02.Location = new System.Drawing.Point(0, 182);
            this.pnl02.Margin = new System.Windows.Forms.Padding(0);
            this.pnl02.Name = "pnl02";
            this.pnl02.Size = new System.Drawing.Size(410, 68);
            this.pnl02.TabIndex = 7;
            // 
            // btnExitSys
            // 
            this.btnExitSys.BackColor = System.Drawing.Color.Transparent;
            this.btnExitSys.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.button_cancel_default;
            this.btnExitSys.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExitSys.FlatAppearance.BorderSize = 0;
            this.btnExitSys.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExitSys.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            this.btnExitSys.ForeColor = System.Drawing.Color.Black;
            this.btnExitSys.FunctionName = null;
            this.btnExitSys.KeyCode = System.Windows.Forms.Keys.Escape;
            this.btnExitSys.Location = new System.Drawing.Point(241, 11);
            this.btnExitSys.Name = "btnExitSys";
            this.btnExitSys.Size = new System.Drawing.Size(120, 46);
            this.btnExitSys.TabIndex = 11;
            this.btnExitSys.Text = "取消(ESC)";
            this.btnExitSys.UseVisualStyleBackColor = false;
            this.btnExitSys.Click += new System.EventHandler(this.btnExitSys_Click);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.Transparent;
            this.btnOK.BackgroundImage = global::DrasaRia.CustManageUI.Properties.Resources.btn_num_blue;
            this.btnOK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOK.FlatAppearance.BorderSize = 0;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Microsoft JhengHei", 10F);
            this.btnOK.ForeColor = System.Drawing.Color.White;
            this.btnOK.FunctionName = null;
            this.btnOK.Location = new System.Drawing.Point(57, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(120, 46);
            this.btnOK.TabIndex = 12;
            this.btnOK.Text = "确认(Enter)";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.panelTitle.Controls.Add(this.lblFormName);
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(410, 45);
            this.panelTitle.TabIndex = 5;
            // 
            // lblFormName
            // 
            this.lblFormName.AutoSize = true;
            this.lblFormName.Font = new System.Drawing.Font("宋体", 18F);
            this.lblFormName.ForeColor = System.Drawing.Color.White;
            this.lblFormName.Location = new System.Drawing.Point(148, 12);
            this.lblFormName.Name = "lblFormName";
            this.lblFormName.Size = new System.Drawing.Size(130, 24);
            this.lblFormName.TabIndex = 1;
            this.lblFormName.Text = "刷会员验证";
            // 
            // pnl01
            // 
            this.pnl01.Controls.Add(this.lblMsg);
            this.pnl01.Controls.Add(this.txtCustCard);
            this.pnl01.Controls.Add(this.label2);
            this.pnl01.Controls.Add(this.picUser);
            this.pnl01.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl01.Location = new System.Drawing.Point(0, 45);
            this.pnl01.Margin = new System.Windows.Forms.Padding(0);
            this.pnl01.Name = "pnl01";
            this.pnl01.Size = new System.Drawing.Size(410, 137);
            this.pnl01.TabIndex = 6;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("楷体", 12F);
            this.lblMsg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMsg.Location = new System.Drawing.Point(27, 10);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(192, 16);
            this.lblMsg.TabIndex = 17;
            this.lblMsg.Text = "*请刷会员实体卡进行验证";
            // 
            // txtCustCard
            // 
            this.txtCustCard.BackColor = System.Drawing.Color.White;
            this.txtCustCard.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCustCard.EmptyTextTip = null;
            this.txtCustCard.Font = new System.Drawing.Font("宋体", 16F);
            this.txtCustCard.Location = new System.Drawing.Point(130, 63);
            this.txtCustCard.MaxLength = 30;
            this.txtCustCard.Name = "txtCustCard";
            this.txtCustCard.Size = new System.Drawing.Size(188, 25);
            this.txtCustCard.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 14F);
            this.label2.Location = new System.Drawing.Point(26, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 19);
            this.label2.TabIndex = 15;
            this.label2.Text = "会员卡号:";
            // 
            // picUser
            // 
            this.picUser.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picUser.Location = new System.Drawing.Point(125, 57);
            this.picUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picUser.Name = "picUser";
            this.picUser.Size = new System.Drawing.Size(202, 36);
            this.picUser.TabIndex = 16;
            this.picUser.TabStop = false;
            // 
            // FrmCustVerify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(412, 252);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmCustVerify";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "会员刷卡验证";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCustVerify_FormClosed);
            this.Load += new System.EventHandler(this.FrmCustVerify_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmCustVerify_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustVerify_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnl02.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.pnl01.ResumeLayout(false);
            this.pnl01.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Label lblFormName;
        private System.Windows.Forms.Panel pnl02;
        private System.Windows.Forms.Panel pnl01;
        private TextBoxWatermark.WatermarkTextBox txtCustCard;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picUser;
        private TControl.TButton btnExitSys;
        private TControl.TButton btnOK;
        private System.Windows.Forms.Label lblMsg;
    }
}
