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
            this.BtnTabPag1.Location = new System.Drawing.Point(10, 8);
            this.BtnTabPag1.Name = "BtnTabPag1";
            this.BtnTabPag1.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag1.TabIndex = 0;
            this.BtnTabPag1.Text = "BtnTabPag1";
            this.BtnTabPag1.UseVisualStyleBackColor = true;
            this.BtnTabPag1.Click += new System.EventHandler(this.BtnTabPag1_Click);
            // 
            // BtnTabPag2
            // 
            this.BtnTabPag2.Location = new System.Drawing.Point(140, 8);
            this.BtnTabPag2.Name = "BtnTabPag2";
            this.BtnTabPag2.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag2.TabIndex = 1;
            this.BtnTabPag2.Text = "BtnTabPag2";
            this.BtnTabPag2.UseVisualStyleBackColor = true;
            this.BtnTabPag2.Click += new System.EventHandler(this.BtnTabPag2_Click);
            // 
            // BtnTabPag3
            // 
            this.BtnTabPag3.Location = new System.Drawing.Point(270, 8);
            this.BtnTabPag3.Name = "BtnTabPag3";
            this.BtnTabPag3.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag3.TabIndex = 2;
            this.BtnTabPag3.Text = "BtnTabPag3";
            this.BtnTabPag3.UseVisualStyleBackColor = true;
            this.BtnTabPag3.Click += new System.EventHandler(this.BtnTabPag3_Click);
            // 
            // BtnTabPag5
            // 
            this.BtnTabPag5.Location = new System.Drawing.Point(400, 8);
            this.BtnTabPag5.Name = "BtnTabPag5";
            this.BtnTabPag5.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag5.TabIndex = 3;
            this.BtnTabPag5.Text = "BtnTabPag5";
            this.BtnTabPag5.UseVisualStyleBackColor = true;
            this.BtnTabPag5.Click += new System.EventHandler(this.BtnTabPag5_Click);
            // 
            // BtnTabPag6
            // 
            this.BtnTabPag6.Location = new System.Drawing.Point(530, 8);
            this.BtnTabPag6.Name = "BtnTabPag6";
            this.BtnTabPag6.Size = new System.Drawing.Size(120, 36);
            this.BtnTabPag6.TabIndex = 4;
            this.BtnTabPag6.Text = "BtnTabPag6";
            this.BtnTabPag6.UseVisualStyleBackColor = true;
            this.BtnTabPag6.Click += new System.EventHandler(this.BtnTabPag4_Click);
            this.tabControl1.Controls.Add(this.btnDeviceDesc);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(0, 52);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Size = new System.Drawing.Size(1000, 588);
            this.tabControl1.TabIndex = 5;
            this.btnDeviceDesc.Controls.Add(this.btnGet);
            this.btnDeviceDesc.Controls.Add(this.btnGetCode);
            this.btnDeviceDesc.Controls.Add(this.btnPut);
            this.btnDeviceDesc.Controls.Add(this.btnTest);
            this.btnDeviceDesc.Controls.Add(this.cmbBoT);
            this.btnDeviceDesc.Controls.Add(this.cmdXFJName);
            this.btnDeviceDesc.Controls.Add(this.cmdXFJPort);
            this.btnDeviceDesc.Controls.Add(this.comPostMethod);
            this.btnDeviceDesc.Controls.Add(this.label46);
            this.btnDeviceDesc.Controls.Add(this.label49);
            this.btnDeviceDesc.Controls.Add(this.label51);
            this.btnDeviceDesc.Controls.Add(this.label57);
            this.btnDeviceDesc.Controls.Add(this.linkLabel1);
            this.btnDeviceDesc.Controls.Add(this.txtCode);
            this.btnDeviceDesc.Controls.Add(this.txtPayStoreNames);
            this.btnDeviceDesc.Controls.Add(this.txtPhones);
            this.btnDeviceDesc.Controls.Add(this.txtaibaoServiceNo);
            this.btnDeviceDesc.Controls.Add(this.btnDeviceDescInfo);
            this.btnDeviceDesc.Controls.Add(this.btnWXDeviceDescInfo);
            this.btnDeviceDesc.Controls.Add(this.btnDownActiveFile);
            this.btnDeviceDesc.Controls.Add(this.btnPayflush);
            this.btnDeviceDesc.Controls.Add(this.btnSingle);
            this.btnDeviceDesc.Controls.Add(this.btnNS);
            this.btnDeviceDesc.Controls.Add(this.Downloadthirdaccounts);
            this.btnDeviceDesc.Controls.Add(this.tButton1);
            // 
            // btnDeviceDesc
            // 
            this.btnDeviceDesc.AutoScroll = true;
            this.btnDeviceDesc.Padding = new System.Windows.Forms.Padding(3);
            this.btnDeviceDesc.UseVisualStyleBackColor = true;
            this.btnDeviceDesc.Location = new System.Drawing.Point(4, 29);
            this.btnDeviceDesc.Name = "btnDeviceDesc";
            this.btnDeviceDesc.Size = new System.Drawing.Size(992, 555);
            this.btnDeviceDesc.TabIndex = 6;
            this.btnDeviceDesc.Text = "btnDeviceDesc";
            // 
            // tabPage2
            // 
            this.tabPage2.AutoScroll = true;
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Location = new System.Drawing.Point(4, 29);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(992, 555);
            this.tabPage2.TabIndex = 7;
            this.tabPage2.Text = "tabPage2";
            // 
            // tabPage3
            // 
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Location = new System.Drawing.Point(4, 29);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(992, 555);
            this.tabPage3.TabIndex = 8;
            this.tabPage3.Text = "tabPage3";
            // 
            // tabPage6
            // 
            this.tabPage6.AutoScroll = true;
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.UseVisualStyleBackColor = true;
            this.tabPage6.Location = new System.Drawing.Point(4, 29);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(992, 555);
            this.tabPage6.TabIndex = 9;
            this.tabPage6.Text = "tabPage6";
            // 
            // tabPage7
            // 
            this.tabPage7.AutoScroll = true;
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.UseVisualStyleBackColor = true;
            this.tabPage7.Location = new System.Drawing.Point(4, 29);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(992, 555);
            this.tabPage7.TabIndex = 10;
            this.tabPage7.Text = "tabPage7";
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(12, 12);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(110, 30);
            this.btnGet.TabIndex = 11;
            this.btnGet.Text = "btnGet";
            this.btnGet.UseVisualStyleBackColor = true;
            // 
            // btnGetCode
            // 
            this.btnGetCode.Location = new System.Drawing.Point(257, 12);
            this.btnGetCode.Name = "btnGetCode";
            this.btnGetCode.Size = new System.Drawing.Size(110, 30);
            this.btnGetCode.TabIndex = 12;
            this.btnGetCode.Text = "btnGetCode";
            this.btnGetCode.UseVisualStyleBackColor = true;
            this.btnGetCode.Click += new System.EventHandler(this.btnGetCode_Click_1);
            // 
            // btnPut
            // 
            this.btnPut.Location = new System.Drawing.Point(502, 12);
            this.btnPut.Name = "btnPut";
            this.btnPut.Size = new System.Drawing.Size(110, 30);
            this.btnPut.TabIndex = 13;
            this.btnPut.Text = "btnPut";
            this.btnPut.UseVisualStyleBackColor = true;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(747, 12);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(110, 30);
            this.btnTest.TabIndex = 14;
            this.btnTest.Text = "消费机测试";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // cmbBoT
            // 
            this.cmbBoT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoT.FormattingEnabled = true;
            this.cmbBoT.Location = new System.Drawing.Point(12, 46);
            this.cmbBoT.Name = "cmbBoT";
            this.cmbBoT.Size = new System.Drawing.Size(230, 25);
            this.cmbBoT.TabIndex = 15;
            // 
            // cmdXFJName
            // 
            this.cmdXFJName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdXFJName.FormattingEnabled = true;
            this.cmdXFJName.Location = new System.Drawing.Point(257, 46);
            this.cmdXFJName.Name = "cmdXFJName";
            this.cmdXFJName.Size = new System.Drawing.Size(230, 25);
            this.cmdXFJName.TabIndex = 16;
            this.cmdXFJName.SelectedIndexChanged += new System.EventHandler(this.cmdXFJName_SelectedIndexChanged);
            // 
            // cmdXFJPort
            // 
            this.cmdXFJPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdXFJPort.FormattingEnabled = true;
            this.cmdXFJPort.Location = new System.Drawing.Point(502, 46);
            this.cmdXFJPort.Name = "cmdXFJPort";
            this.cmdXFJPort.Size = new System.Drawing.Size(230, 25);
            this.cmdXFJPort.TabIndex = 17;
            // 
            // comPostMethod
            // 
            this.comPostMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPostMethod.FormattingEnabled = true;
            this.comPostMethod.Location = new System.Drawing.Point(747, 46);
            this.comPostMethod.Name = "comPostMethod";
            this.comPostMethod.Size = new System.Drawing.Size(230, 25);
            this.comPostMethod.TabIndex = 18;
            this.comPostMethod.SelectedIndexChanged += new System.EventHandler(this.comPostMethod_SelectedIndexChanged);
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(12, 80);
            this.label46.Name = "label46";
            this.label46.TabIndex = 19;
            this.label46.Text = "label46";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(257, 80);
            this.label49.Name = "label49";
            this.label49.TabIndex = 20;
            this.label49.Text = "label49";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(502, 80);
            this.label51.Name = "label51";
            this.label51.TabIndex = 21;
            this.label51.Text = "label51";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(747, 80);
            this.label57.Name = "label57";
            this.label57.TabIndex = 22;
            this.label57.Text = "label57";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(12, 114);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabIndex = 23;
            this.linkLabel1.Text = "linkLabel1";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(257, 114);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(230, 25);
            this.txtCode.TabIndex = 24;
            // 
            // txtPayStoreNames
            // 
            this.txtPayStoreNames.Location = new System.Drawing.Point(502, 114);
            this.txtPayStoreNames.Name = "txtPayStoreNames";
            this.txtPayStoreNames.Size = new System.Drawing.Size(230, 25);
            this.txtPayStoreNames.TabIndex = 25;
            // 
            // txtPhones
            // 
            this.txtPhones.Location = new System.Drawing.Point(747, 114);
            this.txtPhones.Name = "txtPhones";
            this.txtPhones.Size = new System.Drawing.Size(230, 25);
            this.txtPhones.TabIndex = 26;
            // 
            // txtaibaoServiceNo
            // 
            this.txtaibaoServiceNo.Location = new System.Drawing.Point(12, 148);
            this.txtaibaoServiceNo.Name = "txtaibaoServiceNo";
            this.txtaibaoServiceNo.Size = new System.Drawing.Size(230, 25);
            this.txtaibaoServiceNo.TabIndex = 27;
            // 
            // btnDeviceDescInfo
            // 
            this.btnDeviceDescInfo.Location = new System.Drawing.Point(257, 148);
            this.btnDeviceDescInfo.Name = "btnDeviceDescInfo";
            this.btnDeviceDescInfo.Size = new System.Drawing.Size(110, 30);
            this.btnDeviceDescInfo.TabIndex = 28;
            this.btnDeviceDescInfo.Text = "btnDeviceDescInfo";
            this.btnDeviceDescInfo.UseVisualStyleBackColor = true;
            this.btnDeviceDescInfo.Click += new System.EventHandler(this.btnDeviceDescInfo_Click);
            // 
            // btnWXDeviceDescInfo
            // 
            this.btnWXDeviceDescInfo.Location = new System.Drawing.Point(502, 148);
            this.btnWXDeviceDescInfo.Name = "btnWXDeviceDescInfo";
            this.btnWXDeviceDescInfo.Size = new System.Drawing.Size(110, 30);
            this.btnWXDeviceDescInfo.TabIndex = 29;
            this.btnWXDeviceDescInfo.Text = "btnWXDeviceDescInfo";
            this.btnWXDeviceDescInfo.UseVisualStyleBackColor = true;
            this.btnWXDeviceDescInfo.Click += new System.EventHandler(this.btnWXDeviceDescInfo_Click);
            // 
            // btnDownActiveFile
            // 
            this.btnDownActiveFile.Location = new System.Drawing.Point(747, 148);
            this.btnDownActiveFile.Name = "btnDownActiveFile";
            this.btnDownActiveFile.Size = new System.Drawing.Size(110, 30);
            this.btnDownActiveFile.TabIndex = 30;
            this.btnDownActiveFile.Text = "btnDownActiveFile";
            this.btnDownActiveFile.UseVisualStyleBackColor = true;
            this.btnDownActiveFile.Click += new System.EventHandler(this.btnDownActiveFile_Click);
            // 
            // btnPayflush
            // 
            this.btnPayflush.Location = new System.Drawing.Point(12, 182);
            this.btnPayflush.Name = "btnPayflush";
            this.btnPayflush.Size = new System.Drawing.Size(110, 30);
            this.btnPayflush.TabIndex = 31;
            this.btnPayflush.Text = "btnPayflush";
            this.btnPayflush.UseVisualStyleBackColor = true;
            this.btnPayflush.Click += new System.EventHandler(this.btnPayflush_Click);
            // 
            // btnSingle
            // 
            this.btnSingle.Location = new System.Drawing.Point(257, 182);
            this.btnSingle.Name = "btnSingle";
            this.btnSingle.Size = new System.Drawing.Size(110, 30);
            this.btnSingle.TabIndex = 32;
            this.btnSingle.Text = "btnSingle";
            this.btnSingle.UseVisualStyleBackColor = true;
            this.btnSingle.Click += new System.EventHandler(this.btnSingle_Click);
            // 
            // btnNS
            // 
            this.btnNS.Location = new System.Drawing.Point(502, 182);
            this.btnNS.Name = "btnNS";
            this.btnNS.Size = new System.Drawing.Size(110, 30);
            this.btnNS.TabIndex = 33;
            this.btnNS.Text = "btnNS";
            this.btnNS.UseVisualStyleBackColor = true;
            this.btnNS.Click += new System.EventHandler(this.btnNS_Click);
            // 
            // Downloadthirdaccounts
            // 
            this.Downloadthirdaccounts.Location = new System.Drawing.Point(747, 182);
            this.Downloadthirdaccounts.Name = "Downloadthirdaccounts";
            this.Downloadthirdaccounts.Size = new System.Drawing.Size(110, 30);
            this.Downloadthirdaccounts.TabIndex = 34;
            this.Downloadthirdaccounts.Text = "Downloadthirdaccounts";
            this.Downloadthirdaccounts.UseVisualStyleBackColor = true;
            this.Downloadthirdaccounts.Click += new System.EventHandler(this.Downloadthirdaccounts_Click);
            // 
            // tButton1
            // 
            this.tButton1.Location = new System.Drawing.Point(12, 216);
            this.tButton1.Name = "tButton1";
            this.tButton1.Size = new System.Drawing.Size(110, 30);
            this.tButton1.TabIndex = 35;
            this.tButton1.Text = "保存消费机";
            this.tButton1.UseVisualStyleBackColor = true;
            this.tButton1.Click += new System.EventHandler(this.tButton1_Click);
            // 
            // tivalid
            // 
            this.tivalid.Tick += new System.EventHandler(this.tivalid_Tick);
            // 
            // FrmStoreSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.BtnTabPag1);
            this.Controls.Add(this.BtnTabPag2);
            this.Controls.Add(this.BtnTabPag3);
            this.Controls.Add(this.BtnTabPag5);
            this.Controls.Add(this.BtnTabPag6);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Name = "FrmStoreSet";
            this.Text = "FrmStoreSet";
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
    }
}
