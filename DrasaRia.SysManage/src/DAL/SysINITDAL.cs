/*
 * Runs SQLite VACUUM, which rebuilds the database file to reclaim free pages, on either the main
 * or the sales database. It returns the outcome as a message string that is also logged.
 */
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Data.SQLite;

namespace DrasaRia.SysManage.DAL
{
    public class SysINITDAL
    {
        /// <summary>
        /// 压缩数据库
        /// </summary>
        /// <returns></returns>
        public string CompressSQLiteDB(bool mainDB = true)
        {
            string strMsg = "";
            try
            {
                if (mainDB)
                {
                    DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("VACUUM", null);
                }
                else
                {
                    string strConnect = string.Empty;
                    Utils.GetDefaultSalesConnect(out strConnect);
                    SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("VACUUM", null);
                }
                strMsg = "压缩数据库 成功.";
                DrasaRia.TLog.Log.SaveLogByBusiness(strMsg);//记录日志
            }
            catch (SQLiteException ex)
            {
                strMsg = "压缩数据库 失败" + Environment.NewLine + ex.Message;
                DrasaRia.TLog.Log.SaveLogByError(strMsg);//记录日志
            }
            return strMsg;
        }
    }
}
