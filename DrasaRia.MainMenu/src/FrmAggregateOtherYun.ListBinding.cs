/*
 * Fills the grids of a cloud-data query form from server results and locally stored records, and
 * keeps the fetched rows in form fields that later handlers read. Bind loads a page of sales
 * headers for the date range and keyword, trims the page to the configured bill count, then calls
 * BindDetail for the first row and SetBackColor to tint returns and voids. BindDetail turns the
 * chosen header's items into SalesDetailMaster rows, sets column and button visibility from the
 * sales type and payments, and fills salesH, salesPays and the detail lists. BindSvHandover fills
 * the handover grid on its own. AbnormalData and BindChData show locally stored business orders
 * and their lines, recomputing line amounts before calling compute.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TData;
using DrasaRia.TLog;
using CommonHelper;
using FrmHelper;

namespace DrasaRia.MainMenu
{
	public partial class FrmAggregateOtherYun : DrasaRia.BaseForm
	{
        /// <summary>
        /// Queries one page of handover records from the cloud for the picked time range and
        /// keyword and binds them to dgvHandover. It also stores them in lstSvApiHandOverH, with
        /// the first one in curSvApiHandOverH. Each empty result and the exception path clear the
        /// grid and redraw pagerControl5 with a total of zero.
        /// </summary>
        public void BindSvHandover()
        {
            try
            {
                long start, end;
                // Both pickers are formatted to whole seconds and parsed back before conversion,
                // so any sub-second part of the picker value is dropped from the long timestamps
                // sent to the server.
                start = DrasaRia.Common.Utils.ConvertDataTimeToLong(DataParse.GetDateTime(dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss")));
                end = DrasaRia.Common.Utils.ConvertDataTimeToLong(DataParse.GetDateTime(dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss")));
                string strKeyWord = txtKeyword.Text.Trim();
                List<DrasaRia.API.SvAPIHandOverH> list = new List<DrasaRia.API.SvAPIHandOverH>();
                // The page index and size come from pagerControl5, so the pager must hold the
                // wanted page before this call; the base form's store and POS ids scope the query.
                DrasaRia.ResultModel<DrasaRia.API.ResultItemBatchData> retResultModel = DrasaRia.ItemManage.BLL.ItemCommealBLL.GetInstance().GetSVByHandover(pagerControl5.PageIndex, pagerControl5.PageSize, new long?(start), new long?(end), base.StoreId, base.POSId, strKeyWord);
                if (retResultModel == null)
                {
                    TLog.Log.SaveLogByAPI("查询生活服务行业交班失败:云端返回数据为空!");
                    dgvHandover.DataSource = null;
                    pagerControl5.DrawControl(0);
                    return;
                }
                if (!retResultModel.IsSuccess)
                {
                    // The text joins the transport error and the server's msg around a line break;
                    // because the line break is always there, the string is never empty and the
                    // box is always shown on this path.
                    string message = $"{(retResultModel.ErrorMessage ?? "")}\r\n{(retResultModel.Data?.msg ?? "")}";
                    if (!string.IsNullOrEmpty(message))
                        DrasaRiaMessageBox.ShowMsg(message);
                    // Close is called without returning, so the Data check below still runs on the
                    // failed result.
                    this.Close();
                }
                if (retResultModel.Data != null)
                {
                    // records arrives as a JSON string and is deserialized into handover rows
                    // below.
                    var data = retResultModel.Data.records;
                    if (data == null)
                    {
                        TLog.Log.SaveLogByAPI("查询生活服务行业交班失败:云端返回数据为空!");
                        dgvHandover.DataSource = null;
                        pagerControl5.DrawControl(0);
                        return;
                    }
                    JsonFile<List<DrasaRia.API.SvAPIHandOverH>> instance = new JsonFile<List<DrasaRia.API.SvAPIHandOverH>>();
                    list = instance.GetInstanceByStr(data).ToList();
                    if (list == null || list.Count <= 0)
                    {
                        TLog.Log.SaveLogByAPI("查询生活服务行业交班失败:云端返回数据为空!");
                        dgvHandover.DataSource = null;
                        pagerControl5.DrawControl(0);
                        return;
                    }
                    // Line numbers start at 1 on the first page; for a later page seq starts at
                    // current*2-1, e.g. current 3 gives rows numbered 5, 6, 7 and so on.
                    int seq = 1;
                    if (retResultModel.Data.current > 1)
                    {
                        seq = DataParse.GetInt(retResultModel.Data.current) * 2 - 1;
                    }
                    list.ForEach(delegate (DrasaRia.API.SvAPIHandOverH p)
                    {
                        p.lineNo = seq++;
                    });
                    // Numbering happens before the sort by createdTime, so after sorting the
                    // lineNo values follow the server order, not the time order.
                    list = list.OrderBy(p => p.createdTime).ToList();
                    lstSvApiHandOverH = list;
                    // list is non-empty here because the empty case returned above, so list[0] is
                    // always present.
                    curSvApiHandOverH = list[0];
                    dgvHandover.DataSource = list;
                    // The pager is drawn from the server total, not from the number of rows on
                    // this page.
                    pagerControl5.DrawControl(retResultModel.Data.total);
                }
                else
                {
                    dgvHandover.DataSource = null;
                    pagerControl5.DrawControl(0);
                }
            }
            catch (System.Exception ex)
            {
                TLog.Log.SaveLogByAPI("查询生活服务行业交班失败:" + ex.Message);
                dgvHandover.DataSource = null;
                pagerControl5.DrawControl(0);
            }
        }

        /// <summary>
        /// Loads one page of sales history for the date range and the sales number typed into
        /// txtKeyword, then refreshes the details and row colors. The server call runs inside a
        /// modal waiting form, so the UI waits until it finishes.
        /// </summary>
        public void Bind()
        {
            DateTime start = DataParse.GetDateTime(this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            long nStart = Utils.ConvertDataTimeToLong(start);
            DateTime end = DataParse.GetDateTime(this.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss"));
            long nEnd = Utils.ConvertDataTimeToLong(end);
            // The day limits apply only when BillDay is set to something other than "0" and the
            // logged-in staff code is not "1001"; otherwise any range is allowed.
            if (!string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().SysINIData.BillDay) && DrasaRia.SysConfig.GetInstance().SysINIData.BillDay != "0" && DrasaRia.SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001")
            {
                int ts = DataParse.GetInt(DrasaRia.SysConfig.GetInstance().SysINIData.BillDay);
                // The span is counted in whole days and reaching the limit is already refused:
                // with BillDay 7, a start on the 1st and an end on the 8th gives 7 days and is
                // rejected, while an end on the 7th passes.
                if (Math.Abs((start - end).Days) >= ts)
                {
                    DrasaRiaMessageBox.ShowMsg("查询天数不能超过" + ts + "天", "提示");
                    return;
                }
                // A second rule is measured from the current time: the start picker may not be
                // earlier than now minus BillDay days, even when the span itself is short.
                var startTime = System.DateTime.Now.AddDays(-ts);
                if (dtpStartTime.Value < startTime)
                {
                    DrasaRiaMessageBox.ShowMsg($"查询天数不能超过{ts}天(以当前时间往前推)", "提示");
                    return;
                }

            }
            string strSalesNo = this.txtKeyword.Text.Trim();

            string message = null;
            DrasaRia.ResultModel<DrasaRia.API.ResultComDataBinDing> resultModel = null;
            DrasaRia.FrmWaiting form1 = new DrasaRia.FrmWaiting(new EventHandler<EventArgs>((obj, args) =>
            {
                // Runs in the waiting form's handler and writes resultModel through the closure;
                // the value is read only after ShowDialog returns.
                resultModel = DrasaRia.ItemManage.BLL.ItemCommealBLL.GetInstance().GetCustSalesHistory(pagerControl4.PageIndex, this.pagerControl4.PageSize, base.StoreId, "", new long?(nStart), new long?(nEnd), strSalesNo, "", "", "SFM", "");
            }), 0x3c, "正在加载数据,请稍后...", false, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            form1.ShowDialog();

            // A non-empty Message from the waiting form counts as a failed call; null becomes the
            // empty string so the check below reacts only to real messages.
            message = form1.Message ?? "";
            // Both timers of the waiting form are disposed and set to null before the form itself
            // is disposed.
            form1.timer1.Dispose();
            form1.timer1 = null;
            form1._Timer.Dispose();
            form1._Timer = null;
            form1.Dispose();

            // Forces a full collection and waits for pending finalizers before the result is used.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (!string.IsNullOrEmpty(message))
            {
                // On this path the header labels and the pager are reset, while dgvH keeps its
                // previous rows.
                this.lblCustCode.Text = string.Empty;
                this.lblNumber.Text = string.Empty;
                this.lblAmt.Text = string.Empty;
                this.lblPhone.Text = string.Empty;
                this.lblAddress.Text = string.Empty;
                this.lblSalesmanName2.Text = string.Empty;
                this.lblSalesTime.Text = string.Empty;
                this.lblRemark.Text = string.Empty;

                pagerControl4.DrawControl(0);

                DrasaRiaMessageBox.ShowMsg(message);
                return;
            }
            // A transport error clears both grids as well as the labels.
            if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                DrasaRiaMessageBox.ShowMsg(resultModel.ErrorMessage);
                dgvH.DataSource = null;
                dgvDetail.DataSource = null;
                this.lblCustCode.Text = string.Empty;
                this.lblNumber.Text = string.Empty;
                this.lblAmt.Text = string.Empty;
                this.lblPhone.Text = string.Empty;
                this.lblAddress.Text = string.Empty;
                this.lblSalesmanName2.Text = string.Empty;
                this.lblSalesTime.Text = string.Empty;
                this.lblRemark.Text = string.Empty;
                pagerControl4.DrawControl(0);
                return;
            }
            // Data is used only when the call succeeded and the server code is the string "0"; any
            // other code empties dgvH, but BindDetail below still runs.
            if (resultModel.IsSuccess && resultModel.Data != null && resultModel.Data.code.Equals("0"))
            {
                string retnStr = resultModel.Data.data;

                JsonFile<ReturnSalesMaster> jsonFile = new JsonFile<ReturnSalesMaster>();
                salesMaster = jsonFile.GetInstanceByStr(retnStr);
                int billQty = 0;
                // billQty caps how many headers are shown across all pages; when it is not
                // positive, the server page and total are used as they are.
                billQty = DataParse.GetInt(this.billQty);
                if (salesMaster != null)
                {
                    if (billQty > 0)
                    {
                        List<sales> list = new List<sales>();
                        int pageSize = pagerControl4.PageSize;
                        int curPageIndex = this.pagerControl4.PageIndex;

                        // tqns is how many headers remain under the cap for the current page:
                        // billQty 25, page size 10 and page 3 give 25 - 20 = 5, so only the first
                        // 5 returned records are kept.
                        int tqns = billQty - pageSize * (curPageIndex - 1);

                        if (tqns < salesMaster.records.Count)
                        {
                            for (int index = 0; index < salesMaster.records.Count; ++index)
                            {
                                if (index == tqns)
                                {
                                    break;
                                }
                                list.Add(salesMaster.records[index]);
                            }
                        }
                        else
                        {
                            list = salesMaster.records;
                        }
                        dgvH.DataSource = list;
                        lstSalesH = list;
                        // The pager is drawn with billQty, so the page count follows the cap
                        // rather than the server total.
                        pagerControl4.DrawControl(billQty);
                        // Only the capped path rebuilds the comma-joined strSalesNo.
                        GetSalesNoStr(list);
                    }
                    else
                    {
                        dgvH.DataSource = salesMaster.records;
                        lstSalesH = salesMaster.records;
                        pagerControl4.DrawControl(salesMaster.total);
                    }
                }
                else
                {
                    dgvH.DataSource = null;
                    lstSalesH = null;
                    pagerControl4.DrawControl(0);
                }
            }
            else
            {
                dgvH.DataSource = null;
            }
            // Always shows the details of the first header row; SetBackColor then recolors the
            // rows just bound.
            BindDetail(0);
            SetBackColor();
        }

        /// <summary>
        /// Joins the salesNo values with commas and no trailing comma into the strSalesNo field, so
        /// A, B and C give "A,B,C". A null or empty list leaves the field empty.
        /// </summary>
        private void GetSalesNoStr(List<sales> lstSalesH)
        {
            strSalesNo = string.Empty;
            if (lstSalesH != null && lstSalesH.Count > 0)
            {
                for (int i = 0; i < lstSalesH.Count; i++)
                {
                    if (i == lstSalesH.Count - 1)
                    {
                        strSalesNo += lstSalesH[i].salesNo;
                    }
                    else
                    {
                        strSalesNo += lstSalesH[i].salesNo + ",";
                    }

                }
            }
        }
        
        /// <summary>
        /// Applies the same two day limits as Bind and returns whether the picked range is allowed,
        /// showing the message itself when it is not. The staff code "1001", or an unset or "0"
        /// BillDay, always passes.
        /// </summary>
        private bool IsSelectDate()
        {
            bool result = false;
            string d = this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string value = this.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            if (!string.IsNullOrEmpty(DrasaRia.SysConfig.GetInstance().SysINIData.BillDay) && DrasaRia.SysConfig.GetInstance().SysINIData.BillDay != "0" && DrasaRia.SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001")
            {
                int ts = DataParse.GetInt(DrasaRia.SysConfig.GetInstance().SysINIData.BillDay);
                DateTime d2 = DataParse.GetDateTime(d);
                DateTime d3 = DataParse.GetDateTime(value);
                // The now-based start check is made only after the span check passes, so at most
                // one message is shown per call.
                if (Math.Abs((d2 - d3).Days) >= ts)
                {
                    DrasaRiaMessageBox.ShowMsg("查询天数不能超过" + ts + "天", "提示");
                    result = false;
                }
                else
                {
                    var dt = DateTime.Now.AddDays(-ts);
                    if (dtpStartTime.Value < dt)
                    {
                        DrasaRiaMessageBox.ShowMsg($"查询天数不能超过{ts}天(以当前时间往前推)", "提示");
                        result = false;
                    }
                    else
                        result = true;
                }
            }
            else
                result = true;
            return result;
        }

        /// <summary>
        /// Copies API payment records into SalesPayMaster objects field by field; a null input
        /// gives an empty list, never null.
        /// </summary>
        private List<SalesPayMaster> SetSalesPay(List<DrasaRia.API.salesPay> salespays)
        {
            List<SalesPayMaster> salesPayMasters = new List<SalesPayMaster>();
            if (salespays != null)
            {
                foreach (var paymentMaster in salespays)
                {
                    SalesPayMaster salesPayMaster = new SalesPayMaster();
                    salesPayMaster.PayCode = paymentMaster.payCode;
                    // PayId, SalesId and Id are all set from the payment's own id.
                    salesPayMaster.PayId = paymentMaster.id;
                    salesPayMaster.PayName = paymentMaster.payName;
                    salesPayMaster.SalesType = paymentMaster.salesType;
                    salesPayMaster.SalesNo = paymentMaster.salesNo;
                    salesPayMaster.SalesId = paymentMaster.id;
                    salesPayMaster.StoreId = paymentMaster.storeId;
                    salesPayMaster.StoreCode = paymentMaster.storeCode;
                    salesPayMaster.storeSysCode = paymentMaster.storeSysCode;
                    salesPayMaster.CreatedBy = paymentMaster.createdBy;
                    salesPayMaster.CreatedTime = paymentMaster.createdTime;
                    salesPayMaster.Id = paymentMaster.id;
                    salesPayMaster.PayAmt = paymentMaster.payAmt;
                    salesPayMaster.POSId = paymentMaster.pOSId;
                    // lineNo is converted through DataParse.GetInt and wrapped into a nullable
                    // int.
                    salesPayMaster.LineNo = new int?(DataParse.GetInt(paymentMaster.lineNo));
                    salesPayMaster.StoreName = paymentMaster.storeName;
                    salesPayMaster.HandoverId = paymentMaster.handoverId;
                    salesPayMaster.CashierId = paymentMaster.cashierId;
                    salesPayMaster.CashierCode = paymentMaster.cashierCode;
                    salesPayMaster.CashierName = paymentMaster.cashierName;
                    salesPayMaster.SalesTypeName = paymentMaster.salesTypeName;
                    salesPayMaster.PayTransId = paymentMaster.payTransId;
                    salesPayMaster.LklRemark = paymentMaster.lklRemark;
                    salesPayMaster.Define1 = paymentMaster.define1;
                    salesPayMasters.Add(salesPayMaster);
                }
            }
            return salesPayMasters;
        }

        /// <summary>
        /// Colors header rows by the value in the fifth cell: "R" rows turn red and "V" rows blue,
        /// while other and null values keep the default color. The check depends on the column
        /// order in dgvH.
        /// </summary>
        private void SetBackColor()
        {
            foreach (DataGridViewRow row in  dgvH.Rows)
            {
                if (row.Cells[4].Value != null && row.Cells[4].Value.ToString() == "R")
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }
                else if (row.Cells[4].Value != null && row.Cells[4].Value.ToString() == "V")
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
                }
            }
        }

        /// <summary>
        /// Shows the detail lines of the header at row nIndex of dgvH, and updates column
        /// visibility and the form's sales fields to match it. The header is found by matching the
        /// row's salesN cell to salesNo in salesMaster.records, so a row without a match yields an
        /// empty detail grid.
        /// </summary>
        public void BindDetail(int nIndex)
        {
            string strId = "";
            // When no sales data is loaded the grid is cleared, but the method goes on and later
            // binds an empty list.
            if (salesMaster == null)
            {
                this.dgvDetail.DataSource = null;
            }
            if (this.dgvH.Rows.Count > 0)
            {
                int rowIndex = nIndex;
                strId = this.dgvH.Rows[rowIndex].Cells["salesN"].Value.ToString();
                var strSalesId = this.dgvH.Rows[rowIndex].Cells["SalesId"].Value.ToString();
            }
            sales salesItem = null;
            List<salesDetail> itemsTem = new List<salesDetail>();
            // Both detail lists are reset on every call, so lines from the previously shown header
            // never remain.
            this.itemSalesDetailList = new List<SalesDetailMaster>();
            this.SalesDetailList = new List<SalesDetailMaster>();
            var itemsEntity = salesMaster != null && salesMaster.records.Count > 0 ? salesMaster.records.FirstOrDefault(p => p.salesNo == strId) : null;
            if (itemsEntity != null)
            {
                salesItem = itemsEntity;
            }
            this.objSalesHMaster = salesItem;
            if (salesItem != null)
            {
                // beforeTTLPoint is updated only for a positive value; zero or null keeps the
                // earlier value.
                if (salesItem.beforeTTLPoint != null && salesItem.beforeTTLPoint > 0m)
                {
                    beforeTTLPoint = DataParse.GetDecimal(salesItem.beforeTTLPoint);
                }
                salesH = salesItem;
                salesPays = salesItem.payments;

                // Returns ("R") and voids ("V") hide the return-quantity columns and the invoice
                // button; other types show the columns and let LoadIsShowBtn decide the buttons.
                if (salesItem.salesType == "R" || salesItem.salesType == "V")
                {
                    this.dgvDetail.Columns["ReturnQty"].Visible = false;
                    this.dgvDetail.Columns["AllowReturnQty"].Visible = false;
                    this.dgvDetail.Columns["allReturnQty"].Visible = false;
                    this.dgvDetail.Columns["ReturnRemark"].Visible = false;
                    this.btnPrintInvoice.Visible = false;
                }
                else
                {
                    this.dgvDetail.Columns["ReturnQty"].Visible = true;
                    this.dgvDetail.Columns["AllowReturnQty"].Visible = true;
                    this.dgvDetail.Columns["allReturnQty"].Visible = true;
                    this.dgvDetail.Columns["ReturnRemark"].Visible = true;
                    LoadIsShowBtn();
                }
                objSalesHMaster = salesItem;
                int per = 1;
                // Item lineNo is renumbered from 1 in the order received, overwriting the server
                // values, and the detail rows copy these numbers.
                salesItem.items.ForEach(delegate (salesDetail p)
                {
                    p.lineNo = per++;
                });
                itemsTem = salesItem.items;
            }
            foreach (var edit in itemsTem)
            {
                SalesDetailMaster salesDetailMaster = new SalesDetailMaster();
                salesDetailMaster.id = edit.id;
                salesDetailMaster.ItemName = edit.itemName;
                salesDetailMaster.RetailPrice = DataParse.GetDecimal(edit.retailPrice);
                // Sales price is rounded to 3 decimals and quantities to the configured QtyNumber;
                // allReturnQty is also made positive with Math.Abs.
                salesDetailMaster.SalesPrice = DataParse.GetDecimal(edit.salesPrice, 3);
                salesDetailMaster.SalesQty = DataParse.GetDecimal(edit.salesQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                salesDetailMaster.SalesAmt = DataParse.GetDecimal(edit.salesAmt);
                salesDetailMaster.SalesNo = edit.salesNo;
                salesDetailMaster.SalesId = edit.salesId;
                salesDetailMaster.LineNo = DataParse.GetInt(edit.lineNo);
                salesDetailMaster.ItemCode = edit.itemCode;
                salesDetailMaster.ItemId = edit.itemId;
                salesDetailMaster.ItemType = edit.itemType;
                salesDetailMaster.IsStock = edit.IsStock;
                salesDetailMaster.CostPrice = DataParse.GetDecimal(edit.costPrice);
                salesDetailMaster.VIPPrice = DataParse.GetDecimal(edit.vipprice);
                salesDetailMaster.CategoryId = edit.categoryId;
                salesDetailMaster.CategoryName = edit.categoryName;
                salesDetailMaster.BrandId = edit.brandId;
                salesDetailMaster.BrandName = edit.brandName;
                salesDetailMaster.VendorId = edit.vendorId;
                salesDetailMaster.VendorName = edit.vendorName;
                salesDetailMaster.cateCode = edit.cateCode;
                salesDetailMaster.CategoryCode = edit.cateCode;
                salesDetailMaster.VIPPrice = DataParse.GetDecimal(edit.vipprice);
                salesDetailMaster.UnitName = edit.unitName;
                salesDetailMaster.SelfNum = edit.selfNum;
                salesDetailMaster.ShopPrice = DataParse.GetDecimal(edit.ShopPrice);
                salesDetailMaster.ShopAmt = DataParse.GetDecimal(edit.ShopAmt);
                salesDetailMaster.allReturnQty = new decimal?(Math.Abs(DataParse.GetDecimal(edit.allReturnQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber)));
                salesDetailMaster.shoppeId = edit.shoppeId;
                salesDetailMaster.shoppeNo = edit.shoppeNo;
                salesDetailMaster.shoppeName = edit.shoppeName;
                salesDetailMaster.lyRate = DataParse.GetDecimal(edit.lyRate);
                salesDetailMaster.shoppeName = edit.shoppeName;
                salesDetailMaster.Define2 = edit.define2;
                salesDetailMaster.Define3 = edit.define3;
                salesDetailMaster.relatedType = edit.relatedType;
                salesDetailMaster.parentSpuId = edit.parentSpuId;
                salesDetailMaster.parentSpuName = edit.parentSpuName;
                salesDetailMaster.comboGroupId = edit.groupId;
                salesDetailMaster.comboGroupName = edit.groupName;
                salesDetailMaster.itemStatus = edit.itemStatus;
                salesDetailMaster.returnReason = edit.returnReason;

                //新增服务师
                salesDetailMaster.SalespersonId = edit.salespersonId;
                salesDetailMaster.SalespersonCode = edit.salespersonCode;
                salesDetailMaster.SalespersonName = edit.salespersonName;
                salesDetailMaster.Specificateion = edit.specificateion;

                //2020-11-17 加销售明细退货单明细回写销售单明细主键
                salesDetailMaster.salesDetailBackId = edit.id;
                //2020-07-30 添加品名打印备注
                salesDetailMaster.PrintRemark1 = edit.printRemark1;

                // For the "sv" trade type, compared ignoring case, the remark is define1.
                // Otherwise it is define3 with define4 appended after a comma when both exist,
                // e.g. "x" and "y" give "x,y", and an empty define3 gives just "y".
                if (string.Compare(DrasaRia.SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    salesDetailMaster.remarkDefine3 = edit.define1;
                }
                else
                {
                    salesDetailMaster.remarkDefine3 = edit.define3;
                    if (!string.IsNullOrEmpty(edit.define4))
                    {
                        if (!string.IsNullOrEmpty(edit.define3))
                        {
                            salesDetailMaster.remarkDefine3 = salesDetailMaster.remarkDefine3 + "," + edit.define4;
                        }
                        else
                        {
                            salesDetailMaster.remarkDefine3 = edit.define4;
                        }
                    }
                }
                salesDetailMaster.externCode = edit.externCode;

                //1121-06-09-药品优化
                salesDetailMaster.minPgItemId = edit.minPgItemId;
                salesDetailMaster.minPgItemCode = edit.minPgItemCode;
                salesDetailMaster.minPgItemName = edit.minPgItemName;
                salesDetailMaster.minPgQty = edit.minPgQty;

                //2021-08-18 加单品折扣和满单折扣
                salesDetailMaster.SingleTTLDiscAmt = string.IsNullOrEmpty(edit.singleTTLDiscAmt + "") ? 0 : Convert.ToDecimal(edit.singleTTLDiscAmt);
                salesDetailMaster.FullOrderTTLDiscAmt = string.IsNullOrEmpty(edit.fullOrderTTLDiscAmt + "") ? 0 : Convert.ToDecimal(edit.fullOrderTTLDiscAmt);
                salesDetailMaster.profitAmt = edit.profitAmt ?? 0;
                salesDetailMaster.SingleDiscByName = edit.singleDiscByName;

                salesDetailMaster.costTaxPercent = edit.costTaxPercent;
                salesDetailMaster.salesTaxPercent = edit.salesTaxPercent;

                salesDetailMaster.CostAmt = edit.costAmt ?? 0;

                itemSalesDetailList.Add(salesDetailMaster);
            }
            // GetLstReturnData processes the lines, and the full result is kept in SalesDetailList
            // before the filter below narrows the grid list.
            itemSalesDetailList = SalesDetailBLL.GetInstance().GetLstReturnData(itemSalesDetailList);
            SalesDetailList = itemSalesDetailList;

            //2020-07-83-正向销售明细照常显示退货的单明细 退货单不显示
            this.itemSalesDetailList = this.itemSalesDetailList.FindAll(p => string.IsNullOrEmpty(p.relatedType)
                || !string.IsNullOrEmpty(p.relatedType) && (p.relatedType.Equals("M") || p.relatedType.Equals("A")));
            // Only a sale ("S") shows the edit column, and each of its lines gets the edit label.
            if (salesItem != null && salesItem.salesType == "S")
            {
                this.dgvDetail.Columns["thqtyEdit"].Visible = true;
                this.itemSalesDetailList.ForEach(P => P.thqtyEdit = "编辑");
            }
            else
            {
                this.dgvDetail.Columns["thqtyEdit"].Visible = false;
            }

            this.dgvDetail.DataSource = this.itemSalesDetailList;
            this.dgvDetail.RowTemplate.Height = 40;
            // SetSalesState and BindSalesHData run even when no header matched, and then receive
            // null.
            SetSalesState(salesItem, this.itemSalesDetailList);
            BindSalesHData(salesItem);
            // lstSalesPays is not assigned in this method; the button checks run only when it
            // holds entries and the Return button is visible.
            if (lstSalesPays != null && lstSalesPays.Count > 0)
            {
                if (this.btnReturn.Visible)
                {
                    foreach (var PayInfo in lstSalesPays)
                    {
                        //储值卡类支付未回退时不能退货
                        if (string.Compare(PayInfo.PayCode, DrasaRia.SysConfig.KLXFJPayCode, true) == 0
                            || string.Compare(PayInfo.PayCode, DrasaRia.SysConfig.YGZXFJPayCode, true) == 0
                            || string.Compare(PayInfo.PayCode, DrasaRia.SysConfig.XFJPayCode, true) == 0
                            && parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1")
                        {
                            this.btnReturn.Enabled = false;
                            this.btnReturn.BackColor = Color.Gray;
                            break;
                        }
                        //2022-07-18-如果是在线支付则不能作废
                        if ((salesH.salesType == "V" || salesH.salesType == "R"))
                        {
                            var checkPaYMethod = DrasaRia.SysConfig.GetInstance().G_LstPayment != null ? DrasaRia.SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == PayInfo.PayCode) : null;
                            if (checkPaYMethod != null && !string.IsNullOrEmpty(checkPaYMethod.PayCode))
                            {
                                if (checkPaYMethod.OnlinePay == "1"
                                    && checkPaYMethod.PayCode != "XFJ"
                                    && checkPaYMethod.PayCode != "YHJ")
                                {
                                    this.btnVoidSales.Enabled = false;
                                    this.btnVoidSales.BackColor = Color.Gray;
                                }

                            }
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Loads locally stored business orders for orderId into dgvAbnormalH and shows the first
        /// order's lines in dgvAbnormalDeils.
        /// </summary>
        private void AbnormalData(string orderId)
        {
            lstAbnormal = GetAbnormalData(orderId);
            if (lstAbnormal == null)
            {
                lstAbnormal = new List<SalesCommonMaster>();
                dgvAbnormalDeils.DataSource = null;
            }
            else if (lstAbnormal.Count > 0)
            {
                lstSelect = lstAbnormal[0];
                // Line amounts are recomputed as price times quantity before display, e.g. 2.5 × 4
                // gives 10.
                lstAbnormal[0].lstSalesDetail.ForEach(p => p.SalesAmt = p.SalesPrice * p.SalesQty);
                dgvAbnormalDeils.DataSource = lstAbnormal[0].lstSalesDetail;
            }
            else
            {
                dgvAbnormalDeils.DataSource = null;
            }
            // compute runs on every path; with an empty list lstSelect is not reassigned, so it
            // receives the order selected before.
            compute(lstSelect);
            dgvAbnormalH.DataSource = lstAbnormal;
        }

        /// <summary>
        /// Fetches the orders inside a modal waiting form, rebuilds each one by deserializing its
        /// BusinessContent, then overwrites fields from the order record itself. The result is
        /// never null; with no orders it is empty.
        /// </summary>
        private List<SalesCommonMaster> GetAbnormalData(string orderId)
        {
            List<BusinessOrder> lstOrders = new List<BusinessOrder>();
            Form form1 = new DrasaRia.FrmWaiting(new EventHandler<EventArgs>((objYun, args) =>
            {
                lstOrders = BLog.GetInstance().GetBusinessOrder(orderId, "");
            }), 60, "正在获取异常单信息，请稍后...", false, true);
            form1.StartPosition = FormStartPosition.CenterScreen;
            form1.ShowDialog(this);
            List<SalesCommonMaster> lst = new List<SalesCommonMaster>();
            // Line numbers start at 1001 and rise by one per order, so the second order gets 1002.
            int nIndex = 1001;
            if (lstOrders != null && lstOrders.Count > 0)
            {
                foreach (var item in lstOrders)
                {
                    SalesCommonMaster commonMaster = new SalesCommonMaster();
                    JsonFile<SalesCommonMaster> jsonFile = new JsonFile<SalesCommonMaster>();
                    commonMaster = jsonFile.GetInstanceByStr(item.BusinessContent);
                    commonMaster.LineNo = new int?(nIndex);
                    commonMaster.CreatedTime = item.CreatedTime;
                    commonMaster.PayCode = item.PayCode;
                    commonMaster.PayAmt = item.OrderAmt;
                    // Order fields are stored in SalesCommonMaster members with unrelated names:
                    // OrderId goes to tableName, OrderNo to TableSalesNo, PayChannel to Remark,
                    // PayReturnNo to tableId, PayInfo to DocNo and CreatedBy to custCode.
                    commonMaster.tableName = item.OrderId;
                    commonMaster.TableSalesNo = item.OrderNo;
                    commonMaster.Remark = item.PayChannel;
                    commonMaster.tableId = item.PayReturnNo;
                    commonMaster.DocNo = item.PayInfo;
                    commonMaster.custCode = item.CreatedBy;
                    nIndex++;
                    lst.Add(commonMaster);
                }
            }
            return lst;
        }

        /// <summary>
        /// Header clicks have a row index of -1 and are ignored.
        /// </summary>
        private void dgvAbnormalH_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                BindChData(e.RowIndex);
            }
        }
        /// <summary>
        /// Shows the lines of the order at nIndex, reading the list back from the grid's DataSource
        /// that AbnormalData set. An index past the end or a null entry returns without changing
        /// anything.
        /// </summary>
        private void BindChData(int nIndex)
        {
            List<SalesCommonMaster> lst = (List<SalesCommonMaster>)this.dgvAbnormalH.DataSource;
            if (lst == null || nIndex >= lst.Count)
            {
                return;
            }
            SalesCommonMaster salesCommonMaster = lst[nIndex];
            if (salesCommonMaster == null)
            {
                return;
            }
            lstSelect = salesCommonMaster;
            // The same price-times-quantity recalculation as in AbnormalData runs before the lines
            // are bound and compute is called for the newly selected order.
            salesCommonMaster.lstSalesDetail.ForEach(p => p.SalesAmt = p.SalesPrice * p.SalesQty);
            dgvAbnormalDeils.DataSource = salesCommonMaster.lstSalesDetail;
            compute(salesCommonMaster);
        }
    }
}
