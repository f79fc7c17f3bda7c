/*
 * Prints a sorting receipt from the template SortingReport.grf through one shared instance
 * returned by GetInstance. The detail list is turned into a DataTable, and the report's
 * FetchRecord handler copies those rows into the report data while printing.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using gregn6Lib;
using System;
using System.Collections.Generic;
using System.Data;

namespace DrasaRia
{
    /// <summary>
    /// 按Grid++模板直接打印
    /// </summary>
    public class GridppReportPrint
    {
        private static GridppReportPrint instance;

        public static GridppReportPrint GetInstance()
        {
            // The instance is created on the first call and reused after that.
            if (instance == null)
            {
                instance = new GridppReportPrint();
            }
            return instance;
        }

        /// <summary>
        /// 分拣小票：每条分拣明细一行，模板字段按属性名对应
        /// </summary>
        public void FrmCommonPrint(List<SortingDetailInfoMaster> lstSortingDetail)
        {
            string templateFile = Utility.GetReportTemplatePath() + "SortingReport.grf";
            try
            {
                GridppReport report = new GridppReport();
                // If the template cannot be loaded, the error is logged and nothing is printed.
                if (!report.LoadFromFile(templateFile))
                {
                    Log.SaveLogByError("报表模板不存在：" + templateFile);
                    return;
                }
                DataTable dt = JsonFile<SortingDetailInfoMaster>.ToDataTable(lstSortingDetail);
                report.FetchRecord += () => Utility.FillRecordToReportData(report, dt);
                report.Print(false);
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("分拣小票打印错误：" + ex.Message);
            }
        }
    }
}
