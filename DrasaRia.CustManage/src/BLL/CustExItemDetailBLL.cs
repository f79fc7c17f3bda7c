/*
 * Wraps a data-access object for point-redemption records behind one shared instance, adding field
 * validation, business-number generation and a filtered, paged exchange list. Insert commands are
 * built only after ModelVertify passes, and the resulting commands can be run together as one list
 * through ExItemExcuteSql. Filter fragments handed to the data layer begin with AND and carry
 * their values as SQLite parameters. Validation and list loading report failure by showing a
 * message box and returning false or null, so callers must check the result rather than expect an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using DrasaRia.Common;
using DrasaRia.CustManage.DAL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
namespace DrasaRia.CustManage.BLL
{
    /// <summary>
    /// Point-redemption records: building insert commands, generating business numbers, and a
    /// filtered exchange list.
    /// </summary>
    public  class CustExItemDetailBLL
    {
        /// <summary>
        /// Holds the one instance that GetInstance hands out, so every caller shares the same
        /// object and the same dal.
        /// </summary>
        private static CustExItemDetailBLL instance;
        private readonly CustExItemDetailDAL dal = new CustExItemDetailDAL();

        #region 构造函数

        /// <summary>
        /// The constructor is private, so GetInstance is the only way to get an instance.
        /// </summary>
        private CustExItemDetailBLL() { }

        public static CustExItemDetailBLL GetInstance()
        {

            // The instance is created on the first call, and every later call returns that same
            // object.
            if (instance == null)
            {
                instance = new CustExItemDetailBLL();
            }

            return instance;
        }
        #endregion

        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Add(CustExItemDetailMaster model)
        {
            var addResult = new ResultModel<string>();
            var isAdd = dal.Add(model);
            addResult.IsSuccess = isAdd;
            return addResult;
        }
        /// <summary>
        /// 产生业务编号
        /// </summary>
        /// <returns></returns>
        public string GetMaxTransCode(string strPOSId)
        {
            // The business number is the current local time as twelve digits, then the POS id,
            // then a four-digit sequence.
            string day = DateTime.Now.ToString("yyMMddHHmmss");
            string transCode = day + strPOSId + "0001";
            // When the DAL returns 0 or less for this POS id, the default sequence 0001 is kept.
            int count = dal.GetMaxExchangeNo(strPOSId);
            if (count > 0)
            {
                // For example, POS id 01 with a count of 7 gives sequence 0008 after the timestamp
                // and 01. PadLeft never truncates, so a count of 9999 gives the five-digit
                // sequence 10000.
                transCode = day + strPOSId + (count + 1).ToString().PadLeft(4, '0');
            }
            return transCode;
        }
        /// <summary>
        /// 产生DBSQLCommand对象
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand AddCommand(CustExItemDetailMaster model)
        {
            // When validation fails, null is returned, and ModelVertify has already shown its
            // message. Callers that collect commands for ExItemExcuteSql must drop or check a null
            // command.
            if (ModelVertify(model))
            {
                return dal.AddDBCommand(model);
            }
            return null;
        }

        /// <summary>
        /// 积分兑换参数 非空校验
        /// </summary>
        /// <param name="model"></param>
        /// <returns>true：验证成功；false：验证失败</returns>
        public bool ModelVertify(CustExItemDetailMaster model)
        {
            string mes = string.Empty;
            bool isSucc = true;
            // The checks run in a fixed order and stop at the first failure, so only one message
            // is shown. The model itself must not be null, because reading model.id would throw.
            if (string.IsNullOrEmpty(model.id))
            {
                mes = "记录Id为空，请联系管理员!";
                isSucc = false;
            }
            else if (string.IsNullOrEmpty(model.storeId))
            {
                mes = "商户Id为空，请联系管理员!";
                isSucc = false;
            }
            else if (string.IsNullOrEmpty(model.posId))
            {
                mes = "无法获取收银机编号!";
                isSucc = false;
            }
            else if (model.exchangeDate == null)
            {
                mes = "无法获取交易时间，请联系管理员!";
                isSucc = false;
            }
            else if (string.IsNullOrEmpty(model.exchangeType) || (model.exchangeType != "A" && model.exchangeType != "M" && model.exchangeType != "a" && model.exchangeType != "m"))
            {
                mes = "交易类型错误!";
                isSucc = false;
            }
            else if (string.IsNullOrEmpty(model.custId))
            {
                mes = "无法获取会员Id ,请联系管理员!";
                isSucc = false;
            }
            else if (string.IsNullOrEmpty(model.transCode))
            {
                mes = "无法获取业务编号 ,请联系管理员!";
                isSucc = false;
            }
            // The message box is raised from inside the validation, so calling this method from
            // non-UI code still shows a dialog whenever a check fails.
            if (!isSucc)
            {
                DrasaRiaMessageBox.ShowMsg(mes);
            }
            return isSucc;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Update(CustExItemDetailMaster model)
        {
            var updateResult = new ResultModel<string>();
            var isUpdate = dal.Update(model);
            updateResult.IsSuccess = isUpdate;
            return updateResult;
        }
        /// <summary>
        /// 积分兑换提交事务处理 
        /// </summary>
        /// <param name="listCommand">待执行的命令</param>
        /// <returns></returns>
        public bool ExItemExcuteSql(List<DBSQLCommand> listCommand)
        {
            // The whole list is passed in a single ExecuteSqlTran call, so commands built by
            // AddCommand here and in other classes run together. The bool result is returned
            // unchanged.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommand);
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
        /// 获得数据实体（id）
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public CustExItemDetailMaster GetModel(string Id)
        {
           
            // The id is bound as a string parameter of size 50 and is not placed in the SQL text.
            var parameter=new SQLiteParameter[]{
                           new SQLiteParameter("@Id",  System.Data.DbType.String,50)};
            parameter[0].Value = Id;
            // The condition begins with AND, the same fragment form that GetDataList builds.
            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<CustExItemDetailMaster> list = null;
            // Returns null when no row matches. When several rows match, only the first converted
            // row is returned.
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
        /// 获取积分消费列表
        /// </summary>
        /// <param name="cust"></param>
        /// <param name="item"></param>
        /// <param name="transCode"></param>
        /// <param name="dptStartTime"></param>
        /// <param name="dptEndTime"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<DataTable> GetDataList(string cust, string item, string transCode, string dptStartTime, string dptEndTime, int pageSize, int pageIndex)
        {
            var result = new ResultModel<DataTable>();

            // The LIKE clauses below use '^' as their escape character, so every input goes
            // through ReplaceSQLiteCharacters first.
            cust = Common.Utils.ReplaceSQLiteCharacters(cust);
            item = Common.Utils.ReplaceSQLiteCharacters(item);
            transCode = Common.Utils.ReplaceSQLiteCharacters(transCode);
            dptStartTime = Common.Utils.ReplaceSQLiteCharacters(dptStartTime);
            dptEndTime = Common.Utils.ReplaceSQLiteCharacters(dptEndTime);

            var strWhere = new StringBuilder();
            var pars = new List<SQLiteParameter>();
            // Each filter is added only when its escaped value is non-empty, and all added filters
            // are joined with AND. With every input empty, the count and the page cover all
            // records.
            if (!string.IsNullOrEmpty(cust))
            {
                strWhere.Append(" AND (A.CustCode like @Cust ESCAPE '^' OR A.CustName like @Cust ESCAPE '^' )");
                // The value is wrapped in percent signs for a substring match. The single @Cust
                // parameter is used for both the customer code and the customer name.
                pars.Add(new SQLiteParameter("@Cust", "%" + cust + "%"));
            }
            if (!string.IsNullOrEmpty(item))
            {

                strWhere.Append(" AND (B.ItemCode Like @Item ESCAPE '^' OR B.ItemName Like @Item ESCAPE '^' )");
                pars.Add(new SQLiteParameter("@Item", "%" + item + "%"));
            }
            if (!string.IsNullOrEmpty(transCode))
            {
                strWhere.Append(" AND (A.TransCode Like @TransCode ESCAPE '^')");
                pars.Add(new SQLiteParameter("@TransCode", "%" + transCode + "%"));
            }
            // The dates compare against DATE(ExchangeDate), so the end day is included in full.
            if (!string.IsNullOrEmpty(dptStartTime))
            {
                strWhere.Append(" AND DATE( A.ExchangeDate ) >= @startTime ");
                pars.Add(new SQLiteParameter("@startTime", dptStartTime));
            }
            if (!string.IsNullOrEmpty(dptEndTime))
            {
                strWhere.Append(" AND DATE( A.ExchangeDate ) <= @endTime ");
                pars.Add(new SQLiteParameter("@endTime", dptEndTime));
            }
            // On failure, a message box is shown, the error is logged, and null is returned
            // instead of a result object, so callers must handle null.
            try
            {
                // TTLCount is the total number of matches across all pages, while Data holds only
                // the requested page. Both queries use the same condition and parameters, so they
                // stay consistent.
                result.TTLCount = GetRecordCount(strWhere.ToString(), pars.ToArray());
                // pageSize and pageIndex are passed to the DAL unchanged.
                result.Data = dal.GetListByPage(strWhere.ToString(), pars.ToArray(), pageSize, pageIndex).Tables[0];
                return result;
            }
            catch (Exception ex)
            {
                DrasaRiaMessageBox.ShowMsg("加载数据失败，请联系管理员！");
                Log.SaveLogByError(string.Format(" 加载积分兑换明细失败，失败信息：{0}。", ex.Message));
                return null;
            }

        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }
        /// <summary>
        /// 获取记录条数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // strWhere is expected in the same AND-prefixed form that GetDataList builds, with its
            // values supplied in parameter.
            return dal.GetRecordCount(strWhere, parameter);
        }
        /// <summary>
        /// 获得数据列表(实体)
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<CustExItemDetailMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // Unlike GetListByPage, this does not guard against an empty table and passes the
            // table straight to the DAL conversion.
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
        public List<CustExItemDetailMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            // Uses this class's DataTableToList, so a page with no rows yields an empty list.
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// datatable转换成list对象
        /// </summary>
        /// <returns></returns>
        public List<CustExItemDetailMaster> DataTableToList(DataTable dt)
        {
            var relist = new List<CustExItemDetailMaster>();
            // A null table or a table with zero rows yields an empty list, never null. Only a
            // table with rows goes through the DAL conversion.
            if (dt != null && dt.Rows.Count > 0)
            {
                relist = dal.DataTableToList(dt);
            }
            return relist;
        }
    }
}
