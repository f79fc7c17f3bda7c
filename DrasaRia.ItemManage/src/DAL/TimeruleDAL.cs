/*
 * Reads timed-charging configuration from the local SQLite database and turns it into entity
 * lists. Five query methods each build a SELECT over one table: rules, rule grades, ladder stages,
 * short-time charges, and programmes joined with their item. Each adds the caller's filter text
 * and a soft-delete condition, pages the result with LIMIT and OFFSET, and runs it through the
 * shared SQLHelper instance. Five mapping methods take a DataTable from those results and copy
 * each row into a new entity, column by column, skipping null columns. Each mapper reads fixed
 * column names, so it must be given a table from the query that returns those columns.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 计时规则
    /// </summary>
    public class TimeruleDAL
    {
        #region  计时规则方法

        /// <summary>
        /// 获取计时规则列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Builds the query in four steps: the base SELECT, the caller's filter text, the
            // soft-delete condition, then paging. strWhere is appended unchanged right after the
            // table name, so it must start with its own WHERE keyword and hold only conditions.
            // Its placeholders are bound from parameter. Anything placed after the conditions,
            // such as ORDER BY, would land before the appended AND and break the statement.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM pos_timerule ");
            // With a filter, the soft-delete test is joined to it with AND. Without one, the test
            // becomes the whole WHERE clause. In both cases only rows whose isDelete is 0 come
            // back.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
                strSql.Append(" and isDelete = 0 ");
            }
            else
            {
                strSql.Append(" where isDelete = 0 ");
            }
            // pageIndex counts from 1. For example, pageSize 20 and pageIndex 3 give limit 20
            // offset 40, which returns rows 41 to 60. No ORDER BY is added, so which rows land on
            // a page follows the order in which SQLite returns them.
            strSql.AppendFormat(" limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            // Runs the finished statement on the helper obtained from SQLHelper.GetInstance() and
            // hands the DataSet straight back. Its table is what DataTableToList expects.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion

        #region  计时规则明细方法

        /// <summary>
        /// 获取计时规则明细列表
        /// </summary>
        public DataSet GetTimeruleGradeList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Built the same way as GetList, over pos_timerulegrade. The resulting table is the
            // input for DataTableGradeToList.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM pos_timerulegrade ");
            // As in GetList, a non-empty strWhere must begin with WHERE, because the isDelete test
            // is attached after it with AND.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
                strSql.Append(" and isDelete = 0 ");
            }
            else
            {
                strSql.Append(" where isDelete = 0 ");
            }
            //脚本分页，提升效率
            strSql.AppendFormat(" limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion

        #region  阶梯规则方法

        /// <summary>
        /// 获取阶梯规则列表
        /// </summary>
        public DataSet GetTimeruleStageList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Same construction as GetList, over pos_timerulestage. Its table feeds
            // DataTableStageToList.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM pos_timerulestage ");
            // A filter without its own WHERE keyword would leave the appended AND with nothing
            // before it.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
                strSql.Append(" and isDelete = 0 ");
            }
            else
            {
                strSql.Append(" where isDelete = 0 ");
            }
            //脚本分页，提升效率
            strSql.AppendFormat(" limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion

        #region  不足时间收费规则方法

        /// <summary>
        /// 获取不足时间收费规则列表
        /// </summary>
        public DataSet GetTimeruleTimeList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Same construction as GetList, over pos_timeruletime. Its table feeds
            // DataTableTimeToList.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM pos_timeruletime ");
            // The filter text must start with WHERE and carry only conditions, since the
            // soft-delete AND follows it directly.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
                strSql.Append(" and isDelete = 0 ");
            }
            else
            {
                strSql.Append(" where isDelete = 0 ");
            }
            //脚本分页，提升效率
            strSql.AppendFormat(" limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion



        #region  计时方案方法

        /// <summary>
        /// 获取计时方案列表
        /// </summary>
        public DataSet GetTimeProgrammeList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT P.*,I.ItemName FROM pos_timeprogramme P left join POS_Item I on  P.itemId = I.Id ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
                // isDelete is qualified with P so the soft-delete test applies to programme rows
                // and stays unambiguous if the item table has a column with the same name.
                strSql.Append(" and P.isDelete = 0 ");
            }
            else
            {
                strSql.Append(" where P.isDelete = 0 ");
            }
            //脚本分页，提升效率
            strSql.AppendFormat(" limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            // The DataSet holds the programme columns plus ItemName. That is the shape
            // DataTableTimeProgrameToList reads.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion



        #region 计时规则实体

        /// <summary>
        /// Turns each row of a pos_timerule result into a TimeruleMaster, keeping row order. A null
        /// table, or one with no rows, gives an empty list rather than null. Every listed column is
        /// read by name, so the table must contain all of them or the DataRow indexer throws. A
        /// column holding DBNull leaves the matching property at its default value.
        /// </summary>
        public List<TimeruleMaster> DataTableToList(DataTable dt)
        {
            List<TimeruleMaster> modelList = new List<TimeruleMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int m = 0; m < dt.Rows.Count; m++)
                {
                    DataRow dataRow = dt.Rows[m];
                    TimeruleMaster model = new TimeruleMaster();

                    // The DBNull check comes before every conversion because Convert.ToInt32 and
                    // Convert.ToDecimal cannot take DBNull.
                    if (dataRow["id"] != DBNull.Value)
                    {
                        model.id = dataRow["id"].ToString();
                    }
                    if (dataRow["storeId"] != DBNull.Value)
                    {
                        model.storeId = Convert.ToString(dataRow["storeId"]);
                    }
                    if (dataRow["ruleCode"] != DBNull.Value)
                    {
                        model.ruleCode = Convert.ToString(dataRow["ruleCode"]);
                    }
                    if (dataRow["ruleName"] != DBNull.Value)
                    {
                        model.ruleName = Convert.ToString(dataRow["ruleName"]);
                    }                   
                    if (dataRow["ruleType"] != DBNull.Value)
                    {
                        model.ruleType = Convert.ToString(dataRow["ruleType"]);
                    }
                    if (dataRow["zsTime"] != DBNull.Value)
                    {
                        // Numeric columns are converted with Convert. Stored text that is not a
                        // number throws and aborts the whole conversion; the bad row is not
                        // skipped.
                        model.zsTime = Convert.ToInt32(dataRow["zsTime"]);
                    }
                    if (dataRow["remindTime"] != DBNull.Value)
                    {
                        model.remindTime = Convert.ToInt32(dataRow["remindTime"]);
                    }
                    if (dataRow["remark"] != DBNull.Value)
                    {
                        model.remark = Convert.ToString(dataRow["remark"]);
                    }
                    if (dataRow["isDelete"] != DBNull.Value)
                    {
                        model.isDelete = Convert.ToInt32(dataRow["isDelete"]);
                    }
                    if (dataRow["fixPrice"] != DBNull.Value)
                    {
                        // Money and rate fields use decimal, so the amounts are not rounded
                        // through floating point on the way in.
                        model.fixPrice = Convert.ToDecimal(dataRow["fixPrice"]);
                    }
                    if (dataRow["notEnoughTime"] != DBNull.Value)
                    {
                        model.notEnoughTime = Convert.ToInt32(dataRow["notEnoughTime"]);
                    }
                    if (dataRow["notEnoughRate"] != DBNull.Value)
                    {
                        model.notEnoughRate = Convert.ToDecimal(dataRow["notEnoughRate"]);
                    }
                    if (dataRow["lineNo"] != DBNull.Value)
                    {
                        model.lineNo = Convert.ToInt32(dataRow["lineNo"]);
                    }

                    if (dataRow["createdTime"] != DBNull.Value)
                    {
                        // The audit timestamps are kept as the stored text and not parsed into
                        // DateTime.
                        model.createdTime = Convert.ToString(dataRow["createdTime"]);
                    }
                    if (dataRow["createdBy"] != DBNull.Value)
                    {
                        model.createdBy = Convert.ToString(dataRow["createdBy"]);
                    }
                    if (dataRow["lastUpdateTime"] != DBNull.Value)
                    {
                        model.lastUpdateTime = Convert.ToString(dataRow["lastUpdateTime"]);
                    }
                    if (dataRow["lastUpdateBy"] != DBNull.Value)
                    {
                        model.lastUpdateBy = Convert.ToString(dataRow["lastUpdateBy"]);
                    }
                    if (dataRow["sysUpdateTime"] != DBNull.Value)
                    {
                        model.sysUpdateTime = Convert.ToString(dataRow["sysUpdateTime"]);
                    }
                    if (dataRow["stageUnit"] != DBNull.Value)
                    {
                        model.stageUnit = Convert.ToString(dataRow["stageUnit"]);
                    }
                    if (dataRow["includeAll"] != DBNull.Value)
                    {
                        model.includeAll = Convert.ToInt32(dataRow["includeAll"]);
                    }
                    if (dataRow["isOpenLadder"] != DBNull.Value)
                    {
                        // isOpenLadder is copied as a string, unlike the integer flags around it,
                        // so it is compared as text wherever it is read.
                        model.isOpenLadder = Convert.ToString(dataRow["isOpenLadder"]);
                    }
                    if (dataRow["notEnoughType"] != DBNull.Value)
                    {
                        model.notEnoughType = Convert.ToInt32(dataRow["notEnoughType"]);
                    }
                    if (dataRow["overStatus"] != DBNull.Value)
                    {
                        model.overStatus = Convert.ToInt32(dataRow["overStatus"]);
                    }
                    if (dataRow["overTimeLen"] != DBNull.Value)
                    {
                        model.overTimeLen = Convert.ToInt32(dataRow["overTimeLen"]);
                    }
                    if (dataRow["overTimeAmt"] != DBNull.Value)
                    {
                        // overTimeAmt and overTimeHourPrice are both decimals, read next to the
                        // integer overTimeLen, overStatus and timeSection fields.
                        model.overTimeAmt = Convert.ToDecimal(dataRow["overTimeAmt"]);
                    }
                    if (dataRow["timeSection"] != DBNull.Value)
                    {
                        model.timeSection = Convert.ToInt32(dataRow["timeSection"]);
                    }
                    if (dataRow["timeByover"] != DBNull.Value)
                    {
                        model.timeByover = Convert.ToInt32(dataRow["timeByover"]);
                    }
                    if (dataRow["overTimeHourPrice"] != DBNull.Value)
                    {
                        model.overTimeHourPrice = Convert.ToDecimal(dataRow["overTimeHourPrice"]);
                    }
                    // Each row gets a fresh model, so the entries in the list share no state.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion

        #region 计时规则明细实体

        /// <summary>
        /// Maps pos_timerulegrade rows to TimerulegradeMaster with the same null, empty and
        /// missing-column rules as DataTableToList. The link columns ruleId, timeId, stageId and
        /// gradeId are copied as strings. They are the ids that tie a grade price to its rule and
        /// time or stage rows.
        /// </summary>
        public List<TimerulegradeMaster> DataTableGradeToList(DataTable dt)
        {
            List<TimerulegradeMaster> modelList = new List<TimerulegradeMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int m = 0; m < dt.Rows.Count; m++)
                {
                    DataRow dataRow = dt.Rows[m];
                    TimerulegradeMaster model = new TimerulegradeMaster();

                    if (dataRow["id"] != DBNull.Value)
                    {
                        model.id = dataRow["id"].ToString();
                    }
                    if (dataRow["ruleId"] != DBNull.Value)
                    {
                        model.ruleId = dataRow["ruleId"].ToString();
                    }
                    if (dataRow["storeId"] != DBNull.Value)
                    {
                        model.storeId = dataRow["storeId"].ToString();
                    }
                    if (dataRow["timeId"] != DBNull.Value)
                    {
                        model.timeId = dataRow["timeId"].ToString();
                    }
                    if (dataRow["stageId"] != DBNull.Value)
                    {
                        model.stageId = dataRow["stageId"].ToString();
                    }
                    if (dataRow["gradeId"] != DBNull.Value)
                    {
                        model.gradeId = dataRow["gradeId"].ToString();
                    }

                    // gradePrice is the only money field here and is read as decimal. Text that is
                    // not a number throws.
                    if (dataRow["gradePrice"] != DBNull.Value)
                    {
                        model.gradePrice = Convert.ToDecimal(dataRow["gradePrice"]);
                    }
                    if (dataRow["lineNo"] != DBNull.Value)
                    {
                        model.lineNo = Convert.ToInt32(dataRow["lineNo"]);
                    }
                    if (dataRow["isDelete"] != DBNull.Value)
                    {
                        model.isDelete = Convert.ToInt32(dataRow["isDelete"]);
                    }
                    if (dataRow["sysUpdateTime"] != DBNull.Value)
                    {
                        model.sysUpdateTime = Convert.ToString(dataRow["sysUpdateTime"]);
                    }

                    // Rows are added in table order, so the list order follows the query's row
                    // order.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion

        #region 阶梯规则实体

        /// <summary>
        /// Maps pos_timerulestage rows to TimerulestageMaster, with the same null and empty
        /// handling as the other mappers.
        /// </summary>
        public List<TimerulestageMaster> DataTableStageToList(DataTable dt)
        {
            List<TimerulestageMaster> modelList = new List<TimerulestageMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int m = 0; m < dt.Rows.Count; m++)
                {
                    DataRow dataRow = dt.Rows[m];
                    TimerulestageMaster model = new TimerulestageMaster();

                    if (dataRow["id"] != DBNull.Value)
                    {
                        model.id = dataRow["id"].ToString();
                    }
                    if (dataRow["storeId"] != DBNull.Value)
                    {
                        model.storeId = dataRow["storeId"].ToString();
                    }
                    if (dataRow["ruleId"] != DBNull.Value)
                    {
                        model.ruleId = dataRow["ruleId"].ToString();
                    }
                    // stageTtlTime, stageValue and stageEndTime are converted to decimal, so
                    // fractional values stored in the table are kept.
                    if (dataRow["stageTtlTime"] != DBNull.Value)
                    {
                        model.stageTtlTime = Convert.ToDecimal(dataRow["stageTtlTime"]);
                    }
                    if (dataRow["stageValue"] != DBNull.Value)
                    {
                        model.stageValue = Convert.ToDecimal(dataRow["stageValue"]);
                    }
                    if (dataRow["includeAll"] != DBNull.Value)
                    {
                        // includeAll is read as an integer flag. DataTableToList reads the
                        // rule-level column of the same name the same way.
                        model.includeAll = Convert.ToInt32(dataRow["includeAll"]);
                    }
                    if (dataRow["isDelete"] != DBNull.Value)
                    {
                        model.isDelete = Convert.ToInt32(dataRow["isDelete"]);
                    }
                    if (dataRow["lineNo"] != DBNull.Value)
                    {
                        model.lineNo = Convert.ToInt32(dataRow["lineNo"]);
                    }
                    if (dataRow["sysUpdateTime"] != DBNull.Value)
                    {
                        model.sysUpdateTime = Convert.ToString(dataRow["sysUpdateTime"]);
                    }
                    if (dataRow["stageEndTime"] != DBNull.Value)
                    {
                        model.stageEndTime = Convert.ToDecimal(dataRow["stageEndTime"]);
                    }

                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion

        #region 不足时间收费规则实体

        /// <summary>
        /// Maps pos_timeruletime rows to TimeruletimeMaster. A null or empty table gives an empty
        /// list.
        /// </summary>
        public List<TimeruletimeMaster> DataTableTimeToList(DataTable dt)
        {
            List<TimeruletimeMaster> modelList = new List<TimeruletimeMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int m = 0; m < dt.Rows.Count; m++)
                {
                    DataRow dataRow = dt.Rows[m];
                    TimeruletimeMaster model = new TimeruletimeMaster();

                    if (dataRow["id"] != DBNull.Value)
                    {
                        model.id = dataRow["id"].ToString();
                    }
                    if (dataRow["storeId"] != DBNull.Value)
                    {
                        model.storeId = dataRow["storeId"].ToString();
                    }
                    if (dataRow["ruleId"] != DBNull.Value)
                    {
                        model.ruleId = dataRow["ruleId"].ToString();
                    }
                    // startTime and endTime stay as the stored strings; nothing here parses or
                    // checks them.
                    if (dataRow["startTime"] != DBNull.Value)
                    {
                        model.startTime = Convert.ToString(dataRow["startTime"]);
                    }
                    if (dataRow["endTime"] != DBNull.Value)
                    {
                        model.endTime = Convert.ToString(dataRow["endTime"]);
                    }
                    // noVipPrice is read as decimal. Text that is not a number throws and stops
                    // the whole conversion.
                    if (dataRow["noVipPrice"] != DBNull.Value)
                    {
                        model.noVipPrice = Convert.ToDecimal(dataRow["noVipPrice"]);
                    }
                    if (dataRow["lineNo"] != DBNull.Value)
                    {
                        model.lineNo = Convert.ToInt32(dataRow["lineNo"]);
                    }
                    if (dataRow["isDelete"] != DBNull.Value)
                    {
                        model.isDelete = Convert.ToInt32(dataRow["isDelete"]);
                    }
                    if (dataRow["sysUpdateTime"] != DBNull.Value)
                    {
                        model.sysUpdateTime = Convert.ToString(dataRow["sysUpdateTime"]);
                    }

                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion

        #region 计时方案实体

        /// <summary>
        /// Maps rows from GetTimeProgrammeList to TimeprogrameMaster. It reads itemName although
        /// the query selects ItemName. DataTable column lookup falls back to a case-insensitive
        /// match, so the joined name is found. A table from a plain pos_timeprogramme query without
        /// the join has no such column, and the lookup would throw.
        /// </summary>
        public List<TimeprogrameMaster> DataTableTimeProgrameToList(DataTable dt)
        {
            List<TimeprogrameMaster> modelList = new List<TimeprogrameMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int m = 0; m < dt.Rows.Count; m++)
                {
                    DataRow dataRow = dt.Rows[m];
                    TimeprogrameMaster model = new TimeprogrameMaster();

                    if (dataRow["id"] != DBNull.Value)
                    {
                        model.id = dataRow["id"].ToString();
                    }
                    if (dataRow["storeId"] != DBNull.Value)
                    {
                        model.storeId = dataRow["storeId"].ToString();
                    }
                    if (dataRow["ruleId"] != DBNull.Value)
                    {
                        model.ruleId = dataRow["ruleId"].ToString();
                    }
                    if (dataRow["programmeCode"] != DBNull.Value)
                    {
                        model.programmeCode = Convert.ToString(dataRow["programmeCode"]);
                    }
                    if (dataRow["programmeName"] != DBNull.Value)
                    {
                        model.programmeName = Convert.ToString(dataRow["programmeName"]);
                    }
                    if (dataRow["itemId"] != DBNull.Value)
                    {
                        model.itemId = Convert.ToString(dataRow["itemId"]);
                    }
                    // When the left join found no item, this column is DBNull and itemName keeps
                    // its default.
                    if (dataRow["itemName"] != DBNull.Value)
                    {
                        model.itemName = Convert.ToString(dataRow["itemName"]);
                    }
                    // isDisabled and isStartClock are integer flags converted with
                    // Convert.ToInt32.
                    if (dataRow["isDisabled"] != DBNull.Value)
                    {
                        model.isDisabled = Convert.ToInt32(dataRow["isDisabled"]);
                    }
                    // ruleId is read a second time. Both reads convert the same column to the same
                    // string, so the result matches the earlier assignment.
                    if (dataRow["ruleId"] != DBNull.Value)
                    {
                        model.ruleId = Convert.ToString(dataRow["ruleId"]);
                    }
                    // One rule id for each weekday, Monday to Sunday, each copied on its own. A
                    // null weekday column leaves only that property unset.
                    if (dataRow["ruleIdMon"] != DBNull.Value)
                    {
                        model.ruleIdMon = Convert.ToString(dataRow["ruleIdMon"]);
                    }
                    if (dataRow["ruleIdTue"] != DBNull.Value)
                    {
                        model.ruleIdTue = Convert.ToString(dataRow["ruleIdTue"]);
                    }
                    if (dataRow["ruleIdWed"] != DBNull.Value)
                    {
                        model.ruleIdWed = Convert.ToString(dataRow["ruleIdWed"]);
                    }
                    if (dataRow["ruleIdThu"] != DBNull.Value)
                    {
                        model.ruleIdThu = Convert.ToString(dataRow["ruleIdThu"]);
                    }
                    if (dataRow["ruleIdFri"] != DBNull.Value)
                    {
                        model.ruleIdFri = Convert.ToString(dataRow["ruleIdFri"]);
                    }
                    if (dataRow["ruleIdSat"] != DBNull.Value)
                    {
                        model.ruleIdSat = Convert.ToString(dataRow["ruleIdSat"]);
                    }
                    if (dataRow["ruleIdSun"] != DBNull.Value)
                    {
                        model.ruleIdSun = Convert.ToString(dataRow["ruleIdSun"]);
                    }
                    if (dataRow["isStartClock"] != DBNull.Value)
                    {
                        model.isStartClock = Convert.ToInt32(dataRow["isStartClock"]);
                    }
                    if (dataRow["isDelete"] != DBNull.Value)
                    {
                        model.isDelete = Convert.ToInt32(dataRow["isDelete"]);
                    }
                    if (dataRow["remark"] != DBNull.Value)
                    {
                        model.remark = Convert.ToString(dataRow["remark"]);
                    }

                    // define1 and define2 are copied as plain strings with no conversion.
                    if (dataRow["define1"] != DBNull.Value)
                    {
                        model.define1 = Convert.ToString(dataRow["define1"]);
                    }
                    if (dataRow["define2"] != DBNull.Value)
                    {
                        model.define2 = Convert.ToString(dataRow["define2"]);
                    }

                    // Audit fields are kept as text, as in DataTableToList.
                    if (dataRow["createdTime"] != DBNull.Value)
                    {
                        model.createdTime = Convert.ToString(dataRow["createdTime"]);
                    }
                    if (dataRow["createdBy"] != DBNull.Value)
                    {
                        model.createdBy = Convert.ToString(dataRow["createdBy"]);
                    }
                    if (dataRow["lastUpdateTime"] != DBNull.Value)
                    {
                        model.lastUpdateTime = Convert.ToString(dataRow["lastUpdateTime"]);
                    }
                    if (dataRow["lastUpdateBy"] != DBNull.Value)
                    {
                        model.lastUpdateBy = Convert.ToString(dataRow["lastUpdateBy"]);
                    }
                    if (dataRow["sysUpdateTime"] != DBNull.Value)
                    {
                        model.sysUpdateTime = Convert.ToString(dataRow["sysUpdateTime"]);
                    }

                    // The finished model is added even if every column was null, so the list has
                    // exactly one entry per row.
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion

    }
}
