/*
 * Continues the form's control setup, giving the member, barcode-scale and staff tab controls
 * their positions, captions and click handlers.
 */
namespace DrasaRia.SysManageUI
{
    partial class FrmBasicSettingUI
    {
        private void InitializeComponentPart4()
        {
            btnJiaoZhun.Location = new System.Drawing.Point(501, 349);
            btnJiaoZhun.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnJiaoZhun.Name = "btnJiaoZhun";
            btnJiaoZhun.Size = new System.Drawing.Size(140, 60);
            btnJiaoZhun.TabIndex = 407;
            btnJiaoZhun.Text = "秤体校准";
            btnJiaoZhun.UseVisualStyleBackColor = true;
            btnJiaoZhun.Click += new System.EventHandler(this.btnJiaoZhun_Click);
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new System.Drawing.Font("黑体", 9F);
            label23.ForeColor = System.Drawing.Color.Red;
            label23.Location = new System.Drawing.Point(219, 9);
            label23.Name = "label23";
            label23.Size = new System.Drawing.Size(245, 12);
            label23.TabIndex = 390;
            label23.Text = "(备注:不勾选默认所有计重,计数商品都学习)";
            // 
            // chkOpenAiAutomaticStudy
            // 
            chkOpenAiAutomaticStudy.AutoSize = true;
            chkOpenAiAutomaticStudy.Font = new System.Drawing.Font("黑体", 10F);
            chkOpenAiAutomaticStudy.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkOpenAiAutomaticStudy.Location = new System.Drawing.Point(15, 7);
            chkOpenAiAutomaticStudy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkOpenAiAutomaticStudy.Name = "chkOpenAiAutomaticStudy";
            chkOpenAiAutomaticStudy.Size = new System.Drawing.Size(208, 18);
            chkOpenAiAutomaticStudy.TabIndex = 376;
            chkOpenAiAutomaticStudy.Text = "开启控制分类下商品是否学习";
            chkOpenAiAutomaticStudy.UseVisualStyleBackColor = true;
            chkOpenAiAutomaticStudy.Click += new System.EventHandler(this.chkOpenAiAutomaticStudy_Click);
            // 
            // btnAiSave
            // 
            btnAiSave.BackgroundImage = Properties.Resources.main_button_blue;
            btnAiSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnAiSave.FlatAppearance.BorderSize = 0;
            btnAiSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAiSave.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnAiSave.ForeColor = System.Drawing.Color.White;
            btnAiSave.FunctionName = null;
            btnAiSave.Location = new System.Drawing.Point(675, 18);
            btnAiSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnAiSave.Name = "btnAiSave";
            btnAiSave.Size = new System.Drawing.Size(140, 42);
            btnAiSave.TabIndex = 375;
            btnAiSave.Text = "保存";
            btnAiSave.UseVisualStyleBackColor = true;
            btnAiSave.Click += new System.EventHandler(this.btnAiSave_Click);
            // 
            // chkOpenIntel
            // 
            chkOpenIntel.AutoSize = true;
            chkOpenIntel.Font = new System.Drawing.Font("黑体", 10F);
            chkOpenIntel.Location = new System.Drawing.Point(23, 31);
            chkOpenIntel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkOpenIntel.Name = "chkOpenIntel";
            chkOpenIntel.Size = new System.Drawing.Size(152, 18);
            chkOpenIntel.TabIndex = 363;
            chkOpenIntel.Text = "开启生鲜AI智能识别";
            chkOpenIntel.UseVisualStyleBackColor = true;
            chkOpenIntel.CheckedChanged += new System.EventHandler(this.chkOpenIntel_CheckedChanged);
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(btnAiFilePath);
            groupBox5.Controls.Add(rbHeightDiscern);
            groupBox5.Controls.Add(lblFile);
            groupBox5.Controls.Add(rbDiscern);
            groupBox5.Controls.Add(txtAiFilePath);
            groupBox5.Controls.Add(label62);
            groupBox5.Location = new System.Drawing.Point(12, 692);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(543, 44);
            groupBox5.TabIndex = 380;
            groupBox5.TabStop = false;
            groupBox5.Text = "AI服务图片配置";
            groupBox5.Visible = false;
            // 
            // btnAiFilePath
            // 
            btnAiFilePath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnAiFilePath.FunctionName = null;
            btnAiFilePath.Location = new System.Drawing.Point(315, 11);
            btnAiFilePath.Name = "btnAiFilePath";
            btnAiFilePath.Size = new System.Drawing.Size(101, 29);
            btnAiFilePath.TabIndex = 11;
            btnAiFilePath.Text = "选择目录";
            btnAiFilePath.UseVisualStyleBackColor = true;
            btnAiFilePath.Click += new System.EventHandler(this.btnAiFilePath_Click);
            // 
            // rbHeightDiscern
            // 
            rbHeightDiscern.AutoSize = true;
            rbHeightDiscern.Font = new System.Drawing.Font("宋体", 12F);
            rbHeightDiscern.Location = new System.Drawing.Point(229, 91);
            rbHeightDiscern.Name = "rbHeightDiscern";
            rbHeightDiscern.Size = new System.Drawing.Size(90, 20);
            rbHeightDiscern.TabIndex = 44;
            rbHeightDiscern.Text = "性能均衡";
            rbHeightDiscern.UseVisualStyleBackColor = true;
            rbHeightDiscern.Visible = false;
            // 
            // lblFile
            // 
            lblFile.AutoSize = true;
            lblFile.Font = new System.Drawing.Font("宋体", 12F);
            lblFile.Location = new System.Drawing.Point(12, 18);
            lblFile.Name = "lblFile";
            lblFile.Size = new System.Drawing.Size(96, 16);
            lblFile.TabIndex = 9;
            lblFile.Text = "文件夹路径:";
            // 
            // rbDiscern
            // 
            rbDiscern.AutoSize = true;
            rbDiscern.Checked = true;
            rbDiscern.Font = new System.Drawing.Font("宋体", 12F);
            rbDiscern.Location = new System.Drawing.Point(130, 91);
            rbDiscern.Name = "rbDiscern";
            rbDiscern.Size = new System.Drawing.Size(74, 20);
            rbDiscern.TabIndex = 43;
            rbDiscern.TabStop = true;
            rbDiscern.Text = "高精度";
            rbDiscern.UseVisualStyleBackColor = true;
            rbDiscern.Visible = false;
            // 
            // txtAiFilePath
            // 
            txtAiFilePath.Location = new System.Drawing.Point(114, 16);
            txtAiFilePath.Name = "txtAiFilePath";
            txtAiFilePath.Size = new System.Drawing.Size(189, 21);
            txtAiFilePath.TabIndex = 10;
            // 
            // label62
            // 
            label62.AutoSize = true;
            label62.Font = new System.Drawing.Font("宋体", 12F);
            label62.Location = new System.Drawing.Point(12, 91);
            label62.Name = "label62";
            label62.Size = new System.Drawing.Size(112, 16);
            label62.TabIndex = 42;
            label62.Text = "识别精度切换:";
            label62.Visible = false;
            // 
            // chkCloseTopOrderItem
            // 
            chkCloseTopOrderItem.AutoSize = true;
            chkCloseTopOrderItem.Font = new System.Drawing.Font("黑体", 10F);
            chkCloseTopOrderItem.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkCloseTopOrderItem.Location = new System.Drawing.Point(450, 664);
            chkCloseTopOrderItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkCloseTopOrderItem.Name = "chkCloseTopOrderItem";
            chkCloseTopOrderItem.Size = new System.Drawing.Size(159, 18);
            chkCloseTopOrderItem.TabIndex = 404;
            chkCloseTopOrderItem.Text = "关闭动态TOP商品排序";
            chkCloseTopOrderItem.UseVisualStyleBackColor = true;
            chkCloseTopOrderItem.Visible = false;
            // 
            // chkOpenAiKeyBord
            // 
            chkOpenAiKeyBord.AutoSize = true;
            chkOpenAiKeyBord.Font = new System.Drawing.Font("黑体", 10F);
            chkOpenAiKeyBord.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkOpenAiKeyBord.Location = new System.Drawing.Point(278, 678);
            chkOpenAiKeyBord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkOpenAiKeyBord.Name = "chkOpenAiKeyBord";
            chkOpenAiKeyBord.Size = new System.Drawing.Size(166, 18);
            chkOpenAiKeyBord.TabIndex = 377;
            chkOpenAiKeyBord.Text = "开启生鲜版AI模式键盘";
            chkOpenAiKeyBord.UseVisualStyleBackColor = true;
            chkOpenAiKeyBord.Visible = false;
            // 
            // tabPage5
            // 
            tabPage5.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            tabPage5.Controls.Add(chkBjZj);
            tabPage5.Controls.Add(txtCustRechargeUpperlimit);
            tabPage5.Controls.Add(label36);
            tabPage5.Controls.Add(label55);
            tabPage5.Controls.Add(chkCustreChargeactItemIsShowCode);
            tabPage5.Controls.Add(txtBaseCustVal);
            tabPage5.Controls.Add(label52);
            tabPage5.Controls.Add(label51);
            tabPage5.Controls.Add(label50);
            tabPage5.Controls.Add(label93);
            tabPage5.Controls.Add(label57);
            tabPage5.Controls.Add(chkisSendingStockTurnStock);
            tabPage5.Controls.Add(cbSyncPrice);
            tabPage5.Controls.Add(lblQueryPriceFlag);
            tabPage5.Controls.Add(ckbQuePriceFlag);
            tabPage5.Controls.Add(lblCustCkDgSales);
            tabPage5.Controls.Add(chkCustCkDgSales);
            tabPage5.Controls.Add(label21);
            tabPage5.Controls.Add(label68);
            tabPage5.Controls.Add(ckbCustQLocal);
            tabPage5.Controls.Add(label66);
            tabPage5.Controls.Add(cbUseUnPrice);
            tabPage5.Controls.Add(label58);
            tabPage5.Controls.Add(cbNoVNDiscout);
            tabPage5.Controls.Add(label32);
            tabPage5.Controls.Add(chkBaseCustDepositBfree);
            tabPage5.Controls.Add(chkCustSMSValid);
            tabPage5.Controls.Add(label42);
            tabPage5.Controls.Add(ddlCustNamePrint);
            tabPage5.Controls.Add(ddlCustVaguePrint);
            tabPage5.Controls.Add(ddlCustCodePrint);
            tabPage5.Controls.Add(CbbBaseNoVNDiscout);
            tabPage5.Controls.Add(CbbCustPayType);
            tabPage5.Controls.Add(btnTab5SaveBase);
            tabPage5.Font = new System.Drawing.Font("黑体", 10F);
            tabPage5.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            tabPage5.Location = new System.Drawing.Point(4, 64);
            tabPage5.Name = "tabPage5";
            tabPage5.Size = new System.Drawing.Size(861, 634);
            tabPage5.TabIndex = 9;
            tabPage5.Tag = "5";
            tabPage5.Text = "基础数据设置2";
            // 
            // chkBjZj
            // 
            chkBjZj.AutoSize = true;
            chkBjZj.Font = new System.Drawing.Font("黑体", 10F);
            chkBjZj.Location = new System.Drawing.Point(613, 122);
            chkBjZj.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkBjZj.Name = "chkBjZj";
            chkBjZj.Size = new System.Drawing.Size(173, 18);
            chkBjZj.TabIndex = 446;
            chkBjZj.Text = "销售小票显示本金,赠金";
            chkBjZj.UseVisualStyleBackColor = true;
            // 
            // txtCustRechargeUpperlimit
            // 
            txtCustRechargeUpperlimit.DecLength = 2;
            txtCustRechargeUpperlimit.InputType = CommonHelper.TxtInputType.数字台大1_2;
            txtCustRechargeUpperlimit.Location = new System.Drawing.Point(181, 286);
            txtCustRechargeUpperlimit.MaxValue = new decimal(new int[] { 999999999, 0, 0, 0 });
            txtCustRechargeUpperlimit.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            txtCustRechargeUpperlimit.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            txtCustRechargeUpperlimit.Name = "txtCustRechargeUpperlimit";
            txtCustRechargeUpperlimit.OldText = null;
            txtCustRechargeUpperlimit.PromptColor = System.Drawing.Color.Gray;
            txtCustRechargeUpperlimit.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtCustRechargeUpperlimit.PromptText = "输入限额金额";
            txtCustRechargeUpperlimit.RegexPattern = "";
            txtCustRechargeUpperlimit.Size = new System.Drawing.Size(159, 23);
            txtCustRechargeUpperlimit.TabIndex = 445;
            // 
            // label36
            // 
            label36.AutoSize = true;
            label36.Font = new System.Drawing.Font("黑体", 10F);
            label36.Location = new System.Drawing.Point(63, 291);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(98, 14);
            label36.TabIndex = 444;
            label36.Text = "会员充值限额:";
            // 
            // label55
            // 
            label55.AutoSize = true;
            label55.Font = new System.Drawing.Font("黑体", 9F);
            label55.ForeColor = System.Drawing.Color.Red;
            label55.Location = new System.Drawing.Point(219, 149);
            label55.Name = "label55";
            label55.Size = new System.Drawing.Size(161, 12);
            label55.TabIndex = 443;
            label55.Text = "勾选，充值打印赠送商品条码";
            // 
            // chkCustreChargeactItemIsShowCode
            // 
            chkCustreChargeactItemIsShowCode.AutoSize = true;
            chkCustreChargeactItemIsShowCode.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkCustreChargeactItemIsShowCode.Font = new System.Drawing.Font("黑体", 10F);
            chkCustreChargeactItemIsShowCode.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkCustreChargeactItemIsShowCode.Location = new System.Drawing.Point(20, 146);
            chkCustreChargeactItemIsShowCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkCustreChargeactItemIsShowCode.Name = "chkCustreChargeactItemIsShowCode";
            chkCustreChargeactItemIsShowCode.Size = new System.Drawing.Size(194, 18);
            chkCustreChargeactItemIsShowCode.TabIndex = 442;
            chkCustreChargeactItemIsShowCode.Text = "会员充值打印赠送商品条码";
            chkCustreChargeactItemIsShowCode.UseVisualStyleBackColor = true;
            // 
            // txtBaseCustVal
            // 
            txtBaseCustVal.DecLength = 2;
            txtBaseCustVal.InputType = CommonHelper.TxtInputType.数字台大1_2;
            txtBaseCustVal.Location = new System.Drawing.Point(532, 222);
            txtBaseCustVal.MaxValue = new decimal(new int[] { 99999999, 0, 0, 0 });
            txtBaseCustVal.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            txtBaseCustVal.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            txtBaseCustVal.Name = "txtBaseCustVal";
            txtBaseCustVal.OldText = null;
            txtBaseCustVal.PromptColor = System.Drawing.Color.Gray;
            txtBaseCustVal.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            txtBaseCustVal.PromptText = "输入低于金额";
            txtBaseCustVal.RegexPattern = "";
            txtBaseCustVal.Size = new System.Drawing.Size(118, 23);
            txtBaseCustVal.TabIndex = 441;
            txtBaseCustVal.Visible = false;
            // 
            // label52
            // 
            label52.AutoSize = true;
            label52.Font = new System.Drawing.Font("黑体", 10F);
            label52.Location = new System.Drawing.Point(40, 123);
            label52.Name = "label52";
            label52.Size = new System.Drawing.Size(126, 14);
            label52.TabIndex = 438;
            label52.Text = "保护会员名称隐私:";
            // 
            // label51
            // 
            label51.AutoSize = true;
            label51.Font = new System.Drawing.Font("黑体", 10F);
            label51.Location = new System.Drawing.Point(40, 95);
            label51.Name = "label51";
            label51.Size = new System.Drawing.Size(126, 14);
            label51.TabIndex = 438;
            label51.Text = "保护会员电话隐私:";
            // 
            // label50
            // 
            label50.AutoSize = true;
            label50.Font = new System.Drawing.Font("黑体", 10F);
            label50.Location = new System.Drawing.Point(40, 67);
            label50.Name = "label50";
            label50.Size = new System.Drawing.Size(126, 14);
            label50.TabIndex = 438;
            label50.Text = "保护会员卡号隐私:";
            // 
            // label93
            // 
            label93.AutoSize = true;
            label93.Font = new System.Drawing.Font("黑体", 10F);
            label93.Location = new System.Drawing.Point(91, 223);
            label93.Name = "label93";
            label93.Size = new System.Drawing.Size(70, 14);
            label93.TabIndex = 438;
            label93.Text = "会员优惠:";
            // 
            // label57
            // 
            label57.AutoSize = true;
            label57.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label57.ForeColor = System.Drawing.Color.Red;
            label57.Location = new System.Drawing.Point(221, 166);
            label57.Name = "label57";
            label57.Size = new System.Drawing.Size(293, 12);
            label57.TabIndex = 434;
            label57.Text = "勾选，寄件到期日期已过，寄件商品自动转为系统库存";
            // 
            // chkisSendingStockTurnStock
            // 
            chkisSendingStockTurnStock.AutoSize = true;
            chkisSendingStockTurnStock.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkisSendingStockTurnStock.Font = new System.Drawing.Font("黑体", 10F);
            chkisSendingStockTurnStock.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkisSendingStockTurnStock.Location = new System.Drawing.Point(20, 171);
            chkisSendingStockTurnStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkisSendingStockTurnStock.Name = "chkisSendingStockTurnStock";
            chkisSendingStockTurnStock.Size = new System.Drawing.Size(194, 18);
            chkisSendingStockTurnStock.TabIndex = 433;
            chkisSendingStockTurnStock.Text = "寄存到期自动转为店铺库存";
            chkisSendingStockTurnStock.UseVisualStyleBackColor = true;
            // 
            // cbSyncPrice
            // 
            cbSyncPrice.AutoSize = true;
            cbSyncPrice.Font = new System.Drawing.Font("黑体", 10F);
            cbSyncPrice.Location = new System.Drawing.Point(613, 176);
            cbSyncPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cbSyncPrice.Name = "cbSyncPrice";
            cbSyncPrice.Size = new System.Drawing.Size(215, 18);
            cbSyncPrice.TabIndex = 123;
            cbSyncPrice.Text = "不定价商品,同步更新商品价格";
            cbSyncPrice.UseVisualStyleBackColor = true;
            cbSyncPrice.Visible = false;
            // 
            // lblQueryPriceFlag
            // 
            lblQueryPriceFlag.AutoSize = true;
            lblQueryPriceFlag.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lblQueryPriceFlag.ForeColor = System.Drawing.Color.Red;
            lblQueryPriceFlag.Location = new System.Drawing.Point(635, 71);
            lblQueryPriceFlag.Name = "lblQueryPriceFlag";
            lblQueryPriceFlag.Size = new System.Drawing.Size(113, 12);
            lblQueryPriceFlag.TabIndex = 415;
            lblQueryPriceFlag.Text = "(勾选，从云端查询)";
            // 
            // ckbQuePriceFlag
            // 
            ckbQuePriceFlag.AutoSize = true;
            ckbQuePriceFlag.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            ckbQuePriceFlag.Font = new System.Drawing.Font("黑体", 10F);
            ckbQuePriceFlag.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            ckbQuePriceFlag.Location = new System.Drawing.Point(447, 69);
            ckbQuePriceFlag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ckbQuePriceFlag.Name = "ckbQuePriceFlag";
            ckbQuePriceFlag.Size = new System.Drawing.Size(180, 18);
            ckbQuePriceFlag.TabIndex = 414;
            ckbQuePriceFlag.Text = "查询会员历史最近销售价";
            ckbQuePriceFlag.UseVisualStyleBackColor = true;
            // 
            // lblCustCkDgSales
            // 
            lblCustCkDgSales.AutoSize = true;
            lblCustCkDgSales.Font = new System.Drawing.Font("黑体", 9F);
            lblCustCkDgSales.ForeColor = System.Drawing.Color.Red;
            lblCustCkDgSales.Location = new System.Drawing.Point(635, 98);
            lblCustCkDgSales.Name = "lblCustCkDgSales";
            lblCustCkDgSales.Size = new System.Drawing.Size(101, 12);
            lblCustCkDgSales.TabIndex = 413;
            lblCustCkDgSales.Text = "(只支持普通次卡)";
            // 
            // chkCustCkDgSales
            // 
            chkCustCkDgSales.AutoSize = true;
            chkCustCkDgSales.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkCustCkDgSales.Font = new System.Drawing.Font("黑体", 10F);
            chkCustCkDgSales.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkCustCkDgSales.Location = new System.Drawing.Point(489, 95);
            chkCustCkDgSales.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkCustCkDgSales.Name = "chkCustCkDgSales";
            chkCustCkDgSales.Size = new System.Drawing.Size(138, 18);
            chkCustCkDgSales.TabIndex = 412;
            chkCustCkDgSales.Text = "开启次卡抵扣销售";
            chkCustCkDgSales.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("黑体", 10F);
            label21.Location = new System.Drawing.Point(21, 257);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(140, 14);
            label21.TabIndex = 391;
            label21.Text = "会员储值卡支付方式:";
            // 
            // label68
            // 
            label68.AutoSize = true;
            label68.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label68.ForeColor = System.Drawing.Color.Red;
            label68.Location = new System.Drawing.Point(635, 153);
            label68.Name = "label68";
            label68.Size = new System.Drawing.Size(209, 12);
            label68.TabIndex = 389;
            label68.Text = "(勾选,当网络不畅通时,查询离线会员)";
            label68.Visible = false;
            // 
            // ckbCustQLocal
            // 
            ckbCustQLocal.AutoSize = true;
            ckbCustQLocal.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            ckbCustQLocal.Font = new System.Drawing.Font("黑体", 10F);
            ckbCustQLocal.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            ckbCustQLocal.Location = new System.Drawing.Point(503, 150);
            ckbCustQLocal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            ckbCustQLocal.Name = "ckbCustQLocal";
            ckbCustQLocal.Size = new System.Drawing.Size(124, 18);
            ckbCustQLocal.TabIndex = 388;
            ckbCustQLocal.Text = "可查询离线会员";
            ckbCustQLocal.UseVisualStyleBackColor = true;
            ckbCustQLocal.Visible = false;
            // 
            // label66
            // 
            label66.AutoSize = true;
            label66.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label66.ForeColor = System.Drawing.Color.Red;
            label66.Location = new System.Drawing.Point(225, 200);
            label66.Name = "label66";
            label66.Size = new System.Drawing.Size(269, 12);
            label66.TabIndex = 387;
            label66.Text = "(勾选,使用会员结账时,不定价商品按零售价销售)";
            // 
            // cbUseUnPrice
            // 
            cbUseUnPrice.AutoSize = true;
            cbUseUnPrice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            cbUseUnPrice.Font = new System.Drawing.Font("黑体", 10F);
            cbUseUnPrice.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            cbUseUnPrice.Location = new System.Drawing.Point(13, 197);
            cbUseUnPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cbUseUnPrice.Name = "cbUseUnPrice";
            cbUseUnPrice.Size = new System.Drawing.Size(201, 18);
            cbUseUnPrice.TabIndex = 386;
            cbUseUnPrice.Text = "不定价商品,会员使用零售价";
            cbUseUnPrice.UseVisualStyleBackColor = true;
            // 
            // label58
            // 
            label58.AutoSize = true;
            label58.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label58.ForeColor = System.Drawing.Color.Red;
            label58.Location = new System.Drawing.Point(267, 659);
            label58.Name = "label58";
            label58.Size = new System.Drawing.Size(227, 12);
            label58.TabIndex = 385;
            label58.Text = "(勾选，当会员余额为零时,按零售价销售)";
            label58.Visible = false;
            // 
            // cbNoVNDiscout
            // 
            cbNoVNDiscout.AutoSize = true;
            cbNoVNDiscout.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            cbNoVNDiscout.Font = new System.Drawing.Font("黑体", 10F);
            cbNoVNDiscout.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            cbNoVNDiscout.Location = new System.Drawing.Point(34, 656);
            cbNoVNDiscout.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cbNoVNDiscout.Name = "cbNoVNDiscout";
            cbNoVNDiscout.Size = new System.Drawing.Size(229, 18);
            cbNoVNDiscout.TabIndex = 384;
            cbNoVNDiscout.Text = "会员无余额不享受会员价/批发价";
            cbNoVNDiscout.UseVisualStyleBackColor = true;
            cbNoVNDiscout.Visible = false;
            // 
            // label32
            // 
            label32.AutoSize = true;
            label32.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label32.ForeColor = System.Drawing.Color.Red;
            label32.Location = new System.Drawing.Point(635, 46);
            label32.Name = "label32";
            label32.Size = new System.Drawing.Size(221, 12);
            label32.TabIndex = 383;
            label32.Text = "(勾选,会员[寄存],[取件]无需密码验证)";
            // 
            // chkBaseCustDepositBfree
            // 
            chkBaseCustDepositBfree.AutoSize = true;
            chkBaseCustDepositBfree.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkBaseCustDepositBfree.Font = new System.Drawing.Font("黑体", 10F);
            chkBaseCustDepositBfree.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkBaseCustDepositBfree.Location = new System.Drawing.Point(496, 41);
            chkBaseCustDepositBfree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkBaseCustDepositBfree.Name = "chkBaseCustDepositBfree";
            chkBaseCustDepositBfree.Size = new System.Drawing.Size(131, 18);
            chkBaseCustDepositBfree.TabIndex = 382;
            chkBaseCustDepositBfree.Text = "无密码寄存,取件";
            chkBaseCustDepositBfree.UseVisualStyleBackColor = true;
            // 
            // chkCustSMSValid
            // 
            chkCustSMSValid.AutoSize = true;
            chkCustSMSValid.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chkCustSMSValid.Font = new System.Drawing.Font("黑体", 10F);
            chkCustSMSValid.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkCustSMSValid.Location = new System.Drawing.Point(36, 39);
            chkCustSMSValid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkCustSMSValid.Name = "chkCustSMSValid";
            chkCustSMSValid.Size = new System.Drawing.Size(138, 18);
            chkCustSMSValid.TabIndex = 380;
            chkCustSMSValid.Text = "会员消费短信认证";
            chkCustSMSValid.UseVisualStyleBackColor = true;
            // 
            // label42
            // 
            label42.AutoSize = true;
            label42.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label42.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            label42.Location = new System.Drawing.Point(13, 5);
            label42.Name = "label42";
            label42.Size = new System.Drawing.Size(102, 21);
            label42.TabIndex = 376;
            label42.Text = "会员相关";
            // 
            // ddlCustNamePrint
            // 
            ddlCustNamePrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlCustNamePrint.DropDownWidth = 250;
            ddlCustNamePrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ddlCustNamePrint.Font = new System.Drawing.Font("宋体", 12F);
            ddlCustNamePrint.FormattingEnabled = true;
            ddlCustNamePrint.ItemHeight = 16;
            ddlCustNamePrint.Location = new System.Drawing.Point(172, 118);
            ddlCustNamePrint.Name = "ddlCustNamePrint";
            ddlCustNamePrint.Size = new System.Drawing.Size(245, 24);
            ddlCustNamePrint.TabIndex = 439;
            // 
            // ddlCustVaguePrint
            // 
            ddlCustVaguePrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlCustVaguePrint.DropDownWidth = 250;
            ddlCustVaguePrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ddlCustVaguePrint.Font = new System.Drawing.Font("宋体", 12F);
            ddlCustVaguePrint.FormattingEnabled = true;
            ddlCustVaguePrint.ItemHeight = 16;
            ddlCustVaguePrint.Location = new System.Drawing.Point(172, 89);
            ddlCustVaguePrint.Name = "ddlCustVaguePrint";
            ddlCustVaguePrint.Size = new System.Drawing.Size(245, 24);
            ddlCustVaguePrint.TabIndex = 439;
            // 
            // ddlCustCodePrint
            // 
            ddlCustCodePrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ddlCustCodePrint.DropDownWidth = 250;
            ddlCustCodePrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ddlCustCodePrint.Font = new System.Drawing.Font("宋体", 12F);
            ddlCustCodePrint.FormattingEnabled = true;
            ddlCustCodePrint.ItemHeight = 16;
            ddlCustCodePrint.Location = new System.Drawing.Point(172, 61);
            ddlCustCodePrint.Name = "ddlCustCodePrint";
            ddlCustCodePrint.Size = new System.Drawing.Size(245, 24);
            ddlCustCodePrint.TabIndex = 439;
            // 
            // CbbBaseNoVNDiscout
            // 
            CbbBaseNoVNDiscout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbbBaseNoVNDiscout.DropDownWidth = 415;
            CbbBaseNoVNDiscout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            CbbBaseNoVNDiscout.Font = new System.Drawing.Font("宋体", 12F);
            CbbBaseNoVNDiscout.FormattingEnabled = true;
            CbbBaseNoVNDiscout.ItemHeight = 16;
            CbbBaseNoVNDiscout.Location = new System.Drawing.Point(181, 222);
            CbbBaseNoVNDiscout.Name = "CbbBaseNoVNDiscout";
            CbbBaseNoVNDiscout.Size = new System.Drawing.Size(342, 24);
            CbbBaseNoVNDiscout.TabIndex = 439;
            // 
            // CbbCustPayType
            // 
            CbbCustPayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CbbCustPayType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            CbbCustPayType.Font = new System.Drawing.Font("宋体", 12F);
            CbbCustPayType.FormattingEnabled = true;
            CbbCustPayType.ItemHeight = 16;
            CbbCustPayType.Location = new System.Drawing.Point(181, 254);
            CbbCustPayType.Name = "CbbCustPayType";
            CbbCustPayType.Size = new System.Drawing.Size(342, 24);
            CbbCustPayType.TabIndex = 390;
            // 
            // btnTab5SaveBase
            // 
            btnTab5SaveBase.BackgroundImage = Properties.Resources.main_button_blue;
            btnTab5SaveBase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnTab5SaveBase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTab5SaveBase.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnTab5SaveBase.ForeColor = System.Drawing.Color.White;
            btnTab5SaveBase.FunctionName = null;
            btnTab5SaveBase.Location = new System.Drawing.Point(307, 507);
            btnTab5SaveBase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnTab5SaveBase.Name = "btnTab5SaveBase";
            btnTab5SaveBase.Size = new System.Drawing.Size(228, 42);
            btnTab5SaveBase.TabIndex = 397;
            btnTab5SaveBase.Text = "保存";
            btnTab5SaveBase.UseVisualStyleBackColor = true;
            btnTab5SaveBase.Click += new System.EventHandler(this.btnTab5SaveBase_Click);
            // 
            // tabPage7
            // 
            tabPage7.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            tabPage7.Controls.Add(label28);
            tabPage7.Controls.Add(chkOpenNoShowTPrice);
            tabPage7.Controls.Add(btnCodeSave);
            tabPage7.Location = new System.Drawing.Point(4, 64);
            tabPage7.Name = "tabPage7";
            tabPage7.Padding = new System.Windows.Forms.Padding(3);
            tabPage7.Size = new System.Drawing.Size(861, 634);
            tabPage7.TabIndex = 10;
            tabPage7.Tag = "7";
            tabPage7.Text = "条码秤设置";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new System.Drawing.Font("黑体", 9F);
            label28.ForeColor = System.Drawing.Color.Red;
            label28.Location = new System.Drawing.Point(209, 33);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(239, 12);
            label28.TabIndex = 415;
            label28.Text = "(备注:开启后商品控件底部不显示特价信息)";
            // 
            // chkOpenNoShowTPrice
            // 
            chkOpenNoShowTPrice.AutoSize = true;
            chkOpenNoShowTPrice.Font = new System.Drawing.Font("黑体", 10F);
            chkOpenNoShowTPrice.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkOpenNoShowTPrice.Location = new System.Drawing.Point(51, 30);
            chkOpenNoShowTPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkOpenNoShowTPrice.Name = "chkOpenNoShowTPrice";
            chkOpenNoShowTPrice.Size = new System.Drawing.Size(152, 18);
            chkOpenNoShowTPrice.TabIndex = 414;
            chkOpenNoShowTPrice.Text = "开启商品不显示特价";
            chkOpenNoShowTPrice.UseVisualStyleBackColor = true;
            // 
            // btnCodeSave
            // 
            btnCodeSave.BackgroundImage = Properties.Resources.main_button_blue;
            btnCodeSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnCodeSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCodeSave.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            btnCodeSave.ForeColor = System.Drawing.Color.White;
            btnCodeSave.FunctionName = null;
            btnCodeSave.Location = new System.Drawing.Point(285, 429);
            btnCodeSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnCodeSave.Name = "btnCodeSave";
            btnCodeSave.Size = new System.Drawing.Size(228, 42);
            btnCodeSave.TabIndex = 413;
            btnCodeSave.Text = "保存";
            btnCodeSave.UseVisualStyleBackColor = true;
            btnCodeSave.Click += new System.EventHandler(this.btnCodeSave_Click);
            // 
            // tabPage9
            // 
            tabPage9.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            tabPage9.Controls.Add(btnTab9SaveBase);
            tabPage9.Controls.Add(cmbSelectWorkman);
            tabPage9.Controls.Add(label83);
            tabPage9.Controls.Add(cmbSelectSalesman);
            tabPage9.Controls.Add(label20);
            tabPage9.Controls.Add(chkBaseBounsNegGp);
            tabPage9.Controls.Add(label47);
            tabPage9.Controls.Add(label33);
            tabPage9.Controls.Add(chk_BaseCZCashierAsSalesman);
            tabPage9.Controls.Add(chk_BaseCashierAsSalesman);
            tabPage9.Controls.Add(chkPsy);
            tabPage9.Controls.Add(chkAdmin);
            tabPage9.Controls.Add(chkSyy);
            tabPage9.Controls.Add(chkDgy);
            tabPage9.Controls.Add(label14);
            tabPage9.Controls.Add(label56);
            tabPage9.Location = new System.Drawing.Point(4, 64);
            tabPage9.Name = "tabPage9";
            tabPage9.Padding = new System.Windows.Forms.Padding(3);
            tabPage9.Size = new System.Drawing.Size(861, 634);
            tabPage9.TabIndex = 11;
            tabPage9.Tag = "9";
            tabPage9.Text = "员工设置";
            // 
            // btnTab9SaveBase
            // 
            btnTab9SaveBase.BackgroundImage = Properties.Resources.main_button_blue;
            btnTab9SaveBase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnTab9SaveBase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnTab9SaveBase.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            btnTab9SaveBase.ForeColor = System.Drawing.Color.White;
            btnTab9SaveBase.FunctionName = null;
            btnTab9SaveBase.Location = new System.Drawing.Point(316, 296);
            btnTab9SaveBase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnTab9SaveBase.Name = "btnTab9SaveBase";
            btnTab9SaveBase.Size = new System.Drawing.Size(228, 42);
            btnTab9SaveBase.TabIndex = 464;
            btnTab9SaveBase.Text = "保存";
            btnTab9SaveBase.UseVisualStyleBackColor = true;
            btnTab9SaveBase.Click += new System.EventHandler(this.btnTab9SaveBase_Click);
            // 
            // cmbSelectWorkman
            // 
            cmbSelectWorkman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSelectWorkman.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmbSelectWorkman.Font = new System.Drawing.Font("宋体", 12F);
            cmbSelectWorkman.FormattingEnabled = true;
            cmbSelectWorkman.Location = new System.Drawing.Point(182, 169);
            cmbSelectWorkman.Name = "cmbSelectWorkman";
            cmbSelectWorkman.Size = new System.Drawing.Size(342, 24);
            cmbSelectWorkman.TabIndex = 463;
            // 
            // label83
            // 
            label83.AutoSize = true;
            label83.Font = new System.Drawing.Font("黑体", 10F);
            label83.Location = new System.Drawing.Point(43, 175);
            label83.Margin = new System.Windows.Forms.Padding(0);
            label83.Name = "label83";
            label83.Size = new System.Drawing.Size(126, 14);
            label83.TabIndex = 462;
            label83.Text = "美业选择工位方式:";
            // 
            // cmbSelectSalesman
            // 
            cmbSelectSalesman.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbSelectSalesman.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            cmbSelectSalesman.Font = new System.Drawing.Font("宋体", 12F);
            cmbSelectSalesman.FormattingEnabled = true;
            cmbSelectSalesman.Location = new System.Drawing.Point(182, 135);
            cmbSelectSalesman.Name = "cmbSelectSalesman";
            cmbSelectSalesman.Size = new System.Drawing.Size(342, 24);
            cmbSelectSalesman.TabIndex = 461;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("黑体", 10F);
            label20.Location = new System.Drawing.Point(29, 140);
            label20.Margin = new System.Windows.Forms.Padding(0);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(140, 14);
            label20.TabIndex = 460;
            label20.Text = "收银选择导购员方式:";
            // 
            // chkBaseBounsNegGp
            // 
            chkBaseBounsNegGp.AutoSize = true;
            chkBaseBounsNegGp.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chkBaseBounsNegGp.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkBaseBounsNegGp.Location = new System.Drawing.Point(494, 49);
            chkBaseBounsNegGp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chkBaseBounsNegGp.Name = "chkBaseBounsNegGp";
            chkBaseBounsNegGp.Size = new System.Drawing.Size(152, 17);
            chkBaseBounsNegGp.TabIndex = 459;
            chkBaseBounsNegGp.Text = "负利润允许员工提成";
            chkBaseBounsNegGp.UseVisualStyleBackColor = true;
            // 
            // label47
            // 
            label47.AutoSize = true;
            label47.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label47.ForeColor = System.Drawing.Color.Red;
            label47.Location = new System.Drawing.Point(186, 111);
            label47.Name = "label47";
            label47.Size = new System.Drawing.Size(281, 12);
            label47.TabIndex = 457;
            label47.Text = "(勾选，充值没有选[导购员]，[收银员]当做导购员)";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label33.ForeColor = System.Drawing.Color.Red;
            label33.Location = new System.Drawing.Point(188, 81);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(281, 12);
            label33.TabIndex = 458;
            label33.Text = "(勾选，销售没有选[导购员]，[收银员]当做导购员)";
            // 
            // chk_BaseCZCashierAsSalesman
            // 
            chk_BaseCZCashierAsSalesman.AutoSize = true;
            chk_BaseCZCashierAsSalesman.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chk_BaseCZCashierAsSalesman.Font = new System.Drawing.Font("黑体", 10F);
            chk_BaseCZCashierAsSalesman.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chk_BaseCZCashierAsSalesman.Location = new System.Drawing.Point(29, 108);
            chk_BaseCZCashierAsSalesman.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chk_BaseCZCashierAsSalesman.Name = "chk_BaseCZCashierAsSalesman";
            chk_BaseCZCashierAsSalesman.Size = new System.Drawing.Size(152, 18);
            chk_BaseCZCashierAsSalesman.TabIndex = 455;
            chk_BaseCZCashierAsSalesman.Text = "充值收银员做导购员";
            chk_BaseCZCashierAsSalesman.UseVisualStyleBackColor = true;
            // 
            // chk_BaseCashierAsSalesman
            // 
            chk_BaseCashierAsSalesman.AutoSize = true;
            chk_BaseCashierAsSalesman.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            chk_BaseCashierAsSalesman.Font = new System.Drawing.Font("黑体", 10F);
            chk_BaseCashierAsSalesman.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chk_BaseCashierAsSalesman.Location = new System.Drawing.Point(29, 79);
            chk_BaseCashierAsSalesman.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            chk_BaseCashierAsSalesman.Name = "chk_BaseCashierAsSalesman";
            chk_BaseCashierAsSalesman.Size = new System.Drawing.Size(152, 18);
            chk_BaseCashierAsSalesman.TabIndex = 456;
            chk_BaseCashierAsSalesman.Text = "销售收银员做导购员";
            chk_BaseCashierAsSalesman.UseVisualStyleBackColor = true;
            // 
            // chkPsy
            // 
            chkPsy.AutoSize = true;
            chkPsy.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chkPsy.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkPsy.Location = new System.Drawing.Point(413, 49);
            chkPsy.Name = "chkPsy";
            chkPsy.Size = new System.Drawing.Size(68, 17);
            chkPsy.TabIndex = 454;
            chkPsy.Text = "配送员";
            chkPsy.UseVisualStyleBackColor = true;
            // 
            // chkAdmin
            // 
            chkAdmin.AutoSize = true;
            chkAdmin.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chkAdmin.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkAdmin.Location = new System.Drawing.Point(331, 49);
            chkAdmin.Name = "chkAdmin";
            chkAdmin.Size = new System.Drawing.Size(68, 17);
            chkAdmin.TabIndex = 453;
            chkAdmin.Text = "管理员";
            chkAdmin.UseVisualStyleBackColor = true;
            // 
            // chkSyy
            // 
            chkSyy.AutoSize = true;
            chkSyy.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chkSyy.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkSyy.Location = new System.Drawing.Point(249, 49);
            chkSyy.Name = "chkSyy";
            chkSyy.Size = new System.Drawing.Size(68, 17);
            chkSyy.TabIndex = 452;
            chkSyy.Text = "收银员";
            chkSyy.UseVisualStyleBackColor = true;
            // 
            // chkDgy
            // 
            chkDgy.AutoSize = true;
            chkDgy.Font = new System.Drawing.Font("黑体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            chkDgy.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            chkDgy.Location = new System.Drawing.Point(167, 49);
            chkDgy.Name = "chkDgy";
            chkDgy.Size = new System.Drawing.Size(68, 17);
            chkDgy.TabIndex = 451;
            chkDgy.Text = "导购员";
            chkDgy.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Font = new System.Drawing.Font("黑体", 10F);
            label14.Location = new System.Drawing.Point(32, 48);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(91, 14);
            label14.TabIndex = 450;
            label14.Text = "提成员工类型";
            // 
            // label56
            // 
            label56.AutoSize = true;
            label56.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            label56.ForeColor = System.Drawing.Color.Black;
            label56.Location = new System.Drawing.Point(14, 6);
            label56.Name = "label56";
            label56.Size = new System.Drawing.Size(102, 21);
            label56.TabIndex = 449;
            label56.Text = "员工相关";
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            panel3.Controls.Add(BtnTabPag9);
            panel3.Controls.Add(BtnTabPag7);
            panel3.Controls.Add(BtnTabPag5);
            panel3.Controls.Add(BtnTabPag4);
            panel3.Controls.Add(BtnTabPag2);
            panel3.Controls.Add(BtnTabPag6);
            panel3.Controls.Add(BtnTabPag3);
            panel3.Controls.Add(BtnTabPag1);
            panel3.Dock = System.Windows.Forms.DockStyle.Top;
            panel3.Location = new System.Drawing.Point(0, 0);
            panel3.Name = "panel3";
            panel3.Padding = new System.Windows.Forms.Padding(3);
            panel3.Size = new System.Drawing.Size(869, 66);
            panel3.TabIndex = 121;
            // 
            // BtnTabPag9
            // 
            BtnTabPag9.BackColor = System.Drawing.Color.Transparent;
            BtnTabPag9.BackgroundImage = Properties.Resources.BtnNoClick;
            BtnTabPag9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            BtnTabPag9.FlatAppearance.BorderSize = 0;
            BtnTabPag9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            BtnTabPag9.Font = new System.Drawing.Font("黑体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            BtnTabPag9.ForeColor = System.Drawing.Color.Black;
            BtnTabPag9.FunctionName = null;
            BtnTabPag9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            BtnTabPag9.KeyCode = System.Windows.Forms.Keys.F2;
        }
    }
}
