/*
 * Applies the red-diamond skin to the main sales form and records it as the active skin. SetCiZuan
 * sets the form background and panel colours from the CiZuan colour members. It writes skin code
 * "2" to the INI file, the in-memory config and CommonAPI.Pifu, and chooses the print icon from
 * the IsNeedPrint setting. It then restyles the action buttons with one of three shared background
 * images and one off-white text colour. Last, it gives the category navigation buttons flat,
 * bordered, colour-only styling.
 */
using DrasaRia;
using DrasaRia.Common;
using DrasaRia.CommonTool;
using DrasaRia.TBLog;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        #region Cizuan
        /// <summary>
        /// 切换赤钻皮肤
        /// </summary>
        private void SetCiZuan()
        {
            // Scratch image variable that is reassigned several times (main background, no-print
            // icon, home key, key, cizuan button). Check which assignment is live before reusing
            // it further down.
            Image theBackImage;
            //界面背景
            theBackImage = ResourceMain.main_cizuan;
            // Stretch scales the skin image to the whole client area, so the image resizes with
            // the form instead of tiling.
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.BackgroundImage = theBackImage;
            //头部颜色
            this.pHeader.BackColor = this.CiZuanHeadBackColor;
            //列表面板
            this.pCenterMenu.BackColor = this.CiZuanCateBackColor;
            //客户面板
            this.ucCustomer1.BackColor = Color.Transparent;
            //底部面板
            this.txtKeyword.BackColor = CiZuanBottomBackColor;
            // The keyword box and the bottom panel get the same colour, so the text box shows no
            // contrasting block inside the panel.
            this.panelBottom.BackColor = CiZuanBottomBackColor;
            //右侧面板
            tRightMenu.BackColor = CiZuanCateBackColor;
            //右侧区域顶部col
            tRightTopMeun.BackColor = CiZuanCateBackColor;
            // The top and second rows of the right area use the same category colour as
            // tRightMenu.
            tRightSecondMeun.BackColor = CiZuanCateBackColor;

            //ucSalesRowList的列表
            pCenterMenu.BackgroundImage = null;
            // Only a positive shop total re-runs the selection handler. At 0, or for a negative
            // total, the list is left as it is.
            if (ucSalesRowList1.ShopTTLSalesAmt > 0)
            {
                // Both sender and event args are null here, so SalesRowListSelected must not
                // dereference either of them.
                this.SalesRowListSelected(null, null);
            }
            //设置默认样式
            INIFile.GetInstance().IniWriteValue("POS", INIType.FormSkin, "2");
            // The skin code "2" is kept in three places: the INI file, SysConfig's SkinBD and
            // CommonAPI.Pifu. A change to one of them should be made to all three.
            SysConfig.GetInstance().SysINIData.SkinBD = "2";
            CommonAPI.Pifu = "2";

            // Any value other than exactly 1, including 0 or an unset value, takes the no-print
            // branch.
            if (DrasaRia.SysConfig.GetInstance().SysINIData.IsNeedPrint != 1)
            {
                theBackImage = ResourceMain.new_noprint;
                // Only this branch guards against a null resource. If the resource is null,
                // picPrint keeps whatever image it already had.
                if (theBackImage != null)
                {
                    picPrint.Image = theBackImage;
                }
            }
            else
            {
                // The print icon is assigned without a null check, unlike the no-print branch.
                picPrint.Image = ResourceMain.new_print;
            }

            theBackImage = ResourceMain.main_homekey1;
            // A transparent back colour lets the form's skin background show through around the
            // home-key image.
            this.btnKeyboard.BackColor = Color.Transparent;
            this.btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnKeyboard.BackgroundImage = theBackImage;


            theBackImage = ResourceMain.main_key;
            this.picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            // Clearing Text leaves only the stretched cizuanTxtBg image visible on the SKU box.
            this.picSKUbg.Text = string.Empty;
            this.picSKUbg.BackgroundImage = ResourceMain.cizuanTxtBg;


            // Off-white, RGB(251, 250, 245), used as the text colour for every image-backed button
            // below.
            Color defClr = Color.FromArgb(251, 250, 245);
            // main_button_cizuan is used on most right-side action buttons. The _old variant goes
            // only to btnAddQty and btnReduceQty. The remaining buttons use cizuanBtnBg directly.
            theBackImage = ResourceMain.main_button_cizuan;
            Image theBackImage2 = ResourceMain.main_button_cizuan_old;
            //按钮
            //左侧菜单按钮
            btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
            // BorderSize and the other FlatAppearance values take effect only while a button's
            // FlatStyle is Flat. This method does not set FlatStyle on these buttons.
            btnAddQty.FlatAppearance.BorderSize = 0;
            btnAddQty.BackgroundImage = theBackImage2;
            btnAddQty.ForeColor = defClr;
            btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchKey.FlatAppearance.BorderSize = 0;
            btnSearchKey.BackgroundImage = ResourceMain.cizuanBtnBg;
            btnSearchKey.ForeColor = defClr;
            // Transparent mouse-down and mouse-over colours keep the background image from being
            // overlaid by a tint when the button is hovered or pressed. Buttons without these two
            // lines keep their existing hover and press colours.
            btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnNoCode.BackgroundImageLayout = ImageLayout.Stretch;
            btnNoCode.FlatAppearance.BorderSize = 0;
            btnNoCode.BackgroundImage = ResourceMain.cizuanBtnBg;
            btnNoCode.ForeColor = defClr;
            btnNoCode.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnNoCode.FlatAppearance.MouseOverBackColor = Color.Transparent;
            BtnBusinessOrder.BackgroundImageLayout = ImageLayout.Stretch;
            BtnBusinessOrder.FlatAppearance.BorderSize = 0;
            BtnBusinessOrder.BackgroundImage = ResourceMain.cizuanBtnBg;
            BtnBusinessOrder.ForeColor = defClr;
            BtnBusinessOrder.FlatAppearance.MouseDownBackColor = Color.Transparent;
            BtnBusinessOrder.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnCoupon.BackgroundImageLayout = ImageLayout.Stretch;
            btnCoupon.FlatAppearance.BorderSize = 0;
            btnCoupon.BackgroundImage = ResourceMain.cizuanBtnBg;
            btnCoupon.ForeColor = defClr;
            btnCoupon.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnCoupon.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnModifyPricel.BackgroundImageLayout = ImageLayout.Stretch;
            btnModifyPricel.FlatAppearance.BorderSize = 0;
            btnModifyPricel.BackgroundImage = ResourceMain.cizuanBtnBg;
            btnModifyPricel.ForeColor = defClr;
            btnModifyPricel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnModifyPricel.FlatAppearance.MouseOverBackColor = Color.Transparent;

            // Same settings as the cizuanBtnBg buttons above in a different order. Order does not
            // matter, because each line sets an independent property.
            btnAddItem.BackgroundImage = ResourceMain.cizuanBtnBg;
            btnAddItem.ForeColor = defClr;
            btnAddItem.BackgroundImageLayout = ImageLayout.Stretch;
            btnAddItem.FlatAppearance.BorderSize = 0;
            btnAddItem.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnAddItem.FlatAppearance.MouseOverBackColor = Color.Transparent;

            //按键和菜单背景设置
            this.picItemOrder.BackColor = System.Drawing.ColorTranslator.FromHtml("#85400D");

            //右侧操作按钮设置
            btnChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
            // These right-side operation buttons share the single theBackImage instance rather
            // than each getting its own image.
            btnChangePrice.FlatAppearance.BorderSize = 0;
            btnChangePrice.BackgroundImage = theBackImage;
            btnChangePrice.ForeColor = defClr;
            btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
            btnChangeQty.FlatAppearance.BorderSize = 0;
            btnChangeQty.BackgroundImage = theBackImage;
            btnChangeQty.ForeColor = defClr;
            btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
            btnCustomer.FlatAppearance.BorderSize = 0;
            btnCustomer.BackgroundImage = theBackImage;
            btnCustomer.ForeColor = defClr;
            btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.BackgroundImage = theBackImage;
            btnDelete.ForeColor = defClr;
            btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
            btnDiscount.FlatAppearance.BorderSize = 0;
            btnDiscount.BackgroundImage = theBackImage;
            btnDiscount.ForeColor = defClr;
            btnManageSys.BackgroundImageLayout = ImageLayout.Stretch;
            btnManageSys.FlatAppearance.BorderSize = 0;
            btnManageSys.BackgroundImage = theBackImage;
            btnManageSys.ForeColor = defClr;
            btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
            btnReduceQty.FlatAppearance.BorderSize = 0;
            // The reduce-quantity button uses the same _old image as btnAddQty, so the two
            // quantity buttons look alike.
            btnReduceQty.BackgroundImage = theBackImage2;
            btnReduceQty.ForeColor = defClr;
            btnOpenReprintSalesdoc.BackgroundImageLayout = ImageLayout.Stretch;
            btnOpenReprintSalesdoc.FlatAppearance.BorderSize = 0;
            // The reprint, study-mode and active buttons use cizuanBtnBg like the left-menu
            // buttons, even though they sit among the right-side buttons.
            btnOpenReprintSalesdoc.BackgroundImage = ResourceMain.cizuanBtnBg;
            btnOpenReprintSalesdoc.ForeColor = defClr;
            btnOpenReprintSalesdoc.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnOpenReprintSalesdoc.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnStudyMode.BackgroundImageLayout = ImageLayout.Stretch;
            btnStudyMode.FlatAppearance.BorderSize = 0;
            btnStudyMode.BackgroundImage = ResourceMain.cizuanBtnBg;
            btnStudyMode.ForeColor = defClr;
            btnStudyMode.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnStudyMode.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnActive.BackgroundImageLayout = ImageLayout.Stretch;
            btnActive.FlatAppearance.BorderSize = 0;
            btnActive.BackgroundImage = ResourceMain.cizuanBtnBg;
            btnActive.ForeColor = defClr;
            btnActive.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnActive.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnOther.BackgroundImageLayout = ImageLayout.Stretch;
            btnOther.FlatAppearance.BorderSize = 0;
            btnOther.BackgroundImage = theBackImage;
            btnOther.ForeColor = defClr;
            btnShopOrder.BackgroundImageLayout = ImageLayout.Stretch;
            btnShopOrder.FlatAppearance.BorderSize = 0;
            btnShopOrder.BackgroundImage = theBackImage;
            btnShopOrder.ForeColor = defClr;
            btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
            btnReturn.FlatAppearance.BorderSize = 0;
            btnReturn.BackgroundImage = theBackImage;
            btnReturn.ForeColor = defClr;
            // btnReturn is the only main_button_cizuan button that also gets transparent hover and
            // press colours.
            btnReturn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnReturn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
            btnHandover.FlatAppearance.BorderSize = 0;
            btnHandover.BackgroundImage = theBackImage;
            btnHandover.ForeColor = defClr;
            btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
            btnZengsong.FlatAppearance.BorderSize = 0;
            btnZengsong.BackgroundImage = theBackImage;
            btnZengsong.ForeColor = defClr;
            BtnAddWeight.BackgroundImageLayout = ImageLayout.Stretch;
            BtnAddWeight.FlatAppearance.BorderSize = 0;
            BtnAddWeight.BackgroundImage = theBackImage;
            BtnAddWeight.ForeColor = defClr;

            //分类样式设置
            this.btnLeftCat.Margin = new Padding(0);
            // The category buttons carry no image. Their look comes from a solid
            // CiZuanCateBackColor, a 1-pixel CiZuanCateBorderColor border and white text.
            // FlatStyle is set explicitly here, so the border settings apply.
            this.btnLeftCat.BackColor = CiZuanCateBackColor;
            this.btnLeftCat.FlatStyle = FlatStyle.Flat;
            this.btnLeftCat.FlatAppearance.BorderSize = 1;
            this.btnLeftCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
            this.btnLeftCat.ForeColor = Color.White;

            //右侧分类
            this.btnRightCat.Margin = new Padding(0);
            this.btnRightCat.BackColor = CiZuanCateBackColor;
            this.btnRightCat.FlatStyle = FlatStyle.Flat;
            this.btnRightCat.FlatAppearance.BorderSize = 1;
            this.btnRightCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
            this.btnRightCat.ForeColor = Color.White;
            this.btnPreviousCat.Margin = new Padding(0);
            this.btnPreviousCat.BackColor = CiZuanCateBackColor;
            this.btnPreviousCat.FlatStyle = FlatStyle.Flat;
            this.btnPreviousCat.FlatAppearance.BorderSize = 1;
            this.btnPreviousCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
            this.btnPreviousCat.ForeColor = Color.White;
            // Only the previous and next category buttons are docked to Fill, so they take the
            // whole of their container cell. The left and right ones keep their current Dock
            // value.
            this.btnPreviousCat.Dock = DockStyle.Fill;
            // Padding(0, 0, 0, 0) equals Padding(0), the same zero margin as the other category
            // buttons.
            this.btnNextCat.Margin = new Padding(0, 0, 0, 0);
            this.btnNextCat.BackColor = CiZuanCateBackColor;
            this.btnNextCat.FlatStyle = FlatStyle.Flat;
            this.btnNextCat.FlatAppearance.BorderSize = 1;
            this.btnNextCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
            this.btnNextCat.ForeColor = Color.White;
            this.btnNextCat.Dock = DockStyle.Fill;

            //右侧二级分类
            this.btnLeftSecondCat.Margin = new Padding(0);
            // The second-level category scroll buttons repeat the first-level styling, so both
            // category rows look the same.
            this.btnLeftSecondCat.BackColor = CiZuanCateBackColor;
            this.btnLeftSecondCat.FlatStyle = FlatStyle.Flat;
            this.btnLeftSecondCat.FlatAppearance.BorderSize = 1;
            this.btnLeftSecondCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
            this.btnLeftSecondCat.ForeColor = Color.White;

            // This is the last step of the skin switch. Nothing after it depends on these values,
            // so further styling can be appended here.
            this.btnRightSecondCat.Margin = new Padding(0);
            this.btnRightSecondCat.BackColor = CiZuanCateBackColor;
            this.btnRightSecondCat.FlatStyle = FlatStyle.Flat;
            this.btnRightSecondCat.FlatAppearance.BorderSize = 1;
            this.btnRightSecondCat.FlatAppearance.BorderColor = CiZuanCateBorderColor;
            this.btnRightSecondCat.ForeColor = Color.White;
        }
        #endregion
    }
}
