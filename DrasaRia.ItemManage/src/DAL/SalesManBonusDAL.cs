/*
 * Builds insert commands for salesman bonus rows in the POS_SalesMan_Bonus table and runs
 * filtered, paged and summed reads against it. The three insert builders fill a DBSQLCommand with
 * SQL text and a positional parameter array and return it without running it, so the caller
 * executes it. Each read takes a caller-built strWhere fragment that is appended after a fixed
 * WHERE clause, plus the parameters that fragment names. The reads then run through the local
 * SQLHelper singleton or, for most report queries when CommonParam's YunVersionData flag is set,
 * through Utils.GetDataSet. DataTableToList and DataTable turn result tables back into
 * SalesManBonusMaster models. The class keeps no state of its own and reads CommonParam settings
 * afresh on each call.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// Stateless, so one instance can be shared or a new one created per call. The two Add
    /// overloads are picked by the static type of the model passed in.
    /// </summary>
    public class SalesManBonusDAL
    {

        #region  Method

        #region 销售明细

        #region 增加一条数据

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(SalesManBonusMaster model)
        {
            // The command is only built here and carries no connection. Running it, and any
            // transaction around it, is up to the caller.
            DBSQLCommand t = new DBSQLCommand();

            // The column list and the values list must line up one to one. Adding a column means
            // adding its name, its placeholder, a parameter entry and an index assignment
            // together.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesMan_Bonus(");
            strSql.Append("Id,StoreId,TransId,TransCode,TransDate,GainAmt,SalesQty,SalesmanId,SalesmanCode,SalesmanName,IsDelete,IsUpload,ItemId,ItemName,TransType,RetailAmt,RealSalesAmt,DeductAmt,DeductType,DeductValue,DeductFormula,IsSyn,DeductTypeName,TransDetailId,Remark,costPrice,transTime,performanceAmt");
            strSql.Append(") values (");
            // IsSyn is written as the literal 0 and has no parameter, so every new row starts
            // unsynced. The parameter array below must stay in the same order as the placeholders,
            // because values are set by index.
            strSql.Append("@Id,@StoreId,@TransId,@TransCode,@TransDate,@GainAmt,@SalesQty,@SalesmanId,@SalesmanCode,@SalesmanName,@IsDelete,@IsUpload,@ItemId,@ItemName,@TransType,@RetailAmt,@RealSalesAmt,@DeductAmt,@DeductType,@DeductValue,@DeductFormula,0,@DeductTypeName,@TransDetailId,@Remark,@costPrice,@transTime,@performanceAmt ");
            strSql.Append(") ");
            // Each entry has a name, a DbType and a size. This array has 27 entries, one per
            // placeholder apart from the literal IsSyn value.
            SQLiteParameter[] parameter ={
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@TransId", DbType.String,50),
					new SQLiteParameter("@TransCode", DbType.String,50),
					new SQLiteParameter("@TransDate", DbType.String,10),
					new SQLiteParameter("@GainAmt", DbType.Decimal,8),
					new SQLiteParameter("@SalesQty", DbType.Decimal,8),
					new SQLiteParameter("@SalesmanId",DbType.String,50),
					new SQLiteParameter("@SalesmanCode", DbType.String,30),
					new SQLiteParameter("@SalesmanName", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@ItemId", DbType.String,100),
					new SQLiteParameter("@ItemName", DbType.String,100),
					new SQLiteParameter("@TransType", DbType.String,20),
					new SQLiteParameter("@RetailAmt", DbType.Decimal,8),
					new SQLiteParameter("@RealSalesAmt", DbType.Decimal,8),
					new SQLiteParameter("@DeductAmt", DbType.Decimal,8),
					new SQLiteParameter("@DeductType", DbType.String,10),
					new SQLiteParameter("@DeductValue", DbType.Decimal,8),
					new SQLiteParameter("@DeductFormula", DbType.String,50),
					new SQLiteParameter("@DeductTypeName", DbType.String,50),
					new SQLiteParameter("@TransDetailId", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@costPrice",DbType.Decimal,8),
                    new SQLiteParameter("@transTime",DbType.String,19),
                    new SQLiteParameter("@performanceAmt",DbType.Decimal,15)};
            // Model values are copied straight into the parameters with no conversion. Any range
            // or format checks have to happen before Add is called.
            parameter[0].Value = model.Id;
            parameter[1].Value = model.StoreId;
            parameter[2].Value = model.TransId;
            parameter[3].Value = model.TransCode;
            parameter[4].Value = model.TransDate;
            parameter[5].Value = model.GainAmt;
            parameter[6].Value = model.SalesQty;
            parameter[7].Value = model.SalesmanId;
            parameter[8].Value = model.SalesmanCode;
            parameter[9].Value = model.SalesmanName;
            // IsDelete and IsUpload are always written as 0 for this overload, whatever the model
            // holds. The reads in GetRecordCount and GetListByPage only see rows with IsDelete=0.
            parameter[10].Value = 0;
            parameter[11].Value = 0;
            parameter[12].Value = model.ItemId;
            parameter[13].Value = model.ItemName;
            parameter[14].Value = model.TransType;
            parameter[15].Value = model.RetailAmt;
            parameter[16].Value = model.RealSalesAmt;
            parameter[17].Value = model.DeductAmt;
            parameter[18].Value = model.DeductType;
            parameter[19].Value = model.DeductValue;
            parameter[20].Value = model.DeductFormula;
            parameter[21].Value = model.DeductTypeName;
            parameter[22].Value = model.TransDetailId;
            parameter[23].Value = model.Remark;
            parameter[24].Value = model.CostPrice;
            parameter[25].Value = model.transTime;
            parameter[26].Value = model.performanceAmt;
            // A new parameter array is built on every call, so two commands returned from separate
            // calls never share parameter objects.
            t.Sql = strSql.ToString();
            t.Parameters = parameter;
            return t;
        }
        #region 新增退货提成

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand AddReturn(SalesManBonusMaster model)
        {
            // Builds the insert used for return rows. It differs from Add(SalesManBonusMaster) in
            // two ways: it has no performanceAmt column, and IsUpload is taken from the model.
            DBSQLCommand t = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesMan_Bonus(");
            // This insert has no performanceAmt column, so rows added through AddReturn leave it
            // at the table default. Readers check for DBNull before reading it.
            strSql.Append("Id,StoreId,TransId,TransCode,TransDate,GainAmt,SalesQty,SalesmanId,SalesmanCode,SalesmanName,IsDelete,IsUpload,ItemId,ItemName,TransType,RetailAmt,RealSalesAmt,DeductAmt,DeductType,DeductValue,DeductFormula,IsSyn,DeductTypeName,TransDetailId,Remark,costPrice,transTime");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@TransId,@TransCode,@TransDate,@GainAmt,@SalesQty,@SalesmanId,@SalesmanCode,@SalesmanName,@IsDelete,@IsUpload,@ItemId,@ItemName,@TransType,@RetailAmt,@RealSalesAmt,@DeductAmt,@DeductType,@DeductValue,@DeductFormula,0,@DeductTypeName,@TransDetailId,@Remark,@costPrice,@transTime ");
            strSql.Append(") ");
            // This array has 26 entries, one fewer than in Add, matching the 26 placeholders.
            // Copying the Add parameter list here unchanged would leave an unmatched
            // @performanceAmt entry.
            SQLiteParameter[] parameter ={
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@TransId", DbType.String,50),
					new SQLiteParameter("@TransCode", DbType.String,50),
					new SQLiteParameter("@TransDate", DbType.String,10),
					new SQLiteParameter("@GainAmt", DbType.Decimal,8),
					new SQLiteParameter("@SalesQty", DbType.Decimal,8),
					new SQLiteParameter("@SalesmanId",DbType.String,50),
					new SQLiteParameter("@SalesmanCode", DbType.String,30),
					new SQLiteParameter("@SalesmanName", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@ItemId", DbType.String,100),
					new SQLiteParameter("@ItemName", DbType.String,100),
					new SQLiteParameter("@TransType", DbType.String,20),
					new SQLiteParameter("@RetailAmt", DbType.Decimal,8),
					new SQLiteParameter("@RealSalesAmt", DbType.Decimal,8),
					new SQLiteParameter("@DeductAmt", DbType.Decimal,8),
					new SQLiteParameter("@DeductType", DbType.String,10),
					new SQLiteParameter("@DeductValue", DbType.Decimal,8),
					new SQLiteParameter("@DeductFormula", DbType.String,50),
					new SQLiteParameter("@DeductTypeName", DbType.String,50),
					new SQLiteParameter("@TransDetailId", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@costPrice",DbType.Decimal,8),
                    new SQLiteParameter("@transTime",DbType.String,19)};
            // Indexes 0 to 25 follow the same order as in Add, so a value that moves in one method
            // has to move in the other as well.
            parameter[0].Value = model.Id;
            parameter[1].Value = model.StoreId;
            parameter[2].Value = model.TransId;
            parameter[3].Value = model.TransCode;
            parameter[4].Value = model.TransDate;
            parameter[5].Value = model.GainAmt;
            parameter[6].Value = model.SalesQty;
            parameter[7].Value = model.SalesmanId;
            parameter[8].Value = model.SalesmanCode;
            parameter[9].Value = model.SalesmanName;
            // IsDelete is fixed at 0, so a return row is visible to GetRecordCount and
            // GetListByPage as soon as it is inserted.
            parameter[10].Value = 0;
            // Unlike Add(SalesManBonusMaster), the upload flag comes from the model here, so the
            // caller decides whether a return row is already uploaded.
            parameter[11].Value = model.IsUpload;
            parameter[12].Value = model.ItemId;
            parameter[13].Value = model.ItemName;
            parameter[14].Value = model.TransType;
            parameter[15].Value = model.RetailAmt;
            parameter[16].Value = model.RealSalesAmt;
            parameter[17].Value = model.DeductAmt;
            parameter[18].Value = model.DeductType;
            parameter[19].Value = model.DeductValue;
            parameter[20].Value = model.DeductFormula;
            parameter[21].Value = model.DeductTypeName;
            parameter[22].Value = model.TransDetailId;
            parameter[23].Value = model.Remark;
            parameter[24].Value = model.CostPrice;
            parameter[25].Value = model.transTime;


            // The result has the same form as Add, so callers can run sale and return commands the
            // same way.
            t.Sql = strSql.ToString();
            t.Parameters = parameter;
            return t;
        }

        #endregion

        #endregion

        #region 员工业绩提成记录列表(统计业绩 用于报表)
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public DBSQLCommand Add(SalesManBonusReturnMaster model)
        {
            // Overload for the return model type. It writes the full column list, performanceAmt
            // included, unlike AddReturn.
            DBSQLCommand t = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesMan_Bonus(");
            strSql.Append("Id,StoreId,TransId,TransCode,TransDate,GainAmt,SalesQty,SalesmanId,SalesmanCode,SalesmanName,IsDelete,IsUpload,ItemId,ItemName,TransType,RetailAmt,RealSalesAmt,DeductAmt,DeductType,DeductValue,DeductFormula,IsSyn,DeductTypeName,TransDetailId,Remark,costPrice,transTime,performanceAmt ");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@TransId,@TransCode,@TransDate,@GainAmt,@SalesQty,@SalesmanId,@SalesmanCode,@SalesmanName,@IsDelete,@IsUpload,@ItemId,@ItemName,@TransType,@RetailAmt,@RealSalesAmt,@DeductAmt,@DeductType,@DeductValue,@DeductFormula,0,@DeductTypeName,@TransDetailId,@Remark,@costPrice,@transTime,@performanceAmt ");
            strSql.Append(") ");
            // Same 27 parameters and order as Add(SalesManBonusMaster), so the three insert
            // builders share index positions 0 to 25.
            SQLiteParameter[] parameter ={
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@TransId", DbType.String,50),
					new SQLiteParameter("@TransCode", DbType.String,50),
					new SQLiteParameter("@TransDate", DbType.String,10),
					new SQLiteParameter("@GainAmt", DbType.Decimal,8),
					new SQLiteParameter("@SalesQty", DbType.Decimal,8),
					new SQLiteParameter("@SalesmanId",DbType.String,50),
					new SQLiteParameter("@SalesmanCode", DbType.String,30),
					new SQLiteParameter("@SalesmanName", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@ItemId", DbType.String,100),
					new SQLiteParameter("@ItemName", DbType.String,100),
					new SQLiteParameter("@TransType", DbType.String,20),
					new SQLiteParameter("@RetailAmt", DbType.Decimal,8),
					new SQLiteParameter("@RealSalesAmt", DbType.Decimal,8),
					new SQLiteParameter("@DeductAmt", DbType.Decimal,8),
					new SQLiteParameter("@DeductType", DbType.String,10),
					new SQLiteParameter("@DeductValue", DbType.Decimal,8),
					new SQLiteParameter("@DeductFormula", DbType.String,50),
					new SQLiteParameter("@DeductTypeName", DbType.String,50),
					new SQLiteParameter("@TransDetailId", DbType.String,50),
					new SQLiteParameter("@Remark", DbType.String,50),
					new SQLiteParameter("@costPrice", DbType.Decimal,8),
                    new SQLiteParameter("@transTime",DbType.String,19),
                    new SQLiteParameter("@performanceAmt",DbType.Decimal,15)
                    };
            // Fields are read from SalesManBonusReturnMaster, whose member names differ in places,
            // such as isUpload in lower case.
            parameter[0].Value = model.Id;
            parameter[1].Value = model.StoreId;
            parameter[2].Value = model.TransId;
            parameter[3].Value = model.TransCode;
            parameter[4].Value = model.TransDate;
            parameter[5].Value = model.GainAmt;
            parameter[6].Value = model.SalesQty;
            parameter[7].Value = model.SalesmanId;
            parameter[8].Value = model.SalesmanCode;
            parameter[9].Value = model.SalesmanName;
            parameter[10].Value = 0;
            // As in AddReturn, the upload flag is chosen by the caller rather than forced to 0.
            parameter[11].Value = model.isUpload;
            parameter[12].Value = model.ItemId;
            parameter[13].Value = model.ItemName;
            parameter[14].Value = model.TransType;
            parameter[15].Value = model.RetailAmt;
            parameter[16].Value = model.RealSalesAmt;
            parameter[17].Value = model.DeductAmt;
            parameter[18].Value = model.DeductType;
            parameter[19].Value = model.DeductValue;
            parameter[20].Value = model.DeductFormula;
            parameter[21].Value = model.DeductTypeName;
            parameter[22].Value = model.TransDetailId;
            parameter[23].Value = model.Remark;
            parameter[24].Value = model.CostPrice;
            parameter[25].Value = model.transTime;
            // performanceAmt may be null on this model; null is stored as 0 here so report sums
            // over the column see a number instead of NULL.
            parameter[26].Value = model.performanceAmt != null ? (decimal)model.performanceAmt : 0;
            // Only the performanceAmt null check differs from the other builders. Every other
            // value is copied as-is.
            t.Sql = strSql.ToString();
            t.Parameters = parameter;
            return t;
        }

        #endregion

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Counts the rows a matching GetListByPage call would page through, because both
            // queries share the same base filter and strWhere.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_SalesMan_Bonus WHERE IsDelete=0 ");
            // strWhere is appended right after "IsDelete=0 ", so it must begin with a conjunction
            // such as " and ". Its parameters must be in the array passed alongside it.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // ExecuteScalar returns the single count(1) value.
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null result or one whose text is empty counts as 0, so callers always get a
            // number.
            if (rowCount == null || string.IsNullOrEmpty(rowCount.ToString()))
            {
                return 0;
            }
            else
            {
                // Convert.ToInt32 handles the integer type SQLite returns. A count above
                // int.MaxValue would throw OverflowException.
                return Convert.ToInt32(rowCount);
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Pass the same strWhere and parameters to GetRecordCount to get the total that
            // matches these pages.
            StringBuilder strSql = new StringBuilder();
            // SELECT * returns every column, so the result fits DataTableToList, including its
            // optional columns.
            strSql.Append("SELECT * FROM POS_SalesMan_Bonus WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based: the offset is computed in SQL as (pageIndex-1)*pageSize, so
            // pageSize 20 and pageIndex 3 skip 40 rows and return rows 41 to 60. pageIndex 0 gives
            // a negative offset.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset ({1}-1)*{0} ", pageSize, pageIndex);
            // Ordering is by createdTime, newest first. None of the inserts here set createdTime,
            // so its value comes from the table itself.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Maps every row to a model. A DBNull column leaves the property at its default. Columns
        /// checked with Columns.Contains may be absent from the result set, for example from a
        /// narrow SELECT; the others must be present or the indexer throws. An empty or null table
        /// gives an empty list, never null.
        /// </summary>
        public List<SalesManBonusMaster> DataTableToList(DataTable dt)
        {
            // The list is created before the checks, so a null or empty table returns this empty
            // list.
            List<SalesManBonusMaster> modelList = new List<SalesManBonusMaster>();
            // Rows are handled in table order, so the list keeps the query's sort order.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The columns read without a Contains check (Id through DeductValue) must be
                    // in every table passed here.
                    DataRow dr = dt.Rows[i];
                    SalesManBonusMaster al = new SalesManBonusMaster();
                    if (dr["Id"] != DBNull.Value)
                        al.Id = dr["Id"].ToString();
                    if (dr["StoreId"] != DBNull.Value)
                        al.StoreId = dr["StoreId"].ToString();
                    if (dr["TransId"] != DBNull.Value)
                        al.TransId = dr["TransId"].ToString();
                    if (dr["TransCode"] != DBNull.Value)
                        al.TransCode = dr["TransCode"].ToString();
                    if (dr["TransDate"] != DBNull.Value)
                        al.TransDate = dr["TransDate"].ToString();
                    // Decimal columns go through their string form and DataParse.GetDecimal, so
                    // the parse rules in DataParse decide the resulting value.
                    if (dr["GainAmt"] != DBNull.Value)
                        al.GainAmt = DataParse.GetDecimal(dr["GainAmt"].ToString());
                    if (dr["SalesQty"] != DBNull.Value)
                        al.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString());
                    if (dr["SalesmanId"] != DBNull.Value)
                        al.SalesmanId = dr["SalesmanId"].ToString();
                    if (dr["SalesmanCode"] != DBNull.Value)
                        al.SalesmanCode = dr["SalesmanCode"].ToString();
                    if (dr["SalesmanName"] != DBNull.Value)
                        al.SalesmanName = dr["SalesmanName"].ToString();
                    // IsDelete and IsUpload are optional, so narrow selects such as
                    // GetDeductListByPage's column list can still be mapped if the other required
                    // columns are present.
                    if (dt.Columns.Contains("IsDelete") && dr["IsDelete"] != DBNull.Value)
                        al.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    if (dt.Columns.Contains("IsUpload") && dr["IsUpload"] != DBNull.Value)
                        al.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    if (dr["ItemId"] != DBNull.Value)
                        al.ItemId = dr["ItemId"].ToString();
                    if (dr["ItemName"] != DBNull.Value)
                        al.ItemName = dr["ItemName"].ToString();
                    if (dr["TransType"] != DBNull.Value)
                        al.TransType = dr["TransType"].ToString();
                    if (dr["RetailAmt"] != DBNull.Value)
                        al.RetailAmt = DataParse.GetDecimal(dr["RetailAmt"].ToString());
                    if (dr["RealSalesAmt"] != DBNull.Value)
                        al.RealSalesAmt = DataParse.GetDecimal(dr["RealSalesAmt"].ToString());
                    if (dr["DeductAmt"] != DBNull.Value)
                        al.DeductAmt = DataParse.GetDecimal(dr["DeductAmt"].ToString());
                    if (dr["DeductType"] != DBNull.Value)
                        al.DeductType = dr["DeductType"].ToString();
                    if (dr["DeductValue"] != DBNull.Value)
                        al.DeductValue = DataParse.GetDecimal(dr["DeductValue"].ToString());
                    if (dt.Columns.Contains("DeductTypeName") && dr["DeductTypeName"] != DBNull.Value)
                        al.DeductTypeName = dr["DeductTypeName"].ToString();
                    if (dt.Columns.Contains("Remark") && dr["Remark"] != DBNull.Value)
                        al.Remark = dr["Remark"].ToString();

                    // Only this mapper fills CostPrice, from the column spelled costPrice.
                    if (dt.Columns.Contains("costPrice") && dr["costPrice"] != DBNull.Value)
                        al.CostPrice = DataParse.GetDecimal(dr["costPrice"].ToString());
                    if (dt.Columns.Contains("transTime") && dr["transTime"] != DBNull.Value)
                        al.transTime = dr["transTime"].ToString();
                    // performanceAmt is parsed with the extra argument 3, the same as in
                    // DataTable.
                    if (dt.Columns.Contains("performanceAmt") && dr["performanceAmt"] != DBNull.Value)
                        al.performanceAmt = DataParse.GetDecimal(dr["performanceAmt"].ToString(), 3);
                    modelList.Add(al);
                }
            }
            return modelList;
        }

        /// <summary>
        /// Returns only the last row of the table, because each loop pass replaces vipModel. A null
        /// or empty table gives a new, empty model and not null. Unlike DataTableToList, costPrice
        /// is not read here.
        /// </summary>
        public SalesManBonusMaster DataTable(DataTable dt)
        {
            // The fallback model is returned when the table is null or empty, so callers get an
            // object with default fields instead of null.
            SalesManBonusMaster vipModel = new SalesManBonusMaster();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    // A fresh model is built for each row, so a DBNull in the last row leaves that
                    // field at its default instead of keeping an earlier row's value.
                    SalesManBonusMaster al = new SalesManBonusMaster();
                    if (dr["Id"] != DBNull.Value)
                        al.Id = dr["Id"].ToString();
                    if (dr["StoreId"] != DBNull.Value)
                        al.StoreId = dr["StoreId"].ToString();
                    if (dr["TransId"] != DBNull.Value)
                        al.TransId = dr["TransId"].ToString();
                    if (dr["TransCode"] != DBNull.Value)
                        al.TransCode = dr["TransCode"].ToString();
                    if (dr["TransDate"] != DBNull.Value)
                        al.TransDate = dr["TransDate"].ToString();
                    if (dr["GainAmt"] != DBNull.Value)
                        al.GainAmt = DataParse.GetDecimal(dr["GainAmt"].ToString());
                    if (dr["SalesQty"] != DBNull.Value)
                        al.SalesQty = DataParse.GetDecimal(dr["SalesQty"].ToString());
                    if (dr["SalesmanId"] != DBNull.Value)
                        al.SalesmanId = dr["SalesmanId"].ToString();
                    if (dr["SalesmanCode"] != DBNull.Value)
                        al.SalesmanCode = dr["SalesmanCode"].ToString();
                    if (dr["SalesmanName"] != DBNull.Value)
                        al.SalesmanName = dr["SalesmanName"].ToString();
                    if (dt.Columns.Contains("IsDelete") && dr["IsDelete"] != DBNull.Value)
                        al.IsDelete = DataParse.GetInt(dr["IsDelete"].ToString());
                    if (dt.Columns.Contains("IsUpload") && dr["IsUpload"] != DBNull.Value)
                        al.IsUpload = DataParse.GetInt(dr["IsUpload"].ToString());
                    if (dr["ItemId"] != DBNull.Value)
                        al.ItemId = dr["ItemId"].ToString();
                    if (dr["ItemName"] != DBNull.Value)
                        al.ItemName = dr["ItemName"].ToString();
                    if (dr["TransType"] != DBNull.Value)
                        al.TransType = dr["TransType"].ToString();
                    if (dr["RetailAmt"] != DBNull.Value)
                        al.RetailAmt = DataParse.GetDecimal(dr["RetailAmt"].ToString());
                    if (dr["RealSalesAmt"] != DBNull.Value)
                        al.RealSalesAmt = DataParse.GetDecimal(dr["RealSalesAmt"].ToString());
                    // DeductAmt and DeductValue are parsed with the extra argument 3 here, while
                    // DataTableToList uses the default parse for them.
                    if (dr["DeductAmt"] != DBNull.Value)
                        al.DeductAmt = DataParse.GetDecimal(dr["DeductAmt"].ToString(), 3);
                    if (dr["DeductType"] != DBNull.Value)
                        al.DeductType = dr["DeductType"].ToString();
                    if (dr["DeductValue"] != DBNull.Value)
                        al.DeductValue = DataParse.GetDecimal(dr["DeductValue"].ToString(), 3);
                    if (dt.Columns.Contains("DeductTypeName") && dr["DeductTypeName"] != DBNull.Value)
                        al.DeductTypeName = dr["DeductTypeName"].ToString();
                    if (dt.Columns.Contains("Remark") && dr["Remark"] != DBNull.Value)
                        al.Remark = dr["Remark"].ToString();
                    if (dt.Columns.Contains("transTime") && dr["transTime"] != DBNull.Value)
                        al.transTime = dr["transTime"].ToString();
                    if (dt.Columns.Contains("performanceAmt") && dr["performanceAmt"] != DBNull.Value)
                        al.performanceAmt = DataParse.GetDecimal(dr["performanceAmt"].ToString(), 3);
                    // After the loop vipModel holds the model of the final row. For example, a
                    // three-row table returns the model built from row index 2.
                    vipModel = al;
                }
            }
            return vipModel;
        }
        #endregion


        #region 提成记录
        /// <summary>
        /// 员工业绩提成记录总数
        /// </summary> 
        public int GetStaffsDeductRecord(string strWhere, SQLiteParameter[] parameter)
        {
            // The inner select lists columns, but only its grouped row count is used.
            StringBuilder strSql = new StringBuilder();
            // The base filter is "where 1=1" with no trailing space, so strWhere needs its own
            // leading space and conjunction.
            strSql.Append("select id,salesmanCode,salesmanName,realSalesAmt,deductAmt FROM  pos_salesman_bonus where 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // The filtered query is wrapped as a subquery and its grouped rows are counted.
            // Because Id is a grouping key, each distinct record counts once. Unlike
            // GetRecordCount, this count does not exclude IsDelete rows unless strWhere does.
            string tempSql = "select count(1) FROM (" + strSql.ToString() + " GROUP BY salesmanName,id) K ";
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(tempSql, parameter);
            // Only null is checked here, unlike GetRecordCount, which also treats an empty string
            // result as 0.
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
        /// 员工业绩提成记录列表
        /// </summary>
        public DataSet GetDeductListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Pairs with GetStaffsDeductRecord for paging. Both share strWhere and group on Id, so
            // the count and the pages cover the same set of rows.
            StringBuilder strSql = new StringBuilder();
            // Returns a narrower column set for the commission list. It omits IsDelete, IsUpload,
            // DeductType and DeductValue, among others.
            strSql.Append(" SELECT Id,SalesmanCode,TransCode,SalesmanName,RealSalesAmt,DeductAmt,ItemName,RetailAmt,TransDate,transTime,SalesQty,GainAmt,deductFormula,deductTypeName,Remark ");
            strSql.Append(" FROM pos_salesman_bonus where 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Unlike GetListByPage, the offset is computed in C# before formatting; pageSize 20
            // and pageIndex 3 give "limit 20 offset 40". Grouping by Id with Id among the keys
            // keeps one row per record, and "id is not null" drops rows with no Id.
            strSql.AppendFormat(" GROUP BY Id,SalesmanName,SalesmanCode HAVING id is not null  order by TransDate desc,salesmanCode asc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            // The result is returned as a DataSet, with the rows in its first table.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 业绩退货提成记录列表
        /// </summary>
        public DataSet GetReturnDeductListByPage(string strWhere, SQLiteParameter[] parameter)
        {
            // Despite its name this query has no limit or offset, so every matching row is
            // returned in one result.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT Id,SalesmanCode,SalesmanName,RealSalesAmt,DeductAmt,ItemName,RetailAmt,TransDate,transTime,SalesQty,GainAmt,deductFormula,deductTypeName,Remark ");
            strSql.Append(" FROM pos_salesman_bonus where 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Same grouping and ordering as GetDeductListByPage: newest TransDate first, then
            // salesmanCode ascending.
            strSql.AppendFormat(" GROUP BY Id,SalesmanName,SalesmanCode HAVING id is not null  order by TransDate desc,salesmanCode asc");
            // YunVersionData decides the data source. When it is false the local SQLite helper
            // runs the query; when it is true the SQL text and parameters go to Utils.GetDataSet.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
            {
                // The same SQL string is used on both paths, so strWhere has to be valid for
                // whichever source runs it.
                return Utils.GetDataSet(strSql.ToString(), false, parameter);
            }
        }
        /// <summary>
        /// 业绩作废提成记录列表
        /// </summary>
        public DataSet GetVoidDeductListByPage(string strWhere, SQLiteParameter[] parameter)
        {
            // SELECT * means the returned columns depend on which table the trade type chooses
            // below.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            // For the JEWELRY trade type the rows come from pos_salesDetailBonus instead of
            // pos_salesman_bonus. strWhere is appended to either table, so every column it names
            // must exist in the table chosen.
            if (CommonParam.GetInstance().TradeType != TradeTypeEnum.JEWELRY)
            {
                strSql.Append(" FROM pos_salesman_bonus where 1=1");
                if (!string.IsNullOrEmpty(strWhere))
                {
                    strSql.Append(strWhere);
                }
                strSql.AppendFormat(" GROUP BY Id,SalesmanName,SalesmanCode HAVING id is not null  order by TransDate desc,salesmanCode asc");
            }
            else
            {
                // The jewelry branch keeps the same grouping and HAVING filter, so it too returns
                // one row per non-null Id.
                strSql.Append(" FROM pos_salesDetailBonus where 1=1");
                if (!string.IsNullOrEmpty(strWhere))
                {
                    strSql.Append(strWhere);
                }
                // This branch orders only by salesmanCode and not by TransDate first.
                strSql.AppendFormat(" GROUP BY Id,SalesmanName,SalesmanCode HAVING id is not null  order by salesmanCode asc");

            }

            // The source choice is made after the SQL is built, so all four combinations of trade
            // type and data source are possible.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
            {
                return Utils.GetDataSet(strSql.ToString(), false, parameter);
            }
        }
        /// <summary>
        /// 业绩销售提成记录列表
        /// </summary>
        public DataSet GetSalesDeductList(string strWhere, SQLiteParameter[] parameter)

        {
            // Unlike GetDeductListByPage, this list has no paging and selects the id, store, item,
            // transaction type, DeductType, DeductValue and performanceAmt columns as well.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT Id,storeId,itemId,itemName,transType,transId,transCode,transDate,transTime,salesmanId,SalesmanCode,SalesmanName,RealSalesAmt,DeductAmt,ItemName,RetailAmt,TransDate,SalesQty,GainAmt,DeductType,DeductValue,deductFormula,deductTypeName,Remark,performanceAmt ");
            strSql.Append(" FROM pos_salesman_bonus where 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Grouping on Id keeps one row per record, and HAVING drops rows whose Id is null.
            strSql.AppendFormat(" GROUP BY Id,SalesmanName,SalesmanCode HAVING id is not null  order by TransDate desc,salesmanCode asc");
            // The data source is chosen by YunVersionData, the same way as in the other report
            // lists.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
            {
                return Utils.GetDataSet(strSql.ToString(), false, parameter);
            }
        }

        /// <summary>
        /// 统计员工业绩提成记录
        /// </summary>
        public DataTable GetDuductCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Builds totals over the rows that strWhere selects. The base filter is only 1=1, so
            // deleted rows are included unless strWhere excludes them.
            StringBuilder strSql = new StringBuilder();
            // With no GROUP BY in this text, SQLite folds all matching rows into one totals row
            // unless strWhere adds one. For example, two rows with RealSalesAmt 100 and 50 give a
            // single row with RealSalesAmt 150. Id, SalesmanCode and SalesmanName are then taken
            // from one of the matched rows.
            strSql.Append("SELECT Id,SalesmanCode,SalesmanName,sum(RealSalesAmt) as RealSalesAmt,sum(DeductAmt) as DeductAmt,sum(SalesQty) as SalesQty,SUM(GainAmt) as GainAmt");
            strSql.Append(" FROM pos_salesman_bonus where 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // On the local path Tables[0] is read without checks. On the cloud path each level is
            // checked, and null is returned if any level is missing, so callers must handle null.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                // The local path returns the first table of the DataSet directly.
                var tempResult = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
                return tempResult.Tables[0];
            }
            else
            {
                // The cloud path checks each level of the result before returning the first table.
                DataSet ds = Utils.GetDataSet(strSql.ToString(), false, parameter);
                if (ds != null)
                {
                    if (ds.Tables != null)
                    {
                        if (ds.Tables[0] != null)
                        {
                            if (ds.Tables[0].Rows != null)
                            {
                                return ds.Tables[0];
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取记录数及合计
        /// </summary>
        public DataTable GetRecordCount_Statist(string strWhere, SQLiteParameter[] parameter)
        {
            // Gives one summary row for a report footer: the record count and the sums over the
            // same filter.
            StringBuilder strSql = new StringBuilder();
            // If no row matches, recordCount is 0 and every SUM is NULL, which shows up as DBNull
            // in the table. Callers must check for DBNull before converting the sums. The base
            // filter is 1=1, not IsDelete=0.
            strSql.Append("select count(1) recordCount, SUM(RealSalesAmt) RealSalesAmt,SUM(DeductAmt) DeductAmt,SUM(SalesQty) as SalesQty,SUM(GainAmt) as GainAmt FROM  POS_SalesMan_Bonus WHERE 1=1 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Returns null when the cloud result is missing, the same as GetDuductCount. The local
            // path assumes Tables[0] exists.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                // On the local path the first table holds the single summary row.
                var dtReturn = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
                return dtReturn.Tables[0];
            }
            else
            {
                // Utils.GetDataSet may return null, so each level is checked before the table is
                // returned.
                DataSet objObjectData = Utils.GetDataSet(strSql.ToString(), false, parameter);
                if (objObjectData != null)
                {
                    if (objObjectData.Tables != null)
                    {
                        if (objObjectData.Tables[0] != null)
                        {
                            if (objObjectData.Tables[0].Rows != null)
                            {
                                return objObjectData.Tables[0];
                            }
                        }
                    }
                }
            }
            return null;
        }

        #endregion

        #endregion
    }
}
