/*
 * Partial of the business query form that looks up a sale's member balance, sends terminal
 * promotion data behind a waiting dialog, and loads cloud handover pages into a paged grid. The
 * tab-change handler drives most of the class: it resets shared toolbar controls, then shows the
 * buttons each tab needs and calls that tab's loader. Loaders share form-level state such as
 * objSalesHMaster, curCustMaster, curSvApiHandOverH, selectCustPromoterRecord, selectDocycLog and
 * isFirstChange. Each loader binds a list to its grid and stores the first row as the current
 * selection, or clears the grid when nothing comes back.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace DrasaRia.MainMenu
{
    /// <summary>
    ///     营业查询窗体
    /// </summary>
    public partial class FrmAggregateOther : BaseForm
    {
        /// <summary>
        ///     获取会员储值余额
        /// </summary>
        /// <returns></returns>
        decimal GetTTLscRemainAmt()
        {
            // With no sales header loaded there is no member to look up, so the balance is 0 and
            // curCustMaster is left as it was.
            if (objSalesHMaster == null)
            {
                return 0;
            }
            var ttlscRemainAmt = 0M;

            // An empty CustId skips every lookup, so the result is 0 and curCustMaster keeps its
            // previous value.
            if (!string.IsNullOrEmpty(objSalesHMaster.CustId))
            {

                // With no API user id, or no store system code, the member is read through CustBLL
                // only. This path never sets the balance, so it returns 0 even when the member is
                // found.
                if (string.IsNullOrEmpty(APICommonData.GetInstance().userId) || SysConfig.GetInstance().StoreSysCodeIsNull)
                {
                    curCustMaster = CustBLL.GetInstance().GetModel(objSalesHMaster.CustId);

                    if (curCustMaster == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                    }
                }
                else
                {

                    var errMsg = "";
                    // The remote lookup is used only after the login check passes. errMsg just
                    // receives the reason from the check.
                    var isLogined = BaseForm.VerifyLogin(ref errMsg);
                    if (!isLogined)
                    {
                        // When not logged in, the member is read through CustBLL as in the branch
                        // above, so the balance stays 0.
                        curCustMaster = CustBLL.GetInstance().GetModel(objSalesHMaster.CustId);
                    }
                    else
                    {
                        // Only this path sets the balance: a member found through comCust gives
                        // its ttlscRemainAmt. For example, 150.00 on the record is returned as
                        // 150.00.
                        curCustMaster = comCust.GetLstCustById(objSalesHMaster.CustId);
                        if (curCustMaster != null)
                        {
                            ttlscRemainAmt = curCustMaster.ttlscRemainAmt;
                        }
                    }

                    // The not-found message covers both sub-branches, but the method still returns
                    // 0. Callers read curCustMaster, which every lookup path overwrites.
                    if (curCustMaster == null)
                    {
                        DrasaRiaMessageBox.ShowMsg("未查询到会员!");
                    }

                }

            }

            return ttlscRemainAmt;
        }

        private bool PostCalcPromotByTerminal(CalcPromotTerminal calcPromotTerminal)
        {
            var isSuccess = false;
            // rm starts as an empty result, so the checks after the dialog always have an object
            // to read, even if the background call never assigns it.
            var rm = new ResultModel<CustReturnData>();
            // The cloud call runs inside FrmWaiting's callback, and ShowDialog blocks until it
            // ends. rm is written inside the lambda and read only after the dialog closes.
            var frmWaiting = new FrmWaiting((obj, args) =>
            {
                rm = CustomerBLL.GetInstance().DoCalcPromotByTerminal(calcPromotTerminal);
            }, 30, "正在保存消费数据,请稍后...", false, true);
            frmWaiting.StartPosition = FormStartPosition.CenterScreen;
            frmWaiting.ShowDialog(this);
            // A non-empty dialog message is logged. The outcome is still decided by rm below.
            if (!string.IsNullOrEmpty(frmWaiting.Message))
            {
                Log.SaveLogByBusiness(frmWaiting.Message);
                isSuccess = false;
            }
            // The dialog is disposed before rm is read. A full collection, a wait for finalizers
            // and a short sleep follow.
            frmWaiting.Dispose();
            frmWaiting = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Thread.Sleep(10);

            // On a transport-level failure the API message is logged if present, using null-safe
            // access because Data may be absent.
            if (!rm.IsSuccess)
            {
                // 推总台会员消费资料失败 
                Log.SaveLogByBusiness(rm.Data?.msg ?? "");
                isSuccess = false;
            }
            else if (rm.IsSuccess)
            {
                // A successful call counts only when the API code is exactly "0". Any other code
                // logs the returned msg and the method returns false.
                if (rm.Data.code.Equals("0"))
                {
                    isSuccess = true;
                }
                else
                {
                    // 推总台会员消费资料失败 
                    Log.SaveLogByBusiness(rm.Data.msg);
                    isSuccess = false;
                }
            }

            return isSuccess;
        }


        #region 上班客记录

        private void dgvH_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored, so only data rows load child
            // details.
            if (e.RowIndex >= 0)
            {
                BindChildData(e.RowIndex);
            }
        }


        #endregion

        #region 营业交接明细处理

        // ReSharper disable once InconsistentNaming
        /// <summary>
        ///     查询生活服务行业交班
        /// </summary>
        public void BindSvHandover()
        {
            try
            {
                // Formatting the picker values to seconds and parsing them back drops any
                // fractional seconds before conversion to the numeric time the API expects.
                var startTimeNew = Utils.ConvertDataTimeToLong(DataParse
                    .GetDateTime(dtpStartTime.Value.ToString("yyyy-MM-dd HH:mm:ss")));
                var endTimeNew = Utils.ConvertDataTimeToLong(DataParse
                    .GetDateTime(dtpEndTime.Value.ToString("yyyy-MM-dd HH:mm:ss")));
                var keyword = txtKeyword.Text.Trim();

                var lstHandoverH = new List<SvAPIHandOverH>();

                // The page index and size come from pagerControl5, so the pager's current page
                // decides which slice the server returns.
                var result = ItemCommealBLL.GetInstance().GetSVByHandover(pagerControl5.PageIndex, pagerControl5.PageSize,
                    startTimeNew, endTimeNew,
                    StoreId, POSId, keyword);



                // A null response clears the grid and resets the pager to 0 items. A query error
                // does not close the form on this path.
                if (result == null)
                {
                    Log.SaveLogByAPI("查询生活服务行业交班失败:云端返回数据为空!");
                    dgvHandover.DataSource = null;
                    pagerControl5.DrawControl(0);
                    return;
                }
                // A reported failure shows the error text joined with the API message, then closes
                // the whole form instead of only clearing the grid.
                if (!result.IsSuccess)
                {
                    var msg = $"{result.ErrorMessage ?? ""}\r\n{result.Data?.msg ?? ""}";
                    if (!string.IsNullOrEmpty(msg))
                    {
                        DrasaRiaMessageBox.ShowMsg(msg);
                    }

                    Close();
                    return;
                }


                if (result.Data != null)
                {
                    var records = result.Data.records;
                    // Missing records are handled like an empty result: the failure is logged, the
                    // grid is cleared and the pager is reset.
                    if (records == null)
                    {
                        Log.SaveLogByAPI("查询生活服务行业交班失败:云端返回数据为空!");
                        dgvHandover.DataSource = null;
                        pagerControl5.DrawControl(0);
                        return;
                    }

                    var json = new JsonFile<List<SvAPIHandOverH>>();
                    // records arrives as serialized JSON and is parsed into handover headers here.
                    lstHandoverH = json.GetInstanceByStr(records).ToList();

                    // This guard ensures lstHandoverH[0] below always exists.
                    if (lstHandoverH == null || lstHandoverH.Count <= 0)
                    {
                        Log.SaveLogByAPI("查询生活服务行业交班失败:云端返回数据为空!");
                        dgvHandover.DataSource = null;
                        pagerControl5.DrawControl(0);
                        return;
                    }

                    // The first row number depends on the server's current page. Page 1 starts at
                    // 1, and page 3 starts at 3*2-1 = 5, so its rows are numbered 5, 6, 7 and so
                    // on.
                    var seq = 1;
                    if (result.Data.current > 1)
                    {
                        seq = DataParse.GetInt(result.Data.current) * 2 - 1;
                    }



                    // Numbers are assigned in the order the server returned the rows, before
                    // sorting by createdTime. After the sort, lineNo need not increase down the
                    // grid.
                    lstHandoverH.ForEach(p => { p.lineNo = seq++; });
                    lstHandoverH = lstHandoverH.OrderBy(p => p.createdTime).ToList();
                    // The sorted list and its earliest row become the form's current handover
                    // selection, which other handlers read.
                    lstSvApiHandOverH = lstHandoverH;
                    curSvApiHandOverH = lstHandoverH[0];
                    dgvHandover.DataSource = lstHandoverH;
                    // The pager is redrawn from the server's total, not from the count on this
                    // page.
                    pagerControl5.DrawControl(result.Data.total);
                }
                else
                {
                    dgvHandover.DataSource = null;
                    pagerControl5.DrawControl(0);
                }
            }
            catch (Exception e)
            {
                // Any exception, including a parse failure, is only logged, and the grid and pager
                // are cleared. No message is shown to the user.
                Log.SaveLogByAPI("查询生活服务行业交班失败:" + e.Message);
                dgvHandover.DataSource = null;
                pagerControl5.DrawControl(0);
            }
        }

        #endregion

        #region MyRegion

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared controls are reset to a neutral state on every switch, so each branch below
            // only turns on what its tab needs.
            btnRePrint.BtnText = "重印F2";
            btnVoidSales.BtnText = "取消单据F8";
            var txtMsg = "";
            BtnEtStorePostSales.Visible = false;
            ckbEtStoreFailed.Visible = false;
            CbbSelectDB.Visible = false;
            // The selection resets to the first entry on each switch, so the combo must hold at
            // least one item.
            CbbSelectDB.SelectedIndex = 0;
            btnExcel.Visible = false;
            label2.Location = new System.Drawing.Point(397, 11);
            btnReuseItem.Visible = false;
            chKRefund.Visible = false;
            chKRefund.Checked = false;
            btnPrintInvoice.Visible = false;

            if (tabControl.SelectedIndex == 0) //销售数据
            {
                label2.Location = new System.Drawing.Point(557, 11);
                CbbSelectDB.Visible = true;
                // The failed-push checkbox appears if any store electronic setting has a
                // platformType containing "TTL".
                var etStoreEleSettings = SysConfig.GetInstance().StoreElecset;
                var storeElecsetting = new StoreElecsetting();
                for (var i = 0; i < etStoreEleSettings.Count; i++)
                {
                    if (etStoreEleSettings[i].platformType.Contains("TTL"))
                    {
                        ckbEtStoreFailed.Visible = true;
                    }
                }

                btnReturn.Visible = true;
                btnVoidSales.Visible = true;
                btnReturnAll.Visible = true;
                btnRePrint.Visible = true;
                panel3.Visible = false;

                btnChangeItem.Visible = true;
                txtMsg = "销售单号/在线支付退款码";

                //默认加载所有
                SearchData();
                lblVersion.Location = new System.Drawing.Point(7, 32);

                LoadIsShowBtn();
                // The condition mixes && and ||. Because && binds tighter, an HP store always
                // shows the return button, while a kc store shows it only when YJItem is
                // non-empty.
                var tradetype = SysConfig.GetInstance().G_StoreInfo.TradeType;

                //营收明细查询增加物料退还逻辑
                if (string.Compare(tradetype, "HP", true) == 0 ||
                    string.Compare(tradetype, "kc", true) == 0
                    && SysConfig.GetInstance().YJItem != "" &&
                    !string.IsNullOrEmpty(SysConfig.GetInstance().YJItem))
                {
                    // btnReturnYJ is not part of the reset at the top, so every other tab branch
                    // hides it explicitly.
                    btnReturnYJ.Visible = true;
                }

                btnReuseItem.Visible = true;
            }
            else if (tabControl.SelectedIndex == 1) //交班数据
            {
                // A case-insensitive "sv" trade type uses the cloud handover query and reloads it
                // on every visit to this tab.
                if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType, "sv", true) == 0)
                {
                    dgvHandover.Columns["ttlOrderAmt"].Visible = false;
                    btnReturnYJ.Visible = false;
                    label5.Text = "打印销售明细";
                    btnReturn.Visible = false;
                    btnVoidSales.Visible = false;
                    btnReturnAll.Visible = false;
                    btnRePrint.Visible = true;
                    btnChangeItem.Visible = false;
                    panel3.Visible = true;
                    lblVersion.Location = new System.Drawing.Point(185, 32);
                    txtMsg = "交接班编号/员工编号";

                    BindSvHandover();
                }
                else
                {
                    dgvHandover.Columns["ttlOrderAmt"].Visible = false;
                    btnReturnYJ.Visible = false;
                    label5.Text = "打印销售明细";
                    btnReturn.Visible = false;
                    btnVoidSales.Visible = false;
                    btnReturnAll.Visible = false;
                    btnRePrint.Visible = true;
                    btnChangeItem.Visible = false;
                    panel3.Visible = true;

                    // Other trade types load handover data only on the first visit. Later visits
                    // keep whatever the grid already shows.
                    if (isFirstChange)
                    {
                        LoadHandoverData(true);
                        isFirstChange = false;
                    }

                    lblVersion.Location = new System.Drawing.Point(185, 32);
                    txtMsg = "交接班编号/员工编号";
                }
            }
            else if (tabControl.SelectedIndex == 2) // 充值数据
            {
                btnReturnYJ.Visible = false;
                btnReturn.Visible = false;
                btnChangeItem.Visible = false;
                btnVoidSales.Visible = false;
                btnReturnAll.Visible = false;
                btnRePrint.Visible = true;
                panel3.Visible = false;
                txtMsg = "充值流水单号";
                SearchRechargeData();
                lblVersion.Location = new System.Drawing.Point(7, 32);
            }
            else if (tabControl.SelectedIndex == 4) //异常单据
            {
                btnReturnYJ.Visible = false;
                // Switching to abnormal orders turns off the extended sales-detail printing
                // option, and the buttons are relabelled to make-up order and delete order.
                isprintSalesDetailexend = false;
                SetchkSalesDetailImageExend(false);
                label5.Text = "打印销售";
                panel3.Visible = true;
                btnRePrint.Visible = true;
                btnVoidSales.Enabled = true;
                btnReturn.Visible = false;
                btnChangeItem.Visible = false;
                btnVoidSales.Visible = true;
                btnReturnAll.Visible = false;
                btnRePrint.BtnText = "补单F2";
                btnVoidSales.BtnText = "删除单据F8";
                // null is passed as the argument to AbnormalData here.
                AbnormalData(null);
                lblVersion.Location = new System.Drawing.Point(185, 32);
            }
            else if (tabControl.SelectedIndex == 5) // 增加分销员显示
            {
                btnReturnYJ.Visible = false;
                btnReturn.Visible = false;
                btnChangeItem.Visible = false;
                btnVoidSales.Visible = false;
                btnReturnAll.Visible = false;
                btnRePrint.Visible = true;
                btnRePrint.BtnText = "分销异常单F2";
                GetPromoterRecord();
                lblVersion.Location = new System.Drawing.Point(7, 32);
            }
            else if (tabControl.SelectedIndex == 6)
            {
                BtnEtStorePostSales.Visible = false;
                btnReturn.Visible = false;
                btnChangeItem.Visible = false;
                btnVoidSales.Visible = false;
                btnReturnAll.Visible = false;
                btnRePrint.Visible = true;
                GetHandOverDayEnd();
                lblVersion.Location = new System.Drawing.Point(7, 32);
            }
            else if (tabControl.SelectedIndex == 7) // 增加次卡消费异常
            {
                btnReturnYJ.Visible = false;
                BtnEtStorePostSales.Visible = false;
                btnReturn.Visible = false;
                btnChangeItem.Visible = false;
                btnVoidSales.Visible = false;
                btnReturnAll.Visible = false;
                btnRePrint.Visible = true;
                btnRePrint.BtnText = "次卡异常单F2";
                GetConsumeCustTimes();
                lblVersion.Location = new System.Drawing.Point(7, 32);
            }
            else if (tabControl.SelectedTab.Tag != null &&
                     tabControl.SelectedTab.Tag.ToString() == "12") 
            {
                btnExcel.Visible = true;
                CbbSelectDB.Visible = true;
                btnReturnYJ.Visible = false;
                BtnEtStorePostSales.Visible = false;
                btnReturn.Visible = false;
                btnChangeItem.Visible = false;
                btnVoidSales.Visible = false;
                btnReturnAll.Visible = false;
                btnRePrint.Visible = true;
                btnRePrint.BtnText = "打印F2";
                btnVoidSales.Visible = false;
                // This branch sets its own keyword hint. txtMsg stays empty here.
                TextBoxTool.SetWatermark(txtKeyword, "请输入商品条码/名称");
                LoadSaleItemData();
            }
            else if (tabControl.SelectedIndex == 8) //异常退货单据
            {
                btnReturnYJ.Visible = false;
                BtnEtStorePostSales.Visible = false;
                btnReturn.Visible = false;
                btnChangeItem.Visible = false;
                btnReturnAll.Visible = false;
                // On this tab the coupon box gets focus. The void button is enabled but its
                // visibility is left as it was before the switch.
                txtCouponCode.Focus();
                btnRePrint.BtnText = "补单F2";
                btnVoidSales.BtnText = "删除单据F8";
                btnVoidSales.Enabled = true;
                AbnormalRefundData(null);
            }
            else if (tabControl.SelectedTab.Tag != null &&
                     tabControl.SelectedTab.Tag.ToString() == "10") //打印次卡规则
            {
                btnReturnYJ.Visible = false;
                BtnEtStorePostSales.Visible = false;
                btnReturn.Visible = false;
                btnChangeItem.Visible = false;
                btnVoidSales.Visible = false;
                btnReturnAll.Visible = false;
                // This tab hides reprint and only loads print items.
                btnRePrint.Visible = false;
                getYunPrintItemNew();
            }
            else if (tabControl.SelectedTab.Tag != null &&
                     tabControl.SelectedTab.Tag.ToString() == "13") //打印积分兑换
            {
                btnReturnYJ.Visible = false;
                label5.Text = "打印积分兑换商品";
                btnReturn.Visible = false;
                btnVoidSales.Visible = false;
                btnReturnAll.Visible = false;
                btnRePrint.Visible = true;
                btnChangeItem.Visible = false;
                panel3.Visible = true;
                txtMsg = "流水单号/会员卡号";
                QueryExtItem();
            }
            else
            {
                btnReturnYJ.Visible = false;
                BtnEtStorePostSales.Visible = false;
                btnReturn.Visible = false;
                btnVoidSales.Visible = false;
                btnChangeItem.Visible = false;
                btnReturnAll.Visible = false;
                btnRePrint.Visible = true;
                panel3.Visible = false;
                txtMsg = "购买次卡流水单号";
                SearchCustTimesData();
                lblVersion.Location = new System.Drawing.Point(7, 32);
            }

            // The keyword hint is applied last with the branch's txtMsg, and the coupon box always
            // gets its own hint.
            TextBoxTool.SetWatermark(txtKeyword, txtMsg);
            TextBoxTool.SetWatermark(txtCouponCode, "请输入券码");
        }


        private void GetPromoterRecord()
        {
            var keyword = txtKeyword.Text.Trim();
            // The trimmed keyword is passed straight to the promoter query.
            var custPromoterRecords = CustBLL.GetInstance().GetPromoterRecordList(keyword);
            if (custPromoterRecords != null && custPromoterRecords.Count > 0)
            {
                for (var i = 0; i < custPromoterRecords.Count; i++)
                {
                    // superLineNo is numbered from 1 in list order and serves as the grid's row
                    // number.
                    custPromoterRecords[i].superLineNo = i + 1;
                }

                // The first record becomes the current promoter selection and is replaced on each
                // reload.
                selectCustPromoterRecord = custPromoterRecords[0];
                dgvPromoterRecord.DataSource = custPromoterRecords;
            }
            else
            {
                dgvPromoterRecord.DataSource = null;
            }
        }


        private void GetConsumeCustTimes()
        {
            var txtBizKey = txtKeyword.Text.Trim();
            // The trimmed keyword is the business key for the log query. Reading Tables[0]
            // requires the returned set to contain at least one table.
            var result = BLog.GetInstance().GetLogByKitDocyc(txtBizKey, "0");
            if (result != null && result.Tables[0] != null && result.Tables[0].Rows.Count>0)
            {
                var lstDocycLog = new List<DocycLog>();
                for (var i = 0; i < result.Tables[0].Rows.Count; i++)
                {
                    var docycLog = new DocycLog();
                    // Each row is mapped by the column names id, docNo, createTime, ycContent and
                    // docId, and the row number is stored as a 1-based string.
                    docycLog.timesId = result.Tables[0].Rows[i]["id"].ToString();
                    docycLog.timesDocNo = result.Tables[0].Rows[i]["docNo"].ToString();
                    docycLog.timesCreateTime = result.Tables[0].Rows[i]["createTime"].ToString();
                    docycLog.ycContent = result.Tables[0].Rows[i]["ycContent"].ToString();
                    docycLog.docId = result.Tables[0].Rows[i]["docId"].ToString();
                    docycLog.timesLineNo = (i + 1).ToString();
                    lstDocycLog.Add(docycLog);
                }

                // The list always has at least one entry here, because the outer check required
                // rows.
                if (lstDocycLog != null && lstDocycLog.Count > 0)
                {
                    // The first log entry becomes the current selection that other handlers use.
                    selectDocycLog = lstDocycLog[0];
                    dgvCustTimeAnomaly.DataSource = lstDocycLog;
                }
                else
                {
                    dgvCustTimeAnomaly.DataSource = null;
                }
            }
            else
            {
                dgvCustTimeAnomaly.DataSource = null;
            }
        }

        #endregion
    }
}
