/*
 * This part of the main sales form handles the blue skin, a start-up sound and the manual gift
 * action. SetBlue recolors the panels and gives the center, category and search buttons their blue
 * images or colors, then stores skin code "3" in the INI file, the in-memory config and a shared
 * static. pCenterMenu_Paint draws a thin left border while the configured skin is blue. Voice
 * plays a sound file through MCI. btnZengsong_Click checks mode, permission and item rules, then
 * turns all or part of the current sale row into free goods, recomputes promotions and logs the
 * change.
 */
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : BaseForm
    {
        /// <summary>
        /// 传统风格
        /// </summary>
        private void SetBlue()
        {
            // The form's background image is cleared so that the plain white BackColor shows
            // through.
            BackgroundImage = null;
            BackColor = Color.White;
            pHeader.BackColor = BlueHeadBackColor;
            pCenterMenu.BackColor = Color.White;

            txtKeyword.BackColor = BlueBottomBackColor;
            panelBottom.BackColor = BlueBottomBackColor;

            tRightMenu.BackColor = Color.White;
            tRightTopMeun.BackColor = BlueCateBackColor;
            tRightSecondMeun.BackColor = BlueCateBackColor;


            // The selection handler runs again only when the static shop sales total is positive,
            // so it must accept a null sender and null event args.
            if (UcSalesRowList.ShopTTLSalesAmt > 0)
            {
                ucSalesRowList1_Selected(null, null);
            }
            #region 换肤&&按钮背景图
            // The skin code "3" is written in three places: the "POS" section of the INI file,
            // which keeps it across restarts, the loaded SysINIData, and the CommonAPI.Pifu
            // static. A new code has to be written to all three to keep them in step.
            INIFile.GetInstance().IniWriteValue("POS", INIType.SkinBD, "3");
            SysConfig.GetInstance().SysINIData.SkinBD = "3";
            DrasaRia.CommonTool.CommonAPI.Pifu = "3";
            picPrint.Image = ResourceMain.main_noprint_blue;
            Image img = ResourceMain.main_pcenter;
            pCenterMenu.BackgroundImage = img;
            pCenterMenu.BackgroundImageLayout = ImageLayout.Stretch;

            //中间底部按钮
            img = ResourceMain.jp_blue;
            btnKeyboard.BackColor = Color.Transparent;
            btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
            btnKeyboard.BackgroundImage = img;

            picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            picSKUbg.Text = string.Empty;
            picSKUbg.BackgroundImage = ResourceMain.blueTxtBg;
            // img is the image for most center buttons, and img2 is used only by btnAddQty and
            // btnReduceQty.
            img = ResourceMain.main_blueTuch;
            Image img2 = ResourceMain.main_blue_old;
            
            #region 绿色按钮
            #region 中间
            // Every center button gets the same five settings: a stretched image, no border, black
            // text, and transparent press and hover colors so the image is not covered while the
            // button is pressed or hovered.
            btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
            btnAddQty.FlatAppearance.BorderSize = 0;
            btnAddQty.BackgroundImage = img2;
            btnAddQty.ForeColor = Color.Black;
            btnAddQty.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnAddQty.FlatAppearance.MouseOverBackColor = Color.Transparent;
            

            btnChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
            btnChangePrice.FlatAppearance.BorderSize = 0;
            btnChangePrice.BackgroundImage = img;
            btnChangePrice.ForeColor = Color.Black;
            btnChangePrice.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnChangePrice.FlatAppearance.MouseOverBackColor = Color.Transparent;
            
            btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
            btnChangeQty.FlatAppearance.BorderSize = 0;
            btnChangeQty.BackgroundImage = img;
            btnChangeQty.ForeColor = Color.Black;
            btnChangeQty.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnChangeQty.FlatAppearance.MouseOverBackColor = Color.Transparent;
            
            btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
            btnCustomer.FlatAppearance.BorderSize = 0;
            btnCustomer.BackgroundImage = img;
            btnCustomer.ForeColor = Color.Black;
            btnCustomer.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnCustomer.FlatAppearance.MouseOverBackColor = Color.Transparent;
            
            BtnAllOrders.BackgroundImageLayout = ImageLayout.Stretch;
            BtnAllOrders.FlatAppearance.BorderSize = 0;
            BtnAllOrders.BackgroundImage = img;
            BtnAllOrders.ForeColor = Color.Black;
            BtnAllOrders.FlatAppearance.MouseDownBackColor = Color.Transparent;
            BtnAllOrders.FlatAppearance.MouseOverBackColor = Color.Transparent;
            
            btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
            btnDelete.FlatAppearance.BorderSize = 0;
            btnDelete.BackgroundImage = img;
            btnDelete.ForeColor = Color.Black;
            btnDelete.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnDelete.FlatAppearance.MouseOverBackColor = Color.Transparent;
            
            btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
            btnDiscount.FlatAppearance.BorderSize = 0;
            btnDiscount.BackgroundImage = img;
            btnDiscount.ForeColor = Color.Black;
            btnDiscount.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnDiscount.FlatAppearance.MouseOverBackColor = Color.Transparent;
            
            btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
            btnReduceQty.FlatAppearance.BorderSize = 0;
            btnReduceQty.BackgroundImage = img2;
            btnReduceQty.ForeColor = Color.Black;
            btnReduceQty.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnReduceQty.FlatAppearance.MouseOverBackColor = Color.Transparent;
            
            btnOther.BackgroundImageLayout = ImageLayout.Stretch;
            btnOther.FlatAppearance.BorderSize = 0;
            btnOther.BackgroundImage = img;
            btnOther.ForeColor = Color.Black;
            btnOther.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnOther.FlatAppearance.MouseOverBackColor = Color.Transparent;
            
            btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
            btnReturn.FlatAppearance.BorderSize = 0;
            btnReturn.BackgroundImage = img;
            btnReturn.ForeColor = Color.Black;
            btnReturn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnReturn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            
            btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
            btnHandover.FlatAppearance.BorderSize = 0;
            btnHandover.BackgroundImage = img;
            btnHandover.ForeColor = Color.Black;
            btnHandover.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnHandover.FlatAppearance.MouseOverBackColor = Color.Transparent;
            
            btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
            btnZengsong.FlatAppearance.BorderSize = 0;
            btnZengsong.BackgroundImage = img;
            btnZengsong.ForeColor = Color.Black;
            btnZengsong.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnZengsong.FlatAppearance.MouseOverBackColor = Color.Transparent;
            #endregion

            // The category navigation buttons use a solid color with a one-pixel border instead of
            // an image. FlatStyle.Flat is needed because FlatAppearance border settings only apply
            // in flat style.
            btnLeftCat.Margin = new Padding(0);
            btnLeftCat.BackColor = BlueCateBackColor;
            btnLeftCat.FlatStyle = FlatStyle.Flat;
            btnLeftCat.FlatAppearance.BorderSize = 1;
            btnLeftCat.FlatAppearance.BorderColor = BlueCateBorderColor;
            btnLeftCat.ForeColor = Color.White;

            btnRightCat.Margin = new Padding(0);
            btnRightCat.BackColor = BlueCateBackColor;
            btnRightCat.FlatStyle = FlatStyle.Flat;
            btnRightCat.FlatAppearance.BorderSize = 1;
            btnRightCat.FlatAppearance.BorderColor = BlueCateBorderColor;
            btnRightCat.ForeColor = Color.White;

            btnPreviousCat.Margin = new Padding(0);
            btnPreviousCat.BackColor = BlueCateBackColor;
            btnPreviousCat.FlatStyle = FlatStyle.Flat;
            btnPreviousCat.FlatAppearance.BorderSize = 1;
            btnPreviousCat.FlatAppearance.BorderColor = BlueCateBorderColor;
            btnPreviousCat.ForeColor = Color.White;
            // Only the previous and next buttons are docked to fill, so they stretch to their
            // whole layout cell.
            btnPreviousCat.Dock = DockStyle.Fill;

            btnNextCat.Margin = new Padding(0, 0, 0, 0);
            btnNextCat.BackColor = BlueCateBackColor;
            btnNextCat.FlatStyle = FlatStyle.Flat;
            btnNextCat.FlatAppearance.BorderSize = 1;
            btnNextCat.FlatAppearance.BorderColor = BlueCateBorderColor;
            btnNextCat.ForeColor = Color.White;
            btnNextCat.Dock = DockStyle.Fill;

            btnLeftSecondCat.Margin = new Padding(0);
            btnLeftSecondCat.BackColor = BlueCateBackColor;
            btnLeftSecondCat.FlatStyle = FlatStyle.Flat;
            btnLeftSecondCat.FlatAppearance.BorderSize = 1;
            btnLeftSecondCat.FlatAppearance.BorderColor = BlueCateBorderColor;
            btnLeftSecondCat.ForeColor = Color.White;

            btnRightSecondCat.Margin = new Padding(0);
            btnRightSecondCat.BackColor = BlueCateBackColor;
            btnRightSecondCat.FlatStyle = FlatStyle.Flat;
            btnRightSecondCat.FlatAppearance.BorderSize = 1;
            btnRightSecondCat.FlatAppearance.BorderColor = BlueCateBorderColor;
            btnRightSecondCat.ForeColor = Color.White;

            

            // img is reassigned here, so the four search-area buttons below share the blue button
            // image and use white text.
            img = ResourceMain.blueBtnBg;
            btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            btnSearchKey.FlatAppearance.BorderSize = 0;
            btnSearchKey.BackgroundImage = img;
            btnSearchKey.ForeColor = Color.White;
            btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;
            

            btnNoCode.BackgroundImageLayout = ImageLayout.Stretch;
            btnNoCode.FlatAppearance.BorderSize = 0;
            btnNoCode.BackgroundImage = img;
            btnNoCode.ForeColor = Color.White;
            btnNoCode.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnNoCode.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnAddItem.BackgroundImageLayout = ImageLayout.Stretch;
            btnAddItem.FlatAppearance.BorderSize = 0;
            btnAddItem.BackgroundImage = img;
            btnAddItem.ForeColor = Color.White;
            btnAddItem.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnAddItem.FlatAppearance.MouseOverBackColor = Color.Transparent;

            btnOpenReprintSalesdoc.BackgroundImageLayout = ImageLayout.Stretch;
            btnOpenReprintSalesdoc.FlatAppearance.BorderSize = 0;
            btnOpenReprintSalesdoc.BackgroundImage = img;
            btnOpenReprintSalesdoc.ForeColor = Color.White;
            btnOpenReprintSalesdoc.FlatAppearance.MouseDownBackColor = Color.Transparent;
            btnOpenReprintSalesdoc.FlatAppearance.MouseOverBackColor = Color.Transparent;
            
            #endregion
            #region 排序商品
            // The sort picture gets its own stretched blue image and white text.
            picItemOrder.BackgroundImageLayout = ImageLayout.Stretch;
            picItemOrder.BackgroundImage = ResourceMain.blueBtnSortBg;
            picItemOrder.ForeColor = Color.White;
            #endregion
            #endregion
        }

        private void pCenterMenu_Paint(object sender, PaintEventArgs e)
        {
            // Any exception during painting is swallowed, so a failed border draw never breaks the
            // paint cycle.
            try
            {
                // The border is drawn only when the configured skin is blue. Other skins paint
                // nothing extra here.
                if (SysConfig.GetInstance().Skin == (int)SkinType.blue)
                {
                    // DrawBorder takes left, top, right and bottom in that order. Only the left
                    // side has width 1, so the only line drawn is a one-pixel left edge in
                    // #cbcbcb; the other three sides have width 0 and are not drawn.
                    ControlPaint.DrawBorder(e.Graphics,
                 this.ClientRectangle,
                 ColorTranslator.FromHtml("#cbcbcb"), 1, ButtonBorderStyle.Solid,
                 ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                 ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,
                 ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid); //画边框
                }
            }
            catch (Exception )
            {
            }
        }

        public void Voice()
        {
            try
            {
                string sWavePath = @"";
                // An empty configured path falls back to the bundled audio file. A null path fails
                // the empty-string comparison, so sWavePath becomes null, and the check below then
                // skips playback.
                if (SysConfig.GetInstance().wmVopath == "")
                {
                    sWavePath = Utils.GetFilePath(@"icon/Audio/apple.mp3");
                }
                else
                {
                    sWavePath = SysConfig.GetInstance().wmVopath;
                }
                if (sWavePath != null && !string.IsNullOrEmpty(sWavePath.ToString()))
                {
                    // "close all" runs first so that the "song" alias from an earlier call is
                    // released before it is opened again, and a new sound replaces any sound still
                    // playing. The path is quoted so that paths with spaces open correctly.
                    mciSendString("close all", null, 0, 0);
                    mciSendString("open \"" + sWavePath + "\" alias song", null, 0, 0);
                    mciSendString("play song", null, 0, 0);
                }
            }
            catch (Exception ex)
            {
                // Playback errors are only logged and never rethrown, so a missing or bad audio
                // file does not interrupt the caller.
                Log.SaveLogByError(@"Voice()-" + ex.Message);
            }
        }

        private void picLogo_Click(object sender, EventArgs e)
        {
        }
        private void btnZengsong_Click(object sender, EventArgs e)
        {
            // The keyword popup is hidden and the input is focused before any check, so every
            // early return below leaves focus on the keyword box.
            this.HiddenFrmKeyword();
            this.txtKeyword.Focus();

            // The button's voice prompt plays before the checks, so it sounds even when the gift
            // is then refused.
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.ZengsongVoice();
            }
            // When SalesMode is false the form is in return mode, and gifts are refused with a
            // message.
            if (SalesMode == false)
            {
                DrasaRiaMessageBox.ShowMsg("退货模式,无法赠送", "赠送");
                return;
            }
            // With no current row, or a row without a sales item, the method returns silently.
            this.CurrentSalesRow = this.UcSalesRowList.CurrentUCSales;
            if (this.CurrentSalesRow == null)
                return;
            SalesDetailMaster sdm = this.CurrentSalesRow.salesItem;
            if (sdm == null)
                return;
            // The permission check is skipped when StaffCode is empty or "1001". Otherwise the
            // logged-in staff member must have MainGive. Because of short-circuiting, GetStaffRule
            // for the ZengSong right is called only when MainGive is false.
            if (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode != "1001" && !SysConfig.GetInstance().G_LoginStaff.MainGive && !GetStaffRule(BaseForm.Authorize.ZengSong, this.StaffCode))
            {
                this.txtKeyword.Focus();
                return;
            }
            // A row that is already free goods is left unchanged.
            if (sdm.FreeGoods)
            {
                return;
            }
            // The item is looked up again so that its IsFree flag can be checked. Any value other
            // than "1" blocks the gift, while a null first entry lets the gift go ahead.
            List<ItemMaster> il = DrasaRia.ItemManage.BLL.ItemBLL.getInstance().GetItems(sdm.ItemId);
            if (il[0] != null && il[0].IsFree != "1")
            {

                DrasaRiaMessageBox.ShowMsg("此商品不允许赠送", "赠送");
                return;
            }
            // The dialog starts with the row's quantity. Only a Yes result applies a gift, and any
            // other result just falls through to the code after this block.
            using (FrmZengSongBoard frmZengSong = new FrmZengSongBoard("请输入赠送数量", sdm.SalesQty))
            {
                frmZengSong.StartPosition = FormStartPosition.CenterParent;
                frmZengSong.ShowInTaskbar = false;
                frmZengSong.ShowDialog();
                if (frmZengSong.DialogResult == DialogResult.Yes)
                {
                    decimal orgiQty = sdm.SalesQty;
                    decimal giftQty = 0;
                    // freeRemark is a shared field, so it is reset here to keep a remark from an
                    // earlier gift from being reused.
                    freeRemark = "";
                    if (SalesMode)
                    {
                        giftQty = frmZengSong.ReturnValue;
                        freeRemark = frmZengSong.ReturnRemark;
                        if (string.IsNullOrEmpty(freeRemark))
                        {
                            freeRemark = "收银员:" + StaffCode + " 手动赠送";
                        }
                        // Gifting the whole quantity marks the existing row free in place.
                        // Otherwise the row is split. For example, with quantity 5 and 2 gifted,
                        // the original row keeps 3 and a deep-cloned row with 2 becomes the free
                        // line.
                        if (orgiQty == giftQty)
                        {
                            sdm.Define4 = freeRemark;
                            CommonSales.GetFreeItem(sdm, null, FreeGoodsType.手动操作);
                        }
                        else
                        {
                            decimal newBuyQty = orgiQty - giftQty;
                            sdm.SalesQty = newBuyQty;//原货数量扣减
                            // The clone is a deep copy so that the free line shares no objects
                            // with the paid line. It also gets a new id so the two rows stay
                            // distinct.
                            SalesDetailMaster newSdm = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(sdm);//赠靖数量加商品
                            newSdm.SalesQty = giftQty;
                            newSdm.id = Utils.GuidToStringID();
                            newSdm.Define4 = freeRemark;
                            CommonSales.GetFreeItem(newSdm, null, FreeGoodsType.手动操作);

                            newSdm.LineNo = UcSalesRowList.SalesItemList.Count + 1;
                            this.AddUCSalesRow(newSdm);
                        }
                        // Promotions are recalculated after both branches, because free lines
                        // change the totals that promotions depend on.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.ZengSong, true);//重算促销

                        // Operation type "6" logs the item, retail price, original quantity, gift
                        // quantity and line. The stored authorizer is then cleared so that the
                        // next logged operation does not reuse it.
                        DailyOperateLog.SaveOpeLog("6"
                        , $"商品:{sdm.ItemName}[{sdm.ItemCode}],零售价格:{sdm.RetailPrice},原数量:{orgiQty},赠送数量:{giftQty},行号:{sdm.LineNo}", null, BaseForm.strauthorizer);//添加操作记录表
                        BaseForm.strauthorizer = string.Empty;
                    }
                }
            }
            // This overlay call runs after the dialog whatever its result, including a cancel, but
            // not after any of the early returns above.
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(sdm, "7");
            this.txtKeyword.Focus();
        }
    }
}
