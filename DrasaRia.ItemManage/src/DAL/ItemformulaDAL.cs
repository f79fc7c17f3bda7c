/*
 * Builds and runs SQL for POS_Itemformula rows, which link a parent item (pitemId) to a component
 * item (itemId) with a quantity and sort number. The write methods do not execute anything. They
 * return a DBSQLCommand holding the SQL text and bound SQLite parameters, and the caller runs it.
 * The read methods go through the shared SQLHelper and return DataSets. GetList joins in component
 * item, unit, category, brand and vendor details, while GetListByPage reads the plain table.
 * DataRowToModel handles both shapes by checking the table's columns before reading the optional
 * joined fields.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using System.Data;
using System.Data.SQLite;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.DAL
{
    public class ItemformulaDAL
    {
        #region CommandMethod

        /// <summary>
        /// Returns an insert command covering every column, including isDelete and IsUpload taken
        /// from the model. Nothing reaches the database until the caller executes the command.
        /// </summary>
        public DBSQLCommand Add(ItemformulaMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("insert into POS_Itemformula(");
            strSQL.Append("id,storeId,pitemId,itemId,itemCode,itemQty,sortNo,isDelete,IsUpload,createdTime,createdBy,lastUpdateTime,lastUpdateBy)");
            strSQL.Append(" values (");
            strSQL.Append("@id,@storeId,@pitemId,@itemId,@itemCode,@itemQty,@sortNo,@isDelete,@IsUpload,@createdTime,@createdBy,@lastUpdateTime,@lastUpdateBy)");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@storeId", DbType.String,50),
					new SQLiteParameter("@pitemId", DbType.String,50),
					new SQLiteParameter("@itemId", DbType.String,50),
					new SQLiteParameter("@itemCode", DbType.String,30),
					new SQLiteParameter("@itemQty", DbType.Decimal,8),
					new SQLiteParameter("@sortNo", DbType.Int32,8),
					new SQLiteParameter("@isDelete", DbType.Int32,8),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
                    new SQLiteParameter("@createdTime", DbType.String,19),
					new SQLiteParameter("@createdBy", DbType.String,50),
					new SQLiteParameter("@lastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@lastUpdateBy", DbType.String,50)};
            // Each value is placed by array index, so it must line up with the declaration order
            // of the parameters above.
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.pitemId;
            parameters[3].Value = model.itemId;
            parameters[4].Value = model.itemCode;
            parameters[5].Value = model.itemQty;
            parameters[6].Value = model.sortNo;
            parameters[7].Value = model.isDelete;
            parameters[8].Value = model.IsUpload;
            parameters[9].Value = model.createdTime;
            parameters[10].Value = model.createdBy;
            parameters[11].Value = model.lastUpdateTime;
            parameters[12].Value = model.lastUpdateBy;
            command.Sql = strSQL.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// Returns a command that overwrites every column of the row matching model.id, including
        /// createdTime and createdBy. The model must carry the stored creation values, or they will
        /// be replaced by whatever the model holds.
        /// </summary>
        public DBSQLCommand Update(ItemformulaMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("update POS_Itemformula set ");
            strSQL.Append("storeId=@storeId,");
            strSQL.Append("pitemId=@pitemId,");
            strSQL.Append("itemId=@itemId,");
            strSQL.Append("itemCode=@itemCode,");
            strSQL.Append("itemQty=@itemQty,");
            strSQL.Append("sortNo=@sortNo,");
            strSQL.Append("isDelete=@isDelete,");
            strSQL.Append("IsUpload=@IsUpload,");
            strSQL.Append("createdTime=@createdTime,");
            strSQL.Append("createdBy=@createdBy,");
            strSQL.Append("lastUpdateTime=@lastUpdateTime,");
            strSQL.Append("lastUpdateBy=@lastUpdateBy");
            strSQL.Append(" where id=@id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@storeId", DbType.String,50),
					new SQLiteParameter("@pitemId", DbType.String,50),
					new SQLiteParameter("@itemId", DbType.String,50),
					new SQLiteParameter("@itemCode", DbType.String,30),
					new SQLiteParameter("@itemQty", DbType.Decimal,8),
					new SQLiteParameter("@sortNo", DbType.Int32,8),
					new SQLiteParameter("@isDelete", DbType.Int32,8),
                    new SQLiteParameter("@IsUpload", DbType.Int32,8),
                    new SQLiteParameter("@createdTime", DbType.String,19),
					new SQLiteParameter("@createdBy", DbType.String,50),
					new SQLiteParameter("@lastUpdateTime", DbType.String,19),
                    new SQLiteParameter("@lastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@id", DbType.String,50)};
            parameters[0].Value = model.storeId;
            parameters[1].Value = model.pitemId;
            parameters[2].Value = model.itemId;
            parameters[3].Value = model.itemCode;
            parameters[4].Value = model.itemQty;
            parameters[5].Value = model.sortNo;
            parameters[6].Value = model.isDelete;
            parameters[7].Value = model.IsUpload;
            parameters[8].Value = model.createdTime;
            parameters[9].Value = model.createdBy;
            parameters[10].Value = model.lastUpdateTime;
            parameters[11].Value = model.lastUpdateBy;
            // Here @id is declared and filled last, matching its position in the WHERE clause
            // after the SET list.
            parameters[12].Value = model.id;

            command.Sql = strSQL.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// Returns a soft-delete command that sets isDelete to 1 for the given id. Unlike the
        /// update command, it leaves IsUpload unchanged.
        /// </summary>
        public DBSQLCommand Delete(string id)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSQL = new StringBuilder();
            strSQL.Append("update POS_Itemformula set isDelete=1 ");
            strSQL.Append(" where id=@id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50)};
            parameters[0].Value = id;

            command.Sql = strSQL.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// Builds a model from one row, or returns an empty model when row is null. The core table
        /// columns are read without a presence check, so the DataRow indexer throws
        /// ArgumentException if one is missing. dt is used only to test whether the optional joined
        /// columns exist.
        /// </summary>
        public ItemformulaMaster DataRowToModel(DataRow row, DataTable dt)
        {
            ItemformulaMaster model = new ItemformulaMaster();
            if (row != null)
            {
                if (row["id"] != DBNull.Value)
                {
                    model.id = row["id"].ToString();
                }
                if (row["storeId"] != DBNull.Value)
                {
                    model.storeId = row["storeId"].ToString();
                }
                if (row["pitemId"] != DBNull.Value)
                {
                    model.pitemId = row["pitemId"].ToString();
                }
                if (row["itemId"] != DBNull.Value)
                {
                    model.itemId = row["itemId"].ToString();
                }
                if (row["itemCode"] != DBNull.Value)
                {
                    model.itemCode = row["itemCode"].ToString();
                }
                // The empty-string check also skips DBNull values, which the first condition
                // already excludes. The quantity is parsed through DataParse.GetDecimal with 3
                // passed as its second argument.
                if ((row["itemQty"] != DBNull.Value) && (row["itemQty"].ToString() != ""))
                {
                    model.itemQty = DataParse.GetDecimal(row["itemQty"].ToString(), 3);
                }
                if (row["sortNo"] != DBNull.Value)
                {
                    model.sortNo = DataParse.GetInt(row["sortNo"].ToString());
                }
                if ((row["isDelete"] != DBNull.Value) && (row["isDelete"].ToString() != ""))
                {
                    model.isDelete = DataParse.GetInt(row["isDelete"].ToString());
                }
                if ((row["IsUpload"] != DBNull.Value) && (row["IsUpload"].ToString() != ""))
                {
                    model.IsUpload = DataParse.GetInt(row["IsUpload"].ToString());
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
                // These fields appear only in results from GetList's join. For rows from
                // GetListByPage, Contains returns false, and the properties keep their defaults
                // instead of throwing.
                if (dt.Columns.Contains("CateName") && row["CateName"] != DBNull.Value)
                {
                    model.CateName = row["CateName"].ToString();
                }
                // The joined column is named ItemName, but it is stored in the lower-case itemName
                // property.
                if (dt.Columns.Contains("ItemName") && row["ItemName"] != DBNull.Value)
                {
                    model.itemName = row["ItemName"].ToString();
                }
                if (dt.Columns.Contains("BrandName") && row["BrandName"] != DBNull.Value)
                {
                    model.BrandName = row["BrandName"].ToString();
                }
                if (dt.Columns.Contains("PurchasePrice") && row["PurchasePrice"] != DBNull.Value)
                {
                    model.PurchasePrice = DataParse.GetDecimal(row["PurchasePrice"].ToString());
                }
                if (dt.Columns.Contains("RetailPrice") && row["RetailPrice"] != DBNull.Value)
                {
                    model.RetailPrice = DataParse.GetDecimal(row["RetailPrice"].ToString());
                }
                if (dt.Columns.Contains("VendorName") && row["VendorName"] != DBNull.Value)
                {
                    model.VendorName = row["VendorName"].ToString();
                }
                if (dt.Columns.Contains("SelfNum") && row["SelfNum"] != DBNull.Value)
                {
                    model.SelfNum = row["SelfNum"].ToString();
                }
                if (dt.Columns.Contains("UnitName") && row["UnitName"] != DBNull.Value)
                {
                    model.UnitName = row["UnitName"].ToString();
                }
                if (dt.Columns.Contains("IsStock") && row["IsStock"] != DBNull.Value)
                {
                    model.IsStock = DataParse.GetInt(row["IsStock"].ToString());
                }
                if (dt.Columns.Contains("IsMultiPackage") && row["IsMultiPackage"] != DBNull.Value)
                {
                    model.IsMultiPackage = DataParse.GetInt(row["IsMultiPackage"].ToString());
                }
            }
            return model;
        }

        #endregion CommandMethod


        #region  ExtensionMethod
        /// <summary>
        /// Returns formula lines with details of each component item. The inner join on POS_Item B
        /// drops lines whose parent item row does not exist. Because C.IsDelete=0 sits in the WHERE
        /// clause, lines whose component item is missing or soft-deleted are also dropped, even
        /// though C is joined with LEFT JOIN. ItemType is selected here but DataRowToModel does not
        /// read it.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * FROM ( SELECT A.*,C.ItemName,C.ItemType,C.IsStock,C.RetailPrice,C.PurchasePrice,u.UnitName,C.IsMultiPackage,D.CateName,E.BrandName,V.VendorName,C.SelfNum ");
            strSql.Append(" FROM POS_Itemformula A INNER JOIN  POS_Item B ON A.PItemId=B.ID  ");
            strSql.Append(" LEFT JOIN POS_Item C  ON  A.ItemId=C.Id LEFT JOIN POS_Unit u ON C.Unitid=u.Id ");
            strSql.Append(" LEFT JOIN POS_Category D  ON  C.CategoryId=D.Id  ");
            strSql.Append(" LEFT JOIN POS_Brand E  ON  C.BrandId=E.Id  ");
            strSql.Append(" LEFT JOIN POS_Vendor V  ON  C.VendorId=V.Id  ");
            // The outer query ends with "WHERE 1=1", so strWhere must start with "AND" and may
            // refer to any column of the derived table d, such as PItemId or ItemName. No ORDER BY
            // is applied, so row order is not defined by this query.
            strSql.Append(" WHERE A.IsDelete=0  AND C.IsDelete=0 ) AS d WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// The base SQL has no WHERE clause, so strWhere must supply its own "where" keyword.
        /// Soft-deleted rows are counted unless the filter excludes them. A null scalar is returned
        /// as 0.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM POS_Itemformula ");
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
                return Convert.ToInt32(rowCount);
            }
        }

        /// <summary>
        /// Reads one page from the plain table, newest createdTime first, with a 1-based pageIndex:
        /// pageSize 10 and pageIndex 2 give "limit 10 offset 10". Like GetRecordCount, strWhere
        /// must begin with "where" and should exclude deleted rows itself if that is wanted.
        /// Passing the same filter to both methods keeps the page count consistent with the total.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_Itemformula ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion  ExtensionMethod
    }
}
