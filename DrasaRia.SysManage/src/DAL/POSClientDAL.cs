/*
 * Reads and writes the POS_POSClient table in the local SQLite database. Each method builds an SQL
 * string with named parameters and runs it through the helper returned by
 * SQLHelper.GetInstance().GetSQLHelper(). Write methods return true only when at least one row was
 * affected, so false can mean either no matching row or a where clause that filtered the row out.
 * Most deletes are logical: they set IsDelete to 1, and every query here filters on IsDelete=0,
 * but one overload physically removes all rows. The query methods take a raw where fragment plus
 * its parameters, and DataTableToList turns the resulting table into POSClientMaster objects.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using System.Collections.Generic;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// 数据访问类:POS终端
    /// </summary>
    public class POSClientDAL
    {
        #region 添加接口
        /// <summary>
        /// Inserts one terminal row from the model. IsDelete and IsUpload are always written as 0,
        /// whatever the model holds, so a new row starts as not deleted and not uploaded.
        /// </summary>
        public bool Add(DrasaRia.SysManage.Entity.POSClientMaster model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_POSClient(");
            strSql.Append("Id,StoreId,CreatedBy,StoreId,POSId,POSType,POSIP,POSName,POSMAC, IsDelete,IsUpload,CreatedTime,isActive,wifiposMac");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@CreatedBy,@StoreCode,@POSId,@POSType,@POSIP,@POSName,@POSMAC,@IsDelete,@IsUpload,@CreatedTime,@isActive,@wifiposMac");
            strSql.Append(") ");
            // Parameters bind by name, not by position, so the array order (POSMAC at index 11,
            // after CreatedTime) need not follow the column order in the SQL text. Only the
            // indexes used in the assignments below must match this array.
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@CreatedBy", DbType.String,50),
                    new SQLiteParameter("@StoreCode", DbType.String,50),
                    new SQLiteParameter("@POSId", DbType.String,2),
                    new SQLiteParameter("@POSType", DbType.String,2),
                    new SQLiteParameter("@POSIP", DbType.String,20),
                    new SQLiteParameter("@POSName", DbType.String,50),
                    new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
                    new SQLiteParameter("@CreatedTime", DbType.String,19),
                    new SQLiteParameter("@POSMAC", DbType.String,50),
                    new SQLiteParameter("@isActive", DbType.Int32,1),
                    new SQLiteParameter("@wifiposMac", DbType.String,50)

            };
            parameters[0].Value      = model.Id;
            parameters[1].Value      = model.StoreId;
            parameters[2].Value      = model.CreatedBy;
            parameters[3].Value      = model.StoreCode;
            parameters[4].Value      = model.POSId;
            parameters[5].Value      = model.POSType;
            parameters[6].Value      = model.POSIP;
            parameters[7].Value      = model.POSName;
            // Indexes 8 and 9 are IsDelete and IsUpload, fixed at 0 instead of read from the
            // model.
            parameters[8].Value      = 0;
            parameters[9].Value      = 0;
            parameters[10].Value     = model.CreatedTime;
            parameters[11].Value     = model.POSMAC;
            parameters[12].Value     = model.isActive;
            parameters[13].Value = model.WIFIposMac;
            // ExecuteNonQuery returns the affected-row count, and an insert that succeeds affects
            // one row, so result > 0 is the success test.
            int result = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (result > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 更新本地数据库UP验证版本号
        /// </summary>
        /// <param name="POSId">POS编号</param>
        /// <param name="strVersion">版本号</param>
        /// <param name="strLoginTime">登录时间</param>
        /// <returns>是否更新成功</returns>
        public bool UpdateVersion(string POSId, string strVersion, string strLoginTime)
        {
            // Stores a new version and login time for a terminal only when the stored version
            // differs. ifnull turns a NULL CurrentVersion into '', so the first write still
            // matches. Example: stored NULL and new "1.2" gives '' <> '1.2', one row is updated
            // and the method returns true. Calling again with "1.2" matches nothing and returns
            // false, and LastLoginTime is not refreshed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_POSClient set ");
            strSql.Append(" CurrentVersion = @CurrentVersion , ");
            strSql.Append(" LastLoginTime = @LastLoginTime , ");
            // IsUpload is reset only when the version actually changes, because it shares the
            // statement's where clause with the other assignments.
            strSql.Append(" IsUpload=0 ");
            strSql.Append(" where POSId = @POSId AND IsDelete=0 AND  ifnull(CurrentVersion,'')<>@CurrentVersion  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@CurrentVersion", DbType.String,50),
					new SQLiteParameter("@LastLoginTime", DbType.String,19),
                    new SQLiteParameter("@POSId", DbType.String,2)
            };
            parameters[0].Value         = strVersion;
            parameters[1].Value         = strLoginTime;
            parameters[2].Value         = POSId;

            int result = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (result > 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 更新本地数据库UP验证校验码
        /// </summary>
        /// <param name="POSId">POS编号</param>
        /// <param name="strAiJson">校验码</param>
        /// <param name="strLoginTime">登录时间</param>
        /// <returns>是否更新成功</returns>
        public bool UpdateAiCode(string POSId, string strAiJson, string strLoginTime)
        {
            // Follows the same pattern as UpdateVersion, but for aiCode. Sending an unchanged code
            // updates nothing, returns false and leaves LastLoginTime and IsUpload as they were.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_POSClient set ");
            strSql.Append(" aiCode = @aiCode , ");
            strSql.Append(" LastLoginTime = @LastLoginTime , ");
            strSql.Append(" IsUpload=0 ");
            // ifnull makes a NULL aiCode compare as '', so the first non-empty code always
            // applies. Rows with IsDelete=1 are never touched.
            strSql.Append(" where POSId = @POSId AND IsDelete=0 AND  ifnull(aiCode,'')<>@aiCode  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@aiCode", DbType.String,50),
					new SQLiteParameter("@LastLoginTime", DbType.String,19),
                    new SQLiteParameter("@POSId", DbType.String,2)
            };
            parameters[0].Value = strAiJson;
            parameters[1].Value = strLoginTime;
            parameters[2].Value = POSId;

            int result = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (result > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 修改数据
        public bool Update(DrasaRia.SysManage.Entity.POSClientMaster model)
        {
            // Overwrites POSId, POSType, POSIP, POSName, IsDelete and CreatedTime on the row whose
            // Id matches. Id is assigned to itself, so the key does not change. StoreId,
            // CreatedBy, POSMAC and wifiposMac keep their stored values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_POSClient set ");
            strSql.Append(" Id = @Id , ");
            strSql.Append(" POSId = @POSId , ");
            strSql.Append(" POSType  = @POSType  , ");
            strSql.Append(" POSIP = @POSIP , ");
            strSql.Append(" POSName = @POSName , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            // Every full update resets IsUpload to 0, matching what Add writes.
            strSql.Append(" IsUpload = 0 , ");
            strSql.Append(" CreatedTime = @CreatedTime  ");
            strSql.Append(" where Id = @Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
                    new SQLiteParameter("@POSId", DbType.String,2),
                    new SQLiteParameter("@POSType", DbType.String,2),
                    new SQLiteParameter("@POSIP", DbType.String,20),
                    new SQLiteParameter("@POSName", DbType.String,50),
                    new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@CreatedTime", DbType.String,19)

            };
            parameters[0].Value  = model.Id;
            parameters[1].Value  = model.POSId;
            parameters[2].Value = model.POSType;
            parameters[3].Value = model.POSIP;
            parameters[4].Value = model.POSName;
            // model.IsDelete is written as is, so this method can also soft-delete a row or bring
            // a deleted row back.
            parameters[5].Value = model.IsDelete;
            parameters[6].Value = model.CreatedTime;
            int result = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (result > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 删除

        /// <summary>
        /// 删除一条数据[逻辑删除]
        /// </summary>
        public bool Delete(string Id)
        {
            // Soft-deletes by Id without checking the current IsDelete value. Deleting an
            // already-deleted row still returns true as long as the Id exists.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_POSClient set IsDelete=1 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)
            };
            parameters[0].Value = Id;
            int result = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        public void Delete()
        {
            // Removes every row in the table, with no where clause and no parameters. The
            // affected-row count is stored but not returned, so callers cannot tell how many rows
            // were removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" delete from  POS_POSClient ");
            int result = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), null);
        }

        public bool Delete(List<string> IdList)
        {
            // Builds one soft-delete command per Id and passes the whole list to ExecuteSqlTran,
            // whose bool becomes the result. Example: ["a","b"] produces two update statements in
            // one call.
            List<DBSQLCommand> listSqlCmd = new List<DBSQLCommand>();
            foreach (string strId in IdList)
            {
                DBSQLCommand sqlCmd = new DBSQLCommand();
                StringBuilder strSql = new StringBuilder();
                strSql.Append(" update  POS_POSClient set IsDelete=1 ");
                strSql.Append(" where Id=@Id ");
                // A new parameter array is created for each Id, so every command keeps its own
                // value instead of sharing one array that is overwritten in the loop.
                SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)
                };
                parameters[0].Value = strId;

                sqlCmd.Sql = strSql.ToString();
                sqlCmd.Parameters = parameters;
                listSqlCmd.Add(sqlCmd);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listSqlCmd); ;
        }
        #endregion

        #region  基本查询接口，获取记录数，分页查询，基本列表查询

      
        /// <summary>
        /// 获取满足条件的记录数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts non-deleted rows. strWhere is appended directly after "WHERE IsDelete=0 ", so
            // it must begin with a connector such as " AND POSId=@POSId", and its placeholders
            // must match the parameter array.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_POSClient WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
               strSql.Append(strWhere);
            }
            object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar becomes 0; any other value goes through Convert.ToInt32.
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
        /// 按分页获取记录集合
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <param name="parameter">参数</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="pageIndex">当前页</param>
        /// <returns>记录集</returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
                // Returns one page of non-deleted rows, newest createdTime first, using the same
                // where-fragment rules as GetRecordCount. Pages are 1-based.
                StringBuilder strSql = new StringBuilder();
				strSql.Append("SELECT * FROM POS_POSClient WHERE IsDelete=0 ");
				if (!string.IsNullOrEmpty(strWhere))
				{		
				   strSql.Append(strWhere);
				}
           
                // pageSize and pageIndex are formatted into the SQL text rather than bound, and
                // SQLite evaluates the offset expression. Example: pageSize 20 and pageIndex 3
                // give limit 20 offset (3-1)*20 = 40, which returns rows 41 to 60. pageIndex 1
                // gives offset 0.
                strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
           
           
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);
        }



        /// <summary>
        /// 将查询获得的表转换为模型队列
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<DrasaRia.SysManage.Entity.POSClientMaster> DataTableToList(DataTable dt)
		{
            // A null table or one with no rows yields an empty list, not null.
            List<DrasaRia.SysManage.Entity.POSClientMaster> list = new List<DrasaRia.SysManage.Entity.POSClientMaster>();
			if (dt != null && dt.Rows.Count > 0)
			{
				for (int n = 0; n < dt.Rows.Count; n++)
				{
					DataRow dr = dt.Rows[n];
					DrasaRia.SysManage.Entity.POSClientMaster model = new DrasaRia.SysManage.Entity.POSClientMaster();

					// Id through CreatedTime are read without checking that the column exists, so
					// the table must contain them. A DBNull value leaves the property at its
					// default.
					if (dr["Id"] != DBNull.Value)
					{
						model.Id = dr["Id"].ToString();
					}

					if (dr["StoreId"] != DBNull.Value)
					{
						model.StoreId= dr["StoreId"].ToString();
                    }

					if (dr["CreatedBy"] != DBNull.Value)
					{
						model.CreatedBy= dr["CreatedBy"].ToString();
                    }

					if (dr["POSId"] != DBNull.Value)
					{
						model.POSId = dr["POSId"].ToString();
                    }

					if (dr["POSType"] != DBNull.Value)
					{
						model.POSType = dr["POSType"].ToString();
                    }

					if (dr["POSIP"] != DBNull.Value)
					{
						model.POSIP = dr["POSIP"].ToString();
                    }

					if (dr["POSName"] != DBNull.Value)
					{
						model.POSName = dr["POSName"].ToString();
                    }

					if (dr["POSMAC"] != DBNull.Value)
					{
						model.POSMAC = dr["POSMAC"].ToString();
					}

                    if (dr["wifiposMac"] != DBNull.Value)
                    {
                        model.WIFIposMac = dr["wifiposMac"].ToString();
                    }

					if (dr["IsDelete"] != DBNull.Value)
					{
						// Integer flags are converted to text first and then parsed by
						// DataParse.GetInt; the same applies to IsUpload and isActive.
						model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }

					if (dr["IsUpload"] != DBNull.Value)
					{
						model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    }

					if (dr["CreatedTime"] != DBNull.Value)
					{
						model.CreatedTime = dr["CreatedTime"].ToString();
                    }

                    // The remaining columns are optional. Columns.Contains guards each one, so a
                    // table selected without them still converts, and any missing or null column
                    // leaves its property at the default.
                    if (dt.Columns.Contains("AutoMachine"))
                    {
                        if (dr["AutoMachine"] != DBNull.Value)
                        {
                            model.AutoMachine = dr["AutoMachine"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("LALEquipCode"))
                    {
                        if (dr["LALEquipCode"] != DBNull.Value)
                        {
                            model.LALEquipCode = dr["LALEquipCode"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("LALOpen"))
                    {
                        if (dr["LALOpen"] != DBNull.Value)
                        {
                            model.LALOpen = dr["LALOpen"].ToString();
                        }
                    }
                    if (dt.Columns.Contains("isActive"))
                    {
                        if (dr["isActive"] != DBNull.Value)
                        {
                            // isActive is the only optional column parsed as an integer; the other
                            // optional columns are copied as strings.
                            model.isActive = DataParse.GetInt(dr["isActive"].ToString());
                        }
                    }

                    if (dt.Columns.Contains("posNickName"))
                    {
                        if (dr["posNickName"] != DBNull.Value)
                        {
                            model.posNickName = dr["posNickName"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("clientType"))
                    {
                        if (dr["clientType"] != DBNull.Value)
                        {
                            model.clientType = dr["clientType"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("clientExpire"))
                    {
                        if (dr["clientExpire"] != DBNull.Value)
                        {
                            model.clientExpire = dr["clientExpire"].ToString();
                        }
                    }

					// Each row becomes exactly one model, so the list follows the table's row
					// order.
					list.Add(model);
				}
			}
			return list;
		}


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns all non-deleted rows matching the where fragment. There is no order by, so
            // row order is whatever SQLite produces; DataTableToList converts the result.
            StringBuilder strSql = new StringBuilder();

            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_POSClient ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            
        }
        #endregion
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Modefiy(DrasaRia.SysManage.Entity.POSClientMaster model)
        {
            // Changes only AutoMachine, matched by Id. Unlike Update, it neither resets IsUpload
            // nor filters on IsDelete, so it can also change a soft-deleted row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_POSClient set ");
            strSql.Append(" AutoMachine = @AutoMachine  ");
            strSql.Append(" where Id = @Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@AutoMachine", DbType.String,100),
					new SQLiteParameter("@Id", DbType.String,50)
            };
            parameters[0].Value = model.AutoMachine;
            parameters[1].Value = model.Id;
            int result = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        public bool UpdatePosMac(string id, string NewPOSMac)
        {
            // Replaces POSMAC for the given id regardless of IsDelete and without resetting
            // IsUpload. Returns true when some row matched.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_POSClient set ");
            strSql.Append(" POSMAC = @NewPOSMac ");
            strSql.Append(" where id = @id  ");
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@NewPOSMac", DbType.String,50),
					new SQLiteParameter("@id", DbType.String,50)};
            parameters[0].Value = NewPOSMac;
            parameters[1].Value = id;
            int result = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (result > 0)
            {
                return true;
            }
            return false;
        }

        public bool UpdateWIFIMac(string id, string NewWIFIMac)
        {
            // Works like UpdatePosMac but writes wifiposMac, the column that DataTableToList reads
            // into WIFIposMac.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_POSClient set ");
            strSql.Append(" wifiposMac = @NewWIFIMac ");
            strSql.Append(" where id = @id  ");
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@NewWIFIMac", DbType.String,50),
					new SQLiteParameter("@id", DbType.String,50)};
            parameters[0].Value = NewWIFIMac;
            parameters[1].Value = id;
            int result = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (result > 0)
            {
                return true;
            }
            return false;
        }
    }
}
