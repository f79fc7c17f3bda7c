/*
 * Handlers on the main sales form for deleting a cart line, clearing the cart, keyword item
 * search, table change and merge, and starting, ending or resetting the clock on a selected line.
 * JsMode picks the data path. In "BtnPos" mode, edits go to ShopSalesDetailList and are redrawn by
 * RefreshShopCart. In "BtnBill" mode without IsBillOrder, edits go to lstTableSalesDetail, are
 * saved by BtnBillSave and reloaded by RefreshTable. Shared form state (selectSalesDetail,
 * TableParam, the search lists, isKey, ts, preSearchKeyword) is read and rewritten across calls.
 * Most button handlers run inside a try with an empty catch, so an exception ends the handler
 * without a message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DrasaRia.TLog;
using DrasaRia.TData;
using DrasaRia.Sockets;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.API;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.SysManageUI;
using DrasaRia.ItemManageUI;
using DrasaRia.CommonTool;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManageUI;
using DrasaRia.Pay;
using FrmHelper;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : DrasaRia.BaseForm
    {
        /// <summary>
        /// Removes the selected line from whichever cart the current mode uses, then redraws it and
        /// selects the first row.
        /// </summary>
        private void BtnDeleteShopItem_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // The authorization prompt runs only when the logged-in staff's CutQuantity flag
                // is set; with the flag clear, deletion goes ahead without any check.
                if (SysConfig.GetInstance().G_LoginStaff.CutQuantity && !GetStaffRule(Authorize.撤销数量, StaffCode)) { return; }

                if (JsMode == "BtnBill")
                {
                    // Both table-status guards apply only when TableParam and its status are
                    // present, so a null status passes both.
                    if (this.TableParam != null
                        && this.TableParam.TableStatus != null
                        && this.TableParam.TableStatus.Value == (int)TableStatusEnum.已结账)
                    {
                        DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                        return;
                    }
                    if (this.TableParam != null
                        && this.TableParam.TableStatus != null
                        && this.TableParam.TableStatus.Value == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开台的桌不允许操作!");
                        return;
                    }

                    // Table-detail path: the list is rebuilt without every entry whose id equals
                    // the selected id, so duplicate ids are all dropped, then saved and reloaded.
                    if (!IsBillOrder)
                    {
                        if (lstTableSalesDetail != null && lstTableSalesDetail.Count > 0)
                        {
                            SalesDetailMaster selectedItem = this.selectSalesDetail;
                            if (selectedItem != null && !string.IsNullOrEmpty(selectedItem.id))
                            {
                                List<TableSalesDetailMaster> listTemp = new List<TableSalesDetailMaster>();
                                // lstTableSalesDetail holds TableSalesDetailMaster items, while
                                // the selection is a SalesDetailMaster; only their id strings are
                                // compared.
                                foreach (TableSalesDetailMaster item in lstTableSalesDetail)
                                {
                                    if (item.id != selectedItem.id)
                                    {
                                        listTemp.Add(item);
                                    }
                                }
                                lstTableSalesDetail = listTemp;
                                BtnBillSave();
                                RefreshTable();
                            }
                            else
                            { DrasaRiaMessageBox.ShowMsg("请选中需要删除的商品!"); return; }
                        }
                        else
                        { DrasaRiaMessageBox.ShowMsg("请选中需要删除的商品!"); return; }
                    }
                    else
                    {
                        // Same cart edit as the POS branch below, used for bill orders in BtnBill
                        // mode.
                        if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count > 0)
                        {
                            if (this.selectSalesDetail != null)
                            {
                                // Only the first line with a matching id is removed; the break
                                // also stops the loop from indexing past the shortened list.
                                for (int i = 0; i < this.ShopSalesDetailList.Count; i++)
                                {
                                    if (this.ShopSalesDetailList[i].id == this.selectSalesDetail.id)
                                    {
                                        this.ShopSalesDetailList.Remove(this.ShopSalesDetailList[i]);
                                        break;
                                    }
                                }
                                if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count > 0)
                                {
                                    this.selectSalesDetail = this.ShopSalesDetailList[0];
                                    this.ShopSalesDetailList = this.ShopSalesDetailList.OrderBy(p => p.LineNo).ToList();
                                    for (int i = 0; i < this.ShopSalesDetailList.Count; i++)
                                    {
                                        this.ShopSalesDetailList[i].LineNo = i + 1;
                                    }
                                    this.ShopSalesDetailList = this.ShopSalesDetailList.OrderByDescending(p => p.LineNo).ToList();
                                }

                                // An emptied cart leaves no selection, so later handlers that read
                                // selectSalesDetail see null.
                                if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count == 0)
                                {
                                    this.selectSalesDetail = null;
                                }
                                RefreshShopCart();
                                if (this.ShopSalesDetailList.Count > 0)
                                {
                                    // Row 0 holds the newest line because RefreshShopCart binds
                                    // the list in descending LineNo.
                                    this.dgvTableDetailInfo.Rows[0].Selected = true;
                                }
                            }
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
                    // POS mode path. If nothing is selected while the cart has lines, the handler
                    // does nothing and shows no message.
                    if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count > 0)
                    {
                        if (this.selectSalesDetail != null)
                        {
                            for (int i = 0; i < this.ShopSalesDetailList.Count; i++)
                            {
                                if (this.ShopSalesDetailList[i].id == this.selectSalesDetail.id)
                                {
                                    this.ShopSalesDetailList.Remove(this.ShopSalesDetailList[i]);
                                    break;
                                }
                            }

                            if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count > 0)
                            {
                                this.selectSalesDetail = this.ShopSalesDetailList[0];
                                this.ShopSalesDetailList = this.ShopSalesDetailList.OrderBy(p => p.LineNo).ToList();
                                for (int i = 0; i < this.ShopSalesDetailList.Count; i++)
                                {
                                    this.ShopSalesDetailList[i].LineNo = i + 1;
                                }
                                this.ShopSalesDetailList = this.ShopSalesDetailList.OrderByDescending(p => p.LineNo).ToList();
                            }

                            if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count == 0)
                            {
                                this.selectSalesDetail = null;
                            }
                            RefreshShopCart();
                            if (this.ShopSalesDetailList.Count > 0)
                            {
                                this.dgvTableDetailInfo.Rows[0].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("请选中需要删除的商品!");
                        return;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Live search runs only when keyboard search is enabled in the INI data and the form is in
        /// POS mode. Each key release re-filters RightItemList and binds the first page of results.
        /// </summary>
        private void txtKeyWord_KeyUp(object sender, KeyEventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1" && JsMode == "BtnPos")
            {
                // Every keystroke starts again from the full right-hand item list, so earlier
                // filtering does not narrow the next search.
                SearchSelectCateItemList = RightItemList;
                string hideCateStrTemp = SysConfig.GetInstance().HideCateIds;//分隔的字符内容，为需要扣掉的类型
                string strKeyword = txtKeyWord.Text.Trim();//输入条码或者拼音
                // The numeric or text decision is made only while count is not positive and the
                // box is not empty. An empty box switches back to text search so the full list
                // can reload. Otherwise the previous isKey value is kept.
                if (count <= 0 && !string.IsNullOrEmpty(strKeyword))
                {
                    isKey = isNumberic(strKeyword);
                }
                else if (string.IsNullOrEmpty(strKeyword))
                {
                    isKey = false;
                }

                //转移SelectCateItemList筛选逻辑到SearchSelectCateItemList
                if (hideCateStrTemp != null && hideCateStrTemp.Length > 0)
                {
                    // An entry must carry single quotes around the id to match. With HideCateIds
                    // "'A01','B02'", items in A01 and B02 are dropped, while an unquoted "A01"
                    // would match nothing. Filtering stops once the list is empty.
                    string[] cateItemArr = hideCateStrTemp.Split(',');
                    for (int i = 0; i < cateItemArr.Length; i++)
                    {
                        SearchSelectCateItemList = SearchSelectCateItemList.Where(p => "'" + p.CategoryId + "'" != cateItemArr[i]).ToList();
                        if (SearchSelectCateItemList.Count == 0)
                        {
                            break;
                        }
                    }
                }
                if (!isKey)
                {
                    // Text search runs for a non-empty keyword, or once when the box has just been
                    // emptied after a search. Repeated key releases on an empty box with an empty
                    // preSearchKeyword do nothing.
                    if (!isKey && !string.IsNullOrEmpty(strKeyword) || (string.IsNullOrEmpty(strKeyword) && !string.IsNullOrEmpty(preSearchKeyword)))
                    {

                        SelectCateItemList = SearchSelectCateItemList; //当用户清空搜索框后会触发条件从而重新加载整个列表

                        if (SelectCateItemList != null)
                        {
                            // ItemCode and ItemName are matched as typed; only PYCode is
                            // lowercased, so uppercase letters match pinyin codes only if they
                            // occur in code or name. An empty keyword matches every item, which
                            // reloads the whole list.
                            SelectCateItemList = SelectCateItemList.Where(p => p.ItemCode.Contains(strKeyword) || p.ItemName.Contains(strKeyword) || p.PYCode.ToLower().Contains(strKeyword)).ToList();
                        }
                        //搜索结果大于35个END
                        if (SelectCateItemList.Count > 35)
                        {
                            SelectCateItemList = this.FirstSelectCateItemList;
                        }

                        // LineNo is renumbered from 1 over whatever list will be bound, before
                        // page 1 is drawn.
                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }

                        this.BindRightItem(1);
                        preSearchKeyword = strKeyword;
                    }
                }
                else
                {
                    // Numeric input records the tick count at length 1 in ts[0] and at length 2 in
                    // ts[1]; longer input leaves both unchanged.
                    if (strKeyword.Length % 2 != 0)
                    {

                        if (strKeyword.Length < 3)
                        {
                            ts[0] = Environment.TickCount;

                        }
                    }
                    else
                    {
                        if (strKeyword.Length < 3)
                        {
                            ts[1] = Environment.TickCount;
                        }
                    }

                    // Environment.TickCount is in milliseconds. If "1" is typed at tick 1000 and
                    // "12" at tick 1020, the gap of 20 blocks the search. If "12" arrives at tick
                    // 1100, the search runs. Because the stamps stop changing after length 2, the
                    // same outcome holds for every later keystroke of that entry.
                    if (strKeyword.Length > 1 && Math.Abs(ts[1] - ts[0]) > 40)
                    {
                        SelectCateItemList = SearchSelectCateItemList; //当用户清空搜索框后会触发条件从而重新加载整个列表
                        if (SelectCateItemList != null)
                        {
                            SelectCateItemList = SelectCateItemList.Where(p => p.ItemCode.Contains(strKeyword) || p.ItemName.Contains(strKeyword) || p.PYCode.ToLower().Contains(strKeyword)).ToList();
                        }
                        //搜索结果大于35个END
                        if (SelectCateItemList.Count > 35)
                        {
                            SelectCateItemList = this.FirstSelectCateItemList;
                        }

                        for (int i = 0; i < SelectCateItemList.Count; i++)
                        {
                            SelectCateItemList[i].LineNo = i + 1;
                        }

                        this.BindRightItem(1);
                        preSearchKeyword = strKeyword;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the text form of obj parses as a 64-bit integer. For example,
        /// "6901234567890" and "-5" pass. "12a", an empty string and digit strings beyond the long
        /// range fail.
        /// </summary>
        protected bool isNumberic(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            long num = 0;
            if (long.TryParse(obj.ToString(), out num))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebinds the POS cart grid newest-first, refreshes totals, and pushes the cart to the
        /// secondary display.
        /// </summary>
        private void RefreshShopCart()
        {
            // Clearing DataSource first makes the grid rebind to the reordered list rather than
            // keep the old binding.
            this.dgvTableDetailInfo.DataSource = null;
            if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count > 0)
            {
                this.ShopSalesDetailList = this.ShopSalesDetailList.OrderByDescending(p => p.LineNo).ToList();    //修改购物车倒序顺序(最新的菜品排在上面)
                // Each quantity is formatted with QtyNumber decimals and passed back through
                // DataParse.GetDecimal, so values are held at the configured precision; with
                // QtyNumber 2, 1.2345 becomes "1.23".
                this.ShopSalesDetailList.ForEach(p => p.SalesQty = DrasaRia.TData.DataParse.GetDecimal(p.SalesQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
            }
            this.dgvTableDetailInfo.DataSource = this.ShopSalesDetailList;
            this.dgvTableDetailInfo.Refresh();
            ShowTTLSales();
            string salesQty = string.Empty;
            if (this.ShopSalesDetailList != null && this.ShopSalesDetailList.Count > 0)
            {
                // The display quantity comes from the first (newest) line only when it is a
                // weighed item, shown with three decimals. Otherwise it is "0.000", and an empty
                // cart sends an empty string.
                salesQty = this.ShopSalesDetailList[0] != null && this.ShopSalesDetailList[0].FlagType == MeasureFlagType.称重
                           ? this.ShopSalesDetailList[0].SalesQty.ToString("N3") : "0.000";
            }
            ShowSecondary(CommonSales.GetTransferData(0.00m, 0.00m, ShopOrPay.找零, 0, this.SelectedCustomer, salesQty), this.ShopSalesDetailList, "pos", null);
        }

        /// <summary>
        /// Empties the current cart after mode-specific checks and resets the selected customer in
        /// POS mode.
        /// </summary>
        private void BtnClear_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // The settled and unopened table checks apply to every mode except POS.
                if (JsMode != "BtnPos")
                {
                    if (this.TableParam != null
                        && this.TableParam.TableStatus != null
                        && this.TableParam.TableStatus.Value == (int)TableStatusEnum.已结账)
                    {
                        DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                        return;
                    }
                    if (this.TableParam != null
                        && this.TableParam.TableStatus != null
                        && this.TableParam.TableStatus.Value == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("未开台的桌不允许操作!");
                        return;
                    }
                }
                // The table-detail path always asks for confirmation and then saves the emptied
                // list through BtnBillSave.
                if (JsMode == "BtnBill" && !IsBillOrder)
                {
                    if (lstTableSalesDetail == null || lstTableSalesDetail.Count <= 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("购物车没有商品!");
                        return;
                    }
                    if (DrasaRiaMessageBox.ShowConfirmMsg("是否清空所有商品.", "清空") == DialogResult.No)
                    {
                        txtKeyWord.Focus();
                        return;
                    }
                    lstTableSalesDetail.Clear();
                    BtnBillSave();
                    RefreshTable();
                }
                else
                {
                    if (ShopSalesDetailList == null || ShopSalesDetailList.Count == 0)
                    {
                        DrasaRiaMessageBox.ShowMsg("购物车没有商品!");
                        return;
                    }

                    // Staff with BulkCancel get a confirm dialog and a business log entry. Other
                    // staff get no dialog and must pass the 整单取消 authorization instead.
                    if (SysConfig.GetInstance().G_LoginStaff.BulkCancel)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("是否清空购物车.", "整单取消") == DialogResult.No)
                        {
                            txtKeyWord.Focus();
                            return;
                        }
                        Log.SaveLogByBusiness(string.Format("整单取消 操作人员:{0}", this.StaffCode));
                    }
                    else
                    {
                        if (!SysConfig.GetInstance().G_LoginStaff.BulkCancel && !GetStaffRule(Authorize.整单取消, this.StaffCode))
                        {
                            return;
                        }
                    }

                    if (ShopSalesDetailList != null)
                    {
                        ShopSalesDetailList.Clear();
                    }
                    this.dgvTableDetailInfo.DataSource = null;
                    // The customer is cleared on the form, in the shared SysConfig instance and in
                    // the customer control, so the next sale starts without one.
                    this.SelectedCustomer = null;
                    SysConfig.GetInstance().CurCustMaster = null;
                    UcCustomer.SetCustData(this.SelectedCustomer);
                    // RefreshShopCart also resets the totals and the secondary display to the now
                    // empty cart.
                    RefreshShopCart();
                }
            }
            catch { }
        }

        /// <summary>
        /// Starts a table change. This handler has no try block, so exceptions are not caught here.
        /// </summary>
        private void BtnHzTableClick(object sender, EventArgs e)
        {
            if (JsMode == "BtnPos")
            {
                DrasaRiaMessageBox.ShowMsg("如需换桌操作,请切换开单模式!");
                return;
            }
            if (string.IsNullOrEmpty(this.TableParam.TableId))
            {
                DrasaRiaMessageBox.ShowMsg("请选中桌台!");
                return;
            }
            // TableStatus is nullable; a null status equals neither value and is rejected.
            if (this.TableParam.TableStatus != (int)TableStatusEnum.已开台
                && this.TableParam.TableStatus != (int)TableStatusEnum.已点单)
            {
                DrasaRiaMessageBox.ShowMsg("开台或点单的台才允许换桌!");
                return;
            }
            // A new APIChangeTable replaces the previous one even when the user then declines,
            // leaving it with no source data.
            changeTable = new APIChangeTable();
            if (DrasaRiaMessageBox.ShowConfirmMsg("确认要换桌吗?确认换桌后请选择目标桌.", "提示") == DialogResult.Yes)
            {
                // Nothing is sent here. Only the source table id, its presale id and the
                // isChangeTable flag are recorded for the target selection the prompt asks for.
                if (this.TableParam != null && this.TableParam.apiStoreTable != null && this.TableParam.apiStoreTable.preSaleshDto != null)
                {
                    changeTable.tableId = TableParam.TableId;
                    changeTable.preSalesId = this.TableParam.apiStoreTable.preSaleshDto.id;
                    isChangeTable = true;
                }
            }
        }

        private void txtKeyWord_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter clears the box. KeyUp follows KeyPress, so the search handler then sees an
            // empty box and resets to text mode, reloading the list if a keyword was active.
            if (e.KeyChar == Convert.ToChar(13))
            {
                txtKeyWord.Clear();
            }
        }

        /// <summary>
        /// Builds a comma-separated category id list from the DisPlayItemCateAll setting. It then
        /// adds two further rounds of ids, each derived by passing the previous round's categories
        /// through CommonSales.GetCateStr. Ids are not de-duplicated, and an empty first result
        /// returns an empty string.
        /// </summary>
        private string GetCateIdStr()
        {
            string cateIds = string.Empty;

            cateIds = CommonSales.GetCateStr(SysConfig.GetInstance().SysINIData.DisPlayItemCateAll);
            if (!string.IsNullOrEmpty(cateIds))
            {
                List<CategoryMaster> lstCate = CategoryBLL.getInstance().GetCateMore(cateIds);
                string tempCate = "";
                string childCateIds = "";
                if (lstCate != null && lstCate.Count > 0)
                {
                    // The join adds commas only between ids, so three categories give "a,b,c".
                    for (int i = 0; i < lstCate.Count; i++)
                    {
                        if (i == lstCate.Count - 1)
                        {
                            tempCate += lstCate[i].Id;
                        }
                        else
                        {
                            tempCate += lstCate[i].Id + ",";
                        }
                    }
                    childCateIds = CommonSales.GetCateStr(tempCate);
                    if (!string.IsNullOrEmpty(childCateIds))
                    {
                        cateIds = cateIds + "," + childCateIds;
                    }
                }
                // The second round runs only if the first round produced ids, so an empty first
                // round stops the expansion.
                if (!string.IsNullOrEmpty(childCateIds))
                {
                    List<CategoryMaster> lstCateOther = CategoryBLL.getInstance().GetCateMore(childCateIds);
                    string tempCateOther = "";
                    string grandchildCateIds = "";
                    if (lstCateOther != null && lstCateOther.Count > 0)
                    {
                        for (int i = 0; i < lstCateOther.Count; i++)
                        {
                            if (i == lstCateOther.Count - 1)
                            {
                                tempCateOther += lstCateOther[i].Id;
                            }
                            else
                            {
                                tempCateOther += lstCateOther[i].Id + ",";
                            }
                        }
                        grandchildCateIds = CommonSales.GetCateStr(tempCateOther);
                        if (!string.IsNullOrEmpty(grandchildCateIds))
                        {
                            cateIds = cateIds + "," + grandchildCateIds;
                        }
                    }
                }
            }
            return cateIds;
        }

        /// <summary>
        /// Asks for a source and target table, resolves each by code or name, and if IsMergerTable
        /// returns true switches the form to the target table.
        /// </summary>
        private void BtnMergerClick(object sender, EventArgs e)
        {
            if (JsMode == "BtnPos")
            {
                DrasaRiaMessageBox.ShowMsg("开单模式才允许并单操作!");
                return;
            }
            using (FrmTableMerger tableMerget = new FrmTableMerger(TableType.Merging))
            {
                tableMerget.StartPosition = FormStartPosition.CenterScreen;
                tableMerget.ShowInTaskbar = false;
                tableMerget.ShowDialog();
                if (tableMerget.DialogResult == DialogResult.OK)
                {
                    mergerTable = new APIMergerTable();
                    string targetTableCode = tableMerget.ReturnTargetTable;
                    string operatingTableCode = tableMerget.ReturnOperatingTable;
                    // Type "1" looks up the source table and "2" the target; the target is looked
                    // up only after the source resolves.
                    StoreTable st = this.GetTableId(operatingTableCode, "1");
                    string operatingTableId = string.Empty;
                    if (st != null)
                    {
                        operatingTableId = st.id;
                    }
                    string targetTableId = string.Empty;
                    if (!string.IsNullOrEmpty(operatingTableId))
                    {
                        st = this.GetTableId(targetTableCode, "2");
                        if (st != null)
                        {
                            targetTableId = st.id;
                        }
                    }
                    // If either table cannot be resolved, including a cancelled picker, no merge
                    // is attempted and the keyword box is reset.
                    if (string.IsNullOrEmpty(operatingTableId) || string.IsNullOrEmpty(targetTableId))
                    {
                        DrasaRiaMessageBox.ShowMsg("找不到指定桌台.");
                        this.txtKeyWord.Text = string.Empty;
                        this.txtKeyWord.Focus();
                        return;
                    }
                    mergerTable.storeId = this.StoreId;
                    mergerTable.sourceTableId = operatingTableId;
                    mergerTable.targetTableId = targetTableId;
                    if (IsMergerTable(mergerTable))
                    {
                        if (this.TableParam != null)
                        {
                            // After a successful merge the form follows the target table, so
                            // RefreshTable reloads that table.
                            this.TableParam.TableId = targetTableId;
                        }
                        RefreshTable();
                    }
                }
                // Focus returns to the keyword box whether or not the dialog was confirmed.
                this.txtKeyWord.Focus();
            }
        }

        /// <summary>
        /// 获取指定桌台的id
        /// </summary>
        /// <param name="tableCode">桌台编码或桌台名字</param>
        private StoreTable GetTableId(string tableCode, string typeStr)
        {
            // typeStr is kept in the form's type field and also passed to the picker dialog when
            // several tables match.
            type = typeStr;
            StoreTable storeTable = null;

            if (RightTableList != null && RightTableList.Count > 0)
            {
                lstSearchTable = new List<StoreTable>();
                // A table matches when tableCode equals either its name or its code. For example,
                // "A1" can match one table by code and another by name, giving two candidates.
                lstSearchTable = RightTableList.Where(p => p.tableName == tableCode || p.tableCode == tableCode).ToList();
                int seq = 1;
                // Candidates are numbered 1 to n in place on the shared StoreTable objects, for
                // display in the picker.
                lstSearchTable.ForEach(p => p.lineNo = seq++);
                // Exactly one match is returned directly. Several matches open the picker, and
                // cancelling it returns null. No match or an empty table list also returns null.
                if (lstSearchTable != null && lstSearchTable.Count == 1)
                {
                    storeTable = RightTableList.Where(p => p.tableName == tableCode || p.tableCode == tableCode).ToList().Count == 0
                               ? null : RightTableList.Where(p => p.tableName == tableCode || p.tableCode == tableCode).ToList()[0];
                }
                else if (lstSearchTable != null && lstSearchTable.Count > 0)
                {
                    using (FrmTableMergerList tableMergetList = new FrmTableMergerList(lstSearchTable, type))
                    {
                        tableMergetList.StartPosition = FormStartPosition.CenterScreen;
                        tableMergetList.ShowInTaskbar = false;
                        tableMergetList.TopMost = true;
                        tableMergetList.ShowDialog();
                        if (tableMergetList.DialogResult == DialogResult.OK)
                        {
                            storeTable = tableMergetList.ReturnStoreTable;
                        }
                        else
                        {
                            storeTable = null;
                        }
                    }
                }
                else
                {
                    storeTable = null;
                }
            }
            return storeTable;
        }

        /// <summary>
        /// In POS mode this button toggles between sales and return mode; in table mode it starts
        /// the clock on the selected line.
        /// </summary>
        private void btnStartClock_BtnClick(object sender, EventArgs e)
        {
            try
            {
                if (JsMode == "BtnPos")
                {
                    // Mode cannot change while the cart has lines. The message depends on
                    // SalesStatus, but the handler returns even when neither status applies.
                    if (ShopSalesDetailList != null && ShopSalesDetailList.Count > 0)
                    {
                        if (SalesStatus == SalesStatusEnum.销售)
                        {
                            DrasaRiaMessageBox.ShowMsg("当前销售单未完成，不允许操作.", "提示");
                        }
                        if (SalesStatus == SalesStatusEnum.批发)
                        {
                            DrasaRiaMessageBox.ShowMsg("当前批发单未完成，不允许操作.", "提示");
                        }
                        txtKeyWord.Focus();
                        return;
                    }
                    // Only leaving sales mode for return mode needs the NoTicketReturn flag or the
                    // 退货 authorization; switching back to sales is unchecked.
                    if (BaseForm.SalesMode)
                    {
                        if (!SysConfig.GetInstance().G_LoginStaff.NoTicketReturn && !GetStaffRule(Authorize.退货, this.StaffCode))
                        {
                            return;
                        }
                    }
                    BaseForm.SalesMode = !BaseForm.SalesMode;
                    txtKeyWord.Focus();
                    ShowTTLSales();
                    DrasaRiaMessageBox.ShowMsg(BaseForm.SalesMode == true ? "当前为【销售】状态！" : "当前为【退货】状态！");
                    // The new mode is copied to SysConfig so that other readers of the shared
                    // config see the same state.
                    SysConfig.GetInstance().SalesMode = BaseForm.SalesMode;
                }
                else
                {
                    if (JsMode != "BtnPos" && this.TableParam != null && this.TableParam.TableStatus != null && this.TableParam.TableStatus.Value == (int)TableStatusEnum.已结账)
                    {
                        DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                        return;
                    }

                    // Lines flagged IsFree "1" cannot be clocked. Each clock button passes its own
                    // code to TimeStock: "2" here, "3" for end, and "1" for reset.
                    if (this.selectSalesDetail.IsFree == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("赠送商品不允许起钟!");
                        return;
                    }
                    if (TimeStock("2"))
                    {
                        RefreshSelectedTableInfo();
                    }
                }

            }
            catch { }
        }

        /// <summary>
        /// Ends the clock on the selected line. It has no POS-mode branch, and it updates both the
        /// table details and the table's displayed amount.
        /// </summary>
        private void btnEndClock_BtnClick(object sender, EventArgs e)
        {
            try
            {
                if (JsMode != "BtnPos" && this.TableParam != null && this.TableParam.TableStatus != null && this.TableParam.TableStatus.Value == (int)TableStatusEnum.已结账)
                {
                    DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                    return;
                }
                if (this.selectSalesDetail.IsFree == "1")
                {
                    DrasaRiaMessageBox.ShowMsg("赠送商品不允许下钟!");
                    return;
                }
                if (TimeStock("3"))
                {
                    RefreshSelectedTableInfo();
                    RefreshTableAmt();
                }
            }
            catch { }
        }

        /// <summary>
        /// Copies the current presale's payAmt onto every RightTableList entry whose tableCode
        /// equals the current table's code. It rebinds the current page of tables once for each
        /// such entry.
        /// </summary>
        private void RefreshTableAmt()
        {
            if (this.RightTableList != null && this.RightTableList.Count > 0
                && this.TableParam != null && this.TableParam.apiStoreTable != null)
            {
                string tbCode = this.TableParam.apiStoreTable.tableCode;
                foreach (StoreTable item in this.RightTableList)
                {
                    if (item.tableCode == tbCode && this.TableParam != null && this.TableParam.apiStoreTable != null
                        && this.TableParam.apiStoreTable.preSaleshDto != null)
                    {
                        item.realSalesAmt = this.TableParam.apiStoreTable.preSaleshDto.payAmt;
                        this.BindRightTable(this.nRightPageIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the clock on the selected line through TimeStock("1"). Only the table details are
        /// refreshed, not the amount shown on the table list.
        /// </summary>
        private void btnResetClock_BtnClick(object sender, EventArgs e)
        {
            try
            {
                if (JsMode != "BtnPos" && this.TableParam != null && this.TableParam.TableStatus != null && this.TableParam.TableStatus.Value == (int)TableStatusEnum.已结账)
                {
                    DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                    return;
                }
                if (this.selectSalesDetail.IsFree == "1")
                {
                    DrasaRiaMessageBox.ShowMsg("赠送商品不允许重置起钟!");
                    return;
                }
                if (TimeStock("1"))
                {
                    this.RefreshSelectedTableInfo();
                }
            }
            catch { }
        }
    }
}
