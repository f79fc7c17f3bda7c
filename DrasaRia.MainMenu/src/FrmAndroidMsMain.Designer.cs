using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.TControl;

namespace DrasaRia.MainMenu
{
    public partial class FrmAndroidMsMain : BaseForm
    {
        #region 窗体布局
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pHeader = new Panel();
            this.picLogo = new PictureBox();
            this.lblStoreName = new Label();
            this.btnClose = new PictureBox();
            this.tRightMenu1 = new TableLayoutPanel();
            this.palCust = new Panel();
            this.picCustLogin = new PictureBox();
            this.lblCustCode = new Label();
            this.lblCustPhone = new Label();
            this.tRightTopMeun = new TableLayoutPanel();
            this.btnLeftCat = new Button();
            this.btnRightCat = new Button();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tRightMenu = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.panel3 = new Panel();
            this.panel4 = new Panel();
            this.btnLeft = new TButton();
            this.btnRight = new TButton();
            this.panel1 = new Panel();
            this.picShop = new Panel();
            this.lblShopQty = new Label();
            this.lblPay = new Label();
            this.palPayAmt = new Panel();
            this.picClearShop = new PictureBox();
            this.palBanner = new Panel();
            this.palSalesList = new Panel();
            this.ucAndroidSalesRowList1 = new UCAndroidSalesRowList();
            this.btnPageUp = new TButton();
            this.btnPageDown = new TButton();
            this.btnReturnSales = new TButton();
            this.pnlWXFacePay = new Panel();
            this.timer1 = new Timer(this.components);
            this.timerImgLoop = new Timer(this.components);
            this.pHeader.SuspendLayout();
            this.tRightMenu1.SuspendLayout();
            this.palCust.SuspendLayout();
            this.tRightTopMeun.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tRightMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.picShop.SuspendLayout();
            this.palPayAmt.SuspendLayout();
            this.palBanner.SuspendLayout();
            this.palSalesList.SuspendLayout();
            this.pnlWXFacePay.SuspendLayout();
            this.SuspendLayout();
            // 
            // pHeader
            // 
            this.pHeader.BackColor = Color.FromArgb(58, 88, 170);
            this.pHeader.Controls.Add(this.btnClose);
            this.pHeader.Controls.Add(this.lblStoreName);
            this.pHeader.Controls.Add(this.picLogo);
            this.pHeader.Dock = DockStyle.Top;
            this.pHeader.Location = new Point(0, 0);
            this.pHeader.Size = new Size(768, 90);
            this.pHeader.TabIndex = 0;
            this.pHeader.Name = "pHeader";
            // 
            // picLogo
            // 
            this.picLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.picLogo.Location = new Point(12, 10);
            this.picLogo.Size = new Size(160, 70);
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;
            this.picLogo.MouseDoubleClick += new MouseEventHandler(this.picLogo_MouseDoubleClick);
            this.picLogo.Name = "picLogo";
            // 
            // lblStoreName
            // 
            this.lblStoreName.BackColor = Color.Transparent;
            this.lblStoreName.Font = new Font("黑体", 22F, FontStyle.Bold);
            this.lblStoreName.ForeColor = Color.White;
            this.lblStoreName.Location = new Point(180, 10);
            this.lblStoreName.Size = new Size(470, 70);
            this.lblStoreName.TabIndex = 1;
            this.lblStoreName.TextAlign = ContentAlignment.MiddleLeft;
            this.lblStoreName.Name = "lblStoreName";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.BackgroundImage = ResourceMain.android_close;
            this.btnClose.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnClose.Cursor = Cursors.Hand;
            this.btnClose.Location = new Point(690, 17);
            this.btnClose.Size = new Size(56, 56);
            this.btnClose.TabIndex = 2;
            this.btnClose.TabStop = false;
            this.btnClose.Visible = false;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnClose.Name = "btnClose";
            // 
            // tRightMenu1
            // 
            this.tRightMenu1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tRightMenu1.BackColor = Color.FromArgb(241, 241, 241);
            this.tRightMenu1.ColumnCount = 2;
            this.tRightMenu1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170F));
            this.tRightMenu1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tRightMenu1.Controls.Add(this.palCust, 0, 0);
            this.tRightMenu1.SetColumnSpan(this.palCust, 2);
            this.tRightMenu1.Controls.Add(this.tRightTopMeun, 0, 1);
            this.tRightMenu1.SetRowSpan(this.tRightTopMeun, 2);
            this.tRightMenu1.Controls.Add(this.tableLayoutPanel1, 1, 1);
            this.tRightMenu1.SetRowSpan(this.tableLayoutPanel1, 2);
            this.tRightMenu1.Controls.Add(this.panel1, 0, 3);
            this.tRightMenu1.SetColumnSpan(this.panel1, 2);
            this.tRightMenu1.Location = new Point(11, 90);
            this.tRightMenu1.Margin = new Padding(0);
            this.tRightMenu1.RowCount = 4;
            this.tRightMenu1.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tRightMenu1.RowStyles.Add(new RowStyle(SizeType.Absolute, 80F));
            this.tRightMenu1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tRightMenu1.RowStyles.Add(new RowStyle(SizeType.Absolute, 120F));
            this.tRightMenu1.Size = new Size(747, 914);
            this.tRightMenu1.TabIndex = 1;
            this.tRightMenu1.Name = "tRightMenu1";
            // 
            // palCust
            // 
            this.palCust.BackColor = Color.White;
            this.palCust.Controls.Add(this.lblCustPhone);
            this.palCust.Controls.Add(this.lblCustCode);
            this.palCust.Controls.Add(this.picCustLogin);
            this.palCust.Dock = DockStyle.Fill;
            this.palCust.Margin = new Padding(0);
            this.palCust.TabIndex = 0;
            this.palCust.Name = "palCust";
            // 
            // picCustLogin
            // 
            this.picCustLogin.BackgroundImage = ResourceMain.android_heard;
            this.picCustLogin.BackgroundImageLayout = ImageLayout.Zoom;
            this.picCustLogin.Cursor = Cursors.Hand;
            this.picCustLogin.Location = new Point(8, 6);
            this.picCustLogin.Size = new Size(48, 48);
            this.picCustLogin.TabIndex = 0;
            this.picCustLogin.TabStop = false;
            this.picCustLogin.Name = "picCustLogin";
            // 
            // lblCustCode
            // 
            this.lblCustCode.Font = new Font("黑体", 14F, FontStyle.Bold);
            this.lblCustCode.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblCustCode.Location = new Point(64, 6);
            this.lblCustCode.Size = new Size(300, 48);
            this.lblCustCode.TabIndex = 1;
            this.lblCustCode.Text = "会员登录";
            this.lblCustCode.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCustCode.Name = "lblCustCode";
            // 
            // lblCustPhone
            // 
            this.lblCustPhone.Font = new Font("黑体", 14F, FontStyle.Bold);
            this.lblCustPhone.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblCustPhone.Location = new Point(370, 6);
            this.lblCustPhone.Size = new Size(300, 48);
            this.lblCustPhone.TabIndex = 2;
            this.lblCustPhone.TextAlign = ContentAlignment.MiddleLeft;
            this.lblCustPhone.Name = "lblCustPhone";
            // 
            // tRightTopMeun
            // 
            this.tRightTopMeun.ColumnCount = 2;
            this.tRightTopMeun.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 0F));
            this.tRightTopMeun.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tRightTopMeun.Controls.Add(this.btnLeftCat, 1, 1);
            this.tRightTopMeun.Controls.Add(this.btnRightCat, 1, 2);
            this.tRightTopMeun.Dock = DockStyle.Fill;
            this.tRightTopMeun.Margin = new Padding(0);
            this.tRightTopMeun.RowCount = 3;
            this.tRightTopMeun.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tRightTopMeun.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tRightTopMeun.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tRightTopMeun.TabIndex = 1;
            this.tRightTopMeun.Name = "tRightTopMeun";
            // 
            // btnLeftCat
            // 
            this.btnLeftCat.BackgroundImage = ResourceMain.android_cate_s;
            this.btnLeftCat.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnLeftCat.Dock = DockStyle.Fill;
            this.btnLeftCat.FlatAppearance.BorderSize = 0;
            this.btnLeftCat.FlatStyle = FlatStyle.Flat;
            this.btnLeftCat.Margin = new Padding(2);
            this.btnLeftCat.TabIndex = 0;
            this.btnLeftCat.UseVisualStyleBackColor = true;
            this.btnLeftCat.Name = "btnLeftCat";
            // 
            // btnRightCat
            // 
            this.btnRightCat.BackgroundImage = ResourceMain.android_cate_x;
            this.btnRightCat.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnRightCat.Dock = DockStyle.Fill;
            this.btnRightCat.FlatAppearance.BorderSize = 0;
            this.btnRightCat.FlatStyle = FlatStyle.Flat;
            this.btnRightCat.Margin = new Padding(2);
            this.btnRightCat.TabIndex = 0;
            this.btnRightCat.UseVisualStyleBackColor = true;
            this.btnRightCat.Name = "btnRightCat";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tRightMenu, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.TabIndex = 2;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tRightMenu
            // 
            this.tRightMenu.ColumnCount = 1;
            this.tRightMenu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tRightMenu.Dock = DockStyle.Fill;
            this.tRightMenu.Margin = new Padding(0);
            this.tRightMenu.RowCount = 1;
            this.tRightMenu.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tRightMenu.TabIndex = 0;
            this.tRightMenu.Name = "tRightMenu";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Margin = new Padding(0);
            this.panel2.TabIndex = 1;
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.btnLeft);
            this.panel3.Dock = DockStyle.Left;
            this.panel3.Size = new Size(370, 70);
            this.panel3.TabIndex = 0;
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnRight);
            this.panel4.Dock = DockStyle.Fill;
            this.panel4.TabIndex = 1;
            this.panel4.Name = "panel4";
            // 
            // btnLeft
            // 
            this.btnLeft.BackColor = Color.FromArgb(58, 88, 170);
            this.btnLeft.FlatAppearance.BorderSize = 0;
            this.btnLeft.FlatStyle = FlatStyle.Flat;
            this.btnLeft.Font = new Font("黑体", 18F, FontStyle.Bold);
            this.btnLeft.ForeColor = Color.White;
            this.btnLeft.Location = new Point(110, 8);
            this.btnLeft.Size = new Size(250, 54);
            this.btnLeft.TabIndex = 0;
            this.btnLeft.Text = "上一页";
            this.btnLeft.UseVisualStyleBackColor = false;
            this.btnLeft.Click += new EventHandler(this.btnLeft_Click);
            this.btnLeft.Name = "btnLeft";
            // 
            // btnRight
            // 
            this.btnRight.BackColor = Color.FromArgb(58, 88, 170);
            this.btnRight.FlatAppearance.BorderSize = 0;
            this.btnRight.FlatStyle = FlatStyle.Flat;
            this.btnRight.Font = new Font("黑体", 18F, FontStyle.Bold);
            this.btnRight.ForeColor = Color.White;
            this.btnRight.Location = new Point(10, 8);
            this.btnRight.Size = new Size(250, 54);
            this.btnRight.TabIndex = 0;
            this.btnRight.Text = "下一页";
            this.btnRight.UseVisualStyleBackColor = false;
            this.btnRight.Click += new EventHandler(this.btnRight_Click);
            this.btnRight.Name = "btnRight";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.palPayAmt);
            this.panel1.Controls.Add(this.picShop);
            this.panel1.Controls.Add(this.picClearShop);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Margin = new Padding(0);
            this.panel1.TabIndex = 3;
            this.panel1.Name = "panel1";
            // 
            // picShop
            // 
            this.picShop.BackgroundImage = ResourceMain.android_shop;
            this.picShop.BackgroundImageLayout = ImageLayout.Zoom;
            this.picShop.Controls.Add(this.lblPay);
            this.picShop.Controls.Add(this.lblShopQty);
            this.picShop.Cursor = Cursors.Hand;
            this.picShop.Location = new Point(140, 8);
            this.picShop.Size = new Size(360, 104);
            this.picShop.TabIndex = 0;
            this.picShop.Name = "picShop";
            // 
            // lblShopQty
            // 
            this.lblShopQty.BackColor = Color.Red;
            this.lblShopQty.Font = new Font("黑体", 14F, FontStyle.Bold);
            this.lblShopQty.ForeColor = Color.White;
            this.lblShopQty.Location = new Point(47, 0);
            this.lblShopQty.Size = new Size(40, 30);
            this.lblShopQty.TabIndex = 0;
            this.lblShopQty.Text = "0";
            this.lblShopQty.TextAlign = ContentAlignment.MiddleCenter;
            this.lblShopQty.Name = "lblShopQty";
            // 
            // lblPay
            // 
            this.lblPay.BackColor = Color.Transparent;
            this.lblPay.Font = new Font("黑体", 30F, FontStyle.Bold);
            this.lblPay.ForeColor = Color.FromArgb(224, 108, 67);
            this.lblPay.Location = new Point(102, 16);
            this.lblPay.Size = new Size(250, 72);
            this.lblPay.TabIndex = 1;
            this.lblPay.Text = "0.00";
            this.lblPay.TextAlign = ContentAlignment.MiddleLeft;
            this.lblPay.Name = "lblPay";
            // 
            // palPayAmt
            // 
            this.palPayAmt.BackgroundImage = ResourceMain.android_settlement;
            this.palPayAmt.BackgroundImageLayout = ImageLayout.Stretch;
            this.palPayAmt.Cursor = Cursors.Hand;
            this.palPayAmt.Location = new Point(510, 8);
            this.palPayAmt.Size = new Size(224, 104);
            this.palPayAmt.TabIndex = 1;
            this.palPayAmt.Name = "palPayAmt";
            // 
            // picClearShop
            // 
            this.picClearShop.BackgroundImage = ResourceMain.android_delete;
            this.picClearShop.BackgroundImageLayout = ImageLayout.Zoom;
            this.picClearShop.Cursor = Cursors.Hand;
            this.picClearShop.Location = new Point(19, 4);
            this.picClearShop.Size = new Size(111, 111);
            this.picClearShop.TabIndex = 2;
            this.picClearShop.TabStop = false;
            this.picClearShop.Name = "picClearShop";
            // 
            // palBanner
            // 
            this.palBanner.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.palBanner.BackgroundImageLayout = ImageLayout.Stretch;
            this.palBanner.Location = new Point(11, 1010);
            this.palBanner.Size = new Size(746, 346);
            this.palBanner.TabIndex = 2;
            this.palBanner.Name = "palBanner";
            // 
            // palSalesList
            // 
            this.palSalesList.BackColor = Color.White;
            this.palSalesList.Controls.Add(this.btnReturnSales);
            this.palSalesList.Controls.Add(this.btnPageDown);
            this.palSalesList.Controls.Add(this.btnPageUp);
            this.palSalesList.Controls.Add(this.ucAndroidSalesRowList1);
            this.palSalesList.Location = new Point(11, 90);
            this.palSalesList.Size = new Size(747, 914);
            this.palSalesList.TabIndex = 3;
            this.palSalesList.Visible = false;
            this.palSalesList.Name = "palSalesList";
            // 
            // ucAndroidSalesRowList1
            // 
            this.ucAndroidSalesRowList1.BackColor = Color.White;
            this.ucAndroidSalesRowList1.ColumnCount = 1;
            this.ucAndroidSalesRowList1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.ucAndroidSalesRowList1.Location = new Point(0, 0);
            this.ucAndroidSalesRowList1.Size = new Size(747, 805);
            this.ucAndroidSalesRowList1.TabIndex = 0;
            this.ucAndroidSalesRowList1.Selected += new SelectAndroidItemEventHandler(this.ucAndroidSalesRowList1_Selected);
            this.ucAndroidSalesRowList1.Name = "ucAndroidSalesRowList1";
            // 
            // btnPageUp
            // 
            this.btnPageUp.BackColor = Color.FromArgb(58, 88, 170);
            this.btnPageUp.FlatAppearance.BorderSize = 0;
            this.btnPageUp.FlatStyle = FlatStyle.Flat;
            this.btnPageUp.Font = new Font("黑体", 18F, FontStyle.Bold);
            this.btnPageUp.ForeColor = Color.White;
            this.btnPageUp.Location = new Point(6, 825);
            this.btnPageUp.Size = new Size(190, 70);
            this.btnPageUp.TabIndex = 1;
            this.btnPageUp.Text = "上一页";
            this.btnPageUp.UseVisualStyleBackColor = false;
            this.btnPageUp.Click += new EventHandler(this.btnPageUp_Click);
            this.btnPageUp.Name = "btnPageUp";
            // 
            // btnPageDown
            // 
            this.btnPageDown.BackColor = Color.FromArgb(58, 88, 170);
            this.btnPageDown.FlatAppearance.BorderSize = 0;
            this.btnPageDown.FlatStyle = FlatStyle.Flat;
            this.btnPageDown.Font = new Font("黑体", 18F, FontStyle.Bold);
            this.btnPageDown.ForeColor = Color.White;
            this.btnPageDown.Location = new Point(207, 825);
            this.btnPageDown.Size = new Size(190, 70);
            this.btnPageDown.TabIndex = 1;
            this.btnPageDown.Text = "下一页";
            this.btnPageDown.UseVisualStyleBackColor = false;
            this.btnPageDown.Click += new EventHandler(this.btnPageDown_Click);
            this.btnPageDown.Name = "btnPageDown";
            // 
            // btnReturnSales
            // 
            this.btnReturnSales.BackColor = Color.FromArgb(58, 88, 170);
            this.btnReturnSales.FlatAppearance.BorderSize = 0;
            this.btnReturnSales.FlatStyle = FlatStyle.Flat;
            this.btnReturnSales.Font = new Font("黑体", 18F, FontStyle.Bold);
            this.btnReturnSales.ForeColor = Color.White;
            this.btnReturnSales.Location = new Point(540, 825);
            this.btnReturnSales.Size = new Size(190, 70);
            this.btnReturnSales.TabIndex = 1;
            this.btnReturnSales.Text = "继续购物";
            this.btnReturnSales.UseVisualStyleBackColor = false;
            this.btnReturnSales.Click += new EventHandler(this.btnReturnSales_Click);
            this.btnReturnSales.Name = "btnReturnSales";
            // 
            // pnlWXFacePay
            // 
            this.pnlWXFacePay.BackColor = Color.White;
            this.pnlWXFacePay.Location = new Point(134, 400);
            this.pnlWXFacePay.Size = new Size(500, 500);
            this.pnlWXFacePay.TabIndex = 4;
            this.pnlWXFacePay.Visible = false;
            this.pnlWXFacePay.Name = "pnlWXFacePay";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // timerImgLoop
            // 
            this.timerImgLoop.Interval = 5000;
            this.timerImgLoop.Tick += new EventHandler(this.timerImgLoop_Tick);
            // 
            // FrmAndroidMsMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(241, 241, 241);
            this.ClientSize = new Size(768, 1366);
            this.Controls.Add(this.pnlWXFacePay);
            this.Controls.Add(this.palSalesList);
            this.Controls.Add(this.palBanner);
            this.Controls.Add(this.tRightMenu1);
            this.Controls.Add(this.pHeader);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmAndroidMsMain";
            this.Text = "自助收银";
            this.Load += new EventHandler(this.FrmAndroidMain_Load);
            this.Shown += new EventHandler(this.FrmAndroidMain_Shown);
            this.pnlWXFacePay.ResumeLayout(false);
            this.palSalesList.ResumeLayout(false);
            this.palBanner.ResumeLayout(false);
            this.palPayAmt.ResumeLayout(false);
            this.picShop.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tRightMenu.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tRightTopMeun.ResumeLayout(false);
            this.palCust.ResumeLayout(false);
            this.tRightMenu1.ResumeLayout(false);
            this.pHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
