/*
 * Handles the buttons that reset or end the clock on the selected sales line of a table. Each
 * click handler first refuses settled tables (unless in BtnPos mode) and gift lines. It then calls
 * TimeStock with a type code. TimeStock runs PosStartOrStopClock inside a FrmWaiting dialog and
 * reports its success. On success the handlers refresh the table header, and ending the clock also
 * copies the new pay amount into the right-hand table list. SaveVerification separately checks
 * that the area and table fields of TableParam are filled.
 */
using DrasaRia.Common;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.ManageUI;
using DrasaRia.ReportUI;
using DrasaRia.StockManage;
using DrasaRia.StockManageUI;
using DrasaRia.SysManage.Entity;
using DrasaRia.SysManageUI;
using DrasaRia.TLog;
using DrasaRia.TControl;
using DrasaRia.SysManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.CustManageUI;
using DrasaRia.Sockets;
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using DrasaRia.ResultModel;
using DrasaRia.API;
using DrasaRia.Pay;
using System.IO.Compression;
using FrmHelper;
using System.Net.Http;
using DrasaRia.CommonTool;
using DrasaRia.TData;
using CommonHelper;
using DrasaRia.CustManage;
using System.Net.Http.Headers;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMainLocal : BaseForm
    {
        private void btnEndClock_BtnClick(object sender, EventArgs e)
        {
            try
            {
                // In BtnPos mode the settled-table check is skipped, so status 5 tables can still
                // be clocked.
                if (JsMode != "BtnPos")
                {
                    if (TableParam != null && TableParam.TableStatus == 5)
                    {
                        DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                        return;
                    }
                }
                // IsFree "1" marks a gift line; such lines are never sent to TimeStock.
                if (selectSalesDetail != null && selectSalesDetail.IsFree == "1")
                {
                    DrasaRiaMessageBox.ShowMsg("赠送商品不允许下钟!");
                    return;
                }
                // Type "3" ends the clock; the amount refresh runs only when the call reports
                // success.
                if (TimeStock("3"))
                {
                    //刷新顶部信息
                    RefreshSelectedTableInfo();
                    RefreshTableAmt();
                }
            }
            catch { }



        }

        /// <summary>
        /// Looks up the current table by tableCode in RightTableList and overwrites its
        /// realSalesAmt with preSaleshDto.payAmt. The right page is rebound on each match, so
        /// duplicate codes rebind more than once.
        /// </summary>
        private void RefreshTableAmt()
        {
            if(RightTableList != null && RightTableList.Count > 0)
            {
                if(TableParam != null && TableParam.apiStoreTable != null)
                {
                    string tableCode = TableParam.apiStoreTable.tableCode;
                    // Every entry is checked; there is no break after a match.
                    foreach(var t in RightTableList)
                    {
                        if (t.tableCode == tableCode)
                        {
                            if(TableParam != null && TableParam.apiStoreTable != null && TableParam.apiStoreTable.preSaleshDto != null)
                            {
                                t.realSalesAmt = TableParam.apiStoreTable.preSaleshDto.payAmt;
                                BindRightTable(nRightPageIndex);
                            }
                        }
                    }
                }
            }
        }


        private void btnResetClock_BtnClick(object sender, EventArgs e)
        {
            try
            {
                if (JsMode != "BtnPos")
                {
                    if (TableParam != null && TableParam.TableStatus == 5)
                    {
                        DrasaRiaMessageBox.ShowMsg("已经结账的单不允许操作!");
                        return;
                    }
                }
                if (selectSalesDetail != null && selectSalesDetail.IsFree == "1")
                {
                    DrasaRiaMessageBox.ShowMsg("赠送商品不允许重置起钟!");
                    return;
                }
                // Type "1" resets the clock start; unlike ending, it does not refresh the
                // right-table amount.
                if (TimeStock("1"))
                {
                    //刷新顶部信息
                    RefreshSelectedTableInfo();
                }
            }
            catch { }


        }

        /// <summary>
        /// 桌台开钟、重置起钟、下钟
        /// </summary>
        /// <param name="stockType">1重置起钟2开钟3：下钟</param>
        /// <returns></returns>
        private bool TimeStock(string stockType)
        {
            // With no selected customer, an empty customer id is passed on.
            string custId = "";
            if (TableParam != null && TableParam.SelectedCustomer != null)
            {
                custId = TableParam.SelectedCustomer.id;
            }
            string map = "";
            // map only labels the waiting text; any code other than "1", "2" or "3" leaves it
            // empty, but the code is still passed on unchanged.
            if(stockType == "1")
            {
                map = "重置起钟";
            }else if(stockType == "2")
            {
                map = "起钟";
            }else if(stockType == "3")
            {
                map = "下钟";
            }
            ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
            string StoreId = this.StoreId;
            string curDetailId = selectSalesDetail != null ? selectSalesDetail.id : "";

            string Msgstr = "";

            // Without a selected line the method stops here and returns false, before any dialog
            // is shown.
            if (string.IsNullOrEmpty(curDetailId))
            {
                DrasaRiaMessageBox.ShowMsg("请选中需要操作的商品!");
                return false;
            }

            //桌台开钟、重置起钟、下钟
            FrmWaiting frmWaiting = new FrmWaiting((obj, args) =>
            {
                // The lambda writes into rm and Msgstr from the enclosing method, and these are
                // read after ShowDialog returns.
                rm.IsSuccess = PosStartOrStopClock(StoreId, SysConfig.GetInstance().G_StoreInfo.StoreSysCode, custId, curDetailId, stockType, out Msgstr);
            }, 30, "正在" + map + ",请稍后...", false, true)
            {
                StartPosition = FormStartPosition.CenterScreen
            };
            frmWaiting.ShowDialog(this);
            // The dialog's timer is disposed and cleared before the form itself is disposed.
            frmWaiting._Timer.Dispose();
            frmWaiting._Timer = null;
            frmWaiting.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Any message from PosStartOrStopClock is shown whether the call succeeded or failed.
            if (!string.IsNullOrEmpty(Msgstr))
            {
                DrasaRiaMessageBox.ShowMsg(Msgstr);
            }
            // If the lambda never set IsSuccess, this returns the initial value of the new
            // ResultModel.
            return rm.IsSuccess;
        }




        /// <summary>
        /// Checks AreaCode, AreaName, TableCode and TableName in that order, showing only the first
        /// empty one and returning false. It reads TableParam without a null check.
        /// </summary>
        private bool SaveVerification()
        {
            //区域编号不能为空
            if (string.IsNullOrEmpty(TableParam.AreaCode))
            {
                DrasaRiaMessageBox.ShowMsg("区域编号不能为空!");
                return false;
            }
            if (string.IsNullOrEmpty(TableParam.AreaName))
            {
                DrasaRiaMessageBox.ShowMsg("区域名称不能为空!");
                return false;
            }
            if (string.IsNullOrEmpty(TableParam.TableCode))
            {
                DrasaRiaMessageBox.ShowMsg("桌台编号不能为空!");
                return false;
            }
            if (string.IsNullOrEmpty(TableParam.TableName))
            {
                DrasaRiaMessageBox.ShowMsg("桌台名称不能为空!");
                return false;
            }

            return true;
        }
    }
}
