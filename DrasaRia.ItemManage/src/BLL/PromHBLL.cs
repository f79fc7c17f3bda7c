/*
 * Business-layer access to document-level discount promotion headers through one lazily created
 * instance wrapping a PromHDAL. Add, Update and Delete return unexecuted DBSQLCommand objects for
 * the caller to run. The search methods build " AND" WHERE fragments with SQLite parameters and
 * return a total count alongside one page of results. Beyond plain lookups, the class forwards
 * approval-status changes and brand or category searches to the DAL.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 单据折扣活动头表
    /// </summary>
    public  class PromHBLL
    {
        /// <summary>
        /// Created on the first GetInstance call and shared afterwards.
        /// </summary>
        private static PromHBLL instance =null;
        private readonly PromHDAL dal = new PromHDAL();

        private PromHBLL()
        {
        }

        public static PromHBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PromHBLL();
            }
            return instance;
        }

        #region 固定函数

        public DBSQLCommand Add(PromHMaster model)
        {
            return dal.Add(model);
        }


        public DBSQLCommand Update(PromHMaster model)
        {
            return dal.Update(model);
        }


        /// <summary>
        /// The delete command is keyed by promotion number rather than by Id.
        /// </summary>
        public DBSQLCommand Delete(string PromNo)
        {
            return dal.Delete(PromNo);
        }


        /// <summary>
        /// The lookup filters by Id alone and returns the first mapped row, or null when nothing
        /// matches.
        /// </summary>
        public PromHMaster GetModel(string Id, string StoreId, string PromNo, string PromName, string PromType, DateTime PromStartDate, DateTime PromEndDate, string PromStartTime, string PromEndTime, string PromRemark, int EFMon, int EFTue, int EFWed, int EFThu, int EFFri, int EFSat, int EFSun, int Status, int IsUpload, DateTime CreatedTime, string CreatedBy, DateTime LastUpdateTime, string LastUpdateBy)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[] { 
				new SQLiteParameter("@Id",DbType.String,50)};
            parameter[0].Value = Id;
            string strWhere = " AND Id=@Id";
            DataSet ds = dal.GetList(strWhere, parameter);
            List<PromHMaster> lst = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                lst = dal.DataTableToList(ds.Tables[0]);
                if (lst != null && lst.Count > 0)
                {
                    return lst[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }


        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        #endregion

        #region "function"
        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获取一个对象实体列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<PromHMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<PromHMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 转换数据表为实体列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<PromHMaster> DataTableToList(DataTable dt)
        {
            List<PromHMaster> modelList = new List<PromHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }
        #endregion

        /// <summary>
        /// 分页获取促销单列表
        /// </summary>
        /// <param name="nameOrCode">单据号</param>
        /// <param name="sdate">促销开始时间</param>
        /// <param name="edate"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel.ResultModel<List<PromHMaster>> GetResultMoudle(string nameOrCode, string sdate, string edate, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
           // The search text is escaped before the emptiness check, and the LIKE clauses below use
           // ^ as the escape character for it.
           nameOrCode=Utils.ReplaceSQLiteCharacters(nameOrCode);
            var parms = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // The same parameter is matched against both code and name, and wrapping it in %
                // gives a substring match.
                strWhere = " and (PromCode like @nameOrCode ESCAPE '^'  or PromName like @nameOrCode ESCAPE '^') ";
                parms.Add(new SQLiteParameter("@nameOrCode", "%" + nameOrCode + "%"));

            }
            //搜索日期范围
            if (!string.IsNullOrEmpty(sdate))
            {
                // A promotion qualifies when its date range overlaps the search range: it contains
                // sdate, it contains edate, or it lies inside the range. For example, with a
                // promotion on days 5 to 10, a search for days 1 to 6 matches through the edate
                // test, while a search for days 12 to 15 fails all three tests.
                strWhere += "  AND ((Date(PromStartDate)<=@sdate AND Date(PromEndDate)>=@sdate) " +
                    "OR (Date(PromStartDate)<=@edate AND Date(PromEndDate)>=@edate) " +
                    "OR (Date(PromStartDate)>=@sdate AND Date(PromEndDate)<=@edate))";
                parms.Add(new SQLiteParameter("@sdate", sdate));
                // edate is added only inside this branch, so it takes effect only when sdate is
                // given.
                parms.Add(new SQLiteParameter("@edate", edate));
            }
            // The total and the page use the same filter text and the same parameter values, so
            // the pager total matches the listed rows.
            ResultModel.ResultModel<List<PromHMaster>> result = new ResultModel.ResultModel<List<PromHMaster>>
            {
                TTLCount = this.GetRecordCount(strWhere,parms.ToArray()),
                Data = PromHBLL.GetInstance().GetListByPage(strWhere, parms.ToArray(), pageSize, pageIndex)
            };
            return result;
        }

        /// <summary>
        /// 核准状态
        /// </summary>
        /// <param name="PromNo">促销单号</param>
        /// <param name="Status">0:暂存 1：核准 2:中止</param>
        /// <param name="AprrovedTime">核准时间</param>
        /// <param name="AprrovedBy">操作ID</param>
        /// <param name="AprrovedByAccount">操作账号</param>
        /// <returns></returns>
        public bool Check(string PromNo, int Status, string AprrovedTime, string AprrovedBy, string AprrovedByAccount)
        {
            return dal.Check(PromNo, Status, AprrovedTime, AprrovedBy, AprrovedByAccount);
        }
        /// <summary>
        /// 查询品牌列表和类型列表
        /// </summary>
        /// <param name="Condition">模糊条件</param>
        /// <param name="ItemCode">有，则精确查询</param>
        /// <param name="strType">查询类型true:查询品牌   false:查询类型</param>
        /// <param name="pageSize"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public ResultModel.ResultModel<DataSet> GetBrandOrCategoryList(string Condition, string ItemCode, string strType, int pageSize, int index)
        {
            // strType also goes through the escaping helper before it is passed to the DAL, where
            // it selects between brands and categories.
            Condition = Utils.ReplaceSQLiteCharacters(Condition);
            strType = Utils.ReplaceSQLiteCharacters(strType);
            string strWhere = string.Empty;
            var parms = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(Condition))
            {
                strWhere += " and (Code like @Condition ESCAPE '^'  or RemarkName like @Condition ESCAPE '^')";
                parms.Add(new SQLiteParameter("@Condition", "%" + Condition + "%"));
            }
            // An item code adds an exact Code match; combined with the fuzzy condition above, both
            // must hold.
            if (!string.IsNullOrEmpty(ItemCode))
            {
                strWhere += " and Code=@ItemCode";
                parms.Add(new SQLiteParameter("@ItemCode", ItemCode));
            }
            // The count and the page both receive the same filter, type and parameters, so
            // TTLCount describes the set being paged.
            return new ResultModel.ResultModel<DataSet>
            {
                TTLCount = this.GetGetBrandOrCategoryCount(strWhere, strType, parms.ToArray()),
                Data = dal.GetBrandOrCategoryByPage(strWhere, strType, parms.ToArray(), pageSize, index)
            };
        }

        /// <summary>
        /// 查询品牌数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strType">true:查询品牌   false:查询类型（品类）</param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetGetBrandOrCategoryCount(string strWhere, string strType, SQLiteParameter[] parameter)
        {
            return dal.GetGetBrandOrCategoryCount(strWhere, strType, parameter);
        }

        /// <summary>
        /// 获取有效日期单品
        /// </summary>
        /// <returns></returns>
        public List<PromHMaster> GetPromHItem(DateTime Psdate, DateTime Pedate)
        {
            // The date range is passed straight to the DAL, and the first table of the result is
            // mapped without an emptiness guard.
            DataSet ds = dal.GetPromHItem(Psdate, Pedate);
            return dal.DataTableToList(ds.Tables[0]);
        }
    }
}
