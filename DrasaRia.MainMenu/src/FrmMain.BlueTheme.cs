/*
 * Handles part of the main sales window: it applies a blue skin, draws the centre panel's border,
 * opens the shop-order screen, plays a notification sound and handles the "give away" (赠送) button
 * for the selected sale line. SetBlue sets colours and background images on the header, panels,
 * function buttons and category navigation buttons. It also writes the skin value "3" to the INI
 * file and to two in-memory settings. pCenterMenu_Paint checks for that same value before drawing
 * its border, so the two stay tied to it. The give handler reads the row selected in
 * ucSalesRowList1, runs several checks, then either marks the whole line free or splits it into a
 * paid row and a new free row, and finally reprices the whole ticket for promotions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DrasaRia;
using DrasaRia.API;
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.Report;
using DrasaRia.ResultModel;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain  
    {
        #region 蓝色主题
        /// <summary>
        /// Restyles the already-built form controls for the blue skin and records the choice. It
        /// only sets appearance properties and configuration values, so calling it again gives the
        /// same result.
        /// </summary>
        private void SetBlue()
        {
            // The background image is cleared so that the white BackColor set next is what shows
            // behind the controls.
            this.BackgroundImage = null;
            this.BackColor = Color.White;
            pHeader.BackColor = BlueHeadBackColor;
            pCenterMenu.BackColor = Color.White;
            ucCustomer1.BackColor = Color.Transparent;
            this.txtKeyword.BackColor =BlueBottomBackColor;
            panelBottom.BackColor = BlueBottomBackColor;
            tRightMenu.BackColor = Color.White;
            tRightTopMeun.BackColor = BlueCateBackColor;
            tRightSecondMeun.BackColor = BlueCateBackColor;

            // The row-selection handler runs again with null sender and args, and only when the
            // shop sales total is above zero, so that handler must accept nulls. An empty ticket
            // (total 0) skips it.
            if (ucSalesRowList1.ShopTTLSalesAmt > 0)
            {
                SalesRowListSelected(null, null);
            }

            // The skin code is stored in three places: the POS section of the INI file,
            // SysINIData.SkinBD and CommonAPI.Pifu. Code that tests the skin, such as the paint
            // handler below that compares Skin with 3, relies on this value, so all three must
            // change together.
            DrasaRia.Common.INIFile.GetInstance().IniWriteValue("POS", Common.INIType.Skin, "3");
            SysConfig.GetInstance().SysINIData.SkinBD = "3";
            CommonAPI.Pifu = "3";
            picPrint.Image = ResourceMain.new_print;
            Image _mbg = ResourceMain.main_pcenter;
            pCenterMenu.BackgroundImage = _mbg;
            pCenterMenu.BackgroundImageLayout = ImageLayout.Stretch;

            Image jp = ResourceMain.jp_blue;
            this.btnKeyboard.BackColor = Color.Transparent;
            this.btnKeyboard.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnKeyboard.BackgroundImage = jp;

            picSKUbg.BackgroundImageLayout = ImageLayout.Stretch;
            picSKUbg.Text = string.Empty;
            picSKUbg.BackgroundImage = ResourceMain.blueTxtBg;

            this.ucCustomer1.BackgroundImageLayout = ImageLayout.Stretch;
            this.ucCustomer1.Text = string.Empty;
            this.ucCustomer1.BackgroundImage = ResourceMain.main_huiyuan1;

            // Two shared button backgrounds: _sda_x is used by the quantity plus and minus
            // buttons, and _sda by the other sales function buttons. Each button also gets
            // BorderSize 0 and transparent hover and press colours, so only the image shows when
            // the pointer is over it or pressing it.
            Image _sda = ResourceMain.main_ls;
            Image _sda_x = ResourceMain.main_ls_x;
            //数量+
            this.btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAddQty.FlatAppearance.BorderSize = 0;
            this.btnAddQty.BackgroundImage = _sda_x;
            this.btnAddQty.ForeColor = System.Drawing.Color.White;
            this.btnAddQty.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAddQty.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //改价。
            this.btnChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnChangePrice.FlatAppearance.BorderSize = 0;
            this.btnChangePrice.BackgroundImage = _sda;
            this.btnChangePrice.ForeColor = System.Drawing.Color.White;
            this.btnChangePrice.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnChangePrice.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //改数量。
            this.btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnChangeQty.FlatAppearance.BorderSize = 0;
            this.btnChangeQty.BackgroundImage = _sda;
            this.btnChangeQty.ForeColor = System.Drawing.Color.White;
            this.btnChangeQty.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnChangeQty.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //会员
            this.btnCustomer.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCustomer.FlatAppearance.BorderSize = 0;
            this.btnCustomer.BackgroundImage = _sda;
            this.btnCustomer.ForeColor = System.Drawing.Color.White;
            this.btnCustomer.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnCustomer.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //订货
            this.btnShopOrder.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnShopOrder.FlatAppearance.BorderSize = 0;
            this.btnShopOrder.BackgroundImage = _sda;
            this.btnShopOrder.ForeColor = System.Drawing.Color.White;
            this.btnShopOrder.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnShopOrder.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //删除
            this.btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.BackgroundImage = _sda;
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDelete.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //整单折扣
            this.btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDiscount.FlatAppearance.BorderSize = 0;
            this.btnDiscount.BackgroundImage = _sda;
            this.btnDiscount.ForeColor = System.Drawing.Color.White;
            this.btnDiscount.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnDiscount.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //后台管理
            this.btnManageSys.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnManageSys.FlatAppearance.BorderSize = 0;
            this.btnManageSys.BackgroundImage = _sda;
            this.btnManageSys.ForeColor = System.Drawing.Color.White;
            this.btnManageSys.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnManageSys.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //数量-
            this.btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnReduceQty.FlatAppearance.BorderSize = 0;
            this.btnReduceQty.BackgroundImage = _sda_x;
            this.btnReduceQty.ForeColor = System.Drawing.Color.White;
            this.btnReduceQty.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnReduceQty.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //其他
            this.btnOther.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOther.FlatAppearance.BorderSize = 0;
            this.btnOther.BackgroundImage = _sda;
            this.btnOther.ForeColor = System.Drawing.Color.White;
            this.btnOther.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOther.FlatAppearance.MouseOverBackColor = Color.Transparent;
            this.btnShopOrder.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnShopOrder.FlatAppearance.BorderSize = 0;
            this.btnShopOrder.BackgroundImage = _sda;
            this.btnShopOrder.ForeColor = System.Drawing.Color.White;
            this.btnShopOrder.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnShopOrder.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //退货
            this.btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnReturn.FlatAppearance.BorderSize = 0;
            this.btnReturn.BackgroundImage = _sda;
            this.btnReturn.ForeColor = System.Drawing.Color.White;
            this.btnReturn.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnReturn.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //交接班
            this.btnHandover.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnHandover.FlatAppearance.BorderSize = 0;
            this.btnHandover.BackgroundImage = _sda;
            this.btnHandover.ForeColor = System.Drawing.Color.White;
            this.btnHandover.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnHandover.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //赠送
            this.btnZengsong.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnZengsong.FlatAppearance.BorderSize = 0;
            this.btnZengsong.BackgroundImage = _sda;
            this.btnZengsong.ForeColor = System.Drawing.Color.White;
            this.btnZengsong.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnZengsong.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //称重商品
            this.BtnAddWeight.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnAddWeight.FlatAppearance.BorderSize = 0;
            this.BtnAddWeight.BackgroundImage = _sda;
            this.BtnAddWeight.ForeColor = System.Drawing.Color.White;
            this.BtnAddWeight.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.BtnAddWeight.FlatAppearance.MouseOverBackColor = Color.Transparent;

            // The category navigation buttons use flat style with a 1-pixel border in the blue
            // category border colour on the blue category background, instead of an image.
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
            // Only the previous and next category buttons are docked to fill their container. The
            // left and right buttons keep their own layout.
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


            // The quick-function buttons (search, no-code item, orders, coupons, custom price and
            // so on) all share one stretched blue button image with white text.
            Image _fastBtn = ResourceMain.blueBtnBg;
            //查询
            this.btnSearchKey.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSearchKey.FlatAppearance.BorderSize = 0;
            this.btnSearchKey.BackgroundImage = _fastBtn;
            this.btnSearchKey.ForeColor = System.Drawing.Color.White;
            this.btnSearchKey.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnSearchKey.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //无码
            this.btnNoCode.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnNoCode.FlatAppearance.BorderSize = 0;
            this.btnNoCode.BackgroundImage = _fastBtn;
            this.btnNoCode.ForeColor = System.Drawing.Color.White;
            this.btnNoCode.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnNoCode.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //商超订单
            this.BtnBusinessOrder.BackgroundImageLayout = ImageLayout.Stretch;
            this.BtnBusinessOrder.FlatAppearance.BorderSize = 0;
            this.BtnBusinessOrder.BackgroundImage = _fastBtn;
            this.BtnBusinessOrder.ForeColor = System.Drawing.Color.White;
            this.BtnBusinessOrder.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.BtnBusinessOrder.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //卡券
            this.btnCoupon.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCoupon.FlatAppearance.BorderSize = 0;
            this.btnCoupon.BackgroundImage = _fastBtn;
            this.btnCoupon.ForeColor = System.Drawing.Color.White;
            this.btnCoupon.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnCoupon.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //自定义改价
            this.btnModifyPricel.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnModifyPricel.FlatAppearance.BorderSize = 0;
            this.btnModifyPricel.BackgroundImage = _fastBtn;
            this.btnModifyPricel.ForeColor = System.Drawing.Color.White;
            this.btnModifyPricel.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnModifyPricel.FlatAppearance.MouseOverBackColor = Color.Transparent;

            this.btnAddItem.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAddItem.FlatAppearance.BorderSize = 0;
            this.btnAddItem.BackgroundImage = _fastBtn;
            this.btnAddItem.ForeColor = System.Drawing.Color.White;
            this.btnAddItem.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnAddItem.FlatAppearance.MouseOverBackColor = Color.Transparent;

            this.btnOpenReprintSalesdoc.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnOpenReprintSalesdoc.FlatAppearance.BorderSize = 0;
            this.btnOpenReprintSalesdoc.BackgroundImage = _fastBtn;
            this.btnOpenReprintSalesdoc.ForeColor = System.Drawing.Color.White;
            this.btnOpenReprintSalesdoc.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnOpenReprintSalesdoc.FlatAppearance.MouseOverBackColor = Color.Transparent;
            //学习模式
            this.btnStudyMode.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnStudyMode.FlatAppearance.BorderSize = 0;
            this.btnStudyMode.BackgroundImage = _fastBtn;
            this.btnStudyMode.ForeColor = System.Drawing.Color.White;
            this.btnStudyMode.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnStudyMode.FlatAppearance.MouseOverBackColor = Color.Transparent;

            this.btnActive.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnActive.FlatAppearance.BorderSize = 0;
            this.btnActive.BackgroundImage = _fastBtn;
            this.btnActive.ForeColor = System.Drawing.Color.White;
            this.btnActive.FlatAppearance.MouseDownBackColor = Color.Transparent;
            this.btnActive.FlatAppearance.MouseOverBackColor = Color.Transparent;
            // picItemOrder takes the header colour so it matches pHeader.
            this.picItemOrder.BackColor = BlueHeadBackColor; 
        }
        #endregion

        /// <summary>
        /// 滑动框面板
        /// </summary>
        private void pCenterMenu_Paint(object sender, PaintEventArgs e)
        {
            // Any exception during painting is caught and ignored, so it does not leave the paint
            // handler.
            try
            {
                // The border is drawn only for skin 3, the value SetBlue writes. Other skins draw
                // nothing extra here.
                if (SysConfig.GetInstance().Skin == 3)
                {
                    // The width is 1 only for the left edge; top, right and bottom have width 0,
                    // so a single grey line is drawn on the left. The rectangle is the form's
                    // ClientRectangle, not the panel's own bounds.
                    ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
     ColorTranslator.FromHtml("#cbcbcb"), 1, ButtonBorderStyle.Solid,//左边
     ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,//上边
     ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid,//右边
    ColorTranslator.FromHtml("#bbbbbb"), 0, ButtonBorderStyle.Solid);//底边
                }
               
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 订货
        /// </summary>
        private void btnShopOrder_Click(object sender, EventArgs e)
        {
            // The keyword popup is hidden first so it does not stay over the modal order screen.
            HiddenFrmKeyword();
            // The button voice prompt plays only when the INI flag is exactly the string "1".
            if ((SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice) == "1")
            {
                DrasaRia.Common.Voice.ShopOrderVoice();
            }
            // The shop-order form is shown modally and maximised. The using block disposes it once
            // ShowDialog returns.
            using (FrmShopOrder frm = new FrmShopOrder())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Location = new Point(0, 0);
                frm.WindowState = FormWindowState.Maximized;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
            }
            // Focus goes back to the keyword box so that later typing lands there.
            txtKeyword.Focus();
        }
        /// <summary>
        /// 微名普语音播放
        /// </summary>
        public void Voice()
        {
            try
            {
                // The path comes from the configured wmVopath, or from a bundled mp3 under
                // icon/Audio when that setting is an empty string.
                string path = "";


                if (SysConfig.GetInstance().wmVopath == "")
                {
                    path = DrasaRia.Common.Utils.GetFilePath(@"icon/Audio/apple.mp3");
                }
                else {  
                     path = SysConfig.GetInstance().wmVopath;   
                }

                // The play count is the configured WMVoicePlayNum plus one. For example, a setting
                // of "2" gives 3 plays, and a setting of -1 gives 0, which takes the single-play
                // branch.
                int cishu = DataParse.GetInt(SysConfig.GetInstance().SysINIData.WMVoicePlayNum) + 1;

                // In this branch the sound is started once and the method returns without waiting.
                if (cishu <= 0)
                {
                    if (path != null && !String.IsNullOrEmpty(path.ToString()))
                    {
                        // The sequence "close all" then "open … alias song" then "play song"
                        // closes every MCI device this process has open, so the alias "song" can
                        // be reused without clashing with an earlier open. The path is wrapped in
                        // quotes so paths with spaces parse.
                        mciSendString("close all", null, 0, 0);
                        mciSendString("open \"" + path + "\" alias song", null, 0, 0);
                        mciSendString("play song", null, 0, 0);
                    }
                }
                else {
                    // Each pass restarts the sound from the beginning, then waits.
                    for (int i = 0; i < cishu; i++)
                    {
                        // A pass plays only while the voiceStatus field is false.
                        if (!voiceStatus)
                        {
                            if (path != null && !String.IsNullOrEmpty(path.ToString()))
                            {
                                mciSendString("close all", null, 0, 0);
                                mciSendString("open \"" + path + "\" alias song", null, 0, 0);
                                mciSendString("play song", null, 0, 0);
                                voiceStatus = false;
                                // The calling thread blocks for 4 seconds after each play. With a
                                // count of 3 the method holds the caller for about 12 seconds, and
                                // if that is the UI thread the window does not respond during that
                                // time.
                                System.Threading.Thread.Sleep(4000);
                            }
                           
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, with the prefix "Voice()-". The caller never sees an
                // exception.
                TLog.Log.SaveLogByError("Voice()-" + ex.Message);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {

            // On each tick the label is refreshed from the shared wmCount value, so it lags by up
            // to one timer interval.
            lblWMCount.Text = SysConfig.GetInstance().wmCount.ToString();
        }
       

        /// <summary>
        /// 赠送
        /// </summary>
        private void btnZengsong_Click(object sender, EventArgs e)
        {
            // Hides the keyword popup and returns focus before any of the checks below. Several of
            // them return early without showing anything.
            HiddenFrmKeyword();
            this.txtKeyword.Focus();
            if ((SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice) == "1")
            {
                DrasaRia.Common.Voice.ZengsongVoice();
            }
            // Giving items away is blocked in return mode (SalesMode false), with a message.
            if (!SalesMode)
            {
                DrasaRiaMessageBox.ShowMsg("退货模式,无法赠送", "赠送");
                return;
            }

            // The selected row in the sales list is the target. With no row selected, or a row
            // that has no sales item, the handler quietly does nothing.
            CurrentUCSalesRow = ucSalesRowList1.CurrentUCSales;
            if (CurrentUCSalesRow == null)
            {
                return;
            }
            SalesDetailMaster sdmaster = CurrentUCSalesRow.salesItem;
            if (sdmaster == null)
            {
                return;
            }
            // The permission check is skipped when StaffCode is empty or "1001". Otherwise the
            // logged-in staff member's MainGive flag is tried first, then GetStaffRule. If both
            // fail, the handler returns without giving the item.
            if (!string.IsNullOrEmpty(StaffCode) && StaffCode != "1001" && !SysConfig.GetInstance().G_LoginStaff.MainGive && !GetStaffRule(BaseForm.Authorize.MainGive, StaffCode))
            {
                this.txtKeyword.Focus();
                return;
            }

            // Lines that are time-limited promotion items cannot be given away; the user sees a
            // message.
            if (sdmaster.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                this.txtKeyword.Focus();
                return;
            }

            // A line already marked free returns silently, so giving the same line twice has no
            // effect.
            if (sdmaster.FreeGoods)
            {
                return;
            }
            // The item master must have IsFree equal to "1". Any other value blocks the give with
            // a message. Only the first record returned is checked.
            List<ItemMaster> item = ItemBLL.getInstance().GetItems(sdmaster.ItemId);
            if (item[0] != null && item[0].IsFree != "1")
            {
                DrasaRiaMessageBox.ShowMsg("此商品不允许赠送", "赠送");
                return;
            }

            // The quantity dialog starts at the line's current SalesQty. If it is not confirmed
            // with Yes, the row is left unchanged, but the label-printer overlay call after this
            // using block still runs for the line.
            using (FrmZengSongBoard frm = new FrmZengSongBoard("请输入赠送数量", sdmaster.SalesQty))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.Yes)
                {
                    // The original quantity is captured before any change because it is needed
                    // later both to compare with the given quantity and for the operation log.
                    decimal totalQty = sdmaster.SalesQty;
                    decimal giveqty;
                    freeRemark = "";
                    #region 零售模式
                    // The split and free-marking below run only in retail mode. The log entry and
                    // the clearing of the authorizer happen inside this block too.
                    if (BaseForm.SalesMode)
                    {
                        #region 获取赠送价格
                        if (sdmaster.IsLimitItem)
                        {
                            sdmaster.Define3 = "";
                        }

                        sdmaster.IsLimitItem = false;


                        // ReturnValue is the quantity to give away, and ReturnRemark is an
                        // optional note. An empty note is replaced by a default that records the
                        // cashier's staff code and "manual give".
                        giveqty = frm.ReturnValue;
                        freeRemark = frm.ReturnRemark;
                        if (string.IsNullOrEmpty(freeRemark))
                        {
                            freeRemark = string.Format("收银员:{0} 手动赠送", StaffCode);
                        }
                        // If the full quantity is given, the existing line itself is marked free
                        // and stays in place, with the remark in Define4.
                        if (totalQty == giveqty)//全部赠送
                        {
                            sdmaster.Define4 = freeRemark;
                            CommonSales.GetFreeItem(sdmaster, null, FreeGoodsType.DealCurrentItem);
                        }
                        else//赠送部分
                        {

                            // Partial give, for example 5 on the line with 2 given away: the
                            // original line drops to 3 and its batch is recalculated, and a copy
                            // with quantity 2 becomes the free line.
                            decimal dif = totalQty - giveqty;
                            sdmaster.SalesQty = dif;
                            CommonSales.GetBatch(sdmaster);
                            // A deep clone is used so the free line does not share nested objects
                            // with the paid line. It also gets a new id so the two rows stay
                            // distinct.
                            SalesDetailMaster NewMaster = ObjClone<SalesDetailMaster>.DeepClone(sdmaster);
                            NewMaster.SalesQty = giveqty;
                            NewMaster.id = Utils.GuidToStringID();
                            NewMaster.Define4 = freeRemark;
                            CommonSales.GetFreeItem(NewMaster, null, FreeGoodsType.DealCurrentItem);
                            // The new free row gets the next line number after the current list
                            // count and is added to the visible sales list.
                            NewMaster.LineNo = ucSalesRowList1.SalesItemList.Count + 1;
                            AddUCSalesRow(NewMaster, true, true, false);
                        }
                        // All lines are then repriced for promotions, passing the selected
                        // customer and the Give operation type, because a quantity change or a new
                        // free line can change which promotions apply.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.Give, true);
                        // Operation type "6" is logged with the item, retail price, original
                        // quantity, given quantity and line number, plus the recorded authorizer.
                        // After logging, BaseForm.strauthorizer is cleared so that authorizer is
                        // not attached to a later operation.
                        DailyOperateLog.SaveOpeLog("6", string.Format("商品:{0}[{1}],零售价格:{2},原数量:{3},赠送数量:{4},行号:{5}",
                            sdmaster.ItemName,
                            sdmaster.ItemCode,
                            sdmaster.RetailPrice,
                            totalQty,
                            giveqty, sdmaster.LineNo), null, BaseForm.strauthorizer);

                        //授权人
                        BaseForm.strauthorizer = string.Empty;
                        #endregion
                    }
                    #endregion
                }
            }

            //添加条码机
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(sdmaster, "7");//打印

            // Focus returns to the keyword box on this path too, after the label-printer overlay
            // call for the line.
            this.txtKeyword.Focus();
        }

    }
}
