/*
 * Builds the schema upgrade for the local SQLite database as one SQL text, for databases whose
 * stored version is 2024040201 or lower. New tables are added with CREATE TABLE IF NOT EXISTS, and
 * new columns with ALTER TABLE only after CheckColumnsExists reports the column missing. Because
 * of this, the batch can be rebuilt for a database that is already partly upgraded. Nothing runs
 * here: statements are appended to a StringBuilder and returned in a DBSQLCommand, so every column
 * check sees the schema as it was before any of this batch ran. The ref version is advanced in
 * place so the caller sees the new value, and when no upgrade applies the method returns null.
 */
using System.Linq;
using System.Text;
using DrasaRia.TData;
using System.Data.SQLite;
using DrasaRia.TLog;
namespace DrasaRia.SysManage.BLL
{
    public partial class SysUpDataBLL
    {
        
        /// <summary>
        /// 3.2.0版本升级
        /// </summary>
        private DBSQLCommand ThirtyTwoCommand(ref long dbVer, string strStoreId)
        {
            // Stays null unless the version test below passes, so a null return tells the caller
            // there is nothing to run for this step.
            DBSQLCommand dbCommand = null;
            // Collects every statement as one semicolon-separated script; each appended piece ends
            // with ";", so pieces can be joined with or without leading whitespace.
            StringBuilder dmlBuilder = new StringBuilder();

            // Only databases at or below 2024040201 take this step; for example, a stored
            // 2024040202 skips the whole block and gets null back with dbVer unchanged.
            if (dbVer <= 2024040201)
            {
                // Pins the version to the step base first, so any older value lands on the same
                // target: 2024031501 becomes 2024040201 here and 2024040202 after the next line.
                dbVer = 2024040201;
                // The assignment inside the argument bumps the ref variable before formatting, so
                // the written VersionId and the value the caller gets back are the same,
                // 2024040202. The statement updates every row of POS_CurrentVersion, since it has
                // no WHERE clause.
                dmlBuilder.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", (dbVer=dbVer+1));

                // Each column check queries the live schema at build time; a column missing now is
                // added once when the script runs, and an existing one is skipped so ALTER TABLE
                // does not fail on a duplicate column.
                if (!CheckColumnsExists("mapCodeQty", "sqlite", "POS_Itemext"))
                {
                    // AppendFormat with no format items appends the literal unchanged, just like
                    // Append. A literal brace added to any of these strings would make it throw
                    // FormatException.
                    dmlBuilder.AppendFormat(" alter table POS_Itemext add COLUMN mapCodeQty decimal(10,2);");
                }

                // IF NOT EXISTS makes the statement a no-op on an existing table, even if that
                // table's columns differ. Columns added to an existing table need their own ALTER
                // with a column check, as done further down.
                dmlBuilder.Append(@"CREATE TABLE IF NOT EXISTS POS_BuyProduct (
                                              id varchar(50) NOT NULL,
	                                          productId varchar(50) NOT NULL,
                                              productName varchar(50) NOT NULL,
                                              expireTime varchar(10) NOT NULL,
                                              PRIMARY KEY (id)
                                            ); ");


                // SQLite accepts these MySQL-style type names through type affinity and does not
                // enforce the declared lengths, so varchar(50) is stored as TEXT of any length.
                dmlBuilder.Append(@"CREATE TABLE IF NOT EXISTS pos_travelagency (
                                              id varchar(50) NOT NULL ,
                                              storeId varchar(50) NOT NULL ,
                                              storeSysCode varchar(50) NOT NULL ,
                                              travelAgencyCode varchar(30) NOT NULL ,
                                              travelAgencyName varchar(50) NOT NULL ,
                                              provinceName varchar(30) DEFAULT NULL ,
                                              addr varchar(100) DEFAULT NULL ,
                                              contactMan varchar(20) DEFAULT NULL ,
                                              tel varchar(30) DEFAULT NULL ,
                                              remark varchar(100) DEFAULT NULL ,
                                              createdBy varchar(50) NOT NULL ,
                                              createdByName varchar(50) NOT NULL ,
                                              createdTime varchar(50) NOT NULL ,
                                              lastUpdateBy varchar(50) DEFAULT NULL ,
                                              lastUpdateByName varchar(50) DEFAULT NULL ,
                                              lastUpdateTime varchar(50) NOT NULL ,
                                              sysUpdateTime varchar(20) NULL,
                                              PRIMARY KEY (id)
                                            ); ");


                // isDelete holds the string '0' as its default; with integer affinity SQLite
                // stores it as the number 0, which keeps comparisons like isDelete = 0 working.
                dmlBuilder.Append(@"CREATE TABLE IF NOT EXISTS pos_traveltask_detail (
                                              id varchar(50) NOT NULL,
                                              taskId varchar(50) NOT NULL,
                                              taskNo varchar(30) NOT NULL,
                                              taskDate varchar(10) NOT NULL,
                                              staffId varchar(50) NOT NULL,
                                              planNo varchar(20) NOT NULL,
                                              storeId varchar(50) NOT NULL,
                                              isDelete int(11) NOT NULL DEFAULT '0',
                                              deleteTime varchar(20) DEFAULT NULL,
                                              PRIMARY KEY (id)
                                            ); ");


                // This table must be created before the vipDeductRate ALTER further down. When
                // both run in the same batch, the CREATE executes first and the ALTER then finds
                // the table.
                dmlBuilder.Append(@"CREATE TABLE IF NOT EXISTS pos_salesman_catesetting (
                                              id varchar(50) NOT NULL,
                                              storeId varchar(50) NOT NULL ,
                                              storeSysCode varchar(50) NOT NULL ,
                                              staffId varchar(50) NOT NULL ,
                                              cateId varchar(50) NOT NULL ,
                                              deductRate decimal(15,2) NOT NULL ,
                                              isDelete int(1) NOT NULL DEFAULT '0' ,
                                              createdBy varchar(50) NOT NULL ,
                                              createdByName varchar(50) NOT NULL ,
                                              createdTime varchar(50) NOT NULL ,
                                              lastUpdateBy varchar(50) DEFAULT NULL ,
                                              lastUpdateByName varchar(50) DEFAULT NULL ,
                                              lastUpdateTime varchar(50) NOT NULL ,
                                              sysUpdateTime varchar(20) NULL,
                                              PRIMARY KEY (id)
                                            ); ");



                // pos_staff is not created in this script, so these two ALTERs assume it already
                // exists when the batch runs.
                if (!CheckColumnsExists("staffPyCode", "sqlite", "pos_staff"))
                {
                    dmlBuilder.AppendFormat(" alter table pos_staff add COLUMN staffPyCode varchar(30);");
                }

                if (!CheckColumnsExists("travelAgencyId", "sqlite", "pos_staff"))
                {
                    dmlBuilder.AppendFormat(" alter table pos_staff add COLUMN travelAgencyId varchar(50);");
                }

                // The check runs before the batch, so on a database where pos_salesman_catesetting
                // does not exist yet, this column is added by ALTER right after the CREATE above
                // rather than through the CREATE itself.
                if (!CheckColumnsExists("vipDeductRate", "sqlite", "pos_salesman_catesetting"))
                {
                    // SQLite refuses ADD COLUMN with NOT NULL unless a non-null default is given.
                    // DEFAULT 0.00 lets existing rows take 0.00 and lets the statement succeed.
                    dmlBuilder.AppendFormat(@"
 alter table pos_salesman_catesetting add COLUMN vipDeductRate decimal(15,2) DEFAULT 0.00 NOT NULL;");
                }

                // A column added without a default reads as NULL on every existing row, so code
                // reading loginImgUrl and logoImgUrl must handle NULL for stores created before
                // this step.
                if (!CheckColumnsExists("loginImgUrl", "sqlite", "pos_store"))
                {
                    dmlBuilder.AppendFormat(@"
 alter table pos_store add column loginImgUrl varchar(200) ;");
                }

                if (!CheckColumnsExists("logoImgUrl", "sqlite", "pos_store"))
                {
                    dmlBuilder.AppendFormat(@"
 alter table pos_store add column logoImgUrl varchar(200)  ;");
                }

                // The explicit empty argument array produces the same text as the other
                // no-argument AppendFormat calls.
                if (!CheckColumnsExists("isSingleSel", "sqlite", "POS_Item_Dynamic_Attr"))
                {
                    dmlBuilder.AppendFormat(@"
 alter table POS_Item_Dynamic_Attr add column isSingleSel integer DEFAULT 0;", new object[0]);
                }

                // The check and the ALTER name the same table and column, so a failed ALTER is not
                // expected unless the table itself is absent.
                if (!CheckColumnsExists("preAmtPayName", "sqlite", "pos_store_table"))
                {
                    dmlBuilder.AppendFormat("alter table pos_store_table add column preAmtPayName varchar(50);");
                }

                // The three salesman columns are checked one by one, so a database holding only
                // some of them gets just the missing ones.
                if (!CheckColumnsExists("salesmanId", "sqlite", "pos_cust_product_ledger"))
                {
                    dmlBuilder.AppendFormat("alter table pos_cust_product_ledger add column salesmanId varchar(50);");
                }

                if (!CheckColumnsExists("salesmanCode", "sqlite", "pos_cust_product_ledger"))
                {
                    dmlBuilder.AppendFormat("alter table pos_cust_product_ledger add column salesmanCode varchar(50);");
                }

                if (!CheckColumnsExists("salesmanName", "sqlite", "pos_cust_product_ledger"))
                {
                    dmlBuilder.AppendFormat("alter table pos_cust_product_ledger add column salesmanName varchar(50);");
                }

                // With DEFAULT 0, existing payment rows read 0 instead of NULL after the column is
                // added.
                if (!CheckColumnsExists("defPayAmt", "sqlite", "pos_payment"))
                {
                    dmlBuilder.AppendFormat(" alter table pos_payment add COLUMN defPayAmt decimal(8,2) DEFAULT 0;");
                }

                // Declared varchar(300), but SQLite does not cut off longer JSON text.
                if (!CheckColumnsExists("extJson", "sqlite", "POS_HandoverH"))
                {
                    dmlBuilder.AppendFormat("alter table POS_HandoverH add column extJson varchar(300);");
                }

                if (!CheckColumnsExists("chipCode", "sqlite", "POS_Customer"))
                {
                    dmlBuilder.AppendFormat("alter table POS_Customer add column chipCode varchar(50);");
                }

                // Existing ledger rows get 0 for beforePointValue, not their real earlier balance,
                // because ALTER only fills in the default.
                if (!CheckColumnsExists("beforePointValue", "sqlite", "pos_custpointledger"))
                {
                    dmlBuilder.AppendFormat("alter table pos_custpointledger add column beforePointValue decimal(15,2) DEFAULT 0;");
                }

                // The default is the text '0', so any check on this column should compare against
                // the string '0'.
                if (!CheckColumnsExists("isSmsDataCheck", "sqlite", "POS_Store"))
                {
                    dmlBuilder.AppendFormat("alter table POS_Store add column isSmsDataCheck varchar(1) DEFAULT '0';");
                }

                // The four URL columns are added one by one, each behind its own check, so a
                // partly upgraded payconfig table is completed without duplicate errors.
                if (!CheckColumnsExists("payUrl", "sqlite", "wp_store_payconfig"))
                {
                    dmlBuilder.AppendFormat("ALTER TABLE wp_store_payconfig add COLUMN payUrl varchar(100);");
                }

                if (!CheckColumnsExists("payQueryUrl", "sqlite", "wp_store_payconfig"))
                {
                    dmlBuilder.AppendFormat("ALTER TABLE wp_store_payconfig add COLUMN payQueryUrl varchar(100);");
                }

                if (!CheckColumnsExists("returnUrl", "sqlite", "wp_store_payconfig"))
                {
                    dmlBuilder.AppendFormat("ALTER TABLE wp_store_payconfig add COLUMN returnUrl varchar(100);");
                }

                if (!CheckColumnsExists("returnQueryUrl", "sqlite", "wp_store_payconfig"))
                {
                    dmlBuilder.AppendFormat("ALTER TABLE wp_store_payconfig add COLUMN returnQueryUrl varchar(100);");
                }


                // Defaults such as zsTime 60, includeAll 1 and stageUnit 'M' apply only to rows
                // inserted without those columns; they are stored as written and are not
                // interpreted here.
                dmlBuilder.Append(@"CREATE TABLE IF NOT EXISTS pos_timerule (
                                       id varchar(50) NOT NULL ,
                                       storeId varchar(50) NOT NULL ,
                                       ruleCode varchar(20) NOT NULL ,
                                       ruleName varchar(30) NOT NULL ,
                                       ruleType varchar(1) NOT NULL ,
                                       zsTime int(11) NOT NULL DEFAULT '60',
                                       remindTime int(11) DEFAULT NULL ,
                                       remark varchar(100) DEFAULT NULL ,
                                       isDelete int(11) NOT NULL DEFAULT '0' ,
                                       fixPrice decimal(8,2) NOT NULL DEFAULT '0.00',
                                       notEnoughTime int(11) NOT NULL DEFAULT '0' ,
                                       notEnoughRate decimal(8,2) DEFAULT NULL,
                                       lineNo int(11) DEFAULT NULL ,
                                       createdTime varchar(19) DEFAULT NULL,
                                       createdBy varchar(50) DEFAULT NULL,
                                       lastUpdateTime varchar(19) DEFAULT NULL,
                                       lastUpdateBy varchar(50) DEFAULT NULL,
                                       sysUpdateTime varchar(20) DEFAULT NULL,
                                       stageUnit varchar(1) DEFAULT 'M' ,
                                       includeAll int(11) NOT NULL DEFAULT '1',
                                       isOpenLadder char(1) DEFAULT '0',
                                       notEnoughType int(1) DEFAULT '0',
                                       overStatus int(1) DEFAULT '0' ,
                                       overTimeLen int(11) DEFAULT '0' ,
                                       overTimeAmt decimal(8,2) DEFAULT '0.00' ,
                                       timeSection int(11) DEFAULT '0',
                                       timeByover int(11) DEFAULT '0',
                                       overTimeHourPrice decimal(8,2) DEFAULT '0.00',
                                       PRIMARY KEY (id)
                                     ); ");

                // Grade prices link to a rule through ruleId and to a time slot through timeId;
                // these links are plain columns with no FOREIGN KEY constraint.
                dmlBuilder.Append(@"CREATE TABLE IF NOT EXISTS pos_timerulegrade (
                                      id varchar(50) NOT NULL ,
                                      ruleId varchar(50) NOT NULL ,
                                      storeId varchar(50) NOT NULL,
                                      timeId varchar(50) NOT NULL ,
                                      gradeId varchar(50) NOT NULL ,
                                      gradePrice decimal(8,2) NOT NULL DEFAULT '0.00',
                                      lineNo int(11) DEFAULT NULL ,
                                      isDelete int(11) DEFAULT '0',
                                      sysUpdateTime  varchar(20) DEFAULT NULL,
                                      PRIMARY KEY (id)
                                    ); ");
                // This appears after the CREATE on purpose. If the table is created by this batch,
                // the ALTER runs on the newly created table, and an older copy without stageId
                // also gets the column.
                if (!CheckColumnsExists("stageId", "sqlite", "pos_timerulegrade"))
                {
                    dmlBuilder.Append("ALTER TABLE pos_timerulegrade add COLUMN stageId varchar(50);");
                }

                // Stage rows belong to a rule through ruleId; stageTtlTime and stageValue default
                // to 0.00 when not given.
                dmlBuilder.Append(@"CREATE TABLE IF NOT EXISTS pos_timerulestage (
                                  id varchar(50) NOT NULL ,
                                  storeId varchar(50) NOT NULL ,
                                  ruleId varchar(50) NOT NULL ,
                                  stageTtlTime decimal(8,2) NOT NULL DEFAULT '0.00' ,
                                  stageValue decimal(8,2) NOT NULL DEFAULT '0.00' ,
                                  includeAll int(11) NOT NULL DEFAULT '1' ,
                                  isDelete int(11) DEFAULT '0',
                                  lineNo int(11) DEFAULT '0' ,
                                  sysUpdateTime  varchar(20) DEFAULT NULL,
                                  PRIMARY KEY (id)
                                ) ; ");
                // Same pattern as stageId: the ALTER follows the CREATE so a new or older
                // pos_timerulestage both end up with stageEndTime.
                if (!CheckColumnsExists("stageEndTime", "sqlite", "pos_timerulestage"))
                {
                    dmlBuilder.Append("ALTER TABLE pos_timerulestage add COLUMN stageEndTime decimal(8,2);");
                }

                // startTime and endTime are varchar(5) text; any ordering or range check on them
                // works on strings, not on time values.
                dmlBuilder.Append(@"CREATE TABLE IF NOT EXISTS pos_timeruletime (
                                  id varchar(50) NOT NULL ,
                                  storeId varchar(50) NOT NULL ,
                                  ruleId varchar(50) NOT NULL ,
                                  startTime varchar(5) NOT NULL ,
                                  endTime varchar(5) NOT NULL ,
                                  noVipPrice decimal(8,2) NOT NULL DEFAULT '0.00' ,
                                  lineNo int(11) DEFAULT NULL,
                                  isDelete int(11) DEFAULT '0',
                                  sysUpdateTime  varchar(20) DEFAULT NULL,
                                  PRIMARY KEY (id)
                                ) ; ");


                // The seven per-weekday rule columns may be NULL, while ruleId is required, so
                // each row always has at least one rule reference.
                dmlBuilder.Append(@"CREATE TABLE IF NOT EXISTS pos_timeprogramme (
                                  id varchar(50) NOT NULL ,
                                  storeId varchar(50) NOT NULL,
                                  programmeCode varchar(20) NOT NULL ,
                                  programmeName varchar(30) NOT NULL ,
                                  itemId varchar(50) NOT NULL ,
                                  isDisabled int(11) NOT NULL DEFAULT '0',
                                  ruleId varchar(50) NOT NULL,
                                  ruleIdMon varchar(50) DEFAULT NULL ,
                                  ruleIdTue varchar(50) DEFAULT NULL ,
                                  ruleIdWed varchar(50) DEFAULT NULL ,
                                  ruleIdThu varchar(50) DEFAULT NULL ,
                                  ruleIdFri varchar(50) DEFAULT NULL ,
                                  ruleIdSat varchar(50) DEFAULT NULL ,
                                  ruleIdSun varchar(50) DEFAULT NULL ,
                                  isStartClock int(11) NOT NULL DEFAULT '1' ,
                                  isDelete int(11) DEFAULT '0',
                                  remark varchar(100) DEFAULT NULL ,
                                  define1 varchar(100) DEFAULT NULL ,
                                  define2 varchar(100) DEFAULT NULL ,
                                  createdTime varchar(19) DEFAULT NULL,
                                  createdBy varchar(50) DEFAULT NULL,
                                  lastUpdateTime varchar(19) DEFAULT NULL,
                                  lastUpdateBy varchar(50) DEFAULT NULL,
                                  sysUpdateTime  varchar(20) DEFAULT NULL,
                                  PRIMARY KEY (id)
                                ) ; ");


                // posId is added as varchar(10), while the later pos_salesCoupon.posId is declared
                // varchar(20) with default '00'.
                if (!CheckColumnsExists("posId", "sqlite", "pos_store_table"))
                {
                    dmlBuilder.AppendFormat("ALTER TABLE pos_store_table add COLUMN posId varchar(10);");
                }


                // Existing payments get allowBonus 1, so every payment type allows it until
                // changed.
                if (!CheckColumnsExists("allowBonus", "sqlite", "POS_Payment"))
                {
                    dmlBuilder.AppendFormat("ALTER TABLE POS_Payment add COLUMN allowBonus integer DEFAULT 1;");
                }

                if (!CheckColumnsExists("isAppoint", "sqlite", "POS_Itemext"))
                {
                    dmlBuilder.AppendFormat("ALTER TABLE POS_Itemext add COLUMN isAppoint integer DEFAULT 0;");
                }

                if (!CheckColumnsExists("dftPosId", "sqlite", "POS_Itemext"))
                {
                    dmlBuilder.AppendFormat("ALTER TABLE POS_Itemext add COLUMN dftPosId varchar(50);");
                }

                if (!CheckColumnsExists("presentItemJson", "sqlite", "POS_Itemext"))
                {
                    dmlBuilder.AppendFormat("ALTER TABLE POS_Itemext add COLUMN presentItemJson varchar(1000);");
                }

                // Declared with four decimal places; SQLite stores these numbers as REAL or
                // INTEGER under numeric affinity, not as fixed-point decimals.
                if (!CheckColumnsExists("performanceAmt", "sqlite", "POS_SalesMan_Bonus"))
                {
                    dmlBuilder.AppendFormat(@"alter table POS_SalesMan_Bonus add column performanceAmt decimal(15,4) DEFAULT 0;");
                }

                if (!CheckColumnsExists("profitAmt", "sqlite", "POS_SalesDetail"))
                {
                    dmlBuilder.AppendFormat(@"alter table POS_SalesDetail add column profitAmt decimal(15,4) DEFAULT 0;");
                }

                // The same column name is checked separately for POS_SalesDetail and POS_SalesH,
                // since a column check applies to one table only.
                if (!CheckColumnsExists("profitAmt", "sqlite", "POS_SalesH"))
                {
                    dmlBuilder.AppendFormat(@"alter table POS_SalesH add column profitAmt decimal(15,4) DEFAULT 0;");
                }

                // Existing store rows take the default 'CHN' for posCode.
                if (!CheckColumnsExists("posCode", "sqlite", "POS_Store"))
                {
                    dmlBuilder.AppendFormat(@"alter table POS_Store add column posCode varchar(10) DEFAULT 'CHN';");

                }

                // sysUpdateTime is NOT NULL with no default, so every insert into this table must
                // supply it.
                dmlBuilder.Append(
                       @"CREATE TABLE IF NOT EXISTS pos_store_table_item (
                                             id varchar(50) NOT NULL,
                                             storeId varchar(50) NOT NULL,
                                             tableId varchar(50) NOT NULL,
                                             itemId varchar(50) NOT NULL,
                                             itemQty decimal(15, 4) NOT NULL,
                                             isCapita int(1) NOT NULL,
                                             isDelete int(1) NOT NULL DEFAULT 0,
                                             deleteTime varchar(19)  DEFAULT NULL,
                                             createdBy varchar(50)  NOT NULL,
                                             createdTime varchar(19)  NOT NULL,
                                             lastUpdateBy varchar(50)  DEFAULT NULL,
                                             lastUpdateTime varchar(19) DEFAULT NULL,
                                             sysUpdateTime datetime(0) NOT NULL,
                                             PRIMARY KEY (id)); ");

                // businessContent is TEXT with no length; tableStatus and isDelete default to 0
                // and are NOT NULL.
                dmlBuilder.Append(@"CREATE TABLE IF NOT EXISTS pos_pre_table (
                                              id varchar(50) NOT NULL,
                                              storeId varchar(50) NOT NULL,
                                              storeSysCode varchar(50),
                                              printNum int DEFAULT 0,
                                              printTime varchar(19) DEFAULT NULL,
                                              tableCode varchar(10) DEFAULT NULL,
                                              tableName varchar(50) DEFAULT NULL,
                                              areaId varchar(50) DEFAULT NULL,
                                              areaCode varchar(10) DEFAULT NULL,
                                              areaName varchar(50) DEFAULT NULL,
                                              personNum int DEFAULT 0,
                                              teaAmt decimal(15,4) DEFAULT NULL,
                                              isUpload int DEFAULT 0,
                                              businessContent TEXT,
                                              tableStatus int NOT NULL DEFAULT 0,
                                              isDelete  int NOT NULL DEFAULT 0,
                                              createdBy varchar(50)  NOT NULL,
                                              createdTime varchar(19)  NOT NULL,
                                              lastUpdateBy varchar(50)  DEFAULT NULL,
                                              lastUpdateTime varchar(19) DEFAULT NULL,
                                              sysUpdateTime datetime(0) NOT NULL,
                                              PRIMARY KEY (id)); ");


                // The coupon table needs salesId, payId, couponDate, couponName, purAmt,
                // createdTime and sysUpdateTime on insert, because they are NOT NULL and have no
                // usable default.
                dmlBuilder.Append(
                    @"CREATE TABLE IF NOT EXISTS pos_salesCoupon (
                                id varchar(50) NOT NULL,
                                storeId varchar(50) NOT NULL,
                                storeSysCode varchar(50) DEFAULT NULL,
                                salesId  varchar(50) NOT NULL,
                                payId  varchar(50) NOT NULL ,
                                posId varchar(20) NOT NULL DEFAULT'00',
                                couponDate varchar(10) NOT NULL,
                                itemType varchar(2) DEFAULT NULL,
                                couponCode varchar(100) DEFAULT NULL,
                                couponName varchar(50) NOT NULL,
                                faceAmt decimal(10,2) DEFAULT NULL,
                                itemAmt decimal(10,2) DEFAULT NULL,
                                purAmt decimal(10,2) NOT NULL ,
                                skuId varchar(64) DEFAULT NULL,
                                consumeNum int(5) DEFAULT 1,
                                createdTime varchar(20) NOT NULL,
                                createdBy varchar(50) DEFAULT NULL,
                                remark varchar(200) DEFAULT NULL,
                                lastUpdateTime varchar(20) DEFAULT NULL,
                                lastUpdateBy varchar(50) DEFAULT NULL,
	                            IsUpload int(5),
                                sysUpdateTime datetime(0) NOT NULL,
                                PRIMARY KEY (id));");


                // The unquoted default 1 on a char(1) column is stored by SQLite's text affinity
                // as the text '1', so existing rows read '1'.
                if (!CheckColumnsExists("businessIncome", "sqlite", "POS_Payment"))
                {
                    dmlBuilder.AppendFormat(@"alter table POS_Payment add column businessIncome char(1)  DEFAULT 1 ;");
                }

                if (!CheckColumnsExists("paySymbol", "sqlite", "POS_Payment"))
                {
                    // Existing payment rows take '¥' as their symbol, and the C# string carries
                    // that character as-is into the SQL text.
                    dmlBuilder.AppendFormat(@"alter table POS_Payment add column paySymbol varchar(5) DEFAULT '¥';");
                }

                if (!CheckColumnsExists("itemPurPrice", "sqlite", "pos_salescampaign"))
                {
                    dmlBuilder.AppendFormat(@"alter table pos_salescampaign add column itemPurPrice decimal(15,4) DEFAULT 0;");
                }

                if (!CheckColumnsExists("promPurPrice", "sqlite", "pos_salescampaign"))
                {
                    dmlBuilder.AppendFormat(@"alter table pos_salescampaign add column promPurPrice decimal(15,4) DEFAULT 0;");
                }

                // The check uses POS_SalesPay and the ALTER uses pos_salespay; SQLite table names
                // are not case-sensitive, so both refer to the same table.
                if (!CheckColumnsExists("payActAmt", "sqlite", "POS_SalesPay"))
                {
                    dmlBuilder.AppendFormat(@" ALTER TABLE pos_salespay add column payActAmt decimal(20,4) DEFAULT NULL; ");
                }

                // The default is the text '0' written directly after the keyword; SQLite accepts
                // this without a space.
                if (!CheckColumnsExists("isUploadItem", "sqlite", "wp_store_payconfig"))
                {
                    dmlBuilder.AppendFormat(@" ALTER TABLE wp_store_payconfig add column isUploadItem char(1) default'0'; ");
                }

                // autoDisable and the two POS_ItemSpu columns are added without defaults, so
                // existing rows read NULL.
                if (!CheckColumnsExists("autoDisable", "sqlite", "POS_Category"))
                {
                    dmlBuilder.AppendFormat(@" ALTER TABLE POS_Category add column autoDisable varchar(200); ");
                }
                if (!CheckColumnsExists("spufavoriteId", "sqlite", "POS_ItemSpu"))
                {
                    dmlBuilder.AppendFormat(@" ALTER TABLE POS_ItemSpu add column spufavoriteId varchar(50); ");
                }
                if (!CheckColumnsExists("spufavoriteSeqNo", "sqlite", "POS_ItemSpu"))
                {
                    dmlBuilder.AppendFormat(@" ALTER TABLE POS_ItemSpu add column spufavoriteSeqNo varchar(30); ");
                }



                // Logs the version after the bump, so an upgrade from 2024040201 logs 2024040202;
                // this runs only when the command is actually built.
                Log.SaveLogByBusiness(string.Format("升级:ThirtyTwoCommand(),dbVer:{0}", dbVer));
                // The command is created only inside the version branch, so callers that get null
                // must not try to run it.
                dbCommand = new DBSQLCommand();
                // The whole script goes out as one SQL string; the caller runs every statement in
                // it, in the order they were appended.
                dbCommand.Sql = dmlBuilder.ToString();
                // All values are literals in the SQL text, so no parameters are bound.
                dbCommand.Parameters = null;
            }

            // Returns either the built script with dbVer already advanced, or null with dbVer left
            // as it came in.
            return dbCommand;
        }

    }
}
