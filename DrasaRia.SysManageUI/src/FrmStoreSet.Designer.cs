using System;
using System.Collections.Generic;
using System.Management;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    partial class FrmStoreSet
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BtnTabPag1 = new DrasaRia.TControl.TButton();
            this.BtnTabPag2 = new DrasaRia.TControl.TButton();
            this.BtnTabPag3 = new DrasaRia.TControl.TButton();
            this.BtnTabPag5 = new DrasaRia.TControl.TButton();
            this.BtnTabPag6 = new DrasaRia.TControl.TButton();
            this.btnGet = new System.Windows.Forms.Button();
            this.btnGetCode = new System.Windows.Forms.Button();
            this.btnPut = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.cmbBoT = new System.Windows.Forms.ComboBox();
            this.cmdXFJName = new System.Windows.Forms.ComboBox();
            this.cmdXFJPort = new System.Windows.Forms.ComboBox();
            this.comPostMethod = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.txtPayStoreNames = new System.Windows.Forms.TextBox();
            this.txtPhones = new System.Windows.Forms.TextBox();
            this.txtaibaoServiceNo = new System.Windows.Forms.TextBox();
            this.btnDeviceDesc = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tivalid = new System.Windows.Forms.Timer(this.components);
            this.btnDeviceDescInfo = new System.Windows.Forms.Button();
            this.btnWXDeviceDescInfo = new System.Windows.Forms.Button();
            this.btnDownActiveFile = new System.Windows.Forms.Button();
            this.btnPayflush = new System.Windows.Forms.Button();
            this.btnSingle = new System.Windows.Forms.Button();
            this.btnNS = new System.Windows.Forms.Button();
            this.Downloadthirdaccounts = new System.Windows.Forms.Button();
            this.tButton1 = new DrasaRia.TControl.TButton();
            this.lblTxtPayStoreNames = new System.Windows.Forms.Label();
            this.lblTxtPhones = new System.Windows.Forms.Label();
            this.lblTxtCode = new System.Windows.Forms.Label();
            this.lblPayStatus = new System.Windows.Forms.Label();
            this.lblTxtaibaoServiceNo = new System.Windows.Forms.Label();
            this.lblCmdXFJName = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.btnDeviceDesc.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnTabPag1
            // 
            this.BtnTabPag1.UseVisualStyleBackColor = true;
            this.BtnTabPag1.Click += new System.EventHandler(this.BtnTabPag1_Click);
            this.BtnTabPag1.Location = new System.Drawing.Point(10, 8);
            this.BtnTabPag1.Name = "BtnTabPag1";
            this.BtnTabPag1.Size = new System.Drawing.Size(100, 34);
            this.BtnTabPag1.TabIndex = 0;
            this.BtnTabPag1.Text = "设备信息";
            // 
            // BtnTabPag2
            // 
            this.BtnTabPag2.UseVisualStyleBackColor = true;
            this.BtnTabPag2.Click += new System.EventHandler(this.BtnTabPag2_Click);
            this.BtnTabPag2.Location = new System.Drawing.Point(120, 8);
            this.BtnTabPag2.Name = "BtnTabPag2";
            this.BtnTabPag2.Size = new System.Drawing.Size(100, 34);
            this.BtnTabPag2.TabIndex = 1;
            this.BtnTabPag2.Text = "开通支付";
            // 
            // BtnTabPag3
            // 
            this.BtnTabPag3.UseVisualStyleBackColor = true;
            this.BtnTabPag3.Click += new System.EventHandler(this.BtnTabPag3_Click);
            this.BtnTabPag3.Location = new System.Drawing.Point(230, 8);
            this.BtnTabPag3.Name = "BtnTabPag3";
            this.BtnTabPag3.Size = new System.Drawing.Size(100, 34);
            this.BtnTabPag3.TabIndex = 2;
            this.BtnTabPag3.Text = "消费机";
            // 
            // BtnTabPag6
            // 
            this.BtnTabPag6.UseVisualStyleBackColor = true;
            this.BtnTabPag6.Click += new System.EventHandler(this.BtnTabPag4_Click);
            this.BtnTabPag6.Location = new System.Drawing.Point(340, 8);
            this.BtnTabPag6.Name = "BtnTabPag6";
            this.BtnTabPag6.Size = new System.Drawing.Size(100, 34);
            this.BtnTabPag6.TabIndex = 3;
            this.BtnTabPag6.Text = "终端绑定";
            // 
            // BtnTabPag5
            // 
            this.BtnTabPag5.UseVisualStyleBackColor = true;
            this.BtnTabPag5.Click += new System.EventHandler(this.BtnTabPag5_Click);
            this.BtnTabPag5.Location = new System.Drawing.Point(450, 8);
            this.BtnTabPag5.Name = "BtnTabPag5";
            this.BtnTabPag5.Size = new System.Drawing.Size(100, 34);
            this.BtnTabPag5.TabIndex = 4;
            this.BtnTabPag5.Text = "第三方账号";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(0, 48);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(740, 790);
            this.tabControl1.TabIndex = 5;
            // 
            // btnDeviceDesc
            // 
            this.btnDeviceDesc.AutoScroll = true;
            this.btnDeviceDesc.Padding = new System.Windows.Forms.Padding(3);
            this.btnDeviceDesc.UseVisualStyleBackColor = true;
            this.btnDeviceDesc.Location = new System.Drawing.Point(4, 26);
            this.btnDeviceDesc.Name = "btnDeviceDesc";
            this.btnDeviceDesc.Size = new System.Drawing.Size(732, 760);
            this.btnDeviceDesc.TabIndex = 6;
            this.btnDeviceDesc.Text = "设备信息";
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Location = new System.Drawing.Point(4, 26);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(732, 760);
            this.tabPage2.TabIndex = 7;
            this.tabPage2.Text = "开通支付";
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Location = new System.Drawing.Point(4, 26);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(732, 760);
            this.tabPage3.TabIndex = 8;
            this.tabPage3.Text = "消费机";
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Location = new System.Drawing.Point(4, 26);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(732, 760);
            this.tabPage6.TabIndex = 9;
            this.tabPage6.Text = "终端绑定";
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Location = new System.Drawing.Point(4, 26);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(732, 760);
            this.tabPage7.TabIndex = 10;
            this.tabPage7.Text = "第三方账号";
            // 
            // btnDeviceDescInfo
            // 
            this.btnDeviceDescInfo.UseVisualStyleBackColor = true;
            this.btnDeviceDescInfo.Click += new System.EventHandler(this.btnDeviceDescInfo_Click);
            this.btnDeviceDescInfo.Location = new System.Drawing.Point(8, 12);
            this.btnDeviceDescInfo.Name = "btnDeviceDescInfo";
            this.btnDeviceDescInfo.Size = new System.Drawing.Size(180, 32);
            this.btnDeviceDescInfo.TabIndex = 11;
            this.btnDeviceDescInfo.Text = "获取有线网卡设备信息";
            // 
            // btnWXDeviceDescInfo
            // 
            this.btnWXDeviceDescInfo.UseVisualStyleBackColor = true;
            this.btnWXDeviceDescInfo.Click += new System.EventHandler(this.btnWXDeviceDescInfo_Click);
            this.btnWXDeviceDescInfo.Location = new System.Drawing.Point(198, 12);
            this.btnWXDeviceDescInfo.Name = "btnWXDeviceDescInfo";
            this.btnWXDeviceDescInfo.Size = new System.Drawing.Size(180, 32);
            this.btnWXDeviceDescInfo.TabIndex = 12;
            this.btnWXDeviceDescInfo.Text = "获取无线网卡设备信息";
            // 
            // btnDownActiveFile
            // 
            this.btnDownActiveFile.UseVisualStyleBackColor = true;
            this.btnDownActiveFile.Click += new System.EventHandler(this.btnDownActiveFile_Click);
            this.btnDownActiveFile.Location = new System.Drawing.Point(388, 12);
            this.btnDownActiveFile.Name = "btnDownActiveFile";
            this.btnDownActiveFile.Size = new System.Drawing.Size(150, 32);
            this.btnDownActiveFile.TabIndex = 13;
            this.btnDownActiveFile.Text = "下载AI激活文件";
            // 
            // lblTxtPayStoreNames
            // 
            this.lblTxtPayStoreNames.AutoSize = false;
            this.lblTxtPayStoreNames.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtPayStoreNames.Location = new System.Drawing.Point(8, 15);
            this.lblTxtPayStoreNames.Name = "lblTxtPayStoreNames";
            this.lblTxtPayStoreNames.Size = new System.Drawing.Size(110, 20);
            this.lblTxtPayStoreNames.TabIndex = 14;
            this.lblTxtPayStoreNames.Text = "店铺名称：";
            // 
            // txtPayStoreNames
            // 
            this.txtPayStoreNames.Location = new System.Drawing.Point(120, 12);
            this.txtPayStoreNames.Name = "txtPayStoreNames";
            this.txtPayStoreNames.Size = new System.Drawing.Size(250, 25);
            this.txtPayStoreNames.TabIndex = 15;
            // 
            // lblTxtPhones
            // 
            this.lblTxtPhones.AutoSize = false;
            this.lblTxtPhones.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtPhones.Location = new System.Drawing.Point(8, 47);
            this.lblTxtPhones.Name = "lblTxtPhones";
            this.lblTxtPhones.Size = new System.Drawing.Size(110, 20);
            this.lblTxtPhones.TabIndex = 16;
            this.lblTxtPhones.Text = "手机号码：";
            // 
            // txtPhones
            // 
            this.txtPhones.Location = new System.Drawing.Point(120, 44);
            this.txtPhones.Name = "txtPhones";
            this.txtPhones.Size = new System.Drawing.Size(250, 25);
            this.txtPhones.TabIndex = 17;
            // 
            // lblTxtCode
            // 
            this.lblTxtCode.AutoSize = false;
            this.lblTxtCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtCode.Location = new System.Drawing.Point(8, 79);
            this.lblTxtCode.Name = "lblTxtCode";
            this.lblTxtCode.Size = new System.Drawing.Size(110, 20);
            this.lblTxtCode.TabIndex = 18;
            this.lblTxtCode.Text = "验证码：";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(120, 76);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(130, 25);
            this.txtCode.TabIndex = 19;
            // 
            // btnGetCode
            // 
            this.btnGetCode.UseVisualStyleBackColor = true;
            this.btnGetCode.Click += new System.EventHandler(this.btnGetCode_Click_1);
            this.btnGetCode.Location = new System.Drawing.Point(258, 74);
            this.btnGetCode.Name = "btnGetCode";
            this.btnGetCode.Size = new System.Drawing.Size(120, 30);
            this.btnGetCode.TabIndex = 20;
            this.btnGetCode.Text = "获取验证码";
            // 
            // lblPayStatus
            // 
            this.lblPayStatus.AutoSize = false;
            this.lblPayStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPayStatus.Location = new System.Drawing.Point(8, 111);
            this.lblPayStatus.Name = "lblPayStatus";
            this.lblPayStatus.Size = new System.Drawing.Size(110, 20);
            this.lblPayStatus.TabIndex = 21;
            this.lblPayStatus.Text = "审核状态：";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(120, 111);
            this.label46.Name = "label46";
            this.label46.TabIndex = 22;
            this.label46.Text = "";
            // 
            // lblTxtaibaoServiceNo
            // 
            this.lblTxtaibaoServiceNo.AutoSize = false;
            this.lblTxtaibaoServiceNo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtaibaoServiceNo.Location = new System.Drawing.Point(8, 143);
            this.lblTxtaibaoServiceNo.Name = "lblTxtaibaoServiceNo";
            this.lblTxtaibaoServiceNo.Size = new System.Drawing.Size(110, 20);
            this.lblTxtaibaoServiceNo.TabIndex = 23;
            this.lblTxtaibaoServiceNo.Text = "服务商编号：";
            // 
            // txtaibaoServiceNo
            // 
            this.txtaibaoServiceNo.Location = new System.Drawing.Point(120, 140);
            this.txtaibaoServiceNo.Name = "txtaibaoServiceNo";
            this.txtaibaoServiceNo.Size = new System.Drawing.Size(250, 25);
            this.txtaibaoServiceNo.TabIndex = 24;
            // 
            // btnPut
            // 
            this.btnPut.UseVisualStyleBackColor = true;
            this.btnPut.Location = new System.Drawing.Point(8, 180);
            this.btnPut.Name = "btnPut";
            this.btnPut.Size = new System.Drawing.Size(110, 32);
            this.btnPut.TabIndex = 25;
            this.btnPut.Text = "提交申请";
            // 
            // btnPayflush
            // 
            this.btnPayflush.UseVisualStyleBackColor = true;
            this.btnPayflush.Click += new System.EventHandler(this.btnPayflush_Click);
            this.btnPayflush.Location = new System.Drawing.Point(128, 180);
            this.btnPayflush.Name = "btnPayflush";
            this.btnPayflush.Size = new System.Drawing.Size(110, 32);
            this.btnPayflush.TabIndex = 26;
            this.btnPayflush.Text = "刷新审核状态";
            // 
            // btnGet
            // 
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Location = new System.Drawing.Point(248, 180);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(110, 32);
            this.btnGet.TabIndex = 27;
            this.btnGet.Text = "获取支付配置";
            // 
            // lblCmdXFJName
            // 
            this.lblCmdXFJName.AutoSize = false;
            this.lblCmdXFJName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCmdXFJName.Location = new System.Drawing.Point(8, 15);
            this.lblCmdXFJName.Name = "lblCmdXFJName";
            this.lblCmdXFJName.Size = new System.Drawing.Size(110, 20);
            this.lblCmdXFJName.TabIndex = 28;
            this.lblCmdXFJName.Text = "消费机型号：";
            // 
            // cmdXFJName
            // 
            this.cmdXFJName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdXFJName.FormattingEnabled = true;
            this.cmdXFJName.SelectedIndexChanged += new System.EventHandler(this.cmdXFJName_SelectedIndexChanged);
            this.cmdXFJName.Location = new System.Drawing.Point(120, 12);
            this.cmdXFJName.Name = "cmdXFJName";
            this.cmdXFJName.Size = new System.Drawing.Size(150, 25);
            this.cmdXFJName.TabIndex = 29;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.AutoSize = false;
            this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label49.Location = new System.Drawing.Point(8, 47);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(110, 20);
            this.label49.TabIndex = 30;
            this.label49.Text = "端口：";
            // 
            // cmdXFJPort
            // 
            this.cmdXFJPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdXFJPort.FormattingEnabled = true;
            this.cmdXFJPort.Location = new System.Drawing.Point(120, 44);
            this.cmdXFJPort.Name = "cmdXFJPort";
            this.cmdXFJPort.Size = new System.Drawing.Size(150, 25);
            this.cmdXFJPort.TabIndex = 31;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.AutoSize = false;
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label51.Location = new System.Drawing.Point(8, 79);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(110, 20);
            this.label51.TabIndex = 32;
            this.label51.Text = "波特率：";
            // 
            // cmbBoT
            // 
            this.cmbBoT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoT.FormattingEnabled = true;
            this.cmbBoT.Location = new System.Drawing.Point(120, 76);
            this.cmbBoT.Name = "cmbBoT";
            this.cmbBoT.Size = new System.Drawing.Size(150, 25);
            this.cmbBoT.TabIndex = 33;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.AutoSize = false;
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label57.Location = new System.Drawing.Point(8, 111);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(110, 20);
            this.label57.TabIndex = 34;
            this.label57.Text = "通讯方式：";
            // 
            // comPostMethod
            // 
            this.comPostMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPostMethod.FormattingEnabled = true;
            this.comPostMethod.SelectedIndexChanged += new System.EventHandler(this.comPostMethod_SelectedIndexChanged);
            this.comPostMethod.Location = new System.Drawing.Point(120, 108);
            this.comPostMethod.Name = "comPostMethod";
            this.comPostMethod.Size = new System.Drawing.Size(150, 25);
            this.comPostMethod.TabIndex = 35;
            // 
            // btnTest
            // 
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            this.btnTest.Location = new System.Drawing.Point(8, 148);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(110, 32);
            this.btnTest.TabIndex = 36;
            this.btnTest.Text = "消费机测试";
            // 
            // tButton1
            // 
            this.tButton1.UseVisualStyleBackColor = true;
            this.tButton1.Click += new System.EventHandler(this.tButton1_Click);
            this.tButton1.Location = new System.Drawing.Point(128, 148);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(110, 32);
            this.tButton1.TabIndex = 37;
            this.tButton1.Text = "保存消费机";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            this.linkLabel1.Location = new System.Drawing.Point(8, 16);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabIndex = 38;
            this.linkLabel1.Text = "修改终端绑定";
            // 
            // btnNS
            // 
            this.btnNS.UseVisualStyleBackColor = true;
            this.btnNS.Click += new System.EventHandler(this.btnNS_Click);
            this.btnNS.Location = new System.Drawing.Point(8, 48);
            this.btnNS.Name = "btnNS";
            this.btnNS.Size = new System.Drawing.Size(110, 32);
            this.btnNS.TabIndex = 39;
            this.btnNS.Text = "NS终端";
            // 
            // btnSingle
            // 
            this.btnSingle.UseVisualStyleBackColor = true;
            this.btnSingle.Click += new System.EventHandler(this.btnSingle_Click);
            this.btnSingle.Location = new System.Drawing.Point(128, 48);
            this.btnSingle.Name = "btnSingle";
            this.btnSingle.Size = new System.Drawing.Size(110, 32);
            this.btnSingle.TabIndex = 40;
            this.btnSingle.Text = "单机模式";
            // 
            // Downloadthirdaccounts
            // 
            this.Downloadthirdaccounts.UseVisualStyleBackColor = true;
            this.Downloadthirdaccounts.Click += new System.EventHandler(this.Downloadthirdaccounts_Click);
            this.Downloadthirdaccounts.Location = new System.Drawing.Point(8, 12);
            this.Downloadthirdaccounts.Name = "Downloadthirdaccounts";
            this.Downloadthirdaccounts.Size = new System.Drawing.Size(150, 32);
            this.Downloadthirdaccounts.TabIndex = 41;
            this.Downloadthirdaccounts.Text = "下载第三方账号";
            this.tabControl1.Controls.Add(this.btnDeviceDesc);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.btnDeviceDesc.Controls.Add(this.btnDeviceDescInfo);
            this.btnDeviceDesc.Controls.Add(this.btnWXDeviceDescInfo);
            this.btnDeviceDesc.Controls.Add(this.btnDownActiveFile);
            this.tabPage2.Controls.Add(this.lblTxtPayStoreNames);
            this.tabPage2.Controls.Add(this.txtPayStoreNames);
            this.tabPage2.Controls.Add(this.lblTxtPhones);
            this.tabPage2.Controls.Add(this.txtPhones);
            this.tabPage2.Controls.Add(this.lblTxtCode);
            this.tabPage2.Controls.Add(this.txtCode);
            this.tabPage2.Controls.Add(this.btnGetCode);
            this.tabPage2.Controls.Add(this.lblPayStatus);
            this.tabPage2.Controls.Add(this.label46);
            this.tabPage2.Controls.Add(this.lblTxtaibaoServiceNo);
            this.tabPage2.Controls.Add(this.txtaibaoServiceNo);
            this.tabPage2.Controls.Add(this.btnPut);
            this.tabPage2.Controls.Add(this.btnPayflush);
            this.tabPage2.Controls.Add(this.btnGet);
            this.tabPage3.Controls.Add(this.lblCmdXFJName);
            this.tabPage3.Controls.Add(this.cmdXFJName);
            this.tabPage3.Controls.Add(this.label49);
            this.tabPage3.Controls.Add(this.cmdXFJPort);
            this.tabPage3.Controls.Add(this.label51);
            this.tabPage3.Controls.Add(this.cmbBoT);
            this.tabPage3.Controls.Add(this.label57);
            this.tabPage3.Controls.Add(this.comPostMethod);
            this.tabPage3.Controls.Add(this.btnTest);
            this.tabPage3.Controls.Add(this.tButton1);
            this.tabPage6.Controls.Add(this.linkLabel1);
            this.tabPage6.Controls.Add(this.btnNS);
            this.tabPage6.Controls.Add(this.btnSingle);
            this.tabPage7.Controls.Add(this.Downloadthirdaccounts);
            // 
            // FrmStoreSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Name = "FrmStoreSet";
            this.ClientSize = new System.Drawing.Size(745, 840);
            this.Text = "店铺信息";
            this.Controls.Add(this.BtnTabPag1);
            this.Controls.Add(this.BtnTabPag2);
            this.Controls.Add(this.BtnTabPag3);
            this.Controls.Add(this.BtnTabPag6);
            this.Controls.Add(this.BtnTabPag5);
            this.Controls.Add(this.tabControl1);
            this.tabPage7.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.btnDeviceDesc.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DrasaRia.TControl.TButton BtnTabPag1;
        private DrasaRia.TControl.TButton BtnTabPag2;
        private DrasaRia.TControl.TButton BtnTabPag3;
        private DrasaRia.TControl.TButton BtnTabPag5;
        private DrasaRia.TControl.TButton BtnTabPag6;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Button btnGetCode;
        private System.Windows.Forms.Button btnPut;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.ComboBox cmbBoT;
        private System.Windows.Forms.ComboBox cmdXFJName;
        private System.Windows.Forms.ComboBox cmdXFJPort;
        private System.Windows.Forms.ComboBox comPostMethod;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.TextBox txtPayStoreNames;
        private System.Windows.Forms.TextBox txtPhones;
        private System.Windows.Forms.TextBox txtaibaoServiceNo;
        private System.Windows.Forms.TabPage btnDeviceDesc;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.Timer tivalid;
        private System.Windows.Forms.Button btnDeviceDescInfo;
        private System.Windows.Forms.Button btnWXDeviceDescInfo;
        private System.Windows.Forms.Button btnDownActiveFile;
        private System.Windows.Forms.Button btnPayflush;
        private System.Windows.Forms.Button btnSingle;
        private System.Windows.Forms.Button btnNS;
        private System.Windows.Forms.Button Downloadthirdaccounts;
        private DrasaRia.TControl.TButton tButton1;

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

        private void BtnTabPag4_Click(object sender, System.EventArgs e)
        {
            this.curTabPage = this.tabControl1.SelectedTab;
            this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag1.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag2.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag3.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
            this.BtnTabPag6.ForeColor = System.Drawing.Color.White;
            this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag5.ForeColor = System.Drawing.Color.Black;
            this.tabControl1.SelectedTab = this.tabPage6;
        }

        private void BtnTabPag5_Click(object sender, System.EventArgs e)
        {
            this.curTabPage = this.tabControl1.SelectedTab;
            this.BtnTabPag1.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag1.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag2.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag2.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag3.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag3.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag6.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnNoClick;
            this.BtnTabPag6.ForeColor = System.Drawing.Color.Black;
            this.BtnTabPag5.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.BtnClick;
            this.BtnTabPag5.ForeColor = System.Drawing.Color.White;
            this.tabControl1.SelectedTab = this.tabPage7;
        }

        private void cmdXFJName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmdXFJName.SelectedValue.ToString() == "GZKJ-TJ-DJ8")
            {
                comPostMethod.Visible = true;
                label57.Visible = true;
            }
            else
            {
                comPostMethod.Visible = false;
                label57.Visible = false;
            }
        }

        private void comPostMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (comPostMethod.SelectedIndex.ToString() == "0")
            {
                btnTest.Visible = true;
                cmbBoT.Visible = true;
                label51.Visible = true;
                cmdXFJPort.Visible = true;
                label49.Visible = true;
            }
            else
            {
                btnTest.Visible = false;
                cmbBoT.Visible = false;
                label51.Visible = false;
                cmdXFJPort.Visible = false;
                label49.Visible = false;
            }
        }

        private void btnDeviceDescInfo_Click(object sender, System.EventArgs e)
        {
            try
            {
                List<string> list = GetMacByNetworkInterface();

                if (list != null && list.Count > 0)
                {
                    string mac = string.Empty;

                    foreach (string item in list)
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            mac = item;
                            break;
                        }
                    }

                    for (int i = 0; i < list.Count; i++)
                    {
                        DrasaRia.TLog.Log.SaveLogByBusiness("设备序列号:" + (i + 1) + ":" + list[i]);
                    }
                    string serialNumber = FrmStoreSet.GetSerialNumber();

                    string cpuinfo = FrmStoreSet.GetCPUProcessorID();

                    string Result = mac + "," + serialNumber + "," + cpuinfo;

                    if (!string.IsNullOrEmpty(Result))
                    {
                        DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(FrmStoreSet.StringToHexString(Result, System.Text.Encoding.UTF8));
                    }
                }
                else
                {
                    MessageBox.Show("没有检测到有线网络,检查是否禁用!");
                }

            }
            catch(Exception ex)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("获取电脑信息失败:" + ex.Message);
            }
        }

        public static List<string> GetMacByNetworkInterface()
        {
            List<string> list = new List<string>();
            try
            {
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface item in interfaces)
                {
                    if (item.NetworkInterfaceType == NetworkInterfaceType.Ethernet)
                    {
                        list.Add(item.GetPhysicalAddress().ToString().ToLower());
                    }
                }
            }
            catch
            {

            }
            return list;
        }

        public static List<string> GetWXMacByNetworkInterface()
        {
            List<string> list = new List<string>();
            try
            {
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                foreach (NetworkInterface item in interfaces)
                {
                    if (item.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                    {
                        list.Add(item.GetPhysicalAddress().ToString().ToLower());
                    }
                }
            }
            catch
            {

            }
            return list;
        }

        /// <summary>
        /// 获取硬盘序列号
        /// </summary>
        /// <returns></returns>
        public static string GetSerialNumber()
        {
            string DiskID = null;
            try
            {
                ManagementObjectSearcher searcher1 = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                foreach (ManagementObject wmi_HD in searcher1.Get())
                {
                    DiskID = wmi_HD["SerialNumber"].ToString().Trim();
                    break;
                }
            }
            catch
            {

            }
            return DiskID;
        }

        /// <summary>  
        /// 获取cpu序列号  
        /// </summary>  
        /// <returns></returns>  
        public static string GetCPUProcessorID()
        {
            string cpuInfo = null;
            try
            {
                ManagementClass mc = new ManagementClass("win32_processor");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    cpuInfo = mo.Properties["processorid"].Value.ToString();
                    break;
                }
            }
            catch
            {

            }
            return cpuInfo;
        }

        //将字符串转换为16进制编码 
        public static string StringToHexString(string _str, Encoding encode)
        {
            string strResult = string.Empty;
            try
            {

                _str = _str.Replace(" ", "");
                var bytesMsg = encode.GetBytes(_str);
                for (int i = 0; i < bytesMsg.Length; i++)
                {
                    strResult = strResult + Convert.ToString(bytesMsg[i], 16);
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
            return strResult;
        }

        private void btnWXDeviceDescInfo_Click(object sender, System.EventArgs e)
        {
            List<string> list = GetWXMacByNetworkInterface();

            if (list != null && list.Count > 0)
            {
                string mac = string.Empty;

                foreach (string item in list)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        mac = item;
                        break;
                    }
                }

                for (int i = 0; i < list.Count; i++)
                {
                    DrasaRia.TLog.Log.SaveLogByBusiness("设备序列号:" + (i + 1) + ":" + list[i]);
                }
                string serialNumber = FrmStoreSet.GetSerialNumber();

                string cpuinfo = FrmStoreSet.GetCPUProcessorID();

                string Result = mac + "," + serialNumber + "," + cpuinfo;

                if (!string.IsNullOrEmpty(Result))
                {
                    DrasaRia.Common.DrasaRiaMessageBox.ShowMsg(FrmStoreSet.StringToHexString(Result, System.Text.Encoding.UTF8));
                }
            }
            else
            {
                MessageBox.Show("没有检测到无线网络,检查是否禁用!");
            }
        }

        private void btnDownActiveFile_Click(object sender, System.EventArgs e)
        {
            string mac = GetMac();

            if (string.IsNullOrEmpty(mac))
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("获取本机电脑MAC地址为空,请检查电脑再试!");
                return;
            }

            // 下载指定文件  
            string filePath = "/docfile/" + mac + "/aiactivate/license.txt";
            if (String.IsNullOrWhiteSpace(filePath)) { return; }

            string httpServerUri = "https://downloads.example//";
            if (string.IsNullOrWhiteSpace(httpServerUri)) { return; }

            string remoteFile = string.Format("{0}/{1}", httpServerUri, filePath);

            string localFileFolder = Application.StartupPath + @"\files";
            string localFileName = "license.txt";

            string localFile = localFileFolder + "\\" + localFileName;
            System.Net.HttpWebRequest request = null;
            try
            {
                
                System.Net.WebRequest req = System.Net.WebRequest.Create(remoteFile);
                request = (System.Net.HttpWebRequest)req;
                request.Method = "Get";
                request.ContentType = "application/json;charset=UTF-8";
                System.Net.WebResponse wr = request.GetResponse();
                System.IO.Stream stream = wr.GetResponseStream();
                System.IO.Stream stream2 = new System.IO.FileStream(localFile, System.IO.FileMode.Create);
                long size = 0;
                byte[] buf = new byte[1024 * 1024 * 20];
                int n = stream.Read(buf, 0, buf.Length);
                while (n > 0)
                {
                    size = n + size;
                    stream2.Write(buf, 0, n);
                    n = stream.Read(buf, 0, buf.Length);
                }
                stream2.Close();
                stream.Close();
                MessageBox.Show("生成成功,文件存放路径:" + localFileFolder);
            }
            catch (System.Exception ex)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("license下载失败,错误：" + ex.ToString());
                DrasaRia.TLog.Log.SaveLogByBusiness("license下载失败,错误：" + ex.ToString());
            }
            finally
            {
                if (request != null)
                {
                    request.Abort();
                }
            }
        }

        private string GetMac()
        {
            string mac = "";
            try
            {
                List<string> list = GetMacByNetworkInterface();

                if (list != null && list.Count > 0)
                {
                    mac = string.Empty;

                    foreach (string item in list)
                    {
                        if (!string.IsNullOrEmpty(item))
                        {
                            mac = item;
                            break;
                        }
                    }


                    return mac;
                }
                else
                {
                    List<string> listWX = GetWXMacByNetworkInterface();
                    if (listWX != null && listWX.Count > 0)
                    {
                        string macWX = string.Empty;

                        foreach (string item in listWX)
                        {
                            if (!string.IsNullOrEmpty(item))
                            {
                                macWX = item;
                                break;
                            }
                        }

                        return macWX;
                    }
                    else
                    {
                        MessageBox.Show("没有检测到MAC地址,请联系管理员!");
                        return "";
                    }
                }


            }
            catch (Exception ex)
            {
                DrasaRia.Common.DrasaRiaMessageBox.ShowMsg("获取电脑信息失败:" + ex.Message);
                return "";
            }

        }
        private System.Windows.Forms.Label lblTxtPayStoreNames;
        private System.Windows.Forms.Label lblTxtPhones;
        private System.Windows.Forms.Label lblTxtCode;
        private System.Windows.Forms.Label lblPayStatus;
        private System.Windows.Forms.Label lblTxtaibaoServiceNo;
        private System.Windows.Forms.Label lblCmdXFJName;
    }
}
