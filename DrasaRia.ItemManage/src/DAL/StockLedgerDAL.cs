/*
 * Builds and runs SQL for the stock ledger table POS_StockLedger, the per-item stock table
 * POS_Stock, and sales-profit reports over POS_SalesDetail. The Add methods and UpStockByLedger do
 * not execute anything. They build DBSQLCommand objects whose SQL holds several
 * semicolon-separated statements with named SQLite parameters, so a ledger insert and its stock
 * adjustment reach the caller as one unit. The report and list queries execute immediately,
 * through the SQLHelper singleton, through LSHelper when a dbStr names another database, or
 * through Utils.GetDataSet in GetList. Those that filter append a caller-built strWhere after a
 * fixed WHERE clause. DataTableToList turns the resulting tables into StockLedgerMaster objects
 * and tolerates columns that only some queries return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 库存台账数据类
    /// </summary>
    public class StockLedgerDAL
    {
        #region ==============================添加==============================
        /// <summary>
        /// Shorthand for Add(model, true). The returned command therefore also creates a zero
        /// POS_Stock row for the item when none exists, before adjusting it.
        /// </summary>
        public DBSQLCommand Add(StockLedgerMaster model)
        {
            return Add(model, true);
        }
        /// <summary>
        /// 添加库存台账记录
        /// </summary>
        /// <param name="UpdateStock">是否更新库存主表</param>
        /// <returns></returns>
        public DBSQLCommand Add(StockLedgerMaster model, bool UpdateStock)
        {
            // Nothing runs here. The returned command carries one ledger INSERT followed by the
            // stock statements, and the caller decides when and in which transaction to execute
            // it.
            var dbcommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_StockLedger(");
            strSql.Append("Id,StoreId,Qty,GitQty,IsDelete,IsUpload,CreatedTime,CreatedBy,TransId,TransNo,TransDate,TransTime,TransType,ItemId,ItemCode,TransItemId,Remark,ItemCostPrice,ItemSalesPrice,IsSyn,StoreName,ItemName,UnitName,CateName,BrandName,Define2,SelfNum,pItemId,pItemCode,pItemName,pQty,vendorName,freeQty,ttlAmt,batchStockId,batchStockNo,SalesAmt,externCode");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@Qty,@GitQty,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@TransId,@TransNo,@TransDate,@TransTime,@TransType,@ItemId,@ItemCode,@TransItemId,@Remark,@ItemCostPrice,@ItemSalesPrice,@IsSyn,@StoreName,@ItemName,@UnitName,@CateName,@BrandName,@Define2,@SelfNum,@pItemId,@pItemCode,@pItemName,@pQty,@vendorName,@freeQty,@ttlAmt,@batchStockId,@batchStockNo,@SalesAmt,@externCode");
            strSql.Append("); ");
            // With UpdateStock false the stock row is not created. If POS_Stock has no row for
            // this ItemId, the UPDATE below then changes nothing, while the ledger row is still
            // inserted.
            if (UpdateStock)
            {
                // Insert-if-absent keyed on ItemId alone. StoreId is written but not checked, so
                // one POS_Stock row serves an item whatever the store. The new row starts at Qty 0
                // and GitQty 0, so the UPDATE that follows leaves it holding exactly this entry's
                // amounts.
                strSql.Append(@" INSERT INTO POS_Stock(id,StoreId,ItemId,ItemCode,Qty,GitQty) 
                            select @StockId,@StoreId,@ItemId,@ItemCode,0,0  WHERE NOT EXISTS(SELECT 1 FROM POS_Stock where ItemId=@ItemId); ");
            }
            // Runs whatever UpdateStock is. Quantities are added, so a negative model.Qty lowers
            // stock: Qty 10 with model.Qty -3 becomes 7. @GitQty is set to 0 below, so this method
            // leaves GitQty unchanged.
            strSql.Append(" UPDATE POS_Stock SET Qty=Qty+@Qty,GitQty=GitQty+@GitQty  WHERE ItemId=@ItemId; ");
            // SQLite binds these by name, so the array order does not matter to the SQL. It does
            // matter to the index assignments below, which must line up with it: inserting a
            // parameter in the middle shifts every later index. @StockId is used only by the
            // POS_Stock insert.
            SQLiteParameter[] parameters ={
					            new SQLiteParameter("@Id", DbType.String,50),
					            new SQLiteParameter("@StoreId", DbType.String,50),
					            new SQLiteParameter("@Qty", DbType.Decimal,8),
					            new SQLiteParameter("@GitQty", DbType.Decimal,8),
					            new SQLiteParameter("@IsDelete", DbType.Int32,8),
					            new SQLiteParameter("@IsUpload", DbType.Int32,8),
					            new SQLiteParameter("@CreatedTime", DbType.String,19),
					            new SQLiteParameter("@CreatedBy", DbType.String,50),
					            new SQLiteParameter("@TransId", DbType.String,50),
					            new SQLiteParameter("@TransNo", DbType.String,50),
					            new SQLiteParameter("@TransDate", DbType.String,10),
					            new SQLiteParameter("@TransTime", DbType.String,19),
					            new SQLiteParameter("@TransType", DbType.String,10),
					            new SQLiteParameter("@ItemId", DbType.String,50),
					            new SQLiteParameter("@ItemCode", DbType.String,30),
					            new SQLiteParameter("@TransItemId", DbType.String,50),
                                new SQLiteParameter("@StockId", DbType.String,50),
					            new SQLiteParameter("@Remark", DbType.String,100),
					            new SQLiteParameter("@ItemCostPrice", DbType.Decimal,8),
					            new SQLiteParameter("@ItemSalesPrice", DbType.Decimal,8),
					            new SQLiteParameter("@IsSyn", DbType.String,1),
					            new SQLiteParameter("@StoreName", DbType.String,50),
					            new SQLiteParameter("@ItemName", DbType.String,50),
					            new SQLiteParameter("@UnitName", DbType.String,50),
					            new SQLiteParameter("@CateName", DbType.String,50),
					            new SQLiteParameter("@BrandName", DbType.String,50),
					            new SQLiteParameter("@Define2", DbType.String,50),
					            new SQLiteParameter("@SelfNum", DbType.String,30),
					            new SQLiteParameter("@pItemId", DbType.String,50),
					            new SQLiteParameter("@pItemCode", DbType.String,50),
                                new SQLiteParameter("@pItemName", DbType.String,100),
                                new SQLiteParameter("@pQty", DbType.Decimal,8),
					            new SQLiteParameter("@vendorName", DbType.String,100),
					            new SQLiteParameter("@freeQty", DbType.Decimal,8),
					            new SQLiteParameter("@ttlAmt", DbType.Decimal,8),
					            new SQLiteParameter("@batchStockId", DbType.String,50),
					            new SQLiteParameter("@batchStockNo", DbType.String,50),
                                new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
                                new SQLiteParameter("@externCode", DbType.String,50)

			};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.Qty;
            // GitQty, IsDelete and IsUpload are fixed at 0 rather than read from the model, so
            // every new ledger row is live and marked not uploaded.
            parameters[3].Value = 0;
            parameters[4].Value = 0;
            parameters[5].Value = 0;
            parameters[6].Value = model.CreatedTime;
            parameters[7].Value = model.CreatedBy;
            parameters[8].Value = model.TransId;
            parameters[9].Value = model.TransNo;
            parameters[10].Value = model.TransDate;
            parameters[11].Value = model.TransTime;
            parameters[12].Value = model.TransType;
            parameters[13].Value = model.ItemId;
            parameters[14].Value = model.ItemCode;
            parameters[15].Value = model.TransItemId;
            // @StockId receives the item's ItemId, so a POS_Stock row created by this command has
            // the same id as the item.
            parameters[16].Value = model.ItemId;
            parameters[17].Value = model.Remark;
            parameters[18].Value = model.ItemCostPrice;
            parameters[19].Value = model.ItemSalesPrice;
            // IsSyn is stored as the string "0", matching its String parameter type.
            parameters[20].Value = "0";
            parameters[21].Value = model.StoreName;
            parameters[22].Value = model.ItemName;
            parameters[23].Value = model.UnitName;
            parameters[24].Value = model.CateName;
            parameters[25].Value = model.BrandName;
            parameters[26].Value = model.Define2;
            parameters[27].Value = model.SelfNum;
            parameters[28].Value = model.pItemId;
            parameters[29].Value = model.pItemCode;
            parameters[30].Value = model.pItemName;
            parameters[31].Value = model.pQty;
            parameters[32].Value = model.VendorName;
            parameters[33].Value = model.freeQty;
            parameters[34].Value = model.ttlAmt;
            parameters[35].Value = model.batchStockId;
            parameters[36].Value = model.batchStockNo;
            parameters[37].Value = model.SalesAmt;
            parameters[38].Value = model.externCode;
            dbcommand.Sql = strSql.ToString();
            dbcommand.Parameters = parameters;
            return dbcommand;
        }

        /// <summary>
        /// Same shape as Add with a shorter column list. pItemId, pItemCode, pItemName, pQty and
        /// freeQty are not written, IsUpload comes from the model, and the stock insert is chosen
        /// by database type.
        /// </summary>
        public DBSQLCommand AddReturn(StockLedgerMaster model, bool UpdateStock)
        {
            var dbcommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_StockLedger(");
            strSql.Append("Id,StoreId,Qty,GitQty,IsDelete,IsUpload,CreatedTime,CreatedBy,TransId,TransNo,TransDate,TransTime,TransType,ItemId,ItemCode,TransItemId,Remark,ItemCostPrice,ItemSalesPrice,IsSyn,StoreName,ItemName,UnitName,CateName,BrandName,Define2,SelfNum,vendorName,ttlAmt,batchStockId,batchStockNo,SalesAmt,externCode");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@Qty,@GitQty,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@TransId,@TransNo,@TransDate,@TransTime,@TransType,@ItemId,@ItemCode,@TransItemId,@Remark,@ItemCostPrice,@ItemSalesPrice,@IsSyn,@StoreName,@ItemName,@UnitName,@CateName,@BrandName,@Define2,@SelfNum,@vendorName,@ttlAmt,@batchStockId,@batchStockNo,@SalesAmt,@externCode");
            strSql.Append("); ");
            if (UpdateStock)
            {
                // The insert-if-absent is emitted only for SQLite and Oracle. For any other
                // SQLHelper.DBType no POS_Stock row is created, so the UPDATE affects only an
                // existing row.
                if (SQLHelper.DBType == DBSQLType.SQLite)
                {
                    strSql.Append(@" INSERT INTO POS_Stock(id,StoreId,ItemId,ItemCode,Qty,GitQty) 
                            select @StockId,@StoreId,@ItemId,@ItemCode,0,0  WHERE NOT EXISTS(SELECT 1 FROM POS_Stock where ItemId=@ItemId); ");
                }
                else if (SQLHelper.DBType == DBSQLType.Oracle)
                {
                     // Oracle requires a FROM clause on a SELECT, hence the constants are selected
                     // from dual.
                     strSql.Append(@" INSERT INTO POS_Stock(id,StoreId,ItemId,ItemCode,Qty,GitQty) 
                             select @StockId,@StoreId,@ItemId,@ItemCode,0,0 FROM dual  WHERE NOT EXISTS(SELECT 1 FROM POS_Stock where ItemId=@ItemId); ");
                }
            }
            strSql.Append(" UPDATE POS_Stock SET Qty=Qty+@Qty,GitQty=GitQty+@GitQty  WHERE ItemId=@ItemId; ");
            // This array has 34 entries. Because the multi-unit parameters are absent, the
            // assignments from vendorName onward use lower indices than in Add, so the two methods
            // cannot share index code.
            SQLiteParameter[] parameters ={
					            new SQLiteParameter("@Id", DbType.String,50),
					            new SQLiteParameter("@StoreId", DbType.String,50),
					            new SQLiteParameter("@Qty", DbType.Decimal,8),
					            new SQLiteParameter("@GitQty", DbType.Decimal,8),
					            new SQLiteParameter("@IsDelete", DbType.Int32,8),
					            new SQLiteParameter("@IsUpload", DbType.Int32,8),
					            new SQLiteParameter("@CreatedTime", DbType.String,19),
					            new SQLiteParameter("@CreatedBy", DbType.String,50),
					            new SQLiteParameter("@TransId", DbType.String,50),
					            new SQLiteParameter("@TransNo", DbType.String,50),
					            new SQLiteParameter("@TransDate", DbType.String,10),
					            new SQLiteParameter("@TransTime", DbType.String,19),
					            new SQLiteParameter("@TransType", DbType.String,10),
					            new SQLiteParameter("@ItemId", DbType.String,50),
					            new SQLiteParameter("@ItemCode", DbType.String,30),
					            new SQLiteParameter("@TransItemId", DbType.String,50),
                                new SQLiteParameter("@StockId", DbType.String,50),
					            new SQLiteParameter("@Remark", DbType.String,100),
					            new SQLiteParameter("@ItemCostPrice", DbType.Decimal,8),
					            new SQLiteParameter("@ItemSalesPrice", DbType.Decimal,8),
					            new SQLiteParameter("@IsSyn", DbType.String,1),
					            new SQLiteParameter("@StoreName", DbType.String,50),
					            new SQLiteParameter("@ItemName", DbType.String,50),
					            new SQLiteParameter("@UnitName", DbType.String,50),
					            new SQLiteParameter("@CateName", DbType.String,50),
					            new SQLiteParameter("@BrandName", DbType.String,50),
					            new SQLiteParameter("@Define2", DbType.String,50),
					            new SQLiteParameter("@SelfNum", DbType.String,30),
                                new SQLiteParameter("@vendorName", DbType.String,100),
					            new SQLiteParameter("@ttlAmt", DbType.Decimal,8),
					            new SQLiteParameter("@batchStockId", DbType.String,50),
					            new SQLiteParameter("@batchStockNo", DbType.String,50),
                                new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
                                new SQLiteParameter("@externCode", DbType.String,50)

			};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.Qty;
            parameters[3].Value = 0;
            parameters[4].Value = 0;
            // IsUpload is copied from the model here, whereas Add forces it to 0.
            parameters[5].Value = model.IsUpload;
            parameters[6].Value = model.CreatedTime;
            parameters[7].Value = model.CreatedBy;
            parameters[8].Value = model.TransId;
            parameters[9].Value = model.TransNo;
            parameters[10].Value = model.TransDate;
            parameters[11].Value = model.TransTime;
            parameters[12].Value = model.TransType;
            parameters[13].Value = model.ItemId;
            parameters[14].Value = model.ItemCode;
            parameters[15].Value = model.TransItemId;
            parameters[16].Value = model.ItemId;
            parameters[17].Value = model.Remark;
            parameters[18].Value = model.ItemCostPrice;
            parameters[19].Value = model.ItemSalesPrice;
            parameters[20].Value = "0";
            parameters[21].Value = model.StoreName;
            parameters[22].Value = model.ItemName;
            parameters[23].Value = model.UnitName;
            parameters[24].Value = model.CateName;
            parameters[25].Value = model.BrandName;
            parameters[26].Value = model.Define2;
            parameters[27].Value = model.SelfNum;
            parameters[28].Value = model.VendorName;
            // ttlAmt is nullable on the model, and GetValueOrDefault writes 0 in place of a
            // missing value.
            parameters[29].Value = model.ttlAmt.GetValueOrDefault();
            parameters[30].Value = model.batchStockId;
            parameters[31].Value = model.batchStockNo;
            parameters[32].Value = model.SalesAmt;
            parameters[33].Value = model.externCode;
            dbcommand.Sql = strSql.ToString();
            dbcommand.Parameters = parameters;
            return dbcommand;
        }

        /// <summary>
        /// 先更新库存，后更新台账
        /// </summary>
        /// <param name="stockLedger"></param>
        /// <returns></returns>
        public List<DBSQLCommand> UpStockByLedger(List<StockLedgerMaster> stockLedger)
        {
            // Produces one command per ledger entry, each touching only POS_Stock; no ledger rows
            // are written. An empty list yields an empty list, and a null list throws when ForEach
            // is called on it.
            List<DBSQLCommand> command = new List<DBSQLCommand>();
            DBSQLCommand dbcommand = null;
            // One builder is shared across iterations and cleared after each command's SQL is
            // captured. Without the Clear, every later command would repeat the earlier
            // statements, bound to its own parameter values.
            StringBuilder strSql = new StringBuilder();
            stockLedger.ForEach(p =>
            {
                // A new command and a new parameter array are created per entry, so the list
                // elements do not share state even though the captured variable is reused.
                dbcommand = new DBSQLCommand();
                strSql.Append(@" INSERT INTO POS_Stock(id,StoreId,ItemId,ItemCode,Qty,GitQty) 
                            select @StockId,@StoreId,@ItemId,@ItemCode,0,0  WHERE NOT EXISTS(SELECT 1 FROM POS_Stock where ItemId=@ItemId); ");
                strSql.Append(" UPDATE POS_Stock SET Qty=Qty+@Qty,GitQty=GitQty+@GitQty  WHERE ItemId=@ItemId; ");
                SQLiteParameter[] parameters ={
                                new SQLiteParameter("@StockId", DbType.String,50),
                                new SQLiteParameter("@StoreId", DbType.String,50),
                                new SQLiteParameter("@ItemId", DbType.String,50),
                                new SQLiteParameter("@ItemCode", DbType.String,30),
                                new SQLiteParameter("@Qty", DbType.Decimal,8),
                                new SQLiteParameter("@GitQty", DbType.Decimal,8)
                };
                // Each newly created stock row gets a freshly generated id, unlike Add, which uses
                // the ItemId.
                parameters[0].Value = Utils.GuidToStringID();
                parameters[1].Value = p.StoreId;
                parameters[2].Value = p.ItemId;
                parameters[3].Value = p.ItemCode;
                parameters[4].Value = p.Qty;
                // The entry's own GitQty is applied here, so unlike Add this also moves GitQty.
                parameters[5].Value = p.GitQty;
                dbcommand.Sql = strSql.ToString();
                dbcommand.Parameters = parameters;
                command.Add(dbcommand);
                strSql.Clear();
            });
            return command;
        }
        #endregion

        #region ==============================删除==============================
        /// <summary>
        /// 删除一条数据（逻辑）
        /// </summary>
        public bool Delete(string Id)
        {
            // Logical delete: the row stays in the table, and the filtered queries below exclude
            // it through IsDelete=0. IsUpload is reset to 0 in the same statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_StockLedger set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;
            // True when at least one row matched. An unknown Id gives false rather than an error.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region ==============================查询==============================
        /// <summary>
        /// 获得记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // strWhere is appended verbatim after IsDelete=0, so it must begin with a connector
            // such as " AND ". Every named parameter it uses must be present in parameter.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM " + " POS_StockLedger ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // Guards a null scalar before conversion; otherwise the count is converted with
            // Convert.ToInt32.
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
        /// 获得记录数(台账报表用)
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetLedgeCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Filters may refer to A (ledger), B (item) and V (vendor). The LEFT JOINs keep ledger
            // rows that have no matching item or vendor.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM POS_StockLedger A LEFT JOIN POS_Item B " +
                " ON A.ItemId = B.Id "
                + " LEFT JOIN POS_Vendor V ON B.VendorId = V.Id "
                + " WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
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
        /// 分页查询库存台账报表数据总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetTTLCountDT(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns a one-row table holding the summed Qty. Multiplying by 1.0 makes SQLite
            // return a real value, and with no matching rows SUM yields NULL, so the cell is
            // DBNull rather than 0.
            strSql.Append("select sum(Qty)*1.0 'Qty' FROM POS_StockLedger A LEFT JOIN POS_Item B " +
                " ON A.ItemId = B.Id "
                + " LEFT JOIN POS_Vendor V ON B.VendorId = V.Id "
                + " WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // ExecuteDataSet wraps the single result table, which is taken as Tables[0].
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0]; ;
        }
        /// <summary>
        /// 获取利润报表行数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetProfitCount(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Counts the rows GetProfitList pages through. The inner query uses the same grouping,
            // and the outer filter drops groups whose total SalesQty is 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select count(1) from (");
            strSql.Append("select sum(ifnull(A.SalesQty, 0))*1.0 SalesQty FROM POS_SalesDetail" +
                " A LEFT JOIN POS_Item B ON A.ItemId = B.Id"
                + " WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Prices are part of the grouping, so one item sold at sales prices 10 and 12 forms
            // two groups and counts as two rows.
            strSql.Append(" group by A.ItemCode,A.ItemName,A.UnitName,ifnull(A.SalesPrice, 0 )*1.0,ifnull(A.CostPrice, 0 )*1.0  ");
            strSql.Append(")K  where SalesQty <> 0 ");

            object rowCount;
            // A non-empty dbStr other than "XTK" sends the query to LSHelper, whose static
            // connection string is assigned from dbStr just before the call. An empty dbStr or
            // "XTK" uses SQLHelper.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                rowCount = LSHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }
            else
            {
                rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }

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
        /// 分页获取数据列表
        /// </summary>
        /// <param name="strWhere">查询条件 如:" AND Id=1"</param>
        /// <param name="pageSize">每页行数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // pageIndex is 1-based: pageSize 20 and pageIndex 3 give limit 20 offset 40, which
            // returns rows 41 to 60 in newest-first createdTime order.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_StockLedger WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion

        #region ==============================转换==============================
        /// <summary>
        /// datatable转成模型list
        /// </summary>
        public List<StockLedgerMaster> DataTableToList(DataTable dt)
        {
            // A null or empty table gives an empty list, never null.
            List<StockLedgerMaster> modelList = new List<StockLedgerMaster>();
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    for (int n = 0; n < dt.Rows.Count; n++)
                    {
                        DataRow dr = dt.Rows[n];
                        StockLedgerMaster model = new StockLedgerMaster();
                        // Id through VendorName are read without a Contains check, so every table
                        // passed in must carry those columns. DataTable column lookup falls back
                        // to a case-insensitive match, so the stored vendorName column is found.
                        if (dr["Id"] != DBNull.Value) { model.Id = dr["Id"].ToString(); }
                        if (dr["StoreId"] != DBNull.Value) { model.StoreId = dr["StoreId"].ToString(); }
                        // Qty and pQty pass 3, and ttlAmt passes 4, to DataParse.GetDecimal.
                        // GitQty, the prices and SalesAmt use the overload without that argument.
                        if (dr["Qty"] != DBNull.Value) { model.Qty = DataParse.GetDecimal(dr["Qty"].ToString(), 3); }
                        if (dr["GitQty"] != DBNull.Value) { model.GitQty = DataParse.GetDecimal(dr["GitQty"].ToString()); }
                        if (dr["IsDelete"] != DBNull.Value) { model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString()); }
                        if (dr["IsUpload"] != DBNull.Value) { model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString()); }
                        if (dr["CreatedTime"] != DBNull.Value) { model.CreatedTime = dr["CreatedTime"].ToString(); }
                        if (dr["CreatedBy"] != DBNull.Value) { model.CreatedBy = dr["CreatedBy"].ToString(); }
                        if (dr["TransId"] != DBNull.Value) { model.TransId = dr["TransId"].ToString(); }
                        if (dr["TransNo"] != DBNull.Value) { model.TransNo = dr["TransNo"].ToString(); }
                        if (dr["TransDate"] != DBNull.Value) { model.TransDate = dr["TransDate"].ToString(); }
                        if (dr["TransTime"] != DBNull.Value) { model.TransTime = dr["TransTime"].ToString(); }
                        if (dr["TransType"] != DBNull.Value) { model.TransType = dr["TransType"].ToString(); }
                        if (dr["ItemId"] != DBNull.Value) { model.ItemId = dr["ItemId"].ToString(); }
                        if (dr["ItemCode"] != DBNull.Value) { model.ItemCode = dr["ItemCode"].ToString(); }
                        if (dr["TransItemId"] != DBNull.Value) { model.TransItemId = dr["TransItemId"].ToString(); }
                        if (dr["StoreName"] != DBNull.Value) { model.StoreName = dr["StoreName"].ToString(); }
                        if (dr["ItemName"] != DBNull.Value) { model.ItemName = dr["ItemName"].ToString(); }
                        if (dr["BrandName"] != DBNull.Value) { model.BrandName = dr["BrandName"].ToString(); }
                        if (dr["CateName"] != DBNull.Value) { model.CateName = dr["CateName"].ToString(); }
                        if (dr["UnitName"] != DBNull.Value) { model.UnitName = dr["UnitName"].ToString(); }
                        if (dr["UnitName"] != DBNull.Value) { model.UnitName = dr["UnitName"].ToString(); }
                        if (dr["VendorName"] != DBNull.Value) { model.VendorName = dr["VendorName"].ToString(); }

                        // The columns from here on are checked first because only some queries
                        // return them. LedgerName, for example, exists only in GetLedgerList
                        // output, so one converter serves both plain and joined tables.
                        if (dt.Columns.Contains("LedgerName") && dr["LedgerName"] != DBNull.Value) { model.LedgerName = dr["LedgerName"].ToString(); }
                        if (dt.Columns.Contains("SelfNum") && dr["SelfNum"] != DBNull.Value) { model.SelfNum = dr["SelfNum"].ToString(); }
                        if (dt.Columns.Contains("ItemCostPrice") && dr["ItemCostPrice"] != DBNull.Value) { model.ItemCostPrice = DataParse.GetDecimal(dr["ItemCostPrice"].ToString()); }
                        if (dt.Columns.Contains("ItemSalesPrice") && dr["ItemSalesPrice"] != DBNull.Value) { model.ItemSalesPrice = DataParse.GetDecimal(dr["ItemSalesPrice"].ToString()); }

                        #region ==============2016-11-14升级加=================
                        if (dt.Columns.Contains("batchStockId") && dr["batchStockId"] != DBNull.Value) { model.batchStockId = dr["batchStockId"].ToString(); }
                        if (dt.Columns.Contains("batchStockNo") && dr["batchStockNo"] != DBNull.Value) { model.batchStockNo = dr["batchStockNo"].ToString(); }
                        if (dt.Columns.Contains("SalesAmt") && dr["SalesAmt"] != DBNull.Value) { model.SalesAmt = DataParse.GetDecimal(dr["SalesAmt"].ToString()); }
                        if (dt.Columns.Contains("externCode") && dr["externCode"] != DBNull.Value) { model.externCode = dr["externCode"].ToString(); }
                        #endregion

                        #region ==============2017-8-22升级加，多单位=================
                        if (dt.Columns.Contains("pItemId") && dr["pItemId"] != DBNull.Value) { model.pItemId = dr["pItemId"].ToString(); }
                        if (dt.Columns.Contains("pItemCode") && dr["pItemCode"] != DBNull.Value) { model.pItemCode = dr["pItemCode"].ToString(); }
                        if (dt.Columns.Contains("pItemName") && dr["pItemName"] != DBNull.Value) { model.pItemName = dr["pItemName"].ToString(); }
                        if (dt.Columns.Contains("pQty") && dr["pQty"] != DBNull.Value) { model.pQty = DataParse.GetDecimal(dr["pQty"].ToString(), 3); }
                        if (dt.Columns.Contains("ttlAmt") && dr["ttlAmt"] != DBNull.Value) { model.ttlAmt = DataParse.GetDecimal(dr["ttlAmt"].ToString(), 4); }
                        #endregion
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }
        #endregion

        #region==========================获取所有记录表======================
        /// <summary>
        /// Returns every live ledger row matching strWhere, unpaged.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_StockLedger ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // When YunVersionData is set, the same SQL and parameters go through Utils.GetDataSet
            // instead of the local SQLHelper.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
            {
                return Utils.GetDataSet(strSql.ToString(), false, parameter);
            }
        }
        /// <summary>
        /// 获取库存台账报表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetLedgerList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // LedgerName and SelfNumName come from the current POS_Item row, while A.* keeps the
            // names stored on the ledger row. TransTypeName is the ParamValue whose ParamKey
            // equals the ledger's TransType. A TransType with no matching POS_StoreParam row still
            // appears with a null name, and a ParamKey stored several times repeats the ledger
            // row.
            strSql.Append(" SELECT A.*,B.ItemName AS LedgerName,B.SelfNum AS SelfNumName,ParamValue AS 'TransTypeName' ");

            strSql.Append(" FROM POS_StockLedger A LEFT JOIN POS_Item B " +
                " ON A.ItemId = B.Id"
                + " LEFT JOIN POS_StoreParam C ON A.transType = C.ParamKey "
                + " LEFT JOIN POS_Vendor V ON B.VendorId = V.Id "
                + " WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public DataSet GetProfitList(string strWhere, SQLiteParameter[] parameter, int size, int index, string dbStr)
        {
            StringBuilder strSql = new StringBuilder();
            // Derives per group: costAmt = CostPrice×SalesQty, profitAmt = SalesAmt −
            // SalesQty×CostPrice, and profitRate = (SalesPrice − CostPrice)/SalesPrice×100. For
            // SalesPrice 10, CostPrice 6, SalesQty 5 and SalesAmt 50, this gives costAmt 30,
            // profitAmt 20 and profitRate 40. A SalesPrice of 0 makes SQLite's division return
            // NULL, which ifnull turns into 0. An empty column named none comes with every row.
            strSql.Append(" SELECT *,ifnull(costPrice*salesQty,0)*1.0 AS costAmt,ifnull(SalesAmt - (SalesQty * costPrice),0)*1.0 AS profitAmt,ifnull((salesPrice-CostPrice)*1.0/salesPrice*100,0) AS profitRate,'' none FROM (");
            strSql.Append(" SELECT A.ItemCode,A.ItemName,B.SelfNum,A.UnitName,ifnull(A.SalesPrice, 0)*1.0 SalesPrice,sum(ifnull(A.SalesAmt, 0))*1.0 SalesAmt,sum(ifnull(A.SalesQty, 0))*1.0 SalesQty , ifnull(A.CostPrice, 0)*1.0 CostPrice ");
            strSql.Append(" FROM POS_SalesDetail A LEFT JOIN POS_Item B ON A.ItemId = B.Id ");

            strSql.Append(" WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Paging applies after the SalesQty <> 0 filter, so it lines up with GetProfitCount.
            // For example, size 50 with index 2 gives offset 50.
            strSql.Append(string.Format(" GROUP BY A.ItemCode,A.ItemName,A.UnitName,ifnull(A.SalesPrice, 0 )*1.0,ifnull(A.CostPrice, 0 )*1.0 ) K Where SalesQty <> 0 limit {0} offset {1} ", size, (index - 1) * size));
            // Same routing as GetProfitCount: a dbStr naming another database sets LSHelper's
            // connection string first, and otherwise the default SQLHelper runs the query.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }       
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 获取利润分析合计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataTable GetProfitTTLCount(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            StringBuilder strSql = new StringBuilder();
            // Totals over every matching sales detail row, with no grouping and no SalesQty <> 0
            // filter, so groups netting zero quantity still add their amounts. A row with a null
            // CostPrice yields null products, which SUM skips for costAmt and profitAmt.
            strSql.Append(" SELECT sum(A.SalesQty) SalesQty,sum(A.costPrice * salesQty) AS costAmt,sum(A.SalesAmt) SalesAmt,sum(A.SalesAmt - (A.SalesQty * A.costPrice)) AS profitAmt");
            strSql.Append(" FROM POS_SalesDetail A LEFT JOIN POS_Item B ON A.ItemId = B.Id ");
            strSql.Append(" WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Same dbStr routing as the profit list and count, so the totals come from the same
            // database as the rows they sum.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }
        /// <summary>
        /// 固定数据执行（2016-9-19升级加的因为台账BUG没有保存商品名称）
        /// </summary>
        /// <returns></returns>
        public bool UpdateStcockByFixData()
        {
            StringBuilder strSql = new StringBuilder();
            // Fills only ledger rows whose ItemName is null or empty, copying the name of the
            // POS_Item row that has the ledger's ItemId. When no such item exists, the subquery
            // returns NULL and the row stays blank.
            strSql.Append("UPDATE POS_StockLedger \r\n                                            SET ItemName = (select ItemName from POS_Item where POS_Item.Id = POS_StockLedger.ItemId)\r\n                                            WHERE IFNULL(ItemName,'')= '' ");
            // Returns false when no row needed filling, as well as whenever nothing was updated.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), null)> 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获取单据类型
        /// </summary>
        /// <returns></returns>
        public DataSet GetListTransType()
        {
            StringBuilder strSql = new StringBuilder();
            // Lists each distinct TransType once via GROUP BY. IsDelete is not filtered, so types
            // used only by deleted rows are included.
            strSql.Append("SELECT A.TransType FROM POS_StockLedger A  GROUP BY  A.TransType");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
        }
        #endregion
    }
}
