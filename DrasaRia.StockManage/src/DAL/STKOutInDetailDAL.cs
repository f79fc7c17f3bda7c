/*
 * Builds parameterized SQLite commands that insert, update and soft-delete rows of
 * POS_STKOutInDetail, and runs queries that read those rows back. The write methods (Add, Update,
 * Delete, DeleteOutInDet) never touch the database: each returns a DBSQLCommand holding SQL text
 * plus parameters, and the caller executes it. The read methods run at once through the SQLHelper
 * instance and always filter on IsDelete=0. They append a caller-supplied where fragment straight
 * after that filter, so the fragment must begin with a space and a connector such as AND.
 * DataTableToList turns the returned tables into STKOutInDetailMaster objects, including the
 * joined item columns that GetSTKOutInItem adds.
 */
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
namespace DrasaRia.StockManage.DAL
{
    /// <summary>
    /// 出入库明细
    /// </summary>
    public class STKOutInDetailDAL
    {
        /// <summary>
        /// Returns an insert command for one detail row without running it, so the caller can
        /// execute it alone or together with other commands.
        /// </summary>
        public DBSQLCommand Add(STKOutInDetailMaster model)
        {
            DBSQLCommand cmm = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_STKOutInDetail(");
            strSql.Append("Id,STKOutInId,SCDate,Remark,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,Define1,Define2,StoreId,ItemId,ItemCode,BoxQty,Qty,Price,TTLAmt,OrgPurchsePrice");
            strSql.Append(") values (");
            strSql.Append("@Id,@STKOutInId,@SCDate,@Remark,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@Define1,@Define2,@StoreId,@ItemId,@ItemCode,@BoxQty,@Qty,@Price,@TTLAmt,@OrgPurchsePrice");
            strSql.Append(") ");
            // Parameter positions matter: the index-based assignments below fill them in this
            // exact order, so inserting or reordering an entry shifts every later value into the
            // wrong column.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@STKOutInId", DbType.String,50),
					new SQLiteParameter("@SCDate", DbType.String,10),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@ItemCode", DbType.String,30),
					new SQLiteParameter("@BoxQty", DbType.Decimal,8),
					new SQLiteParameter("@Qty", DbType.Decimal,8),
					new SQLiteParameter("@Price", DbType.Decimal,8),
					new SQLiteParameter("@TTLAmt", DbType.Decimal,8),
                    new SQLiteParameter("@OrgPurchsePrice", DbType.Decimal,8)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.STKOutInId;
            parameters[2].Value = model.SCDate;
            parameters[3].Value = model.Remark;
            // IsDelete and IsUpload are written as 0 whatever the model holds, so every inserted
            // row starts visible to the IsDelete=0 queries and flagged as not uploaded.
            parameters[4].Value = 0;
            parameters[5].Value = 0;
            parameters[6].Value = model.CreatedTime;
            parameters[7].Value = model.CreatedBy;
            parameters[8].Value = model.LastUpdateTime;
            parameters[9].Value = model.LastUpdateBy;
            parameters[10].Value = model.Define1;
            parameters[11].Value = model.Define2;
            parameters[12].Value = model.StoreId;
            parameters[13].Value = model.ItemId;
            parameters[14].Value = model.ItemCode;
            parameters[15].Value = model.BoxQty;
            parameters[16].Value = model.Qty;
            parameters[17].Value = model.Price;
            parameters[18].Value = model.TTLAmt;
            parameters[19].Value = model.OrgPurchsePrice;

            cmm.Sql = strSql.ToString();
            cmm.Parameters = parameters;
            return cmm;
        }

        /// <summary>
        /// Returns an update command keyed on Id. Only the columns in the SET list change;
        /// STKOutInId, SCDate, CreatedTime, CreatedBy, Define1, Define2, StoreId and
        /// OrgPurchsePrice keep their stored values.
        /// </summary>
        public DBSQLCommand Update(STKOutInDetailMaster model)
        {
            DBSQLCommand sql = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_STKOutInDetail set ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" ItemId = @ItemId , ");
            strSql.Append(" ItemCode = @ItemCode , ");
            strSql.Append(" BoxQty = @BoxQty , ");
            strSql.Append(" Qty = @Qty , ");
            strSql.Append(" Price = @Price , ");
            strSql.Append(" TTLAmt = @TTLAmt  ");
            // If no row has this Id, the statement matches nothing and does not insert a row.
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@ItemCode", DbType.String,30),
					new SQLiteParameter("@BoxQty", DbType.Decimal,8),
					new SQLiteParameter("@Qty", DbType.Decimal,8),
					new SQLiteParameter("@Price", DbType.Decimal,8),
					new SQLiteParameter("@TTLAmt", DbType.Decimal,8)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.Remark;
            // Both flags are forced to 0, so updating a soft-deleted row makes it visible again,
            // and any update marks the row as not uploaded.
            parameters[2].Value = 0;
            parameters[3].Value = 0;
            parameters[4].Value = model.LastUpdateTime;
            parameters[5].Value = model.LastUpdateBy;
            parameters[6].Value = model.ItemId;
            parameters[7].Value = model.ItemCode;
            parameters[8].Value = model.BoxQty;
            parameters[9].Value = model.Qty;
            parameters[10].Value = model.Price;
            parameters[11].Value = model.TTLAmt;

            sql.Sql = strSql.ToString();
            sql.Parameters = parameters;
            return sql;
        }

