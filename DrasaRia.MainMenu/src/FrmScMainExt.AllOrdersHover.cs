/*
 * Switches the all-orders button between a hover look and a resting look according to the skin
 * number held by SysConfig. It also loads payment settings for this store and POS, and frees
 * designer components when the form is disposed. The MouseMove handler applies the active skin's
 * "check" image, and MouseLeave puts back the plain image. Skins 2 and 3 each have their own look,
 * and any other value uses the default branch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : DrasaRia.BaseForm
    {
        #region 界面初始化方式

        #region 所有销售记录
        /// <summary>
        /// This handler runs on every mouse move over the button, so the same styling is set again
        /// and again while the pointer hovers. Because the skin is read from the SysConfig instance
        /// on each call, a skin change shows at the next move.
        /// </summary>
        private void BtnAllOrders_MouseMove(object sender, MouseEventArgs e)
        {
            if (DrasaRia.SysConfig.GetInstance().Skin == 2)
            {
                BtnAllOrders.BackColor = System.Drawing.ColorTranslator.FromHtml("#713D25");
                Image imgreduceQty = ResourceMain.main_button_cizuan_check;
                // Stretch makes the image fill the button at any size, and a border size of 0
                // hides the flat border so only the image shows.
                this.BtnAllOrders.BackgroundImageLayout = ImageLayout.Stretch;
                this.BtnAllOrders.FlatAppearance.BorderSize = 0;
                this.BtnAllOrders.BackgroundImage = imgreduceQty;
                this.BtnAllOrders.ForeColor = System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (DrasaRia.SysConfig.GetInstance().Skin == 3)
            {
                Image imgreduceQty = ResourceMain.main_blue_check;
                this.BtnAllOrders.BackgroundImageLayout = ImageLayout.Stretch;
                this.BtnAllOrders.FlatAppearance.BorderSize = 0;
                this.BtnAllOrders.BackgroundImage = imgreduceQty;
                this.BtnAllOrders.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                // Any skin value other than 2 or 3, such as 0 or 1, ends up here with the default
                // look.
                BtnAllOrders.BackColor = System.Drawing.ColorTranslator.FromHtml("#6a9b62");
                Image imgreduceQty = ResourceMain.mainnew_button_check;
                this.BtnAllOrders.BackgroundImageLayout = ImageLayout.Stretch;
                this.BtnAllOrders.FlatAppearance.BorderSize = 0;
                this.BtnAllOrders.BackgroundImage = imgreduceQty;
                this.BtnAllOrders.ForeColor = System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
        }
        /// <summary>
        /// Each branch here matches the MouseMove branch for the same skin. A new skin must be
        /// added to both handlers, or the button can keep its hover look after the pointer leaves.
        /// </summary>
        private void BtnAllOrders_MouseLeave(object sender, EventArgs e)
        {
            if (DrasaRia.SysConfig.GetInstance().Skin == 2)
            {
                BtnAllOrders.BackColor = System.Drawing.Color.Transparent;
                Image imgreduceQty = ResourceMain.main_button_cizuan;
                this.BtnAllOrders.BackgroundImageLayout = ImageLayout.Stretch;
                this.BtnAllOrders.FlatAppearance.BorderSize = 0;
                this.BtnAllOrders.BackgroundImage = imgreduceQty;
                this.BtnAllOrders.ForeColor = System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (DrasaRia.SysConfig.GetInstance().Skin == 3)
            {
                btnReduceQty.BackColor = System.Drawing.Color.Transparent;
                Image imgreduceQty = ResourceMain.main_blueTuch;
                this.BtnAllOrders.BackgroundImageLayout = ImageLayout.Stretch;
                this.BtnAllOrders.FlatAppearance.BorderSize = 0;
                this.BtnAllOrders.BackgroundImage = imgreduceQty;
                this.BtnAllOrders.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                // A transparent back colour lets the plain image show instead of the hover colour
                // set in MouseMove.
                BtnAllOrders.BackColor = System.Drawing.Color.Transparent;
                Image imgreduceQty = ResourceMain.mainnew_button;
                this.BtnAllOrders.BackgroundImageLayout = ImageLayout.Stretch;
                this.BtnAllOrders.FlatAppearance.BorderSize = 0;
                this.BtnAllOrders.BackgroundImage = imgreduceQty;
                this.BtnAllOrders.ForeColor = System.Drawing.ColorTranslator.FromHtml("#fbfaf5");
            }
        }
        #endregion
        /// <summary>
        /// Passes this form's StoreId and POSId to PayConfiguration together with a fixed false
        /// flag, whose meaning is set inside that method.
        /// </summary>
        public void DownLoadPay()
        {
            PayConfiguration.PayParmerConfigurationExtend(this.StoreId, this.POSId, false);
        }
        #endregion

        #region   //释放资源
        /// <summary>
        /// The components are disposed only when disposing is true. The base Dispose runs in both
        /// cases so that the form itself is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion

    }
}
