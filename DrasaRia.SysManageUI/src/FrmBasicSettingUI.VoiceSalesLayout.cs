/*
 * Sets layout, text and click handlers for payment labels, the voice-settings tab and the
 * sales-options tab.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.TData;
using System.Windows.Forms.VisualStyles;

using DrasaRia.Device;

namespace DrasaRia.SysManageUI
{
    public partial class FrmBasicSettingUI : BaseForm
    {
        /// <summary>
        /// Every control referenced here must already be created, since this only sets properties
        /// on them and adds them to their parents.
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.label6.Font = new System.Drawing.Font("黑体", 10F);
            this.label6.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label6.Location = new System.Drawing.Point(386, 320);
            this.label6.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 14);
            this.label6.TabIndex = 20;
            this.label6.Text = "自助收银支付通道:";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("黑体", 10F);
            this.label45.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label45.Location = new System.Drawing.Point(59, 356);
            this.label45.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(98, 14);
            this.label45.TabIndex = 18;
            this.label45.Text = "默认移动支付:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("黑体", 10F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label5.Location = new System.Drawing.Point(59, 319);
            this.label5.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 14);
            this.label5.TabIndex = 18;
            this.label5.Text = "默认支付方式:";
            // 
            // ckbTransferOfChange
            // 
            this.ckbTransferOfChange.AutoSize = true;
            this.ckbTransferOfChange.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbTransferOfChange.Font = new System.Drawing.Font("黑体", 10F);
            this.ckbTransferOfChange.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.ckbTransferOfChange.Location = new System.Drawing.Point(60, 485);
            this.ckbTransferOfChange.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbTransferOfChange.Name = "ckbTransferOfChange";
            this.ckbTransferOfChange.Size = new System.Drawing.Size(110, 18);
            this.ckbTransferOfChange.TabIndex = 13;
            this.ckbTransferOfChange.Text = "开启零钱转存";
            this.ckbTransferOfChange.UseVisualStyleBackColor = true;
            this.ckbTransferOfChange.Click += new System.EventHandler(this.ckbTransferOfChange_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("黑体", 10F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label1.Location = new System.Drawing.Point(14, 141);
            this.label1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 14);
            this.label1.TabIndex = 8;
            this.label1.Text = "收银总金额零头处理:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("黑体", 10F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label7.Location = new System.Drawing.Point(384, 103);
            this.label7.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 14);
            this.label7.TabIndex = 11;
            this.label7.Text = "出入库金额小数位:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("黑体", 10F);
            this.label3.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label3.Location = new System.Drawing.Point(42, 104);
            this.label3.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 14);
            this.label3.TabIndex = 11;
            this.label3.Text = "销售数量小数位:";
            // 
            // btnSaveBase
            // 
            this.btnSaveBase.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.main_button_blue;
            this.btnSaveBase.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveBase.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveBase.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSaveBase.ForeColor = System.Drawing.Color.White;
            this.btnSaveBase.FunctionName = null;
            this.btnSaveBase.Location = new System.Drawing.Point(307, 564);
            this.btnSaveBase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveBase.Name = "btnSaveBase";
            this.btnSaveBase.Size = new System.Drawing.Size(228, 42);
            this.btnSaveBase.TabIndex = 7;
            this.btnSaveBase.Text = "保存";
            this.btnSaveBase.UseVisualStyleBackColor = true;
            this.btnSaveBase.Click += new System.EventHandler(this.btnSaveBase_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.tabPage3.Controls.Add(this.chkOpenItemNoExist);
            this.tabPage3.Controls.Add(this.chkOpenScanSuccessVoice);
            this.tabPage3.Controls.Add(this.TxtPlayingTime);
            this.tabPage3.Controls.Add(this.txtPayPalyVoiceTime);
            this.tabPage3.Controls.Add(this.label96);
            this.tabPage3.Controls.Add(this.cmbinputDevices);
            this.tabPage3.Controls.Add(this.label95);
            this.tabPage3.Controls.Add(this.label77);
            this.tabPage3.Controls.Add(this.label92);
            this.tabPage3.Controls.Add(this.lblVoiceTips);
            this.tabPage3.Controls.Add(this.ckPlayTipVoice);
            this.tabPage3.Controls.Add(this.ckShowWxZfbPayCode);
            this.tabPage3.Controls.Add(this.cbShowXJPayVoiceAmt);
            this.tabPage3.Controls.Add(this.BtnDownVoice);
            this.tabPage3.Controls.Add(this.chkOpenSVCodePrint);
            this.tabPage3.Controls.Add(this.chkOpenSVCodeForm);
            this.tabPage3.Controls.Add(this.chkOpenSVCodeVoice);
            this.tabPage3.Controls.Add(this.cmbWMPlayNum);
            this.tabPage3.Controls.Add(this.label35);
            this.tabPage3.Controls.Add(this.chkOpenMainBtnVoice);
            this.tabPage3.Controls.Add(this.chkCloseScodeBVoice);
            this.tabPage3.Controls.Add(this.chkOpenAIVoice);
            this.tabPage3.Controls.Add(this.cmbVoiceSex);
            this.tabPage3.Controls.Add(this.cmbWinVoiceSelectType);
            this.tabPage3.Controls.Add(this.cmbVoiceType);
            this.tabPage3.Controls.Add(this.label26);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.chkIsOpenDataTransfer);
            this.tabPage3.Controls.Add(this.txtTransferDatetime);
            this.tabPage3.Controls.Add(this.label17);
            this.tabPage3.Controls.Add(this.label79);
            this.tabPage3.Controls.Add(this.label16);
            this.tabPage3.Controls.Add(this.label18);
            this.tabPage3.Controls.Add(this.ckbIsTransPublicData);
            this.tabPage3.Controls.Add(this.label67);
            this.tabPage3.Controls.Add(this.chkPayOpenVoice);
            this.tabPage3.Controls.Add(this.btnSave);
            this.tabPage3.Font = new System.Drawing.Font("黑体", 8.25F);
            this.tabPage3.ForeColor = System.Drawing.Color.DimGray;
            this.tabPage3.Location = new System.Drawing.Point(4, 64);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(861, 634);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Tag = "3";
            this.tabPage3.Text = "其它数据设置";
            // 
            // chkOpenItemNoExist
            // 
            this.chkOpenItemNoExist.AutoSize = true;
            this.chkOpenItemNoExist.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenItemNoExist.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkOpenItemNoExist.Location = new System.Drawing.Point(248, 264);
            this.chkOpenItemNoExist.Name = "chkOpenItemNoExist";
            this.chkOpenItemNoExist.Size = new System.Drawing.Size(180, 18);
            this.chkOpenItemNoExist.TabIndex = 470;
            this.chkOpenItemNoExist.Text = "开启商品不存在语音提示";
            this.chkOpenItemNoExist.UseVisualStyleBackColor = true;
            // 
            // chkOpenScanSuccessVoice
            // 
            this.chkOpenScanSuccessVoice.AutoSize = true;
            this.chkOpenScanSuccessVoice.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenScanSuccessVoice.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkOpenScanSuccessVoice.Location = new System.Drawing.Point(53, 264);
            this.chkOpenScanSuccessVoice.Name = "chkOpenScanSuccessVoice";
            this.chkOpenScanSuccessVoice.Size = new System.Drawing.Size(166, 18);
            this.chkOpenScanSuccessVoice.TabIndex = 469;
            this.chkOpenScanSuccessVoice.Text = "开启扫码成功语音播报";
            this.chkOpenScanSuccessVoice.UseVisualStyleBackColor = true;
            // 
            // TxtPlayingTime
            // 
            this.TxtPlayingTime.Font = new System.Drawing.Font("宋体", 12F);
            this.TxtPlayingTime.Location = new System.Drawing.Point(297, 45);
            this.TxtPlayingTime.Maximum = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.TxtPlayingTime.Name = "TxtPlayingTime";
            this.TxtPlayingTime.Size = new System.Drawing.Size(71, 26);
            this.TxtPlayingTime.TabIndex = 468;
            this.TxtPlayingTime.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // txtPayPalyVoiceTime
            // 
            this.txtPayPalyVoiceTime.Font = new System.Drawing.Font("宋体", 12F);
            this.txtPayPalyVoiceTime.Location = new System.Drawing.Point(124, 44);
            this.txtPayPalyVoiceTime.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtPayPalyVoiceTime.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtPayPalyVoiceTime.Name = "txtPayPalyVoiceTime";
            this.txtPayPalyVoiceTime.ReadOnly = true;
            this.txtPayPalyVoiceTime.Size = new System.Drawing.Size(127, 26);
            this.txtPayPalyVoiceTime.TabIndex = 467;
            this.txtPayPalyVoiceTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label96
            // 
            this.label96.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label96.AutoSize = true;
            this.label96.Font = new System.Drawing.Font("黑体", 10F);
            this.label96.ForeColor = System.Drawing.Color.Black;
            this.label96.Location = new System.Drawing.Point(50, 83);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(70, 14);
            this.label96.TabIndex = 466;
            this.label96.Text = "语音设备:";
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbinputDevices
            // 
            this.cmbinputDevices.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cmbinputDevices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbinputDevices.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbinputDevices.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbinputDevices.FormattingEnabled = true;
            this.cmbinputDevices.ItemHeight = 16;
            this.cmbinputDevices.Location = new System.Drawing.Point(124, 110);
            this.cmbinputDevices.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cmbinputDevices.Name = "cmbinputDevices";
            this.cmbinputDevices.Size = new System.Drawing.Size(282, 24);
            this.cmbinputDevices.TabIndex = 464;
            // 
            // label95
            // 
            this.label95.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label95.AutoSize = true;
            this.label95.Font = new System.Drawing.Font("黑体", 10F);
            this.label95.ForeColor = System.Drawing.Color.Black;
            this.label95.Location = new System.Drawing.Point(50, 119);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(70, 14);
            this.label95.TabIndex = 465;
            this.label95.Text = "语音设备:";
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label77
            // 
            this.label77.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("黑体", 10F);
            this.label77.ForeColor = System.Drawing.Color.Black;
            this.label77.Location = new System.Drawing.Point(50, 49);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(70, 14);
            this.label77.TabIndex = 463;
            this.label77.Text = "音量语速:";
            this.label77.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Font = new System.Drawing.Font("宋体", 12F);
            this.label92.Location = new System.Drawing.Point(373, 50);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(40, 16);
            this.label92.TabIndex = 461;
            this.label92.Text = "语速";
            // 
            // lblVoiceTips
            // 
            this.lblVoiceTips.AutoSize = true;
            this.lblVoiceTips.Font = new System.Drawing.Font("宋体", 12F);
            this.lblVoiceTips.Location = new System.Drawing.Point(257, 50);
            this.lblVoiceTips.Name = "lblVoiceTips";
            this.lblVoiceTips.Size = new System.Drawing.Size(40, 16);
            this.lblVoiceTips.TabIndex = 462;
            this.lblVoiceTips.Text = "音量";
            // 
            // ckPlayTipVoice
            // 
            this.ckPlayTipVoice.AutoSize = true;
            this.ckPlayTipVoice.Font = new System.Drawing.Font("黑体", 10F);
            this.ckPlayTipVoice.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.ckPlayTipVoice.Location = new System.Drawing.Point(438, 82);
            this.ckPlayTipVoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckPlayTipVoice.Name = "ckPlayTipVoice";
            this.ckPlayTipVoice.Size = new System.Drawing.Size(278, 18);
            this.ckPlayTipVoice.TabIndex = 458;
            this.ckPlayTipVoice.Text = "收款后语音提示:成功/失败(不播报金额)";
            this.ckPlayTipVoice.UseVisualStyleBackColor = true;
            this.ckPlayTipVoice.CheckedChanged += new System.EventHandler(this.ckPlayTipVoice_CheckedChanged);
            // 
            // ckShowWxZfbPayCode
            // 
            this.ckShowWxZfbPayCode.AutoSize = true;
            this.ckShowWxZfbPayCode.Font = new System.Drawing.Font("黑体", 10F);
            this.ckShowWxZfbPayCode.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.ckShowWxZfbPayCode.Location = new System.Drawing.Point(438, 47);
            this.ckShowWxZfbPayCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckShowWxZfbPayCode.Name = "ckShowWxZfbPayCode";
            this.ckShowWxZfbPayCode.Size = new System.Drawing.Size(180, 18);
            this.ckShowWxZfbPayCode.TabIndex = 457;
            this.ckShowWxZfbPayCode.Text = "收款前语音引导(请支付)";
            this.ckShowWxZfbPayCode.UseVisualStyleBackColor = true;
            // 
            // cbShowXJPayVoiceAmt
            // 
            this.cbShowXJPayVoiceAmt.AutoSize = true;
            this.cbShowXJPayVoiceAmt.Font = new System.Drawing.Font("黑体", 10F);
            this.cbShowXJPayVoiceAmt.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.cbShowXJPayVoiceAmt.Location = new System.Drawing.Point(438, 117);
            this.cbShowXJPayVoiceAmt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbShowXJPayVoiceAmt.Name = "cbShowXJPayVoiceAmt";
            this.cbShowXJPayVoiceAmt.Size = new System.Drawing.Size(138, 18);
            this.cbShowXJPayVoiceAmt.TabIndex = 455;
            this.cbShowXJPayVoiceAmt.Text = "现金收款语音提示";
            this.cbShowXJPayVoiceAmt.UseVisualStyleBackColor = true;
            // 
            // BtnDownVoice
            // 
            this.BtnDownVoice.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.main_button_blue;
            this.BtnDownVoice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BtnDownVoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnDownVoice.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.BtnDownVoice.ForeColor = System.Drawing.Color.White;
            this.BtnDownVoice.FunctionName = null;
            this.BtnDownVoice.Location = new System.Drawing.Point(590, 437);
            this.BtnDownVoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.BtnDownVoice.Name = "BtnDownVoice";
            this.BtnDownVoice.Size = new System.Drawing.Size(228, 42);
            this.BtnDownVoice.TabIndex = 454;
            this.BtnDownVoice.Text = "语音库下载";
            this.BtnDownVoice.UseVisualStyleBackColor = true;
            this.BtnDownVoice.Click += new System.EventHandler(this.BtnDownVoice_Click);
            // 
            // chkOpenSVCodePrint
            // 
            this.chkOpenSVCodePrint.AutoSize = true;
            this.chkOpenSVCodePrint.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenSVCodePrint.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkOpenSVCodePrint.Location = new System.Drawing.Point(439, 298);
            this.chkOpenSVCodePrint.Name = "chkOpenSVCodePrint";
            this.chkOpenSVCodePrint.Size = new System.Drawing.Size(166, 18);
            this.chkOpenSVCodePrint.TabIndex = 453;
            this.chkOpenSVCodePrint.Text = "开启扫码下单打印小票";
            this.chkOpenSVCodePrint.UseVisualStyleBackColor = true;
            this.chkOpenSVCodePrint.Visible = false;
            // 
            // chkOpenSVCodeForm
            // 
            this.chkOpenSVCodeForm.AutoSize = true;
            this.chkOpenSVCodeForm.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenSVCodeForm.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkOpenSVCodeForm.Location = new System.Drawing.Point(54, 298);
            this.chkOpenSVCodeForm.Name = "chkOpenSVCodeForm";
            this.chkOpenSVCodeForm.Size = new System.Drawing.Size(166, 18);
            this.chkOpenSVCodeForm.TabIndex = 452;
            this.chkOpenSVCodeForm.Text = "开启扫码下单弹框提示";
            this.chkOpenSVCodeForm.UseVisualStyleBackColor = true;
            this.chkOpenSVCodeForm.Visible = false;
            // 
            // chkOpenSVCodeVoice
            // 
            this.chkOpenSVCodeVoice.AutoSize = true;
            this.chkOpenSVCodeVoice.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenSVCodeVoice.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkOpenSVCodeVoice.Location = new System.Drawing.Point(249, 298);
            this.chkOpenSVCodeVoice.Name = "chkOpenSVCodeVoice";
            this.chkOpenSVCodeVoice.Size = new System.Drawing.Size(166, 18);
            this.chkOpenSVCodeVoice.TabIndex = 451;
            this.chkOpenSVCodeVoice.Text = "开启扫码下单语音播报";
            this.chkOpenSVCodeVoice.UseVisualStyleBackColor = true;
            this.chkOpenSVCodeVoice.Visible = false;
            // 
            // cmbWMPlayNum
            // 
            this.cmbWMPlayNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWMPlayNum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbWMPlayNum.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbWMPlayNum.FormattingEnabled = true;
            this.cmbWMPlayNum.ItemHeight = 16;
            this.cmbWMPlayNum.Location = new System.Drawing.Point(297, 189);
            this.cmbWMPlayNum.Name = "cmbWMPlayNum";
            this.cmbWMPlayNum.Size = new System.Drawing.Size(109, 24);
            this.cmbWMPlayNum.TabIndex = 450;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("黑体", 10F);
            this.label35.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label35.Location = new System.Drawing.Point(50, 181);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(217, 28);
            this.label35.TabIndex = 449;
            this.label35.Text = "外卖语音播报次数\r\n(小程序/微店/美团/饿了么/餐道)";
            // 
            // chkOpenMainBtnVoice
            // 
            this.chkOpenMainBtnVoice.AutoSize = true;
            this.chkOpenMainBtnVoice.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenMainBtnVoice.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkOpenMainBtnVoice.Location = new System.Drawing.Point(248, 228);
            this.chkOpenMainBtnVoice.Name = "chkOpenMainBtnVoice";
            this.chkOpenMainBtnVoice.Size = new System.Drawing.Size(166, 18);
            this.chkOpenMainBtnVoice.TabIndex = 446;
            this.chkOpenMainBtnVoice.Text = "开启功能按钮语音播报";
            this.chkOpenMainBtnVoice.UseVisualStyleBackColor = true;
            // 
            // chkCloseScodeBVoice
            // 
            this.chkCloseScodeBVoice.AutoSize = true;
            this.chkCloseScodeBVoice.Font = new System.Drawing.Font("黑体", 10F);
            this.chkCloseScodeBVoice.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkCloseScodeBVoice.Location = new System.Drawing.Point(53, 228);
            this.chkCloseScodeBVoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCloseScodeBVoice.Name = "chkCloseScodeBVoice";
            this.chkCloseScodeBVoice.Size = new System.Drawing.Size(166, 18);
            this.chkCloseScodeBVoice.TabIndex = 445;
            this.chkCloseScodeBVoice.Text = "关闭扫码商品播报语音";
            this.chkCloseScodeBVoice.UseVisualStyleBackColor = true;
            // 
            // chkOpenAIVoice
            // 
            this.chkOpenAIVoice.AutoSize = true;
            this.chkOpenAIVoice.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenAIVoice.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkOpenAIVoice.Location = new System.Drawing.Point(53, 152);
            this.chkOpenAIVoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenAIVoice.Name = "chkOpenAIVoice";
            this.chkOpenAIVoice.Size = new System.Drawing.Size(138, 18);
            this.chkOpenAIVoice.TabIndex = 425;
            this.chkOpenAIVoice.Text = "开启商品语音播报";
            this.chkOpenAIVoice.UseVisualStyleBackColor = true;
            this.chkOpenAIVoice.Click += new System.EventHandler(this.chkOpenAIVoice_Click);
            // 
            // cmbVoiceSex
            // 
            this.cmbVoiceSex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoiceSex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbVoiceSex.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbVoiceSex.FormattingEnabled = true;
            this.cmbVoiceSex.ItemHeight = 16;
            this.cmbVoiceSex.Location = new System.Drawing.Point(438, 189);
            this.cmbVoiceSex.Name = "cmbVoiceSex";
            this.cmbVoiceSex.Size = new System.Drawing.Size(109, 24);
            this.cmbVoiceSex.TabIndex = 429;
            this.cmbVoiceSex.Visible = false;
            // 
            // cmbWinVoiceSelectType
            // 
            this.cmbWinVoiceSelectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWinVoiceSelectType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbWinVoiceSelectType.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbWinVoiceSelectType.FormattingEnabled = true;
            this.cmbWinVoiceSelectType.ItemHeight = 16;
            this.cmbWinVoiceSelectType.Location = new System.Drawing.Point(124, 78);
            this.cmbWinVoiceSelectType.Name = "cmbWinVoiceSelectType";
            this.cmbWinVoiceSelectType.Size = new System.Drawing.Size(282, 24);
            this.cmbWinVoiceSelectType.TabIndex = 428;
            // 
            // cmbVoiceType
            // 
            this.cmbVoiceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVoiceType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbVoiceType.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbVoiceType.FormattingEnabled = true;
            this.cmbVoiceType.ItemHeight = 16;
            this.cmbVoiceType.Location = new System.Drawing.Point(205, 148);
            this.cmbVoiceType.Name = "cmbVoiceType";
            this.cmbVoiceType.Size = new System.Drawing.Size(201, 24);
            this.cmbVoiceType.TabIndex = 426;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(14, 5);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(102, 21);
            this.label26.TabIndex = 424;
            this.label26.Text = "语音设置";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(368, 642);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(317, 12);
            this.label11.TabIndex = 414;
            this.label11.Text = "(勾选,当退出系统时自动迁移该时间前的数据，默认3个月)";
            this.label11.Visible = false;
            // 
            // chkIsOpenDataTransfer
            // 
            this.chkIsOpenDataTransfer.AutoSize = true;
            this.chkIsOpenDataTransfer.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsOpenDataTransfer.Font = new System.Drawing.Font("黑体", 10F);
            this.chkIsOpenDataTransfer.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkIsOpenDataTransfer.Location = new System.Drawing.Point(74, 639);
            this.chkIsOpenDataTransfer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkIsOpenDataTransfer.Name = "chkIsOpenDataTransfer";
            this.chkIsOpenDataTransfer.Size = new System.Drawing.Size(138, 18);
            this.chkIsOpenDataTransfer.TabIndex = 413;
            this.chkIsOpenDataTransfer.Text = "开启自动迁移数据";
            this.chkIsOpenDataTransfer.UseVisualStyleBackColor = true;
            this.chkIsOpenDataTransfer.Visible = false;
            // 
            // txtTransferDatetime
            // 
            this.txtTransferDatetime.Font = new System.Drawing.Font("宋体", 12F);
            this.txtTransferDatetime.Location = new System.Drawing.Point(251, 635);
            this.txtTransferDatetime.MaxLength = 2;
            this.txtTransferDatetime.Name = "txtTransferDatetime";
            this.txtTransferDatetime.Size = new System.Drawing.Size(43, 26);
            this.txtTransferDatetime.TabIndex = 415;
            this.txtTransferDatetime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTransferDatetime.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("黑体", 10F);
            this.label17.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label17.Location = new System.Drawing.Point(300, 641);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(63, 14);
            this.label17.TabIndex = 417;
            this.label17.Text = "月前数据";
            this.label17.Visible = false;
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label79.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.label79.Location = new System.Drawing.Point(21, 603);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(102, 21);
            this.label79.TabIndex = 422;
            this.label79.Text = "数据迁移";
            this.label79.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("黑体", 10F);
            this.label16.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label16.Location = new System.Drawing.Point(224, 641);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(21, 14);
            this.label16.TabIndex = 416;
            this.label16.Text = "第";
            this.label16.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(219, 668);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(281, 12);
            this.label18.TabIndex = 419;
            this.label18.Text = "(勾选,迁移数据时同时迁移商品数据，类别数据等）";
            this.label18.Visible = false;
            // 
            // ckbIsTransPublicData
            // 
            this.ckbIsTransPublicData.AutoSize = true;
            this.ckbIsTransPublicData.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbIsTransPublicData.Font = new System.Drawing.Font("黑体", 10F);
            this.ckbIsTransPublicData.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.ckbIsTransPublicData.Location = new System.Drawing.Point(74, 665);
            this.ckbIsTransPublicData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbIsTransPublicData.Name = "ckbIsTransPublicData";
            this.ckbIsTransPublicData.Size = new System.Drawing.Size(138, 18);
            this.ckbIsTransPublicData.TabIndex = 418;
            this.ckbIsTransPublicData.Text = "是否迁移公共数据";
            this.ckbIsTransPublicData.UseVisualStyleBackColor = true;
            this.ckbIsTransPublicData.Visible = false;
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Font = new System.Drawing.Font("宋体", 11F);
            this.label67.ForeColor = System.Drawing.Color.Red;
            this.label67.Location = new System.Drawing.Point(1065, 477);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(324, 15);
            this.label67.TabIndex = 124;
            this.label67.Text = "(勾选,取重界面修改价格时,同步更新商品资料)";
            this.label67.Visible = false;
            // 
            // chkPayOpenVoice
            // 
            this.chkPayOpenVoice.AutoSize = true;
            this.chkPayOpenVoice.Font = new System.Drawing.Font("黑体", 10F);
            this.chkPayOpenVoice.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkPayOpenVoice.Location = new System.Drawing.Point(438, 152);
            this.chkPayOpenVoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPayOpenVoice.Name = "chkPayOpenVoice";
            this.chkPayOpenVoice.Size = new System.Drawing.Size(166, 18);
            this.chkPayOpenVoice.TabIndex = 113;
            this.chkPayOpenVoice.Text = "移动支付收款语音提示";
            this.chkPayOpenVoice.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.main_button_blue;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSave.ForeColor = System.Drawing.Color.White;
            this.btnSave.FunctionName = null;
            this.btnSave.Location = new System.Drawing.Point(347, 437);
            this.btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(228, 42);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(240, 247, 255);
            this.tabPage6.Controls.Add(this.chkExcludePYCodeSelect);
            this.tabPage6.Controls.Add(this.label98);
            this.tabPage6.Controls.Add(this.MatchLength);
            this.tabPage6.Controls.Add(this.ckbBatchMandatory);
            this.tabPage6.Controls.Add(this.label80);
            this.tabPage6.Controls.Add(this.ckbBatchOpenWin);
            this.tabPage6.Controls.Add(this.label27);
            this.tabPage6.Controls.Add(this.chkRPrintOrderDReturnItem);
            this.tabPage6.Controls.Add(this.label44);
            this.tabPage6.Controls.Add(this.chkOpenOnlineReturn);
            this.tabPage6.Controls.Add(this.label38);
            this.tabPage6.Controls.Add(this.label69);
            this.tabPage6.Controls.Add(this.label10);
            this.tabPage6.Controls.Add(this.label97);
            this.tabPage6.Controls.Add(this.label9);
            this.tabPage6.Controls.Add(this.txtBillDay);
            this.tabPage6.Controls.Add(this.txtBillQty);
            this.tabPage6.Controls.Add(this.label13);
            this.tabPage6.Controls.Add(this.label12);
            this.tabPage6.Controls.Add(this.groupBox1);
            this.tabPage6.Controls.Add(this.txtOverstepRemind);
            this.tabPage6.Controls.Add(this.label4);
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.cmbBaseIsPriceCustom);
            this.tabPage6.Controls.Add(this.label71);
            this.tabPage6.Controls.Add(this.label54);
            this.tabPage6.Controls.Add(this.label31);
            this.tabPage6.Controls.Add(this.label78);
            this.tabPage6.Controls.Add(this.CmbAccurateQueryItem);
            this.tabPage6.Controls.Add(this.btnSaveOther);
            this.tabPage6.Font = new System.Drawing.Font("黑体", 12F);
            this.tabPage6.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.tabPage6.Location = new System.Drawing.Point(4, 64);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(861, 634);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Tag = "6";
            this.tabPage6.Text = "其它数据设置2";
            // 
            // chkExcludePYCodeSelect
            // 
            this.chkExcludePYCodeSelect.AutoSize = true;
            this.chkExcludePYCodeSelect.Font = new System.Drawing.Font("黑体", 10F);
            this.chkExcludePYCodeSelect.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkExcludePYCodeSelect.Location = new System.Drawing.Point(474, 60);
            this.chkExcludePYCodeSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkExcludePYCodeSelect.Name = "chkExcludePYCodeSelect";
            this.chkExcludePYCodeSelect.Size = new System.Drawing.Size(236, 18);
            this.chkExcludePYCodeSelect.TabIndex = 466;
            this.chkExcludePYCodeSelect.Text = "非触屏版排除拼音码首次精准匹配";
            this.chkExcludePYCodeSelect.UseVisualStyleBackColor = true;
            this.chkExcludePYCodeSelect.Visible = false;
            // 
            // label98
            // 
            this.label98.AutoSize = true;
            this.label98.Font = new System.Drawing.Font("黑体", 10F);
            this.label98.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label98.Location = new System.Drawing.Point(708, 92);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(77, 14);
            this.label98.TabIndex = 465;
            this.label98.Text = "位字符匹配";
            // 
            // MatchLength
            // 
            this.MatchLength.Location = new System.Drawing.Point(663, 87);
            this.MatchLength.Maximum = new decimal(new int[] {
            13,
            0,
            0,
            0});
            this.MatchLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.MatchLength.Name = "MatchLength";
            this.MatchLength.ReadOnly = true;
            this.MatchLength.Size = new System.Drawing.Size(42, 26);
            this.MatchLength.TabIndex = 464;
            this.MatchLength.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // ckbBatchMandatory
            // 
            this.ckbBatchMandatory.AutoSize = true;
            this.ckbBatchMandatory.Font = new System.Drawing.Font("黑体", 10F);
            this.ckbBatchMandatory.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.ckbBatchMandatory.Location = new System.Drawing.Point(638, 33);
            this.ckbBatchMandatory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbBatchMandatory.Name = "ckbBatchMandatory";
            this.ckbBatchMandatory.Size = new System.Drawing.Size(208, 18);
            this.ckbBatchMandatory.TabIndex = 462;
            this.ckbBatchMandatory.Text = "批次商品必选批次才允许销售";
            this.ckbBatchMandatory.UseVisualStyleBackColor = true;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label80.ForeColor = System.Drawing.Color.Black;
            this.label80.Location = new System.Drawing.Point(467, 5);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(102, 21);
            this.label80.TabIndex = 463;
            this.label80.Text = "批次商品";
            // 
            // ckbBatchOpenWin
            // 
            this.ckbBatchOpenWin.AutoSize = true;
            this.ckbBatchOpenWin.Font = new System.Drawing.Font("黑体", 10F);
            this.ckbBatchOpenWin.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.ckbBatchOpenWin.Location = new System.Drawing.Point(474, 33);
            this.ckbBatchOpenWin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbBatchOpenWin.Name = "ckbBatchOpenWin";
            this.ckbBatchOpenWin.Size = new System.Drawing.Size(152, 18);
            this.ckbBatchOpenWin.TabIndex = 461;
            this.ckbBatchOpenWin.Text = "批次商品扫码后弹窗";
            this.ckbBatchOpenWin.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("黑体", 9F);
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Location = new System.Drawing.Point(360, 610);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(221, 12);
            this.label27.TabIndex = 460;
            this.label27.Text = "(备注:只支持本机订单,不支持联网订单)";
            // 
            // chkRPrintOrderDReturnItem
            // 
            this.chkRPrintOrderDReturnItem.AutoSize = true;
            this.chkRPrintOrderDReturnItem.Font = new System.Drawing.Font("黑体", 10F);
            this.chkRPrintOrderDReturnItem.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkRPrintOrderDReturnItem.Location = new System.Drawing.Point(167, 607);
            this.chkRPrintOrderDReturnItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRPrintOrderDReturnItem.Name = "chkRPrintOrderDReturnItem";
            this.chkRPrintOrderDReturnItem.Size = new System.Drawing.Size(194, 18);
            this.chkRPrintOrderDReturnItem.TabIndex = 459;
            this.chkRPrintOrderDReturnItem.Text = "开启重印原单排除已退商品";
            this.chkRPrintOrderDReturnItem.UseVisualStyleBackColor = true;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("黑体", 9F);
            this.label44.ForeColor = System.Drawing.Color.Red;
            this.label44.Location = new System.Drawing.Point(186, 502);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(395, 12);
            this.label44.TabIndex = 458;
            this.label44.Text = "(备注:支持多台收银机退货，保存成功后重新进入所有单据界面即可生效)";
            // 
            // chkOpenOnlineReturn
            // 
            this.chkOpenOnlineReturn.AutoSize = true;
            this.chkOpenOnlineReturn.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOpenOnlineReturn.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenOnlineReturn.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkOpenOnlineReturn.Location = new System.Drawing.Point(71, 498);
            this.chkOpenOnlineReturn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenOnlineReturn.Name = "chkOpenOnlineReturn";
            this.chkOpenOnlineReturn.Size = new System.Drawing.Size(110, 18);
            this.chkOpenOnlineReturn.TabIndex = 457;
            this.chkOpenOnlineReturn.Text = "开启在线退货";
            this.chkOpenOnlineReturn.UseVisualStyleBackColor = true;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("黑体", 10F);
            this.label38.ForeColor = System.Drawing.Color.Red;
            this.label38.Location = new System.Drawing.Point(62, 584);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(413, 14);
            this.label38.TabIndex = 455;
            this.label38.Text = "(交班,充值,次卡,日结只支持限制查询天数,不支持限制查询数量)";
            this.label38.Visible = false;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label69.ForeColor = System.Drawing.Color.Black;
            this.label69.Location = new System.Drawing.Point(14, 471);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(102, 21);
            this.label69.TabIndex = 456;
            this.label69.Text = "所有单据";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("黑体", 9F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label10.Location = new System.Drawing.Point(247, 530);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(401, 12);
            this.label10.TabIndex = 454;
            this.label10.Text = "(0不限制天数，其它数字即代表可查询天数,例1就是可查询1天之内的数据)";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("黑体", 10F);
            this.label97.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label97.Location = new System.Drawing.Point(539, 92);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(119, 14);
            this.label97.TabIndex = 452;
            this.label97.Text = "模糊查询商品末尾";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("黑体", 10F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label9.Location = new System.Drawing.Point(73, 529);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 14);
            this.label9.TabIndex = 452;
            this.label9.Text = "限制查询天数";
            // 
            // txtBillDay
            // 
            this.txtBillDay.Font = new System.Drawing.Font("宋体", 12F);
            this.txtBillDay.Location = new System.Drawing.Point(167, 522);
            this.txtBillDay.Name = "txtBillDay";
            this.txtBillDay.Size = new System.Drawing.Size(75, 26);
            this.txtBillDay.TabIndex = 453;
            this.txtBillDay.Text = "0";
            // 
            // txtBillQty
            // 
            this.txtBillQty.Font = new System.Drawing.Font("宋体", 12F);
            this.txtBillQty.Location = new System.Drawing.Point(167, 554);
            this.txtBillQty.Name = "txtBillQty";
            this.txtBillQty.Size = new System.Drawing.Size(75, 26);
            this.txtBillQty.TabIndex = 450;
            this.txtBillQty.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("黑体", 9F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label13.Location = new System.Drawing.Point(247, 561);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(251, 12);
            this.label13.TabIndex = 451;
            this.label13.Text = "(0查询所有数据，其它数字即代表可查询个数)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("黑体", 10F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.label12.Location = new System.Drawing.Point(3, 559);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(161, 14);
            this.label12.TabIndex = 449;
            this.label12.Text = "显示所有单据可查询数量";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label75);
            this.groupBox1.Controls.Add(this.chkAllowZeroItem);
            this.groupBox1.Controls.Add(this.label34);
            this.groupBox1.Controls.Add(this.chkNoWeightModifyDecQty);
            this.groupBox1.Controls.Add(this.chkOpenSalesPrintItemQty);
            this.groupBox1.Controls.Add(this.chkOpenCountItemFrame);
            this.groupBox1.Controls.Add(this.label91);
            this.groupBox1.Controls.Add(this.ckbfreeLogin);
            this.groupBox1.Controls.Add(this.ckbNdisAlChangePrice);
            this.groupBox1.Controls.Add(this.chkPayShowRemarkList);
            this.groupBox1.Controls.Add(this.chkAutomaticPrintAppPF);
            this.groupBox1.Controls.Add(this.label61);
            this.groupBox1.Controls.Add(this.chkOpenWeight);
            this.groupBox1.Controls.Add(this.chkPrintAmtQRCode);
            this.groupBox1.Controls.Add(this.label81);
            this.groupBox1.Controls.Add(this.chkCheckAfterClearTable);
            this.groupBox1.Controls.Add(this.chkTimeItemVoiceRemind);
            this.groupBox1.Controls.Add(this.chkOpenMqBQPrintVoice);
            this.groupBox1.Controls.Add(this.chkIsShowUpdateQty);
            this.groupBox1.Controls.Add(this.label64);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label63);
            this.groupBox1.Controls.Add(this.chkBaseNotReturned);
            this.groupBox1.Controls.Add(this.chkOpenSalesAmtNoCeiling);
            this.groupBox1.Controls.Add(this.chkFreshJoinShopWeight);
            this.groupBox1.Controls.Add(this.chkOpenReprintSalesdoc);
            this.groupBox1.Controls.Add(this.chkHOAllowSuspend);
            this.groupBox1.Controls.Add(this.chkBaseIsReturnBookkeeping);
            this.groupBox1.Controls.Add(this.chkChangeSystemTime);
            this.groupBox1.Controls.Add(this.label30);
            this.groupBox1.Controls.Add(this.lblTableSuspend);
            this.groupBox1.Controls.Add(this.cbDelSalesItem);
            this.groupBox1.Controls.Add(this.label65);
            this.groupBox1.Controls.Add(this.cbCursorStay);
            this.groupBox1.Controls.Add(this.chkTableSuspend);
            this.groupBox1.Controls.Add(this.label70);
            this.groupBox1.Location = new System.Drawing.Point(14, 115);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(832, 353);
            this.groupBox1.TabIndex = 442;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "其他基础参数";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label75.ForeColor = System.Drawing.Color.Red;
            this.label75.Location = new System.Drawing.Point(175, 323);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(197, 12);
            this.label75.TabIndex = 449;
            this.label75.Text = "勾选，商品价格为零允许加入购物车";
            // 
            // chkAllowZeroItem
            // 
            this.chkAllowZeroItem.AutoSize = true;
            this.chkAllowZeroItem.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAllowZeroItem.Font = new System.Drawing.Font("黑体", 10F);
            this.chkAllowZeroItem.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkAllowZeroItem.Location = new System.Drawing.Point(29, 320);
            this.chkAllowZeroItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAllowZeroItem.Name = "chkAllowZeroItem";
            this.chkAllowZeroItem.Size = new System.Drawing.Size(138, 18);
            this.chkAllowZeroItem.TabIndex = 448;
            this.chkAllowZeroItem.Text = "允许售卖零元商品";
            this.chkAllowZeroItem.UseVisualStyleBackColor = true;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label34.ForeColor = System.Drawing.Color.Red;
            this.label34.Location = new System.Drawing.Point(173, 297);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(245, 12);
            this.label34.TabIndex = 447;
            this.label34.Text = "勾选，非称重商品购物车数量允许修改为小数";
            // 
            // chkNoWeightModifyDecQty
            // 
            this.chkNoWeightModifyDecQty.AutoSize = true;
            this.chkNoWeightModifyDecQty.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkNoWeightModifyDecQty.Font = new System.Drawing.Font("黑体", 10F);
            this.chkNoWeightModifyDecQty.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkNoWeightModifyDecQty.Location = new System.Drawing.Point(15, 294);
            this.chkNoWeightModifyDecQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkNoWeightModifyDecQty.Name = "chkNoWeightModifyDecQty";
            this.chkNoWeightModifyDecQty.Size = new System.Drawing.Size(152, 18);
            this.chkNoWeightModifyDecQty.TabIndex = 446;
            this.chkNoWeightModifyDecQty.Text = "非称重商品修改小数";
            this.chkNoWeightModifyDecQty.UseVisualStyleBackColor = true;
            // 
            // chkOpenSalesPrintItemQty
            // 
            this.chkOpenSalesPrintItemQty.AutoSize = true;
            this.chkOpenSalesPrintItemQty.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOpenSalesPrintItemQty.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenSalesPrintItemQty.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkOpenSalesPrintItemQty.Location = new System.Drawing.Point(496, 321);
            this.chkOpenSalesPrintItemQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenSalesPrintItemQty.Name = "chkOpenSalesPrintItemQty";
            this.chkOpenSalesPrintItemQty.Size = new System.Drawing.Size(250, 18);
            this.chkOpenSalesPrintItemQty.TabIndex = 445;
            this.chkOpenSalesPrintItemQty.Text = "开启销售标签根据商品数量打印张数";
            this.chkOpenSalesPrintItemQty.UseVisualStyleBackColor = true;
            // 
            // chkOpenCountItemFrame
            // 
            this.chkOpenCountItemFrame.AutoSize = true;
            this.chkOpenCountItemFrame.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOpenCountItemFrame.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenCountItemFrame.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkOpenCountItemFrame.Location = new System.Drawing.Point(375, 189);
            this.chkOpenCountItemFrame.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenCountItemFrame.Name = "chkOpenCountItemFrame";
            this.chkOpenCountItemFrame.Size = new System.Drawing.Size(138, 18);
            this.chkOpenCountItemFrame.TabIndex = 442;
            this.chkOpenCountItemFrame.Text = "开启计数商品弹框";
            this.chkOpenCountItemFrame.UseVisualStyleBackColor = true;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("黑体", 9F);
            this.label91.ForeColor = System.Drawing.Color.Red;
            this.label91.Location = new System.Drawing.Point(516, 192);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(89, 12);
            this.label91.TabIndex = 443;
            this.label91.Text = "(触摸收银生效)";
            // 
            // ckbfreeLogin
            // 
            this.ckbfreeLogin.AutoSize = true;
            this.ckbfreeLogin.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbfreeLogin.Font = new System.Drawing.Font("黑体", 10F);
            this.ckbfreeLogin.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.ckbfreeLogin.Location = new System.Drawing.Point(43, 26);
            this.ckbfreeLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbfreeLogin.Name = "ckbfreeLogin";
            this.ckbfreeLogin.Size = new System.Drawing.Size(124, 18);
            this.ckbfreeLogin.TabIndex = 427;
            this.ckbfreeLogin.Text = "开启无密码登录";
            this.ckbfreeLogin.UseVisualStyleBackColor = true;
            this.ckbfreeLogin.Click += new System.EventHandler(this.ckbfreeLogin_Click);
            // 
            // ckbNdisAlChangePrice
            // 
            this.ckbNdisAlChangePrice.AutoSize = true;
            this.ckbNdisAlChangePrice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckbNdisAlChangePrice.Font = new System.Drawing.Font("黑体", 10F);
            this.ckbNdisAlChangePrice.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.ckbNdisAlChangePrice.Location = new System.Drawing.Point(15, 135);
            this.ckbNdisAlChangePrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbNdisAlChangePrice.Name = "ckbNdisAlChangePrice";
            this.ckbNdisAlChangePrice.Size = new System.Drawing.Size(152, 18);
            this.ckbNdisAlChangePrice.TabIndex = 441;
            this.ckbNdisAlChangePrice.Text = "非打折商品允许改价";
            this.ckbNdisAlChangePrice.UseVisualStyleBackColor = true;
            // 
            // chkPayShowRemarkList
            // 
            this.chkPayShowRemarkList.AutoSize = true;
            this.chkPayShowRemarkList.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPayShowRemarkList.Font = new System.Drawing.Font("黑体", 10F);
            this.chkPayShowRemarkList.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkPayShowRemarkList.Location = new System.Drawing.Point(579, 215);
            this.chkPayShowRemarkList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPayShowRemarkList.Name = "chkPayShowRemarkList";
            this.chkPayShowRemarkList.Size = new System.Drawing.Size(166, 18);
            this.chkPayShowRemarkList.TabIndex = 345;
            this.chkPayShowRemarkList.Text = "收银显示默认备注列表";
            this.chkPayShowRemarkList.UseVisualStyleBackColor = true;
            this.chkPayShowRemarkList.Visible = false;
            // 
            // chkAutomaticPrintAppPF
            // 
            this.chkAutomaticPrintAppPF.AutoSize = true;
            this.chkAutomaticPrintAppPF.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkAutomaticPrintAppPF.Font = new System.Drawing.Font("黑体", 10F);
            this.chkAutomaticPrintAppPF.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkAutomaticPrintAppPF.Location = new System.Drawing.Point(15, 189);
            this.chkAutomaticPrintAppPF.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAutomaticPrintAppPF.Name = "chkAutomaticPrintAppPF";
            this.chkAutomaticPrintAppPF.Size = new System.Drawing.Size(152, 18);
            this.chkAutomaticPrintAppPF.TabIndex = 336;
            this.chkAutomaticPrintAppPF.Text = "自动打印手机批发单";
            this.chkAutomaticPrintAppPF.UseVisualStyleBackColor = true;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("黑体", 9F);
            this.label61.ForeColor = System.Drawing.Color.Red;
            this.label61.Location = new System.Drawing.Point(170, 192);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(215, 12);
            this.label61.TabIndex = 337;
            this.label61.Text = "(备注:手机收银后电脑自动打印批发单)";
            // 
            // chkOpenWeight
            // 
            this.chkOpenWeight.AutoSize = true;
            this.chkOpenWeight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOpenWeight.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenWeight.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkOpenWeight.Location = new System.Drawing.Point(57, 215);
            this.chkOpenWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenWeight.Name = "chkOpenWeight";
            this.chkOpenWeight.Size = new System.Drawing.Size(110, 18);
            this.chkOpenWeight.TabIndex = 340;
            this.chkOpenWeight.Text = "开启称重模式";
            this.chkOpenWeight.UseVisualStyleBackColor = true;
            // 
            // chkPrintAmtQRCode
            // 
            this.chkPrintAmtQRCode.AutoSize = true;
            this.chkPrintAmtQRCode.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPrintAmtQRCode.Font = new System.Drawing.Font("黑体", 10F);
            this.chkPrintAmtQRCode.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkPrintAmtQRCode.Location = new System.Drawing.Point(57, 110);
            this.chkPrintAmtQRCode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkPrintAmtQRCode.Name = "chkPrintAmtQRCode";
            this.chkPrintAmtQRCode.Size = new System.Drawing.Size(110, 18);
            this.chkPrintAmtQRCode.TabIndex = 341;
            this.chkPrintAmtQRCode.Text = "打印金额标签";
            this.chkPrintAmtQRCode.UseVisualStyleBackColor = true;
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Font = new System.Drawing.Font("黑体", 9F);
            this.label81.ForeColor = System.Drawing.Color.Red;
            this.label81.Location = new System.Drawing.Point(170, 218);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(293, 12);
            this.label81.TabIndex = 437;
            this.label81.Text = "(商品进货、调货、报损、盘点(适合单台收银机)称重)";
            // 
            // chkCheckAfterClearTable
            // 
            this.chkCheckAfterClearTable.AutoSize = true;
            this.chkCheckAfterClearTable.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCheckAfterClearTable.Font = new System.Drawing.Font("黑体", 10F);
            this.chkCheckAfterClearTable.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkCheckAfterClearTable.Location = new System.Drawing.Point(650, 268);
            this.chkCheckAfterClearTable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCheckAfterClearTable.Name = "chkCheckAfterClearTable";
            this.chkCheckAfterClearTable.Size = new System.Drawing.Size(96, 18);
            this.chkCheckAfterClearTable.TabIndex = 342;
            this.chkCheckAfterClearTable.Text = "结账后清台";
            this.chkCheckAfterClearTable.UseVisualStyleBackColor = true;
            // 
            // chkTimeItemVoiceRemind
            // 
            this.chkTimeItemVoiceRemind.AutoSize = true;
            this.chkTimeItemVoiceRemind.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTimeItemVoiceRemind.Font = new System.Drawing.Font("黑体", 10F);
            this.chkTimeItemVoiceRemind.ForeColor = System.Drawing.Color.FromArgb(5, 22, 21);
            this.chkTimeItemVoiceRemind.Location = new System.Drawing.Point(552, 294);
            this.chkTimeItemVoiceRemind.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkTimeItemVoiceRemind.Name = "chkTimeItemVoiceRemind";
            this.chkTimeItemVoiceRemind.Size = new System.Drawing.Size(194, 18);
            this.chkTimeItemVoiceRemind.TabIndex = 343;
            this.chkTimeItemVoiceRemind.Text = "服务行业计时商品到钟提醒";
            this.chkTimeItemVoiceRemind.UseVisualStyleBackColor = true;
        }
    }
}
