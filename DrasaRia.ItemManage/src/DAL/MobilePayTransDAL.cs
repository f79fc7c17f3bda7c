/*
 * Reads and writes mobile payment transaction rows in POS_MobilePayTrans, running each statement
 * right away through the shared SQLHelper instance. Writes report true when at least one row was
 * affected. Deletion is soft: rows keep their data with IsDelete=1. The count, list and paging
 * queries all filter on IsDelete=0 before appending the caller's extra condition. DataTableToList
 * turns a table from GetList or GetListByPage into entity objects marked as unmodified.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Collections.Generic;
namespace DrasaRia.ItemManage.DAL
{
	/// <summary>
	/// 数据访问类:MobilePayTransDAL
	/// </summary>
	public class MobilePayTransDAL
	{
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(DrasaRia.ItemManage.Entity.MobilePayTransMaster model)
		{
			
			StringBuilder strSql=new StringBuilder();
			// REPLACE, unlike INSERT, lets a row that clashes with an existing unique key be
			// replaced instead of failing, so saving the same transaction again overwrites it.
			strSql.Append("REPLACE into POS_MobilePayTrans(");
			strSql.Append("Id,StoreId,CreatedTime,PayStatus,Define1,Define2,POSId,TransId,sellAmount,AliWXTransId,IsUpload,IsDelete,PayCode");
			strSql.Append(") values (");
			strSql.Append("@Id,@StoreId,@CreatedTime,@PayStatus,@Define1,@Define2,@POSId,@TransId,@sellAmount,@AliWXTransId,@IsUpload,@IsDelete,@PayCode");
			strSql.Append(") ");

			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50 ),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@PayStatus", DbType.String,10),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@POSId", DbType.String,2),
					new SQLiteParameter("@TransId", DbType.String,50),
					new SQLiteParameter("@sellAmount", DbType.Decimal,8),
					new SQLiteParameter("@AliWXTransId", DbType.String,50),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@PayCode", DbType.String,10)};
			parameters[0].Value = model.Id;
			parameters[1].Value = model.StoreId;
			parameters[2].Value = model.CreatedTime;
			parameters[3].Value = model.PayStatus;
			parameters[4].Value = model.Define1;
			parameters[5].Value = model.Define2;
			parameters[6].Value = model.POSId;
			parameters[7].Value = model.TransId;
			parameters[8].Value = model.sellAmount;
			parameters[9].Value = model.AliWXTransId;
			// The upload and delete flags are set to 0 here whatever the model holds, so a row
			// saved through Add is live and pending upload; Update, by contrast, copies both flags
			// from the model.
			parameters[10].Value = 0;
			parameters[11].Value = 0;
			parameters[12].Value = model.PayCode;

			// Returns true only if at least one row was written; nothing is caught here, so any
			// exception from the helper reaches the caller.
			if (DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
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
		public bool Update(DrasaRia.ItemManage.Entity.MobilePayTransMaster model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update POS_MobilePayTrans set ");
			strSql.Append(" Id = @Id , ");
			strSql.Append(" StoreId = @StoreId , ");
			strSql.Append(" CreatedTime = @CreatedTime , ");
			strSql.Append(" PayStatus = @PayStatus , ");
			strSql.Append(" Define1 = @Define1 , ");
			strSql.Append(" Define2 = @Define2 , ");
			strSql.Append(" POSId = @POSId , ");
			strSql.Append(" TransId = @TransId , ");
			strSql.Append(" sellAmount = @sellAmount , ");
			strSql.Append(" AliWXTransId = @AliWXTransId , ");
			strSql.Append(" IsUpload = @IsUpload , ");
			strSql.Append(" IsDelete = @IsDelete , ");
			strSql.Append(" PayCode = @PayCode  ");
			// @Id appears in both the SET list and the WHERE clause with one parameter value, so
			// the row keeps its key and only the row with that Id changes; no match returns false.
			strSql.Append(" where Id=@Id  ");

			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,0),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@PayStatus", DbType.String,10),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@POSId", DbType.String,2),
					new SQLiteParameter("@TransId", DbType.String,50),
					new SQLiteParameter("@sellAmount", DbType.Decimal,8),
					new SQLiteParameter("@AliWXTransId", DbType.String,50),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@PayCode", DbType.String,10)};
			parameters[0].Value = model.Id;
			parameters[1].Value = model.StoreId;
			parameters[2].Value = model.CreatedTime;
			parameters[3].Value = model.PayStatus;
			parameters[4].Value = model.Define1;
			parameters[5].Value = model.Define2;
			parameters[6].Value = model.POSId;
			parameters[7].Value = model.TransId;
			parameters[8].Value = model.sellAmount;
			parameters[9].Value = model.AliWXTransId;
			// Unlike Add, the flags come from the model, so a caller must set IsUpload and
			// IsDelete to the intended values or the model's current values are written.
			parameters[10].Value = model.IsUpload;
			parameters[11].Value = model.IsDelete;
			parameters[12].Value = model.PayCode;

			if (DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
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
		public bool Delete( string Id )
		{
			
			StringBuilder strSql=new StringBuilder();
			// Marks the row deleted and not uploaded while keeping its data; false means no row
			// had that Id.
			strSql.Append(" update  POS_MobilePayTrans set IsDelete=1,IsUpload=0 ");
			strSql.Append(" where Id=@Id ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,0)			};
			parameters[0].Value = Id;

			if (DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
		{
			StringBuilder strSql=new StringBuilder();
			// IsDelete=0 is built in, so strWhere is appended directly and must begin with a
			// connector such as " and PayStatus=@PayStatus"; a null scalar is reported as 0.
			strSql.Append("select count(1) FROM  POS_MobilePayTrans WHERE IsDelete=0 ");
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(strWhere);
			}
			object countValue = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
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
		public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM POS_MobilePayTrans WHERE IsDelete=0 ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(strWhere);
			}
			// pageIndex is 1-based. With pageSize 20 and pageIndex 3, the offset is (3 - 1) * 20 =
			// 40, giving rows 41 to 60 in descending createdTime order. strWhere must not carry
			// its own ORDER BY or LIMIT, since these clauses are appended after it.
			strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
			return DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
		}

		
		/// <summary>
		/// 得到你想要的数据
		/// </summary>
		/// <param name="dt"></param>
		/// <returns></returns>
		public List<DrasaRia.ItemManage.Entity.MobilePayTransMaster> DataTableToList(DataTable dt)
		{
			List<DrasaRia.ItemManage.Entity.MobilePayTransMaster> modelList = new List<DrasaRia.ItemManage.Entity.MobilePayTransMaster>();
			// A null or empty table yields an empty list, never null.
			if (dt != null && dt.Rows.Count > 0)
			{
				for (int n = 0; n < dt.Rows.Count; n++)
				{
					DataRow dr = dt.Rows[n];
					DrasaRia.ItemManage.Entity.MobilePayTransMaster model = new DrasaRia.ItemManage.Entity.MobilePayTransMaster();
					// Each column is copied only when it is not DBNull, so a null column leaves
					// the entity's default value. Every column named here must exist in the table,
					// or the row indexer throws.
					if (dr["Id"] != DBNull.Value)
					{
						model.Id = dr["Id"].ToString();
					}
					if (dr["StoreId"] != DBNull.Value)
					{
						model.StoreId = dr["StoreId"].ToString();
					}
					if (dr["CreatedTime"] != DBNull.Value)
					{
						model.CreatedTime = dr["CreatedTime"].ToString();
					}
					if (dr["PayStatus"] != DBNull.Value)
					{
						model.PayStatus = dr["PayStatus"].ToString();
					}
					if (dr["Define1"] != DBNull.Value)
					{
						model.Define1 = dr["Define1"].ToString();
					}
					if (dr["Define2"] != DBNull.Value)
					{
						model.Define2 = dr["Define2"].ToString();
					}
					if (dr["POSId"] != DBNull.Value)
					{
						model.POSId = dr["POSId"].ToString();
					}
					if (dr["TransId"] != DBNull.Value)
					{
						model.TransId = dr["TransId"].ToString();
					}
					if (dr["sellAmount"] != DBNull.Value)
					{
						// Numeric columns are parsed by DataParse from their string form rather
						// than cast directly.
						model.sellAmount = DataParse.GetDecimal(dr["sellAmount"].ToString());
					}
					if (dr["AliWXTransId"] != DBNull.Value)
					{
						model.AliWXTransId = dr["AliWXTransId"].ToString();
					}
					if (dr["IsUpload"] != DBNull.Value)
					{
						model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
					}
					if (dr["IsDelete"] != DBNull.Value)
					{
						model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
					}
					if(dr["PayCode"]!=DBNull.Value)
					{
						model.PayCode= dr["PayCode"].ToString();
					}
					// Marks the entity as matching the database, so it starts out unchanged after
					// loading.
					model.ObjectState = DataState.UnModify;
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
			StringBuilder strSql=new StringBuilder();
			// Returns every live row that matches strWhere, with no ordering or paging; strWhere
			// must begin with a connector such as " and" because it follows IsDelete=0.
			strSql.Append(" SELECT * ");
			strSql.Append(" FROM POS_MobilePayTrans ");
			strSql.Append(" WHERE IsDelete=0 ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(strWhere);
			}
			return DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
		}

	}
}
