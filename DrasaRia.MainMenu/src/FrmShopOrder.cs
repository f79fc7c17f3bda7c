/*
 * Loads today's delivery-platform orders for the current store into a list control, shows
 * per-status counts, and lets the cashier accept orders, settle refund requests and print
 * receipts. AddNewUCShopOrderRow fetches one large page for the whole local day and hands it to
 * ucShopOrderRowList1. The list's Selected event copies the chosen order into waimaiListStr and
 * binds its lines to the detail grid. btnJiedan_Click confirms through FrmZiPeiSong, posts the
 * acceptance inside a FrmWaiting dialog, then prints according to configuration, may post
 * automatic arrival and delivery through ZiYingOrderPeiSong, and reloads the list. Printing
 * through SalesH and SalesDetail depends on SetSalesReplaceWM having rebuilt them for the same
 * order first.
 */
#region << using >>
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using Newtonsoft.Json.Linq;

using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.API;
#endregion
using Newtonsoft.Json;
using System.Speech.Synthesis;
using DrasaRia.ItemManageUI;
using FrmHelper;
using DrasaRia.CommonTool;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 商城订单
    /// </summary>
    public partial class FrmShopOrder : BaseForm
    {
        #region 窗体变量
        /// <summary>当前平台: m 美团, e 饿了么, w 微店, f, c 餐道, jd 京东; 空为全部</summary>
        private string waimaiType = "";
        /// <summary>当前订单状态条件</summary>
        private string stateType = "";
        /// <summary>当前状态页签(countWaitReceive 等)</summary>
        private string CurrentState = "";
        /// <summary>
        /// Holds the last error text that FrmWaiting reported during accept or delivery, so it can
        /// be shown to the user.
        /// </summary>
        private string Msg = "";
        private bool isMeituan, isElm, isWd, isFsdr, isCandao, isJD;
        private bool isMeituanCheck, isWdCheck, isFsdrCheck, isCandaoCheck, isJinDongCheck;
        /// <summary>
        /// Of these flags, the accept flow reads isDjd, isDps, isDsy, isZuofei, isWancheng and
        /// isUserCancel in that order to choose stateType. The first one that is true decides the
        /// value.
        /// </summary>
        private bool isDjd, isDps, isDsy, isWancheng, isZuofei, isUserCancel, isStateCheck;
        /// <summary>当前列表的外卖订单</summary>
        private List<WaimaiMaster> waimaiList;
        /// <summary>当前选中的外卖订单</summary>
        private WaimaiMaster waimaiListStr;
        /// <summary>
        /// The row control last read from the list. The selection and accept handlers re-read it
        /// from ucShopOrderRowList1.CurrentUCShopOrder each time instead of trusting an earlier
        /// value.
        /// </summary>
        private UCShopOrderRow CurrentUCShopOrderRow;
        /// <summary>配送时修改过数量的售后明细</summary>
        private List<SaleAftOrderDetail> lstSalesAftOrderDetail;
        /// <summary>打印用的销售主档与明细</summary>
        private SalesHMaster SalesH;
        /// <summary>
        /// Filled and sorted by SetSalesReplaceWM, and read by the wholesale print calls. It
        /// matches SalesH only after SetSalesReplaceWM has run for the order being printed.
        /// </summary>
        private List<SalesDetailMaster> SalesDetail;
        #endregion

        /// <summary>
        /// The designer-only constructor. The embedded overload chains to it, so controls exist
        /// before btnClose is touched.
        /// </summary>
        public FrmShopOrder()
        {
            // Builds every designer control. All handlers and the isEmbedded constructor depend on
            // these fields being non-null.
            InitializeComponent();
        }

        /// <summary>
        /// isEmbedded: 嵌在主界面的面板里显示
        /// </summary>
        public FrmShopOrder(bool isEmbedded) : this()
        {
            // 嵌在面板里时由主界面切换，不显示返回
            btnClose.Visible = !isEmbedded;
        }

        /// <summary>
        /// 返回(Esc): 关闭全屏的订单窗体，回到收银界面
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing the form also ends every dialog flow started from it, because each of those
            // flows is modal.
            this.Close();
        }

        /// <summary>
        /// 按平台、状态分页加载当天的外卖订单到左侧列表
        /// </summary>
        private void AddNewUCShopOrderRow(int page, string waimaiType, string countType, string refundStatus, string isPaid)
        {
            // Formatting today's date and appending a time, then parsing it back, gives the start
            // of the local day. The 23:59:59 bound on the next line closes the window, so only
            // orders from the current day are requested.
            long startTimeSpan = Utils.ConvertDataTimeToLong(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00"));
            long endTimeSpan = Utils.ConvertDataTimeToLong(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59"));
            // Asks for page size 1000, so one call normally covers the whole day. fuzzySearch and
            // isShouYin are sent empty and searchTimeType is fixed to "c". All other values are
            // inserted as given, and a null isPaid becomes an empty field.
            string urlPara = string.Format(@"storeId={0}&page={1}&limit={2}&waimaiType={3}&countType={4}&refundStatus={5}&startDate={6}&endDate={7}&fuzzySearch={8}&isPaid={9}&isShouYin={10}&searchTimeType={11}",
                SysConfig.GetInstance().G_StoreInfo.Id, page, 1000, waimaiType, countType, refundStatus, startTimeSpan, endTimeSpan, "", isPaid, "", "c");
            ResultModel<ResultComData> resultModel = WMCommonlBLL.getInstance().GetWMList(urlPara);
            // The list is reset before the result is checked. A failed or empty response therefore
            // clears the control instead of leaving the previous orders on screen.
            waimaiList = new List<WaimaiMaster>();
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null && !string.IsNullOrEmpty(resultModel.Data.records))
            {
                // records is a JSON array string that is deserialized into WaimaiMaster objects.
                // The result replaces waimaiList, which the accept flow later searches by Id.
                waimaiList = new JsonFile<List<WaimaiMaster>>().GetInstanceByStr(resultModel.Data.records).ToList();
            }
            else if (resultModel != null && !string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                // A failed query is only logged. The user just sees an empty list.
                Log.SaveLogByError("外卖订单查询失败:" + resultModel.ErrorMessage);
            }
            // Clearing the current order before loading new rows keeps the control from holding a
            // selection that points into the previous load.
            this.ucShopOrderRowList1.CurrentUCShopOrder = null;
            this.ucShopOrderRowList1.AddShopOrderItem(waimaiList);
        }

        /// <summary>
        /// 按平台查询当天各状态的外卖订单数量，显示在状态按钮旁
        /// </summary>
        private void SetStateNum(string waimaiType, string isPaid)
        {
            long startTimeSpan = Utils.ConvertDataTimeToLong(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00"));
            long endTimeSpan = Utils.ConvertDataTimeToLong(Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd") + " 23:59:59"));
            // Uses the same whole-day window and the same "c" search type as the list query, so
            // the counts match what AddNewUCShopOrderRow would load.
            ResultModel<ResultComDataState> resultModel = WMCommonlBLL.getInstance().PostWMStateCount(waimaiType, isPaid, startTimeSpan, endTimeSpan, "c");
            // Any failure, a code other than "0", or an empty payload returns early. The labels
            // then keep whatever counts they showed before.
            if (resultModel == null || !resultModel.IsSuccess || resultModel.Data == null || resultModel.Data.code != "0" || string.IsNullOrEmpty(resultModel.Data.data))
            {
                return;
            }
            // data is parsed as a JSON object of counters. A missing key falls back to 0. For
            // example, {"countWaitReceive":3} shows 3 on lblDjd and 0 on the other five labels.
            JObject counts = JObject.Parse(resultModel.Data.data);
            lblDjd.Text = (counts["countWaitReceive"] ?? 0).ToString();
            lblDps.Text = (counts["countWaitDelivery"] ?? 0).ToString();
            lblDsy.Text = (counts["countDsyIsPaid"] ?? 0).ToString();
            lblWancheng.Text = (counts["countFinish"] ?? 0).ToString();
            lblZuofei.Text = (counts["countCancel"] ?? 0).ToString();
            lblUserCancel.Text = (counts["countUserApplyCancel"] ?? 0).ToString();
        }

        /// <summary>
        /// 选中订单(或列表刷新后)加载右侧明细
        /// </summary>
        private void ucShopOrderRowList1_Selected(object sender, SelectShopOrderItemEventArgs e)
        {
            // Runs on selection and after the list reloads. With no current row, both
            // waimaiListStr and the grid source become null.
            CurrentUCShopOrderRow = this.ucShopOrderRowList1.CurrentUCShopOrder;
            waimaiListStr = CurrentUCShopOrderRow == null ? null : CurrentUCShopOrderRow.shopOrderItem;
            // Binds the order's detail list directly. The grid therefore shows the same objects
            // that later get ReturnKPrint set before printing.
            dgvShopOrderDetail.DataSource = waimaiListStr == null ? null : waimaiListStr.waimaiDetailList;
            // Runs after every rebind, including the null case.
            SetColumn();
        }

        /// <summary>
        /// 焦点回到订单列表
        /// </summary>
        private void SelectFocus()
        {
            // Returns keyboard focus to the order list after an accept finishes.
            this.ucShopOrderRowList1.Focus();
        }

        /// <summary>
        /// 把一组页签(pt 订单平台, state 订单状态)全部置回未选中的颜色
        /// </summary>
        private void SetIsPrintRechargePic(string group, bool selected)
        {
            // "pt" selects the platform buttons and labels. Any other value selects the six status
            // buttons and their count labels.
            Control[] controls = group == "pt"
                ? new Control[] { btnMeituan, lblMeituan, btnElm, lblElm, btnMicroShop, lblMicroShop, btnCandao, lblCandao, btnJinDong }
                : new Control[] { btnDjd, lblDjd, btnDps, lblDps, btnDsy, lblDsy, btnWancheng, lblWancheng, btnZuofei, lblZuofei, btnUserCancel, lblUserCancel };
            foreach (Control c in controls)
            {
                // selected true paints the whole group blue with white text. false paints it light
                // gray with dim gray text.
                c.BackColor = selected ? ColorTranslator.FromHtml("#3c6cc5") : ColorTranslator.FromHtml("#e0e0e0");
                c.ForeColor = selected ? Color.White : Color.DimGray;
            }
        }

        /// <summary>
        /// 退款原因
        /// </summary>
        /// <param name="strTitle"></param>
        /// <param name="cancelReason"></param>
        /// <param name="orderId"></param>
        /// <param name="waimaiType"></param>
        void SetUserCancel(string strTitle, string cancelReason, string orderId, string waimaiType, WaimaiMaster selectWMOrder)
        {
            // These defaults are never sent, because the method returns unless the dialog ends
            // with OK.
            int isAgree = 0;
            string disagreeRefundReason = "";
            string PayType = "";

            // The dialog receives the title, the customer's reason and the order. It is disposed
            // when the using block ends, after the server call and any reload.
            using (DrasaRia.FrmUserCancel frm = new DrasaRia.FrmUserCancel(strTitle, cancelReason, selectWMOrder))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowInTaskbar = false;
                frm.TopMost = true;
                frm.ShowDialog();
                // On OK, ReturnValue becomes isAgree and ReturnContent becomes the refusal reason.
                // The pay type is taken from the passed order. Cancel or close exits before any
                // request is made.
                if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    isAgree = frm.ReturnValue;
                    disagreeRefundReason = frm.ReturnContent;
                    PayType = selectWMOrder.payType;
                }
                else
                {
                    return;
                }

                ResultModel<string> rm = new ResultModel<string>();
                ResultModel<WaimaiReturnData> rm2 = new ResultModel<WaimaiReturnData>();

                // A non-empty HttpRegURLWMCS takes priority. Otherwise the general delivery URL is
                // used.
                string URL = string.IsNullOrEmpty(DrasaRia.API.APICommonData.GetInstance().HttpRegURLWMCS) ? DrasaRia.API.APICommonData.GetInstance().HttpURLWaiMai : DrasaRia.API.APICommonData.GetInstance().HttpRegURLWMCS;
                // With no URL at all, the method returns after filling the local rm2. The user
                // gets no message.
                if (string.IsNullOrEmpty(URL))
                {
                    rm2.IsSuccess = false;
                    rm2.ErrorMessage = "请求url为空.";
                    return;
                }

                // The request body is a new WaimaiMaster with only these five fields set,
                // serialized to JSON by JsonFile.
                WaimaiMaster wmMaster = new WaimaiMaster();
                wmMaster.orderId = orderId;
                wmMaster.waimaiType = waimaiType;
                wmMaster.isAgree = isAgree;
                wmMaster.disagreeRefundReason = disagreeRefundReason;
                wmMaster.payType = PayType;

                JsonFile<WaimaiMaster> jf = new JsonFile<WaimaiMaster>();
                string strdata = jf.GetJsonString(wmMaster);

                // The delegate runs inside FrmWaiting and assigns rm through the closure. rm is
                // therefore read only after ShowDialog returns.
                DrasaRia.FrmWaiting frmWaiting = new DrasaRia.FrmWaiting(delegate(object obj, EventArgs args)
                {
                    rm = InvokingAPI.HttpPost(String.Format("{0}/waimai/common/seller/doDealRefundLite", URL), API.APICommonData.GetInstance().ReqestAuthorization, strdata, false);
                }
                , 300, "正在退款中,请稍后...", false, true);
                frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                frmWaiting.ShowDialog(this);
                // A non-empty Message means the waiting dialog reported an error. It is logged and
                // shown, and the method returns without looking at rm.
                if (!string.IsNullOrEmpty(frmWaiting.Message))
                {
                    DrasaRia.TLog.Log.SaveLogByError(frmWaiting.Message);
                    DrasaRiaMessageBox.ShowMsg(frmWaiting.Message, "提示");
                    frmWaiting.Dispose();
                    frmWaiting = null;
                    // The dialog is disposed, a full collection and finalizer wait run, and the
                    // thread sleeps briefly. Every FrmWaiting use in this form follows the same
                    // sequence.
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(50);
                    return;
                }
                frmWaiting.Dispose();
                frmWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(10);

                // A transport-level failure shows the server's error text when there is one, and a
                // generic failure text otherwise.
                rm2.IsSuccess = rm.IsSuccess;
                if (!rm.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(rm.ErrorMessage))
                    {
                        DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                        return;
                    }
                    DrasaRiaMessageBox.ShowMsg("操作失败");
                    return;
                }

                // A successful call with an empty body shows nothing and leaves the list as it
                // was.
                if (!string.IsNullOrEmpty(rm.Data))
                {
                    try
                    {
                        JObject jsonObj = JObject.Parse(rm.Data);
                        if (jsonObj != null)
                        {
                            rm2.Data = new WaimaiReturnData();
                            // Indexing "code" throws if the body has no such key; the catch below
                            // turns that into code "1". Missing "data" or "msg" only yields empty strings.
                            rm2.Data.code = jsonObj["code"].ToString();
                            // Appending "" turns a missing "data" token into an empty string
                            // instead of null.
                            rm2.Data.data = jsonObj["data"] + "";
                            rm2.Data.msg = jsonObj["msg"] + "";
                        }
                    }
                    catch (Exception ex)
                    {
                        // A body that is not JSON, or has no "code", is logged together with the
                        // raw body. It then becomes code "1" with a generic failure message, which
                        // the check below shows to the user.
                        DrasaRia.TLog.Log.SaveLogByError("退款:" + ex.Message + " " + rm.Data);
                        rm2.Data = new WaimaiReturnData();
                        rm2.Data.code = "1";
                        rm2.Data.msg = "操作失败";
                    }

                    // Only the literal string "0" counts as success.
                    if (rm2.Data.code != null && rm2.Data.code.Equals(@"0"))
                    {
                        DrasaRiaMessageBox.ShowMsg("操作成功");

                        // Printing is skipped when OpenCancelOrderNoPrint is "1" or WMPrintType is
                        // "1". Each line is marked ReturnKPrint "1" first. The order printed is
                        // this.waimaiListStr, the one selected in the list, not the selectWMOrder
                        // argument.
                        if (SysConfig.GetInstance().SysINIData.OpenCancelOrderNoPrint != @"1"
                            && SysConfig.GetInstance().SysINIData.WMPrintType != "1")
                        {
                            if (this.waimaiListStr.waimaiDetailList != null && this.waimaiListStr.waimaiDetailList.Count > 0)
                            {
                                this.waimaiListStr.waimaiDetailList.ForEach(p =>
                                {
                                    p.ReturnKPrint = "1";
                                });
                            }
                            CommonBasePrint.PrintWMSales(this.waimaiListStr, @"1");
                        }

                        // Reloads page 1 of the user-cancel tab for the waimaiType argument, with
                        // refundStatus "applied" and isPaid null. This parameter shadows the field
                        // of the same name.
                        AddNewUCShopOrderRow(1, waimaiType, "countUserApplyCancel", "applied", null);
                        return;
                    }
                    // A non-zero server code is shown to the user and also logged with the same
                    // message.
                    DrasaRiaMessageBox.ShowMsg(rm2.Data.msg);

                    DrasaRia.TLog.Log.SaveLogByError(rm2.Data.msg);
                    return;
                }
            }
        }

        #region << 外卖处理 >>

        /// <summary>
        /// 外卖处理结束返回 计数查询,查询,详细
        /// </summary>
        /// <param name="jsonObj"></param>
        /// <returns></returns>
        private static ResultComData GetResultComData(JObject jsonObj)
        {
            // Paging fields are read only when a "total" property exists. Int32.Parse then throws
            // if current, pages or size is missing or not numeric.
            ResultComData resultComData = new ResultComData();
            if (jsonObj.Property("total") != null)
            {
                resultComData.current = Int32.Parse(jsonObj["current"].ToString());
                resultComData.pages = Int32.Parse(jsonObj["pages"].ToString());
                resultComData.size = Int32.Parse(jsonObj["size"].ToString());
                resultComData.total = Int32.Parse(jsonObj["total"].ToString());
                resultComData.records = (jsonObj["records"]+"").Trim();
            }

            // A records string of two characters or fewer counts as empty. For example, "[]" gives
            // code "1" and "[{…}]" gives code "0".
            if (!string.IsNullOrEmpty(resultComData.records))
            {
                if (resultComData.records.Length > 2)
                {
                    resultComData.code = "0";
                }
                else
                {
                    resultComData.code = "1";
                }
            }
            else
            {
                resultComData.code = "1";
                // msg is copied only when records is empty or missing. It comes back empty when
                // the body has no "msg".
                resultComData.msg = jsonObj["msg"]+"";
            }
          
            return resultComData;
        }

        /// <summary>
        /// 外卖处理结束返回 
        /// </summary>
        /// <param name="jsonObj"></param>
        /// <returns></returns>
        private static ResultComData GetResultComDataDetail(JObject jsonObj)
        {
            // Reads only "data". There are no paging fields, and msg is never set here.
            ResultComData resultComData = new ResultComData();
            if (jsonObj.Property("data") != null)
            {
                resultComData.records = (jsonObj["data"] + "").Trim();
            }
            
            if (!string.IsNullOrEmpty(resultComData.records))
            {
                // Uses the same length rule as GetResultComData, so "[]" or "{}" gives code "1".
                if (resultComData.records.Length > 2)
                {
                    resultComData.code = "0";
                }
                else
                {
                    resultComData.code = "1";
                }
            }
            else
            {
                resultComData.code = "1";
            }

            return resultComData;
        }

        /// <summary>
        /// 外卖处理结束返回 订单状态
        /// </summary>
        /// <param name="jsonObj"></param>
        /// <returns></returns>
        private static ResultComDataState GetResultComDataState(JObject jsonObj)
        {
            // Without a "data" property, both data and code stay null. Callers that test code ==
            // "0" then treat this result as a failure.
            ResultComDataState resultComData = new ResultComDataState();
            if (jsonObj.Property("data") != null)
            {
                resultComData.data = (jsonObj["data"] + "").Trim();
                resultComData.code = (jsonObj["code"] + "").ToString();
            }

            return resultComData;
        }

        #endregion

        /// <summary>
        /// 接单
        /// </summary>
        void btnJiedan_Click(object sender, EventArgs e)
        {
            // Keeps the raw server body so the outer catch can log what was received.
            string resultMessage = string.Empty;
            try
            {
                CurrentUCShopOrderRow = this.ucShopOrderRowList1.CurrentUCShopOrder;

                WaimaiMaster waimaiRow = CurrentUCShopOrderRow.shopOrderItem;
                if (waimaiRow != null)
                {
                    // The order's fields are copied into locals so the background delegate and
                    // later steps use these values even if the selection changes.
                    string logisticsType = waimaiRow.logisticsType;
                    string orderBusinessType = waimaiRow.orderBusinessType;
                    string orderId = waimaiRow.orderId;
                    string waimaiType = waimaiRow.waimaiType;
                    string status = waimaiRow.status;
                    string Id = waimaiRow.Id;

                    // A confirmation dialog opened in receiving mode. Any result other than OK
                    // aborts before the server is contacted.
                    using (FrmZiPeiSong frm = new FrmZiPeiSong(logisticsType, orderBusinessType, waimaiType, OperationWM.ReceivingOrders,waimaiRow))
                    {
                        frm.StartPosition = FormStartPosition.CenterParent;
                        frm.ShowInTaskbar = false;
                        frm.ShowDialog();
                        if (frm.DialogResult != System.Windows.Forms.DialogResult.OK)
                        {
                            return;
                        }
                    }
                    ResultModel<string> rm = new ResultModel<string>();//错误原因
                    ResultModel<WaimaiReturnData> rm2 = new ResultModel<WaimaiReturnData>();//返回代码

                    FrmWaiting frmWaiting = new FrmWaiting(delegate(object obj, EventArgs args)
                    {
                        // Posts the acceptance with the order, platform and logistics type, the
                        // till and staff identifiers, and the current HandoverHId.
                        rm = WMCommonlBLL.getInstance().PostWMReceipt(orderId, waimaiType, logisticsType, POSId, StaffId, StaffCode, StaffName, SysConfig.GetInstance().HandoverHId);
                    }
                    , 300, "正在接单中,请稍后...", false, true);

                    frmWaiting.StartPosition = FormStartPosition.CenterScreen;
                    frmWaiting.ShowDialog();
                    if (!string.IsNullOrEmpty(frmWaiting.Message))
                    {
                        Msg = frmWaiting.Message;
                        DrasaRiaMessageBox.ShowMsg(Msg);
                        frmWaiting.Dispose();
                        frmWaiting = null;
                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                        System.Threading.Thread.Sleep(10);
                        return;
                    }
                    frmWaiting.Dispose();
                    frmWaiting = null;
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    System.Threading.Thread.Sleep(10);

                    // A transport failure shows the server's error or a generic accept-failed
                    // text. Nothing is printed or reloaded.
                    if (!rm.IsSuccess)
                    {
                        if (!string.IsNullOrEmpty(rm.ErrorMessage))
                        {
                            DrasaRiaMessageBox.ShowMsg(rm.ErrorMessage);
                            return;
                        }
                        DrasaRiaMessageBox.ShowMsg("接单失败");
                        return;
                    }
                    if (!string.IsNullOrEmpty(rm.Data))
                    {
                        WaimaiReturnData wData = new WaimaiReturnData();
                        // A body containing this maintenance phrase is not parsed. It becomes code
                        // "1" with that phrase as the message.
                        if ((rm.Data ?? "").Contains("系统维护中，请稍后"))
                        {
                            wData.code = "1";
                            wData.msg = "系统维护中，请稍后";
                            rm2.Data = wData;
                            rm2.Data.code = "1";
                        }
                        else
                        {
                            try
                            {
                                resultMessage = rm.Data;

                                JObject jsonObj = JObject.Parse(rm.Data);
                                if (jsonObj != null)
                                {
                                    rm2.Data = wData;
                                    // A missing "code" or a non-JSON body jumps to the catch. That
                                    // path sets code "1" and leaves msg unset.
                                    rm2.Data.code = jsonObj["code"].ToString();
                                    rm2.Data.data = jsonObj["data"] + "";
                                    rm2.Data.msg = jsonObj["msg"] + "";
                                }
                            }
                            catch (Exception ex)
                            {
                                wData.code = "1";
                                rm2.Data = wData;
                                rm2.Data.code = "1";
                            }
                        }

                        // Everything below runs only for server code "0": counter update, button
                        // lockout, printing, optional auto delivery, and the reload.
                        if (rm2.Data.code != null && rm2.Data.code.Equals(@"0"))
                        {
                            ItemManage.Entity.WaimaiMaster curOrder = null;
                            // stateType is chosen from the first true status flag. isUserCancel
                            // maps to "3", the same value as isDsy.
                            if (isDjd)
                            {
                                stateType = @"1";
                            }
                            else if (isDps)
                            {
                                stateType = @"2";
                            }
                            else if (isDsy)
                            {
                                stateType = @"3";
                            }
                            else if (isZuofei)
                            {
                                stateType = @"9";
                            }
                            else if (isWancheng)
                            {
                                stateType = @"8";
                            }
                            else if (isUserCancel)
                            {
                                stateType = @"3";
                            }

                            DrasaRiaMessageBox.ShowMsg("接单成功!");

                            // The shared pending-order counter drops by one and is clamped at
                            // zero. For example, 0 becomes -1 and is reset to 0.
                            SysConfig.GetInstance().wmCount = SysConfig.GetInstance().wmCount - 1;
                            if (SysConfig.GetInstance().wmCount < 0)
                            {
                                SysConfig.GetInstance().wmCount = 0;
                            }

                            //更改按钮和标题状态
                            this.btnZF.Enabled = false;
                            this.btnZF.BackColor = Color.Gray;
                            this.btnZF.ForeColor = Color.White;
                            this.btnJiedan.Enabled = false;
                            this.btnJiedan.BackColor = Color.Gray;
                            this.btnJiedan.ForeColor = Color.White;
                            this.btnPeisong.Enabled = false;
                            this.btnPeisong.BackColor = Color.Gray;
                            this.btnPeisong.ForeColor = Color.White;

                            // Finds the accepted order in the loaded list by Id. curOrder stays
                            // null when no entry matches, and it is used only by
                            // SetSalesReplaceWM.
                            for (int i = 0; i < waimaiList.Count; i++)
                            {
                                if (waimaiList[i].Id== Id)
                                {
                                    curOrder = waimaiList[i];
                                    break;
                                }
                            }

                            //手动接单
                            if (waimaiRow.isPre == "1")
                            {//预订单
                                if (SysConfig.GetInstance().lstWaimaiLogisticsType != null)
                                {//配置为空不打印
                                    if (waimaiRow.LogisticsTypeEnum == WMLogisticsType.EnumDelivery)
                                    {//由门店配置(100 门店配送) 门店配送
                                        //- 外卖
                                        if (SysConfig.GetInstance().lstWaimaiLogisticsType.deliveryPintType == "0"
                                            || SysConfig.GetInstance().lstWaimaiLogisticsType.deliveryPintType == "1")
                                        {
                                            #region （形态配置)
                                            // WMPrintType "1" builds SalesH and SalesDetail from
                                            // curOrder and prints through CommonSales. Any other
                                            // value prints the selected order with CommonBasePrint
                                            // and records the print through InsertWMPrint.
                                            if (SysConfig.GetInstance().SysINIData.WMPrintType == @"1")
                                            {
                                                this.SetSalesReplaceWM(curOrder);

                            string isOpenNewPrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                            //打印切换新的小票打印
                                                if (!string.IsNullOrEmpty(isOpenNewPrint) && isOpenNewPrint == "1")
                                                {
                                                   // The report path fills CommonSales.dt. When dt is
                                                   // set, FrmCommonPrint is built inside a using block
                                                   // with an empty body, so only its constructor and
                                                   // Dispose run here.
                                                   CommonSales.GetInstance().PrintWholeReportWM(SalesH, this.SalesDetail);
                                                   if (CommonSales.GetInstance().dt != null)
                                                   {
                                                      using (DrasaRia.FrmCommonPrint frm = new DrasaRia.FrmCommonPrint(CommonSales.GetInstance().dt, SalesH))
                                                       {
  
                                                       }
                                                   }
                                                }
                                                else
                                                {
                                                   // The other wholesale path prints a ticket from the
                                                   // SalesH and SalesDetail just built.
                                                   CommonSales.GetInstance().PrintWholeSalesTicketWM(SalesH, this.SalesDetail);
                                                }
                                                
                                            }
                                            else
                                            {
                                                // Prints waimaiListStr, the order set by the list's
                                                // Selected handler, then records the print with a
                                                // count of 1.
                                                CommonBasePrint.PrintWMSales(this.waimaiListStr, "1");
                                                {
                                                    // The business log entry is written only when
                                                    // IsWMLog is enabled.
                                                    if (SysConfig.GetInstance().IsWMLog)
                                                    {
                                                        TLog.Log.SaveLogByBusiness("手动接单打印,单号:" + orderId);
                                                    }

                                                    InsertWMPrint(waimaiListStr, 1);
                                                }
                                            }
                                            #endregion
                                        }
                                    }
                                    else if (waimaiRow.LogisticsTypeEnum == WMLogisticsType.EnumStore)
                                    {//由门店配置(100 门店配送) 到店自提
                                        // The pickup branch follows the same print choice as
                                        // delivery, gated by pickUpTimePintType instead.
                                        if (SysConfig.GetInstance().lstWaimaiLogisticsType.pickUpTimePintType == "0"
                                            || SysConfig.GetInstance().lstWaimaiLogisticsType.pickUpTimePintType == "1")
                                        {
                                            #region （形态配置)
                                            if (SysConfig.GetInstance().SysINIData.WMPrintType == @"1")
                                            {
                                                this.SetSalesReplaceWM(curOrder);

                                                string isOpenNewPrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                                                if (!string.IsNullOrEmpty(isOpenNewPrint) && isOpenNewPrint == "1")
                                                {
                                                    CommonSales.GetInstance().PrintWholeReportWM(SalesH, this.SalesDetail);
                                                    if (CommonSales.GetInstance().dt != null)
                                                    {
                                                        using (DrasaRia.FrmCommonPrint frm = new DrasaRia.FrmCommonPrint(CommonSales.GetInstance().dt, SalesH))
                                                        {

                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    CommonSales.GetInstance().PrintWholeSalesTicketWM(SalesH, this.SalesDetail);
                                                }
                                            }
                                            else
                                            {
                                                CommonBasePrint.PrintWMSales(this.waimaiListStr, "1");
                                                {
                                                    if (SysConfig.GetInstance().IsWMLog)
                                                    {
                                                        TLog.Log.SaveLogByBusiness("手动接单打印,单号:" + orderId);
                                                    }

                                                    InsertWMPrint(waimaiListStr, 1);
                                                }
                                            }
                                            #endregion
                                        }
                                    }
                                }
                                else
                                {
                                    // A missing logistics configuration only writes a log line.
                                    // The pre-order is accepted but not printed.
                                    DrasaRia.TLog.Log.SaveLogByBusiness("获取外卖参数接口返回为空:posWaimaiShopParams/getWaimaiParam");
                                }
                            }
                            else
                            {//非预订单
                                #region （形态配置)
                                // Non-pre-orders always print, choosing a path only by WMPrintType
                                // and IsOpenNewWholesalePrint. No logistics configuration is
                                // checked.
                                if (SysConfig.GetInstance().SysINIData.WMPrintType == @"1")
                                {
                                    this.SetSalesReplaceWM(curOrder);

                                    string isOpenNewPrint = SysConfig.GetInstance().SysINIData.IsOpenNewWholesalePrint;
                                    //打印切换新的小票打印
                                if (!string.IsNullOrEmpty(isOpenNewPrint) && isOpenNewPrint == "1")
                                {
                                    CommonSales.GetInstance().PrintWholeReportWM(SalesH, this.SalesDetail);
                                       if (CommonSales.GetInstance().dt != null)
                                       {
                                          using (DrasaRia.FrmCommonPrint frm = new DrasaRia.FrmCommonPrint(CommonSales.GetInstance().dt, SalesH))
                                           {

                                           }
                                       }
                                    }
                                    else
                                    {
                                       CommonSales.GetInstance().PrintWholeSalesTicketWM(SalesH, this.SalesDetail);
                                    }
                                }
                                else
                                {
                                    CommonBasePrint.PrintWMSales(this.waimaiListStr, "1");

                                    {
                                        if (SysConfig.GetInstance().IsWMLog)
                                        {
                                            TLog.Log.SaveLogByBusiness("手动接单打印,单号:" + orderId);
                                        }

                                        InsertWMPrint(waimaiListStr, 1);
                                    }
                                }
                                #endregion
                            }

                            //自营平台自动到店和自动配送
                            if (SysConfig.GetInstance().isAutoArrival=="1"
                                && waimaiRow.WaiMaiTypeEnum==WMType.EnumWXShop)
                            {
                                // For platform type EnumWXShop with isAutoArrival "1", delivery
                                // orders get two posts, status "20" then "40", using the
                                // configured courier phone and name. Other logistics types get one
                                // post with status "0" and no courier.
                                if (waimaiRow.LogisticsTypeEnum == WMLogisticsType.EnumDelivery)
                                {//自动到店
                                    //到店
                                    ZiYingOrderPeiSong(orderId, logisticsType, "20", SysConfig.GetInstance().deliveryPhone, SysConfig.GetInstance().deliveryName, waimaiType, "",waimaiRow);
                                    //配送
                                    ZiYingOrderPeiSong(orderId, logisticsType, "40", SysConfig.GetInstance().deliveryPhone, SysConfig.GetInstance().deliveryName, waimaiType, "", waimaiRow);
                                }
                                else
                                {//门店配送单
                                    //配送
                                    ZiYingOrderPeiSong(orderId, logisticsType, "0", "", "", waimaiType, "", waimaiRow);
                                }
                            }

                            // Invoked with null sender and event args after every successful
                            // accept.
                            btnDjd_Click(null, null);

                            SelectFocus();
                        }
                        else
                        {
                            // Shows the server's message for a non-zero code. After a failed
                            // parse, that message is unset.
                            DrasaRiaMessageBox.ShowMsg(rm2.Data.msg);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the flow is only logged, with both the exception text and the
                // raw body. No message box is shown.
                DrasaRia.TLog.Log.SaveLogByError(string.Format("外卖接单btnJiedan_Click：{0}", ex.Message));
                Log.SaveLogByError("接单:" + resultMessage);
            }
        }

        #region << 自营订单配送/到店 >>

        /// <summary>
        /// Posts one logistics status for an order, along with the handover id, the till,
        /// lstSalesAftOrderDetail as currently held, and the order itself. Failures are shown with
        /// a fixed prefix, while success is only logged.
        /// </summary>
        private void ZiYingOrderPeiSong(string orderId, string logisticsType, string logisticsStatus, string deliveryPhone, string deliveryName, string waimaiType, string otherDeliveryType,
             ItemManage.Entity.WaimaiMaster curOrder)
        {
            ResultModel<string> rm = new ResultModel<string>();//错误原因
            ResultModel<WaimaiReturnData> rm2 = new ResultModel<WaimaiReturnData>();//返回代码

            // Uses a shorter wait than accept and refund. The result reaches rm through the
            // closure, in the same way as those flows.
            FrmWaiting frmWaiting = new FrmWaiting(delegate(object obj, EventArgs args)
            {
                rm = WMCommonlBLL.getInstance().PostDelivery(orderId, logisticsType, logisticsStatus, deliveryPhone, deliveryName, waimaiType, otherDeliveryType, SysConfig.GetInstance().HandoverHId, POSId,lstSalesAftOrderDetail, curOrder);
            }
            , 60, "正在配送/到店中,请稍后...", false, true);

            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog();
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                Msg = frmWaiting.Message;
                DrasaRiaMessageBox.ShowMsg("手动接单自动配送:网店/小程序订单自动配送失败:" + Msg);
                frmWaiting.Dispose();
                frmWaiting = null;
                GC.Collect();
                GC.WaitForPendingFinalizers();
                System.Threading.Thread.Sleep(10);
                return;
            }
            frmWaiting.Dispose();
            frmWaiting = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            System.Threading.Thread.Sleep(10);

            // A transport failure shows the error with the auto-delivery prefix and returns. The
            // caller still goes on to its next step.
            if (!rm.IsSuccess)
            {
                if (!string.IsNullOrEmpty(rm.ErrorMessage))
                {
                    DrasaRiaMessageBox.ShowMsg("手动接单自动配送:网店/小程序订单自动配送失败:" + rm.ErrorMessage);
                    return;
                }
                DrasaRiaMessageBox.ShowMsg("手动接单自动配送:网店/小程序订单自动配送失败");
                return;
            }
            rm2.IsSuccess = rm.IsSuccess;
            if (!string.IsNullOrEmpty(rm.Data))
            {
                // This parse has no try, so a non-JSON body throws to the caller. From
                // btnJiedan_Click, it ends up in that method's catch and is only logged.
                JObject jsonObj = JObject.Parse(rm.Data);
                if (jsonObj != null)
                {
                    rm2.Data = new WaimaiReturnData();
                    rm2.Data.code = jsonObj["code"].ToString();
                    rm2.Data.data = jsonObj["data"] + "";
                    rm2.Data.msg = jsonObj["msg"] + "";
                    // errorCode is parsed from its string form through DataParse.GetInt.
                    rm2.Data.errorCode = DataParse.GetInt(jsonObj["errorCode"] + "");
                }
                // Success is only written to the business log, with no dialog.
                if (rm2.Data.code != null && rm2.Data.code.Equals(@"0"))
                {
                    TLog.Log.SaveLogByBusiness("手动接单自动配送:网店/小程序订单自动配送成功,订单号:" + orderId);
                    return;
                }
                DrasaRiaMessageBox.ShowMsg("手动接单自动配送:" + rm2.Data.msg);
                return;
            }
            // Reached only when the call succeeded with an empty body.
            DrasaRiaMessageBox.ShowMsg("手动接单自动配送:网店/小程序订单自动配送失败!"); 
        }

        #endregion

        /// <summary>
        /// doPreview返回内容(更改)
        /// </summary>
        private void SetSalesReplaceWM(WaimaiMaster wmMaster)
        {

            // Both print objects are replaced on every call, so values from the previous order
            // never carry over.
            this.SalesH = new SalesHMaster();
            this.SalesDetail = new List<SalesDetailMaster>();
            SalesH.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName; //门店信息 
            // Takes the first ten characters of createdTime. A shorter string makes Substring
            // throw.
            SalesH.SalesDate = wmMaster.createdTime.Substring(0, 10);
            SalesH.SalesNo = wmMaster.orderId;
            SalesH.CustName = wmMaster.custName;
            SalesH.CustPhone = wmMaster.custMobile;
            SalesH.CustAddr = wmMaster.custAddr;


            SalesH.recipientName = wmMaster.recipientName;
            SalesH.recipientPhone = wmMaster.recipientPhone;
            SalesH.recipientAddress = wmMaster.recipientAddress;
            SalesH.selfAddr = wmMaster.selfAddr;

            SalesH.SalesAmt = wmMaster.totalPrice;

            SalesH.Remark = wmMaster.description;

            // Total quantity is the sum of each line's qty converted by DataParse.GetDecimal. For
            // example, lines with "2" and "1.5" give 3.5.
            SalesH.SalesQty = wmMaster.waimaiDetailList.Sum(p => DataParse.GetDecimal(p.qty));
            SalesH.CreatedBy = wmMaster.createdBy;
            SalesH.CreatedTime = wmMaster.createdTime;
             // A null customer balance prints as 0.
             SalesH.CustBalance = wmMaster.custBalance ?? 0;

            //解决形态打印问题
            if (wmMaster.PayTypeEnum == WMPayType.EnumCod)
            {
                SalesH.PayInfo = "货到付款";
            }
            else if (wmMaster.PayTypeEnum == WMPayType.EnumOLP)
            {
                SalesH.PayInfo = "在线支付";
            }
            else if (wmMaster.PayTypeEnum == WMPayType.EnumMBR)
            {
                SalesH.PayInfo = "会员支付";
            }
            else if (wmMaster.PayTypeEnum == WMPayType.EnumCOD)
            {
                SalesH.PayInfo = "到店支付";
            }
            else if (wmMaster.PayTypeEnum == WMPayType.EnumWCP)
            {
                SalesH.PayInfo = "微信支付";
            }
            else if (wmMaster.PayTypeEnum == WMPayType.EnumSWP)
            {
                SalesH.PayInfo = "扫呗支付";
            }

            foreach (WaimaiDetailMaster detailItem in wmMaster.waimaiDetailList)
            {
                // Prices, totals, unit and creator are copied line by line. The same price fills
                // ShopPrice, SalesPrice and RetailPrice.
                SalesDetailMaster detail = new SalesDetailMaster();
                detail.id = detailItem.Id;
                detail.ItemCode = detailItem.barCode;
                detail.ItemName = detailItem.goodsName;
                detail.ShopPrice = detailItem.price;
                detail.SalesQty = DataParse.GetDecimal(detailItem.qty);
                detail.ShopAmt = detailItem.total;
                detail.SalesPrice = detailItem.price;
                detail.RetailPrice = detailItem.price;
                detail.CreatedBy = detailItem.createdBy;
                detail.CreatedTime = detailItem.createdTime;
                // Define3 is assigned twice. The later line remark wins, so each detail carries
                // its own remark.
                detail.Define3 = wmMaster.remark;
                detail.UnitName = detailItem.unitName;
                detail.LineNo = DataParse.GetInt(detailItem.sortNo);
                detail.Define3 = detailItem.remark;

                string vSpec = string.Empty;
                // With no specification, the newSpecs JSON is parsed and the values named "规格" are
                // joined. A comma follows each match that is not the last entry.
                if (string.IsNullOrEmpty(detailItem.specification))
                {
                    string newSpecs = detailItem.newSpecs;
                    List<WMNewSpecs> wmNewSpecs = new List<WMNewSpecs>();
                    JsonFile<List<WMNewSpecs>> jf = new JsonFile<List<WMNewSpecs>>();
                    wmNewSpecs = jf.GetInstanceByStr(newSpecs).ToList();

                    if (wmNewSpecs != null && wmNewSpecs.Count > 0)
                    {
                        for (int j = 0; j < wmNewSpecs.Count; j++)
                        {
                            // For example, entries [规格:L, 温度:Hot] give "L,". At index 0 the entry
                            // matches and is not last, so a comma follows. The last entry has
                            // another name and adds nothing.
                            if (j == wmNewSpecs.Count - 1)
                            {
                                if (wmNewSpecs[j].name == @"规格")
                                {
                                    vSpec += wmNewSpecs[j].value;
                                }
                            }
                            else
                            {
                                if (wmNewSpecs[j].name == @"规格")
                                {
                                    vSpec += wmNewSpecs[j].value + ",";
                                }
                            }
                        }
                    }

                }
                else
                {
                    vSpec = detailItem.specification;
                }
                // The spelling of Specificateion is as declared on SalesDetailMaster.
                detail.Specificateion = vSpec;

                this.SalesDetail.Add(detail);
            }

            // Sorts lines by LineNo, taken from sortNo. OrderBy is stable, so lines with equal
            // numbers keep their detail-list order.
            this.SalesDetail = this.SalesDetail.OrderBy(p => p.LineNo).ToList();
        }
    }
}
