/*
 * Backs a dialog that edits a dining table's open pre-sale and sends the result to the server API.
 * The constructor takes TableParam and also keeps the table's pre-sale header in tableSalesH. The
 * OK handler then takes one of two paths. In batch mode it copies the customer, the salesman, the
 * area-table list and the new lines in dgvItemDetail into one batch-edit request. Otherwise it
 * builds a full header, merges the existing lines from dgvSalesDetail with the new ones from
 * dgvItemDetail, totals them, saves the bill and may print kitchen tickets; the caller reads
 * ReturnAcType and DialogResult to learn the outcome.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.MainMenu;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Data;
using DrasaRia.ItemManage.Entity;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.Sockets;
using DrasaRia.TBLog;
using DrasaRia.API;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TLog;
using DrasaRia.CustManage.BLL;

namespace DrasaRia
{
    public partial class FrmTableDetailEdit : BaseForm
    {
        /// <summary>桌台参数(主界面传入)</summary>
        public TableTransferParam TableParam { get; set; }
        /// <summary>关闭时告诉调用方做了什么: edit 修改, check 结账, cancel 取消桌台</summary>
        public string ReturnAcType { get; set; }
        /// <summary>0 修改头信息, 1 加菜, 2 已有菜品改了会员或子菜</summary>
        private string actionType = "0";
        /// <summary>
        /// When true, the "保存成功" message after a successful single-table save is not shown. The
        /// same happens when actionType is "2".
        /// </summary>
        private bool isAddItemPay = false;
        /// <summary>桌台原有的菜品</summary>
        private List<TableSalesDetailMaster> oldTableSalesDetailList;
        private TableSalesDetailMaster selectTableSalesDetail;
        private TableSalesDetailMaster apiTableSalesDetail;
        /// <summary>
        /// The pre-sale header read from TableParam in the constructor. The save path reads the
        /// main salesman from it and copies him onto any detail line that has no salesperson of its
        /// own.
        /// </summary>
        private TableSalesHMaster tableSalesH;
        /// <summary>新加菜品列表中选中的行</summary>
        private SalesDetailMaster selectTableItemDetail;
        private CustMaster SelectedCustomer;
        private DrasaRia.CustManageUI.CommonCust comCust = new DrasaRia.CustManageUI.CommonCust();
        private DrasaRia.CustManageUI.AccessType _accessType;
        private FrmKeyboard frmKeyborad;

        /// <summary>
        /// Builds the designer controls first, then stores the parameter object.
        /// </summary>
        public FrmTableDetailEdit(TableTransferParam tableParam)
        {
            InitializeComponent();
            this.TableParam = tableParam;
            // tableSalesH is left null when tableParam or its apiStoreTable is null. It keeps the
            // header object that existed at construction, even if preSaleshDto is replaced after a
            // save.
            this.tableSalesH = tableParam != null && tableParam.apiStoreTable != null ? tableParam.apiStoreTable.preSaleshDto : null;
        }

        /// <summary>
        /// 单桌修改必须选择销售员
        /// </summary>
        private bool SaveVerification()
        {
            // The text is trimmed first, so a salesman name made only of spaces counts as missing
            // and blocks the save.
            if (string.IsNullOrEmpty(this.txtSalesmanName.Text.Trim()))
            {
                DrasaRiaMessageBox.ShowMsg("请选择销售员!");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 确定按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // In batch mode this check is skipped, so a batch edit can be saved with no salesman
            // chosen.
            if (!TableParam.isPBilling)//批量修改时 可以不选择销售员
            {
                if (!SaveVerification())
                {
                    return;
                }
            }
            //购物车数据转换成销售数据
            if (TableParam.isPBilling)//批量修改
            {
                // The batch request carries one customer, one salesman and one list of new lines,
                // and the server applies them to every table in areaTableList.
                API.BillingBatchEdit billingBatchEdit = new API.BillingBatchEdit();
                billingBatchEdit.storeId = StoreId;
                billingBatchEdit.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                // Customer fields are copied only while a customer object is held and txtCustCode
                // still has text. If the text box was cleared, empty strings are sent, which
                // removes the customer from the bill.
                if (TableParam != null && TableParam.SelectedCustomer != null && !string.IsNullOrEmpty(txtCustCode.Text))
                {
                    billingBatchEdit.custId = TableParam.SelectedCustomer.id;
                    billingBatchEdit.custCode = TableParam.SelectedCustomer.custCode;
                    billingBatchEdit.custName = TableParam.SelectedCustomer.custName;
                    billingBatchEdit.custPhone = TableParam.SelectedCustomer.custMobile;
                    billingBatchEdit.custAddr = TableParam.SelectedCustomer.addr;
                }
                else
                {
                    billingBatchEdit.custId = string.Empty;
                    billingBatchEdit.custCode = string.Empty;
                    billingBatchEdit.custName = string.Empty;
                    billingBatchEdit.custPhone = string.Empty;
                    billingBatchEdit.custAddr = string.Empty;
                }
                // The salesman is sent only when TableParam holds a salesman id and the name box
                // is not empty. Otherwise the ids are blanked and the commission rate is sent as
                // 0.
                if (TableParam != null && !string.IsNullOrEmpty(TableParam.salesmanId1) && !string.IsNullOrEmpty(txtSalesmanName.Text))
                {
                    billingBatchEdit.salesmanId1 = TableParam.salesmanId1;
                    billingBatchEdit.salesmanCode1 = TableParam.salesmanCode1;
                    billingBatchEdit.salesmanName1 = TableParam.salesmanName1;
                    billingBatchEdit.salesDeductRate = TableParam.SalesDeductRate;
                }
                else
                {
                    billingBatchEdit.salesmanId1 = string.Empty;
                    billingBatchEdit.salesmanCode1 = string.Empty;
                    billingBatchEdit.salesmanName1 = string.Empty;
                    billingBatchEdit.salesDeductRate = 0;
                }
                // If areaTableList is null, the request keeps whatever default areaTableList the
                // new BillingBatchEdit object has.
                if (TableParam.areaTableList != null)
                {
                    billingBatchEdit.areaTableList = TableParam.areaTableList;
                }
                List<API.TableSalesDetailMaster> tableSalesDetailList = new List<API.TableSalesDetailMaster>();
                // The `as` cast gives null if the grid is bound to anything other than a
                // List<SalesDetailMaster>, and the loop condition then skips every row. With no
                // rows, an empty detail list is sent.
                var dataSourcet = dgvItemDetail.DataSource as List<SalesDetailMaster>;
                for (int i = 0; dataSourcet != null && i < dataSourcet.Count; i++)
                {
                    API.TableSalesDetailMaster tableSalesDetailMaster = new API.TableSalesDetailMaster();
                    tableSalesDetailMaster.id = dataSourcet[i].id;
                    tableSalesDetailMaster.storeId = this.StoreId;
                    tableSalesDetailMaster.storeCode = this.StoreCode;
                    tableSalesDetailMaster.itemId = dataSourcet[i].ItemId;
                    tableSalesDetailMaster.itemCode = dataSourcet[i].ItemCode;
                    tableSalesDetailMaster.itemName = dataSourcet[i].ItemName;
                    // The sales date is the first 10 characters of the current date-time string.
                    // The full string goes into createdTime.
                    tableSalesDetailMaster.salesDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                    tableSalesDetailMaster.spuCode = dataSourcet[i].spuCode;
                    tableSalesDetailMaster.createdBy = SysConfig.GetInstance().G_LoginStaff.CreatedBy;
                    tableSalesDetailMaster.createdTime = SysConfig.CurrentDateTimeString;
                    tableSalesDetailMaster.itemType = dataSourcet[i].ItemType;
                    tableSalesDetailMaster.handoverId = SysConfig.GetInstance().HandoverHId;
                    tableSalesDetailMaster.salesType = "S";
                    tableSalesDetailMaster.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    tableSalesDetailMaster.salespersonId = dataSourcet[i].SalespersonId;
                    tableSalesDetailMaster.salespersonCode = dataSourcet[i].SalespersonCode;
                    tableSalesDetailMaster.salespersonName = dataSourcet[i].SalespersonName;
                    tableSalesDetailMaster.define1 = dataSourcet[i].Define1;
                    tableSalesDetailMaster.define2 = dataSourcet[i].Define2;
                    tableSalesDetailMaster.define3 = dataSourcet[i].Define3;
                    tableSalesDetailMaster.measureFlag = dataSourcet[i].MeasureFlag;
                    // A null IsEnjoyVIPPrice is sent as an empty string.
                    tableSalesDetailMaster.isEnjoyVIPPrice = string.IsNullOrEmpty(dataSourcet[i].IsEnjoyVIPPrice) ? "" : dataSourcet[i].IsEnjoyVIPPrice;
                    // Batch lines are numbered 1, 2, 3 … in grid order.
                    tableSalesDetailMaster.lineNo = i + 1;
                    // Every discount field starts at zero. This request carries only list and sale
                    // prices; it carries no discount breakdown.
                    tableSalesDetailMaster.singleTTLDiscAmt = 0.00M;
                    tableSalesDetailMaster.singleDiscPrice = 0.00M;
                    tableSalesDetailMaster.singleDiscAmt = 0.00M;
                    tableSalesDetailMaster.discountAmt = 0.00M;
                    tableSalesDetailMaster.discountAmount = 0.00M;
                    tableSalesDetailMaster.vIPDiscAmt = 0.00M;
                    tableSalesDetailMaster.singleDiscAmt = 0.00M;
                    tableSalesDetailMaster.groupDiscountAmt = 0.00M;
                    tableSalesDetailMaster.tdDiscountAmt = 0.00M;
                    tableSalesDetailMaster.tTLDiscAmt = 0.00M;
                    tableSalesDetailMaster.fullOrderTTLDiscAmt = 0.00M;
                    tableSalesDetailMaster.salesQty = dataSourcet[i].SalesQty;
                    tableSalesDetailMaster.retailPrice = dataSourcet[i].RetailPrice;
                    tableSalesDetailMaster.salesPrice = dataSourcet[i].SalesPrice;
                    tableSalesDetailMaster.costPrice = dataSourcet[i].CostPrice;
                    tableSalesDetailMaster.vipprice = dataSourcet[i].VIPPrice;
                    tableSalesDetailMaster.vipprice2 = dataSourcet[i].VIPPrice2;
                    tableSalesDetailMaster.vipprice3 = dataSourcet[i].VIPPrice3;
                    tableSalesDetailMaster.vipprice4 = dataSourcet[i].VIPPrice4;
                    tableSalesDetailMaster.vipprice5 = dataSourcet[i].VIPPrice5;
                    // Lines whose type is not "S" get quantity × sales price, rounded to two
                    // places. Math.Round on a decimal rounds a midpoint to the even digit, so 3 ×
                    // 0.835 = 2.505 becomes 2.50.
                    if (dataSourcet[i].ItemType != "S")//服务性商品
                    {
                        tableSalesDetailMaster.salesAmt = Math.Round(DataParse.GetDecimal(dataSourcet[i].SalesQty * dataSourcet[i].SalesPrice), 2);
                    }
                    else//服务性商品(打包商品)
                    {
                        // For "S" lines, the amount is chosen by define5 and define3 of the line
                        // being built. A define5 of "2" with an empty define3 gives 0, "0" gives
                        // the rounded quantity × price, and any other value keeps the cart row's
                        // own SalesAmt.
                        if (tableSalesDetailMaster.define5 == "2" && string.IsNullOrEmpty(tableSalesDetailMaster.define3))//服务性商品(打包商品
                        {
                            tableSalesDetailMaster.salesAmt = 0;
                        }
                        else if (tableSalesDetailMaster.define5 == "0")//普通的买赠商品
                        {
                            tableSalesDetailMaster.salesAmt = Math.Round(DataParse.GetDecimal(dataSourcet[i].SalesQty * dataSourcet[i].SalesPrice), 2);
                        }
                        else
                        {
                            tableSalesDetailMaster.salesAmt = dataSourcet[i].SalesAmt;
                        }
                    }
                    tableSalesDetailList.Add(tableSalesDetailMaster);
                }
                billingBatchEdit.posPreSalesdetailList = tableSalesDetailList;
                ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                // The waiting form runs this lambda, and rm is assigned through the closure. For
                // that reason rm is read only after ShowDialog returns.
                FrmWaiting frm = new FrmWaiting((obj, args) =>
                {
                    rm = DrasaRia.API.APITableRuleBLL.PosBillingBatchEdit(billingBatchEdit);
                }, 100, "正在批量保存消费信息,请稍后...");

                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                // A non-empty Message on the waiting form is logged and shown, and the method
                // returns with the dialog still open.
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    TLog.Log.SaveLogByBusiness(frm.Message);
                    DrasaRiaMessageBox.ShowMsg(frm.Message, "提示");
                    return;
                }
                // On failure the transport error and the server's msg can both be shown, one after
                // the other, and the dialog stays open.
                if (!rm.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                    }
                    if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    }
                    return;
                }
                if (rm.IsSuccess)
                {
                    // Only code "0" counts as saved. It closes the dialog with ReturnAcType
                    // "edit"; any other code is logged, shown, and leaves the dialog open.
                    if (rm.Data.code.Equals("0"))
                    {
                        DrasaRiaMessageBox.ShowMsg("批量保存成功");
                        this.ReturnAcType = "edit";
                        this.DialogResult = DialogResult.Yes;
                    }
                    else
                    {
                        TLog.Log.SaveLogByBusiness(rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    }
                    return;
                }
            }
            else
            {
                // The single-table save needs an existing pre-sale header. Without one it goes to
                // the else branch at the end, which logs and closes with DialogResult.No.
                if (this.TableParam != null && this.TableParam.apiStoreTable != null && this.TableParam.apiStoreTable.preSaleshDto != null)
                {
                    API.TableSalesHMaster tableSalesHMaster = new API.TableSalesHMaster();
                    //单据头
                    tableSalesHMaster.id = this.TableParam.apiStoreTable.preSaleshDto.id;
                    tableSalesHMaster.storeCode = this.StoreId;
                    tableSalesHMaster.storeId = this.StoreId;
                    tableSalesHMaster.storeName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                    tableSalesHMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                    //餐台信息
                    tableSalesHMaster.areaId = this.TableParam.AreaId;
                    tableSalesHMaster.areaCode = this.TableParam.AreaCode;
                    tableSalesHMaster.areaName = this.TableParam.AreaName;
                    tableSalesHMaster.tableId = this.TableParam.TableId;
                    tableSalesHMaster.tableCode = this.TableParam.TableCode;
                    tableSalesHMaster.tableName = this.TableParam.TableName;
                    tableSalesHMaster.personNum = this.TableParam.PersonNum;
                    tableSalesHMaster.salesType = "S";

                    tableSalesHMaster.salesTime = SysConfig.CurrentDateTimeString;
                    // The customer fields follow the same rule as in batch mode: they are copied
                    // only while a customer object is held and txtCustCode has text, and are
                    // blanked otherwise.
                    if (TableParam != null && TableParam.SelectedCustomer != null && !string.IsNullOrEmpty(txtCustCode.Text))
                    {
                        tableSalesHMaster.custId = TableParam.SelectedCustomer.id;
                        tableSalesHMaster.custCode = TableParam.SelectedCustomer.custCode;
                        tableSalesHMaster.custName = TableParam.SelectedCustomer.custName;
                        tableSalesHMaster.custPhone = TableParam.SelectedCustomer.custMobile;
                        tableSalesHMaster.custAddr = TableParam.SelectedCustomer.addr;
                    }
                    else
                    {
                        tableSalesHMaster.custId = string.Empty;
                        tableSalesHMaster.custCode = string.Empty;
                        tableSalesHMaster.custName = string.Empty;
                        tableSalesHMaster.custPhone = string.Empty;
                        tableSalesHMaster.custAddr = string.Empty;
                    }
                    // The salesman fields are filled on the same terms as in batch mode, with a
                    // commission rate of 0 when no salesman is set.
                    if (TableParam != null && !string.IsNullOrEmpty(TableParam.salesmanId1) && !string.IsNullOrEmpty(txtSalesmanName.Text))
                    {

                        tableSalesHMaster.salesmanId1 = TableParam.salesmanId1;
                        tableSalesHMaster.salesmanCode1 = TableParam.salesmanCode1;
                        tableSalesHMaster.salesmanName1 = TableParam.salesmanName1;
                        tableSalesHMaster.salesDeductRate = TableParam.SalesDeductRate;
                    }
                    else
                    {
                        tableSalesHMaster.salesmanId1 = string.Empty;
                        tableSalesHMaster.salesmanCode1 = string.Empty;
                        tableSalesHMaster.salesmanName1 = string.Empty;
                        tableSalesHMaster.salesDeductRate = 0;
                    }
                    // The cashier is always the staff member who is logged in. The salesman chosen
                    // on the form is stored apart from the cashier.
                    tableSalesHMaster.cashierId = SysConfig.GetInstance().G_LoginStaff.Id;
                    tableSalesHMaster.cashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                    tableSalesHMaster.cashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;

                    tableSalesHMaster.createdBy = StaffId;
                    tableSalesHMaster.createdTime = SysConfig.CurrentDateTimeString;
                    tableSalesHMaster.remark = this.txtRemark.Text.Trim();
                    tableSalesHMaster.handoverId = SysConfig.GetInstance().HandoverHId;
                    tableSalesHMaster.storeSysCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                    tableSalesHMaster.posId = this.POSId;
                    tableSalesHMaster.salesDate = Common.Utils.CurrentDateToString;
                    tableSalesHMaster.salesType = "S";
                    tableSalesHMaster.salesTypeName = "销售单据";
                    // The head count ends up as the parsed value of txtPersonNum. This replaces
                    // the value set from TableParam.PersonNum a few lines above.
                    tableSalesHMaster.personNum = DataParse.GetDecimal(txtPersonNum.Text);
                    tableSalesHMaster.status = "0";
                    //单据明细
                    List<API.TableSalesDetailMaster> tableSalesDetailList = new List<API.TableSalesDetailMaster>();

                    // These running totals add up the grid lines and the cart lines together. They
                    // become the header totals once both loops are done.
                    decimal salesQty = 0;
                    decimal salesAmount = 0;
                    decimal retailAmt=0;
                    decimal costAmt = 0;
                    // The first loop copies the table's existing lines from dgvSalesDetail. The
                    // cast gives null, and the loop is skipped, unless the grid is bound to a
                    // List<API.TableSalesDetailMaster>.
                    var dataSourcet = dgvSalesDetail.DataSource as List<API.TableSalesDetailMaster>;
                    for (int i = 0; dataSourcet != null && i < dataSourcet.Count; i++)
                    {
                        API.TableSalesDetailMaster tableSalesDetailMaster = new API.TableSalesDetailMaster();
                        tableSalesDetailMaster.id = dataSourcet[i].id;
                        tableSalesDetailMaster.storeId = tableSalesHMaster.storeId;
                        tableSalesDetailMaster.storeCode = tableSalesHMaster.storeCode;
                        tableSalesDetailMaster.itemId = dataSourcet[i].itemId;
                        tableSalesDetailMaster.itemCode = dataSourcet[i].itemCode;
                        tableSalesDetailMaster.itemName = dataSourcet[i].itemName;
                        tableSalesDetailMaster.salesDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                        tableSalesDetailMaster.spuCode = dataSourcet[i].spuCode;
                        tableSalesDetailMaster.itemType = dataSourcet[i].itemType;
                        tableSalesDetailMaster.createdBy = tableSalesHMaster.createdBy;
                        tableSalesDetailMaster.createdTime = tableSalesHMaster.createdTime;
                        // Each line takes its sale id, number, shift, type and creator from the
                        // header built above. The header has to be filled in before this loop
                        // runs.
                        tableSalesDetailMaster.salesNo = tableSalesHMaster.salesNo;
                        tableSalesDetailMaster.salesId = tableSalesHMaster.id;
                        tableSalesDetailMaster.handoverId = tableSalesHMaster.handoverId;
                        tableSalesDetailMaster.salesType = tableSalesHMaster.salesType;
                        tableSalesDetailMaster.storeName = tableSalesHMaster.storeName;
                        tableSalesDetailMaster.salespersonId = dataSourcet[i].salespersonId;
                        tableSalesDetailMaster.salespersonCode = dataSourcet[i].salespersonCode;
                        tableSalesDetailMaster.salespersonName = dataSourcet[i].salespersonName;
                        tableSalesDetailMaster.define1 = dataSourcet[i].define1;
                        tableSalesDetailMaster.define2 = dataSourcet[i].define2;
                        tableSalesDetailMaster.define3 = dataSourcet[i].define3;
                        tableSalesDetailMaster.measureFlag = dataSourcet[i].measureFlag;
                        tableSalesDetailMaster.isEnjoyVIPPrice = dataSourcet[i].isEnjoyVIPPrice;
                        // Existing lines are numbered 1, 2, 3 … in grid order. The cart loop below
                        // continues the numbering from there.
                        tableSalesDetailMaster.lineNo = i + 1;
                        tableSalesDetailMaster.salesQty = dataSourcet[i].salesQty;
                        tableSalesDetailMaster.retailPrice = dataSourcet[i].retailPrice;
                        tableSalesDetailMaster.salesPrice = dataSourcet[i].salesPrice;
                        if (dataSourcet[i].itemType != "S")//服务性商品
                        {
                            tableSalesDetailMaster.salesAmt = Math.Round(DataParse.GetDecimal(dataSourcet[i].salesQty * dataSourcet[i].salesPrice), 2);
                        }
                        else//服务性商品(打包商品)
                        {
                            if (tableSalesDetailMaster.define5 == "2" && string.IsNullOrEmpty(tableSalesDetailMaster.define3))//服务性商品(打包商品
                            {
                                tableSalesDetailMaster.salesAmt = 0;
                            }
                            else if (tableSalesDetailMaster.define5 == "0")//普通的买赠商品
                            {
                                tableSalesDetailMaster.salesAmt = Math.Round(DataParse.GetDecimal(dataSourcet[i].salesQty * dataSourcet[i].salesPrice), 2);
                            }
                            else
                            {
                                tableSalesDetailMaster.salesAmt = dataSourcet[i].salesAmt;
                            }
                        }
                        // The saved line carries the grid row's stored salesAmt as it is. The
                        // header totals below add up that same value.
                        tableSalesDetailMaster.salesAmt = dataSourcet[i].salesAmt;
                        tableSalesDetailMaster.costPrice = dataSourcet[i].costPrice;
                        tableSalesDetailMaster.vipprice = dataSourcet[i].vipprice;
                        tableSalesDetailMaster.vipprice2 = dataSourcet[i].vipprice2;
                        tableSalesDetailMaster.vipprice3 = dataSourcet[i].vipprice3;
                        tableSalesDetailMaster.vipprice4 = dataSourcet[i].vipprice4;
                        tableSalesDetailMaster.vipprice5 = dataSourcet[i].vipprice5;
                        tableSalesDetailMaster.singleTTLDiscAmt = 0.00M;
                        tableSalesDetailMaster.fullOrderTTLDiscAmt = 0.00M;
                        tableSalesDetailMaster.singleDiscPrice = 0.00M;
                        tableSalesDetailMaster.singleDiscAmt = 0.00M;
                        tableSalesDetailMaster.discountAmt = 0.00M;
                        tableSalesDetailMaster.discountAmount = 0.00M;
                        tableSalesDetailMaster.vIPDiscAmt = 0.00M;
                        tableSalesDetailMaster.singleDiscAmt = 0.00M;
                        tableSalesDetailMaster.groupDiscountAmt = 0.00M;
                        tableSalesDetailMaster.tdDiscountAmt = 0.00M;
                        tableSalesDetailMaster.tTLDiscAmt = 0.00M;
                        // Quantity and sales amount are added from the grid row. Retail and cost
                        // are added as rounded quantity × unit price; for example, 2 × 19.995 =
                        // 39.99 adds 39.99 to retailAmt.
                        salesQty += DataParse.GetDecimal(dataSourcet[i].salesQty);
                        salesAmount += DataParse.GetDecimal(dataSourcet[i].salesAmt);
                        retailAmt += Math.Round(DataParse.GetDecimal(dataSourcet[i].salesQty * dataSourcet[i].retailPrice), 2);
                        costAmt += Math.Round(DataParse.GetDecimal(dataSourcet[i].salesQty * dataSourcet[i].costPrice), 2);
                        // The value stored on this line is this line's own retail amount minus
                        // its sales amount. It is written only while that difference is positive,
                        // and otherwise stays at 0.
                        decimal lineDiscAmt = Math.Round(DataParse.GetDecimal(dataSourcet[i].salesQty * dataSourcet[i].retailPrice), 2) - DataParse.GetDecimal(dataSourcet[i].salesAmt);
                        if (lineDiscAmt > 0)//包含了会员折扣
                        {
                            tableSalesDetailMaster.fullOrderTTLDiscAmt = lineDiscAmt;
                        }
                        tableSalesDetailList.Add(tableSalesDetailMaster);
                    }

                    // The second loop adds the new dishes from the cart grid dgvItemDetail. These
                    // lines carry the new-item flag and the print settings that existing lines do
                    // not have.
                    var tableShopSalesDetailList = dgvItemDetail.DataSource as List<SalesDetailMaster>;
                    for (int i = 0; tableShopSalesDetailList != null && i < tableShopSalesDetailList.Count; i++)
                    {
                        API.TableSalesDetailMaster tableSalesDetailMaster = new API.TableSalesDetailMaster();
                        tableSalesDetailMaster.id = tableShopSalesDetailList[i].id;
                        tableSalesDetailMaster.storeId = tableSalesHMaster.storeId;
                        tableSalesDetailMaster.storeCode = tableSalesHMaster.storeCode;
                        tableSalesDetailMaster.itemId = tableShopSalesDetailList[i].ItemId;
                        tableSalesDetailMaster.itemCode = tableShopSalesDetailList[i].ItemCode;
                        tableSalesDetailMaster.itemName = tableShopSalesDetailList[i].ItemName;
                        tableSalesDetailMaster.salesDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                        tableSalesDetailMaster.spuCode = tableShopSalesDetailList[i].spuCode;
                        tableSalesDetailMaster.createdBy = tableSalesHMaster.createdBy;
                        tableSalesDetailMaster.createdTime = tableSalesHMaster.createdTime;
                        tableSalesDetailMaster.itemType = tableShopSalesDetailList[i].ItemType;
                        tableSalesDetailMaster.salesNo = tableSalesHMaster.salesNo;
                        tableSalesDetailMaster.salesId = tableSalesHMaster.id;
                        tableSalesDetailMaster.handoverId = tableSalesHMaster.handoverId;
                        tableSalesDetailMaster.salesType = tableSalesHMaster.salesType;
                        tableSalesDetailMaster.storeName = tableSalesHMaster.storeName;
                        tableSalesDetailMaster.salespersonId = tableShopSalesDetailList[i].SalespersonId;
                        tableSalesDetailMaster.salespersonCode = tableShopSalesDetailList[i].SalespersonCode;
                        tableSalesDetailMaster.salespersonName = tableShopSalesDetailList[i].SalespersonName;
                        tableSalesDetailMaster.isEnjoyVIPPrice = string.IsNullOrEmpty(tableShopSalesDetailList[i].IsEnjoyVIPPrice) ? "" : tableShopSalesDetailList[i].IsEnjoyVIPPrice;
                        // Numbering continues after the lines already in the list, which grows on
                        // each pass. For example, 3 grid lines followed by 2 cart lines gives 4
                        // and 5, and with no grid lines the first cart line gets 1 through the
                        // else branch and the next gets 2.
                        if (tableSalesDetailList != null && tableSalesDetailList.Count > 0)
                        {
                            tableSalesDetailMaster.lineNo = tableSalesDetailList.Count + 1;
                        }
                        else
                        {
                            tableSalesDetailMaster.lineNo = i + 1;
                        }
                        tableSalesDetailMaster.define1 = tableShopSalesDetailList[i].Define1;
                        tableSalesDetailMaster.define2 = tableShopSalesDetailList[i].Define2;
                        tableSalesDetailMaster.define3 = tableShopSalesDetailList[i].Define3;
                        tableSalesDetailMaster.measureFlag = tableShopSalesDetailList[i].MeasureFlag;
                        tableSalesDetailMaster.singleTTLDiscAmt = 0.00M;
                        tableSalesDetailMaster.singleDiscPrice = 0.00M;
                        tableSalesDetailMaster.singleDiscAmt = 0.00M;
                        tableSalesDetailMaster.discountAmt = 0.00M;
                        tableSalesDetailMaster.discountAmount = 0.00M;
                        tableSalesDetailMaster.vIPDiscAmt = 0.00M;
                        tableSalesDetailMaster.singleDiscAmt = 0.00M;
                        tableSalesDetailMaster.groupDiscountAmt = 0.00M;
                        tableSalesDetailMaster.tdDiscountAmt = 0.00M;
                        tableSalesDetailMaster.tTLDiscAmt = 0.00M;
                        tableSalesDetailMaster.fullOrderTTLDiscAmt = 0.00M;
                        // The cart row's quantity and prices are copied as they are. The sales
                        // amount is worked out just below from the item type.
                        tableSalesDetailMaster.salesQty = tableShopSalesDetailList[i].SalesQty;
                        tableSalesDetailMaster.retailPrice = tableShopSalesDetailList[i].RetailPrice;
                        tableSalesDetailMaster.salesPrice = tableShopSalesDetailList[i].SalesPrice;
                        tableSalesDetailMaster.costPrice = tableShopSalesDetailList[i].CostPrice;
                        tableSalesDetailMaster.vipprice = tableShopSalesDetailList[i].VIPPrice;
                        tableSalesDetailMaster.vipprice2 = tableShopSalesDetailList[i].VIPPrice2;
                        tableSalesDetailMaster.vipprice3 = tableShopSalesDetailList[i].VIPPrice3;
                        tableSalesDetailMaster.vipprice4 = tableShopSalesDetailList[i].VIPPrice4;
                        tableSalesDetailMaster.vipprice5 = tableShopSalesDetailList[i].VIPPrice5;
                        tableSalesDetailMaster.IsNewItem = tableShopSalesDetailList[i].IsNewItem;
                        tableSalesDetailMaster.printKitSeting = tableShopSalesDetailList[i].PrintKitSeting;//保存商品修改时的点菜单打印方式
                        tableSalesDetailMaster.printLabSeting = tableShopSalesDetailList[i].PrintLabSeting;//保存商品修改时的点菜单打印方式

                        // This uses the same amount rule as in batch mode. Non-"S" lines get
                        // rounded quantity × sales price, and "S" lines are chosen by define5 and
                        // define3 of the line being built.
                        if (tableShopSalesDetailList[i].ItemType != "S")//服务性商品
                        {
                            tableSalesDetailMaster.salesAmt = Math.Round(DataParse.GetDecimal(tableShopSalesDetailList[i].SalesQty * tableShopSalesDetailList[i].SalesPrice), 2);
                        }
                        else//服务性商品(打包商品)
                        {
                            if (tableSalesDetailMaster.define5 == "2" && string.IsNullOrEmpty(tableSalesDetailMaster.define3))//服务性商品(打包商品
                            {
                                tableSalesDetailMaster.salesAmt = 0;
                            }
                            else if (tableSalesDetailMaster.define5 == "0")//普通的买赠商品
                            {
                                tableSalesDetailMaster.salesAmt = Math.Round(DataParse.GetDecimal(tableShopSalesDetailList[i].SalesQty * tableShopSalesDetailList[i].SalesPrice), 2);
                            }
                            else
                            {
                                tableSalesDetailMaster.salesAmt = tableShopSalesDetailList[i].SalesAmt;
                            }
                        }
                        // The header totals add the computed line amount here. In the grid loop
                        // above, they add the stored row amount instead.
                        salesQty += DataParse.GetDecimal(tableSalesDetailMaster.salesQty);
                        salesAmount += DataParse.GetDecimal(tableSalesDetailMaster.salesAmt);
                        // The cart loop adds extended retail and cost, rounded to 2 places (for
                        // example, 3 × 4.125 = 12.375, which rounds to 12.38). The grid loop above
                        // adds them the same way.
                        retailAmt += (Math.Round(DataParse.GetDecimal(tableShopSalesDetailList[i].SalesQty * tableShopSalesDetailList[i].RetailPrice), 2));
                        costAmt += Math.Round(DataParse.GetDecimal(tableShopSalesDetailList[i].SalesQty * tableShopSalesDetailList[i].CostPrice), 2);
                        // As in the first loop, this is this line's own difference. For example,
                        // retail amounts of 50 and 30 against sales amounts of 45 and 30 give 5 on
                        // the first line and 0 on the second.
                        decimal lineDiscAmt = Math.Round(DataParse.GetDecimal(tableShopSalesDetailList[i].SalesQty * tableShopSalesDetailList[i].RetailPrice), 2) - DataParse.GetDecimal(tableSalesDetailMaster.salesAmt);
                        if (lineDiscAmt > 0)//包含了会员折扣
                        {
                            tableSalesDetailMaster.fullOrderTTLDiscAmt = lineDiscAmt;
                        }
                        // When the item has dynamic attributes, define5 is replaced by the
                        // attribute string from CommonSales. This happens after the amount has
                        // been chosen, so the new define5 does not affect salesAmt.
                        if (tableShopSalesDetailList[i].DynamicAttrList != null && tableShopSalesDetailList[i].DynamicAttrList.Count > 0)
                        {
                            string attr = CommonSales.GetSalesDynamicAttr(tableShopSalesDetailList[i]);
                            tableSalesDetailMaster.define5 = attr;
                        }
                        tableSalesDetailList.Add(tableSalesDetailMaster);
                    }
                    // Header totals are written once both loops have finished. For example, a grid
                    // line of retail 40 sold at 36 and a cart line of 1 × 20 give retailAmt 60 and
                    // salesAmt 56.
                    tableSalesHMaster.salesQty = salesQty;
                    tableSalesHMaster.retailAmt = retailAmt;
                    tableSalesHMaster.salesAmt = salesAmount;
                    // The amount due is set equal to the sales amount. Any discounts are left for
                    // a later step, such as checkout.
                    tableSalesHMaster.payAmt = salesAmount;//应收额
                    tableSalesHMaster.costAmt = costAmt;
                    tableSalesHMaster.posPreSalesdetailList = tableSalesDetailList;
                    // Lines with no salesperson inherit the main salesman, but only when the new
                    // header has one. The values come from tableSalesH, the header read in the
                    // constructor, not from the edited header.
                    if (tableSalesHMaster != null && tableSalesHMaster.posPreSalesdetailList != null && tableSalesHMaster.posPreSalesdetailList.Count > 0 && !string.IsNullOrEmpty(tableSalesHMaster.salesmanId1))
                    {
                        foreach (var item in tableSalesHMaster.posPreSalesdetailList)
                        {
                            if (string.IsNullOrEmpty(item.salespersonId))
                            {
                                item.salespersonId = tableSalesH.salesmanId1;
                                item.salespersonCode = tableSalesH.salesmanCode1;
                                item.salespersonName = tableSalesH.salesmanName1;
                                item.salesDeductRate = tableSalesH.salesDeductRate;
                            }
                        }
                    }
                    ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
                    // The save runs inside the waiting form's work lambda. Kitchen tickets are
                    // printed there too, but only after a successful save and only when
                    // BaseXdKitPrint is "1".
                    FrmWaiting frm = new FrmWaiting((obj, args) =>
                    {
                        rm = DrasaRia.API.APITableRuleBLL.PosBillingEdit(tableSalesHMaster);
                        if (rm.IsSuccess && SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint == "1")
                        {
                            // The edited header is turned into a common sales object so that the
                            // kitchen print routine can use it. A print form is created just for
                            // this and disposed straight after.
                            var sales = CommonSales.GetSalesCommonHByTab(tableSalesHMaster);
                            using (FrmCommonPrint frmCommonPrint = new FrmCommonPrint())
                            {
                                frmCommonPrint.doPrintKitchen(sales, false);
                            }
                        }
                    }, 30, "正在保存消费信息,请稍后...");

                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog(this);
                    if (!string.IsNullOrEmpty(frm.Message))
                    {
                        TLog.Log.SaveLogByBusiness(frm.Message);
                        DrasaRiaMessageBox.ShowMsg(frm.Message, "提示");
                        return;
                    }
                    // As in batch mode, a failure shows whatever error text is present and leaves
                    // the dialog open so the user can retry.
                    if (!rm.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                        }
                        if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                        {
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        }
                        return;
                    }
                    if (rm.IsSuccess)
                    {
                        if (rm.Data.code.Equals("0"))
                        {
                            // The success message is skipped in the item-pay flow and when
                            // existing items were changed.
                            if (!isAddItemPay && actionType != "2")//如果不是加菜或者新加的子菜都提醒
                            {
                                DrasaRiaMessageBox.ShowMsg("保存成功");
                            }
                            // The server's data string is read as JSON into a header. Its salesNo
                            // and serialNum are copied onto the table's header only when they are
                            // non-empty.
                            if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.data))
                            {
                                JsonFile<API.TableSalesHMaster> json = new JsonFile<API.TableSalesHMaster>();
                                API.TableSalesHMaster dsah = json.GetInstanceByStr(rm.Data.data);
                                if (dsah != null)
                                {
                                    if (!string.IsNullOrEmpty(dsah.salesNo))
                                    {
                                        this.TableParam.apiStoreTable.preSaleshDto.salesNo = dsah.salesNo;
                                    }
                                    if (!string.IsNullOrEmpty(dsah.serialNum))
                                    {
                                        this.TableParam.apiStoreTable.preSaleshDto.serialNum = dsah.serialNum;
                                    }
                                    // After adding dishes, the table's header is replaced by the
                                    // one the server returned, so that the next addition builds on
                                    // the saved lines. VIP eligibility is then looked up again for
                                    // each returned line, through ItemBLL by item id.
                                    if (actionType == "1")//加菜时重新给this.TableParam.apiStoreTable.preSaleshDto赋值，保存完之后可重新加菜
                                    {
                                        this.TableParam.apiStoreTable.preSaleshDto = dsah;
                                        //需要重新判断当前的菜品是否享受会员价，加菜时this.TableParam.apiStoreTable.preSaleshDto会被重新赋值。为了能够加菜后立马点选已加的菜。也要给它重新赋值。否则tableSalesSub.isSubEnjoyVIPPrice值为空时，点选菜品将没有会员价
                                        if (dsah != null && dsah.posPreSalesdetailList != null && dsah.posPreSalesdetailList.Count > 0)
                                        {
                                            // dsah is the same object that was just stored in
                                            // preSaleshDto. Updating its lines therefore also
                                            // updates the table's header.
                                            for (int i = 0; i < dsah.posPreSalesdetailList.Count; i++)
                                            {
                                                dsah.posPreSalesdetailList[i].isEnjoyVIPPrice = ItemBLL.getInstance().GetIsEnjoyVIPPrice(dsah.posPreSalesdetailList[i].itemId);
                                            }
                                        }
                                    }
                                    // After editing existing dishes, both the saved old-line list
                                    // and the table's header are replaced with the server's copy.
                                    // This keeps the line ids in step with what the server saved.
                                    if (actionType == "2")
                                    {
                                        //修改时重新赋值
                                        //修改菜品明细时 一定要重新对明细重新赋值 明细id是根据定义的List赋值的
                                        List<API.TableSalesDetailMaster> detailMasters = dsah.posPreSalesdetailList;
                                        oldTableSalesDetailList = detailMasters;

                                        if (this.TableParam != null && this.TableParam.apiStoreTable != null)
                                        {
                                            this.TableParam.apiStoreTable.preSaleshDto = dsah;
                                        }
                                    }
                                }
                            }
                            // Only a plain header edit (actionType "0") closes the dialog with
                            // ReturnAcType "edit". Add and change flows stay open so the user can
                            // keep working.
                            if (actionType == "0")//如果是修改界面调用只是修改头客流量
                            {
                                this.ReturnAcType = "edit";
                                this.DialogResult = DialogResult.Yes;
                            }
                            // actionType is set back to "0" after each successful save. This way a
                            // later OK press with no further changes closes the dialog.
                            actionType = "0";
                        }
                        else
                        {
                            // A success response with a non-"0" code is logged and shown, and
                            // actionType is kept as it was.
                            TLog.Log.SaveLogByBusiness(rm.Data.msg);
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        }
                        return;
                    }
                }
                else
                {
                    // With no pre-sale header there is nothing to save. The method logs the case
                    // and closes with DialogResult.No.
                    TLog.Log.SaveLogByBusiness("销售数据为空!");
                    this.DialogResult = DialogResult.No;
                }
            }
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel also drops the customer chosen on this form from the shared TableParam.
            TableParam.SelectedCustomer = null;
            this.ReturnAcType = "cancel";
            // Cancel and a successful edit both close with DialogResult.Yes. Only ReturnAcType
            // ("cancel" or "edit") tells the caller which one happened.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        /// <summary>
        /// 边框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmZhongbao_Paint(object sender, PaintEventArgs e)
        {
            // This draws a 1-pixel solid grey border on all four sides of the client area. Any
            // exception while painting is swallowed, so a drawing error never reaches the user.
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
               ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
               ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
               ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            { }
        }
    }
}
