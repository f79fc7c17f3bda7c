using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmAutoMain : BaseForm
    {
        #region 窗体布局
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pHeader = new Panel();
            this.pnlLogon = new Panel();
            this.lblStore = new Label();
            this.lblVersion = new Label();
            this.lblTime = new Label();
            this.pnlColose = new Panel();
            this.pLeft = new Panel();
            this.pnlLeft = new Panel();
            this.pnlLeftAD = new Panel();
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.ptnIamge = new PictureBox();
            this.pAdLeft = new Panel();
            this.pictureBox1 = new PictureBox();
            this.lblLeftText = new Label();
            this.lblText = new Label();
            this.tableLayoutLeft = new TableLayoutPanel();
            this.pnlCall = new Panel();
            this.pnlCall1 = new Panel();
            this.lblCall = new Label();
            this.pnlInput = new Panel();
            this.pnlInput1 = new Panel();
            this.lblInput = new Label();
            this.pnlVip = new Panel();
            this.pnlVip1 = new Panel();
            this.lblVip = new Label();
            this.pnlVipPay = new Panel();
            this.pnlVipPay1 = new Panel();
            this.lblVipPay = new Label();
            this.pnlOpenDoor = new Panel();
            this.pnlOpenDoor1 = new Panel();
            this.lblOpenDoor = new Label();
            this.pnlPay = new Panel();
            this.pnlPay1 = new Panel();
            this.lblPay = new Label();
            this.pnlLowright = new Panel();
            this.ucAutoItemList1 = new UCAutoNewItemList();
            this.ucAutoItem1 = new UCAutoNewItem(this.ucAutoItemList1);
            this.pnlPage = new Panel();
            this.picUP = new PictureBox();
            this.picDown = new PictureBox();
            this.pnlPage1 = new Panel();
            this.lblNum = new Label();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.lblTTLQty = new Label();
            this.label3 = new Label();
            this.lblTTLAmt = new Label();
            this.lblDiscount = new Label();
            this.lblTextName = new Label();
            this.pictureBox2 = new PictureBox();
            this.pictureBox3 = new PictureBox();
            this.txtItemCode = new TextBox();
            this.txtTemp = new TextBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timerImgLoop = new System.Windows.Forms.Timer(this.components);
            this.timerVoice = new System.Windows.Forms.Timer(this.components);
            this.pHeader.SuspendLayout();
            this.pnlLogon.SuspendLayout();
            this.pnlColose.SuspendLayout();
            this.pLeft.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlLeftAD.SuspendLayout();
            this.pAdLeft.SuspendLayout();
            this.tableLayoutLeft.SuspendLayout();
            this.pnlCall.SuspendLayout();
            this.pnlCall1.SuspendLayout();
            this.pnlInput.SuspendLayout();
            this.pnlInput1.SuspendLayout();
            this.pnlVip.SuspendLayout();
            this.pnlVip1.SuspendLayout();
            this.pnlVipPay.SuspendLayout();
            this.pnlVipPay1.SuspendLayout();
            this.pnlOpenDoor.SuspendLayout();
            this.pnlOpenDoor1.SuspendLayout();
            this.pnlPay.SuspendLayout();
            this.pnlPay1.SuspendLayout();
            this.pnlLowright.SuspendLayout();
            this.pnlPage.SuspendLayout();
            this.pnlPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // pHeader
            // 
            this.pHeader.BackColor = Color.FromArgb(43, 67, 137);
            this.pHeader.Controls.Add(this.pnlColose);
            this.pHeader.Controls.Add(this.lblTime);
            this.pHeader.Controls.Add(this.lblVersion);
            this.pHeader.Controls.Add(this.lblStore);
            this.pHeader.Controls.Add(this.pnlLogon);
            this.pHeader.Dock = DockStyle.Top;
            this.pHeader.Size = new Size(1366, 70);
            this.pHeader.TabIndex = 0;
            this.pHeader.MouseDown += new MouseEventHandler(this.pHeader_MouseDown);
            this.pHeader.Name = "pHeader";
            // 
            // pnlLogon
            // 
            this.pnlLogon.BackgroundImage = ResourceMain.main_logo;
            this.pnlLogon.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlLogon.Location = new Point(10, 5);
            this.pnlLogon.Size = new Size(150, 60);
            this.pnlLogon.TabIndex = 0;
            this.pnlLogon.MouseDoubleClick += new MouseEventHandler(this.pnlLogon_MouseDoubleClick);
            this.pnlLogon.Name = "pnlLogon";
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.BackColor = Color.Transparent;
            this.lblStore.Font = new Font("楷体", 15F, FontStyle.Bold);
            this.lblStore.ForeColor = Color.White;
            this.lblStore.Location = new Point(170, 24);
            this.lblStore.TabIndex = 1;
            this.lblStore.Name = "lblStore";
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblVersion.AutoSize = true;
            this.lblVersion.BackColor = Color.Transparent;
            this.lblVersion.Font = new Font("楷体", 13F, FontStyle.Bold);
            this.lblVersion.ForeColor = Color.White;
            this.lblVersion.Location = new Point(760, 26);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Name = "lblVersion";
            // 
            // lblTime
            // 
            this.lblTime.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTime.AutoSize = true;
            this.lblTime.BackColor = Color.Transparent;
            this.lblTime.Font = new Font("楷体", 11F, FontStyle.Bold);
            this.lblTime.ForeColor = Color.White;
            this.lblTime.Location = new Point(1130, 28);
            this.lblTime.TabIndex = 3;
            this.lblTime.Name = "lblTime";
            // 
            // pnlColose
            // 
            this.pnlColose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pnlColose.BackgroundImage = ResourceMain.MainClose;
            this.pnlColose.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlColose.Cursor = Cursors.Hand;
            this.pnlColose.Location = new Point(1306, 11);
            this.pnlColose.Size = new Size(48, 48);
            this.pnlColose.TabIndex = 4;
            this.pnlColose.Click += new EventHandler(this.pnlColose_Click);
            this.pnlColose.Name = "pnlColose";
            // 
            // pLeft
            // 
            this.pLeft.BackColor = Color.Transparent;
            this.pLeft.Controls.Add(this.tableLayoutLeft);
            this.pLeft.Controls.Add(this.pAdLeft);
            this.pLeft.Controls.Add(this.pnlLeft);
            this.pLeft.Dock = DockStyle.Left;
            this.pLeft.Padding = new Padding(10, 5, 5, 10);
            this.pLeft.Size = new Size(540, 698);
            this.pLeft.TabIndex = 1;
            this.pLeft.Name = "pLeft";
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = Color.White;
            this.pnlLeft.Controls.Add(this.pnlLeftAD);
            this.pnlLeft.Dock = DockStyle.Top;
            this.pnlLeft.Size = new Size(525, 380);
            this.pnlLeft.TabIndex = 0;
            this.pnlLeft.Paint += new PaintEventHandler(this.pnlLeft_Paint);
            this.pnlLeft.Name = "pnlLeft";
            // 
            // pnlLeftAD
            // 
            this.pnlLeftAD.Controls.Add(this.axWindowsMediaPlayer1);
            this.pnlLeftAD.Controls.Add(this.ptnIamge);
            this.pnlLeftAD.Dock = DockStyle.Fill;
            this.pnlLeftAD.TabIndex = 0;
            this.pnlLeftAD.Name = "pnlLeftAD";
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Dock = DockStyle.Fill;
            this.axWindowsMediaPlayer1.TabIndex = 0;
            this.axWindowsMediaPlayer1.Visible = false;
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            // 
            // ptnIamge
            // 
            this.ptnIamge.BackgroundImageLayout = ImageLayout.Stretch;
            this.ptnIamge.Dock = DockStyle.Fill;
            this.ptnIamge.TabIndex = 1;
            this.ptnIamge.TabStop = false;
            this.ptnIamge.Name = "ptnIamge";
            // 
            // pAdLeft
            // 
            this.pAdLeft.BackColor = Color.White;
            this.pAdLeft.Controls.Add(this.lblText);
            this.pAdLeft.Controls.Add(this.lblLeftText);
            this.pAdLeft.Controls.Add(this.pictureBox1);
            this.pAdLeft.Dock = DockStyle.Top;
            this.pAdLeft.Size = new Size(525, 90);
            this.pAdLeft.TabIndex = 1;
            this.pAdLeft.Name = "pAdLeft";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ResourceMain.message;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(10, 10);
            this.pictureBox1.Size = new Size(40, 40);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Name = "pictureBox1";
            // 
            // lblLeftText
            // 
            this.lblLeftText.Font = new Font("楷体", 15F, FontStyle.Bold);
            this.lblLeftText.ForeColor = Color.FromArgb(224, 108, 67);
            this.lblLeftText.Location = new Point(56, 10);
            this.lblLeftText.Size = new Size(460, 30);
            this.lblLeftText.TabIndex = 1;
            this.lblLeftText.Name = "lblLeftText";
            // 
            // lblText
            // 
            this.lblText.Font = new Font("楷体", 15F, FontStyle.Bold);
            this.lblText.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblText.Location = new Point(56, 42);
            this.lblText.Size = new Size(460, 44);
            this.lblText.TabIndex = 2;
            this.lblText.Name = "lblText";
            // 
            // tableLayoutLeft
            // 
            this.tableLayoutLeft.ColumnCount = 3;
            this.tableLayoutLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tableLayoutLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tableLayoutLeft.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33F));
            this.tableLayoutLeft.Controls.Add(this.pnlCall, 0, 0);
            this.tableLayoutLeft.Controls.Add(this.pnlInput, 1, 0);
            this.tableLayoutLeft.Controls.Add(this.pnlVip, 2, 0);
            this.tableLayoutLeft.Controls.Add(this.pnlVipPay, 0, 1);
            this.tableLayoutLeft.Controls.Add(this.pnlOpenDoor, 1, 1);
            this.tableLayoutLeft.Controls.Add(this.pnlPay, 2, 1);
            this.tableLayoutLeft.Dock = DockStyle.Fill;
            this.tableLayoutLeft.RowCount = 2;
            this.tableLayoutLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutLeft.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutLeft.TabIndex = 2;
            this.tableLayoutLeft.Name = "tableLayoutLeft";
            // 
            // pnlCall
            // 
            this.pnlCall.BackColor = Color.White;
            this.pnlCall.Controls.Add(this.lblCall);
            this.pnlCall.Controls.Add(this.pnlCall1);
            this.pnlCall.Cursor = Cursors.Hand;
            this.pnlCall.Dock = DockStyle.Fill;
            this.pnlCall.Margin = new Padding(5);
            this.pnlCall.TabIndex = 0;
            this.pnlCall.Name = "pnlCall";
            // 
            // pnlCall1
            // 
            this.pnlCall1.BackgroundImage = ResourceMain.main_huiyuan1;
            this.pnlCall1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlCall1.Dock = DockStyle.Fill;
            this.pnlCall1.TabIndex = 0;
            this.pnlCall1.Name = "pnlCall1";
            // 
            // lblCall
            // 
            this.lblCall.Font = new Font("楷体", 15F, FontStyle.Bold);
            this.lblCall.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblCall.Dock = DockStyle.Bottom;
            this.lblCall.Size = new Size(160, 36);
            this.lblCall.TabIndex = 1;
            this.lblCall.Text = "呼叫";
            this.lblCall.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCall.Name = "lblCall";
            // 
            // pnlInput
            // 
            this.pnlInput.BackColor = Color.White;
            this.pnlInput.Controls.Add(this.lblInput);
            this.pnlInput.Controls.Add(this.pnlInput1);
            this.pnlInput.Cursor = Cursors.Hand;
            this.pnlInput.Dock = DockStyle.Fill;
            this.pnlInput.Margin = new Padding(5);
            this.pnlInput.TabIndex = 1;
            this.pnlInput.Name = "pnlInput";
            // 
            // pnlInput1
            // 
            this.pnlInput1.BackgroundImage = ResourceMain.MainInputCode;
            this.pnlInput1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlInput1.Dock = DockStyle.Fill;
            this.pnlInput1.TabIndex = 0;
            this.pnlInput1.Name = "pnlInput1";
            // 
            // lblInput
            // 
            this.lblInput.Font = new Font("楷体", 15F, FontStyle.Bold);
            this.lblInput.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblInput.Dock = DockStyle.Bottom;
            this.lblInput.Size = new Size(160, 36);
            this.lblInput.TabIndex = 1;
            this.lblInput.Text = "输入条码";
            this.lblInput.TextAlign = ContentAlignment.MiddleCenter;
            this.lblInput.Name = "lblInput";
            // 
            // pnlVip
            // 
            this.pnlVip.BackColor = Color.White;
            this.pnlVip.Controls.Add(this.lblVip);
            this.pnlVip.Controls.Add(this.pnlVip1);
            this.pnlVip.Cursor = Cursors.Hand;
            this.pnlVip.Dock = DockStyle.Fill;
            this.pnlVip.Margin = new Padding(5);
            this.pnlVip.TabIndex = 2;
            this.pnlVip.Name = "pnlVip";
            // 
            // pnlVip1
            // 
            this.pnlVip1.BackgroundImage = ResourceMain.customer;
            this.pnlVip1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlVip1.Dock = DockStyle.Fill;
            this.pnlVip1.TabIndex = 0;
            this.pnlVip1.Name = "pnlVip1";
            // 
            // lblVip
            // 
            this.lblVip.Font = new Font("楷体", 15F, FontStyle.Bold);
            this.lblVip.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblVip.Dock = DockStyle.Bottom;
            this.lblVip.Size = new Size(160, 36);
            this.lblVip.TabIndex = 1;
            this.lblVip.Text = "会员";
            this.lblVip.TextAlign = ContentAlignment.MiddleCenter;
            this.lblVip.Name = "lblVip";
            // 
            // pnlVipPay
            // 
            this.pnlVipPay.BackColor = Color.White;
            this.pnlVipPay.Controls.Add(this.lblVipPay);
            this.pnlVipPay.Controls.Add(this.pnlVipPay1);
            this.pnlVipPay.Cursor = Cursors.Hand;
            this.pnlVipPay.Dock = DockStyle.Fill;
            this.pnlVipPay.Margin = new Padding(5);
            this.pnlVipPay.TabIndex = 3;
            this.pnlVipPay.Name = "pnlVipPay";
            // 
            // pnlVipPay1
            // 
            this.pnlVipPay1.BackgroundImage = ResourceMain.pay_cust;
            this.pnlVipPay1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlVipPay1.Dock = DockStyle.Fill;
            this.pnlVipPay1.TabIndex = 0;
            this.pnlVipPay1.Name = "pnlVipPay1";
            // 
            // lblVipPay
            // 
            this.lblVipPay.Font = new Font("楷体", 15F, FontStyle.Bold);
            this.lblVipPay.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblVipPay.Dock = DockStyle.Bottom;
            this.lblVipPay.Size = new Size(160, 36);
            this.lblVipPay.TabIndex = 1;
            this.lblVipPay.Text = "会员支付";
            this.lblVipPay.TextAlign = ContentAlignment.MiddleCenter;
            this.lblVipPay.Name = "lblVipPay";
            // 
            // pnlOpenDoor
            // 
            this.pnlOpenDoor.BackColor = Color.White;
            this.pnlOpenDoor.Controls.Add(this.lblOpenDoor);
            this.pnlOpenDoor.Controls.Add(this.pnlOpenDoor1);
            this.pnlOpenDoor.Cursor = Cursors.Hand;
            this.pnlOpenDoor.Dock = DockStyle.Fill;
            this.pnlOpenDoor.Margin = new Padding(5);
            this.pnlOpenDoor.TabIndex = 4;
            this.pnlOpenDoor.Name = "pnlOpenDoor";
            // 
            // pnlOpenDoor1
            // 
            this.pnlOpenDoor1.BackgroundImage = ResourceMain.IsOpen;
            this.pnlOpenDoor1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlOpenDoor1.Dock = DockStyle.Fill;
            this.pnlOpenDoor1.TabIndex = 0;
            this.pnlOpenDoor1.Name = "pnlOpenDoor1";
            // 
            // lblOpenDoor
            // 
            this.lblOpenDoor.Font = new Font("楷体", 15F, FontStyle.Bold);
            this.lblOpenDoor.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblOpenDoor.Dock = DockStyle.Bottom;
            this.lblOpenDoor.Size = new Size(160, 36);
            this.lblOpenDoor.TabIndex = 1;
            this.lblOpenDoor.Text = "开门";
            this.lblOpenDoor.TextAlign = ContentAlignment.MiddleCenter;
            this.lblOpenDoor.Name = "lblOpenDoor";
            // 
            // pnlPay
            // 
            this.pnlPay.BackColor = Color.White;
            this.pnlPay.Controls.Add(this.lblPay);
            this.pnlPay.Controls.Add(this.pnlPay1);
            this.pnlPay.Cursor = Cursors.Hand;
            this.pnlPay.Dock = DockStyle.Fill;
            this.pnlPay.Margin = new Padding(5);
            this.pnlPay.TabIndex = 5;
            this.pnlPay.Name = "pnlPay";
            // 
            // pnlPay1
            // 
            this.pnlPay1.BackgroundImage = ResourceMain.pay_fukuan;
            this.pnlPay1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pnlPay1.Dock = DockStyle.Fill;
            this.pnlPay1.TabIndex = 0;
            this.pnlPay1.Name = "pnlPay1";
            // 
            // lblPay
            // 
            this.lblPay.Font = new Font("楷体", 15F, FontStyle.Bold);
            this.lblPay.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblPay.Dock = DockStyle.Bottom;
            this.lblPay.Size = new Size(160, 36);
            this.lblPay.TabIndex = 1;
            this.lblPay.Text = "付款";
            this.lblPay.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPay.Name = "lblPay";
            // 
            // pnlLowright
            // 
            this.pnlLowright.BackColor = Color.White;
            this.pnlLowright.Controls.Add(this.ucAutoItemList1);
            this.pnlLowright.Controls.Add(this.pnlPage);
            this.pnlLowright.Controls.Add(this.ucAutoItem1);
            this.pnlLowright.Controls.Add(this.panel1);
            this.pnlLowright.Dock = DockStyle.Fill;
            this.pnlLowright.Padding = new Padding(5, 5, 10, 10);
            this.pnlLowright.TabIndex = 2;
            this.pnlLowright.Name = "pnlLowright";
            // 
            // ucAutoItem1
            // 
            this.ucAutoItem1.BackColor = Color.FromArgb(241, 241, 241);
            this.ucAutoItem1.Dock = DockStyle.Top;
            this.ucAutoItem1.Size = new Size(811, 50);
            this.ucAutoItem1.TabIndex = 0;
            this.ucAutoItem1.Name = "ucAutoItem1";
            // 
            // ucAutoItemList1
            // 
            this.ucAutoItemList1.BackColor = Color.White;
            this.ucAutoItemList1.ColumnCount = 1;
            this.ucAutoItemList1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.ucAutoItemList1.Dock = DockStyle.Fill;
            this.ucAutoItemList1.TabIndex = 1;
            this.ucAutoItemList1.MouseClick += new MouseEventHandler(this.ucAutoItemList1_MouseClick);
            this.ucAutoItemList1.Name = "ucAutoItemList1";
            // 
            // pnlPage
            // 
            this.pnlPage.Controls.Add(this.pnlPage1);
            this.pnlPage.Controls.Add(this.picDown);
            this.pnlPage.Controls.Add(this.picUP);
            this.pnlPage.Dock = DockStyle.Right;
            this.pnlPage.Size = new Size(80, 500);
            this.pnlPage.TabIndex = 2;
            this.pnlPage.Name = "pnlPage";
            // 
            // picUP
            // 
            this.picUP.BackgroundImage = ResourceMain.MsBtnUp;
            this.picUP.BackgroundImageLayout = ImageLayout.Zoom;
            this.picUP.Cursor = Cursors.Hand;
            this.picUP.Dock = DockStyle.Top;
            this.picUP.Size = new Size(80, 80);
            this.picUP.TabIndex = 0;
            this.picUP.TabStop = false;
            this.picUP.Click += new EventHandler(this.picUP_Click);
            this.picUP.Name = "picUP";
            // 
            // picDown
            // 
            this.picDown.BackgroundImage = ResourceMain.MsBtnDown;
            this.picDown.BackgroundImageLayout = ImageLayout.Zoom;
            this.picDown.Cursor = Cursors.Hand;
            this.picDown.Dock = DockStyle.Bottom;
            this.picDown.Size = new Size(80, 80);
            this.picDown.TabIndex = 1;
            this.picDown.TabStop = false;
            this.picDown.Click += new EventHandler(this.picDown_Click);
            this.picDown.Name = "picDown";
            // 
            // pnlPage1
            // 
            this.pnlPage1.Controls.Add(this.lblNum);
            this.pnlPage1.Dock = DockStyle.Fill;
            this.pnlPage1.TabIndex = 2;
            this.pnlPage1.Name = "pnlPage1";
            // 
            // lblNum
            // 
            this.lblNum.Font = new Font("楷体", 12F, FontStyle.Bold);
            this.lblNum.Dock = DockStyle.Fill;
            this.lblNum.TabIndex = 0;
            this.lblNum.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNum.Name = "lblNum";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(241, 241, 241);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.lblTextName);
            this.panel1.Controls.Add(this.lblDiscount);
            this.panel1.Controls.Add(this.lblTTLAmt);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblTTLQty);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Size = new Size(811, 90);
            this.panel1.TabIndex = 3;
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            this.label2.Font = new Font("楷体", 15F, FontStyle.Bold);
            this.label2.Location = new Point(10, 28);
            this.label2.Size = new Size(80, 34);
            this.label2.TabIndex = 0;
            this.label2.Text = "数量:";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.label2.Name = "label2";
            // 
            // lblTTLQty
            // 
            this.lblTTLQty.Font = new Font("楷体", 18F, FontStyle.Bold);
            this.lblTTLQty.ForeColor = Color.FromArgb(224, 108, 67);
            this.lblTTLQty.Location = new Point(92, 26);
            this.lblTTLQty.Size = new Size(110, 38);
            this.lblTTLQty.TabIndex = 1;
            this.lblTTLQty.Text = "0";
            this.lblTTLQty.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTTLQty.Name = "lblTTLQty";
            // 
            // label3
            // 
            this.label3.Font = new Font("楷体", 15F, FontStyle.Bold);
            this.label3.Location = new Point(210, 28);
            this.label3.Size = new Size(80, 34);
            this.label3.TabIndex = 2;
            this.label3.Text = "金额:";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.label3.Name = "label3";
            // 
            // lblTTLAmt
            // 
            this.lblTTLAmt.Font = new Font("楷体", 22F, FontStyle.Bold);
            this.lblTTLAmt.ForeColor = Color.FromArgb(224, 108, 67);
            this.lblTTLAmt.Location = new Point(292, 22);
            this.lblTTLAmt.Size = new Size(200, 46);
            this.lblTTLAmt.TabIndex = 3;
            this.lblTTLAmt.Text = "0.00";
            this.lblTTLAmt.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTTLAmt.Name = "lblTTLAmt";
            // 
            // lblDiscount
            // 
            this.lblDiscount.Font = new Font("楷体", 13F, FontStyle.Bold);
            this.lblDiscount.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblDiscount.Location = new Point(500, 28);
            this.lblDiscount.Size = new Size(300, 34);
            this.lblDiscount.TabIndex = 4;
            this.lblDiscount.TextAlign = ContentAlignment.MiddleLeft;
            this.lblDiscount.Name = "lblDiscount";
            // 
            // lblTextName
            // 
            this.lblTextName.Font = new Font("楷体", 11F, FontStyle.Regular);
            this.lblTextName.ForeColor = Color.FromArgb(102, 102, 102);
            this.lblTextName.Location = new Point(10, 66);
            this.lblTextName.Size = new Size(500, 20);
            this.lblTextName.TabIndex = 5;
            this.lblTextName.Name = "lblTextName";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox2.Location = new Point(700, 5);
            this.pictureBox2.Size = new Size(10, 10);
            this.pictureBox2.TabIndex = 6;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Visible = false;
            this.pictureBox2.Name = "pictureBox2";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox3.Location = new Point(720, 5);
            this.pictureBox3.Size = new Size(10, 10);
            this.pictureBox3.TabIndex = 7;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            this.pictureBox3.Name = "pictureBox3";
            // 
            // txtItemCode
            // 
            this.txtItemCode.Location = new Point(-300, -300);
            this.txtItemCode.Size = new Size(200, 21);
            this.txtItemCode.TabIndex = 10;
            this.txtItemCode.KeyPress += new KeyPressEventHandler(this.txtItemCode_KeyPress);
            this.txtItemCode.Name = "txtItemCode";
            // 
            // txtTemp
            // 
            this.txtTemp.Location = new Point(-300, -300);
            this.txtTemp.Size = new Size(200, 21);
            this.txtTemp.TabIndex = 11;
            this.txtTemp.KeyDown += new KeyEventHandler(this.txtTemp_KeyDown);
            this.txtTemp.Name = "txtTemp";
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
            // timerVoice
            // 
            this.timerVoice.Interval = 1000;
            this.timerVoice.Tick += new EventHandler(this.timerVoice_Tick);
            // 
            // FrmAutoMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(43, 67, 137);
            this.ClientSize = new Size(1366, 768);
            this.Controls.Add(this.txtTemp);
            this.Controls.Add(this.txtItemCode);
            this.Controls.Add(this.pnlLowright);
            this.Controls.Add(this.pLeft);
            this.Controls.Add(this.pHeader);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmAutoMain";
            this.Text = "自助收银";
            this.FormClosed += new FormClosedEventHandler(this.FrmAutoMain_FormClosed);
            this.Load += new EventHandler(this.FrmAutoMain_Load);
            this.Shown += new EventHandler(this.FrmAutoMain_Shown);
            this.KeyPress += new KeyPressEventHandler(this.FrmAutoMain_KeyPress);
            ((ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlPage1.ResumeLayout(false);
            this.pnlPage.ResumeLayout(false);
            this.pnlLowright.ResumeLayout(false);
            this.pnlPay1.ResumeLayout(false);
            this.pnlPay.ResumeLayout(false);
            this.pnlOpenDoor1.ResumeLayout(false);
            this.pnlOpenDoor.ResumeLayout(false);
            this.pnlVipPay1.ResumeLayout(false);
            this.pnlVipPay.ResumeLayout(false);
            this.pnlVip1.ResumeLayout(false);
            this.pnlVip.ResumeLayout(false);
            this.pnlInput1.ResumeLayout(false);
            this.pnlInput.ResumeLayout(false);
            this.pnlCall1.ResumeLayout(false);
            this.pnlCall.ResumeLayout(false);
            this.tableLayoutLeft.ResumeLayout(false);
            this.pAdLeft.ResumeLayout(false);
            this.pnlLeftAD.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pLeft.ResumeLayout(false);
            this.pnlColose.ResumeLayout(false);
            this.pnlLogon.ResumeLayout(false);
            this.pHeader.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
