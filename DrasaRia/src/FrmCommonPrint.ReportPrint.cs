/*
 * Prints reports from report template files through GridppReport. PrintGridppReport loads the
 * file, attaches an optional Initialize handler and the FetchRecord handler, then either previews
 * or prints directly. Each wrapper method only picks the template path and handler pair. The
 * document reports preview and share ReportFetchRecord. The two label methods pass no initializer
 * and print without preview. Errors are logged rather than shown.
 */
using DrasaRia.TLog;
using gregn6Lib;
using System;

namespace DrasaRia
{
    public partial class FrmCommonPrint
    {
        /// <summary>
        /// 按模板打印报表：单据预览，标签直接打印
        /// </summary>
        private void PrintGridppReport(string templateFile, _IGridppReportEvents_InitializeEventHandler initialize, _IGridppReportEvents_FetchRecordEventHandler fetchRecord, bool preview)
        {
            try
            {
                // A fresh report object is made on each call, so handlers attached to an earlier
                // report do not carry over.
                Report = new GridppReport();
                // A false result logs the path and returns before any handler is attached, so
                // nothing is shown or printed.
                if (!Report.LoadFromFile(templateFile))
                {
                    Log.SaveLogByError("报表模板不存在：" + templateFile);
                    return;
                }
                // Handlers are attached before PrintPreview or Print runs, so they are in place
                // when the report is generated.
                if (initialize != null) Report.Initialize += initialize;
                Report.FetchRecord += fetchRecord;
                if (preview) Report.PrintPreview(true);
                else Report.Print(false);
            }
            catch (Exception ex)
            {
                // Only the message is logged. The caller gets no sign that printing failed.
                Log.SaveLogByError("报表打印错误：" + ex.Message);
            }
        }

        private void Print()
        {
            PrintGridppReport(Utility.GetReportTemplatePath() + SysConfig.GetInstance().SysINIData.PrintSalesReport + ".grf", ReportInitialize, ReportFetchRecord, true);
        }

        private void RLJHPrint()
        {
            PrintGridppReport(Utility.GetReportTemplatePath() + "DoStockFlowMgrReport.grf", ReportJHTitle, ReportFetchRecord, true);
        }

        private void RLJHRePrint()
        {
            PrintGridppReport(Utility.GetReportTemplatePath() + "DoStockFlowMgrReport.grf", ReportJHRePrintTitle, ReportFetchRecord, true);
        }

        private void RLDHPrint()
        {
            PrintGridppReport(Utility.GetReportTemplatePath() + "AllocatingReport.grf", ReportDHTitle, ReportFetchRecord, true);
        }

        private void RLDHRePrint()
        {
            PrintGridppReport(Utility.GetReportTemplatePath() + "AllocatingReport.grf", ReportDHRePrintTitle, ReportFetchRecord, true);
        }

        private void RLBSPrint()
        {
            PrintGridppReport(Utility.GetReportTemplatePath() + "DoStockLossReport.grf", ReportBSTitle, ReportFetchRecord, true);
        }

        private void RLOrderGoodPrint()
        {
            PrintGridppReport(Utility.GetReportTemplatePath() + "DoOrderGoodReport.grf", ReportOrderGoodTitle, ReportFetchRecord, true);
        }

        private void ItemLabelPrint()
        {
            // The label template name is taken from configuration as it stands. No ".grf" suffix
            // is added here, unlike the document reports above.
            PrintGridppReport(Utility.GetReportTemplatePath() + SysConfig.GetInstance().SysINIData.PrintDefaultTemplateLable, null, ItemLabelReportFetchRecord, false);
        }

        private void ItemPrePrint()
        {
            // The template comes from a different folder than the other reports use.
            PrintGridppReport(Utility.GetPreReportTemplatePath() + SysConfig.GetInstance().SysINIData.PrintCurSelectPreLabelRL, null, ItemPreReportFetchRecord, false);
        }
    }
}
