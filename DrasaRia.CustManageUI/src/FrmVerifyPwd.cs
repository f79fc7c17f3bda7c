/*
 * Modal password check: the caller passes the expected digest to the constructor, and OK salts and
 * hashes the trimmed input through VerIfyYFKPwd and compares the two. A match sets DialogResult to
 * OK, while Cancel or Esc sets No and closes. An empty or wrong entry shows a message and leaves
 * the dialog open, and the paint handlers draw thin grey borders.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.CustManageUI.UCControl;
using DrasaRia.TControl;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DrasaRia.CustManageUI
{
    public partial class FrmVerifyPwd : Form
    {
        /// <summary>
        /// Expected digest, compared by exact ordinal string equality with Utils.ToMD5String
        /// output, so its case and format must match that output.
        /// </summary>
        public string VerifyPwd;

        public FrmVerifyPwd(string pwd)
        {
            this.InitializeComponent();
            this.VerifyPwd = pwd;
        }

        private void btnExitSys_Click(object sender, EventArgs e)
        {
            base.DialogResult = System.Windows.Forms.DialogResult.No;
            base.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Trimming means " abc " is checked as "abc"; input that is empty or only spaces is
            // rejected before any hashing.
            string value = this.txtPwd.Text.Trim();
            if (string.IsNullOrEmpty(value))
            {
                DrasaRiaMessageBox.ShowMsg("请输入验证的密码！");
                return;
            }
            if (this.VerIfyYFKPwd(value, this.VerifyPwd))
            {
                // Setting DialogResult on a form shown with ShowDialog closes it, so no Close call
                // is needed here.
                base.DialogResult = System.Windows.Forms.DialogResult.OK;
                return;
            }
            DrasaRiaMessageBox.ShowMsg("密码错误！");
        }

        /// <summary>
        /// Appends a fixed suffix before hashing, so an MD5 of the bare password never matches;
        /// e.g. "123" is hashed as "123" followed by the suffix.
        /// </summary>
        public bool VerIfyYFKPwd(string pwd, string VerifyPwds)
        {
            pwd += "TK2018Z";
            string pwdMd5 = Utils.ToMD5String(pwd);
            bool result;
            if (VerifyPwds == pwdMd5)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        public void backgroundImag()
        {
            string filePath = Utils.GetFilePath("icon/SalesPic/mian_textbox.png");
            if (!string.IsNullOrEmpty(filePath))
            {
                this.picUser.BackgroundImageLayout = ImageLayout.Stretch;
                this.picUser.BackgroundImage = Image.FromFile(filePath);
            }
        }

        private void pnl01_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // Widths are left 1, top 0, right 1, bottom 0, in DrawBorder's
                // left-top-right-bottom order, sized by the form's client rectangle; drawing
                // exceptions are swallowed.
                ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private void FrmVerifyPwd_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private void FrmVerifyPwd_KeyDown(object sender, KeyEventArgs e)
        {
            // Reached because KeyPreview is set, so the form sees Enter and Esc before the focused
            // text box.
            if (e.KeyCode == Keys.Return)
            {
                this.btnOK.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.btnExitSys.PerformClick();
            }
        }

        private void pnl02_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid, ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }

        private void FrmVerifyPwd_Load(object sender, EventArgs e)
        {
            this.backgroundImag();
        }
    }
}
