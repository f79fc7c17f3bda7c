/*
 * Builds and runs SQLite statements for point-exchange rules kept in two tables: header rows in
 * pos_custexrule and detail rows in pos_custexruledetail, linked through ExRuleId. Insert, update
 * and delete methods only assemble a DBSQLCommand holding SQL text and parameters, and the caller
 * executes it. Count and list methods run their query at once through SQLHelper and return a
 * scalar or a DataSet. Deletes are soft: they set IsDelete=1 and IsUpload=0, and every read
 * filters on IsDelete=0. DataSets from the list methods are passed to the matching DataTableTo...
 * method to get typed models.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.CustManage.DAL
{
    /// <summary>
    /// Holds no fields, so instances carry no state and each method works only from its arguments.
    /// </summary>
    public class CustExRuleDAL
    {
        #region 积分兑换规则 增删改 Master

        /// <summary>
        /// 添加会员积分兑换规则头档
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand AddMaster(CustExRuleMaster model)
        {
            // The command is returned unexecuted, so the insert happens only when the caller runs
            // it, possibly together with other commands.
            DBSQLCommand order = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_custexrule(");
            strSql.Append("Id,LastUpdateTime,LastUpdateBy,Define1,Define2,StoreId,PointValue,Remark,IsUpload,IsDelete,CreatedTime,CreatedBy");
            strSql.Append(") values (");
            strSql.Append("@Id,@LastUpdateTime,@LastUpdateBy,@Define1,@Define2,@StoreId,@PointValue,@Remark,@IsUpload,@IsDelete,@CreatedTime,@CreatedBy");
            strSql.Append(") ");
            // Parameters are bound by name, but values are filled in by array position below. A
            // new column must therefore be added to the column list, the values list, this array
            // and the index assignments together.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@PointValue", DbType.Decimal,15),
					new SQLiteParameter("@Remark", DbType.String,100),
                    new SQLiteParameter("@IsUpload",DbType.Int32,11),
					new SQLiteParameter("@IsDelete",DbType.Int32,11),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50)};

            parameters[0].Value = model.Id;
            parameters[1].Value = model.LastUpdateTime;
            parameters[2].Value = model.LastUpdateBy;
            parameters[3].Value = model.Define1;
            parameters[4].Value = model.Define2;
            parameters[5].Value = model.StoreId;
            parameters[6].Value = model.PointValue;
            parameters[7].Value = model.Remark;
            // IsUpload and IsDelete are forced to 0 whatever the model holds, so a new row always
            // starts live and not yet uploaded.
            parameters[8].Value = 0;
            parameters[9].Value = 0;
            parameters[10].Value = model.CreatedTime;
            parameters[11].Value = model.CreatedBy;
            order.Sql = strSql.ToString();
            order.Parameters = parameters;
            return order;
        }


        /// <summary>
        /// 修改会员积分兑换规则(头档)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateMaster(CustExRuleMaster model)
        {
            DBSQLCommand order = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_custexrule set ");
            // Id is both set and matched, so this statement cannot change a row's key. A model
            // whose Id matches no row updates nothing.
            strSql.Append(" Id = @Id , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" Define1 = @Define1 , ");
            strSql.Append(" Define2 = @Define2 , ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" PointValue = @PointValue , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            // Every column, including CreatedTime and CreatedBy, is overwritten from the model.
            // The caller must pass a fully loaded model, or those fields are replaced with
            // whatever the model currently holds.
            strSql.Append(" CreatedTime = @CreatedTime , ");
            strSql.Append(" CreatedBy = @CreatedBy  ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@PointValue", DbType.Decimal,15),
					new SQLiteParameter("@Remark", DbType.String,100),
                    new SQLiteParameter("@IsUpload",DbType.Int32,11),
					new SQLiteParameter("@IsDelete",DbType.Int32,11),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50)};

            parameters[0].Value = model.Id;
            parameters[1].Value = model.LastUpdateTime;
            parameters[2].Value = model.LastUpdateBy;
            parameters[3].Value = model.Define1;
            parameters[4].Value = model.Define2;
            parameters[5].Value = model.StoreId;
            parameters[6].Value = model.PointValue;
            parameters[7].Value = model.Remark;
            // The flags are reset to 0 as in the insert. Saving a header therefore marks it not
            // uploaded, and a soft-deleted row with this Id becomes visible again to the
            // IsDelete=0 reads.
            parameters[8].Value = 0;
            parameters[9].Value = 0;
            parameters[10].Value = model.CreatedTime;
            parameters[11].Value = model.CreatedBy;
            order.Sql = strSql.ToString();
            order.Parameters = parameters;
            return order;
        }


        /// <summary>
        /// Soft-deletes one header by Id. Its detail rows are left as they are and need
        /// DeleteDetailMaster with a matching condition.
        /// </summary>
        public DBSQLCommand DeleteMaster(string Id)
        {
            DBSQLCommand order = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // IsUpload is cleared together with setting IsDelete, so the deletion counts as a
            // change still to be uploaded while the row stays in the table.
            strSql.Append(" update  pos_custexrule set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)
			};
            parameters[0].Value = Id;
            order.Sql = strSql.ToString();
            order.Parameters = parameters;
            return order;
        }


        /// <summary>
        /// 积分兑换规则数目
        /// </summary>
        /// <returns></returns>
        public int GetRecordCountMaster(string strWhere, SQLiteParameter[] parameter)
        {
            // Callers pass only extra conditions, because the base query already limits the count
            // to rows with IsDelete=0.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  pos_custexrule WHERE IsDelete=0 ");
            // strWhere is appended right after "IsDelete=0 ", so it must start with a connector
            // such as " and StoreId=@StoreId", and parameter must hold every placeholder it uses.
            // A null or empty strWhere counts all live rows.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null result is treated as zero rows. Any other value is converted with
            // Convert.ToInt32.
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
        /// 分页获取
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet GetListByPageMaster(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Uses the same strWhere and parameter rules as the count method, so one filter can
            // drive both the total and the page.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM pos_custexrule WHERE IsDelete=0 ");

            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex counts from 1. With pageSize 20 and pageIndex 3, startIndex is (3-1)*20 =
            // 40, so rows 41 to 60 of the sorted result are returned.
            int startIndex = (pageIndex - 1) * pageSize;
            // Sorting happens before limit and offset, with the highest CreatedTime first.
            // CreatedTime is bound as a string, so the order follows text comparison of the stored
            // values. pageSize and the offset are formatted straight into the SQL text.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1}", pageSize, startIndex);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 将DataTable转换成List
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<CustExRuleMaster> DataTableToListMaster(DataTable dt)
        {
            // Returns an empty list, never null, for a null or row-less table.
            List<CustExRuleMaster> modelList = new List<CustExRuleMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    CustExRuleMaster model = new CustExRuleMaster();

                    // Each column is copied only when it is not DBNull, so a null column leaves
                    // the property at its initial value. The table must contain every column read
                    // here, because indexing a DataRow by a missing column name throws.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dr["Define1"] != DBNull.Value)
                    {
                        model.Define1 = dr["Define1"].ToString();
                    }
                    if (dr["Define2"] != DBNull.Value)
                    {
                        model.Define2 = dr["Define2"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["PointValue"] != DBNull.Value)
                    {
                        // Numeric columns are converted through their text form with DataParse
                        // rather than by a direct cast.
                        model.PointValue = DataParse.GetDecimal(dr["PointValue"].ToString());
                    }
                    if (dr["Remark"] != DBNull.Value)
                    {
                        model.Remark = dr["Remark"].ToString();
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    // Every model returned starts in the DataState.Initial state.
                    model.ObjectState = DataState.Initial;
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获取积分兑换规则列表
        /// </summary>
        public DataSet GetListMaster(string strWhere, SQLiteParameter[] parameter)
        {
            // Unlike the paged version, no order, limit or offset is applied, so row order is
            // whatever SQLite returns.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM pos_custexrule ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion
        #region 积分兑换规则 增删改  Detail
        /// <summary>
        /// 添加会员兑换规则明细档
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand AddDetailMaster(CustExRuleDetailMaster model)
        {
            // The detail insert only builds SQL text and parameters, like the header insert, and
            // the caller runs it later. ExRuleId ties the row to its header's Id.
            DBSQLCommand order = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_custexruledetail(");
            strSql.Append("Id,CreatedBy,LastUpdateTime,LastUpdateBy,Define1,Define2,StoreId,ExRuleId,ItemId,Remark,IsDelete,IsUpload,CreatedTime");
            strSql.Append(") values (");
            strSql.Append("@Id,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@Define1,@Define2,@StoreId,@ExRuleId,@ItemId,@Remark,@IsDelete,@IsUpload,@CreatedTime");
            strSql.Append(") ");
            // The column order here differs from the header insert (CreatedBy is second), and the
            // index assignments below follow this array, not the header's.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@ExRuleId",DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
                    new SQLiteParameter("@IsDelete",DbType.Int32,11),
					new SQLiteParameter("@IsUpload",DbType.Int32,11),
					new SQLiteParameter("@CreatedTime", DbType.String,19)};

            parameters[0].Value = model.Id;
            parameters[1].Value = model.CreatedBy;
            parameters[2].Value = model.LastUpdateTime;
            parameters[3].Value = model.LastUpdateBy;
            parameters[4].Value = model.Define1;
            parameters[5].Value = model.Define2;
            parameters[6].Value = model.StoreId;
            parameters[7].Value = model.ExRuleId;
            parameters[8].Value = model.ItemId;
            parameters[9].Value = model.Remark;
            // In this array index 10 is IsDelete and index 11 is IsUpload, the reverse of the
            // header. Both are forced to 0, so a new detail row starts live and not uploaded.
            parameters[10].Value = 0;
            parameters[11].Value = 0;
            parameters[12].Value = model.CreatedTime;
            order.Sql = strSql.ToString();
            order.Parameters = parameters;
            return order;
        }


        /// <summary>
        /// 修改会员积分兑换规则(明细档)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateDetailMaster(CustExRuleDetailMaster model)
        {
            DBSQLCommand order = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_custexruledetail set ");
            strSql.Append(" Id = @Id , ");
            strSql.Append(" CreatedBy = @CreatedBy , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" Define1 = @Define1 , ");
            strSql.Append(" Define2 = @Define2 , ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" ExRuleId = @ExRuleId , ");
            strSql.Append(" ItemId = @ItemId , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            // As with the header update, all columns come from the model and IsDelete and IsUpload
            // are reset to 0. Updating a soft-deleted detail row by Id therefore makes it live
            // again.
            strSql.Append(" CreatedTime = @CreatedTime  ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@Define1", DbType.String,50),
					new SQLiteParameter("@Define2", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
                    new SQLiteParameter("@ExRuleId",DbType.String,50),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
                    new SQLiteParameter("@IsDelete",DbType.Int32,11),
					new SQLiteParameter("@IsUpload",DbType.Int32,11),
					new SQLiteParameter("@CreatedTime", DbType.String,19)};

            parameters[0].Value = model.Id;
            parameters[1].Value = model.CreatedBy;
            parameters[2].Value = model.LastUpdateTime;
            parameters[3].Value = model.LastUpdateBy;
            parameters[4].Value = model.Define1;
            parameters[5].Value = model.Define2;
            parameters[6].Value = model.StoreId;
            parameters[7].Value = model.ExRuleId;
            parameters[8].Value = model.ItemId;
            parameters[9].Value = model.Remark;
            parameters[10].Value = 0;
            parameters[11].Value = 0;
            parameters[12].Value = model.CreatedTime;
            order.Sql = strSql.ToString();
            order.Parameters = parameters;
            return order;
        }


        /// <summary>
        /// Soft-deletes every detail row matched by the caller's condition, for example all rows of
        /// one header by ExRuleId. The caller's parameter array is passed through unchanged.
        /// </summary>
        public DBSQLCommand DeleteDetailMaster(string strWhere, SQLiteParameter[] parameter)
        {
            DBSQLCommand order = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  pos_custexruledetail set IsDelete=1,IsUpload=0 ");
            // strWhere follows the SET clause directly, so it must include its own " where ..."
            // keyword. When strWhere is null or empty, no condition is added and every row in
            // pos_custexruledetail is marked deleted.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            order.Sql = strSql.ToString();
            order.Parameters = parameter;
            return order;
        }


        /// <summary>
        /// 会员积分兑换明细数目
        /// </summary>
        /// <returns></returns>
        public int GetRecordCountDetailMaster(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts live detail rows. strWhere follows "IsDelete=0 ", so it must start with "
            // and".
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  pos_custexruledetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // A null scalar becomes 0, and any other result is converted to int.
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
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
        /// Returns every live detail row matching strWhere, with no limit or offset, each joined to
        /// its item's code, name and retail price.
        /// </summary>
        public DataSet GetListByPageDetailMaster(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The LEFT JOIN keeps a detail row even when no pos_item row has its ItemId; the item
            // columns are then null. Id exists in both aliased tables, so conditions in strWhere
            // should name columns as a.Column or b.Column.
            strSql.Append(" SELECT  a.*, b.ItemCode, b.ItemName, b.RetailPrice FROM pos_custexruledetail a LEFT JOIN pos_item b ON a.ItemId = b.Id WHERE a.IsDelete = 0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);

        }

        /// <summary>
        /// Maps rows from the joined detail query. It reads ItemCode, ItemName and RetailPrice, so
        /// a table from GetListDetailMaster, which lacks those columns, makes the DataRow indexer
        /// throw.
        /// </summary>
        public List<CustExRuleDetailMaster> DataTableToListDetailMaster(DataTable dt)
        {
            List<CustExRuleDetailMaster> modelList = new List<CustExRuleDetailMaster>();
            // Null or empty input gives an empty list.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    CustExRuleDetailMaster model = new CustExRuleDetailMaster();

                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["LastUpdateTime"] != DBNull.Value)
                    {
                        model.LastUpdateTime = dr["LastUpdateTime"].ToString();
                    }
                    if (dr["LastUpdateBy"] != DBNull.Value)
                    {
                        model.LastUpdateBy = dr["LastUpdateBy"].ToString();
                    }
                    if (dr["Define1"] != DBNull.Value)
                    {
                        model.Define1 = dr["Define1"].ToString();
                    }
                    if (dr["Define2"] != DBNull.Value)
                    {
                        model.Define2 = dr["Define2"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["ItemId"] != DBNull.Value)
                    {
                        model.ItemId = dr["ItemId"].ToString();
                    }
                    if (dr["ExRuleId"] != DBNull.Value)
                    {
                        model.ExRuleId = dr["ExRuleId"].ToString();
                    }
                    if (dr["Remark"] != DBNull.Value)
                    {
                        model.Remark = dr["Remark"].ToString();
                    }
                    if (dr["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    }
                    if (dr["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    }
                    if (dr["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = dr["CreatedTime"].ToString();
                    }
                    if (dr["CreatedBy"] != DBNull.Value)
                    {
                        model.CreatedBy = dr["CreatedBy"].ToString();
                    }
                    // These three columns come from the joined pos_item row. They are null when no
                    // item matched, so the properties keep their defaults.
                    if (dr["ItemCode"] != DBNull.Value)
                    {
                        model.ItemCode = dr["ItemCode"].ToString();
                    }
                    if (dr["ItemName"] != DBNull.Value)
                    {
                        model.ItemName = dr["ItemName"].ToString();
                    }
                    if (dr["RetailPrice"] != DBNull.Value)
                    {
                        // RetailPrice is parsed with decimal.Parse, which throws on text it cannot
                        // read as a decimal under the current culture. The other numeric columns
                        // go through DataParse instead.
                        model.RetailPrice = decimal.Parse(dr["RetailPrice"].ToString());
                    }

                    // Each model is set to DataState.Initial before it is added.
                    model.ObjectState = DataState.Initial;
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获取积分兑换规则明细列表
        /// </summary>
        public DataSet GetListDetailMaster(string strWhere, SQLiteParameter[] parameter)
        {
            // Returns plain detail rows without item columns. They cannot go to
            // DataTableToListDetailMaster, which expects ItemCode, ItemName and RetailPrice.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM pos_custexruledetail ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // No ordering is applied, and strWhere must start with " and" because it follows
            // "IsDelete=0 ".
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion
    }
}
