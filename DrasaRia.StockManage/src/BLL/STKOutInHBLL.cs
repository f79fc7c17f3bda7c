/*
 * Serves stock in/out header records (STKOutInHMaster) from the SQLite store by delegating to
 * STKOutInHDAL, through a lazily created shared instance from GetInstance. Add, Update, Delete and
 * Aprroved return DBSQLCommand objects instead of running SQL, so a caller can batch them into one
 * transaction. Reads take an "and"-prefixed where fragment plus a SQLiteParameter array and map
 * DataTable rows to entities. GetResultMoudle and GetSTKOutInHToTal build the same parameterised
 * filter from code, date range and type. The first returns a page with its count and summary rows;
 * the second returns only the totals.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.StockManage.Entity;
using System.Data.SQLite;
using DrasaRia.StockManage.DAL;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.ResultModel;

namespace DrasaRia.StockManage.BLL
{
    public class STKOutInHBLL
    {
        /// <summary>
        /// Filled on the first GetInstance call and reused after that; the constructor is public
        /// too, so other instances can exist beside this one.
        /// </summary>
        public static STKOutInHBLL instance;
        private readonly STKOutInHDAL dal = new STKOutInHDAL();

        public STKOutInHBLL()
        { }

        public static STKOutInHBLL GetInstance()
        {
            if(instance == null)
            {
                instance =  new STKOutInHBLL();
            }
            return instance;
        }




        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(STKOutInHMaster model)
        {
            // Returns the DAL's insert command without executing it; the save classes in this
            // module gather such commands and run them through ExecuteSqlTran.
            return dal.Add(model);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(STKOutInHMaster model)
        {
            return dal.Update(model);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {

            return dal.Delete(Id);
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public STKOutInHMaster GetModel(string Id)
        {
            // The Id is bound as a size-50 string parameter and matched by an " AND Id=@Id"
            // fragment, the same kind of fragment the list methods take.
            SQLiteParameter[] parameter = {
					new SQLiteParameter("@Id", DbType.String,50)         
              };
            parameter[0].Value = Id;


            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<STKOutInHMaster> modelList = null;
            // Null comes back for a null DataSet, a rowless first table or an empty mapped list;
            // otherwise only the first mapped row is returned.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                modelList = dal.DataTableToList(ds.Tables[0]);
                if (modelList != null && modelList.Count > 0)
                {
                    return modelList[0];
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
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        /// <summary>
        /// 获得总行数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {

            return dal.GetRecordCount(strWhere, parameter);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<STKOutInHMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // Hands the table straight to the DAL mapper, without the empty-table guard that
            // DataTableToList below adds.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<STKOutInHMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Goes through this class's DataTableToList, so a null or empty page gives an empty
            // list rather than null.
            return DataTableToList(ds.Tables[0]);
        }
       

        public List<STKOutInHMaster> DataTableToList(DataTable dt)
        {
            // Starts from an empty list, so callers never get null for a missing or rowless table.
            List<STKOutInHMaster> modelList = new List<STKOutInHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }
       

        #endregion  BasicMethod
        #region  ExtensionMethod


        public ResultModel<List<STKOutInHMaster>> GetResultMoudle(string OutInCode,
            DateTime startTime,
            DateTime endTime,
            string TypeId,
            int pageSize,
            int pageIndex)
        {
           //对输入数据进行银号替换关键字
            OutInCode = Utils.ReplaceSQLiteCharacters(OutInCode);
            TypeId = Utils.ReplaceSQLiteCharacters(TypeId);

            string strWhere = string.Empty;
            List<SQLiteParameter> paramList = new List<SQLiteParameter>();

            // The code filter is a substring match: the value is wrapped in % wildcards and the
            // LIKE declares '^' as its escape character, so any escaping of % or _ in the input
            // has to use '^'.
            if (!string.IsNullOrEmpty(OutInCode))
            {
                strWhere = " and ( OutInCode like @OutInCode ESCAPE '^' ) ";
                paramList.Add(new SQLiteParameter("@OutInCode", "%" + OutInCode + "%"));
            }

            //时间

            strWhere += " and Date(CreatedTime) >= @startTime ";
            // Date(CreatedTime) drops the time part and both bounds are yyyy-MM-dd text, so the
            // range includes the whole start and end days whatever hour startTime and endTime
            // carry.
            paramList.Add(new SQLiteParameter("@startTime", startTime.ToString("yyyy-MM-dd")));

            strWhere += " and Date(CreatedTime) <= @endTime ";
            paramList.Add(new SQLiteParameter("@endTime", endTime.ToString("yyyy-MM-dd")));

            //类型
            if (!string.IsNullOrEmpty(TypeId)&&TypeId!="0")
            {
                // Reached only when TypeId is neither empty nor "0"; either of those values leaves
                // every type in.
                strWhere += " and OutInType = @TypeId ";
                paramList.Add(new SQLiteParameter("@TypeId", TypeId));
            }

            // The count and the page use the same strWhere and parameters, so TTLCount covers
            // every matching row while Data holds one page.
            ResultModel<List<STKOutInHMaster>> model = new ResultModel<List<STKOutInHMaster>>();
            //查询总数
            model.TTLCount = GetRecordCount(strWhere, paramList.ToArray());
            //查询数据
            model.Data = STKOutInHBLL.GetInstance().GetListByPage(strWhere, paramList.ToArray(), pageSize, pageIndex);

            //合计汇总行
            DataTable dp = JsonFile<STKOutInHMaster>.ToDataTable(model.Data);
            // Whole-filter totals are fetched only on a page after the first that reaches the end
            // of the data: pageSize 20, TTLCount 45, pageIndex 3 gives 60 >= 45 and 3 > 1, so
            // Total is loaded; pageIndex 1 leaves it null even when everything fits on one page.
            DataTable Total = null;
            if (pageSize * pageIndex >= model.TTLCount && pageIndex > 1)
            {
                Total = dal.GetSTKOutInHTotal(strWhere.ToString(), paramList.ToArray());
            }
            // SetCountRow works on the DataTable copy dp, with OutInCode as the label column and
            // OutInTTLAmt as the amount column, and receives Total even when it is null.
            Utils.SetCountRow(pageSize, pageIndex, model.TTLCount, dp, Total, "OutInCode", "OutInTTLAmt");
            if (dp.Rows.Count > 0)
            {
                for (int i = 0; i < dp.Rows.Count; i++)
                {
                    // Rows whose OutInCode holds the total or current-page-total label get Status
                    // 3, which sets them apart from real documents in the returned list.
                    if (dp.Rows[i]["OutInCode"].ToString() == "总计:" || dp.Rows[i]["OutInCode"].ToString() == "当前页总计:")
                    {
                        dp.Rows[i]["Status"] = 3;
                    }
                }
            }


            //半自动转换类
            model.Data = JsonFile<STKOutInHMaster>.DataTableToList(dp);


            // Data was rebuilt from dp, so any rows added to dp come back as STKOutInHMaster
            // entities alongside the page.
            return model;
        }

        /// <summary>
        /// Builds the same filter as GetResultMoudle, so the two must change together for totals to
        /// match the listed rows; the result is the DAL's total table, or null.
        /// </summary>
        public DataTable GetSTKOutInHToTal(string OutInCode,
            DateTime startTime,
            DateTime endTime,
            string TypeId,
            int pageSize,
            int pageIndex)
        {
            //对输入数据进行银号替换关键字
            OutInCode = Utils.ReplaceSQLiteCharacters(OutInCode);
            TypeId = Utils.ReplaceSQLiteCharacters(TypeId);

            string strWhere = string.Empty;
            List<SQLiteParameter> paramList = new List<SQLiteParameter>();

            if (!string.IsNullOrEmpty(OutInCode))
            {
                strWhere = " and ( OutInCode like @OutInCode ESCAPE '^' ) ";
                paramList.Add(new SQLiteParameter("@OutInCode", "%" + OutInCode + "%"));
            }

            //时间

            strWhere += " and Date(CreatedTime) >= @startTime ";
            paramList.Add(new SQLiteParameter("@startTime", startTime.ToString("yyyy-MM-dd")));

            strWhere += " and Date(CreatedTime) <= @endTime ";
            paramList.Add(new SQLiteParameter("@endTime", endTime.ToString("yyyy-MM-dd")));

            //类型
            if (!string.IsNullOrEmpty(TypeId)&&TypeId!="0")
            {
                strWhere += " and OutInType = @TypeId ";
                paramList.Add(new SQLiteParameter("@TypeId", TypeId));
            }
            DataTable Total = dal.GetSTKOutInHTotal(strWhere.ToString(), paramList.ToArray());
            if (Total != null)
            {
                return Total;
            }
            return null;
        }
        /// <summary>
        /// 查询当前状态
        /// </summary>
        /// <param name="OutInCode"></param>
        /// <returns></returns>
        public int CurrentStatus(string OutInCode)
        { 
            // Looks the document up by its code rather than by Id.
            return dal.CurrentStatus(OutInCode);
        
        }


        /// <summary>
        /// 修改审核状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Aprroved(STKOutInHMaster model)
        { 
            // Like Add, returns the approval command for the caller to execute.
            return dal.Aprroved(model);
        }


        #endregion  ExtensionMethod
    }
}
