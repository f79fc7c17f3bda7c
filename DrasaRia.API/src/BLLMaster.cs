/*
 * Counts rows still marked as not uploaded (by their isupload flag) across local SQLite sales,
 * stock, item and store tables. It also reads item image rows for image syncing, clears one
 * store's POS_CustGrade rows, and checks an archived sales database file for pending rows. Every
 * count method builds a SQL string, runs it as a scalar query and turns a null scalar into 0.
 * Sales-type counts pick their source from the yunVersionData flag and upBefore: either the
 * SQLHelper connection, or Utils.GetScalar, whose int result is returned as is. GetUploadString
 * supplies the sales-table sum query that GetOutOfDB runs after repointing the shared SalesHelper
 * connection, and GetOutOfDB records the outcome in the INI file and in CommonParam.
 */
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.API
{
    public class BLLMaster
    {
        /// <summary>
        /// Counts POS_SalesH rows with isupload=0 only, so rows flagged 2 or null are left out,
        /// unlike GetWaitingSalesHDataCount. When storeInfo.yunVersionData is false or upBefore is
        /// true, the query runs on the SQLHelper connection. Otherwise the int from Utils.GetScalar
        /// is returned directly and the null check below is never reached.
        /// </summary>
        public static int GetWaitingSalesDataCount(StoreMaster storeInfo,bool upBefore = false)
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            strSql.Append("select count(1) FROM  POS_SalesH WHERE isupload=0 ");
            if (!storeInfo.yunVersionData || upBefore)
            {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
            }
            else
            {
                return Utils.GetScalar(strSql.ToString());
            }
            // A null scalar becomes 0; any other value goes through Convert.ToInt32.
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
        /// Counts POS_Item rows with isupload=0 on the SQLHelper connection. It has no yun-version
        /// branch and no storeInfo argument, and a null result gives 0.
        /// </summary>
        public static int GetWaitingItemDataCount()
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            //pos_item
            strSql.Append("select count(1) FROM  POS_Item WHERE isupload=0 ");
            countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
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
        /// Same pattern as GetWaitingItemDataCount, over POS_ItemSpu.
        /// </summary>
        public static int GetWaitingSpuDataCount()
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            //pos_itemspu
            strSql.Append("select count(1) FROM  POS_ItemSpu WHERE isupload=0 ");
            countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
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
        /// Same pattern over POS_Itemext. Rows whose isupload is null do not match isupload=0, so
        /// they are not counted.
        /// </summary>
        public static int GetWaitingItemextDataCount()
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            //pos_itemext
            strSql.Append("select count(1) FROM  POS_Itemext WHERE isupload=0  ");
            countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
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
        /// A row counts as pending when isupload is 0, 2 or null and IsDelete is 0. Example: four
        /// non-deleted rows with isupload 0, 2, null and 1 give a count of 3. The source is chosen
        /// the same way as in GetWaitingSalesDataCount.
        /// </summary>
        public static int GetWaitingStockLedgerDataCount(StoreMaster storeInfo, bool upBefore = false)
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            strSql.Append("select count(1) FROM  POS_StockLedger WHERE (isupload=0 or isupload=2 or isupload is null) ");
            strSql.Append(" and IsDelete=0  ");
            if (!storeInfo.yunVersionData || upBefore)
            {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
            }
            else
            {
                return Utils.GetScalar(strSql.ToString());
            }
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
        /// Same pending rule and source choice as GetWaitingStockLedgerDataCount, over
        /// POS_CustPointLedger.
        /// </summary>
        public static int GetWaitingCustPointLedgerDataCount(StoreMaster storeInfo, bool upBefore = false)
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            strSql.Append("select count(1) FROM  POS_CustPointLedger WHERE (isupload=0 or isupload=2 or isupload is null) ");
            strSql.Append(" and IsDelete=0  ");
            if (!storeInfo.yunVersionData || upBefore)
            {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
            }
            else {
                return Utils.GetScalar(strSql.ToString());
            }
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
        /// Same pending rule and source choice, over POS_SalesPay.
        /// </summary>
        public static int GetWaitingSalesPayDataCount(StoreMaster storeInfo,bool upBefore=false)
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            strSql.Append("select count(1) FROM  POS_SalesPay WHERE (isupload=0 or isupload=2 or isupload is null) ");
            strSql.Append(" and IsDelete=0  ");
            if (!storeInfo.yunVersionData || upBefore)
            {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
            }
            else
            {
                return Utils.GetScalar(strSql.ToString());
            }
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
        /// Counts the same POS_SalesH table as GetWaitingSalesDataCount but with the wider rule
        /// (isupload 0, 2 or null, and IsDelete=0). The two results can therefore differ: this one
        /// is larger when rows carry 2 or null, and smaller when pending rows are deleted.
        /// </summary>
        public static int GetWaitingSalesHDataCount(StoreMaster storeInfo,bool upBefore = false)
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            // pos_sales_header
            strSql.Append("select count(1) FROM  POS_SalesH WHERE (isupload=0 or isupload=2 or isupload is null) ");
            strSql.Append(" and IsDelete=0  ");
            if (!storeInfo.yunVersionData || upBefore)
            {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
            }
            else
            {
                return Utils.GetScalar(strSql.ToString());
            }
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
        /// For POS_SalesH_ext the pending rule has no IsDelete filter, so deleted rows with a
        /// pending flag still count.
        /// </summary>
        public static int GetWaitingSalesHextDataCount(StoreMaster storeInfo,bool upBefore = false)
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            strSql.Append("select count(1) FROM  POS_SalesH_ext WHERE (isupload=0 or isupload=2 or isupload is null) ");

            if (!storeInfo.yunVersionData || upBefore)
            {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
            }
            else
            {
                return Utils.GetScalar(strSql.ToString());
            }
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
        /// Same pending rule and source choice, over POS_SalesDetail.
        /// </summary>
        public static int GetWaitingSalesDetailDataCount(StoreMaster storeInfo,bool upBefore = false)
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            strSql.Append("select count(1) FROM  POS_SalesDetail WHERE (isupload=0 or isupload=2 or isupload is null) ");
            strSql.Append(" and IsDelete=0  ");
            if (!storeInfo.yunVersionData || upBefore)
            {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
            }
            else
            {
                return Utils.GetScalar(strSql.ToString());
            }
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
        /// Same pending rule and source choice, over POS_Salescampaign.
        /// </summary>
        public static int GetWaitingSalescampaignDataCount(StoreMaster storeInfo,bool upBefore= false)
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            strSql.Append("select count(1) FROM  POS_Salescampaign WHERE (isupload=0 or isupload=2 or isupload is null) ");
            strSql.Append(" and IsDelete=0  ");
            if (!storeInfo.yunVersionData || upBefore)
            {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
            }
            else
            {
                return Utils.GetScalar(strSql.ToString());
            }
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
        /// Same pending rule and source choice, over POS_SalesMan_Bonus.
        /// </summary>
        public static int GetWaitingSalesManBonusDataCount(StoreMaster storeInfo,bool upBefore= false)
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            strSql.Append("select count(1) FROM  POS_SalesMan_Bonus WHERE (isupload=0 or isupload=2 or isupload is null) ");
            strSql.Append(" and IsDelete=0  ");
            if (!storeInfo.yunVersionData || upBefore)
            {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
            }
            else
            {
                return Utils.GetScalar(strSql.ToString());
            }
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
        /// There is no IsDelete filter here. The query names pos_salesDetailBonus; SQLite matches
        /// ASCII identifiers without regard to case, so this is the same table as
        /// POS_SalesDetailBonus in GetWaitingAllDataCount.
        /// </summary>
        public static int GetWaitingSalesDetailBonusDataCount(StoreMaster storeInfo,bool upBefore = false)
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            strSql.Append("select count(1) FROM  pos_salesDetailBonus WHERE (isupload=0 or isupload=2 or isupload is null) ");
            if (!storeInfo.yunVersionData || upBefore)
            {
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
            }
            else
            {
                return Utils.GetScalar(strSql.ToString());
            }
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
        /// Returns the total pending row count across many tables. The branch is chosen by the
        /// global CommonParam YunVersionData flag. The non-yun branch runs one query over sales,
        /// master-data, config and handover tables on SQLHelper. The yun branch adds a sales-only
        /// sum to a separate config and handover sum.
        /// </summary>
        public static int GetWaitingAllDataCount(string storeVersionType,bool upBefore = false)
        {
            int pendingCount = 0;
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            // The outer query sums the num column of the inner UNION, and ifnull turns the SUM of
            // an empty set into 0. The set is empty when num>0 filters out every table. Each inner
            // row carries its own tabName literal, so UNION cannot merge two tables that happen to
            // have equal counts. Example: POS_SalesH 3, POS_SalesPay 3 and all others 0 leave two
            // rows, which sum to 6.
            strSql.Append("SELECT  ifnull(SUM(num),0) Num FROM ( ");
            // These nine sales tables use isupload=0 only, so rows flagged 2 or null are not in
            // this total.
            strSql.Append("  SELECT 'POS_SalesH'  tabName, count(*) num FROM POS_SalesH where isupload=0  ");
            strSql.Append("  union SELECT 'POS_SalesDetail'  tabName, count(*) num FROM POS_SalesDetail where isupload=0  ");
            strSql.Append("  union SELECT 'POS_SalesPay'  tabName, count(*) num FROM POS_SalesPay where isupload=0  ");
            strSql.Append("  union SELECT 'POS_SalesH_ext'  tabName, count(*) num FROM POS_SalesH_ext where isupload=0  ");
            strSql.Append("  union  SELECT 'POS_StockLedger' tabName, count(*) num FROM POS_StockLedger where isupload=0   ");
            strSql.Append("  union  SELECT 'POS_Salescampaign' tabName, count(*) num FROM POS_Salescampaign where isupload=0   ");
            strSql.Append("  union  SELECT 'POS_SalesMan_Bonus' tabName, count(*) num FROM POS_SalesMan_Bonus where isupload=0   ");
            strSql.Append("  union  SELECT 'POS_CustPointLedger' tabName, count(*) num FROM POS_CustPointLedger where isupload=0   ");
            strSql.Append("  union  SELECT 'POS_SalesDetailBonus' tabName, count(*) num FROM POS_SalesDetailBonus where isupload=0   ");

            if (!CommonParam.GetInstance().YunVersionData)
            {
                // Master-data tables from here through POS_Item also count rows whose isupload is
                // null. The specs, SPU, item-ext, print template and handover tables count
                // isupload=0 only.
                strSql.Append(" union SELECT 'POS_Staff'  tabName, count(*) num FROM POS_Staff where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_Payment' tabName, count(*) num FROM POS_Payment where isupload=0 or isupload is null   ");
                strSql.Append(" union  SELECT 'POS_CustExRule' tabName, count(*) num FROM POS_CustExRule where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_CustExItemDetail' tabName, count(*) num FROM POS_CustExItemDetail where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_CustExRuleDetail' tabName, count(*) num FROM POS_CustExRuleDetail where isupload=0 or isupload is null  ");

                strSql.Append(" union  SELECT 'POS_UNIT' tabName, count(*) num FROM POS_UNIT where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_BRAND' tabName, count(*) num FROM POS_BRAND where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_Vendor' tabName, count(*) num FROM POS_Vendor where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_ItemCommeal' tabName, count(*) num FROM POS_ItemCommeal where isupload=0 or isupload is null  ");

                strSql.Append(" union  SELECT 'POS_PromH' tabName, count(*) num FROM POS_PromH where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_PromItem' tabName, count(*) num FROM POS_PromItem where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_PromStore' tabName, count(*) num FROM POS_PromStore where isupload=0 or isupload is null  ");

                strSql.Append(" union  SELECT 'POS_ItemImage' tabName, count(*) num FROM POS_ItemImage where isupload=0 or isupload is null  ");

                strSql.Append(" union  SELECT 'POS_Item' tabName, count(*) num FROM POS_Item where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_Specs' tabName, count(*) num FROM POS_Specs where isupload=0   ");
                strSql.Append(" union  SELECT 'POS_SpecsGroup' tabName, count(*) num FROM POS_SpecsGroup where isupload=0   ");
                strSql.Append(" union  SELECT 'POS_SpecsGroupRef' tabName, count(*) num FROM POS_SpecsGroupRef where isupload=0   ");
                strSql.Append(" union  SELECT 'POS_ItemSpu' tabName, count(*) num FROM POS_ItemSpu where isupload=0   ");
                strSql.Append(" union  SELECT 'POS_Itemext' tabName, count(*) num FROM POS_Itemext where isupload=0   ");

                strSql.Append(" union  SELECT 'POS_StoreConfig' tabName, count(*) num FROM POS_StoreConfig where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_POSClient' tabName, count(*) num FROM POS_POSClient where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_StoreParam' tabName, count(*) num FROM POS_StoreParam where isupload=0 or isupload is null  ");

                strSql.Append(" union  SELECT 'POS_PrintTemplate' tabName, count(*) num FROM POS_PrintTemplate where isupload=0 ");
                //交班记录表 和 交班金额明细表
                strSql.Append(" union  SELECT 'POS_HandoverH' tabName, count(*) num FROM POS_HandoverH where isupload=0   ");
                strSql.Append(" union  SELECT 'POS_HandoverDetail' tabName, count(*) num FROM POS_HandoverDetail where isupload=0   ");

                // Each branch closes the subquery itself, because the two branches append
                // different sets of tables before it.
                strSql.Append(" ) K WHERE num>0 ;");
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
                if (countValue == null)
                {
                    pendingCount = 0;
                }
                else
                {
                    pendingCount = Convert.ToInt32(countValue);
                }
            }
            else {
                // In the yun branch only the nine sales tables go into this first query.
                strSql.Append(" ) K WHERE num>0 ;");
                // With upBefore, the query runs through SalesHelper's connection, whose connection
                // string GetOutOfDB can repoint to an archived sales file. Otherwise the SQL text
                // goes to Utils.GetScalar.
                if (upBefore)
                {
                    countValue = SalesHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
                }
                else
                {
                    countValue = Utils.GetScalar(strSql.ToString());
                }
                // Null is replaced by 0 before conversion, so an empty scalar yields a count of 0.
                if (countValue == null)
                {
                    countValue = 0;
                }
                var data_num = Convert.ToInt32(countValue);

                // The builder is cleared and reused for a second query over the store config,
                // client, parameter, print template and handover tables, which always runs on
                // SQLHelper whatever upBefore is.
                strSql.Clear();
                strSql.Append("SELECT  ifnull(SUM(num),0) Num FROM ( ");
                strSql.Append(" SELECT 'POS_StoreConfig' tabName, count(*) num FROM POS_StoreConfig where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_POSClient' tabName, count(*) num FROM POS_POSClient where isupload=0 or isupload is null  ");
                strSql.Append(" union  SELECT 'POS_StoreParam' tabName, count(*) num FROM POS_StoreParam where isupload=0 or isupload is null  ");

                strSql.Append(" union  SELECT 'POS_PrintTemplate' tabName, count(*) num FROM POS_PrintTemplate where isupload=0 ");
                //交班记录表 和 交班金额明细表
                strSql.Append(" union  SELECT 'POS_HandoverH' tabName, count(*) num FROM POS_HandoverH where isupload=0   ");
                strSql.Append(" union  SELECT 'POS_HandoverDetail' tabName, count(*) num FROM POS_HandoverDetail where isupload=0   ");

                strSql.Append(" ) K WHERE num>0 ;");
                countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
                if (countValue == null)
                {
                    countValue = 0;
                }
                var stt_num = Convert.ToInt32(countValue);
                // Example: 4 pending sales rows from the first query plus 2 pending handover rows
                // from the second return 6.
                pendingCount = data_num + stt_num;
            }
            return pendingCount;
        }
        /// <summary>
        /// 得到图片更新数据
        /// </summary>
        /// <param name="LastDate"></param>
        /// <param name="TradeType"></param>
        /// <param name="onlyDownZzImg"></param>
        /// <returns></returns>
        public static DataTable GetItemImageByUpdate(string storeId, string LastDate, string TradeType, bool onlyDownZzImg)
        {
            StringBuilder strSql = new StringBuilder();
            string strWhere = " AND  SysUpdateTime>=@SysUpdateTime  ";
            // Item rows qualify only with a non-empty ImagePath; IFNULL makes a null path count as
            // empty, so it is excluded too.
            string itemTemp = " SELECT Id as  ItemId,  ImagePath as  ImageUrl,ImageName FROM POS_Item WHERE 1=1 AND IFNULL(ImagePath,'')<>''  and storeId=@storeId  ";


            // A TradeType of hp or kc, compared without regard to case, switches to SPU image
            // rows, with SpuId returned as ItemId. Any other value, including null or empty, reads
            // item images from POS_Item.
            if (!string.IsNullOrEmpty(TradeType) && (string.Compare(TradeType, "hp", true) == 0 || string.Compare(TradeType, "kc", true) == 0))
            {
                strSql.Append("SELECT SpuId AS ItemId,ImageUrl,ImageName  FROM  pos_itemspu_image WHERE 1=1 and storeId=@storeId   ");
            }
            else
            {
                strSql.Append(itemTemp);
                if (onlyDownZzImg)
                {
                    // With onlyDownZzImg set, only items whose MeasureFlag is S or Z are kept.
                    // This filter is never applied on the SPU path.
                    strSql.Append(" AND   MeasureFlag IN ('S','Z') ");
                }
            }
            var sqlparams = new List<SQLiteParameter>();
            sqlparams.Add(new SQLiteParameter("@storeId", storeId));
            // The time filter and its @SysUpdateTime parameter are added together, and only when
            // LastDate is non-empty; an empty LastDate returns rows of any update time. Because
            // the comparison is >=, rows updated exactly at LastDate are included.
            if (!string.IsNullOrEmpty(LastDate))
            {
                strSql.Append(strWhere);
                sqlparams.Add(new SQLiteParameter("@SysUpdateTime", LastDate));
            }

            // Returns the first table of the result set.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), sqlparams.ToArray()).Tables[0];
        }

        /// <summary>
        /// 得到图片更新数据（获得没有手动同步过图片的数据）
        /// </summary>
        /// <returns></returns>
        public static DataTable GetItemImageByUpdateNo(string storeId, string TradeType)
        {
            StringBuilder strSql = new StringBuilder();
            // The NOT LIKE pattern is built in SQL as '/' plus storeId plus '/%', so rows whose
            // ImageUrl already starts with the store's folder are dropped. Example: storeId S1
            // drops /S1/a.jpg but keeps /S2/a.jpg and img/a.jpg. Only rows with IsDelete=0 are
            // read.
            string itemTemp = "SELECT ItemId,StoreId,ImageUrl,ImageName  FROM  POS_ItemImage "+
                "WHERE IsDelete=0 and  ImageUrl not like "+ "'/' || @storeId || '/%'  ";

            // Only hp selects SPU images here; kc falls through to POS_ItemImage, unlike in
            // GetItemImageByUpdate.
            if (!string.IsNullOrEmpty(TradeType) && string.Compare(TradeType, "hp", true) == 0)
            {
                strSql.Append("SELECT SpuId AS ItemId,StoreId,ImageUrl,ImageName  FROM  pos_itemspu_image WHERE IsDelete=0 and  ImageUrl not like "+
                      "'/' || @storeId || '/%'  ");
            }
            else
            {
                strSql.Append(itemTemp); ;
                
            }

            // A null storeId is sent as an empty string, which makes the pattern //% in SQL.
            SQLiteParameter[] param = new SQLiteParameter[] {
                    new SQLiteParameter("@storeId", storeId ?? "")
                    };
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), param).Tables[0];
        }

        //将会员等级表的该门店数据删除
        public static void DeletePhyByStoreId(string StoreId)
        {
            // Looks for at least one POS_CustGrade row for the store; limit 1 stops at the first
            // match.
            string sql = "SELECT StoreId FROM  POS_CustGrade Where StoreId=@QueryStoreId limit 1  ";

            SQLiteParameter[] param = new SQLiteParameter[] {
                    new SQLiteParameter("@QueryStoreId",System.Data.DbType.String,50)
                    };
            param[0].Value = StoreId;

            var resultDs = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sql, param);
            // The delete runs only when that lookup returned a row, so a store with no grade rows
            // issues no DELETE.
            if (resultDs != null && resultDs.Tables[0] != null && resultDs.Tables[0].Rows.Count > 0)
            {

                StringBuilder strSql = new StringBuilder();
                strSql.Append(" Delete FROM  POS_CustGrade Where StoreId=@StoreId ");

                // A new parameter array is built because the delete statement names its parameter
                // @StoreId rather than @QueryStoreId.
                param = new SQLiteParameter[] {
                    new SQLiteParameter("@StoreId",System.Data.DbType.String,50)
                    };
                param[0].Value = StoreId;
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), param);
            }
        }     

        /// <summary>
        /// 获得日志数量
        /// </summary>
        /// <returns></returns>
        public static int GetWaitingLogCount()
        {
            StringBuilder strSql = new StringBuilder();
            object countValue = null;
            // The cutoff is midnight two days before today, written into the SQL as yyyy-MM-dd
            // 00:00:00 text. Example: on the 10th, logs with isupload=0 from the 8th at 00:00:00
            // onward are counted.
            strSql.AppendFormat("select count(1) FROM  pos_biz_operate_log WHERE isupload=0 AND operateTime>='{0} 00:00:00'  ", DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"));
            // Runs on LogHelper's connection, not on the SQLHelper connection used by the other
            // counts.
            countValue = LogHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString());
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
        /// 获取上传SQLSTRING
        /// </summary>
        /// <returns></returns>
        public static string GetUploadString()
        {
            // Returns the same nine-table sales sum query that opens GetWaitingAllDataCount,
            // already closed with the num>0 filter. GetOutOfDB runs it against an archived sales
            // file.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT  ifnull(SUM(num),0) Num FROM ( ");
            strSql.Append("  SELECT 'POS_SalesH'  tabName, count(*) num FROM POS_SalesH where isupload=0  ");
            strSql.Append("  union SELECT 'POS_SalesDetail'  tabName, count(*) num FROM POS_SalesDetail where isupload=0  ");
            strSql.Append("  union SELECT 'POS_SalesPay'  tabName, count(*) num FROM POS_SalesPay where isupload=0  ");
            strSql.Append("  union SELECT 'POS_SalesH_ext'  tabName, count(*) num FROM POS_SalesH_ext where isupload=0  ");
            strSql.Append("  union  SELECT 'POS_StockLedger' tabName, count(*) num FROM POS_StockLedger where isupload=0   ");
            strSql.Append("  union  SELECT 'POS_Salescampaign' tabName, count(*) num FROM POS_Salescampaign where isupload=0   ");
            strSql.Append("  union  SELECT 'POS_SalesMan_Bonus' tabName, count(*) num FROM POS_SalesMan_Bonus where isupload=0   ");
            strSql.Append("  union  SELECT 'POS_CustPointLedger' tabName, count(*) num FROM POS_CustPointLedger where isupload=0   ");
            strSql.Append("  union  SELECT 'POS_SalesDetailBonus' tabName, count(*) num FROM POS_SalesDetailBonus where isupload=0   ");
            strSql.Append(" ) K WHERE num>0 ;");
            return strSql.ToString();
        }
        /// <summary>
        /// 处理在完之间好的数据
        /// </summary>
        public static void GetOutOfDB()
        {
            // A null flag is treated as empty, so the check runs when OutofDB is unset or equals
            // 1. Once a run stores 0, later calls do nothing.
            string iniOk = CommonParam.GetInstance().OutofDB ?? "";
            if (string.IsNullOrEmpty(iniOk) || (!string.IsNullOrEmpty(iniOk) && iniOk.Equals("1")))
            {
                // The ranges 1 to 6 and 7 to 12 cover every month without overlap, so exactly one
                // branch runs per call.
                int month = Utils.CurrentDateTime.Month;
                if (month >= 1 && month <= 6)
                {
                    // For months 1 to 6 the file uses the previous year with suffix 02. Example:
                    // in month 3 of year Y the path is AppData\POS_Sales(Y-1)02.db under the
                    // application base directory.
                    string date = string.Format("{0}{1}", Utils.CurrentDateTime.Year - 1, "02");
                    string path = AppDomain.CurrentDomain.BaseDirectory + string.Format("AppData\\POS_Sales{0}.db", date);
                    if (System.IO.File.Exists(path))
                    {
                        // This sets the shared SalesHelper connection string to the archive file,
                        // and nothing here sets it back. Later SalesHelper calls in this process,
                        // such as GetWaitingAllDataCount with upBefore, read this file.
                        SalesHelper.GetInstance().ConnectionString = Utils.GetConnectString(path);
                        // The scalar is turned into text and parsed with DataParse.GetInt. A sum
                        // of 0 or less stores 0; anything else stores 1.
                        string ok = DataParse.GetInt(SalesHelper.GetInstance().GetSQLHelper().ExecuteScalar(GetUploadString()) + "") <= 0 ? "0" : "1";
                        // The flag is written under section POS of the INI file and copied into
                        // CommonParam, so the running process sees it without rereading the file.
                        INIFile.GetInstance().IniWriteValue("POS", INIType.OutofDB, ok);
                        CommonParam.GetInstance().OutofDB = ok;
                    }
                }
                if (month > 6 && month <= 12)
                {
                    // For months 7 to 12 the file uses the current year with suffix 01. If the
                    // file is missing, the flag is left unchanged.
                    string date = string.Format("{0}{1}", Utils.CurrentDateTime.Year, "01");
                    string path = AppDomain.CurrentDomain.BaseDirectory + string.Format("AppData\\POS_Sales{0}.db", date);
                    if (System.IO.File.Exists(path))
                    {
                        SalesHelper.GetInstance().ConnectionString = Utils.GetConnectString(path);
                        string ok = DataParse.GetInt(SalesHelper.GetInstance().GetSQLHelper().ExecuteScalar(GetUploadString()) + "") <= 0 ? "0" : "1";
                        INIFile.GetInstance().IniWriteValue("POS", INIType.OutofDB, ok);
                        CommonParam.GetInstance().OutofDB = ok;
                    }
                }
            }
        }
    }
}
