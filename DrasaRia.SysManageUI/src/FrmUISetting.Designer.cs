namespace DrasaRia.SysManageUI
{
    partial class FrmUISetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CkbHideUnit = new System.Windows.Forms.CheckBox();
            this.CkbHideUnit1 = this.CkbHideUnit;
            this.PicMsStyle1 = new System.Windows.Forms.PictureBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSave1 = this.btnSave;
            this.btnSaveOther = new System.Windows.Forms.Button();
            this.cbBoxUIFontType = new System.Windows.Forms.ComboBox();
            this.cbGridItemSort = new System.Windows.Forms.ComboBox();
            this.cbGridItemSort1 = this.cbGridItemSort;
            this.cbRetailFresh = new System.Windows.Forms.CheckBox();
            this.cbRetailFresh1 = this.cbRetailFresh;
            this.cbbGridFontSize = new System.Windows.Forms.ComboBox();
            this.cbbGridFontSize1 = this.cbbGridFontSize;
            this.cbbGridHeight = new System.Windows.Forms.ComboBox();
            this.cbbGridHeight1 = this.cbbGridHeight;
            this.cbbMergeItem = new System.Windows.Forms.ComboBox();
            this.cbbMergeItem1 = this.cbbMergeItem;
            this.cbbMergeItemType = new System.Windows.Forms.ComboBox();
            this.cbbMergeItemType1 = this.cbbMergeItemType;
            this.cbxCateFontLength = new System.Windows.Forms.ComboBox();
            this.cbxCateFontLength1 = this.cbxCateFontLength;
            this.chbPayBackground = new System.Windows.Forms.CheckBox();
            this.chbPayBackground1 = this.chbPayBackground;
            this.chkAutoLogin = new System.Windows.Forms.CheckBox();
            this.chkCateIncludeItem = new System.Windows.Forms.CheckBox();
            this.chkCateIncludeItem1 = this.chkCateIncludeItem;
            this.chkDisplayNoCode = new System.Windows.Forms.CheckBox();
            this.chkDisplayNoCode1 = this.chkDisplayNoCode;
            this.chkHideGridDisCount = new System.Windows.Forms.CheckBox();
            this.chkHideGridDisCount1 = this.chkHideGridDisCount;
            this.chkHideOrder = new System.Windows.Forms.CheckBox();
            this.chkHideOrder1 = this.chkHideOrder;
            this.chkHideYun = new System.Windows.Forms.CheckBox();
            this.chkIsClothingLoadMsMain = new System.Windows.Forms.CheckBox();
            this.chkKeyBoard = new System.Windows.Forms.CheckBox();
            this.chkKeyBoard1 = this.chkKeyBoard;
            this.chkKjGsl = new System.Windows.Forms.CheckBox();
            this.chkKjGsl1 = this.chkKjGsl;
            this.chkLsDownImg = new System.Windows.Forms.CheckBox();
            this.chkSxDownImg = this.chkLsDownImg;
            this.chkOpenRCNoGuding = new System.Windows.Forms.CheckBox();
            this.chkOpenRCNoGuding1 = this.chkOpenRCNoGuding;
            this.chkOrder = new System.Windows.Forms.CheckBox();
            this.chkOrder1 = this.chkOrder;
            this.chkPay = new System.Windows.Forms.CheckBox();
            this.chkPay1 = this.chkPay;
            this.chkShowCateInTwoRows = new System.Windows.Forms.CheckBox();
            this.chkShowCateInTwoRows1 = this.chkShowCateInTwoRows;
            this.chkShowChild = new System.Windows.Forms.CheckBox();
            this.chkShowChild1 = this.chkShowChild;
            this.chkShowItemCode = new System.Windows.Forms.CheckBox();
            this.chkShowItemCode1 = this.chkShowItemCode;
            this.chkShowItemImg = new System.Windows.Forms.CheckBox();
            this.chkShowItemImg1 = this.chkShowItemImg;
            this.chkShowItemSelf = new System.Windows.Forms.CheckBox();
            this.chkShowItemSelf1 = this.chkShowItemSelf;
            this.chkShowVipPrice = new System.Windows.Forms.CheckBox();
            this.chkShowVipPrice1 = this.chkShowVipPrice;
            this.chkShowWinTask = new System.Windows.Forms.CheckBox();
            this.chkShowWinTask1 = this.chkShowWinTask;
            this.chkShownAbnormal = new System.Windows.Forms.CheckBox();
            this.chkShownAbnormal1 = this.chkShownAbnormal;
            this.chkShownJin = new System.Windows.Forms.CheckBox();
            this.chkShownJin1 = this.chkShownJin;
            this.chkUpScreenMain = new System.Windows.Forms.CheckBox();
            this.chkWGShowZL = new System.Windows.Forms.CheckBox();
            this.chkWGShowZL1 = this.chkWGShowZL;
            this.chkWGShowZLNoClose = new System.Windows.Forms.CheckBox();
            this.chkWGShowZLNoClose1 = this.chkWGShowZLNoClose;
            this.chkWGZLNoShowAmt = new System.Windows.Forms.CheckBox();
            this.chkWGZLNoShowSalesNo = new System.Windows.Forms.CheckBox();
            this.chkdefaultImage = new System.Windows.Forms.CheckBox();
            this.chkshowCustomerPanel = new System.Windows.Forms.CheckBox();
            this.chkshowCustomerPanel1 = this.chkshowCustomerPanel;
            this.ckbDisplayOrgPrice = new System.Windows.Forms.CheckBox();
            this.ckbDisplayOrgPrice1 = this.ckbDisplayOrgPrice;
            this.ckbIsNormalOrWhole = new System.Windows.Forms.CheckBox();
            this.ckbIsNormalOrWhole1 = this.ckbIsNormalOrWhole;
            this.comBtnFontSize = new System.Windows.Forms.ComboBox();
            this.comBtnFontSize1 = this.comBtnFontSize;
            this.comBtnHeight = new System.Windows.Forms.ComboBox();
            this.comBtnHeight1 = this.comBtnHeight;
            this.comCateColCount = new System.Windows.Forms.ComboBox();
            this.comCateColCount1 = this.comCateColCount;
            this.comCateFontSize = new System.Windows.Forms.ComboBox();
            this.comCateFontSize1 = this.comCateFontSize;
            this.comCateSpace = new System.Windows.Forms.ComboBox();
            this.comCateSpace1 = this.comCateSpace;
            this.comItemColNum = new System.Windows.Forms.ComboBox();
            this.comItemColNum1 = this.comItemColNum;
            this.comItemFontSize = new System.Windows.Forms.ComboBox();
            this.comItemFontSize1 = this.comItemFontSize;
            this.comItemQty = new System.Windows.Forms.ComboBox();
            this.comItemQty1 = this.comItemQty;
            this.comItemRowNum = new System.Windows.Forms.ComboBox();
            this.comItemRowNum1 = this.comItemRowNum;
            this.comItemSpace = new System.Windows.Forms.ComboBox();
            this.comItemSpace1 = this.comItemSpace;
            this.comShoppingCartFontSize = new System.Windows.Forms.ComboBox();
            this.comShoppingCartFontSize1 = this.comShoppingCartFontSize;
            this.comSizeTypeHeight = new System.Windows.Forms.ComboBox();
            this.comSizeTypeHeight1 = this.comSizeTypeHeight;
            this.comXxColumnNum1 = new System.Windows.Forms.ComboBox();
            this.comXxRowNum1 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label58 = this.label8;
            this.lblPicTip = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = this.panel1;
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel8 = this.panel2;
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel7 = this.panel3;
            this.rbMLs = new System.Windows.Forms.RadioButton();
            this.rbMax1 = new System.Windows.Forms.RadioButton();
            this.rbMid1 = new System.Windows.Forms.RadioButton();
            this.txtLogoFilePath = new System.Windows.Forms.TextBox();
            this.txtLogoFilePath1 = this.txtLogoFilePath;
            this.txtShoppingCartWidth = new System.Windows.Forms.TextBox();
            this.txtShoppingCartWidth1 = this.txtShoppingCartWidth;
            this.txtShoppingHeight = new System.Windows.Forms.TextBox();
            this.txtShoppingHeight1 = this.txtShoppingHeight;
            this.txtsalesRowItemNameLength = new System.Windows.Forms.TextBox();
            this.txtsalesRowItemNameLength1 = this.txtsalesRowItemNameLength;
            this.btnUiCellDiy = new System.Windows.Forms.Button();
            this.btnUiCellDiy1 = this.btnUiCellDiy;
            this.btnChoseLogoFilePath = new System.Windows.Forms.Button();
            this.lblComCateColCount = new System.Windows.Forms.Label();
            this.lblComCateFontSize = new System.Windows.Forms.Label();
            this.lblComCateSpace = new System.Windows.Forms.Label();
            this.lblCbxCateFontLength = new System.Windows.Forms.Label();
            this.lblComItemRowNum = new System.Windows.Forms.Label();
            this.lblComItemColNum = new System.Windows.Forms.Label();
            this.lblComItemFontSize = new System.Windows.Forms.Label();
            this.lblComItemSpace = new System.Windows.Forms.Label();
            this.lblComItemQty = new System.Windows.Forms.Label();
            this.lblCbbGridFontSize = new System.Windows.Forms.Label();
            this.lblCbbGridHeight = new System.Windows.Forms.Label();
            this.lblComBtnFontSize = new System.Windows.Forms.Label();
            this.lblComBtnHeight = new System.Windows.Forms.Label();
            this.lblComSizeTypeHeight = new System.Windows.Forms.Label();
            this.lblComShoppingCartFontSize = new System.Windows.Forms.Label();
            this.lblCbbMergeItem = new System.Windows.Forms.Label();
            this.lblCbbMergeItemType = new System.Windows.Forms.Label();
            this.lblCbGridItemSort = new System.Windows.Forms.Label();
            this.lblComXxRowNum1 = new System.Windows.Forms.Label();
            this.lblComXxColumnNum1 = new System.Windows.Forms.Label();
            this.lblCbBoxUIFontType = new System.Windows.Forms.Label();
            this.lblTxtShoppingCartWidth = new System.Windows.Forms.Label();
            this.lblTxtsalesRowItemNameLength = new System.Windows.Forms.Label();
            this.lblTxtShoppingHeight = new System.Windows.Forms.Label();
            this.lblTxtLogoFilePath = new System.Windows.Forms.Label();
            this.lblMsStyle = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkCateIncludeItem
            // 
            this.chkCateIncludeItem.AutoSize = true;
            this.chkCateIncludeItem.Location = new System.Drawing.Point(8, 10);
            this.chkCateIncludeItem.Name = "chkCateIncludeItem";
            this.chkCateIncludeItem.TabIndex = 0;
            this.chkCateIncludeItem.Text = "显示分类商品";
            // 
            // chkShowItemImg
            // 
            this.chkShowItemImg.AutoSize = true;
            this.chkShowItemImg.Location = new System.Drawing.Point(255, 10);
            this.chkShowItemImg.Name = "chkShowItemImg";
            this.chkShowItemImg.TabIndex = 1;
            this.chkShowItemImg.Text = "显示商品图片";
            // 
            // chkShowChild
            // 
            this.chkShowChild.AutoSize = true;
            this.chkShowChild.Location = new System.Drawing.Point(502, 10);
            this.chkShowChild.Name = "chkShowChild";
            this.chkShowChild.TabIndex = 2;
            this.chkShowChild.Text = "显示分类子类";
            // 
            // chkShowCateInTwoRows
            // 
            this.chkShowCateInTwoRows.AutoSize = true;
            this.chkShowCateInTwoRows.Location = new System.Drawing.Point(8, 36);
            this.chkShowCateInTwoRows.Name = "chkShowCateInTwoRows";
            this.chkShowCateInTwoRows.TabIndex = 3;
            this.chkShowCateInTwoRows.Text = "分类两行显示";
            // 
            // chkShowWinTask
            // 
            this.chkShowWinTask.AutoSize = true;
            this.chkShowWinTask.Location = new System.Drawing.Point(255, 36);
            this.chkShowWinTask.Name = "chkShowWinTask";
            this.chkShowWinTask.TabIndex = 4;
            this.chkShowWinTask.Text = "显示任务栏";
            // 
            // ckbIsNormalOrWhole
            // 
            this.ckbIsNormalOrWhole.AutoSize = true;
            this.ckbIsNormalOrWhole.CheckedChanged += new System.EventHandler(this.ckbIsNormalOrWhole_CheckedChanged);
            this.ckbIsNormalOrWhole.CheckedChanged += new System.EventHandler(this.ckbIsNormalOrWhole1_CheckedChanged);
            this.ckbIsNormalOrWhole.Location = new System.Drawing.Point(502, 36);
            this.ckbIsNormalOrWhole.Name = "ckbIsNormalOrWhole";
            this.ckbIsNormalOrWhole.TabIndex = 5;
            this.ckbIsNormalOrWhole.Text = "旗舰版界面";
            // 
            // chkshowCustomerPanel
            // 
            this.chkshowCustomerPanel.AutoSize = true;
            this.chkshowCustomerPanel.CheckedChanged += new System.EventHandler(this.chkshowCustomerPanel_CheckedChanged);
            this.chkshowCustomerPanel.CheckedChanged += new System.EventHandler(this.chkshowCustomerPanel1_CheckedChanged);
            this.chkshowCustomerPanel.Location = new System.Drawing.Point(8, 62);
            this.chkshowCustomerPanel.Name = "chkshowCustomerPanel";
            this.chkshowCustomerPanel.TabIndex = 6;
            this.chkshowCustomerPanel.Text = "显示会员栏";
            // 
            // chkShownJin
            // 
            this.chkShownJin.AutoSize = true;
            this.chkShownJin.Location = new System.Drawing.Point(255, 62);
            this.chkShownJin.Name = "chkShownJin";
            this.chkShownJin.TabIndex = 7;
            this.chkShownJin.Text = "按斤显示";
            // 
            // CkbHideUnit
            // 
            this.CkbHideUnit.AutoSize = true;
            this.CkbHideUnit.Location = new System.Drawing.Point(502, 62);
            this.CkbHideUnit.Name = "CkbHideUnit";
            this.CkbHideUnit.TabIndex = 8;
            this.CkbHideUnit.Text = "隐藏单位";
            // 
            // ckbDisplayOrgPrice
            // 
            this.ckbDisplayOrgPrice.AutoSize = true;
            this.ckbDisplayOrgPrice.Location = new System.Drawing.Point(8, 88);
            this.ckbDisplayOrgPrice.Name = "ckbDisplayOrgPrice";
            this.ckbDisplayOrgPrice.TabIndex = 9;
            this.ckbDisplayOrgPrice.Text = "不显示原价";
            // 
            // chkLsDownImg
            // 
            this.chkLsDownImg.AutoSize = true;
            this.chkLsDownImg.Location = new System.Drawing.Point(255, 88);
            this.chkLsDownImg.Name = "chkLsDownImg";
            this.chkLsDownImg.TabIndex = 10;
            this.chkLsDownImg.Text = "下载商品图片";
            // 
            // chkdefaultImage
            // 
            this.chkdefaultImage.AutoSize = true;
            this.chkdefaultImage.Location = new System.Drawing.Point(502, 88);
            this.chkdefaultImage.Name = "chkdefaultImage";
            this.chkdefaultImage.TabIndex = 11;
            this.chkdefaultImage.Text = "隐藏默认图片";
            // 
            // chkDisplayNoCode
            // 
            this.chkDisplayNoCode.AutoSize = true;
            this.chkDisplayNoCode.Location = new System.Drawing.Point(8, 114);
            this.chkDisplayNoCode.Name = "chkDisplayNoCode";
            this.chkDisplayNoCode.TabIndex = 12;
            this.chkDisplayNoCode.Text = "显示无码商品";
            // 
            // chkKeyBoard
            // 
            this.chkKeyBoard.AutoSize = true;
            this.chkKeyBoard.Location = new System.Drawing.Point(255, 114);
            this.chkKeyBoard.Name = "chkKeyBoard";
            this.chkKeyBoard.TabIndex = 13;
            this.chkKeyBoard.Text = "开启虚拟键盘";
            // 
            // chkShowItemCode
            // 
            this.chkShowItemCode.AutoSize = true;
            this.chkShowItemCode.Location = new System.Drawing.Point(502, 114);
            this.chkShowItemCode.Name = "chkShowItemCode";
            this.chkShowItemCode.TabIndex = 14;
            this.chkShowItemCode.Text = "显示商品编号";
            // 
            // chkShowItemSelf
            // 
            this.chkShowItemSelf.AutoSize = true;
            this.chkShowItemSelf.Location = new System.Drawing.Point(8, 140);
            this.chkShowItemSelf.Name = "chkShowItemSelf";
            this.chkShowItemSelf.TabIndex = 15;
            this.chkShowItemSelf.Text = "显示商品自设编号";
            // 
            // chkShowVipPrice
            // 
            this.chkShowVipPrice.AutoSize = true;
            this.chkShowVipPrice.Location = new System.Drawing.Point(255, 140);
            this.chkShowVipPrice.Name = "chkShowVipPrice";
            this.chkShowVipPrice.TabIndex = 16;
            this.chkShowVipPrice.Text = "显示会员价";
            // 
            // chkShownAbnormal
            // 
            this.chkShownAbnormal.AutoSize = true;
            this.chkShownAbnormal.Location = new System.Drawing.Point(502, 140);
            this.chkShownAbnormal.Name = "chkShownAbnormal";
            this.chkShownAbnormal.TabIndex = 17;
            this.chkShownAbnormal.Text = "显示异常销售商品";
            // 
            // chkOrder
            // 
            this.chkOrder.AutoSize = true;
            this.chkOrder.Location = new System.Drawing.Point(8, 166);
            this.chkOrder.Name = "chkOrder";
            this.chkOrder.TabIndex = 18;
            this.chkOrder.Text = "开启点菜";
            // 
            // chkWGShowZL
            // 
            this.chkWGShowZL.AutoSize = true;
            this.chkWGShowZL.Location = new System.Drawing.Point(255, 166);
            this.chkWGShowZL.Name = "chkWGShowZL";
            this.chkWGShowZL.TabIndex = 19;
            this.chkWGShowZL.Text = "外挂显示找零";
            // 
            // chkWGShowZLNoClose
            // 
            this.chkWGShowZLNoClose.AutoSize = true;
            this.chkWGShowZLNoClose.Location = new System.Drawing.Point(502, 166);
            this.chkWGShowZLNoClose.Name = "chkWGShowZLNoClose";
            this.chkWGShowZLNoClose.TabIndex = 20;
            this.chkWGShowZLNoClose.Text = "外挂找零窗口不自动关闭";
            // 
            // chkWGZLNoShowAmt
            // 
            this.chkWGZLNoShowAmt.AutoSize = true;
            this.chkWGZLNoShowAmt.Location = new System.Drawing.Point(8, 192);
            this.chkWGZLNoShowAmt.Name = "chkWGZLNoShowAmt";
            this.chkWGZLNoShowAmt.TabIndex = 21;
            this.chkWGZLNoShowAmt.Text = "外挂找零不显示金额";
            // 
            // chkWGZLNoShowSalesNo
            // 
            this.chkWGZLNoShowSalesNo.AutoSize = true;
            this.chkWGZLNoShowSalesNo.Location = new System.Drawing.Point(255, 192);
            this.chkWGZLNoShowSalesNo.Name = "chkWGZLNoShowSalesNo";
            this.chkWGZLNoShowSalesNo.TabIndex = 22;
            this.chkWGZLNoShowSalesNo.Text = "外挂找零不显示单号";
            // 
            // chkKjGsl
            // 
            this.chkKjGsl.AutoSize = true;
            this.chkKjGsl.Location = new System.Drawing.Point(502, 192);
            this.chkKjGsl.Name = "chkKjGsl";
            this.chkKjGsl.TabIndex = 23;
            this.chkKjGsl.Text = "扫码称自动定位数量";
            // 
            // chkPay
            // 
            this.chkPay.AutoSize = true;
            this.chkPay.Location = new System.Drawing.Point(8, 218);
            this.chkPay.Name = "chkPay";
            this.chkPay.TabIndex = 24;
            this.chkPay.Text = "快捷支付";
            // 
            // chkHideOrder
            // 
            this.chkHideOrder.AutoSize = true;
            this.chkHideOrder.Location = new System.Drawing.Point(255, 218);
            this.chkHideOrder.Name = "chkHideOrder";
            this.chkHideOrder.TabIndex = 25;
            this.chkHideOrder.Text = "隐藏订单";
            // 
            // chkOpenRCNoGuding
            // 
            this.chkOpenRCNoGuding.AutoSize = true;
            this.chkOpenRCNoGuding.Location = new System.Drawing.Point(502, 218);
            this.chkOpenRCNoGuding.Name = "chkOpenRCNoGuding";
            this.chkOpenRCNoGuding.TabIndex = 26;
            this.chkOpenRCNoGuding.Text = "常规分区不固定宽度";
            // 
            // chkHideGridDisCount
            // 
            this.chkHideGridDisCount.AutoSize = true;
            this.chkHideGridDisCount.Location = new System.Drawing.Point(8, 244);
            this.chkHideGridDisCount.Name = "chkHideGridDisCount";
            this.chkHideGridDisCount.TabIndex = 27;
            this.chkHideGridDisCount.Text = "隐藏购物车行优惠";
            // 
            // chbPayBackground
            // 
            this.chbPayBackground.AutoSize = true;
            this.chbPayBackground.Location = new System.Drawing.Point(255, 244);
            this.chbPayBackground.Name = "chbPayBackground";
            this.chbPayBackground.TabIndex = 28;
            this.chbPayBackground.Text = "显示支付背景";
            // 
            // cbRetailFresh
            // 
            this.cbRetailFresh.AutoSize = true;
            this.cbRetailFresh.CheckedChanged += new System.EventHandler(this.cbRetailFreshCheckedChanged);
            this.cbRetailFresh.Location = new System.Drawing.Point(502, 244);
            this.cbRetailFresh.Name = "cbRetailFresh";
            this.cbRetailFresh.TabIndex = 29;
            this.cbRetailFresh.Text = "零售生鲜模式";
            // 
            // chkUpScreenMain
            // 
            this.chkUpScreenMain.AutoSize = true;
            this.chkUpScreenMain.Location = new System.Drawing.Point(8, 270);
            this.chkUpScreenMain.Name = "chkUpScreenMain";
            this.chkUpScreenMain.TabIndex = 30;
            this.chkUpScreenMain.Text = "开启上屏主界面";
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.AutoSize = true;
            this.chkAutoLogin.Location = new System.Drawing.Point(255, 270);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.TabIndex = 31;
            this.chkAutoLogin.Text = "自动登录";
            // 
            // chkIsClothingLoadMsMain
            // 
            this.chkIsClothingLoadMsMain.AutoSize = true;
            this.chkIsClothingLoadMsMain.Location = new System.Drawing.Point(502, 270);
            this.chkIsClothingLoadMsMain.Name = "chkIsClothingLoadMsMain";
            this.chkIsClothingLoadMsMain.TabIndex = 32;
            this.chkIsClothingLoadMsMain.Text = "服装使用触屏收银界面";
            // 
            // chkHideYun
            // 
            this.chkHideYun.AutoSize = true;
            this.chkHideYun.Location = new System.Drawing.Point(8, 296);
            this.chkHideYun.Name = "chkHideYun";
            this.chkHideYun.TabIndex = 33;
            this.chkHideYun.Text = "隐藏云端功能";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(108, 64);
            this.label8.Name = "label8";
            this.label8.TabIndex = 34;
            this.label8.Text = "(收银界面会员信息栏)";
            // 
            // lblComCateColCount
            // 
            this.lblComCateColCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComCateColCount.Location = new System.Drawing.Point(8, 333);
            this.lblComCateColCount.Name = "lblComCateColCount";
            this.lblComCateColCount.Size = new System.Drawing.Size(105, 20);
            this.lblComCateColCount.TabIndex = 35;
            this.lblComCateColCount.Text = "分类列数：";
            // 
            // comCateColCount
            // 
            this.comCateColCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCateColCount.FormattingEnabled = true;
            this.comCateColCount.Location = new System.Drawing.Point(115, 330);
            this.comCateColCount.Name = "comCateColCount";
            this.comCateColCount.Size = new System.Drawing.Size(130, 25);
            this.comCateColCount.TabIndex = 36;
            // 
            // lblComCateFontSize
            // 
            this.lblComCateFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComCateFontSize.Location = new System.Drawing.Point(255, 333);
            this.lblComCateFontSize.Name = "lblComCateFontSize";
            this.lblComCateFontSize.Size = new System.Drawing.Size(105, 20);
            this.lblComCateFontSize.TabIndex = 37;
            this.lblComCateFontSize.Text = "分类字体大小：";
            // 
            // comCateFontSize
            // 
            this.comCateFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCateFontSize.FormattingEnabled = true;
            this.comCateFontSize.Location = new System.Drawing.Point(362, 330);
            this.comCateFontSize.Name = "comCateFontSize";
            this.comCateFontSize.Size = new System.Drawing.Size(130, 25);
            this.comCateFontSize.TabIndex = 38;
            // 
            // lblComCateSpace
            // 
            this.lblComCateSpace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComCateSpace.Location = new System.Drawing.Point(502, 333);
            this.lblComCateSpace.Name = "lblComCateSpace";
            this.lblComCateSpace.Size = new System.Drawing.Size(105, 20);
            this.lblComCateSpace.TabIndex = 39;
            this.lblComCateSpace.Text = "分类间距：";
            // 
            // comCateSpace
            // 
            this.comCateSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCateSpace.FormattingEnabled = true;
            this.comCateSpace.Location = new System.Drawing.Point(609, 330);
            this.comCateSpace.Name = "comCateSpace";
            this.comCateSpace.Size = new System.Drawing.Size(130, 25);
            this.comCateSpace.TabIndex = 40;
            // 
            // lblCbxCateFontLength
            // 
            this.lblCbxCateFontLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbxCateFontLength.Location = new System.Drawing.Point(8, 363);
            this.lblCbxCateFontLength.Name = "lblCbxCateFontLength";
            this.lblCbxCateFontLength.Size = new System.Drawing.Size(105, 20);
            this.lblCbxCateFontLength.TabIndex = 41;
            this.lblCbxCateFontLength.Text = "分类字数：";
            // 
            // cbxCateFontLength
            // 
            this.cbxCateFontLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCateFontLength.FormattingEnabled = true;
            this.cbxCateFontLength.Location = new System.Drawing.Point(115, 360);
            this.cbxCateFontLength.Name = "cbxCateFontLength";
            this.cbxCateFontLength.Size = new System.Drawing.Size(130, 25);
            this.cbxCateFontLength.TabIndex = 42;
            // 
            // lblComItemRowNum
            // 
            this.lblComItemRowNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComItemRowNum.Location = new System.Drawing.Point(255, 363);
            this.lblComItemRowNum.Name = "lblComItemRowNum";
            this.lblComItemRowNum.Size = new System.Drawing.Size(105, 20);
            this.lblComItemRowNum.TabIndex = 43;
            this.lblComItemRowNum.Text = "商品行数：";
            // 
            // comItemRowNum
            // 
            this.comItemRowNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemRowNum.FormattingEnabled = true;
            this.comItemRowNum.Location = new System.Drawing.Point(362, 360);
            this.comItemRowNum.Name = "comItemRowNum";
            this.comItemRowNum.Size = new System.Drawing.Size(130, 25);
            this.comItemRowNum.TabIndex = 44;
            // 
            // lblComItemColNum
            // 
            this.lblComItemColNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComItemColNum.Location = new System.Drawing.Point(502, 363);
            this.lblComItemColNum.Name = "lblComItemColNum";
            this.lblComItemColNum.Size = new System.Drawing.Size(105, 20);
            this.lblComItemColNum.TabIndex = 45;
            this.lblComItemColNum.Text = "商品列数：";
            // 
            // comItemColNum
            // 
            this.comItemColNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemColNum.FormattingEnabled = true;
            this.comItemColNum.Location = new System.Drawing.Point(609, 360);
            this.comItemColNum.Name = "comItemColNum";
            this.comItemColNum.Size = new System.Drawing.Size(130, 25);
            this.comItemColNum.TabIndex = 46;
            // 
            // lblComItemFontSize
            // 
            this.lblComItemFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComItemFontSize.Location = new System.Drawing.Point(8, 393);
            this.lblComItemFontSize.Name = "lblComItemFontSize";
            this.lblComItemFontSize.Size = new System.Drawing.Size(105, 20);
            this.lblComItemFontSize.TabIndex = 47;
            this.lblComItemFontSize.Text = "商品字体大小：";
            // 
            // comItemFontSize
            // 
            this.comItemFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemFontSize.FormattingEnabled = true;
            this.comItemFontSize.Location = new System.Drawing.Point(115, 390);
            this.comItemFontSize.Name = "comItemFontSize";
            this.comItemFontSize.Size = new System.Drawing.Size(130, 25);
            this.comItemFontSize.TabIndex = 48;
            // 
            // lblComItemSpace
            // 
            this.lblComItemSpace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComItemSpace.Location = new System.Drawing.Point(255, 393);
            this.lblComItemSpace.Name = "lblComItemSpace";
            this.lblComItemSpace.Size = new System.Drawing.Size(105, 20);
            this.lblComItemSpace.TabIndex = 49;
            this.lblComItemSpace.Text = "商品间距：";
            // 
            // comItemSpace
            // 
            this.comItemSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemSpace.FormattingEnabled = true;
            this.comItemSpace.Location = new System.Drawing.Point(362, 390);
            this.comItemSpace.Name = "comItemSpace";
            this.comItemSpace.Size = new System.Drawing.Size(130, 25);
            this.comItemSpace.TabIndex = 50;
            // 
            // lblComItemQty
            // 
            this.lblComItemQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComItemQty.Location = new System.Drawing.Point(502, 393);
            this.lblComItemQty.Name = "lblComItemQty";
            this.lblComItemQty.Size = new System.Drawing.Size(105, 20);
            this.lblComItemQty.TabIndex = 51;
            this.lblComItemQty.Text = "商品数量纵深：";
            // 
            // comItemQty
            // 
            this.comItemQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemQty.FormattingEnabled = true;
            this.comItemQty.Location = new System.Drawing.Point(609, 390);
            this.comItemQty.Name = "comItemQty";
            this.comItemQty.Size = new System.Drawing.Size(130, 25);
            this.comItemQty.TabIndex = 52;
            // 
            // lblCbbGridFontSize
            // 
            this.lblCbbGridFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbGridFontSize.Location = new System.Drawing.Point(8, 423);
            this.lblCbbGridFontSize.Name = "lblCbbGridFontSize";
            this.lblCbbGridFontSize.Size = new System.Drawing.Size(105, 20);
            this.lblCbbGridFontSize.TabIndex = 53;
            this.lblCbbGridFontSize.Text = "列表字体大小：";
            // 
            // cbbGridFontSize
            // 
            this.cbbGridFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbGridFontSize.FormattingEnabled = true;
            this.cbbGridFontSize.Location = new System.Drawing.Point(115, 420);
            this.cbbGridFontSize.Name = "cbbGridFontSize";
            this.cbbGridFontSize.Size = new System.Drawing.Size(130, 25);
            this.cbbGridFontSize.TabIndex = 54;
            // 
            // lblCbbGridHeight
            // 
            this.lblCbbGridHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbGridHeight.Location = new System.Drawing.Point(255, 423);
            this.lblCbbGridHeight.Name = "lblCbbGridHeight";
            this.lblCbbGridHeight.Size = new System.Drawing.Size(105, 20);
            this.lblCbbGridHeight.TabIndex = 55;
            this.lblCbbGridHeight.Text = "列表每行高度：";
            // 
            // cbbGridHeight
            // 
            this.cbbGridHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbGridHeight.FormattingEnabled = true;
            this.cbbGridHeight.Location = new System.Drawing.Point(362, 420);
            this.cbbGridHeight.Name = "cbbGridHeight";
            this.cbbGridHeight.Size = new System.Drawing.Size(130, 25);
            this.cbbGridHeight.TabIndex = 56;
            // 
            // lblComBtnFontSize
            // 
            this.lblComBtnFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComBtnFontSize.Location = new System.Drawing.Point(502, 423);
            this.lblComBtnFontSize.Name = "lblComBtnFontSize";
            this.lblComBtnFontSize.Size = new System.Drawing.Size(105, 20);
            this.lblComBtnFontSize.TabIndex = 57;
            this.lblComBtnFontSize.Text = "功能键字体大小：";
            // 
            // comBtnFontSize
            // 
            this.comBtnFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBtnFontSize.FormattingEnabled = true;
            this.comBtnFontSize.Location = new System.Drawing.Point(609, 420);
            this.comBtnFontSize.Name = "comBtnFontSize";
            this.comBtnFontSize.Size = new System.Drawing.Size(130, 25);
            this.comBtnFontSize.TabIndex = 58;
            // 
            // lblComBtnHeight
            // 
            this.lblComBtnHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComBtnHeight.Location = new System.Drawing.Point(8, 453);
            this.lblComBtnHeight.Name = "lblComBtnHeight";
            this.lblComBtnHeight.Size = new System.Drawing.Size(105, 20);
            this.lblComBtnHeight.TabIndex = 59;
            this.lblComBtnHeight.Text = "功能键高度：";
            // 
            // comBtnHeight
            // 
            this.comBtnHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBtnHeight.FormattingEnabled = true;
            this.comBtnHeight.Location = new System.Drawing.Point(115, 450);
            this.comBtnHeight.Name = "comBtnHeight";
            this.comBtnHeight.Size = new System.Drawing.Size(130, 25);
            this.comBtnHeight.TabIndex = 60;
            // 
            // lblComSizeTypeHeight
            // 
            this.lblComSizeTypeHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComSizeTypeHeight.Location = new System.Drawing.Point(255, 453);
            this.lblComSizeTypeHeight.Name = "lblComSizeTypeHeight";
            this.lblComSizeTypeHeight.Size = new System.Drawing.Size(105, 20);
            this.lblComSizeTypeHeight.TabIndex = 61;
            this.lblComSizeTypeHeight.Text = "尺码颜色显示高度：";
            // 
            // comSizeTypeHeight
            // 
            this.comSizeTypeHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSizeTypeHeight.FormattingEnabled = true;
            this.comSizeTypeHeight.Location = new System.Drawing.Point(362, 450);
            this.comSizeTypeHeight.Name = "comSizeTypeHeight";
            this.comSizeTypeHeight.Size = new System.Drawing.Size(130, 25);
            this.comSizeTypeHeight.TabIndex = 62;
            // 
            // lblComShoppingCartFontSize
            // 
            this.lblComShoppingCartFontSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComShoppingCartFontSize.Location = new System.Drawing.Point(502, 453);
            this.lblComShoppingCartFontSize.Name = "lblComShoppingCartFontSize";
            this.lblComShoppingCartFontSize.Size = new System.Drawing.Size(105, 20);
            this.lblComShoppingCartFontSize.TabIndex = 63;
            this.lblComShoppingCartFontSize.Text = "购物车字体大小：";
            // 
            // comShoppingCartFontSize
            // 
            this.comShoppingCartFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comShoppingCartFontSize.FormattingEnabled = true;
            this.comShoppingCartFontSize.Location = new System.Drawing.Point(609, 450);
            this.comShoppingCartFontSize.Name = "comShoppingCartFontSize";
            this.comShoppingCartFontSize.Size = new System.Drawing.Size(130, 25);
            this.comShoppingCartFontSize.TabIndex = 64;
            // 
            // lblCbbMergeItem
            // 
            this.lblCbbMergeItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbMergeItem.Location = new System.Drawing.Point(8, 483);
            this.lblCbbMergeItem.Name = "lblCbbMergeItem";
            this.lblCbbMergeItem.Size = new System.Drawing.Size(105, 20);
            this.lblCbbMergeItem.TabIndex = 65;
            this.lblCbbMergeItem.Text = "同商品合并规则：";
            // 
            // cbbMergeItem
            // 
            this.cbbMergeItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMergeItem.FormattingEnabled = true;
            this.cbbMergeItem.Location = new System.Drawing.Point(115, 480);
            this.cbbMergeItem.Name = "cbbMergeItem";
            this.cbbMergeItem.Size = new System.Drawing.Size(130, 25);
            this.cbbMergeItem.TabIndex = 66;
            // 
            // lblCbbMergeItemType
            // 
            this.lblCbbMergeItemType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbbMergeItemType.Location = new System.Drawing.Point(255, 483);
            this.lblCbbMergeItemType.Name = "lblCbbMergeItemType";
            this.lblCbbMergeItemType.Size = new System.Drawing.Size(105, 20);
            this.lblCbbMergeItemType.TabIndex = 67;
            this.lblCbbMergeItemType.Text = "同商品合并类型：";
            // 
            // cbbMergeItemType
            // 
            this.cbbMergeItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMergeItemType.FormattingEnabled = true;
            this.cbbMergeItemType.Location = new System.Drawing.Point(362, 480);
            this.cbbMergeItemType.Name = "cbbMergeItemType";
            this.cbbMergeItemType.Size = new System.Drawing.Size(130, 25);
            this.cbbMergeItemType.TabIndex = 68;
            // 
            // lblCbGridItemSort
            // 
            this.lblCbGridItemSort.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbGridItemSort.Location = new System.Drawing.Point(502, 483);
            this.lblCbGridItemSort.Name = "lblCbGridItemSort";
            this.lblCbGridItemSort.Size = new System.Drawing.Size(105, 20);
            this.lblCbGridItemSort.TabIndex = 69;
            this.lblCbGridItemSort.Text = "购物车商品排序：";
            // 
            // cbGridItemSort
            // 
            this.cbGridItemSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGridItemSort.FormattingEnabled = true;
            this.cbGridItemSort.Location = new System.Drawing.Point(609, 480);
            this.cbGridItemSort.Name = "cbGridItemSort";
            this.cbGridItemSort.Size = new System.Drawing.Size(130, 25);
            this.cbGridItemSort.TabIndex = 70;
            // 
            // lblComXxRowNum1
            // 
            this.lblComXxRowNum1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComXxRowNum1.Location = new System.Drawing.Point(8, 513);
            this.lblComXxRowNum1.Name = "lblComXxRowNum1";
            this.lblComXxRowNum1.Size = new System.Drawing.Size(105, 20);
            this.lblComXxRowNum1.TabIndex = 71;
            this.lblComXxRowNum1.Text = "桌台行数：";
            // 
            // comXxRowNum1
            // 
            this.comXxRowNum1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comXxRowNum1.FormattingEnabled = true;
            this.comXxRowNum1.Location = new System.Drawing.Point(115, 510);
            this.comXxRowNum1.Name = "comXxRowNum1";
            this.comXxRowNum1.Size = new System.Drawing.Size(130, 25);
            this.comXxRowNum1.TabIndex = 72;
            // 
            // lblComXxColumnNum1
            // 
            this.lblComXxColumnNum1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblComXxColumnNum1.Location = new System.Drawing.Point(255, 513);
            this.lblComXxColumnNum1.Name = "lblComXxColumnNum1";
            this.lblComXxColumnNum1.Size = new System.Drawing.Size(105, 20);
            this.lblComXxColumnNum1.TabIndex = 73;
            this.lblComXxColumnNum1.Text = "桌台列数：";
            // 
            // comXxColumnNum1
            // 
            this.comXxColumnNum1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comXxColumnNum1.FormattingEnabled = true;
            this.comXxColumnNum1.Location = new System.Drawing.Point(362, 510);
            this.comXxColumnNum1.Name = "comXxColumnNum1";
            this.comXxColumnNum1.Size = new System.Drawing.Size(130, 25);
            this.comXxColumnNum1.TabIndex = 74;
            // 
            // lblCbBoxUIFontType
            // 
            this.lblCbBoxUIFontType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCbBoxUIFontType.Location = new System.Drawing.Point(502, 513);
            this.lblCbBoxUIFontType.Name = "lblCbBoxUIFontType";
            this.lblCbBoxUIFontType.Size = new System.Drawing.Size(105, 20);
            this.lblCbBoxUIFontType.TabIndex = 75;
            this.lblCbBoxUIFontType.Text = "界面字体：";
            // 
            // cbBoxUIFontType
            // 
            this.cbBoxUIFontType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxUIFontType.FormattingEnabled = true;
            this.cbBoxUIFontType.Location = new System.Drawing.Point(609, 510);
            this.cbBoxUIFontType.Name = "cbBoxUIFontType";
            this.cbBoxUIFontType.Size = new System.Drawing.Size(130, 25);
            this.cbBoxUIFontType.TabIndex = 76;
            // 
            // lblTxtShoppingCartWidth
            // 
            this.lblTxtShoppingCartWidth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtShoppingCartWidth.Location = new System.Drawing.Point(8, 547);
            this.lblTxtShoppingCartWidth.Name = "lblTxtShoppingCartWidth";
            this.lblTxtShoppingCartWidth.Size = new System.Drawing.Size(105, 20);
            this.lblTxtShoppingCartWidth.TabIndex = 77;
            this.lblTxtShoppingCartWidth.Text = "购物车列宽：";
            // 
            // txtShoppingCartWidth
            // 
            this.txtShoppingCartWidth.Location = new System.Drawing.Point(115, 544);
            this.txtShoppingCartWidth.Name = "txtShoppingCartWidth";
            this.txtShoppingCartWidth.Size = new System.Drawing.Size(130, 25);
            this.txtShoppingCartWidth.TabIndex = 78;
            // 
            // lblTxtsalesRowItemNameLength
            // 
            this.lblTxtsalesRowItemNameLength.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtsalesRowItemNameLength.Location = new System.Drawing.Point(255, 547);
            this.lblTxtsalesRowItemNameLength.Name = "lblTxtsalesRowItemNameLength";
            this.lblTxtsalesRowItemNameLength.Size = new System.Drawing.Size(105, 20);
            this.lblTxtsalesRowItemNameLength.TabIndex = 79;
            this.lblTxtsalesRowItemNameLength.Text = "商品名称长度：";
            // 
            // txtsalesRowItemNameLength
            // 
            this.txtsalesRowItemNameLength.Location = new System.Drawing.Point(362, 544);
            this.txtsalesRowItemNameLength.Name = "txtsalesRowItemNameLength";
            this.txtsalesRowItemNameLength.Size = new System.Drawing.Size(130, 25);
            this.txtsalesRowItemNameLength.TabIndex = 80;
            // 
            // lblTxtShoppingHeight
            // 
            this.lblTxtShoppingHeight.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtShoppingHeight.Location = new System.Drawing.Point(502, 547);
            this.lblTxtShoppingHeight.Name = "lblTxtShoppingHeight";
            this.lblTxtShoppingHeight.Size = new System.Drawing.Size(105, 20);
            this.lblTxtShoppingHeight.TabIndex = 81;
            this.lblTxtShoppingHeight.Text = "购物车行高：";
            // 
            // txtShoppingHeight
            // 
            this.txtShoppingHeight.Location = new System.Drawing.Point(609, 544);
            this.txtShoppingHeight.Name = "txtShoppingHeight";
            this.txtShoppingHeight.Size = new System.Drawing.Size(130, 25);
            this.txtShoppingHeight.TabIndex = 82;
            // 
            // lblTxtLogoFilePath
            // 
            this.lblTxtLogoFilePath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTxtLogoFilePath.Location = new System.Drawing.Point(8, 579);
            this.lblTxtLogoFilePath.Name = "lblTxtLogoFilePath";
            this.lblTxtLogoFilePath.Size = new System.Drawing.Size(105, 20);
            this.lblTxtLogoFilePath.TabIndex = 83;
            this.lblTxtLogoFilePath.Text = "主页Logo路径：";
            // 
            // txtLogoFilePath
            // 
            this.txtLogoFilePath.Location = new System.Drawing.Point(115, 576);
            this.txtLogoFilePath.Name = "txtLogoFilePath";
            this.txtLogoFilePath.Size = new System.Drawing.Size(377, 25);
            this.txtLogoFilePath.TabIndex = 84;
            // 
            // btnChoseLogoFilePath
            // 
            this.btnChoseLogoFilePath.UseVisualStyleBackColor = true;
            this.btnChoseLogoFilePath.Click += new System.EventHandler(this.btnChoseLogoFilePath_Click);
            this.btnChoseLogoFilePath.Location = new System.Drawing.Point(609, 574);
            this.btnChoseLogoFilePath.Name = "btnChoseLogoFilePath";
            this.btnChoseLogoFilePath.Size = new System.Drawing.Size(90, 30);
            this.btnChoseLogoFilePath.TabIndex = 85;
            this.btnChoseLogoFilePath.Text = "选择图片";
            // 
            // lblMsStyle
            // 
            this.lblMsStyle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMsStyle.Location = new System.Drawing.Point(8, 615);
            this.lblMsStyle.Name = "lblMsStyle";
            this.lblMsStyle.Size = new System.Drawing.Size(105, 20);
            this.lblMsStyle.TabIndex = 86;
            this.lblMsStyle.Text = "商品显示样式：";
            // 
            // rbMid1
            // 
            this.rbMid1.AutoSize = true;
            this.rbMid1.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
            this.rbMid1.Location = new System.Drawing.Point(115, 612);
            this.rbMid1.Name = "rbMid1";
            this.rbMid1.TabIndex = 87;
            this.rbMid1.Text = "小图模式";
            // 
            // rbMLs
            // 
            this.rbMLs.AutoSize = true;
            this.rbMLs.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
            this.rbMLs.Location = new System.Drawing.Point(215, 612);
            this.rbMLs.Name = "rbMLs";
            this.rbMLs.TabIndex = 88;
            this.rbMLs.Text = "中图模式";
            // 
            // rbMax1
            // 
            this.rbMax1.AutoSize = true;
            this.rbMax1.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
            this.rbMax1.Location = new System.Drawing.Point(315, 612);
            this.rbMax1.Name = "rbMax1";
            this.rbMax1.TabIndex = 89;
            this.rbMax1.Text = "大图模式";
            // 
            // lblPicTip
            // 
            this.lblPicTip.AutoSize = true;
            this.lblPicTip.Visible = false;
            this.lblPicTip.Location = new System.Drawing.Point(115, 638);
            this.lblPicTip.Name = "lblPicTip";
            this.lblPicTip.TabIndex = 90;
            this.lblPicTip.Text = "";
            // 
            // PicMsStyle1
            // 
            this.PicMsStyle1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PicMsStyle1.Location = new System.Drawing.Point(609, 612);
            this.PicMsStyle1.Name = "PicMsStyle1";
            this.PicMsStyle1.Size = new System.Drawing.Size(130, 56);
            this.PicMsStyle1.TabIndex = 91;
            // 
            // btnSave
            // 
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave1_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave1_Click);
            this.btnSave.Location = new System.Drawing.Point(8, 678);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 34);
            this.btnSave.TabIndex = 92;
            this.btnSave.Text = "保存";
            // 
            // btnUiCellDiy
            // 
            this.btnUiCellDiy.UseVisualStyleBackColor = true;
            this.btnUiCellDiy.Click += new System.EventHandler(this.btnUiCellDiy_Click);
            this.btnUiCellDiy.Click += new System.EventHandler(this.btnUiCellDiy1_Click);
            this.btnUiCellDiy.Location = new System.Drawing.Point(138, 678);
            this.btnUiCellDiy.Name = "btnUiCellDiy";
            this.btnUiCellDiy.Size = new System.Drawing.Size(110, 34);
            this.btnUiCellDiy.TabIndex = 93;
            this.btnUiCellDiy.Text = "购物车列设置";
            // 
            // btnSaveOther
            // 
            this.btnSaveOther.UseVisualStyleBackColor = true;
            this.btnSaveOther.Click += new System.EventHandler(this.btnSaveOther_Click);
            this.btnSaveOther.Location = new System.Drawing.Point(268, 678);
            this.btnSaveOther.Name = "btnSaveOther";
            this.btnSaveOther.Size = new System.Drawing.Size(110, 34);
            this.btnSaveOther.TabIndex = 94;
            this.btnSaveOther.Text = "保存绑定信息";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(740, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1, 1);
            this.panel1.TabIndex = 95;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(740, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 1);
            this.panel2.TabIndex = 96;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Location = new System.Drawing.Point(740, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1, 1);
            this.panel3.TabIndex = 97;
            // 
            // FrmUISetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Name = "FrmUISetting";
            this.ClientSize = new System.Drawing.Size(745, 724);
            this.AutoScroll = true;
            this.Text = "界面设置";
            this.Controls.Add(this.chkCateIncludeItem);
            this.Controls.Add(this.chkShowItemImg);
            this.Controls.Add(this.chkShowChild);
            this.Controls.Add(this.chkShowCateInTwoRows);
            this.Controls.Add(this.chkShowWinTask);
            this.Controls.Add(this.ckbIsNormalOrWhole);
            this.Controls.Add(this.chkshowCustomerPanel);
            this.Controls.Add(this.chkShownJin);
            this.Controls.Add(this.CkbHideUnit);
            this.Controls.Add(this.ckbDisplayOrgPrice);
            this.Controls.Add(this.chkLsDownImg);
            this.Controls.Add(this.chkdefaultImage);
            this.Controls.Add(this.chkDisplayNoCode);
            this.Controls.Add(this.chkKeyBoard);
            this.Controls.Add(this.chkShowItemCode);
            this.Controls.Add(this.chkShowItemSelf);
            this.Controls.Add(this.chkShowVipPrice);
            this.Controls.Add(this.chkShownAbnormal);
            this.Controls.Add(this.chkOrder);
            this.Controls.Add(this.chkWGShowZL);
            this.Controls.Add(this.chkWGShowZLNoClose);
            this.Controls.Add(this.chkWGZLNoShowAmt);
            this.Controls.Add(this.chkWGZLNoShowSalesNo);
            this.Controls.Add(this.chkKjGsl);
            this.Controls.Add(this.chkPay);
            this.Controls.Add(this.chkHideOrder);
            this.Controls.Add(this.chkOpenRCNoGuding);
            this.Controls.Add(this.chkHideGridDisCount);
            this.Controls.Add(this.chbPayBackground);
            this.Controls.Add(this.cbRetailFresh);
            this.Controls.Add(this.chkUpScreenMain);
            this.Controls.Add(this.chkAutoLogin);
            this.Controls.Add(this.chkIsClothingLoadMsMain);
            this.Controls.Add(this.chkHideYun);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblComCateColCount);
            this.Controls.Add(this.comCateColCount);
            this.Controls.Add(this.lblComCateFontSize);
            this.Controls.Add(this.comCateFontSize);
            this.Controls.Add(this.lblComCateSpace);
            this.Controls.Add(this.comCateSpace);
            this.Controls.Add(this.lblCbxCateFontLength);
            this.Controls.Add(this.cbxCateFontLength);
            this.Controls.Add(this.lblComItemRowNum);
            this.Controls.Add(this.comItemRowNum);
            this.Controls.Add(this.lblComItemColNum);
            this.Controls.Add(this.comItemColNum);
            this.Controls.Add(this.lblComItemFontSize);
            this.Controls.Add(this.comItemFontSize);
            this.Controls.Add(this.lblComItemSpace);
            this.Controls.Add(this.comItemSpace);
            this.Controls.Add(this.lblComItemQty);
            this.Controls.Add(this.comItemQty);
            this.Controls.Add(this.lblCbbGridFontSize);
            this.Controls.Add(this.cbbGridFontSize);
            this.Controls.Add(this.lblCbbGridHeight);
            this.Controls.Add(this.cbbGridHeight);
            this.Controls.Add(this.lblComBtnFontSize);
            this.Controls.Add(this.comBtnFontSize);
            this.Controls.Add(this.lblComBtnHeight);
            this.Controls.Add(this.comBtnHeight);
            this.Controls.Add(this.lblComSizeTypeHeight);
            this.Controls.Add(this.comSizeTypeHeight);
            this.Controls.Add(this.lblComShoppingCartFontSize);
            this.Controls.Add(this.comShoppingCartFontSize);
            this.Controls.Add(this.lblCbbMergeItem);
            this.Controls.Add(this.cbbMergeItem);
            this.Controls.Add(this.lblCbbMergeItemType);
            this.Controls.Add(this.cbbMergeItemType);
            this.Controls.Add(this.lblCbGridItemSort);
            this.Controls.Add(this.cbGridItemSort);
            this.Controls.Add(this.lblComXxRowNum1);
            this.Controls.Add(this.comXxRowNum1);
            this.Controls.Add(this.lblComXxColumnNum1);
            this.Controls.Add(this.comXxColumnNum1);
            this.Controls.Add(this.lblCbBoxUIFontType);
            this.Controls.Add(this.cbBoxUIFontType);
            this.Controls.Add(this.lblTxtShoppingCartWidth);
            this.Controls.Add(this.txtShoppingCartWidth);
            this.Controls.Add(this.lblTxtsalesRowItemNameLength);
            this.Controls.Add(this.txtsalesRowItemNameLength);
            this.Controls.Add(this.lblTxtShoppingHeight);
            this.Controls.Add(this.txtShoppingHeight);
            this.Controls.Add(this.lblTxtLogoFilePath);
            this.Controls.Add(this.txtLogoFilePath);
            this.Controls.Add(this.btnChoseLogoFilePath);
            this.Controls.Add(this.lblMsStyle);
            this.Controls.Add(this.rbMid1);
            this.Controls.Add(this.rbMLs);
            this.Controls.Add(this.rbMax1);
            this.Controls.Add(this.lblPicTip);
            this.Controls.Add(this.PicMsStyle1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnUiCellDiy);
            this.Controls.Add(this.btnSaveOther);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Load += new System.EventHandler(this.FrmUISetting_Load);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox CkbHideUnit;
        private System.Windows.Forms.CheckBox CkbHideUnit1;
        private System.Windows.Forms.PictureBox PicMsStyle1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnSave1;
        private System.Windows.Forms.Button btnSaveOther;
        private System.Windows.Forms.ComboBox cbBoxUIFontType;
        private System.Windows.Forms.ComboBox cbGridItemSort;
        private System.Windows.Forms.ComboBox cbGridItemSort1;
        private System.Windows.Forms.CheckBox cbRetailFresh;
        private System.Windows.Forms.CheckBox cbRetailFresh1;
        private System.Windows.Forms.ComboBox cbbGridFontSize;
        private System.Windows.Forms.ComboBox cbbGridFontSize1;
        private System.Windows.Forms.ComboBox cbbGridHeight;
        private System.Windows.Forms.ComboBox cbbGridHeight1;
        private System.Windows.Forms.ComboBox cbbMergeItem;
        private System.Windows.Forms.ComboBox cbbMergeItem1;
        private System.Windows.Forms.ComboBox cbbMergeItemType;
        private System.Windows.Forms.ComboBox cbbMergeItemType1;
        private System.Windows.Forms.ComboBox cbxCateFontLength;
        private System.Windows.Forms.ComboBox cbxCateFontLength1;
        private System.Windows.Forms.CheckBox chbPayBackground;
        private System.Windows.Forms.CheckBox chbPayBackground1;
        private System.Windows.Forms.CheckBox chkAutoLogin;
        private System.Windows.Forms.CheckBox chkCateIncludeItem;
        private System.Windows.Forms.CheckBox chkCateIncludeItem1;
        private System.Windows.Forms.CheckBox chkDisplayNoCode;
        private System.Windows.Forms.CheckBox chkDisplayNoCode1;
        private System.Windows.Forms.CheckBox chkHideGridDisCount;
        private System.Windows.Forms.CheckBox chkHideGridDisCount1;
        private System.Windows.Forms.CheckBox chkHideOrder;
        private System.Windows.Forms.CheckBox chkHideOrder1;
        private System.Windows.Forms.CheckBox chkHideYun;
        private System.Windows.Forms.CheckBox chkIsClothingLoadMsMain;
        private System.Windows.Forms.CheckBox chkKeyBoard;
        private System.Windows.Forms.CheckBox chkKeyBoard1;
        private System.Windows.Forms.CheckBox chkKjGsl;
        private System.Windows.Forms.CheckBox chkKjGsl1;
        private System.Windows.Forms.CheckBox chkLsDownImg;
        private System.Windows.Forms.CheckBox chkOpenRCNoGuding;
        private System.Windows.Forms.CheckBox chkOpenRCNoGuding1;
        private System.Windows.Forms.CheckBox chkOrder;
        private System.Windows.Forms.CheckBox chkOrder1;
        private System.Windows.Forms.CheckBox chkPay;
        private System.Windows.Forms.CheckBox chkPay1;
        private System.Windows.Forms.CheckBox chkShowCateInTwoRows;
        private System.Windows.Forms.CheckBox chkShowCateInTwoRows1;
        private System.Windows.Forms.CheckBox chkShowChild;
        private System.Windows.Forms.CheckBox chkShowChild1;
        private System.Windows.Forms.CheckBox chkShowItemCode;
        private System.Windows.Forms.CheckBox chkShowItemCode1;
        private System.Windows.Forms.CheckBox chkShowItemImg;
        private System.Windows.Forms.CheckBox chkShowItemImg1;
        private System.Windows.Forms.CheckBox chkShowItemSelf;
        private System.Windows.Forms.CheckBox chkShowItemSelf1;
        private System.Windows.Forms.CheckBox chkShowVipPrice;
        private System.Windows.Forms.CheckBox chkShowVipPrice1;
        private System.Windows.Forms.CheckBox chkShowWinTask;
        private System.Windows.Forms.CheckBox chkShowWinTask1;
        private System.Windows.Forms.CheckBox chkShownAbnormal;
        private System.Windows.Forms.CheckBox chkShownAbnormal1;
        private System.Windows.Forms.CheckBox chkShownJin;
        private System.Windows.Forms.CheckBox chkShownJin1;
        private System.Windows.Forms.CheckBox chkSxDownImg;
        private System.Windows.Forms.CheckBox chkUpScreenMain;
        private System.Windows.Forms.CheckBox chkWGShowZL;
        private System.Windows.Forms.CheckBox chkWGShowZL1;
        private System.Windows.Forms.CheckBox chkWGShowZLNoClose;
        private System.Windows.Forms.CheckBox chkWGShowZLNoClose1;
        private System.Windows.Forms.CheckBox chkWGZLNoShowAmt;
        private System.Windows.Forms.CheckBox chkWGZLNoShowSalesNo;
        private System.Windows.Forms.CheckBox chkdefaultImage;
        private System.Windows.Forms.CheckBox chkshowCustomerPanel;
        private System.Windows.Forms.CheckBox chkshowCustomerPanel1;
        private System.Windows.Forms.CheckBox ckbDisplayOrgPrice;
        private System.Windows.Forms.CheckBox ckbDisplayOrgPrice1;
        private System.Windows.Forms.CheckBox ckbIsNormalOrWhole;
        private System.Windows.Forms.CheckBox ckbIsNormalOrWhole1;
        private System.Windows.Forms.ComboBox comBtnFontSize;
        private System.Windows.Forms.ComboBox comBtnFontSize1;
        private System.Windows.Forms.ComboBox comBtnHeight;
        private System.Windows.Forms.ComboBox comBtnHeight1;
        private System.Windows.Forms.ComboBox comCateColCount;
        private System.Windows.Forms.ComboBox comCateColCount1;
        private System.Windows.Forms.ComboBox comCateFontSize;
        private System.Windows.Forms.ComboBox comCateFontSize1;
        private System.Windows.Forms.ComboBox comCateSpace;
        private System.Windows.Forms.ComboBox comCateSpace1;
        private System.Windows.Forms.ComboBox comItemColNum;
        private System.Windows.Forms.ComboBox comItemColNum1;
        private System.Windows.Forms.ComboBox comItemFontSize;
        private System.Windows.Forms.ComboBox comItemFontSize1;
        private System.Windows.Forms.ComboBox comItemQty;
        private System.Windows.Forms.ComboBox comItemQty1;
        private System.Windows.Forms.ComboBox comItemRowNum;
        private System.Windows.Forms.ComboBox comItemRowNum1;
        private System.Windows.Forms.ComboBox comItemSpace;
        private System.Windows.Forms.ComboBox comItemSpace1;
        private System.Windows.Forms.ComboBox comShoppingCartFontSize;
        private System.Windows.Forms.ComboBox comShoppingCartFontSize1;
        private System.Windows.Forms.ComboBox comSizeTypeHeight;
        private System.Windows.Forms.ComboBox comSizeTypeHeight1;
        private System.Windows.Forms.ComboBox comXxColumnNum1;
        private System.Windows.Forms.ComboBox comXxRowNum1;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblPicTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton rbMLs;
        private System.Windows.Forms.RadioButton rbMax1;
        private System.Windows.Forms.RadioButton rbMid1;
        private System.Windows.Forms.TextBox txtLogoFilePath;
        private System.Windows.Forms.TextBox txtLogoFilePath1;
        private System.Windows.Forms.TextBox txtShoppingCartWidth;
        private System.Windows.Forms.TextBox txtShoppingCartWidth1;
        private System.Windows.Forms.TextBox txtShoppingHeight;
        private System.Windows.Forms.TextBox txtShoppingHeight1;
        private System.Windows.Forms.TextBox txtsalesRowItemNameLength;
        private System.Windows.Forms.TextBox txtsalesRowItemNameLength1;
        private System.Windows.Forms.Button btnUiCellDiy;
        private System.Windows.Forms.Button btnUiCellDiy1;
        private System.Windows.Forms.Button btnChoseLogoFilePath;
        private System.Windows.Forms.Label lblComCateColCount;
        private System.Windows.Forms.Label lblComCateFontSize;
        private System.Windows.Forms.Label lblComCateSpace;
        private System.Windows.Forms.Label lblCbxCateFontLength;
        private System.Windows.Forms.Label lblComItemRowNum;
        private System.Windows.Forms.Label lblComItemColNum;
        private System.Windows.Forms.Label lblComItemFontSize;
        private System.Windows.Forms.Label lblComItemSpace;
        private System.Windows.Forms.Label lblComItemQty;
        private System.Windows.Forms.Label lblCbbGridFontSize;
        private System.Windows.Forms.Label lblCbbGridHeight;
        private System.Windows.Forms.Label lblComBtnFontSize;
        private System.Windows.Forms.Label lblComBtnHeight;
        private System.Windows.Forms.Label lblComSizeTypeHeight;
        private System.Windows.Forms.Label lblComShoppingCartFontSize;
        private System.Windows.Forms.Label lblCbbMergeItem;
        private System.Windows.Forms.Label lblCbbMergeItemType;
        private System.Windows.Forms.Label lblCbGridItemSort;
        private System.Windows.Forms.Label lblComXxRowNum1;
        private System.Windows.Forms.Label lblComXxColumnNum1;
        private System.Windows.Forms.Label lblCbBoxUIFontType;
        private System.Windows.Forms.Label lblTxtShoppingCartWidth;
        private System.Windows.Forms.Label lblTxtsalesRowItemNameLength;
        private System.Windows.Forms.Label lblTxtShoppingHeight;
        private System.Windows.Forms.Label lblTxtLogoFilePath;
        private System.Windows.Forms.Label lblMsStyle;
    }
}
