/*
 * Passes stock detail records (STKDetailMaster) between callers and STKDetailDAL: writes come back
 * as DBSQLCommand objects, reads as DataSets or mapped lists. GetModel and GetSTKDetailItem build
 * their own one-parameter where fragments, while the other read methods hand the caller's fragment
 * and parameters straight through.
 */
using DrasaRia.StockManage.Entity;
using DrasaRia.StockManage.DAL;
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using DrasaRia.TData;

namespace DrasaRia.StockManage.BLL
{
    public class STKDetailBLL
    {
        /// <summary>
        /// Set on the first GetInstance call; the public constructor lets other instances exist
        /// alongside it.
        /// </summary>
        private static STKDetailBLL instance = null;

        private readonly STKDetailDAL dal = new STKDetailDAL();
		
		public STKDetailBLL() { }

        public static STKDetailBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new STKDetailBLL();
            }
            return instance;
        }

        #region 公共方法

		#region Add
		public DBSQLCommand Add(STKDetailMaster model)
		{
			return dal.Add(model);
		}
		#endregion
		
		#region Update
		public DBSQLCommand Update(STKDetailMaster model)
		{			 
			return dal.Update(model);
		}
		#endregion
		#region 删除一条记录
		/// <summary>
		/// Deletes by STKCode, whereas Delete below takes a record Id.
		/// </summary>
		public DBSQLCommand DeleteOne(string STKCode)
		{
			return dal.DeleteOne(STKCode);
		}
		#endregion
		#region Delete
		public DBSQLCommand Delete(string Id)
		{			
			return dal.Delete(Id);
		}
		#endregion
		#region GetModel
		/// <summary>
		/// Returns null when no row matches the Id, otherwise the first mapped row.
		/// </summary>
		public STKDetailMaster GetModel(string Id)
		{
			SQLiteParameter[] STKOutIns = { new SQLiteParameter("@Id",DbType.String,50)};
			STKOutIns[0].Value = Id;
			DataSet ds=dal.GetList(" AND Id=@Id",STKOutIns);
            List<STKDetailMaster> STKOutInList = null;
			if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
			{
				STKOutInList=dal.DataTableToList(ds.Tables[0]);
                if (STKOutInList != null && STKOutInList.Count > 0)
				{
					 return STKOutInList[0];
				}
				return null;
			}
			return null;
		}
		#endregion
		
		#region GetList
		public DataSet GetList(string strWhere,SQLiteParameter[] parameter)
		{
			return dal.GetList(strWhere, parameter);
		}
		#endregion
		
		#region GetRecordCount
		public int GetRecordCount(string strWhere,SQLiteParameter[] parameter)
		{
			return dal.GetRecordCount(strWhere, parameter);
		}
		#endregion
		
		#region GetModelList
		/// <summary>
		/// No empty-table check here, unlike DataTableToList below, which returns an empty list for
		/// a null or empty table.
		/// </summary>
		public List<STKDetailMaster> GetModelList(string strWhere,SQLiteParameter[] parameter)
		{
			DataSet ds = dal.GetList(strWhere,parameter);
			return dal.DataTableToList(ds.Tables[0]);
		}
		#endregion
		
		#region GetListByPage
		/// <summary>
		///  分页条件查询
		/// </summary>
		
		/// <returns></returns>
		public List<STKDetailMaster> GetListByPage(string strWhere,SQLiteParameter[] parameter,int pageSize,int pageIndex)
		{
			DataSet ds = dal.GetListByPage(strWhere,parameter,pageSize,pageIndex);
			return DataTableToList(ds.Tables[0]);
		}
		#endregion

		#region DataTableToList
		public List<STKDetailMaster> DataTableToList(DataTable dt)
		{
			List<STKDetailMaster> modelList = new List<STKDetailMaster>();
			if (dt != null && dt.Rows.Count > 0)
			{
				modelList = dal.DataTableToList(dt);
			}
			return modelList;
		}
		#endregion

        /// <summary>
        /// Fetches the detail rows for one STKId through the DAL's own item query. It then passes
        /// qtynumber to the DAL overload of DataTableToList, which decides how it is used; as a
        /// params array it may be empty.
        /// </summary>
        public List<STKDetailMaster> GetSTKDetailItem(string STKId,params int[] qtynumber)
        {
            SQLiteParameter[] STKOutIns = { new SQLiteParameter("@STKId", DbType.String, 50) };
            STKOutIns[0].Value = STKId;
            DataSet ds = dal.GetSTKDetailItem(" and STKId=@STKId", STKOutIns);
            return dal.DataTableToList(ds.Tables[0], qtynumber);
        }
        #endregion
    }
}
