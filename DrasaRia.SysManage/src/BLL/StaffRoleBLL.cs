/*
 * Business-layer access to staff-role assignments, built as a lazily created singleton around one
 * StaffRoleDAL. Single-record writes forward to the DAL and wrap its bool in a ResultModel.
 * UpdateRoleList validates a batch of additions and deletions, turns each into a DBSQLCommand and
 * hands the whole list to ExecuteSqlTran in one call. Read methods build parameterized " AND ..."
 * fragments that the DAL appends to its query, then map the returned DataTable to StaffRoleMaster
 * entities.
 */
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.SysManage.BLL
{
    public class StaffRoleBLL
    {
        /// <summary>
        /// Shared instance, created on the first GetInstance call and returned to every later
        /// caller.
        /// </summary>
        private static StaffRoleBLL instance;

        /// <summary>
        /// Private so that instances come only through GetInstance.
        /// </summary>
        private StaffRoleBLL()
        {
        }

        /// <summary>
        /// DAL used by every method here except UpdateRoleList, which builds its own.
        /// </summary>
        private readonly StaffRoleDAL dal = new StaffRoleDAL();

        public static StaffRoleBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new StaffRoleBLL();
            }
            return instance;
        }

        /// <summary>
        /// IsSuccess mirrors the DAL's bool; ErrorMessage is left unset on failure.
        /// </summary>
        public ResultModel<string> Add(StaffRoleMaster model)
        {
            var result = new ResultModel<string>();
            bool tmp = dal.Add(model);
            result.IsSuccess = tmp;
            return result;
        }
        /// <summary>
        /// 员工批量授予角色时 角色是否已经有授予员工
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns>已授予返回true</returns>
        public bool StillHaveSysRole( string  roleId)
        {
            return dal.StillHaveSysRole(roleId);
        }
        /// <summary>
        /// 角色是否为系统角色
        /// </summary>
        /// <param name="roleId"></param>
        /// <returns>是系统角色返回true</returns>
        public bool IsSysRole(string  roleId)
        {
            return dal.IsSysRole(roleId);
        }

        /// <summary>
        /// Same pattern as Add: IsSuccess is the DAL's bool and no message is set.
        /// </summary>
        public ResultModel<string> Update(StaffRoleMaster model)
        {
            var result = new ResultModel<string>();
            bool tmp = dal.Update(model);
            result.IsSuccess = tmp;
            return result;
        }

        /// <summary>
        /// Commands are queued in order, all additions first and then all deletions, and nothing
        /// runs until both loops finish. So the first invalid entry returns an error with no write
        /// made. For example, two valid additions and one deletion give three commands, in the
        /// order add, add, delete.
        /// </summary>
        public ResultModel<string> UpdateRoleList(List<StaffRoleMaster> addRoles, List<StaffRoleMaster> deleRoles)
        {
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> sqls = new List<DBSQLCommand>();
            StaffRoleDAL addsql = new StaffRoleDAL();
            foreach (var s in addRoles)
            {
                string message = addingVertify(s);
                if (!string.IsNullOrEmpty(message))
                {
                    result.IsSuccess = false;
                    result.ErrorMessage = message;
                    return result;
                }
                sqls.Add(addsql.AddList(s));
            }
            foreach (var s in deleRoles)
            {
                // A deletion needs only the record Id; no other field of the entity is checked.
                if (string.IsNullOrEmpty(s.Id))
                {
                    result.IsSuccess = false;
                    result.ErrorMessage = "员工角色Id不能为空";
                    return result;
                }
                sqls.Add(addsql.DeleteSQL(s.Id));
            }
            // The whole list goes to ExecuteSqlTran together, and its bool becomes IsSuccess.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqls);
            return result;
        }

        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }
        /// <summary>
        /// Checks the fields in a fixed order and returns the message of the first empty one, or an
        /// empty string when all are present. The Id and RoleId checks return the same text, so the
        /// message alone does not tell them apart.
        /// </summary>
        public string addingVertify(StaffRoleMaster staffRole)
        {
            if (string.IsNullOrEmpty(staffRole.Id))
            {
                return "角色Id不能为空";
            }
            if (string.IsNullOrEmpty(staffRole.StoreId))
            {
                return "无法获取商家信息";
            }
            if (string.IsNullOrEmpty(staffRole.StaffId))
            {
                return "员工Id不能为空";
            }
            if (string.IsNullOrEmpty(staffRole.StaffCode))
            {
                return "员工工号不能为空";
            }
            if (string.IsNullOrEmpty(staffRole.RoleId))
            {
                return "角色Id不能为空";
            }
            return "";
        }

        /// <summary>
        /// Returns null when the DataSet is null, the first table has no rows, or mapping yields
        /// nothing; otherwise it returns the first mapped row.
        /// </summary>
        public StaffRoleMaster GetModel(string Id)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[]{  
                new SQLiteParameter("@Id", DbType.String,50)};
            parameter[0].Value = Id;
            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<StaffRoleMaster> models = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                models = dal.DataTableToList(ds.Tables[0]);
                if (models != null && models.Count > 0)
                {
                    return models[0];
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

        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// strWhere is passed through unchanged, so it should follow the leading " AND ..." form
        /// used by the other callers here.
        /// </summary>
        public List<StaffRoleMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
        public List<StaffRoleMaster> GetModelListByStaffId(string staffId)
        {
            // The fragment names the column through alias A, so it relies on the DAL's query
            // aliasing the staff-role table as A.
            string strWhere = " AND A.StaffId = @staffId";
            SQLiteParameter[] parameter = new SQLiteParameter[]{  
                new SQLiteParameter("@staffId", DbType.String,50)};
            parameter[0].Value = staffId;
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
        public List<StaffRoleMaster> GetModelListByRoleId(string RoleId)
        {
            string strWhere = " AND A.RoleId = @RoleId";
            SQLiteParameter[] parameter = new SQLiteParameter[]{  
                new SQLiteParameter("@RoleId", DbType.String,50)};
            parameter[0].Value = RoleId;
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Mapping goes through the local DataTableToList, so an empty page yields an empty list
        /// rather than null.
        /// </summary>
        public List<StaffRoleMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter,
            int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Always returns a list: it is empty when dt is null or has no rows, and otherwise it
        /// holds the DAL's mapping.
        /// </summary>
        public List<StaffRoleMaster> DataTableToList(DataTable dt)
        {
            List<StaffRoleMaster> modelList = new List<StaffRoleMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }

    }
}
