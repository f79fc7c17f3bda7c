/*
 * Handles several main-window actions that share the SysConfig singleton. The cloud link either
 * opens a browser on a cloud login URL, when the store already has a system code, or takes a main
 * POS client through cloud registration and then uploads member data in rounds the user confirms.
 * The closing handlers close the data socket and call CommonFormSet.CloseSoft. The no-code button
 * turns dialog input into a one-off sale line built on a stored item. The remaining handlers swap
 * button background images and colours on hover, according to the configured Skin value (2, 3, or
 * any other).
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TextBoxWatermark;
using DrasaRia.TLog;
using DrasaRia.SysManage.BLL;
using DrasaRia.StockManage;
using DrasaRia.API;
using FrmHelper;
using DrasaRia.ItemManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage;
using System.Diagnostics;
using System.IO.Ports;
using System.Media;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 功能：主窗体管理类
    /// </summary>
    public partial class FrmScMainExt : BaseForm
    {
        #region 云加工  来自 FrmMain

        /// <summary>
        /// 在线下单 未加工商品
        /// </summary>
        private void LinkYunPOS_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both checks must pass for the store to count as already registered; a store record
            // whose system code is null falls through to the registration branch below.
            if (SysConfig.GetInstance().G_StoreInfo != null
                && !SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // The login URL comes from CommonLoginYun; the argument "1" is passed as it
                // stands.
                string url = CommonLoginYun.LoginCloudByGoogle("1");
                // When a default browser path is found, that executable is started with the URL as
                // its only argument; otherwise the URL itself is started.
                var whichBrowser = Utils.GetDefaultWebBrowser();
                if (!string.IsNullOrEmpty(whichBrowser))
                {
                    System.Diagnostics.Process process = new System.Diagnostics.Process();
                    process.StartInfo.FileName = whichBrowser;
                    process.StartInfo.Arguments = url; //跳转 到云加工端
                    process.Start();
                }
                else
                {
                    // Starting a bare URL relies on shell execution to find the program associated
                    // with it.
                    System.Diagnostics.Process.Start(url);
                }
            }
            else
            {
                // Registration is refused on a client where MainPOSClient is false, and the method
                // returns before focus goes back to txtKeyword.
                if (!SysConfig.GetInstance().MainPOSClient)
                {
                    DrasaRiaMessageBox.ShowMsg("副机不允许注册");
                    return;
                }
                // The user must confirm the fee warning; choosing No leaves without logging or
                // registering anything.
                if (DrasaRiaMessageBox.ShowConfirmMsg("注册云账户将收费，试用期1个月\r\n" +
                    "试用期到期后不缴费，软件将无法使用云端功能", "注册提醒") == DialogResult.No)
                {
                    return;
                }
                // The consent is logged only after Yes, so the log entry precedes every
                // registration attempt.
                Log.SaveLogByBusiness("用户已经同意注册云账号，到期后缴费，试用期到期后不缴费，软件将无法使用云端功能");
                CommonRegYun commReg = new CommonRegYun(this);
                // IsLocalUpCloud is set before RegYun runs and cleared only after the member
                // upload below has finished.
                commReg.IsLocalUpCloud = true;
                if (commReg.RegYun())
                {
                    // Store info is reloaded from the local store record after registration, and
                    // the same null and system code checks decide whether the upload runs; if
                    // RegYun returns false or the code is still missing, nothing is uploaded.
                    SysConfig.GetInstance().G_StoreInfo = StoreBLL.GetInstance().GetSysStore();
                    if (SysConfig.GetInstance().G_StoreInfo != null &&
                    !SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        // These table names are passed unchanged to every UploadCustData round in
                        // the loop below.
                        List<string> lsTab = new List<string>();
                        lsTab.Add("POS_Customer"); //会员
                        lsTab.Add("POS_CustGrade");//会员等级
                        lsTab.Add("POS_POSClient");
                        // Member and grade data are sent once, before the repeated upload rounds
                        // start.
                        DataSwap.GetInstance().UpCustomerAndGrade();
                        // Uploading repeats until GetCustByIsUpload returns false, so each
                        // UploadCustData pass only needs to send part of the pending member rows.
                        // While members remain, the user is asked each round whether to go on.
                        do
                        {
                            DataSwap.GetInstance().UploadCustData(lsTab);
                        }
                        while (DataSwap.GetInstance().GetCustByIsUpload() && DrasaRiaMessageBox.ShowConfirmMsg("仍有会员未上传，是否继续上传？", "提示", null) == DialogResult.Yes);
                        // Reached only once no members are pending or the user answers No; if the
                        // registration or code checks fail, the flag stays set.
                        commReg.IsLocalUpCloud = false;
                    }
                }
            }
            // Runs on every path except the secondary-client and declined-confirmation returns.
            txtKeyword.Focus();
        }

        /// <summary>
        /// When offline the handler returns at once, so neither the socket close nor CloseSoft
        /// happens here; FrmMain_FormClosed still calls CloseSoft afterwards.
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!SysConfig.IsNetworkOnline)
            {
                return;
            }
            // Cleanup here needs a store record with a non-empty system code as well as a network
            // connection.
            if (SysConfig.GetInstance().G_StoreInfo != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) && SysConfig.IsNetworkOnline)
            {
                // Any exception thrown by the socket close or CloseSoft is caught and ignored, so
                // the form goes on closing.
                try
                {
                    // comDataDown may never have been created, so it is checked before its socket
                    // is closed.
                    if (this.comDataDown != null)
                    {
                        this.comDataDown.CloseScoket();
                    }
                    CommonFormSet.CloseSoft();
                }
                catch (Exception ex)
                {
                }
            }
        }
        /// <summary>
        /// Calls CloseSoft after the form has closed, whatever the network state; on the online
        /// path with a store code, CloseSoft therefore runs twice, once from FormClosing and once
        /// here.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            CommonFormSet.CloseSoft();
        }
        /// <summary>
        /// 无码商品
        /// </summary>
        private void btnNoCode_Click(object sender, EventArgs e)
        {
            // The keyword panel is hidden before any check, so it is gone even when the sale is
            // refused.
            HiddenFrmKeyword();
            // Only staff whose code is not "1001" are subject to the permission check below.
            if (this.StaffCode != "1001")
            {
                // When RightOfCollectingSilver is true for the logged-in staff, the no-code sale
                // is refused, the dialog never opens and focus is not restored.
                if (SysConfig.GetInstance().G_LoginStaff.RightOfCollectingSilver)
                {
                    DrasaRiaMessageBox.ShowMsg("禁止无码收银!");
                    return;
                }
            }
            // The voice cue plays only when the INI flag is exactly the string "1".
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                DrasaRia.Common.Voice.NoCodeItmeVoice();//无码商品加入 //嗯滴一声
            }
            // The dialog is modal, and the using block disposes it once its results have been
            // read.
            using (FrmNoCodeItems frm = new FrmNoCodeItems(false))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                // Any close other than OK adds no line.
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    decimal itemPrice = frm.ItemPrices;
                    string itemName = frm.ReturnConten;
                    decimal itemQtys = frm.ItemQtys;
                    // Every no-code sale reuses the stored item found by keyword "999999999"; its
                    // fields are overwritten in memory with the dialog values before it is
                    // scanned.
                    ItemMaster itemMast = ItemBLL.getInstance().GetModelByKeyword("999999999");
                    if (itemMast != null)
                    {
                        // Retail, VIP and wholesale prices all receive the entered price, so none
                        // keeps the stored item's value. For example, price 5.50, quantity 2 and
                        // name "Apple" give RetailPrice = VipPrice1 = WholePrice1 = 5.50, ItemName
                        // "Apple" and CodeSalesQty 2 before ScanSKU adds the line.
                        itemMast.RetailPrice = itemPrice;
                        itemMast.VipPrice1 = itemPrice;
                        itemMast.WholePrice1 = itemPrice;
                        itemMast.ItemName = itemName;
                        // CodeSalesQty carries the quantity from the dialog into ScanSKU.
                        itemMast.CodeSalesQty = itemQtys;
                        //无码销售 条码为 999999999
                        ScanSKU(itemMast);
                    }
                    else
                        DrasaRiaMessageBox.ShowMsg("无码商品未找到.");
                }
            }
            // Focus returns to txtKeyword whether the dialog was confirmed or cancelled and
            // whether or not the item was found.
            txtKeyword.Focus();
        }
        #endregion
        #region 收银操作界面 Bug (Tab页方式)

        /// <summary>
        /// Hover swaps in the checked image; the back colour is the same orange on hover and on
        /// leave, so only the image changes.
        /// </summary>
        private void btnPay_MouseMove(object sender, MouseEventArgs e)
        {
            Image image = ResourceMain.main_sy_check;
            this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPay.BackgroundImage = image;
            this.btnPay.BackColor = ColorTranslator.FromHtml("#EF8232");
        }

        /// <summary>
        /// Restores the normal pay image when the pointer leaves; unlike the other buttons, this
        /// one has no skin switch.
        /// </summary>
        private void btnPay_MouseLeave(object sender, EventArgs e)
        {
            Image image = ResourceMain.main_sy;
            this.btnPay.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnPay.BackgroundImage = image;
            this.btnPay.BackColor = ColorTranslator.FromHtml("#EF8232");
        }

        #endregion

        #region 改变皮肤

        /// <summary>
        /// Skin 2 and the default skin set a hover image plus a solid back colour; skin 3 sets only
        /// the image and black text and leaves BackColor as it was.
        /// </summary>
        private void btnAddQty_MouseMove(object sender, MouseEventArgs e)
        {
            // Skin is read from the singleton on every mouse move, so a skin change takes effect
            // on the next event without any handler being rewired.
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.btnReduceQty.BackColor = Color.Transparent;
                Image image = ResourceMain.main_button_cizuan_check_old;
                this.btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
                // A border size of 0 keeps the flat-style border from drawing around the stretched
                // image.
                this.btnAddQty.FlatAppearance.BorderSize = 0;
                this.btnAddQty.BackgroundImage = image;
                this.btnAddQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                // The back colour is painted beneath the background image, so it shows only where
                // the stretched image is transparent.
                this.btnAddQty.BackColor = ColorTranslator.FromHtml("#713D25");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                Image image = ResourceMain.main_blue_check_old;
                this.btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnAddQty.FlatAppearance.BorderSize = 0;
                this.btnAddQty.BackgroundImage = image;
                this.btnAddQty.ForeColor = Color.Black;
            }
            else
            {
                Image image = ResourceMain.mainnew_button_check_old;
                this.btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnAddQty.FlatAppearance.BorderSize = 0;
                this.btnAddQty.BackgroundImage = image;
                this.btnAddQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                this.btnAddQty.BackColor = ColorTranslator.FromHtml("#3F7540");
            }
        }

        /// <summary>
        /// Leaving sets BackColor to Transparent in every skin and swaps back to the non-check
        /// "_old" image for that skin.
        /// </summary>
        private void btnAddQty_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.btnAddQty.BackColor = Color.Transparent;
                Image image = ResourceMain.main_button_cizuan_old;
                this.btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnAddQty.FlatAppearance.BorderSize = 0;
                this.btnAddQty.BackgroundImage = image;
                this.btnAddQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                this.btnAddQty.BackColor = Color.Transparent;
                Image image = ResourceMain.main_blue_old;
                this.btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnAddQty.FlatAppearance.BorderSize = 0;
                this.btnAddQty.BackgroundImage = image;
                this.btnAddQty.ForeColor = Color.Black;
            }
            else
            {
                this.btnAddQty.BackColor = Color.Transparent;
                Image image = ResourceMain.mainnew_button_old;
                this.btnAddQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnAddQty.FlatAppearance.BorderSize = 0;
                this.btnAddQty.BackgroundImage = image;
                this.btnAddQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Uses the same per-skin images and colours as the add-quantity hover, applied to
        /// btnReduceQty.
        /// </summary>
        private void btnReduceQty_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.btnReduceQty.BackColor = Color.Transparent;
                Image image = ResourceMain.main_button_cizuan_check_old;
                this.btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnReduceQty.FlatAppearance.BorderSize = 0;
                this.btnReduceQty.BackgroundImage = image;
                this.btnReduceQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                this.btnReduceQty.BackColor = ColorTranslator.FromHtml("#713D25");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                // As with btnAddQty, skin 3 sets no back colour on hover, so the Transparent value
                // left by MouseLeave stays in place.
                Image image = ResourceMain.main_blue_check_old;
                this.btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnReduceQty.FlatAppearance.BorderSize = 0;
                this.btnReduceQty.BackgroundImage = image;
                this.btnReduceQty.ForeColor = Color.Black;
            }
            else
            {
                this.btnReduceQty.BackColor = Color.Transparent;
                Image image = ResourceMain.mainnew_button_check_old;
                this.btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnReduceQty.FlatAppearance.BorderSize = 0;
                this.btnReduceQty.BackgroundImage = image;
                this.btnReduceQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                this.btnReduceQty.BackColor = ColorTranslator.FromHtml("#3F7540");
            }
        }

        /// <summary>
        /// Applies the same per-skin restore as btnAddQty_MouseLeave.
        /// </summary>
        private void btnReduceQty_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.btnReduceQty.BackColor = Color.Transparent;
                Image image = ResourceMain.main_button_cizuan_old;
                this.btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnReduceQty.FlatAppearance.BorderSize = 0;
                this.btnReduceQty.BackgroundImage = image;
                this.btnReduceQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                this.btnReduceQty.BackColor = Color.Transparent;
                Image image = ResourceMain.main_blue_old;
                this.btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnReduceQty.FlatAppearance.BorderSize = 0;
                this.btnReduceQty.BackgroundImage = image;
                this.btnReduceQty.ForeColor = Color.Black;
            }
            else
            {
                this.btnReduceQty.BackColor = Color.Transparent;
                Image image = ResourceMain.mainnew_button_old;
                this.btnReduceQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnReduceQty.FlatAppearance.BorderSize = 0;
                this.btnReduceQty.BackgroundImage = image;
                this.btnReduceQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Unlike the two quantity buttons, delete uses the check images without the "_old" suffix,
        /// and skin 3 also sets BackColor to Transparent on hover.
        /// </summary>
        private void btnDelete_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.btnDelete.BackColor = Color.Transparent;
                Image image = ResourceMain.main_button_cizuan_check;
                this.btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnDelete.FlatAppearance.BorderSize = 0;
                this.btnDelete.BackgroundImage = image;
                this.btnDelete.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                // The Transparent value set at the top of this branch is replaced here by the skin
                // 2 hover colour.
                this.btnDelete.BackColor = ColorTranslator.FromHtml("#713D25");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                this.btnDelete.BackColor = Color.Transparent;
                Image image = ResourceMain.main_blue_check;
                this.btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnDelete.FlatAppearance.BorderSize = 0;
                this.btnDelete.BackgroundImage = image;
                this.btnDelete.ForeColor = Color.Black;
            }
            else
            {
                this.btnDelete.BackColor = Color.Transparent;
                Image image = ResourceMain.mainnew_button_check;
                this.btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnDelete.FlatAppearance.BorderSize = 0;
                this.btnDelete.BackgroundImage = image;
                this.btnDelete.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                this.btnDelete.BackColor = ColorTranslator.FromHtml("#3F7540");
            }
        }

        /// <summary>
        /// In skin 3 the leave image is main_blueTuch rather than main_blue_old; the
        /// change-quantity and change-price buttons share it.
        /// </summary>
        private void btnDelete_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.btnDelete.BackColor = Color.Transparent;
                Image image = ResourceMain.main_button_cizuan;
                this.btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnDelete.FlatAppearance.BorderSize = 0;
                this.btnDelete.BackgroundImage = image;
                this.btnDelete.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                this.btnDelete.BackColor = Color.Transparent;
                Image image = ResourceMain.main_blueTuch;
                this.btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnDelete.FlatAppearance.BorderSize = 0;
                this.btnDelete.BackgroundImage = image;
                this.btnDelete.ForeColor = Color.Black;
            }
            else
            {
                this.btnDelete.BackColor = Color.Transparent;
                Image image = ResourceMain.mainnew_button;
                this.btnDelete.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnDelete.FlatAppearance.BorderSize = 0;
                this.btnDelete.BackgroundImage = image;
                this.btnDelete.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Follows the delete-button hover pattern, except that skin 3 leaves BackColor untouched.
        /// </summary>
        private void btnChangeQty_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.btnChangeQty.BackColor = Color.Transparent;
                Image image = ResourceMain.main_button_cizuan_check;
                this.btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangeQty.FlatAppearance.BorderSize = 0;
                this.btnChangeQty.BackgroundImage = image;
                this.btnChangeQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                this.btnChangeQty.BackColor = ColorTranslator.FromHtml("#713D25");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                Image image = ResourceMain.main_blue_check;
                this.btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangeQty.FlatAppearance.BorderSize = 0;
                this.btnChangeQty.BackgroundImage = image;
                this.btnChangeQty.ForeColor = Color.Black;
            }
            else
            {
                this.btnChangeQty.BackColor = Color.Transparent;
                Image image = ResourceMain.mainnew_button_check;
                this.btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangeQty.FlatAppearance.BorderSize = 0;
                this.btnChangeQty.BackgroundImage = image;
                this.btnChangeQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                this.btnChangeQty.BackColor = ColorTranslator.FromHtml("#3F7540");
            }
        }

        /// <summary>
        /// Restores each skin's normal image (main_button_cizuan, main_blueTuch or mainnew_button)
        /// with a Transparent back colour.
        /// </summary>
        private void btnChangeQty_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.btnChangeQty.BackColor = Color.Transparent;
                Image image = ResourceMain.main_button_cizuan;
                this.btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangeQty.FlatAppearance.BorderSize = 0;
                this.btnChangeQty.BackgroundImage = image;
                this.btnChangeQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                this.btnChangeQty.BackColor = Color.Transparent;
                Image image = ResourceMain.main_blueTuch;
                this.btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangeQty.FlatAppearance.BorderSize = 0;
                this.btnChangeQty.BackgroundImage = image;
                this.btnChangeQty.ForeColor = Color.Black;
            }
            else
            {
                this.btnChangeQty.BackColor = Color.Transparent;
                Image image = ResourceMain.mainnew_button;
                this.btnChangeQty.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangeQty.FlatAppearance.BorderSize = 0;
                this.btnChangeQty.BackgroundImage = image;
                this.btnChangeQty.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Uses the same images and colours as the btnChangeQty hover.
        /// </summary>
        private void btnChangePrice_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.btnChangePrice.BackColor = Color.Transparent;
                Image image = ResourceMain.main_button_cizuan_check;
                this.btnChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangePrice.FlatAppearance.BorderSize = 0;
                this.btnChangePrice.BackgroundImage = image;
                this.btnChangePrice.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                this.btnChangePrice.BackColor = ColorTranslator.FromHtml("#713D25");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                Image image = ResourceMain.main_blue_check;
                this.btnChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangePrice.FlatAppearance.BorderSize = 0;
                this.btnChangePrice.BackgroundImage = image;
                this.btnChangePrice.ForeColor = Color.Black;
            }
            else
            {
                this.btnChangePrice.BackColor = Color.Transparent;
                Image image = ResourceMain.mainnew_button_check;
                this.btnChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangePrice.FlatAppearance.BorderSize = 0;
                this.btnChangePrice.BackgroundImage = image;
                this.btnChangePrice.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                this.btnChangePrice.BackColor = ColorTranslator.FromHtml("#3F7540");
            }
        }

        /// <summary>
        /// Applies the same restore as btnChangeQty_MouseLeave.
        /// </summary>
        private void btnChangePrice_MouseLeave(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.btnChangePrice.BackColor = Color.Transparent;
                Image image = ResourceMain.main_button_cizuan;
                this.btnChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangePrice.FlatAppearance.BorderSize = 0;
                this.btnChangePrice.BackgroundImage = image;
                this.btnChangePrice.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                this.btnChangePrice.BackColor = Color.Transparent;
                Image image = ResourceMain.main_blueTuch;
                this.btnChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangePrice.FlatAppearance.BorderSize = 0;
                this.btnChangePrice.BackgroundImage = image;
                this.btnChangePrice.ForeColor = Color.Black;
            }
            else
            {
                this.btnChangePrice.BackColor = Color.Transparent;
                Image image = ResourceMain.mainnew_button;
                this.btnChangePrice.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnChangePrice.FlatAppearance.BorderSize = 0;
                this.btnChangePrice.BackgroundImage = image;
                this.btnChangePrice.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
            }
        }

        /// <summary>
        /// Hover styling matches btnChangePrice: skin 3 sets only the image and black text, while
        /// the other skins also set a solid back colour.
        /// </summary>
        private void btnDiscount_MouseMove(object sender, MouseEventArgs e)
        {
            if (SysConfig.GetInstance().Skin == 2)
            {
                this.btnDiscount.BackColor = Color.Transparent;
                Image image = ResourceMain.main_button_cizuan_check;
                this.btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnDiscount.FlatAppearance.BorderSize = 0;
                this.btnDiscount.BackgroundImage = image;
                this.btnDiscount.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                this.btnDiscount.BackColor = ColorTranslator.FromHtml("#713D25");
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                Image image = ResourceMain.main_blue_check;
                this.btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnDiscount.FlatAppearance.BorderSize = 0;
                this.btnDiscount.BackgroundImage = image;
                this.btnDiscount.ForeColor = Color.Black;
            }
            else
            {
                this.btnDiscount.BackColor = Color.Transparent;
                Image image = ResourceMain.mainnew_button_check;
                this.btnDiscount.BackgroundImageLayout = ImageLayout.Stretch;
                this.btnDiscount.FlatAppearance.BorderSize = 0;
                this.btnDiscount.BackgroundImage = image;
                this.btnDiscount.ForeColor = ColorTranslator.FromHtml("#fbfaf5");
                this.btnDiscount.BackColor = ColorTranslator.FromHtml("#3F7540");
            }
        }

        #endregion
    }
}