        /// <summary>
        /// 删除一条详表数据
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            DBSQLCommand cmm = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Soft delete: the row stays in the table but disappears from every read in this
            // class, because each one filters IsDelete=0. IsUpload is reset so the change is
            // flagged as not uploaded.
            strSql.Append(" update POS_STKOutInDetail set IsUpload=0,IsDelete=1 where Id=@Id ");
            SQLiteParameter[] parameters = { 
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = Id;

            cmm.Sql = strSql.ToString();
            cmm.Parameters = parameters;
            return cmm;
        }

        /// <summary>
        /// 删除出入库的详单
        /// </summary>
        /// <param name="OutInCode">出入库单号</param>
        /// <returns></returns>
        public DBSQLCommand DeleteOutInDet(string OutInCode)
        {
            DBSQLCommand cmm = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Matches on STKOutInId rather than Id, so one command soft-deletes every detail row
            // of that document, whether that is none, one or many.
            strSql.Append(" update  POS_STKOutInDetail set IsDelete=1,IsUpload=0 where STKOutInId=@OutInCode ");
            SQLiteParameter[] parameters = { 
					new SQLiteParameter("@OutInCode", DbType.String,50)};
            parameters[0].Value = OutInCode;

            cmm.Sql = strSql.ToString();
            cmm.Parameters = parameters;

            return cmm;
        }

        /// <summary>
        /// Counts live rows using the same filter and fragment conventions as GetListByPage, so the
        /// two can be paired to compute a page count.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_STKOutInDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // A count query returns one row even when nothing matches. The null branch only covers
            // the helper returning null, and it maps that to 0.
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (rowCount == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(rowCount);
            }
        }

