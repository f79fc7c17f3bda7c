/*
 * Builds the optional filters for listing system promotion records and hands them to SysPromDAL,
 * which runs the query. SysProm and SysPromCount build the same WHERE fragment and parameter list
 * from the same inputs: SysProm fetches one page and SysPromCount the total. A caller showing
 * paged results therefore calls both with identical arguments, and a change to any filter has to
 * be made in both methods. The only state they share is the DAL held by the lazily created
 * instance.
 */
using DrasaRia.ItemManage.DAL;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.BLL
{
    public class SysPromBLL
    {
        /// <summary>
        /// Set on the first GetInstance call and reused after that; the constructor is public, so
        /// other instances can still be created directly.
        /// </summary>
        public static SysPromBLL instance = null;
        /// <summary>
        /// Every query in both methods goes through this one DAL object.
        /// </summary>
        private readonly SysPromDAL dal = new SysPromDAL();
        public SysPromBLL()
        {

        }

        public static SysPromBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SysPromBLL();
            }
            return instance;
        }
        /// <summary>
        /// 系统内部促销单
        /// </summary>
        /// <param name="serch">模糊查询 编码、名称、</param>
        /// <param name="Pserch">模糊查询 编码、名称</param>
        /// <param name="Sdate">生效日期 开始 年月日：yyyy-mm-dd</param>
        /// <param name="Edate">生效日期 终止  年月日：yyyy-mm-dd</param>
        /// <param name="PromType">促销单类型  如果为空则查询  系统内的促销（抑或不考虑特定会员的促销单）</param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet SysProm(string Serch, string Pserch, string Sdate, string Edate, string PromType, int pageSize, int pageIndex)
        {
            // The search terms pass through Utils.ReplaceSQLiteCharacters before being wrapped in
            // % for the LIKE patterns below, which declare '^' as their escape character.
            Serch = Utils.ReplaceSQLiteCharacters(Serch);
            Pserch = Utils.ReplaceSQLiteCharacters(Pserch);
            PromType = Utils.ReplaceSQLiteCharacters(PromType);
            // Each filter adds a fragment starting with AND plus its parameters. A null or empty
            // input adds nothing, so with every input empty the DAL gets an empty fragment and no
            // parameters.
            string strWhere = string.Empty;
            List<SQLiteParameter> listPars = new List<SQLiteParameter>();
            // Searches item code, item name and SelfNum, as SysPromCount does.
            if (!string.IsNullOrEmpty(Serch)) //按照条码/编码 或名称
            {
                strWhere = @"  AND (ItemCode like @Serch ESCAPE '^'  or ItemName like @Serch ESCAPE '^' or SelfNum like @Serch ESCAPE '^')";
                listPars.Add(new SQLiteParameter("@Serch", "%" + Serch + "%"));
            }
            if (!string.IsNullOrEmpty(Pserch)) //按照条码/编码 或名称
            {
                strWhere += @"  AND (PromCode like @Pserch ESCAPE '^'  or PromName like @Pserch ESCAPE '^')";
                listPars.Add(new SQLiteParameter("@Pserch", "%" + Pserch + "%"));
            }
            // Only Sdate switches on the date filter; Edate is bound whatever it holds. Date()
            // yields yyyy-mm-dd text and is compared as text, so both inputs need that format.
            // Example with a range from day 8 to day 12: a promotion from day 5 to 10 matches the
            // first test, one from 10 to 15 the second, one from 9 to 11 the third, and one from 1
            // to 4 none.
            if (!string.IsNullOrEmpty(Sdate)) //时间周期
            {
                strWhere += @"  AND ((Date(PromStartDate)<=@sdate AND Date(PromEndDate)>=@sdate) OR (Date(PromStartDate)<=@edate AND Date(PromEndDate)>=@edate) OR (Date(PromStartDate)>=@sdate AND Date(PromEndDate)<=@edate))";
                listPars.Add(new SQLiteParameter("@Sdate", Sdate));
                listPars.Add(new SQLiteParameter("@Edate", Edate));
            }
            if (!string.IsNullOrEmpty(PromType)) //类型
            {
                strWhere += @"  AND PromType=@PromType";
                listPars.Add(new SQLiteParameter("@PromType", PromType));
            }
            // pageSize and pageIndex go to the DAL unchanged, and the DAL does the paging.
            DataSet ds = dal.SysProm(strWhere, listPars.ToArray(), pageSize, pageIndex);
            if (ds != null)
            {
                return ds;
            }
            return null;
        }
        /// <summary>
        /// 系统内部促销单
        /// </summary>
        /// <param name="serch">模糊查询 编码、名称、</param>
        /// <param name="Pserch">模糊查询 编码、名称</param>
        /// <param name="Sdate">生效日期 开始 年月日：yyyy-mm-dd</param>
        /// <param name="Edate">生效日期 终止  年月日：yyyy-mm-dd</param>
        /// <param name="PromType">促销单类型  如果为空则查询  系统内的促销（抑或不考虑特定会员的促销单）</param>
        /// <returns></returns>
        public int SysPromCount(string Serch, string Pserch, string Sdate, string Edate, string PromType)
        {
            Serch = Utils.ReplaceSQLiteCharacters(Serch);
            Pserch = Utils.ReplaceSQLiteCharacters(Pserch);
            PromType = Utils.ReplaceSQLiteCharacters(PromType);
            string strWhere = string.Empty;
            List<SQLiteParameter> listPars = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(Serch)) //按照条码/编码 或名称
            {
                strWhere = @"  AND (ItemCode like @Serch ESCAPE '^'  or ItemName like @Serch ESCAPE '^' or SelfNum like @Serch ESCAPE '^')";
                listPars.Add(new SQLiteParameter("@Serch", "%" + Serch + "%"));
            }
            if (!string.IsNullOrEmpty(Pserch)) //按照条码/编码 或名称
            {
                strWhere += @"  AND (PromCode like @Pserch ESCAPE '^'  or PromName like @Pserch ESCAPE '^')";
                listPars.Add(new SQLiteParameter("@Pserch", "%" + Pserch + "%"));
            }
            if (!string.IsNullOrEmpty(Sdate)) //时间周期
            {
                // The range rule here matches SysProm: an overlap test against [Sdate, Edate].
                strWhere += @"  AND ((Date(PromStartDate)<=@sdate AND Date(PromEndDate)>=@sdate) OR (Date(PromStartDate)<=@edate AND Date(PromEndDate)>=@edate) OR (Date(PromStartDate)>=@sdate AND Date(PromEndDate)<=@edate))";
                listPars.Add(new SQLiteParameter("@Sdate", Sdate));
                listPars.Add(new SQLiteParameter("@Edate", Edate));
            }
            if (!string.IsNullOrEmpty(PromType)) //类型
            {
                strWhere += @"  AND PromType=@PromType";
                listPars.Add(new SQLiteParameter("@PromType", PromType));
            }
            // Counts rows under the same fragment and parameters, so the total agrees with the
            // rows SysProm pages through.
            return dal.SysPromCount(strWhere, listPars.ToArray());
        }
    }
}
