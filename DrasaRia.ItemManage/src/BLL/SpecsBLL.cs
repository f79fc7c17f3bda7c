/*
 * Business logic for specification (Specs) records. It obtains insert, update and delete commands
 * from SpecsDAL and runs a single insert or update in a transaction through Save. It also looks
 * specs up by id, type, name, code or group. Query methods pass " and" fragments with SQLite
 * parameters to the DAL and map the first result table to SpecsMaster entities. Paged searches
 * return a ResultModel with a total count and one page. The single-entity and group lookups return
 * null, not an empty result, when nothing matches.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.DAL;
using DrasaRia.Common;
using System.Data.SQLite;

namespace DrasaRia.ItemManage.BLL
{
    public class SpecsBLL
    {
        /// <summary>
        /// Created by the first GetInstance call and shared by every later caller.
        /// </summary>
        private static SpecsBLL instance;

        /// <summary>
        /// One DAL object shared by every method of the single instance.
        /// </summary>
        private readonly SpecsDAL dal = new SpecsDAL();
        private SpecsBLL()
        { }
        /// <summary>
        /// 获得SpecsBLL类单例
        /// </summary>
        public static SpecsBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SpecsBLL();
            }
            return instance;

        }
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(SpecsMaster model)
        {
            // Returns the insert command without running it; Save is the method here that executes
            // commands.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Update(SpecsMaster model)
        {
            // Returns the update command without running it; Save decides between this and Add.
            return dal.Update(model);
        }
        /// <summary>
        /// 保存数据，即自行判断ObjectState再进行新增或编辑
        /// </summary>
        /// <param name="model">模型对象</param>
        /// <returns></returns>
        public ResultModel<string> Save(SpecsMaster model)
        {
            // IsSuccess is the only field set; Data keeps its default.
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> cmdList = new List<DBSQLCommand>();
            // The entity's ObjectState picks insert or update. Any other state leaves cmdList
            // empty, and ExecuteSqlTran is still called, with no commands.
            if (model.ObjectState == DataState.Insert)
            {
                cmdList.Add(Add(model));
            }
            else if (model.ObjectState == DataState.Update)
            {
                cmdList.Add(Update(model));
            }
            // The collected commands run as one transaction through the shared SQLHelper, and its
            // boolean result becomes IsSuccess.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(cmdList);
            return result;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DBSQLCommand Delete(string Id)
        {
            // Returns the delete command without running it; a caller has to execute it, for
            // example through ExecuteSqlTran.
            return dal.Delete(Id);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public SpecsMaster GetModel(string Id)
        {
            // The parameter is declared as a String of size 50, and its value is assigned on the
            // next step.
            SQLiteParameter[] tempParas = new SQLiteParameter[]
            {
                new SQLiteParameter("@Id", System.Data.DbType.String, 50),
            };
            tempParas[0].Value = Id;
            // Matches Id exactly. Returns the first mapped entity, or null when the DataSet is
            // null, the table has no rows, or mapping yields an empty list.
            DataSet ds = dal.GetList(" AND Id=@Id", tempParas);
            List<SpecsMaster> model = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                model= dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    return model[0];
                }
                else { return null; }
            }
            return null;

        }
        /// <summary>
        /// 获取下一个规格编码（当前最大编码加一）
        /// </summary>
        /// <param name="SpecsType"></param>
        /// <returns></returns>
        public int GetMaxSpecsCode(string SpecsType)
        {
            SQLiteParameter[] tempParas = new SQLiteParameter[]
            {
                new SQLiteParameter("@SpecsType", System.Data.DbType.String, 50),
            };
            tempParas[0].Value = SpecsType;
            // Adds one to the DAL's highest code for the given type. Example: highest code 12
            // gives 13.
            return dal.GetMaxSpecsCode(" AND SpecsType=@SpecsType", tempParas) + 1;

        }
        /// <summary>
        /// 获取数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Raw DataSet pass-through; the caller supplies the fragment and parameters.
            return dal.GetList(strWhere, parameter);
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Count with the caller's fragment, used for TTLCount in both paged searches.
            return dal.GetRecordCount(strWhere, parameter);
        }
        /// <summary>
        ///获取数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        public List<SpecsMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // Hands the first table straight to the DAL mapper, without the null or empty check
            // that DataTableToList below performs.
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<SpecsMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet recset = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Goes through this class's DataTableToList, so an empty page gives an empty list.
            return this.DataTableToList(recset.Tables[0]);
        }
        /// <summary>
        /// 根据DataTable对象创建一个或多个具体实体各属性一一对应的List集合对象
        /// 前提是要求DataTable的列名和你实体的属性名是完全一样的
        /// 此方法只适用于简单实体对象与数据表间的转换
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns></returns>
        public List<SpecsMaster> DataTableToList(DataTable dt)
        {
            // Null or row-less input returns an empty list; only a table with rows goes to the DAL
            // mapper.
            List<SpecsMaster> list = new List<SpecsMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                list = dal.DataTableToList(dt);
            }
            return list;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="specsType"></param>
        /// <param name="nameOrCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<SpecsMaster>> GetResultMoudle(string specsType, string nameOrCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // Both inputs are cleaned before use. nameOrCode is then matched as a substring of
            // SpecsCode or SpecsName, where ESCAPE '^' lets '^' mark a literal % or _.
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            specsType = Utils.ReplaceSQLiteCharacters(specsType);
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere += " and (SpecsCode like @nameOrCode ESCAPE '^'  or SpecsName like @nameOrCode ESCAPE '^') ";
                parameters.Add(new SQLiteParameter("@nameOrCode", "%" + nameOrCode + "%"));
            }
            if (!string.IsNullOrEmpty(specsType))
            {
                // The type must match exactly. With both inputs empty, the search covers every
                // spec the DAL returns.
                strWhere += " and specsType=@specsType";
                parameters.Add(new SQLiteParameter("@specsType", specsType));
            }

            ResultModel<List<SpecsMaster>> res = new ResultModel<List<SpecsMaster>>();

            // Count and page share one fragment, and each call gets its own array made from the
            // list.
            res.TTLCount = GetRecordCount(strWhere, parameters.ToArray());//记录  总数
            res.Data = GetInstance().GetListByPage(strWhere, parameters.ToArray(), pageSize, pageIndex);//记录
            return res;
        }
        /// <summary>
        /// 分页获取数据列表(精确查询 + limit)
        /// </summary>
        /// <param name="specsType"></param>
        /// <param name="nameOrCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<SpecsMaster>> GetResultMoudleExend(string specsType, string nameOrCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            specsType = Utils.ReplaceSQLiteCharacters(specsType);
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // Exact-match variant with no % wrapping: an input of M matches only a spec whose
                // code or name is exactly M.
                strWhere += " and (SpecsCode=@nameOrCode  or SpecsName = @nameOrCode) ";
                parameters.Add(new SQLiteParameter("@nameOrCode", nameOrCode));
            }
            if (!string.IsNullOrEmpty(specsType))
            {
                strWhere += " and specsType=@specsType";
                parameters.Add(new SQLiteParameter("@specsType", specsType));
            }

            ResultModel<List<SpecsMaster>> res = new ResultModel<List<SpecsMaster>>();

            res.TTLCount = GetRecordCount(strWhere, parameters.ToArray());//记录  总数
            // Paged the same way as GetResultMoudle; only the name/code condition differs.
            res.Data = GetInstance().GetListByPage(strWhere, parameters.ToArray(), pageSize, pageIndex);//记录
            return res;
        }

        #region 组属性
        /// <summary>
        /// 获取Specs表  组代码
        /// </summary>
        public List<SpecsMaster> GetSpecs(string GroupId, string SpecsType)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            GroupId = Utils.ReplaceSQLiteCharacters(GroupId);
            SpecsType = Utils.ReplaceSQLiteCharacters(SpecsType);
            // Either filter may be empty; with both empty, no condition is added.
            if (!string.IsNullOrEmpty(GroupId))
            {
                strWhere += " AND SpecsGroupId=@GroupId ";
                parameters.Add(new SQLiteParameter("@GroupId", GroupId));
            }
            if (!string.IsNullOrEmpty(SpecsType))
            {
                strWhere += " and specsType=@SpecsType";
                parameters.Add(new SQLiteParameter("@SpecsType", SpecsType));
            }

            // Uses dal.GetListS rather than GetList. Returns the mapped list, or null when no rows
            // come back.
            DataSet ds = dal.GetListS(strWhere, parameters.ToArray());
            List<SpecsMaster> model = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                model = dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    return model;
                }
                else { return null; }
            }
            return null;

        }
        /// <summary>
        /// 获取Specs表  组代码
        /// </summary>
        public List<SpecsMaster> GetSpecsNo(string specsType, string GroupId)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            specsType = Utils.ReplaceSQLiteCharacters(specsType);
            GroupId = Utils.ReplaceSQLiteCharacters(GroupId);
            // Type is matched exactly when given; otherwise specs of every type are considered.
            if (!string.IsNullOrEmpty(specsType))
            {
                strWhere += " and specsType=@specsType";
                parameters.Add(new SQLiteParameter("@specsType", specsType));
            }
            if (!string.IsNullOrEmpty(GroupId))
            {
                // Excludes every spec code already linked to the group by a POS_SpecsGroupRef row
                // with IsDelete=0, leaving the specs not yet in that group. Example: if the
                // group's live refs hold codes 1 and 2, only other codes are returned.
                strWhere += " and SpecsCode not in(SELECT SpecsCode FROM POS_SpecsGroupRef WHERE IsDelete=0 AND SpecsGroupId=@GroupId)";
                parameters.Add(new SQLiteParameter("@GroupId", GroupId));
            }

            // Returns null rather than an empty list when no spec is left.
            DataSet ds = dal.GetList(strWhere, parameters.ToArray());
            List<SpecsMaster> model = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                model = dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    return model;
                }
                else { return null; }
            }
            return null;

        }

        /// <summary>
        /// 获取Specs表 
        /// </summary>
        public SpecsMaster GetModels(string specsName, string specsType)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            specsType = Utils.ReplaceSQLiteCharacters(specsType);
            specsName = Utils.ReplaceSQLiteCharacters(specsName);
            // Both conditions are always added, with no emptiness check, so the lookup needs type
            // and name to match together.
            strWhere += " and specsType=@specsType and SpecsName=@specsName";
            parameters.Add(new SQLiteParameter("@specsType", specsType));
            parameters.Add(new SQLiteParameter("@specsName", specsName));
            DataSet ds = dal.GetList(strWhere, parameters.ToArray());
            List<SpecsMaster> model = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                model = dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    // When several rows match, only the first mapped entity is returned.
                    return model[0];
                }
                else { return null; }
            }
            return null;

        }

        #endregion
    }
}
