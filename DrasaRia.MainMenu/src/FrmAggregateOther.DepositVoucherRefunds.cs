/*
 * Payment-classification and refund helpers for the all-documents form, plus handlers for several
 * of its tabs. Refund paths first check an order's payment lines against the payment list
 * configured in SysConfig: online or offline, stored-value card, coupon, GWK code. They then run
 * the remote call inside a FrmWaiting dialog; a non-empty Message on that dialog is shown to the
 * user and ends the method with failure. The deposit button marks deposit rows on dgvDetail, sets
 * yjRemark only while btnReturn_Click runs, then clears the marks. The abnormal-refund tab loads
 * records into lstRefundAbnormal, binds them to dgvRefundH and keeps the chosen record in
 * lstRefundSelect, while SetColumn hides dgvDetail columns from a column-display setting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.TControl;
using TextBoxWatermark;
using DrasaRia.Common;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.TBLog;
using DrasaRia.CustManage.Entity;
using System.Threading;
using DrasaRia.CustManage.BLL;
using DrasaRia.API;
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManageUI;
using DrasaRia.Device;
using DrasaRia.GoodTraffic;
using Newtonsoft.Json;
using DrasaRia.Pay.MTBLL;
using DrasaRia.Pay.MTData;
using DrasaRia.Pay;

namespace DrasaRia.MainMenu
{
    public partial class FrmAggregateOther : DrasaRia.BaseForm
    {
        //退款异常单支付数据
        private List<SalesCommonMaster> lstRefundAbnormal { get; set; }
        //退款单明细
        private SalesCommonMaster lstRefundSelect;
        //退款支付信息
        private List<SalesPayMaster> lstSalesPay { get; set; }
        /// <summary>
        /// Handover records searched by dgvHandover_CellClick, where each record's id is compared
        /// with the grid's hidden HandId cell.
        /// </summary>
        private List<API.SvAPIHandOverH> lstSvApiHandOverH { get; set; }
        /// <summary>
        /// Handover record last clicked in dgvHandover while TradeType is "sv"; it keeps its old
        /// value when a click finds no matching record.
        /// </summary>
        private API.SvAPIHandOverH curSvApiHandOverH { get; set; }
        /// <summary>
        /// Remark for the deposit-return flow: btnReturnYJ_BtnClick sets it to "退押金" just before
        /// calling btnReturn_Click and resets it to empty right after, so it is non-empty only
        /// during that call.
        /// </summary>
        public string yjRemark = "";

        #region 判断是否是深圳和融宝
        /// <summary>
        /// True only when the list has exactly two lines, one with PayCode SZ and one with RB; two
        /// SZ lines, or three lines that include both codes, give false.
        /// </summary>
        private bool SzAndRb(List<SalesPayMaster> lstSalesPay)
        {
            bool blnRet = false;
            if (lstSalesPay != null && lstSalesPay.Count == 2)
            {
                // Searches the lstSalesPay parameter; it decides the count of 2, and the SZ and
                // RB codes are looked up in it as well.
                SalesPayMaster modelSz = lstSalesPay.Find(p => p.PayCode.Equals("SZ"));
                SalesPayMaster modelRb = lstSalesPay.Find(p => p.PayCode.Equals("RB"));
                if (modelSz != null && modelRb != null)
                { blnRet = true; }
            }
            return blnRet;
        }
        #endregion

        /// <summary>
        /// Asks the customer service to refund the whole order salesNo and reports the outcome. The
        /// lstSalesPays lines are not sent in the call; they only build the message text and the
        /// total. Returns true only when the dialog reported no error and the response code is "0".
        /// </summary>
        public bool CustTwoPayRefund(List<SalesPayMaster> lstSalesPays, string salesNo, string storeId, string storeSysCode)
        {
            ResultModel<CustReturnData> ResultModel = new ResultModel<CustReturnData>();
            // ResultModel is assigned inside the lambda that FrmWaiting runs, and it is read only
            // after ShowDialog returns.
            FrmWaiting frm = new FrmWaiting((obj, args) =>
            {
                ResultModel = CustomerBLL.GetInstance().CustRefund(salesNo, storeId, storeSysCode);

            }, 180, "正在申请退款,请稍等...", false);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            // A non-empty Message means the dialog reported a failure, so it is shown and false is
            // returned before ResultModel is read.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
                return false;
            }

            string paycode = string.Empty;
            decimal Amt = 0;
            // Names are prepended, so lines 现金 then 储值卡 give "储值卡+现金+", and Trim('+') in the
            // message yields "储值卡+现金". Amt is the plain sum of PayAmt, e.g. 30 + 50 = 80.
            foreach (SalesPayMaster sp in lstSalesPays)
            {
                paycode = sp.PayName + "+" + paycode;
                Amt = Amt + sp.PayAmt;
            }
            // A null ResultModel, null Data or any code other than "0" falls into the failure
            // branch.
            if (ResultModel != null && ResultModel.Data != null && ResultModel.Data.code == "0")
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]申请退款成功,退款金额:[{1}]", paycode.Trim('+'), Amt.ToString()));
                //添加退款申请日志
                Log.SaveLogOnlinePay(string.Format("[{0}]申请退款成功,退款金额:[{1}],退款订单号:{2},退款操作人:{3}", StaffName, Amt.ToString(), salesNo, StaffName));

                return true;
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]申请退款失败", paycode.Trim('+')));
                Log.SaveLogOnlinePay(string.Format("[{0}]申请退款失败,退款金额:[{1}],订单号:{2},退款操作人:{3}", paycode, Amt.ToString(), salesNo, StaffName));
                return false;
            }

        }

        public List<ItemMaster> lstYJItems { get; set; }

        /// <summary>
        /// Builds deposit item stubs from the comma-separated YJItem setting, and each code becomes
        /// an ItemMaster that carries only ItemCode. An empty or null setting gives an empty list,
        /// and any exception gives null, so callers must handle both.
        /// </summary>
        public static List<ItemMaster> getLstYJItems()
        {
            try
            {
                List<ItemMaster> lstItems = new List<ItemMaster>();
                string strYJItem = SysConfig.GetInstance().YJItem;
                if (strYJItem != "" && !string.IsNullOrEmpty(strYJItem))
                {
                    // Split keeps empty segments: "A01,B02" yields two items, while "A01,,B02"
                    // yields three, one of them with an empty code.
                    string[] strArrcodes = strYJItem.Split(',');
                    for (int x = 0; strArrcodes != null && strArrcodes.Count() > 0 && x < strArrcodes.Count(); x++)
                    {
                        ItemMaster model = new ItemMaster();
                        model.ItemCode = strArrcodes[x];
                        lstItems.Add(model);
                    }
                }
                return lstItems;
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns the deposit items of the order shown in dgvDetail by reusing the normal return
        /// flow. Deposit rows get their full allowable quantity and all other rows are cleared.
        /// btnReturn_Click then runs with yjRemark set, and afterwards the deposit marks are
        /// removed and the search box is reset.
        /// </summary>
        private void btnReturnYJ_BtnClick(object sender, EventArgs e)
        {
            if (lstYJItems == null || lstYJItems.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("订单不存在押金,无需退押金");
                return;
            }

            // The grid is bound to the order's detail list, so ReturnQty values set on these
            // objects appear in the grid after Refresh.
            List<SalesDetailMaster> models = (List<SalesDetailMaster>)dgvDetail.DataSource;
            if (models != null)
            {
                bool blnYJ = false;
                string msg = "订单不存在押金,无需退押金";
                foreach (SalesDetailMaster item in models)
                {
                    // A row counts as a deposit row when its ItemCode matches a configured deposit
                    // code; a match on an empty code is treated as a non-deposit row.
                    ItemMaster model = lstYJItems.Find(p => p.ItemCode == item.ItemCode);
                    if (model != null && model.ItemCode != "" && !string.IsNullOrEmpty(model.ItemCode))
                    {
                        SalesDetailMaster detailModel = item;
                        SalesHMaster Sales = SalesHBLL.GetInstance().GetModelBySalesNo(detailModel.SalesNo);
                        // CheckReturnSales gets the header loaded by SalesNo and is called before
                        // SalesQty and allReturnQty are tested below.
                        CheckReturnSales(false, detailModel, Sales);
                        // A negative SalesQty, or a returned quantity equal to the sold quantity,
                        // stops the loop with "订单已退押金". Sold 2 and returned 2 stops it, while sold
                        // 2 and returned 1 marks the row with ReturnQty = AllowReturnQty. A null
                        // allReturnQty counts as 0.
                        if (detailModel.SalesQty < 0 || detailModel.SalesQty == (detailModel.allReturnQty ?? 0))
                        {
                            msg = "订单已退押金";
                            break;
                        }
                        else
                        {
                            blnYJ = true;
                            item.ReturnQty = item.AllowReturnQty;
                        }
                    }
                    else
                    {
                        // Non-deposit rows are set to null, so the return below covers only the
                        // deposit rows.
                        item.ReturnQty = null;
                    }
                }
                // When no row was marked, the message is either the default no-deposit text or the
                // already-returned text set in the loop.
                if (!blnYJ)
                {
                    DrasaRiaMessageBox.ShowMsg(msg);
                    return;
                }

                dgvDetail.Refresh();


                // yjRemark is set only for the duration of this call, so other return paths see an
                // empty remark.
                yjRemark = "退押金";
                this.btnReturn_Click(null, null);
                yjRemark = string.Empty;



                // The deposit marks are undone here so the grid does not keep the deposit
                // quantities after the return.
                foreach (SalesDetailMaster item in models)
                {
                    ItemMaster model = lstYJItems.Find(p => p.ItemCode == item.ItemCode);
                    if (model != null && model.ItemCode != "" && !string.IsNullOrEmpty(model.ItemCode))
                    {
                        item.ReturnQty = null;
                    }
                }
                dgvDetail.Refresh();
            }
            ClearTable();
            this.txtKeyword.Focus();
            this.txtKeyword.SelectAll();
        }

        #region 判断是不是 储值卡+ 现金支付的退款
        /// <summary>
        /// 判断是不是 储值卡+ 现金支付的退款退款
        /// </summary>
        public int IsCustAndNoOnlinePay(List<SalesPayMaster> lstSalesPay, out bool isCustAndNoOnlinePay, out decimal DcustPayAmt, out PaymentMaster obCurrentPayment)
        {
            // The counters are flags, not tallies, and each reaches at most 1. The result is
            // therefore 0, 1 or 2, and isCustAndNoOnlinePay is true only for a card line plus at
            // least one cash or non-system line. E.g. 储值卡 50 + 现金 30 returns 2, true and
            // DcustPayAmt 50, while 储值卡 alone returns 1 and false.
            int CustPayCodeCount = 0;
            int NoCustPayCode = 0;
            decimal DCustPayCode = 0;
            PaymentMaster currentPayment = null;
            foreach (SalesPayMaster salesPay in lstSalesPay)
            {
                PaymentMaster emPayment = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == salesPay.PayCode);

                // The card is recognised by the line's PayName, not its code; when there are
                // several card lines, the last one's amount and payment record are kept.
                if (salesPay.PayName == "储值卡")
                {
                    DCustPayCode = salesPay.PayAmt;
                    currentPayment = emPayment;
                    CustPayCodeCount = 1;
                }
                else if (emPayment != null && emPayment.PayCode != "" && !string.IsNullOrEmpty(emPayment.PayCode) && emPayment.IsSys == 0)
                {
                    // A line whose configured payment has IsSys 0 counts as non-card; a line
                    // missing from G_LstPayment, unless named card, counts for nothing.
                    NoCustPayCode = 1;
                }
                else if (emPayment != null && emPayment.PayName == "现金")
                {
                    NoCustPayCode = 1;
                }

            }
            isCustAndNoOnlinePay = ((CustPayCodeCount + NoCustPayCode >= 2)) ? true : false;
            DcustPayAmt = DCustPayCode;
            obCurrentPayment = currentPayment;
            return CustPayCodeCount + NoCustPayCode;
        }

        #endregion

        #region 组合支付原路退回
        /// <summary>
        /// 2种支付方式：线下(现金/自定义)+线上，或2种线下，返回2；线上支付行由payOnline带出。
        /// 2种都为线上支付时isTwoPay为true，整单由云端退款。
        /// </summary>
        internal static int twoPayCodeShown(List<SalesPayMaster> lstSalesPay, bool isRefundAll, out SalesPayMaster payOnline, out bool isTwoPay)
        {
            // Online and offline lines are counted by CountPayKinds. With exactly two online
            // lines, isTwoPay is set and payOnline is replaced by an empty record. E.g. cash plus
            // one online line returns 2 with payOnline set to that online line, while two online
            // lines return 2 with isTwoPay true.
            int online, offline;
            payOnline = CountPayKinds(lstSalesPay, out online, out offline);
            isTwoPay = online == 2;
            if (isTwoPay)
                payOnline = new SalesPayMaster();
            return online + offline;
        }

        /// <summary>
        /// Overload for callers that do not need isTwoPay; it returns the same count and the same
        /// payOnline.
        /// </summary>
        internal static int twoPayCodeShown(List<SalesPayMaster> lstSalesPay, bool isRefundAll, out SalesPayMaster payOnline)
        {
            bool isTwoPay;
            return twoPayCodeShown(lstSalesPay, isRefundAll, out payOnline, out isTwoPay);
        }

        /// <summary>
        /// 3种及以上支付方式：线下支付行数加上线上支付(最多1种可原路退回)
        /// </summary>
        internal static int multiplePayCodeShown(List<SalesPayMaster> lstSalesPay, bool isRefundAll, out SalesPayMaster payOnline)
        {
            int online, offline;
            payOnline = CountPayKinds(lstSalesPay, out online, out offline);
            // With at most one online line every counted line is included, and with two or more
            // only the offline lines count. E.g. 2 offline + 1 online returns 3, and 2 offline + 2
            // online returns 2.
            return online <= 1 ? online + offline : offline;
        }

        /// <summary>
        /// Each line is classified through its configured payment: OnlinePay "1" with IsSys 1 is
        /// online, while cash by name, or OnlinePay "0" with IsSys other than 1, is offline. Lines
        /// with no configured payment, or that fit neither rule, are not counted. Returns the first
        /// online line, or an empty SalesPayMaster (never null) when there is none.
        /// </summary>
        private static SalesPayMaster CountPayKinds(List<SalesPayMaster> lstSalesPay, out int online, out int offline)
        {
            online = 0; offline = 0;
            SalesPayMaster payOnline = new SalesPayMaster();
            foreach (SalesPayMaster salesPay in lstSalesPay)
            {
                PaymentMaster emPayment = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == salesPay.PayCode);
                if (emPayment == null)
                    continue;
                if (emPayment.OnlinePay == "1" && emPayment.IsSys == 1)
                {
                    // The post-increment tests the old count, so only the first online line is
                    // kept even when more follow.
                    if (online++ == 0)
                        payOnline = salesPay;
                }
                else if (emPayment.PayName == "现金" || (emPayment.OnlinePay == "0" && emPayment.IsSys != 1))
                {
                    offline++;
                }
            }
            return payOnline;
        }

        /// <summary>
        /// 退货金额按门店抹零方式取整
        /// </summary>
        internal static decimal TTLSalesAmt(decimal returnAmt)
        {
            // Zero short-circuits to 0.00 before any rounding.
            if (returnAmt == 0)
                return 0.00M;
            // Math.Round without a mode uses banker's rounding, so 1.005 becomes 1.00 before the
            // store rule below applies.
            decimal amt = Math.Round(returnAmt, 2);
            // RoundType 1 and 2 floor to whole units and tenths, 3 and 4 round half away from zero
            // to the same steps, and any other value keeps two decimals. E.g. 12.36 gives 12,
            // 12.3, 12 and 12.4. Floor moves negative amounts down, so -12.36 under type 1 gives
            // -13.
            switch (SysConfig.GetInstance().G_BaseParamConfig.RoundType)
            {
                case "1": return Math.Floor(amt);
                case "2": return Math.Floor(amt * 10) / 10;
                case "3": return Math.Round(amt, 0, MidpointRounding.AwayFromZero);
                case "4": return Math.Round(amt, 1, MidpointRounding.AwayFromZero);
                default: return amt;
            }
        }

        /// <summary>
        /// 含购物卡支付的单据不允许退货
        /// </summary>
        private bool IsRefund(List<SalesPayMaster> lstSalesPay)
        {
            // A null list returns false, and a single GWK line anywhere in the list is enough for
            // true.
            return lstSalesPay != null && lstSalesPay.Exists(p => p.PayCode == "GWK");
        }
        #endregion

        /// <summary>
        /// 判断是不是滴钱券和滴钱券+支付方式
        /// </summary>
        public int isDJQMTRefund(List<SalesPayMaster> lstSalesPay, out bool isDJQMTPay, out decimal DJQMTPayAmt, out PaymentMaster obCurrentPayment)
        {
            // A coupon line must match both SysConfig.DJQPayCode and the fixed Define1 label, and
            // it scores 2 on its own, so isDJQMTPay is already true for a coupon-only order. E.g.
            // coupon only returns 2 and true, coupon plus one IsSys 0 line returns 3, and IsSys 0
            // lines alone return 1 and false.
            int MTPayCodeCount = 0;
            int NoMTPayCode = 0;
            decimal DMTPayCode = 0;
            PaymentMaster currentPayment = null;
            foreach (SalesPayMaster salesPay in lstSalesPay)
            {
                // The lookup is by salesPay.PayCode, so the non-coupon branch depends on the
                // IsSys of each line's own payment record.
                PaymentMaster emPayment = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == salesPay.PayCode);
                if (salesPay.PayCode == SysConfig.DJQPayCode && salesPay.Define1 == "美团餐饮")
                {
                    DMTPayCode = salesPay.PayAmt;
                    currentPayment = emPayment;
                    MTPayCodeCount = 2;
                }
                else if (emPayment != null && emPayment.PayCode != "" && !string.IsNullOrEmpty(emPayment.PayCode) && emPayment.IsSys == 0)
                {
                    NoMTPayCode = 1;
                }
            }
            isDJQMTPay = ((MTPayCodeCount + NoMTPayCode >= 2)) ? true : false;
            DJQMTPayAmt = DMTPayCode;
            obCurrentPayment = currentPayment;
            return MTPayCodeCount + NoMTPayCode;
        }
        /// <summary>
        /// 滴钱券退款验证
        /// </summary>
        public bool DJQPayRefund(List<SalesPayMaster> lstSalesPays, string salesNo, string storeId, string storeSysCode)
        {
            // Cancels every coupon code stored in the PayTransId of the coupon payment line.
            // Without such a line, or with an empty PayTransId, it shows a message and returns
            // false. Otherwise it returns DJQRefund's result, unless the waiting dialog reported
            // an error.
            SalesPayMaster payModel = lstSalesPays.FirstOrDefault(p => p.PayCode == SysConfig.DJQPayCode);
            List<string> lstCopon = new List<string>();
            if (payModel != null && !string.IsNullOrEmpty(payModel.PayTransId))
            {
                //获取券码
                string[] strArrcodes = payModel.PayTransId.Trim(',').Split(',');
                // Codes come from PayTransId with the outer commas trimmed, e.g. ",C1,C2," becomes
                // C1 and C2; an empty inner segment is still passed on.
                for (int x = 0; strArrcodes != null && strArrcodes.Count() >= 1 && x < strArrcodes.Count(); x++)
                {
                    lstCopon.Add(strArrcodes[x]);
                }
                bool isRefund = false;
                // isRefund is written inside the dialog's lambda and checked after ShowDialog
                // returns.
                FrmWaiting frm = new FrmWaiting((objYun, args) =>
                {
                    //调用撤销券
                    isRefund = DJQRefund(lstCopon);

                }, 90, "正在撤销券，请稍后...", false);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frm.Message);
                    return false;
                }
                if (isRefund)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                DrasaRiaMessageBox.ShowMsg("未获取到有效券码");
                return false;
            }

        }
        /// <summary>
        /// 滴钱券
        /// </summary>
        public bool DJQRefund(List<string> lstCouponCode)
        {
            // Calls MTcancelCoupon once per code with the current store's id, system code and
            // name, and logs each outcome. Success needs both code and data.result equal to "0",
            // ignoring case. The result is true if at least one code succeeded: with three codes
            // where only the second cancels, it returns true. A null or empty list returns false.
            bool isGet = false;
            for (int i = 0; lstCouponCode != null && i < lstCouponCode.Count; i++)
            {
                string strCouponCode = lstCouponCode[i];
                ReturnPrepareMaster<CancelCouponData> retM = MTPayBLL.MTcancelCoupon(base.StoreId, strCouponCode, DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreSysCode, DrasaRia.SysConfig.GetInstance().G_StoreInfo.StoreName);
                if (retM != null && retM.data != null && string.Compare(retM.code, "0", true) == 0 && string.Compare(retM.data.result, "0", true) == 0)
                {
                    Log.SaveLogOnlinePay(string.Format("[{0}]通过所有单据撤销券,券码:{1}", StaffName, strCouponCode));
                    isGet = true;
                }
                else
                {
                    string failMsg = (retM != null && retM.msg != null) ? retM.msg : "未获取到失败原因,详见日志描述";
                    Log.SaveLogOnlinePay(string.Format("[{0}]通过所有单据撤销券失败,券码:{1},失败描述:{2}", StaffName, strCouponCode, failMsg));
                }
            }

            return isGet;
        }

        private void dgvHandover_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                // Selection is tracked only when the store's TradeType is "sv", compared
                // case-insensitively; other stores ignore these clicks.
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    if (e.RowIndex >= 0 && dgvHandover.Rows.Count > 0)
                    {
                        int nIndex = e.RowIndex;
                        // HandId is the hidden column bound to Id. A row with no matching record
                        // keeps the previous curSvApiHandOverH, and any exception, such as a null
                        // cell value, is swallowed by the empty catch.
                        string id = dgvHandover.Rows[nIndex].Cells["HandId"].Value.ToString();
                        if (lstSvApiHandOverH != null && lstSvApiHandOverH.Count > 0)
                        {
                            SvAPIHandOverH modelItem = lstSvApiHandOverH.FirstOrDefault(p => p.id == id);
                            if (modelItem != null)
                            {
                                curSvApiHandOverH = modelItem;
                            }
                        }
                    }
                }
            }
            catch { }

        }

        private void chKRefund_Click(object sender, EventArgs e)
        {
            // Clicking the checkbox reruns the main search with the current controls.
            btnSearch_Click(sender, e);
        }

        private void chKRefund_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged goes through the Click handler, so any change to Checked, including
            // one made in code, also triggers a search.
            chKRefund_Click(null, null);
        }

        private void pagetPrintItem_changePage(object sender, EventArgs e)
        {
            // A page change reloads the cloud print list for the pager's new PageIndex.
            getYunPrintItemNew();
        }

        public void getYunPrintItemNew()
        {
            // Fetches one page of cloud print records using the pager's PageSize and PageIndex,
            // replaces printStatus codes with display text and numbers the rows. It then redraws
            // the pager with TTLCount. The grid is cleared first, so an empty page leaves it empty
            // and the pager is not redrawn.
            ResultModel<List<SalesHMaster>> lstsales = new ResultModel<List<SalesHMaster>>();
            FrmWaiting frm = new FrmWaiting((obj, args) =>
            {
                lstsales = SalesHBLL.GetInstance().GetPrintNewExend(pagetPrintItem.PageSize, pagetPrintItem.PageIndex);

            }, 60, "正在获取云打印信息,请稍后...", false);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
                return;
            }
            dgvPrintItems.DataSource = null;
            dgvPrintItems.RefreshEdit();
            if (lstsales != null && lstsales.Data.Count > 0)
            {
                int seq = 1;
                lstsales.Data.ForEach(s =>
                {
                    // Only "0" means not printed; any other value, including null, is shown as
                    // printed.
                    if (s.printStatus == "0")
                    {
                        s.printStatus = "未打印";
                    }
                    else
                    {
                        s.printStatus = "已打印";
                    }
                    // hSeq restarts at 1 on every page, e.g. page 2 with size 20 is again numbered
                    // 1 to 20.
                    s.hSeq = seq++;
                });
                pagetPrintItem.DrawControl(lstsales.TTLCount);
                dgvPrintItems.DataSource = lstsales.Data;
            }
        }

        public void PrintItem(string salesId)
        {
            // Loads the full record by Id and sends it to YunPrintItems inside FrmWaiting. The
            // success message is shown whenever the dialog reports no error message.
            FrmWaiting frm = new FrmWaiting((obj, args) =>
            {
                SalesCommonMaster model = SalesCommonBLL.GetInstance().GetModelById(salesId, false, new int[] { 3 });
                CommonSales.GetInstance().YunPrintItems(model);

            }, 60, "正在重新打印信息,请稍后...", false);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog(this);
            if (!string.IsNullOrEmpty(frm.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frm.Message);
                return;
            }
            DrasaRiaMessageBox.ShowMsg(string.Format("重新打印成功"));
        }

        private void dgvPrintItems_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks, which have -1 indices, are ignored, and only the dbtPrint button
            // column triggers a reprint after confirmation.
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                try
                {
                    List<SalesHMaster> models = (List<SalesHMaster>)dgvPrintItems.DataSource;
                    if (string.Compare(dgvPrintItems.Columns[e.ColumnIndex].Name, "dbtPrint", true) == 0)
                    {
                        // The row index maps straight into the bound list, and any exception in
                        // this handler is swallowed.
                        SalesHMaster model = models[e.RowIndex];
                        if (model != null)
                        {
                            if (DrasaRiaMessageBox.ShowConfirmMsg("确定是否重新打印", "打印", null) == DialogResult.No)
                            {
                                return;
                            }
                            PrintItem(model.Id);
                        }
                    }
                }
                catch { }
            }
        }

        private void btnConfigure_BtnClick(object sender, EventArgs e)
        {
            // Opens the column editor for entry 7, the same id SetColumn reads, and sets TopMost
            // so it stays above this borderless form.
            using (FrmColumnDisplay frm = new FrmColumnDisplay("所有单据", 7))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.TopMost = true;
                frm.ShowDialog();
            }
        }

        #region 退款异常
        internal static void SetColumn(DataGridView dgvDetail)
        {
            try
            {
                // Hides optional dgvDetail columns based on the IsCloumnDisplay setting, made of
                // entries like "id:name,name," separated by ";". An empty setting returns before
                // anything is hidden. When no entry's id parses to 7, all twelve optional columns
                // are hidden; otherwise each recognised name keeps its column and the rest are
                // hidden. Parse errors, such as an entry without ':', are swallowed.
                string columnDisplay = SysConfig.GetInstance().SysINIData.IsCloumnDisplay;
                if (columnDisplay == "")
                {
                    return;
                }

                string mID = "";
                string[] Terminals = columnDisplay.Split(';');
                string[] sets = null;
                // Both loops stop one short of the array length, so the segment after the last ';'
                // and the name after the last ',' are never read. E.g. "7:序号,条码,;" splits into
                // "7:序号,条码," and "", and that entry yields the names 序号 and 条码.
                for (int i = 0; i < Terminals.Length - 1; i++)
                {
                    string[] IsStoreSet = Terminals[i].Split(':');
                    if (IsStoreSet[0] != "")
                    {
                        mID = IsStoreSet[0].ToString();
                        sets = IsStoreSet[1].ToString().Split(',');
                        // The scan stops at id 7, so mID and sets keep that entry; without a match
                        // they hold the last entry read.
                        if (DataParse.GetInt(mID) == 7)
                        {
                            break;
                        }
                    }
                }


                if (DataParse.GetInt(mID) == 7)
                {
                    bool bool0 = false;
                    bool bool1 = false;
                    bool bool2 = false;
                    bool bool3 = false;
                    bool bool7 = false;
                    bool bool8 = false;
                    bool bool9 = false;
                    bool bool10 = false;
                    bool bool13 = false;
                    bool bool14 = false;
                    bool bool15 = false;
                    bool bool16 = false;
                    for (int i = 0; i < sets.Length - 1; i++)
                    {
                        if (sets[i] == "序号")
                        {
                            bool0 = true;
                        }
                        else if (sets[i] == "条码")
                        {
                            bool1 = true;
                        }
                        else if (sets[i] == "已退数量")
                        {
                            bool2 = true;
                        }
                        else if (sets[i] == "可退数量")
                        {
                            bool3 = true;
                        }
                        else if (sets[i] == "原价")
                        {
                            bool7 = true;
                        }
                        else if (sets[i] == "描述")
                        {
                            bool8 = true;
                        }
                        else if (sets[i] == "批次号")
                        {
                            bool9 = true;
                        }
                        else if (sets[i] == "货号")
                        {
                            bool10 = true;
                        }
                        else if (sets[i] == "款号")
                        {
                            bool13 = true;
                        }
                        else if (sets[i] == "导购员")
                        {
                            bool14 = true;
                        }
                        else if (sets[i] == "备注")
                        {
                            bool15 = true;
                        }
                        else if (sets[i] == "退货备注")
                        {
                            bool16 = true;
                        }

                    }

                    // With the example above only the 序号 and 条码 columns stay visible, and the
                    // other ten optional columns are hidden.
                    if (!bool0)
                    {
                        dgvDetail.Columns["lineNoDataGridViewTextBoxColumn1"].Visible = false;
                    }
                    if (!bool1)
                    {
                        dgvDetail.Columns["itemCodeDataGridViewTextBoxColumn"].Visible = false;
                    }
                    if (!bool2)
                    {
                        dgvDetail.Columns["allReturnQty"].Visible = false;
                    }
                    if (!bool3)
                    {
                        dgvDetail.Columns["AllowReturnQty"].Visible = false;
                    }
                    if (!bool7)
                    {
                        dgvDetail.Columns["RetailPrice"].Visible = false;
                    }
                    if (!bool8)
                    {
                        dgvDetail.Columns["Define5"].Visible = false;
                    }
                    if (!bool9)
                    {
                        dgvDetail.Columns["returnReason"].Visible = false;
                    }
                    if (!bool10)
                    {
                        dgvDetail.Columns["SelfNum"].Visible = false;
                    }
                    if (!bool13)
                    {
                        dgvDetail.Columns["spuCode"].Visible = false;
                    }
                    if (!bool14)
                    {
                        dgvDetail.Columns["SalespersonName"].Visible = false;
                    }
                    if (!bool15)
                    {
                        dgvDetail.Columns["remarkDefine3"].Visible = false;
                    }
                    if (!bool16)
                    {
                        dgvDetail.Columns["ReturnRemark"].Visible = false;
                    }

                }
                else
                {
                    dgvDetail.Columns["lineNoDataGridViewTextBoxColumn1"].Visible = false;
                    dgvDetail.Columns["itemCodeDataGridViewTextBoxColumn"].Visible = false;
                    dgvDetail.Columns["allReturnQty"].Visible = false;
                    dgvDetail.Columns["AllowReturnQty"].Visible = false;
                    dgvDetail.Columns["RetailPrice"].Visible = false;
                    dgvDetail.Columns["Define5"].Visible = false;
                    dgvDetail.Columns["returnReason"].Visible = false;
                    dgvDetail.Columns["SelfNum"].Visible = false;
                    dgvDetail.Columns["spuCode"].Visible = false;
                    dgvDetail.Columns["SalespersonName"].Visible = false;
                    dgvDetail.Columns["remarkDefine3"].Visible = false;
                    dgvDetail.Columns["ReturnRemark"].Visible = false;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取退款异常的单据信息
        /// </summary>
        /// <param name="orderId"></param>
        private void AbnormalRefundData(string orderId)
        {
            // Reloads the abnormal-refund tab for orderId. When records exist, the first one
            // becomes lstRefundSelect and its details are shown; otherwise the detail grid and the
            // three summary labels are reset. A null result is replaced by an empty list, and
            // dgvRefundH is rebound at the end in every branch.
            lstRefundAbnormal = GetAbnormalRefundData(orderId);
            if (lstRefundAbnormal == null)
            {
                lstRefundAbnormal = new List<SalesCommonMaster>();
                dgvRefundList.DataSource = null;

                lblnumber55.Text = string.Format("件数:");
                lblCountAmt1.Text = string.Format("总金额:");
                lblPayCode1.Text = string.Format("支付方式:");
            }
            else if (lstRefundAbnormal.Count > 0)
            {
                // Line amounts of this first record are recomputed as SalesPrice × SalesQty before
                // binding, e.g. 12.5 × 2 = 25, and the same list is then passed to RefundCompute.
                lstRefundSelect = lstRefundAbnormal[0];
                //获取明细表
                if (lstRefundAbnormal[0] != null && lstRefundAbnormal[0].lstSalesDetail != null && lstRefundAbnormal[0].lstSalesDetail.Count > 0)
                {
                    //计算每行总金额
                    lstRefundAbnormal[0].lstSalesDetail.ForEach(p => { p.SalesAmt = p.SalesPrice * p.SalesQty; });
                    dgvRefundList.DataSource = lstRefundAbnormal[0].lstSalesDetail;
                    RefundCompute(lstRefundAbnormal[0].lstSalesDetail);
                }
            }
            else
            {
                dgvRefundList.DataSource = null;
                lblnumber55.Text = string.Format("件数:");
                lblCountAmt1.Text = string.Format("总金额:");
                lblPayCode1.Text = string.Format("支付方式:");
            }
            dgvRefundH.DataSource = lstRefundAbnormal;
        }

        /// <summary>
        /// 获取退款异常订单信息
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        private List<SalesCommonMaster> GetAbnormalRefundData(string orderId)
        {
            // Fetches abnormal refund orders through BLog inside FrmWaiting and converts each one
            // into a SalesCommonMaster. BusinessContent is parsed as JSON for the detail lines and
            // is also kept verbatim, while the order fields go into the reused properties noted
            // inline. A null or empty fetch yields an empty list.
            List<BusinessOrder> lstOrders = new List<BusinessOrder>();

            FrmWaiting frm = new FrmWaiting((objYun, args) =>
            {
                lstOrders = BLog.GetInstance().GetBusinessRefundOrder(orderId);
            }, 60, "正在获取退款异常单信息，请稍后...", false)
            {
                StartPosition = FormStartPosition.CenterScreen
            };

            frm.ShowDialog(this);
            frm.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);

            List<SalesCommonMaster> lstCommonsMaster = new List<SalesCommonMaster>();
            // LineNo numbers the records from 1001 in fetch order, e.g. three orders get 1001,
            // 1002 and 1003.
            int lineNo = 1001;
            if (lstOrders != null && lstOrders.Count > 0)
            {

                foreach (BusinessOrder order in lstOrders)
                {
                    SalesCommonMaster commonMater = new SalesCommonMaster();
                    JsonFile<SalesRefundCommonMaster> json = new JsonFile<SalesRefundCommonMaster>();
                    // GetInstanceByStr turns the stored JSON into the refund document, and only
                    // its lstDetail is kept as objects.
                    SalesRefundCommonMaster salesHandler = json.GetInstanceByStr(order.BusinessContent);
                    commonMater.lstSalesDetail = salesHandler.lstDetail;
                    commonMater.content = order.BusinessContent;//保存退货的整单信息
                    commonMater.LineNo = lineNo;
                    commonMater.CreatedTime = order.CreatedTime;//退式异常发生时间
                    commonMater.PayCode = order.PayCode;//支付方式
                    commonMater.PayAmt = order.OrderAmt;//退款金额
                    commonMater.tableName = order.OrderId;//退货凭证
                    commonMater.TableSalesNo = order.OrderNo;//退货单号
                    commonMater.tableId = order.PayReturnNo;//流水号
                    commonMater.Remark = order.PayChannel;//支付通道
                    commonMater.DocNo = order.PayInfo;//支付描述
                    commonMater.custCode = order.CreatedBy;//操作人
                    lineNo++;
                    lstCommonsMaster.Add(commonMater);
                }
            }
            return lstCommonsMaster;
        }

        /// <summary>
        /// 绑定退款异常数据
        /// </summary>
        /// <param name="nIndex"></param>
        private void BindRefundData(int nIndex)
        {
            // Shows the details of the record at nIndex in dgvRefundH's bound list and makes it
            // lstRefundSelect. A record with no detail lines leaves the current selection and grid
            // unchanged. Unlike the first record in AbnormalRefundData, SalesAmt is not recomputed
            // here.
            List<SalesCommonMaster> models = (List<SalesCommonMaster>)dgvRefundH.DataSource;
            if (models != null && nIndex <= models.Count)
            {
                SalesCommonMaster master = models[nIndex];
                if (master != null && master.lstSalesDetail != null && master.lstSalesDetail.Count > 0)
                {
                    lstRefundSelect = master;
                    dgvRefundList.DataSource = master.lstSalesDetail;
                    RefundCompute(master.lstSalesDetail);
                }
            }
        }
        #endregion


    }
}
