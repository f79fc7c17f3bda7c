/*
 * Business layer for store printers, reached through the shared instance returned by getInstance.
 * Single-row add and update forward to StorePrinterDAL and wrap its bool in a ResultModel.
 * Multi-id deletes build one DAL command per id and run them together in ExecuteSqlTran. Searches
 * assemble a WHERE fragment plus a SQLiteParameter list, which GetResultMoudle feeds to both a
 * count query and a paged query; the list readers map the first result table to StorePrinter
 * objects.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.TLog;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.SysManage.BLL
{
    public class StorePrinterBLL
    {
        private static StorePrinterBLL instance;

        private readonly StorePrinterDAL dal = new StorePrinterDAL();

        private StorePrinterBLL()
        {
        }

        /// <summary>
        /// 单例获数据源取实例.
        /// </summary>
        /// <returns></returns>
        public static StorePrinterBLL getInstance()
        {
            if (instance == null)
            {
                instance = new StorePrinterBLL();
            }

            return instance;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// data model 对象信息
        public ResultModel<string> Add(StorePrinter model)
        {
            // Only IsSuccess is filled; ErrorMessage and Data are left as the ResultModel
            // constructor sets them.
            ResultModel<string> rstMdl = new ResultModel<string>();
            bool result = dal.Add(model);
            rstMdl.IsSuccess = result;

            return rstMdl;
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        /// data model 对象信息
        public ResultModel<string> Update(StorePrinter model)
        {
            ResultModel<string> rstMdl = new ResultModel<string>();
            bool result = dal.Update(model);
            rstMdl.IsSuccess = result;

            return rstMdl;
        }

        /// <summary>
        /// 根据名称或编号 或打印类型 查询门店打印机列表
        /// </summary>
        /// <param name="nameOrCode">名称 或编号</param>
        /// <param name="pintType">打印类型</param>
        /// <returns>List《StorePrinter》</returns>
        public ResultModel<List<StorePrinter>> GetResultMoudle(string nameOrCode, string pintType, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> whereParameter = new List<SQLiteParameter>();
            // The search text is cleaned before the emptiness check, so the check sees the cleaned
            // value.
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // The value is wrapped in % on both sides for a contains match, and ESCAPE '^'
                // makes a '^' in the value mark the next % or _ as a literal character; e.g. 'K1'
                // becomes the pattern '%K1%'.
                strWhere += " and (printerName like @printerName ESCAPE '^' )";
                whereParameter.Add(new SQLiteParameter("@printerName", "%" + nameOrCode + "%"));              
            }

            if (!string.IsNullOrEmpty(pintType))
            {
                strWhere += "and PrinterType=@pintType";
                whereParameter.Add(new SQLiteParameter("@pintType", pintType));
            }

            // The count and the page use the same WHERE text and parameter values, so TTLCount is
            // the total of matching rows across all pages while Data holds only the requested
            // page.
            return new ResultModel<List<StorePrinter>>()
            {
                TTLCount = GetRecordCount(strWhere, whereParameter.ToArray()),
                Data = getInstance().GetListByPage(strWhere, whereParameter.ToArray(), pageSize, pageIndex)
            };
        }

        /// <summary>
        /// 获取总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获得数据列表（比DataSet效率高，推荐使用）
        /// </summary>
        public List<StorePrinter> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得数据列表（用于Kitchen厨打打印机 ） 
        /// </summary>
        public List<StorePrinter> GetKStorePrinterList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetKStorePrinterList(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 数据转化
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<StorePrinter> DataTableToList(DataTable dt)
        {
            List<StorePrinter> storePrinters = new List<StorePrinter>();
            // A null table, or one with no rows, gives an empty list rather than null, so callers
            // can iterate the result directly.
            if (dt != null && dt.Rows.Count > 0)
            {
                storePrinters = dal.DataTableToList(dt);
            }
            return storePrinters;
        }

        /// <summary>
        /// 删除一条数据
        /// data 主键</param>
        public ResultModel<string> DeleteByMultiId(string strIds)
        {
            ResultModel<string> rstMdl = new ResultModel<string>();
            rstMdl.IsSuccess = false;

            // A null or empty id string stops before any SQL is built and reports the message in
            // ErrorMessage.
            if (string.IsNullOrEmpty(strIds))
            {
                rstMdl.ErrorMessage = "参数为空.";
                return rstMdl;
            }
            List<DBSQLCommand> dbcList = new List<DBSQLCommand>();
            // Ids are comma separated and empty entries are skipped: '3,,7,' queues deletes for 3
            // and 7 only, run together in one ExecuteSqlTran call, while ',' queues none and
            // passes an empty list.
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
        /// 是否存在该记录 根据名称
        /// </summary>
        public bool IsExistName(string id, string name)
        {
            return dal.IsExistName(id,name);
        }

        /// <summary>
        /// 是否存在该记录 根据名称
        /// </summary>
        public bool IsExistPrinterDI(string id, string name, string type)
        {
            return dal.IsExistPrinterDI(id, name,type);
        }
        /// <summary>
        /// 获取对应的打印机
        /// </summary>
        /// <param name="Itemid"></param>
        /// <returns></returns>
        public List<StorePrinter> GetStorePrintersList(string Itemid)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> whereParameter = new List<SQLiteParameter>();
            List<string> paramNames = new List<string>();
            // Itemid must not be null, because Trim is called on it directly. Each entry becomes
            // its own numbered parameter with surrounding spaces and single quotes removed: "'a',
            // 'b'" gives @id0 = a, @id1 = b and the condition ' and Id in (@id0,@id1)'.
            foreach (string id in Itemid.Trim().Split(','))
            {
                string paramName = "@id" + paramNames.Count;
                paramNames.Add(paramName);
                whereParameter.Add(new SQLiteParameter(paramName, id.Trim().Trim('\'')));
            }
            strWhere = " and Id in (" + string.Join(",", paramNames) + ")";
            DataSet ds = dal.GetListByPages(strWhere, whereParameter.ToArray());

            // Unlike GetModelList, this returns null instead of an empty list when nothing
            // matches, so callers must test for null.
            if (null != ds && ds.Tables.Count > 0)
            {
                List<StorePrinter> storePrinters = dal.DataTableToList(ds.Tables[0]);
                if (null != storePrinters && storePrinters.Count > 0)
                {
                    return storePrinters;
                }
                return null;
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 获取对应的打印机
        /// </summary>
        public List<StorePrinter> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // The DAL's mapping is returned directly, without the empty-table guard that this
            // class's DataTableToList applies.
            DataSet ds = dal.GetListByPages(strWhere,parameter);
            
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取对应的打印机 --- 急用👍
        /// </summary>
        public List<StorePrinter> GetModelListByAll()
        {
            // An empty condition and null parameters ask GetModelList for every printer row the
            // DAL query returns.
            return this.GetModelList(string.Empty , null);
        }
    }
}
