/*
 * Reads and saves store parameter rows through ParamDAL, grouped by ParamType. It also reads and
 * writes local UI settings, the ini-backed consumption-terminal settings and category point rules.
 * Most saves build rows from key/value pairs with GetParams and pass them to SaveParamList, which
 * runs all updates in one SQLHelper transaction. Inserts through AddParam happen first and
 * separately, and only for rows that carry a store id. Chained saves stop at the first failing
 * step. The class also holds the rounding rules for sale totals and label prices.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ResultModel;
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
        /// <summary>
        /// A single DAL instance shared by every call on the singleton.
        /// </summary>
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
            // A null DataSet or one with no tables gives an empty list, so callers never receive
            // null.
            return ds == null || ds.Tables.Count == 0 ? new List<ParamMaster>() : dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 取某参数类型下的全部参数
        /// </summary>
        private List<ParamMaster> GetModelListByType(string paramType)
        {
            // The type is passed as a parameter. The condition starts with AND, as GetModelList
            // expects.
            SQLiteParameter[] parameters = { new SQLiteParameter("@ParamType", DbType.String, 50) };
            parameters[0].Value = paramType;
            return GetModelList(" AND ParamType=@ParamType ", parameters);
        }

        /// <summary>
        /// 门店全部参数（调用方按参数Key查找）
        /// </summary>
        public List<ParamMaster> GetBaseParamList()
        {
            // An empty condition returns rows of every ParamType.
            return GetModelList(string.Empty);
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
            // The type comes from a default CustPointMaster, the same value GetModelByParam uses
            // to filter.
            return GetModelListByType(new CustPointMaster().ParamType);
        }

        /// <summary>
        /// 联动参数（POS_StoreLinkagesParam）
        /// </summary>
        public List<ParamMaster> GetLinkagesParamModelList(string strWhere, SQLiteParameter[] parameter = null)
        {
            DataSet ds = dal.GetLinkagesList(strWhere, parameter);
            // Uses the same empty-list fallback as GetModelList, but against the linkages table.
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
            // The save paths call this before building each update command, and none of them check
            // the returned value.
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
            // Unlike SaveParamList, this path calls AddParam for every row, whatever its store id.
            foreach (ParamMaster param in BaseParamBLL.GetParamList(model, lastUpdateBy, storeId))
            {
                AddParam(param);
                lstCommand.Add(UpdateCommand(param));
            }
            // Only the update commands run inside the transaction; the inserts above have already
            // been executed.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
        }

        public CommissionYaltyMaster GetCommissionYalty()
        {
            // The same default ParamType is used both for the query and for the mapping filter.
            return BaseParamBLL.GetModelByParam<CommissionYaltyMaster>(GetModelListByType(new CommissionYaltyMaster().ParamType));
        }

        public List<CustCatePointRule> GetCustCatePointRuleList()
        {
            return CustCatePointRuleBLL.GetInstance().GetList(string.Empty, null);
        }

        /// <summary>
        /// 品类积分规则写入当前分类名称，名称有变化的规则标记为待上传
        /// </summary>
        public bool UpDataCustCatePointRule()
        {
            // A correlated subquery that looks up the current name of each rule's category by
            // CateId. It yields NULL when no category has that Id.
            string cateName = "(SELECT g.CateName FROM POS_Category g WHERE g.Id=POS_CustCatePointRule.CateId)";
            // Only non-deleted rules with a CateId and a changed name are touched, and those get
            // IsUpload=0. ifnull on both sides makes NULL and "" count as equal. For example, a
            // rule stored as "Fruit" whose category is now "Fresh Fruit" is updated, while a rule
            // whose category row is gone gets a NULL name.
            string sql = string.Format("UPDATE POS_CustCatePointRule SET cateName={0},IsUpload=0 WHERE IsDelete=0 AND ifnull(CateId,'')<>'' AND ifnull(cateName,'')<>ifnull({0},'');", cateName);
            // Zero updated rows still counts as success.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql, null) >= 0;
        }

        /// <summary>
        /// 是否需要交班（HandoverSetting.NeedHandover 为 "1"）
        /// </summary>
        public bool GetHOSetting()
        {
            // The key match ignores case, and Find takes the first matching row.
            ParamMaster param = GetModelListByType("HandoverSetting").Find(p => string.Compare(p.ParamKey, "NeedHandover", true) == 0);
            // A missing row, or any value other than exactly "1", means no handover.
            return param != null && param.ParamValue == "1";
        }

        /// <summary>
        /// 保存交班是否打印（HandoverSetting.HOIsNeedPrint，Y/N）
        /// </summary>
        public bool SetHOIsPrintSetting(string staffId, bool isPrint)
        {
            // Stored as "Y"/"N", unlike NeedHandover, which uses "1"/"0". No store id is given, so
            // only an existing row is updated.
            return SaveParams("HandoverSetting", staffId, "HOIsNeedPrint", isPrint ? "Y" : "N");
        }

        /// <summary>
        /// 是否显示会员面板（本机界面设置）
        /// </summary>
        public bool GetShowCustSetting()
        {
            // Read from the local UI settings, not from POS_StoreParam.
            return UISettingDAL.GetInstance().GetUIParamSetting().ShowCustomerPanel;
        }

        /// <summary>
        /// 会员选择是否开启（本机界面设置）
        /// </summary>
        public bool GetShowCustSelectSetting()
        {
            return UISettingDAL.GetInstance().GetUIParamSetting().ShowCustSelect;
        }

        /// <summary>
        /// 保存会员设置：会员选择、生日提醒、最近售价、到期提醒、开卡提醒及押金
        /// </summary>
        public ResultModel<bool> SaveCustParamSetting(string lastUpdateBy, bool showCustSelect, string custBirthdayRemind, string custBirthdayRemindDay, string baseLastSPrice,
            string custDueDate, string custDueDateDay, string custOpenCard, string custOpenCardDay, string custForegift)
        {
            ResultModel<bool> result = new ResultModel<bool>();
            // The store id is null, so SaveParamList only updates existing rows and inserts none.
            List<ParamMaster> lst = GetParams(new BaseParamMaster().ParamType, lastUpdateBy, null, "CustBirthdayRemind", custBirthdayRemind, "CustBirthdayRemindDay", custBirthdayRemindDay,
                "BaseLastSPrice", baseLastSPrice, "CustDueDate", custDueDate, "CustDueDateDay", custDueDateDay, "CustOpenCard", custOpenCard, "CustOpenCardDay", custOpenCardDay);
            // "SelectSetup" 表示本版本不在此设置押金
            if (custForegift != "SelectSetup")
            {
                // The deposit is stored under CustPointMaster's ParamType, not the base type used
                // for the other keys.
                lst.AddRange(GetParams(new CustPointMaster().ParamType, lastUpdateBy, null, "CustForegift", custForegift));
            }
            // The UI flag is written only after the parameter transaction succeeds. If the UI save
            // then fails, the parameters stay saved and the result reports failure.
            result.IsSuccess = SaveParamList(lst);
            if (result.IsSuccess)
            {
                // Reads the whole UI settings object first, so fields other than ShowCustSelect
                // are written back unchanged.
                UISettingMaster uiSetting = UISettingDAL.GetInstance().GetUIParamSetting();
                uiSetting.ShowCustSelect = showCustSelect;
                result.IsSuccess = UISettingDAL.GetInstance().SaveUIParamSetting(uiSetting);
            }
            result.Data = result.IsSuccess;
            return result;
        }

        /// <summary>
        /// 消费机设置（本机 ini）
        /// </summary>
        public ParmMaster GetXFJSettingModel()
        {
            ParmMaster model = new ParmMaster();
            // The values come from ParamDAL's static properties rather than from the database.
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
            // Any exception from a setter returns false. Setters that ran before the failure keep
            // their new values.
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

        /// <summary>
        /// 按参数类型生成一组参数（Key、值依次成对给出）
        /// </summary>
        private static List<ParamMaster> GetParams(string paramType, string lastUpdateBy, string storeId, params string[] keyValues)
        {
            List<ParamMaster> lst = new List<ParamMaster>();
            // Keys and values alternate, and a trailing key with no value is ignored. For example,
            // ("A","1","B") gives one row, A=1.
            for (int i = 0; i + 1 < keyValues.Length; i += 2)
            {
                ParamMaster param = new ParamMaster();
                param.StoreId = storeId;
                param.ParamType = paramType;
                param.ParamKey = keyValues[i];
                param.ParamValue = keyValues[i + 1];
                param.LastUpdateBy = lastUpdateBy;
                lst.Add(param);
            }
            return lst;
        }

        /// <summary>
        /// 在一个事务中更新参数；给出门店时先新增不存在的参数
        /// </summary>
        private bool SaveParamList(List<ParamMaster> lst)
        {
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();
            foreach (ParamMaster param in lst)
            {
                // Rows with a store id are inserted first if needed. Rows with a null or empty
                // store id are only updated, so a missing row is not created.
                if (!string.IsNullOrEmpty(param.StoreId))
                {
                    AddParam(param);
                }
                lstCommand.Add(UpdateCommand(param));
            }
            // All update commands are committed together, or the result is false.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommand);
        }

        private bool SaveParams(string paramType, string lastUpdateBy, params string[] keyValues)
        {
            return SaveParamList(GetParams(paramType, lastUpdateBy, null, keyValues));
        }

        private bool SaveBaseParams(string lastUpdateBy, params string[] keyValues)
        {
            // Every "base" save uses BaseParamMaster's default ParamType.
            return SaveParams(new BaseParamMaster().ParamType, lastUpdateBy, keyValues);
        }

        /// <summary>
        /// 保存收入类型、标签金额取整方式
        /// </summary>
        public bool SaveOtherSetupBasicSetting(string lastUpdateBy, string baseIncomeType, string labelRoundtype)
        {
            return SaveBaseParams(lastUpdateBy, "BaseIncomeType", baseIncomeType, "LabelRoundtype", labelRoundtype);
        }

        /// <summary>
        /// 保存IC卡密码及读卡方式
        /// </summary>
        public bool SaveICBasicSetting(string lastUpdateBy, string baseICPass, string baseICReadType)
        {
            return SaveBaseParams(lastUpdateBy, "BaseICPass", baseICPass, "BaseICReadType", baseICReadType);
        }

        /// <summary>
        /// 保存IC卡读卡方式
        /// </summary>
        public bool SaveICReadTypeBasicSetting(string lastUpdateBy, string baseICReadType)
        {
            return SaveBaseParams(lastUpdateBy, "BaseICReadType", baseICReadType);
        }

        /// <summary>
        /// 保存数量小数位数
        /// </summary>
        public bool SaveWeightQtyNumber(string lastUpdateBy, string qtyNumber)
        {
            return SaveBaseParams(lastUpdateBy, "QtyNumber", qtyNumber);
        }

        /// <summary>
        /// 保存交班隐藏金额及显示列
        /// </summary>
        public bool SaveBaseHiddenAmountBasicSetting(string lastUpdateBy, string baseHiddenAmount, string baseHAShowCloumn)
        {
            return SaveBaseParams(lastUpdateBy, "BaseHiddenAmount", baseHiddenAmount, "BaseHAShowCloumn", baseHAShowCloumn);
        }

        /// <summary>
        /// 保存厨打设置
        /// </summary>
        public bool SaveBaseSettingKitPrint(string lastUpdateBy, string baseXdKitPrint, string basePayKitPrint, string baseKitCook)
        {
            return SaveBaseParams(lastUpdateBy, "BaseXdKitPrint", baseXdKitPrint, "BasePayKitPrint", basePayKitPrint, "BaseKitCook", baseKitCook);
        }

        /// <summary>
        /// 保存商品编码生成规则
        /// </summary>
        public bool SaveCodeBasicSetting(string lastUpdateBy, string isUsedSetting, string itemCodeLength, string itemCodeStep, string itemCodeStartNum, string itemCodePrefix, string itemCodePrefixVal)
        {
            return SaveParams(new ItemCodeMaster().ParamType, lastUpdateBy, "IsUsedSetting", isUsedSetting, "ItemCodeLength", itemCodeLength,
                "ItemCodeStep", itemCodeStep, "ItemCodeStartNum", itemCodeStartNum, "ItemCodePrefix", itemCodePrefix, "ItemCodePrefixVal", itemCodePrefixVal);
        }

        /// <summary>
        /// 保存商品自编码生成规则
        /// </summary>
        public bool SaveSelfNumBasicSetting(string lastUpdateBy, string isUsedSelfNumSetting, string selfNumLength, string selfNumStep, string selfNumStartNum, string selfNumPrefix, string selfNumPrefixVal)
        {
            return SaveParams(new SelfNumMaster().ParamType, lastUpdateBy, "IsUsedSelfNumSetting", isUsedSelfNumSetting, "SelfNumLength", selfNumLength,
                "SelfNumStep", selfNumStep, "SelfNumStartNum", selfNumStartNum, "SelfNumPrefix", selfNumPrefix, "SelfNumPrefixVal", selfNumPrefixVal);
        }

        /// <summary>
        /// 保存副屏广告休眠设置
        /// </summary>
        public bool SaveScreenAdsTunOffCloudPramSetting(string lastUpdateBy, string isScreenAdsTunOff)
        {
            return SaveParams(new ScreenAdsTunOffMaster().ParamType, lastUpdateBy, "IsScreenAdsTunOff", isScreenAdsTunOff);
        }

        /// <summary>
        /// 保存硬件、打印、是否交班及是否显示会员面板设置
        /// </summary>
        public ResultModel<bool> SaveParamSetting(HardwareSettingMaster hwSetting, PrinterSettingMaster printerSetting, bool needHandover, bool showCustPanel)
        {
            // The steps run in order: hardware, printer, handover, UI panel. Each runs only if the
            // previous one succeeded, and the returned object reflects the first failure.
            ResultModel<bool> result = HardwareSettingBLL.GetInstance().SaveHWSettingMaster(hwSetting);
            if (result.IsSuccess)
            {
                result = PrinterSettingBLL.GetInstance().SavePrinterSetting(printerSetting);
            }
            if (result.IsSuccess)
            {
                // The editor name is taken from the printer settings. The value is written as
                // "1"/"0", the format GetHOSetting reads.
                result.IsSuccess = SaveParams("HandoverSetting", printerSetting.LastUpdateBy, "NeedHandover", needHandover ? "1" : "0");
            }
            if (result.IsSuccess)
            {
                // Read-modify-write, so only ShowCustomerPanel changes in the local UI settings.
                UISettingMaster uiSetting = UISettingDAL.GetInstance().GetUIParamSetting();
                uiSetting.ShowCustomerPanel = showCustPanel;
                result.IsSuccess = UISettingDAL.GetInstance().SaveUIParamSetting(uiSetting);
            }
            return result;
        }

        /// <summary>
        /// 保存基础设置：交班、零钱备用金及基础参数
        /// </summary>
        public bool SaveBasicSetting(string lastUpdateBy, bool isInit, bool needHandover, bool openPettyCash, string qtyNumber, string roundType, string transferOfChange,
            string defaultPayCode, string priceNumber, string costType, string neStockAllowSales, string singleRoundType, string salesPriceIsLowCostPrice, string defaultYdPayCode,
            string baseIsChangeWeight, string baseTransferAmtTips, string baseNoCodeProfit, string baseGroupCost, string baseNoCodeProfitRate, bool localYdPay)
        {
            // NeedHandover uses "1"/"0" while OpenPettyCash uses "Y"/"N", both under the
            // HandoverSetting type.
            List<ParamMaster> lst = GetParams("HandoverSetting", lastUpdateBy, null, "NeedHandover", needHandover ? "1" : "0", "OpenPettyCash", openPettyCash ? "Y" : "N");
            lst.AddRange(GetParams(new BaseParamMaster().ParamType, lastUpdateBy, null, "QtyNumber", qtyNumber, "RoundType", roundType, "TransferOfChange", transferOfChange,
                "DefaultPayCode", defaultPayCode, "PriceNumber", priceNumber, "CostType", costType, "NeStockAllowSales", neStockAllowSales, "SingleRoundType", singleRoundType,
                "SalesPriceIsLowCostPrice", salesPriceIsLowCostPrice, "DefaultYdPayCode", defaultYdPayCode, "BaseIsChangeWeight", baseIsChangeWeight,
                "BaseTransferAmtTips", baseTransferAmtTips, "BaseNoCodeProfit", baseNoCodeProfit, "BaseGroupCost", baseGroupCost, "BaseNoCodeProfitRate", baseNoCodeProfitRate));
            // The store id is null, so these rows are only updated.
            return SaveParamList(lst);
        }

        /// <summary>
        /// 保存免密登录、退单记账、挂单、顾客价、不退货、超额提醒及单据数量
        /// </summary>
        public bool SaveCustBirthdayBasicSetting(string lastUpdateBy, string passwordFreeLogin, string baseIsReturnBookkeeping, string hoAllowSuspend, string baseIsPriceCustom,
            string baseNotReturned, string overstepRemind, string baseBillQty, string storeId)
        {
            // The store id is passed through, so when it is non-empty, missing rows are inserted
            // before the update.
            return SaveParamList(GetParams(new BaseParamMaster().ParamType, lastUpdateBy, storeId, "PasswordFreeLogin", passwordFreeLogin, "BaseIsReturnBookkeeping", baseIsReturnBookkeeping,
                "HOAllowSuspend", hoAllowSuspend, "BaseIsPriceCustom", baseIsPriceCustom, "BaseNotReturned", baseNotReturned, "OverstepRemind", overstepRemind, "BaseBillQty", baseBillQty));
        }

        /// <summary>
        /// 保存员工相关设置
        /// </summary>
        public bool SaveBasicSettingStaff(string lastUpdateBy, string baseDeductType, string baseBounsNegGp, string baseCashierAsSalesman, string baseCZCashierAsSalesman, string selectSalesman, string selectWorkman, string storeId)
        {
            return SaveParamList(GetParams(new BaseParamMaster().ParamType, lastUpdateBy, storeId, "BaseDeductType", baseDeductType, "BaseBounsNegGp", baseBounsNegGp,
                "BaseCashierAsSalesman", baseCashierAsSalesman, "BaseCZCashierAsSalesman", baseCZCashierAsSalesman, "SelectSalesman", selectSalesman, "SelectWorkman", selectWorkman));
        }

        /// <summary>
        /// 保存会员相关基础设置
        /// </summary>
        public bool SaveBasicSettingTwo(string lastUpdateBy, string custNamePrint, string custSMSValid, string custVaguePrint, string baseCustDepositBfree, string custCodePrint, string custQLocal,
            string baseNoVNDiscout, string baseNoValueAd, string custCkDgSales, string isSendingStockTurnStock, string baseCustVal, string storeId)
        {
            // This list is saved under BaseParamMaster's ParamType.
            List<ParamMaster> lst = GetParams(new BaseParamMaster().ParamType, lastUpdateBy, storeId, "CustNamePrint", custNamePrint, "CustVaguePrint", custVaguePrint,
                "BaseCustDepositBfree", baseCustDepositBfree, "CustCodePrint", custCodePrint, "BaseNoVNDiscout", baseNoVNDiscout, "BaseNoValueAd", baseNoValueAd,
                "isSendingStockTurnStock", isSendingStockTurnStock, "BaseCustVal", baseCustVal);
            // These three keys go under CustPointMaster's ParamType, in the same transaction as
            // the base keys above.
            lst.AddRange(GetParams(new CustPointMaster().ParamType, lastUpdateBy, storeId, "CustSMSValid", custSMSValid, "CustQLocal", custQLocal, "CustCkDgSales", custCkDgSales));
            return SaveParamList(lst);
        }

        /// <summary>
        /// 整单找零处理方式(参数 RoundType, 见基础设置): 0 不抹零, 1 抹掉零头角, 2 抹掉零头分, 3 四舍五入到元,
        /// 4 四舍五入到角, 5 舍到5角; 6、7 只对现金抹零, 由付款界面处理, 这里不变. 同 CommonSales.CalcAmtByRoundType.
        /// </summary>
        public decimal GetRoundValue(decimal source, string roundType)
        {
            // Worked with 12.37: "0" gives 12.37, "1" gives 12, "2" gives 12.3, "3" gives 12, "4"
            // gives 12.4, "5" gives 12.0. Math.Floor rounds toward negative infinity, so with "1"
            // an amount of -12.37 becomes -13.
            switch (roundType)
            {
                case "0": return decimal.Round(source, 2, System.MidpointRounding.AwayFromZero);
                case "1": return System.Math.Floor(source);
                case "2": return System.Math.Floor(source * 10) / 10;
                case "3": return decimal.Round(source, 0, System.MidpointRounding.AwayFromZero);
                case "4": return decimal.Round(source, 1, System.MidpointRounding.AwayFromZero);
                // First rounds to cents using decimal.Round's default banker's rounding, then
                // floors to a multiple of 0.5. For example, 12.87 becomes 25.74, then 25, then
                // 12.5.
                case "5": return System.Math.Floor(decimal.Round(source, 2) * 2) / 2;
                case "6":
                case "7": return source;
                // Null and any unlisted code round to one decimal place, the same as "4".
                default: return decimal.Round(source, 1, System.MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// 标签金额: 先按单品尾数处理(参数 SingleRoundType: 2 四舍五入到分, 3 抹掉厘), 再按标签价格取值规则
        /// (参数 LabelRoundtype, 默认 0): 0 四舍五入至分, 1 四舍五入至角, 2 四舍五入至元, 3 抹掉零头分, 4 抹掉零头厘.
        /// </summary>
        public decimal GetLabelRoundValue(decimal source, string labelRoundType, DrasaRia.Common.SRoundType sRoundType)
        {
            // Type 2 rounds to cents away from zero. Type 3 rounds to three places using banker's
            // rounding, then floors to cents, so 12.3456 becomes 12.346 and then 12.34. Any other
            // type leaves the amount unchanged.
            if ((int)sRoundType == 2)
            {
                source = decimal.Round(source, 2, System.MidpointRounding.AwayFromZero);
            }
            else if ((int)sRoundType == 3)
            {
                source = System.Math.Floor(decimal.Round(source, 3) * 100) / 100;
            }
            // Continuing from 12.34: "1" gives 12.3, "2" gives 12, "3" gives 12.3, "4" gives
            // 12.34. "0", null and unknown codes round to cents away from zero.
            switch (labelRoundType)
            {
                case "1": return decimal.Round(source, 1, System.MidpointRounding.AwayFromZero);
                case "2": return decimal.Round(source, 0, System.MidpointRounding.AwayFromZero);
                case "3": return System.Math.Floor(source * 10) / 10;
                case "4": return System.Math.Floor(source * 100) / 100;
                default: return decimal.Round(source, 2, System.MidpointRounding.AwayFromZero);
            }
        }
    }
}
