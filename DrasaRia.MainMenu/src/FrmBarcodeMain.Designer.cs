using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using DrasaRia.MainMenu.Properties;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.ManageUI;
using DrasaRia.ReportUI;
using DrasaRia.SysManage;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;

namespace DrasaRia.MainMenu
{
    partial class FrmBarcodeMain
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBarcodeMain));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.palTime = new System.Windows.Forms.Panel();
            this.lblDay = new System.Windows.Forms.Label();
            this.lblTime = new System.Windows.Forms.Label();
            this.palItemPage = new System.Windows.Forms.Panel();
            this.palBoard = new System.Windows.Forms.Panel();
            this.tlpItemPage = new System.Windows.Forms.TableLayoutPanel();
            this.btnUpdatePiFu = new DrasaRia.TControl.TButton();
            this.btnQuickSearch = new DrasaRia.TControl.TButton();
            this.btnAIConfirm = new DrasaRia.TControl.TButton();
            this.lblLine5 = new System.Windows.Forms.Label();
            this.lblLine6 = new System.Windows.Forms.Label();
            this.btnLeftItem = new DrasaRia.TControl.TButton();
            this.lblLine8 = new System.Windows.Forms.Label();
            this.lblLine14 = new System.Windows.Forms.Label();
            this.btnVideoStatu = new DrasaRia.TControl.TButton();
            this.lblLine15 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblLine7 = new System.Windows.Forms.Label();
            this.btnRightItem = new DrasaRia.TControl.TButton();
            this.btnAiTesting = new DrasaRia.TControl.TButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.palRight = new System.Windows.Forms.Panel();
            this.tlpBodyParent = new System.Windows.Forms.TableLayoutPanel();
            this.TableRightBody = new System.Windows.Forms.TableLayoutPanel();
            this.lblLine10 = new System.Windows.Forms.Label();
            this.palCate = new System.Windows.Forms.Panel();
            this.tlpCate = new System.Windows.Forms.TableLayoutPanel();
            this.lblLine9 = new System.Windows.Forms.Label();
            this.BtnRightCate = new DrasaRia.TControl.TButton();
            this.BtnLeftCate = new DrasaRia.TControl.TButton();
            this.tlpCateContent = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.palItem = new System.Windows.Forms.Panel();
            this.tlpRightItem = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.palPrice = new System.Windows.Forms.Panel();
            this.lblPriceUnit = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.palGuiLing = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.BtnStableWeight = new DrasaRia.TControl.UCImgButton();
            this.BtnReset = new DrasaRia.TControl.UCImgButton();
            this.lblWeight = new System.Windows.Forms.Label();
            this.palPiZhong = new System.Windows.Forms.Panel();
            this.lblPiWeight = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTare = new System.Windows.Forms.Label();
            this.palAmt = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.lblAmt = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.palLeftMenu = new System.Windows.Forms.Panel();
            this.tlpLeftMenu = new System.Windows.Forms.TableLayoutPanel();
            this.btnCopyPrint = new DrasaRia.TControl.TButton();
            this.lblLine13 = new System.Windows.Forms.Label();
            this.btnLsUpdatePrice = new DrasaRia.TControl.TButton();
            this.BtnParamSet = new DrasaRia.TControl.TButton();
            this.btnDataSwap = new DrasaRia.TControl.TButton();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.lblLine2 = new System.Windows.Forms.Label();
            this.lblLine4 = new System.Windows.Forms.Label();
            this.BtnExitSystem = new DrasaRia.TControl.TButton();
            this.lblLine11 = new System.Windows.Forms.Label();
            this.BtnBarcodeParamSet = new DrasaRia.TControl.TButton();
            this.btnUpdatePrice = new DrasaRia.TControl.TButton();
            this.label2 = new System.Windows.Forms.Label();
            this.lblVar = new System.Windows.Forms.Label();
            this.lblLine12 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.palVip = new System.Windows.Forms.Panel();
            this.vidP = new AForge.Controls.VideoSourcePlayer();
            this.cmbDiv = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.palTime.SuspendLayout();
            this.palItemPage.SuspendLayout();
            this.palBoard.SuspendLayout();
            this.tlpItemPage.SuspendLayout();
            this.palRight.SuspendLayout();
            this.tlpBodyParent.SuspendLayout();
            this.TableRightBody.SuspendLayout();
            this.palCate.SuspendLayout();
            this.tlpCate.SuspendLayout();
            this.palItem.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.palPrice.SuspendLayout();
            this.palGuiLing.SuspendLayout();
            this.palPiZhong.SuspendLayout();
            this.palAmt.SuspendLayout();
            this.palLeftMenu.SuspendLayout();
            this.tlpLeftMenu.SuspendLayout();
            this.palVip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.panel5, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.palTime, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.palItemPage, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.palRight, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel6, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.palLeftMenu, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel7, 2, 4);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ForeColor = System.Drawing.Color.Black;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1366, 768);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(130, 688);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1, 80);
            this.panel5.TabIndex = 21;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(130, 161);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1, 526);
            this.panel4.TabIndex = 20;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(130, 81);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 80);
            this.panel3.TabIndex = 19;
            // 
            // palTime
            // 
            this.palTime.BackColor = System.Drawing.Color.White;
            this.palTime.Controls.Add(this.lblDay);
            this.palTime.Controls.Add(this.lblTime);
            this.palTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palTime.Location = new System.Drawing.Point(0, 0);
            this.palTime.Margin = new System.Windows.Forms.Padding(0);
            this.palTime.Name = "palTime";
            this.palTime.Size = new System.Drawing.Size(130, 80);
            this.palTime.TabIndex = 0;
            // 
            // lblDay
            // 
            this.lblDay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDay.AutoSize = true;
            this.lblDay.Font = new System.Drawing.Font("宋体", 11F);
            this.lblDay.ForeColor = System.Drawing.Color.Black;
            this.lblDay.Location = new System.Drawing.Point(17, 48);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(87, 15);
            this.lblDay.TabIndex = 2;
            this.lblDay.Text = "2021/01/13";
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("宋体", 27F, System.Drawing.FontStyle.Bold);
            this.lblTime.ForeColor = System.Drawing.Color.Black;
            this.lblTime.Location = new System.Drawing.Point(8, 7);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(110, 36);
            this.lblTime.TabIndex = 1;
            this.lblTime.Text = "10:30";
            // 
            // palItemPage
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.palItemPage, 4);
            this.palItemPage.Controls.Add(this.palBoard);
            this.palItemPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palItemPage.Location = new System.Drawing.Point(131, 688);
            this.palItemPage.Margin = new System.Windows.Forms.Padding(0);
            this.palItemPage.Name = "palItemPage";
            this.palItemPage.Size = new System.Drawing.Size(1235, 80);
            this.palItemPage.TabIndex = 2;
            // 
            // palBoard
            // 
            this.palBoard.Controls.Add(this.tlpItemPage);
            this.palBoard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palBoard.Location = new System.Drawing.Point(0, 0);
            this.palBoard.Margin = new System.Windows.Forms.Padding(0);
            this.palBoard.Name = "palBoard";
            this.palBoard.Size = new System.Drawing.Size(1235, 80);
            this.palBoard.TabIndex = 0;
            // 
            // tlpItemPage
            // 
            this.tlpItemPage.ColumnCount = 16;
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpItemPage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpItemPage.Controls.Add(this.btnUpdatePiFu, 6, 0);
            this.tlpItemPage.Controls.Add(this.btnQuickSearch, 14, 0);
            this.tlpItemPage.Controls.Add(this.btnAIConfirm, 12, 0);
            this.tlpItemPage.Controls.Add(this.lblLine5, 13, 0);
            this.tlpItemPage.Controls.Add(this.lblLine6, 11, 0);
            this.tlpItemPage.Controls.Add(this.btnLeftItem, 2, 0);
            this.tlpItemPage.Controls.Add(this.lblLine8, 3, 0);
            this.tlpItemPage.Controls.Add(this.lblLine14, 9, 0);
            this.tlpItemPage.Controls.Add(this.btnVideoStatu, 10, 0);
            this.tlpItemPage.Controls.Add(this.lblLine15, 5, 0);
            this.tlpItemPage.Controls.Add(this.label5, 15, 0);
            this.tlpItemPage.Controls.Add(this.lblLine7, 1, 0);
            this.tlpItemPage.Controls.Add(this.btnRightItem, 0, 0);
            this.tlpItemPage.Controls.Add(this.btnAiTesting, 8, 0);
            this.tlpItemPage.Controls.Add(this.panel10, 7, 0);
            this.tlpItemPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpItemPage.Location = new System.Drawing.Point(0, 0);
            this.tlpItemPage.Margin = new System.Windows.Forms.Padding(0);
            this.tlpItemPage.Name = "tlpItemPage";
            this.tlpItemPage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tlpItemPage.RowCount = 1;
            this.tlpItemPage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpItemPage.Size = new System.Drawing.Size(1235, 80);
            this.tlpItemPage.TabIndex = 0;
            // 
            // btnUpdatePiFu
            // 
            this.btnUpdatePiFu.BackColor = System.Drawing.Color.Black;
            this.btnUpdatePiFu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUpdatePiFu.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnUpdatePiFu.FlatAppearance.BorderSize = 0;
            this.btnUpdatePiFu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdatePiFu.Font = new System.Drawing.Font("宋体", 15F);
            this.btnUpdatePiFu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(196)))), ((int)(((byte)(2)))));
            this.btnUpdatePiFu.FunctionName = null;
            this.btnUpdatePiFu.Location = new System.Drawing.Point(485, 0);
            this.btnUpdatePiFu.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdatePiFu.Name = "btnUpdatePiFu";
            this.btnUpdatePiFu.Size = new System.Drawing.Size(120, 80);
            this.btnUpdatePiFu.TabIndex = 289;
            this.btnUpdatePiFu.Text = "蓝色皮肤";
            this.btnUpdatePiFu.UseVisualStyleBackColor = false;
            this.btnUpdatePiFu.Click += new System.EventHandler(this.btnUpdatePiFu_Click);
            // 
            // btnQuickSearch
            // 
            this.btnQuickSearch.BackColor = System.Drawing.Color.Black;
            this.btnQuickSearch.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.aikeyboard;
            this.btnQuickSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnQuickSearch.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnQuickSearch.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnQuickSearch.FlatAppearance.BorderSize = 0;
            this.btnQuickSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuickSearch.Font = new System.Drawing.Font("宋体", 15F);
            this.btnQuickSearch.ForeColor = System.Drawing.Color.White;
            this.btnQuickSearch.FunctionName = null;
            this.btnQuickSearch.Location = new System.Drawing.Point(1, 0);
            this.btnQuickSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnQuickSearch.Name = "btnQuickSearch";
            this.btnQuickSearch.Size = new System.Drawing.Size(120, 80);
            this.btnQuickSearch.TabIndex = 15;
            this.btnQuickSearch.UseVisualStyleBackColor = false;
            this.btnQuickSearch.Click += new System.EventHandler(this.btnQuickSearch_Click);
            // 
            // btnAIConfirm
            // 
            this.btnAIConfirm.BackColor = System.Drawing.Color.Black;
            this.btnAIConfirm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAIConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAIConfirm.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAIConfirm.FlatAppearance.BorderSize = 0;
            this.btnAIConfirm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAIConfirm.Font = new System.Drawing.Font("宋体", 15F);
            this.btnAIConfirm.ForeColor = System.Drawing.Color.White;
            this.btnAIConfirm.FunctionName = null;
            this.btnAIConfirm.Location = new System.Drawing.Point(122, 0);
            this.btnAIConfirm.Margin = new System.Windows.Forms.Padding(0);
            this.btnAIConfirm.Name = "btnAIConfirm";
            this.btnAIConfirm.Size = new System.Drawing.Size(120, 80);
            this.btnAIConfirm.TabIndex = 18;
            this.btnAIConfirm.Text = "AI学习";
            this.btnAIConfirm.UseVisualStyleBackColor = false;
            this.btnAIConfirm.Click += new System.EventHandler(this.btnAIConfirm_Click);
            // 
            // lblLine5
            // 
            this.lblLine5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine5.ForeColor = System.Drawing.Color.Black;
            this.lblLine5.Location = new System.Drawing.Point(121, 0);
            this.lblLine5.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine5.Name = "lblLine5";
            this.lblLine5.Size = new System.Drawing.Size(1, 80);
            this.lblLine5.TabIndex = 280;
            this.lblLine5.Text = "lblLine5";
            // 
            // lblLine6
            // 
            this.lblLine6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine6.ForeColor = System.Drawing.Color.Black;
            this.lblLine6.Location = new System.Drawing.Point(242, 0);
            this.lblLine6.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine6.Name = "lblLine6";
            this.lblLine6.Size = new System.Drawing.Size(1, 80);
            this.lblLine6.TabIndex = 281;
            this.lblLine6.Text = "lblLine5";
            // 
            // btnLeftItem
            // 
            this.btnLeftItem.BackColor = System.Drawing.Color.Black;
            this.btnLeftItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLeftItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftItem.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnLeftItem.FlatAppearance.BorderSize = 0;
            this.btnLeftItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftItem.Font = new System.Drawing.Font("宋体", 15F);
            this.btnLeftItem.ForeColor = System.Drawing.Color.White;
            this.btnLeftItem.FunctionName = null;
            this.btnLeftItem.Location = new System.Drawing.Point(994, 0);
            this.btnLeftItem.Margin = new System.Windows.Forms.Padding(0);
            this.btnLeftItem.Name = "btnLeftItem";
            this.btnLeftItem.Size = new System.Drawing.Size(120, 80);
            this.btnLeftItem.TabIndex = 15;
            this.btnLeftItem.Text = "上一页";
            this.btnLeftItem.UseVisualStyleBackColor = false;
            this.btnLeftItem.Click += new System.EventHandler(this.btnLeftItem_Click);
            // 
            // lblLine8
            // 
            this.lblLine8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine8.ForeColor = System.Drawing.Color.Black;
            this.lblLine8.Location = new System.Drawing.Point(993, 0);
            this.lblLine8.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine8.Name = "lblLine8";
            this.lblLine8.Size = new System.Drawing.Size(1, 80);
            this.lblLine8.TabIndex = 283;
            this.lblLine8.Text = "lblLine8";
            // 
            // lblLine14
            // 
            this.lblLine14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine14.ForeColor = System.Drawing.Color.Black;
            this.lblLine14.Location = new System.Drawing.Point(363, 0);
            this.lblLine14.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine14.Name = "lblLine14";
            this.lblLine14.Size = new System.Drawing.Size(1, 80);
            this.lblLine14.TabIndex = 284;
            this.lblLine14.Text = "label2";
            // 
            // btnVideoStatu
            // 
            this.btnVideoStatu.BackColor = System.Drawing.Color.Black;
            this.btnVideoStatu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVideoStatu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVideoStatu.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnVideoStatu.FlatAppearance.BorderSize = 0;
            this.btnVideoStatu.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVideoStatu.Font = new System.Drawing.Font("宋体", 15F);
            this.btnVideoStatu.ForeColor = System.Drawing.Color.White;
            this.btnVideoStatu.FunctionName = null;
            this.btnVideoStatu.Location = new System.Drawing.Point(243, 0);
            this.btnVideoStatu.Margin = new System.Windows.Forms.Padding(0);
            this.btnVideoStatu.Name = "btnVideoStatu";
            this.btnVideoStatu.Size = new System.Drawing.Size(120, 80);
            this.btnVideoStatu.TabIndex = 285;
            this.btnVideoStatu.Text = "关闭摄像头";
            this.btnVideoStatu.UseVisualStyleBackColor = false;
            this.btnVideoStatu.Click += new System.EventHandler(this.btnVideoStatu_Click);
            // 
            // lblLine15
            // 
            this.lblLine15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine15.ForeColor = System.Drawing.Color.Black;
            this.lblLine15.Location = new System.Drawing.Point(605, 0);
            this.lblLine15.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine15.Name = "lblLine15";
            this.lblLine15.Size = new System.Drawing.Size(1, 80);
            this.lblLine15.TabIndex = 287;
            this.lblLine15.Text = "label2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(1, 12);
            this.label5.TabIndex = 288;
            this.label5.Text = "label5";
            // 
            // lblLine7
            // 
            this.lblLine7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine7.ForeColor = System.Drawing.Color.Black;
            this.lblLine7.Location = new System.Drawing.Point(1114, 0);
            this.lblLine7.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine7.Name = "lblLine7";
            this.lblLine7.Size = new System.Drawing.Size(1, 80);
            this.lblLine7.TabIndex = 282;
            this.lblLine7.Text = "lblLine7";
            // 
            // btnRightItem
            // 
            this.btnRightItem.BackColor = System.Drawing.Color.Black;
            this.btnRightItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRightItem.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnRightItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightItem.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnRightItem.FlatAppearance.BorderSize = 0;
            this.btnRightItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightItem.Font = new System.Drawing.Font("宋体", 15F);
            this.btnRightItem.ForeColor = System.Drawing.Color.White;
            this.btnRightItem.FunctionName = null;
            this.btnRightItem.Location = new System.Drawing.Point(1115, 0);
            this.btnRightItem.Margin = new System.Windows.Forms.Padding(0);
            this.btnRightItem.Name = "btnRightItem";
            this.btnRightItem.Size = new System.Drawing.Size(120, 80);
            this.btnRightItem.TabIndex = 14;
            this.btnRightItem.Text = "下一页";
            this.btnRightItem.UseVisualStyleBackColor = false;
            this.btnRightItem.Click += new System.EventHandler(this.btnRightItem_Click);
            // 
            // btnAiTesting
            // 
            this.btnAiTesting.BackColor = System.Drawing.Color.Black;
            this.btnAiTesting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAiTesting.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnAiTesting.FlatAppearance.BorderSize = 0;
            this.btnAiTesting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAiTesting.Font = new System.Drawing.Font("宋体", 15F);
            this.btnAiTesting.ForeColor = System.Drawing.Color.White;
            this.btnAiTesting.FunctionName = null;
            this.btnAiTesting.Location = new System.Drawing.Point(364, 0);
            this.btnAiTesting.Margin = new System.Windows.Forms.Padding(0);
            this.btnAiTesting.Name = "btnAiTesting";
            this.btnAiTesting.Size = new System.Drawing.Size(120, 80);
            this.btnAiTesting.TabIndex = 286;
            this.btnAiTesting.Text = "AI检测";
            this.btnAiTesting.UseVisualStyleBackColor = false;
            this.btnAiTesting.Click += new System.EventHandler(this.btnAiTesting_Click);
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(484, 0);
            this.panel10.Margin = new System.Windows.Forms.Padding(0);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(1, 80);
            this.panel10.TabIndex = 290;
            // 
            // palRight
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.palRight, 4);
            this.palRight.Controls.Add(this.tlpBodyParent);
            this.palRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palRight.Location = new System.Drawing.Point(131, 81);
            this.palRight.Margin = new System.Windows.Forms.Padding(0);
            this.palRight.Name = "palRight";
            this.tableLayoutPanel1.SetRowSpan(this.palRight, 2);
            this.palRight.Size = new System.Drawing.Size(1235, 606);
            this.palRight.TabIndex = 16;
            // 
            // tlpBodyParent
            // 
            this.tlpBodyParent.ColumnCount = 1;
            this.tlpBodyParent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBodyParent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpBodyParent.Controls.Add(this.TableRightBody, 0, 0);
            this.tlpBodyParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBodyParent.Location = new System.Drawing.Point(0, 0);
            this.tlpBodyParent.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBodyParent.Name = "tlpBodyParent";
            this.tlpBodyParent.RowCount = 1;
            this.tlpBodyParent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBodyParent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 606F));
            this.tlpBodyParent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 606F));
            this.tlpBodyParent.Size = new System.Drawing.Size(1235, 606);
            this.tlpBodyParent.TabIndex = 16;
            // 
            // TableRightBody
            // 
            this.TableRightBody.ColumnCount = 1;
            this.TableRightBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableRightBody.Controls.Add(this.lblLine10, 0, 1);
            this.TableRightBody.Controls.Add(this.palCate, 0, 0);
            this.TableRightBody.Controls.Add(this.palItem, 0, 2);
            this.TableRightBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableRightBody.Location = new System.Drawing.Point(0, 0);
            this.TableRightBody.Margin = new System.Windows.Forms.Padding(0);
            this.TableRightBody.Name = "TableRightBody";
            this.TableRightBody.RowCount = 3;
            this.TableRightBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.TableRightBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableRightBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableRightBody.Size = new System.Drawing.Size(1235, 606);
            this.TableRightBody.TabIndex = 16;
            // 
            // lblLine10
            // 
            this.lblLine10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine10.ForeColor = System.Drawing.Color.Black;
            this.lblLine10.Location = new System.Drawing.Point(0, 80);
            this.lblLine10.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine10.Name = "lblLine10";
            this.lblLine10.Size = new System.Drawing.Size(1235, 1);
            this.lblLine10.TabIndex = 280;
            this.lblLine10.Text = "lblLine10";
            // 
            // palCate
            // 
            this.palCate.BackColor = System.Drawing.Color.White;
            this.palCate.Controls.Add(this.tlpCate);
            this.palCate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palCate.Location = new System.Drawing.Point(0, 0);
            this.palCate.Margin = new System.Windows.Forms.Padding(0);
            this.palCate.Name = "palCate";
            this.palCate.Size = new System.Drawing.Size(1235, 80);
            this.palCate.TabIndex = 4;
            // 
            // tlpCate
            // 
            this.tlpCate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.tlpCate.ColumnCount = 5;
            this.tlpCate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpCate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpCate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpCate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpCate.Controls.Add(this.lblLine9, 3, 0);
            this.tlpCate.Controls.Add(this.BtnRightCate, 4, 0);
            this.tlpCate.Controls.Add(this.BtnLeftCate, 2, 0);
            this.tlpCate.Controls.Add(this.tlpCateContent, 0, 0);
            this.tlpCate.Controls.Add(this.label9, 1, 0);
            this.tlpCate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCate.Location = new System.Drawing.Point(0, 0);
            this.tlpCate.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCate.Name = "tlpCate";
            this.tlpCate.RowCount = 1;
            this.tlpCate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCate.Size = new System.Drawing.Size(1235, 80);
            this.tlpCate.TabIndex = 0;
            // 
            // lblLine9
            // 
            this.lblLine9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine9.ForeColor = System.Drawing.Color.Black;
            this.lblLine9.Location = new System.Drawing.Point(1114, 0);
            this.lblLine9.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine9.Name = "lblLine9";
            this.lblLine9.Size = new System.Drawing.Size(1, 80);
            this.lblLine9.TabIndex = 283;
            this.lblLine9.Text = "lblLine9";
            // 
            // BtnRightCate
            // 
            this.BtnRightCate.BackColor = System.Drawing.Color.Black;
            this.BtnRightCate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnRightCate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnRightCate.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnRightCate.FlatAppearance.BorderSize = 0;
            this.BtnRightCate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRightCate.Font = new System.Drawing.Font("宋体", 15F);
            this.BtnRightCate.ForeColor = System.Drawing.Color.White;
            this.BtnRightCate.FunctionName = null;
            this.BtnRightCate.Location = new System.Drawing.Point(1115, 0);
            this.BtnRightCate.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRightCate.Name = "BtnRightCate";
            this.BtnRightCate.Size = new System.Drawing.Size(120, 80);
            this.BtnRightCate.TabIndex = 14;
            this.BtnRightCate.Text = "下一页";
            this.BtnRightCate.UseVisualStyleBackColor = false;
            this.BtnRightCate.Click += new System.EventHandler(this.BtnRightCateClick);
            // 
            // BtnLeftCate
            // 
            this.BtnLeftCate.BackColor = System.Drawing.Color.Black;
            this.BtnLeftCate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnLeftCate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnLeftCate.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnLeftCate.FlatAppearance.BorderSize = 0;
            this.BtnLeftCate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLeftCate.Font = new System.Drawing.Font("宋体", 15F);
            this.BtnLeftCate.ForeColor = System.Drawing.Color.White;
            this.BtnLeftCate.FunctionName = null;
            this.BtnLeftCate.Location = new System.Drawing.Point(994, 0);
            this.BtnLeftCate.Margin = new System.Windows.Forms.Padding(0);
            this.BtnLeftCate.Name = "BtnLeftCate";
            this.BtnLeftCate.Size = new System.Drawing.Size(120, 80);
            this.BtnLeftCate.TabIndex = 13;
            this.BtnLeftCate.Text = "上一页";
            this.BtnLeftCate.UseVisualStyleBackColor = false;
            this.BtnLeftCate.Click += new System.EventHandler(this.BtnLeftCateClick);
            // 
            // tlpCateContent
            // 
            this.tlpCateContent.BackColor = System.Drawing.Color.White;
            this.tlpCateContent.ColumnCount = 1;
            this.tlpCateContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCateContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCateContent.Location = new System.Drawing.Point(0, 0);
            this.tlpCateContent.Margin = new System.Windows.Forms.Padding(0);
            this.tlpCateContent.Name = "tlpCateContent";
            this.tlpCateContent.RowCount = 1;
            this.tlpCateContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCateContent.Size = new System.Drawing.Size(993, 80);
            this.tlpCateContent.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(996, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(1, 80);
            this.label9.TabIndex = 284;
            this.label9.Text = "label9";
            // 
            // palItem
            // 
            this.palItem.Controls.Add(this.tlpRightItem);
            this.palItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palItem.Location = new System.Drawing.Point(0, 81);
            this.palItem.Margin = new System.Windows.Forms.Padding(0);
            this.palItem.Name = "palItem";
            this.palItem.Size = new System.Drawing.Size(1235, 525);
            this.palItem.TabIndex = 3;
            // 
            // tlpRightItem
            // 
            this.tlpRightItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(21)))), ((int)(((byte)(24)))));
            this.tlpRightItem.ColumnCount = 1;
            this.tlpRightItem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRightItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpRightItem.Location = new System.Drawing.Point(0, 0);
            this.tlpRightItem.Margin = new System.Windows.Forms.Padding(0);
            this.tlpRightItem.Name = "tlpRightItem";
            this.tlpRightItem.RowCount = 3;
            this.tlpRightItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpRightItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tlpRightItem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tlpRightItem.Size = new System.Drawing.Size(1235, 525);
            this.tlpRightItem.TabIndex = 0;
            // 
            // panel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel1, 6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 80);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1366, 1);
            this.panel1.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(130, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 80);
            this.panel2.TabIndex = 18;
            // 
            // panel6
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel6, 4);
            this.panel6.Controls.Add(this.tableLayoutPanel2);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(131, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1235, 80);
            this.panel6.TabIndex = 22;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.palPrice, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.palGuiLing, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.palPiZhong, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.palAmt, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.label6, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label7, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.label8, 5, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1235, 80);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // palPrice
            // 
            this.palPrice.BackColor = System.Drawing.Color.White;
            this.palPrice.Controls.Add(this.lblPriceUnit);
            this.palPrice.Controls.Add(this.lblPrice);
            this.palPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palPrice.Location = new System.Drawing.Point(618, 0);
            this.palPrice.Margin = new System.Windows.Forms.Padding(0);
            this.palPrice.Name = "palPrice";
            this.palPrice.Size = new System.Drawing.Size(308, 80);
            this.palPrice.TabIndex = 7;
            // 
            // lblPriceUnit
            // 
            this.lblPriceUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPriceUnit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblPriceUnit.ForeColor = System.Drawing.Color.Black;
            this.lblPriceUnit.Location = new System.Drawing.Point(256, 48);
            this.lblPriceUnit.Name = "lblPriceUnit";
            this.lblPriceUnit.Size = new System.Drawing.Size(50, 30);
            this.lblPriceUnit.TabIndex = 12;
            this.lblPriceUnit.Text = "元/kg";
            this.lblPriceUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrice
            // 
            this.lblPrice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrice.Font = new System.Drawing.Font("微软雅黑", 40F, System.Drawing.FontStyle.Bold);
            this.lblPrice.ForeColor = System.Drawing.Color.Black;
            this.lblPrice.Location = new System.Drawing.Point(37, 2);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(1);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(214, 68);
            this.lblPrice.TabIndex = 9;
            this.lblPrice.Text = "00.000";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // palGuiLing
            // 
            this.palGuiLing.BackColor = System.Drawing.Color.White;
            this.palGuiLing.Controls.Add(this.lblUnit);
            this.palGuiLing.Controls.Add(this.BtnStableWeight);
            this.palGuiLing.Controls.Add(this.BtnReset);
            this.palGuiLing.Controls.Add(this.lblWeight);
            this.palGuiLing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palGuiLing.Location = new System.Drawing.Point(309, 0);
            this.palGuiLing.Margin = new System.Windows.Forms.Padding(0);
            this.palGuiLing.Name = "palGuiLing";
            this.palGuiLing.Size = new System.Drawing.Size(308, 80);
            this.palGuiLing.TabIndex = 6;
            // 
            // lblUnit
            // 
            this.lblUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUnit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblUnit.ForeColor = System.Drawing.Color.Black;
            this.lblUnit.Location = new System.Drawing.Point(273, 48);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(33, 30);
            this.lblUnit.TabIndex = 11;
            this.lblUnit.Text = "kg";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnStableWeight
            // 
            this.BtnStableWeight.BackColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnStableWeight.BtnForeColor = System.Drawing.Color.Black;
            this.BtnStableWeight.BtnText = "稳重";
            this.BtnStableWeight.ConerRadius = 1;
            this.BtnStableWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnStableWeight.EnabledMouseEffect = true;
            this.BtnStableWeight.FillColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnStableWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnStableWeight.Image = ResourceMain.twGray;
            this.BtnStableWeight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnStableWeight.IsRadius = false;
            this.BtnStableWeight.IsShowRect = false;
            this.BtnStableWeight.IsShowTips = false;
            this.BtnStableWeight.Location = new System.Drawing.Point(1, 8);
            this.BtnStableWeight.Margin = new System.Windows.Forms.Padding(0);
            this.BtnStableWeight.Name = "BtnStableWeight";
            this.BtnStableWeight.RectColor = System.Drawing.Color.Transparent;
            this.BtnStableWeight.RectWidth = 0;
            this.BtnStableWeight.Size = new System.Drawing.Size(56, 30);
            this.BtnStableWeight.TabIndex = 10;
            this.BtnStableWeight.TabStop = false;
            this.BtnStableWeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnStableWeight.TipsColor = System.Drawing.Color.Black;
            this.BtnStableWeight.TipsText = "";
            // 
            // BtnReset
            // 
            this.BtnReset.BackColor = System.Drawing.Color.Transparent;
            this.BtnReset.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnReset.BtnFont = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnReset.BtnForeColor = System.Drawing.Color.Black;
            this.BtnReset.BtnText = "归零";
            this.BtnReset.ConerRadius = 1;
            this.BtnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReset.EnabledMouseEffect = true;
            this.BtnReset.FillColor = System.Drawing.Color.Transparent;
            this.BtnReset.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnReset.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnReset.Image = null;
            this.BtnReset.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnReset.IsRadius = false;
            this.BtnReset.IsShowRect = false;
            this.BtnReset.IsShowTips = false;
            this.BtnReset.Location = new System.Drawing.Point(1, 40);
            this.BtnReset.Margin = new System.Windows.Forms.Padding(0);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.RectColor = System.Drawing.Color.Transparent;
            this.BtnReset.RectWidth = 0;
            this.BtnReset.Size = new System.Drawing.Size(56, 30);
            this.BtnReset.TabIndex = 9;
            this.BtnReset.TabStop = false;
            this.BtnReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnReset.TipsColor = System.Drawing.Color.Black;
            this.BtnReset.TipsText = "";
            this.BtnReset.BtnClick += new System.EventHandler(this.BtnReset_BtnClick);
            // 
            // lblWeight
            // 
            this.lblWeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWeight.Font = new System.Drawing.Font("微软雅黑", 40F, System.Drawing.FontStyle.Bold);
            this.lblWeight.ForeColor = System.Drawing.Color.Black;
            this.lblWeight.Location = new System.Drawing.Point(62, 2);
            this.lblWeight.Margin = new System.Windows.Forms.Padding(1);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(214, 68);
            this.lblWeight.TabIndex = 8;
            this.lblWeight.Text = "00.000";
            this.lblWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblWeight.TextChanged += new System.EventHandler(this.lblWeight_TextChanged);
            // 
            // palPiZhong
            // 
            this.palPiZhong.BackColor = System.Drawing.Color.White;
            this.palPiZhong.Controls.Add(this.lblPiWeight);
            this.palPiZhong.Controls.Add(this.label1);
            this.palPiZhong.Controls.Add(this.lblTare);
            this.palPiZhong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palPiZhong.Location = new System.Drawing.Point(0, 0);
            this.palPiZhong.Margin = new System.Windows.Forms.Padding(0);
            this.palPiZhong.Name = "palPiZhong";
            this.palPiZhong.Size = new System.Drawing.Size(308, 80);
            this.palPiZhong.TabIndex = 5;
            // 
            // lblPiWeight
            // 
            this.lblPiWeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPiWeight.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblPiWeight.ForeColor = System.Drawing.Color.Black;
            this.lblPiWeight.Location = new System.Drawing.Point(270, 48);
            this.lblPiWeight.Name = "lblPiWeight";
            this.lblPiWeight.Size = new System.Drawing.Size(37, 30);
            this.lblPiWeight.TabIndex = 12;
            this.lblPiWeight.Text = "kg";
            this.lblPiWeight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(1, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 30);
            this.label1.TabIndex = 7;
            this.label1.Text = "皮重";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTare
            // 
            this.lblTare.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTare.Font = new System.Drawing.Font("微软雅黑", 39.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTare.ForeColor = System.Drawing.Color.Black;
            this.lblTare.Location = new System.Drawing.Point(52, 2);
            this.lblTare.Margin = new System.Windows.Forms.Padding(1);
            this.lblTare.Name = "lblTare";
            this.lblTare.Size = new System.Drawing.Size(214, 68);
            this.lblTare.TabIndex = 6;
            this.lblTare.Text = "00.000";
            this.lblTare.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // palAmt
            // 
            this.palAmt.BackColor = System.Drawing.Color.White;
            this.palAmt.Controls.Add(this.label4);
            this.palAmt.Controls.Add(this.lblAmt);
            this.palAmt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palAmt.Location = new System.Drawing.Point(927, 0);
            this.palAmt.Margin = new System.Windows.Forms.Padding(0);
            this.palAmt.Name = "palAmt";
            this.palAmt.Size = new System.Drawing.Size(308, 80);
            this.palAmt.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(279, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 30);
            this.label4.TabIndex = 12;
            this.label4.Text = "元";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAmt
            // 
            this.lblAmt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmt.Font = new System.Drawing.Font("微软雅黑", 40F, System.Drawing.FontStyle.Bold);
            this.lblAmt.ForeColor = System.Drawing.Color.Black;
            this.lblAmt.Location = new System.Drawing.Point(52, 2);
            this.lblAmt.Margin = new System.Windows.Forms.Padding(1);
            this.lblAmt.Name = "lblAmt";
            this.lblAmt.Size = new System.Drawing.Size(211, 68);
            this.lblAmt.TabIndex = 10;
            this.lblAmt.Text = "00.00";
            this.lblAmt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(308, 0);
            this.label6.Margin = new System.Windows.Forms.Padding(0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(1, 80);
            this.label6.TabIndex = 9;
            this.label6.Text = "label6";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(617, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(1, 80);
            this.label7.TabIndex = 10;
            this.label7.Text = "label7";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(926, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1, 80);
            this.label8.TabIndex = 11;
            this.label8.Text = "label8";
            // 
            // palLeftMenu
            // 
            this.palLeftMenu.Controls.Add(this.tlpLeftMenu);
            this.palLeftMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palLeftMenu.ForeColor = System.Drawing.Color.Black;
            this.palLeftMenu.Location = new System.Drawing.Point(0, 81);
            this.palLeftMenu.Margin = new System.Windows.Forms.Padding(0);
            this.palLeftMenu.Name = "palLeftMenu";
            this.tableLayoutPanel1.SetRowSpan(this.palLeftMenu, 4);
            this.palLeftMenu.Size = new System.Drawing.Size(130, 687);
            this.palLeftMenu.TabIndex = 1;
            // 
            // tlpLeftMenu
            // 
            this.tlpLeftMenu.ColumnCount = 1;
            this.tlpLeftMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeftMenu.Controls.Add(this.btnCopyPrint, 0, 10);
            this.tlpLeftMenu.Controls.Add(this.lblLine13, 0, 11);
            this.tlpLeftMenu.Controls.Add(this.btnLsUpdatePrice, 0, 8);
            this.tlpLeftMenu.Controls.Add(this.BtnParamSet, 0, 0);
            this.tlpLeftMenu.Controls.Add(this.btnDataSwap, 0, 2);
            this.tlpLeftMenu.Controls.Add(this.lblLine1, 0, 1);
            this.tlpLeftMenu.Controls.Add(this.lblLine2, 0, 3);
            this.tlpLeftMenu.Controls.Add(this.lblLine4, 0, 13);
            this.tlpLeftMenu.Controls.Add(this.BtnExitSystem, 0, 12);
            this.tlpLeftMenu.Controls.Add(this.lblLine11, 0, 5);
            this.tlpLeftMenu.Controls.Add(this.BtnBarcodeParamSet, 0, 4);
            this.tlpLeftMenu.Controls.Add(this.btnUpdatePrice, 0, 6);
            this.tlpLeftMenu.Controls.Add(this.label2, 0, 9);
            this.tlpLeftMenu.Controls.Add(this.lblVar, 0, 16);
            this.tlpLeftMenu.Controls.Add(this.lblLine12, 0, 7);
            this.tlpLeftMenu.Controls.Add(this.panel8, 0, 15);
            this.tlpLeftMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLeftMenu.ForeColor = System.Drawing.Color.Black;
            this.tlpLeftMenu.Location = new System.Drawing.Point(0, 0);
            this.tlpLeftMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tlpLeftMenu.Name = "tlpLeftMenu";
            this.tlpLeftMenu.RowCount = 17;
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpLeftMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpLeftMenu.Size = new System.Drawing.Size(130, 687);
            this.tlpLeftMenu.TabIndex = 0;
            // 
            // btnCopyPrint
            // 
            this.btnCopyPrint.BackColor = System.Drawing.Color.Black;
            this.btnCopyPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCopyPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCopyPrint.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnCopyPrint.FlatAppearance.BorderSize = 0;
            this.btnCopyPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyPrint.Font = new System.Drawing.Font("宋体", 15F);
            this.btnCopyPrint.ForeColor = System.Drawing.Color.White;
            this.btnCopyPrint.FunctionName = null;
            this.btnCopyPrint.Location = new System.Drawing.Point(0, 405);
            this.btnCopyPrint.Margin = new System.Windows.Forms.Padding(0);
            this.btnCopyPrint.Name = "btnCopyPrint";
            this.btnCopyPrint.Size = new System.Drawing.Size(130, 80);
            this.btnCopyPrint.TabIndex = 286;
            this.btnCopyPrint.Text = "复印";
            this.btnCopyPrint.UseVisualStyleBackColor = false;
            this.btnCopyPrint.Click += new System.EventHandler(this.btnCopyPrint_Click);
            // 
            // lblLine13
            // 
            this.lblLine13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine13.ForeColor = System.Drawing.Color.Black;
            this.lblLine13.Location = new System.Drawing.Point(0, 485);
            this.lblLine13.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine13.Name = "lblLine13";
            this.lblLine13.Size = new System.Drawing.Size(130, 1);
            this.lblLine13.TabIndex = 284;
            this.lblLine13.Text = "label2";
            // 
            // btnLsUpdatePrice
            // 
            this.btnLsUpdatePrice.BackColor = System.Drawing.Color.Black;
            this.btnLsUpdatePrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLsUpdatePrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLsUpdatePrice.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnLsUpdatePrice.FlatAppearance.BorderSize = 0;
            this.btnLsUpdatePrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLsUpdatePrice.Font = new System.Drawing.Font("宋体", 15F);
            this.btnLsUpdatePrice.ForeColor = System.Drawing.Color.White;
            this.btnLsUpdatePrice.FunctionName = null;
            this.btnLsUpdatePrice.Location = new System.Drawing.Point(0, 324);
            this.btnLsUpdatePrice.Margin = new System.Windows.Forms.Padding(0);
            this.btnLsUpdatePrice.Name = "btnLsUpdatePrice";
            this.btnLsUpdatePrice.Size = new System.Drawing.Size(130, 80);
            this.btnLsUpdatePrice.TabIndex = 284;
            this.btnLsUpdatePrice.Text = "临时改价";
            this.btnLsUpdatePrice.UseVisualStyleBackColor = false;
            this.btnLsUpdatePrice.Click += new System.EventHandler(this.btnLsUpdatePrice_Click);
            // 
            // BtnParamSet
            // 
            this.BtnParamSet.BackColor = System.Drawing.Color.Black;
            this.BtnParamSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnParamSet.Dock = System.Windows.Forms.DockStyle.Top;
            this.BtnParamSet.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.BtnParamSet.FlatAppearance.BorderSize = 0;
            this.BtnParamSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnParamSet.Font = new System.Drawing.Font("宋体", 15F);
            this.BtnParamSet.ForeColor = System.Drawing.Color.White;
            this.BtnParamSet.FunctionName = null;
            this.BtnParamSet.Location = new System.Drawing.Point(0, 0);
            this.BtnParamSet.Margin = new System.Windows.Forms.Padding(0);
            this.BtnParamSet.Name = "BtnParamSet";
            this.BtnParamSet.Size = new System.Drawing.Size(130, 80);
            this.BtnParamSet.TabIndex = 13;
            this.BtnParamSet.Text = "参数设置";
            this.BtnParamSet.UseVisualStyleBackColor = false;
            this.BtnParamSet.Click += new System.EventHandler(this.BtnParamSetClick);
            // 
            // btnDataSwap
            // 
            this.btnDataSwap.BackColor = System.Drawing.Color.Black;
            this.btnDataSwap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDataSwap.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnDataSwap.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDataSwap.FlatAppearance.BorderSize = 0;
            this.btnDataSwap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDataSwap.Font = new System.Drawing.Font("宋体", 15F);
            this.btnDataSwap.ForeColor = System.Drawing.Color.White;
            this.btnDataSwap.FunctionName = null;
            this.btnDataSwap.Location = new System.Drawing.Point(0, 81);
            this.btnDataSwap.Margin = new System.Windows.Forms.Padding(0);
            this.btnDataSwap.Name = "btnDataSwap";
            this.btnDataSwap.Size = new System.Drawing.Size(130, 80);
            this.btnDataSwap.TabIndex = 16;
            this.btnDataSwap.Text = "数据传输";
            this.btnDataSwap.UseVisualStyleBackColor = false;
            this.btnDataSwap.Click += new System.EventHandler(this.btnDataSwap_Click);
            // 
            // lblLine1
            // 
            this.lblLine1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine1.ForeColor = System.Drawing.Color.Black;
            this.lblLine1.Location = new System.Drawing.Point(0, 80);
            this.lblLine1.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(130, 1);
            this.lblLine1.TabIndex = 276;
            this.lblLine1.Text = "lblLine1";
            // 
            // lblLine2
            // 
            this.lblLine2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine2.ForeColor = System.Drawing.Color.Black;
            this.lblLine2.Location = new System.Drawing.Point(0, 161);
            this.lblLine2.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine2.Name = "lblLine2";
            this.lblLine2.Size = new System.Drawing.Size(130, 1);
            this.lblLine2.TabIndex = 277;
            this.lblLine2.Text = "lblLine2";
            // 
            // lblLine4
            // 
            this.lblLine4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine4.ForeColor = System.Drawing.Color.Black;
            this.lblLine4.Location = new System.Drawing.Point(0, 566);
            this.lblLine4.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine4.Name = "lblLine4";
            this.lblLine4.Size = new System.Drawing.Size(130, 1);
            this.lblLine4.TabIndex = 279;
            this.lblLine4.Text = "lblLine4";
            // 
            // BtnExitSystem
            // 
            this.BtnExitSystem.BackColor = System.Drawing.Color.Black;
            this.BtnExitSystem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnExitSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnExitSystem.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.BtnExitSystem.FlatAppearance.BorderSize = 0;
            this.BtnExitSystem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnExitSystem.Font = new System.Drawing.Font("宋体", 15F);
            this.BtnExitSystem.ForeColor = System.Drawing.Color.White;
            this.BtnExitSystem.FunctionName = null;
            this.BtnExitSystem.Location = new System.Drawing.Point(0, 486);
            this.BtnExitSystem.Margin = new System.Windows.Forms.Padding(0);
            this.BtnExitSystem.Name = "BtnExitSystem";
            this.BtnExitSystem.Size = new System.Drawing.Size(130, 80);
            this.BtnExitSystem.TabIndex = 14;
            this.BtnExitSystem.Text = "退出系统";
            this.BtnExitSystem.UseVisualStyleBackColor = false;
            this.BtnExitSystem.Click += new System.EventHandler(this.BtnExitSystemClick);
            // 
            // lblLine11
            // 
            this.lblLine11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine11.ForeColor = System.Drawing.Color.Black;
            this.lblLine11.Location = new System.Drawing.Point(0, 242);
            this.lblLine11.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine11.Name = "lblLine11";
            this.lblLine11.Size = new System.Drawing.Size(130, 1);
            this.lblLine11.TabIndex = 280;
            this.lblLine11.Text = "lblLine11";
            // 
            // BtnBarcodeParamSet
            // 
            this.BtnBarcodeParamSet.BackColor = System.Drawing.Color.Black;
            this.BtnBarcodeParamSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnBarcodeParamSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnBarcodeParamSet.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.BtnBarcodeParamSet.FlatAppearance.BorderSize = 0;
            this.BtnBarcodeParamSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnBarcodeParamSet.Font = new System.Drawing.Font("宋体", 15F);
            this.BtnBarcodeParamSet.ForeColor = System.Drawing.Color.White;
            this.BtnBarcodeParamSet.FunctionName = null;
            this.BtnBarcodeParamSet.Location = new System.Drawing.Point(0, 162);
            this.BtnBarcodeParamSet.Margin = new System.Windows.Forms.Padding(0);
            this.BtnBarcodeParamSet.Name = "BtnBarcodeParamSet";
            this.BtnBarcodeParamSet.Size = new System.Drawing.Size(130, 80);
            this.BtnBarcodeParamSet.TabIndex = 281;
            this.BtnBarcodeParamSet.Text = "商品设置";
            this.BtnBarcodeParamSet.UseVisualStyleBackColor = false;
            this.BtnBarcodeParamSet.Click += new System.EventHandler(this.BtnBarcodeParamSet_Click);
            // 
            // btnUpdatePrice
            // 
            this.btnUpdatePrice.BackColor = System.Drawing.Color.Black;
            this.btnUpdatePrice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnUpdatePrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnUpdatePrice.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnUpdatePrice.FlatAppearance.BorderSize = 0;
            this.btnUpdatePrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdatePrice.Font = new System.Drawing.Font("宋体", 15F);
            this.btnUpdatePrice.ForeColor = System.Drawing.Color.White;
            this.btnUpdatePrice.FunctionName = null;
            this.btnUpdatePrice.Location = new System.Drawing.Point(0, 243);
            this.btnUpdatePrice.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpdatePrice.Name = "btnUpdatePrice";
            this.btnUpdatePrice.Size = new System.Drawing.Size(130, 80);
            this.btnUpdatePrice.TabIndex = 282;
            this.btnUpdatePrice.Text = "永久改价";
            this.btnUpdatePrice.UseVisualStyleBackColor = false;
            this.btnUpdatePrice.Click += new System.EventHandler(this.btnUpdatePrice_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(0, 404);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 1);
            this.label2.TabIndex = 285;
            this.label2.Text = "label2";
            // 
            // lblVar
            // 
            this.lblVar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVar.BackColor = System.Drawing.Color.Black;
            this.lblVar.Font = new System.Drawing.Font("宋体", 11F);
            this.lblVar.ForeColor = System.Drawing.Color.White;
            this.lblVar.Location = new System.Drawing.Point(3, 607);
            this.lblVar.Name = "lblVar";
            this.lblVar.Size = new System.Drawing.Size(124, 80);
            this.lblVar.TabIndex = 3;
            this.lblVar.Text = "版本号";
            this.lblVar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVar.Click += new System.EventHandler(this.lblVar_Click);
            // 
            // lblLine12
            // 
            this.lblLine12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLine12.ForeColor = System.Drawing.Color.Black;
            this.lblLine12.Location = new System.Drawing.Point(0, 323);
            this.lblLine12.Margin = new System.Windows.Forms.Padding(0);
            this.lblLine12.Name = "lblLine12";
            this.lblLine12.Size = new System.Drawing.Size(130, 1);
            this.lblLine12.TabIndex = 283;
            this.lblLine12.Text = "lblLine12";
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 606);
            this.panel8.Margin = new System.Windows.Forms.Padding(0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(130, 1);
            this.panel8.TabIndex = 287;
            // 
            // panel7
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel7, 4);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(131, 687);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1235, 1);
            this.panel7.TabIndex = 23;
            // 
            // palVip
            // 
            this.palVip.Controls.Add(this.vidP);
            this.palVip.Location = new System.Drawing.Point(31, 813);
            this.palVip.Name = "palVip";
            this.palVip.Size = new System.Drawing.Size(300, 239);
            this.palVip.TabIndex = 2;
            this.palVip.Visible = false;
            // 
            // vidP
            // 
            this.vidP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vidP.Location = new System.Drawing.Point(0, 0);
            this.vidP.Margin = new System.Windows.Forms.Padding(0);
            this.vidP.Name = "vidP";
            this.vidP.Size = new System.Drawing.Size(300, 239);
            this.vidP.TabIndex = 2;
            this.vidP.Text = "videoSourcePlayer1";
            this.vidP.VideoSource = null;
            // 
            // cmbDiv
            // 
            this.cmbDiv.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbDiv.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbDiv.FormattingEnabled = true;
            this.cmbDiv.Location = new System.Drawing.Point(338, 829);
            this.cmbDiv.Name = "cmbDiv";
            this.cmbDiv.Size = new System.Drawing.Size(211, 21);
            this.cmbDiv.TabIndex = 142;
            this.cmbDiv.Visible = false;
            // 
            // FrmBarcodeMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.cmbDiv);
            this.Controls.Add(this.palVip);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBarcodeMain";
            this.Load += new System.EventHandler(this.FrmBarcodeMain_Load);
            this.Shown += new System.EventHandler(this.FrmBarcodeMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmBarcodeMain_KeyDown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.palTime.ResumeLayout(false);
            this.palTime.PerformLayout();
            this.palItemPage.ResumeLayout(false);
            this.palBoard.ResumeLayout(false);
            this.tlpItemPage.ResumeLayout(false);
            this.tlpItemPage.PerformLayout();
            this.palRight.ResumeLayout(false);
            this.tlpBodyParent.ResumeLayout(false);
            this.TableRightBody.ResumeLayout(false);
            this.palCate.ResumeLayout(false);
            this.tlpCate.ResumeLayout(false);
            this.tlpCate.PerformLayout();
            this.palItem.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.palPrice.ResumeLayout(false);
            this.palGuiLing.ResumeLayout(false);
            this.palPiZhong.ResumeLayout(false);
            this.palAmt.ResumeLayout(false);
            this.palLeftMenu.ResumeLayout(false);
            this.tlpLeftMenu.ResumeLayout(false);
            this.tlpLeftMenu.PerformLayout();
            this.palVip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
