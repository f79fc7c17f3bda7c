/*
 * Reads and writes rows of the pos_item_dynamic_attr table in a local SQLite store through the
 * shared SQLHelper instance. Add, Update and IsExistName run their statements at once and report
 * the result as a bool. DeleteCommand only builds a soft-delete statement and returns it for the
 * caller to run. Counting and paging skip rows whose IsDelete is not 0, and DataTableToList turns
 * the DataSet tables that paging returns into entity objects. Filters reach the SQL as raw text
 * appended after a fixed WHERE clause, with their values bound through caller-supplied parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.DAL
{
    public class ItemDynamicAttrDAL
    {
        public ItemDynamicAttrDAL()
        { }

        /// <summary>
        /// Inserts one row built from every field of the model and returns true when the insert
        /// affects at least one row. The isUpload column is not in the insert list, so this
        /// statement does not set it.
        /// </summary>
        public bool Add(ItemDynamicAttr model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_item_dynamic_attr(");
            strSql.Append("id,storeId,attrGroupName,tradeType,lineNo,isMust,maxNum,allAttr,isDelete,createdBy,createdTime,lastUpdateBy,lastUpdateTime)");
            strSql.Append(" values (");
            strSql.Append("@id,@storeId,@attrGroupName,@tradeType,@lineNo,@isMust,@maxNum,@allAttr,@isDelete,@createdBy,@createdTime,@lastUpdateBy,@lastUpdateTime)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@storeId", DbType.String,50),
					new SQLiteParameter("@attrGroupName", DbType.String,50),
					new SQLiteParameter("@tradeType", DbType.String,2),
					new SQLiteParameter("@lineNo",DbType.Int32),
					new SQLiteParameter("@isMust", DbType.Int32),
					new SQLiteParameter("@maxNum", DbType.Int32),
					new SQLiteParameter("@allAttr", DbType.String,2000),
					new SQLiteParameter("@isDelete", DbType.Int32),
					new SQLiteParameter("@createdBy", DbType.String,50),
					new SQLiteParameter("@createdTime", DbType.String,50),
					new SQLiteParameter("@lastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@lastUpdateTime", DbType.String,19)
        };
            // Values are assigned by array index, so this order must match the order of the
            // parameter declarations above.
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.attrGroupName;
            parameters[3].Value = model.tradeType;
            parameters[4].Value = model.lineNo;
            parameters[5].Value = model.isMust;
            parameters[6].Value = model.maxNum;
            parameters[7].Value = model.allAttr;
            parameters[8].Value = model.isDelete;
            parameters[9].Value = model.createdBy;
            parameters[10].Value = model.createdTime;
            parameters[11].Value = model.lastUpdateBy;
            parameters[12].Value = model.lastUpdateTime;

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
        /// Rewrites only the group name, line number, attribute text and last-update audit fields
        /// of the row with the model's id. storeId, tradeType, isMust and maxNum keep their stored
        /// values. isUpload is reset to 0 on every change. Returns false when no row has that id.
        /// </summary>
        public bool Update(ItemDynamicAttr model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_item_dynamic_attr set ");
            strSql.Append("attrGroupName=@attrGroupName,");
            strSql.Append("lineNo=@lineNo,");
            strSql.Append("allAttr=@allAttr,");
            strSql.Append("lastUpdateTime=@lastUpdateTime,");
            strSql.Append("lastUpdateBy=@lastUpdateBy,isUpload=0  ");
            strSql.Append(" where id=@id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@attrGroupName", DbType.String,50),
					new SQLiteParameter("@lineNo", DbType.Int32),
					new SQLiteParameter("@allAttr", DbType.String,2000),
					new SQLiteParameter("@lastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@lastUpdateTime", DbType.String,50)  };
            parameters[0].Value = model.id;
            parameters[1].Value = model.attrGroupName;
            parameters[2].Value = model.lineNo;
            parameters[3].Value = model.allAttr;
            parameters[4].Value = model.lastUpdateBy;
            parameters[5].Value = model.lastUpdateTime;
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM pos_item_dynamic_attr WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as a count of 0 instead of being passed to Convert.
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
        /// Returns one page of non-deleted rows. pageIndex counts from 1: pageSize 20 and pageIndex
        /// 3 give "limit 20 offset 40", and pageIndex 1 gives offset 0. strWhere follows the same
        /// "and ..." rule as GetRecordCount, so the two calls can share one filter and report
        /// matching totals.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM pos_item_dynamic_attr WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The page size and offset are formatted into the SQL text rather than bound as
            // parameters. Ordering by createdTime ascending keeps page boundaries stable between
            // calls.
            strSql.AppendFormat(" order by createdTime asc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Maps each row of the table to a new entity in row order. A null or empty table yields an
        /// empty list, not null.
        /// </summary>
        public List<ItemDynamicAttr> DataTableToList(DataTable dt)
        {
            List<ItemDynamicAttr> modelList = new List<ItemDynamicAttr>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    ItemDynamicAttr ItemDynamicAttr = new ItemDynamicAttr();
                    // Only id is compared with DBNull here. For the other text columns, a DBNull
                    // value gives an empty string through ToString.
                    if (row["id"] != DBNull.Value)
                    {
                        ItemDynamicAttr.id = row["id"].ToString();
                    }
                    if (row["storeId"] != null)
                    {
                        ItemDynamicAttr.storeId = row["storeId"].ToString();
                    }
                    if (row["attrGroupName"] != null)
                    {
                        ItemDynamicAttr.attrGroupName = row["attrGroupName"].ToString();
                    }
                    if (row["tradeType"] != null)
                    {
                        ItemDynamicAttr.tradeType = row["tradeType"].ToString();
                    }
                    // The empty-string check skips NULL column values, because DBNull.ToString()
                    // returns "". The property then keeps its default value.
                    if ((row["lineNo"] != null) && (row["lineNo"].ToString() != ""))
                    {
                        ItemDynamicAttr.lineNo = DataParse.GetInt(row["lineNo"].ToString());
                    }
                    if (row["isMust"] != null)
                    {
                        ItemDynamicAttr.isMust = DataParse.GetInt(row["isMust"].ToString());
                    }
                    if ((row["maxNum"] != null) && (row["maxNum"].ToString() != ""))
                    {
                        // int.Parse throws FormatException on non-integer text, so a malformed
                        // maxNum value aborts the whole conversion.
                        ItemDynamicAttr.maxNum = int.Parse(row["maxNum"].ToString());
                    }
                    if ((row["allAttr"] != null) && (row["allAttr"].ToString() != ""))
                    {
                        ItemDynamicAttr.allAttr = row["allAttr"].ToString();
                    }
                    if ((row["isDelete"] != null) && (row["isDelete"].ToString() != ""))
                    {
                        ItemDynamicAttr.isDelete = DataParse.GetInt(row["isDelete"].ToString());
                    }
                    if ((row["createdBy"] != null) && (row["createdBy"].ToString() != ""))
                    {
                        ItemDynamicAttr.createdBy = row["createdBy"].ToString();
                    }
                    if ((row["createdTime"] != null) && (row["createdTime"].ToString() != ""))
                    {
                        ItemDynamicAttr.createdTime = row["createdTime"].ToString();
                    }
                    if ((row["lastUpdateBy"] != null) && (row["lastUpdateBy"].ToString() != ""))
                    {
                        ItemDynamicAttr.lastUpdateBy = row["lastUpdateBy"].ToString();
                    }
                    if ((row["lastUpdateTime"] != null) && (row["lastUpdateTime"].ToString() != ""))
                    {
                        ItemDynamicAttr.lastUpdateTime = row["lastUpdateTime"].ToString();
                    }
                    modelList.Add(ItemDynamicAttr);
                }
            }
            return modelList;
        }

        /// <summary>
        /// Builds a soft delete that sets IsDelete to 1 and isUpload to 0 without executing it. The
        /// caller must run the returned command, for example together with other commands.
        /// </summary>
        public DBSQLCommand DeleteCommand(string Id)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append(" update pos_item_dynamic_attr set IsDelete=1,isUpload=0 where Id=@Id ");
            SQLiteParameter[] parameters ={
					new SQLiteParameter("@Id",System.Data.DbType.String,50)};
            parameters[0].Value = Id;
            command.Sql = strSQL.ToString();
            command.Parameters = parameters;
            return command;
        }
        /// <summary>
        /// Returns true when another non-deleted row already uses this attrGroupName. When editing,
        /// pass the record's id so that its own row is excluded. When adding, pass an empty id so
        /// that every row is checked. With an empty name, no name filter is added, so any other
        /// non-deleted row counts as a match.
        /// </summary>
        public bool IsExistName(string id, string name)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("Select count(id) from pos_item_dynamic_attr where IsDelete = 0 ");
            List<SQLiteParameter> parameter = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(name))
            {
                strSql.Append(" and attrGroupName= @attrGroupName ");
                parameter.Add(new SQLiteParameter("@attrGroupName", name));
            }
            if (!string.IsNullOrEmpty(id))
            {
                strSql.Append(" and id <> @id ");
                parameter.Add(new SQLiteParameter("@id", id));
            }
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter.ToArray());
            // The scalar is compared as text. Any count other than "0", such as "2", means a
            // duplicate exists.
            if (countValue.ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
