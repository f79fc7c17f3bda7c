/*
 * Business-layer wrapper over AdjustPriceDetailDAL for price-adjustment detail rows. Add, Update
 * and Delete return DBSQLCommand objects without running them, so a caller can batch them into one
 * transaction. The read methods turn DAL DataSets into lists of AdjustPriceDetailMaster.
 * GetAdjustPriceDetail loads the details of one adjustment document and uses a separate DAL query
 * when TradeType is "3".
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
    /// 调价明细表
	/// </summary>
	public class AdjustPriceDetailBLL
	{
		private static AdjustPriceDetailBLL instance;
		private readonly AdjustPriceDetailDAL dal=new AdjustPriceDetailDAL();
       private readonly AdjustPriceDetailDAL idal = new AdjustPriceDetailDAL();
        private AdjustPriceDetailBLL()
        { }

        /// <summary>
        /// The constructor is private, so this lazily created shared instance is the only way in.
        /// </summary>
        public static AdjustPriceDetailBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new AdjustPriceDetailBLL();
            }
            return instance;
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public DBSQLCommand Add(AdjustPriceDetailMaster model)
        {
            // Only builds the command; nothing reaches the database until the caller executes it.
            return dal.Add(model);
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public DBSQLCommand Update(AdjustPriceDetailMaster model)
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
        public AdjustPriceDetailMaster GetModel(string Id)
        {
            // Id is passed as a string parameter of size 50 and appended to the DAL's base filter.
            SQLiteParameter[] paras = { new SQLiteParameter("@Id", System.Data.DbType.String, 50) };
            paras[0].Value = Id;
            DataSet ds = dal.GetList(" AND Id=@Id", paras);
            List<AdjustPriceDetailMaster> list = null;
            // Returns the first converted row, or null when there is no row or the DAL returns no
            // models.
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
        public List<AdjustPriceDetailMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
		{
            // The table goes straight to the DAL converter, without the null or empty-table guard
            // of the local DataTableToList.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public List<AdjustPriceDetailMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Goes through the local DataTableToList, so an empty page gives an empty list.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// A null or zero-row table gives a new empty list; otherwise the result is whatever the
        /// DAL builds.
        /// </summary>
        public List<AdjustPriceDetailMaster> DataTableToList(DataTable dt)
        {
            List<AdjustPriceDetailMaster> modelList = new List<AdjustPriceDetailMaster>();
            if (dt!=null&&dt.Rows.Count>0)
            {
                modelList=dal.DataTableToList(dt);
            }
            return modelList;
        }
        /// <summary>
        /// 得到调价单的明细表
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="TradeType"></param>
        /// <returns></returns>
        public List<AdjustPriceDetailMaster> GetAdjustPriceDetail(string Id,string TradeType)
        {
            SQLiteParameter[] paras = { new SQLiteParameter("@Id", System.Data.DbType.String, 50) };
            paras[0].Value = Id;
            // This empty DataSet is replaced by both branches.
            DataSet ds = new DataSet();
            // Case-insensitive: "3" uses GetListClosth, and any other value, including null, uses
            // GetList; both filter on AdjPId.
            if (string.Compare(TradeType, "3", true) == 0)
            {
                ds = dal.GetListClosth(" and AdjPId=@Id", paras);
            }
            else
            {
                ds = dal.GetList(" and AdjPId=@Id", paras);
            }
            return dal.DataTableToList(ds.Tables[0]);
        }
	}
}
