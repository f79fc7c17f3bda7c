/*
 * Handles storage of product brands in the SQLite table POS_Brand. Some writes run at once through
 * the SQLHelper singleton and report success as a bool. Others, such as AddDBSQLCommand and
 * DeleteCommand, only return a DBSQLCommand so the caller can run it. Deletes are soft: IsDelete
 * is set to 1, and rows with IsSys other than 0 are protected. Inserts, updates and deletes all
 * reset IsUpload to 0. Reads exclude deleted rows and accept a WHERE fragment that begins with "
 * and". IsExistName and GetMaxCode support validation and code assignment before an insert.
 * UpNoPyCode fills in pinyin codes for a table of brands inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 商品品牌数据层
    /// </summary>
    public class BrandsDAL
    {
        #region 方法

        /// <summary>
        /// 添加商品品牌
        /// </summary>
        /// <param name="model">品牌实体</param>
        /// <returns></returns>
        public bool Add(BrandsMaster model)
        {
            // Runs the insert immediately. IsUpload, IsDelete and IsSys are written as the literal
            // 0, so a brand added here is active, unflagged for upload and never a system brand.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_Brand(");
            strSql.Append("Id,StoreId,BrandCode,BrandName,IsUpload,IsDelete,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,IsSys,PYCode)");
            strSql.Append(" values (");
            strSql.Append("@Id,@StoreId,@BrandCode,@BrandName,0,0,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,0,@PYCode)");
            SQLiteParameter[] param = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@BrandCode", DbType.String,30),
					new SQLiteParameter("@BrandName", DbType.String,50),
                    new SQLiteParameter("@CreatedTime",DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50),
                new SQLiteParameter("@PYCode", DbType.String, 50)};
            param[0].Value = model.Id;
            param[1].Value = model.StoreId;
            param[2].Value = model.BrandCode;
            param[3].Value = model.BrandName;
            param[4].Value = model.CreatedTime;
            param[5].Value = model.CreatedBy;
            param[6].Value = model.LastUpdateTime;
            param[7].Value = model.LastUpdateBy;
            param[8].Value = model.pyCode;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), param);
            // Returns true only when the insert reported at least one affected row.
            if (rows > 0)
                return true;
            else return false;
        }

        /// <summary>
        /// 获取添加品牌SQL
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand AddDBSQLCommand(BrandsMaster model)
        {
            // Builds the same insert as Add and hands it back without running it. This version has
            // no PYCode column, so a brand added through it gets no pinyin code until one is
            // written later, for example by UpNoPyCode.
            StringBuilder strSql = new StringBuilder();
            DBSQLCommand dbCommand = new DBSQLCommand();
            strSql.Append("insert into POS_Brand(");
            strSql.Append("Id,StoreId,BrandCode,BrandName,IsUpload,IsDelete,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,IsSys)");
            strSql.Append(" values (");
            strSql.Append("@Id,@StoreId,@BrandCode,@BrandName,0,0,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,0)");
            SQLiteParameter[] param = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@BrandCode", DbType.String,30),
					new SQLiteParameter("@BrandName", DbType.String,50),
                    new SQLiteParameter("@CreatedTime",DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50)};
            param[0].Value = model.Id;
            param[1].Value = model.StoreId;
            param[2].Value = model.BrandCode;
            param[3].Value = model.BrandName;
            param[4].Value = model.CreatedTime;
            param[5].Value = model.CreatedBy;
            param[6].Value = model.LastUpdateTime;
            param[7].Value = model.LastUpdateBy;

            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters = param;

            return dbCommand;
        }

        /// <summary>
        /// 修改商品品牌
        /// </summary>
        /// <param name="model">品牌实体</param>
        /// <returns></returns>
        public bool Update(BrandsMaster model)
        {
            // Changes only BrandName, LastUpdateTime, LastUpdateBy and PYCode. StoreId, BrandCode
            // and the created fields are left as they were. IsUpload is reset to 0 on every edit.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Brand set ");
            strSql.Append("BrandName=@BrandName,");
            strSql.Append("IsUpload=0,");
            strSql.Append("LastUpdateTime=@LastUpdateTime,");
            strSql.Append("LastUpdateBy=@LastUpdateBy,");
            strSql.Append("PYCode=@PYCode");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] param = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@BrandName", DbType.String,50),
                    new SQLiteParameter("@LastUpdateTime",DbType.String,19),
                    new SQLiteParameter("@LastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@PYCode", DbType.String,50)};
            param[0].Value = model.Id;
            param[1].Value = model.BrandName;
            param[2].Value = model.LastUpdateTime;
            param[3].Value = model.LastUpdateBy;
            param[4].Value = model.pyCode;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), param);
            if (rows > 0)
                return true;
            else return false;
        }

        /// <summary>
        /// 删除商品品牌
        /// </summary>
        /// <param name="Id">品牌ID</param>
        /// <returns></returns>
        public bool Delete(string Id)
        {
            StringBuilder strSql = new StringBuilder();
            // The IsSys=0 condition means a system brand is never soft-deleted. The method returns
            // false when the Id is unknown or belongs to a system brand. A row that is already
            // deleted still matches, so the method still returns true for it.
            strSql.Append(" update POS_Brand set IsDelete=1,IsUpload=0 where Id=@Id and IsSys=0 ");
            SQLiteParameter[] param = new SQLiteParameter[]{
					new SQLiteParameter("@Id",DbType.String,50)};
            param[0].Value = Id;
            int rows = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), param);
            if (rows > 0)
                return true;
            else return false;
        }

        /// <summary>
        /// 删除商品品牌SQL
        /// </summary>
        /// <param name="Id">品牌ID</param>
        /// <returns></returns>
        public DBSQLCommand DeleteCommand(string Id)
        {
            DBSQLCommand dbCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Same soft-delete SQL and IsSys guard as Delete, returned as a command for the caller
            // to execute.
            strSql.Append(" update POS_Brand set IsDelete=1,IsUpload=0 where Id=@Id and IsSys=0 ");
            SQLiteParameter[] param = new SQLiteParameter[]{
					new SQLiteParameter("@Id",DbType.String,50)};
            param[0].Value = Id;
            dbCommand.Sql = strSql.ToString();
            dbCommand.Parameters = param;
            return dbCommand;
        }

        /// <summary>
        /// 判断品牌名称是否相同
        /// </summary>
        /// <param name="id"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsExistName(string id, string name)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts non-deleted brands that match the given filters. For an edit, passing the
            // brand's own id excludes that row; for example, id "A" with name "Cola" returns true
            // only if some other brand is named "Cola". When name is empty, no name filter is
            // added, so the method returns true if any non-deleted brand other than id exists.
            strSql.Append("Select count(id) from POS_Brand where IsDelete = 0 ");
            System.Collections.Generic.List<SQLiteParameter> listParam = new System.Collections.Generic.List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(name))
            {
                strSql.Append(" and BrandName= @BrandName ");
                listParam.Add(new SQLiteParameter("@BrandName", name));
            }
            if (!string.IsNullOrEmpty(id))
            {
                strSql.Append(" and Id <> @Id ");
                listParam.Add(new SQLiteParameter("@Id", id));
            }

            // The scalar is converted with ToString and compared with the text "0", so any
            // non-zero count means the name is taken.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), listParam.ToArray()).ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 获取最新品牌编号
        /// </summary>
        /// <returns></returns>
        public int GetMaxCode()
        {
            StringBuilder strSql = new StringBuilder();
            // Only non-deleted codes that are exactly 5 characters long and round to a positive
            // number are considered. Because all the candidates have the same length, MAX on digit
            // strings agrees with numeric order.
            strSql.Append("select MAX(brandCode) FROM POS_Brand WHERE IsDelete=0 AND Round(brandCode,0)>0 AND length(brandCode) = 5 ");
            object maxCode = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
            // Both a null result and a value that does not parse as an integer (for example, when
            // no row qualifies) give 1. Otherwise the method returns the highest code plus 1; for
            // example, "00042" parses to 42 and the method returns 43.
            if (maxCode == null)
            {
                return 1;
            }
            else
            {
                int brandCode;
                if (int.TryParse(maxCode.ToString(), out brandCode))
                {
                    return (brandCode + 1);
                }
                else
                {
                    return 1;
                }
            }
        }

        #region 扩展方法

        /// <summary>
        /// Datatable转换实体对象
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<BrandsMaster> DataTableToList(DataTable dt)
        {
            List<BrandsMaster> modelList = new List<BrandsMaster>();
            int rowsCount = dt == null ? 0 : dt.Rows.Count;
            if (dt != null && rowsCount > 0)
            {
                for (int n = 0; n < rowsCount; n++)
                {
                    DataRow dr = dt.Rows[n];
                    BrandsMaster model = new BrandsMaster();
                    // Only Id is compared with DBNull. The string fields below are compared with
                    // null, which a DataRow indexer does not return. So a NULL column passes the
                    // check and its DBNull.ToString() gives an empty string.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] !=null)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["BrandCode"] !=null)
                    {
                        model.BrandCode = dr["BrandCode"].ToString();
                    }
                    if (dr["BrandName"] != null)
                    {
                        model.BrandName = dr["BrandName"].ToString();
                    }
                    // The integer flags default to 0 when empty. Otherwise they are read with
                    // int.Parse, which throws if the text is not an integer.
                    if (dr["IsUpload"] != null && dr["IsUpload"].ToString() != "")
                    {
                        model.IsUpload = int.Parse(dr["IsUpload"].ToString());
                    }
                    else
                    {
                        model.IsUpload = 0;
                    }
                    if (dr["IsDelete"] != null && dr["IsDelete"].ToString() != "")
                    {
                        model.IsDelete = int.Parse(dr["IsDelete"].ToString());
                    }
                    else
                    {
                        model.IsDelete = 0;
                    }
                    if (dr["CreatedTime"] != null && dr["CreatedTime"].ToString() != "")
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] !=null)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    if (dr["LastUpdateTime"] != null && dr["LastUpdateTime"].ToString() != "")
                    {
                        model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    if (dr["LastUpdateBy"] !=null)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dr["IsSys"] != null && dr["IsSys"].ToString() != "")
                    {
                        model.IsSys = int.Parse(dr["IsSys"].ToString());
                    }
                    else
                    {
                        model.IsSys = 0;
                    }
                    // pyCode is read only if the table has that column. GetList does not select
                    // it, so rows loaded through GetList leave pyCode unset, while GetListByPage
                    // (SELECT *) fills it.
                    if (dt.Columns.Contains("pyCode") && dr["pyCode"]!= DBNull.Value)
                    {
                        model.pyCode = dr["pyCode"].ToString();
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns a fixed column list without PYCode. strWhere must begin with " and" because
            // it follows "IsDelete=0".
            strSql.Append(" SELECT Id,StoreId,BrandCode,BrandName,IsUpload,IsDelete,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,IsSys ");
            strSql.Append(" FROM POS_Brand WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取商品品牌数据集
        /// </summary>
        /// <returns></returns>
        public DataSet GetCategoryList()
        {
            StringBuilder strSql = new StringBuilder();
            // Adds a placeholder row with an empty Id and the "all brands" label in front of the
            // real brands, for use as a selection list. UNION also drops any duplicate
            // Id/BrandName pairs.
            strSql.Append("select '' Id,'全部品牌' BrandName Union  ");
            strSql.Append(" SELECT Id,BrandName ");
            strSql.Append(" FROM POS_Brand ");
            strSql.Append(" WHERE IsDelete=0 ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
        }

        /// <summary>
        /// 根据条件获取品牌ID
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public object GetBrandId(string strWhere, SQLiteParameter[] param)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT Id ");
            strSql.Append(" FROM POS_Brand ");
            strSql.Append(" WHERE IsDelete=0 ");
            // strWhere is appended without a check and must begin with " and". ExecuteScalar
            // returns the Id from the first row of the result, so if several brands match, the
            // query order decides which one comes back.
            strSql.Append(strWhere);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), param);
        }

        /// <summary>
        /// 根据条件获取总记录数
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM POS_Brand WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // A null scalar is reported as a count of 0.
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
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
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_Brand WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Unlike the page query in AdjustPriceStoreDAL, the offset is computed in C#. For
            // example, pageSize 10 and pageIndex 2 give "limit 10 offset 10", i.e. the second page
            // of brands in ascending BrandCode order.
            strSql.AppendFormat(" order by BrandCode asc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        #endregion

        /// <summary>
        /// 修改未拼音码品牌数据表,并返回成功修改数
        /// </summary>
        /// <param name="dt"></param>
        public int UpNoPyCode(DataTable dt)
        {
            // Uses its own connection and transaction instead of SQLHelper's execute methods, so
            // the PYCode updates for all rows in dt are committed together or not at all.
            int successCount = 0;
            try
            {
                using (SQLiteConnection connection = new SQLiteConnection(SQLHelper.ConnectionString))
                {
                    connection.Open();
                    // The command is prepared once and reused for every row. Only its parameter
                    // values change from row to row.
                    SQLiteTransaction trans = connection.BeginTransaction();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = connection;
                    cmd.Transaction = trans;
                    cmd.CommandType = CommandType.Text;
                    try
                    {
                        cmd.CommandText = " UPDATE POS_Brand  set PYCode=@PYCode where id=@Id; ";
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Rows whose BrandName is NULL get no update.
                            if (dt.Rows[i]["BrandName"] != DBNull.Value)
                            {
                                string pybm = Utils.GetFirstSpell(dt.Rows[i]["BrandName"].ToString());
                                // Parameters are added again for each row and cleared after
                                // ExecuteNonQuery, so each execution carries exactly one @PYCode
                                // and one @Id.
                                cmd.Parameters.Add(new SQLiteParameter("@PYCode", DbType.String, 50));
                                cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.String, 50));
                                cmd.Parameters["@PYCode"].Value = pybm;
                                cmd.Parameters["@Id"].Value = dt.Rows[i]["id"].ToString();
                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }
                            // The counter goes up for every row in dt, including rows skipped
                            // because BrandName is NULL.
                            successCount++;
                        }

                        trans.Commit();
                        connection.Close();
                    }
                    catch (Exception ex)
                    {
                        // Any failure inside the loop or during commit rolls back every update
                        // made so far, logs the message and returns the counter as it stood at
                        // that moment. A null dt also ends up here, with a count of 0.
                        trans.Rollback();
                        connection.Close();
                        Log.SaveLogByBusiness("更新品牌表拼音码失败:" + ex.Message);
                        return successCount;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the transaction block, such as opening the connection
                // or starting the transaction. These are logged only, and the method then returns
                // the current counter.
                Log.SaveLogByBusiness("更新品牌表拼音码失败" + ex.Message);
            }
            return successCount;
        }
        #endregion
    }
}
