/*
 * Switches the main sales form between two colour skins by restyling its panels, keyword box,
 * picture boxes and buttons from embedded image resources and from colour fields kept elsewhere in
 * the partial class. Each skin method records its choice in three places, as "2" for SetCiZuan and
 * "1" for SetCaoYuanGreen: the INI file under the POS section, the in-memory SysINIData.SkinBD,
 * and CommonTool.CommonAPI.Pifu. When the shop sales total is above zero, each method also runs
 * the sales-row selection handler with null sender and arguments. The two methods set almost the
 * same properties but not all of them, so a property touched by only one keeps whatever value the
 * previous skin left.
 */
using DrasaRia.TControl;
using System.Drawing;
using System.Windows.Forms;

using DrasaRia.Device;


using DrasaRia.Common;
using Newtonsoft.Json;


using System.Net.Http;
using System.Net.Http.Headers;
using DrasaRia.TData;
using DrasaRia.ReportUI;
using System.Resources;

using System.Drawing.Drawing2D;

using Newtonsoft.Json.Linq;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : DrasaRia.BaseForm
    {
        #region 钻石
        /// <summary>
        /// Applies the skin recorded as "2", using the CiZuan colour fields and the cizuan image
        /// resources. theBg is reassigned several times along the way, so each block reads
        /// whichever image was assigned last above it; moving a block past a reassignment changes
        /// which image that control gets.
        /// </summary>
        private void SetCiZuan()
        {
            // theBg starts as the stretched form background and is reused below for other images.
            Image theBg = ResourceMain.main_cizuan;

            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = theBg;
            pHeader.BackColor = CiZuanHeadBackColor;
            pCenterMenu.BackColor = CiZuanCateBackColor;
            txtKeyword.BackColor = CiZuanBottomBackColor;
            panelBottom.BackColor = CiZuanBottomBackColor;
            tRightMenu.BackColor = CiZuanCateBackColor;
            tRightTopMeun.BackColor = CiZuanCateBackColor;
            tRightSecondMeun.BackColor = CiZuanCateBackColor;
            // Removing the centre menu's background image lets the solid CiZuanCateBackColor set
            // above show through.
            pCenterMenu.BackgroundImage = null;
            // The handler runs only when ShopTTLSalesAmt is above zero; at zero or below the sales
            // list is left as it is. Because it is called with null for both arguments, the
            // handler must cope without a sender or event data.
            if (UcSalesRowList.ShopTTLSalesAmt > 0)
            {
                ucSalesRowList1_Selected(null, null);
            }

            // The choice is written to three stores that must agree: the INI file, so it survives
            // a restart; the loaded SysINIData copy; and the global Pifu value. Changing the code
            // in one place but not the others leaves them out of step. SetCaoYuanGreen writes "1"
            // to the same three.
            INIFile.GetInstance().IniWriteValue("POS", INIType.SkinBD, "2");
            SysConfig.GetInstance().SysINIData.SkinBD = "2";
            CommonTool.CommonAPI.Pifu = "2";

            // Any IsNeedPrint value other than 1, including 0, selects the no-print image. If that
            // resource is null, picPrint keeps the image it already had rather than being cleared.
            if (SysConfig.GetInstance().SysINIData.IsNeedPrint != 1)
            {
                theBg = ResourceMain.main_noprint_cizuan;

                if (theBg != null)
                {
                    picPrint.Image = theBg;
                }
            }
            else
            {
                picPrint.Image = ResourceMain.main_print;
            }

            theBg = ResourceMain.main_homekey1;
            // A transparent back colour lets the form background show around the stretched
            // keyboard image.
            btnKeyboard.BackColor = Color.Transparent;
            btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
            btnKeyboard.BackgroundImage = theBg;

            theBg = ResourceMain.main_key;
            picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            // Clearing the text stops it from being drawn over the cizuanTxtBg image assigned
            // next.
            picSKUbg.Text = string.Empty;
            picSKUbg.BackgroundImage = ResourceMain.cizuanTxtBg;

            // This one foreground colour is given to every action button restyled below in this
            // skin.
            Color btnColor = System.Drawing.Color.FromArgb(251, 250, 245);
            // From here on, theBg is the common button image used by most action buttons. oldtheBg
            // goes only to the add-quantity and reduce-quantity buttons.
            theBg = ResourceMain.main_button_cizuan;
            Image oldtheBg = ResourceMain.main_button_cizuan_old;

            this.btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
            // A zero border lets the stretched image reach the button's edges.
            this.btnAddQty.FlatAppearance.BorderSize = 0;
            this.btnAddQty.BackgroundImage = oldtheBg;
            this.btnAddQty.ForeColor = btnColor;

            this.btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSearchKey.FlatAppearance.BorderSize = 0;
            this.btnSearchKey.BackgroundImage = ResourceMain.cizuanBtnBg;
            this.btnSearchKey.ForeColor = btnColor;
            // Setting the press and hover colours to Transparent stops the flat button from
            // painting a tint over its background image when it is pointed at or pressed.
            this.btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;

            this.btnNoCode.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNoCode.FlatAppearance.BorderSize = 0;
            this.btnNoCode.BackgroundImage = ResourceMain.cizuanBtnBg;
            this.btnNoCode.ForeColor = btnColor;
            this.btnNoCode.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnNoCode.FlatAppearance.MouseOverBackColor = Color.Transparent;

            var barItem = ResourceMain.main_noitem_cz;
            var barMoreItem = ResourceMain.main_order_cz;
            this.btnAddItem.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAddItem.FlatAppearance.BorderSize = 0;
            this.btnAddItem.BackgroundImage = ResourceMain.cizuanBtnBg;
            this.btnAddItem.ForeColor = btnColor;
            this.btnAddItem.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAddItem.FlatAppearance.MouseOverBackColor = Color.Transparent;
            picItemOrder.BackgroundImageLayout= ImageLayout.Stretch;
            // The sort picture gets its own image, separate from both the shared button image and
            // cizuanBtnBg.
            picItemOrder.BackgroundImage = ResourceMain.cizuanBtnSortBg;

            // This button and the ones after it, except btnReduceQty and btnOpenReprintSalesdoc,
            // all take main_button_cizuan through theBg.
            this.btnChangePrice.BackgroundImageLayout  = ImageLayout.Stretch;
            this.btnChangePrice.FlatAppearance.BorderSize = 0;
            this.btnChangePrice.BackgroundImage = theBg;
            this.btnChangePrice.ForeColor = btnColor;


            this.btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnChangeQty.FlatAppearance.BorderSize = 0;
            this.btnChangeQty.BackgroundImage = theBg;
            this.btnChangeQty.ForeColor = btnColor;

             
            this.btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCustomer.FlatAppearance.BorderSize = 0;
            this.btnCustomer.BackgroundImage = theBg;
            this.btnCustomer.ForeColor = btnColor;

             
            this.BtnAllOrders.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnAllOrders.FlatAppearance.BorderSize = 0;
            this.BtnAllOrders.BackgroundImage = theBg;
            this.BtnAllOrders.ForeColor = btnColor;

             
            this.btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.BackgroundImage = theBg;
            this.btnDelete.ForeColor = btnColor;

             
            this.btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDiscount.FlatAppearance.BorderSize = 0;
            this.btnDiscount.BackgroundImage = theBg;
            this.btnDiscount.ForeColor = btnColor;

            this.btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnReduceQty.FlatAppearance.BorderSize = 0;
            // btnReduceQty pairs with btnAddQty, and these are the only two that use the oldtheBg
            // image.
            this.btnReduceQty.BackgroundImage = oldtheBg;
            this.btnReduceQty.ForeColor = btnColor;


            this.btnOther.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOther.FlatAppearance.BorderSize = 0;
            this.btnOther.BackgroundImage = theBg;
            this.btnOther.ForeColor = btnColor;

             
            this.btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnReturn.FlatAppearance.BorderSize = 0;
            this.btnReturn.BackgroundImage = theBg;
            this.btnReturn.ForeColor = btnColor;
            // Of the theBg buttons, only btnReturn also has its hover and press tints turned off.
            this.btnReturn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnReturn.FlatAppearance.MouseOverBackColor = Color.Transparent;

            this.btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnHandover.FlatAppearance.BorderSize = 0;
            this.btnHandover.BackgroundImage = theBg;
            this.btnHandover.ForeColor = btnColor;

            this.btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnZengsong.FlatAppearance.BorderSize = 0;
            this.btnZengsong.BackgroundImage = theBg;
            this.btnZengsong.ForeColor = btnColor;

            // The reprint button shares cizuanBtnBg with the search, no-code and add-item buttons,
            // with hover and press tints disabled like theirs.
            this.btnOpenReprintSalesdoc.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOpenReprintSalesdoc.FlatAppearance.BorderSize = 0;
            this.btnOpenReprintSalesdoc.BackgroundImage = ResourceMain.cizuanBtnBg;
            this.btnOpenReprintSalesdoc.ForeColor = btnColor;
            this.btnOpenReprintSalesdoc.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOpenReprintSalesdoc.FlatAppearance.MouseOverBackColor = Color.Transparent;


            {
                // The category navigation buttons are flat, with a one-pixel CiZuanCateBorderColor
                // border, white text and zero margin, so adjacent buttons sit flush and show a
                // single border line between them.
                this.btnLeftCat.Margin = new System.Windows.Forms.Padding(0);
                this.btnLeftCat.BackColor = CiZuanCateBackColor;
                this.btnLeftCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnLeftCat.FlatAppearance.BorderSize = 1;
                this.btnLeftCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
                this.btnLeftCat.ForeColor = Color.White;

                this.btnRightCat.Margin = new System.Windows.Forms.Padding(0);
                this.btnRightCat.BackColor = CiZuanCateBackColor;
                this.btnRightCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnRightCat.FlatAppearance.BorderSize = 1;
                this.btnRightCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
                this.btnRightCat.ForeColor = Color.White;


                this.btnPreviousCat.Margin = new System.Windows.Forms.Padding(0);
                this.btnPreviousCat.BackColor = CiZuanCateBackColor;
                this.btnPreviousCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnPreviousCat.FlatAppearance.BorderSize = 1;
                this.btnPreviousCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
                this.btnPreviousCat.ForeColor = Color.White;
                // Only the previous and next buttons are docked to fill their container; the left
                // and right buttons keep whatever docking they already have.
                this.btnPreviousCat.Dock = DockStyle.Fill;

                this.btnNextCat.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                this.btnNextCat.BackColor = CiZuanCateBackColor;
                this.btnNextCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnNextCat.FlatAppearance.BorderSize = 1;
                this.btnNextCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
                this.btnNextCat.ForeColor = Color.White;
                this.btnNextCat.Dock = DockStyle.Fill;


                this.btnLeftSecondCat.Margin = new System.Windows.Forms.Padding(0);
                this.btnLeftSecondCat.BackColor = CiZuanCateBackColor;
                this.btnLeftSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnLeftSecondCat.FlatAppearance.BorderSize = 1;
                this.btnLeftSecondCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
                this.btnLeftSecondCat.ForeColor = Color.White;

                this.btnRightSecondCat.Margin = new System.Windows.Forms.Padding(0);
                this.btnRightSecondCat.BackColor = CiZuanCateBackColor;
                this.btnRightSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnRightSecondCat.FlatAppearance.BorderSize = 1;
                this.btnRightSecondCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
                this.btnRightSecondCat.ForeColor = Color.White;
            }
        }
        #endregion






        #region 青草绿
        /// <summary>
        /// Applies the skin recorded as "1". It follows the same steps as SetCiZuan but uses the
        /// Green colour fields and the green and mainnew image resources, with a few differences
        /// noted below. Switching skins repeatedly depends on both methods covering the same
        /// properties.
        /// </summary>
        private void SetCaoYuanGreen()
        {
            // theBg is a scratch variable here too, starting as the stretched form background.
            Bitmap theBg = ResourceMain.mainnew_home3;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = theBg;
            pHeader.BackColor = GreenHeadBackColor;
            pCenterMenu.BackgroundImage = null;
            // Unlike the other panels, the centre menu gets a literal colour rather than one of
            // the Green colour fields.
            pCenterMenu.BackColor = Color.FromArgb(103, 181, 70);
            panelBottom.BackColor = GreenBottomBackColor;
            txtKeyword.BackColor = GreenBottomBackColor;
            tRightMenu.BackColor = GreenCateBackColor;
            tRightTopMeun.BackColor = GreenCateBackColor;
            tRightSecondMeun.BackColor = GreenCateBackColor;
            // This follows the same rule as in SetCiZuan: the handler runs with null arguments
            // only when ShopTTLSalesAmt is above zero.
            if (UcSalesRowList.ShopTTLSalesAmt > 0)
            {
                ucSalesRowList1_Selected(null, null);
            }
            // The skin code "1" is written to the INI file, the loaded SysINIData and the global
            // Pifu value, keeping all three in step.
            INIFile.GetInstance().IniWriteValue("POS", INIType.SkinBD, "1");
            SysConfig.GetInstance().SysINIData.SkinBD = "1";
            CommonTool.CommonAPI.Pifu = "1";

            // Any value other than 1 shows main_noprint. If that resource is null, the picture
            // keeps its current image, so switching from the CiZuan skin would leave the CiZuan
            // no-print image in place.
            if (SysConfig.GetInstance().SysINIData.IsNeedPrint != 1)
            {
                theBg = ResourceMain.main_noprint;
                if (theBg != null)
                {
                    picPrint.Image = theBg;
                }
            }
            else
            {
                picPrint.Image = ResourceMain.main_print;
            }

            theBg = ResourceMain.main_homekey1;
            // A transparent back colour lets the form background show around the keyboard image.
            btnKeyboard.BackColor = Color.Transparent;
            btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
            btnKeyboard.BackgroundImage = theBg;

            theBg = ResourceMain.main_key;
            picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            // The text is cleared so nothing is drawn over greenTxtBg.
            picSKUbg.Text = string.Empty;
            picSKUbg.BackgroundImage = ResourceMain.greenTxtBg;

            // This foreground colour is shared by every action button restyled in this skin.
            Color btnColor = Color.FromArgb(251, 250, 245);
            // theBg becomes the shared mainnew_button image here, and oldtheBg goes to the two
            // quantity buttons.
            theBg = ResourceMain.mainnew_button;
            Image oldtheBg = ResourceMain.mainnew_button_old;
            this.btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAddQty.FlatAppearance.BorderSize = 0;
            this.btnAddQty.BackgroundImage = oldtheBg;
            this.btnAddQty.ForeColor = btnColor;
            // Only this skin sets btnAddQty.BackColor. SetCiZuan never touches it, so after a
            // switch from green it stays Transparent.
            this.btnAddQty.BackColor = Color.Transparent;

            this.btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSearchKey.FlatAppearance.BorderSize = 0;
            // greenBtnBg is shared by the search, no-code, add-item and reprint buttons, each with
            // its hover and press tints turned off.
            this.btnSearchKey.BackgroundImage = ResourceMain.greenBtnBg;
            this.btnSearchKey.ForeColor = btnColor;
            this.btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;

            this.btnNoCode.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNoCode.FlatAppearance.BorderSize = 0;
            this.btnNoCode.BackgroundImage = ResourceMain.greenBtnBg;
            this.btnNoCode.ForeColor = btnColor;
            this.btnNoCode.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnNoCode.FlatAppearance.MouseOverBackColor = Color.Transparent;

            var barItem = ResourceMain.main_noitem_lv;
            var barMoreItem = ResourceMain.main_order_lv;
            this.btnAddItem.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAddItem.FlatAppearance.BorderSize = 0;
            this.btnAddItem.BackgroundImage = ResourceMain.greenBtnBg;
            this.btnAddItem.ForeColor = btnColor;
            this.btnAddItem.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAddItem.FlatAppearance.MouseOverBackColor = Color.Transparent;

            // From here the action buttons take mainnew_button through theBg, except btnReduceQty
            // and btnOpenReprintSalesdoc.
            this.btnChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnChangePrice.FlatAppearance.BorderSize = 0;
            this.btnChangePrice.BackgroundImage = theBg;
            this.btnChangePrice.ForeColor = btnColor;


            this.btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnChangeQty.FlatAppearance.BorderSize = 0;
            this.btnChangeQty.BackgroundImage = theBg;
            this.btnChangeQty.ForeColor = btnColor;


            this.btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCustomer.FlatAppearance.BorderSize = 0;
            this.btnCustomer.BackgroundImage = theBg;
            this.btnCustomer.ForeColor = btnColor;


            this.BtnAllOrders.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnAllOrders.FlatAppearance.BorderSize = 0;
            this.BtnAllOrders.BackgroundImage = theBg;
            this.BtnAllOrders.ForeColor = btnColor;


            this.btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.BackgroundImage = theBg;
            this.btnDelete.ForeColor = btnColor;


            this.btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDiscount.FlatAppearance.BorderSize = 0;
            this.btnDiscount.BackgroundImage = theBg;
            this.btnDiscount.ForeColor = btnColor;

            // The reduce-quantity button uses the same oldtheBg image as add-quantity, so the pair
            // looks alike.
            this.btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnReduceQty.FlatAppearance.BorderSize = 0;
            this.btnReduceQty.BackgroundImage = oldtheBg;
            this.btnReduceQty.ForeColor = btnColor;


            this.btnOther.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOther.FlatAppearance.BorderSize = 0;
            this.btnOther.BackgroundImage = theBg;
            this.btnOther.ForeColor = btnColor;


            this.btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnReturn.FlatAppearance.BorderSize = 0;
            this.btnReturn.BackgroundImage = theBg;
            this.btnReturn.ForeColor = btnColor;
            // As in the other skin, btnReturn is the only theBg button with its hover and press
            // tints disabled.
            this.btnReturn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnReturn.FlatAppearance.MouseOverBackColor = Color.Transparent;

            this.btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnHandover.FlatAppearance.BorderSize = 0;
            this.btnHandover.BackgroundImage = theBg;
            this.btnHandover.ForeColor = btnColor;

            this.btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnZengsong.FlatAppearance.BorderSize = 0;
            this.btnZengsong.BackgroundImage = theBg;
            this.btnZengsong.ForeColor = btnColor;

            this.btnOpenReprintSalesdoc.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOpenReprintSalesdoc.FlatAppearance.BorderSize = 0;
            this.btnOpenReprintSalesdoc.BackgroundImage = ResourceMain.greenBtnBg;
            this.btnOpenReprintSalesdoc.ForeColor = btnColor;
            this.btnOpenReprintSalesdoc.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOpenReprintSalesdoc.FlatAppearance.MouseOverBackColor = Color.Transparent;


            {
                // The category buttons get a flat one-pixel GreenCateBorderColor border, white
                // text and zero margin, mirroring the CiZuan block property for property.
                this.btnLeftCat.Margin = new System.Windows.Forms.Padding(0);
                this.btnLeftCat.BackColor = GreenCateBackColor;
                this.btnLeftCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnLeftCat.FlatAppearance.BorderSize = 1;
                this.btnLeftCat.FlatAppearance.BorderColor = GreenCateBorderColor;
                this.btnLeftCat.ForeColor = Color.White;

                this.btnRightCat.Margin = new System.Windows.Forms.Padding(0);
                this.btnRightCat.BackColor = GreenCateBackColor;
                this.btnRightCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnRightCat.FlatAppearance.BorderSize = 1;
                this.btnRightCat.FlatAppearance.BorderColor = GreenCateBorderColor;
                this.btnRightCat.ForeColor = Color.White;


                this.btnPreviousCat.Margin = new System.Windows.Forms.Padding(0);
                this.btnPreviousCat.BackColor = GreenCateBackColor;
                this.btnPreviousCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnPreviousCat.FlatAppearance.BorderSize = 1;
                this.btnPreviousCat.FlatAppearance.BorderColor = GreenCateBorderColor;
                this.btnPreviousCat.ForeColor = Color.White;
                // The previous and next buttons fill their container; the left and right ones keep
                // their existing docking.
                this.btnPreviousCat.Dock = DockStyle.Fill;

                this.btnNextCat.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
                this.btnNextCat.BackColor = GreenCateBackColor;
                this.btnNextCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnNextCat.FlatAppearance.BorderSize = 1;
                this.btnNextCat.FlatAppearance.BorderColor = GreenCateBorderColor;
                this.btnNextCat.ForeColor = Color.White;
                this.btnNextCat.Dock = DockStyle.Fill;


                this.btnLeftSecondCat.Margin = new System.Windows.Forms.Padding(0);
                this.btnLeftSecondCat.BackColor = GreenCateBackColor;
                this.btnLeftSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnLeftSecondCat.FlatAppearance.BorderSize = 1;
                this.btnLeftSecondCat.FlatAppearance.BorderColor = GreenCateBorderColor;
                this.btnLeftSecondCat.ForeColor = Color.White;

                this.btnRightSecondCat.Margin = new System.Windows.Forms.Padding(0);
                this.btnRightSecondCat.BackColor = GreenCateBackColor;
                this.btnRightSecondCat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                this.btnRightSecondCat.FlatAppearance.BorderSize = 1;
                this.btnRightSecondCat.FlatAppearance.BorderColor = GreenCateBorderColor;
                this.btnRightSecondCat.ForeColor = Color.White;
            }

            // The sort picture is styled last here, while SetCiZuan does it beside the add-item
            // button. The position does not matter because no later step reads it.
            picItemOrder.BackgroundImageLayout = ImageLayout.Stretch;
            picItemOrder.BackgroundImage = ResourceMain.greenBtnSortBg;
        }
        #endregion
    }
}
