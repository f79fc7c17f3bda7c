using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 门店参数（POS_StoreParam）业务逻辑
    /// </summary>
    public class ParamBLL
    {
        private static ParamBLL instance;
        private readonly ParamDAL dal = new ParamDAL();

        private ParamBLL() { }

        public static ParamBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new ParamBLL();
            }
            return instance;
        }

        /// <summary>
        /// 获得参数列表（strWhere 以 AND 开头，为空取全部）
        /// </summary>
        public List<ParamMaster> GetModelList(string strWhere, SQLiteParameter[] parameter = null)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return ds == null || ds.Tables.Count == 0 ? new List<ParamMaster>() : dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 取某参数类型下的全部参数
        /// </summary>
        private List<ParamMaster> GetModelListByType(string paramType)
        {
            SQLiteParameter[] parameters = { new SQLiteParameter("@ParamType", DbType.String, 50) };
            parameters[0].Value = paramType;
            return GetModelList(" AND ParamType=@ParamType ", parameters);
        }

        /// <summary>
        /// 基础参数（BaseSetting）
        /// </summary>
        public List<ParamMaster> GetBaseParamList()
        {
            return GetModelListByType(new BaseParamMaster().ParamType);
        }

        public List<ParamMaster> GetBaseParamListStr()
        {
            return GetBaseParamList();
        }

        /// <summary>
        /// 会员积分参数（CustomerPoint，含倍积分设置）
        /// </summary>
        public List<ParamMaster> GetCustMultiPointParamList()
        {
            return GetModelListByType(new CustPointMaster().ParamType);
        }

        /// <summary>
        /// 联动参数（POS_StoreLinkagesParam）
        /// </summary>
        public List<ParamMaster> GetLinkagesParamModelList(string strWhere, SQLiteParameter[] parameter = null)
        {
            DataSet ds = dal.GetLinkagesList(strWhere, parameter);
            return ds == null || ds.Tables.Count == 0 ? new List<ParamMaster>() : dal.DataTableToList(ds.Tables[0]);
        }

        public DBSQLCommand UpdateCommand(ParamMaster model)
        {
            return dal.UpdateCommand(model);
        }

        /// <summary>
        /// 参数不存在时新增
        /// </summary>
        public bool AddParam(ParamMaster model)
        {
            return dal.Add(model);
        }

        public DataSet GetStoreDicItem(string typeNo)
        {
            return dal.GetStoreDicItem(typeNo);
        }

        /// <summary>
        /// 保存营业参数进阶设置
        /// </summary>
        public bool SaveAdvanceSetting(AdvanceSetting model, string lastUpdateBy, string storeId)
        {
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();
            foreach (ParamMaster param in BaseParamBLL.GetParamList(model, lastUpdateBy, storeId))
            {
                AddParam(param);
                lstCommand.Add(UpdateCommand(param));
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
        }

        public CommissionYaltyMaster GetCommissionYalty()
        {
            return BaseParamBLL.GetModelByParam<CommissionYaltyMaster>(GetModelListByType(new CommissionYaltyMaster().ParamType));
        }

        public List<CustCatePointRule> GetCustCatePointRuleList()
        {
            return CustCatePointRuleBLL.GetInstance().GetList(string.Empty, null);
        }

        /// <summary>
        /// 是否需要交班（HandoverSetting.NeedHandover 为 "1"）
        /// </summary>
        public bool GetHOSetting()
        {
            ParamMaster param = GetModelListByType("HandoverSetting").Find(p => string.Compare(p.ParamKey, "NeedHandover", true) == 0);
            return param != null && param.ParamValue == "1";
        }

        /// <summary>
        /// 保存交班是否打印（HandoverSetting.HOIsNeedPrint，Y/N）
        /// </summary>
        public bool SetHOIsPrintSetting(string staffId, bool isPrint)
        {
            ParamMaster param = new ParamMaster();
            param.ParamType = "HandoverSetting";
            param.ParamKey = "HOIsNeedPrint";
            param.ParamValue = isPrint ? "Y" : "N";
            param.LastUpdateBy = staffId;
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();
            lstCommand.Add(UpdateCommand(param));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
        }

        /// <summary>
        /// 是否显示会员面板（本机界面设置）
        /// </summary>
        public bool GetShowCustSetting()
        {
            return UISettingDAL.GetInstance().GetUIParamSetting().ShowCustomerPanel;
        }

        /// <summary>
        /// 消费机设置（本机 ini）
        /// </summary>
        public ParmMaster GetXFJSettingModel()
        {
            ParmMaster model = new ParmMaster();
            model.XFJPort = ParamDAL.XFJPort;
            model.XFJBaudRate = ParamDAL.XFJBaudRate;
            model.XFJName = ParamDAL.XFJName;
            model.XFJPostMethod = ParamDAL.XFJPostMethod;
            return model;
        }

        /// <summary>
        /// 保存消费机设置（本机 ini）
        /// </summary>
        public bool SaveElecSetting(ParmMaster model)
        {
            try
            {
                ParamDAL.XFJPort = model.XFJPort;
                ParamDAL.XFJBaudRate = model.XFJBaudRate;
                ParamDAL.XFJName = model.XFJName;
                ParamDAL.XFJPostMethod = model.XFJPostMethod;
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
