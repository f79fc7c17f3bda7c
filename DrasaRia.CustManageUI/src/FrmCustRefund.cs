/*
 * Lets a cashier refund a member's stored-value top-ups through online payment platforms, and
 * settle top-ups left in an abnormal refund state. The form shows one of two grids at a time. dgv
 * is the refundable list, filled by SearchData with filters "0" and "1". dgvRefund is the abnormal
 * list, filled by SearchDataExend with "1" and null. Each grid has its own pager, and each remote
 * call runs inside a modal FrmWaiting. A refund runs in a fixed order: custFreezeRefundAmt freezes
 * the amount on the card, Refund asks the platform to pay it back, then updateRechargeStatus
 * records "2" (with local saving) or "0". From the abnormal list, RefundQuery and the
 * lastRefundQueryAnswered flag decide whether a row is completed as "2" or unfrozen as "3".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TData;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DrasaRia.TLog;
using System.Linq;

namespace DrasaRia.CustManageUI
{
    public partial class FrmCustRefund : BaseForm
    {

        /// <summary>
        /// Member being handled; it starts as the constructor argument and is replaced by quereyVip
        /// with the first member record from the remote lookup whenever SearchData(true) runs.
        /// </summary>
        public CustMaster GetCust { get; set; }
        /// <summary>
        /// Card code used as the filter for every remote list query and in the local refund remark;
        /// set in the constructor from the argument.
        /// </summary>
        public string custCode = null;
        private CommonCust comCust = new CommonCust();
        /// <summary>
        /// Pay codes for which dgv_CellClick allows a refund; the constructor fills it with three
        /// codes in head-office mode, otherwise with ten.
        /// </summary>
        private string[] RefundPayCode { get; set; }
        //最近一次退款查询是否得到平台应答
        private bool lastRefundQueryAnswered = false;
        //会员卡充值是否上传总店
        public bool isOpenCustReisCustRecharge = false;

        #region 构造函数
        /// <summary>
        /// custMaster must not be null, because its custCode is read at once; the list itself is
        /// loaded later, in the Shown handler.
        /// </summary>
        public FrmCustRefund(CustMaster custMaster)
        {
            InitializeComponent();

            // The flag is read once and cached; the store-id choices, the refund request flag and
            // the whitelist below all use this copy, so a later change to the shared setting does
            // not reach an open form.
            isOpenCustReisCustRecharge = API.APICommonData.GetInstance().isCustRechargeIsPBank;

            // The new CustMaster is overwritten two lines later by the argument, so GetCust ends
            // up referring to the caller's object.
            GetCust = new CustMaster();
            this.custCode = custMaster.custCode;
            this.GetCust = custMaster;
            // Starts on the refund view: tabPage2 is detached from tabC and btnRefund is
            // highlighted, before any data is loaded.
            this.ShownCoupon("REFUND");
            // The title bar gets the same colour that ShownCoupon gives the selected button.
            this.pnlTltie.BackColor = GetColor();

            // One shared style object is assigned to every header cell of dgv; a header cell's own
            // style overrides the grid's header default, so the Navy header text set in the
            // designer turns black.
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.ForeColor = Color.Black;
            foreach (DataGridViewColumn dgvcol in dgv.Columns)
            {
                dgvcol.HeaderCell.Style = headerStyle;
            }

            dgv.EnableHeadersVisualStyles = false;
            // These colours replace the designer's row settings, including the LightCyan
            // alternating colour.
            dgv.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            //设置单双行颜色
            dgv.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");

            // The notice text is rewritten in each branch together with the whitelist, so the
            // displayed list of supported pay ways depends on the same flag.
            if (isOpenCustReisCustRecharge)
            {
                RefundPayCode = new string[] { SysConfig.YSPayCode, SysConfig.SBPayCode, SysConfig.ABFPayCode };

                label1.Text = "注意:会员退款只支持当日充值订单(开启充值至总店只支持银盛,\r\n爱宝Pay,扫呗)";
            }
            else
            {
                // The ten local-mode codes include the three head-office codes, so local mode
                // allows a strict superset of pay ways.
                RefundPayCode = new string[] { SysConfig.FYPayCode, SysConfig.LFTPayCode, SysConfig.LSPayCode, SysConfig.HLMPayCode,
                    SysConfig.WFTZFPayCode,SysConfig.SQBPayCode,SysConfig.YSPayCode,SysConfig.SBPayCode,SysConfig.ABFPayCode,SysConfig.WFTPayCode };

                label1.Text = "注意:会员退款只支持当日充值订单(支持收钱吧,皖付通,汇来米,乐刷\r\n,联富通,富友,银盛,爱宝Pay,扫呗,威富通)";
            }
        }
        #endregion

        #region 退款列表
        /// <summary>
        /// 退款列表
        /// </summary>
        /// <param name="isQuery"></param>
        private void SearchData(bool isQuery)
        {
            // The page size is forced to 15 on every call, overriding the designer's 20, before it
            // is sent to the server and used for row numbering.
            this.pagerControl1.PageSize = 15;

            int total = 0;

            // The grid is cleared before the query, so a failure or an empty result leaves it
            // empty instead of showing the previous page.
            this.dgv.DataSource = null;
            this.dgv.Refresh();

            ResultModel<ResultComData> result = null;

            // Example: in head-office mode with ParentId "P1" and Id "S1", "P1" is sent; if
            // ParentId is null or the mode is off, "S1" is sent. An empty ParentId is sent
            // unchanged here, while quereyVip falls back to Id for an empty ParentId.
            string storeid = isOpenCustReisCustRecharge && SysConfig.GetInstance().G_StoreInfo.ParentId != null
                ? SysConfig.GetInstance().G_StoreInfo.ParentId : SysConfig.GetInstance().G_StoreInfo.Id;

            #region 远程获取充值记录
            // The lambda runs while ShowDialog blocks, and result is assigned inside it and read
            // after the dialog closes. The "0" and "1" arguments are what separate this list from
            // SearchDataExend's "1" and null.
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                result = CustomerBLL.GetInstance().GetCustRechargeHistoryExend(this.pagerControl1.PageSize, this.pagerControl1.PageIndex,
                storeid, null, null, this.custCode, "0", "1");
                // With isQuery true, as after a refund, the member record is also refetched into
                // GetCust inside the same waiting dialog.
                if (isQuery)
                {
                    quereyVip();
                }
            }, 100, "正在查询充值信息,请稍后...", false, true);

            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);

            #region 获取等待进程提示信息
            // When FrmWaiting reports a message, it is shown and the method stops; the grid and
            // pager stay as they were cleared above.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);

                frmWaiting.Dispose();
                frmWaiting = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }

            frmWaiting.Dispose();
            frmWaiting = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(50);
            #endregion

            // A failed call shows a fixed message; the server's error text is not shown to the
            // cashier.
            if (!result.IsSuccess)
            {

                DrasaRiaMessageBox.ShowMsg("查询充值记录失败", "提示");
                return;
            }

            // Only a response with code "0" can fill the grid; any other code leaves it empty
            // without a message.
            if (result != null && result.IsSuccess && result.Data != null && result.Data.code.Equals("0"))
            {
                total = result.Data.total;
                // total is the server's full record count, not this page's row count, and it is
                // what the pager receives.
                if (total > 0)
                {
                    try
                    {
                        List<CustRechargeLedgerMaster> lstList = null;
                        JsonFile<List<CustRechargeLedgerMaster>> jsonFile = new JsonFile<List<CustRechargeLedgerMaster>>();

                        int seq = 1;

                        if (pagerControl1.PageIndex > 1)
                        {//换页

                            // Row numbers continue across pages: with 15 rows per page, page 3
                            // starts at (3-1)*15+1 = 31, so its rows are numbered 31 to 45.
                            seq = ((pagerControl1.PageIndex - 1) * pagerControl1.PageSize) + 1;
                        }

                        // records is a JSON string turned into ledger rows. dgv_CellClick later
                        // casts DataSource back to this List to find the clicked row, so the
                        // binding must stay a List of CustRechargeLedgerMaster.
                        lstList = jsonFile.GetInstanceByStr(result.Data.records);
                        lstList.ForEach(p => p.LineNo = seq++);
                        // The row height is set before rebinding so the new rows get 38 pixels
                        // instead of the designer's 35.
                        this.dgv.RowTemplate.Height = 38;
                        this.dgv.DataSource = null;
                        this.dgv.Refresh();
                        this.dgv.DataSource = lstList;
                        // The pager is redrawn only when total is above zero, so an empty result
                        // leaves the pager as it was.
                        this.pagerControl1.DrawControl(total);
                    }
                    catch
                    {
                        // Parse or bind errors are swallowed; only the server's msg text is
                        // logged, not the exception.
                        DrasaRia.TLog.Log.SaveLogByError(result.Data.msg);
                    }
                }

            }

            #endregion
        }

        #region 退款异常
        /// <summary>
        /// 退款异常列表
        /// </summary>
        private void SearchDataExend()
        {
            // Same flow as SearchData for the abnormal list: page size override, store-id rule and
            // row numbering. It uses pagerControl2, dgvRefund and filters "1" and null, and it
            // never refetches the member.
            this.pagerControl2.PageSize = 15;

            int total = 0;

            this.dgvRefund.DataSource = null;
            this.dgvRefund.Refresh();

            ResultModel<ResultComData> result = null;

            string storeid = isOpenCustReisCustRecharge && SysConfig.GetInstance().G_StoreInfo.ParentId != null 
                ? SysConfig.GetInstance().G_StoreInfo.ParentId : SysConfig.GetInstance().G_StoreInfo.Id;

            #region 远程获取充值记录
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                result = CustomerBLL.GetInstance().GetCustRechargeHistoryExend(this.pagerControl2.PageSize, this.pagerControl2.PageIndex,
                storeid, null, null, this.custCode, "1", null);
            }, 100, "正在查询充值退款异常单信息,请稍后...", false, true);

            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);

            #region 获取等待进程提示信息
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);

                frmWaiting.Dispose();
                frmWaiting = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
                return;
            }

            frmWaiting.Dispose();
            frmWaiting = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(50);
            #endregion

            if (!result.IsSuccess)
            {

                DrasaRiaMessageBox.ShowMsg("查询充值退款异常单信息失败", "提示");
                return;
            }

            // As in SearchData, only code "0" with a positive total fills dgvRefund;
            // dgvRefund_CellClick depends on DataSource being this List.
            if (result != null && result.IsSuccess && result.Data != null && result.Data.code.Equals("0"))
            {
                total = result.Data.total;
                if (total > 0)
                {
                    try
                    {
                        List<CustRechargeLedgerMaster> lstList = null;
                        JsonFile<List<CustRechargeLedgerMaster>> jsonFile = new JsonFile<List<CustRechargeLedgerMaster>>();

                        int seq = 1;

                        if (pagerControl2.PageIndex > 1)
                        {//换页

                            // Example: page 2 with 15 rows per page starts numbering at 16.
                            seq = ((pagerControl2.PageIndex - 1) * pagerControl2.PageSize) + 1;
                        }

                        lstList = jsonFile.GetInstanceByStr(result.Data.records);
                        lstList.ForEach(p => p.LineNo = seq++);
                        this.dgvRefund.RowTemplate.Height = 38;
                        this.dgvRefund.DataSource = null;
                        this.dgvRefund.Refresh();
                        // dgvRefund has AutoGenerateColumns off, and the designer bound it to a
                        // BindingSource. Assigning the List replaces that source, and the fixed
                        // columns bind by DataPropertyName.
                        this.dgvRefund.DataSource = lstList;
                        this.pagerControl2.DrawControl(total);

                    }
                    catch
                    {
                        DrasaRia.TLog.Log.SaveLogByError(result.Data.msg);
                    }
                }

            }

            #endregion
        }
        #endregion
        #endregion

        #region 退款

        /// <summary>
        /// 退款
        /// </summary>
        /// <param name="custRechargeLedger"></param>
        public void CustRefund(CustRechargeLedgerMaster custRechargeLedger)
        {
            //退款所需UUid
            string refundRechargeledgerId = "R" + DateTime.Now.ToString("yyyyMMddHHmmssfff");


            // The refund id built above is "R" followed by a 17-digit yyyyMMddHHmmssfff timestamp.
            // The same id keys the freeze, becomes the platform's refund order id, and goes into
            // the status payload. The platform is only called if the freeze succeeds.
            if (this.custFreezeRefundAmt(custRechargeLedger.custId, custRechargeLedger.id, refundRechargeledgerId))
            {
                // strRefundTime receives the request time that Refund stamps on the request, not a
                // time reported back by the platform.
                string strRefundTime = string.Empty;
                //第三方支付平台的退款逻辑
                if (this.Refund(custRechargeLedger.payCode, custRechargeLedger.rechargeAmt.ToString(),
                    custRechargeLedger.transactionId, custRechargeLedger.payChannel, refundRechargeledgerId,

                custRechargeLedger.payName, custRechargeLedger.rechargeDate, out strRefundTime))
                {

                    // This JSON, with transactionId, refundOrderID and refundTime, becomes define2
                    // in the status update and is forwarded to the server call.
                    JObject msgJsonObject = new JObject();
                    msgJsonObject.Add("transactionId", custRechargeLedger.transactionId);
                    msgJsonObject.Add("refundOrderID", refundRechargeledgerId);
                    msgJsonObject.Add("refundTime", strRefundTime);

                    // Both outcomes reload the list with isQuery true, which also refetches the
                    // member. On a failed status update, updateRechargeStatus has already shown
                    // its own error, so only the reload happens here.
                    if (this.updateRechargeStatus(custRechargeLedger.custId, custRechargeLedger.id, "2", custRechargeLedger.payCode, msgJsonObject.ToString()))
                    {
                        DrasaRiaMessageBox.ShowMsg("退款成功", "提示");

                        this.SearchData(true);
                    }
                    else {
                        this.SearchData(true);
                    }
                }

                else
                {//退款失败
                    //异常状态0  成功状态2
                    this.updateRechargeStatus(custRechargeLedger.custId, custRechargeLedger.id, "0",
                    string.Empty, string.Empty);

                }

            }
        }

        /// <summary>
        /// 退款申请
        /// </summary>
        public bool Refund(string strPayCode, string refundAmt, string ThirdOrderID, string payChannel, string RefundOrderID,
            string payName, string Define3, out string strRefundTime)
        {
            // Builds one refund request for the whole top-up: refundAmt is used as both RefundAmt
            // and OrderAmt. Returns true only when return_code and result_code both equal
            // "SUCCESS", ignoring case.
            RefundApplyMaster apply = new RefundApplyMaster();
            apply.RefundAmt = refundAmt;
            apply.PayWay = strPayCode;
            apply.ThirdOrderID = ThirdOrderID;
            apply.RefundOrderID = RefundOrderID;
            apply.OrderAmt = refundAmt;
            apply.Define2 = payChannel;
            apply.DeviceNo = this.POSId;

            // Only the day part of the recharge date reaches the platform, as yyyyMMdd. A string
            // Convert.ToDateTime cannot parse throws FormatException before any request is sent.
            apply.Define3 = Convert.ToDateTime(Define3).ToString("yyyyMMdd");
            // The refund order id is sent twice, as RefundOrderID and as Define4.
            apply.Define4 = RefundOrderID;

            apply.StoreId = this.StoreId;
            apply.isCustRechargeIsPBank = isOpenCustReisCustRecharge;
            apply.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            apply.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            apply.LogIn = SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim();

            // The same yyyyMMddHHmmss timestamp is stored on the request and returned to the
            // caller through strRefundTime.
            strRefundTime = apply.RefundTime = DateTime.Now.ToString("yyyyMMddHHmmss");

            CommPayBLL bll = new CommPayBLL();
            // The placeholder is replaced by whatever CommRefund returns, so the null checks below
            // only matter if CommRefund returns null.
            ReturnRefundMaster returnRefund = new ReturnRefundMaster();
            #region 远程退款
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                returnRefund = bll.CommRefund(apply);

            }, 380, "正在申请退款,请稍等...", false, true);

            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);

            #region 获取等待进程提示信息
            // When FrmWaiting reports a message, false is returned without logging, and CustRefund
            // then records status "0" for the ledger.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                return false;
            }
            #endregion
            #endregion

            if (returnRefund != null && string.Compare(returnRefund.return_code, "SUCCESS", true) == 0 && string.Compare(returnRefund.result_code, "SUCCESS", true) == 0)
            {

                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]会员充值申请退款成功,退款金额:[{1}],订单号:{2},退款请求订单号:{3},退款操作人:{4}",
                   payName, refundAmt.ToString(), ThirdOrderID, RefundOrderID, this.StaffName));

                return true;
            }

            // The code and message come from return_code and return_msg only when return_code is
            // not SUCCESS. result_code and err_code_des are taken whenever a response exists.
            // Example: return_code SUCCESS with result_code FAIL leaves errcode and errmsg empty
            // and fills the other two.
            string errcode = returnRefund != null && string.Compare(returnRefund.return_code, "SUCCESS", true) != 0
                ? returnRefund.return_code : string.Empty;

            string errmsg = returnRefund != null && string.Compare(returnRefund.return_code, "SUCCESS", true) != 0
                ? returnRefund.return_msg : string.Empty;

            string reresult_code = returnRefund != null
                ? returnRefund.result_code : string.Empty;

            string reerr_code_des = returnRefund != null
                ? returnRefund.err_code_des : string.Empty;

            // The failure is shown to the cashier and also written to the online-pay log, which
            // adds both order ids and the operator.
            DrasaRiaMessageBox.ShowMsg(string.Format("[{0}]会员充值申请退款失败,退款金额:[{1}],错误码:[{2},{3}],错误描述;[{4},{5}]",
                   payName, refundAmt.ToString(), errcode, reresult_code, errmsg, reerr_code_des));

            TLog.Log.SaveLogOnlinePay(string.Format("[{0}]会员充值申请退款失败,退款金额:[{1}],订单号:{2},退款订单号:{3},退款操作人:{4},错误码:[{5},{6}],错误描述;[{7},{8}]",
             payName, refundAmt.ToString(), ThirdOrderID, RefundOrderID,
             this.StaffName, errcode, reresult_code,
             errmsg, reerr_code_des));

            return false;
        }

        /// <summary>
        /// 退款查询申请
        /// </summary>
        /// <param name="strPayCode"></param>
        /// <param name="ThirdOrderID"></param>
        /// <param name="payChannel"></param>
        /// <param name="RefundOrderID"></param>
        /// <param name="payName"></param>
        /// <returns></returns>
        public bool RefundQuery(string strPayCode, string ThirdOrderID, string payChannel, string RefundOrderID, string payName)
        {
            // Builds the same kind of request as Refund but without amounts, refund time or
            // recharge date, and asks for the state of refund RefundOrderID. Unlike Refund, it
            // shows no message on a platform failure and only logs it; callers choose what to tell
            // the cashier.
            RefundApplyMaster apply = new RefundApplyMaster();
            apply.PayWay = strPayCode;
            apply.ThirdOrderID = ThirdOrderID;
            apply.RefundOrderID = RefundOrderID;
            apply.Define2 = payChannel;
            apply.DeviceNo = this.POSId;

            apply.Define4 = RefundOrderID;

            apply.StoreId = this.StoreId;
            apply.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
            apply.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            apply.LogIn = SysConfig.GetInstance().G_LoginStaff.StaffCode.Trim();
            apply.isCustRechargeIsPBank = isOpenCustReisCustRecharge;
            // The flag is reset before the call, so the early return on a FrmWaiting message
            // leaves it false, and dgvRefund_CellClick then refuses to unfreeze.
            lastRefundQueryAnswered = false;
            CommPayBLL bll = new CommPayBLL();
            ReturnRefundMaster returnRefund = new ReturnRefundMaster();

            #region 远程退款查询

            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                returnRefund = bll.CommRefundQuery(apply);
            }, 180, "正在查询退款信息,请稍等...", false, true);

            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);

            #region 获取等待进程提示信息
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);
                return false;
            }
            #endregion
            #endregion

            // An empty return_code means the provider gave no reply. A pay way without a refund
            // query leaves it null, and unfreezing stays open for it.
            lastRefundQueryAnswered = returnRefund != null && returnRefund.return_code != string.Empty;

            // Uses the same success test as Refund: both codes must be SUCCESS, ignoring case.
            if (returnRefund != null && string.Compare(returnRefund.return_code, "SUCCESS", true) == 0 && string.Compare(returnRefund.result_code, "SUCCESS", true) == 0)
            {

                TLog.Log.SaveLogOnlinePay(string.Format("[{0}]会员充值查询退款订单成功,订单号:{1},退款请求订单号:{2},退款操作人:{3}",
                   payName, ThirdOrderID, RefundOrderID, this.StaffName));

                return true;
            }

            string errcode = returnRefund != null && string.Compare(returnRefund.return_code, "SUCCESS", true) != 0
                ? returnRefund.return_code : string.Empty;

            string errmsg = returnRefund != null && string.Compare(returnRefund.return_code, "SUCCESS", true) != 0
                ? returnRefund.return_msg : string.Empty;

            string reresult_code = returnRefund != null
                ? returnRefund.result_code : string.Empty;

            string reerr_code_des = returnRefund != null
                ? returnRefund.err_code_des : string.Empty;

            // The failure is only logged here.
            TLog.Log.SaveLogOnlinePay(string.Format("[{0}]会员充值查询退款订单失败,订单号:{1},退款订单号:{2},退款操作人:{3},错误码:[{4},{5}],错误描述;[{6},{7}]",
             payName, ThirdOrderID, RefundOrderID,
             this.StaffName, errcode, reresult_code,
             errmsg, reerr_code_des));
            return false;
        }
        #endregion

        /// <summary>
        /// 卡内金额冻结
        /// </summary>
        /// <param name="custId"></param>
        /// <param name="custrechargeledgerId"></param>
        /// <param name="refundRechargeledgerId"></param>
        /// <returns></returns>
        public bool custFreezeRefundAmt(string custId, string custrechargeledgerId, string refundRechargeledgerId)
        {

            // Asks the server to freeze the top-up's amount on the card, keyed by the ledger id
            // and the new refund id. Returns true only when Data.code is "0"; result.IsSuccess is
            // not checked.
            string storeid = isOpenCustReisCustRecharge && SysConfig.GetInstance().G_StoreInfo.ParentId != null
                ? SysConfig.GetInstance().G_StoreInfo.ParentId : SysConfig.GetInstance().G_StoreInfo.Id;

            ResultModel<CustReturnData> result = null;

            #region 远程发起退款
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                result = CustomerBLL.GetInstance().CustfreezeCustAmt(custId,
                storeid,
                custrechargeledgerId, refundRechargeledgerId);

            }, 100, "正在退款,请稍后...", false, true);

            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);

            #region 获取等待进程提示信息
            // On a FrmWaiting message this returns false, so CustRefund stops before any
            // payment-platform call.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);

                frmWaiting.Dispose();
                frmWaiting = null;

                return false;
            }

            frmWaiting.Dispose();
            frmWaiting = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(50);
            #endregion
            #endregion

            if (result != null && result.Data != null && result.Data.code == "0")
            {
                return true;
            }

            // The reason shown is result.ErrorMessage, or empty when there is no result.
            string ErrorMessage = result != null ? result.ErrorMessage : string.Empty;
            DrasaRiaMessageBox.ShowMsg(string.Format("申请退款失败,失败原因:{0}", ErrorMessage));
            return false;

        }
        /// <summary>
        /// 修改状态
        /// </summary>
        /// <param name="custId"></param>
        /// <param name="custrechargeledgerId"></param>
        /// <returns></returns>
        public bool updateRechargeStatus(string custId, string custrechargeledgerId, string strStatus, string PayCode,string define2)
        {
            // Sends a new status for one ledger row. This form uses "2" after a confirmed refund,
            // "0" after a failed refund and "3" to unfreeze. The extra id is the ledger id with an
            // "S" prefix, so ledger "L100" gives "SL100".
            ResultModel<CustReturnData> result = null;
            string storeid = isOpenCustReisCustRecharge && SysConfig.GetInstance().G_StoreInfo.ParentId != null
                ? SysConfig.GetInstance().G_StoreInfo.ParentId : SysConfig.GetInstance().G_StoreInfo.Id;

            #region 远程发起退款
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                result = CustomerBLL.GetInstance().updateRechargeStatus(strStatus,
                custId,
                storeid,
                custrechargeledgerId,
                "S" + custrechargeledgerId, this.POSId,define2);

            }, 100, "正在退款,请稍后...", false, true);

            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);

            #region 获取等待进程提示信息
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                DrasaRiaMessageBox.ShowMsg(frmWaiting.Message);

                frmWaiting.Dispose();
                frmWaiting = null;

                return false;
            }

            frmWaiting.Dispose();
            frmWaiting = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(50);
            #endregion
            #endregion

            // Success means Data.code "0". Only status "2" triggers local saving, using the ledger
            // row the server returns in Data.data and the PayCode passed in; the "0" and "3" calls
            // pass an empty PayCode and write nothing locally.
            if (result != null && result.Data != null && result.Data.code == "0")
            {
                if (strStatus == "2")
                {//退款成功
                    // Failures inside refundSaveLocal do not change the return value; true is
                    // returned once the server has accepted the status.
                    this.refundSaveLocal(result.Data.data, PayCode);
                }

                return true;
            }


            string ErrorMessage = result != null ? result.ErrorMessage : string.Empty;
            DrasaRiaMessageBox.ShowMsg(string.Format("申请退款失败,失败原因:{0}", ErrorMessage));
            return false;

        }
        //退款成功以后数据写入本地数据库和交班明细
        public void refundSaveLocal(string strData, string PayCode)
        {
            // Writes the server's refund ledger row to the local database. When handovers are
            // required and top-ups stay local, it also adds a handover detail row. strLog only
            // collects the outcome text for the business log.
            string strLog = string.Empty;
            CustRechargeLedgerMaster paras = new CustRechargeLedgerMaster();
            paras.handoverId = SysConfig.GetInstance().HandoverHId;

            JsonFile<CustRechargeLedgerMaster> jsonFile = new JsonFile<CustRechargeLedgerMaster>();
            // If the JSON yields null, nothing is written and no message is shown.
            CustRechargeLedgerMaster custRechargeLedger = jsonFile.GetInstanceByStr(strData);
            if (custRechargeLedger != null)
            {

                // Example: card C1, pay name X, rechargeAmt 100 and freeAmt 10 give
                // "会员卡号:C1X退款100退赠金10". The remark is built before rechargeAmt is replaced on the
                // next line.
                custRechargeLedger.remark = "会员卡号:" + this.custCode + custRechargeLedger.payName + "退款" + custRechargeLedger.rechargeAmt + "退赠金" + custRechargeLedger.freeAmt;
                custRechargeLedger.isUpload = 1;
                // The stored row carries orgCzAmt as rechargeAmt, or 0 when orgCzAmt has no value,
                // while the remark keeps the server's rechargeAmt.
                custRechargeLedger.rechargeAmt = custRechargeLedger.orgCzAmt.HasValue ? Convert.ToDecimal( custRechargeLedger.orgCzAmt) : 0;
                // If the local insert fails, the cashier is told the refund itself succeeded, and
                // the handover step is skipped.
                if (!CustRechargeLedgerBLL.GetInstance().CustNewRecharge(CustRechargeLedgerBLL.GetInstance().AddCommand(custRechargeLedger)))
                {
                    strLog += " 写入本地流水失败";
                    Log.SaveLogByBusiness(strLog);
                    DrasaRiaMessageBox.ShowMsg("退款成功，写入本地流水失败！");
                    return;
                }

                // This reads the shared head-office flag again instead of the form's cached copy;
                // in head-office mode no handover detail is written.
                if (DrasaRia.Common.CommonParam.GetInstance().NeedHandover && !API.APICommonData.GetInstance().isCustRechargeIsPBank)
                {//更新交班明细表

                    List<DBSQLCommand> cmds = new List<DBSQLCommand>();
                    // payCode is overwritten with the caller's PayCode before GetHandoverDetail
                    // copies it into the detail.
                    custRechargeLedger.payCode = PayCode;//退款支付方式
                    SysManage.Entity.HandoverDetailMater handoverDetailMaster = GetHandoverDetail(custRechargeLedger);

                    cmds.Add(HandoverDetailBLL.GetInstance().Add(handoverDetailMaster));

                    // The handover insert runs as a one-command transaction; its outcome is only
                    // logged, not shown.
                    bool saved = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmds);

                    Log.SaveLogByBusiness(string.Format("会员充值在线退款单:{0},写入交班明细{1}", handoverDetailMaster.DocNo, saved));
                }


                strLog += "成功";
                Log.SaveLogByBusiness(strLog);
            }
        }


        /// <summary>
        /// 获取交班明细
        /// </summary>
        /// <param name="custRechargeLedger"></param>
        /// <returns></returns>
        private HandoverDetailMater GetHandoverDetail(CustRechargeLedgerMaster custRechargeLedger)
        {
            // Maps the refund ledger row to a handover detail with TAType "A", a new id and the
            // current time. PayAmt and DocAmt both take orgCzAmt, or 0 when it is null. A null
            // input returns null.
            if (custRechargeLedger != null)
            {
                return new HandoverDetailMater()
                {
                    Id = DrasaRia.Common.Utils.GuidToStringID(),
                    DocNo = custRechargeLedger.rechargeNo,
                    DocType = custRechargeLedger.rechargeType,
                    TAType = "A",
                    DocId = custRechargeLedger.id,
                    PayDate = custRechargeLedger.rechargeDate,
                    PayAmt = custRechargeLedger.orgCzAmt.GetValueOrDefault(),
                    PayCode = custRechargeLedger.payCode,
                    PayName = custRechargeLedger.payName,
                    PayTime = custRechargeLedger.createdTime,
                    DocAmt = custRechargeLedger.orgCzAmt.GetValueOrDefault(),
                    HandoverCode = DrasaRia.Common.CommonParam.GetInstance().HandoverCode,
                    HandoverId = SysConfig.GetInstance().HandoverHId,
                    POSId = this.POSId,
                    StoreId = this.StoreId,
                    StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName,
                    CreatedBy = this.StaffId,
                    CreatedTime = SysConfig.CurrentDateTimeString
                };
            }
            return null;
        }


        /// <summary>
        /// 显示内容
        /// </summary>
        /// <param name="strcouponType"></param>
        public void ShownCoupon(string strcouponType)
        {
            // Only the exact string "REFUND" selects the refund view; any other value, including
            // the null btnAbnormal passes, selects the abnormal view. Pages are switched by
            // attaching or detaching them through Parent, and the designer's one-pixel ItemSize
            // keeps the tab strip almost invisible.
            if (strcouponType == "REFUND")
            {
                this.btnRefund.FillColor = GetColor();
                this.btnRefund.BtnForeColor = Color.White;
                this.btnAbnormal.FillColor = System.Drawing.Color.White;
                this.btnAbnormal.BtnForeColor = System.Drawing.Color.Black;
                this.tabPage1.Parent = tabC;
                this.tabPage2.Parent = null;
            }
            else
            {
                this.btnAbnormal.FillColor = GetColor();
                this.btnAbnormal.BtnForeColor = System.Drawing.Color.White;
                this.btnRefund.FillColor = System.Drawing.Color.White;
                this.btnRefund.BtnForeColor = System.Drawing.Color.Black;
                this.tabPage1.Parent = null;
                this.tabPage2.Parent = this.tabC;

            }
        }


        #region 查询会员卡是否在POS机绑定过

        /// <summary>
        /// 查询会员卡是否在POS机绑定过
        /// </summary>
        public void quereyVip()
        {

            // Runs on the FrmWaiting worker when SearchData(true) calls it. Unlike the other
            // store-id choices, it uses the parent id whenever ParentId is non-empty, whatever the
            // head-office flag says.
            string parentId = SysConfig.GetInstance().G_StoreInfo.ParentId;
            string id = SysConfig.GetInstance().G_StoreInfo.Id;

            string storeId = parentId != null && !string.IsNullOrEmpty(parentId) ? parentId : id;

            ResultModel<ResultComData> result = CustomerBLL.GetInstance().GetPosCustfeeList(
                this.custCode, 
                "2", 
                "1", 
                "false", "0", storeId
                , SysConfig.GetInstance().SearchIsWhole, "", "", "");
          
            // GetCust is replaced only when the call succeeds with code "0" and an empty msg; it
            // takes the first record of the returned list.
            if (result != null && result.IsSuccess && result.Data != null && result.Data.code.Equals("0")
                && string.IsNullOrEmpty(result.Data.msg))
            {
                string records = result.Data.records;
                JsonFile<List<CustMaster>> jsonFile = new JsonFile<List<CustMaster>>();
                this.GetCust = jsonFile.GetInstanceByStr(result.Data.records)[0];
            }
        }

        #endregion

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        /// <param name="e"></param>
        private void picClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Page handlers are attached here rather than in the constructor; a form raises Shown
        /// once, so they are attached once.
        /// </summary>
        private void FrmCustRefund_Shown(object sender, EventArgs e)
        {
            this.SearchData(false);
            this.pagerControl1.OnPageChanged += new EventHandler(pagerControl1_OnPageChanged);
            this.pagerControl2.OnPageChanged += new EventHandler(pagerControl2_OnPageChanged);
        }

        /// <summary>
        /// A page change reloads dgv for the pager's new PageIndex without refetching the member.
        /// </summary>
        private void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            this.SearchData(false);
        }


        private void pagerControl2_OnPageChanged(object sender, EventArgs e)
        {
            this.SearchDataExend();
        }
        /// <summary>
        /// Reacts only to clicks in the refund button column; header clicks (row -1) and row-header
        /// clicks (column -1) are ignored. The row is looked up by index in the bound List.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                try
                {
                    // Any exception in the refund flow started from here is swallowed by the empty
                    // catch below, without a message.
                    List<CustRechargeLedgerMaster> lstList = (List<CustRechargeLedgerMaster>)dgv.DataSource;
                    if (string.Compare(dgv.Columns[e.ColumnIndex].Name, "dgvBtnRefund", true) == 0)
                    {
                        //退款操作
                        CustRechargeLedgerMaster custRechargeLedger = lstList[e.RowIndex];
                        if (custRechargeLedger != null)
                        {
                            // A row whose pay code is not in the constructor's whitelist gets a
                            // message instead of a refund.
                            if (RefundPayCode.Contains(custRechargeLedger.payCode))
                            {
                                // Any answer other than No goes on with the refund.
                                if(DrasaRiaMessageBox.ShowConfirmMsg("确定是否退款", "退款")==DialogResult.No)
                                {
                                    return;
                                }
                                this.CustRefund(custRechargeLedger);

                            }
                            else
                            {
                                DrasaRiaMessageBox.ShowMsg("会员充值不支持该支付方式退款", "提示");
                            }

                        }
                    }
                }
                catch { }

            }
        }

        #region 退款
        /// <summary>
        /// Shows the refund view and reloads the current pager page of dgv.
        /// </summary>
        private void btnRefund_BtnClick(object sender, EventArgs e)
        {
            this.ShownCoupon("REFUND");
            SearchData(false);
        }

        #endregion

        #region 退款异常
        /// <summary>
        /// dgvRefund gets the same header and row colours as dgv, but they are applied on each
        /// click here, not in the constructor.
        /// </summary>
        private void btnAbnormal_BtnClick(object sender, EventArgs e)
        {

            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            headerStyle.ForeColor = Color.Black;
            foreach (DataGridViewColumn dgvcol in dgvRefund.Columns)
            {
                dgvcol.HeaderCell.Style = headerStyle;
            }

            dgvRefund.EnableHeadersVisualStyles = false;
            dgvRefund.RowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#fffcf5");
            //设置单双行颜色
            dgvRefund.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#f1efeb");

            // null selects the abnormal view in ShownCoupon.
            this.ShownCoupon(null);
            SearchDataExend();
        }
        #endregion

        #region 异常
        /// <summary>
        /// Handles the two button columns of the abnormal list. Unfreeze runs RefundQuery first and
        /// sends status "3" only after confirmation, and only when the platform answered that the
        /// refund is not done. Query marks the row "2" when RefundQuery succeeds. Exceptions are
        /// swallowed by the empty catch.
        /// </summary>
        private void dgvRefund_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != -1 && e.RowIndex != -1)
            {
                try
                {
                    List<CustRechargeLedgerMaster> lstList = (List<CustRechargeLedgerMaster>)dgvRefund.DataSource;
                    if (string.Compare(dgvRefund.Columns[e.ColumnIndex].Name, "dgvBtnAdd", true) == 0)
                    {
                        //解冻操作
                        CustRechargeLedgerMaster custRechargeLedger = lstList[e.RowIndex];
                        if (custRechargeLedger != null)
                        {

                            // A refund the platform confirms is not unfrozen; the cashier is sent
                            // to the query button, which completes the row as "2".
                            if (this.RefundQuery(custRechargeLedger.payCode,
                                custRechargeLedger.transactionId, custRechargeLedger.payChannel, custRechargeLedger.refundTransNo, custRechargeLedger.payName))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("该订单已退款,不允许解冻,请点击查询完成订单"));
                                return;
                            }

                            // Reached only when RefundQuery returned false. It separates "the
                            // platform answered but no refund" (unfreeze allowed) from no answer
                            // or a FrmWaiting failure (refused).
                            if (!this.lastRefundQueryAnswered)
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("查询退款状态失败,暂不允许解冻,请稍后重试"));
                                return;
                            }

                            if(DrasaRiaMessageBox.ShowConfirmMsg("确定是否解冻(注意:解冻成功以后冻结金额将退回储值卡)","确定")==DialogResult.No)
                            {
                                return;
                            }
                            // PayCode and define2 are empty, and status "3" writes nothing
                            // locally.
                            if (this.updateRechargeStatus(custRechargeLedger.custId, custRechargeLedger.id, "3",
                                string.Empty, string.Empty))
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("解冻成功"));
                                SearchDataExend();
                            }

                            else
                            {
                                DrasaRiaMessageBox.ShowMsg(string.Format("解冻失败"));
                            }

                        }
                    }

                    // Checked separately from the unfreeze branch; a column name can match only
                    // one of the two.
                    if (string.Compare(dgvRefund.Columns[e.ColumnIndex].Name, "dgvBtnQuery", true) == 0)
                    {
                        //查询操作
                        CustRechargeLedgerMaster custRechargeLedger = lstList[e.RowIndex];
                        if (custRechargeLedger != null)
                        {

                            // The abnormal row's refundTransNo is the refund order id that is
                            // queried.
                            if (this.RefundQuery(custRechargeLedger.payCode,
                                custRechargeLedger.transactionId,custRechargeLedger.payChannel,custRechargeLedger.refundTransNo, custRechargeLedger.payName))
                            {//退款成功
                                // The row's own payCode is passed, so the local ledger and
                                // handover writes in updateRechargeStatus use it; define2 is empty
                                // here, unlike the JSON payload in CustRefund.
                                if (this.updateRechargeStatus(custRechargeLedger.custId, custRechargeLedger.id, "2",
                                    custRechargeLedger.payCode, string.Empty))
                                {
                                    DrasaRiaMessageBox.ShowMsg(string.Format("充值订单退款成功"));
                                    SearchDataExend();
                                }
                                else
                                {//退款失败
                                    DrasaRiaMessageBox.ShowMsg(string.Format("充值订单退款失败"));
                                }


                            }
                            else
                            {
                                // Any false from RefundQuery, including a failed query or a
                                // platform error, is reported as "not found".
                                DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该退款订单"));
                            }

                        }
                    }
                }
                catch { }

            }
        }
        #endregion
    }
}
