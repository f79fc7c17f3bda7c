/*
 * Handles one button that either holds the sale on screen or brings back a held one, chosen by
 * whether the row list `UcSalesRowList.SalesItemList` has items. Holding builds a
 * `SalesCommonMaster` from the rows, the selected customer and the sales mode, or merges the rows
 * into a held sale picked in `FrmTableNumber`. It can run a kitchen print, then saves the sale as
 * a JSON file and clears the screen. Retrieval loads the held sale directly or through
 * `FrmSuspendList`, then restores its customer, status, mode and rows, refreshes promotions and
 * checks stock. The two directions share state through `oldSupendTableNo`, `SelectedCustomer`,
 * `SalesMode` and `BaseForm.strauthorizer`. `AddSecondScreenSalesItem` pushes the current rows to
 * whichever customer display is configured.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TControl;
using DrasaRia.Common;
using DrasaRia.API;
using DrasaRia.CustManage.BLL;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.TLog;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json;
using OpenCvSharp.Extensions;
using System.Collections.Generic;
using DrasaRia.StockManage;
using DrasaRia.StockManageUI;
using DrasaRia.StockManage.BLL;
using DrasaRia.Device.Printer;
using DrasaRia.CustManageUI;
using DrasaRia.CustManage;
using DrasaRia.SysManage.BLL;

namespace DrasaRia.MainMenu
{
    public partial class FrmScMainExt : BaseForm
    {
        /// <summary>
        /// 挂单
        /// </summary>
        private void btnSuspend_Click(object sender, EventArgs e)
        {
            // Everything, including both directions and their message boxes, runs inside this
            // outer try, whose catch ignores any exception; only the hold path has its own inner
            // catch that reports the failure.
            try
            {
                // A non-empty row list means the button holds the sale; a null or empty list means
                // it retrieves a held one, so the same button toggles with the screen state.
                if (UcSalesRowList.SalesItemList != null && UcSalesRowList.SalesItemList.Count > 0)
                {
                    #region 挂单
                    // Staff code "1001" skips the hold permission check altogether; other staff
                    // are only asked for authorization when their `ProhibitBills` flag is set.
                    if (!SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001"))
                    {
                        if (SysConfig.GetInstance().G_LoginStaff.ProhibitBills)
                        {
                            //检查该工号是否授权
                            if (!GetStaffRule(Authorize.挂单授权, StaffCode))
                            {
                                // Leaving here happens before any file is written or the screen
                                // changes, so a refused authorization leaves the sale untouched.
                                return;
                            }
                        }
                    }

                    // The voice prompt only plays when the INI value is exactly "1"; any other
                    // value, including empty, stays silent.
                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        Common.Voice.SuspendVoice();
                    }

                    try
                    {
                        // These locals start empty and stay so unless the table-number dialog is
                        // shown and confirmed; with `TableNumber` not "1", the hold goes straight
                        // to the non-merge branch with no table number or remark.
                        string TableNumberNo = "";
                        string Remark = "";
                        string ReorderCustomerID = "";
                        bool IsMerge = false;
                        // `salesCommonMaster` is the held sale chosen in the dialog as a merge
                        // target; `resuleSalesCommon` is the record handed to the kitchen printer.
                        SalesCommonMaster salesCommonMaster = null;
                        SalesCommonMaster resuleSalesCommon = null;
                        //是否开启挂单即时打印流水
                        string SuspendPrint = SysConfig.GetInstance().SysINIData.SuspendPrint;

                        //常规版 开启挂单时输入单号
                        if (SysConfig.GetInstance().SysINIData.TableNumber == "1")
                        {
                            // `oldSupendTableNo` carries the table number of the last retrieved
                            // sale, so re-holding that sale pre-fills its number in the dialog.
                            using (FrmTableNumber frmSuspend = new FrmTableNumber(oldSupendTableNo))
                            {
                                frmSuspend.StartPosition = FormStartPosition.CenterParent;
                                frmSuspend.ShowInTaskbar = false;
                                frmSuspend.ShowDialog();
                                // Cancelling the dialog leaves the method without holding
                                // anything.
                                if (frmSuspend.DialogResult == DialogResult.OK)
                                {
                                    TableNumberNo = frmSuspend.ReturnTableNumber;
                                    Remark = frmSuspend.ReturnRemark;
                                    IsMerge = frmSuspend.IsMerge;
                                    salesCommonMaster = frmSuspend.SalesCommonMaster;
                                    // The chosen held sale's `GDocNo` is kept so a merged sale
                                    // keeps the document number of the sale it joins.
                                    if (salesCommonMaster != null && !string.IsNullOrEmpty(salesCommonMaster.GDocNo))
                                    {
                                        ReorderCustomerID = salesCommonMaster.GDocNo;
                                    }
                                }
                                else
                                    return;
                            }
                        }
                        #region 并单
                        // Merging adds the current rows to an existing held sale instead of
                        // writing a new one, and removes the old file once the new one is saved.
                        if (IsMerge)
                        {
                            // A merge is refused when only one side has a customer or when both
                            // have different customer ids; it is allowed only when neither has a
                            // customer or both share the same id.
                            if (
                             ((string.IsNullOrEmpty(salesCommonMaster.objSalesH.CustId)) && (SelectedCustomer != null))
                             || (SelectedCustomer == null && !string.IsNullOrEmpty(salesCommonMaster.objSalesH.CustId))
                             || (!string.IsNullOrEmpty(salesCommonMaster.objSalesH.CustId) && SelectedCustomer != null && salesCommonMaster.objSalesH.CustId != SelectedCustomer.id)
                                )
                            {
                                DrasaRiaMessageBox.ShowMsg("不满足并单条件!");
                                return;
                            }
                            // The current type is "S", becomes "W" for wholesale, and return mode
                            // overrides both with "R"; for example a wholesale return gives "R",
                            // which must equal the held header's `SalesType`.
                            string curSalesType = "S";
                            if (SalesStatus == SalesStatusEnum.Wholesale)
                            {
                                curSalesType = "W";
                            }
                            if (SalesMode == false)
                            {
                                curSalesType = "R";
                            }
                            if (salesCommonMaster.objSalesH.SalesType != curSalesType)
                            {
                                DrasaRiaMessageBox.ShowMsg("不同模式的单不能并单!");
                                return;
                            }
                            // Return-mode sales also need the held record's `SalesStatus` to match
                            // the screen: 0 for retail and 2 for wholesale, the same values the
                            // non-merge branch writes.
                            if (!SalesMode)
                            {
                                if (SalesStatus == SalesStatusEnum.Retail && salesCommonMaster.SalesStatus != 0)
                                {
                                    DrasaRiaMessageBox.ShowMsg("不同模式的单不能并单!");
                                    return;
                                }
                                if (SalesStatus == SalesStatusEnum.Wholesale && salesCommonMaster.SalesStatus != 2)
                                {
                                    DrasaRiaMessageBox.ShowMsg("不同模式的单不能并单!");
                                    return;
                                }
                            }
                            // The merged record copies the held sale's timestamps, status, header
                            // and detail list, but takes the new table number; the new remark wins
                            // only when one was typed, otherwise the old remark is kept.
                            SalesCommonMaster objT = new SalesCommonMaster();
                            objT.TableNumberNo = TableNumberNo;
                            if (!string.IsNullOrEmpty(Remark))
                            {
                                objT.Remark = Remark;
                            }
                            else
                            {
                                objT.Remark = salesCommonMaster.Remark;
                            }
                            objT.GDocNo = ReorderCustomerID;
                            objT.CreatedTime = salesCommonMaster.CreatedTime;
                            objT.GDTimes = salesCommonMaster.GDTimes;
                            objT.SalesStatus = salesCommonMaster.SalesStatus;
                            // Header and detail list are assigned by reference, so the rows added
                            // below go into the same `List` object the held record holds.
                            objT.objSalesH = salesCommonMaster.objSalesH;
                            objT.lstSalesDetail = salesCommonMaster.lstSalesDetail;

                            // New rows are numbered after the highest existing `LineNo`; for
                            // example held lines up to 3 plus two current rows gives the current
                            // rows 4 and 5.
                            int curLineNo = 0;
                            if (objT.lstSalesDetail != null && objT.lstSalesDetail.Count > 0)
                            {
                                curLineNo = objT.lstSalesDetail.OrderByDescending(p => p.LineNo).ToList()[0].LineNo;
                            }
                            for (int i = 0; i < UcSalesRowList.SalesItemList.Count; i++)
                            {
                                // This rewrites `LineNo` on the on-screen row objects themselves,
                                // because those same objects are added to the merged list.
                                UcSalesRowList.SalesItemList[i].LineNo = curLineNo + i + 1;
                                objT.lstSalesDetail.Add(UcSalesRowList.SalesItemList[i]);
                            }
                            // Every line's amount is recomputed as price times quantity, for
                            // example 2.5 × 4 = 10, so both held and added lines are saved with
                            // consistent amounts.
                            objT.lstSalesDetail.ForEach(p => { p.SalesAmt = p.SalesPrice * p.SalesQty; });
                            if (!string.IsNullOrEmpty(objT.GDocNo) && IsMerge == false)
                            {
                                objT.GDocNo = string.Format("G{0}{1}_{2}", POSId, DateTime.Now.ToString("yyMMddHH"), DateTime.Now.ToString("mmss"));
                            }
                            // The old held record is kept aside so its file can be deleted after
                            // the merged one is saved.
                            var curSuspendMaster = salesCommonMaster;
                            // The old held file is removed once the merged sale is saved. If
                            // anything between here and Save throws, the catch only reports the
                            // failure, and the original held sale is still in place.
                            JsonFile<SalesCommonMaster> fileSuspend = new JsonFile<SalesCommonMaster>();
                            fileSuspend.fileName = Utils.GetSuspendFilePath();

                            resuleSalesCommon = objT;
                            #region 出厨打印
                            // Kitchen printing runs before `Save`, so the `IsKitPrint` and
                            // `KitPrintQty` marks set after printing are stored in the held file.
                            if (SysConfig.GetInstance().SysINIData.SupKitPrint == "1")
                            {
                                using (FrmCommonPrint cp = new FrmCommonPrint())
                                {
                                    cp.doPrintKitchen(resuleSalesCommon, false);
                                    if (resuleSalesCommon != null && resuleSalesCommon.lstSalesDetail != null && resuleSalesCommon.lstSalesDetail.Count > 0)
                                    {
                                        //调用打印后，修改单头或单身的标识IsKitPrint为1，并且设置打印数量
                                        resuleSalesCommon.lstSalesDetail.ForEach(p => { p.IsKitPrint = "1"; });
                                        // `KitPrintQty` takes the full `SalesQty` of each line,
                                        // including lines that were already held before the merge.
                                        resuleSalesCommon.lstSalesDetail.ForEach(p => { p.KitPrintQty = p.SalesQty; });
                                    }
                                }
                            }
                            #endregion
                            // The merged sale is written to a fresh path from
                            // `Utils.GetSuspendFilePath`, not over the old file.
                            fileSuspend.Save(objT);
                            // Deletion comes after `Save`, so a failed save never loses the
                            // original held sale.
                            Utils.DeleteSuspendByFileName(curSuspendMaster.FilePath, curSuspendMaster.FileName);
                            Log.SaveLogByBusiness(
                                     string.Format("操作人员:{0},删除单号成功,单号:{1}.", StaffCode, curSuspendMaster.TableNumberNo)
                                    );
                            // The operation is logged as type "8" with the on-screen row list, and
                            // this happens before `SalesCompleteByClear` runs.
                            DailyOperateLog.SaveOpeLog("8", string.Empty, UcSalesRowList.SalesItemList, BaseForm.strauthorizer);
                            // The shared authorizer name is cleared after use so a later operation
                            // is not logged under this authorization.
                            BaseForm.strauthorizer = string.Empty;
                            SalesCompleteByClear(true);
                            // Resetting the remembered table number stops the next hold from
                            // pre-filling the number of a sale that is no longer on screen.
                            oldSupendTableNo = "";
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},销售挂单成功,文件:{1}.", StaffCode, fileSuspend.fileName));

                            // The receipt form is only built with the record and "0" and disposed
                            // at once, never shown; hold uses "0" while retrieval uses "1".
                            if (SuspendPrint == "1")
                            {
                                // 开启挂单即时打印单据
                                using (FrmCommonPrint cp = new FrmCommonPrint(objT, "0"))
                                { }
                            }
                        }

                        #endregion
                        else
                        {
                            // A new held sale takes the table number and remark as given, empty
                            // when no dialog was shown.
                            SalesCommonMaster objT = new SalesCommonMaster();
                            objT.TableNumberNo = TableNumberNo;
                            objT.Remark = Remark;

                            //单头
                            SalesHMaster objSalesHMaster = new SalesHMaster();
                            // Retail gives header `SalesType` and `SaleStatus` "S"; wholesale
                            // gives "W" for both.
                            objSalesHMaster.CreatedTime = SysConfig.CurrentDateTimeString;
                            objSalesHMaster.SalesType = "S";
                            objSalesHMaster.SaleStatus = "S";
                            if (SalesStatus == SalesStatusEnum.Wholesale)
                            {
                                objSalesHMaster.SalesType = "W";
                                objSalesHMaster.SaleStatus = "W";
                            }

                            //根据销售模式: true-销售 or false- 退货
                            if (SalesMode == false)
                            {
                                // Return mode changes only `SalesType` to "R" and leaves
                                // `SaleStatus` as "S" or "W"; retrieval later reads `SaleStatus`
                                // for retail or wholesale and `SalesType` for sale or return.
                                objSalesHMaster.SalesType = "R";
                                //单据状态为0, 则为内配销售 单据状态为2，则为外配销售。
                                if (SalesStatus == SalesStatusEnum.Retail)
                                {
                                    // `SalesStatus` is set only for returns: 0 for retail and 2
                                    // for wholesale, which the merge checks compare against.
                                    objT.SalesStatus = 0;
                                }
                                else if (SalesStatus == SalesStatusEnum.Wholesale)
                                {
                                    objT.SalesStatus = 2;
                                }
                            }

                            // `objT` is new here, so the number is always generated: "G", the POS
                            // id, the hour stamp yyMMddHH, then mmss; for example POS id "P1" at
                            // 14:05:09 ends in "…14" + "0509".
                            if (string.IsNullOrEmpty(objT.GDocNo))
                            {
                                objT.GDocNo = string.Format("G{0}{1}{2}", POSId, DateTime.Now.ToString("yyMMddHH"), DateTime.Now.ToString("mmss"));
                            }
                            //用于挂单时将会员信息带到页面上
                            if (SelectedCustomer!=null)
                            {
                                // Storing id, name and code lets retrieval find the customer
                                // again, locally by id or online by code.
                                objSalesHMaster.CustId = SelectedCustomer.id;
                                objSalesHMaster.CustName = SelectedCustomer.custName;
                                objSalesHMaster.CustCode = SelectedCustomer.custCode;
                            }

                            //单身
                            List<SalesDetailMaster> lst = UcSalesRowList.SalesItemList;

                            objT.CreatedTime = SysConfig.CurrentDateTimeString;
                            // Both `CreatedTime` and `GDTimes` take the current time, and a later
                            // merge carries both forward unchanged.
                            objT.GDTimes = SysConfig.CurrentDateTimeString;
                            objT.objSalesH = objSalesHMaster;
                            objT.lstSalesDetail = lst;
                            objT.lstSalesDetail.ForEach(p => { p.SalesAmt = p.SalesPrice * p.SalesQty; });

                            JsonFile<SalesCommonMaster> fileSuspend = new JsonFile<SalesCommonMaster>();
                            fileSuspend.fileName = Utils.GetSuspendFilePath();


                            resuleSalesCommon = objT;
                            #region 出厨打印
                            // Same kitchen-print marking as the merge branch, again done before
                            // `Save` so the flags reach the file.
                            if (SysConfig.GetInstance().SysINIData.SupKitPrint == "1")
                            {
                                using (FrmCommonPrint cp = new FrmCommonPrint())
                                {
                                    cp.doPrintKitchen(resuleSalesCommon, false);

                                    if (resuleSalesCommon != null && resuleSalesCommon.lstSalesDetail != null && resuleSalesCommon.lstSalesDetail.Count > 0)
                                    {
                                        //调用打印后，修改单头或单身的标识IsKitPrint为1，并且设置打印数量
                                        resuleSalesCommon.lstSalesDetail.ForEach(p => { p.IsKitPrint = "1"; });
                                        resuleSalesCommon.lstSalesDetail.ForEach(p => { p.KitPrintQty = p.SalesQty; });
                                    }
                                }
                            }
                            #endregion
                            // Only a successful save reaches the clearing below; if `Save` throws,
                            // the inner catch reports the failure and the rows stay on screen.
                            fileSuspend.Save(objT);

                            SalesCompleteByClear(true);
                            oldSupendTableNo = "";
                            // The detail list is linked into the header because `DjStrOverlay`
                            // receives only the header; hold passes "4" and retrieval passes "5".
                            objT.objSalesH.salesDetailMasterslist = objT.lstSalesDetail;
                            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "4", objT.objSalesH, null);
                            Log.SaveLogByBusiness(string.Format("操作人员:{0},销售挂单成功,文件:{1}.", StaffCode, fileSuspend.fileName));
                            // The log uses `objT.lstSalesDetail`, which is the same list object as
                            // the on-screen rows.
                            DailyOperateLog.SaveOpeLog("8", string.Empty, objT.lstSalesDetail, BaseForm.strauthorizer);
                            BaseForm.strauthorizer = string.Empty;
                            if (SuspendPrint == "1")
                            {
                                // 开启挂单即时打印单据
                                using (FrmCommonPrint cp = new FrmCommonPrint(objT, "0"))
                                { }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures in either hold branch end here with a message and an error log;
                        // no file is deleted on this path.
                        DrasaRiaMessageBox.ShowMsg("销售挂单失败.");
                        Log.SaveLogByError("销售挂单失败:" + ex.Message);
                    }
                    #endregion
                }
                else
                {
                    #region 取单

                    //是否开启挂单即时打印流水
                    string SuspendPrintOut = SysConfig.GetInstance().SysINIData.SuspendPrintOut;

                    //检查该工号是否授权 
                    if (!SysConfig.GetInstance().G_LoginStaff.TakeBackBills)
                    {
                        // Retrieval asks for authorization only when the staff lacks
                        // `TakeBackBills`, with no exception for staff code "1001" as the hold
                        // path has.
                        if (!GetStaffRule(Authorize.挂单取单授权, StaffCode))
                        {
                            return;
                        }
                    }

                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        // Retrieval plays a different voice prompt from holding, under the same
                        // "1" setting.
                        Common.Voice.SuspendVoice2();
                    }

                    // A null result skips retrieval entirely; an empty list has a count other than
                    // 1 and so falls through to the selection dialog.
                    var suspendList = GetSuspendData();
                    if (suspendList != null)
                    {
                        // This suffix is added to the business log when a held sale's customer
                        // could not be fetched online.
                        string mess = "，却因为商户修改信息或者网络状况，导致获取在线会员失败！";

                        // `customerLoaded` turns false only when an online lookup returns null; it
                        // is shared by both retrieval branches.
                        bool customerLoaded = true;

                        // A single held sale is taken back at once only when `SuspendQuery` is
                        // "0"; any other value always shows the list, even for one sale.
                        if (suspendList.Count == 1 && SysConfig.GetInstance().SysINIData.SuspendQuery == "0")
                        {
                            #region 一条时不显示挂单列表直接取回销售单
                            var model = suspendList[0];
                            if (model != null)
                            {
                                // Remembering the table number lets the next hold offer it again
                                // in `FrmTableNumber`.
                                oldSupendTableNo = model.TableNumberNo;
                            }
                            else
                                return;
                            if (model.objSalesH != null && !string.IsNullOrEmpty(model.objSalesH.CustId))
                            {
                                // With `StoreSysCodeIsNull` set, the customer is loaded locally by
                                // id; otherwise it is fetched online by code, which may fail and
                                // leave `SelectedCustomer` null.
                                if (SysConfig.GetInstance().StoreSysCodeIsNull)
                                {
                                    SelectedCustomer = CustBLL.GetInstance().GetModel(model.objSalesH.CustId);
                                }
                                else
                                {
                                    string message = "";
                                    CommonCust ccCommonCust = new CommonCust();
                                    AccessType ac = AccessType.Online;
                                    SelectedCustomer = ccCommonCust.GetCustomerForCloud(model.objSalesH.CustCode, "1", "", ref message, ref ac);
                                }
                                // The warning is shown only in online mode; a null from the local
                                // lookup passes silently.
                                if (SelectedCustomer == null && !SysConfig.GetInstance().StoreSysCodeIsNull)
                                {
                                    customerLoaded = false;
                                    DrasaRiaMessageBox.ShowMsg("无法取得会员信息，请先检查商户信息或者网络状况！\r\n商户是否改过密码或网络是否存在异常！");
                                }
                            }
                            string log = string.Format("成功取回挂单单据:{0}", model.FileName);
                            if (customerLoaded == false)
                            {
                                log = string.Format("成功取回挂单单据:{0}", model.FileName + mess);
                            }
                            Log.SaveLogByBusiness(log);
                            // Retrieval is logged as operation type "14" with the held sale's
                            // detail lines.
                            DailyOperateLog.SaveOpeLog("14", string.Empty, model.lstSalesDetail, BaseForm.strauthorizer);
                            BaseForm.strauthorizer = string.Empty;
                            //取单时立即打印流水
                            if (SuspendPrintOut == "1")
                            {
                                using (FrmCommonPrint cp = new FrmCommonPrint(model, "1"))
                                { }
                            }

                            // The held file is backed up before it is deleted; if the backup
                            // fails, the method returns and the file stays in place, though the
                            // log and receipt above have already run.
                            if (!CommonSales.BackupSuspend(model.FileName, model.FilePath))
                            {
                                // 备份挂单失败时，放弃提取后续处理
                                return;
                            }

                            //根据id删除 List<SalesCommonMaster> 中特定项
                            Utils.DeleteSuspendByFileName(model.FilePath, model.FileName);
                            // `SaleStatus` "S" restores retail and any other value restores
                            // wholesale; the result is copied into `CommonParam` so both settings
                            // agree.
                            SysConfig.GetInstance().G_SalesStatusEnum = model.objSalesH.SaleStatus == "S" ? SalesStatusEnum.Retail : SalesStatusEnum.Wholesale;
                            CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                            // `SalesType` "S" or "W" switches to sale mode and "R" to return mode;
                            // any other value leaves `SalesMode` as it was before it is copied
                            // into `SysConfig`.
                            if (model.objSalesH.SalesType == "S" || model.objSalesH.SalesType == "W")
                            {
                                SalesMode = true;
                                SetSalesStus();
                            }
                            if (model.objSalesH.SalesType == "R")
                            {
                                SalesMode = false;
                                SetBtnReturnStyle();
                            }
                            SysConfig.GetInstance().SalesMode = SalesMode;
                            //禁止取得数据过程中点击汉堡包菜单事件
                            btnCancelSales.Enabled = false;
                            btnPageDown.Enabled = false;
                            btnPageUp.Enabled = false;
                            if (model.lstSalesDetail != null)
                            {
                                foreach (var item in model.lstSalesDetail)
                                {
                                    if (item != null)
                                    {
                                        // Null entries in the held detail list are skipped; the
                                        // search box is cleared after each added row.
                                        UcSalesRowList.AddSalesItem(item, true);
                                        txtKeyword.Text = string.Empty;//去掉获取的商品编码或名称
                                    }
                                }
                            }
                            //允许取得数据过程中点击汉堡包菜单事件
                            btnCancelSales.Enabled = true;
                            btnPageDown.Enabled = true;
                            btnPageUp.Enabled = true;

                            model.objSalesH.salesDetailMasterslist = model.lstSalesDetail;
                            // 挂单取回进行打印
                            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "5", model.objSalesH, null);
                            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.挂单);

                            //首先 加载没有库存的商品 判断
                            SuspendStockQtyNotEnough = false;
                            string strSuspendTip = string.Empty;
                            if (!CommonSales.CompareAllQty(model.lstSalesDetail, SalesMode, out strSuspendTip))
                            {
                                SuspendStockQtyNotEnough = true;
                                if (!string.IsNullOrEmpty(strSuspendTip))
                                {
                                    DrasaRiaMessageBox.ShowMsg(strSuspendTip);
                                }
                                // Focus goes back to the search box so the cashier can correct the
                                // items that lack stock.
                                txtKeyword.Focus();
                            }
                            #endregion
                        }
                        else
                        {
                            #region 大于一条时显示挂单列表以供选择
                            // The list dialog returns the chosen held sale in `ReturnValue`;
                            // cancelling, or confirming with nothing chosen, restores nothing.
                            using (FrmSuspendList frmSuspendList = new FrmSuspendList())
                            {
                                frmSuspendList.StartPosition = FormStartPosition.CenterParent;
                                frmSuspendList.ShowInTaskbar = false;
                                frmSuspendList.ShowDialog();
                                // 选择挂单记录后，调用挂单取回所有操作
                                if (frmSuspendList.DialogResult == DialogResult.OK && frmSuspendList.ReturnValue != null)
                                {
                                    var model = frmSuspendList.ReturnValue;
                                    oldSupendTableNo = model.TableNumberNo;
                                    if (model.objSalesH != null && !string.IsNullOrEmpty(model.objSalesH.CustId))
                                    {
                                        if (SysConfig.GetInstance().StoreSysCodeIsNull)
                                        {
                                            // Same customer lookup rules as the single-sale
                                            // branch: local by id, otherwise online by code.
                                            SelectedCustomer = CustBLL.GetInstance().GetModel(model.objSalesH.CustId);                                        
                                        }
                                        else
                                        {
                                            string message = "";
                                            CommonCust ccCommonCust = new CommonCust();
                                            AccessType ac = AccessType.Online;
                                            SelectedCustomer = ccCommonCust.GetCustomerForCloud(model.objSalesH.CustCode, "1", "", ref message, ref ac);
                                        }
                                        if (SelectedCustomer == null && !SysConfig.GetInstance().StoreSysCodeIsNull)
                                        {
                                            customerLoaded = false;
                                            DrasaRiaMessageBox.ShowMsg("无法取得会员信息，请先检查商户信息或者网络状况！\r\n商户是否改过密码或网络是否存在异常！");
                                        }
                                        
                                    }
                                    string log = string.Format("成功取回挂单单据:{0}", model.FileName);
                                    if (customerLoaded == false)
                                    {
                                        log = string.Format("成功取回挂单单据:{0}", model.FileName + mess);
                                    }
                                    Log.SaveLogByBusiness(log);
                                    DailyOperateLog.SaveOpeLog("14", string.Empty, model.lstSalesDetail, BaseForm.strauthorizer);
                                    BaseForm.strauthorizer = string.Empty;
                                    //取单时立即打印流水
                                    if (SuspendPrintOut == "1")
                                    {
                                        using (FrmCommonPrint cp = new FrmCommonPrint(model, "1"))
                                        { }
                                    }

                                    // Status and mode are restored with the same rules as the
                                    // single-sale branch.
                                    SysConfig.GetInstance().G_SalesStatusEnum = model.objSalesH.SaleStatus == "S" ? SalesStatusEnum.Retail : SalesStatusEnum.Wholesale;
                                    CommonParam.GetInstance().G_SalesStatus = SysConfig.GetInstance().G_SalesStatusEnum;
                                    if (model.objSalesH.SalesType == "S" || model.objSalesH.SalesType == "W")
                                    {
                                        SalesMode = true;
                                        SetSalesStus();

                                    }
                                    if (model.objSalesH.SalesType == "R")
                                    {
                                        SalesMode = false;
                                        // Return mode is shown here by restyling `btnReturn`
                                        // inline and detaching its hover handlers so the
                                        // highlighted look stays, then logging whether it is a
                                        // retail or wholesale return.
                                        btnReturn.BackgroundImageLayout = ImageLayout.Stretch;
                                        btnReturn.BackgroundImage = ResourceMain.main_cate_check;
                                        btnReturn.BackColor = ColorTranslator.FromHtml("#F1802D");
                                        btnReturn.MouseLeave -= new EventHandler(btnReturn_MouseLeave);
                                        btnReturn.MouseMove -= new MouseEventHandler(btnReturn_MouseMove);
                                        string strStatu = SysConfig.GetInstance().G_SalesStatusEnum == SalesStatusEnum.Retail ? "销售" : "批发";
                                        Log.SaveLogByBusiness("当前为 " + strStatu + "【退货】状态！");

                                    }
                                    SysConfig.GetInstance().SalesMode = SalesMode;
                                    //禁止取得数据过程中点击汉堡包菜单事件
                                    btnCancelSales.Enabled = false;
                                    btnPageDown.Enabled = false;
                                    btnPageUp.Enabled = false;
                                    if (model.lstSalesDetail != null)
                                    {
                                        foreach (var item in model.lstSalesDetail)
                                        {
                                            if (item != null)
                                            {
                                                // Held rows are added exactly as in the single-sale
                                                // branch, with the same buttons disabled around the
                                                // loop.
                                                UcSalesRowList.AddSalesItem(item, true);
                                                txtKeyword.Text = string.Empty;//去掉获取的商品编码或名称
                                            }
                                        }
                                    }
                                    //允许取得数据过程中点击汉堡包菜单事件
                                    btnCancelSales.Enabled = true;
                                    btnPageDown.Enabled = true;
                                    btnPageUp.Enabled = true;

                                    model.objSalesH.salesDetailMasterslist = model.lstSalesDetail;
                                    // 挂单取回进行打印
                                    SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "5", model.objSalesH, null);

                                    //首先 加载没有库存的商品 判断
                                    SuspendStockQtyNotEnough = false;
                                    string strSuspendTip = string.Empty;
                                    // Same stock check as the single-sale branch, with the flag
                                    // reset first.
                                    if (!CommonSales.CompareAllQty(model.lstSalesDetail, SalesMode, out strSuspendTip))
                                    {
                                        SuspendStockQtyNotEnough = true;
                                        if (!string.IsNullOrEmpty(strSuspendTip))
                                        {
                                            DrasaRiaMessageBox.ShowMsg(strSuspendTip);
                                        }
                                        txtKeyword.Focus();
                                    }
                                }
                            }
                            #endregion
                        }
                        // This refresh runs after either branch, including when the list dialog
                        // was cancelled, using whatever `SelectedCustomer` holds at this point.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.挂单);
                    }
                    #endregion
                }
                // Focus returns to the search box after any hold or retrieval that reaches here;
                // the early returns skip it.
                txtKeyword.Focus();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 获取原单
        /// </summary>
        /// <param name="tableNo"></param>
        /// <returns></returns>
        private SalesCommonMaster GetSuspendOld(string tableNo)
        {
            // Finds the first held sale whose table number equals `tableNo`; if several share the
            // number, only the first returned by `GetSuspendData` is used, and none gives null.
            SalesCommonMaster res = GetSuspendData().FirstOrDefault(p => p.TableNumberNo == tableNo);

            return (res == null) ? null : res;
        }

        #region 添加二屏副显的操作
        /// <summary>
        /// 副屏显示菜单
        /// 手动挂单或者切换分类时执行
        /// </summary>
        public void AddSecondScreenSalesItem(SalesDetailMaster objDetail)
        {
            // Nothing is sent unless a second-screen config exists with `IsOenScreen` set and the
            // screen type is not `ScreenType.无`.
            if (SysConfig.G_SecondScreenConfig != null && SysConfig.G_SecondScreenConfig.IsOenScreen)
            {
                int nIndex = 0;
                if (SysConfig.SecondType == ScreenType.无)
                {
                    return;
                }
                // The parameters carry the full row list, the changed line, the page size and the
                // shop total, with `CashType.付款`.
                ControlParam params1 = new ControlParam { LstSales = UcSalesRowList.SalesItemList, SalesDetail = objDetail, PageSize = GetPageSize(), nIndex = nIndex, ShopTTLSalesAmt = UcSalesRowList.ShopTTLSalesAmt, cashType = CashType.付款 };
                // `nIndex` starts at 0 and is replaced by the `LineNo` of the first row control
                // when the list shows any rows.
                if (UcSalesRowList.Controls.Count > 0)
                {
                    UCSalesRow uCSales = (UCSalesRow)UcSalesRowList.Controls[0];
                    if (uCSales != null)
                    {
                        params1.nIndex = uCSales.salesItem.LineNo;
                    }
                }
                // A vertical screen gets the update only when its form exists.
                if (SysConfig.SecondType == ScreenType.竖屏 && SysConfig.G_frmSecondaryScreenNew != null)
                {
                    SysConfig.GetInstance().SecondAddControl(params1);
                }
                // A customer screen uses the horizontal form when `SecondScreenType` is "1" and
                // the standard second-screen form otherwise; each branch calls the same
                // `SecondAddControl` once its form exists.
                if (SysConfig.SecondType == ScreenType.顾客屏幕)
                {
                    if (SysConfig.GetInstance().SysINIData.SecondScreenType == "1")//压缩
                    {
                        if (SysConfig.G_frmHorizontalScreen != null)
                        {
                            SysConfig.GetInstance().SecondAddControl(params1);
                        }
                    }
                    else
                    {
                        if (SysConfig.GetInstance().G_frmSecondScreen != null)
                        {
                            SysConfig.GetInstance().SecondAddControl(params1);
                        }
                    }
                }
            }
        } 
        #endregion
    }
}
