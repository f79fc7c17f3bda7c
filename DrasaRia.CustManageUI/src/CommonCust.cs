/*
 * Finds members (customers) for the sales screens and applies the member rules used at checkout.
 * Search methods first clear the shared fields ReturnCustList and SelectCustMaster. They then
 * query the server through CustomerBLL or the local store through CustBLL, turn the JSON records
 * into CustMaster lists and fill pageCount. CommonReturnCust then picks the single match or opens
 * FrmCustomerQuery so the user can choose, passing along pageIndex, pageCount and the search text
 * for paging. The static helpers check whether a member may be sold to, and work out the highest
 * bonus-point multiplier from the parameter entries for birthday, grade, special dates and fixed
 * week or month periods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.Common;
using DrasaRia.SysManage.BLL;
using DrasaRia.TControl;
using DrasaRia.TLog;
using DrasaRia.TData;
using DrasaRia.SysManage.Entity;
using DrasaRia.StockManage.BLL;
using DrasaRia.StockManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ResultModel;
using DrasaRia.API;

namespace DrasaRia.CustManageUI
{
    /// <summary>
    /// 查询会员公共UI
    /// </summary>
    public class CommonCust
    {

        /// <summary>
        /// 所查询的会员
        /// </summary>
        public CustMaster SelectCustMaster { get; set; }
        /// <summary>
        /// Latest search result, filled by the search methods before CommonReturnCust reads it;
        /// CommonReturnCust reads its Count, so it must be non-null when that method runs.
        /// </summary>
        private List<CustMaster> ReturnCustList { get; set; }
        /// <summary>
        /// 未查询到
        /// </summary>
        private string ReturnMsg = "未查询到任何信息";
        /// <summary>
        /// pageIndex and pageSize are kept as text because the online calls take them as strings;
        /// the local lookup runs int.Parse on them, so they must always hold integer text such as
        /// the defaults "1" and "13".
        /// </summary>
        public string pageIndex = "1";
        public string pageSize = "13";
        /// <summary>
        /// Total record count reported by the last query: the server's total or the local
        /// dictionary key, reset to 0 whenever a query fails or returns code "1".
        /// </summary>
        public int pageCount = 0;
        /// <summary>
        /// 获取会员
        /// </summary>

        public event GetServerCustomerEventHandler GetServerCustomer;
        public CommonCust()
        {

        }

        /// <summary>
        /// 父窗体引用
        /// </summary>
        public Form BaseOwner { set; get; }

        /// <summary>
        /// 在线获取会员信息
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="flag">是否精确查询</param>
        /// <param name="chipCode">会员卡号</param>
        /// <param name="Msg">消息</param>
        /// <param name="isShowWait">false runs the query on the calling thread with no wait dialog</param>
        public CustMaster GetCustomerForCloud(string strWhere, string flag, string chipCode, ref string Msg, ref AccessType _accessType, bool isShowWait = true)
        {
            // 判断是否门店
            ReturnCustList = null;
            // Both fields are cleared first, so when there is no store info or no store system
            // code the method returns null instead of a member from an earlier search.
            SelectCustMaster = null;
            
            {
                //有门店信息
                if (SysConfig.GetInstance().G_StoreInfo != null)
                {
                    // The online query runs only when store info exists and the store system code
                    // is set; otherwise Msg is left untouched and null is returned.
                    if (!SysConfig.GetInstance().StoreSysCodeIsNull)
                    {
                        // 如果输入了或者扫描了卡号
                        ReturnCustList = QueryCustDataForOnline(strWhere, flag, chipCode, ref Msg, "", "", isShowWait);
                        // One match is taken directly and several matches open the picker; the
                        // fallback message is written only when the query left Msg empty, so a
                        // server message such as a not-found text is kept.
                        if (ReturnCustList != null && ReturnCustList.Count > 0)
                        {
                            CommonReturnCust(strWhere, _accessType);
                        }
                        else if (string.IsNullOrEmpty(Msg))
                        {
                            Msg = "无任何信息";

                        }
                    }
                }
            }

            // Still null when the picker was cancelled or closed without choosing a member.
            return SelectCustMaster;

        }

        /// <summary>
        /// 在线获取会员信息
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="flag">是否精确查询</param>
        /// <param name="chipCode">会员卡号</param>
        /// <param name="Msg">消息</param>
        /// <returns></returns>
        private List<CustMaster> QueryCustDataForOnline(string strWhere, string flag, string chipCode, ref string Msg, string isExactQry = "", string custName = "", bool isShowWait = true)
        {
            // Msg and pageCount are reset so each call reports only its own outcome, even when it
            // returns early.
            Msg = "";
            pageCount = 0;
            // qtype is "1" when the search text counts as a dynamic code (GetCustDynCode requires
            // an "@" and the dynamic-code switch), otherwise "0".
            string qtype = GetCustDynCode(strWhere) ? "1" : "0";
            // Queries are scoped to the parent store when ParentId is non-empty, else to this
            // store's own Id; an empty ParentId therefore falls back to Id.
            string czToStoreId = SysConfig.GetInstance().G_StoreInfo.ParentId != null && !string.IsNullOrEmpty(SysConfig.GetInstance().G_StoreInfo.ParentId) ? SysConfig.GetInstance().G_StoreInfo.ParentId : SysConfig.GetInstance().G_StoreInfo.Id;
            ResultModel<ResultComData> resultModel = null;
            List<CustMaster> lstListTemp = null;
            // TradeType is compared case-insensitively with "sv". In that branch the call runs on
            // the calling thread with no wait dialog, and empty strings go in place of
            // SearchIsWhole, isExactQry and custName, so a name-based exact search sends no name
            // here.
            if (string.Compare(SysConfig.GetInstance().G_StoreInfo.TradeType,"sv",true)==0)
            {
                resultModel = CustomerBLL.GetInstance().GetPosCustfeeList(strWhere, pageSize, pageIndex, flag, qtype, czToStoreId, "", chipCode, "", "");
            }
            else if (!isShowWait)
            {
                // With isShowWait false the same request runs synchronously, and the UI is blocked
                // until the server answers.
                resultModel = CustomerBLL.GetInstance().GetPosCustfeeList(strWhere, pageSize, pageIndex, flag, qtype, czToStoreId, SysConfig.GetInstance().SearchIsWhole, chipCode, isExactQry, custName);
            }
            else
            {
                // The delegate runs inside the wait dialog and assigns resultModel through the
                // closure, so resultModel is only read after ShowDialog returns.
                using (FrmWaiting wait = new FrmWaiting((obj, args) =>
                {
                    resultModel = CustomerBLL.GetInstance().GetPosCustfeeList(strWhere, pageSize, pageIndex, flag, qtype, czToStoreId, SysConfig.GetInstance().SearchIsWhole, chipCode, isExactQry, custName);
                }, 30, "正在查询会员信息,请稍后...", true, true))
                {
                    wait.StartPosition = FormStartPosition.CenterScreen;
                    wait.ShowDialog();
                    // Text in the dialog's Message is treated as failure: it is passed out as Msg
                    // and no list is returned, whatever resultModel holds.
                    if (!string.IsNullOrEmpty(wait.Message))
                    {
                        Msg = wait.Message;
                        pageCount = 0;
                        wait.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers();
                        return null;
                    }
                    wait.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers(); System.Threading.Thread.Sleep(50);
                }
            }
            // A failed request reports its ErrorMessage; a null resultModel passes both checks and
            // ends with a null list and an empty Msg.
            if (resultModel != null && !resultModel.IsSuccess)
            {
                Msg = resultModel.ErrorMessage;
                pageCount = 0;
                return null;
            }
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                // Code "0" is success: the records JSON is deserialized only when msg is empty.
                // When msg has text it is reported and the list stays null, but pageCount still
                // takes the server total.
                if (resultModel.Data.code.Equals("0"))
                {
                    //有数据
                    if (string.IsNullOrEmpty(resultModel.Data.msg))
                    {
                        string custMasterJson = resultModel.Data.records;
                        lstListTemp = new JsonFile<List<CustMaster>>().GetInstanceByStr(resultModel.Data.records);
                        Msg = "";
                    }
                    else
                    {
                        Msg = resultModel.Data.msg;
                    }
                    pageCount = resultModel.Data.total;

                }
                // Code "1" yields no list; its msg is copied only when non-empty, so Msg may stay
                // empty and the caller then supplies its own text.
                if (resultModel.Data.code.Equals("1"))
                {
                    if (!string.IsNullOrEmpty(resultModel.Data.msg))
                    {
                        Msg = resultModel.Data.msg;
                    }
                    pageCount = 0;
                }
            }
            // Null for any failure, for code "1", or for any code other than "0" and "1".
            return lstListTemp;
        }
        /// <summary>
        /// 查询会员
        /// </summary>
        /// <param name="strCustCode">查询条件</param>
        /// <param name="flag">是否精确查询</param>
        /// <param name="Msg">消息</param>
        public void GetCustDataForLocal(string strCustCode,string flag,ref  string Msg)
        {
            // 如果输入了或者扫描了卡号
            ReturnCustList = null;
            // The dictionary key is the total count and its value is the requested page; int.Parse
            // throws FormatException if pageSize or pageIndex has been set to non-numeric text.
            Dictionary<int, List<CustMaster>> dictTmpData = CustBLL.GetInstance().GetCustByPage(strCustCode, flag, int.Parse(pageSize), int.Parse(pageIndex));

            if (dictTmpData != null && dictTmpData.Count > 0)
            {
                // Only the first dictionary entry is used; any further entries are ignored.
                KeyValuePair<int, List<CustMaster>> kvp = dictTmpData.First();
                pageCount = kvp.Key;
                ReturnCustList = kvp.Value;
            }

            // ReturnCustList is reset at the start of this method, so when the local lookup
            // returns nothing, a list left by an earlier search is not used.
            if (ReturnCustList != null && ReturnCustList.Count > 0)
            {
                // AccessType.Local tells the picker that the list came from the local store.
                CommonReturnCust(strCustCode, AccessType.Local);
            }
            else
            {
                // Msg is written only when nothing is found; on success it keeps whatever value
                // the caller passed in.
                Msg = "无任何信息";
                SelectCustMaster = null;

            }
        }
        /// <summary>
        /// 检查是否已完结
        /// </summary>
        /// <returns></returns>
        public string CheckSockedForServer()
        {

            // Always returns an empty string.
            return "";
        }

        /// <summary>
        /// Precondition: ReturnCustList is non-null. SelectCustMaster is cleared first, so it stays
        /// null unless a member is taken directly or confirmed in the picker.
        /// </summary>
        private void CommonReturnCust(string strWhere, AccessType _accessType)
        {
            SelectCustMaster = null;
            if (ReturnCustList.Count == 1)
            {
                SelectCustMaster = ReturnCustList[0];
            }
            else
            {
                // The picker receives the current page, the total count and the search text as a
                // string array in that order, so it can fetch further pages itself.
                using (FrmCustomerQuery qcust = new FrmCustomerQuery(null, ReturnCustList, _accessType, new string[] { pageIndex, pageCount.ToString(), strWhere }))
                {
                    qcust.StartPosition = FormStartPosition.CenterScreen;
                    // TopMost keeps the modal picker in front of the sales window that opened it.
                    qcust.TopMost = true;
                    qcust.ShowDialog();
                    // Only an OK result with a chosen member counts; Cancel or closing the window
                    // leaves SelectCustMaster null.
                    if (qcust.DialogResult == DialogResult.OK && qcust.SelectCustMaster != null)
                    {
                        SelectCustMaster = qcust.SelectCustMaster;
                    }
                    qcust.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers();
                }
            }

        }
        /// <summary>
        /// 按会员名称在线精确获取会员信息
        /// </summary>
        /// <param name="strWhere">会员名称</param>
        /// <param name="flag">是否精确查询</param>
        /// <param name="chipCode">会员卡号</param>
        /// <param name="Msg">消息</param>
        /// <param name="_accessType"></param>
        /// <returns></returns>
        public CustMaster GetCustomerForCloudExcend(string strWhere, string flag, string chipCode, ref string Msg, ref AccessType _accessType)
        {
            // 判断是否门店
            ReturnCustList = null;
            // Both fields are cleared so a call that cannot query returns null and not a member
            // from an earlier search.
            SelectCustMaster = null;

            //有门店信息
            if (SysConfig.GetInstance().G_StoreInfo != null && !SysConfig.GetInstance().StoreSysCodeIsNull)
            {
                // CustPfSearch is cleared on the shared config object before the query, and it
                // stays cleared for every later caller.
                SysConfig.GetInstance().G_CustPointConfig.CustPfSearch = "";
                // The name goes in the custName argument with isExactQry "1" and an empty search
                // text, so qtype becomes "0"; the wait dialog is shown because isShowWait keeps
                // its default.
                ReturnCustList = QueryCustDataForOnline("", flag, chipCode, ref Msg, "1", strWhere);

                //只查到一个会员时才返回
                if (ReturnCustList != null && ReturnCustList.Count == 1)
                {
                    // With exactly one match CommonReturnCust takes it directly, so no picker
                    // opens on this path.
                    CommonReturnCust(strWhere, _accessType);
                }
                else if (string.IsNullOrEmpty(Msg))
                {
                    // Two or more matches with no server message also end here, giving this
                    // message and a null result.
                    Msg = "无任何信息";

                }
            }

            return SelectCustMaster;

        }

        /// <summary>
        /// 精确查询设置
        /// </summary>
        public string AccurateQuery
        {
            get
            {
                // Read from the loaded INI data on each access; nothing is cached here.
                return SysConfig.GetInstance().SysINIData.AccurateQuery;
            }
        }
        /// <summary>
        /// 是否自动选择会员
        /// </summary>
        /// <returns></returns>
        public bool IsAutomaticSelect()
        {
            // Reads the in-memory INI flag, which SetAccurateQuerySelect keeps in step with the
            // file.
            return SysConfig.GetInstance().SysINIData.AutomaticManualSelectCust;
        }
        /// <summary>
        /// 设置是否提示
        /// </summary>
        /// <param name="isAutomatic"></param>
        public void SetAccurateQuerySelect(bool isAutomatic)
        {
            // The flag is stored as the text "true" or "false" under the POS section of the INI
            // file.
            string isAccurateQuery = isAutomatic ? "true" : "false";
            INIFile.GetInstance().IniWriteValue(INISection.POS.ToString(), INIType.AutomaticManualSelectCust, isAccurateQuery);
            // The in-memory copy is updated too, so IsAutomaticSelect reflects the change without
            // a reload; when SysINIData is null only the file changes.
            if (SysConfig.GetInstance().SysINIData != null)
            {
                SysConfig.GetInstance().SysINIData.AutomaticManualSelectCust = isAutomatic;
            }
        }
        /// <summary>
        /// 获取当前会员是否限制，是否过期
        /// </summary>
        /// <param name="SelectCustomer"></param>
        /// <returns>T : 可以销售开单 F：不可销售开单</returns>
        public static bool GetCustStatus(CustMaster SelectCustomer)
        {
            // 会员为空
            if (SelectCustomer == null)
            {
                // The checks run in order (missing member, disabled, used-up times, expiry). Each
                // failure shows its message and returns false, so the user sees at most one
                // message per call.
                DrasaRiaMessageBox.ShowMsg("请先选择会员！");
                return false;
            }
            // 会员被禁用
            if ("N".Equals(SelectCustomer.status))
            {
                DrasaRiaMessageBox.ShowMsg("会员被禁用！");
                return false;
            }
            // 验证限制次数
            if (SelectCustomer.limitTimesNum.GetValueOrDefault() != 0 && (SelectCustomer.ttlTimesNum <= Convert.ToDecimal(0)))
            {
                // A member counts as limited when limitTimesNum is non-zero; a null limit becomes
                // 0 and skips the check. For example limitTimesNum 5 with ttlTimesNum 0 blocks the
                // sale, while ttlTimesNum 1 passes.
                DrasaRiaMessageBox.ShowMsg("会员限制次数已用完,请续费购买次数!");
                return false;
            }

            // An empty end date means the member never expires, so the expiry check is skipped.
            if (!string.IsNullOrEmpty(SelectCustomer.memberEndDate))
            {
                //有效截止日期
                DateTime EndDate = ConvertData.GetDateTimeValue(SelectCustomer.memberEndDate).Date;
                DateTime Today = DateTime.Today;
                // Both dates are cut to midnight, so span.Days is negative only when the end date
                // is before today: an end date of yesterday gives -1 and an end date of today
                // gives 0, which still passes.
                TimeSpan span = EndDate.Subtract(Today);
                if (span.Days < 0)
                {
                    string custOpenExpire = SelectCustomer.custOpenExpire ?? "";
                    // For an expired member, custOpenExpire "0" blocks the sale. An empty value or
                    // "1" allows the sale but sets discountType to "0" on the caller's own object.
                    // Any other value allows the sale with the discount unchanged.
                    if (custOpenExpire.Equals("0"))
                    {
                        // 会员过期
                        DrasaRiaMessageBox.ShowMsg("会员卡有效期已经到期");
                        return false;
                    }
                    else if (string.IsNullOrEmpty(custOpenExpire) || custOpenExpire.Equals("1"))
                    {
                        TLog.Log.SaveLogByBusiness(string.Format("当前会员{0}-{1}级别{2}，开启有效期验证,因为过期而不享受优惠价！", SelectCustomer.custCode, SelectCustomer.custName, SelectCustomer.gradeName));
                        SelectCustomer.discountType = "0";
                    }
                }
            }
            // True means the member may be billed; the member object may have had its discountType
            // changed above.
            return true;
        }

        /// <summary>
        /// Parameter keys, matched case-insensitively against ParamMaster.ParamKey to choose which
        /// bonus-point rule an entry holds.
        /// </summary>
        const string CustBirthMultiP = "CustBirthMultiP";
        const string CustGradeMultiP = "CustGradeMultiP";
        const string CustSpecialMultiP = "CustSpecialMultiP";
        const string CustFixMultiP = "CustFixMultiP";
        const string CustOpenFixMultiP = "CustOpenFixMultiP";

        /// <summary>
        /// 获取销售得到的积分信息
        /// </summary>
        /// <param name="SelectCustMaster"></param>
        /// <returns></returns>
        public static CustMultiPle GetCustMultiPoint(CustMaster SelectCustMaster)
        {
            // custMultiPoint stays null when there are no parameters; the evaluation step then
            // does nothing and the method returns null.
            CustMultiPoint custMultiPoint = null;
            List<ParamMaster> paramList = ParamBLL.GetInstance().GetCustMultiPointParamList();
            if (paramList != null && paramList.Count > 0)
            {
                custMultiPoint = new CustMultiPoint();
                //会员消费倍积分=》(年月日时分消费倍增)
                ParamMaster CustOpenFixMultiPObj = paramList.Find(p => string.Compare(p.ParamKey, CustOpenFixMultiP, true) == 0);
                if (CustOpenFixMultiPObj != null)
                {
                    string CustOpenFixMultiPVal = CustOpenFixMultiPObj.ParamValue ?? "";
                    if (CustOpenFixMultiPVal.Equals("1"))
                    {
                        //去掉年月日认强的部份所处理的倍积分规划
                        paramList.Remove(CustOpenFixMultiPObj);
                        //获取会员消费倍积分=》(年月日时分消费倍增)
                        ParamMaster CustFixMultiPObj = paramList.Find(p => string.Compare(p.ParamKey, CustFixMultiP, true) == 0);
                        if (CustFixMultiPObj != null)
                        {
                            // The JSON in the rule entry is parsed and marked with
                            // CustOpenFixMultiP = 1. Both entries are then removed so the loop
                            // below only sees the remaining parameters.
                            CustFixMultiP CustFixMultiPVal = new JsonFile<CustFixMultiP>().GetInstanceByStr(CustFixMultiPObj.ParamValue);
                            if (CustFixMultiPVal != null)
                            {
                                CustFixMultiPVal.CustOpenFixMultiP = 1;
                                //会员消费年月日时分 倍积分值
                                custMultiPoint._CustFixMultiP = CustFixMultiPVal;
                            }
                            //去掉年月日认强的部份所处理的倍积分规划
                            paramList.Remove(CustFixMultiPObj);
                        }
                    }
                }

                //获取单个倍积分参数
                paramList.ForEach(p =>
                {
                    // Entries with empty values are skipped. If a key appears more than once, the
                    // later entry overwrites the earlier one, so the last valid entry wins.
                    string paramValue = p.ParamValue ?? "";
                    if (!string.IsNullOrEmpty(paramValue))
                    {
                        //会员生日倍积分
                        if (string.Compare(p.ParamKey, CustBirthMultiP, true) == 0)
                        {
                            CustBirthMultiP CustBirthMultiP = new JsonFile<CustBirthMultiP>().GetInstanceByStr(paramValue);
                            if (CustBirthMultiP != null)
                            {
                                //会员生日倍积分值
                                custMultiPoint._CustBirthMultiP = CustBirthMultiP;
                            }
                        }
                        //会员等级倍积分
                        if (string.Compare(p.ParamKey, CustGradeMultiP, true) == 0)
                        {
                            CustGradeMultiP CustGradeMultiP = new JsonFile<CustGradeMultiP>().GetInstanceByStr(paramValue);
                            if (CustGradeMultiP != null)
                            {
                                //会员等级倍积分值
                                custMultiPoint._CustGradeMultiP = CustGradeMultiP;
                            }
                        }
                        //会员特殊节择
                        if (string.Compare(p.ParamKey, CustSpecialMultiP, true) == 0)
                        {
                            CustSpecialMultiP CustSpecialMultiP = new JsonFile<CustSpecialMultiP>().GetInstanceByStr(paramValue);
                            if (CustSpecialMultiP != null)
                            {
                                //会员特殊节日倍积分
                                custMultiPoint._CustSpecialMultiP = CustSpecialMultiP;
                            }
                        }

                    }
                });
            }
            // Called even when custMultiPoint is null; the method then returns at once without
            // adding anything.
            GetCustMultiPleData(custMultiPoint,SelectCustMaster);
            if (custMultiPoint != null && custMultiPoint._CustMultiPleList != null && custMultiPoint._CustMultiPleList.Count > 0)
            {
                //有倍积分 获取倍积分最多的
                return custMultiPoint._CustMultiPleList.OrderByDescending(p => p.MultiValue).ToList().FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// 计算是否有生日倍积分，消费周取倍积分，会员级别倍积分，特殊节日倍积分，按最大的倍积分回收
        /// </summary>
        /// <param name="custMultiPoint"></param>
        /// <param name="SelectCustMaster"></param>
        private static void GetCustMultiPleData(CustMultiPoint custMultiPoint, CustMaster SelectCustMaster)
        {
            // Candidates are appended to _CustMultiPleList, and nothing is added when either
            // argument is null.
            if (custMultiPoint != null && SelectCustMaster != null)
            {
                //倍积分对象 初始化处理
                if (custMultiPoint._CustMultiPleList == null)
                {
                    // The list is created only once, so entries already present stay in it and are
                    // ranked together with the new ones.
                    custMultiPoint._CustMultiPleList = new List<CustMultiPle>();
                }
                //生日倍积分
                if (string.IsNullOrEmpty(SelectCustMaster.birthDay))
                {
                    // Without a birthday the birthday rule is dropped, so it cannot be applied
                    // later.
                    custMultiPoint._CustBirthMultiP = null;
                }
                else
                {
                    // Only month and day are compared, so the birth year is ignored.
                    // DateTime.Parse throws if birthDay holds text that cannot be parsed as a
                    // date.
                    string customerBirthday = DateTime.Parse(SelectCustMaster.birthDay).Date.ToString("MM-dd");
                    string today = DateTime.Today.ToString("MM-dd");
                    if (!customerBirthday.Equals(today))
                    {
                        custMultiPoint._CustBirthMultiP = null;
                    }
                    else
                    {
                        if (custMultiPoint._CustBirthMultiP != null && custMultiPoint._CustBirthMultiP.GroupList != null && custMultiPoint._CustBirthMultiP.GroupList.Count > 0)
                        {
                            foreach (GroupList _CustBirthMultiP in custMultiPoint._CustBirthMultiP.GroupList)
                            {
                                if (_CustBirthMultiP.GradeList != null && _CustBirthMultiP.GradeList.Count > 0)
                                {
                                    // The member's grade is looked up group by group; the first
                                    // group listing it adds one entry and the loop stops, so at
                                    // most one birthday entry is added. decimal.Parse throws on a
                                    // non-numeric MultiValue.
                                    GradeList gradeList = _CustBirthMultiP.GradeList.Find(g => g.GradeId.Equals(SelectCustMaster.gradeId));
                                    if (gradeList != null)
                                    {
                                        string remark = string.Format("会员：{0} 对应级别：{1} 适用生日：{2} 倍积分", SelectCustMaster.custCode, SelectCustMaster.gradeName, _CustBirthMultiP.MultiValue);
                                        custMultiPoint._CustMultiPleList.Add(ReturnCustMultiPle(decimal.Parse(_CustBirthMultiP.MultiValue), "", "", gradeList.GradeId, 0, "", "", remark));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                //会员等级倍积分
                if (custMultiPoint._CustGradeMultiP != null && custMultiPoint._CustGradeMultiP.GroupList != null)
                {
                    // Same first-match rule as the birthday rule, but with no date condition: the
                    // first group that lists the member's grade applies every day.
                    foreach (GroupList _CustGradeMultiP in custMultiPoint._CustGradeMultiP.GroupList)
                    {
                        if (_CustGradeMultiP.GradeList != null && _CustGradeMultiP.GradeList.Count > 0)
                        {
                            GradeList gradeList = _CustGradeMultiP.GradeList.Find(g => g.GradeId.Equals(SelectCustMaster.gradeId));
                            if (gradeList != null)
                            {
                                string remark = string.Format("会员：{0} 对应级别：{1} 适用等级：{2} 倍积分", SelectCustMaster.custCode, SelectCustMaster.gradeName, _CustGradeMultiP.MultiValue);
                                custMultiPoint._CustMultiPleList.Add(ReturnCustMultiPle(decimal.Parse(_CustGradeMultiP.MultiValue), "", "", gradeList.GradeId, 0, "", "", remark));
                                break;
                            }
                        }
                    }

                }
                //特殊节日倍积分
                if (custMultiPoint._CustSpecialMultiP != null && custMultiPoint._CustSpecialMultiP.GroupList != null)
                {
                    foreach (GroupList _CustSpecialMultiP in custMultiPoint._CustSpecialMultiP.GroupList)
                    {
                        // Groups with a missing start or end date are skipped. The range includes
                        // both ends, so a group whose start and end dates are both today applies.
                        if (!string.IsNullOrEmpty(_CustSpecialMultiP.StartDate) && !string.IsNullOrEmpty(_CustSpecialMultiP.EndDate))
                        {
                            if (DateTime.Today.Date >= DateTime.Parse(_CustSpecialMultiP.StartDate).Date && DateTime.Today.Date <= DateTime.Parse(_CustSpecialMultiP.EndDate).Date)
                            {
                                if (_CustSpecialMultiP.GradeList != null && _CustSpecialMultiP.GradeList.Count > 0)
                                {
                                    GradeList gradeList = _CustSpecialMultiP.GradeList.Find(g => g.GradeId.Equals(SelectCustMaster.gradeId));
                                    if (gradeList != null)
                                    {
                                        string remark = string.Format("会员：{0} 对应级别：{1} 适用特殊节日：{2} 到 {3}：{4} 倍积分", SelectCustMaster.custCode, SelectCustMaster.gradeName, _CustSpecialMultiP.StartDate, _CustSpecialMultiP.EndDate, _CustSpecialMultiP.MultiValue);
                                        custMultiPoint._CustMultiPleList.Add(ReturnCustMultiPle(decimal.Parse(_CustSpecialMultiP.MultiValue), _CustSpecialMultiP.StartDate, _CustSpecialMultiP.EndDate, gradeList.GradeId, 0, "", "", remark));
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // 会员的特征 消费开通倍积分
                if (custMultiPoint._CustFixMultiP != null)
                {
                    string strWeek = "";
                    string Option = "";
                    bool periodMatched = false;
                    // For "week", Condition lists day numbers 0 (Sunday) to 6, the same numbering
                    // as DayOfWeek. GetWeek must produce a label first; for example Condition
                    // "1,3,5" matches on a Wednesday because "3" is contained.
                    if (custMultiPoint._CustFixMultiP.Option.Equals("week"))
                    {
                        strWeek = GetWeek(custMultiPoint._CustFixMultiP.Condition);
                        if (!string.IsNullOrEmpty(strWeek))
                        {
                            string now = Convert.ToInt32(DateTime.Today.DayOfWeek).ToString();
                            if (custMultiPoint._CustFixMultiP.Condition.Contains(now))
                            {
                                Option = "每周" + strWeek + "消费获";
                                periodMatched = true;
                            }
                        }

                    }
                    else
                    {
                        // Otherwise Condition lists days of the month. Wrapping both sides in
                        // commas stops partial matches: with Condition "1,15" on the 15th,
                        // ",1,15," contains ",15,", while on the 5th ",5," is not found.
                        string strTmpStr = "," + DateTime.Today.Day.ToString() + ",";
                        string sMonths = custMultiPoint._CustFixMultiP.Condition.Trim(',');
                        sMonths = sMonths.Trim('，');
                        sMonths = sMonths.Replace("'", "");
                        sMonths = "," + sMonths + ",";
                        if (sMonths.Contains(strTmpStr))
                        {
                            Option = "每月消费获";
                            periodMatched = true;
                        }
                    }
                    if (periodMatched)
                    {
                        string remark = string.Format("会员：{0} 对应级别：{1} 适用指定周期：{2}{3}倍积分", SelectCustMaster.custCode, SelectCustMaster.gradeName, Option, custMultiPoint._CustFixMultiP.MultiValue);
                        // The flag 1 plus Option and Condition mark this entry as the fixed-period
                        // rule; it uses the member's own gradeId rather than a grade from a group.
                        custMultiPoint._CustMultiPleList.Add(ReturnCustMultiPle(decimal.Parse(custMultiPoint._CustFixMultiP.MultiValue), "", "", SelectCustMaster.gradeId, 1, custMultiPoint._CustFixMultiP.Option, custMultiPoint._CustFixMultiP.Condition, remark));
                    }
                }
            }
        }

        /// <summary>
        /// 返回实体
        /// </summary>
        /// <param name="nMultiValue"></param>
        /// <param name="strStartDate"></param>
        /// <param name="strEndDate"></param>
        /// <param name="strGradeId"></param>
        /// <param name="nCustOpenFixMultiP"></param>
        /// <param name="strOption"></param>
        /// <param name="strCondition"></param>
        /// <param name="strRemark"></param>
        /// <returns></returns>
        private static CustMultiPle ReturnCustMultiPle(decimal nMultiValue, string strStartDate, string strEndDate, string strGradeId, int nCustOpenFixMultiP, string strOption, string strCondition, string strRemark)
        {
            // Builds one candidate entry; Remark carries the readable explanation assembled by the
            // caller.
            return new CustMultiPle
            {
                MultiValue = nMultiValue,
                StartDate = strStartDate,
                EndDate = strEndDate,
                GradeId = strGradeId,
                //是否是消费固定时间段开通倍积分	
                CustOpenFixMultiP = nCustOpenFixMultiP,
                Option = strOption,
                Condition = strCondition,
                Remark = strRemark
            };
        }

        /// <summary>
        /// 获取星期
        /// </summary>
        /// <param name="strWeek"></param>
        /// <returns></returns>
        private static string GetWeek(string strWeek)
        {
            // Turns a comma list of day numbers into weekday names joined by commas. Non-numeric
            // items and numbers outside 0 to 6 are skipped; for example "1,3" gives "星期一,星期三" and
            // "9" gives an empty string.
            string returnStr = string.Empty;
            strWeek = strWeek.Trim(',');
            strWeek = strWeek.Trim('，');
            string[] strArry = strWeek.Split(',');
            if (strArry != null && strArry.Count() > 0)
            {
                foreach (var dw in strArry)
                {
                    if (!string.IsNullOrEmpty(dw))
                    {
                        // The starting value 7 is overwritten by TryParse in every case, so it
                        // never reaches the checks.
                        int iDw = 7;
                        if (int.TryParse(dw, out iDw))
                        {
                            if (iDw == 0)
                            {
                                returnStr += "星期日,";
                            }
                            else if (iDw == 1)
                            {
                                returnStr += "星期一,";
                            }
                            else if (iDw == 2)
                            {
                                returnStr += "星期二,";
                            }
                            else if (iDw == 3)
                            {
                                returnStr += "星期三,";
                            }
                            else if (iDw == 4)
                            {
                                returnStr += "星期四,";
                            }
                            else if (iDw == 5)
                            {
                                returnStr += "星期五,";
                            }
                            else if (iDw == 6)
                            {
                                returnStr += "星期六,";
                            }
                        }
                    }
                }
                // The trailing comma left after the last name is cut off; an empty result is
                // returned as it is.
                if (!string.IsNullOrEmpty(returnStr))
                    returnStr = returnStr.Substring(0, returnStr.LastIndexOf(','));
            }
            return returnStr;
        }

        /// <summary>
        /// 判断是否是动态码
        /// </summary>
        /// <param name="custCode"></param>
        /// <returns></returns>
        public static bool GetCustDynCode(string custCode)
        {
            // True only when the code is non-empty, the store system code is set, dynamic codes
            // are switched on, and the code contains "@" and is longer than one character: "@"
            // alone is false and "@123" is true.
            bool isDynCode = false;
            if (!string.IsNullOrEmpty(custCode) && !SysConfig.GetInstance().StoreSysCodeIsNull && SysConfig.GetInstance().G_CustPointConfig.IsOpenDynCode)
            {
                if (custCode.Contains("@") && custCode.Length > 1)
                {
                    isDynCode = true;
                }
            }
            return isDynCode;
        }

        /// <summary>
        /// 查询会员
        /// </summary>
        /// <param name="Type">查询类型</param>
        /// <param name="strCustCode">查询条件</param>
        public void GetCustDataCodeMobil(string Type, string strCustCode)
        {
            // 如果输入了或者扫描了卡号
            ReturnCustList = null;
            // Type is passed through unchanged to the local lookup; as in the other search
            // methods, the key of the first dictionary entry becomes pageCount.
            Dictionary<int, List<CustMaster>> dictTmpData = CustBLL.GetInstance().GetCustByMaster(Type, strCustCode);

            if (dictTmpData != null && dictTmpData.Count > 0)
            {
                KeyValuePair<int, List<CustMaster>> kvp = dictTmpData.First();
                pageCount = kvp.Key;
                ReturnCustList = kvp.Value;
            }

            // ReturnCustList is cleared before the lookup, so an empty lookup cannot fall back to a
            // list left by an earlier search.
            if (ReturnCustList != null && ReturnCustList.Count > 0)
            {
                // Unlike the other searches, the first match is taken directly even when several
                // members match; no picker is shown.
                if (ReturnCustList.Count >= 1)
                {
                    SelectCustMaster = ReturnCustList[0];
                }
            }
            else
            {
                SelectCustMaster = null;

            }
        }

        /// <summary>
        /// 批量导入,获取会员
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public List<CustMaster> GetLstCustByIds(string strWhere, ref string strMsg)
        {
            // This lookup always asks for an exact match with qtype "0" and always shows the wait
            // dialog, using the current pageSize and pageIndex.
            strMsg = "";
            pageCount = 0;
            string exactQuery = "true";
            string qtype = "0";

            ResultModel<ResultComData> resultModel = null;
            List<CustMaster> lstListTemp = null;
           
            using (FrmWaiting wait = new FrmWaiting((obj, args) =>
            {
                 resultModel = CustomerBLL.GetInstance().GetLstCustByIds(strWhere, pageSize, pageIndex, exactQuery, qtype);
            }, 30, "正在查询会员信息,请稍后...", false, true))
            {
                wait.StartPosition = FormStartPosition.CenterScreen;
                wait.TopMost = true;
                // With BaseOwner set, the dialog is owned by that form and stays modal to it.
                if(BaseOwner!=null)
                {
                    wait.ShowDialog(BaseOwner);
                }
                else
                {
                    wait.ShowDialog();
                }
              
                // Text in the dialog's Message is handed back as strMsg and stops processing
                // before the result is read.
                if (!string.IsNullOrEmpty(wait.Message))
                {
                    strMsg = wait.Message;
                    pageCount = 0;
                    wait.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers();
                    return null;
                }
                wait.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers(); System.Threading.Thread.Sleep(50);
            }
           
            if (resultModel != null && !resultModel.IsSuccess)
            {
                strMsg = resultModel.ErrorMessage;
                pageCount = 0;
                return null;
            }
            // Results are read the same way as in QueryCustDataForOnline: code "0" with an empty
            // msg gives the list, and code "1" only gives a message and a zero pageCount.
            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                if (resultModel.Data.code.Equals("0"))
                {
                    //有数据
                    if (string.IsNullOrEmpty(resultModel.Data.msg))
                    {
                        string custMasterJson = resultModel.Data.records;
                        lstListTemp = new JsonFile<List<CustMaster>>().GetInstanceByStr(resultModel.Data.records);
                        strMsg = "";
                    }
                    else
                    {
                        strMsg = resultModel.Data.msg;
                    }
                    pageCount = resultModel.Data.total;

                }
                if (resultModel.Data.code.Equals("1"))
                {
                    if (!string.IsNullOrEmpty(resultModel.Data.msg))
                    {
                        strMsg = resultModel.Data.msg;
                    }
                    pageCount = 0;
                }
            }

            // Null on every failure path, and when the server answers code "0" with a message.
            return lstListTemp;
        }
        /// <summary>
        /// 获取退货安指定会员
        /// </summary>
        /// <param name="custId"></param>
        public CustMaster GetLstCustById(string custId)
        {
            // Fetches one member by id. Errors are only logged, so the caller sees null for every
            // failure and cannot tell a failure from "not found".
            ResultModel<ResultComDataBinDing> resultModel = null;
            CustMaster custMaster = null;

            using (FrmWaiting wait = new FrmWaiting((obj, args) =>
            {
                resultModel = CustomerBLL.GetInstance().GetLstCustById(custId);
            }, 30, "正在查询会员信息,请稍后...", false, true))
            {
                wait.StartPosition = FormStartPosition.CenterScreen;
                wait.TopMost = true;
                if (BaseOwner != null)
                {
                    wait.ShowDialog(BaseOwner);
                }
                else
                {
                    wait.ShowDialog();
                }

                // A dialog failure is logged with the returns prefix and null is returned without
                // reading resultModel.
                if (!string.IsNullOrEmpty(wait.Message))
                {
                    TLog.Log.SaveLogByError("退货查询会员信息:" + wait.Message);
                    wait.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers();
                    return null;
                }
                wait.Dispose(); GC.Collect(); GC.WaitForPendingFinalizers(); System.Threading.Thread.Sleep(50);
            }

            if (resultModel != null && resultModel.IsSuccess && resultModel.Data != null)
            {
                // The member is built only for code "0" with an empty msg; any other answer leaves
                // custMaster null.
                if (resultModel.Data.code.Equals("0") && string.IsNullOrEmpty(resultModel.Data.msg))
                {
                        string custMasterJson = resultModel.Data.data;
                        custMaster = new JsonFile<CustMaster>().GetInstanceByStr(resultModel.Data.data);

                } 
                // A code "1" answer is logged only when it carries a message.
                if (resultModel.Data.code.Equals("1") && !string.IsNullOrEmpty(resultModel.Data.msg))
                {
                    TLog.Log.SaveLogByError("退货查询会员信息:" + resultModel.Data.msg);
                }
            }

            return custMaster;
        }
    }
}
