/*
 * Handles clicks and buttons on several grids of an aggregate form. It picks return quantities on
 * sales detail lines and pops up the child lines of combo items. It pages store day-end records
 * from the API and loads the printable detail of a chosen record. It keeps the last clicked
 * promoter or time-anomaly record, sends a sale to the TTL e-store service, and finds and revokes
 * vouchers already redeemed on this machine. Day-end data flows GetHandOverDayEnd →
 * SetDayEndDataTable → BindDataGridViewColumns, then SelectPrintDayEnd fills sHandOverDayEnd. Long
 * remote calls run inside FrmWaiting dialogs whose delegates write captured locals, which are read
 * after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using Newtonsoft.Json;
using DrasaRia;
using DrasaRia.Common;
using DrasaRia.SysManage;
using DrasaRia.SysManageUI;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManageUI;
using DrasaRia.StockManage;
using DrasaRia.StockManageUI;
using DrasaRia.Report;
using DrasaRia.ReportUI;
using DrasaRia.AiManage;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.TBLog;
using DrasaRia.ItemManage.Entity;
using System.Data.SQLite;
using DrasaRia.ResultModel;
using DrasaRia.API;
using DrasaRia.Pay;
using DrasaRia.MainMenu;

namespace DrasaRia.MainMenu
{
    /// <summary> 其他聚合处理界面
    /// </summary>
    public partial class FrmAggregateOther : BaseForm
    {
  
        /// <summary> 销售单明细-行单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header row or the row header give index -1 and are ignored.
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                // Column 0 is the check box; EditedFormattedValue reflects the pending tick before
                // it is committed to the bound item.
                if (e.ColumnIndex == 0
                    && this.dgvDetail["dgvCheckBox", e.RowIndex].EditedFormattedValue != null)//选中状态
                {
                    // Starts false; CheckReturnSales only ever turns it true, when the whole sale
                    // has been returned.
                    bool returnFlag = false;
                    DataGridViewCheckBoxCell check = this.dgvDetail["dgvCheckBox", e.RowIndex] as DataGridViewCheckBoxCell;
                    SalesDetailMaster sale = check.OwningRow.DataBoundItem as SalesDetailMaster;
                    SalesHMaster saleh = SalesHBLL.GetInstance().GetModelBySalesNo(sale.SalesNo);
                    returnFlag = CheckReturnSales(returnFlag, sale, saleh);
                    // A line is refused when it is itself a return line (negative quantity), is
                    // fully returned, its header has cancelStatus "1", or every line of the sale
                    // is returned. Example: SalesQty 2 and allReturnQty 2 block the tick.
                    if (sale.SalesQty < 0 || sale.SalesQty == sale.allReturnQty || (saleh != null && !string.IsNullOrEmpty(saleh.cancelStatus) && saleh.cancelStatus.Equals("1")) || returnFlag)
                    {
                        // CancelEdit drops the pending tick, CheckFlag false keeps the bound item
                        // unchecked, ReadOnly stops further ticks on this row, and Invalidate
                        // repaints the cell.
                        dgvDetail.CancelEdit();
                        sale.CheckFlag = false;
                        check.ReadOnly = true;
                        dgvDetail.Invalidate();
                        DrasaRiaMessageBox.ShowMsg("已经是取消或退货商品！");
                        return;
                    }
                }
                // The column is taken from CurrentCell rather than e.ColumnIndex; either quantity
                // column opens the number pad.
                if (this.dgvDetail.CurrentCell.OwningColumn.Name.Equals("ReturnQty") || this.dgvDetail.CurrentCell.OwningColumn.Name.Equals("thqtyEdit"))//退货数量单击触发文本框
                {
                    // DataSource is cast straight to List<SalesDetailMaster>; binding any other
                    // type here throws InvalidCastException.
                    List<SalesDetailMaster> lst = (List<SalesDetailMaster>)this.dgvDetail.DataSource;
                    // Same blocking rules as the check box, but a blocked line only has its
                    // ReturnQty cell made read-only.
                    if (lst != null && e.RowIndex <= lst.Count - 1)
                    {
                        bool returnFlag = false;
                        SalesDetailMaster sale = lst[e.RowIndex];
                        SalesHMaster saleh = SalesHBLL.GetInstance().GetModelBySalesNo(sale.SalesNo);
                        returnFlag = CheckReturnSales(returnFlag, sale, saleh);
                        if (sale.SalesQty < 0 || sale.SalesQty == sale.allReturnQty || (saleh != null && !string.IsNullOrEmpty(saleh.cancelStatus) && saleh.cancelStatus.Equals("1")) || returnFlag)
                        {
                            this.dgvDetail.Rows[e.RowIndex].Cells["ReturnQty"].ReadOnly = true;
                            DrasaRiaMessageBox.ShowMsg("已经是取消或退货商品！");
                            return;
                        }
                    }
                    // A null AllowReturnQty cell becomes "0" so the dialog default and the
                    // comparison below both get a number.
                    string allowNum = this.dgvDetail.Rows[e.RowIndex].Cells["AllowReturnQty"].Value == null ? "" : this.dgvDetail.Rows[e.RowIndex].Cells["AllowReturnQty"].Value.ToString();

                    if (allowNum == "")
                    {
                        allowNum = "0";
                    }

                    // FrmNumber is seeded with the allowed quantity and told to use QtyNumber
                    // decimal places.
                    using (FrmNumber frmEditNum = new FrmNumber("请输入退货数量", allowNum, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber))
                    {
                        frmEditNum.StartPosition = FormStartPosition.CenterScreen;
                        frmEditNum.ShowDialog(this);
                        if (frmEditNum.DialogResult == DialogResult.OK)
                        {
                            string strvalue = frmEditNum.ReturnQty.ToString();


                            // Example: allowed "3" and entered 5 shows the message and leaves the
                            // cell unchanged.
                            if (DataParse.GetDecimal(strvalue) > DataParse.GetDecimal(allowNum))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]退货数量必须小等于可退数量[{1}].", strvalue, allowNum), "退货数量");
                                return;
                            }
                            // Zero is rejected; the entered quantity must lie in the range above 0
                            // and up to the allowed amount.
                            if (DataParse.GetDecimal(strvalue) == 0)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]退货数量必须大于0.", strvalue), "退货数量");
                                return;
                            }
                            if (!string.IsNullOrWhiteSpace(strvalue))
                            {
                                // The cell is locked and the pending edit refreshed before the
                                // value is written in code, so no open editor overwrites it.
                                this.dgvDetail.Rows[e.RowIndex].Cells["ReturnQty"].ReadOnly = true;
                                this.dgvDetail.RefreshEdit();
                                if (strvalue == "0")
                                {
                                    strvalue = "";
                                }
                                // The bound column is decimal?; Mono's grid doesn't convert text as .NET's does.
                                this.dgvDetail.Rows[e.RowIndex].Cells["ReturnQty"].Value = strvalue == "" ? null : (decimal?)DataParse.GetDecimal(strvalue);
                                // Refresh repaints the whole grid so the new quantity shows at
                                // once.
                                this.dgvDetail.Refresh();
                            }
                        }
                    }
                }
                else
                {
                    // Clicks on any other column show the child lines when the row is a combo
                    // parent (relatedType "M").
                    List<SalesDetailMaster> lst = (List<SalesDetailMaster>)this.dgvDetail.DataSource;
                    if (lst != null && lst.Count > 0)
                    {
                        SalesDetailMaster curSales = lst[e.RowIndex];
                        if (!string.IsNullOrEmpty(curSales.relatedType) && curSales.relatedType.Equals("M"))
                        {
                            // Children come from SalesDetailList, not the grid list: relatedType
                            // "G", a non-empty parentSpuId, the same SalesNo and mPid equal to the
                            // parent id, with a null mPid compared as empty.
                            List<SalesDetailMaster> ZmList = SalesDetailList.FindAll(p => !string.IsNullOrEmpty(p.parentSpuId) && !string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("G") && p.SalesNo.Equals(curSales.SalesNo) && (p.mPid ?? "").Equals(curSales.id));//套餐子件数量
                            if (ZmList != null && ZmList.Count > 0)
                            {
                                //显示套餐子件组合信息
                                ComboList comboList = new ComboList(ZmList, 810);

                                // Despite its name this is the vertical position: bottom of the
                                // column 3 cell plus one more cell height minus 2. Example: bottom
                                // 120, height 40 gives 158.
                                int subCurX = this.dgvDetail.GetCellDisplayRectangle(3, e.RowIndex, false).Bottom + this.dgvDetail.GetCellDisplayRectangle(3, e.RowIndex, false).Height - 2;
                                // A cell scrolled out of view returns an empty rectangle, giving
                                // 0; the fallback estimates 40-pixel rows, so row 2 gives 75 +
                                // 3*40 = 195.
                                if (subCurX <= 0)
                                {
                                    subCurX = 75 + (e.RowIndex + 1) * 40;
                                }
                                // The horizontal position is the width of dgvH plus the left edge
                                // of column 5 plus 10; the Point is built as (subCurY, subCurX).
                                int subCurY = dgvH.Width + this.dgvDetail.GetCellDisplayRectangle(5, e.RowIndex, true).Left + 10;
                                FrmUCAnchor frmAnchor = new FrmUCAnchor(this.panel1, comboList, new Point(subCurY, subCurX), true);
                                frmAnchor.Show(this.FindForm());
                            }
                        }
                    }
                }
            }
        }

        /// <summary> 判断该单据商品是否全额退货
        /// </summary>
        /// <param name="returnFlag"></param>
        /// <param name="sale"></param>
        /// <param name="saleh"></param>
        private bool CheckReturnSales(bool returnFlag, SalesDetailMaster sale, SalesHMaster saleh)
        {
            // Reads every detail line of the sale by SalesId together with its returned quantity,
            // using QtyNumber decimal places.
            List<SalesDetailMaster> lstSalesDetail = SalesDetailBLL.GetInstance().GetListByReturnData(sale.SalesId, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
            if (lstSalesDetail != null && lstSalesDetail.Count > 0)
            {
                // Only sales types "S" and "W" are checked for a full return; any other type, or
                // no header (GetModelBySalesNo finds none for a cancelled sale), leaves the flag as passed in.
                if (saleh != null && (saleh.SalesType.Equals("S") || saleh.SalesType.Equals("W")))
                {
                    // Totals run over all lines of the sale, not only the clicked one.
                    decimal salesQtyTotal = 0;
                    decimal allReturnTotal = 0;
                    // allReturnQty is parsed with DataParse.GetDecimal.
                    lstSalesDetail.ForEach(p => { salesQtyTotal += p.SalesQty; allReturnTotal += DataParse.GetDecimal(p.allReturnQty); });
                    // Example: lines sold 2 and 1, returned 2 and 1, gives 3 == 3 and the flag is
                    // set. A sale with no returns at all is never flagged, even when its
                    // quantities sum to 0.
                    if (allReturnTotal != 0 && allReturnTotal == salesQtyTotal)
                    {
                        returnFlag = true;
                    }
                }
            }
            return returnFlag;
        }

        /// <summary> 导购员合格率-行单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPromoterRecord_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (-1) are ignored.
            if (e.RowIndex > -1)
            {
                List<CustPromoterRecord> lstPromoterRecord = (List<CustPromoterRecord>)this.dgvPromoterRecord.DataSource;
                if (lstPromoterRecord != null && e.RowIndex <= lstPromoterRecord.Count)
                {
                    CustPromoterRecord custpromoterRecord = lstPromoterRecord[e.RowIndex];
                    if (custpromoterRecord != null)
                    {
                        // Keeps the last clicked record in selectCustPromoterRecord for the form's
                        // other handlers; a null entry leaves the previous selection.
                        this.selectCustPromoterRecord = custpromoterRecord;
                    }
                }
            }
        }

        /// <summary> 门店日结查询
        /// </summary>
        private void GetHandOverDayEnd()
        {
            // Any exception in this method, including parsing or a missing grid column, falls into
            // the empty catch, so the grid stays as it was and no message is shown.
            try
            {
                // The range covers whole days: the start date from 00:00:00 and the end date to
                // 23:59:59.
                string fromDate = dtpStartTime.Value.ToString("yyyy-MM-dd");
                fromDate += " 00:00:00";
                string toDate = dtpEndTime.Value.ToString("yyyy-MM-dd");
                toDate += " 23:59:59";
                // IsSelectDate validates the chosen dates before any remote call is made.
                if (!IsSelectDate())
                {
                    return;
                }

                // Assigned inside the FrmWaiting delegate; ShowDialog blocks until it finishes,
                // and the delegate is passed the value 60.
                ResultModel<API.ResultComDataBinDing> result = null;
                FrmWaiting frmWaiting = new FrmWaiting((sender, args) =>
                {
                    // Sends the current page index and size of pagerControl6, so changing page
                    // means calling this method again.
                    result = APITableBLL.GetDayEndList(StoreId, fromDate, toDate, pagerControl6.PageIndex, pagerControl6.PageSize);
                }, 60, "正在获取日结记录数据,请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
                frmWaiting.ShowDialog();
                // A non-empty Message on the wait form marks a failed fetch; it is only logged,
                // not shown to the user.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    //提示系统报错信息
                    Log.SaveLogByBusiness(frmWaiting.Message);
                    // Dispose, forced collection and a short sleep follow every wait dialog, on
                    // both this early exit and the normal path.
                    frmWaiting.Dispose();
                    frmWaiting = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);
                    return;
                }
                frmWaiting.Dispose();
                frmWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                Thread.Sleep(10);
                // A call that ran but failed shows ErrorMessage and the server msg, where present,
                // and stops.
                if (!result.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(result.ErrorMessage))
                    {
                        //提示系统报错信息
                        DrasaRiaMessageBox.ShowMsg(result.ErrorMessage);
                    }
                    if (result.Data != null && !string.IsNullOrEmpty(result.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(result.Data.msg);
                    }
                    return;

                }
                // Success path: code "0" with a non-empty data string is parsed into
                // APIDayEndQuery; code "0" with empty data leaves the grid untouched.
                if (result.IsSuccess)
                {
                    //maincode为0表示查询返回成功
                    if (result.Data.code.Equals("0"))
                    {
                        if (!string.IsNullOrEmpty(result.Data.data))
                        {
                            JsonFile<APIDayEndQuery> jsonbinding = new JsonFile<APIDayEndQuery>();
                            APIDayEndQuery tableHomeJsonObj = jsonbinding.GetInstanceByStr(result.Data.data);
                            if (tableHomeJsonObj != null)
                            {
                                List<DayEndH> DayEndH = tableHomeJsonObj.records;
                                // Besides building the table, this rebuilds the grid columns,
                                // which must exist before the alignment lines below look them up
                                // by name.
                                DataTable dt = SetDayEndDataTable(DayEndH);
                                if (DayEndH != null && DayEndH.Count > 0)
                                {
                                    // The pager is redrawn with the server's total record count.
                                    pagerControl6.DrawControl(tableHomeJsonObj.total);
                                    dgvDayEndH.Columns["lineNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvDayEndH.Columns["startDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvDayEndH.Columns["endDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvDayEndH.Columns["createdTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvDayEndH.Columns["createdByName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    dgvDayEndH.Columns["totalAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                    // Pay columns are right-aligned from the first record's
                                    // payment list, whose payCode values are the names given to
                                    // the grid columns.
                                    for (int i = 0; i < DayEndH[0].posStoreDaydetailList.Count; i++)
                                    {
                                        if (DayEndH[0].posStoreDaydetailList[i].payCode != null)
                                        {
                                            dgvDayEndH.Columns[DayEndH[0].posStoreDaydetailList[i].payCode].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                        }
                                    }
                                    // DataSource is cleared and the grid refreshed before the new
                                    // table is bound.
                                    this.dgvDayEndH.DataSource = null;
                                    this.dgvDayEndH.Refresh();
                                    this.dgvDayEndH.DataSource = dt;
                                    // After binding, the first row's range loads its print detail,
                                    // exactly as if that row had been clicked.
                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        string startDate = dt.Rows[0]["startDate"].ToString();
                                        string endDate = dt.Rows[0]["endDate"].ToString();
                                        SelectPrintDayEnd(startDate, endDate);
                                    }
                                    // Row heights are set after binding because binding creates
                                    // the rows.
                                    foreach (DataGridViewRow dr in this.dgvDayEndH.Rows)
                                    {
                                        dr.Height = 40;
                                    }
                                }
                                else
                                {
                                    // An empty page clears the grid but does not redraw the pager.
                                    this.dgvDayEndH.DataSource = null;
                                }
                            }
                            else
                            {
                                this.dgvDayEndH.DataSource = null;
                            }
                        }
                    }
                    else if (!result.Data.code.Equals("0"))
                    {
                        if (!string.IsNullOrEmpty(result.ErrorMessage))
                        {
                            //提示系统报错信息
                            DrasaRiaMessageBox.ShowMsg(result.ErrorMessage);
                        }
                        if (result.Data != null && !string.IsNullOrEmpty(result.Data.msg))
                        {
                            DrasaRiaMessageBox.ShowMsg(result.Data.msg);
                        }
                    }
                    return;
                }
            }
            catch
            { }
        }

        /// <summary> 门店日结表数据
        /// </summary>
        /// <param name="lstDayEndH"></param>
        /// <returns></returns>
        private DataTable SetDayEndDataTable(List<DayEndH> lstDayEndH)
        {
            // For a null or empty list the returned table has no columns and no rows.
            DataTable dt = new DataTable();
            if (lstDayEndH != null && lstDayEndH.Count > 0)
            {
                // Both the grid columns and the table columns come from the first record's payment
                // list only.
                BindDataGridViewColumns(lstDayEndH[0]);
                dt.Columns.Add("lineNo", System.Type.GetType("System.String"));
                dt.Columns.Add("startDate", System.Type.GetType("System.String"));
                dt.Columns.Add("endDate", System.Type.GetType("System.String"));
                dt.Columns.Add("createdTime", System.Type.GetType("System.String"));
                dt.Columns.Add("createdByName", System.Type.GetType("System.String"));
                dt.Columns.Add("totalAmt", System.Type.GetType("System.Decimal"));
                for (int i = 0; i < lstDayEndH[0].posStoreDaydetailList.Count; i++)
                {
                    // A payCode with the literal text "null" is logged with its id and gets no
                    // table column.
                    if (lstDayEndH[0].posStoreDaydetailList[i].payCode == "null")
                    {
                        Log.SaveLogByError("日结报表:id为" + lstDayEndH[0].posStoreDaydetailList[i].id + "支付方式为null");
                    }
                    else
                    {
                        dt.Columns.Add(lstDayEndH[0].posStoreDaydetailList[i].payCode, System.Type.GetType("System.Decimal"));
                    }
                }
                for (int i = 0; i < lstDayEndH.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    // Line numbers continue across pages: page 3, page size 20 and i 0 give 41; on
                    // page 1 the same formula would give i + 1.
                    if (pagerControl6.PageIndex == 1)
                    {
                        dr["lineNo"] = i + 1;
                    }
                    else
                    {
                        dr["lineNo"] = (pagerControl6.PageIndex - 1) * pagerControl6.PageSize + i + 1;
                    }
                    dr["startDate"] = lstDayEndH[i].startDate;
                    dr["endDate"] = lstDayEndH[i].endDate;
                    dr["createdTime"] = lstDayEndH[i].createdTime;
                    dr["createdByName"] = lstDayEndH[i].createdByName;
                    // totalAmt sums every payAmt of that record, including entries whose payCode
                    // got no column.
                    dr["totalAmt"] = lstDayEndH[i].posStoreDaydetailList.Sum(p => p.payAmt);
                    for (int j = 0; j < lstDayEndH[i].posStoreDaydetailList.Count; j++)
                    {
                        // Whether to skip is decided from the first record's entry at the same
                        // position j, while the value goes to row i's own payCode column.
                        if (lstDayEndH[0].posStoreDaydetailList[j].payCode == "null")
                        {
                            Log.SaveLogByError("日结报表:id为" + lstDayEndH[0].posStoreDaydetailList[j].id + "支付方式为null");
                        }
                        else
                        {
                            dr[lstDayEndH[i].posStoreDaydetailList[j].payCode] = lstDayEndH[i].posStoreDaydetailList[j].payAmt;
                        }
                    }
                    dt.Rows.Add(dr);
                }
            }

            return dt;
        }

        /// <summary> 动态绑定列
        /// </summary>
        /// <param name="dayEndH"></param>
        private void BindDataGridViewColumns(DayEndH dayEndH)
        {
            // Clearing drops the previous query's pay columns before the new set is added.
            if (this.dgvDayEndH.Columns.Count > 0)
            {
                this.dgvDayEndH.Columns.Clear();
            }
            // Fixed columns use the same names as the DataTable columns, so binding matches them
            // by DataPropertyName.
            DataGridViewColumn lineNo = new DataGridViewTextBoxColumn();
            lineNo.HeaderText = "序号";
            lineNo.DataPropertyName = "lineNo";
            lineNo.Name = "lineNo";
            lineNo.Width = 50;
            this.dgvDayEndH.Columns.Add(lineNo);
            DataGridViewColumn startDate = new DataGridViewTextBoxColumn();
            startDate.HeaderText = "开始时间";
            startDate.DataPropertyName = "startDate";
            startDate.Name = "startDate";
            startDate.Width = 160;
            this.dgvDayEndH.Columns.Add(startDate);
            DataGridViewColumn endDate = new DataGridViewTextBoxColumn();
            endDate.HeaderText = "结束时间";
            endDate.DataPropertyName = "endDate";
            endDate.Name = "endDate";
            endDate.Width = 160;
            this.dgvDayEndH.Columns.Add(endDate);
            DataGridViewColumn createTime = new DataGridViewTextBoxColumn();
            createTime.HeaderText = "创建时间";
            createTime.DataPropertyName = "createdTime";
            createTime.Name = "createdTime";
            createTime.Width = 160;
            this.dgvDayEndH.Columns.Add(createTime);
            DataGridViewColumn createdByName = new DataGridViewTextBoxColumn();
            createdByName.HeaderText = "创建人";
            createdByName.DataPropertyName = "createdByName";
            createdByName.Name = "createdByName";
            createdByName.Width = 120;
            this.dgvDayEndH.Columns.Add(createdByName);
            DataGridViewColumn totalAmt = new DataGridViewTextBoxColumn();
            totalAmt.HeaderText = "总金额";
            totalAmt.DataPropertyName = "totalAmt";
            totalAmt.Name = "totalAmt";
            totalAmt.Width = 100;
            this.dgvDayEndH.Columns.Add(totalAmt);
            if (dayEndH != null)
            {
                var posStoreDaydetailList = dayEndH.posStoreDaydetailList;
                if (posStoreDaydetailList != null && posStoreDaydetailList.Count > 0)
                {
                    for (int i = 0; i < posStoreDaydetailList.Count; i++)
                    {
                        // One column per payment entry, headed by payName and named and bound by
                        // payCode; there is no "null" text filter here, so such an entry still
                        // gets a grid column that stays empty.
                        DataGridViewColumn columns = new DataGridViewTextBoxColumn();
                        columns.HeaderText = posStoreDaydetailList[i].payName;
                        columns.DataPropertyName = posStoreDaydetailList[i].payCode;
                        columns.Name = posStoreDaydetailList[i].payCode;
                        columns.Width = 100;
                        this.dgvDayEndH.Columns.Add(columns);
                    }
                }
            }
        }

        /// <summary> 门店日结查询-行单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvDayEndH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A header click gives row -1; Rows[-1] throws and the empty catch swallows it, so
                // nothing happens.
                int row = e.RowIndex;
                string fromdate = this.dgvDayEndH.Rows[row].Cells["startDate"].Value.ToString();
                string todate = this.dgvDayEndH.Rows[row].Cells["endDate"].Value.ToString();
                // Replaces sHandOverDayEnd with the print data for that row's date range.
                SelectPrintDayEnd(fromdate, todate);
            }
            catch
            { }
        }

        /// <summary> 查询打印门店日结
        /// </summary>
        /// <param name="fromdate"></param>
        /// <param name="todate"></param>
        private void SelectPrintDayEnd(string fromdate, string todate)
        {
            string startTime = fromdate;
            string endTime = todate;
            //获取日结接口
            ResultModel<SysManage.Entity.TableReturnData> result = new ResultModel<SysManage.Entity.TableReturnData>();
            // Runs on the UI thread without a wait dialog; the query is built by concatenation,
            // and the bool renders as "True".
            result = APITableBLL.PosHandoverDayEndInfo("storeId=" + StoreId + "&fromDate=" + startTime + "&toDate=" + endTime + "&isRePrint=" + true + "");
            if (!result.IsSuccess)
            {

                // On failure ErrorCode is shown, unlike GetHandOverDayEnd, which shows
                // ErrorMessage.
                if (!string.IsNullOrEmpty(result.ErrorCode))
                {
                    //提示系统报错信息
                    DrasaRiaMessageBox.ShowMsg(result.ErrorCode);
                }
                if (result.Data != null && !string.IsNullOrEmpty(result.Data.msg))
                {
                    DrasaRiaMessageBox.ShowMsg(result.Data.msg);
                }
                return;
            }
            if (result.IsSuccess)
            {
                //maincode为0表示查询返回成功
                if (result.Data.code.Equals("0"))
                {
                    // sHandOverDayEnd is replaced only when code is "0" and errorCode is
                    // non-empty; otherwise it keeps its previous value.
                    if (!string.IsNullOrEmpty(result.Data.errorCode))
                    {
                        JsonFile<API.APIHandOverDayEnd> jsonBinDing = new JsonFile<API.APIHandOverDayEnd>();
                        this.sHandOverDayEnd = jsonBinDing.GetInstanceByStr(result.Data.data);
                    }
                }
                else
                {
                    if (result.Data != null && !string.IsNullOrEmpty(result.Data.msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(result.Data.msg);
                    }
                    return;
                }
            }
        }

        /// <summary> 客户消费时长异常列表-行单击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvCustTimeAnomaly_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (-1) are ignored.
            if (e.RowIndex > -1)
            {
                List<DocycLog> lstCustTimeAnomaly = (List<DocycLog>)this.dgvCustTimeAnomaly.DataSource;
                if (lstCustTimeAnomaly != null && e.RowIndex <= lstCustTimeAnomaly.Count)
                {
                    DocycLog custTimeAnomaly = lstCustTimeAnomaly[e.RowIndex];
                    if (custTimeAnomaly != null)
                    {
                        // Keeps the last clicked anomaly in selectDocycLog for other handlers; a
                        // null entry leaves the previous selection.
                        this.selectDocycLog = custTimeAnomaly;
                    }
                }
            }
        }

        /// <summary> 天天乐传输
        /// </summary>
        private bool TTLSalestransService()
        {
            // Reads the CurrSalesMaster and CurrSalesDetail fields, so callers must set both
            // first; returns whether the send succeeded.
            return CommonEtStore.GetInstance().EtStoreCloudService("TTL", CurrSalesMaster, CurrSalesDetail);

        }

        /// <summary> 天天乐传输
        /// </summary>
        private void TTLSalestransServices()
        {
            // The success result is discarded.
            TTLSalestransService();
        }

        /// <summary>门店电商传输-点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnEtStorePostSales_Click(object sender, EventArgs e)
        {
            // Set inside the wait dialog's delegate and read after it closes.
            bool isOK = false;
            List<DrasaRia.ItemManage.Entity.SalesDetailMaster> lstDetail = (List<DrasaRia.ItemManage.Entity.SalesDetailMaster>)dgvDetail.DataSource;
            DrasaRia.ItemManage.Entity.SalesHMaster sale = this.objSalesHMaster;
            // The header to send copies the displayed sale's customer, salesman and pay info and
            // keeps its Id and SalesNo, also set as ReturnSalesId and ReturnSalesNo. SalesQty is
            // the negated sum of ReturnQty rounded to QtyNumber places: 1.5 and 2 give -3.5.
            DrasaRia.ItemManage.Entity.SalesHMaster objReturnSalesH = new DrasaRia.ItemManage.Entity.SalesHMaster()
            {
                CreatedBy = StaffId,
                CreatedTime = Utils.CurrentDateTimeToString,
                CashierId = StaffId,
                CashierName = StaffName,
                CashierCode = StaffCode,
                ChangeAmt = 0,
                ObjectState = DrasaRia.DataState.ADD,
                POSId = POSId,
                SalesDate = Utils.CurrentDateToString,
                SalesType = sale.SalesType,
                SaleStatus = sale.SaleStatus,
                StoreId = StoreId,
                StoreCode = StoreId,
                SalesTime = Utils.CurrentDateTimeToString,
                BirthDay = sale.BirthDay,
                CustCode = sale.CustCode,
                CustGradeCode = sale.CustGradeCode,
                CustGradeId = sale.CustGradeId,
                CustGradeName = sale.CustGradeName,
                CustId = sale.CustId,
                CustName = sale.CustName,
                CustPhone = sale.CustPhone,
                PayInfo = sale.PayInfo,
                ReturnSalesId = sale.Id,
                Id = sale.Id,
                ReturnSalesNo = sale.SalesNo,
                SalesNo = sale.SalesNo,
                SalesQty = -Decimal.Round(lstDetail.Sum(p => p.ReturnQty.GetValueOrDefault()), SysConfig.GetInstance().G_BaseParamConfig.QtyNumber),
                StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName,
                SalesmanId1 = sale.SalesmanId1,
                SalesmanCode1 = sale.SalesmanCode1,
                SalesmanName1 = sale.SalesmanName1,
                HandoverId = SysConfig.GetInstance().HandoverHId,
                IsEtStoreElecSuccess = sale.IsEtStoreElecSuccess,
            };
            FrmWaiting frmWaiting = new FrmWaiting((objReturn, args) =>
            {
                List<SysManage.Entity.StoreElecsetting> etStoreTypes = SysConfig.GetInstance().StoreElecset;
                bool hasTtlPlatform = false;
                // The send happens if any StoreElecset entry's platformType contains "TTL"; if
                // none does, isOK stays false and no message is shown.
                for (int i = 0; i < etStoreTypes.Count; i++)
                {
                    if (etStoreTypes[i].platformType.Contains("TTL"))
                    {
                        hasTtlPlatform = true;
                    }
                }

                if (hasTtlPlatform)
                {
                    // The shared fields are set immediately before TTLSalestransService reads
                    // them.
                    CurrSalesMaster = objReturnSalesH;
                    CurrSalesDetail = lstDetail;
                    isOK = TTLSalestransService();
                }
            }, 60, "正在发送数据,请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen };
            frmWaiting.ShowDialog();
            frmWaiting.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);
            // Only success is reported, followed by SearchData to reload; a failed send shows
            // nothing here.
            if (isOK)
            {
                DrasaRiaMessageBox.ShowMsg("传输成功");
                SearchData();
            }
        }

        /// <summary> 单击代金券选择按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCouoSelect_Click(object sender, EventArgs e)
        {
            #region 控制控件的显示
            // Collapses the select row of the layout and gives the display row all the height.
            tbpCoupon.RowStyles[(int)SysConfig.TabCoup.SelectTab] = new RowStyle(SizeType.Absolute, 0);
            tbpCoupon.RowStyles[(int)SysConfig.TabCoup.DisplayTab] = new RowStyle(SizeType.Percent, 100);
            #endregion
            //选择代金券
            SelectTicket();
            // Binds the list that SelectTicket has just replaced.
            couponData(lstCoupons);
        }

        /// <summary> 单击核销按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCall_Click(object sender, EventArgs e)
        {
            if (lstCoupons != null && lstCoupons.Count > 0)
            {
                // Only the first coupon is checked; Validity holds the pay date stored by
                // SelectTicket.
                DateTime ValDate = Convert.ToDateTime(lstCoupons[0].Validity);
                DateTime NowDate = System.DateTime.Now;
                TimeSpan ts1 = new TimeSpan(ValDate.Ticks);
                TimeSpan ts2 = new TimeSpan(NowDate.Ticks);
                // Duration makes the gap absolute, so ts.Days == 0 means within 24 hours either
                // way, not the same calendar day. Example: paid 23:00 yesterday and now 10:00 is
                // 11 hours, so it is allowed.
                TimeSpan ts = ts1.Subtract(ts2).Duration();
                if (ts.Days == 0)//是否当天核销的
                {
                    // On OK the remark is logged with operation code "13" before the refund is
                    // attempted.
                    FrmPayRemark frmPayRemark = new FrmPayRemark("MT");
                    frmPayRemark.StartPosition = FormStartPosition.CenterScreen;
                    frmPayRemark.ShowDialog();
                    if (frmPayRemark.DialogResult == DialogResult.OK)
                    {
                        strRemark = frmPayRemark.strPayRemark;
                        DailyOperateLog.SaveOpeLog("13", string.Format("券码:{0},券类型:{1},券值:{2},券使用日期:{3},撤销原因:{4}", lstCoupons[0].CouponNo, lstCoupons[0].CouponType, lstCoupons[0].CouponAmt, lstCoupons[0].Validity, strRemark), null, null);
                        // The list entry is removed only if the refund succeeds; the code box is
                        // cleared either way.
                        CancelCoupon(lstCoupons[0]);
                        txtCouponCode.Text = string.Empty;
                        txtCouponCode.Focus();
                    }
                    else
                    {
                        txtCouponCode.Focus();
                        txtCouponCode.Select();
                    }
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("只允许撤销当天已核销的代金券", "代金券");
                    txtCouponCode.Focus();
                    txtCouponCode.Select();
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("请输入券码", "代金券");
                txtCouponCode.Focus();
                txtCouponCode.Select();
            }
        }

        /// <summary> 按券码查询已核销的代金券(本机代金券支付记录)
        /// </summary>
        private void SelectTicket()
        {
            // The list is replaced first, so an empty or unknown code leaves it empty, the grid is
            // cleared and btnCall_Click asks for a code.
            lstCoupons = new List<ListCoupons>();
            string strCode = txtCouponCode.Text.Trim();
            if (string.IsNullOrEmpty(strCode))
            {
                return;
            }
            // The code is looked up as a sales number, and the payment must use the voucher pay
            // code DJQPayCode.
            SalesPayMaster salesPay = SalesCommonBLL.GetInstance().GetSalesHSalesNo(strCode);
            if (salesPay == null || salesPay.PayCode != SysConfig.DJQPayCode)
            {
                DrasaRiaMessageBox.ShowMsg("未查询到已核销的代金券", "代金券");
                return;
            }
            // Adds a single entry carrying the pay amount and the pay date as Validity.
            lstCoupons.Add(new ListCoupons { CouponNo = strCode, CouponAmt = salesPay.PayAmt, Validity = salesPay.PayDate });
        }

        /// <summary> 绑定代金券列表
        /// </summary>
        private void couponData(List<ListCoupons> lstData)
        {
            // Setting null first forces a rebind even when the same list instance is bound again.
            dgvCoupon.DataSource = null;
            dgvCoupon.DataSource = lstData;
        }

        /// <summary> 撤销已核销的代金券
        /// </summary>
        private void CancelCoupon(ListCoupons coupon)
        {
            bool isCancel = false;
            // DJQRefund runs inside the wait dialog, which is passed the value 90; isCancel is
            // read after it closes.
            FrmWaiting frm = new FrmWaiting((objYun, args) =>
            {
                isCancel = DJQRefund(new List<string> { coupon.CouponNo });
            }, 90, "正在撤销券，请稍后...", false);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            if (isCancel)
            {
                // Removes the refunded coupon and rebinds so the grid drops it.
                lstCoupons.Remove(coupon);
                couponData(lstCoupons);
                DrasaRiaMessageBox.ShowMsg("撤销成功", "代金券");
            }
            else
            {
                // Shows the wait form's Message if set, otherwise a generic message that points to
                // the log.
                DrasaRiaMessageBox.ShowMsg(string.IsNullOrEmpty(frm.Message) ? "撤销失败,详见日志描述" : frm.Message, "代金券");
            }
        }
    }
}
