/*
 * Builds and runs SQL for rows of the POS_STKDetail table against SQLite. The write methods (Add,
 * Update, Delete, DeleteOne) do not touch the database: they return a DBSQLCommand holding SQL
 * text plus named parameters for the caller to execute. The read methods run at once through
 * SQLHelper.GetInstance().GetSQLHelper(). Deletes are soft: they set IsDelete=1, and every read
 * filters on IsDelete=0. Every write also resets IsUpload to 0. DataTableToList turns the tables
 * returned by the read methods into STKDetailMaster objects, including the computed columns that
 * GetSTKDetailItem adds.
 */
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.StockManage.DAL
{
    /// <summary>
    /// Stateless data-access class: no field is shared between calls, so one instance can serve any
    /// number of calls.
    /// </summary>
    public class STKDetailDAL
    {

        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据 
        /// </summary>
        public DBSQLCommand Add(STKDetailMaster model)
        {
            // The command is only assembled here; nothing reaches the database until the caller
            // executes dbc.
            DBSQLCommand dbc = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Column list and values list must stay in the same order. A new column has to be
            // added to both, to the parameter array, and to the index assignments below.
            strSql.Append("insert into POS_STKDetail(");
            strSql.Append(
                "Id,StoreId,Remark,SortNo,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,Define1,Define2,STKId,STKCode,ItemId,ItemCode,STKQty,ImageQty,RetailPrice,UnitId,UnitName");
            strSql.Append(") values (");
            strSql.Append(
                "@Id,@StoreId,@Remark,@SortNo,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@Define1,@Define2,@STKId,@STKCode,@ItemId,@ItemCode,@STKQty,@ImageQty,@RetailPrice,@UnitId,@UnitName");
            strSql.Append(") ");

            // The sizes passed here are declared lengths only. Each value is matched to its
            // placeholder by the parameter name.
            SQLiteParameter[] parameters =
            {
			    new SQLiteParameter("@Id", DbType.String,50) ,
				new SQLiteParameter("@StoreId", DbType.String,50) ,            
				new SQLiteParameter("@Remark", DbType.String,100) ,            
				new SQLiteParameter("@SortNo", DbType.Int32,8) ,            
				new SQLiteParameter("@IsDelete", DbType.Int32,8) ,            
				new SQLiteParameter("@IsUpload", DbType.Int32,8) ,            
				new SQLiteParameter("@CreatedTime", DbType.String,19) ,            
				new SQLiteParameter("@CreatedBy", DbType.String,50) ,            
				new SQLiteParameter("@LastUpdateTime", DbType.String,19) ,            
				new SQLiteParameter("@LastUpdateBy", DbType.String,50) ,            
				new SQLiteParameter("@Define1", DbType.String,50) ,            
				new SQLiteParameter("@Define2", DbType.String,50) ,            
				new SQLiteParameter("@STKId", DbType.String,50) ,            
				new SQLiteParameter("@STKCode", DbType.String,30) ,            
				new SQLiteParameter("@ItemId", DbType.String,50) ,            
				new SQLiteParameter("@ItemCode", DbType.String,30) ,            
				new SQLiteParameter("@STKQty", DbType.Decimal,8) ,            
				new SQLiteParameter("@ImageQty", DbType.Decimal,8) ,            
				new SQLiteParameter("@RetailPrice", DbType.Decimal,8) ,
                new SQLiteParameter("@UnitId", DbType.String,50) ,
                new SQLiteParameter("@UnitName", DbType.String,30)};
            
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;                        
            parameters[2].Value = model.Remark;                        
            parameters[3].Value = model.SortNo;                        
            // IsDelete and IsUpload are written as 0 no matter what the model holds, so a new row
            // always starts live and not yet uploaded.
            parameters[4].Value = 0;                        
            parameters[5].Value = 0;                        
            parameters[6].Value = model.CreatedTime;                        
            parameters[7].Value = model.CreatedBy;                        
            parameters[8].Value = model.LastUpdateTime;                        
            parameters[9].Value = model.LastUpdateBy;                        
            parameters[10].Value = model.Define1;                        
            parameters[11].Value = model.Define2;                        
            parameters[12].Value = model.STKId;                        
            parameters[13].Value = model.STKCode;                        
            parameters[14].Value = model.ItemId;                        
            parameters[15].Value = model.ItemCode;                        
            parameters[16].Value = model.STKQty;                        
            parameters[17].Value = model.ImageQty;                        
            parameters[18].Value = model.RetailPrice;
            parameters[19].Value = model.UnitId;
            parameters[20].Value = model.UnitName;
            dbc.Sql = strSql.ToString();
            dbc.Parameters = parameters;
            return dbc;

        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(DrasaRia.StockManage.Entity.STKDetailMaster model)
        {
            // Updates the row whose Id matches. StoreId, STKId, STKCode, CreatedTime and CreatedBy
            // are not in the SET list, so they keep the values from the original insert.
            DBSQLCommand dbc = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Every SET clause except the last ends with a comma. Appending a clause after
            // IsDelete needs a comma added to that line.
            strSql.Append("update POS_STKDetail set ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" Define1 = @Define1 , ");
            strSql.Append(" Define2 = @Define2 , ");
            strSql.Append(" ItemId = @ItemId , ");
            strSql.Append(" ItemCode = @ItemCode , ");
            strSql.Append(" STKQty = @STKQty , ");
            strSql.Append(" ImageQty = @ImageQty , ");
            strSql.Append(" RetailPrice = @RetailPrice,");
            strSql.Append(" UnitId = @UnitId,");
            strSql.Append(" UnitName = @UnitName,");
            strSql.Append(" SortNo = @SortNo,");
            strSql.Append(" IsDelete=@IsDelete");
            strSql.Append(" where Id=@Id  ");

            // The array order differs from the SET order, which is fine because binding is by
            // name. The index assignments below must follow this array order, though, and not the
            // SQL order.
            SQLiteParameter[] parameters =
            {
				new SQLiteParameter("@Remark", DbType.String,100) ,            
				new SQLiteParameter("@IsUpload", DbType.Int32,8) ,            
				new SQLiteParameter("@LastUpdateTime", DbType.String,19) ,            
				new SQLiteParameter("@LastUpdateBy", DbType.String,50) ,            
				new SQLiteParameter("@Define1", DbType.String,50) ,            
				new SQLiteParameter("@Define2", DbType.String,50) ,            
				new SQLiteParameter("@ItemId", DbType.String,50) ,            
				new SQLiteParameter("@ItemCode", DbType.String,30) ,            
				new SQLiteParameter("@STKQty", DbType.Decimal,8) ,            
				new SQLiteParameter("@ImageQty", DbType.Decimal,8) ,            
				new SQLiteParameter("@RetailPrice", DbType.Decimal,8) ,            
				new SQLiteParameter("@Id", DbType.String,50),
                new SQLiteParameter("@UnitId", DbType.String,50),
                new SQLiteParameter("@UnitName", DbType.String,30),
                 new SQLiteParameter("@SortNo", DbType.Int32,8),
                  new SQLiteParameter("@IsDelete", DbType.Int32,8)
            };
            parameters[0].Value = model.Remark;                        
            // IsUpload is forced to 0 so the edited row is picked up again for upload. IsDelete,
            // unlike in Add, comes from the model, so an update can also restore or soft-delete a
            // row.
            parameters[1].Value = 0;                        
            parameters[2].Value = model.LastUpdateTime;                        
            parameters[3].Value = model.LastUpdateBy;                        
            parameters[4].Value = model.Define1;                        
            parameters[5].Value = model.Define2;                        
            parameters[6].Value = model.ItemId;                        
            parameters[7].Value = model.ItemCode;                        
            parameters[8].Value = model.STKQty;                        
            parameters[9].Value = model.ImageQty;                        
            parameters[10].Value = model.RetailPrice;                        
            parameters[11].Value = model.Id;
            parameters[12].Value = model.UnitId;
            parameters[13].Value = model.UnitName;
            parameters[14].Value = model.SortNo;
            parameters[15].Value = model.IsDelete;

            dbc.Sql = strSql.ToString();
            dbc.Parameters = parameters;
            return dbc;

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand DeleteOne(string STKCode)
        {
            // Removes every detail row sharing the given STKCode, not just one row. It is a soft
            // delete: the rows stay in the table but every read skips them.
            DBSQLCommand dbc = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // IsUpload=0 marks the deletion itself as a change still to be uploaded.
            strSql.Append(" Update   POS_STKDetail set IsDelete=1 ,IsUpload=0 where STKCode=@STKCode ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@STKCode", DbType.String,50)			};
            parameters[0].Value = STKCode;
            dbc.Sql = strSql.ToString();
            dbc.Parameters = parameters;
            return dbc;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            // Soft-deletes the single row with this Id, using the same flags as DeleteOne.
            DBSQLCommand dbc = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_STKDetail set IsUpload=0,IsDelete=1 where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;
            dbc.Sql = strSql.ToString();
            dbc.Parameters = parameters;
            return dbc;
        }


        /// <summary>
        /// 查询总记录数
        /// </summary>
        public int GetRecordCount(string strWhere,SQLiteParameter[] parameter)
        {
            // strWhere is appended directly after "IsDelete=0 ", so it has to begin with a
            // connector such as " and STKId=@STKId". Its placeholders must match the names in the
            // parameter array.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_STKDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(),parameter);
            // A null scalar result is reported as a count of 0 rather than passed to Convert.
            if (countValue == null)
            {
                return 0;
            }
            return Convert.ToInt32(countValue);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // pageIndex is 1-based. The caller's filter goes in the same way as in GetRecordCount,
            // so the two can share strWhere and parameters to build a pager.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_STKDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Offset is (pageIndex - 1) * pageSize. For example, pageSize 20 and pageIndex 3 give
            // "limit 20 offset 40", which returns rows 41 to 60, newest CreatedTime first.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 将Ds 转数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="qtynumber"></param>
        /// <returns></returns>
        public List<STKDetailMaster> DataTableToList(DataTable dt, params int[] qtynumber)
        {

            // A null table, or one with no rows, yields an empty list, never null.
            List<STKDetailMaster> ListModel = new List<STKDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {

                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow row = dt.Rows[n];
                    STKDetailMaster modelt = new STKDetailMaster();
                    // The base POS_STKDetail columns read in this block are indexed by name
                    // without a Columns.Contains check, so the table must carry all of them. A
                    // DBNull value leaves the property at the default of a new STKDetailMaster.
                    if (row["Id"] != DBNull.Value)
                    {
                        modelt.Id = row["Id"].ToString();
                    }

                    if (row["StoreId"] != DBNull.Value)
                    {
                        modelt.StoreId = row["StoreId"].ToString();
                    }

                    if (row["Remark"] != DBNull.Value)
                    {
                        modelt.Remark = row["Remark"].ToString();
                    }

                    if (row["SortNo"] != DBNull.Value)
                    {
                        modelt.SortNo =DataParse.GetInt( row["SortNo"].ToString());
                    }

                    if (row["IsDelete"] != DBNull.Value)
                    {
                        modelt.IsDelete = DataParse.GetInt(row["IsDelete"].ToString());
                    }

                    if (row["IsUpload"] != DBNull.Value)
                    {
                        modelt.IsUpload = DataParse.GetInt(row["IsUpload"].ToString());
                    }

                    if (row["CreatedTime"] != DBNull.Value)
                    {
                        modelt.CreatedTime = row["CreatedTime"].ToString();
                    }

                    if (row["CreatedBy"] != DBNull.Value)
                    {
                        modelt.CreatedBy = row["CreatedBy"].ToString();
                    }

                    if (row["LastUpdateTime"] != DBNull.Value)
                    {
                        modelt.LastUpdateTime = row["LastUpdateTime"].ToString();
                    }

                    if (row["LastUpdateBy"] != DBNull.Value)
                    {
                        modelt.LastUpdateBy = row["LastUpdateBy"].ToString();
                    }

                    if (row["Define1"] != DBNull.Value)
                    {
                        modelt.Define1 = row["Define1"].ToString();
                    }

                    if (row["Define2"] != DBNull.Value)
                    {
                        modelt.Define2 = row["Define2"].ToString();
                    }

                    if (row["STKId"] != DBNull.Value)
                    {
                        modelt.STKId = row["STKId"].ToString();
                    }

                    if (row["STKCode"] != DBNull.Value)
                    {
                        modelt.STKCode = row["STKCode"].ToString();
                    }

                    if (row["ItemId"] != DBNull.Value)
                    {
                        modelt.ItemId = row["ItemId"].ToString();
                    }

                    if (row["ItemCode"] != DBNull.Value)
                    {
                        modelt.ItemCode = row["ItemCode"].ToString();
                    }

                    if (row["STKQty"] != DBNull.Value)
                    {
                        // qtynumber is passed only to the quantity conversions (STKQty, ImageQty,
                        // ProfitQty). The price and amount columns are parsed without it.
                        modelt.STKQty = DataParse.GetDecimal(row["STKQty"].ToString(), qtynumber);
                    }

                    if (row["ImageQty"] != DBNull.Value)
                    {
                        modelt.ImageQty = DataParse.GetDecimal(row["ImageQty"].ToString(), qtynumber);
                    }

                    if (row["RetailPrice"] != DBNull.Value)
                    {
                        modelt.RetailPrice = DataParse.GetDecimal(row["RetailPrice"].ToString());
                    }

                    // The columns from here on come from GetSTKDetailItem's joined query. Each one
                    // is looked up only when present, so plain POS_STKDetail results from GetList
                    // or GetListByPage still map.
                    if (dt.Columns.Contains("ItemName"))
                    {
                        // This branch and the next three do not check for DBNull. A null value
                        // reaches ToString() as an empty string, and the property gets that string
                        // or whatever DataParse returns for it.
                        modelt.ItemName =row["ItemName"].ToString();
                    }

                    if (dt.Columns.Contains("UnitName"))
                    {
                        modelt.UnitName=row["UnitName"].ToString();
                    }

                    if (dt.Columns.Contains("ProfitQty"))
                    {
                        modelt.ProfitQty = DataParse.GetDecimal(row["ProfitQty"].ToString(), qtynumber);
                    }

                    if (dt.Columns.Contains("ProfitPrice"))
                    {
                        modelt.ProfitPrice = DataParse.GetDecimal(row["ProfitPrice"].ToString());
                    }
                    // These last three optional columns can be null on rows with no matching
                    // POS_Item, so DBNull is checked as well as presence.
                    if (dt.Columns.Contains("RealRetailPrice") && row["RealRetailPrice"] != DBNull.Value)
                    {
                        modelt.RealRetailPrice = DataParse.GetDecimal(row["RealRetailPrice"].ToString());
                    }
                    if (dt.Columns.Contains("SelfNum") && row["SelfNum"] != DBNull.Value)
                    {
                        modelt.SelfNum = row["SelfNum"].ToString();
                    }
                    if (dt.Columns.Contains("PurchasePriceAmt") && row["PurchasePriceAmt"] != DBNull.Value)
                    {
                        modelt.PurchasePriceAmt =DataParse.GetDecimal( row["PurchasePriceAmt"].ToString());
                    }
                    ListModel.Add(modelt);
                }

            }
            return ListModel;
        }
        #endregion  ExtensionMethod

        #region  BeGin
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns every non-deleted row that matches the optional strWhere, with no ORDER BY.
            // strWhere follows the same leading-connector rule as GetRecordCount.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_STKDetail ");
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
        public DataSet GetSTKDetailItem(string strWhere, SQLiteParameter[] parameter)
        {
            // Joins each detail row to its item and wraps the result in the subquery K. The outer
            // WHERE and any strWhere therefore refer to K's columns, including computed ones such
            // as ItemName or ProfitQty.
            StringBuilder strSql = new StringBuilder();
            // ItemName takes Define1 when it is not null, otherwise the item's name. The item's
            // RetailPrice is aliased as RetailPrice1 and RealRetailPrice so it does not clash with
            // S.RetailPrice. The *1.00 factors make SQLite compute in REAL, and ifnull turns
            // missing values into 0. For example, STKQty 12, ImageQty 10 and S.RetailPrice 3.5
            // give ProfitQty 2.0 and ProfitPrice 7.0. With PurchasePrice 2, PurchasePriceAmt is
            // 24.0.
            strSql.Append(@"SELECT * FROM (SELECT S.*,IFNULL(S.Define1,I.ItemName)  ItemName,
                                    I.RetailPrice as RetailPrice1,
                                    I.RetailPrice as RealRetailPrice,I.SelfNum,
                                    (ifnull(S.STKQty,0)*1.00-ifnull(S.ImageQty,0)*1.00)*1.00 AS ProfitQty,
                                    ((ifnull(S.STKQty,0)*1.00-ifnull(S.ImageQty,0)*1.00)*(ifnull(S.RetailPrice,0)*1.00))*1.00 AS ProfitPrice 
                                    ,(ifnull(I.PurchasePrice,0)*1.00)*(ifnull(S.STKQty,0)*1.00) AS PurchasePriceAmt
                                            FROM POS_STKDetail S LEFT JOIN POS_Item I ON S.ItemId=I.Id LEFT JOIN POS_Unit u ON I.Unitid=u.Id) K where IsDelete=0");
            // strWhere lands after "where IsDelete=0" with no space added, so it must start with a
            // space and a connector.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Rows come back in ascending SortNo order. This ordering is applied after any caller
            // filter, so strWhere must not contain its own ORDER BY.
            strSql.AppendFormat(" order by SortNo asc ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        #endregion  Begin





    }
}
