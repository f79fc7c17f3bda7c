/*
 * Builds and runs SQLite statements for the POS_PromH promotion header table, and maps its rows to
 * PromHMaster objects. Add, Update and Delete only build a DBSQLCommand holding SQL text and
 * parameters, and the caller must run it. Check, the count methods and the list queries run at
 * once through SQLHelper.GetInstance().GetSQLHelper(). Every read of POS_PromH filters on
 * IsDelete=0 and then appends the caller's strWhere text as it is, so its placeholders must match
 * the parameter array passed with it. DataTableToList turns the DataSets from GetList,
 * GetListByPage and GetPromHItem into objects, and it reads each query's extra columns only when
 * they are present.
 */
namespace DrasaRia.ItemManage.DAL
{
    using DrasaRia.ItemManage.Entity;
    using DrasaRia.TData;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Runtime.CompilerServices;
    using System.Text;

    /// <summary>
    /// Holds no fields. Each call builds its own StringBuilder and parameter array, so calls on one
    /// instance do not affect each other.
    /// </summary>
    public class PromHDAL
    {
        /// <summary>
        /// Builds, but does not run, an insert of one header row covering 34 columns. Id comes from
        /// the model, so the caller must set it first. AprrovedTime and AprrovedBy are not in the
        /// column list; they get values only through Check.
        /// </summary>
        public DBSQLCommand Add(PromHMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder builder = new StringBuilder();
            // The column list, the values list and the parameter array must stay in the same order
            // and count. Adding a column means changing all three and the index assignments below.
            builder.Append("insert into POS_PromH(");
            builder.Append("Id,StoreId,EFMon,EFTue,EFWed,EFThu,EFFri,EFSat,EFSun,Status,IsUpload,");
            builder.Append("CreatedTime,PromCode,CreatedBy,LastUpdateTime,LastUpdateBy,");
            builder.Append("PromName,PromType,PromStartDate,PromEndDate,PromStartTime,PromEndTime,PromRemark,IsDelete,");
            builder.Append("PromGradeId,FullAmount,ReduceAmount,ReduceMultiple,ReductItemType,CreatedByAccount,AprrovedByAccount,joinPoint,isCustLapDisc,limitDisSameItem");
            builder.Append(") values (");
            builder.Append("@Id,@StoreId,@EFMon,@EFTue,@EFWed,@EFThu,@EFFri,@EFSat,@EFSun,@Status,@IsUpload,");
            builder.Append("@CreatedTime,@PromCode,@CreatedBy,@LastUpdateTime,@LastUpdateBy,");
            builder.Append("@PromName,@PromType,@PromStartDate,@PromEndDate,@PromStartTime,@PromEndTime,@PromRemark,@IsDelete,");
            builder.Append("@PromGradeId,@FullAmount,@ReduceAmount,@ReduceMultiple,@ReductItemType,@CreatedByAccount,@AprrovedByAccount,@joinPoint,@isCustLapDisc,@limitDisSameItem");
            builder.Append(") ");
            // Values are assigned by array position further down, not by name. Inserting or moving
            // an entry here shifts every later index. In hex, 0x10 is 16, 0x17 is 23 and 0x21 is
            // 33, the last of the 34 entries.
            SQLiteParameter[] parameterArray = new SQLiteParameter[] { 
                new SQLiteParameter("@Id", DbType.String, 50), new SQLiteParameter("@StoreId", DbType.String, 50), new SQLiteParameter("@EFMon", DbType.Int32, 8), new SQLiteParameter("@EFTue", DbType.Int32, 8), new SQLiteParameter("@EFWed", DbType.Int32, 8), new SQLiteParameter("@EFThu", DbType.Int32, 8), new SQLiteParameter("@EFFri", DbType.Int32, 8), new SQLiteParameter("@EFSat", DbType.Int32, 8), new SQLiteParameter("@EFSun", DbType.Int32, 8), new SQLiteParameter("@Status", DbType.Int32, 8), 
                new SQLiteParameter("@IsUpload", DbType.Int32, 8), new SQLiteParameter("@CreatedTime", DbType.String, 0x13), new SQLiteParameter("@PromCode", DbType.String, 50), new SQLiteParameter("@CreatedBy", DbType.String, 50), new SQLiteParameter("@LastUpdateTime", DbType.String, 0x13), new SQLiteParameter("@LastUpdateBy", DbType.String, 50), new SQLiteParameter("@PromName", DbType.String, 100), new SQLiteParameter("@PromType", DbType.String, 10), new SQLiteParameter("@PromStartDate", DbType.DateTime), new SQLiteParameter("@PromEndDate", DbType.DateTime), 
                new SQLiteParameter("@PromStartTime", DbType.String, 50), new SQLiteParameter("@PromEndTime", DbType.String, 50), new SQLiteParameter("@PromRemark", DbType.String, 100), new SQLiteParameter("@IsDelete", DbType.String, 100), new SQLiteParameter("@PromGradeId", DbType.String, 50), new SQLiteParameter("@FullAmount", DbType.Decimal, 8), new SQLiteParameter("@ReduceAmount", DbType.Decimal, 8), new SQLiteParameter("@ReduceMultiple", DbType.Int32, 4), new SQLiteParameter("@ReductItemType", DbType.String, 20), new SQLiteParameter("@CreatedByAccount", DbType.String, 50), 
                new SQLiteParameter("@AprrovedByAccount", DbType.String, 50), new SQLiteParameter("@joinPoint", DbType.Int32, 4), new SQLiteParameter("@isCustLapDisc", DbType.String, 1), new SQLiteParameter("@limitDisSameItem", DbType.Int32, 4)
             };
            parameterArray[0].Value = model.Id;
            parameterArray[1].Value = model.StoreId;
            parameterArray[2].Value = model.EFMon;
            parameterArray[3].Value = model.EFTue;
            parameterArray[4].Value = model.EFWed;
            parameterArray[5].Value = model.EFThu;
            parameterArray[6].Value = model.EFFri;
            parameterArray[7].Value = model.EFSat;
            parameterArray[8].Value = model.EFSun;
            parameterArray[9].Value = model.Status;
            parameterArray[10].Value = model.IsUpload;
            // CreatedTime and LastUpdateTime are bound as String parameters, so the text the model
            // holds is stored as given.
            parameterArray[11].Value = model.CreatedTime;
            parameterArray[12].Value = model.PromCode;
            parameterArray[13].Value = model.CreatedBy;
            parameterArray[14].Value = model.LastUpdateTime;
            parameterArray[15].Value = model.LastUpdateBy;
            parameterArray[0x10].Value = model.PromName;
            parameterArray[0x11].Value = model.PromType;
            // Index 0x12 is 18 and 0x13 is 19. These bind the two promotion dates as DateTime,
            // while the two time-of-day fields after them are bound as text.
            parameterArray[0x12].Value = model.PromStartDate;
            parameterArray[0x13].Value = model.PromEndDate;
            parameterArray[20].Value = model.PromStartTime;
            parameterArray[0x15].Value = model.PromEndTime;
            parameterArray[0x16].Value = model.PromRemark;
            // Index 0x17 is @IsDelete. It is written as "0" whatever the model holds, so every
            // inserted row passes the IsDelete=0 filter of the reads in this class.
            parameterArray[0x17].Value = "0";
            parameterArray[0x18].Value = model.PromGradeId;
            parameterArray[0x19].Value = model.FullAmount;
            parameterArray[0x1a].Value = model.ReduceAmount;
            parameterArray[0x1b].Value = model.ReduceMultiple;
            parameterArray[0x1c].Value = model.ReductItemType;
            parameterArray[0x1d].Value = model.CreatedByAccount;
            // Index 30 is @AprrovedByAccount. Update leaves this column alone, so only Add and
            // Check ever write it.
            parameterArray[30].Value = model.AprrovedByAccount;
            parameterArray[0x1f].Value = model.joinPoint;
            parameterArray[0x20].Value = model.isCustLapDisc;
            parameterArray[0x21].Value = model.limitDisSameItem;
            command.Sql = builder.ToString();
            command.Parameters = parameterArray;
            return command;
        }

