/*
 * Reads and writes payment handover detail rows in the local SQLite table POS_HandoverDetail,
 * running every statement through the shared SQLHelper instance. Add does not touch the database;
 * it packs an insert into a DBSQLCommand for the caller to execute. The count, paging and listing
 * queries skip soft-deleted rows with IsDelete=0 and then append the caller's raw where fragment,
 * whose placeholders must be filled by the caller's parameter array. DataTableToList turns a
 * full-column result into HandoverDetailMater entities, while the two lookups by handover id bind
 * that id as @Id. The class keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.SysManage.Entity;

namespace DrasaRia.SysManage.DAL
{
    /// <summary>
    /// 缴款明细表
    /// </summary>
    public class HandoverDetailDAL
    {
        #region 插入数据

        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <param name="model">缴款明细</param>
        /// <returns></returns>
        public DBSQLCommand Add(DrasaRia.SysManage.Entity.HandoverDetailMater model)
        {
            // Returns the insert as a command and does not run it, so the caller can run it in one
            // batch with the handover's other commands.
            DBSQLCommand dBSQLCommand = new DBSQLCommand();
            // The SQL uses named placeholders, so each @name is bound by name from the parameter
            // array, and the column list and value list only have to agree with each other.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_HandoverDetail(");
            strSql.Append("Id,StoreId,DocAmt,PayCode,PayName,PayAmt,IsUpload,IsDelete,CreatedTime,CreatedBy,POSId,HandoverId,HandoverCode,DocId,DocNo,DocType,PayDate,PayTime,TAType,DocTypeName,StoreName");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@DocAmt,@PayCode,@PayName,@PayAmt,@IsUpload,@IsDelete,@CreatedTime,@CreatedBy,@POSId,@HandoverId,@HandoverCode,@DocId,@DocNo,@DocType,@PayDate,@PayTime,@TAType,@DocTypeName,@StoreName");
            strSql.Append(") ");

            // Values are assigned by array index below, so adding or removing an entry here shifts
            // every index after it; for example, index 11 is @POSId and index 12 is @HandoverId.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@DocAmt", DbType.Decimal,8),
					new SQLiteParameter("@PayCode", DbType.String,10),
					new SQLiteParameter("@PayName", DbType.String,20),
					new SQLiteParameter("@PayAmt", DbType.Decimal,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
                    new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
                    new SQLiteParameter("@StoreCode", DbType.String,30),
					new SQLiteParameter("@POSId", DbType.String,2),
					new SQLiteParameter("@HandoverId", DbType.String,50),
					new SQLiteParameter("@HandoverCode", DbType.String,30),
					new SQLiteParameter("@DocId", DbType.String,50),
					new SQLiteParameter("@DocNo", DbType.String,30),
					new SQLiteParameter("@DocType", DbType.String,1),
					new SQLiteParameter("@PayDate", DbType.String,10),
					new SQLiteParameter("@PayTime", DbType.String,19),
					new SQLiteParameter("@TAType", DbType.String,2),
					new SQLiteParameter("@DocTypeName", DbType.String,100),
					new SQLiteParameter("@StoreName", DbType.String,100)
                };
            // Each model property lands in the slot of the same index in the array above, so this
            // block must follow that array's order exactly.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.DocAmt;
            parameters[3].Value = model.PayCode;
            parameters[4].Value = model.PayName;
            parameters[5].Value = model.PayAmt;
            // IsUpload and IsDelete are fixed at 0, so every new detail row starts live and
            // waiting for upload.
            parameters[6].Value = 0;
            parameters[7].Value = 0;
            parameters[8].Value = model.CreatedTime;
            parameters[9].Value = model.CreatedBy;
            parameters[10].Value = model.StoreCode;
            parameters[11].Value = model.POSId;
            parameters[12].Value = model.HandoverId;
            parameters[13].Value = model.HandoverCode;
            parameters[14].Value = model.DocId;
            parameters[15].Value = model.DocNo;
            parameters[16].Value = model.DocType;
            parameters[17].Value = model.PayDate;
            parameters[18].Value = model.PayTime;
            parameters[19].Value = model.TAType;
            parameters[20].Value = model.DocTypeName;
            parameters[21].Value = model.StoreName;

            // Nothing has run yet; the SQL text and the bound parameters travel together on the
            // command until the caller executes it.
            dBSQLCommand.Sql = strSql.ToString();
            dBSQLCommand.Parameters = parameters;

            return dBSQLCommand;
        }
        #endregion

        #region 根据条件查询
        /// <summary>
        /// 查询总条数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts use the same IsDelete=0 base filter and strWhere as GetListByPage, so a
            // caller can pair the two for paging.
            StringBuilder strSql = new StringBuilder();
            // strWhere must begin with " and ..." because it is added straight after IsDelete=0.
            strSql.Append("select count(1) FROM  POS_HandoverDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // A null scalar result is read as 0. Convert.ToInt32 turns SQLite's long count into an
            // int.
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // count(1) yields a number even when nothing matches, so a filter with no hits gives 0
            // through the Convert branch; the null check covers a scalar call that returns no
            // value.
            if (count == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(count);
            }
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // SELECT * returns every column, so this result has all the columns that
            // DataTableToList reads.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_HandoverDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based and the newest rows come first. For example, pageSize 10 and
            // pageIndex 2 give offset 10.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            // The result holds one table with one page of rows, or an empty table when the offset
            // is past the last row.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion

        #region ExtenSionMethods

        #region 数据转换
        /// <summary>
        /// datatable转换成List
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<DrasaRia.SysManage.Entity.HandoverDetailMater> DataTableToList(DataTable dt)
        {
            // A null table or one with no rows gives an empty list, never null.
            List<DrasaRia.SysManage.Entity.HandoverDetailMater> modelList = new List<DrasaRia.SysManage.Entity.HandoverDetailMater>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    // Every column named below must exist in the table, because the DataRow
                    // indexer throws for an unknown column name; a GetListByPage result fits, but
                    // GetList's narrower column set has no Id column.
                    DataRow dr = dt.Rows[n];
                    DrasaRia.SysManage.Entity.HandoverDetailMater model = new  DrasaRia.SysManage.Entity.HandoverDetailMater();
                    // A column holding DBNull is skipped, so the matching property keeps the value
                    // the new entity starts with.
                    if (dr["Id"] != DBNull.Value)
                    {
                        model.Id = dr["Id"].ToString();
                    }
                    if (dr["StoreId"] != DBNull.Value)
                    {
                        model.StoreId = dr["StoreId"].ToString();
                    }
                    if (dr["DocAmt"] != DBNull.Value)
                    {
                        // DocAmt and PayAmt are parsed from their string form. TAType,
                        // DocTypeName, StoreName and StoreCode are not mapped back onto the
                        // entity.
                        model.DocAmt = DataParse.GetDecimal(dr["DocAmt"].ToString());
                    }
                    if (dr["PayCode"] != DBNull.Value)
                    {
                        model.PayCode = dr["PayCode"].ToString();
                    }
                   
                    if (dr["PayName"] != DBNull.Value)
                    {
                        model.PayName = dr["PayName"].ToString();
                    }
                    if (dr["PayAmt"] != DBNull.Value)
                    {
                        model.PayAmt = DataParse.GetDecimal(dr["PayAmt"].ToString());
                    }
                   
                    // IsUpload and IsDelete are parsed from their text form through
                    // DataParse.GetInt.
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
                    if (dr["POSId"] != DBNull.Value)
                    {
                        model.POSId = dr["POSId"].ToString();
                    }
                    if (dr["HandoverId"] != DBNull.Value)
                    {
                        model.HandoverId = dr["HandoverId"].ToString();
                    }
                    if (dr["HandoverCode"] != DBNull.Value)
                    {                      
                        model.HandoverCode = dr["HandoverCode"].ToString();
                    }
                    if (dr["DocId"] != DBNull.Value)
                    {
                        model.DocId = dr["DocId"].ToString();
                    }
                    if (dr["DocNo"] != DBNull.Value)
                    {
                        model.DocNo = dr["DocNo"].ToString();
                    }
                    if (dr["DocType"] != DBNull.Value)
                    {
                        model.DocType = dr["DocType"].ToString();
                    }
                    if (dr["PayDate"] != DBNull.Value)
                    {
                        model.PayDate = dr["PayDate"].ToString();
                    }
                    if (dr["PayTime"] != DBNull.Value)
                    {
                        model.PayTime = dr["PayTime"].ToString();
                    }
                    // Rows are added in the table's order, so the list keeps whatever sort the
                    // query used.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Only seven display columns are selected, so this result does not fit
            // DataTableToList.
            StringBuilder strSql = new StringBuilder();
            // Multiplying by 1.0 makes SQLite return the amounts as real numbers, even when they
            // were stored as integers.
            strSql.Append(" SELECT  A.POSId,A.DocNo,A.PayTime,A.DocAmt*1.0 DocAmt,PayName,PayAmt*1.0 PayAmt,DocTypeName ");
            // The table is aliased A, so a strWhere fragment may name columns either bare or as
            // A.Column.
            strSql.Append(" FROM POS_HandoverDetail A");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere is placed before the order by clause, so it filters rows but must not
                // add its own ordering.
                strSql.Append(strWhere);
            }
            // Rows are grouped by document type name and show the newest payment first within each
            // type.
            strSql.AppendFormat(" order by A.DocTypeName, A.PayTime desc ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 查询按照支付方式汇总
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet GetPayNameList(string strWhere, SQLiteParameter[] parameter)
        {
            // For example, two Cash rows of 10 and 5.5 and one Card row of 20 give Cash 15.5 and
            // Card 20.0.
            StringBuilder strSql = new StringBuilder();
            // Gives one total per payment name over the filtered, non-deleted rows.
            strSql.Append(" SELECT  PayName,sum(PayAmt*1.0) PayAmt ");
            strSql.Append(" FROM POS_HandoverDetail");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // strWhere sits before this clause, so its conditions filter rows before they are
            // summed.
            strSql.AppendFormat(" group by PayName ");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// For example, rows with PayCode 01 and amounts 20 and 30 plus one row with PayCode 02 and
        /// amount 5 give two rows: 01 with 50.0 and 02 with 5.0.
        /// </summary>
        public DataSet GetHandoverDetailById(string strId)
        {
            StringBuilder strSql = new StringBuilder();
            // Gives one total per PayCode for a single handover. Min(PayName) picks one name for
            // each code. This query does not filter on IsDelete.
            strSql.AppendFormat("SELECT PayCode,Min(PayName) PayName,SUM(PayAmt*1.0) PayAmt FROM POS_HandoverDetail WHERE HandoverId=@Id Group by PayCode;", strId);
            // The format string has no placeholder, so strId is not written into the SQL text; it
            // reaches the query only through the @Id value bound here.
            SQLiteParameter[] parameters = {
                new SQLiteParameter("@Id", DbType.String,50)
            };
            parameters[0].Value = strId;
            // The statement ends with a semicolon, which SQLite accepts as the end of a single
            // statement.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
        }

        /// <summary>
        /// 获取上传数据
        /// </summary>
        /// <param name="strHandId"></param>
        /// <returns></returns>
        public DataSet GetHandDetailbyHandId(string strHandId)
        {
            // The returned rows keep every stored column, including IsUpload and IsDelete, so the
            // caller can send them as stored.
            StringBuilder strSql = new StringBuilder();
            // Returns every detail row of one handover for upload, including soft-deleted rows,
            // because there is no IsDelete filter.
            strSql.AppendFormat("SELECT *  FROM POS_HandoverDetail WHERE HandoverId=@Id;", strHandId);
            // As in GetHandoverDetailById, the id passed to AppendFormat is not written into the
            // text; the @Id parameter carries it.
            SQLiteParameter[] parameters = {
                new SQLiteParameter("@Id", DbType.String,50)
            };
            parameters[0].Value = strHandId;
            // The result holds one table, which is empty when the handover has no detail rows.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
        }
        #endregion
    }
}
