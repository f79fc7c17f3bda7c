using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManageUI;
using DrasaRia.ItemManageUI.CommonFile;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmBarcodeMain : BaseForm
    {
        private void FrmBarcodeMain_Load(object sender, EventArgs e)
        {
            // The constructor leaves the form transparent; the timer fades it in.
            formTimer.Start();
            // The theme colour the settings screens paint with, loaded as the other main screens load it.
            CommonSales.ChangeThemeStyle(null);
        }

        private void FrmBarcodeMain_Shown(object sender, EventArgs e)
        {
            // A borderless screen-sized form, placed at the screen origin as the pre-packaging screen is.
            Location = new Point(0, 0);
        }

        private void FrmBarcodeMain_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 prints the label, as on the pre-packaging screen.
            if (e.KeyCode == Keys.F1)
            {
                BarKeyboardPrint_Click(sender, null);
            }
        }

        // AI学习: the same training screen as the keyboard's confirm key
        private void btnAIConfirm_Click(object sender, EventArgs e)
        {
            BarKeyboardConfirm_Click(sender, null);
        }

        // 永久改价: while on, a tapped item asks for a new retail price that is saved
        private void btnUpdatePrice_Click(object sender, EventArgs e)
        {
            if (!IsUpdatePrice && !new ItemPermissionsManage().IsModifyPrice())
            {
                return;
            }
            IsUpdatePrice = !IsUpdatePrice;
            IsLsUpdatePrice = false;
            btnLsUpdatePrice.ForeColor = Color.White;
            btnUpdatePrice.ForeColor = IsUpdatePrice ? ColorTranslator.FromHtml("#FFC402") : Color.White;
        }

        // 临时改价: while on, a tapped item asks for a price used for the next label only
        private void btnLsUpdatePrice_Click(object sender, EventArgs e)
        {
            IsLsUpdatePrice = !IsLsUpdatePrice;
            IsUpdatePrice = false;
            btnUpdatePrice.ForeColor = Color.White;
            btnLsUpdatePrice.ForeColor = IsLsUpdatePrice ? ColorTranslator.FromHtml("#FFC402") : Color.White;
        }

        // 商品设置: the scale item list
        private void BtnBarcodeParamSet_Click(object sender, EventArgs e)
        {
            using (FrmBarCodeList frmBar = new FrmBarCodeList())
            {
                frmBar.StartPosition = FormStartPosition.CenterScreen;
                frmBar.ShowDialog();
            }
        }

        // Saves a new retail price for the item; false when the text is no price or the save fails.
        private bool UpdatePrice(string itemId, decimal? purchasePrice, string retailPrice)
        {
            decimal price;
            if (!decimal.TryParse(retailPrice, NumberStyles.Number, CultureInfo.CurrentCulture, out price))
            {
                return false;
            }
            string field = string.Format("RetailPrice={0}", price.ToString(CultureInfo.InvariantCulture));
            return ItemBLL.getInstance().UpdateItem(itemId, field, null, null, null, null, null, null, null, null, null, null, null, null).IsSuccess;
        }
    }
}
