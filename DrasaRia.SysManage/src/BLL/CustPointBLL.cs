/*
 * Reads and saves member-point settings stored as store parameter rows, using BaseParamBLL's
 * reflection mapping in both directions, and switches the points-payment method on or off in
 * POS_Payment. Instances are created lazily through GetInstance.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 会员积分及会员相关参数
    /// </summary>
    public class CustPointBLL
    {
        private static CustPointBLL instance;

        private CustPointBLL() { }

        public static CustPointBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new CustPointBLL();
            }
            return instance;
        }

        public CustPointMaster GetCustPointByParam(List<ParamMaster> lst)
        {
            return BaseParamBLL.GetModelByParam<CustPointMaster>(lst);
        }

        public CustCodeSelfNumMaster GetCustCodeSelfNumParam(List<ParamMaster> lst)
        {
            return BaseParamBLL.GetModelByParam<CustCodeSelfNumMaster>(lst);
        }

        public CustomerSetting GetCustomerSetting(List<ParamMaster> lst)
        {
            return BaseParamBLL.GetModelByParam<CustomerSetting>(lst);
        }

        /// <summary>
        /// 读取会员积分配置
        /// </summary>
        public CustPointMaster GetCustPoint()
        {
            CustPointMaster model = new CustPointMaster();
            SQLiteParameter[] parameters = { new SQLiteParameter("@ParamType", DbType.String, 50) };
            // The filter value comes from a default CustPointMaster, so the query matches the
            // ParamType that GetModelByParam filters on.
            parameters[0].Value = model.ParamType;
            return GetCustPointByParam(ParamBLL.GetInstance().GetModelList(" AND ParamType=@ParamType ", parameters));
        }

        /// <summary>
        /// 保存会员积分配置（参数不存在时先新增，再更新）
        /// </summary>
        public ResultModel<bool> SaveCustPoint(CustPointMaster model, string lastUpdateTime)
        {
            ResultModel<bool> result = new ResultModel<bool>();
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();
            // The store id is null, and every row is still passed to AddParam below.
            foreach (ParamMaster param in BaseParamBLL.GetParamList(model, model.LastUpdateBy, null))
            {
                // The insert runs immediately, before and outside the transaction below. Its
                // return value is not checked.
                ParamBLL.GetInstance().AddParam(param);
                // Set after AddParam, so only the update command carries this timestamp.
                param.LastUpdateTime = lastUpdateTime;
                lstCommand.Add(ParamBLL.GetInstance().UpdateCommand(param));
            }
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
            // Data simply mirrors IsSuccess.
            result.Data = result.IsSuccess;
            return result;
        }

        /// <summary>
        /// 启用/停用积分抵现支付方式
        /// </summary>
        public bool SavePayMent(bool open)
        {
            SQLiteParameter[] parameters = {
                new SQLiteParameter("@Disabled", open ? "0" : "1"),
                new SQLiteParameter("@PayCode", DrasaRia.SysConfig.PCPayCode) };
            // open=true writes Disabled "0" and also resets IsUpload to 0. The result is true only
            // when at least one row with the configured PCPayCode was updated.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("UPDATE POS_Payment SET Disabled=@Disabled, IsUpload=0 WHERE PayCode=@PayCode;", parameters) > 0;
        }
    }
}
