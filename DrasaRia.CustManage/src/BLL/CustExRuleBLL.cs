/*
 * Handles exchange rules, each a master row with detail rows. Queries pass a filter fragment that
 * starts with " and " plus SQLite parameters to CustExRuleDAL, then turn the first table of the
 * returned DataSet into entities. The two Check methods report whether a value is still free,
 * returning true when no matching row exists. SaveCustExRule does not write row by row. It gathers
 * every insert, update or delete as a DBSQLCommand and runs the whole list in one ExecuteSqlTran
 * call, so a save or delete succeeds or fails as a unit.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.CustManage.DAL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.CustManage.BLL
{
    public  class CustExRuleBLL
    {
        /// <summary>
        /// Created by the first GetInstance call and reused after that. Because the field is
        /// public, other code can also read or replace it directly.
        /// </summary>
        public static  CustExRuleBLL instance;

        /// <summary>
        /// One DAL object serves every call made through the shared instance.
        /// </summary>
        private readonly  CustExRuleDAL dal=new CustExRuleDAL();
        #region 构造函数
        /// <summary>
        /// The constructor is private, so GetInstance is the only way to get an object.
        /// </summary>
        private CustExRuleBLL()
        { }
        #endregion

        #region SQL Master Method
        public static CustExRuleBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new CustExRuleBLL();
            }
            return instance;
        }
        /// <summary>
        /// Pages master rules, optionally filtered by a substring of PointValue. For example, "5"
        /// becomes the pattern "%5%", which matches 5, 15 and 50. TTLCount and Data are filled only
        /// when the DAL returns at least one table; otherwise both keep their defaults.
        /// </summary>
        public ResultModel<List<CustExRuleMaster>> GetCustExRuleMasters(string _strWhere, int pageSize, int pageIndex)
        {
            var result = new ResultModel<List<CustExRuleMaster>>();

            string strWhere="";
            SQLiteParameter[] parameter = null;
            // A null or empty filter adds no condition and leaves the parameter array null, so
            // every master row is paged.
            if (!string.IsNullOrEmpty(_strWhere))
            {
                strWhere = " and PointValue like @PointValue ";
                parameter = new SQLiteParameter[]{
                               new SQLiteParameter("@PointValue", "%" + _strWhere + "%")};
            }
            DataSet dsReal = dal.GetListByPageMaster(strWhere, parameter, pageSize, pageIndex);
            if (dsReal != null && dsReal.Tables != null && dsReal.Tables.Count > 0)
            {
                // The count reuses the same fragment and parameters as the page query, so the
                // total matches the filter behind the shown page.
                result.TTLCount = dal.GetRecordCountMaster(strWhere, parameter);
                result.Data = dal.DataTableToListMaster(dsReal.Tables[0]);
            }
            return result;
        }

        /// <summary>
        /// Returns the detail rows whose ExRuleId equals id. If the DAL returns no table, the
        /// result is an empty list, never null.
        /// </summary>
        public List<CustExRuleDetailMaster> GetCustExRuleDetailMasters(string id)
        {
            var result = new List<CustExRuleDetailMaster>();
            var strWhere = " and ExRuleId = @ExRuleId ";
            
            var parameter=new SQLiteParameter[]{
                           new SQLiteParameter("@ExRuleId",  System.Data.DbType.String,50)};
            parameter[0].Value = id;
            DataSet dsReal = dal.GetListByPageDetailMaster(strWhere, parameter);
            if (dsReal != null && dsReal.Tables != null && dsReal.Tables.Count > 0)
            {
                result = dal.DataTableToListDetailMaster(dsReal.Tables[0]);
            }
            return result;
        }

        /// <summary>
        /// Returns true when no detail row references the given ItemId, and false as soon as at
        /// least one row exists.
        /// </summary>
        public bool CheckCustExRuleDetail(string where)
        {
            var strWhere = " and ItemId = @ItemId ";
          
            var parameter=new SQLiteParameter[]{
                           new SQLiteParameter("@ItemId",  System.Data.DbType.String,50)};
            parameter[0].Value = where;
            DataSet dsReal = dal.GetListDetailMaster(strWhere, parameter);
            if (dsReal != null && dsReal.Tables != null && dsReal.Tables.Count > 0 && dsReal.Tables[0].Rows.Count > 0)
            {              
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when no other rule has the same point value. Excluding the rule's own Id
        /// lets a record being edited keep its value: if rule A has 100, checking A with 100 is
        /// true unless another rule B also has 100.
        /// </summary>
        public bool CheckCustExRule(string wherePv, string whereId)
        {
            var strWhere = " and PointValue =@PointValue and Id <> @Id ";
          
            var parameter=new SQLiteParameter[]{
                           new SQLiteParameter("@PointValue",  System.Data.DbType.Decimal),
                           new SQLiteParameter("@Id",  System.Data.DbType.String,50)};
            parameter[0].Value = wherePv;
            parameter[1].Value=whereId;
            DataSet dsReal = dal.GetListMaster(strWhere, parameter);
            if (dsReal != null && dsReal.Tables != null && dsReal.Tables.Count > 0 && dsReal.Tables[0].Rows.Count > 0)
            {                
                return false;
            }
            return true;
        }

        #endregion


        /// <summary>
        /// Works in one of two modes. With no Title ids, it saves the master by its ObjectState.
        /// With ids, it deletes those rules. Only IsSuccess is set on the result, taken from the
        /// transaction.
        /// </summary>
        public ResultModel<string> SaveCustExRule(CustExRuleMaster custExRuleMaster, params string[] Title)
        {
            var result = new ResultModel<string>();
            var listCommand = new List<DBSQLCommand>();
            if (Title == null || Title.Count() <= 0)
            {
                // An ObjectState other than Add or Edit queues no commands, and the empty list is
                // still passed to ExecuteSqlTran.
                if (custExRuleMaster.ObjectState == DataState.Add)
                {
                    listCommand.Add(dal.AddMaster(custExRuleMaster));
                    // In Add mode, details are inserted exactly as supplied. Unlike the Edit
                    // branch, nothing fills in their Id, creator, time or store here.
                    foreach (var p in custExRuleMaster.CustExRuleDetailMasterList)
                    {
                        listCommand.Add(dal.AddDetailMaster(p));
                    }
                }
                else if (custExRuleMaster.ObjectState == DataState.Edit)
                {
                    listCommand.Add(dal.UpdateMaster(custExRuleMaster));
                    foreach (var p in custExRuleMaster.CustExRuleDetailMasterList)
                    {
                        // A detail added during an edit gets a new id and inherits creator,
                        // creation time and store from the master.
                        if (p.ObjectState == DataState.Add)//新增
                        {
                            p.Id = Utils.GuidToStringID();
                            p.CreatedBy = custExRuleMaster.CreatedBy;
                            p.CreatedTime = custExRuleMaster.CreatedTime;
                            p.StoreId = custExRuleMaster.StoreId;
                            listCommand.Add(dal.AddDetailMaster(p));
                        }
                        else if (p.ObjectState == DataState.Edit)//修改
                        {
                            listCommand.Add(dal.UpdateDetailMaster(p));
                        }
                        else if (p.ObjectState == DataState.Del)//删除
                        {
                            // A detail marked for deletion is removed by its own Id. The delete
                            // joins the same transaction as the master update.
                            var strWhere = " where Id = @Id ";
                           
                            var parameter=new SQLiteParameter[]{
                                           new SQLiteParameter("@Id",  System.Data.DbType.String,50)};
                            parameter[0].Value = p.Id;
                            listCommand.Add(dal.DeleteDetailMaster(strWhere, parameter));
                        }

                    }
                }
            }
            else if (Title != null && Title.Count() > 0)
            {
                // For each rule, its detail rows are queued for deletion before any master row.
                // All of them run in this order inside one transaction.
                foreach (var w in Title)
                {
                    var strWhere = " where ExRuleId = @ExRuleId ";

                    var parameter=new SQLiteParameter[]{
                                           new SQLiteParameter("@ExRuleId",  System.Data.DbType.String,50)};
                    parameter[0].Value = w;
                    listCommand.Add(dal.DeleteDetailMaster(strWhere, parameter));
                }
                foreach (var w in Title)
                {
                    listCommand.Add(dal.DeleteMaster(w));
                }
            }

            // The master and detail commands commit together or not at all.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommand);

            return result;
        }
    }
}
