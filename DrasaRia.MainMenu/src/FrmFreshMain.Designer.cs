using DrasaRia.CommonTool;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.Report;
using DrasaRia.ResultModel;
using DrasaRia.StockManage;
using System;
using System.ComponentModel;
using DrasaRia.TControl;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommonHelper;
using DrasaRia.CustManage;
using DrasaRia.CustManageUI;
using DrasaRia.GoodTraffic;
using DrasaRia.ReportUI;
using DrasaRia.SysManage;
using DrasaRia.SysManageUI;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.ItemManageUI;
using DrasaRia.AiManage;
using Aliyun.OSS;
using DrasaRia.Sockets;
using FrmHelper;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : BaseForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFreshMain));
            this.tableBackground = new System.Windows.Forms.TableLayoutPanel();
            this.tableBody = new System.Windows.Forms.TableLayoutPanel();
            this.TableNormalBtn = new System.Windows.Forms.TableLayoutPanel();
            this.BtnAddWeight = new DrasaRia.TControl.UCButton();
            this.BtnChange = new DrasaRia.TControl.UCButton();
            this.BtnChangePrice = new DrasaRia.TControl.UCButton();
            this.BtnDel = new DrasaRia.TControl.UCButton();
            this.BtnSuspend = new DrasaRia.TControl.UCButton();
            this.BtnOrderPay = new DrasaRia.TControl.UCButton();
            this.UcTakeWeight = new UCTakeWeightQty();
            this.PanelRight = new System.Windows.Forms.Panel();
            this.tlpBodyParent = new System.Windows.Forms.TableLayoutPanel();
            this.TableRightBody = new System.Windows.Forms.TableLayoutPanel();
            this.TableSecondCategory = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.BtnSecondCateLeft = new DrasaRia.TControl.UCImgButton();
            this.BtnSecondCateRight = new DrasaRia.TControl.UCImgButton();
            this.TableFirstCategory = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnNextpage = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnPreviouspage = new System.Windows.Forms.Button();
            this.BtnFirstCateRight = new DrasaRia.TControl.UCImgButton();
            this.BtnFirstCateLeft = new DrasaRia.TControl.UCImgButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSearchKey = new DrasaRia.TControl.UCButton();
            this.BtnNoCode = new DrasaRia.TControl.UCButton();
            this.BtnAddItem = new DrasaRia.TControl.UCButton();
            this.BtnOrderBy = new DrasaRia.TControl.UCButton();
            this.BtnBusinessOrder = new DrasaRia.TControl.UCButton();
            this.UCNav = new System.Windows.Forms.TableLayoutPanel();
            this.BtnLeft = new DrasaRia.TControl.UCButton();
            this.BtnRight = new DrasaRia.TControl.UCButton();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnKeyBoard = new System.Windows.Forms.PictureBox();
            this.txtKeyWord = new TextBoxWatermark.WatermarkTextBox();
            this.picSKUbg = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ucOtherkeyboard1 = new UCOtherkeyboard();
            this.palKeyboard = new System.Windows.Forms.Panel();
            this.ucNumKeyOther1 = new UcNumKeyOther();
            this.tableBottom = new System.Windows.Forms.TableLayoutPanel();
            this.BtnOther = new DrasaRia.TControl.TButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTime = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblDay = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.BtnBackLocal = new DrasaRia.TControl.TButton();
            this.BtnHand = new DrasaRia.TControl.TButton();
            this.BtnModifyPricel = new DrasaRia.TControl.TButton();
            this.BtnShopOrder = new DrasaRia.TControl.UCButton();
            this.picJoinShopPrint = new DrasaRia.TControl.TButton();
            this.picOpenBox = new DrasaRia.TControl.TButton();
            this.btnOpenReprintSalesdoc = new DrasaRia.TControl.TButton();
            this.btnCoupon = new DrasaRia.TControl.TButton();
            this.btnRecognize = new DrasaRia.TControl.TButton();
            this.btnAiTesting = new DrasaRia.TControl.TButton();
            this.UcFreshSalesRowList = new UCFreshSalesRowList();
            this.TablePay = new System.Windows.Forms.TableLayoutPanel();
            this.BtnCustPay = new System.Windows.Forms.Button();
            this.BtnYdPay = new System.Windows.Forms.Button();
            this.BtnPay = new DrasaRia.TControl.UCButton();
            this.TableNormalBtnEx = new System.Windows.Forms.TableLayoutPanel();
            this.BtnAddQty = new DrasaRia.TControl.UCButton();
            this.BtnReturn = new DrasaRia.TControl.UCButton();
            this.BtnDisCount = new DrasaRia.TControl.UCButton();
            this.BtnFree = new DrasaRia.TControl.UCButton();
            this.BtnClear = new DrasaRia.TControl.UCButton();
            this.BtnReduceQty = new DrasaRia.TControl.UCButton();
            this.UcCustomer = new UCMsCustomer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDisc = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BtnUp = new DrasaRia.TControl.TButton();
            this.BtnDown = new DrasaRia.TControl.TButton();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.UCNava = new DrasaRia.TControl.UControlBase();
            this.btnItemRight = new DrasaRia.TControl.UCImgButton();
            this.btnItemLeft = new DrasaRia.TControl.UCImgButton();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.picMin = new System.Windows.Forms.PictureBox();
            this.PicMsPifu = new System.Windows.Forms.PictureBox();
            this.PicPrint = new System.Windows.Forms.PictureBox();
            this.BtnLock = new System.Windows.Forms.PictureBox();
            this.PicNotificCenter = new System.Windows.Forms.PictureBox();
            this.PicDataSwap = new System.Windows.Forms.PictureBox();
            this.BtnCloud = new DrasaRia.TControl.UCImgButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PicNetWrok = new System.Windows.Forms.PictureBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.picOpenMoney = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableBackground.SuspendLayout();
            this.tableBody.SuspendLayout();
            this.TableNormalBtn.SuspendLayout();
            this.PanelRight.SuspendLayout();
            this.tlpBodyParent.SuspendLayout();
            this.TableRightBody.SuspendLayout();
            this.TableSecondCategory.SuspendLayout();
            this.TableFirstCategory.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.UCNav.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).BeginInit();
            this.panel5.SuspendLayout();
            this.palKeyboard.SuspendLayout();
            this.tableBottom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.TablePay.SuspendLayout();
            this.TableNormalBtnEx.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.UCNava.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicMsPifu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicPrint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnLock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicNotificCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDataSwap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicNetWrok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenMoney)).BeginInit();
            this.SuspendLayout();
            // 
            // tableBackground
            // 
            this.tableBackground.BackColor = System.Drawing.Color.Transparent;
            this.tableBackground.ColumnCount = 1;
            this.tableBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBackground.Controls.Add(this.tableBody, 0, 1);
            this.tableBackground.Controls.Add(this.panelHeader, 0, 0);
            this.tableBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableBackground.Location = new System.Drawing.Point(0, 0);
            this.tableBackground.Margin = new System.Windows.Forms.Padding(0);
            this.tableBackground.Name = "tableBackground";
            this.tableBackground.RowCount = 2;
            this.tableBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBackground.Size = new System.Drawing.Size(1366, 768);
            this.tableBackground.TabIndex = 0;
            // 
            // tableBody
            // 
            this.tableBody.ColumnCount = 2;
            this.tableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450F));
            this.tableBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBody.Controls.Add(this.TableNormalBtn, 0, 4);
            this.tableBody.Controls.Add(this.UcTakeWeight, 0, 0);
            this.tableBody.Controls.Add(this.PanelRight, 1, 0);
            this.tableBody.Controls.Add(this.tableBottom, 1, 6);
            this.tableBody.Controls.Add(this.UcFreshSalesRowList, 0, 2);
            this.tableBody.Controls.Add(this.TablePay, 0, 6);
            this.tableBody.Controls.Add(this.TableNormalBtnEx, 0, 3);
            this.tableBody.Controls.Add(this.UcCustomer, 0, 1);
            this.tableBody.Controls.Add(this.tableLayoutPanel2, 0, 5);
            this.tableBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableBody.Location = new System.Drawing.Point(0, 36);
            this.tableBody.Margin = new System.Windows.Forms.Padding(0);
            this.tableBody.Name = "tableBody";
            this.tableBody.RowCount = 5;
            this.tableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableBody.Size = new System.Drawing.Size(1366, 732);
            this.tableBody.TabIndex = 0;
            // 
            // TableNormalBtn
            // 
            this.TableNormalBtn.ColumnCount = 6;
            this.TableNormalBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtn.Controls.Add(this.BtnAddWeight, 5, 0);
            this.TableNormalBtn.Controls.Add(this.BtnChange, 1, 0);
            this.TableNormalBtn.Controls.Add(this.BtnChangePrice, 2, 0);
            this.TableNormalBtn.Controls.Add(this.BtnDel, 3, 0);
            this.TableNormalBtn.Controls.Add(this.BtnSuspend, 0, 0);
            this.TableNormalBtn.Controls.Add(this.BtnOrderPay, 4, 0);
            this.TableNormalBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableNormalBtn.Location = new System.Drawing.Point(0, 564);
            this.TableNormalBtn.Margin = new System.Windows.Forms.Padding(0);
            this.TableNormalBtn.Name = "TableNormalBtn";
            this.TableNormalBtn.RowCount = 1;
            this.TableNormalBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.TableNormalBtn.Size = new System.Drawing.Size(450, 48);
            this.TableNormalBtn.TabIndex = 0;
            // 
            // BtnAddWeight
            // 
            this.BtnAddWeight.BackColor = System.Drawing.Color.White;
            this.BtnAddWeight.BtnBackColor = System.Drawing.Color.White;
            this.BtnAddWeight.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.BtnAddWeight.BtnForeColor = System.Drawing.Color.White;
            this.BtnAddWeight.BtnText = "    称重      加购";
            this.BtnAddWeight.ConerRadius = 10;
            this.BtnAddWeight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAddWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnAddWeight.EnabledMouseEffect = false;
            this.BtnAddWeight.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnAddWeight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnAddWeight.IsRadius = true;
            this.BtnAddWeight.IsShowRect = true;
            this.BtnAddWeight.IsShowTips = false;
            this.BtnAddWeight.Location = new System.Drawing.Point(372, 2);
            this.BtnAddWeight.Margin = new System.Windows.Forms.Padding(2, 2, 2, 9);
            this.BtnAddWeight.Name = "BtnAddWeight";
            this.BtnAddWeight.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnAddWeight.RectWidth = 1;
            this.BtnAddWeight.Size = new System.Drawing.Size(76, 44);
            this.BtnAddWeight.TabIndex = 10;
            this.BtnAddWeight.TabStop = false;
            this.BtnAddWeight.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnAddWeight.TipsText = "";
            this.BtnAddWeight.Visible = false;
            this.BtnAddWeight.BtnClick += new System.EventHandler(this.BtnAddWeightClick);
            // 
            // BtnChange
            // 
            this.BtnChange.BackColor = System.Drawing.Color.White;
            this.BtnChange.BtnBackColor = System.Drawing.Color.White;
            this.BtnChange.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.BtnChange.BtnForeColor = System.Drawing.Color.White;
            this.BtnChange.BtnText = "改数";
            this.BtnChange.ConerRadius = 10;
            this.BtnChange.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnChange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnChange.EnabledMouseEffect = false;
            this.BtnChange.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnChange.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnChange.IsRadius = true;
            this.BtnChange.IsShowRect = true;
            this.BtnChange.IsShowTips = false;
            this.BtnChange.Location = new System.Drawing.Point(76, 2);
            this.BtnChange.Margin = new System.Windows.Forms.Padding(2, 2, 2, 9);
            this.BtnChange.Name = "BtnChange";
            this.BtnChange.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnChange.RectWidth = 1;
            this.BtnChange.Size = new System.Drawing.Size(70, 44);
            this.BtnChange.TabIndex = 1;
            this.BtnChange.TabStop = false;
            this.BtnChange.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnChange.TipsText = "";
            this.BtnChange.BtnClick += new System.EventHandler(this.BtnChangeQtyClick);
            // 
            // BtnChangePrice
            // 
            this.BtnChangePrice.BackColor = System.Drawing.Color.White;
            this.BtnChangePrice.BtnBackColor = System.Drawing.Color.White;
            this.BtnChangePrice.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.BtnChangePrice.BtnForeColor = System.Drawing.Color.White;
            this.BtnChangePrice.BtnText = "改价";
            this.BtnChangePrice.ConerRadius = 10;
            this.BtnChangePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnChangePrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnChangePrice.EnabledMouseEffect = false;
            this.BtnChangePrice.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnChangePrice.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnChangePrice.IsRadius = true;
            this.BtnChangePrice.IsShowRect = true;
            this.BtnChangePrice.IsShowTips = false;
            this.BtnChangePrice.Location = new System.Drawing.Point(150, 2);
            this.BtnChangePrice.Margin = new System.Windows.Forms.Padding(2, 2, 2, 9);
            this.BtnChangePrice.Name = "BtnChangePrice";
            this.BtnChangePrice.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnChangePrice.RectWidth = 1;
            this.BtnChangePrice.Size = new System.Drawing.Size(70, 44);
            this.BtnChangePrice.TabIndex = 9;
            this.BtnChangePrice.TabStop = false;
            this.BtnChangePrice.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnChangePrice.TipsText = "";
            this.BtnChangePrice.BtnClick += new System.EventHandler(this.BtnChangePriceClick);
            // 
            // BtnDel
            // 
            this.BtnDel.BackColor = System.Drawing.Color.White;
            this.BtnDel.BtnBackColor = System.Drawing.Color.White;
            this.BtnDel.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.BtnDel.BtnForeColor = System.Drawing.Color.White;
            this.BtnDel.BtnText = "删除";
            this.BtnDel.ConerRadius = 10;
            this.BtnDel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnDel.EnabledMouseEffect = false;
            this.BtnDel.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnDel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnDel.IsRadius = true;
            this.BtnDel.IsShowRect = true;
            this.BtnDel.IsShowTips = false;
            this.BtnDel.Location = new System.Drawing.Point(224, 2);
            this.BtnDel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 9);
            this.BtnDel.Name = "BtnDel";
            this.BtnDel.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnDel.RectWidth = 1;
            this.BtnDel.Size = new System.Drawing.Size(70, 44);
            this.BtnDel.TabIndex = 3;
            this.BtnDel.TabStop = false;
            this.BtnDel.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnDel.TipsText = "";
            this.BtnDel.BtnClick += new System.EventHandler(this.BtnDelClick);
            // 
            // BtnSuspend
            // 
            this.BtnSuspend.BackColor = System.Drawing.Color.White;
            this.BtnSuspend.BtnBackColor = System.Drawing.Color.White;
            this.BtnSuspend.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.BtnSuspend.BtnForeColor = System.Drawing.Color.White;
            this.BtnSuspend.BtnText = "挂取";
            this.BtnSuspend.ConerRadius = 10;
            this.BtnSuspend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSuspend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnSuspend.EnabledMouseEffect = false;
            this.BtnSuspend.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnSuspend.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnSuspend.IsRadius = true;
            this.BtnSuspend.IsShowRect = true;
            this.BtnSuspend.IsShowTips = true;
            this.BtnSuspend.Location = new System.Drawing.Point(2, 2);
            this.BtnSuspend.Margin = new System.Windows.Forms.Padding(2, 2, 2, 9);
            this.BtnSuspend.Name = "BtnSuspend";
            this.BtnSuspend.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnSuspend.RectWidth = 1;
            this.BtnSuspend.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.BtnSuspend.Size = new System.Drawing.Size(70, 44);
            this.BtnSuspend.TabIndex = 6;
            this.BtnSuspend.TabStop = false;
            this.BtnSuspend.TipsColor = System.Drawing.Color.Red;
            this.BtnSuspend.TipsText = "";
            this.BtnSuspend.BtnClick += new System.EventHandler(this.BtnNomalClick);
            // 
            // BtnOrderPay
            // 
            this.BtnOrderPay.BackColor = System.Drawing.Color.White;
            this.BtnOrderPay.BtnBackColor = System.Drawing.Color.White;
            this.BtnOrderPay.BtnFont = new System.Drawing.Font("微软雅黑", 12F);
            this.BtnOrderPay.BtnForeColor = System.Drawing.Color.White;
            this.BtnOrderPay.BtnText = "   折扣     速结";
            this.BtnOrderPay.ConerRadius = 10;
            this.BtnOrderPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOrderPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnOrderPay.EnabledMouseEffect = false;
            this.BtnOrderPay.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnOrderPay.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnOrderPay.IsRadius = true;
            this.BtnOrderPay.IsShowRect = true;
            this.BtnOrderPay.IsShowTips = false;
            this.BtnOrderPay.Location = new System.Drawing.Point(298, 2);
            this.BtnOrderPay.Margin = new System.Windows.Forms.Padding(2, 2, 2, 9);
            this.BtnOrderPay.Name = "BtnOrderPay";
            this.BtnOrderPay.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnOrderPay.RectWidth = 1;
            this.BtnOrderPay.Size = new System.Drawing.Size(70, 44);
            this.BtnOrderPay.TabIndex = 4;
            this.BtnOrderPay.TabStop = false;
            this.BtnOrderPay.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnOrderPay.TipsText = "";
            this.BtnOrderPay.BtnClick += new System.EventHandler(this.BtnOrderPayClick);
            // 
            // UcTakeWeight
            // 
            this.UcTakeWeight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.UcTakeWeight.ContinuWeightFlag = false;
            this.UcTakeWeight.ControlBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(49)))), ((int)(((byte)(74)))), ((int)(((byte)(141)))));
            this.UcTakeWeight.ControlForeColor = System.Drawing.Color.White;
            this.UcTakeWeight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UcTakeWeight.LblWeightColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(195)))), ((int)(((byte)(62)))));
            this.UcTakeWeight.Location = new System.Drawing.Point(0, 0);
            this.UcTakeWeight.Margin = new System.Windows.Forms.Padding(0, 0, 1, 1);
            this.UcTakeWeight.MinimumSize = new System.Drawing.Size(0, 80);
            this.UcTakeWeight.Name = "UcTakeWeight";
            this.UcTakeWeight.Size = new System.Drawing.Size(449, 84);
            this.UcTakeWeight.TabIndex = 10;
            // 
            // PanelRight
            // 
            this.PanelRight.Controls.Add(this.tlpBodyParent);
            this.PanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelRight.Location = new System.Drawing.Point(450, 0);
            this.PanelRight.Margin = new System.Windows.Forms.Padding(0);
            this.PanelRight.Name = "PanelRight";
            this.tableBody.SetRowSpan(this.PanelRight, 6);
            this.PanelRight.Size = new System.Drawing.Size(916, 662);
            this.PanelRight.TabIndex = 0;
            // 
            // tlpBodyParent
            // 
            this.tlpBodyParent.ColumnCount = 1;
            this.tlpBodyParent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBodyParent.Controls.Add(this.TableRightBody, 0, 0);
            this.tlpBodyParent.Controls.Add(this.panel1, 0, 3);
            this.tlpBodyParent.Controls.Add(this.panel5, 0, 1);
            this.tlpBodyParent.Controls.Add(this.palKeyboard, 0, 2);
            this.tlpBodyParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpBodyParent.Location = new System.Drawing.Point(0, 0);
            this.tlpBodyParent.Margin = new System.Windows.Forms.Padding(0);
            this.tlpBodyParent.Name = "tlpBodyParent";
            this.tlpBodyParent.RowCount = 4;
            this.tlpBodyParent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpBodyParent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 276F));
            this.tlpBodyParent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 254F));
            this.tlpBodyParent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpBodyParent.Size = new System.Drawing.Size(916, 662);
            this.tlpBodyParent.TabIndex = 0;
            // 
            // TableRightBody
            // 
            this.TableRightBody.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(228)))), ((int)(((byte)(230)))));
            this.TableRightBody.ColumnCount = 1;
            this.TableRightBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableRightBody.Controls.Add(this.TableSecondCategory, 0, 1);
            this.TableRightBody.Controls.Add(this.TableFirstCategory, 0, 0);
            this.TableRightBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableRightBody.Location = new System.Drawing.Point(1, 0);
            this.TableRightBody.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.TableRightBody.Name = "TableRightBody";
            this.TableRightBody.RowCount = 5;
            this.TableRightBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.TableRightBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableRightBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableRightBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.TableRightBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.TableRightBody.Size = new System.Drawing.Size(915, 82);
            this.TableRightBody.TabIndex = 5;
            // 
            // TableSecondCategory
            // 
            this.TableSecondCategory.BackColor = System.Drawing.Color.White;
            this.TableSecondCategory.ColumnCount = 4;
            this.TableSecondCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.TableSecondCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableSecondCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableSecondCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableSecondCategory.Controls.Add(this.label2, 0, 0);
            this.TableSecondCategory.Controls.Add(this.BtnSecondCateLeft, 2, 0);
            this.TableSecondCategory.Controls.Add(this.BtnSecondCateRight, 3, 0);
            this.TableSecondCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableSecondCategory.Location = new System.Drawing.Point(0, 100);
            this.TableSecondCategory.Margin = new System.Windows.Forms.Padding(0);
            this.TableSecondCategory.Name = "TableSecondCategory";
            this.TableSecondCategory.RowCount = 1;
            this.TableSecondCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableSecondCategory.Size = new System.Drawing.Size(915, 50);
            this.TableSecondCategory.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1, 50);
            this.label2.TabIndex = 5;
            this.label2.Text = "小类";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnSecondCateLeft
            // 
            this.BtnSecondCateLeft.BackColor = System.Drawing.Color.Transparent;
            this.BtnSecondCateLeft.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnSecondCateLeft.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.BtnSecondCateLeft.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnSecondCateLeft.BtnText = "";
            this.BtnSecondCateLeft.ConerRadius = 1;
            this.BtnSecondCateLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSecondCateLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnSecondCateLeft.EnabledMouseEffect = true;
            this.BtnSecondCateLeft.FillColor = System.Drawing.Color.Transparent;
            this.BtnSecondCateLeft.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnSecondCateLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnSecondCateLeft.Image = global::DrasaRia.MainMenu.ResourceMain.LeftUp;
            this.BtnSecondCateLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnSecondCateLeft.IsRadius = false;
            this.BtnSecondCateLeft.IsShowRect = false;
            this.BtnSecondCateLeft.IsShowTips = false;
            this.BtnSecondCateLeft.Location = new System.Drawing.Point(820, 5);
            this.BtnSecondCateLeft.Margin = new System.Windows.Forms.Padding(5);
            this.BtnSecondCateLeft.Name = "BtnSecondCateLeft";
            this.BtnSecondCateLeft.RectColor = System.Drawing.Color.Gainsboro;
            this.BtnSecondCateLeft.RectWidth = 1;
            this.BtnSecondCateLeft.Size = new System.Drawing.Size(40, 40);
            this.BtnSecondCateLeft.TabIndex = 2;
            this.BtnSecondCateLeft.TabStop = false;
            this.BtnSecondCateLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnSecondCateLeft.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnSecondCateLeft.TipsText = "";
            this.BtnSecondCateLeft.BtnClick += new System.EventHandler(this.BtnSecondCateLeftClick);
            // 
            // BtnSecondCateRight
            // 
            this.BtnSecondCateRight.BackColor = System.Drawing.Color.Transparent;
            this.BtnSecondCateRight.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnSecondCateRight.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.BtnSecondCateRight.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnSecondCateRight.BtnText = "";
            this.BtnSecondCateRight.ConerRadius = 1;
            this.BtnSecondCateRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSecondCateRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnSecondCateRight.EnabledMouseEffect = true;
            this.BtnSecondCateRight.FillColor = System.Drawing.Color.Transparent;
            this.BtnSecondCateRight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnSecondCateRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnSecondCateRight.Image = global::DrasaRia.MainMenu.ResourceMain.RightDown;
            this.BtnSecondCateRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnSecondCateRight.IsRadius = false;
            this.BtnSecondCateRight.IsShowRect = false;
            this.BtnSecondCateRight.IsShowTips = false;
            this.BtnSecondCateRight.Location = new System.Drawing.Point(870, 5);
            this.BtnSecondCateRight.Margin = new System.Windows.Forms.Padding(5);
            this.BtnSecondCateRight.Name = "BtnSecondCateRight";
            this.BtnSecondCateRight.RectColor = System.Drawing.Color.Gainsboro;
            this.BtnSecondCateRight.RectWidth = 1;
            this.BtnSecondCateRight.Size = new System.Drawing.Size(40, 40);
            this.BtnSecondCateRight.TabIndex = 3;
            this.BtnSecondCateRight.TabStop = false;
            this.BtnSecondCateRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnSecondCateRight.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnSecondCateRight.TipsText = "";
            this.BtnSecondCateRight.BtnClick += new System.EventHandler(this.BtnSecondCateRightClick);
            // 
            // TableFirstCategory
            // 
            this.TableFirstCategory.BackColor = System.Drawing.Color.White;
            this.TableFirstCategory.ColumnCount = 4;
            this.TableFirstCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.TableFirstCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableFirstCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableFirstCategory.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TableFirstCategory.Controls.Add(this.label1, 0, 0);
            this.TableFirstCategory.Controls.Add(this.panel6, 2, 1);
            this.TableFirstCategory.Controls.Add(this.panel7, 2, 0);
            this.TableFirstCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableFirstCategory.Location = new System.Drawing.Point(0, 0);
            this.TableFirstCategory.Margin = new System.Windows.Forms.Padding(0);
            this.TableFirstCategory.Name = "TableFirstCategory";
            this.TableFirstCategory.RowCount = 2;
            this.TableFirstCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableFirstCategory.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableFirstCategory.Size = new System.Drawing.Size(915, 100);
            this.TableFirstCategory.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.TableFirstCategory.SetRowSpan(this.label1, 2);
            this.label1.Size = new System.Drawing.Size(1, 100);
            this.label1.TabIndex = 5;
            this.label1.Text = "大类";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel6
            // 
            this.TableFirstCategory.SetColumnSpan(this.panel6, 2);
            this.panel6.Controls.Add(this.btnNextpage);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(815, 50);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(100, 50);
            this.panel6.TabIndex = 3;
            // 
            // btnNextpage
            // 
            this.btnNextpage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.btnNextpage.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.cateDown;
            this.btnNextpage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnNextpage.FlatAppearance.BorderSize = 0;
            this.btnNextpage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextpage.Location = new System.Drawing.Point(3, 3);
            this.btnNextpage.Name = "btnNextpage";
            this.btnNextpage.Size = new System.Drawing.Size(94, 44);
            this.btnNextpage.TabIndex = 0;
            this.btnNextpage.UseVisualStyleBackColor = false;
            this.btnNextpage.Click += new System.EventHandler(this.BtnFirstCateRightClick);
            // 
            // panel7
            // 
            this.TableFirstCategory.SetColumnSpan(this.panel7, 2);
            this.panel7.Controls.Add(this.btnPreviouspage);
            this.panel7.Controls.Add(this.BtnFirstCateRight);
            this.panel7.Controls.Add(this.BtnFirstCateLeft);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(818, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(94, 44);
            this.panel7.TabIndex = 4;
            // 
            // btnPreviouspage
            // 
            this.btnPreviouspage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.btnPreviouspage.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.cateUp;
            this.btnPreviouspage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPreviouspage.FlatAppearance.BorderSize = 0;
            this.btnPreviouspage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPreviouspage.Font = new System.Drawing.Font("宋体", 9F);
            this.btnPreviouspage.Location = new System.Drawing.Point(0, 0);
            this.btnPreviouspage.Name = "btnPreviouspage";
            this.btnPreviouspage.Size = new System.Drawing.Size(94, 44);
            this.btnPreviouspage.TabIndex = 5;
            this.btnPreviouspage.UseVisualStyleBackColor = false;
            this.btnPreviouspage.Click += new System.EventHandler(this.BtnFirstCateLeftClick);
            // 
            // BtnFirstCateRight
            // 
            this.BtnFirstCateRight.BackColor = System.Drawing.Color.Transparent;
            this.BtnFirstCateRight.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnFirstCateRight.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.BtnFirstCateRight.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnFirstCateRight.BtnText = "";
            this.BtnFirstCateRight.ConerRadius = 1;
            this.BtnFirstCateRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnFirstCateRight.EnabledMouseEffect = true;
            this.BtnFirstCateRight.FillColor = System.Drawing.Color.Transparent;
            this.BtnFirstCateRight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnFirstCateRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnFirstCateRight.Image = global::DrasaRia.MainMenu.ResourceMain.RightDown;
            this.BtnFirstCateRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnFirstCateRight.IsRadius = false;
            this.BtnFirstCateRight.IsShowRect = false;
            this.BtnFirstCateRight.IsShowTips = false;
            this.BtnFirstCateRight.Location = new System.Drawing.Point(49, 2);
            this.BtnFirstCateRight.Margin = new System.Windows.Forms.Padding(5);
            this.BtnFirstCateRight.Name = "BtnFirstCateRight";
            this.BtnFirstCateRight.RectColor = System.Drawing.Color.Gainsboro;
            this.BtnFirstCateRight.RectWidth = 1;
            this.BtnFirstCateRight.Size = new System.Drawing.Size(40, 40);
            this.BtnFirstCateRight.TabIndex = 2;
            this.BtnFirstCateRight.TabStop = false;
            this.BtnFirstCateRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnFirstCateRight.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnFirstCateRight.TipsText = "";
            this.BtnFirstCateRight.BtnClick += new System.EventHandler(this.BtnFirstCateRightClick);
            // 
            // BtnFirstCateLeft
            // 
            this.BtnFirstCateLeft.BackColor = System.Drawing.Color.Transparent;
            this.BtnFirstCateLeft.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnFirstCateLeft.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.BtnFirstCateLeft.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnFirstCateLeft.BtnText = "";
            this.BtnFirstCateLeft.ConerRadius = 1;
            this.BtnFirstCateLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnFirstCateLeft.EnabledMouseEffect = true;
            this.BtnFirstCateLeft.FillColor = System.Drawing.Color.Transparent;
            this.BtnFirstCateLeft.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnFirstCateLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnFirstCateLeft.Image = global::DrasaRia.MainMenu.ResourceMain.LeftUp;
            this.BtnFirstCateLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnFirstCateLeft.IsRadius = false;
            this.BtnFirstCateLeft.IsShowRect = false;
            this.BtnFirstCateLeft.IsShowTips = false;
            this.BtnFirstCateLeft.Location = new System.Drawing.Point(5, 2);
            this.BtnFirstCateLeft.Margin = new System.Windows.Forms.Padding(5);
            this.BtnFirstCateLeft.Name = "BtnFirstCateLeft";
            this.BtnFirstCateLeft.RectColor = System.Drawing.Color.Gainsboro;
            this.BtnFirstCateLeft.RectWidth = 1;
            this.BtnFirstCateLeft.Size = new System.Drawing.Size(40, 40);
            this.BtnFirstCateLeft.TabIndex = 1;
            this.BtnFirstCateLeft.TabStop = false;
            this.BtnFirstCateLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnFirstCateLeft.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnFirstCateLeft.TipsText = "";
            this.BtnFirstCateLeft.BtnClick += new System.EventHandler(this.BtnFirstCateLeftClick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.flowLayoutPanel3);
            this.panel1.Controls.Add(this.UCNav);
            this.panel1.Controls.Add(this.btnKeyBoard);
            this.panel1.Controls.Add(this.txtKeyWord);
            this.panel1.Controls.Add(this.picSKUbg);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 612);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(916, 50);
            this.panel1.TabIndex = 9;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.btnSearchKey);
            this.flowLayoutPanel3.Controls.Add(this.BtnNoCode);
            this.flowLayoutPanel3.Controls.Add(this.BtnAddItem);
            this.flowLayoutPanel3.Controls.Add(this.BtnOrderBy);
            this.flowLayoutPanel3.Controls.Add(this.BtnBusinessOrder);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(241, 4);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(442, 41);
            this.flowLayoutPanel3.TabIndex = 24;
            // 
            // btnSearchKey
            // 
            this.btnSearchKey.BackColor = System.Drawing.Color.White;
            this.btnSearchKey.BtnBackColor = System.Drawing.Color.White;
            this.btnSearchKey.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btnSearchKey.BtnForeColor = System.Drawing.Color.White;
            this.btnSearchKey.BtnText = "查询";
            this.btnSearchKey.ConerRadius = 10;
            this.btnSearchKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchKey.EnabledMouseEffect = true;
            this.btnSearchKey.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.btnSearchKey.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearchKey.IsRadius = true;
            this.btnSearchKey.IsShowRect = true;
            this.btnSearchKey.IsShowTips = false;
            this.btnSearchKey.Location = new System.Drawing.Point(0, 0);
            this.btnSearchKey.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearchKey.Name = "btnSearchKey";
            this.btnSearchKey.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.btnSearchKey.RectWidth = 1;
            this.btnSearchKey.Size = new System.Drawing.Size(74, 40);
            this.btnSearchKey.TabIndex = 15;
            this.btnSearchKey.TabStop = false;
            this.btnSearchKey.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnSearchKey.TipsText = "";
            this.btnSearchKey.BtnClick += new System.EventHandler(this.BtnSearchClick);
            // 
            // BtnNoCode
            // 
            this.BtnNoCode.BackColor = System.Drawing.Color.White;
            this.BtnNoCode.BtnBackColor = System.Drawing.Color.White;
            this.BtnNoCode.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.BtnNoCode.BtnForeColor = System.Drawing.Color.White;
            this.BtnNoCode.BtnText = "无码F2";
            this.BtnNoCode.ConerRadius = 10;
            this.BtnNoCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnNoCode.EnabledMouseEffect = true;
            this.BtnNoCode.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnNoCode.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnNoCode.IsRadius = true;
            this.BtnNoCode.IsShowRect = true;
            this.BtnNoCode.IsShowTips = false;
            this.BtnNoCode.Location = new System.Drawing.Point(79, 0);
            this.BtnNoCode.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.BtnNoCode.Name = "BtnNoCode";
            this.BtnNoCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnNoCode.RectWidth = 1;
            this.BtnNoCode.Size = new System.Drawing.Size(74, 40);
            this.BtnNoCode.TabIndex = 17;
            this.BtnNoCode.TabStop = false;
            this.BtnNoCode.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnNoCode.TipsText = "";
            this.BtnNoCode.BtnClick += new System.EventHandler(this.BtnNoCodeClick);
            // 
            // BtnAddItem
            // 
            this.BtnAddItem.BackColor = System.Drawing.Color.White;
            this.BtnAddItem.BtnBackColor = System.Drawing.Color.White;
            this.BtnAddItem.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.BtnAddItem.BtnForeColor = System.Drawing.Color.White;
            this.BtnAddItem.BtnText = "+商品";
            this.BtnAddItem.ConerRadius = 10;
            this.BtnAddItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAddItem.EnabledMouseEffect = true;
            this.BtnAddItem.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnAddItem.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnAddItem.IsRadius = true;
            this.BtnAddItem.IsShowRect = true;
            this.BtnAddItem.IsShowTips = false;
            this.BtnAddItem.Location = new System.Drawing.Point(158, 0);
            this.BtnAddItem.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.BtnAddItem.Name = "BtnAddItem";
            this.BtnAddItem.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnAddItem.RectWidth = 1;
            this.BtnAddItem.Size = new System.Drawing.Size(74, 40);
            this.BtnAddItem.TabIndex = 16;
            this.BtnAddItem.TabStop = false;
            this.BtnAddItem.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnAddItem.TipsText = "";
            this.BtnAddItem.BtnClick += new System.EventHandler(this.BtnAddItemClick);
            // 
            // BtnOrderBy
            // 
            this.BtnOrderBy.BackColor = System.Drawing.Color.White;
            this.BtnOrderBy.BtnBackColor = System.Drawing.Color.White;
            this.BtnOrderBy.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.BtnOrderBy.BtnForeColor = System.Drawing.Color.White;
            this.BtnOrderBy.BtnText = "↑↓排序";
            this.BtnOrderBy.ConerRadius = 10;
            this.BtnOrderBy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnOrderBy.EnabledMouseEffect = true;
            this.BtnOrderBy.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnOrderBy.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnOrderBy.IsRadius = true;
            this.BtnOrderBy.IsShowRect = true;
            this.BtnOrderBy.IsShowTips = false;
            this.BtnOrderBy.Location = new System.Drawing.Point(237, 0);
            this.BtnOrderBy.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.BtnOrderBy.Name = "BtnOrderBy";
            this.BtnOrderBy.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnOrderBy.RectWidth = 1;
            this.BtnOrderBy.Size = new System.Drawing.Size(74, 40);
            this.BtnOrderBy.TabIndex = 18;
            this.BtnOrderBy.TabStop = false;
            this.BtnOrderBy.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnOrderBy.TipsText = "";
            this.BtnOrderBy.BtnClick += new System.EventHandler(this.BtnOrderByClick);
            // 
            // BtnBusinessOrder
            // 
            this.BtnBusinessOrder.BackColor = System.Drawing.Color.White;
            this.BtnBusinessOrder.BtnBackColor = System.Drawing.Color.White;
            this.BtnBusinessOrder.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.BtnBusinessOrder.BtnForeColor = System.Drawing.Color.White;
            this.BtnBusinessOrder.BtnText = "     异常单";
            this.BtnBusinessOrder.ConerRadius = 10;
            this.BtnBusinessOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnBusinessOrder.EnabledMouseEffect = false;
            this.BtnBusinessOrder.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnBusinessOrder.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnBusinessOrder.IsRadius = true;
            this.BtnBusinessOrder.IsShowRect = true;
            this.BtnBusinessOrder.IsShowTips = true;
            this.BtnBusinessOrder.Location = new System.Drawing.Point(316, 0);
            this.BtnBusinessOrder.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.BtnBusinessOrder.Name = "BtnBusinessOrder";
            this.BtnBusinessOrder.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnBusinessOrder.RectWidth = 1;
            this.BtnBusinessOrder.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.BtnBusinessOrder.Size = new System.Drawing.Size(95, 40);
            this.BtnBusinessOrder.TabIndex = 23;
            this.BtnBusinessOrder.TabStop = false;
            this.BtnBusinessOrder.TipsColor = System.Drawing.Color.Red;
            this.BtnBusinessOrder.TipsText = "";
            this.BtnBusinessOrder.BtnClick += new System.EventHandler(this.BtnBusinessOrderClick);
            // 
            // UCNav
            // 
            this.UCNav.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UCNav.ColumnCount = 3;
            this.UCNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.UCNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.UCNav.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.UCNav.Controls.Add(this.BtnLeft, 0, 0);
            this.UCNav.Controls.Add(this.BtnRight, 2, 0);
            this.UCNav.Controls.Add(this.lblPage, 1, 0);
            this.UCNav.Location = new System.Drawing.Point(711, 5);
            this.UCNav.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.UCNav.Name = "UCNav";
            this.UCNav.RowCount = 1;
            this.UCNav.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.UCNav.Size = new System.Drawing.Size(200, 40);
            this.UCNav.TabIndex = 22;
            // 
            // BtnLeft
            // 
            this.BtnLeft.BackColor = System.Drawing.Color.White;
            this.BtnLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnLeft.BackgroundImage")));
            this.BtnLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnLeft.BtnBackColor = System.Drawing.Color.White;
            this.BtnLeft.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnLeft.BtnForeColor = System.Drawing.Color.White;
            this.BtnLeft.BtnText = null;
            this.BtnLeft.ConerRadius = 10;
            this.BtnLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnLeft.EnabledMouseEffect = false;
            this.BtnLeft.FillColor = System.Drawing.Color.Empty;
            this.BtnLeft.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnLeft.IsRadius = true;
            this.BtnLeft.IsShowRect = true;
            this.BtnLeft.IsShowTips = false;
            this.BtnLeft.Location = new System.Drawing.Point(0, 0);
            this.BtnLeft.Margin = new System.Windows.Forms.Padding(0);
            this.BtnLeft.Name = "BtnLeft";
            this.BtnLeft.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnLeft.RectWidth = 1;
            this.BtnLeft.Size = new System.Drawing.Size(70, 40);
            this.BtnLeft.TabIndex = 0;
            this.BtnLeft.TabStop = false;
            this.BtnLeft.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnLeft.TipsText = "";
            this.BtnLeft.BtnClick += new System.EventHandler(this.BtnItemLeftClick);
            // 
            // BtnRight
            // 
            this.BtnRight.BackColor = System.Drawing.Color.White;
            this.BtnRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRight.BackgroundImage")));
            this.BtnRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnRight.BtnBackColor = System.Drawing.Color.White;
            this.BtnRight.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnRight.BtnForeColor = System.Drawing.Color.White;
            this.BtnRight.BtnText = null;
            this.BtnRight.ConerRadius = 10;
            this.BtnRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnRight.EnabledMouseEffect = false;
            this.BtnRight.FillColor = System.Drawing.Color.Empty;
            this.BtnRight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnRight.IsRadius = true;
            this.BtnRight.IsShowRect = true;
            this.BtnRight.IsShowTips = false;
            this.BtnRight.Location = new System.Drawing.Point(130, 0);
            this.BtnRight.Margin = new System.Windows.Forms.Padding(0);
            this.BtnRight.Name = "BtnRight";
            this.BtnRight.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(133)))), ((int)(((byte)(204)))));
            this.BtnRight.RectWidth = 1;
            this.BtnRight.Size = new System.Drawing.Size(70, 40);
            this.BtnRight.TabIndex = 1;
            this.BtnRight.TabStop = false;
            this.BtnRight.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnRight.TipsText = "";
            this.BtnRight.BtnClick += new System.EventHandler(this.BtnItemRightClick);
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPage.Font = new System.Drawing.Font("Impact", 12F);
            this.lblPage.Location = new System.Drawing.Point(73, 3);
            this.lblPage.Margin = new System.Windows.Forms.Padding(3);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(54, 34);
            this.lblPage.TabIndex = 2;
            this.lblPage.Text = "10/10";
            this.lblPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnKeyBoard
            // 
            this.btnKeyBoard.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.MinKeyBord;
            this.btnKeyBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyBoard.Location = new System.Drawing.Point(206, 12);
            this.btnKeyBoard.Name = "btnKeyBoard";
            this.btnKeyBoard.Size = new System.Drawing.Size(25, 25);
            this.btnKeyBoard.TabIndex = 12;
            this.btnKeyBoard.TabStop = false;
            // 
            // txtKeyWord
            // 
            this.txtKeyWord.BackColor = System.Drawing.Color.White;
            this.txtKeyWord.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeyWord.EmptyTextTip = null;
            this.txtKeyWord.Font = new System.Drawing.Font("Microsoft JhengHei", 15F, System.Drawing.FontStyle.Bold);
            this.txtKeyWord.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtKeyWord.Location = new System.Drawing.Point(6, 14);
            this.txtKeyWord.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.txtKeyWord.MaxLength = 50;
            this.txtKeyWord.Name = "txtKeyWord";
            this.txtKeyWord.Size = new System.Drawing.Size(196, 27);
            this.txtKeyWord.TabIndex = 0;
            this.txtKeyWord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtKeyWordKeyPress);
            this.txtKeyWord.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtKeyWordKeyUp);
            // 
            // picSKUbg
            // 
            this.picSKUbg.BackColor = System.Drawing.Color.Transparent;
            this.picSKUbg.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.KeyBordSearch;
            this.picSKUbg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picSKUbg.Location = new System.Drawing.Point(3, 5);
            this.picSKUbg.Name = "picSKUbg";
            this.picSKUbg.Size = new System.Drawing.Size(232, 40);
            this.picSKUbg.TabIndex = 11;
            this.picSKUbg.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.ucOtherkeyboard1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 82);
            this.panel5.Margin = new System.Windows.Forms.Padding(0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(916, 276);
            this.panel5.TabIndex = 11;
            // 
            // ucOtherkeyboard1
            // 
            this.ucOtherkeyboard1.BackColor = System.Drawing.Color.Black;
            this.ucOtherkeyboard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucOtherkeyboard1.Location = new System.Drawing.Point(0, 0);
            this.ucOtherkeyboard1.Name = "ucOtherkeyboard1";
            this.ucOtherkeyboard1.Size = new System.Drawing.Size(916, 276);
            this.ucOtherkeyboard1.TabIndex = 0;
            // 
            // palKeyboard
            // 
            this.palKeyboard.Controls.Add(this.ucNumKeyOther1);
            this.palKeyboard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.palKeyboard.Location = new System.Drawing.Point(0, 360);
            this.palKeyboard.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.palKeyboard.Name = "palKeyboard";
            this.palKeyboard.Size = new System.Drawing.Size(916, 252);
            this.palKeyboard.TabIndex = 12;
            // 
            // ucNumKeyOther1
            // 
            this.ucNumKeyOther1.BackColor = System.Drawing.Color.Transparent;
            this.ucNumKeyOther1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucNumKeyOther1.Location = new System.Drawing.Point(506, 0);
            this.ucNumKeyOther1.Name = "ucNumKeyOther1";
            this.ucNumKeyOther1.Size = new System.Drawing.Size(410, 252);
            this.ucNumKeyOther1.TabIndex = 0;
            // 
            // tableBottom
            // 
            this.tableBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(103)))), ((int)(((byte)(185)))));
            this.tableBottom.ColumnCount = 3;
            this.tableBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableBottom.Controls.Add(this.BtnOther, 0, 0);
            this.tableBottom.Controls.Add(this.tableLayoutPanel1, 2, 0);
            this.tableBottom.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableBottom.Location = new System.Drawing.Point(450, 662);
            this.tableBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tableBottom.Name = "tableBottom";
            this.tableBottom.RowCount = 1;
            this.tableBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBottom.Size = new System.Drawing.Size(916, 70);
            this.tableBottom.TabIndex = 11;
            // 
            // BtnOther
            // 
            this.BtnOther.BackColor = System.Drawing.Color.Transparent;
            this.BtnOther.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnOther.BackgroundImage")));
            this.BtnOther.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnOther.FlatAppearance.BorderSize = 0;
            this.BtnOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnOther.FunctionName = null;
            this.BtnOther.Location = new System.Drawing.Point(0, 5);
            this.BtnOther.Margin = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.BtnOther.Name = "BtnOther";
            this.BtnOther.Size = new System.Drawing.Size(72, 60);
            this.BtnOther.TabIndex = 8;
            this.BtnOther.UseVisualStyleBackColor = false;
            this.BtnOther.Click += new System.EventHandler(this.BtnOtherClick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel4, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(831, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(85, 70);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.lblTime);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(85, 35);
            this.panel3.TabIndex = 0;
            // 
            // lblTime
            // 
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTime.AutoSize = true;
            this.lblTime.Font = new System.Drawing.Font("宋体", 10F);
            this.lblTime.ForeColor = System.Drawing.Color.White;
            this.lblTime.Location = new System.Drawing.Point(19, 12);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(42, 14);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "10:30";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.Controls.Add(this.lblDay);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 35);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(85, 35);
            this.panel4.TabIndex = 1;
            // 
            // lblDay
            // 
            this.lblDay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDay.AutoSize = true;
            this.lblDay.Font = new System.Drawing.Font("宋体", 10F);
            this.lblDay.ForeColor = System.Drawing.Color.White;
            this.lblDay.Location = new System.Drawing.Point(2, 8);
            this.lblDay.Name = "lblDay";
            this.lblDay.Size = new System.Drawing.Size(77, 14);
            this.lblDay.TabIndex = 1;
            this.lblDay.Text = "2023-10-16";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.BtnBackLocal);
            this.flowLayoutPanel1.Controls.Add(this.BtnHand);
            this.flowLayoutPanel1.Controls.Add(this.BtnModifyPricel);
            this.flowLayoutPanel1.Controls.Add(this.BtnShopOrder);
            this.flowLayoutPanel1.Controls.Add(this.picJoinShopPrint);
            this.flowLayoutPanel1.Controls.Add(this.picOpenBox);
            this.flowLayoutPanel1.Controls.Add(this.btnOpenReprintSalesdoc);
            this.flowLayoutPanel1.Controls.Add(this.btnCoupon);
            this.flowLayoutPanel1.Controls.Add(this.btnRecognize);
            this.flowLayoutPanel1.Controls.Add(this.btnAiTesting);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(72, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(759, 70);
            this.flowLayoutPanel1.TabIndex = 11;
            // 
            // BtnBackLocal
            // 
            this.BtnBackLocal.BackColor = System.Drawing.Color.Transparent;
            this.BtnBackLocal.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.Back_w;
            this.BtnBackLocal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnBackLocal.FlatAppearance.BorderSize = 0;
            this.BtnBackLocal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnBackLocal.FunctionName = null;
            this.BtnBackLocal.Location = new System.Drawing.Point(2, 5);
            this.BtnBackLocal.Margin = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.BtnBackLocal.Name = "BtnBackLocal";
            this.BtnBackLocal.Size = new System.Drawing.Size(70, 60);
            this.BtnBackLocal.TabIndex = 9;
            this.BtnBackLocal.UseVisualStyleBackColor = false;
            this.BtnBackLocal.Click += new System.EventHandler(this.BtnBackLocalClick);
            // 
            // BtnHand
            // 
            this.BtnHand.BackColor = System.Drawing.Color.Transparent;
            this.BtnHand.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.Handover_w;
            this.BtnHand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnHand.FlatAppearance.BorderSize = 0;
            this.BtnHand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnHand.FunctionName = null;
            this.BtnHand.Location = new System.Drawing.Point(74, 5);
            this.BtnHand.Margin = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.BtnHand.Name = "BtnHand";
            this.BtnHand.Size = new System.Drawing.Size(70, 60);
            this.BtnHand.TabIndex = 10;
            this.BtnHand.UseVisualStyleBackColor = false;
            this.BtnHand.Click += new System.EventHandler(this.BtnHandClick);
            // 
            // BtnModifyPricel
            // 
            this.BtnModifyPricel.BackColor = System.Drawing.Color.Transparent;
            this.BtnModifyPricel.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.CurModifyPrice;
            this.BtnModifyPricel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnModifyPricel.FlatAppearance.BorderSize = 0;
            this.BtnModifyPricel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnModifyPricel.FunctionName = null;
            this.BtnModifyPricel.Location = new System.Drawing.Point(146, 5);
            this.BtnModifyPricel.Margin = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.BtnModifyPricel.Name = "BtnModifyPricel";
            this.BtnModifyPricel.Size = new System.Drawing.Size(70, 60);
            this.BtnModifyPricel.TabIndex = 14;
            this.BtnModifyPricel.UseVisualStyleBackColor = false;
            this.BtnModifyPricel.Visible = false;
            this.BtnModifyPricel.Click += new System.EventHandler(this.BtnModifyPricel_Click);
            // 
            // BtnShopOrder
            // 
            this.BtnShopOrder.BackColor = System.Drawing.Color.Transparent;
            this.BtnShopOrder.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.ShopOrder_w;
            this.BtnShopOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnShopOrder.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnShopOrder.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnShopOrder.BtnForeColor = System.Drawing.Color.White;
            this.BtnShopOrder.BtnText = "";
            this.BtnShopOrder.ConerRadius = 5;
            this.BtnShopOrder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnShopOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BtnShopOrder.EnabledMouseEffect = false;
            this.BtnShopOrder.FillColor = System.Drawing.Color.Transparent;
            this.BtnShopOrder.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnShopOrder.IsRadius = false;
            this.BtnShopOrder.IsShowRect = false;
            this.BtnShopOrder.IsShowTips = true;
            this.BtnShopOrder.Location = new System.Drawing.Point(216, 5);
            this.BtnShopOrder.Margin = new System.Windows.Forms.Padding(0, 1, 0, 6);
            this.BtnShopOrder.Name = "BtnShopOrder";
            this.BtnShopOrder.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(77)))), ((int)(((byte)(58)))));
            this.BtnShopOrder.RectWidth = 1;
            this.BtnShopOrder.Size = new System.Drawing.Size(76, 59);
            this.BtnShopOrder.TabIndex = 13;
            this.BtnShopOrder.TabStop = false;
            this.BtnShopOrder.TipsColor = System.Drawing.Color.Red;
            this.BtnShopOrder.TipsText = "";
            this.BtnShopOrder.BtnClick += new System.EventHandler(this.BtnShopOrderClick);
            // 
            // picJoinShopPrint
            // 
            this.picJoinShopPrint.BackColor = System.Drawing.Color.Transparent;
            this.picJoinShopPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picJoinShopPrint.BackgroundImage")));
            this.picJoinShopPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picJoinShopPrint.FlatAppearance.BorderSize = 0;
            this.picJoinShopPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picJoinShopPrint.FunctionName = null;
            this.picJoinShopPrint.Location = new System.Drawing.Point(294, 5);
            this.picJoinShopPrint.Margin = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.picJoinShopPrint.Name = "picJoinShopPrint";
            this.picJoinShopPrint.Size = new System.Drawing.Size(70, 60);
            this.picJoinShopPrint.TabIndex = 15;
            this.picJoinShopPrint.UseVisualStyleBackColor = false;
            this.picJoinShopPrint.Click += new System.EventHandler(this.picJoinShopPrintClick);
            // 
            // picOpenBox
            // 
            this.picOpenBox.BackColor = System.Drawing.Color.Transparent;
            this.picOpenBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picOpenBox.BackgroundImage")));
            this.picOpenBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picOpenBox.FlatAppearance.BorderSize = 0;
            this.picOpenBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picOpenBox.FunctionName = null;
            this.picOpenBox.Location = new System.Drawing.Point(366, 5);
            this.picOpenBox.Margin = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.picOpenBox.Name = "picOpenBox";
            this.picOpenBox.Size = new System.Drawing.Size(70, 60);
            this.picOpenBox.TabIndex = 16;
            this.picOpenBox.UseVisualStyleBackColor = false;
            this.picOpenBox.Click += new System.EventHandler(this.picOpenBox_Click);
            // 
            // btnOpenReprintSalesdoc
            // 
            this.btnOpenReprintSalesdoc.BackColor = System.Drawing.Color.Transparent;
            this.btnOpenReprintSalesdoc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpenReprintSalesdoc.BackgroundImage")));
            this.btnOpenReprintSalesdoc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpenReprintSalesdoc.FlatAppearance.BorderSize = 0;
            this.btnOpenReprintSalesdoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenReprintSalesdoc.FunctionName = null;
            this.btnOpenReprintSalesdoc.Location = new System.Drawing.Point(438, 5);
            this.btnOpenReprintSalesdoc.Margin = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.btnOpenReprintSalesdoc.Name = "btnOpenReprintSalesdoc";
            this.btnOpenReprintSalesdoc.Size = new System.Drawing.Size(70, 60);
            this.btnOpenReprintSalesdoc.TabIndex = 17;
            this.btnOpenReprintSalesdoc.UseVisualStyleBackColor = false;
            this.btnOpenReprintSalesdoc.Click += new System.EventHandler(this.btnOpenReprintSalesdoc_Click);
            // 
            // btnCoupon
            // 
            this.btnCoupon.BackColor = System.Drawing.Color.Transparent;
            this.btnCoupon.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.kshx;
            this.btnCoupon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCoupon.FlatAppearance.BorderSize = 0;
            this.btnCoupon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCoupon.FunctionName = null;
            this.btnCoupon.Location = new System.Drawing.Point(510, 5);
            this.btnCoupon.Margin = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.btnCoupon.Name = "btnCoupon";
            this.btnCoupon.Size = new System.Drawing.Size(70, 60);
            this.btnCoupon.TabIndex = 18;
            this.btnCoupon.UseVisualStyleBackColor = false;
            this.btnCoupon.Click += new System.EventHandler(this.btnCoupon_Click);
            // 
            // btnRecognize
            // 
            this.btnRecognize.BackColor = System.Drawing.Color.Transparent;
            this.btnRecognize.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRecognize.BackgroundImage")));
            this.btnRecognize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRecognize.FlatAppearance.BorderSize = 0;
            this.btnRecognize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecognize.FunctionName = null;
            this.btnRecognize.Location = new System.Drawing.Point(582, 5);
            this.btnRecognize.Margin = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.btnRecognize.Name = "btnRecognize";
            this.btnRecognize.Size = new System.Drawing.Size(70, 60);
            this.btnRecognize.TabIndex = 19;
            this.btnRecognize.UseVisualStyleBackColor = false;
            this.btnRecognize.Click += new System.EventHandler(this.btnRecognize_Click);
            // 
            // btnAiTesting
            // 
            this.btnAiTesting.BackColor = System.Drawing.Color.Transparent;
            this.btnAiTesting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAiTesting.BackgroundImage")));
            this.btnAiTesting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAiTesting.FlatAppearance.BorderSize = 0;
            this.btnAiTesting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAiTesting.FunctionName = null;
            this.btnAiTesting.Location = new System.Drawing.Point(654, 5);
            this.btnAiTesting.Margin = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.btnAiTesting.Name = "btnAiTesting";
            this.btnAiTesting.Size = new System.Drawing.Size(70, 60);
            this.btnAiTesting.TabIndex = 20;
            this.btnAiTesting.UseVisualStyleBackColor = false;
            this.btnAiTesting.Click += new System.EventHandler(this.btnAiTesting_Click);
            // 
            // UcFreshSalesRowList
            // 
            this.UcFreshSalesRowList.BorderColor = System.Drawing.Color.Transparent;
            this.UcFreshSalesRowList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.UcFreshSalesRowList.CurrentSalesRow = null;
            this.UcFreshSalesRowList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UcFreshSalesRowList.Location = new System.Drawing.Point(1, 135);
            this.UcFreshSalesRowList.Margin = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.UcFreshSalesRowList.Name = "UcFreshSalesRowList";
            this.UcFreshSalesRowList.RoundAmt = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.UcFreshSalesRowList.Size = new System.Drawing.Size(448, 380);
            this.UcFreshSalesRowList.TabIndex = 12;
            // 
            // TablePay
            // 
            this.TablePay.ColumnCount = 3;
            this.TablePay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TablePay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 132F));
            this.TablePay.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.TablePay.Controls.Add(this.BtnCustPay, 1, 0);
            this.TablePay.Controls.Add(this.BtnYdPay, 2, 0);
            this.TablePay.Controls.Add(this.BtnPay, 0, 0);
            this.TablePay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TablePay.Location = new System.Drawing.Point(0, 662);
            this.TablePay.Margin = new System.Windows.Forms.Padding(0);
            this.TablePay.Name = "TablePay";
            this.TablePay.RowCount = 1;
            this.TablePay.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TablePay.Size = new System.Drawing.Size(450, 70);
            this.TablePay.TabIndex = 13;
            // 
            // BtnCustPay
            // 
            this.BtnCustPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.BtnCustPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnCustPay.FlatAppearance.BorderSize = 0;
            this.BtnCustPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnCustPay.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.BtnCustPay.ForeColor = System.Drawing.Color.White;
            this.BtnCustPay.Location = new System.Drawing.Point(212, 0);
            this.BtnCustPay.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.BtnCustPay.Name = "BtnCustPay";
            this.BtnCustPay.Size = new System.Drawing.Size(131, 70);
            this.BtnCustPay.TabIndex = 7;
            this.BtnCustPay.Text = "会员速结Space";
            this.BtnCustPay.UseVisualStyleBackColor = false;
            this.BtnCustPay.Click += new System.EventHandler(this.BtnCustPayClick);
            // 
            // BtnYdPay
            // 
            this.BtnYdPay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(153)))), ((int)(((byte)(203)))));
            this.BtnYdPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnYdPay.FlatAppearance.BorderSize = 0;
            this.BtnYdPay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnYdPay.Font = new System.Drawing.Font("Microsoft JhengHei", 18F, System.Drawing.FontStyle.Bold);
            this.BtnYdPay.ForeColor = System.Drawing.Color.White;
            this.BtnYdPay.Location = new System.Drawing.Point(344, 0);
            this.BtnYdPay.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.BtnYdPay.Name = "BtnYdPay";
            this.BtnYdPay.Size = new System.Drawing.Size(106, 70);
            this.BtnYdPay.TabIndex = 4;
            this.BtnYdPay.Text = "速结\r\nF5";
            this.BtnYdPay.UseVisualStyleBackColor = false;
            // 
            // BtnPay
            // 
            this.BtnPay.BackColor = System.Drawing.Color.White;
            this.BtnPay.BtnBackColor = System.Drawing.Color.White;
            this.BtnPay.BtnFont = new System.Drawing.Font("微软雅黑", 20F);
            this.BtnPay.BtnForeColor = System.Drawing.Color.White;
            this.BtnPay.BtnText = "        收款         ￥0.00";
            this.BtnPay.ConerRadius = 5;
            this.BtnPay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnPay.EnabledMouseEffect = false;
            this.BtnPay.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(108)))), ((int)(((byte)(67)))));
            this.BtnPay.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnPay.IsRadius = false;
            this.BtnPay.IsShowRect = true;
            this.BtnPay.IsShowTips = false;
            this.BtnPay.Location = new System.Drawing.Point(0, 0);
            this.BtnPay.Margin = new System.Windows.Forms.Padding(0);
            this.BtnPay.Name = "BtnPay";
            this.BtnPay.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(108)))), ((int)(((byte)(67)))));
            this.BtnPay.RectWidth = 1;
            this.BtnPay.Size = new System.Drawing.Size(211, 70);
            this.BtnPay.TabIndex = 0;
            this.BtnPay.TabStop = false;
            this.BtnPay.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnPay.TipsText = "";
            this.BtnPay.BtnClick += new System.EventHandler(this.BtnPayClick);
            // 
            // TableNormalBtnEx
            // 
            this.TableNormalBtnEx.ColumnCount = 6;
            this.TableNormalBtnEx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtnEx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtnEx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtnEx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtnEx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtnEx.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TableNormalBtnEx.Controls.Add(this.BtnAddQty, 5, 0);
            this.TableNormalBtnEx.Controls.Add(this.BtnReturn, 0, 0);
            this.TableNormalBtnEx.Controls.Add(this.BtnDisCount, 1, 0);
            this.TableNormalBtnEx.Controls.Add(this.BtnFree, 2, 0);
            this.TableNormalBtnEx.Controls.Add(this.BtnClear, 3, 0);
            this.TableNormalBtnEx.Controls.Add(this.BtnReduceQty, 4, 0);
            this.TableNormalBtnEx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TableNormalBtnEx.Location = new System.Drawing.Point(0, 516);
            this.TableNormalBtnEx.Margin = new System.Windows.Forms.Padding(0);
            this.TableNormalBtnEx.Name = "TableNormalBtnEx";
            this.TableNormalBtnEx.RowCount = 1;
            this.TableNormalBtnEx.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TableNormalBtnEx.Size = new System.Drawing.Size(450, 48);
            this.TableNormalBtnEx.TabIndex = 14;
            // 
            // BtnAddQty
            // 
            this.BtnAddQty.BackColor = System.Drawing.Color.White;
            this.BtnAddQty.BtnBackColor = System.Drawing.Color.White;
            this.BtnAddQty.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.BtnAddQty.BtnForeColor = System.Drawing.Color.White;
            this.BtnAddQty.BtnText = "->加";
            this.BtnAddQty.ConerRadius = 10;
            this.BtnAddQty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnAddQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnAddQty.EnabledMouseEffect = false;
            this.BtnAddQty.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnAddQty.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnAddQty.IsRadius = true;
            this.BtnAddQty.IsShowRect = true;
            this.BtnAddQty.IsShowTips = false;
            this.BtnAddQty.Location = new System.Drawing.Point(372, 2);
            this.BtnAddQty.Margin = new System.Windows.Forms.Padding(2);
            this.BtnAddQty.Name = "BtnAddQty";
            this.BtnAddQty.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnAddQty.RectWidth = 1;
            this.BtnAddQty.Size = new System.Drawing.Size(76, 44);
            this.BtnAddQty.TabIndex = 303;
            this.BtnAddQty.TabStop = false;
            this.BtnAddQty.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnAddQty.TipsText = "";
            this.BtnAddQty.BtnClick += new System.EventHandler(this.BtnAddQtyClick);
            // 
            // BtnReturn
            // 
            this.BtnReturn.BackColor = System.Drawing.Color.White;
            this.BtnReturn.BtnBackColor = System.Drawing.Color.White;
            this.BtnReturn.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnReturn.BtnForeColor = System.Drawing.Color.White;
            this.BtnReturn.BtnText = "退货";
            this.BtnReturn.ConerRadius = 10;
            this.BtnReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReturn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnReturn.EnabledMouseEffect = false;
            this.BtnReturn.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnReturn.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnReturn.IsRadius = true;
            this.BtnReturn.IsShowRect = true;
            this.BtnReturn.IsShowTips = false;
            this.BtnReturn.Location = new System.Drawing.Point(2, 2);
            this.BtnReturn.Margin = new System.Windows.Forms.Padding(2);
            this.BtnReturn.Name = "BtnReturn";
            this.BtnReturn.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnReturn.RectWidth = 1;
            this.BtnReturn.Size = new System.Drawing.Size(70, 44);
            this.BtnReturn.TabIndex = 11;
            this.BtnReturn.TabStop = false;
            this.BtnReturn.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnReturn.TipsText = "";
            this.BtnReturn.BtnClick += new System.EventHandler(this.BtnNomalClick);
            // 
            // BtnDisCount
            // 
            this.BtnDisCount.BackColor = System.Drawing.Color.White;
            this.BtnDisCount.BtnBackColor = System.Drawing.Color.White;
            this.BtnDisCount.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.BtnDisCount.BtnForeColor = System.Drawing.Color.White;
            this.BtnDisCount.BtnText = "打折";
            this.BtnDisCount.ConerRadius = 10;
            this.BtnDisCount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnDisCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnDisCount.EnabledMouseEffect = false;
            this.BtnDisCount.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnDisCount.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnDisCount.IsRadius = true;
            this.BtnDisCount.IsShowRect = true;
            this.BtnDisCount.IsShowTips = false;
            this.BtnDisCount.Location = new System.Drawing.Point(76, 2);
            this.BtnDisCount.Margin = new System.Windows.Forms.Padding(2);
            this.BtnDisCount.Name = "BtnDisCount";
            this.BtnDisCount.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnDisCount.RectWidth = 1;
            this.BtnDisCount.Size = new System.Drawing.Size(70, 44);
            this.BtnDisCount.TabIndex = 7;
            this.BtnDisCount.TabStop = false;
            this.BtnDisCount.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnDisCount.TipsText = "";
            this.BtnDisCount.BtnClick += new System.EventHandler(this.BtnNomalClick);
            // 
            // BtnFree
            // 
            this.BtnFree.BackColor = System.Drawing.Color.White;
            this.BtnFree.BtnBackColor = System.Drawing.Color.White;
            this.BtnFree.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.BtnFree.BtnForeColor = System.Drawing.Color.White;
            this.BtnFree.BtnText = "赠送";
            this.BtnFree.ConerRadius = 10;
            this.BtnFree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnFree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnFree.EnabledMouseEffect = false;
            this.BtnFree.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnFree.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnFree.IsRadius = true;
            this.BtnFree.IsShowRect = true;
            this.BtnFree.IsShowTips = false;
            this.BtnFree.Location = new System.Drawing.Point(150, 2);
            this.BtnFree.Margin = new System.Windows.Forms.Padding(2);
            this.BtnFree.Name = "BtnFree";
            this.BtnFree.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnFree.RectWidth = 1;
            this.BtnFree.Size = new System.Drawing.Size(70, 44);
            this.BtnFree.TabIndex = 8;
            this.BtnFree.TabStop = false;
            this.BtnFree.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnFree.TipsText = "";
            this.BtnFree.BtnClick += new System.EventHandler(this.BtnNomalClick);
            // 
            // BtnClear
            // 
            this.BtnClear.BackColor = System.Drawing.Color.White;
            this.BtnClear.BtnBackColor = System.Drawing.Color.White;
            this.BtnClear.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.BtnClear.BtnForeColor = System.Drawing.Color.White;
            this.BtnClear.BtnText = "清空";
            this.BtnClear.ConerRadius = 10;
            this.BtnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnClear.EnabledMouseEffect = false;
            this.BtnClear.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnClear.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnClear.IsRadius = true;
            this.BtnClear.IsShowRect = true;
            this.BtnClear.IsShowTips = false;
            this.BtnClear.Location = new System.Drawing.Point(224, 2);
            this.BtnClear.Margin = new System.Windows.Forms.Padding(2);
            this.BtnClear.Name = "BtnClear";
            this.BtnClear.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnClear.RectWidth = 1;
            this.BtnClear.Size = new System.Drawing.Size(70, 44);
            this.BtnClear.TabIndex = 6;
            this.BtnClear.TabStop = false;
            this.BtnClear.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnClear.TipsText = "";
            this.BtnClear.BtnClick += new System.EventHandler(this.BtnNomalClick);
            // 
            // BtnReduceQty
            // 
            this.BtnReduceQty.BackColor = System.Drawing.Color.White;
            this.BtnReduceQty.BtnBackColor = System.Drawing.Color.White;
            this.BtnReduceQty.BtnFont = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold);
            this.BtnReduceQty.BtnForeColor = System.Drawing.Color.White;
            this.BtnReduceQty.BtnText = "<-减";
            this.BtnReduceQty.ConerRadius = 10;
            this.BtnReduceQty.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnReduceQty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnReduceQty.EnabledMouseEffect = false;
            this.BtnReduceQty.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnReduceQty.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnReduceQty.IsRadius = true;
            this.BtnReduceQty.IsShowRect = true;
            this.BtnReduceQty.IsShowTips = false;
            this.BtnReduceQty.Location = new System.Drawing.Point(298, 2);
            this.BtnReduceQty.Margin = new System.Windows.Forms.Padding(2);
            this.BtnReduceQty.Name = "BtnReduceQty";
            this.BtnReduceQty.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(128)))), ((int)(((byte)(205)))));
            this.BtnReduceQty.RectWidth = 1;
            this.BtnReduceQty.Size = new System.Drawing.Size(70, 44);
            this.BtnReduceQty.TabIndex = 303;
            this.BtnReduceQty.TabStop = false;
            this.BtnReduceQty.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnReduceQty.TipsText = "";
            this.BtnReduceQty.BtnClick += new System.EventHandler(this.BtnReduceQtyClick);
            // 
            // UcCustomer
            // 
            this.UcCustomer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(244)))));
            this.UcCustomer.BalanceLocation = new System.Drawing.Point(70, 29);
            this.UcCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UcCustomer.Location = new System.Drawing.Point(0, 85);
            this.UcCustomer.LoginLocation = new System.Drawing.Point(11, 3);
            this.UcCustomer.Margin = new System.Windows.Forms.Padding(0);
            this.UcCustomer.MinimumSize = new System.Drawing.Size(0, 50);
            this.UcCustomer.Name = "UcCustomer";
            this.UcCustomer.SelectedCustomer = null;
            this.UcCustomer.Size = new System.Drawing.Size(450, 50);
            this.UcCustomer.TabIndex = 15;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Controls.Add(this.lblDisc, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 612);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(450, 50);
            this.tableLayoutPanel2.TabIndex = 16;
            // 
            // lblDisc
            // 
            this.lblDisc.BackColor = System.Drawing.Color.White;
            this.lblDisc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDisc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lblDisc.Font = new System.Drawing.Font("Microsoft JhengHei", 12F, System.Drawing.FontStyle.Bold);
            this.lblDisc.Location = new System.Drawing.Point(1, 1);
            this.lblDisc.Margin = new System.Windows.Forms.Padding(1, 1, 1, 0);
            this.lblDisc.Name = "lblDisc";
            this.lblDisc.Size = new System.Drawing.Size(335, 49);
            this.lblDisc.TabIndex = 1;
            this.lblDisc.Text = "共计 0 件商品 整单优惠 0.00";
            this.lblDisc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.BtnUp);
            this.panel2.Controls.Add(this.BtnDown);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(337, 0);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(113, 50);
            this.panel2.TabIndex = 0;
            // 
            // BtnUp
            // 
            this.BtnUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnUp.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.MsBtnUp;
            this.BtnUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnUp.FlatAppearance.BorderSize = 0;
            this.BtnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnUp.FunctionName = null;
            this.BtnUp.Location = new System.Drawing.Point(26, 4);
            this.BtnUp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(40, 40);
            this.BtnUp.TabIndex = 1;
            this.BtnUp.UseVisualStyleBackColor = true;
            this.BtnUp.Click += new System.EventHandler(this.BtnUpClick);
            // 
            // BtnDown
            // 
            this.BtnDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnDown.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.MsBtnDown;
            this.BtnDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnDown.FlatAppearance.BorderSize = 0;
            this.BtnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDown.FunctionName = null;
            this.BtnDown.Location = new System.Drawing.Point(70, 4);
            this.BtnDown.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(40, 40);
            this.BtnDown.TabIndex = 0;
            this.BtnDown.UseVisualStyleBackColor = true;
            this.BtnDown.Click += new System.EventHandler(this.BtnDownClick);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(103)))), ((int)(((byte)(185)))));
            this.panelHeader.Controls.Add(this.UCNava);
            this.panelHeader.Controls.Add(this.flowLayoutPanel2);
            this.panelHeader.Controls.Add(this.pictureBox1);
            this.panelHeader.Controls.Add(this.PicNetWrok);
            this.panelHeader.Controls.Add(this.lblStore);
            this.panelHeader.Controls.Add(this.picOpenMoney);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Margin = new System.Windows.Forms.Padding(0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(1366, 36);
            this.panelHeader.TabIndex = 0;
            // 
            // UCNava
            // 
            this.UCNava.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UCNava.BackColor = System.Drawing.Color.Transparent;
            this.UCNava.ConerRadius = 10;
            this.UCNava.Controls.Add(this.btnItemRight);
            this.UCNava.Controls.Add(this.btnItemLeft);
            this.UCNava.FillColor = System.Drawing.Color.Transparent;
            this.UCNava.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.UCNava.IsRadius = true;
            this.UCNava.IsShowRect = true;
            this.UCNava.Location = new System.Drawing.Point(524, 0);
            this.UCNava.Margin = new System.Windows.Forms.Padding(4, 1, 5, 1);
            this.UCNava.Name = "UCNava";
            this.UCNava.RectColor = System.Drawing.Color.Transparent;
            this.UCNava.RectWidth = 1;
            this.UCNava.Size = new System.Drawing.Size(127, 32);
            this.UCNava.TabIndex = 14;
            this.UCNava.Visible = false;
            // 
            // btnItemRight
            // 
            this.btnItemRight.BackColor = System.Drawing.Color.Transparent;
            this.btnItemRight.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnItemRight.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnItemRight.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnItemRight.BtnText = "";
            this.btnItemRight.ConerRadius = 1;
            this.btnItemRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnItemRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnItemRight.EnabledMouseEffect = true;
            this.btnItemRight.FillColor = System.Drawing.Color.Transparent;
            this.btnItemRight.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnItemRight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnItemRight.Image = global::DrasaRia.MainMenu.ResourceMain.RightDown;
            this.btnItemRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnItemRight.IsRadius = false;
            this.btnItemRight.IsShowRect = false;
            this.btnItemRight.IsShowTips = false;
            this.btnItemRight.Location = new System.Drawing.Point(79, 0);
            this.btnItemRight.Margin = new System.Windows.Forms.Padding(0);
            this.btnItemRight.Name = "btnItemRight";
            this.btnItemRight.RectColor = System.Drawing.Color.Gainsboro;
            this.btnItemRight.RectWidth = 1;
            this.btnItemRight.Size = new System.Drawing.Size(48, 32);
            this.btnItemRight.TabIndex = 1;
            this.btnItemRight.TabStop = false;
            this.btnItemRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnItemRight.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnItemRight.TipsText = "";
            this.btnItemRight.BtnClick += new System.EventHandler(this.BtnItemRightClick);
            // 
            // btnItemLeft
            // 
            this.btnItemLeft.BackColor = System.Drawing.Color.Transparent;
            this.btnItemLeft.BtnBackColor = System.Drawing.Color.Transparent;
            this.btnItemLeft.BtnFont = new System.Drawing.Font("微软雅黑", 17F);
            this.btnItemLeft.BtnForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnItemLeft.BtnText = "";
            this.btnItemLeft.ConerRadius = 1;
            this.btnItemLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnItemLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnItemLeft.EnabledMouseEffect = true;
            this.btnItemLeft.FillColor = System.Drawing.Color.Transparent;
            this.btnItemLeft.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnItemLeft.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.btnItemLeft.Image = global::DrasaRia.MainMenu.ResourceMain.LeftUp;
            this.btnItemLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnItemLeft.IsRadius = false;
            this.btnItemLeft.IsShowRect = false;
            this.btnItemLeft.IsShowTips = false;
            this.btnItemLeft.Location = new System.Drawing.Point(0, 0);
            this.btnItemLeft.Margin = new System.Windows.Forms.Padding(0);
            this.btnItemLeft.Name = "btnItemLeft";
            this.btnItemLeft.RectColor = System.Drawing.Color.Gainsboro;
            this.btnItemLeft.RectWidth = 1;
            this.btnItemLeft.Size = new System.Drawing.Size(48, 32);
            this.btnItemLeft.TabIndex = 0;
            this.btnItemLeft.TabStop = false;
            this.btnItemLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnItemLeft.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.btnItemLeft.TipsText = "";
            this.btnItemLeft.BtnClick += new System.EventHandler(this.BtnItemLeftClick);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.picClose);
            this.flowLayoutPanel2.Controls.Add(this.picMin);
            this.flowLayoutPanel2.Controls.Add(this.PicMsPifu);
            this.flowLayoutPanel2.Controls.Add(this.PicPrint);
            this.flowLayoutPanel2.Controls.Add(this.BtnLock);
            this.flowLayoutPanel2.Controls.Add(this.PicNotificCenter);
            this.flowLayoutPanel2.Controls.Add(this.PicDataSwap);
            this.flowLayoutPanel2.Controls.Add(this.BtnCloud);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(875, 0);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(491, 36);
            this.flowLayoutPanel2.TabIndex = 300;
            // 
            // picClose
            // 
            this.picClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picClose.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.MainClose;
            this.picClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picClose.Location = new System.Drawing.Point(452, 2);
            this.picClose.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(36, 32);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picClose.TabIndex = 3;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.PicCloseClick);
            // 
            // picMin
            // 
            this.picMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picMin.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.MainMin;
            this.picMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.picMin.Location = new System.Drawing.Point(413, 2);
            this.picMin.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.picMin.Name = "picMin";
            this.picMin.Size = new System.Drawing.Size(36, 32);
            this.picMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picMin.TabIndex = 4;
            this.picMin.TabStop = false;
            this.picMin.Click += new System.EventHandler(this.PicMinClick);
            // 
            // PicMsPifu
            // 
            this.PicMsPifu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicMsPifu.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.MsSkin;
            this.PicMsPifu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicMsPifu.Location = new System.Drawing.Point(374, 2);
            this.PicMsPifu.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.PicMsPifu.Name = "PicMsPifu";
            this.PicMsPifu.Size = new System.Drawing.Size(36, 32);
            this.PicMsPifu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicMsPifu.TabIndex = 290;
            this.PicMsPifu.TabStop = false;
            this.PicMsPifu.Click += new System.EventHandler(this.PicMsPifuClick);
            // 
            // PicPrint
            // 
            this.PicPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicPrint.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.MsPrintOpen;
            this.PicPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicPrint.Location = new System.Drawing.Point(335, 2);
            this.PicPrint.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.PicPrint.Name = "PicPrint";
            this.PicPrint.Size = new System.Drawing.Size(36, 32);
            this.PicPrint.TabIndex = 295;
            this.PicPrint.TabStop = false;
            this.PicPrint.Click += new System.EventHandler(this.PicPrintClick);
            // 
            // BtnLock
            // 
            this.BtnLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnLock.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.mainlock;
            this.BtnLock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnLock.Location = new System.Drawing.Point(300, 4);
            this.BtnLock.Margin = new System.Windows.Forms.Padding(0, 4, 3, 2);
            this.BtnLock.Name = "BtnLock";
            this.BtnLock.Size = new System.Drawing.Size(32, 28);
            this.BtnLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.BtnLock.TabIndex = 301;
            this.BtnLock.TabStop = false;
            this.BtnLock.Click += new System.EventHandler(this.BtnLockClick);
            // 
            // PicNotificCenter
            // 
            this.PicNotificCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicNotificCenter.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.MainNotifi;
            this.PicNotificCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicNotificCenter.Location = new System.Drawing.Point(261, 2);
            this.PicNotificCenter.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.PicNotificCenter.Name = "PicNotificCenter";
            this.PicNotificCenter.Size = new System.Drawing.Size(36, 32);
            this.PicNotificCenter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicNotificCenter.TabIndex = 289;
            this.PicNotificCenter.TabStop = false;
            this.PicNotificCenter.Click += new System.EventHandler(this.PicNotificCenterClick);
            // 
            // PicDataSwap
            // 
            this.PicDataSwap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicDataSwap.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.main_DataSwap;
            this.PicDataSwap.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicDataSwap.Location = new System.Drawing.Point(222, 2);
            this.PicDataSwap.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.PicDataSwap.Name = "PicDataSwap";
            this.PicDataSwap.Size = new System.Drawing.Size(36, 32);
            this.PicDataSwap.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicDataSwap.TabIndex = 297;
            this.PicDataSwap.TabStop = false;
            this.PicDataSwap.Click += new System.EventHandler(this.PicDataSwapClick);
            // 
            // BtnCloud
            // 
            this.BtnCloud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCloud.BackColor = System.Drawing.Color.Transparent;
            this.BtnCloud.BtnBackColor = System.Drawing.Color.Transparent;
            this.BtnCloud.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnCloud.BtnForeColor = System.Drawing.Color.White;
            this.BtnCloud.BtnText = "进入云后台";
            this.BtnCloud.ConerRadius = 1;
            this.BtnCloud.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCloud.EnabledMouseEffect = true;
            this.BtnCloud.FillColor = System.Drawing.Color.Transparent;
            this.BtnCloud.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCloud.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.BtnCloud.Image = global::DrasaRia.MainMenu.ResourceMain.BackCloud;
            this.BtnCloud.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCloud.IsRadius = false;
            this.BtnCloud.IsShowRect = false;
            this.BtnCloud.IsShowTips = false;
            this.BtnCloud.Location = new System.Drawing.Point(91, 3);
            this.BtnCloud.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.BtnCloud.Name = "BtnCloud";
            this.BtnCloud.RectColor = System.Drawing.Color.Transparent;
            this.BtnCloud.RectWidth = 0;
            this.BtnCloud.Size = new System.Drawing.Size(128, 31);
            this.BtnCloud.TabIndex = 298;
            this.BtnCloud.TabStop = false;
            this.BtnCloud.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnCloud.TipsColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(30)))), ((int)(((byte)(99)))));
            this.BtnCloud.TipsText = "";
            this.BtnCloud.BtnClick += new System.EventHandler(this.BtnCloudClick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.android_LOGO;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(70, 36);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 299;
            this.pictureBox1.TabStop = false;
            // 
            // PicNetWrok
            // 
            this.PicNetWrok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicNetWrok.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.NetWorkOnline;
            this.PicNetWrok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicNetWrok.Location = new System.Drawing.Point(668, 3);
            this.PicNetWrok.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.PicNetWrok.Name = "PicNetWrok";
            this.PicNetWrok.Size = new System.Drawing.Size(36, 32);
            this.PicNetWrok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.PicNetWrok.TabIndex = 296;
            this.PicNetWrok.TabStop = false;
            this.PicNetWrok.Visible = false;
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.BackColor = System.Drawing.Color.Transparent;
            this.lblStore.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Bold);
            this.lblStore.ForeColor = System.Drawing.Color.White;
            this.lblStore.Location = new System.Drawing.Point(75, 9);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(93, 16);
            this.lblStore.TabIndex = 291;
            this.lblStore.Text = "示例云收银";
            // 
            // picOpenMoney
            // 
            this.picOpenMoney.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picOpenMoney.BackgroundImage = global::DrasaRia.MainMenu.ResourceMain.main_OpenMoney;
            this.picOpenMoney.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picOpenMoney.Location = new System.Drawing.Point(715, 3);
            this.picOpenMoney.Margin = new System.Windows.Forms.Padding(0, 2, 3, 2);
            this.picOpenMoney.Name = "picOpenMoney";
            this.picOpenMoney.Size = new System.Drawing.Size(36, 32);
            this.picOpenMoney.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picOpenMoney.TabIndex = 302;
            this.picOpenMoney.TabStop = false;
            this.picOpenMoney.Visible = false;
            // 
            // FrmFreshMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1366, 768);
            this.Controls.Add(this.tableBackground);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmFreshMain";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmFsMainFormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmFsMainFormClosed);
            this.Load += new System.EventHandler(this.FrmFsMainLoad);
            this.Shown += new System.EventHandler(this.FrmFsMainShown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmFsMainKeyDown);
            this.tableBackground.ResumeLayout(false);
            this.tableBody.ResumeLayout(false);
            this.TableNormalBtn.ResumeLayout(false);
            this.PanelRight.ResumeLayout(false);
            this.tlpBodyParent.ResumeLayout(false);
            this.TableRightBody.ResumeLayout(false);
            this.TableSecondCategory.ResumeLayout(false);
            this.TableSecondCategory.PerformLayout();
            this.TableFirstCategory.ResumeLayout(false);
            this.TableFirstCategory.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.UCNav.ResumeLayout(false);
            this.UCNav.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSKUbg)).EndInit();
            this.panel5.ResumeLayout(false);
            this.palKeyboard.ResumeLayout(false);
            this.tableBottom.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.TablePay.ResumeLayout(false);
            this.TableNormalBtnEx.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.UCNava.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicMsPifu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicPrint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnLock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicNotificCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicDataSwap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicNetWrok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOpenMoney)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
