/*
 * Builds filtered, paged report queries over SQLite for stock adjustments, stock in/out records,
 * purchases, stock takes, vendor settlements, vendor summaries and vendor accounts, and hands each
 * one to a matching method of one SysStockAdjDAL. Every query method turns its optional inputs
 * into a whereSql string of AND-joined clauses plus a matching list of SQLiteParameter objects.
 * Empty inputs and sentinel values add no clause, and user text reaches the database only as
 * parameter values. Each feature pairs a list method with a count method, and some also have a
 * totals method. The three ResultModel methods take the count first, then fetch the page, then
 * fetch a totals table only for a last page beyond the first, and pass all of it to
 * Utils.SetCountRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DrasaRia.Common;
using System.Data.SQLite;
using DrasaRia.ResultModel;
using DrasaRia.ItemManage.BLL;
namespace DrasaRia.StockManage.BLL
{
    /// <summary>
    /// 报损审核
    /// </summary>
    public class SysStockAdjBLL
    {
        /// <summary>
        /// Holds the shared instance. It stays null until the first GetInstance call creates it,
        /// and every later call returns that same object.
        /// </summary>
        public static SysStockAdjBLL instance = null;
        /// <summary>
        /// One data-access object per instance. Callers reach the class through GetInstance, so
        /// every query method below runs through this one dal.
        /// </summary>
        private readonly DrasaRia.StockManage.DAL.SysStockAdjDAL dal = new DrasaRia.StockManage.DAL.SysStockAdjDAL();

        /// <summary>
        /// 私有化
        /// </summary>
        private SysStockAdjBLL() { }

        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns></returns>
        public static SysStockAdjBLL GetInstance()
        {
            // Creates the instance only when none exists yet. Because the constructor is private,
            // code outside the class cannot build a second one with new.
            if (instance == null)
            {
                instance = new SysStockAdjBLL();
            }

            return instance;
        }

        /// <summary>
        /// 查询报损列表
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pageSize">分页大小-每页条数</param>
        /// <returns>报损对象数据集</returns>
        public DataSet SysStockAdj(string DocNo, string Item, string TypeName, string Sdate, string Edate, int pageSize, int pageIndex)
        {
            // Only DocNo and Item pass through Utils.ReplaceSQLiteCharacters, because they are the
            // two inputs wrapped in % and matched with LIKE ... ESCAPE '^'. TypeName and the dates
            // are compared with = or a range test and are bound exactly as they arrive.
            DocNo = Utils.ReplaceSQLiteCharacters(DocNo);
            Item = Utils.ReplaceSQLiteCharacters(Item);
            // whereSql collects " AND ..." fragments and parameters collects their values in step.
            // An empty input adds neither, so with every filter empty the DAL receives an empty
            // string and an empty parameter array.
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(DocNo))
            {
                // The first clause assigns with = rather than += because whereSql is still empty
                // here. If another clause is moved above this one, this assignment would wipe it
                // out.
                whereSql = @" AND (DocNo like @DocNo ESCAPE '^')";
                // The % on both sides makes this a contains match. For example, DocNo "123" is
                // bound as "%123%" and matches any document number holding 123 anywhere in it.
                parameters.Add(new SQLiteParameter("@DocNo", "%" + DocNo + "%"));
            }

            if (!string.IsNullOrEmpty(Item))
            {
                // The OR group stays inside parentheses so it acts as one AND term. Without them,
                // a row matching PYCode or SelfNum would pass whatever the other filters say. The
                // one @Item parameter serves every branch of the group.
                whereSql += "  AND (ItemCode like @Item ESCAPE '^'  or ItemName like @Item ESCAPE '^' OR PYCode like @Item OR SelfNum like @Item)";
                parameters.Add(new SQLiteParameter("@Item", "%" + Item + "%"));
            }
            if (!string.IsNullOrEmpty(TypeName))
            {
                // TypeName is compared for equality with StockAdjTypeId, so it must carry the
                // value stored in that column.
                whereSql += " AND StockAdjTypeId=@TypeName ";
                parameters.Add(new SQLiteParameter("@TypeName", TypeName));
            }
            if (!string.IsNullOrEmpty(Sdate))
            {
                // SQLite's Date() reduces the stored time to its YYYY-MM-DD day text, and Sdate is
                // compared against that text. Sdate must therefore use the same form, and a row
                // stamped at any time on the start day passes.
                whereSql += "  AND Date(CreatedTime)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate))
            {
                // Both bounds are inclusive by day. A row created late on the end day still
                // passes, because only its day part is compared.
                whereSql += "  AND Date(CreatedTime)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }
            // The filters, their parameters and the paging values go to the DAL together. Every
            // @name written into whereSql needs a parameter of the same name in the list, or the
            // query cannot bind it.
            DataSet ds = dal.SysStockAdj(whereSql, parameters.ToArray(), pageSize, pageIndex);
            // Both branches give back what the DAL returned, so a null DataSet reaches the caller
            // as null.
            if (ds != null)
            {
                return ds;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 查询报损列表统计
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pageSize">分页大小-每页条数</param>
        /// <returns>报损对象数据集</returns>
        public DataTable GetStockAdjTotal(string DocNo, string Item, string TypeName, string Sdate, string Edate, int pageSize, int pageIndex)
        {
            // Builds the stock-adjustment filters for a totals query. pageSize and pageIndex are
            // accepted but not passed on, so the DAL call gets no page limits from them.
            DocNo = Utils.ReplaceSQLiteCharacters(DocNo);
            Item = Utils.ReplaceSQLiteCharacters(Item);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(DocNo))
            {
                whereSql = @" AND (DocNo like @DocNo ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@DocNo", "%" + DocNo + "%"));
            }

            if (!string.IsNullOrEmpty(Item))
            {
                // In this method the Item group searches ItemCode, ItemName and PYCode.
                whereSql += "  AND (ItemCode like @Item ESCAPE '^'  or ItemName like @Item ESCAPE '^' OR PYCode like @Item)";
                parameters.Add(new SQLiteParameter("@Item", "%" + Item + "%"));
            }
            if (!string.IsNullOrEmpty(TypeName))
            {
                whereSql += " AND StockAdjTypeId=@TypeName ";
                parameters.Add(new SQLiteParameter("@TypeName", TypeName));
            }
            if (!string.IsNullOrEmpty(Sdate))
            {
                whereSql += "  AND Date(CreatedTime)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate))
            {
                whereSql += "  AND Date(CreatedTime)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }
            // The DAL returns a single DataTable here rather than a DataSet, and a null result is
            // handed back unchanged.
            DataTable ds = dal.GetStockAdjTotal(whereSql, parameters.ToArray());
            if (ds != null)
            {
                return ds;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 查询报损总条数
        /// </summary>
        /// <returns>报损对象数据集</returns>
        public int SysStockAdjCount(string DocNo, string Item, string TypeName, string Sdate, string Edate)
        {
            // Counts the rows for the stock-adjustment filters so that a caller can work out the
            // pages for SysStockAdj. No paging values are involved.
            DocNo = Utils.ReplaceSQLiteCharacters(DocNo);
            Item = Utils.ReplaceSQLiteCharacters(Item);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(DocNo))
            {
                whereSql = @" AND (DocNo like @DocNo ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@DocNo", "%" + DocNo + "%"));
            }

            if (!string.IsNullOrEmpty(Item))
            {
                // A count built from different clauses than the list query will not agree with the
                // list's rows. A change to one Item group belongs in the matching list and totals
                // methods too.
                whereSql += "  AND (ItemCode like @Item ESCAPE '^'  or ItemName like @Item ESCAPE '^' or PYCode like @Item ESCAPE '^' )";
                parameters.Add(new SQLiteParameter("@Item", "%" + Item + "%"));
            }
            if (!string.IsNullOrEmpty(TypeName))
            {
                whereSql += " AND StockAdjTypeId=@TypeName ";
                parameters.Add(new SQLiteParameter("@TypeName", TypeName));
            }
            if (!string.IsNullOrEmpty(Sdate))
            {
                whereSql += "  AND Date(CreatedTime)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate))
            {
                whereSql += "  AND Date(CreatedTime)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }
            // Returns the DAL's count as it stands. There is no null case, because the result is
            // an int.
            return dal.SysStockAdjCount(whereSql, parameters.ToArray());
        }

        /// <summary>
        /// 查询出入库列表
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pageSize">分页大小-每页条数</param>
        /// <returns>出入库对象数据集</returns>
        public DataSet SysSTKOutIn(string Item, string OutInCode, string type, string ItemType,string Sdate, string Edate, int pageSize, int pageIndex)
        {
            // Item and OutInCode are the inputs matched with LIKE, so only they go through
            // Utils.ReplaceSQLiteCharacters. type, ItemType and the dates are used as given.
            Item = Utils.ReplaceSQLiteCharacters(Item);
            OutInCode = Utils.ReplaceSQLiteCharacters(OutInCode);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(OutInCode))
            {
                // Assigned with = because this is the first clause built.
                whereSql = @" AND (OutInCode like @OutInCode ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@OutInCode", "%" + OutInCode + "%"));
            }

            if (!string.IsNullOrEmpty(Item))
            {
                whereSql += "  AND (ItemCode like @Item ESCAPE '^'  or ItemName like @Item ESCAPE '^' or PYCode like @Item ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@Item", "%" + Item + "%"));
            }

            // type "0" works as the no-filter choice, the same as an empty type. For example, "0"
            // adds nothing, while "2" adds OutInType=@type bound to "2".
            if (!string.IsNullOrEmpty(type) && type != "0")
            {
                whereSql += "  AND (OutInType=@type)";
                parameters.Add(new SQLiteParameter("@type", type));
            }
            if (!string.IsNullOrEmpty(ItemType) && ItemType != "0")
            {
                // ItemType gets only a trailing %, which makes this a prefix match on CateCode.
                // ItemType "01" is bound as "01%" and matches "01" and "0105" but not "1001".
                // ItemType "0" adds no clause at all.
                whereSql += "  AND (CateCode like @ItemType)";
                parameters.Add(new SQLiteParameter("@ItemType", ItemType + "%"));
            }
            if (!string.IsNullOrEmpty(Sdate))
            {
                // This feature filters on OutInDate, not CreatedTime. Date() again reduces the
                // value to its day, so both bounds take in whole days.
                whereSql += "  AND Date(OutInDate)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate))
            {
                whereSql += "  AND Date(OutInDate)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }

            // The paging values go to the DAL unchanged. This method does not check their range.
            DataSet ds = dal.SysSTKOutIn(whereSql, parameters.ToArray(), pageSize, pageIndex);
            if (ds != null)
            {
                return ds;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 查询出入库列表统计
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pageSize">分页大小-每页条数</param>
        /// <returns>出入库对象数据集</returns>
        public DataTable GetSysSTKOutInTotal(string Item, string OutInCode, string type, string ItemType, string Sdate, string Edate, int pageSize, int pageIndex)
        {
            // Builds the stock in/out filters for the totals query. pageSize and pageIndex are not
            // used.
            Item = Utils.ReplaceSQLiteCharacters(Item);
            OutInCode = Utils.ReplaceSQLiteCharacters(OutInCode);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(OutInCode))
            {
                whereSql = @" AND (OutInCode like @OutInCode ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@OutInCode", "%" + OutInCode + "%"));
            }

            if (!string.IsNullOrEmpty(Item))
            {
                whereSql += "  AND (ItemCode like @Item ESCAPE '^'  or ItemName like @Item ESCAPE '^' or PYCode like @Item ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@Item", "%" + Item + "%"));
            }

            // Same sentinel rules as the list: an empty or "0" type adds no clause, and the same
            // holds for ItemType.
            if (!string.IsNullOrEmpty(type) && type != "0")
            {
                whereSql += "  AND (OutInType=@type)";
                parameters.Add(new SQLiteParameter("@type", type));
            }
            if (!string.IsNullOrEmpty(ItemType) && ItemType != "0")
            {
                whereSql += "  AND (CateCode like @ItemType)";
                parameters.Add(new SQLiteParameter("@ItemType", ItemType + "%"));
            }
            if (!string.IsNullOrEmpty(Sdate))
            {
                whereSql += "  AND Date(OutInDate)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate))
            {
                whereSql += "  AND Date(OutInDate)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }

            // Returns the DAL's totals table, or null when the DAL gives null.
            DataTable ds = dal.GetSysSTKOutInTotal(whereSql, parameters.ToArray());
            if (ds != null)
            {
                return ds;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 查询出入库总条数
        /// </summary>
        /// <returns>出入库对象数据集</returns>
        public int SysSTKOutInCount(string Item, string OutInCode, string type, string ItemType, string Sdate, string Edate)
        {
            // Builds the stock in/out filters for the row count that goes with SysSTKOutIn.
            Item = Utils.ReplaceSQLiteCharacters(Item);
            OutInCode = Utils.ReplaceSQLiteCharacters(OutInCode);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(OutInCode))
            {
                whereSql = @" AND (OutInCode like @OutInCode ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@OutInCode", "%" + OutInCode + "%"));
            }

            if (!string.IsNullOrEmpty(Item))
            {
                whereSql += "  AND (ItemCode like @Item ESCAPE '^'  or ItemName like @Item ESCAPE '^' or PYCode like @Item ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@Item", "%" + Item + "%"));
            }

            if (!string.IsNullOrEmpty(type) && type != "0")
            {
                whereSql += "  AND (OutInType=@type)";
                parameters.Add(new SQLiteParameter("@type", type));
            }
            if (!string.IsNullOrEmpty(ItemType) && ItemType != "0")
            {
                whereSql += "  AND (CateCode like @ItemType)";
                parameters.Add(new SQLiteParameter("@ItemType", ItemType + "%"));
            }
            if (!string.IsNullOrEmpty(Sdate))
            {
                whereSql += "  AND Date(OutInDate)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate))
            {
                whereSql += "  AND Date(OutInDate)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }
            // Returns the count exactly as the DAL gives it.
            return dal.SysSTKOutInCount(whereSql, parameters.ToArray());
        }

        /// <summary>
        /// 查询采购列表
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pageSize">分页大小-每页条数</param>
        /// <returns>采购对象数据集</returns>
        public ResultModel<DataSet> SysPurchase(string cateId, string PurchaseCode, string Item, string PurchaseType, string status, string Sdate, string Edate, string VendorId, int pageSize, int pageIndex)
        {
            // PurchaseCode is read again below for its length, so the 17-character check applies
            // to the text after Utils.ReplaceSQLiteCharacters has processed it.
            PurchaseCode = Utils.ReplaceSQLiteCharacters(PurchaseCode);
            Item = Utils.ReplaceSQLiteCharacters(Item);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();

            // whereSql2 and parameters2 serve only the category lookup and never reach the
            // purchase query. Keeping them apart stops @CategoryId from being sent to the purchase
            // DAL.
            string whereSql2 = string.Empty;
            List<SQLiteParameter> parameters2 = new List<SQLiteParameter>();

            if (!string.IsNullOrEmpty(cateId))
            {
                // Selects the chosen category and its direct children, meaning rows whose Id or
                // PId equals cateId. This clause does not match deeper descendants.
                whereSql2 = " AND (Id=@CategoryId or PId=@CategoryId)";
                parameters2.Add(new SQLiteParameter("@CategoryId", cateId));
                DataSet dataset = CategoryBLL.getInstance().GetList(whereSql2, parameters2.ToArray());
                string strId = "";
                // With more than one row, every returned Id gets its own parameter and
                // placeholder. For example, cateId 5 with children 7 and 9 returns three rows,
                // giving strId "@cateId0,@cateId1,@cateId2", bound to those Ids in row order.
                if (dataset.Tables[0].Rows.Count > 1)
                {
                    for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                    {
                        // The last placeholder gets no trailing comma, which keeps the IN list
                        // valid SQL.
                        if (i == dataset.Tables[0].Rows.Count - 1)
                        {
                            strId += "@cateId" + i;
                        }
                        else
                        {
                            strId += "@cateId" + i + ",";
                        }
                        parameters.Add(new SQLiteParameter("@cateId" + i, dataset.Tables[0].Rows[i]["Id"]));
                    }
                }
                else
                {
                    // With one row or none, cateId itself is bound as @cateId0. A category without
                    // children therefore filters to just its own id, and an id with no matching
                    // row still produces the clause.
                    strId = "@cateId0";
                    parameters.Add(new SQLiteParameter("@cateId0", cateId));
                }
                // Only parameter names go into the SQL text, and the ids stay in the parameter
                // list. This clause is assigned with = because it is built first, so every clause
                // after it must use +=.
                whereSql = " AND t.Id in (" + strId + ")";
            }

            if (!string.IsNullOrEmpty(PurchaseCode))
            {
                whereSql += @" AND (PurchaseCode like @PurchaseCode ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@PurchaseCode", "%" + PurchaseCode + "%"));
            }
            if (!string.IsNullOrEmpty(Item))
            {
                whereSql += "  AND (ItemCode like @Item ESCAPE '^'  or ItemName like @Item ESCAPE '^' or PYCode like @Item ESCAPE '^' or SelfNum like @Item ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@Item", "%" + Item + "%"));
            }
            // PurchaseType "0" and status "-1" are the no-filter values. Any other non-empty text
            // is compared for equality.
            if (!string.IsNullOrEmpty(PurchaseType) && PurchaseType != "0")
            {
                whereSql += "  AND PurchaseType=@PurchaseType";
                parameters.Add(new SQLiteParameter("@PurchaseType", PurchaseType));
            }
            if (!string.IsNullOrEmpty(status) && status != "-1")
            {
                whereSql += "  AND Status=@status";
                parameters.Add(new SQLiteParameter("@status", status));
            }
            // The date range is skipped whenever PurchaseCode is exactly 17 characters long, so
            // such a code is searched across all dates. For example, a 17-character code with
            // Sdate and Edate set adds no date clause, while a 16-character code adds both.
            if (!string.IsNullOrEmpty(Sdate)&& PurchaseCode.Length!=17)
            {
                whereSql += "  AND Date(CreatedTime)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate) && PurchaseCode.Length != 17)
            {
                whereSql += "  AND Date(CreatedTime)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }

            // VendorId is bound as an exact match and does not go through the LIKE helper.
            if (!string.IsNullOrEmpty(VendorId))
            {
                whereSql += "  AND VendorId=@VendorId";
                parameters.Add(new SQLiteParameter("@VendorId",VendorId));
            }

            // The count runs first because its value decides below whether the totals query is
            // needed. SysPurchaseCount takes no cateId, so the count is built without the category
            // filter.
            ResultModel<DataSet> result = new ResultModel<DataSet>();
            result.TTLCount = SysPurchaseCount(PurchaseCode, Item, PurchaseType, status,Sdate,Edate, VendorId);
            result.Data = dal.SysPurchase(whereSql, parameters.ToArray(), pageSize, pageIndex);
            DataTable dt=null;
            // Totals are loaded only when the requested page reaches the end of the data and is
            // not the first page. With 45 rows and pageSize 20, page 3 gives 60 >= 45, so dt is
            // filled. Page 2 gives 40 < 45, and page 1 fails pageIndex > 1, so in both dt stays
            // null.
            if (pageSize * pageIndex >= result.TTLCount && pageIndex > 1)
            {
                // Uses the same whereSql and parameters as the page query, so the totals follow
                // every filter, the category one included. The dal is reached through the instance
                // that GetInstance returns.
                dt = BLL.SysStockAdjBLL.GetInstance().dal.GetPurchaseTotalCount(whereSql, parameters.ToArray());
            }
            // Passes Utils.SetCountRow the paging values, TTLCount, the first table of the page,
            // and the totals table or null. It also passes the column name PurchaseCode and the
            // column names Qty, FreeQty and TTLAmt.
            Utils.SetCountRow(pageSize, pageIndex, result.TTLCount, result.Data.Tables[0],dt, "PurchaseCode", new string[] { "Qty", "FreeQty", "TTLAmt" });
            return result;
        }
        /// <summary>
        /// 查询采购总条数
        /// </summary>
        /// <returns>采购对象数据集</returns>
        public int SysPurchaseCount(string PurchaseCode, string Item, string PurchaseType, string status, string Sdate, string Edate,string VendorId)
        {
            // Builds the purchase filters for the row count. With no category parameter, cateId
            // never affects this count.
            PurchaseCode = Utils.ReplaceSQLiteCharacters(PurchaseCode);
            Item = Utils.ReplaceSQLiteCharacters(Item);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(PurchaseCode))
            {
                whereSql = @" AND (PurchaseCode like @PurchaseCode ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@PurchaseCode", "%" + PurchaseCode + "%"));
            }
            if (!string.IsNullOrEmpty(Item))
            {
                // Here the Item group covers ItemCode, ItemName and PYCode.
                whereSql += "  AND (ItemCode like @Item ESCAPE '^'  or ItemName like @Item ESCAPE '^' or PYCode like @Item ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@Item", "%" + Item + "%"));
            }
            if (!string.IsNullOrEmpty(PurchaseType) && PurchaseType != "0")
            {
                whereSql += "  AND PurchaseType=@PurchaseType";
                parameters.Add(new SQLiteParameter("@PurchaseType", PurchaseType));
            }
            if (!string.IsNullOrEmpty(status) && status != "-1")
            {
                whereSql += "  AND Status=@status";
                parameters.Add(new SQLiteParameter("@status", status));
            }
            // The same 17-character rule as in SysPurchase drops the date range for a code of that
            // length.
            if (!string.IsNullOrEmpty(Sdate) && PurchaseCode.Length != 17)
            {
                whereSql += "  AND Date(CreatedTime)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate)&& PurchaseCode.Length != 17)
            {
                whereSql += "  AND Date(CreatedTime)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }

            if (!string.IsNullOrEmpty(VendorId))
            {
                whereSql += "  AND VendorId=@VendorId";
                parameters.Add(new SQLiteParameter("@VendorId",VendorId));
            }
            // Returns the DAL count, which SysPurchase stores in TTLCount.
            return dal.SysPurchaseCount(whereSql, parameters.ToArray());
        }

        /// <summary>
        /// 查询盘点单列表
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pageSize">分页大小-每页条数</param>
        /// <returns>盘点对象数据集</returns>
        public DataSet SysSTKTake(string STKNo, string Item, string IsProfit,string Sdate,string Edate, int pageSize, int pageIndex)
        {
            // STKNo and Item are the inputs matched with LIKE, so they go through
            // Utils.ReplaceSQLiteCharacters.
            STKNo = Utils.ReplaceSQLiteCharacters(STKNo);
            Item = Utils.ReplaceSQLiteCharacters(Item);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(STKNo))
            {
                whereSql = @" AND (STKNo like @STKNo ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@STKNo", "%" + STKNo + "%"));
            }

            if (!string.IsNullOrEmpty(Item))
            {
                whereSql += "  AND (ItemCode like @Item ESCAPE '^'  or ItemName like @Item ESCAPE '^' or PYCode like @Item ESCAPE '^' or SelfNum like @Item ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@Item", "%" + Item + "%"));
            }

            // Any non-empty IsProfit adds the clause, and its content is never read, so "false"
            // filters the same as "true". The clause has no parameter, so nothing is added to the
            // list.
            if (!string.IsNullOrEmpty(IsProfit))
            {
                whereSql += "  AND ProfitQty <>0";
            }
            if (!string.IsNullOrEmpty(Sdate))
            {
                whereSql += "  AND Date(CreatedTime)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate))
            {
                whereSql += "  AND Date(CreatedTime)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }
            // Returns the DAL's DataSet, or null when the DAL gives null.
            DataSet ds = dal.SysSTKTake(whereSql, parameters.ToArray(), pageSize, pageIndex);
            if (ds != null)
            {
                return ds;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 查询盘点单列表统计
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pageSize">分页大小-每页条数</param>
        /// <returns>盘点对象数据集</returns>
        public DataTable GetSysSTKTakeTotal(string STKNo, string Item, string IsProfit, string Sdate, string Edate, int pageSize, int pageIndex)
        {
            // Builds the stock-take filters for the totals query. The paging values are not passed
            // on.
            STKNo = Utils.ReplaceSQLiteCharacters(STKNo);
            Item = Utils.ReplaceSQLiteCharacters(Item);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(STKNo))
            {
                whereSql = @" AND (STKNo like @STKNo ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@STKNo", "%" + STKNo + "%"));
            }

            if (!string.IsNullOrEmpty(Item))
            {
                whereSql += "  AND (ItemCode like @Item ESCAPE '^'  or ItemName like @Item ESCAPE '^' or PYCode like @Item ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@Item", "%" + Item + "%"));
            }

            // Works as in SysSTKTake: any non-empty IsProfit keeps only rows whose ProfitQty is
            // not zero.
            if (!string.IsNullOrEmpty(IsProfit))
            {
                whereSql += "  AND ProfitQty <>0";
            }
            if (!string.IsNullOrEmpty(Sdate))
            {
                whereSql += "  AND Date(CreatedTime)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate))
            {
                whereSql += "  AND Date(CreatedTime)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }
            // Returns the totals table, or null when the DAL gives null.
            DataTable ds = dal.GetSysSTKTakeTotal(whereSql, parameters.ToArray());
            if (ds != null)
            {
                return ds;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 查询盘点总条数
        /// </summary>
        /// <returns>盘点对象数据集</returns>
        public int SysSTKTakeCount(string STKNo, string Item, string IsProfit, string Sdate, string Edate)
        {
            // Builds the stock-take filters for the row count that goes with SysSTKTake.
            STKNo = Utils.ReplaceSQLiteCharacters(STKNo);
            Item = Utils.ReplaceSQLiteCharacters(Item);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(STKNo))
            {
                whereSql = @" AND (STKNo like @STKNo ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@STKNo", "%" + STKNo + "%"));
            }

            if (!string.IsNullOrEmpty(Item))
            {
                whereSql += "  AND (ItemCode like @Item ESCAPE '^'  or ItemName like @Item ESCAPE '^' or PYCode like @Item ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@Item", "%" + Item + "%"));
            }

            if (!string.IsNullOrEmpty(IsProfit))
            {
                whereSql += "  AND ProfitQty <>0";
            }
            if (!string.IsNullOrEmpty(Sdate))
            {
                whereSql += "  AND Date(CreatedTime)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate))
            {
                whereSql += "  AND Date(CreatedTime)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }
            // Returns the count as the DAL gives it.
            return dal.SysSTKTakeCount(whereSql, parameters.ToArray());
        }

        /// <summary>
        /// ·供应商对账
        /// </summary>
        /// <returns></returns>
        public ResultModel<DataSet> SysVendorList(string SettleNo,string VendorId,string PayCode,string StarDate,string EndDate, int pageSize, int pageIndex)
        {
            // SettleNo and VendorId both pass through the helper, but only SettleNo is used with
            // LIKE. VendorId, PayCode and the dates are compared directly.
            SettleNo = Utils.ReplaceSQLiteCharacters(SettleNo);
            VendorId = Utils.ReplaceSQLiteCharacters(VendorId);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(SettleNo))
            {
                whereSql = @" AND (SettleNo like @SettleNo ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@SettleNo", "%" + SettleNo + "%"));
            }

            if (!string.IsNullOrEmpty(VendorId))
            {
                whereSql += "  AND (VendorId=@VendorId )";
                parameters.Add(new SQLiteParameter("@VendorId",VendorId));
            }

            if (!string.IsNullOrEmpty(PayCode))
            {
                whereSql += "  AND (PayCode=@PayCode )";
                parameters.Add(new SQLiteParameter("@PayCode", PayCode));
            }
            if (!string.IsNullOrEmpty(StarDate))
            {
                // Settlement rows are filtered on ApprovedDate, by day and inclusive at both ends.
                whereSql += "  AND Date(ApprovedDate)>=@StarDate";
                parameters.Add(new SQLiteParameter("@StarDate", StarDate));
            }
            if (!string.IsNullOrEmpty(EndDate))
            {
                whereSql += "  AND Date(ApprovedDate)<=@EndDate";
                parameters.Add(new SQLiteParameter("@EndDate", EndDate));
            }

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The count is taken before the page query because it drives the totals check below.
            result.TTLCount = SysVendorCount(SettleNo, VendorId, PayCode, StarDate, EndDate);
            result.Data = dal.SysVendorList(whereSql, parameters.ToArray(), pageSize, pageIndex);
            DataTable dt = null;
            // Same last-page rule as SysPurchase. With 30 rows and pageSize 10, page 3 gives 30 >=
            // 30 and loads totals, while page 2 gives 20 and does not.
            if(pageSize*pageIndex>=result.TTLCount&&pageIndex>1)
            {
                // The totals use the same filters and parameters as the page, so they take in
                // every matching settlement row.
                dt = BLL.SysStockAdjBLL.GetInstance().dal.GetSysVendorTotal(whereSql, parameters.ToArray());
            }
            // Passes Utils.SetCountRow the column name VendorName and the column names
            // TransTtlAmt, CurrentPayAmt and CurrentFreeAmt, along with the page table and the
            // totals table or null.
            Utils.SetCountRow(pageSize, pageIndex, result.TTLCount, result.Data.Tables[0], dt, "VendorName", new string[] { "TransTtlAmt", "CurrentPayAmt", "CurrentFreeAmt" });
            return result;
        }
        /// <summary>
        /// 查询对账总条数
        /// </summary>
        /// <returns>对账条数</returns>
        public int SysVendorCount(string SettleNo, string VendorId, string PayCode, string StarDate, string EndDate)
        {
            // Builds the settlement filters again for the row count.
            SettleNo = Utils.ReplaceSQLiteCharacters(SettleNo);
            VendorId = Utils.ReplaceSQLiteCharacters(VendorId);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(SettleNo))
            {
                whereSql = @" AND (SettleNo like @SettleNo ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@SettleNo", "%" + SettleNo + "%"));
            }

            if (!string.IsNullOrEmpty(VendorId))
            {
                whereSql += "  AND (VendorId=@VendorId )";
                parameters.Add(new SQLiteParameter("@VendorId", VendorId));
            }

            if (!string.IsNullOrEmpty(PayCode))
            {
                whereSql += "  AND (PayCode=@PayCode )";
                parameters.Add(new SQLiteParameter("@PayCode", PayCode));
            }
            if (!string.IsNullOrEmpty(StarDate))
            {
                whereSql += "  AND Date(ApprovedDate)>=@StarDate";
                parameters.Add(new SQLiteParameter("@StarDate", StarDate));
            }
            if (!string.IsNullOrEmpty(EndDate))
            {
                whereSql += "  AND Date(ApprovedDate)<=@EndDate";
                parameters.Add(new SQLiteParameter("@EndDate", EndDate));
            }
            // Returns the count as the DAL gives it.
            return dal.SysVendorCount(whereSql, parameters.ToArray());
        }

        /// <summary>
        /// 查询供应商汇总列表
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pageSize">分页大小-每页条数</param>
        /// <returns>汇总对象数据集</returns>
        public DataSet SysVendorSumList(string VendorId, string StarDate, string EndDate, int pageSize, int pageIndex)
        {
            // Only VendorId goes through the helper. This method has no LIKE clause.
            VendorId = Utils.ReplaceSQLiteCharacters(VendorId);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // Every clause here uses +=, so these blocks can be reordered without losing one.
            if (!string.IsNullOrEmpty(VendorId))
            {
                whereSql += "  AND (VendorId=@VendorId )";
                parameters.Add(new SQLiteParameter("@VendorId", VendorId));
            }
            if (!string.IsNullOrEmpty(StarDate))
            {
                // Vendor summaries filter on SettleDate, by day and inclusive at both ends.
                whereSql += "  AND Date(SettleDate)>=@StarDate";
                parameters.Add(new SQLiteParameter("@StarDate", StarDate));
            }
            if (!string.IsNullOrEmpty(EndDate))
            {
                whereSql += "  AND Date(SettleDate)<=@EndDate";
                parameters.Add(new SQLiteParameter("@EndDate", EndDate));
            }

            // Returns the DAL's DataSet, or null when the DAL gives null.
            DataSet ds = dal.SysVendorSumList(whereSql, parameters.ToArray(), pageSize, pageIndex);
            if (ds != null)
            {
                return ds;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 查询汇总总条数
        /// </summary>
        /// <returns>汇总条数</returns>
        public int SysVendorSumCount(string VendorId, string StarDate, string EndDate)
        {
            // Builds the vendor-summary filters for the row count that goes with SysVendorSumList.
            VendorId = Utils.ReplaceSQLiteCharacters(VendorId);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();           
            if (!string.IsNullOrEmpty(VendorId))
            {
                whereSql += "  AND (VendorId=@VendorId)";
                parameters.Add(new SQLiteParameter("@VendorId", VendorId));
            }
            if (!string.IsNullOrEmpty(StarDate))
            {
                whereSql += "  AND Date(SettleDate)>=@StarDate";
                parameters.Add(new SQLiteParameter("@StarDate", StarDate));
            }
            if (!string.IsNullOrEmpty(EndDate))
            {
                whereSql += "  AND Date(SettleDate)<=@EndDate";
                parameters.Add(new SQLiteParameter("@EndDate", EndDate));
            }
            // Returns the count as the DAL gives it.
            return dal.SysVendorSumCount(whereSql, parameters.ToArray());
        }
        /// <summary>
        ///查询供应来往账目统计
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pageSize">分页大小-每页条数</param>
        /// <returns>账目对象数据集</returns>
        public DataSet SysVendorAccountList(string vendor, string orderType, int pageSize, int pageIndex)
        {
            // vendor is matched against VendorCode and orderType against PurchaseType, both for
            // equality.
            vendor = Utils.ReplaceSQLiteCharacters(vendor);
            orderType = Utils.ReplaceSQLiteCharacters(orderType);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(vendor))
            {
                whereSql += "  AND VendorCode=@vendor";
                parameters.Add(new SQLiteParameter("@vendor", vendor));
            }
            if (!string.IsNullOrEmpty(orderType))
            {
                whereSql += "  AND  PurchaseType=@orderType";
                parameters.Add(new SQLiteParameter("@orderType", orderType));
            }
            // Returns the DAL's DataSet, or null when the DAL gives null.
            DataSet ds = dal.SysVendorAccountList(whereSql, parameters.ToArray(), pageSize, pageIndex);
            if (ds != null)
            {
                return ds;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 查询来往账目汇总总条数
        /// </summary>
        /// <returns>账目条数</returns>
        public int SysVendorAccountCount(string vendor, string orderType)
        {
            // Only vendor goes through the helper here, and orderType is bound as given.
            vendor = Utils.ReplaceSQLiteCharacters(vendor);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(vendor))
            {
                whereSql += "  AND (VendorCode=@vendor)";
                parameters.Add(new SQLiteParameter("@vendor", vendor));
            }
            if (!string.IsNullOrEmpty(orderType))
            {
                whereSql += "  AND PurchaseType=@orderType";
                parameters.Add(new SQLiteParameter("@orderType", orderType));
            }

            // Returns the count as the DAL gives it.
            return dal.SysVendorAccountCount(whereSql, parameters.ToArray());
        }

        /// <summary>
        ///查询来往账目明细
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pageSize">分页大小-每页条数</param>
        /// <returns>账目对象数据集</returns>
        public DataSet SysVendorAccountDetilsList(string vendor, string orderType, string settleType, string StarDate, string EndDate, int pageSize, int pageIndex)
        {
            // vendor, orderType and settleType all pass through the helper and are then compared
            // for equality.
            vendor = Utils.ReplaceSQLiteCharacters(vendor);
            orderType = Utils.ReplaceSQLiteCharacters(orderType);
            settleType = Utils.ReplaceSQLiteCharacters(settleType);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(vendor))
            {
                whereSql += "  AND VendorCode=@vendor";
                parameters.Add(new SQLiteParameter("@vendor", vendor));
            }
            if (!string.IsNullOrEmpty(orderType))
            {
                whereSql += "  AND  PurchaseType=@orderType";
                parameters.Add(new SQLiteParameter("@orderType", orderType));
            }
            if (!string.IsNullOrEmpty(settleType))
            {
                // settleType is compared for equality with SettleStatus.
                whereSql += "  AND  SettleStatus=@settleType";
                parameters.Add(new SQLiteParameter("@settleType", settleType));
            }
            if (!string.IsNullOrEmpty(StarDate))
            {
                // The detail list filters on the AprrovedTime column by day, inclusive at both
                // ends.
                whereSql += "  AND Date(AprrovedTime)>=@StarDate";
                parameters.Add(new SQLiteParameter("@StarDate", StarDate));
            }
            if (!string.IsNullOrEmpty(EndDate))
            {
                whereSql += "  AND Date(AprrovedTime)<=@EndDate";
                parameters.Add(new SQLiteParameter("@EndDate", EndDate));
            }
            // Returns the DAL's DataSet, or null when the DAL gives null.
            DataSet ds = dal.SysVendorAccountDetilsList(whereSql, parameters.ToArray(), pageSize, pageIndex);
            if (ds != null)
            {
                return ds;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 查询来往账目明细总条数
        /// </summary>
        /// <returns>明细条数</returns>
        public int SysVendorAccountDetilsCount(string vendor, string orderType, string settleType, string StarDate, string EndDate)
        {
            // Builds the account-detail filters for the row count that goes with
            // SysVendorAccountDetilsList.
            vendor = Utils.ReplaceSQLiteCharacters(vendor);
            orderType = Utils.ReplaceSQLiteCharacters(orderType);
            settleType = Utils.ReplaceSQLiteCharacters(settleType);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(vendor))
            {
                whereSql += "  AND VendorCode=@vendor";
                parameters.Add(new SQLiteParameter("@vendor", vendor));
            }
            if (!string.IsNullOrEmpty(orderType))
            {
                whereSql += "  AND  PurchaseType=@orderType";
                parameters.Add(new SQLiteParameter("@orderType", orderType));
            }
            if (!string.IsNullOrEmpty(settleType))
            {
                whereSql += "  AND  SettleStatus=@settleType";
                parameters.Add(new SQLiteParameter("@settleType", settleType));
            }
            if (!string.IsNullOrEmpty(StarDate))
            {
                whereSql += "  AND Date(AprrovedTime)>=@StarDate";
                parameters.Add(new SQLiteParameter("@StarDate", StarDate));
            }
            if (!string.IsNullOrEmpty(EndDate))
            {
                whereSql += "  AND Date(AprrovedTime)<=@EndDate";
                parameters.Add(new SQLiteParameter("@EndDate", EndDate));
            }
            // Returns the count as the DAL gives it.
            return dal.SysVendorAccountDetilsCount(whereSql, parameters.ToArray());
        }

        /// <summary>
        /// 查询采购汇总列表
        /// </summary>
        /// <param name="pageIndex">分页索引</param>
        /// <param name="pageSize">分页大小-每页条数</param>
        /// <returns>采购汇总数据集</returns>
        public ResultModel<DataSet> SumPurchase(string PurchaseCode, string  Sdate, string Edate, string VendorId, int pageSize, int pageIndex)
        {
            // Here PurchaseCode is an item search term. It is matched against the PI item name,
            // code, PYCode and SelfNum, not against a purchase document number.
            PurchaseCode = Utils.ReplaceSQLiteCharacters(PurchaseCode);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // The fragment opens with its own where, fixing PurchaseType 'PR' and the IsDelete = 0
            // checks on P, PD and PI, and every optional clause follows with AND. The P., PD. and
            // PI. qualifiers are part of the text the totals branch below rewrites.
            whereSql = @"  where PurchaseType = 'PR' AND  P.IsDelete = 0  AND PD.IsDelete=0 AND PI.IsDelete=0";
            if (!string.IsNullOrEmpty(PurchaseCode))
            {
                whereSql += " AND (PI.ItemName like @PurchaseCode ESCAPE '^' or PI.ItemCode like @PurchaseCode ESCAPE '^' or PI.PYCode like @PurchaseCode ESCAPE '^' or PI.SelfNum like @PurchaseCode ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@PurchaseCode", "%" + PurchaseCode + "%"));
            }
            if (!string.IsNullOrEmpty(Sdate))
            {
                // The dates filter on P.CreatedTime by day, inclusive at both ends.
                whereSql += "  AND Date(P.CreatedTime)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate))
            {
                whereSql += "  AND Date(P.CreatedTime)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }

            if (!string.IsNullOrEmpty(VendorId))
            {
                whereSql += "  AND P.VendorId=@VendorId";
                parameters.Add(new SQLiteParameter("@VendorId", VendorId));
            }

            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The count comes from SysSumPurchaseCount, which builds its own where text from the
            // same inputs.
            result.TTLCount = SysSumPurchaseCount(PurchaseCode, Sdate, Edate, VendorId);
            result.Data = dal.GetListBySumPage(whereSql, parameters.ToArray(), pageSize, pageIndex);
            DataTable dt = null;
            // The same last-page rule as SysPurchase decides whether totals are loaded.
            if (pageSize * pageIndex >= result.TTLCount && pageIndex > 1)
            {
                // The totals query takes an AND-led fragment, so the leading where becomes AND: "
                // where PurchaseType = 'PR' AND  P.IsDelete = 0 ..." turns into " AND PurchaseType
                // = 'PR' AND  P.IsDelete = 0 ...". Replace changes every "where" in the text, so a
                // new clause containing that word would be rewritten too.
                whereSql = whereSql.Replace("where", "AND");
                // Every "P." becomes a space, so P.IsDelete, P.CreatedTime and P.VendorId lose
                // their prefix. PD. and PI. stay, since neither contains "P.". For example,
                // "P.VendorId=@VendorId" becomes " VendorId=@VendorId". A later column name ending
                // in P followed by a dot would be cut the same way.
                whereSql = whereSql.Replace("P.", " ");
                dt = BLL.SysStockAdjBLL.GetInstance().dal.GetSumPurchaseTotalCount(whereSql, parameters.ToArray());
            }
            // Passes Utils.SetCountRow the column name ItemCode and the column names Qtys,
            // FreeQtys, CountQty and TTLAmts.
            Utils.SetCountRow(pageSize, pageIndex, result.TTLCount, result.Data.Tables[0], dt, "ItemCode", new string[] { "Qtys", "FreeQtys", "CountQty", "TTLAmts" });
            return result;
        }
        /// <summary>
        /// 查询采购汇总总条数
        /// </summary>
        /// <returns>采购汇总条数</returns>
        public int SysSumPurchaseCount(string PurchaseCode, string  Sdate, string Edate, string VendorId)
        {
            // Builds the purchase-summary filter for the row count that SumPurchase stores in
            // TTLCount.
            PurchaseCode = Utils.ReplaceSQLiteCharacters(PurchaseCode);
            string whereSql = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // This base where fixes PurchaseType 'PR' and tests IsDelete on PD and PI, and the
            // optional clauses follow with AND.
            whereSql = @" where PurchaseType = 'PR' AND PD.IsDelete=0 AND PI.IsDelete=0";
            if (!string.IsNullOrEmpty(PurchaseCode))
            {
                // The search term is matched against PD.ItemName, PD.ItemCode, PI.PYCode and
                // PI.SelfNum.
                whereSql += " AND (PD.ItemName like @PurchaseCode ESCAPE '^' or PD.ItemCode like @PurchaseCode ESCAPE '^' or PI.PYCode like @PurchaseCode ESCAPE '^' or PI.SelfNum like @PurchaseCode ESCAPE '^')";
                parameters.Add(new SQLiteParameter("@PurchaseCode", "%" + PurchaseCode + "%"));
            }
            if (!string.IsNullOrEmpty(Sdate))
            {
                whereSql += "  AND Date(P.CreatedTime)>=@Sdate";
                parameters.Add(new SQLiteParameter("@Sdate", Sdate));
            }
            if (!string.IsNullOrEmpty(Edate))
            {
                whereSql += "  AND Date(P.CreatedTime)<=@Edate";
                parameters.Add(new SQLiteParameter("@Edate", Edate));
            }

            if (!string.IsNullOrEmpty(VendorId))
            {
                whereSql += "  AND P.VendorId=@VendorId";
                parameters.Add(new SQLiteParameter("@VendorId", VendorId));
            }

            // Returns the DAL's count for the summary filter.
            return dal.GetListBySumPageCount(whereSql, parameters.ToArray());
        }
    }
}
