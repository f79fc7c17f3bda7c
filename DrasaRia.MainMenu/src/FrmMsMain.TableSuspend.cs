/*
 * Manages held bills for dine-in tables at the point-of-sale main form: adding newly ordered rows
 * to a table's held bill, holding the current sale (merged with any held bill for the table),
 * voiding a table, and copying a held-bill file to a backup folder. The add and hold paths both
 * build a SalesCommonMaster and carry over table data from the bill that GetSuspendOld returns.
 * They then save it through AddTableExt, can send new rows to the kitchen printer, and finally
 * clear the sales screen and table state. The remaining methods rebuild the sales list after
 * customer, table or special-item changes. RefreshSalesByProm sets SelectedCustomer, reruns
 * customer pricing and the promotion passes over UcMsSalesRowList.SalesItemList, and then redraws
 * the list, totals, secondary screen and customer display.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.Entity;
using DrasaRia.Device;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using CommonHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DrasaRia.CommonTool;

namespace DrasaRia.MainMenu
{
    public partial class FrmMsMain : BaseForm
    {
        /// <summary>
        /// 桌台菜单-点菜
        /// </summary>
        private void TableAppendItem()
        {
            // Any exception while building, saving or printing the bill is caught at the end,
            // reported as a failure to add to the held bill, and logged with its message.
            try
            {
                SalesCommonMaster suspendObj = new SalesCommonMaster();
                List<SalesDetailMaster> salesDetils = new List<SalesDetailMaster>();
                //收银主表信息
                SalesHMaster salesH = new SalesHMaster()
                {
                    CreatedTime = SysConfig.CurrentDateTimeString,
                    SalesType = "S",
                    SaleStatus = "S"
                };

                suspendObj.SalesStatus = (int)SalesStatusEnum.Normal;

                // The held-bill number is "G", the POS id, the current time as yyMMddHH, an
                // underscore and then mmss. It is replaced by the stored bill's number when the
                // table already has a held bill.
                suspendObj.GDocNo = string.Format("G{0}{1}_{2}", SysConfig.POSId, DateTime.Now.ToString("yyMMddHH"), DateTime.Now.ToString("mmss"));
                suspendObj.CreatedTime = SysConfig.CurrentDateTimeString;
                suspendObj.GDTimes = SysConfig.CurrentDateTimeString;
                suspendObj.objSalesH = salesH;
                // Adding works only when a table with a table number is selected; otherwise
                // nothing is saved and the method returns without a message.
                if (this.TableParam != null && !string.IsNullOrEmpty(this.TableParam.TableNo))
                {
                    SalesCommonMaster suspend = this.GetSuspendOld(this.TableParam.TableNo);
                    if (suspend != null)
                    {
                        // Table identity, guest count, stored rows and table sales numbers are
                        // taken from the stored bill, so the saved result continues that bill
                        // rather than starting a new one.
                        suspendObj.GDocNo = suspend.GDocNo;
                        suspendObj.TableNumberNo = suspend.TableNumberNo;
                        suspendObj.tableId = suspend.tableId;
                        suspendObj.EatNumber = suspend.EatNumber;
                        suspendObj.tableStatus = 2;
                        suspendObj.lstSalesDetail = suspend.lstSalesDetail;
                        suspendObj.storeTable = suspend.storeTable;
                        suspendObj.TableSalesNo = suspend.TableSalesNo;
                        suspendObj.TableSerialNum = suspend.TableSerialNum;
                        // salesH was created without a customer, so the new header gets customer
                        // fields only when the stored bill had them.
                        if (!string.IsNullOrEmpty(suspend.objSalesH.CustId))
                        {
                            suspendObj.objSalesH.CustId = suspend.objSalesH.CustId;
                            suspendObj.objSalesH.CustName = suspend.objSalesH.CustName;
                            suspendObj.objSalesH.CustCode = suspend.objSalesH.CustCode;
                        }
                        // The request is refused when the stored bill and the current selection
                        // disagree on the customer: the stored bill has none but a customer is
                        // selected, the stored bill has one but none is selected, or both exist
                        // with different ids. For example, stored id "A" with selected "B" is
                        // refused, while "A" with "A", or none with none, continues.
                        if (string.IsNullOrEmpty(suspendObj.objSalesH.CustId) && this.SelectedCustomer != null ||
                            (this.SelectedCustomer == null && !string.IsNullOrEmpty(suspendObj.objSalesH.CustId)) ||
                            (!string.IsNullOrEmpty(suspendObj.objSalesH.CustId) && this.SelectedCustomer != null && suspendObj.objSalesH.CustId != this.SelectedCustomer.id))
                        {
                            DrasaRiaMessageBox.ShowMsg("不满足追加条件!");
                            return;
                        }
                    }

                    // maxLine is the highest LineNo among the stored rows, or 0 when there are
                    // none.
                    int maxLine = 0;
                    if (suspendObj.lstSalesDetail != null && suspendObj.lstSalesDetail.Count > 0)
                    {
                        maxLine = suspendObj.lstSalesDetail.OrderByDescending(p => p.LineNo).ToList()[0].LineNo;
                    }
                    // Stored rows are marked as not new so that the IsNewItem filter before
                    // kitchen printing cannot pick them up again.
                    suspendObj.lstSalesDetail.ForEach(p => { p.IsNewItem = false; });
                    // Screen rows are numbered after the stored ones: with a highest stored LineNo
                    // of 5 and three rows on screen, they become 6, 7 and 8. Each row is also kept
                    // in salesDetils for the hold-receipt print at the end.
                    for (int i = 0; i < UcMsSalesRowList.SalesItemList.Count; i++)
                    {
                        UcMsSalesRowList.SalesItemList[i].LineNo = maxLine + i + 1;
                        suspendObj.lstSalesDetail.Add(UcMsSalesRowList.SalesItemList[i]);
                        salesDetils.Add(UcMsSalesRowList.SalesItemList[i]);
                    }
                    // Every line amount is recomputed as price times quantity over the merged
                    // list, e.g. 12.50 × 2 gives 25.00.
                    suspendObj.lstSalesDetail.ForEach(p => { p.SalesAmt = p.SalesPrice * p.SalesQty; });

                    // jsonFile only supplies the held-bill file path used in the success log; the
                    // bill itself is saved through AddTableExt.
                    JsonFile<SalesCommonMaster> jsonFile = new JsonFile<SalesCommonMaster>();
                    jsonFile.fileName = Utils.GetSuspendFilePath();

                    // The old held file is deleted once AddTableExt has saved the merged bill; if
                    // saving fails or throws, the failure is reported and the old file stays.
                    if (!AddTableExt(suspendObj))
                    {
                        DrasaRiaMessageBox.ShowMsg("追加挂单失败.");
                        return;
                    }
                    // The deletion is logged with the table number.
                    Utils.DeleteSuspendByFileName(suspend.FilePath, suspend.FileName);
                    TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},追加删除单号成功,单号:{1}.", SysConfig.GetInstance().G_LoginStaff.StaffCode, suspend.TableNumberNo));

                    // With kitchen printing switched on in the base parameters, the merged bill is
                    // cut down to rows flagged IsNewItem. Because comm is the same object, this
                    // replaces suspendObj.lstSalesDetail itself.
                    if (SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint == "1" && suspendObj != null && suspendObj.lstSalesDetail != null && suspendObj.lstSalesDetail.Count > 0)
                    {
                        suspendObj.lstSalesDetail = suspendObj.lstSalesDetail.Where(p => p.IsNewItem).ToList();
                        SalesCommonMaster comm = suspendObj;
                        if (comm != null)
                        {
                            // Header fields that are still empty are filled for the kitchen
                            // ticket: sales number and serial number both from TableSalesNo, table
                            // code and name from storeTable, guest count from EatNumber, and
                            // cashier details from the logged-in staff.
                            if (comm.objSalesH != null && string.IsNullOrEmpty(comm.objSalesH.SalesNo))
                            {
                                comm.objSalesH.SalesNo = comm.TableSalesNo;
                            }
                            if (comm.objSalesH != null && string.IsNullOrEmpty(comm.objSalesH.SerialNum))
                            {
                                comm.objSalesH.SerialNum = comm.TableSalesNo;
                            }
                            if (comm.storeTable != null && !string.IsNullOrEmpty(comm.storeTable.tableCode) && comm.objSalesH != null && string.IsNullOrEmpty(comm.objSalesH.tableNo))
                            {
                                comm.objSalesH.tableNo = comm.storeTable.tableCode;
                            }
                            if (comm.storeTable != null && !string.IsNullOrEmpty(comm.storeTable.tableName) && comm.objSalesH != null && string.IsNullOrEmpty(comm.objSalesH.tableName))
                            {
                                comm.objSalesH.tableName = comm.storeTable.tableName;
                            }
                            comm.objSalesH.personNum = comm.EatNumber;
                            if (comm.objSalesH != null && string.IsNullOrEmpty(comm.objSalesH.CashierId))
                            {
                                comm.objSalesH.CashierId = StaffId;
                                comm.objSalesH.CashierCode = StaffCode;
                                comm.objSalesH.CashierName= StaffName;
                            }
                        }
                        // The print form is created only to call doPrintKitchen, and the using
                        // block disposes it straight after.
                        using (FrmCommonPrint frmPrint = new FrmCommonPrint())
                        {
                            frmPrint.doPrintKitchen(comm, true);
                        }
                    }
                    // The sales screen and the table selection are cleared only after saving,
                    // deleting the old file and kitchen printing have finished.
                    SalesCompleteByClear();
                    ClearTableInfo();
                    TableBtnShow(false);

                    TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},追加挂单成功,文件:{1}.", SysConfig.GetInstance().G_LoginStaff.StaffCode, jsonFile.fileName));
                    
                    // Hold-receipt printing depends on the SuspendPrint INI value and needs at
                    // least one row added from the screen.
                    if (SysConfig.GetInstance().SysINIData.SuspendPrint == "1" && salesDetils!=null&&salesDetils.Count>0)
                    {
                        SalesCommonMaster printComm = new SalesCommonMaster();
                        // printComm is given the same object as suspendObj, so setting its row
                        // list also replaces suspendObj's list. The print form therefore receives
                        // only the rows taken from the screen, renumbered from 1.
                        printComm = suspendObj;
                        printComm.lstSalesDetail = null;
                        for (int i = 0; i < salesDetils.Count; i++)
                        {
                            salesDetils[i].LineNo = i + 1;
                        }
                        printComm.lstSalesDetail = salesDetils;
                        // The form is built with the bill, "0" and an empty string and is disposed
                        // at once; no further call is made on it.
                        using (FrmCommonPrint frmPrint = new FrmCommonPrint(suspendObj, "0", "")) { }
                    }

                }
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("追加挂单失败.");
                TLog.Log.SaveLogByError("追加挂单失败:" + ex.Message);
            }
        }

        /// <summary>
        /// 挂单
        /// </summary>
        private void SetAddSuspend()
        {
            // The SuspendPrint switch is read from the POS section of the INI file before anything
            // else. It decides the hold-receipt print at the end.
            var isPrintSus = DrasaRia.Common.INIFile.GetInstance().IniReadValue("POS", INIType.SuspendPrint.ToString());
            //挂单对象
            SalesCommonMaster suspendObj = new SalesCommonMaster();

            //收银主表信息
            SalesHMaster salesH = new SalesHMaster()
            {
                CreatedTime = SysConfig.CurrentDateTimeString,
                SalesType = "S",
                SaleStatus = "S"
            };
            // Type and status default to "S". A Backsite sales status turns both into "W", and
            // when SalesMode is false the type becomes "R" whatever it was.
            if (base.SalesStatus == SalesStatusEnum.Backsite)
            {
                salesH.SalesType = "W";
                salesH.SaleStatus = "W";
            }
            if (SalesMode == false)
            {
                salesH.SalesType = "R";
                // suspendObj.SalesStatus is set only when SalesMode is false, and only for the
                // Normal and Backsite statuses.
                if (base.SalesStatus == SalesStatusEnum.Normal)
                {
                    suspendObj.SalesStatus = (int)SalesStatusEnum.Normal;
                }
                else if (base.SalesStatus == SalesStatusEnum.Backsite)
                {
                    suspendObj.SalesStatus = (int)SalesStatusEnum.Backsite;
                }
            }
            suspendObj.GDocNo = string.Format("G{0}{1}_{2}", POSId, DateTime.Now.ToString("yyMMddHH"), DateTime.Now.ToString("mmss"));

            // The selected customer, if any, is written onto the header so it is stored with the
            // held bill.
            if (SelectedCustomer != null)
            {
                salesH.CustId = SelectedCustomer.id;
                salesH.CustName = SelectedCustomer.custName;
                salesH.CustCode = SelectedCustomer.custCode;
            }
            // detail is the on-screen sales row list itself, not a copy. Amounts recomputed here
            // and line numbers changed below are therefore written onto the displayed rows.
            List<SalesDetailMaster> detail = UcMsSalesRowList.SalesItemList;
            suspendObj.CreatedTime = SysConfig.CurrentDateTimeString;
            suspendObj.GDTimes = SysConfig.CurrentDateTimeString;
            suspendObj.objSalesH = salesH;
            suspendObj.lstSalesDetail = detail;
            // Line amount is price × quantity for every row, e.g. 8.00 × 3 gives 24.00.
            suspendObj.lstSalesDetail.ForEach(p => { p.SalesAmt = p.SalesPrice * p.SalesQty; });

            JsonFile<SalesCommonMaster> jsonFile = new JsonFile<SalesCommonMaster>();
            jsonFile.fileName = Utils.GetSuspendFilePath();

            #region 桌台挂单逻辑梳理*
            // Table handling runs only when TableParam is set; without it the method goes straight
            // to the log line and the optional print.
            if (this.TableParam != null)
            {
                SalesCommonMaster suspend = this.GetSuspendOld(this.TableParam.TableNo);
                if (suspend != null)
                {
                    // Table identity, guest count, table sales numbers and the remark are carried
                    // over from the table's stored bill. The stored rows are not kept, except the
                    // paid ones added below; the screen rows take their place.
                    suspendObj.GDocNo = suspend.GDocNo;
                    suspendObj.TableNumberNo = suspend.TableNumberNo;
                    suspendObj.tableId = suspend.tableId;
                    suspendObj.EatNumber = suspend.EatNumber;
                    suspendObj.tableStatus = 2;
                    suspendObj.storeTable = suspend.storeTable;
                    suspendObj.TableSalesNo = suspend.TableSalesNo;
                    suspendObj.TableSerialNum = suspend.TableSerialNum;
                    suspendObj.Remark = suspend.Remark;

                    //取出已结算商品插入桌台挂单商品列表
                    List<SalesDetailMaster> payedDetail = suspend.lstSalesDetail == null ? null : suspend.lstSalesDetail.Where(p => p.isPaid == "1").ToList();
                    if (payedDetail != null && payedDetail.Count > 0)
                    {
                        // When the stored bill has paid rows, the screen rows are renumbered
                        // upward from the paid-row count, and the paid rows are appended after
                        // them with their own numbers kept. For example, two paid rows and three
                        // screen rows give the screen rows 2, 3 and 4.
                        int pSeq = payedDetail.Count;
                        if (suspendObj != null && suspendObj.lstSalesDetail != null)
                        {
                            if (suspendObj.lstSalesDetail.Count > 0)
                            {
                                int seq = pSeq;
                                suspendObj.lstSalesDetail.ForEach(p => { p.LineNo = seq++; });
                            }
                            foreach (var x in payedDetail)
                            {
                                suspendObj.lstSalesDetail.Add(x);
                            }
                        }
                    }

                    // The old held file is deleted and logged before AddTableExt saves the merged
                    // bill.
                    Utils.DeleteSuspendByFileName(suspend.FilePath, suspend.FileName);
                    TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},桌台删除单号成功,单号:{1}.", StaffCode, suspend.TableNumberNo));
                }
                // AddTableExt is called whether or not a stored bill was found, so a table without
                // one gets a new held bill.
                AddTableExt(suspendObj);

                // Kitchen printing works as when adding rows: rows are filtered to IsNewItem,
                // missing header fields are filled from table and staff data, and the filtered
                // list replaces suspendObj's own list.
                if (SysConfig.GetInstance().G_BaseParamConfig.BaseXdKitPrint == "1" && suspendObj != null && suspendObj.lstSalesDetail != null && suspendObj.lstSalesDetail.Count > 0)
                {
                    suspendObj.lstSalesDetail = suspendObj.lstSalesDetail.Where(p => p.IsNewItem).ToList();
                    SalesCommonMaster comm = suspendObj;
                    if (comm != null)
                    {
                        if (comm.objSalesH != null && string.IsNullOrEmpty(comm.objSalesH.SalesNo))
                        {
                            comm.objSalesH.SalesNo = comm.TableSalesNo;
                        }
                        if (comm.objSalesH != null && string.IsNullOrEmpty(comm.objSalesH.SerialNum))
                        {
                            comm.objSalesH.SerialNum = comm.TableSalesNo;
                        }
                        if (comm.storeTable != null && !string.IsNullOrEmpty(comm.storeTable.tableCode) && comm.objSalesH != null && string.IsNullOrEmpty(comm.objSalesH.tableNo))
                        {
                            comm.objSalesH.tableNo = comm.storeTable.tableCode;
                        }
                        if (comm.storeTable != null && !string.IsNullOrEmpty(comm.storeTable.tableName) && comm.objSalesH != null && string.IsNullOrEmpty(comm.objSalesH.tableName))
                        {
                            comm.objSalesH.tableName = comm.storeTable.tableName;
                        }
                        comm.objSalesH.personNum = comm.EatNumber;
                        if (comm.objSalesH != null && string.IsNullOrEmpty(comm.objSalesH.CashierId))
                        {
                            comm.objSalesH.CashierId = StaffId;
                            comm.objSalesH.CashierCode = StaffCode;
                            comm.objSalesH.CashierName = StaffName;
                        }
                    }
                    using (FrmCommonPrint frmPrint = new FrmCommonPrint())
                    {
                        frmPrint.doPrintKitchen(comm, true);
                    }
                }
                // Screen and table state are cleared after saving and printing, and only on the
                // table path.
                SalesCompleteByClear();
                ClearTableInfo();
                TableBtnShow(false);
            }
            #endregion
            // The success line is logged on every call, table or not, with the held-bill file
            // path.
            TLog.Log.SaveLogByBusiness(string.Format("操作人员:{0},桌台挂单成功,文件:{1}.", StaffCode, jsonFile.fileName));

            // The print uses suspendObj as it stands, so after kitchen printing it carries only
            // the IsNewItem rows.
            if (isPrintSus == "1")
            {
                using (FrmCommonPrint doPrint = new FrmCommonPrint(suspendObj, "0", "")) { }
            }


        }
        /// <summary>
        /// 桌台作废
        /// </summary>
        private void DeleteTable(bool isToolTip=true)
        {
            // isToolTip picks between two voiding paths and controls whether messages are shown;
            // errors are logged either way.
            try
            {
                // With no table number selected, only the screen and table state are cleared.
                if (this.TableParam != null && !string.IsNullOrEmpty(this.TableParam.TableNo))
                {
                    SalesCommonMaster suspend = this.GetSuspendOld(this.TableParam.TableNo);
                    if (suspend != null)
                    {
                        // When CheckAfterClearTable is not "1" and the call is silent, the table
                        // is freed by saving its stored bill back instead of deleting its record.
                        // Every other combination deletes the table record by table id.
                        if (SysConfig.GetInstance().SysINIData.CheckAfterClearTable!="1"&&!isToolTip)
                        {
                            // This path needs either the staff's DeleteBills right or the
                            // DeleteTable rule for the current staff code; with neither it returns
                            // without changes.
                            if (!SysConfig.GetInstance().G_LoginStaff.DeleteBills&&!GetStaffRule(DrasaRia.BaseForm.Authorize.DeleteTable,StaffCode))
                            {
                                return;
                            }
                            ClearTableInfo();
                            SalesCompleteByClear();
                            TableBtnShow(false);
                            // The stored bill is saved with status Free and every row marked paid
                            // ("1"), so the rows stay in the saved record while the table is
                            // released.
                            suspend.tableStatus = (int)TableStatusType.Free;
                            if (suspend.lstSalesDetail != null && suspend.lstSalesDetail.Count > 0)
                            {
                                for (int i = 0; i < suspend.lstSalesDetail.Count; i++)
                                {
                                    suspend.lstSalesDetail[i].isPaid = "1";
                                }
                            }
                            SaveTableInfo(suspend);
                        }
                        else
                        {
                            // The screen is cleared only if the deletion reports success; a failed
                            // result leaves everything as it was and shows no message.
                            if (TableExtBLL.GetInstance().DeleteByTableId(TableParam.TableId).IsSuccess)
                            {
                                ClearTableInfo();
                                SalesCompleteByClear();
                                TableBtnShow(false);
                                if (isToolTip)
                                {
                                    DrasaRiaMessageBox.ShowMsg("桌台作废成功!");
                                }
                               
                            }
                        }

                    }
                }
                else
                {
                    ClearTableInfo();
                    SalesCompleteByClear();
                    TableBtnShow(false);
                }
            }
            catch (Exception ex)
            {
                // The failure message appears only on the interactive path; the exception text is
                // always logged.
                if (isToolTip)
                {
                    DrasaRiaMessageBox.ShowMsg("桌台作废失败!");
                }
                TLog.Log.SaveLogByError(ex.Message);
            }
        }

        /// <summary>
        /// Copies a held-bill file into a backup folder under a date-prefixed name. Returns true
        /// only when the copy is made; an empty source path, low disk space or any exception
        /// returns false.
        /// </summary>
        private bool BackupSuspend(string fileName, string filePath)
        {
            try
            {
                // Path.Combine with a single argument returns it unchanged, so baseDir starts as
                // the fixed backup folder on drive D.
                string baseDir = System.IO.Path.Combine("D:\\suspendbackup");
                if (!System.IO.Directory.Exists(baseDir))
                {
                    // If drive D is missing, a folder built by Utils.GetUrlStr from the drive
                    // letter of the startup path is created and used instead.
                    if (System.IO.Directory.Exists("D:\\"))
                    {
                        System.IO.Directory.CreateDirectory(baseDir);
                    }
                    else
                    {
                        // Split(':')[0] takes the text before the first colon, e.g. "C" for a
                        // startup path on drive C.
                        string deskTop = Utils.GetUrlStr(System.Windows.Forms.Application.StartupPath.Split(':')[0]);
                        System.IO.Directory.CreateDirectory(deskTop);
                        baseDir = deskTop;
                    }

                }

                string filepath = filePath;
                if (!string.IsNullOrEmpty(filepath))
                {
                    // The limit passed to Utils.CheckDiskSpace is 1024, and the message shows it
                    // in megabytes.
                    int availableFreeSpaceM = 1024;//1G

                    if (!Utils.CheckDiskSpace(availableFreeSpaceM))
                    {
                        DrasaRiaMessageBox.ShowMsg(string.Format("安装程序磁盘空间低于{0}M,将无法使用,您必须先清理磁盘空间再做操作.", availableFreeSpaceM));
                        return false;

                    }
                    else
                    {
                        // The target is baseDir, a backslash, the date as yyyyMMdd, an underscore
                        // and the file name. File.Copy with overwrite true replaces a backup of
                        // the same file name made on the same day.
                        string targetPath = baseDir + "\\" + System.DateTime.Now.ToString("yyyyMMdd") + "_" +  fileName;
                        System.IO.File.Copy(filepath, targetPath, true);
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }

        }
        #region  业务函数--公共函数

        /// <summary>
        /// 清除时刷新桌台状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshTableByClear(object sender, EventArgs e)
        {
            // Event handler that clears the table info, clears the finished sale and hides the
            // table buttons, in the same order as the silent voiding path.
            ClearTableInfo();
            SalesCompleteByClear();
            TableBtnShow(false);
        }


        private void RefreshSalesBySpecial(object sender, SalesDetailEventArgs e)
        {
            // Each special-event row is numbered one past the row count at that moment and then
            // added. Promotion repricing for the event's customer runs once, after all rows are
            // added.
            List<SalesDetailMaster> lstsales = e.SalesDetails;
            if (lstsales != null && lstsales.Count > 0)
            {
                lstsales.ForEach(p =>
                {
                    p.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                    AddUCSalesRow(p, true);
                });
                CommonSales.RefreshAllSalesByProm(e.CustInfo, true, BtnOperateType.btnFunSale_RePricing, true);
            }
        }

        private void RefreshSalesByOpenTableItem(object sender, SalesDetailEventArgs e)
        {
            // These rows keep their own LineNo, and repricing runs after each single row is added.
            List<SalesDetailMaster> lstsales = e.SalesDetails;
            if (lstsales != null && lstsales.Count > 0)
            {
                lstsales.ForEach(p =>
                {
                    AddUCSalesRow(p, true);
                    CommonSales.RefreshAllSalesByProm(e.CustInfo, true, BtnOperateType.btnFunSale_RePricing, true);
                });
            }
        }

        /// <summary>
        /// 刷新销售明细
        /// </summary>
        /// <param name="custMaster"></param>
        /// <param name="calcAgaina"></param>
        private void RefreshSalesByProm(CustMaster custMaster, bool calcAgaina, BtnOperateType operateType, bool isRefreshGuestShow)
        {
            // SelectedCustomer is set first because both calls that follow read it.
            SelectedCustomer = custMaster;
            RefreshShopSalesByProm(calcAgaina);
            RefreshShopUI(operateType, isRefreshGuestShow);
        }

        /// <summary>
        /// 刷新商品明细 根据会员重新计算
        /// </summary>
        /// <param name="calcAgain"></param>
        private void RefreshShopSalesByProm(bool calcAgain)
        {
            // Promotions are fetched once for the customer and then split by type for each pass
            // below.
            List<PromHMaster> lstAll = CommonSales.GetVerifyLstProm(SelectedCustomer, PromTypeEnum.CampaignTicket);
            if (calcAgain)
            {
                // Customer prices are recalculated only when calcAgain is true; the promotion
                // passes run either way.
                CommonSales.RefreshCustPrice(UcMsSalesRowList.SalesItemList, SelectedCustomer, null);
            }

            // Promotion passes run only when SalesMode is true and the sales status is Normal;
            // otherwise only customer pricing applies.
            if (SalesMode && base.SalesStatus == SalesStatusEnum.Normal)
            {
                List<SalesDetailMaster> ResultSales = null;
                // Single-SKU promotions may return extra rows in ResultSales, and these are added
                // to the list below.
                CommonSales.RefreshSingleSkuProm(SelectedCustomer, UcMsSalesRowList.SalesItemList, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.BuySaleSku), ref ResultSales, null, calcAgain: calcAgain);
                if (ResultSales != null && ResultSales.Count > 0)
                {
                    // In merge-by-item-and-price mode, result rows are grouped by distinct
                    // (ItemCode, SalesPrice) pair and each group's quantity is summed. For
                    // example, results of item X at 5.00 with quantities 1 and 2, plus an existing
                    // X row at 5.00 with quantity 3, leave that row at 6.
                    if (SysConfig.GetInstance().SysINIData.MergeSales == MergeType.MergeByItemWithSalesPrice)
                    {
                        (from p in (from p in ResultSales
                                    select new Tuple<string, decimal>(p.ItemCode, p.SalesPrice)).ToList()
                         select p).Distinct().ToList().ForEach(delegate (Tuple<string, decimal> item)
                         {
                             List<SalesDetailMaster> list = ResultSales.FindAll((SalesDetailMaster r) => r.ItemCode == item.Item1 && (r.SalesPrice == item.Item2));
                             decimal totalQty = list.Sum((SalesDetailMaster sale) => sale.SalesQty);
                             SalesDetailMaster oldSales = UcMsSalesRowList.SalesItemList.Find((SalesDetailMaster s) => s.ItemCode == item.Item1 && (s.SalesPrice == item.Item2));
                             if (oldSales != null)
                             {
                                 oldSales.SalesQty += totalQty;
                                 if (oldSales.SalesPromList != null && oldSales.SalesPromList.Count > 0)
                                 {
                                     // The first promotion entry's item and sales quantities are
                                     // kept equal to the row's new total quantity.
                                     oldSales.SalesPromList[0].salesQty = (oldSales.SalesPromList[0].itemQty = oldSales.SalesQty);
                                 }
                             }
                             else
                             {
                                 // With no matching row, the group's first result is deep-cloned,
                                 // given the summed quantity and the next line number, and added
                                 // as a new row.
                                 SalesDetailMaster newSales = CommonClone.ObjClone<SalesDetailMaster>.DeepClone(list[0]);
                                 newSales.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                                 newSales.SalesQty = totalQty;
                                 if (newSales.SalesPromList != null && newSales.SalesPromList.Count > 0)
                                 {
                                     newSales.SalesPromList[0].salesQty = (newSales.SalesPromList[0].itemQty = newSales.SalesQty);
                                 }
                                 AddNewUCSalesRow(newSales, true);
                             }
                         });
                    }
                    else
                    {
                        // Without merging, each result row is added as its own line, numbered one
                        // past the current row count.
                        ResultSales.ForEach(delegate (SalesDetailMaster p)
                        {
                            p.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                            AddUCSalesRow(p, true);
                        });
                    }
                }
            }

            if (SalesMode && base.SalesStatus == SalesStatusEnum.Normal)
            {
                // The amount-discount pass gets no result list, so it adds no rows here.
                CommonSales.RefreshShopByDisAmtProm(SelectedCustomer, UcMsSalesRowList.SalesItemList, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.AmountDiscount));
            }

            // 满折
            if (SalesMode && base.SalesStatus == SalesStatusEnum.Normal)
            {
                List<SalesDetailMaster> resultSales = null;
                // The passes run in a fixed order: AddXToMfy, merchandise combination, step rule
                // and X_MFY, and then full markdown. Each pass receives the sales list with the
                // previous pass's rows already added. Each pass's extra rows are numbered one past
                // the current count.
                CommonSales.RefreshShopByDzProm(SelectedCustomer, UcMsSalesRowList.SalesItemList, ref resultSales, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.AddXToMfy), CashType.NORMAL);
                if (resultSales != null && resultSales.Count > 0)
                {
                    resultSales.ForEach(delegate (SalesDetailMaster p)
                    {
                        p.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                        AddUCSalesRow(p);
                    });
                }

                // resultSales is reset before each pass so rows from an earlier pass are not added
                // again.
                resultSales = null;
                CommonSales.RefreshShopByGroupProm(SelectedCustomer, UcMsSalesRowList.SalesItemList, ref resultSales, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.MerchandiseCombination));
                if (resultSales != null && resultSales.Count > 0)
                {
                    resultSales.ForEach(delegate (SalesDetailMaster p)
                    {
                        p.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                        AddUCSalesRow(p);
                    });
                }

                resultSales = null;
                CommonSales.RefreshShopByTdProm(SelectedCustomer, UcMsSalesRowList.SalesItemList, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.StepRule), ref resultSales);
                if (resultSales != null && resultSales.Count > 0)
                {
                    resultSales.ForEach(delegate (SalesDetailMaster p)
                    {
                        p.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                        AddUCSalesRow(p);
                    });
                }

                resultSales = null;
                CommonSales.RefreshShopByHgProm(SelectedCustomer, UcMsSalesRowList.SalesItemList, ref resultSales, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.X_MFY));
                if (resultSales != null && resultSales.Count > 0)
                {
                    resultSales.ForEach(delegate (SalesDetailMaster p)
                    {
                        p.LineNo = UcMsSalesRowList.SalesItemList.Count + 1;
                        AddUCSalesRow(p);
                    });
                }

                CommonSales.RefreshByFullMarkdownProm(SelectedCustomer, UcMsSalesRowList.SalesItemList, CommonSales.GetLstPromByCondition(lstAll, PromTypeEnum.FullMarkdown));

                //分配商品计数
                CommonSales.DeassignSalesQty(UcMsSalesRowList.SalesItemList);
            }
        }

        /// <summary>
        /// 刷新前台显示
        /// </summary>
        /// <param name="operateType"></param>
        /// <param name="isRefreshGuestShow">是否刷新后显</param>
        /// <param name="isShowChange">是否显示找零</param>
        private void RefreshShopUI(BtnOperateType operateType, bool isRefreshGuestShow, bool isShowChange = false)
        {
            // The customer display defaults to unit price with running total when IsPriceOrTotal
            // is set, and to item name and price otherwise.
            ShowType showType = SysConfig.GetInstance().IsPriceOrTotal ? ShowType.SinglePricePurchaseTotal : ShowType.ShopNameAndPrice;
            // The row list is redrawn when it has controls or rows; when it is empty,
            // CommonSales.AdvanceOrder is cleared instead.
            if (UcMsSalesRowList != null && UcMsSalesRowList.Controls.Count > 0 || (UcMsSalesRowList.SalesItemList != null && UcMsSalesRowList.SalesItemList.Count > 0))
            {
                UcMsSalesRowList.RefreashAllData();
            }
            else
            {
                CommonSales.AdvanceOrder.Clear();
            }

            ShowTTLSales();

            if (UcCustomer != null)
            {
                UcCustomer.SetCustData(SelectedCustomer);
            }

            SalesDetailMaster curSale = CurrentUcSalesRow != null && CurrentUcSalesRow.SalesItem != null ? CurrentUcSalesRow.SalesItem : null;

            // The quantity text shows three decimals only for weighed items, e.g. 1.25 becomes
            // "1.250"; other items show "0.000".
            String qtyStr = curSale != null && curSale.FlagType == MeasureFlagType.WeighingItem ? curSale.SalesQty.ToString("N3") : "0.000";

            ShowSecondary(CommonSales.GetTransferData(0.00M, 0.00M, ShopOrPay.None, 0, SelectedCustomer,
                qtyStr));
            // After a payment, the change information is shown and ChangeAmt, SalesNo and
            // ReturnSalesAmt are reset; this branch does not update the customer display.
            if (isShowChange)
            {
                ShowPayChangeInfo();
                ChangeAmt = 0;
                SalesNo = "";
                ReturnSalesAmt = 0;
            }
            else
            {
                if (isRefreshGuestShow)
                {
                    decimal ttlAmt = UcMsSalesRowList.ShopTTLSalesAmt;
                    decimal singlePrice = curSale != null ? curSale.ShopSalesPrice : 0.00M;
                    // In name-and-price mode, a weighed or electronic-barcode item switches to the
                    // electronic operation and shows its line amount instead of its unit price.
                    // Returns and item cancels are excluded.
                    if (operateType != BtnOperateType.btnFunSale_ReturnOperate && operateType != BtnOperateType.btnFunSale_CancelItem
                        && showType == ShowType.ShopNameAndPrice && curSale != null)
                    {
                        if (curSale.FlagType == MeasureFlagType.WeighingItem || curSale.ElecBar)
                        {
                            operateType = BtnOperateType.btnFunSale_Eletronic;
                            singlePrice = curSale.ShopSalesAmt;
                        }
                    }
                    // F1 to F4, return and cancel operations always show unit price with total,
                    // whatever mode is configured.
                    if (operateType == BtnOperateType.btnSaleOper_F3 || operateType == BtnOperateType.btnSaleOper_F4
                        || operateType == BtnOperateType.btnSaleOper_F1 || operateType == BtnOperateType.btnSaleOper_F2
                        || operateType == BtnOperateType.btnFunSale_ReturnOperate || operateType == BtnOperateType.btnFunSale_CancelItem)
                    {
                        showType = ShowType.SinglePricePurchaseTotal;
                    }
                    CommonSales.CustomerDisplayShow(singlePrice, ttlAmt, showType);
                }
            }
        }

        #endregion
    }
}
