/*
 * Stores and reads dining areas, tables and table item rows in the local SQLite database, all
 * through the shared SQLHelper instance. Each query method builds fixed SQL, appends an optional
 * caller-supplied strWhere fragment, runs it with the caller's SQLiteParameter array and returns a
 * DataSet. A DataTableTo... mapper then turns that result into entity lists, and each mapper
 * expects the columns of one particular query. Writes come in two forms: some run at once and
 * return true when a row changed, and others return an unexecuted DBSQLCommand for the caller to
 * run in a batch. The paged queries each have a count method that takes the same filter, so page
 * contents and totals agree.
 */
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// Data access for dining areas (pos_store_area) and tables (pos_store_table) in the local
    /// SQLite database. Rows are never physically removed. Deletes set IsDelete=1, and every read
    /// filters on IsDelete=0. Edits and deletes reset isUpload to 0 so the row is picked up again
    /// for upload.
    /// </summary>
    public class TableDAL
    {
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter)
        {
            // Produces one row per area with a summary of its tables. The result is meant for
            // DataTableToList, which picks up the extra tableCount and status columns that only
            // this query provides.
            StringBuilder strSql = new StringBuilder();
            // The filters on t columns (t.IsDelete, t.id) sit in WHERE rather than in the join
            // condition. So only areas with at least one live table come back, and tableCount
            // counts only those tables. Because of GROUP BY a.Id, tableId and status come from one
            // row of the group, with no order guaranteed.
            strSql.Append("SELECT a.Id,a.storeId,a.areaCode,a.areaName,a.lineNo,a.isDelete,a.storeSysCode,a.createdBy,a.createdTime,a.lastUpdateBy,a.LastUpdateTime,t.Id as tableId,t.areaId,t.status,count(t.Id) as tableCount FROM pos_store_area a left join pos_store_table t on t.areaId=a.id WHERE a.IsDelete=0 and t.IsDelete=0 and isDisable=0 and t.id<>'' ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is appended after the fixed WHERE conditions and before GROUP BY. It
                // must begin with " and ..." and refer to the a and t aliases.
                strSql.Append(strWhere);
            }
            // GROUP BY comes after strWhere, so the caller's conditions filter tables before
            // count(t.Id) is taken. Areas are then sorted by their own lineNo.
            strSql.AppendFormat(" GROUP BY a.Id order by a.lineNo ");
            // parameter supplies the values for any named placeholders in strWhere. GetAreaList
            // passes null for a query with no placeholders, which is the form to use when strWhere
            // has none.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Returns every live area in creation order, not in lineNo order.
        /// </summary>
        public DataSet GetAreaList()
        {
            StringBuilder strSql = new StringBuilder();
            // SELECT * returns every area column, including isUpload and any location columns. So
            // this result fits DataTableThreeToList as well as DataTableToList.
            strSql.Append("SELECT * from pos_store_area where isDelete=0 ");
            strSql.AppendFormat(" order by createdTime ");
            // No placeholders appear in this SQL, so no parameter array is passed.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
        }

        #region 私有方法
        /// <summary>
        /// Builds one StoreArea for each row, in the table's row order. A null or empty table
        /// yields an empty list, never null. Every column read without a Contains check must exist
        /// in the result, or the DataRow indexer throws. Both GetListByPage and a plain area SELECT
        /// * have all of them. Unlike DataTableThreeToList, this mapper reads no isUpload or
        /// location columns, so it also accepts the grouped result, which lacks isUpload.
        /// </summary>
        public List<StoreArea> DataTableToList(DataTable dt)
        {
            List<StoreArea> modelList = new List<StoreArea>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow row = dt.Rows[n];
                    StoreArea model = new StoreArea();
                    // DataRow lookup by name ignores case, so "id" and "lastUpdateTime" match the
                    // Id and LastUpdateTime columns.
                    if (row["id"] != DBNull.Value)
                    {
                        model.id = row["id"].ToString();
                    }
                    if (row["storeId"] != DBNull.Value)
                    {
                        model.storeId = row["storeId"].ToString();
                    }
                    if (row["areaCode"] != DBNull.Value)
                    {
                        model.areaCode = row["areaCode"].ToString();
                    }
                    if (row["areaName"] != DBNull.Value)
                    {
                        model.areaName = row["areaName"].ToString();
                    }
                    if (row["lineNo"] != DBNull.Value)
                    {
                        // lineNo and isDelete pass through their text form into DataParse.GetInt.
                        // A NULL column leaves the model's default in place, because the DBNull
                        // test skips the assignment.
                        model.lineNo = DataParse.GetInt(row["lineNo"].ToString());
                    }
                    if (row["isDelete"] != DBNull.Value)
                    {
                        model.isDelete = DataParse.GetInt(row["isDelete"].ToString());
                    }
                    if (row["createdTime"] != DBNull.Value)
                    {
                        model.createdTime = row["createdTime"].ToString();
                    }
                    if (row["createdBy"] != DBNull.Value)
                    {
                        model.createdBy = row["createdBy"].ToString();
                    }
                    if (row["lastUpdateTime"] != DBNull.Value)
                    {
                        model.lastUpdateTime = row["lastUpdateTime"].ToString();
                    }
                    if (row["lastUpdateBy"] != DBNull.Value)
                    {
                        model.lastUpdateBy = row["lastUpdateBy"].ToString();
                    }
                    if (row["storeSysCode"] != DBNull.Value)
                    {
                        model.storeSysCode = row["storeSysCode"].ToString();
                    }
                    // tableCount and status exist only in the result of GetListByPage. The
                    // Contains checks let this method also map plain area rows, such as those from
                    // GetAreaList.
                    if (dt.Columns.Contains("tableCount") && row["tableCount"] != DBNull.Value)
                    {
                        // The count is kept as its text form, for example "3" for an area with
                        // three live tables.
                        model.tableCount = row["tableCount"].ToString();
                    }
                    if (dt.Columns.Contains("status") && row["status"] != DBNull.Value)
                    {
                        model.status = DataParse.GetInt(row["status"]);
                    }
                    // Each row becomes exactly one model, even when every column is NULL. In that
                    // case the model keeps only its default values.
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// strWhere must start with " and ..." and refer to the a (table) and b (pre-table)
        /// aliases.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // b.tableStatus is selected first as "status", and a.* also brings a status column.
            // DataTable keeps the first name unchanged and renames the later one, so row["status"]
            // holds the pre-table status. It is DBNull when the table has no pos_pre_table row,
            // because of the left join.
            strSql.Append(" SELECT b.tableStatus as status,b.businessContent,* FROM pos_store_table a left join pos_pre_table b on a.id=b.id where 1=1 ");
            // Unlike the area and paged queries, this SQL fixes no IsDelete filter. Deleted tables
            // therefore come back unless strWhere excludes them, for example with " and
            // a.IsDelete=0".
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Values used in strWhere should be placeholders whose values are in parameter. The
            // fragment itself is pasted into the SQL text as written.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// strWhere must start with " and ...". The "where 1=1" lets it be appended without
        /// checking for a first condition.
        /// </summary>
        public DataSet GetTableItemList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // No IsDelete filter is applied here either, so strWhere decides whether deleted item
            // rows are included.
            strSql.Append(" SELECT * FROM pos_store_table_item where 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The result is meant for DataTableItemToListTable.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 获取桌号list
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<StoreTable> DataTableToListTable(DataTable dt)
        {
            // Maps the GetList result into StoreTable objects, one per row. All columns except
            // businessContent are read unconditionally, so a result without, for example, teaAmt
            // or isDisable makes the indexer throw. Because of the aliasing in GetList, status
            // here is the pre-table status, not the value stored in pos_store_table. isUpload,
            // areaCode and areaName are not read by this mapper.
            List<StoreTable> modelList = new List<StoreTable>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow row = dt.Rows[n];
                    StoreTable model = new StoreTable();
                    if (row["id"] != DBNull.Value)
                    {
                        model.id = row["id"].ToString();
                    }
                    if (row["storeId"] != DBNull.Value)
                    {
                        model.storeId = row["storeId"].ToString();
                    }
                    if (row["areaId"] != DBNull.Value)
                    {
                        model.areaId = row["areaId"].ToString();
                    }
                    if (row["tableCode"] != DBNull.Value)
                    {
                        model.tableCode = row["tableCode"].ToString();
                    }
                    if (row["tableName"] != DBNull.Value)
                    {
                        model.tableName = row["tableName"].ToString();
                    }
                    if (row["teaAmt"] != DBNull.Value)
                    {
                        // teaAmt, personNum and preAmt are parsed from their text form into
                        // decimals by DataParse.GetDecimal.
                        model.teaAmt = DataParse.GetDecimal(row["teaAmt"].ToString());
                    }
                    if (row["personNum"] != DBNull.Value)
                    {
                        model.personNum = DataParse.GetDecimal(row["personNum"].ToString());
                    }
                    if (row["preAmt"] != DBNull.Value)
                    {
                        model.preAmt = DataParse.GetDecimal(row["preAmt"].ToString());
                    }
                    if (row["lineNo"] != DBNull.Value)
                    {
                        model.lineNo = DataParse.GetInt(row["lineNo"].ToString());
                    }
                    // A table with no status value is shown as status 0.
                    if (row["status"] != DBNull.Value)
                    {
                        model.status = DataParse.GetInt(row["status"].ToString());
                    }
                    else
                    {
                        model.status = 0;
                    }
                    // isDisable and isDelete are read as integers. A NULL column leaves the
                    // model's default in place.
                    if (row["isDisable"] != DBNull.Value)
                    {
                        model.isDisable = DataParse.GetInt(row["isDisable"].ToString());
                    }
                    if (row["remark"] != DBNull.Value)
                    {
                        model.remark = row["remark"].ToString();
                    }
                    if (row["isDelete"] != DBNull.Value)
                    {
                        model.isDelete = DataParse.GetInt(row["isDelete"].ToString());
                    }

                    if (row["storeSysCode"] != DBNull.Value)
                    {
                        model.storeSysCode = row["storeSysCode"].ToString();
                    }
                    if (row["CreatedBy"] != DBNull.Value)
                    {
                        model.createdBy = row["CreatedBy"].ToString();
                    }
                    if (row["createdTime"] != DBNull.Value)
                    {
                        model.createdTime = row["createdTime"].ToString();
                    }
                    // businessContent comes only from the pos_pre_table join in GetList. Other
                    // result sets skip this field.
                    if(dt.Columns.Contains("businessContent") && row["businessContent"]!=null)
                    {
                        // When the left join finds no pos_pre_table row, the value is DBNull.
                        // ToString turns DBNull into an empty string, so the field is set to ""
                        // rather than being left unset.
                        model.businessContent= row["businessContent"].ToString();
                    }
                    modelList.Add(model);
                }
            }
            // A null or empty table gives an empty list.
            return modelList;
        }
        /// <summary>
        /// Maps pos_store_table_item rows. sysUpdateTime is the only field converted to a date.
        /// </summary>
        public List<TableItem> DataTableItemToListTable(DataTable dt)
        {
            // Maps the GetTableItemList result into TableItem objects, one per row. Every column
            // is read without a Contains check, so the input must carry all the
            // pos_store_table_item columns named below. A NULL column leaves that field at its
            // default. deleteTime, createdTime and lastUpdateTime stay as the stored text.
            List<TableItem> modelList = new List<TableItem>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow row = dt.Rows[n];
                    TableItem model = new TableItem();
                    if (row["id"] != DBNull.Value)
                    {
                        model.id = row["id"].ToString();
                    }
                    if (row["storeId"] != DBNull.Value)
                    {
                        model.storeId = row["storeId"].ToString();
                    }
                    if (row["tableId"] != DBNull.Value)
                    {
                        model.tableId = row["tableId"].ToString();
                    }
                    if (row["itemId"] != DBNull.Value)
                    {
                        model.itemId = row["itemId"].ToString();
                    }
                    if (row["itemQty"] != DBNull.Value)
                    {
                        // itemQty is read as decimal and isCapita as an integer, both through
                        // their text form.
                        model.itemQty = DataParse.GetDecimal(row["itemQty"].ToString());
                    }
                    if (row["isCapita"] != DBNull.Value)
                    {
                        model.isCapita = DataParse.GetInt(row["isCapita"].ToString());
                    }
                    if (row["isDelete"] != DBNull.Value)
                    {
                        model.isDelete = DataParse.GetInt(row["isDelete"].ToString());
                    }
                    if (row["deleteTime"] != DBNull.Value)
                    {
                        model.deleteTime = row["deleteTime"].ToString();
                    }
                    if (row["CreatedBy"] != DBNull.Value)
                    {
                        model.createdBy = row["CreatedBy"].ToString();
                    }
                    if (row["createdTime"] != DBNull.Value)
                    {
                        model.createdTime = row["createdTime"].ToString();
                    }
                    if (row["lastUpdateBy"] != DBNull.Value)
                    {
                        model.lastUpdateBy = row["lastUpdateBy"].ToString();
                    }
                    if (row["lastUpdateTime"] != DBNull.Value)
                    {
                        model.lastUpdateTime = row["lastUpdateTime"].ToString();
                    }
                    if (row["sysUpdateTime"] != DBNull.Value)
                    {
                        model.sysUpdateTime = DataParse.GetDateTime(row["sysUpdateTime"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            // A null or empty table gives an empty list.
            return modelList;
        }

        /// <summary>
        /// Maps rows from GetTableListByPage, which adds the area columns and disableName to the
        /// table columns.
        /// </summary>
        public List<StoreTable> DataTableTwoToList(DataTable dt)
        {
            // Reads the GetTableListByPage result, so it needs the area columns and disableName
            // besides the table columns. For SQL NULL the DataRow indexer returns DBNull.Value,
            // not null, and ToString of DBNull is an empty string. Fields that also test for ""
            // stay unset on NULL. The fields tested only against null receive an empty string, or
            // whatever DataParse makes of DBNull.
            List<StoreTable> storetableList = new List<StoreTable>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    StoreTable model = new StoreTable();
                    if (dr["id"] != DBNull.Value)
                    {
                        model.id = dr["id"].ToString();
                    }
                    if (dr["storeId"] != null)
                    {
                        model.storeId = dr["storeId"].ToString();
                    }
                    if (dr["areaId"] != null)
                    {
                        model.areaId = dr["areaId"].ToString();
                    }
                    if (dr["tableCode"] != null)
                    {
                        model.tableCode = dr["tableCode"].ToString();
                    }
                    if (dr["tableName"] != null)
                    {
                        model.tableName = dr["tableName"].ToString();
                    }
                    if (dr["teaAmt"] != null)
                    {
                        // Unlike DataTableToListTable, the numeric columns here are handed to
                        // DataParse as objects rather than as text.
                        model.teaAmt = DataParse.GetDecimal(dr["teaAmt"]);
                    }
                    if (dr["personNum"] != null)
                    {
                        // personNum is read through an integer conversion and then stored as
                        // decimal.
                        model.personNum = new decimal(DataParse.GetInt(dr["personNum"]));
                    }
                    if (dr["preAmt"] != null)
                    {
                        model.preAmt = DataParse.GetDecimal(dr["preAmt"]);
                    }
                    if (dr["lineNo"] != null)
                    {
                        model.lineNo = DataParse.GetInt(dr["lineNo"]);
                    }
                    // status here is the value stored in pos_store_table, because this query
                    // selects no pre-table status.
                    if (dr["status"] != null)
                    {
                        model.status = DataParse.GetInt(dr["status"]);
                    }
                    if (dr["isDisable"] != null)
                    {
                        model.isDisable = DataParse.GetInt(dr["isDisable"]);
                    }
                    // disableName comes from the CASE expression in GetTableListByPage, so it is
                    // never NULL for rows from that query.
                    if (dr["disableName"] != null)
                    {
                        model.disableName = dr["disableName"].ToString();
                    }
                    if (dr["remark"] != null && dr["remark"].ToString() != "")
                    {
                        model.remark = dr["remark"].ToString();
                    }
                    // isDelete must be integer text here, because int.Parse throws on anything
                    // else. An empty value maps to 0, meaning not deleted.
                    if (dr["isDelete"] != null && dr["isDelete"].ToString() != "")
                    {
                        model.isDelete = int.Parse(dr["isDelete"].ToString());
                    }
                    else
                    {
                        model.isDelete = 0;
                    }
                    if (dr["storeSysCode"] != null && dr["storeSysCode"].ToString() != "")
                    {
                        model.storeSysCode = dr["storeSysCode"].ToString();
                    }
                    if (dr["createdBy"] != null)
                    {
                        model.createdBy = dr["createdBy"].ToString();
                    }
                    if (dr["createdTime"] != null && dr["createdTime"].ToString() != "")
                    {
                        model.createdTime = dr["createdTime"].ToString();
                    }
                    // An empty isUpload maps to 0, which is the same value edits and deletes
                    // write.
                    if (dr["isUpload"] != null && dr["isUpload"].ToString() != "")
                    {
                        // isUpload must be integer text, for example "1". A value such as "1.0"
                        // makes int.Parse throw.
                        model.isUpload = int.Parse(dr["isUpload"].ToString());
                    }
                    else
                    {
                        model.isUpload = 0;
                    }
                    // For a table whose areaId matches no area row, the left join yields NULL
                    // areaCode, areaName and lineNoArea. These three fields then stay unset on the
                    // model.
                    if (dr["areaCode"] != null && dr["areaCode"].ToString() != "")
                    {
                        model.areaCode = dr["areaCode"].ToString();
                    }
                    if (dr["areaName"] != null && dr["areaName"].ToString() != "")
                    {
                        model.areaName = dr["areaName"].ToString();
                    }
                    // lineNoArea is the alias produced by GetTableListByPage for the area's
                    // lineNo.
                    if (dr["lineNoArea"] != null && dr["lineNoArea"].ToString() != "")
                    {
                        model.lineNoArea = DataParse.GetInt(dr["lineNoArea"].ToString());
                    }
                    // One model is added per row, whether or not its area was found.
                    storetableList.Add(model);
                }
            }
            // A null or empty table gives an empty list.
            return storetableList;
        }


        /// <summary>
        /// Maps area rows, including optional location columns. longitude, latitude and address are
        /// read only when the result set has them.
        /// </summary>
        public List<StoreArea> DataTableThreeToList(DataTable dt)
        {
            // Fits the area SELECT * results of GetAreaList and GetAreaListByPage, which include
            // isUpload. The grouped GetListByPage result has no isUpload column, so this mapper
            // cannot read it, and DataTableToList is the mapper for that result. The same
            // DBNull-versus-null rule as in DataTableTwoToList applies: only fields with an extra
            // "" test stay unset on NULL.
            List<StoreArea> modelList = new List<StoreArea>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow row = dt.Rows[n];
                    StoreArea model = new StoreArea();
                    if (row["id"] != DBNull.Value)
                    {
                        model.id = row["id"].ToString();
                    }
                    if (row["storeId"] != null)
                    {
                        model.storeId = row["storeId"].ToString();
                    }

                    if (row["areaCode"] != null)
                    {
                        model.areaCode = row["areaCode"].ToString();
                    }
                    if (row["areaName"] != null)
                    {
                        model.areaName = row["areaName"].ToString();
                    }
                    if (row["lineNo"] != null)
                    {
                        // lineNo is passed to DataParse.GetInt as an object.
                        model.lineNo = DataParse.GetInt(row["lineNo"]);
                    }
                    // isDelete must be integer text here, because int.Parse throws on anything
                    // else. An empty value maps to 0.
                    if (row["isDelete"] != null && row["isDelete"].ToString() != "")
                    {
                        model.isDelete = int.Parse(row["isDelete"].ToString());
                    }
                    else
                    {
                        model.isDelete = 0;
                    }
                    if (row["storeSysCode"] != null && row["storeSysCode"].ToString() != "")
                    {
                        model.storeSysCode = row["storeSysCode"].ToString();
                    }
                    if (row["createdBy"] != null)
                    {
                        model.createdBy = row["createdBy"].ToString();
                    }
                    if (row["createdTime"] != null && row["createdTime"].ToString() != "")
                    {
                        model.createdTime = row["createdTime"].ToString();
                    }
                    if (row["lastUpdateBy"] != null)
                    {
                        model.lastUpdateBy = row["lastUpdateBy"].ToString();
                    }
                    if (row["lastUpdateTime"] != null && row["lastUpdateTime"].ToString() != "")
                    {
                        model.lastUpdateTime = row["lastUpdateTime"].ToString();
                    }
                    // The Contains checks let the same mapper read area results with or without
                    // the location columns. Without them, longitude, latitude and address keep
                    // their defaults.
                    if (dt.Columns.Contains("longitude") && row["longitude"] != null)
                    {
                        model.longitude = DataParse.GetDecimal(row["longitude"]);
                    }
                    if (dt.Columns.Contains("latitude") && row["latitude"] != null)
                    {
                        model.latitude = DataParse.GetDecimal(row["latitude"]);
                    }
                    if (dt.Columns.Contains("address") && row["address"] != null)
                    {
                        model.address = row["address"].ToString();
                    }
                    // An empty isUpload maps to 0.
                    if (row["isUpload"] != null && row["isUpload"].ToString() != "")
                    {
                        model.isUpload = int.Parse(row["isUpload"].ToString());
                    }
                    else
                    {
                        model.isUpload = 0;
                    }
                    // One model is added per row.
                    modelList.Add(model);
                }
            }
            // A null or empty table gives an empty list.
            return modelList;
        }

        #endregion

        #region 更新饭桌状态
        /// <summary>
        /// 更新饭桌状态
        /// </summary>
        public bool ChangeTableStatus(string id, int status)
        {
            // Changes only the status column. Unlike UpdateTable and the delete commands, it
            // leaves isUpload as it is, so a status change on its own does not mark the row for
            // upload again.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_store_table set ");
            strSql.Append(" status = @status  ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@status", System.Data.DbType.Int32),
					new SQLiteParameter("@Id", System.Data.DbType.String,50)};
            parameters[0].Value = status;
            parameters[1].Value = id;

            // Returns true when at least one row has this Id. An unknown id updates nothing and
            // returns false.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 添加区域、判断区域是否存在
        /// <summary>
        /// 添加区域
        /// </summary>
        public bool AddArea(StoreArea model)
        {
            DBSQLCommand dbCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // The row is inserted with the caller's id. isUpload is not in the column list, so
            // this insert does not set it.
            strSql.Append("insert into pos_store_area(");
            strSql.Append("Id,StoreId,areaCode,areaName,lineNo,IsDelete,storeSysCode,CreatedBy,createdTime,LastUpdateTime,LastUpdateBy");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@areaCode,@areaName,@lineNo,@IsDelete,@storeSysCode,@CreatedBy,@createdTime,@LastUpdateTime,@LastUpdateBy");
            strSql.Append(") ");
            // Values are assigned by array position below, so the order of this array and the
            // index assignments must stay in step. Adding a column means adding it to both the SQL
            // and the array, in the same place.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", System.Data.DbType.String,50),
					new SQLiteParameter("@StoreId", System.Data.DbType.String,50),
					new SQLiteParameter("@areaCode", System.Data.DbType.String,10),
					new SQLiteParameter("@areaName",System.Data.DbType.String,50),
					new SQLiteParameter("@lineNo", System.Data.DbType.Int32,8),
					new SQLiteParameter("@IsDelete", System.Data.DbType.Int32,8),
                    new SQLiteParameter("@storeSysCode", System.Data.DbType.String,50),
                    new SQLiteParameter("@CreatedBy", System.Data.DbType.String,30),
                    new SQLiteParameter("@createdTime", System.Data.DbType.String,30),
                    new SQLiteParameter("@LastUpdateTime", System.Data.DbType.String,19),
                    new SQLiteParameter("@LastUpdateBy", System.Data.DbType.String,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.areaCode;
            parameters[3].Value = model.areaName;
            parameters[4].Value = model.lineNo;
            parameters[5].Value = model.isDelete;
            parameters[6].Value = model.storeSysCode;
            parameters[7].Value = model.createdBy;
            parameters[8].Value = model.createdTime;
            parameters[9].Value = model.lastUpdateTime;
            parameters[10].Value = model.lastUpdateBy;

            // Returns true when the insert affected at least one row.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 判断区域是否存在
        /// </summary>
        public bool IsExistName(string id, string name, string type)
        {
            // Counts live areas that clash with a new or edited area. A non-zero count, excluding
            // the area's own row, means the name or code is already used.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select count(id) from pos_store_area where IsDelete = 0 ");
            var paraList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(name))
            {
                // type "0" compares against areaName. Any other value, including null, compares
                // against areaCode. For example, type "1" with name "A01" looks for another live
                // area whose code is A01.
                if (type == "0")
                {
                    strSql.Append(" and areaName= @areaName ");
                    paraList.Add(new SQLiteParameter("@areaName", name));
                }
                else
                {
                    strSql.Append(" and areaCode= @areaCode ");
                    paraList.Add(new SQLiteParameter("@areaCode", name));
                }
            }
            // For an edit, id excludes the area's own row, so keeping its unchanged name is not
            // reported as a clash. For a new area, an empty id counts every match. If name is also
            // empty, every live area counts, and the result is true whenever any exists.
            if (!string.IsNullOrEmpty(id))
            {
                strSql.Append(" and Id <> @Id ");
                paraList.Add(new SQLiteParameter("@Id", id));
            }
            // The scalar count is compared as text, so any count other than "0" means a duplicate
            // exists.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), paraList.ToArray()).ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 添加饭桌号

        /// <summary>
        /// 添加
        /// </summary>
        public bool AddTable(StoreTable model)
        {
            // Inserts a new table row with the caller's id and the model's status. isUpload is not
            // in the column list, so this insert does not set it.
            DBSQLCommand dbCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_store_table(");
            strSql.Append("Id,storeId,areaId,tableCode,tableName,teaAmt,personNum,preAmt,lineNo,status,isDisable,remark,isDelete,storeSysCode,createdBy,createdTime");
            strSql.Append(") values (");
            strSql.Append("@Id,@storeId,@areaId,@tableCode,@tableName,@teaAmt,@personNum,@preAmt,@lineNo,@status,@isDisable,@remark,@isDelete,@storeSysCode,@createdBy,@createdTime");
            strSql.Append(") ");
            // Values are assigned by position below, so this array, the index assignments and the
            // SQL column list must stay in the same order. BatchAddTable repeats the same list in
            // its own copy.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", System.Data.DbType.String,50),
					new SQLiteParameter("@StoreId", System.Data.DbType.String,50),
					new SQLiteParameter("@areaId", System.Data.DbType.String,50),
					new SQLiteParameter("@tableCode",System.Data.DbType.String,10),
					new SQLiteParameter("@tableName",System.Data.DbType.String,50),
					new SQLiteParameter("@teaAmt", System.Data.DbType.Decimal,8),
					new SQLiteParameter("@personNum", System.Data.DbType.Int32,8),
					new SQLiteParameter("@preAmt", System.Data.DbType.Decimal,8),
					new SQLiteParameter("@lineNo", System.Data.DbType.Int32,8),
					new SQLiteParameter("@status", System.Data.DbType.Int32,8),
					new SQLiteParameter("@isDisable", System.Data.DbType.Int32,8),
					new SQLiteParameter("@remark", System.Data.DbType.String,50),
					new SQLiteParameter("@isDelete", System.Data.DbType.Int32,8),
					new SQLiteParameter("@storeSysCode", System.Data.DbType.String,50),
                    new SQLiteParameter("@createdBy", System.Data.DbType.String,50),
                    new SQLiteParameter("@createdTime", System.Data.DbType.String,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.areaId;
            parameters[3].Value = model.tableCode;
            parameters[4].Value = model.tableName;
            parameters[5].Value = model.teaAmt;
            parameters[6].Value = model.personNum;
            parameters[7].Value = model.preAmt;
            parameters[8].Value = model.lineNo;
            parameters[9].Value = model.status;
            parameters[10].Value = model.isDisable;
            parameters[11].Value = model.remark;
            parameters[12].Value = model.isDelete;
            parameters[13].Value = model.storeSysCode;
            parameters[14].Value = model.createdBy;
            parameters[15].Value = model.createdTime;

            // Returns true when the insert affected at least one row.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 编辑饭桌

        /// <summary>
        /// 编辑饭桌
        /// </summary>
        public bool UpdateTable(StoreTable model)
        {
            // Overwrites the editable fields and sets isUpload to 0. storeId, preAmt, status,
            // isDelete and storeSysCode are not touched. createdBy and createdTime are also
            // overwritten with the model's values, so the caller must pass the values it wants to
            // keep there.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_store_table set ");
            strSql.Append("tableCode=@tableCode,");
            strSql.Append("tableName=@tableName,");
            strSql.Append("teaAmt=@teaAmt,");
            strSql.Append("personNum=@personNum,");
            strSql.Append("lineNo=@lineNo,");
            strSql.Append("isUpload=0,");
            strSql.Append("createdBy=@createdBy,");
            strSql.Append("createdTime=@createdTime, ");
            strSql.Append("remark=@remark, ");
            strSql.Append("areaId=@areaId, ");
            strSql.Append("isDisable=@isDisable ");
            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", System.Data.DbType.String,50),
					new SQLiteParameter("@tableCode", System.Data.DbType.String,50),
					new SQLiteParameter("@tableName", System.Data.DbType.String,50),
					new SQLiteParameter("@teaAmt", System.Data.DbType.Decimal,8),
					new SQLiteParameter("@personNum", System.Data.DbType.Int32,8),
					new SQLiteParameter("@lineNo", System.Data.DbType.Int32,8),
					new SQLiteParameter("@createdBy", System.Data.DbType.String,50),
                    new SQLiteParameter("@createdTime", System.Data.DbType.String,50),
                    new SQLiteParameter("@remark", System.Data.DbType.String,50),
                    new SQLiteParameter("@areaId", System.Data.DbType.String,50),
                    new SQLiteParameter("@isDisable",System.Data.DbType.Int32,8)};
            // Values are assigned by position, so the array order above and these indexes must
            // match. The SQL itself binds by name.
            parameters[0].Value = model.id;
            parameters[1].Value = model.tableCode;
            parameters[2].Value = model.tableName;
            parameters[3].Value = model.teaAmt;
            parameters[4].Value = model.personNum;
            parameters[5].Value = model.lineNo;
            parameters[6].Value = model.createdBy;
            parameters[7].Value = model.createdTime;
            parameters[8].Value = model.remark;
            parameters[9].Value = model.areaId;
            parameters[10].Value = model.isDisable;

            // false when no row has model.id.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 编辑区域

        /// <summary>
        /// 编辑区域
        /// </summary>
        public bool UpdateArea(StoreArea model)
        {
            // Sets isUpload to 0 and overwrites createdBy and createdTime with the model's values.
            // storeId, isDelete and storeSysCode are left unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_store_area set ");
            strSql.Append("areaCode=@areaCode,");
            strSql.Append("areaName=@areaName,");
            strSql.Append("lineNo=@lineNo,");
            strSql.Append("isUpload=0,");
            strSql.Append("createdBy=@createdBy,");
            strSql.Append("createdTime=@createdTime, ");
            strSql.Append("lastUpdateBy=@lastUpdateBy, ");
            strSql.Append("lastUpdateTime=@lastUpdateTime ");
            strSql.Append(" where id=@id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", System.Data.DbType.String,50),
					new SQLiteParameter("@areaCode", System.Data.DbType.String,50),
					new SQLiteParameter("@areaName", System.Data.DbType.String,50),
					new SQLiteParameter("@lineNo", System.Data.DbType.Int32,8),
					new SQLiteParameter("@createdBy", System.Data.DbType.String,50),
                    new SQLiteParameter("@createdTime", System.Data.DbType.String,50),
                    new SQLiteParameter("@lastUpdateBy", System.Data.DbType.String,50),
                    new SQLiteParameter("@lastUpdateTime", System.Data.DbType.String,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.areaCode;
            parameters[2].Value = model.areaName;
            parameters[3].Value = model.lineNo;
            parameters[4].Value = model.createdBy;
            parameters[5].Value = model.createdTime;
            parameters[6].Value = model.lastUpdateBy;
            parameters[7].Value = model.lastUpdateTime;
            // false when no area has model.id.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region   判断饭桌号是否存在

        /// <summary>
        /// 判断饭桌号是否存在
        /// </summary>
        public bool IsExistTableName(string id, string name, string type, string areaid)
        {
            // Counts live tables that clash with a new or edited table. When areaid is given, the
            // check is limited to that area. The same tableName can then exist in another area
            // without being reported, while an empty areaid checks across all areas.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select count(id) from pos_store_table where IsDelete = 0 ");
            var paraList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(areaid))
            {
                strSql.Append(" and areaId=@areaId ");
                paraList.Add(new SQLiteParameter("@areaId", areaid));
            }
            if (!string.IsNullOrEmpty(name))
            {
                // type "0" compares tableName, and any other value compares tableCode. For
                // example, type "1", name "T5" and area X look for another live table coded T5 in
                // area X.
                if (type == "0")
                {
                    strSql.Append(" and tableName= @tableName ");
                    paraList.Add(new SQLiteParameter("@tableName", name));
                }
                else
                {
                    strSql.Append(" and tableCode= @tableCode ");
                    paraList.Add(new SQLiteParameter("@tableCode", name));
                }
            }
            // id excludes the table's own row on edit. With both name and id empty, any live table
            // in the scope counts, and the result is true.
            if (!string.IsNullOrEmpty(id))
            {
                strSql.Append(" and Id <> @Id ");
                paraList.Add(new SQLiteParameter("@Id", id));
            }
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), paraList.ToArray()).ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region 判断区域下是否存在可用饭桌

        /// <summary>
        /// 判断区域下是否存在可用饭桌
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool IsAreaExistTable(string id)
        {
            // Only live, enabled tables count, so an area whose tables are all disabled returns
            // false. An empty id drops the area condition and checks the whole table set.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(id) from pos_store_table where isDelete=0 and isdisable=0 ");
            var paraList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(id))
            {
                strSql.Append(" and areaid=@id ");
                paraList.Add(new SQLiteParameter("@id", id));
            }
            // The scalar count is compared as text, so "0" means none, and any other count returns
            // true.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), paraList.ToArray()).ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 获得分页数据
        /// </summary>
        public DataSet GetTableListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // The result is meant for DataTableTwoToList. Table rows are kept even when their area
            // is missing or soft-deleted, because the join does not filter b.IsDelete.
            StringBuilder strSql = new StringBuilder();
            // disableName is a display label. isDisable 0 gives '是' (yes), and any other value
            // gives '否' (no). lineNoArea carries the area's sort order so it does not clash with
            // the table's own lineNo in a.*.
            strSql.Append("select b.areaCode,b.areaName,b.lineNo lineNoArea,case when a.isDisable==0 then '是' else '否' end as disableName,a.* from pos_store_table a left join pos_store_area b on a.areaId=b.id WHERE a.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere must start with " and ..." and may use the a and b aliases. It is
                // placed before ORDER BY and LIMIT.
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based. For example, pageSize 20 and pageIndex 3 give limit 20 offset
            // 40, which is rows 41 to 60. SQLite treats a negative offset as zero, so pageIndex 0
            // returns the first page.
            strSql.AppendFormat(" order by LineNo asc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            // The same strWhere and parameter should go to GetTableRecordCount so the total
            // matches these pages.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);
        }

        /// <summary>
        /// 获得区域分页数据
        /// </summary>
        public DataSet GetAreaListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // The result is meant for DataTableThreeToList. Pair it with GetAreaRecordCount using
            // the same strWhere.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from pos_store_area WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Areas are sorted by lineNo first, and areaCode breaks ties so that paging stays
            // stable. pageIndex is 1-based here as well.
            strSql.AppendFormat(" order by lineNo,areaCode asc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(),parameter);
        }

        /// <summary>
        /// 获得桌台数据总行数
        /// </summary>
        public int GetTableRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts with the same join and base filter as GetTableListByPage. A strWhere that
            // works for one therefore works for the other, and the total describes the same rows
            // that are paged there.
            StringBuilder strSql = new StringBuilder();
            // Counts the same live tables as GetTableListByPage, joined to areas so strWhere can
            // filter on b columns.
            strSql.Append("select count(1) FROM pos_store_table a left join pos_store_area b on a.areaId=b.id WHERE a.IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // No scalar comes back as null, and that case is reported as 0 rows.
            if (rowCount == null)
            {
                return 0;
            }
            else
            {
                // count(1) arrives as a SQLite integer and is converted to int. An empty match
                // gives 0, not null.
                return Convert.ToInt32(rowCount);
            }
        }

        /// <summary>
        /// 获得区域数据总行数
        /// </summary>
        public int GetAreaRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Uses the same base filter as GetAreaListByPage, so the same strWhere gives a total
            // that agrees with its pages.
            StringBuilder strSql = new StringBuilder();
            // strWhere must start with " and ...". No row comes back as null and is reported as 0.
            strSql.Append("select count(1) FROM pos_store_area WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (rowCount == null)
            {
                return 0;
            }
            else
            {
                // The count is converted to int, and zero matching areas give 0.
                return Convert.ToInt32(rowCount);
            }
        }

        /// <summary>
        /// Builds the soft delete for a table but does not run it. The caller executes the command,
        /// which allows it to run together with other commands. IsUpload=0 marks the row for upload
        /// again.
        /// </summary>
        public DBSQLCommand DeleteCommand(string Id)
        {
            DBSQLCommand DbCommand = new DBSQLCommand();
            StringBuilder sb = new StringBuilder();
            // Only the pos_store_table row is marked. Rows in pos_store_table_item that refer to
            // this table are not changed by this command.
            sb.Append(" update pos_store_table set IsDelete=1,IsUpload=0 where Id=@Id ");
            SQLiteParameter[] parameters = { new SQLiteParameter("@Id", System.Data.DbType.String, 50) };
            parameters[0].Value = Id;
            DbCommand.Sql = sb.ToString();
            DbCommand.Parameters = parameters;
            // Nothing has run yet. The row changes only when the caller executes the returned Sql
            // with its Parameters.
            return DbCommand;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public DBSQLCommand DeleteAreaCommand(string Id)
        {
            // Builds the area soft delete without running it, in the same way as DeleteCommand.
            DBSQLCommand DbCommand=new DBSQLCommand();
            StringBuilder sb = new StringBuilder();
            // Only the area row is marked. Tables with this areaId keep IsDelete=0.
            // GetTableListByPage still shows its area columns for them, because that join does not
            // filter on the area's IsDelete.
            sb.Append(" update pos_store_area set IsDelete=1,IsUpload=0 where Id=@Id ");
            SQLiteParameter[] parameters = { new SQLiteParameter("@Id", System.Data.DbType.String, 50) };
            parameters[0].Value = Id;
            DbCommand.Sql = sb.ToString();
            DbCommand.Parameters = parameters;
            // The caller runs the command, for example together with other commands.
            return DbCommand;
        }

        #region 批量添加餐桌
        /// <summary>
        /// Builds the same insert as AddTable without running it, so the caller can execute many
        /// tables in one batch.
        /// </summary>
        public DBSQLCommand BatchAddTable(StoreTable model)
        {
            // Fills a DBSQLCommand with the same insert and parameters as AddTable. The column
            // list and parameter order are separate copies of those in AddTable, so a change to
            // one insert has to be made in both.
            DBSQLCommand DbCommand = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_store_table(");
            strSql.Append("Id,storeId,areaId,tableCode,tableName,teaAmt,personNum,preAmt,lineNo,status,isDisable,remark,isDelete,storeSysCode,createdBy,createdTime");
            strSql.Append(") values (");
            strSql.Append("@Id,@storeId,@areaId,@tableCode,@tableName,@teaAmt,@personNum,@preAmt,@lineNo,@status,@isDisable,@remark,@isDelete,@storeSysCode,@createdBy,@createdTime");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", System.Data.DbType.String,50),
					new SQLiteParameter("@StoreId", System.Data.DbType.String,50),
					new SQLiteParameter("@areaId", System.Data.DbType.String,50),
					new SQLiteParameter("@tableCode",System.Data.DbType.String,10),
					new SQLiteParameter("@tableName",System.Data.DbType.String,50),
					new SQLiteParameter("@teaAmt", System.Data.DbType.Decimal,8),
					new SQLiteParameter("@personNum", System.Data.DbType.Int32,8),
					new SQLiteParameter("@preAmt", System.Data.DbType.Decimal,8),
					new SQLiteParameter("@lineNo", System.Data.DbType.Int32,8),
					new SQLiteParameter("@status", System.Data.DbType.Int32,8),
					new SQLiteParameter("@isDisable", System.Data.DbType.Int32,8),
					new SQLiteParameter("@remark", System.Data.DbType.String,50),
					new SQLiteParameter("@isDelete", System.Data.DbType.Int32,8),
					new SQLiteParameter("@storeSysCode", System.Data.DbType.String,50),
                    new SQLiteParameter("@createdBy", System.Data.DbType.String,50),
                    new SQLiteParameter("@createdTime", System.Data.DbType.String,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.areaId;
            parameters[3].Value = model.tableCode;
            parameters[4].Value = model.tableName;
            parameters[5].Value = model.teaAmt;
            parameters[6].Value = model.personNum;
            parameters[7].Value = model.preAmt;
            parameters[8].Value = model.lineNo;
            parameters[9].Value = model.status;
            parameters[10].Value = model.isDisable;
            parameters[11].Value = model.remark;
            parameters[12].Value = model.isDelete;
            parameters[13].Value = model.storeSysCode;
            parameters[14].Value = model.createdBy;
            parameters[15].Value = model.createdTime;
            // Only the Sql text and bound Parameters are stored. The insert happens when the
            // caller executes the command, and each call returns a fresh command for one table.
            DbCommand.Sql = strSql.ToString();
            DbCommand.Parameters = parameters;
            return DbCommand;
        }
        #endregion
    }
}
