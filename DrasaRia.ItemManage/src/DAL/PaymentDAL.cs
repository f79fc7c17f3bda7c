/*
 * Reads and writes the POS_Payment table of payment methods in a local SQLite database through the
 * shared SQLHelper instance. Add, Update and Delete run their SQL at once. AddExd and
 * DeleteCommand only build a DBSQLCommand holding SQL plus parameters, which a caller runs later.
 * Deletion is soft: rows get IsDelete=1, and every read here filters on IsDelete=0, so deleted
 * rows drop out of lists and out of the name and code checks. Each write also sets IsUpload to 0,
 * and DataTableToList turns the returned DataSet tables into PaymentMaster objects.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DrasaRia.TData;
using System.Collections.Generic;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.DAL
{
	/// <summary>
	/// Holds no fields. Every call builds its SQL afresh and reaches the database through
	/// SQLHelper.GetInstance().GetSQLHelper(), so instances carry no state between calls.
	/// IsExistName and IsExistCode are static; the other methods need an instance.
	/// </summary>
	public class PaymentDAL
	{		    
        #region  ExtensionMethod
        /// <summary>
        /// Inserts one payment method and runs the statement at once, returning true when the
        /// database reports at least one affected row. Unlike AddExd it fixes IsSys at 0 and writes
        /// no OnlinePay. Like AddExd, it writes no businessIncome value.
        /// </summary>
        public bool Add(PaymentMaster model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_Payment(");
            strSql.Append("Id,StoreId,IsSys,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,PayCode,PayName,PayIcon,Disabled,AllowChange,AllowOverPay,SortNo,IsDelete,AllowReturn,IsHidden,AllowPoint,allowRecharge");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@IsSys,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@PayCode,@PayName,@PayIcon,@Disabled,@AllowChange,@AllowOverPay,@SortNo,@IsDelete,@AllowReturn,@IsHidden,@AllowPoint,@allowRecharge");
            strSql.Append(") ");
            // Parameters are bound to the SQL by name, but the values below are set by array
            // index. Adding or reordering an entry here means shifting every later index as well,
            // or values land in the wrong columns.
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@IsSys", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@PayCode", DbType.String,10),
					new SQLiteParameter("@PayName", DbType.String,20),
					new SQLiteParameter("@PayIcon", DbType.String,100),
					new SQLiteParameter("@Disabled", DbType.String,1),
					new SQLiteParameter("@AllowChange", DbType.Int32,8),
					new SQLiteParameter("@AllowOverPay", DbType.Int32,8),
					new SQLiteParameter("@SortNo", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@AllowReturn", DbType.String,1),
                    new SQLiteParameter("@IsHidden", DbType.Int32,8),
                    new SQLiteParameter("@AllowPoint", DbType.Int32,8),
                    new SQLiteParameter("@allowRecharge", DbType.String,5)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            // IsSys and IsUpload are written as 0 whatever the model holds, so a row added here is
            // never marked as a system row and always starts as not uploaded.
            parameters[2].Value = 0;
            parameters[3].Value = 0;
            parameters[4].Value = model.CreatedTime;
            parameters[5].Value = model.CreatedBy;
            parameters[6].Value = model.LastUpdateTime;
            parameters[7].Value = model.LastUpdateBy;
            parameters[8].Value = model.PayCode;
            parameters[9].Value = model.PayName;
            parameters[10].Value = model.PayIcon;
            parameters[11].Value = model.Disabled;
            parameters[12].Value = model.AllowChange;
            parameters[13].Value = model.AllowOverPay;
            parameters[14].Value = model.SortNo;
            // IsDelete starts at "0", so the new row is seen at once by every read method in this
            // class, since all of them filter on IsDelete=0.
            parameters[15].Value = "0";
            parameters[16].Value = model.AllowReturn;
            parameters[17].Value = model.IsHidden;
            parameters[18].Value = model.AllowPoint;
            parameters[19].Value = model.allowRecharge;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// Reports whether another live payment method already uses payName. Pass an empty id when
        /// checking a new record. Pass the record's own Id when editing, so that its current name
        /// doesn't count as a clash.
        /// </summary>
        public static bool IsExistName(string id,string payName)
        {
            List<SQLiteParameter> parlist = new List<SQLiteParameter> ();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select count(id) from POS_Payment where  PayName = @PayName and IsDelete=0  ");
            parlist.Add(new SQLiteParameter("@PayName",payName));
            // Example: editing row "A" whose name is already "Cash", with no other live row named
            // "Cash". The added "Id <> @Id" leaves a count of 0, so the method returns false.
            // Without an id the same check would count row A and return true.
            if (!string.IsNullOrEmpty(id)) {
                strSql.Append("and Id <> @Id ");
                parlist.Add(new SQLiteParameter("@Id",id));
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(),parlist.ToArray());
            int result = 0;
            // A null scalar is treated as a count of 0, so the method then returns false rather
            // than throwing.
            if(count != null)
            {
                result = Convert.ToInt32(count);
            }
            if (result > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// Works like IsExistName but matches PayCode. Soft-deleted rows are ignored, so a code
        /// taken by a deleted row reads as free. Update never writes PayCode, so a code is only set
        /// when a row is inserted.
        /// </summary>
        public static bool IsExistCode(string id,string payCode)
        {
            List<SQLiteParameter> parlist = new List<SQLiteParameter> ();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select count(id) from POS_Payment where PayCode = @PayCode and IsDelete=0   ");
            parlist.Add(new SQLiteParameter("@PayCode",payCode));

            if (!string.IsNullOrEmpty(id)) {
                strSql.Append("and Id <> @Id ");
                parlist.Add(new SQLiteParameter("@Id",id));
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(),parlist.ToArray());
            int result = 0;
            if(count != null)
            {
                result = Convert.ToInt32(count);
            }
            if (result > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// Overwrites the editable columns of the row matching model.Id and returns false when no
        /// row has that Id. StoreId, PayCode, IsSys, AllowChange, AllowOverPay, CreatedTime and
        /// CreatedBy are left as stored.
        /// </summary>
        public bool Update(PaymentMaster model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Payment set ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" PayName = @PayName , ");
            strSql.Append(" PayIcon = @PayIcon , ");
            strSql.Append(" Disabled = @Disabled , ");
            strSql.Append(" AllowReturn = @AllowReturn , ");
            strSql.Append(" SortNo = @SortNo,  ");
            strSql.Append(" IsHidden = @IsHidden,  ");
            strSql.Append(" AllowPoint = @AllowPoint ,");
            strSql.Append(" allowRecharge=@allowRecharge,");//增加支付方式开放充值
            strSql.Append(" businessIncome=@businessIncome ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters ={
                    new SQLiteParameter("@Id",DbType.String,50),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
                    new SQLiteParameter("@LastUpdateTime", DbType.String, 19),
                    new SQLiteParameter("@LastUpdateBy", DbType.String, 50),
                    new SQLiteParameter("@PayName", DbType.String, 20),
                    new SQLiteParameter("@PayIcon", DbType.String, 100),
                    new SQLiteParameter("@Disabled", DbType.String, 1),
                    new SQLiteParameter("@AllowReturn", DbType.String, 1),
                    new SQLiteParameter("@SortNo", DbType.Int32, 8),
                    new SQLiteParameter("@IsHidden", DbType.Int32, 8),

                    new SQLiteParameter("@AllowPoint", DbType.Int32, 8),
                    new SQLiteParameter("@allowRecharge", DbType.String, 5),
                    new SQLiteParameter("@businessIncome", DbType.String, 1)
            };
            parameters[0].Value = model.Id;
            // IsUpload is reset to 0 on every edit, so the changed row is again marked as not
            // uploaded.
            parameters[1].Value = 0;
            parameters[2].Value = model.LastUpdateTime;
            parameters[3].Value = model.LastUpdateBy;
            parameters[4].Value = model.PayName;
            parameters[5].Value = model.PayIcon;
            parameters[6].Value = model.Disabled;
            parameters[7].Value = model.AllowReturn;
            parameters[8].Value = model.SortNo;
            parameters[9].Value = model.IsHidden;
            parameters[10].Value = model.AllowPoint;
            parameters[11].Value = model.allowRecharge;
            // businessIncome is written only by this method. Add and AddExd leave the column out,
            // so a new row keeps whatever the table gives it until its first Update.
            parameters[12].Value = model.businessIncome;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0) {
                return true;
            } else {
                return false;
            }
        }
        /// <summary>
        /// Builds the same soft delete as Delete without running it, handing the SQL and its
        /// parameter back in a DBSQLCommand for the caller to execute with other statements.
        /// </summary>
        public DBSQLCommand DeleteCommand(string Id)
        {
            DBSQLCommand dbSQLCommand = new DBSQLCommand ();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_Payment set IsDelete=1,IsUpload=0 where Id=@Id");
            SQLiteParameter[] parameters ={            
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = Id;
            dbSQLCommand.Sql = strSql.ToString();
            dbSQLCommand.Parameters = parameters;
            return dbSQLCommand;
        }
        /// <summary>
        /// Soft-deletes at once by setting IsDelete=1 and IsUpload=0. The row stays in the table
        /// but leaves every list here. It returns false when no row has the given Id.
        /// </summary>
        public bool Delete(string Id)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_Payment set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters ={            
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = Id;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(),parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Counts live rows under the same base filter as GetListByPage. Pass the same strWhere and
        /// parameters to both so the total matches the pages. A null scalar yields 0.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_Payment WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is appended straight after "IsDelete=0 ", so it has to start with a
                // connective such as "and", and any placeholders in it need matching entries in
                // parameter.
                strSql.Append(strWhere);
            }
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
        /// Returns one page of live payment methods ordered by SortNo. pageIndex counts from 1. The
        /// extra column AllowReturnName is filled in DataTableToList when present.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // The CASE adds AllowReturnName, the Chinese text for yes when AllowReturn is 1 and
            // for no otherwise. Rows with AllowReturn null or 0 therefore read as no.
            strSql.Append("SELECT (CASE when AllowReturn=1 then '是' else '否' end) as AllowReturnName,* FROM POS_Payment WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Offset is (pageIndex-1)*pageSize. For example, pageSize 20 and pageIndex 3 give
            // "limit 20 offset 40", which returns rows 41 to 60 in SortNo order, while pageIndex 1
            // gives offset 0.
            strSql.AppendFormat(" order by SortNo  limit {0} offset {1} ",pageSize,(pageIndex-1)*pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// Maps each row of dt to a PaymentMaster, keeping row order. Null or empty input gives an
        /// empty list, never null.
        /// </summary>
        public List<PaymentMaster> DataTableToList(DataTable dt)
        {
            List<PaymentMaster> list = new List<PaymentMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i] ;
                    PaymentMaster model = new PaymentMaster();
                    // The columns from Id through IsDelete are read without checking that they
                    // exist, so dt must contain all of them. The DataRow indexer throws on a
                    // missing column. A DBNull value just leaves the model's default in place.
                    if (row["Id"] != DBNull.Value)
                    {
                        model.Id = row["Id"].ToString();
                    }
                    if (row["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = row["StoreId"].ToString();
                    }
                    if (row["IsSys"] != DBNull.Value)
                    {
                        model.IsSys = DataParse.GetInt(row["IsSys"].ToString());
                    }
                    if (row["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = DataParse.GetInt(row["IsUpload"].ToString());
                    }
                    if (row["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = row["CreatedTime"].ToString();
                    }
                    if (row["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = row["CreatedBy"].ToString();
                    }
                    if (row["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = row["LastUpdateTime"].ToString();
                    }
                    if (row["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = row["LastUpdateBy"].ToString();
                    }
                    if (row["PayCode"] != DBNull.Value)
                    {
                        model.PayCode = row["PayCode"].ToString();
                    }
                    if (row["PayName"] != DBNull.Value)
                    {
                        model.PayName = row["PayName"].ToString();
                    }
                    if (row["PayIcon"] != DBNull.Value)
                    {
                        model.PayIcon = row["PayIcon"].ToString();
                    }
                    if (row["Disabled"] != DBNull.Value)
                    {
                        model.Disabled = row["Disabled"].ToString();
                    }
                    if (row["AllowChange"] != DBNull.Value)
                    {
                        model.AllowChange = DataParse.GetInt(row["AllowChange"].ToString());
                    }
                    if (row["AllowOverPay"] != DBNull.Value)
                    {
                        model.AllowOverPay = DataParse.GetInt(row["AllowOverPay"].ToString());
                    }
                    if (row["SortNo"] != DBNull.Value)
                    {
                        model.SortNo = DataParse.GetInt(row["SortNo"].ToString());
                    }
                    if (row["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = DataParse.GetInt(row["IsDelete"].ToString());
                    }
                    // AllowReturn and AllowReturnName are checked only for presence, not for
                    // DBNull. A null cell becomes an empty string, because DBNull.ToString()
                    // returns String.Empty.
                    if (dt.Columns.Contains("AllowReturn"))
                    {
                        model.AllowReturn = row["AllowReturn"].ToString();
                    }
                    // AllowReturnName exists only in tables from GetListByPage. For the other
                    // queries this check fails and the property keeps its default.
                    if (dt.Columns.Contains("AllowReturnName"))
                    {
                        model.AllowReturnName = row["AllowReturnName"].ToString();
                    }
                    // From here on each column is both optional and null-checked. The same method
                    // can therefore map tables whose schema lacks IsHidden, OnlinePay, defPayAmt,
                    // allowBonus, paySymbol, payTimeOut or the other later columns.
                    if (dt.Columns.Contains("IsHidden") && row["IsHidden"] != DBNull.Value)
                    {
                        model.IsHidden = DataParse.GetInt(row["IsHidden"].ToString());
                    }
                    if (dt.Columns.Contains("OnlinePay") && row["OnlinePay"] != DBNull.Value)
                    {
                        model.OnlinePay = row["OnlinePay"].ToString();
                    }
                    if (dt.Columns.Contains("AllowPoint") && row["AllowPoint"] != DBNull.Value)
                    {
                        model.AllowPoint =   DataParse.GetInt(row["AllowPoint"].ToString());
                    }
                    if (dt.Columns.Contains("allowRecharge") && row["allowRecharge"] != DBNull.Value)
                    {
                        model.allowRecharge =  row["allowRecharge"].ToString();
                    }
                    if (dt.Columns.Contains("defPayAmt") && row["defPayAmt"] != DBNull.Value)
                    {
                        model.defPayAmt =  DataParse.GetDecimal(row["defPayAmt"].ToString(), 2);
                    }
                    if (dt.Columns.Contains("allowBonus") && row["allowBonus"] != DBNull.Value)
                    {
                        model.allowBonus = DataParse.GetInt(row["allowBonus"].ToString());
                    }
                    if (dt.Columns.Contains("businessIncome") && row["businessIncome"] != DBNull.Value)
                    {
                        model.businessIncome = row["businessIncome"].ToString();
                    }
                    if (dt.Columns.Contains("paySymbol") && row["paySymbol"] != DBNull.Value)
                    {
                        model.paySymbol = row["paySymbol"].ToString();
                    }
                    if (dt.Columns.Contains("payTimeOut") && row["payTimeOut"] != DBNull.Value)
                    {
                        model.payTimeOut = DataParse.GetInt(row["payTimeOut"].ToString());
                    }
                    list.Add(model);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns live, enabled payment methods ordered by SortNo, narrowed by strWhere. This is
        /// the list to use when disabled methods must not be shown.
        /// </summary>
        public DataSet GetList(string strWhere,SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Payment ");
            strSql.Append(" WHERE IsDelete=0 AND Disabled=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.Append(" ORDER BY SortNo ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Same as GetList but without the Disabled=0 filter, so disabled methods are included. Use
        /// it where every non-deleted method must be listed.
        /// </summary>
        public DataSet GetListExed(string strWhere,SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Payment ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.Append(" ORDER BY SortNo ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Returns every non-deleted row, disabled ones included, ordered by SortNo. Its SQL has no
        /// filter of its own beyond IsDelete=0.
        /// </summary>
        public DataSet GetModelRB(SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Payment ");
            strSql.Append(" WHERE IsDelete=0 ");
            strSql.Append(" ORDER BY SortNo ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// Like GetIncomeOutList but also leaves out the rows whose PayCode is 'RB' or 'SZ'.
        /// </summary>
        public DataSet GetDisabledList(SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Payment ");
            strSql.Append(" WHERE IsDelete=0 AND Disabled=0 AND PayCode!='RB' AND PayCode!='SZ' ");
            strSql.Append(" ORDER BY SortNo ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// Differs from GetDisabledList only in keeping 'RB' rows. It still excludes 'SZ' along
        /// with deleted and disabled rows.
        /// </summary>
        public DataSet GetLiveServerDisabledList(SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Payment ");
            strSql.Append(" WHERE IsDelete=0 AND Disabled=0 AND PayCode!='SZ' ");
            strSql.Append(" ORDER BY SortNo ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// The same query as GetList with no strWhere: all live, enabled methods ordered by SortNo.
        /// </summary>
        public DataSet GetIncomeOutList(SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Payment ");
            strSql.Append(" WHERE IsDelete=0 AND Disabled=0 ");
            strSql.Append(" ORDER BY SortNo ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }



        /// <summary>
        /// Builds an insert without running it. It differs from Add in writing IsSys as 1 and also
        /// filling OnlinePay. The returned DBSQLCommand can be executed together with other
        /// commands.
        /// </summary>
        public DBSQLCommand AddExd(PaymentMaster model)
        {
            DBSQLCommand dbSQLCommand = new DBSQLCommand ();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_Payment(");
            strSql.Append("Id,StoreId,IsSys,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,PayCode,PayName,PayIcon,Disabled,AllowChange,AllowOverPay,SortNo,IsDelete,AllowReturn,IsHidden,AllowPoint,allowRecharge,OnlinePay");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@IsSys,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@PayCode,@PayName,@PayIcon,@Disabled,@AllowChange,@AllowOverPay,@SortNo,@IsDelete,@AllowReturn,@IsHidden,@AllowPoint,@allowRecharge,@OnlinePay");
            strSql.Append(") ");
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@IsSys", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@PayCode", DbType.String,10),
					new SQLiteParameter("@PayName", DbType.String,20),
					new SQLiteParameter("@PayIcon", DbType.String,100),
					new SQLiteParameter("@Disabled", DbType.String,1),
					new SQLiteParameter("@AllowChange", DbType.Int32,8),
					new SQLiteParameter("@AllowOverPay", DbType.Int32,8),
					new SQLiteParameter("@SortNo", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@AllowReturn", DbType.String,1),
                    new SQLiteParameter("@IsHidden", DbType.Int32,8),
                    new SQLiteParameter("@AllowPoint", DbType.Int32,8),
                    new SQLiteParameter("@allowRecharge", DbType.String,5),
                    new SQLiteParameter("@OnlinePay", DbType.String,20)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            // IsSys is fixed at 1 here, where Add fixes it at 0, so rows created through this
            // method carry the system flag. IsUpload still starts at 0.
            parameters[2].Value = 1;
            parameters[3].Value = 0;
            parameters[4].Value = model.CreatedTime;
            parameters[5].Value = model.CreatedBy;
            parameters[6].Value = model.LastUpdateTime;
            parameters[7].Value = model.LastUpdateBy;
            parameters[8].Value = model.PayCode;
            parameters[9].Value = model.PayName;
            parameters[10].Value = model.PayIcon;
            parameters[11].Value = model.Disabled;
            parameters[12].Value = model.AllowChange;
            parameters[13].Value = model.AllowOverPay;
            parameters[14].Value = model.SortNo;
            parameters[15].Value = "0";
            parameters[16].Value = model.AllowReturn;
            parameters[17].Value = model.IsHidden;
            parameters[18].Value = model.AllowPoint;
            parameters[19].Value = model.allowRecharge;
            // OnlinePay has no parameter in Add, so only rows inserted here get a value in this
            // column. DataTableToList reads it only when the column is present and not null.
            parameters[20].Value = model.OnlinePay;
            // Only the SQL and parameters are stored. Nothing touches the database until the
            // caller executes the command, so IsExistCode and IsExistName results taken beforehand
            // still apply at that point.
            dbSQLCommand.Sql = strSql.ToString();
            dbSQLCommand.Parameters = parameters;
            return dbSQLCommand;
        }
        #endregion

	}
}
