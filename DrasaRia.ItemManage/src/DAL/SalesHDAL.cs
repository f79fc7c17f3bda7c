/*
 * Builds and runs SQL for sales receipts in POS_SalesH, plus side tables: the extension row, point
 * balances, pos_beauty records and bonus shares. Methods that write return a DBSQLCommand holding
 * SQL text and SQLiteParameters without touching the database, so the caller decides when and in
 * which batch they run; Delete and the pos_beauty deletes run at once instead. Read methods pick a
 * helper on each call: YunVersionData chooses Utils or SalesHelper over SQLHelper, and a dbStr
 * other than empty or "XTK" sends the query to LSHelper. Caller-built strWhere text is appended
 * after each fixed filter, and the DataTableToList methods map result rows back into entities.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using Newtonsoft.Json;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 销售单头表数据库访问类
    /// </summary>
    public class SalesHDAL
    {
        /// <summary>
        /// Holds the SQL that turns SalesDate into a "YYYY-MM" month key in the current database's
        /// dialect. The month statistics group, sort and count by it, so all of them must use this
        /// same expression.
        /// </summary>
        private string salesDateSql = string.Empty;
        /// <summary>
        /// The constructor reads SQLHelper.DBType once per instance, so an instance keeps the month
        /// expression it was built with even if DBType is set differently afterwards.
        /// GetDayCountListByPage, by contrast, checks DBType on every call.
        /// </summary>
        public SalesHDAL()
        {
            // MySQL has date_format and SQLite has strftime; any other DBType falls through to the
            // SQLite form.
            if (SQLHelper.DBType == DBSQLType.MYSQL)
            {
                salesDateSql = " date_format(SalesDate, '%Y-%m') ";
            }
            else
                salesDateSql = " strfTime('%Y-%m',SalesDate) ";
        }

        /// <summary>
        /// 作废了更改作废状态
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateCancelStatus(SalesHMaster model)
        {
            // The command is returned without being run, so nothing changes until the caller
            // executes it. IsUpload is reset to 0 here, the same as on insert, and
            // UpdateStoreCodeIsNullSalesHUpload is the method that later sets it back to 1.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql4 = new StringBuilder();
            // Both Id and SalesNo must match, so a receipt whose SalesNo has changed is not
            // updated.
            strSql4.Append("UPDATE POS_SalesH SET cancelStatus=@cancelStatus,IsUpload=0 WHERE Id=@Id AND SalesNo=@SalesNo;");

            // Values are assigned by array index below, so index 0 must stay @Id, index 1 @SalesNo
            // and index 2 @cancelStatus, in the order they are declared here.
            SQLiteParameter[] parameters4 = {                                   
						new SQLiteParameter("@Id", DbType.String ,50),
						new SQLiteParameter("@SalesNo", DbType.String ,50),
						new SQLiteParameter("@cancelStatus", DbType.String ,1)};
            parameters4[0].Value = model.Id;
            parameters4[1].Value = model.SalesNo;
            parameters4[2].Value = model.cancelStatus;
            // Sql and Parameters travel together in one DBSQLCommand. Every @name in the text
            // needs a parameter of the same name, because SQLite binds named parameters by name.
            command.Sql = strSql4.ToString();
            command.Parameters = parameters4;
            return command;
        }

        /// <summary>
        /// 作废更改小票备注
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateSalesHRemarkUpload(SalesHMaster model)
        {
            // Has the same shape as UpdateCancelStatus but writes Remark. Both Id and SalesNo must
            // match, and IsUpload goes back to 0 so the edited receipt is queued for upload again.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql4 = new StringBuilder();
            strSql4.Append("UPDATE POS_SalesH SET Remark=@Remark,IsUpload=0 WHERE Id=@Id AND SalesNo=@SalesNo;");

            // @Remark is declared with size 50, the same size Add uses for Remark, so the insert
            // and this update treat the column alike.
            SQLiteParameter[] parameters4 = {                                   
						new SQLiteParameter("@Id", DbType.String ,50),
						new SQLiteParameter("@SalesNo", DbType.String ,50),
						new SQLiteParameter("@Remark", DbType.String ,50)};
            parameters4[0].Value = model.Id;
            parameters4[1].Value = model.SalesNo;
            parameters4[2].Value = model.Remark;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters4;
            return command;
        }

        /// <summary>
        /// 添加销售头表信息
        /// </summary>
        /// <param name="model">销售头表实体</param>
        /// <returns>是否添加成功</returns>
        public DBSQLCommand Add(SalesHMaster model)
        {
            // Builds the insert for a new sale from a SalesHMaster and returns it without running
            // it. AddHext writes the matching POS_SalesH_ext row. That row's id must equal this
            // Id, because GetSalesListByPage joins a.id=b.id and UpdateStoreCodeIsNullSalesHUpload
            // updates the extension row by the same sales Id.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesH(");
            // The column list, the values list and the parameters array are matched by position. A
            // column added to one of them must be added to all three at the same index, or values
            // go into the wrong columns.
            strSql.Append("Id,StoreId,PayAmt,ChangeAmt,CustId,CustCode,CustName,CustPhone,BirthDay,CustGradeId,CustGradeCode,CustGradeName,TTLDiscAmt,TTLDiscById,TTLDiscByCode,TTLDiscByName,POSId,Remark,CashierId,CashierCode,CashierName,SalesmanId1,SalesNo,SalesmanCode1,SalesmanName1,SalesmanId2,SalesmanCode2,SalesmanName2,IsUpload,CreatedTime,CreatedBy,SalesType,SalesDate,SalesTime,RetailAmt,SalesAmt,IsDelete,DiscountAmt,VIPDiscAmt,ReturnSalesId,ReturnSalesNo, VoidSalesId, VoidSalesNo,VoidSalesBy,VoidSalesTime,TTLPointValue,SerialNum,SalesQty,FullMarkdownAmt,FullMarkDownName,FullMarkDownNo,POSType,AutoSalesRemind,IsSyn,SalesYear,SalesMonth,Status,BeforeTTLPoint,CostAmt,RoundAmt,CustBalance,StoreName,PayInfo,HandoverId,CustAddr,Define1,Define2,SingleTTLDiscAmt,FullOrderTTLDiscAmt,SaleStatus,mealNo,RechargeInfo,profitAmt,unTaxCostAmt,unTaxSalesAmt ");
            strSql.Append(") values (");
            // IsDelete and Status take fixed literals (0 and '1') in the values list instead of
            // placeholders. Those two columns therefore have no entry in the parameters array, and
            // every new row starts undeleted with Status '1', whatever the model holds.
            strSql.Append("@Id,@StoreId,@PayAmt,@ChangeAmt,@CustId,@CustCode,@CustName,@CustPhone,@BirthDay,@CustGradeId,@CustGradeCode,@CustGradeName,@TTLDiscAmt,@TTLDiscById,@TTLDiscByCode,@TTLDiscByName,@POSId,@Remark,@CashierId,@CashierCode,@CashierName,@SalesmanId1,@SalesNo,@SalesmanCode1,@SalesmanName1,@SalesmanId2,@SalesmanCode2,@SalesmanName2,@IsUpload,@CreatedTime,@CreatedBy,@SalesType,@SalesDate,@SalesTime,@RetailAmt,@SalesAmt,0,@DiscountAmt,@VIPDiscAmt,@ReturnSalesId,@ReturnSalesNo,@VoidSalesId,@VoidSalesNo,@VoidSalesBy,@VoidSalesTime,@TTLPointValue,@SerialNum,@SalesQty,@FullMarkdownAmt,@FullMarkDownName,@FullMarkDownNo,@POSType,@AutoSalesRemind,@IsSyn,@SalesYear,@SalesMonth,'1',@BeforeTTLPoint,@CostAmt,@RoundAmt,@CustBalance,@StoreName,@PayInfo,@HandoverId,@CustAddr,@Define1,@Define2,@SingleTTLDiscAmt,@FullOrderTTLDiscAmt,@SaleStatus,@mealNo,@RechargeInfo,@profitAmt,@unTaxCostAmt,@unTaxSalesAmt ");
            strSql.Append(") ");

            // The array holds 73 parameters, indexes 0 to 72. The assignments below use these
            // indexes, so a parameter inserted in the middle shifts every later index and all of
            // those assignments must move with it.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String ,50),
					new SQLiteParameter("@StoreId", DbType.String ,50),
					new SQLiteParameter("@PayAmt", DbType.Decimal ,8),
					new SQLiteParameter("@ChangeAmt", DbType.Decimal ,8),
					new SQLiteParameter("@CustId", DbType.String ,50),
					new SQLiteParameter("@CustCode", DbType.String ,30),
					new SQLiteParameter("@CustName", DbType.String ,50),
					new SQLiteParameter("@CustPhone", DbType.String ,50),
					new SQLiteParameter("@BirthDay", DbType.String ,12),
					new SQLiteParameter("@CustGradeId", DbType.String ,50),
					new SQLiteParameter("@CustGradeCode", DbType.String ,30),
					new SQLiteParameter("@CustGradeName", DbType.String ,50),
					new SQLiteParameter("@TTLDiscAmt", DbType.Decimal ,15),
					new SQLiteParameter("@TTLDiscById", DbType.String ,50),
					new SQLiteParameter("@TTLDiscByCode", DbType.String ,30),
					new SQLiteParameter("@TTLDiscByName", DbType.String ,30),
					new SQLiteParameter("@POSId", DbType.String ,2),
					new SQLiteParameter("@Remark", DbType.String ,50),
					new SQLiteParameter("@CashierId", DbType.String ,50),
					new SQLiteParameter("@CashierCode", DbType.String ,30),
					new SQLiteParameter("@CashierName", DbType.String ,30),
					new SQLiteParameter("@SalesmanId1", DbType.String ,50),
					new SQLiteParameter("@SalesNo", DbType.String ,30),
					new SQLiteParameter("@SalesmanCode1", DbType.String ,30),
					new SQLiteParameter("@SalesmanName1", DbType.String ,30),
					new SQLiteParameter("@SalesmanId2", DbType.String ,50),
					new SQLiteParameter("@SalesmanCode2",DbType.String ,30),
					new SQLiteParameter("@SalesmanName2", DbType.String ,30),
					new SQLiteParameter("@IsUpload", DbType.Int32 ,8),
					new SQLiteParameter("@CreatedTime", DbType.String ,19),
					new SQLiteParameter("@CreatedBy", DbType.String ,50),
					new SQLiteParameter("@SalesType", DbType.String ,1),
					new SQLiteParameter("@SalesDate", DbType.String ,10),
					new SQLiteParameter("@SalesTime", DbType.String ,19),
					new SQLiteParameter("@RetailAmt", DbType.Decimal ,15),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
					new SQLiteParameter("@DiscountAmt", DbType.Decimal,15),
					new SQLiteParameter("@VIPDiscAmt", DbType.Decimal,15),
                    new SQLiteParameter("@ReturnSalesId", DbType.String ,50),
                    new SQLiteParameter("@ReturnSalesNo", DbType.String ,30),
						new SQLiteParameter("@VoidSalesId", DbType.String ,50),
                    new SQLiteParameter("@VoidSalesNo", DbType.String ,30),
						new SQLiteParameter("@VoidSalesBy", DbType.String ,30),
						new SQLiteParameter("@VoidSalesTime", DbType.String ,19),
						new SQLiteParameter("@TTLPointValue", DbType.Decimal ,15),
						new SQLiteParameter("@SerialNum", DbType.String,16),
						new SQLiteParameter("@SalesQty", DbType.Decimal,15),
					new SQLiteParameter("@FullMarkdownAmt",DbType.Decimal,15),
					new SQLiteParameter("@FullMarkDownName",DbType.String,50),
					new SQLiteParameter("@FullMarkDownNo",DbType.String,50),
					new SQLiteParameter("@POSType",DbType.String,50),
					new SQLiteParameter("@AutoSalesRemind",DbType.Int16),
					new SQLiteParameter("@IsSyn",DbType.String,1),
					new SQLiteParameter("@SalesYear",DbType.String,4),
					new SQLiteParameter("@SalesMonth",DbType.String,7),
					new SQLiteParameter("@BeforeTTLPoint",DbType.Decimal,15),
					new SQLiteParameter("@CostAmt",DbType.Decimal,15),
					new SQLiteParameter("@RoundAmt",DbType.Decimal,15),
					new SQLiteParameter("@CustBalance",DbType.Decimal,15),
					new SQLiteParameter("@StoreName",DbType.String,100),
					new SQLiteParameter("@PayInfo",DbType.String,100),
					new SQLiteParameter("@HandoverId",DbType.String,50),
                    new SQLiteParameter("@CustAddr",DbType.String,50),
                    new SQLiteParameter("@Define1",DbType.String,50),
                    new SQLiteParameter("@Define2",DbType.String,50),
                    new SQLiteParameter("@SingleTTLDiscAmt",DbType.Decimal,15),
                    new SQLiteParameter("@FullOrderTTLDiscAmt",DbType.Decimal,15),
                    new SQLiteParameter("@SaleStatus",DbType.String,5),
                    new SQLiteParameter("@mealNo",DbType.String,20),
                    new SQLiteParameter("@RechargeInfo",DbType.String,50),
                    new SQLiteParameter("@profitAmt", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxCostAmt", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxSalesAmt", DbType.Decimal,15)
                    
            };
            // SerialNum stays empty when SalesNo is shorter than 8 characters. A null SalesNo
            // throws here.
            string SerialNum = string.Empty;
            if (model.SalesNo.Length >= 8)
            {
                // SerialNum is six digits of today's date, then POSId, then the last 4 characters
                // of SalesNo. For example, POSId "01" and a SalesNo ending in "0042" give the date
                // digits + "01" + "0042", 12 characters in all. The date comes from the clock at
                // save time, not from SalesDate.
                SerialNum = DateTime.Now.ToString("yyMMdd") + model.POSId + model.SalesNo.Substring(model.SalesNo.Length - 4, 4);
            }

            // The assignments follow the declaration order above. Being off by one index puts a
            // value under another parameter's name; for example, index 22 must stay @SalesNo and
            // index 16 @POSId.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.PayAmt;
            parameters[3].Value = model.ChangeAmt;
            parameters[4].Value = model.CustId;
            parameters[5].Value = model.CustCode;
            parameters[6].Value = model.CustName;
            parameters[7].Value = model.CustPhone;
            parameters[8].Value = model.BirthDay;
            parameters[9].Value = model.CustGradeId;
            parameters[10].Value = model.CustGradeCode;
            parameters[11].Value = model.CustGradeName;
            parameters[12].Value = model.TTLDiscAmt;
            parameters[13].Value = model.TTLDiscById;
            parameters[14].Value = model.TTLDiscByCode;
            parameters[15].Value = model.TTLDiscByName;
            parameters[16].Value = model.POSId;
            parameters[17].Value = model.Remark;
            parameters[18].Value = model.CashierId;
            parameters[19].Value = model.CashierCode;
            parameters[20].Value = model.CashierName;
            parameters[21].Value = model.SalesmanId1;
            parameters[22].Value = model.SalesNo;
            parameters[23].Value = model.SalesmanCode1;
            parameters[24].Value = model.SalesmanName1;
            parameters[25].Value = model.SalesmanId2;
            parameters[26].Value = model.SalesmanCode2;
            parameters[27].Value = model.SalesmanName2;
            // IsUpload is forced to 0 so every new sale is queued for upload.
            parameters[28].Value = 0;
            parameters[29].Value = model.CreatedTime;
            parameters[30].Value = model.CreatedBy;
            parameters[31].Value = model.SalesType;
            // SalesDate is stored exactly as the model gives it. GetMaxSalesNo matches it against
            // today as yyyy-MM-dd text, so any other form is not counted there.
            parameters[32].Value = model.SalesDate;
            parameters[33].Value = model.SalesTime;
            parameters[34].Value = model.RetailAmt;
            parameters[35].Value = model.SalesAmt;
            parameters[36].Value = model.DiscountAmt;
            parameters[37].Value = model.VIPDiscAmt;
            parameters[38].Value = model.ReturnSalesId;
            parameters[39].Value = model.ReturnSalesNo;
            parameters[40].Value = model.VoidSalesId;
            parameters[41].Value = model.VoidSalesNo;
            parameters[42].Value = model.VoidSalesBy;
            parameters[43].Value = model.VoidSalesTime;
            parameters[44].Value = model.TTLPointValue;
            // The SerialNum derived above fills @SerialNum. Any SerialNum already set on the model
            // is ignored by this insert.
            parameters[45].Value = SerialNum;
            parameters[46].Value = model.SalesQty;
            parameters[47].Value = model.FullMarkdownAmt;
            parameters[48].Value = model.FullMarkDownName;
            parameters[49].Value = model.FullMarkDownNo;
            parameters[50].Value = model.POSType;
            // AutoSalesRemind comes from the model at insert time. UpdateAutoSalesRemind is the
            // method that later sets it to 1.
            parameters[51].Value = model.AutoSalesRemind;
            // IsSyn is always stored as "0" for a new row.
            parameters[52].Value = "0";
            parameters[53].Value = model.SalesYear;
            parameters[54].Value = model.SalesMonth;
            parameters[55].Value = model.BeforeTTLPoint;
            parameters[56].Value = model.CostAmt;
            parameters[57].Value = model.RoundAmt;
            parameters[58].Value = model.CustBalance;
            parameters[59].Value = model.StoreName;
            parameters[60].Value = model.PayInfo;
            parameters[61].Value = model.HandoverId;
            parameters[62].Value = model.CustAddr;
            parameters[63].Value = model.Define1;
            parameters[64].Value = model.Define2;
            parameters[65].Value = model.SingleTTLDiscAmt;
            parameters[66].Value = model.FullOrderTTLDiscAmt;
            parameters[67].Value = model.SaleStatus;
            // mealNo and RechargeInfo are written only by this overload. AddReturn and the
            // SalesHReturnMaster overload leave both columns out of their lists.
            parameters[68].Value = model.mealNo;
            parameters[69].Value = model.RechargeInfo;
            parameters[70].Value = model.profitAmt;
            parameters[71].Value = model.unTaxCostAmt;
            parameters[72].Value = model.unTaxSalesAmt;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// 添加销售头扩展表信息
        /// </summary>
        /// <param name="model">销售头扩展表实体</param>
        /// <returns>是否添加成功</returns>
        public DBSQLCommand AddHext(SalesHExtMaster model)
        {
            // Builds the insert for the POS_SalesH_ext row of one sale and returns it unexecuted.
            // Its id has to equal the header's Id for the join in GetSalesListByPage and for the
            // upload-flag update keyed on the sales Id.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesH_ext(");
            strSql.Append("id,storeId,storeSysCode,printNum,printTime,sysUpdateTime,selfAddrId,boxFee,serviceFee,ttlTeaAmt,tableId,tableCode,tableName,areaId,areaCode,areaName,personNum,teaAmt,isUpload,salesManCodes,salesManNames)");
            strSql.Append(" values (");
            // isUpload is a literal 0 in the values list, so the row starts at 0 whatever the
            // model holds, and no @isUpload parameter exists.
            strSql.Append("@id,@storeId,@storeSysCode,@printNum,@printTime,@sysUpdateTime,@selfAddrId,@boxFee,@serviceFee,@ttlTeaAmt,@tableId,@tableCode,@tableName,@areaId,@areaCode,@areaName,@personNum,@teaAmt,0,@salesManCodes,@salesManNames)");

            // The array holds 20 parameters in the same order as the placeholders. The indexes 0
            // to 19 below must follow this order, with @salesManCodes at 18 and @salesManNames at
            // 19.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String, 50),
					new SQLiteParameter("@storeId", DbType.String, 50),
					new SQLiteParameter("@storeSysCode", DbType.String, 50),
					new SQLiteParameter("@printNum", DbType.Int32, 4),
					new SQLiteParameter("@printTime", DbType.String, 19),
					new SQLiteParameter("@sysUpdateTime", DbType.String, 19),
					new SQLiteParameter("@selfAddrId", DbType.String, 50),
					new SQLiteParameter("@boxFee", DbType.Decimal, 8),
					new SQLiteParameter("@serviceFee", DbType.Decimal, 8),
					new SQLiteParameter("@ttlTeaAmt", DbType.Decimal, 8),
					new SQLiteParameter("@tableId", DbType.String, 50),
					new SQLiteParameter("@tableCode", DbType.String, 10),
					new SQLiteParameter("@tableName", DbType.String, 50),
					new SQLiteParameter("@areaId", DbType.String, 50),
					new SQLiteParameter("@areaCode", DbType.String, 10),
					new SQLiteParameter("@areaName", DbType.String, 50),
					new SQLiteParameter("@personNum", DbType.Int32, 4),
                new SQLiteParameter("@teaAmt", DbType.Decimal, 8),
                new SQLiteParameter("@salesManCodes", DbType.String, 100),
                new SQLiteParameter("@salesManNames", DbType.String, 100)
            };

            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.storeSysCode;
            parameters[3].Value = model.printNum;
            parameters[4].Value = model.printTime;
            parameters[5].Value = model.sysUpdateTime;
            parameters[6].Value = model.selfAddrId;
            parameters[7].Value = model.boxFee;
            parameters[8].Value = model.serviceFee;
            parameters[9].Value = model.ttlTeaAmt;
            parameters[10].Value = model.tableId;
            parameters[11].Value = model.tableCode;
            parameters[12].Value = model.tableName;
            parameters[13].Value = model.areaId;
            parameters[14].Value = model.areaCode;
            parameters[15].Value = model.areaName;
            parameters[16].Value = model.personNum;
            parameters[17].Value = model.teaAmt;
            parameters[18].Value = model.salesManCodes;
            parameters[19].Value = model.salesManNames;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// 添加退货单数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand AddReturn(SalesHMaster model)
        {
            // Differs from Add(SalesHMaster) in two ways. mealNo and RechargeInfo are not written,
            // and IsUpload comes from the model; see the assignment below.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesH(");
            strSql.Append("Id,StoreId,PayAmt,ChangeAmt,CustId,CustCode,CustName,CustPhone,BirthDay,CustGradeId,CustGradeCode,CustGradeName,TTLDiscAmt,TTLDiscById,TTLDiscByCode,TTLDiscByName,POSId,Remark,CashierId,CashierCode,CashierName,SalesmanId1,SalesNo,SalesmanCode1,SalesmanName1,SalesmanId2,SalesmanCode2,SalesmanName2,IsUpload,CreatedTime,CreatedBy,SalesType,SalesDate,SalesTime,RetailAmt,SalesAmt,IsDelete,DiscountAmt,VIPDiscAmt,ReturnSalesId,ReturnSalesNo, VoidSalesId, VoidSalesNo,VoidSalesBy,VoidSalesTime,TTLPointValue,SerialNum,SalesQty,FullMarkdownAmt,FullMarkDownName,FullMarkDownNo,POSType,AutoSalesRemind,IsSyn,SalesYear,SalesMonth,Status,BeforeTTLPoint,CostAmt,RoundAmt,CustBalance,StoreName,PayInfo,HandoverId,CustAddr,Define1,Define2,SingleTTLDiscAmt,FullOrderTTLDiscAmt,SaleStatus,profitAmt,unTaxCostAmt,unTaxSalesAmt ");
            strSql.Append(") values (");
            // This values list has 71 placeholders and ends at unTaxSalesAmt. The parameter
            // indexes below follow this list, not the one in Add.
            strSql.Append("@Id,@StoreId,@PayAmt,@ChangeAmt,@CustId,@CustCode,@CustName,@CustPhone,@BirthDay,@CustGradeId,@CustGradeCode,@CustGradeName,@TTLDiscAmt,@TTLDiscById,@TTLDiscByCode,@TTLDiscByName,@POSId,@Remark,@CashierId,@CashierCode,@CashierName,@SalesmanId1,@SalesNo,@SalesmanCode1,@SalesmanName1,@SalesmanId2,@SalesmanCode2,@SalesmanName2,@IsUpload,@CreatedTime,@CreatedBy,@SalesType,@SalesDate,@SalesTime,@RetailAmt,@SalesAmt,0,@DiscountAmt,@VIPDiscAmt,@ReturnSalesId,@ReturnSalesNo,@VoidSalesId,@VoidSalesNo,@VoidSalesBy,@VoidSalesTime,@TTLPointValue,@SerialNum,@SalesQty,@FullMarkdownAmt,@FullMarkDownName,@FullMarkDownNo,@POSType,@AutoSalesRemind,@IsSyn,@SalesYear,@SalesMonth,'1',@BeforeTTLPoint,@CostAmt,@RoundAmt,@CustBalance,@StoreName,@PayInfo,@HandoverId,@CustAddr,@Define1,@Define2,@SingleTTLDiscAmt,@FullOrderTTLDiscAmt,@SaleStatus,@profitAmt,@unTaxCostAmt,@unTaxSalesAmt ");
            strSql.Append(") ");

            // The array holds 71 parameters. profitAmt, unTaxCostAmt and unTaxSalesAmt sit at
            // indexes 68 to 70 here, two places earlier than in Add, because mealNo and
            // RechargeInfo are absent.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String ,50),
					new SQLiteParameter("@StoreId", DbType.String ,50),
					new SQLiteParameter("@PayAmt", DbType.Decimal ,8),
					new SQLiteParameter("@ChangeAmt", DbType.Decimal ,8),
					new SQLiteParameter("@CustId", DbType.String ,50),
					new SQLiteParameter("@CustCode", DbType.String ,30),
					new SQLiteParameter("@CustName", DbType.String ,50),
					new SQLiteParameter("@CustPhone", DbType.String ,50),
					new SQLiteParameter("@BirthDay", DbType.String ,12),
					new SQLiteParameter("@CustGradeId", DbType.String ,50),
					new SQLiteParameter("@CustGradeCode", DbType.String ,30),
					new SQLiteParameter("@CustGradeName", DbType.String ,50),
					new SQLiteParameter("@TTLDiscAmt", DbType.Decimal ,15),
					new SQLiteParameter("@TTLDiscById", DbType.String ,50),
					new SQLiteParameter("@TTLDiscByCode", DbType.String ,30),
					new SQLiteParameter("@TTLDiscByName", DbType.String ,30),
					new SQLiteParameter("@POSId", DbType.String ,2),
					new SQLiteParameter("@Remark", DbType.String ,50),
					new SQLiteParameter("@CashierId", DbType.String ,50),
					new SQLiteParameter("@CashierCode", DbType.String ,30),
					new SQLiteParameter("@CashierName", DbType.String ,30),
					new SQLiteParameter("@SalesmanId1", DbType.String ,50),
					new SQLiteParameter("@SalesNo", DbType.String ,30),
					new SQLiteParameter("@SalesmanCode1", DbType.String ,30),
					new SQLiteParameter("@SalesmanName1", DbType.String ,30),
					new SQLiteParameter("@SalesmanId2", DbType.String ,50),
					new SQLiteParameter("@SalesmanCode2",DbType.String ,30),
					new SQLiteParameter("@SalesmanName2", DbType.String ,30),
					new SQLiteParameter("@IsUpload", DbType.Int32 ,8),
					new SQLiteParameter("@CreatedTime", DbType.String ,19),
					new SQLiteParameter("@CreatedBy", DbType.String ,50),
					new SQLiteParameter("@SalesType", DbType.String ,1),
					new SQLiteParameter("@SalesDate", DbType.String ,10),
					new SQLiteParameter("@SalesTime", DbType.String ,19),
					new SQLiteParameter("@RetailAmt", DbType.Decimal ,15),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
					new SQLiteParameter("@DiscountAmt", DbType.Decimal,15),
					new SQLiteParameter("@VIPDiscAmt", DbType.Decimal,15),
                    new SQLiteParameter("@ReturnSalesId", DbType.String ,50),
                    new SQLiteParameter("@ReturnSalesNo", DbType.String ,30),
						new SQLiteParameter("@VoidSalesId", DbType.String ,50),
                    new SQLiteParameter("@VoidSalesNo", DbType.String ,30),
						new SQLiteParameter("@VoidSalesBy", DbType.String ,30),
						new SQLiteParameter("@VoidSalesTime", DbType.String ,19),
						new SQLiteParameter("@TTLPointValue", DbType.Decimal ,15),
						new SQLiteParameter("@SerialNum", DbType.String,16),
						new SQLiteParameter("@SalesQty", DbType.Decimal,15),
					new SQLiteParameter("@FullMarkdownAmt",DbType.Decimal,15),
					new SQLiteParameter("@FullMarkDownName",DbType.String,50),
					new SQLiteParameter("@FullMarkDownNo",DbType.String,50),
					new SQLiteParameter("@POSType",DbType.String,50),
					new SQLiteParameter("@AutoSalesRemind",DbType.Int16),
					new SQLiteParameter("@IsSyn",DbType.String,1),
					new SQLiteParameter("@SalesYear",DbType.String,4),
					new SQLiteParameter("@SalesMonth",DbType.String,7),
					new SQLiteParameter("@BeforeTTLPoint",DbType.Decimal,15),
					new SQLiteParameter("@CostAmt",DbType.Decimal,15),
					new SQLiteParameter("@RoundAmt",DbType.Decimal,15),
					new SQLiteParameter("@CustBalance",DbType.Decimal,15),
					new SQLiteParameter("@StoreName",DbType.String,100),
					new SQLiteParameter("@PayInfo",DbType.String,100),
					new SQLiteParameter("@HandoverId",DbType.String,50),
                    new SQLiteParameter("@CustAddr",DbType.String,50),
                    new SQLiteParameter("@Define1",DbType.String,50),
                    new SQLiteParameter("@Define2",DbType.String,50),
                    new SQLiteParameter("@SingleTTLDiscAmt",DbType.Decimal,15),
                    new SQLiteParameter("@FullOrderTTLDiscAmt",DbType.Decimal,15),
                    new SQLiteParameter("@SaleStatus",DbType.String,5),
                    new SQLiteParameter("@profitAmt", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxCostAmt", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxSalesAmt", DbType.Decimal,15)
            };
            // Same SerialNum rule as Add: today's yyMMdd + POSId + the last 4 characters of
            // SalesNo, or empty when SalesNo is shorter than 8 characters.
            string SerialNum = string.Empty;
            if (model.SalesNo.Length >= 8)
            {
                SerialNum = DateTime.Now.ToString("yyMMdd") + model.POSId + model.SalesNo.Substring(model.SalesNo.Length - 4, 4);
            }

            // This uses the same index map as the SalesHReturnMaster overload further down, so a
            // column change made to one of them needs the same change in the other.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.PayAmt;
            parameters[3].Value = model.ChangeAmt;
            parameters[4].Value = model.CustId;
            parameters[5].Value = model.CustCode;
            parameters[6].Value = model.CustName;
            parameters[7].Value = model.CustPhone;
            parameters[8].Value = model.BirthDay;
            parameters[9].Value = model.CustGradeId;
            parameters[10].Value = model.CustGradeCode;
            parameters[11].Value = model.CustGradeName;
            parameters[12].Value = model.TTLDiscAmt;
            parameters[13].Value = model.TTLDiscById;
            parameters[14].Value = model.TTLDiscByCode;
            parameters[15].Value = model.TTLDiscByName;
            parameters[16].Value = model.POSId;
            parameters[17].Value = model.Remark;
            parameters[18].Value = model.CashierId;
            parameters[19].Value = model.CashierCode;
            parameters[20].Value = model.CashierName;
            parameters[21].Value = model.SalesmanId1;
            parameters[22].Value = model.SalesNo;
            parameters[23].Value = model.SalesmanCode1;
            parameters[24].Value = model.SalesmanName1;
            parameters[25].Value = model.SalesmanId2;
            parameters[26].Value = model.SalesmanCode2;
            parameters[27].Value = model.SalesmanName2;
            // Here the caller's IsUpload is kept instead of being forced to 0.
            parameters[28].Value = model.IsUpload;
            parameters[29].Value = model.CreatedTime;
            parameters[30].Value = model.CreatedBy;
            parameters[31].Value = model.SalesType;
            parameters[32].Value = model.SalesDate;
            parameters[33].Value = model.SalesTime;
            parameters[34].Value = model.RetailAmt;
            parameters[35].Value = model.SalesAmt;
            parameters[36].Value = model.DiscountAmt;
            parameters[37].Value = model.VIPDiscAmt;
            parameters[38].Value = model.ReturnSalesId;
            parameters[39].Value = model.ReturnSalesNo;
            parameters[40].Value = model.VoidSalesId;
            parameters[41].Value = model.VoidSalesNo;
            parameters[42].Value = model.VoidSalesBy;
            parameters[43].Value = model.VoidSalesTime;
            parameters[44].Value = model.TTLPointValue;
            parameters[45].Value = SerialNum;
            parameters[46].Value = model.SalesQty;
            parameters[47].Value = model.FullMarkdownAmt;
            parameters[48].Value = model.FullMarkDownName;
            parameters[49].Value = model.FullMarkDownNo;
            parameters[50].Value = model.POSType;
            parameters[51].Value = model.AutoSalesRemind;
            // IsSyn is fixed to "0" here as well, whatever the model holds.
            parameters[52].Value = "0";
            parameters[53].Value = model.SalesYear;
            parameters[54].Value = model.SalesMonth;
            parameters[55].Value = model.BeforeTTLPoint;
            parameters[56].Value = model.CostAmt;
            parameters[57].Value = model.RoundAmt;
            parameters[58].Value = model.CustBalance;
            parameters[59].Value = model.StoreName;
            parameters[60].Value = model.PayInfo;
            parameters[61].Value = model.HandoverId;
            parameters[62].Value = model.CustAddr;
            parameters[63].Value = model.Define1;
            parameters[64].Value = model.Define2;
            parameters[65].Value = model.SingleTTLDiscAmt;
            parameters[66].Value = model.FullOrderTTLDiscAmt;
            parameters[67].Value = model.SaleStatus;
            parameters[68].Value = model.profitAmt;
            parameters[69].Value = model.unTaxCostAmt;
            parameters[70].Value = model.unTaxSalesAmt;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// 添加销售头表信息（取消单或退货单）
        /// </summary>
        /// <param name="model">销售头表实体</param>
        /// <returns>是否添加成功</returns>
        public DBSQLCommand Add(SalesHReturnMaster model)
        {
            // This overload takes a SalesHReturnMaster. It has the same column list and parameter
            // order as AddReturn, but IsUpload is forced to 0 as in the SalesHMaster overload. C#
            // picks between the two Add overloads by the argument's compile-time type.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesH(");
            strSql.Append("Id,StoreId,PayAmt,ChangeAmt,CustId,CustCode,CustName,CustPhone,BirthDay,CustGradeId,CustGradeCode,CustGradeName,TTLDiscAmt,TTLDiscById,TTLDiscByCode,TTLDiscByName,POSId,Remark,CashierId,CashierCode,CashierName,SalesmanId1,SalesNo,SalesmanCode1,SalesmanName1,SalesmanId2,SalesmanCode2,SalesmanName2,IsUpload,CreatedTime,CreatedBy,SalesType,SalesDate,SalesTime,RetailAmt,SalesAmt,IsDelete,DiscountAmt,VIPDiscAmt,ReturnSalesId,ReturnSalesNo, VoidSalesId, VoidSalesNo,VoidSalesBy,VoidSalesTime,TTLPointValue,SerialNum,SalesQty,FullMarkdownAmt,FullMarkDownName,FullMarkDownNo,POSType,AutoSalesRemind,IsSyn,SalesYear,SalesMonth,Status,BeforeTTLPoint,CostAmt,RoundAmt,CustBalance,StoreName,PayInfo,HandoverId,CustAddr,Define1,Define2,SingleTTLDiscAmt,FullOrderTTLDiscAmt,SaleStatus,profitAmt,unTaxCostAmt,unTaxSalesAmt ");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@PayAmt,@ChangeAmt,@CustId,@CustCode,@CustName,@CustPhone,@BirthDay,@CustGradeId,@CustGradeCode,@CustGradeName,@TTLDiscAmt,@TTLDiscById,@TTLDiscByCode,@TTLDiscByName,@POSId,@Remark,@CashierId,@CashierCode,@CashierName,@SalesmanId1,@SalesNo,@SalesmanCode1,@SalesmanName1,@SalesmanId2,@SalesmanCode2,@SalesmanName2,@IsUpload,@CreatedTime,@CreatedBy,@SalesType,@SalesDate,@SalesTime,@RetailAmt,@SalesAmt,0,@DiscountAmt,@VIPDiscAmt,@ReturnSalesId,@ReturnSalesNo,@VoidSalesId,@VoidSalesNo,@VoidSalesBy,@VoidSalesTime,@TTLPointValue,@SerialNum,@SalesQty,@FullMarkdownAmt,@FullMarkDownName,@FullMarkDownNo,@POSType,@AutoSalesRemind,@IsSyn,@SalesYear,@SalesMonth,'1',@BeforeTTLPoint,@CostAmt,@RoundAmt,@CustBalance,@StoreName,@PayInfo,@HandoverId,@CustAddr,@Define1,@Define2,@SingleTTLDiscAmt,@FullOrderTTLDiscAmt,@SaleStatus,@profitAmt,@unTaxCostAmt,@unTaxSalesAmt ");
            strSql.Append(") ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String ,50),
					new SQLiteParameter("@StoreId", DbType.String ,50),
					new SQLiteParameter("@PayAmt", DbType.Decimal ,8),
					new SQLiteParameter("@ChangeAmt", DbType.Decimal ,8),
					new SQLiteParameter("@CustId", DbType.String ,50),
					new SQLiteParameter("@CustCode", DbType.String ,30),
					new SQLiteParameter("@CustName", DbType.String ,50),
					new SQLiteParameter("@CustPhone", DbType.String ,50),
					new SQLiteParameter("@BirthDay", DbType.String ,12),
					new SQLiteParameter("@CustGradeId", DbType.String ,50),
					new SQLiteParameter("@CustGradeCode", DbType.String ,30),
					new SQLiteParameter("@CustGradeName", DbType.String ,50),
					new SQLiteParameter("@TTLDiscAmt", DbType.Decimal ,15),
					new SQLiteParameter("@TTLDiscById", DbType.String ,50),
					new SQLiteParameter("@TTLDiscByCode", DbType.String ,30),
					new SQLiteParameter("@TTLDiscByName", DbType.String ,30),
					new SQLiteParameter("@POSId", DbType.String ,2),
					new SQLiteParameter("@Remark", DbType.String ,50),
					new SQLiteParameter("@CashierId", DbType.String ,50),
					new SQLiteParameter("@CashierCode", DbType.String ,30),
					new SQLiteParameter("@CashierName", DbType.String ,30),
					new SQLiteParameter("@SalesmanId1", DbType.String ,50),
					new SQLiteParameter("@SalesNo", DbType.String ,30),
					new SQLiteParameter("@SalesmanCode1", DbType.String ,30),
					new SQLiteParameter("@SalesmanName1", DbType.String ,30),
					new SQLiteParameter("@SalesmanId2", DbType.String ,50),
					new SQLiteParameter("@SalesmanCode2",DbType.String ,30),
					new SQLiteParameter("@SalesmanName2", DbType.String ,30),
					new SQLiteParameter("@IsUpload", DbType.Int32 ,8),
					new SQLiteParameter("@CreatedTime", DbType.String ,19),
					new SQLiteParameter("@CreatedBy", DbType.String ,50),
					new SQLiteParameter("@SalesType", DbType.String ,1),
					new SQLiteParameter("@SalesDate", DbType.String ,10),
					new SQLiteParameter("@SalesTime", DbType.String ,19),
					new SQLiteParameter("@RetailAmt", DbType.Decimal ,15),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
					new SQLiteParameter("@DiscountAmt", DbType.Decimal,15),
					new SQLiteParameter("@VIPDiscAmt", DbType.Decimal,15),
                    new SQLiteParameter("@ReturnSalesId", DbType.String ,50),
                    new SQLiteParameter("@ReturnSalesNo", DbType.String ,30),
						new SQLiteParameter("@VoidSalesId", DbType.String ,50),
                    new SQLiteParameter("@VoidSalesNo", DbType.String ,30),
						new SQLiteParameter("@VoidSalesBy", DbType.String ,30),
						new SQLiteParameter("@VoidSalesTime", DbType.String ,19),
						new SQLiteParameter("@TTLPointValue", DbType.Decimal ,15),
						new SQLiteParameter("@SerialNum", DbType.String,16),
						new SQLiteParameter("@SalesQty", DbType.Decimal,15),
					new SQLiteParameter("@FullMarkdownAmt",DbType.Decimal,15),
					new SQLiteParameter("@FullMarkDownName",DbType.String,50),
					new SQLiteParameter("@FullMarkDownNo",DbType.String,50),
					new SQLiteParameter("@POSType",DbType.String,50),
					new SQLiteParameter("@AutoSalesRemind",DbType.Int16),
					new SQLiteParameter("@IsSyn",DbType.String,1),
					new SQLiteParameter("@SalesYear",DbType.String,4),
					new SQLiteParameter("@SalesMonth",DbType.String,7),
					new SQLiteParameter("@BeforeTTLPoint",DbType.Decimal,15),
					new SQLiteParameter("@CostAmt",DbType.Decimal,15),
					new SQLiteParameter("@RoundAmt",DbType.Decimal,15),
					new SQLiteParameter("@CustBalance",DbType.Decimal,15),
					new SQLiteParameter("@StoreName",DbType.String,100),
					new SQLiteParameter("@PayInfo",DbType.String,100),
					new SQLiteParameter("@HandoverId",DbType.String,50),
                    new SQLiteParameter("@CustAddr",DbType.String,50),
                    new SQLiteParameter("@Define1",DbType.String,50),
                    new SQLiteParameter("@Define2",DbType.String,50),
                    new SQLiteParameter("@SingleTTLDiscAmt",DbType.Decimal,15),
                    new SQLiteParameter("@FullOrderTTLDiscAmt",DbType.Decimal,15),
                    new SQLiteParameter("@SaleStatus",DbType.String,5),
                    new SQLiteParameter("@profitAmt", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxCostAmt", DbType.Decimal,15),
                    new SQLiteParameter("@unTaxSalesAmt", DbType.Decimal,15)
            };
            // Same SerialNum rule as Add and AddReturn, so a null SalesNo throws here too, before
            // any parameter value is set.
            string SerialNum = string.Empty;
            if (model.SalesNo.Length >= 8)
            {
                SerialNum = DateTime.Now.ToString("yyMMdd") + model.POSId + model.SalesNo.Substring(model.SalesNo.Length - 4, 4);
            }

            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.PayAmt;
            parameters[3].Value = model.ChangeAmt;
            parameters[4].Value = model.CustId;
            parameters[5].Value = model.CustCode;
            parameters[6].Value = model.CustName;
            parameters[7].Value = model.CustPhone;
            parameters[8].Value = model.BirthDay;
            parameters[9].Value = model.CustGradeId;
            parameters[10].Value = model.CustGradeCode;
            parameters[11].Value = model.CustGradeName;
            parameters[12].Value = model.TTLDiscAmt;
            parameters[13].Value = model.TTLDiscById;
            parameters[14].Value = model.TTLDiscByCode;
            parameters[15].Value = model.TTLDiscByName;
            parameters[16].Value = model.POSId;
            parameters[17].Value = model.Remark;
            parameters[18].Value = model.CashierId;
            parameters[19].Value = model.CashierCode;
            parameters[20].Value = model.CashierName;
            parameters[21].Value = model.SalesmanId1;
            parameters[22].Value = model.SalesNo;
            parameters[23].Value = model.SalesmanCode1;
            parameters[24].Value = model.SalesmanName1;
            parameters[25].Value = model.SalesmanId2;
            parameters[26].Value = model.SalesmanCode2;
            parameters[27].Value = model.SalesmanName2;
            // IsUpload is forced to 0 here, unlike AddReturn, which passes model.IsUpload through.
            parameters[28].Value = 0;
            parameters[29].Value = model.CreatedTime;
            parameters[30].Value = model.CreatedBy;
            parameters[31].Value = model.SalesType;
            parameters[32].Value = model.SalesDate;
            parameters[33].Value = model.SalesTime;
            parameters[34].Value = model.RetailAmt;
            parameters[35].Value = model.SalesAmt;
            parameters[36].Value = model.DiscountAmt;
            parameters[37].Value = model.VIPDiscAmt;
            parameters[38].Value = model.ReturnSalesId;
            parameters[39].Value = model.ReturnSalesNo;
            parameters[40].Value = model.VoidSalesId;
            parameters[41].Value = model.VoidSalesNo;
            parameters[42].Value = model.VoidSalesBy;
            parameters[43].Value = model.VoidSalesTime;
            parameters[44].Value = model.TTLPointValue;
            parameters[45].Value = SerialNum;
            parameters[46].Value = model.SalesQty;
            parameters[47].Value = model.FullMarkdownAmt;
            parameters[48].Value = model.FullMarkDownName;
            parameters[49].Value = model.FullMarkDownNo;
            parameters[50].Value = model.POSType;
            parameters[51].Value = model.AutoSalesRemind;
            parameters[52].Value = "0";
            parameters[53].Value = model.SalesYear;
            parameters[54].Value = model.SalesMonth;
            parameters[55].Value = model.BeforeTTLPoint;
            parameters[56].Value = model.CostAmt;
            parameters[57].Value = model.RoundAmt;
            parameters[58].Value = model.CustBalance;
            parameters[59].Value = model.StoreName;
            parameters[60].Value = model.PayInfo;
            parameters[61].Value = model.HandoverId;
            parameters[62].Value = model.CustAddr;
            parameters[63].Value = model.Define1;
            parameters[64].Value = model.Define2;
            parameters[65].Value = model.SingleTTLDiscAmt;
            parameters[66].Value = model.FullOrderTTLDiscAmt;
            parameters[67].Value = model.SaleStatus;
            parameters[68].Value = model.profitAmt;
            parameters[69].Value = model.unTaxCostAmt;
            parameters[70].Value = model.unTaxSalesAmt;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// 更新客户卡账户积分余额
        /// </summary>
        /// <param name="PointValue"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateCustPoint(string StoreId, string CustId, decimal PointValue)
        {
            // On SQLite and MySQL the command text holds two statements, and the whole text must
            // run so the insert comes before the update. PointValue is added to the balance, so a
            // negative value lowers it; for example, a balance of 120 with PointValue -20 gives
            // 100.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder sql = new StringBuilder();
            // Insert-if-missing keeps one balance row per CustId. The UPDATE that follows then
            // always finds a row to change on SQLite and MySQL. For any other DBType only the
            // UPDATE is emitted, and it changes nothing when the row does not exist yet.
            if (SQLHelper.DBType == DBSQLType.SQLITE)
                sql.Append(@" INSERT INTO POS_CustPointBalance(Id,StoreId,CustId,TTLPoints,TTLRecharge,IsSyn,IsDelete,IsUpload) 
                            SELECT @Id,@StoreId,@CustId,0,0,0,0,0 WHERE NOT EXISTS(SELECT 1 FROM POS_CustPointBalance WHERE CustId=@CustId ); ");
            else if (SQLHelper.DBType == DBSQLType.MYSQL)
                sql.Append(@" INSERT INTO POS_CustPointBalance(Id,StoreId,CustId,TTLPoints,TTLRecharge,IsSyn,IsDelete,IsUpload) 
                             SELECT @Id,@StoreId,@CustId,0,0,0,0,0 FROM dual  WHERE NOT EXISTS(SELECT 1 FROM POS_CustPointBalance where CustId=@CustId); ");

            // ifnull treats a NULL balance as 0, so adding 5 points to NULL gives 5 rather than
            // NULL.
            sql.Append("UPDATE POS_CustPointBalance SET TTLPoints=ifnull(TTLPoints,0)+@TTLPoints WHERE CustId=@CustId;");

            // StoreId only reaches a newly inserted row. An existing balance row keeps its own
            // StoreId, because the UPDATE changes only TTLPoints.
            SQLiteParameter[] parameters = {	
                                         new SQLiteParameter("@Id",DbType.String,50),			
									       new SQLiteParameter("@StoreId",DbType.String,50),
									       new SQLiteParameter("@CustId",DbType.String,50),
					                       new SQLiteParameter("@TTLPoints",DbType.Decimal,8)
				                        };
            // The new balance row's Id is the CustId itself.
            parameters[0].Value = CustId;
            parameters[1].Value = StoreId;
            parameters[2].Value = CustId;
            parameters[3].Value = PointValue;
            command.Sql = sql.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// 删除销售头表数据
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public bool Delete(string Id)
        {
            // Runs immediately through SQLHelper, even when YunVersionData is set. It only flags
            // the row: IsDelete=1 hides it from every query that filters IsDelete=0, and
            // IsUpload=0 queues the change for upload.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_SalesH set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String, 50)};
            parameters[0].Value = Id;

            int result = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            // Returns true when at least one row changed. An unknown Id changes 0 rows and gives
            // false.
            if (result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取当天当前POS机的最大小票序号
        /// </summary>
        /// <param name="strPOSId"></param>
        /// <returns></returns>
        public int GetMaxSalesNo(string strPOSId)
        {
            // Counts today's POS_SalesH rows for this POSId, including deleted ones, since
            // IsDelete is not filtered. The result is a count; for example, 7 receipts today
            // returns 7.
            StringBuilder sql = new StringBuilder();
            sql.Append("select count(1) FROM  POS_SalesH WHERE  SalesDate=@SalesDate AND POSId=@POSId ");
            SQLiteParameter[] sp = new SQLiteParameter[2];
            sp[0] = new SQLiteParameter("@SalesDate", DbType.String, 10);
            // Today comes from DateTime.Today formatted as yyyy-MM-dd, so SalesDate must be stored
            // in exactly that text form to be counted.
            sp[0].Value = DateTime.Today.ToString("yyyy-MM-dd");
            sp[1] = new SQLiteParameter("@POSId", DbType.String, 2);
            sp[1].Value = strPOSId;
            object rowCount = null;
            // When YunVersionData is false the query goes through SQLHelper. Otherwise the default
            // sales connection is prepared first and the query goes through SalesHelper.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql.ToString(), sp);
            }
            else
            {
                // The connection is set up through GetDefaultSalesConnect before SalesHelper is
                // used. Its out value is not read here.
                string outStr;
                Utils.GetDefaultSalesConnect(out outStr);
                rowCount=SalesHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql.ToString(), sp);
            }
            if (rowCount == null)
            {
                // No result counts as 0 sales today.
                return 0;              
            }
            else
            {
                // Convert.ToInt32 accepts the boxed integer type the provider returns for
                // count(1).
                return Convert.ToInt32(rowCount);
            }
        }

        /// <summary>
        /// 根据原单号获取退货单Id
        /// </summary>
        /// <param name="salesNo"></param>
        /// <returns></returns>
        public DataTable GetSalesId(string salesNo)
        {
            // Finds non-deleted receipts whose ReturnSalesNo equals salesNo, meaning rows that
            // refer back to that receipt. An empty table means there are none.
            StringBuilder sql = new StringBuilder();
            sql.Append("select id FROM  POS_SalesH WHERE isDelete =0 AND ReturnSalesNo=@SalesNo ");
            SQLiteParameter[] sp = new SQLiteParameter[1];
            sp[0] = new SQLiteParameter("@SalesNo", DbType.String, 10);
            sp[0].Value = salesNo;
            DataTable table = null;
            if (!CommonParam.GetInstance().YunVersionData)
            {
                // Tables[0] is read directly. The single SELECT yields one table, which may have
                // no rows.
                table = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql.ToString(), sp).Tables[0];
            }
            else
            {
                string outStr;
                Utils.GetDefaultSalesConnect(out outStr);
                table = SalesHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql.ToString(), sp).Tables[0];
            }

            return table;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameter"></param>
        /// <returns>记录总数</returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter, params int[] billqty)
        {
            // strWhere is appended straight after "IsDelete=0 ", so it must begin with AND (or
            // another operator). Every @name it uses must have a matching entry in parameter. The
            // same rule holds for the other methods here that append strWhere.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_SalesH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            int totalcount = 0;
            // When the caller passes a nonzero billqty[0], that number is returned instead of the
            // counted value. The query still runs, and a null result still returns 0.
            if (billqty.Length > 0)
            {
                totalcount = billqty[0];
            }
            object rowCount = null;
            // With YunVersionData set the count goes through Utils.GetScalar; otherwise it goes
            // through SQLHelper.
            if (CommonParam.GetInstance().YunVersionData)
            {
                rowCount = Utils.GetScalar(strSql.ToString(), parameter);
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
                // For example, billqty {120} returns 120 even when the query counts 95. An empty
                // billqty or {0} returns the counted value.
                if (DataParse.GetInt(totalcount) != 0)
                    return totalcount;
                else
                    return Convert.ToInt32(rowCount);
            }

        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameter"></param>
        /// <returns>记录总数</returns>
        public DataTable GetRecordCount_Statist(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Returns one row holding recordCount and the sums of salesAmt, payAmt, changeAmt and
            // FullMarkdownAmt over the filtered receipts. With no matching rows, recordCount is 0
            // and each SUM is NULL, which shows as DBNull in the table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) recordCount, SUM(salesAmt) salesAmt,SUM(payAmt) payAmt,SUM(changeAmt) changeAmt,SUM(FullMarkdownAmt) FullMarkdownAmt FROM  POS_SalesH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            DataTable table = null;
            // The same dbStr routing appears in the statistics methods. An empty dbStr or "XTK"
            // reads through SQLHelper. Any other value is turned into a connection string by
            // Utils.GetXTKConnectionString and read through LSHelper.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                // LSConnectionString is static, so it is set right before each archive query. A
                // query that runs in between under another dbStr would change it.
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                table = LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            else
                table = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            return table;
        }
        /// <summary>
        /// 获取客户消费记录总数
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameter"></param>
        /// <returns>记录总数</returns>
        public DataTable GetRecordCountCust_Statist(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Counts (CustId, SalesDate) groups rather than receipts: the inner query groups the
            // filtered rows and the outer count(1) counts those groups. For example, one customer
            // with three receipts on one day and one receipt the next day gives 2. Rows with a
            // NULL or empty CustId are left out, matching GetCustListByPage's grouping.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count( 1 ) recordCount from (select count(1) recordCount, SUM(salesAmt) salesAmt,SUM(payAmt) payAmt,SUM(changeAmt) changeAmt,SUM(FullMarkdownAmt) FullMarkdownAmt FROM  POS_SalesH WHERE IsDelete=0 AND ifnull(CustId,'')!='' ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // strWhere is applied before grouping, so it filters receipts, not groups.
            strSql.Append(" GROUP BY CustId,SalesDate) ");
            DataTable table = null;
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                table = LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            else
                table = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            return table;
        }


        /// <summary>
        /// 销售退货单记录数
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameter"></param>
        /// <returns>记录总数</returns>
        public DataTable GetRecordCountR_Sales(string strWhere, SQLiteParameter[] parameter)
        {
            // Uses the same SQL as GetRecordCountV_Sales, so which receipts are counted depends
            // only on the strWhere the caller passes. It always reads through SQLHelper and
            // returns one row with countNum.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) countNum FROM  POS_SalesH WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];

        }


        //原单中该商品还可退的数量
        public decimal GetUnReturnQty(string salesNo, string barCode, string itemId, decimal salesPrice)
        {
            // Sums SalesQty minus allReturnQty over the matching detail lines, treating a NULL
            // allReturnQty as 0. For example, lines of 5−2 and 1−0 give 4. With no matching lines
            // the SUM is NULL, which the outer ifnull turns into 0. SalesPrice must match exactly,
            // so the same barcode sold at two prices is counted separately.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ifnull(sum(SalesQty-ifnull(allReturnQty,0)),0) unReturnQty FROM POS_SalesDetail WHERE IsDelete=0 and SalesNo=@SalesNo and barCode=@barCode and SalesPrice=@SalesPrice");
            // ItemId narrows the match only when itemId is non-empty. Otherwise every item with
            // that barcode and price is included.
            if (!string.IsNullOrEmpty(itemId))
            {
                strSql.Append(" and ItemId=@ItemId");
            }
            SQLiteParameter[] parameters = {
                        new SQLiteParameter("@SalesNo", DbType.String, 50),
                        new SQLiteParameter("@barCode", DbType.String, 50),
                        new SQLiteParameter("@SalesPrice", DbType.Decimal),
                        new SQLiteParameter("@ItemId", DbType.String, 50)};
            parameters[0].Value = salesNo;
            parameters[1].Value = barCode;
            parameters[2].Value = salesPrice;
            parameters[3].Value = itemId;
            DataTable dt;
            if (CommonParam.GetInstance().YunVersionData)
            {
                dt = Utils.GetDataSet(strSql.ToString(), false, parameters).Tables[0];
            }
            else
            {
                dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters).Tables[0];
            }
            // An empty table returns 0. The aggregate query normally yields exactly one row,
            // already defaulted to 0 by ifnull.
            return dt.Rows.Count > 0 ? DataParse.GetDecimal(dt.Rows[0]["unReturnQty"]) : 0;
        }

        /// <summary>
        /// 是否已经退货
        /// </summary>
        /// <returns>记录总数</returns>
        public DataTable GetCountSalesH(string salesNo)
        {
            // Counts the non-deleted receipts carrying this SalesNo into column countNum. A value
            // of 0 means no such receipt exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) countNum FROM  POS_SalesH WHERE IsDelete=0 and SalesNo=@SalesNo");
            SQLiteParameter[] parameters = {
                        new SQLiteParameter("@SalesNo", DbType.String, 50)};
            parameters[0].Value = salesNo;
            if (CommonParam.GetInstance().YunVersionData)
            {
                return Utils.GetDataSet(strSql.ToString(), false, parameters).Tables[0];
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters).Tables[0];
            }
        }

        /// <summary>
        /// 销售退货单记录数
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameter"></param>
        /// <returns>记录总数</returns>
        public DataTable GetRecordCountV_Sales(string strWhere, SQLiteParameter[] parameter)
        {
            // Uses the same SQL as GetRecordCountR_Sales; the caller's strWhere alone decides
            // which receipts are counted. It always reads through SQLHelper.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) countNum FROM  POS_SalesH WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];

        }

        /// <summary>
        /// 获取实付金额合计
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameter"></param>
        /// <returns>金额合计</returns>
        public DataTable GetReturnAmt(string strWhere, SQLiteParameter[] parameter)
        {
            // Sums PayAmt over the filtered, non-deleted receipts. With no matches, the single row
            // holds a NULL PayAmt. In the YunVersionData branch a null DataSet leads to the null
            // return at the end, so callers must handle null.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select sum(PayAmt) PayAmt FROM  POS_SalesH WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            else
            {
                DataSet ds = Utils.GetDataSet(strSql.ToString(), false, parameter);
                if (ds != null && ds.Tables != null && ds.Tables[0] != null && ds.Tables[0].Rows != null)
                {
                    return ds.Tables[0];
                }
            }

            return null;
        }
        /// <summary>
        /// 获取汇总数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetStatist(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns one totals row: a fixed label in the SalesNo column and the sums of
            // salesAmt, payAmt and changeAmt. It always reads through SQLHelper and returns the
            // whole DataSet.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select '总计：' SalesNo,SUM(salesAmt) salesAmt,SUM(payAmt) payAmt,SUM(changeAmt) changeAmt  FROM  POS_SalesH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string dbStr)
        {
            // Lists receipts one page at a time with display-ready columns. pageIndex starts at 1:
            // pageSize 20 and pageIndex 3 give limit 20 offset 40, and pageIndex 1 gives offset 0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT  ");
            // string.Format puts the same default literal into every {0}, so all text columns fall
            // back to one value. POSType 'A' and 'M' map to two fixed labels; any other value
            // gives NULL because the CASE has no ELSE. AllDiscAmt adds DiscountAmt and TTLDiscAmt;
            // for example, 3 + 2 gives 5.
            strSql.Append(
                string.Format(
                    "ifnull(H.Id,{0}) Id,ifnull(SalesNo,{0}) SalesNo,ifnull(POSId,{0}) POSId,CASE POSType WHEN 'A' Then '自助' When 'M' Then '人工' End POSType, ifnull( SalesQty, 0 ) SalesQty,ifnull(CashierName,{0}) CashierName,ifnull(CashierCode,{0}) CashierCode,ifnull(SerialNum,{0}) SerialNum, DATE(ifnull(SalesDate,0)) SalesDate, time( ifnull(salesTime,0)) SalesTime,ifnull(RetailAmt,0)*1.0 RetailAmt,ifnull(SalesAmt,0)*1.0 SalesAmt,ifnull(VIPDiscAmt,0)*1.0 VIPDiscAmt,ifnull(DiscountAmt,0)*1.0 DiscountAmt,ifnull(FullMarkdownAmt,0)*1.0 FullMarkdownAmt,ifnull(TTLDiscAmt,0)*1.0 TTLDiscAmt,ifnull( RoundAmt, 0 ) * 1.0 RoundAmt,ifnull(ChangeAmt,0)*1.0 ChangeAmt,ifnull(PayAmt,0)*1.0 PayAmt,ifnull(CustId,{0}) CustId,ifnull(CustCode,{0}) CustCode,ifnull(ParamValue,{0})  AS 'SalesTypeName',ifnull(ReturnSalesNo,{0}) ReturnSalesNo,ifnull(VoidSalesNo,{0}) VoidSalesNo,ifnull(Remark,{0}) Remark,PayInfo,H. SalesmanName1,(ifnull( DiscountAmt, 0 ) * 1.0 + ifnull( TTLDiscAmt, 0 ) * 1.0) AllDiscAmt ",
                    "\"\""));

            // The LEFT JOIN keeps receipts whose SalesType has no DOCTYPE entry; their
            // SalesTypeName falls back to the default. If two DOCTYPE rows share a ParamKey, each
            // receipt of that type appears twice.
            strSql.Append(",ifnull(SingleTTLDiscAmt, 0) * 1.0 SingleTTLDiscAmt, ifnull(FullOrderTTLDiscAmt, 0) * 1.0 FullOrderTTLDiscAmt FROM pos_salesh H LEFT JOIN POS_StoreParam M ON H.SalesType = M.ParamKey AND M.ParamType='DOCTYPE' WHERE H.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Sorting by SalesDate and then salesTime keeps the page order stable within a day.
            strSql.AppendFormat(" order by SalesDate desc,salesTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);

            DataSet ds = null;
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                ds = LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
                ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            return ds;
        }

        /// <summary>
        /// 分页获取客户消费汇总列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataSet GetCustListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string dbStr)
        {
            // Returns one row per customer per day: receipts with a non-empty CustId are grouped
            // by CustId and SalesDate, and their amounts are summed. For example, two receipts of
            // 30 and 20 for one customer on one day give one row with SalesAmt 50.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT  ");
            strSql.Append(
                "" +
                "ifnull( CustId,'') CustId,ifnull( CustCode,'') CustCode,ifnull( CustName, '' ) CustName,DATE(ifnull( SalesDate, 0 )) SalesDate,time(ifnull( salesTime, 0 )) SalesTime,sum(ifnull( RetailAmt, 0 ) * 1.0) RetailAmt,sum(ifnull( SalesAmt, 0 ) * 1.0) SalesAmt,sum(ifnull( DiscountAmt, 0 ) * 1.0) DiscountAmt,sum(ifnull( VIPDiscAmt, 0 ) * 1.0) VIPDiscAmt,sum(ifnull( FullMarkdownAmt, 0 ) * 1.0) FullMarkdownAmt,sum(ifnull( TTLDiscAmt, 0 ) * 1.0) TTLDiscAmt,sum(ifnull( RoundAmt, 0 ) * 1.0) RoundAmt,sum(ifnull( PayAmt, 0 ) * 1.0) PayAmt,sum(ifnull( ChangeAmt, 0 ) * 1.0) ChangeAmt,sum(ifnull( SingleTTLDiscAmt, 0 ) * 1.0) SingleTTLDiscAmt,sum(ifnull( FullOrderTTLDiscAmt, 0 ) * 1.0) FullOrderTTLDiscAmt FROM pos_salesh H LEFT JOIN POS_StoreParam M ON H.SalesType = M.ParamKey AND M.ParamType='DOCTYPE' WHERE H.IsDelete=0 AND ifnull(H.CustId,'')!='' ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // limit and offset come after the GROUP BY, so paging works over customer-day groups,
            // not over receipts. GetRecordCountCust_Statist counts the same groups.
            strSql.AppendFormat(" GROUP BY H.CustId,H.SalesDate order by SalesDate desc,salesTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);

            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 分页获取销售单列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataSet GetSalesListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, params int[] billqty)
        {
            // Labels SalesType S, V, R and W, and labels any other value the same as S.
            // DataTableToListSales reads SalesTypeName and HandoverId without a column check, and
            // this query supplies both, HandoverId through a.*.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT (Case when SalesType='S' THEN '销售' when SalesType='V' THEN '取消' when SalesType='R' THEN '退货' when SalesType='W' THEN '批发' else '销售' end) as SalesTypeName,b.tableId,b.tableCode,b.salesManCodes,b.salesManNames,a.*  ");
            // The LEFT JOIN keeps receipts that have no extension row. For those, tableId,
            // tableCode, salesManCodes and salesManNames come back NULL.
            strSql.Append(@"FROM pos_salesh a left join POS_SalesH_ext b on a.id=b.id WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            int totalcount = 0;         
            if (billqty.Length > 0)
            {
                totalcount = billqty[0];
            }
            // When a nonzero total row count is given and it is not a multiple of pageSize, the
            // limit is the smaller of pageSize and the rows left from this page's offset onward. For example, total 45,
            // pageSize 20, pageIndex 3 gives limit 5, offset 40.
            if (totalcount != 0 )
            {
                if (totalcount % pageSize != 0 && (totalcount % pageSize <pageSize))
                {
                    // On earlier pages Math.Min gives pageSize. For example, total 45 and
                    // pageIndex 1 give min(20, 45) = 20, and the offset still follows (pageIndex -
                    // 1) * pageSize.
                    strSql.AppendFormat(" order by salesTime desc limit {0} offset {1} ", Math.Min(pageSize, totalcount - (pageSize * (pageIndex-1))), (pageIndex - 1) * pageSize);
                }
                else
                    strSql.AppendFormat(" order by salesTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            }
            else
            strSql.AppendFormat(" order by salesTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);

            // This method takes no dbStr, so it never reads through LSHelper. It uses
            // Utils.GetDataSet when YunVersionData is set and SQLHelper otherwise.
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
        /// 获取合计金额
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataTable GetTTLCountDT(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Sums the amount columns over every filtered receipt, not just one page. Passing
            // GetListByPage's strWhere and dbStr gives totals that match that list.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT sum(salesAmt) salesAmt,sum(VIPDiscAmt) VIPDiscAmt,sum(DiscountAmt) DiscountAmt,sum(TTLDiscAmt) TTLDiscAmt,sum(payAmt) payAmt,sum(changeAmt) changeAmt,sum(FullMarkdownAmt) fullMarkdownAmt,sum(RoundAmt) RoundAmt FROM POS_SalesH  WHERE IsDelete=0 ");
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
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }
        /// <summary>
        /// 获取客户合计金额
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="dbStr"></param>
        /// <returns></returns>
        public DataTable GetCustTTLCountDT(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Works like GetTTLCountDT but only over receipts with a non-empty CustId, and it adds
            // RetailAmt, SingleTTLDiscAmt and FullOrderTTLDiscAmt. For the same filter, the sums
            // equal the totals of all GetCustListByPage groups.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT sum(retailAmt) RetailAmt,sum(salesAmt) salesAmt,sum(VIPDiscAmt) VIPDiscAmt,sum(DiscountAmt) DiscountAmt,sum(TTLDiscAmt) TTLDiscAmt,sum(payAmt) payAmt,sum(changeAmt) changeAmt,sum(FullMarkdownAmt) fullMarkdownAmt,sum(RoundAmt) RoundAmt,sum(SingleTTLDiscAmt) SingleTTLDiscAmt,sum(FullOrderTTLDiscAmt) FullOrderTTLDiscAmt FROM POS_SalesH  WHERE IsDelete=0 AND ifnull(CustId,'')!='' ");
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
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }
        /// <summary>
        /// 分页获取按日统计数据
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataSet GetDayCountListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string dbStr)
        {
            // Returns one row per SalesDate, with counts, quantities and amounts split by
            // SalesType: S and W count as sales, R as returns and V as voids. Any other type adds
            // only to DataCount, TotalAmt and TotalQty. For example, a day with S receipts of 10
            // and 10 and one R of 3 gives SalesNum 2, SalesAmt 20, ReturnAmt 3 and TotalAmt 23.
            StringBuilder strSql = new StringBuilder();
            string dateFormat = string.Empty;
            // The display date expression is chosen on each call from SQLHelper.DBType, unlike the
            // month expression fixed in the constructor.
            if (SQLHelper.DBType == DBSQLType.MYSQL)
            {
                dateFormat = "date_format(SalesDate, '%Y-%m-%d')";
            }
            else
                dateFormat = "strftime('%Y-%m-%d', SalesDate)";
            // Multiplying by 1.0 makes SQLite return the sums as REAL, so quantity and amount
            // columns are not typed as integers in the DataTable.
            strSql.Append("SELECT " + dateFormat + @" SalesDate,count(1) 'DataCount',sum(CASE WHEN (SalesType = 'S' or SalesType = 'W') THEN ifnull(SalesQty,0) ELSE 0 END)*1.0 'SalesQty',sum( CASE WHEN SalesType = 'R' THEN ifnull(SalesQty,0) ELSE 0 END )*1.0 'ReturnQty',sum( CASE WHEN SalesType = 'V' THEN ifnull(SalesQty,0) ELSE 0 END )*1.0 'VoidQty', ");
            strSql.Append("sum(CASE when (SalesType = 'S' or SalesType = 'W') THEN 1 ELSE 0 END) 'SalesNum',sum(CASE when SalesType = 'R' THEN 1 ELSE 0 END) 'ReturnNum',sum(CASE when SalesType = 'V' THEN 1 ELSE 0 END) 'VoidNum', ");
            strSql.Append("sum(CASE when (SalesType = 'S' or SalesType = 'W') THEN SalesAmt ELSE 0 END)*1.0 'SalesAmt',sum(CASE when SalesType = 'R' THEN SalesAmt ELSE 0 END)*1.0 'ReturnAmt',sum(CASE when SalesType = 'V' THEN SalesAmt ELSE 0 END)*1.0 'VoidAmt', ");
            strSql.Append("sum(SalesAmt)*1.0 'TotalAmt',sum(ifnull(SalesQty,0))*1.0  'TotalQty' FROM POS_SalesH WHERE IsDelete = 0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Groups by the stored SalesDate value, giving one row for each distinct stored value.
            // GetDayCountRecord counts the same groups, so it can size these pages.
            strSql.AppendFormat(" GROUP BY SalesDate order by SalesDate desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 根据日、月期间获取统计数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="dbStr"></param>
        /// <returns></returns>
        public DataTable GetDayCountTTLCount(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Computes the same aggregates as the day and month lists but has no GROUP BY. All
            // filtered rows therefore fold into a single row covering the whole period that
            // strWhere selects.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT " + salesDateSql + " SalesDate,count(1) 'DataCount',   sum(CASE WHEN (SalesType = 'S' or SalesType = 'W') THEN ifnull(SalesQty,0) ELSE 0 END) 'SalesQty',sum( CASE WHEN SalesType = 'R' THEN ifnull(SalesQty,0) ELSE 0 END ) 'ReturnQty',sum( CASE WHEN SalesType = 'V' THEN ifnull(SalesQty,0) ELSE 0 END ) 'VoidQty',");
            strSql.Append("sum(CASE when (SalesType = 'S' or SalesType = 'W') THEN 1 ELSE 0 END) 'SalesNum',sum(CASE when SalesType = 'R' THEN 1 ELSE 0 END) 'ReturnNum',sum(CASE when SalesType = 'V' THEN 1 ELSE 0 END) 'VoidNum', ");
            strSql.Append("sum(CASE when (SalesType = 'S' or SalesType = 'W') THEN SalesAmt ELSE 0 END)*1.0 'SalesAmt',sum(CASE when SalesType = 'R' THEN SalesAmt ELSE 0 END)*1.0 'ReturnAmt',sum(CASE when SalesType = 'V' THEN SalesAmt ELSE 0 END)*1.0 'VoidAmt', ");
            strSql.Append("sum(SalesAmt)*1.0 'TotalAmt',sum(ifnull(SalesQty,0))*1.0 'TotalQty' FROM POS_SalesH WHERE IsDelete = 0  ");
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
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }
        /// <summary>
        /// 分页获取按月统计数据
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataSet GetMonCountListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string dbStr)
        {
            // Computes the same aggregates as GetDayCountListByPage, grouped by the YYYY-MM key in
            // salesDateSql. Receipts from different days of one month fall into one row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT " + salesDateSql + @" SalesDate,count(1) 'DataCount',   sum(CASE WHEN (SalesType = 'S' or SalesType = 'W') THEN ifnull(SalesQty,0) ELSE 0 END)*1.0 'SalesQty',sum( CASE WHEN SalesType = 'R' THEN ifnull(SalesQty,0) ELSE 0 END )*1.0 'ReturnQty',sum( CASE WHEN SalesType = 'V' THEN ifnull(SalesQty,0) ELSE 0 END )*1.0 'VoidQty',");
            strSql.Append("sum(CASE when (SalesType = 'S' or SalesType = 'W') THEN 1 ELSE 0 END) 'SalesNum',sum(CASE when SalesType = 'R' THEN 1 ELSE 0 END) 'ReturnNum',sum(CASE when SalesType = 'V' THEN 1 ELSE 0 END) 'VoidNum', ");
            strSql.Append("sum(CASE when (SalesType = 'S' or SalesType = 'W') THEN SalesAmt ELSE 0 END)*1.0 'SalesAmt',sum(CASE when SalesType = 'R' THEN SalesAmt ELSE 0 END)*1.0 'ReturnAmt',sum(CASE when SalesType = 'V' THEN SalesAmt ELSE 0 END)*1.0 'VoidAmt', ");
            strSql.Append("sum(SalesAmt)*1.0 'TotalAmt',sum(ifnull(SalesQty,0))*1.0 'TotalQty' FROM POS_SalesH WHERE IsDelete = 0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Grouping and ordering must use the same month expression as the select list, or a
            // month would split across rows.
            strSql.AppendFormat(" GROUP BY " + salesDateSql + " order by " + salesDateSql + " desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取统计总条数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="dbStr"></param>
        /// <returns></returns>
        public int GetDayCountRecord(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Counts the distinct SalesDate values among non-deleted receipts. strWhere is applied
            // outside the grouped subquery K, which exposes only SalesDate, so it can filter only
            // on SalesDate, for example " AND SalesDate>=@start".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(1) FROM ( select SalesDate FROM  POS_SalesH WHERE IsDelete=0 GROUP BY SalesDate) K WHERE 1 = 1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object rowCount;
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                rowCount = LSHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }
            else
                rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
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
        /// 获取统计总条数
        /// </summary>
        /// <returns></returns>
        public int GetMonCountRecord(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Counts distinct month keys. K.SalesDate holds the YYYY-MM text here, so a strWhere
            // on SalesDate compares against month strings, not full dates.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT count(1) FROM ( select " + salesDateSql + " SalesDate FROM  POS_SalesH WHERE IsDelete=0 GROUP BY " + salesDateSql + ") K WHERE 1 = 1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object rowCount;
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                rowCount = LSHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }
            else
                rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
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
        /// 分页获取销售单列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataSet GetSalesMaiLingListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Uses the same labels and paging as GetSalesListByPage, without the extension join or
            // the billqty adjustment. Rows carry every POS_SalesH column plus SalesTypeName.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT (Case when SalesType='S' THEN '销售' when SalesType='V' THEN '取消' when SalesType='R' THEN '退货' when SalesType='W' THEN '批发' else '销售' end) as SalesTypeName,*  ");
            strSql.Append(@"FROM pos_salesh WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.AppendFormat(" order by salesTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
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
        /// 转换对象为集合对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<SalesHMaster> DataTableToList(DataTable dt)
        {
            // Copies each row into a new SalesHMaster, and a DBNull leaves the entity's default
            // value. Columns read without a Contains check, from Id through TTLPointValue, must
            // exist or the DataRow indexer throws; the later columns are optional. A null or empty
            // table gives an empty list, never null.
            List<SalesHMaster> modelList = new List<SalesHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    SalesHMaster model = new SalesHMaster();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["DiscountAmt"] != DBNull.Value)
                    {
                        model.DiscountAmt = DataParse.GetDecimal(dr["DiscountAmt"].ToString());
                    }
                    if (dr["TTLDiscAmt"] != DBNull.Value)
                    {
                        model.TTLDiscAmt = DataParse.GetDecimal(dr["TTLDiscAmt"].ToString());
                    }
                    if (dr["TTLDiscById"] != DBNull.Value)
                    {
                        model.TTLDiscById = dr["TTLDiscById"].ToString();
                    }
                    if (dr["TTLDiscByCode"] != DBNull.Value)
                    {
                        model.TTLDiscByCode = dr["TTLDiscByCode"].ToString();
                    }
                    if (dr["TTLDiscByName"] != DBNull.Value)
                    {
                        model.TTLDiscByName = dr["TTLDiscByName"].ToString();
                    }
                    if (dr["PayAmt"] != DBNull.Value)
                    {
                        model.PayAmt = DataParse.GetDecimal(dr["PayAmt"].ToString());
                    }
                    if (dr["ChangeAmt"] != DBNull.Value)
                    {
                        model.ChangeAmt = DataParse.GetDecimal(dr["ChangeAmt"].ToString());
                    }
                    if (dr["CustId"] != DBNull.Value)
                    {
                        model.CustId = dr["CustId"].ToString();
                    }
                    if (dr["CustCode"] != DBNull.Value)
                    {
                        model.CustCode = dr["CustCode"].ToString();
                    }
                    if (dr["CustName"] != DBNull.Value)
                    {
                        model.CustName = dr["CustName"].ToString();
                    }
                    if (dr["CustPhone"] != DBNull.Value)
                    {
                        model.CustPhone = dr["CustPhone"].ToString();
                    }
                    if (dr["BirthDay"] != DBNull.Value)
                    {
                        model.BirthDay = dr["BirthDay"].ToString();
                    }
                    if (dr["CustGradeId"] != DBNull.Value)
                    {
                        model.CustGradeId = dr["CustGradeId"].ToString();
                    }
                    if (dr["CustGradeCode"] != DBNull.Value)
                    {
                        model.CustGradeCode = dr["CustGradeCode"].ToString();
                    }
                    if (dr["CustGradeName"] != DBNull.Value)
                    {
                        model.CustGradeName = dr["CustGradeName"].ToString();
                    }

                    if (dr["POSId"] != DBNull.Value)
                    {
                        model.POSId = dr["POSId"].ToString();
                    }
                    if (dr["Remark"] != DBNull.Value)
                    {
                        model.Remark = dr["Remark"].ToString();
                    }
                    if (dr["CashierId"] != DBNull.Value)
                    {
                        model.CashierId = dr["CashierId"].ToString();
                    }
                    if (dr["CashierCode"] != DBNull.Value)
                    {
                        model.CashierCode = dr["CashierCode"].ToString();
                    }
                    if (dr["CashierName"] != DBNull.Value)
                    {
                        model.CashierName = dr["CashierName"].ToString();
                    }
                    if (dr["SalesNo"] != DBNull.Value)
                    {
                        model.SalesNo = dr["SalesNo"].ToString();
                    }
                    if (dr["SalesmanId1"] != DBNull.Value)
                    {
                        model.SalesmanId1 = dr["SalesmanId1"].ToString();
                    }
                    if (dr["SalesmanCode1"] != DBNull.Value)
                    {
                        model.SalesmanCode1 = dr["SalesmanCode1"].ToString();
                    }
                    if (dr["SalesmanName1"] != DBNull.Value)
                    {
                        model.SalesmanName1 = dr["SalesmanName1"].ToString();
                    }
                    if (dr["SalesmanId2"] != DBNull.Value)
                    {
                        model.SalesmanId2 = dr["SalesmanId2"].ToString();
                    }
                    if (dr["SalesmanCode2"] != DBNull.Value)
                    {
                        model.SalesmanCode2 = dr["SalesmanCode2"].ToString();
                    }
                    if (dr["SalesmanName2"] != DBNull.Value)
                    {
                        model.SalesmanName2 = dr["SalesmanName2"].ToString();
                    }
                    // IsUpload and IsDelete go through DataParse.GetInt. The amount fields go
                    // through DataParse.GetDecimal, always on the ToString of the cell.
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
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    if (dr["SalesType"] != DBNull.Value)
                    {
                        model.SalesType = dr["SalesType"].ToString();
                    }
                    if (dr["SalesDate"] != DBNull.Value)
                    {
                        model.SalesDate = dr["SalesDate"].ToString();
                    }
                    if (dr["SalesTime"] != DBNull.Value)
                    {
                        model.SalesTime = dr["SalesTime"].ToString();
                    }
                    if (dr["RetailAmt"] != DBNull.Value)
                    {
                        model.RetailAmt = DataParse.GetDecimal(dr["RetailAmt"].ToString());
                    }
                    if (dr["SalesAmt"] != DBNull.Value)
                    {
                        model.SalesAmt = DataParse.GetDecimal(dr["SalesAmt"].ToString());
                    }
                    if (dr["VIPDiscAmt"] != DBNull.Value)
                    {
                        model.VIPDiscAmt = DataParse.GetDecimal(dr["VIPDiscAmt"].ToString());
                    }
                    if (dr["TTLPointValue"] != DBNull.Value)
                    {
                        model.TTLPointValue = DataParse.GetDecimal(dr["TTLPointValue"].ToString());
                    }
                    // From SerialNum on, each column is checked with Columns.Contains first.
                    // Tables from narrower queries, for example the paged lists, still convert.
                    if (dt.Columns.Contains("SerialNum"))
                    {
                        if (dr["SerialNum"] != DBNull.Value)
                        {
                            model.SerialNum = dr["SerialNum"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("SalesQty"))
                    {
                        if (dr["SalesQty"] != DBNull.Value)
                        {
                            // SalesQty is parsed with 3 decimals, unlike the amounts.
                            model.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString(), 3);
                        }
                    }
                    if (dt.Columns.Contains("FullMarkdownAmt"))
                    {
                        if (dr["FullMarkdownAmt"] != DBNull.Value)
                        {
                            model.FullMarkdownAmt = DataParse.GetDecimal(dr["FullMarkdownAmt"].ToString());
                        }
                    }

                    if (dt.Columns.Contains("BeforeTTLPoint"))
                    {
                        if (dr["BeforeTTLPoint"] != DBNull.Value)
                        {
                            model.BeforeTTLPoint = DataParse.GetDecimal(dr["BeforeTTLPoint"].ToString());
                        }
                    }

                    if (dt.Columns.Contains("CustBalance"))
                    {
                        if (dr["CustBalance"] != DBNull.Value)
                        {
                            model.CustBalance = DataParse.GetDecimal(dr["CustBalance"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("RoundAmt"))
                    {
                        if (dr["RoundAmt"] != DBNull.Value)
                        {
                            model.RoundAmt = DataParse.GetDecimal(dr["RoundAmt"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("StoreName"))
                    {
                        if (dr["StoreName"] != DBNull.Value)
                        {
                            model.StoreName = dr["StoreName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("PayInfo"))
                    {
                        if (dr["PayInfo"] != DBNull.Value)
                        {
                            model.PayInfo = dr["PayInfo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("CustAddr"))
                    {
                        if (dr["CustAddr"] != DBNull.Value)
                        {
                            model.CustAddr = dr["CustAddr"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Define2"))
                    {
                        if (dr["Define2"] != DBNull.Value)
                        {
                            model.Define2 = dr["Define2"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("SingleTTLDiscAmt"))
                    {
                        if (dr["SingleTTLDiscAmt"] != DBNull.Value)
                        {
                            model.SingleTTLDiscAmt = DataParse.GetDecimal(dr["SingleTTLDiscAmt"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("FullOrderTTLDiscAmt"))
                    {
                        if (dr["FullOrderTTLDiscAmt"] != DBNull.Value)
                        {
                            model.FullOrderTTLDiscAmt = DataParse.GetDecimal(dr["FullOrderTTLDiscAmt"].ToString());
                        }
                    }

                    if (dt.Columns.Contains("SaleStatus"))
                    {
                        if (dr["SaleStatus"] != DBNull.Value)
                        {
                            model.SaleStatus = dr["SaleStatus"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("mealNo"))
                    {
                        if (dr["mealNo"] != DBNull.Value)
                        {
                            model.mealNo = dr["mealNo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("cancelStatus"))
                    {
                        if (dr["cancelStatus"] != DBNull.Value)
                        {
                            model.cancelStatus = dr["cancelStatus"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("RechargeInfo"))
                    {
                        if (dr["RechargeInfo"] != DBNull.Value)
                        {
                            model.RechargeInfo = dr["RechargeInfo"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("ReturnSalesNo"))
                    {
                        if (dr["ReturnSalesNo"] != DBNull.Value)
                        {
                            model.ReturnSalesNo = dr["ReturnSalesNo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("VoidSalesNo"))
                    {
                        if (dr["VoidSalesNo"] != DBNull.Value)
                        {
                            model.VoidSalesNo = dr["VoidSalesNo"].ToString();
                        }
                    }

                    // IsEtStoreElecSuccess is the column that UpdateSalesEtStoreElecset writes. It
                    // is copied as text.
                    if (dt.Columns.Contains("IsEtStoreElecSuccess"))
                    {
                        if (dr["IsEtStoreElecSuccess"] != DBNull.Value)
                        {
                            model.IsEtStoreElecSuccess = dr["IsEtStoreElecSuccess"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Define1"))
                    {
                        if (dr["Define1"] != DBNull.Value)
                        {
                            model.Define1 = dr["Define1"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("profitAmt"))
                    {
                        if (dr["profitAmt"] != DBNull.Value)
                        {
                            model.profitAmt = DataParse.GetDecimal(dr["profitAmt"].ToString());
                        }
                    }

                    if (dt.Columns.Contains("unTaxCostAmt"))
                    {
                        if (dr["unTaxCostAmt"] != DBNull.Value)
                        {
                            model.unTaxCostAmt = DataParse.GetDecimal(dr["unTaxCostAmt"].ToString());
                        }
                    }

                    if (dt.Columns.Contains("unTaxSalesAmt"))
                    {
                        if (dr["unTaxSalesAmt"] != DBNull.Value)
                        {
                            model.unTaxSalesAmt = DataParse.GetDecimal(dr["unTaxSalesAmt"].ToString());
                        }
                    }

                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 转换销售头表扩展对象为集合对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<SalesHExtMaster> DataTableToListSalesHExt(DataTable dt)
        {
            // Every column is read without a Contains check, so the table must carry Id, StoreId,
            // storeSysCode, printNum, printTime, selfAddrId, the fee and tea columns, the table
            // and area columns, personNum and teaAmt. sysUpdateTime, isUpload and the salesMan
            // columns are not copied.
            List<SalesHExtMaster> modelList = new List<SalesHExtMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    SalesHExtMaster model = new SalesHExtMaster();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.storeId = dr["StoreId"].ToString();
                    }
                    if (dr["storeSysCode"] != DBNull.Value)
                    {
                        model.storeSysCode = dr["storeSysCode"].ToString();
                    }
                    if (dr["printNum"] != DBNull.Value)
                    {
                        // printNum and personNum go through DataParse.GetInt. The fee fields go
                        // through DataParse.GetDecimal.
                        model.printNum = DataParse.GetInt(dr["printNum"].ToString());
                    }
                    if (dr["printTime"] != DBNull.Value)
                    {
                        model.printTime = dr["printTime"].ToString();
                    }
                    if (dr["selfAddrId"] != DBNull.Value)
                    {
                        model.selfAddrId = dr["selfAddrId"].ToString();
                    }
                    if (dr["boxFee"] != DBNull.Value)
                    {
                        model.boxFee = DataParse.GetDecimal(dr["boxFee"].ToString());
                    }
                    if (dr["serviceFee"] != DBNull.Value)
                    {
                        model.serviceFee = DataParse.GetDecimal(dr["serviceFee"].ToString());
                    }

                    if (dr["ttlTeaAmt"] != DBNull.Value)
                    {
                        model.ttlTeaAmt = DataParse.GetDecimal(dr["ttlTeaAmt"].ToString());
                    }

                    if (dr["tableId"] != DBNull.Value)
                    {
                        model.tableId = dr["tableId"].ToString();
                    }
                    if (dr["tableCode"] != DBNull.Value)
                    {
                        model.tableCode = dr["tableCode"].ToString();
                    }
                    if (dr["tableName"] != DBNull.Value)
                    {
                        model.tableName = dr["tableName"].ToString();
                    }
                    if (dr["areaId"] != DBNull.Value)
                    {
                        model.areaId = dr["areaId"].ToString();
                    }
                    if (dr["areaCode"] != DBNull.Value)
                    {
                        model.areaCode = dr["areaCode"].ToString();
                    }
                    if (dr["areaName"] != DBNull.Value)
                    {
                        model.areaName = dr["areaName"].ToString();
                    }
                    if (dr["personNum"] != DBNull.Value)
                    {
                        model.personNum = DataParse.GetInt(dr["personNum"].ToString());
                    }

                    if (dr["teaAmt"] != DBNull.Value)
                    {
                        model.teaAmt = DataParse.GetDecimal(dr["teaAmt"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 转换对象为集合对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<SalesHMaster> DataTableToListSales(DataTable dt)
        {
            // Stricter than DataTableToList. Besides Id through TTLPointValue, it reads SalesQty,
            // FullMarkdownAmt, BeforeTTLPoint, SalesTypeName and HandoverId without a column
            // check, so the table must have them, as GetSalesListByPage's output does. It also
            // picks up tableId, tableCode, salesManCodes and salesManNames when those columns are
            // present.
            List<SalesHMaster> modelList = new List<SalesHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    SalesHMaster model = new SalesHMaster();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["DiscountAmt"] != DBNull.Value)
                    {
                        model.DiscountAmt = DataParse.GetDecimal(dr["DiscountAmt"].ToString());
                    }
                    if (dr["TTLDiscAmt"] != DBNull.Value)
                    {
                        model.TTLDiscAmt = DataParse.GetDecimal(dr["TTLDiscAmt"].ToString());
                    }
                    if (dr["TTLDiscById"] != DBNull.Value)
                    {
                        model.TTLDiscById = dr["TTLDiscById"].ToString();
                    }
                    if (dr["TTLDiscByCode"] != DBNull.Value)
                    {
                        model.TTLDiscByCode = dr["TTLDiscByCode"].ToString();
                    }
                    if (dr["TTLDiscByName"] != DBNull.Value)
                    {
                        model.TTLDiscByName = dr["TTLDiscByName"].ToString();
                    }
                    if (dr["PayAmt"] != DBNull.Value)
                    {
                        model.PayAmt = DataParse.GetDecimal(dr["PayAmt"].ToString());
                    }
                    if (dr["ChangeAmt"] != DBNull.Value)
                    {
                        model.ChangeAmt = DataParse.GetDecimal(dr["ChangeAmt"].ToString());
                    }
                    if (dr["CustId"] != DBNull.Value)
                    {
                        model.CustId = dr["CustId"].ToString();
                    }
                    if (dr["CustCode"] != DBNull.Value)
                    {
                        model.CustCode = dr["CustCode"].ToString();
                    }
                    if (dr["CustName"] != DBNull.Value)
                    {
                        model.CustName = dr["CustName"].ToString();
                    }
                    if (dr["CustPhone"] != DBNull.Value)
                    {
                        model.CustPhone = dr["CustPhone"].ToString();
                    }
                    if (dr["BirthDay"] != DBNull.Value)
                    {
                        model.BirthDay = dr["BirthDay"].ToString();
                    }
                    if (dr["CustGradeId"] != DBNull.Value)
                    {
                        model.CustGradeId = dr["CustGradeId"].ToString();
                    }
                    if (dr["CustGradeCode"] != DBNull.Value)
                    {
                        model.CustGradeCode = dr["CustGradeCode"].ToString();
                    }
                    if (dr["CustGradeName"] != DBNull.Value)
                    {
                        model.CustGradeName = dr["CustGradeName"].ToString();
                    }

                    if (dr["POSId"] != DBNull.Value)
                    {
                        model.POSId = dr["POSId"].ToString();
                    }
                    if (dr["Remark"] != DBNull.Value)
                    {
                        model.Remark = dr["Remark"].ToString();
                    }
                    if (dr["CashierId"] != DBNull.Value)
                    {
                        model.CashierId = dr["CashierId"].ToString();
                    }
                    if (dr["CashierCode"] != DBNull.Value)
                    {
                        model.CashierCode = dr["CashierCode"].ToString();
                    }
                    if (dr["CashierName"] != DBNull.Value)
                    {
                        model.CashierName = dr["CashierName"].ToString();
                    }
                    if (dr["SalesNo"] != DBNull.Value)
                    {
                        model.SalesNo = dr["SalesNo"].ToString();
                    }
                    if (dr["SalesmanId1"] != DBNull.Value)
                    {
                        model.SalesmanId1 = dr["SalesmanId1"].ToString();
                    }
                    if (dr["SalesmanCode1"] != DBNull.Value)
                    {
                        model.SalesmanCode1 = dr["SalesmanCode1"].ToString();
                    }
                    if (dr["SalesmanName1"] != DBNull.Value)
                    {
                        model.SalesmanName1 = dr["SalesmanName1"].ToString();
                    }
                    if (dr["SalesmanId2"] != DBNull.Value)
                    {
                        model.SalesmanId2 = dr["SalesmanId2"].ToString();
                    }
                    if (dr["SalesmanCode2"] != DBNull.Value)
                    {
                        model.SalesmanCode2 = dr["SalesmanCode2"].ToString();
                    }
                    if (dr["SalesmanName2"] != DBNull.Value)
                    {
                        model.SalesmanName2 = dr["SalesmanName2"].ToString();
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
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    if (dr["SalesType"] != DBNull.Value)
                    {
                        model.SalesType = dr["SalesType"].ToString();
                    }
                    if (dr["SalesDate"] != DBNull.Value)
                    {
                        model.SalesDate = dr["SalesDate"].ToString();
                    }
                    if (dr["SalesTime"] != DBNull.Value)
                    {
                        model.SalesTime = dr["SalesTime"].ToString();
                    }
                    if (dr["RetailAmt"] != DBNull.Value)
                    {
                        model.RetailAmt = DataParse.GetDecimal(dr["RetailAmt"].ToString());
                    }
                    if (dr["SalesAmt"] != DBNull.Value)
                    {
                        model.SalesAmt = DataParse.GetDecimal(dr["SalesAmt"].ToString());
                    }
                    if (dr["VIPDiscAmt"] != DBNull.Value)
                    {
                        model.VIPDiscAmt = DataParse.GetDecimal(dr["VIPDiscAmt"].ToString());
                    }
                    if (dr["TTLPointValue"] != DBNull.Value)
                    {
                        model.TTLPointValue = DataParse.GetDecimal(dr["TTLPointValue"].ToString());
                    }
                    if (dt.Columns.Contains("SerialNum"))
                    {
                        if (dr["SerialNum"] != DBNull.Value)
                        {
                            model.SerialNum = dr["SerialNum"].ToString();
                        }
                    }
                    if (dr["SalesQty"] != DBNull.Value)
                    {
                        // SalesQty is parsed here without the 3 argument that DataTableToList
                        // passes.
                        model.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString());
                    }
                    if (dr["FullMarkdownAmt"] != DBNull.Value)
                    {
                        model.FullMarkdownAmt = DataParse.GetDecimal(dr["FullMarkdownAmt"].ToString());
                    }

                    if (dr["BeforeTTLPoint"] != DBNull.Value)
                    {
                        model.BeforeTTLPoint = DataParse.GetDecimal(dr["BeforeTTLPoint"].ToString());
                    }

                    if (dt.Columns.Contains("CustBalance"))
                    {
                        if (dr["CustBalance"] != DBNull.Value)
                        {
                            model.CustBalance = DataParse.GetDecimal(dr["CustBalance"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("RoundAmt"))
                    {
                        if (dr["RoundAmt"] != DBNull.Value)
                        {
                            model.RoundAmt = DataParse.GetDecimal(dr["RoundAmt"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("StoreName"))
                    {
                        if (dr["StoreName"] != DBNull.Value)
                        {
                            model.StoreName = dr["StoreName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("PayInfo"))
                    {
                        if (dr["PayInfo"] != DBNull.Value)
                        {
                            model.PayInfo = dr["PayInfo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("CustAddr"))
                    {
                        if (dr["CustAddr"] != DBNull.Value)
                        {
                            model.CustAddr = dr["CustAddr"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Define2"))
                    {
                        if (dr["Define2"] != DBNull.Value)
                        {
                            model.Define2 = dr["Define2"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("SingleTTLDiscAmt"))
                    {
                        if (dr["SingleTTLDiscAmt"] != DBNull.Value)
                        {
                            model.SingleTTLDiscAmt = DataParse.GetDecimal(dr["SingleTTLDiscAmt"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("FullOrderTTLDiscAmt"))
                    {
                        if (dr["FullOrderTTLDiscAmt"] != DBNull.Value)
                        {
                            model.FullOrderTTLDiscAmt = DataParse.GetDecimal(dr["FullOrderTTLDiscAmt"].ToString());
                        }
                    }

                    if (dt.Columns.Contains("SaleStatus"))
                    {
                        if (dr["SaleStatus"] != DBNull.Value)
                        {
                            model.SaleStatus = dr["SaleStatus"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("mealNo"))
                    {
                        if (dr["mealNo"] != DBNull.Value)
                        {
                            model.mealNo = dr["mealNo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("cancelStatus"))
                    {
                        if (dr["cancelStatus"] != DBNull.Value)
                        {
                            model.cancelStatus = dr["cancelStatus"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("RechargeInfo"))
                    {
                        if (dr["RechargeInfo"] != DBNull.Value)
                        {
                            model.RechargeInfo = dr["RechargeInfo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("ReturnSalesNo"))
                    {
                        if (dr["ReturnSalesNo"] != DBNull.Value)
                        {
                            model.ReturnSalesNo = dr["ReturnSalesNo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("VoidSalesNo"))
                    {
                        if (dr["VoidSalesNo"] != DBNull.Value)
                        {
                            model.VoidSalesNo = dr["VoidSalesNo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("IsEtStoreElecSuccess"))
                    {
                        if (dr["IsEtStoreElecSuccess"] != DBNull.Value)
                        {
                            model.IsEtStoreElecSuccess = dr["IsEtStoreElecSuccess"].ToString();
                        }
                    }

                    // SalesTypeName comes from the CASE label computed by GetSalesListByPage and
                    // GetSalesMaiLingListByPage. This line is why the table must contain that
                    // column.
                    if (dr["SalesTypeName"] != DBNull.Value)
                    {
                        model.SalesTypeName = dr["SalesTypeName"].ToString();
                    }

                    if (dr["HandoverId"] != DBNull.Value)
                    {
                        model.HandoverId = dr["HandoverId"].ToString();
                    }
                    // tableId and tableCode come from the joined extension row. A receipt without
                    // one has DBNull there and keeps the entity's default.
                    if (dt.Columns.Contains("tableId"))
                    {
                        if (dr["tableId"] != DBNull.Value)
                        {
                            model.tableId = dr["tableId"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("tableCode"))
                    {
                        if (dr["tableCode"] != DBNull.Value)
                        {
                            model.tableCode = dr["tableCode"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("profitAmt"))
                    {
                        if (dr["profitAmt"] != DBNull.Value)
                        {
                            model.profitAmt = DataParse.GetDecimal(dr["profitAmt"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("salesManCodes"))
                    {
                        if (dr["salesManCodes"] != DBNull.Value)
                        {
                            model.salesManCodes = dr["salesManCodes"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("salesManNames"))
                    {
                        if (dr["salesManNames"] != DBNull.Value)
                        {
                            model.salesManNames = dr["salesManNames"].ToString();
                        }
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 转换对象为集合对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<SalesHMaster> DataTableToListExend(DataTable dt)
        {
            // A light converter that needs only Id, SalesNo and SalesTime; every other field,
            // including printStatus, is optional. GetPrintNew's column set (Id, SalesNo,
            // SalesTime, printStatus, POSID) fits it.
            List<SalesHMaster> modelList = new List<SalesHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    SalesHMaster model = new SalesHMaster();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["SalesNo"] != DBNull.Value)
                    {
                        model.SalesNo = dr["SalesNo"].ToString();
                    }
                    if (dr["SalesTime"] != DBNull.Value)
                    {
                        model.SalesTime = dr["SalesTime"].ToString();
                    }
                    // POSId is optional here, unlike in DataTableToList and DataTableToListSales,
                    // where it is read without a check.
                    if (dt.Columns.Contains("POSId"))
                    {
                        if (dr["POSId"] != DBNull.Value)
                        {
                            model.POSId = dr["POSId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("RoundAmt"))
                    {
                        if (dr["RoundAmt"] != DBNull.Value)
                        {
                            model.RoundAmt = DataParse.GetDecimal(dr["RoundAmt"].ToString());
                        }
                    }
                    // printStatus is read only by this converter. It is the column GetPrintNew
                    // selects and UpdatePrintStatus sets.
                    if (dt.Columns.Contains("printStatus"))
                    {
                        if (dr["printStatus"] != DBNull.Value)
                        {
                            model.printStatus = dr["printStatus"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("PayInfo"))
                    {
                        if (dr["PayInfo"] != DBNull.Value)
                        {
                            model.PayInfo = dr["PayInfo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("CustAddr"))
                    {
                        if (dr["CustAddr"] != DBNull.Value)
                        {
                            model.CustAddr = dr["CustAddr"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Define2"))
                    {
                        if (dr["Define2"] != DBNull.Value)
                        {
                            model.Define2 = dr["Define2"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("SingleTTLDiscAmt"))
                    {
                        if (dr["SingleTTLDiscAmt"] != DBNull.Value)
                        {
                            model.SingleTTLDiscAmt = DataParse.GetDecimal(dr["SingleTTLDiscAmt"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("FullOrderTTLDiscAmt"))
                    {
                        if (dr["FullOrderTTLDiscAmt"] != DBNull.Value)
                        {
                            model.FullOrderTTLDiscAmt = DataParse.GetDecimal(dr["FullOrderTTLDiscAmt"].ToString());
                        }
                    }

                    if (dt.Columns.Contains("SaleStatus"))
                    {
                        if (dr["SaleStatus"] != DBNull.Value)
                        {
                            model.SaleStatus = dr["SaleStatus"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("mealNo"))
                    {
                        if (dr["mealNo"] != DBNull.Value)
                        {
                            model.mealNo = dr["mealNo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("cancelStatus"))
                    {
                        if (dr["cancelStatus"] != DBNull.Value)
                        {
                            model.cancelStatus = dr["cancelStatus"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("RechargeInfo"))
                    {
                        if (dr["RechargeInfo"] != DBNull.Value)
                        {
                            model.RechargeInfo = dr["RechargeInfo"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("ReturnSalesNo"))
                    {
                        if (dr["ReturnSalesNo"] != DBNull.Value)
                        {
                            model.ReturnSalesNo = dr["ReturnSalesNo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("VoidSalesNo"))
                    {
                        if (dr["VoidSalesNo"] != DBNull.Value)
                        {
                            model.VoidSalesNo = dr["VoidSalesNo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("IsEtStoreElecSuccess"))
                    {
                        if (dr["IsEtStoreElecSuccess"] != DBNull.Value)
                        {
                            model.IsEtStoreElecSuccess = dr["IsEtStoreElecSuccess"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("Define1"))
                    {
                        if (dr["Define1"] != DBNull.Value)
                        {
                            model.Define1 = dr["Define1"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("profitAmt"))
                    {
                        if (dr["profitAmt"] != DBNull.Value)
                        {
                            model.profitAmt = DataParse.GetDecimal(dr["profitAmt"].ToString());
                        }
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns every column of the non-deleted POS_SalesH rows that match strWhere. The
            // result fits DataTableToList, which needs the full column set from Id through
            // TTLPointValue.
            StringBuilder sql = new StringBuilder();
            sql.Append(" SELECT * ");
            sql.Append(" FROM POS_SalesH ");
            sql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sql.Append(strWhere);
            }
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql.ToString(), parameter);
            }
            else
            {
                return Utils.GetDataSet(sql.ToString(), false, parameter);
            }
        }

        /// <summary>
        /// 更改客显明细已提醒
        /// </summary>
        /// <param name="strId"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateAutoSalesRemind(string strId)
        {
            // Sets AutoSalesRemind to 1 by Id. Unlike the other POS_SalesH updates here, it leaves
            // IsUpload alone, so this flag change is not queued for upload.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql4 = new StringBuilder();
            strSql4.Append("UPDATE pos_salesh SET AutoSalesRemind=1 WHERE Id=@Id;");

            SQLiteParameter[] parameters4 = {                                   
						new SQLiteParameter("@Id", DbType.String ,50)};
            parameters4[0].Value = strId;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters4;
            return command;
        }
        /// <summary>
        /// 根据指定SalesId和CustId获取数据
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataSet GetListByIdCustId(string strWhere, SQLiteParameter[] parameter)
        {
            // Nothing comes before strWhere, so it must be a full condition with no leading AND.
            // It must also test IsDelete itself if deleted rows should be hidden. An empty
            // strWhere leaves a bare WHERE, which the database rejects.
            StringBuilder sql = new StringBuilder();
            sql.Append(@"SELECT * FROM POS_SalesH  WHERE ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sql.Append(strWhere);
            }
            if (CommonParam.GetInstance().YunVersionData)
            {
                return Utils.GetDataSet(sql.ToString(), false, parameter);
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql.ToString(), parameter);
            }
        }

        /// <summary>
        /// 获取商品最近一次销售价格
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataSet GetListSalesByCode(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sql = new StringBuilder();
            // Joins detail lines to headers by SalesNo and keeps S and W receipts, lines with
            // isfree=0, and item codes other than 999999999. Neither table's IsDelete is tested,
            // so strWhere must add that test if it is wanted.
            sql.Append(@"SELECT a.ItemCode,a.SalesPrice FROM 	POS_SalesDetail a INNER JOIN pos_salesh b ON a.SalesNo = b.SalesNo WHERE b.SalesType in('S','W') and a.isfree=0 and a.itemcode<>'999999999' ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sql.Append(strWhere);
            }
            // Newest SalesTime first and limit 1, so at most one row is returned.
            sql.Append(" ORDER by b.SalesTime DESC limit 1 ");
            if (CommonParam.GetInstance().YunVersionData)
            {
                return Utils.GetDataSet(sql.ToString(), false, parameter);
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql.ToString(), parameter);
            }
        }

        /// <summary>
        /// 更改开电子发票表示已插入记录
        /// </summary>
        /// <param name="strId"></param>
        /// <param name="where"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateSalesEtStoreElecset(string strId, string where)
        {
            // The where argument is the new IsEtStoreElecSuccess value, not a condition; the row
            // is chosen by Id alone. IsUpload is not changed.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql4 = new StringBuilder();
            strSql4.Append("UPDATE pos_salesh SET IsEtStoreElecSuccess=@IsEtStoreElecSuccess WHERE Id=@Id;");

            SQLiteParameter[] parameters4 = {                                   
						new SQLiteParameter("@Id", DbType.String ,50),
						new SQLiteParameter("@IsEtStoreElecSuccess", DbType.String)};
            parameters4[0].Value = strId;
            parameters4[1].Value = where;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters4;
            return command;
        }
        /// <summary>
        /// 保存埋单牌信息
        /// </summary>
        /// <param name="model">埋单牌实体</param>
        /// <returns>是否添加成功</returns>
        public DBSQLCommand AddBeauty(BeautyMaster model)
        {
            // bonus is stored as text. GetBeautyModel reads it back as JSON for a List of
            // SalesDetailMaster, so the caller must serialize it that way. isUpload and isDelete
            // come from the model rather than fixed literals.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_beauty(");
            strSql.Append("id,storeId,tableNo,posId,custId,custCode,custName,bonus,shopSalesAmt,createDate,createTime,isUpload,isDelete)");
            strSql.Append(" values (");
            strSql.Append("@id,@storeId,@tableNo,@posId,@custId,@custCode,@custName,@bonus,@shopSalesAmt,@createDate,@createTime,@isUpload,@isDelete)");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String ,100),
					new SQLiteParameter("@storeId", DbType.String ,50),
					new SQLiteParameter("@tableNo", DbType.String ,20),
					new SQLiteParameter("@posId", DbType.String ,2),
					new SQLiteParameter("@custId", DbType.String ,50),
					new SQLiteParameter("@custCode", DbType.String ,50),
					new SQLiteParameter("@custName", DbType.String ,30),
					new SQLiteParameter("@bonus", DbType.String),
					new SQLiteParameter("@shopSalesAmt", DbType.Decimal ,8),
					new SQLiteParameter("@createDate", DbType.String ,10),
					new SQLiteParameter("@createTime", DbType.String ,19),
					new SQLiteParameter("@isUpload", DbType.Int32 ,8),
					new SQLiteParameter("@isDelete", DbType.Int32 ,8)};

            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.tableNo;
            parameters[3].Value = model.posId;
            parameters[4].Value = model.custId;
            parameters[5].Value = model.custCode;
            parameters[6].Value = model.custName;
            parameters[7].Value = model.bonus;
            parameters[8].Value = model.shopSalesAmt;
            parameters[9].Value = model.createDate;
            parameters[10].Value = model.createTime;
            parameters[11].Value = model.isUpload;
            parameters[12].Value = model.isDelete;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }
        /// <summary>
        /// 根据Id删除没有获取到埋单牌信息
        /// </summary>
        public void DelBeautyById(string id)
        {
            // Runs at once through SQLHelper. The empty catch swallows every exception, so the
            // caller gets no signal of whether the row was removed.
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append("delete From pos_beauty where id=@id;");
                SQLiteParameter[] parameters = {
                        new SQLiteParameter("@id", DbType.String, 100)};
                parameters[0].Value = id;
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);              
            }
            catch { }
        }

        /// <summary>
        /// 根据Id删除没有获取到埋单牌信息
        /// </summary>
        public void DelBeautyByIds(List<string> ids)
        {
            // A null or empty list returns before any SQL is built, so the statement never becomes
            // in().
            if (ids == null || ids.Count == 0)
                return;
            try
            {
                StringBuilder strSql = new StringBuilder();
                List<string> paramNames = new List<string>();
                List<SQLiteParameter> paramList = new List<SQLiteParameter>();
                // Creates one parameter per id: three ids give @id0, @id1 and @id2 and the clause
                // in(@id0,@id1,@id2). Only the generated names enter the SQL text; the id values
                // stay as parameters.
                for (int i = 0; i < ids.Count; i++)
                {
                    SQLiteParameter parameter = new SQLiteParameter("@id" + i, DbType.String, 100);
                    parameter.Value = ids[i];
                    paramNames.Add("@id" + i);
                    paramList.Add(parameter);
                }
                strSql.Append("delete From pos_beauty where id in(" + string.Join(",", paramNames) + ");");
                // All ids go into one statement. A failure drops the whole delete, and the catch
                // below hides it.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), paramList.ToArray());
            }
            catch { }
        }

        /// <summary>
        /// 根据条件查询未获取的埋单牌数据，返回列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetBeautyData(string strWhere, SQLiteParameter[] parameter)
        {
            // Reads pos_beauty rows with IsDelete=0 through SQLHelper. GetListBeauty calls this
            // with a null strWhere and null parameters, so only that fixed filter applies there.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * From pos_beauty where IsDelete=0;");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 读取未收银埋单信息转集合
        /// </summary>
        /// <returns></returns>
        public List<BeautyMaster> GetListBeauty()
        {
            // LineNo numbers the models 1, 2, 3 in the order the rows came back. A missing table
            // or one with no rows gives an empty list.
            DataSet ds = GetBeautyData(null, null);
            List<BeautyMaster> modelList = new List<BeautyMaster>();
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
            {
                DataTable dt = ds.Tables[0];
                int n = 1;
                foreach (DataRow dr in dt.Rows)
                {
                    BeautyMaster model = GetBeautyModel(dr);
                    model.LineNo = n;
                    modelList.Add(model);
                    n++;
                }
            }
            return modelList;
        }

        /// <summary>
        /// 读取一条埋单信息对象
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private BeautyMaster GetBeautyModel(DataRow row)
        {
            // Maps one pos_beauty row into a BeautyMaster, and a null row gives an empty model. A
            // column absent from the table makes the DataRow indexer throw.
            BeautyMaster model = new BeautyMaster();
            if (row != null)
            {
                if (row["id"] != null)
                {
                    model.id = row["id"].ToString();
                }
                if (row["storeId"] != null)
                {
                    model.storeId = row["storeId"].ToString();
                }
                if (row["tableNo"] != null)
                {
                    model.tableNo = row["tableNo"].ToString();
                }
                if (row["posId"] != null)
                {
                    model.posId = row["posId"].ToString();
                }
                if (row["custId"] != null)
                {
                    model.custId = row["custId"].ToString();
                }
                if (row["custCode"] != null)
                {
                    model.custCode = row["custCode"].ToString();
                }
                if (row["custName"] != null)
                {
                    model.custName = row["custName"].ToString();
                }
                if (row["bonus"] != null)
                {
                    // bonus is parsed as JSON into the detail lines. Empty text gives whatever
                    // GetInstanceByStr returns for it.
                    string json = row["bonus"].ToString();
                    JsonFile<List<SalesDetailMaster>> json2 = new JsonFile<List<SalesDetailMaster>>();
                    var LstSales = json2.GetInstanceByStr(json);
                    model.LstSales = LstSales;
                }
                if (row["isUpload"] != null && row["isUpload"].ToString() != "")
                {
                    // int.Parse throws on text that is not a whole number, such as "1.0". The
                    // check above skips empty text.
                    model.isUpload = int.Parse(row["isUpload"].ToString());
                }
                if (row["isDelete"] != null && row["isDelete"].ToString() != "")
                {
                    model.isDelete = int.Parse(row["isDelete"].ToString());
                }
                if (row["createDate"] != null)
                {
                    model.createDate = row["createDate"].ToString();
                }
                if (row["createTime"] != null)
                {
                    model.createTime = row["createTime"].ToString();
                }
                if (row["shopSalesAmt"] != null)
                {
                    model.shopSalesAmt = DataParse.GetDecimal(row["shopSalesAmt"].ToString());
                }

            }
            return model;
        }

        /// <summary>
        /// 获取当天当前POS机的最大桌号
        /// </summary>
        /// <param name="strPOSId"></param>
        /// <returns></returns>
        public int GetBiMaxTableNo(string strPOSId)
        {
            // Counts today's pos_beauty rows for this posId, deleted or not, always through
            // SQLHelper. The date test uses DateTime.Today as yyyy-MM-dd, so createDate must be
            // stored in that form.
            StringBuilder sql = new StringBuilder();
            sql.Append("select count(1) FROM  pos_beauty WHERE  createDate=@createDate AND posId=@posId ");
            SQLiteParameter[] sp = new SQLiteParameter[2];
            sp[0] = new SQLiteParameter("@createDate", DbType.String, 10);
            sp[0].Value = DateTime.Today.ToString("yyyy-MM-dd");
            sp[1] = new SQLiteParameter("@posId", DbType.String, 2);
            sp[1].Value = strPOSId;
            object rowCount = null;          
            rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql.ToString(), sp);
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
        /// 保存单据销售信息分摊
        /// </summary>
        /// <param name="model">单据销售信息分摊</param>
        /// <returns>是否添加成功</returns>
        public DBSQLCommand AddSalesDetailBonus(SalesDetailBonusMaster model)
        {
            // Builds the insert for one bonus-share row and returns it unexecuted. It has 50
            // columns, with placeholders and parameters in the same order and indexes 0 to 49
            // below. isUpload comes from the model.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_salesDetailBonus(");
            strSql.Append("id,storeId,storeSysCode,businessCode,itemId,itemName,categoryId,categoryCode,categoryName,brandId,brandName,custId,custCode,custName,switchGuest,switchMr,performanceRatio,performanceAmt,royaltyRatio,royaltyAmt,salesPrice,retailAmt,realSalesAmt,campaignAmt,costPrice,costAmt,salesQty,salesmanId,salesmanCode,salesmanName,transDetailId,transType,transId,transCode,transTime,status,payType,workTtlQty,workSortNo,custBelongManId,custBelongManCode,custBelongManName,staffWorkId,staffWorkName,workType,remark,batchId,processTime,sysUpdateTime,isUpload)");
            strSql.Append(" values (");
            strSql.Append("@id,@storeId,@storeSysCode,@businessCode,@itemId,@itemName,@categoryId,@categoryCode,@categoryName,@brandId,@brandName,@custId,@custCode,@custName,@switchGuest,@switchMr,@performanceRatio,@performanceAmt,@royaltyRatio,@royaltyAmt,@salesPrice,@retailAmt,@realSalesAmt,@campaignAmt,@costPrice,@costAmt,@salesQty,@salesmanId,@salesmanCode,@salesmanName,@transDetailId,@transType,@transId,@transCode,@transTime,@status,@payType,@workTtlQty,@workSortNo,@custBelongManId,@custBelongManCode,@custBelongManName,@staffWorkId,@staffWorkName,@workType,@remark,@batchId,@processTime,@sysUpdateTime,@isUpload)");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String ,100),
					new SQLiteParameter("@storeId", DbType.String ,50),
					new SQLiteParameter("@storeSysCode", DbType.String ,50),
					new SQLiteParameter("@businessCode", DbType.String, 1),
					new SQLiteParameter("@itemId", DbType.String ,100),
					new SQLiteParameter("@itemName", DbType.String ,100),
					new SQLiteParameter("@categoryId", DbType.String, 100),
					new SQLiteParameter("@categoryCode", DbType.String ,100),
					new SQLiteParameter("@categoryName", DbType.String, 100),
					new SQLiteParameter("@brandId", DbType.String, 100),
					new SQLiteParameter("@brandName", DbType.String ,100),
					new SQLiteParameter("@custId", DbType.String ,50),
					new SQLiteParameter("@custCode", DbType.String ,50),
					new SQLiteParameter("@custName", DbType.String ,30),
					new SQLiteParameter("@switchGuest", DbType.Int32, 4),
					new SQLiteParameter("@switchMr", DbType.Int32, 4),
					new SQLiteParameter("@performanceRatio", DbType.Decimal, 8),
					new SQLiteParameter("@performanceAmt", DbType.Decimal ,8),
					new SQLiteParameter("@royaltyRatio", DbType.Decimal, 8),
					new SQLiteParameter("@royaltyAmt", DbType.Decimal ,8),
					new SQLiteParameter("@salesPrice", DbType.Decimal, 8),
					new SQLiteParameter("@retailAmt", DbType.Decimal, 8),
					new SQLiteParameter("@realSalesAmt", DbType.Decimal, 8),
					new SQLiteParameter("@campaignAmt", DbType.Decimal, 8),
					new SQLiteParameter("@costPrice", DbType.Decimal ,8),
					new SQLiteParameter("@costAmt", DbType.Decimal ,8),
					new SQLiteParameter("@salesQty", DbType.Decimal ,8),
					new SQLiteParameter("@salesmanId", DbType.String ,50),
					new SQLiteParameter("@salesmanCode", DbType.String ,30),
					new SQLiteParameter("@salesmanName", DbType.String ,50),
					new SQLiteParameter("@transDetailId", DbType.String ,50),
					new SQLiteParameter("@transType", DbType.String, 20),
					new SQLiteParameter("@transId", DbType.String, 50),
					new SQLiteParameter("@transCode", DbType.String, 50),
					new SQLiteParameter("@transTime", DbType.String, 19),
					new SQLiteParameter("@status", DbType.Int32, 4),
					new SQLiteParameter("@payType", DbType.Int32, 4),
					new SQLiteParameter("@workTtlQty", DbType.Int32, 4),
					new SQLiteParameter("@workSortNo", DbType.Int32, 4),
					new SQLiteParameter("@custBelongManId", DbType.String ,50),
					new SQLiteParameter("@custBelongManCode", DbType.String, 30),
					new SQLiteParameter("@custBelongManName", DbType.String ,50),
					new SQLiteParameter("@staffWorkId", DbType.String ,50),
					new SQLiteParameter("@staffWorkName", DbType.String, 50),
					new SQLiteParameter("@workType", DbType.Int32, 4),
					new SQLiteParameter("@remark", DbType.String ,100),
					new SQLiteParameter("@batchId", DbType.String, 100),
					new SQLiteParameter("@processTime",DbType.String, 19),
					new SQLiteParameter("@sysUpdateTime", DbType.String, 19),
					new SQLiteParameter("@isUpload", DbType.Int32 ,8)};

            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.storeSysCode;
            parameters[3].Value = model.businessCode;
            parameters[4].Value = model.itemId;
            parameters[5].Value = model.itemName;
            parameters[6].Value = model.categoryId;
            parameters[7].Value = model.categoryCode;
            parameters[8].Value = model.categoryName;
            parameters[9].Value = model.brandId;
            parameters[10].Value = model.brandName;
            parameters[11].Value = model.custId;
            parameters[12].Value = model.custCode;
            parameters[13].Value = model.custName;
            parameters[14].Value = model.switchGuest;
            parameters[15].Value = model.switchMr;
            parameters[16].Value = model.performanceRatio;
            parameters[17].Value = model.performanceAmt;
            parameters[18].Value = model.royaltyRatio;
            parameters[19].Value = model.royaltyAmt;
            parameters[20].Value = model.salesPrice;
            parameters[21].Value = model.retailAmt;
            parameters[22].Value = model.realSalesAmt;
            parameters[23].Value = model.campaignAmt;
            parameters[24].Value = model.costPrice;
            parameters[25].Value = model.costAmt;
            parameters[26].Value = model.salesQty;
            parameters[27].Value = model.salesmanId;
            parameters[28].Value = model.salesmanCode;
            parameters[29].Value = model.salesmanName;
            parameters[30].Value = model.transDetailId;
            parameters[31].Value = model.transType;
            parameters[32].Value = model.transId;
            parameters[33].Value = model.transCode;
            parameters[34].Value = model.transTime;
            parameters[35].Value = model.status;
            parameters[36].Value = model.payType;
            parameters[37].Value = model.workTtlQty;
            parameters[38].Value = model.workSortNo;
            parameters[39].Value = model.custBelongManId;
            parameters[40].Value = model.custBelongManCode;
            parameters[41].Value = model.custBelongManName;
            parameters[42].Value = model.staffWorkId;
            parameters[43].Value = model.staffWorkName;
            parameters[44].Value = model.workType;
            parameters[45].Value = model.remark;
            parameters[46].Value = model.batchId;
            parameters[47].Value = model.processTime;
            parameters[48].Value = model.sysUpdateTime;
            parameters[49].Value = model.isUpload;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// 将指定单据及其关联数据标记为已上传
        /// </summary>
        /// <param name="salesId"></param>
        /// <returns></returns>
        public List<DBSQLCommand> UpdateStoreCodeIsNullSalesHUpload(string salesId)
        {
            // Returns eight commands that set IsUpload=1 for one sale: header, extension row,
            // detail lines, salesman bonus, campaign rows, stock ledger, point ledger and
            // payments. The key column differs by table: Id, SalesId, transId, salesId or TransId.
            // The caller runs them, and running only some leaves the sale partly flagged.
            List<DBSQLCommand> commandList = new List<DBSQLCommand>();
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql4 = new StringBuilder();
            strSql4.Append("UPDATE POS_SalesH SET IsUpload=1 WHERE Id=@Id ;");
            SQLiteParameter[] parameters4 = {
						new SQLiteParameter("@Id", DbType.String ,50)};
            parameters4[0].Value = salesId;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters4;
            commandList.Add(command);
            // command and strSql4 are replaced with new objects before each later statement,
            // because the earlier command is already in the list. Reusing them would change a
            // command already added.
            command = new DBSQLCommand();
            strSql4 = new StringBuilder();
            strSql4.Append("UPDATE POS_SalesH_ext SET IsUpload=1 WHERE Id=@Id ;");
            SQLiteParameter[] parameters5 = {
						new SQLiteParameter("@Id", DbType.String ,50)};
            parameters5[0].Value = salesId;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters5;
            commandList.Add(command);
            command = new DBSQLCommand();
            strSql4 = new StringBuilder();
            strSql4.Append("UPDATE POS_SalesDetail SET IsUpload=1 WHERE SalesId=@Id ;");
            SQLiteParameter[] parameters6 = {
						new SQLiteParameter("@Id", DbType.String ,50)};
            parameters6[0].Value = salesId;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters6;
            commandList.Add(command);
            command = new DBSQLCommand();
            strSql4 = new StringBuilder();
            strSql4.Append("UPDATE POS_SalesMan_Bonus SET IsUpload=1 WHERE transId=@Id ;");
            SQLiteParameter[] parameters7 = { 
						new SQLiteParameter("@Id", DbType.String ,50)};
            parameters7[0].Value = salesId;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters7;
            commandList.Add(command);
            command = new DBSQLCommand();
            strSql4 = new StringBuilder();
            strSql4.Append("UPDATE POS_Salescampaign SET IsUpload=1 WHERE salesId=@Id ;");
            SQLiteParameter[] parameters8 = { 
						new SQLiteParameter("@Id", DbType.String ,50)};
            parameters8[0].Value = salesId;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters8;
            commandList.Add(command);
            command = new DBSQLCommand();
            strSql4 = new StringBuilder();
            strSql4.Append("UPDATE POS_StockLedger SET IsUpload=1 WHERE TransId=@Id ;");
            SQLiteParameter[] parameters9 = {
						new SQLiteParameter("@Id", DbType.String ,50)};
            parameters9[0].Value = salesId;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters9;
            commandList.Add(command);
            command = new DBSQLCommand();
            strSql4 = new StringBuilder();
            strSql4.Append("UPDATE pos_CustPointLedger SET IsUpload=1 WHERE TransId=@salesId ;");
            SQLiteParameter[] parameters10 = {
						new SQLiteParameter("@salesId", DbType.String ,50)};
            parameters10[0].Value = salesId;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters10;
            commandList.Add(command);
            command = new DBSQLCommand();
            strSql4 = new StringBuilder();
            strSql4.Append("UPDATE POS_SalesPay SET IsUpload=1 WHERE SalesId=@Id ;");
            SQLiteParameter[] parameters11 = {
						new SQLiteParameter("@Id", DbType.String ,50)};
            parameters11[0].Value = salesId;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters11;
            commandList.Add(command);
            // The list is returned in statement order, with the POS_SalesH update first and
            // POS_SalesPay last.
            return commandList;
        }

        /// <summary>
        /// 更改打印状态
        /// </summary>
        /// <param name="SalesNo"></param>
        /// <returns></returns>
        public DBSQLCommand UpdatePrintStatus(string SalesNo)
        {
            // Matches by SalesNo alone, so every row with that SalesNo, deleted or not, gets
            // printStatus=1. IsUpload is not changed.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql4 = new StringBuilder();
            strSql4.Append("UPDATE POS_SalesH SET printStatus=1 WHERE SalesNo=@SalesNo;");

            SQLiteParameter[] parameters4 = {                                   
						new SQLiteParameter("@SalesNo", DbType.String ,50)};
            parameters4[0].Value = SalesNo;
            command.Sql = strSql4.ToString();
            command.Parameters = parameters4;
            return command;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="parameter"></param>
        /// <returns>记录总数</returns>
        public int GetYunPrintCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts receipts with printStatus 0 or 1, using the same fixed filter as GetPrintNew
            // so the count can size its pages. Rows with a NULL or any other printStatus appear in
            // neither method.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT count(1) FROM POS_SalesH ");
            sql.Append("WHERE IsDelete=0 AND (printStatus=0 OR printStatus=1)");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sql.Append(strWhere);
            }
            object rowCount = null;
            if (CommonParam.GetInstance().YunVersionData)
            {
                rowCount = Utils.GetScalar(sql.ToString(), parameter);
            }
            else
            {
                rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql.ToString(), parameter);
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
        /// 分页获取待打印单据列表
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataSet GetPrintNew(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Returns one page of receipts with printStatus 0 or 1, newest salesTime first; for
            // example, pageSize 10 and pageIndex 2 give limit 10 offset 10. The selected columns
            // fit DataTableToListExend.
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT Id,SalesNo,SalesTime,printStatus,POSID FROM POS_SalesH ");
            sql.Append("WHERE IsDelete=0 AND (printStatus=0 OR printStatus=1)");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sql.Append(strWhere);
            }
            sql.AppendFormat(" order by salesTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            if (CommonParam.GetInstance().YunVersionData)
            {
                return Utils.GetDataSet(sql.ToString(), false, parameter);
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql.ToString(), parameter);
            }
        }        
    }
}
