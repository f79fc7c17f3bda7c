/*
 * Builds the borderless voucher payment form as a single-column table: a title bar with a close
 * image, three platform buttons, a code box with a keyboard icon and search and verify buttons, a
 * flow panel for vouchers, and a footer of amounts. Only the close, keyboard, search and verify
 * clicks and the form's Shown and KeyDown events are wired here.
 */
using DrasaRia.TControl;
using CommonHelper;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia
{
    public partial class FrmDJQPay : BaseForm
    {
        #region 控件
        private TableLayoutPanel tbpHome;
        private Panel pnlTitle;
        private Panel pnlPayCode;
        private Panel pnlSelect;
        private Panel pnlQuery;
        /// <summary>
        /// Limited to 50 characters, with keyboard shortcuts such as paste turned off.
        /// </summary>
        public TextBoxWatermark.WatermarkTextBox txtCouponCode;
        private PictureBox btnClose;
        private FlowLayoutPanel flpCoupon;
        private Panel pnlFun;
        /// <summary>
        /// The red value labels start as "0" and auto-size, so longer values grow rightward toward
        /// the next caption.
        /// </summary>
        private Label lblunpaidAmt;
        private Label label3;
        private Label lblNumber;
        private Label lblpaidAmt;
        private Label lbldueAmt;
        private Label label2;
        private Label lblpaid;
        private Label lbldue;
        /// <summary>
        /// The platform buttons differ only by text, position and Tag ("D", "M", "MLS").
        /// </summary>
        private UCButton ptbMT, ptbDY, btnOk, btnSearch;
        /// <summary>
        /// Starts hidden and sits inside the voucher list panel.
        /// </summary>
        private UCKeyNum ucKeyNum1;
        private PictureBox btnKeyboard;
        private UCButton ptbMTLS;
        #endregion

        /// <summary>
        /// Five stacked rows of 45, 50, 65 and 40 pixels, with the voucher list filling the rest:
        /// 1100 - 200 = 900 pixels at the designed size.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbpHome = new System.Windows.Forms.TableLayoutPanel();
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.pnlPayCode = new System.Windows.Forms.Panel();
            this.ptbMTLS = new DrasaRia.TControl.UCButton();
            this.ptbMT = new DrasaRia.TControl.UCButton();
            this.ptbDY = new DrasaRia.TControl.UCButton();
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.btnOk = new DrasaRia.TControl.UCButton();
            this.btnSearch = new DrasaRia.TControl.UCButton();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.btnKeyboard = new System.Windows.Forms.PictureBox();
            this.txtCouponCode = new TextBoxWatermark.WatermarkTextBox();
            this.flpCoupon = new System.Windows.Forms.FlowLayoutPanel();
            this.ucKeyNum1 = new DrasaRia.TControl.UCKeyNum();
            this.pnlFun = new System.Windows.Forms.Panel();
            this.lblunpaidAmt = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblpaidAmt = new System.Windows.Forms.Label();
            this.lbldueAmt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblpaid = new System.Windows.Forms.Label();
            this.lbldue = new System.Windows.Forms.Label();
            this.tbpHome.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.pnlPayCode.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).BeginInit();
            this.flpCoupon.SuspendLayout();
            this.pnlFun.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbpHome
            // 
            this.tbpHome.ColumnCount = 1;
            this.tbpHome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbpHome.Controls.Add(this.pnlPayCode, 0, 1);
            this.tbpHome.Controls.Add(this.pnlSelect, 0, 2);
            this.tbpHome.Controls.Add(this.flpCoupon, 0, 3);
            this.tbpHome.Controls.Add(this.pnlFun, 0, 4);
            this.tbpHome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbpHome.Location = new System.Drawing.Point(0, 0);
            this.tbpHome.Margin = new System.Windows.Forms.Padding(0);
            this.tbpHome.Name = "tbpHome";
            this.tbpHome.RowCount = 5;
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbpHome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tbpHome.Size = new System.Drawing.Size(1080, 1100);
            this.tbpHome.TabIndex = 0;
            // 
            // pnlTitle
            // 
            this.pnlTitle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTitle.Controls.Add(this.btnClose);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(1080, 45);
            this.pnlTitle.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.BackgroundImage = global::DrasaRia.Properties.Resources.cust_close;
            this.btnClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnClose.Location = new System.Drawing.Point(1038, 7);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(30, 30);
            this.btnClose.TabIndex = 25;
            this.btnClose.TabStop = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlPayCode
            // 
            this.pnlPayCode.Controls.Add(this.ptbMTLS);
            this.pnlPayCode.Controls.Add(this.ptbMT);
            this.pnlPayCode.Controls.Add(this.ptbDY);
            this.pnlPayCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPayCode.Location = new System.Drawing.Point(0, 45);
            this.pnlPayCode.Margin = new System.Windows.Forms.Padding(0);
            this.pnlPayCode.Name = "pnlPayCode";
            this.pnlPayCode.Size = new System.Drawing.Size(1080, 50);
            this.pnlPayCode.TabIndex = 2;
            // 
            // ptbMTLS
            // 
            this.ptbMTLS.BackColor = System.Drawing.Color.White;
            this.ptbMTLS.BtnBackColor = System.Drawing.Color.White;
            this.ptbMTLS.BtnFont = new System.Drawing.Font("宋体", 16F);
            this.ptbMTLS.BtnForeColor = System.Drawing.Color.Black;
            this.ptbMTLS.BtnText = "美团零售F3";
            this.ptbMTLS.ConerRadius = 5;
            this.ptbMTLS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbMTLS.EnabledMouseEffect = false;
            this.ptbMTLS.FillColor = System.Drawing.Color.White;
            this.ptbMTLS.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ptbMTLS.IsRadius = true;
            this.ptbMTLS.IsShowRect = true;
            this.ptbMTLS.IsShowTips = false;
            this.ptbMTLS.Location = new System.Drawing.Point(607, 4);
            this.ptbMTLS.Margin = new System.Windows.Forms.Padding(0);
            this.ptbMTLS.Name = "ptbMTLS";
            this.ptbMTLS.RectColor = System.Drawing.Color.Empty;
            this.ptbMTLS.RectWidth = 1;
            this.ptbMTLS.Size = new System.Drawing.Size(125, 42);
            this.ptbMTLS.TabIndex = 330;
            this.ptbMTLS.TabStop = false;
            this.ptbMTLS.Tag = "MLS";
            this.ptbMTLS.TipsColor = System.Drawing.Color.Empty;
            this.ptbMTLS.TipsText = "";
            // 
            // ptbMT
            // 
            this.ptbMT.BackColor = System.Drawing.Color.White;
            this.ptbMT.BtnBackColor = System.Drawing.Color.White;
            this.ptbMT.BtnFont = new System.Drawing.Font("宋体", 16F);
            this.ptbMT.BtnForeColor = System.Drawing.Color.Black;
            this.ptbMT.BtnText = "美团餐饮F2";
            this.ptbMT.ConerRadius = 5;
            this.ptbMT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbMT.EnabledMouseEffect = false;
            this.ptbMT.FillColor = System.Drawing.Color.White;
            this.ptbMT.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ptbMT.IsRadius = true;
            this.ptbMT.IsShowRect = true;
            this.ptbMT.IsShowTips = false;
            this.ptbMT.Location = new System.Drawing.Point(479, 4);
            this.ptbMT.Margin = new System.Windows.Forms.Padding(0);
            this.ptbMT.Name = "ptbMT";
            this.ptbMT.RectColor = System.Drawing.Color.Empty;
            this.ptbMT.RectWidth = 1;
            this.ptbMT.Size = new System.Drawing.Size(125, 42);
            this.ptbMT.TabIndex = 329;
            this.ptbMT.TabStop = false;
            this.ptbMT.Tag = "M";
            this.ptbMT.TipsColor = System.Drawing.Color.Empty;
            this.ptbMT.TipsText = "";
            // 
            // ptbDY
            // 
            this.ptbDY.BackColor = System.Drawing.Color.White;
            this.ptbDY.BtnBackColor = System.Drawing.Color.White;
            this.ptbDY.BtnFont = new System.Drawing.Font("宋体", 16F);
            this.ptbDY.BtnForeColor = System.Drawing.Color.Black;
            this.ptbDY.BtnText = "抖音券F1";
            this.ptbDY.ConerRadius = 5;
            this.ptbDY.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ptbDY.EnabledMouseEffect = false;
            this.ptbDY.FillColor = System.Drawing.Color.White;
            this.ptbDY.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ptbDY.IsRadius = true;
            this.ptbDY.IsShowRect = true;
            this.ptbDY.IsShowTips = false;
            this.ptbDY.Location = new System.Drawing.Point(352, 4);
            this.ptbDY.Margin = new System.Windows.Forms.Padding(0);
            this.ptbDY.Name = "ptbDY";
            this.ptbDY.RectColor = System.Drawing.Color.Empty;
            this.ptbDY.RectWidth = 1;
            this.ptbDY.Size = new System.Drawing.Size(125, 42);
            this.ptbDY.TabIndex = 328;
            this.ptbDY.TabStop = false;
            this.ptbDY.Tag = "D";
            this.ptbDY.TipsColor = System.Drawing.Color.Empty;
            this.ptbDY.TipsText = "";
            // 
            // pnlSelect
            // 
            this.pnlSelect.BackColor = System.Drawing.Color.Transparent;
            this.pnlSelect.Controls.Add(this.btnOk);
            this.pnlSelect.Controls.Add(this.btnSearch);
            this.pnlSelect.Controls.Add(this.pnlQuery);
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSelect.Location = new System.Drawing.Point(0, 95);
            this.pnlSelect.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(1080, 65);
            this.pnlSelect.TabIndex = 3;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.White;
            this.btnOk.BtnBackColor = System.Drawing.Color.White;
            this.btnOk.BtnFont = new System.Drawing.Font("宋体", 15F);
            this.btnOk.BtnForeColor = System.Drawing.Color.White;
            this.btnOk.BtnText = "核券Enter";
            this.btnOk.ConerRadius = 5;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.EnabledMouseEffect = false;
            this.btnOk.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(116)))), ((int)(((byte)(58)))));
            this.btnOk.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnOk.IsRadius = true;
            this.btnOk.IsShowRect = true;
            this.btnOk.IsShowTips = false;
            this.btnOk.Location = new System.Drawing.Point(840, 9);
            this.btnOk.Margin = new System.Windows.Forms.Padding(0);
            this.btnOk.Name = "btnOk";
            this.btnOk.RectColor = System.Drawing.Color.Empty;
            this.btnOk.RectWidth = 1;
            this.btnOk.Size = new System.Drawing.Size(105, 50);
            this.btnOk.TabIndex = 331;
            this.btnOk.TabStop = false;
            this.btnOk.Tag = "H";
            this.btnOk.TipsColor = System.Drawing.Color.Empty;
            this.btnOk.TipsText = "";
            this.btnOk.BtnClick += new System.EventHandler(this.btnOk_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.White;
            this.btnSearch.BtnBackColor = System.Drawing.Color.White;
            this.btnSearch.BtnFont = new System.Drawing.Font("宋体", 15F);
            this.btnSearch.BtnForeColor = System.Drawing.Color.White;
            this.btnSearch.BtnText = "查询Enter";
            this.btnSearch.ConerRadius = 5;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.EnabledMouseEffect = false;
            this.btnSearch.FillColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(141)))), ((int)(((byte)(255)))));
            this.btnSearch.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnSearch.IsRadius = true;
            this.btnSearch.IsShowRect = true;
            this.btnSearch.IsShowTips = false;
            this.btnSearch.Location = new System.Drawing.Point(712, 9);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RectColor = System.Drawing.Color.Empty;
            this.btnSearch.RectWidth = 1;
            this.btnSearch.Size = new System.Drawing.Size(105, 50);
            this.btnSearch.TabIndex = 330;
            this.btnSearch.TabStop = false;
            this.btnSearch.Tag = "";
            this.btnSearch.TipsColor = System.Drawing.Color.Empty;
            this.btnSearch.TipsText = "";
            this.btnSearch.BtnClick += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlQuery
            // 
            this.pnlQuery.BackgroundImage = global::DrasaRia.Properties.Resources.DJQSelect;
            this.pnlQuery.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlQuery.Controls.Add(this.btnKeyboard);
            this.pnlQuery.Controls.Add(this.txtCouponCode);
            this.pnlQuery.Location = new System.Drawing.Point(28, 9);
            this.pnlQuery.Margin = new System.Windows.Forms.Padding(0);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(666, 50);
            this.pnlQuery.TabIndex = 20;
            // 
            // btnKeyboard
            // 
            this.btnKeyboard.BackgroundImage = global::DrasaRia.Properties.Resources.KeyBoard;
            this.btnKeyboard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnKeyboard.Location = new System.Drawing.Point(623, 14);
            this.btnKeyboard.Name = "btnKeyboard";
            this.btnKeyboard.Size = new System.Drawing.Size(36, 24);
            this.btnKeyboard.TabIndex = 54;
            this.btnKeyboard.TabStop = false;
            this.btnKeyboard.Click += new System.EventHandler(this.btnKeyboard_Click);
            // 
            // txtCouponCode
            // 
            this.txtCouponCode.BackColor = System.Drawing.Color.White;
            this.txtCouponCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCouponCode.EmptyTextTip = null;
            this.txtCouponCode.Font = new System.Drawing.Font("宋体", 22F);
            this.txtCouponCode.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.txtCouponCode.Location = new System.Drawing.Point(6, 8);
            this.txtCouponCode.MaxLength = 50;
            this.txtCouponCode.Name = "txtCouponCode";
            this.txtCouponCode.ShortcutsEnabled = false;
            this.txtCouponCode.Size = new System.Drawing.Size(592, 34);
            this.txtCouponCode.TabIndex = 53;
            // 
            // flpCoupon
            // 
            this.flpCoupon.BackColor = System.Drawing.Color.Transparent;
            this.flpCoupon.Controls.Add(this.ucKeyNum1);
            this.flpCoupon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpCoupon.Location = new System.Drawing.Point(30, 162);
            this.flpCoupon.Margin = new System.Windows.Forms.Padding(30, 2, 30, 1);
            this.flpCoupon.Name = "flpCoupon";
            this.flpCoupon.Size = new System.Drawing.Size(1020, 897);
            this.flpCoupon.TabIndex = 4;
            // 
            // ucKeyNum1
            // 
            this.ucKeyNum1.BackColor = System.Drawing.Color.White;
            this.ucKeyNum1.CustomEnter = false;
            this.ucKeyNum1.Location = new System.Drawing.Point(0, 0);
            this.ucKeyNum1.Margin = new System.Windows.Forms.Padding(0);
            this.ucKeyNum1.Name = "ucKeyNum1";
            this.ucKeyNum1.Size = new System.Drawing.Size(662, 218);
            this.ucKeyNum1.TabIndex = 0;
            this.ucKeyNum1.UseCustomEvent = false;
            this.ucKeyNum1.Visible = false;
            // 
            // pnlFun
            // 
            this.pnlFun.Controls.Add(this.lblunpaidAmt);
            this.pnlFun.Controls.Add(this.label3);
            this.pnlFun.Controls.Add(this.lblNumber);
            this.pnlFun.Controls.Add(this.lblpaidAmt);
            this.pnlFun.Controls.Add(this.lbldueAmt);
            this.pnlFun.Controls.Add(this.label2);
            this.pnlFun.Controls.Add(this.lblpaid);
            this.pnlFun.Controls.Add(this.lbldue);
            this.pnlFun.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFun.Location = new System.Drawing.Point(0, 1060);
            this.pnlFun.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFun.Name = "pnlFun";
            this.pnlFun.Size = new System.Drawing.Size(1080, 40);
            this.pnlFun.TabIndex = 5;
            // 
            // lblunpaidAmt
            // 
            this.lblunpaidAmt.AutoSize = true;
            this.lblunpaidAmt.Font = new System.Drawing.Font("宋体", 18F);
            this.lblunpaidAmt.ForeColor = System.Drawing.Color.Red;
            this.lblunpaidAmt.Location = new System.Drawing.Point(537, 8);
            this.lblunpaidAmt.Name = "lblunpaidAmt";
            this.lblunpaidAmt.Size = new System.Drawing.Size(22, 24);
            this.lblunpaidAmt.TabIndex = 84;
            this.lblunpaidAmt.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 18F);
            this.label3.Location = new System.Drawing.Point(427, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(118, 24);
            this.label3.TabIndex = 83;
            this.label3.Text = "未付金额:";
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Font = new System.Drawing.Font("宋体", 18F);
            this.lblNumber.ForeColor = System.Drawing.Color.Red;
            this.lblNumber.Location = new System.Drawing.Point(754, 8);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(22, 24);
            this.lblNumber.TabIndex = 82;
            this.lblNumber.Text = "0";
            // 
            // lblpaidAmt
            // 
            this.lblpaidAmt.AutoSize = true;
            this.lblpaidAmt.Font = new System.Drawing.Font("宋体", 18F);
            this.lblpaidAmt.ForeColor = System.Drawing.Color.Red;
            this.lblpaidAmt.Location = new System.Drawing.Point(326, 8);
            this.lblpaidAmt.Name = "lblpaidAmt";
            this.lblpaidAmt.Size = new System.Drawing.Size(22, 24);
            this.lblpaidAmt.TabIndex = 81;
            this.lblpaidAmt.Text = "0";
            // 
            // lbldueAmt
            // 
            this.lbldueAmt.AutoSize = true;
            this.lbldueAmt.Font = new System.Drawing.Font("宋体", 18F);
            this.lbldueAmt.ForeColor = System.Drawing.Color.Red;
            this.lbldueAmt.Location = new System.Drawing.Point(121, 8);
            this.lbldueAmt.Name = "lbldueAmt";
            this.lbldueAmt.Size = new System.Drawing.Size(22, 24);
            this.lbldueAmt.TabIndex = 80;
            this.lbldueAmt.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 18F);
            this.label2.Location = new System.Drawing.Point(643, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 24);
            this.label2.TabIndex = 79;
            this.label2.Text = "已选择券:";
            // 
            // lblpaid
            // 
            this.lblpaid.AutoSize = true;
            this.lblpaid.Font = new System.Drawing.Font("宋体", 18F);
            this.lblpaid.Location = new System.Drawing.Point(216, 8);
            this.lblpaid.Name = "lblpaid";
            this.lblpaid.Size = new System.Drawing.Size(118, 24);
            this.lblpaid.TabIndex = 78;
            this.lblpaid.Text = "优惠金额:";
            // 
            // lbldue
            // 
            this.lbldue.AutoSize = true;
            this.lbldue.Font = new System.Drawing.Font("宋体", 18F);
            this.lbldue.Location = new System.Drawing.Point(9, 8);
            this.lbldue.Name = "lbldue";
            this.lbldue.Size = new System.Drawing.Size(118, 24);
            this.lbldue.TabIndex = 77;
            this.lbldue.Text = "应付金额:";
            // 
            // FrmDJQPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1080, 1100);
            this.Controls.Add(this.tbpHome);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmDJQPay";
            this.Text = "代金券支付";
            this.Shown += new System.EventHandler(this.FrmDJQPay_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmDJQPay_KeyDown);
            this.tbpHome.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.pnlPayCode.ResumeLayout(false);
            this.pnlSelect.ResumeLayout(false);
            this.pnlQuery.ResumeLayout(false);
            this.pnlQuery.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnKeyboard)).EndInit();
            this.flpCoupon.ResumeLayout(false);
            this.pnlFun.ResumeLayout(false);
            this.pnlFun.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