        /// <summary>
        /// Returns one page of live rows, newest CreatedTime first.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_STKOutInDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based. For example, pageSize 20 and pageIndex 3 give limit 20 offset
            // 40, which returns rows 41 to 60 of the sorted result. Both values are formatted into
            // the SQL text rather than bound as parameters.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        //得到对象实体列表
        public List<STKOutInDetailMaster> DataTableToList(DataTable dt, params int[] qtynumber)
        {
            // A null table or one with no rows yields an empty list, never null.
            List<STKOutInDetailMaster> modelList = new List<STKOutInDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    STKOutInDetailMaster model = new STKOutInDetailMaster();

                    // Each column is checked for DBNull first, so a NULL in the database leaves
                    // the model property at its default instead of receiving a converted empty
                    // value.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }

                    if (dr["STKOutInId"] != DBNull.Value)
                    {
                        model.STKOutInId = dr["STKOutInId"].ToString();
                    }
                    if (dr["SCDate"] != DBNull.Value)
                    {
                        model.SCDate = dr["SCDate"].ToString();
                    }
                    if (dr["Remark"] != DBNull.Value)
                    {
                        model.Remark = dr["Remark"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        // The flag columns are converted from their string form through DataParse
                        // rather than cast directly.
                        model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    }
                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    if (dr["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dr["Define1"] != DBNull.Value)
                    {
                        model.Define1 = dr["Define1"].ToString();
                    }
                    if (dr["Define2"] != DBNull.Value)
                    {
                        model.Define2 = dr["Define2"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["ItemId"] != DBNull.Value)
                    {
                        model.ItemId = dr["ItemId"].ToString();
                    }
                    if (dr["ItemCode"] != DBNull.Value)
                    {
                        model.ItemCode = dr["ItemCode"].ToString();
                    }
                    if (dr["BoxQty"] != DBNull.Value)
                    {
                        model.BoxQty = DataParse.GetDecimal(dr["BoxQty"].ToString());
                    }
                    if (dr["Qty"] != DBNull.Value)
                    {
                        // The optional qtynumber arguments are passed on only for Qty; BoxQty,
                        // Price, TTLAmt and the other decimals use the overload without them.
                        model.Qty = DataParse.GetDecimal(dr["Qty"].ToString(), qtynumber);
                    }
                    if (dr["Price"] != DBNull.Value)
                    {
                        model.Price = DataParse.GetDecimal(dr["Price"].ToString());
                    }
                    if (dr["TTLAmt"] != DBNull.Value)
                    {
                        model.TTLAmt = DataParse.GetDecimal(dr["TTLAmt"].ToString());
                    }
                    // ItemName, RetailPrice, UnitName and ItemType are not columns of
                    // POS_STKOutInDetail. They exist only in tables from queries such as
                    // GetSTKOutInItem, so their presence is checked first. These four are not
                    // checked for DBNull, and a NULL from an unmatched LEFT JOIN reaches ToString
                    // and DataParse as an empty string.
                    if (dt.Columns.Contains("ItemName"))
                    {
                        model.ItemName = dr["ItemName"].ToString();
                    }
                    if (dt.Columns.Contains("RetailPrice"))
                    {
                        model.RetailPrice = DataParse.GetDecimal(dr["RetailPrice"].ToString());
                    }
                    if (dt.Columns.Contains("UnitName"))
                    {
                        model.UnitName = dr["UnitName"].ToString();
                    }
                    if (dt.Columns.Contains("ItemType"))
                    {
                        model.ItemType = dr["ItemType"].ToString();
                    }
                    // Checks for both the column and a non-NULL value, so tables that lack
                    // OrgPurchsePrice still map, and NULL prices stay at the default.
                    if (dt.Columns.Contains("OrgPurchsePrice") && dr["OrgPurchsePrice"] != DBNull.Value)
                    {
                        model.OrgPurchsePrice = DataParse.GetDecimal(dr["OrgPurchsePrice"].ToString());
                    }

                    
                    // One model is added per row, in the table's row order.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// Same filter and fragment rules as GetListByPage, but it returns every matching row with
        /// no paging and no ORDER BY, so row order is whatever SQLite produces.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_STKOutInDetail ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }


        /// <summary>
        /// Returns detail rows enriched with item and unit data, shaped for DataTableToList's
        /// optional columns.
        /// </summary>
        public DataSet GetSTKOutInItem(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // LEFT JOINs keep a detail row even when its item or unit is missing; the joined
            // columns then come back NULL. The item's code is aliased to ItemCode1 so the detail
            // row's own ItemCode column stays unambiguous. Only these named item columns are
            // selected, so IsDelete in the outer filter is the detail row's flag. The SQL ends
            // without a trailing space, so the caller's fragment must supply its own leading
            // space.
            strSql.Append("SELECT * FROM (SELECT S.*,I.ItemCode as ItemCode1,I.ItemName,I.RetailPrice,u.UnitName,I.ItemType FROM POS_STKOutInDetail S LEFT JOIN POS_Item I ON S.ItemId=I.Id LEFT JOIN POS_Unit u ON I.Unitid=u.Id) k where IsDelete=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
    }
}
