/*
 * Business-layer access to promotion store rows, forwarding to one PromStoreDAL behind a lazily
 * created shared instance. Add, Update and Delete return the DBSQLCommand built by the DAL;
 * PromotionBLL adds such commands to a transaction list. Lookups bind one @Id SQLite parameter,
 * read the first table of the returned DataSet and map rows to PromStoreMaster objects.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using DrasaRia.TData;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 促销门店信息
    /// </summary>
    public class PromStoreBLL
    {
        /// <summary>
        /// Created on the first GetInstance call and returned to every later caller.
        /// </summary>
        private static PromStoreBLL instance;
        /// <summary>
        /// Shared by all callers through the singleton.
        /// </summary>
        private readonly PromStoreDAL dal = new PromStoreDAL();
        /// <summary>
        /// Private, so GetInstance is the only way to obtain an instance.
        /// </summary>
        private PromStoreBLL()
        {
        }

        public static PromStoreBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PromStoreBLL();
            }
            return instance;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(PromStoreMaster model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(PromStoreMaster model)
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
        public PromStoreMaster GetModel(string Id)
        {
            // Id is passed as the @Id parameter (string, size 50) instead of being written into
            // the filter text.
            SQLiteParameter[] para ={
                             new SQLiteParameter("@Id", DbType.String,50)
            };
            para[0].Value = Id;
            DataSet ds = dal.GetList(" AND Id=@Id", para);

            // Returns null when the DataSet or its first table is null, or when no row matches. If
            // more rows match, the first mapped one wins.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                List<PromStoreMaster> list = dal.DataTableToList(ds.Tables[0]);
                if (list != null && list.Count > 0)
                {
                    return list[0];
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
        /// 修改获取所有数量
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 返回实体
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<PromStoreMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // No row-count check here, so the result is whatever the DAL mapper returns for an
            // empty table.
            return dal.DataTableToList(ds.Tables[0]);
        }

        #region 分页

        public System.Collections.Generic.List<PromStoreMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Goes through the local DataTableToList, so an empty page yields an empty list.
            return DataTableToList(ds.Tables[0]);
        }

        #region ==扩展==


        /// <summary>
        /// Gives a fresh empty list for a null or zero-row table, and delegates to the DAL mapper
        /// otherwise.
        /// </summary>
        public System.Collections.Generic.List<PromStoreMaster> DataTableToList(DataTable dt)
        {
            System.Collections.Generic.List<PromStoreMaster> ModelList = new System.Collections.Generic.List<PromStoreMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                return dal.DataTableToList(dt);
            }
            return ModelList;
        }
        #endregion

        #endregion



    }
}
