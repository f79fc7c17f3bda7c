/*
 * Looks up POS_Staff rows for login, cashier and salesman lists and paged searches by passing a
 * WHERE fragment that starts with " AND ", plus its SQLite parameters, to StaffDAL, then mapping
 * the returned DataSet to StaffMaster objects. Single lookups go through GetFirst, which keeps the
 * first match or null. Paged lookups go through GetResultPage, which runs a count query and a page
 * query with the same filter. Callers reach the class through GetInstance, and one StaffDAL serves
 * every call. It also maps the store permission row and the per-salesman category settings column
 * by column.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 员工(POS_Staff)业务逻辑. 密码以 MD5 存放, 比对由登录界面完成.
    /// </summary>
    public class StaffBLL
    {
        /// <summary>
        /// Set on the first GetInstance call and returned by every later call.
        /// </summary>
        private static StaffBLL instance;
        private readonly StaffDAL dal = new StaffDAL();

        private StaffBLL()
        {
        }

        public static StaffBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new StaffBLL();
            }
            return instance;
        }

        private List<StaffMaster> GetModelList(string strWhere, params SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // When the DataSet is null or has no tables, null is passed on to DataTableToList.
            return dal.DataTableToList(ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null);
        }

        private StaffMaster GetFirst(string strWhere, string name, string value)
        {
            // Every lookup value is bound as a string parameter of size 50, so Id, StaffCode and
            // icPass are all compared as text.
            List<StaffMaster> list = GetModelList(strWhere, new SQLiteParameter(name, DbType.String, 50) { Value = value });
            // With several matches only the first row from the DAL is used, and no match gives
            // null.
            return list.Count > 0 ? list[0] : null;
        }

        public StaffMaster GetModel(string Id)
        {
            return GetFirst(" AND A.Id=@Id ", "@Id", Id);
        }

        public StaffMaster GetModelByStaffCode(string staffCode)
        {
            return GetFirst(" AND A.StaffCode=@StaffCode ", "@StaffCode", staffCode);
        }

        /// <summary>
        /// 刷卡登录: icPass 为卡号的 MD5.
        /// </summary>
        public StaffMaster GetModelByStaffIcPass(string icPass)
        {
            return GetFirst(" AND A.icPass=@icPass ", "@icPass", icPass);
        }

        /// <summary>
        /// 登录用的全部员工; 停用与类型由登录界面判断.
        /// </summary>
        public List<StaffMaster> GetModelListByLogin()
        {
            // A null filter adds no condition, so every staff row the DAL query returns comes
            // back.
            return GetModelList(null);
        }

        /// <summary>
        /// 收银员(管理员与收银员, 同登录的限制)
        /// </summary>
        public List<StaffMaster> GetModelListByStaff()
        {
            return GetModelList(" AND A.StaffTypeNo IN ('A','C') ");
        }

        /// <summary>
        /// 导购员
        /// </summary>
        public List<StaffMaster> GetModelListBySalesman()
        {
            return GetModelList(" AND A.StaffTypeNo='S' ");
        }

        /// <summary>
        /// 员工列表分页: strCheck 已经过 ReplaceSQLiteCharacters, 匹配编号或姓名.
        /// </summary>
        public ResultModel<List<StaffMaster>> GetResultMoudle(string strCheck, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> lstParam = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(strCheck))
            {
                // '^' is the LIKE escape character, so strCheck must already have its wildcards
                // escaped with '^'. The same @key is matched against both code and name.
                strWhere = " AND (A.StaffCode like @key ESCAPE '^' or A.StaffName like @key ESCAPE '^') ";
                lstParam.Add(new SQLiteParameter("@key", "%" + strCheck + "%"));
            }
            return GetResultPage(strWhere, lstParam, pageSize, pageIndex);
        }

        /// <summary>
        /// 导购员分页查询. strBaseDeductType 为参数 BaseDeductType 的员工类型列表(如 'S','TS'), 为空时取导购员(S);
        /// byPlanNo 时按牌号查, 否则按编号或姓名查.
        /// </summary>
        public ResultModel<List<StaffMaster>> GetResultSalesman(string strBaseDeductType, string salesManName, int pageSize, int pageIndex, bool byPlanNo)
        {
            List<SQLiteParameter> lstParam = new List<SQLiteParameter>();
            List<string> lstName = new List<string>();
            // Example: "'S','TS'" splits into "'S'" and "'TS'", and trimming removes spaces and
            // quotes, giving @type0="S", @type1="TS" and the clause "A.StaffTypeNo IN
            // (@type0,@type1)". Parts left empty are dropped.
            foreach (string type in (string.IsNullOrEmpty(strBaseDeductType) ? "S" : strBaseDeductType).Split(','))
            {
                string value = type.Trim().Trim('\'');
                if (value != string.Empty)
                {
                    // lstParam.Count is read before the Add, so the listed name and the parameter
                    // name get the same index.
                    lstName.Add("@type" + lstParam.Count);
                    lstParam.Add(new SQLiteParameter("@type" + lstParam.Count, value));
                }
            }
            // If every part is empty after trimming, for example ",", the IN list has no names.
            string strWhere = string.Format(" AND A.StaffTypeNo IN ({0}) ", string.Join(",", lstName));
            if (!string.IsNullOrEmpty(salesManName))
            {
                strWhere += byPlanNo ? " AND A.planNo like @key ESCAPE '^' " : " AND (A.StaffCode like @key ESCAPE '^' or A.StaffName like @key ESCAPE '^') ";
                // Unlike GetResultMoudle, this method escapes the search text itself with
                // Utils.ReplaceSQLiteCharacters before wrapping it in %.
                lstParam.Add(new SQLiteParameter("@key", "%" + Utils.ReplaceSQLiteCharacters(salesManName) + "%"));
            }
            return GetResultPage(strWhere, lstParam, pageSize, pageIndex);
        }

        private ResultModel<List<StaffMaster>> GetResultPage(string strWhere, List<SQLiteParameter> lstParam, int pageSize, int pageIndex)
        {
            ResultModel<List<StaffMaster>> result = new ResultModel<List<StaffMaster>>();
            // The count uses the same filter as the page, so TTLCount is the total over all pages,
            // not the size of Data.
            result.TTLCount = dal.GetRecordCount(strWhere, lstParam.ToArray());
            DataSet ds = dal.GetListByPage(strWhere, lstParam.ToArray(), pageSize, pageIndex);
            result.Data = dal.DataTableToList(ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null);
            // IsSuccess is true whenever the DAL calls return without throwing, so an empty page
            // also counts as success.
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// 营业员: 按 Id、编号或姓名精确查找.
        /// </summary>
        public ResultModel<List<StaffMaster>> GetSalesman(string idCodeName)
        {
            ResultModel<List<StaffMaster>> result = new ResultModel<List<StaffMaster>>();
            // One value is compared for equality with Id, code and name, so a name equal to
            // another staff member's code returns both rows.
            result.Data = GetModelList(" AND (A.Id=@key or A.StaffCode=@key or A.StaffName=@key) ", new SQLiteParameter("@key", idCodeName));
            result.IsSuccess = true;
            return result;
        }

        /// <summary>
        /// ids 以逗号分隔.
        /// </summary>
        public ResultModel<string> DeleteByMultiId(string ids)
        {
            ResultModel<string> result = new ResultModel<string>();
            // The ids string goes to the DAL unchanged. A false result adds only the fixed error
            // message.
            result.IsSuccess = dal.DeleteByMultiId(ids);
            if (!result.IsSuccess)
            {
                result.ErrorMessage = "删除员工失败";
            }
            return result;
        }

        public List<StaffJosn> GetStaffModel(string staffCode)
        {
            List<StaffJosn> list = new List<StaffJosn>();
            foreach (StaffMaster staff in GetModelList(" AND A.StaffCode=@StaffCode ", new SQLiteParameter("@StaffCode", staffCode)))
            {
                // Only each match's Id is copied, and an unknown code gives an empty list.
                list.Add(new StaffJosn() { id = staff.Id });
            }
            return list;
        }

        /// <summary>
        /// 总部给本分店的权限; 无记录时返回 null.
        /// </summary>
        public SubstorePermmgr GetModelByGetSubstorePermmgrList()
        {
            DataSet ds = dal.GetSubstorePermmgr();
            // Only the first row is read, and any further rows are ignored.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = ds.Tables[0].Rows[0];
            SubstorePermmgr model = new SubstorePermmgr();
            // ToString on a DBNull column gives an empty string, not null.
            model.id = dr["id"].ToString();
            model.storeId = dr["storeId"].ToString();
            model.parentStoreId = dr["parentStoreId"].ToString();
            model.permissionJson = dr["permissionJson"].ToString();
            return model;
        }

        public List<SalesmanCateSettingModel> GetModelListByCateSetting()
        {
            List<SalesmanCateSettingModel> list = new List<SalesmanCateSettingModel>();
            DataSet ds = dal.GetCateSettingList();
            // A missing DataSet or one with no tables gives an empty list, never null.
            if (ds == null || ds.Tables.Count == 0)
            {
                return list;
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                SalesmanCateSettingModel model = new SalesmanCateSettingModel();
                model.id = dr["id"].ToString();
                model.storeId = dr["storeId"].ToString();
                model.staffId = dr["staffId"].ToString();
                model.cateId = dr["cateId"].ToString();
                model.cateCode = dr["cateCode"].ToString();
                // Only the two rates are parsed, through DataParse.GetDecimal; the other fields
                // stay as text.
                model.deductRate = DataParse.GetDecimal(dr["deductRate"]);
                model.vipDeductRate = DataParse.GetDecimal(dr["vipDeductRate"]);
                model.StaffCode = dr["StaffCode"].ToString();
                model.StaffName = dr["StaffName"].ToString();
                list.Add(model);
            }
            return list;
        }
    }
}
