/*
 * Reads and writes cash income and expense records in the SQLite table POS_StoreInOutCome through
 * the shared SQLHelper instance. Writes come in two forms. Add, Update and Delete run at once and
 * report whether any row changed. AddCommand and DeleteCommand only package SQL and parameters
 * into a DBSQLCommand for the caller to execute. Deletion is soft: rows get IsDelete=1, and every
 * read query keeps only rows whose IsDelete is null or '0'. The paged, count, total and list
 * queries append a caller-built filter fragment after that condition, and DataTableToList turns
 * the joined result sets into IncomeOutMaster objects.
 */
namespace DrasaRia.ItemManage.DAL
{

    using DrasaRia.ItemManage.Entity;
    using DrasaRia.TData;
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// 数据访问类:收支款表POS_IncomeOut
    /// </summary>
    public class IncomeOutDAL
    {
        #region  Method
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(IncomeOutMaster model)
        {
            DBSQLCommand dbsqlcommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // The column list, the placeholder list and the parameter array all follow the same
            // 24-entry order. Values are assigned below by array index, so adding or moving a
            // column means changing all three and the index assignments together; otherwise values
            // land in the wrong columns.
            strSql.Append("insert into POS_StoreInOutCome(");
            strSql.Append("Id,StoreId,PosId,HandoverId,InOutDate,InOutAmt,InOutType,InOutNo,InOutRemark,PayId,PayCode,PayName,TransPayNo,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,IsSyn,CashierId,CashierCode,CashierName,InOutCateName");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@PosId,@HandoverId,@InOutDate,@InOutAmt,@InOutType,@InOutNo,@InOutRemark,@PayId,@PayCode,@PayName,@TransPayNo,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@IsSyn,@CashierId,@CashierCode,@CashierName,@InOutCateName ");
            strSql.Append(") ");
            // Each parameter declares its own size, for example 2 for PosId, 10 for InOutDate and
            // 19 for the two time stamps. InOutAmt is the only decimal, and the flags IsDelete,
            // IsUpload and IsSyn are one-character strings.
            SQLiteParameter[] parameters = 
            {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@PosId", DbType.String,2),
					new SQLiteParameter("@HandoverId", DbType.String,50),
					new SQLiteParameter("@InOutDate", DbType.String,10),
					new SQLiteParameter("@InOutAmt", DbType.Decimal,15),
					new SQLiteParameter("@InOutType", DbType.String,1),
					new SQLiteParameter("@InOutNo", DbType.String,20),
					new SQLiteParameter("@InOutRemark", DbType.String,100),
					new SQLiteParameter("@PayId", DbType.String,50),
					new SQLiteParameter("@PayCode", DbType.String,50),
					new SQLiteParameter("@PayName", DbType.String,50),
					new SQLiteParameter("@TransPayNo", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.String,1),
					new SQLiteParameter("@IsUpload", DbType.String,1),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@IsSyn", DbType.String,1),
                    new SQLiteParameter("@CashierId", DbType.String,50),
                    new SQLiteParameter("@CashierCode", DbType.String,50),
                    new SQLiteParameter("@CashierName", DbType.String,50),
                    new SQLiteParameter("@InOutCateName",DbType.String,50)};
            // Every model field is copied as it stands. IsDelete, IsUpload and IsSyn are taken
            // from the model rather than defaulted here, so whatever the caller left in them, null
            // included, is stored.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.PosId;
            parameters[3].Value = model.HandoverId;
            parameters[4].Value = model.InOutDate;
            parameters[5].Value = model.InOutAmt;
            parameters[6].Value = model.InOutType;
            parameters[7].Value = model.InOutNo;
            parameters[8].Value = model.InOutRemark;
            parameters[9].Value = model.PayId;
            parameters[10].Value = model.PayCode;
            parameters[11].Value = model.PayName;
            parameters[12].Value = model.TransPayNo;
            parameters[13].Value = model.IsDelete;
            parameters[14].Value = model.IsUpload;
            parameters[15].Value = model.CreatedTime;
            parameters[16].Value = model.CreatedBy;
            parameters[17].Value = model.LastUpdateTime;
            parameters[18].Value = model.LastUpdateBy;
            parameters[19].Value = model.IsSyn;
            parameters[20].Value = model.CashierId;
            parameters[21].Value = model.CashierCode;
            parameters[22].Value = model.CashierName;
            parameters[23].Value = model.InOutCateName;
            // ExecuteNonQuery returns the affected row count, and a single insert writes one row,
            // so true means the row was stored.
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
        /// Builds the same insert as Add, with the same column order and parameter sizes, but does
        /// not execute it. The SQL text and parameter array are returned in a DBSQLCommand and
        /// running it is left to the caller.
        /// </summary>
        public DBSQLCommand AddCommand(IncomeOutMaster model)
        {
            DBSQLCommand cmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_StoreInOutCome(");
            strSql.Append("Id,StoreId,PosId,HandoverId,InOutDate,InOutAmt,InOutType,InOutNo,InOutRemark,PayId,PayCode,PayName,TransPayNo,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,IsSyn,CashierId,CashierCode,CashierName,InOutCateName");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@PosId,@HandoverId,@InOutDate,@InOutAmt,@InOutType,@InOutNo,@InOutRemark,@PayId,@PayCode,@PayName,@TransPayNo,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@IsSyn,@CashierId,@CashierCode,@CashierName,@InOutCateName ");
            strSql.Append(") ");
            SQLiteParameter[] parameters = 
            {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@PosId", DbType.String,2),
					new SQLiteParameter("@HandoverId", DbType.String,50),
					new SQLiteParameter("@InOutDate", DbType.String,10),
					new SQLiteParameter("@InOutAmt", DbType.Decimal,15),
					new SQLiteParameter("@InOutType", DbType.String,1),
					new SQLiteParameter("@InOutNo", DbType.String,20),
					new SQLiteParameter("@InOutRemark", DbType.String,100),
					new SQLiteParameter("@PayId", DbType.String,50),
					new SQLiteParameter("@PayCode", DbType.String,50),
					new SQLiteParameter("@PayName", DbType.String,50),
					new SQLiteParameter("@TransPayNo", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.String,1),
					new SQLiteParameter("@IsUpload", DbType.String,1),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@IsSyn", DbType.String,1),
                    new SQLiteParameter("@CashierId", DbType.String,50),
                    new SQLiteParameter("@CashierCode", DbType.String,50),
                    new SQLiteParameter("@CashierName", DbType.String,50),
                    new SQLiteParameter("@InOutCateName",DbType.String,50)};

            // These index assignments must stay in step with the array above and with Add, since
            // both methods write the same table layout.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.PosId;
            parameters[3].Value = model.HandoverId;
            parameters[4].Value = model.InOutDate;
            parameters[5].Value = model.InOutAmt;
            parameters[6].Value = model.InOutType;
            parameters[7].Value = model.InOutNo;
            parameters[8].Value = model.InOutRemark;
            parameters[9].Value = model.PayId;
            parameters[10].Value = model.PayCode;
            parameters[11].Value = model.PayName;
            parameters[12].Value = model.TransPayNo;
            parameters[13].Value = model.IsDelete;
            parameters[14].Value = model.IsUpload;
            parameters[15].Value = model.CreatedTime;
            parameters[16].Value = model.CreatedBy;
            parameters[17].Value = model.LastUpdateTime;
            parameters[18].Value = model.LastUpdateBy;
            parameters[19].Value = model.IsSyn;
            parameters[20].Value = model.CashierId;
            parameters[21].Value = model.CashierCode;
            parameters[22].Value = model.CashierName;
            parameters[23].Value = model.InOutCateName;


            // Only Sql and Parameters are filled on the returned command.
            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;
            return cmd;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(IncomeOutMaster model)
        {
            DBSQLCommand dbsqlcommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Only the amount, type, remark and the two last-update fields change. Store, POS,
            // date, number, payment and cashier columns keep their inserted values, and unlike the
            // delete methods this statement leaves IsUpload as it is.
            strSql.Append("update POS_StoreInOutCome set ");
            strSql.Append(" InOutAmt = @InOutAmt , ");
            strSql.Append(" InOutType = @InOutType , ");
            strSql.Append(" InOutRemark = @InOutRemark , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy ");
            strSql.Append(" where Id=@Id  ");
            // The array lists @Id first although it comes last in the SQL. The index-based
            // assignments below follow the array, so index 0 is the Id.
            SQLiteParameter[] parameters ={
                    new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@InOutAmt", DbType.Decimal,15),
					new SQLiteParameter("@InOutType", DbType.String,1),
					new SQLiteParameter("@InOutRemark", DbType.String,100),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.InOutAmt;
            parameters[2].Value = model.InOutType;
            parameters[3].Value = model.InOutRemark;
            parameters[4].Value = model.LastUpdateTime;
            parameters[5].Value = model.LastUpdateBy;
            // Returns false when no row carries the given Id. The WHERE clause tests only Id, so a
            // soft-deleted row can still be updated and yields true.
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
        /// Soft delete packaged as a command for the caller to execute. The row stays in the table,
        /// IsDelete becomes 1 so every read in this class skips it, and IsUpload is reset to 0.
        /// </summary>
        public DBSQLCommand DeleteCommand(string Id)
        {
            DBSQLCommand cmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_StoreInOutCome set IsDelete=1,IsUpload=0 where Id=@Id ");
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = Id;

            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;

            return cmd;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {

            DBSQLCommand dbsqlcommand = new DBSQLCommand();
            StringBuilder strSql=new StringBuilder();
            // Same soft delete as DeleteCommand, but executed immediately. True only means a row
            // with this Id exists: a row already marked deleted still matches and is counted
            // again.
            strSql.Append(" update  POS_StoreInOutCome set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id; ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = Id;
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
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetInOutTableByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // The LEFT JOIN keeps records whose CreatedBy has no POS_Staff row, with CreatedName
            // null. The CASE maps InOutType 'I' to the first label and every other value, null
            // included, to the second, so InOutType in the result is display text, not the stored
            // code.
            strSql.Append("SELECT IO.id,IO.StoreId,IO.PosId,InOutDate,InOutAmt,InOutNo,(CASE WHEN InOutType='I' THEN '收入' else '支出' end) InOutType,InOutRemark,IO.CreatedTime,s.StaffName as CreatedName,InOutRemark,InOutCateName,PayName FROM POS_StoreInOutCome IO LEFT JOIN POS_Staff S ON IO.CreatedBy=S.Id WHERE (IO.IsDelete is null or IO.IsDelete='0') ");
            // strWhere is appended right after the soft-delete condition, so it must start with a
            // connector such as AND. Any placeholders it uses must be supplied in parameter.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Pages are 1-based. With pageSize 20 and pageIndex 3 the offset is (3-1)*20 = 40, so
            // rows 41 to 60 are returned. Rows sharing an InOutDate are ordered by CreatedTime,
            // newest first.
            strSql.AppendFormat(" order by InOutDate desc,IO.CreatedTime desc limit {0} offset {1} ",
                pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts with the same soft-delete condition as the paged query but without the join
            // or the IO alias. A filter shared between the two must therefore use unprefixed
            // column names that exist in POS_StoreInOutCome.
            strSql.Append("select count(1) FROM  POS_StoreInOutCome where (IsDelete is null or IsDelete='0') ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as 0; any other result is converted to int.
            if (count == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(count);
            }
        }

        public DataTable GetInOutComeTotal(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Sums InOutAmt over all matching rows whatever their InOutType, unless strWhere
            // narrows it. When no row matches, SUM yields NULL, so the returned row holds DBNull
            // rather than 0 and the caller must handle that.
            strSql.Append("select sum(InOutAmt) as InOutAmt FROM  POS_StoreInOutCome where (IsDelete is null or IsDelete='0') ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Only the first table is returned. An aggregate without GROUP BY gives exactly one
            // row with a single column named InOutAmt.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<IncomeOutMaster> DataTableToList(DataTable dt)
        {
            // A null or empty table gives an empty list, never null.
            List<IncomeOutMaster> listInOutMaster = new List<IncomeOutMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    IncomeOutMaster model = new IncomeOutMaster();
                    // LineNo is the 1-based position in the table, so the third row gets 3. It
                    // reflects the table's row order, not any stored value.
                    model.LineNo = i + 1;
                    // Columns are read by name, so the table must contain Id, StoreId, PosId,
                    // InOutDate, InOutAmt, InOutType, InOutNo, InOutRemark, CreatedTime,
                    // CreatedName, InOutCateName and PayName, as the results of
                    // GetInOutTableByPage and GetInComeOut do. A missing column makes the indexer
                    // throw. A DBNull value leaves the property at its default.
                    if (dr["Id"] != System.DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != System.DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["PosId"] != System.DBNull.Value)
                    {
                        model.PosId = dr["PosId"].ToString();
                    }
                    if (dr["InOutDate"] != System.DBNull.Value)
                    {
                        model.InOutDate = dr["InOutDate"].ToString();
                    }
                    if (dr["InOutAmt"] != System.DBNull.Value)
                    {
                        // The amount is turned into text and then parsed by DataParse.GetDecimal
                        // rather than cast.
                        model.InOutAmt = DataParse.GetDecimal(dr["InOutAmt"].ToString());
                    }
                    if (dr["InOutType"] != System.DBNull.Value)
                    {
                        // For tables from the queries above this holds the CASE label, not the
                        // stored 'I' code.
                        model.InOutType = dr["InOutType"].ToString();
                    }
                    if (dr["InOutNo"] != System.DBNull.Value)
                    {
                        model.InOutNo = dr["InOutNo"].ToString();
                    }
                    if (dr["InOutRemark"] != System.DBNull.Value)
                    {
                        model.InOutRemark = dr["InOutRemark"].ToString();
                    }
                    if (dr["CreatedTime"] != System.DBNull.Value)
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedName"] != System.DBNull.Value)
                    {
                        model.CreatedName = dr["CreatedName"].ToString();
                    }
                    if (dr["InOutRemark"] != System.DBNull.Value)
                    {
                        model.InOutRemark = dr["InOutRemark"].ToString();
                    }
                    if (dr["InOutCateName"] != System.DBNull.Value)
                    {
                        model.InOutCateName = dr["InOutCateName"].ToString();
                    }
                    if (dr["PayName"] != System.DBNull.Value)
                    {
                        model.PayName = dr["PayName"].ToString();
                    }
                    
                    listInOutMaster.Add(model);
                }
            }
            return listInOutMaster;
        }

        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns every column of POS_StoreInOutCome for non-deleted rows, unordered and
            // unpaged. The table is aliased IO, so strWhere may use IO-prefixed names, and it must
            // begin with a connector such as AND.
            strSql.Append(" SELECT * FROM POS_StoreInOutCome IO ");
            strSql.Append(" WHERE (Io.IsDelete is null or IO.IsDelete='0')  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public DataSet GetInComeOut(string id)
        {
            // Here the filter is fixed to the record Id and bound as @Id, so the caller supplies
            // only the value.
            string strWhere = " AND IO.Id=@Id";
            StringBuilder strSql = new StringBuilder();
            // Same columns, labels and join as GetInOutTableByPage, so the result can go straight
            // to DataTableToList.
            strSql.Append("SELECT IO.id,IO.StoreId,IO.PosId,InOutDate,InOutAmt,InOutNo,(CASE WHEN InOutType='I' THEN '收入' else '支出' end) InOutType,InOutRemark,IO.CreatedTime,s.StaffName as CreatedName,InOutCateName,PayName FROM POS_StoreInOutCome IO LEFT JOIN POS_Staff S ON IO.CreatedBy=S.Id ");
            strSql.Append(" WHERE (Io.IsDelete is null or IO.IsDelete='0') ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)};
            // A null id is bound as an empty string, so it only matches a record whose Id is empty
            // instead of binding a null parameter.
            parameters[0].Value = id ?? string.Empty;
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
        }
        #endregion  Method
    }
}
