/*
 * Sets fonts, positions, texts and event handlers for settings controls, and fills the
 * data-service, advertising and AI tab pages.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class FrmBasicSettingUI : BaseForm
    {
        /// <summary>
        /// The controls must already exist when this is called, because it only sets properties on
        /// existing fields.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.chkOpenMqBQPrintVoice.AutoSize = true;
            this.chkOpenMqBQPrintVoice.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOpenMqBQPrintVoice.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenMqBQPrintVoice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkOpenMqBQPrintVoice.Location = new System.Drawing.Point(319, 26);
            this.chkOpenMqBQPrintVoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenMqBQPrintVoice.Name = "chkOpenMqBQPrintVoice";
            this.chkOpenMqBQPrintVoice.Size = new System.Drawing.Size(194, 18);
            this.chkOpenMqBQPrintVoice.TabIndex = 346;
            this.chkOpenMqBQPrintVoice.Text = "开启标签推送打印语音播报";
            this.chkOpenMqBQPrintVoice.UseVisualStyleBackColor = true;
            // 
            // chkIsShowUpdateQty
            // 
            this.chkIsShowUpdateQty.AutoSize = true;
            this.chkIsShowUpdateQty.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkIsShowUpdateQty.Font = new System.Drawing.Font("黑体", 10F);
            this.chkIsShowUpdateQty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkIsShowUpdateQty.Location = new System.Drawing.Point(57, 268);
            this.chkIsShowUpdateQty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkIsShowUpdateQty.Name = "chkIsShowUpdateQty";
            this.chkIsShowUpdateQty.Size = new System.Drawing.Size(110, 18);
            this.chkIsShowUpdateQty.TabIndex = 347;
            this.chkIsShowUpdateQty.Text = "弹框修改数量";
            this.chkIsShowUpdateQty.UseVisualStyleBackColor = true;
            this.chkIsShowUpdateQty.Visible = false;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label64.ForeColor = System.Drawing.Color.Red;
            this.label64.Location = new System.Drawing.Point(515, 110);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(209, 12);
            this.label64.TabIndex = 434;
            this.label64.Text = "勾选，在前台显示重印上一销售单按钮";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.Red;
            this.label19.Location = new System.Drawing.Point(170, 271);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(245, 12);
            this.label19.TabIndex = 371;
            this.label19.Text = "(作用快餐奶茶、烘焙行业，计数商品不弹窗)";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label63.ForeColor = System.Drawing.Color.Red;
            this.label63.Location = new System.Drawing.Point(516, 165);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(185, 12);
            this.label63.TabIndex = 433;
            this.label63.Text = "勾选，挂单列表有记录，允许交班";
            // 
            // chkBaseNotReturned
            // 
            this.chkBaseNotReturned.AutoSize = true;
            this.chkBaseNotReturned.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBaseNotReturned.Font = new System.Drawing.Font("黑体", 10F);
            this.chkBaseNotReturned.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkBaseNotReturned.Location = new System.Drawing.Point(291, 52);
            this.chkBaseNotReturned.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaseNotReturned.Name = "chkBaseNotReturned";
            this.chkBaseNotReturned.Size = new System.Drawing.Size(222, 18);
            this.chkBaseNotReturned.TabIndex = 376;
            this.chkBaseNotReturned.Text = "包含优惠券订单只允许整单退货";
            this.chkBaseNotReturned.UseVisualStyleBackColor = true;
            // 
            // chkOpenSalesAmtNoCeiling
            // 
            this.chkOpenSalesAmtNoCeiling.AutoSize = true;
            this.chkOpenSalesAmtNoCeiling.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOpenSalesAmtNoCeiling.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenSalesAmtNoCeiling.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkOpenSalesAmtNoCeiling.Location = new System.Drawing.Point(43, 54);
            this.chkOpenSalesAmtNoCeiling.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenSalesAmtNoCeiling.Name = "chkOpenSalesAmtNoCeiling";
            this.chkOpenSalesAmtNoCeiling.Size = new System.Drawing.Size(124, 18);
            this.chkOpenSalesAmtNoCeiling.TabIndex = 430;
            this.chkOpenSalesAmtNoCeiling.Text = "销售金额无上限";
            this.chkOpenSalesAmtNoCeiling.UseVisualStyleBackColor = true;
            // 
            // chkFreshJoinShopWeight
            // 
            this.chkFreshJoinShopWeight.AutoSize = true;
            this.chkFreshJoinShopWeight.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkFreshJoinShopWeight.Font = new System.Drawing.Font("黑体", 10F);
            this.chkFreshJoinShopWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkFreshJoinShopWeight.Location = new System.Drawing.Point(467, 242);
            this.chkFreshJoinShopWeight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkFreshJoinShopWeight.Name = "chkFreshJoinShopWeight";
            this.chkFreshJoinShopWeight.Size = new System.Drawing.Size(278, 18);
            this.chkFreshJoinShopWeight.TabIndex = 377;
            this.chkFreshJoinShopWeight.Text = "生鲜版商品加入购物车读取称重区域重量";
            this.chkFreshJoinShopWeight.UseVisualStyleBackColor = true;
            // 
            // chkOpenReprintSalesdoc
            // 
            this.chkOpenReprintSalesdoc.AutoSize = true;
            this.chkOpenReprintSalesdoc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOpenReprintSalesdoc.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenReprintSalesdoc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkOpenReprintSalesdoc.Location = new System.Drawing.Point(361, 108);
            this.chkOpenReprintSalesdoc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenReprintSalesdoc.Name = "chkOpenReprintSalesdoc";
            this.chkOpenReprintSalesdoc.Size = new System.Drawing.Size(152, 18);
            this.chkOpenReprintSalesdoc.TabIndex = 429;
            this.chkOpenReprintSalesdoc.Text = "重印上一销售单按键";
            this.chkOpenReprintSalesdoc.UseVisualStyleBackColor = true;
            // 
            // chkHOAllowSuspend
            // 
            this.chkHOAllowSuspend.AutoSize = true;
            this.chkHOAllowSuspend.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkHOAllowSuspend.Font = new System.Drawing.Font("黑体", 10F);
            this.chkHOAllowSuspend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkHOAllowSuspend.Location = new System.Drawing.Point(389, 162);
            this.chkHOAllowSuspend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHOAllowSuspend.Name = "chkHOAllowSuspend";
            this.chkHOAllowSuspend.Size = new System.Drawing.Size(124, 18);
            this.chkHOAllowSuspend.TabIndex = 428;
            this.chkHOAllowSuspend.Text = "有挂单允许交班";
            this.chkHOAllowSuspend.UseVisualStyleBackColor = true;
            // 
            // chkBaseIsReturnBookkeeping
            // 
            this.chkBaseIsReturnBookkeeping.AutoSize = true;
            this.chkBaseIsReturnBookkeeping.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkBaseIsReturnBookkeeping.Font = new System.Drawing.Font("黑体", 10F);
            this.chkBaseIsReturnBookkeeping.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkBaseIsReturnBookkeeping.Location = new System.Drawing.Point(315, 134);
            this.chkBaseIsReturnBookkeeping.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkBaseIsReturnBookkeeping.Name = "chkBaseIsReturnBookkeeping";
            this.chkBaseIsReturnBookkeeping.Size = new System.Drawing.Size(201, 18);
            this.chkBaseIsReturnBookkeeping.TabIndex = 412;
            this.chkBaseIsReturnBookkeeping.Text = "自定义支付支持取消|退货单";
            this.chkBaseIsReturnBookkeeping.UseVisualStyleBackColor = true;
            // 
            // chkChangeSystemTime
            // 
            this.chkChangeSystemTime.AutoSize = true;
            this.chkChangeSystemTime.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkChangeSystemTime.Font = new System.Drawing.Font("黑体", 10F);
            this.chkChangeSystemTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkChangeSystemTime.Location = new System.Drawing.Point(29, 84);
            this.chkChangeSystemTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkChangeSystemTime.Name = "chkChangeSystemTime";
            this.chkChangeSystemTime.Size = new System.Drawing.Size(138, 18);
            this.chkChangeSystemTime.TabIndex = 425;
            this.chkChangeSystemTime.Text = "开启同步网络时间";
            this.chkChangeSystemTime.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.Location = new System.Drawing.Point(518, 137);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(227, 12);
            this.label30.TabIndex = 413;
            this.label30.Text = "(自定义支付系统记账方式,不作退款依据)";
            // 
            // lblTableSuspend
            // 
            this.lblTableSuspend.AutoSize = true;
            this.lblTableSuspend.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTableSuspend.ForeColor = System.Drawing.Color.Red;
            this.lblTableSuspend.Location = new System.Drawing.Point(170, 245);
            this.lblTableSuspend.Name = "lblTableSuspend";
            this.lblTableSuspend.Size = new System.Drawing.Size(101, 12);
            this.lblTableSuspend.TabIndex = 424;
            this.lblTableSuspend.Text = "(仅支持烘焙行业)";
            this.lblTableSuspend.Visible = false;
            // 
            // cbDelSalesItem
            // 
            this.cbDelSalesItem.AutoSize = true;
            this.cbDelSalesItem.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbDelSalesItem.Font = new System.Drawing.Font("黑体", 10F);
            this.cbDelSalesItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.cbDelSalesItem.Location = new System.Drawing.Point(361, 79);
            this.cbDelSalesItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbDelSalesItem.Name = "cbDelSalesItem";
            this.cbDelSalesItem.Size = new System.Drawing.Size(152, 18);
            this.cbDelSalesItem.TabIndex = 416;
            this.cbDelSalesItem.Text = "删除购物车列表提示";
            this.cbDelSalesItem.UseVisualStyleBackColor = true;
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label65.ForeColor = System.Drawing.Color.Red;
            this.label65.Location = new System.Drawing.Point(515, 82);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(251, 12);
            this.label65.TabIndex = 417;
            this.label65.Text = "(勾选，当删除购物车商品时,弹出确认对话框)";
            // 
            // cbCursorStay
            // 
            this.cbCursorStay.AutoSize = true;
            this.cbCursorStay.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cbCursorStay.Font = new System.Drawing.Font("黑体", 10F);
            this.cbCursorStay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.cbCursorStay.Location = new System.Drawing.Point(1, 163);
            this.cbCursorStay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbCursorStay.Name = "cbCursorStay";
            this.cbCursorStay.Size = new System.Drawing.Size(166, 18);
            this.cbCursorStay.TabIndex = 418;
            this.cbCursorStay.Text = "光标停留在无码文本框";
            this.cbCursorStay.UseVisualStyleBackColor = true;
            // 
            // chkTableSuspend
            // 
            this.chkTableSuspend.AutoSize = true;
            this.chkTableSuspend.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkTableSuspend.Font = new System.Drawing.Font("黑体", 10F);
            this.chkTableSuspend.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkTableSuspend.Location = new System.Drawing.Point(57, 242);
            this.chkTableSuspend.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkTableSuspend.Name = "chkTableSuspend";
            this.chkTableSuspend.Size = new System.Drawing.Size(110, 18);
            this.chkTableSuspend.TabIndex = 422;
            this.chkTableSuspend.Text = "开启桌台模式";
            this.chkTableSuspend.UseVisualStyleBackColor = true;
            this.chkTableSuspend.Visible = false;
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("黑体", 9F);
            this.label70.ForeColor = System.Drawing.Color.Red;
            this.label70.Location = new System.Drawing.Point(170, 166);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(101, 12);
            this.label70.TabIndex = 419;
            this.label70.Text = "(非触摸收银生效)";
            // 
            // txtOverstepRemind
            // 
            this.txtOverstepRemind.Font = new System.Drawing.Font("宋体", 12F);
            this.txtOverstepRemind.Location = new System.Drawing.Point(152, 25);
            this.txtOverstepRemind.Name = "txtOverstepRemind";
            this.txtOverstepRemind.Size = new System.Drawing.Size(75, 26);
            this.txtOverstepRemind.TabIndex = 440;
            this.txtOverstepRemind.Text = " 100";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("黑体", 10F);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label4.Location = new System.Drawing.Point(233, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(126, 14);
            this.label4.TabIndex = 439;
            this.label4.Text = "元时提示(0不提示)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("黑体", 10F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label2.Location = new System.Drawing.Point(46, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 14);
            this.label2.TabIndex = 438;
            this.label2.Text = "找零金额超过";
            // 
            // cmbBaseIsPriceCustom
            // 
            this.cmbBaseIsPriceCustom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaseIsPriceCustom.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbBaseIsPriceCustom.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbBaseIsPriceCustom.FormattingEnabled = true;
            this.cmbBaseIsPriceCustom.Location = new System.Drawing.Point(182, 56);
            this.cmbBaseIsPriceCustom.Name = "cmbBaseIsPriceCustom";
            this.cmbBaseIsPriceCustom.Size = new System.Drawing.Size(226, 24);
            this.cmbBaseIsPriceCustom.TabIndex = 420;
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("黑体", 10F);
            this.label71.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label71.Location = new System.Drawing.Point(60, 60);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(119, 14);
            this.label71.TabIndex = 421;
            this.label71.Text = "销售价格自定义：";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("黑体", 10F);
            this.label54.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label54.Location = new System.Drawing.Point(18, 90);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(161, 14);
            this.label54.TabIndex = 415;
            this.label54.Text = "前台扫描商品精准查询：";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.ForeColor = System.Drawing.Color.Red;
            this.label31.Location = new System.Drawing.Point(413, 92);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(119, 12);
            this.label31.TabIndex = 414;
            this.label31.Text = "(根据条码,货号搜索)";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label78.ForeColor = System.Drawing.Color.Black;
            this.label78.Location = new System.Drawing.Point(13, 5);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(56, 21);
            this.label78.TabIndex = 405;
            this.label78.Text = "其他";
            // 
            // CmbAccurateQueryItem
            // 
            this.CmbAccurateQueryItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbAccurateQueryItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CmbAccurateQueryItem.Font = new System.Drawing.Font("宋体", 12F);
            this.CmbAccurateQueryItem.FormattingEnabled = true;
            this.CmbAccurateQueryItem.ItemHeight = 16;
            this.CmbAccurateQueryItem.Location = new System.Drawing.Point(182, 86);
            this.CmbAccurateQueryItem.Name = "CmbAccurateQueryItem";
            this.CmbAccurateQueryItem.Size = new System.Drawing.Size(226, 24);
            this.CmbAccurateQueryItem.TabIndex = 426;
            // 
            // btnSaveOther
            // 
            this.btnSaveOther.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.main_button_blue;
            this.btnSaveOther.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveOther.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveOther.ForeColor = System.Drawing.Color.White;
            this.btnSaveOther.FunctionName = null;
            this.btnSaveOther.Location = new System.Drawing.Point(627, 587);
            this.btnSaveOther.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveOther.Name = "btnSaveOther";
            this.btnSaveOther.Size = new System.Drawing.Size(228, 42);
            this.btnSaveOther.TabIndex = 116;
            this.btnSaveOther.Text = "保存";
            this.btnSaveOther.UseVisualStyleBackColor = true;
            this.btnSaveOther.Click += new System.EventHandler(this.btnSaveOther_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage2.Controls.Add(this.chkCloseWebSocketUpdateData);
            this.tabPage2.Controls.Add(this.label53);
            this.tabPage2.Controls.Add(this.ckbReceiveData);
            this.tabPage2.Controls.Add(this.ckbIsUploadSalesData);
            this.tabPage2.Controls.Add(this.lblText);
            this.tabPage2.Controls.Add(this.lblTip);
            this.tabPage2.Controls.Add(this.chkserve);
            this.tabPage2.Controls.Add(this.lblText2);
            this.tabPage2.Controls.Add(this.lbltext1);
            this.tabPage2.Controls.Add(this.btnSaveData);
            this.tabPage2.Location = new System.Drawing.Point(4, 64);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(861, 634);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Tag = "2";
            this.tabPage2.Text = "数据服务设置";
            // 
            // chkCloseWebSocketUpdateData
            // 
            this.chkCloseWebSocketUpdateData.AutoSize = true;
            this.chkCloseWebSocketUpdateData.Font = new System.Drawing.Font("黑体", 10F);
            this.chkCloseWebSocketUpdateData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkCloseWebSocketUpdateData.Location = new System.Drawing.Point(24, 188);
            this.chkCloseWebSocketUpdateData.Name = "chkCloseWebSocketUpdateData";
            this.chkCloseWebSocketUpdateData.Size = new System.Drawing.Size(166, 18);
            this.chkCloseWebSocketUpdateData.TabIndex = 60;
            this.chkCloseWebSocketUpdateData.Text = "关闭云端实时更新数据";
            this.chkCloseWebSocketUpdateData.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label53.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label53.Location = new System.Drawing.Point(13, 6);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(102, 21);
            this.label53.TabIndex = 59;
            this.label53.Text = "数据服务";
            // 
            // ckbReceiveData
            // 
            this.ckbReceiveData.AutoSize = true;
            this.ckbReceiveData.Font = new System.Drawing.Font("黑体", 10F);
            this.ckbReceiveData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.ckbReceiveData.Location = new System.Drawing.Point(24, 151);
            this.ckbReceiveData.Name = "ckbReceiveData";
            this.ckbReceiveData.Size = new System.Drawing.Size(138, 18);
            this.ckbReceiveData.TabIndex = 6;
            this.ckbReceiveData.Text = "接收云端推送数据";
            this.ckbReceiveData.UseVisualStyleBackColor = true;
            this.ckbReceiveData.Visible = false;
            // 
            // ckbIsUploadSalesData
            // 
            this.ckbIsUploadSalesData.AutoSize = true;
            this.ckbIsUploadSalesData.Font = new System.Drawing.Font("黑体", 10F);
            this.ckbIsUploadSalesData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.ckbIsUploadSalesData.Location = new System.Drawing.Point(24, 114);
            this.ckbIsUploadSalesData.Name = "ckbIsUploadSalesData";
            this.ckbIsUploadSalesData.Size = new System.Drawing.Size(124, 18);
            this.ckbIsUploadSalesData.TabIndex = 5;
            this.ckbIsUploadSalesData.Text = "实时上传销售单";
            this.ckbIsUploadSalesData.UseVisualStyleBackColor = true;
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Font = new System.Drawing.Font("黑体", 10F);
            this.lblText.Location = new System.Drawing.Point(21, 44);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(91, 14);
            this.lblText.TabIndex = 0;
            this.lblText.Text = "本机当前IP：";
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.lblTip.Location = new System.Drawing.Point(111, 42);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(26, 16);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "IP";
            // 
            // chkserve
            // 
            this.chkserve.AutoSize = true;
            this.chkserve.Font = new System.Drawing.Font("黑体", 10F);
            this.chkserve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkserve.Location = new System.Drawing.Point(24, 76);
            this.chkserve.Name = "chkserve";
            this.chkserve.Size = new System.Drawing.Size(110, 18);
            this.chkserve.TabIndex = 2;
            this.chkserve.Text = "开启数据服务";
            this.chkserve.UseVisualStyleBackColor = true;
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Font = new System.Drawing.Font("黑体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.lblText2.Location = new System.Drawing.Point(127, 15);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(185, 12);
            this.lblText2.TabIndex = 4;
            this.lblText2.Text = "数据服务设置不需要重新启动程序";
            // 
            // btnSaveData
            // 
            this.btnSaveData.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.main_button_blue;
            this.btnSaveData.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveData.Font = new System.Drawing.Font("黑体", 12F, System.Drawing.FontStyle.Bold);
            this.btnSaveData.ForeColor = System.Drawing.Color.White;
            this.btnSaveData.FunctionName = null;
            this.btnSaveData.Location = new System.Drawing.Point(18, 231);
            this.btnSaveData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Size = new System.Drawing.Size(228, 42);
            this.btnSaveData.TabIndex = 8;
            this.btnSaveData.Text = "保存";
            this.btnSaveData.UseVisualStyleBackColor = true;
            this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage8.Controls.Add(this.groupBox11);
            this.tabPage8.Controls.Add(this.groupBox10);
            this.tabPage8.Controls.Add(this.groupBox9);
            this.tabPage8.Controls.Add(this.btnScreenAdsTunOffSave);
            this.tabPage8.Location = new System.Drawing.Point(4, 64);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage8.Size = new System.Drawing.Size(861, 634);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Tag = "8";
            this.tabPage8.Text = "广告设置";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.chkThisScreenPoster);
            this.groupBox11.Location = new System.Drawing.Point(14, 273);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(758, 80);
            this.groupBox11.TabIndex = 119;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "本地广告";
            // 
            // chkThisScreenPoster
            // 
            this.chkThisScreenPoster.AutoSize = true;
            this.chkThisScreenPoster.Font = new System.Drawing.Font("宋体", 12F);
            this.chkThisScreenPoster.Location = new System.Drawing.Point(34, 35);
            this.chkThisScreenPoster.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkThisScreenPoster.Name = "chkThisScreenPoster";
            this.chkThisScreenPoster.Size = new System.Drawing.Size(187, 20);
            this.chkThisScreenPoster.TabIndex = 111;
            this.chkThisScreenPoster.Text = "开启本地副屏广告设置";
            this.chkThisScreenPoster.UseVisualStyleBackColor = true;
            this.chkThisScreenPoster.Click += new System.EventHandler(this.chkThisScreenPoster_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.label76);
            this.groupBox10.Controls.Add(this.lblYunScreenPoster);
            this.groupBox10.Controls.Add(this.chkYunScreenPoster);
            this.groupBox10.Location = new System.Drawing.Point(14, 185);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(758, 80);
            this.groupBox10.TabIndex = 118;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "云端广告";
            // 
            // label76
            // 
            this.label76.AutoSize = true;
            this.label76.Font = new System.Drawing.Font("宋体", 11F);
            this.label76.ForeColor = System.Drawing.Color.Red;
            this.label76.Location = new System.Drawing.Point(28, 57);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(368, 15);
            this.label76.TabIndex = 135;
            this.label76.Text = "备注:云后台副屏广告更新后,重新登录收银端即可生效";
            // 
            // lblYunScreenPoster
            // 
            this.lblYunScreenPoster.AutoSize = true;
            this.lblYunScreenPoster.Font = new System.Drawing.Font("宋体", 12F);
            this.lblYunScreenPoster.ForeColor = System.Drawing.Color.Red;
            this.lblYunScreenPoster.Location = new System.Drawing.Point(436, 35);
            this.lblYunScreenPoster.Name = "lblYunScreenPoster";
            this.lblYunScreenPoster.Size = new System.Drawing.Size(0, 16);
            this.lblYunScreenPoster.TabIndex = 134;
            // 
            // chkYunScreenPoster
            // 
            this.chkYunScreenPoster.AutoSize = true;
            this.chkYunScreenPoster.Font = new System.Drawing.Font("宋体", 12F);
            this.chkYunScreenPoster.Location = new System.Drawing.Point(34, 31);
            this.chkYunScreenPoster.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkYunScreenPoster.Name = "chkYunScreenPoster";
            this.chkYunScreenPoster.Size = new System.Drawing.Size(203, 20);
            this.chkYunScreenPoster.TabIndex = 110;
            this.chkYunScreenPoster.Text = "开启云后台副屏广告设置";
            this.chkYunScreenPoster.UseVisualStyleBackColor = true;
            this.chkYunScreenPoster.Click += new System.EventHandler(this.chkYunScreenPoster_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label74);
            this.groupBox9.Controls.Add(this.label73);
            this.groupBox9.Controls.Add(this.btnSubmit);
            this.groupBox9.Controls.Add(this.label72);
            this.groupBox9.Controls.Add(this.chkScreenAdsTunOff);
            this.groupBox9.Font = new System.Drawing.Font("宋体", 9F);
            this.groupBox9.Location = new System.Drawing.Point(14, 13);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(758, 165);
            this.groupBox9.TabIndex = 110;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "星汇传媒广告";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("宋体", 11F);
            this.label74.ForeColor = System.Drawing.Color.Red;
            this.label74.Location = new System.Drawing.Point(255, 69);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(259, 15);
            this.label74.TabIndex = 134;
            this.label74.Text = "备注:不支持副屏为768*1366的收银机";
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("宋体", 11F);
            this.label73.ForeColor = System.Drawing.Color.Red;
            this.label73.Location = new System.Drawing.Point(255, 32);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(480, 30);
            this.label73.TabIndex = 133;
            this.label73.Text = "接入广告流程：首先勾选开启星汇传媒副屏广告设置,然后点击保存按钮\r\n---->最后点击提交广告位按钮" +
    "";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSubmit.BackColor = System.Drawing.Color.Transparent;
            this.btnSubmit.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.all_select;
            this.btnSubmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubmit.FlatAppearance.BorderSize = 0;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Font = new System.Drawing.Font("黑体", 12F);
            this.btnSubmit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(162)))), ((int)(((byte)(245)))));
            this.btnSubmit.FunctionName = null;
            this.btnSubmit.Location = new System.Drawing.Point(34, 69);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(120, 47);
            this.btnSubmit.TabIndex = 132;
            this.btnSubmit.Tag = "1";
            this.btnSubmit.Text = "提交广告位";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("宋体", 11F);
            this.label72.ForeColor = System.Drawing.Color.Red;
            this.label72.Location = new System.Drawing.Point(31, 134);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(451, 15);
            this.label72.TabIndex = 110;
            this.label72.Text = "备注:提交广告位后,建议收银机别登录其他账号,会影响广告播放量";
            // 
            // chkScreenAdsTunOff
            // 
            this.chkScreenAdsTunOff.AutoSize = true;
            this.chkScreenAdsTunOff.Font = new System.Drawing.Font("宋体", 10F);
            this.chkScreenAdsTunOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkScreenAdsTunOff.Location = new System.Drawing.Point(34, 32);
            this.chkScreenAdsTunOff.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkScreenAdsTunOff.Name = "chkScreenAdsTunOff";
            this.chkScreenAdsTunOff.Size = new System.Drawing.Size(194, 18);
            this.chkScreenAdsTunOff.TabIndex = 109;
            this.chkScreenAdsTunOff.Text = "开启星汇传媒副屏广告设置";
            this.chkScreenAdsTunOff.UseVisualStyleBackColor = true;
            this.chkScreenAdsTunOff.Click += new System.EventHandler(this.chkScreenAdsTunOff_Click);
            // 
            // btnScreenAdsTunOffSave
            // 
            this.btnScreenAdsTunOffSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnScreenAdsTunOffSave.FunctionName = null;
            this.btnScreenAdsTunOffSave.Location = new System.Drawing.Point(687, 372);
            this.btnScreenAdsTunOffSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnScreenAdsTunOffSave.Name = "btnScreenAdsTunOffSave";
            this.btnScreenAdsTunOffSave.Size = new System.Drawing.Size(85, 35);
            this.btnScreenAdsTunOffSave.TabIndex = 117;
            this.btnScreenAdsTunOffSave.Text = "保存";
            this.btnScreenAdsTunOffSave.UseVisualStyleBackColor = true;
            this.btnScreenAdsTunOffSave.Click += new System.EventHandler(this.btnScreenAdsTunOffSave_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(247)))), ((int)(((byte)(255)))));
            this.tabPage4.Controls.Add(this.cmdAiType);
            this.tabPage4.Controls.Add(this.chkFreshItemJoinPrintPrepackaging);
            this.tabPage4.Controls.Add(this.label82);
            this.tabPage4.Controls.Add(this.panel1);
            this.tabPage4.Controls.Add(this.btnAiSave);
            this.tabPage4.Controls.Add(this.chkOpenIntel);
            this.tabPage4.Controls.Add(this.groupBox5);
            this.tabPage4.Controls.Add(this.chkCloseTopOrderItem);
            this.tabPage4.Controls.Add(this.chkOpenAiKeyBord);
            this.tabPage4.Location = new System.Drawing.Point(4, 64);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(861, 634);
            this.tabPage4.TabIndex = 8;
            this.tabPage4.Tag = "4";
            this.tabPage4.Text = "AI服务设置";
            // 
            // cmdAiType
            // 
            this.cmdAiType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdAiType.Enabled = false;
            this.cmdAiType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAiType.Font = new System.Drawing.Font("宋体", 12F);
            this.cmdAiType.FormattingEnabled = true;
            this.cmdAiType.ItemHeight = 16;
            this.cmdAiType.Location = new System.Drawing.Point(196, 27);
            this.cmdAiType.Name = "cmdAiType";
            this.cmdAiType.Size = new System.Drawing.Size(166, 24);
            this.cmdAiType.TabIndex = 422;
            this.cmdAiType.Visible = false;
            this.cmdAiType.SelectedIndexChanged += new System.EventHandler(this.CmdAiTypeSelectedIndexChanged);
            // 
            // chkFreshItemJoinPrintPrepackaging
            // 
            this.chkFreshItemJoinPrintPrepackaging.AutoSize = true;
            this.chkFreshItemJoinPrintPrepackaging.Font = new System.Drawing.Font("黑体", 10F);
            this.chkFreshItemJoinPrintPrepackaging.Location = new System.Drawing.Point(395, 31);
            this.chkFreshItemJoinPrintPrepackaging.Name = "chkFreshItemJoinPrintPrepackaging";
            this.chkFreshItemJoinPrintPrepackaging.Size = new System.Drawing.Size(257, 18);
            this.chkFreshItemJoinPrintPrepackaging.TabIndex = 405;
            this.chkFreshItemJoinPrintPrepackaging.Text = "计重,计数商品加入购物车打印预包装";
            this.chkFreshItemJoinPrintPrepackaging.UseVisualStyleBackColor = true;
            // 
            // label82
            // 
            this.label82.AutoSize = true;
            this.label82.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label82.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label82.Location = new System.Drawing.Point(14, 3);
            this.label82.Name = "label82";
            this.label82.Size = new System.Drawing.Size(126, 21);
            this.label82.TabIndex = 389;
            this.label82.Text = "Ai智能识别";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.PanelCategory);
            this.panel1.Controls.Add(this.palAiOther);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.chkOpenAiAutomaticStudy);
            this.panel1.Location = new System.Drawing.Point(8, 60);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 566);
            this.panel1.TabIndex = 388;
            // 
            // PanelCategory
            // 
            this.PanelCategory.Controls.Add(this.label25);
            this.PanelCategory.Controls.Add(this.flpItemCate);
            this.PanelCategory.Controls.Add(this.chkAll);
            this.PanelCategory.Location = new System.Drawing.Point(3, 27);
            this.PanelCategory.Name = "PanelCategory";
            this.PanelCategory.Size = new System.Drawing.Size(845, 122);
            this.PanelCategory.TabIndex = 0;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("黑体", 9F);
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point(64, 6);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(221, 12);
            this.label25.TabIndex = 392;
            this.label25.Text = "(备注:只支持包含计重,计数商品的分类)";
            // 
            // flpItemCate
            // 
            this.flpItemCate.AutoScroll = true;
            this.flpItemCate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpItemCate.Font = new System.Drawing.Font("宋体", 12F);
            this.flpItemCate.Location = new System.Drawing.Point(8, 25);
            this.flpItemCate.Name = "flpItemCate";
            this.flpItemCate.Size = new System.Drawing.Size(830, 95);
            this.flpItemCate.TabIndex = 389;
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Font = new System.Drawing.Font("黑体", 10F);
            this.chkAll.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkAll.Location = new System.Drawing.Point(12, 4);
            this.chkAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(54, 18);
            this.chkAll.TabIndex = 391;
            this.chkAll.Text = "全选";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.Click += new System.EventHandler(this.chkAll_Click);
            // 
            // palAiOther
            // 
            this.palAiOther.Controls.Add(this.btnDownSDK);
            this.palAiOther.Controls.Add(this.PanelAiButtom);
            this.palAiOther.Controls.Add(this.PanelAiMid);
            this.palAiOther.Controls.Add(this.btnJiaoZhun);
            this.palAiOther.Location = new System.Drawing.Point(3, 145);
            this.palAiOther.Name = "palAiOther";
            this.palAiOther.Size = new System.Drawing.Size(845, 416);
            this.palAiOther.TabIndex = 388;
            // 
            // btnDownSDK
            // 
            this.btnDownSDK.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.main_button_blue;
            this.btnDownSDK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDownSDK.FlatAppearance.BorderSize = 0;
            this.btnDownSDK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownSDK.Font = new System.Drawing.Font("宋体", 15F);
            this.btnDownSDK.ForeColor = System.Drawing.Color.White;
            this.btnDownSDK.FunctionName = null;
            this.btnDownSDK.Location = new System.Drawing.Point(664, 349);
            this.btnDownSDK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDownSDK.Name = "btnDownSDK";
            this.btnDownSDK.Size = new System.Drawing.Size(140, 60);
            this.btnDownSDK.TabIndex = 432;
            this.btnDownSDK.Text = "下载算法SDK";
            this.btnDownSDK.UseVisualStyleBackColor = true;
            this.btnDownSDK.Visible = false;
            this.btnDownSDK.Click += new System.EventHandler(this.btnDownSDK_Click);
            // 
            // PanelAiButtom
            // 
            this.PanelAiButtom.Controls.Add(this.lblRegzJoinShop);
            this.PanelAiButtom.Controls.Add(this.chkRegzJoinShop);
            this.PanelAiButtom.Controls.Add(this.label49);
            this.PanelAiButtom.Controls.Add(this.txtIntelIp);
            this.PanelAiButtom.Controls.Add(this.txtImgNumber);
            this.PanelAiButtom.Controls.Add(this.label94);
            this.PanelAiButtom.Controls.Add(this.chkOpenSaveAiUploadImg);
            this.PanelAiButtom.Controls.Add(this.label24);
            this.PanelAiButtom.Controls.Add(this.label90);
            this.PanelAiButtom.Controls.Add(this.label89);
            this.PanelAiButtom.Controls.Add(this.txtAiSimilarity);
            this.PanelAiButtom.Controls.Add(this.cmbAiRequestTime);
            this.PanelAiButtom.Controls.Add(this.label88);
            this.PanelAiButtom.Controls.Add(this.label85);
            this.PanelAiButtom.Controls.Add(this.label86);
            this.PanelAiButtom.Controls.Add(this.cmbAIVideo);
            this.PanelAiButtom.Location = new System.Drawing.Point(3, 113);
            this.PanelAiButtom.Name = "PanelAiButtom";
            this.PanelAiButtom.Size = new System.Drawing.Size(842, 223);
            this.PanelAiButtom.TabIndex = 0;
            // 
            // lblRegzJoinShop
            // 
            this.lblRegzJoinShop.AutoSize = true;
            this.lblRegzJoinShop.Font = new System.Drawing.Font("黑体", 9F);
            this.lblRegzJoinShop.ForeColor = System.Drawing.Color.Red;
            this.lblRegzJoinShop.Location = new System.Drawing.Point(162, 79);
            this.lblRegzJoinShop.Name = "lblRegzJoinShop";
            this.lblRegzJoinShop.Size = new System.Drawing.Size(215, 12);
            this.lblRegzJoinShop.TabIndex = 430;
            this.lblRegzJoinShop.Text = "(识别结果只有1个商品自动加入购物车)";
            this.lblRegzJoinShop.Visible = false;
            // 
            // chkRegzJoinShop
            // 
            this.chkRegzJoinShop.AutoSize = true;
            this.chkRegzJoinShop.Font = new System.Drawing.Font("黑体", 10F);
            this.chkRegzJoinShop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkRegzJoinShop.Location = new System.Drawing.Point(9, 76);
            this.chkRegzJoinShop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkRegzJoinShop.Name = "chkRegzJoinShop";
            this.chkRegzJoinShop.Size = new System.Drawing.Size(152, 18);
            this.chkRegzJoinShop.TabIndex = 429;
            this.chkRegzJoinShop.Text = "识别商品加入购物车";
            this.chkRegzJoinShop.UseVisualStyleBackColor = true;
            this.chkRegzJoinShop.Visible = false;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("黑体", 9F);
            this.label49.ForeColor = System.Drawing.Color.Red;
            this.label49.Location = new System.Drawing.Point(209, 250);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(167, 12);
            this.label49.TabIndex = 428;
            this.label49.Text = "(数值越大,图片质量要求越高)";
            this.label49.Visible = false;
            // 
            // txtIntelIp
            // 
            this.txtIntelIp.Font = new System.Drawing.Font("宋体", 12F);
            this.txtIntelIp.Location = new System.Drawing.Point(523, 71);
            this.txtIntelIp.Name = "txtIntelIp";
            this.txtIntelIp.Size = new System.Drawing.Size(120, 26);
            this.txtIntelIp.TabIndex = 365;
            this.txtIntelIp.Text = "127.0.0.1";
            // 
            // txtImgNumber
            // 
            this.txtImgNumber.Font = new System.Drawing.Font("宋体", 12F);
            this.txtImgNumber.Location = new System.Drawing.Point(126, 242);
            this.txtImgNumber.Name = "txtImgNumber";
            this.txtImgNumber.Size = new System.Drawing.Size(76, 26);
            this.txtImgNumber.TabIndex = 426;
            this.txtImgNumber.Text = "120";
            this.txtImgNumber.Visible = false;
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Font = new System.Drawing.Font("黑体", 10F);
            this.label94.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label94.Location = new System.Drawing.Point(10, 248);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(98, 14);
            this.label94.TabIndex = 425;
            this.label94.Text = "图片质量指数:";
            this.label94.Visible = false;
            // 
            // chkOpenSaveAiUploadImg
            // 
            this.chkOpenSaveAiUploadImg.AutoSize = true;
            this.chkOpenSaveAiUploadImg.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenSaveAiUploadImg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkOpenSaveAiUploadImg.Location = new System.Drawing.Point(9, 12);
            this.chkOpenSaveAiUploadImg.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenSaveAiUploadImg.Name = "chkOpenSaveAiUploadImg";
            this.chkOpenSaveAiUploadImg.Size = new System.Drawing.Size(152, 18);
            this.chkOpenSaveAiUploadImg.TabIndex = 389;
            this.chkOpenSaveAiUploadImg.Text = "开启AI捕获图片模式";
            this.chkOpenSaveAiUploadImg.UseVisualStyleBackColor = true;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("黑体", 10F);
            this.label24.Location = new System.Drawing.Point(426, 77);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(84, 14);
            this.label24.TabIndex = 364;
            this.label24.Text = "服务器地址:";
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("黑体", 10F);
            this.label90.ForeColor = System.Drawing.Color.Red;
            this.label90.Location = new System.Drawing.Point(156, 46);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(210, 14);
            this.label90.TabIndex = 418;
            this.label90.Text = "(默认60%,允许输入1-100正整数)";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("黑体", 10F);
            this.label89.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label89.Location = new System.Drawing.Point(141, 44);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(14, 14);
            this.label89.TabIndex = 417;
            this.label89.Text = "%";
            // 
            // txtAiSimilarity
            // 
            this.txtAiSimilarity.Font = new System.Drawing.Font("宋体", 12F);
            this.txtAiSimilarity.Location = new System.Drawing.Point(89, 39);
            this.txtAiSimilarity.Name = "txtAiSimilarity";
            this.txtAiSimilarity.Size = new System.Drawing.Size(48, 26);
            this.txtAiSimilarity.TabIndex = 416;
            this.txtAiSimilarity.Text = "60";
            this.txtAiSimilarity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAiSimilarity_KeyPress);
            // 
            // cmbAiRequestTime
            // 
            this.cmbAiRequestTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAiRequestTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbAiRequestTime.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbAiRequestTime.FormattingEnabled = true;
            this.cmbAiRequestTime.ItemHeight = 16;
            this.cmbAiRequestTime.Location = new System.Drawing.Point(523, 9);
            this.cmbAiRequestTime.Name = "cmbAiRequestTime";
            this.cmbAiRequestTime.Size = new System.Drawing.Size(254, 24);
            this.cmbAiRequestTime.TabIndex = 405;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("黑体", 10F);
            this.label88.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label88.Location = new System.Drawing.Point(7, 45);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(84, 14);
            this.label88.TabIndex = 415;
            this.label88.Text = "识别相似度:";
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("黑体", 10F);
            this.label85.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label85.Location = new System.Drawing.Point(398, 14);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(112, 14);
            this.label85.TabIndex = 406;
            this.label85.Text = "AI请求超时时长:";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("黑体", 10F);
            this.label86.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label86.Location = new System.Drawing.Point(412, 47);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(98, 14);
            this.label86.TabIndex = 409;
            this.label86.Text = "AI摄像头选择:";
            // 
            // cmbAIVideo
            // 
            this.cmbAIVideo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAIVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbAIVideo.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbAIVideo.FormattingEnabled = true;
            this.cmbAIVideo.ItemHeight = 16;
            this.cmbAIVideo.Location = new System.Drawing.Point(523, 41);
            this.cmbAIVideo.Name = "cmbAIVideo";
            this.cmbAIVideo.Size = new System.Drawing.Size(254, 24);
            this.cmbAIVideo.TabIndex = 408;
            // 
            // PanelAiMid
            // 
            this.PanelAiMid.Controls.Add(this.lblASTopMode);
            this.PanelAiMid.Controls.Add(this.chkTopMode);
            this.PanelAiMid.Controls.Add(this.chkOpenAiRegzNoClear);
            this.PanelAiMid.Controls.Add(this.label59);
            this.PanelAiMid.Controls.Add(this.cmbAiTriggerType);
            this.PanelAiMid.Controls.Add(this.label29);
            this.PanelAiMid.Controls.Add(this.chkCloseAiStudy);
            this.PanelAiMid.Controls.Add(this.label87);
            this.PanelAiMid.Controls.Add(this.ckbAutoManual);
            this.PanelAiMid.Controls.Add(this.label22);
            this.PanelAiMid.Controls.Add(this.label37);
            this.PanelAiMid.Controls.Add(this.cmbAiReturnItemQty);
            this.PanelAiMid.Location = new System.Drawing.Point(3, 7);
            this.PanelAiMid.Name = "PanelAiMid";
            this.PanelAiMid.Size = new System.Drawing.Size(842, 100);
            this.PanelAiMid.TabIndex = 0;
            // 
            // lblASTopMode
            // 
            this.lblASTopMode.AutoSize = true;
            this.lblASTopMode.Font = new System.Drawing.Font("黑体", 9F);
            this.lblASTopMode.ForeColor = System.Drawing.Color.Red;
            this.lblASTopMode.Location = new System.Drawing.Point(207, 77);
            this.lblASTopMode.Name = "lblASTopMode";
            this.lblASTopMode.Size = new System.Drawing.Size(215, 12);
            this.lblASTopMode.TabIndex = 428;
            this.lblASTopMode.Text = "(收银机摄像头在顶部时,开启这个设置)";
            this.lblASTopMode.Visible = false;
            // 
            // chkTopMode
            // 
            this.chkTopMode.AutoSize = true;
            this.chkTopMode.Font = new System.Drawing.Font("黑体", 10F);
            this.chkTopMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkTopMode.Location = new System.Drawing.Point(9, 74);
            this.chkTopMode.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkTopMode.Name = "chkTopMode";
            this.chkTopMode.Size = new System.Drawing.Size(194, 18);
            this.chkTopMode.TabIndex = 427;
            this.chkTopMode.Text = "开启傲视算法顶部拍照模式";
            this.chkTopMode.UseVisualStyleBackColor = true;
            this.chkTopMode.Visible = false;
            // 
            // chkOpenAiRegzNoClear
            // 
            this.chkOpenAiRegzNoClear.AutoSize = true;
            this.chkOpenAiRegzNoClear.Font = new System.Drawing.Font("黑体", 10F);
            this.chkOpenAiRegzNoClear.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkOpenAiRegzNoClear.Location = new System.Drawing.Point(9, 45);
            this.chkOpenAiRegzNoClear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkOpenAiRegzNoClear.Name = "chkOpenAiRegzNoClear";
            this.chkOpenAiRegzNoClear.Size = new System.Drawing.Size(180, 18);
            this.chkOpenAiRegzNoClear.TabIndex = 425;
            this.chkOpenAiRegzNoClear.Text = "开启AI识别不清空输入框";
            this.chkOpenAiRegzNoClear.UseVisualStyleBackColor = true;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Font = new System.Drawing.Font("黑体", 9F);
            this.label59.ForeColor = System.Drawing.Color.Red;
            this.label59.Location = new System.Drawing.Point(192, 48);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(221, 12);
            this.label59.TabIndex = 426;
            this.label59.Text = "(勾选，AI识别后输入框不清空输入内容)";
            // 
            // cmbAiTriggerType
            // 
            this.cmbAiTriggerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAiTriggerType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbAiTriggerType.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbAiTriggerType.FormattingEnabled = true;
            this.cmbAiTriggerType.ItemHeight = 16;
            this.cmbAiTriggerType.Location = new System.Drawing.Point(523, 69);
            this.cmbAiTriggerType.Name = "cmbAiTriggerType";
            this.cmbAiTriggerType.Size = new System.Drawing.Size(215, 24);
            this.cmbAiTriggerType.TabIndex = 400;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("黑体", 10F);
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label29.Location = new System.Drawing.Point(441, 46);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(98, 14);
            this.label29.TabIndex = 414;
            this.label29.Text = "商品返回个数:";
            // 
            // chkCloseAiStudy
            // 
            this.chkCloseAiStudy.AutoSize = true;
            this.chkCloseAiStudy.Font = new System.Drawing.Font("黑体", 10F);
            this.chkCloseAiStudy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.chkCloseAiStudy.Location = new System.Drawing.Point(9, 16);
            this.chkCloseAiStudy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkCloseAiStudy.Name = "chkCloseAiStudy";
            this.chkCloseAiStudy.Size = new System.Drawing.Size(166, 18);
            this.chkCloseAiStudy.TabIndex = 410;
            this.chkCloseAiStudy.Text = "关闭AI边用边学习功能";
            this.chkCloseAiStudy.UseVisualStyleBackColor = true;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("黑体", 9F);
            this.label87.ForeColor = System.Drawing.Color.Red;
            this.label87.Location = new System.Drawing.Point(176, 19);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(137, 12);
            this.label87.TabIndex = 411;
            this.label87.Text = "(勾选后销售不自动学习)";
            // 
            // ckbAutoManual
            // 
            this.ckbAutoManual.AutoSize = true;
            this.ckbAutoManual.Font = new System.Drawing.Font("黑体", 10F);
            this.ckbAutoManual.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.ckbAutoManual.Location = new System.Drawing.Point(444, 16);
            this.ckbAutoManual.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbAutoManual.Name = "ckbAutoManual";
            this.ckbAutoManual.Size = new System.Drawing.Size(229, 18);
            this.ckbAutoManual.TabIndex = 378;
            this.ckbAutoManual.Text = "开启生鲜版AI模式自动/手动切换";
            this.ckbAutoManual.UseVisualStyleBackColor = true;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("黑体", 9F);
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(672, 15);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(113, 12);
            this.label22.TabIndex = 379;
            this.label22.Text = "(勾选，手动AI识别)";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("黑体", 10F);
            this.label37.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(5)))), ((int)(((byte)(22)))), ((int)(((byte)(21)))));
            this.label37.Location = new System.Drawing.Point(441, 75);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(70, 14);
            this.label37.TabIndex = 401;
            this.label37.Text = "触发方式:";
            // 
            // cmbAiReturnItemQty
            // 
            this.cmbAiReturnItemQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAiReturnItemQty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbAiReturnItemQty.Font = new System.Drawing.Font("宋体", 12F);
            this.cmbAiReturnItemQty.FormattingEnabled = true;
            this.cmbAiReturnItemQty.ItemHeight = 16;
            this.cmbAiReturnItemQty.Location = new System.Drawing.Point(545, 40);
            this.cmbAiReturnItemQty.Name = "cmbAiReturnItemQty";
            this.cmbAiReturnItemQty.Size = new System.Drawing.Size(193, 24);
            this.cmbAiReturnItemQty.TabIndex = 413;
            // 
            // btnJiaoZhun
            // 
            this.btnJiaoZhun.BackgroundImage = global::DrasaRia.SysManageUI.Properties.Resources.main_button_blue;
            this.btnJiaoZhun.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnJiaoZhun.FlatAppearance.BorderSize = 0;
            this.btnJiaoZhun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnJiaoZhun.Font = new System.Drawing.Font("宋体", 15F);
            this.btnJiaoZhun.ForeColor = System.Drawing.Color.White;
            this.btnJiaoZhun.FunctionName = null;
        }
    }
}
