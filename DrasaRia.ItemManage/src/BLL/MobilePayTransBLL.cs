/*
 * Stores and reads mobile payment transaction records through one shared MobilePayTransDAL. Unlike
 * the other classes here, its writes report success directly: Add and Update wrap the DAL's
 * boolean in a ResultModel<string>, and Delete returns that boolean as is. Reads return the DAL's
 * DataSet, a count, or rows converted to MobilePayTransMaster objects, and GetModel picks the
 * first match by Id.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.BLL
{
    public class MobilePayTransBLL
    {
        private static MobilePayTransBLL instance;
        private readonly MobilePayTransDAL dal = new MobilePayTransDAL();
        public MobilePayTransBLL()
        { }

        /// <summary>
        /// Returns the shared instance, creating it on the first call.
        /// </summary>
        public static MobilePayTransBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new MobilePayTransBLL();
            }
            return instance;
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public ResultModel<string> Add(MobilePayTransMaster model)
        {
            // Only IsSuccess is set, from the DAL's result; no message or data is filled in.
            ResultModel<string> rel = new ResultModel<string>();
            bool result = dal.Add(model);
            rel.IsSuccess = result;
            return rel;
        }

        public ResultModel<string> Update(MobilePayTransMaster model)
        {
            ResultModel<string> rel = new ResultModel<string>();
            bool result = dal.Update(model);
            rel.IsSuccess = result;
            return rel;
        }

        /// <summary>
        /// Returns the DAL's boolean directly, without wrapping it in a ResultModel as Add and
        /// Update do.
        /// </summary>
        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }

        /// <summary>
        /// 获取指定对象
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public MobilePayTransMaster GetModel(string Id)
        {
            // Binds Id as a 50-character string and returns the first converted row. It returns
            // null when the table or the converted list is empty.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@Id", DbType.String, 50)
            };
            parameters[0].Value = Id;
            DataSet ds = dal.GetList(" AND Id=@Id", parameters);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                List<MobilePayTransMaster> Modellist = dal.DataTableToList(ds.Tables[0]);
                if (Modellist != null && Modellist.Count > 0)
                {
                    return Modellist[0];
                }
                return null;
            }

            return null;
        }

        /// <summary>
        /// 获取列表数据
        /// </summary>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// 获取查询记录的行数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获取指定对象
        /// </summary>
        /// <returns></returns>
        public List<MobilePayTransMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // Converts with the DAL directly, without the empty-table guard that DataTableToList
            // adds.
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取满足条件的分页数据，以当对象列表
        /// </summary>
        /// <returns></returns>
        public List<MobilePayTransMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);

            // Goes through the local DataTableToList, so a null or empty page gives an empty list.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// DataTable转为List
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<MobilePayTransMaster> DataTableToList(DataTable dt)
        {
            // Starts from an empty list, so a null or row-less table gives an empty list and never
            // null.
            List<MobilePayTransMaster> model = new List<MobilePayTransMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                model = dal.DataTableToList(dt);
            }
            return model;
        }
    }
}
