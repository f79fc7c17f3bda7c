/*
 * Handles the lines of a price adjustment in POS_AdjustPriceDetail. Add, Update and Delete only
 * return a DBSQLCommand for the caller to run. Add upserts a line with REPLACE, Update rewrites a
 * line matched by Id, and Delete marks the line with IsDelete=1. The count, page and list queries
 * run at once. GetList and GetListClosth join each line with its POS_Item row or POS_ItemSpu row
 * and add that row's columns. DataTableToList maps any of these result sets to
 * AdjustPriceDetailMaster. It reads the detail columns directly and checks the optional joined
 * columns before reading them, so one mapper serves plain and joined results.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// Builds parameterised SQLite commands for POS_AdjustPriceDetail rows, and runs the count and
    /// list queries against the local store database through SQLHelper.
    /// </summary>
    public class AdjustPriceDetailDAL
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(AdjustPriceDetailMaster model)
        {
            // The command is returned unexecuted. Running it falls to the caller.
            DBSQLCommand sqlCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // In SQLite, REPLACE deletes any row that conflicts on a primary or unique key and
            // then inserts this one, so Add also serves as an overwrite of an existing line.
            strSql.Append("REPLACE into POS_AdjustPriceDetail(");
            // PurchasePrice and CateName are written here but are missing from Update's SET list,
            // so an Update keeps the values that Add stored in them.
            strSql.Append("Id,StoreId,OrgPrice1,NewPrice1,OrgPrice2,NewPrice2,OrgPrice3,NewPrice3,OrgPrice4,NewPrice4,OrgPrice5,NewPrice5,AdjPId,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,AdjPNo,ItemId,ItemCode,ItemName,LineNo,Remark,UnitName,PurchasePrice,CateName");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@OrgPrice1,@NewPrice1,@OrgPrice2,@NewPrice2,@OrgPrice3,@NewPrice3,@OrgPrice4,@NewPrice4,@OrgPrice5,@NewPrice5,@AdjPId,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@AdjPNo,@ItemId,@ItemCode,@ItemName,@LineNo,@Remark,@UnitName,@PurchasePrice,@CateName");
            strSql.Append(") ");
            // The values below are set by position, so the order of this array must stay the same
            // as the column and placeholder lists above.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@OrgPrice1", DbType.Decimal,8),
                    new SQLiteParameter("@NewPrice1", DbType.Decimal,8),
                    new SQLiteParameter("@OrgPrice2", DbType.Decimal,8),
					new SQLiteParameter("@NewPrice2", DbType.Decimal,8),
					new SQLiteParameter("@OrgPrice3", DbType.Decimal,8),
					new SQLiteParameter("@NewPrice3", DbType.Decimal,8),
					new SQLiteParameter("@OrgPrice4", DbType.Decimal,8),
					new SQLiteParameter("@NewPrice4", DbType.Decimal,8),
					new SQLiteParameter("@OrgPrice5", DbType.Decimal,8),
					new SQLiteParameter("@NewPrice5", DbType.Decimal,8),
					new SQLiteParameter("@AdjPId", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@AdjPNo", DbType.String,20),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@ItemCode", DbType.String,50),
					new SQLiteParameter("@ItemName", DbType.String,50),
					new SQLiteParameter("@LineNo", DbType.Int32,8),
					new SQLiteParameter("@Remark", DbType.String,50),
                    new SQLiteParameter("@UnitName", DbType.String,50),
                    new SQLiteParameter("@PurchasePrice", DbType.Decimal,10),
                    new SQLiteParameter("@CateName", DbType.String,50)
            };

            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            // The five price pairs go in as given, each OrgPrice next to its NewPrice, in the
            // order the column list expects.
            parameters[2].Value = model.OrgPrice1;
            parameters[3].Value = model.NewPrice1;
            parameters[4].Value = model.OrgPrice2;
            parameters[5].Value = model.NewPrice2;
            parameters[6].Value = model.OrgPrice3;
            parameters[7].Value = model.NewPrice3;
            parameters[8].Value = model.OrgPrice4;
            parameters[9].Value = model.NewPrice4;
            parameters[10].Value = model.OrgPrice5;
            parameters[11].Value = model.NewPrice5;
            parameters[12].Value = model.AdjPId;
            // IsDelete is taken from the model here, whereas Update forces it to 0. A model whose
            // IsDelete is 1 is therefore saved as already deleted.
            parameters[13].Value = model.IsDelete;
            // A saved line always starts as not uploaded, whatever the model says, so it is picked
            // up by the next upload.
            parameters[14].Value = 0;
            parameters[15].Value = model.CreatedTime;
            parameters[16].Value = model.CreatedBy;
            parameters[17].Value = model.LastUpdateTime;
            parameters[18].Value = model.LastUpdateBy;
            parameters[19].Value = model.AdjPNo;
            parameters[20].Value = model.ItemId;
            parameters[21].Value = model.ItemCode;
            parameters[22].Value = model.ItemName;
            // LineNo is bound as Int32. DataTableToList reads it back through DataParse.GetInt.
            parameters[23].Value = model.LineNo;
            parameters[24].Value = model.Remark;
            parameters[25].Value = model.UnitName;
            parameters[26].Value = model.PurchasePrice;
            parameters[27].Value = model.CateName;

            sqlCmd.Sql = strSql.ToString();
            sqlCmd.Parameters = parameters;

            return sqlCmd;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(AdjustPriceDetailMaster model)
        {
            // The line is matched by Id. The SET list covers every detail column except
            // PurchasePrice and CateName, so those two keep their stored values.
            DBSQLCommand sqlCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_AdjustPriceDetail set ");
            // Id is set to the same @Id used in the WHERE, so the key of the matched row stays
            // unchanged.
            strSql.Append(" Id = @Id , ");
            strSql.Append(" StoreId = @StoreId , ");
            strSql.Append(" OrgPrice1 = @OrgPrice1 , ");
            strSql.Append(" NewPrice1 = @NewPrice1 , ");
            strSql.Append(" OrgPrice2 = @OrgPrice2 , ");
            strSql.Append(" NewPrice2 = @NewPrice2 , ");
            strSql.Append(" OrgPrice3 = @OrgPrice3 , ");
            strSql.Append(" NewPrice3 = @NewPrice3 , ");
            strSql.Append(" OrgPrice4 = @OrgPrice4 , ");
            strSql.Append(" NewPrice4 = @NewPrice4 , ");
            strSql.Append(" OrgPrice5 = @OrgPrice5 , ");
            strSql.Append(" NewPrice5 = @NewPrice5 , ");
            strSql.Append(" AdjPId = @AdjPId , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" CreatedTime = @CreatedTime , ");
            strSql.Append(" CreatedBy = @CreatedBy , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" ShardingDB = @ShardingDB , ");
            strSql.Append(" SysUpdateTime = @SysUpdateTime , ");
            strSql.Append(" AdjPNo = @AdjPNo , ");
            strSql.Append(" ItemId = @ItemId , ");
            strSql.Append(" ItemCode = @ItemCode , ");
            strSql.Append(" ItemName = @ItemName , ");
            strSql.Append(" LineNo = @LineNo , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" UnitName = @UnitName  ");
            strSql.Append(" where Id=@Id  ");

            // The positions here differ from Add, because ShardingDB and SysUpdateTime sit at 19
            // and 20, so the assignments below use their own indices.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@OrgPrice1", DbType.Decimal,8),
                    new SQLiteParameter("@NewPrice1", DbType.Decimal,8),
                    new SQLiteParameter("@OrgPrice2", DbType.Decimal,8),
					new SQLiteParameter("@NewPrice2", DbType.Decimal,8),
					new SQLiteParameter("@OrgPrice3", DbType.Decimal,8),
					new SQLiteParameter("@NewPrice3", DbType.Decimal,8),
					new SQLiteParameter("@OrgPrice4", DbType.Decimal,8),
					new SQLiteParameter("@NewPrice4", DbType.Decimal,8),
					new SQLiteParameter("@OrgPrice5", DbType.Decimal,8),
					new SQLiteParameter("@NewPrice5", DbType.Decimal,8),
					new SQLiteParameter("@AdjPId", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@ShardingDB", DbType.Int32,4),
					new SQLiteParameter("@SysUpdateTime", DbType.String,20),
					new SQLiteParameter("@AdjPNo", DbType.String,20),
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@ItemCode", DbType.String,50),
					new SQLiteParameter("@ItemName", DbType.String,50),
					new SQLiteParameter("@LineNo", DbType.Int32,8),
					new SQLiteParameter("@Remark", DbType.String,50),
                    new SQLiteParameter("@UnitName", DbType.String,50)
            };

            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.OrgPrice1;
            parameters[3].Value = model.NewPrice1;
            parameters[4].Value = model.OrgPrice2;
            parameters[5].Value = model.NewPrice2;
            parameters[6].Value = model.OrgPrice3;
            parameters[7].Value = model.NewPrice3;
            parameters[8].Value = model.OrgPrice4;
            parameters[9].Value = model.NewPrice4;
            parameters[10].Value = model.OrgPrice5;
            parameters[11].Value = model.NewPrice5;
            parameters[12].Value = model.AdjPId;
            // IsDelete and IsUpload are forced to 0 here rather than taken from the model, so an
            // updated line is live and waits for upload again.
            parameters[13].Value = 0;
            parameters[14].Value = 0;
            parameters[15].Value = model.CreatedTime;
            parameters[16].Value = model.CreatedBy;
            parameters[17].Value = model.LastUpdateTime;
            parameters[18].Value = model.LastUpdateBy;
            // ShardingDB and SysUpdateTime are written only by Update; Add does not
            // set them.
            parameters[19].Value = model.ShardingDB;
            parameters[20].Value = model.SysUpdateTime;
            // From here on each index is one higher than its position in Add's array, because of
            // the two extra entries. For example, AdjPNo is at 21 here and at 19 in Add.
            parameters[21].Value = model.AdjPNo;
            parameters[22].Value = model.ItemId;
            parameters[23].Value = model.ItemCode;
            parameters[24].Value = model.ItemName;
            parameters[25].Value = model.LineNo;
            parameters[26].Value = model.Remark;
            parameters[27].Value = model.UnitName;
            
            sqlCmd.Sql = strSql.ToString();
            sqlCmd.Parameters = parameters;

            return sqlCmd;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            // The line stays in the table. Every read in this class filters on IsDelete=0, so the
            // line no longer shows after the command runs.
            DBSQLCommand sqlCmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // IsUpload is reset to 0 so the deletion itself is sent on the next upload.
            strSql.Append(" update  POS_AdjustPriceDetail set IsDelete=1,IsUpload=0 ");
            strSql.Append(" where Id=@Id ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)			};
            parameters[0].Value = Id;

            sqlCmd.Sql = strSql.ToString();
            sqlCmd.Parameters = parameters;

            return sqlCmd;
        }

        /// <summary>
        /// 获得记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The caller's strWhere is appended directly after IsDelete=0, so it must start with
            // its own " and ", and its placeholders must match the given parameters.
            strSql.Append("select count(1) FROM  POS_AdjustPriceDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The query runs at once on the shared SQLHelper instance.
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // ExecuteScalar yields null when no value comes back; this is reported as a count of
            // 0.
            if (countValue == null)
            {
                return 0;
            }
            else
            {
                // count(1) comes back from SQLite as an integer object. Convert.ToInt32 turns it
                // into the int result, so a count of 25 returns 25.
                return Convert.ToInt32(countValue);
            }
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // This uses the same base filter as GetRecordCount, so the total and the pages agree
            // for the same strWhere and parameters. No join is made, so only detail columns come
            // back.
            strSql.Append("SELECT * FROM POS_AdjustPriceDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The offset is (pageIndex-1)*pageSize. For example, pageSize 20 and pageIndex 3 skip
            // 40 rows and return rows 41 to 60. Both values are formatted into the SQL text rather
            // than bound as parameters.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
            // The DataSet holds the page as its single result table, ordered newest CreatedTime
            // first within the page.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 分页数据集合转换到实体集合
        /// </summary>
        public List<AdjustPriceDetailMaster> DataTableToList(DataTable dt)
        {
            List<AdjustPriceDetailMaster> modelList = new List<AdjustPriceDetailMaster>();
            // A null table or a table with no rows yields an empty list, not null.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    AdjustPriceDetailMaster model = new AdjustPriceDetailMaster();
                    // Columns stored as NULL leave the model property at its default value.
                    if (row["Id"] != DBNull.Value)
                    {
                        model.Id = row["Id"].ToString();
                    }
                    if (row["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = row["StoreId"].ToString();
                    }
                    if (row["OrgPrice1"] != DBNull.Value)
                    {
                        // Each price is passed to DataParse.GetDecimal as text, not cast directly
                        // from the column value.
                        model.OrgPrice1 = DataParse.GetDecimal(row["OrgPrice1"].ToString());
                    }
                    if (row["NewPrice1"] != DBNull.Value)
                    {
                        model.NewPrice1 = DataParse.GetDecimal(row["NewPrice1"].ToString());
                    }
                    if (row["OrgPrice2"] != DBNull.Value)
                    {
                        model.OrgPrice2 = DataParse.GetDecimal(row["OrgPrice2"].ToString());
                    }
                    if (row["NewPrice2"] != DBNull.Value)
                    {
                        model.NewPrice2 = DataParse.GetDecimal(row["NewPrice2"].ToString());
                    }
                    if (row["OrgPrice3"] != DBNull.Value)
                    {
                        model.OrgPrice3 = DataParse.GetDecimal(row["OrgPrice3"].ToString());
                    }
                    if (row["NewPrice3"] != DBNull.Value)
                    {
                        model.NewPrice3 = DataParse.GetDecimal(row["NewPrice3"].ToString());
                    }
                    if (row["OrgPrice4"] != DBNull.Value)
                    {
                        model.OrgPrice4 = DataParse.GetDecimal(row["OrgPrice4"].ToString());
                    }
                    if (row["NewPrice4"] != DBNull.Value)
                    {
                        model.NewPrice4 = DataParse.GetDecimal(row["NewPrice4"].ToString());
                    }
                    if (row["OrgPrice5"] != DBNull.Value)
                    {
                        model.OrgPrice5 = DataParse.GetDecimal(row["OrgPrice5"].ToString());
                    }
                    if (row["NewPrice5"] != DBNull.Value)
                    {
                        model.NewPrice5 = DataParse.GetDecimal(row["NewPrice5"].ToString());
                    }
                    if (row["AdjPId"] != DBNull.Value)
                    {
                        model.AdjPId = row["AdjPId"].ToString();
                    }
                    // IsDelete and IsUpload are mapped through their text, so a stored integer 1
                    // becomes "1".
                    if (row["IsDelete"] != DBNull.Value)
                    {
                        model.IsDelete = row["IsDelete"].ToString();
                    }
                    if (row["IsUpload"] != DBNull.Value)
                    {
                        model.IsUpload = row["IsUpload"].ToString();
                    }
                    if (row["CreatedTime"] != DBNull.Value)
                    {
                        model.CreatedTime = row["CreatedTime"].ToString();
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
                    if (row["AdjPNo"] != DBNull.Value)
                    {
                        model.AdjPNo = row["AdjPNo"].ToString();
                    }
                    if (row["ItemId"] != DBNull.Value)
                    {
                        model.ItemId = row["ItemId"].ToString();
                    }
                    if (row["ItemCode"] != DBNull.Value)
                    {
                        model.ItemCode = row["ItemCode"].ToString();
                    }
                    if (row["ItemName"] != DBNull.Value)
                    {
                        model.ItemName = row["ItemName"].ToString();
                    }
                    if (row["LineNo"] != DBNull.Value)
                    {
                        // LineNo is parsed from its text with DataParse.GetInt.
                        model.LineNo = DataParse.GetInt(row["LineNo"].ToString());
                    }
                    if (row["Remark"] != DBNull.Value)
                    {
                        model.Remark = row["Remark"].ToString();
                    }
                    if (row["UnitName"] != DBNull.Value)
                    {
                        model.UnitName = row["UnitName"].ToString();
                    }
                    // The columns from here on exist only in some result sets: the joined item
                    // columns come only from GetList or GetListClosth. Each one is therefore
                    // checked with Columns.Contains before it is read, because indexing a missing
                    // column throws.
                    if (dt.Columns.Contains("CateName"))
                    {
                        if (row["CateName"] != DBNull.Value)
                        {
                            model.CateName = row["CateName"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("PurchasePrice"))
                    {
                        if (row["PurchasePrice"] != DBNull.Value)
                        {
                            model.PurchasePrice =DataParse.GetDecimal(row["PurchasePrice"].ToString());
                        }
                    }

                    // Unlike the blocks around it, this one reads the value without a DBNull
                    // check, so a NULL RetailPrice is passed as an empty string to
                    // DataParse.GetDecimal.
                    if (dt.Columns.Contains("RetailPrice"))
                    {
                            model.RetailPrice = DataParse.GetDecimal(row["RetailPrice"].ToString());
                    }
                    // When the column is present, this assignment runs after the earlier UnitName
                    // mapping and overwrites it, even with an empty string for NULL.
                    if (dt.Columns.Contains("UnitName"))
                    {
                        model.UnitName = row["UnitName"].ToString();
                    }
                    // ItemType comes from the joined row in both GetList and GetListClosth, so it
                    // is absent only from GetListByPage results.
                    if (dt.Columns.Contains("ItemType"))
                    {
                            model.ItemType = row["ItemType"].ToString();
                    }
                    // This runs after the earlier PurchasePrice block and takes its value
                    // regardless of NULL.
                    if (dt.Columns.Contains("PurchasePrice"))
                    {
                            model.PurchasePrice = DataParse.GetDecimal(row["PurchasePrice"].ToString());
                    }

                    // VipPrice1, PlaceOrigin, Specification and ProductionDate are selected by
                    // both GetList and GetListClosth from the joined item or SPU row.
                    if (dt.Columns.Contains("VipPrice1"))
                    {
                        if (row["VipPrice1"] != DBNull.Value)
                        {
                            model.VipPrice1 = DataParse.GetDecimal(row["VipPrice1"].ToString());
                        }
                    }

                    if (dt.Columns.Contains("PlaceOrigin"))
                    {
                        if (row["PlaceOrigin"] != DBNull.Value)
                        {
                            model.PlaceOrigin = row["PlaceOrigin"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("Specification"))
                    {
                        if (row["Specification"] != DBNull.Value)
                        {
                            model.Specification = row["Specification"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("ProductionDate"))
                    {
                        if (row["ProductionDate"] != DBNull.Value)
                        {
                            model.ProductionDate = row["ProductionDate"].ToString();
                        }
                    }

                    // Size and Color are selected only by GetList. For results from GetListClosth
                    // these two properties stay at their defaults.
                    if (dt.Columns.Contains("Size"))
                    {
                        if (row["Size"] != DBNull.Value)
                        {
                            model.Size = row["Size"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("Color"))
                    {
                        if (row["Color"] != DBNull.Value)
                        {
                            model.Color = row["Color"].ToString();
                        }
                    }

                    if (dt.Columns.Contains("SelfNum"))
                    {
                        if (row["SelfNum"] != DBNull.Value)
                        {
                            model.SelfNum = row["SelfNum"].ToString();
                        }
                    }

                    // Each row gives one model, and the list keeps the row order of the result
                    // table.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere,SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // All detail columns come through A.*, and the named item columns are added next to
            // them. An item column with the same name as a detail column would clash inside the
            // subquery K.
            strSql.Append(" SELECT *  FROM ( SELECT A.*,I.ItemType,I.SelfNum,I.RetailPrice,I.VipPrice1,I.PlaceOrigin,I.Specification,I.ProductionDate,I.Size,I.Color  FROM POS_AdjustPriceDetail A ");
            // The condition I.IsDelete=0 is placed in the WHERE, so lines whose item is missing or
            // soft-deleted are dropped despite the LEFT JOIN.
            strSql.Append("  LEFT JOIN POS_Item I ON A.ItemId=I.Id WHERE A.IsDelete=0 AND I.IsDelete=0) AS K ");
            // The subquery is wrapped as K with "WHERE 1=1", so strWhere can add " and ..."
            // conditions on detail and item columns by their bare names.
            strSql.Append(" WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // For example, a strWhere of " and AdjPId=@AdjPId" limits the result to the lines
                // of one adjustment, given a matching @AdjPId parameter.
                strSql.Append(strWhere);
            }
            // No ORDER BY is applied, so the order of the lines is whatever SQLite returns.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListClosth(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The subquery selects the same SPU columns as GetList except Size and Color. ItemId
            // is matched against POS_ItemSpu.Id rather than POS_Item.Id.
            strSql.Append(" SELECT *  FROM ( SELECT A.*,I.ItemType,I.SelfNum,I.RetailPrice,I.VipPrice1,I.PlaceOrigin,I.Specification,I.ProductionDate FROM POS_AdjustPriceDetail A ");
            // As in GetList, lines whose SPU row is missing or soft-deleted are not returned.
            strSql.Append("  LEFT JOIN POS_ItemSpu I ON A.ItemId=I.Id WHERE A.IsDelete=0 AND I.IsDelete=0) AS K ");
            strSql.Append(" WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere must start with " and " and refer to columns of K.
                strSql.Append(strWhere);
            }
            // The query runs at once and returns the joined lines with no ordering applied.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
    }
}
