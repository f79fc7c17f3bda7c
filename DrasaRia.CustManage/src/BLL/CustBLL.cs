/*
 * Business layer for customer records in a SQLite store. It builds WHERE fragments and
 * SQLiteParameter arrays, hands them to one CustDAL, and turns the returned DataSets into
 * CustMaster lists, single models or ResultModel wrappers that carry a total count. Paged queries
 * pair a count with a page of rows in one of two ways: two DAL calls (GetResultMoudle,
 * GetCustPBResult), or one DataSet whose first table holds the count and whose second holds the
 * rows (GetCustByPage, GetCustByMaster). Add and Update check that the card code and mobile are
 * unique before writing, unless the call is flagged as cloud. Many other members pass straight to
 * the DAL or return unexecuted DBSQLCommand objects, and callers reach the class only through
 * GetInstance.
 */
using DrasaRia.Common;
using DrasaRia.CustManage.DAL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using Newtonsoft.Json;

namespace DrasaRia.CustManage.BLL
{
    public class CustBLL
    {
        /// <summary>
        /// A private constructor means the single instance can only come from GetInstance.
        /// </summary>
        private CustBLL() { }

        /// <summary>
        /// Created on the first GetInstance call and then reused by every later call.
        /// </summary>
        private static CustBLL instance;
        /// <summary>
        /// The one data-access object behind every query and write here; since only the singleton
        /// is ever built, all callers share it.
        /// </summary>
        readonly CustDAL dal = new CustDAL();
        /// <summary>
        /// 获取单例
        /// </summary>
        /// <returns></returns>
        public static CustBLL GetInstance()
        {
            // The first call creates the instance; every later call returns that same object.
            if (instance == null)
            {
                instance = new CustBLL();
            }
            return instance;
        }
        /// <summary>
        /// 获取会员列表信息
        /// </summary>
        /// <param name="nameOrCode">会员姓名或者卡号</param>
        /// <param name="pageSize">每页显示数量</param>
        /// <param name="pageIndex">当前页码</param>
        /// <returns></returns>
        public ResultModel<List<CustMaster>> GetResultMoudle(string nameOrCode, int pageSize, int pageIndex)
        {
            // The keyword goes through ReplaceSQLiteCharacters before it is wrapped in %
            // wildcards, and the LIKE clauses below declare '^' as their escape character.
            nameOrCode = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(nameOrCode);
            string strWhere = string.Empty;
            SQLiteParameter[] parameters = null;
            // An empty keyword leaves strWhere empty and parameters null, so the count and the
            // page both run with no extra filter.
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and (CustCode like @nameOrCode ESCAPE '^'  or CustName like @nameOrCode ESCAPE '^') ";
                parameters = new SQLiteParameter[] {
                new SQLiteParameter("@nameOrCode",DbType.String,30)
                };
                // Wildcards on both sides make this a contains match: keyword 123 matches card
                // code A1234 or any name containing 123.
                parameters[0].Value = "%" + nameOrCode + "%";
            }

            // The total and the page come from two separate calls with the same filter, so
            // TTLCount counts all matches while Data holds at most pageSize rows.
            ResultModel<List<CustMaster>> resultModel = new ResultModel<List<CustMaster>>
            {
                TTLCount = GetRecordCount(strWhere, parameters),
                Data = CustBLL.GetInstance().GetListByPage(strWhere, parameters, pageSize, pageIndex)
            };

            return resultModel;
        }

        /// <summary>
        /// 获取会员预存储值数据
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetCustPBResult(string nameOrCode, int pageSize, int pageIndex)
        {
            // Same escaping as GetResultMoudle, so '^' stays the escape character in the LIKE
            // clauses.
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and (CustCode like @nameOrCode ESCAPE '^'  or CustName like @nameOrCode ESCAPE '^') ";
                // Here the parameter gets its value directly, with no declared DbType or size.
                parameters.Add(new SQLiteParameter("@nameOrCode", "%" + nameOrCode + "%"));
            }

