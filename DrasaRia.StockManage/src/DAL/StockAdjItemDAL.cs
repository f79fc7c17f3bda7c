/*
 * Builds SQL for the POS_StockAdjItem table in a local SQLite database and maps query results back
 * to StockAdjItemMaster objects. The write methods (Add, Update, Delete, DeleteStockAdjItem) only
 * assemble a DBSQLCommand holding SQL text and parameters, and the caller must execute it. The
 * read methods run their query at once through the shared SQLHelper instance. Deletion is soft:
 * rows get IsDelete=1, and each read starts from an IsDelete=0 condition that the caller's filter
 * is appended to. DataTableToList turns the returned tables into entity lists.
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
*		数据访问类:StockAdjItem
*/
namespace DrasaRia.StockManage.DAL
{
    	public class StockAdjItemDAL
	{
	    		/// <summary>
	    		/// Values are set by array index, so parameters[i] must stay at the same position
	    		/// as its declaration. IsDelete and IsUpload are written as 0 whatever the model
	    		/// holds, so each new line starts active with IsUpload 0.
	    		/// </summary>
	    		public DBSQLCommand Add(StockAdjItemMaster model)
		{
		    DBSQLCommand dbcommand = new DBSQLCommand();
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into POS_StockAdjItem(");
			strSql.Append("id,StockAdjId,CreatedBy,StoreId,ItemId,ItemCode,Qty,IsDelete,IsUpload,CreatedTime,PurchasePrice,LossAmt,ItemName");
			strSql.Append(") values (");
			strSql.Append("@id,@StockAdjId,@CreatedBy,@StoreId,@ItemId,@ItemCode,@Qty,@IsDelete,@IsUpload,@CreatedTime,@PurchasePrice,@LossAmt,@ItemName");
			strSql.Append(") ");
			SQLiteParameter[] parameters ={
				new SQLiteParameter("@id", DbType.String,50),
				new SQLiteParameter("@StockAdjId", DbType.String,50),
				new SQLiteParameter("@CreatedBy", DbType.String,50),
				new SQLiteParameter("@StoreId", DbType.String,50),
				new SQLiteParameter("@ItemId", DbType.String,50),
				new SQLiteParameter("@ItemCode", DbType.String,30),
				new SQLiteParameter("@Qty", DbType.Decimal,8),
				new SQLiteParameter("@IsDelete", DbType.Int32,8),
				new SQLiteParameter("@IsUpload", DbType.Int32,8),
				new SQLiteParameter("@CreatedTime", DbType.String,19),
                new SQLiteParameter("@PurchasePrice", DbType.Decimal,19),
                 new SQLiteParameter("@LossAmt", DbType.Decimal,19),
                                   new SQLiteParameter("@ItemName", DbType.String,100)
};

			parameters[0].Value = model.id;
            parameters[1].Value = model.StockAdjId;
			parameters[2].Value = model.CreatedBy;
			parameters[3].Value = model.StoreId;
			parameters[4].Value = model.ItemId;
			parameters[5].Value = model.ItemCode;
			parameters[6].Value = model.Qty;
			parameters[7].Value = 0;
			parameters[8].Value = 0;
			parameters[9].Value = model.CreatedTime;
            parameters[10].Value=model.PurchasePrice;
		   parameters[11].Value=model.LossAmt;
		    parameters[12].Value=model.ItemName;

		    dbcommand.Sql = strSql.ToString();
		    dbcommand.Parameters = parameters;
		    return dbcommand;
		}
	    		/// <summary>
	    		/// Matches by id only, so StockAdjId, StoreId, CreatedBy and CreatedTime keep their
	    		/// stored values; the command is built but not run.
	    		/// </summary>
	    		public DBSQLCommand Update(StockAdjItemMaster model)
		{
		    DBSQLCommand dbcommand = new DBSQLCommand();
		    StringBuilder strSql=new StringBuilder();
			strSql.Append("update POS_StockAdjItem set ");
			strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
			strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
			strSql.Append(" ItemId = @ItemId , ");
			strSql.Append(" ItemCode = @ItemCode , ");
			strSql.Append(" Qty = @Qty , ");
			strSql.Append(" IsDelete = @IsDelete , ");
			strSql.Append(" IsUpload = @IsUpload, ");
		     strSql.Append(" PurchasePrice = @PurchasePrice, ");
		     strSql.Append(" LossAmt = @LossAmt,");
             strSql.Append(" ItemName = @ItemName");
			// ItemName is the last SET column and has no trailing comma, so a column appended
			// after it needs a comma added on the ItemName line.
			strSql.Append(" where id=@id  ");
			SQLiteParameter[] parameters ={
				new SQLiteParameter("@id", DbType.String,50),
				new SQLiteParameter("@LastUpdateTime", DbType.String,19),
				new SQLiteParameter("@LastUpdateBy", DbType.String,50),
				new SQLiteParameter("@ItemId", DbType.String,50),
				new SQLiteParameter("@ItemCode", DbType.String,30),
				new SQLiteParameter("@Qty", DbType.Decimal,8),
				new SQLiteParameter("@IsDelete", DbType.Int32,8),
				new SQLiteParameter("@IsUpload", DbType.Int32,8),
		new SQLiteParameter("@PurchasePrice", DbType.Decimal,19),
		new SQLiteParameter("@LossAmt", DbType.Decimal,19),
		                    new SQLiteParameter("@ItemName", DbType.String,100)
};

			parameters[0].Value = model.id;
			parameters[1].Value = model.LastUpdateTime;
			parameters[2].Value = model.LastUpdateBy;
			parameters[3].Value = model.ItemId;
			parameters[4].Value = model.ItemCode;
			parameters[5].Value = model.Qty;
			// Every update resets IsDelete and IsUpload to 0, so updating a soft-deleted line
			// reactivates it and any updated line gets IsUpload 0 again.
			parameters[6].Value = 0;
			parameters[7].Value = 0;
		parameters[8].Value=model.PurchasePrice;
		parameters[9].Value=model.LossAmt;
		parameters[10].Value=model.ItemName;
		    dbcommand.Sql = strSql.ToString();
		    dbcommand.Parameters = parameters;
		    return dbcommand;
		}
	    /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string id)
        {
            // Soft delete of one line: the row stays in the table with IsDelete=1 and IsUpload=0,
            // and the reads in this class stop returning it.
            DBSQLCommand dbcommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update   POS_StockAdjItem set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where id=@id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50)			};
            parameters[0].Value = id;