        /// <summary>
        /// Builds, but does not run, an update that finds rows by PromCode. Id, StoreId, PromCode,
        /// CreatedTime, CreatedBy, CreatedByAccount, AprrovedByAccount and IsDelete are not in the
        /// SET list, so they keep the values written by Add, Check or Delete. If no row has the
        /// model's PromCode, the statement changes nothing.
        /// </summary>
        public DBSQLCommand Update(PromHMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder builder = new StringBuilder();
            // Each SET item ends with a comma except the last, limitDisSameItem. Adding an item
            // after it means moving the comma.
            builder.Append("update POS_PromH set ");
            builder.Append(" EFMon = @EFMon , ");
            builder.Append(" EFTue = @EFTue , ");
            builder.Append(" EFWed = @EFWed , ");
            builder.Append(" EFThu = @EFThu , ");
            builder.Append(" EFFri = @EFFri , ");
            builder.Append(" EFSat = @EFSat , ");
            builder.Append(" EFSun = @EFSun , ");
            builder.Append(" Status = @Status , ");
            builder.Append(" LastUpdateTime = @LastUpdateTime , ");
            builder.Append(" LastUpdateBy = @LastUpdateBy , ");
            builder.Append(" PromName = @PromName , ");
            builder.Append(" PromType = @PromType , ");
            builder.Append(" PromStartDate = @PromStartDate , ");
            builder.Append(" PromEndDate = @PromEndDate , ");
            builder.Append(" PromStartTime = @PromStartTime , ");
            builder.Append(" PromEndTime = @PromEndTime , ");
            builder.Append(" PromRemark = @PromRemark ,");
            builder.Append(" PromGradeId = @PromGradeId ,");
            builder.Append(" FullAmount = @FullAmount ,");
            builder.Append(" ReduceAmount = @ReduceAmount ,");
            builder.Append(" ReduceMultiple = @ReduceMultiple ,");
            builder.Append(" ReductItemType = @ReductItemType,");
            builder.Append(" IsUpload=@IsUpload, ");
            builder.Append(" joinPoint=@joinPoint, ");
            builder.Append(" isCustLapDisc=@isCustLapDisc, ");
            builder.Append(" limitDisSameItem=@limitDisSameItem ");
            // PromCode is the key here and cannot be changed through this method.
            builder.Append(" where PromCode=@PromCode ");
            // This array holds 27 entries, and its order does not follow the SET list: @IsUpload
            // is at 0x16 (22), @PromCode at 0x17 (23), and the last three columns at 0x18 to 0x1a
            // (24 to 26). Keep the index assignments below in step with it.
            SQLiteParameter[] parameterArray = new SQLiteParameter[] { 
                new SQLiteParameter("@EFMon", DbType.Int32, 8), new SQLiteParameter("@EFTue", DbType.Int32, 8), new SQLiteParameter("@EFWed", DbType.Int32, 8), new SQLiteParameter("@EFThu", DbType.Int32, 8), new SQLiteParameter("@EFFri", DbType.Int32, 8), new SQLiteParameter("@EFSat", DbType.Int32, 8), new SQLiteParameter("@EFSun", DbType.Int32, 8), new SQLiteParameter("@Status", DbType.Int32, 8), new SQLiteParameter("@LastUpdateTime", DbType.String, 0x13), new SQLiteParameter("@LastUpdateBy", DbType.String, 50), 
                new SQLiteParameter("@PromName", DbType.String, 100), new SQLiteParameter("@PromType", DbType.String, 10), new SQLiteParameter("@PromStartDate", DbType.DateTime, 10), new SQLiteParameter("@PromEndDate", DbType.DateTime, 10), new SQLiteParameter("@PromStartTime", DbType.String, 50), new SQLiteParameter("@PromEndTime", DbType.String, 50), new SQLiteParameter("@PromRemark", DbType.String, 100), new SQLiteParameter("@PromGradeId", DbType.String, 50), new SQLiteParameter("@FullAmount", DbType.Decimal, 8), new SQLiteParameter("@ReduceAmount", DbType.Decimal, 8), 
                new SQLiteParameter("@ReduceMultiple", DbType.Int32, 8), new SQLiteParameter("@ReductItemType", DbType.String, 50), new SQLiteParameter("@IsUpload", DbType.Int32, 8), new SQLiteParameter("@PromCode", DbType.String, 50), new SQLiteParameter("@joinPoint", DbType.Int32, 4), new SQLiteParameter("@isCustLapDisc", DbType.String, 1), new SQLiteParameter("@limitDisSameItem", DbType.Int32, 4)
             };
            parameterArray[0].Value = model.EFMon;
            parameterArray[1].Value = model.EFTue;
            parameterArray[2].Value = model.EFWed;
            parameterArray[3].Value = model.EFThu;
            parameterArray[4].Value = model.EFFri;
            parameterArray[5].Value = model.EFSat;
            parameterArray[6].Value = model.EFSun;
            parameterArray[7].Value = model.Status;
            parameterArray[8].Value = model.LastUpdateTime;
            parameterArray[9].Value = model.LastUpdateBy;
            parameterArray[10].Value = model.PromName;
            parameterArray[11].Value = model.PromType;
            // The two dates are declared here with size 10, while Add declares them without a
            // size. In both methods they bind as DbType.DateTime.
            parameterArray[12].Value = model.PromStartDate;
            parameterArray[13].Value = model.PromEndDate;
            parameterArray[14].Value = model.PromStartTime;
            parameterArray[15].Value = model.PromEndTime;
            parameterArray[0x10].Value = model.PromRemark;
            parameterArray[0x11].Value = model.PromGradeId;
            parameterArray[0x12].Value = model.FullAmount;
            parameterArray[0x13].Value = model.ReduceAmount;
            parameterArray[20].Value = model.ReduceMultiple;
            parameterArray[0x15].Value = model.ReductItemType;
            // Index 0x16 is @IsUpload. It is set to 0 no matter what model.IsUpload holds, so an
            // edited header is flagged as not uploaded again.
            parameterArray[0x16].Value = 0;
            parameterArray[0x17].Value = model.PromCode;
            parameterArray[0x18].Value = model.joinPoint;
            parameterArray[0x19].Value = model.isCustLapDisc;
            parameterArray[0x1a].Value = model.limitDisSameItem;
            command.Sql = builder.ToString();
            command.Parameters = parameterArray;
            return command;
        }

