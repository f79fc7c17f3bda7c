/*
 * Business layer over ItemformulaDAL for formula rows that link a parent item to its raw
 * materials. Add, Update and Delete return DBSQLCommand objects without running them, so callers
 * can batch them into one ExecuteSqlTran call. Save does exactly this for a list of new rows.
 * Queries forward condition fragments to the DAL and map each DataRow through DataRowToModel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.ItemManage.BLL
{
    public class ItemformulaBLL
    {
        private static ItemformulaBLL instance;
        private readonly ItemformulaDAL dal = new ItemformulaDAL();

        /// <summary>
        /// The constructor is private, so code outside the class obtains the object through
        /// getInstance.
        /// </summary>
        private ItemformulaBLL()
        {
        }

        /// <summary>
        /// Creates the instance on the first call and returns that object afterward. Note the
        /// lower-case name, unlike the GetInstance of the other BLL classes.
        /// </summary>
        public static ItemformulaBLL getInstance()
        {
            if (instance == null)
            {
                instance = new ItemformulaBLL();
            }

            return instance;
        }

        /// <summary>
        /// 添加原材料记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(ItemformulaMaster model)
        {
            // Returns the insert command without running it; nothing is written until a caller
            // executes it, for example as Save does.
            return dal.Add(model);
        }
        /// <summary>
        /// 保存材料记录
        /// </summary>
        /// <param name="itemList"></param>
        /// <returns></returns>
        public bool Save(List<ItemformulaMaster> itemList)
        {
            // Builds one insert command per item and runs them all in a single ExecuteSqlTran
            // call, whose bool is returned. An empty list passes an empty command list.
            List<DBSQLCommand> comList = new List<DBSQLCommand>();
            foreach (var item in itemList)
            {
                comList.Add(dal.Add(item));
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(comList);
        }
        /// <summary>
        /// 修改原材料记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Update(ItemformulaMaster model)
        {
            // Like Add, this returns the command without running it.
            return dal.Update(model);
        }

        /// <summary>
        /// 删除原材料记录
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }

        #region BasicMethod

        /// <summary>
        /// 获到List
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 根据分页参数及条件查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<ItemformulaMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取列表集合
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<ItemformulaMaster> DataTableToList(DataTable dt)
        {
            List<ItemformulaMaster> modelList = new List<ItemformulaMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow row in dt.Rows)
                {
                    // Each row is mapped separately, and DataRowToModel also receives the table.
                    modelList.Add(dal.DataRowToModel(row, dt));
                }
            }

            return modelList;
        }
        /// <summary>
        /// 根据父商品Id获取原材料列表
        /// </summary>
        public List<ItemformulaMaster> GetListByPItemId(string pItemId)
        {
            List<ItemformulaMaster> cmList = new List<ItemformulaMaster>();
            // A null or empty parent id returns an empty list without querying.
            if (string.IsNullOrEmpty(pItemId))
            {
                return cmList;
            }

            string strWhere = " and pitemId=@pitemId ";
            SQLiteParameter[] parameter = { new SQLiteParameter("@pitemId", DbType.String, 50) };
            parameter[0].Value = pItemId;
            DataSet ds = GetList(strWhere, parameter);

            // A non-null table is mapped; a table with no rows gives an empty list.
            if (ds != null && ds.Tables[0] != null)
            {
                cmList = DataTableToList(ds.Tables[0]);
            }

            return cmList;
        }
        #endregion  BasicMethod
    }
}