            ResultModel<DataSet> resultModel = new ResultModel<DataSet>();
            // Counts with the same method as GetResultMoudle, before the paging text is added to
            // strWhere.
            resultModel.TTLCount = GetRecordCount(strWhere, parameters.ToArray());
            // Page numbers start at 1: pageIndex 3 with pageSize 20 gives offset 40, i.e. rows 41
            // to 60.
            int start = (pageIndex - 1) * pageSize;
            // The limit/offset text is appended to the where fragment itself, so the SQL is only
            // valid if the DAL puts strWhere at the end of its statement.
            strWhere = strWhere + " limit " + pageSize + " offset " + start;
            // The rows come from the DAL's GetPBList by way of GetList and are returned as a raw
            // DataSet, not as CustMaster models.
            resultModel.Data = CustBLL.GetInstance().GetList(strWhere, parameters.ToArray());

            return resultModel;
        }

        /// <summary>
        /// 根据ID批量删除
        /// </summary>
        /// <param name="strIds"></param>
        /// <returns></returns>
        public ResultModel<string> DeleteByMultiId(string strIds)
        {
            ResultModel<string> resultM = new ResultModel<string>();

            // Null or empty input returns at once with an error message, without touching the
            // database; IsSuccess is not set here.
            if (string.IsNullOrEmpty(strIds))
            {
                resultM.ErrorMessage = "参数为空.";
                return resultM;
            }
            List<DBSQLCommand> listSql = new List<DBSQLCommand>();

            // Ids are comma-separated, and empty pieces are skipped: "a,,b," yields two delete
            // commands.
            string[] pLSId = strIds.Split(',');
            foreach (string id in pLSId)
            {
                if (!string.IsNullOrEmpty(id))
                {
                    listSql.Add(this.dal.DeleteCommand(id));
                }
            }

            // All delete commands run together through ExecuteSqlTran, and its boolean becomes
            // IsSuccess.
            resultM.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listSql);
            return resultM;
        }
        /// <summary>
        /// 还有会员等级相关的会员信息吗
        /// </summary>
        /// <returns></returns>
        public bool StillHaveGrad(string gradeId)
        {
            // Returns whatever the DAL's grade check reports for the given grade Id.
            return dal.StillHaveGrade(gradeId);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public ResultModel<string> Add(CustMaster model, bool isCloud)
        {
            ResultModel<string> resultM = new ResultModel<string>();
            // The uniqueness checks run only when isCloud is false; a cloud call writes the model
            // as given.
            if (!isCloud)
            {
                // An existing customer with the same card code stops the add, and ErrorCode names
                // the clashing field (CustCode).
                if (CustBLL.GetInstance().GetModelByCustCode(model.custCode) != null)
                {
                    resultM.ErrorMessage = string.Format("会员卡号[{0}]已经存在.", model.custCode);
                    resultM.ErrorCode = "CustCode";
                    return resultM;
                }
                // Mobile uniqueness is checked only when a mobile is supplied, so any number of
                // customers may have no mobile.
                if (!string.IsNullOrEmpty(model.custMobile) && CustBLL.GetInstance().GetModelByMobile(model.custMobile) != null)
                {
                    resultM.ErrorMessage = string.Format("手机号[{0}]已经存在.", model.custMobile);
                    resultM.ErrorCode = "CustMobile";
                    return resultM;
                }
            }

            // Data carries the card code whether or not the insert succeeded.
            bool ret = dal.Add(model);
            resultM.IsSuccess = ret;
            resultM.Data = model.custCode;
            return resultM;
        }

        /// <summary>
        /// 获取会员充值命令
        /// </summary>
        public DBSQLCommand RechargeDBCommand(CustMaster model)
        {
            // Returns the DAL's command without running it, so the caller chooses when and within
            // which transaction it executes.
            return dal.RechargeDBCommand(model);
        }

        /// <summary>
        /// 修改销售员更新数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> UpdateCustPromoterRecord(CustPromoterRecord model)
        {
            ResultModel<string> resultM = new ResultModel<string>();

            // Only IsSuccess is filled; Data stays unset.
            bool ret = dal.UpdateCustPromoterRecord(model);

            resultM.IsSuccess = ret;
            return resultM;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public ResultModel<string> Update(CustMaster model, bool isCloud)
        {
            ResultModel<string> resultM = new ResultModel<string>();
            if (!isCloud)
            {
                // The ForUpdate lookups exclude the record's own Id, so keeping an unchanged card
                // code or mobile does not count as a clash.
                if (CustBLL.GetInstance().GetModelByCustCodeForUpdate(model.custCode, model.id) != null)
                {
                    resultM.ErrorMessage = string.Format("会员卡号[{0}]已经存在.", model.custCode);
                    resultM.ErrorCode = "CustCode";
                    return resultM;
                }

                if (!string.IsNullOrEmpty(model.custMobile) && CustBLL.GetInstance().GetModelByCustMoblieForUpdate(model.custMobile, model.id) != null)
                {
                    resultM.ErrorMessage = string.Format("手机号[{0}]已经存在.", model.custMobile);
                    resultM.ErrorCode = "CustMobile";
                    return resultM;
                }
            }

            // As in Add, Data holds the card code even when the update fails.
            bool ret = dal.Update(model);
            resultM.IsSuccess = ret;
            resultM.Data = model.custCode;
            return resultM;
        }

        /// <summary>
        /// 更新积分
        /// </summary>
        public DBSQLCommand UpdatCommand(CustMaster model)
        {
            // Like RechargeDBCommand, this returns an unexecuted command built by the DAL's point
            // update.
            return dal.UpdatePointDBCommand(model);
        }

        /// <summary>
        /// 新增积分
        /// </summary>
        /// <param name="cust"></param>
        /// <returns></returns>
        public DBSQLCommand insertCustPoint(CustMaster cust)
        {
            return dal.insertCustPoint(cust);
        }

        public bool selectCustPoint(string custid)
        {
            return dal.selectCustPoint(custid);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }

        /// <summary>
        /// 根据手机号获得会员对象模型(排除指定Id)
        /// </summary>
        /// <param name="strMobile"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        public CustMaster GetModelByCustMoblieForUpdate(string strMobile, string Id)
        {
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@CustMobile", DbType.String,30) ,
                    new SQLiteParameter("@Id", DbType.String,50)
                };
            parameters[0].Value = strMobile;
            parameters[1].Value = Id;
            // Matches the mobile exactly while excluding the given Id, then returns the first
            // converted row; it returns null when the DataSet, its first table or the converted
            // list is empty.
            DataSet ds = dal.GetList(" AND CustMobile=@CustMobile AND Id <> @Id", parameters);

            List<CustMaster> custMaster = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                custMaster = dal.DataTableToList(ds.Tables[0]);
                if (custMaster != null && custMaster.Count > 0)
                {
                    return custMaster[0];
                }

                return null;
            }

            return null;
        }

        /// <summary>
        /// 根据会员卡号获得会员对象模型
        /// </summary>
        /// <param name="strCustCode"></param>
        /// <returns></returns>
        public CustMaster GetModelByCustCode(string strCustCode)
        {
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@CustCode", DbType.String,30)
                };
            parameters[0].Value = strCustCode;
            // An exact card-code match whose fragment adds no Status condition; the first match is
            // returned, or null.
            DataSet ds = dal.GetList(" AND CustCode=@CustCode", parameters);

            List<CustMaster> custMaster = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                custMaster = dal.DataTableToList(ds.Tables[0]);
                if (custMaster != null && custMaster.Count > 0)
                {
                    return custMaster[0];
                }

                return null;
            }

            return null;
        }

        /// <summary>
        /// 根据会员卡号获得会员对象模型
        /// </summary>
        /// <param name="strCustCode"></param>
        /// <returns></returns>
        public CustMaster GetModelByCustCodeForUpdate(string strCustCode, string Id)
        {
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@CustCode", DbType.String,30) ,
                    new SQLiteParameter("@Id", DbType.String,50)
                };
            parameters[0].Value = strCustCode;
            parameters[1].Value = Id;
            // Same as GetModelByCustCode, except that rows with the given Id are excluded, which
            // is how Update ignores the record itself.
            DataSet ds = dal.GetList(" AND CustCode=@CustCode AND Id<>@Id", parameters);

            List<CustMaster> custMaster = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                custMaster = dal.DataTableToList(ds.Tables[0]);
                if (custMaster != null && custMaster.Count > 0)
                {
                    return custMaster[0];
                }

                return null;
            }

            return null;
        }

        /// <summary>
        /// 根据手机号获得会员对象模型
        /// </summary>
        /// <param name="strMobile"></param>
        /// <returns></returns>
        public CustMaster GetModelByMobile(string strMobile)
        {
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@CustMobile", DbType.String,30)
                };
            parameters[0].Value = strMobile;
            // An exact mobile match with no Id exclusion, used by Add; the first match is
            // returned, or null.
            DataSet ds = dal.GetList(" AND CustMobile=@CustMobile", parameters);

            List<CustMaster> custMaster = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                custMaster = dal.DataTableToList(ds.Tables[0]);
                if (custMaster != null && custMaster.Count > 0)
                {
                    return custMaster[0];
                }
                return null;
            }

            return null;
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public CustMaster GetModel(string Id)
        {
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id", DbType.String,50)
                };
            parameters[0].Value = Id;
            // Looks up by Id alone; the first converted row is returned, or null if none.
            DataSet ds = dal.GetList(" AND Id=@Id", parameters);

            List<CustMaster> custMaster = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                custMaster = dal.DataTableToList(ds.Tables[0]);
                if (custMaster != null && custMaster.Count > 0)
                {
                    return custMaster[0];
                }

                return null;
            }

            return null;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<CustMaster> GetModelByKeyword(string strKeyword, bool flag)
        {
            // Escaped the same way as the other keyword searches, because the LIKE clauses below
            // use '^' as the escape character.
            strKeyword = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(strKeyword);
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Keyword", DbType.String,50)
                };
            parameters[0].Value = "%" + strKeyword + "%";
            // The default is a contains match on card code, or on a mobile that is non-empty,
            // limited to customers with Status 'Y'.
            string strWhere = " AND Status='Y' AND ( CustCode like @Keyword ESCAPE '^'  or (CustMobile like @Keyword ESCAPE '^' AND ifnull(CustMobile,'')<>'') ) ";
            // flag true switches to an exact card-code match, storing the bare keyword in the same
            // parameter in place of the wildcard value.
            if (flag)
            {
                parameters[0].Value = strKeyword;
                strWhere = " AND Status='Y' AND  CustCode=@Keyword ";
            }
            // GetModelList reads Tables[0] directly and converts it without the empty check that
            // DataTableToList adds.
            return GetModelList(strWhere, parameters);
        }

        /// <summary>
        /// 获取会员列表信息(分页格式)
        /// </summary>
        /// <param name="strKeyword"></param>
        /// <param name="flag"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public Dictionary<int, List<CustMaster>> GetCustByPage(string strKeyword, string flag, int pageSize, int pageIndex)
        {

            strKeyword = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(strKeyword);
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Keyword", DbType.String,50)
                };
            parameters[0].Value = "%" + strKeyword + "%";
            // The unflagged search also matches non-empty names: keyword 138 matches mobile
            // 13800000000, card code 138A, or a name containing 138.
            string strWhere = " AND Status='Y' AND ( CustCode like @Keyword ESCAPE '^'  or (CustMobile like @Keyword ESCAPE '^' AND ifnull(CustMobile,'')<>'') or (CustName like @Keyword ESCAPE '^' AND ifnull(CustName,'')<>'') ) ";
            // flag "1" gives an exact card-code match and "2" an exact card-code or mobile match;
            // any other value, or none, keeps the contains search.
            if (!string.IsNullOrEmpty(flag))
            {
                if (flag == "1")
                {
                    parameters[0].Value = strKeyword;
                    strWhere = " AND Status='Y' AND  CustCode=@Keyword ";
                }
                if (flag == "2")
                {
                    parameters[0].Value = strKeyword;
                    strWhere = " AND Status='Y' AND  (CustCode=@Keyword or CustMobile=@Keyword )";
                }
            }

            // GetCustDataSet's DataSet is read with the count in its first table and the page rows
            // in its second.
            DataSet ds = GetCustDataSet(strWhere, pageSize, pageIndex, parameters);
            Dictionary<int, List<CustMaster>> dic = new Dictionary<int, List<CustMaster>>();
            int ttlRecordssCount = 0;
            List<CustMaster> modles = null;
            // The dictionary gets one entry, keyed by the total count, with the page as its value;
            // if no count row comes back it stays empty and is not keyed by zero.
            if (ds != null && ds.Tables != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                // The count cell is read with ToString and int.Parse, so a value that is not
                // numeric throws.
                ttlRecordssCount = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                DataTable dt = ds.Tables[1];
                modles = dal.DataTableToList(dt);
                dic.Add(ttlRecordssCount, modles);
            }
            return dic;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Goes to the DAL's GetPBList, which GetCustPBResult also uses; the single-record
            // lookups here use the DAL's GetList instead.
            return dal.GetPBList(strWhere, parameter);
        }

        /// <summary>
        /// 获得数据列表记录数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // This one count serves both GetResultMoudle and GetCustPBResult.
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<CustMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }


        /// <summary>
        /// 获得数据列表(带记录数)
        /// </summary>
        public DataSet GetCustDataSet(string strWhere, int pageSize, int pageIndex, SQLiteParameter[] parameter)
        {
            // Here paging is left to the DAL, unlike GetCustPBResult, which appends its own limit
            // clause.
            return dal.GetCustList(strWhere, pageSize, pageIndex, parameter);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<CustMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Converted through DataTableToList, so an empty page yields an empty list.
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取销售员表列表(销售员表)
        /// </summary>
        /// <param name="strKeyword"></param>
        /// <returns></returns>
        public List<CustPromoterRecord> GetPromoterRecordList(string strKeyword)
        {
            strKeyword = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(strKeyword);
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Keyword", DbType.String,50)
                };
            // The parameter is always passed, but only the non-empty-keyword fragment refers to
            // it; with an empty keyword there is no filter on salesH.
            parameters[0].Value = strKeyword;
            string strWhere = "";
            if (!string.IsNullOrEmpty(strKeyword))
            {
                strWhere = " AND salesH=@Keyword  ";
                parameters[0].Value = strKeyword;
            }

            DataSet ds = dal.GetPromoterRecordList(strWhere, parameters);

            return DataPromoterRecordTableToList(ds.Tables[0]);
        }

        public List<CustMaster> DataTableToList(DataTable dt)
        {
            List<CustMaster> models = new List<CustMaster>();
            // Returns an empty list, never null, when the table is null or has no rows; otherwise
            // it returns the DAL's conversion.
            if (dt != null && dt.Rows.Count > 0)
            {
                models = dal.DataTableToList(dt);
            }
            return models;
        }

        public List<CustPromoterRecord> DataPromoterRecordTableToList(DataTable dt)
        {
            List<CustPromoterRecord> promoterModels = new List<CustPromoterRecord>();
            // Same rule as DataTableToList: a null or empty table gives an empty list, not null.
            if (dt != null && dt.Rows.Count > 0)
            {
                promoterModels = dal.DataPromoterRecordTableToList(dt);
            }
            return promoterModels;
        }

        /// <summary>
        /// 客户查询Sql语句
        /// </summary>
        /// <param name="strWhere">键入查询条件</param>
        /// <param name="flag">是否是会员卡号</param>
        /// <param name="pageSize">显示记录</param>
        /// <param name="pageIndex">当前页码</param>
        /// <returns></returns>
        public string GetQueryCustInfoSql(string strWhere, bool flag, int pageSize, int pageIndex)
        {
            StringBuilder sb = new StringBuilder();
            // Despite its name, strWhere carries the keyword; single quotes are doubled (O'Neil
            // becomes O''Neil) because the value is placed inside quoted SQL literals, not
            // parameters.
            string keyword = (strWhere ?? string.Empty).Replace("'", "''");

            // Builds two statements joined by "; ": first a count over the filtered customer
            // query, then the same filter with ordering and paging.
            sb.Append("SELECT count(1) FROM (" + GetCustSql() + ") K WHERE 1=1 ");
            if (flag)
            {
                // With flag the filter is an exact card-code match; otherwise it is a contains
                // match on card code, non-empty mobile or non-empty name.
                sb.AppendFormat(" AND Status = 'Y' AND CustCode = '{0}'", keyword);
            }
            else
            {
                sb.AppendFormat(" AND Status = 'Y' AND(CustCode like '%{0}%'  or (CustMobile like '%{0}%' AND ifnull(CustMobile, '') <> '') or (CustName like '%{0}%' AND ifnull(CustName, '') <> '')) ", keyword);
            }
            sb.Append("; ");
            sb.Append("SELECT * FROM (" + GetCustSql() + ") K WHERE 1=1 ");
            if (flag)
            {
                sb.AppendFormat(" AND Status = 'Y' AND CustCode = '{0}'", keyword);
            }
            else
            {
                sb.AppendFormat(" AND Status = 'Y' AND(CustCode like '%{0}%'  or (CustMobile like '%{0}%' AND ifnull(CustMobile, '') <> '') or (CustName like '%{0}%' AND ifnull(CustName, '') <> '') )", keyword);
            }
            // Newest customers come first; pageIndex 2 with pageSize 10 gives limit 10 offset 10.
            sb.AppendFormat(" order by CreatedTime desc limit {0} offset {1} ;", pageSize, (pageIndex - 1) * pageSize);
            return sb.ToString();
        }

        /// <summary>
        /// This is the base query shared by both statements. Grade and point balance are
        /// left-joined, so customers without them stay in and TTLRecharge and TTLPoints default to
        /// 0. The inner join on POS_Store drops customers whose StoreId matches no store, and rows
        /// with IsDelete other than 0 are excluded.
        /// </summary>
        private string GetCustSql()
        {
            StringBuilder strSql = new StringBuilder();
            // The tab before WHERE keeps it apart from D.Id once the pieces are joined.
            strSql.Append(" SELECT A.Id,A.StoreId,A.IssueStoreId,A.CustCode,A.CustName,A.CustMobile,A.GradeId,A.PASSWORD,A.Sex, " +
                "A.JoinDate,A.BirthDay,A.Email,A.Addr,A.Remark,A.MemberStartDate,A.MemberEndDate,A.STATUS,A.IsDelete,A.IsUpload,A.CreatedTime,A.CreatedBy,A.LastUpdateTime,A.LastUpdateBy,A.IsSyn, " +
                "A.ChargeAccount,B.WholePriceType,B.GradeName,B.DiscountType,B.DiscountRate,B.IsPoint,ifnull(C.TTLRecharge,0) TTLRecharge,ifnull(C.TTLPoints,0) TTLPoints,D.StoreName " +
                "  FROM POS_Customer A " +
                "LEFT JOIN POS_CustGrade B  ON A.GradeId=B.Id " +
                "LEFT JOIN POS_CustPointBalance c on a.Id=c.CustId " +
                "inner join POS_Store D on A.StoreId = D.Id" +
                "\tWHERE A.IsDelete=0 ");
            return strSql.ToString();
        }

        public bool AddCustItemTimesLedger(CustItemTimesLedger ledger)
        {
            return dal.AddCustItemTimesLedger(ledger);
        }

        public bool ChangePassword(string id, string password)
        {
            // The password goes through Utils.ToMD5String first, so the DAL receives the converted
            // value, not the plain text.
            return dal.ChangePwd(id, Utils.ToMD5String(password));
        }

        public bool AddCustChargeLedger(List<CustChargeAccountJson> models)
        {
            return dal.AddCustChargeLedger(models);
        }

        /// <summary>
        /// 根据销售单号查询会员充值流水
        /// </summary>
        /// <param name="SalesNo">销售单号</param>
        /// <returns></returns>
        public DataSet GetCustChargeLedger(string SalesNo)
        {
            return dal.GetCustChargeLedger(SalesNo);
        }

        public bool GetIsCustChargeLedger(string SalesNo)
        {
            // True when the DAL's charge-ledger query for this sales number returns any row in its
            // first table.
            if (dal.GetIsCustChargeLedger(SalesNo).Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        ///添加 会员购物 
        /// </summary>
        /// <param name="custpro"></param>
        /// <returns></returns>
        public bool AddCustProductsLedger(CustProductsLedger custpro)
        {
            return dal.AddCustProductsLedger(custpro);
        }

        /// <summary>
        /// 领取赠品 更新
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool UpdateCustProductsLedger(string id)
        {
            return dal.UpdateCustProductsLedger(id);
        }

        /// <summary>
        /// 查询会员购物信息
        /// </summary>
        /// <param name="StartDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="Custid">会员Id</param>
        /// <returns></returns>
        public DataSet GetCustProductsLedger(string StartDate, string EndDate, string Custid, string pageSize, string pageIndex)
        {
            // The paging arguments arrive as strings and are parsed with int.Parse, which throws
            // on null or non-numeric text.
            return dal.GetCustProductsLedger(StartDate, EndDate, Custid, int.Parse(pageSize), int.Parse(pageIndex));
        }

        /// <summary>
        /// 查询会员购物信息
        /// </summary>
        /// <param name="StartDate">开始时间</param>
        /// <param name="EndDate">结束时间</param>
        /// <param name="Custid">会员Id</param>
        /// <returns></returns>
        public int GetCustProductsCount(string StartDate, string EndDate, string Custid)
        {
            return dal.GetCustProductsCount(StartDate, EndDate, Custid);
        }


        /// <summary>
        /// 根据ID 查询会员购物信息
        /// </summary>
        /// <param name="id">id</param>
        /// <returns></returns>
        public DataSet GetCustProductsLedgerOne(string id)
        {
            return dal.GetCustProductsLedgerOne(id);
        }

        /// <summary>
        /// Converts the first table of the single-record query and returns its first entry, or null
        /// when nothing converts.
        /// </summary>
        public CustProductsLedger GetCustProductsLedger(string id)
        {
            DataSet set = dal.GetCustProductsLedgerOne(id);
            CustProductsLedger custPro = null;
            if (set != null && set.Tables != null && set.Tables[0] != null && set.Tables[0].Rows != null)
            {
                var list = dal.CustProductTableToList(set.Tables[0]);
                if (list != null && list.Count > 0)
                {
                    custPro = list[0];
                }
            }
            return custPro;
        }

        /// <summary>
        /// 添加会员开卡记录表(会员开卡记录表)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> AddCustPromoterRecordMaster(CustPromoterRecord model)
        {
            ResultModel<string> resultM = new ResultModel<string>();
            bool ret = dal.AddCustPromoterRecordMaster(model);

            resultM.IsSuccess = ret;
            return resultM;
        }

        /// <summary>
        /// 导入会员信息
        /// </summary>
        /// <param name="cust"></param>
        /// <returns></returns>
        public int insertCustList(List<CustMaster> cust)
        {
            return dal.insertCustList(cust);
        }

        /// <summary>
        /// 导入会员日志信息
        /// </summary>
        /// <param name="cust"></param>
        /// <returns></returns>
        public int insertCustPointList(List<CustMaster> cust)
        {
            return dal.insertCustPointList(cust);
        }

        /// <summary>
        /// 根据会员卡号或手机号查询会员信息 
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public Dictionary<int, List<CustMaster>> GetCustByMaster(string Type, string str)
        {
            string strWhere = "";
            DataSet set = null;
            // Type "1" searches by exact card code; any other value, including null, searches by
            // exact mobile.
            if (Type == "1")
            {
                SQLiteParameter[] parameters = {
                    new SQLiteParameter("@CustCode", DbType.String,50)
                };
                parameters[0].Value = str;
                strWhere = " AND CustCode = @CustCode ";
                // Requests page 1 with a fixed size of 99, so the list holds at most 99 matches.
                set = this.GetCustDataSet(strWhere, 99, 1, parameters);
            }
            else
            {
                SQLiteParameter[] parameters = {
                    new SQLiteParameter("@CustMobile", DbType.String,50)
                };
                parameters[0].Value = str;
                strWhere = " AND CustMobile = @CustMobile ";
                set = this.GetCustDataSet(strWhere, 99, 1, parameters);
            }

            Dictionary<int, List<CustMaster>> dic = new Dictionary<int, List<CustMaster>>();
            int ttlRecordssCount = 0;
            List<CustMaster> modles = null;
            // The result has the same shape as GetCustByPage: one entry keyed by the total count,
            // or an empty dictionary.
            if (set != null && set.Tables != null && set.Tables[0] != null && set.Tables[0].Rows.Count > 0)
            {
                ttlRecordssCount = int.Parse(set.Tables[0].Rows[0][0].ToString());
                DataTable dt = set.Tables[1];
                modles = dal.DataTableToList(dt);
                dic.Add(ttlRecordssCount, modles);
            }
            return dic;
        }

        public DBSQLCommand AddCommand(CustItemTimesLedger model)
        {
            // Returns the DAL's item-times ledger command without running it, so the caller can
            // execute it alongside other commands.
            return dal.AddCustItemTimesLedgerComm(model);
        }

        /// <summary>
        /// 更新会员卡号
        /// </summary>
        /// <param name="id"></param>
        /// <param name="CustNewCode"></param>
        /// <returns></returns>
        public bool UpdateCustNewCode(string id, string CustNewCode)
        {
            return dal.UpdateCustNewCode(id, CustNewCode);
        }

        /// <summary>
        /// 根据销售单Id获取下单获得的积分
        /// </summary>
        /// <returns></returns>
        public decimal GetSalesPoint(string SalesId)
        {
            return dal.GetSalesPoint(SalesId);
        }
    }
}
