namespace DrasaRia
{
    partial class FrmDeputyScreenV
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.lblDisc = new System.Windows.Forms.Label();
            this.lblTTLAmt = new System.Windows.Forms.Label();
            this.lblPay = new System.Windows.Forms.Label();
            this.ucButton3 = new DrasaRia.TControl.UCButton();
            this.ucButton2 = new DrasaRia.TControl.UCButton();
            this.ucButton1 = new DrasaRia.TControl.UCButton();
            this.tableLeftItem = new System.Windows.Forms.TableLayoutPanel();
            this.lblCustAmtTitle = new System.Windows.Forms.Label();
            this.lblCustAmt = new System.Windows.Forms.Label();
            this.lblVip = new System.Windows.Forms.Label();
            this.lblVipText = new System.Windows.Forms.Label();
            this.lblintegral = new System.Windows.Forms.Label();
            this.lblintegralText = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblItemName = new System.Windows.Forms.Label();
            this.ucButton4 = new DrasaRia.TControl.UCButton();
            this.tableLayoutItem = new System.Windows.Forms.TableLayoutPanel();
            this.lbltotal = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblSubTtl = new System.Windows.Forms.Label();
            this.lblSalesPrice = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblItemQty = new System.Windows.Forms.Label();
            this.ucSplitVLine1 = new DrasaRia.TControl.UCSplitVLine();
            this.ucSplitVLine2 = new DrasaRia.TControl.UCSplitVLine();
            this.panelBottom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.ucButton4.SuspendLayout();
            this.tableLayoutItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblDiscount);
            this.panelBottom.Controls.Add(this.lblAmt);
            this.panelBottom.Controls.Add(this.lblSubTotal);
            this.panelBottom.Controls.Add(this.lblDisc);
            this.panelBottom.Controls.Add(this.lblTTLAmt);
            this.panelBottom.Controls.Add(this.lblPay);
            this.panelBottom.Controls.Add(this.ucButton3);
            this.panelBottom.Controls.Add(this.ucButton2);
            this.panelBottom.Controls.Add(this.ucButton1);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottom.Location = new System.Drawing.Point(20, 1215);
            this.panelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(728, 100);
            this.panelBottom.TabIndex = 10;
            // 
            // lblDiscount
            // 
            this.lblDiscount.BackColor = System.Drawing.Color.White;
            this.lblDiscount.Font = new System.Drawing.Font("Microsoft JhengHei", 22F, System.Drawing.FontStyle.Bold);
            this.lblDiscount.Location = new System.Drawing.Point(268, 36);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(192, 34);
            this.lblDiscount.TabIndex = 10;
            this.lblDiscount.Text = "0.00";
            this.lblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAmt
            // 
            this.lblAmt.BackColor = System.Drawing.Color.White;
            this.lblAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 22F, System.Drawing.FontStyle.Bold);
            this.lblAmt.ForeColor = System.Drawing.Color.Black;
            this.lblAmt.Location = new System.Drawing.Point(24, 36);
            this.lblAmt.Margin = new System.Windows.Forms.Padding(0);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(199, 37);
            this.lblAmt.TabIndex = 17;
            this.lblAmt.Text = "0.00";
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.AutoSize = true;
            this.lblSubTotal.BackColor = System.Drawing.Color.White;
            this.lblSubTotal.Font = new System.Drawing.Font("Microsoft JhengHei", 16F, System.Drawing.FontStyle.Bold);
            this.lblSubTotal.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblSubTotal.Location = new System.Drawing.Point(94, 5);
            this.lblSubTotal.Margin = new System.Windows.Forms.Padding(0);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(56, 28);
            this.lblSubTotal.TabIndex = 16;
            this.lblSubTotal.Text = "合计";
            // 
            // lblDisc
            // 
            this.lblDisc.AutoSize = true;
            this.lblDisc.BackColor = System.Drawing.Color.White;
            this.lblDisc.Font = new System.Drawing.Font("Microsoft JhengHei", 16F, System.Drawing.FontStyle.Bold);
            this.lblDisc.ForeColor = System.Drawing.Color.FromArgb(121, 121, 121);
            this.lblDisc.Location = new System.Drawing.Point(334, 5);
            this.lblDisc.Name = "lblDisc";
            this.lblDisc.Size = new System.Drawing.Size(56, 28);
            this.lblDisc.TabIndex = 11;
            this.lblDisc.Text = "优惠";
            // 
            // lblTTLAmt
            // 
            this.lblTTLAmt.BackColor = System.Drawing.Color.FromArgb(255, 91, 1);
            this.lblTTLAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 22F, System.Drawing.FontStyle.Bold);
            this.lblTTLAmt.ForeColor = System.Drawing.Color.White;
            this.lblTTLAmt.Location = new System.Drawing.Point(508, 37);
            this.lblTTLAmt.Margin = new System.Windows.Forms.Padding(0);
            this.lblTTLAmt.Name = "lblTTLAmt";
            this.lblTTLAmt.Size = new System.Drawing.Size(192, 34);
            this.lblTTLAmt.TabIndex = 14;
            this.lblTTLAmt.Text = "0.00";
            this.lblTTLAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPay
            // 
            this.lblPay.AutoSize = true;
            this.lblPay.BackColor = System.Drawing.Color.FromArgb(255, 91, 1);
            this.lblPay.Font = new System.Drawing.Font("Microsoft JhengHei", 16F, System.Drawing.FontStyle.Bold);
            this.lblPay.ForeColor = System.Drawing.Color.White;
            this.lblPay.Location = new System.Drawing.Point(557, 5);
            this.lblPay.Name = "lblPay";
            this.lblPay.Size = new System.Drawing.Size(94, 28);
            this.lblPay.TabIndex = 15;
            this.lblPay.Text = "应付(元)";
            this.lblPay.UseMnemonic = false;
            // 
            // ucButton3
            // 
            this.ucButton3.BackColor = System.Drawing.Color.White;
            this.ucButton3.BtnBackColor = System.Drawing.Color.White;
            this.ucButton3.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButton3.BtnForeColor = System.Drawing.Color.White;
            this.ucButton3.BtnText = "";
            this.ucButton3.ConerRadius = 15;
            this.ucButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton3.EnabledMouseEffect = false;
            this.ucButton3.FillColor = System.Drawing.Color.FromArgb(255, 91, 1);
            this.ucButton3.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton3.IsRadius = true;
            this.ucButton3.IsShowRect = true;
            this.ucButton3.IsShowTips = false;
            this.ucButton3.Location = new System.Drawing.Point(500, 1);
            this.ucButton3.Margin = new System.Windows.Forms.Padding(0);
            this.ucButton3.Name = "ucButton3";
            this.ucButton3.RectColor = System.Drawing.Color.FromArgb(255, 91, 1);
            this.ucButton3.RectWidth = 1;
            this.ucButton3.Size = new System.Drawing.Size(210, 78);
            this.ucButton3.TabIndex = 12;
            this.ucButton3.TabStop = false;
            this.ucButton3.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.ucButton3.TipsText = "";
            // 
            // ucButton2
            // 
            this.ucButton2.BackColor = System.Drawing.Color.White;
            this.ucButton2.BtnBackColor = System.Drawing.Color.White;
            this.ucButton2.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButton2.BtnForeColor = System.Drawing.Color.White;
            this.ucButton2.BtnText = null;
            this.ucButton2.ConerRadius = 20;
            this.ucButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton2.EnabledMouseEffect = false;
            this.ucButton2.FillColor = System.Drawing.Color.White;
            this.ucButton2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton2.IsRadius = true;
            this.ucButton2.IsShowRect = true;
            this.ucButton2.IsShowTips = false;
            this.ucButton2.Location = new System.Drawing.Point(259, 1);
            this.ucButton2.Margin = new System.Windows.Forms.Padding(0);
            this.ucButton2.Name = "ucButton2";
            this.ucButton2.RectColor = System.Drawing.Color.White;
            this.ucButton2.RectWidth = 1;
            this.ucButton2.Size = new System.Drawing.Size(210, 78);
            this.ucButton2.TabIndex = 13;
            this.ucButton2.TabStop = false;
            this.ucButton2.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.ucButton2.TipsText = "";
            // 
            // ucButton1
            // 
            this.ucButton1.BackColor = System.Drawing.Color.White;
            this.ucButton1.BtnBackColor = System.Drawing.Color.White;
            this.ucButton1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButton1.BtnForeColor = System.Drawing.Color.White;
            this.ucButton1.BtnText = null;
            this.ucButton1.ConerRadius = 20;
            this.ucButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton1.EnabledMouseEffect = false;
            this.ucButton1.FillColor = System.Drawing.Color.White;
            this.ucButton1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton1.IsRadius = true;
            this.ucButton1.IsShowRect = true;
            this.ucButton1.IsShowTips = false;
            this.ucButton1.Location = new System.Drawing.Point(18, 1);
            this.ucButton1.Margin = new System.Windows.Forms.Padding(0);
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.RectColor = System.Drawing.Color.White;
            this.ucButton1.RectWidth = 1;
            this.ucButton1.Size = new System.Drawing.Size(210, 78);
            this.ucButton1.TabIndex = 9;
            this.ucButton1.TabStop = false;
            this.ucButton1.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.ucButton1.TipsText = "";
            // 
            // tableLeftItem
            // 
            this.tableLeftItem.ColumnCount = 1;
            this.tableLeftItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 728F));
            this.tableLeftItem.Location = new System.Drawing.Point(20, 342);
            this.tableLeftItem.Margin = new System.Windows.Forms.Padding(0);
            this.tableLeftItem.Name = "tableLeftItem";
            this.tableLeftItem.RowCount = 1;
            this.tableLeftItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 540F));
            this.tableLeftItem.Size = new System.Drawing.Size(728, 540);
            this.tableLeftItem.TabIndex = 0;
            // 
            // lblCustAmtTitle
            // 
            this.lblCustAmtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustAmtTitle.AutoSize = true;
            this.lblCustAmtTitle.Font = new System.Drawing.Font("Microsoft JhengHei", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCustAmtTitle.ForeColor = System.Drawing.Color.FromArgb(255, 91, 1);
            this.lblCustAmtTitle.Location = new System.Drawing.Point(298, 19);
            this.lblCustAmtTitle.Name = "lblCustAmtTitle";
            this.lblCustAmtTitle.Size = new System.Drawing.Size(90, 32);
            this.lblCustAmtTitle.TabIndex = 5;
            this.lblCustAmtTitle.Text = "余额：";
            this.lblCustAmtTitle.Visible = false;
            // 
            // lblCustAmt
            // 
            this.lblCustAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCustAmt.AutoSize = true;
            this.lblCustAmt.Font = new System.Drawing.Font("Microsoft JhengHei", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblCustAmt.ForeColor = System.Drawing.Color.FromArgb(255, 91, 1);
            this.lblCustAmt.Location = new System.Drawing.Point(397, 19);
            this.lblCustAmt.Name = "lblCustAmt";
            this.lblCustAmt.Size = new System.Drawing.Size(90, 32);
            this.lblCustAmt.TabIndex = 6;
            this.lblCustAmt.Text = "10000";
            this.lblCustAmt.Visible = false;
            // 
            // lblVip
            // 
            this.lblVip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVip.AutoSize = true;
            this.lblVip.Font = new System.Drawing.Font("Microsoft JhengHei", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblVip.ForeColor = System.Drawing.Color.FromArgb(255, 91, 1);
            this.lblVip.Location = new System.Drawing.Point(10, 19);
            this.lblVip.Name = "lblVip";
            this.lblVip.Size = new System.Drawing.Size(90, 32);
            this.lblVip.TabIndex = 0;
            this.lblVip.Text = "会员：";
            // 
            // lblVipText
            // 
            this.lblVipText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVipText.AutoSize = true;
            this.lblVipText.Font = new System.Drawing.Font("Microsoft JhengHei", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblVipText.ForeColor = System.Drawing.Color.FromArgb(255, 91, 1);
            this.lblVipText.Location = new System.Drawing.Point(102, 19);
            this.lblVipText.Name = "lblVipText";
            this.lblVipText.Size = new System.Drawing.Size(180, 32);
            this.lblVipText.TabIndex = 1;
            this.lblVipText.Text = "13800000000";
            // 
            // lblintegral
            // 
            this.lblintegral.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblintegral.AutoSize = true;
            this.lblintegral.Font = new System.Drawing.Font("Microsoft JhengHei", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblintegral.ForeColor = System.Drawing.Color.FromArgb(255, 91, 1);
            this.lblintegral.Location = new System.Drawing.Point(537, 19);
            this.lblintegral.Name = "lblintegral";
            this.lblintegral.Size = new System.Drawing.Size(90, 32);
            this.lblintegral.TabIndex = 2;
            this.lblintegral.Text = "积分：";
            // 
            // lblintegralText
            // 
            this.lblintegralText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblintegralText.AutoSize = true;
            this.lblintegralText.Font = new System.Drawing.Font("Microsoft JhengHei", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblintegralText.ForeColor = System.Drawing.Color.FromArgb(255, 91, 1);
            this.lblintegralText.Location = new System.Drawing.Point(629, 19);
            this.lblintegralText.Name = "lblintegralText";
            this.lblintegralText.Size = new System.Drawing.Size(90, 32);
            this.lblintegralText.TabIndex = 3;
            this.lblintegralText.Text = "10000";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.panelBottom, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.tableLeftItem, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblItemName, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ucButton4, 1, 5);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 11;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 840F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(768, 1092);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.lblCustAmtTitle);
            this.panel2.Controls.Add(this.lblVipText);
            this.panel2.Controls.Add(this.lblCustAmt);
            this.panel2.Controls.Add(this.lblintegralText);
            this.panel2.Controls.Add(this.lblintegral);
            this.panel2.Controls.Add(this.lblVip);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(20, 33);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(728, 70);
            this.panel2.TabIndex = 0;
            // 
            // lblItemName
            // 
            this.lblItemName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.lblItemName.AutoSize = true;
            this.lblItemName.Font = new System.Drawing.Font("Microsoft JhengHei", 28F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblItemName.Location = new System.Drawing.Point(35, 139);
            this.lblItemName.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(127, 34);
            this.lblItemName.TabIndex = 1;
            this.lblItemName.Text = "商品名称";
            this.lblItemName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucButton4
            // 
            this.ucButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ucButton4.BackColor = System.Drawing.Color.White;
            this.ucButton4.BtnBackColor = System.Drawing.Color.White;
            this.ucButton4.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButton4.BtnForeColor = System.Drawing.Color.White;
            this.ucButton4.BtnText = null;
            this.ucButton4.ConerRadius = 20;
            this.ucButton4.Controls.Add(this.tableLayoutItem);
            this.ucButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton4.EnabledMouseEffect = false;
            this.ucButton4.FillColor = System.Drawing.Color.FromArgb(253, 115, 40);
            this.ucButton4.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton4.IsRadius = true;
            this.ucButton4.IsShowRect = true;
            this.ucButton4.IsShowTips = false;
            this.ucButton4.Location = new System.Drawing.Point(21, 212);
            this.ucButton4.Margin = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.ucButton4.Name = "ucButton4";
            this.ucButton4.RectColor = System.Drawing.Color.White;
            this.ucButton4.RectWidth = 1;
            this.ucButton4.Size = new System.Drawing.Size(726, 96);
            this.ucButton4.TabIndex = 4;
            this.ucButton4.TabStop = false;
            this.ucButton4.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.ucButton4.TipsText = "";
            // 
            // tableLayoutItem
            // 
            this.tableLayoutItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutItem.BackColor = System.Drawing.Color.FromArgb(255, 91, 1);
            this.tableLayoutItem.ColumnCount = 5;
            this.tableLayoutItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutItem.Controls.Add(this.lbltotal, 4, 1);
            this.tableLayoutItem.Controls.Add(this.lblPrice, 0, 0);
            this.tableLayoutItem.Controls.Add(this.lblSubTtl, 4, 0);
            this.tableLayoutItem.Controls.Add(this.lblSalesPrice, 0, 1);
            this.tableLayoutItem.Controls.Add(this.lblQty, 2, 0);
            this.tableLayoutItem.Controls.Add(this.lblItemQty, 2, 1);
            this.tableLayoutItem.Controls.Add(this.ucSplitVLine1, 1, 0);
            this.tableLayoutItem.Controls.Add(this.ucSplitVLine2, 3, 0);
            this.tableLayoutItem.Location = new System.Drawing.Point(7, 2);
            this.tableLayoutItem.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.tableLayoutItem.Name = "tableLayoutItem";
            this.tableLayoutItem.RowCount = 2;
            this.tableLayoutItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutItem.Size = new System.Drawing.Size(716, 89);
            this.tableLayoutItem.TabIndex = 0;
            // 
            // lbltotal
            // 
            this.lbltotal.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbltotal.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.lbltotal.ForeColor = System.Drawing.Color.White;
            this.lbltotal.Location = new System.Drawing.Point(497, 44);
            this.lbltotal.Name = "lbltotal";
            this.lbltotal.Size = new System.Drawing.Size(196, 28);
            this.lbltotal.TabIndex = 8;
            this.lbltotal.Text = "0.00";
            this.lbltotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrice
            // 
            this.lblPrice.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            this.lblPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.lblPrice.ForeColor = System.Drawing.Color.White;
            this.lblPrice.Location = new System.Drawing.Point(14, 16);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(211, 28);
            this.lblPrice.TabIndex = 7;
            this.lblPrice.Text = "价格";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSubTtl
            // 
            this.lblSubTtl.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSubTtl.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.lblSubTtl.ForeColor = System.Drawing.Color.White;
            this.lblSubTtl.Location = new System.Drawing.Point(481, 16);
            this.lblSubTtl.Name = "lblSubTtl";
            this.lblSubTtl.Size = new System.Drawing.Size(230, 28);
            this.lblSubTtl.TabIndex = 7;
            this.lblSubTtl.Text = "商品小计";
            this.lblSubTtl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSalesPrice
            // 
            this.lblSalesPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSalesPrice.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.lblSalesPrice.ForeColor = System.Drawing.Color.White;
            this.lblSalesPrice.Location = new System.Drawing.Point(8, 44);
            this.lblSalesPrice.Name = "lblSalesPrice";
            this.lblSalesPrice.Size = new System.Drawing.Size(226, 28);
            this.lblSalesPrice.TabIndex = 4;
            this.lblSalesPrice.Text = "0.00";
            this.lblSalesPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblQty
            // 
            this.lblQty.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblQty.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.lblQty.ForeColor = System.Drawing.Color.White;
            this.lblQty.Location = new System.Drawing.Point(276, 16);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(167, 28);
            this.lblQty.TabIndex = 1;
            this.lblQty.Text = "商品数量";
            this.lblQty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblItemQty
            // 
            this.lblItemQty.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblItemQty.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.lblItemQty.ForeColor = System.Drawing.Color.White;
            this.lblItemQty.Location = new System.Drawing.Point(242, 44);
            this.lblItemQty.Name = "lblItemQty";
            this.lblItemQty.Size = new System.Drawing.Size(231, 28);
            this.lblItemQty.TabIndex = 3;
            this.lblItemQty.Text = "1.00/个";
            this.lblItemQty.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucSplitVLine1
            // 
            this.ucSplitVLine1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.ucSplitVLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine1.Location = new System.Drawing.Point(237, 20);
            this.ucSplitVLine1.Margin = new System.Windows.Forms.Padding(0, 20, 0, 20);
            this.ucSplitVLine1.Name = "ucSplitVLine1";
            this.tableLayoutItem.SetRowSpan(this.ucSplitVLine1, 2);
            this.ucSplitVLine1.Size = new System.Drawing.Size(2, 49);
            this.ucSplitVLine1.TabIndex = 9;
            this.ucSplitVLine1.TabStop = false;
            // 
            // ucSplitVLine2
            // 
            this.ucSplitVLine2.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.ucSplitVLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucSplitVLine2.Location = new System.Drawing.Point(476, 20);
            this.ucSplitVLine2.Margin = new System.Windows.Forms.Padding(0, 20, 0, 20);
            this.ucSplitVLine2.Name = "ucSplitVLine2";
            this.tableLayoutItem.SetRowSpan(this.ucSplitVLine2, 2);
            this.ucSplitVLine2.Size = new System.Drawing.Size(2, 49);
            this.ucSplitVLine2.TabIndex = 10;
            this.ucSplitVLine2.TabStop = false;
            // 
            // FrmDeputyScreenV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(240, 242, 247);
            this.ClientSize = new System.Drawing.Size(768, 1092);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmDeputyScreenV";
            this.ShowInTaskbar = false;
            this.Text = "副屏-竖屏";
            this.Shown += new System.EventHandler(this.FrmSecondaryScreen_Shown);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ucButton4.ResumeLayout(false);
            this.tableLayoutItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.TableLayoutPanel tableLeftItem;
        private System.Windows.Forms.Label lblVip;
        private System.Windows.Forms.Label lblVipText;
        private System.Windows.Forms.Label lblintegral;
        private System.Windows.Forms.Label lblintegralText;
        private System.Windows.Forms.Label lblCustAmtTitle;
        private System.Windows.Forms.Label lblCustAmt;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutItem;
        private System.Windows.Forms.Label lbltotal;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblSubTtl;
        private System.Windows.Forms.Label lblSalesPrice;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblItemQty;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine1;
        private DrasaRia.TControl.UCSplitVLine ucSplitVLine2;
        private DrasaRia.TControl.UCButton ucButton4;
        private System.Windows.Forms.Label lblDiscount;
        private System.Windows.Forms.Label lblAmt;
        private System.Windows.Forms.Label lblSubTotal;
        private System.Windows.Forms.Label lblDisc;
        private System.Windows.Forms.Label lblTTLAmt;
        private System.Windows.Forms.Label lblPay;
        private DrasaRia.TControl.UCButton ucButton3;
        private DrasaRia.TControl.UCButton ucButton2;
        private DrasaRia.TControl.UCButton ucButton1;
    }
}
