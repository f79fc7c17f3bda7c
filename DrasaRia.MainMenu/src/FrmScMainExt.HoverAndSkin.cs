/*
 * Sets the look of the middle-menu buttons as the mouse passes over them, and applies a newly
 * chosen skin to the main form. Each handler reads the current skin number from the SysConfig
 * singleton when it runs. Value 2 and value 3 each pick their own image and text colours, and any
 * other value uses the default image set. MouseMove handlers show the "check" image and MouseLeave
 * handlers put the resting image back, so the two must agree per skin. picPifu_Click writes the
 * skin chosen in the picker dialog back into SysConfig, then moves the panels, recolours the form
 * and rebuilds the top menu.
 */
using DrasaRia.CommonTool;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt: BaseForm
    {
        #region CategoryExt 中间

        /// <summary>
        /// Restores btnDiscount's resting look for the active skin, using the same image and
        /// colours as the other MouseLeave handlers below.
        /// </summary>
        private void btnDiscount_MouseLeave(object sender, EventArgs e)
        {
            // Skin is read again on every event rather than cached, so once picPifu_Click changes
            // it, the next hover or leave uses the new image set without rewiring any handler.
            if (SysConfig.GetInstance().Skin == 2)
            {
                // A transparent BackColor lets the stretched background image fill the button
                // face. BorderSize 0 affects only how a button with FlatStyle.Flat is drawn.
                btnDiscount.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_button_cizuan;
				btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
				btnDiscount.FlatAppearance.BorderSize = 0;
				btnDiscount.BackgroundImage = img1;
                // ColorTranslator.FromHtml parses the hex string on each call. Skin 2 and the
                // default skin share text colour #fbfaf5, while skin 3 uses black text.
                btnDiscount.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnDiscount.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_blueTuch;
				btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
				btnDiscount.FlatAppearance.BorderSize = 0;
				btnDiscount.BackgroundImage = img1;
                btnDiscount.ForeColor = Color.Black;
            }
            else
            {
                btnDiscount.BackColor = Color.Transparent;
				Image img1= ResourceMain.mainnew_button;
				btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
				btnDiscount.FlatAppearance.BorderSize = 0;
				btnDiscount.BackgroundImage = img1;
                btnDiscount.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// MouseMove fires over and over while the pointer moves across the button, so these
        /// assignments run many times. Each run sets the same values, so the result does not depend
        /// on how often it fires.
        /// </summary>
        private void btnHandover_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
				// This Transparent value is replaced by the solid colour set at the end of the
				// branch, so on hover the button keeps the #713D25 backing behind its image.
				btnHandover.BackColor =Color.Transparent;
				Image img1= ResourceMain.main_button_cizuan_check;
				btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
				btnHandover.FlatAppearance.BorderSize = 0;
				btnHandover.BackgroundImage = img1;
                btnHandover.ForeColor=System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
				btnHandover.BackColor = System.Drawing.ColorTranslator.FromHtml("#713D25");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
				// In skin 3 the hover changes only the image and the text colour. BackColor keeps
				// whatever it was last set to, which after a leave is Transparent.
				Image img1= ResourceMain.main_blue_check;
				btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
				btnHandover.FlatAppearance.BorderSize = 0;
				btnHandover.BackgroundImage = img1;
                btnHandover.ForeColor = Color.Black;
            }
            else
            {
				btnHandover.BackColor = Color.Transparent;
				Image img1= ResourceMain.mainnew_button_check;
				btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
				btnHandover.FlatAppearance.BorderSize = 0;
				btnHandover.BackgroundImage = img1;
                btnHandover.ForeColor=System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
				// In the default skin this button's hover backing is #3F7540, as the last
				// assignment in the branch.
				btnHandover.BackColor = System.Drawing.ColorTranslator.FromHtml("#3F7540");
            }
        }

        /// <summary>
        /// Undoes btnHandover_MouseMove for each skin by putting back the resting image. It also
        /// sets BackColor back to Transparent, which removes the solid backing the hover added.
        /// </summary>
        private void btnHandover_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnHandover.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_button_cizuan;
				btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
				btnHandover.FlatAppearance.BorderSize = 0;
				btnHandover.BackgroundImage = img1;
                btnHandover.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnHandover.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_blueTuch;
				btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
				btnHandover.FlatAppearance.BorderSize = 0;
				btnHandover.BackgroundImage = img1;
                btnHandover.ForeColor = Color.Black;
            }
            else
            {
                btnHandover.BackColor = Color.Transparent;
				Image img1= ResourceMain.mainnew_button;
				btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
				btnHandover.FlatAppearance.BorderSize = 0;
				btnHandover.BackgroundImage = img1;
                btnHandover.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Hover look for btnCustomer. In skin 2 and the default skin the solid backing colour is
        /// set before the image, and the image is drawn over it.
        /// </summary>
        private void btnCustomer_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnCustomer.BackColor = System.Drawing.ColorTranslator.FromHtml("#713D25");
				Image img1= ResourceMain.main_button_cizuan_check;
				btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
				btnCustomer.FlatAppearance.BorderSize = 0;
				btnCustomer.BackgroundImage = img1;
                btnCustomer.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
				Image img1= ResourceMain.main_blue_check;
				btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
				btnCustomer.FlatAppearance.BorderSize = 0;
				btnCustomer.BackgroundImage = img1;
                btnCustomer.ForeColor = Color.Black;
            }
            else
            {
                btnCustomer.BackColor = System.Drawing.ColorTranslator.FromHtml("#6a9b62");
				Image img1= ResourceMain.mainnew_button_check;
				btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
				btnCustomer.FlatAppearance.BorderSize = 0;
				btnCustomer.BackgroundImage = img1;
                btnCustomer.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5"); 
            }
        }

        /// <summary>
        /// Puts btnCustomer back to its resting image and text colour for the active skin.
        /// </summary>
        private void btnCustomer_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnCustomer.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_button_cizuan;
				btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
				btnCustomer.FlatAppearance.BorderSize = 0;
				btnCustomer.BackgroundImage = img1;
                btnCustomer.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnReduceQty.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_blueTuch;
				btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
				btnCustomer.FlatAppearance.BorderSize = 0;
				btnCustomer.BackgroundImage = img1;
                btnCustomer.ForeColor = Color.Black;
            }
            else
            {
                btnCustomer.BackColor = Color.Transparent;
				Image img1= ResourceMain.mainnew_button;
				btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
				btnCustomer.FlatAppearance.BorderSize = 0;
				btnCustomer.BackgroundImage = img1;
                btnCustomer.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Hover look for btnOther. It follows the same per-skin image and text colour choices as
        /// the other MouseMove handlers.
        /// </summary>
        private void btnOther_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnOther.BackColor = System.Drawing.ColorTranslator.FromHtml("#713D25");
				Image img1= ResourceMain.main_button_cizuan_check;
				btnOther.BackgroundImageLayout = ImageLayout.Stretch;
				btnOther.FlatAppearance.BorderSize = 0;
				btnOther.BackgroundImage = img1;
                btnOther.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
				Image img1= ResourceMain.main_blue_check;
				btnOther.BackgroundImageLayout = ImageLayout.Stretch;
				btnOther.FlatAppearance.BorderSize = 0;
				btnOther.BackgroundImage = img1;
                btnOther.ForeColor = Color.Black;
            }
            else
            {
                btnOther.BackColor = System.Drawing.ColorTranslator.FromHtml("#6a9b62");
				btnOther.BackColor = Color.Transparent;
				Image img1= ResourceMain.mainnew_button_check;
				btnOther.BackgroundImageLayout = ImageLayout.Stretch;
				btnOther.FlatAppearance.BorderSize = 0;
				btnOther.BackgroundImage = img1;
                btnOther.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Puts btnOther back to its resting image with a transparent background and the skin's
        /// text colour.
        /// </summary>
        private void btnOther_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnOther.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_button_cizuan;
				btnOther.BackgroundImageLayout = ImageLayout.Stretch;
				btnOther.FlatAppearance.BorderSize = 0;
				btnOther.BackgroundImage = img1;
                btnOther.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnOther.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_blueTuch;
				btnOther.BackgroundImageLayout = ImageLayout.Stretch;
				btnOther.FlatAppearance.BorderSize = 0;
				btnOther.BackgroundImage = img1;
                btnOther.ForeColor = Color.Black;
            }
            else
            {
                btnOther.BackColor = Color.Transparent;
				Image img1= ResourceMain.mainnew_button;
				btnOther.BackgroundImageLayout = ImageLayout.Stretch;
				btnOther.FlatAppearance.BorderSize = 0;
				btnOther.BackgroundImage = img1;
                btnOther.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Hover look for btnReturn. Skin 2 backs it with #713D25, the default skin with #6a9b62,
        /// and skin 3 leaves BackColor as it is.
        /// </summary>
        private void btnReturn_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnReturn.BackColor = System.Drawing.ColorTranslator.FromHtml("#713D25");
				Image img1= ResourceMain.main_button_cizuan_check;
				btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
				btnReturn.FlatAppearance.BorderSize = 0;
				btnReturn.BackgroundImage = img1;
                btnReturn.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
				Image img1= ResourceMain.main_blue_check;
				btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
				btnReturn.FlatAppearance.BorderSize = 0;
				btnReturn.BackgroundImage = img1;
                btnReturn.ForeColor = Color.Black;
            }
            else
            {
                btnReturn.BackColor = System.Drawing.ColorTranslator.FromHtml("#6a9b62");
				Image img1= ResourceMain.mainnew_button_check;
				btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
				btnReturn.FlatAppearance.BorderSize = 0;
				btnReturn.BackgroundImage = img1;
                btnReturn.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Puts btnReturn back to its resting image for the active skin, with a transparent
        /// BackColor.
        /// </summary>
        private void btnReturn_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnReturn.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_button_cizuan;
				btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
				btnReturn.FlatAppearance.BorderSize = 0;
				btnReturn.BackgroundImage = img1;
                btnReturn.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnReturn.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_blueTuch;
				btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
				btnReturn.FlatAppearance.BorderSize = 0;
				btnReturn.BackgroundImage = img1;
                btnReturn.ForeColor = Color.Black;
            }
            else
            {
                btnReturn.BackColor = Color.Transparent;
				Image img1= ResourceMain.mainnew_button;
				btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
				btnReturn.FlatAppearance.BorderSize = 0;
				btnReturn.BackgroundImage = img1;
                btnReturn.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Hover look for btnZengsong, using the same per-skin images and colours as btnReturn.
        /// </summary>
        private void btnZengsong_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnZengsong.BackColor = System.Drawing.ColorTranslator.FromHtml("#713D25");
				Image img1= ResourceMain.main_button_cizuan_check;
				btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
				btnZengsong.FlatAppearance.BorderSize = 0;
				btnZengsong.BackgroundImage = img1;
                btnZengsong.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
				Image img1= ResourceMain.main_blue_check;
				btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
				btnZengsong.FlatAppearance.BorderSize = 0;
				btnZengsong.BackgroundImage = img1;
                btnZengsong.ForeColor = Color.Black;
            }
            else
            {
                btnZengsong.BackColor = System.Drawing.ColorTranslator.FromHtml("#6a9b62");
				Image img1= ResourceMain.mainnew_button_check;
				btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
				btnZengsong.FlatAppearance.BorderSize = 0;
				btnZengsong.BackgroundImage = img1;
                btnZengsong.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Puts btnZengsong back to its resting image and text colour for the active skin.
        /// </summary>
        private void btnZengsong_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                btnZengsong.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_button_cizuan;
				btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
				btnZengsong.FlatAppearance.BorderSize = 0;
				btnZengsong.BackgroundImage = img1;
                btnZengsong.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                btnReduceQty.BackColor = Color.Transparent;
				Image img1= ResourceMain.main_blueTuch;
				btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
				btnZengsong.FlatAppearance.BorderSize = 0;
				btnZengsong.BackgroundImage = img1;
                btnZengsong.ForeColor = Color.Black;
            }
            else
            {
                btnZengsong.BackColor = Color.Transparent;
				Image img1= ResourceMain.mainnew_button;
				btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
				btnZengsong.FlatAppearance.BorderSize = 0;
				btnZengsong.BackgroundImage = img1;
                btnZengsong.ForeColor =System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
        }
        /// <summary>
        /// Opens the skin picker as a modal dialog. If a different skin comes back, or the dialog
        /// was not closed with OK, it lays out and recolours the whole form.
        /// </summary>
        private void picPifu_Click(object sender, System.EventArgs e)
        {
            this.HiddenFrmKeyword();
            // The skin before the dialog opens is kept in the skinStr field. It is compared later
            // because the dialog's result is written into SysConfig before the comparison.
            skinStr = SysConfig.GetInstance().Skin;//记录换皮肤前的
            FrmPiFu frm = new FrmPiFu();
            frm.ShowInTaskbar = false;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.TopMost = true;
            // ShowDialog blocks until the picker closes, so the code below always sees the
            // dialog's final DialogResult and returnValue.
            frm.ShowDialog();
            // When the dialog is closed any way other than OK, this block is skipped. Execution
            // then falls through, and the current skin is applied again with the full relayout and
            // menu rebuild below.
            if (frm.DialogResult == DialogResult.OK)
            {
                int returnValue = 0;
                returnValue = frm.returnValue;
                // A return value of 10 leaves Skin as it is. Any other value is stored as-is with
                // no range check. For example, with skin 1 active, choosing 2 sets Skin to 2,
                // which differs from skinStr, so the method carries on.
                if (returnValue != 10)
                    SysConfig.GetInstance().Skin =returnValue;
                // Exits early when nothing changed. For example, skinStr 3 and returnValue 3 give
                // equal skins, so nothing is redrawn. A return value of 10 exits whatever the
                // stored skin is.
                if (skinStr == SysConfig.GetInstance().Skin || returnValue == 10)//如果是不换皮肤，直接返回，不换修改好颜色
                    return;
            }
			
			 // The centre and right menu panels get fixed coordinates, 409 and 525 on the X axis
			 // at height 51, so they sit 116 pixels apart after every skin change.
			 Point p9 = new Point(409, 51);
			Point p5 = new Point(525, 51);
            pCenterMenu.Location = p9;
            tRightMenu.Location = p5;
			
            // Each branch below writes the same "R,G,B" string to both SysConfig.ColorStr and
            // CommonAPI.HeaderColor, so the two stores always agree on the header colour.
            if (SysConfig.GetInstance().Skin == 1)
            {
                // Writing the value it already holds changes nothing here. It keeps the three
                // branches alike, and only the else branch actually normalises the value.
                SysConfig.GetInstance().Skin = 1;
                SetCaoYuanGreen();//换草原绿色的
                SysConfig.GetInstance().ColorStr = "86,152,87";
                CommonAPI.HeaderColor = "86,152,87";
            }
            else if (SysConfig.GetInstance().Skin == 2)
            {
                SysConfig.GetInstance().Skin = 2;
                SetCiZuan();//换钻
                SysConfig.GetInstance().ColorStr = "153,86,43";
                CommonAPI.HeaderColor = "153,86,43";
            }
			else
			{
                // The else branch catches every value other than 1 and 2, including 0 or any other
                // number the dialog returned, and forces Skin to 3. On this path Skin always ends
                // up as 1, 2 or 3.
                SysConfig.GetInstance().Skin = 3;
                SetBlue();
                SysConfig.GetInstance().ColorStr = "0,153,203";
                CommonAPI.HeaderColor = "0,153,203";

			}
            // BindTopMenu(1) rebuilds the top menu buttons, and the first one is then clicked in
            // code so the menu state matches the new skin. Controls[0] throws
            // ArgumentOutOfRangeException if the panel is empty. The cast throws
            // InvalidCastException if its first control is not a Button.
            BindTopMenu(1);
            Button btnmenu = (Button)this.tabPanelTopMenu.Controls[0];
            // btnTopMenu_Click receives null for its EventArgs here, so that handler must work
            // without reading e.
            btnTopMenu_Click(btnmenu, null);
        }
        #endregion
    }
}
