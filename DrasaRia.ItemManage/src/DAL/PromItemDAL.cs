/*
 * Builds and runs SQLite statements for promotion lines in POS_PromItem, and turns result rows
 * into PromItemMaster objects. Add, Update, Delete and DeleteProm only return a DBSQLCommand
 * holding SQL text and parameters. The read methods run their SQL at once through
 * SQLHelper.GetInstance().GetSQLHelper() and return a DataSet, whose table can then be passed to
 * DataTableToList. Add, Update and Delete all write IsUpload=0, and most reads filter on
 * IsDelete=0, so soft-deleted lines drop out of lists. Caller-supplied strWhere fragments are
 * appended verbatim after each base query.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Data;
using System.Data.SQLite;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.DAL
{

    /// <summary>
    /// Has no fields, so an instance carries no state between calls and any instance gives the same
    /// results.
    /// </summary>
    public class PromItemDAL
    {
        public PromItemDAL()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(PromItemMaster model)
        {
            // Only builds the command; the caller executes it, for example together with other
            // commands.
            DBSQLCommand m = new DBSQLCommand();
            // The fourteen names in the column list and the fourteen placeholders must stay in the
            // same order so each value lands in its own column.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_PromItem(");
            strSql.Append("Id,StoreId,CreatedBy,LastUpdateTime,LastUpdateBy,PromId,PromCode,ItemType,ItemId,ItemCode,ItemValue,IsUpload,CreatedTime,IsDelete");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@PromId,@PromCode,@ItemType,@ItemId,@ItemCode,@ItemValue,@IsUpload,@CreatedTime,@IsDelete");
            strSql.Append(") ");
            // The value for each parameter is assigned below by array index, not by name, so
            // adding or reordering an entry here means shifting every index assignment after it.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@PromId", DbType.String,50),
					new SQLiteParameter("@PromCode", DbType.String,30),
					new SQLiteParameter("@ItemType", DbType.String,20),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@ItemCode", DbType.String,30),
					new SQLiteParameter("@ItemValue", DbType.Decimal,8),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
                    new SQLiteParameter("@IsDelete",DbType.Int32,8)
                                        };
            // Index to column: 0 Id, 1 StoreId, 2 CreatedBy, 3 LastUpdateTime, 4 LastUpdateBy, 5
            // PromId, 6 PromCode, 7 ItemType, 8 ItemId, 9 ItemCode, 10 ItemValue, 11 IsUpload, 12
            // CreatedTime, 13 IsDelete.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.CreatedBy;
            // Timestamps are bound as strings, so text comparisons on them elsewhere (for example
            // ordering by createdTime) depend on every writer using the same fixed-width format.
            parameters[3].Value = model.LastUpdateTime;
            parameters[4].Value = model.LastUpdateBy;
            parameters[5].Value = model.PromId;
            parameters[6].Value = model.PromCode;
            parameters[7].Value = model.ItemType;
            parameters[8].Value = model.ItemId;
            parameters[9].Value = model.ItemCode;
            parameters[10].Value = model.ItemValue;
            // New lines always start not yet uploaded and not deleted, whatever the model holds.
            parameters[11].Value = 0;
            parameters[12].Value = model.CreatedTime;
            // IsDelete 0 makes the row visible to the list queries, which all filter on
            // IsDelete=0.
            parameters[13].Value = 0;

            m.Sql = strSql.ToString();
            m.Parameters = parameters;
            return m;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(PromItemMaster model)
        {
            DBSQLCommand m = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // IsDelete is not in the SET list, so updating a soft-deleted line changes its values
            // but leaves it hidden.
            strSql.Append("update POS_PromItem set ");
            // StoreId, PromId, PromCode, CreatedBy and CreatedTime are never changed by an update.
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" ItemType = @ItemType , ");
            strSql.Append(" ItemId = @ItemId , ");
            strSql.Append(" ItemCode = @ItemCode , ");
            strSql.Append(" ItemValue = @ItemValue,");
            strSql.Append("IsUpload=@IsUpload");
            // Only the row whose Id matches is changed; if no row has that Id, the command affects
            // nothing and raises no error.
            strSql.Append(" where  Id=@Id ");
            // This array's order differs from the SET list; the placeholders are matched by name,
            // while the index assignments below follow this array's order (0 Id through 7
            // IsUpload).
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),					
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@ItemType", DbType.String,20),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@ItemCode", DbType.String,30),
					new SQLiteParameter("@ItemValue", DbType.Decimal,8),
                    new SQLiteParameter("@IsUpload",DbType.String,10)};
            // Id is used only in the WHERE clause and is never rewritten.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.LastUpdateTime;
            parameters[2].Value = model.LastUpdateBy;
            parameters[3].Value = model.ItemType;
            parameters[4].Value = model.ItemId;
            parameters[5].Value = model.ItemCode;
            parameters[6].Value = model.ItemValue;
            // Any update resets IsUpload to 0, so the row is picked up for upload again.
            parameters[7].Value = 0;
            m.Sql = strSql.ToString();
            m.Parameters = parameters;
            return m;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string PromCode)
        {
            DBSQLCommand m = new DBSQLCommand();
            // Because IsUpload is cleared along with IsDelete being set, a line deleted after it
            // was uploaded becomes pending upload again, now flagged as deleted.
            StringBuilder strSql = new StringBuilder();
            // Soft delete: the row stays but is hidden from the IsDelete=0 queries, and IsUpload=0
            // queues the deletion for upload.
            strSql.Append(" update  POS_PromItem set IsDelete=1,IsUpload=0 ");
            // Despite the parameter name, rows are matched on Id, so a single line is deleted.
            strSql.Append(" where  id=@PromCode");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@PromCode",DbType.String,50)};
            // The value must be a line's Id; a promotion code passed here matches a row only if
            // some Id happens to equal it.
            parameters[0].Value = PromCode;
            m.Sql = strSql.ToString();
            m.Parameters = parameters;
            return m;
        }
        /// <summary>
        /// 删除促销子表
        /// </summary>
        public DBSQLCommand DeleteProm(string PromCode)
        {
            DBSQLCommand m = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Hard delete of every line of one promotion by PromCode; rows removed here are no
            // longer there to upload.
            strSql.Append(" delete from   POS_PromItem  ");
            // Matching is on PromCode, not PromId, so every line carrying that code is removed.
            // This includes lines already soft-deleted, since there is no IsDelete filter.
            strSql.Append(" where  PromCode=@PromCode");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@PromCode",DbType.String,50)};
            parameters[0].Value = PromCode;
            m.Sql = strSql.ToString();
            m.Parameters = parameters;
            return m;
        }
        /// <summary>
        /// Uses the same base filter and strWhere convention as GetList and GetListByPage, so the
        /// total it returns agrees with the rows those methods return for the same arguments.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // count(1) counts rows whatever their column values; with no matching rows SQLite
            // returns 0 rather than no row.
            strSql.Append("select count(1) FROM  POS_PromItem WHERE IsDelete=0 ");
            // strWhere is appended after "IsDelete=0 ", so it must start with an operator such as
            // " and "; parameter must supply every placeholder it names.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            // parameter may be null when strWhere has no placeholders; the array is passed
            // straight to the helper.
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A missing scalar result is treated as zero rows.
            if (count == null)
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 turns the boxed integer the provider returns into an int.
                return Convert.ToInt32(count);
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Selects only POS_PromItem's own columns, so joined fields such as ItemName stay
            // unset after DataTableToList.
            strSql.Append("SELECT * FROM POS_PromItem WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // As in GetRecordCount, strWhere must begin with an operator such as " and ", and
                // any ORDER BY in it would clash with the one appended next.
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based; page 1 gives offset 0, and pageSize 20 with pageIndex 3 gives
            // "limit 20 offset 40".
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            // Newest lines come first; rows with equal createdTime have no further ordering, so
            // they may swap between pages.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 将datatable转为对象集合
        /// </summary>
        public List<PromItemMaster> DataTableToList(DataTable dt, params int[] qtynumber)
        {
            // An empty list, never null, is returned for a null table or one with no rows.
            List<PromItemMaster> modelList = new List<PromItemMaster>();
            if (dt == null || dt.Rows.Count == 0)
                return modelList;


            int rowsCount = dt.Rows.Count;
            // Rows are converted in table order, so the list keeps the order the query produced.
            for (int n = 0; n < rowsCount; n++)
            {
                DataRow dr = dt.Rows[n];
                // Properties whose column is absent or DBNull keep whatever default PromItemMaster
                // gives them.
                PromItemMaster model = new PromItemMaster();
                // Id, StoreId, CreatedBy, ItemValue, IsUpload, IsDelete and CreatedTime are read
                // without a column check, so every table passed in must contain them.
                if (dr["Id"] != DBNull.Value)
                {
                    model.Id = dr["Id"].ToString();
                }
                if (dr["StoreId"] != DBNull.Value)
                {
                    model.StoreId = dr["StoreId"].ToString();
                }
                if (dr["CreatedBy"] != DBNull.Value)
                {
                    model.CreatedBy = dr["CreatedBy"].ToString();
                }
                // The remaining columns are checked first because joined queries return different
                // column sets.
                if (dt.Columns.Contains("LastUpdateTime"))
                {
                    if (dr["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                }
                if (dt.Columns.Contains("LastUpdateBy"))
                {
                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                }
                if (dt.Columns.Contains("PromId"))
                {
                    if (dr["PromId"] != DBNull.Value)
                    {
                        model.PromId = dr["PromId"].ToString();
                    }
                }
                if (dt.Columns.Contains("PromCode"))
                {
                    if (dr["PromCode"] != DBNull.Value)
                    {
                        model.PromCode = dr["PromCode"].ToString();
                    }
                }
                if (dt.Columns.Contains("ItemType"))
                {
                    if (dr["ItemType"] != DBNull.Value)
                    {
                        model.ItemType = dr["ItemType"].ToString();
                    }
                }
                if (dt.Columns.Contains("ItemId"))
                {
                    if (dr["ItemId"] != DBNull.Value)
                    {
                        model.ItemId = dr["ItemId"].ToString();
                    }
                }
                if (dt.Columns.Contains("ItemCode"))
                {
                    if (dr["ItemCode"] != DBNull.Value)
                    {
                        model.ItemCode = dr["ItemCode"].ToString();
                    }
                }
                // ItemValue text is parsed by DataParse.GetDecimal; when the column is DBNull
                // neither ItemValue nor OrgItemValue is set.
                if (dr["ItemValue"] != DBNull.Value)
                {
                    model.ItemValue = DataParse.GetDecimal(dr["ItemValue"].ToString());
                    // OrgItemValue keeps the value as loaded, so later edits to ItemValue can be
                    // compared with it.
                    model.OrgItemValue = model.ItemValue;
                }
                if (dr["IsUpload"] != DBNull.Value)
                {
                    model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                }
                if (dr["IsDelete"] != DBNull.Value)
                {
                    model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                }
                if (dr["CreatedTime"] != DBNull.Value)
                {
                    model.CreatedTime = dr["CreatedTime"].ToString();
                }
                // From here on the columns come only from joined queries: GetListS supplies
                // ItemName, RetailPrice, VipPrice1, PurchasePrice, GroupId and GroupName, and
                // GetPromHitemList supplies PromDiscPrice, UnitName, CateName, VendorName, GRADE,
                // COMPONENT and the promotion dates.
                if (dt.Columns.Contains("ItemName"))
                {
                    if (dr["ItemName"] != DBNull.Value)
                    {
                        model.ItemName = dr["ItemName"].ToString();
                    }
                }
                if (dt.Columns.Contains("RetailPrice"))
                {
                    if (dr["RetailPrice"] != DBNull.Value)
                    {
                        model.RetailPrice = DataParse.GetDecimal(dr["RetailPrice"].ToString());
                    }
                }
                if (dt.Columns.Contains("VipPrice1"))
                {
                    if (dr["VipPrice1"] != DBNull.Value)
                    {
                        model.VipPrice1 = DataParse.GetDecimal(dr["VipPrice1"].ToString());
                    }
                }
                if (dt.Columns.Contains("IsPurchase"))
                {
                    if (dr["IsPurchase"] != DBNull.Value)
                    {
                        model.IsPurchase = DataParse.GetInt(dr["IsPurchase"].ToString());
                    }
                }
                if (dt.Columns.Contains("PromDiscPrice"))
                {
                    if (dr["PromDiscPrice"] != DBNull.Value)
                    {
                        model.PromDiscPrice = DataParse.GetDecimal(dr["PromDiscPrice"].ToString());
                    }
                }
                // From here on the column check and the null check share one condition; && stops
                // at a missing column, so dr[...] is never read for a column the table lacks.
                if (dt.Columns.Contains("GiftMinPrice") && dr["GiftMinPrice"] != DBNull.Value)
                {
                    model.GiftMinPrice = DataParse.GetInt(dr["GiftMinPrice"].ToString());
                }
                if (dt.Columns.Contains("OtherAmtQty") && dr["OtherAmtQty"] != DBNull.Value)
                {
                    model.OtherAmtQty = DataParse.GetDecimal(dr["OtherAmtQty"].ToString());
                }
                if (dt.Columns.Contains("GroupId") && dr["GroupId"] != DBNull.Value)
                {
                    model.GroupId = dr["GroupId"].ToString();
                }
                if (dt.Columns.Contains("GroupName") && dr["GroupName"] != DBNull.Value)
                {
                    model.GroupName = dr["GroupName"].ToString();
                }
                if (dt.Columns.Contains("limitCustQty") && dr["limitCustQty"] != DBNull.Value)
                {
                    model.limitCustQty = DataParse.GetDecimal(dr["limitCustQty"].ToString());
                }
                if (dt.Columns.Contains("limitTtlQty") && dr["limitTtlQty"] != DBNull.Value)
                {
                    model.limitTtlQty = DataParse.GetDecimal(dr["limitTtlQty"].ToString());
                }
                if (dt.Columns.Contains("PurchasePrice") && dr["PurchasePrice"] != DBNull.Value)
                {
                    model.PurchasePrice = DataParse.GetDecimal(dr["PurchasePrice"].ToString());
                }
                if (dt.Columns.Contains("excludeItem") && dr["excludeItem"] != DBNull.Value)
                {
                    model.excludeItem = dr["excludeItem"].ToString();
                }
                if (dt.Columns.Contains("vendorFixedRebate") && dr["vendorFixedRebate"] != DBNull.Value)
                {
                    model.vendorFixedRebate = DataParse.GetDecimal(dr["vendorFixedRebate"].ToString());
                }
                if (dt.Columns.Contains("UnitName") && dr["UnitName"] != DBNull.Value)
                {
                    model.UnitName = dr["UnitName"].ToString();
                }
                if (dt.Columns.Contains("CateName") && dr["CateName"] != DBNull.Value)
                {
                    model.CateName = dr["CateName"].ToString();
                }
                if (dt.Columns.Contains("VendorName") && dr["VendorName"] != DBNull.Value)
                {
                    model.VendorName = dr["VendorName"].ToString();
                }
                if (dt.Columns.Contains("Specification") && dr["Specification"] != DBNull.Value)
                {
                    model.Specification = dr["Specification"].ToString();
                }
                if (dt.Columns.Contains("PlaceOrigin") && dr["PlaceOrigin"] != DBNull.Value)
                {
                    model.PlaceOrigin = dr["PlaceOrigin"].ToString();
                }
                if (dt.Columns.Contains("SelfNum") && dr["SelfNum"] != DBNull.Value)
                {
                    model.SelfNum = dr["SelfNum"].ToString();
                }
                if (dt.Columns.Contains("GRADE") && dr["GRADE"] != DBNull.Value)
                {
                    model.GRADE = dr["GRADE"].ToString();
                }
                if (dt.Columns.Contains("COMPONENT") && dr["COMPONENT"] != DBNull.Value)
                {
                    model.COMPONENT = dr["COMPONENT"].ToString();
                }
                if (dt.Columns.Contains("shoppeFixedRate") && dr["shoppeFixedRate"] != DBNull.Value)
                {
                    model.shoppeFixedRate = DataParse.GetDecimal(dr["shoppeFixedRate"].ToString());
                }
                if (dt.Columns.Contains("PromStartDate") && dr["PromStartDate"] != DBNull.Value)
                {
                    model.PromStartDate = dr["PromStartDate"].ToString();
                }
                if (dt.Columns.Contains("PromEndDate") && dr["PromEndDate"] != DBNull.Value)
                {
                    model.PromEndDate = dr["PromEndDate"].ToString();
                }
                // Rows just loaded are marked unchanged.
                model.ObjectState = DataState.None;
                // Every model in the list is tagged with ObjectState None, so a caller has to
                // change that state before a later save step treats the model as changed.
                modelList.Add(model);
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns only POS_PromItem's own columns for lines not soft-deleted, in no set order;
            // strWhere follows "IsDelete=0 " and so must begin with " and ".
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_PromItem ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListS(string strWhere, string strType, SQLiteParameter[] parameter)
        {
            // strType chooses which lookup table supplies ItemName and ItemCode for each promotion
            // line.
            StringBuilder strSql = new StringBuilder();
            // strType is matched case-insensitively against SKU, CATEGORY and BRAND; any other
            // value leaves the SQL empty apart from strWhere.
            if (String.Compare(strType, "SKU", true) == 0)
            {
                // SKU rows join on ItemCode, while CATEGORY and BRAND rows join on ItemId; rows
                // whose joined record is soft-deleted are dropped.
                strSql.Append("select PM.Id,PM.StoreId,PM.PromId,PM.PromCode,PM.ItemType,PM.ItemId,PM.ItemValue,PM.IsDelete,PM.IsUpload,PM.CreatedBy,PM.CreatedTime,PM.GroupId,PM.GroupName,PM.Define1,PM.Define2,PM.Define3,PM.Define4,PI.ItemName,PI.RetailPrice,PI.VipPrice1,PI.ItemCode,PI.PurchasePrice from  POS_PromItem PM INNER JOIN POS_Item PI ON PM.ItemCode = PI.ItemCode where PI.IsDelete=0 AND PM.IsDelete=0");
            }
            if (String.Compare(strType, "CATEGORY", true) == 0)
            {
                // Category and brand name and code are aliased to ItemName and ItemCode, so
                // DataTableToList fills the same two properties for all three types.
                strSql.Append("select PM.Id,PM.StoreId,PM.PromId,PM.PromCode,PM.ItemType,PM.ItemId,PM.ItemValue,PM.IsDelete,PM.IsUpload,PM.CreatedBy,PM.CreatedTime,PM.GroupId,PM.GroupName,PM.Define1,PM.Define2,PM.Define3,PM.Define4,PI.CateName AS ItemName,PI.CateCode as ItemCode from  POS_PromItem PM INNER JOIN POS_Category PI ON PM.ItemId = PI.Id where PI.IsDelete=0 AND PM.IsDelete=0");
            }
            if (String.Compare(strType, "BRAND", true) == 0)
            {
                strSql.Append("select PM.Id,PM.StoreId,PM.PromId,PM.PromCode,PM.ItemType,PM.ItemId,PM.ItemValue,PM.IsDelete,PM.IsUpload,PM.CreatedBy,PM.CreatedTime,PM.GroupId,PM.GroupName,PM.Define1,PM.Define2,PM.Define3,PM.Define4,PI.BrandName AS ItemName,PI.BrandCode as ItemCode from  POS_PromItem PM INNER JOIN POS_Brand PI ON PM.ItemId = PI.Id where PI.IsDelete=0 AND PM.IsDelete=0");
            }
            // strWhere follows "PM.IsDelete=0", so it must begin with " and " and may use the PM
            // and PI aliases; because the aliased PI differs by strType, a PI column valid for one
            // type may not exist for another.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            // INNER JOINs drop promotion lines that have no matching item, category or brand row.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion

        /// <summary>
        /// 根据计量标识得到当前有效的促销商品
        /// </summary>
        public DataSet GetPromItemByMeasureFlag(string storeId, bool barCodeItem)
        {
            // Every value in this query is formatted straight into the SQL text, which is why the
            // helper receives null for its parameters.
            StringBuilder strSql = new StringBuilder();

            // Date and time are read in two separate calls; a call made across midnight can pair
            // one day's date with the next day's time.
            string strdate = DateTime.Now.ToString("yyyy-MM-dd");
            // "HH:mm" is zero-padded and fixed-width, so text comparison orders times correctly:
            // at 14:05, a header with PromStartTime '09:00' and PromEndTime '18:00' passes,
            // because '09:00' <= '14:05' <= '18:00'.
            string strtime = DateTime.Now.ToString("HH:mm");
            // Measure-flag codes matched against pos_item.MeasureFlag; the full list is used
            // unless barCodeItem narrows it.
            string str_unit = "'Z','S','P','J'";
            // When barCodeItem is false, str_where stays empty and {2} adds no time-of-day
            // condition, so headers match on date alone.
            string str_where = "";
            // The date window compares PromStartDate and PromEndDate with today's date plus "
            // 00:00:00". A header that starts later today, after midnight, is not yet picked up,
            // while one that ends at any time today still counts.
            if (barCodeItem)
            {
                // The barcode path keeps only the first two measure-flag codes of the full list.
                str_unit = "'Z','S'";
                // For barcode items the time-of-day window is also enforced, as "HH:mm" strings
                // compared as text in both the header join and the subquery.
                str_where = string.Format(" and b.PromStartTime <='{0}'and b.PromEndTime >= '{1}' ", strtime, strtime);
            }
            // Picks, per ItemId, only the promotion line whose header has the latest CreatedTime
            // among active 'S'-type headers covering today, so one price wins when several
            // promotions overlap on an item.
            strSql.AppendFormat(@" SELECT A.ItemId,A.ItemCode,A.PromCode,A.ItemValue,B.CreatedTime,B.PromStartDate,B.PromEndDate ,B.PromStartTime,B.PromEndTime
                                    FROM pos_promitem A INNER JOIN pos_promh B ON A.PromId = B.ID AND A.IsDelete=0 AND  A.StoreId = B.StoreId AND B.Status = 1 AND A.IsDelete=0 AND  B.IsDelete=0  {2}
                                        INNER JOIN
                                        (
                                            SELECT A.ItemId, MAX(B.CreatedTime) CreatedTime
                                            FROM pos_promitem A INNER JOIN pos_promh B ON A.PromId = B.ID  AND B.Status = 1 AND A.IsDelete=0 AND  B.IsDelete=0 
                                            INNER JOIN pos_item C ON A.ItemCode = C.ItemCode AND C.Isdelete=0 AND B.PromType = 'S' AND C.MeasureFlag IN ({1}) 
                                            WHERE  B.PromEndDate >= '{0} 00:00:00'
                                            AND B.PromStartDate <= '{0} 00:00:00' AND B.PromType = 'S' {2}
                                            GROUP BY A.ItemId
                                        ) K ON A.ItemId = K.ItemId AND B.CreatedTime = K.CreatedTime
                                    WHERE   B.PromEndDate >= '{0} 00:00:00' ; ", strdate, str_unit, str_where);
            // Worked case: if item X sits on two active 'S' headers created at T1 and T2 with T1 <
            // T2, the subquery yields X with T2, and only the line from the T2 header joins back.
            // If two headers share the latest CreatedTime, lines from both are returned. The
            // result has no Id or StoreId column, so DataTableToList cannot map it.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
        }

        /// <summary>
        /// 获得促销商品明细查询过滤列表
        /// </summary>
        public DataSet GetPromHitemList(string strWhere, SQLiteParameter[] parameter)
        {
            // The inner query, aliased K, gathers promotion columns, item columns through I.*, and
            // display names from unit, category, vendor, extension and header tables.
            StringBuilder strSql = new StringBuilder();
            // ItemValue is exposed a second time as PromDiscPrice for the detail list; I.*
            // follows, so the item's own columns come after the promotion columns.
            strSql.Append(" SELECT *  FROM ( SELECT A.PromId,A.PromCode,A.IsDelete,A.IsUpload,A.ItemValue,A.ItemId, A.ItemValue as PromDiscPrice,u.UnitName,c.CateName,v.VendorName,ext.GRADE,ext.COMPONENT,H.PromStartDate,H.PromEndDate,I.* FROM POS_PromItem A ");
            // LEFT JOINs keep rows without unit, category, vendor, extension or header, but the
            // I.IsDelete=0 filter drops rows with no matching POS_Item.
            strSql.Append(" LEFT JOIN POS_Item I ON A.ItemId = I.Id LEFT JOIN POS_Unit u ON I.UnitId=u.id LEFT JOIN POS_Category c ON I.CategoryId=c.id LEFT JOIN POS_Vendor v ON I.VendorId=v.id  LEFT JOIN POS_Itemext ext  ON I.Id=ext.Id  LEFT JOIN POS_PromH H ON H.Id=A.PromId WHERE A.IsDelete=0 AND I.IsDelete=0) AS K ");
            // "WHERE 1=1" lets strWhere always begin with " and ".
            strSql.Append(" WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is applied to K, so it refers to columns by their unqualified names
                // (for example PromCode or ItemName) rather than by the inner table aliases.
                strSql.Append(strWhere);
            }

            // DataTableToList reads PromDiscPrice, UnitName, CateName, VendorName, GRADE,
            // COMPONENT and the promotion dates from this result when they are present.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

    }
}
