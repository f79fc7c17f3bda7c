/*
 * Business layer for sales-detail records kept in SQLite. One shared instance wraps a single
 * SalesDetailDAL and passes most calls straight through to it. The report methods clean each
 * filter value with Utils.ReplaceSQLiteCharacters. For every non-empty filter they add an
 * AND-prefixed clause and a named SQLiteParameter, ask the DAL for a record count and one page of
 * rows, and then pass the page to Utils.SetCountRow, along with a whole-result totals table when
 * the final page is requested. Other methods turn DataTables into entity lists, copy per-item
 * extra codes onto sale lines, and sum the quantity sold on one sale.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Linq;
using System.Data.SQLite;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.TData;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// Can only be obtained through GetInstance, because the constructor is private; every caller
    /// therefore shares the same dal field.
    /// </summary>
    public class SalesDetailBLL
    {

        #region 模型
        /// <summary>
        /// Created on the first GetInstance call and then reused for the life of the process.
        /// </summary>
        private static SalesDetailBLL instance;
        /// <summary>
        /// The only data-access object this class uses; it is created once along with the single
        /// instance, and every DAL call below goes through it.
        /// </summary>
        private readonly DrasaRia.ItemManage.DAL.SalesDetailDAL dal = new DrasaRia.ItemManage.DAL.SalesDetailDAL();

        /// <summary>
        /// Private so that GetInstance is the only way to create the object.
        /// </summary>
        private SalesDetailBLL() { }

        /// <summary>
        /// Lazily creates the instance on first use and returns that same object on every later
        /// call.
        /// </summary>
        public static SalesDetailBLL GetInstance()
        {
            // The null check runs without a lock, so first use should happen before several
            // threads call in at once.
            if (instance == null)
            {
                instance = new SalesDetailBLL();
            }

            return instance;
        }

        /// <summary>
        /// Returns the DBSQLCommand the DAL builds from the model; this method does not run it.
        /// </summary>
        public DBSQLCommand UpdateAllReturnQty(SalesDetailMaster model)
        {
            return dal.UpdateAllReturnQty(model);
        }

        /// <summary>
        /// Builds an insert command for a sale line and hands it back unexecuted, like the other
        /// command methods here.
        /// </summary>
        public DBSQLCommand Add(SalesDetailMaster model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// Same pattern as Add, but the command comes from the DAL's AddReturn for the same
        /// SalesDetailMaster type.
        /// </summary>
        public DBSQLCommand AddReturn(SalesDetailMaster model)
        {
            return dal.AddReturn(model);
        }

        /// <summary>
        /// Overload chosen at compile time by the argument type; a SalesDetailReturnMaser goes to
        /// the DAL's matching Add overload.
        /// </summary>
        public DBSQLCommand Add(SalesDetailReturnMaser model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// strWhere is passed unchanged and with no parameter array, so any values it filters on
        /// must already be written into the text.
        /// </summary>
        public DataSet GetReturnDetailList(string strWhere)
        {
            return dal.GetReturnDetailList(strWhere);
        }

        /// <summary>
        /// Passes the two flags and the parameter array through unchanged; what each flag changes
        /// in the query is decided in the DAL.
        /// </summary>
        public DataSet GetSalesDetailList(string strWhere, SQLiteParameter[] parameters, bool isPrintSalesDetailPrint, bool isPriceUnequalMerge)
        {
            return dal.GetSalesDetailList(strWhere, parameters, isPrintSalesDetailPrint, isPriceUnequalMerge);
        }



        /// <summary>
        /// 获取分类商品统计总记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="dbStr"></param>
        /// <returns></returns>
        public int GetCateCountRecord(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Supplies the total record count for GetListForCateCountList; strWhere and parameters
            // must use the same names, such as @categoryId, that the list query uses.
            return dal.GetCateCountRecord(strWhere, parameter, dbStr);
        }

        /// <summary>
        /// 获取品牌商品统计总记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="dbStr"></param>
        /// <returns></returns>
        public int GetBrandCountRecord(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Brand counterpart of GetCateCountRecord, used by GetListForBrandCountList with the
            // same filter text and parameters as the page query.
            return dal.GetBrandCountRecord(strWhere, parameter, dbStr);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<SalesDetailMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // Only the first table of the DataSet is converted, and the DAL's own DataTableToList
            // overload without a quantity argument is used.
            DataSet ds = dal.GetList(strWhere, parameter);
            // No null or empty check is done here, unlike the public DataTableToList below.
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 转换为实体集合
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="qtynumber"></param>
        /// <returns></returns>
        public List<SalesDetailMaster> DataTableToList(DataTable dt, params int[] qtynumber)
        {
            // Starts as an empty list, so a null or row-less table yields an empty list, never
            // null.
            List<SalesDetailMaster> list = new List<SalesDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Only the first element of qtynumber is used; extra values are ignored, and with
                // none given the one-argument DAL overload is called.
                if (qtynumber != null && qtynumber.Length > 0)
                {
                    list = dal.DataTableToList(dt, qtynumber[0]);
                }
                else
                {
                    list = dal.DataTableToList(dt);
                }
            }
            return list;
        }

        /// <summary>
        ///  查询退货明细转实体
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="qtynumber"></param>
        /// <returns></returns>
        public List<SalesDetailMaster> DataReturnDetailTableToList(DataTable dt, params int[] qtynumber)
        {
            // An empty list is returned for a null or empty table; otherwise the whole qtynumber
            // array goes to the DAL, even when it is empty.
            List<SalesDetailMaster> list = new List<SalesDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                list = dal.DataReturnDetailTableToList(dt, qtynumber);
            }
            return list;
        }

        /// <summary>
        ///  查询销售明细转实体
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="qtynumber"></param>
        /// <returns></returns>
        public List<SalesDetailMaster> DataSalesDetailTableToList(DataTable dt, params int[] qtynumber)
        {
            // Same guard as DataReturnDetailTableToList: an empty list for no rows, otherwise the
            // full qtynumber array is forwarded to the DAL.
            List<SalesDetailMaster> list = new List<SalesDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                list = dal.DataSalesDetailTableToList(dt, qtynumber);
            }
            return list;
        }

        /// <summary>
        ///  查询退货场次流水转实体
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="qtynumber"></param>
        /// <returns></returns>
        public List<SalesDetailMaster> DataTableReturnPayToList(DataTable dt, params int[] qtynumber)
        {
            // qtynumber is accepted but not forwarded; the DAL conversion for return payment rows
            // takes only the table.
            List<SalesDetailMaster> list = new List<SalesDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                list = dal.DataTableReturnPayToList(dt);
            }
            return list;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<SalesDetailMaster> GetModelListBySalesId(string salesId)
        {
            // Written in the AND-prefixed form used by every filter clause in this class, bound
            // through a parameter and not concatenated.
            string strWhere = " AND SalesId=@SalesId ";
            SQLiteParameter[] parameter = new SQLiteParameter[1];
            // Declared as a String of size 50, so the value is bound as text whatever type salesId
            // holds in the table.
            parameter[0] = new SQLiteParameter("@SalesId", DbType.String, 50);
            parameter[0].Value = salesId;

            // Reuses GetModelList, so the result is the first table of the DAL's GetList converted
            // to entities.
            return GetModelList(strWhere, parameter);
        }
        #endregion

        /// <summary>
        /// 销售交易表统计
        /// </summary>
        /// <param name="saleNo">销售单号</param>
        /// <param name="txtNameOrCode">商品名称编码</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="index">当前页数</param>
        /// <param name="strSalesmanId">销售人员</param>
        /// <param name="dbStr">数据库类型</param>
        /// <returns></returns>
        public ResultModel<DataSet> GetListForSaleDetail(string saleNo, string txtNameOrCode, string startTime, string endTime, int pageSize, int index, string strSalesmanId, string dbStr, string saleType, string salesNoMore)
        {
            //销售单号、名称备注、客户姓名手机号、完成时间、营业员
            saleNo = Utils.ReplaceSQLiteCharacters(saleNo);
            txtNameOrCode = Utils.ReplaceSQLiteCharacters(txtNameOrCode);
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);
            // Each non-empty filter adds one clause to this string and one parameter to
            // parameterList, keeping the two in step; the same pair goes to both the count query
            // and the page query.
            string strWhere = string.Empty;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(); //参数列表

            // The cleaned saleNo is tried as a substring of the sale number and of the customer
            // code, name and phone; a single @salesNo parameter serves all four LIKE tests.
            if (!string.IsNullOrEmpty(saleNo))
            {
                strWhere += " and ( A.salesNo like @salesNo ESCAPE '^' OR C.CustCode like @salesNo ESCAPE '^' OR C.CustName like @salesNo ESCAPE '^' OR C.CustPhone like @salesNo ESCAPE '^' ) ";
                // Wrapping the value in % on both sides matches it anywhere in the column; for
                // example "123" becomes "%123%".
                parameterList.Add(new SQLiteParameter("@salesNo", "%" + saleNo + "%"));
            }
            // Searches item code and name plus B.PYCode and B.SelfNum with one shared
            // @txtNameOrCode parameter, again as a substring.
            if (!string.IsNullOrEmpty(txtNameOrCode))
            {
                strWhere += " and ( A.ItemCode like @txtNameOrCode ESCAPE '^' OR A.ItemName like @txtNameOrCode ESCAPE '^' OR B.PYCode like @txtNameOrCode ESCAPE '^' OR B.SelfNum like @txtNameOrCode ESCAPE '^' ) ";
                parameterList.Add(new SQLiteParameter("@txtNameOrCode", "%" + txtNameOrCode + "%"));
            }
            // Bounds compare against C.SalesTime as bound values; each bound is applied only when
            // given, so one side may stay open.
            if (!string.IsNullOrEmpty(startTime))
            {
                strWhere += " and C.SalesTime >= @startTime ";
                parameterList.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strWhere += " and C.SalesTime  <= @endTime ";
                parameterList.Add(new SQLiteParameter("@endTime", endTime));
            }
            // Filters on C.SalesmanId1 only, so a sale is matched by that first salesperson column
            // alone.
            if (!string.IsNullOrEmpty(strSalesmanId))
            {
                strWhere += " and C.SalesmanId1  = @SalesmanId1 ";
                parameterList.Add(new SQLiteParameter("@SalesmanId1", strSalesmanId));
            }
            // saleType is not passed through ReplaceSQLiteCharacters, but it is still bound as a
            // parameter.
            if (!string.IsNullOrEmpty(saleType))
            {
                strWhere += " and C.SalesType = @SalesType  ";
                parameterList.Add(new SQLiteParameter("@SalesType", saleType));
            }

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The count query must return at least one row with a recordCount column, because row
            // 0 is read with no check.
            DataTable dt = dal.GetRecordCount_Statist(strWhere, parameterList.ToArray(), dbStr);
            result.TTLCount = Convert.ToInt32(dt.Rows[0]["recordCount"]);
            // Goes through GetInstance().dal, which is the same object as this.dal, since there is
            // only one instance.
            result.Data = GetInstance().dal.GetListByPage(strWhere, parameterList.ToArray(), pageSize, index, dbStr);

            //d返回数据重新计算
            for (int i = 0; i < result.Data.Tables[0].Rows.Count; i++)//退货优惠金额为正数
            {
                // Convert.ToInt32 rounds the amount first, so a value between -0.5 and 0 counts as
                // zero and its discount keeps its sign.
                if (Convert.ToInt32(result.Data.Tables[0].Rows[i]["SalesAmt"]) < 0)
                {
                    // For rows with a negative SalesAmt, TTLVIPDiscAmt is stored with its sign
                    // flipped; this changes the returned DataSet in place, before totals are
                    // computed from it.
                    result.Data.Tables[0].Rows[i]["TTLVIPDiscAmt"] = -Convert.ToDouble(result.Data.Tables[0].Rows[i]["TTLVIPDiscAmt"]);
                }
            }

            DataTable dtLatestPage = null;
            // The totals table is fetched only when this page reaches or passes the last record
            // and is not page 1. For example, with pageSize 20 and 45 records, page 3 gives 60 ≥
            // 45 and fetches it, page 2 gives 40 < 45 and does not, and page 1 never does.
            if ((pageSize * index >= result.TTLCount) && index > 1)
            {
                // The whole-result totals use the same filter and parameters as the count, so they
                // cover every page, not just this one.
                dtLatestPage = dal.GetSalesDetailTTLCount(strWhere, parameterList.ToArray(), dbStr);
            }
            // SalesNo is the key column and the remaining names are the numeric columns;
            // dtLatestPage is null except on the final page chosen above.
            Utils.SetCountRow(pageSize, index, result.TTLCount, result.Data.Tables[0], dtLatestPage, "SalesNo", "TTLDiscAmt", "DiscountAmt", "FullMarkdownAmt", "VIPDiscAmt", "SalesAmt", "SalesQty", "TTLVIPDiscAmt", "RoundAmt", "SingleDiscAmt", "SingleTTLDiscAmt", "FullOrderTTLDiscAmt");
            return result;
        }

        /// <summary>
        /// 销售商品统计
        /// </summary>
        /// <param name="cateStr">分类</param>
        /// <param name="brandStr">品牌编码</param>
        /// <param name="vendorStr">供应商ID</param>
        /// <param name="txtNameOrCode">商品名称编码</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="index">当前页数</param>
        /// <param name="dbStr">数据库类型</param>
        /// <returns></returns>
        public ResultModel<DataSet> GetItemSalesList(string cateStr, string brandStr, string vendorStr, string txtNameOrCode, string startTime, string endTime, int pageSize, int index, string dbStr)
        {
            // Every free-text filter, the start and end times included, is cleaned before use, and
            // the cleaned start and end values are also passed to the DAL on their own.
            cateStr = Utils.ReplaceSQLiteCharacters(cateStr);
            brandStr = Utils.ReplaceSQLiteCharacters(brandStr);
            vendorStr = Utils.ReplaceSQLiteCharacters(vendorStr);
            txtNameOrCode = Utils.ReplaceSQLiteCharacters(txtNameOrCode);
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);

            string categoryId = "";
            if (!string.IsNullOrEmpty(cateStr))
            {
                // The fragment ends in AND so it can sit before another condition; it refers to
                // the same @cateId parameter added below, so it works only when cateStr is
                // non-empty.
                categoryId = "CategoryId=@cateId AND";
            }
            else
            {
                categoryId = "";
            }
            string strWhere = string.Empty;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(); //参数列表
            if (!string.IsNullOrEmpty(txtNameOrCode))
            {
                // The item search here covers code, name and SelfNum on alias a, with no pinyin
                // column, unlike the sale-detail report.
                strWhere += " and ( a.ItemCode like @txtNameOrCode ESCAPE '^' OR a.ItemName like @txtNameOrCode ESCAPE '^' OR a.SelfNum like @txtNameOrCode ESCAPE '^' ) ";
                parameterList.Add(new SQLiteParameter("@txtNameOrCode", "%" + txtNameOrCode + "%"));
            }
            if (!string.IsNullOrEmpty(cateStr))
            {
                // Adds the @cateId parameter that the categoryId fragment above also relies on;
                // both are set under the same condition, so they appear or are absent together.
                strWhere += " and (b.Id = @cateId) ";
                parameterList.Add(new SQLiteParameter("@cateId", cateStr));
            }
            if (!string.IsNullOrEmpty(brandStr))
            {
                strWhere += " and e.Id = @brandId ";
                parameterList.Add(new SQLiteParameter("@brandId", brandStr));
            }
            if (!string.IsNullOrEmpty(vendorStr))
            {
                strWhere += " and d.Id = @vendorId ";
                parameterList.Add(new SQLiteParameter("@vendorId", vendorStr));
            }
            if (!string.IsNullOrEmpty(startTime))
            {
                // Times are filtered on t.SalesTime, while the separate startTime and endTime
                // arguments let the DAL apply them elsewhere in its query.
                strWhere += " and t.SalesTime >= @startTime ";
                parameterList.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strWhere += " and t.SalesTime  <= @endTime ";
                parameterList.Add(new SQLiteParameter("@endTime", endTime));
            }

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The count call receives the raw start and end times as well as the parameters; row
            // 0's recordCount is read without a check.
            DataTable dt = dal.GetItemSalesCount_Statist(strWhere, parameterList.ToArray(), startTime, endTime, dbStr);
            result.TTLCount = Convert.ToInt32(dt.Rows[0]["recordCount"]);
            // The page query receives the categoryId fragment in addition to strWhere, so a
            // category filter can reach both parts of the DAL's SQL.
            result.Data = GetInstance().dal.GetItemSalesListByPage(strWhere, parameterList.ToArray(), pageSize, index, startTime, endTime, categoryId, dbStr);

            DataTable dtLatestPage = null;
            // Same last-page rule as the sale-detail report: whole-result totals only when
            // pageSize × index reaches the record count and index > 1.
            if ((pageSize * index >= result.TTLCount) && index > 1)
            {
                dtLatestPage = dal.GetItemSalesDetailTTLCount(strWhere, parameterList.ToArray(), dbStr);
            }
            // ItemCode is the key column; the five numeric columns listed are the ones passed for
            // totals.
            Utils.SetCountRow(pageSize, index, result.TTLCount, result.Data.Tables[0], dtLatestPage, "ItemCode", "qty", "SalesQty", "salesCostAmt", "salesAmt", "lrAmt");
            return result;
        }

        /// <summary>
        /// 销售商品统计-FOF商品
        /// </summary>
        /// <param name="cateStr">分类</param>
        /// <param name="brandStr">品牌编码</param>
        /// <param name="vendorStr">供应商ID</param>
        /// <param name="txtNameOrCode">商品名称编码</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="index">当前页数</param>
        /// <param name="dbStr">数据库类型</param>
        /// <returns></returns>
        public ResultModel<DataSet> GetSuperSalesList(string cateStr, string brandStr, string vendorStr, string txtNameOrCode, string startTime, string endTime, int pageSize, int index, string dbStr)
        {
            cateStr = Utils.ReplaceSQLiteCharacters(cateStr);
            brandStr = Utils.ReplaceSQLiteCharacters(brandStr);
            vendorStr = Utils.ReplaceSQLiteCharacters(vendorStr);
            txtNameOrCode = Utils.ReplaceSQLiteCharacters(txtNameOrCode);
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);

            // Same fragment rule as GetItemSalesList: the text is set only when a category is
            // given, together with its @cateId parameter.
            string categoryId = "";
            if (!string.IsNullOrEmpty(cateStr))
            {
                categoryId = "CategoryId=@cateId AND";
            }
            else
            {
                categoryId = "";
            }
            string strWhere = string.Empty;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(); //参数列表
            if (!string.IsNullOrEmpty(txtNameOrCode))
            {
                // This variant also searches t.Define5 alongside item code, name and SelfNum,
                // using the same pattern parameter.
                strWhere += " and ( a.ItemCode like @txtNameOrCode ESCAPE '^' OR a.ItemName like @txtNameOrCode ESCAPE '^' OR a.SelfNum like @txtNameOrCode ESCAPE '^' OR t.Define5 like @txtNameOrCode ESCAPE '^' ) ";
                parameterList.Add(new SQLiteParameter("@txtNameOrCode", "%" + txtNameOrCode + "%"));
            }
            if (!string.IsNullOrEmpty(cateStr))
            {
                strWhere += " and (b.Id = @cateId) ";
                parameterList.Add(new SQLiteParameter("@cateId", cateStr));
            }
            if (!string.IsNullOrEmpty(brandStr))
            {
                strWhere += " and e.Id = @brandId ";
                parameterList.Add(new SQLiteParameter("@brandId", brandStr));
            }
            if (!string.IsNullOrEmpty(vendorStr))
            {
                strWhere += " and d.Id = @vendorId ";
                parameterList.Add(new SQLiteParameter("@vendorId", vendorStr));
            }
            if (!string.IsNullOrEmpty(startTime))
            {
                // Time bounds apply to t.CreatedTime here, not to a sales time column.
                strWhere += " and t.CreatedTime >= @startTime ";
                parameterList.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strWhere += " and t.CreatedTime  <= @endTime ";
                parameterList.Add(new SQLiteParameter("@endTime", endTime));
            }

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // Unlike GetItemSalesList, the count call gets no separate start and end times, but
            // the page call below still does.
            DataTable dt = dal.GetSuperSalesCount_Statist(strWhere, parameterList.ToArray(), dbStr);
            result.TTLCount = Convert.ToInt32(dt.Rows[0]["recordCount"]);
            result.Data = GetInstance().dal.GetSuperSalesListByPage(strWhere, parameterList.ToArray(), pageSize, index, startTime, endTime, categoryId, dbStr);

            DataTable dtLatestPage = null;
            // Last-page totals follow the shared rule; the DAL method used is the one for this
            // variant.
            if ((pageSize * index >= result.TTLCount) && index > 1)
            {
                dtLatestPage = dal.GetSuperSalesDetailTTLCount(strWhere, parameterList.ToArray(), dbStr);
            }
            // SuperCode is the key column, with only SalesQty and SalesAmt as numeric columns.
            Utils.SetCountRow(pageSize, index, result.TTLCount, result.Data.Tables[0], dtLatestPage, "SuperCode", "SalesQty", "SalesAmt");
            return result;
        }

        /// <summary>
        /// 分类商品统计
        /// </summary>
        /// <param name="categoryId">分类</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="index">当前页数</param>
        /// <param name="dbStr">数据库类型</param>
        /// <returns></returns>
        public ResultModel<DataSet> GetListForCateCountList(string categoryId, string startTime, string endTime, int pageSize, int index, string dbStr)
        {
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);
            // categoryId is matched exactly on C.CategoryId, not with LIKE, so cleaning only
            // changes the bound text.
            categoryId = Utils.ReplaceSQLiteCharacters(categoryId);
            string strWhere = string.Empty;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(); //参数列表
            if (!string.IsNullOrEmpty(categoryId))
            {
                strWhere += " and C.CategoryId = @categoryId ";
                parameterList.Add(new SQLiteParameter("@categoryId", categoryId));
            }
            if (!string.IsNullOrEmpty(startTime))
            {
                // date() reduces SalesDate to its YYYY-MM-DD text, so a bound written as a bare
                // day includes that whole day.
                strWhere += " and date(SalesDate) >= @startTime ";
                parameterList.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strWhere += " and date(SalesDate ) <= @endTime ";
                parameterList.Add(new SQLiteParameter("@endTime", endTime));
            }

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The count comes from GetCateCountRecord, an int, and not from a DataTable's
            // recordCount as in the other reports.
            result.TTLCount = GetCateCountRecord(strWhere, parameterList.ToArray(), dbStr);
            result.Data = GetInstance().dal.GetCateListByPage(strWhere, parameterList.ToArray(), pageSize, index, dbStr);
            DataTable dtLatestPage = null;
            // Whole-result totals for the final page come from the DAL's GetCatePagesCount with
            // the same filter.
            if ((pageSize * index >= result.TTLCount) && index > 1)
            {
                dtLatestPage = dal.GetCatePagesCount(strWhere, parameterList.ToArray(), dbStr);
            }
            // CateCode is the key column; sales, return and void quantities and amounts are the
            // numeric columns, plus totalAmt.
            Utils.SetCountRow(pageSize, index, result.TTLCount, result.Data.Tables[0], dtLatestPage, "CateCode", "QtyCount", "SalesQty", "ReturnQty", "VoidQty", "SalesAmt", "ReturnAmt", "VoidAmt", "totalAmt");
            return result;
        }

        /// <summary>
        /// 品牌商品统计
        /// </summary>
        /// <param name="brandId">品牌</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="pageSize">每页条数</param>
        /// <param name="index">当前页数</param>
        /// <param name="dbStr">数据库类型</param>
        /// <returns></returns>
        public ResultModel<DataSet> GetListForBrandCountList(string brandId, string startTime, string endTime, int pageSize, int index, string dbStr)
        {
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);
            brandId = Utils.ReplaceSQLiteCharacters(brandId);
            string strWhere = string.Empty;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(); //参数列表
            if (!string.IsNullOrEmpty(brandId))
            {
                // Exact match on C.brandId, with the same day-level date bounds as the category
                // report below it.
                strWhere += " and C.brandId = @brandId ";
                parameterList.Add(new SQLiteParameter("@brandId", brandId));
            }
            if (!string.IsNullOrEmpty(startTime))
            {
                strWhere += " and date(SalesDate) >= @startTime ";
                parameterList.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strWhere += " and date(SalesDate ) <= @endTime ";
                parameterList.Add(new SQLiteParameter("@endTime", endTime));
            }

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // Count from GetBrandCountRecord, used both for the result and for the last-page test.
            result.TTLCount = GetBrandCountRecord(strWhere, parameterList.ToArray(), dbStr);
            result.Data = GetInstance().dal.GetBrandListByPage(strWhere, parameterList.ToArray(), pageSize, index, dbStr);
            DataTable dtLatestPage = null;
            if ((pageSize * index >= result.TTLCount) && index > 1)
            {
                dtLatestPage = dal.GetBrandPagesCount(strWhere, parameterList.ToArray(), dbStr);
            }
            // brandName is the key column here, and the numeric list holds TotalAmt with a capital
            // T, unlike totalAmt in the category report.
            Utils.SetCountRow(pageSize, index, result.TTLCount, result.Data.Tables[0], dtLatestPage, "brandName", "QtyCount", "SalesAmt", "SalesQty", "ReturnAmt", "ReturnQty", "VoidAmt", "VoidQty", "TotalAmt");
            return result;
        }

        /// <summary>
        /// 根据销售单编号获取退货数据
        /// </summary>
        /// <param name="strSalesId"></param>
        /// <returns></returns>
        public List<SalesDetailMaster> GetListByReturnData(string strSalesId, params int[] qtynumber)
        {
            // strSalesId goes to the DAL as a plain argument; the first table is converted, and
            // qtynumber picks the DataTableToList overload.
            DataSet ds = dal.GetListByReturnData(strSalesId);
            List<SalesDetailMaster> sales = DataTableToList(ds.Tables[0], qtynumber);
            //查询零售商品附属信息
            if (sales != null && sales.Count > 0)
            {
                // Distinct item codes so that the extra-data query asks for each item only once,
                // however many lines share it.
                List<string> lstItemCode = sales.Select(p => { return p.ItemCode; }).Distinct().ToList();
                //根据itemcode查询商品大类代码
                DataSet dsSalesPart = dal.GetSalesPartData(lstItemCode);
                // Every level is checked, so a missing DataSet or table leaves the sale lines as
                // they came from DataTableToList.
                if (dsSalesPart != null && dsSalesPart.Tables != null && dsSalesPart.Tables.Count > 0 && dsSalesPart.Tables[0] != null)
                {
                    List<SalesPartMaster> lstSalesPart = dal.TbToLstBySalesPart(dsSalesPart.Tables[0]);
                    if (lstSalesPart != null && lstSalesPart.Count > 0)
                    {
                        sales.ForEach(sale =>
                        {
                            // Linear search per line with ordinal, case-sensitive matching on item
                            // code; when several extra-data rows share a code, the first one wins.
                            SalesPartMaster m = lstSalesPart.Find(p => { return p.itemCode.Equals(sale.ItemCode); });
                            if (m != null)
                            {
                                // Null codes become empty strings; the quantity and price are
                                // copied as they are, and lines with no match keep their earlier
                                // values.
                                sale.externCode = m.externCode ?? "";
                                sale.mapCode = m.mapCode ?? "";
                                sale.stkmapCode = m.stkmapCode ?? "";
                                sale.mapCodeQty = m.mapCodeQty;
                                sale.untaxPurchasePrice = m.untaxPurchasePrice;
                            }
                        });
                    }
                }
            }
            return sales;
        }

        /// <summary>
        /// Fills existing lines with the same per-item extra data as GetListByReturnData, but it
        /// changes the given objects in place and returns the same list.
        /// </summary>
        public List<SalesDetailMaster> GetLstReturnData(List<SalesDetailMaster> lstDetail)
        {
            //查询零售商品附属信息
            if (lstDetail != null && lstDetail.Count > 0)
            {
                // Same de-duplication of item codes as in GetListByReturnData; a null or empty
                // list skips the query and is returned as it is.
                List<string> lstItemCode = lstDetail.Select(p => { return p.ItemCode; }).Distinct().ToList();
                DataSet dsSalesPart = dal.GetSalesPartData(lstItemCode);
                if (dsSalesPart != null && dsSalesPart.Tables != null && dsSalesPart.Tables.Count > 0 && dsSalesPart.Tables[0] != null)
                {
                    List<SalesPartMaster> lstSalesPart = dal.TbToLstBySalesPart(dsSalesPart.Tables[0]);
                    if (lstSalesPart != null && lstSalesPart.Count > 0)
                    {
                        lstDetail.ForEach(sale =>
                        {
                            // First extra-data row whose itemCode equals the line's ItemCode
                            // exactly; unmatched lines are left untouched.
                            SalesPartMaster m = lstSalesPart.Find(p => { return p.itemCode.Equals(sale.ItemCode); });
                            if (m != null)
                            {
                                sale.externCode = m.externCode ?? "";
                                sale.mapCode = m.mapCode ?? "";
                                sale.stkmapCode = m.stkmapCode ?? "";
                                sale.mapCodeQty = m.mapCodeQty;
                                sale.untaxPurchasePrice = m.untaxPurchasePrice;
                            }
                        });
                    }
                }
            }
            return lstDetail;
        }

        /// <summary>
        /// 获取单据售出总数量
        /// </summary>
        /// <param name="salesId"></param>
        /// <returns></returns>
        public decimal GetItemQty(string salesId)
        {
            StringBuilder strSql = new StringBuilder();
            // Multiplying by 1.00 makes SQLite sum real values rather than integers; SUM over no
            // rows gives NULL, which is turned into 0 below.
            strSql.Append(@"SELECT sum(SalesQty*1.00) qty FROM POS_SalesDetail WHERE SalesId=@SalesId");
            // A null salesId is bound as an empty string, so the query still runs and normally
            // returns NULL, which becomes 0.
            SQLiteParameter[] parameter = { new SQLiteParameter("@SalesId", salesId ?? "") };
            object totalQty = null;
            // CommonParam's YunVersionData flag chooses the path: a scalar through the SQLHelper
            // connection when false, or a DataSet from Utils.GetDataSet when true.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                totalQty = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }
            else
            {
                DataSet dsResult = Utils.GetDataSet(strSql.ToString(), false, parameter);

                // The first cell of the first row is parsed by DataParse.GetDecimal; if there is
                // no table or row, the result is 0.
                if (dsResult != null && dsResult.Tables != null && dsResult.Tables[0] != null && dsResult.Tables[0].Rows != null && dsResult.Tables[0].Rows.Count > 0)
                {
                    return DataParse.GetDecimal(dsResult.Tables[0].Rows[0][0]);
                }
                else
                {
                    return 0;
                }
            }
            // Covers both a null from ExecuteScalar and the DBNull that SUM gives when no rows
            // match.
            if (totalQty == null || totalQty == DBNull.Value)
            {
                return 0;
            }
            return Convert.ToDecimal(totalQty);
        }

        /// <summary>
        /// 列表转实体
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<SalesDetailBonusMaster> LstSalesDetailBonus(DataTable dt)
        {
            // Stays null for a null or empty table, unlike the entity conversions above, which
            // return empty lists.
            List<SalesDetailBonusMaster> list = null;
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                list = new List<SalesDetailBonusMaster>();
                foreach (DataRow dr in dt.Rows)
                {
                    SalesDetailBonusMaster model = new SalesDetailBonusMaster();
                    // The indexer throws if a column is missing, and a DBNull cell is never null,
                    // so text fields end up as an empty string.
                    if (dr["id"] != null)
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["storeId"] != null)
                    {
                        model.storeId = dr["storeId"].ToString();
                    }
                    if (dr["storeSysCode"] != null)
                    {
                        model.storeSysCode = dr["storeSysCode"].ToString();
                    }
                    if (dr["businessCode"] != null)
                    {
                        model.businessCode = dr["businessCode"].ToString();
                    }
                    if (dr["itemId"] != null)
                    {
                        model.itemId = dr["itemId"].ToString();
                    }
                    if (dr["itemName"] != null)
                    {
                        model.itemName = dr["itemName"].ToString();
                    }
                    if (dr["categoryId"] != null)
                    {
                        model.categoryId = dr["categoryId"].ToString();
                    }
                    if (dr["categoryCode"] != null)
                    {
                        model.categoryCode = dr["categoryCode"].ToString();
                    }
                    if (dr["categoryName"] != null)
                    {
                        model.categoryName = dr["categoryName"].ToString();
                    }
                    if (dr["brandId"] != null)
                    {
                        model.brandId = dr["brandId"].ToString();
                    }
                    if (dr["brandName"] != null)
                    {
                        model.brandName = dr["brandName"].ToString();
                    }
                    if (dr["custId"] != null)
                    {
                        model.custId = dr["custId"].ToString();
                    }
                    if (dr["custCode"] != null)
                    {
                        model.custCode = dr["custCode"].ToString();
                    }
                    if (dr["custName"] != null)
                    {
                        model.custName = dr["custName"].ToString();
                    }
                    // Numeric fields check for empty text so that DBNull cells are skipped and the
                    // model default stays; int.Parse still throws on text such as "1.5".
                    if (dr["switchGuest"] != null && dr["switchGuest"].ToString() != "")
                    {
                        model.switchGuest = int.Parse(dr["switchGuest"].ToString());
                    }
                    if (dr["switchMr"] != null && dr["switchMr"].ToString() != "")
                    {
                        model.switchMr = int.Parse(dr["switchMr"].ToString());
                    }
                    if (dr["performanceRatio"] != null && dr["performanceRatio"].ToString() != "")
                    {
                        // decimal.Parse uses the current culture, so the stored text must use the
                        // separators that culture expects.
                        model.performanceRatio = decimal.Parse(dr["performanceRatio"].ToString());
                    }
                    if (dr["performanceAmt"] != null && dr["performanceAmt"].ToString() != "")
                    {
                        model.performanceAmt = decimal.Parse(dr["performanceAmt"].ToString());
                    }
                    if (dr["royaltyRatio"] != null && dr["royaltyRatio"].ToString() != "")
                    {
                        model.royaltyRatio = decimal.Parse(dr["royaltyRatio"].ToString());
                    }
                    if (dr["royaltyAmt"] != null && dr["royaltyAmt"].ToString() != "")
                    {
                        model.royaltyAmt = decimal.Parse(dr["royaltyAmt"].ToString());
                    }
                    if (dr["salesPrice"] != null && dr["salesPrice"].ToString() != "")
                    {
                        model.salesPrice = decimal.Parse(dr["salesPrice"].ToString());
                    }
                    if (dr["retailAmt"] != null && dr["retailAmt"].ToString() != "")
                    {
                        model.retailAmt = decimal.Parse(dr["retailAmt"].ToString());
                    }
                    if (dr["realSalesAmt"] != null && dr["realSalesAmt"].ToString() != "")
                    {
                        model.realSalesAmt = decimal.Parse(dr["realSalesAmt"].ToString());
                    }
                    if (dr["campaignAmt"] != null && dr["campaignAmt"].ToString() != "")
                    {
                        model.campaignAmt = decimal.Parse(dr["campaignAmt"].ToString());
                    }
                    if (dr["costPrice"] != null && dr["costPrice"].ToString() != "")
                    {
                        model.costPrice = decimal.Parse(dr["costPrice"].ToString());
                    }
                    if (dr["costAmt"] != null && dr["costAmt"].ToString() != "")
                    {
                        model.costAmt = decimal.Parse(dr["costAmt"].ToString());
                    }
                    if (dr["salesQty"] != null && dr["salesQty"].ToString() != "")
                    {
                        model.salesQty = decimal.Parse(dr["salesQty"].ToString());
                    }
                    if (dr["salesmanId"] != null)
                    {
                        model.salesmanId = dr["salesmanId"].ToString();
                    }
                    if (dr["salesmanCode"] != null)
                    {
                        model.salesmanCode = dr["salesmanCode"].ToString();
                    }
                    if (dr["salesmanName"] != null)
                    {
                        model.salesmanName = dr["salesmanName"].ToString();
                    }
                    if (dr["transDetailId"] != null)
                    {
                        model.transDetailId = dr["transDetailId"].ToString();
                    }
                    if (dr["transType"] != null)
                    {
                        model.transType = dr["transType"].ToString();
                    }
                    if (dr["transId"] != null)
                    {
                        model.transId = dr["transId"].ToString();
                    }
                    if (dr["transCode"] != null)
                    {
                        model.transCode = dr["transCode"].ToString();
                    }
                    if (dr["transTime"] != null)
                    {
                        model.transTime = dr["transTime"].ToString();
                    }
                    // status is parsed as an int in the same way as the other integer fields, so a
                    // non-integer value throws here.
                    if (dr["status"] != null && dr["status"].ToString() != "")
                    {
                        model.status = int.Parse(dr["status"].ToString());
                    }
                    // payType is kept as text but only set when non-empty, so a DBNull leaves the
                    // model's default instead of an empty string.
                    if (dr["payType"] != null && dr["payType"].ToString() != "")
                    {
                        model.payType = dr["payType"].ToString();
                    }
                    if (dr["workTtlQty"] != null && dr["workTtlQty"].ToString() != "")
                    {
                        model.workTtlQty = int.Parse(dr["workTtlQty"].ToString());
                    }
                    if (dr["workSortNo"] != null && dr["workSortNo"].ToString() != "")
                    {
                        model.workSortNo = int.Parse(dr["workSortNo"].ToString());
                    }
                    if (dr["custBelongManId"] != null)
                    {
                        model.custBelongManId = dr["custBelongManId"].ToString();
                    }
                    if (dr["custBelongManCode"] != null)
                    {
                        model.custBelongManCode = dr["custBelongManCode"].ToString();
                    }
                    if (dr["custBelongManName"] != null)
                    {
                        model.custBelongManName = dr["custBelongManName"].ToString();
                    }
                    if (dr["staffWorkId"] != null)
                    {
                        model.staffWorkId = dr["staffWorkId"].ToString();
                    }
                    if (dr["staffWorkName"] != null)
                    {
                        model.staffWorkName = dr["staffWorkName"].ToString();
                    }
                    if (dr["workType"] != null && dr["workType"].ToString() != "")
                    {
                        model.workType = int.Parse(dr["workType"].ToString());
                    }
                    if (dr["remark"] != null)
                    {
                        model.remark = dr["remark"].ToString();
                    }
                    if (dr["batchId"] != null)
                    {
                        model.batchId = dr["batchId"].ToString();
                    }
                    if (dr["processTime"] != null)
                    {
                        model.processTime = dr["processTime"].ToString();
                    }
                    if (dr["sysUpdateTime"] != null)
                    {
                        model.sysUpdateTime = dr["sysUpdateTime"].ToString();
                    }
                    // isUpload follows the integer rule: set only when the cell has text,
                    // otherwise left at the default.
                    if (dr["isUpload"] != null && dr["isUpload"].ToString() != "")
                    {
                        model.isUpload = int.Parse(dr["isUpload"].ToString());
                    }

                    // Each row gives exactly one model, so the list has as many entries as the
                    // table has rows.
                    list.Add(model);
                }
            }
            return list;
        }

        /// <summary>
        /// [报表查询][销售明细单价查询-价格相同][报表查询][销售明细单价查询-价格不相同]
        /// </summary>
        /// <param name="cateStr"></param>
        /// <param name="txtNameOrCode"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="pageSize"></param>
        /// <param name="index"></param>
        /// <param name="dbStr"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetItemOrderSalesListExtend(string cateStr, string txtNameOrCode, string startTime, string endTime, int pageSize, int index, string dbStr)
        {
            cateStr = Utils.ReplaceSQLiteCharacters(cateStr);
            txtNameOrCode = Utils.ReplaceSQLiteCharacters(txtNameOrCode);
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);

            string categoryId = "";
            if (!string.IsNullOrEmpty(cateStr))
            {
                // Set whenever a category is given, with @cateId added below, as in the other item
                // reports.
                categoryId = "CategoryId=@cateId AND";
            }
            else
            {
                categoryId = "";
            }
            string strWhere = string.Empty;
            List<SQLiteParameter> parameterList = new List<SQLiteParameter>(); //参数列表
            if (!string.IsNullOrEmpty(txtNameOrCode))
            {
                // Searches only b.ItemCode and b.ItemName, with the same % wrapping and '^' escape
                // as the other reports.
                strWhere += " and ( b.ItemCode like @txtNameOrCode ESCAPE '^' OR b.ItemName like @txtNameOrCode ESCAPE '^' ) ";
                parameterList.Add(new SQLiteParameter("@txtNameOrCode", "%" + txtNameOrCode + "%"));
            }
            if (!string.IsNullOrEmpty(cateStr))
            {
                strWhere += " and (b.Id = @cateId) ";
                parameterList.Add(new SQLiteParameter("@cateId", cateStr));
            }
            if (!string.IsNullOrEmpty(startTime))
            {
                // Bounds compare a.SalesDate directly, with no date() call, so a bound's time part
                // takes part in the comparison.
                strWhere += " and a.SalesDate >= @startTime ";
                parameterList.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strWhere += " and a.SalesDate  <= @endTime ";
                parameterList.Add(new SQLiteParameter("@endTime", endTime));
            }

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // Count from the extended DAL query; the raw start and end times are passed along with
            // the parameters.
            DataTable dt = dal.GetItemSalesCount_StatistExtend(strWhere, parameterList.ToArray(), startTime, endTime, dbStr);
            result.TTLCount = Convert.ToInt32(dt.Rows[0]["recordCount"]);
            result.Data = GetInstance().dal.GetItemSalesListByPageExtend(strWhere, parameterList.ToArray(), pageSize, index, startTime, endTime, categoryId, dbStr);

            // Always null here, so SetCountRow never gets a whole-result totals table for this
            // report.
            DataTable dtLatestPage = null;
            // ItemCode is the key column, with SalesQty and salesAmt as the only numeric columns.
            Utils.SetCountRow(pageSize, index, result.TTLCount, result.Data.Tables[0], dtLatestPage, "ItemCode", "SalesQty", "salesAmt");
            return result;
        }

        /// <summary>
        /// 转换为实体集合-[报表查询][销售明细单价查询-价格不相同]
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<SalesHInfoMaster> getItemSalesListExtend(DataTable dt)
        {
            // Passes the table to the DAL unchanged, with no null or empty check of its own.
            return dal.getlstSalesHInfoMaster(dt);
        }
    }
}
