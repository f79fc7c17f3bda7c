/*
 * Button handlers that switch on the same mode test: when JsMode is "BtnBill" and IsBillOrder is
 * false they act on the table list (add a table, page through tables), and otherwise on the item
 * list (enter a no-code item, page through items). Paging uses separate index and total-page
 * fields for each list, and most handlers return focus to txtKeyWord. Refresh reloads the item
 * list, clears RightItemList and reloads tables and time rules.
 */
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using System;
using System.Windows.Forms;
using DrasaRia.Common;
using DrasaRia.TControl;
using System.Drawing.Drawing2D;
using DrasaRia.ResultModel;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.WebSockets;
using DrasaRia.API;
using DrasaRia.SysManage;
using DrasaRia.StockManage.BLL;
using FrmHelper;
using CommonHelper;
using DrasaRia.SysManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : BaseForm
    {
        /// <summary>
        /// In table mode, opens the add-table dialog and reloads area tables only when it returns
        /// Yes. Otherwise it builds a sale line from the no-code dialog and hands it to ScanSKU.
        /// Any exception is only logged by its message and nothing is shown to the user.
        /// </summary>
        private void BtnTableAddClick(object sender, EventArgs e)
        {
            try
            {
                if (JsMode == "BtnBill" && !IsBillOrder)
                {
                    Form frmTable = new FrmTableAdd("新增桌台")
                    {
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    frmTable.ShowDialog();
                    if (frmTable.DialogResult == DialogResult.Yes)
                    {
                        LoadAreaTableInfo();
                    }
                }
                else
                {
                    // Blocks entry when the staff code differs from the fixed value and the
                    // logged-in staff's RightOfCollectingSilver flag is set. The early return also
                    // skips the focus reset below.
                    if (StaffCode != "1001" && SysConfig.GetInstance().G_LoginStaff.RightOfCollectingSilver)
                    {
                        DrasaRiaMessageBox.ShowMsg("禁止无码收银!");
                        return;
                    }
                    #region 无码
                    // The dialog's entered price, text and quantity are read inside the using
                    // block, before the dialog is disposed.
                    using (FrmNoCodeItems frmNoCodeItems = new FrmNoCodeItems(true))
                    {
                        frmNoCodeItems.StartPosition = FormStartPosition.CenterScreen;
                        frmNoCodeItems.ShowInTaskbar = false;
                        frmNoCodeItems.ShowDialog();
                        if (frmNoCodeItems.DialogResult == DialogResult.OK)
                        {
                            decimal itemPrice = frmNoCodeItems.ItemPrices;
                            string itemContnt = frmNoCodeItems.ReturnConten;
                            decimal ItemQtys = frmNoCodeItems.ItemQtys;

                            // Loads a template item by a fixed keyword and overwrites it with the
                            // entered values. All three price fields get the entered price, so an
                            // entry of 12.50 sets retail, VIP and wholesale prices to 12.50.
                            ItemMaster noModel = ItemBLL.getInstance().GetModelByKeyword("999999999");
                            if (noModel != null)
                            {
                                noModel.RetailPrice = itemPrice;
                                noModel.VipPrice1 = itemPrice;
                                noModel.WholePrice1 = itemPrice;
                                noModel.ItemName = itemContnt;
                                noModel.CodeSalesQty = ItemQtys;

                                // The item is treated as weighed only when the INI value is
                                // exactly "1". It then gets measure flag "Z" and the unit name
                                // from the hardware configuration.
                                if (SysConfig.GetInstance().SysINIData.IsOpenNoCodeItemIsWeight == "1")
                                {
                                    noModel.MeasureFlag = "Z";
                                    noModel.UnitName = SysConfig.GetInstance().G_hardwareConfig.TakeUnitName;
                                }

                                ScanSKU(noModel);
                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("无码商品未找到.");
                            }
                        }
                    }
        
                    #endregion

                    txtKeyWord.Focus();
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// Pages are 1-based: from page 3 it steps to page 2 and rebinds that list. On page 1
        /// nothing changes.
        /// </summary>
        private void BtnTableLeftClick(object sender, EventArgs e)
        {
            if (JsMode == "BtnBill" && !IsBillOrder)
            {
                if (nRightPageIndex > 1 && (nRightPageIndex - 1) >= 1)
                {
                    nRightPageIndex = nRightPageIndex - 1;
                    BindRightTable(nRightPageIndex);
                }
            }
            else
            {
                if (nRightItemPageIndex > 1 && (nRightItemPageIndex - 1) >= 1)
                {
                    nRightItemPageIndex = nRightItemPageIndex - 1;
                    BindRightItem(nRightItemPageIndex);
                }
            }
            txtKeyWord.Focus();
        }

        /// <summary>
        /// Stops at the list's total page count: at page 5 of 5 nothing changes, and from page 4 it
        /// rebinds page 5.
        /// </summary>
        private void BtnTableRightClick(object sender, EventArgs e)
        {
            if (JsMode == "BtnBill" && !IsBillOrder)
            {
                if (nRightPageIndex < nRightTTLPage && (nRightPageIndex + 1) <= nRightTTLPage)
                {
                    nRightPageIndex = nRightPageIndex + 1;
                    BindRightTable(nRightPageIndex);
                }
            }
            else
            {
                if (nRightItemPageIndex < nRightItemTTLPage && (nRightItemPageIndex + 1) <= nRightItemTTLPage)
                {
                    nRightItemPageIndex = nRightItemPageIndex + 1;
                    BindRightItem(nRightItemPageIndex);
                }
            }
            txtKeyWord.Focus();
        }

        private void BtnRefreshClick(object sender, EventArgs e)
        {
            // Reloads the item list, leaving out the categories in HideCateIds.
            SearchSelectCateItemList = ItemBLL.getInstance().GetAllList(SysConfig.GetInstance().HideCateIds);

            // The list is cleared only when it is non-null and non-empty; a null list stays null.
            if (RightItemList != null && RightItemList.Count > 0)
            {
                RightItemList.Clear();
            }

            LoadAreaTableInfo();
            GetTimerule();
        }
    }
}
