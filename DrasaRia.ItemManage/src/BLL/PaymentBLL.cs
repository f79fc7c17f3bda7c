/*
 * Business-layer access to payment-method records. A single lazily created instance wraps one
 * PaymentDAL. It builds WHERE fragments that begin with " AND", hands them to the DAL with
 * matching SQLite parameters, and maps the returned DataSets to PaymentMaster lists through the
 * DAL's DataTableToList. Bulk writes (multi-id delete, sync add) collect DBSQLCommand objects and
 * run them together in one transaction through SQLHelper. Single add and update wrap the DAL's
 * boolean in a ResultModel. The single-record lookups return the first matching row, or null when
 * nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.ItemManage.Entity;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ItemManage.DAL;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.API;


namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 付款方式表
    /// </summary>
    public  class PaymentBLL
    {
        /// <summary>
        /// Created on the first GetInstance call and reused afterwards; with the constructor
        /// private, GetInstance is the only way callers obtain an object.
        /// </summary>
        private static PaymentBLL instance =null;
        /// <summary>
        /// Every query and command built in this class goes through this one DAL object.
        /// </summary>
        private readonly PaymentDAL dal = new PaymentDAL();

        private PaymentBLL()
        {
        }

        /// <summary>
        /// Lazy creation: the first call builds the instance and every later call returns that same
        /// object.
        /// </summary>
        public static PaymentBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PaymentBLL();
            }
            return instance;
        }

        /// <summary>
        /// 根据主键删除一个或多个
        /// </summary>
        /// <param name="strIds">多个用逗号分隔</param>
        /// <returns></returns>
        public ResultModel<string> DeleteByMultiId(string strIds)
        {
            ResultModel<string> result = new ResultModel<string>();
            // Null or empty input returns at once with only an error message set, so no command is
            // built and the database is not touched.
            if (string.IsNullOrEmpty(strIds))
            {
                result.ErrorMessage = "参数为空.";
                return result;
            }
            List<DBSQLCommand> dbSQLCommandLst = new List<DBSQLCommand>();
            // Each comma-separated piece becomes one delete command, and empty pieces are skipped
            // by the check below. For example, "a,,b," splits into "a", "", "b", "" and yields two
            // commands.
            foreach (string ids in strIds.Split(new char[] { ',' }))
            {
                if (!string.IsNullOrEmpty(ids))
                {
                    dbSQLCommandLst.Add(dal.DeleteCommand(ids));
                }
            }
            // All deletes run in one transaction, and IsSuccess carries the transaction's outcome.
            // An input made only of commas produces an empty command list, which is still passed
            // here.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dbSQLCommandLst);
            return result;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<PaymentMaster>> GetResultMoudle(string nameOrCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] sqlParameter = null;
            // Without search text the filter stays empty and the parameters stay null, so both the
            // count and the page cover every row.
            if (!string.IsNullOrEmpty(nameOrCode))
            {
                // One parameter is matched against both code and name. ESCAPE '^' makes ^ the LIKE
                // escape character for the value prepared on the line that sets the parameter.
                strWhere = " and (PayCode like @nameOrCode ESCAPE '^'  or PayName like @nameOrCode ESCAPE '^'  ) ";
                sqlParameter = new SQLiteParameter[]{
                 new SQLiteParameter("@nameOrCode", DbType.String,30)
              };
                // The escaped text is wrapped in % for a substring match: "CA" becomes "%CA%",
                // which matches a code such as "XCAB". The parameter is declared with size 30.
                sqlParameter[0].Value = "%" + Utils.ReplaceSQLiteCharacters(nameOrCode) + "%";
            }
            // The total and the page are computed from the same filter and the same parameter
            // array, so the pager total agrees with the rows shown.
            ResultModel<List<PaymentMaster>> result = new ResultModel<List<PaymentMaster>>
            {
                TTLCount = this.GetRecordCount(strWhere, sqlParameter),
                Data = PaymentBLL.GetInstance().GetListByPage(strWhere, sqlParameter, pageSize, pageIndex)
            };
            return result;
        }

        public ResultModel<string> Add(PaymentMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            // No validation happens at this layer; the DAL's boolean becomes IsSuccess directly.
            bool isSucessDB = dal.Add(model);
            result.IsSuccess = isSucessDB;
            return result;
        }

        public ResultModel<string> Update(PaymentMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            bool isSucessDB = dal.Update(model);
            result.IsSuccess = isSucessDB;
            return result;
        }


        /// <summary>
        /// Unlike DeleteByMultiId, this returns the DAL's boolean directly, with no ResultModel and
        /// no transaction list.
        /// </summary>
        public bool Delete(string Id)
        {
            return dal.Delete(Id);
        }


        /// <summary>
        /// Returns the first row mapped for the given Id. It returns null when the DataSet is null,
        /// has no rows, or maps to an empty list. Tables[0] is read, so the DataSet must contain at
        /// least one table.
        /// </summary>
        public PaymentMaster GetModel(string Id)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[] { 
				new SQLiteParameter("@Id",DbType.String,50)};
            parameter[0].Value = Id;
            string strWhere = " AND Id=@Id";
            DataSet ds = dal.GetList(strWhere, parameter);
            List<PaymentMaster> lst = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                lst = dal.DataTableToList(ds.Tables[0]);
                if (lst != null && lst.Count > 0)
                {
                    return lst[0];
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

        /// <summary>
        /// Same lookup and null rules as GetModel, but the rows come from the DAL's GetListExed
        /// query.
        /// </summary>
        public PaymentMaster GetModelExend(string Id)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[] { 
				new SQLiteParameter("@Id",DbType.String,50)};
            parameter[0].Value = Id;
            string strWhere = " AND Id=@Id";
            DataSet ds = dal.GetListExed(strWhere, parameter);
            List<PaymentMaster> lst = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                lst = dal.DataTableToList(ds.Tables[0]);
                if (lst != null && lst.Count > 0)
                {
                    return lst[0];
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

        /// <summary>
        /// Looks up by pay code through GetModelList and returns the first match, or null when the
        /// code is not found.
        /// </summary>
        public PaymentMaster GetModelPayCode(string PayCode)
        {
            SQLiteParameter[] parameter = new SQLiteParameter[] { 
				new SQLiteParameter("@PayCode",DbType.String,50)};
            parameter[0].Value = PayCode;
            string strWhere = " AND PayCode=@PayCode";
            List<PaymentMaster> lst = GetModelList(strWhere, parameter);
            if (lst != null && lst.Count > 0)
            {
                return lst[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获得一个小票付信用卡付款方式
        /// </summary>
        /// <returns></returns>
        public PaymentMaster GetModeXAPayCode()
        {
            // Only enabled rows whose code is in this fixed list qualify. When several match, the
            // first row the DAL returns is the one used.
            string strWhere = " AND PayCode IN ('XH','XHT','QHNX','GSNX','HHYH') AND Disabled=0 ";
            List<PaymentMaster> lst = GetModelList(strWhere, null);
            if (lst != null && lst.Count > 0)
            {
                return lst[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 获取已启用的付款方式(包含隐藏的)
        /// </summary>
        /// <returns></returns>
        public List<PaymentMaster> GetModelListEnable(params string[] vs)
        {
            // By default, hidden methods are excluded. Passing any argument at all switches to the
            // wider filter that keeps hidden ones; only whether arguments are present matters,
            // since their values are not read.
            string strWhere = " AND Disabled=0 and IsHidden=0";
            if (vs != null && vs.Count() > 0) {
              strWhere=" AND Disabled=0";
            }           
            DataSet ds = dal.GetList(strWhere, null);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取已启用的付退没隐藏的
        /// </summary>
        /// <param name="vs"></param>
        /// <returns></returns>
        public List<PaymentMaster> GetModelListEnableRefund(params string[] vs)
        {
            // The filter is fixed to code RB with IsHidden=0, whatever arguments are passed.
            string strWhere = " AND IsHidden=0 AND PayCode='RB'";
          
            DataSet ds = dal.GetList(strWhere, null);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取面值大于0的已启用的且没有隐藏的付款方式
        /// </summary>
        /// <returns></returns>
        public List<PaymentMaster> GetModelListEnableEend(params string[] vs)
        {
            // allowRecharge!=0 means every row with a nonzero value qualifies, as long as it is
            // not hidden.
            string strWhere = " AND allowRecharge!=0 and IsHidden=0";

            DataSet ds = dal.GetList(strWhere, null);
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 获取面值大于0的已启用的且没有隐藏的在线支付付款方式
        /// </summary>
        /// <returns></returns>
        public List<PaymentMaster> GetModelListEnableZongEend(params string[] vs)
        {
            // Same as the recharge filter above, plus onlinePay compared as the text '1'.
            string strWhere = " AND onlinePay='1' AND allowRecharge!=0 and IsHidden=0";

            DataSet ds = dal.GetList(strWhere, null);
            return dal.DataTableToList(ds.Tables[0]);
        }



        /// <summary>
        /// 获取面值小于等于0的已启用的且没有隐藏的付款方式
        /// </summary>
        /// <returns></returns>
        public List<PaymentMaster> GetModelRB(params string[] vs)
        {
            // The selection condition for this list is built inside the DAL, not here.
            DataSet ds = dal.GetModelRB(null);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取已不用的付款方式
        /// </summary>
        /// <returns></returns>
        public List<PaymentMaster> GetDisabledList(params string[] vs)
        {
            DataSet ds = dal.GetDisabledList(null);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取已不用的付款方式 添加liveServer
        /// </summary>
        /// <returns></returns>
        public List<PaymentMaster> GetLiveServerDisabledList(params string[] vs)
        {
            DataSet ds = dal.GetLiveServerDisabledList(null);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 获取存收付方式
        /// </summary>
        /// <returns></returns>
        public List<PaymentMaster> GetIncomeOutList(params string[] vs)
        {
            DataSet ds = dal.GetIncomeOutList(null);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 判断付款方式是否可用
        /// </summary>
        /// <param name="strPayCode"></param>
        /// <returns></returns>
        public bool CheckValidPayCode(string strPayCode)
        {
            // The result is true only when the code exists and Disabled holds the string "0"; an
            // unknown code or any other Disabled value gives false.
            bool blnSuccess = false;
            var objPayment = this.GetModelPayCode(strPayCode);
            if (objPayment != null && objPayment.Disabled=="0")
            {
                blnSuccess = true;
            }
            return blnSuccess;
        }
        /// <summary>
        /// 查询所有
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        /// <summary>
        /// 获取记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获取一个对象实体列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<PaymentMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // The table is mapped without an emptiness check; compare DataTableToList below, which
            // guards against a null or empty table.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public List<PaymentMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Maps through this class's DataTableToList, so an empty page yields an empty list
            // rather than whatever the DAL returns for no rows.
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 转换数据表为实体列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<PaymentMaster> DataTableToList(DataTable dt)
        {
            // Starts with an empty list and calls the DAL mapper only when the table has rows, so
            // callers never receive null from this method.
            List<PaymentMaster> modelList = new List<PaymentMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }
        #region liveserver 付款方式同步添加
        public ResultModel<string> PayAdd(List<PaymentMaster> lstPayments)
        {
            ResultModel<string> result = new ResultModel<string>();
            // One AddExd command is built per payment, and all of them are then committed in a
            // single transaction. A null list throws at the foreach before anything runs.
            List<DBSQLCommand> dbSQLCommandLst = new List<DBSQLCommand>();
            foreach (PaymentMaster pcg in lstPayments)
            {
                    dbSQLCommandLst.Add(dal.AddExd(pcg));
            }
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(dbSQLCommandLst);
            return result;
        }
        #endregion
    }
}
