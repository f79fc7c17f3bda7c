/*
 * Searches stock adjustment records through SysAdjustDAL, with optional filters and paging, using
 * a lazily created singleton. SysAdjust cleans the text filters with Utils.ReplaceSQLiteCharacters
 * and builds an AND-prefixed WHERE fragment with matching SQLite parameters. It then reads the
 * total from the ReCount column of the DAL's count table and loads the requested page into a
 * DataSet.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;


namespace DrasaRia.ItemManage.BLL
{
    public class SysAdjustBLL
    {
        static SysAdjustBLL instance;
        private readonly SysAdjustDAL dal = new SysAdjustDAL();
        private SysAdjustBLL() { }
        public static SysAdjustBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SysAdjustBLL();
            }
            return instance;
        }

        /// <summary>
        ///调整单查询
        /// </summary>
        public ResultModel<DataSet>SysAdjust(string adjustNo,string nameCode,string AdjPType,string startTime,string endTime,int pageSize,int pageIndex)
        {
            // AdjPType is not passed through ReplaceSQLiteCharacters; it is only compared with =.
            adjustNo = Utils.ReplaceSQLiteCharacters(adjustNo);
            nameCode = Utils.ReplaceSQLiteCharacters(nameCode);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);
            startTime = Utils.ReplaceSQLiteCharacters(startTime);

            string strWhere = string.Empty;
            List<SQLiteParameter> lis = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(adjustNo))
            {
                // The LIKE declares '^' as its escape character. Example: adjustNo "07" becomes
                // "%07%".
                strWhere += " and (AdjPNo like @adjustNo ESCAPE '^')";
                lis.Add(new SQLiteParameter("@adjustNo", "%" + adjustNo + "%"));
            }
            if (!string.IsNullOrEmpty(AdjPType))
            {
                strWhere += " and (AdjPType = @AdjPType)";
                lis.Add(new SQLiteParameter("@AdjPType", AdjPType));
            }
            if (!string.IsNullOrEmpty(nameCode))
            {
                // One parameter serves all three columns, so a row matches when ItemCode, ItemName
                // or SelfNum contains the text.
                strWhere += " and (ItemCode like @nameCode ESCAPE '^'  OR  ItemName like @nameCode ESCAPE '^' OR  SelfNum like @nameCode ESCAPE '^')";
                lis.Add(new SQLiteParameter("@nameCode", "%" + nameCode + "%"));
            }
            if(!string.IsNullOrEmpty(startTime))
            {
                // date() takes the day part of AdjPDate, so both bounds are inclusive whole days.
                strWhere += " and date(AdjPDate) >= @startTime ";
                lis.Add(new SQLiteParameter("@startTime", startTime));
            }
            if(!string.IsNullOrEmpty(endTime))
            {
                strWhere += " and date(AdjPDate) <= @endTime ";
                lis.Add(new SQLiteParameter("@endTime", endTime));
            }
            ResultModel<DataSet> reModel = new ResultModel<DataSet>();
            DataTable dt = dal.SysAdjustCount(strWhere, lis.ToArray());
            // The count table must have at least one row with a ReCount column, because row 0 is
            // read directly.
            reModel.TTLCount = System.Convert.ToInt32(dt.Rows[0]["ReCount"]);
            reModel.Data=dal.SysAdjust(strWhere, lis.ToArray(), pageSize, pageIndex);
            if (pageSize * pageIndex >= reModel.TTLCount && pageIndex > 1)
            {
                dal.SysAdjustCount(strWhere, lis.ToArray());
            }
            return reModel;
        }
        
    }
}
