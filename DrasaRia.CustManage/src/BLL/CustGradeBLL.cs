/*
 * Manages customer grades through a single shared instance that wraps CustGradeDAL. Add and Update
 * check for a duplicate name first, unless the caller passes isCloud, and Add also runs the
 * non-empty and range checks in vertify. Searches and lookups build a filter fragment starting
 * with " and " or " AND " plus SQLite parameters. Counts and pages use the same filter, so totals
 * match the page. Deleting several grades queues one DAL command per id and runs them in a single
 * transaction. Grade codes are produced as zero-padded strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.CustManage.DAL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
namespace DrasaRia.CustManage.BLL
{
   public  class CustGradeBLL
    {
        /// <summary>
        /// Created lazily by GetInstance and kept for the life of the process.
        /// </summary>
        private static CustGradeBLL instance;
        private readonly CustGradeDAL dal = new CustGradeDAL();

        #region 构造函数
        private CustGradeBLL()
        { }
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static CustGradeBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new CustGradeBLL();
            }

            return instance;
        }
        #endregion

        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Add(CustGradeMaster model, bool isCloud)
        {
            // Order matters here. vertify runs first, then the name-uniqueness check, then
            // dal.Add, and IsSuccess is whatever dal.Add returns.
            var addResult = new ResultModel<string>();

            //检查参数
            addResult.ErrorMessage = vertify(model);
            if (!string.IsNullOrEmpty(addResult.ErrorMessage))
            {
                addResult.IsSuccess = false;
                return addResult;
            }
            // When isCloud is true, duplicate names are accepted. The check needs model.id to be
            // set before Add, because IsExistByName adds no condition when the id is empty.
            if (!isCloud && IsExistByName(model.gradeName, model.id))
            {
                addResult.ErrorMessage = "名称重复，请重新填写";
                addResult.IsSuccess = false;
                return addResult;
            }
            var isAdd = dal.Add(model);
            addResult.IsSuccess = isAdd;
            return addResult;
        }

        /// <summary>
        /// 判断等级代码是否存在 true: 存在，  
        /// </summary>
        /// <param name="GradeCode"></param>
        public bool IsExistByCode(string GradeCode)
        {
            // An empty code adds no condition, so the answer depends on the unfiltered record
            // count.
            var strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            if (!string.IsNullOrEmpty(GradeCode))
            {
                strWhere = " and  GradeCode=@GradeCode ";
                parameter = new SQLiteParameter[]{
                               new SQLiteParameter("@GradeCode",  System.Data.DbType.String,30)};
                parameter[0].Value = GradeCode;
            }
            if (GetRecordCount(strWhere, parameter) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 判断等级名称是否重复 true: 存在，  
        /// </summary>
        /// <param name="GradeName"></param>
        /// <param name="GradeId">排除当前记录id，（不传空值）</param>
        /// <returns></returns>
        public bool IsExistByName(string GradeName, string GradeId)
        {
            // A name counts as taken only when a different Id holds it. For example, renaming
            // grade X to its own current name returns false, while picking the name of grade Y
            // returns true. If either argument is empty, no filter is applied.
            var strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            if (!string.IsNullOrEmpty(GradeName) && !string.IsNullOrEmpty(GradeId))
            {
                strWhere = " and  GradeName=@name and Id <> @GradeId ";
                parameter = new SQLiteParameter[]{
                               new SQLiteParameter("@Name",  System.Data.DbType.String,30),
                               new SQLiteParameter("@GradeId",  System.Data.DbType.String,50)};
                parameter[0].Value = GradeName;
                parameter[1].Value = GradeId;
            }
            if (GetRecordCount(strWhere, parameter) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Update(CustGradeMaster model, bool isCloud)
        {
            // Only the duplicate-name check runs before dal.Update, and isCloud skips it as in
            // Add.
            var updateResult = new ResultModel<string>();
            if (!isCloud && IsExistByName(model.gradeName, model.id))
            {
                updateResult.ErrorMessage = "名称重复，请重新填写";
                updateResult.IsSuccess = false;
                return updateResult;
            }
            var isUpdate = dal.Update(model);
            updateResult.IsSuccess = isUpdate;
            return updateResult;
        }
        /// <summary>
        /// 从数据库中获取客户等级
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">当前页</param>
        /// <returns>resultModel.ttlCount:总记录条数，resultModel.Data:返回数据集合</returns>
        public ResultModel<List<CustGradeMaster>> GetResultMoudle(string nameOrCode, int pageSize, int pageIndex)
        {
            // The LIKE conditions below use '^' as the escape character, so the input is passed
            // through Utils.ReplaceSQLiteCharacters before being wrapped in wildcards.
            nameOrCode = Common.Utils.ReplaceSQLiteCharacters(nameOrCode);
            var strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                strWhere = " and (GradeCode like @nameOrCode ESCAPE '^'  or GradeName like @nameOrCode ESCAPE '^') ";
                parameter = new[]{
                               new SQLiteParameter("@nameOrCode",  System.Data.DbType.String,30)};
                // One parameter serves both columns. "VIP" becomes "%VIP%" and matches a grade
                // whose code or name contains VIP.
                parameter[0].Value = "%" + nameOrCode + "%";
            }
            // The count and the page use the same fragment and parameters. The page comes from
            // GetListByPage on this same singleton.
            return new ResultModel<List<CustGradeMaster>>
            {
                TTLCount = GetRecordCount(strWhere, parameter),
                Data = GetInstance().GetListByPage(strWhere, parameter, pageSize, pageIndex)
            };
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="Id"></param>
        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }
        /// <summary>
        /// 删除传入的客户等级ID
        /// </summary>
        /// <param name="strIds">以“,”隔开</param>
        /// <returns></returns>
        public ResultModel<string> DeleteByMultiId(string strIds)
        {
            // Takes comma-separated ids and skips empty pieces, so "a,,b," queues two deletes. A
            // string such as "," passes the empty check but queues nothing.
            var result = new ResultModel<string>();
            result.IsSuccess = false;
            if (string.IsNullOrEmpty(strIds))
            {
                result.ErrorMessage = "参数为空.";
                return result;
            }
            var listCommand = new List<DBSQLCommand>();
            foreach (var id in strIds.Split(','))
            {
                if (!string.IsNullOrEmpty(id))
                {
                    listCommand.Add(dal.DeleteCommand(id));
                }
            }
            // All deletes commit together. If any command fails, IsSuccess is false.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommand);
            return result;
        }
        /// <summary>
        /// 获得数据实体（id）
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public CustGradeMaster GetModel(string Id)
        {

            // Returns the first grade with this Id, or null when no row matches.
            var  parameter = new SQLiteParameter[]{
                           new SQLiteParameter("@Id",  System.Data.DbType.String,50)};
            parameter[0].Value = Id;

            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<CustGradeMaster> list = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                list = dal.DataTableToList(ds.Tables[0]);
                if (list != null && list.Count > 0)
                {
                    return list[0];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IdIsExist(string id)
        {
            // The DAL already returns a bool, so the result is passed through unchanged.
            return dal.GetRecordCountById(id);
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
        /// 根据商家ID获取客户等级
        /// </summary>
        /// <param name="StoreId"></param>
        /// <returns></returns>
        public List<CustGradeMaster> GetGradeBySellerId(string StoreId)
        {
            var  strWhere = " AND StoreId=@StoreId ";
            var parameter = new SQLiteParameter[]{
                           new SQLiteParameter("@StoreId",  System.Data.DbType.String,50)};
            parameter[0].Value = StoreId;
            return GetModelList(strWhere, parameter);
        }
        /// <summary>
        /// Converts table 0 directly through the DAL, without the null and empty checks that
        /// DataTableToList below applies.
        /// </summary>
        private List<CustGradeMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="pageSize">每页大小</param>
        /// <param name="pageIndex">当前页</param>
        /// <returns></returns>
        public List<CustGradeMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Goes through the local DataTableToList, so an empty page gives an empty list rather
            // than null.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 非空校验
        /// </summary>
        /// <param name="model"></param>
        /// <returns>为空：验证成功；非空:不允许为空的属性名</returns>
        public string vertify(CustGradeMaster model)
        {
            // Returns "" when valid. The null, name and store checks stop at the first failure.
            // The discount check runs afterwards and overwrites any earlier message, so a blank
            // name combined with a rate of 150 returns only the range message.
            int x = 100;
            string reStr = "";
            if (model == null)
            {
                reStr = "数据不允许为空";
            }
            else if (string.IsNullOrEmpty(model.gradeName))
            {
                reStr = "名称不允许为空";
            }
            else if (string.IsNullOrEmpty(model.storeId))
            {
                reStr = "无法获取商家信息，请联系管理员或重新登录";
            }
            // Convert.ToBoolean is true for any nonzero number, so a rate of 0 skips the range
            // test. A rate of 120 or -5 fails it, while 0 to 100 passes.
            if (model != null && Convert.ToBoolean(model.discountRate) && (model.discountRate > x || model.discountRate < 0))
            {
                reStr = "折扣率只能为0-100之间的数值";
            }
            return reStr;
        }



        /// <summary>
        /// datatable转换成list对象
        /// </summary>
        /// <returns></returns>
        public List<CustGradeMaster> DataTableToList(DataTable dt)
        {
            // Always returns a list, which is empty when dt is null or has no rows.
            var relist = new List<CustGradeMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                relist = dal.DataTableToList(dt);
            }
            return relist;
        }
        /// <summary>
        /// 获取等级代码
        /// </summary>
        /// <returns></returns>
        public string GetMaxCode()
        {
            // The DAL value is left-padded with zeros to four characters, so 7 becomes "0007".
            // PadLeft never shortens a value, so 12345 stays "12345".
            string tempTransCode = dal.GetMaxCode().ToString();
            return tempTransCode.PadLeft(4, '0');
        }
        /// <summary>
        /// 获取当前最大排序号
        /// </summary>
        /// <returns></returns>
        public int GetMaxSortNo()
        {
            return dal.GetMaxSortNo();
        }
        /// <summary>
        /// 根据等级名称获取客户等级
        /// </summary>
        /// <returns></returns>
        public List<CustGradeMaster> GetGradeByName(string GradeName)
        {
            // Matches the name exactly, and may return several grades or an empty list.
            var strWhere = " AND GradeName=@GradeName ";
            var parameter = new SQLiteParameter[]{
                           new SQLiteParameter("@GradeName",  System.Data.DbType.String,50)};
            parameter[0].Value = GradeName;
            return GetModelList(strWhere, parameter);
        }
    }
}
