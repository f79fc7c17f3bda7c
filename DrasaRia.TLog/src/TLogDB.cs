/*
 * Inserts, loads and counts print log rows through the POS database from SqlSugarHelper; the class
 * holds no state between calls.
 */
using DrasaRia.TData;
using DrasaRia.TLog.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DrasaRia.TLog
{
    public class TLogDB
    {
        public bool AddPrintItemLog(PrintItemLogMaster PrintMaster)
        {
            // ExecuteCommand returns the affected row count, so inserting one row gives 1 and
            // true, and 0 gives false.
            int result = SqlSugarHelper.GetInstance().GetSqlSugarPOSDb().Insertable(PrintMaster).ExecuteCommand();
            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public List<PrintItemLogMaster> GetPrintItemLogList()
        {
            // Loads every row, unfiltered, into memory.
            var list = SqlSugarHelper.GetInstance().GetSqlSugarPOSDb().Queryable<PrintItemLogMaster>().ToList();
            return list;
        }

        public int GetPrintItemLogCount()
        {
            // Counts in the database without loading rows.
            var list = SqlSugarHelper.GetInstance().GetSqlSugarPOSDb().Queryable<PrintItemLogMaster>().Count();
            return list;
        }
    }
}
