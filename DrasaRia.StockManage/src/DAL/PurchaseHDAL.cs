/*
 * Builds and runs SQLite statements for purchase document headers in POS_PurchaseH, with a few
 * writes to POS_Item, POS_ItemSpu, POS_PurchaseDetail and POS_StockLedger. Most write methods
 * return a DBSQLCommand that holds SQL text and named parameters, and the caller decides when to
 * execute it. Reads, and the two writes that return bool, run at once through
 * SQLHelper.GetInstance().GetSQLHelper(). Deletion is soft: Delete sets IsDelete=1, and every read
 * here filters on IsDelete=0. Most writes also reset IsUpload to 0. The query methods take a
 * caller-built strWhere fragment with its SQLiteParameter array, and DataTableToList maps any of
 * their result tables to PurchaseHMaster objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.StockManage.Entity;
using System.Data;
using System.Data.Common;

namespace DrasaRia.StockManage.DAL
{
   /// <summary>
   /// Holds no fields. Each call builds its own StringBuilder and parameter array, so calls do not
   /// depend on one another or on the order in which they are made.
   /// </summary>
   public class PurchaseHDAL
    {

        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="model"></param>
        public DBSQLCommand Add(PurchaseHMaster model)
        {
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // The column list and the VALUES list both have thirty entries, in the same order.
            // Each placeholder binds by name to an entry of the parameter array below, so a column
            // added here needs a matching placeholder, a parameter and a value assignment.
            strSql.Append("insert into POS_PurchaseH(");
            strSql.Append("Id,StoreId,TransId,TransCode,VendorId,VendorCode,DocType,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,AprrovedTime,AprrovedBy,Define1,Define2,Define3,Define4,PurchaseCode,PurchaseType,PurchaseDate,PurchaseTTLAmt,handlerBy,Remark,Status,SettleStatus,SettleTtlPayAmt,SettleTtlFreeAmt,StoreName");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@TransId,@TransCode,@VendorId,@VendorCode,@DocType,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@AprrovedTime,@AprrovedBy,@Define1,@Define2,@Define3,@Define4,@PurchaseCode,@PurchaseType,@PurchaseDate,@PurchaseTTLAmt,@handlerBy,@Remark,@Status,@SettleStatus,@SettleTtlPayAmt,@SettleTtlFreeAmt,@StoreName");
            strSql.Append(") ");

            // Each parameter carries a DbType and a size. Values are assigned below by array index
            // rather than by name, so inserting or removing an entry here shifts every later
            // index, and the assignments must be renumbered to match.
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@TransId", DbType.String,50),
					new SQLiteParameter("@TransCode", DbType.String,30),
					new SQLiteParameter("@VendorId", DbType.String,50),
					new SQLiteParameter("@VendorCode", DbType.String,30),
					new SQLiteParameter("@DocType", DbType.String,10),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@AprrovedTime", DbType.String,19),
					new SQLiteParameter("@AprrovedBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@Define3", DbType.String,50),
					new SQLiteParameter("@Define4", DbType.String,50),
					new SQLiteParameter("@PurchaseCode", DbType.String,30),
					new SQLiteParameter("@PurchaseType", DbType.String,2),
					new SQLiteParameter("@PurchaseDate", DbType.String,10),
					new SQLiteParameter("@PurchaseTTLAmt", DbType.Decimal,8),
					new SQLiteParameter("@handlerBy", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,250),
					new SQLiteParameter("@Status", DbType.Int32,8),
					new SQLiteParameter("@SettleStatus", DbType.Int32,8),
					new SQLiteParameter("@SettleTtlPayAmt", DbType.Decimal,8),
					new SQLiteParameter("@SettleTtlFreeAmt", DbType.Decimal,8),
					new SQLiteParameter("@StoreName", DbType.String,50)};
            // The key comes from the model: the insert generates no Id, so the caller must set
            // model.Id before building the command.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.TransId;
            parameters[3].Value = model.TransCode;
            parameters[4].Value = model.VendorId;
            parameters[5].Value = model.VendorCode;
            parameters[6].Value = model.DocType;
            //模型model中 IsDelete IsUpload 是必要的属性默认不会为NULL值
            parameters[7].Value = 0;
            // Like IsDelete, IsUpload is bound to a literal 0 whatever the model holds. A new
            // header therefore always starts as not deleted and not yet uploaded.
            parameters[8].Value = 0;
            parameters[9].Value = model.CreatedTime;
            parameters[10].Value = model.CreatedBy;
            parameters[11].Value = model.LastUpdateTime;
            parameters[12].Value = model.LastUpdateBy;
            parameters[13].Value = model.AprrovedTime;
            parameters[14].Value = model.AprrovedBy;
            parameters[15].Value = model.Define1;
            parameters[16].Value = model.Define2;
            parameters[17].Value = model.Define3;
            parameters[18].Value = model.Define4;
            parameters[19].Value = model.PurchaseCode;
            parameters[20].Value = model.PurchaseType;
            parameters[21].Value = model.PurchaseDate;
            // The total is stored exactly as the model gives it. Nothing here sums the detail
            // lines, so the caller must keep it consistent with them.
            parameters[22].Value = model.PurchaseTTLAmt;
            parameters[23].Value = model.handlerBy;
            parameters[24].Value = model.Remark;
            parameters[25].Value = model.Status;
            parameters[26].Value = model.SettleStatus;
            parameters[27].Value = model.SettleTtlPayAmt;
            parameters[28].Value = model.SettleTtlFreeAmt;
            parameters[29].Value = model.StoreName;
            // Nothing runs here. The caller gets the SQL text and parameters and executes them,
            // which lets it run several returned commands together.
            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }


        /// <summary>
        /// Builds the update keyed by Id. StoreId, StoreName and the Created fields are not in the
        /// SET list, so they keep their inserted values.
        /// </summary>
        public DBSQLCommand Update(PurchaseHMaster model)
        {
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Id is assigned its own value, and the WHERE clause matches on the same @Id, so this
            // command cannot change a row's key.
            strSql.Append("update POS_PurchaseH set ");
            strSql.Append(" Id = @Id , ");
            strSql.Append(" TransId = @TransId , ");
            strSql.Append(" TransCode = @TransCode , ");
            strSql.Append(" VendorId = @VendorId , ");
            strSql.Append(" VendorCode = @VendorCode , ");
            strSql.Append(" DocType = @DocType , ");
            // IsDelete and IsUpload are in the SET list and are bound to 0 below. Updating a
            // header that was soft-deleted therefore makes it visible again to every IsDelete=0
            // read in this class.
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" Define1 = @Define1 , ");
            strSql.Append(" Define2 = @Define2 , ");
            strSql.Append(" Define3 = @Define3 , ");
            strSql.Append(" Define4 = @Define4 , ");
            strSql.Append(" PurchaseCode = @PurchaseCode , ");
            strSql.Append(" PurchaseType = @PurchaseType , ");
            strSql.Append(" PurchaseDate = @PurchaseDate , ");
            strSql.Append(" PurchaseTTLAmt = @PurchaseTTLAmt , ");
            strSql.Append(" handlerBy = @handlerBy , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" Status = @Status,");
            strSql.Append(" SettleStatus  = @SettleStatus, ");
            strSql.Append(" SettleTtlPayAmt = @SettleTtlPayAmt,  ");
            // This last assignment has no trailing comma. A column appended after it needs a comma
            // added here first, or the statement will not parse.
            strSql.Append(" SettleTtlFreeAmt= @SettleTtlFreeAmt");
            strSql.Append(" where Id=@Id  ");

            // These indices differ from Add because StoreId, CreatedTime, CreatedBy and StoreName
            // are absent. The assignments below follow this array, not the one in Add, so copying
            // index numbers between the two methods would bind the wrong values.
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@TransId", DbType.String,50),
					new SQLiteParameter("@TransCode", DbType.String,30),
					new SQLiteParameter("@VendorId", DbType.String,50),
					new SQLiteParameter("@VendorCode", DbType.String,30),
					new SQLiteParameter("@DocType", DbType.String,10),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@AprrovedTime", DbType.String,19),
					new SQLiteParameter("@AprrovedBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@Define3", DbType.String,50),
					new SQLiteParameter("@Define4", DbType.String,50),
					new SQLiteParameter("@PurchaseCode", DbType.String,30),
					new SQLiteParameter("@PurchaseType", DbType.String,2),
					new SQLiteParameter("@PurchaseDate", DbType.String,19),
					new SQLiteParameter("@PurchaseTTLAmt", DbType.Decimal,8),
					new SQLiteParameter("@handlerBy", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,250),
					new SQLiteParameter("@Status", DbType.Int32,8),
					new SQLiteParameter("@SettleStatus", DbType.Int32,8),
					new SQLiteParameter("@SettleTtlPayAmt", DbType.Decimal,8),
					new SQLiteParameter("@SettleTtlFreeAmt", DbType.Decimal,8)
              };
            parameters[0].Value = model.Id;
            parameters[1].Value = model.TransId;
            parameters[2].Value = model.TransCode;
            parameters[3].Value = model.VendorId;
            parameters[4].Value = model.VendorCode;
            parameters[5].Value = model.DocType;
                //模型model中 IsDelete IsUpload 是必要的属性默认不会为NULL值
            parameters[6].Value = 0;
            parameters[7].Value = 0;
            // LastUpdateTime and LastUpdateBy come straight from the model. The caller must set
            // them before building the command, or the stored values are overwritten with whatever
            // the model holds.
            parameters[8].Value = model.LastUpdateTime;
            parameters[9].Value = model.LastUpdateBy;
            parameters[10].Value = model.AprrovedTime;
            parameters[11].Value = model.AprrovedBy;
            parameters[12].Value = model.Define1;
            parameters[13].Value = model.Define2;
            parameters[14].Value = model.Define3;
            parameters[15].Value = model.Define4;
            parameters[16].Value = model.PurchaseCode;
            parameters[17].Value = model.PurchaseType;
            parameters[18].Value = model.PurchaseDate;
            parameters[19].Value = model.PurchaseTTLAmt;
            parameters[20].Value = model.handlerBy;
            parameters[21].Value = model.Remark;
            parameters[22].Value = model.Status;
            parameters[23].Value = model.SettleStatus;
            parameters[24].Value = model.SettleTtlPayAmt;
            parameters[25].Value = model.SettleTtlFreeAmt;
            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }

         /// <summary>
       /// 删除POS_PurchaseH
       /// </summary>
        public DBSQLCommand Delete(string PurchaseCode)
        {
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Soft delete: the row stays in the table with IsDelete=1, and every read here filters
            // it out. The match is by PurchaseCode, not Id, so every header sharing the code is
            // marked. IsUpload goes back to 0 in the same statement.
            strSql.Append(" update  POS_PurchaseH set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where PurchaseCode=@PurchaseCode ");
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@PurchaseCode",DbType.String,50)};
            parameters[0].Value = PurchaseCode;
            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }

        /// <summary>
        /// 修改单据类型
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="DocType"></param>
        /// <returns></returns>
        public DBSQLCommand UpateDocType(string Id,string DocType)
        {
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();

            // Only DocType and IsUpload change. The row is located by Id, whereas Delete matches
            // on PurchaseCode.
            strSql.Append(" update  POS_PurchaseH set DocType=@DocType,IsUpload=0");
            strSql.Append(" where Id=@Id ");

            SQLiteParameter[] parameters ={
                     new SQLiteParameter("@Id",DbType.String,50),
                     new SQLiteParameter("@DocType",DbType.String,50)
             };
            parameters[0].Value = Id;
            parameters[1].Value = DocType;
            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended straight after "IsDelete=0 ", so it must start with " AND ..."
            // and use names from the parameter array. The same rule holds for every method here
            // that takes strWhere.
            strSql.Append("select count(1) FROM  POS_PurchaseH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Passing the same strWhere and parameters as GetListByPage gives a count that matches
            // the paged list. This query reads POS_PurchaseH alone, though, so a strWhere that
            // names VendorName, CreatedName or AprrovedName works in the page query but fails
            // here.
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A NULL scalar result is returned as 0 rather than passed to Convert.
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
        /// 带条件分页查询数据
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Pages through headers that are not deleted, with the vendor name and the creator and
            // approver staff names joined in. LEFT JOINs keep headers whose vendor or staff row is
            // missing; those name columns come back NULL. The joins are wrapped in a subquery so
            // strWhere can filter on the joined names by plain column name.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM (SELECT H.*,V.VendorName,S.StaffName AS CreatedName,F.StaffName AS AprrovedName FROM POS_PurchaseH H LEFT JOIN POS_Vendor V ON H.VendorId=V.Id");
            strSql.Append(" LEFT JOIN POS_Staff S ON H.CreatedBy=S.Id LEFT JOIN POS_Staff F ON H.AprrovedBy=F.Id) t WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based. With pageSize 20 and pageIndex 3, the offset is (3-1)*20 = 40,
            // so rows 41 to 60 are returned. The order is newest CreatedTime first, so a new
            // record shifts later pages by one.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            // Tables[0] of the result includes VendorName, CreatedName and AprrovedName.
            // DataTableToList copies these into the model when the columns are present.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        
        /// <summary>
        /// 查询数据总额
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataTable GetPurchaseHTotal(string strWhere, SQLiteParameter[] parameter)
        {
            // Sums PurchaseTTLAmt over the same joined, filtered set that GetListByPage pages
            // through, so one strWhere gives matching totals. With no matching rows, SUM yields a
            // single row holding NULL, not an empty table.
            StringBuilder strSql = new StringBuilder();
            // The joins are kept only so strWhere can use the same column names as the page query.
            strSql.Append("SELECT sum(PurchaseTTLAmt) PurchaseTTLAmt FROM (SELECT H.*,V.VendorName,S.StaffName AS CreatedName,F.StaffName AS AprrovedName FROM POS_PurchaseH H LEFT JOIN POS_Vendor V ON H.VendorId=V.Id");
            strSql.Append(" LEFT JOIN POS_Staff S ON H.CreatedBy=S.Id LEFT JOIN POS_Staff F ON H.AprrovedBy=F.Id) t WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Callers read the PurchaseTTLAmt column of row 0. It holds DBNull when no header
            // matched, so it must be checked before conversion.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }


        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        public List<PurchaseHMaster> DataTableToList(System.Data.DataTable dt)
        {
            // A null table, or one with no rows, yields an empty list, never null. Rows are added
            // in table order.
            List<PurchaseHMaster> modelList = new List<PurchaseHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    System.Data.DataRow dr = dt.Rows[n];
                     PurchaseHMaster model = new PurchaseHMaster();
                    // Every column is tested with Columns.Contains before it is read. That lets
                    // one mapper handle the full rows of GetList, the joined rows of GetListByPage
                    // and the narrower column sets of GetVendorByPage and GetListNoByPage. An
                    // absent or DBNull column leaves the property at its default.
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
                    if (dt.Columns.Contains("TransCode") && dr["TransCode"] != DBNull.Value)
                    {
                        model.TransCode = dr["TransCode"].ToString();
                    }
                    if (dt.Columns.Contains("VendorId") && dr["VendorId"] != DBNull.Value)
                    {
                        model.VendorId = dr["VendorId"].ToString();
                    }
                    if (dt.Columns.Contains("VendorCode") && dr["VendorCode"] != DBNull.Value)
                    {
                        model.VendorCode = dr["VendorCode"].ToString();
                    }
                    if (dt.Columns.Contains("DocType") && dr["DocType"] != DBNull.Value)
                    {
                        model.DocType = dr["DocType"].ToString();
                    }
                    if (dt.Columns.Contains("IsDelete") && dr["IsDelete"] != DBNull.Value)
                    {
                        // Integer flags go through their string form and DataParse.GetInt rather
                        // than a direct cast, so the stored column type does not have to be Int32.
                        model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    if (dt.Columns.Contains("IsUpload") && dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    }
                    if (dt.Columns.Contains("CreatedTime") && dr["CreatedTime"] != DBNull.Value)
                    {
                        // Times stay as the strings stored in the table. No date parsing happens
                        // here, so the format is whatever the writer used.
                        model.CreatedTime =dr["CreatedTime"].ToString();
                    }
                    if (dt.Columns.Contains("CreatedBy") && dr["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    if (dt.Columns.Contains("LastUpdateTime") && dr["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime =dr["LastUpdateTime"].ToString();
                    }
                    if (dt.Columns.Contains("LastUpdateBy") && dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dt.Columns.Contains("AprrovedTime") && dr["AprrovedTime"] != DBNull.Value)
                    {
                        model.AprrovedTime =dr["AprrovedTime"].ToString();
                    }
                  
                    if (dt.Columns.Contains("AprrovedBy") && dr["AprrovedBy"] != DBNull.Value)
                    {
                        model.AprrovedBy = dr["AprrovedBy"].ToString();
                    }
                    if (dt.Columns.Contains("Define1") && dr["Define1"] != DBNull.Value)
                    {
                        model.Define1 = dr["Define1"].ToString();
                    }
                    if (dt.Columns.Contains("Define2") && dr["Define2"] != DBNull.Value)
                    {
                        model.Define2 = dr["Define2"].ToString();
                    }
                    if (dt.Columns.Contains("Define3") && dr["Define3"] != DBNull.Value)
                    {
                        model.Define3 = dr["Define3"].ToString();
                    }
                    if (dt.Columns.Contains("Define4") && dr["Define4"] != DBNull.Value)
                    {
                        model.Define4 = dr["Define4"].ToString();
                    }
                    if (dt.Columns.Contains("PurchaseCode") && dr["PurchaseCode"] != DBNull.Value)
                    {
                        model.PurchaseCode = dr["PurchaseCode"].ToString();
                    }
                    if (dt.Columns.Contains("PurchaseType") && dr["PurchaseType"] != DBNull.Value)
                    {
                        model.PurchaseType = dr["PurchaseType"].ToString();
                    }
                    if (dt.Columns.Contains("PurchaseDate") && dr["PurchaseDate"] != DBNull.Value)
                    {
                        model.PurchaseDate = dr["PurchaseDate"].ToString();
                    }
                    if (dt.Columns.Contains("PurchaseTTLAmt") && dr["PurchaseTTLAmt"] != DBNull.Value)
                    {
                        // The amount is read as a string and converted by DataParse.GetDecimal,
                        // with 4 passed as its second argument.
                        model.PurchaseTTLAmt =DataParse.GetDecimal(dr["PurchaseTTLAmt"].ToString(), 4);
                    }
                    if (dt.Columns.Contains("handlerBy") && dr["handlerBy"] != DBNull.Value)
                    {
                        model.handlerBy = dr["handlerBy"].ToString();
                    }
                    if (dt.Columns.Contains("Remark") && dr["Remark"] != DBNull.Value)
                    {
                        model.Remark = dr["Remark"].ToString();
                    }
                    if (dt.Columns.Contains("Status") && dr["Status"] != DBNull.Value)
                    {
                        model.Status = DataParse.GetInt(dr["Status"].ToString());
                    }
                    // The joined name columns are read without a DBNull check. A missing vendor or
                    // staff match gives "" here, because DBNull.ToString() is empty.
                    if (dt.Columns.Contains("VendorName"))
                    {
                        model.VendorName = dr["VendorName"].ToString();
                    }
                    if (dt.Columns.Contains("CreatedName"))
                    {
                        model.CreatedName = dr["CreatedName"].ToString();
                    }
                    if (dt.Columns.Contains("AprrovedName"))
                    {
                        model.AprrovedName = dr["AprrovedName"].ToString();
                    }
                    // PurchaseTypeName exists only in the results of GetVendorByPage and
                    // GetListNoByPage, where a CASE on PurchaseType produces it. For other results
                    // the property keeps its default.
                    if (dt.Columns.Contains("PurchaseTypeName"))
                    {
                        model.PurchaseTypeName = dr["PurchaseTypeName"].ToString();
                    }
                    // SettleStatus uses the same DBNull guard as the other integer fields, so a
                    // NULL settle status leaves the model default unchanged.
                    if (dt.Columns.Contains("SettleStatus") && dr["SettleStatus"] != System.DBNull.Value)
                    {
                        model.SettleStatus = DataParse.GetInt(dr["SettleStatus"].ToString());
                    }
                   
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得查询数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Unjoined, unpaged and unordered: rows come back in whatever order SQLite returns
            // them. strWhere may name only POS_PurchaseH columns, and DataTableToList leaves the
            // name properties unset for these rows.
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_PurchaseH ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取当前状态
        /// </summary>
        /// <param name="PurchaseCode"></param>
        /// <returns></returns>
        public int CurrentStatus(string PurchaseCode)
        {
            StringBuilder strSql = new StringBuilder();
            // Reads Status for one code, among non-deleted headers only.
            strSql.Append("select Status FROM  POS_PurchaseH WHERE IsDelete=0 AND PurchaseCode=@PurchaseCode");
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@PurchaseCode", DbType.String,50),
              };
            parameters[0].Value = PurchaseCode;
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
            // Returns the Status of the first row found, or -1 when no non-deleted header has this
            // code. For example, a code already passed to Delete yields -1, while a live header
            // with Status 1 yields 1.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    if (ds != null)
                    {
                        // The lookup by "status" finds the selected Status column because
                        // DataTable column names are matched without regard to case.
                        return Convert.ToInt32(ds.Tables[0].Rows[i]["status"].ToString());
                    }
                }
            }
            return -1;
        }


        /// <summary>
        /// 审核审批整组
        /// </summary>
        public DBSQLCommand Aprroved(PurchaseHMaster model)
        {
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Sets only the approval time, the approver, IsUpload and Status, matching by Id. All
            // other columns keep their values. Status is whatever the model holds, so the caller
            // chooses the resulting state.
            strSql.Append(" update POS_PurchaseH set");
            strSql.Append(" AprrovedTime = @AprrovedTime , ");
            strSql.Append(" AprrovedBy = @AprrovedBy , ");
            strSql.Append("IsUpload=@IsUpload,");
            strSql.Append(" Status = @status");
            strSql.Append(" where Id=@id ");


            SQLiteParameter[] parameters ={
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@AprrovedTime", DbType.String,19),
					new SQLiteParameter("@AprrovedBy", DbType.String,50),
					new SQLiteParameter("@status", DbType.String,50),
                    new SQLiteParameter("@IsUpload", DbType.String,50)
              };
            parameters[0].Value = model.Id;
            parameters[1].Value = model.AprrovedTime;
            parameters[2].Value = model.AprrovedBy;
            parameters[3].Value = model.Status;
            // IsUpload is bound to 0 regardless of the model, so approval always leaves the header
            // marked as not uploaded.
            parameters[4].Value = 0;

            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;

            return dbCmd;

        }



        /// <summary>
        /// 获取收获数量
        /// </summary>
        /// <param name="PurchaseCode"></param>
        /// <returns></returns>
        public decimal Sum(string PurchaseCode)
        {
            StringBuilder strSql = new StringBuilder();
            // Adds Qty over the detail lines joined by PurchaseId to the header with this code.
            // Both the header and the lines must have IsDelete=0 to be counted.
            strSql.Append("SELECT sum(Qty)as Qty FROM POS_PurchaseH  H LEFT JOIN POS_PurchaseDetail D ON H.Id=D.PurchaseId WHERE H.IsDelete=0 AND D.IsDelete=0 AND H.PurchaseCode=@PurchaseCode");
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@PurchaseCode", DbType.String,50),
              };
            parameters[0].Value = PurchaseCode;
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
            // Returns the Qty column of the first returned row, converted through its string form,
            // or -1 when the table has no rows.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    if (ds != null)
                    {
                        return Convert.ToDecimal(ds.Tables[0].Rows[i]["Qty"].ToString());
                    }
                }
            }
            return -1;
        }
        
        /// <summary>
        /// 根据调拨转换验收
        /// </summary>
        /// <param name="Transcode"></param>
        /// <returns></returns>
        public string GetReceivig(string Transcode)
        {
            StringBuilder strSql = new StringBuilder();
            // Looks for a non-deleted header whose TransCode equals the argument and whose status
            // is still 0.
            strSql.Append("SELECT PurchaseCode FROM POS_PurchaseH  WHERE TransCode=@Transcode and status=0 and IsDelete=0");
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@Transcode", DbType.String,50),
              };
            parameters[0].Value = Transcode;
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
            // Returns the first PurchaseCode found, or null if none. The query has no ORDER BY, so
            // with several matches it is not fixed which one comes first.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    return ds.Tables[0].Rows[i]["PurchaseCode"].ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// 审核更改商品价格
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="PurchasePrice"></param>
        /// <returns></returns>
        public DBSQLCommand UpateItemPurchasePrice(string Id, string PurchasePrice)
        {
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Writes to the item master, not to a purchase table. The item with this Id gets the
            // new PurchasePrice, which is bound as a string, and its IsUpload is reset to 0.
            strSql.Append(" update  POS_Item set PurchasePrice=@PurchasePrice,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters ={
                     new SQLiteParameter("@Id",DbType.String,50),
                     new SQLiteParameter("@PurchasePrice",DbType.String,50)
             };
            parameters[0].Value = Id;
            parameters[1].Value = PurchasePrice;
            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }

        /// <summary>
        /// 更改商品主供商
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="VendorId"></param>
        /// <returns></returns>
        public DBSQLCommand UpateItemVendorId(string Id, string VendorId)
        {
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Changes the vendor recorded on one item, matched by Id, and resets that item's
            // IsUpload to 0. Purchase headers are not touched.
            strSql.Append(" update  POS_Item set VendorId=@VendorId,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters ={
                     new SQLiteParameter("@Id",DbType.String,50),
                     new SQLiteParameter("@VendorId",DbType.String,50)
             };
            parameters[0].Value = Id;
            parameters[1].Value = VendorId;
            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }


        /// <summary>
        /// 查询采购订单收货单
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetVendorByPage(string strWhere, SQLiteParameter[] parameter)
        {
            // Lists approved (Status=1) receipts and returns, excluding orders ('PO'), whose
            // SettleStatus is 0 or 2. The CASE labels PO and PR and treats every other type as a
            // return. The result is not paged. strWhere follows "WHERE 1=1 " and must begin with "
            // AND".
            StringBuilder strSql = new StringBuilder();
            // Unlike GetListNoByPage, this selects Id, SettleTtlPayAmt and SettleTtlFreeAmt but
            // not VendorName. strWhere can filter on VendorId but not on a vendor name.
            strSql.Append("SELECT * FROM (SELECT PH.Id,PH.IsDelete,PH.PurchaseCode,CASE WHEN PH.PurchaseType = 'PO' THEN '采购订单' WHEN PH.PurchaseType = 'PR' THEN'采购收货'ELSE'采购退货'END PurchaseTypeName,PH.PurchaseType,PH.CreatedTime,PH.Status,");
            strSql.Append("  PH.Remark,PH.PurchaseTTLAmt,PH.SettleStatus,PH.SettleTtlPayAmt,PH.SettleTtlFreeAmt,PH.VendorId FROM POS_PurchaseH PH  WHERE IsDelete=0 AND Status=1 AND SettleStatus IN(0,2) AND PH.PurchaseType!='PO') t WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Newest CreatedTime first, with no LIMIT or OFFSET, so every matching row is returned
            // at once.
            strSql.AppendFormat(" order by createdTime desc");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }


        //修改采购类型
        public DBSQLCommand UpateType(string Id)
        {
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();

            // SettleStatus 3 falls outside the IN (0,2) filter of GetVendorByPage and
            // GetListNoByPage, so after this command runs the document drops out of both lists.
            // Define1 is set to 1 in the same statement, and IsUpload goes back to 0.
            strSql.Append(" update  POS_PurchaseH set Define1=1,SettleStatus=3,IsUpload=0");
            strSql.Append(" where Id=@Id ");

            SQLiteParameter[] parameters ={
                     new SQLiteParameter("@Id",DbType.String,50),
                    
             };
            parameters[0].Value = Id;
         
            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;

        }


        /// <summary>
        /// Fills in blank detail names (item, vendor, category, brand, store, unit) from the master
        /// tables, all as one multi-statement command. Only rows whose name is NULL or '' are
        /// touched, so names already stored are never overwritten. If the lookup finds no matching
        /// row, the subquery yields NULL and the field stays blank. Returns true when any statement
        /// changed at least one row, and false when nothing was blank.
        /// </summary>
        public bool UpdatePurchaseByFixData()
        {
            StringBuilder strSql = new StringBuilder();
            // Each SET uses a correlated scalar subquery keyed on the detail row's ItemId, or on
            // its StoreId for the store name. If more than one row matches, SQLite takes the first
            // one it finds. IsUpload is not changed by any of these statements.
            strSql.Append("UPDATE POS_PurchaseDetail  SET ItemName = (select ItemName from POS_Item where POS_Item.Id = POS_PurchaseDetail.ItemId)  " +
                          "WHERE IFNULL(ItemName,'')= '';\r\n" +
                          "UPDATE POS_PurchaseDetail  SET VendorName = (select A.VendorName from pos_vendor A INNER JOIN POS_ITEM B  where A.Id = B.VendorId AND B.Id=POS_PurchaseDetail.ItemId)  \r\n" +
                          "WHERE IFNULL(VendorName,'')= '';\r\n" +
                          "UPDATE POS_PurchaseDetail  SET CateName = (select A.CateName from pos_category A INNER JOIN POS_ITEM B  where A.Id = B.CategoryId AND B.Id=POS_PurchaseDetail.ItemId)  \r\n" +
                          "WHERE IFNULL(CateName,'')= '';\r\n" +
                          "UPDATE POS_PurchaseDetail  SET BrandName = (select A.BrandName from pos_brand A INNER JOIN POS_ITEM B  where A.Id = B.BrandId AND B.Id=POS_PurchaseDetail.ItemId)  \r\n" +
                          "WHERE IFNULL(BrandName,'')= '';\r\n" +
                          "UPDATE POS_PurchaseDetail  SET StoreName = (select StoreName from pos_store where pos_store.Id = POS_PurchaseDetail.StoreId)  " +
                          "WHERE IFNULL(StoreName,'')= '';\r\n" +
                          "UPDATE POS_PurchaseDetail  SET UnitName = (select A.UnitName from pos_unit A INNER JOIN POS_ITEM B  where A.Id = B.UnitId AND B.Id=POS_PurchaseDetail.ItemId)  \r\n" +
                          "WHERE IFNULL(UnitName,'')= ''; ");
            // The affected-row count covers all six statements together, so a false result means
            // no detail row needed filling, not that the command failed.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), null) > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 获取引用数量
        /// </summary>
        /// <param name="PurchaseCode"></param>
        /// <returns></returns>
        public int CurrentCite(string PurchaseCode)
        {
            StringBuilder strSql = new StringBuilder();
            // Compares the argument with TransCode, not PurchaseCode, and counts the non-deleted
            // headers that reference this code. The count is aliased as status, which is the
            // column read below.
            strSql.Append("select Count(*)as status FROM  POS_PurchaseH WHERE IsDelete=0 AND TransCode=@PurchaseCode");
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@PurchaseCode", DbType.String,50),
              };
            parameters[0].Value = PurchaseCode;
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
            // COUNT yields a single row, so the result is the count itself: 0 when nothing
            // references the code, or 2 when two live headers carry it as TransCode.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    if (ds != null)
                    {
                        return Convert.ToInt32(ds.Tables[0].Rows[i]["status"].ToString());
                    }
                }
            }
            return -1;
        }

        //审核按SPU更新商品价格
        public DBSQLCommand UpateItemSKUPurchasePrice(string SpuCode, string PurchasePrice)
        {
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Every item row sharing this SpuCode gets the same PurchasePrice, so one call can
            // change many rows. A SpuCode with no items changes none, and the command still
            // succeeds.
            strSql.Append(" update  POS_Item set PurchasePrice=@PurchasePrice,IsUpload=0 ");
            strSql.Append(" where SpuCode=@SpuCode ");
            SQLiteParameter[] parameters ={
                     new SQLiteParameter("@SpuCode",DbType.String,50),
                     new SQLiteParameter("@PurchasePrice",DbType.String,50)
             };
            parameters[0].Value = SpuCode;
            parameters[1].Value = PurchasePrice;
            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }



        //审核更新SPU
        public DBSQLCommand UpateItemSPUPurchasePrice(string SpuCode, string PurchasePrice)
        {
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Writes the same price to the SPU row itself. A caller that pairs this with
            // UpateItemSKUPurchasePrice for one SpuCode keeps the SPU and all its items at one
            // price.
            strSql.Append(" update  POS_ItemSpu set PurchasePrice=@PurchasePrice,IsUpload=0 ");
            strSql.Append(" where SpuCode=@SpuCode ");
            SQLiteParameter[] parameters ={
                     new SQLiteParameter("@SpuCode",DbType.String,50),
                     new SQLiteParameter("@PurchasePrice",DbType.String,50)
             };
            parameters[0].Value = SpuCode;
            parameters[1].Value = PurchasePrice;
            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }


     

        /// <summary>
        /// 查询待结算单据（分页）
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetListNoByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Same filter as GetVendorByPage but limited to types 'PR' and 'RO' and paged 1-based.
            // The offset for pageSize 10 and pageIndex 2 is 10. strWhere must begin with " AND".
            StringBuilder strSql = new StringBuilder();
            // VendorName is joined inside the subquery, so strWhere may filter on it. Only PO and
            // PR have their own CASE labels, so 'RO' rows get the ELSE label.
            strSql.Append("SELECT*FROM(SELECT PH.IsDelete,PH.PurchaseCode,CASE WHEN PH.PurchaseType = 'PO' THEN'采购订单'WHEN PH.PurchaseType = 'PR' THEN'采购收货'ELSE'采购退货' END PurchaseTypeName,PH.PurchaseType,");
            strSql.Append(" PV.VendorName,PH.vendorId,PH.CreatedTime,PH.Status,PH.Remark,PH.SettleStatus,PH.PurchaseTTLAmt FROM POS_PurchaseH PH LEFT JOIN POS_Vendor PV ON PH.VendorId = PV.ID");
            // The fixed filters sit outside the subquery: non-deleted, Status 1, type PR or RO,
            // and SettleStatus 0 or 2. Anything passed to UpateType, which sets SettleStatus 3, is
            // excluded.
            strSql.Append(") t WHERE IsDelete = 0 AND Status = 1 AND PurchaseType IN ('PR', 'RO') AND SettleStatus IN (0, 2)");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// Marks one purchase for re-upload: the header by code, its detail lines by header Id, and
        /// its stock ledger rows by code as TransNo. PurchaseCode and PurchaseId must belong to the
        /// same document, because nothing here ties them together.
        /// </summary>
        public bool UpdateOrder(string PurchaseCode,string PurchaseId)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update POS_PurchaseH set IsUpload=0 WHERE PurchaseCode=@PurchaseCode;");
            strSql.Append("Update POS_PurchaseDetail set IsUpload=0 WHERE PurchaseId=@PurchaseId;");
            // The stock ledger is matched on TransNo, using the same @PurchaseCode value as the
            // header statement. The detail statement instead uses the header Id passed as
            // PurchaseId.
            strSql.Append("Update POS_StockLedger set IsUpload=0 WHERE TransNo=@PurchaseCode;");
            SQLiteParameter[] parameters ={
                     new SQLiteParameter("@PurchaseCode",DbType.String,50),
                     new SQLiteParameter("@PurchaseId",DbType.String,50)
             };
            parameters[0].Value = PurchaseCode;
            parameters[1].Value = PurchaseId;
            // Returns true if any of the three statements changed a row, so one matching table is
            // enough for true.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            return false;
        }
    }
}
