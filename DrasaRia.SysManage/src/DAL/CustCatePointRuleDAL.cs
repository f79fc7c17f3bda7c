/*
 * Reads and writes rules in the POS_CustCatePointRule table, sending every statement through the
 * shared SQLHelper instance. Rows are never physically removed: Delete and DeleteCommand set
 * IsDelete=1, and every write sets IsUpload=0 on the row it touches. The query methods see only
 * rows with IsDelete=0, except IsExistCateIdDelete, which looks for flagged rows; UpdateDelete
 * clears the flag again. GetList and GetListByPage return DataSets whose tables DataTableToList
 * turns into CustCatePointRule entities, while DeleteCommand returns an unexecuted command for the
 * caller to run.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DrasaRia.TData;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// CustCatePointRuleDAL
    /// </summary>
    public class CustCatePointRuleDAL
    {
        public CustCatePointRuleDAL()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(DrasaRia.SysManage.Entity.CustCatePointRule model)
        {
            StringBuilder strSql = new StringBuilder();
            // IsDelete and IsUpload are written as literal 0, so a new rule starts undeleted with
            // IsUpload 0. The nine placeholders map by position to parameters[0] through
            // parameters[8] below, so adding a column means changing the column list, the values
            // list and the index assignments together.
            strSql.Append("insert into POS_CustCatePointRule(");
            strSql.Append("Id,StoreId,SalesAmt,CateId,PointCateType,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy)");
            strSql.Append(" values (");
            strSql.Append("@Id,@StoreId,@SalesAmt,@CateId,@PointCateType,0,0,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
					new SQLiteParameter("@CateId", DbType.String,50),
					new SQLiteParameter("@PointCateType", DbType.String,1),                    
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.salesAmt;
            parameters[3].Value = model.cateId;
            parameters[4].Value = model.pointCateType;
            parameters[5].Value = model.createdTime;
            parameters[6].Value = model.createdBy;
            parameters[7].Value = model.lastUpdateTime;
            parameters[8].Value = model.lastUpdateBy;
            // Returns true when at least one row was inserted. Nothing here catches an exception
            // thrown by the helper.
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
        /// 更新一条数据
        /// </summary>
        public bool Update(DrasaRia.SysManage.Entity.CustCatePointRule model)
        {
            StringBuilder strSql = new StringBuilder();
            // Only SalesAmt and the last-update fields change, and IsUpload is reset to 0.
            // StoreId, CateId, PointCateType and IsDelete keep their stored values. An Id with no
            // matching row returns false.
            strSql.Append("update POS_CustCatePointRule set ");
            strSql.Append("SalesAmt=@SalesAmt,");
            strSql.Append("IsUpload=0,");
            strSql.Append("LastUpdateTime=@LastUpdateTime,");
            strSql.Append("LastUpdateBy=@LastUpdateBy");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.salesAmt;
            parameters[2].Value = model.lastUpdateTime;
            parameters[3].Value = model.lastUpdateBy;

            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool UpdateDelete(DrasaRia.SysManage.Entity.CustCatePointRule model)
        {
            StringBuilder strSql = new StringBuilder();
            // Works like Update but also resets IsDelete to 0. This makes a row flagged by Delete
            // visible again to the IsDelete=0 queries and gives it the new SalesAmt at the same
            // time.
            strSql.Append("update POS_CustCatePointRule set IsDelete=0, ");
            strSql.Append("SalesAmt=@SalesAmt,");
            strSql.Append("IsUpload=0,");
            strSql.Append("LastUpdateTime=@LastUpdateTime,");
            strSql.Append("LastUpdateBy=@LastUpdateBy");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@SalesAmt", DbType.Decimal,15),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.salesAmt;
            parameters[2].Value = model.lastUpdateTime;
            parameters[3].Value = model.lastUpdateBy;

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
            StringBuilder strSql = new StringBuilder();
            // The row stays in the table. IsDelete=1 hides it from the other queries, and
            // IsUpload=0 marks the change. False means no row has this Id.
            strSql.Append(" update POS_CustCatePointRule set IsDelete=1,IsUpload=0 where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)
			};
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

        public DBSQLCommand DeleteCommand(string Id)
        {
            // Builds the same statement and parameter as Delete but does not run it. The caller
            // receives the SQL with its bound Id and decides when to execute it.
            DBSQLCommand dBSQLCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update POS_CustCatePointRule set IsDelete=1,IsUpload=0 where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)
			};
            parameters[0].Value = Id;

            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;

            return dBSQLCommand;
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        public System.Collections.Generic.List<DrasaRia.SysManage.Entity.CustCatePointRule> DataTableToList(DataTable dt)
        {
            System.Collections.Generic.List<DrasaRia.SysManage.Entity.CustCatePointRule> modelList = new System.Collections.Generic.List<DrasaRia.SysManage.Entity.CustCatePointRule>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    DrasaRia.SysManage.Entity.CustCatePointRule model = new DrasaRia.SysManage.Entity.CustCatePointRule();
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.id = dr["Id"].ToString();
                    }
                    
                    // Only Id is tested against DBNull. The other columns are tested against null,
                    // which a DataRow indexer does not return for a NULL value, so a NULL text
                    // column goes through ToString and becomes an empty string.
                    if (dr["StoreId"] != null)
                    {
                        model.storeId = dr["StoreId"].ToString();
                    }
                    if (dr["SalesAmt"] != null)
                    {
                        model.salesAmt = DataParse.GetDecimal(dr["SalesAmt"]);
                    }
                   
                    if (dr["CateId"] != null)
                    {
                        model.cateId = dr["CateId"].ToString();
                    }
                    if (dr["PointCateType"] != null)
                    {
                        model.pointCateType = dr["PointCateType"].ToString();
                    }
                   
                    // IsDelete and IsUpload fall back to 0 when the column text is empty, as it is
                    // for NULL. Otherwise the text must parse as an integer, so "1" gives 1; any
                    // other text makes int.Parse throw.
                    if (dr["IsDelete"] != null && dr["IsDelete"].ToString() != "")
                    {
                        model.isDelete = int.Parse(dr["IsDelete"].ToString());
                    }
                    else
                    {
                        model.isDelete = 0;
                    }
                    if (dr["IsUpload"] != null && dr["IsUpload"].ToString() != "")
                    {
                        model.isUpload = int.Parse(dr["IsUpload"].ToString());
                    }
                    else
                    {
                        model.isUpload = 0;
                    }
                    if (dr["CreatedTime"] != null && dr["CreatedTime"].ToString() != "")
                    {
                        model.createdTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] != null)
                    {
                        model.createdBy = dr["CreatedBy"].ToString();
                    }
                    if (dr["LastUpdateTime"] != null && dr["LastUpdateTime"].ToString() != "")
                    {
                        model.lastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    if (dr["LastUpdateBy"] != null)
                    {
                        model.lastUpdateBy = dr["LastUpdateBy"].ToString();
                    }

                    // cateName comes from the POS_Category join in GetList, so the table passed in
                    // needs that column.
                    if (dr["cateName"] != null)
                    {
                        model.cateName = dr["cateName"].ToString();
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
            strSql.Append(" SELECT c.Id,c.StoreId,c.SalesAmt,c.CateId,g.CateName,c.PointCateType,c.IsUpload,c.IsDelete,c.CreatedTime,c.CreatedBy,c.LastUpdateTime,c.LastUpdateBy ");
            // The left join keeps rules whose CateId has no matching category, with CateName NULL.
            // Only undeleted rows of PointCateType '0' are listed. strWhere is appended after
            // these conditions, so it must start with a connective such as " and
            // c.StoreId=@StoreId" and use the c or g aliases.
            strSql.Append(" FROM POS_CustCatePointRule c left join POS_Category g on c.CateId=g.Id  WHERE c.IsDelete=0 and c.PointCateType='0' ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM POS_CustCatePointRule WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // A null result and a result of "0" both give 0; any other value goes through
            // Convert.ToInt32. Unlike GetList, this count does not filter on PointCateType, so it
            // covers both rule types.
            object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (recordCount == null)
            {
                return 0;
            }
            else
            {
                if (recordCount.ToString() == "0")
                {
                    return 0;
                }
                else
                {
                    return Convert.ToInt32(recordCount);
                }

            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_CustCatePointRule WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex starts at 1. With pageSize 20 and pageIndex 3 the offset is (3-1)*20 = 40,
            // which returns rows 41 to 60 ordered by id and then createdTime. Both numbers are
            // formatted into the SQL text, not bound as parameters.
            strSql.AppendFormat(" order by id,createdTime limit {0} offset {1} ",pageSize,(pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 查询类别ID是否存在
        /// </summary>
        /// <param name="cateid"></param>
        /// <returns></returns>
        public bool IsExistCateId(string cateid)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select count(id) from POS_CustCatePointRule where IsDelete = 0 ");
            System.Collections.Generic.List<SQLiteParameter> sp = new System.Collections.Generic.List<SQLiteParameter>();
            // With an empty cateid no CateId filter is added, so the result tells whether any
            // undeleted rule of either PointCateType exists at all.
            if (!string.IsNullOrEmpty(cateid))
            {
                strSql.Append(" and CateId= @CateId ");
                sp.Add(new SQLiteParameter("@CateId", cateid));
            }
            object ruleCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), sp.ToArray());
            // Any count other than "0" gives true, and a null scalar counts as no match.
            if (ruleCount != null)
            {
                if (ruleCount.ToString() == "0")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 查询已删除的类别ID是否存在
        /// </summary>
        /// <param name="cateid"></param>
        /// <returns></returns>
        public bool IsExistCateIdDelete(string cateid)
        {
            StringBuilder strSql = new StringBuilder();
            // Mirrors IsExistCateId but counts rows flagged IsDelete=1. A caller can use it to
            // tell whether a rule for this category exists only in deleted form.
            strSql.Append("Select count(id) from POS_CustCatePointRule where IsDelete = 1 ");
            System.Collections.Generic.List<SQLiteParameter> sp = new System.Collections.Generic.List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(cateid))
            {
                strSql.Append(" and CateId= @CateId ");
                sp.Add(new SQLiteParameter("@CateId", cateid));
            }
            object ruleCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), sp.ToArray());
            if (ruleCount != null)
            {
                if (ruleCount.ToString() == "0")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 查询门店是否存在积分规则
        /// </summary>
        /// <param name="storeid"></param>
        /// <returns></returns>
        public string IsExistPoint(string storeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Looks only at undeleted rows of PointCateType '1'. An empty storeid drops the store
            // filter, so any store's rule can match.
            strSql.Append("Select id from POS_CustCatePointRule where IsDelete = 0 and PointCateType='1'  ");
            System.Collections.Generic.List<SQLiteParameter> sp = new System.Collections.Generic.List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(storeid))
            {
                strSql.Append(" and StoreId= @StoreId ");
                sp.Add(new SQLiteParameter("@StoreId", storeid));
            }
            // The scalar is the first column of the first row returned. If several rows match,
            // only one Id comes back, and with no ORDER BY which one is not fixed. No row, or an
            // Id whose text is "0", gives null.
            object ruleId = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), sp.ToArray());
            if (ruleId != null)
            {
                if (ruleId.ToString() == "0")
                {
                    return null;
                }
                else
                {
                    return ruleId.ToString();
                }
            }
            else
            {
                return null;
            }
        }

        public string GetSalesAmtPoint(string storeid)
        {
            StringBuilder strSql = new StringBuilder();
            // Uses the same row filter as IsExistPoint, including the optional store filter.
            strSql.Append("Select SalesAmt from POS_CustCatePointRule where IsDelete = 0 and PointCateType='1'  ");
            System.Collections.Generic.List<SQLiteParameter> sp = new System.Collections.Generic.List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(storeid))
            {
                strSql.Append(" and StoreId= @StoreId ");
                sp.Add(new SQLiteParameter("@StoreId", storeid));
            }
            object salesAmt = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), sp.ToArray());
            if (salesAmt != null)
            {
                // Only the exact text "0" maps to null, so a zero amount is reported the same way
                // as no rule. Any other value is returned as its ToString text.
                if (salesAmt.ToString() == "0")
                {
                    return null;
                }
                else
                {
                    return salesAmt.ToString();
                }
            }
            else
            {
                return null;
            }
        }
        #endregion  ExtensionMethod
    }
}
