/*
 * Counts and lists locally stored records that are still waiting to be uploaded, and removes POS
 * users through the store data layer. A single shared instance is created on the first GetInstance
 * call and wraps one DataSwapDAL and one StoreDAL. The static counters query SQL directly and do
 * not need the instance. A row counts as waiting when isUpload is 0, 2 or null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DrasaRia.Common;
using DrasaRia.SysManage.DAL;
using DrasaRia.TData;
using DrasaRia.TLog;
namespace DrasaRia.API
{
    public class SwapBLL
    {
        /// <summary>
        /// Stays null until the first GetInstance call, then is reused for every later call.
        /// </summary>
        private static SwapBLL instance = null;

        readonly DataSwapDAL dal = new DataSwapDAL();
        readonly StoreDAL storeDal = new StoreDAL();


        private SwapBLL()
        {
        }

        public static SwapBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SwapBLL();
            }
            return instance;

        }

        /// <summary>
        /// Only the first table of the DataSet returned for tableName is turned into items.
        /// </summary>
        public List<ItemDataSwap> GetListByIdTime(String tableName)
        {
            DataSet set = dal.GetListByIdTime(tableName);
            return dal.DataItemTableToList(set.Tables[0]);
        }

        public static int GetWaitingDataRowsCount(String tableName)
        {
            // The name is pasted into the SQL text, so only a letter or underscore followed by
            // letters, digits or underscores is accepted; null or any other name returns 0 without
            // querying.
            if (tableName == null || !Regex.IsMatch(tableName, "^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                return 0;
            }
            StringBuilder str = new StringBuilder();
            // Soft-deleted rows (isDelete other than 0) are excluded, unlike in the fixed-table
            // counters below.
            str.AppendFormat("select count(1) FROM  {0} WHERE (isUpload=0 or isUpload=2 or isUpload is null)  and isDelete=0  ", tableName);
            // A null scalar becomes an empty string, TryParse then fails and count stays 0.
            String rows = string.Concat(SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(str.ToString(), null));

            int count = 0;
            int.TryParse(rows, out count);
            return count;
        }

        /// <summary>
        /// Narrower than GetWaitingSalesHDataCount: pos_salesh rows with isUpload 2 or null are not
        /// counted here.
        /// </summary>
        public static int GetWaitingSalesDataCount()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  pos_salesh WHERE isUpload=0 ");
            int rows = Utils.GetScalar(strSql.ToString(), null);
            return rows;
        }
        public static int GetWaitingSalesHDataCount()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  pos_salesh WHERE (isUpload=0 or isUpload=2 or isUpload is null)");
            int rows = Utils.GetScalar(strSql.ToString(), null);
            return rows;
        }
        public static int GetWaitingSalesDetailDataCount()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  pos_salesdetail WHERE (isUpload=0 or isUpload=2 or isUpload is null)");
            int rows = Utils.GetScalar(strSql.ToString(), null);
            return rows;
        }
        public static int GetWaitingSalesPayDataCount()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  pos_salespay WHERE (isUpload=0 or isUpload=2 or isUpload is null)");
            int rows = Utils.GetScalar(strSql.ToString(), null);
            return rows;
        }
        public static int GetWaitingStockLedgerDataCount()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  pos_stockledger WHERE (isUpload=0 or isUpload=2 or isUpload is null)");
            int rows = Utils.GetScalar(strSql.ToString(), null);
            return rows;
        }

        public bool DelPosUser()
        {
            return storeDal.DelPosUser();
        }


    }
}
