/*
 * Builds and runs the SQLite statements for the POS_SalesDetail sale-line table and for the
 * TransactionInfo tables. The sale-line inserts and the return-quantity update only assemble
 * DBSQLCommand objects, so a caller can run several of them in one transaction, while the delete,
 * status update and transaction-log methods execute at once through SQLHelper. Most report queries
 * append a WHERE fragment built by the caller, then add GROUP BY and limit/offset paging. They
 * send the SQL to the local database, or through dbStr to another one by setting LSHelper's static
 * connection string; a few reads choose the database by the YunVersionData flag instead. The
 * mapping methods turn result tables into SalesDetailMaster, SalesPartMaster or SalesHInfoMaster
 * lists, and each one expects the columns of a particular query.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    public class SalesDetailDAL
    {
        #region 退单相关
        /// <summary>
        /// Builds the command without running it, so the caller can batch it with other commands in
        /// one transaction. The returned quantity is added to the stored value, not written over
        /// it. For example, a stored allReturnQty of 2 plus a ReturnQty of 1 gives 3, so running
        /// the same command twice counts the return twice. IsUpload is reset to 0 so the changed
        /// line is picked up again for upload.
        /// </summary>
        public DBSQLCommand UpdateAllReturnQty(SalesDetailMaster model)
        {
            // Only Sql and Parameters are set on the returned object, so the command can be queued
            // in a list with the other inserts of the same return and committed or rolled back
            // together with them.
            DBSQLCommand myReturn = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();            
            // All four keys must match. A line whose Id matches but whose SalesId, SalesNo or
            // ItemId differs is left unchanged.
            strSql.Append("UPDATE POS_SalesDetail SET allReturnQty=allReturnQty+@allReturnQty,IsUpload=0 WHERE SalesId=@SalesId AND SalesNo=@SalesNo AND ItemId=@ItemId AND Id=@Id;");
            
            // Parameter order here does not follow the SQL text. Values are assigned by array
            // index below, so an entry added or moved here must have its index assignment shifted
            // as well.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@SalesId", DbType.String,50),
					new SQLiteParameter("@SalesNo", DbType.String,50),
                    new SQLiteParameter("@ItemId", DbType.String,50),
                     new SQLiteParameter("@allReturnQty", DbType.Decimal),
                    new SQLiteParameter("@Id", DbType.String,50)
                                        
                };
            // Indexes 0 to 2 fill the three text keys. Each WHERE test is a plain equality, so a
            // row whose stored SalesId, SalesNo or ItemId is NULL never matches. A key that
            // differs from the stored text only in letter case does not match either, because
            // SQLite's = compares text case-sensitively by default.
            parameters[0].Value = model.SalesId;
            parameters[1].Value = model.SalesNo;
            parameters[2].Value = model.ItemId;
            // Index 3 is the increment, and it is taken from ReturnQty rather than from the
            // model's allReturnQty. If the stored allReturnQty is NULL, NULL plus 1 is still NULL
            // in SQL, so the row keeps NULL instead of becoming 1. A ReturnQty of 0 leaves the
            // total unchanged but still resets IsUpload to 0.
            parameters[3].Value = model.ReturnQty;
            // Index 4 fills @Id from the model's lowercase id property. SQLite column names ignore
            // case, so Id in the WHERE clause names the same column that the insert builders write
            // as id.
            parameters[4].Value = model.id;
            myReturn.Sql = strSql.ToString();
            // SQLite binds named parameters by their names, so the order of the array matters only
            // for the index assignments above, not for the SQL text.
            myReturn.Parameters = parameters;
            return myReturn;
        }
        #endregion

        #region 正单插入子单明细
        /// <summary>
        /// 正单插入明细
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(SalesDetailMaster model)
        {
            // The statement is only built here, as in UpdateAllReturnQty. Three methods in this
            // class build this same 98-column insert. A column added to POS_SalesDetail has to be
            // added to the column list, the VALUES list, the parameter array and the index
            // assignments of each of them.
            DBSQLCommand myConn = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesDetail(");
            // The column list and the VALUES list below are matched by position: the nth column
            // receives the nth placeholder. Both lists hold 98 entries, and their order must stay
            // the same when a column is inserted, or a value can land in a neighbouring column.
            strSql.Append("id,StoreId,RetailPrice,SalesPrice,SalesQty,SalesAmt,VIPDiscAmt,VIPPrice,FullMarkdownAmt,DiscountAmt,TTLDiscAmt,SingleDiscAmt,SingleDiscById,SingleDiscByCode,SingleDiscByName,DiscuntType,DeductType,DeductValue,SalespersonId,SalespersonCode,SalespersonName,MinPrice,SalesId,Specificateion,UnitName,IsStock,IsUpload,IsDelete,CreatedTime,CreatedBy,SalesNo,LineNo,SalesDate,ItemId,ItemCode,ItemName,ReturnSalesId,ReturnSalesNo,ReturnSalesItemId,ItemType,CostPrice,SingleDiscPrice,MeasureFlag,IsSyn,SalesYear,SalesMonth,SalesType,IsLabelPrint,StoreName,PYCode,HandoverId,CategoryId,CategoryName,BrandId,BrandName,VendorId,VendorName,RoundAmt,Define1,Define2,Define3,IsFree,Define4,Define5,ShopPrice,ShopAmt,SelfNum,SingleTTLDiscAmt,FullOrderTTLDiscAmt,shoppeId,shoppeNo,shoppeName,lyRate,PrintRemark1,spuCode,relatedType,parentSpuId,parentSpuName,groupId,groupName,itemStatus,returnReason,mPid,barCode,cateCode,CostAmt,batchStockId,batchStockNo,externCode,minPgItemId,minPgItemCode,minPgItemName,minPgQty,profitAmt,costTaxPercent,unTaxCostAmt,salesTaxPercent,unTaxSalesAmt ");
            strSql.Append(") values (");
            strSql.Append("@id,@StoreId,@RetailPrice,@SalesPrice,@SalesQty,@SalesAmt,@VIPDiscAmt,@VIPPrice,@FullMarkdownAmt,@DiscountAmt,@TTLDiscAmt,@SingleDiscAmt,@SingleDiscById,@SingleDiscByCode,@SingleDiscByName,@DiscuntType,@DeductType,@DeductValue,@SalespersonId,@SalespersonCode,@SalespersonName,@MinPrice,@SalesId,@Specificateion,@UnitName,@IsStock,@IsUpload,@IsDelete,@CreatedTime,@CreatedBy,@SalesNo,@LineNo,@SalesDate,@ItemId,@ItemCode,@ItemName,@ReturnSalesId,@ReturnSalesNo,@ReturnSalesItemId,@ItemType,@CostPrice,@SingleDiscPrice,@MeasureFlag,@IsSyn,@SalesYear,@SalesMonth,@SalesType,@IsLabelPrint,@StoreName,@PYCode,@HandoverId,@CategoryId,@CategoryName,@BrandId,@BrandName,@VendorId,@VendorName,@RoundAmt,@Define1,@Define2,@Define3,@IsFree,@Define4,@Define5,@ShopPrice,@ShopAmt,@SelfNum,@SingleTTLDiscAmt,@FullOrderTTLDiscAmt,@shoppeId,@shoppeNo,@shoppeName,@lyRate,@PrintRemark1,@spuCode,@relatedType,@parentSpuId,@parentSpuName,@groupId,@groupName,@itemStatus,@returnReason,@mPid,@barCode,@cateCode,@CostAmt,@batchStockId,@batchStockNo,@externCode,@minPgItemId,@minPgItemCode,@minPgItemName,@minPgQty,@profitAmt,@costTaxPercent,@unTaxCostAmt,@salesTaxPercent,@unTaxSalesAmt ");
            strSql.Append(") ");
            // Entry n of this array is the parameter that parameters[n] fills below, so the
            // declaration order and the index assignments have to move together. For example,
            // entry 26 is @IsUpload and entry 27 is @IsDelete, and both are set to fixed zeros
            // below. Every name must match a placeholder in the VALUES list exactly.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@RetailPrice", DbType.Decimal,8),
					new SQLiteParameter("@SalesPrice", DbType.Decimal,8),
					new SQLiteParameter("@SalesQty", DbType.Decimal,8),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,8),
					new SQLiteParameter("@VIPDiscAmt", DbType.Decimal,8),
					new SQLiteParameter("@VIPPrice", DbType.Decimal,8),
					new SQLiteParameter("@FullMarkdownAmt", DbType.Decimal,8),
					new SQLiteParameter("@DiscountAmt", DbType.Decimal,8),
					new SQLiteParameter("@TTLDiscAmt", DbType.Decimal,8),
					new SQLiteParameter("@SingleDiscAmt", DbType.Decimal,8),
					new SQLiteParameter("@SingleDiscById", DbType.String,50),
					new SQLiteParameter("@SingleDiscByCode", DbType.String,30),
					new SQLiteParameter("@SingleDiscByName", DbType.String,30),
					new SQLiteParameter("@DiscuntType", DbType.String,1),
					new SQLiteParameter("@DeductType", DbType.String,1),
					new SQLiteParameter("@DeductValue", DbType.Decimal,8),
					new SQLiteParameter("@SalespersonId", DbType.String,50),
					new SQLiteParameter("@SalespersonCode", DbType.String,30),
					new SQLiteParameter("@SalespersonName", DbType.String,50),
					new SQLiteParameter("@MinPrice", DbType.Decimal,8),
					new SQLiteParameter("@SalesId", DbType.String,50),
					new SQLiteParameter("@Specificateion", DbType.String,30),
					new SQLiteParameter("@UnitName", DbType.String,30),
					new SQLiteParameter("@IsStock", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@SalesNo", DbType.String,30),
					new SQLiteParameter("@LineNo", DbType.Int32,8),
					new SQLiteParameter("@SalesDate", DbType.String,10),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@ItemCode", DbType.String,30),
					new SQLiteParameter("@ItemName", DbType.String,50),
					new SQLiteParameter("@ReturnSalesId", DbType.String,50),
					new SQLiteParameter("@ReturnSalesNo", DbType.String,30),
					new SQLiteParameter("@ReturnSalesItemId", DbType.String,50),
					new SQLiteParameter("@ItemType", DbType.String,1),
                    new SQLiteParameter("@CostPrice", DbType.Decimal,8),
					new SQLiteParameter("@SingleDiscPrice", DbType.Decimal,8),
					new SQLiteParameter("@MeasureFlag", DbType.String,1),
					new SQLiteParameter("@IsSyn", DbType.String,30),
					new SQLiteParameter("@SalesYear", DbType.String,4),
					new SQLiteParameter("@SalesMonth", DbType.String,7),
					new SQLiteParameter("@SalesType", DbType.String,1),
					new SQLiteParameter("@IsLabelPrint", DbType.String,1),
					new SQLiteParameter("@StoreName", DbType.String,100),
					new SQLiteParameter("@PYCode", DbType.String,50),
					new SQLiteParameter("@HandoverId", DbType.String,50),
					new SQLiteParameter("@CategoryId", DbType.String,50),
					new SQLiteParameter("@CategoryName", DbType.String,50),
					new SQLiteParameter("@BrandId", DbType.String,50),
					new SQLiteParameter("@BrandName", DbType.String,50),
					new SQLiteParameter("@VendorId", DbType.String,50),
					new SQLiteParameter("@VendorName", DbType.String,50),
					new SQLiteParameter("@RoundAmt", DbType.Decimal,8),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@Define3", DbType.String,50),
					new SQLiteParameter("@IsFree", DbType.String,2),
					new SQLiteParameter("@Define4", DbType.String,50),
					new SQLiteParameter("@Define5", DbType.String,50),
					new SQLiteParameter("@ShopPrice", DbType.Decimal,8),
					new SQLiteParameter("@ShopAmt", DbType.Decimal,8),
					new SQLiteParameter("@SelfNum", DbType.String,30),
                    new SQLiteParameter("@SingleTTLDiscAmt", DbType.Decimal,15),
					new SQLiteParameter("@FullOrderTTLDiscAmt", DbType.Decimal,15),
                    new SQLiteParameter("@shoppeId", DbType.String,50),
                    new SQLiteParameter("@shoppeNo", DbType.String,50),
                    new SQLiteParameter("@shoppeName", DbType.String,50),
                    new SQLiteParameter("@lyRate", DbType.Decimal,15),
                    new SQLiteParameter("@PrintRemark1", DbType.String,200),
                    new SQLiteParameter("@spuCode", DbType.String,30),
                    new SQLiteParameter("@relatedType", DbType.String,2),
                    new SQLiteParameter("@parentSpuId", DbType.String,50),
                    new SQLiteParameter("@parentSpuName", DbType.String,100),
                    new SQLiteParameter("@groupId", DbType.String,50),
                    new SQLiteParameter("@groupName", DbType.String,100),
                    new SQLiteParameter("@itemStatus", DbType.Int32,8),
                    new SQLiteParameter("@returnReason", DbType.String,200),
                    new SQLiteParameter("@mPid", DbType.String,50),
                    new SQLiteParameter("@barCode", DbType.String,30),
                    new SQLiteParameter("@cateCode", DbType.String,50),
                    new SQLiteParameter("@CostAmt", DbType.Decimal,15),
                    new SQLiteParameter("@batchStockId", DbType.String,50),
                    new SQLiteParameter("@batchStockNo", DbType.String,50),
                    new SQLiteParameter("@externCode", DbType.String,50),
                    new SQLiteParameter("@minPgItemId", DbType.String,50),
                    new SQLiteParameter("@minPgItemCode", DbType.String,30),
                    new SQLiteParameter("@minPgItemName", DbType.String,50),
                    new SQLiteParameter("@minPgQty", DbType.String,15),
                    new SQLiteParameter("@profitAmt", DbType.Decimal,15),
                    new SQLiteParameter("@costTaxPercent", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxCostAmt", DbType.Decimal,15),
                    new SQLiteParameter("@salesTaxPercent", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxSalesAmt", DbType.Decimal,15)
                };
            // Values are assigned by array index, not by name. Index 0 is the row id.
            // UpdateAllReturnQty and Delete later find the line again through this id, and Delete
            // marks every row that shares an id, so a reused id affects more than one line.
            parameters[0].Value = model.id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.RetailPrice;
            parameters[3].Value = model.SalesPrice;
            // SalesQty and SalesAmt are stored exactly as the model holds them. No sign is applied
            // here, so whatever sign a line needs must already be set by the caller. The report
            // sums later add these stored values as they are.
            parameters[4].Value = model.SalesQty;
            parameters[5].Value = model.SalesAmt;
            parameters[6].Value = model.VIPDiscAmt;
            parameters[7].Value = model.VIPPrice;
            parameters[8].Value = model.FullMarkdownAmt;
            parameters[9].Value = model.DiscountAmt;
            parameters[10].Value = model.TTLDiscAmt;
            parameters[11].Value = model.SingleDiscAmt;
            parameters[12].Value = model.SingleDiscById;
            parameters[13].Value = model.SingleDiscByCode;
            parameters[14].Value = model.SingleDiscByName;
            parameters[15].Value = model.DiscuntType;
            parameters[16].Value = model.DeductType;
            parameters[17].Value = model.DeductValue;
            parameters[18].Value = model.SalespersonId;
            parameters[19].Value = model.SalespersonCode;
            parameters[20].Value = model.SalespersonName;
            parameters[21].Value = model.MinPrice;
            // SalesId links the line to its header. The reports join POS_SalesH on this value, so
            // a SalesId that matches no header drops the line out of the INNER JOIN reports and
            // leaves NULL header fields in the LEFT JOIN ones.
            parameters[22].Value = model.SalesId;
            parameters[23].Value = model.Specificateion;
            parameters[24].Value = model.UnitName;
            // IsStock is bound as Int32. GetListByPage later shows the value 1 as one label and
            // every other value, NULL included, as the other label.
            parameters[25].Value = model.IsStock;
            // A new sale line is always stored with IsUpload 0 and IsDelete 0, whatever the model
            // holds.
            parameters[26].Value = 0;
            parameters[27].Value = 0;
            // CreatedTime is bound as text. GetItemSalesListByPage filters detail lines on
            // CreatedTime with the same two bound values it uses for the header's SalesTime, so
            // both columns must use the same text form for those filters to select the same
            // period.
            parameters[28].Value = model.CreatedTime;
            parameters[29].Value = model.CreatedBy;
            parameters[30].Value = model.SalesNo;
            // LineNo is bound as Int32 and read back through DataParse.GetInt in DataTableToList,
            // and in getlstSalesHInfoMaster when a query returns it.
            parameters[31].Value = model.LineNo;
            // SalesDate is bound as text. GetListByPage passes it through SQLite's date(), which
            // returns NULL for text it cannot read as a date, so a nonstandard form shows up there
            // as an empty date.
            parameters[32].Value = model.SalesDate;
            parameters[33].Value = model.ItemId;
            parameters[34].Value = model.ItemCode;
            parameters[35].Value = model.ItemName;
            // ReturnSalesId, ReturnSalesNo and ReturnSalesItemId are copied as given. Nothing in
            // this builder checks that they point at an existing sale or line.
            parameters[36].Value = model.ReturnSalesId;
            parameters[37].Value = model.ReturnSalesNo;
            parameters[38].Value = model.ReturnSalesItemId;
            parameters[39].Value = model.ItemType;
            // CostPrice is stored per line as given. GetItemSalesListByPage and
            // GetItemSalesDetailTTLCount multiply it by SalesQty to get cost, while
            // GetItemSalesCount_Statist sums the separate CostAmt column written at index 85.
            parameters[40].Value = model.CostPrice;
            parameters[41].Value = model.SingleDiscPrice;
            parameters[42].Value = model.MeasureFlag;
            // IsSyn is always written as the string "0" on insert.
            parameters[43].Value = "0";
            // SalesYear and SalesMonth come from the model. Nothing here derives them from
            // SalesDate, so the caller must keep the three values consistent.
            parameters[44].Value = model.SalesYear;
            parameters[45].Value = model.SalesMonth;
            parameters[46].Value = model.SalesType;
            parameters[47].Value = model.IsLabelPrint;
            parameters[48].Value = model.StoreName;
            parameters[49].Value = model.PYCode;
            parameters[50].Value = model.HandoverId;
            parameters[51].Value = model.CategoryId;
            parameters[52].Value = model.CategoryName;
            parameters[53].Value = model.BrandId;
            parameters[54].Value = model.BrandName;
            parameters[55].Value = model.VendorId;
            parameters[56].Value = model.VendorName;
            // RoundAmt is summed as its own total by GetSalesDetailTTLCount, and GetListByPage
            // lists it per line.
            parameters[57].Value = model.RoundAmt;
            parameters[58].Value = model.Define1;
            parameters[59].Value = model.Define2;
            parameters[60].Value = model.Define3;
            parameters[61].Value = model.IsFree;
            parameters[62].Value = model.Define4;
            parameters[63].Value = model.Define5;
            parameters[64].Value = model.ShopPrice;
            parameters[65].Value = model.ShopAmt;
            parameters[66].Value = model.SelfNum;
            // SingleTTLDiscAmt controls how VIPDiscAmt is read back. GetListByPage takes
            // VIPDiscAmt as the line total when this value is nonzero, and GetSalesDetailTTLCount
            // does so only when it is positive. Otherwise both queries multiply VIPDiscAmt by
            // SalesQty.
            parameters[67].Value = model.SingleTTLDiscAmt;
            parameters[68].Value = model.FullOrderTTLDiscAmt;
            parameters[69].Value = model.shoppeId;
            parameters[70].Value = model.shoppeNo;
            parameters[71].Value = model.shoppeName;
            parameters[72].Value = model.lyRate;
            parameters[73].Value = model.PrintRemark1;
            parameters[74].Value = model.spuCode;
            parameters[75].Value = model.relatedType;
            parameters[76].Value = model.parentSpuId;
            parameters[77].Value = model.parentSpuName;
            // The model's comboGroupId and comboGroupName go into the groupId and groupName
            // columns.
            parameters[78].Value = model.comboGroupId;
            parameters[79].Value = model.comboGroupName;
            // itemStatus is bound as Int32 here, but DataTableToList copies the column back with
            // ToString, so the model receives its text form.
            parameters[80].Value = model.itemStatus;
            parameters[81].Value = model.returnReason;
            parameters[82].Value = model.mPid;
            parameters[83].Value = model.barCode;
            parameters[84].Value = model.cateCode;
            // CostAmt at index 85 is the value GetItemSalesCount_Statist sums as salesCostAmt for
            // the margin figures.
            parameters[85].Value = model.CostAmt;
            parameters[86].Value = model.batchStockId;
            parameters[87].Value = model.batchStockNo;
            parameters[88].Value = model.externCode;
            parameters[89].Value = model.minPgItemId;
            parameters[90].Value = model.minPgItemCode;
            parameters[91].Value = model.minPgItemName;
            // @minPgQty is declared as DbType.String, yet DataTableToList reads the column back
            // through GetDecimal with a digit count of 3.
            parameters[92].Value = model.minPgQty;
            // profitAmt and the tax figures are stored as given. DataTableToList reads profitAmt,
            // costTaxPercent and salesTaxPercent back only when the query returns those columns.
            parameters[93].Value = model.profitAmt;
            parameters[94].Value = model.costTaxPercent;
            parameters[95].Value = model.unTaxCostAmt;
            parameters[96].Value = model.salesTaxPercent;
            parameters[97].Value = model.unTaxSalesAmt;
            // The command is returned without being run. Any error SQLite raises for this insert,
            // for example from a constraint on the table, appears only when the caller executes
            // it.
            myConn.Sql = strSql.ToString();
            myConn.Parameters = parameters;
            return myConn;
        }
        #endregion

        #region 退单插入子单明细
        /// <summary>
        /// 退单插入明细
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand AddReturn(SalesDetailMaster model)
        {
            // Builds the same insert as the sale-line Add, for a return line held in a
            // SalesDetailMaster. The SQL, the parameter declarations and the index assignments are
            // line-for-line copies, so the only difference in behaviour lies in the value
            // assignments below.
            DBSQLCommand myConn = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesDetail(");
            // The column and placeholder lists must stay identical to those in the sale-line Add
            // and in the SalesDetailReturnMaser overload, because all three write the same table
            // with the same index layout.
            strSql.Append("id,StoreId,RetailPrice,SalesPrice,SalesQty,SalesAmt,VIPDiscAmt,VIPPrice,FullMarkdownAmt,DiscountAmt,TTLDiscAmt,SingleDiscAmt,SingleDiscById,SingleDiscByCode,SingleDiscByName,DiscuntType,DeductType,DeductValue,SalespersonId,SalespersonCode,SalespersonName,MinPrice,SalesId,Specificateion,UnitName,IsStock,IsUpload,IsDelete,CreatedTime,CreatedBy,SalesNo,LineNo,SalesDate,ItemId,ItemCode,ItemName,ReturnSalesId,ReturnSalesNo,ReturnSalesItemId,ItemType,CostPrice,SingleDiscPrice,MeasureFlag,IsSyn,SalesYear,SalesMonth,SalesType,IsLabelPrint,StoreName,PYCode,HandoverId,CategoryId,CategoryName,BrandId,BrandName,VendorId,VendorName,RoundAmt,Define1,Define2,Define3,IsFree,Define4,Define5,ShopPrice,ShopAmt,SelfNum,SingleTTLDiscAmt,FullOrderTTLDiscAmt,shoppeId,shoppeNo,shoppeName,lyRate,PrintRemark1,spuCode,relatedType,parentSpuId,parentSpuName,groupId,groupName,itemStatus,returnReason,mPid,barCode,cateCode,CostAmt,batchStockId,batchStockNo,externCode,minPgItemId,minPgItemCode,minPgItemName,minPgQty,profitAmt,costTaxPercent,unTaxCostAmt,salesTaxPercent,unTaxSalesAmt ");
            strSql.Append(") values (");
            strSql.Append("@id,@StoreId,@RetailPrice,@SalesPrice,@SalesQty,@SalesAmt,@VIPDiscAmt,@VIPPrice,@FullMarkdownAmt,@DiscountAmt,@TTLDiscAmt,@SingleDiscAmt,@SingleDiscById,@SingleDiscByCode,@SingleDiscByName,@DiscuntType,@DeductType,@DeductValue,@SalespersonId,@SalespersonCode,@SalespersonName,@MinPrice,@SalesId,@Specificateion,@UnitName,@IsStock,@IsUpload,@IsDelete,@CreatedTime,@CreatedBy,@SalesNo,@LineNo,@SalesDate,@ItemId,@ItemCode,@ItemName,@ReturnSalesId,@ReturnSalesNo,@ReturnSalesItemId,@ItemType,@CostPrice,@SingleDiscPrice,@MeasureFlag,@IsSyn,@SalesYear,@SalesMonth,@SalesType,@IsLabelPrint,@StoreName,@PYCode,@HandoverId,@CategoryId,@CategoryName,@BrandId,@BrandName,@VendorId,@VendorName,@RoundAmt,@Define1,@Define2,@Define3,@IsFree,@Define4,@Define5,@ShopPrice,@ShopAmt,@SelfNum,@SingleTTLDiscAmt,@FullOrderTTLDiscAmt,@shoppeId,@shoppeNo,@shoppeName,@lyRate,@PrintRemark1,@spuCode,@relatedType,@parentSpuId,@parentSpuName,@groupId,@groupName,@itemStatus,@returnReason,@mPid,@barCode,@cateCode,@CostAmt,@batchStockId,@batchStockNo,@externCode,@minPgItemId,@minPgItemCode,@minPgItemName,@minPgQty,@profitAmt,@costTaxPercent,@unTaxCostAmt,@salesTaxPercent,@unTaxSalesAmt ");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@RetailPrice", DbType.Decimal,8),
					new SQLiteParameter("@SalesPrice", DbType.Decimal,8),
					new SQLiteParameter("@SalesQty", DbType.Decimal,8),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,8),
					new SQLiteParameter("@VIPDiscAmt", DbType.Decimal,8),
					new SQLiteParameter("@VIPPrice", DbType.Decimal,8),
					new SQLiteParameter("@FullMarkdownAmt", DbType.Decimal,8),
					new SQLiteParameter("@DiscountAmt", DbType.Decimal,8),
					new SQLiteParameter("@TTLDiscAmt", DbType.Decimal,8),
					new SQLiteParameter("@SingleDiscAmt", DbType.Decimal,8),
					new SQLiteParameter("@SingleDiscById", DbType.String,50),
					new SQLiteParameter("@SingleDiscByCode", DbType.String,30),
					new SQLiteParameter("@SingleDiscByName", DbType.String,30),
					new SQLiteParameter("@DiscuntType", DbType.String,1),
					new SQLiteParameter("@DeductType", DbType.String,1),
					new SQLiteParameter("@DeductValue", DbType.Decimal,8),
					new SQLiteParameter("@SalespersonId", DbType.String,50),
					new SQLiteParameter("@SalespersonCode", DbType.String,30),
					new SQLiteParameter("@SalespersonName", DbType.String,50),
					new SQLiteParameter("@MinPrice", DbType.Decimal,8),
					new SQLiteParameter("@SalesId", DbType.String,50),
					new SQLiteParameter("@Specificateion", DbType.String,30),
					new SQLiteParameter("@UnitName", DbType.String,30),
					new SQLiteParameter("@IsStock", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@SalesNo", DbType.String,30),
					new SQLiteParameter("@LineNo", DbType.Int32,8),
					new SQLiteParameter("@SalesDate", DbType.String,10),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@ItemCode", DbType.String,30),
					new SQLiteParameter("@ItemName", DbType.String,50),
					new SQLiteParameter("@ReturnSalesId", DbType.String,50),
					new SQLiteParameter("@ReturnSalesNo", DbType.String,30),
					new SQLiteParameter("@ReturnSalesItemId", DbType.String,50),
					new SQLiteParameter("@ItemType", DbType.String,1),
                    new SQLiteParameter("@CostPrice", DbType.Decimal,8),
					new SQLiteParameter("@SingleDiscPrice", DbType.Decimal,8),
					new SQLiteParameter("@MeasureFlag", DbType.String,1),
					new SQLiteParameter("@IsSyn", DbType.String,30),
					new SQLiteParameter("@SalesYear", DbType.String,4),
					new SQLiteParameter("@SalesMonth", DbType.String,7),
					new SQLiteParameter("@SalesType", DbType.String,1),
					new SQLiteParameter("@IsLabelPrint", DbType.String,1),
					new SQLiteParameter("@StoreName", DbType.String,100),
					new SQLiteParameter("@PYCode", DbType.String,50),
					new SQLiteParameter("@HandoverId", DbType.String,50),
					new SQLiteParameter("@CategoryId", DbType.String,50),
					new SQLiteParameter("@CategoryName", DbType.String,50),
					new SQLiteParameter("@BrandId", DbType.String,50),
					new SQLiteParameter("@BrandName", DbType.String,50),
					new SQLiteParameter("@VendorId", DbType.String,50),
					new SQLiteParameter("@VendorName", DbType.String,50),
					new SQLiteParameter("@RoundAmt", DbType.Decimal,8),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@Define3", DbType.String,50),
					new SQLiteParameter("@IsFree", DbType.String,2),
					new SQLiteParameter("@Define4", DbType.String,50),
					new SQLiteParameter("@Define5", DbType.String,50),
					new SQLiteParameter("@ShopPrice", DbType.Decimal,8),
					new SQLiteParameter("@ShopAmt", DbType.Decimal,8),
					new SQLiteParameter("@SelfNum", DbType.String,30),
                    new SQLiteParameter("@SingleTTLDiscAmt", DbType.Decimal,15),
					new SQLiteParameter("@FullOrderTTLDiscAmt", DbType.Decimal,15),
                    new SQLiteParameter("@shoppeId", DbType.String,50),
                    new SQLiteParameter("@shoppeNo", DbType.String,50),
                    new SQLiteParameter("@shoppeName", DbType.String,50),
                    new SQLiteParameter("@lyRate", DbType.Decimal,15),
                    new SQLiteParameter("@PrintRemark1", DbType.String,200),
                    new SQLiteParameter("@spuCode", DbType.String,30),
                    new SQLiteParameter("@relatedType", DbType.String,2),
                    new SQLiteParameter("@parentSpuId", DbType.String,50),
                    new SQLiteParameter("@parentSpuName", DbType.String,100),
                    new SQLiteParameter("@groupId", DbType.String,50),
                    new SQLiteParameter("@groupName", DbType.String,100),
                    new SQLiteParameter("@itemStatus", DbType.Int32,8),
                    new SQLiteParameter("@returnReason", DbType.String,200),
                    new SQLiteParameter("@mPid", DbType.String,50),
                    new SQLiteParameter("@barCode", DbType.String,30),
                    new SQLiteParameter("@cateCode", DbType.String,50),
                    new SQLiteParameter("@CostAmt", DbType.Decimal,15),
                    new SQLiteParameter("@batchStockId", DbType.String,50),
                    new SQLiteParameter("@batchStockNo", DbType.String,50),
                    new SQLiteParameter("@externCode", DbType.String,50),
                    new SQLiteParameter("@minPgItemId", DbType.String,50),
                    new SQLiteParameter("@minPgItemCode", DbType.String,30),
                    new SQLiteParameter("@minPgItemName", DbType.String,50),
                    new SQLiteParameter("@minPgQty", DbType.String,15),
                    new SQLiteParameter("@profitAmt", DbType.Decimal,15),
                    new SQLiteParameter("@costTaxPercent", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxCostAmt", DbType.Decimal,15),
                    new SQLiteParameter("@salesTaxPercent", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxSalesAmt", DbType.Decimal,15)
                                        
                };
            // Index n pairs with entry n of the array above. Keep the pairs in step with the
            // sale-line Add, so that a shared column has the same index in every insert builder.
            parameters[0].Value = model.id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.RetailPrice;
            parameters[3].Value = model.SalesPrice;
            parameters[4].Value = model.SalesQty;
            parameters[5].Value = model.SalesAmt;
            parameters[6].Value = model.VIPDiscAmt;
            parameters[7].Value = model.VIPPrice;
            parameters[8].Value = model.FullMarkdownAmt;
            parameters[9].Value = model.DiscountAmt;
            parameters[10].Value = model.TTLDiscAmt;
            parameters[11].Value = model.SingleDiscAmt;
            parameters[12].Value = model.SingleDiscById;
            parameters[13].Value = model.SingleDiscByCode;
            parameters[14].Value = model.SingleDiscByName;
            parameters[15].Value = model.DiscuntType;
            parameters[16].Value = model.DeductType;
            parameters[17].Value = model.DeductValue;
            parameters[18].Value = model.SalespersonId;
            parameters[19].Value = model.SalespersonCode;
            parameters[20].Value = model.SalespersonName;
            parameters[21].Value = model.MinPrice;
            parameters[22].Value = model.SalesId;
            parameters[23].Value = model.Specificateion;
            parameters[24].Value = model.UnitName;
            parameters[25].Value = model.IsStock;
            // The IsUpload value is taken from the caller here, unlike in the sale-line insert.
            parameters[26].Value = model.IsUpload;
            // IsDelete is forced to 0 as in the sale-line Add, so a new return line is visible to
            // every read in this class that filters on IsDelete=0.
            parameters[27].Value = 0;
            parameters[28].Value = model.CreatedTime;
            parameters[29].Value = model.CreatedBy;
            parameters[30].Value = model.SalesNo;
            parameters[31].Value = model.LineNo;
            parameters[32].Value = model.SalesDate;
            parameters[33].Value = model.ItemId;
            parameters[34].Value = model.ItemCode;
            parameters[35].Value = model.ItemName;
            // The three return links are copied straight from the model. This builder neither
            // looks up the original sale nor changes its allReturnQty. That is done only by the
            // separate command from UpdateAllReturnQty.
            parameters[36].Value = model.ReturnSalesId;
            parameters[37].Value = model.ReturnSalesNo;
            parameters[38].Value = model.ReturnSalesItemId;
            parameters[39].Value = model.ItemType;
            parameters[40].Value = model.CostPrice;
            parameters[41].Value = model.SingleDiscPrice;
            parameters[42].Value = model.MeasureFlag;
            // IsSyn is again the fixed string "0", whatever the model holds.
            parameters[43].Value = "0";
            parameters[44].Value = model.SalesYear;
            parameters[45].Value = model.SalesMonth;
            parameters[46].Value = model.SalesType;
            parameters[47].Value = model.IsLabelPrint;
            parameters[48].Value = model.StoreName;
            parameters[49].Value = model.PYCode;
            parameters[50].Value = model.HandoverId;
            parameters[51].Value = model.CategoryId;
            parameters[52].Value = model.CategoryName;
            parameters[53].Value = model.BrandId;
            parameters[54].Value = model.BrandName;
            parameters[55].Value = model.VendorId;
            parameters[56].Value = model.VendorName;
            parameters[57].Value = model.RoundAmt;
            parameters[58].Value = model.Define1;
            parameters[59].Value = model.Define2;
            parameters[60].Value = model.Define3;
            parameters[61].Value = model.IsFree;
            parameters[62].Value = model.Define4;
            parameters[63].Value = model.Define5;
            parameters[64].Value = model.ShopPrice;
            parameters[65].Value = model.ShopAmt;
            parameters[66].Value = model.SelfNum;
            parameters[67].Value = model.SingleTTLDiscAmt;
            parameters[68].Value = model.FullOrderTTLDiscAmt;
            parameters[69].Value = model.shoppeId;
            parameters[70].Value = model.shoppeNo;
            parameters[71].Value = model.shoppeName;
            parameters[72].Value = model.lyRate;
            parameters[73].Value = model.PrintRemark1;
            parameters[74].Value = model.spuCode;
            parameters[75].Value = model.relatedType;
            parameters[76].Value = model.parentSpuId;
            parameters[77].Value = model.parentSpuName;
            // The model's combo group values go into the groupId and groupName columns here too,
            // in the same way as in the sale-line Add.
            parameters[78].Value = model.comboGroupId;
            parameters[79].Value = model.comboGroupName;
            parameters[80].Value = model.itemStatus;
            parameters[81].Value = model.returnReason;
            parameters[82].Value = model.mPid;
            parameters[83].Value = model.barCode;
            parameters[84].Value = model.cateCode;
            parameters[85].Value = model.CostAmt;
            parameters[86].Value = model.batchStockId;
            parameters[87].Value = model.batchStockNo;
            parameters[88].Value = model.externCode;
            parameters[89].Value = model.minPgItemId;
            parameters[90].Value = model.minPgItemCode;
            parameters[91].Value = model.minPgItemName;
            parameters[92].Value = model.minPgQty;
            parameters[93].Value = model.profitAmt;
            parameters[94].Value = model.costTaxPercent;
            parameters[95].Value = model.unTaxCostAmt;
            parameters[96].Value = model.salesTaxPercent;
            parameters[97].Value = model.unTaxSalesAmt;
            
            // Returned without being run, like the other builders. To raise the original line's
            // allReturnQty as well, the command from UpdateAllReturnQty has to be executed too.
            myConn.Sql = strSql.ToString();
            myConn.Parameters = parameters;
            return myConn;
        }
        #endregion

        /// <summary>
        /// 退单明细插入
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(SalesDetailReturnMaser model)
        {
            // Overload resolution uses the argument's compile-time type, so a
            // SalesDetailReturnMaser argument comes here and not to Add(SalesDetailMaster). The
            // SQL and index layout match the other two insert builders, and, like AddReturn, this
            // overload keeps the model's IsUpload.
            DBSQLCommand myConn = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesDetail(");
            strSql.Append("id,StoreId,RetailPrice,SalesPrice,SalesQty,SalesAmt,VIPDiscAmt,VIPPrice,FullMarkdownAmt,DiscountAmt,TTLDiscAmt,SingleDiscAmt,SingleDiscById,SingleDiscByCode,SingleDiscByName,DiscuntType,DeductType,DeductValue,SalespersonId,SalespersonCode,SalespersonName,MinPrice,SalesId,Specificateion,UnitName,IsStock,IsUpload,IsDelete,CreatedTime,CreatedBy,SalesNo,LineNo,SalesDate,ItemId,ItemCode,ItemName,ReturnSalesId,ReturnSalesNo,ReturnSalesItemId,ItemType,CostPrice,SingleDiscPrice,MeasureFlag,IsSyn,SalesYear,SalesMonth,SalesType,IsLabelPrint,StoreName,PYCode,HandoverId,CategoryId,CategoryName,BrandId,BrandName,VendorId,VendorName,RoundAmt,Define1,Define2,Define3,IsFree,Define4,Define5,ShopPrice,ShopAmt,SelfNum,SingleTTLDiscAmt,FullOrderTTLDiscAmt,shoppeId,shoppeNo,shoppeName,lyRate,PrintRemark1,spuCode,relatedType,parentSpuId,parentSpuName,groupId,groupName,itemStatus,returnReason,mPid,barCode,cateCode,CostAmt,batchStockId,batchStockNo,externCode,minPgItemId,minPgItemCode,minPgItemName,minPgQty,profitAmt,costTaxPercent,unTaxCostAmt,salesTaxPercent,unTaxSalesAmt ");
            strSql.Append(") values (");
            strSql.Append("@id,@StoreId,@RetailPrice,@SalesPrice,@SalesQty,@SalesAmt,@VIPDiscAmt,@VIPPrice,@FullMarkdownAmt,@DiscountAmt,@TTLDiscAmt,@SingleDiscAmt,@SingleDiscById,@SingleDiscByCode,@SingleDiscByName,@DiscuntType,@DeductType,@DeductValue,@SalespersonId,@SalespersonCode,@SalespersonName,@MinPrice,@SalesId,@Specificateion,@UnitName,@IsStock,@IsUpload,@IsDelete,@CreatedTime,@CreatedBy,@SalesNo,@LineNo,@SalesDate,@ItemId,@ItemCode,@ItemName,@ReturnSalesId,@ReturnSalesNo,@ReturnSalesItemId,@ItemType,@CostPrice,@SingleDiscPrice,@MeasureFlag,@IsSyn,@SalesYear,@SalesMonth,@SalesType,@IsLabelPrint,@StoreName,@PYCode,@HandoverId,@CategoryId,@CategoryName,@BrandId,@BrandName,@VendorId,@VendorName,@RoundAmt,@Define1,@Define2,@Define3,@IsFree,@Define4,@Define5,@ShopPrice,@ShopAmt,@SelfNum,@SingleTTLDiscAmt,@FullOrderTTLDiscAmt,@shoppeId,@shoppeNo,@shoppeName,@lyRate,@PrintRemark1,@spuCode,@relatedType,@parentSpuId,@parentSpuName,@groupId,@groupName,@itemStatus,@returnReason,@mPid,@barCode,@cateCode,@CostAmt,@batchStockId,@batchStockNo,@externCode,@minPgItemId,@minPgItemCode,@minPgItemName,@minPgQty,@profitAmt,@costTaxPercent,@unTaxCostAmt,@salesTaxPercent,@unTaxSalesAmt ");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@RetailPrice", DbType.Decimal,8),
					new SQLiteParameter("@SalesPrice", DbType.Decimal,8),
					new SQLiteParameter("@SalesQty", DbType.Decimal,8),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,8),
					new SQLiteParameter("@VIPDiscAmt", DbType.Decimal,8),
					new SQLiteParameter("@VIPPrice", DbType.Decimal,8),
					new SQLiteParameter("@FullMarkdownAmt", DbType.Decimal,8),
					new SQLiteParameter("@DiscountAmt", DbType.Decimal,8),
					new SQLiteParameter("@TTLDiscAmt", DbType.Decimal,8),
					new SQLiteParameter("@SingleDiscAmt", DbType.Decimal,8),
					new SQLiteParameter("@SingleDiscById", DbType.String,50),
					new SQLiteParameter("@SingleDiscByCode", DbType.String,30),
					new SQLiteParameter("@SingleDiscByName", DbType.String,30),
					new SQLiteParameter("@DiscuntType", DbType.String,1),
					new SQLiteParameter("@DeductType", DbType.String,1),
					new SQLiteParameter("@DeductValue", DbType.Decimal,8),
					new SQLiteParameter("@SalespersonId", DbType.String,50),
					new SQLiteParameter("@SalespersonCode", DbType.String,30),
					new SQLiteParameter("@SalespersonName", DbType.String,50),
					new SQLiteParameter("@MinPrice", DbType.Decimal,8),
					new SQLiteParameter("@SalesId", DbType.String,50),
					new SQLiteParameter("@Specificateion", DbType.String,30),
					new SQLiteParameter("@UnitName", DbType.String,30),
					new SQLiteParameter("@IsStock", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@SalesNo", DbType.String,30),
					new SQLiteParameter("@LineNo", DbType.Int32,8),
					new SQLiteParameter("@SalesDate", DbType.String,10),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@ItemCode", DbType.String,30),
					new SQLiteParameter("@ItemName", DbType.String,50),
					new SQLiteParameter("@ReturnSalesId", DbType.String,50),
					new SQLiteParameter("@ReturnSalesNo", DbType.String,30),
					new SQLiteParameter("@ReturnSalesItemId", DbType.String,50),
					new SQLiteParameter("@ItemType", DbType.String,1),
                    new SQLiteParameter("@CostPrice", DbType.Decimal,8),
					new SQLiteParameter("@SingleDiscPrice", DbType.Decimal,8),
					new SQLiteParameter("@MeasureFlag", DbType.String,1),
					new SQLiteParameter("@IsSyn", DbType.String,30),
					new SQLiteParameter("@SalesYear", DbType.String,4),
					new SQLiteParameter("@SalesMonth", DbType.String,7),
					new SQLiteParameter("@SalesType", DbType.String,1),
					new SQLiteParameter("@IsLabelPrint", DbType.String,1),
					new SQLiteParameter("@StoreName", DbType.String,100),
					new SQLiteParameter("@PYCode", DbType.String,50),
					new SQLiteParameter("@HandoverId", DbType.String,50),
					new SQLiteParameter("@CategoryId", DbType.String,50),
					new SQLiteParameter("@CategoryName", DbType.String,50),
					new SQLiteParameter("@BrandId", DbType.String,50),
					new SQLiteParameter("@BrandName", DbType.String,50),
					new SQLiteParameter("@VendorId", DbType.String,50),
					new SQLiteParameter("@VendorName", DbType.String,50),
					new SQLiteParameter("@RoundAmt", DbType.Decimal,8),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@Define3", DbType.String,50),
					new SQLiteParameter("@IsFree", DbType.String,2),
					new SQLiteParameter("@Define4", DbType.String,50),
					new SQLiteParameter("@Define5", DbType.String,50),
					new SQLiteParameter("@ShopPrice", DbType.Decimal,8),
					new SQLiteParameter("@ShopAmt", DbType.Decimal,8),
					new SQLiteParameter("@SelfNum", DbType.String,30),
                    new SQLiteParameter("@SingleTTLDiscAmt", DbType.Decimal,15),
					new SQLiteParameter("@FullOrderTTLDiscAmt", DbType.Decimal,15),
                    new SQLiteParameter("@shoppeId", DbType.String,50),
                    new SQLiteParameter("@shoppeNo", DbType.String,50),
                    new SQLiteParameter("@shoppeName", DbType.String,50),
                    new SQLiteParameter("@lyRate", DbType.Decimal,15),
                    new SQLiteParameter("@PrintRemark1", DbType.String,200),
                    new SQLiteParameter("@spuCode", DbType.String,30),
                    new SQLiteParameter("@relatedType", DbType.String,2),
                    new SQLiteParameter("@parentSpuId", DbType.String,50),
                    new SQLiteParameter("@parentSpuName", DbType.String,100),
                    new SQLiteParameter("@groupId", DbType.String,50),
                    new SQLiteParameter("@groupName", DbType.String,100),
                    new SQLiteParameter("@itemStatus", DbType.Int32,8),
                    new SQLiteParameter("@returnReason", DbType.String,200),
                    new SQLiteParameter("@mPid", DbType.String,50),
                    new SQLiteParameter("@barCode", DbType.String,30),
                    new SQLiteParameter("@cateCode", DbType.String,50),
                    new SQLiteParameter("@CostAmt", DbType.Decimal,15),
                    new SQLiteParameter("@batchStockId", DbType.String,50),
                    new SQLiteParameter("@batchStockNo", DbType.String,50),
                    new SQLiteParameter("@externCode", DbType.String,50),
                    new SQLiteParameter("@minPgItemId", DbType.String,50),
                    new SQLiteParameter("@minPgItemCode", DbType.String,30),
                    new SQLiteParameter("@minPgItemName", DbType.String,50),
                    new SQLiteParameter("@minPgQty", DbType.String,15),
                    new SQLiteParameter("@profitAmt", DbType.Decimal,15),
                    new SQLiteParameter("@costTaxPercent", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxCostAmt", DbType.Decimal,15),
                    new SQLiteParameter("@salesTaxPercent", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxSalesAmt", DbType.Decimal,15)
                };
            // Every value is read from the SalesDetailReturnMaser model, so that type must have
            // the same property names as SalesDetailMaster for this mapping to compile.
            parameters[0].Value = model.id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.RetailPrice;
            parameters[3].Value = model.SalesPrice;
            parameters[4].Value = model.SalesQty;
            parameters[5].Value = model.SalesAmt;
            parameters[6].Value = model.VIPDiscAmt;
            parameters[7].Value = model.VIPPrice;
            parameters[8].Value = model.FullMarkdownAmt;
            parameters[9].Value = model.DiscountAmt;
            parameters[10].Value = model.TTLDiscAmt;
            parameters[11].Value = model.SingleDiscAmt;
            parameters[12].Value = model.SingleDiscById;
            parameters[13].Value = model.SingleDiscByCode;
            parameters[14].Value = model.SingleDiscByName;
            parameters[15].Value = model.DiscuntType;
            parameters[16].Value = model.DeductType;
            parameters[17].Value = model.DeductValue;
            parameters[18].Value = model.SalespersonId;
            parameters[19].Value = model.SalespersonCode;
            parameters[20].Value = model.SalespersonName;
            parameters[21].Value = model.MinPrice;
            parameters[22].Value = model.SalesId;
            parameters[23].Value = model.Specificateion;
            parameters[24].Value = model.UnitName;
            parameters[25].Value = model.IsStock;
            // IsUpload comes from the model here as well. Of the three insert builders, only the
            // sale-line Add forces it to 0.
            parameters[26].Value = model.IsUpload;
            parameters[27].Value = 0;
            parameters[28].Value = model.CreatedTime;
            parameters[29].Value = model.CreatedBy;
            parameters[30].Value = model.SalesNo;
            parameters[31].Value = model.LineNo;
            parameters[32].Value = model.SalesDate;
            parameters[33].Value = model.ItemId;
            parameters[34].Value = model.ItemCode;
            parameters[35].Value = model.ItemName;
            // As in AddReturn, the return links are copied from the model without any lookup of
            // the original sale.
            parameters[36].Value = model.ReturnSalesId;
            parameters[37].Value = model.ReturnSalesNo;
            parameters[38].Value = model.ReturnSalesItemId;
            parameters[39].Value = model.ItemType;
            parameters[40].Value = model.CostPrice;
            parameters[41].Value = model.SingleDiscPrice;
            parameters[42].Value = model.MeasureFlag;
            parameters[43].Value = "0";
            parameters[44].Value = model.SalesYear;
            parameters[45].Value = model.SalesMonth;
            parameters[46].Value = model.SalesType;
            parameters[47].Value = model.IsLabelPrint;
            parameters[48].Value = model.StoreName;
            parameters[49].Value = model.PYCode;
            parameters[50].Value = model.HandoverId;
            parameters[51].Value = model.CategoryId;
            parameters[52].Value = model.CategoryName;
            parameters[53].Value = model.BrandId;
            parameters[54].Value = model.BrandName;
            parameters[55].Value = model.VendorId;
            parameters[56].Value = model.VendorName;
            parameters[57].Value = model.RoundAmt;
            parameters[58].Value = model.Define1;
            parameters[59].Value = model.Define2;
            parameters[60].Value = model.Define3;
            parameters[61].Value = model.IsFree;
            parameters[62].Value = model.Define4;
            parameters[63].Value = model.Define5;
            parameters[64].Value = model.ShopPrice;
            parameters[65].Value = model.ShopAmt;
            parameters[66].Value = model.SelfNum;
            parameters[67].Value = model.SingleTTLDiscAmt;
            parameters[68].Value = model.FullOrderTTLDiscAmt;
            parameters[69].Value = model.shoppeId;
            parameters[70].Value = model.shoppeNo;
            parameters[71].Value = model.shoppeName;
            parameters[72].Value = model.lyRate;
            parameters[73].Value = model.PrintRemark1;
            parameters[74].Value = model.spuCode;
            parameters[75].Value = model.relatedType;
            parameters[76].Value = model.parentSpuId;
            parameters[77].Value = model.parentSpuName;
            parameters[78].Value = model.comboGroupId;
            parameters[79].Value = model.comboGroupName;
            parameters[80].Value = model.itemStatus;
            parameters[81].Value = model.returnReason;
            parameters[82].Value = model.mPid;
            parameters[83].Value = model.barCode;
            parameters[84].Value = model.cateCode;
            parameters[85].Value = model.CostAmt;
            parameters[86].Value = model.batchStockId;
            parameters[87].Value = model.batchStockNo;
            parameters[88].Value = model.externCode;
            parameters[89].Value = model.minPgItemId;
            parameters[90].Value = model.minPgItemCode;
            parameters[91].Value = model.minPgItemName;
            parameters[92].Value = model.minPgQty;
            parameters[93].Value = model.profitAmt;
            parameters[94].Value = model.costTaxPercent;
            parameters[95].Value = model.unTaxCostAmt;
            parameters[96].Value = model.salesTaxPercent;
            parameters[97].Value = model.unTaxSalesAmt;
            // Returned without being run. The caller decides when this insert executes and which
            // other commands share its transaction.
            myConn.Sql = strSql.ToString();
            myConn.Parameters = parameters;
            return myConn;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <param name="pageSize">条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public DataSet GetCateListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string dbStr)
        {
            // Builds one page of totals per category. Each sale line is joined to its item (C) and
            // to the item's category (B), and the CASE sums below split quantity and amount by the
            // line's own SalesType.
            StringBuilder strSql = new StringBuilder();
            // Multiplying by 1.0 makes SQLite return a real number, so integer-typed sums are not
            // handed back as integers. A line with SalesType NULL or '0' counts toward no bucket.
            // Types S and W are added together as sales.
            strSql.Append("SELECT ifnull(B.cateName,'') CategoryName,B.CateCode, sum( CASE WHEN ifnull(A.SalesType,'0') <> '0'  THEN A.SalesQty ELSE 0 END)*1.0 QtyCount,");
            // Example with stored values: lines of type S with quantity 3, type W with 2 and type
            // R with 1 give SalesQty 5, ReturnQty 1, VoidQty 0 and QtyCount 6. QtyCount adds every
            // type except '0' and NULL, with each line's stored sign.
            strSql.Append(" sum( CASE WHEN (A.SalesType = 'S' or A.SalesType = 'W') THEN A.SalesQty ELSE 0 END )*1.0 'SalesQty', sum( CASE WHEN A.SalesType = 'R' THEN A.SalesQty ELSE 0 END )*1.0 'ReturnQty', sum( CASE WHEN A.SalesType = 'V' THEN A.SalesQty ELSE 0 END )*1.0 'VoidQty', ");
            strSql.Append(" sum( CASE WHEN (A.SalesType = 'S' or A.SalesType = 'W') THEN A.SalesAmt ELSE 0 END ) * 1.0 'SalesAmt',");
            // totalAmt adds every line whose type is not '0' or NULL. It is therefore SalesAmt
            // plus ReturnAmt plus VoidAmt, plus the amount of any other type code, which has no
            // bucket of its own.
            strSql.Append(" sum( CASE WHEN A.SalesType = 'R' THEN A.SalesAmt ELSE 0 END ) * 1.0 'ReturnAmt',  sum( CASE WHEN A.SalesType = 'V' THEN A.SalesAmt ELSE 0 END ) * 1.0 'VoidAmt',sum( CASE WHEN ifnull(A.SalesType,'0') <> '0'  THEN A.SalesAmt ELSE 0 END) * 1.0 'totalAmt' ");
            // The LEFT JOINs keep every undeleted line, even when its item or category row is
            // missing. Such lines get an empty CategoryName and a NULL CateCode and are totalled
            // together in one group, which sorts last under CateCode descending.
            strSql.Append(" FROM POS_SalesDetail A LEFT JOIN (SELECT Id,SalesType FROM POS_SalesH ) H ON A.salesId = H.Id  LEFT JOIN POS_Item C ON C.Id=A.ItemId LEFT JOIN POS_Category B ON C.CategoryId = B.id WHERE A.IsDelete=0 ");
            // strWhere is appended right after "WHERE A.IsDelete=0 ", so it must begin with AND or
            // OR and use the aliases A (line), H (header), C (item) and B (category). Every
            // parameter name it uses must appear in the parameter array.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The offset is (pageIndex - 1) * pageSize. For example, pageSize 20 and pageIndex 3
            // give offset 40, which is rows 41 to 60. pageIndex starts at 1; a pageIndex of 0
            // gives a negative offset.
            strSql.AppendFormat(" GROUP BY ifnull(B.cateName,''),B.CateCode order by B.CateCode desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            // Any dbStr other than empty or "XTK" sends the query to another database. It does
            // this by setting LSHelper's static connection string before the call, so the setting
            // stays in place for later LSHelper users. Empty or "XTK" uses the default local
            // database.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                // The LSHelper instance runs the query with the connection string just set. The
                // paging SQL and the parameters are the same on both paths.
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            // Local path. SQLHelper is used here, and LSHelper's static connection string keeps
            // whatever value an earlier call gave it.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// Returns the same category totals without grouping, as a single summary row. This query
        /// compares SalesType to the number 0 instead of the string '0'.
        /// </summary>
        public DataTable GetCatePagesCount(string strWhere, SQLiteParameter[] parameter,string dbStr)
        {
            // Starts from the same SELECT, joins and IsDelete filter as GetCateListByPage but adds
            // no GROUP BY and no paging, so the caller's strWhere alone decides which lines are
            // totalled.
            StringBuilder strSql = new StringBuilder();
            // Without GROUP BY, SQLite folds all matching lines into one row, and the bare column
            // B.CateCode is taken from one of them. With no matching lines, the row still comes
            // back, with CateCode and every sum NULL, because sum over no rows is NULL and NULL
            // times 1.0 stays NULL.
            strSql.Append("SELECT B.CateCode, sum( CASE WHEN ifnull(A.SalesType,0) <> 0  THEN A.SalesQty ELSE 0 END)*1.0 QtyCount,");
            strSql.Append(" sum( CASE WHEN (A.SalesType = 'S' or A.SalesType = 'W') THEN A.SalesQty ELSE 0 END )*1.0 'SalesQty', sum( CASE WHEN A.SalesType = 'R' THEN A.SalesQty ELSE 0 END )*1.0 'ReturnQty', sum( CASE WHEN A.SalesType = 'V' THEN A.SalesQty ELSE 0 END )*1.0 'VoidQty', ");
            strSql.Append(" sum( CASE WHEN (A.SalesType = 'S' or A.SalesType = 'W')  THEN A.SalesAmt ELSE 0 END ) * 1.0 'SalesAmt',");
            strSql.Append(" sum( CASE WHEN A.SalesType = 'R' THEN A.SalesAmt ELSE 0 END ) * 1.0 'ReturnAmt',  sum( CASE WHEN A.SalesType = 'V' THEN A.SalesAmt ELSE 0 END ) * 1.0 'VoidAmt',sum( CASE WHEN ifnull(A.SalesType,0) <> 0  THEN A.SalesAmt ELSE 0 END) * 1.0 'totalAmt' ");
            strSql.Append(" FROM POS_SalesDetail A LEFT JOIN (SELECT Id,SalesType FROM POS_SalesH ) H ON A.salesId = H.Id  LEFT JOIN POS_Item C ON C.Id=A.ItemId LEFT JOIN POS_Category B ON C.CategoryId = B.id WHERE A.IsDelete=0 ");
            // Same rule for strWhere as in GetCateListByPage: it starts with AND and uses the
            // aliases A, H, C and B.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            // Same routing by dbStr as the paged query. Tables[0] is the single summary row.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <param name="pageSize">条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public DataSet GetBrandListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string dbStr)
        {
            // Brand version of GetCateListByPage. It uses the same CASE sums by SalesType, groups
            // by brand name and code, and pages the same way.
            StringBuilder strSql = new StringBuilder();
            // Lines whose item has no brand row get a fixed label text from ifnull and a NULL
            // BrandCode, so they are totalled together as one group.
            strSql.Append("SELECT ifnull(B.brandName,'无品牌') BrandName,B.BrandCode, sum( CASE WHEN ifnull(A.SalesType,'0') <> '0'  THEN A.SalesQty ELSE 0 END)*1.0 QtyCount,");
            strSql.Append(" sum( CASE WHEN (A.SalesType = 'S' or A.SalesType = 'W') THEN A.SalesQty ELSE 0 END )*1.0 'SalesQty', sum( CASE WHEN A.SalesType = 'R' THEN A.SalesQty ELSE 0 END )*1.0 'ReturnQty', sum( CASE WHEN A.SalesType = 'V' THEN A.SalesQty ELSE 0 END )*1.0 'VoidQty', ");
            strSql.Append(" sum( CASE WHEN (A.SalesType = 'S' or A.SalesType = 'W') THEN A.SalesAmt ELSE 0 END ) * 1.0 'SalesAmt',");
            strSql.Append(" sum( CASE WHEN A.SalesType = 'R' THEN A.SalesAmt ELSE 0 END ) * 1.0 'ReturnAmt',  sum( CASE WHEN A.SalesType = 'V' THEN A.SalesAmt ELSE 0 END ) * 1.0 'VoidAmt',sum( CASE WHEN ifnull(A.SalesType,'0') <> '0'  THEN A.SalesAmt ELSE 0 END) * 1.0 'totalAmt' ");
            // The brand comes through the item's BrandId, so a line whose item row is missing
            // lands in the no-brand group. B is the brand table here.
            strSql.Append(" FROM POS_SalesDetail A LEFT JOIN (SELECT Id,SalesType FROM POS_SalesH ) H ON A.salesId = H.Id  LEFT JOIN POS_Item C ON C.Id=A.ItemId LEFT JOIN POS_Brand B ON  C.BrandId= B.id WHERE A.IsDelete=0 ");
            // strWhere starts with AND and uses the aliases A, H, C and B, where B now means
            // POS_Brand.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Groups are ordered by BrandCode descending, so the no-brand group with its NULL code
            // comes last. GetBrandCountRecord counts distinct C.BrandId values under the same
            // joins, for the page count.
            strSql.AppendFormat(" GROUP BY ifnull(B.brandName,'无品牌'),B.BrandCode order by B.BrandCode desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            // Any dbStr other than empty or "XTK" switches LSHelper's connection string before the
            // query, as in the category report.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// Commission per salesperson, one page at a time. DeductType 'R' means SalesAmt *
        /// DeductValue / 100; for example, 200 * 5 * 0.01 = 10. 'M' means DeductValue * SalesQty;
        /// for example, 2 * 3 = 6. Any other type earns 0. HAVING drops lines with no SalesmanId1.
        /// This method always reads the local database and takes no dbStr.
        /// </summary>
        public DataSet GetDeductListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Builds one page of commission and sales totals per salesperson from the sale lines
            // joined to their headers.
            StringBuilder strSql = new StringBuilder();
            // A NULL DeductValue makes that line's product NULL, and sum skips NULLs, so the line
            // adds nothing to DeductAmt while its SalesAmt still counts. CASE compares DeductType
            // with =, so a lowercase type code also earns 0.
            strSql.Append(" SELECT SalesmanId1,SalesmanName1,SalesmanCode1, sum(CASE A.DeductType WHEN 'R' THEN A.SalesAmt*A.DeductValue*0.01 WHEN 'M' THEN A.DeductValue*A.SalesQty else 0 END)*1.0 DeductAmt,sum(A.SalesAmt)*1.0 SalesAmt ");
            // Here B is POS_SalesH, unlike the category and brand reports where B is the category
            // or brand table. A strWhere shared between these methods therefore means a different
            // table through B.
            strSql.Append(" FROM POS_SalesDetail A LEFT JOIN POS_SalesH B ON A.SalesId = B.Id WHERE A.IsDelete = 0  ");
            // strWhere starts with AND and may use A (line) and B (header).
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // HAVING runs after grouping, so the NULL-salesperson group is removed before ordering
            // and paging, and the offset counts only named salespeople. Example: pageSize 10 and
            // pageIndex 2 return groups 11 to 20 by SalesmanCode1 descending.
            strSql.AppendFormat(" GROUP BY SalesmanId1,SalesmanName1,SalesmanCode1 HAVING SalesmanId1 is not null  order by SalesmanCode1 desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <returns></returns>
        public DataTable GetBrandPagesCount(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Totals by brand without GROUP BY, so it returns a single row. BrandName and
            // BrandCode come from one of the matching lines, and every sum is NULL when no line
            // matches.
            StringBuilder strSql = new StringBuilder();
            // The quantity sums have no * 1.0, so they come back as integers when every stored
            // quantity is a whole number. The amount sums are multiplied by 1.0 and come back as
            // reals.
            strSql.Append("SELECT ifnull(B.brandName,'无品牌') BrandName,B.BrandCode, sum( CASE WHEN ifnull(A.SalesType,0) <> 0  THEN A.SalesQty ELSE 0 END) QtyCount,");
            strSql.Append(" sum( CASE WHEN (A.SalesType = 'S' or A.SalesType = 'W') THEN A.SalesQty ELSE 0 END ) 'SalesQty', sum( CASE WHEN A.SalesType = 'R' THEN A.SalesQty ELSE 0 END ) 'ReturnQty', sum( CASE WHEN A.SalesType = 'V' THEN A.SalesQty ELSE 0 END ) 'VoidQty', ");
            strSql.Append(" sum( CASE WHEN (A.SalesType = 'S' or A.SalesType = 'W') THEN A.SalesAmt ELSE 0 END ) * 1.0 'SalesAmt',");
            strSql.Append(" sum( CASE WHEN A.SalesType = 'R' THEN A.SalesAmt ELSE 0 END ) * 1.0 'ReturnAmt',  sum( CASE WHEN A.SalesType = 'V' THEN A.SalesAmt ELSE 0 END ) * 1.0 'VoidAmt',sum( CASE WHEN ifnull(A.SalesType,0) <> 0  THEN A.SalesAmt ELSE 0 END) * 1.0 'totalAmt' ");
            strSql.Append(" FROM POS_SalesDetail A LEFT JOIN (SELECT Id,SalesType FROM POS_SalesH ) H ON A.salesId = H.Id  LEFT JOIN POS_Item C ON C.Id=A.ItemId LEFT JOIN POS_Brand B ON  C.BrandId= B.id WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            // Same routing by dbStr as the other brand and category queries. Tables[0] holds the
            // summary row.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }
        /// <summary>
        /// Commission totals with the same formula as GetDeductListByPage, but over all salespeople
        /// at once, with no GROUP BY. Rows with a null or zero SalesmanId1 are left out in the
        /// WHERE clause instead of through HAVING.
        /// </summary>
        public DataTable GetDuductCount(string strWhere, SQLiteParameter[] parameter)
        {
            // One row of commission totals over all matching lines. SalesmanId1, SalesmanName1 and
            // SalesmanCode1 are bare columns in an aggregate, so they come from one of the rows,
            // and they are NULL when nothing matches.
            StringBuilder strSql = new StringBuilder();
            // These sums are not multiplied by 1.0. With only 'M' lines and whole values,
            // DeductAmt can come back as an integer; for example, DeductValue 2 times SalesQty 3
            // gives 6. Any 'R' line brings in the 0.01 factor and a real result.
            strSql.Append("SELECT SalesmanId1,SalesmanName1,SalesmanCode1, sum(CASE A.DeductType WHEN 'R' THEN A.SalesAmt*A.DeductValue*0.01 WHEN 'M' THEN A.DeductValue*A.SalesQty ELSE 0 END) DeductAmt,sum(A.SalesAmt) SalesAmt ");
            strSql.Append("FROM POS_SalesDetail A Left JOIN POS_SalesH B ON A.SalesId = B.Id WHERE A.IsDelete = 0 AND ifNull(SalesmanId1, 0) <> 0 ");
            // strWhere is appended after the salesperson filter, so it starts with AND and uses A
            // (line) and B (header).
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Always runs on the local database through SQLHelper, with no dbStr routing.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }
        /// <summary>
        /// 删除一条信息
        /// </summary>
        public bool Delete(string id)
        {
            // Soft delete. The row stays in POS_SalesDetail with IsDelete set to 1, so every read
            // here that filters on IsDelete=0 stops returning it, and IsUpload 0 marks the change
            // in the same way as UpdateAllReturnQty. It runs at once instead of returning a
            // command.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_SalesDetail set IsDelete=1,IsUpload=0 ");
            // Only id is matched. An already deleted row is matched again and the call still
            // returns true, and every row that shares the id is marked.
            strSql.Append(" where id=@id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50)			};
            parameters[0].Value = id;
            // The result of ExecuteNonQuery is taken as the number of affected rows. More than
            // zero gives true; zero, meaning no row has this id, gives false.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts undeleted lines in POS_SalesDetail alone. There is no join, so strWhere can
            // refer only to this table's columns, without an alias.
            var strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_SalesDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // count(1) always yields one row in SQL, so a null here can only come from the helper,
            // and the method then reports 0.
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (countValue == null)
            {
                return 0;
            }
            else
            {
                // SQLite returns the count as a 64-bit integer. Convert.ToInt32 narrows it and
                // throws OverflowException above int.MaxValue.
                return Convert.ToInt32(countValue);
            }
        }
        /// <summary>
        /// 获取统计记录总数、总销售量、总排面数
        /// </summary>
        public DataTable GetRecordCount_Statist(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Returns one summary row for the statistics page: the number of matching lines, total
            // quantity, total amount rounded to one decimal and total MarkdownAmt.
            var strSql = new StringBuilder();
            // The INNER JOINs drop lines whose item (B) or header (C) row is missing, so
            // recordCount can be lower than GetRecordCount for the same filter.
            // round(SUM(salesAmt),1) turns 12.34 into 12.3. With no matching lines, recordCount is
            // 0 and every sum is NULL.
            strSql.Append("select count(1) recordCount, SUM(A.salesQty) salesQty,round(SUM(A.salesAmt),1) salesAmt,SUM(A.MarkdownAmt) MarkdownAmt FROM  POS_SalesDetail A INNER JOIN POS_Item B ON A.ItemId = B.Id INNER JOIN POS_SalesH C ON A.SalesId = C.Id WHERE A.IsDelete=0 ");
            // strWhere starts with AND and uses A (line), B (item) and C (header).
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            DataTable dt = null;
            // Same routing by dbStr as the other reports. dt is set in either branch, so the
            // method never returns the initial null unless the helper does.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                dt = LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            else
            {
                dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            return dt;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <returns></returns>
        public DataTable GetItemSalesCount_Statist(string strWhere, SQLiteParameter[] parameter, string startTime, string endTime, string dbStr)
        {
            // The outer query starts from POS_Item (a), so items appear even with no sales in the
            // range, with NULL t columns. Subquery t totals detail lines by ItemId under headers
            // whose SalesTime lies between the two bounds, both inclusive and compared as text.
            // With no outer GROUP BY, count(1) folds everything into one row: recordCount is the
            // number of joined rows, and an item with several pos_stock rows counts once for each
            // of them.
            var strSql = new StringBuilder();
            // lrlAmt is the margin percentage: (salesAmt - salesCostAmt) / salesAmt * 100. For
            // example, sales of 100 and cost of 80 give 20. SQLite returns NULL when salesAmt is
            // 0.
            strSql.Append("select count(1) recordCount,t.SalesTime,a.ItemName,a.ItemCode,a.Specification,b.CateName,e.BrandName,d.VendorName,c.qty,t.salesQty*1.0 as salesQty,t.salesAmt*1.0 as salesAmt,(t.salesAmt*1.0 - t.salesCostAmt*1.0) as lrAmt, (((t.salesAmt - t.salesCostAmt) * 1.0 / t.salesAmt) * 100) as lrlAmt from POS_Item a left join POS_Category b on a.CategoryId = b.Id left JOIN  pos_stock c on a.Id = c.ItemId left join(select b.ItemId,a.SalesTime, sum(b.SalesQty)*1.0 as salesQty, sum(b.CostAmt)*1.0 as salesCostAmt, sum(b.salesAmt)*1.0 as salesAmt from pos_salesh a left join pos_salesdetail b on a.Id = b.salesId where a.SalesTime >=@salesStartTime AND a.SalesTime <= @salesEndTime GROUP BY b.ItemId ) t on a.Id = t.ItemId left join POS_Vendor  d on a.VendorId = d.Id left join POS_Brand e on a.BrandId = e.Id where 1=1 ");
            // strWhere follows "where 1=1 ", so it starts with AND and may use the aliases a, b,
            // c, d, e and t.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The caller's parameters are copied into a new list before the two time parameters
            // are added, so the caller's array is never changed.
            List<SQLiteParameter> lstParam = new List<SQLiteParameter>();
            if (parameter != null)
            {
                lstParam.AddRange(parameter);
            }
            // The two bounds bind by name to the placeholders inside subquery t. A null startTime
            // or endTime is bound as string.Empty rather than as a null value.
            SQLiteParameter startParam = new SQLiteParameter("@salesStartTime", DbType.String);
            startParam.Value = startTime ?? string.Empty;
            lstParam.Add(startParam);
            SQLiteParameter endParam = new SQLiteParameter("@salesEndTime", DbType.String);
            endParam.Value = endTime ?? string.Empty;
            lstParam.Add(endParam);
            SQLiteParameter[] queryParam = lstParam.ToArray();
            // Same routing by dbStr as the other reports. The merged array, not the caller's, goes
            // to the helper.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), queryParam).Tables[0];
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), queryParam).Tables[0];
            }
            
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <returns></returns>
        public DataTable GetSuperSalesCount_Statist(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Counts the lines that GetSuperSalesListByPage lists, with the same item, category,
            // vendor and brand joins and the same filter, and without paging. The header alias s
            // exists only in the list query, so a strWhere that uses s works there but not here.
            var strSql = new StringBuilder();
            // Counts lines for items whose MeasureFlag is 'J' and whose Define5 is not empty. The
            // filter uses a.IsDelete on the item, not on the sales line.
            strSql.Append(@"SELECT count(1) recordCount FROM pos_salesdetail t LEFT JOIN pos_item a on a.Id = t.ItemId LEFT JOIN POS_Category b ON a.CategoryId = b.Id LEFT JOIN POS_Vendor d ON a.VendorId = d.Id LEFT JOIN POS_Brand e ON a.BrandId = e.Id WHERE a.IsDelete = 0 AND a.MeasureFlag = 'J' AND(t.Define5 <> '' OR t.Define5 <> NULL) ");
            // strWhere starts with AND and may use t (line), a (item), b, d and e.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            DataTable dt = null;
            // Same routing by dbStr. Tables[0] holds the single recordCount row.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                dt = LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            else
            {
                dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            return dt;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <returns></returns>
        public int GetCateCountRecord(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Returns the number of distinct C.CategoryId values among undeleted lines that match
            // strWhere, for paging. Lines whose item is missing or has no category share a NULL
            // CategoryId and count as one extra group. For example, lines in two categories plus
            // one line without a category give 3.
            var strSql = new StringBuilder();
            // strWhere starts with AND and may use A (line), C (item) and B (category).
            strSql.Append("select C.CategoryId FROM  POS_SalesDetail A LEFT JOIN POS_Item C ON C.Id = A.ItemId LEFT JOIN POS_Category B ON C.CategoryId = B.id WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.Append(" GROUP BY C.CategoryId ");
            // The grouped query becomes subquery K, and counting its rows gives the number of
            // groups. Concatenating strSql into a string calls its ToString.
            string strSqlCount = "select count(1) FROM (" + strSql + " ) K ";
            object countValue;
            // Same routing by dbStr, with ExecuteScalar reading the single count.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                countValue = LSHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSqlCount, parameter);
            }
            else {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSqlCount, parameter);
            }
            // A null result gives 0. Any other value passes through Convert.ToInt32, which throws
            // above int.MaxValue.
            if (countValue == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(countValue);
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <returns></returns>
        public int GetBrandCountRecord(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Brand version of GetCateCountRecord: counts distinct C.BrandId values, and lines
            // whose item has no brand count as one group.
            var strSql = new StringBuilder();
            strSql.Append("select  C.BrandId FROM  POS_SalesDetail A LEFT JOIN POS_Item C ON C.Id=A.ItemId LEFT JOIN POS_Brand B ON  C.BrandId= B.id WHERE A.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.Append(" GROUP BY C.BrandId ");
            // Wrapped and counted as subquery K in the same way as the category count.
            string strSqlCount = "select count(1) FROM (" + strSql.ToString() + " )K";
            object countValue;
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                countValue = LSHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSqlCount, parameter);
            }
            else {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSqlCount, parameter);
            }
            if (countValue == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(countValue);
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <param name="pageSize">条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string dbStr)
        {
            // Returns one page of single sale lines with the header's CustCode, CustName,
            // CustPhone and time. The INNER JOINs drop lines whose item (B) or header (C) row is
            // missing. A DeductType other than N, R or M comes back NULL, because that CASE has no
            // ELSE. IsFree '1' gets a label and any other value gets an empty one.
            StringBuilder strSql = new StringBuilder();
            // VIPDiscAmt is taken as already being the line total when SingleTTLDiscAmt is
            // nonzero. Otherwise it is multiplied by SalesQty; for example, 0.5 * 4 gives 2.
            // DeductType codes are turned into display labels here.
            strSql.Append(@"SELECT C.CustCode,C.CustName,C.CustPhone,CASE WHEN a.SingleTTLDiscAmt <> 0 THEN a.VIPDiscAmt * 1.0 ELSE a.VIPDiscAmt * a.SalesQty*1.0 END TTLVIPDiscAmt, A.id,A.SalesNo,date(A.SalesDate) SalesDate,time(C.SalesTime) SalesTime,A.ItemCode,A.ItemName,A.RetailPrice,A.SalesPrice,A.SalesQty,A.SalesAmt,CASE WHEN a.SingleTTLDiscAmt <> 0 THEN a.VIPDiscAmt * 1.00 ELSE a.VIPDiscAmt * a.SalesQty*1.0 END VIPDiscAmt,A.VIPPrice,A.FullMarkdownAmt,A.DiscountAmt,
                                        A.TTLDiscAmt,A.SingleDiscAmt,A.DiscuntType, A.DeductValue,A.RoundAmt,B.SelfNum,CASE A.DeductType WHEN 'N' THEN '不提成' WHEN 'R' THEN '按比例' WHEN 'M' THEN '按金额' END DeductType,
                                        A.Specificateion,A.UnitName,SalespersonName,CASE A.IsStock WHEN 1 THEN '是' ELSE '否' END IsStock,A.CostPrice,A.Define4,A.Define3,A.Define5,(CASE A.IsFree when '1' then '赠送' else '' end) as IsFreeName,ifnull(A.SingleTTLDiscAmt, 0 ) * 1.0 SingleTTLDiscAmt,ifnull(A.FullOrderTTLDiscAmt, 0) * 1.0 FullOrderTTLDiscAmt  FROM POS_SalesDetail A INNER JOIN POS_Item B ON A.ItemId = B.Id INNER JOIN POS_SalesH C ON A.salesId = C.Id WHERE A.IsDelete=0 ");
            // strWhere starts with AND and may use A (line), B (item) and C (header).
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // SalesDate and SalesTime here name the output columns date(A.SalesDate) and
            // time(C.SalesTime), so the page lists the newest day first and the latest time within
            // that day. Lines whose date text SQLite cannot parse get a NULL date and sort last.
            strSql.AppendFormat(" order by SalesDate desc,SalesTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            DataSet ds = null;
            // Same routing by dbStr. ds is set in either branch and returned whole.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                ds = LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else {
                ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            return ds;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <param name="pageSize">条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public DataSet GetItemSalesListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string startTime, string endTime, string cateId, string dbStr)
        {
            // salesCostAmt here is sum(CostPrice * SalesQty), not the CostAmt column that
            // GetItemSalesCount_Statist sums. The grand total t1 filters detail lines by their own
            // CreatedTime, while t filters by the header's SalesTime, and both use the same two
            // bound values.
            StringBuilder strSql = new StringBuilder();
            // sszb is the item's share of all sales in percent: an item amount of 30 against a t1
            // total of 200 gives 15. t1 has no join condition, so its single row is attached to
            // every item. cateId is inserted as text just before CreatedTime inside t1, so it must
            // be empty or a condition that ends with AND. When the t1 total is 0 or NULL, the
            // share comes back NULL.
            strSql.Append(@"select a.ItemName,a.ItemCode,a.SelfNum,a.Specification,b.CateName,e.BrandName,t.SalesTime,d.VendorName,c.qty,(t.salesQty*1.00) salesQty,t.salesCostAmt,t.salesAmt,((t.salesAmt*1.0)/t1.salesAmt1)*100 as sszb,(t.salesAmt - t.salesCostAmt) as lrAmt, (((t.salesAmt - t.salesCostAmt) * 1.0 / t.salesAmt) * 100) as lrlAmt
                    from POS_Item a left join POS_Category b on a.CategoryId = b.Id left JOIN  pos_stock c on a.Id = c.ItemId 
                            left join(  select b.ItemId,a.SalesTime, sum(b.SalesQty)*1.0 as salesQty, 
                                        sum(b.CostPrice*b.SalesQty)*1.0 as salesCostAmt, sum(b.salesAmt)*1.0 as salesAmt 
                                        from pos_salesh a left join pos_salesdetail b on a.Id = b.salesId where  a.SalesTime>= @salesStartTime and a.SalesTime  <= @salesEndTime GROUP BY b.ItemId) t on a.Id = t.ItemId  left join (select sum(salesAmt) as salesAmt1 from pos_salesdetail where " + cateId + "  CreatedTime>= @salesStartTime and CreatedTime<= @salesEndTime) t1 left join POS_Vendor  d on a.VendorId = d.Id left join POS_Brand e on a.BrandId = e.Id where 1=1  ");
            // strWhere follows "where 1=1", so it starts with AND and may use a, b, c, d, e, t and
            // t1.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Items with no sales in the range have a null t.salesQty. Those rows sort last in
            // descending order in SQLite.
            strSql.AppendFormat(" order by t.salesQty desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            // Same parameter handling as GetItemSalesCount_Statist: the caller's array is copied
            // and the two time bounds are appended, and here they also feed the CreatedTime test
            // in t1.
            List<SQLiteParameter> lstParam = new List<SQLiteParameter>();
            if (parameter != null)
            {
                lstParam.AddRange(parameter);
            }
            SQLiteParameter startParam = new SQLiteParameter("@salesStartTime", DbType.String);
            // A null bound is bound as string.Empty, as in the count query.
            startParam.Value = startTime ?? string.Empty;
            lstParam.Add(startParam);
            SQLiteParameter endParam = new SQLiteParameter("@salesEndTime", DbType.String);
            endParam.Value = endTime ?? string.Empty;
            lstParam.Add(endParam);
            SQLiteParameter[] queryParam = lstParam.ToArray();
            // Same routing by dbStr, run with the merged array.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), queryParam);
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), queryParam);
            }
            
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <param name="pageSize">条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public DataSet GetSuperSalesListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string startTime, string endTime, string cateId, string dbStr)
        {
            // Lists single lines rather than totals. Each line whose item has MeasureFlag 'J' and
            // whose Define5 is neither NULL nor empty becomes one row, with Define5 returned as
            // SuperCode and the line's CreatedTime as SalesTime.
            StringBuilder strSql = new StringBuilder();
            // The header join (s) supplies only SalesNo, so a line without a header row comes back
            // with SalesNo NULL. SalesQty is multiplied by 1.00 so that it comes back as a real
            // number.
            strSql.Append(@"SELECT s.SalesNo,t.Define5 AS SuperCode,t.ItemName,t.ItemCode,a.SelfNum,a.Specification,b.CateName,e.BrandName,t.CreatedTime as SalesTime,d.VendorName,( t.salesQty * 1.00 ) SalesQty,t.SalesPrice,t.SalesAmt 
                            FROM pos_salesdetail t
                            LEFT JOIN POS_SalesH s on s.Id=t.SalesId
                            LEFT JOIN pos_item a on a.Id=t.ItemId
	                        LEFT JOIN POS_Category b ON a.CategoryId = b.Id
	                        LEFT JOIN POS_Vendor d ON a.VendorId = d.Id
	                        LEFT JOIN POS_Brand e ON a.BrandId = e.Id 
                            WHERE a.IsDelete = 0 AND a.MeasureFlag = 'J' AND ( t.Define5 <> '' OR t.Define5 <> NULL )  ");
            // strWhere starts with AND and may use t (line), s (header), a (item), b, d and e.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // t.salesQty names the SalesQty column, because SQLite column names ignore case, so
            // lines are ordered by their own quantity, largest first, and paged with the usual
            // offset.
            strSql.AppendFormat(" order by t.salesQty desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            DataSet ds = null;
            // Same routing by dbStr. ds is set in either branch.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                ds = LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
            {
                ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            return ds;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <returns></returns>
        public DataTable GetSalesDetailTTLCount(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {

            // Returns one totals row for the line list of GetListByPage. The joins here are LEFT
            // JOINs, so lines whose item or header row is missing are counted here but not listed
            // there.
            StringBuilder strSql = new StringBuilder();
            // Only a positive SingleTTLDiscAmt takes VIPDiscAmt as it is; zero, negative and NULL
            // fall to the ELSE branch and multiply it by SalesQty. For example, VIPDiscAmt 0.5 on
            // a line with SingleTTLDiscAmt 0 and SalesQty 4 adds 2. VIPDiscAmt and TTLVIPDiscAmt
            // use the same expression and so come back equal.
            strSql.Append(@"SELECT sum(A.SalesQty)*1.0 SalesQty,round(sum(A.SalesAmt),1) SalesAmt,sum(CASE WHEN a.SingleTTLDiscAmt > 0 THEN a.VIPDiscAmt * 1.0 ELSE (a.VIPDiscAmt * a.SalesQty)*1.0 END) VIPDiscAmt,sum(CASE WHEN a.SingleTTLDiscAmt > 0 THEN a.VIPDiscAmt * 1.0 ELSE (a.VIPDiscAmt * a.SalesQty) * 1.0 END) TTLVIPDiscAmt,sum(A.FullMarkdownAmt)*1.0 FullMarkdownAmt,");
            strSql.Append(@"sum(A.DiscountAmt)*1.0 DiscountAmt,sum(A.TTLDiscAmt)*1.0 TTLDiscAmt,sum(A.SingleDiscAmt)*1.0 SingleDiscAmt,sum(A.RoundAmt)*1.0 RoundAmt ");
            // B is the item and C is the header, as in GetListByPage, so a strWhere built for that
            // list can be appended here as well.
            strSql.Append(" FROM POS_SalesDetail A LEFT JOIN POS_Item B ON A.ItemId = B.Id LEFT JOIN POS_SalesH C ON A.SalesId = C.Id WHERE A.IsDelete = 0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Same routing by dbStr. Tables[0] holds the single totals row, with NULL sums when
            // nothing matches.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            
        }
        public DataTable GetItemSalesDetailTTLCount(string strWhere,SQLiteParameter[] parameter, string dbStr)
        {
            StringBuilder strSql = new StringBuilder();
            // Subquery t groups by ItemId and SalesTime, so an item sold under several distinct
            // header times gives one t row per time, each joined to the item. The sums have no *
            // 1.0 and come back as integers when every stored value is a whole number. lrAmt adds
            // each row's amount minus its cost.
            strSql.Append(@"select sum(c.qty) qty,sum(t.salesQty) salesQty,sum(t.salesCostAmt) salesCostAmt,sum(t.salesAmt) salesAmt,sum(t.salesAmt - t.salesCostAmt) lrAmt 
                                        from POS_Item a left join POS_Category b on a.CategoryId = b.Id left JOIN  pos_stock c on a.Id = c.ItemId
                                        left join(  select b.ItemId,a.SalesTime, sum(b.SalesQty) as salesQty, sum(b.SalesQty*b.CostPrice) as salesCostAmt, sum(b.salesAmt) as salesAmt 
                                                        from pos_salesh a left join pos_salesdetail b on a.Id = b.salesId  where  a.SalesTime >=@startTime
	                                                                AND a.SalesTime <= @endTime GROUP BY b.ItemId,a.SalesTime 
                                         ) t on a.Id = t.ItemId left join POS_Vendor  d on a.VendorId = d.Id left join POS_Brand e on a.BrandId = e.Id where 1=1  ");
            // strWhere follows "where 1=1", so it starts with AND and may use a, b, c, d, e and t.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
        }
        /// <summary>
        /// Totals quantity and amount over the same lines that GetSuperSalesListByPage lists, with
        /// the same filter and all of its joins except the header. One row comes back, with NULL
        /// sums when nothing matches.
        /// </summary>
        public DataTable GetSuperSalesDetailTTLCount(string strWhere,SQLiteParameter[] parameter, string dbStr)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT sum(t.SalesQty) SalesQty,sum(t.SalesAmt) SalesAmt
                            FROM pos_salesdetail t
                            LEFT JOIN pos_item a on a.Id=t.ItemId
	                        LEFT JOIN POS_Category b ON a.CategoryId = b.Id
	                        LEFT JOIN POS_Vendor d ON a.VendorId = d.Id
	                        LEFT JOIN POS_Brand e ON a.BrandId = e.Id 
                            WHERE a.IsDelete = 0 AND a.MeasureFlag = 'J' AND ( t.Define5 <> '' OR t.Define5 <> NULL )  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Same routing by dbStr as the other reports.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }

        }
        /// <summary>
        /// Maps a detail query result to line-item objects. A column read without a
        /// Columns.Contains guard must be present in the table, or the DataRow indexer throws.
        /// Columns guarded by Contains are optional and keep the model's default when missing or
        /// DBNull. qtynumber[0], when given, is the number of decimals kept for quantities; with no
        /// argument, SalesQty keeps 3.
        /// </summary>
        public List<SalesDetailMaster> DataTableToList(DataTable dt, params int[] qtynumber)
        {
            // The list is created before the check, so the caller always gets a list object,
            // possibly empty.
            List<SalesDetailMaster> lstSM = new List<SalesDetailMaster>();
            // A null or empty table returns an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Rows are mapped in table order, so the list keeps the query's ORDER BY.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    SalesDetailMaster ip = new SalesDetailMaster();
                    // Each unguarded read such as this one requires the column to exist; a query
                    // that lacks it makes the whole call throw, not just skip the field.
                    if (dr["id"] != DBNull.Value)
                    {
                        ip.id = dr["id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        ip.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["RetailPrice"] != DBNull.Value)
                    {
                        // RetailPrice and most other decimal fields go through ToString and the
                        // GetDecimal overload without a digit count.
                        ip.RetailPrice = DataParse.GetDecimal(dr["RetailPrice"].ToString());
                    }
                    if (dr["SalesPrice"] != DBNull.Value)
                    {
                        // SalesPrice passes the raw cell object to GetDecimalByDigit with a digit
                        // count of 3, unlike most decimal fields here, which pass its text.
                        ip.SalesPrice =DataParse.GetDecimalByDigit(dr["SalesPrice"], 3);
                    }
                    if (dr["SalesQty"] != DBNull.Value)
                    {
                        // qtynumber is null only when a caller passes null explicitly; with no
                        // argument it is an empty array. Both cases use 3 digits.
                        if (qtynumber == null || qtynumber.Length == 0)
                        {
                            ip.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString(), 3);
                        }
                        else {
                            // Only the first element of qtynumber is used for SalesQty; any
                            // further elements are ignored.
                            ip.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString(), qtynumber[0]);
                        }
                        
                    }
                    if (dr["SalesAmt"] != DBNull.Value)
                    {
                        ip.SalesAmt = DataParse.GetDecimal(dr["SalesAmt"].ToString());
                    }
                    if (dr["VIPDiscAmt"] != DBNull.Value)
                    {
                        ip.VIPDiscAmt = DataParse.GetDecimal(dr["VIPDiscAmt"].ToString());
                    }
                    if (dr["VIPPrice"] != DBNull.Value)
                    {
                        ip.VIPPrice = DataParse.GetDecimal(dr["VIPPrice"].ToString());
                    }
                    if (dr["FullMarkdownAmt"] != DBNull.Value)
                    {
                        ip.FullMarkdownAmt = DataParse.GetDecimal(dr["FullMarkdownAmt"].ToString());
                    }
                    if (dr["DiscountAmt"] != DBNull.Value)
                    {
                        ip.DiscountAmt = DataParse.GetDecimal(dr["DiscountAmt"].ToString());
                    }
                    if (dr["TTLDiscAmt"] != DBNull.Value)
                    {
                        ip.TTLDiscAmt = DataParse.GetDecimal(dr["TTLDiscAmt"].ToString());
                    }
                    if (dr["SingleDiscPrice"] != DBNull.Value)
                    {
                        ip.SingleDiscPrice = DataParse.GetDecimal(dr["SingleDiscPrice"].ToString());
                    }
                    if (dr["SingleDiscAmt"] != DBNull.Value)
                    {
                        ip.SingleDiscAmt = DataParse.GetDecimal(dr["SingleDiscAmt"].ToString());
                    }
                    if (dr["SingleDiscAmt"] != DBNull.Value)
                    {
                        ip.SingleDiscById = (dr["SingleDiscById"].ToString());
                    }
                    if (dr["SingleDiscByCode"] != DBNull.Value)
                    {
                        ip.SingleDiscByCode = (dr["SingleDiscByCode"].ToString());
                    }
                    if (dr["SingleDiscByName"] != DBNull.Value)
                    {
                        ip.SingleDiscByName = (dr["SingleDiscByName"].ToString());
                    }
                    if (dr["DiscuntType"] != DBNull.Value)
                    {
                        ip.DiscuntType = dr["DiscuntType"].ToString();
                    }
                    if (dr["DeductType"] != DBNull.Value)
                    {
                        ip.DeductType = dr["DeductType"].ToString();
                    }
                    if (dr["DeductValue"] != DBNull.Value)
                    {
                        ip.DeductValue = DataParse.GetDecimal(dr["DeductValue"].ToString());
                    }
                    if (dr["SalespersonId"] != DBNull.Value)
                    {
                        ip.SalespersonId = dr["SalespersonId"].ToString();
                    }
                    if (dr["SalespersonCode"] != DBNull.Value)
                    {
                        ip.SalespersonCode = dr["SalespersonCode"].ToString();
                    }
                    if (dr["SalespersonName"] != DBNull.Value)
                    {
                        ip.SalespersonName = dr["SalespersonName"].ToString();
                    }
                    if (dr["MinPrice"] != DBNull.Value)
                    {
                        ip.MinPrice = DataParse.GetDecimal(dr["MinPrice"].ToString());
                    }
                    if (dr["SalesId"] != DBNull.Value)
                    {
                        ip.SalesId = dr["SalesId"].ToString();
                    }
                    if (dr["Specificateion"] != DBNull.Value)
                    {
                        ip.Specificateion = dr["Specificateion"].ToString();
                    }
                    if (dr["UnitName"] != DBNull.Value)
                    {
                        ip.UnitName = dr["UnitName"].ToString();
                    }
                    if (dr["IsStock"] != DBNull.Value)
                    {
                        // The integer flags go through DataParse.GetInt on their text form.
                        ip.IsStock = DataParse.GetInt(dr["IsStock"].ToString());
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        ip.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        ip.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        ip.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        ip.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    if (dr["SalesNo"] != DBNull.Value)
                    {
                        ip.SalesNo = dr["SalesNo"].ToString();
                    }
                    if (dr["LineNo"] != DBNull.Value)
                    {
                        ip.LineNo = DataParse.GetInt(dr["LineNo"].ToString());
                    }
                    if (dr["SalesDate"] != DBNull.Value)
                    {
                        ip.SalesDate = dr["SalesDate"].ToString();
                    }
                    if (dr["ItemId"] != DBNull.Value)
                    {
                        ip.ItemId = dr["ItemId"].ToString();
                    }
                    if (dr["ItemCode"] != DBNull.Value)
                    {
                        ip.ItemCode = dr["ItemCode"].ToString();
                    }
                    if (dr["ItemName"] != DBNull.Value)
                    {
                        ip.ItemName = dr["ItemName"].ToString();
                    }
                    if (dr["ReturnSalesItemId"] != DBNull.Value)
                    {
                        ip.ReturnSalesItemId = dr["ReturnSalesItemId"].ToString();
                    }
                    if (dr["ReturnSalesId"] != DBNull.Value)
                    {
                        ip.ReturnSalesId = dr["ReturnSalesId"].ToString();
                    }
                    if (dr["ReturnSalesNo"] != DBNull.Value)
                    {
                        ip.ReturnSalesNo = dr["ReturnSalesNo"].ToString();
                    }
                    if (dr["ItemType"] != DBNull.Value)
                    {
                        ip.ItemType = dr["ItemType"].ToString();
                    }
                    // AlreadyTTLReturnQty is optional; when present, it uses qtynumber[0] as the
                    // digit count, or the default GetDecimal overload when no count is given.
                    if (dt.Columns.Contains("AlreadyTTLReturnQty") && dr["AlreadyTTLReturnQty"] != DBNull.Value)
                    {
                        if (qtynumber == null || qtynumber.Length == 0)
                        {
                            ip.AlreadyTTLReturnQty = DataParse.GetDecimal(dr["AlreadyTTLReturnQty"].ToString());
                        }
                        else {
                            ip.AlreadyTTLReturnQty = DataParse.GetDecimal(dr["AlreadyTTLReturnQty"].ToString(), qtynumber[0]);
                        }
                        
                    }
                    // CostPrice keeps as many decimals as its text form has. For example,
                    // "12.3450" splits into "12" and "3450", so 4 decimals are kept. A value
                    // without a point falls back to the default GetDecimal overload.
                    if (dr["CostPrice"] != DBNull.Value)
                    {
                        int decnumber = 0;
                        string CostPrice = dr["CostPrice"].ToString();
                        // Culture matters here: ToString on a numeric cell uses the current
                        // culture, so under a culture with a comma decimal separator the text has
                        // no '.' and the default overload is used.
                        if (!string.IsNullOrEmpty(CostPrice))
                        {
                            if (CostPrice.Contains("."))
                            {
                                string[] decimals = CostPrice.Split('.');
                                // Contains(".") guarantees that Split returns at least two parts,
                                // so decimals[1] exists. A text ending in a point, such as "12.",
                                // gives an empty second part of length 0 and falls back to the
                                // default overload.
                                if (decimals != null && decimals[1] != null)
                                {
                                    decnumber = (decimals[1]).Length;
                                }

                            }
                            if (decnumber != 0)
                            {
                                ip.CostPrice = DataParse.GetDecimal(dr["CostPrice"].ToString(), decnumber);
                            }
                            else {
                                ip.CostPrice = DataParse.GetDecimal(dr["CostPrice"].ToString());
                            }
                        }
                        else
                        {
                            ip.CostPrice = DataParse.GetDecimal(dr["CostPrice"].ToString());
                        }
                        
                    }
                    if (dr["MeasureFlag"] != DBNull.Value)
                    {
                        ip.MeasureFlag = dr["MeasureFlag"].ToString();
                    }
                    if (dr["IsLabelPrint"] != DBNull.Value)
                    {
                        ip.IsLabelPrint = dr["IsLabelPrint"].ToString();
                    }
                    // From here on, most columns are guarded by Columns.Contains, so a narrower
                    // query can still be mapped and simply leaves those properties at their
                    // defaults.
                    if (dt.Columns.Contains("StoreName") && dr["StoreName"] != DBNull.Value)
                    {
                        ip.StoreName = dr["StoreName"].ToString();
                    }
                    if (dt.Columns.Contains("PYCode") && dr["PYCode"] != DBNull.Value)
                    {
                        ip.PYCode = dr["PYCode"].ToString();
                    }
                    if (dt.Columns.Contains("CategoryId") && dr["CategoryId"] != DBNull.Value)
                    {
                        ip.CategoryId = dr["CategoryId"].ToString();
                    }
                    if (dt.Columns.Contains("CategoryName") && dr["CategoryName"] != DBNull.Value)
                    {
                        ip.CategoryName = dr["CategoryName"].ToString();
                    }
                    // cateCode fills both cateCode and CategoryCode, so both properties always
                    // match after mapping.
                    if (dt.Columns.Contains("cateCode") && dr["cateCode"] != DBNull.Value)
                    {
                        ip.cateCode = dr["cateCode"].ToString();
                        ip.CategoryCode = dr["cateCode"].ToString();
                    }
                    if (dt.Columns.Contains("BrandName") && dr["BrandName"] != DBNull.Value)
                    {
                        ip.BrandName = dr["BrandName"].ToString();
                    }
                    if (dt.Columns.Contains("BrandId") && dr["BrandId"] != DBNull.Value)
                    {
                        ip.BrandId = dr["BrandId"].ToString();
                    }
                    if (dt.Columns.Contains("VendorName") && dr["VendorName"] != DBNull.Value)
                    {
                        ip.VendorName = dr["VendorName"].ToString();
                    }
                    if (dt.Columns.Contains("VendorId") && dr["VendorId"] != DBNull.Value)
                    {
                        ip.VendorId = dr["VendorId"].ToString();
                    }
                    if (dt.Columns.Contains("IsFree") && dr["IsFree"] != DBNull.Value)
                    {
                        ip.IsFree = dr["IsFree"].ToString();
                    }
                    if (dt.Columns.Contains("Define5") && dr["Define5"] != DBNull.Value)
                    {
                        ip.Define5 = dr["Define5"].ToString();
                    }
                    if (dt.Columns.Contains("Define1") && dr["Define1"] != DBNull.Value)
                    {
                        ip.Define1 = dr["Define1"].ToString();
                    }
                    if (dt.Columns.Contains("Define2") && dr["Define2"] != DBNull.Value)
                    {
                        ip.Define2 = dr["Define2"].ToString();
                    }
                    if (dt.Columns.Contains("Define3") && dr["Define3"] != DBNull.Value)
                    {
                        ip.Define3 = dr["Define3"].ToString();
                    }
                    if (dt.Columns.Contains("Define4") && dr["Define4"] != DBNull.Value)
                    {
                        ip.Define4 = dr["Define4"].ToString();
                    }
                    if (dt.Columns.Contains("ShopPrice") && dr["ShopPrice"] != DBNull.Value)
                    {
                        ip.ShopPrice = DataParse.GetDecimal(dr["ShopPrice"].ToString());
                    }
                    if (dt.Columns.Contains("ShopAmt") && dr["ShopAmt"] != DBNull.Value)
                    {
                        ip.ShopAmt = DataParse.GetDecimal(dr["ShopAmt"].ToString());
                    }
                    if (dt.Columns.Contains("SelfNum") && dr["SelfNum"] != DBNull.Value)
                    {
                        ip.SelfNum = dr["SelfNum"].ToString();
                    }
                    if (dt.Columns.Contains("SingleTTLDiscAmt") && dr["SingleTTLDiscAmt"] != DBNull.Value)
                    {
                        ip.SingleTTLDiscAmt = DataParse.GetDecimal(dr["SingleTTLDiscAmt"].ToString());
                    }
                    if (dt.Columns.Contains("FullOrderTTLDiscAmt") && dr["FullOrderTTLDiscAmt"] != DBNull.Value)
                    {
                        ip.FullOrderTTLDiscAmt = DataParse.GetDecimal(dr["FullOrderTTLDiscAmt"].ToString());
                    }
                    // allReturnQty passes the whole qtynumber array to the GetDecimal overload,
                    // unlike SalesQty, which passes only qtynumber[0].
                    if (dt.Columns.Contains("allReturnQty") && dr["allReturnQty"] != DBNull.Value)
                    {
                        ip.allReturnQty = DataParse.GetDecimal(dr["allReturnQty"], qtynumber);
                    }
                    if (dt.Columns.Contains("shoppeId") && dr["shoppeId"] != DBNull.Value)
                    {
                        ip.shoppeId = dr["shoppeId"].ToString();
                    }
                    if (dt.Columns.Contains("shoppeNo") && dr["shoppeNo"] != DBNull.Value)
                    {
                        ip.shoppeNo = dr["shoppeNo"].ToString();
                    }
                    if (dt.Columns.Contains("shoppeName") && dr["shoppeName"] != DBNull.Value)
                    {
                        ip.shoppeName = dr["shoppeName"].ToString();
                    }
                    if (dt.Columns.Contains("lyRate") && dr["lyRate"] != DBNull.Value)
                    {
                        ip.lyRate = DataParse.GetDecimal(dr["lyRate"].ToString());
                    }
                    if (dt.Columns.Contains("PrintRemark1") && dr["PrintRemark1"] != DBNull.Value)
                    {
                        ip.PrintRemark1 = dr["PrintRemark1"].ToString();
                    }
                    if (dt.Columns.Contains("RoundAmt") && dr["RoundAmt"] != DBNull.Value)
                    {
                        ip.RoundAmt = DataParse.GetDecimal(dr["RoundAmt"].ToString());
                    }
                    //打印厨打标签设置
                    if (dt.Columns.Contains("printKitSeting") && dr["printKitSeting"] != DBNull.Value)
                    {
                        // The lowercase column printKitSeting fills the PrintKitSeting property,
                        // and printLabSeting fills PrintLabSeting.
                        ip.PrintKitSeting = dr["printKitSeting"].ToString();
                    }
                    if (dt.Columns.Contains("printLabSeting") && dr["printLabSeting"] != DBNull.Value)
                    {
                        ip.PrintLabSeting = dr["printLabSeting"].ToString();
                    }
                    if (dt.Columns.Contains("spuCode") && dr["spuCode"] != DBNull.Value)
                    {
                        ip.spuCode = dr["spuCode"].ToString();
                    }
                    if (dt.Columns.Contains("relatedType") && dr["relatedType"] != DBNull.Value)
                    {
                        ip.relatedType = dr["relatedType"].ToString();
                    }
                    if (dt.Columns.Contains("parentSpuId") && dr["parentSpuId"] != DBNull.Value)
                    {
                        ip.parentSpuId = dr["parentSpuId"].ToString();
                    }
                    if (dt.Columns.Contains("parentSpuName") && dr["parentSpuName"] != DBNull.Value)
                    {
                        ip.parentSpuName = dr["parentSpuName"].ToString();
                    }
                    // The groupId and groupName columns fill comboGroupId and comboGroupName. The
                    // insert methods write them back under the same column names, so these two
                    // pairs have to be renamed together.
                    if (dt.Columns.Contains("groupId") && dr["groupId"] != DBNull.Value)
                    {
                        ip.comboGroupId = dr["groupId"].ToString();
                    }
                    if (dt.Columns.Contains("groupName") && dr["groupName"] != DBNull.Value)
                    {
                        ip.comboGroupName = dr["groupName"].ToString();
                    }
                    if (dt.Columns.Contains("itemStatus") && dr["itemStatus"] != DBNull.Value)
                    {
                        // itemStatus is copied as text, although the insert builders bind it as
                        // Int32.
                        ip.itemStatus = dr["itemStatus"].ToString();
                    }
                    if (dt.Columns.Contains("returnReason") && dr["returnReason"] != DBNull.Value)
                    {
                        ip.returnReason = dr["returnReason"].ToString();
                    }
                    if (dt.Columns.Contains("mPid") && dr["mPid"] != DBNull.Value)
                    {
                        ip.mPid = dr["mPid"].ToString();
                    }
                    if (dt.Columns.Contains("barCode") && dr["barCode"] != DBNull.Value)
                    {
                        ip.barCode = dr["barCode"].ToString();
                    }
                    if (dt.Columns.Contains("batchStockNo") && dr["batchStockNo"] != DBNull.Value)
                    {
                        ip.batchStockNo = dr["batchStockNo"].ToString();
                    }
                    if (dt.Columns.Contains("externCode") && dr["externCode"] != DBNull.Value)
                    {
                        ip.externCode = dr["externCode"].ToString();
                    }
                    if (dt.Columns.Contains("minPgItemId") && dr["minPgItemId"] != DBNull.Value)
                    {
                        ip.minPgItemId = dr["minPgItemId"].ToString();
                    }
                    if (dt.Columns.Contains("minPgItemCode") && dr["minPgItemCode"] != DBNull.Value)
                    {
                        ip.minPgItemCode = dr["minPgItemCode"].ToString();
                    }
                    if (dt.Columns.Contains("minPgItemName") && dr["minPgItemName"] != DBNull.Value)
                    {
                        ip.minPgItemName = dr["minPgItemName"].ToString();
                    }
                    if (dt.Columns.Contains("minPgQty") && dr["minPgQty"] != DBNull.Value)
                    {
                        // minPgQty keeps 3 decimals, matching the default for SalesQty.
                        ip.minPgQty = DataParse.GetDecimal(dr["minPgQty"].ToString(), 3);
                    }
                    if (dt.Columns.Contains("mapCode") && dr["mapCode"] != DBNull.Value)
                    {
                        ip.mapCode = dr["mapCode"].ToString();
                    }
                    if (dt.Columns.Contains("stkmapCode") && dr["stkmapCode"] != DBNull.Value)
                    {
                        ip.stkmapCode = dr["stkmapCode"].ToString();
                    }
                    if (dt.Columns.Contains("mapCodeQty") && dr["mapCodeQty"] != DBNull.Value)
                    {
                        ip.mapCodeQty = DataParse.GetDecimal(dr["mapCodeQty"].ToString());
                    }
                    if (dt.Columns.Contains("profitAmt") && dr["profitAmt"] != DBNull.Value)
                    {
                        ip.profitAmt = DataParse.GetDecimal(dr["profitAmt"].ToString());
                    }
                    if (dt.Columns.Contains("costTaxPercent") && dr["costTaxPercent"] != DBNull.Value)
                    {
                        ip.costTaxPercent = DataParse.GetDecimal(dr["costTaxPercent"].ToString());
                    }
                    if (dt.Columns.Contains("untaxPurchasePrice") && dr["untaxPurchasePrice"] != DBNull.Value)
                    {
                        // untaxPurchasePrice keeps 5 decimals, the same count that
                        // TbToLstBySalesPart uses for this column.
                        ip.untaxPurchasePrice = DataParse.GetDecimal(dr["untaxPurchasePrice"].ToString(), 5);
                    }
                    if (dt.Columns.Contains("salesTaxPercent") && dr["salesTaxPercent"] != DBNull.Value)
                    {
                        ip.salesTaxPercent = DataParse.GetDecimal(dr["salesTaxPercent"].ToString());
                    }
                    // One object is added per row, even when every field was NULL.
                    lstSM.Add(ip);
                }
            }
            return lstSM;
        }


        /// <summary>
        /// Reads only SalesQty, SalesAmt and ItemName, which are columns that GetReturnDetailList
        /// returns; all three are read without a guard. With no qtynumber, SalesQty uses the
        /// default GetDecimal overload, not 3 as in DataTableToList.
        /// </summary>
        public List<SalesDetailMaster> DataReturnDetailTableToList(DataTable dt, params int[] qtynumber)
        {
            List<SalesDetailMaster> lstSM = new List<SalesDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    SalesDetailMaster ip = new SalesDetailMaster();
                    if (dr["SalesQty"] != DBNull.Value)
                    {
                        if (qtynumber == null || qtynumber.Length == 0)
                        {
                            ip.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString());
                        }
                        else {
                            ip.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString(), qtynumber[0]);
                        }
                        
                    }
                    if (dr["SalesAmt"] != DBNull.Value)
                    {
                        ip.SalesAmt = DataParse.GetDecimal(dr["SalesAmt"].ToString());
                    }
                    if (dr["ItemName"] != DBNull.Value)
                    {
                        ip.ItemName = dr["ItemName"].ToString();
                    }
                    lstSM.Add(ip);
                }
            }
            return lstSM;
        }

        /// <summary>
        /// Fits the output of GetSalesDetailList: SalesPrice keeps 3 decimals, and SalesQty,
        /// SalesAmt, ItemName and CategoryId are read without a guard, so each of them must be in
        /// the table.
        /// </summary>
        public List<SalesDetailMaster> DataSalesDetailTableToList(DataTable dt, params int[] qtynumber)
        {
            List<SalesDetailMaster> lstSM = new List<SalesDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    SalesDetailMaster ip = new SalesDetailMaster();
                    if (dr["SalesPrice"] != DBNull.Value)
                    {
                        ip.SalesPrice = DataParse.GetDecimal(dr["SalesPrice"].ToString(), 3);
                    }
                    if (dr["SalesQty"] != DBNull.Value)
                    {
                        if (qtynumber == null || qtynumber.Length == 0)
                        {
                            ip.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString());
                        }
                        else {
                            ip.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString(), qtynumber[0]);
                        }
                    }
                    if (dr["SalesAmt"] != DBNull.Value)
                    {
                        ip.SalesAmt = DataParse.GetDecimal(dr["SalesAmt"].ToString());
                    }
                    if (dr["ItemName"] != DBNull.Value)
                    {
                        ip.ItemName = dr["ItemName"].ToString();
                    }
                    if (dr["CategoryId"] != DBNull.Value)
                    {
                        ip.CategoryId = dr["CategoryId"].ToString();
                    }
                    lstSM.Add(ip);
                }
            }
            return lstSM;
        }
        /// <summary>
        /// Fits the output of GetSalesDetailListGroupByCate: one object per category with quantity,
        /// amount, name and id; all four columns are required.
        /// </summary>
        public List<SalesDetailMaster> CateSalesDetailTableToList(DataTable dt, params int[] qtynumber)
        {
            List<SalesDetailMaster> lstSM = new List<SalesDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    SalesDetailMaster ip = new SalesDetailMaster();
                    if (dr["SalesQty"] != DBNull.Value)
                    {
                        if (qtynumber == null || qtynumber.Length == 0)
                        {
                            ip.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString());
                        }
                        else {
                            ip.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString(), qtynumber[0]);
                        }
                        
                    }
                    if (dr["SalesAmt"] != DBNull.Value)
                    {
                        ip.SalesAmt = DataParse.GetDecimal(dr["SalesAmt"].ToString());
                    }
                    if (dr["CategoryName"] != DBNull.Value)
                    {
                        ip.CategoryName = dr["CategoryName"].ToString();
                    }
                    if (dr["CategoryId"] != DBNull.Value)
                    {
                        ip.CategoryId = dr["CategoryId"].ToString();
                    }
                    lstSM.Add(ip);
                }
            }
            return lstSM;
        }

        /// <summary>
        /// Copies only Id and HandoverId. DataTable column lookup falls back to a case-insensitive
        /// match, so a column named id also satisfies "Id".
        /// </summary>
        public List<SalesDetailMaster> DataTableReturnPayToList(DataTable dt, params int[] qtynumber)
        {
            List<SalesDetailMaster> lstSM = new List<SalesDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    SalesDetailMaster ip = new SalesDetailMaster();
                    if (dr["Id"] != DBNull.Value)
                    {
                        ip.id = dr["Id"].ToString();
                    }
                    if (dr["HandoverId"] != DBNull.Value)
                    {
                        ip.HandoverId = dr["HandoverId"].ToString();
                    }
                    lstSM.Add(ip);
                }
            }
            return lstSM;
        }
        /// <summary>
        /// Fits the columns of GetListByPage. When fed that query's output, DeductType holds the
        /// display label rather than the code, and VIPDiscAmt is already the line total computed by
        /// that query. StoreName, PYCode and profitAmt are optional; the other columns are
        /// required.
        /// </summary>
        public List<SalesDetailMaster> DataTableToListDetails(DataTable dt, params int[] qtynumber)
        {
            List<SalesDetailMaster> lstSM = new List<SalesDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    SalesDetailMaster ip = new SalesDetailMaster();
                    if (dr["id"] != DBNull.Value)
                    {
                        ip.id = dr["id"].ToString();
                    }
                    if (dr["SalesNo"] != DBNull.Value)
                    {
                        ip.SalesNo = dr["SalesNo"].ToString();
                    }
                    if (dr["TTLVIPDiscAmt"] != DBNull.Value)
                    {
                        ip.TTLVIPDiscAmt = DataParse.GetDecimal(dr["TTLVIPDiscAmt"].ToString());
                    }
                    if (dr["SalesDate"] != DBNull.Value)
                    {
                        ip.SalesDate = dr["SalesDate"].ToString();
                    }
                    if (dr["SalesTime"] != DBNull.Value)
                    {
                        ip.SalesTime = dr["SalesTime"].ToString();
                    }
                    if (dr["ItemCode"] != DBNull.Value)
                    {
                        ip.ItemCode = dr["ItemCode"].ToString();
                    }
                    if (dr["ItemName"] != DBNull.Value)
                    {
                        ip.ItemName = dr["ItemName"].ToString();
                    }
                    if (dr["RetailPrice"] != DBNull.Value)
                    {
                        ip.RetailPrice = DataParse.GetDecimal(dr["RetailPrice"].ToString());
                    }
                    if (dr["SalesPrice"] != DBNull.Value)
                    {
                        ip.SalesPrice = DataParse.GetDecimal(dr["SalesPrice"].ToString());
                    }
                    if (dr["SalesQty"] != DBNull.Value)
                    {
                        if (qtynumber == null || qtynumber.Length == 0)
                        {
                            ip.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString());
                        }
                        else {
                            ip.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString(), qtynumber[0]);
                        }
                        
                    }
                    if (dr["SalesAmt"] != DBNull.Value)
                    {
                        ip.SalesAmt = DataParse.GetDecimal(dr["SalesAmt"].ToString());
                    }
                    if (dr["VIPDiscAmt"] != DBNull.Value)
                    {
                        ip.VIPDiscAmt = DataParse.GetDecimal(dr["VIPDiscAmt"].ToString());
                    }
                    if (dr["VIPPrice"] != DBNull.Value)
                    {
                        ip.VIPPrice = DataParse.GetDecimal(dr["VIPPrice"].ToString());
                    }
                    if (dr["FullMarkdownAmt"] != DBNull.Value)
                    {
                        ip.FullMarkdownAmt = DataParse.GetDecimal(dr["FullMarkdownAmt"].ToString());
                    }
                    if (dr["DiscountAmt"] != DBNull.Value)
                    {
                        ip.DiscountAmt = DataParse.GetDecimal(dr["DiscountAmt"].ToString());
                    }
                    if (dr["TTLDiscAmt"] != DBNull.Value)
                    {
                        ip.TTLDiscAmt = DataParse.GetDecimal(dr["TTLDiscAmt"].ToString());
                    }
                    if (dr["SingleDiscAmt"] != DBNull.Value)
                    {
                        ip.SingleDiscAmt = DataParse.GetDecimal(dr["SingleDiscAmt"].ToString());
                    }
                    if (dr["DiscuntType"] != DBNull.Value)
                    {
                        ip.DiscuntType = dr["DiscuntType"].ToString();
                    }
                    if (dr["DeductValue"] != DBNull.Value)
                    {
                        ip.DeductValue = DataParse.GetDecimal(dr["DeductValue"].ToString());
                    }
                    if (dr["DeductType"] != DBNull.Value)
                    {
                        ip.DeductType = dr["DeductType"].ToString();
                    }
                    if (dr["Specificateion"] != DBNull.Value)
                    {
                        ip.Specificateion = dr["Specificateion"].ToString();
                    }
                    if (dr["UnitName"] != DBNull.Value)
                    {
                        ip.UnitName = dr["UnitName"].ToString();
                    }
                    if (dr["IsStock"] != DBNull.Value)
                    {
                        ip.IsStock = DataParse.GetInt(dr["IsStock"].ToString());
                    }
                    if (dt.Columns.Contains("StoreName") && dr["StoreName"] != DBNull.Value)
                    {
                        ip.StoreName = dr["StoreName"].ToString();
                    }
                    if (dt.Columns.Contains("PYCode") && dr["PYCode"] != DBNull.Value)
                    {
                        ip.PYCode = dr["PYCode"].ToString();
                    }
                    if (dt.Columns.Contains("profitAmt") && dr["profitAmt"] != DBNull.Value)
                    {
                        ip.profitAmt = DataParse.GetDecimal(dr["profitAmt"].ToString());
                    }
                    lstSM.Add(ip);
                }
            }
            return lstSM;
        }
        /// <summary>
        /// Returns null, not an empty list, when dt has no rows. Callers must check for null. A
        /// null dt throws.
        /// </summary>
        public List<SalesPartMaster> TbToLstBySalesPart(DataTable dt)
        {
            // The list is created on the first row, so an empty table leaves it null.
            List<SalesPartMaster> lstSalesPartMaster = null;
            foreach (DataRow dr in dt.Rows)
            {
                if (lstSalesPartMaster == null)
                {
                    lstSalesPartMaster = new List<SalesPartMaster>();
                }
                SalesPartMaster SalesPartMaster = new SalesPartMaster();
                // The columns match those selected by GetSalesPartData. The ItemCode column
                // satisfies "itemCode" through the case-insensitive column lookup.
                if (dr["itemCode"] != DBNull.Value)
                {
                    SalesPartMaster.itemCode = dr["itemCode"].ToString();
                }
                if (dr["spuCode"] != DBNull.Value)
                {
                    SalesPartMaster.spuCode = dr["spuCode"].ToString();
                }
                if (dr["externCode"] != DBNull.Value)
                {
                    SalesPartMaster.externCode = dr["externCode"].ToString();
                }
                if (dr["mapCode"] != DBNull.Value)
                {
                    SalesPartMaster.mapCode = dr["mapCode"].ToString();
                }
                if (dr["stkmapCode"] != DBNull.Value)
                {
                    SalesPartMaster.stkmapCode = dr["stkmapCode"].ToString();
                }
                if (dr["mapCodeQty"] != DBNull.Value)
                {
                    SalesPartMaster.mapCodeQty = DataParse.GetDecimal(dr["mapCodeQty"].ToString());
                }
                if (dr["untaxPurchasePrice"] != DBNull.Value)
                {
                    // untaxPurchasePrice keeps 5 decimals; mapCodeQty uses the default GetDecimal
                    // overload.
                    SalesPartMaster.untaxPurchasePrice = DataParse.GetDecimal(dr["untaxPurchasePrice"].ToString(), 5);
                }
                lstSalesPartMaster.Add(SalesPartMaster);
            }
            return lstSalesPartMaster;
        }
        /// <summary>
        /// Returns every column of the undeleted lines that match strWhere, which starts with AND
        /// and names the columns without an alias.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_SalesDetail ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // YunVersionData switches reads to Utils.GetDataSet; otherwise the local SQLite helper
            // is used. The helper is chosen per call, so no state carries over from one call to
            // the next.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
            {
                // With YunVersionData set, the same SQL and parameters go to Utils.GetDataSet.
                return Utils.GetDataSet(strSql.ToString(), false, parameter);
            }
        }
        /// <summary>
        /// 退货销售分组信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetReturnDetailList(string strWhere)
        {
            // Totals quantity and amount per ItemId over the undeleted lines that match strWhere.
            // No parameters are passed, so strWhere must hold literal values, not placeholders.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT ItemId,ItemName,sum(SalesQty*1.00) SalesQty,sum(SalesAmt*1.00) SalesAmt ");
            strSql.Append(" FROM POS_SalesDetail ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // ItemName is a bare column in the grouped query, so SQLite takes it from one of the
            // item's lines.
            strSql.Append(" GROUP BY ItemId ");
            // CreatedTime is not grouped either, so each group is ordered by the CreatedTime of
            // one of its lines, newest first.
            strSql.Append(" Order by CreatedTime desc ");
            if (!CommonParam.GetInstance().YunVersionData)
            {
                // A null parameter array is passed on both paths, in line with the missing
                // placeholders.
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
            }
            else
            {
                return Utils.GetDataSet(strSql.ToString(), false,null);
            }
        }
        /// <summary>
        /// When both flags are true, lines are merged per item and SalesPrice is the average price.
        /// When only isPrintSalesDetailPrint is true, each distinct price gets its own row. When it
        /// is false, lines are merged per item and SalesPrice comes from one of the grouped rows.
        /// </summary>
        public DataSet GetSalesDetailList(string strWhere, SQLiteParameter[] parameters, bool isPrintSalesDetailPrint,bool isPriceUnequalMerge)
        {
            StringBuilder strSql = new StringBuilder();
            if (isPrintSalesDetailPrint&& isPriceUnequalMerge)
            {
                // Example: one item sold at 10 and at 12 gives a single row with SalesPrice 11,
                // while SalesQty and SalesAmt are the sums of both lines.
                strSql.Append(" SELECT CategoryId,ItemId,ItemCode,ItemName,AVG(SalesPrice)*1.00 SalesPrice,sum(SalesQty*1.00) SalesQty,sum(SalesAmt*1.00) SalesAmt ");
            }
            else {
                // SalesPrice is a bare column here. With price grouping it is the group's own
                // price; without it, it is the price of one of the grouped lines.
                strSql.Append(" SELECT CategoryId,ItemId,ItemCode,ItemName,SalesPrice*1.00 SalesPrice,sum(SalesQty*1.00) SalesQty,sum(SalesAmt*1.00) SalesAmt ");
            }
            strSql.Append(" FROM POS_SalesDetail ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            if (isPrintSalesDetailPrint)
            {
                if (isPriceUnequalMerge)
                {
                    strSql.Append(" GROUP BY CategoryId,ItemId,ItemCode,ItemName ");
                }
                else {
                    // Example: one item sold at 10 and at 12 gives two rows, one for each price,
                    // each with its own quantity and amount.
                    strSql.Append(" GROUP BY CategoryId,ItemId,ItemCode,ItemName,SalesPrice ");
                }
                         
            }
            else {
                strSql.Append(" GROUP BY CategoryId,ItemId,ItemCode,ItemName ");
            }
            // Rows come back in ItemCode order on every path, which the printed detail follows.
            strSql.Append(" Order by ItemCode ");
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
            }
            else
            {
                return Utils.GetDataSet(strSql.ToString(), false, parameters);
            }
        }
        public DataSet GetSalesDetailListGroupByCate(string strWhere, SQLiteParameter[] parameters)
        {
            StringBuilder strSql = new StringBuilder();
            // Max(CategoryName) picks the largest name text when lines in one CategoryId carry
            // different names. Lines with a NULL CategoryId are grouped together.
            strSql.Append(" SELECT CategoryId,Max(CategoryName) CategoryName , sum(SalesQty*1.00) SalesQty,sum(SalesAmt*1.00) SalesAmt ");
            strSql.Append(" FROM POS_SalesDetail ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.Append(" GROUP BY CategoryId ");
            // Ordered by CategoryId, so the NULL group, if any, comes first.
            strSql.Append(" Order by CategoryId ");
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
            }
            else
            {
                return Utils.GetDataSet(strSql.ToString(), false, parameters);
            }
        }
        /// <summary>
        /// Loads everything needed to start a return: the sale's undeleted lines and its bonus
        /// rows.
        /// </summary>
        public DataSet GetListByReturnData(string strSalesId)
        {
            StringBuilder strSql = new StringBuilder();
            // The two statements share @Id. When the helper returns each result set as its own
            // table, the lines come first and the bonus rows second. The bonus query has no
            // IsDelete filter.
            strSql.Append("SELECT sd.*  FROM POS_SalesDetail sd WHERE sd.SalesId=@Id AND sd.IsDelete=0; ");
            strSql.Append("SELECT * from pos_salesDetailBonus where transId=@Id; ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)
			};
            parameters[0].Value = strSalesId;
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
            }
            else
            {
                return Utils.GetDataSet(strSql.ToString(), false, parameters);
            }
        }
        /// <summary>
        /// 云中台商品价格表数据
        /// </summary>
        /// <returns></returns>
        public DataSet GetSalesPartData(List<string> lstItemCodes)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads item codes together with the extension fields from pos_itemext. The inner
            // query is wrapped so that the itemcode filter below can be applied to its output.
            strSql.Append(" SELECT *  from(SELECT a.ItemCode,a.spuCode,a.externCode,b.mapCode,b.stkmapCode,b.mapCodeQty,b.untaxPurchasePrice ");
            // The IsDelete conditions sit in the LEFT JOIN condition, so deleted items still come
            // back, only without extension data.
            strSql.Append(" FROM\tPOS_Item a LEFT JOIN pos_itemext b ON a.id = b.Id and a.IsDelete=0 and b.isDelete=0) ");
            strSql.Append(" WHERE\t1=1 ");
            // A null or empty list adds no filter, so every item row comes back.
            if (lstItemCodes != null && lstItemCodes.Count > 0)
            {
                // Codes are made distinct, a null code becomes string.Empty, and each single quote
                // is doubled, so O'K becomes O''K inside the literal.
                List<string> lst = lstItemCodes.Distinct().Select(code => (code ?? string.Empty).Replace("'", "''")).ToList();
                // Example: codes A1 and B2 become 'A1','B2' for the IN list.
                string lstItemCodeStr = string.Format("'{0}'", string.Join("','", lst));
                strSql.AppendFormat(" and  itemcode in ({0}) ",lstItemCodeStr);
            }
            // Always uses the local SQLHelper; YunVersionData plays no part here.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
        }
        /// <summary>
        /// 添加交易流水信息
        /// </summary>
        public bool TransactionInfoAdd(TransactionInfo info)
        {
            // Builds the header insert and one insert per goods detail, then runs them all through
            // ExecuteSqlTran and returns its result. A null info returns false without touching
            // the database.
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            DBSQLCommand myEntity = new DBSQLCommand();
            if (info != null)
            {
                StringBuilder strSqlTrans = new StringBuilder();
                strSqlTrans.Append("insert into TransactionInfo(");
                strSqlTrans.Append("Id,TransactionTime,StoreCode,TicketNum,PaymentMethod,Teller,Shift,PackageNum,ShouldReceive,TakeChange,ReceiveInFact,RecordUpdateTime,Note,Status)");
                strSqlTrans.Append(" values (");
                // Status is written as the literal 0 and is not taken from info;
                // TransactionInfoUpdate later sets it to 1.
                strSqlTrans.Append("@Id,@TransactionTime,@StoreCode,@TicketNum,@PaymentMethod,@Teller,@Shift,@PackageNum,@ShouldReceive,@TakeChange,@ReceiveInFact,@RecordUpdateTime,@Note,0)");

                SQLiteParameter[] parametersTrans = {
					new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@TransactionTime", DbType.String, 50),
                    new SQLiteParameter("@StoreCode", DbType.String,50),
                    new SQLiteParameter("@TicketNum", DbType.String, 50),
                    new SQLiteParameter("@PaymentMethod", DbType.String, 50),
                    new SQLiteParameter("@Teller", DbType.String,50),
                    new SQLiteParameter("@Shift", DbType.String, 50),
                    new SQLiteParameter("@PackageNum", DbType.Decimal),
                    new SQLiteParameter("@ShouldReceive", DbType.Decimal),
                    new SQLiteParameter("@TakeChange", DbType.Decimal),
                    new SQLiteParameter("@ReceiveInFact", DbType.Decimal),
                    new SQLiteParameter("@RecordUpdateTime", DbType.String, 50),
                    new SQLiteParameter("@Note", DbType.String, 50)
                };
                // Values are assigned by index and must stay in step with the parameter
                // declarations above.
                parametersTrans[0].Value = info.Id;
                parametersTrans[1].Value = info.TransactionTime;
                parametersTrans[2].Value = info.StoreCode;
                parametersTrans[3].Value = info.TicketNum;
                parametersTrans[4].Value = info.PaymentMethod;
                parametersTrans[5].Value = info.Teller;
                parametersTrans[6].Value = info.Shift;
                parametersTrans[7].Value = info.PackageNum;
                parametersTrans[8].Value = info.ShouldReceive;
                parametersTrans[9].Value = info.TakeChange;
                // receiveInFact and recordUpdateTime are read from lowercase members of
                // TransactionInfo.
                parametersTrans[10].Value = info.receiveInFact;
                parametersTrans[11].Value = info.recordUpdateTime;
                parametersTrans[12].Value = info.Note;

                myEntity.Sql = strSqlTrans.ToString();
                myEntity.Parameters = parametersTrans;
                // The header command is added first, so it comes before every detail insert in the
                // transaction list.
                list.Add(myEntity);


                // A null TransactionDetail throws before anything is executed, because the batch
                // runs only after this loop. An empty collection writes the header alone.
                foreach (transaction_goods_detail tgd in info.TransactionDetail)
                {
                    StringBuilder strSqlTransDetail = new StringBuilder();
                    strSqlTransDetail.Append("insert into TransactionGoodsDetail(");
                    strSqlTransDetail.Append("Id,TransactionId,Goods_Code,Goods_Name,Type,Unit,Specification,BatchNumber,Supplier,RetailPrice,UnitPrice,Quantity,ActualPrice,Note)");
                    strSqlTransDetail.Append(" values (");
                    strSqlTransDetail.Append("@Id,@TransactionId,@Goods_Code,@Goods_Name,@Type,@Unit,@Specification,@BatchNumber,@Supplier,@RetailPrice,@UnitPrice,@Quantity,@ActualPrice,@Note)");

                    SQLiteParameter[] parametersTransDetail = {
					new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@TransactionId", DbType.String, 50),
                    new SQLiteParameter("@Goods_Code", DbType.String,50),
                    new SQLiteParameter("@Goods_Name", DbType.String, 50),
                    new SQLiteParameter("@Type", DbType.String, 50),
                    new SQLiteParameter("@Unit", DbType.String,50),
                    new SQLiteParameter("@Specification", DbType.String, 50),
                    new SQLiteParameter("@BatchNumber", DbType.String, 50),
                    new SQLiteParameter("@Supplier", DbType.String,50),
                    new SQLiteParameter("@RetailPrice", DbType.Decimal),
                    new SQLiteParameter("@UnitPrice", DbType.Decimal),
                    new SQLiteParameter("@Quantity", DbType.Decimal),
                    new SQLiteParameter("@ActualPrice", DbType.Decimal),
                    new SQLiteParameter("@Note", DbType.String, 50)
                };
                    parametersTransDetail[0].Value = tgd.Id;
                    // TransactionId is taken from each detail, not from info.Id, so the caller
                    // must set it on every detail to link it to the header.
                    parametersTransDetail[1].Value = tgd.TransactionId;
                    parametersTransDetail[2].Value = tgd.GoodsCode;
                    parametersTransDetail[3].Value = tgd.GoodsName;
                    parametersTransDetail[4].Value = tgd.Type;
                    parametersTransDetail[5].Value = tgd.Unit;
                    parametersTransDetail[6].Value = tgd.Specification;
                    parametersTransDetail[7].Value = tgd.BatchNumber;
                    parametersTransDetail[8].Value = tgd.Supplier;
                    parametersTransDetail[9].Value = tgd.Retailprice;
                    parametersTransDetail[10].Value = tgd.UnitPrice;
                    parametersTransDetail[11].Value = tgd.Quantity;
                    parametersTransDetail[12].Value = tgd.ActualPrice;
                    parametersTransDetail[13].Value = tgd.Note;

                    // A new command object is created for each detail, so every queued insert
                    // keeps its own parameter array.
                    DBSQLCommand myEntityDetail = new DBSQLCommand();
                    myEntityDetail.Sql = strSqlTransDetail.ToString();
                    myEntityDetail.Parameters = parametersTransDetail;
                    list.Add(myEntityDetail);
                }


                // All inserts share one ExecuteSqlTran call, and its boolean result is returned as
                // it is.
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            }
            return false;
        }
        /// <summary>
        /// 添加交易流水详细信息
        /// </summary>
        public bool TransGoodsDetailAdd(transaction_goods_detail info)
        {
            // Inserts one goods detail through the same transaction helper, with a single-command
            // list. A null info returns false.
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            if (info != null)
            {
                StringBuilder strSqlTransDetail = new StringBuilder();
                strSqlTransDetail.Append("insert into TransactionGoodsDetail(");
                strSqlTransDetail.Append("Id,TransactionId,Goods_Code,Goods_Name,Type,Unit,Specification,BatchNumber,Supplier,RetailPrice,UnitPrice,Quantity,ActualPrice,Note)");
                strSqlTransDetail.Append(" values (");
                strSqlTransDetail.Append("@Id,@TransactionId,@Goods_Code,@Goods_Name,@Type,@Unit,@Specification,@BatchNumber,@Supplier,@RetailPrice,@UnitPrice,@Quantity,@ActualPrice,@Note)");

                SQLiteParameter[] parametersTransDetail = {
					new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@TransactionId", DbType.String, 50),
                    new SQLiteParameter("@Goods_Code", DbType.String,50),
                    new SQLiteParameter("@Goods_Name", DbType.String, 50),
                    new SQLiteParameter("@Type", DbType.String, 50),
                    new SQLiteParameter("@Unit", DbType.String,50),
                    new SQLiteParameter("@Specification", DbType.String, 50),
                    new SQLiteParameter("@BatchNumber", DbType.String, 50),
                    new SQLiteParameter("@Supplier", DbType.String,50),
                    new SQLiteParameter("@RetailPrice", DbType.Decimal),
                    new SQLiteParameter("@UnitPrice", DbType.Decimal),
                    new SQLiteParameter("@Quantity", DbType.Decimal),
                    new SQLiteParameter("@ActualPrice", DbType.Decimal),
                    new SQLiteParameter("@Note", DbType.String, 50)
                };
                // Same index layout as the detail insert in TransactionInfoAdd; TransactionId must
                // already be set on info.
                parametersTransDetail[0].Value = info.Id;
                parametersTransDetail[1].Value = info.TransactionId;
                parametersTransDetail[2].Value = info.GoodsCode;
                parametersTransDetail[3].Value = info.GoodsName;
                parametersTransDetail[4].Value = info.Type;
                parametersTransDetail[5].Value = info.Unit;
                parametersTransDetail[6].Value = info.Specification;
                parametersTransDetail[7].Value = info.BatchNumber;
                parametersTransDetail[8].Value = info.Supplier;
                parametersTransDetail[9].Value = info.Retailprice;
                parametersTransDetail[10].Value = info.UnitPrice;
                parametersTransDetail[11].Value = info.Quantity;
                parametersTransDetail[12].Value = info.ActualPrice;
                parametersTransDetail[13].Value = info.Note;

                DBSQLCommand myEntityDetail = new DBSQLCommand();
                myEntityDetail.Sql = strSqlTransDetail.ToString();
                myEntityDetail.Parameters = parametersTransDetail;
                list.Add(myEntityDetail);

                return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            }
            return false;
        }

        /// <summary>
        /// Sets Status to 1 for the given transaction. Returns false when no row matches the id.
        /// </summary>
        public bool TransactionInfoUpdate(string id)
        {
            var strSql = new StringBuilder();
            strSql.Append("update TransactionInfo  set Status = 1 ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] queryParam = {
                                           new SQLiteParameter("@Id", DbType.String, 50)};
            queryParam[0].Value = id;
            // The row is matched by Id only, so updating a transaction already at Status 1 still
            // returns true.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), queryParam) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <returns></returns>
        public DataTable GetItemSalesCount_StatistExtend( string strWhere, SQLiteParameter[] parameter, string startTime, string endTime, string dbStr)
        {
            // Counts items whose total quantity is above zero among the lines that match strWhere.
            // With YunVersionData set, the query goes through Utils.GetDataSet instead of the
            // local helper.
            var strSql = new StringBuilder();
            // The SQL ends with "WHERE 1=1" without a trailing space, so strWhere must begin with
            // a space, as in " AND ...". Aliases are a (header) and b (line).
            strSql.Append("SELECT count(1) recordCount FROM(SELECT  b.ItemId,b.ItemCode,b.ItemName,b.cateCode,b.CategoryName,a.SalesDate, sum(b.SalesQty) * 1.0 AS salesQty,sum(b.salesAmt) * 1.0 AS salesAmt,AVG(b.SalesPrice) * 1.0 AS SalesPrice FROM pos_salesh a LEFT JOIN pos_salesdetail b ON a.Id = b.salesId WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // HAVING keeps items whose summed quantity is positive; lines of 2 and -2 for one item
            // sum to 0 and drop that item from the count.
            strSql.Append("  GROUP BY b.ItemId  HAVING sum(b.SalesQty)>0)");
            // The flag is tested for true here, so the database is chosen the same way as in
            // GetList, with the branches in the opposite order.
            if (CommonParam.GetInstance().YunVersionData)
            {
                return Utils.GetDataSet(strSql.ToString(), false, parameter).Tables[0];
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }

        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="strWhere">搜索条件</param>
        /// <param name="parameter">参数</param>
        /// <param name="pageSize">条数</param>
        /// <param name="pageIndex">页码</param>
        /// <returns></returns>
        public DataSet GetItemSalesListByPageExtend(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string startTime, string endTime, string cateId, string dbStr)
        {
            // Returns one page of per-item totals for the extended item report, with the same
            // filter and HAVING rule as the count above.
            StringBuilder strSql = new StringBuilder();
            // SalesPrice is the average line price rounded to 3 decimals: prices 1, 2 and 2 give
            // 1.667. SalesDate, ItemName and the category columns come from one of the item's
            // lines.
            strSql.Append(@"SELECT b.ItemId,b.ItemCode,b.ItemName,b.cateCode,b.CategoryName,a.SalesDate,
	        sum( b.SalesQty ) * 1.0 AS salesQty,sum( b.salesAmt ) * 1.0 AS salesAmt,ROUND(AVG(b.SalesPrice) *1.0,3) AS SalesPrice
            FROM pos_salesh a LEFT JOIN pos_salesdetail b ON a.Id = b.salesId  where 1=1");
            // strWhere again follows "where 1=1" directly, so it must begin with a space.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Items are ordered by their summed quantity, largest first. Example: pageSize 20 and
            // pageIndex 2 return items 21 to 40.
            strSql.AppendFormat("  GROUP BY b.ItemId  HAVING sum(b.SalesQty)>0  order by salesQty desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            if (CommonParam.GetInstance().YunVersionData)
            {
                return Utils.GetDataSet(strSql.ToString(), false, parameter);
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }

        }
        /// <summary>
        /// ItemCode is read without a Columns.Contains guard, so the table must have that column.
        /// Other fields are optional. Quantity, amount and price are kept to 3 decimals.
        /// </summary>
        public List<SalesHInfoMaster> getlstSalesHInfoMaster(DataTable dt) {
            // A null dt throws at the foreach; an empty table gives an empty list.
            List<SalesHInfoMaster> lstSalesHInfoMaster = new List<SalesHInfoMaster>();
            foreach (DataRow dr in dt.Rows)
            {
                SalesHInfoMaster SalesDetailMaster = new SalesHInfoMaster();
                if (dt.Columns.Contains("ItemId") && dr["ItemId"] != DBNull.Value)
                {
                    SalesDetailMaster.ItemId = dr["ItemId"].ToString();
                }
                if (dr["ItemCode"] != DBNull.Value)
                {
                    SalesDetailMaster.ItemCode = dr["ItemCode"].ToString();
                }
                if (dt.Columns.Contains("ItemName") && dr["ItemName"] != DBNull.Value)
                {
                    SalesDetailMaster.ItemName = dr["ItemName"].ToString();
                }
                if (dt.Columns.Contains("cateCode") && dr["cateCode"] != DBNull.Value)
                {
                    SalesDetailMaster.cateCode = dr["cateCode"].ToString();
                }
                // The lookup ignores case, so the CategoryName column from
                // GetItemSalesListByPageExtend satisfies "categoryName".
                if (dt.Columns.Contains("categoryName") && dr["categoryName"] != DBNull.Value)
                {
                    SalesDetailMaster.categoryName = dr["categoryName"].ToString();
                }
                if (dt.Columns.Contains("SalesDate") && dr["SalesDate"] != DBNull.Value)
                {
                    SalesDetailMaster.SalesDate = dr["SalesDate"].ToString();
                }
                // The salesQty and salesAmt columns from the extended report satisfy these names
                // in the same case-insensitive way.
                if (dt.Columns.Contains("SalesQty") && dr["SalesQty"] != DBNull.Value)
                {
                    SalesDetailMaster.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString(), 3);
                }
                if (dt.Columns.Contains("SalesAmt") && dr["SalesAmt"] != DBNull.Value)
                {
                    SalesDetailMaster.SalesAmt = DataParse.GetDecimal(dr["SalesAmt"].ToString(), 3);
                }
                if (dt.Columns.Contains("SalesPrice") && dr["SalesPrice"] != DBNull.Value)
                {
                    SalesDetailMaster.SalesPrice = DataParse.GetDecimal(dr["SalesPrice"].ToString(), 3);
                }
                // LineNo is read only when the query returns it; the extended report does not
                // return it.
                if (dt.Columns.Contains("LineNo") && dr["LineNo"] != DBNull.Value)
                {
                    SalesDetailMaster.LineNo = DataParse.GetInt(dr["LineNo"].ToString());
                }
                lstSalesHInfoMaster.Add(SalesDetailMaster);
            }
            return lstSalesHInfoMaster;
        }
    }
}
