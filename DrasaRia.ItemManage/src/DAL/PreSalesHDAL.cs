/*
 * Builds and runs SQL against the pos_pre_salesh table, which holds order headers. Add, Update,
 * UpdateSalesAmt and UpdatePreSalesInfo only assemble a DBSQLCommand from SQL text and a
 * SQLiteParameter array and return it, so the caller chooses when to execute it.
 * UpdateSalesStatus, UpdateSalesInfo, UpdateSalesInfoKD and UpdateSalesCust execute their update
 * at once through SalesHelper and report whether a row changed. GetList reads one page of headers
 * whose Status is '0' as a DataSet. DataTableToList turns a table from such a SELECT * into
 * PreSalesHMaster objects. GetRecordCount counts rows that match a condition supplied by the
 * caller.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DrasaRia.TData;
using System.Collections.Generic;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.API;
namespace DrasaRia.ItemManage.DAL
{
	/// <summary>
	/// 数据访问类:PreSalesHDAL
	/// </summary>
	public class PreSalesHDAL
	{
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public DBSQLCommand Add(PreSalesHMaster model)
		{
            // Builds the insert for a new pending order header and returns it without running it,
            // so the caller decides when it executes and what it runs alongside.
            DBSQLCommand dBSQLCommand = new DBSQLCommand();
			// Every value is sent as a named SQLite parameter, so no model text is pasted into the
			// statement. The StringBuilder only joins fixed pieces of SQL.
			StringBuilder strSql=new StringBuilder();
			// The column list, the value list and the parameter array are kept in step by hand. A
			// column added in one place and missed in another fails at run time, not at compile
			// time.
			strSql.Append("insert into pos_pre_salesh(");
			// BeforeTTLPoint appears twice in this list and in the value list below. Both places
			// take the one @BeforeTTLPoint parameter, so the column counts still match.
			strSql.Append("Id,StoreId,SalesNo,SerialNum,SalesType,SalesDate,SalesTime,RetailAmt,SalesAmt,SalesQty,VIPDiscAmt,DiscountAmt,FullMarkdownAmt,FullMarkdownName,FullMarkdownNo,TTLDiscAmt,TTLDiscById,TTLDiscByCode,TTLDiscByName,TTLPointValue,PayAmt,ChangeAmt,CustId,CustCode,CustName,CustPhone,BirthDay,CustGradeId,CustGradeCode,CustGradeName,POSId,POSType,AutoSalesRemind,Remark,CashierId,CashierCode,CashierName,SalesmanId1,SalesmanCode1,SalesmanName1,SalesmanId2, SalesmanCode2, SalesmanName2,IsUpload,IsDelete,ReturnSalesId,ReturnSalesNo,VoidSalesId,VoidSalesNo,VoidSalesBy,VoidSalesTime,CreatedBy,CreatedTime,ShardingDB,SysUpdateTime,SalesYear,SalesMonth,BeforeTTLPoint,Status,PayStatus,BeforeTTLPoint,CostAmt,RoundAmt,CustBalance,StoreName,PayInfo,handoverId,CustAddr,allDiscAmt,StoreSysCode,Define1,Define2,UploadDataTime,SingleTTLDiscAmt,FullOrderTTLDiscAmt,cancelStatus,deliverFee,orderChannel,SaleStatus,mealNo,printNum,printTime,selfAddrId,boxFee,serviceFee,ttlTeaAmt,tableId,tableCode,tableName,areaId,areaCode,areaName,personNum,teaAmt");
			// Each value placeholder fills the column at the same position in the column list
			// above. The two lists must be reordered together, or values land in the wrong
			// columns.
			strSql.Append(") values (");
            // Every placeholder here needs an entry with the same name in the parameter array
            // below. The array order does not have to follow this list, because values bind by
            // name. The index assignments further down do depend on the array order.
            strSql.Append("@Id,@StoreId,@SalesNo,@SerialNum,@SalesType,@SalesDate,@SalesTime,@RetailAmt,@SalesAmt,@SalesQty,@VIPDiscAmt,@DiscountAmt,@FullMarkdownAmt,@FullMarkdownName,@FullMarkdownNo,@TTLDiscAmt,@TTLDiscById,@TTLDiscByCode,@TTLDiscByName,@TTLPointValue,@PayAmt,@ChangeAmt,@CustId,@CustCode,@CustName,@CustPhone,@BirthDay,@CustGradeId,@CustGradeCode,@CustGradeName,@POSId,@POSType,@AutoSalesRemind,@Remark,@CashierId,@CashierCode,@CashierName,@SalesmanId1,@SalesmanCode1,@SalesmanName1,@SalesmanId2,@SalesmanCode2,@SalesmanName2,@IsUpload,@IsDelete,@ReturnSalesId,@ReturnSalesNo,@VoidSalesId,@VoidSalesNo,@VoidSalesBy,@VoidSalesTime,@CreatedBy,@CreatedTime,@ShardingDB,@SysUpdateTime,@SalesYear,@SalesMonth,@BeforeTTLPoint,@Status,@PayStatus,@BeforeTTLPoint,@CostAmt,@RoundAmt,@CustBalance,@StoreName,@PayInfo,@handoverId,@CustAddr,@allDiscAmt,@StoreSysCode,@Define1,@Define2,@UploadDataTime,@SingleTTLDiscAmt,@FullOrderTTLDiscAmt,@cancelStatus,@deliverFee,@orderChannel,@SaleStatus,@mealNo,@printNum,@printTime,@selfAddrId,@boxFee,@serviceFee,@ttlTeaAmt,@tableId,@tableCode,@tableName,@areaId,@areaCode,@areaName,@personNum,@teaAmt");
			strSql.Append(") ");
            
			// Values are assigned below by array position, not by name. Inserting or removing a
			// parameter here shifts every later index, and the wrong model field then goes into
			// the wrong column.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@SalesNo", DbType.String,50),
					new SQLiteParameter("@SerialNum", DbType.String,50),
					new SQLiteParameter("@SalesType", DbType.String,50),
					new SQLiteParameter("@SalesDate", DbType.String,50),
					new SQLiteParameter("@SalesTime", DbType.String,50),
					new SQLiteParameter("@RetailAmt", DbType.Decimal,15),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
					new SQLiteParameter("@SalesQty", DbType.Decimal,15),
					new SQLiteParameter("@VIPDiscAmt", DbType.Decimal,15),
					new SQLiteParameter("@DiscountAmt", DbType.Decimal,15),
					new SQLiteParameter("@FullMarkdownAmt", DbType.Decimal,15),
					new SQLiteParameter("@FullMarkdownName", DbType.String,50),
					new SQLiteParameter("@FullMarkdownNo", DbType.String,50),
					new SQLiteParameter("@TTLDiscAmt", DbType.Decimal,15),
					new SQLiteParameter("@TTLDiscById", DbType.String,50),
					new SQLiteParameter("@TTLDiscByCode", DbType.String,50),
					new SQLiteParameter("@TTLDiscByName", DbType.String,50),
					new SQLiteParameter("@TTLPointValue", DbType.Decimal,15),
					new SQLiteParameter("@PayAmt", DbType.Decimal,15),
					new SQLiteParameter("@ChangeAmt", DbType.Decimal,15),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,50),
					new SQLiteParameter("@CustName", DbType.String,50),
					new SQLiteParameter("@CustPhone", DbType.String,50),
					new SQLiteParameter("@BirthDay", DbType.String,50),
					new SQLiteParameter("@CustGradeId", DbType.String,50),
					new SQLiteParameter("@CustGradeCode", DbType.String,50),
					new SQLiteParameter("@CustGradeName", DbType.String,50),
					new SQLiteParameter("@POSId", DbType.String,50),
					new SQLiteParameter("@POSType", DbType.String,50),
					new SQLiteParameter("@AutoSalesRemind", DbType.Int16),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@CashierId", DbType.String,50),
					new SQLiteParameter("@CashierCode", DbType.String,50),
					new SQLiteParameter("@CashierName", DbType.String,50),
					new SQLiteParameter("@SalesmanId1", DbType.String,50),
					new SQLiteParameter("@SalesmanCode1", DbType.String,50),
					new SQLiteParameter("@SalesmanName1", DbType.String,50),
                    new SQLiteParameter("@SalesmanId2", DbType.String,50),
                    new SQLiteParameter("@SalesmanCode2", DbType.String,50),
                    new SQLiteParameter("@SalesmanName2", DbType.String,50),
					new SQLiteParameter("@IsUpload", DbType.Int16),
					new SQLiteParameter("@IsDelete", DbType.Int16),
					new SQLiteParameter("@ReturnSalesId", DbType.String,50),
					new SQLiteParameter("@ReturnSalesNo", DbType.String,50),
					new SQLiteParameter("@VoidSalesId", DbType.String,50),
					new SQLiteParameter("@VoidSalesNo", DbType.String,50),
					new SQLiteParameter("@VoidSalesBy", DbType.String,50),
					new SQLiteParameter("@VoidSalesTime", DbType.String,50),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@CreatedTime", DbType.String,50),
					new SQLiteParameter("@ShardingDB", DbType.Int16),
					new SQLiteParameter("@SysUpdateTime", DbType.String,50),
					new SQLiteParameter("@SalesYear", DbType.String,50),
					new SQLiteParameter("@SalesMonth", DbType.String,50),
					new SQLiteParameter("@Status", DbType.String,50),
					new SQLiteParameter("@PayStatus", DbType.String,50),
					new SQLiteParameter("@BeforeTTLPoint", DbType.Decimal,15),
					new SQLiteParameter("@CostAmt", DbType.Decimal,15),
					new SQLiteParameter("@RoundAmt", DbType.Decimal,15),
					new SQLiteParameter("@CustBalance", DbType.Decimal,15),
					new SQLiteParameter("@StoreName", DbType.String,50),
					new SQLiteParameter("@PayInfo", DbType.String,50),
					new SQLiteParameter("@handoverId", DbType.String,50),
					new SQLiteParameter("@CustAddr", DbType.String,50),
					new SQLiteParameter("@allDiscAmt", DbType.Decimal,15),
					new SQLiteParameter("@StoreSysCode", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@UploadDataTime", DbType.String,50),
					new SQLiteParameter("@SingleTTLDiscAmt", DbType.Decimal,15),
					new SQLiteParameter("@FullOrderTTLDiscAmt", DbType.Decimal,15),
					new SQLiteParameter("@cancelStatus", DbType.String,50),
					new SQLiteParameter("@deliverFee", DbType.Decimal,15),
					new SQLiteParameter("@orderChannel", DbType.String,50),
					new SQLiteParameter("@SaleStatus", DbType.String,50),
					new SQLiteParameter("@mealNo", DbType.String,50),
					new SQLiteParameter("@printNum", DbType.Int16),
					new SQLiteParameter("@printTime", DbType.String,50),
					new SQLiteParameter("@selfAddrId", DbType.String,50),
					new SQLiteParameter("@boxFee", DbType.Decimal,15),
					new SQLiteParameter("@serviceFee", DbType.Decimal,15),
					new SQLiteParameter("@ttlTeaAmt", DbType.Decimal,15),
					new SQLiteParameter("@tableId", DbType.String,50),
					new SQLiteParameter("@tableCode", DbType.String,50),
					new SQLiteParameter("@tableName", DbType.String,50),
					new SQLiteParameter("@areaId", DbType.String,50),
					new SQLiteParameter("@areaCode", DbType.String,50),
					new SQLiteParameter("@areaName", DbType.String,50),
					new SQLiteParameter("@personNum", DbType.Int16),
                    new SQLiteParameter("@teaAmt", DbType.Decimal,15)};
			// Each index must point to the parameter declared at the same position above. For
			// example, index 57 is @Status and index 59 is @BeforeTTLPoint.
			parameters[0].Value = model.id;
			// Id is the key that every update and status method in this class matches in its WHERE
			// clause. If two rows shared an Id, those updates would change both rows.
			parameters[1].Value = model.storeId;
			parameters[2].Value = model.salesNo;
			parameters[3].Value = model.serialNum;
			parameters[4].Value = model.salesType;
			// SalesDate and SalesTime go in as strings, exactly as the model holds them. GetList
			// later orders by SalesTime, so the format of that text decides the list order.
			parameters[5].Value = model.salesDate;
			parameters[6].Value = model.salesTime;
			// Add computes nothing from order lines. RetailAmt, SalesAmt and SalesQty are whatever
			// the caller put into the model.
			parameters[7].Value = model.retailAmt;
			parameters[8].Value = model.salesAmt;
			parameters[9].Value = model.salesQty;
			// The discount amounts at indices 10 to 12 and 15 are stored as given. No update
			// method in this class rewrites them, so the values written here stay until another
			// statement changes them.
			parameters[10].Value = model.vIPDiscAmt;
			parameters[11].Value = model.discountAmt;
			parameters[12].Value = model.fullMarkdownAmt;
			parameters[13].Value = model.fullMarkdownName;
			parameters[14].Value = model.fullMarkdownNo;
			parameters[15].Value = model.tTLDiscAmt;
			parameters[16].Value = model.tTLDiscById;
			parameters[17].Value = model.tTLDiscByCode;
			parameters[18].Value = model.tTLDiscByName;
			parameters[19].Value = model.tTLPointValue;
            // PayAmt and ChangeAmt are written as the model holds them. Update, UpdateSalesAmt or
            // UpdateSalesInfoKD can later replace PayAmt, but no update here touches ChangeAmt.
            parameters[20].Value = model.payAmt;
			parameters[21].Value = model.changeAmt;
			// The customer fields are a snapshot of the model at insert time. UpdateSalesCust,
			// UpdateSalesInfo and Update each rewrite a different subset of them later.
			parameters[22].Value = model.custId;
			parameters[23].Value = model.custCode;
			parameters[24].Value = model.custName;
			parameters[25].Value = model.custPhone;
			parameters[26].Value = model.birthDay;
			// CustGradeName is written only here. Update rewrites the grade id and code but leaves
			// the grade name as inserted.
			parameters[27].Value = model.custGradeId;
			parameters[28].Value = model.custGradeCode;
			parameters[29].Value = model.custGradeName;
			parameters[30].Value = model.pOSId;
			parameters[31].Value = model.pOSType;
			// autoSalesRemind goes into an Int16 parameter, and DataTableToList reads the column
			// back with Convert.ToInt32.
			parameters[32].Value = model.autoSalesRemind;
			parameters[33].Value = model.remark;
			parameters[34].Value = model.cashierId;
			parameters[35].Value = model.cashierCode;
			parameters[36].Value = model.cashierName;
			// Two salesman slots are stored. Update, UpdateSalesInfo and UpdateSalesInfoKD rewrite
			// only slot 1, so slot 2 keeps what this insert wrote.
			parameters[37].Value = model.salesmanId1;
			parameters[38].Value = model.salesmanCode1;
			parameters[39].Value = model.salesmanName1;
			parameters[40].Value = model.salesmanId2;
            parameters[41].Value = model.salesmanCode2;
            parameters[42].Value = model.salesmanName2;
			// IsUpload and IsDelete are always written as 0 here, whatever the model holds, so a
			// newly added order always starts as not uploaded and not deleted.
			parameters[43].Value = 0;
			parameters[44].Value = 0;
			// The return and void references are stored as the model holds them. No update in this
			// class changes them afterwards.
			parameters[45].Value = model.returnSalesId;
			parameters[46].Value = model.returnSalesNo;
			parameters[47].Value = model.voidSalesId;
			parameters[48].Value = model.voidSalesNo;
			parameters[49].Value = model.voidSalesBy;
			parameters[50].Value = model.voidSalesTime;
			// CreatedBy and CreatedTime are set only by this insert. None of the update statements
			// in this class include them.
			parameters[51].Value = model.createdBy;
			parameters[52].Value = model.createdTime;
			// ShardingDB is always written as 1 on insert and ignores model.shardingDB.
			parameters[53].Value = 1;
			// SysUpdateTime also comes from the model. No update method in this class refreshes
			// it, so it keeps its insert-time value after later changes.
			parameters[54].Value = model.sysUpdateTime;
			// SalesYear and SalesMonth are separate strings. Nothing here derives them from
			// SalesDate, so the three agree only if the model's values agree.
			parameters[55].Value = model.salesYear;
			parameters[56].Value = model.salesMonth;
			// Status is bound as a string here. GetList lists an order only while this column
			// holds '0', so a row inserted with any other status does not appear in that list.
			parameters[57].Value = model.status;
			parameters[58].Value = model.payStatus;
			parameters[59].Value = model.beforeTTLPoint;
			// CostAmt, RoundAmt and CustBalance are written only here. No update in this class
			// sets them.
			parameters[60].Value = model.costAmt;
			parameters[61].Value = model.roundAmt;
			parameters[62].Value = model.custBalance;
			// Update can later rewrite StoreName, PayInfo and handoverId. The other columns in
			// this stretch stay as inserted.
			parameters[63].Value = model.storeName;
			parameters[64].Value = model.payInfo;
			parameters[65].Value = model.handoverId;
			parameters[66].Value = model.custAddr;
			parameters[67].Value = model.allDiscAmt;
			parameters[68].Value = model.storeSysCode;
			// Define1 and Define2 are stored as given. In this class only DataTableToList reads
			// them, and it copies them back unchanged.
			parameters[69].Value = model.define1;
			parameters[70].Value = model.define2;
			parameters[71].Value = model.uploadDataTime;
			// The split of the total discount into single-item and full-order parts is stored as
			// supplied. Neither part is checked against TTLDiscAmt here.
			parameters[72].Value = model.singleTTLDiscAmt;
			parameters[73].Value = model.fullOrderTTLDiscAmt;
			// cancelStatus, orderChannel and SaleStatus are separate columns from Status and
			// PayStatus. GetList filters on Status alone, so these three do not decide whether an
			// order is listed.
			parameters[74].Value = model.cancelStatus;
			parameters[75].Value = model.deliverFee;
			parameters[76].Value = model.orderChannel;
			parameters[77].Value = model.saleStatus;
			parameters[78].Value = model.mealNo;
			// printNum is bound as an Int16 parameter and printTime as a string. No method here
			// updates either one after the insert.
			parameters[79].Value = model.printNum;
			parameters[80].Value = model.printTime;
			parameters[81].Value = model.selfAddrId;
			// The fee and tea amounts at indices 82 to 84 and 92 are written only on insert.
			// Update does not include them.
			parameters[82].Value = model.boxFee;
			parameters[83].Value = model.serviceFee;
			parameters[84].Value = model.ttlTeaAmt;
			// Table and area start with the model's values. UpdatePreSalesInfo replaces the six
			// columns together, and Update rewrites them along with many other columns.
			parameters[85].Value = model.tableId;
			parameters[86].Value = model.tableCode;
			parameters[87].Value = model.tableName;
			parameters[88].Value = model.areaId;
			parameters[89].Value = model.areaCode;
			parameters[90].Value = model.areaName;
			// personNum goes from the model's decimal straight into an Int16 parameter.
			// UpdateSalesInfo and UpdateSalesInfoKD first pass it through DataParse.GetInt into an
			// Int32 parameter.
			parameters[91].Value = model.personNum;
            parameters[92].Value = model.teaAmt;
            // The SQL text and the parameters travel together in the returned command. The caller
            // executes them as one unit.
            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;

            // Building the command writes nothing. The row exists only after the caller executes
            // the returned command.
            return dBSQLCommand;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(PreSalesHMaster model)
        {
            // Rewrites a fixed subset of header columns for the row with the given Id. Columns not
            // named here, such as discounts, fees, print data and upload flags, keep their stored
            // values.
            DBSQLCommand dBSQLCommand = new DBSQLCommand();
            // Every column in the SET list is overwritten with the model's current value, even one
            // that did not change. A partly filled model therefore replaces stored values with its
            // defaults, so a model loaded through DataTableToList carries the stored values
            // forward.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_pre_salesh set ");
            // PayAmt is assigned twice in this SET list. Both assignments use the same @PayAmt
            // parameter, so the column ends up with that one value.
            strSql.Append(" StoreId=@StoreId,SalesNo=@SalesNo,StoreName=@StoreName,Remark=@Remark,handoverId=@handoverId,StoreSysCode=@StoreSysCode,areaId=@areaId,areaCode=@areaCode,areaName=@areaName,tableId=@tableId,tableCode=@tableCode,tableName=@tableName,PayAmt=@PayAmt,PayInfo=@PayInfo,Status=@Status,BirthDay=@BirthDay,CustGradeId=@CustGradeId,CustGradeCode=@CustGradeCode,CustName=@CustName,CustPhone=@CustPhone,CustId=@CustId,CustCode=@CustCode,CustAddr=@CustAddr,POSId=@POSId,SalesDate=@SalesDate,SalesType=@SalesType,SalesQty=@SalesQty,RetailAmt=@RetailAmt,SalesAmt=@SalesAmt,PayAmt=@PayAmt,personNum=@personNum,SalesmanId1=@SalesmanId1,SalesmanCode1=@SalesmanCode1,SalesmanName1=@SalesmanName1,CashierId=@CashierId,CashierCode=@CashierCode,CashierName=@CashierName,SalesTime=@SalesTime,SalesYear=@SalesYear,SalesMonth=@SalesMonth");
            // Id is the only condition. Without this clause, the statement would overwrite every
            // row in the table.
            strSql.Append(" where Id=@Id ");
            // The order of this array must match the index assignments below. The order of the SET
            // list does not matter because parameters bind by name.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@SalesNo", DbType.String,50),
                    new SQLiteParameter("@StoreName", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@handoverId", DbType.String,50),
					new SQLiteParameter("@StoreSysCode", DbType.String,50),
					new SQLiteParameter("@areaId", DbType.String,50),
					new SQLiteParameter("@areaCode", DbType.String,50),
					new SQLiteParameter("@areaName", DbType.String,50),
					new SQLiteParameter("@tableId", DbType.String,50),
					new SQLiteParameter("@tableCode", DbType.String,50),
					new SQLiteParameter("@tableName", DbType.String,50),
                    new SQLiteParameter("@PayAmt", DbType.Decimal,15),
                    new SQLiteParameter("@PayInfo", DbType.String,50),
                    new SQLiteParameter("@Status", DbType.Int16),
                    new SQLiteParameter("@BirthDay", DbType.String,50),
					new SQLiteParameter("@CustGradeId", DbType.String,50),
					new SQLiteParameter("@CustGradeCode", DbType.String,50),
					new SQLiteParameter("@CustName", DbType.String,50),
					new SQLiteParameter("@CustPhone", DbType.String,50),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,50),
					new SQLiteParameter("@CustAddr", DbType.String,50),
                    new SQLiteParameter("@POSId", DbType.String,50),
					new SQLiteParameter("@SalesDate", DbType.String,50),
					new SQLiteParameter("@SalesType", DbType.String,50),
					new SQLiteParameter("@SalesQty", DbType.Decimal,15),
					new SQLiteParameter("@RetailAmt", DbType.Decimal,15),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
					new SQLiteParameter("@personNum", DbType.Int16),
					new SQLiteParameter("@SalesmanId1", DbType.String,50),
					new SQLiteParameter("@SalesmanCode1", DbType.String,50),
					new SQLiteParameter("@SalesmanName1", DbType.String,50),
                    new SQLiteParameter("@CashierId", DbType.String,50),
					new SQLiteParameter("@CashierCode", DbType.String,50),
					new SQLiteParameter("@CashierName", DbType.String,50),
					new SQLiteParameter("@SalesTime", DbType.String,50),
					new SQLiteParameter("@SalesYear", DbType.String,50),
					new SQLiteParameter("@SalesMonth", DbType.String,50)};
			// Index 0 is the Id used in the WHERE clause. If model.id matches no row, the command
			// changes nothing and raises no error.
			parameters[0].Value = model.id;
			// Indices follow the parameter array, not the SET list. For example, index 3 is
			// @StoreName because it is the fourth entry in the array.
			parameters[1].Value = model.storeId;
			parameters[2].Value = model.salesNo;
			parameters[3].Value = model.storeName;
			parameters[4].Value = model.remark;
			parameters[5].Value = model.handoverId;
			parameters[6].Value = model.storeSysCode;
			parameters[7].Value = model.areaId;
			parameters[8].Value = model.areaCode;
			parameters[9].Value = model.areaName;
			parameters[10].Value = model.tableId;
			parameters[11].Value = model.tableCode;
            parameters[12].Value = model.tableName;
			// PayAmt is rewritten, but ChangeAmt is not in the SET list. A new paid amount
			// therefore leaves the stored change as it was.
			parameters[13].Value = model.payAmt;
			parameters[14].Value = model.payInfo;
			// Status changes with this update. If the stored value stops matching the '0' filter,
			// the order drops out of GetList.
			parameters[15].Value = model.status;
			// Birthday, grade id and grade code are rewritten here. CustGradeName keeps its
			// inserted value because it is not in the SET list.
			parameters[16].Value = model.birthDay;
			parameters[17].Value = model.custGradeId;
			parameters[18].Value = model.custGradeCode;
			// These customer fields overlap those written by UpdateSalesCust. When both run, the
			// values from whichever ran last remain.
			parameters[19].Value = model.custName;
			parameters[20].Value = model.custPhone;
			parameters[21].Value = model.custId;
			parameters[22].Value = model.custCode;
			parameters[23].Value = model.custAddr;
			parameters[24].Value = model.pOSId;
            // SalesDate and SalesType are rewritten. SerialNum, POSType and the return and void
            // columns are not in the list, so they keep their stored values.
            parameters[25].Value = model.salesDate;
            parameters[26].Value = model.salesType;
			// These three values and PayAmt are the only numeric sales figures this update
			// rewrites.
			parameters[27].Value = model.salesQty;
			// personNum is bound as Int16 here, the same type that Add uses.
			parameters[28].Value = model.retailAmt;
			parameters[29].Value = model.salesAmt;
			parameters[30].Value = model.personNum;
			// Only the first salesman slot is rewritten. SalesmanId2, SalesmanCode2 and
			// SalesmanName2 stay as inserted.
			parameters[31].Value = model.salesmanId1;
			parameters[32].Value = model.salesmanCode1;
			parameters[33].Value = model.salesmanName1;
			parameters[34].Value = model.cashierId;
			// SalesTime is rewritten too. GetList sorts on it, so a new value can move the order
			// to another page of that list.
			parameters[35].Value = model.cashierCode;
			parameters[36].Value = model.cashierName;
			parameters[37].Value = model.salesTime;
			parameters[38].Value = model.salesYear;
			parameters[39].Value = model.salesMonth;
            // The SQL text and this parameter array go out as a pair. Executing the text with
            // another array would bind different values.
            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;
            return dBSQLCommand;
		}

        /// <summary>
        /// Writes one amount into SalesAmt, RetailAmt and PayAmt together. For example, salesAmt
        /// 58.50 leaves all three columns at 58.50, so any gap between retail and sales amount is
        /// lost after this call.
        /// </summary>
        public DBSQLCommand UpdateSalesAmt(string id, decimal salesAmt)
        {
            // Like Add and Update, this only builds the command. Nothing runs until the caller
            // executes it.
            DBSQLCommand dBSQLCommand = new DBSQLCommand();

            // Only the three amount columns are set. SalesQty, the discounts and ChangeAmt keep
            // their stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_pre_salesh set ");
            strSql.Append(" SalesAmt=@SalesAmt, ");
            strSql.Append(" RetailAmt=@SalesAmt, ");
            strSql.Append(" PayAmt=@SalesAmt ");
            strSql.Append(" where Id=@Id ");
            // One @SalesAmt parameter feeds all three placeholders, so two parameters are enough.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,15)};
            // If no row matches this id, the executed command changes nothing and raises no error.
            parameters[0].Value = id;
            parameters[1].Value = salesAmt;

            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;
            return dBSQLCommand;

        }

        /// <summary>
        /// Moves an order to another table or area. Only the six table and area columns change.
        /// Totals, customer and status keep their stored values.
        /// </summary>
        public DBSQLCommand UpdatePreSalesInfo(UpdateTableArea updateTableArea)
        {
            DBSQLCommand dBSQLCommand = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_pre_salesh set ");
            strSql.Append(" tableId=@tableId, ");
            strSql.Append(" tableCode=@tableCode, ");
            strSql.Append(" tableName=@tableName, ");
            strSql.Append(" areaId=@areaId, ");
            strSql.Append(" areaCode=@areaCode, ");
            // Every SET item except the last ends with a comma. A column added at the end also
            // needs a comma on the line before it.
            strSql.Append(" areaName=@areaName ");
            strSql.Append(" where Id=@Id ");
            // The codes are declared with size 10 and the ids and names with size 50.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@tableId", DbType.String,50),
					new SQLiteParameter("@tableCode", DbType.String,10),
					new SQLiteParameter("@tableName", DbType.String,50),
					new SQLiteParameter("@areaId", DbType.String,50),
					new SQLiteParameter("@areaCode", DbType.String,10),
					new SQLiteParameter("@areaName", DbType.String,50)
                    };

            // The row is chosen by preSalesId. A value that matches no order leaves every row
            // unchanged.
            parameters[0].Value = updateTableArea.preSalesId;
            // All six values are bound as they arrive. A field left null in updateTableArea is not
            // skipped, so its column does not keep the old value.
            parameters[1].Value = updateTableArea.tableId;
            parameters[2].Value = updateTableArea.tableCode;
            parameters[3].Value = updateTableArea.tableName;
            parameters[4].Value = updateTableArea.areaId;
            parameters[5].Value = updateTableArea.areaCode;
            parameters[6].Value = updateTableArea.areaName;

            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;
            // The returned command is not executed here. The move takes effect only when the
            // caller runs it.
            return dBSQLCommand;
        }


        /// <summary>
        /// Unlike the command builders above, this method runs the update at once on the sales
        /// database from SalesHelper.
        /// </summary>
        public bool UpdateSalesStatus(string id, string Status)
        {
            DBSQLCommand dBSQLCommand = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_pre_salesh set ");
            strSql.Append(" Status=@Status ");
            strSql.Append(" where Id=@Id ");
            // Status is bound as a string with size 2. GetList treats only the value '0' as an
            // open order.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@Status", DbType.String,2)};
            // Any text is accepted as the new status. Nothing here checks it against known values.
            parameters[0].Value = id;
            parameters[1].Value = Status;

            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;


            // The result is true only when at least one row with this Id was changed. It is false
            // when the Id does not exist.
            if (SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }

        /// <summary>
        /// Runs at once. It replaces remark, first salesman, customer id, code and name, and guest
        /// count in one statement. A null argument writes NULL into its column.
        /// </summary>
        public bool UpdateSalesInfo(string id, string remark, string salesmanId, string salesmanCode, string salesmanName, decimal personNum, string custId, string custCode,string custName)
        {
            DBSQLCommand dBSQLCommand = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_pre_salesh set ");
            // The lowercase remark names the same column as Remark in the other statements,
            // because SQLite matches column names without regard to case.
            strSql.Append(" remark=@remark, ");
            strSql.Append(" SalesmanId1=@SalesmanId1, ");
            strSql.Append(" SalesmanCode1=@SalesmanCode1, ");
            strSql.Append(" SalesmanName1=@SalesmanName1, ");
            // Only the customer id, code and name are set. CustPhone, CustAddr and the grade
            // columns keep their stored values, so switching customers here leaves the earlier
            // phone and address on the row.
            strSql.Append(" CustId=@CustId, ");
            strSql.Append(" CustCode=@CustCode, ");
            strSql.Append(" CustName=@CustName, ");
            strSql.Append(" personNum=@personNum ");
            strSql.Append(" where Id=@Id ");
            // The declared sizes differ from those in Update. Remark is declared as 200, and the
            // salesman code and name as 30.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@remark", DbType.String,200),
					new SQLiteParameter("@SalesmanId1", DbType.String,50),
					new SQLiteParameter("@SalesmanCode1", DbType.String,30),
                    new SQLiteParameter("@SalesmanName1", DbType.String,30),
                    new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,50),
					new SQLiteParameter("@CustName", DbType.String,50),
					new SQLiteParameter("@personNum", DbType.Int32)};
            // Index 0 fills the WHERE clause. A value that matches no row makes this method return
            // false.
            parameters[0].Value = id;
            parameters[1].Value = remark;
            parameters[2].Value = salesmanId;
            parameters[3].Value = salesmanCode;
            parameters[4].Value = salesmanName;
            parameters[5].Value = custId;
            parameters[6].Value = custCode;
            parameters[7].Value = custName;
            // The guest count arrives as a decimal, but the parameter is Int32, so it passes
            // through DataParse.GetInt before it is bound.
            parameters[8].Value = DataParse.GetInt(personNum);

            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;


            // The result is true only when a row with this Id was updated.
            if (SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }


        /// <summary>
        /// Runs at once. It replaces remark, first salesman and guest count, and it also writes the
        /// four totals supplied by the caller.
        /// </summary>
        public bool UpdateSalesInfoKD(string id, string remark, string salesmanId, string salesmanCode, string salesmanName,
            decimal personNum, decimal retailAmt, decimal salesAmt, decimal salesQty, decimal payAmt)
        {
            DBSQLCommand dBSQLCommand = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            // Unlike UpdateSalesInfo, this statement leaves the customer columns alone and
            // rewrites the totals.
            strSql.Append("update pos_pre_salesh set ");
            strSql.Append(" remark=@remark, ");
            strSql.Append(" SalesmanId1=@SalesmanId1, ");
            strSql.Append(" SalesmanCode1=@SalesmanCode1, ");
            strSql.Append(" SalesmanName1=@SalesmanName1, ");
            strSql.Append(" personNum=@personNum, ");
            // The totals replace the stored values outright. Nothing is added to what was stored
            // before.
            strSql.Append(" RetailAmt=@RetailAmt, ");
            strSql.Append(" SalesAmt=@SalesAmt, ");
            strSql.Append(" SalesQty=@SalesQty, ");            
            // PayAmt comes from its own argument here. UpdateSalesAmt instead copies SalesAmt into
            // PayAmt.
            strSql.Append(" PayAmt=@PayAmt ");
            strSql.Append(" where Id=@Id ");
            // The amount parameters are declared with size 4. The values assigned below are the
            // full decimals passed in.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@remark", DbType.String,200),
					new SQLiteParameter("@SalesmanId1", DbType.String,50),
					new SQLiteParameter("@SalesmanCode1", DbType.String,30),
					new SQLiteParameter("@SalesmanName1", DbType.String,30),					
					new SQLiteParameter("@personNum", DbType.Int32),
					new SQLiteParameter("@RetailAmt", DbType.Decimal,4),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,4),
					new SQLiteParameter("@SalesQty", DbType.Decimal,4),
					new SQLiteParameter("@PayAmt", DbType.Decimal,4)
                    };
            parameters[0].Value = id;
            parameters[1].Value = remark;
            parameters[2].Value = salesmanId;
            parameters[3].Value = salesmanCode;
            parameters[4].Value = salesmanName;
            // The guest count is turned into an int, the same way as in UpdateSalesInfo.
            parameters[5].Value = DataParse.GetInt(personNum);
            // The totals are not checked against each other. For example, retailAmt 100, salesAmt
            // 90 and payAmt 90 are stored as three separate numbers exactly as passed.
            parameters[6].Value = retailAmt;
            parameters[7].Value = salesAmt;
            parameters[8].Value = salesQty;
            parameters[9].Value = payAmt;


            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;
            
            // The result is true only when a row with this Id was updated.
            if (SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// 获得数据列表（比如：带下钻箭头的点单交易查询列表,只有临时交易状态的交易单会显示）
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
		{
            // Returns one page of open orders only. The fixed filter Status = '0' is always
            // applied before any caller condition.
            StringBuilder strSql = new StringBuilder();
            // The page size and the computed offset are formatted into the SQL text, not bound as
            // parameters. A pageIndex of 0 gives a negative offset, which SQLite treats as zero,
            // so it returns the same rows as page 1. A negative pageSize removes the row limit.
            strSql.Append("SELECT * FROM pos_pre_salesh ");
            // strWhere is appended directly after this filter with no connector added, so it must
            // begin with its own keyword, for example " and tableId=@tableId". Its parameters are
            // supplied through the parameter argument.
            strSql.Append(" where  Status = '0' ");
            // A null or empty strWhere leaves only the Status filter, so every open order is
            // paged.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based. For example, pageSize 20 and pageIndex 3 give limit 20 offset
            // 40, which is rows 41 to 60, newest SalesTime first.
            strSql.AppendFormat(" order by SalesTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            string connSales;

            // The connection string read here is not passed to the query. The query runs through
            // SalesHelper.
            Utils.GetDefaultSalesConnect(out connSales);//默认库（用于存储点单交易单信息）
            // The condition text and the caller's parameters are sent together. Every placeholder
            // in strWhere needs a matching entry in parameter.
            return SalesHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);

		}

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts rows in pos_pre_salesdetail, not in the header table that GetList reads, and
            // it does not apply the Status = '0' filter.
            StringBuilder strSql = new StringBuilder();
            // With no strWhere, every row in the detail table is counted, whichever order it
            // belongs to.
            strSql.Append("SELECT count(*) FROM pos_pre_salesdetail ");
            // strWhere is appended right after the table name, so when it is given it must start
            // with " where ".
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The caller's parameters are passed together with the text, so each placeholder in
            // strWhere needs a matching entry in parameter.
            object recordCount = SalesHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar result is reported as 0. Any other result is converted with
            // Convert.ToInt32.
            if (recordCount == null)
            {
                return 0;
            }
            else
            {
                // count(*) comes back as an integer. Convert.ToInt32 throws OverflowException if
                // the value is above Int32.MaxValue.
                return Convert.ToInt32(recordCount);
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool UpdateSalesCust(PreSalesHMaster model)
        {
            // Runs at once and replaces only the five customer columns on the row with model.id.
            // Null model fields clear those columns.
            DBSQLCommand dBSQLCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_pre_salesh set ");
            // These five columns are the customer columns that Update also writes, minus the grade
            // and birthday columns, which stay untouched here.
            strSql.Append(" CustId=@CustId , CustCode=@CustCode  , CustName=@CustName  , CustPhone=@CustPhone  , CustAddr=@CustAddr  ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@CustCode", DbType.String,50),
					new SQLiteParameter("@CustName", DbType.String,50),
					new SQLiteParameter("@CustPhone", DbType.String,50),
					new SQLiteParameter("@CustAddr", DbType.String,50)};
            // Only model.id and the five customer fields are read from the model. Every other
            // property is ignored.
            parameters[0].Value = model.id;
            parameters[1].Value = model.custId;
            parameters[2].Value = model.custCode;
            parameters[3].Value = model.custName;
            parameters[4].Value = model.custPhone;
            parameters[5].Value = model.custAddr;

            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;
            // The result is true only when a row with model.id exists and was updated.
            if (SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Maps rows from a SELECT * on pos_pre_salesh to model objects. It returns an empty list,
        /// never null, when dt is null or has no rows.
        /// </summary>
        public List<PreSalesHMaster> DataTableToList(DataTable dt)
        {
            List<PreSalesHMaster> modelList = new List<PreSalesHMaster>();
            // Both checks are needed, because dt.Rows is read only after dt is known not to be
            // null.
            if (dt != null && dt.Rows.Count > 0)
            {
                // Rows are read by index in table order, and one PreSalesHMaster is made for each
                // row.
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    // The column indexers below throw if a named column is missing. The table must
                    // therefore carry every header column, which a narrower SELECT would not.
                    DataRow dataRow = dt.Rows[n];
                    // A fresh model for each row means a DBNull in one row never inherits a value
                    // from the row before.
                    PreSalesHMaster modelTemp = new PreSalesHMaster();

                    // A DBNull column is skipped, so its property keeps the default that a new
                    // PreSalesHMaster gives it.
                    if (dataRow["Id"] != DBNull.Value)
                    {
                        // A DBNull Id leaves the model's id at its default rather than an empty
                        // string taken from the row.
                        modelTemp.id = dataRow["Id"].ToString();
                    }
                    if (dataRow["StoreId"] != DBNull.Value)
                    {
                        modelTemp.storeId = dataRow["StoreId"].ToString();
                    }
                    if (dataRow["SalesNo"] != DBNull.Value)
                    {
                        modelTemp.salesNo = dataRow["SalesNo"].ToString();
                    }
                    if (dataRow["SerialNum"] != DBNull.Value)
                    {
                        modelTemp.serialNum = dataRow["SerialNum"].ToString();
                    }
                    if (dataRow["SalesType"] != DBNull.Value)
                    {
                        modelTemp.salesType = dataRow["SalesType"].ToString();
                    }
                    if (dataRow["SalesDate"] != DBNull.Value)
                    {
                        // Convert.ToString and ToString give the same text here, because DBNull
                        // has already been ruled out.
                        modelTemp.salesDate = Convert.ToString(dataRow["SalesDate"]);
                    }
                    if (dataRow["SalesTime"] != DBNull.Value)
                    {
                        modelTemp.salesTime = Convert.ToString(dataRow["SalesTime"]);
                    }
                    if (dataRow["RetailAmt"] != DBNull.Value)
                    {
                        // Convert.ToDecimal throws if the stored value cannot become a decimal,
                        // such as non-numeric text. The exception ends the whole conversion, not
                        // just this row.
                        modelTemp.retailAmt = Convert.ToDecimal(dataRow["RetailAmt"]);
                    }
                    if (dataRow["SalesAmt"] != DBNull.Value)
                    {
                        modelTemp.salesAmt = Convert.ToDecimal(dataRow["SalesAmt"]);
                    }
                    if (dataRow["SalesQty"] != DBNull.Value)
                    {
                        modelTemp.salesQty = Convert.ToDecimal(dataRow["SalesQty"]);
                    }
                    if (dataRow["VIPDiscAmt"] != DBNull.Value)
                    {
                        modelTemp.vIPDiscAmt = Convert.ToDecimal(dataRow["VIPDiscAmt"]);
                    }
                    if (dataRow["DiscountAmt"] != DBNull.Value)
                    {
                        modelTemp.discountAmt = Convert.ToDecimal(dataRow["DiscountAmt"]);
                    }
                    if (dataRow["FullMarkdownAmt"] != DBNull.Value)
                    {
                        modelTemp.fullMarkdownAmt = Convert.ToDecimal(dataRow["FullMarkdownAmt"]);
                    }
                    if (dataRow["FullMarkdownName"] != DBNull.Value)
                    {
                        modelTemp.fullMarkdownName = Convert.ToString(dataRow["FullMarkdownName"]);
                    }
                    if (dataRow["FullMarkdownNo"] != DBNull.Value)
                    {
                        modelTemp.fullMarkdownNo = dataRow["FullMarkdownNo"].ToString();
                    }
                    if (dataRow["TTLDiscAmt"] != DBNull.Value)
                    {
                        modelTemp.tTLDiscAmt = Convert.ToDecimal(dataRow["TTLDiscAmt"]);
                    }
                    if (dataRow["TTLDiscById"] != DBNull.Value)
                    {
                        modelTemp.tTLDiscById = dataRow["TTLDiscById"].ToString();
                    }
                    if (dataRow["TTLDiscByCode"] != DBNull.Value)
                    {
                        modelTemp.tTLDiscByCode = Convert.ToString(dataRow["TTLDiscByCode"]);
                    }
                    if (dataRow["TTLDiscByName"] != DBNull.Value)
                    {
                        modelTemp.tTLDiscByName = dataRow["TTLDiscByName"].ToString();
                    }
                    // This value is converted through its string form, so it is parsed with the
                    // current culture. The other decimal columns are converted directly.
                    if (dataRow["TTLPointValue"] != DBNull.Value)
                    {
                        modelTemp.tTLPointValue = Convert.ToDecimal(dataRow["TTLPointValue"].ToString());

                    }
                    if (dataRow["PayAmt"] != DBNull.Value)
                    {
                        modelTemp.payAmt = Convert.ToDecimal(dataRow["PayAmt"]);
                    }
                    if (dataRow["ChangeAmt"] != DBNull.Value)
                    {
                        modelTemp.changeAmt = Convert.ToDecimal(dataRow["ChangeAmt"]);
                    }
                    if (dataRow["CustId"] != DBNull.Value)
                    {
                        modelTemp.custId = Convert.ToString(dataRow["CustId"]);
                    }
                    if (dataRow["CustCode"] != DBNull.Value)
                    {
                        modelTemp.custCode = dataRow["CustCode"].ToString();
                    }
                    if (dataRow["CustName"] != DBNull.Value)
                    {
                        modelTemp.custName = dataRow["CustName"].ToString();
                    }
                    if (dataRow["CustPhone"] != DBNull.Value)
                    {
                        modelTemp.custPhone = Convert.ToString(dataRow["CustPhone"]);
                    }
                    if (dataRow["BirthDay"] != DBNull.Value)
                    {
                        modelTemp.birthDay = dataRow["BirthDay"].ToString();
                    }
                    if (dataRow["CustGradeId"] != DBNull.Value)
                    {
                        modelTemp.custGradeId = Convert.ToString(dataRow["CustGradeId"]);
                    }
                    if (dataRow["CustGradeCode"] != DBNull.Value)
                    {
                        modelTemp.custGradeCode = dataRow["CustGradeCode"].ToString();
                    }
                    if (dataRow["CustGradeName"] != DBNull.Value)
                    {
                        modelTemp.custGradeName = dataRow["CustGradeName"].ToString();
                    }
                    if (dataRow["POSId"] != DBNull.Value)
                    {
                        modelTemp.pOSId = dataRow["POSId"].ToString();
                    }
                    if (dataRow["POSType"] != DBNull.Value)
                    {
                        modelTemp.pOSType = dataRow["POSType"].ToString();
                    }
                    // The flag and count columns are read as int, matching the Int16 parameters
                    // used on insert.
                    if (dataRow["AutoSalesRemind"] != DBNull.Value)
                    {
                        // Convert.ToInt32 throws OverflowException for a stored integer outside
                        // the Int32 range. That also aborts the whole list.
                        modelTemp.autoSalesRemind = Convert.ToInt32(dataRow["AutoSalesRemind"]);
                    }
                    if (dataRow["Remark"] != DBNull.Value)
                    {
                        modelTemp.remark = dataRow["Remark"].ToString();
                    }
                    if (dataRow["CashierId"] != DBNull.Value)
                    {
                        modelTemp.cashierId = dataRow["CashierId"].ToString();
                    }
                    if (dataRow["CashierCode"] != DBNull.Value)
                    {
                        modelTemp.cashierCode = dataRow["CashierCode"].ToString();
                    }
                    if (dataRow["CashierName"] != DBNull.Value)
                    {
                        modelTemp.cashierName = dataRow["CashierName"].ToString();
                    }
                    if (dataRow["SalesmanId1"] != DBNull.Value)
                    {
                        modelTemp.salesmanId1 = dataRow["SalesmanId1"].ToString();
                    }
                    if (dataRow["SalesmanCode1"] != DBNull.Value)
                    {
                        modelTemp.salesmanCode1 = dataRow["SalesmanCode1"].ToString();
                    }
                    if (dataRow["SalesmanName1"] != DBNull.Value)
                    {
                        modelTemp.salesmanName1 = dataRow["SalesmanName1"].ToString();
                    }
                    if (dataRow["SalesmanId2"] != DBNull.Value)
                    {
                        modelTemp.salesmanId2 = dataRow["SalesmanId2"].ToString();
                    }
                    if (dataRow["SalesmanCode2"] != DBNull.Value)
                    {
                        modelTemp.salesmanCode2 = dataRow["SalesmanCode2"].ToString();
                    }
                    if (dataRow["SalesmanName2"] != DBNull.Value)
                    {
                        modelTemp.salesmanName2 = dataRow["SalesmanName2"].ToString();
                    }
                    if (dataRow["IsUpload"] != DBNull.Value)
                    {
                        // IsUpload and IsDelete come back as stored. Rows created by Add hold 0 in
                        // both.
                        modelTemp.isUpload = Convert.ToInt32(dataRow["IsUpload"]);
                    }
                    if (dataRow["IsDelete"] != DBNull.Value)
                    {
                        modelTemp.isDelete = Convert.ToInt32(dataRow["IsDelete"]);
                    }
                    if (dataRow["ReturnSalesId"] != DBNull.Value)
                    {
                        modelTemp.returnSalesId = dataRow["ReturnSalesId"].ToString();
                    }
                    if (dataRow["ReturnSalesNo"] != DBNull.Value)
                    {
                        modelTemp.returnSalesNo = dataRow["ReturnSalesNo"].ToString();
                    }
                    if (dataRow["VoidSalesId"] != DBNull.Value)
                    {
                        modelTemp.voidSalesId = dataRow["VoidSalesId"].ToString();
                    }
                    if (dataRow["VoidSalesNo"] != DBNull.Value)
                    {
                        modelTemp.voidSalesNo = dataRow["VoidSalesNo"].ToString();
                    }
                    if (dataRow["VoidSalesBy"] != DBNull.Value)
                    {
                        modelTemp.voidSalesBy = dataRow["VoidSalesBy"].ToString();
                    }
                    if (dataRow["VoidSalesTime"] != DBNull.Value)
                    {
                        modelTemp.voidSalesTime = dataRow["VoidSalesTime"].ToString();
                    }
                    if (dataRow["CreatedBy"] != DBNull.Value)
                    {
                        modelTemp.createdBy = dataRow["CreatedBy"].ToString();
                    }
                    if (dataRow["CreatedTime"] != DBNull.Value)
                    {
                        modelTemp.createdTime = dataRow["CreatedTime"].ToString();
                    }
                    if (dataRow["ShardingDB"] != DBNull.Value)
                    {
                        // Rows written by Add read back as 1 here, whatever model.shardingDB held
                        // when the row was added.
                        modelTemp.shardingDB = Convert.ToInt32(dataRow["ShardingDB"]);
                    }
                    if (dataRow["SysUpdateTime"] != DBNull.Value)
                    {
                        modelTemp.sysUpdateTime = dataRow["SysUpdateTime"].ToString();
                    }
                    if (dataRow["SalesYear"] != DBNull.Value)
                    {
                        modelTemp.salesYear = dataRow["SalesYear"].ToString();
                    }
                    if (dataRow["SalesMonth"] != DBNull.Value)
                    {
                        modelTemp.salesMonth = dataRow["SalesMonth"].ToString();
                    }
                    // Status is read back as text, so the numeric binding in Update and the string
                    // binding in UpdateSalesStatus both come back as a string here.
                    if (dataRow["Status"] != DBNull.Value)
                    {
                        modelTemp.status = dataRow["Status"].ToString();
                    }
                    if (dataRow["PayStatus"] != DBNull.Value)
                    {
                        modelTemp.payStatus = dataRow["PayStatus"].ToString();
                    }
                    if (dataRow["BeforeTTLPoint"] != DBNull.Value)
                    {
                        modelTemp.beforeTTLPoint = Convert.ToDecimal(dataRow["BeforeTTLPoint"]);
                    }
                    if (dataRow["CostAmt"] != DBNull.Value)
                    {
                        modelTemp.costAmt = Convert.ToDecimal(dataRow["CostAmt"]);
                    }
                    if (dataRow["RoundAmt"] != DBNull.Value)
                    {
                        modelTemp.roundAmt = Convert.ToDecimal(dataRow["RoundAmt"]);
                    }
                    if (dataRow["CustBalance"] != DBNull.Value)
                    {
                        modelTemp.custBalance = Convert.ToDecimal(dataRow["CustBalance"]);
                    }
                    if (dataRow["StoreName"] != DBNull.Value)
                    {
                        modelTemp.storeName = dataRow["StoreName"].ToString();
                    }
                    if (dataRow["PayInfo"] != DBNull.Value)
                    {
                        modelTemp.payInfo = dataRow["PayInfo"].ToString();
                    }
                    if (dataRow["handoverId"] != DBNull.Value)
                    {
                        modelTemp.handoverId = dataRow["handoverId"].ToString();
                    }
                    if (dataRow["CustAddr"] != DBNull.Value)
                    {
                        modelTemp.custAddr = dataRow["CustAddr"].ToString();
                    }
                    if (dataRow["allDiscAmt"] != DBNull.Value)
                    {
                        // allDiscAmt is read back as stored. No update in this class rewrites it,
                        // so it keeps the value from the insert.
                        modelTemp.allDiscAmt = Convert.ToDecimal(dataRow["allDiscAmt"]);
                    }
                    if (dataRow["StoreSysCode"] != DBNull.Value)
                    {
                        modelTemp.storeSysCode = dataRow["StoreSysCode"].ToString();
                    }
                    if (dataRow["Define1"] != DBNull.Value)
                    {
                        modelTemp.define1 = dataRow["Define1"].ToString();
                    }
                    if (dataRow["Define2"] != DBNull.Value)
                    {
                        modelTemp.define2 = dataRow["Define2"].ToString();
                    }
                    if (dataRow["UploadDataTime"] != DBNull.Value)
                    {
                        modelTemp.uploadDataTime = dataRow["UploadDataTime"].ToString();
                    }
                    if (dataRow["SingleTTLDiscAmt"] != DBNull.Value)
                    {
                        modelTemp.singleTTLDiscAmt = Convert.ToDecimal(dataRow["SingleTTLDiscAmt"]);
                    }
                    if (dataRow["FullOrderTTLDiscAmt"] != DBNull.Value)
                    {
                        modelTemp.fullOrderTTLDiscAmt = Convert.ToDecimal(dataRow["FullOrderTTLDiscAmt"]);
                    }
                    if (dataRow["cancelStatus"] != DBNull.Value)
                    {
                        // cancelStatus and SaleStatus come back as text. This class never
                        // interprets either of them.
                        modelTemp.cancelStatus = dataRow["cancelStatus"].ToString();
                    }
                    if (dataRow["deliverFee"] != DBNull.Value)
                    {
                        modelTemp.deliverFee = Convert.ToDecimal(dataRow["deliverFee"]);
                    }
                    if (dataRow["orderChannel"] != DBNull.Value)
                    {
                        modelTemp.orderChannel = dataRow["orderChannel"].ToString();
                    }
                    if (dataRow["SaleStatus"] != DBNull.Value)
                    {
                        modelTemp.saleStatus = dataRow["SaleStatus"].ToString();
                    }
                    if (dataRow["mealNo"] != DBNull.Value)
                    {
                        modelTemp.mealNo = dataRow["mealNo"].ToString();
                    }
                    if (dataRow["printNum"] != DBNull.Value)
                    {
                        // printNum is read as an int, matching the Int16 it is written with.
                        modelTemp.printNum = Convert.ToInt32(dataRow["printNum"]);
                    }
                    if (dataRow["printTime"] != DBNull.Value)
                    {
                        modelTemp.printTime = dataRow["printTime"].ToString();
                    }
                    if (dataRow["selfAddrId"] != DBNull.Value)
                    {
                        modelTemp.selfAddrId = dataRow["selfAddrId"].ToString();
                    }
                    if (dataRow["boxFee"] != DBNull.Value)
                    {
                        modelTemp.boxFee = Convert.ToDecimal(dataRow["boxFee"]);
                    }
                    if (dataRow["serviceFee"] != DBNull.Value)
                    {
                        modelTemp.serviceFee = Convert.ToDecimal(dataRow["serviceFee"]);
                    }
                    if (dataRow["ttlTeaAmt"] != DBNull.Value)
                    {
                        modelTemp.ttlTeaAmt = Convert.ToDecimal(dataRow["ttlTeaAmt"]);
                    }
                    if (dataRow["tableId"] != DBNull.Value)
                    {
                        // Table and area reflect any UpdatePreSalesInfo or Update that ran before
                        // the read, so the model shows the current seat of the order.
                        modelTemp.tableId = dataRow["tableId"].ToString();
                    }
                    if (dataRow["tableCode"] != DBNull.Value)
                    {
                        modelTemp.tableCode = dataRow["tableCode"].ToString();
                    }
                    if (dataRow["tableName"] != DBNull.Value)
                    {
                        modelTemp.tableName = dataRow["tableName"].ToString();
                    }
                    if (dataRow["areaId"] != DBNull.Value)
                    {
                        modelTemp.areaId = dataRow["areaId"].ToString();
                    }
                    if (dataRow["areaCode"] != DBNull.Value)
                    {
                        modelTemp.areaCode = dataRow["areaCode"].ToString();
                    }
                    if (dataRow["areaName"] != DBNull.Value)
                    {
                        modelTemp.areaName = dataRow["areaName"].ToString();
                    }
                    // The guest count is written as an integer but read back into a decimal
                    // property.
                    if (dataRow["personNum"] != DBNull.Value)
                    {
                        modelTemp.personNum = Convert.ToDecimal(dataRow["personNum"]);
                    }
                    if (dataRow["teaAmt"] != DBNull.Value)
                    {
                        // teaAmt is the last column mapped. A column added to the table is not
                        // carried into the model unless a block like these is added for it.
                        modelTemp.teaAmt = Convert.ToDecimal(dataRow["teaAmt"]);
                    }

                    // Rows are added in the order of the table, so the newest-first order from
                    // GetList is kept.
                    modelList.Add(modelTemp);
                }
            }
            return modelList;
        }


        #endregion  BasicMethod
    }
}