        /// <summary>
        /// This is a soft delete: the row stays in the table with IsDelete=1 and IsUpload=0. The
        /// match is on the PromCode column, as in Update and Check.
        /// </summary>
        public DBSQLCommand Delete(string PromNo)
        {
            // Returns the command without running it. PromNo is matched against PromCode, not
            // against the Id column. Only POS_PromH rows are changed by this statement.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder builder = new StringBuilder();
            builder.Append(" update  POS_PromH set IsDelete=1,IsUpload=0 ");
            builder.Append(" where PromCode=@PromNo");
            // A PromNo that matches no row gives a statement that updates nothing.
            SQLiteParameter[] parameterArray = new SQLiteParameter[] { new SQLiteParameter("@PromNo", DbType.String, 50) };
            parameterArray[0].Value = PromNo;
            command.Sql = builder.ToString();
            command.Parameters = parameterArray;
            return command;
        }

        /// <summary>
        /// Counts headers that are not deleted, using the same base filter as GetList and no join.
        /// So a strWhere that names GradeName works in GetListByPage but not here.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder builder = new StringBuilder();
            // The base text ends with a space, so strWhere must begin with its own connector. For
            // example, " AND Status=@Status" gives "WHERE IsDelete=0  AND Status=@Status".
            builder.Append("select count(1) FROM  POS_PromH WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(builder.ToString(), parameter);
            // A null scalar is reported as 0 rows. Otherwise the count(1) result is converted to
            // an int.
            if (count == null)
            {
                return 0;
            }
            return Convert.ToInt32(count);
        }

