/*
 * Runs the order-entry and payment flow of the main point-of-sale form, where JsMode selects table
 * billing ("BtnBill") or plain cashier sales ("BtnPos"). Keyboard shortcuts lead to search, the
 * no-barcode item button, or payment. The order button may first open a table through the billing
 * dialog and then calls PlayOrder, which sets IsBillOrder and swaps the right-hand panel from
 * tables to items. BtnPayClick reads IsBillOrder: it either saves the order, or checks the sale,
 * opens FrmPay and afterwards resets the cart or clears and reloads the tables. ShowTTLSales
 * computes the total and also rewrites the pay button caption, and RefreshTable reloads the table
 * tiles for the selected area.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using DrasaRia.API;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.Common;
using DrasaRia.SysManage;
using DrasaRia.CommonTool;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.BLL;
using System.Resources;
namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : DrasaRia.BaseForm
    {
        /// <summary>
        /// F1 focuses the keyword box, and F2 runs the table-add button, which PlayOrder relabels
        /// as the entry for items without a barcode.
        /// </summary>
        private void FrmXxMainKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)//商品搜索
            {
                this.txtKeyWord.Focus();
            }
            if (e.KeyCode == Keys.F2)//会员编号
            {
                BtnTableAddClick(null, null);
            }
            // Enter is acted on only when the sender is this form: with an empty keyword it opens
            // payment, otherwise it runs the item search.
            if (e.KeyCode == Keys.Enter && sender is FrmXxMain)
            {
                string keyWord = this.txtKeyWord.Text.Trim();
                if ((e.KeyCode == Keys.Enter || e.KeyCode == Keys.F1))
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        // The keyword is trimmed first, so a box holding only spaces also goes
                        // straight to payment instead of searching.
                        if (string.IsNullOrEmpty(keyWord))//直接打开
                        {
                            BtnPayClick(null, null);
                            return;
                        }
                        this.BtnSearchClick(null, null);
                    }
                }
            }
          
        }

        /// <summary>
        /// 切换规则方法
        /// </summary>
        private void BtnProgrammeRuleClick(object sender, EventArgs e)
        {
            // The dialog is blocked only when the staff's AddItem flag is true and GetStaffRule
            // denies the TableProgrammeRule right; with AddItem false, no rule check is made.
            if (SysConfig.GetInstance().G_LoginStaff.AddItem && !BaseForm.GetStaffRule(DrasaRia.BaseForm.Authorize.TableProgrammeRule, this.StaffCode))
            {
                return;
            }      
            // This button is highlighted in the left menu while the rule list is open.
            CommonSales.SetMsBtnStyle(tableLeft, BtnProgrammeRule);
            SetPanelBeginToEnd(false,true);
            DrasaRia.FrmTableProgrammeRuleList frm = new DrasaRia.FrmTableProgrammeRuleList("计时方案列表");
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
            if (frm.DialogResult == DialogResult.Cancel)
            {
                //点单后切换计时方案需要变回为菜单样式
                if (JsMode == "BtnBill")
                {
                    CommonSales.SetMsBtnStyle(tableLeft, BtnBill);
                }
                else
                {
                    CommonSales.SetMsBtnStyle(tableLeft, BtnPos);
                }
                SetPanelBeginToEnd(false, true);
            }
        }
        /// <summary>
        /// Works only in table-billing mode with a selected table. Status 0 opens the table first,
        /// statuses 1 and 2 go straight into ordering, and every other status is refused.
        /// </summary>
        private void BtnOrderClick(object sender, EventArgs e)
        {
            if (JsMode == "BtnPos")
            {
                DrasaRiaMessageBox.ShowMsg("如需操作桌台,请切换开单模式!");
                return;
            }
            if (TableParam == null)
            {
                return;
            }
            if (string.IsNullOrEmpty(TableParam.TableId))
            {
                DrasaRiaMessageBox.ShowMsg("请选中需要操作的桌台!");
                return;
            }
            if (TableParam.TableStatus == 0)//空闲
            {
                TableParam.Title = "开台";
              
                FrmTableBilling frmBilling = new FrmTableBilling(TableParam, CommonParam.GetInstance().TradeSVIsLocal);
                frmBilling.StartPosition = FormStartPosition.CenterScreen;
                frmBilling.ShowDialog();
                // Yes means the table was opened. After the reload, a table that already holds
                // pre-sale detail lines ends the method without offering to continue ordering.
                if (frmBilling.DialogResult == DialogResult.Yes)
                {
                    RefreshTable();
                    bool hasDetails = false;
                    if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto!=null && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList!=null && TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count>0)
                    {
                        hasDetails = true;
                    }
                    if (hasDetails)
                    {
                        return;
                    }
                    // Answering No leaves the table open but keeps the form out of order mode.
                    if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("您是否继续点单?"), "提示") == DialogResult.No)
                    {
                        return;
                    }
                    // Hides the clock and table-management buttons, drops the cart and the detail
                    // grid, and shows the gift button, so that the order starts from an empty
                    // list.
                    btnStartClock.Visible = false;
                    btnEndClock.Visible = false;
                    btnResetClock.Visible = false;
                    btnZengsong.Visible = true;
                    ShopSalesDetailList = null;
                    dgvTableDetailInfo.DataSource = null;
                    dgvTableDetailInfo.Refresh();
                    BtnOrder.Visible = false;
                    BtnBillingP.Visible = false;
                    BtnHzTable.Visible = false;
                    BtnMerger.Visible = false;
                    BtnClearTable.Visible = false;
                    // The caption becomes the order label, the configured pay symbol and 0.00
                    // formatted with N2; ShowTTLSales rewrites it as items are added.
                    BtnPay.BtnText = string.Format("下单    " + SysConfig.GetInstance().paySymbol + "{0}", 0.00.ToString("N2"));
                    PlayOrder();
                }
            }
            else if (TableParam.TableStatus != 1 && TableParam.TableStatus != 2)//其他情况统一提示
            {
                DrasaRiaMessageBox.ShowMsg("只有开台或者点单的桌才允许下单!");
                return;
            }
            else
            {
                //直接进入点单模式,桌台相关显示为空
                btnStartClock.Visible = false;
                // Same reset as the free-table path after confirmation, done without opening a
                // dialog.
                btnEndClock.Visible = false;
                btnResetClock.Visible = false;
                btnZengsong.Visible = true;
                ShopSalesDetailList = null;
                dgvTableDetailInfo.DataSource = null;
                dgvTableDetailInfo.Refresh();
                BtnOrder.Visible = false;
                BtnBillingP.Visible = false;
                BtnHzTable.Visible = false;
                BtnMerger.Visible = false;
                BtnClearTable.Visible = false;
                BtnPay.BtnText = string.Format("下单    " + SysConfig.GetInstance().paySymbol + "{0}", 0.00.ToString("N2"));
                PlayOrder();
            }
        }
        /// <summary>
        /// Setting IsBillOrder makes BtnPayClick save an order instead of taking payment, and makes
        /// ShowTTLSales show the order caption.
        /// </summary>
        private void PlayOrder()
        {
            this.IsBillOrder = true;
            TextBoxTool.SetWatermark(this.txtKeyWord, "条码/拼音码/名称[F1]");
            this.BtnAreaAdd.Visible = false;
            this.BtnTableAdd.Visible = true;
            this.BtnTableAdd.BtnText = "无码商品F2";
            this.BtnRefresh.Visible = false;
            
            this.lblZeroTable.Visible = false;
            this.lblTwoTalbe.Visible = false;
            this.lblOneTable.Visible = false;
            this.label16.Visible=false;
            
            this.label10.Visible = false;
            this.label11.Visible = false;
            this.label13.Visible = false;
            this.label15.Visible = false;
            // When the right menu holds more than two controls, the one at index 2 is removed
            // before itemPanel is added at column 0, row 1.
            if (tableRightMenu != null && tableRightMenu.Controls.Count > 2)
            {
                tableRightMenu.Controls.RemoveAt(2);
            }
            this.tableRightMenu.Controls.Add(this.itemPanel,0,1);
            #region 加载右侧商品分类
           
            // Item categories are loaded only when the cached list is null or empty; the category
            // page still resets to 1 on every call.
            if (RightCateList == null || RightCateList.Count <= 0)
            {
                LoadItemCateList();
            }
            nCatePageIndex = 1;
            BindCateMenu(nCatePageIndex);
            this.FirstAreaClick();
            #endregion
            // Shows the first page of items for the area that FirstAreaClick selected.
            BindRightItem(1);

            txtKeyWord.Focus();
        }
        private void BtnPayClick(object sender, EventArgs e)
        {
            if (this.IsBillOrder)//下单
            {
                try
                {
                    // A list that exists but is empty just leaves order mode without saving. A
                    // null list falls to the save branch.
                    if (ShopSalesDetailList != null && ShopSalesDetailList.Count <= 0)
                    {
                        BtnBillClick(null, null);
                        IsBillOrder = false;
                    }
                    else
                    {
                        
                        //保存挂单桌台
                        IsPlayOrderSuccess = true;
                        // IsPlayOrderSuccess is set true before BtnBillSave and read afterwards;
                        // false stops here with the table buttons still hidden.
                        BtnBillSave();
                        if (!IsPlayOrderSuccess)
                        {
                            return;
                        }
                        // After a successful save, the form returns to the table view and the
                        // table-management buttons are shown again.
                        BtnBillClick(null, null);
                        BtnOrder.Visible = true;
                        BtnBillingP.Visible = true;
                        BtnHzTable.Visible = true;
                        BtnMerger.Visible = true;
                        BtnClearTable.Visible = true;
                        TableParam.isPBilling = false;
                    }
                }
                catch (Exception ex)
                {

                }
            }
            else
            {
                try
                {
                    // The CreateSales permission is checked before any amount or stock check.
                    if (!SysConfig.GetInstance().G_LoginStaff.CreateSales)
                    {
                        this.txtKeyWord.Focus();
                        DrasaRiaMessageBox.ShowMsg("您没有收银开单权限.");
                        return;
                    }

                    string strMsg = "";
                    // 如果不允许负库存销售打开时不允许退货
                    if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales && !CommonSales.CompareAllQty(ShopSalesDetailList, SalesMode, out strMsg))
                    {
                        DrasaRiaMessageBox.ShowMsg(strMsg);
                        return;
                    }
                    // ShowTTLSales also refreshes the caption. The absolute value is tested, so a
                    // refund is capped too: 100000000.00 is rejected and 99999999.99 passes.
                    if (Math.Abs(ShowTTLSales()) > 99999999.99M)
                    {
                        DrasaRiaMessageBox.ShowMsg("付款金额不能大于1亿");
                        return;
                    }
                    #region 判断是否是点单模式
                    if (JsMode == "BtnBill")
                    {
                        TableParam.jsMode = "BtnBill";
                        // Table billing needs the table to be neither free (0) nor awaiting
                        // clearing (5), and to have at least one pre-sale detail line.
                        if (TableParam.TableStatus == 0 || TableParam.TableStatus == 5)//空闲或待清桌状态不允许收款
                        {
                            DrasaRiaMessageBox.ShowMsg("该桌为空闲或待清桌状态,不允许收款.");
                            return;
                        }
                        else if (TableParam == null || TableParam.apiStoreTable == null || TableParam.apiStoreTable.preSaleshDto == null || TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList == null || TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList.Count == 0)
                        {
                            DrasaRiaMessageBox.ShowMsg("消费明细为空,不允许收款!");
                            return;
                        }
                    }
                    else
                    {
                        // Cashier mode needs a non-empty cart, which is handed to TableParam when
                        // one exists. The first line that fails VerifyAmt ends the method.
                        if (!(ShopSalesDetailList != null && ShopSalesDetailList.Count > 0))
                        {
                            DrasaRiaMessageBox.ShowMsg("购物车没有商品!");
                            return;
                        }
                        if (TableParam != null)
                        {
                            TableParam.lstSalesDetail = ShopSalesDetailList;
                            TableParam.jsMode = "BtnPos";
                        }
                        foreach (var detail in ShopSalesDetailList)
                        {
                            if (!CommonSales.VerifyAmt(false, null, detail))
                            {
                                return;
                            }
                        }
                    }
                    #endregion
             
                    // Updates the selected table tile's amount before the payment dialog opens.
                    RefreshTableInfo();
                    using (FrmPay frmPay = new FrmPay(TableParam, this))
                    {
                        frmPay.StartPosition = FormStartPosition.CenterScreen;
                        frmPay.ShowDialog();
                        // Either Yes or OK from FrmPay counts as a completed payment and triggers
                        // the voice prompt for the returned payments.
                        if (frmPay.DialogResult == DialogResult.Yes || frmPay.DialogResult == DialogResult.OK)
                        {
                            CommonSales.PlayVoice(frmPay.lstSalesPayReturn);
                            if (JsMode == "BtnBill")
                            {
                                // Any setting other than "0" deletes the table through the API
                                // first. The list refresh and caption reset then depend on that
                                // succeeding, while customer info is cleared in every case.
                                if (SysConfig.GetInstance().SysINIData.CheckAfterClearTable != "0")
                                {
                                    if (ClearTable())
                                    {
                                        RefreshTable();
                                        //清理桌台成功,调用数据传输线程
                                        if (SysConfig.GetInstance().smSVCount > 0)
                                        {
                                            // The data transfer runs only when smSVCount is above
                                            // zero.
                                            TableHandleList();
                                        }
                                        BtnPay.BtnText = string.Format("收款    " + SysConfig.GetInstance().paySymbol + "{0}", 0.00.ToString("N2"));
                                    }
                                    
                                }
                                else
                                {
                                    RefreshTable();
                                    BtnPay.BtnText = string.Format("收款    " + SysConfig.GetInstance().paySymbol + "{0}", 0.00.ToString("N2"));
                                }
                                ClearCustInfo();//清除会员信息
                            }
                            else
                            {
                                // Cashier mode resets to sales (not refund) with a new empty cart
                                // and a zero caption.
                                SalesMode = true;//销售模式
                                ShopSalesDetailList = new List<SalesDetailMaster>();
                                dgvTableDetailInfo.DataSource = null;
                                BtnPay.BtnText = string.Format("收款    " + SysConfig.GetInstance().paySymbol + "{0}", 0.00.ToString("N2"));
                                ClearCustInfo();//清除会员信息
                                RefreshShopCart();
                                // The upload starts only when uploading is enabled, the network is
                                // up, no data swap is in progress and the store has a system code.
                                // As a background thread it does not keep the process alive on
                                // exit.
                                if (SysConfig.GetInstance().IsUploadSalesData && SysConfig.GetInstance().NetWorkState && !DataSwap.GetInstance().Isswapdata && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode))
                                {
                                    ExecuteInfo executeInfo = new ExecuteInfo();
                                    executeInfo.Flag = true;
                                    executeInfo.ExecuteTime = Utils.CDTToStringByMillisecond;
                                    executeInfo.Remark = "生活服务版本收银模式后台线程自动上传销售数据";
                                    System.Threading.Thread uploadThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(CommonSales.GetInstance().AutoUploadSaleData));
                                    uploadThread.IsBackground = true;
                                    uploadThread.Start(executeInfo);
                                }
                            }
                        }
                        else if (JsMode != "BtnPos")
                        {
                            // When payment is cancelled in table mode, the tiles are reloaded.
                            RefreshTable();
                        }
                    }
                }
                catch (Exception ex)
                {
                }
            }
            
        }
        /// <summary>
        /// 刷新选中桌台信息
        /// </summary>
        private void RefreshTableInfo()
        {
            //界面信息渲染
            try
            {
                // Nothing is updated unless a table tile is selected; a null salesAmt shows as
                // "0".
                if (curUCXxTable != null)
                {
                    RefreshSelectedTableInfo();
                    //金额
                    if (TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto!=null)
                    {
                        curUCXxTable.lblAmt.Text = TableParam.apiStoreTable.preSaleshDto.salesAmt==null?"0":TableParam.apiStoreTable.preSaleshDto.salesAmt.ToString();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 收款模式里面的汇总集合
        /// </summary>
        /// <returns></returns>
        private decimal ShowTTLSales()
        {
            Decimal TTLAmt = 0.00M;
            // In table mode outside ordering, the server's salesAmt is used. It is 0 when the
            // status is 5 or the detail list is null.
            if (JsMode == "BtnBill" && !IsBillOrder)//订单明细金额  收款模式
            {
                if (TableParam != null)
                {
                    if (TableParam.TableStatus != 5 && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                    {
                        if (TableParam.apiStoreTable.preSaleshDto.posPreSalesdetailList != null)
                        {
                            TTLAmt = DataParse.GetDecimal(TableParam.apiStoreTable.preSaleshDto.salesAmt);
                        }
                    }
                }
            }
            else
            {
                // 汇总产品金额
                TTLAmt = ShopSalesDetailList == null ? Decimal.Zero : ShopSalesDetailList.Where(p => p.IsFree != "1").Sum(p => p.SalesPrice * p.SalesQty);
            }
            // SalesMode false means a refund, so the refund caption wins regardless of
            // IsBillOrder.
            if (SalesMode)
            {
                if (IsBillOrder)
                {
                    this.BtnPay.BtnText = string.Format("下单    " + SysConfig.GetInstance().paySymbol + "{0}", TTLAmt.ToString("N2"));
                }
                else
                {
                    this.BtnPay.BtnText = string.Format("收款    " + SysConfig.GetInstance().paySymbol + "{0}", TTLAmt.ToString("N2"));
                }
            }
            else
            {
                this.BtnPay.BtnText = string.Format("退款    " + SysConfig.GetInstance().paySymbol + "{0}", TTLAmt.ToString("N2"));
            }
            return TTLAmt;
        }
        /// <summary>
        /// 清理掉购物车中的会员信息
        /// </summary>
        private void ClearCustInfo()
        {
            // The customer is cleared in the form, in the global CurCustMaster and on the table,
            // and then the customer control is redrawn with null.
            SelectedCustomer = null;
            SysConfig.GetInstance().CurCustMaster = null;
            // The table's customer is cleared only when a table is loaded.
            if (TableParam != null)
            {
                TableParam.SelectedCustomer = null;
            }
            this.UcCustomer.SetCustData(this.SelectedCustomer);
        }
        private bool ClearTable()
        {
            ResultModel<TableReturnData> curRes = new ResultModel<TableReturnData>();
            string storeId = this.StoreId;
            string tableId = TableParam.TableId;
            // PosTableDelete is called with the form's store and the current table. Success needs
            // both IsSuccess and a response code of "0".
            curRes = APITableRuleBLL.PosTableDelete(storeId, tableId);
            if (!curRes.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg("清理桌台信息失败");
                return false;
            }
            else
            {
                if (curRes.IsSuccess)
                {
                    //返回值为0表示成功,否则记录日志并提示
                    if (curRes.Data.code.Equals("0"))
                    {
                        return true;
                    }
                    else
                    {
                        // A non-zero code logs the server message and shows it to the user.
                        Log.SaveLogByBusiness(curRes.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(curRes.Data.msg);
                        return false;
                    }
                }
            }
            return false;
        }
        public void RefreshTable()
        {
            //刷新数据 
            RightTableList = GetTableList("");
            string Id = this.FristSelectAreaItem.Name;
            // With no tables or no area id, the whole list is used unfiltered.
            if (RightTableList != null && RightTableList.Count > 0 && !string.IsNullOrEmpty(Id))
            {
                SelectTableList = RightTableList.Where(p => p.areaId == Id).ToList();
            }
            else
            {
                SelectTableList = RightTableList;
            }
            if (SelectTableList != null && SelectTableList.Count > 0)
            {
                // Renumbers lineNo from 1 in list order; with two tables they become 1 and 2.
                int nSeq = 1;
                SelectTableList.ForEach(p => p.lineNo = nSeq++);
                SelectTableList.OrderBy(p => p.lineNo);

                // Rebinds the current page rather than page 1, then refreshes the selected table's
                // details. An empty list rebinds nothing.
                BindRightTable(nRightPageIndex);
                RefreshSelectedTableInfo();
            }
           
        }
    }
}
