/*
 * Builds SQL for POS_SpecsGroupRef, whose rows pair a SpecsGroupId with a SpecsId and SpecsCode,
 * and runs its queries through the shared SQLHelper instance. Add, Update and Delete return an
 * unexecuted DBSQLCommand with positional SQLite parameters for the caller to run. The counting,
 * paging and list reads append a caller-supplied condition after their base filter and execute at
 * once. Those reads skip rows with IsDelete=1, except GetLists, which returns them as well.
 * DataTableToList maps the resulting DataTable rows to SpecsGroupRefMaster objects.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// Has no fields, so each method works only from its arguments and the shared SQLHelper.
    /// </summary>
    public class SpecsGroupRefDAL
    {
        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(SpecsGroupRefMaster model)
        {
            // The statement is only assembled here; the row is inserted when the caller executes
            // the returned command.
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SpecsGroupRef(");
            strSql.Append("Id,StoreId,SpecsGroupId,SpecsCode,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,SpecsId");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@SpecsGroupId,@SpecsCode,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@SpecsId");
            strSql.Append(") ");
            // Parameter positions must line up with the index assignments below. SpecsId comes
            // last in the column list, the value list and this array.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@SpecsGroupId", DbType.String,50),
					new SQLiteParameter("@SpecsCode", DbType.String,10),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@SpecsId", DbType.String,50)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.SpecsGroupId;
            parameters[3].Value = model.SpecsCode;
            parameters[4].Value = model.IsDelete;
            parameters[5].Value = model.IsUpload;
            parameters[6].Value = model.CreatedTime;
            parameters[7].Value = model.CreatedBy;
            parameters[8].Value = model.LastUpdateTime;
            parameters[9].Value = model.LastUpdateBy;
            parameters[10].Value = model.SpecsId;
            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(SpecsGroupRefMaster model)
        {
            // Unlike the group table's Update, this rewrites all eleven columns, including
            // StoreId, CreatedTime and CreatedBy. The caller should pass a fully populated model,
            // such as one read back through DataTableToList, because any unset property is written
            // over the stored value. @Id appears in both SET and WHERE, so the Id itself never
            // changes.
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_SpecsGroupRef set ");
            strSql.Append(" Id = @Id , ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" SpecsGroupId = @SpecsGroupId , ");
            strSql.Append(" SpecsCode = @SpecsCode , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" CreatedTime = @CreatedTime , ");
            strSql.Append(" CreatedBy = @CreatedBy , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy,  ");
            strSql.Append(" SpecsId = @SpecsId  ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@SpecsGroupId", DbType.String,50),
					new SQLiteParameter("@SpecsCode", DbType.String,10),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@SpecsId", DbType.String,50)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.SpecsGroupId;
            parameters[3].Value = model.SpecsCode;
            parameters[4].Value = model.IsDelete;
            parameters[5].Value = model.IsUpload;
            parameters[6].Value = model.CreatedTime;
            parameters[7].Value = model.CreatedBy;
            parameters[8].Value = model.LastUpdateTime;
            parameters[9].Value = model.LastUpdateBy;
            parameters[10].Value = model.SpecsId;

            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }

        /// <summary>
        /// 删除一条数据,逻辑删除
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {

            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_SpecsGroupRef set IsDelete=1,IsUpload=0 ");
            // The match is on SpecsId, although the argument is named Id. Every row carrying that
            // SpecsId, in any group, is marked IsDelete=1 with IsUpload=0 by this one statement.
            // If no row matches, nothing changes.
            strSql.Append(" where SpecsId=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)        };
            parameters[0].Value = Id;


            dbCmd.Sql = strSql.ToString();
            dbCmd.Parameters = parameters;
            return dbCmd;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount( string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // strWhere follows "IsDelete=0 " directly, so it must begin with a connective such as
            // "and SpecsGroupId=@SpecsGroupId", with the matching parameters passed in parameter.
            strSql.Append("select count(1) FROM  POS_SpecsGroupRef WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null result is reported as 0; anything else is converted with Convert.ToInt32.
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
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_SpecsGroupRef WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex counts from 1. With pageSize 10 and pageIndex 1, the offset is (1-1)*10 =
            // 0 and the first ten rows come back, newest CreatedTime text first. pageIndex 2 skips
            // those ten.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ",pageSize,pageIndex);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 实体转化
        /// </summary>
        public List<SpecsGroupRefMaster> DataTableToList(DataTable dt)
        {
            List<SpecsGroupRefMaster> modelList = new List<SpecsGroupRefMaster>();
            // A null or empty table yields an empty list rather than null.
            if (dt == null|| dt.Rows.Count <= 0)
            {
                return modelList;
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    SpecsGroupRefMaster model = new SpecsGroupRefMaster();
                    DataRow row = dt.Rows[i];
                    // DBNull values are skipped, leaving that property at the new object's
                    // default. A column missing from dt makes the DataRow indexer throw
                    // ArgumentException.
                    if (row["Id"] != DBNull.Value) { model.Id = row["Id"].ToString(); }
                    if (row["StoreId"] != DBNull.Value) { model.StoreId = row["StoreId"].ToString(); }
                    if (row["SpecsGroupId"] != DBNull.Value) { model.SpecsGroupId = row["SpecsGroupId"].ToString(); }
                    if (row["SpecsCode"] != DBNull.Value) { model.SpecsCode = row["SpecsCode"].ToString(); }
                    // The integer flags are converted from their string form by DataParse.GetInt.
                    if (row["IsDelete"] != DBNull.Value) { model.IsDelete = DataParse.GetInt(row["IsDelete"].ToString()); }
                    if (row["IsUpload"] != DBNull.Value) { model.IsUpload = DataParse.GetInt(row["IsUpload"].ToString()); }
                    if (row["CreatedTime"] != DBNull.Value) { model.CreatedTime = row["CreatedTime"].ToString(); }
                    if (row["CreatedBy"] != DBNull.Value) { model.CreatedBy = row["CreatedBy"].ToString(); }
                    if (row["LastUpdateTime"] != DBNull.Value) { model.LastUpdateTime = row["LastUpdateTime"].ToString(); }
                    if (row["LastUpdateBy"] != DBNull.Value) { model.LastUpdateBy = row["LastUpdateBy"].ToString(); }
                    if (row["SpecsId"] != DBNull.Value) { model.SpecsId = row["SpecsId"].ToString(); }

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
            strSql.Append(" SELECT * ");
            // No ORDER BY is added, so the row order is whatever SQLite returns.
            strSql.Append(" FROM POS_SpecsGroupRef ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得数据列表(含已删除)
        /// </summary>
        public DataSet GetLists(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_SpecsGroupRef ");
            // "1=1" gives the appended strWhere a clause to follow, so the same "and ..."
            // fragments used with the other reads also work here. The result includes rows with
            // IsDelete=1.
            strSql.Append(" WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        #endregion

        #endregion

    }
}
