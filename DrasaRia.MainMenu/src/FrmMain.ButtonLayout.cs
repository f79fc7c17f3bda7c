/*
 * Handles the sales screen's add-weight button and sets the layout, fonts and one setting toggle
 * of the main sales form. The add-weight handler re-weighs the selected weighed sales row, adds
 * the new weight to that row's quantity, and then reprices the basket through CommonSales. The
 * layout and font methods read screen width, the SysConfig singleton's INI data and
 * g_UISettingMaster, and set control sizes, positions, fonts and colors. The prepackaging-print
 * toggle shows its on or off state through picJoinShopPrint's image and saves the state both to
 * SysConfig and to the INI file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.ItemManage.BLL;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManageUI;
using DrasaRia.SysManageUI;
using DrasaRia.ReportUI;
using System.Media;
using DrasaRia.StockManageUI;
using DrasaRia.TControl;
using DrasaRia.ManageUI;
using Newtonsoft.Json;
using System.Data.SQLite;
using DrasaRia.ResultModel;

namespace DrasaRia.MainMenu
{
    public partial class FrmMain : BaseForm
    {
        /// <summary>
        /// Adds a freshly weighed amount to the selected row's quantity, for a weighed item that
        /// has no electronic barcode. If there is no scale list, no current row, or the item has
        /// another measure type, the click does nothing and shows no message.
        /// </summary>
        private void BtnAddWeightClick(object sender, EventArgs e)
        {
            #region 非称重商品加入称重
            if (CommonFormSet.GetInstance().LstWeight != null && CommonFormSet.GetInstance().LstWeight.Count > 0
                && CurrentUCSalesRow != null && CurrentUCSalesRow.salesItem != null
                && CurrentUCSalesRow.salesItem.FlagType == Common.MeasureFlagType.WEIGHBYWEIGH && !CurrentUCSalesRow.salesItem.ElecBar)
            {
                ItemMaster selectItem = null;
                #region 获取商品信息
                // The item cache is searched only when CacheSearchItem is on and the cache holds
                // entries, and the id is matched ignoring case.
                if (SysConfig.GetInstance().CacheSearchItem && SysConfig.GetInstance().G_LstItemCache != null && SysConfig.GetInstance().G_LstItemCache.Count > 0)
                {
                    selectItem = SysConfig.GetInstance().G_LstItemCache.FirstOrDefault(p => string.Compare(p.Id, CurrentUCSalesRow.salesItem.ItemId, true) == 0);
                }
                // On a cache miss, or with the cache off, the item master is loaded from SQLite
                // with a parameterized id filter and the first match is used.
                if (selectItem == null)
                {
                    string strwhere = " and id =@id ";
                    SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@id", CurrentUCSalesRow.salesItem.ItemId) };
                    List<ItemMaster> lst = ItemBLL.getInstance().GetModelList(strwhere, parameters);
                    if (lst != null && lst.Count > 0)
                    {
                        selectItem = lst[0];
                    }
                }
                // Without the item master the weighing window cannot be opened, so the user is
                // told to sync data and the handler stops before any quantity changes.
                if (selectItem == null)
                {
                    DrasaRiaMessageBox.ShowMsg("当前商品存在异常,请同步数据后再试!");
                    return;
                }
                #endregion
                // The weighing window gets the object returned by
                // Clone<SalesDetailMaster>.GetObject rather than the row's own item, and only its
                // SalesQty is read back afterwards.
                SalesDetailMaster salesItem = Clone<SalesDetailMaster>.GetObject(CurrentUCSalesRow.salesItem);
                // A false result from the weighing window stops the handler with a device-check
                // message, and the row keeps its old quantity.
                if (!CommonSales.OpenWinWeight(selectItem, salesItem, null, false, false))
                {
                    DrasaRiaMessageBox.ShowMsg("当前商品获取重量失败,请检查设备是否正常再试!");
                    return;
                }
                // A negative weight ends the handler silently, and zero passes through and adds
                // nothing. For example, a row at 1.250 weighed again at 0.800 becomes 2.050.
                decimal newQty = salesItem.SalesQty;
                if (newQty < 0)
                    return;
                // The matching entry in the sales list is found by row id, and its summed quantity
                // is copied onto the current row's item so both hold the same value.
                SalesDetailMaster listItem = ucSalesRowList1.SalesItemList.Find(p => p.id.Equals(CurrentUCSalesRow.salesItem.id));
                listItem.SalesQty += newQty;
                CurrentUCSalesRow.salesItem.SalesQty = listItem.SalesQty;
                // After the quantity changes, promotions are recalculated for the whole basket, as
                // for an ADD operation with the selected customer.
                CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.ADD, true);
            }
            #endregion
        }
        #region PrivateMethod
        /// <summary>
        /// 设置按钮和输入框的位置
        /// </summary>
        private void SetButtonLoction()
        {
            // Any exception is swallowed, so the layout may be left partly applied without any
            // message.
            try
            {
                // On screens up to 1024 px wide, the top-row buttons shrink to 36 px and each sits
                // 38 px right of the previous one at y=9. With btnSearchKey at x=100, btnNoCode
                // goes to 138, btnCoupon to 176, btnModifyPricel to 214, the reprint button to
                // 252, btnAddItem to 290 and picItemOrder to 328.
                if (Screen.PrimaryScreen.Bounds.Width <= 1024)
                {//分辨率是1024
                    this.btnSearchKey.Width = 36;
                    this.btnNoCode.Width = 36;
                    int loction = btnSearchKey.Location.X;
                    this.btnNoCode.Location = new Point(loction + 38, 9);
                    this.btnCoupon.Width = 36;
                    int loction1 = btnNoCode.Location.X;
                    this.btnCoupon.Location = new Point(loction1 + 38, 9);
                    this.btnModifyPricel.Width = 36;
                    int loction3 = btnCoupon.Location.X;
                    this.btnModifyPricel.Location = new Point(loction3 + 38, 9);
                    this.btnOpenReprintSalesdoc.Width = 36;
                    int loction4 = btnModifyPricel.Location.X;
                    // The reprint button shows only when OpenReprintSalesdoc is "1". When hidden,
                    // it takes btnModifyPricel's x, so btnAddItem moves up into its slot with no
                    // gap.
                    if (SysConfig.GetInstance().SysINIData.OpenReprintSalesdoc == "1")
                    {
                        this.btnOpenReprintSalesdoc.Visible = true;
                        this.btnOpenReprintSalesdoc.Location = new Point(loction4 + 38, 9);
                    }
                    else
                    {
                        this.btnOpenReprintSalesdoc.Visible = false;
                        this.btnOpenReprintSalesdoc.Location = new Point(loction4, 9);
                    }
                    this.btnAddItem.Width = 36;
                    int loction5 = btnOpenReprintSalesdoc.Location.X;
                    this.btnAddItem.Location = new Point(loction5 + 38, 9);
                    int loction6 = this.btnAddItem.Location.X;
                    this.picItemOrder.Location = new Point(loction6 + 38, 9);
                }
                else
                {
                    // On wider screens the widths are left alone and the step is 72 px. The
                    // reprint button is always placed one step after btnModifyPricel, and when it
                    // is hidden btnAddItem takes its x instead of the next step.
                    int loction4 = btnModifyPricel.Location.X;
                    this.btnOpenReprintSalesdoc.Location = new Point(loction4 + 72, 9);
                    int loction5 = btnOpenReprintSalesdoc.Location.X;
                    if (SysConfig.GetInstance().SysINIData.OpenReprintSalesdoc == "1")
                    {
                        this.btnOpenReprintSalesdoc.Visible = true;
                        this.btnAddItem.Location = new Point(loction5 + 72, 9);
                    }
                    else
                    {
                        this.btnOpenReprintSalesdoc.Visible = false;
                        this.btnAddItem.Location = new Point(loction5, 9);
                    }
                    int loction6 = this.btnAddItem.Location.X;
                    this.picItemOrder.Location = new Point(loction6 + 72, 9);
                }
            }
            catch { }
        }
        /// <summary>
        /// 设置按钮字体
        /// </summary>
        private void SetButtonFont()
        {
            // Any exception, for example from creating a Font, is swallowed, and styling stops at
            // the failing control.
            try
            {
                // Every font below uses the family name from the LSUIFontSet INI entry.
                string fontname = SysConfig.GetInstance().SysINITwoData.LSUIFontSet;
                #region BottomButton
                // Bottom and top-row action buttons all get bold text at the configured size, the
                // configured height and white text.
                this.btnDelete.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnDelete.Height = g_UISettingMaster.BtnHeight;
                this.btnDelete.ForeColor = Color.White;
                this.btnChangeQty.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnChangeQty.Height = g_UISettingMaster.BtnHeight;
                this.btnChangeQty.ForeColor = Color.White;
                this.btnChangePrice.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnChangePrice.Height = g_UISettingMaster.BtnHeight;
                this.btnChangePrice.ForeColor = Color.White;
                this.btnDiscount.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnDiscount.Height = g_UISettingMaster.BtnHeight;
                this.btnDiscount.ForeColor = Color.White;
                this.btnReturn.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnReturn.Height = g_UISettingMaster.BtnHeight;
                this.btnReturn.ForeColor = Color.White;
                this.btnHandover.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnHandover.Height = g_UISettingMaster.BtnHeight;
                this.btnHandover.ForeColor = Color.White;
                this.btnCustomer.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnCustomer.Height = g_UISettingMaster.BtnHeight;
                this.btnCustomer.ForeColor = Color.White;
                this.btnZengsong.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnZengsong.Height = g_UISettingMaster.BtnHeight;
                this.btnZengsong.ForeColor = Color.White;
                this.btnShopOrder.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnShopOrder.Height = g_UISettingMaster.BtnHeight;
                this.btnShopOrder.ForeColor = Color.White;
                this.btnOther.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnOther.Height = g_UISettingMaster.BtnHeight;
                this.btnOther.ForeColor = Color.White;
                this.btnManageSys.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnManageSys.Height = g_UISettingMaster.BtnHeight;
                this.btnManageSys.ForeColor = Color.White;
                this.BtnAddWeight.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.BtnAddWeight.Height = g_UISettingMaster.BtnHeight;
                this.BtnAddWeight.ForeColor = Color.White;
                this.btnAddQty.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnAddQty.Height = g_UISettingMaster.BtnHeight;
                this.btnAddQty.ForeColor = Color.White;
                this.btnReduceQty.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnReduceQty.Height = g_UISettingMaster.BtnHeight;
                this.btnReduceQty.ForeColor = Color.White;
                this.btnSearchKey.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnSearchKey.Height = g_UISettingMaster.BtnHeight;
                this.btnSearchKey.ForeColor = Color.White;
                this.btnNoCode.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnNoCode.Height = g_UISettingMaster.BtnHeight;
                this.btnNoCode.ForeColor = Color.White;
                this.btnCoupon.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnCoupon.Height = g_UISettingMaster.BtnHeight;
                this.btnCoupon.ForeColor = Color.White;
                this.btnModifyPricel.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnModifyPricel.Height = g_UISettingMaster.BtnHeight;
                this.btnModifyPricel.ForeColor = Color.White;
                this.btnOpenReprintSalesdoc.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnOpenReprintSalesdoc.Height = g_UISettingMaster.BtnHeight;
                this.btnOpenReprintSalesdoc.ForeColor = Color.White;
                this.btnAddItem.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnAddItem.Height = g_UISettingMaster.BtnHeight;
                this.btnAddItem.ForeColor = Color.White;
                #endregion
                #region 类别
                // The category paging arrows use a fixed 14 pt size instead of the configured
                // size, but keep the configured height.
                this.btnPreviousCat.Font = new Font(fontname, 14, FontStyle.Bold);
                this.btnPreviousCat.Height = g_UISettingMaster.BtnHeight;
                this.btnPreviousCat.ForeColor = Color.White;
                this.btnNextCat.Font = new Font(fontname, 14, FontStyle.Bold);
                this.btnNextCat.Height = g_UISettingMaster.BtnHeight;
                this.btnNextCat.ForeColor = Color.White;
                #endregion
                #region top行
                this.btnAddItem.Font = new Font(fontname, g_UISettingMaster.BtnFontSize, FontStyle.Bold);
                this.btnAddItem.Height = g_UISettingMaster.BtnHeight;
                this.btnAddItem.ForeColor = Color.White;
                #endregion
                #region 底行
                // Status-bar labels use white 9 pt text, while the page, cancel and suspend
                // buttons use black 9 pt text.
                lblVersionTilte.Font = new Font(fontname, 9, FontStyle.Bold);
                lblVersionTilte.ForeColor = Color.White;
                lblVersionTiltess.Font = new Font(fontname, 9, FontStyle.Bold);
                lblVersionTiltess.ForeColor = Color.White;
                lblTime.Font = new Font(fontname, 9, FontStyle.Bold);
                lblTime.ForeColor = Color.White;
                lblDate.Font = new Font(fontname, 9, FontStyle.Bold);
                lblDate.ForeColor = Color.White;
                btnPageUp.Font = new Font(fontname, 9, FontStyle.Bold);
                btnPageUp.ForeColor = Color.Black;
                btnPageDown.Font = new Font(fontname, 9, FontStyle.Bold);
                btnPageDown.ForeColor = Color.Black;
                btnCancelSales.Font = new Font(fontname, 9, FontStyle.Bold);
                btnCancelSales.ForeColor = Color.Black;
                btnSuspend.Font = new Font(fontname, 9, FontStyle.Bold);
                btnSuspend.ForeColor = Color.Black;
                #endregion
                LblShowStock.Font = new Font(fontname, 12, FontStyle.Bold);
                lblDisc.Font = new Font(fontname, 12, FontStyle.Bold);
                lblStoreName.Font = new Font(fontname, 20, FontStyle.Bold, GraphicsUnit.Point, 134);
                bool IsShowCustPay = SysConfig.GetInstance().SysINIData.IsShowCustPay;
                // The pay button uses 24 pt only when neither the YdPay nor the CustPay button is
                // shown. Otherwise it drops to 18 pt, the same size those buttons get below.
                if (!SysConfig.GetInstance().SysINIData.IsShowYdPay && !IsShowCustPay)
                {
                    btnPay.Font = new Font(fontname, 24, FontStyle.Bold);
                }
                else
                {
                    btnPay.Font = new Font(fontname, 18, FontStyle.Bold);
                }
                BtnCustPay.Font = new Font(fontname, 18, FontStyle.Bold);
                BtnYdPay.Font = new Font(fontname, 18, FontStyle.Bold);
            }
            catch { }
        }
        /// <summary>
        /// 打印预包装
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picJoinShopPrintClick(object sender, EventArgs e)
        {
            // Toggles the setting after a confirmation, then returns focus to the keyword box so
            // scanning can go on.
            SetPicJoinShopPrint(false);
            txtKeyword.Focus();
        }
        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="isInit"></param>
        private void SetPicJoinShopPrint(bool isInit)
        {
            // With isInit true, the image is chosen from the current setting without prompting.
            // With isInit false, the user is asked to confirm flipping it.
            string setValue = SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging;
            bool isOpen = setValue == "1" ? true : false;
            // The value is normalized so that null, empty and "0" become "0" and anything else
            // becomes "1". isOpen, however, is true only for an exact "1".
            setValue = string.IsNullOrEmpty(setValue) || setValue.Equals("0") ? "0" : "1";
            Image img = setValue.Equals("0") ? ResourceMain.lscloseybz : ResourceMain.lsopenybz;
            if (isInit)
            {//初始化的,判断
                // During initialization no prompt is shown and SysINIData is not changed. The
                // image is "open" only when the raw value is exactly "1".
                img = SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging == "1" ? ResourceMain.lsopenybz : ResourceMain.lscloseybz;
            }
            else
            {
                // If the user declines the prompt, setValue and img keep their normalized values
                // from above, and that value is still stored back into SysINIData.
                if (isOpen)
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("确认关闭称重商品加入购物车打印预包装设置吗?", "打印") == DialogResult.Yes)
                    {
                        setValue = "0";
                        img = ResourceMain.lscloseybz;
                    }
                }
                else
                {
                    if (DrasaRiaMessageBox.ShowConfirmMsg("确认开启称重商品加入购物车打印预包装设置吗?", "打印") == DialogResult.Yes)
                    {
                        setValue = "1";
                        img = ResourceMain.lsopenybz;
                    }
                }
                SysConfig.GetInstance().SysINIData.FreshItemJoinPrintPrepackaging = setValue;
            }

            // img is non-null whenever the resource images load. In that case the normalized value
            // is written to the POS section of the INI file on every call, including
            // initialization and a declined prompt, before the picture is updated.
            if (img != null)
            {
                INIFile.GetInstance().IniWriteValue("POS", INIType.FreshItemJoinPrintPrepackaging, setValue);
                picJoinShopPrint.BackgroundImageLayout = ImageLayout.Stretch;
                picJoinShopPrint.BackgroundImage = img;
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose. Then
        /// base.Dispose runs in both cases, so the form's own cleanup still happens during
        /// finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
