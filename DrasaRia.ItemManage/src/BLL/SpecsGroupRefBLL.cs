/*
 * Business layer for the links between specification groups and specifications, built on
 * SpecsGroupRefDAL. Add, Update and Delete only create DBSQLCommand objects. Save takes a whole
 * list of links and SaveSpecsGroupRef takes a single one; both run the resulting commands together
 * in one ExecuteSqlTran call and return the bool outcome in a ResultModel. Lookups send an
 * AND-prefixed WHERE fragment with SQLite parameters to the DAL and convert the DataSet into
 * SpecsGroupRefMaster objects. GetSpecsModel uses the DAL's GetLists to search by group Id and
 * specification code.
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
    public class SpecsGroupRefBLL
    {
        /// <summary>
        /// The single shared instance is created on the first GetInstance call, so its dal is
        /// shared by every caller.
        /// </summary>
        static SpecsGroupRefBLL instance;
        private readonly SpecsGroupRefDAL dal = new SpecsGroupRefDAL();
        private SpecsGroupRefBLL() { }
        public static SpecsGroupRefBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SpecsGroupRefBLL();
            }
            return instance;
        }

        /// <summary>
        ///创建DBSQLCommand对象，向数据库新增加一行数据
        /// </summary>
        public DBSQLCommand Add(SpecsGroupRefMaster model)
        {
            // This returns the insert command without running it; the command takes effect only
            // when a caller passes it to ExecuteSqlTran.
            return dal.Add(model);
        }

        /// <summary>
        ///创建DBSQLCommand对象，向数据库更新一行数据
        /// </summary>
        public DBSQLCommand Update(SpecsGroupRefMaster model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 创建DBSQLCommand对象，删除数据库一行数据
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand Delete(string Id)
        {
            // Like Add and Update, this returns a command that has no effect until it is run.
            return dal.Delete(Id);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public SpecsGroupRefMaster GetModel(string Id)
        {
            // The Id is bound as a string parameter of size 50.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;

            // Only the first converted row is returned, and the method returns null when no row
            // has this Id.
            DataSet ds = dal.GetList(" AND Id=@Id", parameters);
            List<SpecsGroupRefMaster> modelList = null;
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
        public List<SpecsGroupRefMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // The DAL converts the first table directly here, with no wrapper check for an empty
            // table.
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获得分页数据列表
        /// </summary>
        public List<SpecsGroupRefMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Because this goes through the wrapper below, an empty page gives an empty list.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 将DataTable转List<model>
        /// </summary>
        public List<SpecsGroupRefMaster> DataTableToList(DataTable dt)
        {
            // The list starts empty, so a null table or a table with no rows never gives null.
            List<SpecsGroupRefMaster> modelList = new List<SpecsGroupRefMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }
        #endregion  BasicMethod
       /// <summary>
        /// 传入一组Model对象，对数据库进行更新或者新增
       /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Save(List<SpecsGroupRefMaster> model)
        {
            ResultModel<string> rModelstr = new ResultModel<string>();
            List<DBSQLCommand> commands = new List<DBSQLCommand>();
            // All links are saved in one transaction, so one failing command fails the whole
            // batch; Add (the state the size and colour screens give a new link) inserts, and every other state, including unchanged rows, is written
            // as an update.
            foreach (SpecsGroupRefMaster supm in model)
            {
                if (supm.ObjectState == DataState.Add)
                {
                    commands.Add(Add(supm));
                }
                else
                {
                    commands.Add(Update(supm));
                }
            }
            // An empty input list produces no commands, and the empty command list is still passed
            // to ExecuteSqlTran. Only the bool outcome is reported.
            rModelstr.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);
            return rModelstr;
        }

        /// <summary>
        /// 获取规格表
        /// </summary>
        /// <param name="specsGroupId"></param>
        /// <param name="specsCode"></param>
        /// <returns></returns>
        public SpecsGroupRefMaster GetSpecsModel(string specsGroupId,string specsCode)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> lis = new List<SQLiteParameter>();
            // Both values are processed by Utils.ReplaceSQLiteCharacters before the emptiness
            // checks below.
            specsGroupId = Utils.ReplaceSQLiteCharacters(specsGroupId);
            specsCode = Utils.ReplaceSQLiteCharacters(specsCode);
      
            // Each filter is added only for a non-empty value. Example: group Id "G1" and code "M"
            // give " and specsGroupId= @specsGroupId and specsCode=@specsCode" with two
            // parameters. If both values are empty, no filter is added and the first row that
            // GetLists returns is used.
            if (!string.IsNullOrEmpty(specsGroupId))
            {
                strWhere += " and specsGroupId= @specsGroupId";
                lis.Add(new SQLiteParameter("@specsGroupId",  specsGroupId));


            }
            if (!string.IsNullOrEmpty(specsCode))
            {
                strWhere += " and specsCode=@specsCode";
                lis.Add(new SQLiteParameter("@specsCode", specsCode));
            }
            // This calls GetLists, not the GetList that GetModel uses. Only the first converted
            // row is returned, and the method returns null when nothing matches.
            DataSet ds = dal.GetLists(strWhere, lis.ToArray());
            List<SpecsGroupRefMaster> modelList = null;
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

        /// <summary>
        /// 新增规格组与商品关联
        /// </summary>
        /// <param name="model">规格组与商品关联Model</param>
        /// <returns></returns>
        public ResultModel<string> SaveSpecsGroupRef(SpecsGroupRefMaster model)
        {           
            ResultModel<string> rModelstr = new ResultModel<string>();
            List<DBSQLCommand> commands = new List<DBSQLCommand>();

            // Same rule as Save for a single link: Add inserts, anything else updates.
            if (model.ObjectState == DataState.Add)
            {
                commands.Add(Add(model));
            }
            else
            {
                commands.Add(Update(model));
            }
            // The result carries only the bool from ExecuteSqlTran; no error text is filled in.
            rModelstr.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);
            return rModelstr;
        }
    }
}
