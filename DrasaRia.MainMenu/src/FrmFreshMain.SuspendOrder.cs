/*
 * Handles four cashier buttons on the main sales form. BtnSuspendClick does one of two things
 * depending on the cart. If the cart has lines, it suspends the sale to a JSON file, either as a
 * new order or merged into an existing one picked by table number. If the cart is empty, it
 * retrieves a suspended order back into the cart. BtnNomalClick dispatches buttons by their Name,
 * BtnFreeClick turns all or part of the current line into a gift, and BtnAddQtyClick adds one unit
 * to the current line. All of them read and change shared form state:
 * UcFreshSalesRowList.SalesItemList, CurrentSalesRow, SalesMode, SalesStatus and SelectedCustomer.
 * strauthorizer is cleared after each logged operation, and OldSupendTableNo carries a retrieved
 * order's table number into the next suspension.
 */
using DrasaRia.SysManage;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.CommonTool;
using CommonHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmFreshMain : DrasaRia.BaseForm
    {
        #region 搁置方法
        /// <summary>
        /// Acts as a toggle. A non-empty cart is suspended, and an empty or null cart leads to
        /// retrieval. The outer catch swallows every exception, so a failure in the retrieval path
        /// leaves no message or log.
        /// </summary>
        private void BtnSuspendClick(object sender, EventArgs e)
        {
            try
            {
                #region 保存
                // The suspend region always ends in the return at the bottom of this block, so
                // retrieval below only runs when the cart has no lines.
                if (UcFreshSalesRowList.SalesItemList != null && UcFreshSalesRowList.SalesItemList.Count > 0)
                {
                    if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                    {
                        Voice.SuspendVoice();
                    }
                    // Staff code 1001 passes without further checks. Other staff pass when
                    // ProhibitBills is off or the 挂单权限 rule grants it. Refused staff get no
                    // message, and retrieval is not tried either.
                    if (SysConfig.GetInstance().G_LoginStaff.StaffCode.Equals("1001")
                    || (!SysConfig.GetInstance().G_LoginStaff.ProhibitBills || GetStaffRule(Authorize.挂单权限, StaffCode)))
                    {
                        try
                        {
                            SalesCommonMaster suspendSales = null;
                            string tableNumber = "";
                            string remark = "";
                            string suspendGDocNo = "";
                            bool IsMerge = false;
                            SalesCommonMaster oldSalesMaster = null;
                            string isPrintSuspend = SysConfig.GetInstance().SysINIData.SuspendPrint;
                            // When table numbering is on, the dialog opens on the table number of
                            // the last retrieved order. Cancelling returns at once, so the cart
                            // stays intact and SuspendQty is skipped.
                            if (SysConfig.GetInstance().SysINIData.TableNumber == "1")//餐饮模式
                            {
                                using (FrmTableNumber frm = new FrmTableNumber(OldSupendTableNo))
                                {
                                    frm.StartPosition = FormStartPosition.CenterParent;
                                    frm.ShowInTaskbar = false;
                                    frm.ShowDialog();
                                    if (frm.DialogResult == DialogResult.OK)
                                    {
                                        tableNumber = frm.ReturnTableNumber;
                                        remark = frm.ReturnRemark;
                                        IsMerge = frm.IsMerge;
                                        oldSalesMaster = frm.SalesCommonMaster;
                                        // suspendGDocNo stays empty unless the chosen existing
                                        // order already has a document number.
                                        if (oldSalesMaster != null && !String.IsNullOrEmpty(oldSalesMaster.GDocNo))
                                        {
                                            suspendGDocNo = oldSalesMaster.GDocNo;
                                        }
                                    }
                                    else
                                    {
                                        return;
                                    }
                                }

                            }
                            // IsMerge is only set inside the table-number dialog, so merging is
                            // impossible when table numbering is off.
                            if (IsMerge)
                            {
                                // Because && binds tighter than ||, these are three refusal cases:
                                // only one side has a customer, or both have different customer
                                // ids. Example: the old order has CustId "A" and no customer is
                                // selected, so the merge is refused.
                                if (String.IsNullOrEmpty(oldSalesMaster.objSalesH.CustId) && SelectedCustomer != null
                                    || SelectedCustomer == null && !String.IsNullOrEmpty(oldSalesMaster.objSalesH.CustId)
                                    || !String.IsNullOrEmpty(oldSalesMaster.objSalesH.CustId) && SelectedCustomer != null && oldSalesMaster.objSalesH.CustId != SelectedCustomer.id
                                    )
                                {
                                    DrasaRiaMessageBox.ShowMsg("不满足并单条件!");
                                    return;
                                }
                                // The required type is "S" in sales mode and "R" in return mode.
                                // An order saved with type "W" by the new-order branch below
                                // matches neither, so it cannot be merged here.
                                string SalesType = "S";

                                if (!SalesMode)
                                {
                                    SalesType = "R";
                                }
                                if (oldSalesMaster.objSalesH.SalesType != SalesType)
                                {
                                    DrasaRiaMessageBox.ShowMsg("销售模式和退货模式不能并单!");
                                    return;
                                }
                                // In return mode with the 销售 status, the old order must also carry
                                // status 销售. Other status combinations are not checked here.
                                if (!SalesMode && SalesStatus == SalesStatusEnum.销售 && oldSalesMaster.SalesStatus != (int)SalesStatusEnum.销售)
                                {
                                    DrasaRiaMessageBox.ShowMsg("不同模式的单不能并单!");
                                    return;
                                }


                                // Builds a fresh master that keeps the old order's header,
                                // details, creation time and suspension time. The table number
                                // comes from the dialog, and the remark is replaced only when a
                                // new one was typed.
                                SalesCommonMaster salesCommonMaster = new SalesCommonMaster();
                                salesCommonMaster.TableNumberNo = tableNumber;
                                if (!String.IsNullOrEmpty(remark))
                                {
                                    salesCommonMaster.Remark = remark;
                                }
                                else
                                {
                                    salesCommonMaster.Remark = oldSalesMaster.Remark;
                                }
                                salesCommonMaster.GDocNo = suspendGDocNo;

                                salesCommonMaster.CreatedTime = oldSalesMaster.CreatedTime;
                                salesCommonMaster.GDTimes = oldSalesMaster.GDTimes;
                                salesCommonMaster.objSalesH = oldSalesMaster.objSalesH;
                                // The old order's detail list object itself is reused, so the Adds
                                // below append to it. A null list makes Add throw, and the inner
                                // catch then reports a failed suspension.
                                salesCommonMaster.lstSalesDetail = oldSalesMaster.lstSalesDetail;
                                // New lines continue numbering after the old order's highest
                                // LineNo. Example: old lines numbered 1 to 3 plus two cart lines
                                // gives LineNo 4 and 5. An empty old list starts at 1.
                                var lineNo = 0;
                                if (salesCommonMaster.lstSalesDetail != null && salesCommonMaster.lstSalesDetail.Count > 0)
                                {
                                    lineNo = salesCommonMaster.lstSalesDetail.OrderByDescending(p => p.LineNo).ToList()[0].LineNo;
                                }
                                for (int i = 0; i < UcFreshSalesRowList.SalesItemList.Count; i++)
                                {
                                    UcFreshSalesRowList.SalesItemList[i].LineNo = lineNo + i + 1;
                                    salesCommonMaster.lstSalesDetail.Add(UcFreshSalesRowList.SalesItemList[i]);
                                }
                                // Recomputes every line's amount as price times quantity, for
                                // example 2.5 × 4 = 10, across both old and new lines.
                                salesCommonMaster.lstSalesDetail.ForEach(p => p.SalesAmt = p.SalesPrice * p.SalesQty);

                                // The merged order is written to a new file path before the old
                                // file is deleted. A failure in between therefore leaves both
                                // files rather than neither.
                                JsonFile<SalesCommonMaster> Jsonfile = new JsonFile<SalesCommonMaster>();
                                Jsonfile.fileName = Utils.GetSuspendFilePath();

                                Jsonfile.Save(salesCommonMaster);
                                //删掉单子
                                Utils.DeleteSuspendByFileName(oldSalesMaster.FilePath, oldSalesMaster.FileName);
                                // The log records the old order's table number in the order-number
                                // slot.
                                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},删除单号成功,单号:{1}.", StaffCode, oldSalesMaster.TableNumberNo));
                                suspendSales = salesCommonMaster;
                                //厨打
                                if (SysConfig.GetInstance().SysINIData.SupKitPrint == "1")
                                {
                                    using (FrmCommonPrint f = new FrmCommonPrint())
                                    {
                                        f.doPrintKitchen(suspendSales);
                                        if (suspendSales != null && suspendSales.lstSalesDetail != null && suspendSales.lstSalesDetail.Count > 0)
                                        {
                                            suspendSales.lstSalesDetail.ForEach(p => p.IsKitPrint = "1");
                                            suspendSales.lstSalesDetail.ForEach(p => p.KitPrintQty = p.SalesQty);
                                        }
                                    }
                                }
                                // suspendSales and salesCommonMaster are the same object here, so
                                // this re-save writes the kitchen-print flags to the same file
                                // name.
                                salesCommonMaster = suspendSales;
                                Jsonfile.Save(salesCommonMaster);
                                // Clears the cart. OldSupendTableNo is reset so the next
                                // suspension's table dialog does not suggest this table again.
                                SalesCompleteByClear(true);
                                OldSupendTableNo = "";
                                // The header gets the detail list attached before it is passed to
                                // DjStrOverlay with code "4".
                                suspendSales.objSalesH.salesDetailMasterslist = suspendSales.lstSalesDetail;
                                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "4", suspendSales.objSalesH);
                                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},销售挂单成功,文件:{1}.", StaffCode, Jsonfile.fileName));
                                // Operation log code "8" records the suspended lines with the
                                // current authorizer. strauthorizer is then cleared so the
                                // authorization does not carry over to the next operation.
                                DailyOperateLog.SaveOpeLog("8", String.Empty, suspendSales.lstSalesDetail, strauthorizer);
                                strauthorizer = string.Empty;
                                // With SuspendPrint set to "1", the step consists of constructing
                                // FrmCommonPrint with the order and "0". The using block disposes
                                // it straight away without showing it.
                                if (isPrintSuspend == "1")
                                {
                                    using (FrmCommonPrint frmCommonPrint = new FrmCommonPrint(suspendSales, "0"))
                                    {
                                    }
                                }

                            }
                            else
                            {
                                // New-order branch. The header defaults to SalesType and
                                // SaleStatus "S", and the 挂账 status switches both to "W". Return
                                // mode then overrides only SalesType with "R". Example: return
                                // mode plus 挂账 gives SalesType "R", SaleStatus "W" and master
                                // SalesStatus 挂账.
                                SalesCommonMaster returnSales = new SalesCommonMaster();
                                returnSales.TableNumberNo = tableNumber;
                                returnSales.Remark = remark;
                                SalesHMaster Amaster = new SalesHMaster();
                                Amaster.CreatedTime = SysConfig.CurrentDateTimeString;
                                Amaster.SalesType = "S";
                                Amaster.SaleStatus = "S";
                                if (SalesStatus == SalesStatusEnum.挂账)
                                {
                                    Amaster.SalesType = "W";
                                    Amaster.SaleStatus = "W";
                                }
                                if (!SalesMode)
                                {
                                    Amaster.SalesType = "R";
                                    if (SalesStatus == SalesStatusEnum.销售)
                                    {
                                        returnSales.SalesStatus = (int)SalesStatusEnum.销售;
                                    }
                                    else if (SalesStatus == SalesStatusEnum.挂账)
                                    {
                                        returnSales.SalesStatus = (int)SalesStatusEnum.挂账;
                                    }
                                }

                                // The document number is "G", then POSId, then the time as
                                // yyMMddHH, an underscore and mmss. It is assigned only when
                                // GDocNo is empty.
                                if (String.IsNullOrEmpty(returnSales.GDocNo))
                                {
                                    returnSales.GDocNo = string.Format("G{0}{1}_{2}", POSId, DateTime.Now.ToString("yyMMddHH"), DateTime.Now.ToString("mmss"));
                                }

                                // Customer id, name and code are copied only when a customer is
                                // selected. Otherwise the header has no customer, which affects
                                // the merge checks above when this order is later merged.
                                if (SelectedCustomer != null)
                                {
                                    Amaster.CustId = SelectedCustomer.id;
                                    Amaster.CustName = SelectedCustomer.custName;
                                    Amaster.CustCode = SelectedCustomer.custCode;
                                }

                                // This is the cart's own list, not a copy. The amount
                                // recalculation and kitchen flags below therefore change the cart
                                // lines themselves until the cart is cleared.
                                List<SalesDetailMaster> salesList = UcFreshSalesRowList.SalesItemList;
                                returnSales.CreatedTime = SysConfig.CurrentDateTimeString;
                                returnSales.GDTimes = SysConfig.CurrentDateTimeString;

                                returnSales.objSalesH = Amaster;
                                returnSales.lstSalesDetail = salesList;
                                returnSales.lstSalesDetail.ForEach(p => p.SalesAmt = p.SalesPrice * p.SalesQty);
                                // Unlike the merge branch, this order is saved only once, after
                                // the kitchen-print flags are set, so the file already carries
                                // them.
                                JsonFile<SalesCommonMaster> Jsonfile = new JsonFile<SalesCommonMaster>();
                                Jsonfile.fileName = Utils.GetSuspendFilePath();
                                suspendSales = returnSales;
                                //厨打
                                if (SysConfig.GetInstance().SysINIData.SupKitPrint == "1")
                                {
                                    using (FrmCommonPrint f = new FrmCommonPrint())
                                    {
                                        f.doPrintKitchen(suspendSales);
                                        if (suspendSales != null && suspendSales.lstSalesDetail != null && suspendSales.lstSalesDetail.Count > 0)
                                        {
                                            suspendSales.lstSalesDetail.ForEach(p => p.IsKitPrint = "1");
                                            suspendSales.lstSalesDetail.ForEach(p => p.KitPrintQty = p.SalesQty);
                                        }
                                    }
                                }
                                returnSales = suspendSales;
                                Jsonfile.Save(returnSales);
                                // The cart is cleared only after the file is saved. An exception
                                // in Save leaves the cart as it was.
                                SalesCompleteByClear(true);
                                suspendSales.objSalesH.salesDetailMasterslist = suspendSales.lstSalesDetail;
                                SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(null, "4", returnSales.objSalesH);
                                DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},销售挂单成功,文件:{1}.", StaffCode, Jsonfile.fileName));
                                // Same logging and authorizer reset as the merge branch.
                                // OldSupendTableNo is not reset here.
                                DailyOperateLog.SaveOpeLog("8", String.Empty, returnSales.lstSalesDetail, strauthorizer);
                                strauthorizer = string.Empty;
                                if (isPrintSuspend == "1")
                                {
                                    using (FrmCommonPrint frmCommonPrint = new FrmCommonPrint(returnSales, "0"))
                                    {
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception in either suspend branch shows this message and logs
                            // its text. Steps that finished before the failure, such as a saved
                            // file, are not undone.
                            DrasaRiaMessageBox.ShowMsg("销售挂单失败.");
                            DrasaRia.TLog.Log.SaveLogByError("销售挂单失败:" + ex.Message);
                        }
                        // Runs after a successful or failed suspension, but not after the early
                        // returns above.
                        SuspendQty();
                        txtKeyWord.Focus();
                    }
                    return;
                }
                #endregion
                // Retrieval uses a different voice prompt from suspension.
                if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
                {
                    Voice.SuspendVoice2();
                }
                // Retrieval has its own permission: TakeBackBills or the 取单权限 rule. Staff code
                // 1001 gets no bypass here.
                if (SysConfig.GetInstance().G_LoginStaff.TakeBackBills
                || GetStaffRule(Authorize.取单权限, StaffCode))
                {
                    #region 取单
                    // A null list skips retrieval entirely. An empty list does not match Count ==
                    // 1, so it falls into the list dialog branch.
                    List<SalesCommonMaster> list = CommonSales.GetSuspendData();
                    if (list != null)
                    {
                        // Automatic retrieval needs exactly one suspended order and SuspendQuery
                        // set to "0". Every other case shows the selection dialog.
                        if (list.Count == 1 //只有一张单子
                         && SysConfig.GetInstance().SysINIData.SuspendQuery == "0")//取单为自动取单
                        {
                            SalesCommonMaster Selectedmaster = list[0];
                            if (Selectedmaster != null)
                            {
                                OldSupendTableNo = Selectedmaster.TableNumberNo;
                            }
                            else
                            {
                                return;
                            }
                            // The file is backed up before it is deleted. If the backup fails,
                            // retrieval stops with the file and cart untouched.
                            if (!CommonSales.BackupSuspend(Selectedmaster.FileName, Selectedmaster.FilePath))
                            {
                                return;
                            }
                            Utils.DeleteSuspendByFileName(Selectedmaster.FilePath, Selectedmaster.FileName);
                            // The order is restored into the cart only after its file is deleted,
                            // so it no longer appears among suspended orders.
                            RestoreSuspend(Selectedmaster);
                            // The stock flag is reset before each check. A shortfall only warns;
                            // the restored order stays in the cart with SuspendStockQtyNotEnough
                            // set.
                            SuspendStockQtyNotEnough = false;
                            string suspendStockMessage;
                            if (!CommonSales.CompareAllQty(Selectedmaster.lstSalesDetail, SalesMode, out suspendStockMessage))
                            {
                                SuspendStockQtyNotEnough = true;
                                DrasaRiaMessageBox.ShowMsg(suspendStockMessage);
                                txtKeyWord.Focus();
                            }
                            //整单折扣
                            decimal OrgItemDiffPriceByFixed = Math.Abs(UcFreshSalesRowList.ShopTTLSalesAmt) - (UcFreshSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(x => x.FullMarkdownAmt));
                            ZFBPYPItem(OrgItemDiffPriceByFixed, true);
                        }
                        else
                        {
                            // In this branch no backup or deletion happens here. The list form
                            // returns the chosen order in ReturnValue, and a null value is
                            // ignored.
                            using (FrmSuspendList FrmSuspendList = new FrmSuspendList())
                            {
                                FrmSuspendList.StartPosition = FormStartPosition.CenterParent;
                                FrmSuspendList.ShowInTaskbar = false;
                                FrmSuspendList.ShowDialog();
                                if (FrmSuspendList.DialogResult == DialogResult.OK && FrmSuspendList.ReturnValue != null)
                                {
                                    SalesCommonMaster selectedmater = FrmSuspendList.ReturnValue;
                                    OldSupendTableNo = selectedmater.TableNumberNo;
                                    RestoreSuspend(selectedmater);
                                    SuspendStockQtyNotEnough = false;
                                    string suspendStockMessage;
                                    if (!CommonSales.CompareAllQty(selectedmater.lstSalesDetail, SalesMode, out suspendStockMessage))
                                    {
                                        SuspendStockQtyNotEnough = true;
                                        // The stock warning here passes 10 as a second argument,
                                        // which the automatic branch does not.
                                        DrasaRiaMessageBox.ShowMsg(suspendStockMessage, 10);
                                        txtKeyWord.Focus();
                                    }
                                    decimal OrgItemDiffPriceByFixed = Math.Abs(UcFreshSalesRowList.ShopTTLSalesAmt) - (UcFreshSalesRowList.SalesItemList.FindAll(p => p.FixedFullOrgPrice).Sum(x => x.FullMarkdownAmt));
                                    ZFBPYPItem(OrgItemDiffPriceByFixed, true);
                                }
                            }
                        }
                        // Promotions are refreshed whenever the suspended list was non-null, even
                        // if the dialog was cancelled and nothing was restored.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.挂单, true);
                    }
                    #endregion
                    SuspendQty();
                    txtKeyWord.Focus();
                }
            }
            catch
            {

            }
        }

        #endregion

        #region 普通按钮点击
        /// <summary>
        /// A sender that is not a UCButton, including null, is treated as the suspend button.
        /// </summary>
        private void BtnNomalClick(object sender, EventArgs e)
        {
            UCButton btn = sender as UCButton;
            if (btn == null)
            {
                BtnSuspendClick(null, null);
                txtKeyWord.Focus();
                return;
            }
            // Names not listed fall through to default and only refocus the keyword box.
            switch (btn.Name)
            {
                case "BtnDisCount":
                    BtnDiscountClick(null, null);
                    break;
                case "BtnClear":
                    BtnCancelSalesClick(null, null);
                    break;
                case "BtnSuspend":
                    BtnSuspendClick(null, null);
                    break;
                case "BtnFree":
                    BtnFreeClick();
                    break;
                case "BtnReturn":
                    BtnReturnItemClick(null, null);
                    break;
                case "BtnLock":
                    BtnLockClick(null, null);
                    break;
                default:
                    break;
            }
            txtKeyWord.Focus();
        }
        #endregion
        #region 赠送方法，如果整行赠送赠送ID加入，如果部分赠送，改变原有数量
        /// <summary>
        /// 赠送方法，如果整行赠送赠送ID加入，如果部分赠送，改变原有数量
        /// </summary>
        private void BtnFreeClick()
        {
            // Every exit path, including the early returns, puts focus back on the keyword box.
            txtKeyWord.Focus();
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.ZengsongVoice();
            }

            // Return mode is refused here, so the SalesMode branch below is always taken once this
            // point is passed.
            if (!SalesMode)
            {
                DrasaRiaMessageBox.ShowMsg("退货模式,无法赠送", "赠送");
                txtKeyWord.Focus();
                return;
            }

            if (CurrentSalesRow == null || CurrentSalesRow.SalesItem == null)
            {
                txtKeyWord.Focus();
                return;
            }
            SalesDetailMaster salesItemObj = CurrentSalesRow.SalesItem;
            if (salesItemObj == null)
            {
                txtKeyWord.Focus();
                return;
            }
            //限时促销商品不允许操作
            if (salesItemObj.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                txtKeyWord.Focus();
                return;
            }
            // An empty staff code or code 1001 skips the permission check. Other staff need
            // MainGive or the 主单赠送 rule, and are refused silently.
            if (!String.IsNullOrEmpty(StaffCode) && !StaffCode.Equals("1001")
                      && !SysConfig.GetInstance().G_LoginStaff.MainGive
                      && !GetStaffRule(Authorize.主单赠送, this.StaffCode))
            {
                txtKeyWord.Focus();
                return;
            }
            // A line that is already free is left as it is without a message.
            if (salesItemObj.FreeGoods)
            {
                txtKeyWord.Focus();
                return;
            }
            // The item master must exist and have IsFree "1". A missing record returns silently,
            // and any other IsFree value shows a refusal.
            List<ItemMaster> items = ItemBLL.getInstance().GetItems(salesItemObj.ItemId);
            if (items == null || items.Count == 0)
            {
                txtKeyWord.Focus();
                return;
            }
            if (items[0].IsFree != "1")
            {
                DrasaRiaMessageBox.ShowMsg("此商品不允许赠送", "赠送");
                txtKeyWord.Focus();
                return;
            }
            // The quantity pad starts at the line's current quantity. Only DialogResult.Yes
            // proceeds, and any other result changes nothing.
            using (FrmZengSongBoard frmNum = new FrmZengSongBoard("请输入赠送数量", salesItemObj.SalesQty))
            {
                frmNum.StartPosition = FormStartPosition.CenterParent;
                frmNum.ShowInTaskbar = false;
                frmNum.ShowDialog();
                if (frmNum.DialogResult == DialogResult.Yes)
                {
                    decimal oldQty = salesItemObj.SalesQty;
                    decimal inputFree = 0;
                    freeRemark = "";
                    if (SalesMode)
                    {
                        #region
                        if (salesItemObj.IsLimitItem)//限时促销商品不加赠送
                        {
                            salesItemObj.Define3 = "";
                        }
                        // The limited-time flag is cleared so the line is no longer treated as a
                        // limited-time promotion item.
                        salesItemObj.IsLimitItem = false;
                        inputFree = frmNum.ReturnValue;
                        freeRemark = frmNum.ReturnRemark;
                        // With no remark entered, the default records the cashier code and marks
                        // the gift as manual.
                        if (string.IsNullOrEmpty(freeRemark))
                        {
                            freeRemark = "收银员:" + StaffCode + " 手动赠送";
                        }
                        // Gifting the whole quantity marks the existing line as free in place,
                        // with the remark stored in Define4.
                        if (oldQty == inputFree)
                        {
                            salesItemObj.Define4 = freeRemark;
                            CommonSales.GetFreeItem(salesItemObj, null, FreeGoodsType.手动操作);
                        }
                        else
                        {
                            // Partial gift example: quantity 5 with 2 gifted leaves the original
                            // line at 3, which is recalculated and re-batched. A deep clone with
                            // quantity 2, a new id and the remark becomes the free line.
                            decimal resultQty = oldQty - inputFree;
                            salesItemObj.SalesQty = resultQty;
                            CommonSales.RecalculationSales(salesItemObj);
                            CommonSales.GetBatch(salesItemObj);
                            SalesDetailMaster clonFreeItem = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(salesItemObj);
                            clonFreeItem.SalesQty = inputFree;
                            clonFreeItem.id = Utils.GuidToStringID();
                            clonFreeItem.Define4 = freeRemark;
                            CommonSales.GetFreeItem(clonFreeItem, null, FreeGoodsType.手动操作);

                            // The clone is numbered after the current line count, for example 4
                            // lines gives LineNo 5, and appended as a new row.
                            clonFreeItem.LineNo = UcFreshSalesRowList.SalesItemList.Count + 1;
                            AddUCSalesRow(clonFreeItem);
                        }
                        // Operation log code "6" records the original quantity and the gifted
                        // amount against the original line's number.
                        DailyOperateLog.SaveOpeLog("6", String.Format("商品:{0}[{1}],零售价格:{2},原数量:{3},赠送数量:{4},行号:{5}", salesItemObj.ItemName, salesItemObj.ItemCode, salesItemObj.RetailPrice, oldQty, inputFree, salesItemObj.LineNo), null, strauthorizer);
                        strauthorizer = string.Empty;
                        SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(salesItemObj, "8", null);
                        // Promotions are recalculated over the whole cart because the gift changes
                        // the totals they depend on.
                        CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.挂单, true);
                        #endregion
                    }

                }
            }
            txtKeyWord.Focus();
        }
        #endregion
        #region 表格增加种类
        private void BtnAddQtyClick(object sender, EventArgs e)
        {
            if (SysConfig.GetInstance().SysINIData.IsOpenMainBtnVoice == "1")
            {
                Voice.AddVoice();
            }

            // Lines with no current row or no item return quietly with focus restored.
            if (CurrentSalesRow == null || CurrentSalesRow.SalesItem == null)
            {
                txtKeyWord.Focus();
                return;
            }


            SalesDetailMaster currentItem = CurrentSalesRow.SalesItem;

            if (currentItem == null)
            {
                txtKeyWord.Focus();
                return;
            }

            //限时促销商品不允许操作
            if (currentItem.IsLimitItem)
            {
                DrasaRiaMessageBox.ShowMsg("已经是限时促销商品", "提示");
                txtKeyWord.Focus();
                return;
            }

            // CheckCurrentItem can refuse the quantity change. Its message is shown only when it
            // is non-empty.
            string returnRemark;
            if (!CommonSales.CheckCurrentItem(out returnRemark, currentItem, "数量", BtnOperateType.Add))
            {
                if (!String.IsNullOrEmpty(returnRemark))
                {
                    DrasaRiaMessageBox.ShowMsg(returnRemark);
                }
                txtKeyWord.Focus();
                return;
            }

            // Electronic-scale barcode lines return silently, without the refocus the other exits
            // do.
            if (currentItem.ElecBar)//电子秤条码不能操作
            {
                return;
            }

            if (SalesMode)
            {
                // Operation log code "3" is written before any change, so it records the quantity
                // before the add.
                DailyOperateLog.SaveOpeLog("3", String.Format("商品:{0}[{1}],价格:{2},原数量:{3},行号:{4}", currentItem.ItemName, currentItem.ItemCode, currentItem.RetailPrice, currentItem.SalesQty, currentItem.LineNo), null, strauthorizer);
                strauthorizer = string.Empty;
                #region 增加门店数量校验
                // Stock is checked only when selling below zero stock is not allowed. The item
                // must also be stock-managed, a "G" combination item, or a recipe item with
                // stkmapCode "1", a mapCode and a positive mapCodeQty.
                if (!SysConfig.GetInstance().G_BaseParamConfig.NeStockAllowSales)
                {
                    if (currentItem.IsStock == 1 //库存管理
                    || currentItem.ItemType.Equals("G")//组合
                    || (!string.IsNullOrEmpty(currentItem.stkmapCode) && (currentItem.stkmapCode ?? "").Equals("1") && !string.IsNullOrEmpty(currentItem.mapCode) && currentItem.mapCodeQty > 0)//添加配方商品判断
                        )
                    {

                        string compareStockMessage;
                        //生成当前的item集合
                        List<SalesDetailMaster> clonedSaleDetail = DrasaRia.Common.CommonClone.ObjClone<List<SalesDetailMaster>>.DeepClone(UcFreshSalesRowList.SalesItemList);
                        SalesDetailMaster addOne = DrasaRia.Common.CommonClone.ObjClone<SalesDetailMaster>.DeepClone(currentItem);
                        addOne.SalesQty = 1;
                        clonedSaleDetail.Add(addOne);

                        if (!CommonSales.CompareStockQty(clonedSaleDetail, SalesMode, out compareStockMessage))
                        {
                            if (!String.IsNullOrEmpty(compareStockMessage))
                            {
                                DrasaRiaMessageBox.ShowMsg(compareStockMessage);
                            }
                            txtKeyWord.Focus();
                            return;
                        }
                    }
                }
                #endregion
                // For promotion-bound lines, and in the final else for ordinary lines, the item is
                // looked up and added through AddShopSales. That call returns before the
                // recalculation below.
                if (!string.IsNullOrEmpty(currentItem.PromCode)
                    && ((currentItem.IsDiscount && !currentItem.AllowChangeQtyAmt)
                        || currentItem.IsDiscountAmount
                        || !string.IsNullOrEmpty(currentItem.GroupId)
                        || currentItem.FixedFullOrgPrice
                        ))
                {
                    string strwhere = " and id =@id ";
                    List<ItemMaster> itemmasterlist = ItemBLL.getInstance().GetModelList(strwhere, new SQLiteParameter[] { new SQLiteParameter("@id", currentItem.ItemId) });
                    if (itemmasterlist != null && itemmasterlist.Count > 0)
                    {
                        AddShopSales(itemmasterlist[0]);
                        txtKeyWord.Focus();
                        return;
                    }
                }
                else if (currentItem.ItemCode.Equals("999999999"))
                {
                    currentItem.SalesQty += 1;
                }
                else
                {
                    string strwhere = " and id =@id ";
                    List<ItemMaster> itemmasterlist = ItemBLL.getInstance().GetModelList(strwhere, new SQLiteParameter[] { new SQLiteParameter("@id", currentItem.ItemId) });
                    if (itemmasterlist != null && itemmasterlist.Count > 0)
                    {
                        AddShopSales(itemmasterlist[0]);
                        txtKeyWord.Focus();
                        return;
                    }
                }

            }
            else
            {
                // In return mode one unit is subtracted instead of added, with no stock or
                // promotion checks.
                currentItem.SalesQty += -1;
            }
            // After an in-place change, the line is recalculated, promotions are refreshed as an
            // add operation, display code "10" is pushed and the change is logged.
            CommonSales.RecalculationSales(currentItem);
            CommonSales.RefreshAllSalesByProm(SelectedCustomer, true, BtnOperateType.加件, true);
            SysConfig.GetInstance().ComPrintDjStr.DjStrOverlay(currentItem, "10");
            DrasaRia.TLog.Log.SaveLogByBusiness(string.Format("增加商品数量 操作人员:{0}; 商品条码:{1}-名称{2}-零售价格{3}-行号:{4}.", StaffCode, currentItem.ItemCode, currentItem.ItemName,
              currentItem.RetailPrice, currentItem.LineNo));
            txtKeyWord.Focus();
        }
        #endregion
    }
}
