/*
 * Reads and writes customer recharge ledger rows in the local SQLite table POS_CustRechargeLedger
 * through the shared SQLHelper instance, and also pages through the separate
 * POS_CustItemTimesLedger table. Add, Update and Delete run their statement at once and return
 * true only when at least one row changed. AddCommand only builds an insert and hands it back for
 * the caller to run. Every read starts from an IsDelete=0 filter and appends the caller's raw
 * where fragment after it, so soft-deleted rows drop out of every list and count. Paged list
 * methods pair with count methods that share the same filter, and the two mapping methods turn the
 * returned DataTables into entity lists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
using System.Data.SQLite;
using System.Data;

namespace DrasaRia.CustManage.DAL
{
    /// <summary>
    /// Holds no fields, so each call builds its own SQL and parameters, and instances can be shared
    /// or created freely.
    /// </summary>
    public class CustRechargeLedgerDAL
    {
        #region  Method

        /// <summary>
        /// 追加
        /// </summary>
        public bool Add(CustRechargeLedgerMaster model)
        {
            // Builds a 24-column insert and runs it immediately; it writes StoreCode but not
            // RechargeName, IsSyn, the salesman, handover, FreePoint or customer code and name
            // columns, so those stay at whatever the table gives a new row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_CustRechargeLedger(");
            strSql.Append("Id,StoreId,PreBalanceAmt,Remark,PayId,PayAmt,PayChangeAmt,SalesId,IsUpload,IsDelete,CreatedTime,CreatedBy,StoreCode,LastUpdateTime,LastUpdateBy,Define1,Define2,POSId,CustId,RechargeDate,RechargeNo,RechargeType,RechargeAmt,FreeAmt");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@PreBalanceAmt,@Remark,@PayId,@PayAmt,@PayChangeAmt,@SalesId,@IsUpload,@IsDelete,@CreatedTime,@CreatedBy,@StoreCode,@LastUpdateTime,@LastUpdateBy,@Define1,@Define2,@POSId,@CustId,@RechargeDate,@RechargeNo,@RechargeType,@RechargeAmt,@FreeAmt");
            strSql.Append(") ");
            // The sizes given here are only parameter hints; the values bind by the @ names used
            // in the SQL text, so the order of this array matters only for the index-based
            // assignments below.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@PreBalanceAmt", DbType.Decimal,8),
					new SQLiteParameter("@Remark", DbType.String,100),
					new SQLiteParameter("@PayId", DbType.String,50),
					new SQLiteParameter("@PayAmt", DbType.Decimal,8),
					new SQLiteParameter("@PayChangeAmt", DbType.Decimal,8),
					new SQLiteParameter("@SalesId", DbType.String,50),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,20),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@StoreCode", DbType.String,30),
					new SQLiteParameter("@LastUpdateTime", DbType.String,20),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@POSId", DbType.String),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@RechargeDate", DbType.String,20),
					new SQLiteParameter("@RechargeNo", DbType.String,50),
					new SQLiteParameter("@RechargeType", DbType.String,3),
					new SQLiteParameter("@RechargeAmt", DbType.Decimal,8),
					new SQLiteParameter("@FreeAmt", DbType.Decimal,8)};
            // Each index must match the position in the array above: adding or removing a
            // parameter means shifting every later index, or values land in the wrong column
            // without any error.
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.preBalanceAmt;
            parameters[3].Value = model.remark;
            parameters[4].Value = model.payId;
            parameters[5].Value = model.payAmt;
            parameters[6].Value = model.payChangeAmt;
            parameters[7].Value = model.salesId;
            parameters[8].Value = model.isUpload;
            parameters[9].Value = model.isDelete;
            parameters[10].Value = model.createdTime;
            parameters[11].Value = model.createdBy;
            parameters[12].Value = model.storeCode;
            parameters[13].Value = model.lastUpdateTime;
            parameters[14].Value = model.lastUpdateBy;
            parameters[15].Value = model.define1;
            parameters[16].Value = model.define2;
            parameters[17].Value = model.posId;
            parameters[18].Value = model.custId;
            parameters[19].Value = model.rechargeDate;
            parameters[20].Value = model.rechargeNo;
            parameters[21].Value = model.rechargeType;
            parameters[22].Value = model.rechargeAmt;
            parameters[23].Value = model.freeAmt;

            // A duplicate Id or any other failure inside the helper is not caught here; only a
            // zero affected-row count turns into false.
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
        /// 追加--批量添加
        /// </summary>
        public DBSQLCommand AddCommand(CustRechargeLedgerMaster model)
        {
            // Builds the same kind of insert as Add but does not execute it: the SQL text and
            // parameters are packed into a DBSQLCommand so the caller can run it together with
            // other commands.
            StringBuilder strSql = new StringBuilder();
            DBSQLCommand model2CustRechargeCmd = new DBSQLCommand();
            strSql.Append("insert into POS_CustRechargeLedger(");
            // This list has 31 columns: StoreCode is left out, while RechargeName, IsSyn,
            // SalesmanId, SalesmanName, HandoverId, FreePoint, CustCode and CustName are added
            // compared with Add.
            strSql.Append("Id,StoreId,PreBalanceAmt,Remark,PayId,PayAmt,PayChangeAmt,SalesId,IsUpload,IsDelete,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,Define1,Define2,POSId,CustId,RechargeDate,RechargeNo,RechargeType,RechargeAmt,FreeAmt,RechargeName,IsSyn,SalesmanId,SalesmanName,HandoverId,FreePoint,CustCode,CustName");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@PreBalanceAmt,@Remark,@PayId,@PayAmt,@PayChangeAmt,@SalesId,@IsUpload,@IsDelete,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@Define1,@Define2,@POSId,@CustId,@RechargeDate,@RechargeNo,@RechargeType,@RechargeAmt,@FreeAmt,@RechargeName,@IsSyn,@SalesmanId,@SalesmanName,@HandoverId,@FreePoint,@CustCode,@CustName");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@PreBalanceAmt", DbType.Decimal,8),
					new SQLiteParameter("@Remark", DbType.String,100),
					new SQLiteParameter("@PayId", DbType.String,50),
					new SQLiteParameter("@PayAmt", DbType.Decimal,8),
					new SQLiteParameter("@PayChangeAmt", DbType.Decimal,8),
					new SQLiteParameter("@SalesId", DbType.String,50),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,20),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,20),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@POSId", DbType.String),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@RechargeDate", DbType.String,19),
					new SQLiteParameter("@RechargeNo", DbType.String,50),
					new SQLiteParameter("@RechargeType", DbType.String,3),
					new SQLiteParameter("@RechargeAmt", DbType.Decimal,8),
					new SQLiteParameter("@FreeAmt", DbType.Decimal,8),
					new SQLiteParameter("@RechargeName", DbType.String,50),
					new SQLiteParameter("@IsSyn", DbType.String,1),
					new SQLiteParameter("@SalesmanId", DbType.String,50),
					new SQLiteParameter("@SalesmanName", DbType.String,20),
					new SQLiteParameter("@HandoverId", DbType.String,50),
					new SQLiteParameter("@FreePoint", DbType.Decimal,8),
                    new SQLiteParameter("@CustCode", DbType.String,50),
                    new SQLiteParameter("@CustName", DbType.String,50)};
            // Indexes 0 to 30 follow the array order above; after Define2 the offsets are one
            // lower than in Add because StoreCode is missing.
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.preBalanceAmt;
            parameters[3].Value = model.remark;
            parameters[4].Value = model.payId;
            parameters[5].Value = model.payAmt;
            parameters[6].Value = model.payChangeAmt;
            parameters[7].Value = model.salesId;
            parameters[8].Value = model.isUpload;
            parameters[9].Value = model.isDelete;
            parameters[10].Value = model.createdTime;
            parameters[11].Value = model.createdBy;
            parameters[12].Value = model.lastUpdateTime;
            parameters[13].Value = model.lastUpdateBy;
            parameters[14].Value = model.define1;
            parameters[15].Value = model.define2;
            parameters[16].Value = model.posId;
            parameters[17].Value = model.custId;
            parameters[18].Value = model.rechargeDate;
            parameters[19].Value = model.rechargeNo;
            parameters[20].Value = model.rechargeType;
            parameters[21].Value = model.rechargeAmt;
            parameters[22].Value = model.freeAmt;
            parameters[23].Value = model.rechargeName;
            parameters[24].Value = model.isSyn;
            parameters[25].Value = model.salesmanId;
            parameters[26].Value = model.salesmanName;
            parameters[27].Value = model.handoverId;
            parameters[28].Value = model.freePoint;
            parameters[29].Value = model.custCode;
            parameters[30].Value = model.custName;

            // Nothing has touched the database yet; if the caller never executes this command, no
            // row is written.
            model2CustRechargeCmd.Sql = strSql.ToString();
            model2CustRechargeCmd.Parameters = parameters;
            return model2CustRechargeCmd;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(CustRechargeLedgerMaster model)
        {
            // Overwrites every listed column of the row whose Id matches, including CreatedTime
            // and CreatedBy, so the model must carry the original creation values or they are
            // replaced.
            StringBuilder strSql = new StringBuilder();
            // StoreCode, HandoverId, FreePoint, CustCode and CustName are not in the set list, so
            // Update leaves their stored values unchanged.
            strSql.Append("update POS_CustRechargeLedger set ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" PreBalanceAmt = @PreBalanceAmt , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" PayId = @PayId , ");
            strSql.Append(" PayAmt = @PayAmt , ");
            strSql.Append(" PayChangeAmt = @PayChangeAmt , ");
            strSql.Append(" SalesId = @SalesId , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" CreatedTime = @CreatedTime , ");
            strSql.Append(" CreatedBy = @CreatedBy , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" Define1 = @Define1 , ");
            strSql.Append(" Define2 = @Define2 , ");
            strSql.Append(" POSId = @POSId , ");
            strSql.Append(" CustId = @CustId , ");
            strSql.Append(" RechargeDate = @RechargeDate , ");
            strSql.Append(" RechargeNo = @RechargeNo , ");
            strSql.Append(" RechargeType = @RechargeType , ");
            strSql.Append(" RechargeAmt = @RechargeAmt , ");
            strSql.Append(" FreeAmt = @FreeAmt,  ");
            strSql.Append(" RechargeName = @RechargeName,  ");
            strSql.Append(" IsSyn = @IsSyn,  ");
            strSql.Append(" SalesmanId = @SalesmanId,  ");
            strSql.Append(" SalesmanName = @SalesmanName  ");
            // Id is the only key; when no row has this Id, nothing changes and the method returns
            // false.
            strSql.Append(" where Id=@Id  ");
            // Id comes last in this array because it is used only in the where clause, which is
            // why it is index 26 below.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@PreBalanceAmt", DbType.Decimal,8),
					new SQLiteParameter("@Remark", DbType.String,100),
					new SQLiteParameter("@PayId", DbType.String,50),
					new SQLiteParameter("@PayAmt", DbType.Decimal,8),
					new SQLiteParameter("@PayChangeAmt", DbType.Decimal,8),
					new SQLiteParameter("@SalesId", DbType.String,50),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,20),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,20),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@POSId", DbType.String),
					new SQLiteParameter("@CustId", DbType.String,50),
					new SQLiteParameter("@RechargeDate", DbType.String,19),
					new SQLiteParameter("@RechargeNo", DbType.String,50),
					new SQLiteParameter("@RechargeType", DbType.String,3),
					new SQLiteParameter("@RechargeAmt", DbType.Decimal,8),
					new SQLiteParameter("@FreeAmt", DbType.Decimal,8),
					new SQLiteParameter("@RechargeName", DbType.String,50),
					new SQLiteParameter("@IsSyn", DbType.String,1),
					new SQLiteParameter("@SalesmanId", DbType.String,50),
					new SQLiteParameter("@SalesmanName", DbType.String,20),
                  new SQLiteParameter("@Id", DbType.String,50)};
            // Index 0 is StoreId here, not Id; the offsets differ from both insert methods, so
            // copy assignments between them with care.
            parameters[0].Value = model.storeId;
            parameters[1].Value = model.preBalanceAmt;
            parameters[2].Value = model.remark;
            parameters[3].Value = model.payId;
            parameters[4].Value = model.payAmt;
            parameters[5].Value = model.payChangeAmt;
            parameters[6].Value = model.salesId;
            parameters[7].Value = model.isUpload;
            parameters[8].Value = model.isDelete;
            parameters[9].Value = model.createdTime;
            parameters[10].Value = model.createdBy;
            parameters[11].Value = model.lastUpdateTime;
            parameters[12].Value = model.lastUpdateBy;
            parameters[13].Value = model.define1;
            parameters[14].Value = model.define2;
            parameters[15].Value = model.posId;
            parameters[16].Value = model.custId;
            parameters[17].Value = model.rechargeDate;
            parameters[18].Value = model.rechargeNo;
            parameters[19].Value = model.rechargeType;
            parameters[20].Value = model.rechargeAmt;
            parameters[21].Value = model.freeAmt;
            parameters[22].Value = model.rechargeName;
            parameters[23].Value = model.isSyn;
            parameters[24].Value = model.salesmanId;
            parameters[25].Value = model.salesmanName;
            parameters[26].Value = model.id;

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
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {
            // Deletes softly: the row stays, IsDelete becomes 1 so every IsDelete=0 read hides it,
            // and IsUpload is reset to 0 so the change is marked as not yet uploaded.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_CustRechargeLedger set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;
            // Returns false when no row has this Id; calling it again on a row that is already
            // flagged still matches and returns true.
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
            // Counts non-deleted rows with the same base filter as GetListByPage and GetList, so
            // the same strWhere and parameters give a total that fits their pages.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_CustRechargeLedger WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The fragment is appended right after "IsDelete=0 " with no connector, so it must
                // begin with something like "and ..."; its @ names must match the parameter array
                // the caller passes.
                strSql.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as 0; otherwise the count, which can come back as a 64-bit
            // value, is narrowed with Convert.ToInt32.
            if (count == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(count);
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Returns one page of non-deleted ledger rows, newest CreatedTime first, with every
            // column of the table.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_CustRechargeLedger WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based: with pageSize 20 and pageIndex 3 this gives "limit 20 offset
            // (3-1)*20", which skips 40 rows and returns rows 41 to 60, and pageIndex 1 gives
            // offset 0.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);

        }

        /// <summary>
        /// Turns each row of a table from a select * on this ledger into a
        /// CustRechargeLedgerMaster, in row order.
        /// </summary>
        public List<CustRechargeLedgerMaster> DataTableToList(DataTable dt)
       {
           List<CustRechargeLedgerMaster> modelList = new List<CustRechargeLedgerMaster>();
           // A null or empty table gives an empty list, never null.
           if (dt != null&&dt.Rows.Count> 0)
           {   
             for(int i =0;i<dt.Rows.Count;i++)
             {
                 DataRow dr = dt.Rows[i];
                 CustRechargeLedgerMaster model = new CustRechargeLedgerMaster();
                 // Each column is copied only when it is not DBNull, so a NULL cell leaves the
                 // entity's default value in place instead of failing a conversion.
                 if (dr["Id"] != DBNull.Value)
                 {
                     model.id = dr["Id"].ToString();
                 }
                 if (dr["StoreId"] != DBNull.Value)
                 {
                     model.storeId = dr["StoreId"].ToString();
                 }
                 if (dr["PreBalanceAmt"] != DBNull.Value)
                 {
                     // Money and flag columns go through their string form and
                     // DataParse.GetDecimal or GetInt rather than a direct cast, so this works
                     // whatever storage type SQLite returned for the cell.
                     model.preBalanceAmt = DrasaRia.TData.DataParse.GetDecimal(dr["PreBalanceAmt"].ToString());
                 }
                 if (dr["Remark"] != DBNull.Value)
                 {
                     model.remark = dr["Remark"].ToString();
                 }
                 if (dr["PayId"] != DBNull.Value)
                 {
                     model.payId = dr["PayId"].ToString();
                 }
                 if (dr["PayAmt"] != DBNull.Value)
                 {
                     model.payAmt = DrasaRia.TData.DataParse.GetDecimal(dr["PayAmt"].ToString());
                 }
                 if (dr["PayChangeAmt"] != DBNull.Value)
                 {
                     model.payChangeAmt = DrasaRia.TData.DataParse.GetDecimal(dr["PayChangeAmt"].ToString());
                 }
                 if (dr["SalesId"] != DBNull.Value)
                 {
                     model.salesId = dr["SalesId"].ToString();
                 }
                 if (dr["IsUpload"] != DBNull.Value)
                 {
                     model.isUpload = DrasaRia.TData.DataParse.GetInt(dr["IsUpload"].ToString());
                 }
                 if (dr["IsDelete"] != DBNull.Value)
                 {
                     model.isDelete = DrasaRia.TData.DataParse.GetInt(dr["IsDelete"].ToString());
                 }
                 if (dr["CreatedTime"] != DBNull.Value)
                 {
                     model.createdTime = dr["CreatedTime"].ToString();
                 }
                 if (dr["CreatedBy"] != DBNull.Value)
                 {
                     model.createdBy = dr["CreatedBy"].ToString();
                 }
                 if (dr["LastUpdateTime"] != DBNull.Value)
                 {
                     model.lastUpdateTime = dr["LastUpdateTime"].ToString();
                 }
                 if (dr["LastUpdateBy"] != DBNull.Value)
                 {
                     model.lastUpdateBy = dr["LastUpdateBy"].ToString();
                 }
                 if (dr["Define1"] != DBNull.Value)
                 {
                     model.define1 = dr["Define1"].ToString();
                 }
                 if (dr["Define2"] != DBNull.Value)
                 {
                     model.define2 = dr["Define2"].ToString();
                 }
                 if (dr["POSId"] != DBNull.Value)
                 {
                     model.posId = dr["POSId"].ToString();
                 }
                 if (dr["CustId"] != DBNull.Value)
                 {
                     model.custId = dr["CustId"].ToString();
                 }
                 if (dr["RechargeDate"] != DBNull.Value)
                 {
                     model.rechargeDate = dr["RechargeDate"].ToString();
                 }
                 if (dr["RechargeNo"] != DBNull.Value)
                 {
                     model.rechargeNo = dr["RechargeNo"].ToString();
                 }
                 if (dr["RechargeType"] != DBNull.Value)
                 {
                     model.rechargeType = dr["RechargeType"].ToString();
                 }
                 if (dr["RechargeAmt"] != DBNull.Value)
                 {
                     model.rechargeAmt = DrasaRia.TData.DataParse.GetDecimal(dr["RechargeAmt"].ToString());
                 }
                 if (dr["FreeAmt"] != DBNull.Value)
                 {
                     model.freeAmt = DrasaRia.TData.DataParse.GetDecimal(dr["FreeAmt"].ToString());
                 }
                 // Every column named here must exist in the table or the DataRow indexer throws;
                 // DataTable column lookup falls back to a case-insensitive match, so salesmanId
                 // finds a column named SalesmanId.
                 if (dr["salesmanId"] != DBNull.Value)
                 {
                     model.salesmanId = dr["salesmanId"].ToString();
                 }
                 if (dr["salesmanName"] != DBNull.Value)
                 {
                     model.salesmanName = dr["salesmanName"].ToString();
                 }
                 modelList.Add(model);
             }
           }
           return modelList;
       }

       /// <summary>
       /// Same filter and fragment rules as GetListByPage, but unordered and unpaged, so it returns
       /// every matching non-deleted row.
       /// </summary>
       public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
       {
           StringBuilder strSql = new StringBuilder();
           strSql.Append(" SELECT * ");
           strSql.Append(" FROM POS_CustRechargeLedger ");
           strSql.Append(" WHERE IsDelete=0 ");
           if (!string.IsNullOrEmpty(strWhere))
           {
               strSql.Append(strWhere);
           }
           return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
       }

       public DataSet GetRechargeListByPage(string strWhere,int pageSize, int pageIndex)
       {
           StringBuilder strSql = new StringBuilder();
           // Lists only non-deleted rows of type RCA. The inner joins drop rows whose store or
           // payment record is missing, while the left join keeps rows with no salesman and gives
           // them null StaffCode and StaffName. StoreIdName and POSIdName are plain copies of the
           // ids. TTLRecharge treats nulls as 0: RechargeAmt 100, FreeAmt 20 and PreBalanceAmt 50
           // give 170, and with FreeAmt null the result is 150.
           strSql.Append(" SELECT  t.CustId,t.CustCode,t.CustName,t.StoreId,t.StoreId as StoreIdName,t2.StoreName,t.POSId,t.POSId as POSIdName,t.RechargeNo,t.PayId,t3.PayName,t.RechargeAmt,t.FreeAmt,t.FreePoint,t.PreBalanceAmt,ifnull(T.RechargeAmt, 0) + ifnull(T.FreeAmt, 0) + ifnull(T.PreBalanceAmt, 0) TTLRecharge,t.RechargeDate,t.Remark ,t4.StaffCode,t4.StaffName \r\n                                        FROM  POS_CustRechargeLedger t INNER JOIN POS_Store t2 ON t.StoreId = t2.id INNER JOIN POS_Payment t3 ON t.PayId = t3.id  Left JOIN POS_Staff t4 ON t.SalesmanId = t4.Id Where t.IsDelete=0 and t.RechargeType='RCA'  ");
           if (!string.IsNullOrEmpty(strWhere))
           {
               // The fragment follows the RCA filter and must start with a connector such as
               // "and"; it can use the aliases t, t2, t3 and t4.
               strSql.Append(strWhere);
           }
           // Sorted by RechargeNo descending and paged 1-based, as in GetListByPage.
           strSql.AppendFormat(" order by t.RechargeNo desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
           // No parameters are passed, so any values in strWhere must already be written into the
           // SQL text itself.
           return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);

       }
       /// <summary>
       /// 获取记录总数
       /// </summary>
       public int GetRechargeCount(string strWhere)
       {
           // Uses the same IsDelete and RCA filter and the same alias t as GetRechargeListByPage
           // but has no joins, so a shared strWhere may name only columns of t.
           StringBuilder strSql = new StringBuilder();
           strSql.Append("select count(1) FROM  POS_CustRechargeLedger t WHERE t.IsDelete=0 and t.RechargeType='RCA' ");
           if (!string.IsNullOrEmpty(strWhere))
           {
               strSql.Append(strWhere);
           }
           object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
           if (count == null)
           {
               return 0;
           }
           else
           {
               return Convert.ToInt32(count);
           }
       }
       /// <summary>
       /// Maps rows from GetRechargeListByPage into CustPrintData items; a null or empty table
       /// gives an empty list.
       /// </summary>
       public List<CustPrintData> DtToRechargeList(DataTable dt)
       {

           List<CustPrintData> modelList = new List<CustPrintData>();
           if (dt != null && dt.Rows.Count > 0)
           {
               for (int i = 0; i < dt.Rows.Count; i++)
               {
                   DataRow dr = dt.Rows[i];
                   CustPrintData model = new CustPrintData();
                    // The customer id is stored in the model's id field, not in a field named
                    // after the customer.
                    if (dr["CustId"] != DBNull.Value)
                   {
                       model.id = dr["CustId"].ToString();
                   }
                    if (dr["CustCode"] != DBNull.Value)
                   {
                       model.custCode = dr["CustCode"].ToString();
                   }
                    if (dr["CustName"] != DBNull.Value)
                   {
                       model.custName = dr["CustName"].ToString();
                   }
                   if (dr["StoreId"] != DBNull.Value)
                   {
                       model.storeId = dr["StoreId"].ToString();
                   }
                   if (dr["StoreName"] != DBNull.Value)
                   {
                       model.storeName = dr["StoreName"].ToString();
                   }
                   if (dr["StoreIdName"] != DBNull.Value)
                   {
                       model.StoreIdName = dr["StoreIdName"].ToString();
                   }
                   if (dr["POSIdName"] != DBNull.Value)
                   {
                       model.POSIdName = dr["POSIdName"].ToString();
                   }
                   if (dr["POSId"] != DBNull.Value)
                   {
                       model.posId = dr["POSId"].ToString();
                   }
                   if (dr["RechargeNo"] != DBNull.Value)
                   {
                       model.rechargeNo = dr["RechargeNo"].ToString();
                   }
                   if (dr["PayId"] != DBNull.Value)
                   {
                       model.payId = dr["PayId"].ToString();
                   }
                   if (dr["PayName"] != DBNull.Value)
                   {
                       model.PayName = dr["PayName"].ToString();
                   }
                   if (dr["RechargeAmt"] != DBNull.Value)
                   {
                       model.rechargeAmt = DrasaRia.TData.DataParse.GetDecimal(dr["RechargeAmt"].ToString());
                   }
                   // TTLRecharge is only present in the joined recharge query, so tables from
                   // select * on the ledger cannot be passed here.
                   if (dr["TTLRecharge"] != DBNull.Value)
                   {
                       model.ttlRecharge = DrasaRia.TData.DataParse.GetDecimal(dr["TTLRecharge"].ToString());
                   }
                   if (dr["FreeAmt"] != DBNull.Value)
                   {
                       model.freeAmt = DrasaRia.TData.DataParse.GetDecimal(dr["FreeAmt"].ToString());
                   }
                   // FreePoint is the only column whose presence is checked first, so a table
                   // without it still maps; every other column read here must exist.
                   if(dt.Columns.Contains("FreePoint"))
                   {
                       if (dr["FreePoint"] != DBNull.Value)
                       {
                           model.freePoint = DrasaRia.TData.DataParse.GetDecimal(dr["FreePoint"].ToString());
                       }
                   }
                    if (dr["PreBalanceAmt"] != DBNull.Value)
                   {
                       model.preBalanceAmt = DrasaRia.TData.DataParse.GetDecimal(dr["PreBalanceAmt"].ToString());
                   }
                   if (dr["RechargeDate"] != DBNull.Value)
                   {
                       model.rechargeDate = dr["RechargeDate"].ToString();
                   }
                   if (dr["Remark"] != DBNull.Value)
                   {
                       model.Remark = dr["Remark"].ToString();
                   }
                   // The salesman's code and name come from the staff join, so they are unset when
                   // the row had no matching staff record.
                   if (dr["StaffCode"] != DBNull.Value)
                   {
                       model.salesmanrCode = dr["StaffCode"].ToString();
                   }
                   if (dr["StaffName"] != DBNull.Value)
                   {
                       model.salesmanName = dr["StaffName"].ToString();
                   }

                   modelList.Add(model);
               }
           }
           return modelList;
       }


       /// <summary>
       /// Pages through POS_CustItemTimesLedger, not the recharge ledger, keeping only non-deleted
       /// rows of type TP, TU or TEX. The CASE adds a timesTypeName display label in front of all
       /// columns; because of the where clause, the else branch applies only to TU.
       /// </summary>
       public DataSet GetCustTimesLedgerList(string strWhere, int pageSize, int pageIndex)
       {
           StringBuilder strSql = new StringBuilder();
           strSql.Append(" SELECT (CASE WHEN timesType='TP' THEN '次卡购买单' WHEN timesType='TEX' THEN '积分兑换' else '次卡消费单' end) timesTypeName,* FROM POS_CustItemTimesLedger t  WHERE IsDelete=0 and (timesType='TP' or  timesType='TU' or timesType='TEX')  ");
           if (!string.IsNullOrEmpty(strWhere))
           {
               // The fragment follows the type filter and needs a leading connector; no parameters
               // are passed, so values must be written inline.
               strSql.Append(strWhere);
           }
           // Newest usedDate first, paged 1-based: pageSize 10 and pageIndex 2 skip 10 rows and
           // return rows 11 to 20.
           strSql.AppendFormat(" order by t.usedDate  desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
           return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);

       }

       /// <summary>
       /// 获取记录总数
       /// </summary>
       public int GetCustTimesLedgerCount(string strWhere)
       {
           // Counts with the same IsDelete and type filter as GetCustTimesLedgerList but without
           // the alias t, so a strWhere shared by both must use bare column names.
           StringBuilder strSql = new StringBuilder();
           strSql.Append("select count(1) FROM  POS_CustItemTimesLedger WHERE IsDelete=0 and (timesType='TP' or  timesType='TU' or timesType='TEX') ");
           if (!string.IsNullOrEmpty(strWhere))
           {
               strSql.Append(strWhere);
           }
           object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
           // As in the other counts, a null scalar becomes 0 and any other value is narrowed to
           // int.
           if (count == null)
           {
               return 0;
           }
           else
           {
               return Convert.ToInt32(count);
           }
       }
        #endregion  Method
    }
}
