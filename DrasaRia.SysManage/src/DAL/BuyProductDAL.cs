/*
 * Builds SQLite statements for the POS_BuyProduct table and maps its rows to BuyProductMaster
 * entities. AddDBSQLCommand and DeleteAllCommand only return a DBSQLCommand holding SQL text and
 * parameters, leaving execution to the caller. The read methods run at once through the shared
 * SQLHelper instance and return a DataSet, a count or an entity. GetModel and DataTableToList both
 * send each row through DataRowToModel, so the column-to-property mapping lives in one place.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
namespace DrasaRia.SysManage.DAL
{
	/// <summary>
	/// 数据访问类:BuyProduct
	/// </summary>
	public class BuyProductDAL
	{
		public BuyProductDAL()
		{}
		#region  BasicMethod



		/// <summary>
		/// 增加一条数据
		/// </summary>
		public DBSQLCommand AddDBSQLCommand(DrasaRia.SysManage.Entity.BuyProductMaster model)
		{
            DBSQLCommand dbSQLCommand = new DBSQLCommand();
			StringBuilder strSql=new StringBuilder();
			//增加判断，是否存在此记录，如果是，则删除后再添加(update类型的方法不会自主删除或添加;)
			strSql.Append("replace into POS_BuyProduct(");
			strSql.Append("id,productId,productName,expireTime)");
			strSql.Append(" values (");
			strSql.Append("@id,@productId,@productName,@expireTime)");

			// The assignments below address these parameters by index, so reordering this array
			// changes which value binds to which name; declared sizes are 50, and 10 for
			// expireTime.
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", System.Data.DbType.String,50),
                    new SQLiteParameter("@productId", System.Data.DbType.String,50),
					new SQLiteParameter("@productName", System.Data.DbType.String,50),
					new SQLiteParameter("@expireTime", System.Data.DbType.String,10)};
            
            parameters[0].Value = model.productId;
            parameters[1].Value = model.productId;
			parameters[2].Value = model.productName;
			parameters[3].Value = model.expireTime;

            // Nothing is executed here; the caller decides when and how to run the returned
            // command.
            dbSQLCommand.Sql = strSql.ToString();
            dbSQLCommand.Parameters = parameters;
            return dbSQLCommand;
		}
        /// <summary>
        /// 删除所有记录
        /// </summary>
        public DBSQLCommand DeleteAllCommand()
        {
            DBSQLCommand dbSQLCommand = new DBSQLCommand();
             StringBuilder strSql = new StringBuilder();
             // No parameters are assigned, since the statement takes none.
             strSql.Append("DELETE FROM  POS_BuyProduct ; ");
            dbSQLCommand.Sql = strSql.ToString();
            return dbSQLCommand;
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DrasaRia.SysManage.Entity.BuyProductMaster GetModel(string id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,productId,productName,expireTime from POS_BuyProduct ");
			strSql.Append(" where id=@id ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", System.Data.DbType.String,50)			};
			parameters[0].Value = id;

			DrasaRia.SysManage.Entity.BuyProductMaster model=new DrasaRia.SysManage.Entity.BuyProductMaster();
			DataSet ds=SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameters);
			// Only the first matching row is used; with no match the method returns null rather
			// than an empty entity.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DrasaRia.SysManage.Entity.BuyProductMaster DataRowToModel(DataRow row)
		{
			DrasaRia.SysManage.Entity.BuyProductMaster model=new DrasaRia.SysManage.Entity.BuyProductMaster();
			// A null row still yields a new entity with every property unset, so this method never
			// returns null and DataTableToList's null check never drops a row.
			if (row != null)
			{
				if(row["id"]!=null)
				{
					model.id=row["id"].ToString();
				}
				if(row["productId"]!=null)
				{
					model.productId=row["productId"].ToString();
				}
				if(row["productName"]!=null)
				{
					model.productName=row["productName"].ToString();
				}
				if(row["expireTime"]!=null)
				{
					model.expireTime=row["expireTime"].ToString();
				}
			}
			return model;
		}

        /// <summary>
        /// 将查询datatable转化为集合对象
        /// </summary>
        public List<DrasaRia.SysManage.Entity.BuyProductMaster> DataTableToList(DataTable dt)
        {
            List<DrasaRia.SysManage.Entity.BuyProductMaster> modelList = new List<DrasaRia.SysManage.Entity.BuyProductMaster>();
            // An empty table gives an empty list, not null.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                DrasaRia.SysManage.Entity.BuyProductMaster model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = DataRowToModel(dt.Rows[n]);
                    if (model != null)
                    {
                        modelList.Add(model);
                    }
                }
            }
            return modelList;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select id,productId,productName,expireTime ");
			strSql.Append(" FROM POS_BuyProduct ");
			// strWhere must not be null because Trim is called on it; an empty or whitespace-only
			// filter selects every row, and other text is appended as raw SQL.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// No parameters are passed, so any filter values must already be written into
			// strWhere.
			return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM POS_BuyProduct ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
			// A null scalar result is reported as 0; otherwise the count(1) value is converted to
			// int.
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
		public DataSet GetListByPage(string strWhere, string orderby, int pageSize, int pageIndex)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_BuyProduct WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Pages are 1-based: pageSize 20 and pageIndex 3 give limit 20 offset 40, rows 41 to
            // 60. strWhere is appended directly after WHERE 1=1, so it must begin with its own
            // connector such as " and ...".
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
        }

		#endregion  BasicMethod
	}
}
