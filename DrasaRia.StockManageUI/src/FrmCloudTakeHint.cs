/*
 * Shows an item's code and name with the count already entered, then takes a quantity and hands a
 * new count back to the caller in TakeNumber. Enter or the accumulate button adds the typed value
 * to currTakeNumber. F5 or the cover button replaces the count with the typed value. Esc or the
 * cancel button closes without an OK result. A caller builds the form with the item and its
 * current count, calls ShowDialog, and reads TakeNumber only when the result is OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.Common;

namespace DrasaRia.StockManageUI
{
    /// <summary>
    /// Dialog that asks for a stock-count quantity and either adds it to the current count or
    /// replaces it.
    /// </summary>
    public class FrmCloudTakeHint : BaseForm
    {
        /// <summary>
        /// The count entered before this dialog opened. It is the base that Enter adds to.
        /// </summary>
        public decimal currTakeNumber = 0;
        /// <summary>
        /// objitem supplies only the code and name labels. takeNumber becomes both the base for
        /// accumulation and the figure shown in lblText1.
        /// </summary>
        public FrmCloudTakeHint(ItemMaster objitem, decimal takeNumber)
        {
            InitializeComponent();
            txtTakeNumber.Text = string.Empty;
            txtTakeNumber.Focus();
            lblCode.Text = string.Format("条码：{0}", objitem.ItemCode);
            lblitemName.Text = string.Format("名称：{0}", objitem.ItemName);
            currTakeNumber = takeNumber;
            // The box starts empty, so Enter adds only what is typed. The current count is
            // shown in lblText1 instead.
            txtTakeNumber.Text = string.Empty;
            lblText1.Text = string.Format("已输盘点数：{0}", takeNumber);
        }
        /// <summary>
        /// 取消
        /// </summary>
        private void btnTakeCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting OK, so ShowDialog reports Cancel and TakeNumber is not
            // assigned by this dialog.
            this.Close();
        }
        /// <summary>
        /// 覆盖
        /// </summary>
        private void btncover_Click(object sender, EventArgs e)
        {
            string txtvalue = txtTakeNumber.Text;
            // Only empty text is rejected here. Whatever else was typed is left to
            // DataParse.GetDecimal to convert.
            if (txtvalue != "" && !string.IsNullOrEmpty(txtvalue))
            {
                // Replaces the count with the typed quantity, ignoring currTakeNumber. A typed 5
                // gives 5 whatever was counted before.
                TakeNumber = DataParse.GetDecimal(txtvalue);
            }
            else
            {
                // On empty input the message is shown, the box is cleared and refocused, and the
                // method returns before DialogResult is set, so the dialog stays open and
                // TakeNumber keeps its earlier value.
                DrasaRiaMessageBox.ShowMsg("输入盘点数量");
                txtTakeNumber.Text = string.Empty;
                txtTakeNumber.Focus();
                return;
            }
            // Setting DialogResult to OK closes a modal dialog. The caller should read TakeNumber
            // only after an OK result.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        /// <summary>
        /// The result for the caller. It stays 0 until Enter or F5 succeeds.
        /// </summary>
        public decimal TakeNumber = 0;
        /// <summary>
        /// Uses the same empty check and retry path as btncover_Click. The only difference is that
        /// currTakeNumber is added to the typed value.
        /// </summary>
        private void btncumsum_Click(object sender, EventArgs e)
        {
            string txtvalue = txtTakeNumber.Text;
            if (txtvalue != "" && !string.IsNullOrEmpty(txtvalue))
            {
                // Adds the typed quantity to the count passed in. For example, a current count of
                // 12 and a typed 5 give 17.
                TakeNumber =  DataParse.GetDecimal(txtvalue)+ currTakeNumber;
            }
            else
            {
                // Same retry path as the cover handler: the dialog stays open for another attempt.
                DrasaRiaMessageBox.ShowMsg("输入盘点数量");
                txtTakeNumber.Text = string.Empty;
                txtTakeNumber.Focus();
                return;
            }
            // Reached only after TakeNumber has been set from non-empty text.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void FrmCloudTakeHint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // The button handlers ignore sender and args, so passing null is enough to share
                // one path with the mouse.
                btncumsum_Click(null, null);
            }
            // The checks are separate ifs, but a single KeyCode can match only one of Enter, F5
            // and Escape, so at most one handler runs per key press.
            if (e.KeyCode == Keys.F5)
            {
                btncover_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnTakeCancel_Click(null, null);
            }
        }

        private void FrmCloudTakeHint_Shown(object sender, EventArgs e)
        {
            TextBoxTool.SetWatermark(txtTakeNumber, "输入盘点数量");
            // An empty path from Utils.GetFilePath skips the image, leaving the frame behind the
            // input box blank.
            string filepath = Utils.GetFilePath("icon/salespic/custAdd_picbox.png");
            if (!string.IsNullOrEmpty(filepath))
            {
                // pictureBox1 sits at (155,127) with size 130x38 and encloses txtTakeNumber at
                // (161,132) with size 113x28. txtTakeNumber was added to pnlHome first, so it
                // stays above the picture, and the stretched image acts as a frame around the
                // borderless box.
                pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
                pictureBox1.BackgroundImage = Image.FromFile(filepath);
            }
            // Focus is set again here because the call made in the constructor runs before the
            // form is visible.
            txtTakeNumber.Focus();
        }

        private void tbphome_Paint(object sender, PaintEventArgs e)
        {
            // Any exception from drawing is caught and dropped, so a failed border paint does not
            // reach the message loop.
            try
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                                  ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                  ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                  ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                  ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The form has no border style, so a one-pixel grey border is drawn by hand.
        /// </summary>
        private void FrmCloudTakeHint_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                                          ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                          ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                          ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                                          ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tbphome;
        private Panel pnlTitle;
        private Label lblTitle;
        private Panel pnl05;
        private TButton btncumsum;
        private TButton btnTakeCancel;
        private TButton btncover;
        private Panel pnlHome;
        private Label lblNum;
        private Label lblitemName;
        private Label lblCode;
        private PictureBox pictureBox1;
        /// <summary>
        /// MaxLength 10 limits how many characters reach DataParse.GetDecimal.
        /// </summary>
        private TextBoxWatermark.WatermarkTextBox txtTakeNumber;
        private Label lblText1;

        /// <summary>
        /// components is only assigned if designer components are added, so the null check keeps
        /// Dispose from failing when there are none.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tbphome fills the 460x320 client area with 1 pixel of padding, leaving room for the
        /// hand-drawn border. Its rows are a 48-pixel title, a filling body and a 55-pixel button
        /// bar. The body height works out as 320 − 2 − 48 − 55 = 215, which matches pnlHome. The
        /// bar starts at 1 + 48 + 215 = 264, which matches pnl05's location.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbphome = new TableLayoutPanel();
            this.pnl05 = new Panel();
            this.btncumsum = new TButton();
            this.btnTakeCancel = new TButton();
            this.btncover = new TButton();
            this.pnlTitle = new Panel();
            this.lblTitle = new Label();
            this.pnlHome = new Panel();
            this.lblText1 = new Label();
            this.txtTakeNumber = new TextBoxWatermark.WatermarkTextBox();
            this.pictureBox1 = new PictureBox();
            this.lblNum = new Label();
            this.lblitemName = new Label();
            this.lblCode = new Label();
            this.tbphome.SuspendLayout();
            this.pnl05.SuspendLayout();
            this.pnlTitle.SuspendLayout();
            this.pnlHome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // tbphome
            // 
            this.tbphome.ColumnCount = 1;
            this.tbphome.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tbphome.Controls.Add(this.pnl05, 0, 2);
            this.tbphome.Controls.Add(this.pnlTitle, 0, 0);
            this.tbphome.Controls.Add(this.pnlHome, 0, 1);
            this.tbphome.Dock = DockStyle.Fill;
            this.tbphome.Location = new Point(0, 0);
            this.tbphome.Name = "tbphome";
            this.tbphome.Padding = new Padding(1);
            this.tbphome.RowCount = 3;
            this.tbphome.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            this.tbphome.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tbphome.RowStyles.Add(new RowStyle(SizeType.Absolute, 55F));
            this.tbphome.Size = new Size(460, 320);
            this.tbphome.TabIndex = 0;
            this.tbphome.Paint += new PaintEventHandler(this.tbphome_Paint);
            // 
            // pnl05
            // 
            this.pnl05.BackColor = Color.FromArgb(224, 224, 224);
            this.pnl05.Controls.Add(this.btncumsum);
            this.pnl05.Controls.Add(this.btnTakeCancel);
            this.pnl05.Controls.Add(this.btncover);
            this.pnl05.Dock = DockStyle.Fill;
            this.pnl05.Location = new Point(1, 264);
            this.pnl05.Margin = new Padding(0);
            this.pnl05.Name = "pnl05";
            this.pnl05.Size = new Size(458, 55);
            this.pnl05.TabIndex = 36;
            // 
            // btncumsum
            // 
            this.btncumsum.BackColor = Color.FromArgb(0, 152, 204);
            this.btncumsum.FlatStyle = FlatStyle.Flat;
            this.btncumsum.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.btncumsum.ForeColor = Color.White;
            this.btncumsum.FunctionName = null;
            this.btncumsum.Location = new Point(66, 8);
            this.btncumsum.Name = "btncumsum";
            this.btncumsum.Size = new Size(90, 40);
            this.btncumsum.TabIndex = 137;
            this.btncumsum.Text = "累加Enter";
            this.btncumsum.UseVisualStyleBackColor = false;
            this.btncumsum.Click += new EventHandler(this.btncumsum_Click);
            // 
            // btnTakeCancel
            // 
            this.btnTakeCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnTakeCancel.BackColor = Color.FromArgb(0, 152, 204);
            this.btnTakeCancel.FlatStyle = FlatStyle.Flat;
            this.btnTakeCancel.Font = new Font("宋体", 12F, FontStyle.Bold);
            this.btnTakeCancel.ForeColor = Color.White;
            this.btnTakeCancel.FunctionName = null;
            this.btnTakeCancel.Location = new Point(290, 8);
            this.btnTakeCancel.Name = "btnTakeCancel";
            this.btnTakeCancel.Size = new Size(100, 40);
            this.btnTakeCancel.TabIndex = 31;
            this.btnTakeCancel.Text = "取消Esc";
            this.btnTakeCancel.UseVisualStyleBackColor = false;
            this.btnTakeCancel.Click += new EventHandler(this.btnTakeCancel_Click);
            // 
            // btncover
            // 
            this.btncover.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btncover.BackColor = Color.FromArgb(0, 152, 204);
            this.btncover.FlatStyle = FlatStyle.Flat;
            this.btncover.Font = new Font("宋体", 11F, FontStyle.Bold);
            this.btncover.ForeColor = Color.White;
            this.btncover.FunctionName = null;
            this.btncover.Location = new Point(172, 8);
            this.btncover.Margin = new Padding(1);
            this.btncover.Name = "btncover";
            this.btncover.Size = new Size(100, 40);
            this.btncover.TabIndex = 30;
            this.btncover.Text = "覆盖F5";
            this.btncover.UseVisualStyleBackColor = false;
            this.btncover.Click += new EventHandler(this.btncover_Click);
            // 
            // pnlTitle
            // 
            this.pnlTitle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlTitle.BackColor = Color.FromArgb(0, 152, 204);
            this.pnlTitle.Controls.Add(this.lblTitle);
            this.pnlTitle.Location = new Point(1, 1);
            this.pnlTitle.Margin = new Padding(0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(458, 48);
            this.pnlTitle.TabIndex = 1;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.BackColor = Color.FromArgb(0, 152, 204);
            this.lblTitle.Font = new Font("宋体", 20F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.White;
            this.lblTitle.Location = new Point(156, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(158, 37);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "数据盘点";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlHome
            // 
            this.pnlHome.BackColor = Color.White;
            this.pnlHome.Controls.Add(this.lblText1);
            this.pnlHome.Controls.Add(this.txtTakeNumber);
            this.pnlHome.Controls.Add(this.pictureBox1);
            this.pnlHome.Controls.Add(this.lblNum);
            this.pnlHome.Controls.Add(this.lblitemName);
            this.pnlHome.Controls.Add(this.lblCode);
            this.pnlHome.Dock = DockStyle.Fill;
            this.pnlHome.Location = new Point(1, 49);
            this.pnlHome.Margin = new Padding(0);
            this.pnlHome.Name = "pnlHome";
            this.pnlHome.Size = new Size(458, 215);
            this.pnlHome.TabIndex = 37;
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.Font = new Font("宋体", 12F);
            this.lblText1.ForeColor = Color.FromArgb(192, 0, 0);
            this.lblText1.Location = new Point(292, 138);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new Size(112, 16);
            this.lblText1.TabIndex = 83;
            this.lblText1.Text = "已输盘点数：0";
            // 
            // txtTakeNumber
            // 
            this.txtTakeNumber.BorderStyle = BorderStyle.None;
            this.txtTakeNumber.EmptyTextTip = null;
            this.txtTakeNumber.Font = new Font("宋体", 18F);
            this.txtTakeNumber.ForeColor = SystemColors.WindowText;
            this.txtTakeNumber.Location = new Point(161, 132);
            this.txtTakeNumber.Margin = new Padding(1);
            this.txtTakeNumber.MaxLength = 10;
            this.txtTakeNumber.Name = "txtTakeNumber";
            this.txtTakeNumber.Size = new Size(113, 28);
            this.txtTakeNumber.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox1.Location = new Point(155, 127);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(130, 38);
            this.pictureBox1.TabIndex = 81;
            this.pictureBox1.TabStop = false;
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new Font("宋体", 16F);
            this.lblNum.Location = new Point(86, 132);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new Size(76, 22);
            this.lblNum.TabIndex = 2;
            this.lblNum.Text = "数量：";
            // 
            // lblitemName
            // 
            this.lblitemName.AutoSize = true;
            this.lblitemName.Font = new Font("宋体", 16F);
            this.lblitemName.Location = new Point(83, 79);
            this.lblitemName.Name = "lblitemName";
            this.lblitemName.Size = new Size(230, 22);
            this.lblitemName.TabIndex = 1;
            this.lblitemName.Text = "名称：万达抽纸面巾纸";
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new Font("宋体", 16F);
            this.lblCode.Location = new Point(83, 23);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(219, 22);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "条码：6901236346815";
            // 
            // FrmCloudTakeHint
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(460, 320);
            this.Controls.Add(this.tbphome);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmCloudTakeHint";
            this.Text = "盘点提醒";
            this.Shown += new EventHandler(this.FrmCloudTakeHint_Shown);
            this.Paint += new PaintEventHandler(this.FrmCloudTakeHint_Paint);
            this.KeyDown += new KeyEventHandler(this.FrmCloudTakeHint_KeyDown);
            this.tbphome.ResumeLayout(false);
            this.pnl05.ResumeLayout(false);
            this.pnlTitle.ResumeLayout(false);
            this.pnlHome.ResumeLayout(false);
            this.pnlHome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
