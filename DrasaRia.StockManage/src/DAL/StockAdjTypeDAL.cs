/*
 * Reads and writes the POS_StockAdjType table of adjustment types in the local SQLite database.
 * Add, Update and Delete run their statement at once through the shared SQLHelper and return true
 * when at least one row changed. DeleteCommand only builds the same soft delete for the caller to
 * execute. Rows are not physically removed here: deletes set IsDelete=1, and the reads and
 * GetMaxCode keep only IsDelete=0 rows. GetMaxCode supplies the next numeric four-character type
 * code, and DataTableToList maps query results to StockAdjTypeMaster objects.
 */
using System.Text;
using System.Data;
using System.Collections.Generic;
using DrasaRia.TData;
using System;
using System.Data.SQLite;
using DrasaRia.StockManage.Entity;
/**
* 描述    :
*		数据访问类:StockAdjType
*/
namespace DrasaRia.StockManage.DAL
{
    	public class StockAdjTypeDAL
	{
	    		/// <summary>
	    		/// Parameter values are assigned by array index, so their order must match the
	    		/// declarations. IsDelete and IsUpload are forced to 0 whatever the model holds.
	    		/// Returns false when the insert affects no rows.
	    		/// </summary>
	    		public bool Add(StockAdjTypeMaster model)
		{
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into POS_StockAdjType(");
			strSql.Append("Id,StoreId,AdjTypeCode,AdjTypeName,Remark,Disabled,IsDelete,IsUpload,CreatedTime,CreatedBy");
			strSql.Append(") values (");
			strSql.Append("@Id,@StoreId,@AdjTypeCode,@AdjTypeName,@Remark,@Disabled,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy");
			strSql.Append(") ");
			SQLiteParameter[] parameters ={
				new SQLiteParameter("@Id", DbType.String,50),
				new SQLiteParameter("@StoreId", DbType.String,50),
				new SQLiteParameter("@AdjTypeCode", DbType.String,30),
				new SQLiteParameter("@AdjTypeName", DbType.String,50),
				new SQLiteParameter("@Remark", DbType.String,100),
				new SQLiteParameter("@Disabled", DbType.Int32,8),
				new SQLiteParameter("@IsDelete", DbType.Int32,8),
				new SQLiteParameter("@IsUpload", DbType.Int32,8),
				new SQLiteParameter("@CreatedTime", DbType.String,19),
				new SQLiteParameter("@CreatedBy", DbType.String,50)};

			parameters[0].Value = model.Id;
			parameters[1].Value = model.StoreId;
			parameters[2].Value = model.AdjTypeCode;
			parameters[3].Value = model.AdjTypeName;
			parameters[4].Value = model.Remark;
			parameters[5].Value = model.Disabled;
			parameters[6].Value = 0;
			parameters[7].Value = 0;
			parameters[8].Value = model.CreatedTime;
			parameters[9].Value = model.CreatedBy;

			if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters)>0)
			{
				return true;
			}
			else
			{
				return false;			}
		}
	    		/// <summary>
	    		/// Matches by Id; StoreId, CreatedTime and CreatedBy are not changed. Disabled
	    		/// comes from the model, but IsDelete and IsUpload are reset to 0, so updating a
	    		/// deleted type restores it. An Id that matches nothing returns false.
	    		/// </summary>
	    		public bool Update(StockAdjTypeMaster model)
		{
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("update POS_StockAdjType set ");
			strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
			strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
			strSql.Append(" AdjTypeCode = @AdjTypeCode , ");
			strSql.Append(" AdjTypeName = @AdjTypeName , ");
			strSql.Append(" Remark = @Remark , ");
			strSql.Append(" Disabled = @Disabled , ");
			strSql.Append(" IsDelete = @IsDelete , ");
			strSql.Append(" IsUpload = @IsUpload  ");
			strSql.Append(" where Id=@Id  ");
			SQLiteParameter[] parameters ={
				new SQLiteParameter("@Id", DbType.String,50),
				new SQLiteParameter("@LastUpdateTime", DbType.String,19),
				new SQLiteParameter("@LastUpdateBy", DbType.String,50),
				new SQLiteParameter("@AdjTypeCode", DbType.String,30),
				new SQLiteParameter("@AdjTypeName", DbType.String,50),
				new SQLiteParameter("@Remark", DbType.String,100),
				new SQLiteParameter("@Disabled", DbType.Int32,8),
				new SQLiteParameter("@IsDelete", DbType.Int32,8),
				new SQLiteParameter("@IsUpload", DbType.Int32,8)};

			parameters[0].Value = model.Id;
			parameters[1].Value = model.LastUpdateTime;
			parameters[2].Value = model.LastUpdateBy;
			parameters[3].Value = model.AdjTypeCode;
			parameters[4].Value = model.AdjTypeName;
			parameters[5].Value = model.Remark;
			parameters[6].Value = model.Disabled;
			parameters[7].Value = 0;
			parameters[8].Value = 0;

			if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters)>0)
			{
				return true;
			}
			else
			{
				return false;			}
		}
	    	        	/// <summary>
	    /// 删除数据
	    /// </summary>
	    public bool Delete(string Id)
		{
		// Soft delete executed immediately: the row keeps its data with IsDelete=1 and IsUpload=0.
		// A false result means no row had this Id.
		StringBuilder strSql=new StringBuilder();
			strSql.Append(" update  POS_StockAdjType set IsDelete=1,IsUpload=0 ");
			strSql.Append(" where Id=@Id ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)
			};
			parameters[0].Value = Id;

			if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters)>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

        /// <summary>
        /// 删除命令
        /// </summary>
        public DBSQLCommand DeleteCommand(string Id)
    {
            // Same statement as Delete, but returned unexecuted so the caller decides when to run
            // it.
            DBSQLCommand dbcommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
        strSql.Append(" update POS_StockAdjType set IsDelete=1,IsUpload=0 where Id=@Id ");
        SQLiteParameter[] parameters = {
				new SQLiteParameter("@Id", DbType.String,50)};
        parameters[0].Value=Id;
        dbcommand.Sql = strSql.ToString();
        dbcommand.Parameters = parameters;
        return dbcommand;
}
	/// <summary>
	/// 获取总行数
	/// </summary>
	public int GetRecordCount(string strWhere,SQLiteParameter[] parameter)
	{
	    StringBuilder strSql=new StringBuilder();
		// strWhere follows IsDelete=0 directly and must begin with its own connector such as " and
		// ...". A null scalar counts as 0.
		strSql.Append("select count(1) FROM  POS_StockAdjType WHERE IsDelete=0 ");
		if(!string.IsNullOrEmpty(strWhere))
		{
			strSql.Append(strWhere);
		}
		object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(),parameter);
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
	/// 分页获取数据列表
	/// </summary>
	public DataSet GetListByPage(string strWhere,SQLiteParameter[] parameter, int pageSize,  int pageIndex)
	{
	    StringBuilder strSql=new StringBuilder();
		strSql.Append("SELECT * FROM POS_StockAdjType WHERE IsDelete=0 ");
		if(!string.IsNullOrEmpty(strWhere))
		{
			strSql.Append(strWhere);
		}
		// pageIndex starts at 1: with pageSize 10, pageIndex 1 gives offset 0 and pageIndex 2
		// gives offset 10.
		strSql.AppendFormat(@" order by createdTime desc limit {0} offset {1} ",pageSize,((pageIndex-1)*pageSize));

		return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);
	}
	/// <summary>
	/// 数据表映射实体
	/// </summary>
      public List<StockAdjTypeMaster> DataTableToList(DataTable dt)
    {
	   // Null or empty input yields an empty list. All twelve columns are read by name, so the
	   // table must carry every one of them, as a SELECT * from GetList or GetListByPage does.
	   // DBNull values leave the model's default in place.
	   List<StockAdjTypeMaster> modelList = new List<StockAdjTypeMaster>();
	   if (dt != null && dt.Rows.Count > 0)
	   {
		for (int n = 0; n < dt.Rows.Count; n++)
		{
		    DataRow row =dt.Rows[n];
		    StockAdjTypeMaster model = new StockAdjTypeMaster();
		    if (row["Id"] != DBNull.Value)
		    {
			model.Id = row["Id"].ToString();
		    }
		    if (row["StoreId"] != DBNull.Value)
		    {
			model.StoreId = row["StoreId"].ToString();
		    }
		    if (row["LastUpdateTime"] != DBNull.Value)
		    {
			model.LastUpdateTime = row["LastUpdateTime"].ToString();
		    }
		    if (row["LastUpdateBy"] != DBNull.Value)
		    {
			model.LastUpdateBy = row["LastUpdateBy"].ToString();
		    }
		    if (row["AdjTypeCode"] != DBNull.Value)
		    {
			model.AdjTypeCode = row["AdjTypeCode"].ToString();
		    }
		    if (row["AdjTypeName"] != DBNull.Value)
		    {
			model.AdjTypeName = row["AdjTypeName"].ToString();
		    }
		    if (row["Remark"] != DBNull.Value)
		    {
			model.Remark = row["Remark"].ToString();
		    }
		    if (row["Disabled"] != DBNull.Value)
		    {
			model.Disabled =DataParse.GetInt(row["Disabled"].ToString());
		    }
		    if (row["IsDelete"] != DBNull.Value)
		    {
			model.IsDelete = DataParse.GetInt(row["IsDelete"].ToString());
		    }
		    if (row["IsUpload"] != DBNull.Value)
		    {
			model.IsUpload =DataParse.GetInt(row["IsUpload"].ToString());
		    }
		    if (row["CreatedTime"] != DBNull.Value)
		    {
			model.CreatedTime = row["CreatedTime"].ToString();
		    }
		    if (row["CreatedBy"] != DBNull.Value)
		    {
			model.CreatedBy = row["CreatedBy"].ToString();
		    }

		    modelList.Add(model);
		}
	    }
	    return modelList;
	}

      /// <summary>
      /// 获取最大的Code
      /// </summary>
      public int GetMaxCode()
      {
          StringBuilder strSql = new StringBuilder();
          // Only codes exactly four characters long whose rounded numeric value is above 0 count.
          // Text SQLite cannot read as a number converts to 0 and is excluded. Example: "0003",
          // "0012" and "15" give MAX 12, since "15" has length 2; if that value parses as an int,
          // the method returns 13.
          strSql.Append("select MAX(Round(AdjTypeCode,0)) FROM POS_StockAdjType WHERE IsDelete=0 AND Round(AdjTypeCode,0)>0 AND length(AdjTypeCode)=4");
          object maxCodeValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
          // An empty match, or any value int.TryParse rejects, falls through to 1, so numbering
          // starts at 1.
          if (maxCodeValue == null)
          {
              return 1;
          }
          else
          {
              int code = 0;
              if (int.TryParse(maxCodeValue.ToString(), out code))
              {
                  return code + 1;
              }
              return 1;
          }
      }

	/// <summary>
	/// 获取数据列表
	/// </summary>
	public DataSet GetList(string strWhere,SQLiteParameter[] parameter)
	{
	    // Unpaged and unordered; strWhere is appended directly after IsDelete=0, as in
	    // GetRecordCount.
	    StringBuilder strSql=new StringBuilder();
		strSql.Append(" SELECT * ");
		strSql.Append(" FROM POS_StockAdjType ");
		strSql.Append(" WHERE IsDelete=0 ");
		if(!string.IsNullOrEmpty(strWhere))
		{
			strSql.Append(strWhere);
		}

		return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);
	}
}
}
