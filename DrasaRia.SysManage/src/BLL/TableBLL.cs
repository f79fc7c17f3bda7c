/*
 * Business layer for store areas and tables, reached through GetInstance, which creates one shared
 * instance on first use. Readers pass a WHERE fragment and an optional SQLiteParameter array to
 * TableDAL, then map the first result table through one of several DAL mappers. Some of these
 * mappers are wrapped in guards that turn a missing or empty table into an empty list. Search
 * methods build the fragment and parameters once and use them for both a count and a paged query.
 * Add and update methods reject a null model before reaching the DAL, and multi-id deletes run as
 * one ExecuteSqlTran batch.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.SysManage.BLL
{
    public class TableBLL
    {
        /// <summary>
        /// The TableDAL that every method here delegates to; each TableBLL object has its own.
        /// </summary>
        private readonly TableDAL dal = new TableDAL();
        private static TableBLL instance;

        /// <summary>
        /// 单例获数据源取实例.
        /// </summary>
        /// <returns></returns>
        public static TableBLL GetInstance()
        {
            // The object is created on the first call, and every later call returns that same
            // object.
            if (instance == null)
            {
                instance = new TableBLL();
            }
            return instance;
        }

        /// <summary>
        /// 获得区域列表
        /// </summary>
        public List<StoreArea> GetListByPage(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter);
            // Goes through this class's DataTableToList, so a null or empty table gives an empty
            // list.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得区域列表
        /// </summary>
        public List<StoreArea> GetAreaList()
        {
            DataSet ds = dal.GetAreaList();
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 数据转化
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<StoreArea> DataTableToList(DataTable dt)
        {
            List<StoreArea> storeAreas = new List<StoreArea>();
            if (dt != null && dt.Rows.Count > 0)
            {
                storeAreas = dal.DataTableToList(dt);
            }
            return storeAreas;
        }

        /// <summary>
        /// 获取可用的桌位列表
        /// </summary>
        /// <returns></returns>
        public List<StoreTable> GetAllList()
        {
            // Keeps rows that are neither deleted nor disabled and sorts them by lineNo; the
            // fragment carries its own ORDER BY, and the a. prefix names a table alias in the
            // DAL's query.
            string strWhere = " AND a.IsDelete='0' AND isDisable='0' ORDER BY lineNo ASC  ";
            return GetModelList(strWhere, null);
        }

        /// <summary>
        /// 不管是否可用 ，全部返回
        /// </summary>
        /// <returns></returns>
        public List<TableItem> GetAllTableItemList()
        {
          // Filters only on IsDelete, so disabled tables are included, unlike GetAllList.
          string strWhere = " AND IsDelete='0'  ";
          return GetTableItemList(strWhere,null);
        }

        /// <summary>
        /// 获取可用的区域清单
        /// </summary>
        /// <returns></returns>
        public List<StoreArea> GetAllAreaList()
        {
            // A null condition and null parameters leave the area query unfiltered at this layer.
            return GetListByPage(null, null);
        }

        /// <summary>
        /// 获取桌位列表
        /// </summary>
        public List<StoreTable> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // Maps with DataTableToListTable directly, without the empty-table guard used by this
            // class's wrapper methods.
            DataSet ds = dal.GetList(strWhere,parameter);

            return dal.DataTableToListTable(ds.Tables[0]);
        }

        /// <summary>
        /// 不管是否可用 ，全部返回
        /// </summary>
        public List<TableItem> GetTableItemList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetTableItemList(strWhere, parameter);

            return dal.DataTableItemToListTable(ds.Tables[0]);
        }

        /// <summary>
        /// 修改桌位状态
        /// </summary>
        public bool ChangeTableStatus(string id, int status)
        {
            // Writes the status directly through the DAL and returns its bool, unlike the Add and
            // Update methods, which wrap results in ResultModel.
            return dal.ChangeTableStatus(id, status);
        }

        /// <summary>
        /// 增加区域
        /// </summary>
        public ResultModel<string> AddArea(StoreArea model)
        {
            ResultModel<string> rstMdl = new ResultModel<string>();
            // A null model returns early with ErrorMessage set and IsSuccess left as the
            // ResultModel constructor sets it; the DAL is not called.
            if (model == null)
            {
                rstMdl.ErrorMessage = "数据不允许为空";
                return rstMdl;
            }

            bool result = dal.AddArea(model);
            rstMdl.IsSuccess = result;

            return rstMdl;
        }

        /// <summary>
        /// 是否存在该记录 根据名称
        /// </summary>
        public bool IsExistName(string id, string name , string type)
        {
            return dal.IsExistName(id, name, type);
        }

        /// <summary>
        /// 增加桌位
        /// </summary>
        public ResultModel<string> AddTable(StoreTable model)
        {
            ResultModel<string> rstMdl = new ResultModel<string>();
            if (model == null)
            {
                rstMdl.ErrorMessage = "数据不允许为空";
                return rstMdl;
            }

            // Duplicate names are not checked here; IsExistTableName is the separate check for
            // that.
            bool result = dal.AddTable(model);

            rstMdl.IsSuccess = result;

            return rstMdl;
        }

        /// <summary>
        /// 是否存在该记录 根据名称
        /// </summary>
        public bool IsExistTableName(string id, string name,string type,string areaid)
        {
            return dal.IsExistTableName(id, name,type,areaid);
        }

        /// <summary>
        /// 该区域下是否有对应桌位
        /// </summary>
        public bool IsAreaExistTable(string id)
        {
            return dal.IsAreaExistTable(id);
        }

        /// <summary>
        /// 根据名称或编号 查询桌位列表
        /// </summary>
        /// <param name="nameOrCode">名称 或编号</param>
        /// <returns>List《StoreTable》</returns>
        public ResultModel<List<StoreTable>> GetResultMoudle(string nameOrCode,string areaId,string isDisable, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> whereParameter = new List<SQLiteParameter>();
            // The search text is cleaned before the emptiness check.
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // One @nameOrCode parameter serves both LIKE tests, so a single value can match
                // either the code or the name; '%' on both sides gives a contains match, and
                // ESCAPE '^' lets '^' mark a following % or _ as literal.
                strWhere += " and (tableCode like  @nameOrCode ESCAPE '^'  or tableName like @nameOrCode ESCAPE '^' )";
                whereParameter.Add(new SQLiteParameter("@nameOrCode", "%" + nameOrCode + "%"));
            }

            // An areaId of "0" means all areas and adds no filter.
            if (!string.IsNullOrEmpty(areaId) && areaId != "0")
            {
                strWhere += " and a.areaId=@areaId";
                whereParameter.Add(new SQLiteParameter("@areaId", areaId));
            }

            // An isDisable of "2" means any state, and other values filter exactly. E.g.
            // nameOrCode 'A1', areaId '0' and isDisable '1' give the code/name clause plus ' and
            // a.isDisable=@isDisable', with @nameOrCode = '%A1%'.
            if (!string.IsNullOrEmpty(isDisable) && isDisable != "2")
            {
                strWhere += " and a.isDisable=@isDisable";
                whereParameter.Add(new SQLiteParameter("@isDisable", isDisable));
            }

            // Count and page share the same condition and parameter values, so TTLCount covers all
            // matching tables while Data holds one page.
            return new ResultModel<List<StoreTable>>()
            {
                TTLCount = GetTableRecordCount(strWhere, whereParameter.ToArray()),
                Data = GetInstance().GetTableListByPage(strWhere, whereParameter.ToArray(), pageSize, pageIndex)
            };
        }

        /// <summary>
        /// 查询区域列表 根据名称或编号
        /// </summary>
        /// <param name="nameOrCode">名称 或编号</param>
        /// <returns>List《StoreArea》</returns>
        public ResultModel<List<StoreArea>> GetResultMoudleArea(string nameOrCode,string areaId, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> whereParameter = new List<SQLiteParameter>();
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // Assigned rather than appended, since this is the only clause built here; the one
                // parameter serves both the code and the name LIKE tests.
                strWhere = " and (areaCode like  @nameOrCode ESCAPE '^'  or areaName like @nameOrCode ESCAPE '^' )";
                whereParameter.Add(new SQLiteParameter("@nameOrCode", "%" + nameOrCode + "%"));
            }

            return new ResultModel<List<StoreArea>>()
            {
                TTLCount = GetAreaRecordCount(strWhere, whereParameter.ToArray()),
                Data = GetInstance().GetAreaListByPage(strWhere, whereParameter.ToArray(), pageSize, pageIndex)
            };
        }

        /// <summary>
        /// 查询桌位条数 根据名称或编号
        /// </summary>
        public int GetTableRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetTableRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 查询区域条数 根据名称或编号
        /// </summary>
        public int GetAreaRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetAreaRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 分页查询桌位列表
        /// </summary>
        public List<StoreTable> GetTableListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetTableListByPage(strWhere, parameter, pageSize, pageIndex);
            // Uses the second mapper variant through DataTableTwoToList, which returns an empty
            // list for a null or empty table.
            return DataTableTwoToList(ds.Tables[0]);
        }

        /// <summary>
        /// 分页查询区域列表
        /// </summary>
        public List<StoreArea> GetAreaListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetAreaListByPage(strWhere, parameter, pageSize, pageIndex);
            // Uses DataTableThreeToList, the area mapper paired with the paged area query, with
            // the same empty-list guard.
            return DataTableThreeToList(ds.Tables[0]);
        }

        /// <summary>
        /// 数据转为list
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<StoreTable> DataTableTwoToList(DataTable dt)
        {
            List<StoreTable> storeTables = new List<StoreTable>();
            if (dt != null && dt.Rows.Count > 0)
            {
                storeTables = dal.DataTableTwoToList(dt);
            }
            return storeTables;
        }

        /// <summary>
        /// 数据转为list
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<StoreArea> DataTableThreeToList(DataTable dt)
        {
            List<StoreArea> storeAreas = new List<StoreArea>();
            if (dt != null && dt.Rows.Count > 0)
            {
                storeAreas = dal.DataTableThreeToList(dt);
            }
            return storeAreas;
        }

        /// <summary>
        /// 删除一条数据
        /// data 主键</param>
        public ResultModel<string> DeleteByTableId(string strIds)
        {
            ResultModel<string> rstMdl = new ResultModel<string>();
            rstMdl.IsSuccess = false;

            // Null or empty input returns before any command is built, with IsSuccess already
            // false and ErrorMessage set.
            if (string.IsNullOrEmpty(strIds))
            {
                rstMdl.ErrorMessage = "参数为空.";
                return rstMdl;
            }
            List<DBSQLCommand> dbcList = new List<DBSQLCommand>();
            // Empty entries from the split are skipped: '5,,9' queues deletes for 5 and 9 in one
            // ExecuteSqlTran call, while ',' queues none and passes an empty list.
            foreach (string id in strIds.Split(','))
            {
                if (!string.IsNullOrEmpty(id))
                {
                    dbcList.Add(dal.DeleteCommand(id));
                }
            }

            rstMdl.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dbcList);

            return rstMdl;
        }

        /// <summary>
        /// 删除一条数据
        /// data 主键</param>
        public ResultModel<string> DeleteByAreaId(string strIds)
        {
            ResultModel<string> rstMdl = new ResultModel<string>();
            rstMdl.IsSuccess = false;

            if (string.IsNullOrEmpty(strIds))
            {
                rstMdl.ErrorMessage = "参数为空.";
                return rstMdl;
            }
            List<DBSQLCommand> dbcList = new List<DBSQLCommand>();
            // Same id handling as DeleteByTableId, but each id gets DeleteAreaCommand; checking
            // whether an area still has tables is left to IsAreaExistTable, which is not called
            // here.
            foreach (string id in strIds.Split(','))
            {
                if (!string.IsNullOrEmpty(id))
                {
                    dbcList.Add(dal.DeleteAreaCommand(id));
                }
            }

            rstMdl.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dbcList);

            return rstMdl;
        }

        /// <summary>
        /// 修改桌位
        /// </summary>
        public ResultModel<string> UpdateTable(StoreTable model)
        {
            ResultModel<string> rstMdl = new ResultModel<string>();
            if (model == null)
            {
                rstMdl.ErrorMessage = "数据不允许为空";
                return rstMdl;
            }

            // The DAL's bool becomes IsSuccess; no other field of the result is filled on success.
            bool result = dal.UpdateTable(model);

            rstMdl.IsSuccess = result;

            return rstMdl;
        }

        /// <summary>
        /// 修改区域
        /// </summary>
        public ResultModel<string> UpdateArea(StoreArea model)
        {
            ResultModel<string> rstMdl = new ResultModel<string>();
            if (model == null)
            {
                rstMdl.ErrorMessage = "数据不允许为空";
                return rstMdl;
            }

            // Same pattern as UpdateTable: null is rejected above, and otherwise only IsSuccess is
            // set.
            bool result = dal.UpdateArea(model);

            rstMdl.IsSuccess = result;

            return rstMdl;
        }

        /// <summary>
        /// 批量增加桌位
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand BatchAddTable(StoreTable model)
        {
            // Returns the insert command without executing it; nothing is written until a caller
            // runs the command.
            return dal.BatchAddTable(model);
        }
    }
}
