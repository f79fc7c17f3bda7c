/*
 * Handles the buttons, keyword box and scale events of the goods entry screen. It pages the left
 * list of entered goods, clears, suspends or recalls that list, passes it to the stock dialog
 * chosen by GoodType, and deletes a cloud stock-take plan. The paging handlers rebuild
 * ucGoodsRowList1.Controls from SalesItemList, using the LineNo of the first and last rows on
 * screen to find the next page, so they rely on LineNo running from 1 to Count. The right-hand
 * item grid shares RightItemList, nRightPageSize, nRightPageIndex and nRightTTLPage across the
 * keyboard toggle, keyword search and AI recognition. TriggerByWeight and FasterTriggerByWeight
 * decide from successive scale weights when to recognise, and YYAiRecognize sends the weight to
 * the AI client and hands the returned codes to AiBindItem for the grid.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.MainMenu.UCControl;
using DrasaRia.TControl;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 销售主界面
    /// </summary>
    public partial class FrmGoodsMain : BaseForm
    {
        /// <summary>
        /// Shows the page before the one on screen. With a current row, the LineNo of the first and
        /// last visible rows picks the target page; without one, it jumps to the last page. Both
        /// paging buttons stay disabled while rows are rebuilt, and focus goes back to the keyword
        /// box afterwards.
        /// </summary>
        private void btnPageUp_Click(object sender, EventArgs e)
        {
            this.btnPageUp.Enabled = false;
            this.btnPageDown.Enabled = false;
            if (this.ucGoodsRowList1 != null && this.ucGoodsRowList1.SalesItemList != null && this.ucGoodsRowList1.SalesItemList.Count > 0)
            {
                var SalesItemList = this.ucGoodsRowList1.SalesItemList;
                int nPageSize = GetPageSize();
                int nLineNo = 0;
                if (this.ucGoodsRowList1.CurrentUCSales != null)
                {
                    // The first and last row controls give the LineNo range now on screen, because
                    // every branch adds rows in ascending LineNo order.
                    var ucSalesRowAtBegain = (UCGoodsRow)(ucGoodsRowList1.Controls[0]);
                    int nFirstLast = ucSalesRowAtBegain.salesItem.LineNo;

                    var ucSalesRow = (UCGoodsRow)(ucGoodsRowList1.Controls[ucGoodsRowList1.Controls.Count-1]);
                    if (ucSalesRow != null) {
                        nLineNo = ucSalesRow.salesItem.LineNo;
                    }

                    // Reached when nLineNo is at least twice the page size, so a full page exists
                    // before the first visible row. Example with page size 5 and rows 11 to 15 on
                    // screen: nFirstLast is 11 and nLineNo is 15, so LineNo 6 to 10 are shown.
                    if (nLineNo > nPageSize && nLineNo - nPageSize * 2 >= 0)
                    {
                        ucGoodsRowList1.Controls.Clear();
                        var salesItems = SalesItemList.FindAll(p => p.LineNo >= (nFirstLast - nPageSize) && p.LineNo < nFirstLast);
                        if (salesItems != null) {
                            foreach (var sale in salesItems.OrderBy(p => p.LineNo))
                            {
                                AddNewUCSalesRow(sale, false);
                            }
                        }
                    }
                    else if (nLineNo >= nPageSize && nLineNo - nPageSize * 2 < 0)
                    {
                        // The last visible LineNo lies between one and two page sizes, so the
                        // previous page is the first one. Example with page size 5 and rows 6 to 9
                        // on screen: LineNo 1 to 5 are shown.
                        ucGoodsRowList1.Controls.Clear();
                        var salesItems = SalesItemList.FindAll(p => p.LineNo <= nPageSize);
                        if (salesItems != null) {
                            foreach (var sale in salesItems.OrderBy(p => p.LineNo))
                            {
                                AddNewUCSalesRow(sale, false);
                            }
                        }
                    }
                    else
                    {//在第一页
                        // The last visible row is below one page size, so the whole list is
                        // redrawn in LineNo order.
                        ucGoodsRowList1.Controls.Clear();
                        var salesItems = SalesItemList;
                        if (salesItems != null) {
                            foreach (var sale in salesItems.OrderBy(p => p.LineNo))
                            {
                                AddNewUCSalesRow(sale, false);
                            }
                        }
                    }
                }
                else
                {
                    // With no current row the last page is shown, on the assumption that LineNo
                    // runs from 1 to Count. Example: 12 items and page size 5 give LineNo greater
                    // than 7, so rows 8 to 12.
                    nLineNo = ucGoodsRowList1.SalesItemList.Count;
                    ucGoodsRowList1.Controls.Clear();
                    var salesItems = SalesItemList.FindAll(p => p.LineNo > nLineNo - nPageSize);
                    if (salesItems != null) {
                        foreach (var sale in salesItems.OrderBy(p => p.LineNo))
                        {
                            AddNewUCSalesRow(sale, false);
                        }
                    }
                }
            }
            this.btnPageUp.Enabled = true;
            this.btnPageDown.Enabled = true;
            this.txtKeyword.Focus();
        }

        /// <summary>
        /// Shows the page after the one on screen, starting after the last visible row. Nothing
        /// changes when no row is current, when the list fits in one page, or when the last visible
        /// row is already the last item.
        /// </summary>
        private void btnPageDown_Click(object sender, EventArgs e)
        {
            this.btnPageUp.Enabled = false;
            this.btnPageDown.Enabled = false;
            if (this.ucGoodsRowList1 != null && this.ucGoodsRowList1.SalesItemList != null && this.ucGoodsRowList1.SalesItemList.Count > 0)
            {
                var SalesItemList = this.ucGoodsRowList1.SalesItemList;
                int nLineNo = 0;
                int nPageSize = GetPageSize();
                if (CurrentUCSalesRow != null)
                {
                    // This value is replaced at once by the LineNo of the last visible row, which
                    // is what decides the next page.
                    nLineNo = CurrentUCSalesRow.salesItem.LineNo;

                    var ucSalesRow = (UCGoodsRow)(ucGoodsRowList1.Controls[ucGoodsRowList1.Controls.Count - 1]);
                    if (ucSalesRow != null) {
                        nLineNo = ucSalesRow.salesItem.LineNo;
                    }

                    int totalRow = SalesItemList.Count;

                    // totalRow also serves as the highest LineNo, so nLineNo equal to totalRow
                    // means the final item is already visible.
                    if (totalRow > nPageSize && nLineNo != totalRow)
                    {
                        // Example with page size 5, 12 items and rows 1 to 5 on screen: 5 + 5 is
                        // less than 12, so LineNo 6 to 10 are shown.
                        if (nLineNo < totalRow && nLineNo + nPageSize < totalRow)
                        {
                            ucGoodsRowList1.Controls.Clear();
                            var salesItems = SalesItemList.FindAll(p => p.LineNo > nLineNo && p.LineNo <= nLineNo + nPageSize);
                            if (salesItems != null) {
                                foreach (var sale in salesItems.OrderBy(p => p.LineNo))
                                {
                                    AddNewUCSalesRow(sale, false);
                                }
                            }
                        }
                        else if (nLineNo < totalRow && nLineNo + nPageSize >= totalRow)
                        {//在最后一页
                            // With rows 6 to 10 on screen, 10 + 5 is at least 12, so the remaining
                            // LineNo 11 and 12 form a shorter last page.
                            ucGoodsRowList1.Controls.Clear();
                            var salesItems = SalesItemList.FindAll(p => p.LineNo > nLineNo);
                            if (salesItems != null) {
                                foreach (var sale in salesItems.OrderBy(p => p.LineNo))
                                {
                                    AddNewUCSalesRow(sale, false);
                                }
                            }
                        }
                    }
                }
            }
            this.btnPageUp.Enabled = true;
            this.btnPageDown.Enabled = true;
            this.txtKeyword.Focus();
        }

        /// <summary>
        /// After confirmation, clears both the row controls and the backing SalesItemList, so the
        /// view and the data stay in step before the amount and the selection colour are refreshed.
        /// </summary>
        private void btnempty_Click(object sender, EventArgs e)
        {
            DialogResult dlr = DrasaRiaMessageBox.ShowConfirmMsg("是否清空商品?", "清空提示");
            if (dlr == DialogResult.No) {
                return;
            }
            this.ucGoodsRowList1.Controls.Clear();
            this.ucGoodsRowList1.SalesItemList.Clear();
            RefreshAmt();
            ShownSeledColor();
        }
        /// <summary>
        /// 下一步
        /// </summary>
        private void pnlNext_Click(object sender, EventArgs e)
        {
            // Each GoodType receives the whole SalesItemList. Breakage, StockFlow and Allocting
            // open a full-screen modal dialog, and the list is cleared and the totals refreshed
            // only when the dialog returns OK. ClearTake and TakeStock submit the list directly,
            // and any other type does nothing. The using blocks dispose each dialog after it
            // closes.
            switch (GoodType)
            {
                case "Breakage":
                    using (FrmGoodsStockadjh From = new FrmGoodsStockadjh(this.ucGoodsRowList1.SalesItemList, string.Empty))
                    {
                        From.StartPosition = FormStartPosition.Manual;
                        From.Location = new Point(0, 0);
                        // The dialog is placed at the origin and sized to the primary screen
                        // bounds, so it covers that screen.
                        int width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                        int height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                        From.Size = new System.Drawing.Size(width, height);
                        From.Activate();
                        From.ShowDialog();
                        if (From.DialogResult == DialogResult.OK)
                        {
                            this.ucGoodsRowList1.Controls.Clear();
                            this.ucGoodsRowList1.SalesItemList.Clear();
                            RefreshAmt();
                            ShownSeledColor();
                        }
                    }
                    break;
                case "StockFlow":
                    using (FrmDoStockFlowMgr From = new FrmDoStockFlowMgr(this.ucGoodsRowList1.SalesItemList, string.Empty))
                    {
                        From.StartPosition = FormStartPosition.Manual;
                        From.Location = new Point(0, 0);
                        int width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                        int height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                        From.Size = new System.Drawing.Size(width, height);
                        From.Activate();
                        From.ShowDialog();
                        if (From.DialogResult == DialogResult.OK)
                        {
                            this.ucGoodsRowList1.Controls.Clear();
                            this.ucGoodsRowList1.SalesItemList.Clear();
                            RefreshAmt();
                            ShownSeledColor();
                        }
                    }
                    break;
                case "Allocting":
                    using (FrmAllocating From = new FrmAllocating(this.ucGoodsRowList1.SalesItemList, string.Empty))
                    {
                        From.StartPosition = FormStartPosition.Manual;
                        From.Location = new Point(0, 0);
                        int width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
                        int height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
                        From.Size = new System.Drawing.Size(width, height);
                        From.Activate();
                        From.ShowDialog();
                        if (From.DialogResult == DialogResult.OK)
                        {
                            this.ucGoodsRowList1.Controls.Clear();
                            this.ucGoodsRowList1.SalesItemList.Clear();
                            RefreshAmt();
                            ShownSeledColor();
                        }
                    }
                    break;
                case "ClearTake":
                    submitClearTake(this.ucGoodsRowList1.SalesItemList);
                    break;

                case "TakeStock":
                    submitfastTake(this.ucGoodsRowList1.SalesItemList);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 下一步
        /// </summary>
        private void lblNext_Click(object sender, EventArgs e)
        {
            // Forwards to pnlNext_Click, which does not use its sender, so the label and the panel
            // act the same.
            pnlNext_Click(null, e);
        }
        
        private void btnAddItem_Click(object sender, EventArgs e)
        {
            // Goes on when the logged-in staff has EditItems or GetStaffRule grants 商品编辑 for
            // StaffCode; the click does nothing only when both are false.
            if (!SysConfig.GetInstance().G_LoginStaff.EditItems && !GetStaffRule(Authorize.商品编辑, StaffCode))
            {
                return;
            }
            ShowItemAdd(SysConfig.GetInstance().TradeType);
            this.txtKeyword.Focus();
        }

        private void BtnDownBarCodeClick(object sender, EventArgs e)
        {
            // Opens the barcode list as a modal dialog sized to the primary screen.
            Form DwForm = new DrasaRia.ItemManageUI.FrmBarCodeList();
            DwForm.StartPosition = FormStartPosition.CenterScreen;
            DwForm.Location = new Point(0, 0);
            int width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
            int height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
            DwForm.Size = new System.Drawing.Size(width, height);
            DwForm.Activate();
            DwForm.ShowDialog();

        }

        /// <summary>
        /// The button's Tag picks its mode. "99" deletes the cloud stock-take plan held in
        /// APICommonData.stktakePlan. Any other value suspends the current list, or recalls a
        /// suspended one when the list is empty.
        /// </summary>
        private void btnPut_Click(object sender, EventArgs e)
        {
            if (this.btnPut.Tag.ToString() == "99")
            {
                if (!IsCloudTakedelete())
                {
                    DrasaRiaMessageBox.ShowMsg("员工没有权限删除盘点计划单,请前往员工角色授权!");
                    return;
                }
                if (DrasaRiaMessageBox.ShowConfirmMsg($"是否确认删除盘点计划单[{APICommonData.stktakePlan.stkNo}],注意:与该相关的盘点单也将被删除", "确认") == DialogResult.Yes)
                {

                    try
                    {
                        ReturnGoodsTraffic returnGoodsTraffic = new ReturnGoodsTraffic();

                        //调用API删除云端盘点计划单
                        FrmWaiting FrmWaitingdelte = new FrmWaiting((objYun, args) =>
                        {
                            // Writes the reply into the captured local, which is read only after
                            // ShowDialog returns.
                            returnGoodsTraffic = DrasaRia.API.CloudTakeBLL.DelteStktakeplan(APICommonData.stktakePlan.id).Data;
                        }, 60, "正在删除盘点计划数据信息，请稍后...");

                        FrmWaitingdelte.StartPosition = FormStartPosition.CenterScreen;
                        FrmWaitingdelte.ShowDialog(this);

                        // A message set by the waiting form is shown before the reply is checked.
                        if (!string.IsNullOrEmpty(FrmWaitingdelte.Message))
                        {
                            DrasaRiaMessageBox.ShowMsg(FrmWaitingdelte.Message);
                        }
                        // Success needs a non-null reply whose code equals "0", compared without
                        // regard to case.
                        if (returnGoodsTraffic != null && string.Compare(returnGoodsTraffic.code, "0", true) == 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("删除盘点计划单成功", 1);
                            TLog.Log.SaveLogByAPI($"调用云端API删除计划单信息接口成功,盘点计划单号:{APICommonData.stktakePlan.stkNo}");

                            // After a successful delete, the suspended TakeStock.bat file in the
                            // TakeStock folder is removed and this form closes.
                            string greceipts = string.Format("{0}", "TakeStock");
                            var filepath = Utils.GetGoodFilePath(greceipts);
                            var fileName = greceipts + ".bat";
                            Utils.DeleteSuspendByFileName(filepath, fileName);
                            this.Close();
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg($"删除盘点计划单[{APICommonData.stktakePlan.stkNo}]失败,错误描述:{returnGoodsTraffic.msg}");
                            TLog.Log.SaveLogByAPI($"调用云端API删除计划单信息接口失败,错误码:{returnGoodsTraffic.msg}");
                        }
                    }
                    catch (Exception ex)
                    {
                        DrasaRiaMessageBox.ShowMsg($"删除盘点计划单[{APICommonData.stktakePlan.stkNo}]失败");
                        TLog.Log.SaveLogByAPI($"调用云端API删除盘点计划接口失败,错误码:{ex.ToString()}");
                    }

                }
            }
            else
            {
                // With no goods entered, the button recalls a suspended ClearTake list through
                // FrmGoodsPut.
                if (this.ucGoodsRowList1.SalesItemList.Count <= 0)
                {
                    FrmGoodsPut From = new FrmGoodsPut("ClearTake");
                    From.StartPosition = FormStartPosition.CenterScreen;
                    From.ShowDialog();
                    if (From.DialogResult == DialogResult.OK)
                    {
                        DoStockFlowMgrMaster shopingCart = From.returnStockFlow;
                        // A recalled order is loaded only when it has at least one detail line.
                        if (shopingCart != null && shopingCart.stockFlowDetails != null && shopingCart.stockFlowDetails.Count > 0)
                        {
                            // GetOrder loads the order first. Its suspend file is then deleted;
                            // the file name is "ClearTake" plus expressCompany, parsed by
                            // Convert.ToDateTime and formatted as the 14 digits yyyyMMddHHmmss,
                            // with ".bat" added. A value that Convert.ToDateTime cannot parse
                            // throws here.
                            GetOrder(shopingCart);
                            //获取文件名
                            string greceipts1 = string.Format("{0}{1}", "ClearTake", Convert.ToDateTime(shopingCart.expressCompany).ToString("yyyyMMddHHmmss"));
                            var filepath1 = Utils.GetGoodFilePath(greceipts1);
                            var fileName1 = greceipts1 + ".bat";
                            Utils.DeleteSuspendByFileName(filepath1, fileName1);
                        }
                    }

                }
                else
                {
                    // With goods entered, the list is saved as a suspended order after
                    // confirmation, and then the rows and the list are cleared.
                    DialogResult dlr = DrasaRiaMessageBox.ShowConfirmMsg("是否确认挂单", "确认");
                    if (dlr != DialogResult.Yes)
                    {
                        return;
                    }
                    Save(this.ucGoodsRowList1.SalesItemList);
                    this.ucGoodsRowList1.Controls.Clear();
                    this.ucGoodsRowList1.SalesItemList.Clear();
                    RefreshAmt();
                }
            }
        }

        /// <summary>
        /// Runs only when the store includes the main store. It scans SubstorePermmgrList entries
        /// of the form code:value, and the first entry with code "9000" whose value is not "1"
        /// hides lblPriceNumbr and shows lblPurchasePriceMsg. permmgr[1] is read only after the
        /// code matches "9000", so entries without ':' are passed over unless their code is "9000".
        /// </summary>
        private void SetDisplayCloumn()
        {
            if (SysConfig.GetInstance().G_StoreInfo != null && SysConfig.GetInstance().G_StoreInfo.includeMainStore)
            {
                foreach (var item in SysConfig.GetInstance().SubstorePermmgrList)
                {
                    string[] permmgr = item.Split(':');
                    if (permmgr[0] == "9000" && permmgr[1] != "1")//总部挂单权限 无 则旗舰店也没
                    {
                        this.lblPriceNumbr.Visible = false;
                        this.lblPurchasePriceMsg.Visible = true;
                        break;
                    }
                }
            }
        }



        /// <summary>
        /// Toggles the on-screen search keyboard in the right menu. The new state is written to the
        /// POS section of the INI file and to SysINIData, so the running session and later starts
        /// agree.
        /// </summary>
        private void btnKeyBoard_Click(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                string iss = "false";

                INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, iss);
                // Hiding the keyboard collapses rows 5 and 4 and gives row 3 all the height.
                this.tRightMenu.RowStyles[5] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F);
                this.tRightMenu.RowStyles[4] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F);
                this.tRightMenu.RowStyles[3] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F);
                SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = (iss == "false" ? false : true);

                //当前列数·
                int nrow = SysConfig.GetInstance().G_uiConfig.UIItemColumnCount;
                //当前行数
                int ncolumn = SysConfig.GetInstance().G_uiConfig.UIItemRowCount;

                // nrow holds the column count and ncolumn the row count, and only their product is
                // used. GetScreenSize can change both through ref before the product is taken.
                UcItemStyle ucItemStyle = CommonFormSet.GetUcItemStyle();
                //载入配置
                CommonFormSet.GetScreenSize(ref nrow, ref ncolumn, ucItemStyle);

                // Example: a 4 by 4 grid gives 16 items per page, so 23 items give Math.Ceiling(23
                // / 16) = 2 pages. A null or empty list gives 0 pages.
                nRightPageSize = nrow * ncolumn;
                nRightPageIndex = 1;

                if ((RightItemList != null && RightItemList.Count > 0))
                {
                    nRightTTLPage = (int)(Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize));
                }
                else
                {
                    nRightTTLPage = 0;
                }
                BindRightItem(1);//绑定右侧
            }
            else
            {
                string iss = "true";
                INIFile.GetInstance().IniWriteValue("POS", INIType.IsShowSearchKeyboard, iss);
                // Showing the keyboard fixes row 5 at 276 pixels, gives row 4 the rest of the
                // height and collapses row 3.
                this.tRightMenu.RowStyles[5] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 276F);
                this.tRightMenu.RowStyles[4] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F);
                this.tRightMenu.RowStyles[3] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F);
                SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard = (iss == "true" ? true : false);

                UcItemStyle ucItemStyle = CommonFormSet.GetUcItemStyle();

                // With the keyboard open, a page holds a fixed 15 items, so 23 items give
                // Math.Ceiling(23 / 15) = 2 pages.
                nRightPageSize = 3 * 5;
                nRightPageIndex = 1;

                if ((RightItemList != null && RightItemList.Count > 0))
                {
                    nRightTTLPage = (int)(Math.Ceiling(RightItemList.Count * 1.0 / nRightPageSize));
                }
                else
                {
                    nRightTTLPage = 0;
                }
                BindRightItemKeyboard(1);//绑定右侧
            }
            // Read back from the layout, so it is true only after the branch that gives row 5 a
            // height.
            isOpenKeyboard = this.tRightMenu.RowStyles[5].Height > 0F;
        }

        /// <summary>
        /// Searches as the keyword changes, but only while the search keyboard is shown and
        /// OpenKeyboardSearch is "1". Escape is ignored.
        /// </summary>
        private void txtKeyword_KeyUp(object sender, KeyEventArgs e)
        {
            this.txtKeyword.Focus();
            if (e.KeyCode == Keys.Escape)
            {
                return;
            }
            if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
            {
                return;
            }
            //开启搜索模式
            if (SysConfig.GetInstance().SysINIData.OpenKeyboardSearch == "1")
            {
                string strKey = this.txtKeyword.Text.Trim();
                // isKey is recomputed only while count is at most zero, so later keystrokes keep
                // the numeric or non-numeric decision made then.
                if (count <= 0)
                {
                    if (!string.IsNullOrEmpty(strKey))
                    {
                        isKey = isNumberic(strKey);
                    }
                }
                // Non-numeric text searches on every key. An empty box also searches when the
                // previous keyword was not empty, so clearing the box refreshes the results.
                if ((!isKey && !string.IsNullOrEmpty(strKey)) || (string.IsNullOrEmpty(strKey) && !string.IsNullOrEmpty(preSearchKeyword)))
                {
                    searchItemByCateOrCache(true, strKey.ToUpper());
                }
                else
                {
                    // Timestamps are taken only at lengths 0, 1 and 2: length 1 sets ts1, and
                    // lengths 0 and 2 set ts2. The gap is therefore fixed between the first and
                    // second characters and reused for every longer key.
                    if (strKey.Length % 2 != 0)
                    {
                        if (strKey.Length < 3)
                        {
                            var tm1 = DateTime.Now;
                            ts1 = new TimeSpan(tm1.Ticks);
                        }
                    }
                    else
                    {
                        if (strKey.Length < 3)
                        { var tm2 = DateTime.Now; ts2 = new TimeSpan(tm2.Ticks); }
                    }
                    var ts = ts1.Subtract(ts2).Duration();
                    // Example: a second digit typed 300 ms after the first gives a gap over 200
                    // ms, so every key from length 2 on searches. A 50 ms gap means no search at
                    // any longer length.
                    if (strKey.Length > 1 && ts.TotalMilliseconds > 200)
                    {
                        searchItemByCateOrCache(true, strKey.ToUpper());
                    }

                }
                // Kept so the next key-up can tell that the box has just been emptied.
                preSearchKeyword = strKey;
            }
            this.txtKeyword.Focus();

        }
        /// <summary>
        /// Asks the AI client whether to recognise at this weight, sending the stable or unstable
        /// status chosen by aiStableflag. It returns the reply's ExecIdentify, and an exception is
        /// logged and gives false, so a failed call never starts recognition.
        /// </summary>
        private bool YYAiWeightJudge(int globalWeight)
        {
            try
            {
                var range = new AiWeightJudge
                {
                    mode = 0,
                    weight = globalWeight,
                    matchType = MatchingType.DEFAULT,
                    stable = aiStableflag ? WeightStatusType.Stable : WeightStatusType.Unstable
                };

                var result = YoTooAi.GetInstance().YtSDK.AiClient.AiWeightJudge(range);
                //默认false不识别
                if (!result.ExecIdentify)
                {
                    if (SysConfig.GetInstance().IsAiLog)
                    {
                        Log.SaveLogByAi("AI重量识别逻辑判断:false");
                    }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.SaveLogByAi("AI重量识别逻辑判断:" + ex.Message);
            }
            return false;
        }
        /// <summary>
        /// YoTooAI识别逻辑
        /// </summary>
        private void YYAiRecognize()
        {
            // Sends the scale weight to the AI client for at most 5 matches and binds the returned
            // codes into the right-hand grid. A null reply, a reply without a status, or a status
            // other than Success is logged and returns before identifyID is set.
            try
            {
                // This runs first because AiBindItem and the no-match branch below act only when
                // the keyword box is empty.
                if (SysConfig.GetInstance().SysINIData.OpenAiRegzNoClear != "1")
                {
                    this.txtKeyword.Text = string.Empty;
                }
                //AI接口模块引用
                AiMatchingRequest request = new AiMatchingRequest
                {
                    MaxNum = 5,
                    MatchType = MatchingType.WEIGHT,
                    Weight = globalWeight,
                    Stable = WeightStatusType.Stable,//暂固定传
                };

                AiMatchingReply reply = YoTooAi.GetInstance().YtSDK.AiClient.AiMatching(request);
                if (reply == null || reply.Status == null)
                {
                    YoTooAi.GetInstance().YtLog.Error("AiMatching返回空结果");
                    return;
                }

                if (reply.Status.Code != ReplyCodeType.Success)
                {
                    YoTooAi.GetInstance().YtLog.Error(string.Format("识别异常：{0}", reply.Status.Msg));
                    return;
                }
                List<string> lstAiItem = new List<string>();
                // Codes keep the reply's order, which becomes the display order.
                foreach (var item in reply.PluList)
                {
                    lstAiItem.Add(item.Code);
                }
                //4.绑定相似结果
                if (lstAiItem.Count > 0)
                {
                    this.AiBindItem(lstAiItem);
                    string itemStr = JsonConvert.SerializeObject(lstAiItem);
                    Log.SaveLogByAi("返回结果:" + itemStr);
                }
                else
                {
                    Log.SaveLogByAi("未匹配到商品");
                    // With no match and an empty keyword, the grid data is dropped and the layout
                    // is set to match the keyboard setting. Both layouts use a 4 by 4 page of 16
                    // items, and nothing is bound here.
                    if (string.IsNullOrEmpty(this.txtKeyword.Text))
                    {
                        this.RightItemList = null;
                        this.nRightTTLPage = 0;
                        if (!SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard)
                        {
                            this.tRightMenu.RowStyles[5] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F);
                            this.tRightMenu.RowStyles[4] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F);
                            this.tRightMenu.RowStyles[3] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F);

                            UcItemStyle ucItemStyle = CommonFormSet.GetUcItemStyle();
                            int col = 4;
                            int row = 4;

                            nRightPageSize = col * row;
                            nRightPageIndex = 1;
                        }
                        else
                        {
                            this.tRightMenu.RowStyles[5] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 276F);
                            this.tRightMenu.RowStyles[4] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F);
                            this.tRightMenu.RowStyles[3] = new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F);
                            UcItemStyle ucItemStyle = CommonFormSet.GetUcItemStyle();

                            int col = 4;
                            int row = 4;

                            nRightPageSize = col * row;
                            nRightPageIndex = 1;
                        }
                    }
                }
                // Set only after a Success reply, whether or not any item matched.
                this.identifyID = reply.IdentifyID;
            }
            catch (Exception ex)
            {
                YoTooAi.GetInstance().YtLog.Fatal(ex.Message);
            }
        }
        /// <summary>
        /// 根据识别结果返回商品List
        /// </summary>
        /// <param name="lstAiItem"></param>
        private void AiBindItem(List<string> lstAiItem)
        {
            // Looks up each returned code in G_LstItemCache and keeps the first cached item with
            // that ItemCode. Unknown codes are skipped, and a code returned twice is added twice.
            // Nothing happens when the cache is null or empty, and any exception ends the method
            // without logging.
            try
            {
                if ((SysConfig.GetInstance().G_LstItemCache != null) && (SysConfig.GetInstance().G_LstItemCache.Count > 0))
                {
                    List<ItemMaster> lstBindItem = new List<ItemMaster>();
                    foreach (string aiitem in lstAiItem)
                    {
                        List<ItemMaster> item = SysConfig.GetInstance().G_LstItemCache.FindAll(p => p.ItemCode == aiitem);
                        if (item != null && item.Count > 0)
                        {
                            lstBindItem.Add(item[0]);
                        }
                    }
                    this.RightItemList = lstBindItem;
                    //设置AI商品序号
                    int seq = 1;
                    // Numbers the matches from 1 in reply order; for example, three matches get
                    // LineNo 1, 2 and 3.
                    RightItemList.ForEach(p => p.LineNo = seq++);
                    this.nRightTTLPage = 0;
                    //右侧无数据bandRightItem与SearchItem冲突，重复展示已展示界面
                    if (string.IsNullOrEmpty(this.txtKeyword.Text))
                    {
                        // The keyboard grid is used when the keyboard is shown and OpenAiKeyBord
                        // is not "1"; otherwise the normal grid shows the matches.
                        if (SysConfig.GetInstance().SysINIData.IsShowSearchKeyboard && SysConfig.GetInstance().SysINIData.OpenAiKeyBord != "1")
                        {
                            this.BindRightItemKeyboard(1);
                        }
                        else
                        {
                            this.BindRightItem(1);
                        }
                        // Both AI counters are set back to 1 once the matches are on screen.
                        this.aiRecognizeCount = 1;
                        this.aiCompatibleLastTimes = 1;
                        Log.SaveLogByAi("展示完成");
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 根据重量计算触发
        /// </summary>
        /// <param name="globalWeight"></param>
        /// <returns></returns>
        private bool TriggerByWeight(int globalWeight)
        {
            // Fires once when the weight stops rising. A reading of 10 or less resets the
            // hasRecognition latch. A reading above 10 fires when it is not above the previous
            // reading. Example: readings 5, 50, 120, 120 fire on the second 120, and the method
            // stays quiet until a reading of 10 or less. The firing path returns before
            // previonsweight is updated.
            string TriggerLog = string.Empty;
            if (globalWeight <= 10)
            {
                hasRecognition = false;
            }
            else
            {
                if (globalWeight <= previonsweight && !hasRecognition)
                {
                    hasRecognition = true;
                    return true;
                }
            }
            previonsweight = globalWeight;
            return false;
        }
        /// <summary>
        /// 更快的触发方式：基于重量识别
        /// </summary>
        /// <param name="globalWeight"></param>
        /// <returns></returns>
        private bool FasterTriggerByWeight(int globalWeight)
        {
            // Fires on the second reading above 10 counted from triggerCount 0. Readings of 10 or
            // less reset hasRecognition but not triggerCount. Example from 0: a reading of 50
            // makes the count 1, 60 makes it 2 and fires, and 70 makes it 3. From then on the
            // method returns false until triggerCount is lowered.
            string TriggerLog = string.Empty;
            if (globalWeight <= 10)
            {
                hasRecognition = false;
            }
            else
            {
                if (globalWeight > 10 && triggerCount <= 2)
                {
                    triggerCount++;
                    if (!hasRecognition && triggerCount == 2)
                    {
                        hasRecognition = true;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Intel Search识别逻辑
        /// </summary>
        private void AiWorkingRecognize()
        {
            // BeginInvoke queues AiSaveImgOpenCV on the UI thread and returns at once, so the lock
            // covers only queuing the call and not the image save.
            lock (LockIntelSearch)
            {
                try
                {
                    this.BeginInvoke(new Action(() =>
                    {
                        AiSaveImgOpenCV("0", string.Empty, string.Empty, false);
                    }));
                }
                catch (Exception ex)
                {
                    // Only exceptions thrown while queuing the call reach this log; errors inside
                    // AiSaveImgOpenCV occur later on the UI thread.
                    Log.SaveLogByAi("Intel Search查询：" + ex.Message ?? "");
                }
            }
        }
    }
}
