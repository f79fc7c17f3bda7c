/*
 * Sets up the sales-aggregation form's grids and buttons, runs paged searches for timed-count
 * ledger, recharge and handover records, and decides which return, void and invoice actions a
 * selected sale allows. Each search follows the same path. It formats the start and end pickers as
 * yyyy-MM-dd strings and checks the range with IsSelectDate. It then fetches one page from a BLL
 * singleton using the page size and index of that tab's pager, binds it to the grid and redraws
 * the pager with the total count. SetSalesState reads the sale header and its detail lines to
 * enable or gray out buttons, and records in isVoidSales whether voiding is permitted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using DrasaRia.SysManageUI;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using DrasaRia.AiManage;
using DrasaRia.SysManage;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOtherYun : BaseForm
    {
        /// <summary>
        /// 窗体前期初始化
        /// </summary>
        private void InitForm()
        {
            // Columns are not generated from the bound objects, so each grid shows only the
            // columns defined for it and ignores the entity's other public properties.
            dgvH.AutoGenerateColumns = false;
            dgvDetail.AutoGenerateColumns = false;
            dgvPromoterRecord.AutoGenerateColumns = false;
            dgvCustTimeAnomaly.AutoGenerateColumns = false;
            DataGridView();
            // Each grid gets the same pair of alternating row colors so rows can be told apart.
            dgvH.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvH.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            dgvDetail.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvDetail.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            dgvCustTimeAnomaly.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvCustTimeAnomaly.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            dgvPromoterRecord.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvPromoterRecord.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            palBottom.BackColor = ColorTranslator.FromHtml("#f5f7fa");
            // A transparent hover color keeps flat buttons from showing the default highlight when
            // the pointer passes over them.
            btnRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // The day-end grid is locked to fixed column and row sizes.
            dgvDayEndH.AllowUserToResizeColumns = false;
            dgvDayEndH.AllowUserToResizeRows = false;
            // With header visual styles disabled, WinForms applies the grid's own header style
            // instead of the system theme.
            dgvDayEndH.EnableHeadersVisualStyles = false;
            dgvDayEndH.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            dgvDayEndH.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");
            lblToDay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            lblThreeDay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            lblSevenDay.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            lblOneMonty.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            btnSearch.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
        }

        private void SearchCustTimesData()
        {
            // The end date is extended to the last second of its day so records from the whole end
            // day fall inside the range.
            string beginTime = dtpStartTime.Value.ToString("yyyy-MM-dd");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd");
            endTime += " 23:59:59";

            dgvCustTimes.AutoGenerateColumns = false;
            // An ordinal string comparison works here because yyyy-MM-dd strings sort in date
            // order. When both days are equal, the end string is longer because of its time suffix
            // and compares greater, so a single-day range passes.
            if (string.Compare(beginTime, endTime) > 0)
            {
                Common.DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                return;
            }

            // The shared date check runs next, and a false result stops the search before any
            // query.
            if (!IsSelectDate())
            {
                return;
            }
            #region 【时效计次流水】

            // Only the current page is fetched. The total is queried separately with the same
            // keyword and range so the pager can work out how many pages exist.
            List<CustItemTimesLedger> list = CustRechargeLedgerBLL.GetInstance().GetCustTimesLedgerList(txtKeyword.Text.Trim(), beginTime, endTime, pagerControl3.PageSize, pagerControl3.PageIndex);
            dgvCustTimes.DataSource = list;
            int count = CustRechargeLedgerBLL.GetInstance().GeCustTimesLedgerCount(txtKeyword.Text.Trim(), beginTime, endTime);

            // The pager is redrawn from the total count, which sets the page links the user can
            // move through.
            pagerControl3.DrawControl(count);
            #endregion
        }

        private void SearchRechargeData()
        {
            string beginTime = dtpStartTime.Value.ToString("yyyy-MM-dd");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd");
            endTime += " 23:59:59";

            dgvRecharge.AutoGenerateColumns = false;
            if (string.Compare(beginTime, endTime) > 0)
            {
                Common.DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                return;
            }

            if (!IsSelectDate())
            {
                return;
            }

            // Recharge rows are fetched for the current page of pagerControl2 with the same
            // filters that the count query uses below.
            List<CustPrintData> list = CustRechargeLedgerBLL.GetInstance().GetRechargeListByPage(txtKeyword.Text.Trim(), beginTime, endTime, pagerControl2.PageSize, pagerControl2.PageIndex);
            // Display line numbers start at 1 on every page, so page two again shows 1, 2, 3 and
            // so on. The handover search instead offsets its numbers by page.
            if (list != null && list.Count > 0)
            {
                int lineNo = 1;
                list.ForEach(p =>
                {
                    p.LineNo = lineNo;
                    lineNo++;
                });
            }
            dgvRecharge.DataSource = list;
            int count = CustRechargeLedgerBLL.GetInstance().GeRechargeCount(txtKeyword.Text.Trim(), beginTime, endTime);

            pagerControl2.DrawControl(count);
        }

        private void LoadHandoverData(bool loadAll)
        {

            // Staff flagged for blind handover are refused before any date handling or query takes
            // place.
            if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
            {
                DrasaRiaMessageBox.ShowMsg("此员工是盲交权限,不允许查看交班记录!");
                return;
            }
            // This end string with its time suffix is used only by the load-all branch.
            string beginTime = dtpStartTime.Value.ToString("yyyy-MM-dd");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd");
            endTime += " 23:59:59";

            // The date check must pass before either branch queries.
            if (!IsSelectDate())
            {
                return;
            }
            ResultModel<System.Data.DataTable> result;
            // Load-all ignores the keyword by passing an empty string and uses the end string with
            // the last-second suffix.
            if (loadAll)
            {

                result = HandoverHBLL.GetInstance().GetResultTable("", beginTime, endTime, pagerControl5.PageSize, pagerControl5.PageIndex);
            }
            else
            {
                // The filtered branch passes the trimmed keyword and plain date strings without a
                // time part, and only this branch checks the order of the two dates.
                string keyword = txtKeyword.Text.Trim();
                string tempStartTime = string.Empty;
                string tempEndTime = string.Empty;
                tempStartTime = dtpStartTime.Value.ToString("yyyy-MM-dd");
                tempEndTime = dtpEndTime.Value.ToString("yyyy-MM-dd");
                if (string.Compare(tempStartTime, tempEndTime) > 0)
                {
                    DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                    return;
                }
                result = HandoverHBLL.GetInstance().GetResultTable(keyword, tempStartTime, tempEndTime, pagerControl5.PageSize,
                   pagerControl5.PageIndex);

            }
            // When the page is empty, the table is bound without line numbers.
            DataTable dt = result.Data;
            if (dt.Rows.Count > 0)
            {
                // Numbering continues across pages. For example, page 3 with a page size of 20
                // gives a start of (3 − 1) × 20 + 1 = 41, so that page's rows read 41 to 60.
                int index = (pagerControl5.PageIndex - 1) * pagerControl5.PageSize + 1;
                Utils.CountTableAddLineNo(dt, "LineNo", index, 0);
            }
            dgvHandover.DataSource = dt;
            // The total comes from the same result as the page, so no separate count call is
            // needed here.
            int count = result.TTLCount;
            pagerControl5.DrawControl(count);
        }

        /// <summary>
        /// Sets the detail grid, return, void, invoice and third-party controls for one sale from
        /// its header and detail lines. It first applies defaults, then channel rules, then rules
        /// by cancel status and sale type. Many branches return early, so the order of the checks
        /// decides the final state. Branches that assign nothing leave a button as it was before
        /// the call.
        /// </summary>
        private void SetSalesState(sales objSalesH, List<SalesDetailMaster> salesDetail)
        {
            // The grid starts editable and the change-item button starts visible. A gift-linked
            // line found further down can reverse both.
            dgvDetail.ReadOnly = false;
            btnChangeItem.Visible = true;
            // When the detail lines pass IsSelectCate, the third-party post button and status
            // label appear. The stored status is fetched only if the header does not already carry
            // it, and the fetched value is cached on the header. Only "1" is shown as failure; any
            // other value, including an empty one, is shown as success.
            if (CommonEtStore.GetInstance().IsSelectCate(salesDetail))
            {
                BtnEtStorePostSales.Visible = true;
                LbEtStore.Visible = true;
                if (string.IsNullOrEmpty(objSalesH.IsEtStoreElecSuccess))
                {
                    objSalesH.IsEtStoreElecSuccess = SalesHBLL.GetInstance().GetIsEtStoreElecSuccess(objSalesH.id);
                }
                if (objSalesH.IsEtStoreElecSuccess == "1")
                {
                    LbEtStore.Text = "第三方接口调用状态:失败";
                }
                else
                {
                    LbEtStore.Text = "第三方接口调用状态:成功";
                }
            }
            else
            {
                BtnEtStorePostSales.Visible = false;
                LbEtStore.Visible = false;
            }
            if (objSalesH != null)
            {
                // The channel values xc and ws, compared case-insensitively, disable all three
                // actions, hide the third-party post button and return at once, so none of the
                // later rules apply. Any other non-empty channel first re-enables all three
                // actions as a baseline for the later rules. An empty channel skips this baseline,
                // so button states from before the call remain.
                if (!string.IsNullOrEmpty(objSalesH.orderChannel) && objSalesH.orderChannel != null)
                {
                    if (objSalesH.orderChannel.ToLower() == "xc" || objSalesH.orderChannel.ToLower() == "ws")
                    {
                        BtnEtStorePostSales.Visible = false;
                        btnReturnAll.Enabled = false;
                        btnReturnAll.BackColor = System.Drawing.Color.Gray;
                        btnReturn.Enabled = false;
                        btnReturn.BackColor = System.Drawing.Color.Gray;
                        btnVoidSales.Enabled = false;
                        btnVoidSales.BackColor = System.Drawing.Color.Gray;
                        this.isVoidSales = false;
                        return;
                    }
                    else
                    {
                        btnReturnAll.Enabled = true;
                        btnReturnAll.BackColor = ColorTranslator.FromHtml("#0099CB");
                        btnReturn.Enabled = true;
                        btnReturn.BackColor = ColorTranslator.FromHtml("#0099CB");
                        btnVoidSales.Enabled = true;
                        btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                        this.isVoidSales = true;
                    }
                }
                // The flag is raised when any line in SalesDetailList has a parent SPU and
                // relatedType "G". Such a sale has its detail grid locked and item changes hidden.
                bool relatedType = false;
                //非整单取消
                if (objSalesH.cancelStatus != "1")
                {
                    if (salesDetail != null && salesDetail.Count > 0)
                    {
                        SalesDetailList.ForEach(p =>
                        {
                            if (!string.IsNullOrEmpty(p.parentSpuId) && !string.IsNullOrEmpty(p.relatedType) && p.relatedType.Equals("G"))
                            {
                                relatedType = true;
                            }
                        });
                        if (relatedType)
                        {
                            dgvDetail.ReadOnly = true;
                            btnChangeItem.Visible = false;
                        }
                        // For sale types S and W, returned quantities are totalled against sold
                        // quantities, with each returned quantity parsed to the configured number
                        // of quantity decimals. For example, lines sold as 2 and 3 give 5. A
                        // returned total of 5 means fully returned, 2 means partly returned, and 0
                        // means nothing returned. A returned total above 5 matches none of the
                        // three branches, so the buttons keep their earlier state.
                        if (objSalesH.salesType == "S" || objSalesH.salesType == "W")
                        {
                            decimal salesQtyTotal = 0;
                            decimal allReturnTotal = 0;
                            salesDetail.ForEach(p =>
                            {
                                salesQtyTotal += p.SalesQty;
                                allReturnTotal += DataParse.GetDecimal(p.allReturnQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                            });
                            // A fully returned sale blocks all further returns, voiding and
                            // invoice printing, and shows its state label.
                            if (allReturnTotal != 0 && allReturnTotal == salesQtyTotal)
                            {
                                //已退货
                                lblState.Visible = true;
                                lblState.Text = "已退货";

                                btnReturnAll.Enabled = false;
                                btnReturnAll.BackColor = System.Drawing.Color.Gray;
                                btnReturn.Enabled = false;
                                btnReturn.BackColor = System.Drawing.Color.Gray;

                                btnVoidSales.Enabled = false;
                                btnVoidSales.BackColor = System.Drawing.Color.Gray;
                                this.isVoidSales = false;
                                btnPrintInvoice.Visible = false;
                            }
                            else if (allReturnTotal != 0 && allReturnTotal < salesQtyTotal)
                            {
                                //部分退货
                                lblState.Visible = true;
                                lblState.Text = "部分退货";
                                btnVoidSales.Enabled = false;
                                btnVoidSales.BackColor = System.Drawing.Color.Gray;
                                btnReturnAll.Enabled = true;
                                btnReturnAll.BackColor = ColorTranslator.FromHtml("#0099CB");
                                btnReturn.Enabled = true;
                                btnReturn.BackColor = ColorTranslator.FromHtml("#0099CB");
                                this.isVoidSales = false;
                                btnPrintInvoice.Visible = false;
                            }
                            else if (allReturnTotal == 0)
                            {
                                lblState.Visible = false;
                                lblState.Text = "";

                                btnReturnAll.Enabled = true;
                                btnReturnAll.BackColor = ColorTranslator.FromHtml("#0099CB");
                                btnReturn.Enabled = true;
                                btnReturn.BackColor = ColorTranslator.FromHtml("#0099CB");
                                LoadIsShowBtn();
                                // Without handover, only the staff member who created the sale can
                                // void it, and only on the same calendar day by the system's
                                // current date. The day is compared as a yyyy-MM-dd string, so the
                                // time of day does not matter.
                                if (!SysConfig.GetInstance().NeedHandover)
                                {
                                    if (objSalesH.createdBy == StaffId)
                                    {
                                        string t = DataParse.GetDateTime(objSalesH.salesTime).ToString("yyyy-MM-dd");
                                        string t2 = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd");
                                        if (t == t2)
                                        {
                                            btnVoidSales.Enabled = true;
                                            btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                                            this.isVoidSales = true;
                                        }
                                        else
                                        {
                                            btnVoidSales.Enabled = false;
                                            btnVoidSales.BackColor = System.Drawing.Color.Gray;
                                            this.isVoidSales = false;
                                        }
                                    }
                                    else
                                    {
                                        btnVoidSales.Enabled = false;
                                        btnVoidSales.BackColor = System.Drawing.Color.Gray;
                                        this.isVoidSales = false;
                                    }
                                }
                                else
                                {
                                    // With handover, the sale must belong to the current handover
                                    // shift. If it does and the current staff member created it,
                                    // voiding is enabled. If another staff member in the same
                                    // shift created it, the void button keeps whatever state it
                                    // had before.
                                    if (objSalesH.handoverId == SysConfig.GetInstance().HandoverHId)
                                    {
                                        if (objSalesH.createdBy == StaffId)
                                        {
                                            btnVoidSales.Enabled = true;
                                            btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                                            this.isVoidSales = true;
                                        }
                                    }
                                    else
                                    {
                                        btnVoidSales.Enabled = false;
                                        btnVoidSales.BackColor = System.Drawing.Color.Gray;
                                        this.isVoidSales = false;
                                    }
                                }
                                // Any line with a quantity of zero or less hides invoice printing.
                                // The loop stops at the first such line.
                                foreach (SalesDetailMaster sales in salesDetail)
                                {
                                    if (sales.SalesQty <= 0)
                                    {
                                        btnPrintInvoice.Visible = false;
                                        break;
                                    }
                                }
                            }
                            
                            // When the base setting BaseNotReturned is "1" and the payment info
                            // mentions 优惠券 (coupon), partial return is disabled. Return-all keeps
                            // its state.
                            if (SysConfig.GetInstance().G_BaseParamConfig.BaseNotReturned == "1" && objSalesH.payInfo.Contains("优惠券"))
                            {
                                btnReturn.Enabled = false;
                                btnReturn.BackColor = System.Drawing.Color.Gray;
                            }
                        }
                        else if (objSalesH.salesType == "R")
                        {
                            lblState.Visible = false;
                            lblState.Text = "";

                            btnReturnAll.Enabled = false;
                            btnReturnAll.BackColor = System.Drawing.Color.Gray;
                            btnReturn.Enabled = false;
                            btnReturn.BackColor = System.Drawing.Color.Gray;
                            btnPrintInvoice.Visible = false;
                            if (!SysConfig.GetInstance().NeedHandover)
                            {

                                if (objSalesH.createdBy == StaffId)
                                {
                                    string t = DataParse.GetDateTime(objSalesH.salesTime).ToString("yyyy-MM-dd");
                                    string t2 = SysConfig.CurrentDateTime.ToString("yyyy-MM-dd");
                                    if (t == t2)
                                    {
                                        if (objSalesH.remark != null)
                                        {
                                            if (objSalesH.remark.Contains("现金方式对账"))
                                            {
                                                btnVoidSales.Enabled = false;
                                                btnVoidSales.BackColor = System.Drawing.Color.Gray;
                                                this.isVoidSales = false;
                                                return;
                                            }
                                            else
                                            {
                                                btnVoidSales.Enabled = true;
                                                btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                                                this.isVoidSales = true;
                                            }
                                            return;
                                        }
                                        btnVoidSales.Enabled = true;
                                        btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                                        this.isVoidSales = true;
                                        return;
                                    }
                                    else
                                    {
                                        btnVoidSales.Enabled = false;
                                        btnVoidSales.BackColor = System.Drawing.Color.Gray;
                                        this.isVoidSales = false;
                                        return;
                                    }
                                }
                                else
                                {
                                    btnVoidSales.Enabled = false;
                                    btnVoidSales.BackColor = System.Drawing.Color.Gray;
                                    this.isVoidSales = false;
                                    return;
                                }
                            }
                            else
                            {
                                // In handover mode, a return record from the current shift that
                                // another staff member created reaches none of the assignments
                                // below, so its void button keeps its earlier state.
                                if (objSalesH.handoverId == SysConfig.GetInstance().HandoverHId)
                                {
                                    if (objSalesH.createdBy == StaffId)
                                    {
                                        if (objSalesH.remark != null)
                                        {
                                            if (objSalesH.remark != null)
                                            {
                                                if (objSalesH.remark.Contains("现金方式对账"))
                                                {
                                                    btnVoidSales.Enabled = false;
                                                    btnVoidSales.BackColor = System.Drawing.Color.Gray;
                                                    this.isVoidSales = false;
                                                    return;
                                                }
                                                else
                                                {
                                                    btnVoidSales.Enabled = true;
                                                    btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                                                    this.isVoidSales = true;

                                                }
                                                return;
                                            }
                                            btnVoidSales.Enabled = true;
                                            btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                                            this.isVoidSales = true;
                                            return;
                                        }
                                        btnVoidSales.Enabled = true;
                                        btnVoidSales.BackColor = ColorTranslator.FromHtml("#0099CB");
                                        this.isVoidSales = true;
                                        return;
                                    }
                                }
                                else
                                {
                                    btnVoidSales.Enabled = false;
                                    btnVoidSales.BackColor = System.Drawing.Color.Gray;
                                    this.isVoidSales = false;
                                    return;
                                }
                            }
                        }
                        else if (objSalesH.salesType == "V")
                        {
                            BtnEtStorePostSales.Visible = false;
                            LbEtStore.Visible = false;
                            lblState.Visible = false;
                            lblState.Text = "";
                            btnReturnAll.Enabled = false;
                            btnReturnAll.BackColor = System.Drawing.Color.Gray;
                            btnReturn.Enabled = false;
                            btnReturn.BackColor = System.Drawing.Color.Gray;
                            btnVoidSales.Enabled = false;
                            btnVoidSales.BackColor = System.Drawing.Color.Gray;
                            this.isVoidSales = false;
                            btnPrintInvoice.Visible = false;
                            return;
                        }
                    }
                }
                else
                {
                    // A sale cancelled as a whole allows no return, void or invoice, and its label
                    // marks it as a cancelled document.
                    btnReturnAll.Enabled = false;
                    btnReturnAll.BackColor = System.Drawing.Color.Gray;
                    btnReturn.Enabled = false;
                    btnReturn.BackColor = System.Drawing.Color.Gray;
                    btnVoidSales.Enabled = false;
                    btnVoidSales.BackColor = System.Drawing.Color.Gray;
                    this.isVoidSales = false;
                    lblState.Visible = true;
                    lblState.Text = $"已取消单据";
                    btnPrintInvoice.Visible = false;
                }

            }
        }

        /// <summary>
        /// Closing the picture control closes the whole form.
        /// </summary>
        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
