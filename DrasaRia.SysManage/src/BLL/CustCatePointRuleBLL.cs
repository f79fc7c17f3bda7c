/*
 * Handles category point rules between callers and CustCatePointRuleDAL. Reads come back as entity
 * lists. Writes are checked field by field before they reach the DAL, and each write reports
 * through ResultModel<string>. A failed check returns at once with only ErrorMessage set;
 * otherwise IsSuccess carries the DAL's bool. Bulk deletes build one delete command per id and run
 * them together through SQLHelper's ExecuteSqlTran. GetInstance and getInstance share one static
 * field, so both return the same object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.Common;
using DrasaRia.TData;

namespace DrasaRia.SysManage.BLL
{
    public class CustCatePointRuleBLL
    {
        private readonly CustCatePointRuleDAL dal = new CustCatePointRuleDAL();
        private static CustCatePointRuleBLL instance;
        private CustCatePointRuleBLL()
        {
        }

        public static CustCatePointRuleBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new CustCatePointRuleBLL();
            }
            return instance;
        }

        /// <summary>
        /// Has the same body as GetInstance and uses the same static field, so mixing the two
        /// spellings still yields one object.
        /// </summary>
        public static CustCatePointRuleBLL getInstance()
        {
            if (instance == null)
            {
                instance = new CustCatePointRuleBLL();
            }
            return instance;
        }

        /// <summary>
        /// Builds an optional CateId filter and wraps the matching rules in a ResultModel; only
        /// Data is set on the result.
        /// </summary>
        public ResultModel<List<CustCatePointRule>> GetResultMoudle(string CateId)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            // CateId passes through Utils.ReplaceSQLiteCharacters before the emptiness test, so
            // the test applies to the processed value.
            CateId = Utils.ReplaceSQLiteCharacters(CateId);
            // An empty or null id leaves strWhere empty and parameter null, so GetList is called
            // without a filter.
            if (!string.IsNullOrEmpty(CateId))
            {
                strWhere = " and CateId=@CateId";
                // The id is bound as a String parameter declared with size 50, not concatenated
                // into the SQL.
                parameter = new SQLiteParameter[] {
                    new SQLiteParameter("@CateId", DbType.String,50)
                };
                parameter[0].Value = CateId;
            }
            ResultModel<List<CustCatePointRule>> rm = new ResultModel<List<CustCatePointRule>>();
            // getInstance() returns this same shared object, so this call runs the GetList below.
            rm.Data = getInstance().GetList(strWhere, parameter);
            return rm;
        }
        /// <summary>
        /// 获取过滤记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return this.dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 分页查询表头信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<CustCatePointRule> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // pageSize and pageIndex go unchanged to the DAL, which builds the paged query; only
            // the first table of its DataSet is mapped.
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<CustCatePointRule> GetList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// DataTable转化实体对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<CustCatePointRule> DataTableToList(DataTable dt)
        {
            // The list starts empty, so a null or row-less table yields an empty list rather than
            // null.
            List<CustCatePointRule> lst = new List<CustCatePointRule>();
            if (dt != null && dt.Rows.Count > 0)
            {
                lst = this.dal.DataTableToList(dt);
            }
            return lst;
        }


        /// <summary>
        /// 判断类别是否存在
        /// </summary>
        /// <param name="cateid"></param>
        /// <returns></returns>
        public bool IsExistCateId(string cateid)
        {
            return dal.IsExistCateId(cateid);
        }

        /// <summary>
        /// 判断类别是否存在-含追加的服务
        /// </summary>
        /// <param name="cateid"></param>
        /// <returns></returns>
        public bool IsExistCateIdDelete(string cateid)
        {
            return dal.IsExistCateIdDelete(cateid);
        }

        /// <summary>
        /// 判断积分机制是否存在
        /// </summary>
        /// <param name="storeid"></param>
        /// <returns></returns>
        public string IsExistPoint(string storeid)
        {
            return dal.IsExistPoint(storeid);
        }

        /// <summary>
        /// 获取消费金额比例
        /// </summary>
        /// <param name="storeid"></param>
        /// <returns></returns>
        public string GetSalesAmtPoint(string storeid)
        {
            return dal.GetSalesAmtPoint(storeid);
        }
      

        /// <summary>
        /// 修改积分规则表信息(特别修改)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Update(CustCatePointRule model)
        {
            // Checks run in order: model, then cateId, then lastUpdateBy. For example, a model
            // with cateId set but no lastUpdateBy returns the operator message and never reaches
            // dal.Update.
            ResultModel<string> rm = new ResultModel<string>();
            if (model == null)
            {
                rm.ErrorMessage = "数据不允许为空";
                return rm;
            }
            if (string.IsNullOrEmpty(model.cateId))
            {
                rm.ErrorMessage = "类别名称不允许为空.";
                return rm;
            }
            if (string.IsNullOrEmpty(model.lastUpdateBy))
            {
                rm.ErrorMessage = "无法获取操作员信息，请联系管理员或重新登录.";
                return rm;
            }
            bool blResult = dal.Update(model);
            // IsSuccess mirrors the DAL result; on a false result ErrorMessage stays unset.
            rm.IsSuccess = blResult;
            return rm;
        }


        /// <summary>
        /// 修改积分规则表删除标记
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> UpdateDelete(CustCatePointRule model)
        {
            // Runs the same three checks as Update, but the change goes through dal.UpdateDelete.
            ResultModel<string> rm = new ResultModel<string>();
            if (model == null)
            {
                rm.ErrorMessage = "数据不允许为空";
                return rm;
            }
            if (string.IsNullOrEmpty(model.cateId))
            {
                rm.ErrorMessage = "类别名称不允许为空.";
                return rm;
            }
            if (string.IsNullOrEmpty(model.lastUpdateBy))
            {
                rm.ErrorMessage = "无法获取操作员信息，请联系管理员或重新登录.";
                return rm;
            }
            bool blResult = dal.UpdateDelete(model);
            rm.IsSuccess = blResult;
            return rm;

        }

        /// <summary>
        /// 增加积分规则表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> Add(CustCatePointRule model)
        {
            // Requires storeId where Update requires lastUpdateBy. cateId is checked first, so a
            // model missing both gets the category message.
            ResultModel<string> rm = new ResultModel<string>();
            if (model == null)
            {
                rm.ErrorMessage = "数据不允许为空";
                return rm;
            }
            if (string.IsNullOrEmpty(model.cateId))
            {
                rm.ErrorMessage = "类别名称不允许为空";
                return rm;
            }
            if (string.IsNullOrEmpty(model.storeId))
            {
                rm.ErrorMessage = "无法获取商家信息，请联系管理员或重新登录";
                return rm;
            }
            bool blResult = dal.Add(model);
            rm.IsSuccess = blResult;
            return rm;
        }

        /// <summary>
        /// 增加积分规则表 积分设置功能
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> AddPointConfig(CustCatePointRule model)
        {
            // Inserts through the same dal.Add as Add but without the cateId requirement; only the
            // model and storeId are checked.
            ResultModel<string> rm = new ResultModel<string>();
            if (model == null)
            {
                rm.ErrorMessage = "数据不允许为空";
                return rm;
            }
            if (string.IsNullOrEmpty(model.storeId))
            {
                rm.ErrorMessage = "无法获取商家信息，请联系管理员或重新登录";
                return rm;
            }
            bool blResult = dal.Add(model);
            rm.IsSuccess = blResult;
            return rm;
        }

        /// <summary>
        /// 修改积分规则表信息 积分设置功能
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public ResultModel<string> UpdatePointConfig(CustCatePointRule model)
        {
            // Uses the same dal.Update as Update and skips only the cateId check.
            ResultModel<string> rm = new ResultModel<string>();
            if (model == null)
            {
                rm.ErrorMessage = "数据不允许为空";
                return rm;
            }

            if (string.IsNullOrEmpty(model.lastUpdateBy))
            {
                rm.ErrorMessage = "无法获取操作员信息，请联系管理员或重新登录.";
                return rm;
            }
            bool blResult = dal.Update(model);
            rm.IsSuccess = blResult;
            return rm;

        }

        /// <summary>
        /// 批量删除积分规则表
        /// </summary>
        /// <param name="strIds"></param>
        /// <returns></returns>
        public ResultModel<string> DeleteByMultiId(string strIds)
        {
            ResultModel<string> rm = new ResultModel<string>();
            // IsSuccess starts false so that the empty-input return reports failure explicitly.
            rm.IsSuccess = false;
            if (string.IsNullOrEmpty(strIds))
            {
                rm.ErrorMessage = "参数为空.";
                return rm;
            }
            List<DBSQLCommand> lstSqlAll = new List<DBSQLCommand>();
            // Ids are comma separated and empty segments are skipped. So "a,,b," queues two delete
            // commands, and "," queues none and passes an empty list to ExecuteSqlTran.
            string[] _strIds = strIds.Split(',');
            foreach (string _strId in _strIds)
            {
                if (!string.IsNullOrEmpty(_strId))
                {
                    lstSqlAll.Add(dal.DeleteCommand(_strId));
                }
            }
            // All deletes go to ExecuteSqlTran in one call, and its bool becomes IsSuccess.
            rm.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSqlAll);
            return rm;
        }
    }
}
