/*
 * Settings dialog for two checkout options: a fixed amount (switch plus value) and a quick-amount
 * list (switch plus four amounts separated by semicolons). On Load, values from SysConfig's
 * SysINIData fill the switches and text boxes, with the change handlers detached so that loading
 * does not run the toggle logic. Save, by button or Enter, validates the input, writes each value
 * to the INI file under "POS" and back into SysINIData, then closes with OK. Cancel or Escape
 * closes with Cancel, and on Shown the dialog moves to the top-right corner of the form given to
 * the constructor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TControl;
using CommonHelper;

namespace DrasaRia.MainMenu
{
    public class FrmCpSet : FormEx
    {
        private System.ComponentModel.IContainer components = null;
        private UCButton BtnSave;
        private UCLFSelector SwFixedAmt;
        private UCTextBox TxtCustFixedAmt;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TxtCustPayAmt;
        private UCLFSelector SwShowCustPay;
        private System.Windows.Forms.Label lblShowCustPay;
        private System.Windows.Forms.Label lblCustPayTip;
        private UCButton BtnCancel;

        /// <summary>
        /// 固定金额
        /// </summary>
        bool SwFixed { get; set; }

        public bool SwCheck { get; set; }

        Form ParentForm { get; set; }

        /// <summary>
        /// 快捷收款
        /// </summary>
        /// <param name="form"></param>
        public FrmCpSet(Form form)
        {
            // Controls must exist before the Load and Shown handlers below touch them.
            InitializeComponent();
            ParentForm = form;
            this.Load += new EventHandler(FrmBeautyCustLoad);
            this.Shown += new EventHandler(FrmCpSetShown);
        }

        private void FrmCpSetShown(object sender, EventArgs e)
        {
            // Lines up the dialog's right edge with the parent's right edge, e.g. parent X=100,
            // width 800 and dialog width 234 give left = 666.
            int left = ParentForm.Location.X + ParentForm.Width - Width;
            int top = ParentForm.Location.Y;
            Location = new System.Drawing.Point(left, top);
        }

        //窗体加载
        private void FrmBeautyCustLoad(object sender, EventArgs e)
        {
            // The handler is detached while Checked is assigned from config, so loading cannot
            // flip the tracked flag or clear the text box, and it is reattached afterwards.
            SwShowCustPay.CheckedChanged -= new EventHandler(SwShowCustPayCheckedChanged);
            SwShowCustPay.Checked = SysConfig.GetInstance().SysINIData.IsShowCustPay;
            TxtCustPayAmt.Text = SysConfig.GetInstance().SysINIData.CustPayAmt;
            SwShowCustPay.CheckedChanged += new EventHandler(SwShowCustPayCheckedChanged);

            // The stored value has the form "flag,amount", e.g. "1,12.50" turns the switch on and
            // shows 12.50, while "0,0" turns it off; it needs a comma because index 1 is read
            // directly.
            string[] fixedAmt = SysConfig.GetInstance().SysINIData.CustFixedAmt.Split(new char[] { ',' });
            SwFixedAmt.CheckedChanged -= new EventHandler(SwFixedAmtCheckedChanged);
            // Any flag other than "0" counts as on.
            SwFixedAmt.Checked = fixedAmt[0].Equals("0") ? false : true;
            SwFixed = SwFixedAmt.Checked;
            TxtCustFixedAmt.Text = fixedAmt[1];
            SwFixedAmt.CheckedChanged += new EventHandler(SwFixedAmtCheckedChanged);
        }

        //开启固定金额切换回调
        private void SwFixedAmtCheckedChanged(object sender, EventArgs e)
        {
            // Flips the tracked flag and pushes it into the switch with the handler detached, so
            // the assignment does not call this method again.
            SwFixed = !SwFixed;
            SwFixedAmt.CheckedChanged -= new EventHandler(SwFixedAmtCheckedChanged);
            SwFixedAmt.Checked = SwFixed;
            SwFixedAmt.CheckedChanged += new EventHandler(SwFixedAmtCheckedChanged);
            SwFixedAmt.Refresh();
        }

        /// <summary>
        /// 开启快捷金额切换回调
        /// </summary>
        private void SwShowCustPayCheckedChanged(object sender, EventArgs e)
        {
            SwCheck = !SwCheck;
            SwShowCustPay.CheckedChanged -= new EventHandler(SwShowCustPayCheckedChanged);
            SwShowCustPay.Checked = SwCheck;
            // Turning the switch off empties the box, and turning it on restores the list saved in
            // SysINIData, not text typed earlier.
            TxtCustPayAmt.Text = !SwCheck ? "" : SysConfig.GetInstance().SysINIData.CustPayAmt;
            SwShowCustPay.CheckedChanged += new EventHandler(SwShowCustPayCheckedChanged);
            SwShowCustPay.Refresh();

        }

        /// <summary>
        /// Checks the list only when the switch is on, and returns true otherwise. The list needs
        /// exactly four parts split on ';', each a decimal above zero with at most two decimal
        /// places and at most 99999.99, e.g. "5;10;20;50" passes, while "5;10;20" and "5;10;20;50;"
        /// (five parts, one empty) fail.
        /// </summary>
        private bool CheckCustPayAmt()
        {
            string CustPayAmt = TxtCustPayAmt.Text;
            if (SwShowCustPay.Checked)
            {
                if (string.IsNullOrEmpty(CustPayAmt))//为空检测 
                {
                    DrasaRiaMessageBox.ShowMsg("快捷金额列表不能为空");
                    return false;
                }

                if (!CustPayAmt.Contains(";"))
                {
                    DrasaRiaMessageBox.ShowMsg("快捷金额列表格式错误");
                    return false;
                }
                string[] strList = CustPayAmt.Split(';');
                if (strList.Count() != 4)
                {
                    DrasaRiaMessageBox.ShowMsg("快捷金额列表格式错误");
                    return false;
                }

                for (int i = 0; i < 4; i++)
                {

                    decimal count;

                    if (!decimal.TryParse(strList[i], out count))
                    {
                        DrasaRiaMessageBox.ShowMsg("快捷金额列表格式错误");
                        return false;
                    }
                    //禁止零售等于0
                    if (count <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("快捷金额不能为零");
                        return false;
                    }
                    
                    // Decimal keeps the scale of the parsed text, so "1.50" passes but "1.500" is
                    // rejected even though its value is 1.5.
                    if (count.ToString().Contains("."))
                    {
                        string decPart = count.ToString().Split('.')[1];
                        if (decPart.Length > 2)
                        {
                            DrasaRiaMessageBox.ShowMsg("金额小数位最多2位");
                            return false;
                        }
                    }

                    // The limit 9999999 / 100 is 99999.99, so 99999.99 passes and 100000 fails.
                    if (count > (decimal)9999999 / 100)
                    {
                        DrasaRiaMessageBox.ShowMsg("快捷金额不能大于10万");
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 键盘事件
        /// </summary>
        private void FrmCpSetKeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same path as the Save button; KeyPreview, set in InitializeComponent,
            // lets the form see keys before the focused control.
            if (e.KeyCode == Keys.Enter)
            {
                BtnSaveClick(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        //确定设置
        private void BtnSaveClick(object sender, EventArgs e)
        {
            // The fixed amount goes through the same checks as each quick amount.
            if (SwFixedAmt.Checked)//开启
            {
                //保存到系统配置和本地配置文件
                string strTempAmt = TxtCustFixedAmt.Text;//购物金额

                if (string.IsNullOrEmpty(strTempAmt))//为空检测
                {
                    DrasaRiaMessageBox.ShowMsg("固定金额不能为空!", "提示");
                    return;
                }
                if (!string.IsNullOrEmpty(strTempAmt))
                {
                    decimal count;

                    if (!decimal.TryParse(strTempAmt, out count))
                    {
                        DrasaRiaMessageBox.ShowMsg("固定金额格式错误");
                        return;
                    }
                    //禁止零售等于0
                    if (count <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("固定金额不能为零");
                        return;
                    }
                    if (count.ToString().Contains("."))
                    {
                        string decPart = count.ToString().Split('.')[1];
                        if (decPart.Length > 2)
                        {
                            DrasaRiaMessageBox.ShowMsg("金额小数位最多2位");
                            return;
                        }
                    }

                    if (count > (decimal)9999999 / 100)
                    {
                        DrasaRiaMessageBox.ShowMsg("快捷金额不能大于10万");
                        return;
                    }
                }

                // The raw text is stored after the flag, e.g. "12.50" becomes "1,12.50", which is
                // the form Load splits.
                SysConfig.GetInstance().SysINIData.CustFixedAmt = string.Format("1,{0}", strTempAmt);
                INIFile.GetInstance().IniWriteValue("POS", INIType.CUSTFIXEDAMT, SysConfig.GetInstance().SysINIData.CustFixedAmt);
            }
            else
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.CUSTFIXEDAMT, "0,0");
                SysConfig.GetInstance().SysINIData.CustFixedAmt = "0,0";
            }

            // The fixed amount has already been written at this point, so a failed list check
            // leaves it saved and keeps the dialog open.
            if (!CheckCustPayAmt())
            {
                
                return ;
            }
            {
                // The enable flag is stored as "1" or "0".
                string CustPay = (SwShowCustPay.Checked?"1":"0");
                INIFile.GetInstance().IniWriteValue("POS", INIType.CUSTPAYENABLE, CustPay);
                SysConfig.GetInstance().SysINIData.ShowCustPay= CustPay;
                string CustPayTxt = TxtCustPayAmt.Text;
                // An empty box, for example after the switch was turned off and cleared it, falls
                // back to the default list, so an empty list is never written.
                if (string.IsNullOrEmpty(CustPayTxt ))
                {
                    CustPayTxt = "5;10;20;50";
                }
                INIFile.GetInstance().IniWriteValue("POS", INIType.CUSTPAYAMT, CustPayTxt);
                SysConfig.GetInstance().SysINIData.CustPayAmt = CustPayTxt;
                DialogResult = DialogResult.OK;
            }

            
        }

        private void BtnCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// TxtCustFixedAmt is set to accept numbers with two decimals between 0 and 999999, while
        /// the save check sets the upper limit at 99999.99.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCpSet));
            this.BtnSave = new UCButton();
            this.SwFixedAmt = new UCLFSelector();
            this.TxtCustFixedAmt = new UCTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtCustPayAmt = new System.Windows.Forms.TextBox();
            this.SwShowCustPay = new UCLFSelector();
            this.lblShowCustPay = new System.Windows.Forms.Label();
            this.lblCustPayTip = new System.Windows.Forms.Label();
            this.BtnCancel = new UCButton();
            this.SuspendLayout();
            // 
            // BtnSave
            // 
            this.BtnSave.BackColor = System.Drawing.Color.White;
            this.BtnSave.BtnBackColor = System.Drawing.Color.White;
            this.BtnSave.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnSave.BtnForeColor = System.Drawing.Color.White;
            this.BtnSave.BtnText = "保存Enter";
            this.BtnSave.ConerRadius = 10;
            this.BtnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnSave.EnabledMouseEffect = false;
            this.BtnSave.FillColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.BtnSave.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnSave.IsRadius = true;
            this.BtnSave.IsShowRect = true;
            this.BtnSave.IsShowTips = false;
            this.BtnSave.Location = new System.Drawing.Point(122, 530);
            this.BtnSave.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.RectColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.BtnSave.RectWidth = 1;
            this.BtnSave.Size = new System.Drawing.Size(84, 40);
            this.BtnSave.TabIndex = 333;
            this.BtnSave.TabStop = false;
            this.BtnSave.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnSave.TipsText = "";
            this.BtnSave.BtnClick += new System.EventHandler(this.BtnSaveClick);
            // 
            // SwFixedAmt
            // 
            this.SwFixedAmt.BackColor = System.Drawing.Color.Transparent;
            this.SwFixedAmt.Checked = false;
            this.SwFixedAmt.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.SwFixedAmt.FalseTextColr = System.Drawing.Color.White;
            this.SwFixedAmt.Font = new System.Drawing.Font("宋体", 9F);
            this.SwFixedAmt.Location = new System.Drawing.Point(158, 15);
            this.SwFixedAmt.Name = "SwFixedAmt";
            this.SwFixedAmt.SelectType = SelectType.Switch;
            this.SwFixedAmt.Size = new System.Drawing.Size(48, 27);
            this.SwFixedAmt.TabIndex = 332;
            this.SwFixedAmt.Texts = new string[2];
            this.SwFixedAmt.TrueColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.SwFixedAmt.TrueTextColr = System.Drawing.Color.White;
            // 
            // TxtCustFixedAmt
            // 
            this.TxtCustFixedAmt.DecLength = 2;
            this.TxtCustFixedAmt.Font = new System.Drawing.Font("宋体", 15F);
            this.TxtCustFixedAmt.InputType = TxtInputType.Number;
            this.TxtCustFixedAmt.Location = new System.Drawing.Point(15, 48);
            this.TxtCustFixedAmt.MaxValue = 999999m;
            this.TxtCustFixedAmt.MinValue = 0m;
            this.TxtCustFixedAmt.MyRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.TxtCustFixedAmt.Name = "TxtCustFixedAmt";
            this.TxtCustFixedAmt.OldText = null;
            this.TxtCustFixedAmt.PromptColor = System.Drawing.Color.Gray;
            this.TxtCustFixedAmt.PromptFont = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.TxtCustFixedAmt.PromptText = "固定金额";
            this.TxtCustFixedAmt.RegexPattern = "";
            this.TxtCustFixedAmt.Size = new System.Drawing.Size(191, 30);
            this.TxtCustFixedAmt.TabIndex = 331;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 12F);
            this.label9.Location = new System.Drawing.Point(12, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(144, 16);
            this.label9.TabIndex = 330;
            this.label9.Text = "开启固定金额(元):";
            // 
            // TxtCustPayAmt
            // 
            this.TxtCustPayAmt.Font = new System.Drawing.Font("宋体", 12F);
            this.TxtCustPayAmt.Location = new System.Drawing.Point(15, 118);
            this.TxtCustPayAmt.Name = "TxtCustPayAmt";
            this.TxtCustPayAmt.Size = new System.Drawing.Size(191, 26);
            this.TxtCustPayAmt.TabIndex = 366;
            this.TxtCustPayAmt.Text = "5;10;20;50";
            // 
            // SwShowCustPay
            // 
            this.SwShowCustPay.BackColor = System.Drawing.Color.Transparent;
            this.SwShowCustPay.Checked = false;
            this.SwShowCustPay.FalseColor = System.Drawing.Color.FromArgb(189, 189, 189);
            this.SwShowCustPay.FalseTextColr = System.Drawing.Color.White;
            this.SwShowCustPay.Font = new System.Drawing.Font("宋体", 9F);
            this.SwShowCustPay.Location = new System.Drawing.Point(158, 85);
            this.SwShowCustPay.Name = "SwShowCustPay";
            this.SwShowCustPay.SelectType = SelectType.Switch;
            this.SwShowCustPay.Size = new System.Drawing.Size(48, 27);
            this.SwShowCustPay.TabIndex = 367;
            this.SwShowCustPay.Texts = new string[2];
            this.SwShowCustPay.TrueColor = System.Drawing.Color.FromArgb(0, 153, 203);
            this.SwShowCustPay.TrueTextColr = System.Drawing.Color.White;
            // 
            // lblShowCustPay
            // 
            this.lblShowCustPay.AutoSize = true;
            this.lblShowCustPay.Font = new System.Drawing.Font("宋体", 12F);
            this.lblShowCustPay.Location = new System.Drawing.Point(12, 90);
            this.lblShowCustPay.Name = "lblShowCustPay";
            this.lblShowCustPay.Size = new System.Drawing.Size(112, 16);
            this.lblShowCustPay.TabIndex = 330;
            this.lblShowCustPay.Text = "显示会员速结:";
            // 
            // lblCustPayTip
            // 
            this.lblCustPayTip.Font = new System.Drawing.Font("宋体", 11F);
            this.lblCustPayTip.ForeColor = System.Drawing.Color.Red;
            this.lblCustPayTip.Location = new System.Drawing.Point(12, 150);
            this.lblCustPayTip.Name = "lblCustPayTip";
            this.lblCustPayTip.Size = new System.Drawing.Size(198, 40);
            this.lblCustPayTip.TabIndex = 368;
            this.lblCustPayTip.Text = "(英文分号隔开,只能4个;不输入默认5;10;20;50)";
            // 
            // BtnCancel
            // 
            this.BtnCancel.BackColor = System.Drawing.Color.White;
            this.BtnCancel.BtnBackColor = System.Drawing.Color.White;
            this.BtnCancel.BtnFont = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.BtnCancel.BtnForeColor = System.Drawing.Color.White;
            this.BtnCancel.BtnText = "取消ESC";
            this.BtnCancel.ConerRadius = 10;
            this.BtnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BtnCancel.EnabledMouseEffect = false;
            this.BtnCancel.FillColor = System.Drawing.Color.FromArgb(255, 77, 59);
            this.BtnCancel.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.BtnCancel.IsRadius = true;
            this.BtnCancel.IsShowRect = true;
            this.BtnCancel.IsShowTips = false;
            this.BtnCancel.Location = new System.Drawing.Point(15, 530);
            this.BtnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.RectColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.BtnCancel.RectWidth = 1;
            this.BtnCancel.Size = new System.Drawing.Size(84, 40);
            this.BtnCancel.TabIndex = 333;
            this.BtnCancel.TabStop = false;
            this.BtnCancel.TipsColor = System.Drawing.Color.FromArgb(232, 30, 99);
            this.BtnCancel.TipsText = "";
            this.BtnCancel.BtnClick += new System.EventHandler(this.BtnCancelClick);
            // 
            // FrmCpSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(218, 579);
            this.Controls.Add(this.lblCustPayTip);
            this.Controls.Add(this.SwShowCustPay);
            this.Controls.Add(this.TxtCustPayAmt);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.SwFixedAmt);
            this.Controls.Add(this.TxtCustFixedAmt);
            this.Controls.Add(this.lblShowCustPay);
            this.Controls.Add(this.label9);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "FrmCpSet";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmCpSetKeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
