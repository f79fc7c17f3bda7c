/*
 * Business-layer wrapper over AdjustPriceStoreDAL for the store rows of price-adjustment
 * documents. Add, Update and Delete only build DBSQLCommand objects for the caller to execute,
 * usually together with other commands in a transaction. The read methods query through the DAL
 * and convert DataTables to AdjustPriceStoreMaster lists. GetModel fetches a single row by Id.
 */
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
    /// 调价门店表
	/// </summary>
	public class AdjustPriceStoreBLL
	{
		private static AdjustPriceStoreBLL instance;
		private readonly AdjustPriceStoreDAL dal=new AdjustPriceStoreDAL();
        private AdjustPriceStoreBLL()
        { }

        /// <summary>
        /// The lazily created shared instance; the private constructor makes this the only access
        /// path.
        /// </summary>
        public static AdjustPriceStoreBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new AdjustPriceStoreBLL();
            }
            return instance;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public DBSQLCommand Add(AdjustPriceStoreMaster model)
        {
            // Returns the command unexecuted; the caller decides when it runs and in which
            // transaction.
            return dal.Add(model);
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public DBSQLCommand Update(AdjustPriceStoreMaster model)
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
        public AdjustPriceStoreMaster GetModel(string Id)
        {
            // Id is bound as a string parameter of size 50 and filtered through the DAL's base
            // query.
            SQLiteParameter[] paras = { new SQLiteParameter("@Id", System.Data.DbType.String, 50) };
            paras[0].Value = Id;
            DataSet ds = dal.GetList(" AND Id=@Id", paras);
            List<AdjustPriceStoreMaster> list = null;
            // Gives the first converted row, or null for an empty result or an empty model list.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                list= dal.DataTableToList(ds.Tables[0]);
                if (list!=null&&list.Count>0)
                {
                    return list[0];
                }
                return null;
            }

            return null;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
		{
            return dal.GetList(strWhere, parameter);
		}

		/// <summary>
		/// 返回总条数
		/// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
        public List<AdjustPriceStoreMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
		{
            DataSet ds = dal.GetList(strWhere, parameter);
            // Converts with the DAL directly, without the empty-table guard that GetListByPage
            // gets through the local DataTableToList.
            return dal.DataTableToList(ds.Tables[0]);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public List<AdjustPriceStoreMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// A null or empty table yields a new empty list; any other table yields the DAL's
        /// conversion.
        /// </summary>
        public List<AdjustPriceStoreMaster> DataTableToList(DataTable dt)
        {
            List<AdjustPriceStoreMaster> modelList = new List<AdjustPriceStoreMaster>();
            if (dt!=null&&dt.Rows.Count>0)
            {
                modelList=dal.DataTableToList(dt);
            }
            return modelList;
        }
	}
}
