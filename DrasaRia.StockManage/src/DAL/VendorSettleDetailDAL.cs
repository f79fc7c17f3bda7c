/*
 * Stores and reads vendor settlement detail rows in a local SQLite database, and updates the
 * settlement totals on the purchase documents those rows point to. Write methods (Add, Update,
 * Delete, UpdatePurchas) only build a DBSQLCommand holding SQL text plus bound parameters and hand
 * it back unexecuted, so the caller decides when and with what other commands it runs. Read
 * methods run at once through SQLHelper.GetInstance().GetSQLHelper() and return a DataSet or a
 * scalar. DataTableToList turns those DataSets into VendorSettleDetailMaster objects. Every read
 * method appends a caller-supplied condition fragment after a fixed WHERE clause, so that fragment
 * must begin with AND and supply its placeholders in the parameter array.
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
    public  class VendorSettleDetailDAL
    {
        /// <summary>
        /// 新增款项管理
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(VendorSettleDetailMaster model)
        {
            // The command is only assembled here; nothing touches the database until the caller
            // executes the returned DBSQLCommand.
            DBSQLCommand dbCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // SQLite REPLACE inserts the row, or deletes the row it conflicts with on a unique key
            // and inserts this one, so calling Add again with an existing Id overwrites that row
            // in full.
            strSql.Append("REPLACE into POS_VendorSettleDetail(");
            strSql.Append("Id,SettleId,AlreadyPayAmt,AlreadyFreeAmt,CurrentPayAmt,CurrentFreeAmt,Remark,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,StoreId,LastUpdateBy,StoreName,StoreSysCode,TransId,TransCode,TransType,TransTypeName,TransTtlAmt");
            strSql.Append(") values (");
            strSql.Append("@Id,@SettleId,@AlreadyPayAmt,@AlreadyFreeAmt,@CurrentPayAmt,@CurrentFreeAmt,@Remark,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@StoreId,@LastUpdateBy,@StoreName,@StoreSysCode,@TransId,@TransCode,@TransType,@TransTypeName,@TransTtlAmt");
            strSql.Append(") ");
            // Values are assigned by array index below, so the order of this array must match the
            // index assignments; adding a column means inserting it in the column list, the values
            // list, this array and shifting every later index.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id", DbType.String,50),            
                    new SQLiteParameter("@SettleId", DbType.String,50),
                    new SQLiteParameter("@AlreadyPayAmt", DbType.Decimal,8),
                    new SQLiteParameter("@AlreadyFreeAmt", DbType.Decimal,8),
                    new SQLiteParameter("@CurrentPayAmt", DbType.Decimal,8),
                    new SQLiteParameter("@CurrentFreeAmt", DbType.Decimal,8),
                    new SQLiteParameter("@Remark", DbType.String,100),
                    new SQLiteParameter("@IsDelete", DbType.Int16,2),
                    new SQLiteParameter("@IsUpload", DbType.Int16,2),
                    new SQLiteParameter("@CreatedTime", DbType.String,19),
                    new SQLiteParameter("@CreatedBy", DbType.String,50),
                    new SQLiteParameter("@LastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@StoreName", DbType.String,50),
                    new SQLiteParameter("@StoreSysCode", DbType.String,20),
                    new SQLiteParameter("@TransId", DbType.String,50),
                    new SQLiteParameter("@TransCode", DbType.String,50),
                    new SQLiteParameter("@TransType", DbType.String,2),
                    new SQLiteParameter("@TransTypeName", DbType.String,50),
                    new SQLiteParameter("@TransTtlAmt", DbType.Decimal,8)

            };
            parameters[0].Value = model.Id;
            parameters[1].Value = model.SettleId;
            parameters[2].Value = model.AlreadyPayAmt;
            parameters[3].Value = model.AlreadyFreeAmt;
            parameters[4].Value = model.CurrentPayAmt;
            parameters[5].Value = model.CurrentFreeAmt;
            parameters[6].Value = model.Remark;
            parameters[7].Value = model.IsDelete;
            // IsUpload is always written as 0 whatever the model holds, so every added or replaced
            // row counts as not yet uploaded.
            parameters[8].Value = 0;
            parameters[9].Value = model.CreatedTime;
            parameters[10].Value = model.CreatedBy;
            parameters[11].Value = model.LastUpdateTime;
            parameters[12].Value = model.StoreId;
            parameters[13].Value = model.LastUpdateBy;
            parameters[14].Value = model.StoreName;
            parameters[15].Value = model.StoreSysCode;
            parameters[16].Value = model.TransId;
            parameters[17].Value = model.TransCode;
            parameters[18].Value = model.TransType;
            parameters[19].Value = model.TransTypeName;
            parameters[20].Value = model.TransTtlAmt;
            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters = parameters;
            return dbCommand;
        }

        /// <summary>
        /// 修改结算明细表
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Update(VendorSettleDetailMaster model)
        {
            DBSQLCommand dbCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Every column except CreatedTime and CreatedBy is rewritten, so the original creation
            // stamp survives an update; Id is both set and used as the key, so it cannot change
            // the row's identity.
            strSql.Append("update POS_VendorSettleDetail set ");
            strSql.Append(" Id = @Id , ");
            strSql.Append(" SettleId = @SettleId , ");
            strSql.Append(" AlreadyPayAmt = @AlreadyPayAmt , ");
            strSql.Append(" AlreadyFreeAmt = @AlreadyFreeAmt , ");
            strSql.Append(" CurrentPayAmt = @CurrentPayAmt , ");
            strSql.Append(" CurrentFreeAmt = @CurrentFreeAmt , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" StoreName = @StoreName , ");
            strSql.Append(" StoreSysCode = @StoreSysCode , ");
            strSql.Append(" TransId = @TransId , ");
            strSql.Append(" TransCode = @TransCode , ");
            strSql.Append(" TransType = @TransType , ");
            strSql.Append(" TransTypeName = @TransTypeName , ");
            strSql.Append(" TransTtlAmt = @TransTtlAmt  ");
            strSql.Append(" where Id=@Id  ");
            // This array has no CreatedTime or CreatedBy entries, so its indices differ from Add's
            // from position 9 onward; keep them in step with the assignments below.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id", DbType.String,50),            
                    new SQLiteParameter("@SettleId", DbType.String,50),
                    new SQLiteParameter("@AlreadyPayAmt", DbType.Decimal,8),
                    new SQLiteParameter("@AlreadyFreeAmt", DbType.Decimal,8),
                    new SQLiteParameter("@CurrentPayAmt", DbType.Decimal,8),
                    new SQLiteParameter("@CurrentFreeAmt", DbType.Decimal,8),
                    new SQLiteParameter("@Remark", DbType.String,100),
                    new SQLiteParameter("@IsDelete", DbType.Int16,2),
                    new SQLiteParameter("@IsUpload", DbType.Int16,2),
                    new SQLiteParameter("@LastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@StoreName", DbType.String,50),
                    new SQLiteParameter("@StoreSysCode", DbType.String,20),
                    new SQLiteParameter("@TransId", DbType.String,50),
                    new SQLiteParameter("@TransCode", DbType.String,50),
                    new SQLiteParameter("@TransType", DbType.String,2),
                    new SQLiteParameter("@TransTypeName", DbType.String,50),
                    new SQLiteParameter("@TransTtlAmt", DbType.Decimal,8)

            };
            parameters[0].Value = model.Id;
            parameters[1].Value = model.SettleId;
            parameters[2].Value = model.AlreadyPayAmt;
            parameters[3].Value = model.AlreadyFreeAmt;
            parameters[4].Value =model.CurrentPayAmt;
            parameters[5].Value = model.CurrentFreeAmt;
            parameters[6].Value = model.Remark;
            // IsDelete and IsUpload are both written as 0 here regardless of the model, so an
            // updated row is left not deleted and marked as not yet uploaded.
            parameters[7].Value = 0;
            parameters[8].Value = 0;
            parameters[9].Value = model.LastUpdateTime;
            parameters[10].Value = model.StoreId;
            parameters[11].Value = model.LastUpdateBy;
            parameters[12].Value = model.StoreName;
            parameters[13].Value = model.StoreSysCode;
            parameters[14].Value = model.TransId;
            parameters[15].Value = model.TransCode;
            parameters[16].Value = model.TransType;
            parameters[17].Value = model.TransTypeName;
            parameters[18].Value = model.TransTtlAmt;
            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters = parameters;
            return dbCommand;
        }


        /// <summary>
        /// 根据SettleId删除结算
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DBSQLCommand Delete(string Id)
        {
            DBSQLCommand dbCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // A soft delete: rows stay in the table with IsDelete=1, which every read in this
            // class filters out, and IsUpload=0 marks the change as not yet uploaded.
            strSql.Append(" update  POS_VendorSettleDetail set IsDelete=1,IsUpload=0 ");
            // The argument is matched against SettleId, not the row Id, so one call flags every
            // detail row belonging to that settlement; an unknown SettleId simply updates nothing.
            strSql.Append(" where SettleId=@Id ");
            SQLiteParameter[] parameters = {
                                               new SQLiteParameter("@Id", DbType.String,50)
                                           };
            parameters[0].Value = Id;
            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters = parameters;
            return dbCommand;
        }

        #region 查询列表

        /// <summary>
        /// 获取总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere,SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The fixed filter ends with a space so the caller's fragment, e.g. " AND
            // SettleId=@SettleId", can be appended directly.
            strSql.Append("select count(1) FROM  POS_VendorSettleDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // ExecuteScalar returns the single count value; the null check below maps a missing
            // result to 0 before the integer conversion.
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(),parameter);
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
        /// 分页获取列表结算查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Only rows not soft-deleted are listed; the caller's condition narrows that set
            // further.
            strSql.Append("SELECT * FROM POS_VendorSettleDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Paging is done in SQL with a 1-based pageIndex: pageSize 20 and pageIndex 3 give
            // "limit 20 offset (3-1)*20", i.e. rows 41 to 60 in newest-first order by createdTime.
            // Both numbers are formatted into the SQL text, not bound as parameters.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 将查询出的表转换为列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<VendorSettleDetailMaster> DataTableToList(DataTable dt)
        {
            // An empty list is returned for a null table or one with no rows, so callers never get
            // null.
            List<VendorSettleDetailMaster> purchaseModelList = new List<VendorSettleDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    VendorSettleDetailMaster model = new VendorSettleDetailMaster();
                    #region 结算明细
                    // Each column is copied only if the table has it and the value is not DBNull,
                    // so the same method can map plain detail rows and the wider joined results of
                    // GetVendorSettle, GetOldVendorSettle and GetVendorByPage; fields with no
                    // column keep the model's defaults.
                    if (dt.Columns.Contains("Id") && dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dt.Columns.Contains("StoreId") && dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dt.Columns.Contains("TransId") && dr["TransId"] != DBNull.Value)
                    {
                        model.TransId = dr["TransId"].ToString();
                    }
                    if (dt.Columns.Contains("AlreadyPayAmt") && dr["AlreadyPayAmt"] != DBNull.Value)
                    {
                        // Amount columns go through ToString and DataParse.GetDecimal rather than
                        // a direct cast, since SQLite may hand back integer, real or text values
                        // for the same column.
                        model.AlreadyPayAmt = DataParse.GetDecimal(dr["AlreadyPayAmt"].ToString());
                    }
                    if (dt.Columns.Contains("AlreadyFreeAmt") && dr["AlreadyFreeAmt"] != DBNull.Value)
                    {
                        model.AlreadyFreeAmt = DataParse.GetDecimal(dr["AlreadyFreeAmt"].ToString());
                    }
                    if (dt.Columns.Contains("CurrentPayAmt") && dr["CurrentPayAmt"] != DBNull.Value)
                    {
                        model.CurrentPayAmt = DataParse.GetDecimal(dr["CurrentPayAmt"].ToString());
                    }
                    if (dt.Columns.Contains("CurrentFreeAmt") && dr["CurrentFreeAmt"] != DBNull.Value)
                    {
                        model.CurrentFreeAmt = DataParse.GetDecimal(dr["CurrentFreeAmt"].ToString());
                    }
                    if (dt.Columns.Contains("Remark") && dr["Remark"] != DBNull.Value)
                    {
                        model.Remark = dr["Remark"].ToString();
                    }
                    if (dt.Columns.Contains("IsDelete") && dr["IsDelete"] != DBNull.Value)
                    {
                        // IsDelete and IsUpload are kept as their string form here, while Add and
                        // Update bind them as 16-bit integers.
                        model.IsDelete = dr["IsDelete"].ToString();
                    }
                    if (dt.Columns.Contains("IsUpload") && dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = dr["IsUpload"].ToString();
                    }
                    if (dt.Columns.Contains("CreatedTime") && dr["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dt.Columns.Contains("CreatedBy") && dr["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    if (dt.Columns.Contains("LastUpdateTime") && dr["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    if (dt.Columns.Contains("StoreId") && dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dt.Columns.Contains("LastUpdateBy") && dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dt.Columns.Contains("StoreName") && dr["StoreName"] != DBNull.Value)
                    {
                        model.StoreName = dr["StoreName"].ToString();
                    }
                    if (dt.Columns.Contains("StoreSysCode") && dr["StoreSysCode"] != DBNull.Value)
                    {
                        model.StoreSysCode = dr["StoreSysCode"].ToString();
                    }
                    if (dt.Columns.Contains("TransId") && dr["TransId"] != DBNull.Value)
                    {
                        model.TransId = dr["TransId"].ToString();
                    }
                    if (dt.Columns.Contains("TransCode") && dr["TransCode"] != DBNull.Value)
                    {
                        model.TransCode = dr["TransCode"].ToString();
                    }
                    if (dt.Columns.Contains("TransType") && dr["TransType"] != DBNull.Value)
                    {
                        model.TransType = dr["TransType"].ToString();
                    }
                    if (dt.Columns.Contains("TransTypeName") && dr["TransTypeName"] != DBNull.Value)
                    {
                        model.TransTypeName = dr["TransTypeName"].ToString();
                    }
                    if (dt.Columns.Contains("TransTtlAmt") && dr["TransTtlAmt"] != DBNull.Value)
                    {
                        model.TransTtlAmt = DataParse.GetDecimal(dr["TransTtlAmt"].ToString());
                    }
                    // From here the columns exist only in the joined queries: PurchaseCode and
                    // PurchaseTypeName are aliases of TransCode/TransTypeName in GetVendorSettle,
                    // and of purchase header columns in GetVendorByPage.
                    if (dt.Columns.Contains("PurchaseCode") && dr["PurchaseCode"] != DBNull.Value)
                    {
                        model.PurchaseCode = dr["PurchaseCode"].ToString();
                    }
                    if (dt.Columns.Contains("PurchaseType") && dr["PurchaseType"] != DBNull.Value)
                    {
                        model.PurchaseType = dr["PurchaseType"].ToString();
                    }
                    // Unlike the other fields, only the column's presence is checked here; a
                    // DBNull value converts to an empty string through ToString.
                    if (dt.Columns.Contains("PurchaseTypeName"))
                    {
                        model.PurchaseTypeName = dr["PurchaseTypeName"].ToString();
                    }
                    if (dt.Columns.Contains("PurchaseTTLAmt") && dr["PurchaseTTLAmt"] != DBNull.Value)
                    {
                        model.PurchaseTTLAmt = DataParse.GetDecimal(dr["PurchaseTTLAmt"].ToString());
                    }
                    // HandleAmy is the outstanding amount computed in GetVendorSettle and
                    // GetOldVendorSettle; it is DBNull and therefore left unset when the detail
                    // row has no matching purchase header.
                    if (dt.Columns.Contains("HandleAmy") && dr["HandleAmy"] != DBNull.Value)
                    {
                        model.HandleAmy = DataParse.GetDecimal(dr["HandleAmy"].ToString());
                    }
                    // PHid is the purchase header Id from the left join, so it stays unset for
                    // detail rows whose TransId matches no purchase.
                    if (dt.Columns.Contains("PHid") && dr["PHid"] != DBNull.Value)
                    {
                        model.PHid = dr["PHid"].ToString();
                    }
                    if (dt.Columns.Contains("SettleStatusName") && dr["SettleStatusName"] != DBNull.Value)
                    {
                        model.SettleStatusName = dr["SettleStatusName"].ToString();
                    }
                    purchaseModelList.Add(model);

                    #endregion
                }
            }
            return purchaseModelList;
        }

        #endregion

        /// <summary>
        /// 根据单号查询明细表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Same filter as GetListByPage but with no ordering or limit, so all matching
            // non-deleted rows are returned in whatever order SQLite yields.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_VendorSettleDetail ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取采购信息列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetVendorByPage(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner query lists purchase headers that are not deleted, have Status=1, have
            // SettleStatus 0 or 2 (the values the settlement queries label pending and partial),
            // and are not orders (PO); it translates PurchaseType into a display name, with
            // anything other than PO or PR labelled as a return.
            strSql.Append("SELECT * FROM (SELECT PH.Id as TransId,PH.IsDelete,PH.PurchaseCode,CASE WHEN PH.PurchaseType = 'PO' THEN '采购订单' WHEN PH.PurchaseType = 'PR' THEN'采购收货'ELSE'采购退货'END PurchaseTypeName,PH.PurchaseType,PH.CreatedTime,PH.Status,");
            // Return documents (RO) get a negated total so they offset receipts when summed;
            // multiplying by 1.0 makes SQLite compute a real value even when stored amounts are
            // integers. The header's settled totals are aliased AlreadyPayAmt and AlreadyFreeAmt
            // and its Id as TransId so DataTableToList can fill the matching model fields.
            strSql.Append("  PH.Remark,CASE WHEN PH.PurchaseType = 'RO' THEN - (PH.PurchaseTTLAmt*1.0) ELSE PH.PurchaseTTLAmt*1.0 END PurchaseTTLAmt,PH.SettleStatus ,PH.SettleTtlPayAmt*1.0 AS AlreadyPayAmt, PH.SettleTtlFreeAmt*1.0 AS AlreadyFreeAmt,PH.VendorId FROM POS_PurchaseH PH  WHERE IsDelete=0 AND Status=1 AND SettleStatus IN(0,2) AND PH.PurchaseType!='PO') t WHERE 1=1 ");

            // The outer "WHERE 1=1" lets the fragment start with AND and refer to the inner
            // aliases, such as VendorId or TransId.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // No limit is applied; the whole filtered list comes back sorted newest first.
            strSql.AppendFormat(" order by createdTime desc");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 修改订单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand UpdatePurchas(VendorSettleDetailMaster model)
        {
            DBSQLCommand dbCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Writes the running settlement totals and status back onto the purchase header; the
            // caller must have already computed SettleTtlPayAmt, SettleTtlFreeAmt and SettleStatus
            // in the model.
            strSql.Append("update POS_PurchaseH set ");
            strSql.Append(" SettleTtlPayAmt = @SettleTtlPayAmt, ");
            strSql.Append(" SettleTtlFreeAmt= @SettleTtlFreeAmt, ");
            strSql.Append(" SettleStatus = @SettleStatus,");
            strSql.Append(" IsUpload = @IsUpload");
            // The header is located by PurchaseCode, not Id, so every header sharing that code is
            // updated; a code with no match updates nothing.
            strSql.Append(" where PurchaseCode=@PurchaseCode  ");
            // Parameters are bound by name, so their order here need not follow the SET clause,
            // only the index assignments below.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@PurchaseCode", DbType.String,50),
                    new SQLiteParameter("@SettleTtlPayAmt", DbType.Decimal,50),
                    new SQLiteParameter("@SettleTtlFreeAmt", DbType.Decimal,8),
                    new SQLiteParameter("@SettleStatus", DbType.Int16,2),
                    new SQLiteParameter("@IsUpload", DbType.Int16,2),
            };
            parameters[0].Value = model.PurchaseCode;
            parameters[1].Value = model.SettleTtlPayAmt;
            parameters[2].Value = model.SettleTtlFreeAmt;
            parameters[3].Value =  model.SettleStatus;
            // IsUpload is reset to 0 so the changed header is treated as not yet uploaded.
            parameters[4].Value = 0;
            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters = parameters;
            return dbCommand;
        }
        /// <summary>
        /// 获取结算信息列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetVendorSettle(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            #region 新的sql语句
            // Joins each detail row to its purchase header by TransId and takes the already-paid
            // and already-free amounts live from the header totals. HandleAmy is the signed total
            // minus both: a receipt of 500 with 200 paid and 50 free gives 500 - 200 - 50 = 250,
            // while a return (detail TransType 'RO') of 100 with nothing settled gives -100. The
            // join on POS_VendorSettleH contributes no columns. The outer query filters on the
            // detail row's IsDelete, and the caller's fragment can use any alias in the select
            // list.
            strSql.Append("SELECT * FROM (SELECT VE.Id,VE.SettleId,VE.TransId,VE.TransCode AS PurchaseCode,VE.TransTypeName AS PurchaseTypeName,CASE WHEN VE.TransType='RO' THEN (PH.PurchaseTTLAmt*-1)*1.0 ELSE (PH.PurchaseTTLAmt)*1.0 END PurchaseTTLAmt,PH.SettleTtlPayAmt*1.0 AS AlreadyPayAmt,PH.SettleTtlFreeAmt*1.0 AS AlreadyFreeAmt,VE.Remark,CASE WHEN VE.TransType='RO' THEN (PH.PurchaseTTLAmt*-1.0 - PH.SettleTtlPayAmt*1.0 - PH.SettleTtlFreeAmt*1.0)*1.0  ELSE (PH.PurchaseTTLAmt*1.0 - PH.SettleTtlPayAmt*1.0- PH.SettleTtlFreeAmt*1.0)*1.0 END  HandleAmy,VE.CurrentPayAmt*1.0 as CurrentPayAmt,VE.CurrentFreeAmt*1.0 as CurrentFreeAmt,VE.TransType,VE.IsDelete,PH.Id as PHid,CASE WHEN PH.SettleStatus=0 THEN '待结算'WHEN PH.SettleStatus=1 THEN '已结算' ELSE '部分结算' END SettleStatusName FROM POS_VendorSettleDetail VE LEFT JOIN POS_VendorSettleH VH ON VE.SettleId=VH.Id  LEFT JOIN POS_PurchaseH PH ON VE.TransId=PH.Id ) tt where IsDelete=0 ");
            #endregion
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取结算信息列表(按明细表中的已付与已赠计算)
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetOldVendorSettle(string strWhere, SQLiteParameter[] parameter)
        {
            // Differs from GetVendorSettle in two ways: the paid and free amounts come from the
            // values stored on the detail row itself, so HandleAmy reflects the state saved with
            // that row; and the return test uses the header's PurchaseType instead of the detail's
            // TransType.
            StringBuilder strSql = new StringBuilder();
            #region 原始的sql语句
          // With 500 total, a stored AlreadyPayAmt of 100 and AlreadyFreeAmt of 0, HandleAmy is
          // 400 even if the header has since recorded further payments.
          strSql.Append("SELECT * FROM (SELECT VE.Id,VE.SettleId,VE.TransId,VE.TransCode AS PurchaseCode,VE.TransTypeName AS PurchaseTypeName,CASE WHEN PH.PurchaseType = 'RO' THEN (-PH.PurchaseTTLAmt)*1.0 ELSE (PH.PurchaseTTLAmt)*1.0 END PurchaseTTLAmt, VE.AlreadyPayAmt*1.0 as AlreadyPayAmt,VE.AlreadyFreeAmt*1.0 as AlreadyFreeAmt,VE.Remark,CASE WHEN PH.PurchaseType = 'RO'THEN (PH.PurchaseTTLAmt*-1.0 - VE.AlreadyPayAmt*1.0 - VE.AlreadyFreeAmt*1.0)*1.0 ELSE (PH.PurchaseTTLAmt*1.0 - VE.AlreadyPayAmt*1.0 - VE.AlreadyFreeAmt*1.0)*1.0 END HandleAmy,VE.CurrentPayAmt*1.0 as CurrentPayAmt,VE.CurrentFreeAmt*1.0 as CurrentFreeAmt,VE.TransType,VE.IsDelete,PH.Id as PHid,CASE WHEN PH.SettleStatus=0 THEN '待结算'WHEN PH.SettleStatus=1 THEN '已结算' ELSE '部分结算' END SettleStatusName FROM POS_VendorSettleDetail VE LEFT JOIN POS_VendorSettleH VH ON VE.SettleId=VH.Id  LEFT JOIN POS_PurchaseH PH ON VE.TransId=PH.Id ) tt where IsDelete=0 ");

            #endregion
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 根据采购ID获取订单状态
        /// </summary>
        /// <param name="TransId"></param>
        /// <returns></returns>
        public string GetStatus(string TransId)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads the settlement status together with Define1 for a single purchase header
            // looked up by Id.
            strSql.Append("select SettleStatus,Define1  FROM  POS_PurchaseH WHERE Id=@TransId");
            SQLiteParameter[] parameters = {
                new SQLiteParameter("@TransId", DbType.String,50)
            };
            parameters[0].Value = TransId;
            DataSet dt = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
            // Tables[0] is read directly, so ExecuteDataSet is relied on to return at least one
            // table; no rows leads to the empty-string result at the end.
            if (dt != null && dt.Tables[0].Rows.Count!=0)
            {
                // The first pass through the loop returns, so the result always comes from the
                // first row of the first table.
                for (int i = 0; i < dt.Tables.Count; i++)
                {
                    if (dt != null)
                    {
                        // A DBNull Define1 is not null but its ToString is empty, so both
                        // null-like cases fall back to "0".
                        string Define1 = dt.Tables[0].Rows[i]["Define1"] != null && !string.IsNullOrEmpty(dt.Tables[0].Rows[i]["Define1"].ToString())
                            ? dt.Tables[0].Rows[i]["Define1"].ToString()
                            : "0";
                        // The result is "status,define1", e.g. SettleStatus 2 with an empty
                        // Define1 gives "2,0"; callers split on the comma.
                        return dt.Tables[0].Rows[i]["SettleStatus"].ToString() + "," + Define1;
                    }
                }
            }
            // An empty string means no purchase header with that Id was found.
            return string.Empty;
        }
    }
}
