/*
 * Reads and writes measurement-unit rows in the SQLite table POS_Unit through the shared SQLHelper
 * instance, and maps the rows back into UnitsMaster objects. Deletes are soft: a row is flagged
 * with IsDelete=1, and every read here filters on IsDelete=0. Each write resets IsUpload to 0, so
 * changed rows show as not yet uploaded. Add, Update and the existence checks run at once and
 * return their result. AddDBSQLCommand and DeleteCommand only build a DBSQLCommand (SQL plus
 * parameters) for the caller to execute later. UpNoPyCode fills in pinyin codes for a batch of
 * rows inside a single transaction on its own connection.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Text;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Windows.Forms;
using DrasaRia.ResultModel;
using DrasaRia.Common;


namespace DrasaRia.ItemManage.DAL
{
	/// <summary>
	/// 数据访问类:计量单位
	/// </summary>
    public class UnitDAL
    {
        #region  BasicMethod
        /// <summary>
        ///  插入数据
        /// </summary>
        /// <param name="model">实体类</param>
        /// <returns></returns>
        public bool Add(UnitsMaster model)
        {
            // IsSys is written as the literal 0 in the SQL, so every unit added here is a
            // non-system unit, which is what lets DeleteCommand's IsSys=0 guard match it later.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_Unit(");
            strSql.Append("Id,StoreId,IsSys,UnitCode,UnitName,IsDelete,IsUpload,CreatedTime,CreatedBy,PyCode");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,0,@UnitCode,@UnitName,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@PyCode");
            strSql.Append(") ");
            
            // The values are bound by array index below, so the order here must match the
            // assignments; the sizes are only type hints to the provider.
            SQLiteParameter[] parameters = {					
                    new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@UnitCode", DbType.String,30),
					new SQLiteParameter("@UnitName", DbType.String,30),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@IsUpload",DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
                    new SQLiteParameter("@PyCode",DbType.String,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.unitCode;
            parameters[3].Value = model.unitName;
            // New rows always start live (IsDelete 0) and not uploaded (IsUpload 0), whatever
            // values the model carries for those fields.
            parameters[4].Value = 0;
            parameters[5].Value = 0;
            parameters[6].Value = model.createdTime;
            parameters[7].Value = model.createdBy;
            parameters[8].Value = model.pyCode;

            // Success means at least one row was affected, which for a single insert is exactly 1;
            // exceptions from the helper are not caught and reach the caller.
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
        ///  插入数据
        /// </summary>
        /// <param name="model">实体类</param>
        /// <returns></returns>
        public DBSQLCommand AddDBSQLCommand(UnitsMaster model)
        {
            // Builds the same insert as Add but does not execute it. Its column list leaves out
            // PyCode, so a row inserted this way has no pinyin code until Update or UpNoPyCode
            // sets one.
            StringBuilder strSql = new StringBuilder();
            DBSQLCommand dBSQLCommand = new DBSQLCommand();
            strSql.Append("insert into POS_Unit(");
            strSql.Append("Id,StoreId,IsSys,UnitCode,UnitName,IsDelete,IsUpload,CreatedTime,CreatedBy");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,0,@UnitCode,@UnitName,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy");
            strSql.Append(") ");

            SQLiteParameter[] parameters = {					
                    new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@UnitCode", DbType.String,30),
					new SQLiteParameter("@UnitName", DbType.String,30),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@IsUpload",DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.unitCode;
            parameters[3].Value = model.unitName;
            parameters[4].Value = 0;
            parameters[5].Value = 0;
            parameters[6].Value = model.createdTime;
            parameters[7].Value = model.createdBy;
            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;
            return dBSQLCommand;
        }


        /// <summary>
        /// 删除一条数据
        /// </summary>
        ///<param name="Id">Id</param>
        public DBSQLCommand DeleteCommand(string Id)
        {
            // Soft delete: the row stays in the table with IsDelete=1 and IsUpload=0. Because of
            // the IsSys=0 condition, a system unit matches no row, and the command then affects
            // zero rows without raising an error.
            DBSQLCommand dBSQLCommand = new DBSQLCommand();
            
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_Unit set IsDelete=1,IsUpload=0 where Id=@Id and IsSys=0 ");
            SQLiteParameter[] parameters = {
					          new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;

            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;

            return dBSQLCommand;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model">实体类</param>
        /// <returns></returns>
        public bool Update(UnitsMaster model)
        {
            // Only the name, the pinyin code and the audit fields change; UnitCode, StoreId and
            // IsSys are left as they are. The row is matched by Id alone, whether it is deleted or
            // a system unit.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Unit set ");
            strSql.Append(" UnitName = @UnitName , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" PyCode = @PyCode  ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@UnitName", DbType.String,30),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@PyCode", DbType.String,50),
					new SQLiteParameter("@Id", DbType.String,50)};
            parameters[0].Value = model.unitName;
            // IsDelete is forced to 0, so updating a soft-deleted row makes it live again.
            // IsUpload 0 marks the row as changed again.
            parameters[1].Value = 0;
            parameters[2].Value = 0;
            parameters[3].Value = model.lastUpdateTime;
            parameters[4].Value = model.lastUpdateBy;
            parameters[5].Value = model.pyCode;
            parameters[6].Value = model.id;

            // An Id that matches no row affects zero rows, and the method returns false.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {

                return true;
            }
            else
            {
                return false;
            }
       }

        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_Unit WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // count(1) yields a number even when nothing matches; the null branch only guards the
            // helper's return value and maps it to 0.
            if (countValue == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(countValue);
            }
        }


        /// <summary>
        /// 系统单位编码生成
        /// </summary>
        public int GetMaxCode()
        {
            // Only three-character codes whose rounded numeric value is positive take part, e.g.
            // "007" and "012", but not "000" (rounds to 0) or "0012" (length 4). With those two
            // codes present, MAX returns "012", which parses to 12, and the method returns 13.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select MAX(UnitCode) FROM POS_Unit WHERE IsDelete=0 AND Round(UnitCode,0)>0 AND length(UnitCode) =3 ");

            object maxCodeValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
            int MaxCode;
            // If the text does not parse as an integer, for example an empty string, MaxCode stays
            // 0. The method then falls through to the final return and yields 1.
            int.TryParse(maxCodeValue.ToString(), out MaxCode);
            if (maxCodeValue == null)
            {
                return 1;
            }

            if (MaxCode != 0)
            {
                return MaxCode + 1;

            }

            return 1;
        }



        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // pageIndex is 1-based. With pageSize 20 and pageIndex 3, the query uses limit 20
            // offset 40, which returns rows 41 to 60 in the UnitCode, CreatedTime order.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * From POS_Unit WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // strWhere is inserted before the ORDER BY, so it may only add filter conditions that
            // start with a connector, as in GetRecordCount.
            strSql.AppendFormat(" order by UnitCode,CreatedTime asc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
       
        /// <summary>
        /// 对象实体绑定数据
        /// </summary>
        public List<UnitsMaster> DataTableToList(DataTable dt)
        {
            // The result is never null: a null table, or one with no rows, gives an empty list.
            List<UnitsMaster> modelList = new List<UnitsMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                UnitsMaster model;
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    model = new UnitsMaster();
                    // A column is copied only when it is not DBNull; otherwise the model field
                    // keeps whatever a new UnitsMaster holds. Every column up to IsSys must exist
                    // in the table, or the indexer throws.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.storeId = dr["StoreId"].ToString();
                    }
                    if (dr["UnitCode"] != DBNull.Value)
                    {
                        model.unitCode = dr["UnitCode"].ToString();
                    }
                    if (dr["UnitName"] != DBNull.Value)
                    {
                        model.unitName = dr["UnitName"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        // int.Parse throws on text that is not an integer, whereas IsSys further
                        // down goes through DataParse.GetInt.
                        model.isDelete = int.Parse(dr["IsDelete"].ToString());
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.isUpload = int.Parse(dr["IsUpload"].ToString());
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
                    if (dr["IsSys"] != DBNull.Value)
                    {
                        model.isSys = DataParse.GetInt(dr["IsSys"].ToString());
                    }
                    // pyCode is the only column checked for existence first, so tables selected
                    // without it still map; its value is then simply left unset.
                    if (dt.Columns.Contains("pyCode"))
                    {
                        if (dr["pyCode"] != DBNull.Value)
                        {
                            model.pyCode = dr["pyCode"].ToString();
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
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Uses the same strWhere convention as GetRecordCount but adds no ORDER BY, so the row
            // order is whatever SQLite returns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_Unit ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 是否存在需判断的编码
        /// </summary>
        public bool IsCodeExist(string UnitCode)
        {
            // Only live rows are counted, so the code of a soft-deleted unit counts as free. No Id
            // is excluded, so the unit's own code also counts as existing.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select count(1) FROM POS_Unit WHERE IsDelete=0 AND UnitCode=@UnitCode");
            SQLiteParameter[] parameters = { new SQLiteParameter("@UnitCode",DbType.String ,30)};
            parameters[0].Value =UnitCode;
            int count = 0;
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
            if (countValue != null)
            {
                count = Convert.ToInt32(countValue);
            }
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 是否存在需判断的名称
        /// </summary>
        public bool IsNameExist(string strId, string UnitName)
        {
            // Passing strId excludes that unit's own row, so saving an edited unit under its
            // current name is not reported as a duplicate. Pass null or an empty string when
            // checking a new unit.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select count(1) FROM POS_Unit WHERE IsDelete=0 AND UnitName=@UnitName");

            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            parameters.Add(new SQLiteParameter("@UnitName", UnitName));
            if (!string.IsNullOrEmpty(strId))
            {
                strSql.Append(" AND Id<>@Id ");
                parameters.Add(new SQLiteParameter("@Id", strId));
            }
            int count = 0;
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters.ToArray());
            if (countValue != null)
            {
                count = Convert.ToInt32(countValue);
            }
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 检查是否被引用
        /// </summary>
        public bool IsByUsed(string UnitId)
        {
            // Counts live rows in POS_Item whose UnitId equals the given id; items that are
            // soft-deleted do not count as references.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select count(1) FROM POS_Item WHERE IsDelete=0 AND UnitId=@UnitId");
            SQLiteParameter[] parameters = { new SQLiteParameter("@UnitId", DbType.String, 50) };
            parameters[0].Value = UnitId;
            int count = 0;
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
            if (countValue != null)
            {
                count = Convert.ToInt32(countValue);
            }
            if (count > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 单位表未更新拼音码的
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public int UpNoPyCode(DataTable dt)
        {
            // Each row of dt must have UnitName and id columns. A separate connection is opened
            // from SQLHelper.ConnectionString so that all the updates share one transaction and
            // are committed or rolled back together.
            int count = 0;
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(SQLHelper.ConnectionString))
                {
                    conn.Open();
                    SQLiteTransaction sqlT = conn.BeginTransaction();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = conn;
                    cmd.Transaction = sqlT;
                    cmd.CommandType = CommandType.Text;
                    try
                    {
                        // The command text is set once and reused for every row; the parameters
                        // are added per row and cleared after each execution, so each row's values
                        // are bound fresh.
                        cmd.CommandText = " UPDATE POS_Unit " +
                        " set PyCode=@PyCode" +
                        " where id=@Id; ";
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            if (dt.Rows[i]["UnitName"] != DBNull.Value)
                            {
                                // The pinyin code is derived from the unit name by
                                // Utils.GetFirstSpell; rows whose UnitName is DBNull are skipped
                                // without running an update.
                                string pyCode = Utils.GetFirstSpell(dt.Rows[i]["UnitName"].ToString());
                                cmd.Parameters.Add(new SQLiteParameter("@PyCode", DbType.String, 50));
                                cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.String, 50));
                                cmd.Parameters["@PYCode"].Value = pyCode;
                                cmd.Parameters["@Id"].Value = dt.Rows[i]["id"].ToString();
                                cmd.ExecuteNonQuery();
                                cmd.Parameters.Clear();
                            }
                            // The counter grows for every row visited, including skipped ones, so
                            // the return value is the number of rows processed, not the number of
                            // rows changed.
                            count++;
                        }
                        sqlT.Commit();
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        // On any failure, the rollback discards every update made in this call,
                        // yet the method still returns the count of rows visited before the
                        // failure; a non-zero result therefore does not mean the changes were
                        // saved.
                        sqlT.Rollback();
                        conn.Close();
                        DrasaRia.TLog.Log.SaveLogByBusiness("更新单位表拼音码失败:" + ex.Message);
                        return count;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner try, such as opening the connection or
                // beginning the transaction, where count is still 0; these are only logged, and
                // the method returns normally.
                DrasaRia.TLog.Log.SaveLogByBusiness("更新单位表拼音码失败" + ex.Message);
            }
            return count;
        }
        #endregion  BasicMethod
    }
}