            dbcommand.Sql = strSql.ToString();
            dbcommand.Parameters = parameters;
            return dbcommand;
        }
        /// <summary>
        /// 删除STOCKADJ的相关的明细
        /// </summary>
        public DBSQLCommand DeleteStockAdjItem(string StockAdjId)
        {
            DBSQLCommand dbcommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Soft-deletes all lines of one adjustment in a single statement; an adjustment with
            // no lines simply matches zero rows.
            strSql.Append(" Update    POS_StockAdjItem  set IsDelete=1,IsUpload=0");
            strSql.Append(" where StockAdjId=@StockAdjId");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@StockAdjId", DbType.String,50)			};
            parameters[0].Value = StockAdjId;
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
		// strWhere is appended straight after this condition with no joining keyword, so it must
		// bring its own connector, e.g. " and StockAdjId=@StockAdjId", with a matching entry in
		// parameter.
		strSql.Append("select count(1) FROM  POS_StockAdjItem WHERE IsDelete=0 ");
		if(!string.IsNullOrEmpty(strWhere))
		{
			strSql.Append(strWhere);
		}
		object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(),parameter);
		// A null scalar is treated as zero rows; otherwise the count(1) value is converted to int.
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
		strSql.Append("SELECT * FROM POS_StockAdjItem WHERE IsDelete=0 ");
		if(!string.IsNullOrEmpty(strWhere))
		{
			strSql.Append(strWhere);
		}
		// pageIndex is 1-based: pageSize 20 and pageIndex 3 give offset (3-1)*20 = 40, i.e. rows
		// 41 to 60, newest createdTime first.
		strSql.AppendFormat(@" order by createdTime desc limit {0} offset {1} ",pageSize,((pageIndex-1)*pageSize));

		return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);
	}
	/// <summary>
	/// 数据表映射实体
	/// </summary>
      public List<StockAdjItemMaster> DataTableToList(DataTable dt,params int[] qtynumber)
    {
	   // A null or empty table gives an empty list. Columns id through PurchasePrice are read by
	   // name without checking they exist, so the table must contain them or the row indexer
	   // throws. Only LossAmt and SelfNum are optional, so tables with or without them both map;
	   // SelfNum is selected by GetStockAdjItem. DBNull values leave the model's default.
	   List<StockAdjItemMaster> modelList = new List<StockAdjItemMaster>();
	   if (dt != null && dt.Rows.Count > 0)
	   {
		for (int n = 0; n < dt.Rows.Count; n++)
		{
		    DataRow row =dt.Rows[n];
		    StockAdjItemMaster model = new StockAdjItemMaster();
		    if (row["id"] != DBNull.Value)
		    {
			model.id = row["id"].ToString();
		    }
		    if(row["StockAdjId"]!=DBNull.Value)
		    {
                model.StockAdjId = row["StockAdjId"].ToString( );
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
		    if (row["StoreId"] != DBNull.Value)
		    {
			model.StoreId = row["StoreId"].ToString();
		    }
		    if (row["ItemId"] != DBNull.Value)
		    {
			model.ItemId = row["ItemId"].ToString();
		    }
		    if (row["ItemCode"] != DBNull.Value)
		    {
			model.ItemCode = row["ItemCode"].ToString();
		    }
		    if (row["Qty"] != DBNull.Value)
		    {
			// Only Qty gets the caller's qtynumber arguments; PurchasePrice and LossAmt are parsed
			// without them.
			model.Qty =  DataParse.GetDecimal(row["Qty"].ToString(),qtynumber);
		    }
		    if (row["IsDelete"] != DBNull.Value)
		    {
			model.IsDelete =DataParse.GetInt(row["IsDelete"].ToString());
		    }
		    if (row["IsUpload"] != DBNull.Value)
		    {
			model.IsUpload = DataParse.GetInt(row["IsUpload"].ToString());
		    }
		    if (row["CreatedTime"] != DBNull.Value)
		    {
			model.CreatedTime = row["CreatedTime"].ToString();
		    }
		    if (row["ItemName"] != DBNull.Value)
		    {
		        model.ItemName = row["ItemName"].ToString();
		    }
		    if (row["PurchasePrice"] != DBNull.Value)
		    {
		        model.PurchasePrice=DataParse.GetDecimal(row["PurchasePrice"].ToString());
		    }
		    if (dt.Columns.Contains("LossAmt") && row["LossAmt"] != DBNull.Value)
		    {
		        model.LossAmt =DataParse.GetDecimal(row["LossAmt"].ToString());
		    }
            if (dt.Columns.Contains("SelfNum") && row["SelfNum"] != DBNull.Value)
            {
                model.SelfNum = row["SelfNum"].ToString();
            }
            modelList.Add(model);
            }
		}
	    return modelList;
	}
	/// <summary>
	/// 获取数据列表
	/// </summary>
	public DataSet GetList(string strWhere,SQLiteParameter[] parameter)
	{
	    StringBuilder strSql=new StringBuilder();
		strSql.Append(" SELECT * ");
		strSql.Append(" FROM POS_StockAdjItem ");
		strSql.Append(" WHERE IsDelete=0 ");
		if(!string.IsNullOrEmpty(strWhere))
		{
			strSql.Append(strWhere);
		}

		return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);
	}
    /// <summary>
    /// 获取盘点的数据
    /// </summary>
	    public DataSet GetStockAdjItem(string strWhere, SQLiteParameter[] parameter)
    {
        StringBuilder strSql = new StringBuilder();
        // The join is wrapped in derived table K so the IsDelete=0 filter and strWhere see the
        // output column names, including the merged ItemName, ItemCode1, RetailPrice and SelfNum.
        // LEFT JOIN keeps lines whose ItemId has no POS_Item row; their catalog columns come back
        // NULL. IFNULL prefers the name stored on the line and falls back to the catalog name.
        strSql.Append(@"SELECT * FROM (
                                    SELECT S.id ,
	                                    S.StockAdjId ,
	                                    S.StoreId ,
	                                    S.ItemId,
	                                    S.ItemCode ,
	                                    S.Qty ,
	                                    S.IsDelete ,
	                                    S.IsUpload ,
	                                    S.CreatedTime ,
	                                    S.CreatedBy ,
	                                    S.LastUpdateTime ,
	                                    S.LastUpdateBy ,
	                                    S.LossAmt ,
	                                    S.PurchasePrice ,
	                                    IFNULL(S.ItemName ,I.ItemName) ItemName ,
                                    I.ItemCode as ItemCode1 ,I.RetailPrice,I.SelfNum  
                                    FROM POS_StockAdjItem S LEFT JOIN POS_Item I ON S.ItemId=I.Id) K where IsDelete=0");



        // Filters refer to K's columns; the catalog code is ItemCode1 because ItemCode is the
        // line's own value.
        if (!string.IsNullOrEmpty(strWhere))
		{
			strSql.Append(strWhere);
		}

        return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
    }
}
}
