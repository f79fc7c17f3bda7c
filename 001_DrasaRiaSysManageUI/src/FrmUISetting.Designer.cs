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
            this.CkbHideUnit1 = new System.Windows.Forms.CheckBox();
            this.PicMsStyle1 = new System.Windows.Forms.PictureBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSave1 = new System.Windows.Forms.Button();
            this.btnSaveOther = new System.Windows.Forms.Button();
            this.cbBoxUIFontType = new System.Windows.Forms.ComboBox();
            this.cbGridItemSort = new System.Windows.Forms.ComboBox();
            this.cbGridItemSort1 = new System.Windows.Forms.ComboBox();
            this.cbRetailFresh = new System.Windows.Forms.CheckBox();
            this.cbRetailFresh1 = new System.Windows.Forms.CheckBox();
            this.cbbGridFontSize = new System.Windows.Forms.ComboBox();
            this.cbbGridFontSize1 = new System.Windows.Forms.ComboBox();
            this.cbbGridHeight = new System.Windows.Forms.ComboBox();
            this.cbbGridHeight1 = new System.Windows.Forms.ComboBox();
            this.cbbMergeItem = new System.Windows.Forms.ComboBox();
            this.cbbMergeItem1 = new System.Windows.Forms.ComboBox();
            this.cbbMergeItemType = new System.Windows.Forms.ComboBox();
            this.cbbMergeItemType1 = new System.Windows.Forms.ComboBox();
            this.cbxCateFontLength = new System.Windows.Forms.ComboBox();
            this.cbxCateFontLength1 = new System.Windows.Forms.ComboBox();
            this.chbPayBackground = new System.Windows.Forms.CheckBox();
            this.chbPayBackground1 = new System.Windows.Forms.CheckBox();
            this.chkAutoLogin = new System.Windows.Forms.CheckBox();
            this.chkCateIncludeItem = new System.Windows.Forms.CheckBox();
            this.chkCateIncludeItem1 = new System.Windows.Forms.CheckBox();
            this.chkDisplayNoCode = new System.Windows.Forms.CheckBox();
            this.chkDisplayNoCode1 = new System.Windows.Forms.CheckBox();
            this.chkHideGridDisCount = new System.Windows.Forms.CheckBox();
            this.chkHideGridDisCount1 = new System.Windows.Forms.CheckBox();
            this.chkHideOrder = new System.Windows.Forms.CheckBox();
            this.chkHideOrder1 = new System.Windows.Forms.CheckBox();
            this.chkHideYun = new System.Windows.Forms.CheckBox();
            this.chkIsClothingLoadMsMain = new System.Windows.Forms.CheckBox();
            this.chkKeyBoard = new System.Windows.Forms.CheckBox();
            this.chkKeyBoard1 = new System.Windows.Forms.CheckBox();
            this.chkKjGsl = new System.Windows.Forms.CheckBox();
            this.chkKjGsl1 = new System.Windows.Forms.CheckBox();
            this.chkLsDownImg = new System.Windows.Forms.CheckBox();
            this.chkOpenRCNoGuding = new System.Windows.Forms.CheckBox();
            this.chkOpenRCNoGuding1 = new System.Windows.Forms.CheckBox();
            this.chkOrder = new System.Windows.Forms.CheckBox();
            this.chkOrder1 = new System.Windows.Forms.CheckBox();
            this.chkPay = new System.Windows.Forms.CheckBox();
            this.chkPay1 = new System.Windows.Forms.CheckBox();
            this.chkShowCateInTwoRows = new System.Windows.Forms.CheckBox();
            this.chkShowCateInTwoRows1 = new System.Windows.Forms.CheckBox();
            this.chkShowChild = new System.Windows.Forms.CheckBox();
            this.chkShowChild1 = new System.Windows.Forms.CheckBox();
            this.chkShowItemCode = new System.Windows.Forms.CheckBox();
            this.chkShowItemCode1 = new System.Windows.Forms.CheckBox();
            this.chkShowItemImg = new System.Windows.Forms.CheckBox();
            this.chkShowItemImg1 = new System.Windows.Forms.CheckBox();
            this.chkShowItemSelf = new System.Windows.Forms.CheckBox();
            this.chkShowItemSelf1 = new System.Windows.Forms.CheckBox();
            this.chkShowVipPrice = new System.Windows.Forms.CheckBox();
            this.chkShowVipPrice1 = new System.Windows.Forms.CheckBox();
            this.chkShowWinTask = new System.Windows.Forms.CheckBox();
            this.chkShowWinTask1 = new System.Windows.Forms.CheckBox();
            this.chkShownAbnormal = new System.Windows.Forms.CheckBox();
            this.chkShownAbnormal1 = new System.Windows.Forms.CheckBox();
            this.chkShownJin = new System.Windows.Forms.CheckBox();
            this.chkShownJin1 = new System.Windows.Forms.CheckBox();
            this.chkSxDownImg = new System.Windows.Forms.CheckBox();
            this.chkUpScreenMain = new System.Windows.Forms.CheckBox();
            this.chkWGShowZL = new System.Windows.Forms.CheckBox();
            this.chkWGShowZL1 = new System.Windows.Forms.CheckBox();
            this.chkWGShowZLNoClose = new System.Windows.Forms.CheckBox();
            this.chkWGShowZLNoClose1 = new System.Windows.Forms.CheckBox();
            this.chkWGZLNoShowAmt = new System.Windows.Forms.CheckBox();
            this.chkWGZLNoShowSalesNo = new System.Windows.Forms.CheckBox();
            this.chkdefaultImage = new System.Windows.Forms.CheckBox();
            this.chkshowCustomerPanel = new System.Windows.Forms.CheckBox();
            this.chkshowCustomerPanel1 = new System.Windows.Forms.CheckBox();
            this.ckbDisplayOrgPrice = new System.Windows.Forms.CheckBox();
            this.ckbDisplayOrgPrice1 = new System.Windows.Forms.CheckBox();
            this.ckbIsNormalOrWhole = new System.Windows.Forms.CheckBox();
            this.ckbIsNormalOrWhole1 = new System.Windows.Forms.CheckBox();
            this.comBtnFontSize = new System.Windows.Forms.ComboBox();
            this.comBtnFontSize1 = new System.Windows.Forms.ComboBox();
            this.comBtnHeight = new System.Windows.Forms.ComboBox();
            this.comBtnHeight1 = new System.Windows.Forms.ComboBox();
            this.comCateColCount = new System.Windows.Forms.ComboBox();
            this.comCateColCount1 = new System.Windows.Forms.ComboBox();
            this.comCateFontSize = new System.Windows.Forms.ComboBox();
            this.comCateFontSize1 = new System.Windows.Forms.ComboBox();
            this.comCateSpace = new System.Windows.Forms.ComboBox();
            this.comCateSpace1 = new System.Windows.Forms.ComboBox();
            this.comItemColNum = new System.Windows.Forms.ComboBox();
            this.comItemColNum1 = new System.Windows.Forms.ComboBox();
            this.comItemFontSize = new System.Windows.Forms.ComboBox();
            this.comItemFontSize1 = new System.Windows.Forms.ComboBox();
            this.comItemQty = new System.Windows.Forms.ComboBox();
            this.comItemQty1 = new System.Windows.Forms.ComboBox();
            this.comItemRowNum = new System.Windows.Forms.ComboBox();
            this.comItemRowNum1 = new System.Windows.Forms.ComboBox();
            this.comItemSpace = new System.Windows.Forms.ComboBox();
            this.comItemSpace1 = new System.Windows.Forms.ComboBox();
            this.comShoppingCartFontSize = new System.Windows.Forms.ComboBox();
            this.comShoppingCartFontSize1 = new System.Windows.Forms.ComboBox();
            this.comSizeTypeHeight = new System.Windows.Forms.ComboBox();
            this.comSizeTypeHeight1 = new System.Windows.Forms.ComboBox();
            this.comXxColumnNum1 = new System.Windows.Forms.ComboBox();
            this.comXxRowNum1 = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblPicTip = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.rbMLs = new System.Windows.Forms.RadioButton();
            this.rbMax1 = new System.Windows.Forms.RadioButton();
            this.rbMid1 = new System.Windows.Forms.RadioButton();
            this.txtLogoFilePath = new System.Windows.Forms.TextBox();
            this.txtLogoFilePath1 = new System.Windows.Forms.TextBox();
            this.txtShoppingCartWidth = new System.Windows.Forms.TextBox();
            this.txtShoppingCartWidth1 = new System.Windows.Forms.TextBox();
            this.txtShoppingHeight = new System.Windows.Forms.TextBox();
            this.txtShoppingHeight1 = new System.Windows.Forms.TextBox();
            this.txtsalesRowItemNameLength = new System.Windows.Forms.TextBox();
            this.txtsalesRowItemNameLength1 = new System.Windows.Forms.TextBox();
            this.btnUiCellDiy = new System.Windows.Forms.Button();
            this.btnUiCellDiy1 = new System.Windows.Forms.Button();
            this.btnChoseLogoFilePath = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // CkbHideUnit
            // 
            this.CkbHideUnit.AutoSize = true;
            this.CkbHideUnit.Location = new System.Drawing.Point(12, 12);
            this.CkbHideUnit.Name = "CkbHideUnit";
            this.CkbHideUnit.TabIndex = 0;
            this.CkbHideUnit.Text = "CkbHideUnit";
            // 
            // CkbHideUnit1
            // 
            this.CkbHideUnit1.AutoSize = true;
            this.CkbHideUnit1.Location = new System.Drawing.Point(257, 12);
            this.CkbHideUnit1.Name = "CkbHideUnit1";
            this.CkbHideUnit1.TabIndex = 1;
            this.CkbHideUnit1.Text = "CkbHideUnit1";
            // 
            // PicMsStyle1
            // 
            this.PicMsStyle1.Location = new System.Drawing.Point(502, 12);
            this.PicMsStyle1.Name = "PicMsStyle1";
            this.PicMsStyle1.Size = new System.Drawing.Size(230, 28);
            this.PicMsStyle1.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(747, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(110, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // btnSave1
            // 
            this.btnSave1.Location = new System.Drawing.Point(12, 46);
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Size = new System.Drawing.Size(110, 30);
            this.btnSave1.TabIndex = 4;
            this.btnSave1.Text = "btnSave1";
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Click += new System.EventHandler(this.btnSave1_Click);
            // 
            // btnSaveOther
            // 
            this.btnSaveOther.Location = new System.Drawing.Point(257, 46);
            this.btnSaveOther.Name = "btnSaveOther";
            this.btnSaveOther.Size = new System.Drawing.Size(110, 30);
            this.btnSaveOther.TabIndex = 5;
            this.btnSaveOther.Text = "保存绑定信息";
            this.btnSaveOther.UseVisualStyleBackColor = true;
            this.btnSaveOther.Click += new System.EventHandler(this.btnSaveOther_Click);
            // 
            // cbBoxUIFontType
            // 
            this.cbBoxUIFontType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxUIFontType.FormattingEnabled = true;
            this.cbBoxUIFontType.Location = new System.Drawing.Point(502, 46);
            this.cbBoxUIFontType.Name = "cbBoxUIFontType";
            this.cbBoxUIFontType.Size = new System.Drawing.Size(230, 25);
            this.cbBoxUIFontType.TabIndex = 6;
            // 
            // cbGridItemSort
            // 
            this.cbGridItemSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGridItemSort.FormattingEnabled = true;
            this.cbGridItemSort.Location = new System.Drawing.Point(747, 46);
            this.cbGridItemSort.Name = "cbGridItemSort";
            this.cbGridItemSort.Size = new System.Drawing.Size(230, 25);
            this.cbGridItemSort.TabIndex = 7;
            // 
            // cbGridItemSort1
            // 
            this.cbGridItemSort1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbGridItemSort1.FormattingEnabled = true;
            this.cbGridItemSort1.Location = new System.Drawing.Point(12, 80);
            this.cbGridItemSort1.Name = "cbGridItemSort1";
            this.cbGridItemSort1.Size = new System.Drawing.Size(230, 25);
            this.cbGridItemSort1.TabIndex = 8;
            // 
            // cbRetailFresh
            // 
            this.cbRetailFresh.AutoSize = true;
            this.cbRetailFresh.Location = new System.Drawing.Point(257, 80);
            this.cbRetailFresh.Name = "cbRetailFresh";
            this.cbRetailFresh.TabIndex = 9;
            this.cbRetailFresh.Text = "cbRetailFresh";
            this.cbRetailFresh.CheckedChanged += new System.EventHandler(this.cbRetailFreshCheckedChanged);
            // 
            // cbRetailFresh1
            // 
            this.cbRetailFresh1.AutoSize = true;
            this.cbRetailFresh1.Location = new System.Drawing.Point(502, 80);
            this.cbRetailFresh1.Name = "cbRetailFresh1";
            this.cbRetailFresh1.TabIndex = 10;
            this.cbRetailFresh1.Text = "cbRetailFresh1";
            this.cbRetailFresh1.CheckedChanged += new System.EventHandler(this.cbRetailFreshCheckedChanged);
            // 
            // cbbGridFontSize
            // 
            this.cbbGridFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbGridFontSize.FormattingEnabled = true;
            this.cbbGridFontSize.Location = new System.Drawing.Point(747, 80);
            this.cbbGridFontSize.Name = "cbbGridFontSize";
            this.cbbGridFontSize.Size = new System.Drawing.Size(230, 25);
            this.cbbGridFontSize.TabIndex = 11;
            // 
            // cbbGridFontSize1
            // 
            this.cbbGridFontSize1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbGridFontSize1.FormattingEnabled = true;
            this.cbbGridFontSize1.Location = new System.Drawing.Point(12, 114);
            this.cbbGridFontSize1.Name = "cbbGridFontSize1";
            this.cbbGridFontSize1.Size = new System.Drawing.Size(230, 25);
            this.cbbGridFontSize1.TabIndex = 12;
            // 
            // cbbGridHeight
            // 
            this.cbbGridHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbGridHeight.FormattingEnabled = true;
            this.cbbGridHeight.Location = new System.Drawing.Point(257, 114);
            this.cbbGridHeight.Name = "cbbGridHeight";
            this.cbbGridHeight.Size = new System.Drawing.Size(230, 25);
            this.cbbGridHeight.TabIndex = 13;
            // 
            // cbbGridHeight1
            // 
            this.cbbGridHeight1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbGridHeight1.FormattingEnabled = true;
            this.cbbGridHeight1.Location = new System.Drawing.Point(502, 114);
            this.cbbGridHeight1.Name = "cbbGridHeight1";
            this.cbbGridHeight1.Size = new System.Drawing.Size(230, 25);
            this.cbbGridHeight1.TabIndex = 14;
            // 
            // cbbMergeItem
            // 
            this.cbbMergeItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMergeItem.FormattingEnabled = true;
            this.cbbMergeItem.Location = new System.Drawing.Point(747, 114);
            this.cbbMergeItem.Name = "cbbMergeItem";
            this.cbbMergeItem.Size = new System.Drawing.Size(230, 25);
            this.cbbMergeItem.TabIndex = 15;
            // 
            // cbbMergeItem1
            // 
            this.cbbMergeItem1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMergeItem1.FormattingEnabled = true;
            this.cbbMergeItem1.Location = new System.Drawing.Point(12, 148);
            this.cbbMergeItem1.Name = "cbbMergeItem1";
            this.cbbMergeItem1.Size = new System.Drawing.Size(230, 25);
            this.cbbMergeItem1.TabIndex = 16;
            // 
            // cbbMergeItemType
            // 
            this.cbbMergeItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMergeItemType.FormattingEnabled = true;
            this.cbbMergeItemType.Location = new System.Drawing.Point(257, 148);
            this.cbbMergeItemType.Name = "cbbMergeItemType";
            this.cbbMergeItemType.Size = new System.Drawing.Size(230, 25);
            this.cbbMergeItemType.TabIndex = 17;
            // 
            // cbbMergeItemType1
            // 
            this.cbbMergeItemType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMergeItemType1.FormattingEnabled = true;
            this.cbbMergeItemType1.Location = new System.Drawing.Point(502, 148);
            this.cbbMergeItemType1.Name = "cbbMergeItemType1";
            this.cbbMergeItemType1.Size = new System.Drawing.Size(230, 25);
            this.cbbMergeItemType1.TabIndex = 18;
            // 
            // cbxCateFontLength
            // 
            this.cbxCateFontLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCateFontLength.FormattingEnabled = true;
            this.cbxCateFontLength.Location = new System.Drawing.Point(747, 148);
            this.cbxCateFontLength.Name = "cbxCateFontLength";
            this.cbxCateFontLength.Size = new System.Drawing.Size(230, 25);
            this.cbxCateFontLength.TabIndex = 19;
            // 
            // cbxCateFontLength1
            // 
            this.cbxCateFontLength1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCateFontLength1.FormattingEnabled = true;
            this.cbxCateFontLength1.Location = new System.Drawing.Point(12, 182);
            this.cbxCateFontLength1.Name = "cbxCateFontLength1";
            this.cbxCateFontLength1.Size = new System.Drawing.Size(230, 25);
            this.cbxCateFontLength1.TabIndex = 20;
            // 
            // chbPayBackground
            // 
            this.chbPayBackground.AutoSize = true;
            this.chbPayBackground.Location = new System.Drawing.Point(257, 182);
            this.chbPayBackground.Name = "chbPayBackground";
            this.chbPayBackground.TabIndex = 21;
            this.chbPayBackground.Text = "chbPayBackground";
            // 
            // chbPayBackground1
            // 
            this.chbPayBackground1.AutoSize = true;
            this.chbPayBackground1.Location = new System.Drawing.Point(502, 182);
            this.chbPayBackground1.Name = "chbPayBackground1";
            this.chbPayBackground1.TabIndex = 22;
            this.chbPayBackground1.Text = "chbPayBackground1";
            // 
            // chkAutoLogin
            // 
            this.chkAutoLogin.AutoSize = true;
            this.chkAutoLogin.Location = new System.Drawing.Point(747, 182);
            this.chkAutoLogin.Name = "chkAutoLogin";
            this.chkAutoLogin.TabIndex = 23;
            this.chkAutoLogin.Text = "chkAutoLogin";
            // 
            // chkCateIncludeItem
            // 
            this.chkCateIncludeItem.AutoSize = true;
            this.chkCateIncludeItem.Location = new System.Drawing.Point(12, 216);
            this.chkCateIncludeItem.Name = "chkCateIncludeItem";
            this.chkCateIncludeItem.TabIndex = 24;
            this.chkCateIncludeItem.Text = "chkCateIncludeItem";
            // 
            // chkCateIncludeItem1
            // 
            this.chkCateIncludeItem1.AutoSize = true;
            this.chkCateIncludeItem1.Location = new System.Drawing.Point(257, 216);
            this.chkCateIncludeItem1.Name = "chkCateIncludeItem1";
            this.chkCateIncludeItem1.TabIndex = 25;
            this.chkCateIncludeItem1.Text = "chkCateIncludeItem1";
            // 
            // chkDisplayNoCode
            // 
            this.chkDisplayNoCode.AutoSize = true;
            this.chkDisplayNoCode.Location = new System.Drawing.Point(502, 216);
            this.chkDisplayNoCode.Name = "chkDisplayNoCode";
            this.chkDisplayNoCode.TabIndex = 26;
            this.chkDisplayNoCode.Text = "chkDisplayNoCode";
            // 
            // chkDisplayNoCode1
            // 
            this.chkDisplayNoCode1.AutoSize = true;
            this.chkDisplayNoCode1.Location = new System.Drawing.Point(747, 216);
            this.chkDisplayNoCode1.Name = "chkDisplayNoCode1";
            this.chkDisplayNoCode1.TabIndex = 27;
            this.chkDisplayNoCode1.Text = "chkDisplayNoCode1";
            // 
            // chkHideGridDisCount
            // 
            this.chkHideGridDisCount.AutoSize = true;
            this.chkHideGridDisCount.Location = new System.Drawing.Point(12, 250);
            this.chkHideGridDisCount.Name = "chkHideGridDisCount";
            this.chkHideGridDisCount.TabIndex = 28;
            this.chkHideGridDisCount.Text = "chkHideGridDisCount";
            // 
            // chkHideGridDisCount1
            // 
            this.chkHideGridDisCount1.AutoSize = true;
            this.chkHideGridDisCount1.Location = new System.Drawing.Point(257, 250);
            this.chkHideGridDisCount1.Name = "chkHideGridDisCount1";
            this.chkHideGridDisCount1.TabIndex = 29;
            this.chkHideGridDisCount1.Text = "chkHideGridDisCount1";
            // 
            // chkHideOrder
            // 
            this.chkHideOrder.AutoSize = true;
            this.chkHideOrder.Location = new System.Drawing.Point(502, 250);
            this.chkHideOrder.Name = "chkHideOrder";
            this.chkHideOrder.TabIndex = 30;
            this.chkHideOrder.Text = "chkHideOrder";
            // 
            // chkHideOrder1
            // 
            this.chkHideOrder1.AutoSize = true;
            this.chkHideOrder1.Location = new System.Drawing.Point(747, 250);
            this.chkHideOrder1.Name = "chkHideOrder1";
            this.chkHideOrder1.TabIndex = 31;
            this.chkHideOrder1.Text = "chkHideOrder1";
            // 
            // chkHideYun
            // 
            this.chkHideYun.AutoSize = true;
            this.chkHideYun.Location = new System.Drawing.Point(12, 284);
            this.chkHideYun.Name = "chkHideYun";
            this.chkHideYun.TabIndex = 32;
            this.chkHideYun.Text = "chkHideYun";
            // 
            // chkIsClothingLoadMsMain
            // 
            this.chkIsClothingLoadMsMain.AutoSize = true;
            this.chkIsClothingLoadMsMain.Location = new System.Drawing.Point(257, 284);
            this.chkIsClothingLoadMsMain.Name = "chkIsClothingLoadMsMain";
            this.chkIsClothingLoadMsMain.TabIndex = 33;
            this.chkIsClothingLoadMsMain.Text = "chkIsClothingLoadMsMain";
            // 
            // chkKeyBoard
            // 
            this.chkKeyBoard.AutoSize = true;
            this.chkKeyBoard.Location = new System.Drawing.Point(502, 284);
            this.chkKeyBoard.Name = "chkKeyBoard";
            this.chkKeyBoard.TabIndex = 34;
            this.chkKeyBoard.Text = "chkKeyBoard";
            // 
            // chkKeyBoard1
            // 
            this.chkKeyBoard1.AutoSize = true;
            this.chkKeyBoard1.Location = new System.Drawing.Point(747, 284);
            this.chkKeyBoard1.Name = "chkKeyBoard1";
            this.chkKeyBoard1.TabIndex = 35;
            this.chkKeyBoard1.Text = "chkKeyBoard1";
            // 
            // chkKjGsl
            // 
            this.chkKjGsl.AutoSize = true;
            this.chkKjGsl.Location = new System.Drawing.Point(12, 318);
            this.chkKjGsl.Name = "chkKjGsl";
            this.chkKjGsl.TabIndex = 36;
            this.chkKjGsl.Text = "chkKjGsl";
            // 
            // chkKjGsl1
            // 
            this.chkKjGsl1.AutoSize = true;
            this.chkKjGsl1.Location = new System.Drawing.Point(257, 318);
            this.chkKjGsl1.Name = "chkKjGsl1";
            this.chkKjGsl1.TabIndex = 37;
            this.chkKjGsl1.Text = "chkKjGsl1";
            // 
            // chkLsDownImg
            // 
            this.chkLsDownImg.AutoSize = true;
            this.chkLsDownImg.Location = new System.Drawing.Point(502, 318);
            this.chkLsDownImg.Name = "chkLsDownImg";
            this.chkLsDownImg.TabIndex = 38;
            this.chkLsDownImg.Text = "chkLsDownImg";
            // 
            // chkOpenRCNoGuding
            // 
            this.chkOpenRCNoGuding.AutoSize = true;
            this.chkOpenRCNoGuding.Location = new System.Drawing.Point(747, 318);
            this.chkOpenRCNoGuding.Name = "chkOpenRCNoGuding";
            this.chkOpenRCNoGuding.TabIndex = 39;
            this.chkOpenRCNoGuding.Text = "chkOpenRCNoGuding";
            // 
            // chkOpenRCNoGuding1
            // 
            this.chkOpenRCNoGuding1.AutoSize = true;
            this.chkOpenRCNoGuding1.Location = new System.Drawing.Point(12, 352);
            this.chkOpenRCNoGuding1.Name = "chkOpenRCNoGuding1";
            this.chkOpenRCNoGuding1.TabIndex = 40;
            this.chkOpenRCNoGuding1.Text = "chkOpenRCNoGuding1";
            // 
            // chkOrder
            // 
            this.chkOrder.AutoSize = true;
            this.chkOrder.Location = new System.Drawing.Point(257, 352);
            this.chkOrder.Name = "chkOrder";
            this.chkOrder.TabIndex = 41;
            this.chkOrder.Text = "chkOrder";
            // 
            // chkOrder1
            // 
            this.chkOrder1.AutoSize = true;
            this.chkOrder1.Location = new System.Drawing.Point(502, 352);
            this.chkOrder1.Name = "chkOrder1";
            this.chkOrder1.TabIndex = 42;
            this.chkOrder1.Text = "chkOrder1";
            // 
            // chkPay
            // 
            this.chkPay.AutoSize = true;
            this.chkPay.Location = new System.Drawing.Point(747, 352);
            this.chkPay.Name = "chkPay";
            this.chkPay.TabIndex = 43;
            this.chkPay.Text = "chkPay";
            // 
            // chkPay1
            // 
            this.chkPay1.AutoSize = true;
            this.chkPay1.Location = new System.Drawing.Point(12, 386);
            this.chkPay1.Name = "chkPay1";
            this.chkPay1.TabIndex = 44;
            this.chkPay1.Text = "chkPay1";
            // 
            // chkShowCateInTwoRows
            // 
            this.chkShowCateInTwoRows.AutoSize = true;
            this.chkShowCateInTwoRows.Location = new System.Drawing.Point(257, 386);
            this.chkShowCateInTwoRows.Name = "chkShowCateInTwoRows";
            this.chkShowCateInTwoRows.TabIndex = 45;
            this.chkShowCateInTwoRows.Text = "chkShowCateInTwoRows";
            // 
            // chkShowCateInTwoRows1
            // 
            this.chkShowCateInTwoRows1.AutoSize = true;
            this.chkShowCateInTwoRows1.Location = new System.Drawing.Point(502, 386);
            this.chkShowCateInTwoRows1.Name = "chkShowCateInTwoRows1";
            this.chkShowCateInTwoRows1.TabIndex = 46;
            this.chkShowCateInTwoRows1.Text = "chkShowCateInTwoRows1";
            // 
            // chkShowChild
            // 
            this.chkShowChild.AutoSize = true;
            this.chkShowChild.Location = new System.Drawing.Point(747, 386);
            this.chkShowChild.Name = "chkShowChild";
            this.chkShowChild.TabIndex = 47;
            this.chkShowChild.Text = "chkShowChild";
            // 
            // chkShowChild1
            // 
            this.chkShowChild1.AutoSize = true;
            this.chkShowChild1.Location = new System.Drawing.Point(12, 420);
            this.chkShowChild1.Name = "chkShowChild1";
            this.chkShowChild1.TabIndex = 48;
            this.chkShowChild1.Text = "chkShowChild1";
            // 
            // chkShowItemCode
            // 
            this.chkShowItemCode.AutoSize = true;
            this.chkShowItemCode.Location = new System.Drawing.Point(257, 420);
            this.chkShowItemCode.Name = "chkShowItemCode";
            this.chkShowItemCode.TabIndex = 49;
            this.chkShowItemCode.Text = "chkShowItemCode";
            // 
            // chkShowItemCode1
            // 
            this.chkShowItemCode1.AutoSize = true;
            this.chkShowItemCode1.Location = new System.Drawing.Point(502, 420);
            this.chkShowItemCode1.Name = "chkShowItemCode1";
            this.chkShowItemCode1.TabIndex = 50;
            this.chkShowItemCode1.Text = "chkShowItemCode1";
            // 
            // chkShowItemImg
            // 
            this.chkShowItemImg.AutoSize = true;
            this.chkShowItemImg.Location = new System.Drawing.Point(747, 420);
            this.chkShowItemImg.Name = "chkShowItemImg";
            this.chkShowItemImg.TabIndex = 51;
            this.chkShowItemImg.Text = "chkShowItemImg";
            // 
            // chkShowItemImg1
            // 
            this.chkShowItemImg1.AutoSize = true;
            this.chkShowItemImg1.Location = new System.Drawing.Point(12, 454);
            this.chkShowItemImg1.Name = "chkShowItemImg1";
            this.chkShowItemImg1.TabIndex = 52;
            this.chkShowItemImg1.Text = "chkShowItemImg1";
            // 
            // chkShowItemSelf
            // 
            this.chkShowItemSelf.AutoSize = true;
            this.chkShowItemSelf.Location = new System.Drawing.Point(257, 454);
            this.chkShowItemSelf.Name = "chkShowItemSelf";
            this.chkShowItemSelf.TabIndex = 53;
            this.chkShowItemSelf.Text = "chkShowItemSelf";
            // 
            // chkShowItemSelf1
            // 
            this.chkShowItemSelf1.AutoSize = true;
            this.chkShowItemSelf1.Location = new System.Drawing.Point(502, 454);
            this.chkShowItemSelf1.Name = "chkShowItemSelf1";
            this.chkShowItemSelf1.TabIndex = 54;
            this.chkShowItemSelf1.Text = "chkShowItemSelf1";
            // 
            // chkShowVipPrice
            // 
            this.chkShowVipPrice.AutoSize = true;
            this.chkShowVipPrice.Location = new System.Drawing.Point(747, 454);
            this.chkShowVipPrice.Name = "chkShowVipPrice";
            this.chkShowVipPrice.TabIndex = 55;
            this.chkShowVipPrice.Text = "chkShowVipPrice";
            // 
            // chkShowVipPrice1
            // 
            this.chkShowVipPrice1.AutoSize = true;
            this.chkShowVipPrice1.Location = new System.Drawing.Point(12, 488);
            this.chkShowVipPrice1.Name = "chkShowVipPrice1";
            this.chkShowVipPrice1.TabIndex = 56;
            this.chkShowVipPrice1.Text = "chkShowVipPrice1";
            // 
            // chkShowWinTask
            // 
            this.chkShowWinTask.AutoSize = true;
            this.chkShowWinTask.Location = new System.Drawing.Point(257, 488);
            this.chkShowWinTask.Name = "chkShowWinTask";
            this.chkShowWinTask.TabIndex = 57;
            this.chkShowWinTask.Text = "chkShowWinTask";
            // 
            // chkShowWinTask1
            // 
            this.chkShowWinTask1.AutoSize = true;
            this.chkShowWinTask1.Location = new System.Drawing.Point(502, 488);
            this.chkShowWinTask1.Name = "chkShowWinTask1";
            this.chkShowWinTask1.TabIndex = 58;
            this.chkShowWinTask1.Text = "chkShowWinTask1";
            // 
            // chkShownAbnormal
            // 
            this.chkShownAbnormal.AutoSize = true;
            this.chkShownAbnormal.Location = new System.Drawing.Point(747, 488);
            this.chkShownAbnormal.Name = "chkShownAbnormal";
            this.chkShownAbnormal.TabIndex = 59;
            this.chkShownAbnormal.Text = "chkShownAbnormal";
            // 
            // chkShownAbnormal1
            // 
            this.chkShownAbnormal1.AutoSize = true;
            this.chkShownAbnormal1.Location = new System.Drawing.Point(12, 522);
            this.chkShownAbnormal1.Name = "chkShownAbnormal1";
            this.chkShownAbnormal1.TabIndex = 60;
            this.chkShownAbnormal1.Text = "chkShownAbnormal1";
            // 
            // chkShownJin
            // 
            this.chkShownJin.AutoSize = true;
            this.chkShownJin.Location = new System.Drawing.Point(257, 522);
            this.chkShownJin.Name = "chkShownJin";
            this.chkShownJin.TabIndex = 61;
            this.chkShownJin.Text = "chkShownJin";
            // 
            // chkShownJin1
            // 
            this.chkShownJin1.AutoSize = true;
            this.chkShownJin1.Location = new System.Drawing.Point(502, 522);
            this.chkShownJin1.Name = "chkShownJin1";
            this.chkShownJin1.TabIndex = 62;
            this.chkShownJin1.Text = "chkShownJin1";
            // 
            // chkSxDownImg
            // 
            this.chkSxDownImg.AutoSize = true;
            this.chkSxDownImg.Location = new System.Drawing.Point(747, 522);
            this.chkSxDownImg.Name = "chkSxDownImg";
            this.chkSxDownImg.TabIndex = 63;
            this.chkSxDownImg.Text = "chkSxDownImg";
            // 
            // chkUpScreenMain
            // 
            this.chkUpScreenMain.AutoSize = true;
            this.chkUpScreenMain.Location = new System.Drawing.Point(12, 556);
            this.chkUpScreenMain.Name = "chkUpScreenMain";
            this.chkUpScreenMain.TabIndex = 64;
            this.chkUpScreenMain.Text = "chkUpScreenMain";
            // 
            // chkWGShowZL
            // 
            this.chkWGShowZL.AutoSize = true;
            this.chkWGShowZL.Location = new System.Drawing.Point(257, 556);
            this.chkWGShowZL.Name = "chkWGShowZL";
            this.chkWGShowZL.TabIndex = 65;
            this.chkWGShowZL.Text = "chkWGShowZL";
            // 
            // chkWGShowZL1
            // 
            this.chkWGShowZL1.AutoSize = true;
            this.chkWGShowZL1.Location = new System.Drawing.Point(502, 556);
            this.chkWGShowZL1.Name = "chkWGShowZL1";
            this.chkWGShowZL1.TabIndex = 66;
            this.chkWGShowZL1.Text = "chkWGShowZL1";
            // 
            // chkWGShowZLNoClose
            // 
            this.chkWGShowZLNoClose.AutoSize = true;
            this.chkWGShowZLNoClose.Location = new System.Drawing.Point(747, 556);
            this.chkWGShowZLNoClose.Name = "chkWGShowZLNoClose";
            this.chkWGShowZLNoClose.TabIndex = 67;
            this.chkWGShowZLNoClose.Text = "chkWGShowZLNoClose";
            // 
            // chkWGShowZLNoClose1
            // 
            this.chkWGShowZLNoClose1.AutoSize = true;
            this.chkWGShowZLNoClose1.Location = new System.Drawing.Point(12, 590);
            this.chkWGShowZLNoClose1.Name = "chkWGShowZLNoClose1";
            this.chkWGShowZLNoClose1.TabIndex = 68;
            this.chkWGShowZLNoClose1.Text = "chkWGShowZLNoClose1";
            // 
            // chkWGZLNoShowAmt
            // 
            this.chkWGZLNoShowAmt.AutoSize = true;
            this.chkWGZLNoShowAmt.Location = new System.Drawing.Point(257, 590);
            this.chkWGZLNoShowAmt.Name = "chkWGZLNoShowAmt";
            this.chkWGZLNoShowAmt.TabIndex = 69;
            this.chkWGZLNoShowAmt.Text = "chkWGZLNoShowAmt";
            // 
            // chkWGZLNoShowSalesNo
            // 
            this.chkWGZLNoShowSalesNo.AutoSize = true;
            this.chkWGZLNoShowSalesNo.Location = new System.Drawing.Point(502, 590);
            this.chkWGZLNoShowSalesNo.Name = "chkWGZLNoShowSalesNo";
            this.chkWGZLNoShowSalesNo.TabIndex = 70;
            this.chkWGZLNoShowSalesNo.Text = "chkWGZLNoShowSalesNo";
            // 
            // chkdefaultImage
            // 
            this.chkdefaultImage.AutoSize = true;
            this.chkdefaultImage.Location = new System.Drawing.Point(747, 590);
            this.chkdefaultImage.Name = "chkdefaultImage";
            this.chkdefaultImage.TabIndex = 71;
            this.chkdefaultImage.Text = "chkdefaultImage";
            // 
            // chkshowCustomerPanel
            // 
            this.chkshowCustomerPanel.AutoSize = true;
            this.chkshowCustomerPanel.Location = new System.Drawing.Point(12, 624);
            this.chkshowCustomerPanel.Name = "chkshowCustomerPanel";
            this.chkshowCustomerPanel.TabIndex = 72;
            this.chkshowCustomerPanel.Text = "chkshowCustomerPanel";
            this.chkshowCustomerPanel.CheckedChanged += new System.EventHandler(this.chkshowCustomerPanel_CheckedChanged);
            // 
            // chkshowCustomerPanel1
            // 
            this.chkshowCustomerPanel1.AutoSize = true;
            this.chkshowCustomerPanel1.Location = new System.Drawing.Point(257, 624);
            this.chkshowCustomerPanel1.Name = "chkshowCustomerPanel1";
            this.chkshowCustomerPanel1.TabIndex = 73;
            this.chkshowCustomerPanel1.Text = "chkshowCustomerPanel1";
            this.chkshowCustomerPanel1.CheckedChanged += new System.EventHandler(this.chkshowCustomerPanel1_CheckedChanged);
            // 
            // ckbDisplayOrgPrice
            // 
            this.ckbDisplayOrgPrice.AutoSize = true;
            this.ckbDisplayOrgPrice.Location = new System.Drawing.Point(502, 624);
            this.ckbDisplayOrgPrice.Name = "ckbDisplayOrgPrice";
            this.ckbDisplayOrgPrice.TabIndex = 74;
            this.ckbDisplayOrgPrice.Text = "ckbDisplayOrgPrice";
            // 
            // ckbDisplayOrgPrice1
            // 
            this.ckbDisplayOrgPrice1.AutoSize = true;
            this.ckbDisplayOrgPrice1.Location = new System.Drawing.Point(747, 624);
            this.ckbDisplayOrgPrice1.Name = "ckbDisplayOrgPrice1";
            this.ckbDisplayOrgPrice1.TabIndex = 75;
            this.ckbDisplayOrgPrice1.Text = "ckbDisplayOrgPrice1";
            // 
            // ckbIsNormalOrWhole
            // 
            this.ckbIsNormalOrWhole.AutoSize = true;
            this.ckbIsNormalOrWhole.Location = new System.Drawing.Point(12, 658);
            this.ckbIsNormalOrWhole.Name = "ckbIsNormalOrWhole";
            this.ckbIsNormalOrWhole.TabIndex = 76;
            this.ckbIsNormalOrWhole.Text = "ckbIsNormalOrWhole";
            this.ckbIsNormalOrWhole.CheckedChanged += new System.EventHandler(this.ckbIsNormalOrWhole_CheckedChanged);
            // 
            // ckbIsNormalOrWhole1
            // 
            this.ckbIsNormalOrWhole1.AutoSize = true;
            this.ckbIsNormalOrWhole1.Location = new System.Drawing.Point(257, 658);
            this.ckbIsNormalOrWhole1.Name = "ckbIsNormalOrWhole1";
            this.ckbIsNormalOrWhole1.TabIndex = 77;
            this.ckbIsNormalOrWhole1.Text = "ckbIsNormalOrWhole1";
            this.ckbIsNormalOrWhole1.CheckedChanged += new System.EventHandler(this.ckbIsNormalOrWhole1_CheckedChanged);
            // 
            // comBtnFontSize
            // 
            this.comBtnFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBtnFontSize.FormattingEnabled = true;
            this.comBtnFontSize.Location = new System.Drawing.Point(502, 658);
            this.comBtnFontSize.Name = "comBtnFontSize";
            this.comBtnFontSize.Size = new System.Drawing.Size(230, 25);
            this.comBtnFontSize.TabIndex = 78;
            // 
            // comBtnFontSize1
            // 
            this.comBtnFontSize1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBtnFontSize1.FormattingEnabled = true;
            this.comBtnFontSize1.Location = new System.Drawing.Point(747, 658);
            this.comBtnFontSize1.Name = "comBtnFontSize1";
            this.comBtnFontSize1.Size = new System.Drawing.Size(230, 25);
            this.comBtnFontSize1.TabIndex = 79;
            // 
            // comBtnHeight
            // 
            this.comBtnHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBtnHeight.FormattingEnabled = true;
            this.comBtnHeight.Location = new System.Drawing.Point(12, 692);
            this.comBtnHeight.Name = "comBtnHeight";
            this.comBtnHeight.Size = new System.Drawing.Size(230, 25);
            this.comBtnHeight.TabIndex = 80;
            // 
            // comBtnHeight1
            // 
            this.comBtnHeight1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comBtnHeight1.FormattingEnabled = true;
            this.comBtnHeight1.Location = new System.Drawing.Point(257, 692);
            this.comBtnHeight1.Name = "comBtnHeight1";
            this.comBtnHeight1.Size = new System.Drawing.Size(230, 25);
            this.comBtnHeight1.TabIndex = 81;
            // 
            // comCateColCount
            // 
            this.comCateColCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCateColCount.FormattingEnabled = true;
            this.comCateColCount.Location = new System.Drawing.Point(502, 692);
            this.comCateColCount.Name = "comCateColCount";
            this.comCateColCount.Size = new System.Drawing.Size(230, 25);
            this.comCateColCount.TabIndex = 82;
            // 
            // comCateColCount1
            // 
            this.comCateColCount1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCateColCount1.FormattingEnabled = true;
            this.comCateColCount1.Location = new System.Drawing.Point(747, 692);
            this.comCateColCount1.Name = "comCateColCount1";
            this.comCateColCount1.Size = new System.Drawing.Size(230, 25);
            this.comCateColCount1.TabIndex = 83;
            // 
            // comCateFontSize
            // 
            this.comCateFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCateFontSize.FormattingEnabled = true;
            this.comCateFontSize.Location = new System.Drawing.Point(12, 726);
            this.comCateFontSize.Name = "comCateFontSize";
            this.comCateFontSize.Size = new System.Drawing.Size(230, 25);
            this.comCateFontSize.TabIndex = 84;
            // 
            // comCateFontSize1
            // 
            this.comCateFontSize1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCateFontSize1.FormattingEnabled = true;
            this.comCateFontSize1.Location = new System.Drawing.Point(257, 726);
            this.comCateFontSize1.Name = "comCateFontSize1";
            this.comCateFontSize1.Size = new System.Drawing.Size(230, 25);
            this.comCateFontSize1.TabIndex = 85;
            // 
            // comCateSpace
            // 
            this.comCateSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCateSpace.FormattingEnabled = true;
            this.comCateSpace.Location = new System.Drawing.Point(502, 726);
            this.comCateSpace.Name = "comCateSpace";
            this.comCateSpace.Size = new System.Drawing.Size(230, 25);
            this.comCateSpace.TabIndex = 86;
            // 
            // comCateSpace1
            // 
            this.comCateSpace1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comCateSpace1.FormattingEnabled = true;
            this.comCateSpace1.Location = new System.Drawing.Point(747, 726);
            this.comCateSpace1.Name = "comCateSpace1";
            this.comCateSpace1.Size = new System.Drawing.Size(230, 25);
            this.comCateSpace1.TabIndex = 87;
            // 
            // comItemColNum
            // 
            this.comItemColNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemColNum.FormattingEnabled = true;
            this.comItemColNum.Location = new System.Drawing.Point(12, 760);
            this.comItemColNum.Name = "comItemColNum";
            this.comItemColNum.Size = new System.Drawing.Size(230, 25);
            this.comItemColNum.TabIndex = 88;
            // 
            // comItemColNum1
            // 
            this.comItemColNum1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemColNum1.FormattingEnabled = true;
            this.comItemColNum1.Location = new System.Drawing.Point(257, 760);
            this.comItemColNum1.Name = "comItemColNum1";
            this.comItemColNum1.Size = new System.Drawing.Size(230, 25);
            this.comItemColNum1.TabIndex = 89;
            // 
            // comItemFontSize
            // 
            this.comItemFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemFontSize.FormattingEnabled = true;
            this.comItemFontSize.Location = new System.Drawing.Point(502, 760);
            this.comItemFontSize.Name = "comItemFontSize";
            this.comItemFontSize.Size = new System.Drawing.Size(230, 25);
            this.comItemFontSize.TabIndex = 90;
            // 
            // comItemFontSize1
            // 
            this.comItemFontSize1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemFontSize1.FormattingEnabled = true;
            this.comItemFontSize1.Location = new System.Drawing.Point(747, 760);
            this.comItemFontSize1.Name = "comItemFontSize1";
            this.comItemFontSize1.Size = new System.Drawing.Size(230, 25);
            this.comItemFontSize1.TabIndex = 91;
            // 
            // comItemQty
            // 
            this.comItemQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemQty.FormattingEnabled = true;
            this.comItemQty.Location = new System.Drawing.Point(12, 794);
            this.comItemQty.Name = "comItemQty";
            this.comItemQty.Size = new System.Drawing.Size(230, 25);
            this.comItemQty.TabIndex = 92;
            // 
            // comItemQty1
            // 
            this.comItemQty1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemQty1.FormattingEnabled = true;
            this.comItemQty1.Location = new System.Drawing.Point(257, 794);
            this.comItemQty1.Name = "comItemQty1";
            this.comItemQty1.Size = new System.Drawing.Size(230, 25);
            this.comItemQty1.TabIndex = 93;
            // 
            // comItemRowNum
            // 
            this.comItemRowNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemRowNum.FormattingEnabled = true;
            this.comItemRowNum.Location = new System.Drawing.Point(502, 794);
            this.comItemRowNum.Name = "comItemRowNum";
            this.comItemRowNum.Size = new System.Drawing.Size(230, 25);
            this.comItemRowNum.TabIndex = 94;
            // 
            // comItemRowNum1
            // 
            this.comItemRowNum1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemRowNum1.FormattingEnabled = true;
            this.comItemRowNum1.Location = new System.Drawing.Point(747, 794);
            this.comItemRowNum1.Name = "comItemRowNum1";
            this.comItemRowNum1.Size = new System.Drawing.Size(230, 25);
            this.comItemRowNum1.TabIndex = 95;
            // 
            // comItemSpace
            // 
            this.comItemSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemSpace.FormattingEnabled = true;
            this.comItemSpace.Location = new System.Drawing.Point(12, 828);
            this.comItemSpace.Name = "comItemSpace";
            this.comItemSpace.Size = new System.Drawing.Size(230, 25);
            this.comItemSpace.TabIndex = 96;
            // 
            // comItemSpace1
            // 
            this.comItemSpace1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comItemSpace1.FormattingEnabled = true;
            this.comItemSpace1.Location = new System.Drawing.Point(257, 828);
            this.comItemSpace1.Name = "comItemSpace1";
            this.comItemSpace1.Size = new System.Drawing.Size(230, 25);
            this.comItemSpace1.TabIndex = 97;
            // 
            // comShoppingCartFontSize
            // 
            this.comShoppingCartFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comShoppingCartFontSize.FormattingEnabled = true;
            this.comShoppingCartFontSize.Location = new System.Drawing.Point(502, 828);
            this.comShoppingCartFontSize.Name = "comShoppingCartFontSize";
            this.comShoppingCartFontSize.Size = new System.Drawing.Size(230, 25);
            this.comShoppingCartFontSize.TabIndex = 98;
            // 
            // comShoppingCartFontSize1
            // 
            this.comShoppingCartFontSize1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comShoppingCartFontSize1.FormattingEnabled = true;
            this.comShoppingCartFontSize1.Location = new System.Drawing.Point(747, 828);
            this.comShoppingCartFontSize1.Name = "comShoppingCartFontSize1";
            this.comShoppingCartFontSize1.Size = new System.Drawing.Size(230, 25);
            this.comShoppingCartFontSize1.TabIndex = 99;
            // 
            // comSizeTypeHeight
            // 
            this.comSizeTypeHeight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSizeTypeHeight.FormattingEnabled = true;
            this.comSizeTypeHeight.Location = new System.Drawing.Point(12, 862);
            this.comSizeTypeHeight.Name = "comSizeTypeHeight";
            this.comSizeTypeHeight.Size = new System.Drawing.Size(230, 25);
            this.comSizeTypeHeight.TabIndex = 100;
            // 
            // comSizeTypeHeight1
            // 
            this.comSizeTypeHeight1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comSizeTypeHeight1.FormattingEnabled = true;
            this.comSizeTypeHeight1.Location = new System.Drawing.Point(257, 862);
            this.comSizeTypeHeight1.Name = "comSizeTypeHeight1";
            this.comSizeTypeHeight1.Size = new System.Drawing.Size(230, 25);
            this.comSizeTypeHeight1.TabIndex = 101;
            // 
            // comXxColumnNum1
            // 
            this.comXxColumnNum1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comXxColumnNum1.FormattingEnabled = true;
            this.comXxColumnNum1.Location = new System.Drawing.Point(502, 862);
            this.comXxColumnNum1.Name = "comXxColumnNum1";
            this.comXxColumnNum1.Size = new System.Drawing.Size(230, 25);
            this.comXxColumnNum1.TabIndex = 102;
            // 
            // comXxRowNum1
            // 
            this.comXxRowNum1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comXxRowNum1.FormattingEnabled = true;
            this.comXxRowNum1.Location = new System.Drawing.Point(747, 862);
            this.comXxRowNum1.Name = "comXxRowNum1";
            this.comXxRowNum1.Size = new System.Drawing.Size(230, 25);
            this.comXxRowNum1.TabIndex = 103;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(12, 896);
            this.label58.Name = "label58";
            this.label58.TabIndex = 104;
            this.label58.Text = "label58";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(257, 896);
            this.label8.Name = "label8";
            this.label8.TabIndex = 105;
            this.label8.Text = "label8";
            // 
            // lblPicTip
            // 
            this.lblPicTip.AutoSize = true;
            this.lblPicTip.Location = new System.Drawing.Point(502, 896);
            this.lblPicTip.Name = "lblPicTip";
            this.lblPicTip.TabIndex = 106;
            this.lblPicTip.Text = "lblPicTip";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Location = new System.Drawing.Point(747, 896);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(230, 28);
            this.panel1.TabIndex = 107;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Location = new System.Drawing.Point(12, 930);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(230, 28);
            this.panel2.TabIndex = 108;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Location = new System.Drawing.Point(257, 930);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(230, 28);
            this.panel3.TabIndex = 109;
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.Location = new System.Drawing.Point(502, 930);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(230, 28);
            this.panel5.TabIndex = 110;
            // 
            // panel7
            // 
            this.panel7.AutoScroll = true;
            this.panel7.Location = new System.Drawing.Point(747, 930);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(230, 28);
            this.panel7.TabIndex = 111;
            // 
            // panel8
            // 
            this.panel8.AutoScroll = true;
            this.panel8.Location = new System.Drawing.Point(12, 964);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(230, 28);
            this.panel8.TabIndex = 112;
            // 
            // rbMLs
            // 
            this.rbMLs.AutoSize = true;
            this.rbMLs.Location = new System.Drawing.Point(257, 964);
            this.rbMLs.Name = "rbMLs";
            this.rbMLs.TabIndex = 113;
            this.rbMLs.Text = "rbMLs";
            this.rbMLs.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
            // 
            // rbMax1
            // 
            this.rbMax1.AutoSize = true;
            this.rbMax1.Location = new System.Drawing.Point(502, 964);
            this.rbMax1.Name = "rbMax1";
            this.rbMax1.TabIndex = 114;
            this.rbMax1.Text = "rbMax1";
            this.rbMax1.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
            // 
            // rbMid1
            // 
            this.rbMid1.AutoSize = true;
            this.rbMid1.Location = new System.Drawing.Point(747, 964);
            this.rbMid1.Name = "rbMid1";
            this.rbMid1.TabIndex = 115;
            this.rbMid1.Text = "rbMid1";
            this.rbMid1.CheckedChanged += new System.EventHandler(this.MsStyleChanged);
            // 
            // txtLogoFilePath
            // 
            this.txtLogoFilePath.Location = new System.Drawing.Point(12, 998);
            this.txtLogoFilePath.Name = "txtLogoFilePath";
            this.txtLogoFilePath.Size = new System.Drawing.Size(230, 25);
            this.txtLogoFilePath.TabIndex = 116;
            // 
            // txtLogoFilePath1
            // 
            this.txtLogoFilePath1.Location = new System.Drawing.Point(257, 998);
            this.txtLogoFilePath1.Name = "txtLogoFilePath1";
            this.txtLogoFilePath1.Size = new System.Drawing.Size(230, 25);
            this.txtLogoFilePath1.TabIndex = 117;
            // 
            // txtShoppingCartWidth
            // 
            this.txtShoppingCartWidth.Location = new System.Drawing.Point(502, 998);
            this.txtShoppingCartWidth.Name = "txtShoppingCartWidth";
            this.txtShoppingCartWidth.Size = new System.Drawing.Size(230, 25);
            this.txtShoppingCartWidth.TabIndex = 118;
            // 
            // txtShoppingCartWidth1
            // 
            this.txtShoppingCartWidth1.Location = new System.Drawing.Point(747, 998);
            this.txtShoppingCartWidth1.Name = "txtShoppingCartWidth1";
            this.txtShoppingCartWidth1.Size = new System.Drawing.Size(230, 25);
            this.txtShoppingCartWidth1.TabIndex = 119;
            // 
            // txtShoppingHeight
            // 
            this.txtShoppingHeight.Location = new System.Drawing.Point(12, 1032);
            this.txtShoppingHeight.Name = "txtShoppingHeight";
            this.txtShoppingHeight.Size = new System.Drawing.Size(230, 25);
            this.txtShoppingHeight.TabIndex = 120;
            // 
            // txtShoppingHeight1
            // 
            this.txtShoppingHeight1.Location = new System.Drawing.Point(257, 1032);
            this.txtShoppingHeight1.Name = "txtShoppingHeight1";
            this.txtShoppingHeight1.Size = new System.Drawing.Size(230, 25);
            this.txtShoppingHeight1.TabIndex = 121;
            // 
            // txtsalesRowItemNameLength
            // 
            this.txtsalesRowItemNameLength.Location = new System.Drawing.Point(502, 1032);
            this.txtsalesRowItemNameLength.Name = "txtsalesRowItemNameLength";
            this.txtsalesRowItemNameLength.Size = new System.Drawing.Size(230, 25);
            this.txtsalesRowItemNameLength.TabIndex = 122;
            // 
            // txtsalesRowItemNameLength1
            // 
            this.txtsalesRowItemNameLength1.Location = new System.Drawing.Point(747, 1032);
            this.txtsalesRowItemNameLength1.Name = "txtsalesRowItemNameLength1";
            this.txtsalesRowItemNameLength1.Size = new System.Drawing.Size(230, 25);
            this.txtsalesRowItemNameLength1.TabIndex = 123;
            // 
            // btnUiCellDiy
            // 
            this.btnUiCellDiy.Location = new System.Drawing.Point(12, 1066);
            this.btnUiCellDiy.Name = "btnUiCellDiy";
            this.btnUiCellDiy.Size = new System.Drawing.Size(110, 30);
            this.btnUiCellDiy.TabIndex = 124;
            this.btnUiCellDiy.Text = "btnUiCellDiy";
            this.btnUiCellDiy.UseVisualStyleBackColor = true;
            this.btnUiCellDiy.Click += new System.EventHandler(this.btnUiCellDiy_Click);
            // 
            // btnUiCellDiy1
            // 
            this.btnUiCellDiy1.Location = new System.Drawing.Point(257, 1066);
            this.btnUiCellDiy1.Name = "btnUiCellDiy1";
            this.btnUiCellDiy1.Size = new System.Drawing.Size(110, 30);
            this.btnUiCellDiy1.TabIndex = 125;
            this.btnUiCellDiy1.Text = "btnUiCellDiy1";
            this.btnUiCellDiy1.UseVisualStyleBackColor = true;
            this.btnUiCellDiy1.Click += new System.EventHandler(this.btnUiCellDiy1_Click);
            // 
            // btnChoseLogoFilePath
            // 
            this.btnChoseLogoFilePath.Location = new System.Drawing.Point(502, 1066);
            this.btnChoseLogoFilePath.Name = "btnChoseLogoFilePath";
            this.btnChoseLogoFilePath.Size = new System.Drawing.Size(110, 30);
            this.btnChoseLogoFilePath.TabIndex = 126;
            this.btnChoseLogoFilePath.Text = "btnChoseLogoFilePath";
            this.btnChoseLogoFilePath.UseVisualStyleBackColor = true;
            this.btnChoseLogoFilePath.Click += new System.EventHandler(this.btnChoseLogoFilePath_Click);
            // 
            // FrmUISetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.CkbHideUnit);
            this.Controls.Add(this.CkbHideUnit1);
            this.Controls.Add(this.PicMsStyle1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSave1);
            this.Controls.Add(this.btnSaveOther);
            this.Controls.Add(this.cbBoxUIFontType);
            this.Controls.Add(this.cbGridItemSort);
            this.Controls.Add(this.cbGridItemSort1);
            this.Controls.Add(this.cbRetailFresh);
            this.Controls.Add(this.cbRetailFresh1);
            this.Controls.Add(this.cbbGridFontSize);
            this.Controls.Add(this.cbbGridFontSize1);
            this.Controls.Add(this.cbbGridHeight);
            this.Controls.Add(this.cbbGridHeight1);
            this.Controls.Add(this.cbbMergeItem);
            this.Controls.Add(this.cbbMergeItem1);
            this.Controls.Add(this.cbbMergeItemType);
            this.Controls.Add(this.cbbMergeItemType1);
            this.Controls.Add(this.cbxCateFontLength);
            this.Controls.Add(this.cbxCateFontLength1);
            this.Controls.Add(this.chbPayBackground);
            this.Controls.Add(this.chbPayBackground1);
            this.Controls.Add(this.chkAutoLogin);
            this.Controls.Add(this.chkCateIncludeItem);
            this.Controls.Add(this.chkCateIncludeItem1);
            this.Controls.Add(this.chkDisplayNoCode);
            this.Controls.Add(this.chkDisplayNoCode1);
            this.Controls.Add(this.chkHideGridDisCount);
            this.Controls.Add(this.chkHideGridDisCount1);
            this.Controls.Add(this.chkHideOrder);
            this.Controls.Add(this.chkHideOrder1);
            this.Controls.Add(this.chkHideYun);
            this.Controls.Add(this.chkIsClothingLoadMsMain);
            this.Controls.Add(this.chkKeyBoard);
            this.Controls.Add(this.chkKeyBoard1);
            this.Controls.Add(this.chkKjGsl);
            this.Controls.Add(this.chkKjGsl1);
            this.Controls.Add(this.chkLsDownImg);
            this.Controls.Add(this.chkOpenRCNoGuding);
            this.Controls.Add(this.chkOpenRCNoGuding1);
            this.Controls.Add(this.chkOrder);
            this.Controls.Add(this.chkOrder1);
            this.Controls.Add(this.chkPay);
            this.Controls.Add(this.chkPay1);
            this.Controls.Add(this.chkShowCateInTwoRows);
            this.Controls.Add(this.chkShowCateInTwoRows1);
            this.Controls.Add(this.chkShowChild);
            this.Controls.Add(this.chkShowChild1);
            this.Controls.Add(this.chkShowItemCode);
            this.Controls.Add(this.chkShowItemCode1);
            this.Controls.Add(this.chkShowItemImg);
            this.Controls.Add(this.chkShowItemImg1);
            this.Controls.Add(this.chkShowItemSelf);
            this.Controls.Add(this.chkShowItemSelf1);
            this.Controls.Add(this.chkShowVipPrice);
            this.Controls.Add(this.chkShowVipPrice1);
            this.Controls.Add(this.chkShowWinTask);
            this.Controls.Add(this.chkShowWinTask1);
            this.Controls.Add(this.chkShownAbnormal);
            this.Controls.Add(this.chkShownAbnormal1);
            this.Controls.Add(this.chkShownJin);
            this.Controls.Add(this.chkShownJin1);
            this.Controls.Add(this.chkSxDownImg);
            this.Controls.Add(this.chkUpScreenMain);
            this.Controls.Add(this.chkWGShowZL);
            this.Controls.Add(this.chkWGShowZL1);
            this.Controls.Add(this.chkWGShowZLNoClose);
            this.Controls.Add(this.chkWGShowZLNoClose1);
            this.Controls.Add(this.chkWGZLNoShowAmt);
            this.Controls.Add(this.chkWGZLNoShowSalesNo);
            this.Controls.Add(this.chkdefaultImage);
            this.Controls.Add(this.chkshowCustomerPanel);
            this.Controls.Add(this.chkshowCustomerPanel1);
            this.Controls.Add(this.ckbDisplayOrgPrice);
            this.Controls.Add(this.ckbDisplayOrgPrice1);
            this.Controls.Add(this.ckbIsNormalOrWhole);
            this.Controls.Add(this.ckbIsNormalOrWhole1);
            this.Controls.Add(this.comBtnFontSize);
            this.Controls.Add(this.comBtnFontSize1);
            this.Controls.Add(this.comBtnHeight);
            this.Controls.Add(this.comBtnHeight1);
            this.Controls.Add(this.comCateColCount);
            this.Controls.Add(this.comCateColCount1);
            this.Controls.Add(this.comCateFontSize);
            this.Controls.Add(this.comCateFontSize1);
            this.Controls.Add(this.comCateSpace);
            this.Controls.Add(this.comCateSpace1);
            this.Controls.Add(this.comItemColNum);
            this.Controls.Add(this.comItemColNum1);
            this.Controls.Add(this.comItemFontSize);
            this.Controls.Add(this.comItemFontSize1);
            this.Controls.Add(this.comItemQty);
            this.Controls.Add(this.comItemQty1);
            this.Controls.Add(this.comItemRowNum);
            this.Controls.Add(this.comItemRowNum1);
            this.Controls.Add(this.comItemSpace);
            this.Controls.Add(this.comItemSpace1);
            this.Controls.Add(this.comShoppingCartFontSize);
            this.Controls.Add(this.comShoppingCartFontSize1);
            this.Controls.Add(this.comSizeTypeHeight);
            this.Controls.Add(this.comSizeTypeHeight1);
            this.Controls.Add(this.comXxColumnNum1);
            this.Controls.Add(this.comXxRowNum1);
            this.Controls.Add(this.label58);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblPicTip);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.rbMLs);
            this.Controls.Add(this.rbMax1);
            this.Controls.Add(this.rbMid1);
            this.Controls.Add(this.txtLogoFilePath);
            this.Controls.Add(this.txtLogoFilePath1);
            this.Controls.Add(this.txtShoppingCartWidth);
            this.Controls.Add(this.txtShoppingCartWidth1);
            this.Controls.Add(this.txtShoppingHeight);
            this.Controls.Add(this.txtShoppingHeight1);
            this.Controls.Add(this.txtsalesRowItemNameLength);
            this.Controls.Add(this.txtsalesRowItemNameLength1);
            this.Controls.Add(this.btnUiCellDiy);
            this.Controls.Add(this.btnUiCellDiy1);
            this.Controls.Add(this.btnChoseLogoFilePath);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Name = "FrmUISetting";
            this.Text = "FrmUISetting";
            this.Load += new System.EventHandler(this.FrmUISetting_Load);
            this.panel8.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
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
    }
}
