/*
 * Shows a borderless dialog where the user enters a decimal quantity by keyboard, by the on-screen
 * number pad, or by taking the last scale weight, and returns it through ReturnQty with
 * DialogResult.OK. The constructor fills the title and text box and stores the decimal-place
 * count. Shown applies optional images and tries to take a weight automatically. The OK button
 * parses the trimmed text to a decimal using that count. Each keystroke in the text box goes
 * through IsDouble, which lets through only digits, one dot and backspace, with a fixed cap of
 * three decimals. Weights go through SetWeightText, which switches to the UI thread before it
 * writes the scaled, truncated value.
 */
using DrasaRia.TControl;

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 输入框前面没有check（选择 全部，正常，赠送）
    /// </summary>
    public class FrmMoreNumber : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtNumber;
        private Button btnOK;
        private Label lblTitle;
        private Panel panel2;
        private TEscButton btnCancel;
        private Label lblLine9;
        private UcNumKey NumKey1;
        private Panel palTitle;
        private PictureBox picClose;
        private TEscButton btnQuZhong;

        /// <summary>
        /// Decimal-place count from the constructor; it is used both when parsing the text on OK
        /// and when rounding a scale weight.
        /// </summary>
        private int qtyNumber { get; set; }
        private string strTitle = string.Empty;
        /// <summary>
        /// 是否能编辑小数点
        /// </summary>
        public bool BtnEnable { get; set; } = true;
        /// <summary>
        /// Read from the SysConfig singleton when the form is built; its LinkElecScaleXS field is
        /// the multiplier applied to every scale reading in SetWeightText.
        /// </summary>
        private SysManage.Entity.HardwareSettingMaster HardConfig { get; set; } = DrasaRia.SysConfig.GetInstance().G_hardwareConfig;
        private SysManage.Entity.BaseParamMaster ParamConfig = DrasaRia.SysConfig.GetInstance().G_BaseParamConfig;
        /// <summary>
        /// 输入框修改数量界面构造函数
        /// </summary>
        /// <param name="strTitle">标题框信息</param>
        /// <param name="strNum">输入框信息</param>
        /// <param name="qtynumber">小数位数</param>
        public FrmMoreNumber(string strTitle, string strNum, int qtynumber)
        {
            // Must run first so the controls exist; it sets the box to "0", which the strNum
            // argument then replaces.
            InitializeComponent();
            this.qtyNumber = qtynumber;
            this.lblTitle.Text = strTitle;
            this.txtNumber.Text = strNum;
            this.Text = strTitle;
        }

        /// <summary>
        /// 输入框中的数量
        /// </summary>
        public decimal ReturnQty { get; set; }
        /// <summary>
        /// 确定按钮
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string strNum = txtNumber.Text.Trim();
            // On empty input the message box is shown non-modally and DialogResult is not set, so
            // the dialog stays open and ReturnQty keeps its previous value.
            if (string.IsNullOrEmpty(strNum))
            {
                FrmMsgBox frmMd = new FrmMsgBox("输入框不能为空", "数量", "");
                frmMd.StartPosition = FormStartPosition.CenterScreen;
                frmMd.Show();
                return;
            }
            // The text passes through ToDBC before GetDecimal with qtyNumber. Setting DialogResult
            // to OK closes the form when it was opened with ShowDialog.
            this.ReturnQty = TData.DataParse.GetDecimal(TData.DataParse.ToDBC(strNum), this.qtyNumber);
            this.DialogResult = DialogResult.OK;

        }
        /// <summary>
        /// 界面显示后的操作，用于技巧样式
        /// </summary>
        private void FrmTableNumber_Shown(object sender, EventArgs e)
        {
            lblTitle.ForeColor = Color.White;
            palTitle.ForeColor = Color.White;
            picClose.BackColor = Color.Transparent;
            btnOK.BackColor = Color.Transparent;
            btnQuZhong.BackColor = Color.Transparent;
            btnCancel.BackColor = Color.Transparent;
            // Each image is optional: GetFilePath returns an empty string when the file is
            // missing, and the designer's flat look is kept.
            string imgeFilePath = GetFilePath("icon/SalesPic/confirm_bottom.png");
            if (!string.IsNullOrEmpty(imgeFilePath))
            {
                this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
                this.panel2.BackgroundImage = Image.FromFile(imgeFilePath);
            }
            imgeFilePath = GetFilePath("icon/SalesPic/cust_blue.png");
            if (!string.IsNullOrEmpty(imgeFilePath))
            {
                this.btnOK.ForeColor = Color.White;
                this.btnOK.FlatAppearance.BorderSize = 0;
                this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnOK.BackgroundImage = Image.FromFile(imgeFilePath);
                this.btnQuZhong.ForeColor = Color.White;
                this.btnQuZhong.FlatAppearance.BorderSize = 0;
                this.btnQuZhong.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnQuZhong.BackgroundImage = Image.FromFile(imgeFilePath);
            }
            imgeFilePath = GetFilePath("icon/SalesPic/cust_shallow.png");
            if (!string.IsNullOrEmpty(imgeFilePath))
            {
                this.btnCancel.ForeColor = Color.White;
                this.btnCancel.FlatAppearance.BorderSize = 0;
                this.btnCancel.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnCancel.BackgroundImage = Image.FromFile(imgeFilePath);
            }

            // The same blue image used for the OK and weight buttons is stretched over the title
            // panel.
            imgeFilePath = GetFilePath("icon/SalesPic/cust_blue.png");
            if (!string.IsNullOrEmpty(imgeFilePath))
            {
                this.palTitle.BackgroundImageLayout = ImageLayout.Stretch;
                this.palTitle.BackgroundImage = Image.FromFile(imgeFilePath);
            }
            // BtnEnable is applied only here, so callers must set it before the form is shown.
            NumKey1.NumDot.Enabled = BtnEnable;
            string originalWeight = "0.000";

            // The comparison is a plain string match. Only a reading of exactly "0.000" counts as
            // no weight; that case is logged and the box keeps the caller's strNum. Any other
            // reading overwrites the box.
            originalWeight = CommonFormSet.GetInstance().GetLastWeight();
            if (originalWeight == "0.000")
            {
                TLog.Log.SaveLogByBusiness("网店改数量,自动取重为:" + originalWeight + ",请检查电子秤连接状态!");
                return;
            }

            this.SetWeightText(originalWeight);
        }
        /// <summary>
        /// 界面加载
        /// </summary>
        private void FrmTableNumber_Load(object sender, EventArgs e)
        {
            // The pad's key handler is attached on Load, so it is in place before the user can
            // press anything.
            this.NumKey1.KeyBoard += new UcNumKey.KeyBoardEventHandler(board_Click);
        }
        /// <summary>
        /// 数字键盘区按键过程  如果不激活输入框焦点，输入框无法显示  此业务可有可无
        /// </summary>
        private void board_Click(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            this.txtNumber.Focus();
        }
        /// <summary>
        /// 界面重绘，画边框
        /// </summary>
        private void FrmTableNumber_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The form has no system border, so a one-pixel grey border is drawn on every
                // repaint. Any drawing exception is swallowed.
                Color bordercolor = System.Drawing.ColorTranslator.FromHtml("#bbbbbb");
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                    bordercolor, 1, ButtonBorderStyle.Solid,
                    bordercolor, 1, ButtonBorderStyle.Solid,
                    bordercolor, 1, ButtonBorderStyle.Solid,
                    bordercolor, 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 取消按钮
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 获取文件路径
        /// </summary>
        private string GetFilePath(string strFileName)
        {
            // Paths are resolved against the executable's folder; the empty-string result is what
            // callers test with IsNullOrEmpty.
            string filePath = System.IO.Path.Combine(Application.StartupPath, strFileName);
            if (System.IO.File.Exists(filePath))
                return filePath;
            else
                return string.Empty;
        }
        /// <summary>
        /// 关闭按钮图标点击
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 输入框输入时的验证事件
        /// </summary>
        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TextBox txt = sender as TextBox;
                if (txt == null)
                    return;
                // The cap is fixed at three decimals here, whatever qtyNumber is. The parse on OK
                // still rounds to qtyNumber.
                if (!IsDouble(e.KeyChar, txt, 3))
                {
                    e.Handled = true;
                }
                // KeyDown fires before KeyPress, so Return has already triggered OK through
                // txtNumber_KeyDown. Here Return only moves focus; the key itself was already
                // marked handled because '\r' fails IsDouble.
                if (e.KeyChar == '\r')
                {
                    this.SelectNextControl(this.ActiveControl, true, false, true, true);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 限制录入文本框的键盘按键值只能是“数字(0-9),小数点(.),退格键”，其它的均被系统忽略（不响应）。
        /// </summary>
        /// <param name="keyChar">KeyPress事件按下的KeyChar值</param>
        /// <param name="objControl">文本框控件（比如:TextBox___LastTextBox等）</param>
        /// <param name="numDecimalDigit">可录入的小数点后的倍数</param>
        /// <returns></returns>
        public static bool IsDouble(char keyChar, TextBox objControl, int numDecimalDigit = 3)
        {
            // Defaults to rejecting the key, and any exception also leaves it rejected.
            bool blnSuccess = false; //设置：返回布尔值
            try
            {
                string textBoxText = objControl.Text; //获取当前控件的文本            
                // A leading dot is refused only when the box is empty. For example, "5" followed
                // by "." is accepted.
                if (textBoxText == "" && keyChar == '.')
                {
                    return false;
                }

                // The class holds digits, the backspace character and the dot. Every other key,
                // including control combinations, falls through and returns false.
                if (System.Text.RegularExpressions.Regex.IsMatch(keyChar.ToString(), "[0-9\b.]")) //验证：只允许输入数字与小数点
                {
                    if (keyChar == '.')
                    {
                        // A second dot is refused even when the current selection contains the
                        // existing dot.
                        if (!textBoxText.Contains('.'))  //未包含小数点
                        {
                            blnSuccess = true; //验证成功
                        }
                    }
                    else if (System.Text.RegularExpressions.Regex.IsMatch(keyChar.ToString(), "[0-9]")) //验证：只允许输入数字
                    {
                        // When text is selected, the digit replaces it with no check on the
                        // decimal count.
                        if (objControl.SelectedText.Trim() != "")//取得当前是否有选择内容
                        {
                            blnSuccess = true;
                        }
                        else if (textBoxText.Contains('.')) //已包含小数点
                        {
                            // intDotIndex is the position just after the dot. For "12.345" the dot
                            // is at 2, so intDotIndex is 3. With the caret at 6 (greater than 3)
                            // the fraction "345" already has 3 digits. The branch below rewrites
                            // the box and returns false. With the caret at exactly 3, the digit is
                            // inserted with no limit, so "12.345" can become "12.9345".
                            int intDotIndex = textBoxText.IndexOf('.') + 1; //取得小数点开始位置
                            int intCurPosIndex = objControl.SelectionStart; //取得光标当前位置
                            if (intCurPosIndex > intDotIndex)
                            {
                                //小数点后的数目，如果个数以及超出，那么去掉最后一位数字替换
                                if (textBoxText.Substring(intDotIndex, textBoxText.Length - intDotIndex).Length >= numDecimalDigit) //如果小数点后面已经输入了规定位数的数字
                                {
                                    // The last character is dropped and the typed digit appended,
                                    // wherever the caret is after the dot. For example, "12.345"
                                    // plus 7 gives "12.347". Returning false stops the key from
                                    // being inserted a second time, and the caret is restored.
                                    objControl.Text = textBoxText.Substring(0, textBoxText.Length - 1) + keyChar.ToString(); //那么去掉最后一位数字替换
                                    objControl.SelectionStart = intCurPosIndex;
                                }
                                else
                                {
                                    blnSuccess = true;
                                }
                            }
                            else
                            {
                                blnSuccess = true;
                            }
                        }
                        else
                        {
                            blnSuccess = true; //验证成功
                        }
                    }
                    else
                    {
                        // The only remaining match here is backspace.
                        blnSuccess = true; //验证成功(退格键)
                    }
                }
            }
            catch
            {
            }

            return blnSuccess; //返回验证结果
        }
        /// <summary>
        /// 界面按键操作
        /// </summary>
        private void FrmNumber_KeyDown(object sender, KeyEventArgs e)
        {
            // Return and Escape go through the buttons' PerformClick, so keyboard exits run the
            // same handlers as mouse clicks.
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.btnCancel.PerformClick();
            }
        }
        /// <summary>
        /// 输入框中按键操作
        /// </summary>
        private void txtNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK.PerformClick();
            }
        }

        #region 处理称重
        /// <summary>
        /// Matches SetWeightText's signature so Invoke can call the method again on the UI thread.
        /// </summary>
        private delegate void UpdateWeightText(string weightData);
        /// <summary>
        /// 设置称重信息句柄，从委托中获取数据
        /// </summary>
        /// <param name="weightData">称重数据</param>
        private void SetWeightText(string weightData)
        {
            // Invoke blocks until the UI thread has run the call. Any exception it throws is
            // swallowed, and the box is then left unchanged.
            if (this.InvokeRequired) //如果调用控件的线程和创建创建控件的线程不是同一个则为True
            {
                try
                {
                    this.Invoke(new UpdateWeightText(this.SetWeightText), new object[] { weightData });//别的线程执行代码
                }
                catch
                { }
            }
            else
            {
                decimal weight = 0.000M;
                // A null or empty reading clears the box rather than showing zero.
                if (string.IsNullOrEmpty(weightData))
                {
                    this.txtNumber.Text = "";
                    return;
                }
                decimal LittleWeight = 0.000M;
                if (decimal.TryParse(weightData, out weight))
                {
                    //总的扣重计算(称重不进位)
                    weight = decimal.Round(Math.Truncate(this.HardConfig.LinkElecScaleXS * weight * 1000) * 0.001M, this.qtyNumber);
                    weight -= LittleWeight;
                    this.txtNumber.Text = weight.ToString();
                    return;
                }
                // A reading that is not empty but fails to parse shows "0.000".
                this.txtNumber.Text = "0.000";
            }
        }
        #endregion

        /// <summary>
        /// 取重
        /// </summary>
        private void btnQuZhong_Click(object sender, EventArgs e)
        {
            string originalWeight = "0.000";
            originalWeight = CommonFormSet.GetInstance().GetLastWeight();
            // This is the same zero check as in Shown. Here the user asked for the weight, so a
            // message box is shown instead of a log entry.
            if (originalWeight == "0.000")
            {
                Common.DrasaRiaMessageBox.ShowMsg("网店改数量,自动取重为:" + originalWeight + ",请检查电子秤连接状态!");
                return;
            }
            this.SetWeightText(originalWeight);
        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the form's child controls, whether or not components was set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 界面控件初始化
        /// </summary>
        private void InitializeComponent()
        {
            this.txtNumber = new TextBox();
            this.btnOK = new Button();
            this.lblTitle = new Label();
            this.panel2 = new Panel();
            this.btnCancel = new TEscButton();
            this.lblLine9 = new Label();
            this.palTitle = new Panel();
            this.NumKey1 = new UcNumKey();
            this.picClose = new PictureBox();
            this.btnQuZhong = new TEscButton();
            this.panel2.SuspendLayout();
            this.palTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            this.SuspendLayout();
            // 
            // txtNumber
            // 
            this.txtNumber.Font = new Font("宋体", 30F, FontStyle.Bold);
            this.txtNumber.Location = new Point(0, 56);
            this.txtNumber.MaxLength = 8;
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new Size(304, 53);
            this.txtNumber.TabIndex = 1;
            this.txtNumber.Text = "0";
            this.txtNumber.TextAlign = HorizontalAlignment.Right;
            this.txtNumber.KeyDown += new KeyEventHandler(this.txtNumber_KeyDown);
            this.txtNumber.KeyPress += new KeyPressEventHandler(this.txtNumber_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.Transparent;
            this.btnOK.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOK.FlatStyle = FlatStyle.Flat;
            this.btnOK.Font = new Font("宋体", 12F);
            this.btnOK.ForeColor = Color.Black;
            this.btnOK.Location = new Point(198, 7);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 50);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定 Enter";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = Color.Transparent;
            this.lblTitle.Font = new Font("宋体", 18F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.Black;
            this.lblTitle.Location = new Point(64, -1);
            this.lblTitle.Margin = new Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(241, 56);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "窗体信息";
            this.lblTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Transparent;
            this.panel2.Controls.Add(this.btnQuZhong);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.lblLine9);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Location = new Point(1, 361);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(302, 65);
            this.panel2.TabIndex = 299;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.Transparent;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("宋体", 12F);
            this.btnCancel.ForeColor = Color.Black;
            this.btnCancel.FunctionName = null;
            this.btnCancel.KeyCode = Keys.Escape;
            this.btnCancel.Location = new Point(3, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(84, 50);
            this.btnCancel.TabIndex = 235;
            this.btnCancel.Text = "取消 ESC";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // lblLine9
            // 
            this.lblLine9.ForeColor = Color.Black;
            this.lblLine9.Location = new Point(-2, 0);
            this.lblLine9.Name = "lblLine9";
            this.lblLine9.Size = new Size(802, 1);
            this.lblLine9.TabIndex = 232;
            this.lblLine9.Text = "label1";
            // 
            // palTitle
            // 
            this.palTitle.BackColor = Color.FromArgb(240, 247, 255);
            this.palTitle.Controls.Add(this.picClose);
            this.palTitle.Controls.Add(this.lblTitle);
            this.palTitle.Location = new Point(-1, 1);
            this.palTitle.Name = "palTitle";
            this.palTitle.Size = new Size(306, 56);
            this.palTitle.TabIndex = 302;
            // 
            // NumKey1
            // 
            this.NumKey1.BackColor = Color.Transparent;
            this.NumKey1.Location = new Point(0, 103);
            this.NumKey1.Name = "NumKey1";
            this.NumKey1.Size = new Size(304, 257);
            this.NumKey1.TabIndex = 301;
            // 
            // picClose
            // 
            this.picClose.BackColor = Color.Transparent;
            this.picClose.BackgroundImage = ResourceMain._return;
            this.picClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.picClose.Location = new Point(2, -2);
            this.picClose.Name = "picClose";
            this.picClose.Size = new Size(60, 56);
            this.picClose.TabIndex = 330;
            this.picClose.TabStop = false;
            this.picClose.Click += new EventHandler(this.picClose_Click);
            // 
            // btnQuZhong
            // 
            this.btnQuZhong.BackColor = Color.Transparent;
            this.btnQuZhong.FlatStyle = FlatStyle.Flat;
            this.btnQuZhong.Font = new Font("宋体", 12F);
            this.btnQuZhong.ForeColor = Color.Black;
            this.btnQuZhong.FunctionName = null;
            this.btnQuZhong.Location = new Point(93, 7);
            this.btnQuZhong.Name = "btnQuZhong";
            this.btnQuZhong.Size = new Size(84, 50);
            this.btnQuZhong.TabIndex = 236;
            this.btnQuZhong.Text = "取重";
            this.btnQuZhong.UseVisualStyleBackColor = false;
            this.btnQuZhong.Click += new EventHandler(this.btnQuZhong_Click);
            // 
            // FrmMoreNumber
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(240, 247, 255);
            this.ClientSize = new Size(304, 428);
            this.Controls.Add(this.palTitle);
            this.Controls.Add(this.NumKey1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.txtNumber);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmMoreNumber";
            this.Text = "修改库存数量";
            this.Load += new EventHandler(this.FrmTableNumber_Load);
            this.Shown += new EventHandler(this.FrmTableNumber_Shown);
            this.Paint += new PaintEventHandler(this.FrmTableNumber_Paint);
            this.KeyDown += new KeyEventHandler(this.FrmNumber_KeyDown);
            this.panel2.ResumeLayout(false);
            this.palTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
