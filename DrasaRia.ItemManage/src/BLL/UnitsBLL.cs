/*
 * Handles measurement units: it validates them, stores and queries them in the local SQLite table
 * through UnitDAL, and syncs them with a remote service over HTTP. Add and Update check required
 * fields and duplicate codes or names before writing. GetModel, GetModelList, GetSystemUnit and
 * the paged queries turn DAL datasets into UnitsMaster lists. PosUnit, UpdateUnit and DelteUnit
 * call the remote /api/posUnit endpoint and map its JSON reply into ReturnUnitsData. The single
 * shared instance and its DAL serve every caller.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.BLL
{
    public class UnitsBLL
    {
        /// <summary>
        /// Created on the first getInstance call and returned on every later one.
        /// </summary>
        private static UnitsBLL instance;
        private readonly UnitDAL dal = new UnitDAL();
        /// <summary>
        /// The constructor is private, so getInstance is the only way to get an instance.
        /// </summary>
        private UnitsBLL() { }

        /// <summary>
        /// 单例模式
        /// </summary>
        /// <returns></returns>
        public static UnitsBLL getInstance()
        {
            if (instance == null)
            {
                instance = new UnitsBLL();
            }
            return instance;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public ResultModel<string> Add(UnitsMaster model)
        {
            // The checks run in order and stop at the first failure, which leaves IsSuccess false
            // with a message. The order is: null model, id, storeId, name, code, code already
            // used, name already used. ErrorMessage is set only by these checks, never from the
            // result of the insert.
            ResultModel<string> result = new ResultModel<string>();
            result.IsSuccess = false;
            if (model == null)
            {
                result.ErrorMessage = "参数错误:内容为空";
                return result;
            }
            if (string.IsNullOrEmpty(model.id))
            {
                result.ErrorMessage = "参数错误:单位ID为空";
                return result;
            }
            if (string.IsNullOrEmpty(model.storeId))
            {
                result.ErrorMessage = "参数错误:商家ID为空";
                return result;
            }
            if (string.IsNullOrEmpty(model.unitName))
            {
                result.ErrorMessage = "参数错误:单位名称为空";
                return result;
            }

            if (string.IsNullOrEmpty(model.unitCode))
            {
                result.ErrorMessage = "参数错误:单位编号为空";
                return result;
            }

            // The code is checked before the name, so a model that clashes on both reports only
            // the code.
            if (dal.IsCodeExist(model.unitCode))
            {
                result.ErrorMessage = string.Format("单位编号[{0}]已经存在,请重新打开新增按钮.", model.unitCode);
                return result;
            }

            // Null is passed as the id here, while Update passes the unit's own id in the same
            // position.
            if (dal.IsNameExist(null, model.unitName))
            {
                result.ErrorMessage = string.Format("单位名称[{0}]已经存在.", model.unitName);
                return result;
            }
            // IsSuccess is whatever dal.Add returns.
            result.IsSuccess = dal.Add(model);
            return result;
        }

        /// <summary>
        /// Returns the insert command without running it and without the checks Add performs. The
        /// command can be collected with others into a list for SQLHelper's ExecuteSqlTran, as
        /// DeleteByMultiId does.
        /// </summary>
        public DBSQLCommand AddDBSQLCommand(UnitsMaster unitsMaster)
        {
            return dal.AddDBSQLCommand(unitsMaster);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public ResultModel<string> Update(UnitsMaster model)
        {
            // Update checks only the model, its id and its name. The storeId and unitCode are not
            // required, and the code is not checked for duplicates.
            ResultModel<string> result = new ResultModel<string>();
            result.IsSuccess = false;
            if (model == null)
            {
                result.ErrorMessage = "参数错误:内容为空";
                return result;
            }
            if (string.IsNullOrEmpty(model.id))
            {
                result.ErrorMessage = "参数错误:单位Id为空";
                return result;
            }
            if (string.IsNullOrEmpty(model.unitName))
            {
                result.ErrorMessage = "参数错误:单位名称为空";
                return result;
            }
            if (dal.IsNameExist(model.id, model.unitName))
            {
                result.ErrorMessage = string.Format("单位名称[{0}]已经存在.", model.unitName);
                return result;
            }
            result.IsSuccess = dal.Update(model);
            return result;
        }

        /// <summary>
        /// Looks up a unit by id with a 50-character string parameter. It returns the first mapped
        /// row, or null when the dataset is null, the first table has no rows, or the mapping gives
        /// an empty list.
        /// </summary>
        public UnitsMaster GetModel(string Id)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                new SQLiteParameter ("@Id",DbType.String,50)};
            parameter[0].Value = Id;
            string strWhere = string.Format(" AND Id=@Id");
            DataSet ds = dal.GetList(strWhere, parameter);
            List<UnitsMaster> list = null;
            if (ds != null)
            {
                if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
                {
                    list = dal.DataTableToList(ds.Tables[0]);
                    if (list != null && list.Count > 0)
                    {
                        return list[0];
                    }
                    return null;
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
        /// 得到单位的最大编号，并自动补0凑够三位
        /// </summary>
        public string GetMaxCode()
        {
            // PadLeft only widens the number. For example, a DAL value of 7 gives "007", while
            // 1234 stays "1234".
            return dal.GetMaxCode().ToString().PadLeft(3, '0');
        }

        /// <summary>
        /// Matches UnitName exactly. An empty or null name applies no filter, so every unit is
        /// returned. No match gives null rather than an empty list.
        /// </summary>
        public List<UnitsMaster> GetModelList(string name)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> listPar = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(name))
            {
                strWhere = " AND UnitName =@name";
                listPar.Add(new SQLiteParameter("@name", name));
            }
            DataSet ds = dal.GetList(strWhere, listPar.ToArray());
            List<UnitsMaster> model = dal.DataTableToList(ds.Tables[0]);
            if (model != null && model.Count > 0)
            {
                return model;
            }
            return null;
        }
        /// <summary>
        /// 获取系统单位
        /// </summary>
        /// <returns></returns>
        public UnitsMaster GetSystemUnit()
        {
            string strWhere = string.Empty;
            strWhere = " AND IsSys = 1 ";
            // The filter uses a literal value, so no parameters are passed.
            DataSet ds = dal.GetList(strWhere, null);
            if (ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                // When several rows have IsSys = 1, the first row the DAL returns wins.
                return dal.DataTableToList(ds.Tables[0])[0];
            }
            return null;
        }

        public List<UnitsMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Goes through this class's DataTableToList, so an empty page comes back as an empty
            // list, not null.
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        public ResultModel<List<UnitsMaster>> GetResultMoudle(string nameOrCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // The term is matched against code or name. The parameter is declared with a size
                // of 30, and the term is escaped and wrapped in % on the line after next.
                strWhere = " and (UnitCode like @nameOrCode ESCAPE '^'  or UnitName like @nameOrCode ESCAPE '^') ";
                parameter = new SQLiteParameter[]{
                    new SQLiteParameter("@nameOrCode",DbType.String,30)};
                parameter[0].Value = "%" + Utils.ReplaceSQLiteCharacters(nameOrCode) + "%";
            }
            ResultModel<List<UnitsMaster>> result = new ResultModel<List<UnitsMaster>>();
            // The total and the page use the same fragment and parameters, so TTLCount counts
            // every matching unit across all pages. With an empty term both cover all units.
            result.TTLCount = GetRecordCount(strWhere, parameter);
            result.Data = getInstance().GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return result;
        }

        public List<UnitsMaster> DataTableToList(DataTable dt)
        {
            // Returns an empty list for a null or empty table instead of calling the DAL.
            List<UnitsMaster> list = new List<UnitsMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                list = dal.DataTableToList(dt);
            }
            return list;
        }

        /// <summary>
        /// 单位判断
        /// </summary>
        /// <returns></returns>
        public ResultModel<string> IsNullMoudle(UnitsMaster unitsMaster)
        {
            // Checks required fields one at a time and stops at the first that is missing.
            // IsSuccess becomes true only after all of them pass.
            ResultModel<string> result = new ResultModel<string>();
            result.IsSuccess = false;
            if (unitsMaster == null)
            {
                result.ErrorMessage = "参数错误:内容为空";
                return result;
            }
            if (string.IsNullOrEmpty(unitsMaster.id))
            {
                result.ErrorMessage = "参数错误:Id为空";
                return result;
            }
            if (string.IsNullOrEmpty(unitsMaster.unitName))
            {
                result.ErrorMessage = "参数错误:单位名称为空";
                return result;
            }
            if (string.IsNullOrEmpty(unitsMaster.unitCode))
            {
                result.ErrorMessage = "参数错误:编号为空";
                return result;
            }
            if (string.IsNullOrEmpty(unitsMaster.lastUpdateBy))
            {
                result.ErrorMessage = "参数错误:修改人信息为空";
                return result;
            }
            if (string.IsNullOrEmpty(unitsMaster.lastUpdateTime.ToString()))
            {
                result.ErrorMessage = "参数错误:获取修改时间失败";
                return result;
            }
            result.IsSuccess = true;
            return result;
        }
        /// <summary>
        /// 验证字符长度
        /// </summary>
        /// <param name="unitsMaster"></param>
        /// <returns></returns>
        public ResultModel<string> IsOverSize(UnitsMaster unitsMaster)
        {
            // Length limits are 50 for id, storeId, createdBy and lastUpdateBy, and 30 for
            // unitName and unitCode. A null model or a null field passes, and the first field over
            // its limit ends the check.
            ResultModel<string> result = new ResultModel<string>();
            result.IsSuccess = false;

            if (unitsMaster != null)
            {
                if (unitsMaster.id != null && unitsMaster.id.Length > 50)
                {
                    result.ErrorMessage = "参数错误：单位ID超过50位";
                    return result;
                }
                if (unitsMaster.storeId != null && unitsMaster.storeId.Length > 50)
                {
                    result.ErrorMessage = "参数错误：商家Id超过50位";
                    return result;
                }
                if (unitsMaster.unitName != null && unitsMaster.unitName.Length > 30)
                {
                    result.ErrorMessage = "参数错误：单位名称超过50位";
                    return result;
                }
                if (unitsMaster.unitCode != null && unitsMaster.unitCode.Length > 30)
                {
                    result.ErrorMessage = "参数错误：单位编号超过50位";
                    return result;
                }
                if (unitsMaster.createdBy != null && unitsMaster.createdBy.Length > 50)
                {
                    result.ErrorMessage = "参数错误：创建人标志长度超过50位";
                    return result;
                }
                if (unitsMaster.lastUpdateBy != null && unitsMaster.lastUpdateBy.Length > 50)
                {
                    result.ErrorMessage = "参数错误：更新人标志长度超过50位";
                    return result;
                }
            }

            result.IsSuccess = true;
            return result;
        }
        public ResultModel<string> DeleteByMultiId(string strIds)
        {
            ResultModel<string> result = new ResultModel<string>();
            if (string.IsNullOrEmpty(strIds))
            {
                result.ErrorMessage = "参数为空.";
                return result;
            }
            List<DBSQLCommand> listDel = new List<DBSQLCommand>();
            // Empty entries are skipped. For example, "a,,b," produces two delete commands, for a
            // and b.
            foreach (string strId in strIds.Split(','))
            {
                if (!string.IsNullOrEmpty(strId))
                {
                    listDel.Add(dal.DeleteCommand(strId));
                }
            }
            // All the deletes run as one transaction through ExecuteSqlTran, and IsSuccess is its
            // return value.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listDel);
            return result;
        }

        /// <summary>
        /// Code进行拼音码更新，返回更新总数
        /// </summary>
        /// <returns></returns>
        public int UpPyCode()
        {
            // Reads every unit's id and name and lets dal.UpNoPyCode compute and store the pinyin
            // codes, returning its count. upNum is assigned only after UpNoPyCode returns, so any
            // exception makes the method return 0.
            int upNum = 0;
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("SELECT id,UnitName from POS_Unit; ");

            try
            {
                DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
                if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    upNum = dal.UpNoPyCode(ds.Tables[0]);
                }
            }
            catch
            {
                return upNum;
            }
            return upNum;
        }

        /// <summary>
        /// 查询是否存在单位编号
        /// </summary>
        /// <param name="UnitId"></param>
        /// <returns></returns>
        public bool IsByUsed(string UnitId)
        {
            return dal.IsByUsed(UnitId);
        }

        public ResultModel<ReturnUnitsData> PosUnit(string id, string unitName, string storeId, DrasaRia.CustManage.Entity.HttpOperate operate)
        {
            ResultModel<ReturnUnitsData> resultMoudle = new ResultModel<ReturnUnitsData>();
            ReturnUnitsData returnData = new ReturnUnitsData();
            ResultModel<string> resultModule = new ResultModel<string>();
            string YunURL = APICommonData.GetInstance().HttpURLYunExchange;
            // A request is sent only for HttpOperate.Post. For any other value, the untouched
            // ResultModel<string> decides IsSuccess and Data stays an empty ReturnUnitsData.
            if (operate == DrasaRia.CustManage.Entity.HttpOperate.Post)
            {
                // JSON is built with JObject, so quotes or backslashes in the values are escaped;
                // a null value goes out as an empty string.
                string postData = new JObject { ["id"] = id ?? "", ["storeId"] = storeId ?? "", ["unitName"] = unitName ?? "" }.ToString(Newtonsoft.Json.Formatting.None);
                resultModule = InvokingAPI.HttpPost(string.Format("{0}/api/posUnit", YunURL), APICommonData.GetInstance().ReqestAuthorization, postData, false);
            }
            // When the request fails, Data is still set, but to a ReturnUnitsData whose fields are
            // all null.
            resultMoudle.IsSuccess = resultModule.IsSuccess;
            if (resultModule.IsSuccess)
            {
                if (!string.IsNullOrEmpty(resultModule.Data))
                {
                    // The reply body must be a JSON object for JObject.Parse to read it.
                    JObject info = JObject.Parse(resultModule.Data);
                    if (info != null)
                    {
                        // code is read with ToString(), so the reply is expected to contain it.
                        // data and msg are joined with "", which turns a missing key into an empty
                        // string.
                        returnData.code = info["code"].ToString();
                        returnData.data = info["data"] + "";
                        returnData.msg = info["msg"] + "";
                    }
                }
                else
                {
                    // An empty reply body is reported as code "2" with data "false", and msg is
                    // left null.
                    returnData.code = "2";
                    returnData.data = "false";
                }

            }
            resultMoudle.Data = returnData;
            return resultMoudle;
        }

        public ResultModel<ReturnUnitsData> DelteUnit(string unitId)
        {
            try
            {
                ResultModel<string> resultModule = new ResultModel<string>();
                ResultModel<ReturnUnitsData> resultMoudle = new ResultModel<ReturnUnitsData>();
                string YunURL = APICommonData.GetInstance().HttpURLYunExchange;
                string ReqestAuthorization = APICommonData.GetInstance().ReqestAuthorization;
                // unitId is put into the URL path as given, and the request body is empty.
                resultModule = InvokingAPI.HttpDelete(string.Format("{0}/api/posUnit/{1}", YunURL, unitId), ReqestAuthorization, string.Empty);
                resultMoudle.IsSuccess = resultModule.IsSuccess;
                if (resultModule.IsSuccess)
                {
                    // On success the reply is deserialised directly with JsonFile, unlike the
                    // field-by-field JObject mapping in PosUnit and UpdateUnit.
                    ReturnUnitsData returnData = new JsonFile<ReturnUnitsData>().GetInstanceByStr(resultModule.Data.ToString());
                    resultMoudle.Data = returnData;
                }
                return resultMoudle;
            }
            catch(Exception ex)
            {
                // Any exception is logged and null is returned. Callers must therefore handle null
                // here, while PosUnit and UpdateUnit always return a result object.
                Log.SaveLogByError(string.Format("单位删除失败,错误：{0}", ex.ToString()));
                return null;
            }
        }
        public ResultModel<ReturnUnitsData> UpdateUnit(string id, string unitName, string storeId, string pyCode)
        {
            ResultModel<ReturnUnitsData> resultMoudle = new ResultModel<ReturnUnitsData>();
            ReturnUnitsData returnData = new ReturnUnitsData();
            ResultModel<string> resultModule = new ResultModel<string>();
            string YunURL = APICommonData.GetInstance().HttpURLYunExchange;
            // Same JSON as PosUnit, with pycode added.
            string postData = new JObject { ["id"] = id ?? "", ["storeId"] = storeId ?? "", ["unitName"] = unitName ?? "", ["pycode"] = pyCode ?? "" }.ToString(Newtonsoft.Json.Formatting.None);
            // Uses PUT on the same endpoint that PosUnit posts to. The reply is handled the same
            // way: the fields are copied when the body is non-empty, and code "2" with data
            // "false" is used when it is empty.
            resultModule = InvokingAPI.HttpPut(string.Format("{0}/api/posUnit", YunURL), APICommonData.GetInstance().ReqestAuthorization, postData);
            resultMoudle.IsSuccess = resultModule.IsSuccess;
            if (resultModule.IsSuccess)
            {
                if (!string.IsNullOrEmpty(resultModule.Data))
                {
                    JObject info = JObject.Parse(resultModule.Data);
                    if (info != null)
                    {
                        returnData.code = info["code"].ToString();
                        returnData.data = info["data"] + "";
                        returnData.msg = info["msg"] + "";
                    }
                }
                else
                {
                    returnData.code = "2";
                    returnData.data = "false";
                }

            }
            resultMoudle.Data = returnData;
            return resultMoudle;
        }
    }

    /// <summary>
    /// Holds the msg, code and data fields of a remote unit reply. data keeps the reply's data
    /// value as text.
    /// </summary>
    public class ReturnUnitsData
    {
        public string msg { get; set; }
        public string code { get; set; }
        public string data { get; set; }
    }
}
