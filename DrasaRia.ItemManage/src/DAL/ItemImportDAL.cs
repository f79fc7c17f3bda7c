/*
 * Copies item rows from a DataTable into the local SQLite database, one transaction per call.
 * BulkInsertBySqlite stages each row in pos_tempitem. Before staging, it cleans the name fields,
 * normalises the points flag and gives the row a freshly generated id. UpNoPyCodeBySqlite rewrites
 * the pinyin code, first letter and upload flag of pos_item rows matched by id. Both SQLite
 * methods open their own connection from SQLHelper.ConnectionString, reuse one command with
 * parameters rebuilt per row, and return 0 after a rollback and a business log entry when a
 * statement fails, so a result of 0 means either failure or an empty table.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;


namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// Moves spreadsheet item data into the local database. Rows go into the pos_tempitem staging
    /// table, and pinyin codes for pos_item are regenerated.
    /// </summary>
    public class ItemImportDAL
    {

        /// <summary>
        /// 将数据集批量导入到MySql
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public int BulkInsertByMySql(DataTable dt)
        {
            int result = 0;
            return result;
        }

        /// <summary>
        ///Sqlite导入临时表
        /// </summary>
        /// <param name="dt"></param>
        public int BulkInsertBySqlite(DataTable dt)
        {
            // Counts the rows attempted. It is returned only after Commit, so a nonzero result
            // always equals dt.Rows.Count.
            int result = 0;
            // The connection is disposed by the using block on every path, after commit or
            // rollback.
            using (SQLiteConnection conn = new SQLiteConnection(SQLHelper.ConnectionString))
            {
                // Opening the connection and starting the transaction sit outside the try, so an
                // exception from either reaches the caller directly instead of being logged and
                // turned into 0.
                conn.Open();
                SQLiteTransaction SqlTran = conn.BeginTransaction();
                SQLiteCommand cmd = new SQLiteCommand(conn);
                // Everything from setting the SQL text to Commit is inside this try, so an error
                // in any row, in a helper call or in the commit itself leads to the rollback
                // below.
                try
                {
                    // The SQL text is set once and reused for every row; only the parameters are
                    // rebuilt per row.
                    cmd.CommandText = "INSERT INTO pos_tempitem(ItemCode,ItemName,UnitName,CateName,BrandName,VendorName,PurchasePrice,RetailPrice,VipPrice1,WholePrice1,ItemType,IsPoint,PointValue,ItemStatus,Specification,MeasureFlagName,ItemId,SelfNum,SortNo,InitStock,Color,Size,PlaceOrigin,Remark,VipPrice2,VipPrice3,VipPrice4,VipPrice5,WholePrice2,WholePrice3,WholePrice4,WholePrice5,ProductionDate,ValidityDays,MaxStock,MinStock) \r\n                                                          VALUES(@ItemCode,@ItemName,@UnitName,@CateName,@BrandName,@VendorName,@PurchasePrice,@RetailPrice,@VipPrice1,@WholePrice1,@ItemType,@IsPoint,@PointValue,@ItemStatus,@Specification,@MeasureFlagName,@ItemId,@SelfNum,@SortNo,@InitStock,@Color,@Size,@PlaceOrigin,@Remark,@VipPrice2,@VipPrice3,@VipPrice4,@VipPrice5,@WholePrice2,@WholePrice3,@WholePrice4,@WholePrice5,@ProductionDate,@ValidityDays,@MaxStock,@MinStock); ";
                    // An empty table skips the loop, commits an empty transaction and returns 0,
                    // the same value a failure returns.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The counter is incremented before the insert runs. On failure the method
                        // returns 0, since the rollback discards all rows.
                        result++;
                        // Parameters are recreated for each row and cleared after execution, so
                        // the name lookups below always find exactly one match.
                        cmd.Parameters.Add(new SQLiteParameter("@ItemCode", System.Data.DbType.String, 30));
                        cmd.Parameters.Add(new SQLiteParameter("@ItemName", System.Data.DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@UnitName", System.Data.DbType.String, 30));
                        cmd.Parameters.Add(new SQLiteParameter("@CateName", System.Data.DbType.String, 30));
                        cmd.Parameters.Add(new SQLiteParameter("@BrandName", System.Data.DbType.String, 30));
                        cmd.Parameters.Add(new SQLiteParameter("@VendorName", System.Data.DbType.String, 30));
                        // Prices, stock counts, dates and day counts are all bound as
                        // DbType.String, so the cell text is passed through as read, without
                        // numeric parsing or range checks.
                        cmd.Parameters.Add(new SQLiteParameter("@PurchasePrice", System.Data.DbType.String, 8));
                        cmd.Parameters.Add(new SQLiteParameter("@RetailPrice", System.Data.DbType.String, 8));
                        cmd.Parameters.Add(new SQLiteParameter("@VipPrice1", System.Data.DbType.String, 8));
                        cmd.Parameters.Add(new SQLiteParameter("@WholePrice1", System.Data.DbType.String, 8));
                        cmd.Parameters.Add(new SQLiteParameter("@ItemType", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@IsPoint", System.Data.DbType.String, 2));
                        cmd.Parameters.Add(new SQLiteParameter("@PointValue", System.Data.DbType.String, 8));
                        cmd.Parameters.Add(new SQLiteParameter("@ItemStatus", System.Data.DbType.String, 8));
                        cmd.Parameters.Add(new SQLiteParameter("@Specification", System.Data.DbType.String, 30));
                        cmd.Parameters.Add(new SQLiteParameter("@MeasureFlagName", System.Data.DbType.String, 30));
                        cmd.Parameters.Add(new SQLiteParameter("@ItemId", System.Data.DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@SelfNum", System.Data.DbType.String, 30));
                        cmd.Parameters.Add(new SQLiteParameter("@SortNo", System.Data.DbType.String, 11));
                        cmd.Parameters.Add(new SQLiteParameter("@InitStock", System.Data.DbType.String, 11));
                        cmd.Parameters.Add(new SQLiteParameter("@Color", System.Data.DbType.String, 30));
                        cmd.Parameters.Add(new SQLiteParameter("@Size", System.Data.DbType.String, 30));
                        cmd.Parameters.Add(new SQLiteParameter("@PlaceOrigin", System.Data.DbType.String, 50));
                        cmd.Parameters.Add(new SQLiteParameter("@Remark", System.Data.DbType.String, 200));
                        cmd.Parameters.Add(new SQLiteParameter("@VipPrice2", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@VipPrice3", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@VipPrice4", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@VipPrice5", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@WholePrice2", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@WholePrice3", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@WholePrice4", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@WholePrice5", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@ProductionDate", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@ValidityDays", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@MaxStock", System.Data.DbType.String, 15));
                        cmd.Parameters.Add(new SQLiteParameter("@MinStock", System.Data.DbType.String, 15));
                        // Appending "" turns a DBNull cell into an empty string instead of
                        // throwing, so blank spreadsheet cells are stored as "".
                        cmd.Parameters["@ItemCode"].Value = dt.Rows[i]["ItemCode"] + "";
                        // Cleaning runs only on non-empty text, so the helpers never receive an
                        // empty string. Trim runs after cleaning, so whitespace the helper leaves
                        // at either end is removed.
                        string sItemName = dt.Rows[i]["ItemName"] + "";
                        if (!string.IsNullOrEmpty(sItemName))
                        {
                            // Only the item name goes through ReplaceCharByStr; the unit,
                            // category, brand and vendor names go through GetInvalidStr instead.
                            sItemName = Utils.ReplaceCharByStr(sItemName).Trim();
                        }
                        cmd.Parameters["@ItemName"].Value = sItemName ?? "";
                        // Uses the same pattern as the item name: an empty or DBNull cell is
                        // stored as "", and any other value is cleaned and then trimmed.
                        string sUnitName = dt.Rows[i]["UnitName"] + "";
                        if (!string.IsNullOrEmpty(sUnitName))
                        {
                            sUnitName = Utils.GetInvalidStr(sUnitName).Trim();
                        }
                        cmd.Parameters["@UnitName"].Value = sUnitName;
                        string sCateName = dt.Rows[i]["CateName"] + "";
                        if (!string.IsNullOrEmpty(sCateName))
                        {
                            sCateName = Utils.GetInvalidStr(sCateName).Trim();
                        }
                        cmd.Parameters["@CateName"].Value = sCateName;
                        string sBrandName = dt.Rows[i]["BrandName"] + "";
                        if (!string.IsNullOrEmpty(sBrandName))
                        {
                            sBrandName = Utils.GetInvalidStr(sBrandName).Trim();
                        }
                        cmd.Parameters["@BrandName"].Value = sBrandName;
                        string sVendorName = dt.Rows[i]["VendorName"] + "";
                        if (!string.IsNullOrEmpty(sVendorName))
                        {
                            sVendorName = Utils.GetInvalidStr(sVendorName).Trim();
                        }
                        cmd.Parameters["@VendorName"].Value = sVendorName;
                        // Price cells are copied verbatim: no trimming, no cleaning, and a DBNull
                        // price becomes "".
                        cmd.Parameters["@PurchasePrice"].Value = dt.Rows[i]["PurchasePrice"] + "";
                        cmd.Parameters["@RetailPrice"].Value = dt.Rows[i]["RetailPrice"] + "";
                        cmd.Parameters["@VipPrice1"].Value = dt.Rows[i]["VipPrice1"] + "";
                        cmd.Parameters["@WholePrice1"].Value = dt.Rows[i]["WholePrice1"] + "";
                        // The points flag is normalised to "是" or "否". A blank cell counts as "是",
                        // and any other non-blank text counts as "否".
                        string sIsPoint = "";
                        // The source column is IsPointName while the target parameter is @IsPoint.
                        // DBNull.ToString() returns "", so a null cell takes the blank branch and
                        // becomes "是". A cell holding a single space is non-empty and not equal to
                        // "是", so it becomes "否".
                        if (!string.IsNullOrEmpty(dt.Rows[i]["IsPointName"].ToString()))
                        {
                            if (dt.Rows[i]["IsPointName"].ToString() == "是")
                            {
                                sIsPoint = "是";
                            }
                            else
                            {
                                sIsPoint = "否";
                            }
                        }
                        else
                        {
                            sIsPoint = "是";
                        }
                        cmd.Parameters["@IsPoint"].Value = sIsPoint ?? "";
                        // ItemStatus, Specification and MeasureFlagName are copied as they are,
                        // unlike the name columns, so they are neither cleaned nor trimmed.
                        cmd.Parameters["@ItemStatus"].Value = dt.Rows[i]["ItemStatus"] + "";
                        cmd.Parameters["@Specification"].Value = dt.Rows[i]["Specification"] + "";
                        cmd.Parameters["@MeasureFlagName"].Value = dt.Rows[i]["MeasureFlagName"] + "";
                        // Each staged row gets a new generated id; any id column in the source
                        // table is ignored.
                        cmd.Parameters["@ItemId"].Value = Utils.GuidToStringID();
                        // Every column named in this loop must exist in dt. DataRow's string
                        // indexer throws ArgumentException for a missing column, and that
                        // exception rolls back the whole import.
                        cmd.Parameters["@SelfNum"].Value = dt.Rows[i]["SelfNum"] + "";
                        cmd.Parameters["@SortNo"].Value = dt.Rows[i]["SortNo"] + "";
                        cmd.Parameters["@InitStock"].Value = dt.Rows[i]["InitStock"] + "";
                        cmd.Parameters["@Color"].Value = dt.Rows[i]["Color"] + "";
                        cmd.Parameters["@Size"].Value = dt.Rows[i]["Size"] + "";
                        cmd.Parameters["@PlaceOrigin"].Value = dt.Rows[i]["PlaceOrigin"] + "";
                        cmd.Parameters["@Remark"].Value = dt.Rows[i]["Remark"] + "";
                        cmd.Parameters["@VipPrice2"].Value = dt.Rows[i]["VipPrice2"] + "";
                        cmd.Parameters["@VipPrice3"].Value = dt.Rows[i]["VipPrice3"] + "";
                        cmd.Parameters["@VipPrice4"].Value = dt.Rows[i]["VipPrice4"] + "";
                        cmd.Parameters["@VipPrice5"].Value = dt.Rows[i]["VipPrice5"] + "";
                        cmd.Parameters["@WholePrice2"].Value = dt.Rows[i]["WholePrice2"] + "";
                        cmd.Parameters["@WholePrice3"].Value = dt.Rows[i]["WholePrice3"] + "";
                        cmd.Parameters["@WholePrice4"].Value = dt.Rows[i]["WholePrice4"] + "";
                        cmd.Parameters["@WholePrice5"].Value = dt.Rows[i]["WholePrice5"] + "";
                        // Dates go in as the cell's text. If the cell holds a DateTime, string
                        // concatenation formats it with the current culture's default format.
                        cmd.Parameters["@ProductionDate"].Value = dt.Rows[i]["ProductionDate"] + "";
                        cmd.Parameters["@ValidityDays"].Value = dt.Rows[i]["ValidityDays"] + "";
                        cmd.Parameters["@MaxStock"].Value = dt.Rows[i]["MaxStock"] + "";
                        cmd.Parameters["@MinStock"].Value = dt.Rows[i]["MinStock"] + "";
                        // Each row runs in the order bind, execute, clear. This relies on the
                        // parameter list being empty when the loop starts, which holds because the
                        // command was created just above.
                        cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                    }
                    // Commit is reached only after every row has executed without an exception.
                    SqlTran.Commit();
                    return result;
                }
                catch (Exception e)
                {
                    // The rollback undoes the rows inserted before the failing one, so no partial
                    // import remains. The exception is logged rather than rethrown, and the caller
                    // sees 0.
                    SqlTran.Rollback();
                    Log.SaveLogByBusiness("导入商品临时表失败:" + e.Message);
                    return 0;
                }
            }
        }

        /// <summary>
        /// 更新百宝本地商品表
        /// </summary>
        /// <param name="dt"></param>
        public int UpNoPyCodeBySqlite(DataTable dt)
        {
            // Counts every row visited, including rows skipped for a null name. The count is
            // returned only when neither the inner nor the outer catch ran.
            int result = 0;
            // The outer try covers what the inner one does not, such as opening the connection or
            // beginning the transaction. It logs those failures under almost the same message and
            // returns 0.
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(SQLHelper.ConnectionString))
                {
                    conn.Open();
                    SQLiteTransaction SqlTran = conn.BeginTransaction();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = conn;
                    // The command is tied to the transaction, so all updates commit or roll back
                    // together.
                    cmd.Transaction = SqlTran;
                    cmd.CommandType = CommandType.Text;
                    try
                    {
                        // IsUpload is reset to 0 on each updated item.
                        cmd.CommandText = " UPDATE pos_item  set PYCode=@PYCode,FirstWord=@FirstWord,IsUpload=0  where id=@Id; ";
                        // Each row of dt must have an ItemName column and an id column, read under
                        // the name "id". A missing column throws and rolls back every update in
                        // this call.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Rows with a null ItemName are left unchanged in the table but still
                            // counted.
                            if (dt.Rows[i]["ItemName"] != DBNull.Value)
                            {
                                // The pinyin code comes from the raw name text, without the
                                // cleaning that BulkInsertBySqlite applies to names. An
                                // empty-string name is not DBNull, so it still reaches
                                // GetFirstSpell and updates the row.
                                string sPyCode = Utils.GetFirstSpell(dt.Rows[i]["ItemName"].ToString());
                                cmd.Parameters.Add(new SQLiteParameter("@PYCode", System.Data.DbType.String, 50));
                                cmd.Parameters.Add(new SQLiteParameter("@Id", System.Data.DbType.String, 50));
                                // FirstWord is declared with size 1 to match the single character
                                // taken from the code below.
                                cmd.Parameters.Add(new SQLiteParameter("@FirstWord", System.Data.DbType.String, 1));
                                cmd.Parameters["@PYCode"].Value = sPyCode;
                                // The id is matched as text. An id that matches no pos_item row
                                // updates nothing, raises no error and is still counted.
                                cmd.Parameters["@Id"].Value = dt.Rows[i]["id"].ToString();
                                if (!string.IsNullOrEmpty(sPyCode))
                                {
                                    // FirstWord is the first character of the code; for example, a
                                    // code of "ABC" stores "A". An empty code stores NULL, since
                                    // Substring(0, 1) would throw on an empty string.
                                    cmd.Parameters["@FirstWord"].Value = sPyCode.Substring(0, 1);
                                }
                                else
                                {
                                    cmd.Parameters["@FirstWord"].Value = DBNull.Value;
                                }
                                cmd.ExecuteNonQuery();
                                // Clearing the parameters lets the next row add them again under
                                // the same names without duplicates.
                                cmd.Parameters.Clear();
                            }
                            // Runs for every row, updated or skipped, so on success result equals
                            // dt.Rows.Count. For example, five rows with one null name still
                            // return 5.
                            result++;

                        }
                        // Commit comes before Close. The using block still disposes the connection
                        // after it has been closed.
                        SqlTran.Commit();
                        conn.Close();
                    }
                    catch (Exception e)
                    {
                        // The rollback discards the updates from earlier rows. Returning here
                        // means the outer catch does not run, so this failure is logged only once.
                        SqlTran.Rollback();
                        conn.Close();
                        Log.SaveLogByBusiness("更新商品表拼音码失败:" + e.Message);
                        return 0;
                    }
                }
            }
            catch (Exception e) { result = 0; Log.SaveLogByBusiness("更新商品表拼音码失败" + e.Message); }

            // Reached only when no exception escaped the inner block. An empty table yields 0, the
            // same value as a failure.
            return result;
        }

    }

}
