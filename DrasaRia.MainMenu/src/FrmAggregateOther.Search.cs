/*
 * Runs the paged searches behind several tabs of the business query form: sales orders, member
 * count-card purchases, recharges and shift handovers. Each search reads the two date pickers and
 * the keyword box, rejects a reversed range, and asks IsSelectDate to apply the configured day
 * limit. It then binds its grid and redraws its pager from a total count. Each pager's page-change
 * handler reruns its own search, so every page click fetches again. The file also sets whether the
 * invoice button is visible and reprints a sale by its id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.BLL;
using DrasaRia.TData;

namespace DrasaRia.MainMenu
{
    /// <summary> 销售单查询界面（本地数据查询） </summary>
    public partial class FrmAggregateOther : DrasaRia.BaseForm
    {
        /// <summary>
        /// 销售单查询：本地销售单按单号关键字和日期分页检索，选中第一单并显示明细
        /// </summary>
        private void SearchData()
        {
            string beginTime = dtpStartTime.Value.ToString("yyyy-MM-dd");
            // The end is stretched to the last second of its day. The fixed-width format makes the
            // string comparison below match date order, and a same-day range passes because the
            // shorter start string sorts first.
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            if (string.Compare(beginTime, endTime) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                return;
            }
            if (!IsSelectDate())
            {
                return;
            }
            dgvH.AutoGenerateColumns = false;
            // QueryAllOrder and SelectDB live on a shared singleton. A non-first entry in the
            // database selector narrows this one query to that database.
            CommonParam.GetInstance().QueryAllOrder = true;
            if (CbbSelectDB.SelectedIndex > 0)
            {
                CommonParam.GetInstance().QueryAllOrder = false;
                CommonParam.GetInstance().SelectDB = CbbSelectDB.SelectedValue.ToString();
            }
            //销售退货：根据倍数进行有效检索
            int baseBillQty = DataParse.GetInt(billQty);
            // A positive billQty turns on the multiple-based filter for sales returns, and zero or
            // an unparsable value turns it off.
            var result = SalesHBLL.GetInstance().GetResultMoudle(txtKeyword.Text.Trim(), beginTime, endTime,
                pagerControl4.PageSize, pagerControl4.PageIndex, baseBillQty > 0, baseBillQty, ckbEtStoreFailed.Checked);
            // The shared flags are restored straight after the query so that later queries
            // elsewhere search all databases again.
            CommonParam.GetInstance().QueryAllOrder = true;
            CommonParam.GetInstance().SelectDB = "";
            dgvH.DataSource = result.Data;
            pagerControl4.DrawControl(result.TTLCount);
            // A non-empty page selects its first order and shows its details. An empty page clears
            // the detail controls, so the last order's details do not stay on screen.
            if (result.Data != null && result.Data.Count > 0)
            {
                BindChildData(0);
            }
            else
            {
                ClearControlValue();
            }
        }

        private void SearchCustTimesData()
        {
            string beginTime = dtpStartTime.Value.ToString("yyyy-MM-dd");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd");
            endTime += " 23:59:59";

            dgvCustTimes.AutoGenerateColumns = false;
            if (string.Compare(beginTime, endTime) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                return;
            }

            if (!IsSelectDate())
            {
                return;
            }
            List<CustItemTimesLedger> list = CustRechargeLedgerBLL.GetInstance().GetCustTimesLedgerList(txtKeyword.Text.Trim(), beginTime, endTime, pagerControl3.PageSize, pagerControl3.PageIndex);
            dgvCustTimes.DataSource = list;
            // The page rows and the total count come from two separate calls with the same keyword
            // and dates.
            int count = CustRechargeLedgerBLL.GetInstance().GeCustTimesLedgerCount(txtKeyword.Text.Trim(), beginTime, endTime);
            pagerControl3.DrawControl(count);
        }

        private void SearchRechargeData()
        {
            string beginTime = dtpStartTime.Value.ToString("yyyy-MM-dd");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd");
            endTime += " 23:59:59";

            dgvRecharge.AutoGenerateColumns = false;
            if (string.Compare(beginTime, endTime) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                return;
            }

            if (!IsSelectDate())
            {
                return;
            }

            List<CustPrintData> list = CustRechargeLedgerBLL.GetInstance().GetRechargeListByPage(txtKeyword.Text.Trim(), beginTime, endTime, pagerControl2.PageSize, pagerControl2.PageIndex);
            if (list != null && list.Count > 0)
            {
                // Line numbers restart at 1 on every page and are not offset by the page index.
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

        /// <summary>
        /// 交接班数据：loadAll 时不带关键字
        /// </summary>
        private void LoadHandoverData(bool loadAll)
        {
            // Staff with blind-handover permission are stopped before any query runs.
            if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
            {
                DrasaRiaMessageBox.ShowMsg("此员工是盲交权限,不允许查看交班记录!");
                return;
            }
            string beginTime = dtpStartTime.Value.ToString("yyyy-MM-dd");
            string endTime = dtpEndTime.Value.ToString("yyyy-MM-dd");
            if (string.Compare(beginTime, endTime) > 0)
            {
                DrasaRiaMessageBox.ShowMsg("开始时间不能大于结束时间", "提示");
                return;
            }
            if (!IsSelectDate())
            {
                return;
            }
            // A load-all call ignores the keyword, and only that path extends the end date to
            // 23:59:59. A keyword search passes the end as a bare date.
            string keyword = loadAll ? "" : txtKeyword.Text.Trim();
            if (loadAll)
            {
                endTime += " 23:59:59";
            }
            var result = HandoverHBLL.GetInstance().GetResultTable(keyword, beginTime, endTime, pagerControl5.PageSize, pagerControl5.PageIndex);
            DataTable dt = result.Data;
            if (dt.Rows.Count > 0)
            {
                // Numbering continues across pages. For example, page 3 with 20 rows per page
                // starts at (3-1)*20+1 = 41.
                int index = (pagerControl5.PageIndex - 1) * pagerControl5.PageSize + 1;
                Utils.CountTableAddLineNo(dt, "LineNo", index, 0);
            }
            dgvHandover.DataSource = dt;
            pagerControl5.DrawControl(result.TTLCount);
        }

        /// <summary>
        /// 查询天数限制（BillDay），1001 不受限
        /// </summary>
        private bool IsSelectDate()
        {
            bool result = false;
            string d = this.dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string value = this.dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // An empty BillDay, a BillDay of "0", or staff code 1001 skips both limits and returns
            // true.
            if (!string.IsNullOrEmpty(SysConfig.GetInstance().SysINIData.BillDay) && SysConfig.GetInstance().SysINIData.BillDay != "0" && SysConfig.GetInstance().G_LoginStaff.StaffCode != "1001")
            {
                int ts = DataParse.GetInt(SysConfig.GetInstance().SysINIData.BillDay);
                DateTime d2 = DataParse.GetDateTime(d);
                DateTime d3 = DataParse.GetDateTime(value);
                // TimeSpan.Days drops the partial day. With a BillDay of 7, a span of exactly 7
                // days is rejected, while 6 days and 23 hours passes as 6.
                if (Math.Abs((d2 - d3).Days) >= ts)
                {
                    DrasaRiaMessageBox.ShowMsg("查询天数不能超过" + ts + "天", "提示");
                    result = false;
                }
                else
                {
                    // A span that passes must also start no earlier than BillDay days before now,
                    // counting the time of day.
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
        /// 发票功能开启时显示打印发票按钮
        /// </summary>
        private void LoadIsShowBtn()
        {
            var data = SysConfig.GetInstance().G_BuyProductList?.Find(p => p.productId == "INVOICING");
            // The button is shown only when the INVOICING product is present and effective and an
            // invoice configuration is loaded. Every other case hides it.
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
        /// 按单据Id从本地库打印：销售单走通用打印（isPrintDetail 同交班打印），其他状态（如返销）按状态打印；
        /// 返销单据的充值总额交给小票读取
        /// </summary>
        private void CommonPrintSales(SalesStatusEnum salesStatusEnum, string strSalesId, PRINTDOCTYPE printDocType, int isPrintDetail = 0, decimal ttlScRemainAmt = 0)
        {
            // The member balance is stored on the shared config before printing so the receipt
            // code can read it. The default of zero overwrites any earlier value.
            SysConfig.GetInstance().ttlscRemainAmt = ttlScRemainAmt;
            if (salesStatusEnum == SalesStatusEnum.销售)
            {
                // For the sales status the print form is only constructed and then disposed at the
                // end of the using block. It is never shown here.
                using (FrmCommonPrint frmPrint = new FrmCommonPrint(strSalesId, null, printDocType, true, null, isPrintDetail))
                {
                }
            }
            else
            {
                CommonBasePrint.PrintSalesById(strSalesId, salesStatusEnum);
            }
        }

        void pagerControl2_changePage(object sender, EventArgs e)
        {
            SearchRechargeData();
        }

        void pagerControl3_changePage(object sender, EventArgs e)
        {
            SearchCustTimesData();
        }

        void pagerControl4_changePage(object sender, EventArgs e)
        {
            SearchData();
        }

        void pagerControl5_changePage(object sender, EventArgs e)
        {
            // Page changes on the handover pager keep the keyword, unlike the load-all first
            // visit.
            LoadHandoverData(false);
        }

        void pagerControl6_changePage(object sender, EventArgs e)
        {
            GetHandOverDayEnd();
        }
    }
}
