/*
 * Builds and runs SQLite statements over the pos_item_guqing and pos_item_guqing_ledger tables,
 * and maps query results into ItemGuQing objects. Add and Update only assemble a DBSQLCommand of
 * SQL text plus parameters and return it without running it, so the caller decides when and how to
 * execute it. GetGuQingList runs its query at once through the shared SQLHelper instance and
 * returns a DataSet whose table can be passed to TableToGuQingList. The class keeps no state, so
 * its methods can be called in any order.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    public class ItemGuQingDAL
    {
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(ItemGuQingLedger model)
        {
            // Builds an insert for one ledger row from the model and hands it back unexecuted.
            DBSQLCommand dbsqlC = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_item_guqing_ledger(");
            // The column list, the value placeholders below and the parameter array must stay in
            // the same order, because values are later set by array index rather than by name.
            strSql.Append("id,storeId,transId,transNo,transTime,transItemId,guqingId,spuCode,spuName,transType,remark,salesQty,beforeSalesQty,IsDelete,IsUpload,status,batchId,CreatedTime,sysUpdateTime");
            strSql.Append(") values (");
            strSql.Append("@id,@storeId,@transId,@transNo,@transTime,@transItemId,@guqingId,@spuCode,@spuName,@transType,@remark,@salesQty,@beforeSalesQty,@IsDelete,@IsUpload,@status,@batchId,@CreatedTime,@sysUpdateTime");
            strSql.Append(") ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@storeId", DbType.String,50),
					new SQLiteParameter("@transId", DbType.String,50),
					new SQLiteParameter("@transNo", DbType.String,50),
					new SQLiteParameter("@transTime", DbType.String,19),
					new SQLiteParameter("@transItemId", DbType.String,50),
					new SQLiteParameter("@guqingId", DbType.String,50),
					new SQLiteParameter("@spuCode", DbType.String,50),
					new SQLiteParameter("@spuName", DbType.String,50),
					new SQLiteParameter("@transType", DbType.String,10),
					new SQLiteParameter("@remark", DbType.String,100),
					new SQLiteParameter("@salesQty", DbType.Decimal,8),
                    new SQLiteParameter("@beforeSalesQty", DbType.Decimal,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@status", DbType.String,1),
					new SQLiteParameter("@batchId", DbType.String,50),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@sysUpdateTime", DbType.String,50)};
            // Each index matches its position in the parameters array, so parameters[11] is
            // @salesQty and parameters[12] is @beforeSalesQty.
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            parameters[2].Value = model.transId;
            parameters[3].Value = model.transNo;
            parameters[4].Value = model.transTime;
            parameters[5].Value = model.transItemId;
            parameters[6].Value = model.guqingId;
            parameters[7].Value = model.spuCode;
            parameters[8].Value = model.spuName;
            parameters[9].Value = model.transType;
            parameters[10].Value = model.remark;
            parameters[11].Value = model.salesQty;
            parameters[12].Value = model.beforeSalesQty;
            // IsDelete and IsUpload ignore the model and are fixed at 0, so every inserted ledger
            // row starts as not deleted and not uploaded.
            parameters[13].Value = 0;
            parameters[14].Value = 0;
            parameters[15].Value = model.status;
            parameters[16].Value = model.batchId;
            parameters[17].Value = model.transTime;
            parameters[18].Value = model.transTime;
            // The command only carries the SQL text and its parameters; nothing touches the
            // database here.
            dbsqlC.Sql = strSql.ToString();
            dbsqlC.Parameters = parameters;
            return dbsqlC;
        }

        /// <summary>
        /// 获取骨庆列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetGuQingList(string strWhere, SQLiteParameter[] parameter)
        {
            // Runs a query for rows that are not soft-deleted, optionally narrowed by the caller's
            // filter, and returns the result at once.
            StringBuilder strSql = new StringBuilder();
            // The isDelete = 0 condition always applies, and any extra filter is appended directly
            // after it.
            strSql.Append(" select * from pos_item_guqing where isDelete = 0  ");
            // With a null or empty filter the query returns every row whose isDelete is 0.
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The filter is appended as raw text, so it must begin with its own connector such
                // as " and storeId = @storeId", and its placeholders must be matched by the
                // parameter array passed in.
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(ItemGuQing model)
        {
            // Builds an update for one row, matched by id, and returns it unexecuted.
            DBSQLCommand dbsqlC = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update pos_item_guqing set ");
            strSql.Append(" reSalesQty = @reSalesQty, ");
            strSql.Append(" dayQty = @dayQty, ");
            strSql.Append(" salesQty = @salesQty, ");
            // isDelete is written from the model, so this same command can mark a row as deleted
            // or restore it.
            strSql.Append(" isDelete = @isDelete, ");
            strSql.Append(" sysUpdateTime = @sysUpdateTime ");
            // If no row has this id, running the command changes nothing.
            strSql.Append(" where id=@id  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@reSalesQty",DbType.Decimal,8),
					new SQLiteParameter("@dayQty",DbType.Decimal,8),
					new SQLiteParameter("@salesQty",DbType.Decimal,8),
					new SQLiteParameter("@isDelete", DbType.Int32),
					new SQLiteParameter("@sysUpdateTime", DbType.String,19)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.reSalesQty;
            parameters[2].Value = model.dayQty;
            parameters[3].Value = model.salesQty;
            parameters[4].Value = model.isDelete;
            // The update time comes from sysUpdateTimeStr, not sysUpdateTime.
            parameters[5].Value = model.sysUpdateTimeStr;
            dbsqlC.Sql = strSql.ToString();
            dbsqlC.Parameters = parameters;
            return dbsqlC;
        }

        /// <summary>
        /// DataTable转骨庆list
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<ItemGuQing> TableToGuQingList(DataTable dt)
        {
            // Returns an empty list, never null, when the table is null or has no rows.
            List<ItemGuQing> guQingList = new List<ItemGuQing>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    DataRow dr = dt.Rows[j];
                    ItemGuQing guQingModel = new ItemGuQing();
                    // LineNo is 1-based in table order, so the third row gets LineNo 3.
                    guQingModel.LineNo = j + 1;
                    // The id column is read without a Columns.Contains check, so the table must
                    // have it; the DataRow indexer throws when the column is missing.
                    if (dr["id"] != DBNull.Value)
                    {
                        guQingModel.id = dr["id"].ToString();
                    }
                    // The remaining columns are optional: a missing column or a DBNull value
                    // leaves that property at its default, so a query that selects only a few
                    // columns still maps.
                    if (dt.Columns.Contains("storeId") && dr["storeId"] != DBNull.Value)
                    {
                        guQingModel.storeId = dr["storeId"].ToString();
                    }
                    if (dt.Columns.Contains("remark") && dr["remark"] != DBNull.Value)
                    {
                        guQingModel.remark = dr["remark"].ToString();
                    }
                    if (dt.Columns.Contains("reSalesQty") && dr["reSalesQty"] != DBNull.Value)
                    {
                        // Quantities are stored as text after ToString and parsed back through
                        // DataParse.GetDecimal with 3 as its second argument.
                        guQingModel.reSalesQty = DataParse.GetDecimal(dr["reSalesQty"].ToString(), 3);
                    }
                    if (dt.Columns.Contains("salesQty") && dr["salesQty"] != DBNull.Value)
                    {
                        guQingModel.salesQty = DataParse.GetDecimal(dr["salesQty"].ToString(), 3);
                    }
                    if (dt.Columns.Contains("dayQty") && dr["dayQty"] != DBNull.Value)
                    {
                        guQingModel.dayQty = DataParse.GetDecimal(dr["dayQty"].ToString(), 3);
                    }
                    if (dt.Columns.Contains("sortNo") && dr["sortNo"] != DBNull.Value)
                    {
                        guQingModel.sortNo = DataParse.GetInt(dr["sortNo"].ToString());
                    }
                    if (dt.Columns.Contains("isDelete") && dr["isDelete"] != DBNull.Value)
                    {
                        guQingModel.isDelete = DataParse.GetInt(dr["isDelete"].ToString());
                    }
                    if (dt.Columns.Contains("guqingTime") && dr["guqingTime"] != DBNull.Value)
                    {
                        guQingModel.guqingTime = dr["guqingTime"].ToString();
                    }
                    if (dt.Columns.Contains("dayRecover") && dr["dayRecover"] != DBNull.Value)
                    {
                        // Unlike the other integer fields, dayRecover passes the raw cell value to
                        // DataParse.GetInt instead of its string form.
                        guQingModel.dayRecover = DataParse.GetInt(dr["dayRecover"]);
                    }
                    if (dt.Columns.Contains("recoverDate") && dr["recoverDate"] != DBNull.Value)
                    {
                        guQingModel.recoverDate = dr["recoverDate"].ToString();
                    }
                    if (dt.Columns.Contains("sysUpdateTime") && dr["sysUpdateTime"] != DBNull.Value)
                    {
                        guQingModel.sysUpdateTime = dr["sysUpdateTime"].ToString();
                    }
                    // One object is added per row, so the list keeps the table's row order and
                    // count.
                    guQingList.Add(guQingModel);
                }
            }
            return guQingList;
        }
    }
}
