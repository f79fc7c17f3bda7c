/*
 * Completes a shift handover for the point-of-sale form and handles the form's secondary actions.
 * SubmitHandoverData stamps the handover header and merges in takeaway detail rows. It then
 * submits header and details behind a FrmWaiting dialog, prints the handover slip, may open the
 * cash drawer and uploads pending data. Finally it either exits (optionally restarting) the
 * software or returns a DialogResult to the caller. GetShopOrderInfo fills ttlOrderAmt,
 * ttlOrderTicket and lstHandoverdetail, which submission reads, so it has to run first for
 * takeaway totals to be included. The other handlers cover shortcuts, window dragging, day-end,
 * the prepaid-info grid, moving data into a yearly backup database, and a shutdown toggle kept in
 * the POS section of the INI file.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.Device.Printer;
using DrasaRia.TControl;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DrasaRia.Sockets;
using System.Drawing;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.MainMenu
{
    public partial class FrmHandOver : BaseForm
    {
        #region>====交班数据处理

        /// <summary>
        /// 交班数据操作
        /// </summary>
        private void SubmitHandoverData()
        {
            //交班状态更新
            ResultModel<string> rm = null;
            // The header is stamped with closing time, closing staff and store name before the
            // submit delegate runs. EndTime and PostingTime come from
            // SysConfig.CurrentDateTimeString, while HandoverDate uses the local machine date.
            objHandoverH.EndTime = SysConfig.CurrentDateTimeString;
            objHandoverH.HandoverDate = DateTime.Today.ToString("yyyy-MM-dd");
            objHandoverH.LastUpdateBy = this.StaffId;
            objHandoverH.LastUpdateTime = SysConfig.CurrentDateTimeString;
            objHandoverH.Status = 1;

            objHandoverH.PostingTime = SysConfig.CurrentDateTimeString;
            objHandoverH.HandoverDate = DateTime.Today.ToString("yyyy-MM-dd");
            objHandoverH.PostingStaffId = this.StaffId;
            objHandoverH.PostingStaffCode = this.StaffCode;
            objHandoverH.PostingStaffName = this.StaffName;
            objHandoverH.StoreName = SysConfig.GetInstance().G_StoreInfo.StoreName;
            // extJson is filled only when isCustRechargeIsPBank is true and ttlCustZRechargeAmt is
            // above zero; otherwise it is an empty string. Doubled braces escape literal braces in
            // string.Format. For example, amounts 100 and 20 give
            // {"ttlCustZRechargeAmt":"100","ttlCustZRechargeFreeAmt":"20"}.
            objHandoverH.extJson = APICommonData.GetInstance().isCustRechargeIsPBank && ttlCustZRechargeAmt > 0M ? string.Format("{{\"ttlCustZRechargeAmt\":\"{0}\",\"ttlCustZRechargeFreeAmt\":\"{1}\"}}", ttlCustZRechargeAmt, ttlCustZRechargeFreeAmt) : string.Empty;

            //保存交班数据
            List<HandoverDetailMater> lstDetail = null;
            // rm and lstDetail are captured locals that are assigned inside this delegate. They
            // are read only after ShowDialog returns, and then only when the dialog reports no
            // Message. The arguments give a 60-second limit and the waiting text shown to the
            // cashier.
            FrmWaiting frm = new FrmWaiting(delegate {
                // Existing detail rows are loaded by the current HandoverHId. A null result
                // becomes an empty list so takeaway rows can still be appended below.
                lstDetail = HandoverDetailBLL.GetInstance().GetHandDetailbyHandId(SysConfig.GetInstance().HandoverHId);
                if (lstDetail == null)
                {
                    lstDetail = new List<HandoverDetailMater>();
                }
                // Staff code "1001" always takes TTLCash as InputAmt, even when blind handover is
                // on. Other blind-handover staff take SysConfig inputAmt and get Define1 set to
                // "1". Everyone else takes TTLCash.
                if (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode.Equals("1001"))
                {
                    objHandoverH.InputAmt = objHandoverH.TTLCash;
                }
                else if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                {
                    objHandoverH.InputAmt = SysConfig.GetInstance().inputAmt;
                    objHandoverH.Define1 = "1";
                }
                else
                {
                    objHandoverH.InputAmt = objHandoverH.TTLCash;
                }

                //外卖销售
                if (ttlOrderAmt > 0M && lstHandoverdetail != null && lstHandoverdetail.Count > 0)
                {
                    //交班主表赋值
                    objHandoverH.ttlOrderAmt = ttlOrderAmt;
                    objHandoverH.ttlOrderTicket = ttlOrderTicket;

                    //交班明细表赋值
                    for (int i = 0; i < lstHandoverdetail.Count; i++)
                    {
                        // Takeaway rows from GetShopOrderInfo are appended only when ttlOrderAmt
                        // is positive and the list is non-empty. A zero amount skips both the
                        // header totals and the rows.
                        lstDetail.Add(lstHandoverdetail[i]);
                    }
                }

                //会员金额退款
                if (custReturnAmt != 0M)
                {
                    // Member refund and member sales amounts are copied only when nonzero, so a
                    // zero leaves the header's current values untouched.
                    objHandoverH.custReturnAmt = custReturnAmt;
                }

                //会员金额销售
                if (custProAmt!=0M)
                {
                    objHandoverH.custProAmt = custProAmt;
                }

                // Header, merged detail list and lstNoYYSS are submitted together, and the outcome
                // lands in rm for the checks after the dialog closes.
                rm = HandoverHBLL.GetInstance().SubmitHandover(objHandoverH, lstDetail, lstNoYYSS);
            }, 60, "正在交班,请耐心等待...", false, true);

            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog(this);

            // A non-empty Message from the waiting dialog is shown, and the method returns before
            // rm is inspected. Nothing is printed, uploaded or closed in that case.
            if (!string.IsNullOrEmpty(frm.Message))
            {
                MessageBox.Show(frm.Message);
                return;
            }

            if (rm != null && rm.IsSuccess)
            {
                // The normal slip prints when HOIsNeedPrint is on and the staff member is either
                // not on blind handover or has code "1001". IsPrintSalesDetail becomes a 0/1
                // switch passed as a one-element array. FrmCommonPrint is only constructed and
                // disposed here, never shown.
                if (SysConfig.GetInstance().HOIsNeedPrint && (!SysConfig.GetInstance().G_LoginStaff.BlindHandOver || (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode.Equals("1001"))))
                {
                    int detailPrintSwitch3 = 0;
                    if (SysConfig.GetInstance().SysINIData.IsPrintSalesDetail)
                    {
                        detailPrintSwitch3 = 1;
                    }
                    using (FrmCommonPrint f1=new FrmCommonPrint(objHandoverH.Id,null, PRINTDOCTYPE.交班, new int[] { detailPrintSwitch3 })){ }
                }
                else
                {
                    // Blind-handover staff reach this branch when the normal rule did not print.
                    // They get a slip when IsPrintBlind is set or POSType is "A", with detail
                    // controlled by IsPrintBlindDetail. Non-blind staff with HOIsNeedPrint off
                    // print nothing.
                    if (SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        bool isPrintBlind3 = SysConfig.GetInstance().SysINIData.IsPrintBlind;
                        bool isPrintBlindDetail3 = SysConfig.GetInstance().SysINIData.IsPrintBlindDetail;
                        if (isPrintBlind3 || SysConfig.POSType == "A")
                        {
                            int detailPrintSwitch3 = 0;
                            if (isPrintBlindDetail3)
                            {
                                detailPrintSwitch3 = 1;
                            }
                            using (FrmCommonPrint f2 = new FrmCommonPrint(objHandoverH.Id, null, PRINTDOCTYPE.交班, new int[] { detailPrintSwitch3 })) { }
                        }
                    }
                }

                // EixtShowMsg selects the exit path. That path opens the drawer first, then
                // uploads, calls ExitAI, closes the start window, optionally schedules a restart
                // and shuts the software down. The other path shows a message and leaves the form
                // with a DialogResult.
                if (EixtShowMsg)
                {
                    if (SysConfig.GetInstance().SysINIData.HandAfterBombBox == "1" && SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                    {
                        // The drawer command goes through the printer named in SalePrinter, or the
                        // default printer when that setting is empty. It is sent only when the
                        // printer settings are valid.
                        using (PrintDocument pd = new PrintDocument())
                        {
                            string prtstr = SysConfig.GetInstance().SysINIData.SalePrinter;
                            pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(prtstr) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : prtstr;
                            if (pd.PrinterSettings.IsValid)
                            {
                                PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName, CMDTYPE.开钱箱);
                            }
                        }
                    }
                    //数据上传
                    UploadData();

                    //退出收银机软件
                    ExitAI();
                    this.DialogResult = DialogResult.OK;
                    CommonFormSet.CloseStartPos();
                    if (SysConfig.GetInstance().SysINIData.HandOverIsRestart)
                    {
                        // The HandOverRestart flag is written to the INI before StartPos.exe is
                        // launched, and CloseSoft runs afterwards in both cases.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.HandOverRestart, "1");
                        System.Diagnostics.Process.Start("StartPos.exe");
                    }
                    CommonFormSet.CloseSoft();
                }
                else
                {
                    // On this path the order differs: success message, upload, ExitAI and
                    // business-log entries come before the drawer is opened.
                    DrasaRiaMessageBox.ShowMsg("交班成功.");
                    //数据上传
                    UploadData();
                    //退出收银机软件
                    ExitAI();
                    Log.SaveLogByBusiness(string.Format("交班成功,收银号:{0},交班编号:{1}.",this.POSId,objHandoverH.Id));
                    Log.SaveLogByBusiness(string.Format("登出：[{0}]成功登出系统.", this.StaffCode));
                    if (SysConfig.GetInstance().SysINIData.HandAfterBombBox == "1" && SysConfig.GetInstance().G_hardwareConfig.LinkCashBox)
                    {
                        using (PrintDocument pd = new PrintDocument())
                        {
                            string prtstr = SysConfig.GetInstance().SysINIData.SalePrinter;
                            pd.PrinterSettings.PrinterName = string.IsNullOrEmpty(prtstr) ? pd.DefaultPageSettings.PrinterSettings.PrinterName : prtstr;
                            if (pd.PrinterSettings.IsValid)
                            {
                                PrinterCmd.SetOpenCashdraw(SysConfig.GetInstance().G_hardwareConfig.LinkCashBoxInst);
                                PrinterCmd.SendCmd(pd.PrinterSettings.PrinterName, CMDTYPE.开钱箱);
                            }
                        }
                    }

                    // Power-off happens only when the shutdown toggle (isBshutDown, read from the
                    // INI by SetShutDownPic) is on and the staff member is not on blind handover.
                    // Otherwise DialogResult.Yes hands control back to the caller.
                    if (isBshutDown && !SysConfig.GetInstance().G_LoginStaff.BlindHandOver)
                    {
                        CommonFormSet.PowerOff();
                        CommonFormSet.CloseSoft();
                    }
                    else
                    {

                        this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    }
                }
            }
            else if (rm != null)
            {
                // A failed result is logged with its ErrorMessage. When rm is still null and no
                // dialog message was set, the method ends without any feedback.
                Log.SaveLogByBusiness(string.Format("交班失败:{0},{1}.", StaffCode, rm.ErrorMessage));
                DrasaRiaMessageBox.ShowMsg("交班失败.");
                return;
            }
        }

        #endregion

        #region>====页面时间

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Shared by the cancel button and the Escape shortcut in FrmHandOver_KeyDown.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region>===系统操作事件

        private void FrmHandOver_MouseDown(object sender, MouseEventArgs e)
        {
            // Releasing mouse capture and sending WM_NCLBUTTONDOWN with HTCAPTION makes Windows
            // treat the press as a title-bar drag, so the borderless form can be moved. panel1
            // uses the same two calls.
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            // Opens the setup form in handover mode as a modal, topmost window and disposes it
            // when closed.
            using (FrmSetup Frm = new FrmSetup(FrmSetup.SetupType.handover))
            {
                Frm.StartPosition = FormStartPosition.CenterScreen;
                Frm.TopMost = true;
                Frm.ShowInTaskbar = true;
                Frm.ShowDialog();
            }
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        private void FrmHandOver_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel #bbbbbb solid border on all four sides of the client area. Any
            // exception during painting is swallowed.
            try
            {
                ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid,
                ColorTranslator.FromHtml("#bbbbbb"), 1, ButtonBorderStyle.Solid);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region>===快捷键事件


        private void FrmHandOver_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key is checked by its own if, so exactly one handler runs per key: F1 exit
            // system, F2 direct exit, Escape cancel, F3 day-end, F4 prepaid info. Handlers receive
            // null sender and args.
            if (e.KeyCode == Keys.F1)
            {
                //退出系统
                btnExisSys_Click(null, null);
            }
            if(e.KeyCode == Keys.F2)
            {
                //直接退出系统
                btnExit_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(null, null);
            }
            if (e.KeyCode == Keys.F3)
            {
                //日结操作
                SetHandOverDayEnd();
            }
            if (e.KeyCode == Keys.F4)
            {
                //YFKPayInfo
                YFKPayInfoClick();
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // When isJiaoban is 1, the form closes with DialogResult.No and does not exit.
            // Otherwise ExitAI runs, the result is Yes and the software closes, with any exception
            // swallowed.
            Log.SaveLogByBusiness("点击“直接退出”系统");
            //判断是不是交班的直接退出，防止有挂单的时候点击直接退出，客户小票打印不出来明细！
            if (isJiaoban == 1)
            {
                this.DialogResult = DialogResult.No;
            }
            else
            {
                try
                {
                    ExitAI();
                    this.DialogResult = DialogResult.Yes;
                    CommonFormSet.CloseSoft();
                }
                catch
                {
                }
            }
        }

        #endregion

        #region>===获取网店和外卖订单

        private void GetShopOrderInfo()
        {
            try
            {
                ResultModel<TableReturnData> result = new ResultModel<TableReturnData>();

                // The query window runs from the header's StartTime, or from now when there is no
                // header, up to now. It is sent together with handover id, store id and handover
                // code as a plain query string.
                string startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (objHandoverH != null)
                {
                    startTime = objHandoverH.StartTime;
                }

                string endTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                string strWhere = string.Format("handoverId={0}&storeId={1}&handoverCode={2}&startTime={3}&endTime={4}", SysConfig.GetInstance().HandoverHId, this.StoreId, handoverCode, startTime, endTime);

                FrmWaiting frm = new FrmWaiting(delegate
                {
                    result = APITableBLL.PosShopOrderAmtInfo(strWhere);
                }, 30, "正在获取网店数据,请稍后...", false, true);

                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);

                // A waiting-dialog message is shown and stops the fetch, leaving the takeaway
                // totals as they were.
                if (!string.IsNullOrEmpty(frm.Message))
                {
                    DrasaRiaMessageBox.ShowMsg(frm.Message);
                    return;
                }

                // On API failure, ErrorCode, ErrorMessage and Data.msg are each logged when
                // present. The takeaway fields keep their previous values.
                if (!result.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(result.ErrorCode))
                    {
                        Log.SaveLogByError("交班获取外卖订单金额API(posHandoverh/countWaimaiHandoverh):" + result.ErrorCode);
                    }
                    if (!string.IsNullOrEmpty(result.ErrorMessage))
                    {
                        Log.SaveLogByError("交班获取外卖订单金额API(posHandoverh/countWaimaiHandoverh):" + result.ErrorMessage);
                    }
                    if (result.Data != null && !string.IsNullOrEmpty(result.Data.msg))
                    {
                        Log.SaveLogByError("交班获取外卖订单金额API(posHandoverh/countWaimaiHandoverh):" + result.Data.msg);
                    }
                    return;
                }
                else
                {
                    if (result.Data != null)
                    {
                        //0：表示成功
                        if (result.Data.code.Equals("0"))
                        {
                            // The payload is parsed only when Data.code is "0" and errorCode is
                            // non-empty. data is a JSON string deserialized through JsonFile into
                            // APIHandOverShopOrderAmt.
                            if (!string.IsNullOrEmpty(result.Data.errorCode))
                            {
                                JsonFile<APIHandOverShopOrderAmt> jd = new JsonFile<APIHandOverShopOrderAmt>();

                                //销售的数据
                                APIHandOverShopOrderAmt obj = jd.GetInstanceByStr(result.Data.data);

                                if (obj != null)
                                {
                                    // Null amounts and counts fall back to 0. The two detail lists
                                    // are replaced only when the response holds rows, so earlier
                                    // lists survive an empty reply.
                                    ttlOrderAmt = DataParse.GetDecimal(obj.waimaiSalesAmt ?? 0);
                                    ttlOrderTicket = DataParse.GetInt(obj.waimaiSalesQty ?? 0);
                                    ttlcpSalesAmt = DataParse.GetDecimal(obj.cpSalesAmt ?? 0);

                                    if (obj.cpHandoverdetailList != null && obj.cpHandoverdetailList.Count > 0)
                                    {
                                        lstCPHandoverdetail = obj.cpHandoverdetailList;
                                    }
                                    if (obj.posHandoverdetailList != null && obj.posHandoverdetailList.Count > 0)
                                    {
                                        lstHandoverdetail = obj.posHandoverdetailList;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A non-"0" code logs Data.msg and returns without touching the
                            // totals.
                            if (result.Data != null && !string.IsNullOrEmpty(result.Data.msg))
                            {
                                Log.SaveLogByError("交班获取外卖订单金额API(posHandoverh/countWaimaiHandoverh):" + result.Data.msg);
                            }
                            return;
                        }
                    }
                    else
                    {
                        // A successful call with no Data logs whatever error fields exist and
                        // leaves the totals unchanged.
                        if (!string.IsNullOrEmpty(result.ErrorCode))
                        {
                            Log.SaveLogByError("交班获取外卖订单金额API(posHandoverh/countWaimaiHandoverh):" + result.ErrorCode);
                        }
                        if (!string.IsNullOrEmpty(result.ErrorMessage))
                        {
                            Log.SaveLogByError("交班获取外卖订单金额API(posHandoverh/countWaimaiHandoverh):" + result.ErrorMessage);
                        }
                        if (result.Data != null && !string.IsNullOrEmpty(result.Data.msg))
                        {
                            Log.SaveLogByError("交班获取外卖订单金额API(posHandoverh/countWaimaiHandoverh):" + result.Data.msg);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        #endregion

        #region>===日结

        private void lblDayEnd_Click(object sender, EventArgs e)
        {
            SetHandOverDayEnd();
        }
        private void SetHandOverDayEnd()
        {
            // Day-end is refused only when StaffCode is non-empty, is not "1001", and the
            // logged-in staff lacks HandOverDayEnd. An empty staff code passes the check.
            if (!string.IsNullOrEmpty(this.StaffCode) && this.StaffCode!="1001" && !SysConfig.GetInstance().G_LoginStaff.HandOverDayEnd)
            {
                DrasaRiaMessageBox.ShowMsg("您没有日结权限!");
                return;
            }
            using (FrmHandOverDayEnd frm = new FrmHandOverDayEnd())
            {
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.TopMost = true;
                frm.ShowDialog();
            }
        }

        #endregion

        #region >=== 数据上传操作

        /// <summary>
        /// 数据上传
        /// </summary>
        private void UploadData()
        {
            try
            {
                // Upload is skipped entirely offline or when the store has no StoreSysCode. The
                // waiting dialog, with a 300-second limit, appears only when count of pending
                // records is above zero.
                if (!SysConfig.IsNetworkOnline)
                {
                    return;
                }
                int count = 0;

                if (!string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.StoreSysCode) && SysConfig.IsNetworkOnline)
                {
                    count = BLLMaster.GetWaitingAllDataCount(SysConfig.GetInstance().G_StoreInfo.StoreVersionType, false);

                    if (count > 0)
                    {
                        FrmWaiting frmWaitingYuhuan = new FrmWaiting(delegate (Object objYun, EventArgs args)
                        {
                            //数据上传
                            DataSwap.GetInstance().AutoUploadloadData(true, SysConfig.GetInstance().G_StoreInfo, SysConfig.GetInstance().MainPOSClient, false);
                        }, 300, "正在上传数据至云端，请稍后...", false, true);

                        frmWaitingYuhuan.StartPosition = FormStartPosition.CenterScreen;
                        frmWaitingYuhuan.ShowDialog(this);

                        // A dialog message closes SocketServe before being shown to the cashier.
                        if (!string.IsNullOrEmpty(frmWaitingYuhuan.Message))
                        {
                            SocketServe.Close();
                            DrasaRiaMessageBox.ShowMsg(frmWaitingYuhuan.Message);
                        }

                        if (count > 0)
                        {
                            // The count logged is the pending total measured before the upload
                            // ran, not a recount afterwards.
                            Log.SaveLogByError(string.Format("{0}条数据还未上传，请检查网络并及时上传至云端", count));
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion

        #region>===YFKPayInfo操作

        private void lblYFKPayInfo_Click(object sender, EventArgs e)
        {
            YFKPayInfoClick();
        }

        private void YFKPayInfoClick()
        {
            // With prepaid rows, each call toggles the panel and grid, rebinding DataSource
            // whenever they are shown. With a null or empty list, both are hidden, the binding is
            // cleared and a notice is shown.
            if (lstHandOverPayInfo != null && lstHandOverPayInfo.Count > 0)
            {
                if (this.tlpPayInfo.Visible)
                {
                    this.tlpPayInfo.Visible = false;
                    this.dgvYFKPayInfo.Visible = false;
                }
                else
                {
                    this.tlpPayInfo.Visible = true;
                    this.dgvYFKPayInfo.Visible = true;
                    this.dgvYFKPayInfo.DataSource = lstHandOverPayInfo;
                }
            }
            else
            {
                this.tlpPayInfo.Visible = false;
                this.dgvYFKPayInfo.Visible = false;
                this.dgvYFKPayInfo.DataSource = null;
                DrasaRiaMessageBox.ShowMsg("没有预付款信息.");
            }
        }



        #endregion

        #region>===数据迁移操作

        public void DataTransfer()
        {
            try
            {
                // Runs only when IsOpenDataTransfer is "1". The target is AppData\POS_ followed by
                // the four-digit year of SysConfig.CurrentDateTime and ".db" under the startup
                // folder.
                if (SysConfig.GetInstance().SysINIData.IsOpenDataTransfer != "1")
                {
                    return;
                }

                string currPath = Application.StartupPath;

                string curryyyy = SysConfig.CurrentDateTime.ToString("yyyy");
                //数据库地址

                string backDataPath = currPath + "\\AppData\\POS_" + curryyyy + ".db";

                //获取初始化数据源
                string initPath = currPath + "\\AppData\\POS_Init.db";

                //判断路径是否存在
                if (!File.Exists(backDataPath))
                {
                    //如果不存在，重新复制初始化数据库
                    if (File.Exists(initPath))
                    {
                        // A missing yearly database is created by copying POS_Init.db. When
                        // neither file exists, a notice is shown and the transfer is abandoned.
                        File.Copy(initPath, backDataPath, true);
                    }
                    else if (!File.Exists(backDataPath))
                    {
                        MessageBox.Show("备份数据库不存在不存在.", "温馨提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }

                // The 7200-second waiting dialog runs AutoTransferData and then compresses the
                // local SQLite database. Errors inside are logged to the transfer log and shown,
                // not rethrown.
                FrmWaiting frm = new FrmWaiting(delegate (Object objYun, EventArgs args)
                {
#region >===数据迁移
                    try
                    {
                        AutoTransferData();
                        //压缩收银数据库
                        SysINITBLL.GetInstance().CompressSQLiteDB(true);
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogByTransferData(ex.Message);
                        DrasaRiaMessageBox.ShowMsg("迁移数据失败,详情请查看本地日志!");
                    }
#endregion
                }, 7200, "正在保存数据，请稍后...", false, true);

                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Log.SaveLogByTransferData(ex.Message);
                // Errors outside the delegate, such as file copy failures, are logged and then
                // rethrown to the caller.
                throw;
            }
        }

        private void AutoTransferData()
        {
            #region >===数据迁移

            string currPath = Application.StartupPath;

            string curryyyy = SysConfig.CurrentDateTime.ToString("yyyy");
            //数据库地址
            string backDataPath = currPath + "\\AppData\\POS_" + curryyyy + ".db";

            // The shared static connection string is pointed at the yearly backup database before
            // TransferDataByBackup runs, and it is not restored in this method.
            SQLiteDALCommon.G_connectionString = Utils.GetConnectString(backDataPath);

            bool isAll = false;
            // isAll becomes true only when the store system code is set and the API userId is
            // non-empty.
            if (!SysConfig.GetInstance().StoreSysCodeIsNull && !string.IsNullOrEmpty(APICommonData.GetInstance().userId))
            {
                isAll = true;
            }

            // The cutoff is now minus IsOpenDataTransferTime months, so "3" moves data older than
            // three months before now. A non-numeric setting makes Convert.ToInt32 throw, which
            // the delegate in DataTransfer catches.
            times = DateTime.Now.AddMonths(-Convert.ToInt32(SysConfig.GetInstance().SysINIData.IsOpenDataTransferTime));

            // The third argument is true only when IsTransPublicData is "1".
            if (SysConfig.GetInstance().SysINIData.IsTransPublicData == "1")
            {
                DataManage.GetInstance().TransferDataByBackup(times, isAll, true);
            }
            else
            {
                DataManage.GetInstance().TransferDataByBackup(times, isAll, false);
            }
            #endregion
        }

#endregion

        private void SetShutDownPic()
        {
            bool isShutDown = false;
            bool isshutdo = false;
            // An empty or missing OFSWITCH value counts as off. The parsed value feeds both
            // isBshutDown, used by SubmitHandoverData, and isShutdown, used by the toggle.
            if (!string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.OFSWITCH.ToString())))
            {
                isshutdo = ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.OFSWITCH.ToString()));
            }
            isBshutDown = isshutdo;
            isShutDown = isShutdown = isshutdo;

            string filename = "";
            // Skin 2 and skin 3 have their own icon names, and every other skin uses the default
            // pair. Each name has a checked variant shown when the shutdown switch is on.
            if (SysConfig.GetInstance().Skin == 2)
            {
                filename = "login_uncheck1_cizuan";
                if (isShutDown)
                {
                    filename = "login_check1_cizuan";
                }
            }
            else if (SysConfig.GetInstance().Skin == 3)
            {
                filename = "uncheck_blue";
                if (isShutDown)
                {
                    filename = "check_blue";
                }
            }
            else
            {
                filename = "login_uncheck1";
                if (isShutDown)
                {
                    filename = "login_check1";
                }
            }
            var src = Utils.GetFilePath(string.Format(@"icon/salespic/{0}.png", filename));
            // The picture is replaced only when Utils.GetFilePath returns a non-empty path;
            // otherwise the previous image stays.
            if (!string.IsNullOrEmpty(src))
            {
                picShutdown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                picShutdown.BackgroundImage = System.Drawing.Image.FromFile(src);
            }
        }

        private void SetPrintShortcut()
        {
            // The flag is flipped and written to the INI before SetShutDownPic redraws the icon,
            // which re-reads the INI and resets isShutdown and isBshutDown from it. The final read
            // keeps isShutdown in step with the stored value, and an empty value means off.
            isShutdown = !isShutdown;
            string val = isShutdown ? "true" : "false";
            INIFile.GetInstance().IniWriteValue("POS", INIType.OFSWITCH, val);
            SetShutDownPic();
            if (!string.IsNullOrEmpty(INIFile.GetInstance().IniReadValue("POS", INIType.OFSWITCH.ToString())))
            {
                isShutdown = ConvertData.GetBoolValue(INIFile.GetInstance().IniReadValue("POS", INIType.OFSWITCH.ToString()));
            }
            else
            {
                isShutdown = false;
            }
        }

        private void picShutdown_Click(object sender, EventArgs e)
        {
            // Clicking the shutdown picture flips the stored switch and redraws its icon.
            SetPrintShortcut();
        }
    }
}
