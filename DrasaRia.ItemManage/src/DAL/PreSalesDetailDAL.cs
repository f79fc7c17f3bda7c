/*
 * Builds and runs SQLite statements for the pos_pre_salesdetail table and turns query results back
 * into PreSalesDetailMaster objects. Add, Replace and Delete only assemble a DBSQLCommand, which
 * holds the SQL text and its bound parameter array, and return it without running it. The caller
 * decides when to execute it. GetList, the three update methods and DeleteAll instead run at once
 * through the SalesHelper singleton's SQL helper. DataTableToList is the read side of Add and
 * Replace: it expects the full column set that the SELECT * in GetList returns, and it fills one
 * model per row.
 */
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
    /// <summary>
    /// The class has no fields. Each method creates its own StringBuilder, DBSQLCommand and
    /// parameter array, so one instance can serve any number of calls and no call sees anything
    /// left over from another.
    /// </summary>
    public class PreSalesDetailDAL
    {
        /// <summary>
        /// 新增门店小票预存单数据方法
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(PreSalesDetailMaster model)
        {
            // Add copies every column straight from the model, including the stock, upload, delete
            // and sharding flags. It returns the command without touching the database, so nothing
            // is written until the caller executes the returned DBSQLCommand.
            StringBuilder strSql = new StringBuilder();
            DBSQLCommand dbSqlCommand = new DBSQLCommand();
            // This is a plain insert. If the table enforces uniqueness on Id, running it for an id
            // that already exists raises a constraint error instead of overwriting the row;
            // Replace is the method that overwrites.
            strSql.Append("insert into pos_pre_salesdetail(");
            // The column list and the placeholder list below pair up by position, so a column
            // added or moved here must be added or moved at the same spot there. Both lists are
            // repeated word for word in Replace, and the two methods must be changed together.
            strSql.Append(
                "Id,SalesId,StoreId,SalesNo,LineNo,SalesDate,ItemId,ItemCode,ItemName,ItemType,MeasureFlag,RetailPrice,SalesPrice,SalesQty,SalesAmt,VIPDiscAmt,VIPPrice,FullMarkdownAmt,MarkdownAmt,DiscountAmt,TTLDiscAmt,SingleDiscPrice,SingleDiscAmt,SingleDiscById,SingleDiscByCode,SingleDiscByName,DiscuntType,DeductType,DeductValue,SalespersonId,SalespersonCode,SalespersonName,MinPrice,CostPrice,Specificateion,UnitName,IsStock,IsUpload,IsDelete,ReturnSalesId,ReturnSalesNo,ReturnSalesItemId,CreatedTime,CreatedBy,StoreId,ShardingDB,SysUpdateTime,SalesYear,SalesMonth,SalesType,IsLabelPrint,StoreName,PYCode,handoverId,CategoryId,CategoryName,BrandName,BrandId,VendorId,VendorName,StoreSysCode,SalesItemType,Define1,Define2,Define3,Define4,Define5,RoundAmt,IsFree,UploadDataTime,SelfNum,SingleTTLDiscAmt,FullOrderTTLDiscAmt,allReturnQty,ShopPrice,ShopAmt,shoppeId,shoppeNo,shoppeName,lyRate,PrintRemark1,relatedType,parentSpuId,parentSpuName,groupId,groupName,itemStatus,returnReason");
            // The appended pieces have no separators of their own, so the parentheses and commas
            // inside these literals are what make the joined text valid SQL, of the form insert
            // into pos_pre_salesdetail(Id,...) values (@Id,...).
            strSql.Append(") values (");
            // Each placeholder is matched to an SQLiteParameter by its name, not by its position.
            // The order of names here therefore does not need to follow the order of the parameter
            // array below.
            strSql.Append(
                "@Id,@SalesId,@StoreId,@SalesNo,@LineNo,@SalesDate,@ItemId,@ItemCode,@ItemName,@ItemType,@MeasureFlag,@RetailPrice,@SalesPrice,@SalesQty,@SalesAmt,@VIPDiscAmt,@VIPPrice,@FullMarkdownAmt,@MarkdownAmt,@DiscountAmt,@TTLDiscAmt,@SingleDiscPrice,@SingleDiscAmt,@SingleDiscById,@SingleDiscByCode,@SingleDiscByName,@DiscuntType,@DeductType,@DeductValue,@SalespersonId,@SalespersonCode,@SalespersonName,@MinPrice,@CostPrice,@Specificateion,@UnitName,@IsStock,@IsUpload,@IsDelete,@ReturnSalesId,@ReturnSalesNo,@ReturnSalesItemId,@CreatedTime,@CreatedBy,@StoreId,@ShardingDB,@SysUpdateTime,@SalesYear,@SalesMonth,@SalesType,@IsLabelPrint,@StoreName,@PYCode,@handoverId,@CategoryId,@CategoryName,@BrandName,@BrandId,@VendorId,@VendorName,@StoreSysCode,@SalesItemType,@Define1,@Define2,@Define3,@Define4,@Define5,@RoundAmt,@IsFree,@UploadDataTime,@SelfNum,@SingleTTLDiscAmt,@FullOrderTTLDiscAmt,@allReturnQty,@ShopPrice,@ShopAmt,@shoppeId,@shoppeNo,@shoppeName,@lyRate,@PrintRemark1,@relatedType,@parentSpuId,@parentSpuName,@groupId,@groupName,@itemStatus,@returnReason");
            strSql.Append(") ");
            // The array follows its own order, not the column order. For example, @StoreId is
            // third in the values list but sits at index 43 here, and @SalesNo is fourth in the
            // values list but index 2 here. The numeric indexes in the assignments below refer to
            // this array, so inserting an entry in the middle shifts every later index, and each
            // assignment after it must be renumbered.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@id", DbType.String,50),
                new SQLiteParameter("@SalesId", DbType.String,50),
                new SQLiteParameter("@SalesNo", DbType.String,50),
                new SQLiteParameter("@LineNo", DbType.Int16),
                new SQLiteParameter("@SalesDate", DbType.String,50),
                new SQLiteParameter("@ItemId", DbType.String,50),
                new SQLiteParameter("@ItemCode", DbType.String,50),
                new SQLiteParameter("@ItemName", DbType.String,50),
                new SQLiteParameter("@ItemType", DbType.String,50),
                new SQLiteParameter("@MeasureFlag", DbType.String,50),
                new SQLiteParameter("@RetailPrice", DbType.Decimal,15),
                new SQLiteParameter("@SalesPrice", DbType.Decimal,15),
                new SQLiteParameter("@SalesQty", DbType.Decimal,15),
                new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
                new SQLiteParameter("@VIPDiscAmt", DbType.Decimal,15),
                new SQLiteParameter("@VIPPrice", DbType.Decimal,15),
                new SQLiteParameter("@FullMarkdownAmt", DbType.Decimal,15),
                new SQLiteParameter("@MarkdownAmt", DbType.Decimal,15),
                new SQLiteParameter("@DiscountAmt", DbType.Decimal,15),
                new SQLiteParameter("@TTLDiscAmt", DbType.Decimal,15),
                new SQLiteParameter("@SingleDiscPrice", DbType.Decimal,15),
                new SQLiteParameter("@SingleDiscAmt", DbType.Decimal,15),
                new SQLiteParameter("@SingleDiscById", DbType.String,50),
                new SQLiteParameter("@SingleDiscByCode", DbType.String,50),
                new SQLiteParameter("@SingleDiscByName", DbType.String,50),
                new SQLiteParameter("@DiscuntType", DbType.String,50),
                new SQLiteParameter("@DeductType", DbType.String,50),
                new SQLiteParameter("@DeductValue", DbType.Decimal,15),
                new SQLiteParameter("@SalespersonId", DbType.String,50),
                new SQLiteParameter("@SalespersonCode", DbType.String,50),
                new SQLiteParameter("@SalespersonName", DbType.String,50),
                new SQLiteParameter("@MinPrice", DbType.Decimal,15),
                new SQLiteParameter("@CostPrice", DbType.Decimal,15),
                new SQLiteParameter("@Specificateion", DbType.String,50),
                new SQLiteParameter("@UnitName", DbType.String,50),
                new SQLiteParameter("@IsStock", DbType.Int16),
                new SQLiteParameter("@IsUpload", DbType.Int16),
                new SQLiteParameter("@IsDelete", DbType.Int16),
                new SQLiteParameter("@ReturnSalesId", DbType.String,50),
                new SQLiteParameter("@ReturnSalesNo", DbType.String,50),
                new SQLiteParameter("@ReturnSalesItemId", DbType.String,50),
                new SQLiteParameter("@CreatedTime", DbType.String,50),
                new SQLiteParameter("@CreatedBy", DbType.String,50),
                new SQLiteParameter("@StoreId", DbType.String,50),
                new SQLiteParameter("@ShardingDB", DbType.Int16),
                new SQLiteParameter("@SysUpdateTime", DbType.String,50),
                new SQLiteParameter("@SalesYear", DbType.String,50),
                new SQLiteParameter("@SalesMonth", DbType.String,50),
                new SQLiteParameter("@SalesType", DbType.String,50),
                new SQLiteParameter("@IsLabelPrint", DbType.String,50),
                new SQLiteParameter("@StoreName", DbType.String,50),
                new SQLiteParameter("@PYCode", DbType.String,50),
                new SQLiteParameter("@handoverId", DbType.String,50),
                new SQLiteParameter("@CategoryId", DbType.String,50),
                new SQLiteParameter("@CategoryName", DbType.String,50),
                new SQLiteParameter("@BrandName", DbType.String,50),
                new SQLiteParameter("@BrandId", DbType.String,50),
                new SQLiteParameter("@VendorId", DbType.String,50),
                new SQLiteParameter("@VendorName", DbType.String,50),
                new SQLiteParameter("@StoreSysCode", DbType.String,50),
                new SQLiteParameter("@SalesItemType", DbType.Int16),
                new SQLiteParameter("@Define1", DbType.String,50),
                new SQLiteParameter("@Define2", DbType.String,50),
                new SQLiteParameter("@Define3", DbType.String,50),
                new SQLiteParameter("@Define4", DbType.String,50),
                new SQLiteParameter("@Define5", DbType.String,50),
                new SQLiteParameter("@RoundAmt", DbType.Decimal,15),
                new SQLiteParameter("@IsFree", DbType.String,50),
                new SQLiteParameter("@UploadDataTime", DbType.String,50),
                new SQLiteParameter("@SelfNum", DbType.String,50),
                new SQLiteParameter("@SingleTTLDiscAmt", DbType.Decimal,15),
                new SQLiteParameter("@FullOrderTTLDiscAmt", DbType.Decimal,15),
                new SQLiteParameter("@allReturnQty", DbType.Decimal,15),
                new SQLiteParameter("@ShopPrice", DbType.Decimal,15),
                new SQLiteParameter("@ShopAmt", DbType.Decimal,15),
                new SQLiteParameter("@shoppeId", DbType.String,50),
                new SQLiteParameter("@shoppeNo", DbType.String,50),
                new SQLiteParameter("@shoppeName", DbType.String,50),
                new SQLiteParameter("@lyRate", DbType.Decimal,15),
                new SQLiteParameter("@PrintRemark1", DbType.String,50),
                new SQLiteParameter("@relatedType", DbType.String,50),
                new SQLiteParameter("@parentSpuId", DbType.String,50),
                new SQLiteParameter("@parentSpuName", DbType.String,50),
                new SQLiteParameter("@groupId", DbType.String,50),
                new SQLiteParameter("@groupName", DbType.String,50),
                new SQLiteParameter("@itemStatus", DbType.Int16),
                new SQLiteParameter("@returnReason", DbType.String,50)
            };
            //残单主键唯一
            parameters[0].Value = model.id;
            // From here on each index takes the model field that matches the parameter declared at
            // that position in the array. Reordering the array without renumbering these lines
            // would put one field's value into another column.
            parameters[1].Value = model.salesId;
            parameters[2].Value = model.salesNo;
            // lineNo is bound with DbType.Int16 here, and DataTableToList reads the LineNo column
            // back with Convert.ToInt32.
            parameters[3].Value = model.lineNo;
            // salesDate is bound as a string of size 50, not as a date type, and DataTableToList
            // reads it back as a string. Any date format is therefore whatever text the model
            // carries.
            parameters[4].Value = model.salesDate;
            parameters[5].Value = model.itemId;
            parameters[6].Value = model.itemCode;
            parameters[7].Value = model.itemName;
            parameters[8].Value = model.itemType;
            parameters[9].Value = model.measureFlag;
            // The prices, quantities, amounts and discount totals from here through index 21 are
            // Decimal parameters of size 15. DataTableToList reads each of them back with
            // Convert.ToDecimal.
            parameters[10].Value = model.retailPrice;
            parameters[11].Value = model.salesPrice;
            parameters[12].Value = model.salesQty;
            parameters[13].Value = model.salesAmt;
            parameters[14].Value = model.vIPDiscAmt;
            parameters[15].Value = model.vipprice;
            parameters[16].Value = model.fullMarkdownAmt;
            parameters[17].Value = model.markdownAmt;
            parameters[18].Value = model.discountAmt;
            parameters[19].Value = model.tTLDiscAmt;
            parameters[20].Value = model.singleDiscPrice;
            parameters[21].Value = model.singleDiscAmt;
            // The three SingleDiscBy fields and discuntType, deductType and the salesperson fields
            // are plain strings copied as they are. Only deductValue, in among them, is a Decimal.
            parameters[22].Value = model.singleDiscById;
            parameters[23].Value = model.singleDiscByCode;
            parameters[24].Value = model.singleDiscByName;
            parameters[25].Value = model.discuntType;
            parameters[26].Value = model.deductType;
            parameters[27].Value = model.deductValue;
            parameters[28].Value = model.salespersonId;
            parameters[29].Value = model.salespersonCode;
            parameters[30].Value = model.salespersonName;
            parameters[31].Value = model.minPrice;
            parameters[32].Value = model.costPrice;
            parameters[33].Value = model.specificateion;
            parameters[34].Value = model.unitName;
            // isStock, isUpload and isDelete are taken from the model here. Replace ignores these
            // three fields and writes fixed values instead, so Add and Replace can store different
            // flag states for the same model.
            parameters[35].Value = model.isStock;
            parameters[36].Value = model.isUpload;
            parameters[37].Value = model.isDelete;
            parameters[38].Value = model.returnSalesId;
            parameters[39].Value = model.returnSalesNo;
            parameters[40].Value = model.returnSalesItemId;
            // createdTime, sysUpdateTime and uploadDataTime are all bound as strings. No
            // conversion or formatting of times happens in this class.
            parameters[41].Value = model.createdTime;
            parameters[42].Value = model.createdBy;
            // storeId goes into the @StoreId parameter, which the values list refers to by name.
            parameters[43].Value = model.storeId;
            // shardingDB is copied from the model here, whereas Replace always writes 1 to this
            // column.
            parameters[44].Value = model.shardingDB;
            parameters[45].Value = model.sysUpdateTime;
            parameters[46].Value = model.salesYear;
            parameters[47].Value = model.salesMonth;
            parameters[48].Value = model.salesType;
            // isLabelPrint is bound as a string, although IsStock, IsUpload and IsDelete are
            // Int16. DataTableToList reads it back as a string too.
            parameters[49].Value = model.isLabelPrint;
            parameters[50].Value = model.storeName;
            parameters[51].Value = model.PYCode;
            parameters[52].Value = model.handoverId;
            parameters[53].Value = model.categoryId;
            parameters[54].Value = model.categoryName;
            parameters[55].Value = model.brandName;
            parameters[56].Value = model.brandId;
            parameters[57].Value = model.vendorId; //厂家ID
            parameters[58].Value = model.vendorName;
            parameters[59].Value = model.storeSysCode;
            // salesItemType is bound as Int16 and read back with Convert.ToInt32, while itemType
            // and salesType earlier in the array stay strings.
            parameters[60].Value = model.salesItemType;
            // define1 through define5 are five free-form string columns of size 50, copied without
            // any checking.
            parameters[61].Value = model.define1;
            parameters[62].Value = model.define2;
            parameters[63].Value = model.define3;
            parameters[64].Value = model.define4;
            parameters[65].Value = model.define5;
            // roundAmt is a Decimal, like the other amount columns.
            parameters[66].Value = model.roundAmt;
            parameters[67].Value = model.isFree; //赠品标识
            parameters[68].Value = model.uploadDataTime;
            parameters[69].Value = model.selfNum;
            parameters[70].Value = model.singleTTLDiscAmt;
            parameters[71].Value = model.fullOrderTTLDiscAmt;
            // allReturnQty and the two Shop values that follow are Decimal parameters, matching
            // their Convert.ToDecimal reads in DataTableToList.
            parameters[72].Value = model.allReturnQty;
            parameters[73].Value = model.shopPrice;
            parameters[74].Value = model.shopAmt;
            parameters[75].Value = model.shoppeId;
            parameters[76].Value = model.shoppeNo;
            parameters[77].Value = model.shoppeName;
            // lyRate is bound as a Decimal of size 15.
            parameters[78].Value = model.lyRate;
            parameters[79].Value = model.printRemark1;
            parameters[80].Value = model.relatedType;
            parameters[81].Value = model.parentSpuId;
            parameters[82].Value = model.parentSpuName;
            parameters[83].Value = model.groupId;
            parameters[84].Value = model.groupName;
            // itemStatus is the last Int16 parameter. Together with returnReason at index 86 it
            // closes the 87-entry array, so the highest index assigned must stay one less than the
            // array length.
            parameters[85].Value = model.itemStatus;
            parameters[86].Value = model.returnReason;
            // Only at this point is the SQL text built and attached, together with the parameter
            // array, to the returned command.
            dbSqlCommand.Sql = strSql.ToString();
            dbSqlCommand.Parameters = parameters;
            // Each value was read from the model when it was assigned above. Changes made to the
            // model's fields after this call therefore do not reach the command.
            return dbSqlCommand;
        }

        /// <summary>
        /// 新增门店小票预存单数据方法
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Replace(PreSalesDetailMaster model)
        {
            // Replace builds the same column list and placeholders as Add, but as an upsert, and
            // it overrides four model fields with fixed values. Like Add, it returns the command
            // without running it.
            StringBuilder strSql = new StringBuilder();
            DBSQLCommand dbSqlCommand = new DBSQLCommand();
            // In SQLite, replace into deletes any existing row that clashes on a primary key or
            // unique constraint and then inserts this one. Columns missing from the list, such as
            // isRemindClock, which UpdateRemindStatus sets, therefore come back at their column
            // default instead of keeping the old row's value.
            strSql.Append("replace into pos_pre_salesdetail(");
            // This is identical to Add's column list. A change to one must be copied to the other,
            // and also to DataTableToList when the column should be read back.
            strSql.Append(
                "Id,SalesId,StoreId,SalesNo,LineNo,SalesDate,ItemId,ItemCode,ItemName,ItemType,MeasureFlag,RetailPrice,SalesPrice,SalesQty,SalesAmt,VIPDiscAmt,VIPPrice,FullMarkdownAmt,MarkdownAmt,DiscountAmt,TTLDiscAmt,SingleDiscPrice,SingleDiscAmt,SingleDiscById,SingleDiscByCode,SingleDiscByName,DiscuntType,DeductType,DeductValue,SalespersonId,SalespersonCode,SalespersonName,MinPrice,CostPrice,Specificateion,UnitName,IsStock,IsUpload,IsDelete,ReturnSalesId,ReturnSalesNo,ReturnSalesItemId,CreatedTime,CreatedBy,StoreId,ShardingDB,SysUpdateTime,SalesYear,SalesMonth,SalesType,IsLabelPrint,StoreName,PYCode,handoverId,CategoryId,CategoryName,BrandName,BrandId,VendorId,VendorName,StoreSysCode,SalesItemType,Define1,Define2,Define3,Define4,Define5,RoundAmt,IsFree,UploadDataTime,SelfNum,SingleTTLDiscAmt,FullOrderTTLDiscAmt,allReturnQty,ShopPrice,ShopAmt,shoppeId,shoppeNo,shoppeName,lyRate,PrintRemark1,relatedType,parentSpuId,parentSpuName,groupId,groupName,itemStatus,returnReason");
            strSql.Append(") values (");
            // These are the same named placeholders as in Add, bound by name to the array that
            // follows.
            strSql.Append(
                "@Id,@SalesId,@StoreId,@SalesNo,@LineNo,@SalesDate,@ItemId,@ItemCode,@ItemName,@ItemType,@MeasureFlag,@RetailPrice,@SalesPrice,@SalesQty,@SalesAmt,@VIPDiscAmt,@VIPPrice,@FullMarkdownAmt,@MarkdownAmt,@DiscountAmt,@TTLDiscAmt,@SingleDiscPrice,@SingleDiscAmt,@SingleDiscById,@SingleDiscByCode,@SingleDiscByName,@DiscuntType,@DeductType,@DeductValue,@SalespersonId,@SalespersonCode,@SalespersonName,@MinPrice,@CostPrice,@Specificateion,@UnitName,@IsStock,@IsUpload,@IsDelete,@ReturnSalesId,@ReturnSalesNo,@ReturnSalesItemId,@CreatedTime,@CreatedBy,@StoreId,@ShardingDB,@SysUpdateTime,@SalesYear,@SalesMonth,@SalesType,@IsLabelPrint,@StoreName,@PYCode,@handoverId,@CategoryId,@CategoryName,@BrandName,@BrandId,@VendorId,@VendorName,@StoreSysCode,@SalesItemType,@Define1,@Define2,@Define3,@Define4,@Define5,@RoundAmt,@IsFree,@UploadDataTime,@SelfNum,@SingleTTLDiscAmt,@FullOrderTTLDiscAmt,@allReturnQty,@ShopPrice,@ShopAmt,@shoppeId,@shoppeNo,@shoppeName,@lyRate,@PrintRemark1,@relatedType,@parentSpuId,@parentSpuName,@groupId,@groupName,@itemStatus,@returnReason");
            strSql.Append(") ");
            // The array has the same layout as in Add. Index 35 is @IsStock, 36 is @IsUpload, 37
            // is @IsDelete and 44 is @ShardingDB; these are the four slots that receive constants
            // below.
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@id", DbType.String,50),
                new SQLiteParameter("@SalesId", DbType.String,50),
                new SQLiteParameter("@SalesNo", DbType.String,50),
                new SQLiteParameter("@LineNo", DbType.Int16),
                new SQLiteParameter("@SalesDate", DbType.String,50),
                new SQLiteParameter("@ItemId", DbType.String,50),
                new SQLiteParameter("@ItemCode", DbType.String,50),
                new SQLiteParameter("@ItemName", DbType.String,50),
                new SQLiteParameter("@ItemType", DbType.String,50),
                new SQLiteParameter("@MeasureFlag", DbType.String,50),
                new SQLiteParameter("@RetailPrice", DbType.Decimal,15),
                new SQLiteParameter("@SalesPrice", DbType.Decimal,15),
                new SQLiteParameter("@SalesQty", DbType.Decimal,15),
                new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
                new SQLiteParameter("@VIPDiscAmt", DbType.Decimal,15),
                new SQLiteParameter("@VIPPrice", DbType.Decimal,15),
                new SQLiteParameter("@FullMarkdownAmt", DbType.Decimal,15),
                new SQLiteParameter("@MarkdownAmt", DbType.Decimal,15),
                new SQLiteParameter("@DiscountAmt", DbType.Decimal,15),
                new SQLiteParameter("@TTLDiscAmt", DbType.Decimal,15),
                new SQLiteParameter("@SingleDiscPrice", DbType.Decimal,15),
                new SQLiteParameter("@SingleDiscAmt", DbType.Decimal,15),
                new SQLiteParameter("@SingleDiscById", DbType.String,50),
                new SQLiteParameter("@SingleDiscByCode", DbType.String,50),
                new SQLiteParameter("@SingleDiscByName", DbType.String,50),
                new SQLiteParameter("@DiscuntType", DbType.String,50),
                new SQLiteParameter("@DeductType", DbType.String,50),
                new SQLiteParameter("@DeductValue", DbType.Decimal,15),
                new SQLiteParameter("@SalespersonId", DbType.String,50),
                new SQLiteParameter("@SalespersonCode", DbType.String,50),
                new SQLiteParameter("@SalespersonName", DbType.String,50),
                new SQLiteParameter("@MinPrice", DbType.Decimal,15),
                new SQLiteParameter("@CostPrice", DbType.Decimal,15),
                new SQLiteParameter("@Specificateion", DbType.String,50),
                new SQLiteParameter("@UnitName", DbType.String,50),
                new SQLiteParameter("@IsStock", DbType.Int16),
                new SQLiteParameter("@IsUpload", DbType.Int16),
                new SQLiteParameter("@IsDelete", DbType.Int16),
                new SQLiteParameter("@ReturnSalesId", DbType.String,50),
                new SQLiteParameter("@ReturnSalesNo", DbType.String,50),
                new SQLiteParameter("@ReturnSalesItemId", DbType.String,50),
                new SQLiteParameter("@CreatedTime", DbType.String,50),
                new SQLiteParameter("@CreatedBy", DbType.String,50),
                new SQLiteParameter("@StoreId", DbType.String,50),
                new SQLiteParameter("@ShardingDB", DbType.Int16),
                new SQLiteParameter("@SysUpdateTime", DbType.String,50),
                new SQLiteParameter("@SalesYear", DbType.String,50),
                new SQLiteParameter("@SalesMonth", DbType.String,50),
                new SQLiteParameter("@SalesType", DbType.String,50),
                new SQLiteParameter("@IsLabelPrint", DbType.String,50),
                new SQLiteParameter("@StoreName", DbType.String,50),
                new SQLiteParameter("@PYCode", DbType.String,50),
                new SQLiteParameter("@handoverId", DbType.String,50),
                new SQLiteParameter("@CategoryId", DbType.String,50),
                new SQLiteParameter("@CategoryName", DbType.String,50),
                new SQLiteParameter("@BrandName", DbType.String,50),
                new SQLiteParameter("@BrandId", DbType.String,50),
                new SQLiteParameter("@VendorId", DbType.String,50),
                new SQLiteParameter("@VendorName", DbType.String,50),
                new SQLiteParameter("@StoreSysCode", DbType.String,50),
                new SQLiteParameter("@SalesItemType", DbType.Int16),
                new SQLiteParameter("@Define1", DbType.String,50),
                new SQLiteParameter("@Define2", DbType.String,50),
                new SQLiteParameter("@Define3", DbType.String,50),
                new SQLiteParameter("@Define4", DbType.String,50),
                new SQLiteParameter("@Define5", DbType.String,50),
                new SQLiteParameter("@RoundAmt", DbType.Decimal,15),
                new SQLiteParameter("@IsFree", DbType.String,50),
                new SQLiteParameter("@UploadDataTime", DbType.String,50),
                new SQLiteParameter("@SelfNum", DbType.String,50),
                new SQLiteParameter("@SingleTTLDiscAmt", DbType.Decimal,15),
                new SQLiteParameter("@FullOrderTTLDiscAmt", DbType.Decimal,15),
                new SQLiteParameter("@allReturnQty", DbType.Decimal,15),
                new SQLiteParameter("@ShopPrice", DbType.Decimal,15),
                new SQLiteParameter("@ShopAmt", DbType.Decimal,15),
                new SQLiteParameter("@shoppeId", DbType.String,50),
                new SQLiteParameter("@shoppeNo", DbType.String,50),
                new SQLiteParameter("@shoppeName", DbType.String,50),
                new SQLiteParameter("@lyRate", DbType.Decimal,15),
                new SQLiteParameter("@PrintRemark1", DbType.String,50),
                new SQLiteParameter("@relatedType", DbType.String,50),
                new SQLiteParameter("@parentSpuId", DbType.String,50),
                new SQLiteParameter("@parentSpuName", DbType.String,50),
                new SQLiteParameter("@groupId", DbType.String,50),
                new SQLiteParameter("@groupName", DbType.String,50),
                new SQLiteParameter("@itemStatus", DbType.Int16),
                new SQLiteParameter("@returnReason", DbType.String,50)
            };
            // Up to index 34 these assignments are the same as in Add.
            parameters[0].Value = model.id;
            parameters[1].Value = model.salesId;
            parameters[2].Value = model.salesNo;
            parameters[3].Value = model.lineNo;
            parameters[4].Value = model.salesDate;
            parameters[5].Value = model.itemId;
            parameters[6].Value = model.itemCode;
            parameters[7].Value = model.itemName;
            parameters[8].Value = model.itemType;
            parameters[9].Value = model.measureFlag;
            parameters[10].Value = model.retailPrice;
            parameters[11].Value = model.salesPrice;
            parameters[12].Value = model.salesQty;
            parameters[13].Value = model.salesAmt;
            parameters[14].Value = model.vIPDiscAmt;
            parameters[15].Value = model.vipprice;
            parameters[16].Value = model.fullMarkdownAmt;
            parameters[17].Value = model.markdownAmt;
            parameters[18].Value = model.discountAmt;
            parameters[19].Value = model.tTLDiscAmt;
            parameters[20].Value = model.singleDiscPrice;
            parameters[21].Value = model.singleDiscAmt;
            parameters[22].Value = model.singleDiscById;
            parameters[23].Value = model.singleDiscByCode;
            parameters[24].Value = model.singleDiscByName;
            parameters[25].Value = model.discuntType;
            parameters[26].Value = model.deductType;
            parameters[27].Value = model.deductValue;
            parameters[28].Value = model.salespersonId;
            parameters[29].Value = model.salespersonCode;
            parameters[30].Value = model.salespersonName;
            parameters[31].Value = model.minPrice;
            parameters[32].Value = model.costPrice;
            parameters[33].Value = model.specificateion;
            parameters[34].Value = model.unitName;
            // IsStock is set to 1 whatever model.isStock holds.
            parameters[35].Value = 1;
            // IsUpload is set to 0. For example, a model with isUpload = 1 is still stored with 0,
            // so every replaced row is marked as not uploaded.
            parameters[36].Value = 0;
            // IsDelete is set to 0, so replacing a row that had been flagged as deleted stores it
            // unflagged.
            parameters[37].Value = 0;
            parameters[38].Value = model.returnSalesId;
            parameters[39].Value = model.returnSalesNo;
            parameters[40].Value = model.returnSalesItemId;
            parameters[41].Value = model.createdTime;
            parameters[42].Value = model.createdBy;
            parameters[43].Value = model.storeId;
            // ShardingDB is set to 1 instead of taking model.shardingDB.
            parameters[44].Value = 1;
            // From here to the end the assignments are the same as in Add again.
            parameters[45].Value = model.sysUpdateTime;
            parameters[46].Value = model.salesYear;
            parameters[47].Value = model.salesMonth;
            parameters[48].Value = model.salesType;
            parameters[49].Value = model.isLabelPrint;
            parameters[50].Value = model.storeName;
            parameters[51].Value = model.PYCode;
            parameters[52].Value = model.handoverId;
            parameters[53].Value = model.categoryId;
            parameters[54].Value = model.categoryName;
            parameters[55].Value = model.brandName;
            parameters[56].Value = model.brandId;
            parameters[57].Value = model.vendorId; //厂家ID
            parameters[58].Value = model.vendorName;
            parameters[59].Value = model.storeSysCode;
            parameters[60].Value = model.salesItemType;
            parameters[61].Value = model.define1;
            parameters[62].Value = model.define2;
            parameters[63].Value = model.define3;
            parameters[64].Value = model.define4;
            parameters[65].Value = model.define5;
            parameters[66].Value = model.roundAmt;
            parameters[67].Value = model.isFree; //赠品标识
            parameters[68].Value = model.uploadDataTime;
            parameters[69].Value = model.selfNum;
            parameters[70].Value = model.singleTTLDiscAmt;
            parameters[71].Value = model.fullOrderTTLDiscAmt;
            parameters[72].Value = model.allReturnQty;
            parameters[73].Value = model.shopPrice;
            parameters[74].Value = model.shopAmt;
            parameters[75].Value = model.shoppeId;
            parameters[76].Value = model.shoppeNo;
            parameters[77].Value = model.shoppeName;
            parameters[78].Value = model.lyRate;
            parameters[79].Value = model.printRemark1;
            parameters[80].Value = model.relatedType;
            parameters[81].Value = model.parentSpuId;
            parameters[82].Value = model.parentSpuName;
            parameters[83].Value = model.groupId;
            parameters[84].Value = model.groupName;
            parameters[85].Value = model.itemStatus;
            parameters[86].Value = model.returnReason;
            // As in Add, the command is returned without running; the replace takes effect only
            // when the caller executes it.
            dbSqlCommand.Sql = strSql.ToString();
            dbSqlCommand.Parameters = parameters;
            return dbSqlCommand;
        }

        /// <summary>
        /// 获取明细列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // GetList builds a paged SELECT * over the table and runs it at once. The full column
            // set it returns is what DataTableToList expects.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM pos_pre_salesdetail ");
            // strWhere is appended exactly as given, right after the table name, so it must bring
            // its own keyword, for example where SalesId=@SalesId order by LineNo. Its
            // placeholders must be supplied through parameter. A null or empty string pages
            // through the whole table. strWhere must not hold its own limit clause, because one is
            // always added after it.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is counted from 1. With pageSize 20 and pageIndex 3 this appends limit 20
            // offset 40, which skips the first 40 rows. Both numbers are formatted into the text,
            // not bound. The row order across pages is whatever order by strWhere gives; without
            // one, SQLite does not promise a stable order between pages.
            strSql.AppendFormat(" limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            string connKc;
            Common.Utils.GetDefaultSalesConnect(out connKc);
            // The query runs through the SalesHelper singleton's SQL helper with the caller's
            // parameters, and the helper's DataSet is returned as it is.
            return SalesHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 根据dt获取list列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<PreSalesDetailMaster> DataTableToList(DataTable dt)
        {
            // The list is created before the check, so a null table or a table with no rows gives
            // an empty list, never null.
            List<PreSalesDetailMaster> modelList = new List<PreSalesDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Rows are mapped in table order, one model per row, so the list keeps the order
                // in which the query returned the rows.
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow row = dt.Rows[n];
                    // A new model is made for each row. A column that is DBNull leaves the
                    // matching field at whatever value a new PreSalesDetailMaster starts with.
                    PreSalesDetailMaster model = new PreSalesDetailMaster();
                    //为对象赋值  
                    if (row["id"] != DBNull.Value)
                    {
                        // Reading a row by a column name that the table lacks throws, so every
                        // column named in this loop must exist in dt. The SELECT * in GetList
                        // provides that; a narrower query would fail at the first missing column.
                        model.id = row["id"].ToString();
                    }

                    // Each block below uses the same pattern, a DBNull test and then a conversion.
                    // The converter matches the field type: Convert.ToString for text,
                    // Convert.ToDecimal for money and quantities, and Convert.ToInt32 for flags
                    // and small integers.
                    if (row["SalesId"] != DBNull.Value)
                    {
                        model.salesId = Convert.ToString(row["SalesId"]);
                    }

                    if (row["SalesNo"] != DBNull.Value)
                    {
                        model.salesNo = Convert.ToString(row["SalesNo"]);
                    }

                    if (row["LineNo"] != DBNull.Value)
                    {
                        // A LineNo value that cannot be converted makes Convert.ToInt32 throw, and
                        // the whole call fails instead of skipping that row.
                        model.lineNo = Convert.ToInt32(row["LineNo"]);
                    }

                    if (row["SalesDate"] != DBNull.Value)
                    {
                        model.salesDate = Convert.ToString(row["SalesDate"]);
                    }

                    if (row["ItemId"] != DBNull.Value)
                    {
                        model.itemId = Convert.ToString(row["ItemId"]);
                    }

                    if (row["ItemCode"] != DBNull.Value)
                    {
                        model.itemCode = Convert.ToString(row["ItemCode"]);
                    }

                    if (row["ItemName"] != DBNull.Value)
                    {
                        model.itemName = Convert.ToString(row["ItemName"]);
                    }

                    if (row["ItemType"] != DBNull.Value)
                    {
                        model.itemType = Convert.ToString(row["ItemType"]);
                    }

                    if (row["MeasureFlag"] != DBNull.Value)
                    {
                        model.measureFlag = Convert.ToString(row["MeasureFlag"]);
                    }

                    if (row["RetailPrice"] != DBNull.Value)
                    {
                        // Decimal columns go through Convert.ToDecimal, so a stored 12.5 becomes
                        // 12.5m. Text that does not parse throws and stops the mapping of the
                        // whole table.
                        model.retailPrice = Convert.ToDecimal(row["RetailPrice"]);
                    }

                    if (row["SalesPrice"] != DBNull.Value)
                    {
                        model.salesPrice = Convert.ToDecimal(row["SalesPrice"]);
                    }

                    if (row["SalesQty"] != DBNull.Value)
                    {
                        model.salesQty = Convert.ToDecimal(row["SalesQty"]);
                    }

                    if (row["SalesAmt"] != DBNull.Value)
                    {
                        model.salesAmt = Convert.ToDecimal(row["SalesAmt"]);
                    }

                    if (row["VIPDiscAmt"] != DBNull.Value)
                    {
                        model.vIPDiscAmt = Convert.ToDecimal(row["VIPDiscAmt"]);
                    }

                    if (row["VIPPrice"] != DBNull.Value)
                    {
                        // The VIPPrice column fills the field named vipprice, the same field that
                        // Add and Replace bind to @VIPPrice.
                        model.vipprice = Convert.ToDecimal(row["VIPPrice"]);
                    }

                    if (row["FullMarkdownAmt"] != DBNull.Value)
                    {
                        model.fullMarkdownAmt = Convert.ToDecimal(row["FullMarkdownAmt"]);
                    }

                    if (row["MarkdownAmt"] != DBNull.Value)
                    {
                        model.markdownAmt = Convert.ToDecimal(row["MarkdownAmt"]);
                    }

                    if (row["DiscountAmt"] != DBNull.Value)
                    {
                        model.discountAmt = Convert.ToDecimal(row["DiscountAmt"]);
                    }

                    if (row["TTLDiscAmt"] != DBNull.Value)
                    {
                        model.tTLDiscAmt = Convert.ToDecimal(row["TTLDiscAmt"]);
                    }

                    if (row["SingleDiscPrice"] != DBNull.Value)
                    {
                        model.singleDiscPrice = Convert.ToDecimal(row["SingleDiscPrice"]);
                    }

                    if (row["SingleDiscAmt"] != DBNull.Value)
                    {
                        model.singleDiscAmt = Convert.ToDecimal(row["SingleDiscAmt"]);
                    }

                    if (row["SingleDiscById"] != DBNull.Value)
                    {
                        model.singleDiscById = Convert.ToString(row["SingleDiscById"]);
                    }

                    if (row["SingleDiscByCode"] != DBNull.Value)
                    {
                        model.singleDiscByCode = Convert.ToString(row["SingleDiscByCode"]);
                    }

                    if (row["SingleDiscByName"] != DBNull.Value)
                    {
                        model.singleDiscByName = Convert.ToString(row["SingleDiscByName"]);
                    }

                    if (row["DiscuntType"] != DBNull.Value)
                    {
                        model.discuntType = Convert.ToString(row["DiscuntType"]);
                    }

                    if (row["DeductType"] != DBNull.Value)
                    {
                        model.deductType = Convert.ToString(row["DeductType"]);
                    }

                    if (row["DeductValue"] != DBNull.Value)
                    {
                        // DeductValue is the only numeric value among the discount and deduction
                        // text columns around it.
                        model.deductValue = Convert.ToDecimal(row["DeductValue"]);
                    }

                    if (row["SalespersonId"] != DBNull.Value)
                    {
                        model.salespersonId = Convert.ToString(row["SalespersonId"]);
                    }

                    if (row["SalespersonCode"] != DBNull.Value)
                    {
                        model.salespersonCode = Convert.ToString(row["SalespersonCode"]);
                    }

                    if (row["SalespersonName"] != DBNull.Value)
                    {
                        model.salespersonName = Convert.ToString(row["SalespersonName"]);
                    }

                    if (row["MinPrice"] != DBNull.Value)
                    {
                        model.minPrice = Convert.ToDecimal(row["MinPrice"]);
                    }

                    if (row["CostPrice"] != DBNull.Value)
                    {
                        model.costPrice = Convert.ToDecimal(row["CostPrice"]);
                    }

                    if (row["Specificateion"] != DBNull.Value)
                    {
                        model.specificateion = Convert.ToString(row["Specificateion"]);
                    }

                    if (row["UnitName"] != DBNull.Value)
                    {
                        model.unitName = Convert.ToString(row["UnitName"]);
                    }

                    // IsStock, IsUpload and IsDelete come back as Int32 values, so a row written
                    // by Replace reads back as 1, 0 and 0.
                    if (row["IsStock"] != DBNull.Value)
                    {
                        model.isStock = Convert.ToInt32(row["IsStock"]);
                    }

                    if (row["IsUpload"] != DBNull.Value)
                    {
                        model.isUpload = Convert.ToInt32(row["IsUpload"]);
                    }

                    if (row["IsDelete"] != DBNull.Value)
                    {
                        model.isDelete = Convert.ToInt32(row["IsDelete"]);
                    }

                    if (row["ReturnSalesId"] != DBNull.Value)
                    {
                        model.returnSalesId = Convert.ToString(row["ReturnSalesId"]);
                    }

                    if (row["ReturnSalesNo"] != DBNull.Value)
                    {
                        model.returnSalesNo = Convert.ToString(row["ReturnSalesNo"]);
                    }

                    if (row["ReturnSalesItemId"] != DBNull.Value)
                    {
                        model.returnSalesItemId = Convert.ToString(row["ReturnSalesItemId"]);
                    }

                    // CreatedTime is kept as text, as it was bound; nothing here parses it into a
                    // date.
                    if (row["CreatedTime"] != DBNull.Value)
                    {
                        model.createdTime = Convert.ToString(row["CreatedTime"]);
                    }

                    if (row["CreatedBy"] != DBNull.Value)
                    {
                        model.createdBy = Convert.ToString(row["CreatedBy"]);
                    }

                    if (row["StoreId"] != DBNull.Value)
                    {
                        model.storeId = Convert.ToString(row["StoreId"]);
                    }

                    if (row["ShardingDB"] != DBNull.Value)
                    {
                        // ShardingDB is also read as Int32. Replace always stores 1 in this
                        // column.
                        model.shardingDB = Convert.ToInt32(row["ShardingDB"]);
                    }

                    if (row["SysUpdateTime"] != DBNull.Value)
                    {
                        model.sysUpdateTime = Convert.ToString(row["SysUpdateTime"]);
                    }

                    if (row["SalesYear"] != DBNull.Value)
                    {
                        model.salesYear = Convert.ToString(row["SalesYear"]);
                    }

                    if (row["SalesMonth"] != DBNull.Value)
                    {
                        model.salesMonth = Convert.ToString(row["SalesMonth"]);
                    }

                    if (row["SalesType"] != DBNull.Value)
                    {
                        model.salesType = Convert.ToString(row["SalesType"]);
                    }

                    if (row["IsLabelPrint"] != DBNull.Value)
                    {
                        // IsLabelPrint stays a string, matching its String parameter in Add and
                        // Replace.
                        model.isLabelPrint = Convert.ToString(row["IsLabelPrint"]);
                    }

                    if (row["StoreName"] != DBNull.Value)
                    {
                        model.storeName = Convert.ToString(row["StoreName"]);
                    }

                    if (row["PYCode"] != DBNull.Value)
                    {
                        model.PYCode = Convert.ToString(row["PYCode"]);
                    }

                    if (row["handoverId"] != DBNull.Value)
                    {
                        model.handoverId = Convert.ToString(row["handoverId"]);
                    }

                    if (row["CategoryId"] != DBNull.Value)
                    {
                        model.categoryId = Convert.ToString(row["CategoryId"]);
                    }

                    if (row["CategoryName"] != DBNull.Value)
                    {
                        model.categoryName = Convert.ToString(row["CategoryName"]);
                    }

                    if (row["BrandName"] != DBNull.Value)
                    {
                        model.brandName = Convert.ToString(row["BrandName"]);
                    }

                    if (row["BrandId"] != DBNull.Value)
                    {
                        model.brandId = Convert.ToString(row["BrandId"]);
                    }

                    if (row["VendorId"] != DBNull.Value)
                    {
                        model.vendorId = Convert.ToString(row["VendorId"]);
                    }

                    if (row["VendorName"] != DBNull.Value)
                    {
                        model.vendorName = Convert.ToString(row["VendorName"]);
                    }

                    if (row["StoreSysCode"] != DBNull.Value)
                    {
                        model.storeSysCode = Convert.ToString(row["StoreSysCode"]);
                    }

                    if (row["SalesItemType"] != DBNull.Value)
                    {
                        // SalesItemType is converted with Convert.ToInt32, while ItemType and
                        // SalesType above are read as strings.
                        model.salesItemType = Convert.ToInt32(row["SalesItemType"]);
                    }

                    // Define1 through Define5 are each read on their own, so a row can have some
                    // of them filled and others left at the model's default.
                    if (row["Define1"] != DBNull.Value)
                    {
                        model.define1 = Convert.ToString(row["Define1"]);
                    }

                    if (row["Define2"] != DBNull.Value)
                    {
                        model.define2 = Convert.ToString(row["Define2"]);
                    }

                    if (row["Define3"] != DBNull.Value)
                    {
                        model.define3 = Convert.ToString(row["Define3"]);
                    }

                    if (row["Define4"] != DBNull.Value)
                    {
                        model.define4 = Convert.ToString(row["Define4"]);
                    }

                    if (row["Define5"] != DBNull.Value)
                    {
                        model.define5 = Convert.ToString(row["Define5"]);
                    }

                    if (row["RoundAmt"] != DBNull.Value)
                    {
                        model.roundAmt = Convert.ToDecimal(row["RoundAmt"]);
                    }

                    if (row["IsFree"] != DBNull.Value)
                    {
                        // IsFree is read as a string, the same type it is bound with.
                        model.isFree = Convert.ToString(row["IsFree"]);
                    }

                    if (row["UploadDataTime"] != DBNull.Value)
                    {
                        model.uploadDataTime = Convert.ToString(row["UploadDataTime"]);
                    }

                    if (row["SelfNum"] != DBNull.Value)
                    {
                        model.selfNum = Convert.ToString(row["SelfNum"]);
                    }

                    if (row["SingleTTLDiscAmt"] != DBNull.Value)
                    {
                        model.singleTTLDiscAmt = Convert.ToDecimal(row["SingleTTLDiscAmt"]);
                    }

                    if (row["FullOrderTTLDiscAmt"] != DBNull.Value)
                    {
                        model.fullOrderTTLDiscAmt = Convert.ToDecimal(row["FullOrderTTLDiscAmt"]);
                    }

                    if (row["allReturnQty"] != DBNull.Value)
                    {
                        // allReturnQty is read with Convert.ToDecimal, like the Shop amounts that
                        // follow.
                        model.allReturnQty = Convert.ToDecimal(row["allReturnQty"]);
                    }

                    if (row["ShopPrice"] != DBNull.Value)
                    {
                        model.shopPrice = Convert.ToDecimal(row["ShopPrice"]);
                    }

                    if (row["ShopAmt"] != DBNull.Value)
                    {
                        model.shopAmt = Convert.ToDecimal(row["ShopAmt"]);
                    }

                    if (row["shoppeId"] != DBNull.Value)
                    {
                        model.shoppeId = Convert.ToString(row["shoppeId"]);
                    }

                    if (row["shoppeNo"] != DBNull.Value)
                    {
                        model.shoppeNo = Convert.ToString(row["shoppeNo"]);
                    }

                    if (row["shoppeName"] != DBNull.Value)
                    {
                        model.shoppeName = Convert.ToString(row["shoppeName"]);
                    }

                    if (row["lyRate"] != DBNull.Value)
                    {
                        model.lyRate = Convert.ToDecimal(row["lyRate"]);
                    }

                    if (row["PrintRemark1"] != DBNull.Value)
                    {
                        model.printRemark1 = Convert.ToString(row["PrintRemark1"]);
                    }

                    if (row["relatedType"] != DBNull.Value)
                    {
                        model.relatedType = Convert.ToString(row["relatedType"]);
                    }

                    if (row["parentSpuId"] != DBNull.Value)
                    {
                        model.parentSpuId = Convert.ToString(row["parentSpuId"]);
                    }

                    if (row["parentSpuName"] != DBNull.Value)
                    {
                        model.parentSpuName = Convert.ToString(row["parentSpuName"]);
                    }

                    if (row["groupId"] != DBNull.Value)
                    {
                        model.groupId = Convert.ToString(row["groupId"]);
                    }

                    if (row["groupName"] != DBNull.Value)
                    {
                        model.groupName = Convert.ToString(row["groupName"]);
                    }

                    if (row["itemStatus"] != DBNull.Value)
                    {
                        // itemStatus is the last integer field, and returnReason after it is the
                        // last column mapped. isRemindClock, which the update methods below write,
                        // is never read into the model.
                        model.itemStatus = Convert.ToInt32(row["itemStatus"]);
                    }

                    if (row["returnReason"] != DBNull.Value)
                    {
                        model.returnReason = Convert.ToString(row["returnReason"]);
                    }
                    // The model is added even if every column was DBNull, so the list length
                    // equals the table's row count whenever no conversion throws.
                    modelList.Add(model);


                }
            }
            return modelList;
        }

        /// <summary>
        /// 更新明细Define2字段
        /// </summary>
        /// <param name="id"></param>
        /// <param name="Values"></param>
        /// <returns></returns>
        public int UpdateDefine1(string id, string Values)
        {
            // Writes the Define2 column of the row whose id matches. Unlike Add and Replace, it
            // runs the statement at once.
            DBSQLCommand dbSqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Only Define2 changes; Define1 and all other columns keep their values. Values is
            // bound as given, with no trimming or checking here.
            strSql.Append(" update  pos_pre_salesdetail set Define2 = @Define2");
            // An id that matches no row updates nothing, and the method still returns the helper's
            // result normally.
            strSql.Append(" where id=@id ");
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@id", DbType.String,50),
                new SQLiteParameter("@Define2", DbType.String,50)
            };
            // Index 0 is @id and index 1 is @Define2, the reverse of their order in the SQL text.
            // That works because the parameters are bound by name.
            parameters[0].Value = id;
            parameters[1].Value = Values;
            dbSqlCommand.Sql = strSql.ToString();
            dbSqlCommand.Parameters = parameters;
            // The return value is whatever the helper's ExecuteNonQuery reports for this
            // statement.
            return SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新预存单明细提醒状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="Values"></param>
        /// <returns></returns>
        public int UpdateRemindStatus(string id, string Values)
        {
            // Sets isRemindClock on a single detail row, found by id, and runs the statement
            // immediately.
            DBSQLCommand dbSqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // isRemindClock is not in the column lists of Add or Replace. In this class it is
            // written only here and in PLUpdateRemindStatus.
            strSql.Append(" update  pos_pre_salesdetail set isRemindClock = @isRemindClock");
            strSql.Append(" where id=@id ");
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@id", DbType.String,50),
                new SQLiteParameter("@isRemindClock", DbType.String,1)
            };
            // Only the row whose id equals this value is updated; an unknown id changes nothing.
            parameters[0].Value = id;
            // The status parameter is declared with size 1, matching the one-character '0' that
            // PLUpdateRemindStatus writes.
            parameters[1].Value = Values;
            dbSqlCommand.Sql = strSql.ToString();
            dbSqlCommand.Parameters = parameters;
            // Runs through the same SalesHelper singleton as the other immediate methods and
            // returns its ExecuteNonQuery result.
            return SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 更新整单明细状态
        /// </summary>
        /// <param name="strSalesId"></param>
        /// <returns></returns>
        public int PLUpdateRemindStatus(string strSalesId)
        {
            // Resets isRemindClock to '0' on every detail line of one sale at once, whereas
            // UpdateRemindStatus touches a single line.
            DBSQLCommand dbSqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // The '0' is written into the SQL text as a literal, so only the sales id needs
            // binding.
            strSql.Append(" update  pos_pre_salesdetail set isRemindClock = '0'");
            // Every row that shares the given salesId is changed; a salesId with no lines changes
            // nothing.
            strSql.Append(" where salesId = @salesId ");
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@salesId", DbType.String,50)
            };
            parameters[0].Value = strSalesId;
            dbSqlCommand.Sql = strSql.ToString();
            dbSqlCommand.Parameters = parameters;
            // The statement runs immediately, and the helper's ExecuteNonQuery result is returned.
            return SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
        }



        /// <summary>
        /// 删除明细-by ID
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DBSQLCommand Delete(string Id)
        {
            // Removes one detail line by id, but only builds the command, in the same style as Add
            // and Replace. Nothing is deleted until the caller runs the returned DBSQLCommand.
            DBSQLCommand dbSqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete from  pos_pre_salesdetail ");
            // The text ends in a semicolon, so the returned SQL is a complete statement on its
            // own.
            strSql.Append(" where id=@Id ; ");
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@Id", DbType.String,50)
            };
            // The id is bound as a string of size 50; an id that matches no row makes the delete
            // remove nothing when it runs.
            parameters[0].Value = Id;
            dbSqlCommand.Sql = strSql.ToString();
            dbSqlCommand.Parameters = parameters;
            return dbSqlCommand;
        }

        /// <summary>
        /// Deletes every detail line of one sale. Unlike Delete, it runs at once through the
        /// SalesHelper singleton and returns the helper's ExecuteNonQuery result.
        /// </summary>
        public int DeleteAll(string SalseId)
        {
            DBSQLCommand dbSqlCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete from  pos_pre_salesdetail ");
            // The match is on SalesId, so all lines of one ticket are removed together; an id with
            // no lines deletes nothing.
            strSql.Append(" where SalesId=@SalesId ; ");
            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@SalesId", DbType.String,50)
            };
            // The SalseId argument fills @SalesId, the only parameter in this statement.
            parameters[0].Value = SalseId;
            dbSqlCommand.Sql = strSql.ToString();
            dbSqlCommand.Parameters = parameters;
            // The statement runs here and is not returned as a command, so it cannot be grouped
            // with commands built by Add, Replace or Delete.
            return SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
        }
    }
}
