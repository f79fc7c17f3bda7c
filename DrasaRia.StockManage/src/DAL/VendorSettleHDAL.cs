/*
 * Builds and runs SQLite statements for the POS_VendorSettleH table of vendor settlement headers.
 * The write methods only assemble a parameterised DBSQLCommand and return it, so executing it is
 * left to the caller, while the read methods run their queries at once through
 * SQLHelper.GetInstance().GetSQLHelper() and return a DataSet, a count or a status. Rows are never
 * physically removed: deletion sets IsDelete=1, and every query here adds IsDelete=0 so such rows
 * drop out of all reads. Every write also sets IsUpload to 0. DataTableToList turns a table from
 * those DataSets into VendorSettleHMaster models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.StockManage.Entity;


namespace DrasaRia.StockManage.DAL
{
    /// <summary>
    /// Has no fields and keeps no state between calls, so each method depends only on its arguments
    /// and the database.
    /// </summary>
    public class VendorSettleHDAL
    {
        /// <summary>
        /// 供应商结算指令
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(VendorSettleHMaster model)
        {
            // The insert is built but not run here; the returned command carries the SQL text and
            // its parameters together.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();

            #region 字段定义 
            strSql.Append("insert into POS_VendorSettleH(");
            // The column list, the values list and the parameter array below must stay in step:
            // each @name in the values list needs a parameter with that name, and a new column
            // needs an entry in all three places.
            strSql.Append("Id,StoreId,TtlPayAmt,TtlFreePayAmt,SettleRemark,ApprovedStatus,ApprovedDate,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,StoreName,LastUpdateBy,SettleNo,CreatedByName,LastUpdateByName,ApprovedBy,ApprovedByName,StoreSysCode,VendorId,VendorName,SettleDate,PayId,PayCode,PayName");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@TtlPayAmt,@TtlFreePayAmt,@SettleRemark,@ApprovedStatus,@ApprovedDate,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@StoreName,@LastUpdateBy,@SettleNo,@CreatedByName,@LastUpdateByName,@ApprovedBy,@ApprovedByName,@StoreSysCode,@VendorId,@VendorName,@SettleDate,@PayId,@PayCode,@PayName");
            strSql.Append(") ");
            #endregion 

            #region 参数化 
            // Parameters are bound by name, but values are filled by array index below, so
            // inserting an entry in the middle of this array shifts every later index assignment.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@TtlPayAmt", DbType.Decimal,8),
					new SQLiteParameter("@TtlFreePayAmt", DbType.Decimal,8),
					new SQLiteParameter("@SettleRemark", DbType.String,100),
					new SQLiteParameter("@ApprovedStatus", DbType.Int16,2),
					new SQLiteParameter("@ApprovedDate", DbType.String,19),
					new SQLiteParameter("@IsDelete", DbType.Int16,2),
					new SQLiteParameter("@IsUpload", DbType.Int16,2),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@StoreName", DbType.String,50),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@SettleNo", DbType.String,50),
					new SQLiteParameter("@CreatedByName", DbType.String,50),
					new SQLiteParameter("@LastUpdateByName", DbType.String,50),
					new SQLiteParameter("@ApprovedBy", DbType.String,50),
					new SQLiteParameter("@ApprovedByName", DbType.String,50),
					new SQLiteParameter("@StoreSysCode", DbType.String,20),
					new SQLiteParameter("@VendorId", DbType.String,50),
					new SQLiteParameter("@VendorName", DbType.String,50),
					new SQLiteParameter("@SettleDate", DbType.String,10),
					new SQLiteParameter("@PayId", DbType.String,50),
					new SQLiteParameter("@PayCode", DbType.String,20),
					new SQLiteParameter("@PayName", DbType.String,30)};
            // Index n here must match position n in the array above; for example index 14 is
            // @SettleNo and index 22 is @SettleDate.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.TtlPayAmt;
            parameters[3].Value = model.TtlFreePayAmt;
            parameters[4].Value = model.SettleRemark;
            parameters[5].Value = model.ApprovedStatus;
            parameters[6].Value = model.ApprovedDate;
            // IsDelete and IsUpload are written as 0 whatever the model holds, so a new row is
            // always visible to the queries in this class.
            parameters[7].Value = 0;
            parameters[8].Value =0;
            parameters[9].Value = model.CreatedTime;
            parameters[10].Value = model.CreatedBy;
            parameters[11].Value = model.LastUpdateTime;
            parameters[12].Value = model.StoreName;
            parameters[13].Value = model.LastUpdateBy;
            parameters[14].Value = model.SettleNo;
            parameters[15].Value = model.CreatedByName;
            parameters[16].Value = model.LastUpdateByName;
            parameters[17].Value = model.ApprovedBy;
            parameters[18].Value = model.ApprovedByName;
            parameters[19].Value = model.StoreSysCode;
            parameters[20].Value = model.VendorId;
            parameters[21].Value = model.VendorName;
            parameters[22].Value = model.SettleDate;
            parameters[23].Value = model.PayId;
            parameters[24].Value = model.PayCode;
            parameters[25].Value = model.PayName;
            #endregion

            // The SQL is fixed text with placeholders only, so every model value reaches the
            // database through a parameter.
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
            
        }
        /// <summary>
        /// 采购结算指令修改方法
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Update(VendorSettleHMaster model)
        {
            // Builds an update keyed on Id that rewrites amounts, remark, approval status,
            // settlement date and payment fields, plus the last-update audit fields.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // StoreId, store and vendor fields, SettleNo, the created-by fields, ApprovedDate,
            // ApprovedBy and ApprovedByName are absent from the SET list, so this method never
            // changes them.
            strSql.Append("update POS_VendorSettleH set ");
            strSql.Append(" TtlPayAmt = @TtlPayAmt , ");
            strSql.Append(" TtlFreePayAmt = @TtlFreePayAmt , ");
            strSql.Append(" SettleRemark = @SettleRemark , ");
            strSql.Append(" ApprovedStatus = @ApprovedStatus , ");
            // IsDelete is set back to 0 here, so updating a row that Delete had flagged makes it
            // visible again to every query in this class.
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" LastUpdateByName = @LastUpdateByName , ");
            strSql.Append(" SettleDate = @SettleDate , ");
            strSql.Append(" PayId = @PayId , ");
            strSql.Append(" PayCode = @PayCode , ");
            strSql.Append(" PayName = @PayName  ");
            // If no row has this Id the statement changes nothing; the command itself reports no
            // error for that.
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@TtlPayAmt", DbType.Decimal,8),
					new SQLiteParameter("@TtlFreePayAmt", DbType.Decimal,8),
					new SQLiteParameter("@SettleRemark", DbType.String,100),
					new SQLiteParameter("@ApprovedStatus", DbType.Int16,2),
					new SQLiteParameter("@IsDelete", DbType.Int16,2),
					new SQLiteParameter("@IsUpload", DbType.Int16,2),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateByName", DbType.String,50),
					new SQLiteParameter("@SettleDate", DbType.String,10),
					new SQLiteParameter("@PayId", DbType.String,50),
            new SQLiteParameter("@PayCode", DbType.String,20),
            new SQLiteParameter("@PayName", DbType.String,30)     
            
            };
            // Index order follows this method's own array, which starts with @Id, not the order of
            // the SET list.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.TtlPayAmt;
            parameters[2].Value = model.TtlFreePayAmt;
            parameters[3].Value = model.SettleRemark;
            parameters[4].Value = model.ApprovedStatus;
            // Indexes 5 and 6 are @IsDelete and @IsUpload, both fixed to 0 regardless of the
            // model.
            parameters[5].Value = 0;
            parameters[6].Value = 0;
            parameters[7].Value = model.LastUpdateTime;
            parameters[8].Value = model.LastUpdateBy;
            parameters[9].Value = model.LastUpdateByName;
            parameters[10].Value = model.SettleDate;
            parameters[11].Value = model.PayId;
            parameters[12].Value = model.PayCode;
            parameters[13].Value = model.PayName;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }
        /// <summary>
        /// 采购结算指令删除方法
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DBSQLCommand Delete(string Id)
        {
            // Soft delete: the row stays in the table, and the returned command only flags it.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();

            #region 字段定义
            // Setting IsUpload=0 together with IsDelete=1 leaves the row flagged with IsUpload=0
            // like the other writes; the IsDelete=0 filter in the queries then hides it.
            strSql.Append(" update  POS_VendorSettleH set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            #endregion 

            #region 参数化 
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;
            #endregion

            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }
        /// <summary>
        ///分业务查询行数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended right after "IsDelete=0 " with no connector added, so a caller
            // must start it with one, for example " AND VendorId=@VendorId", and supply every
            // parameter it names in parameter.
            strSql.Append("select count(1) FROM  POS_VendorSettleH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Unlike the command builders, this runs immediately against the database via the
            // helper.
            object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as 0; otherwise the count is converted with
            // Convert.ToInt32.
            if (recordCount == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(recordCount);
            }
        }
        /// <summary>
        /// 分业务分页查询采供商结算指令
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // The filter rules match GetRecordCount, so the same strWhere and parameter can be
            // passed to both to get a page and its total.
            strSql.Append("SELECT * FROM POS_VendorSettleH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based and the offset is computed by SQLite: pageSize 20 and pageIndex
            // 3 give "limit 20 offset (3-1)*20", i.e. rows 41 to 60, and pageIndex 1 gives offset
            // 0. Newest CreatedTime comes first.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 将得到数据转为实体
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<VendorSettleHMaster> DataTableToList(DataTable dt)
        {
            // The list is created before the check below, so a null or empty table yields an empty
            // list rather than null.
            List<VendorSettleHMaster> modelList = new List<VendorSettleHMaster>();

            // One model is built per row, in the table's row order.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int index = 0; index < dt.Rows.Count; ++index)
                {
                    DataRow rows = dt.Rows[index];
                    VendorSettleHMaster model = new VendorSettleHMaster();

                    // Each column is read only if the table has it, so a query selecting a subset
                    // of columns still maps; missing columns and DBNull values both leave the
                    // property as a new VendorSettleHMaster holds it.
                    if (dt.Columns.Contains("Id"))
                    {
                        if (rows["Id"] != DBNull.Value)
                        {
                            model.Id = rows["Id"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("StoreId"))
                    {
                        if (rows["StoreId"] != DBNull.Value)
                        {
                            model.StoreId = rows["StoreId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("TtlPayAmt"))
                    {
                        if (rows["TtlPayAmt"] != DBNull.Value)
                        {
                            // The amount goes through its string form into DataParse.GetDecimal
                            // rather than a direct cast.
                            model.TtlPayAmt = DataParse.GetDecimal(rows["TtlPayAmt"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("TtlFreePayAmt"))
                    {
                        if (rows["TtlFreePayAmt"] != DBNull.Value)
                        {
                            model.TtlFreePayAmt = DataParse.GetDecimal(rows["TtlFreePayAmt"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("SettleRemark"))
                    {
                        if (rows["SettleRemark"] != DBNull.Value)
                        {
                            model.SettleRemark = rows["SettleRemark"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("ApprovedStatus"))
                    {
                        if (rows["ApprovedStatus"] != DBNull.Value)
                        {
                            // ApprovedStatus, IsDelete and IsUpload are written to the database as
                            // Int16 but are carried on the model as strings.
                            model.ApprovedStatus = (rows["ApprovedStatus"].ToString());
                        }
                    }
                    if (dt.Columns.Contains("ApprovedDate"))
                    {
                        if (rows["ApprovedDate"] != DBNull.Value)
                        {
                            model.ApprovedDate = rows["ApprovedDate"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("IsDelete"))
                    {
                        if (rows["IsDelete"] != DBNull.Value)
                        {
                            model.IsDelete = rows["IsDelete"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("IsUpload"))
                    {
                        if (rows["IsUpload"] != DBNull.Value)
                        {
                            model.IsUpload = rows["IsUpload"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("CreatedTime"))
                    {
                        if (rows["CreatedTime"] != DBNull.Value)
                        {
                            // Time and date columns are stored and read back as text, not
                            // DateTime.
                            model.CreatedTime = rows["CreatedTime"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("StoreName"))
                    {
                        if (rows["StoreName"] != DBNull.Value)
                        {
                            model.StoreName =rows["StoreName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("CreatedBy"))
                    {
                        if (rows["CreatedBy"] != DBNull.Value)
                        {
                            model.CreatedBy = rows["CreatedBy"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("LastUpdateTime"))
                    {
                        if (rows["LastUpdateTime"] != DBNull.Value)
                        {
                            model.LastUpdateTime =rows["LastUpdateTime"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("LastUpdateBy"))
                    {
                        if (rows["LastUpdateBy"] != DBNull.Value)
                        {
                            model.LastUpdateBy =rows["LastUpdateBy"].ToString();
                        }
                    }
                   
                    if (dt.Columns.Contains("StoreSysCode"))
                    {
                        if (rows["StoreSysCode"] != DBNull.Value)
                        {
                            model.StoreSysCode =rows["StoreSysCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("VendorId"))
                    {
                        if (rows["VendorId"] != DBNull.Value)
                        {
                            model.VendorId =rows["VendorId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("VendorName"))
                    {
                        if (rows["VendorName"] != DBNull.Value)
                        {
                            model.VendorName =rows["VendorName"].ToString() ;
                        }
                    }
                    if (dt.Columns.Contains("SettleDate"))
                    {
                        if (rows["SettleDate"] != DBNull.Value)
                        {
                            model.SettleDate =rows["SettleDate"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("PayId"))
                    {
                        if (rows["PayId"] != DBNull.Value)
                        {
                            model.PayId =rows["PayId"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("PayCode"))
                    {
                        if (rows["PayCode"] != DBNull.Value)
                        {
                            model.PayCode =rows["PayCode"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("PayName"))
                    {
                        if (rows["PayName"] != DBNull.Value)
                        {
                            model.PayName =rows["PayName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("SettleNo"))
                    {
                        if (rows["SettleNo"] != DBNull.Value)
                        {
                            model.SettleNo =rows["SettleNo"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("CreatedByName"))
                    {
                        if (rows["CreatedByName"] != DBNull.Value)
                        {
                            model.CreatedByName =rows["CreatedByName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("ApprovedByName"))
                    {
                        if (rows["ApprovedByName"] != DBNull.Value)
                        {
                            model.ApprovedByName =rows["ApprovedByName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("LastUpdateByName"))
                    {
                        if (rows["LastUpdateByName"] != DBNull.Value)
                        {
                            model.LastUpdateByName =rows["LastUpdateByName"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("ApprovedBy"))
                    {
                        if (rows["ApprovedBy"] != DBNull.Value)
                        {
                            model.ApprovedBy =rows["ApprovedBy"].ToString();
                        }
                    }
                    // ApprovedDate is read a second time with the same result.
                    if (dt.Columns.Contains("ApprovedDate"))
                    {
                        if (rows["ApprovedDate"] != DBNull.Value)
                        {
                            model.ApprovedDate = rows["ApprovedDate"].ToString();
                        }
                    }
                    // The model is added even if none of its columns were present, giving an entry
                    // with only default values.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获取采购结算指令
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns all matching rows with no ordering and no paging; the same strWhere rules as
            // GetRecordCount apply.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_VendorSettleH ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        

        /// <summary>
        /// 供应商采购结算指令修改方法扫描过来的数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Take(VendorSettleHMaster model)
        {
            // Builds an update that records approval data for a settlement; it matches rows by
            // SettleNo rather than Id, so every row sharing that number is changed.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Only the approval fields and IsUpload change; amounts, payment and audit fields are
            // left as they are.
            strSql.Append("update POS_VendorSettleH set ");
            strSql.Append(" ApprovedByName = @ApprovedByName, ");
            strSql.Append(" ApprovedDate= @ApprovedDate, ");
            strSql.Append(" ApprovedStatus = @ApprovedStatus,");
            strSql.Append(" IsUpload = @IsUpload,");
            strSql.Append(" ApprovedBy = @ApprovedBy");
            // There is no IsDelete=0 condition here, so a soft-deleted row with this SettleNo is
            // updated as well.
            strSql.Append(" where SettleNo=@SettleNo");
            // The array order differs from the SET order; binding is by name, so only the index
            // assignments below need to follow this array.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@SettleNo", DbType.String,50),
            new SQLiteParameter("@ApprovedByName", DbType.String,50),
            new SQLiteParameter("@ApprovedDate", DbType.String,50),
            new SQLiteParameter("@ApprovedStatus", DbType.Int16,2),
            new SQLiteParameter("@IsUpload", DbType.Int16,2),
            new SQLiteParameter("@ApprovedBy", DbType.String,50)
            
            };
            parameters[0].Value = model.SettleNo;
            parameters[1].Value = model.ApprovedByName;
            parameters[2].Value = model.ApprovedDate;
            parameters[3].Value = model.ApprovedStatus;
            // Index 4 is @IsUpload, fixed to 0 regardless of the model.
            parameters[4].Value = 0;
            parameters[5].Value = model.ApprovedBy;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// 根据ID查询采购结算指令状态
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetStatus(string id)
        {
            // Any exception raised while querying or converting is caught below and turned into
            // -1, so callers cannot tell a failure from a missing row.
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(" SELECT * ");
                strSql.Append(" FROM POS_VendorSettleH ");
                // Only non-deleted rows match, so an Id flagged by Delete reports -1 like an
                // unknown Id.
                strSql.Append(" WHERE IsDelete=0  AND Id=@id");

                SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50)
            
            };
                parameters[0].Value = id;
                DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);

                // Table 0 is the result of the single SELECT; an empty result falls through to -1.
                if (ds != null && ds.Tables[0].Rows.Count != 0)
                {
                    // The first pass of this loop either returns or throws, so the value always
                    // comes from Rows[0]; for example a stored ApprovedStatus of 1 returns 1.
                    for (int i = 0; i < ds.Tables.Count; i++)
                    {
                        if (ds != null)
                        {
                            // The value is converted via its string form, so a non-numeric
                            // ApprovedStatus throws and ends as -1 in the catch.
                            return Convert.ToInt32(ds.Tables[0].Rows[i]["ApprovedStatus"].ToString());
                        }
                    }
                }
                // -1 marks "no such non-deleted row", distinct from any status read from the table
                // as long as stored statuses are not negative.
                return -1;
            }
            catch (System.Exception)
            {
                return -1;
            }
        }
    }
}
