/*
 * Builds and runs the SQL for price-adjustment headers in POS_AdjustPriceH and for the price
 * columns of items in POS_Item and POS_ItemSpu. The write methods Add, Update, Delete, Take and
 * the price updaters only return a DBSQLCommand that holds SQL text and bound parameters, and the
 * caller runs it. The read methods and AdjustDelete run their SQL at once through
 * SQLHelper.GetInstance().GetSQLHelper(). A header is deleted by setting IsDelete to 1, and the
 * count and list queries skip those rows with IsDelete=0. GetRecordCount and GetListByPage share
 * the same base filter, so one strWhere and parameter set gives a total that matches the pages.
 * DataTableToList turns the DataSet rows from the list queries into AdjustPriceHMaster objects.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 调价数据层
    /// </summary>
    public class AdjustPriceDAL
    {
        #region 添加
        /// <summary>
        /// 添加调价
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(AdjustPriceHMaster model)
        {
            // Nothing runs here. The returned command holds the insert text and its parameters for
            // the caller to run.
            DBSQLCommand dBSql = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_AdjustPriceH(");
            // The column list, the placeholder list and the parameter array below must stay in the
            // same order, because the values are set by array position and not by name.
            strSql.Append("Id,StoreId,ApproedByName,ApproedDate,IsDelete,IsUpload,CreatedTime,CreatedBy,AdjPDate,AdjPNo,AdjPType,HandleBy,HandleByName,AdjRemark,AdjPStatuts,ApproedBy");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@ApproedByName,@ApproedDate,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@AdjPDate,@AdjPNo,@AdjPType,@HandleBy,@HandleByName,@AdjRemark,@AdjPStatuts,@ApproedBy");
            strSql.Append(") ");
            // The assignments below rely on this order. Index 0 is @Id, index 4 is @IsDelete,
            // index 5 is @IsUpload and index 15 is @ApproedBy.
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@ApproedByName", DbType.String,20),
					new SQLiteParameter("@ApproedDate", DbType.String,10),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@AdjPDate", DbType.String,10),
					new SQLiteParameter("@AdjPNo", DbType.String,20),
					new SQLiteParameter("@AdjPType", DbType.String,5),
					new SQLiteParameter("@HandleBy", DbType.String,50),
					new SQLiteParameter("@HandleByName", DbType.String,20),
					new SQLiteParameter("@AdjRemark", DbType.String,100),
					new SQLiteParameter("@AdjPStatuts", DbType.String,1),
					new SQLiteParameter("@ApproedBy", DbType.String,50)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.ApproedByName;
            parameters[3].Value = model.ApproedDate;
            // IsDelete and IsUpload are written as 0 whatever the model holds. The new header
            // therefore passes the IsDelete=0 filter of the count and list queries, and it starts
            // with IsUpload 0.
            parameters[4].Value = 0;
            parameters[5].Value = 0;
            // Add writes only CreatedTime and CreatedBy. LastUpdateTime and LastUpdateBy are
            // written by Update.
            parameters[6].Value = model.CreatedTime;
            parameters[7].Value = model.CreatedBy;
            parameters[8].Value = model.AdjPDate;
            parameters[9].Value = model.AdjPNo;
            parameters[10].Value = model.AdjPType;
            parameters[11].Value = model.HandleBy;
            parameters[12].Value = model.HandleByName;
            parameters[13].Value = model.AdjRemark;
            parameters[14].Value = model.AdjPStatuts;
            parameters[15].Value = model.ApproedBy;

            // The command needs both Sql and Parameters, because every placeholder in the text is
            // bound from this array.
            dBSql.Sql = strSql.ToString();
            dBSql.Parameters = parameters;

            return dBSql;
        }
        #endregion

        #region 修改
        /// <summary>
        /// 修改调价
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Update(AdjustPriceHMaster model)
        {
            // The row is matched by Id. The SET list leaves Id, StoreId, CreatedTime and CreatedBy
            // alone, so those keep the values that Add wrote.
            DBSQLCommand dBSql = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_AdjustPriceH set ");
            strSql.Append(" ApproedByName = @ApproedByName , ");
            strSql.Append(" ApproedDate = @ApproedDate , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" AdjPDate = @AdjPDate , ");
            strSql.Append(" AdjPNo = @AdjPNo , ");
            strSql.Append(" AdjPType = @AdjPType , ");
            strSql.Append(" HandleBy = @HandleBy , ");
            strSql.Append(" HandleByName = @HandleByName , ");
            strSql.Append(" AdjRemark = @AdjRemark , ");
            strSql.Append(" AdjPStatuts = @AdjPStatuts , ");
            strSql.Append(" ApproedBy = @ApproedBy  ");
            strSql.Append(" where Id=@Id  ");
            // This array follows the Add layout, except that index 6 and index 7 hold
            // @LastUpdateTime and @LastUpdateBy in place of the created fields.
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@ApproedByName", DbType.String,20),
					new SQLiteParameter("@ApproedDate", DbType.String,10),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@AdjPDate", DbType.String,10),
					new SQLiteParameter("@AdjPNo", DbType.String,20),
					new SQLiteParameter("@AdjPType", DbType.String,5),
					new SQLiteParameter("@HandleBy", DbType.String,50),
					new SQLiteParameter("@HandleByName", DbType.String,20),
					new SQLiteParameter("@AdjRemark", DbType.String,100),
					new SQLiteParameter("@AdjPStatuts", DbType.String,1),
					new SQLiteParameter("@ApproedBy", DbType.String,50)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.ApproedByName;
            parameters[3].Value = model.ApproedDate;
            // Every update resets IsDelete and IsUpload to 0. A header that was soft-deleted shows
            // up again in the IsDelete=0 queries after it is updated.
            parameters[4].Value = 0;
            parameters[5].Value = 0;
            parameters[6].Value = model.LastUpdateTime;
            parameters[7].Value = model.LastUpdateBy;
            parameters[8].Value = model.AdjPDate;
            parameters[9].Value = model.AdjPNo;
            parameters[10].Value = model.AdjPType;
            parameters[11].Value = model.HandleBy;
            parameters[12].Value = model.HandleByName;
            parameters[13].Value = model.AdjRemark;
            parameters[14].Value = model.AdjPStatuts;
            parameters[15].Value = model.ApproedBy;

            dBSql.Sql = strSql.ToString();
            dBSql.Parameters = parameters;

            return dBSql;
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除调价
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public DBSQLCommand Delete(string Id)
        {
            // Delete only returns the command. AdjustDelete, further down, runs at once and also
            // marks the store and detail rows.
            DBSQLCommand dBSql = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // The row stays in the table with IsDelete set to 1, which hides it from
            // GetRecordCount, GetListByPage and GetList. IsUpload is reset to 0 along with it.
            strSql.Append(" update  POS_AdjustPriceH set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@Id",DbType.String,50)
			};
            parameters[0].Value = Id;

            dBSql.Sql = strSql.ToString();
            dBSql.Parameters = parameters;

            return dBSql;
        }
        #endregion

        #region 分页相关
        /// <summary>
        /// 获取记录条数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The caller's strWhere is appended right after IsDelete=0, so it must start with its
            // own " and ", and its placeholders must be present in parameter.
            strSql.Append("select count(1) FROM  POS_AdjustPriceH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Unlike the command builders, this method runs the query straight away on the shared
            // helper instance.
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar counts as 0. Any other result, such as the Int64 that SQLite returns
            // for count(1), is converted with Convert.ToInt32.
            if (count == null)
                return 0;
            else
                return Convert.ToInt32(count);
        }

        /// <summary>
        /// 分页获取列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // This uses the same base filter as GetRecordCount, so passing the same strWhere and
            // parameters to both keeps the page count and the page contents consistent.
            strSql.Append("SELECT * FROM POS_AdjustPriceH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Rows are sorted newest CreatedTime first. The offset is (pageIndex-1)*pageSize. With
            // pageSize 10, pageIndex 1 skips 0 rows and returns rows 1 to 10, and pageIndex 2
            // skips 10 rows and returns rows 11 to 20.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion

        #region 实体转换
        /// <summary>
        ///DataTable 转换成List<AdjustPriceHMaster> 泛型集合
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>List<AdjustPriceHMaster>泛型集合</returns>
        public List<AdjustPriceHMaster> DataTableToList(DataTable dt)
        {
            // A null or empty table returns an empty list, not null.
            List<AdjustPriceHMaster> list = new List<AdjustPriceHMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    AdjustPriceHMaster model = new AdjustPriceHMaster();
                    // A NULL column leaves the matching property at its default value. Every
                    // non-NULL column is stored through its ToString text.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["ApproedByName"] != DBNull.Value)
                    {
                        model.ApproedByName = dr["ApproedByName"].ToString();
                    }
                    if (dr["ApproedDate"] != DBNull.Value)
                    {
                        model.ApproedDate = dr["ApproedDate"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        // IsDelete and IsUpload are stored as integers but mapped to the model
                        // through ToString. A stored 0 becomes the text "0".
                        model.IsDelete = dr["IsDelete"].ToString();
                    }

                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = dr["IsUpload"].ToString();
                    }

                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    // LastUpdateTime and LastUpdateBy are filled only for headers that have been
                    // through Update. Add never writes these columns.
                    if (dr["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dr["AdjPDate"] != DBNull.Value)
                    {
                        model.AdjPDate = dr["AdjPDate"].ToString();
                    }
                    if (dr["AdjPNo"] != DBNull.Value)
                    {
                        model.AdjPNo = dr["AdjPNo"].ToString();
                    }
                    if (dr["AdjPType"] != DBNull.Value)
                    {
                        model.AdjPType = dr["AdjPType"].ToString();
                    }
                    if (dr["HandleBy"] != DBNull.Value)
                    {
                        model.HandleBy = dr["HandleBy"].ToString();
                    }
                    if (dr["HandleByName"] != DBNull.Value)
                    {
                        model.HandleByName = dr["HandleByName"].ToString();
                    }
                    if (dr["AdjRemark"] != DBNull.Value)
                    {
                        model.AdjRemark = dr["AdjRemark"].ToString();
                    }
                    if (dr["AdjPStatuts"] != DBNull.Value)
                    {
                        model.AdjPStatuts = dr["AdjPStatuts"].ToString();
                    }
                    if (dr["ApproedBy"] != DBNull.Value)
                    {
                        model.ApproedBy = dr["ApproedBy"].ToString();
                    }
                    // Each row gives one model, and the list keeps the row order of the table.
                    list.Add(model);
                }
            }
            return list;
        }
        #endregion

        /// <summary>
        /// 获得调价列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Unlike GetListByPage, this query has no ORDER BY and no LIMIT. It returns every
            // header that is not deleted and matches strWhere, in whatever order SQLite yields.
            StringBuilder strSql = new StringBuilder();

            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_AdjustPriceH ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #region 审核
        /// <summary>
        /// 审核调价
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Take(AdjustPriceHMaster model)
        {
            // Take matches by AdjPNo rather than Id, so every header row with that number is
            // updated. Only the approval fields, AdjPStatuts and IsUpload change.
            DBSQLCommand dBSql = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_AdjustPriceH set ");
            strSql.Append(" ApproedByName = @ApproedByName , ");
            strSql.Append(" ApproedDate = @ApproedDate , ");
            strSql.Append(" AdjPStatuts = @AdjPStatuts , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" ApproedBy = @ApproedBy  ");
            strSql.Append(" where AdjPNo=@AdjPNo  ");
            // The array order differs from the order in the SQL text. Values are set by position
            // within this array, where index 0 is @AdjPNo and index 5 is @ApproedBy.
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@AdjPNo", DbType.String,50),
					new SQLiteParameter("@ApproedByName", DbType.String,20),
					new SQLiteParameter("@ApproedDate", DbType.String,10),
					new SQLiteParameter("@AdjPStatuts", DbType.String,1),
					new SQLiteParameter("@IsUpload", DbType.String,10),
					new SQLiteParameter("@ApproedBy", DbType.String,50)};
            parameters[0].Value = model.AdjPNo;
            parameters[1].Value = model.ApproedByName;
            parameters[2].Value = model.ApproedDate;
            parameters[3].Value = model.AdjPStatuts;
            // IsUpload goes back to 0 when the header is approved, just as it does in Add, Update
            // and Delete.
            parameters[4].Value = 0;
            parameters[5].Value = model.ApproedBy;

            dBSql.Sql = strSql.ToString();
            dBSql.Parameters = parameters;

            return dBSql;
        }
        /// <summary>
        /// 更新价格
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="field"></param>
        /// <param name="fieldValue"></param>
        /// <param name="LastUpdateTime"></param>
        /// <returns></returns>
        public DBSQLCommand UpdatePrice(string Id, string field, string fieldValue, string LastUpdateTime)
        {
            // Writes one column of a single POS_Item row, chosen by Id. The value is bound as a
            // string, and isUpload and LastUpdateTime are reset in the same statement.
            DBSQLCommand dBSql = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Item set ");
            // A column name cannot be a bound parameter, so it is quoted into the SQL text. For
            // example, field RetailPrice gives "RetailPrice"=@fieldValue.
            strSql.Append(QuoteIdentifier(field) + "=@fieldValue,");
            strSql.Append("isUpload=0,LastUpdateTime = @LastUpdateTime");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@field", DbType.String,50),
                    new SQLiteParameter("@fieldValue", DbType.String,50),
                    new SQLiteParameter("@LastUpdateTime", DbType.String,50)};
            parameters[0].Value = Id;
            parameters[1].Value = field;
            parameters[2].Value = fieldValue;
            parameters[3].Value = LastUpdateTime;
            dBSql.Sql = strSql.ToString();
            dBSql.Parameters = parameters;

            return dBSql;
        }
        /// <summary>
        /// 更新服装款号价格
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="field"></param>
        /// <param name="fieldValue"></param>
        /// <param name="LastUpdateTime"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateclothingSKUPrice(string Id, string field, string fieldValue, string LastUpdateTime)
        {
            // This works like UpdatePrice, but it matches on SpuId. Every POS_Item row that
            // carries the given SpuId gets the same column value in one statement.
            DBSQLCommand dBSql = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Item set ");
            strSql.Append(QuoteIdentifier(field) + "=@fieldValue,");
            strSql.Append("isUpload=0,LastUpdateTime = @LastUpdateTime");
            strSql.Append(" where SpuId=@Id  ");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@field", DbType.String,50),
                    new SQLiteParameter("@fieldValue", DbType.String,50),
                    new SQLiteParameter("@LastUpdateTime", DbType.String,50)};
            parameters[0].Value = Id;
            parameters[1].Value = field;
            parameters[2].Value = fieldValue;
            parameters[3].Value = LastUpdateTime;
            dBSql.Sql = strSql.ToString();
            dBSql.Parameters = parameters;

            return dBSql;
        }
        /// <summary>
        /// 更新服装款色价格
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="field"></param>
        /// <param name="fieldValue"></param>
        /// <param name="LastUpdateTime"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateclothingSPUPrice(string Id, string field, string fieldValue, string LastUpdateTime)
        {
            // This writes the column on the POS_ItemSpu row itself, chosen by its own Id, rather
            // than on the POS_Item rows under it.
            DBSQLCommand dBSql = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_ItemSpu set ");
            strSql.Append(QuoteIdentifier(field) + "=@fieldValue,");
            strSql.Append("isUpload=0,LastUpdateTime = @LastUpdateTime");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@field", DbType.String,50),
                    new SQLiteParameter("@fieldValue", DbType.String,50),
                    new SQLiteParameter("@LastUpdateTime", DbType.String,50)};
            parameters[0].Value = Id;
            parameters[1].Value = field;
            parameters[2].Value = fieldValue;
            parameters[3].Value = LastUpdateTime;
            dBSql.Sql = strSql.ToString();
            dBSql.Parameters = parameters;

            return dBSql;
        }
        /// <summary>
        /// 删除单据
        /// </summary>
        /// <param name="AdjPId"></param>
        /// <returns></returns>
        public bool AdjustDelete(string AdjPId)
        {
            // This runs at once, unlike Delete. The three statements share one parameter: the
            // header is matched by Id, and the store and detail rows are matched by their AdjPId.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_AdjustPriceH set IsDelete=1,IsUpload=0 WHERE Id=@AdjPId;");
            strSql.Append(" update  POS_AdjustPriceStore set IsDelete=1,IsUpload=0 WHERE AdjPId=@AdjPId;");
            strSql.Append(" update  POS_AdjustPriceDetail set IsDelete=1,IsUpload=0 where AdjPId=@AdjPId;");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@AdjPId",DbType.String,50)
			};
            parameters[0].Value = AdjPId;
            // The result is true when the count of changed rows reported for the whole text is
            // above zero. A header id with no rows in any of the three tables gives false.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
                return true;
            return false;
        }
        /// <summary>
        /// 更新连锁商品价格 切换分页机构
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="field"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateChainPrice(string Id, string field)
        {
            // Only @Id is bound here. The statement applies to the one POS_Item row with that Id.
            DBSQLCommand dBSql = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Item set ");
            strSql.Append(string.Format("{0}", field));
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = new SQLiteParameter[]{
					new SQLiteParameter("@Id", DbType.String,50)
                    };
            parameters[0].Value = Id;
            dBSql.Sql = strSql.ToString();
            dBSql.Parameters = parameters;

            return dBSql;
        }
        #endregion

        /// <summary>
        /// 列名转义
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        private static string QuoteIdentifier(string field)
        {
            // Wraps the name in double quotes and doubles any quote inside it, which is SQLite
            // identifier quoting. For example, Price1 becomes "Price1" and a"b becomes "a""b". A
            // null name is handled as an empty string.
            return "\"" + (field ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
    }
}
