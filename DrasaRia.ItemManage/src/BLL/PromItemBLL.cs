/*
 * Business-layer access to promotion item rows, built on one PromItemDAL. Lookups bind a single
 * @Id SQLite parameter into a filter fragment, take the first table of the returned DataSet and
 * map its rows to PromItemMaster objects. Add, Update, Delete and DeleteProm return the
 * DBSQLCommand produced by the DAL. PromotionBLL.SavePromotion collects such commands into one
 * list and passes it to ExecuteSqlTran. Callers reach the class only through the shared instance
 * from GetInstance.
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
using DrasaRia.API;
namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 合同商品档
    /// </summary>
    public class PromItemBLL
    {
        /// <summary>
        /// Created on the first GetInstance call and reused by every later call.
        /// </summary>
        private static PromItemBLL instance;
        /// <summary>
        /// Because the class is a singleton, all callers share this one DAL object.
        /// </summary>
        private readonly PromItemDAL dal = new PromItemDAL();
        /// <summary>
        /// Private, so instances can only come from GetInstance.
        /// </summary>
        private PromItemBLL()
        {
        }

        public static PromItemBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PromItemBLL();
            }
            return instance;
        }




        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(PromItemMaster model)
        {
           return dal.Add(model);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(PromItemMaster model)
        {
          return  dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string PromCode)
        {

            return dal.Delete(PromCode);
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand DeleteProm(string PromCode)
        {

            return dal.DeleteProm(PromCode);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public PromItemMaster GetModel(string Id, string StoreId, string PromId, string PromCode, string ItemType, string ItemId, string ItemCode, decimal ItemValue, int IsUpload, DateTime CreatedTime, string CreatedBy, DateTime LastUpdateTime, string LastUpdateBy)
        {
            // The Id is bound through the @Id parameter (string, size 50) instead of being
            // concatenated into the filter text.
            SQLiteParameter[] para ={
                             new SQLiteParameter("@Id", DbType.String,50)
            };
            para[0].Value = Id;
            DataSet ds = dal.GetList(" AND Id=@Id", para);
           
            // Null comes back in two cases: the DataSet or its first table is null, or the table
            // has no rows. The same happens when mapping yields no entities.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                System.Collections.Generic.List<PromItemMaster> list = dal.DataTableToList(ds.Tables[0]);
                if (list != null && list.Count > 0)
                {
                    // If several rows share the Id, only the first mapped row is returned.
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
        /// 可组合促销商品
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public List<PromItemMaster> PromItem(string Id, string strType, params int[] qtynumber)
        {
            // The Id argument is bound to @Id and matched against PM.PromCode, so it carries a
            // promotion code rather than a row Id.
            SQLiteParameter[] para ={
                             new SQLiteParameter("@Id", DbType.String,50)
            };
            para[0].Value = Id;

            // strType is handed to GetListS as it is; any effect it has is decided in the DAL.
            DataSet ds = dal.GetListS(" and PM.PromCode=@Id", strType, para);

            // qtynumber goes to the DAL overload of DataTableToList. Unlike GetModel, there is no
            // null or row-count check before Tables[0] is read.
            return dal.DataTableToList(ds.Tables[0], qtynumber);
        }

         
      
             
        /// <summary>
        /// 返回实体
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<PromItemMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }


        public System.Collections.Generic.List<PromItemMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Maps through this class's DataTableToList, so a null or empty page becomes an empty
            // list.
            return DataTableToList(ds.Tables[0]);
        }

        #region ==扩展==


       

        /// <summary>
        /// Returns a new empty list when dt is null or has zero rows, and calls the DAL mapper only
        /// otherwise. For example, a page query that matches nothing gives Count 0 rather than
        /// null.
        /// </summary>
        public System.Collections.Generic.List<PromItemMaster> DataTableToList(DataTable dt)
        {
            System.Collections.Generic.List<PromItemMaster> ModelList = new System.Collections.Generic.List<PromItemMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                return dal.DataTableToList(dt);
            }
            return ModelList;
        }

        public DataTable GetPromItemByMeasureBarList(string storeId)
        {
            // Both measure lists call the same DAL method: true here, false in the tag variant.
            // Each returns only the first table.
            return dal.GetPromItemByMeasureFlag(storeId, true).Tables[0];
        }
        public DataTable GetPromItemByMeasureTagList(string storeId)
        {
            return dal.GetPromItemByMeasureFlag(storeId, false).Tables[0];
        }

        public System.Collections.Generic.List<PromItemMaster> GetPromItemDetail(string Id, string TradeType)
        {
            SQLiteParameter[] para ={
                             new SQLiteParameter("@Id", DbType.String,50)
            };
            para[0].Value = Id;
            DataSet ds = new DataSet();
                ds = dal.GetPromHitemList(" and PromId=@Id", para);
            return dal.DataTableToList(ds.Tables[0]);
        }

       

        #endregion
        



    }
}
