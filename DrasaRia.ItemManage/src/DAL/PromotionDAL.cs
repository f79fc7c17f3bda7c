/*
 * Reads and soft-deletes promotion data spread over the POS_PromH header table, the POS_PromItem
 * item table and the POS_PromStore store table, running each query at once through the SQLHelper
 * singleton. GetList joins a promotion's items to POS_Item for display, and DataTableToList turns
 * that result into objects. The other reads select active headers (Status=1 and IsDelete=0) whose
 * date range touches a requested window. Dates are sent as text of the form yyyy-MM-dd 00:00:00
 * and compared as strings, so stored dates must use the same layout for the ordering to hold.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    public class PromotionDAL
    {
        /// <summary>
        /// 获取促销商品
        /// </summary>
        /// <param name="strId">促销活动ID</param>
        /// <returns></returns>
        public DataSet GetList( string strId)
        {
            // Starts from POS_PromItem, so every item row of the promotion is returned. Because of
            // the LEFT JOIN, an ItemCode absent from POS_Item still yields a row, with DBNull name
            // and prices.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select PI.ItemCode,PI.ItemName,PI.RetailPrice,PI.VipPrice1,PM.ItemValue from  POS_PromItem PM"
+ " LEFT JOIN POS_Item PI ON PM.ItemCode = PI.ItemCode where PM.PromCode=@Id");
            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@Id",DbType.String,50)
            };
            parameters[0].Value = strId;
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);


        }


        /// <summary>
        /// 删除促销
        /// </summary>
        /// <param name="promid">相应的促销ID</param>
        /// <returns></returns>
        public bool Delete(string promid )
        {
            // Three statements share @promid and run as one command, marking the promotion's
            // items, stores and header as deleted with IsUpload=0. The result is true when the
            // helper reports an affected count above zero, so a code that matches nothing gives
            // false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@" update  POS_PromItem set IsDelete=1,IsUpload=0 WHERE PromCode=@promid;");
            strSql.Append(" update  POS_PromStore set IsDelete=1,IsUpload=0 WHERE PromCode=@promid;");
            strSql.Append(" update  POS_PromH set IsDelete=1,IsUpload=0 where PromCode=@promid;");

            SQLiteParameter[] parameters = {
                    new SQLiteParameter("@promid",System.Data.DbType.String,50)                          
            };
            parameters[0].Value = promid;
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
        /// 将DataTable转换为List<PromItemsMaster>
        /// </summary>
        /// <param name="dt">要转换的DataTable</param>
        /// <returns></returns>
        public List<PromItemsMaster> DataTableToList(DataTable dt)
        {
            // Reads the five columns selected by GetList. A null or empty table gives an empty
            // list, and DBNull leaves a property unset. The three amounts are parsed from text by
            // DataParse.GetDecimal.
            List<PromItemsMaster> modelList = new List<PromItemsMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow dr = dt.Rows[n];
                    PromItemsMaster model = new PromItemsMaster();

                    if (dr["ItemCode"] != DBNull.Value)
                    {
                        model.ItemCode = dr["ItemCode"].ToString();
                    }
                    if (dr["ItemName"] != DBNull.Value)
                    {
                        model.ItemName = dr["ItemName"].ToString();
                    }
                    if (dr["RetailPrice"] != DBNull.Value)
                    {
                        model.RetailPrice = DataParse.GetDecimal(dr["RetailPrice"].ToString());
                    }
                    if (dr["VipPrice1"] != DBNull.Value)
                    {
                        model.VipPrice1 =  DataParse.GetDecimal(dr["VipPrice1"].ToString());
                    }
                    if (dr["ItemValue"] != DBNull.Value)
                    {
                        model.ItemValue = DataParse.GetDecimal(dr["ItemValue"].ToString());
                    }

                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获取所有状态正常并且在有效期范围之内的所有促销案
        /// </summary>
        public DataSet GetTodayAEFPromList()
        {
            // Returns three tables in this order: live active headers, their live items, then
            // their live store rows; callers read them by index. @Today holds only the date. A
            // stored end date of today with a time part, such as 'yyyy-MM-dd 00:00:00', still
            // compares greater or equal, because it shares the prefix and is longer.
            string sbSql = string.Empty;
            sbSql = " SELECT A.* FROM POS_PromH A WHERE A.IsDelete=0 AND A.Status=1 And A.PromEndDate>=@Today;" +
                    "SELECT A.*  FROM POS_PromItem A INNER JOIN POS_PromH B ON A.PromId=B.ID WHERE A.IsDelete=0 AND B.IsDelete=0 AND B.Status=1 And B.PromEndDate>=@Today;" +
                    "SELECT A.*  FROM POS_PromStore A INNER JOIN POS_PromH B ON A.PromId=B.ID WHERE A.IsDelete=0 AND B.IsDelete=0 AND B.IsDelete=0 AND B.Status=1 And B.PromEndDate>=@Today;";
            SQLiteParameter[] parms =
            {
                 new SQLiteParameter("@Today",DbType.String,19)
            };
            parms[0].Value = DateTime.Today.ToString("yyyy-MM-dd");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sbSql,parms);
        }


        public DataSet GetPromItem(string PromType, string ItemCode,DateTime Psdate,DateTime Pedate)
        {
            string sbSql = string.Empty;
            List<SQLiteParameter> paramList = new List<SQLiteParameter>();
            // The three OR clauses keep headers whose range overlaps Psdate..Pedate: one that runs
            // past Pedate, one that covers Psdate, or one lying wholly inside. For a window of
            // days 5 to 10, ranges 1–6, 8–12 and 6–9 all match; a range ending on day 4 or
            // starting on day 11 does not.
            sbSql = "SELECT * FROM POS_PromH H LEFT JOIN POS_PromItem M ON H.Id=M.PromId WHERE H.Status=1 AND H.IsDelete=0 AND M.IsDelete=0 AND  ((H.PromStartDate <=@Pedate AND H.PromEndDate >@Pedate) OR (H.PromEndDate >=@Psdate AND H.PromStartDate<=@Psdate) OR (H.PromEndDate <=@Pedate AND H.PromStartDate>=@Psdate))";
            // With an item code, PromType 'F' in any case (the Compare ignores case) selects type
            // F headers for that item, and any other value selects types S and C. Without an item
            // code, every live type F item row in the window is returned and PromType is ignored.
            if (!string.IsNullOrEmpty(ItemCode))
            {
                sbSql += " AND M.ItemCode =@ItemCode";
                paramList.Add(new System.Data.SQLite.SQLiteParameter("@ItemCode", ItemCode));
                if (string.Compare(PromType, "F", true) == 0)
                {
                    sbSql += " AND  H.PromType='F'";
                }
                else
                {
                    sbSql += " AND  H.PromType IN('S','C')";
                }
            }
            else
            {
                sbSql += "AND  H.PromType='F'";
            }

            // Both bounds are cut to midnight text, so the time of day in Psdate and Pedate has no
            // effect.
            paramList.Add(new System.Data.SQLite.SQLiteParameter("@Psdate", Psdate.ToString("yyyy-MM-dd 00:00:00")));
            paramList.Add(new System.Data.SQLite.SQLiteParameter("@Pedate", Pedate.ToString("yyyy-MM-dd 00:00:00")));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sbSql, paramList.ToArray());
        }

        /// <summary>
        /// 获取促销活动主档
        /// </summary>
        /// <param name="ReductItemType">促销方式：折扣（discount）网商券（coupon）</param>
        /// <param name="Psdate">起始日期</param>
        /// <param name="Pedate">活动结束日期</param>
        /// <returns></returns>
        public DataSet GetPromH(string ReductItemType, DateTime Psdate, DateTime Pedate)
        {
            // Uses the same overlap test as GetPromItem, except that the first clause uses >=, so
            // a header ending exactly on Pedate also passes that clause. Only headers whose
            // ReductItemType equals the argument are returned, with no item join.
            string sbSql = string.Empty;
            sbSql = "SELECT * FROM POS_PromH H  WHERE H.Status=1 AND H.IsDelete=0 AND H.ReductItemType=@ReductItemType AND ((H.PromStartDate <=@Pedate AND H.PromEndDate >=@Pedate)" +
                        " OR (H.PromEndDate >=@Psdate AND H.PromStartDate<=@Psdate) OR (H.PromEndDate <=@Pedate AND H.PromStartDate>=@Psdate))";
            SQLiteParameter[] parms =
            {
                new SQLiteParameter("@ReductItemType",DbType.String,50),
                new SQLiteParameter("@Psdate",DbType.DateTime),
                new SQLiteParameter("@Pedate",DbType.DateTime),
            };
            parms[0].Value = ReductItemType;
            parms[1].Value = Psdate.ToString("yyyy-MM-dd 00:00:00");
            parms[2].Value = Pedate.ToString("yyyy-MM-dd 00:00:00");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sbSql, parms);
        }

        /// <summary>
        /// 获取同类型促销活动
        /// </summary>
        /// <param name="ItemCode">商品编码</param>
        /// <param name="Psdate">起始日期</param>
        /// <param name="Pedate">统计结束日期</param>
        /// <returns></returns>
        public DataSet GetPromHSame(string ItemCode, DateTime Psdate, DateTime Pedate)
        {
            string sbSql = string.Empty;
            // Subquery A expands each brand-scoped promotion item into every POS_Item row of that
            // brand. A applies no status or date filter of its own.
            sbSql = " SELECT * FROM (SELECT * FROM (SELECT H.Id,H.PromNo,H.PromName,H.PromStartDate,H.PromEndDate,H.PromStartTime,H.PromEndTime,H.PromGradeId,PI.ItemType,PI.ItemId,IT.ItemCode,IT.ItemName,H.IsDelete,H.Status FROM POS_PromH H" +
  " LEFT JOIN POS_PromItem PI ON H.Id=PI.PromId LEFT JOIN POS_CustGrade c ON c.Id=H.PromGradeId LEFT JOIN POS_Item IT  ON IT.BrandId=PI.ItemId" +
  " WHERE  PI.ItemType='BRAND' ) as A";
            // Subquery B does the same for category-scoped items through POS_Item.CategoryId and
            // filters on its own header. Joining A and B on ItemCode keeps only items that a brand
            // promotion and a category promotion cover together, with one row per matching pair.
            sbSql += " INNER JOIN (SELECT H.Id,H.PromNo,H.PromName,H.PromStartDate,H.PromEndDate,H.PromStartTime,H.PromEndTime,H.PromGradeId,PI.ItemType,PI.ItemId,IT.ItemCode,IT.ItemName,H.IsDelete,H.Status FROM POS_PromH H" +
  " LEFT JOIN POS_PromItem PI ON H.Id=PI.PromId LEFT JOIN POS_CustGrade c ON c.Id=H.PromGradeId LEFT JOIN POS_Item IT  ON IT.CategoryId=PI.ItemId" +
  " WHERE  PI.ItemType='CATEGORY' AND H.Status=1 AND H.IsDelete=0 AND (( H.PromStartDate <=@Pedate AND H.PromEndDate >@Pedate) OR ( H.PromEndDate >=@Psdate AND H.PromStartDate<=@Psdate) OR ( H.PromEndDate <=@Pedate AND H.PromStartDate>=@Psdate)) ) as B";
            // The outer filter applies to the merged columns of A and B. SELECT * over the join
            // repeats the column names, and SQLite tests A's Status and dates there, so B filters
            // its own header's Status, IsDelete and dates inside.
            sbSql += " ON A.ItemCode=B.ItemCode ) WHERE Status=1 AND IsDelete=0 AND ItemCode=@ItemCode AND (( PromStartDate <=@Pedate AND PromEndDate >@Pedate) OR ( PromEndDate >=@Psdate AND PromStartDate<=@Psdate) OR ( PromEndDate <=@Pedate AND PromStartDate>=@Psdate))";
            // @Psdate and @Pedate appear both inside B and in the outer filter, and each name
            // binds the same value in both places.
            SQLiteParameter[] parms =
            {
                new SQLiteParameter("@ItemCode",DbType.String,50),
                new SQLiteParameter("@Psdate",DbType.DateTime),
                new SQLiteParameter("@Pedate",DbType.DateTime),
            };
            parms[0].Value = ItemCode;
            parms[1].Value = Psdate.ToString("yyyy-MM-dd 00:00:00");
            parms[2].Value = Pedate.ToString("yyyy-MM-dd 00:00:00");
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sbSql, parms);
        }
    }
}
