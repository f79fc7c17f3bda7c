/*
 * Records one kitchen print job in two logs. The sales data and the printer are serialized to
 * JSON, and up to two item names are summarized. The record is saved through BLog, and the key it
 * returns is passed to Log.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using DrasaRia.TBLog;
using DrasaRia.TLog;

namespace DrasaRia.Report
{
    /// <summary>
    /// 夸厅记录日志
    /// </summary>
    public class PrintLog
    {
        /// <summary>
        /// objCommon, objCommon.objSalesH, objStoreInfo and objPrinter are dereferenced directly,
        /// so a null in any of them throws NullReferenceException.
        /// </summary>
        public static void LogPrintData(SalesCommonMaster objCommon, StoreMaster objStoreInfo, StorePrinter objPrinter, string templateJson)
        { 
            ///销售数据
            string strSalesData = new JsonFile<SalesCommonMaster>().GetJsonString(objCommon);
            ///打印机
            string strPrinter = new JsonFile<StorePrinter>().GetJsonString(objPrinter);
            ///对应的菜单名
            string strItemName = string.Empty;
            // A null or empty list leaves the name empty, and one item gives its name alone. Two
            // or more items give the first two names joined by a comma with "..." appended, e.g.
            // "Tea,Cake...", and every later item is ignored.
            if (objCommon.lstSalesDetail != null && objCommon.lstSalesDetail.Count == 1)
            {
                strItemName = objCommon.lstSalesDetail[0].ItemName;
            }
            else if (objCommon.lstSalesDetail != null && objCommon.lstSalesDetail.Count >= 2)
            {
                strItemName = objCommon.lstSalesDetail[0].ItemName;
                strItemName += "," + objCommon.lstSalesDetail[1].ItemName + "...";
            }
            ///日志保存主键
            string strBLogId = BLog.GetInstance().SaveLogByKitPrint(objStoreInfo.Id,
                objCommon.objSalesH.POSId,
                objCommon.objSalesH.Id, objCommon.objSalesH.SalesNo, strItemName, objPrinter.printerName, objCommon.objSalesH.CashierName,
                strPrinter, templateJson, strSalesData);
            // The second log is written only when BLog returns a non-empty key, so an empty or
            // null key skips it.
            if (!string.IsNullOrEmpty(strBLogId))
            {
                Log.SaveLogByPrintData(strBLogId);
            }
        }
    }
}
