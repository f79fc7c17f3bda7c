/*
 * Lets an operator finish or discard orders whose payment or follow-up step was left incomplete,
 * on two tabs told apart by their page Tag. Tag "1" pages BusinessOrder records from BLog into
 * DgvOrder; an Operate click or an F1–F10 key sends a row through QueryOrder, QueryOnlinePay or
 * QueryOfflinePay into ExecuteOrderPay, which saves a sale, books a recharge or gift package
 * through ExecuteOrder, or writes a change exchange through getChange. Tag "2" turns stored sale
 * content into SalesCommonMaster rows; the chosen row sits in lstSelect, which the delete and
 * replacement buttons read. When OrderId is set, several success paths set DialogResult to OK
 * instead of refreshing the list.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay.CommBLL;
using DrasaRia.Pay.YGZXFJBLL;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia
{
    /// <summary>
    /// 业务补单
    /// </summary>
    public partial class FrmBusinessOrder : BaseForm
    {
        /// <summary>
        /// One payment helper shared by QueryOnlinePay, OnlinePayQuery and the post-order step in
        /// the replacement handler, so all payment queries from this form go through the same
        /// instance.
        /// </summary>
        CommPayBLL commPayBLL = new CommPayBLL();

        /// <summary>
        /// 订单Id
        /// </summary>
        public string OrderId { get; set; }

        /// <summary>
        /// 业务类型
        /// </summary>
        public string BusinessType { get; set; }

        /// <summary>
        /// Rows bound to dgvAbnormalH. AbnormalData replaces the list on each reload, so any
        /// reference kept from an earlier load goes stale after a query, a delete or a replacement.
        /// </summary>
        List<SalesCommonMaster> lstAbnormal { get; set; }
        /// <summary>
        /// 明细单收款方式信息
        /// </summary>
        List<SalesPayMaster> lstSalesPay { get; set; }
        /// <summary>
        /// 当前收款方式
        /// </summary>
        PaymentMaster CurrentPayment { get; set; }
        /// <summary>
        /// The abnormal sale the delete, replace and query methods act on. It starts as an empty
        /// instance. AbnormalData points it at the first row and BindChData at a clicked row, but
        /// only when that row has detail lines.
        /// </summary>
        SalesCommonMaster lstSelect = new SalesCommonMaster();

        /// <summary>
        /// Copied from the selected header inside ReplacementOrder just before ShareALLDisAmt runs.
        /// ShareFullMarkdownAmt reads this value as the amount to spread, so it must be set before
        /// the allocation starts.
        /// </summary>
        public decimal FullMarkdownAmt = 0.0M;//整单满减金额
        /// <summary>
        /// Set by ReplacementOrder from the header's FullOrderDiscount and read by
        /// ShareOrderDiscountAmt as the total to spread over lines flagged IsDiscountAmount.
        /// </summary>
        public decimal FullOrderDiscountAmt = 0.0M;//整单减折扣叠加金额
        /// <summary>
        /// Set by ReplacementOrder from the header and read by ShareTTLDiscAmt. A value of zero or
        /// less makes that step return without touching any line.
        /// </summary>
        public decimal TTLDiscAmt = 0.0M;//整单总折扣金额
        /// <summary>
        /// Copied from the header in ReplacementOrder. The rounding step itself reads
        /// salesHMaster.RoundAmt directly, not this field.
        /// </summary>
        public decimal RoundAmt = 0.0M;//整单尾数抹零金额

        /// <summary>
        /// Besides building the designer layout, the constructor wires Load, Shown and page-change
        /// handlers and gives the three grids the same appearance rules.
        /// </summary>
        public FrmBusinessOrder()
        {
            InitializeComponent();
            // With auto generation off, only the designer columns appear, and they bind by
            // DataPropertyName to BusinessOrder properties such as OrderId, OrderAmt and
            // ShortcutName.
            this.DgvOrder.AutoGenerateColumns = false;
            // Ten rows per page matches the F1–F10 shortcuts: GetBusinessOrders labels rows F1 to
            // F10 and FrmBusinessOrderKeyDown maps those keys to row indexes 0 to 9.
            this.pagerControl1.PageSize = 10;
            // The page-size box is disabled so the operator cannot change the size and break the
            // one-to-one mapping between function keys and rows.
            this.pagerControl1.txtPageSize.Enabled = false;
            this.Load += FrmBusinessOrderLoad;
            this.Shown += FrmBusinessOrderShown;
            // Every page change reloads DgvOrder for the new PageIndex through GetBusinessOrders.
            this.pagerControl1.OnPageChanged += PagerControlOnPageChanged;

            //支付异常单范表绑定
            this.dgvAbnormalDeils.AutoGenerateColumns = false;
            dgvAbnormalDeils.AllowUserToAddRows = false;
            dgvAbnormalDeils.AllowUserToDeleteRows = false;
            // One DataGridViewCellStyle instance is assigned to all three grids as their
            // alternating-row style, so a later change to dgvStyle.BackColor affects every grid at
            // once.
            DataGridViewCellStyle dgvStyle = new DataGridViewCellStyle();
            dgvStyle.BackColor = Color.FromArgb(255, 252, 245);
            dgvAbnormalDeils.AlternatingRowsDefaultCellStyle = dgvStyle;
            dgvAbnormalDeils.BackgroundColor = Color.White;
            dgvAbnormalDeils.BorderStyle = BorderStyle.None;
            dgvAbnormalDeils.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            //支付异常单主表绑定
            this.dgvAbnormalH.AutoGenerateColumns = false;
            dgvAbnormalH.AllowUserToAddRows = false;
            dgvAbnormalH.AllowUserToDeleteRows = false;
            dgvStyle.BackColor = Color.FromArgb(255, 252, 245);
            dgvAbnormalH.AlternatingRowsDefaultCellStyle = dgvStyle;
            dgvAbnormalH.BackgroundColor = Color.White;
            dgvAbnormalH.BorderStyle = BorderStyle.None;
            dgvAbnormalH.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;


            this.DgvOrder.AutoGenerateColumns = false;
            DgvOrder.AllowUserToAddRows = false;
            // Unlike the two abnormal-sale grids, DgvOrder permits row deletion. Its delete and
            // Operate columns still go through DgvOrderCellClick, which deletes through BLog.
            DgvOrder.AllowUserToDeleteRows = true;
            dgvStyle.BackColor = Color.FromArgb(255, 252, 245);
            DgvOrder.AlternatingRowsDefaultCellStyle = dgvStyle;
            DgvOrder.BackgroundColor = Color.White;
            DgvOrder.BorderStyle = BorderStyle.None;
            DgvOrder.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // These start non-null so code that reads them before the first query or replacement
            // finds empty collections and a blank PaymentMaster instead of null.
            lstAbnormal = new List<SalesCommonMaster>();
            lstSalesPay = new List<SalesPayMaster>();
            CurrentPayment = new PaymentMaster();
        }

        /// <summary>
        /// Reloads the current page using pagerControl1.PageIndex and PageSize as they stand after
        /// the pager changed them.
        /// </summary>
        private void PagerControlOnPageChanged(object sender, EventArgs e)
        {
            GetBusinessOrders();
        }

        /// <summary>
        /// SetPrintPic also sets IsPrintRecharge from the INI file, so the print flag is known
        /// before any recharge or sale is completed on this form.
        /// </summary>
        private void FrmBusinessOrderLoad(object sender, EventArgs e)
        {
            this.PanelHeader.BackColor = GetColor();
            SetPrintPic();
        }

        /// <summary>
        /// Loads data for whichever tab is selected when the form first appears. tabPage2 is added
        /// to tabControl1 first and SelectedIndex is 0, so its Tag "2" branch runs on first show.
        /// </summary>
        private void FrmBusinessOrderShown(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab.Tag.ToString() == "1")
            {
                GetBusinessOrders();
            }
            else if (this.tabControl1.SelectedTab.Tag.ToString() == "2")
            {
                // For COIN the first tab is only retitled, and the abnormal sale data for the Tag
                // "2" page is not loaded.
                if (BusinessType == "COIN")
                {
                    this.tabPage1.Text = "异常单";
                }
                else
                {
                    AbnormalData();
                }
            }

            // Only BusinessType "S" keeps the abnormal-sale page. Other business types lose it
            // here.
            if (BusinessType != "S")
            {
                // Clearing Parent takes the page out of tabControl1 without disposing it.
                this.tabPage2.Parent = null;//隐藏第二个Tab 当前默认共2个
            }
            // A POS of type "A" loses the business-order page, and with it the F1–F10 row list.
            if (SysConfig.POSType == "A")
            {
                this.tabPage1.Parent = null;//隐藏第一个Tab 当前默认共2个
            }
        }
        /// <summary>
        /// Fetches one page of pending orders for OrderId and BusinessType, using the pager's
        /// current size and index, binds it to DgvOrder and updates the pager with the total record
        /// count.
        /// </summary>
        private void GetBusinessOrders()
        {
            ResultModel<List<BusinessOrder>> rm = DrasaRia.TBLog.BLog.GetInstance()
                                 .GetBusinessOrders(OrderId, this.BusinessType, this.pagerControl1.PageSize, this.pagerControl1.PageIndex);

            List<BusinessOrder> lstBusiness = rm.Data;
            if (lstBusiness != null && lstBusiness.Count > 0)
            {
                // Labels rows by their position within the page, not by any stored key. On a full
                // page the third row gets "F3", which is the key that FrmBusinessOrderKeyDown
                // turns into OperateOrder(2).
                int nSeq = 1;
                lstBusiness.ForEach(p =>
                {
                    p.ShortcutName = string.Format("F{0}", nSeq);
                    nSeq++;
                });
            }
            // The list is bound as returned and may be null, which leaves DgvOrder empty; the
            // handlers that read DataSource as a List check for null.
            this.DgvOrder.DataSource = lstBusiness;
            // The pager redraws from the total count reported by the service, not from the number
            // of rows on this page.
            this.pagerControl1.DrawControl(rm.TTLCount);//根据记录数画控件    

        }

        /// <summary>
        /// Before closing, starts a background thread that refreshes SysConfig.abnormalNumber.
        /// IsBackground lets the process exit even if that refresh has not finished.
        /// </summary>
        private void PicCloseClick(object sender, EventArgs e)
        {
            Thread objGetAbnormalNumber = new Thread(new ThreadStart(getAbnormalNumber));
            objGetAbnormalNumber.IsBackground = true;
            objGetAbnormalNumber.Start();
            this.Close();
        }

        /// <summary>
        /// Row or column -1 means a header click, which is ignored. The row index is used directly
        /// against the bound list, so it relies on grid rows being in the same order as that list.
        /// </summary>
        private void DgvOrderCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                List<BusinessOrder> lstOrder = DgvOrder.DataSource as List<BusinessOrder>;
                if (lstOrder != null && lstOrder.Count > 0)
                {
                    BusinessOrder order = lstOrder[e.RowIndex];
                    DataGridViewCell objCell = DgvOrder.CurrentCell;
                    // The action is chosen by the name of the current cell's column. "Del" always
                    // asks before deleting the pending record, whatever its status.
                    if (objCell.OwningColumn.Name == "Del")
                    {
                        DialogResult result = DrasaRiaMessageBox.ShowConfirmMsg("是否删除该订单?");
                        if (result == DialogResult.Yes)
                        {
                            DrasaRia.TBLog.BLog.GetInstance().DeleteOrderByOrderId(order.OrderId);
                            GetBusinessOrders();
                        }
                    }
                    else if (objCell.OwningColumn.Name == "Operate")
                    {
                        // BusinessStatus 0 means payment has not been confirmed yet, so the
                        // payment is queried first. QueryOnlinePay and the member-payment path in
                        // QueryOfflinePay set it to 1 once the payment is found.
                        if (order.BusinessStatus == 0)
                        {
                            QueryOrder(order);
                        }
                        else if (order.BusinessStatus == 1)
                        {
                            // When payment is confirmed but OrderStatus is 0, the business step is
                            // checked and finished through QueryOfflinePay. Any other OrderStatus
                            // only offers deletion.
                            if (order.OrderStatus == 0)
                            {
                                QueryOfflinePay(order);
                            }
                            else
                            {
                                DialogResult result = DrasaRiaMessageBox.ShowConfirmMsg("是否删除该订单?", "删除提示");
                                if (result == DialogResult.Yes)
                                {
                                    DrasaRia.TBLog.BLog.GetInstance().DeleteOrderByOrderId(order.OrderId);
                                    GetBusinessOrders();
                                    // Refresh repaints the grid after GetBusinessOrders has
                                    // already rebound it to the new page.
                                    DgvOrder.Refresh();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 查询订单
        /// </summary>
        private void QueryOrder(BusinessOrder order)
        {
            // Chooses between the online and offline query path by IsOnlinePay. The empty catch
            // absorbs any exception from either path, so a failure leaves the list as it was and
            // shows no message.
            try
            {
                if (order.IsOnlinePay)
                {
                    QueryOnlinePay(order);
                }
                else
                {
                    QueryOfflinePay(order);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 查询在线支付订单业务
        /// </summary>
        /// <param name="order"></param>
        private void QueryOnlinePay(BusinessOrder order)
        {
            // Builds the payment query from the stored order: the order id is the payment order
            // number, and this POS is the device number.
            QueryPayMaster param = new QueryPayMaster();
            param.PayOrder = order.OrderId;
            param.PayChannelExent = order.PayChannel;
            param.DeviceNo = this.POSId;
            param.PayWay = order.PayCode;
            // A blank PayChannel falls back to a fixed default channel string, so the query always
            // names some channel.
            param.PayChannel = !string.IsNullOrWhiteSpace(order.PayChannel) ? order.PayChannel : "WXPAY";
            //在线支付异常单查询日志记录
            TLog.Log.SaveLogOnlinePay(string.Format("手动在线支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}",
                order.OrderId, order.OrderAmt, order.PayCode, StaffName));
            // The result's ThreeOrderID is kept and later stored as PayReturnNo when the payment
            // is confirmed.
            QueryReturnMaster result = commPayBLL.CommQueryPay(param);
            string thirdOrderId = result.ThreeOrderID;
            // Both return_code and result_code must match PaySUCCESS, ignoring case. Anything
            // else, including an empty reply, counts as not found.
            if (string.Compare(result.return_code, PayCode.PaySUCCESS, true) == 0
               && string.Compare(result.result_code, PayCode.PaySUCCESS, true) == 0)
            {
                // The status is updated both in memory and in the BLog store, so a later reload
                // routes this order through the BusinessStatus 1 branch even if the next steps
                // fail.
                order.BusinessStatus = 1;
                order.PayReturnNo = thirdOrderId;
                TBLog.BLog.GetInstance().UpdateBStatusByOrderId(new TransferData { BusinessStatus = "1", OrderId = order.OrderId });
                // When the form was opened for one specific OrderId, the caller receives OK and
                // performs the business step itself. Otherwise the step runs here at once.
                if (!string.IsNullOrEmpty(this.OrderId))
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DgvOrder.Refresh();
                    ExecuteOrderPay(order);
                }
            }
            else
            {
                // The deletion offer below appears only while BusinessStatus is still 0. An order
                // already marked paid is left in the list.
                TLog.Log.SaveLogOnlinePay(string.Format("手动在线支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3},未查询到该订单",
                    order.OrderId, order.OrderAmt, order.PayCode, StaffName));
                //当第三方接口和本地数据库都查找不到订单时，弹出提示消息
                if (order.BusinessStatus == 0 && DrasaRiaMessageBox.ShowConfirmMsg("未查询到该订单,是否删除该订单？") == DialogResult.Yes)
                {
                    //若确定，则删除本地该异常订单
                    DrasaRia.TBLog.BLog.GetInstance().DeleteOrderByOrderId(order.OrderId);
                    // The list is reloaded after deletion so the F-key labels and row indexes
                    // match the remaining orders.
                    GetBusinessOrders();
                    this.DgvOrder.Refresh();
                }
            }
        }

        /// <summary>
        /// 执行订单业务
        /// </summary>
        /// <param name="order"></param>
        private void ExecuteOrderPay(BusinessOrder order, CustMaster objCust = null)
        {
            // Runs the stored business step named by BusinessType against the deserialized
            // BusinessContent. The four checks are separate ifs, but each compares against a
            // different literal, so at most one branch runs.
            string BusinessContent = order.BusinessContent;
            if (order.BusinessType.Equals("RCA"))//会员新增充值
            {
                // BusinessContent holds the recharge ledger as JSON, saved when the original
                // recharge was started.
                var model = new JsonFile<CustRechargeLedgerMaster>().GetInstanceByStr(BusinessContent);
                //重新获取客户最新信息,以免充值记录被覆盖
                string custId = model.custId;
                // If the customer cannot be loaded, nothing happens in this branch: no call, no
                // message, and the pending order stays in the list.
                var SelectCustomer = GetCustomer(custId);
                if (SelectCustomer != null)
                {
                    //新增会员充值请求
                    var customer = DrasaRia.Common.CommonClone.ObjClone<CustMaster>.DeepClone(SelectCustomer);
                    // The ledger id is set to the pending order's id, so the ledger lookup below,
                    // which searches by order.OrderId, finds this recharge if the server already
                    // recorded it.
                    model.id = order.OrderId;
                    // The confirmed payment return number goes into define1, and the remark gets
                    // the 补单 suffix used in logs and on the printed ticket.
                    model.define1 = order.PayReturnNo;
                    model.remark = model.remark + ",补单";
                    // Starting balance, later used as the pre-balance in ExecuteOrder. If the
                    // ledger lookup confirms the recharge, ttlRecharge is computed from it: 100
                    // used, 50 recharged and 10 free gives 160.
                    decimal currentRecharge = SelectCustomer.ttlUseRecharge;
                    // Stays Failed unless the service reply or the ledger lookup confirms success.
                    // Only Success leads to ExecuteOrder.
                    ReturnType resultType = ReturnType.Failed;
                    string strMsg = "";
                    //开启线程进行会员充值更新
                    ResultModel<CustResultJosnToData> rm = null;
                    // Filled by the ledger lookup through ref. A null left here after a lookup
                    // means the server has no such ledger entry.
                    CustRechargeLedgerMaster queryCrl = new CustRechargeLedgerMaster();
                    // Polling flag shared with the waiting dialog's delegate. It is cleared after
                    // the dialog returns, which ends a loop that is still running at its next
                    // check.
                    bool queryResult = true;
                    // The recharge call and any ledger polling run inside the delegate handed to
                    // FrmWaiting. Results reach the code after ShowDialog through captured locals:
                    // resultType, SelectCustomer and currentRecharge.
                    FrmWaiting frmWaiter = new FrmWaiting(delegate (object objYun, EventArgs args)
                    {
                        // currentRecharge is an out argument here, so the service's value replaces
                        // the starting balance read from the customer.
                        rm = CustomerBLL.GetInstance().PosCustAddRecharge(customer, model.rechargeAmt, model.freeAmt, out currentRecharge, order.OrderId, this.POSId, model.payId, "", model, this.StoreId, model.payName, false, "RCA", model.custRecRate);
                        if (rm.IsSuccess)
                        {
                            // Success needs code "0", returned data and a non-empty rechargeNo. A
                            // successful call without a rechargeNo falls through to ledger
                            // polling.
                            if (rm.Data.code.Equals("0") && rm.Data.data != null
                                && !string.IsNullOrEmpty(rm.Data.data.rechargeNo))
                            {
                                strMsg = model.remark + "成功";
                                Log.SaveLogByBusiness(strMsg);
                                resultType = ReturnType.Success;
                                // The customer returned by the service replaces the local one, so
                                // printing and ExecuteOrder use the balances after the recharge.
                                SelectCustomer = rm.Data.data;
                                SelectCustomer.rechargeNo = rm.Data.data.rechargeNo;
                                // This return leaves only the delegate, skipping the polling loop
                                // below.
                                return;
                            }
                            //执行会员流水单接口再次检测是否已经成功充值
                            while (queryResult)
                            {
                                // Polls the store's recharge ledger by order id until an entry
                                // with code "0" appears or the flag is cleared. A failed first
                                // call skips polling entirely, leaving resultType Failed.
                                ResultModel<CustReturnData> rm2 = CustomerBLL.GetInstance().GetCustrechargeledger(this.StoreId, order.OrderId, ref queryCrl);
                                if (rm2.IsSuccess && rm2.Data.code.Equals("0") && queryCrl != null)
                                {
                                    resultType = ReturnType.Success;
                                    strMsg = model.remark + "成功";
                                    SelectCustomer.rechargeNo = queryCrl.rechargeNo;
                                    SelectCustomer.ttlRecharge = currentRecharge + (model.rechargeAmt + model.freeAmt);
                                    Log.SaveLogByBusiness(strMsg);
                                    queryResult = false;
                                    break;
                                }
                                else
                                {
                                    // Five seconds between lookups. How many lookups fit depends
                                    // on how long FrmWaiting keeps its dialog open.
                                    Thread.Sleep(5000);
                                }
                            }
                        }

                    }, 30, "正在飞速充值中,请稍后...", false, true)
                    {
                        // AllowEnabled is false and the dialog is centred on screen;
                        // ShowDialog(this) blocks this handler until FrmWaiting closes.
                        AllowEnabled = false,
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    DialogResult dr = frmWaiter.ShowDialog(this);
                    // Cleared right after the dialog returns so the delegate's lookup loop, if
                    // still running, stops instead of polling on.
                    queryResult = false;
                    // The waiting form's timer and the form are released explicitly, and the GC
                    // calls follow, before the result is read.
                    frmWaiter._Timer.Dispose();
                    frmWaiter._Timer = null;
                    frmWaiter.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(50);
                    // On success the local ledger, handover row and optional ticket are written
                    // and the form closes. On failure the list is reloaded and the order stays
                    // pending.
                    if (resultType == ReturnType.Success)
                    {
                        ExecuteOrder(order, model, SelectCustomer, currentRecharge);
                        this.Close();
                    }
                    else
                    {
                        GetBusinessOrders();
                        this.DgvOrder.Refresh();
                    }
                }
            }
            // Gift package branch, parallel to the recharge branch above, with a gift ledger
            // model, a different service call and a different lookup.
            if (order.BusinessType.Equals("RGP"))//会员充值礼包
            {
                // BusinessContent here holds a gift package ledger instead of a recharge ledger.
                var model = new JsonFile<CustgiftpackageledgerMaster>().GetInstanceByStr(BusinessContent);
                //重新获取客户最新信息,以免充值记录被覆盖
                string custId = model.custId;
                var SelectCustomer = GetCustomer(custId);
                if (SelectCustomer != null)
                {
                    //新增会员充值请求
                    var customer = DrasaRia.Common.CommonClone.ObjClone<CustMaster>.DeepClone(SelectCustomer);
                    // As with recharges, the ledger id becomes the pending order id so
                    // GetCustGiftPackageledger can find it by order.OrderId.
                    model.id = order.OrderId;
                    model.define1 = order.PayReturnNo;
                    model.remark = model.remark + ",补单";
                    // Pre-balance for ExecuteOrder. The ledger-confirmed path adds rechageValue
                    // and freeAmt to it to get ttlRecharge.
                    decimal currentRecharge = SelectCustomer.ttlUseRecharge;
                    ReturnType resultType = ReturnType.Failed;
                    string strMsg = "";
                    ResultModel<CustResultJosnToData> rm = null;
                    CustgiftpackageledgerMaster queryCrl = new CustgiftpackageledgerMaster();
                    bool queryResult = true;
                    FrmWaiting frmWaiter = new FrmWaiting(delegate (object objYun, EventArgs args)
                    {
                        // Only the model is sent. The customer clone built above is not passed to
                        // this call.
                        rm = CustomerBLL.GetInstance().PosCustGiftpackage(model);
                        if (rm.IsSuccess)
                        {
                            if (rm.Data.code.Equals("0") && rm.Data.data != null
                                && !string.IsNullOrEmpty(rm.Data.data.rechargeNo))
                            {
                                strMsg = model.remark + "成功";
                                Log.SaveLogByBusiness(strMsg);
                                resultType = ReturnType.Success;
                                SelectCustomer = rm.Data.data;
                                SelectCustomer.rechargeNo = rm.Data.data.rechargeNo;
                                return;
                            }
                            //执行会员流水单接口再次检测是否已经成功充值
                            while (queryResult)
                            {
                                // This lookup takes only the order id, not the store id, and the
                                // gift ledger's transNo becomes the recharge number.
                                ResultModel<CustReturnData> rm2 = CustomerBLL.GetInstance().GetCustGiftPackageledger(order.OrderId, ref queryCrl);
                                if (rm2.IsSuccess && rm2.Data.code.Equals("0") && queryCrl != null)
                                {
                                    resultType = ReturnType.Success;
                                    strMsg = model.remark + "成功";
                                    SelectCustomer.rechargeNo = queryCrl.transNo;
                                    SelectCustomer.ttlRecharge = currentRecharge + (model.rechageValue + model.freeAmt);
                                    Log.SaveLogByBusiness(strMsg);
                                    queryResult = false;
                                    break;
                                }
                                else
                                {
                                    // Three seconds between lookups here, against five in the
                                    // recharge branch.
                                    Thread.Sleep(3000);
                                }
                            }
                        }

                    }, 30, "正在飞速充值中,请稍后...", false, true)
                    {
                        AllowEnabled = false,
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    DialogResult dr = frmWaiter.ShowDialog(this);
                    queryResult = false;
                    frmWaiter._Timer.Dispose();
                    frmWaiter._Timer = null;
                    frmWaiter.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(50);
                    if (resultType == ReturnType.Success)
                    {
                        // The gift ledger is converted into a recharge ledger so ExecuteOrder can
                        // store and hand it over like a recharge. The gift ledger itself is passed
                        // too, for printing.
                        var pgLedgerMaster = GetCustRechargeLedger(queryCrl);
                        ExecuteOrder(order, pgLedgerMaster, SelectCustomer, currentRecharge, queryCrl);
                        this.Close();
                    }
                    else
                    {
                        GetBusinessOrders();
                        this.DgvOrder.Refresh();
                    }
                }
            }
            // Sale branch: the stored SalesCommonMaster is saved as a completed sale.
            if (order.BusinessType.Equals("S"))//销售
            {
                var salesCommon = new JsonFile<SalesCommonMaster>().GetInstanceByStr(BusinessContent);
                if (salesCommon != null)
                {
                    SalesHMaster objSalesHMaster = salesCommon.objSalesH;
                    // Header, detail lines and payment lines are all moved to the current handover
                    // before saving, so the sale counts toward the shift that finishes it, not the
                    // one that started it.
                    objSalesHMaster.HandoverId = SysConfig.GetInstance().HandoverHId;
                    salesCommon.lstSalesDetail.ForEach(p =>
                    {
                        p.HandoverId = SysConfig.GetInstance().HandoverHId;
                    });
                    salesCommon.lstSalesPay.ForEach(p =>
                    {
                        p.HandoverId = SysConfig.GetInstance().HandoverHId;
                    });
                    // objCust is passed only by the member-payment path in QueryOfflinePay. Other
                    // callers pass null.
                    if (SysConfig.GetInstance().ExecuteSaveSales(salesCommon, this.IsPrintRecharge, objCust))
                    {
                        if (!string.IsNullOrEmpty(this.OrderId))
                        {
                            // When the form serves one specific order, the caller is told OK and
                            // the pending record is left for it to handle.
                            this.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            // Otherwise the pending record is removed only after the save
                            // succeeded. A failed save leaves it in the list for another try.
                            DrasaRia.TBLog.BLog.GetInstance().DeleteOrderByOrderId(order.OrderId);
                            GetBusinessOrders();
                            DgvOrder.Refresh();
                        }
                    }
                }
            }
            // Change exchanges are completed by getChange, which writes income/outgo and payment
            // records and sets DialogResult.
            if (order.BusinessType.Equals("COIN"))//兑换零钱
            {
                getChange(order);
            }
        }


        /// <summary>
        /// 查询离线支付订单业务
        /// </summary>
        /// <param name="order"></param>
        private void QueryOfflinePay(BusinessOrder order)
        {
            // Used for offline orders and for orders already marked paid. It first checks whether
            // the server already holds the ledger entry and completes locally if so; otherwise it
            // offers to run ExecuteOrderPay, which performs the service call.
            string BusinessContent = order.BusinessContent;
            if (order.BusinessType.Equals("RCA"))//会员新增充值
            {
                // Same ledger JSON as in ExecuteOrderPay. Here it is only used to finish locally,
                // not to call the recharge service.
                var model = new JsonFile<CustRechargeLedgerMaster>().GetInstanceByStr(BusinessContent);

                //重新获取客户最新信息,以免充值记录被覆盖
                string custId = model.custId;
                var SelectCustomer = GetCustomer(custId);
                if (SelectCustomer != null)
                {
                    // Pre-balance kept for ExecuteOrder, as in the online path.
                    decimal currentRecharge = SelectCustomer.ttlUseRecharge;
                    model.define1 = order.PayReturnNo;
                    //开启线程进行会员充值更新
                    string strMsg = "";
                    // Remains Failed unless the lookup confirms the recharge. Unlike
                    // ExecuteOrderPay, this path never calls the recharge service before polling.
                    ReturnType resultType = ReturnType.Failed;
                    CustRechargeLedgerMaster queryCrl = new CustRechargeLedgerMaster();
                    bool queryResult = true;
                    // Only polling happens in this delegate. The first argument passed to
                    // FrmWaiting is 15 here, not 30 as in ExecuteOrderPay.
                    FrmWaiting frmWaiter = new FrmWaiting(delegate (object objYun, EventArgs args)
                    {
                        //执行会员流水单接口再次检测是否已经成功充值
                        while (queryResult)
                        {
                            // Lookup by store id and order id. A matching entry means the recharge
                            // already reached the server and only local records are missing.
                            ResultModel<CustReturnData> rm2 = CustomerBLL.GetInstance().GetCustrechargeledger(this.StoreId, order.OrderId, ref queryCrl);
                            if (rm2.IsSuccess && rm2.Data.code.Equals("0") && queryCrl != null)
                            {
                                resultType = ReturnType.Success;
                                strMsg = model.remark + "成功";
                                SelectCustomer.rechargeNo = queryCrl.rechargeNo;
                                SelectCustomer.ttlRecharge = currentRecharge + (model.rechargeAmt + model.freeAmt);
                                Log.SaveLogByBusiness(strMsg);
                                queryResult = false;
                                break;
                            }
                            else
                            {
                                // Three seconds between lookups.
                                Thread.Sleep(3000);
                            }
                        }
                    }, 15, "正在查询订单信息,请稍后...", false, true)
                    {
                        AllowEnabled = false,
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    DialogResult dr = frmWaiter.ShowDialog(this);
                    // Stops the delegate's loop once the dialog returns, whatever the outcome.
                    queryResult = false;
                    frmWaiter._Timer.Dispose();
                    frmWaiter._Timer = null;
                    frmWaiter.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);
                    // Not found: the operator may go on and perform the recharge through
                    // ExecuteOrderPay, which calls the service with the stored amounts.
                    if (queryCrl == null || resultType != ReturnType.Success)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("未查询到该订单,可继续补单完成充值,是否继续完成补单？") == DialogResult.Yes)
                        {
                            ExecuteOrderPay(order);
                        }
                    }
                    else
                    {
                        // Found: only the local ledger, handover row and optional ticket are
                        // written, without another service call.
                        if (queryCrl != null && resultType == ReturnType.Success)
                        {
                            ExecuteOrder(order, model, SelectCustomer, currentRecharge);
                        }
                    }
                }
            }
            else if (order.BusinessType.Equals("RGP"))//会员充值礼包
            {
                // Gift package counterpart of the recharge branch above, with the same found /
                // not-found split.
                var model = new JsonFile<CustgiftpackageledgerMaster>().GetInstanceByStr(BusinessContent);
                //重新获取客户最新信息,以免充值记录被覆盖
                string custId = model.custId;
                var SelectCustomer = GetCustomer(custId);
                if (SelectCustomer != null)
                {
                    decimal currentRecharge = SelectCustomer.ttlUseRecharge;
                    model.define1 = order.PayReturnNo;
                    //开启线程进行会员充值更新
                    string strMsg = "";
                    ReturnType resultType = ReturnType.Failed;
                    CustgiftpackageledgerMaster queryCrl = new CustgiftpackageledgerMaster();
                    bool queryResult = true;
                    FrmWaiting frmWaiter = new FrmWaiting(delegate (object objYun, EventArgs args)
                    {
                        //执行会员流水单接口再次检测是否已经成功充值
                        while (queryResult)
                        {
                            // The gift lookup takes only the order id. transNo plays the role of
                            // the recharge number.
                            ResultModel<CustReturnData> rm2 = CustomerBLL.GetInstance().GetCustGiftPackageledger(order.OrderId, ref queryCrl);
                            if (rm2.IsSuccess && rm2.Data.code.Equals("0") && queryCrl != null)
                            {
                                resultType = ReturnType.Success;
                                strMsg = model.remark + "成功";
                                SelectCustomer.rechargeNo = queryCrl.transNo;
                                SelectCustomer.ttlRecharge = currentRecharge + (model.rechageValue + model.freeAmt);
                                Log.SaveLogByBusiness(strMsg);
                                queryResult = false;
                                break;
                            }
                            else
                            {
                                Thread.Sleep(3000);
                            }
                        }
                    }, 15, "正在查询订单信息,请稍后...", false, true)
                    {
                        AllowEnabled = false,
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    DialogResult dr = frmWaiter.ShowDialog(this);
                    queryResult = false;
                    frmWaiter._Timer.Dispose();
                    frmWaiter._Timer = null;
                    frmWaiter.Dispose();
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    Thread.Sleep(10);
                    // Not found: the operator may continue and run the package purchase through
                    // ExecuteOrderPay.
                    if (queryCrl == null || resultType != ReturnType.Success)
                    {
                        if (DrasaRiaMessageBox.ShowConfirmMsg("未查询到该订单,可继续完成补单,是否继续？") == DialogResult.Yes)
                        {
                            ExecuteOrderPay(order);
                        }
                    }
                    else
                    {
                        if (queryCrl != null && resultType == ReturnType.Success)
                        {
                            // Found: the gift ledger is turned into a recharge ledger for
                            // ExecuteOrder, as in the online path.
                            var pgLedgerMaster = GetCustRechargeLedger(queryCrl);
                            ExecuteOrder(order, pgLedgerMaster, SelectCustomer, currentRecharge, queryCrl);
                        }
                    }
                }
            }
            else if (order.BusinessType.Equals("S"))//销售
            {
                // Sale branch. Only sales with a customer id on the header and pay code "AD" are
                // handled here. Any other sale passes through this method with no effect.
                var salesCommon = new JsonFile<SalesCommonMaster>().GetInstanceByStr(BusinessContent);
                if (salesCommon != null)
                {
                    SalesHMaster objSalesHMaster = salesCommon.objSalesH;
                    if (objSalesHMaster != null && !string.IsNullOrEmpty(objSalesHMaster.CustId) && order.PayCode.Equals("AD"))
                    {
                        // The customer is loaded so it can be passed as objCust when the sale is
                        // saved.
                        var SelectCustomer = GetCustomer(objSalesHMaster.CustId);
                        if (SelectCustomer != null)
                        {
                            string strMsg = "";
                            ReturnType resultType = ReturnType.Failed;
                            CustRechargeLedgerMaster queryCrl = new CustRechargeLedgerMaster();
                            bool queryResult = true;
                            FrmWaiting frmWaiter = new FrmWaiting(delegate (object objYun, EventArgs args)
                            {

                                //执行会员流水单接口再次检测是否已经成功扣款
                                while (queryResult)
                                {
                                    // Checks whether the member deduction for this order already
                                    // exists in the store's recharge ledger.
                                    ResultModel<CustReturnData> rm2 = CustomerBLL.GetInstance().GetCustrechargeledger(this.StoreId, order.OrderId, ref queryCrl);
                                    if (rm2.IsSuccess && rm2.Data.code.Equals("0") && queryCrl != null)
                                    {
                                        resultType = ReturnType.Success;
                                        SelectCustomer.rechargeNo = queryCrl.rechargeNo;
                                        Log.SaveLogByBusiness(strMsg);
                                        queryResult = false;
                                        break;
                                    }
                                    else
                                    {
                                        // Three seconds between lookups.
                                        Thread.Sleep(3000);
                                    }
                                }
                            }, 15, "正在查询订单信息,请稍后...", false, true)
                            {
                                AllowEnabled = false,
                                StartPosition = FormStartPosition.CenterScreen
                            };

                            DialogResult dr = frmWaiter.ShowDialog(this);
                            queryResult = false;
                            frmWaiter._Timer.Dispose();
                            frmWaiter._Timer = null;
                            frmWaiter.Dispose();
                            GC.Collect();
                            GC.WaitForPendingFinalizers();
                            Thread.Sleep(10);
                            // Not found: the operator may still save the sale through
                            // ExecuteOrderPay, passing the loaded customer along.
                            if (queryCrl == null || resultType != ReturnType.Success)
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg("未查询到该订单,可继续完成补单,是否继续？") == DialogResult.Yes)
                                {
                                    ExecuteOrderPay(order, SelectCustomer);
                                }
                            }
                            else
                            {
                                if (queryCrl != null && resultType == ReturnType.Success)
                                {
                                    // Found: the deduction's rechargeNo becomes PayReturnNo and
                                    // the order is marked paid in memory and in BLog before the
                                    // sale is saved.
                                    order.BusinessStatus = 1;
                                    order.PayReturnNo = queryCrl.rechargeNo;
                                    TBLog.BLog.GetInstance().UpdateBStatusByOrderId(new TransferData { BusinessStatus = "1", OrderId = order.OrderId });
                                    // With a specific OrderId the caller gets OK. Otherwise
                                    // ExecuteOrderPay's sale branch saves the sale and removes the
                                    // pending record.
                                    if (!string.IsNullOrEmpty(this.OrderId))
                                    {
                                        this.DialogResult = DialogResult.OK;
                                    }
                                    else
                                    {
                                        this.DgvOrder.Refresh();
                                        ExecuteOrderPay(order, SelectCustomer);
                                    }
                                }
                            }

                        }
                    }
                }
            }
            else if (order.BusinessType.Equals("COIN"))//兑换零钱
            {
                getChange(order);
            }
        }

        /// <summary>
        /// 确认订单
        /// </summary>
        /// <param name="order"></param>
        /// <param name="model"></param>
        /// <param name="SelectCustomer"></param>
        /// <param name="currentRecharge"></param>
        private void ExecuteOrder(BusinessOrder order, CustRechargeLedgerMaster model, CustMaster SelectCustomer, decimal currentRecharge, CustgiftpackageledgerMaster custgiftpackageledger = null)
        {
            // The pending record is deleted first, so if any later step throws, the order is
            // already gone from the list even though the local ledger may be incomplete.
            DrasaRia.TBLog.BLog.GetInstance().DeleteOrderByOrderId(order.OrderId);
            // Fills the fields the stored JSON lacks: the server recharge number, the balance
            // before recharge, this operator and the minimum customer value.
            model.rechargeNo = SelectCustomer.rechargeNo;
            model.preBalanceAmt = currentRecharge;
            model.createdBy = StaffId;
            model.remark = model.remark + "成功";
            model.minCustValue = SelectCustomer.minCustValue;
            // The ledger is written through the BLL's own command, separate from the handover
            // transaction below.
            CustRechargeLedgerBLL.GetInstance().CustNewRecharge(CustRechargeLedgerBLL.GetInstance().AddCommand(model));

            //交班存储数据
            if (CommonParam.GetInstance().NeedHandover)
            {
                // When handover is required, the handover detail row is written in its own
                // transaction, and the log records whether that succeeded.
                List<DBSQLCommand> lstSqlCommand = new List<DBSQLCommand>();
                HandoverDetailMater ht = GetHandoverDetail(model);
                lstSqlCommand.Add(HandoverDetailBLL.GetInstance().Add(ht));
                bool executeHander = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSqlCommand);
                string strLog = string.Format("会员充值单{0}写入交班明细{1},手动补单", ht.DocNo, executeHander);
                // Only the log wording changes for gift packages. The handover row is built the
                // same way.
                if (model.rechargeType.Equals("RGP"))
                {
                    strLog = string.Format("会员礼包单{0}写入交班明细{1},手动补单", ht.DocNo, executeHander);
                }
                Log.SaveLogByBusiness(strLog);
            }

            // Recharges print through CustPrintData and gift packages through the gift ledger.
            // Each print form is created and disposed at once, with nothing else done to it here.
            if (this.IsPrintRecharge)
            {
                if (model.rechargeType.Equals("RCA"))
                {
                    CustPrintData printData = GetPrintData(model, SelectCustomer);
                    printData.printTickerNum = "1";//全局设置中打印数由于配置参数有变，已影响到非现金支付小票的打印份数，在此重新赋值实际打印份数，后续有机会再优化
                    using (var frmPrint = new FrmCommonPrint(printData, false))
                    {
                    }
                }
                if (model.rechargeType.Equals("RGP"))
                {
                    using (var frmPrint = new FrmCommonPrint(custgiftpackageledger, false))
                    {
                    }
                }
            }
            // Reloads the list so the finished order disappears and the F-key labels shift to the
            // remaining rows.
            this.GetBusinessOrders();
            this.DgvOrder.Refresh();
            DrasaRiaMessageBox.ShowMsg(string.Format("订单处理成功!"));
        }

        /// <summary>
        /// 获取客户信息
        /// </summary>
        /// <returns></returns>
        private CustMaster GetCustomer(string id)
        {
            // Returns null unless the call succeeds with code "0" and an empty msg. Callers treat
            // null as "do nothing".
            CustMaster SelectCustomer = null;
            ResultModel<ResultComDataBinDing> rm = CustomerBLL.GetInstance().GetLstCustById(id);

            // A forced collection and a short sleep run after every customer lookup, before the
            // reply is read.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);

            if (rm != null && rm.IsSuccess && rm.Data != null)
            {
                // The data field is a JSON string for one customer, deserialized into CustMaster.
                if (rm.Data.code.Equals("0") && string.IsNullOrEmpty(rm.Data.msg))
                {
                    string responseJson = rm.Data.data;
                    SelectCustomer = new JsonFile<CustMaster>().GetInstanceByStr(rm.Data.data);
                }
                // Code "1" with a message is logged as an error. Other unexpected codes return
                // null without a log.
                if (rm.Data.code.Equals("1") && !string.IsNullOrEmpty(rm.Data.msg))
                {
                    Log.SaveLogByError("查询会员信息:" + rm.Data.msg);
                }
            }
            return SelectCustomer;
        }

        /// <summary>
        /// 获取交班明细表信息接口
        /// </summary>
        /// <returns></returns>
        private HandoverDetailMater GetHandoverDetail(CustRechargeLedgerMaster custRechargeLedger)
        {
            // Maps a recharge ledger to one handover detail row. A null ledger gives null.
            if (custRechargeLedger != null)
            {
                // DocAmt and PayAmt are both rechargeAmt, so free amounts are excluded. TAType "A"
                // marks an ordinary transaction, not a refund.
                return new HandoverDetailMater
                {
                    Id = DrasaRia.Common.Utils.GuidToStringID(),                          //当前明细id
                    DocNo = custRechargeLedger.rechargeNo,                  //单据号
                    DocType = custRechargeLedger.rechargeType,              //单据类型
                    TAType = "A",                                           //T为退款，A为一般交易
                    DocId = custRechargeLedger.id,                          //单据id
                    PayDate = custRechargeLedger.rechargeDate,              //支付日期
                    PayAmt = custRechargeLedger.rechargeAmt,                //支付金额
                    PayCode = custRechargeLedger.payCode,                   //支付代码
                    PayName = custRechargeLedger.payName,                   //支付名称
                    PayTime = custRechargeLedger.createdTime,               //支付时间
                    DocAmt = custRechargeLedger.rechargeAmt,                //单据金额不包括赠送金额
                    HandoverCode = CommonParam.GetInstance().HandoverCode,  //交班编码
                    HandoverId = SysConfig.GetInstance().HandoverHId,       //交班号
                    POSId = POSId,                                          //POSID
                    StoreId = StoreId,                                      //门店ID
                    StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName,//门店名称
                    CreatedBy = StaffId,                                    //交班人Id
                    CreatedTime = SysConfig.CurrentDateTimeString           //创建时间
                };
            }
            // Callers in this form pass a non-null ledger, so this null is not reached from here.
            return null;
        }

        /// <summary>
        /// 是否打印单据
        /// </summary>
        private bool IsPrintRecharge { get; set; }

        /// <summary>
        /// 设置打印图标
        /// </summary>
        private void SetPrintPic()
        {
            // A missing INI entry counts as true, so tickets print by default. Otherwise the
            // stored text decides through GetBoolValue.
            IsPrintRecharge = string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintRecharge.ToString())) || INIFile.GetInstance().IniReadValue("POS", INIType.IsPrintRecharge.ToString()).GetBoolValue();
            string filePath;
            string picName = "";
            // The icon names depend on the skin: 2 and 3 have their own checked and unchecked
            // images, and any other skin uses the default pair.
            if (SysConfig.GetInstance().Skin == 2)
            {
                picName = "login_uncheck1_cizuan";
                if (IsPrintRecharge)
                {
                    picName = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                picName = "uncheck_blue";
                if (IsPrintRecharge)
                {
                    picName = "check_blue";
                }
            }
            else
            {
                picName = "login_uncheck1";
                if (IsPrintRecharge)
                {
                    picName = "login_check1";
                }
            }
            // The icon path is relative under icon/salespic. An empty result leaves the current
            // image unchanged.
            filePath = Utils.GetFilePath(string.Format(@"icon/salespic/{0}.png", picName));
            if (!string.IsNullOrEmpty(filePath))
            {
                PicPrint.BackgroundImageLayout = ImageLayout.Stretch;
                PicPrint.BackgroundImage = Image.FromFile(filePath);
            }
        }

        /// <summary>
        /// 组织打印数据
        /// </summary>
        /// <returns></returns>
        private CustPrintData GetPrintData(CustRechargeLedgerMaster model, CustMaster SelectCustomer)
        {
            // Keeps only the third '-'-separated part of rechargeNo, so a number "x-y-z" prints as
            // "z". A number with fewer than two hyphens throws IndexOutOfRangeException here.
            string custRecNo = model.rechargeNo.Split('-')[2].ToString();
            CustPrintData printData = new CustPrintData();
            printData.id = model.custId;
            printData.storeId = model.storeId;
            printData.posId = model.posId;
            printData.rechargeNo = custRecNo;
            printData.custName = SelectCustomer.custName;
            printData.custCode = SelectCustomer.custCode;
            printData.rechargeAmt = model.rechargeAmt;//额度
            // ttlRecharge comes from the customer object, which the calling path has already
            // updated after the recharge.
            printData.ttlRecharge = SelectCustomer.ttlRecharge;
            // preBalanceAmt was set by ExecuteOrder to the balance read before the recharge.
            printData.preBalanceAmt = model.preBalanceAmt;//余额
            printData.freeAmt = model.freeAmt;//赠送额度
            printData.freePoint = model.freePoint.GetDecimal();
            printData.PayName = model.payName;
            printData.cardRemainAmt = SelectCustomer.ttlscRemainAmt;
            printData.itemtimesAllCount = SelectCustomer.cardCount;
            printData.couponAllCount = SelectCustomer.couponCount.GetInt();
            printData.Remark = model.remark;
            printData.rechargeDate = model.rechargeDate;//充值日期
            printData.minCustValue = model.minCustValue;//本金
            printData.ttlUseRecharge = SelectCustomer.ttlUseRecharge;
            // The operator on the ticket is the staff member using this form, not whoever started
            // the original recharge.
            printData.salesmanrId = this.StaffId;
            printData.salesmanName = this.StaffName;
            printData.salesmanrCode = this.StaffCode;
            return printData;
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PicPrintClick(object sender, EventArgs e)
        {
            // Toggles printing, saves the new value to the INI file so it persists across
            // sessions, and redraws the checkbox icon. lblPrint, PicPrint and Ctrl+P all come
            // here.
            IsPrintRecharge = !IsPrintRecharge;
            var sz = IsPrintRecharge ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.IsPrintRecharge, sz);
            SetPrintPic();
        }

        /// <summary>
        /// Esc closes the form. F1–F10 act on rows 0–9 of the current page, and F11/F12 trigger the
        /// abnormal-sale replace and delete buttons whatever tab is showing.
        /// </summary>
        private void FrmBusinessOrderKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.P)
            {
                this.PicPrintClick(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.F1)
            {
                OperateOrder(0);
            }
            if (e.KeyCode == Keys.F2)
            {
                OperateOrder(1);
            }
            if (e.KeyCode == Keys.F3)
            {
                OperateOrder(2);
            }
            if (e.KeyCode == Keys.F4)
            {
                OperateOrder(3);
            }
            if (e.KeyCode == Keys.F5)
            {
                OperateOrder(4);
            }
            if (e.KeyCode == Keys.F6)
            {
                OperateOrder(5);
            }
            if (e.KeyCode == Keys.F7)
            {
                OperateOrder(6);
            }
            if (e.KeyCode == Keys.F8)
            {
                OperateOrder(7);
            }
            if (e.KeyCode == Keys.F9)
            {
                OperateOrder(8);
            }
            if (e.KeyCode == Keys.F10)
            {
                OperateOrder(9);
            }
            if (e.KeyCode == Keys.F11)
            {
                btnreplacement_BtnClick(null, null);
            }
            if (e.KeyCode == Keys.F12)
            {
                btnDelete_BtnClick(null, null);
            }
        }

        /// <summary>
        /// 键盘功能按键触发订单操作
        /// </summary>
        private void OperateOrder(int num)
        {
            // The row comes from the key number, not from the current cell. A current cell only
            // needs to exist. The empty catch absorbs errors, so a key for a row that is not on
            // the page does nothing.
            try
            {
                int index = num;
                if (this.DgvOrder.CurrentCell != null && this.DgvOrder.CurrentCell.RowIndex > -1)
                {
                    List<BusinessOrder> lstOrder = DgvOrder.DataSource as List<BusinessOrder>;
                    if (lstOrder != null && lstOrder.Count >= 0)
                    {
                        BusinessOrder order = lstOrder[index];
                        // Same routing as the Operate column in DgvOrderCellClick: query while
                        // unpaid, finish when paid, and otherwise offer deletion.
                        if (order.BusinessStatus == 0)
                        {
                            QueryOrder(order);
                        }
                        else if (order.BusinessStatus == 1)
                        {
                            if (order.OrderStatus == 0)
                            {
                                QueryOfflinePay(order);
                            }
                            else
                            {
                                DialogResult result = DrasaRiaMessageBox.ShowConfirmMsg("是否删除该订单?", "删除提示");
                                if (result == DialogResult.Yes)
                                {
                                    DrasaRia.TBLog.BLog.GetInstance().DeleteOrderByOrderId(order.OrderId);
                                    GetBusinessOrders();
                                    DgvOrder.Refresh();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// 获取充值记账信息
        /// </summary>
        /// <param name="pgLedger"></param>
        /// <returns></returns>
        private CustRechargeLedgerMaster GetCustRechargeLedger(CustgiftpackageledgerMaster pgLedger)
        {
            // Maps a gift package ledger onto a recharge ledger with type "RGP" so ExecuteOrder
            // can store it and hand it over. A null payAmt becomes 0, freeAmt is 0, salesId
            // repeats the id, and isUpload is set to 1.
            return new CustRechargeLedgerMaster
            {
                id = pgLedger.id,//充值记账表
                storeId = pgLedger.storeId,
                posId = pgLedger.posId,
                custId = pgLedger.custId,
                rechargeDate = pgLedger.transDate,
                rechargeNo = pgLedger.transNo,
                rechargeType = "RGP",
                rechargeName = pgLedger.packageName,
                rechargeAmt = pgLedger.payAmt.GetValueOrDefault(),
                freeAmt = 0.00M,
                preBalanceAmt = pgLedger.preBalanceAmt,
                remark = pgLedger.remark,
                payId = pgLedger.payId,
                payAmt = pgLedger.payAmt,
                salesId = pgLedger.id,
                isDelete = 0,
                isUpload = 1,
                salesmanId = pgLedger.salesmanId,
                createdBy = pgLedger.createdBy,
                createdTime = pgLedger.createdTime,
                lastUpdateBy = pgLedger.createdBy,
                lastUpdateTime = pgLedger.createdTime,
                define1 = pgLedger.define1,
                define2 = pgLedger.define2,
                salesmanName = pgLedger.salesmanName,
                aprrovedBy = pgLedger.createdBy,
                handoverId = pgLedger.handoverId,
            };
        }

        #region 支付异常单模块
        /// <summary>
        /// The empty check looks at the detail grid, not the header grid. The call below receives
        /// string.Empty instead of one sales number, then a bulk deletion is logged and the tab is
        /// reloaded.
        /// </summary>
        private void btnbatchDelete_BtnClick(object sender, EventArgs e)
        {
            if (this.dgvAbnormalDeils.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无单据信息");
                return;
            }
            else
            {
                string info = string.Format("是否确认删除所有单据");
                if (DrasaRiaMessageBox.ShowConfirmMsg(info, "确认") != DialogResult.Yes)
                {
                    return;
                }
                else
                {
                    ReplaceOrder.ReplaceDeletePutOrderNew(string.Empty);
                    Log.SaveLogByBusiness(string.Format("手动删除所有第三方支付异常单,操作人:{0}", this.StaffName));
                    AbnormalData();
                }
            }

        }
        /// <summary>
        /// Deletes the selected abnormal sale by TableSalesNo and records the deletion through
        /// ReplaceSaveDeletePutOrder. The confirmation shows lstSelect.CreatedTime, the only
        /// identifier shown to the operator.
        /// </summary>
        private void btnDelete_BtnClick(object sender, EventArgs e)
        {
            if (this.dgvAbnormalDeils.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无单据信息");
                return;
            }
            else
            {
                string info = string.Format("是否确认删除单据:[{0}]", lstSelect.CreatedTime);
                if (DrasaRiaMessageBox.ShowConfirmMsg(info, "确认") != DialogResult.Yes)
                {
                    return;
                }
                else
                {
                    ReplaceOrder.ReplaceDeletePutOrderNew(lstSelect.TableSalesNo);
                    ReplaceOrder.ReplaceSaveDeletePutOrder(lstSelect);
                    Log.SaveLogByBusiness(string.Format("手动删除第三方支付异常单:{0},操作人:{1}", lstSelect.TableSalesNo, this.StaffName));
                    AbnormalData();

                }
            }

        }
        /// <summary>
        /// Completes the selected abnormal sale. First the payment is confirmed by a method that
        /// depends on the pay code, then ReplacementOrder saves the sale, and finally the tab is
        /// reloaded whatever the result.
        /// </summary>
        private void btnreplacement_BtnClick(object sender, EventArgs e)
        {
            if (this.dgvAbnormalDeils.Rows.Count <= 0)
            {
                DrasaRiaMessageBox.ShowMsg("无单据信息");
                return;
            }
            else
            {
                string info = string.Format("是否确认手动补单:[{0}]", lstSelect.CreatedTime);
                if (DrasaRiaMessageBox.ShowConfirmMsg(info, "确认") != DialogResult.Yes)
                {
                    return;
                }
                else
                {
                    bool isQueryOk = false;
                    string ThirdOrderId = string.Empty;
                    //从配置表中，根据支付代码判断在线支付和离线的支付，做不同的操作
                    PaymentMaster objPayment = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == lstSelect.PayCode);
                    // Online payments other than XFJ are checked with the payment service, under a
                    // waiting dialog whose first argument is 60.
                    if (objPayment != null && !String.IsNullOrEmpty(objPayment.PayCode) && objPayment.OnlinePay == "1" && objPayment.PayCode != "XFJ")
                    {
                        new FrmWaiting((objYun, args) =>
                        {
                            isQueryOk = OnlinePayQuery(out ThirdOrderId);
                        }, 60, "正在补单，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(this);
                        //将order_id作为第三方单号传可能会有bug，没有查询到相应的第三方单号会返回错误，记录错误信息作为后续优化的参考
                        if (!isQueryOk)
                        {
                            // When iSRepOrder is on, an unconfirmed online payment may still be
                            // booked as a credit entry, but only after confirmation and only for
                            // staff with PayEnforce or an authorization through GetStaffRule.
                            if (SysConfig.GetInstance().iSRepOrder)
                            {
                                if (DrasaRiaMessageBox.ShowConfirmMsg(string.Format("未查询到该订单,是否继续以记账方式进行补单"), "确认") != DialogResult.Yes)
                                {
                                    return;
                                }
                                else if (!SysConfig.GetInstance().G_LoginStaff.PayEnforce && !GetStaffRule(BaseForm.Authorize.PayEnforce, this.StaffCode))
                                {
                                    // Staff without that permission stop here. isQueryOk stays
                                    // false, so a booking that does go ahead gets the credit
                                    // remark and a fresh sales id.
                                    return;
                                }
                            }
                            else
                            {
                                // With credit booking switched off, an unconfirmed online payment
                                // ends the replacement.
                                DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单"), "确认", 20);
                                return;
                            }
                        }
                    }
                    else if (string.Compare(lstSelect.PayCode, SysConfig.ADPayCode, true) == 0)
                    {
                        // Pay code AD is confirmed against the member recharge ledger. Not found
                        // ends the replacement with no credit option.
                        new FrmWaiting((objYun, args) =>
                        {
                            //只处理会员扣款都写分库表的情景
                            isQueryOk = CustPayQuery(out ThirdOrderId);
                        }, 60, "正在补单，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(this);
                        //将order_id作为第三方单号传可能会有bug，没有查询到相应的第三方单号会返回错误，记录错误信息作为后续优化的参考
                        if (!isQueryOk)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单"), "确认", 20);
                            return;
                        }
                    }
                    else if (objPayment != null && objPayment.PayCode == "XFJ" && lstSelect.GZXFJLogMaster != null && lstSelect.GZXFJLogMaster.pattern == "1")
                    {
                        // For XFJ with pattern "1", the stored payment log is submitted again
                        // instead of being queried. The log's order number becomes the third-party
                        // id.
                        ThirdOrderId = lstSelect.GZXFJLogMaster.order_no;
                        PayMaster payMaster = new PayMaster();
                        // Amount, card and type come from the stored log. The payment time is now,
                        // and it is written back to the log on success for the later post.
                        payMaster.PayAmt = Convert.ToDecimal(lstSelect.GZXFJLogMaster.total_price);
                        payMaster.PayAuthNo = lstSelect.GZXFJLogMaster.card_no;
                        payMaster.PayOrdNo = ThirdOrderId;
                        payMaster.Paytype = lstSelect.GZXFJLogMaster.pay_type;
                        payMaster.Paytime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        payMaster.pattern = 1;
                        YGZXFJReturnDataMaster payResult = YGZXFJPayBLL.YXFJPay(payMaster);
                        if (payResult != null)
                        {
                            string subCode = payResult.sub_code;
                            string code = payResult.code;
                            string msg = payResult.msg;
                            // Success needs code "200" and sub_code equal to GZXFJSUCCESS,
                            // compared ignoring case. isQueryOk stays false on this path, so
                            // ReplacementOrder uses the unpaid remark and a new id.
                            if (subCode != null && code != null && string.Compare(code, "200", true) == 0 && string.Compare(subCode, YGZXFJCode.GZXFJSUCCESS.ToString(), true) == 0)
                            {
                                lstSelect.GZXFJLogMaster.create_date = payMaster.Paytime;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(msg))
                                {
                                    // A message from the service is shown in place of the generic
                                    // not-found text.
                                    DrasaRiaMessageBox.ShowMsg(msg, "补单", 20);
                                    return;
                                }
                                DrasaRiaMessageBox.ShowMsg("未查询到该订单", "补单", 20);
                                return;
                            }
                        }
                        else
                        {
                            DrasaRiaMessageBox.ShowMsg("未查询到该订单", "补单", 20);
                            return;
                        }
                    }
                    else if (objPayment != null && objPayment.PayCode == SysConfig.YFKPayCode)//预付卡补单查询接口
                    {
                        // Prepaid card payments are confirmed through YFKQuery, which uses the
                        // order id itself as the third-party id.
                        new FrmWaiting((objYun, args) =>
                        {
                            isQueryOk = YFKQuery(out ThirdOrderId);
                        }, 60, "正在补单,请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(this);
                        //将order_id作为第三方单号传可能会有bug，没有查询到相应的第三方单号会返回错误，记录错误信息作为后续优化的参考
                        if (!isQueryOk)
                        {
                            DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单"), "确认", 20);
                            return;
                        }
                    }
                    else
                    {
                        // Any pay code not matched by the branches above, including a code missing
                        // from G_LstPayment, ends here without a save.
                        DrasaRiaMessageBox.ShowMsg(string.Format("未查询到该订单"), "确认", 20);
                        return;
                    }
                    string strSalesId = string.Empty;
                    // strSalesId receives the header id but is not read afterwards in this
                    // handler.
                    if (ReplacementOrder(isQueryOk, ThirdOrderId, out strSalesId))
                    {
                        // After a successful save, XFJ and YGZXFJ sales with a stored log are
                        // posted to the payment service. Only a successful post is logged, and a
                        // failed post does not undo the sale.
                        if (string.Compare(lstSelect.PayCode, SysConfig.YGZXFJPayCode, true) == 0 || string.Compare(lstSelect.PayCode, SysConfig.XFJPayCode, true) == 0)
                        {
                            if (lstSelect.GZXFJLogMaster != null)
                            {
                                QueryPayMaster postOrder = new QueryPayMaster();
                                postOrder.Amt = Convert.ToDecimal(lstSelect.GZXFJLogMaster.total_price);
                                postOrder.Paytype = lstSelect.GZXFJLogMaster.pay_type;
                                postOrder.PayAuthNo = lstSelect.GZXFJLogMaster.card_no;
                                postOrder.PayOrder = lstSelect.GZXFJLogMaster.order_no;
                                postOrder.PayTime = lstSelect.GZXFJLogMaster.create_date;
                                postOrder.pattern = lstSelect.GZXFJLogMaster.pattern.GetInt();
                                postOrder.PayWay = "YGZXFJ";
                                postOrder.PayUserCode = lstSelect.GZXFJLogMaster.user_no;
                                QueryReturnMaster postResult = commPayBLL.CommPostPayOrder(postOrder);
                                if (string.Compare(postResult.return_code, PayCode.PaySUCCESS, true) == 0
                                    && string.Compare(postResult.result_code, PayCode.PaySUCCESS, true) == 0)
                                {
                                    TLog.Log.SaveLogOnlinePay(string.Format("提交订单成功"));
                                }
                            }
                        }
                        // The abnormal list is reloaded below on both outcomes, so a saved sale
                        // drops out because ReplacementOrder removed it.
                        DrasaRiaMessageBox.ShowMsg("手动补单成功", 1);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("手动补单失败");
                    }
                    AbnormalData();//重新绑定 
                }

            }
        }

        /// <summary>
        /// Header clicks (row -1) are ignored. Any data row updates the detail grid and the summary
        /// labels through BindChData.
        /// </summary>
        private void dgvAbnormalH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                BindChData(e.RowIndex);
            }
        }

        /// <summary>
        /// 执行操作含对显示数据的更改
        /// </summary>
        /// <param name="isQueryOk"></param>
        /// <param name="ThirdOrderId"></param>
        public bool ReplacementOrder(bool isQueryOK, string ThirdOrderId, out string strSalesId)
        {
            // Rebuilds lstSelect into a saleable document: header totals, one payment line and
            // detail lines with the order discounts spread over them, then saves it. Any exception
            // is logged and turns into false.
            try
            {
                // The original creation time is used as sale time, payment time and line time, so
                // the sale is dated when it was attempted, not when it is completed. A value that
                // cannot be parsed throws and ends in the catch.
                string payTime = lstSelect.CreatedTime;
                SalesHMaster objSalesHMaster = lstSelect.objSalesH;
                // The stored header id is kept only when the payment was confirmed and the id is
                // non-empty. A credit booking or a blank id gets a new GUID. strSalesId receives
                // the same value.
                strSalesId = objSalesHMaster.Id = isQueryOK && objSalesHMaster.Id != "" && !string.IsNullOrEmpty(objSalesHMaster.Id) ? objSalesHMaster.Id : DrasaRia.Common.Utils.GuidToStringID().ToString();
                objSalesHMaster.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                objSalesHMaster.StoreId = this.StoreId;
                objSalesHMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                objSalesHMaster.ChangeAmt = 0;
                objSalesHMaster.CreatedBy = StaffId;
                objSalesHMaster.CreatedTime = payTime;
                objSalesHMaster.Remark = isQueryOK ? "该单据为手动补单(已支付)" : "该单据为手动补单";
                objSalesHMaster.POSId = this.POSId;
                objSalesHMaster.POSType = "S";
                objSalesHMaster.SalesType = "S";
                objSalesHMaster.SalesDate = Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
                objSalesHMaster.HandoverId = SysConfig.GetInstance().HandoverHId;
                // The quantity total is formatted with QtyNumber decimals, parsed back and
                // rounded. With QtyNumber 2, a total of 3.456 becomes "3.46" and then 3.46.
                decimal tmpSaleQty = lstSelect.lstSalesDetail.Sum(p => p.SalesQty);
                decimal resoSaleQty = decimal.Parse(tmpSaleQty.ToString("N" + SysConfig.GetInstance().G_BaseParamConfig.QtyNumber));
                objSalesHMaster.SalesQty = decimal.Round(resoSaleQty, SysConfig.GetInstance().G_BaseParamConfig.QtyNumber);
                // Captured before ShareALLDisAmt runs, because ShareTTLDiscAmt reads this field
                // instead of the header.
                TTLDiscAmt = objSalesHMaster.TTLDiscAmt;
                objSalesHMaster.PayAmt = lstSelect.PayAmt;
                // DisorderSalesNo "1" in the INI data is passed as the flag GetMaxSalesNo takes.
                // The next number is prefixed with SalesType "S".
                bool nowsalesno = SysConfig.GetInstance().SysINIData.DisorderSalesNo == "1" ? true : false;
                objSalesHMaster.SalesNo = objSalesHMaster.SalesType + SalesHBLL.GetInstance().GetMaxSalesNo(POSId, nowsalesno);

                string strMakubun = string.Empty;
                // The short serial is six date digits, the POS id and the last four characters of
                // SalesNo. SalesNo "S0000123" on POS "01" ends in "010123". Numbers shorter than 8
                // characters get an empty serial.
                if (objSalesHMaster.SalesNo.Length >= 8)
                {
                    //缩码 日期 + 机器号 + 销售单后4位
                    strMakubun = DateTime.Now.ToString("yyMMdd") + objSalesHMaster.POSId + objSalesHMaster.SalesNo.Substring(objSalesHMaster.SalesNo.Length - 4, 4);
                }
                objSalesHMaster.SerialNum = strMakubun;
                string strSalesHNo = objSalesHMaster.Id;
                objSalesHMaster.SalesTime = payTime;
                objSalesHMaster.CashierId = this.StaffId;
                objSalesHMaster.CashierName = this.StaffName;
                objSalesHMaster.CashierCode = this.StaffCode;
                // POSType was set to "S" above and is set to "M" here. The saved header carries
                // "M".
                objSalesHMaster.POSType = "M";
                objSalesHMaster.IsUpload = 0;
                // These header values feed the allocation steps below. They must be copied before
                // ShareALLDisAmt runs.
                FullMarkdownAmt = objSalesHMaster.FullMarkdownAmt;
                FullOrderDiscountAmt = objSalesHMaster.FullOrderDiscount;
                RoundAmt = objSalesHMaster.RoundAmt;
                decimal dElecBar, dNoOrgElecBar;
                dNoOrgElecBar = dElecBar = 0.0M;

                // The barcode part of RetailAmt depends on ElecBarRule. The first two rules sum
                // OrgSalesAmt plus SingleDiscAmt over undiscounted barcode lines with a non-zero
                // OrgSalesAmt, the third rule uses RetailPrice times quantity, and any other rule
                // gives 0.
                if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWEEEEEC", true) == 0 || string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNEEEEEC", true) == 0)
                {
                    dElecBar = Math.Round(lstSelect.lstSalesDetail.FindAll(p => p.ElecBarItem == true && p.OrgSalesAmt != 0.0M && p.IsDiscount == false && p.IsVIPDiscount == false).Sum(p => p.OrgSalesAmt + p.SingleDiscAmt), 2);
                }
                else if (string.Compare(SysConfig.ElecBarRule, "FFWWWWWNNNNNC", true) == 0)
                {
                    dElecBar = Math.Round(lstSelect.lstSalesDetail.FindAll(p => p.ElecBarItem == true).Sum(p => p.RetailPrice * p.SalesQty), 2);
                }

                // Non-barcode lines add RetailPrice times quantity. With 12.35 of barcode value
                // and 2 × 3.10 of other goods, RetailAmt is 18.55.
                dNoOrgElecBar = Math.Round(lstSelect.lstSalesDetail.FindAll(p => p.ElecBarItem == false).Sum(p => p.RetailPrice * p.SalesQty), 2);
                objSalesHMaster.RetailAmt = Math.Round(dNoOrgElecBar + dElecBar, 2);
                // SalesAmt equals the amount paid, not the sum of the lines. The line allocations
                // below bring the line amounts toward that figure.
                objSalesHMaster.SalesAmt = lstSelect.PayAmt;
                // Free lines (IsFree "1") are left out of the header discount and VIP discount
                // totals.
                objSalesHMaster.DiscountAmt = Math.Round(lstSelect.lstSalesDetail.FindAll(p => p.IsFree == "0").Sum(p => p.DiscountByOne * p.SalesQty), 2);
                objSalesHMaster.VIPDiscAmt = Math.Round(lstSelect.lstSalesDetail.FindAll(p => p.IsFree == "0").Sum(p => p.VIPDiscAmt * p.SalesQty), 2);

                // Any earlier payment lines are replaced by exactly one line covering the whole
                // PayAmt with the sale's pay code.
                lstSalesPay = new List<SalesPayMaster>();
                // A pay code missing from the payment table leaves CurrentPayment without an Id,
                // and the next lines throw. The catch reports that as failure.
                CurrentPayment = PaymentBLL.GetInstance().GetModelPayCode(lstSelect.PayCode);
                SalesPayMaster objSalesPayMaster = new SalesPayMaster();
                objSalesPayMaster.Id = DrasaRia.Common.Utils.GuidToStringID();
                objSalesPayMaster.ChangeFlag = 0;
                objSalesPayMaster.PayCode = lstSelect.PayCode; ;
                objSalesPayMaster.PayId = CurrentPayment.Id;
                objSalesPayMaster.POSId = this.POSId;
                objSalesPayMaster.StoreId = this.StoreId;
                objSalesPayMaster.PayName = CurrentPayment.PayName;
                objSalesPayMaster.StoreCode = this.StoreId;
                objSalesPayMaster.PayDate = Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
                objSalesPayMaster.PayAmt = lstSelect.PayAmt;
                // The confirmed third-party id, or an empty string when the sale is booked without
                // confirmation.
                objSalesPayMaster.PayTransId = ThirdOrderId;
                objSalesPayMaster.IsAllowChange = CurrentPayment.AllowChange == 1;
                objSalesPayMaster.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                objSalesPayMaster.LklRemark = string.Empty;
                objSalesPayMaster.Remark = isQueryOK ? "该单据为手动补单(已支付)" : "该单据以记账方式手动补单";
                // Remark carries the payment channel, set by GetAbnormalData. A blank channel
                // falls back to the same default channel string used for queries.
                objSalesPayMaster.Define1 = lstSelect.Remark != "" ? lstSelect.Remark : "WXPAY";
                objSalesPayMaster.LineNo = 1;
                lstSalesPay.Add(objSalesPayMaster);

                // Header identity, cashier and time are copied onto each payment line so they
                // match the saved header.
                lstSalesPay.ForEach(p =>
                {
                    p.CreatedBy = objSalesHMaster.CreatedBy;
                    p.CreatedTime = payTime;
                    p.SalesId = objSalesHMaster.Id;
                    p.SalesNo = objSalesHMaster.SalesNo;
                    p.StoreCode = objSalesHMaster.StoreCode;
                    p.StoreId = objSalesHMaster.StoreId;
                    p.SalesId = objSalesHMaster.Id;
                    p.CashierId = objSalesHMaster.CashierId;
                    p.CashierCode = objSalesHMaster.CashierCode;
                    p.CashierName = objSalesHMaster.CashierName;
                });

                lstSelect.lstSalesPay = lstSalesPay;

                
                //计算并摊销折扣到商品
                List<SalesDetailMaster> tmpLstSalesDetailMaster = ShareALLDisAmt(objSalesHMaster);
                tmpLstSalesDetailMaster.ForEach(p =>
                {
                    // Every line gets a fresh id. A retried replacement therefore inserts new
                    // detail rows instead of reusing old ids.
                    p.id = Utils.GuidToStringID();
                    p.StoreId = objSalesHMaster.StoreId;
                    p.StoreCode = objSalesHMaster.StoreCode;
                    p.CreatedBy = objSalesHMaster.CreatedBy;
                    p.CreatedTime = payTime;
                    p.SalesDate = Convert.ToDateTime(payTime).ToString("yyyy-MM-dd");
                    p.SalesNo = objSalesHMaster.SalesNo;
                    p.SalesId = objSalesHMaster.Id;
                    p.IsUpload = 0;
                    p.SalesType = "S";
                    // After allocation SellingAmt holds the line's share of the paid total, and it
                    // becomes the line's SalesAmt.
                    p.SalesAmt = p.SellingAmt;
                    //折扣总金额
                    p.DiscountAmt = p.IsFree == "1" ? Math.Round(p.RetailPrice * p.SalesQty, 2) : Math.Round(p.DiscountByOne * p.SalesQty, 2);
                    //VIP折扣金额
                    p.VIPDiscAmt = p.IsFree == "1" ? 0.00M : Math.Round(p.VIPDiscAmt * p.SalesQty, 2);
                    //商品级其它款折金额
                    p.TTLDiscAmt = p.IsFree == "1" ? 0.00M : p.TTLDiscAmt + p.DiscountAmount + Math.Round(p.SingleDiscPrice * p.SalesQty, 2);
                    //单品后台折扣金额
                    p.SingleDiscAmt = p.IsFree == "1" ? 0.00M : Math.Round(p.SingleDiscPrice * p.SalesQty, 2);
                    // For a free line, DiscountAmt is the whole retail value rounded to two
                    // decimals, and the other discounts are zero. Other lines multiply each per-unit figure
                    // by quantity and round to two decimals. TTLDiscAmt adds the allocated share,
                    // DiscountAmount and the single discount. Example: 1.20 + 0.50 + 0.30 gives
                    // 2.00.
                    p.SingleTTLDiscAmt = p.DiscountAmt + p.VIPDiscAmt + p.SingleDiscAmt;
                    // The order-level discount on a line is its allocated markdown plus its
                    // TTLDiscAmt as recomputed above.
                    p.FullOrderTTLDiscAmt = p.FullMarkdownAmt + p.TTLDiscAmt;
                });

                #region 这段代码是由于模拟收银员给子商户使用的，要求不能创建updatesync表里面的日志

                // Stores with a ParentId save without creating sync log entries. All others create
                // them.
                bool uploadSyncLog = true;
                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId))
                {
                    uploadSyncLog = false;
                }
                #endregion

                lstSelect.lstSalesDetail = tmpLstSalesDetailMaster;
                // BaseGroupCost "1" switches GroupSalesCost on for this save.
                lstSelect.GroupSalesCost = SysConfig.GetInstance().G_BaseParamConfig.BaseGroupCost == "1";
                bool isSuccess = SalesCommonBLL.GetInstance().SaveSalesNo(lstSelect, uploadSyncLog, SysConfig.GetInstance().StoreSysCodeIsNull).IsSuccess;
                if (isSuccess)
                {
                    // The day's counter is advanced only after a successful save, so the next
                    // GetMaxSalesNo does not hand out the same number.
                    SalesHBLL.nDayMaxNo = SalesHBLL.nDayMaxNo + 1;
                    DailyOperateLog.SaveOpeLog("18", string.Format("在线支付补单,订单号:{0},操作人员:{1},支付金额:{2},支付方式:{3}",
                        objSalesHMaster.SalesNo, this.StaffName, lstSelect.PayAmt, CurrentPayment.PayName), null, null);
                    TLog.Log.SaveLogOnlinePay(string.Format("手动补单成功,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}",
                        lstSelect.objSalesH.SalesNo, lstSelect.PayAmt, lstSelect.PayCode, this.StaffName));
                    // The pending abnormal record is removed only after the sale has been saved.
                    ReplaceOrder.ReplaceDeletePutOrderNew(lstSelect.TableSalesNo);
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                // The out value must be assigned on this path too. Callers see an empty id
                // together with false.
                strSalesId = string.Empty;
                TLog.Log.SaveLogOnlinePay(string.Format("手动补单失败,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3},错误码:{4}",
                        lstSelect.objSalesH.SalesNo, lstSelect.PayAmt, lstSelect.PayCode, this.StaffName, ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// Queries the payment service with fields GetAbnormalData copied from the stored order:
        /// tableName is the order id, Remark the channel, tableId the return number, DocNo the
        /// payment info and custCode the creator.
        /// </summary>
        public bool OnlinePayQuery(out string ThirdOrderId)
        {
            try
            {
                QueryPayMaster tmpQuery = new QueryPayMaster();
                tmpQuery.PayOrder = lstSelect.tableName;
                tmpQuery.PayChannel = lstSelect.Remark != "" ? lstSelect.Remark : "WXPAY";
                tmpQuery.PayWay = lstSelect.PayCode;
                // The query number is the stored payment return number when present, otherwise the
                // order id.
                tmpQuery.QueryOrder = string.IsNullOrEmpty(lstSelect.tableId) ? lstSelect.tableName : lstSelect.tableId;
                tmpQuery.PayTime = lstSelect.CreatedTime != "" ? Convert.ToDateTime(lstSelect.CreatedTime).ToString("yyyyMMdd") : DateTime.Now.ToString("yyyyMMdd");
                tmpQuery.StoreCode = SysConfig.GetInstance().G_StoreInfo.StoreSysCode;
                tmpQuery.StoreId = this.StoreId;
                tmpQuery.DeviceNo = this.POSId;
                tmpQuery.PayTime = lstSelect.DocNo;
                tmpQuery.PayAuthNo = lstSelect.custCode; //会员号
                Log.SaveLogOnlinePay(string.Format("[手动补单]在线支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3}",
                    lstSelect.tableName, lstSelect.PayAmt, lstSelect.PayCode, StaffName));
                QueryReturnMaster result = this.commPayBLL.CommQueryPay(tmpQuery);
                // Both codes must match PaySUCCESS, ignoring case. Only then is ThreeOrderID
                // returned as the third-party id.
                if (string.Compare(result.return_code, PayCode.PaySUCCESS, true) == 0
                    && string.Compare(result.result_code, PayCode.PaySUCCESS, true) == 0)
                {
                    ThirdOrderId = result.ThreeOrderID;
                    return true;
                }
                else
                {
                    ThirdOrderId = string.Empty;
                    return false;
                }

            }
            catch (Exception)
            {
                // Any exception, including a date that cannot be parsed, counts as not found.
                ThirdOrderId = string.Empty;
                return false;
            }
        }
        /// <summary>
        /// Looks for the member deduction in the store's recharge ledger by order id. True needs a
        /// successful call, code "0" and a non-null ledger, and the ledger's rechargeNo becomes the
        /// third-party id.
        /// </summary>
        public bool CustPayQuery(out string ThirdOrderId)
        {
            bool isQueryOk = false;
            CustRechargeLedgerMaster custRechargeLedgerMaster = new CustRechargeLedgerMaster();
            Log.SaveLogByBusiness(string.Format("[手动补单]会员支付异常订单发起订单查询,查询订单号:{0}",
                     lstSelect.tableName));
            ResultModel<CustReturnData> rm = CustomerBLL.GetInstance().GetCustrechargeledger(this.StoreId, lstSelect.tableName, ref custRechargeLedgerMaster);
            if (rm.IsSuccess)
            {
                if (rm.Data.code.Equals("0"))
                {
                    if (custRechargeLedgerMaster != null)
                    {
                        ThirdOrderId = custRechargeLedgerMaster.rechargeNo;
                        // The full ledger reply is logged as JSON next to the order and amount,
                        // for later reconciliation.
                        string jsonStr = JsonConvert.SerializeObject(custRechargeLedgerMaster);
                        Log.SaveLogByBusiness(string.Format("[手动补单]会员支付异常订单发起订单查询,单据号:{0},单据金额:{1},支付方式:{2},补单人:{3},查询接口返回信息:{4}",
                     lstSelect.tableName, lstSelect.PayAmt, lstSelect.PayCode, StaffName, jsonStr));
                        isQueryOk = true;
                    }
                    else
                    {
                        ThirdOrderId = string.Empty;
                    }
                }
                else
                {
                    ThirdOrderId = string.Empty;
                }
            }
            else
            {
                ThirdOrderId = string.Empty;
            }
            // ThirdOrderId is assigned on every path before this return. There is no try/catch, so
            // exceptions reach the caller's waiting dialog.
            return isQueryOk;
        }

        /// <summary>
        /// Confirms a prepaid card payment by looking up card ledger entries with the order id as
        /// the transaction id. At least one entry counts as paid.
        /// </summary>
        public bool YFKQuery(out string ThirdOrderId)
        {
            try
            {
                Log.SaveLogByBusiness(string.Format("[手动补单]预付卡支付异常订单发起订单查询,查询订单号:{0},单据金额:{1},补单人:{2}",
             lstSelect.tableName, lstSelect.PayAmt, StaffName));
                ResultModel<preCardPayMaster<posPrecardledgerList>> rm = new ResultModel<preCardPayMaster<posPrecardledgerList>>();
                rm = PerCardBLL.GetByTransId(this.StoreId, lstSelect.tableName);
                if (rm != null && rm.IsSuccess && rm.Data.code.Equals("0") && rm.Data != null && rm.Data.posPrecardledgerList != null && rm.Data.posPrecardledgerList.Count > 0)
                {
                    string jsonStr = JsonConvert.SerializeObject(rm.Data.posPrecardledgerList);
                    Log.SaveLogByBusiness(string.Format("[手动补单]预付卡支付异常订单发起订单查询,接口返回信息:{0}", jsonStr));
                    // No separate third-party number is used: the order id itself becomes the
                    // payment transaction id.
                    ThirdOrderId = lstSelect.tableName;
                    return true;
                }
                else
                {
                    ThirdOrderId = string.Empty;
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception during the lookup is reported as not found.
                ThirdOrderId = string.Empty;
                return false;
            }
        }


        /// <summary>
        /// 分摊总折扣金额
        /// </summary>
        /// <param name="objSalesH"></param>
        public List<SalesDetailMaster> ShareALLDisAmt(SalesHMaster salesHMaster)
        {
            // The four steps run in a fixed order, and each one reads the SellingAmt the previous
            // step left. Changing the order changes how much each line receives.
            var lstSd = DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(lstSelect.lstSalesDetail);
            if (lstSd == null || lstSd.Count <= 0)
            {
                return null;
            }

            //为了计算整单满减和整单减折扣叠加，先把金额初始化为折扣后金额
            lstSd.Where(p => p.IsFree != "1").ToList().ForEach(p =>
            {
                // Each non-free line starts from its amount after item discounts. The unit price
                // is floored to three decimals: 10.00 over 3 units gives 3.333. A zero quantity
                // throws here.
                p.SellingAmt = p.ShopSalesAmt;
                p.SellingPrice = Math.Floor(p.SellingAmt / p.SalesQty * 1000) / 1000;
            });

            //处理整单满减
            ShareFullMarkdownAmt(lstSd);

            //处理整单减折扣叠加
            ShareOrderDiscountAmt(lstSd);

            //处理整单总折扣金额
            ShareTTLDiscAmt(lstSd);

            //处理整单尾数抹零
            ShareRoundAmt(lstSd, salesHMaster);

            return lstSd;
        }

        //处理整单满减
        private void ShareFullMarkdownAmt(List<SalesDetailMaster> lstSd)
        {
            // Spreads FullMarkdownAmt over lines flagged FixedFullOrgPrice in proportion to
            // SellingAmt, rounding shares to cents. The last line takes the remainder so the
            // shares add up exactly.
            List<SalesDetailMaster> tmpLstSalesDetail = lstSd.FindAll(p => p.FixedFullOrgPrice);
            if (tmpLstSalesDetail == null || tmpLstSalesDetail.Count <= 0)
            {
                return;
            }
            decimal dSumShopAmt = tmpLstSalesDetail.Sum(p => p.SellingAmt);
            decimal dTmpFullAmt = 0.0M;
            for (int i = 0; i < tmpLstSalesDetail.Count; i++)
            {
                decimal dShareValue = 0.0M;
                SalesDetailMaster objSdm = tmpLstSalesDetail[i];
                decimal dSdmShopAmt = objSdm.SellingAmt;
                if (i == tmpLstSalesDetail.Count - 1)
                {
                    // Remainder example: 10.00 over 33.33, 33.33 and 33.34 gives 3.33, 3.33, and
                    // then 10.00 − 6.66 = 3.34 on the last line.
                    dShareValue = this.FullMarkdownAmt - dTmpFullAmt;
                }
                else
                {
                    dShareValue = Math.Round(this.FullMarkdownAmt * (dSdmShopAmt / dSumShopAmt), 2);
                }
                // Price and amount change only when the line has a quantity and a non-zero share.
                // The share is still recorded in FullMarkdownAmt either way.
                if (objSdm.SalesQty != 0 && dShareValue != 0.0M)
                {
                    // The new unit price is floored to three decimals. The amount is reduced
                    // exactly, so price times quantity may fall slightly below the amount.
                    objSdm.SalesPrice = Math.Floor((objSdm.SellingAmt - dShareValue) / objSdm.SalesQty * 1000) / 1000;
                    objSdm.SellingPrice = objSdm.SalesPrice;
                    objSdm.SellingAmt = objSdm.SellingAmt - dShareValue;
                }
                objSdm.FullMarkdownAmt = objSdm.FullMarkdownAmt + dShareValue;
                dTmpFullAmt += dShareValue;
            }
        }

        //处理整单减折扣叠加
        private void ShareOrderDiscountAmt(List<SalesDetailMaster> lstSd)
        {
            // Spreads FullOrderDiscountAmt over lines flagged IsDiscountAmount. Shares are floored
            // to tenths and the last line takes the remainder.
            List<SalesDetailMaster> tmpLstSalesDetail = lstSd.FindAll(p => p.IsDiscountAmount);
            if (tmpLstSalesDetail == null || tmpLstSalesDetail.Count <= 0)
            {
                return;
            }
            decimal dSumShopAmt = tmpLstSalesDetail.Sum(p => p.SellingAmt);
            decimal dFullOrderDiscountAmt = this.FullOrderDiscountAmt;
            decimal dTmpOrderDiscountAmt = 0.0M;
            for (int i = 0; i < tmpLstSalesDetail.Count; i++)
            {
                decimal dShareValue = 0.0M;
                SalesDetailMaster objSdm = tmpLstSalesDetail[i];
                decimal dSdmShopAmt = objSdm.SellingAmt;
                if (i == tmpLstSalesDetail.Count - 1)
                {
                    dShareValue = dFullOrderDiscountAmt - dTmpOrderDiscountAmt;
                }
                else
                {
                    // Flooring to 0.1: 5.00 over lines worth 1 and 2 gives the first line
                    // floor(16.6)/10 = 1.6, leaving 3.4 for the last.
                    dShareValue = Math.Floor(dFullOrderDiscountAmt * (dSdmShopAmt / dSumShopAmt) * 10) / 10;
                }
                if (objSdm.SalesQty != 0 && dShareValue != 0.0M)
                {
                    objSdm.SalesPrice = Math.Floor((objSdm.SellingAmt - dShareValue) / objSdm.SalesQty * 1000) / 1000;
                    objSdm.SellingPrice = objSdm.SalesPrice;
                    objSdm.SellingAmt = objSdm.SellingAmt - dShareValue;
                }
                // DiscountAmount accumulates, so a line already holding a discount amount keeps it
                // and adds this share.
                objSdm.DiscountAmount = objSdm.DiscountAmount + dShareValue;
                dTmpOrderDiscountAmt += dShareValue;
            }
        }

        //处理整单总折扣金额
        private void ShareTTLDiscAmt(List<SalesDetailMaster> lstSd)
        {
            // Lines with IsEnjoyVIPPrice "1" are sorted by ascending SellingAmt, so the largest
            // line comes last and absorbs the rounding remainder.
            List<SalesDetailMaster> tmpLstSalesDetail = lstSd.FindAll(p => p.IsEnjoyVIPPrice.Equals("1")).OrderBy(p => p.SellingAmt).ToList();
            if (tmpLstSalesDetail == null || tmpLstSalesDetail.Count <= 0)
            {
                return;
            }
            // Nothing is spread when the header has no positive total discount.
            if (TTLDiscAmt <= 0.0M)
            {
                return;
            }
            decimal dSumDetalShopAmt = tmpLstSalesDetail.Sum(p => p.SellingAmt);
            decimal dTmpDicountAmt = 0.0M;
            decimal dVIPDiscountPrice = TTLDiscAmt;
            // A zero or negative total line value skips the allocation to avoid division by zero.
            if (dSumDetalShopAmt > 0)
            {
                for (int i = 0; i < tmpLstSalesDetail.Count; i++)
                {
                    decimal dShareValue = 0.0M;
                    SalesDetailMaster objSdm = tmpLstSalesDetail[i];
                    decimal dSdmShopAmt = objSdm.SellingAmt;
                    if (i == tmpLstSalesDetail.Count - 1)
                    {
                        dShareValue = dVIPDiscountPrice - dTmpDicountAmt;
                    }
                    else
                    {
                        // Example: 2.00 over lines worth 20 and 80 gives 0.4 to the first line and
                        // 1.6 to the last.
                        dShareValue = Math.Floor(dVIPDiscountPrice * (dSdmShopAmt / dSumDetalShopAmt) * 10) / 10;
                    }
                    if (objSdm.SalesQty != 0 && dShareValue != 0.0M)
                    {
                        objSdm.SalesPrice = Math.Floor((objSdm.SellingAmt - dShareValue) / objSdm.SalesQty * 1000) / 1000;
                        objSdm.SellingPrice = objSdm.SalesPrice;
                        objSdm.SellingAmt = objSdm.SellingAmt - dShareValue;
                    }
                    // Unlike the other steps, TTLDiscAmt is overwritten with the share instead of
                    // added to.
                    objSdm.TTLDiscAmt = dShareValue;
                    dTmpDicountAmt += dShareValue;
                }
            }
        }

        /// <summary>
        /// 整单尾数抹零 用摊销后的实际金额来计算
        /// </summary>
        /// <param name="objSalesH"></param>
        private void ShareRoundAmt(List<SalesDetailMaster> lstDetail, SalesHMaster salesHMaster)
        {
            // Takes the rounding amount from the header, not from the RoundAmt field. It is
            // applied only when the configured round type is not NotRound.
            if (lstDetail == null)
            {
                return;
            }
            decimal tmpRoundAmt = 0.00M;
            tmpRoundAmt = salesHMaster.RoundAmt;
            salesHMaster.RoundAmt = tmpRoundAmt;
            if (SysConfig.GetInstance().G_BaseParamConfig.sRoundType != SRoundType.NotRound)
            {
                DivideEveryItem(lstDetail, tmpRoundAmt);
            }

        }

        /// <summary>
        /// 整单尾数摊销到每个商品
        /// </summary>
        /// <param name="lstDetail"></param>
        /// <param name="tmpRoundAmt"></param>
        private void DivideEveryItem(List<SalesDetailMaster> lstDetail, decimal tmpRoundAmt)
        {
            //找出金额最大的明细，把抹零金额扣在金额最大的商品上
            SalesDetailMaster objMin = lstDetail.OrderByDescending(p => Math.Abs(p.SellingAmt)).FirstOrDefault();
            // The line with the largest absolute amount absorbs the whole rounding. The
            // subtraction is done on the magnitude and the sign is restored, so −25.37 with 0.37
            // rounding becomes −25.00.
            if (objMin != null)
            {
                bool bSufNet = false;
                decimal dWillWriteOffPrice = objMin.SellingAmt;
                if (dWillWriteOffPrice < 0)
                {
                    bSufNet = true;
                    dWillWriteOffPrice = Math.Abs(dWillWriteOffPrice);
                }
                decimal dWillWriteOff = dWillWriteOffPrice - tmpRoundAmt;
                // The unit price is recomputed from the new amount and floored to three decimals:
                // 25.00 over 2 units gives 12.500. A zero quantity throws.
                objMin.SellingPrice = Math.Floor(Math.Abs((dWillWriteOff / objMin.SalesQty)) * 1000) / 1000;
                objMin.SellingAmt = bSufNet ? (-dWillWriteOff) : dWillWriteOff;
                // RoundAmt accumulates on the line, and TmpRoundAmt mirrors the new total.
                objMin.RoundAmt += tmpRoundAmt;
                objMin.TmpRoundAmt = objMin.RoundAmt;
            }
        }

        /// <summary>
        /// Fills the three summary labels from the given sale: line count, total of line SalesAmt
        /// to two decimals, and payment name from G_LstPayment, or the raw code when it is not
        /// configured.
        /// </summary>
        public void compute(SalesCommonMaster salesCommonMaster)
        {
            if (salesCommonMaster != null && salesCommonMaster.lstSalesDetail != null && salesCommonMaster.lstSalesDetail.Count > 0)
            {
                string countdetails = salesCommonMaster.lstSalesDetail.Count().ToString();
                // The total uses the SalesAmt values the caller just set: SalesPrice-based in
                // AbnormalData and RetailPrice-based in BindChData.
                decimal amt = salesCommonMaster.lstSalesDetail.Sum(sd => sd.SalesAmt);
                string paycode = salesCommonMaster.PayCode;
                PaymentMaster list = SysConfig.GetInstance().G_LstPayment.Find(p => p.PayCode == paycode);
                lblnumber1.Text = string.Format("件数:{0}", countdetails);
                lblCountAmt.Text = string.Format("总金额:{0}", amt.ToString("N2"));
                string paycodename = list != null ? list.PayName : paycode;
                lblPayCode.Text = string.Format("支付方式:{0}", paycodename);
            }
            else
            {
                // Without a sale or lines, only the label captions remain.
                lblnumber1.Text = $"件数:";
                lblCountAmt.Text = $"总金额:";
                lblPayCode.Text = $"支付方式:";
            }
        }
        #endregion

        /// <summary>
        /// Each tab switch reloads the tab's data from scratch, so the list reflects work done
        /// elsewhere since the last view.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab.Tag.ToString() == "1")
            {
                GetBusinessOrders();
            }
            else if (this.tabControl1.SelectedTab.Tag.ToString() == "2")
            {
                AbnormalData();
            }
        }
        /// <summary>
        /// 绑定查询在线支付异常订单数据
        /// </summary>
        private void AbnormalData()
        {
            // The order-ID text box serves as the query filter for the abnormal-sale list.
            string orderID = this.txtCouponCode.Text;
            lstAbnormal = GetAbnormalData(orderID);
            if (lstAbnormal == null)
            {
                lstAbnormal = new List<SalesCommonMaster>();
                this.dgvAbnormalDeils.DataSource = null;
                lblnumber1.Text = $"件数:";
                lblCountAmt.Text = $"总金额:";
                lblPayCode.Text = $"支付方式:";
            }
            else if (lstAbnormal.Count > 0)
            {
                //初始化选中第一条
                lstSelect = lstAbnormal[0];
                // The first row is selected and its lines shown. If it has no lines, lstSelect
                // still moves to it, but the detail grid and labels keep their previous content.
                if (lstAbnormal[0] != null && lstAbnormal[0].lstSalesDetail != null && lstAbnormal[0].lstSalesDetail.Count > 0)
                {
                    lstAbnormal[0].lstSalesDetail.ForEach(p =>
                    {
                        // Line amounts are recomputed as SalesPrice times quantity before binding,
                        // feeding the subtotal column and the total in compute.
                        p.SalesAmt = p.SalesPrice * p.SalesQty;
                    });
                    this.dgvAbnormalDeils.DataSource = lstAbnormal[0].lstSalesDetail;
                    compute(lstSelect);
                }
            }
            else
            {
                // An empty result clears the detail grid and the labels. The header grid is then
                // bound to the empty list.
                this.dgvAbnormalDeils.DataSource = null;
                lblnumber1.Text = $"件数:";
                lblCountAmt.Text = $"总金额:";
                lblPayCode.Text = $"支付方式:";
            }
            //主表绑定
            this.dgvAbnormalH.DataSource = lstAbnormal;
        }
        /// <summary>
        /// Fetches pending orders matching orderID under a waiting dialog, then turns each one's
        /// stored content into a SalesCommonMaster row for the header grid.
        /// </summary>
        private List<SalesCommonMaster> GetAbnormalData(string orderID)
        {
            List<BusinessOrder> lstOrders = new List<BusinessOrder>();
            new FrmWaiting((objYun, args) =>
            {
                lstOrders = BLog.GetInstance().GetBusinessOrder(orderID, string.Empty);
            }, 60, "正在获取异常单信息，请稍后...", false, true) { StartPosition = FormStartPosition.CenterScreen }.ShowDialog(this);
            List<SalesCommonMaster> lstSalesCommonMasters = new List<SalesCommonMaster>();
            // Row numbers start at 1001 and increase by one per order, so the first row shows
            // 1001.
            int lineNo = 1001;
            if (lstOrders != null && lstOrders.Count > 0)
            {
                foreach (var item in lstOrders)
                {
                    SalesCommonMaster sCommon = new SalesCommonMaster();
                    // The stored JSON supplies the sale lines, and the fields below overwrite
                    // header data with values from the pending order record.
                    sCommon = new JsonFile<SalesCommonMaster>().GetInstanceByStr(item.BusinessContent);
                    sCommon.LineNo = lineNo;
                    sCommon.CreatedTime = item.CreatedTime;
                    sCommon.PayCode = item.PayCode;
                    sCommon.PayAmt = item.OrderAmt;
                    // These mappings are what OnlinePayQuery, CustPayQuery and YFKQuery read:
                    // tableName is the order id, TableSalesNo the order number, tableId the return
                    // number, Remark the channel, DocNo the payment info, custCode the creator.
                    sCommon.tableName = item.OrderId;
                    sCommon.TableSalesNo = item.OrderNo;
                    sCommon.tableId = item.PayReturnNo;
                    sCommon.Remark = item.PayChannel;
                    sCommon.DocNo = item.PayInfo;
                    sCommon.custCode = item.CreatedBy;
                    lineNo++;
                    lstSalesCommonMasters.Add(sCommon);
                }
            }
            return lstSalesCommonMasters;

        }

        private void BindChData(int nIndex)
        {
            // Reads the row from the header grid's bound list. The selection changes only when
            // that row has detail lines.
            List<SalesCommonMaster> lstSalesCommons = (List<SalesCommonMaster>)this.dgvAbnormalH.DataSource;
            if (lstSalesCommons != null && nIndex <= lstSalesCommons.Count)
            {
                var objSalesCommon = lstSalesCommons[nIndex];
                if (objSalesCommon != null && objSalesCommon.lstSalesDetail != null && objSalesCommon.lstSalesDetail.Count > 0)
                {
                    lstSelect = objSalesCommon;
                    objSalesCommon.lstSalesDetail.ForEach(p =>
                    {
                        // Clicked rows compute SalesAmt from RetailPrice, unlike the first-row
                        // load in AbnormalData, which uses SalesPrice.
                        p.SalesAmt = p.RetailPrice * p.SalesQty;
                    });
                    this.dgvAbnormalDeils.DataSource = objSalesCommon.lstSalesDetail;
                    compute(objSalesCommon);
                }
            }

        }

        #region 获取支付异常单数量
        /// <summary>
        /// Stores the count of pending payment orders in SysConfig. PicCloseClick runs it on a
        /// background thread while the form closes.
        /// </summary>
        public void getAbnormalNumber()
        {
            SysConfig.GetInstance().abnormalNumber = ReplaceOrder.ReplaceGetPutOrderCount();
        }
        #endregion
        /// <summary>
        /// Reloads the abnormal sales using the current text of the order-ID box as filter.
        /// </summary>
        private void btnQuery_BtnClick(object sender, EventArgs e)
        {
            AbnormalData();
        }

        #region 获取储值卡兑换零钱单

        /// <summary>
        /// 兑换零钱异常单补单，写入出入款记录和支付流水
        /// </summary>
        private void getChange(BusinessOrder order)
        {
            // Completes a change exchange: an outgo record under pay code "RB" for −OrderAmt and
            // an income record under the order's pay code for +OrderAmt, each with a matching
            // payment row. For 50.00 that is −50.00 out and +50.00 in.
            IncomeOutDAL bll = new IncomeOutDAL();
            SalesPayDAL samp = new SalesPayDAL();
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> lstSQLDefine = new List<DBSQLCommand>();
            try
            {
                // Both payment configurations are taken from the income/outgo list. If either is
                // missing, indexing the empty list throws and the catch only logs it.
                List<PaymentMaster> paymentlist = PaymentBLL.GetInstance().GetIncomeOutList();

                List<PaymentMaster> pays = paymentlist.Where(p => p.PayCode == "RB").ToList();
                List<PaymentMaster> paysDB = paymentlist.Where(p => p.PayCode == order.PayCode).ToList();


                String remark = "零钱兑换异常单补单";
                String type = "兑换零钱";
                IncomeOutMaster income = new IncomeOutMaster();
                income.InOutRemark = remark;
                income.InOutType = "O";
                income.InOutAmt = -order.OrderAmt;
                income.Id = Utils.GuidToStringID();
                income.StoreId = StoreId;
                income.PosId = POSId;
                // The date is the first ten characters of the current date-time string. The number
                // is the type letter followed by the timestamp in the yyMMddHHssmmfff pattern.
                income.InOutDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                income.InOutNo = income.InOutType + DateTime.Now.ToString("yyMMddHHssmmfff");
                income.HandoverId = SysConfig.GetInstance().HandoverHId;
                if (pays != null)
                {
                    income.PayId = pays[0].Id;
                    income.PayCode = pays[0].PayCode;
                    income.PayName = pays[0].PayName;
                }
                income.IsDelete = "0";
                income.IsSyn = "0";
                income.CreatedTime = SysConfig.CurrentDateTimeString;
                income.CreatedBy = this.StaffId;
                income.CashierId = SysConfig.GetInstance().G_LoginStaff.Id;
                income.CashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                income.CashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                income.InOutCateName = type;
                income.IsUpload = "0";
                // Commands are collected first and executed together in one transaction below.
                lstSQLDefine.Add(bll.AddCommand(income));
                IncomeOutMaster incomeSR = new IncomeOutMaster();
                incomeSR.InOutRemark = remark;
                incomeSR.InOutType = "I";
                incomeSR.InOutAmt = order.OrderAmt;
                incomeSR.Id = Utils.GuidToStringID();
                incomeSR.StoreId = StoreId;
                incomeSR.PosId = POSId;
                incomeSR.InOutDate = SysConfig.CurrentDateTimeString.Substring(0, 10);
                incomeSR.InOutNo = incomeSR.InOutType + DateTime.Now.ToString("yyMMddHHssmmfff");
                incomeSR.HandoverId = SysConfig.GetInstance().HandoverHId;
                if (paysDB != null)
                {
                    incomeSR.PayId = paysDB[0].Id;
                    incomeSR.PayCode = paysDB[0].PayCode;
                    incomeSR.PayName = paysDB[0].PayName;
                }
                incomeSR.IsDelete = "0";
                incomeSR.IsSyn = "0";
                incomeSR.CreatedTime = SysConfig.CurrentDateTimeString;
                incomeSR.CreatedBy = this.StaffId;
                incomeSR.CashierId = SysConfig.GetInstance().G_LoginStaff.Id;
                incomeSR.CashierCode = SysConfig.GetInstance().G_LoginStaff.StaffCode;
                incomeSR.CashierName = SysConfig.GetInstance().G_LoginStaff.StaffName;
                incomeSR.InOutCateName = type;
                incomeSR.IsUpload = "0";
                // Only the income record carries the payment return number, linking it to the
                // original payment.
                incomeSR.TransPayNo = order.PayReturnNo;
                lstSQLDefine.Add(bll.AddCommand(incomeSR));

                //增加对销售分库的出入款纪录
                SalesPayMaster model = new SalesPayMaster();
                // The payment row points at the outgo record through its id and number, with a
                // negative amount and no transaction id.
                model.Id = Utils.GuidToStringID();
                model.SalesId = income.Id;
                model.SalesNo = income.InOutNo;
                model.PayId = pays[0].Id;
                model.PayCode = pays[0].PayCode;
                model.PayName = pays[0].PayName;
                model.PayTransId = "";
                model.IsUpload = 0;
                model.IsAllowChange = true;
                model.PayAmt = -order.OrderAmt;
                model.POSId = POSId;
                model.StoreId = StoreId;
                model.StoreCode = StoreId;
                model.PayDate = Utils.CurrentDateToString;
                model.CreatedBy = StaffId;
                model.CreatedTime = SysConfig.CurrentDateTimeString;
                model.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                model.HandoverId = SysConfig.GetInstance().HandoverHId;
                model.SalesType = "O";
                model.SalesTypeName = "支出单";
                model.LineNo = 1;
                model.Remark = remark;
                model.CashierId = StaffId;
                model.CashierCode = StaffCode;
                model.CashierName = StaffName;
                model.payActAmt = model.PayAmt;

                // Without YunVersionData the payment rows join the same transaction. With it they
                // are written to the sales database only after the main transaction succeeds.
                if (!CommonParam.GetInstance().YunVersionData)
                {
                    lstSQLDefine.Add(samp.Add(model));
                }

                // Counterpart payment row for the income record, with a positive amount and the
                // order's return number as transaction id.
                SalesPayMaster modelSR = new SalesPayMaster();
                modelSR.Id = Utils.GuidToStringID();
                modelSR.SalesId = incomeSR.Id;
                modelSR.SalesNo = incomeSR.InOutNo;
                modelSR.PayId = paysDB[0].Id;
                modelSR.PayCode = paysDB[0].PayCode;
                modelSR.PayName = paysDB[0].PayName;
                modelSR.PayTransId = order.PayReturnNo;
                modelSR.IsUpload = 0;
                modelSR.IsAllowChange = true;
                modelSR.PayAmt = order.OrderAmt;
                modelSR.POSId = POSId;
                modelSR.StoreId = StoreId;
                modelSR.StoreCode = StoreId;
                modelSR.PayDate = Utils.CurrentDateToString;
                modelSR.CreatedBy = StaffId;
                modelSR.CreatedTime = SysConfig.CurrentDateTimeString;
                modelSR.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
                modelSR.HandoverId = SysConfig.GetInstance().HandoverHId;
                modelSR.SalesType = "I";
                modelSR.SalesTypeName = "收入单";
                modelSR.LineNo = 1;
                modelSR.Remark = remark;
                modelSR.CashierId = StaffId;
                modelSR.CashierCode = StaffCode;
                modelSR.CashierName = StaffName;
                modelSR.payActAmt = modelSR.PayAmt;
                if (!CommonParam.GetInstance().YunVersionData)
                {
                    lstSQLDefine.Add(samp.Add(modelSR));
                }
                // Income/outgo records, and the payment rows when not in Yun mode, commit or fail
                // together.
                result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSQLDefine);
                if (result.IsSuccess)
                {
                    // The pending order is removed only after the main transaction committed.
                    BLog.GetInstance().DeleteOrderByOrderId(order.OrderId);
                    if (CommonParam.GetInstance().YunVersionData)
                    {
                        lstSQLDefine = new List<DBSQLCommand>();
                        lstSQLDefine.Add(samp.Add(model));
                        lstSQLDefine.Add(samp.Add(modelSR));
                        string defaultSalesConnect;
                        Utils.GetDefaultSalesConnect(out defaultSalesConnect);
                        // In Yun mode the two payment rows go to the sales database in their own
                        // transaction. Its outcome is only logged and does not undo the main
                        // records.
                        bool exeCommand = SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSQLDefine);
                        Log.SaveLogByBusiness(string.Format("操作人员：{0},手动补单操作兑换零钱,写入销售分库支付流水表{1},单号:{2}", StaffName, exeCommand ? "成功" : "失败", model.SalesNo));
                        Log.SaveLogByBusiness(string.Format("操作人员：{0},手动补单操作兑换零钱,写入销售分库支付流水表{1},单号:{2}", StaffName, exeCommand ? "成功" : "失败", modelSR.SalesNo));
                        //判断是否需要写交班明细表
                        if (CommonParam.GetInstance().NeedHandover)
                        {
                            List<SalesPayMaster> lstSalesPayMasters = new List<SalesPayMaster>();
                            // For handover, "I" becomes "IC" and "O" becomes "OC", so the outgo
                            // row is sent as "OC" and the income row as "IC".
                            model.SalesType = model.SalesType.Equals("I") ? "IC" : "OC";
                            modelSR.SalesType = modelSR.SalesType.Equals("I") ? "IC" : "OC";
                            lstSalesPayMasters.Add(modelSR);
                            lstSalesPayMasters.Add(model);
                            lstSQLDefine = new List<DBSQLCommand>();
                            // SaveHandoverDetailExtend fills the command list. The list is
                            // executed only if it returned at least one command.
                            SalesCommonBLL.GetInstance().SaveHandoverDetailExtend(lstSQLDefine, lstSalesPayMasters);
                            if (lstSQLDefine != null && lstSQLDefine.Count > 0)
                            {
                                bool exeHander = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSQLDefine);
                                Log.SaveLogByBusiness(string.Format("手动补单兑换零钱{0}写入交班明细{1}", model.SalesNo, exeHander));
                            }
                        }
                    }
                    // The new records are handed to the upload process right after saving.
                    DataSwap.GetInstance().AutoUploadloadData(false, SysConfig.GetInstance().G_StoreInfo, true, false);

                    JsonFile<IncomeOutMaster> jsonFile = new JsonFile<IncomeOutMaster>();
                  
                    ResultModel<List<IncomeOutMaster>> objIncomeOuts = null;
                    string strIncomeOuts = "";
                    if (income.Id != "" || income.Id != null)
                    {
                      // Reads back the saved outgo record by id and serializes the list. Removing
                      // the first and last character turns "[{…}]" into "{…}", which works only
                      // when exactly one record comes back.
                      objIncomeOuts = IncomeOutBLL.GetInstance().GetInComeOut(income.Id);
                     strIncomeOuts = jsonFile.GetListToJson(objIncomeOuts.Data);

                        strIncomeOuts = strIncomeOuts.Substring(1, strIncomeOuts.Length - 2);
                    }
                    IncomeOutMaster io = jsonFile.GetInstanceByStr(strIncomeOuts);
                    Log.SaveLogByBusiness(string.Format("操作人员：{0},手动补单兑换零钱成功", StaffName));
                    DrasaRiaMessageBox.ShowMsg(string.Format("保存成功"));
                    // The amount is rounded to two decimals before the ticket is printed.
                    io.InOutAmt = io.InOutAmt.GetDecimal(2);
                    #region 打印收入单
                    // A missing IncomeOutTicketCount entry counts as true. The loop runs once, so
                    // at most one ticket is printed.
                    if (string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.IncomeOutTicketCount.ToString()))
               || INIFile.GetInstance().IniReadValue("POS", INIType.IncomeOutTicketCount.ToString()).GetBoolValue())
                    {
                        for (int i = 0; i < 1; i++)
                        {
                            using (var frmPrint = new FrmCommonPrint(io, false))
                            {
                            }
                        }
                    }
                    #endregion
                    // Setting DialogResult closes the form when it is shown modally. The failure
                    // branch below does the same after its message.
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    DrasaRiaMessageBox.ShowMsg("保存失败," + result.ErrorMessage);
                    Log.SaveLogByError(string.Format("操作人员：{0},兑换零钱失败", StaffName));
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception e)
            {

                // Exceptions, such as a missing payment configuration, are only logged. No message
                // is shown and DialogResult is not set.
                Log.SaveLogByError(string.Format("操作人员：{0},兑换零钱失败，错误：{1}", StaffName, e.ToString()));
            }

        }
        #endregion


    }
}
