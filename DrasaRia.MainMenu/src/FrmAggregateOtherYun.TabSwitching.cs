/*
 * Builds the form's own sales-head, detail and payment objects from a sale returned by the API,
 * and sends a sale's print count to the server when an INI option turns that on. It also
 * reconfigures the form whenever the user picks another tab. The tab handler first resets two
 * captions and hides btnChangeItem, BtnEtStorePostSales and btnPrintInvoice. One branch per tab
 * index then sets the rest and loads that tab's data, and on most tabs a case-insensitive "sv"
 * trade type picks between two layouts. Buttons, captions, colours, panel3, lblVersion and the
 * isFirstChange flag are shared with other parts of the form, so what one tab leaves on them can
 * still be there when the next tab opens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DrasaRia.TControl;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.API;
using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.ResultModel;
using DrasaRia.TBLog;

using TextBoxWatermark;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 聚合机查单界面（美发版）
    /// </summary>
    public partial class FrmAggregateOtherYun : BaseForm
    {

        /// <summary>
        /// 封装销售单主体
        /// </summary>
        /// <param name="sale">查询的销售单</param>
        private DrasaRia.ItemManage.Entity.SalesHMaster SetSalesReplaceWM(API.sales sale)
        {

            // A new head object is built on every call, and the sale passed in is only read, never
            // changed; a null sale throws at the first field read below.
            DrasaRia.ItemManage.Entity.SalesHMaster salest = new DrasaRia.ItemManage.Entity.SalesHMaster();
            // The store name comes from the current store's configuration, not from the sale, so a
            // sale from another store still shows this store's name.
            salest.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            salest.SalesDate = sale.salesDate;
            salest.SalesNo = sale.salesNo;
            salest.CustName = sale.custName;
            salest.CustPhone = sale.custPhone;
            salest.CustAddr = sale.custAddr;
            salest.SalesAmt = sale.salesAmt;
            salest.Remark = sale.remark;
            salest.SalesQty = sale.salesQty;
            salest.CreatedBy = sale.createdBy;
            salest.CreatedTime = sale.createdTime;
            salest.PayInfo = sale.payInfo;
            salest.CashierId = sale.cashierId;
            salest.CashierCode = sale.cashierCode;
            salest.CashierName = sale.cashierName;
            salest.SalesmanCode1 = sale.salesmanCode1;
            salest.SalesmanName1 = sale.salesmanName1;
            salesH.pOSType = sale.pOSType;
            // With no items the detail list stays unset rather than empty, so readers of
            // salesDetailMasterslist must handle null.
            if (sale.items != null)
            {
                // The list is created only here, so a sale with an empty items list yields an
                // empty detail list, while a null items list leaves it unset.
                salest.salesDetailMasterslist = new List<SalesDetailMaster>();
                // Detail lines keep the order of sale.items; LineNo is copied from each item and
                // is not renumbered, so gaps or duplicates in the source stay as they are.
                for (int i = 0; i < sale.items.Count; i++)
                {
                    SalesDetailMaster salesDetailMaster = new SalesDetailMaster();
                    salesDetailMaster.id = sale.items[i].id;
                    salesDetailMaster.SalesNo = sale.items[i].salesNo;
                    salesDetailMaster.ItemName = sale.items[i].itemName;
                    salesDetailMaster.CreatedTime = sale.items[i].createdTime;
                    // Price, quantity and amount fields go through DataParse before being stored
                    // as decimal; LineNo likewise goes through DataParse.GetInt.
                    salesDetailMaster.RetailPrice =  DataParse.GetDecimal(sale.items[i].retailPrice);
                    salesDetailMaster.VIPPrice = DataParse.GetDecimal(sale.items[i].vipprice);
                    salesDetailMaster.SalesPrice = DataParse.GetDecimal(sale.items[i].salesPrice);
                    salesDetailMaster.SalesQty = DataParse.GetDecimal(sale.items[i].salesQty);
                    salesDetailMaster.SalesAmt = DataParse.GetDecimal(sale.items[i].salesAmt);
                    salesDetailMaster.LineNo = DataParse.GetInt(sale.items[i].lineNo);
                    salesDetailMaster.ItemCode = sale.items[i].itemCode;
                    salesDetailMaster.ItemId = sale.items[i].itemId;
                    // ReturnQty holds the quantity already returned and allReturnQty the quantity
                    // still allowed for return; both are copied as they arrive from the server.
                    salesDetailMaster.ReturnQty = sale.items[i].returnQty; //赋值已退数量
                    salesDetailMaster.ItemType = sale.items[i].itemType;
                    salesDetailMaster.IsStock = sale.items[i].IsStock;
                    salesDetailMaster.allReturnQty = sale.items[i].allReturnQty; //赋值允许退货数量
                    // Cost price is parsed the same way as the other prices, so all money and
                    // quantity fields on the detail are decimals even when the API sends them as
                    // text.
                    salesDetailMaster.CostPrice =DataParse.GetDecimal(sale.items[i].costPrice);//成本价
                    salesDetailMaster.CategoryId = sale.items[i].categoryId;
                    salesDetailMaster.CategoryName = sale.items[i].categoryName;
                    salesDetailMaster.BrandId = sale.items[i].brandId;
                    salesDetailMaster.BrandName = sale.items[i].brandName;
                    salesDetailMaster.VendorId = sale.items[i].vendorId;
                    salesDetailMaster.VendorName = sale.items[i].vendorName;
                    salesDetailMaster.UnitName = sale.items[i].unitName;
                    salesDetailMaster.SelfNum = sale.items[i].selfNum;
                    salesDetailMaster.Define1 = sale.items[i].define1;
                    salesDetailMaster.Define2 = sale.items[i].define2;
                    salesDetailMaster.Define3 = sale.items[i].define3;
                    salesDetailMaster.Specificateion = sale.items[i].specificateion;
                    // Each detail object is new and has its fields assigned one by one, so editing
                    // a detail later does not touch the item object inside the API sale.
                    salest.salesDetailMasterslist.Add(salesDetailMaster);
                }
            }
            // The returned head carries no payment data; payments are built separately by
            // SetSalesPayReplaceWM from the same sale.
            return salest;
        }
        /// <summary>
        /// 封装销售付款方式
        /// </summary>
        /// <param name="sale"></param>
        /// <returns></returns>
        private List<API.salesPay> SetSalesPayReplaceWM(API.sales sale)
        {
            // Null comes back both for a null sale and for a sale whose payments list is null, so
            // callers cannot tell those two apart. A sale with an empty payments list returns an
            // empty list rather than null.
            if (sale != null)
            {
                if (sale.payments != null)
                {
                    List<API.salesPay> lstPay = new List<salesPay>();
                    for (int i = 0; i < sale.payments.Count; i++)
                    {
                        // Each payment becomes a new salesPay with its fields assigned one by one,
                        // so changing an entry in the returned list leaves the sale's own payment
                        // objects as they were.
                        API.salesPay salesPay = new API.salesPay();
                        salesPay.id = sale.payments[i].id;
                        salesPay.storeId = sale.payments[i].storeId;
                        salesPay.storeCode = sale.payments[i].storeCode;
                        salesPay.salesId = sale.payments[i].salesId;
                        salesPay.salesNo = sale.payments[i].salesNo;
                        // lineNo and payAmt are copied unchanged, without the DataParse conversion
                        // used for detail lines, so they keep whatever form the API sale holds.
                        salesPay.lineNo = sale.payments[i].lineNo;
                        salesPay.payId = sale.payments[i].payId;
                        salesPay.payCode = sale.payments[i].payCode;
                        salesPay.payName = sale.payments[i].payName;
                        salesPay.payAmt = sale.payments[i].payAmt;
                        salesPay.pOSId = sale.payments[i].pOSId;
                        salesPay.payDate = sale.payments[i].payDate;
                        salesPay.createdTime = sale.payments[i].createdTime;
                        salesPay.createdBy = sale.payments[i].createdBy;
                        salesPay.payTransId = sale.payments[i].payTransId;
                        salesPay.lklRemark = sale.payments[i].lklRemark;
                        salesPay.salesType = sale.payments[i].salesType;
                        salesPay.storeName = sale.payments[i].storeName;
                        salesPay.remark = sale.payments[i].remark;
                        salesPay.handoverId = sale.payments[i].handoverId;
                        salesPay.define1 = sale.payments[i].define1;
                        salesPay.define2 = sale.payments[i].define2;
                        salesPay.salesTypeName = sale.payments[i].salesTypeName;
                        salesPay.cashierId = sale.payments[i].cashierId;
                        salesPay.cashierCode = sale.payments[i].cashierCode;
                        salesPay.cashierName = sale.payments[i].cashierName;
                        salesPay.storeSysCode = sale.payments[i].storeSysCode;
                        salesPay.changeFlag = sale.payments[i].changeFlag;
                        lstPay.Add(salesPay);

                    }
                    // The list keeps the order of sale.payments, one entry per payment, and
                    // duplicates are not merged.
                    return lstPay;
                }
                else
                {
                    return null;
                }

            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 设置打印次数
        /// </summary>
        private void SetPrintNum(string storeId, string storeSysCode, string salesId)
        {
            // The print count is sent to the server only when this INI option under "POS" is "1";
            // any other value, including a missing entry, skips the update.
            string ConfigPrint = INIFile.GetInstance().IniReadValue("POS", INIType.OptionalOweDefineAssociateCard.ToString());
            // The INI value is read on every call, so changing the option takes effect on the next
            // print without a restart.
            if (ConfigPrint == "1")
            {
                //更新销售单打印次数
                if (!string.IsNullOrEmpty(APICommonData.GetInstance().userId) || !SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    // The update runs only when an API user id is set or the store system code is
                    // not null. Any exception inside this block is discarded by the empty catch,
                    // so callers never see a failure from this method.
                    try
                    {
                        DrasaRia.ResultModel<DrasaRia.API.ResultComDataBinDing> reModel = null;
                        // The request carries only the three values passed in; nothing is read
                        // from the current form state, so the caller must supply the store and
                        // sale of the printed record.
                        DrasaRia.API.StockPrintNumUpdate printNum = new DrasaRia.API.StockPrintNumUpdate();
                        printNum.storeId = storeId; //聚合机销售storeId
                        printNum.storeSysCode = storeSysCode; //聚合机销售storeSysCode
                        printNum.salesId = salesId; //聚合机销售单id
                        // The call blocks until the server answers, and this method neither
                        // returns nor rethrows the outcome.
                        reModel = ItemCommealBLL.GetInstance().UpdateStockPrintNum(printNum);
                        // A non-empty ErrorMessage is logged on its own; the result code is
                        // checked only when no error message came back.
                        if (!string.IsNullOrEmpty(reModel.ErrorMessage))
                        {
                            DrasaRia.TLog.Log.SaveLogByError(reModel.ErrorMessage);
                        }
                        else
                        {
                            if (reModel.IsSuccess && reModel.Data == null || !reModel.Data.code.Equals("0"))
                            {
                                // A failed update is only written to the error log; the print
                                // itself is not undone and no message is shown to the user.
                                DrasaRia.TLog.Log.SaveLogByError("更新销售单打印次数失败!");
                            }
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// TabControl页面切换触发事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Captions are reset on every switch because some tabs rename these buttons for other
            // actions.
            btnRePrint.Text = "重印F2";
            // btnVoidSales gets back its cancel caption here, but its Enabled state and colour
            // stay as the previous tab set them until a branch below changes them.
            btnVoidSales.Text = "取消单据F8";
            String tips = "";    //默认提示文字
            //设置初始值
            btnChangeItem.Visible = false;
            // This handler only ever hides BtnEtStorePostSales and btnPrintInvoice. Showing them
            // again is left to SetSalesState, which shows BtnEtStorePostSales when the selected
            // sale's lines pass the category check.
            BtnEtStorePostSales.Visible = false;
            btnPrintInvoice.Visible = false;
            // Each tab starts from the defaults set above, so a branch only needs to set what
            // differs; any button a branch does not touch keeps whatever the previous tab left on
            // it.
            if (tabControl.SelectedIndex == 0)
            {
                // The "sv" trade type is compared without regard to case throughout this handler,
                // and it decides which grid and which buttons each tab shows.
                if (String.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    btnChangeItem.Visible = false;
                }
                else
                {
                    // In non-sv stores the exchange button is shown on tab 0, but SetSalesState
                    // still hides it for a sale that has a related "G" line.
                    btnChangeItem.Visible = true;
                }
                // Tab 0 is the only tab that makes btnReturnAll and btnReturn visible again;
                // btnVoidSales is also shown again on tab 4 in non-sv stores.
                btnReturnAll.Visible = true;
                btnReturn.Visible = true;
                btnVoidSales.Visible = true;
                btnRePrint.Text = "重印F2";
                // Tab 0 stops here, before Bind, when the range is longer than one month, so the
                // grid keeps its old rows and the watermark below is not reset.
                if (Utils.CompareDate(dtpStartTime.Text, dtpEndTime.Text, 1))
                {
                    DrasaRiaMessageBox.ShowMsg("开始时间与结束时间的时间差不能超过一个月");
                    // Because of this return, the button layout set just above stays in place even
                    // though the grid is not refreshed.
                    return;
                }

                //隐藏无法使用的列
                dgvDetail.Columns["AllowReturnQty"].Visible = false;
                dgvDetail.Columns["ReturnQty"].Visible = false;
                Bind();
                LoadIsShowBtn();
                // Tabs 0 and 1 and non-sv tab 4 put lblVersion at x 185, and the other tabs that
                // move it use x 7. Tab 4 in sv stores, tab 6 and tab 8 leave it where the previous
                // tab put it.
                lblVersion.Location = new Point(185, 32);
                string tradeType = SysConfig.GetInstance().G_StoreInfo.TradeType;
                // The deposit refund button appears only for HP stores, or for KC stores that have
                // a YJItem configured; every other tab hides it again.
                if (string.Compare(tradeType, "HP", true) == 0 || (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "KC", true) == 0 && SysConfig.GetInstance().YJItem != "" && !string.IsNullOrEmpty(SysConfig.GetInstance().YJItem)))
                {
                    // The condition only ever shows the refund button; when it fails, the button
                    // keeps whatever visibility it already had, and all other tabs hide it.
                    this.btnRefundYJ.Visible = true;
                }
                
                
            }
            else if (tabControl.SelectedIndex == 1)
            {
                // Every tab other than 0 hides the deposit refund button as its first step.
                this.btnRefundYJ.Visible = false;
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    // sv stores hide the order amount column and rebind through BindSvHandover on
                    // every visit, while other stores show the column and load the handover list
                    // only once.
                    dgvHandover.Columns["ttlOrderAmt"].Visible = false;
                    label5.Text = @"打印销售明细";
                    btnReturn.Visible = false;
                    btnVoidSales.Visible = false;
                    btnReturnAll.Visible = false;
                    btnRePrint.Visible = true;
                    panel3.Visible = true;
                    tips = "交接班编号/员工编号";
                    lblVersion.Location = new Point(185, 32);
                    BindSvHandover();
                }
                else
                {
                    dgvHandover.Columns["ttlOrderAmt"].Visible = true;
                    label5.Text = @"打印销售明细";
                    btnReturn.Visible = false;
                    btnVoidSales.Visible = false;
                    btnReturnAll.Visible = false;
                    btnRePrint.Visible = true;
                    panel3.Visible = true;
                    // The handover list loads only the first time this tab is opened in a non-sv
                    // store; later visits show the rows already bound and do not query again.
                    if (isFirstChange)
                    {
                        // isFirstChange is cleared even when LoadHandoverData returns early, for
                        // example for staff with blind handover rights or an invalid date range,
                        // so later visits to this tab do not query again.
                        LoadHandoverData(true);
                        isFirstChange = false;
                    }
                    tips = "交接班编号/员工编号";
                    lblVersion.Location = new Point(185, 32);
                }

            }
            else if (tabControl.SelectedIndex == 2)
            {
                this.btnRefundYJ.Visible = false;
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    btnReturn.Visible = false;
                    btnVoidSales.Visible = false;
                    btnReturnAll.Visible = false;
                    btnRePrint.Visible = true;
                    // Tab 2 behaves the same in sv and non-sv stores: panel3 is hidden and the
                    // recharge list is queried again on every visit.
                    panel3.Visible = false;
                    tips = "充值流水单号";
                    // SearchRechargeData reads pagerControl2's current page, so coming back to
                    // this tab reloads the page last shown rather than the first page.
                    SearchRechargeData();
                    lblVersion.Location = new Point(7, 32);
                }
                else
                {
                    btnReturn.Visible = false;
                    btnVoidSales.Visible = false;
                    btnReturnAll.Visible = false;
                    btnRePrint.Visible = true;
                    panel3.Visible = false;
                    tips = "充值流水单号";
                    SearchRechargeData();
                    lblVersion.Location = new Point(7, 32);
                }
            }
            else if (tabControl.SelectedIndex == 4)
            {
                this.btnRefundYJ.Visible = false;
                panel3.Visible = false;
                // In sv stores tabs 4, 5 and 6 show what tabs 6, 7 and 8 show elsewhere (promoter
                // records, day-end handover and consume-times records), and the final else shows
                // the order sheets that non-sv stores get on tab 5.
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    btnReturn.Visible = false;
                    btnVoidSales.Visible = false;
                    btnReturnAll.Visible = false;
                    btnRePrint.Visible = true;
                    // In sv stores the tabs bind different data from other stores; btnRePrint's
                    // caption names the record type the F2 action works on for this tab.
                    btnRePrint.Text = "分销异常单F2";
                    GetPromoterRecord();
                }
                else
                {
                    SetPrintShortcutExend();
                    label5.Text = @"打印单据";
                    panel3.Visible = true;
                    lblVersion.Location = new Point(185, 32);
                    // SetSalesState may have disabled and greyed btnVoidSales for the sale
                    // selected on tab 0, so this tab enables it and restores its colour before
                    // reusing it as a delete button.
                    btnVoidSales.Enabled = true;
                    btnReturn.Visible = false;
                    btnVoidSales.Visible = true;
                    btnReturnAll.Visible = false;
                    // On this tab btnRePrint resubmits a record and btnVoidSales deletes it, so
                    // both captions change; the colour is set here and is not reset when another
                    // tab is chosen.
                    btnRePrint.Text = "补单";
                    btnVoidSales.Text = "删除单据";
                    btnVoidSales.BackColor = System.Drawing.ColorTranslator.FromHtml("#0099CB"); ;
                    AbnormalData(null);
                }

            }
            else if (tabControl.SelectedIndex == 5)
            {
                this.btnRefundYJ.Visible = false;
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    btnReturn.Visible = false;
                    btnChangeItem.Visible = false;
                    btnVoidSales.Visible = false;
                    btnReturnAll.Visible = false;
                    btnRePrint.Visible = true;
                    GetHandOverDayEnd();
                    lblVersion.Location = new Point(7, 32);
                }
                else
                {
                    dgvOrderSheet.AutoGenerateColumns = false;
                    dgvOrderSheetDetail.AutoGenerateColumns = false;
                    btnReturnAll.Visible = false;
                    btnReturn.Visible = false;
                    btnRePrint.Text = "重新执行F2";
                    // This colour is not reset by the handler's defaults, so btnRePrint keeps it
                    // after the user leaves this tab.
                    btnRePrint.BackColor = System.Drawing.ColorTranslator.FromHtml("#0099CB"); ;
                    btnVoidSales.Text = "删除F8";
                    // As on tab 4, the button is enabled and recoloured here because an earlier
                    // sale selection may have left it disabled and grey.
                    btnVoidSales.Enabled = true;
                    btnVoidSales.BackColor = System.Drawing.ColorTranslator.FromHtml("#0099CB");
                    BindOrderSheet();
                    lblVersion.Location = new Point(7, 32);
                }

            }
            else if (tabControl.SelectedIndex == 6)
            {
                this.btnRefundYJ.Visible = false;
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    btnReturn.Visible = false;
                    btnVoidSales.Visible = false;
                    btnReturnAll.Visible = false;
                    btnRePrint.Visible = true;
                    btnRePrint.Text = "次卡异常单F2";
                    GetConsumeCustTimes();
                }
                else
                {
                    btnReturn.Visible = false;
                    btnVoidSales.Visible = false;
                    btnReturnAll.Visible = false;
                    btnRePrint.Visible = true;
                    btnRePrint.Text = "分销异常单F2";
                    GetPromoterRecord();
                }
            }
            else if (tabControl.SelectedIndex == 7)
            {
                this.btnRefundYJ.Visible = false;
                btnReturn.Visible = false;
                btnChangeItem.Visible = false;
                btnVoidSales.Visible = false;
                btnReturnAll.Visible = false;
                btnRePrint.Visible = true;
                // Tabs 7 and 8 do the same thing in every store, whatever the trade type.
                GetHandOverDayEnd();
                lblVersion.Location = new Point(7, 32);
            }
            else if (tabControl.SelectedIndex == 8)
            {
                this.btnRefundYJ.Visible = false;
                btnReturn.Visible = false;
                btnVoidSales.Visible = false;
                btnReturnAll.Visible = false;
                btnRePrint.Visible = true;
                btnRePrint.Text = "次卡异常单F2";
                GetConsumeCustTimes();
            }
            else
            {
                // This branch covers tab index 3, any index above 8, and -1 when no tab is
                // selected. sv stores get the order sheet layout, and others get the timed-card
                // purchase list.
                this.btnRefundYJ.Visible = false;
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    dgvOrderSheet.AutoGenerateColumns = false;
                    dgvOrderSheetDetail.AutoGenerateColumns = false;
                    btnReturnAll.Visible = false;
                    btnReturn.Visible = false;
                    btnRePrint.Text = "重新执行F2";
                    btnRePrint.BackColor = System.Drawing.ColorTranslator.FromHtml("#0099CB"); ;
                    btnVoidSales.Text = "删除F8";
                    btnVoidSales.Enabled = true;
                    btnVoidSales.BackColor = System.Drawing.ColorTranslator.FromHtml("#0099CB");
                    BindOrderSheet();
                    lblVersion.Location = new Point(7, 32);
                }
                else
                {
                    btnReturn.Visible = false;
                    btnVoidSales.Visible = false;
                    btnReturnAll.Visible = false;
                    btnRePrint.Visible = true;
                    panel3.Visible = false;
                    tips = "购买次卡流水单号";
                    // SearchCustTimesData checks the date range first and may show a message and
                    // return without rebinding; when it does query, it uses pagerControl3's
                    // current page.
                    SearchCustTimesData();
                    lblVersion.Location = new Point(7, 32);
                }
            }
            // Runs after every branch except the early return on tab 0, so the search hint always
            // matches the tab; branches that never set tips leave the hint empty.
            TextBoxTool.SetWatermark(txtKeyword, tips);
        }


    }
}
