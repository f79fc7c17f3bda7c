namespace DrasaRia.MainMenu
{
    partial class FrmPrepackaging
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrepackaging));
            this.pHeader = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSetup = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picExit = new System.Windows.Forms.PictureBox();
            this.tRightTopMeun = new System.Windows.Forms.TableLayoutPanel();
            this.btnRightCat = new System.Windows.Forms.Button();
            this.btnLeftCat = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.TableBody = new System.Windows.Forms.TableLayoutPanel();
            this.pleftMenu = new System.Windows.Forms.Panel();
            this.TableLeft = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblHorizontal1 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lblPrintNum = new System.Windows.Forms.LinkLabel();
            this.label7 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.lblTotal = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.linkQty = new System.Windows.Forms.LinkLabel();
            this.lblQty = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblItemName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblPrice = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tRightMenu = new System.Windows.Forms.TableLayoutPanel();
            this.tRightSecondMeun = new System.Windows.Forms.TableLayoutPanel();
            this.btnRightSecondCat = new System.Windows.Forms.Button();
            this.btnLeftSecondCat = new System.Windows.Forms.Button();
            this.panelNoCode = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ucButton1 = new DrasaRia.TControl.UCButton();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.txtKeyword = new TextBoxWatermark.WatermarkTextBox();
            this.picSKUbg = new System.Windows.Forms.PictureBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.TableForm = new System.Windows.Forms.TableLayoutPanel();
            this.ucOtherkeyboard1 = new UCOtherkeyboard();
            this.pHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).BeginInit();
            this.tRightTopMeun.SuspendLayout();
            this.TableBody.SuspendLayout();
            this.pleftMenu.SuspendLayout();
            this.TableLeft.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tRightMenu.SuspendLayout();
            this.tRightSecondMeun.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).BeginInit();
            this.TableForm.SuspendLayout();
            this.SuspendLayout();
            // 
            // pHeader
            // 
            this.pHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.pHeader.Controls.Add(this.label12);
            this.pHeader.Controls.Add(this.btnSetup);
            this.pHeader.Controls.Add(this.lblTitle);
            this.pHeader.Controls.Add(this.picExit);
            this.pHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pHeader.Location = new System.Drawing.Point(0, 0);
            this.pHeader.Margin = new System.Windows.Forms.Padding(0);
            this.pHeader.Name = "pHeader";
            this.pHeader.Size = new System.Drawing.Size(1366, 62);
            this.pHeader.TabIndex = 0;
            this.pHeader.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pHeader_MouseDown);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 16F);
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(109, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(230, 22);
            this.label12.TabIndex = 334;
            this.label12.Text = "备注:只支持5位的条码";
            // 
            // btnSetup
            // 
            this.btnSetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetup.BackColor = System.Drawing.Color.Transparent;
            this.btnSetup.BackgroundImage = global::DrasaRia.MainMenu.Properties.Resources.all_setup;
            this.btnSetup.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSetup.Location = new System.Drawing.Point(1306, -1);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Size = new System.Drawing.Size(60, 60);
            this.btnSetup.TabIndex = 333;
            this.btnSetup.TabStop = false;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 26F);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(589, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(190, 35);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "预包装打印";
            // 
            // picExit
            // 
            this.picExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picExit.Location = new System.Drawing.Point(15, 13);
            this.picExit.Name = "picExit";
            this.picExit.Size = new System.Drawing.Size(36, 36);
            this.picExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picExit.TabIndex = 3;
            this.picExit.TabStop = false;
            this.picExit.Click += new System.EventHandler(this.picExit_Click);
            // 
            // tRightTopMeun
            // 
            this.tRightTopMeun.AutoSize = true;
            this.tRightTopMeun.BackColor = System.Drawing.Color.Transparent;
            this.tRightTopMeun.ColumnCount = 3;
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightTopMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tRightTopMeun.Controls.Add(this.btnRightCat, 2, 0);
            this.tRightTopMeun.Controls.Add(this.btnLeftCat, 1, 0);
            this.tRightTopMeun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightTopMeun.Location = new System.Drawing.Point(0, 0);
            this.tRightTopMeun.Margin = new System.Windows.Forms.Padding(0);
            this.tRightTopMeun.Name = "tRightTopMeun";
            this.tRightTopMeun.RowCount = 1;
            this.tRightTopMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightTopMeun.Size = new System.Drawing.Size(957, 50);
            this.tRightTopMeun.TabIndex = 1;
            // 
            // btnRightCat
            // 
            this.btnRightCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightCat.FlatAppearance.BorderSize = 0;
            this.btnRightCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightCat.Location = new System.Drawing.Point(910, 3);
            this.btnRightCat.Name = "btnRightCat";
            this.btnRightCat.Size = new System.Drawing.Size(44, 44);
            this.btnRightCat.TabIndex = 1;
            this.btnRightCat.Text = ">";
            this.btnRightCat.UseVisualStyleBackColor = false;
            // 
            // btnLeftCat
            // 
            this.btnLeftCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLeftCat.FlatAppearance.BorderSize = 0;
            this.btnLeftCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftCat.Location = new System.Drawing.Point(860, 3);
            this.btnLeftCat.Name = "btnLeftCat";
            this.btnLeftCat.Size = new System.Drawing.Size(44, 44);
            this.btnLeftCat.TabIndex = 0;
            this.btnLeftCat.Text = "<";
            this.btnLeftCat.UseVisualStyleBackColor = false;
            // 
            // TableBody
            // 
            this.TableBody.ColumnCount = 2;
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 406F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TableBody.Controls.Add(this.pleftMenu, 0, 0);
            this.TableBody.Controls.Add(this.tRightMenu, 1, 0);
            this.TableBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableBody.Location = new System.Drawing.Point(3, 62);
            this.TableBody.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.TableBody.Name = "TableBody";
            this.TableBody.RowCount = 1;
            this.TableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableBody.Size = new System.Drawing.Size(1363, 703);
            this.TableBody.TabIndex = 0;
            // 
            // pleftMenu
            // 
            this.pleftMenu.Controls.Add(this.TableLeft);
            this.pleftMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pleftMenu.Location = new System.Drawing.Point(0, 0);
            this.pleftMenu.Margin = new System.Windows.Forms.Padding(0);
            this.pleftMenu.Name = "pleftMenu";
            this.pleftMenu.Padding = new System.Windows.Forms.Padding(5);
            this.pleftMenu.Size = new System.Drawing.Size(406, 703);
            this.pleftMenu.TabIndex = 7;
            // 
            // TableLeft
            // 
            this.TableLeft.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TableLeft.ColumnCount = 1;
            this.TableLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLeft.Controls.Add(this.label11, 0, 9);
            this.TableLeft.Controls.Add(this.label10, 0, 7);
            this.TableLeft.Controls.Add(this.label9, 0, 5);
            this.TableLeft.Controls.Add(this.label8, 0, 3);
            this.TableLeft.Controls.Add(this.lblHorizontal1, 0, 1);
            this.TableLeft.Controls.Add(this.panel7, 0, 8);
            this.TableLeft.Controls.Add(this.panel6, 0, 6);
            this.TableLeft.Controls.Add(this.panel5, 0, 4);
            this.TableLeft.Controls.Add(this.panel1, 0, 11);
            this.TableLeft.Controls.Add(this.panel2, 0, 0);
            this.TableLeft.Controls.Add(this.panel3, 0, 2);
            this.TableLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableLeft.Location = new System.Drawing.Point(5, 5);
            this.TableLeft.Margin = new System.Windows.Forms.Padding(5);
            this.TableLeft.Name = "TableLeft";
            this.TableLeft.RowCount = 12;
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.TableLeft.Size = new System.Drawing.Size(396, 693);
            this.TableLeft.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Gray;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(1, 264);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(394, 1);
            this.label11.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Gray;
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Location = new System.Drawing.Point(1, 211);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(394, 1);
            this.label10.TabIndex = 16;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Gray;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(1, 158);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(394, 1);
            this.label9.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Gray;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(1, 105);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(394, 1);
            this.label8.TabIndex = 14;
            // 
            // lblHorizontal1
            // 
            this.lblHorizontal1.BackColor = System.Drawing.Color.Gray;
            this.lblHorizontal1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHorizontal1.Location = new System.Drawing.Point(1, 52);
            this.lblHorizontal1.Margin = new System.Windows.Forms.Padding(0);
            this.lblHorizontal1.Name = "lblHorizontal1";
            this.lblHorizontal1.Size = new System.Drawing.Size(394, 1);
            this.lblHorizontal1.TabIndex = 13;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.lblPrintNum);
            this.panel7.Controls.Add(this.label7);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(1, 213);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(394, 50);
            this.panel7.TabIndex = 10;
            // 
            // lblPrintNum
            // 
            this.lblPrintNum.Font = new System.Drawing.Font("宋体", 20F);
            this.lblPrintNum.Location = new System.Drawing.Point(113, 10);
            this.lblPrintNum.Name = "lblPrintNum";
            this.lblPrintNum.Size = new System.Drawing.Size(260, 30);
            this.lblPrintNum.TabIndex = 40;
            this.lblPrintNum.Click += new System.EventHandler(this.lblPrintNum_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 16F);
            this.label7.Location = new System.Drawing.Point(2, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 22);
            this.label7.TabIndex = 4;
            this.label7.Text = "打印张数:";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.lblTotal);
            this.panel6.Controls.Add(this.label6);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(1, 160);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(394, 50);
            this.panel6.TabIndex = 9;
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("宋体", 16F);
            this.lblTotal.Location = new System.Drawing.Point(86, 14);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(0, 22);
            this.lblTotal.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 16F);
            this.label6.Location = new System.Drawing.Point(19, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 22);
            this.label6.TabIndex = 3;
            this.label6.Text = "合计:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.linkQty);
            this.panel5.Controls.Add(this.lblQty);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(1, 107);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(394, 50);
            this.panel5.TabIndex = 8;
            // 
            // linkQty
            // 
            this.linkQty.Font = new System.Drawing.Font("宋体", 20F);
            this.linkQty.Location = new System.Drawing.Point(113, 8);
            this.linkQty.Name = "linkQty";
            this.linkQty.Size = new System.Drawing.Size(260, 30);
            this.linkQty.TabIndex = 41;
            this.linkQty.Click += new System.EventHandler(this.LinkQtyClick);
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Font = new System.Drawing.Font("宋体", 16F);
            this.lblQty.Location = new System.Drawing.Point(86, 13);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(0, 22);
            this.lblQty.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 16F);
            this.label5.Location = new System.Drawing.Point(19, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 22);
            this.label5.TabIndex = 2;
            this.label5.Text = "数量:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 617);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 75);
            this.panel1.TabIndex = 5;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.FlatAppearance.BorderSize = 0;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft JhengHei", 25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(0, 0);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(394, 75);
            this.btnPrint.TabIndex = 2;
            this.btnPrint.Text = "打印F1";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.MouseLeave += new System.EventHandler(this.btnPay_MouseLeave);
            this.btnPrint.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnPay_MouseMove);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblItemName);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 1);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(394, 50);
            this.panel2.TabIndex = 6;
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Font = new System.Drawing.Font("宋体", 16F);
            this.lblItemName.Location = new System.Drawing.Point(86, 13);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(0, 22);
            this.lblItemName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 16F);
            this.label3.Location = new System.Drawing.Point(19, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 22);
            this.label3.TabIndex = 0;
            this.label3.Text = "品名:";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblPrice);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(1, 54);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(394, 50);
            this.panel3.TabIndex = 7;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("宋体", 16F);
            this.lblPrice.Location = new System.Drawing.Point(86, 14);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(0, 22);
            this.lblPrice.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 16F);
            this.label4.Location = new System.Drawing.Point(19, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 22);
            this.label4.TabIndex = 1;
            this.label4.Text = "单价:";
            // 
            // tRightMenu
            // 
            this.tRightMenu.BackColor = System.Drawing.Color.Transparent;
            this.tRightMenu.ColumnCount = 1;
            this.tRightMenu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightMenu.Controls.Add(this.tRightSecondMeun, 0, 2);
            this.tRightMenu.Controls.Add(this.tRightTopMeun, 0, 1);
            this.tRightMenu.Controls.Add(this.panelNoCode, 0, 3);
            this.tRightMenu.Controls.Add(this.panel4, 0, 5);
            this.tRightMenu.Controls.Add(this.ucOtherkeyboard1, 0, 4);
            this.tRightMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightMenu.Location = new System.Drawing.Point(406, 0);
            this.tRightMenu.Margin = new System.Windows.Forms.Padding(0);
            this.tRightMenu.Name = "tRightMenu";
            this.tRightMenu.RowCount = 6;
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.tRightMenu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tRightMenu.Size = new System.Drawing.Size(957, 703);
            this.tRightMenu.TabIndex = 6;
            // 
            // tRightSecondMeun
            // 
            this.tRightSecondMeun.AutoSize = true;
            this.tRightSecondMeun.BackColor = System.Drawing.Color.Transparent;
            this.tRightSecondMeun.ColumnCount = 3;
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tRightSecondMeun.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tRightSecondMeun.Controls.Add(this.btnRightSecondCat, 2, 0);
            this.tRightSecondMeun.Controls.Add(this.btnLeftSecondCat, 1, 0);
            this.tRightSecondMeun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tRightSecondMeun.Location = new System.Drawing.Point(0, 50);
            this.tRightSecondMeun.Margin = new System.Windows.Forms.Padding(0);
            this.tRightSecondMeun.Name = "tRightSecondMeun";
            this.tRightSecondMeun.RowCount = 1;
            this.tRightSecondMeun.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tRightSecondMeun.Size = new System.Drawing.Size(957, 50);
            this.tRightSecondMeun.TabIndex = 2;
            // 
            // btnRightSecondCat
            // 
            this.btnRightSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnRightSecondCat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRightSecondCat.FlatAppearance.BorderSize = 0;
            this.btnRightSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRightSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnRightSecondCat.Location = new System.Drawing.Point(910, 3);
            this.btnRightSecondCat.Name = "btnRightSecondCat";
            this.btnRightSecondCat.Size = new System.Drawing.Size(44, 44);
            this.btnRightSecondCat.TabIndex = 1;
            this.btnRightSecondCat.Text = ">";
            this.btnRightSecondCat.UseVisualStyleBackColor = false;
            // 
            // btnLeftSecondCat
            // 
            this.btnLeftSecondCat.BackColor = System.Drawing.Color.Transparent;
            this.btnLeftSecondCat.FlatAppearance.BorderSize = 0;
            this.btnLeftSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLeftSecondCat.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.btnLeftSecondCat.Location = new System.Drawing.Point(860, 3);
            this.btnLeftSecondCat.Name = "btnLeftSecondCat";
            this.btnLeftSecondCat.Size = new System.Drawing.Size(44, 42);
            this.btnLeftSecondCat.TabIndex = 0;
            this.btnLeftSecondCat.Text = "<";
            this.btnLeftSecondCat.UseVisualStyleBackColor = false;
            // 
            // panelNoCode
            // 
            this.panelNoCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelNoCode.Location = new System.Drawing.Point(3, 103);
            this.panelNoCode.Name = "panelNoCode";
            this.panelNoCode.Size = new System.Drawing.Size(951, 257);
            this.panelNoCode.TabIndex = 2;
            this.panelNoCode.Visible = false;
            // 
            // panel4
            // 
            this.panel4.AutoScroll = true;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.ucButton1);
            this.panel4.Controls.Add(this.btnKeyboard);
            this.panel4.Controls.Add(this.txtKeyword);
            this.panel4.Controls.Add(this.picSKUbg);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 633);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(957, 70);
            this.panel4.TabIndex = 0;
            // 
            // ucButton1
            // 
            this.ucButton1.BackColor = System.Drawing.Color.White;
            this.ucButton1.BtnBackColor = System.Drawing.Color.White;
            this.ucButton1.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucButton1.BtnForeColor = System.Drawing.Color.White;
            this.ucButton1.BtnText = "查询";
            this.ucButton1.ConerRadius = 5;
            this.ucButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ucButton1.EnabledMouseEffect = false;
            this.ucButton1.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(156)))), ((int)(((byte)(254)))));
            this.ucButton1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ucButton1.IsRadius = true;
            this.ucButton1.IsShowRect = true;
            this.ucButton1.IsShowTips = false;
            this.ucButton1.Location = new System.Drawing.Point(248, 9);
            this.ucButton1.Margin = new System.Windows.Forms.Padding(0);
            this.ucButton1.Name = "ucButton1";
            this.ucButton1.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(156)))), ((int)(((byte)(254)))));
            this.ucButton1.RectWidth = 1;
            this.ucButton1.Size = new System.Drawing.Size(70, 48);
            this.ucButton1.TabIndex = 10;
            this.ucButton1.TabStop = false;
            this.ucButton1.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.ucButton1.TipsText = "";
            this.ucButton1.BtnClick += new System.EventHandler(this.btnSearchKey_Click);
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.Location = new System.Drawing.Point(189, 21);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(36, 24);
            this.btnKeyboard.TabIndex = 9;
            this.btnKeyboard.TabStop = false;
            // 
            // txtKeyword
            // 
            this.txtKeyword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyword.EmptyTextTip = null;
            this.txtKeyword.Font = new System.Drawing.Font("宋体", 13F, System.Drawing.FontStyle.Bold);
            this.txtKeyword.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtKeyword.Location = new System.Drawing.Point(12, 24);
            this.txtKeyword.MaxLength = 50;
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(176, 20);
            this.txtKeyword.TabIndex = 0;
            this.txtKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKeyword_KeyPress);
            this.txtKeyword.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtKeyword_KeyUp);
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackColor = System.Drawing.Color.Transparent;
            this.picSKUbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSKUbg.Location = new System.Drawing.Point(7, 9);
            this.picSKUbg.Name = "picSKUbg";
            this.picSKUbg.Size = new System.Drawing.Size(223, 48);
            this.picSKUbg.TabIndex = 5;
            this.picSKUbg.TabStop = false;
            // 
            // TableForm
            // 
            this.TableForm.ColumnCount = 1;
            this.TableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableForm.Controls.Add(this.pHeader, 0, 0);
            this.TableForm.Controls.Add(this.TableBody, 0, 1);
            this.TableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableForm.Location = new System.Drawing.Point(0, 0);
            this.TableForm.Margin = new System.Windows.Forms.Padding(0);
            this.TableForm.Name = "TableForm";
            this.TableForm.RowCount = 2;
            this.TableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.TableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableForm.Size = new System.Drawing.Size(1366, 768);
            this.TableForm.TabIndex = 1;
            // 
            // ucOtherkeyboard1
            // 
            this.ucOtherkeyboard1.BackColor = System.Drawing.Color.Black;
            this.ucOtherkeyboard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOtherkeyboard1.Location = new System.Drawing.Point(3, 366);
            this.ucOtherkeyboard1.Name = "ucOtherkeyboard1";
            this.ucOtherkeyboard1.Size = new System.Drawing.Size(951, 264);
            this.ucOtherkeyboard1.TabIndex = 3;
            // 
            // FrmPrepackaging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.TableForm);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPrepackaging";
            this.Text = "收银台";
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmPrepackaging_KeyDown);
            this.pHeader.ResumeLayout(false);
            this.pHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExit)).EndInit();
            this.tRightTopMeun.ResumeLayout(false);
            this.TableBody.ResumeLayout(false);
            this.pleftMenu.ResumeLayout(false);
            this.TableLeft.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tRightMenu.ResumeLayout(false);
            this.tRightMenu.PerformLayout();
            this.tRightSecondMeun.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).EndInit();
            this.TableForm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pHeader;
        private System.Windows.Forms.PictureBox picExit;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel TableBody;
        private System.Windows.Forms.TableLayoutPanel tRightMenu;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox btnKeyboard;
        public TextBoxWatermark.WatermarkTextBox txtKeyword;
        private System.Windows.Forms.PictureBox picSKUbg;
        private System.Windows.Forms.TableLayoutPanel tRightTopMeun;
        private System.Windows.Forms.Button btnLeftCat;
        private System.Windows.Forms.TableLayoutPanel tRightSecondMeun;
        private System.Windows.Forms.Button btnRightSecondCat;
        private System.Windows.Forms.Button btnLeftSecondCat;
        private System.Windows.Forms.Panel panelNoCode;
        public System.Windows.Forms.Panel pleftMenu;
        private System.Windows.Forms.TableLayoutPanel TableLeft;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblHorizontal1;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label lblItemName;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.LinkLabel lblPrintNum;
        private System.Windows.Forms.LinkLabel linkQty;
        private System.Windows.Forms.PictureBox btnSetup;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnRightCat;
        private System.Windows.Forms.TableLayoutPanel TableForm;
        private DrasaRia.TControl.UCButton ucButton1;
        private UCOtherkeyboard ucOtherkeyboard1;
    }
}