        /// <summary>
        /// Returns one page of headers, newest CreatedTime first. pageIndex counts from 1: with
        /// pageSize 20 and pageIndex 3, the offset is (3-1)*20 = 40, which gives rows 41 to 60.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder builder = new StringBuilder();
            // The CASE turns the three reserved PromGradeId codes NONE, VIP and NOVIP into fixed
            // labels, and takes GradeName from POS_CustGrade for any other id. The LEFT JOIN keeps
            // headers whose grade id matches no grade row, with a null GradeName. Wrapping the
            // query as K lets strWhere and the ORDER BY use GradeName and the header columns
            // without the H prefix.
            builder.Append("SELECT * FROM (SELECT H.*,CASE WHEN H.PromGradeId='NONE' THEN '会员和非会员' WHEN H.PromGradeId='VIP' THEN '所有会员' WHEN H.PromGradeId='NOVIP' THEN '非会员' ELSE G.GradeName END AS GradeName  FROM POS_PromH H   LEFT JOIN POS_CustGrade G ON H.PromGradeId=G.Id) K WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            // pageSize and the computed offset are written into the SQL text as integers, not
            // bound as parameters.
            builder.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), parameter);
        }

        /// <summary>
        /// Maps each DataRow to a PromHMaster. A null or empty table gives an empty list, never
        /// null. Columns read without a Columns.Contains test, from Id through ReductItemType and
        /// including AprrovedTime and AprrovedBy, must exist in the table, because the DataRow
        /// indexer throws ArgumentException for an unknown column name. A DBNull value leaves the
        /// property at the value it had when the object was created.
        /// </summary>
        public List<PromHMaster> DataTableToList(DataTable dt)
        {
            List<PromHMaster> list = new List<PromHMaster>();
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    PromHMaster item = new PromHMaster();
                    if (row["Id"] != DBNull.Value)
                    {
                        item.Id = row["Id"].ToString();
                    }
                    if (row["StoreId"] != DBNull.Value)
                    {
                        item.StoreId = row["StoreId"].ToString();
                    }
                    if (row["EFMon"] != DBNull.Value)
                    {
                        // Integer, date and decimal columns go through their text form into
                        // DataParse helpers, not through direct casts from the stored type.
                        item.EFMon = DataParse.GetInt(row["EFMon"].ToString());
                    }
                    if (row["EFTue"] != DBNull.Value)
                    {
                        item.EFTue = DataParse.GetInt(row["EFTue"].ToString());
                    }
                    if (row["EFWed"] != DBNull.Value)
                    {
                        item.EFWed = DataParse.GetInt(row["EFWed"].ToString());
                    }
                    if (row["EFThu"] != DBNull.Value)
                    {
                        item.EFThu = DataParse.GetInt(row["EFThu"].ToString());
                    }
                    if (row["EFFri"] != DBNull.Value)
                    {
                        item.EFFri = DataParse.GetInt(row["EFFri"].ToString());
                    }
                    if (row["EFSat"] != DBNull.Value)
                    {
                        item.EFSat = DataParse.GetInt(row["EFSat"].ToString());
                    }
                    if (row["EFSun"] != DBNull.Value)
                    {
                        item.EFSun = DataParse.GetInt(row["EFSun"].ToString());
                    }
                    if (row["Status"] != DBNull.Value)
                    {
                        item.Status = DataParse.GetInt(row["Status"].ToString());
                    }
                    if (row["IsUpload"] != DBNull.Value)
                    {
                        item.IsUpload = DataParse.GetInt(row["IsUpload"].ToString());
                    }
                    if (row["CreatedTime"] != DBNull.Value)
                    {
                        item.CreatedTime = row["CreatedTime"].ToString();
                    }
                    if (row["PromCode"] != DBNull.Value)
                    {
                        item.PromCode = row["PromCode"].ToString();
                    }
                    if (row["CreatedBy"] != DBNull.Value)
                    {
                        item.CreatedBy = row["CreatedBy"].ToString();
                    }
                    if (row["LastUpdateTime"] != DBNull.Value)
                    {
                        item.LastUpdateTime = row["LastUpdateTime"].ToString();
                    }
                    if (row["LastUpdateBy"] != DBNull.Value)
                    {
                        item.LastUpdateBy = row["LastUpdateBy"].ToString();
                    }
                    if (row["PromName"] != DBNull.Value)
                    {
                        item.PromName = row["PromName"].ToString();
                    }
                    if (row["PromType"] != DBNull.Value)
                    {
                        item.PromType = row["PromType"].ToString();
                    }
                    if (row["PromStartDate"] != DBNull.Value)
                    {
                        item.PromStartDate = DataParse.GetDateTime(row["PromStartDate"].ToString());
                    }
                    if (row["PromEndDate"] != DBNull.Value)
                    {
                        item.PromEndDate = DataParse.GetDateTime(row["PromEndDate"].ToString());
                    }
                    if (row["PromStartTime"] != DBNull.Value)
                    {
                        item.PromStartTime = row["PromStartTime"].ToString();
                    }
                    if (row["PromEndTime"] != DBNull.Value)
                    {
                        item.PromEndTime = row["PromEndTime"].ToString();
                    }
                    if (row["PromRemark"] != DBNull.Value)
                    {
                        item.PromRemark = row["PromRemark"].ToString();
                    }
                    // AprrovedTime is read without a Columns.Contains test, unlike
                    // AprrovedByAccount below. Every query passed in must therefore select it,
                    // which SELECT * on POS_PromH does.
                    if (row["AprrovedTime"] != DBNull.Value)
                    {
                        item.AprrovedTime = new DateTime?(DataParse.GetDateTime(row["AprrovedTime"].ToString()));
                    }
                    if (row["AprrovedBy"] != DBNull.Value)
                    {
                        item.AprrovedBy = row["AprrovedBy"].ToString();
                    }
                    // The columns from here on are tested with Columns.Contains first, so tables
                    // from queries that lack them still map and leave those properties unset.
                    if (dt.Columns.Contains("AprrovedByAccount") && (row["AprrovedByAccount"] != DBNull.Value))
                    {
                        item.AprrovedByAccount = row["AprrovedByAccount"].ToString();
                    }
                    if (dt.Columns.Contains("CreatedByAccount") && (row["CreatedByAccount"] != DBNull.Value))
                    {
                        item.CreatedByAccount = row["CreatedByAccount"].ToString();
                    }
                    // GradeName comes only from the CASE column of GetListByPage. Rows from
                    // GetList or GetPromHItem leave it unset.
                    if (dt.Columns.Contains("GradeName") && (row["GradeName"] != DBNull.Value))
                    {
                        item.GradeName = row["GradeName"].ToString();
                    }
                    if (row["PromGradeId"] != DBNull.Value)
                    {
                        item.PromGradeId = row["PromGradeId"].ToString();
                    }
                    if (row["FullAmount"] != DBNull.Value)
                    {
                        item.FullAmount = new decimal?(DataParse.GetDecimal(row["FullAmount"].ToString(), new int[0]));
                    }
                    if (row["ReduceAmount"] != DBNull.Value)
                    {
                        item.ReduceAmount = new decimal?(DataParse.GetDecimal(row["ReduceAmount"].ToString(), new int[0]));
                    }
                    if (row["ReduceMultiple"] != DBNull.Value)
                    {
                        item.ReduceMultiple = new int?(DataParse.GetInt(row["ReduceMultiple"].ToString()));
                    }
                    if (row["ReductItemType"] != DBNull.Value)
                    {
                        item.ReductItemType = row["ReductItemType"].ToString();
                    }
                    // ItemId and ItemCode come from the item join in GetPromHItem. There each row
                    // is one item, so a promotion with several items gives several objects that
                    // share the same header values.
                    if (dt.Columns.Contains("ItemId") && (row["ItemId"] != DBNull.Value))
                    {
                        item.ItemId = row["ItemId"].ToString();
                    }
                    if (dt.Columns.Contains("ItemCode") && (row["ItemCode"] != DBNull.Value))
                    {
                        item.ItemCode = row["ItemCode"].ToString();
                    }
                    // promDateType, promMonthDate, promForbidDate, limitDateRange, tdsetting and
                    // discRateValue are read when present, but Add and Update never write them.
                    if (dt.Columns.Contains("promDateType") && (row["promDateType"] != DBNull.Value))
                    {
                        item.promDateType = row["promDateType"].ToString();
                    }
                    if (dt.Columns.Contains("promMonthDate") && (row["promMonthDate"] != DBNull.Value))
                    {
                        item.promMonthDate = row["promMonthDate"].ToString();
                    }
                    if (dt.Columns.Contains("promForbidDate") && (row["promForbidDate"] != DBNull.Value))
                    {
                        item.promForbidDate = row["promForbidDate"].ToString();
                    }
                    if (dt.Columns.Contains("joinPoint") && (row["joinPoint"] != DBNull.Value))
                    {
                        item.joinPoint = DataParse.GetInt(row["joinPoint"].ToString());
                    }
                    if (dt.Columns.Contains("limitDateRange") && (row["limitDateRange"] != DBNull.Value))
                    {
                        item.limitDateRange = DataParse.GetInt(row["limitDateRange"].ToString());
                    }
                    if (dt.Columns.Contains("tdsetting") && (row["tdsetting"] != DBNull.Value))
                    {
                        item.tdsetting = row["tdsetting"].ToString();
                    }
                    if (dt.Columns.Contains("isCustLapDisc") && (row["isCustLapDisc"] != DBNull.Value))
                    {
                        item.isCustLapDisc = row["isCustLapDisc"].ToString();
                    }
                    if (dt.Columns.Contains("limitDisSameItem") && (row["limitDisSameItem"] != DBNull.Value))
                    {
                        item.limitDisSameItem = DataParse.GetInt(row["limitDisSameItem"].ToString());
                    }
                    if (dt.Columns.Contains("discRateValue") && (row["discRateValue"] != DBNull.Value))
                    {
                        item.discRateValue = DataParse.GetDecimal(row["discRateValue"].ToString(), new int[0]);
                    }
                    // Every mapped object is marked Unchanged after its properties are set.
                    item.ObjectState = DataState.Unchanged;
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns all non-deleted headers that match strWhere, with no join, no paging and no
        /// ORDER BY. Row order is whatever SQLite returns, and GradeName is absent.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" SELECT * ");
            builder.Append(" FROM POS_PromH ");
            builder.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), parameter);
        }

        /// <summary>
        /// Unlike Add, Update and Delete, this runs at once. It sets Status, the three approval
        /// columns and IsUpload=0 on the rows whose PromCode equals PromNo. It returns true when at
        /// least one row changed, and false when PromNo matches none. Any Status value is written
        /// as given. GetPromHItem selects only rows with Status=1.
        /// </summary>
        public bool Check(string PromNo, int Status, string AprrovedTime, string AprrovedBy, string AprrovedByAccount)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(" update  POS_PromH set Status=@Status,AprrovedTime=@AprrovedTime,AprrovedBy=@AprrovedBy,AprrovedByAccount=@AprrovedByAccount,IsUpload=0");
            builder.Append(" where  PromCode=@PromCode ");
            SQLiteParameter[] parameter = new SQLiteParameter[] { new SQLiteParameter("@PromCode", DbType.String, 50), new SQLiteParameter("@Status", DbType.Int32, 8), new SQLiteParameter("@AprrovedTime", DbType.String, 0x13), new SQLiteParameter("@AprrovedBy", DbType.String, 50), new SQLiteParameter("@AprrovedByAccount", DbType.String, 50) };
            parameter[0].Value = PromNo;
            parameter[1].Value = Status;
            parameter[2].Value = AprrovedTime;
            parameter[3].Value = AprrovedBy;
            parameter[4].Value = AprrovedByAccount;
            return (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(builder.ToString(), parameter) > 0);
        }

        /// <summary>
        /// Pages brands or categories under the shared column names Code and RemarkName, so
        /// strWhere and the caller's code can use the same names for either table. The order is
        /// CreatedTime ascending, unlike GetListByPage, and the offset is calculated the same way,
        /// (pageIndex-1)*pageSize.
        /// </summary>
        public DataSet GetBrandOrCategoryByPage(string strWhere, string strType, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder builder = new StringBuilder();
            // The comparison ignores case, so "brand" or "Brand" selects POS_Brand. Any other
            // value, including null, selects POS_Category.
            if (string.Compare(strType, "BRAND", true) == 0)
            {
                // This text ends with "IsDelete=0" and no trailing space, so strWhere must begin
                // with a space, as in " AND Code like @Code". Otherwise the keywords run together.
                builder.Append("SELECT * FROM (SELECT Id,BrandCode AS Code,BrandName AS RemarkName,CreatedTime,IsDelete from POS_Brand)as A WHERE IsDelete=0");
            }
            else
            {
                builder.Append("SELECT * FROM (SELECT Id,CateCode AS Code,CateName AS RemarkName,CreatedTime,IsDelete from POS_Category)as A WHERE IsDelete=0");
            }
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            builder.AppendFormat(" order by CreatedTime asc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(builder.ToString(), parameter);
        }

        /// <summary>
        /// Uses the same table choice and filter as GetBrandOrCategoryByPage. The two return
        /// matching totals and pages when called with the same strWhere, strType and parameters.
        /// </summary>
        public int GetGetBrandOrCategoryCount(string strWhere, string strType, SQLiteParameter[] parameter)
        {
            StringBuilder builder = new StringBuilder();
            if (string.Compare(strType, "BRAND", true) == 0)
            {
                builder.Append("SELECT count(1) FROM (SELECT Id,BrandCode AS Code,BrandName AS RemarkName,CreatedTime,IsDelete from POS_Brand) as A WHERE IsDelete=0");
            }
            else
            {
                builder.Append("SELECT count(1) FROM (SELECT Id,CateCode AS Code,CateName AS RemarkName,CreatedTime,IsDelete from POS_Category) as A WHERE IsDelete=0");
            }
            if (!string.IsNullOrEmpty(strWhere))
            {
                builder.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(builder.ToString(), parameter);
            // A null scalar is reported as 0. Otherwise the count is converted to an int.
            if (count == null)
            {
                return 0;
            }
            return Convert.ToInt32(count);
        }

        /// <summary>
        /// Returns one row per non-deleted item of each approved (Status=1), non-deleted header of
        /// type S or C whose date range overlaps the window from Psdate to Pedate. The INNER JOIN
        /// drops headers that have no item rows. DataTableToList picks up the added ItemId and
        /// ItemCode columns.
        /// </summary>
        public DataSet GetPromHItem(DateTime Psdate, DateTime Pedate)
        {
            string cmdText = string.Empty;
            List<SQLiteParameter> list = new List<SQLiteParameter>();
            // There are three overlap cases: a promotion that starts on or before the window end
            // and ends after it; one that ends on or after the window start and starts on or
            // before it; and one that lies wholly inside. For a window from day 10 to day 20, a
            // promotion from day 5 to 25 matches the first case, day 5 to 15 the second, and day
            // 12 to 18 the third. Day 21 to 30 matches none.
            cmdText = "SELECT H.*,M.ItemId,M.ItemCode FROM POS_PromH H INNER JOIN POS_PromItem M ON H.Id=M.PromId WHERE H.Status=1 AND H.IsDelete=0 AND M.IsDelete=0 AND  ((H.PromStartDate <=@Pedate AND H.PromEndDate >@Pedate) OR (H.PromEndDate >=@Psdate AND H.PromStartDate<=@Psdate) OR (H.PromEndDate <=@Pedate AND H.PromStartDate>=@Psdate))";
            cmdText = cmdText + " AND  H.PromType IN('S','C')";
            // Both bounds are bound as text with the time fixed at 00:00:00, so any time of day in
            // Psdate or Pedate is dropped before the comparison.
            list.Add(new SQLiteParameter("@Psdate", Psdate.ToString("yyyy-MM-dd 00:00:00")));
            list.Add(new SQLiteParameter("@Pedate", Pedate.ToString("yyyy-MM-dd 00:00:00")));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(cmdText, list.ToArray());
        }
    }
}
