/*
 * Loads time-based billing rules, their child lists and the time programmes into the form's
 * TimeruleList and TimeProgrameList, and turns two timestamps into a display string and a minute
 * count. It also uploads the pos_store_table data behind a modal waiting dialog, and repairs a
 * table's pre-order state from its extension row before checking that the table is still valid.
 * The rest formats one grid column, starts a background refresh on each timer tick, downloads pay
 * parameters and disposes components. Every SQL filter here quotes its values through
 * EscapeSqlLiteral.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Management;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using DrasaRia;
using DrasaRia.Device;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManageUI;
using DrasaRia.CommonTool;
using DrasaRia.SysManage.BLL;
using DrasaRia.SysManage.Entity;
using DrasaRia.API;
using DrasaRia.CustManage.BLL;
using DrasaRia.TData;
using CommonHelper;
using DrasaRia.Common;
using OpenCvSharp;
using System.Drawing.Imaging;
using DrasaRia.TControl;
using DrasaRia.Pay;
using DrasaRia.CustManage.Entity;
using System.Net.Sockets;
using System.Speech.Synthesis;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 门店本地主菜单
    /// </summary>
    public partial class FrmXxMainLocal : BaseForm
    {
        #region 时间规则相关

        /// <summary>
        ///  获得时间规则
        /// </summary>
        public void GetTimerule()
        {
            List<TimeruleMaster> lstTimerule = new List<TimeruleMaster>();
            List<TimeprogrameMaster> lstTimePrograme = new List<TimeprogrameMaster>();
            List<TimerulegradeMaster> lstTimerulegrade = new List<TimerulegradeMaster>();
            List<TimerulestageMaster> lstTimerulestage = new List<TimerulestageMaster>();
            List<TimeruletimeMaster> lstTimeruletime = new List<TimeruletimeMaster>();
            string sWhere = "";
            // An empty filter with page size 9999 and page 1 fetches all rules in one page.
            lstTimerule = TimeruleBLL.GetInstance().GetList(sWhere, 9999, 1);
            // When the result is null or empty, no child lists are loaded and TimeruleList
            // receives that null or empty list as is.
            if (lstTimerule != null && lstTimerule.Count > 0) { //单主表
                foreach (TimeruleMaster entTimerule in lstTimerule)
                {
                    // Fresh lists for each rule keep rules from sharing lists, and the branch not
                    // taken leaves an empty list rather than null.
                    lstTimerulegrade = new List<TimerulegradeMaster>();
                    lstTimerulestage = new List<TimerulestageMaster>();
                    lstTimeruletime = new List<TimeruletimeMaster>();
                    // A rule id such as O'Neil becomes O''Neil in the filter.
                    sWhere = string.Format(" where ruleid = '{0}'", EscapeSqlLiteral(entTimerule.id));
                    // Only ruleType "0" loads stage rows; any other value, null included, loads
                    // time rows instead.
                    if (entTimerule.ruleType == "0")//阶梯
                    {
                        lstTimerulestage = TimeruleBLL.GetInstance().GetTimeruleStageList(sWhere, 9999, 1);
                    }
                    else
                    { lstTimeruletime = TimeruleBLL.GetInstance().GetTimeruleTimeList(sWhere, 9999, 1); }
                    // Grade rows are loaded for every rule, whatever its type.
                    lstTimerulegrade = TimeruleBLL.GetInstance().GetTimeruleGradeList(sWhere, 9999, 1);
                    entTimerule.timeruleGradeList = lstTimerulegrade;
                    entTimerule.timeruleStageList = lstTimerulestage;
                    entTimerule.timeruleTimeList = lstTimeruletime;
                }
            }
            // Programmes are loaded even when no rules exist.
            lstTimePrograme = TimeruleBLL.GetInstance().GetTimeProgrammeList("", 9999, 1);
            // Both fields are replaced only after all loading has finished.
            TimeruleList = lstTimerule;
            TimeProgrameList = lstTimePrograme;
        }

        /// <summary>
        /// 判断处理时间超时时间 
        /// </summary>
        /// <param name="stageUnit">计费单位 M分，H小时</param>
        public void DateTimeSpan(DateTime StateDateTime, DateTime EndDateTime, string stageUnit, out string AllTime, out decimal TimeHM)
        {
            TimeSpan startTimeSpan = new TimeSpan(StateDateTime.Ticks);
            TimeSpan endTimeSpan = new TimeSpan(EndDateTime.Ticks);
            // Duration makes the span absolute, so AllTime is the same whichever timestamp comes
            // first.
            TimeSpan nowTimeSpan = endTimeSpan.Subtract(startTimeSpan).Duration();
            // Only the Hours component is used, so whole days are dropped: a span of 26 h 5 min
            // gives "2小时5分钟0秒".
            AllTime = nowTimeSpan.Hours + "小时" + nowTimeSpan.Minutes + "分钟" + nowTimeSpan.Seconds + "秒";
            // Unlike the span above, this one is signed, so an end before the start gives a
            // negative TimeHM.
            TimeSpan TimeSpanH = EndDateTime - StateDateTime;
            if (stageUnit == "M")
            {
                TimeHM = Convert.ToDecimal(TimeSpanH.TotalMinutes);
            }
            else
            {
                // Both branches yield minutes: for 90 minutes, "M" gives 90 and any other unit
                // gives 1.5 × 60 = 90.
                TimeHM = Convert.ToDecimal(TimeSpanH.TotalHours * 60);
            }
        }

        #endregion

        private string UploadStoreTable()
        {
            string message = "";
            List<string> lstTab = new List<string>();
            lstTab.Add("pos_store_table");
            // The upload runs as the waiting form's work; message is set through the closure.
            FrmWaiting waiting = new FrmWaiting(delegate
            {
                message = DataSwap.GetInstance().UploadCustData(lstTab);
            }, 120, "正在上传桌台,请稍后...", false, true);
            waiting.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            waiting.TopMost = true;
            waiting.ShowDialog();
            // A non-empty message from the waiting form replaces the upload's own result.
            if (!string.IsNullOrEmpty(waiting.Message))
            {
                message = waiting.Message;
            }
            // The timer is disposed and cleared before the form itself is disposed.
            waiting._Timer.Dispose();
            waiting._Timer = null;
            waiting.Dispose();
            waiting = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Both an empty message and any text containing "成功" count as success; any other text
            // is returned as the error.
            if (message.Contains("成功") || string.IsNullOrEmpty(message))
            {
                message = "上传成功";
            }
            return message;
        }

        /// <summary>
        /// 判断预点桌台是否有效
        /// </summary>
        public bool IsPresencePreSales(string TabelId)
        {
            //桌台有效判断
            string sWhere = string.Format(" where a.id='{0}' ", EscapeSqlLiteral(TabelId));
            // Only the first matching row is used.
            List<StoreTable> lstTable = StoreTabelBLL.GetInstance().GetList(sWhere, 1000, 1);
            if (lstTable != null && lstTable.Count > 0)
            {
                if (lstTable[0].status != 0)
                {
                    List<TableExt> lstTableExt = TableExtBLL.GetInstance().GetTableListById(TabelId);
                    // The repair runs when the table has no POSId or no PreSalesId, or when the
                    // extension's storeSysCode differs from PreSalesId.
                    if (string.IsNullOrEmpty(lstTable[0].POSId) || string.IsNullOrEmpty(lstTable[0].PreSalesId) ||
                        (lstTableExt != null && lstTableExt.Count > 0 && lstTableExt[0].storeSysCode != lstTable[0].PreSalesId)) //扫客端预点不改本地桌台状态(数据处理导致)
                    {
                        if (lstTableExt != null && lstTableExt.Count > 0)
                        {
                            TableExt entTableExt = lstTableExt[0];

                            // Status, person count, storeSysCode and printTime are copied from the
                            // extension row only when it has a storeSysCode or a printTime.
                            if (!string.IsNullOrEmpty(entTableExt.storeSysCode) || !string.IsNullOrEmpty(entTableExt.printTime))
                            {
                                List<DBSQLCommand> lstSql = new List<DBSQLCommand>();
                                DBSQLCommand sqlC = StoreTabelBLL.GetInstance().UpdateTabelStatesPreSales(entTableExt.id, DataParse.GetInt(entTableExt.tableStatus),
                                    DataParse.GetInt(entTableExt.personNum), entTableExt.storeSysCode, entTableExt.printTime);
                                lstSql.Add(sqlC);
                                SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSql);
                            }
                        }
                    }
                }
            }
            //检查本地预点是否清除
            lstTable = StoreTabelBLL.GetInstance().GetList(sWhere, 1000, 1);
            // The table is read again so the result reflects the update above. A status of 0
            // returns true. Any other status returns true only if a pre-sales header with the
            // table's PreSalesId exists. A missing table returns false.
            if (lstTable != null && lstTable.Count > 0)
            {
                if (lstTable[0].status != 0)
                {
                    string WherePreSales = string.Format(" and Id='{0}'", EscapeSqlLiteral(lstTable[0].PreSalesId));
                    List<PreSalesHMaster> lstPreSalesH = PreSalesHBLL.GetInstance().GetList(WherePreSales, 9999, 1);
                    if (lstPreSalesH != null && lstPreSalesH.Count > 0)
                    {
                        return true;
                    }
                }
                else
                {  //桌台可用
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string EscapeSqlLiteral(object value)
        {
            // Convert.ToString turns null into an empty string, and each single quote is doubled.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 标记桌台是否已重新预定
        /// </summary>
        private void dgvTableDetailInfo_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

            try
            {
                // Only column 5 is restyled, with a white background and #4567B9 text. Any
                // exception is swallowed so that formatting never fails.
                if (e.ColumnIndex == 5)
                {
                    DataGridViewCell cell = dgvTableDetailInfo.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    cell.Style.BackColor = Color.White;
                    cell.Style.ForeColor = ColorTranslator.FromHtml("#4567B9");
                }
            }
            catch
            {

            }

        }


        /// <summary>
        /// 桌台详情自动刷新定时器
        /// </summary>
        private void rmindTableForm_Tick(object sender, EventArgs e)
        {
            // Each tick starts a new thread for RemindTimeForm, which keeps the UI thread free.
            // IsBackground lets the process exit without waiting for it.
            Thread rmindTable= new System.Threading.Thread(new System.Threading.ThreadStart(RemindTimeForm));
            rmindTable.IsBackground = true;
            rmindTable.Start();
        }

        /// <summary>
        /// Pay参数下载
        /// </summary>
        public void DownLoadPay()
        {
            // Passes the form's StoreId and POSId to PayConfiguration.
            PayConfiguration.PayParmerConfigurationExtend(StoreId, POSId, false);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

       
    }
}
