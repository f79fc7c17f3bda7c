/*
 * A borderless modal dialog for typing a money amount with at most two decimal places, either on
 * the physical keyboard or on the UcNumKey keypad. When shown, it focuses the text box, loads a
 * skin-dependent header image and may send an open-cash-drawer command to the sale printer.
 * txtOther_KeyPress filters physical keystrokes, and ClickOther_Click applies similar rules to
 * on-screen buttons. Confirming parses the text, rejects amounts above 100000000, stores the
 * rounded amount in ReturnValue and returns DialogResult.Yes. Esc returns Cancel, and F2 or the
 * exit link returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using DrasaRia.ResultModel;
using DrasaRia.Device.Printer;
using DrasaRia.Common;
using DrasaRia.TLog;
using System.Drawing.Printing;
using DrasaRia.TBLog;
using DrasaRia.API;


namespace DrasaRia.MainMenu
{
    public partial class FrmHandKeyBoard : BaseForm
    {
        /// <summary>
        /// A null or empty title falls back to the default prompt, which is shown as the watermark
        /// of the input box.
        /// </summary>
        public FrmHandKeyBoard(string strTitle)
        {
            InitializeComponent();
            if (string.IsNullOrEmpty(strTitle))
            {
                strTitle = "请输入盲交金额";
            }
            this.txtOther.SetWatermark(strTitle);

            this.panel2.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
        }

        /// <summary>
        /// Stays 0 unless btnOK_Click parses successfully; it is assigned only on the path that
        /// sets DialogResult.Yes.
        /// </summary>
        public decimal ReturnValue { get; set; }

        #region 事件

        /// <summary>
        /// Acts as a backspace button that removes the last character; when the box is already
        /// empty it only refocuses the box.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            string otherText = txtOther.Text;
            if (!string.IsNullOrEmpty(otherText))
            {
                // Always trims from the end, whatever the caret position, so "12.5" becomes "12.".
                txtOther.Text = otherText.Substring(0, otherText.Length - 1);
                if (string.IsNullOrEmpty(txtOther.Text))
                {
                    txtOther.Focus();
                }
            }
            else
            {
                txtOther.Focus();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal result = 0m;
            // Empty or whitespace-only text fails TryParse and falls to the error message below.
            if (decimal.TryParse(txtOther.Text.Trim(), out result))
            {
                // The limit is inclusive: 100000000 is accepted, while 100000000.01 is rejected
                // and the dialog stays open.
                if (result > 100000000)
                {
                    DrasaRiaMessageBox.ShowMsg("请输入正确的金额,金额不允许超过1亿.", "金额");
                    txtOther.Focus();
                    return;
                }

                // decimal.Round uses banker's rounding by default, so 12.345 becomes 12.34 and
                // 12.355 becomes 12.36.
                ReturnValue = decimal.Round(result, 2);

                // Setting DialogResult on a modally shown form closes it.
                this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请输入正确的数值.");
                txtOther.Focus();
            }
        }

        /// <summary>
        /// Handler for on-screen keys whose Tag holds the character to append.
        /// </summary>
        private void ClickOther_Click(object sender, EventArgs e)
        {
            Button temp = (Button)sender;

            if (temp != null)
            {
                string currentStr = txtOther.Text;
                string seltext = txtOther.SelectedText;

                //选中之后直接输入数字
                if (!string.IsNullOrEmpty(seltext))
                {
                    // Any selection is removed first so the pressed key replaces it; the shortened
                    // text is written back even if a later check rejects the key.
                    currentStr = currentStr.Remove(txtOther.SelectionStart, txtOther.SelectionLength);
                    txtOther.Text = currentStr;
                }
                //输入最大值限制
                if (currentStr.Length > 8)
                {
                    return;
                }

                if (temp.Tag == null)
                {
                    return;
                }
                string tempTage = temp.Tag.ToString();
                //判断是否已有小数点
                if (currentStr.Contains(".") && tempTage == ".")
                {
                    return;
                }
                //小数点后两位输入之后不能再输入数字
                if (currentStr.Contains("."))
                {
                    // Takes the digits after the point, for example "3.14" gives "14", so any
                    // further key is refused.
                    string lastStr = currentStr.Substring(currentStr.LastIndexOf('.') + 1);
                    if (lastStr != null && lastStr.Length >= 2)
                    {
                        return;
                    }
                }

                txtOther.Text = currentStr + tempTage;
                txtOther.Focus();
                if (!string.IsNullOrEmpty(txtOther.Text))
                {
                    // Puts the caret at the end so the next key continues from there.
                    txtOther.Select(txtOther.Text.Length, 0); 
                }
            }
        }

        private void OtherForm_Load(object sender, EventArgs e)
        {
            // Each keypad press only refocuses the text box, so the box keeps receiving the
            // keypad's input.
            NumKey1.KeyBoard += new UcNumKey.KeyBoardEventHandler(board_Click);
        }

        void board_Click(object sender, UcNumKey.KeyBoardEventEventArgs e)
        {
            txtOther.Focus();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtOther.Text = string.Empty;
            txtOther.Focus();
        }

        #endregion 事件

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // wParam 2 is HTCAPTION, so dragging on the keypad panel moves the borderless form as
            // if its title bar were dragged.
            SendMessage(this.Handle, 0xA1, 2, 0);  //这条语句是将本体发送至消息队列，消息内容是WM_NCLBUTTONDOWN，即鼠标处于非客户端区，并且按下标志。
        }

        private void OtherForm_Shown(object sender, EventArgs e)
        {
            txtOther.Focus();
            string fileName = "";
            if (SysConfig.GetInstance().Skin == 2)
            {
                fileName = Utils.GetFilePath("icon/salespic/btn_keyword_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                fileName = Utils.GetFilePath("icon/salespic/btn_keyword_blue.png");
            }
            else
            {
                fileName = Utils.GetFilePath("icon/salespic/btn_keyword.png");
            }

            if (SysConfig.GetInstance().Skin == 2)
            {
                fileName = Utils.GetFilePath("icon/salespic/btn_num_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                fileName = Utils.GetFilePath("icon/salespic/btn_num_blue.png");
            }
            else
            {
                fileName = Utils.GetFilePath("icon/salespic/btn_num.png");
            }

            // Skins 2 and 3 pick alternate header images; any other skin value uses the default
            // image.
            if (SysConfig.GetInstance().Skin == 2)
            {
                fileName = Utils.GetFilePath("icon/SalesPic/confirm_head_cizuan.png");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                fileName = Utils.GetFilePath("icon/SalesPic/confirm_head_blue.png");
            }
            else
            {
                fileName = Utils.GetFilePath("icon/salespic/confirm_head.png");
            }

            if (!string.IsNullOrEmpty(fileName))
            {
                this.palTitle.ForeColor = Color.White;
                this.palTitle.BackgroundImageLayout = ImageLayout.Stretch;
                // Image.FromFile throws FileNotFoundException for a missing file; the check above
                // only excludes an empty path.
                this.palTitle.BackgroundImage = Image.FromFile(fileName);
            }

            #region 打开钱箱
            // The drawer opens when the form appears, unless HandAfterBombBox is "1", and only
            // when LinkCashBox is enabled.
            if (SysConfig.GetInstance().SysINIData.HandAfterBombBox != "1")
            {
                if (SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                {
                    using (PrintDocument pd = new PrintDocument())
                    {
                        string defaultPrint = SysConfig.GetInstance().SysINIData.SalePrinter;
                        // An empty SalePrinter setting falls back to the system default printer
                        // name.
                        pd.PrinterSettings.PrinterName = (String.IsNullOrEmpty(defaultPrint) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : defaultPrint);

                        // Sends nothing unless the name refers to an installed printer;
                        // SetOpenCashdraw configures the drawer command before SendCmd sends it.
                        if (pd.PrinterSettings.IsValid)
                        {
                            PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                            PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName, CMDTYPE.OPENCASH);
                        }
                    }
                }
            }
            #endregion
        }

        private void OtherForm_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Because the form has no border, a 1-pixel gray line is drawn on all four sides;
                // painting errors are swallowed so a failed border never breaks the form.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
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
        /// Setting Handled to true drops the typed character; (char)8 is backspace.
        /// </summary>
        private void txtOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            string currentStr = txtOther.Text.Trim();

            if (string.IsNullOrEmpty(currentStr))
            {
                // A point typed first is refused, so the text never starts with "."; the text is
                // trimmed before this check.
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                    return;
                }
            }

            if (!string.IsNullOrEmpty(currentStr) && e.KeyChar == '.')
            {
                if (currentStr.Contains("."))
                {
                    e.Handled = true;
                    return;
                }
            }

            // 最大长度
            if (!string.IsNullOrEmpty(currentStr) && currentStr.Length >= 8 && e.KeyChar != (char)8)
            {
                e.Handled = true;
                return;
            }

            //小数点后两位输入之后不能再输入数字
            if (currentStr.Contains(".") && e.KeyChar != (char)8)
            {
                // With two decimals present, for example "5.25", every key except backspace is
                // refused.
                string lastStr = currentStr.Substring(currentStr.LastIndexOf('.') + 1);
                if (lastStr != null && lastStr.Length >= 2)
                {
                    e.Handled = true;
                    return;
                }
            }
            //只能输入数字、"."和退格键
            else if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
            {

            }
            else if (e.KeyChar != (char)8 && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The widths are given in left, top, right, bottom order, so only a 1-pixel line
                // along the top edge of the keypad panel is drawn.
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
       ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
       ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
       ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
       ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {

            }
        }

        private void FrmHandKeyBoard_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes through btnOK so it gets the same validation, and F2 behaves the same as
            // the exit link.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                this.btnOK.PerformClick();
            }
            else if (e.KeyCode == Keys.F2)
            {
                this.btnExit_Click(null, null);
            }
        }

        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void picSetUp_Click(object sender, EventArgs e)
        {
            // Opens the sale setup screen modally, on top of other windows.
            FrmSetup frmSetup = new FrmSetup(FrmSetup.SetupType.Sale);
            frmSetup.StartPosition = FormStartPosition.CenterScreen;
            frmSetup.TopMost = true;
            frmSetup.ShowInTaskbar = true;
            frmSetup.ShowDialog();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DrasaRia.TLog.Log.SaveLogByBusiness("点击“直接退出”系统");
            // Returns OK, unlike the Yes from a confirmed amount and the Cancel from Esc, so the
            // three outcomes stay distinct.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
