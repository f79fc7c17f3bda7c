/*
 * Reads and writes SXFConfigMaster records in the SQLite table POS_SXFConfig. Each record holds
 * key strings, an org id and a merchant number for a store. Every method builds its SQL in a
 * StringBuilder and passes it, with named parameters, to the shared helper from
 * DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper(), so this class keeps no connection or
 * state of its own. Write methods report success as "at least one row affected". Read methods
 * return DataSets that DataTableToList turns back into entities. Callers may pass extra
 * where-clause text, which is appended straight after a base condition.
 */
using DrasaRia.SysManage.Entity;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    ///用于与数据库交互的方法
    /// </summary>
    public class SXFConfigDAL
    {
        #region 增删改

        /// <summary>
        /// 增加
        /// </summary>
        public Boolean Add(SXFConfigMaster model)
        {
            // SQLite's REPLACE INTO inserts the row, but if it collides with an existing row on a
            // uniqueness constraint, that row is deleted first. Columns not listed here, such as
            // IsDelete and createdTime that the queries below read, then take their table defaults
            // instead of keeping their old values.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("REPLACE INTO POS_SXFConfig(");
            strSql.Append("Id,StoreId,DrasariaSxfPrikey,DrasariaSxfPublicKey,SxfPublicKey,DrasariaSxfOrgid,DrasariaSxfMno");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@DrasariaSxfPrikey,@DrasariaSxfPublicKey,@SxfPublicKey,@DrasariaSxfOrgid,@DrasariaSxfMno");
            strSql.Append(") ");

            // Parameter positions must match the indexed Value assignments below. The sizes are
            // the declared lengths passed to each SQLiteParameter.
            SQLiteParameter[] parameters = {
					 	new SQLiteParameter("@Id", DbType.String,50),
						new SQLiteParameter("@StoreId", DbType.String,50),
						new SQLiteParameter("@DrasariaSxfPrikey", DbType.String,1000),
						new SQLiteParameter("@DrasariaSxfPublicKey", DbType.String,1000),
						new SQLiteParameter("@SxfPublicKey", DbType.String,1000),
						new SQLiteParameter("@DrasariaSxfOrgid", DbType.String,10),
						new SQLiteParameter("@DrasariaSxfMno", DbType.String,20)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.DrasariaSxfPrikey;
            parameters[3].Value = model.DrasariaSxfPublicKey;
            parameters[4].Value = model.SxfPublicKey;
            parameters[5].Value = model.DrasariaSxfOrgid;
            parameters[6].Value = model.DrasariaSxfMno;


            // Returns true only when the helper reports a positive affected-row count.
            int rows = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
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
        /// 更新
        /// </summary>
        public Boolean Update(SXFConfigMaster model)
        {
            // The row is matched by Id, and Id is set to that same value, so the key never
            // changes. If no row has this Id, zero rows are affected and false is returned. There
            // is no IsDelete filter, so soft-deleted rows are updated too.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_SXFConfig set ");
            strSql.Append(" Id = @Id , ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" DrasariaSxfPrikey = @DrasariaSxfPrikey , ");
            strSql.Append(" DrasariaSxfPublicKey = @DrasariaSxfPublicKey , ");
            strSql.Append(" SxfPublicKey = @SxfPublicKey , ");
            strSql.Append(" DrasariaSxfOrgid = @DrasariaSxfOrgid , ");
            strSql.Append(" DrasariaSxfMno = @DrasariaSxfMno  ");
            strSql.Append(" where Id=@Id  ");

            SQLiteParameter[] parameters = {
					 	new SQLiteParameter("@Id", DbType.String,50),
						new SQLiteParameter("@StoreId", DbType.String,50),
						new SQLiteParameter("@DrasariaSxfPrikey", DbType.String,1000),
						new SQLiteParameter("@DrasariaSxfPublicKey", DbType.String,1000),
						new SQLiteParameter("@SxfPublicKey", DbType.String,1000),
						new SQLiteParameter("@DrasariaSxfOrgid", DbType.String,10),
						new SQLiteParameter("@DrasariaSxfMno", DbType.String,20)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.DrasariaSxfPrikey;
            parameters[3].Value = model.DrasariaSxfPublicKey;
            parameters[4].Value = model.SxfPublicKey;
            parameters[5].Value = model.DrasariaSxfOrgid;
            parameters[6].Value = model.DrasariaSxfMno;

            int rows = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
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
        /// Deletion is soft: IsDelete=1 hides the row from GetRecordCount and GetListByPage, and
        /// IsUpload is reset to 0. GetList still returns the row. Returns false when no row has
        /// this Id.
        /// </summary>
        public bool Delete(string Id)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_SXFConfig set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String, 50)			};
            parameters[0].Value = Id;

            int rows = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 列表及详情
        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts only rows with IsDelete=0. strWhere is appended directly and parameter
            // supplies its values, so the fragment must start with a connective such as " AND
            // ...".
            strSql.Append("select count(1) FROM  POS_SXFConfig WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object recordCount = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as 0 rather than passed to Convert.ToInt32.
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
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_SXFConfig WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Pages are 1-based and ordered newest createdTime first. For example, pageSize 10 and
            // pageIndex 3 give limit 10 offset (3-1)*10 = 20, which returns rows 21–30; pageIndex
            // 1 gives offset 0. Both numbers are formatted into the SQL text rather than bound as
            // parameters.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
            return DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 将DataTable转换为List<SXFConfigMaster>
        /// </summary>
        public List<SXFConfigMaster> DataTableToList(System.Data.DataTable dt)
        {
            List<SXFConfigMaster> modelList = new List<SXFConfigMaster>();
            // A null table or a table with no rows yields an empty list, never null.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Data.DataRow dr = dt.Rows[i];
                    SXFConfigMaster entity = new SXFConfigMaster();
                    // Each DBNull column leaves the matching property at its default. Every column
                    // named here must exist in dt, or the DataRow indexer throws, so dt should
                    // come from a SELECT * on this table.
                    if (dr["Id"] != DBNull.Value)
                    {
                        entity.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        entity.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["DrasariaSxfPrikey"] != DBNull.Value)
                    {
                        entity.DrasariaSxfPrikey = dr["DrasariaSxfPrikey"].ToString();
                    }
                    if (dr["DrasariaSxfPublicKey"] != DBNull.Value)
                    {
                        entity.DrasariaSxfPublicKey = dr["DrasariaSxfPublicKey"].ToString();
                    }
                    if (dr["SxfPublicKey"] != DBNull.Value)
                    {
                        entity.SxfPublicKey = dr["SxfPublicKey"].ToString();
                    }
                    if (dr["DrasariaSxfOrgid"] != DBNull.Value)
                    {
                        entity.DrasariaSxfOrgid = dr["DrasariaSxfOrgid"].ToString();
                    }
                    if (dr["DrasariaSxfMno"] != DBNull.Value)
                    {
                        entity.DrasariaSxfMno = dr["DrasariaSxfMno"].ToString();
                    }

                    // Entities are added in the table's row order, so a paged DataSet keeps its
                    // createdTime ordering.
                    modelList.Add(entity);
                }
            }
            return modelList;
        }
        
        /// <summary>
        /// 获得记录列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            // Unlike the other queries, there is no IsDelete filter here, so soft-deleted rows are
            // included. "1=1" lets strWhere be appended unconditionally, but since no space
            // follows it, the fragment needs a leading space, for example " AND StoreId=@StoreId".
            strSql.Append(" FROM POS_SXFConfig where 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Returns the helper's DataSet directly; take Tables[0] before passing it to
            // DataTableToList.
            return DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion

    }
}
