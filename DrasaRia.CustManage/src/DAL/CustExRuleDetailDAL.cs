/*
 * Reads and writes rows of the POS_CustExRuleDetail table in a local SQLite database; each row
 * links an exception rule (ExRuleId) to an item (ItemId). Every call goes through
 * SQLHelper.GetInstance().GetSQLHelper(), and every value is bound as a named parameter. Add and
 * Update write all fourteen columns from the model. Delete is a soft delete that sets IsDelete and
 * clears IsUpload. The readers skip rows with IsDelete=1 and take an optional strWhere fragment
 * plus matching parameters. DataTableToList turns a full-row table from GetList or GetListByPage
 * into entity objects.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.CustManage.Entity;
using System.Collections;   //Hashtable的命名空间
using System.Collections.Generic;
using Newtonsoft.Json.Linq; //JObject的命名空间

namespace DrasaRia.CustManage.DAL
{
    /// <summary>
    /// 会员例外规则详细表数据访问层
    /// </summary>
    class CustExRuleDetailDAL
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(CustExRuleDetailMaster model)
        {
            // The column list and the values list must stay in the same order. SQLite binds the
            // parameter array below by name, so the array's own order only has to match the index
            // assignments that follow.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_CustExRuleDetail(");
            strSql.Append("Id,StoreId,LastUpdateTime,LastUpdateBy,Define1,Define2,StoreCode,ExRuleId,ItemId,Remark,IsDelete,IsUpload,CreatedTime,CreatedBy");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@LastUpdateTime,@LastUpdateBy,@Define1,@Define2,@StoreCode,@ExRuleId,@ItemId,@Remark,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@StoreCode", DbType.String,30),
					new SQLiteParameter("@ExRuleId", DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50)
            };
            // These indexes follow the order of the parameter array above. Adding a column means
            // changing the column list, the values list, the array and these assignments together.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.LastUpdateTime;
            parameters[3].Value = model.LastUpdateBy;
            parameters[4].Value = model.Define1;
            parameters[5].Value = model.Define2;
            parameters[6].Value = model.StoreCode;
            parameters[7].Value = model.ExRuleId;
            parameters[8].Value = model.ItemId;
            parameters[9].Value = model.Remark;
            // IsDelete and IsUpload are copied from the model rather than forced to 0, unlike in
            // CustGradeDAL.Add.
            parameters[10].Value = model.IsDelete;
            parameters[11].Value = model.IsUpload;
            parameters[12].Value = model.CreatedTime;
            parameters[13].Value = model.CreatedBy;

            // ExecuteNonQuery returns the number of affected rows, so a successful single-row
            // insert gives 1 and the method returns true.
            int recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (recordCount > 0)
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
        public bool Update(CustExRuleDetailMaster model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_CustExRuleDetail set ");
            // Id is set to its own value, because the WHERE clause matches on the same @Id, so the
            // row keeps its key.
            strSql.Append(" Id = @Id , ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" Define1 = @Define1 , ");
            strSql.Append(" Define2 = @Define2 , ");
            strSql.Append(" StoreCode = @StoreCode , ");
            strSql.Append(" ExRuleId = @ExRuleId , ");
            strSql.Append(" ItemId = @ItemId , ");
            strSql.Append(" Remark = @Remark , ");
            // Every column, including IsDelete, CreatedTime and CreatedBy, is overwritten from the
            // model. The caller must therefore pass a fully loaded entity, because whatever the
            // model holds replaces the stored value.
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" CreatedTime = @CreatedTime , ");
            strSql.Append(" CreatedBy = @CreatedBy  ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@StoreCode", DbType.String,30),
					new SQLiteParameter("@ExRuleId", DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50)
            };
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.LastUpdateTime;
            parameters[3].Value = model.LastUpdateBy;
            parameters[4].Value = model.Define1;
            parameters[5].Value = model.Define2;
            parameters[6].Value = model.StoreCode;
            parameters[7].Value = model.ExRuleId;
            parameters[8].Value = model.ItemId;
            parameters[9].Value = model.Remark;
            parameters[10].Value = model.IsDelete;
            parameters[11].Value = model.IsUpload;
            parameters[12].Value = model.CreatedTime;
            parameters[13].Value = model.CreatedBy;

            // Returns false when no row has the given Id, because zero rows were affected.
            int recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (recordCount > 0)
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
            // The row stays in the table with IsDelete=1, which every reader here filters out.
            // IsUpload=0 marks it as changed and not yet uploaded.
            strSql.Append(" update  POS_CustExRuleDetail set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;

            // The update has no IsDelete filter, so deleting a row that is already deleted still
            // matches it and returns true. Only an unknown Id returns false.
            int recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (recordCount > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 根据条件获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere is appended straight after IsDelete=0 with no connector, so it must start
            // with one, e.g. " AND ExRuleId=@ExRuleId". The parameter array must supply every
            // placeholder that strWhere uses.
            strSql.Append("select count(1) FROM  POS_CustExRuleDetail WHERE IsDelete=0 ");
            if (!String.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar from the helper is reported as 0; otherwise Convert.ToInt32 narrows
            // the count to an int.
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
        /// 获取会员例外规则明细列表 - 分页
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_CustExRuleDetail WHERE IsDelete=0 ");
            if (!String.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based, and SQLite computes the offset itself. For example, pageSize
            // 20 and pageIndex 3 give limit 20 offset (3-1)*20 = 40, which is rows 41 to 60 in
            // newest-first CreatedTime order.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 获取会员例外规则明细列表
        /// </summary>
        /// DataTable 转 List
        public List<CustExRuleDetailMaster> DataTableToList(DataTable dt)
        {
            // The result is an empty list, not null, when the table is null or has no rows.
            List<CustExRuleDetailMaster> aList = new List<CustExRuleDetailMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    CustExRuleDetailMaster t = new CustExRuleDetailMaster();
                    // A NULL column leaves the entity property at its default. Every column read
                    // below must exist in the table, because indexing a DataRow by a missing
                    // column name throws. SELECT * from GetList or GetListByPage meets this; the
                    // five-column result of GetListForDetail does not.
                    if (row["Id"] != DBNull.Value)
                    {
                        t.Id = row["Id"].ToString();
                    }
                    if (row["StoreId"] != DBNull.Value)
                    {
                        t.StoreId = row["StoreId"].ToString();
                    }
                    if (row["LastUpdateTime"] != DBNull.Value)
                    {
                        t.LastUpdateTime = row["LastUpdateTime"].ToString();
                    }
                    if (row["LastUpdateBy"] != DBNull.Value)
                    {
                        t.LastUpdateBy = row["LastUpdateBy"].ToString();
                    }
                    if (row["Define1"] != DBNull.Value)
                    {
                        t.Define1 = row["Define1"].ToString();
                    }
                    if (row["Define2"] != DBNull.Value)
                    {
                        t.Define2 = row["Define2"].ToString();
                    }
                    if (row["StoreCode"] != DBNull.Value)
                    {
                        t.StoreCode = row["StoreCode"].ToString();
                    }
                    if (row["ExRuleId"] != DBNull.Value)
                    {
                        t.ExRuleId = row["ExRuleId"].ToString();
                    }
                    if (row["ItemId"] != DBNull.Value)
                    {
                        t.ItemId = row["ItemId"].ToString();
                    }
                    if (row["Remark"] != DBNull.Value)
                    {
                        t.Remark = row["Remark"].ToString();
                    }
                    if (row["IsDelete"] != DBNull.Value)
                    {
                        t.IsDelete = DataParse.GetInt(row["IsDelete"].ToString());
                    }
                    if (row["IsUpload"] != DBNull.Value)
                    {
                        t.IsUpload = DataParse.GetInt(row["IsUpload"].ToString());
                    }
                    if (row["CreatedTime"] != DBNull.Value)
                    {
                        t.CreatedTime = row["CreatedTime"].ToString();
                    }
                    if (row["CreatedBy"] != DBNull.Value)
                    {
                        t.CreatedBy = row["CreatedBy"].ToString();
                    }
                    aList.Add(t);
                }
            }
            return aList;
        }
        /// <summary>
        /// 获取会员例外规则明细列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_CustExRuleDetail ");
            // Unpaged and unordered: returns every live row that passes strWhere, which must start
            // with a connector as in GetRecordCount.
            strSql.Append(" WHERE IsDelete=0 ");
            if (!String.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 获取例外规则关联的货品明细
        /// </summary>
        public DataSet GetListForDetail(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The LEFT JOINs keep each live detail row even when its ItemId has no pos_item row or
            // its ExRuleId has no pos_custexrule row. In that case ItemCode, ItemName or
            // PointValue come back as NULL. Only A.IsDelete is filtered.
            strSql.Append(" SELECT B.ItemCode, B.ItemName,C.PointValue,A.ExRuleId,A.ItemId FROM pos_custexruledetail A LEFT JOIN pos_item B ON A.ItemId = B.Id LEFT JOIN pos_custexrule  C ON A.ExRuleId = C.Id WHERE A.IsDelete = 0 ");
            if (!String.IsNullOrEmpty(strWhere))
            {
                // Columns in strWhere should carry the A, B or C alias, because Id exists in more
                // than one joined table and an unqualified name would be ambiguous.
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

    }
}
