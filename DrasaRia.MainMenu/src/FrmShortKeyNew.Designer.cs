namespace DrasaRia.MainMenu
{
    partial class FrmShortKeyNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShortKeyNew));
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnl1 = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.tButton31 = new DrasaRia.TControl.TButton();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.lblText = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.label38 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lbl = new System.Windows.Forms.Label();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.tButton29 = new DrasaRia.TControl.TButton();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tButton25 = new DrasaRia.TControl.TButton();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tButton26 = new DrasaRia.TControl.TButton();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tButton27 = new DrasaRia.TControl.TButton();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tButton28 = new DrasaRia.TControl.TButton();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tButton21 = new DrasaRia.TControl.TButton();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.tButton22 = new DrasaRia.TControl.TButton();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tButton23 = new DrasaRia.TControl.TButton();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tButton24 = new DrasaRia.TControl.TButton();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tButton17 = new DrasaRia.TControl.TButton();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tButton18 = new DrasaRia.TControl.TButton();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tButton19 = new DrasaRia.TControl.TButton();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tButton20 = new DrasaRia.TControl.TButton();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tButton13 = new DrasaRia.TControl.TButton();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tButton14 = new DrasaRia.TControl.TButton();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tButton15 = new DrasaRia.TControl.TButton();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tButton16 = new DrasaRia.TControl.TButton();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tButton9 = new DrasaRia.TControl.TButton();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tButton10 = new DrasaRia.TControl.TButton();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tButton11 = new DrasaRia.TControl.TButton();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tButton12 = new DrasaRia.TControl.TButton();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tButton4 = new DrasaRia.TControl.TButton();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tButton6 = new DrasaRia.TControl.TButton();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tButton7 = new DrasaRia.TControl.TButton();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tButton8 = new DrasaRia.TControl.TButton();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tButton2 = new DrasaRia.TControl.TButton();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tButton3 = new DrasaRia.TControl.TButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.txtSpuName = new System.Windows.Forms.TextBox();
            this.tButton5 = new DrasaRia.TControl.TButton();
            this.tButton30 = new DrasaRia.TControl.TButton();
            this.tButton32 = new DrasaRia.TControl.TButton();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.pnl2 = new System.Windows.Forms.Panel();
            this.txtFucs = new System.Windows.Forms.TextBox();
            this.ptbLine = new System.Windows.Forms.PictureBox();
            this.btnReset = new DrasaRia.TControl.UCButton();
            this.btnOK = new DrasaRia.TControl.UCButton();
            this.btnNo = new DrasaRia.TControl.UCButton();
            this.tbpHome.SuspendLayout();
            this.pnl1.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLine)).BeginInit();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnl1, 0, 1);
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnl2, 0, 2);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(1, 1);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 3;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbpHome.Size = new System.Drawing.Size(798, 638);
            this.tbpHome.TabIndex = 0;
            // 
            // pnl1
            // 
            this.pnl1.BackColor = System.Drawing.Color.White;
            this.pnl1.Controls.Add(this.label39);
            this.pnl1.Controls.Add(this.textBox35);
            this.pnl1.Controls.Add(this.tButton31);
            this.pnl1.Controls.Add(this.textBox34);
            this.pnl1.Controls.Add(this.lblText);
            this.pnl1.Controls.Add(this.label35);
            this.pnl1.Controls.Add(this.textBox32);
            this.pnl1.Controls.Add(this.label36);
            this.pnl1.Controls.Add(this.label37);
            this.pnl1.Controls.Add(this.textBox33);
            this.pnl1.Controls.Add(this.label38);
            this.pnl1.Controls.Add(this.label34);
            this.pnl1.Controls.Add(this.label33);
            this.pnl1.Controls.Add(this.textBox31);
            this.pnl1.Controls.Add(this.label32);
            this.pnl1.Controls.Add(this.label31);
            this.pnl1.Controls.Add(this.label30);
            this.pnl1.Controls.Add(this.lbl);
            this.pnl1.Controls.Add(this.textBox29);
            this.pnl1.Controls.Add(this.label29);
            this.pnl1.Controls.Add(this.textBox28);
            this.pnl1.Controls.Add(this.label28);
            this.pnl1.Controls.Add(this.tButton29);
            this.pnl1.Controls.Add(this.textBox24);
            this.pnl1.Controls.Add(this.label24);
            this.pnl1.Controls.Add(this.tButton25);
            this.pnl1.Controls.Add(this.textBox25);
            this.pnl1.Controls.Add(this.label25);
            this.pnl1.Controls.Add(this.tButton26);
            this.pnl1.Controls.Add(this.textBox26);
            this.pnl1.Controls.Add(this.label26);
            this.pnl1.Controls.Add(this.tButton27);
            this.pnl1.Controls.Add(this.textBox27);
            this.pnl1.Controls.Add(this.label27);
            this.pnl1.Controls.Add(this.tButton28);
            this.pnl1.Controls.Add(this.textBox20);
            this.pnl1.Controls.Add(this.label20);
            this.pnl1.Controls.Add(this.tButton21);
            this.pnl1.Controls.Add(this.textBox21);
            this.pnl1.Controls.Add(this.label21);
            this.pnl1.Controls.Add(this.tButton22);
            this.pnl1.Controls.Add(this.textBox22);
            this.pnl1.Controls.Add(this.label22);
            this.pnl1.Controls.Add(this.tButton23);
            this.pnl1.Controls.Add(this.textBox23);
            this.pnl1.Controls.Add(this.label23);
            this.pnl1.Controls.Add(this.tButton24);
            this.pnl1.Controls.Add(this.textBox16);
            this.pnl1.Controls.Add(this.label16);
            this.pnl1.Controls.Add(this.tButton17);
            this.pnl1.Controls.Add(this.textBox17);
            this.pnl1.Controls.Add(this.label17);
            this.pnl1.Controls.Add(this.tButton18);
            this.pnl1.Controls.Add(this.textBox18);
            this.pnl1.Controls.Add(this.label18);
            this.pnl1.Controls.Add(this.tButton19);
            this.pnl1.Controls.Add(this.textBox19);
            this.pnl1.Controls.Add(this.label19);
            this.pnl1.Controls.Add(this.tButton20);
            this.pnl1.Controls.Add(this.textBox12);
            this.pnl1.Controls.Add(this.label12);
            this.pnl1.Controls.Add(this.tButton13);
            this.pnl1.Controls.Add(this.textBox13);
            this.pnl1.Controls.Add(this.label13);
            this.pnl1.Controls.Add(this.tButton14);
            this.pnl1.Controls.Add(this.textBox14);
            this.pnl1.Controls.Add(this.label14);
            this.pnl1.Controls.Add(this.tButton15);
            this.pnl1.Controls.Add(this.textBox15);
            this.pnl1.Controls.Add(this.label15);
            this.pnl1.Controls.Add(this.tButton16);
            this.pnl1.Controls.Add(this.textBox8);
            this.pnl1.Controls.Add(this.label8);
            this.pnl1.Controls.Add(this.tButton9);
            this.pnl1.Controls.Add(this.textBox9);
            this.pnl1.Controls.Add(this.label9);
            this.pnl1.Controls.Add(this.tButton10);
            this.pnl1.Controls.Add(this.textBox10);
            this.pnl1.Controls.Add(this.label10);
            this.pnl1.Controls.Add(this.tButton11);
            this.pnl1.Controls.Add(this.textBox11);
            this.pnl1.Controls.Add(this.label11);
            this.pnl1.Controls.Add(this.tButton12);
            this.pnl1.Controls.Add(this.textBox4);
            this.pnl1.Controls.Add(this.label4);
            this.pnl1.Controls.Add(this.tButton4);
            this.pnl1.Controls.Add(this.textBox5);
            this.pnl1.Controls.Add(this.label5);
            this.pnl1.Controls.Add(this.tButton6);
            this.pnl1.Controls.Add(this.textBox6);
            this.pnl1.Controls.Add(this.label6);
            this.pnl1.Controls.Add(this.tButton7);
            this.pnl1.Controls.Add(this.textBox7);
            this.pnl1.Controls.Add(this.label7);
            this.pnl1.Controls.Add(this.tButton8);
            this.pnl1.Controls.Add(this.textBox2);
            this.pnl1.Controls.Add(this.label2);
            this.pnl1.Controls.Add(this.tButton2);
            this.pnl1.Controls.Add(this.textBox3);
            this.pnl1.Controls.Add(this.label3);
            this.pnl1.Controls.Add(this.tButton3);
            this.pnl1.Controls.Add(this.textBox1);
            this.pnl1.Controls.Add(this.label1);
            this.pnl1.Controls.Add(this.tButton1);
            this.pnl1.Controls.Add(this.txtSpuName);
            this.pnl1.Controls.Add(this.tButton5);
            this.pnl1.Controls.Add(this.tButton30);
            this.pnl1.Controls.Add(this.tButton32);
            this.pnl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl1.Location = new System.Drawing.Point(0, 45);
            this.pnl1.Margin = new System.Windows.Forms.Padding(0);
            this.pnl1.Name = "pnl1";
            this.pnl1.Size = new System.Drawing.Size(798, 543);
            this.pnl1.TabIndex = 2;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("宋体", 9F);
            this.label39.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label39.Location = new System.Drawing.Point(749, 327);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(29, 12);
            this.label39.TabIndex = 437;
            this.label39.Text = "触摸";
            // 
            // textBox35
            // 
            this.textBox35.BackColor = System.Drawing.Color.White;
            this.textBox35.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox35.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox35.Location = new System.Drawing.Point(426, 401);
            this.textBox35.MaxLength = 24;
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new System.Drawing.Size(70, 19);
            this.textBox35.TabIndex = 434;
            this.textBox35.Tag = "VipRecharge";
            // 
            // tButton31
            // 
            this.tButton31.BackColor = System.Drawing.Color.White;
            this.tButton31.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton31.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton31.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton31.FunctionName = null;
            this.tButton31.Location = new System.Drawing.Point(421, 395);
            this.tButton31.Name = "tButton31";
            this.tButton31.Size = new System.Drawing.Size(80, 30);
            this.tButton31.TabIndex = 435;
            this.tButton31.UseVisualStyleBackColor = false;
            // 
            // textBox34
            // 
            this.textBox34.BackColor = System.Drawing.Color.White;
            this.textBox34.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox34.Enabled = false;
            this.textBox34.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox34.Location = new System.Drawing.Point(666, 404);
            this.textBox34.MaxLength = 24;
            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new System.Drawing.Size(70, 19);
            this.textBox34.TabIndex = 432;
            this.textBox34.Tag = "";
            this.textBox34.Text = "Esc";
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("宋体", 11F);
            this.lblText.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblText.Location = new System.Drawing.Point(40, 485);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(37, 15);
            this.lblText.TabIndex = 415;
            this.lblText.Text = "说明";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("宋体", 9F);
            this.label35.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label35.Location = new System.Drawing.Point(502, 444);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(203, 12);
            this.label35.TabIndex = 431;
            this.label35.Text = "非触摸(会员卡号切换精准/模糊查询)";
            // 
            // textBox32
            // 
            this.textBox32.BackColor = System.Drawing.Color.White;
            this.textBox32.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox32.Enabled = false;
            this.textBox32.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox32.Location = new System.Drawing.Point(424, 442);
            this.textBox32.MaxLength = 24;
            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new System.Drawing.Size(70, 19);
            this.textBox32.TabIndex = 428;
            this.textBox32.Tag = "cutVip";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("宋体", 12F);
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(314, 442);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(80, 16);
            this.label36.TabIndex = 430;
            this.label36.Tag = "cutVip";
            this.label36.Text = "会员查询:";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("宋体", 9F);
            this.label37.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label37.Location = new System.Drawing.Point(234, 448);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(41, 12);
            this.label37.TabIndex = 427;
            this.label37.Text = "非触摸";
            // 
            // textBox33
            // 
            this.textBox33.BackColor = System.Drawing.Color.White;
            this.textBox33.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox33.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox33.Location = new System.Drawing.Point(157, 444);
            this.textBox33.MaxLength = 24;
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new System.Drawing.Size(70, 19);
            this.textBox33.TabIndex = 424;
            this.textBox33.Tag = "exchangeVip";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("宋体", 12F);
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(44, 443);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(80, 16);
            this.label38.TabIndex = 426;
            this.label38.Tag = "exchangeVip";
            this.label38.Text = "会员兑换:";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("宋体", 12F);
            this.label34.Location = new System.Drawing.Point(557, 404);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(48, 16);
            this.label34.TabIndex = 423;
            this.label34.Tag = "";
            this.label34.Text = "关闭:";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("宋体", 9F);
            this.label33.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label33.Location = new System.Drawing.Point(503, 405);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(41, 12);
            this.label33.TabIndex = 422;
            this.label33.Text = "非触摸";
            // 
            // textBox31
            // 
            this.textBox31.BackColor = System.Drawing.Color.White;
            this.textBox31.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox31.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox31.Location = new System.Drawing.Point(157, 403);
            this.textBox31.MaxLength = 24;
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new System.Drawing.Size(70, 19);
            this.textBox31.TabIndex = 419;
            this.textBox31.Tag = "AddVip";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("宋体", 12F);
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(314, 403);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(80, 16);
            this.label32.TabIndex = 421;
            this.label32.Tag = "VipRecharge";
            this.label32.Text = "会员充值:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("宋体", 9F);
            this.label31.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.label31.Location = new System.Drawing.Point(234, 407);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(41, 12);
            this.label31.TabIndex = 418;
            this.label31.Text = "非触摸";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("宋体", 12F);
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(44, 404);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(80, 16);
            this.label30.TabIndex = 417;
            this.label30.Tag = "AddVip";
            this.label30.Text = "新增会员:";
            // 
            // lbl
            // 
            this.lbl.AutoSize = true;
            this.lbl.Font = new System.Drawing.Font("宋体", 12F);
            this.lbl.ForeColor = System.Drawing.Color.Black;
            this.lbl.Location = new System.Drawing.Point(44, 19);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(80, 16);
            this.lbl.TabIndex = 326;
            this.lbl.Tag = "NoCode";
            this.lbl.Text = "无码商品:";
            // 
            // textBox29
            // 
            this.textBox29.BackColor = System.Drawing.Color.White;
            this.textBox29.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox29.Enabled = false;
            this.textBox29.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox29.Location = new System.Drawing.Point(668, 364);
            this.textBox29.MaxLength = 24;
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new System.Drawing.Size(70, 19);
            this.textBox29.TabIndex = 414;
            this.textBox29.Tag = "Pay";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("宋体", 12F);
            this.label29.Location = new System.Drawing.Point(557, 365);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(48, 16);
            this.label29.TabIndex = 413;
            this.label29.Tag = "";
            this.label29.Text = "收款:";
            // 
            // textBox28
            // 
            this.textBox28.BackColor = System.Drawing.Color.White;
            this.textBox28.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox28.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox28.Location = new System.Drawing.Point(671, 323);
            this.textBox28.MaxLength = 24;
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new System.Drawing.Size(70, 19);
            this.textBox28.TabIndex = 138;
            this.textBox28.Tag = "ModifyPricel";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("宋体", 12F);
            this.label28.Location = new System.Drawing.Point(557, 325);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(48, 16);
            this.label28.TabIndex = 410;
            this.label28.Text = "调价:";
            // 
            // tButton29
            // 
            this.tButton29.BackColor = System.Drawing.Color.White;
            this.tButton29.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton29.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton29.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton29.FunctionName = null;
            this.tButton29.Location = new System.Drawing.Point(666, 317);
            this.tButton29.Name = "tButton29";
            this.tButton29.Size = new System.Drawing.Size(80, 30);
            this.tButton29.TabIndex = 409;
            this.tButton29.UseVisualStyleBackColor = false;
            // 
            // textBox24
            // 
            this.textBox24.BackColor = System.Drawing.Color.White;
            this.textBox24.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox24.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox24.Location = new System.Drawing.Point(670, 91);
            this.textBox24.MaxLength = 24;
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new System.Drawing.Size(75, 19);
            this.textBox24.TabIndex = 132;
            this.textBox24.Tag = "Print";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("宋体", 12F);
            this.label24.Location = new System.Drawing.Point(557, 93);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(88, 16);
            this.label24.TabIndex = 407;
            this.label24.Tag = "Print";
            this.label24.Text = "开/关打印:";
            // 
            // tButton25
            // 
            this.tButton25.BackColor = System.Drawing.Color.White;
            this.tButton25.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton25.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton25.FunctionName = null;
            this.tButton25.Location = new System.Drawing.Point(667, 85);
            this.tButton25.Name = "tButton25";
            this.tButton25.Size = new System.Drawing.Size(80, 30);
            this.tButton25.TabIndex = 406;
            this.tButton25.UseVisualStyleBackColor = false;
            // 
            // textBox25
            // 
            this.textBox25.BackColor = System.Drawing.Color.White;
            this.textBox25.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox25.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox25.Location = new System.Drawing.Point(669, 168);
            this.textBox25.MaxLength = 24;
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new System.Drawing.Size(75, 19);
            this.textBox25.TabIndex = 134;
            this.textBox25.Tag = "PageDown";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("宋体", 12F);
            this.label25.Location = new System.Drawing.Point(557, 171);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(64, 16);
            this.label25.TabIndex = 404;
            this.label25.Tag = "PageDown";
            this.label25.Text = "下一页:";
            // 
            // tButton26
            // 
            this.tButton26.BackColor = System.Drawing.Color.White;
            this.tButton26.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton26.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton26.FunctionName = null;
            this.tButton26.Location = new System.Drawing.Point(667, 162);
            this.tButton26.Name = "tButton26";
            this.tButton26.Size = new System.Drawing.Size(80, 30);
            this.tButton26.TabIndex = 403;
            this.tButton26.UseVisualStyleBackColor = false;
            // 
            // textBox26
            // 
            this.textBox26.BackColor = System.Drawing.Color.White;
            this.textBox26.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox26.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox26.Location = new System.Drawing.Point(669, 128);
            this.textBox26.MaxLength = 24;
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(75, 19);
            this.textBox26.TabIndex = 133;
            this.textBox26.Tag = "PageUp";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("宋体", 12F);
            this.label26.Location = new System.Drawing.Point(557, 131);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 16);
            this.label26.TabIndex = 401;
            this.label26.Tag = "PageUp";
            this.label26.Text = "上一页:";
            // 
            // tButton27
            // 
            this.tButton27.BackColor = System.Drawing.Color.White;
            this.tButton27.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton27.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton27.FunctionName = null;
            this.tButton27.Location = new System.Drawing.Point(667, 123);
            this.tButton27.Name = "tButton27";
            this.tButton27.Size = new System.Drawing.Size(80, 30);
            this.tButton27.TabIndex = 400;
            this.tButton27.UseVisualStyleBackColor = false;
            // 
            // textBox27
            // 
            this.textBox27.BackColor = System.Drawing.Color.White;
            this.textBox27.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox27.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox27.Location = new System.Drawing.Point(670, 206);
            this.textBox27.MaxLength = 24;
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new System.Drawing.Size(75, 19);
            this.textBox27.TabIndex = 135;
            this.textBox27.Tag = "Delete";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("宋体", 12F);
            this.label27.Location = new System.Drawing.Point(557, 208);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(48, 16);
            this.label27.TabIndex = 398;
            this.label27.Tag = "Delete";
            this.label27.Text = "删除:";
            // 
            // tButton28
            // 
            this.tButton28.BackColor = System.Drawing.Color.White;
            this.tButton28.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton28.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton28.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton28.FunctionName = null;
            this.tButton28.Location = new System.Drawing.Point(667, 200);
            this.tButton28.Name = "tButton28";
            this.tButton28.Size = new System.Drawing.Size(80, 30);
            this.tButton28.TabIndex = 397;
            this.tButton28.UseVisualStyleBackColor = false;
            // 
            // textBox20
            // 
            this.textBox20.BackColor = System.Drawing.Color.White;
            this.textBox20.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox20.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox20.Location = new System.Drawing.Point(671, 284);
            this.textBox20.MaxLength = 24;
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(70, 19);
            this.textBox20.TabIndex = 137;
            this.textBox20.Tag = "Other";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("宋体", 12F);
            this.label20.Location = new System.Drawing.Point(557, 285);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(48, 16);
            this.label20.TabIndex = 395;
            this.label20.Tag = "Other";
            this.label20.Text = "其它:";
            // 
            // tButton21
            // 
            this.tButton21.BackColor = System.Drawing.Color.White;
            this.tButton21.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton21.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton21.FunctionName = null;
            this.tButton21.Location = new System.Drawing.Point(667, 278);
            this.tButton21.Name = "tButton21";
            this.tButton21.Size = new System.Drawing.Size(80, 30);
            this.tButton21.TabIndex = 394;
            this.tButton21.UseVisualStyleBackColor = false;
            // 
            // textBox21
            // 
            this.textBox21.BackColor = System.Drawing.Color.White;
            this.textBox21.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox21.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox21.Location = new System.Drawing.Point(156, 361);
            this.textBox21.MaxLength = 24;
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new System.Drawing.Size(70, 19);
            this.textBox21.TabIndex = 119;
            this.textBox21.Tag = "ReprintTicket";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("宋体", 12F);
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Location = new System.Drawing.Point(44, 364);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(80, 16);
            this.label21.TabIndex = 392;
            this.label21.Tag = "ReprintTicket";
            this.label21.Text = "重印小票:";
            // 
            // tButton22
            // 
            this.tButton22.BackColor = System.Drawing.Color.White;
            this.tButton22.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton22.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton22.FunctionName = null;
            this.tButton22.Location = new System.Drawing.Point(152, 356);
            this.tButton22.Name = "tButton22";
            this.tButton22.Size = new System.Drawing.Size(80, 30);
            this.tButton22.TabIndex = 391;
            this.tButton22.UseVisualStyleBackColor = false;
            // 
            // textBox22
            // 
            this.textBox22.BackColor = System.Drawing.Color.White;
            this.textBox22.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox22.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox22.Location = new System.Drawing.Point(426, 168);
            this.textBox22.MaxLength = 24;
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new System.Drawing.Size(70, 19);
            this.textBox22.TabIndex = 124;
            this.textBox22.Tag = "ChangePrice";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("宋体", 12F);
            this.label22.Location = new System.Drawing.Point(314, 172);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(80, 16);
            this.label22.TabIndex = 389;
            this.label22.Tag = "ChangePrice";
            this.label22.Text = "修改价格:";
            // 
            // tButton23
            // 
            this.tButton23.BackColor = System.Drawing.Color.White;
            this.tButton23.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton23.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton23.FunctionName = null;
            this.tButton23.Location = new System.Drawing.Point(421, 162);
            this.tButton23.Name = "tButton23";
            this.tButton23.Size = new System.Drawing.Size(80, 30);
            this.tButton23.TabIndex = 388;
            this.tButton23.UseVisualStyleBackColor = false;
            // 
            // textBox23
            // 
            this.textBox23.BackColor = System.Drawing.Color.White;
            this.textBox23.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox23.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox23.Location = new System.Drawing.Point(425, 323);
            this.textBox23.MaxLength = 24;
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new System.Drawing.Size(70, 19);
            this.textBox23.TabIndex = 128;
            this.textBox23.Tag = "OpenMoney";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("宋体", 12F);
            this.label23.Location = new System.Drawing.Point(314, 324);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(64, 16);
            this.label23.TabIndex = 386;
            this.label23.Tag = "OpenMoney";
            this.label23.Text = "开钱箱:";
            // 
            // tButton24
            // 
            this.tButton24.BackColor = System.Drawing.Color.White;
            this.tButton24.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton24.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton24.FunctionName = null;
            this.tButton24.Location = new System.Drawing.Point(421, 317);
            this.tButton24.Name = "tButton24";
            this.tButton24.Size = new System.Drawing.Size(80, 30);
            this.tButton24.TabIndex = 385;
            this.tButton24.UseVisualStyleBackColor = false;
            // 
            // textBox16
            // 
            this.textBox16.BackColor = System.Drawing.Color.White;
            this.textBox16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox16.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox16.Location = new System.Drawing.Point(426, 129);
            this.textBox16.MaxLength = 24;
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(70, 19);
            this.textBox16.TabIndex = 123;
            this.textBox16.Tag = "Discount";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("宋体", 12F);
            this.label16.Location = new System.Drawing.Point(314, 131);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 16);
            this.label16.TabIndex = 383;
            this.label16.Tag = "Discount";
            this.label16.Text = "单品折扣:";
            // 
            // tButton17
            // 
            this.tButton17.BackColor = System.Drawing.Color.White;
            this.tButton17.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton17.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton17.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton17.FunctionName = null;
            this.tButton17.Location = new System.Drawing.Point(421, 123);
            this.tButton17.Name = "tButton17";
            this.tButton17.Size = new System.Drawing.Size(80, 30);
            this.tButton17.TabIndex = 382;
            this.tButton17.UseVisualStyleBackColor = false;
            // 
            // textBox17
            // 
            this.textBox17.BackColor = System.Drawing.Color.White;
            this.textBox17.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox17.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox17.Location = new System.Drawing.Point(426, 91);
            this.textBox17.MaxLength = 24;
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(70, 19);
            this.textBox17.TabIndex = 122;
            this.textBox17.Tag = "ChangeQty";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 12F);
            this.label17.Location = new System.Drawing.Point(314, 93);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(80, 16);
            this.label17.TabIndex = 380;
            this.label17.Tag = "ChangeQty";
            this.label17.Text = "修改数量:";
            // 
            // tButton18
            // 
            this.tButton18.BackColor = System.Drawing.Color.White;
            this.tButton18.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton18.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton18.FunctionName = null;
            this.tButton18.Location = new System.Drawing.Point(421, 85);
            this.tButton18.Name = "tButton18";
            this.tButton18.Size = new System.Drawing.Size(80, 30);
            this.tButton18.TabIndex = 379;
            this.tButton18.UseVisualStyleBackColor = false;
            // 
            // textBox18
            // 
            this.textBox18.BackColor = System.Drawing.Color.White;
            this.textBox18.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox18.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox18.Location = new System.Drawing.Point(426, 54);
            this.textBox18.MaxLength = 24;
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(70, 19);
            this.textBox18.TabIndex = 121;
            this.textBox18.Tag = "ReduceQty";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 12F);
            this.label18.Location = new System.Drawing.Point(314, 55);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 16);
            this.label18.TabIndex = 377;
            this.label18.Tag = "ReduceQty";
            this.label18.Text = "减少数量:";
            // 
            // tButton19
            // 
            this.tButton19.BackColor = System.Drawing.Color.White;
            this.tButton19.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton19.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton19.FunctionName = null;
            this.tButton19.Location = new System.Drawing.Point(421, 48);
            this.tButton19.Name = "tButton19";
            this.tButton19.Size = new System.Drawing.Size(80, 30);
            this.tButton19.TabIndex = 376;
            this.tButton19.UseVisualStyleBackColor = false;
            // 
            // textBox19
            // 
            this.textBox19.BackColor = System.Drawing.Color.White;
            this.textBox19.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox19.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox19.Location = new System.Drawing.Point(425, 17);
            this.textBox19.MaxLength = 24;
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(70, 19);
            this.textBox19.TabIndex = 120;
            this.textBox19.Tag = "AddQty";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 12F);
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(314, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(80, 16);
            this.label19.TabIndex = 374;
            this.label19.Tag = "AddQty";
            this.label19.Text = "增加数量:";
            // 
            // tButton20
            // 
            this.tButton20.BackColor = System.Drawing.Color.White;
            this.tButton20.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton20.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton20.FunctionName = null;
            this.tButton20.Location = new System.Drawing.Point(421, 11);
            this.tButton20.Name = "tButton20";
            this.tButton20.Size = new System.Drawing.Size(80, 30);
            this.tButton20.TabIndex = 373;
            this.tButton20.UseVisualStyleBackColor = false;
            // 
            // textBox12
            // 
            this.textBox12.BackColor = System.Drawing.Color.White;
            this.textBox12.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox12.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox12.Location = new System.Drawing.Point(670, 54);
            this.textBox12.MaxLength = 24;
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(75, 19);
            this.textBox12.TabIndex = 131;
            this.textBox12.Tag = "ComeExpenditure";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 12F);
            this.label12.Location = new System.Drawing.Point(557, 56);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 16);
            this.label12.TabIndex = 371;
            this.label12.Tag = "ComeExpenditure";
            this.label12.Text = "现金收支项:";
            // 
            // tButton13
            // 
            this.tButton13.BackColor = System.Drawing.Color.White;
            this.tButton13.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton13.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton13.FunctionName = null;
            this.tButton13.Location = new System.Drawing.Point(667, 48);
            this.tButton13.Name = "tButton13";
            this.tButton13.Size = new System.Drawing.Size(80, 30);
            this.tButton13.TabIndex = 370;
            this.tButton13.UseVisualStyleBackColor = false;
            // 
            // textBox13
            // 
            this.textBox13.BackColor = System.Drawing.Color.White;
            this.textBox13.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox13.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox13.Location = new System.Drawing.Point(426, 245);
            this.textBox13.MaxLength = 24;
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(70, 19);
            this.textBox13.TabIndex = 126;
            this.textBox13.Tag = "SalesStatusEnum";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 12F);
            this.label13.Location = new System.Drawing.Point(314, 246);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(88, 16);
            this.label13.TabIndex = 368;
            this.label13.Tag = "SalesStatusEnum";
            this.label13.Text = "销售/批发:";
            // 
            // tButton14
            // 
            this.tButton14.BackColor = System.Drawing.Color.White;
            this.tButton14.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton14.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton14.FunctionName = null;
            this.tButton14.Location = new System.Drawing.Point(421, 239);
            this.tButton14.Name = "tButton14";
            this.tButton14.Size = new System.Drawing.Size(80, 30);
            this.tButton14.TabIndex = 367;
            this.tButton14.UseVisualStyleBackColor = false;
            // 
            // textBox14
            // 
            this.textBox14.BackColor = System.Drawing.Color.White;
            this.textBox14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox14.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox14.Location = new System.Drawing.Point(670, 17);
            this.textBox14.MaxLength = 24;
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(75, 19);
            this.textBox14.TabIndex = 130;
            this.textBox14.Tag = "Shortcut";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("宋体", 12F);
            this.label14.Location = new System.Drawing.Point(557, 19);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(96, 16);
            this.label14.TabIndex = 365;
            this.label14.Tag = "Shortcut";
            this.label14.Text = "查看快捷键:";
            // 
            // tButton15
            // 
            this.tButton15.BackColor = System.Drawing.Color.White;
            this.tButton15.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton15.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton15.FunctionName = null;
            this.tButton15.Location = new System.Drawing.Point(667, 11);
            this.tButton15.Name = "tButton15";
            this.tButton15.Size = new System.Drawing.Size(80, 30);
            this.tButton15.TabIndex = 364;
            this.tButton15.UseVisualStyleBackColor = false;
            // 
            // textBox15
            // 
            this.textBox15.BackColor = System.Drawing.Color.White;
            this.textBox15.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox15.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox15.Location = new System.Drawing.Point(156, 323);
            this.textBox15.MaxLength = 24;
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(70, 19);
            this.textBox15.TabIndex = 118;
            this.textBox15.Tag = "Help";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 12F);
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(44, 324);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 16);
            this.label15.TabIndex = 362;
            this.label15.Tag = "Help";
            this.label15.Text = "远程协助:";
            // 
            // tButton16
            // 
            this.tButton16.BackColor = System.Drawing.Color.White;
            this.tButton16.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton16.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton16.FunctionName = null;
            this.tButton16.Location = new System.Drawing.Point(152, 317);
            this.tButton16.Name = "tButton16";
            this.tButton16.Size = new System.Drawing.Size(80, 30);
            this.tButton16.TabIndex = 361;
            this.tButton16.UseVisualStyleBackColor = false;
            // 
            // textBox8
            // 
            this.textBox8.BackColor = System.Drawing.Color.White;
            this.textBox8.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox8.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox8.Location = new System.Drawing.Point(156, 284);
            this.textBox8.MaxLength = 24;
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(70, 19);
            this.textBox8.TabIndex = 117;
            this.textBox8.Tag = "DataSwap";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F);
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(44, 285);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 16);
            this.label8.TabIndex = 359;
            this.label8.Tag = "DataSwap";
            this.label8.Text = "数据传输:";
            // 
            // tButton9
            // 
            this.tButton9.BackColor = System.Drawing.Color.White;
            this.tButton9.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton9.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton9.FunctionName = null;
            this.tButton9.Location = new System.Drawing.Point(152, 278);
            this.tButton9.Name = "tButton9";
            this.tButton9.Size = new System.Drawing.Size(80, 30);
            this.tButton9.TabIndex = 358;
            this.tButton9.UseVisualStyleBackColor = false;
            // 
            // textBox9
            // 
            this.textBox9.BackColor = System.Drawing.Color.White;
            this.textBox9.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox9.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox9.Location = new System.Drawing.Point(156, 245);
            this.textBox9.MaxLength = 24;
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(70, 19);
            this.textBox9.TabIndex = 116;
            this.textBox9.Tag = "AllOrders";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 12F);
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(44, 246);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 16);
            this.label9.TabIndex = 356;
            this.label9.Tag = "AllOrders";
            this.label9.Text = "所有单据:";
            // 
            // tButton10
            // 
            this.tButton10.BackColor = System.Drawing.Color.White;
            this.tButton10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton10.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton10.FunctionName = null;
            this.tButton10.Location = new System.Drawing.Point(152, 239);
            this.tButton10.Name = "tButton10";
            this.tButton10.Size = new System.Drawing.Size(80, 30);
            this.tButton10.TabIndex = 355;
            this.tButton10.UseVisualStyleBackColor = false;
            // 
            // textBox10
            // 
            this.textBox10.BackColor = System.Drawing.Color.White;
            this.textBox10.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox10.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox10.Location = new System.Drawing.Point(670, 244);
            this.textBox10.MaxLength = 24;
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(75, 19);
            this.textBox10.TabIndex = 136;
            this.textBox10.Tag = "LockSys";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 12F);
            this.label10.Location = new System.Drawing.Point(557, 247);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 16);
            this.label10.TabIndex = 353;
            this.label10.Tag = "LockSys";
            this.label10.Text = "锁屏:";
            // 
            // tButton11
            // 
            this.tButton11.BackColor = System.Drawing.Color.White;
            this.tButton11.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton11.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton11.FunctionName = null;
            this.tButton11.Location = new System.Drawing.Point(667, 239);
            this.tButton11.Name = "tButton11";
            this.tButton11.Size = new System.Drawing.Size(80, 30);
            this.tButton11.TabIndex = 352;
            this.tButton11.UseVisualStyleBackColor = false;
            // 
            // textBox11
            // 
            this.textBox11.BackColor = System.Drawing.Color.White;
            this.textBox11.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox11.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox11.Location = new System.Drawing.Point(425, 284);
            this.textBox11.MaxLength = 24;
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(70, 19);
            this.textBox11.TabIndex = 127;
            this.textBox11.Tag = "Suspend";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 12F);
            this.label11.Location = new System.Drawing.Point(314, 285);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(88, 16);
            this.label11.TabIndex = 350;
            this.label11.Tag = "Suspend";
            this.label11.Text = "挂单/取单:";
            // 
            // tButton12
            // 
            this.tButton12.BackColor = System.Drawing.Color.White;
            this.tButton12.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton12.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton12.FunctionName = null;
            this.tButton12.Location = new System.Drawing.Point(421, 278);
            this.tButton12.Name = "tButton12";
            this.tButton12.Size = new System.Drawing.Size(80, 30);
            this.tButton12.TabIndex = 349;
            this.tButton12.UseVisualStyleBackColor = false;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.White;
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox4.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox4.Location = new System.Drawing.Point(156, 206);
            this.textBox4.MaxLength = 24;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(70, 19);
            this.textBox4.TabIndex = 115;
            this.textBox4.Tag = "CancelSales";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 12F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(44, 207);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 16);
            this.label4.TabIndex = 347;
            this.label4.Tag = "CancelSales";
            this.label4.Text = "整单取消:";
            // 
            // tButton4
            // 
            this.tButton4.BackColor = System.Drawing.Color.White;
            this.tButton4.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton4.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton4.FunctionName = null;
            this.tButton4.Location = new System.Drawing.Point(152, 200);
            this.tButton4.Name = "tButton4";
            this.tButton4.Size = new System.Drawing.Size(80, 30);
            this.tButton4.TabIndex = 346;
            this.tButton4.UseVisualStyleBackColor = false;
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.White;
            this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox5.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox5.Location = new System.Drawing.Point(156, 168);
            this.textBox5.MaxLength = 24;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(70, 19);
            this.textBox5.TabIndex = 114;
            this.textBox5.Tag = "Customer";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 12F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(44, 170);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 344;
            this.label5.Tag = "Customer";
            this.label5.Text = "选择会员:";
            // 
            // tButton6
            // 
            this.tButton6.BackColor = System.Drawing.Color.White;
            this.tButton6.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton6.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton6.FunctionName = null;
            this.tButton6.Location = new System.Drawing.Point(152, 162);
            this.tButton6.Name = "tButton6";
            this.tButton6.Size = new System.Drawing.Size(80, 30);
            this.tButton6.TabIndex = 343;
            this.tButton6.UseVisualStyleBackColor = false;
            // 
            // textBox6
            // 
            this.textBox6.BackColor = System.Drawing.Color.White;
            this.textBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox6.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox6.Location = new System.Drawing.Point(425, 361);
            this.textBox6.MaxLength = 24;
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(70, 19);
            this.textBox6.TabIndex = 129;
            this.textBox6.Tag = "Handover";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 12F);
            this.label6.Location = new System.Drawing.Point(314, 364);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 16);
            this.label6.TabIndex = 341;
            this.label6.Tag = "Handover";
            this.label6.Text = "交接班:";
            // 
            // tButton7
            // 
            this.tButton7.BackColor = System.Drawing.Color.White;
            this.tButton7.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton7.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton7.FunctionName = null;
            this.tButton7.Location = new System.Drawing.Point(421, 356);
            this.tButton7.Name = "tButton7";
            this.tButton7.Size = new System.Drawing.Size(80, 30);
            this.tButton7.TabIndex = 340;
            this.tButton7.UseVisualStyleBackColor = false;
            // 
            // textBox7
            // 
            this.textBox7.BackColor = System.Drawing.Color.White;
            this.textBox7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox7.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox7.Location = new System.Drawing.Point(426, 206);
            this.textBox7.MaxLength = 24;
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(70, 19);
            this.textBox7.TabIndex = 125;
            this.textBox7.Tag = "Return";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F);
            this.label7.Location = new System.Drawing.Point(314, 207);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 338;
            this.label7.Tag = "Return";
            this.label7.Text = "无单退货:";
            // 
            // tButton8
            // 
            this.tButton8.BackColor = System.Drawing.Color.White;
            this.tButton8.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton8.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton8.FunctionName = null;
            this.tButton8.Location = new System.Drawing.Point(421, 200);
            this.tButton8.Name = "tButton8";
            this.tButton8.Size = new System.Drawing.Size(80, 30);
            this.tButton8.TabIndex = 337;
            this.tButton8.UseVisualStyleBackColor = false;
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.White;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox2.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox2.Location = new System.Drawing.Point(156, 130);
            this.textBox2.MaxLength = 24;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(70, 19);
            this.textBox2.TabIndex = 113;
            this.textBox2.Tag = "YdPay";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 12F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(44, 131);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 335;
            this.label2.Tag = "YdPay";
            this.label2.Text = "移动支付:";
            // 
            // tButton2
            // 
            this.tButton2.BackColor = System.Drawing.Color.White;
            this.tButton2.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton2.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton2.FunctionName = null;
            this.tButton2.Location = new System.Drawing.Point(152, 123);
            this.tButton2.Name = "tButton2";
            this.tButton2.Size = new System.Drawing.Size(80, 30);
            this.tButton2.TabIndex = 334;
            this.tButton2.UseVisualStyleBackColor = false;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.White;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox3.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox3.Location = new System.Drawing.Point(155, 91);
            this.textBox3.MaxLength = 24;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(70, 19);
            this.textBox3.TabIndex = 112;
            this.textBox3.Tag = "ManageSys";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(44, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 332;
            this.label3.Tag = "ManageSys";
            this.label3.Text = "后台管理:";
            // 
            // tButton3
            // 
            this.tButton3.BackColor = System.Drawing.Color.White;
            this.tButton3.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton3.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton3.FunctionName = null;
            this.tButton3.Location = new System.Drawing.Point(152, 85);
            this.tButton3.Name = "tButton3";
            this.tButton3.Size = new System.Drawing.Size(80, 30);
            this.tButton3.TabIndex = 331;
            this.tButton3.UseVisualStyleBackColor = false;
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.White;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox1.Location = new System.Drawing.Point(156, 54);
            this.textBox1.MaxLength = 24;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(70, 19);
            this.textBox1.TabIndex = 111;
            this.textBox1.Tag = "Zengsong";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 12F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(44, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 329;
            this.label1.Tag = "Zengsong";
            this.label1.Text = "商品赠送:";
            // 
            // tButton1
            // 
            this.tButton1.BackColor = System.Drawing.Color.White;
            this.tButton1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton1.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton1.FunctionName = null;
            this.tButton1.Location = new System.Drawing.Point(152, 48);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(80, 30);
            this.tButton1.TabIndex = 328;
            this.tButton1.UseVisualStyleBackColor = false;
            // 
            // txtSpuName
            // 
            this.txtSpuName.BackColor = System.Drawing.Color.White;
            this.txtSpuName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSpuName.Font = new System.Drawing.Font("宋体", 12F);
            this.txtSpuName.Location = new System.Drawing.Point(155, 16);
            this.txtSpuName.MaxLength = 24;
            this.txtSpuName.Name = "txtSpuName";
            this.txtSpuName.Size = new System.Drawing.Size(70, 19);
            this.txtSpuName.TabIndex = 110;
            this.txtSpuName.Tag = "NoCode";
            // 
            // tButton5
            // 
            this.tButton5.BackColor = System.Drawing.Color.White;
            this.tButton5.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton5.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton5.FunctionName = null;
            this.tButton5.Location = new System.Drawing.Point(152, 11);
            this.tButton5.Name = "tButton5";
            this.tButton5.Size = new System.Drawing.Size(80, 30);
            this.tButton5.TabIndex = 325;
            this.tButton5.UseVisualStyleBackColor = false;
            // 
            // tButton30
            // 
            this.tButton30.BackColor = System.Drawing.Color.White;
            this.tButton30.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton30.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton30.FunctionName = null;
            this.tButton30.Location = new System.Drawing.Point(152, 397);
            this.tButton30.Name = "tButton30";
            this.tButton30.Size = new System.Drawing.Size(80, 30);
            this.tButton30.TabIndex = 433;
            this.tButton30.UseVisualStyleBackColor = false;
            // 
            // tButton32
            // 
            this.tButton32.BackColor = System.Drawing.Color.White;
            this.tButton32.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.tButton32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.tButton32.Font = new System.Drawing.Font("宋体", 11F);
            this.tButton32.FunctionName = null;
            this.tButton32.Location = new System.Drawing.Point(152, 438);
            this.tButton32.Name = "tButton32";
            this.tButton32.Size = new System.Drawing.Size(80, 30);
            this.tButton32.TabIndex = 436;
            this.tButton32.UseVisualStyleBackColor = false;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.FromArgb(0, 162, 245);
            this.pnlTitle.Controls.Add(this.label43);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(798, 45);
            this.pnlTitle.TabIndex = 0;
            this.pnlTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTitle_MouseDown);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("宋体", 18F);
            this.label43.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label43.Location = new System.Drawing.Point(334, 9);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(130, 24);
            this.label43.TabIndex = 2;
            this.label43.Text = "快捷键说明";
            // 
            // pnl2
            // 
            this.pnl2.Controls.Add(this.txtFucs);
            this.pnl2.Controls.Add(this.ptbLine);
            this.pnl2.Controls.Add(this.btnReset);
            this.pnl2.Controls.Add(this.btnOK);
            this.pnl2.Controls.Add(this.btnNo);
            this.pnl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl2.Font = new System.Drawing.Font("宋体", 8F);
            this.pnl2.Location = new System.Drawing.Point(0, 588);
            this.pnl2.Margin = new System.Windows.Forms.Padding(0);
            this.pnl2.Name = "pnl2";
            this.pnl2.Size = new System.Drawing.Size(798, 50);
            this.pnl2.TabIndex = 1;
            // 
            // txtFucs
            // 
            this.txtFucs.BackColor = System.Drawing.Color.White;
            this.txtFucs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFucs.Font = new System.Drawing.Font("宋体", 7F);
            this.txtFucs.Location = new System.Drawing.Point(-1, 0);
            this.txtFucs.MaxLength = 24;
            this.txtFucs.Name = "txtFucs";
            this.txtFucs.Size = new System.Drawing.Size(1, 11);
            this.txtFucs.TabIndex = 0;
            this.txtFucs.Tag = "";
            // 
            // ptbLine
            // 
            this.ptbLine.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.ptbLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.ptbLine.Location = new System.Drawing.Point(0, 0);
            this.ptbLine.Margin = new System.Windows.Forms.Padding(1);
            this.ptbLine.Name = "ptbLine";
            this.ptbLine.Size = new System.Drawing.Size(798, 1);
            this.ptbLine.TabIndex = 3;
            this.ptbLine.TabStop = false;
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.Color.White;
            this.btnReset.BtnBackColor = System.Drawing.Color.White;
            this.btnReset.BtnFont = new System.Drawing.Font("宋体", 13F);
            this.btnReset.BtnForeColor = System.Drawing.Color.White;
            this.btnReset.BtnText = "重置默认键";
            this.btnReset.ConerRadius = 5;
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.EnabledMouseEffect = false;
            this.btnReset.FillColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnReset.Font = new System.Drawing.Font("宋体", 13F);
            this.btnReset.IsRadius = true;
            this.btnReset.IsShowRect = true;
            this.btnReset.IsShowTips = false;
            this.btnReset.Location = new System.Drawing.Point(471, 5);
            this.btnReset.Margin = new System.Windows.Forms.Padding(0);
            this.btnReset.Name = "btnReset";
            this.btnReset.RectColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnReset.RectWidth = 1;
            this.btnReset.Size = new System.Drawing.Size(100, 40);
            this.btnReset.TabIndex = 2;
            this.btnReset.TabStop = false;
            this.btnReset.TipsColor = System.Drawing.Color.Empty;
            this.btnReset.TipsText = "";
            this.btnReset.BtnClick += new System.EventHandler(this.btnReset_BtnClick);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = System.Drawing.Color.White;
            this.btnOK.BtnBackColor = System.Drawing.Color.White;
            this.btnOK.BtnFont = new System.Drawing.Font("宋体", 13F);
            this.btnOK.BtnForeColor = System.Drawing.Color.White;
            this.btnOK.BtnText = "保存设置";
            this.btnOK.ConerRadius = 5;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.EnabledMouseEffect = false;
            this.btnOK.FillColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnOK.Font = new System.Drawing.Font("宋体", 13F);
            this.btnOK.IsRadius = true;
            this.btnOK.IsShowRect = true;
            this.btnOK.IsShowTips = false;
            this.btnOK.Location = new System.Drawing.Point(582, 5);
            this.btnOK.Margin = new System.Windows.Forms.Padding(0);
            this.btnOK.Name = "btnOK";
            this.btnOK.RectColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnOK.RectWidth = 1;
            this.btnOK.Size = new System.Drawing.Size(100, 40);
            this.btnOK.TabIndex = 0;
            this.btnOK.TabStop = false;
            this.btnOK.TipsColor = System.Drawing.Color.Empty;
            this.btnOK.TipsText = "";
            this.btnOK.BtnClick += new System.EventHandler(this.btnOK_BtnClick);
            // 
            // btnNo
            // 
            this.btnNo.BackColor = System.Drawing.Color.White;
            this.btnNo.BtnBackColor = System.Drawing.Color.White;
            this.btnNo.BtnFont = new System.Drawing.Font("宋体", 13F);
            this.btnNo.BtnForeColor = System.Drawing.Color.White;
            this.btnNo.BtnText = "取消";
            this.btnNo.ConerRadius = 5;
            this.btnNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNo.EnabledMouseEffect = false;
            this.btnNo.FillColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnNo.Font = new System.Drawing.Font("宋体", 13F);
            this.btnNo.IsRadius = true;
            this.btnNo.IsShowRect = true;
            this.btnNo.IsShowTips = false;
            this.btnNo.Location = new System.Drawing.Point(693, 5);
            this.btnNo.Margin = new System.Windows.Forms.Padding(0);
            this.btnNo.Name = "btnNo";
            this.btnNo.RectColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.btnNo.RectWidth = 1;
            this.btnNo.Size = new System.Drawing.Size(100, 40);
            this.btnNo.TabIndex = 0;
            this.btnNo.TabStop = false;
            this.btnNo.TipsColor = System.Drawing.Color.Empty;
            this.btnNo.TipsText = "";
            this.btnNo.BtnClick += new System.EventHandler(this.btnNo_BtnClick);
            // 
            // FrmShortKeyNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmShortKeyNew";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "设置快捷键";
            this.Shown += new System.EventHandler(this.FrmShortKeyNew_Shown);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmShortKeyNew_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmShortKeyNew_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            this.pnl2.ResumeLayout(false);
            this.pnl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ptbLine)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tbpHome;
        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel pnl2;
        private DrasaRia.TControl.UCButton btnNo;
        private DrasaRia.TControl.UCButton btnOK;
        private DrasaRia.TControl.UCButton btnReset;
        private System.Windows.Forms.PictureBox ptbLine;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtFucs;
        private System.Windows.Forms.Panel pnl1;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox33;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox28;
        private System.Windows.Forms.Label label28;
        private DrasaRia.TControl.TButton tButton29;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.Label label24;
        private DrasaRia.TControl.TButton tButton25;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.Label label25;
        private DrasaRia.TControl.TButton tButton26;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.Label label26;
        private DrasaRia.TControl.TButton tButton27;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.Label label27;
        private DrasaRia.TControl.TButton tButton28;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Label label20;
        private DrasaRia.TControl.TButton tButton21;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.Label label21;
        private DrasaRia.TControl.TButton tButton22;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.Label label22;
        private DrasaRia.TControl.TButton tButton23;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.Label label23;
        private DrasaRia.TControl.TButton tButton24;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.Label label16;
        private DrasaRia.TControl.TButton tButton17;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Label label17;
        private DrasaRia.TControl.TButton tButton18;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label18;
        private DrasaRia.TControl.TButton tButton19;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.Label label19;
        private DrasaRia.TControl.TButton tButton20;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label12;
        private DrasaRia.TControl.TButton tButton13;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label label13;
        private DrasaRia.TControl.TButton tButton14;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label14;
        private DrasaRia.TControl.TButton tButton15;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.Label label15;
        private DrasaRia.TControl.TButton tButton16;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label8;
        private DrasaRia.TControl.TButton tButton9;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label9;
        private DrasaRia.TControl.TButton tButton10;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label10;
        private DrasaRia.TControl.TButton tButton11;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label11;
        private DrasaRia.TControl.TButton tButton12;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label4;
        private DrasaRia.TControl.TButton tButton4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label5;
        private DrasaRia.TControl.TButton tButton6;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label6;
        private DrasaRia.TControl.TButton tButton7;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label7;
        private DrasaRia.TControl.TButton tButton8;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private DrasaRia.TControl.TButton tButton2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label3;
        private DrasaRia.TControl.TButton tButton3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private DrasaRia.TControl.TButton tButton1;
        private System.Windows.Forms.TextBox txtSpuName;
        private DrasaRia.TControl.TButton tButton5;
        private System.Windows.Forms.TextBox textBox34;
        private DrasaRia.TControl.TButton tButton30;
        private System.Windows.Forms.TextBox textBox35;
        private DrasaRia.TControl.TButton tButton31;
        private DrasaRia.TControl.TButton tButton32;
        private System.Windows.Forms.Label label39;
    }
}
