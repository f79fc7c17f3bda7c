namespace DrasaRia.MainMenu
{
    partial class FrmCustICPay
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCustICPay));
            this.TableBody = new System.Windows.Forms.TableLayoutPanel();
            this.PanelHeader = new System.Windows.Forms.Panel();
            this.PicClose = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitHLine1 = new DrasaRia.TControl.UCSplitHLine();
            this.PanelBody = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOpenNoCardSelect = new System.Windows.Forms.Label();
            this.BtnQuery = new DrasaRia.TControl.UCButton();
            this.NumKey = new UcNumKey();
            this.BtnReadIC = new DrasaRia.TControl.UCButton();
            this.TxtPayAmt = new TextBoxWatermark.WatermarkTextBox();
            this.TxtCust = new TextBoxWatermark.WatermarkTextBox();
            this.ucButton1 = new DrasaRia.TControl.UCButton();
            this.ucButton2 = new DrasaRia.TControl.UCButton();
            this.BtnOk = new DrasaRia.TControl.UCButton();
            this.tiReadCard = new System.Windows.Forms.Timer(this.components);
            this.TableBody.SuspendLayout();
            this.PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicClose)).BeginInit();
            this.PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // TableBody
            // 
            this.TableBody.ColumnCount = 3;
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableBody.Controls.Add(this.PanelHeader, 0, 0);
            this.TableBody.Controls.Add(this.ucSplitVLine1, 0, 1);
            this.TableBody.Controls.Add(this.ucSplitVLine2, 2, 1);
            this.TableBody.Controls.Add(this.ucSplitHLine1, 1, 3);
            this.TableBody.Controls.Add(this.PanelBody, 1, 1);
            this.TableBody.Controls.Add(this.BtnOk, 1, 2);
            this.TableBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableBody.Location = new System.Drawing.Point(0, 0);
            this.TableBody.Margin = new System.Windows.Forms.Padding(0);
            this.TableBody.Name = "TableBody";
            this.TableBody.RowCount = 4;
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableBody.Size = new System.Drawing.Size(437, 509);
            this.TableBody.TabIndex = 0;
            this.TableBody.SetColumnSpan(this.PanelHeader, 3);
            // 
            // PanelHeader
            // 
            this.PanelHeader.Controls.Add(this.PicClose);
            this.PanelHeader.Controls.Add(this.label2);
            this.PanelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.PanelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.PanelHeader.Name = "PanelHeader";
            this.PanelHeader.Size = new System.Drawing.Size(437, 45);
            this.PanelHeader.TabIndex = 0;
            // 
            // PicClose
            // 
            this.PicClose.BackColor = System.Drawing.Color.Transparent;
            this.PicClose.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.return1;
            this.PicClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicClose.Location = new System.Drawing.Point(2, 0);
            this.PicClose.Name = "PicClose";
            this.PicClose.Size = new System.Drawing.Size(45, 45);
            this.PicClose.TabIndex = 333;
            this.PicClose.TabStop = false;
            this.PicClose.Click += new System.EventHandler(this.PicCloseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(158, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(111, 24);
            this.label2.TabIndex = 332;
            this.label2.Text = "IC卡结账";
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine1.Location = new System.Drawing.Point(0, 45);
            this.ucSplitVLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.TableBody.SetRowSpan(this.ucSplitVLine1, 3);
            this.ucSplitVLine1.Size = new System.Drawing.Size(1, 464);
            this.ucSplitVLine1.TabIndex = 1;
            this.ucSplitVLine1.TabStop = false;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.ucSplitVLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine2.Location = new System.Drawing.Point(436, 45);
            this.ucSplitVLine2.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.TableBody.SetRowSpan(this.ucSplitVLine2, 3);
            this.ucSplitVLine2.Size = new System.Drawing.Size(1, 464);
            this.ucSplitVLine2.TabIndex = 2;
            this.ucSplitVLine2.TabStop = false;
            // 
            // ucSplitHLine1
            // 
            this.ucSplitHLine1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.ucSplitHLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitHLine1.Location = new System.Drawing.Point(1, 508);
            this.ucSplitHLine1.Margin = new System.Windows.Forms.Padding(0);
            this.ucSplitHLine1.Name = "ucSplitHLine1";
            this.ucSplitHLine1.Size = new System.Drawing.Size(435, 1);
            this.ucSplitHLine1.TabIndex = 3;
            this.ucSplitHLine1.TabStop = false;
            // 
            // PanelBody
            // 
            this.PanelBody.BackColor = System.Drawing.Color.White;
            this.PanelBody.Controls.Add(this.label3);
            this.PanelBody.Controls.Add(this.label1);
            this.PanelBody.Controls.Add(this.lblOpenNoCardSelect);
            this.PanelBody.Controls.Add(this.BtnQuery);
            this.PanelBody.Controls.Add(this.NumKey);
            this.PanelBody.Controls.Add(this.BtnReadIC);
            this.PanelBody.Controls.Add(this.TxtPayAmt);
            this.PanelBody.Controls.Add(this.TxtCust);
            this.PanelBody.Controls.Add(this.ucButton1);
            this.PanelBody.Controls.Add(this.ucButton2);
            this.PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBody.Location = new System.Drawing.Point(1, 45);
            this.PanelBody.Margin = new System.Windows.Forms.Padding(0);
            this.PanelBody.Name = "PanelBody";
            this.PanelBody.Size = new System.Drawing.Size(435, 413);
            this.PanelBody.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(27, 78);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 21);
            this.label3.TabIndex = 324;
            this.label3.Text = "会员";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(27, 25);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 21);
            this.label1.TabIndex = 323;
            this.label1.Text = "金额";
            // 
            // lblOpenNoCardSelect
            // 
            this.lblOpenNoCardSelect.AutoSize = true;
            this.lblOpenNoCardSelect.Font = new System.Drawing.Font("宋体", 11F);
            this.lblOpenNoCardSelect.ForeColor = System.Drawing.Color.Red;
            this.lblOpenNoCardSelect.Location = new System.Drawing.Point(27, 123);
            this.lblOpenNoCardSelect.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lblOpenNoCardSelect.Name = "lblOpenNoCardSelect";
            this.lblOpenNoCardSelect.Size = new System.Drawing.Size(202, 15);
            this.lblOpenNoCardSelect.TabIndex = 322;
            this.lblOpenNoCardSelect.Text = "请刷卡或者输入卡号查询会员";
            // 
            // BtnQuery
            // 
            this.BtnQuery.BackColor = System.Drawing.Color.White;
            this.BtnQuery.BtnBackColor = System.Drawing.Color.White;
            this.BtnQuery.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnQuery.BtnForeColor = System.Drawing.Color.Black;
            this.BtnQuery.BtnText = "查询 F7";
            this.BtnQuery.ConerRadius = 10;
            this.BtnQuery.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnQuery.EnabledMouseEffect = false;
            this.BtnQuery.FillColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.BtnQuery.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnQuery.IsRadius = true;
            this.BtnQuery.IsShowRect = true;
            this.BtnQuery.IsShowTips = false;
            this.BtnQuery.Location = new System.Drawing.Point(324, 70);
            this.BtnQuery.Margin = new System.Windows.Forms.Padding(0);
            this.BtnQuery.Name = "BtnQuery";
            this.BtnQuery.RectColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.BtnQuery.RectWidth = 1;
            this.BtnQuery.Size = new System.Drawing.Size(97, 37);
            this.BtnQuery.TabIndex = 11;
            this.BtnQuery.TabStop = false;
            this.BtnQuery.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnQuery.TipsText = "";
            this.BtnQuery.BtnClick += new System.EventHandler(this.BtnQueryClick);
            // 
            // NumKey
            // 
            this.NumKey.BackColor = System.Drawing.Color.Transparent;
            this.NumKey.Location = new System.Drawing.Point(16, 150);
            this.NumKey.Name = "NumKey";
            this.NumKey.Size = new System.Drawing.Size(403, 257);
            this.NumKey.TabIndex = 11;
            // 
            // BtnReadIC
            // 
            this.BtnReadIC.BackColor = System.Drawing.Color.White;
            this.BtnReadIC.BtnBackColor = System.Drawing.Color.White;
            this.BtnReadIC.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnReadIC.BtnForeColor = System.Drawing.Color.Black;
            this.BtnReadIC.BtnText = "IC F6";
            this.BtnReadIC.ConerRadius = 10;
            this.BtnReadIC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReadIC.EnabledMouseEffect = false;
            this.BtnReadIC.FillColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.BtnReadIC.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnReadIC.IsRadius = true;
            this.BtnReadIC.IsShowRect = true;
            this.BtnReadIC.IsShowTips = false;
            this.BtnReadIC.Location = new System.Drawing.Point(324, 14);
            this.BtnReadIC.Margin = new System.Windows.Forms.Padding(0);
            this.BtnReadIC.Name = "BtnReadIC";
            this.BtnReadIC.RectColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.BtnReadIC.RectWidth = 1;
            this.BtnReadIC.Size = new System.Drawing.Size(97, 37);
            this.BtnReadIC.TabIndex = 10;
            this.BtnReadIC.TabStop = false;
            this.BtnReadIC.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnReadIC.TipsText = "";
            this.BtnReadIC.BtnClick += new System.EventHandler(this.BtnReadICClick);
            // 
            // TxtPayAmt
            // 
            this.TxtPayAmt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtPayAmt.EmptyTextTip = null;
            this.TxtPayAmt.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.TxtPayAmt.Location = new System.Drawing.Point(95, 24);
            this.TxtPayAmt.Name = "TxtPayAmt";
            this.TxtPayAmt.Size = new System.Drawing.Size(215, 27);
            this.TxtPayAmt.TabIndex = 2;
            this.TxtPayAmt.Enter += new System.EventHandler(this.TxtPayAmtEnter);
            // 
            // TxtCust
            // 
            this.TxtCust.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TxtCust.EmptyTextTip = null;
            this.TxtCust.Font = new System.Drawing.Font("微软雅黑", 15F);
            this.TxtCust.Location = new System.Drawing.Point(95, 78);
            this.TxtCust.Name = "TxtCust";
            this.TxtCust.Size = new System.Drawing.Size(215, 27);
            this.TxtCust.TabIndex = 3;
            this.TxtCust.Enter += new System.EventHandler(this.TxtCustEnter);
            this.TxtCust.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtCustKeyUp);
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
            this.ucButton1.EnabledMouseEffect = false;
            this.ucButton1.FillColor = System.Drawing.Color.White;
            this.ucButton1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton1.IsRadius = true;
            this.ucButton1.IsShowRect = true;
            this.ucButton1.IsShowTips = false;
            this.ucButton1.Location = new System.Drawing.Point(14, 12);
            this.ucButton1.Margin = new System.Windows.Forms.Padding(0);
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.RectColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.ucButton1.RectWidth = 1;
            this.ucButton1.Size = new System.Drawing.Size(305, 45);
            this.ucButton1.TabIndex = 0;
            this.ucButton1.TabStop = false;
            this.ucButton1.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.ucButton1.TipsText = "";
            // 
            // ucButton2
            // 
            this.ucButton2.BackColor = System.Drawing.Color.White;
            this.ucButton2.BtnBackColor = System.Drawing.Color.White;
            this.ucButton2.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButton2.BtnForeColor = System.Drawing.Color.White;
            this.ucButton2.BtnText = null;
            this.ucButton2.ConerRadius = 10;
            this.ucButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton2.EnabledMouseEffect = false;
            this.ucButton2.FillColor = System.Drawing.Color.White;
            this.ucButton2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton2.IsRadius = true;
            this.ucButton2.IsShowRect = true;
            this.ucButton2.IsShowTips = false;
            this.ucButton2.Location = new System.Drawing.Point(14, 66);
            this.ucButton2.Margin = new System.Windows.Forms.Padding(0);
            this.ucButton2.Name = "ucButton2";
            this.ucButton2.RectColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.ucButton2.RectWidth = 1;
            this.ucButton2.Size = new System.Drawing.Size(305, 44);
            this.ucButton2.TabIndex = 1;
            this.ucButton2.TabStop = false;
            this.ucButton2.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.ucButton2.TipsText = "";
            // 
            // BtnOk
            // 
            this.BtnOk.BackColor = System.Drawing.Color.White;
            this.BtnOk.BtnBackColor = System.Drawing.Color.White;
            this.BtnOk.BtnFont = new System.Drawing.Font("微软雅黑", 15F);
            this.BtnOk.BtnForeColor = System.Drawing.Color.White;
            this.BtnOk.BtnText = "确定 Enter";
            this.BtnOk.ConerRadius = 5;
            this.BtnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnOk.EnabledMouseEffect = false;
            this.BtnOk.FillColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.BtnOk.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnOk.IsRadius = true;
            this.BtnOk.IsShowRect = true;
            this.BtnOk.IsShowTips = false;
            this.BtnOk.Location = new System.Drawing.Point(16, 461);
            this.BtnOk.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.RectColor = System.Drawing.Color.FromArgb(255, 77, 58);
            this.BtnOk.RectWidth = 1;
            this.BtnOk.Size = new System.Drawing.Size(405, 44);
            this.BtnOk.TabIndex = 5;
            this.BtnOk.TabStop = false;
            this.BtnOk.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnOk.TipsText = "";
            this.BtnOk.BtnClick += new System.EventHandler(this.BtnOkClick);
            // 
            // tiReadCard
            // 
            this.tiReadCard.Tick += new System.EventHandler(this.tiReadCard_Tick);
            // 
            // FrmCustICPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 509);
            this.Controls.Add(this.TableBody);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmICPay";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustPayKeyDown);
            this.TableBody.ResumeLayout(false);
            this.PanelHeader.ResumeLayout(false);
            this.PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicClose)).EndInit();
            this.PanelBody.ResumeLayout(false);
            this.PanelBody.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel TableBody;
        private System.Windows.Forms.Panel PanelHeader;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine1;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine2;
        private DrasaRia.TControl.UCSplitHLine ucSplitHLine1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox PicClose;
        private System.Windows.Forms.Panel PanelBody;
        private DrasaRia.TControl.UCButton ucButton1;
        private DrasaRia.TControl.UCButton ucButton2;
        private TextBoxWatermark.WatermarkTextBox TxtPayAmt;
        private TextBoxWatermark.WatermarkTextBox TxtCust;
        private DrasaRia.TControl.UCButton BtnOk;
        private DrasaRia.TControl.UCButton BtnReadIC;
        private UcNumKey NumKey;
        private DrasaRia.TControl.UCButton BtnQuery;
        private System.Windows.Forms.Label lblOpenNoCardSelect;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer tiReadCard;
    }
}
