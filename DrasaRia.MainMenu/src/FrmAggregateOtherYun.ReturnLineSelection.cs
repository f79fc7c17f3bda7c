/*
 * Handles online refunds, return-order history and return-line selection for the aggregate-pay
 * sales form, plus helper lookups for promoter records and consumption-times anomaly logs.
 * BindOrderSheet loads one page of history inside a FrmWaiting dialog. It unpacks each record's
 * nested JSON into header rows for dgvOrderSheet and detail rows for the shared salesDetailList,
 * which BindOrderSheetDetail then filters by the selected sales number. The dgvDetail handlers
 * look up the owning header in dgvH's List<sales> and call CheckReturnSales to block lines that
 * are cancelled or already returned; btnChangeItem turns the checked lines into negative clones
 * for FrmExchangeGoods. Refund builds a RefundApplyMaster, runs CommPayBLL.CommRefund in a waiting
 * dialog, and reports and logs the outcome through Msg and the response codes.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage;
using DrasaRia.SysManageUI;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.ItemManageUI;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOtherYun : BaseForm
    {
        /// <summary>
        /// 公共退款方法
        /// </summary>
        /// <remarks>
        /// 如果单号为Null，说明是第一次退款，如果不是第一次退款，请传单号
        /// </remarks>
        /// <returns></returns>
        public bool Refund(decimal refundAmt, string payCode, string payName, string thirdOrderID, string salesNo, string amtTotal, bool RefnudAll)
        {
            // The request is built field by field. When RefnudAll is true, the amtTotal string is
            // sent instead of refundAmt (refundAmt 12.5, amtTotal "30.00" → RefundAmt "30.00").
            // When salesNo is null or empty, the refund order ID is generated as "R" plus a
            // 17-digit yyyyMMddHHmmssfff timestamp, or the bare timestamp for the HRT pay code;
            // otherwise salesNo is reused.
            RefundApplyMaster refundApplyMaster = new RefundApplyMaster();
            //退款金额
            refundApplyMaster.RefundAmt = RefnudAll ? amtTotal : refundAmt.ToString();
            refundApplyMaster.PayWay = payCode;

            // The pay code comparison ignores case. PayWay is replaced with "YGZXFJ" only when the
            // code matches the XFJ pay code and both parmMaster settings match the exact values
            // tested below; otherwise PayWay keeps payCode.
            if (string.Compare(payCode, SysConfig.XFJPayCode, true) == 0)
            {
                if (parmMaster.XFJName == "GZKJ-TJ-DJ8" && parmMaster.XFJPostMethod == "1")
                {
                    refundApplyMaster.PayWay = "YGZXFJ";
                }
            }
            //原支付订单号
            refundApplyMaster.ThirdOrderID = thirdOrderID;
            //退款订单号
            refundApplyMaster.RefundOrderID = salesNo == null || string.IsNullOrEmpty(salesNo)
                ? (string.Compare(payCode, SysConfig.HRTPayCode, true) != 0 ? ("R" + DateTime.Now.ToString("yyyyMMddHHmmssfff")) : (DateTime.Now.ToString("yyyyMMddHHmmssfff"))) : salesNo;
            //原始订单金额
            refundApplyMaster.OrderAmt = amtTotal;

            //传入服务器配置到Pay --- 第三方服务配置
            refundApplyMaster.Define1 = string.Format("{0},{1},{2}",
                                                      SysConfig.G_payConfig.PayLinkURL,
                                                      SysConfig.GetInstance().G_StoreConfig.PayServiceNo,
                                                      SysConfig.GetInstance().G_StoreConfig.PayserviceToken);
            // These values come from form-level fields. Define4 is built from its own 14-digit
            // yyMMddHHmmssff timestamp, so it is separate from RefundOrderID.
            refundApplyMaster.Define2 = strPayType;
            refundApplyMaster.Define3 = Define3;
            refundApplyMaster.DeviceNo = POSId;
            refundApplyMaster.Define4 = "R" + DateTime.Now.ToString("yyMMddHHmmssff");
            refundApplyMaster.password = pwd;
            refundApplyMaster.StoreId = StoreId;
            refundApplyMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            refundApplyMaster.PayIP = SysConfig.GetLocalIP();
            refundApplyMaster.LogIn = SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim();
            // RefundTime uses second precision (yyyyMMddHHmmss), while the generated order ID
            // above uses milliseconds.
            refundApplyMaster.RefundTime = DateTime.Now.ToString("yyyyMMddHHmmss");
            CommPayBLL bll = new CommPayBLL();
            ReturnRefundMaster returnRefundMaster = new ReturnRefundMaster();
            // The lambda assigns into the captured local, so returnRefundMaster holds the service
            // reply only after ShowDialog returns. It starts as an empty instance, so it is null
            // later only if CommRefund itself returns null.
            FrmWaiting fw = new FrmWaiting(
                (sender, e) => returnRefundMaster = bll.CommRefund(refundApplyMaster),
                280, "正在申请退款,请稍等...", false, true);
            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog(this);
            // Msg carries any message the waiting dialog recorded. It is checked before the
            // response, so a message there ends the refund as a failure even if a reply object
            // exists.
            Msg = fw.Message ?? "";
            // Both timers are disposed and cleared before the dialog itself is disposed, and a
            // full collection plus finalizer wait follows before the result is used.
            fw.timer1.Dispose();
            fw.timer1 = null;
            fw._Timer.Dispose();
            fw._Timer = null;
            fw.Dispose();
            fw = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            //先检查是否在线退款成功
            //链接后台异常
            if (!string.IsNullOrEmpty(Msg))
            {
                DrasaRiaMessageBox.ShowMsg(Msg);
                return false;
            }

            // Success needs both return_code and result_code to equal "SUCCESS", ignoring case; a
            // null reply or either code differing falls through to the failure path.
            if (returnRefundMaster != null && string.Compare(returnRefundMaster.return_code, "SUCCESS", true) == 0
                && string.Compare(returnRefundMaster.result_code, "SUCCESS", true) == 0)
            {
                // The message shows the RefundAmt string actually sent, which is amtTotal when
                // RefnudAll was set.
                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]申请退款成功,退款金额:[{1}]", payName, refundApplyMaster.RefundAmt));
                //在线退款流水日志
                Log.SaveLogOnlinePay(string.Format("[{0}]申请退款成功,退款金额:[{1}],订单号:{2},退款订单号:{3},退款操作人:{4}",
                                                   payName,
                                                   refundApplyMaster.RefundAmt.ToString(),
                                                   thirdOrderID,
                                                   salesNo,
                                                   StaffName));

                return true;
            }
            // return_code and return_msg are filled only when return_code is not SUCCESS, while
            // result_code and err_code_des are taken from any non-null reply. For example,
            // return_code SUCCESS with result_code FAIL shows codes "[,FAIL]" and descriptions
            // "[,<err_code_des>]".
            string return_code = returnRefundMaster != null && string.Compare(returnRefundMaster.return_code, "SUCCESS", true) != 0 ? returnRefundMaster.return_code : string.Empty;
            string return_msg = returnRefundMaster != null && string.Compare(returnRefundMaster.return_code, "SUCCESS", true) != 0 ? returnRefundMaster.return_msg : string.Empty;
            string result_code = returnRefundMaster != null ? returnRefundMaster.result_code : string.Empty;
            string err_code_des = returnRefundMaster != null ? returnRefundMaster.err_code_des : string.Empty;
            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]申请退款失败,退款金额:[{1}],错误码:[{2},{3}],错误描述;[{4},{5}]",
                payName, refundApplyMaster.RefundAmt.ToString(), return_code, result_code, return_msg, err_code_des));


            //在线退款流水日志
            Log.SaveLogOnlinePay(string.Format("[{0}]申请退款失败,退款金额:[{1}],订单号:{2},退款订单号:{3},退款操作人:{4},错误码:[{5},{6}],错误描述;[{7},{8}]",
                                               payName,
                                               refundApplyMaster.RefundAmt.ToString(),
                                               thirdOrderID,
                                               salesNo,
                                               StaffName,
                                               return_code,
                                               result_code,
                                               return_msg,
                                               err_code_des));

            // Every failure path returns false after showing the box and writing the online-pay
            // log, so callers only need the boolean.
            return false;


        }

        /// <summary>
        /// A header row click reports RowIndex -1, which is ignored so only data rows rebind the
        /// detail grid.
        /// </summary>
        private void dgvH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                BindDetail(e.RowIndex);
            }
        }

        /// <summary>
        /// 绑定订货单
        /// </summary>
        public void BindOrderSheet()
        {
            //清空主表数据
            dgvOrderSheet.DataSource = null;

            // salesDetailList is refilled from every record on the loaded page, and
            // BindOrderSheetDetail later filters it, so it must be cleared first to avoid mixing
            // pages.
            salesDetailList.Clear();
            // The range is widened to whole days: 00:00:00 on the start picker's date through
            // 23:59:59 on the end picker's date.
            long start = Common.Utils.ConvertDataTimeToLong(Convert.ToDateTime(dtpStartTime.Value.ToString("yyyy-MM-dd") + " 00:00:00"));
            long end = Common.Utils.ConvertDataTimeToLong(Convert.ToDateTime(dtpEndTime.Value.ToString("yyyy-MM-dd") + " 23:59:59"));
            var keyword = txtKeyword.Text.Trim();

            ResultModel<ResultComDataBinDing> r2 = null;
            FrmWaiting fw = new FrmWaiting(
                (obj, args) =>
                {
                    // The history query is paged by pagerControl4's PageIndex and PageSize and
                    // limited to the current StoreId.
                    r2 = ItemCommealBLL.GetInstance().GetOrderSheetHistory(pagerControl4.PageIndex, pagerControl4.PageSize, StoreId);
                }, 60, "正在加载调单数据,请稍后...");

            fw.StartPosition = FormStartPosition.CenterScreen;
            fw.ShowDialog();
            // A non-empty waiting-dialog message means the call failed. The summary labels are
            // blanked and the pager is redrawn with a total of 0 before returning.
            if (!string.IsNullOrEmpty(fw.Message))
            {
                DrasaRiaMessageBox.ShowMsg(fw.Message);

                lblCustCode.Text = string.Empty; //会员编号        
                lblNumber.Text = string.Empty;//数量
                lblAmt.Text = string.Empty;//金额
                lblPhone.Text = string.Empty; //会员电话 
                lblAddress.Text = string.Empty; //会员地址
                lblSalesmanName2.Text = string.Empty;
                lblSalesTime.Text = string.Empty;
                lblRemark.Text = string.Empty;
                pcOrderSheet.DrawControl(0);

                return;
            }
            // When the service reports an error, the header and detail grids are also unbound,
            // along with the same label reset and pager reset.
            if (!string.IsNullOrEmpty(r2.ErrorMessage))
            {
                DrasaRiaMessageBox.ShowMsg(r2.ErrorMessage);

                dgvH.DataSource = null;
                dgvDetail.DataSource = null;
                lblCustCode.Text = string.Empty; //会员编号        
                lblNumber.Text = string.Empty;//数量
                lblAmt.Text = string.Empty;//金额
                lblPhone.Text = string.Empty; //会员电话 
                lblAddress.Text = string.Empty; //会员地址
                lblSalesmanName2.Text = string.Empty;
                lblSalesTime.Text = string.Empty;
                lblRemark.Text = string.Empty;
                pcOrderSheet.DrawControl(0);
                return;
            }
            List<SalesHReturnMaster> lstSales = new List<SalesHReturnMaster>();
            if (r2.IsSuccess && r2.Data != null)
            {
                ResultComDataBinDing result = r2.Data;

                JsonFile<ReturnOrderSheetMaster> objJson2 = new JsonFile<ReturnOrderSheetMaster>();
                // result.data is a JSON string holding ReturnOrderSheetMaster. Its records list is
                // kept in the yunReturnPrint field for use elsewhere on the form.
                returnOrderSheetMaster = objJson2.GetInstanceByStr(result.data);
                yunReturnPrint = returnOrderSheetMaster.records;
                if (yunReturnPrint != null && yunReturnPrint.Count > 0)
                {
                    foreach (var item in yunReturnPrint)
                    {
                        // Each record's refoundText is a second JSON document. Its posSalesh
                        // header becomes one grid row, and its posSalesdetail lines are flattened
                        // into salesDetailList.
                        JsonFile<YunReturnPrintMaster> objJson3 = new JsonFile<YunReturnPrintMaster>();
                        YunReturnPrintMaster entityAggregate = null;
                        entityAggregate = objJson3.GetInstanceByStr(item.refoundText);
                        lstSales.Add(entityAggregate.posSalesh);
                        //订货单明细
                        foreach (var itemDt in entityAggregate.posSalesdetail)
                        {
                            salesDetailList.Add(itemDt);
                        }
                    }
                    dgvOrderSheet.DataSource = lstSales;
                    dgvOrderSheet.RowTemplate.Height = 40;

                    // The pager uses the total reported by the response rather than the number of
                    // rows on this page, so it can show more pages than are loaded.
                    pcOrderSheet.DrawControl(returnOrderSheetMaster.total);
                }
                else
                {
                    dgvOrderSheet.DataSource = null;
                }
            }

            else
            {
                // On an unsuccessful or empty response, dgvH is unbound; dgvOrderSheet was already
                // cleared at the start.
                dgvH.DataSource = null;
            }

            // The detail grid is rebound last so it follows whatever row is current after the
            // header grid was rebound.
            BindOrderSheetDetail();
        }
        /// <summary>
        /// The detail grid is rebuilt from salesDetailList using the salesNR cell of
        /// dgvOrderSheet's current row. With no current cell, SalesNoR stays "", so only details
        /// whose SalesNo equals "" are shown.
        /// </summary>
        public void BindOrderSheetDetail()
        {
            dgvOrderSheetDetail.DataSource = null;
            var SalesNoR = "";
            // A null salesMaster only clears the grid; execution continues and the grid is rebound
            // below.
            if (salesMaster == null)
            {
                dgvOrderSheetDetail.DataSource = null;
            }

            if (dgvOrderSheet.CurrentCell != null && dgvOrderSheet.CurrentCell.RowIndex > -1)
            {
                int rowIndex = dgvOrderSheet.CurrentCell.RowIndex;

                SalesNoR = dgvOrderSheet.Rows[rowIndex].Cells["salesNR"].Value.ToString();
            }

            // The matching details are renumbered in list order. This writes LineNo on the shared
            // objects in salesDetailList (three matches → 1, 2, 3).
            List<SalesDetailReturnMaser> anew = salesDetailList.Where(p => p.SalesNo == SalesNoR).ToList();
            int sex = 1;
            anew.ForEach(p => p.LineNo = sex++);

            dgvOrderSheetDetail.DataSource = anew;
            dgvOrderSheetDetail.RowTemplate.Height = 40;
        }

        /// <summary>
        /// Only the top edge gets a width of 1; the other three widths are 0. The rectangle used is
        /// the form's ClientRectangle, and any exception while drawing is caught and ignored.
        /// </summary>
        private void palOrderSheet_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                ColorTranslator.FromHtml("#bbbbbb"),//左
                0, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"),//上
                1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"),//右
                0, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"),//下
                0, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Any data-row click rebinds the details from dgvOrderSheet's current cell, not from
        /// e.RowIndex.
        /// </summary>
        private void dgvOrderSheet_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                BindOrderSheetDetail();
            }
        }
        /// <summary>
        /// The handler works out the row the arrow key leads to, clamped to the grid, and binds
        /// that row's detail. For example, Up on row 0 stays 0, and Down on row 4 of 5 rows stays
        /// 4.
        /// </summary>
        private void dgvH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (dgvH.SelectedCells.Count > 0)
                {
                    var rowIndex = dgvH.SelectedCells[0].RowIndex;
                    if (e.KeyCode == Keys.Up)
                    {
                        if (rowIndex > 0)
                            rowIndex = rowIndex - 1;
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        if (rowIndex < dgvH.RowCount - 1)
                            rowIndex = rowIndex + 1;
                    }

                    BindDetail(rowIndex);
                }
            }
        }
        /// <summary>
        /// Checking selects every line that can still be returned. Lines are skipped when their
        /// quantity is negative, their header's cancelStatus is "1", SalesQty equals allReturnQty,
        /// or CheckReturnSales finds the whole sale returned. Unchecking clears every row.
        /// </summary>
        private void chkChoice_CheckedChanged(object sender, EventArgs e)
        {
            if (chkChoice.Checked == true)
            {
                for (int i = 0; i < dgvDetail.RowCount; i++)
                {
                    var current = dgvDetail["salesQtyDataGridViewTextBoxColumn", i].OwningRow.DataBoundItem as SalesDetailMaster;
                    if (current.SalesQty < 0)
                        continue;

                    // The owning header is found in dgvH's bound List<sales> by matching its id to
                    // the detail's SalesId.
                    var sales = (dgvH.DataSource as List<sales>).Find(p => p.id.Equals(current.SalesId));
                    var isExistR = CheckReturnSales(sales.salesType, current.SalesId, sales.items);
                    if (!((sales != null && !string.IsNullOrEmpty(sales.cancelStatus) && sales.cancelStatus.Equals("1")) || current.SalesQty == current.allReturnQty.GetValueOrDefault() || isExistR))
                    {
                        dgvDetail.Rows[i].Cells["dgvCheckBox"].Value = true;
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgvDetail.RowCount; i++)
                {
                    dgvDetail.Rows[i].Cells["dgvCheckBox"].Value = false;
                }
            }

            // EndEdit commits the checkbox values written above to the grid.
            dgvDetail.EndEdit();
        }
        /// <summary>
        /// 检查权限退货权限是否已使用过
        /// </summary>
        /// <param name="strSalesId"></param>
        /// <returns></returns>
        private bool CheckReturnSales(string strSalesType, string strSalesId, List<salesDetail> lstSales)
        {
            // Returns true only for sales types "S" or "W" with a non-empty line list and
            // non-empty ids, when the summed allReturnQty is non-zero and equals the summed
            // salesQty. For example, quantities 2 and 3 with returns 1 and 4 give 5 = 5 → true,
            // while returns of 0 give false.
            var isExitReturnFuntion = false;

            if (lstSales != null && lstSales.Count > 0 && !string.IsNullOrEmpty(strSalesType) && !string.IsNullOrEmpty(strSalesId))
            {
                if (strSalesType.Equals("S") || strSalesType.Equals("W"))
                {
                    decimal salesQtyTotal, allReturnTotal;
                    salesQtyTotal = 0; allReturnTotal = 0;
                    lstSales.ForEach(p =>
                    {
                        salesQtyTotal += p.salesQty.GetValueOrDefault();
                        // allReturnQty is parsed with DataParse.GetDecimal, while salesQty is
                        // nullable and treated as 0 when missing.
                        allReturnTotal += DataParse.GetDecimal(p.allReturnQty);
                    });
                    if (allReturnTotal != 0 && allReturnTotal == salesQtyTotal)
                    {
                        isExitReturnFuntion = true;
                    }
                }
            }
            return isExitReturnFuntion;
        }
        private void dgvDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {

                // Column 0 is the return checkbox. A blocked line, using the same rules as
                // chkChoice, has its edit cancelled and CheckFlag cleared, and the cell is made
                // read-only, so later clicks cannot tick it either.
                if (e.ColumnIndex == 0)//勾选checkbox退货
                {
                    if (dgvDetail["dgvCheckBox", e.RowIndex].EditedFormattedValue != null)//判断是否有checkbox被点，解决闪退
                    {
                        var isExitReturnR = false;
                        var cell = dgvDetail["dgvCheckBox", e.RowIndex] as DataGridViewCheckBoxCell;
                        var current = cell.OwningRow.DataBoundItem as SalesDetailMaster;
                        //已经退过货的，商品不能再退了
                        var sales = (dgvH.DataSource as List<sales>).Find(p => p.id.Equals(current.SalesId));
                        var lstSales = sales.items;
                        isExitReturnR = CheckReturnSales(sales.salesType, current.SalesId, lstSales);
                        if (current.SalesQty < 0 || current.SalesQty == current.allReturnQty.GetValueOrDefault()
                        || (sales != null && !string.IsNullOrEmpty(sales.cancelStatus) && sales.cancelStatus.Equals("1")) || isExitReturnR)
                        {
                            dgvDetail.CancelEdit();
                            current.CheckFlag = false;
                            cell.ReadOnly = true;
                            dgvDetail.Invalidate();
                            DrasaRiaMessageBox.ShowMsg("已经是取消或退货商品！");
                            return;
                        }
                    }
                }

                // Clicking a return-quantity column opens a number pad prefilled with the
                // AllowReturnQty cell; an empty cell is treated as "0". QtyNumber from the base
                // parameter config is passed through unchanged.
                if (dgvDetail.CurrentCell.OwningColumn.Name.Equals("ReturnQty") || dgvDetail.CurrentCell.OwningColumn.Name.Equals("thqtyEdit"))
                {
                    //2017-11-21修改退货数量
                    string allowReturnQty = dgvDetail.Rows[e.RowIndex].Cells["AllowReturnQty"].Value == null ? "" : dgvDetail.Rows[e.RowIndex].Cells["AllowReturnQty"].Value.ToString();
                    if (allowReturnQty == "")
                    {
                        allowReturnQty = "0";
                    }

                    FrmNumber frm = new FrmNumber("请输入退货数量", allowReturnQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog(this);
                    if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        string ReturnQty = frm.ReturnQty.ToString();
                        // Entries above the allowed quantity or equal to zero are rejected and
                        // leave the cell unchanged. For example, with 3 allowed, entering 5 is
                        // rejected and entering 2 is stored.
                        if (DataParse.GetDecimal(ReturnQty) > DataParse.GetDecimal(allowReturnQty))
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]退货数量必须小等于可退数量[{1}].", ReturnQty, allowReturnQty), "退货数量");
                            return;
                        }
                        else if (DataParse.GetDecimal(ReturnQty) == 0)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]退货数量必须大于0.", ReturnQty), "退货数量");
                            return;
                        }
                        if (!string.IsNullOrWhiteSpace(ReturnQty))
                        {
                            // The cell is made read-only and the edit refreshed before the value
                            // is assigned in code, so the typed value is not an in-progress edit.
                            dgvDetail.Rows[e.RowIndex].Cells["ReturnQty"].ReadOnly = true;
                            dgvDetail.RefreshEdit();

                            if (ReturnQty == "0")
                                ReturnQty = "";
                            // The bound column is decimal?; Mono's grid doesn't convert text as .NET's does.
                            dgvDetail.Rows[e.RowIndex].Cells["ReturnQty"].Value = ReturnQty == "" ? null : (decimal?)DataParse.GetDecimal(ReturnQty);
                            dgvDetail.Refresh();
                        }
                    }
                }
                else if (dgvDetail.CurrentCell.OwningColumn.Name.Equals("dgvCheckBox") || dgvDetail.CurrentCell.OwningColumn.Name.Equals("lineNoDataGridViewTextBoxColumn1")
                 || dgvDetail.CurrentCell.OwningColumn.Name.Equals("itemCodeDataGridViewTextBoxColumn") || dgvDetail.CurrentCell.OwningColumn.Name.Equals("itemNameDataGridViewTextBoxColumn"))
                {
                    //2017-11-21点击商品链加赠权限 
                    var data = dgvDetail.DataSource as List<SalesDetailMaster>;
                    //若等于null，则不做加赠权限
                    if (data != null && data.Count > 0)
                    {
                        // The row is read from the bound list by e.RowIndex, which relies on the
                        // list order matching the grid's row order.
                        var current = data[e.RowIndex];

                        // Only main lines (relatedType "M") open the popup. It lists the "G" lines
                        // in SalesDetailList that have the same SalesNo, a non-empty parentSpuId,
                        // and an mPid equal to the main line's id.
                        if (!string.IsNullOrEmpty(current.relatedType) && current.relatedType.Equals("M"))
                        {
                            List<SalesDetailMaster> urlList = SalesDetailList.FindAll(delegate (SalesDetailMaster p) { return !string.IsNullOrEmpty(p.parentSpuId) && !string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("G") && p.SalesNo.Equals(current.SalesNo) && (p.mPid ?? "").Equals(current.id); });
                            if (urlList != null && urlList.Count > 0)
                            {
                                ComboList commbox = new ComboList(urlList, 830);
                                // The popup goes below the column-3 cell: its bottom plus its
                                // height minus 2. A hidden cell gives an empty rectangle, so the
                                // fallback is 75 + (row + 1) * 40 (row 2 → 195). The x position
                                // adds dgvH's width to the cell's right edge plus 10.
                                int j = dgvDetail.GetCellDisplayRectangle(3, e.RowIndex, false).Bottom;
                                int Height = dgvDetail.GetCellDisplayRectangle(3, e.RowIndex, false).Height;
                                int newj = j + Height - 2;
                                if (newj <= 0)
                                {
                                    newj = 75 + (e.RowIndex + 1) * 40;
                                }

                                int Right = dgvH.Width + dgvDetail.GetCellDisplayRectangle(3, e.RowIndex, true).Right + 10;
                                FrmUCAnchor newgetForm = new FrmUCAnchor(this.panel1, commbox, new Point(Right, newj), true);
                                newgetForm.Show(this.FindForm());
                            }
                        }
                    }
                }
            }
        }


        #region 更换商品
        /// <summary>
        /// Each checked line is deep-cloned so the bound rows stay unchanged. The clone keeps the
        /// old id in Orgid and gets a new id, and SalesQty becomes the negated remaining quantity:
        /// -(|qty| - |returned|), so 5 sold with 2 returned gives -3. SalesAmt is negated in full,
        /// and WholePrice1 comes from SingleDiscByName to 2 decimals, or 0 when that is empty.
        /// </summary>
        private void btnChangeItem_Click(object sender, EventArgs e)
        {
            List<SalesDetailMaster> lstDetail = new List<SalesDetailMaster>();
            if (dgvDetail.Rows != null && dgvDetail.Rows.Count > 0)
            {
                for (int i = 0; i < dgvDetail.RowCount; i++)
                {
                    if (ConvertData.GetBoolValue(dgvDetail.Rows[i].Cells["dgvCheckBox"].Value))
                    {
                        SalesDetailMaster sales = dgvDetail.Rows[i].DataBoundItem as SalesDetailMaster;
                        if (sales != null)
                        {

                            SalesDetailMaster sales1 = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(sales);
                            // Both branches yield Count + 1, so clones are numbered 1, 2, 3 in row
                            // order.
                            sales1.LineNo = lstDetail.Count == 0 ? 1 : lstDetail.Count + 1;
                            sales1.Orgid = sales1.id;
                            sales1.id = Common.Utils.GuidToStringID();
                            sales1.SalesQty = (-(Math.Abs(sales1.SalesQty) - Math.Abs(sales1.allReturnQty.GetValueOrDefault())));
                            sales1.OriginalSetQty = sales1.SalesQty;
                            sales1.SalesAmt = -sales1.SalesAmt;
                            sales1.WholePrice1 = !string.IsNullOrEmpty(sales1.SingleDiscByName) ? DataParse.GetDecimal(sales1.SingleDiscByName, 2) : 0;
                            lstDetail.Add(sales1);
                        }
                    }
                }
            }

            // The header comes from dgvH's current row and is checked against the list bounds.
            // Without one, the method returns before any dialog opens.
            var sumArr = dgvH.DataSource as List<sales>;
            int index = dgvH.CurrentRow == null ? -1 : dgvH.CurrentRow.Index;
            SalesHMaster objsale = null;
            if (sumArr != null && index >= 0 && index <= sumArr.Count - 1)
            {
                var current = sumArr[index];
                objsale = GetSalesHMaster(current);
            }

            // The exchange form opens as a Sale when any lines were checked and as a Return when
            // none were.
            DocType type1 = lstDetail != null && lstDetail.Count > 0 ? DocType.Sale : DocType.Return;
            bool hasPayCode = false;
            if (objsale == null)
                return;
            // hasPayCode is true when the sale has any "PC" pay rows in the first returned table.
            DataSet dsPayCode = SalesPayBLL.GetInstance().GetPayCodeAmt(objsale.Id, "PC");
            if (dsPayCode != null && dsPayCode.Tables[0].Rows.Count > 0)
            {
                hasPayCode = true;
            }
            FrmExchangeGoods frm1 = new FrmExchangeGoods(lstDetail, OnlineType.AggregatePay, type1, objsale, hasPayCode);
            frm1.ShowDialog();
            // Only an OK result re-runs the search, so the grids reflect the exchange.
            if (frm1.DialogResult == DialogResult.OK)
                btnSearch_Click(null, null);
        }

        /// <summary>
        /// Copies the header fields the exchange form needs from the cloud sales record. StoreCode
        /// is filled from storeId as well, so both fields carry the same value.
        /// </summary>
        private SalesHMaster GetSalesHMaster(sales objSales)
        {
            SalesHMaster objH = new SalesHMaster();
            objH.CreatedBy = objSales.createdBy; //制单人
            objH.CreatedTime = objSales.createdTime; //制单时间
            objH.POSId = objSales.pOSId; //POS机号
            objH.SalesDate = objSales.salesDate; //交易日期
            objH.SalesType = objSales.salesType; //单据类型
            objH.SaleStatus = objSales.saleStatus; //单据状态
            objH.StoreId = objSales.storeId; //门店Id
            objH.StoreCode = objSales.storeId;
            objH.SalesTime = objSales.salesTime; //交易时间
            objH.BirthDay = objSales.birthDay; //会员生日
            objH.CustCode = objSales.custCode; //会员编码
            //优惠信息
            objH.PayInfo = objSales.payInfo;
            objH.CustGradeCode = objSales.custGradeCode; //会员折扣等级
            objH.CustGradeId = objSales.custGradeId; //会员折扣等级
            objH.CustGradeName = objSales.custGradeName; //会员折扣等级
            objH.CustId = objSales.custId;
            objH.CustName = objSales.custName; //会员呢称
            objH.CustPhone = objSales.custPhone; //会员电话
            objH.Id = objSales.id;
            objH.SalesNo = objSales.salesNo;

            return objH;
        }

        #endregion

        #region 商品精准查询
        //商品精准查询
        private void btnItemSelect_Click(object sender, EventArgs e)
        {
            // The picker dates are widened to whole days before checking the span, and any
            // exception in the lookup is swallowed. For example, start day D and end day D+31
            // gives 31 days 23:59:59, which is accepted, while D+32 is rejected.
            try
            {
                string title = "商品精准查询";

                string billTime_Start = dtpStartTime.Value.ToString("yyyy-MM-dd");
                billTime_Start += " 00:00:00";
                string billTime_End = dtpEndTime.Value.ToString("yyyy-MM-dd");
                billTime_End += " 23:59:59";

                string keyWord = txtKeyword.Text.Trim();

                var start = Convert.ToDateTime(billTime_Start);
                var end = Convert.ToDateTime(billTime_End);
                var saveTime = end - start;
                if (Math.Abs(saveTime.TotalDays) > 31)
                {
                    DrasaRiaMessageBox.ShowMsg("商品精准查询时间不能超过一个月!");
                    return;
                }
                using (FrmItemAccurateSelect frm = new FrmItemAccurateSelect(title, billTime_Start, billTime_End, keyWord, billQty, strSalesNo, true))
                {
                    frm.StartPosition = FormStartPosition.CenterScreen;
                    frm.ShowDialog();
                    // Yes means a line was picked. The keyword and both pickers are narrowed to
                    // that sale's number and single day, and the search button is clicked in code
                    // to reload.
                    if (frm.DialogResult == DialogResult.Yes)//得到返回订单
                    {
                        SalesDetailMaster objSales = frm.ReturnsSalesDetail;
                        if (objSales != null)
                        {
                            txtKeyword.Text = objSales.SalesNo;
                            dtpStartTime.Value = DateTime.Parse(objSales.SalesDate + " 00:00:00");
                            dtpEndTime.Value = DateTime.Parse(objSales.SalesDate + " 23:59:59");
                            btnSearch.PerformClick();
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region//获取导购首次登记卡数据
        /// <summary>
        /// The keyword is used as the card value. Records are numbered from 1 and the first becomes
        /// selectCustPromoterRecord; an empty or null result unbinds the grid but leaves the
        /// previous selection in place.
        /// </summary>
        private void GetPromoterRecord()
        {
            string card = txtKeyword.Text.Trim();
            List<CustPromoterRecord> lst = CustBLL.GetInstance().GetPromoterRecordList(card);
            if (lst != null && lst.Count > 0)
            {
                for (int i = 0; i < lst.Count; i++)
                {
                    lst[i].superLineNo = i + 1;
                }
                selectCustPromoterRecord = lst[0];
                dgvPromoterRecord.DataSource = lst;
            }
            else
            {
                dgvPromoterRecord.DataSource = null;
            }
        }
        #endregion

        #region//获取消费疑似次数冲卡数据
        /// <summary>
        /// 获取消费疑似次数冲卡数据
        /// </summary>
        private void GetConsumeCustTimes()
        {
            string card = txtKeyword.Text.Trim();

            // Log rows are mapped to DocycLog by column name, with timesLineNo as a 1-based
            // string. The first entry becomes selectDocycLog, and a null or empty table unbinds
            // the grid.
            DataSet ds = DrasaRia.TBLog.BLog.GetInstance().GetLogByKitDocyc(card, "0");
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                List<DocycLog> lstDocycLog = new List<DocycLog>();
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DocycLog objDocycLog = new DocycLog();
                    objDocycLog.timesId = ds.Tables[0].Rows[i]["id"].ToString();
                    objDocycLog.timesDocNo = ds.Tables[0].Rows[i]["docNo"].ToString();
                    objDocycLog.timesCreateTime = ds.Tables[0].Rows[i]["createTime"].ToString();
                    objDocycLog.ycContent = ds.Tables[0].Rows[i]["ycContent"].ToString();
                    objDocycLog.docId = ds.Tables[0].Rows[i]["docId"].ToString();
                    objDocycLog.timesLineNo = (i + 1).ToString();

                    lstDocycLog.Add(objDocycLog);
                }
                if (lstDocycLog != null && lstDocycLog.Count > 0)
                {
                    selectDocycLog = lstDocycLog[0];
                    dgvCustTimeAnomaly.DataSource = lstDocycLog;
                }
                else
                {
                    dgvCustTimeAnomaly.DataSource = null;
                }
                return;
            }
            dgvCustTimeAnomaly.DataSource = null;
        }
        #endregion
    }
}
