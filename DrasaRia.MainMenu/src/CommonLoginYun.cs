using DrasaRia.API;
using DrasaRia.Common;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 单点登录云后台
    /// </summary>
    public class CommonLoginYun
    {
        /// <summary>
        /// 登录云后台
        /// </summary>
        /// <param name="HiddenWebHeader">是否隐藏云后台头部导航</param>
        /// <returns></returns>
        public static string LoginCloudByGoogle(string HiddenWebHeader)
        {
            // Stays empty when there is no login token, or when the staff code is "1001" and
            // apos_webmgr_home is empty; in those cases the caller gets an empty string.
            string RedirectUrl = string.Empty;
            // Any staff code other than "1001" (compared case-insensitively) needs its own staff
            // token and takes this branch; staff "1001" falls through to the else-if and reuses
            // the main login token.
            if (API.APICommonData.GetInstance().loginToken != null && string.Compare(SysConfig.GetInstance().G_LoginStaff.StaffCode, "1001", true) != 0)
            {
                // The staff-scoped user name is the account user id and the staff code joined by a
                // colon; for example userId "u1" and StaffCode "0002" give "u1:0002". The same
                // string goes into the token request and into the payload.
                string userName = string.Format("{0}:{1}", API.APICommonData.GetInstance().userId, SysConfig.GetInstance().G_LoginStaff.StaffCode);
                // The staff token response is cached in a static field, so the request runs only
                // on the first call that reaches here. A cached response whose code is not "0" is
                // reused as well, so later calls go straight to the fallback address without
                // asking again.
                if (API.APICommonData.InnerLoginYunStaff == null)
                {
                    string macAdd = SysConfig.GetMacAddress();
                    // Sends the staff user name, the password and this machine's MAC address to
                    // the registration URL; the result may be null, which the success check below
                    // handles.
                    API.APICommonData.InnerLoginYunStaff = API.HttpPostBLL.GetLoginStaffToken(API.APICommonData.HttpRegURL, userName, SysConfig.GetInstance().G_LoginStaff.Password, macAdd);
                }

                #region 获取token

                RedirectYunLogin jsonF = new RedirectYunLogin();
                RedirectData redirectData = new RedirectData();

                // Only a response whose Data.code is the string "0" counts as success; a null
                // response, null Data or any other code leads to the fallback address.
                if (API.APICommonData.InnerLoginYunStaff != null && API.APICommonData.InnerLoginYunStaff.Data != null && API.APICommonData.InnerLoginYunStaff.Data.code.Equals("0"))
                {
                    redirectData.access_token = API.APICommonData.InnerLoginYunStaff.Data.data.access_token;
                    redirectData.expires_in = API.APICommonData.InnerLoginYunStaff.Data.data.expires_in.ToString();
                    redirectData.refresh_token = API.APICommonData.InnerLoginYunStaff.Data.data.refresh_token;
                    // The payment domain comes from the main login token, not from the staff token
                    // response.
                    redirectData.aibaopay = API.APICommonData.GetInstance().loginToken.apos_aibaopay_domain;
                    redirectData.username = userName;
                    redirectData.showHeader = HiddenWebHeader;             //是否隐藏头部
                    // This branch reads the MAC address again from the machine, while the "1001"
                    // branch uses the value stored on the login staff.
                    redirectData.userMacIp = SysConfig.GetMacAddress();   //电脑mac地址
                    jsonF.data = redirectData;
                    JsonFile<RedirectYunLogin> jsonMenuFile = new JsonFile<RedirectYunLogin>();
                    // Turns the wrapper, with its data member holding the fields above, into JSON
                    // text.
                    string token = jsonMenuFile.GetJsonString(jsonF);
                    // URL-encoding is needed because the quotes, braces and colons in the JSON
                    // would otherwise break the query string.
                    string urlvalue = System.Web.HttpUtility.UrlEncode(token);
                    // Produces home?q=encoded-json, so apos_webmgr_home is expected to carry no
                    // query string of its own.
                    RedirectUrl = string.Format("{0}?q={1}", API.APICommonData.GetInstance().loginToken.apos_webmgr_home, urlvalue);
                }
                else
                {
                    // Used when no usable staff token exists: a fixed login page address, which is
                    // replaced by the back-office home address whenever the login token provides
                    // one.
                    RedirectUrl = "https://h.cloud-portal.example/#/passport/login";
                    if (!string.IsNullOrEmpty(API.APICommonData.GetInstance().loginToken.apos_webmgr_home))
                    {
                        RedirectUrl = API.APICommonData.GetInstance().loginToken.apos_webmgr_home;
                    }

                }

                #endregion

            }
            else if (API.APICommonData.GetInstance().loginToken != null && !string.IsNullOrEmpty(API.APICommonData.GetInstance().loginToken.apos_webmgr_home))
            {
                // Reached only when a login token exists, the staff code equals "1001" ignoring
                // case, and the home address is set; this path makes no extra request.
                RedirectYunLogin jsonF = new RedirectYunLogin();
                RedirectData redirectData = new RedirectData();

                // Uses the main login token's own access, expiry and refresh values instead of a
                // staff-specific token.
                redirectData.access_token = API.APICommonData.GetInstance().loginToken.access_token;
                redirectData.expires_in = API.APICommonData.GetInstance().loginToken.expires_in.ToString();
                redirectData.refresh_token = API.APICommonData.GetInstance().loginToken.refresh_token;
                redirectData.aibaopay = API.APICommonData.GetInstance().loginToken.apos_aibaopay_domain;
                // Unlike the other branch, the user name here is the bare user id with no staff
                // code suffix.
                redirectData.username = API.APICommonData.GetInstance().userId;
                // Only this branch sends apos_api_domain to the web side.
                redirectData.apos_api_domain = API.APICommonData.GetInstance().loginToken.apos_api_domain;
                redirectData.userMacIp = SysConfig.GetInstance().G_LoginStaff.userMacIp;
                redirectData.showHeader = HiddenWebHeader;             //是否隐藏头部
                jsonF.data = redirectData;
                JsonFile<RedirectYunLogin> jsonMenuFile = new JsonFile<RedirectYunLogin>();
                string token = jsonMenuFile.GetJsonString(jsonF);
                string urlvalue = System.Web.HttpUtility.UrlEncode(token);
                RedirectUrl = string.Format("{0}?q={1}", API.APICommonData.GetInstance().loginToken.apos_webmgr_home, urlvalue);

            }
            return RedirectUrl;
        }


        /// <summary>
        /// 初始化本地数据
        /// </summary>
        public static void InitFkDB()
        {
            // Any exception from any database is caught and dropped at the end of the method, so
            // the caller is not told. Because the exception also leaves ForEach, connection
            // strings after the failing one are not processed.
            try
            {
                // A null or empty list means nothing is done.
                List<string> ListconnStr = Common.Utils.GetSalesConnect(false);
                if (ListconnStr != null && ListconnStr.Count > 0)
                {
                    // One list is shared across iterations; it is cleared at the end of each pass
                    // so each database runs only its own batch.
                    List<TData.DBSQLCommand> ListdbSqlCommand = new List<TData.DBSQLCommand>();
                    ListconnStr.ForEach((p) =>
                    {
                        // Repoints the shared SalesHelper singleton. Every SQL call below,
                        // including those inside CheckColumnsExists, goes to this database, so
                        // this assignment must come before them.
                        TData.SalesHelper.GetInstance().ConnectionString = p;
                        //初始化本地数据库版本
                        string sql = "CREATE TABLE IF NOT EXISTS POS_CurrentVersion(VersionId integer NOT NULL, PRIMARY KEY(VersionId));";
                        TData.SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql, null);
                        // Default version, used when the table is empty; the insert below then
                        // stores it.
                        long curVersionId = 20241001;
                        sql = " select VersionId from  POS_CurrentVersion;";
                        // The insert-if-missing below and the later UPDATE keep the table to a
                        // single row, so the scalar read here is the current version.
                        object verObj = TData.SalesHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql.ToString(), null);
                        if (verObj != null)
                        {
                            // A stored value replaces the default.
                            curVersionId = Common.ConvertData.GetInt64Value(verObj.ToString());
                        }

                        // Inserts the version only if no row holds it yet. On an empty table this
                        // seeds the default; when a row already exists, curVersionId equals it and
                        // nothing is inserted.
                        sql = string.Format(" INSERT INTO POS_CurrentVersion (VersionId) SELECT '{0}' WHERE  NOT EXISTS(SELECT  1 FROM   POS_CurrentVersion WHERE   VersionId='{0}'); ", curVersionId.ToString());
                        TData.SalesHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql.ToString(), null);

                        // Once the stored version is above the threshold, this database counts as
                        // already upgraded and every check and statement below is skipped.
                        if (curVersionId > 20241101)
                        {

                            // Returns only from the lambda, so ForEach moves on to the next
                            // connection string.
                            return;
                        }


                        //创建表字段
                        TData.DBSQLCommand dataSql = null;
                        // All statements for this database are joined into one SQL string and
                        // executed as one command.
                        StringBuilder sqlStr = new StringBuilder();
                        //增加字段
                        if (!CheckColumnsExists("beforePointValue", "pos_custpointledger"))
                        {
                            sqlStr.AppendFormat("alter table pos_custpointledger add column beforePointValue decimal(15,2) DEFAULT 0;");
                        }

                        //增加绩效金额
                        if (!CheckColumnsExists("performanceAmt", "POS_SalesMan_Bonus"))
                        {
                            sqlStr.AppendFormat("alter table POS_SalesMan_Bonus add column performanceAmt decimal(15,4) DEFAULT 0;");
                        }

                        //增加毛利额
                        if (!CheckColumnsExists("profitAmt", "POS_SalesDetail"))
                        {
                            sqlStr.AppendFormat("alter table POS_SalesDetail add column profitAmt decimal(15,4) DEFAULT 0;");
                        }
                        //增加毛利额
                        if (!CheckColumnsExists("profitAmt", "POS_SalesH"))
                        {
                            sqlStr.AppendFormat("alter table POS_SalesH add column profitAmt decimal(15,4) DEFAULT 0;");
                        }
                        //增加活动商品采购价格
                        if (!CheckColumnsExists("itemPurPrice", "pos_salescampaign"))
                        {
                            sqlStr.AppendFormat("alter table pos_salescampaign add column itemPurPrice decimal(15,4) DEFAULT 0;");
                        }
                        //增加推广商品采购价格
                        if (!CheckColumnsExists("promPurPrice", "pos_salescampaign"))
                        {
                            sqlStr.AppendFormat("alter table pos_salescampaign add column promPurPrice decimal(15,4) DEFAULT 0;");
                        }
                        //实付增加字段
                        if (!CheckColumnsExists("payActAmt", "POS_SalesPay"))
                        {
                            // Unlike the other added amounts, this column defaults to NULL rather
                            // than 0.
                            sqlStr.AppendFormat("  ALTER TABLE pos_salespay add column payActAmt decimal(20,4) DEFAULT NULL; ");
                        }
                        //预结单存储
                        sqlStr.Append(@"CREATE TABLE IF NOT EXISTS pos_pre_salesh (
                                       Id varchar(50) NOT NULL,
                                       StoreId varchar(50) NOT NULL,
                                       SalesNo varchar(50) NOT NULL,
                                       SerialNum varchar(50) DEFAULT NULL,
                                       SalesType varchar(8) NOT NULL ,
                                       SalesDate varchar(10) DEFAULT NULL,
                                       SalesTime varchar(19) NOT NULL,
                                       RetailAmt decimal(15,4) NOT NULL,
                                       SalesAmt decimal(15,4) NOT NULL,
                                       SalesQty decimal(15,4) DEFAULT NULL,
                                       VIPDiscAmt decimal(15,4) DEFAULT NULL,
                                       DiscountAmt decimal(15,4) DEFAULT NULL,
                                       FullMarkdownAmt decimal(15,4) DEFAULT NULL,
                                       FullMarkdownName varchar(50) DEFAULT NULL,
                                       FullMarkdownNo varchar(50) DEFAULT NULL,
                                       TTLDiscAmt decimal(15,4) DEFAULT NULL,
                                       TTLDiscById varchar(50) DEFAULT NULL,
                                       TTLDiscByCode varchar(30) DEFAULT NULL,
                                       TTLDiscByName varchar(30) DEFAULT NULL,
                                       TTLPointValue decimal(15,4) DEFAULT NULL,
                                       PayAmt decimal(15,4) NOT NULL,
                                       ChangeAmt decimal(15,4) DEFAULT NULL,
                                       CustId varchar(50) DEFAULT NULL,
                                       CustCode varchar(50) DEFAULT NULL,
                                       CustName varchar(50) DEFAULT NULL,
                                       CustPhone varchar(50) DEFAULT NULL,
                                       BirthDay varchar(12) DEFAULT NULL,
                                       CustGradeId varchar(50) DEFAULT NULL,
                                       CustGradeCode varchar(50) DEFAULT NULL,
                                       CustGradeName varchar(50) DEFAULT NULL,
                                       POSId varchar(20) DEFAULT NULL,
                                       POSType varchar(2) DEFAULT NULL,
                                       AutoSalesRemind int(11) DEFAULT NULL ,
                                       Remark varchar(200) DEFAULT NULL,
                                       CashierId varchar(50) NOT NULL,
                                       CashierCode varchar(30) DEFAULT NULL,
                                       CashierName varchar(30) DEFAULT NULL,
                                       SalesmanId1 varchar(50) DEFAULT NULL,
                                       SalesmanCode1 varchar(30) DEFAULT NULL,
                                       SalesmanName1 varchar(30) DEFAULT NULL,
                                       SalesmanId2 varchar(50) DEFAULT NULL,
                                       SalesmanCode2 varchar(30) DEFAULT NULL,
                                       SalesmanName2 varchar(30) DEFAULT NULL,
                                       IsUpload int(11) NOT NULL,
                                       IsDelete int(11) NOT NULL,
                                       ReturnSalesId varchar(50) DEFAULT NULL,
                                       ReturnSalesNo varchar(30) DEFAULT NULL,
                                       VoidSalesId varchar(50) DEFAULT NULL,
                                       VoidSalesNo varchar(30) DEFAULT NULL,
                                       VoidSalesBy varchar(50) DEFAULT NULL,
                                       VoidSalesTime varchar(19) DEFAULT NULL,
                                       CreatedBy varchar(50) DEFAULT NULL,
                                       CreatedTime varchar(19) DEFAULT NULL,
                                       ShardingDB int(11) NOT NULL DEFAULT '1',
                                       SysUpdateTime varchar(20)  DEFAULT NULL,
                                       SalesYear varchar(4) NOT NULL ,
                                       SalesMonth varchar(7) NOT NULL,
                                       Status varchar(2) DEFAULT NULL ,
                                       PayStatus varchar(30) DEFAULT NULL ,
                                       BeforeTTLPoint decimal(15,2) DEFAULT NULL,
                                       CostAmt decimal(15,4) DEFAULT '0.0000' ,
                                       RoundAmt decimal(15,4) DEFAULT '0.0000' ,
                                       CustBalance decimal(15,2) DEFAULT '0.00' ,
                                       StoreName varchar(100) DEFAULT NULL ,
                                       PayInfo varchar(300) DEFAULT NULL ,
                                       handoverId varchar(50) DEFAULT NULL ,
                                       CustAddr varchar(50) DEFAULT NULL,
                                       allDiscAmt decimal(15,2) DEFAULT NULL ,
                                       StoreSysCode varchar(50) DEFAULT NULL ,
                                       Define1 varchar(50) DEFAULT NULL ,
                                       Define2 varchar(50) DEFAULT NULL ,
                                       UploadDataTime varchar(19) DEFAULT NULL,
                                       SingleTTLDiscAmt decimal(15,2) DEFAULT '0.00' ,
                                       FullOrderTTLDiscAmt decimal(15,2) DEFAULT '0.00' ,
                                       cancelStatus char(1) DEFAULT '0' ,
                                       deliverFee decimal(15,4) DEFAULT '0.0000',
                                       orderChannel varchar(50) DEFAULT NULL ,
                                       SaleStatus varchar(5) DEFAULT NULL ,
                                       mealNo varchar(20) DEFAULT NULL ,
                                      printNum int(11) DEFAULT '0' ,
                                       printTime varchar(19) DEFAULT NULL ,
                                       selfAddrId varchar(50) DEFAULT NULL ,
                                       boxFee decimal(15,4) NOT NULL DEFAULT '0.0000' ,
                                       serviceFee decimal(15,4) NOT NULL DEFAULT '0.0000' ,
                                       ttlTeaAmt decimal(15,4) NOT NULL DEFAULT '0.0000' ,
                                       tableId varchar(50) DEFAULT NULL ,
                                       tableCode varchar(10) DEFAULT NULL ,
                                       tableName varchar(50) DEFAULT NULL ,
                                       areaId varchar(50) DEFAULT NULL ,
                                       areaCode varchar(10) DEFAULT NULL ,
                                       areaName varchar(50) DEFAULT NULL,
                                       personNum int(5) DEFAULT NULL ,
                                       teaAmt decimal(15,4) DEFAULT NULL ,
                                       PRIMARY KEY (id)
                                     ); ");

                        // Both pre-sale tables are created with IF NOT EXISTS, so an existing
                        // table keeps its current columns; this column list applies only when the
                        // table is first made.
                        sqlStr.Append(@"CREATE TABLE IF NOT EXISTS pos_pre_salesdetail (
                                        id varchar(50) NOT NULL,
                                        SalesId varchar(50) NOT NULL,
                                        SalesNo varchar(30) NOT NULL,
                                        LineNo int(11) DEFAULT NULL,
                                        SalesDate varchar(10) NOT NULL ,
                                        ItemId varchar(50) NOT NULL,
                                        ItemCode varchar(50) NOT NULL,
                                        ItemName varchar(200) DEFAULT NULL,
                                        ItemType varchar(1) DEFAULT NULL ,
                                        MeasureFlag varchar(1) DEFAULT NULL ,
                                        RetailPrice decimal(15,4) DEFAULT NULL,
                                        SalesPrice decimal(15,4) DEFAULT NULL,
                                        SalesQty decimal(15,4) DEFAULT NULL,
                                        SalesAmt decimal(15,4) DEFAULT NULL,
                                        VIPDiscAmt decimal(15,4) DEFAULT NULL,
                                        VIPPrice decimal(15,4) DEFAULT NULL,
                                        FullMarkdownAmt decimal(15,4) DEFAULT NULL,
                                        MarkdownAmt decimal(15,4) DEFAULT NULL,
                                        DiscountAmt decimal(15,4) DEFAULT NULL,
                                        TTLDiscAmt decimal(15,4) DEFAULT NULL,
                                        SingleDiscPrice decimal(15,4) DEFAULT NULL,
                                        SingleDiscAmt decimal(15,4) DEFAULT NULL,
                                        SingleDiscById varchar(50) DEFAULT NULL,
                                        SingleDiscByCode varchar(30) DEFAULT NULL,
                                        SingleDiscByName varchar(30) DEFAULT NULL,
                                        DiscuntType varchar(1) DEFAULT NULL,
                                        DeductType varchar(1) DEFAULT NULL,
                                        DeductValue decimal(15,4) DEFAULT NULL,
                                        SalespersonId varchar(50) DEFAULT NULL,
                                        SalespersonCode varchar(30) DEFAULT NULL,
                                        SalespersonName varchar(50) DEFAULT NULL,
                                        MinPrice decimal(15,4) DEFAULT NULL,
                                        CostPrice decimal(15,4) DEFAULT NULL,
                                        Specificateion varchar(30) DEFAULT NULL,
                                        UnitName varchar(30) DEFAULT NULL,
                                        IsStock int(11) NOT NULL,
                                        IsUpload int(11) NOT NULL,
                                        IsDelete int(11) NOT NULL,
                                        ReturnSalesId varchar(50) DEFAULT NULL,
                                        ReturnSalesNo varchar(30) DEFAULT NULL,
                                        ReturnSalesItemId varchar(50) DEFAULT NULL,
                                        CreatedTime varchar(19) DEFAULT NULL ,
                                        CreatedBy varchar(50) DEFAULT NULL,
                                        StoreId varchar(50) NOT NULL ,
                                        ShardingDB int(11) NOT NULL DEFAULT '1' ,
                                        SysUpdateTime varchar(20) DEFAULT NULL ,
                                        SalesYear varchar(4) NOT NULL ,
                                        SalesMonth varchar(7) NOT NULL ,
                                        SalesType varchar(8) DEFAULT NULL ,
                                        IsLabelPrint char(1) DEFAULT '0',
                                        StoreName varchar(100) DEFAULT NULL,
                                        PYCode varchar(100) DEFAULT NULL ,
                                        handoverId varchar(50) DEFAULT NULL ,
                                        CategoryId varchar(50) DEFAULT NULL ,
                                        CategoryName varchar(50) DEFAULT NULL ,
                                        BrandName varchar(50) DEFAULT NULL ,
                                        BrandId varchar(50) DEFAULT NULL ,
                                        VendorId varchar(50) DEFAULT NULL ,
                                        VendorName varchar(50) DEFAULT NULL ,
                                        StoreSysCode varchar(50) DEFAULT NULL ,
                                        SalesItemType int(11) DEFAULT '0' ,
                                        Define1 varchar(50) DEFAULT NULL ,
                                        Define2 varchar(50) DEFAULT NULL ,
                                        Define3 varchar(50) DEFAULT NULL ,
                                        Define4 varchar(50) DEFAULT NULL ,
                                        Define5 varchar(50) DEFAULT NULL ,
                                        RoundAmt decimal(15,4) DEFAULT NULL ,
                                        IsFree varchar(10) DEFAULT '0' ,
                                        UploadDataTime varchar(19) DEFAULT NULL ,
                                        SelfNum varchar(30) DEFAULT NULL,
                                        SingleTTLDiscAmt decimal(15,2) DEFAULT '0.00',
                                        FullOrderTTLDiscAmt decimal(15,2) DEFAULT '0.00' ,
                                        allReturnQty decimal(15,4) DEFAULT '0.0000' ,
                                        ShopPrice decimal(15,4) DEFAULT '0.0000' ,
                                        ShopAmt decimal(15,4) DEFAULT '0.0000',
                                        shoppeId varchar(50) DEFAULT NULL ,
                                        shoppeNo varchar(30) DEFAULT NULL ,
                                        shoppeName varchar(50) DEFAULT NULL ,
                                        lyRate decimal(8,2) DEFAULT NULL ,
                                        PrintRemark1 varchar(200) DEFAULT NULL ,
                                        relatedType varchar(2) DEFAULT 'M' ,
                                        parentSpuId varchar(50) DEFAULT NULL,
                                        parentSpuName varchar(100) DEFAULT NULL ,
                                        groupId varchar(50) DEFAULT NULL ,
                                        groupName varchar(100) DEFAULT NULL ,
                                        itemStatus int(1) DEFAULT '0' ,
                                        returnReason varchar(200) DEFAULT NULL ,
                                        PRIMARY KEY (id)
                                      ) ;");


                        //更新版本
                        sqlStr.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++curVersionId);
                        // The version UPDATE is appended before these checks but runs in the same
                        // batch. A stored version equal to the threshold becomes threshold plus
                        // one, which is above it, so the next start returns early. A freshly
                        // seeded default is below the threshold, so default plus one is still at
                        // or below it and the checks run again next start.
                        if (!CheckColumnsExists("printStatus", "POS_SalesH"))
                        {
                            sqlStr.AppendFormat("ALTER TABLE POS_SalesH ADD printStatus integer DEFAULT 0; ");
                        }

                        // POS_SalesH_ext is not created in this method, so it has to exist
                        // already; only its columns are added here.
                        if (!CheckColumnsExists("salesManCodes", "POS_SalesH_ext"))
                        {
                            sqlStr.AppendFormat("ALTER TABLE POS_SalesH_ext ADD salesManCodes varchar(100); ");
                        }

                        if (!CheckColumnsExists("salesManNames", "POS_SalesH_ext"))
                        {
                            sqlStr.AppendFormat("ALTER TABLE POS_SalesH_ext ADD salesManNames varchar(100); ");
                        }
                        if (!CheckColumnsExists("unTaxCostAmt", "POS_SalesH"))
                        {
                            sqlStr.AppendFormat("ALTER TABLE POS_SalesH ADD Column unTaxCostAmt decimal(15,4) default 0; ");
                        }
                        if (!CheckColumnsExists("unTaxSalesAmt", "POS_SalesH"))
                        {
                            sqlStr.AppendFormat("ALTER TABLE POS_SalesH ADD Column unTaxSalesAmt decimal(15,4) default 0; ");
                        }
                        // Percentage columns use decimal(8,2), while the amount columns use
                        // decimal(15,4).
                        if (!CheckColumnsExists("costTaxPercent", "POS_SalesDetail"))
                        {
                            sqlStr.AppendFormat("ALTER TABLE POS_SalesDetail ADD Column costTaxPercent decimal(8,2) default 0; ");
                        }
                        if (!CheckColumnsExists("unTaxCostAmt", "POS_SalesDetail"))
                        {
                            sqlStr.AppendFormat("ALTER TABLE POS_SalesDetail ADD Column unTaxCostAmt decimal(15,4) default 0; ");
                        }
                        if (!CheckColumnsExists("salesTaxPercent", "POS_SalesDetail"))
                        {
                            sqlStr.AppendFormat("ALTER TABLE POS_SalesDetail ADD Column salesTaxPercent decimal(8,2) default 0; ");
                        }


                        if (!CheckColumnsExists("unTaxSalesAmt", "POS_SalesDetail"))
                        {
                            sqlStr.AppendFormat("ALTER TABLE POS_SalesDetail ADD Column unTaxSalesAmt decimal(15,4) default 0; ");
                        }

                        // On a first run pos_pre_salesdetail does not exist yet when this check
                        // runs, because its CREATE above is only queued. The check therefore
                        // returns false, and the ALTER, which comes after the CREATE in the batch,
                        // adds the column to the new table.
                        if (!CheckColumnsExists("isRemindClock", "pos_pre_salesdetail"))
                        {
                            sqlStr.AppendFormat("ALTER TABLE pos_pre_salesdetail ADD Column isRemindClock varchar(1); ");
                        }
                        // Parameters stay null because every value is written directly into the
                        // SQL text.
                        dataSql = new TData.DBSQLCommand();
                        dataSql.Sql = sqlStr.ToString();
                        dataSql.Parameters = null;
                        ListdbSqlCommand.Add(dataSql);

                        // ExecuteSqlTran receives the whole list, which here holds exactly one
                        // command: the joined batch for the current database.
                        if (ListdbSqlCommand != null && ListdbSqlCommand.Count > 0)
                        {
                            TData.SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(ListdbSqlCommand);
                        }
                        ListdbSqlCommand.Clear();
                    });
                }
            }
            catch
            {
            }

        }

        private static bool CheckColumnsExists(string columnsName, string tablename)
        {
            bool result = false;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("PRAGMA TABLE_INFO('{0}');", tablename);
            System.Data.DataSet ds = TData.SalesHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), null);
            // A null DataSet leaves the result false.
            if (ds != null && ds.Tables[0] != null)
            {
                System.Data.DataTable dt = ds.Tables[0];
                for (int index = 0; dt != null && index < dt.Rows.Count; index++)
                {
                    System.Data.DataRow dr = dt.Rows[index];
                    string name = string.Empty;
                    // Rows whose name is null are skipped rather than compared.
                    if (dr["name"] != DBNull.Value)
                    {
                        name = dr["name"].ToString();
                        // The comparison ignores case, so "ProfitAmt" matches a stored
                        // "profitAmt"; the loop stops at the first match.
                        if (string.Compare(columnsName, name, true) == 0)
                        {
                            result = true;
                            break;
                        }
                    }
                }
            }
            return result;
        }
    }
}
