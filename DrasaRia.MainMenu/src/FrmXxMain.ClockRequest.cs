/*
 * Sends a clock action (reset start, start or stop) for the selected sales-detail line to the
 * store API, and checks table and area fields before a save. TimeStock maps a type code to a
 * label, reads the selected customer and detail line from form state, and runs the API call inside
 * a modal waiting dialog. On a "0" response code it parses the returned table data and keeps its
 * first presale detail in apiTableSalesDetail. Each failure path shows a message box and returns
 * false.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage;
using DrasaRia.CustManage.Entity;
using DrasaRia.GoodTraffic;
using DrasaRia.ItemManage;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Pay;
using DrasaRia.StockManage.Entity;
using DrasaRia.SysManage;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TControl;
using DrasaRia.TLog;
using System;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    public partial class FrmXxMain : BaseForm
    {
        /// <summary>
        /// 重置起钟、起钟和下钟
        /// </summary>
        bool TimeStock(string stockType)
        {
            // custId stays empty when there is no table parameter or no selected customer; the
            // request is still sent with that empty id.
            string custId = "";
            if (TableParam != null && TableParam.SelectedCustomer != null)
            {
                custId = TableParam.SelectedCustomer.id;
            }
            // tip labels the waiting text and result messages; a stockType other than "1", "2" or
            // "3" leaves it empty, but the request is still sent.
            string tip = "";
            if (stockType == "1")
            {
                tip = "重置起钟";
            }
            else if (stockType == "2")
            {
                tip = "起钟";
            }
            else if (stockType == "3")
            {
                tip = "下钟";
            }
            ResultModel<TableReturnData> rm = new ResultModel<TableReturnData>();
            string storeId = StoreId;
            string curDetailId = selectSalesDetail != null ? selectSalesDetail.id : "";
            // Nothing is sent unless a sales-detail line is selected.
            if (string.IsNullOrEmpty(curDetailId))
            {
                DrasaRiaMessageBox.ShowMsg("请选中需要操作的商品!");
                return false;
            }
            // rm is assigned inside this delegate, so it is read only after ShowDialog returns.
            FrmWaiting f = new FrmWaiting(delegate
            {
                rm = APITableRuleBLL.PosStartOrStopClock(storeId,
                    SysConfig.GetInstance().G_StoreInfo.StoreSysCode,
                    custId,
                    curDetailId,
                    stockType);
            }, 30, "正在" + tip + ",请稍后...");
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowDialog(this);
            // A non-empty dialog message counts as failure of the call itself; it is logged and
            // shown before rm is examined.
            if (!string.IsNullOrEmpty(f.Message))
            {
                Log.SaveLogByBusiness(f.Message);
                DrasaRiaMessageBox.ShowMsg(f.Message, "提示");
                return false;
            }

            if (!rm.IsSuccess)
            {
                DrasaRiaMessageBox.ShowMsg(tip + "失败");
                return false;
            }
            else
            {
                if (rm.IsSuccess)
                {
                    // Code "0" is the success code in the response body; any other code carries a
                    // server message in msg that is logged and shown.
                    if (rm.Data.code.Equals("0"))
                    {
                        DrasaRiaMessageBox.ShowMsg(tip + "成功");
                        JsonFile<APIStoreTable> js = new JsonFile<APIStoreTable>();
                        // rm.Data.data is a JSON string; if it yields no detail list or an empty
                        // one, apiTableSalesDetail keeps its previous value but the method still
                        // returns true.
                        APIStoreTable apiStoreTable = js.GetInstanceByStr(rm.Data.data);
                        if (apiStoreTable != null && apiStoreTable.preSaleshDto != null && apiStoreTable.preSaleshDto.posPreSalesdetailList != null && apiStoreTable.preSaleshDto.posPreSalesdetailList.Count > 0)
                        {
                            apiTableSalesDetail = apiStoreTable.preSaleshDto.posPreSalesdetailList[0];
                        }
                        return true;
                    }
                    else
                    {
                        Log.SaveLogByBusiness(rm.Data.msg);
                        DrasaRiaMessageBox.ShowMsg(rm.Data.msg);
                        return false;
                    }

                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 保存前校验区域和桌台信息
        /// </summary>	
        bool SaveVerification()
        {
            // Fields are checked as area code, area name, table code, then table name, and only
            // the first empty one is reported.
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
