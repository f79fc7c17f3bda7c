/*
 * Builds SQLite commands that insert, update and soft-delete product image rows in
 * pos_itemspu_image, and counts rows for a given filter. Add, Update and Delete only assemble a
 * DBSQLCommand holding the SQL text and its parameters, so the caller decides when to run them and
 * with which other commands. GetItemSpuImag instead runs its query at once through the shared
 * SQLHelper instance. Every write resets IsUpload to 0, so each change is left marked as not yet
 * uploaded.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
	/// <summary>
	///商品图片数据交互类
	/// </summary>
	public class Itemspu_imageDAL
	{
		/// <summary>
		/// 添加商品图片
		/// </summary>
		/// <param name="model"></param>
		public DBSQLCommand Add(Itemspu_imageMaster model)
		{
			// Nothing is executed here; the returned command carries the statement and its
			// parameters for the caller to run.
			DBSQLCommand cmd = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into pos_itemspu_image(");
			strSql.Append("Id,StoreId,SpuId,SpecsType,SpecsCode,SpecsName,ImageName,IsDelete,CreatedTime,CreatedBy,IsUpload");
			strSql.Append(") values (");
			strSql.Append("@Id,@StoreId,@SpuId,@SpecsType,@SpecsCode,@SpecsName,@ImageName,@IsDelete,@CreatedTime,@CreatedBy,@IsUpload");
			strSql.Append(") ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@SpuId", DbType.String,50),
					new SQLiteParameter("@SpecsType", DbType.String,100),
					new SQLiteParameter("@SpecsCode", DbType.String,100),
					new SQLiteParameter("@SpecsName", DbType.String,50),
					new SQLiteParameter("@ImageName", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.String,10),
					new SQLiteParameter("@CreatedTime", DbType.String,50),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@IsUpload", DbType.Int16,8)};
			// Array slots follow the declaration order above, so adding or reordering a parameter
			// means shifting these indexes too.
			parameters[0].Value = model.id;
			parameters[1].Value = model.StoreId;
			parameters[2].Value = model.SpuId;
			parameters[3].Value = model.SpecsType;
			parameters[4].Value = model.SpecsCode;
			parameters[5].Value = model.SpecsName;
			parameters[6].Value = model.ImageName;
			parameters[7].Value = "0";//未删除
			parameters[8].Value = model.CreatedTime;
			parameters[9].Value = model.CreatedBy;
			parameters[10].Value = 0;//未上传
			cmd.Sql = strSql.ToString();
			cmd.Parameters = parameters;
			return cmd;
		}

		/// <summary>
		/// 修改商品图片 如果商品规格修改，会清空原来的规格值
		/// 解决办法：不修改值
		/// </summary>
		/// <param name="model"></param>
		public DBSQLCommand Update(Itemspu_imageMaster model)
		{
			DBSQLCommand cmd = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update pos_itemspu_image set ");
			strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
			strSql.Append(" LastUpdateBy = @LastUpdateBy,");
			strSql.Append(" ImageName = @ImageName,");
			strSql.Append(" IsDelete=0,");//未删除
			strSql.Append(" IsUpload=0");//未上传
			// Matches on SpuId rather than Id, so every image row of that product gets the new
			// image name and is revived from soft deletion; when no row matches, the table is left
			// unchanged.
			strSql.Append(" where SpuId=@SpuId  ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@SpuId", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@ImageName", DbType.String,50)};
			// Parameter order here differs from the SQL text, which does no harm because the
			// parameters are bound by name.
			parameters[0].Value = model.SpuId;
			parameters[1].Value = model.LastUpdateTime;
			parameters[2].Value = model.LastUpdateBy;
			parameters[3].Value = model.ImageName;
			cmd.Sql = strSql.ToString();
			cmd.Parameters = parameters;
			return cmd;
		}
		/// <summary>
		/// 删除商品图片
		/// </summary>
		public DBSQLCommand Delete(string spuID)
		{
			DBSQLCommand cmd = new DBSQLCommand();
			StringBuilder strSql = new StringBuilder();
			// Soft delete: rows stay in the table with IsDelete=1, and IsUpload=0 marks the
			// deletion as still to be uploaded.
			strSql.Append("Update pos_itemspu_image set IsDelete=1,IsUpload=0");
			strSql.Append(" where spuID=@spuID ");
			SQLiteParameter[] parameters = {
					new SQLiteParameter("@spuID", DbType.String,50)
					};
			parameters[0].Value = spuID;

			cmd.Sql = strSql.ToString();
			cmd.Parameters = parameters;
			return cmd;
		}

		/// <summary>
		/// 判断数据库中是否存在这个SpuId的值
		/// </summary>
		/// <param name="strWhere"></param>
		/// <param name="parameter"></param>
		/// <returns></returns>
		public int GetItemSpuImag(string strWhere, SQLiteParameter[] parameter)
		{
			StringBuilder strSql = new StringBuilder();
			// WHERE 1=1 lets strWhere be appended as is, so it must begin with a connector such as
			// " and SpuId=@SpuId". No IsDelete filter is applied, so soft-deleted rows are counted
			// too.
			strSql.Append("SELECT count(1) FROM pos_itemspu_image WHERE 1=1");
			if (!string.IsNullOrEmpty(strWhere))
			{
				strSql.Append(strWhere);
			}
			object count = DrasaRia.TData.SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
			if (count == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(count);
			}
		}
	}
}
