/*
 * Lists day-end records for a date range from the cloud API in a paged grid, fetches the reprint
 * data of a chosen record, uploads a return sale to a store platform, and routes sale and invoice
 * printing. GetHandOverDayEnd calls the API behind a waiting dialog, then SetDayEndDataTable
 * rebuilds the grid columns through BindDataGridViewColumns and fills one row per record. It then
 * calls SelectPrintDayEnd for the first row, and each cell click calls it again for the clicked
 * row; the result goes into sHandOverDayEnd. btnPrintInvoice_Click and CommonPrintSales share the
 * form's sale state (objSalesHMaster, salesH, itemSalesDetailList, salesPays), which must be
 * loaded before either runs.
 */
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.TBLog;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using Newtonsoft.Json;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOtherYun : BaseForm
    {
        


        /// <summary>
        /// 门店新增单据调用云平台促销试算
        /// </summary>
        /// <param name="calcPromotTerminal"></param>
        /// <returns></returns>
        private bool PostCalcPromotByTerminal(API.CalcPromotTerminal calcPromotTerminal)
        {
            // The result starts false and becomes true only when the call succeeds and its body
            // carries code "0". A waiting-dialog error is logged, but the checks on rm below still
            // run and decide the return value.
            bool result = false;
            ResultModel<CustReturnData> rm = new ResultModel<CustReturnData>();
            // The API call runs inside the waiting form's work delegate, which replaces rm.
            // Because rm starts as an empty instance, it is never null afterwards, even if the
            // delegate does not assign it.
            FrmWaiting fw = new FrmWaiting((obj, args) =>
            {
                rm = CustomerBLL.GetInstance().DoCalcPromotByTerminal(calcPromotTerminal);
            }, 30, string.Format("正在保存消费数据,请稍后..."), false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog(this);
            // A non-empty Message is the error text the waiting form collected while running the
            // delegate. It is logged only and shown to no one.
            if (!string.IsNullOrEmpty(fw.Message))
            {
                Log.SaveLogByBusiness(fw.Message);
                result = false;
            }
            // On failure the server's msg is logged when a body came back; otherwise the transport
            // ErrorMessage is logged.
            if (!rm.IsSuccess)
            {
                //消费失败
                Log.SaveLogByBusiness(rm.Data != null ? rm.Data.msg : rm.ErrorMessage);
                result = false;
            }
            else if (rm.IsSuccess)
            {
                // Success expects a non-null Data. Any code other than "0" counts as a business
                // failure, and its msg is logged.
                if (rm.Data.code.Equals("0"))
                {
                    result = true;
                }
                else
                {
                    Log.SaveLogByBusiness(rm.Data.msg);
                    result = false;
                }
            }
            return result;
        }
        #region 【日结打印】

        /// <summary>
        /// 查询日结记录
        /// </summary>
        private void GetHandOverDayEnd()
        {
            try
            {
                // The two pickers are widened to whole days. The start day begins at 00:00:00 and
                // the end day ends at 23:59:59, so records on both boundary days are included.
                string fromDate = dtpStartTime.Value.ToString("yyyy-MM-dd");
                fromDate += " 00:00:00";
                string toDate = dtpEndTime.Value.ToString("yyyy-MM-dd");
                toDate += " 23:59:59";
                // If the date check fails, no query is sent and the grid keeps its current
                // content.
                if (!IsSelectDate())
                {
                    return;
                }
                // rm stays null if the delegate never assigns it. In that case the IsSuccess
                // access below throws, and the empty catch at the end stops the method silently.
                ResultModel<ResultComDataBinDing> rm = null;
                FrmWaiting fw = new FrmWaiting((obj, args) =>
                {
                    // The pager's current index and size are sent, so the server returns only one
                    // page of records and the total count for the pager.
                    rm = API.APITableBLL.GetDayEndList(StoreId, fromDate, toDate, pagerControl6.PageIndex, pagerControl6.PageSize);
                }, 60, string.Format("正在获取日结记录数据,请稍后..."), false, true);
                fw.StartPosition = FormStartPosition.CenterScreen;
                fw.ShowDialog();
                if (!string.IsNullOrEmpty(fw.Message))
                {
                    Log.SaveLogByBusiness(fw.Message);
                    return;
                }
                // On failure both texts are shown when present, so the user can see two message
                // boxes in a row.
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
                else if (rm.IsSuccess)
                {
                    if (rm.Data.code.Equals("0"))
                    {

                        // An empty data string does nothing, and the grid keeps the rows from the
                        // previous query.
                        if (!string.IsNullOrEmpty(rm.Data.data))
                        {
                            JsonFile<APIDayEndQuery> ojs = new JsonFile<APIDayEndQuery>();
                            var dayEndQuery = ojs.GetInstanceByStr(rm.Data.data);
                            if(dayEndQuery!=null)
                            {
                                var lstDayEndH = dayEndQuery.records;
                                // Building the table also rebuilds the grid columns. This must
                                // happen before the alignment lookups below, because
                                // Columns["lineNo"] and the payment-code columns only exist after
                                // that rebuild.
                                var datatable = SetDayEndDataTable(lstDayEndH);
                                
                                if (lstDayEndH != null && lstDayEndH.Count > 0)
                                {
                                    // The pager is redrawn with the server's total count, not with
                                    // the number of records on this page.
                                    pagerControl6.DrawControl(dayEndQuery.total);
                                    dgvDayEndH.Columns["lineNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvDayEndH.Columns["startDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvDayEndH.Columns["endDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvDayEndH.Columns["createdTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvDayEndH.Columns["createdByName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvDayEndH.Columns["totalAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                    // Payment columns are looked up by payCode from the first
                                    // record only. The column layout comes from that record, so
                                    // later records must use the same codes.
                                    for (int i = 0; i < lstDayEndH[0].posStoreDaydetailList.Count; i++)
                                    {
                                        dgvDayEndH.Columns[lstDayEndH[0].posStoreDaydetailList[i].payCode].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                    }
                                    // The data source is cleared and the grid refreshed before the
                                    // new table is attached. This makes the grid drop the old rows
                                    // before it binds the new ones.
                                    dgvDayEndH.DataSource = null;
                                    dgvDayEndH.Refresh();
                                    dgvDayEndH.DataSource = datatable;

                                    // The first row's date range is fetched at once, so the
                                    // reprint data matches the top row without a click.
                                    if (datatable != null && datatable.Rows.Count > 0)
                                    {
                                        string startDate = datatable.Rows[0]["startDate"].ToString();
                                        string endDate = datatable.Rows[0]["endDate"].ToString();
                                        SelectPrintDayEnd(startDate, endDate);
                                    }
                                    // Row heights are set after binding, because the rows exist
                                    // only once the table is attached.
                                    foreach (DataGridViewRow row in dgvDayEndH.Rows)
                                    {
                                        row.Height = 40;
                                    }
                                }
                                else
                                {
                                    // A page with no records clears the grid.
                                    dgvDayEndH.DataSource = null;
                                }
                            }
                            else
                            {
                                dgvDayEndH.DataSource = null;
                            }
                            
                        }
                    }
                    else
                    {
                        // A reply with a code other than "0" shows its error text and msg, and
                        // leaves the grid unchanged.
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                        }
                        if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                        {
                            DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        }

                    }
                }      
            }
            catch
            {
                
            }          
        }
        /// <summary>
        /// 自定义绑定datatable
        /// </summary>
        /// <param name="lstDayEndH"></param>
        private DataTable SetDayEndDataTable(List<DayEndH> lstDayEndH)
        {
            // A null or empty list returns a table with no columns. In that case the grid columns
            // are not rebuilt either.
            var dt = new DataTable();
            if (lstDayEndH != null && lstDayEndH.Count > 0)
            {
                // The first record defines the grid columns and the table columns. Its payment
                // list decides which payment columns exist for every row.
                BindDataGridViewColumns(lstDayEndH[0]);
                dt.Columns.Add("lineNo", Type.GetType("System.String"));
                dt.Columns.Add("startDate", Type.GetType("System.String"));
                dt.Columns.Add("endDate", Type.GetType("System.String"));
                dt.Columns.Add("createdTime", Type.GetType("System.String"));
                dt.Columns.Add("createdByName", Type.GetType("System.String"));
                dt.Columns.Add("totalAmt", Type.GetType("System.Decimal"));
                // Entries whose payCode is the literal text "null" get no table column and are
                // logged instead. A payCode that appears twice in the first record makes
                // Columns.Add throw DuplicateNameException, which reaches the caller's empty
                // catch.
                for (int i = 0; i < lstDayEndH[0].posStoreDaydetailList.Count; i++)
                {
                    if(lstDayEndH[0].posStoreDaydetailList[i].payCode== "null")
                    {
                        Log.SaveLogByError("日结报表:id为"+ lstDayEndH[0].posStoreDaydetailList[i].id+"支付方式为null");
                    }else
                    dt.Columns.Add(lstDayEndH[0].posStoreDaydetailList[i].payCode, Type.GetType("System.Decimal"));
                }
                // Each record becomes exactly one row. Its payments are spread across the payment
                // columns by payCode.
                for (int i = 0; i < lstDayEndH.Count; i++)
                {
                    DataRow row = dt.NewRow();
                    // Line numbers run on across pages. For example, page 3 with page size 20
                    // gives i = 0 the number (3 - 1) * 20 + 1 = 41. On page 1 the same formula
                    // would give i + 1.
                    if (pagerControl6.PageIndex == 1)
                    {
                        row["lineNo"] = i + 1;
                    }
                    else
                    {
                        row["lineNo"] = (pagerControl6.PageIndex - 1) * pagerControl6.PageSize + (i + 1);
                    }
                    
                    row["startDate"] = lstDayEndH[i].startDate;
                    row["endDate"] = lstDayEndH[i].endDate;
                    row["createdTime"] = lstDayEndH[i].createdTime;
                    row["createdByName"] = lstDayEndH[i].createdByName;
                    // The total adds every payment, including those with a "null" payCode.
                    // Payments of 100 and 50, where the second has a "null" code, show a total of
                    // 150 but only 100 in a payment column.
                    row["totalAmt"] = lstDayEndH[i].posStoreDaydetailList.Sum(p => p.payAmt);
                    for (int j = 0; j < lstDayEndH[i].posStoreDaydetailList.Count; j++)
                    {
                        // A record holding a payCode that the first record did not have throws
                        // ArgumentException at the indexer. That exception ends up in the caller's
                        // catch.
                        if (lstDayEndH[i].posStoreDaydetailList[j].payCode == "null")
                        {
                            Log.SaveLogByError("日结报表:id为" + lstDayEndH[i].posStoreDaydetailList[j].id + "支付方式为null");
                        }
                        else
                            row[lstDayEndH[i].posStoreDaydetailList[j].payCode] = lstDayEndH[i].posStoreDaydetailList[j].payAmt;
                    }
                    dt.Rows.Add(row);
                }
            }

            return dt;
        }

        /// <summary>
        /// 自定义绑定datagridview
        /// </summary>
        /// <param name="dayEndH"></param>
        private void BindDataGridViewColumns(DayEndH dayEndH)
        {
            // Columns are cleared on every rebuild, because the set of payment columns can change
            // between queries.
            if (dgvDayEndH.Columns.Count > 0)
            {
                dgvDayEndH.Columns.Clear();
            }
            // Name must match the key used by the alignment lookups, and DataPropertyName must
            // match the DataTable column name, for the cell to bind.
            DataGridViewColumn colLine = new DataGridViewTextBoxColumn();
            colLine.HeaderText = "序号";
            colLine.DataPropertyName = "lineNo";
            colLine.Name = "lineNo";
            colLine.Width = 50;
            dgvDayEndH.Columns.Add(colLine);
            // The start and end date columns must stay at positions 1 and 2, because the
            // cell-click handler reads them by index.
            DataGridViewColumn colStartDate = new DataGridViewTextBoxColumn();
            colStartDate.HeaderText = "开始时间";
            colStartDate.DataPropertyName = "startDate";
            colStartDate.Name = "startDate";
            colStartDate.Width = 160;
            dgvDayEndH.Columns.Add(colStartDate);
            DataGridViewColumn colEndDate = new DataGridViewTextBoxColumn();
            colEndDate.HeaderText = "结束时间";
            colEndDate.DataPropertyName = "endDate";
            colEndDate.Name = "endDate";
            colEndDate.Width = 160;
            dgvDayEndH.Columns.Add(colEndDate);
            DataGridViewColumn colCreatedTime = new DataGridViewTextBoxColumn();
            colCreatedTime.HeaderText = "创建时间";
            colCreatedTime.DataPropertyName = "createdTime";
            colCreatedTime.Name = "createdTime";
            colCreatedTime.Width = 160;
            dgvDayEndH.Columns.Add(colCreatedTime);
            DataGridViewColumn colCreatedByName = new DataGridViewTextBoxColumn();
            colCreatedByName.HeaderText = "创建人";
            colCreatedByName.DataPropertyName = "createdByName";
            colCreatedByName.Name = "createdByName";
            colCreatedByName.Width = 120;
            dgvDayEndH.Columns.Add(colCreatedByName);
            DataGridViewColumn colTotalAmt = new DataGridViewTextBoxColumn();
            colTotalAmt.HeaderText = "总金额";
            colTotalAmt.DataPropertyName = "totalAmt";
            colTotalAmt.Name = "totalAmt";
            colTotalAmt.Width = 100;
            dgvDayEndH.Columns.Add(colTotalAmt);
            // Here entries with a "null" payCode still get a grid column. It binds to no table
            // column and stays empty.
            if (dayEndH != null)
            {
                List<DayEndQueryPay> lstDayEndQPay = dayEndH.posStoreDaydetailList;
                if (lstDayEndQPay != null && lstDayEndQPay.Count > 0)
                {
                    for (int i = 0; i < lstDayEndQPay.Count; i++)
                    {
                        DataGridViewColumn colPayCode = new DataGridViewTextBoxColumn();
                        // The header shows the payment name, while the name and binding use the
                        // payCode. Two entries with the same payCode would create two grid columns
                        // with the same name.
                        colPayCode.HeaderText = lstDayEndQPay[i].payName;
                        colPayCode.DataPropertyName = lstDayEndQPay[i].payCode;
                        colPayCode.Name = lstDayEndQPay[i].payCode;
                        colPayCode.Width = 100;
                        dgvDayEndH.Columns.Add(colPayCode);
                    }
                }
            }
        }

        /// <summary>
        /// 日结页面datagridview单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDayEndH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click gives a row index of -1. The row lookup then throws, and the
                // empty catch ignores it. Cells 1 and 2 are the start and end dates by column
                // order.
                int index = e.RowIndex;
                string startDate = dgvDayEndH.Rows[index].Cells[1].Value.ToString();
                string endDate = dgvDayEndH.Rows[index].Cells[2].Value.ToString();
                SelectPrintDayEnd(startDate, endDate);
            }
            catch {
                
            }
        }

        


        /// <summary>
        /// 重打带日结
        /// </summary>
        /// <param name="fromdate"></param>
        /// <param name="todate"></param>
        private void SelectPrintDayEnd(string fromdate, string todate)
        {
            string frmDate = fromdate;
            string toDate = todate;
            ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
            // The call runs synchronously on the UI thread, without a waiting dialog. The boolean
            // is formatted as "True" in the query string.
            rm = API.APITableBLL.PosHandoverDayEndInfo(string.Format("storeId={0}&fromDate={1}&toDate={2}&isRePrint={3}", StoreId, frmDate, toDate, true));
            // On failure this shows ErrorCode, where the list query shows ErrorMessage.
            if (!rm.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rm.ErrorCode))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.ErrorCode);
                }
                if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                {
                    DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                }

                return;
            }
            else if (rm.IsSuccess)
            {
                // Success expects a non-null Data, the same as in the other handlers.
                if (rm.Data.code.Equals("0"))
                {
                    // Data is parsed only when errorCode is non-empty. Otherwise sHandOverDayEnd
                    // keeps the value from an earlier call.
                    if (!string.IsNullOrEmpty(rm.Data.errorCode))
                    {
                        JsonFile<APIHandOverDayEnd> ojs = new JsonFile<APIHandOverDayEnd>();
                        // The parsed result replaces the form-level sHandOverDayEnd.
                        sHandOverDayEnd = ojs.GetInstanceByStr(rm.Data.data);

                    }
                }
                else
                {
                    if (rm.Data != null && !string.IsNullOrEmpty(rm.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// 异常流水记录流水
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCustTimeAnomaly_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks give a row index of -1 and are ignored.
            if (e.RowIndex > -1)
            {
                // The cast expects the grid to be bound to a List<DocycLog>. Any other source type
                // throws InvalidCastException here.
                List<DocycLog> datalist = (List<DocycLog>)this.dgvCustTimeAnomaly.DataSource;
                if (datalist != null && e.RowIndex < datalist.Count)
                {
                    DocycLog model = datalist[e.RowIndex];
                    if (model != null)
                    {
                        // A null entry leaves the previous selection in place.
                        this.selectDocycLog = model;
                    }
                }
            }
        }


        /// <summary>
        /// 云平台上传调用
        /// </summary>
        /// <returns></returns>
        private bool TTLSalestransService()
        {
            // The platform key "TTL" is passed along with the form's CurrSalesMaster and
            // CurrSalesDetail, so both fields must be set before this is called.
            bool falg = CommonEtStore.GetInstance().EtStoreCloudService("TTL", CurrSalesMaster, CurrSalesDetail);
            return falg;
        }

        /// <summary>
        /// 云平台上传调用
        /// </summary>
        private void TTLSalestransServices()
        {
            // The upload result is discarded.
            TTLSalestransService();
        }

        /// <summary>
        /// Builds a return header from the loaded sale and the detail grid. It uploads that header
        /// only when a configured platform type contains "TTL", and shows a message and rebinds
        /// only on success.
        /// </summary>
        private void BtnEtStorePostSales_Click(object sender, EventArgs e)
        {
            bool isOK = false;
            // The detail grid must be bound to a List<SalesDetailMaster>. Its ReturnQty values
            // give the header quantity below.
            List<SalesDetailMaster> lstDetail = (List<SalesDetailMaster>)dgvDetail.DataSource;
            API.sales objSales = this.objSalesHMaster;
            // SalesQty is the negative, rounded sum of ReturnQty. For example, 1.5 and 2 with
            // QtyNumber 0 round 3.5 with decimal.Round's default to-even rule to 4, so SalesQty is
            // -4. Both Id and ReturnSalesId take the original sale id.
            SalesHMaster objReturnSalesH = new SalesHMaster()
            {
                CreatedBy = StaffId,
                CreatedTime = Utils.CurrentDateTimeToString,
                CashierId = StaffId,
                CashierName = StaffName,
                CashierCode = StaffCode,
                ChangeAmt = 0,
                ObjectState = DataState.Add,
                POSId = POSId,
                SalesDate = Utils.CurrentDateToString,
                SalesType = this.objSalesHMaster.salesType,
                SaleStatus = objSales.saleStatus,
                StoreId = StoreId,
                StoreCode = StoreId,
                SalesTime = Utils.CurrentDateTimeToString,
                BirthDay = objSales.birthDay,
                CustCode = objSales.custCode,
                PayInfo = objSales.payInfo,
                CustGradeCode = objSales.custGradeCode,
                CustGradeId = objSales.custGradeId,
                CustGradeName = objSales.custGradeName,
                CustId = objSales.custId,
                CustName = objSales.custName,
                CustPhone = objSales.custPhone,
                ReturnSalesId = objSales.id,//新增退货单号
                Id = objSales.id,
                ReturnSalesNo = objSales.salesNo,//新增退货单号
                SalesNo = objSales.salesNo,
                SalesQty = -decimal.Round(lstDetail.Sum(p => p.ReturnQty.GetValueOrDefault()), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber),
                StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName,
                SalesmanCode1 = objSales.salesmanCode1,
                SalesmanName1 = objSales.salesmanName1,
                HandoverId = SysConfig.GetInstance().HandoverHId,
                IsEtStoreElecSuccess = objSales.IsEtStoreElecSuccess
            };
            Form fw = new FrmWaiting((objReturn, args) =>
            {
                // This runs inside the waiting form's delegate. A null StoreElecset list throws
                // here, and the exception goes wherever FrmWaiting sends delegate exceptions.
                List<StoreElecsetting> lstOnlineSetting = SysConfig.GetInstance().StoreElecset;
                bool TTL = false;
                // The loop checks every setting without breaking, so the result is true if any
                // platformType contains "TTL".
                for (int i = 0; i < lstOnlineSetting.Count; i++)
                {
                    if (lstOnlineSetting[i].platformType.Contains("TTL"))
                    {
                        TTL = true;

                    }
                }
                if (TTL)
                {
                    // The shared fields are assigned right before the upload, because
                    // TTLSalestransService reads them instead of taking parameters.
                    CurrSalesMaster = objReturnSalesH;
                    CurrSalesDetail = lstDetail;
                    isOK = TTLSalestransService();
                }
            
            }, 60, string.Format("正在发送数据,请稍后..."), false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog();
            // isOK is written by the delegate. A failed or skipped upload shows nothing here.
            if (isOK)
            {
                DrasaRiaMessageBox.ShowMsg("传输成功");
                Bind();
            }
        }
        /// <summary>
        /// Chooses a print path from sale status, tab, INI flags and printer settings. Some paths
        /// use the form's loaded sale, others reload the sale by strSalesId. Every FrmCommonPrint
        /// is built and disposed at once in an empty using block.
        /// </summary>
        private void CommonPrintSales(Common.SalesStatusEnum salesStatusEnum, string strSalesId, Common.PRINTDOCTYPE printDocType,int isPrintDetail, string posType, PrintInvoiceMaster PrintInvoiceURL = null)
        {
            if (salesStatusEnum == Common.SalesStatusEnum.销售)
            {
                // The brace-less if covers only the using statement, and the else below pairs with
                // it. On tab 1 the print goes by sale id with isPrintDetail.
                if(tabControl.SelectedIndex==1)
                using (FrmCommonPrint frmPrint = new FrmCommonPrint(strSalesId, null, printDocType, true, PrintInvoiceURL, isPrintDetail))
                    {
                       
                    }
                else
                {
                    // Both the INI flag IsNewWholesalePrint and the config value
                    // IsOpenNewWholesalePrint must be "1" for the new wholesale template. If only
                    // the first is "1", a message is shown and nothing prints.
                    string isNewWholesalePrint = INIFile.GetInstance().IniReadValue("POS", INIType.IsNewWholesalePrint.ToString());
                    if (isNewWholesalePrint == "1")
                    {
                        if (SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint == "1")
                        {
                            // The stored sale is loaded by this.salesH.id, so salesH must already
                            // be non-null here, even though it is null-checked just below.
                            SalesCommonMaster objSalesCommon = ItemManage.BLL.SalesCommonBLL.GetInstance().GetModelById(this.salesH.id, false, 3);

                            if (PrintInvoiceURL != null)
                            {
                                if (this.salesH != null)
                                {
                                    this.salesH.InvoiceUrlData = PrintInvoiceURL.InvoiceUrl;
                                }
                            }
                            // A stored sale with at least one detail line is printed as it is, and
                            // the method returns.
                            if (objSalesCommon != null && objSalesCommon.objSalesH != null && objSalesCommon.lstSalesDetail != null && objSalesCommon.lstSalesDetail.Count > 0)
                            {
                                CommonBasePrint.PrintWholeSalesYun(this.salesH, this.itemSalesDetailList, this.salesPays, objSalesCommon);
                                return;
                            }
                            // Otherwise the reloaded object is filled from the form's state before
                            // printing. This expects GetModelById to have returned an object
                            // rather than null.
                            SalesHMaster objSalesHMaster = SetSalesReplaceWM(this.objSalesHMaster);
                            List<SalesPayMaster> salesDetailMaster = SetSalesPay(this.salesPays);
                            objSalesCommon.objSalesH = objSalesHMaster;
                            objSalesCommon.lstSalesDetail = this.itemSalesDetailList;
                            objSalesCommon.lstSalesPay = salesDetailMaster;
                            CommonBasePrint.PrintWholeSalesYun(this.salesH, this.itemSalesDetailList, this.salesPays, objSalesCommon);
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("开启在线退货,只支持新批发模板打印！");
                        }
                        // Returning here means the fallback print below runs only when the INI
                        // flag is not "1".
                        return;
                    }
                    using (FrmCommonPrint frmPrint = new FrmCommonPrint(this.salesH, this.itemSalesDetailList, this.salesPays, true, PrintInvoiceURL))
                    {
                       
                    }
                }
            }
            else
            {

                // Sales that are not of the sale status come here. When the new wholesale template
                // is switched on, it takes priority over the printer settings below.
                string isNewWholesalePrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                if (!string.IsNullOrEmpty(isNewWholesalePrint) && isNewWholesalePrint == "1")
                {
                    // The new template needs a store system code. Without it, the message below is
                    // shown and nothing prints.
                    if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        SalesCommonMaster objSalesCommon = ItemManage.BLL.SalesCommonBLL.GetInstance().GetModelById(this.salesH.id, false, 3);
                        if (objSalesCommon != null && objSalesCommon.objSalesH != null && objSalesCommon.lstSalesDetail != null && objSalesCommon.lstSalesDetail.Count > 0)
                        {
                            CommonBasePrint.PrintWholeSalesYun(this.salesH, this.itemSalesDetailList, this.salesPays, objSalesCommon);
                            return;
                        }
                        SalesHMaster objSalesHMaster = SetSalesReplaceWM(this.objSalesHMaster);
                        List<SalesPayMaster> salesDetailMaster = SetSalesPay(this.salesPays);
                        objSalesCommon.objSalesH = objSalesHMaster;
                        objSalesCommon.lstSalesDetail = this.itemSalesDetailList;
                        objSalesCommon.lstSalesPay = salesDetailMaster;
                        CommonBasePrint.PrintWholeSalesYun(this.salesH, this.itemSalesDetailList, this.salesPays, objSalesCommon);
                        return;
                    }

                    DrasaRiaMessageBox.ShowMsg("单机模式不支持新版本批发单！");
                    return;
                }
                // With no StylusOrA4Printer configured, the sale is printed by id through the
                // common print form.
                if (string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.StylusOrA4Printer))
                {
                    using (FrmCommonPrint frmPrint = new FrmCommonPrint(strSalesId, null, printDocType, true, null))
                    {
                       
                    }
                }
                else
                {
                    // The sale is reloaded by strSalesId, not by salesH.id. The null check below
                    // covers only its header, so the returned object itself must not be null.
                    SalesCommonMaster objSalesCommon = ItemManage.BLL.SalesCommonBLL.GetInstance().GetModelById(strSalesId, false, 3);
                    if (objSalesCommon.objSalesH != null)
                    {
                        // PrintWholeSalesTicket takes no arguments, so the ticket id has to be set
                        // on the shared CommonSales instance before the call.
                        CommonSales.GetInstance().PrintTicketId = strSalesId;
                        if(SysConfig.GetInstance().SysINIData.PFXiaoPiao=="1")
                        {
                            int seq = 1;
                            // Reloaded detail lines are renumbered from 1, so three lines get 1, 2
                            // and 3.
                            objSalesCommon.lstSalesDetail.ForEach(p => p.LineNo = seq++);
                            API.sales objSalesHMaster = this.objSalesHMaster;
                            SalesHMaster salesMaster = SetSalesReplaceWM(objSalesHMaster);
                            List<salesPay> lstsalesPay = SetSalesPayReplaceWM(objSalesHMaster);
                            using (FrmCommonPrint frmPrint = new FrmCommonPrint(objSalesHMaster, salesMaster.salesDetailMasterslist, lstsalesPay, true))
                            {
                              
                            }
                        }
                        else
                            CommonSales.GetInstance().PrintWholeSalesTicket();
                        //pos来源小票补打记录打印次数
                        if (posType == "AP")
                        {
                            // Only sales whose POS type is "AP" get their print count recorded,
                            // after either print path.
                            SetPrintNum(StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, strSalesId);
                        }
                    }
                    else
                    {

                        // Without a stored header, the detail lines come from the grid and are
                        // renumbered from 1, in the same way as above.
                        List<SalesDetailMaster> lstSalesDetail = (List<SalesDetailMaster>)dgvDetail.DataSource;
                        int seq = 1;
                        lstSalesDetail.ForEach(p => p.LineNo = seq++);
                        API.sales objSalesHMaster = this.objSalesHMaster;
                        SalesHMaster objReturnSalesH = SetSalesReplaceWM(objSalesHMaster);
                        List<salesPay> lstsalesPay = SetSalesPayReplaceWM(objSalesHMaster);
                        if (SysConfig.GetInstance().SysINIData.PFXiaoPiao == "1")
                        {
                            using (FrmCommonPrint frmPrint = new FrmCommonPrint(objSalesHMaster, objReturnSalesH.salesDetailMasterslist, lstsalesPay, true))
                            {
                               
                            }
                        }
                        else
                            CommonSales.GetInstance().PrintWholeSalesTicketWM(objReturnSalesH, lstSalesDetail);
                        //pos来源小票补打记录打印次数
                        if (posType == "AP")
                        {
                            SetPrintNum(StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, strSalesId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The invoice button is shown only when the purchased product list has an effective
        /// "INVOICING" entry and an invoice configuration exists.
        /// </summary>
        private void LoadIsShowBtn()
        {
            var data = SysConfig.GetInstance().G_BuyProductList.Find(p => p.productId == "INVOICING");
            if (data != null && data.IsEffective && SysConfig.GetInstance().InvoiceConfig != null)//发票功能是否开启
            {
                this.btnPrintInvoice.Visible = true;
            }
            else
            {
                this.btnPrintInvoice.Visible = false;
            }
        }

        /// <summary>
        /// 打印发票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrintInvoice_Click(object sender, EventArgs e)
        {
            if (objSalesHMaster != null)
            {
                // Sales older than now minus InvoiceDays are refused. With 30 days, a sale dated
                // 31 days ago is rejected. An empty salesDate counts as now, so it always passes,
                // while text that cannot be parsed makes Convert.ToDateTime throw.
                int invoiceDays = TData.DataParse.GetInt(SysConfig.GetInstance().InvoiceConfig.InvoiceDays);
                DateTime salesDate = string.IsNullOrEmpty(objSalesHMaster.salesDate) ? DateTime.Now : Convert.ToDateTime(objSalesHMaster.salesDate);
                DateTime ControlDate = DateTime.Now.AddDays(-invoiceDays);
                if (salesDate < ControlDate)
                {
                    DrasaRiaMessageBox.ShowMsg("当前单据已超过发票打印日期范围！");
                    return;
                }
                // Either the login's ReprintTicket flag or the reprint authorization allows
                // printing. A refusal is only logged, so the user sees no message.
                if (!SysConfig.GetInstance().G_LoginStaff.ReprintTicket && !GetStaffRule(Authorize.补打小票, StaffCode))
                {
                    Log.SaveLogByError("当前用户没有打印小票权限！无法打印发票：" + StaffCode);
                    return;
                }
                if (DrasaRiaMessageBox.ShowConfirmMsg("您确认需要打印发票吗?", "打印发票", null) != DialogResult.Yes)
                {
                    return;
                }
                // For trade type "sv" (case-insensitive) on the first tab, the invoice prints
                // straight from the form's sale without a URL.
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0 && tabControl.SelectedIndex == 0)
                {
                    SalesHMaster objSalesHMaster = SetSalesReplaceWM(this.objSalesHMaster);
                    List<salesPay> lstsalesPay = SetSalesPayReplaceWM(this.objSalesHMaster);
                    using (FrmCommonPrint frmPrint = new FrmCommonPrint(this.objSalesHMaster, objSalesHMaster.salesDetailMasterslist, lstsalesPay, true))
                    {
                    }
                }
                else
                {
                    string plt_HSID = "";//平台传过来的ID
                    string plt_HSNo = "";//平台传过来的单据编号
                    string logType = "";
                    Common.SalesStatusEnum salesStatus = Common.SalesStatusEnum.销售;
                    Common.PRINTDOCTYPE printDocType = PRINTDOCTYPE.POSSALES;
                    // A current row in dgvH is required here. With no current row, CurrentRow is
                    // null and this line throws, because there is no catch in this handler.
                    plt_HSID = this.dgvH.CurrentRow.Cells["SalesId"].Value.ToString();
                    plt_HSNo = this.dgvH.CurrentRow.Cells["SalesN"].Value.ToString();
                    logType = this.dgvH.CurrentRow.Cells["POSType"].Value.ToString();
                    PrintInvoiceMaster PrintInvoiceURL = new PrintInvoiceMaster();
                    // The invoice URL is built by plain concatenation of the configured base, the
                    // store system code and the sales number, without encoding.
                    string URL = API.APICommonData.GetInstance().HttpPrintInvoiceURL + "?osc=CSY&ssc=" + SysConfig.GetInstance().G_StoreInfo.StoreSysCode + "&salesNo=" + plt_HSNo + "&ch=CSY";
                    PrintInvoiceURL.InvoiceUrl = URL;
                    PrintInvoiceURL.Salesid = plt_HSID;

                    // The invoice always takes the sale-status path with POSSALES and no detail
                    // printing, and carries the URL into CommonPrintSales.
                    CommonPrintSales(salesStatus, plt_HSID, printDocType, 0, logType, PrintInvoiceURL);
                }
            }
        }
    }
}
