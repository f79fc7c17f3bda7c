/*
 * Business layer for specification groups: it passes SpecsGroupMaster records to SpecsGroupDAL,
 * either as DBSQLCommand objects to run later or as queries run at once. Add, Update and Delete
 * only build commands. Save and DeleteGroup collect those commands into a list, run the list
 * through SQLHelper's ExecuteSqlTran and report the bool outcome in a ResultModel. Reads hand the
 * DAL a WHERE fragment that starts with AND, together with matching SQLite parameters, and turn
 * the DataSet into entity lists. GetResultMoudle builds such a fragment from search text and a
 * type, then asks for a total count and for one page.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;


namespace DrasaRia.ItemManage.BLL
{
    public class SpecsGroupBLL
    {
        /// <summary>
        /// The single shared instance is created on the first GetInstance call and reused after
        /// that, so its dal field is shared by every caller.
        /// </summary>
        static SpecsGroupBLL instance;
        private readonly SpecsGroupDAL dal = new SpecsGroupDAL();
        /// <summary>
        /// The constructor is private so that instances come only from GetInstance.
        /// </summary>
        private SpecsGroupBLL() { }
        public static SpecsGroupBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SpecsGroupBLL();
            }
            return instance;
        }

        /// <summary>
        ///创建DBSQLCommand对象，向数据库新增加一行数据
        /// </summary>
        public DBSQLCommand Add(SpecsGroupMaster model)
        {
            // This only builds the insert command; nothing reaches the database until a caller
            // runs it, as Save does through ExecuteSqlTran.
            return dal.Add(model);
        }

        /// <summary>
        ///创建DBSQLCommand对象，向数据库更新一行数据
        /// </summary>
        public DBSQLCommand Update(SpecsGroupMaster model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 创建DBSQLCommand对象，删除数据库一行数据
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SpecsGroupMaster GetModel(string Id)
        {
            // The Id is bound as a string parameter of size 50 rather than written into the SQL
            // text.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;

            // The fragment starts with AND, the form every filter in this class takes when it goes
            // to the DAL. If several rows match, only the first converted row is returned; no
            // match gives null.
            DataSet ds = dal.GetList(" AND Id=@Id", parameters);
            List<SpecsGroupMaster> modelList = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                modelList = dal.DataTableToList(ds.Tables[0]);
                if (modelList != null && modelList.Count > 0)
                {
                    return modelList[0];
                }
                else { return null; }
            }

            return null;
        }

        #region  BasicMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// 分页数据条数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<SpecsGroupMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // This converts ds.Tables[0] with the DAL directly, without the empty-table handling
            // that the DataTableToList wrapper below adds.
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public List<SpecsGroupMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // This goes through the wrapper below, so a page with no rows gives an empty list.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将DataTable转List<model>
        /// </summary>
        public List<SpecsGroupMaster> DataTableToList(DataTable dt)
        {
            // The list starts empty, so a null table or a table with no rows gives an empty list,
            // never null.
            List<SpecsGroupMaster> modelList = new List<SpecsGroupMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }
        #endregion  BasicMethod


        /// <summary>
        /// 传入一个Model对象，对数据库进行更新或者新增
        /// </summary>
        public ResultModel<string> Save(SpecsGroupMaster model)
        {
            ResultModel<string> rModelstr = new ResultModel<string>();
            List<DBSQLCommand> commands = new List<DBSQLCommand>();
            // DataState.Add (as FrmSizeGroup gives a new group) maps to an insert and DataState.Update to an update; any other
            // state adds no command, and the empty list is still passed to ExecuteSqlTran.
            if (model.ObjectState == DataState.Add)
            {
                commands.Add(Add(model));
            }
            else if (model.ObjectState == DataState.Update)
            {
                commands.Add(Update(model));
            }
            // Success reflects only the bool from ExecuteSqlTran; ErrorMessage is not set here.
            rModelstr.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);
            return rModelstr;
        }
        /// <summary>
        /// 规格组合规格值查询
        /// </summary>
        /// <param name="specsType"></param>
        /// <param name="nameOrCode">获取名称或代码</param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<SpecsGroupMaster>> GetResultMoudle(string specsType, string nameOrCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> lis = new List<SQLiteParameter>();
            // Both inputs pass through Utils.ReplaceSQLiteCharacters before the emptiness checks,
            // so the checks look at the processed text.
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            specsType = Utils.ReplaceSQLiteCharacters(specsType);

            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // The LIKE declares '^' as its escape character. Example: nameOrCode "red" becomes
                // the parameter "%red%" and matches any GroupName containing red, while specsType
                // is matched exactly.
                strWhere += " and (GroupName like @nameOrCode ESCAPE '^') ";
                lis.Add(new SQLiteParameter("@nameOrCode", "%" + nameOrCode + "%"));


            }
            if (!string.IsNullOrEmpty(specsType))
            {
                strWhere += " and specsType=@specsType";
                lis.Add(new SQLiteParameter("@specsType", specsType));

            }
            ResultModel<List<SpecsGroupMaster>> reModel = new ResultModel<List<SpecsGroupMaster>>();
            // The count and the page share one fragment and one set of parameters, so TTLCount is
            // the total over all pages; with neither filter, both cover the whole table.
            reModel.TTLCount = GetRecordCount(strWhere, lis.ToArray());
            reModel.Data = GetInstance().GetListByPage(strWhere, lis.ToArray(), pageSize, pageIndex);
            return reModel;

        }
        /// <summary>
        /// 规格组合的删除
        /// </summary>
        /// <param name="strGroupId"></param>
        /// <returns></returns>
        public ResultModel<string> DeleteGroup(string strGroupId)
        {
            ResultModel<string> reModel = new ResultModel<string>();
            List<DBSQLCommand> commands = new List<DBSQLCommand>();
           // Only the group row's delete command is queued. Even a one-command list goes through
           // ExecuteSqlTran, so the result is reported the same way as in Save.
           commands.Add(Delete(strGroupId));
            reModel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);
            return reModel;
        }
    }
}
