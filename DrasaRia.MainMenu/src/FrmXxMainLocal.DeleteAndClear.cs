/*
 * Handles the cart and table actions of the main sales form: deleting one line, clearing all
 * lines, live keyword search over the item list, starting a table change, merging two tables,
 * building a category id list, and toggling sale/return mode or starting a timed item. JsMode
 * picks the path. In "BtnPos" mode, and in bill mode when IsBillOrder is true, lines live only in
 * ShopSalesDetailList and are redrawn by RefreshShopCart. In bill mode without IsBillOrder, lines
 * are rows behind lstTableSalesDetail: changes go to the database first, then table state is reset
 * and RefreshTable reloads the view. selectSalesDetail, TableParam and the cart lists are shared
 * form state that these handlers read and replace.
 */
using DrasaRia.API;
using DrasaRia.CustManage.Entity;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.Common;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : DrasaRia.BaseForm
    {
        #region 事件

        /// <summary>
        /// 删除商品事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDeleteShopItem_BtnClick(object sender, EventArgs e)
        {
            // Exceptions are caught below and not reported, so the handler just ends; a database
            // delete that already committed stays committed.
            try
            {
                // Only staff whose CutQuantity flag is set must pass the 减数量授权 check; GetStaffRule
                // returning false cancels the delete. Staff without the flag delete without any
                // check.
                if (SysConfig.GetInstance().G_LoginStaff.CutQuantity && !GetStaffRule(Authorize.减数量授权, StaffCode))
                    return;

                // Any JsMode other than "BtnBill" falls to the final else, which handles the
                // in-memory cart.
                if (JsMode == "BtnBill")
                {
                    // With TableParam null both status guards are skipped and the delete goes
                    // ahead.
                    if (TableParam != null && TableParam.TableStatus == (int)TableStatusEnum.已结账)
                    {
                        DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                        return;
                    }
                    if (TableParam != null && TableParam.TableStatus == (int)TableStatusEnum.未开台)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开台的桌不允许操作!");
                        return;
                    }
                    // IsBillOrder keeps a bill-mode order in memory in ShopSalesDetailList,
                    // handled the same way as the POS cart; otherwise the lines are database rows
                    // in lstTableSalesDetail.
                    if (IsBillOrder)
                    {
                        if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
                        {
                            #region 修改后续商品行号
                            // If no line is selected, nothing is removed and no message is shown.
                            var salesdetail = selectSalesDetail;
                            if (salesdetail != null)
                            {
                                // Lines are matched by id, and only the first match is removed
                                // because of the break.
                                for (int i = 0; i < ShopSalesDetailList.Count; i++)
                                {
                                    if (ShopSalesDetailList[i].id == salesdetail.id)
                                    {
                                        ShopSalesDetailList.Remove(ShopSalesDetailList[i]);
                                        break;
                                    }
                                }
                                if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
                                {
                                    // RefreshShopCart keeps the list in descending LineNo order,
                                    // so element 0 is the line with the highest number, and it
                                    // becomes the new selection.
                                    selectSalesDetail = ShopSalesDetailList[0];
                                    ShopSalesDetailList = ShopSalesDetailList.OrderBy(p => p.LineNo).ToList();
                                    for (int i = 0; i < ShopSalesDetailList.Count; i++)
                                    {
                                        ShopSalesDetailList[i].LineNo = i + 1;
                                    }
                                    ShopSalesDetailList = ShopSalesDetailList.OrderByDescending(p => p.LineNo).ToList();
                                }
                                if (ShopSalesDetailList != null && ShopSalesDetailList.Count == 0)
                                {
                                    selectSalesDetail = null;
                                }
                                RefreshShopCart();
                                // RefreshShopCart sorts descending again, so grid row 0 is the
                                // same object just stored in selectSalesDetail.
                                if (ShopSalesDetailList.Count > 0)
                                {
                                    dgvTableDetailInfo.Rows[0].Selected = true;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("请选中需要删除的商品!");
                            return;
                        }
                    }
                    else
                    {
                        // Database path: lstTableSalesDetail holds the saved lines of the table's
                        // bill.
                        if (lstTableSalesDetail == null || lstTableSalesDetail.Count <= 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("请选中需要删除的商品!");
                            return;
                        }
                        var salesdetail = selectSalesDetail;
                        // The delete command is built from the id, so a selection without an id is
                        // treated as no selection.
                        if (salesdetail != null && !(string.IsNullOrEmpty(salesdetail.id)))
                        {
                            List<DBSQLCommand> lstInfo = new List<DBSQLCommand>();

                            lstInfo.Add(PreSalesDetailBLL.GetInstance().Delete(salesdetail.id));
                            string connectStr;
                            Utils.GetDefaultSalesConnect(out connectStr);
                            // The delete runs as one transaction through SalesHelper. On failure
                            // the method returns before touching lstTableSalesDetail, so the list
                            // still matches the database.
                            bool success = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstInfo);
                            if (!success)
                            {
                                DrasaRiaMessageBox.ShowMsg("删除失败！");
                                return;
                            }
                            // The kept list is rebuilt without every entry that has the deleted
                            // id, not just the first.
                            List<TableSalesDetailMaster> lstsales = new List<TableSalesDetailMaster>();
                            foreach (var sale in lstTableSalesDetail)
                            {
                                if (sale.id != salesdetail.id)
                                {
                                    lstsales.Add(sale);
                                }
                            }
                            lstTableSalesDetail = lstsales;
                            // When the last line is gone, the table is set back to 已开台 in both
                            // StoreTabel and TableExt in one SQLHelper transaction. The bill
                            // header amount is then set to 0 in a second transaction on
                            // SalesHelper.
                            if (lstTableSalesDetail != null && lstTableSalesDetail.Count == 0)
                            {
                                selectSalesDetail = null;
                                #region  餐桌状态为1：已开台
                                lstInfo = new List<DBSQLCommand>();
                                //餐桌状态为1：已开台
                                var cmdtable = StoreTabelBLL.GetInstance().UpdateTabelState(TableParam.TableId, (int)TableStatusEnum.已开台);
                                lstInfo.Add(cmdtable);
                                var cmdProTable = TableExtBLL.GetInstance().BatchAddUpdateProTabel(TableParam.TableId, (int)TableStatusEnum.已开台);
                                lstInfo.Add(cmdProTable);
                                SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstInfo);

                                #region 修改账单总金额=0
                                lstInfo = new List<DBSQLCommand>();
                                // Reads TableParam.apiStoreTable.preSaleshDto.id, so this path
                                // needs the table's bill header to be loaded.
                                lstInfo.Add(PreSalesHBLL.GetInstance()
                                    .UpdateSalesAmt(TableParam.apiStoreTable.preSaleshDto.id, 0));
                                string connectStrH;
                                Utils.GetDefaultSalesConnect(out connectStrH);
                                SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstInfo);
                                #endregion

                                #endregion
                            }
                            else
                            {
                                #region 修改总金额
                                // With lines remaining, the header id goes to UpSalesHAmt instead
                                // of writing a zero amount.
                                UpSalesHAmt(TableParam.apiStoreTable.preSaleshDto.id);
                                #endregion
                            }
                            // RefreshTable reloads the table view after either branch, so what is
                            // shown follows the database.
                            RefreshTable();
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("请选中需要删除的商品!");
                            return;
                        }
                    }
                }
                else
                {
                    // POS cart path. It repeats the IsBillOrder steps above: remove by id, select
                    // element 0, renumber 1..n, redraw and select grid row 0.
                    if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
                    {
                        #region 修改后续商品行号
                        var salesdetail = selectSalesDetail;
                        if (salesdetail != null)
                        {
                            for (int i = 0; i < ShopSalesDetailList.Count; i++)
                            {
                                if (ShopSalesDetailList[i].id == salesdetail.id)
                                {
                                    ShopSalesDetailList.Remove(ShopSalesDetailList[i]);
                                    break;
                                }
                            }
                            if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
                            {
                                selectSalesDetail = ShopSalesDetailList[0];
                                ShopSalesDetailList = ShopSalesDetailList.OrderBy(p => p.LineNo).ToList();
                                for (int i = 0; i < ShopSalesDetailList.Count; i++)
                                {
                                    ShopSalesDetailList[i].LineNo = i + 1;
                                }
                                ShopSalesDetailList = ShopSalesDetailList.OrderByDescending(p => p.LineNo).ToList();
                            }
                            if (ShopSalesDetailList != null && ShopSalesDetailList.Count == 0)
                            {
                                selectSalesDetail = null;
                            }
                            RefreshShopCart();
                            if (ShopSalesDetailList.Count > 0)
                            {
                                dgvTableDetailInfo.Rows[0].Selected = true;
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选中需要删除的商品!");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Live search only runs when OpenKeyboardSearch is "1" in the INI data and the form is in
        /// "BtnPos" mode.
        /// </summary>
        private void txtKeyWord_KeyUp(object sender, KeyEventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1" && JsMode == "BtnPos")
            {
                // Each key starts again from the full RightItemList, so filters never build up
                // across keystrokes.
                SearchSelectCateItemList = RightItemList;
                string withOutCateId = SysConfig.GetInstance().HideCateIds;
                string strKeyword = txtKeyWord.Text.Trim();
                // Whether the keyword is numeric is decided only while count is not positive.
                // An empty box switches back to text search so the full list can reload.
                // Otherwise the earlier result stays in isKey.
                if (count <= 0 && !string.IsNullOrEmpty(strKeyword))
                {
                    isKey = isNumberic(strKeyword);
                }
                else if (string.IsNullOrEmpty(strKeyword))
                {
                    isKey = false;
                }
                if (withOutCateId != null && withOutCateId.Length > 0)
                {
                    string cateIdStr = withOutCateId;
                    // Each HideCateIds entry is compared with the item's CategoryId wrapped in
                    // single quotes. Example: "'A','B'" splits into "'A'" and "'B'", and an item
                    // with CategoryId A becomes "'A'" and is dropped. An entry without quotes
                    // matches nothing.
                    string[] cateItemArr = cateIdStr.Split(',');
                    for (int i = 0; i < cateItemArr.Length; i++)
                    {
                        SearchSelectCateItemList = SearchSelectCateItemList.Where(p => ("'" + p.CategoryId + "'") != (cateItemArr[i])).ToList();
                        // Once every item is hidden, the remaining entries cannot remove anything,
                        // so the loop stops.
                        if (SearchSelectCateItemList.Count == 0)
                        {
                            break;
                        }
                    }
                }
                if (!isKey)
                {
                    // Text search runs when the keyword is not empty, or when the box was just
                    // emptied after an earlier search, so the list reloads once. An empty box with
                    // an empty preSearchKeyword does nothing.
                    if ((!isKey && !string.IsNullOrEmpty(strKeyword)) || ((string.IsNullOrEmpty(strKeyword)) && (!string.IsNullOrEmpty(preSearchKeyword))))
                    {
                        SelectCateItemList = SearchSelectCateItemList;
                        if (SelectCateItemList != null)
                        {
                            // ItemCode and ItemName matching is case-sensitive. PYCode is
                            // lower-cased first, so an upper-case keyword never matches it. An
                            // empty keyword is contained in every string, so all items that are
                            // not hidden pass.
                            SelectCateItemList = SelectCateItemList.Where(p => p.ItemCode.Contains(strKeyword) || p.ItemName.Contains(strKeyword) || (p.PYCode.ToLower().Contains(strKeyword))).ToList();
                        }
                        // More than 35 matches shows FirstSelectCateItemList instead. Example:
                        // clearing the box matches everything, so with 36 or more items the first
                        // list returns.
                        if (SelectCateItemList.Count > 35)
                        {
                            SelectCateItemList = FirstSelectCateItemList;
                        }
                        // LineNo is renumbered 1..n over the shown items before BindRightItem(1)
                        // binds them.
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }

                        BindRightItem(1);
                        // preSearchKeyword remembers the last search so that a later empty box
                        // triggers one reload.
                        preSearchKeyword = strKeyword;
                    }
                }
                else
                {

                    // Numeric keys: a one-character keyword (odd and under 3) stamps ts[0], and a
                    // two-character keyword stamps ts[1]. From the third character on, the stamps
                    // are no longer updated, so the gap measured at two characters decides every
                    // later keystroke. Example: keys at ticks 1000 and 1020 give 20, so nothing is
                    // filtered; 1000 and 1200 give 200, so filtering runs from length 2 onward.
                    if (strKeyword.Length % 2 != 0)
                    {
                        if (strKeyword.Length < 3)
                        {
                            ts[0] = System.Environment.TickCount;
                        }
                    }
                    else
                    {
                        if (strKeyword.Length < 3)
                        {
                            ts[1] = System.Environment.TickCount;
                        }
                    }
                    // Filtering runs only when the first two characters were more than 40 ms
                    // apart. Characters that arrive faster are treated as scanner input and are
                    // not filtered.
                    if (strKeyword.Length > 1 && Math.Abs(ts[1] - ts[0]) > 40)
                    {
                        // Same filter, size limit, renumbering and binding as the text path.
                        SelectCateItemList = SearchSelectCateItemList;
                        if (SelectCateItemList != null)
                        {
                            SelectCateItemList = SelectCateItemList.Where(p => p.ItemCode.Contains(strKeyword) || p.ItemName.Contains(strKeyword) || (p.PYCode.ToLower().Contains(strKeyword))).ToList();
                        }
                        if (SelectCateItemList.Count > 35)
                        {
                            SelectCateItemList = FirstSelectCateItemList;
                        }
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }

                        BindRightItem(1);
                        preSearchKeyword = strKeyword;
                    }
                }
            }
        }
        /// <summary>
        /// True only when the text parses as a long. Example: "6901234567890" and "-5" pass; "12a"
        /// fails, and so does a number past the long range. Null returns false before ToString is
        /// called.
        /// </summary>
        protected bool isNumberic(object obj)
        {
            if (obj == null) { return false; };

            long result = 0;
            if (long.TryParse(obj.ToString(), out result))
            {
                return true;
            }
            return false;

        }


        #endregion

        #region 方法

        /// <summary>
        /// 刷新购物车
        /// </summary>
        private void RefreshShopCart()
        {
            // The DataSource is set to null first so that the grid binds again to the list object
            // assigned below.
            dgvTableDetailInfo.DataSource = null;
            if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
            {
                // The cart is kept highest LineNo first; the delete handler depends on this order
                // when it reads element 0.
                ShopSalesDetailList = ShopSalesDetailList.OrderByDescending(p => p.LineNo).ToList();
                // Each SalesQty is rounded to QtyNumber decimals by formatting with "N" plus that
                // digit count and parsing back. Example: QtyNumber 2 turns 1.236 into "1.24" and
                // then into 1.24.
                ShopSalesDetailList.ForEach(p => p.SalesQty = DataParse.GetDecimal(p.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
            }
            dgvTableDetailInfo.DataSource = ShopSalesDetailList;
            dgvTableDetailInfo.Refresh();
            ShowTTLSales();
            var ismsValue = string.Empty;
            if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
            {
                // The value for the secondary display is the top line's quantity to three decimals
                // when that line is 时价, and "0.000" otherwise, including for an empty cart.
                ismsValue = ShopSalesDetailList[0] != null && ShopSalesDetailList[0].FlagType == MeasureFlagType.时价 ? ShopSalesDetailList[0].SalesQty.ToString("N3") : "0.000";
            }
            ShowSecondary(CommonSales.GetTransferData(0.00m, 0.00m, ShopOrPay.Shop, 0, SelectedCustomer, ismsValue), ShopSalesDetailList, "pos", null);
        }
        private void BtnClear_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // The settled and not-opened table guards apply in every mode except "BtnPos".
                if (JsMode != "BtnPos")
                {
                    if (TableParam != null && TableParam.TableStatus == (int)TableStatusEnum.已结账)
                    {
                        DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                        return;
                    }
                    if (TableParam != null && TableParam.TableStatus == (int)TableStatusEnum.未开台)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开台的桌不允许操作!");
                        return;
                    }
                }
                // Bill mode with saved lines: clearing deletes the bill's rows in the database.
                if (JsMode == "BtnBill" && !IsBillOrder)
                {
                    if (lstTableSalesDetail == null || lstTableSalesDetail.Count <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("购物车没有商品!");
                        return;
                    }
                    // Answering No returns focus to the keyword box and changes nothing.
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否清空所有商品.", "清空") == DialogResult.No)
                    {
                        txtKeyWord.Focus();
                        return;
                    }
                    // The in-memory list is cleared before DeleteAll runs, and RefreshTable below
                    // runs whether DeleteAll returns true or false.
                    lstTableSalesDetail.Clear();
                    // On success the table goes back to 已开台 and the header amount is set to 0, the
                    // same steps as deleting the last line.
                    if (PreSalesDetailBLL.GetInstance().DeleteAll(TableParam.apiStoreTable.preSaleshDto.id))
                    {
                        List<DBSQLCommand> lstInfo = new List<DBSQLCommand>();
                        //餐桌状态为1：已开台
                        var cmdtable = StoreTabelBLL.GetInstance().UpdateTabelState(TableParam.TableId, (int)TableStatusEnum.已开台);

                        lstInfo.Add(cmdtable);
                        var cmdProTable = TableExtBLL.GetInstance().BatchAddUpdateProTabel(TableParam.TableId, (int)TableStatusEnum.已开台);
                        lstInfo.Add(cmdProTable);
                        SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstInfo);

                        #region 修改账单总金额=0
                        lstInfo = new List<DBSQLCommand>();
                        lstInfo.Add(PreSalesHBLL.GetInstance()
                            .UpdateSalesAmt(TableParam.apiStoreTable.preSaleshDto.id, 0));
                        string connectStrH;
                        Utils.GetDefaultSalesConnect(out connectStrH);
                        SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstInfo);
                        #endregion
                    }
                    RefreshTable();
                }
                else
                {

                    // POS cart, or a bill order kept in memory.
                    if (ShopSalesDetailList == null || ShopSalesDetailList.Count == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("购物车没有商品!");
                        return;
                    }

                    // Staff with the BulkCancel flag get a confirmation, and the whole-order
                    // cancel is written to the business log with StaffCode. Other staff must pass
                    // the 整单取消授权 check and get no confirmation.
                    if (SysConfig.GetInstance().G_LoginStaff.BulkCancel)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("是否清空购物车.", "整单取消") == DialogResult.No)
                        {
                            txtKeyWord.Focus();
                            return;
                        }
                        TLog.Log.SaveLogByBusiness(string.Format("整单取消 操作人员:{0}", StaffCode));
                    }
                    else if (!SysConfig.GetInstance().G_LoginStaff.BulkCancel && !GetStaffRule(Authorize.整单取消授权, StaffCode))
                    {
                        return;
                    }
                    if (ShopSalesDetailList != null)
                    {
                        // Clearing the cart also drops the chosen customer, both on the form and
                        // in SysConfig.CurCustMaster, and UcCustomer is given null so it shows no
                        // customer.
                        ShopSalesDetailList.Clear();
                    }
                    dgvTableDetailInfo.DataSource = null;
                    SelectedCustomer = null;
                    SysConfig.GetInstance().CurCustMaster = null;

                    UcCustomer.SetCustData(SelectedCustomer);
                    // RefreshShopCart on the empty list still updates the totals and sends "0.000"
                    // to the secondary display.
                    RefreshShopCart();
                }
            }
            catch (Exception ex)
            {

            }
        }

        //换桌
        private void BtnHzTableClick(object sender, EventArgs e)
        {
            // Table change works only in table mode.
            if (JsMode == "BtnPos")
            {
                DrasaRiaMessageBox.ShowMsg("如需换桌操作,请切换开单模式!");
                return;
            }
            if (string.IsNullOrEmpty(TableParam.TableId))
            {
                DrasaRiaMessageBox.ShowMsg("请选中桌台!");
                return;
            }
            // Only a table in the 已开台 or 已点单 state can be moved.
            if (TableParam.TableStatus != (int)TableStatusEnum.已开台 && TableParam.TableStatus != (int)TableStatusEnum.已点单)
            {
                DrasaRiaMessageBox.ShowMsg("开台或点单的台才允许换桌!");
                return;
            }
            // changeTable is replaced before the question, so answering No leaves a fresh empty
            // object and isChangeTable unchanged.
            changeTable = new APIChangeTable();
            //换桌
            if (DrasaRiaMessageBox.ShowConfirmMsg("确认要换桌吗?确认换桌后请选择目标桌.", "提示") == DialogResult.Yes)
            {
                // The source table, bill id and old status are recorded only when the bill header
                // is loaded. Choosing the target table is not done in this handler.
                if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                {
                    changeTable.tableId = TableParam.TableId;
                    changeTable.preSalesId = TableParam.apiStoreTable.preSaleshDto.id;
                    changeTable.oldStatus = TableParam.TableStatus.ToString();
                    isChangeTable = true;
                }

            }
        }

        /// <summary>
        /// 查询结果回车过滤输入框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtKeyWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (char 13) empties the box. KeyPress comes before KeyUp, so the KeyUp for Enter
            // sees an empty keyword, resets isKey and reloads the list if a search was active.
            if (e.KeyChar == Convert.ToChar(13))
            {
                txtKeyWord.Clear();
            }
        }

        /// <summary>
        /// Builds a comma-joined id string covering up to three category levels: the configured
        /// DisPlayItemCateAll ids, their children and their grandchildren. Each level passes
        /// through CommonSales.GetCateStr before it is appended. An empty first level returns the
        /// empty string.
        /// </summary>
        private string GetCateIdStr()
        {
            //左分类
            string cateIdStr = string.Empty;
            cateIdStr = CommonSales.GetCateStr(SysConfig.GetInstance().SysINIData.DisPlayItemCateAll);
            if (!string.IsNullOrEmpty(cateIdStr))
            {
                List<CategoryMaster> listCateByParentId = CategoryBLL.getInstance().GetCateMore(cateIdStr);
                string cateIdRStr = "";
                string cateIdRStrFilter = "";
                if (listCateByParentId != null && listCateByParentId.Count > 0)
                {
                    for (int i = 0; i < listCateByParentId.Count; i++)
                    {
                        // Ids are joined with a comma between them and none after the last.
                        // Example: children 11 and 12 give "11,12".
                        if (i == listCateByParentId.Count - 1)
                        {
                            cateIdRStr += listCateByParentId[i].Id;
                        }
                        else
                        {
                            cateIdRStr += listCateByParentId[i].Id + ",";
                        }
                    }
                    cateIdRStrFilter = CommonSales.GetCateStr(cateIdRStr);
                    if (!string.IsNullOrEmpty(cateIdRStrFilter))
                    {
                        cateIdStr += "," + cateIdRStrFilter;
                    }
                }
                // The third level is looked up from the filtered child string, so when the
                // children yield nothing the grandchildren are skipped.
                if (!string.IsNullOrEmpty(cateIdRStrFilter))
                {

                    List<CategoryMaster> listCateByParentIdThree = CategoryBLL.getInstance().GetCateMore(cateIdRStrFilter);
                    string cateIdRStrThree = "";
                    string cateIdRStrFilterThree = "";
                    if (listCateByParentIdThree != null && listCateByParentIdThree.Count > 0)
                    {
                        for (int i = 0; i < listCateByParentIdThree.Count; i++)
                        {
                            if (i == listCateByParentIdThree.Count - 1)
                            {
                                cateIdRStrThree += listCateByParentIdThree[i].Id;
                            }
                            else
                            {
                                cateIdRStrThree += listCateByParentIdThree[i].Id + ",";
                            }
                        }
                        cateIdRStrFilterThree = CommonSales.GetCateStr(cateIdRStrThree);
                        if (!string.IsNullOrEmpty(cateIdRStrFilterThree))
                        {
                            cateIdStr += "," + cateIdRStrFilterThree;
                        }
                    }
                }
            }
            return cateIdStr;
        }
        private void BtnMergerClick(object sender, EventArgs e)
        {
            // Merging is allowed only in table mode.
            if (JsMode == "BtnPos")
            {
                DrasaRiaMessageBox.ShowMsg("开单模式才允许并单操作!");
                return;
            }
            using (FrmTableMerger frm = new FrmTableMerger(TableType.Merging))
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowInTaskbar = false;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.OK)
                {
                    mergerTable = new APIMergerTable();
                    string operatingTable = frm.ReturnOperatingTable;
                    string targetTable = frm.ReturnTargetTable;

                    // The source table is looked up with type "1" and the target with "2". The
                    // target is searched only after the source is found.
                    var exitTable = GetTableId(operatingTable, "1");//查找桌台
                    string tableId = string.Empty;
                    if (exitTable != null)
                    {
                        tableId = exitTable.id;
                    }
                    string tartId = string.Empty;
                    StoreTable tartStoreTable = null;
                    if (!string.IsNullOrEmpty(tableId))
                    {
                        tartStoreTable = GetTableId(targetTable, "2");//查找枱桌
                        if (tartStoreTable != null)
                        {
                            tartId = tartStoreTable.id;
                        }
                    }
                    // If either table cannot be resolved, or a picker dialog is cancelled, the
                    // keyword box is cleared and the merge stops.
                    if (string.IsNullOrEmpty(tableId) || string.IsNullOrEmpty(tartId))
                    {
                        DrasaRiaMessageBox.ShowMsg("找不到指定桌台.");
                        txtKeyWord.Text = string.Empty;
                        txtKeyWord.Focus();
                        return;
                    }
                    if (exitTable != null)
                    {
                        // Both tables must be 已开台 or 已点单.
                        if (exitTable.status != (int)TableStatusEnum.已开台 && exitTable.status != (int)TableStatusEnum.已点单)
                        {
                            DrasaRiaMessageBox.ShowMsg("操作桌台必须是“已开台”或“已点单”状态才允许并台操作");
                            return;
                        }
                    }
                    if (tartStoreTable != null)
                    {
                        if (tartStoreTable.status != (int)TableStatusEnum.已开台 && tartStoreTable.status != (int)TableStatusEnum.已点单)
                        {
                            DrasaRiaMessageBox.ShowMsg("目标桌台必须是“已开台”或“已点单”状态才允许并台操作");
                            return;
                        }
                    }
                   
                    mergerTable.storeId = StoreId;
                    mergerTable.sourceTableId = tableId;
                    mergerTable.targetTableId = tartId;
                  
                    // After a successful merge the current table is switched to the target so that
                    // RefreshTable shows the merged bill.
                    if (IsMergerTable(mergerTable))
                    {
                        if (TableParam != null)
                        {
                            TableParam.TableId = tartId;
                        }
                        RefreshTable();
                    }
                }
                // Focus returns to the keyword box whether the dialog was confirmed or cancelled,
                // unless an earlier return was taken.
                txtKeyWord.Focus();
            }
        }

        /// <summary>
        /// 模糊查询
        /// </summary>
        /// <param name="tableCode"></param>
        /// <returns></returns>
        private StoreTable GetTableId(string tableCode, string typeStr)
        {
            // typeStr is stored in the form field type and handed to the picker dialog.
            type = typeStr;
            StoreTable result = null;
            if (RightTableList != null && RightTableList.Count > 0)
            {
                lstSearchTable = new List<StoreTable>();
                // Tables are matched exactly on name or code. Matches are numbered from 1 in
                // lineNo for the picker.
                lstSearchTable = RightTableList.Where(p => p.tableName == tableCode || (p.tableCode == tableCode)).ToList();
                int seq = 1;
                lstSearchTable.ForEach(p => p.lineNo = seq++);
                // One match is returned directly; several open the picker, and only OK returns its
                // choice; no match returns null. An empty RightTableList also returns null and
                // leaves lstSearchTable as it was.
                if (lstSearchTable != null && lstSearchTable.Count == 1)
                {
                    result = RightTableList.Where(p => p.tableName == tableCode || (p.tableCode == tableCode)).ToList()
                        .Count == 0 ? null : RightTableList.Where(p => p.tableName == tableCode || (p.tableCode == tableCode)).ToList()[0];
                }
                else if (lstSearchTable != null && lstSearchTable.Count > 0)
                {
                    using (FrmTableMergerList frm = new FrmTableMergerList(lstSearchTable, type))
                    {
                        frm.StartPosition = FormStartPosition.CenterScreen;
                        frm.ShowInTaskbar = false;
                        frm.TopMost = true;
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            result = frm.ReturnStoreTable;
                        }
                        else
                        {
                            result = null;
                        }
                    }
                }
                else
                {
                    result = null;
                }
            }
            return result;
        }

        private void btnStartClock_BtnClick(object sender, EventArgs e)
        {
            try
            {
                //销售、退货模式切换
                if (JsMode == "BtnPos")
                {
                    // Switching is refused while the cart has lines. Only the 划单 and 挂单 statuses
                    // show a message; any other status returns without one.
                    if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
                    {
                        if (SalesStatus == SalesStatusEnum.划单)
                        {
                            DrasaRiaMessageBox.ShowMsg("当前销售单未完成，不允许操作.", "提示");
                        }
                        if (SalesStatus == SalesStatusEnum.挂单)
                        {
                            DrasaRiaMessageBox.ShowMsg("当前批发单未完成，不允许操作.", "提示");
                        }
                        txtKeyWord.Focus();
                        return;
                    }
                    // Going from sale (SalesMode true) to return needs the 退货开关单授权 check unless
                    // the staff has NoTicketReturn. Going back to sale needs no check.
                    if (SalesMode && !SysConfig.GetInstance().G_LoginStaff.NoTicketReturn)
                    {
                        if (!GetStaffRule(Authorize.退货开关单授权, StaffCode))
                        {
                            return;
                        }
                    }

                    // The new mode is shown in the totals and a message, then copied to
                    // SysConfig.SalesMode.
                    SalesMode = !SalesMode;
                    txtKeyWord.Focus();
                    ShowTTLSales();
                    DrasaRiaMessageBox.ShowMsg(SalesMode ? "当前为【销售】状态！" : "当前为【退货】状态！");
                    SysConfig.GetInstance().SalesMode = SalesMode;
                    return;
                }
                //起钟
                if (JsMode != "BtnPos" && TableParam != null && TableParam.TableStatus == (int)TableStatusEnum.已结账)
                {
                    DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                    return;
                }
                // Lines whose IsFree is "1" cannot start a clock.
                if (selectSalesDetail.IsFree == "1")
                {
                    DrasaRiaMessageBox.ShowMsg("赠送商品不允许起钟!");
                    return;
                }
                // TimeStock is called with "2"; only a true result refreshes the selected table's
                // details.
                if (TimeStock("2"))
                {
                    RefreshSelectedTableInfo();
                }
            }
            catch (Exception ex)
            {

            }
        }
        #endregion
    }
}
