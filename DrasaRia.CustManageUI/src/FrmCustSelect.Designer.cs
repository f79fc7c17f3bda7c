namespace DrasaRia.CustManageUI
{
    partial class FrmCustSelect
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picSetUp = new System.Windows.Forms.PictureBox();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.tabConttrol1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txtSearchCustCode = new System.Windows.Forms.TextBox();
            this.btnSearch = new DrasaRia.TControl.TButton();
            this.btnReadIC = new DrasaRia.TControl.TButton();
            this.btnOpenFace = new DrasaRia.TControl.TButton();
            this.btnTwoFace = new DrasaRia.TControl.TButton();
            this.btnClosediv = new DrasaRia.TControl.TButton();
            this.picAutomaticManual = new System.Windows.Forms.PictureBox();
            this.lblOnLine = new System.Windows.Forms.Label();
            this.lblOpenNoCardSelect = new System.Windows.Forms.Label();
            this.picHead = new System.Windows.Forms.PictureBox();
            this.picRefresh = new System.Windows.Forms.PictureBox();
            this.pnlDiv = new System.Windows.Forms.Panel();
            this.vidPlay = new AForge.Controls.VideoSourcePlayer();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCustCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblCustName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblMobile = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblGrade = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblTTLRecharge = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblttlOrgCzAmt = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblTTLPoint = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblCardCount = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblforegiftAmt = new System.Windows.Forms.Label();
            this.btnhandle = new DrasaRia.TControl.TButton();
            this.flpFunction = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_recharge = new DrasaRia.TControl.TButton();
            this.btnReturn = new DrasaRia.TControl.TButton();
            this.btnBuyTime = new DrasaRia.TControl.TButton();
            this.btnTimeQuery = new DrasaRia.TControl.TButton();
            this.btnBlanking = new DrasaRia.TControl.TButton();
            this.tBtnExItem = new DrasaRia.TControl.TButton();
            this.btnShoppingCardBuy = new DrasaRia.TControl.TButton();
            this.btnCouponBuy = new DrasaRia.TControl.TButton();
            this.btnChargeAccount = new DrasaRia.TControl.TButton();
            this.btnBalanceTransfer = new DrasaRia.TControl.TButton();
            this.btnMailing = new DrasaRia.TControl.TButton();
            this.btnPickUpParts = new DrasaRia.TControl.TButton();
            this.btnMakeCard = new DrasaRia.TControl.TButton();
            this.btnRepairCard = new DrasaRia.TControl.TButton();
            this.btnSalesLedger = new DrasaRia.TControl.TButton();
            this.btnCustProducts = new DrasaRia.TControl.TButton();
            this.palExItem = new System.Windows.Forms.Panel();
            this.BtnExchangePoint = new DrasaRia.TControl.UCButton();
            this.BtnExchangeItem = new DrasaRia.TControl.UCButton();
            this.btnSelect = new DrasaRia.TControl.TButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtSalesCustCode = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnSeleces = new DrasaRia.TControl.TButton();
            this.lblOnLines = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSelectClose = new DrasaRia.TControl.TButton();
            this.btnSelectOK = new DrasaRia.TControl.TButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnLastpage = new DrasaRia.TControl.TButton();
            this.txtPageIndex = new System.Windows.Forms.TextBox();
            this.btnNextpage = new DrasaRia.TControl.TButton();
            this.tiReadCard = new System.Windows.Forms.Timer(this.components);
            this.tiFace = new System.Windows.Forms.Timer(this.components);
            this.panelTop.SuspendLayout();
            this.tabConttrol1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlDiv.SuspendLayout();
            this.flpFunction.SuspendLayout();
            this.palExItem.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSetUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutomaticManual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblTitle);
            this.panelTop.Controls.Add(this.picSetUp);
            this.panelTop.Controls.Add(this.picClose);
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(117)))), ((int)(((byte)(182)))));
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1024, 50);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(15, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(200, 24);
            this.lblTitle.Text = "会员管理";
            // 
            // picSetUp
            // 
            this.picSetUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picSetUp.Location = new System.Drawing.Point(930, 10);
            this.picSetUp.Name = "picSetUp";
            this.picSetUp.Size = new System.Drawing.Size(30, 30);
            this.picSetUp.Click += new System.EventHandler(this.picSetUp_Click);
            // 
            // picClose
            // 
            this.picClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picClose.Location = new System.Drawing.Point(976, 10);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(30, 30);
            this.picClose.Click += new System.EventHandler(this.picClose_Click);
            // 
            // tabConttrol1
            // 
            this.tabConttrol1.Controls.Add(this.tabPage1);
            this.tabConttrol1.Controls.Add(this.tabPage2);
            this.tabConttrol1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabConttrol1.ItemSize = new System.Drawing.Size(108, 30);
            this.tabConttrol1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabConttrol1.Location = new System.Drawing.Point(0, 50);
            this.tabConttrol1.Name = "tabConttrol1";
            this.tabConttrol1.Size = new System.Drawing.Size(1024, 650);
            this.tabConttrol1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabConttrol1_Selecting);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtSearchCustCode);
            this.tabPage1.Controls.Add(this.btnSearch);
            this.tabPage1.Controls.Add(this.btnReadIC);
            this.tabPage1.Controls.Add(this.btnOpenFace);
            this.tabPage1.Controls.Add(this.btnTwoFace);
            this.tabPage1.Controls.Add(this.btnClosediv);
            this.tabPage1.Controls.Add(this.picAutomaticManual);
            this.tabPage1.Controls.Add(this.lblOnLine);
            this.tabPage1.Controls.Add(this.lblOpenNoCardSelect);
            this.tabPage1.Controls.Add(this.picHead);
            this.tabPage1.Controls.Add(this.picRefresh);
            this.tabPage1.Controls.Add(this.pnlDiv);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.lblCustCode);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.lblCustName);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.lblMobile);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.lblGrade);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.lblEndDate);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.lblTTLRecharge);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.lblttlOrgCzAmt);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.lblTTLPoint);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.lblCardCount);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.lblforegiftAmt);
            this.tabPage1.Controls.Add(this.btnhandle);
            this.tabPage1.Controls.Add(this.flpFunction);
            this.tabPage1.Controls.Add(this.palExItem);
            this.tabPage1.Controls.Add(this.btnSelect);
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1016, 612);
            this.tabPage1.Text = "会员查询";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Controls.Add(this.panel4);
            this.tabPage2.Controls.Add(this.tableLayoutPanel1);
            this.tabPage2.Controls.Add(this.panel5);
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Location = new System.Drawing.Point(4, 34);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1016, 612);
            this.tabPage2.Text = "会员选择";
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // txtSearchCustCode
            // 
            this.txtSearchCustCode.Font = new System.Drawing.Font("宋体", 15F);
            this.txtSearchCustCode.Location = new System.Drawing.Point(20, 15);
            this.txtSearchCustCode.Name = "txtSearchCustCode";
            this.txtSearchCustCode.Size = new System.Drawing.Size(360, 30);
            this.txtSearchCustCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSearchCustCode_KeyUp);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSearch.Location = new System.Drawing.Point(390, 12);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 36);
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnReadIC
            // 
            this.btnReadIC.BackColor = System.Drawing.Color.White;
            this.btnReadIC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReadIC.Font = new System.Drawing.Font("宋体", 11F);
            this.btnReadIC.Location = new System.Drawing.Point(490, 12);
            this.btnReadIC.Name = "btnReadIC";
            this.btnReadIC.Size = new System.Drawing.Size(90, 36);
            this.btnReadIC.Text = "读卡";
            this.btnReadIC.UseVisualStyleBackColor = false;
            this.btnReadIC.Click += new System.EventHandler(this.btnReadIC_Click);
            this.btnReadIC.MouseHover += new System.EventHandler(this.btnReadIC_MouseHover);
            // 
            // btnOpenFace
            // 
            this.btnOpenFace.Visible = false;
            this.btnOpenFace.BackColor = System.Drawing.Color.White;
            this.btnOpenFace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenFace.Font = new System.Drawing.Font("宋体", 11F);
            this.btnOpenFace.Location = new System.Drawing.Point(590, 12);
            this.btnOpenFace.Name = "btnOpenFace";
            this.btnOpenFace.Size = new System.Drawing.Size(100, 36);
            this.btnOpenFace.Text = "人脸识别";
            this.btnOpenFace.UseVisualStyleBackColor = false;
            this.btnOpenFace.Click += new System.EventHandler(this.btnOpenFace_Click);
            // 
            // btnTwoFace
            // 
            this.btnTwoFace.Visible = false;
            this.btnTwoFace.BackColor = System.Drawing.Color.White;
            this.btnTwoFace.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTwoFace.Font = new System.Drawing.Font("宋体", 11F);
            this.btnTwoFace.Location = new System.Drawing.Point(700, 12);
            this.btnTwoFace.Name = "btnTwoFace";
            this.btnTwoFace.Size = new System.Drawing.Size(100, 36);
            this.btnTwoFace.Text = "副屏识别";
            this.btnTwoFace.UseVisualStyleBackColor = false;
            this.btnTwoFace.Click += new System.EventHandler(this.btnTwoFace_Click);
            // 
            // btnClosediv
            // 
            this.btnClosediv.Visible = false;
            this.btnClosediv.BackColor = System.Drawing.Color.White;
            this.btnClosediv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClosediv.Font = new System.Drawing.Font("宋体", 11F);
            this.btnClosediv.Location = new System.Drawing.Point(810, 12);
            this.btnClosediv.Name = "btnClosediv";
            this.btnClosediv.Size = new System.Drawing.Size(100, 36);
            this.btnClosediv.Text = "关闭识别";
            this.btnClosediv.UseVisualStyleBackColor = false;
            this.btnClosediv.Click += new System.EventHandler(this.btnClosediv_Click);
            // 
            // picAutomaticManual
            // 
            this.picAutomaticManual.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picAutomaticManual.Location = new System.Drawing.Point(930, 14);
            this.picAutomaticManual.Name = "picAutomaticManual";
            this.picAutomaticManual.Size = new System.Drawing.Size(60, 30);
            this.picAutomaticManual.Click += new System.EventHandler(this.picAutomaticManual_Click);
            this.picAutomaticManual.MouseHover += new System.EventHandler(this.picAutomaticManual_MouseHover);
            // 
            // lblOnLine
            // 
            this.lblOnLine.ForeColor = System.Drawing.Color.Red;
            this.lblOnLine.Location = new System.Drawing.Point(20, 52);
            this.lblOnLine.Name = "lblOnLine";
            this.lblOnLine.Size = new System.Drawing.Size(560, 20);
            // 
            // lblOpenNoCardSelect
            // 
            this.lblOpenNoCardSelect.ForeColor = System.Drawing.Color.Red;
            this.lblOpenNoCardSelect.Visible = false;
            this.lblOpenNoCardSelect.Location = new System.Drawing.Point(590, 52);
            this.lblOpenNoCardSelect.Name = "lblOpenNoCardSelect";
            this.lblOpenNoCardSelect.Size = new System.Drawing.Size(300, 20);
            this.lblOpenNoCardSelect.Text = "已开启禁止手工输入会员";
            // 
            // picHead
            // 
            this.picHead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picHead.Location = new System.Drawing.Point(20, 80);
            this.picHead.Name = "picHead";
            this.picHead.Size = new System.Drawing.Size(120, 160);
            this.picHead.DoubleClick += new System.EventHandler(this.picHead_DoubleClick);
            // 
            // picRefresh
            // 
            this.picRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRefresh.Location = new System.Drawing.Point(20, 245);
            this.picRefresh.Name = "picRefresh";
            this.picRefresh.Size = new System.Drawing.Size(120, 20);
            this.picRefresh.Click += new System.EventHandler(this.picRefresh_Click);
            // 
            // pnlDiv
            // 
            this.pnlDiv.Controls.Add(this.vidPlay);
            this.pnlDiv.Visible = false;
            this.pnlDiv.Location = new System.Drawing.Point(0, 198);
            this.pnlDiv.Name = "pnlDiv";
            this.pnlDiv.Size = new System.Drawing.Size(300, 300);
            // 
            // vidPlay
            // 
            this.vidPlay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vidPlay.VideoSource = null;
            this.vidPlay.Location = new System.Drawing.Point(0, 0);
            this.vidPlay.Name = "vidPlay";
            this.vidPlay.Size = new System.Drawing.Size(300, 300);
            this.vidPlay.NewFrame += new AForge.Controls.VideoSourcePlayer.NewFrameHandler(this.vidPlay_NewFrame);
            // 
            // label1
            // 
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Location = new System.Drawing.Point(160, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 24);
            this.label1.Text = "卡号:";
            // 
            // lblCustCode
            // 
            this.lblCustCode.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCustCode.Location = new System.Drawing.Point(275, 80);
            this.lblCustCode.Name = "lblCustCode";
            this.lblCustCode.Size = new System.Drawing.Size(300, 24);
            // 
            // label2
            // 
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Location = new System.Drawing.Point(160, 110);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 24);
            this.label2.Text = "姓名:";
            // 
            // lblCustName
            // 
            this.lblCustName.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCustName.Location = new System.Drawing.Point(275, 110);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(300, 24);
            // 
            // label3
            // 
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Location = new System.Drawing.Point(160, 140);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 24);
            this.label3.Text = "手机:";
            // 
            // lblMobile
            // 
            this.lblMobile.Font = new System.Drawing.Font("宋体", 12F);
            this.lblMobile.Location = new System.Drawing.Point(275, 140);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(300, 24);
            // 
            // label4
            // 
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.Location = new System.Drawing.Point(160, 170);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 24);
            this.label4.Text = "级别:";
            // 
            // lblGrade
            // 
            this.lblGrade.Font = new System.Drawing.Font("宋体", 12F);
            this.lblGrade.Location = new System.Drawing.Point(275, 170);
            this.lblGrade.Name = "lblGrade";
            this.lblGrade.Size = new System.Drawing.Size(300, 24);
            // 
            // label5
            // 
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Location = new System.Drawing.Point(160, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 24);
            this.label5.Text = "有效期至:";
            // 
            // lblEndDate
            // 
            this.lblEndDate.Font = new System.Drawing.Font("宋体", 12F);
            this.lblEndDate.Location = new System.Drawing.Point(275, 200);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(300, 24);
            // 
            // label6
            // 
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.Location = new System.Drawing.Point(160, 230);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 24);
            this.label6.Text = "储值余额:";
            // 
            // lblTTLRecharge
            // 
            this.lblTTLRecharge.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTTLRecharge.Location = new System.Drawing.Point(275, 230);
            this.lblTTLRecharge.Name = "lblTTLRecharge";
            this.lblTTLRecharge.Size = new System.Drawing.Size(300, 24);
            // 
            // label7
            // 
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Location = new System.Drawing.Point(160, 260);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 24);
            this.label7.Text = "原充(赠送):";
            // 
            // lblttlOrgCzAmt
            // 
            this.lblttlOrgCzAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.lblttlOrgCzAmt.Location = new System.Drawing.Point(275, 260);
            this.lblttlOrgCzAmt.Name = "lblttlOrgCzAmt";
            this.lblttlOrgCzAmt.Size = new System.Drawing.Size(300, 24);
            // 
            // label8
            // 
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Location = new System.Drawing.Point(160, 290);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 24);
            this.label8.Text = "积分:";
            // 
            // lblTTLPoint
            // 
            this.lblTTLPoint.Font = new System.Drawing.Font("宋体", 12F);
            this.lblTTLPoint.Location = new System.Drawing.Point(275, 290);
            this.lblTTLPoint.Name = "lblTTLPoint";
            this.lblTTLPoint.Size = new System.Drawing.Size(300, 24);
            // 
            // label9
            // 
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label9.Location = new System.Drawing.Point(160, 320);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 24);
            this.label9.Text = "储值卡:";
            // 
            // lblCardCount
            // 
            this.lblCardCount.Font = new System.Drawing.Font("宋体", 12F);
            this.lblCardCount.Location = new System.Drawing.Point(275, 320);
            this.lblCardCount.Name = "lblCardCount";
            this.lblCardCount.Size = new System.Drawing.Size(300, 24);
            // 
            // label16
            // 
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label16.Visible = false;
            this.label16.Location = new System.Drawing.Point(160, 350);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 24);
            this.label16.Text = "储值金:";
            // 
            // lblforegiftAmt
            // 
            this.lblforegiftAmt.Visible = false;
            this.lblforegiftAmt.Location = new System.Drawing.Point(275, 350);
            this.lblforegiftAmt.Name = "lblforegiftAmt";
            this.lblforegiftAmt.Size = new System.Drawing.Size(120, 24);
            // 
            // btnhandle
            // 
            this.btnhandle.Tag = "2";
            this.btnhandle.Visible = false;
            this.btnhandle.BackColor = System.Drawing.Color.White;
            this.btnhandle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnhandle.Font = new System.Drawing.Font("宋体", 11F);
            this.btnhandle.Location = new System.Drawing.Point(400, 346);
            this.btnhandle.Name = "btnhandle";
            this.btnhandle.Size = new System.Drawing.Size(80, 30);
            this.btnhandle.Text = "缴费";
            this.btnhandle.UseVisualStyleBackColor = false;
            this.btnhandle.Click += new System.EventHandler(this.btnhandle_Click);
            // 
            // flpFunction
            // 
            this.flpFunction.Controls.Add(this.btn_recharge);
            this.flpFunction.Controls.Add(this.btnReturn);
            this.flpFunction.Controls.Add(this.btnBuyTime);
            this.flpFunction.Controls.Add(this.btnTimeQuery);
            this.flpFunction.Controls.Add(this.btnBlanking);
            this.flpFunction.Controls.Add(this.tBtnExItem);
            this.flpFunction.Controls.Add(this.btnShoppingCardBuy);
            this.flpFunction.Controls.Add(this.btnCouponBuy);
            this.flpFunction.Controls.Add(this.btnChargeAccount);
            this.flpFunction.Controls.Add(this.btnBalanceTransfer);
            this.flpFunction.Controls.Add(this.btnMailing);
            this.flpFunction.Controls.Add(this.btnPickUpParts);
            this.flpFunction.Controls.Add(this.btnMakeCard);
            this.flpFunction.Controls.Add(this.btnRepairCard);
            this.flpFunction.Controls.Add(this.btnSalesLedger);
            this.flpFunction.Controls.Add(this.btnCustProducts);
            this.flpFunction.Location = new System.Drawing.Point(600, 80);
            this.flpFunction.Name = "flpFunction";
            this.flpFunction.Size = new System.Drawing.Size(400, 430);
            // 
            // btn_recharge
            // 
            this.btn_recharge.BackColor = System.Drawing.Color.White;
            this.btn_recharge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_recharge.Font = new System.Drawing.Font("宋体", 11F);
            this.btn_recharge.Location = new System.Drawing.Point(0, 0);
            this.btn_recharge.Name = "btn_recharge";
            this.btn_recharge.Size = new System.Drawing.Size(120, 45);
            this.btn_recharge.Text = "充值";
            this.btn_recharge.UseVisualStyleBackColor = false;
            this.btn_recharge.Click += new System.EventHandler(this.btn_recharge_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = System.Drawing.Color.White;
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturn.Font = new System.Drawing.Font("宋体", 11F);
            this.btnReturn.Location = new System.Drawing.Point(0, 0);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(120, 45);
            this.btnReturn.Text = "退充值";
            this.btnReturn.UseVisualStyleBackColor = false;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnBuyTime
            // 
            this.btnBuyTime.BackColor = System.Drawing.Color.White;
            this.btnBuyTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBuyTime.Font = new System.Drawing.Font("宋体", 11F);
            this.btnBuyTime.Location = new System.Drawing.Point(0, 0);
            this.btnBuyTime.Name = "btnBuyTime";
            this.btnBuyTime.Size = new System.Drawing.Size(120, 45);
            this.btnBuyTime.Text = "购买次卡";
            this.btnBuyTime.UseVisualStyleBackColor = false;
            this.btnBuyTime.Click += new System.EventHandler(this.btnBuyTime_Click);
            // 
            // btnTimeQuery
            // 
            this.btnTimeQuery.BackColor = System.Drawing.Color.White;
            this.btnTimeQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTimeQuery.Font = new System.Drawing.Font("宋体", 11F);
            this.btnTimeQuery.Location = new System.Drawing.Point(0, 0);
            this.btnTimeQuery.Name = "btnTimeQuery";
            this.btnTimeQuery.Size = new System.Drawing.Size(120, 45);
            this.btnTimeQuery.Text = "次卡消费";
            this.btnTimeQuery.UseVisualStyleBackColor = false;
            this.btnTimeQuery.Click += new System.EventHandler(this.btnTimeQuery_Click);
            // 
            // btnBlanking
            // 
            this.btnBlanking.BackColor = System.Drawing.Color.White;
            this.btnBlanking.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBlanking.Font = new System.Drawing.Font("宋体", 11F);
            this.btnBlanking.Location = new System.Drawing.Point(0, 0);
            this.btnBlanking.Name = "btnBlanking";
            this.btnBlanking.Size = new System.Drawing.Size(120, 45);
            this.btnBlanking.Text = "积分冲减";
            this.btnBlanking.UseVisualStyleBackColor = false;
            this.btnBlanking.Click += new System.EventHandler(this.btnBlanking_Click);
            // 
            // tBtnExItem
            // 
            this.tBtnExItem.BackColor = System.Drawing.Color.White;
            this.tBtnExItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tBtnExItem.Font = new System.Drawing.Font("宋体", 11F);
            this.tBtnExItem.Location = new System.Drawing.Point(0, 0);
            this.tBtnExItem.Name = "tBtnExItem";
            this.tBtnExItem.Size = new System.Drawing.Size(120, 45);
            this.tBtnExItem.Text = "积分兑换";
            this.tBtnExItem.UseVisualStyleBackColor = false;
            this.tBtnExItem.Click += new System.EventHandler(this.tBtnExItem_Click);
            // 
            // btnShoppingCardBuy
            // 
            this.btnShoppingCardBuy.BackColor = System.Drawing.Color.White;
            this.btnShoppingCardBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShoppingCardBuy.Font = new System.Drawing.Font("宋体", 11F);
            this.btnShoppingCardBuy.Location = new System.Drawing.Point(0, 0);
            this.btnShoppingCardBuy.Name = "btnShoppingCardBuy";
            this.btnShoppingCardBuy.Size = new System.Drawing.Size(120, 45);
            this.btnShoppingCardBuy.Text = "储值卡购买";
            this.btnShoppingCardBuy.UseVisualStyleBackColor = false;
            this.btnShoppingCardBuy.Click += new System.EventHandler(this.btnShoppingCardBuy_Click);
            // 
            // btnCouponBuy
            // 
            this.btnCouponBuy.BackColor = System.Drawing.Color.White;
            this.btnCouponBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCouponBuy.Font = new System.Drawing.Font("宋体", 11F);
            this.btnCouponBuy.Location = new System.Drawing.Point(0, 0);
            this.btnCouponBuy.Name = "btnCouponBuy";
            this.btnCouponBuy.Size = new System.Drawing.Size(120, 45);
            this.btnCouponBuy.Text = "储值券购买";
            this.btnCouponBuy.UseVisualStyleBackColor = false;
            this.btnCouponBuy.Click += new System.EventHandler(this.btnCouponBuy_Click);
            // 
            // btnChargeAccount
            // 
            this.btnChargeAccount.BackColor = System.Drawing.Color.White;
            this.btnChargeAccount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChargeAccount.Font = new System.Drawing.Font("宋体", 11F);
            this.btnChargeAccount.Location = new System.Drawing.Point(0, 0);
            this.btnChargeAccount.Name = "btnChargeAccount";
            this.btnChargeAccount.Size = new System.Drawing.Size(120, 45);
            this.btnChargeAccount.Text = "挂账查询";
            this.btnChargeAccount.UseVisualStyleBackColor = false;
            // 
            // btnBalanceTransfer
            // 
            this.btnBalanceTransfer.BackColor = System.Drawing.Color.White;
            this.btnBalanceTransfer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBalanceTransfer.Font = new System.Drawing.Font("宋体", 11F);
            this.btnBalanceTransfer.Location = new System.Drawing.Point(0, 0);
            this.btnBalanceTransfer.Name = "btnBalanceTransfer";
            this.btnBalanceTransfer.Size = new System.Drawing.Size(120, 45);
            this.btnBalanceTransfer.Text = "余额转入";
            this.btnBalanceTransfer.UseVisualStyleBackColor = false;
            this.btnBalanceTransfer.Click += new System.EventHandler(this.btnBalanceTransfer_Click);
            // 
            // btnMailing
            // 
            this.btnMailing.BackColor = System.Drawing.Color.White;
            this.btnMailing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMailing.Font = new System.Drawing.Font("宋体", 11F);
            this.btnMailing.Location = new System.Drawing.Point(0, 0);
            this.btnMailing.Name = "btnMailing";
            this.btnMailing.Size = new System.Drawing.Size(120, 45);
            this.btnMailing.Text = "寄存";
            this.btnMailing.UseVisualStyleBackColor = false;
            this.btnMailing.Click += new System.EventHandler(this.btnMailing_Click);
            // 
            // btnPickUpParts
            // 
            this.btnPickUpParts.BackColor = System.Drawing.Color.White;
            this.btnPickUpParts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPickUpParts.Font = new System.Drawing.Font("宋体", 11F);
            this.btnPickUpParts.Location = new System.Drawing.Point(0, 0);
            this.btnPickUpParts.Name = "btnPickUpParts";
            this.btnPickUpParts.Size = new System.Drawing.Size(120, 45);
            this.btnPickUpParts.Text = "取件";
            this.btnPickUpParts.UseVisualStyleBackColor = false;
            this.btnPickUpParts.Click += new System.EventHandler(this.btnPickUpParts_Click);
            // 
            // btnMakeCard
            // 
            this.btnMakeCard.BackColor = System.Drawing.Color.White;
            this.btnMakeCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMakeCard.Font = new System.Drawing.Font("宋体", 11F);
            this.btnMakeCard.Location = new System.Drawing.Point(0, 0);
            this.btnMakeCard.Name = "btnMakeCard";
            this.btnMakeCard.Size = new System.Drawing.Size(120, 45);
            this.btnMakeCard.Text = "制卡";
            this.btnMakeCard.UseVisualStyleBackColor = false;
            this.btnMakeCard.Click += new System.EventHandler(this.btnMakeCard_Click);
            // 
            // btnRepairCard
            // 
            this.btnRepairCard.BackColor = System.Drawing.Color.White;
            this.btnRepairCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRepairCard.Font = new System.Drawing.Font("宋体", 11F);
            this.btnRepairCard.Location = new System.Drawing.Point(0, 0);
            this.btnRepairCard.Name = "btnRepairCard";
            this.btnRepairCard.Size = new System.Drawing.Size(120, 45);
            this.btnRepairCard.Text = "补卡";
            this.btnRepairCard.UseVisualStyleBackColor = false;
            this.btnRepairCard.Click += new System.EventHandler(this.btnRepairCard_Click);
            // 
            // btnSalesLedger
            // 
            this.btnSalesLedger.BackColor = System.Drawing.Color.White;
            this.btnSalesLedger.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSalesLedger.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSalesLedger.Location = new System.Drawing.Point(0, 0);
            this.btnSalesLedger.Name = "btnSalesLedger";
            this.btnSalesLedger.Size = new System.Drawing.Size(120, 45);
            this.btnSalesLedger.Text = "消费记录";
            this.btnSalesLedger.UseVisualStyleBackColor = false;
            this.btnSalesLedger.Click += new System.EventHandler(this.btnSalesLedger_Click);
            // 
            // btnCustProducts
            // 
            this.btnCustProducts.BackColor = System.Drawing.Color.White;
            this.btnCustProducts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCustProducts.Font = new System.Drawing.Font("宋体", 11F);
            this.btnCustProducts.Location = new System.Drawing.Point(0, 0);
            this.btnCustProducts.Name = "btnCustProducts";
            this.btnCustProducts.Size = new System.Drawing.Size(120, 45);
            this.btnCustProducts.Text = "购买记录";
            this.btnCustProducts.UseVisualStyleBackColor = false;
            this.btnCustProducts.Click += new System.EventHandler(this.btnCustProducts_Click);
            // 
            // palExItem
            // 
            this.palExItem.Controls.Add(this.BtnExchangePoint);
            this.palExItem.Controls.Add(this.BtnExchangeItem);
            this.palExItem.Visible = false;
            this.palExItem.Location = new System.Drawing.Point(600, 515);
            this.palExItem.Name = "palExItem";
            this.palExItem.Size = new System.Drawing.Size(400, 50);
            // 
            // BtnExchangePoint
            // 
            this.BtnExchangePoint.BtnText = "积分兑换";
            this.BtnExchangePoint.Location = new System.Drawing.Point(0, 5);
            this.BtnExchangePoint.Name = "BtnExchangePoint";
            this.BtnExchangePoint.Size = new System.Drawing.Size(190, 40);
            this.BtnExchangePoint.BtnClick += new System.EventHandler(this.BtnExchangePoint_BtnClick);
            // 
            // BtnExchangeItem
            // 
            this.BtnExchangeItem.BtnText = "兑换核销";
            this.BtnExchangeItem.Location = new System.Drawing.Point(200, 5);
            this.BtnExchangeItem.Name = "BtnExchangeItem";
            this.BtnExchangeItem.Size = new System.Drawing.Size(190, 40);
            this.BtnExchangeItem.BtnClick += new System.EventHandler(this.BtnExchangeItem_BtnClick);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.White;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSelect.Location = new System.Drawing.Point(160, 520);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(200, 50);
            this.btnSelect.Text = "选择会员(Enter)";
            this.btnSelect.UseVisualStyleBackColor = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtSalesCustCode);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.btnSeleces);
            this.panel3.Controls.Add(this.lblOnLines);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1016, 50);
            this.panel3.Click += new System.EventHandler(this.panel3_Click);
            // 
            // txtSalesCustCode
            // 
            this.txtSalesCustCode.Font = new System.Drawing.Font("宋体", 15F);
            this.txtSalesCustCode.Location = new System.Drawing.Point(20, 10);
            this.txtSalesCustCode.Name = "txtSalesCustCode";
            this.txtSalesCustCode.Size = new System.Drawing.Size(360, 30);
            this.txtSalesCustCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSalesCustCode_KeyDown);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Location = new System.Drawing.Point(385, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(26, 26);
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // btnSeleces
            // 
            this.btnSeleces.BackColor = System.Drawing.Color.White;
            this.btnSeleces.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSeleces.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSeleces.Location = new System.Drawing.Point(420, 7);
            this.btnSeleces.Name = "btnSeleces";
            this.btnSeleces.Size = new System.Drawing.Size(90, 36);
            this.btnSeleces.Text = "查询";
            this.btnSeleces.UseVisualStyleBackColor = false;
            this.btnSeleces.Click += new System.EventHandler(this.btnSeleces_Click);
            // 
            // lblOnLines
            // 
            this.lblOnLines.ForeColor = System.Drawing.Color.Red;
            this.lblOnLines.Location = new System.Drawing.Point(520, 15);
            this.lblOnLines.Name = "lblOnLines";
            this.lblOnLines.Size = new System.Drawing.Size(480, 20);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSelectClose);
            this.panel4.Controls.Add(this.btnSelectOK);
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Visible = false;
            this.panel4.Location = new System.Drawing.Point(20, 50);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 50);
            // 
            // btnSelectClose
            // 
            this.btnSelectClose.BackColor = System.Drawing.Color.White;
            this.btnSelectClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectClose.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSelectClose.Location = new System.Drawing.Point(5, 5);
            this.btnSelectClose.Name = "btnSelectClose";
            this.btnSelectClose.Size = new System.Drawing.Size(90, 38);
            this.btnSelectClose.Text = "清空";
            this.btnSelectClose.UseVisualStyleBackColor = false;
            this.btnSelectClose.Click += new System.EventHandler(this.btnSelectClose_Click);
            // 
            // btnSelectOK
            // 
            this.btnSelectOK.BackColor = System.Drawing.Color.White;
            this.btnSelectOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectOK.Font = new System.Drawing.Font("宋体", 11F);
            this.btnSelectOK.Location = new System.Drawing.Point(103, 5);
            this.btnSelectOK.Name = "btnSelectOK";
            this.btnSelectOK.Size = new System.Drawing.Size(90, 38);
            this.btnSelectOK.Text = "查询";
            this.btnSelectOK.UseVisualStyleBackColor = false;
            this.btnSelectOK.Click += new System.EventHandler(this.btnSelectOK_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1016, 502);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnLastpage);
            this.panel5.Controls.Add(this.txtPageIndex);
            this.panel5.Controls.Add(this.btnNextpage);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 552);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1016, 60);
            // 
            // btnLastpage
            // 
            this.btnLastpage.BackColor = System.Drawing.Color.White;
            this.btnLastpage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastpage.Font = new System.Drawing.Font("宋体", 11F);
            this.btnLastpage.Location = new System.Drawing.Point(330, 10);
            this.btnLastpage.Name = "btnLastpage";
            this.btnLastpage.Size = new System.Drawing.Size(100, 40);
            this.btnLastpage.Text = "上一页";
            this.btnLastpage.UseVisualStyleBackColor = false;
            this.btnLastpage.Click += new System.EventHandler(this.btnLastpage_Click);
            // 
            // txtPageIndex
            // 
            this.txtPageIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtPageIndex.Location = new System.Drawing.Point(450, 15);
            this.txtPageIndex.Name = "txtPageIndex";
            this.txtPageIndex.Size = new System.Drawing.Size(100, 30);
            this.txtPageIndex.Text = "1";
            this.txtPageIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPageIndex_KeyDown);
            this.txtPageIndex.TextChanged += new System.EventHandler(this.txtPageIndex_TextChanged);
            this.txtPageIndex.Click += new System.EventHandler(this.txtPageIndex_Click);
            // 
            // btnNextpage
            // 
            this.btnNextpage.BackColor = System.Drawing.Color.White;
            this.btnNextpage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextpage.Font = new System.Drawing.Font("宋体", 11F);
            this.btnNextpage.Location = new System.Drawing.Point(570, 10);
            this.btnNextpage.Name = "btnNextpage";
            this.btnNextpage.Size = new System.Drawing.Size(100, 40);
            this.btnNextpage.Text = "下一页";
            this.btnNextpage.UseVisualStyleBackColor = false;
            this.btnNextpage.Click += new System.EventHandler(this.btnNextpage_Click);
            // 
            // tiReadCard
            // 
            this.tiReadCard.Interval = 1000;
            this.tiReadCard.Tick += new System.EventHandler(this.tiReadCard_Tick);
            // 
            // tiFace
            // 
            this.tiFace.Interval = 30;
            this.tiFace.Tick += new System.EventHandler(this.tiFace_Tick);
            // 
            // FrmCustSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.tabConttrol1);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmCustSelect";
            this.ShowInTaskbar = false;
            this.Text = "会员管理";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCustSelect_FormClosed);
            this.Load += new System.EventHandler(this.FrmCustSelect_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCustSelect_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picSetUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picAutomaticManual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHead)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tabConttrol1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.pnlDiv.ResumeLayout(false);
            this.pnlDiv.PerformLayout();
            this.flpFunction.ResumeLayout(false);
            this.flpFunction.PerformLayout();
            this.palExItem.ResumeLayout(false);
            this.palExItem.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picSetUp;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.TabControl tabConttrol1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtSearchCustCode;
        private DrasaRia.TControl.TButton btnSearch;
        private DrasaRia.TControl.TButton btnReadIC;
        private DrasaRia.TControl.TButton btnOpenFace;
        private DrasaRia.TControl.TButton btnTwoFace;
        private DrasaRia.TControl.TButton btnClosediv;
        private System.Windows.Forms.PictureBox picAutomaticManual;
        private System.Windows.Forms.Label lblOnLine;
        private System.Windows.Forms.Label lblOpenNoCardSelect;
        private System.Windows.Forms.PictureBox picHead;
        private System.Windows.Forms.PictureBox picRefresh;
        private System.Windows.Forms.Panel pnlDiv;
        private AForge.Controls.VideoSourcePlayer vidPlay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCustCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblMobile;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblGrade;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTTLRecharge;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblttlOrgCzAmt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTTLPoint;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblCardCount;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblforegiftAmt;
        private DrasaRia.TControl.TButton btnhandle;
        private System.Windows.Forms.FlowLayoutPanel flpFunction;
        private DrasaRia.TControl.TButton btn_recharge;
        private DrasaRia.TControl.TButton btnReturn;
        private DrasaRia.TControl.TButton btnBuyTime;
        private DrasaRia.TControl.TButton btnTimeQuery;
        private DrasaRia.TControl.TButton btnBlanking;
        private DrasaRia.TControl.TButton tBtnExItem;
        private DrasaRia.TControl.TButton btnShoppingCardBuy;
        private DrasaRia.TControl.TButton btnCouponBuy;
        private DrasaRia.TControl.TButton btnChargeAccount;
        private DrasaRia.TControl.TButton btnBalanceTransfer;
        private DrasaRia.TControl.TButton btnMailing;
        private DrasaRia.TControl.TButton btnPickUpParts;
        private DrasaRia.TControl.TButton btnMakeCard;
        private DrasaRia.TControl.TButton btnRepairCard;
        private DrasaRia.TControl.TButton btnSalesLedger;
        private DrasaRia.TControl.TButton btnCustProducts;
        private System.Windows.Forms.Panel palExItem;
        private DrasaRia.TControl.UCButton BtnExchangePoint;
        private DrasaRia.TControl.UCButton BtnExchangeItem;
        private DrasaRia.TControl.TButton btnSelect;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox txtSalesCustCode;
        private System.Windows.Forms.PictureBox pictureBox2;
        private DrasaRia.TControl.TButton btnSeleces;
        private System.Windows.Forms.Label lblOnLines;
        private System.Windows.Forms.Panel panel4;
        private DrasaRia.TControl.TButton btnSelectClose;
        private DrasaRia.TControl.TButton btnSelectOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel5;
        private DrasaRia.TControl.TButton btnLastpage;
        private System.Windows.Forms.TextBox txtPageIndex;
        private DrasaRia.TControl.TButton btnNextpage;
        private System.Windows.Forms.Timer tiReadCard;
        private System.Windows.Forms.Timer tiFace;
    }
}
