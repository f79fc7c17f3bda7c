/*
 * Serves stocktake header records (STKTakeMaster) through STKTakeDAL, using the same lazily
 * created shared instance and pass-through pattern as the in/out header class. Write methods and
 * Aprroved return DBSQLCommand objects for a caller to batch. Reads take an "and"-prefixed where
 * fragment with SQLiteParameter values. GetResultMoudle turns a stocktake number, a date range and
 * a status into that filter and returns the total count with one page of rows.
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
    public class STKTakeBLL
    {
        /// <summary>
        /// Filled on the first GetInstance call; the public constructor still allows separate
        /// instances, as STKTakeCommBLL creates.
        /// </summary>
        private static STKTakeBLL instance;
        private readonly STKTakeDAL dal = new STKTakeDAL();

        public STKTakeBLL()
        { }

        public static STKTakeBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new STKTakeBLL();
            }
            return instance;
        }




        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(STKTakeMaster model)
        {
            // Returns the insert command without executing it; STKTakeCommBLL.SaveSTKTake adds it
            // to its transaction list.
            return dal.Add(model);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(STKTakeMaster model)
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
        public STKTakeMaster GetModel(string Id)
        {
            SQLiteParameter[] parameter = {
					new SQLiteParameter("@Id", DbType.String,50)         
              };
            parameter[0].Value = Id;


            // Matches a single Id through an " AND Id=@Id" fragment bound to a size-50 string
            // parameter.
            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<STKTakeMaster> modelList = null;

            // Null comes back for a null DataSet, a rowless first table or an empty mapped list;
            // otherwise the first mapped row.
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
        public List<STKTakeMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // No empty-table guard here, unlike GetListByPage, which goes through DataTableToList.
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public List<STKTakeMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }


        public List<STKTakeMaster> DataTableToList(DataTable dt)
        {
            // An empty list stands for a null or rowless table, so paging callers can iterate
            // without a null check.
            List<STKTakeMaster> modelList = new List<STKTakeMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }


        #endregion  BasicMethod
        #region  ExtensionMethod


        public ResultModel<List<STKTakeMaster>> GetResultMoudle(string STKNo,
            DateTime startTime,
            DateTime endTime,
            string status,
            int pageSize,
            int pageIndex)
        {
            //对输入数据进行银号替换关键字
            STKNo = Utils.ReplaceSQLiteCharacters(STKNo);
            status = Utils.ReplaceSQLiteCharacters(status);

            string strWhere = string.Empty;
            List<SQLiteParameter> paramList = new List<SQLiteParameter>();

            if (!string.IsNullOrEmpty(STKNo))
            {
                // Substring search on STKNo: % on both sides, and '^' declared as the LIKE escape
                // character.
                strWhere = " and ( STKNo like @STKNo ESCAPE '^' ) ";
                paramList.Add(new SQLiteParameter("@STKNo", "%" + STKNo + "%"));
            }

            //时间

            strWhere += " and Date(CreatedTime) >= @startTime ";
            // Both dates are compared on the day only, so the range includes all of the start day
            // and all of the end day.
            paramList.Add(new SQLiteParameter("@startTime", startTime.ToString("yyyy-MM-dd")));

            strWhere += " and Date(CreatedTime) <= @endTime ";
            paramList.Add(new SQLiteParameter("@endTime", endTime.ToString("yyyy-MM-dd")));

            //状态
            if (!string.IsNullOrEmpty(status)&&status!="-1")
            {
                // Applied only when status is non-empty and not "-1"; "-1" leaves every status in.
                strWhere += " and STKStatus = @status ";
                paramList.Add(new SQLiteParameter("@status", status));
            }

            // TTLCount counts all matches while Data holds only the requested page; unlike the
            // in/out header version, no summary rows are built here.
            return new ResultModel<List<STKTakeMaster>>()
            {
                TTLCount = GetRecordCount(strWhere, paramList.ToArray()),
                Data = STKTakeBLL.GetInstance().GetListByPage(strWhere, paramList.ToArray(), pageSize, pageIndex)
            };

        }

        /// <summary>
        /// 查询当前状态
        /// </summary>
        /// <param name="STKNo"></param>
        /// <returns></returns>
        public int CurrentStatus(string STKNo)
        {
            // Looks the stocktake up by its number rather than by Id.
            return dal.CurrentStatus(STKNo);

        }


        /// <summary>
        /// 修改审核状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Aprroved(STKTakeMaster model)
        {
            // Returns the approval command; STKTakeCommBLL.SaveAprroved puts it first in its
            // transaction list.
            return dal.Aprroved(model);
        }


        //获取审核状态
        public string GetStatus()
        { 
            return dal.GetStatus();
        }


        #endregion  ExtensionMethod
    }
}
