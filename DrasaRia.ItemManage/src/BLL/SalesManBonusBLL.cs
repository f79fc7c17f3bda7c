/*
 * Business logic for salesman commission records. Insert calls are handed to SalesManBonusDAL and
 * come back as DBSQLCommand objects for the caller to run. Query methods build "and" filter
 * fragments with matching SQLite parameters, ask the DAL for rows and, for the paged deduction
 * list, for counts and totals as well. Rows are mapped to SalesManBonusMaster entities.
 * Comma-separated detail ids are expanded into numbered parameters by AddInParameters before they
 * go into an in() list.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.DAL;
using DrasaRia.Common;
using System.Data.SQLite;

namespace DrasaRia.ItemManage.BLL
{
  public  class SalesManBonusBLL
    {
       /// <summary>
       /// Created by the first GetInstance call. Later calls return this same object, so all
       /// callers share the dal field below.
       /// </summary>
       private static SalesManBonusBLL instance;

       /// <summary>
       /// Every insert and query in this class goes through this one DAL object.
       /// </summary>
       private readonly SalesManBonusDAL dal = new SalesManBonusDAL();
       /// <summary>
       /// The constructor is private, so instances come only from GetInstance.
       /// </summary>
       private SalesManBonusBLL()
       { }
       /// <summary>
       /// 获得SalesManBonusBLL类单例
       /// </summary>
       public static SalesManBonusBLL GetInstance()
       {
           if (instance == null)
           {
               instance = new SalesManBonusBLL();
           }
           return instance;

       }
       /// <summary>
       /// 添加数据
       /// </summary>
       /// <param name="model"></param>
       /// <returns></returns>
       public DBSQLCommand Add(SalesManBonusMaster model)
       {
           // Hands back the DBSQLCommand the DAL builds so the caller can run it, as SpecsBLL.Save
           // does with ExecuteSqlTran.
           return dal.Add(model);
       }
       /// <summary>
       /// 退货生成提成抵扣
       /// </summary>
       /// <param name="model"></param>
       /// <returns></returns>
       public DBSQLCommand AddReturn(SalesManBonusMaster model)
       {
           // Same pattern for the record made when goods are returned: the command comes from
           // dal.AddReturn and goes back to the caller.
           return dal.AddReturn(model);
       }
       /// <summary>
       /// Overload chosen by argument type when a SalesManBonusReturnMaster is passed. It maps to
       /// the matching dal.Add overload.
       /// </summary>
       public DBSQLCommand Add(SalesManBonusReturnMaster model)
       {
           return dal.Add(model);
       }
       /// <summary>
       /// 获取提成抵扣列表
       /// </summary>
       public ResultModel<DataSet> GetDeductResult(string nameCode, string startTime, string endTime, int pageSize, int pageIndex)
       {
           // All three filters go through Utils.ReplaceSQLiteCharacters before they are bound.
           nameCode = Utils.ReplaceSQLiteCharacters(nameCode);
           endTime = Utils.ReplaceSQLiteCharacters(endTime);
           startTime = Utils.ReplaceSQLiteCharacters(startTime); 
           // Every fragment begins with " and", so any subset can be joined in any order. With all
           // three filters empty, strWhere stays empty and no parameters are passed.
           string strWhere = string.Empty;
           List<SQLiteParameter> parameters = new List<SQLiteParameter>();
           if (!string.IsNullOrEmpty(nameCode))
           {
               // One value is compared exactly with salesman name, salesman code and TransCode.
               // The single @nameCode parameter serves all three comparisons.
               strWhere += " and (salesmanName=@nameCode OR  salesmanCode=@nameCode  OR  TransCode =@nameCode)";
               parameters.Add(new SQLiteParameter("@nameCode", nameCode));
           }
           if (!string.IsNullOrEmpty(startTime))
           {
               // SQLite's date() keeps only the YYYY-MM-DD part of transDate, so a bare-day end
               // bound still includes rows at any time on that day.
               strWhere += " and date(transDate) >= @startTime ";
               parameters.Add(new SQLiteParameter("@startTime", startTime));
           }
           if (!string.IsNullOrEmpty(endTime))
           {
               strWhere += " and date(transDate) <= @endTime ";
               parameters.Add(new SQLiteParameter("@endTime", endTime));
           }

           ResultModel<DataSet> res = new ResultModel<DataSet>();
           // A separate count query uses the same fragment and parameters. Its first row's
           // recordCount column is the total across all pages.
           DataTable dtCount = dal.GetRecordCount_Statist(strWhere, parameters.ToArray());
           res.TTLCount = Convert.ToInt32(dtCount.Rows[0]["recordCount"]);//记录  总数
           // Each DAL call gets its own array made from the list, over the same parameter objects.
           res.Data = GetInstance().dal.GetDeductListByPage(strWhere, parameters.ToArray(), pageSize, pageIndex);//记录
           DataTable dtTTLCount = null;
           // Overall totals are loaded only when this page reaches or passes the last record and
           // is not the first page. Example: pageSize 20, pageIndex 3, 45 records gives 60 >= 45,
           // so totals are fetched. pageIndex 2 gives 40 < 45, and dtTTLCount stays null.
           if (pageSize * pageIndex >= res.TTLCount && pageIndex > 1)
           {
               dtTTLCount = dal.GetDuductCount(strWhere, parameters.ToArray());
           }
           // SetCountRow receives the paging numbers, the page table, the totals table or null,
           // and the columns salesmanCode, deductAmt, realSalesAmt, SalesQty and gainAmt.
           Utils.SetCountRow(pageSize, pageIndex, res.TTLCount, res.Data.Tables[0], dtTTLCount, "salesmanCode", "deductAmt", "realSalesAmt", "SalesQty", "gainAmt");//统计显示记录行
           return res;
       }

        /// <summary>
        /// 获取提成抵扣详细View
        /// </summary>
       public ResultModel<DataSet> GetReturnDeductResult(string salesId)
       {
           // With an empty salesId no TransId condition is added and the parameter array is empty.
           salesId = Utils.ReplaceSQLiteCharacters(salesId);
           string strWhere = string.Empty;
           List<SQLiteParameter> parameters = new List<SQLiteParameter>();
           if (!string.IsNullOrEmpty(salesId))
           {
               strWhere += " and TransId=@TransId ";
               parameters.Add(new SQLiteParameter("@TransId", salesId));
           }

           ResultModel<DataSet> res = new ResultModel<DataSet>();
           // There is no paging or count here: TTLCount keeps its default and Data holds whatever
           // GetReturnDeductListByPage returns.
           res.Data = GetInstance().dal.GetReturnDeductListByPage(strWhere, parameters.ToArray());
           return res;
       }
       /// <summary>
       /// 获取作废抵扣详细
       /// </summary>
       public ResultModel<DataSet> GetVoidDeductResult(string salesId)
       {
           // Same shape as GetReturnDeductResult, but read through GetVoidDeductListByPage.
           salesId = Utils.ReplaceSQLiteCharacters(salesId);
           string strWhere = string.Empty;
           List<SQLiteParameter> parameters = new List<SQLiteParameter>();
           if (!string.IsNullOrEmpty(salesId))
           {
               strWhere += " and TransId=@TransId ";
               parameters.Add(new SQLiteParameter("@TransId", salesId));
           }

           ResultModel<DataSet> res = new ResultModel<DataSet>();
           res.Data = GetInstance().dal.GetVoidDeductListByPage(strWhere, parameters.ToArray());
           return res;
       }
       /// <summary>
       /// 批量删除实销扣除明细
       /// </summary>
       public ResultModel<DataSet> GetReturnDeductResultPart(string strId)
       {
           strId = Utils.ReplaceSQLiteCharacters(strId);
           string strWhere = string.Empty;
           List<SQLiteParameter> parameters = new List<SQLiteParameter>();
           if (!string.IsNullOrEmpty(strId))
           {
               // Each comma-separated id in strId is bound as its own parameter inside in().
               strWhere += " and TransDetailId in(" + AddInParameters(strId, parameters) + ") ";
           }

           ResultModel<DataSet> res = new ResultModel<DataSet>();
           // Same DAL query as GetReturnDeductResult, filtered by detail ids instead of TransId.
           res.Data = GetInstance().dal.GetReturnDeductListByPage(strWhere, parameters.ToArray());
           return res;
       }
       /// <summary>
       /// 批量删除查询生成提成单的销售详细
       /// </summary>
       public ResultModel<List<SalesManBonusMaster>> GetSalesDeductList(string salesId)
       {
           StringBuilder strWhere = new StringBuilder();
           List<SQLiteParameter> parameters = new List<SQLiteParameter>();
           if (!string.IsNullOrEmpty(salesId) && !string.IsNullOrEmpty(salesId))
           {
               strWhere.Append(" and TransId=@TransId ");
               parameters.Add(new SQLiteParameter("@TransId", salesId));
           }
           ResultModel<List<SalesManBonusMaster>> res = new ResultModel<List<SalesManBonusMaster>>();
           // Resolves to the overload taking (string, SQLiteParameter[]). An empty result table
           // gives an empty list, not null.
           res.Data = GetInstance().GetSalesDeductList(strWhere.ToString(), parameters.ToArray());
           return res;
       }

       /// <summary>
       /// 删除提成查询生成提成单的销售详细
       /// </summary>
       public ResultModel<List<SalesManBonusMaster>> GetSalesDeductListPart(string strId)
       {
           StringBuilder strWhere = new StringBuilder();
           List<SQLiteParameter> parameters = new List<SQLiteParameter>();
           if (!string.IsNullOrEmpty(strId) && !string.IsNullOrEmpty(strId))
           {
               // strId is a comma-separated list of detail ids, and each id becomes its own
               // @TransDetailIdN parameter.
               strWhere.Append(" and TransDetailId in(" + AddInParameters(strId, parameters) + ") ");
           }
           ResultModel<List<SalesManBonusMaster>> res = new ResultModel<List<SalesManBonusMaster>>();
           res.Data = GetInstance().GetSalesDeductList(strWhere.ToString(), parameters.ToArray());
           return res;
       }
       /// <summary>
       /// 批量删除查询生成提成单的销售详细
       /// </summary>
       public ResultModel<SalesManBonusMaster> GetSalesDeductPart(string strId)
       {
           StringBuilder strWhere = new StringBuilder();
           List<SQLiteParameter> parameters = new List<SQLiteParameter>();
           if (!string.IsNullOrEmpty(strId) && !string.IsNullOrEmpty(strId))
           {
               strWhere.Append(" and TransDetailId in(" + AddInParameters(strId, parameters) + ") ");
           }
           ResultModel<SalesManBonusMaster> res = new ResultModel<SalesManBonusMaster>();
           // With no matching rows, Data is a new, empty SalesManBonusMaster rather than null.
           res.Data = GetInstance().GetSalesDeduct(strWhere.ToString(), parameters.ToArray());
           return res;
       }
       /// <summary>
       /// 生成提成查询明细
       /// </summary>
       /// <param name="strWhere"></param>
       /// <param name="parameter"></param>
       /// <returns></returns>
       public List<SalesManBonusMaster> GetSalesDeductList(string strWhere, SQLiteParameter[] parameter)
       {
           // Runs the caller's fragment and parameters unchanged and maps the first table of the
           // result.
           DataSet recset = dal.GetSalesDeductList(strWhere, parameter);
           return this.DataTableToList(recset.Tables[0]);
       }
       /// <summary>
       /// 批量删除
       /// </summary>
       /// <param name="strWhere"></param>
       /// <param name="parameter"></param>
       /// <returns></returns>
       public SalesManBonusMaster GetSalesDeduct(string strWhere, SQLiteParameter[] parameter)
       {
           // Same DAL query as GetSalesDeductList; only the mapping differs, giving one entity
           // instead of a list.
           DataSet recset = dal.GetSalesDeductList(strWhere, parameter);
           return this.DataTable(recset.Tables[0]);
       }
       /// <summary>
       /// 根据DataTable对象创建一个或多个具体实体各属性一一对应的List集合对象
       /// 前提是要求DataTable的列名和你实体的属性名是完全一样的
       /// 此方法只适用于简单实体对象与数据表间的转换
       /// </summary>
       /// <param name="dt">DataTable</param>
       /// <returns></returns>
       public List<SalesManBonusMaster> DataTableToList(DataTable dt)
       {
           // Starts from an empty list, so null or row-less input returns an empty list. Only a
           // table with rows is handed to the DAL mapper.
           List<SalesManBonusMaster> list = new List<SalesManBonusMaster>();
           if (dt != null && dt.Rows.Count > 0)
           {
               list = dal.DataTableToList(dt);
           }
           return list;
       }
       /// <summary>
       /// 根据DataTable对象创建一个或多个具体实体各属性一一对应的List集合对象
       /// 前提是要求DataTable的列名和你实体的属性名是完全一样的
       /// 此方法只适用于简单实体对象与数据表间的转换
       /// </summary>
       /// <param name="dt">DataTable</param>
       /// <returns></returns>
       public SalesManBonusMaster DataTable(DataTable dt)
       {
           // A default entity is returned for a null or empty table; otherwise dal.DataTable
           // builds it from the table.
           SalesManBonusMaster list = new SalesManBonusMaster();
           if (dt != null && dt.Rows.Count > 0)
           {
               list = dal.DataTable(dt);
           }
           return list;
       }

       private static string AddInParameters(string ids, List<SQLiteParameter> parameters)
       {
           string[] values = ids.Split(',');
           string[] names = new string[values.Length];
           for (int i = 0; i < values.Length; i++)
           {
               names[i] = "@TransDetailId" + i;
               parameters.Add(new SQLiteParameter(names[i], values[i].Trim()));
           }
           return string.Join(",", names);
       }
    }
}
