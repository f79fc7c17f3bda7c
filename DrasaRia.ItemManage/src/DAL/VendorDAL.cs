/*
 * Reads and writes vendor rows in the POS_Vendor table of a SQLite database through the shared
 * SQLHelper. Deletion is soft: rows are marked IsDelete=1, and every read query here filters on
 * IsDelete=0. Some methods execute at once and return a flag or a count, while AddDBSQLCommand and
 * DeleteCommand only build a DBSQLCommand for the caller to run. List and count queries take a
 * caller-supplied fragment beginning with AND, plus matching parameters, and append it after the
 * base condition. DataTableToList maps the resulting rows to VendorMaster, and UpNoPyCode refills
 * PyCode from vendor names inside its own transaction.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    public class VendorDAL
    {
         #region  新增供应商
        /// <summary>
        ///  新增供应商
        /// </summary>
        /// <returns></returns>
        public bool Add(VendorMaster model)
        {

            // Inserts a full vendor row including ContactTel2. Exceptions from the helper are not
            // caught in this method.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_Vendor(");
            strSql.Append("Id,StoreId,IsSys,Disabled,Remark,VendorCode,VendorName,PYCode,ContactMan,ContactTel,ContactAddr,IsDelete,IsUpload,CreatedBy,CreatedTime,LastUpdateTime,LastUpdateBy,ContactTel2");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@IsSys,@Disabled,@Remark,@VendorCode,@VendorName,@PYCode,@ContactMan,@ContactTel,@ContactAddr,@IsDelete,@IsUpload,@CreatedBy,@CreatedTime,@LastUpdateTime,@LastUpdateBy,@ContactTel2");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@IsSys", DbType.Int32,8),
					new SQLiteParameter("@Disabled", DbType.Int32,4),
					new SQLiteParameter("@Remark",DbType.String,100),
					new SQLiteParameter("@VendorCode", DbType.String,30),
					new SQLiteParameter("@VendorName", DbType.String,50),
					new SQLiteParameter("@PYCode",  DbType.String,50),
					new SQLiteParameter("@ContactMan", DbType.String,30),
					new SQLiteParameter("@ContactTel",DbType.String,30),
					new SQLiteParameter("@ContactAddr", DbType.String,100),
					new SQLiteParameter("@IsDelete",DbType.Int32,8),
					new SQLiteParameter("@IsUpload",DbType.Int32,8),
					new SQLiteParameter("@CreatedBy",DbType.String,50),
					new SQLiteParameter("@CreatedTime", DbType.String,20),
					new SQLiteParameter("@LastUpdateTime", DbType.String,20),
					new SQLiteParameter("@LastUpdateBy",DbType.String,50),
                    new SQLiteParameter("@ContactTel2",DbType.String,50)};

            // Values are assigned by array position, so their order must match the parameter
            // declarations above.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.IsSys;
            parameters[3].Value = model.Disabled;
            parameters[4].Value = model.Remark;
            parameters[5].Value = model.VendorCode;
            parameters[6].Value = model.VendorName;
            parameters[7].Value = model.PYCode;
            parameters[8].Value = model.ContactMan;
            parameters[9].Value = model.ContactTel;
            parameters[10].Value = model.ContactAddr;
            parameters[11].Value = model.IsDelete;
            parameters[12].Value = model.IsUpload;
            parameters[13].Value = model.CreatedBy;
            parameters[14].Value = model.CreatedTime;
            parameters[15].Value = model.LastUpdateTime;
            parameters[16].Value = model.LastUpdateBy;
            parameters[17].Value = model.ContactTel2;

            // ExecuteNonQuery returns the affected-row count, and a single-row insert affects one
            // row, so true means the row was written.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region  新增供应商 返回DBSQLCommand
        /// <summary>
        ///  新增供应商
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand AddDBSQLCommand(VendorMaster model)
        {

            StringBuilder strSql = new StringBuilder();
            // Builds the insert without running it. Unlike Add, its column list has no
            // ContactTel2, and the time parameters are sized 19 rather than 20.
            DBSQLCommand dbsqlCmd = new DBSQLCommand();
            strSql.Append("insert into POS_Vendor(");
            strSql.Append("Id,StoreId,IsSys,Disabled,Remark,VendorCode,VendorName,PYCode,ContactMan,ContactTel,ContactAddr,IsDelete,IsUpload,CreatedBy,CreatedTime,LastUpdateTime,LastUpdateBy");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@IsSys,@Disabled,@Remark,@VendorCode,@VendorName,@PYCode,@ContactMan,@ContactTel,@ContactAddr,@IsDelete,@IsUpload,@CreatedBy,@CreatedTime,@LastUpdateTime,@LastUpdateBy");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@IsSys", DbType.Int32,8),
					new SQLiteParameter("@Disabled", DbType.Int32,4),
					new SQLiteParameter("@Remark",DbType.String,100),
					new SQLiteParameter("@VendorCode", DbType.String,30),
					new SQLiteParameter("@VendorName", DbType.String,50),
					new SQLiteParameter("@PYCode",  DbType.String,50),
					new SQLiteParameter("@ContactMan", DbType.String,30),
					new SQLiteParameter("@ContactTel",DbType.String,30),
					new SQLiteParameter("@ContactAddr", DbType.String,100),
					new SQLiteParameter("@IsDelete",DbType.Int32,8),
					new SQLiteParameter("@IsUpload",DbType.Int32,8),
					new SQLiteParameter("@CreatedBy",DbType.String,50),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy",DbType.String,50)};

            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.IsSys;
            parameters[3].Value = model.Disabled;
            parameters[4].Value = model.Remark;
            parameters[5].Value = model.VendorCode;
            parameters[6].Value = model.VendorName;
            parameters[7].Value = model.PYCode;
            parameters[8].Value = model.ContactMan;
            parameters[9].Value = model.ContactTel;
            parameters[10].Value = model.ContactAddr;
            parameters[11].Value = model.IsDelete;
            parameters[12].Value = model.IsUpload;
            parameters[13].Value = model.CreatedBy;
            parameters[14].Value = model.CreatedTime;
            parameters[15].Value = model.LastUpdateTime;
            parameters[16].Value = model.LastUpdateBy;
            dbsqlCmd.Sql = strSql.ToString();
            dbsqlCmd.Parameters = parameters;
            return dbsqlCmd;
        }
        #endregion

        #region  判断该供应商是否被商品引用
        /// <summary>
        ///  判断该供应商是否被商品引用
        /// </summary>
        /// <returns></returns>
        public bool IsByUsed(string vendorId)
        {
            // Counts non-deleted items whose VendorId is this vendor, and true means at least one
            // exists. A null scalar is treated as zero.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select count(1) FROM POS_Item WHERE IsDelete=0 AND VendorId=@vendorId");

            SQLiteParameter[] parameters = {
					 new SQLiteParameter("@vendorId",DbType.String,50)};
            parameters[0].Value = vendorId;

            int record = 0;
            object objRecord = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
            if (objRecord != null)
            {
                record = Convert.ToInt32(objRecord);
            }

            if (record > 0)
            {
                return true;
            }

            return false;

        }
        #endregion

        #region  判断该供应商是否系统供应商
        /// <summary>
        ///  判断该供应商是否系统供应商
        /// </summary>
        /// <returns></returns>
        public bool IsSys(string vendorId)
        {
            StringBuilder strSql = new StringBuilder();
            // True only for a vendor that exists, is not deleted and has IsSys=1, so an unknown Id
            // gives false.
            strSql.Append(" select count(1) FROM POS_Vendor WHERE IsDelete=0 AND Id=@vendorId AND IsSys=1 ");

            SQLiteParameter[] parameters = {
					 new SQLiteParameter("@vendorId",DbType.String,50)};
            parameters[0].Value = vendorId;

            int record = 0;
            object objRecord = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
            if (objRecord != null)
            {
                record = Convert.ToInt32(objRecord);
            }

            if (record > 0)
            {
                return true;
            }

            return false;

        }
        #endregion

        #region  编码是否存在
        /// <summary>
        /// 编码是否存在
        /// </summary>
        /// <param name="vendorCode">编码</param>
        /// <returns></returns>
        public bool IsCodeExist(string vendorCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select count(1) FROM POS_Vendor WHERE IsDelete=0 AND VendorCode=@VendorCode");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@VendorCode", DbType.String,30)};
            parameters[0].Value = vendorCode;
            int record = 0;
            object objRecord = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
            // Only non-deleted vendors are counted, so a code still held by a soft-deleted row is
            // reported as free.
            record = objRecord == null ? 0 : int.Parse(objRecord.ToString());
            if (record > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region  编辑供应商
        /// <summary>
        /// 编辑供应商
        /// </summary>
        /// <returns></returns>

        public bool Update(VendorMaster model)
        {
            StringBuilder strSql = new StringBuilder();
            // Writes only the descriptive fields, the two flags and the last-update stamps.
            // StoreId, VendorCode, IsSys, Disabled and the creation fields keep their stored
            // values.
            strSql.Append("update POS_Vendor set ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" VendorName = @VendorName , ");
            strSql.Append(" PYCode = @PYCode , ");
            strSql.Append(" ContactMan = @ContactMan , ");
            strSql.Append(" ContactTel = @ContactTel , ");
            strSql.Append(" ContactAddr = @ContactAddr , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload,  ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime,  ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy,  ");
            strSql.Append(" ContactTel2 = @ContactTel2  ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Remark",DbType.String,100),
					new SQLiteParameter("@VendorName", DbType.String,50),
					new SQLiteParameter("@PYCode", DbType.String,50),
					new SQLiteParameter("@ContactMan", DbType.String,30),
					new SQLiteParameter("@ContactTel", DbType.String,30),
					new SQLiteParameter("@ContactAddr", DbType.String,100),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@LastUpdateTime",DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@ContactTel2",DbType.String,30),
					new SQLiteParameter("@Id", DbType.String,50)};

            parameters[0].Value = model.Remark;
            parameters[1].Value = model.VendorName;
            parameters[2].Value = model.PYCode;
            parameters[3].Value = model.ContactMan;
            parameters[4].Value = model.ContactTel;
            parameters[5].Value = model.ContactAddr;

            // IsDelete and IsUpload are set to 0 whatever the model holds. An update therefore
            // also brings back a soft-deleted row with the same Id and resets its upload flag.
            parameters[6].Value = 0;
            parameters[7].Value = 0;
            parameters[8].Value = model.LastUpdateTime;
            parameters[9].Value = model.LastUpdateBy;
            parameters[10].Value = model.ContactTel2;
            parameters[11].Value = model.Id;

            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region  判断供应商名是否重复
        /// <summary>
        /// 判断供应商名是否重复
        /// </summary>
        /// <param name="VendorName">供应商名</param>
        /// <param name="strId">Id</param>
        /// <returns></returns>
        public bool IsNameExist(string VendorName, string strId)
        {
            StringBuilder strSql = new StringBuilder();
            // Each filter is added only when its argument is non-empty. With an empty name the
            // query counts every live vendor other than strId, so any such vendor makes the result
            // true.
            strSql.Append(" select count(1) FROM POS_Vendor WHERE IsDelete=0 ");
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(VendorName))
            {
                strSql.Append(" AND VendorName=@VendorName ");
                parameters.Add(new SQLiteParameter("@VendorName", VendorName));
            }
            if (!string.IsNullOrEmpty(strId))
            {
                // Excluding the vendor's own Id lets an edit keep its current name without being
                // reported as a duplicate. For a new vendor, pass null or empty.
                strSql.Append(" AND Id<>@Id ");
                parameters.Add(new SQLiteParameter("@Id", strId));
            }
            int record = 0;
            object objRecord = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters.ToArray());
            if (objRecord != null)
            {
                record = Convert.ToInt32(objRecord);
            }

            if (record > 0)
            {
                return true;
            }

            return false;

        }
        #endregion

        #region  获取最大供应商编码
        /// <summary>
        /// 获取最大供应商编码
        /// </summary>
        /// <returns></returns>
        public int GetMaxCode()
        {

            StringBuilder strSql = new StringBuilder();
            // Only five-character codes whose numeric value rounds above zero take part. MAX
            // compares them as text, which for equal-length digit strings matches numeric order,
            // so 00098 and 00105 give 00105.
            strSql.Append("select MAX(VendorCode) FROM POS_Vendor WHERE IsDelete=0 AND Round(VendorCode,0)>0 AND Length(VendorCode) = 5 ");

            object objRecord = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());

            int record = 0;
            int.TryParse(objRecord.ToString(), out record);
            if (objRecord == null)
            {
                return 1;
            }

            // Adds one to the parsed maximum, so 00105 leads to 106. When nothing parses to a
            // nonzero number the next code is 1, and the result is a plain integer that is not
            // padded back to five digits.
            if (record != 0)
            {
                return record + 1;
            }
            else
            {
                return 1;
            }

        }
        #endregion

        #region  删除供应商
        /// <summary>
        /// 删除供应商
        /// </summary>
        /// <returns></returns>

        public bool Delete(string Id)
        {
            StringBuilder strSql = new StringBuilder();
            // Soft delete: the row stays in the table, hidden from every read here by IsDelete=0,
            // and IsUpload is reset to 0. Unlike DeleteCommand, there is no IsSys condition.
            strSql.Append(" update  POS_Vendor set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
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
        #endregion
        #region  根据查询条件,返回记录数
        /// <summary>
        /// 根据查询条件,返回记录数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended right after the IsDelete condition, so it must begin with AND,
            // and its placeholders must match the supplied parameters.
            strSql.Append("select count(1) FROM  POS_Vendor WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            object objRecord = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);

            if (objRecord == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(objRecord);
            }

        }
        #endregion

        #region  根据经销商列表
        /// <summary>
        /// 根据经销商列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_Vendor WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Paging is 1-based: pageSize 20 and pageIndex 3 give limit 20 offset 40, that is rows
            // 41 to 60 in VendorCode order, and pageIndex 1 gives offset 0. Both numbers are
            // formatted into the SQL text rather than bound.
            strSql.AppendFormat(" order by Vendorcode asc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion

        #region  将DataTable转换为List<Vendor>
        /// <summary>
        /// 将DataTable转换为List<Vendor>
        /// </summary>
        public List<VendorMaster> DataTableToList(DataTable dt)
        {
            List<VendorMaster> ml = new List<VendorMaster>();
            // A null or empty table yields an empty list, never null. Columns are read by name, so
            // the table must contain each column named below, ContactTel2 included, or the DataRow
            // indexer throws.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {

                    DataRow dr = dt.Rows[i];

                    VendorMaster model = new VendorMaster();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["IsSys"] != DBNull.Value)
                    {
                        // Integer columns are parsed from their text form, and a NULL leaves the
                        // model's default value in place.
                        model.IsSys = int.Parse(dr["IsSys"].ToString());
                    }
                    if (dr["Disabled"] != DBNull.Value)
                    {
                        model.Disabled = int.Parse(dr["Disabled"].ToString());
                    }
                    if (dr["Remark"] != DBNull.Value)
                    {
                        model.Remark = dr["Remark"].ToString();
                    }
                    if (dr["VendorCode"] != DBNull.Value)
                    {
                        model.VendorCode = dr["VendorCode"].ToString();
                    }
                    if (dr["VendorName"] != DBNull.Value)
                    {
                        model.VendorName = dr["VendorName"].ToString();
                    }
                    if (dr["PYCode"] != DBNull.Value)
                    {
                        model.PYCode = dr["PYCode"].ToString();
                    }
                    if (dr["ContactMan"] != DBNull.Value)
                    {
                        model.ContactMan = dr["ContactMan"].ToString();
                    }
                    if (dr["ContactTel"] != DBNull.Value)
                    {
                        model.ContactTel = dr["ContactTel"].ToString();
                    }
                    if (dr["ContactTel2"] != DBNull.Value)
                    {
                        model.ContactTel2 = dr["ContactTel2"].ToString();
                    }
                    if (dr["ContactAddr"] != DBNull.Value)
                    {
                        model.ContactAddr = dr["ContactAddr"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = int.Parse(dr["IsDelete"].ToString());
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = int.Parse(dr["IsUpload"].ToString());
                    }
                    
                    // CreatedBy, CreatedTime, LastUpdateTime and LastUpdateBy are not copied onto
                    // the model.
                    ml.Add(model);
                }
            }
            return ml;
        }
        #endregion

        #region  获取删除检索语句
        /// <summary>
        /// 获取删除检索语句
        /// </summary>
        /// <param name="Id">主表Id</param>
        /// <returns>检索语句</returns>
        public DBSQLCommand DeleteCommand(string Id)
        {
            DBSQLCommand dbsqlCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Because of IsSys=0, this command never marks a system vendor deleted; running it on
            // one affects no rows.
            strSql.Append(" update POS_Vendor set IsDelete=1,IsUpload=0 where Id=@Id and IsSys=0 ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = Id;

            dbsqlCmd.Sql = strSql.ToString();
            dbsqlCmd.Parameters = parameters;
            return dbsqlCmd;
        }
        #endregion
        #region  根据供应商Id获取一条数据供应商列表
        /// <summary>
        /// 根据供应商Id获取一条数据供应商列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Vendor ");
            strSql.Append(" WHERE IsDelete=0 ");
            // Returns every live vendor row that strWhere admits, with all columns, not just a
            // single row.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);

        }
        #endregion


        #region  根据供应商Id获取一条数据供应商列表
        /// <summary>
        /// 根据供应商Id获取一条数据供应商列表
        /// </summary>
        /// <returns></returns>
        public List<VendorMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Vendor ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            // Runs the same query as GetList and maps its first table through DataTableToList.
            return DataTableToList(SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0]);

        }
        #endregion

        #region  获取有五位编码商品的有效供应商
        /// <summary>
        /// 获取有五位编码商品的有效供应商
        /// </summary>
        /// <returns></returns>
        public DataSet GetVendorList(string strWhere, SQLiteParameter[] parameter)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select v.*");
            strSql.Append(" FROM POS_Vendor as v");
            // The LENGTH(i.itemcode) = 5 test in WHERE drops vendors with no joined item, because
            // LENGTH of NULL is NULL, so only vendors with at least one five-character item code
            // remain. Item rows are not filtered on their own IsDelete.
            strSql.Append(" Left join Pos_Item as i");
            strSql.Append(" on v.Id = i.VendorId");
            strSql.Append(" WHERE v.IsDelete=0 and LENGTH(i.itemcode) = 5 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            // strWhere is inserted before this GROUP BY, so it must hold conditions only. Grouping
            // by VendorName returns one row per name, even for vendors that share one.
            strSql.Append(" GROUP BY v.VendorName");

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);

        }
        #endregion
        #region  供应商补充拼音码
        /// <summary>
        /// 供应商补充拼音码
        /// </summary>
        /// <returns></returns>
        public int UpNoPyCode(System.Data.DataTable dt)
        {
            int result = 0;
            try
            {
                // Uses its own connection and transaction, so the PyCode updates commit together
                // or roll back together.
                using (SQLiteConnection conn = new SQLiteConnection(SQLHelper.ConnectionString))
                {
                    conn.Open();
                    SQLiteTransaction tran = conn.BeginTransaction();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = conn;
                    cmd.Transaction = tran;
                    cmd.CommandType = CommandType.Text;
                    try
                    {
                        // One command text is reused for every row. Its parameters are added
                        // before each execution and cleared after it, so each row binds fresh
                        // values.
                        string _sql = @" UPDATE POS_Vendor  set PyCode=@PyCode where id=@Id; ";
                        cmd.CommandText = _sql;

                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["VendorName"] != DBNull.Value)
                            {
                                // PyCode is recomputed from the name by GetFirstSpell, and rows
                                // whose VendorName is NULL are skipped.
                                string _strPYCode = Common.Utils.GetFirstSpell(dt.Rows[i]["VendorName"].ToString());
                                cmd.Parameters.Add(new SQLiteParameter("@PyCode", DbType.String, 50));
                                cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.String, 50));
                                cmd.Parameters["@PYCode"].Value = _strPYCode;
                                cmd.Parameters["@Id"].Value = dt.Rows[i]["id"].ToString();

                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }
                            // result counts every row visited, skipped ones included, so after a
                            // full commit it equals dt.Rows.Count.
                            result++;
                        }
                        tran.Commit();
                        conn.Close();
                    }
                    catch (Exception ex)
                    {

                        // On any failure inside the loop the whole batch is rolled back and the
                        // error logged. The count reached before the failure is returned even
                        // though none of those updates remain.
                        tran.Rollback();
                        conn.Close();
                        Log.SaveLogByBusiness("更新供应商表拼音码失败:" + ex.Message);
                        return result;
                    }
                }

            }
            catch (Exception ex)
            {
                // Errors outside the inner block, such as failing to open the connection, are
                // logged, and the method returns the current count, which is 0 if the loop never
                // ran.
                Log.SaveLogByBusiness("更新供应商表拼音码失败" + ex.Message);

            }
            return result;

        }
        #endregion
    }
}
