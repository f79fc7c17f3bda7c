/*
 * Applies the green skin to the main sales form: it repaints the form, header, centre menu and
 * bottom panel, restyles the side, centre and category buttons, and picks the print indicator
 * image from the print setting. It records the skin choice as "1" in three places: the POS section
 * of the INI file, the in-memory system config and a static field on CommonAPI. When the sales
 * list already has a positive subtotal, it re-invokes the row-selection handler after the new
 * colours are set. Buttons get one of three looks: the green button image with transparent hover
 * and pressed colours, the plain button image, or the older button image.
 */
using OpenCvSharp;
using System;
using TextBoxWatermark;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using DrasaRia;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.StockManage;
using DrasaRia.SysManage;
using DrasaRia.TData;
using DrasaRia.CustManage;
using System.Timers;
using OpenCvSharp.Extensions;
using WMPLib;
using Timer = System.Timers.Timer;
using AForge.Video.DirectShow;
using DrasaRia.CustManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.CommonTool;
using DrasaRia.ResultModel;
using DrasaRia.API;
using DrasaRia.ItemManage;
using DrasaRia.TControl;
using DrasaRia.ManageUI;
using DrasaRia.ItemManageUI;
using CommonHelper;
using DrasaRia.ReportUI;
using DrasaRia.TBLog;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain
    {
        /// <summary>
        /// 草原绿皮肤
        /// </summary>
        void SetCaoYuanGreen()
        {
            // The form image is stretched to the client area rather than tiled, so it scales with
            // the window instead of repeating.
            Bitmap imgclass = ResourceMain.mainnew_home3;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = imgclass;
            // The header, bottom panel and category menus take their colours from the form's
            // Green* colour members rather than literals, so changing one of those members changes
            // every place in this method that uses it.
            pHeader.BackColor = GreenHeadBackColor;

            // The image is cleared first because a BackgroundImage paints over BackColor; an image
            // left by another skin would hide the (103,181,70) green fill.
            pCenterMenu.BackgroundImage = null;
            pCenterMenu.BackColor = Color.FromArgb(103, 181, 70);

            // A transparent background lets the form's stretched image show through the customer
            // control.
            this.ucCustomer1.BackColor = Color.Transparent;
            panelBottom.BackColor = GreenBottomBackColor;
            // The keyword box uses the bottom panel's colour so it blends into that strip.
            txtKeyword.BackColor = GreenBottomBackColor;


            // These three category menu containers share GreenCateBackColor with the category
            // buttons styled further down, so the menus and their buttons appear as one block.
            tRightMenu.BackColor = GreenCateBackColor;
            tRightTopMeun.BackColor = GreenCateBackColor;
            tRightSecondMeun.BackColor = GreenCateBackColor;

            //表示如果小计金额不为空时才触发，无小计时不触发，保持原有背景色
            if (ucSalesRowList1.ShopTTLSalesAmt > 0)
            {
                // The handler is called with a null sender and null event args, so any change to
                // it has to tolerate both being null. A subtotal of zero or less skips this call.
                SalesRowListSelected(null, null);
            }

            // The skin value is written to the INI file, the SysConfig copy and CommonAPI.Pifu.
            // All three must hold the same string, so code that reads any one of them sees "1"
            // after this method runs.
            INIFile.GetInstance().IniWriteValue("POS", INIType.Skin, "1");
            SysConfig.GetInstance().SysINIData.SkinBD = "1";
            CommonAPI.Pifu = "1";
            // Any IsNeedPrint value other than exactly 1, such as 0 or 2, shows the no-print
            // image.
            if (SysConfig.GetInstance().SysINIData.IsNeedPrint != 1)
            {
                imgclass = ResourceMain.new_noprint;
                // The null check exists only on this branch. If the resource is null, picPrint
                // keeps whatever image it already had.
                if (imgclass != null)
                    picPrint.Image = imgclass;
            }
            else
            {
                picPrint.Image = ResourceMain.new_print;
            }
            // imgclass is reused here to hold the keyboard image before the keyboard button takes
            // it as its background.
            imgclass = ResourceMain.main_homekey1;
            btnKeyboard.BackColor = Color.Transparent;
            btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
            btnKeyboard.BackgroundImage = imgclass;
            imgclass = ResourceMain.main_key;
            picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            // The text is cleared so that only the green text background image shows in this
            // control.
            picSKUbg.Text = String.Empty;
            picSKUbg.BackgroundImage = ResourceMain.greenTxtBg;
            // The near-white colour (251,250,245) is the text colour for the side and centre
            // buttons. Several buttons further down repeat the same literal instead of using this
            // variable.
            var textWhiteColor = Color.FromArgb(251, 250, 245);
            // There are two button image variants. button_bg is used by most centre buttons.
            // button_bg_old is used only by the add-quantity and reduce-quantity buttons, so that
            // pair stays matched.
            var button_bg = ResourceMain.mainnew_button;
            var button_bg_old = ResourceMain.mainnew_button_old;
            //左侧按钮设置
            btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
            // FlatAppearance settings take effect only when a button's FlatStyle is Flat. This
            // method sets FlatStyle only on the category buttons, so every other button relies on
            // the style it already has.
            btnAddQty.FlatAppearance.BorderSize = 0;
            btnAddQty.BackgroundImage = button_bg_old;
            btnAddQty.ForeColor = textWhiteColor;
            btnAddQty.BackColor = Color.Transparent;

            btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchKey.FlatAppearance.BorderSize = 0;
            // Buttons on greenBtnBg also get transparent pressed and hover colours, so pressing or
            // hovering does not paint a solid block over the image. Buttons on button_bg keep
            // their existing pressed and hover colours, except btnReturn.
            btnSearchKey.BackgroundImage = ResourceMain.greenBtnBg;
            btnSearchKey.ForeColor = textWhiteColor;
            btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnNoCode.BackgroundImageLayout = ImageLayout.Stretch;
            btnNoCode.FlatAppearance.BorderSize = 0;
            btnNoCode.BackgroundImage =ResourceMain.greenBtnBg;
            btnNoCode.ForeColor = textWhiteColor;
            btnNoCode.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnNoCode.FlatAppearance.MouseOverBackColor = Color.Transparent;

            BtnBusinessOrder.BackgroundImageLayout = ImageLayout.Stretch;
            BtnBusinessOrder.FlatAppearance.BorderSize = 0;
            BtnBusinessOrder.BackgroundImage = ResourceMain.greenBtnBg;
            BtnBusinessOrder.ForeColor = textWhiteColor;
            BtnBusinessOrder.FlatAppearance.MouseDownBackColor = Color.Transparent;
            BtnBusinessOrder.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnCoupon.BackgroundImageLayout = ImageLayout.Stretch;
            btnCoupon.FlatAppearance.BorderSize = 0;
            btnCoupon.BackgroundImage = ResourceMain.greenBtnBg;
            btnCoupon.ForeColor = textWhiteColor;
            btnCoupon.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnCoupon.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnModifyPricel.BackgroundImageLayout = ImageLayout.Stretch;
            btnModifyPricel.FlatAppearance.BorderSize = 0;
            btnModifyPricel.BackgroundImage = ResourceMain.greenBtnBg;
            btnModifyPricel.ForeColor = textWhiteColor;
            btnModifyPricel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnModifyPricel.FlatAppearance.MouseOverBackColor = Color.Transparent;

            var btnNBg = ResourceMain.main_noitem_lv;
            var btnBg = ResourceMain.main_order_lv;


            //中间按钮设置
            btnAddItem.BackgroundImageLayout = ImageLayout.Stretch;
            btnAddItem.FlatAppearance.BorderSize = 0;
            // btnAddItem is the only centre button that uses greenBtnBg with transparent pressed
            // and hover colours; the centre buttons after it use button_bg.
            btnAddItem.BackgroundImage = ResourceMain.greenBtnBg;
            btnAddItem.ForeColor = textWhiteColor;
            btnAddItem.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnAddItem.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
            btnChangePrice.FlatAppearance.BorderSize = 0;
            btnChangePrice.BackgroundImage = button_bg;
            btnChangePrice.ForeColor = textWhiteColor;

            btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
            btnChangeQty.FlatAppearance.BorderSize = 0;
            btnChangeQty.BackgroundImage = button_bg;
            btnChangeQty.ForeColor = textWhiteColor;

            btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
            btnCustomer.FlatAppearance.BorderSize = 0;
            btnCustomer.BackgroundImage = button_bg;
            btnCustomer.ForeColor = textWhiteColor;

            btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.BackgroundImage = button_bg;
            btnDelete.ForeColor = textWhiteColor;

            btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
            btnDiscount.FlatAppearance.BorderSize = 0;
            btnDiscount.BackgroundImage = button_bg;
            btnDiscount.ForeColor = textWhiteColor;

            btnManageSys.BackgroundImageLayout = ImageLayout.Stretch;
            btnManageSys.FlatAppearance.BorderSize = 0;
            btnManageSys.BackgroundImage = button_bg;
            btnManageSys.ForeColor = textWhiteColor;

            btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
            btnReduceQty.FlatAppearance.BorderSize = 0;
            // This uses the older image, the same as btnAddQty in the side group.
            btnReduceQty.BackgroundImage = button_bg_old;
            btnReduceQty.ForeColor = textWhiteColor;

            btnOther.BackgroundImageLayout = ImageLayout.Stretch;
            btnOther.FlatAppearance.BorderSize = 0;
            btnOther.BackgroundImage = button_bg;
            btnOther.ForeColor = textWhiteColor;

            btnShopOrder.BackgroundImageLayout = ImageLayout.Stretch;
            btnShopOrder.FlatAppearance.BorderSize = 0;
            btnShopOrder.BackgroundImage = button_bg;
            btnShopOrder.ForeColor = textWhiteColor;

            btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
            btnReturn.FlatAppearance.BorderSize = 0;
            btnReturn.BackgroundImage = button_bg;
            btnReturn.ForeColor = textWhiteColor;
            // Among the buttons on button_bg, only btnReturn has its pressed and hover colours
            // made transparent.
            btnReturn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnReturn.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
            btnHandover.FlatAppearance.BorderSize = 0;
            btnHandover.BackgroundImage = button_bg;
            btnHandover.ForeColor = textWhiteColor;

            btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
            btnZengsong.FlatAppearance.BorderSize = 0;
            btnZengsong.BackgroundImage = button_bg;
            btnZengsong.ForeColor = textWhiteColor;

            BtnAddWeight.BackgroundImageLayout = ImageLayout.Stretch;
            BtnAddWeight.FlatAppearance.BorderSize = 0;
            BtnAddWeight.BackgroundImage = button_bg;
            BtnAddWeight.ForeColor = textWhiteColor;

            btnOpenReprintSalesdoc.BackgroundImageLayout = ImageLayout.Stretch;
            btnOpenReprintSalesdoc.FlatAppearance.BorderSize = 0;
            btnOpenReprintSalesdoc.BackgroundImage = ResourceMain.greenBtnBg;
            // This colour is written as a literal that matches textWhiteColor. Changing
            // textWhiteColor alone leaves this button and the next two unchanged.
            btnOpenReprintSalesdoc.ForeColor = Color.FromArgb(251, 250, 245);
            btnOpenReprintSalesdoc.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnOpenReprintSalesdoc.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnStudyMode.BackgroundImageLayout = ImageLayout.Stretch;
            btnStudyMode.FlatAppearance.BorderSize = 0;
            btnStudyMode.BackgroundImage = ResourceMain.greenBtnBg;
            btnStudyMode.ForeColor = Color.FromArgb(251, 250, 245);
            btnStudyMode.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnStudyMode.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnActive.BackgroundImageLayout = ImageLayout.Stretch;
            btnActive.FlatAppearance.BorderSize = 0;
            btnActive.BackgroundImage = ResourceMain.greenBtnBg;
            btnActive.ForeColor = Color.FromArgb(251, 250, 245);
            btnActive.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnActive.FlatAppearance.MouseOverBackColor = Color.Transparent;

            #region new_设置类别按钮的背景图
            // Category buttons are styled with colours rather than images. A zero margin makes
            // them sit flush against their neighbours, and a 1-pixel border in
            // GreenCateBorderColor draws the separating line. Unlike the buttons above, they set
            // FlatStyle to Flat here, so their border settings always apply.
            btnLeftCat.Margin = new Padding(0);
            btnLeftCat.BackColor = this.GreenCateBackColor;
            btnLeftCat.FlatStyle = FlatStyle.Flat;
            btnLeftCat.FlatAppearance.BorderSize = 1;
            btnLeftCat.FlatAppearance.BorderColor = this.GreenCateBorderColor;
            btnLeftCat.ForeColor = Color.White;

            btnRightCat.Margin = new Padding(0);
            btnRightCat.BackColor = this.GreenCateBackColor;
            btnRightCat.FlatStyle = FlatStyle.Flat;
            btnRightCat.FlatAppearance.BorderSize = 1;
            btnRightCat.FlatAppearance.BorderColor = this.GreenCateBorderColor;
            btnRightCat.ForeColor = Color.White;

            btnPreviousCat.Margin = new Padding(0);
            btnPreviousCat.BackColor = this.GreenCateBackColor;
            btnPreviousCat.FlatStyle = FlatStyle.Flat;
            btnPreviousCat.FlatAppearance.BorderSize = 1;
            btnPreviousCat.FlatAppearance.BorderColor = this.GreenCateBorderColor;
            btnPreviousCat.ForeColor = Color.White;
            // Only the previous and next buttons are docked to fill their cell. The left and right
            // buttons keep whatever docking they already have.
            btnPreviousCat.Dock = DockStyle.Fill;

            // Padding(0, 0, 0, 0) is the same value as Padding(0) used on the other category
            // buttons.
            btnNextCat.Margin = new Padding(0, 0, 0, 0);
            btnNextCat.BackColor = this.GreenCateBackColor;
            btnNextCat.FlatStyle = FlatStyle.Flat;
            btnNextCat.FlatAppearance.BorderSize = 1;
            btnNextCat.FlatAppearance.BorderColor = this.GreenCateBorderColor;
            btnNextCat.ForeColor = Color.White;
            btnNextCat.Dock = DockStyle.Fill;

            btnLeftSecondCat.Margin = new Padding(0);
            btnLeftSecondCat.BackColor = this.GreenCateBackColor;
            btnLeftSecondCat.FlatStyle = FlatStyle.Flat;
            btnLeftSecondCat.FlatAppearance.BorderSize = 1;
            btnLeftSecondCat.FlatAppearance.BorderColor = this.GreenCateBorderColor;
            btnLeftSecondCat.ForeColor = Color.White;

            btnRightSecondCat.Margin = new Padding(0);
            btnRightSecondCat.BackColor = this.GreenCateBackColor;
            btnRightSecondCat.FlatStyle = FlatStyle.Flat;
            btnRightSecondCat.FlatAppearance.BorderSize = 1;
            btnRightSecondCat.FlatAppearance.BorderColor = this.GreenCateBorderColor;
            btnRightSecondCat.ForeColor = Color.White;
            #endregion

            // The item-order picture box gets a darker green, parsed from an HTML hex string by
            // ColorTranslator rather than built with Color.FromArgb.
            this.picItemOrder.BackColor = ColorTranslator.FromHtml("#388738");
        }
    }
}
