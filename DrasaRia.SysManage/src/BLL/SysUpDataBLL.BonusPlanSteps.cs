/*
 * Builds the SQLite schema-upgrade batches for three data-version steps of SysUpDataBLL. Each step
 * method takes the current data version by ref. When that version is below its threshold (or, for
 * the later two steps, equal to it), the method moves dbVer to the threshold plus one. It then
 * collects into one StringBuilder a statement recording that version in POS_CurrentVersion, an
 * ALTER TABLE ADD COLUMN for each column CheckColumnsExists reports missing, CREATE TABLE IF NOT
 * EXISTS statements and a few data updates. The batch comes back as a parameterless DBSQLCommand;
 * a step whose threshold is already passed returns null and leaves dbVer unchanged. Column checks,
 * and one POS_MenuItem update, run immediately while a batch is built, so they see the schema as
 * it was before any returned batch executes.
 */
using DrasaRia.TData;
using DrasaRia.TLog;
using System.Text;

namespace DrasaRia.SysManage.BLL
{
    public partial class SysUpDataBLL
    {
        /// <summary>
        /// Step to data version 2021060102. The test is strictly below 2021060101, so a database
        /// whose version is exactly 2021060101 gets no batch from this step. Example: entering with
        /// 2021050000 passes the test, the SQL records '2021060102', and dbVer leaves the method as
        /// 2021060102.
        /// </summary>
        private DBSQLCommand TwentyNineCommand(ref long dbVer, string strStoreId)
        {
            // Stays null when the version test fails, so in that case the method returns null and
            // produces no SQL at all.
            DBSQLCommand command = null;
            // Every statement of this step is appended here, each ending in a semicolon, so the
            // result is one multi-statement SQL text carried by a single command.
            StringBuilder strSQL = new StringBuilder();

            //添加根据条件加列,用于数据版本升级
            if (dbVer < 2021060101)
            {
                // The threshold is assigned before the increment, so whatever lower version came
                // in, the recorded version is always the threshold plus one. Through ref, the
                // caller sees that same 2021060102 afterwards.
                dbVer = 2021060101;
                // The ++ runs while the format argument is evaluated, so the string written into
                // POS_CurrentVersion equals the final value of dbVer, not the threshold.
                strSQL.AppendFormat(@"UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);

                // SQLite's ALTER TABLE ADD COLUMN fails when the column already exists, so each
                // add is guarded. The check runs now against the current schema, not when the
                // batch later executes.
                if (!this.CheckColumnsExists("isUpload", "sqlite", "POS_SalesH_ext"))
                {
                    // AppendFormat with no arguments acts like Append here, because this text
                    // contains no braces to treat as format items.
                    strSQL.AppendFormat(@"alter table POS_SalesH_ext add COLUMN isUpload int DEFAULT 0 ;");
                }

                // Existing pay-config rows receive isDelete 0 from the column default.
                if (!this.CheckColumnsExists("isDelete", "sqlite", "WP_STORE_PayConfig"))
                {
                    strSQL.AppendFormat(@"alter table  WP_STORE_PayConfig  add COLUMN  isDelete int DEFAULT 0;");
                }

                if (!this.CheckColumnsExists("limitDisSameItem", "sqlite", "POS_PromH"))
                {
                    // Unlike most added flags, limitDisSameItem defaults to 1, so every promotion
                    // header already in the table reads 1 after the upgrade.
                    strSQL.AppendFormat(@"ALTER TABLE POS_PromH ADD COLUMN  limitDisSameItem integer DEFAULT 1;");
                }
                if (!this.CheckColumnsExists("discRateValue", "sqlite", "POS_PromH"))
                {
                    // SQLite does not enforce the (8,2) precision. The declared type only sets
                    // numeric affinity, so the stored value is whatever is written.
                    strSQL.AppendFormat(@"ALTER TABLE POS_PromH ADD COLUMN  discRateValue decimal(8,2) DEFAULT 0.00;");
                }
                // The four hand-over totals are checked and added one at a time, so a table that
                // already has some of them only receives the missing ones.
                if (!this.CheckColumnsExists("ttlCustCardFeeAmt", "sqlite", "pos_handoverh"))
                {
                    strSQL.AppendFormat(@"alter table pos_handoverh add column ttlCustCardFeeAmt decimal(15,2) DEFAULT 0.00;");
                }
                if (!this.CheckColumnsExists("ttlCustCardFeeQty", "sqlite", "pos_handoverh"))
                {
                    strSQL.AppendFormat(@"alter table pos_handoverh add column ttlCustCardFeeQty int DEFAULT 0 ;");
                }
                if (!this.CheckColumnsExists("ttlPrecardAmt", "sqlite", "pos_handoverh"))
                {
                    strSQL.AppendFormat(@"alter table pos_handoverh add column ttlPrecardAmt decimal(10,4) DEFAULT 0.0000 ;");
                }
                if (!this.CheckColumnsExists("ttlPrecardQty", "sqlite", "pos_handoverh"))
                {
                    strSQL.AppendFormat(@"alter table pos_handoverh add column ttlPrecardQty int DEFAULT 0 ;");
                }
                if (!this.CheckColumnsExists("shoppeFixedRate", "sqlite", "pos_promItem"))
                {
                    strSQL.AppendFormat(@"alter table pos_promItem add COLUMN  shoppeFixedRate decimal(8,2) DEFAULT 0 ;");
                }
                // The two batch-stock columns default to null, so existing stock-ledger rows keep
                // no batch reference until new data fills it.
                if (!this.CheckColumnsExists("batchStockId", "sqlite", "pos_stockledger"))
                {
                    strSQL.AppendFormat(@"alter table pos_stockledger add COLUMN  batchStockId varchar(50) DEFAULT null ;");
                }
                if (!this.CheckColumnsExists("batchStockNo", "sqlite", "pos_stockledger"))
                {
                    strSQL.AppendFormat(@"alter table pos_stockledger add COLUMN  batchStockNo varchar(50) DEFAULT null ;");
                }
                /* 门店数据字典 pos_store_dictitem*/
                strSQL.Append(@"CREATE TABLE IF NOT EXISTS pos_store_dictitem(
                                                id varchar(50) NOT NULL,
                                                storeId varchar(50) NOT NULL,
                                                typeNo varchar(50) NOT NULL,
                                                dictName varchar(50) NOT NULL,
                                                dictValue varchar(50) DEFAULT NULL,
                                                dictValueType varchar(1) DEFAULT NULL,
                                                groupName varchar(20) DEFAULT NULL,
                                                remark varchar(100) DEFAULT NULL,
                                                status integer NOT NULL DEFAULT 1,
                                                isAllowCreateOrDelete char(1) DEFAULT 1,
                                                isAllowUpdate char(1) DEFAULT 1,
                                                define1 varchar(100) DEFAULT NULL,
                                                define2 varchar(100) DEFAULT NULL,
                                                sortNo  integer NOT NULL DEFAULT 0,
                                                isDelete integer DEFAULT 0,
                                                orgCopyId varchar(50) DEFAULT NULL,
                                                createdTime varchar(19) DEFAULT NULL,
                                                createdBy varchar(50) DEFAULT NULL,
                                                createdByName varchar(50) DEFAULT NULL,
                                                sysUpdateTime varchar(50) DEFAULT NULL,
                                                PRIMARY KEY (id));");

                // Before this check, the pos_store_dictitem table is created unconditionally. IF
                // NOT EXISTS makes that harmless when the table is already present, and the column
                // adds then resume.
                if (!this.CheckColumnsExists("IsEtStoreElecSuccess", "sqlite", "POS_SalesH"))
                {
                    // The default 0 is given unquoted on a varchar(1) column, so SQLite stores it
                    // with text affinity as '0'.
                    strSQL.AppendFormat(@"alter table POS_SalesH add COLUMN  IsEtStoreElecSuccess varchar(1) DEFAULT 0 ;");
                }
                if (!this.CheckColumnsExists("newSalesDB", "sqlite", "POS_Store"))
                {
                    // POS_Store gets newSalesDB with text default '0' for all existing store rows.
                    strSQL.AppendFormat(@"alter table POS_Store add column newSalesDB varchar(1) DEFAULT '0';");
                }
                // The check uses "IsUpload" while the statement adds isUpload. SQLite column names
                // are case-insensitive, so both spellings name the same column.
                if (!this.CheckColumnsExists("IsUpload", "sqlite", "pos_store_area"))
                {
                    strSQL.AppendFormat(@"alter table pos_store_area add column isUpload integer DEFAULT 0;");
                }
                if (!this.CheckColumnsExists("IsUpload", "sqlite", "pos_store_table"))
                {
                    strSQL.AppendFormat(@"alter table pos_store_table add column isUpload integer DEFAULT 0;");
                }
                if (!this.CheckColumnsExists("allowRecharge", "sqlite", "pos_payment"))
                {
                    // SQLite accepts ADD without the COLUMN keyword, so this adds allowRecharge
                    // with default '1' like the other statements.
                    strSQL.AppendFormat(@"alter table pos_payment add allowRecharge varchar(1) DEFAULT '1';"); 
                }

                // Append, not AppendFormat, keeps {0} literally in the stored template text. With
                // AppendFormat and no arguments, {0} would be read as a format item and raise a
                // FormatException. The update is unconditional, so it overwrites Content and
                // SrcContent of the listed document types on every run of this step.
                strSQL.Append(@"UPDATE POS_PrintTemplate SET Content='促销日期:{0}',SrcContent='促销日期:{0}'  WHERE DocType IN ('L0','L99','L99_1','L99_2','L99_3','L99_4','T0','T1','T2','T99') AND ContentName IN ('PromStartDate'); ");

                // Same rewrite for the promotion end-date line. The {0} stays in the stored
                // template as a placeholder for later formatting.
                strSQL.Append(@"UPDATE POS_PrintTemplate SET Content='至{0}',SrcContent='至{0}'  WHERE DocType IN ('L0','L99','L99_1','L99_2','L99_3','L99_4','T0','T1','T2','T99') AND ContentName IN ('PromEndDate'); ");
                // Logs the already incremented version, for example 2021060102, before the batch
                // has run, so the log line does not prove execution.
                Log.SaveLogByBusiness($"升级:TwentyNineCommand(),dbVer:{dbVer}");

                // The command only carries the text. This method executes nothing itself apart
                // from the column checks.
                command = new DBSQLCommand();
                command.Sql = strSQL.ToString();
                // All values are literals embedded in the SQL, so no parameters are attached.
                command.Parameters = null;

            }
            // Null when the step was skipped, otherwise the full batch for this version.
            return command;

        }
        /// <summary>
        /// Step to data version 2021080101. The test is less-or-equal, so a dbVer exactly at
        /// 2021080100 still runs. Example: 2021060102 from the previous step passes and ends at
        /// 2021080101. A later call with 2021080101 fails the test and returns null.
        /// </summary>
        private DBSQLCommand ThirtyCommand(ref long dbVer, string strStoreId)
        {
            // Null unless the version test passes.
            DBSQLCommand command = null;
            StringBuilder strSQL = new StringBuilder();

            //添加根据条件加列,用于数据版本升级
            if (dbVer <= 2021080100)
            {
                // Same pattern as the previous step: the threshold 2021080100 becomes 2021080101
                // through the increment, both in the SQL and in dbVer.
                dbVer = 2021080100;
                strSQL.AppendFormat(@"UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);

                // ADD without COLUMN is valid SQLite syntax. Existing hand-over rows get openQxNum
                // 0.
                if (!this.CheckColumnsExists("openQxNum", "sqlite", "pos_handoverh"))
                {
                    strSQL.AppendFormat(@"alter table pos_handoverh add openQxNum int DEFAULT 0 ;");
                }
                if (!this.CheckColumnsExists("exType", "sqlite", "pos_custexitemdetail"))
                {
                    // Existing exchange-detail rows get exType 'goods' from the default. The
                    // columns added after it have no default and stay null.
                    strSQL.AppendFormat(@"alter table pos_custexitemdetail add COLUMN exType varchar(10) DEFAULT'goods';");
                }
                if (!this.CheckColumnsExists("itemName", "sqlite", "pos_custexitemdetail"))
                {
                    strSQL.AppendFormat(@"  alter table pos_custexitemdetail add COLUMN itemName varchar(100);");
                }
                if (!this.CheckColumnsExists("custPhone", "sqlite", "pos_custexitemdetail"))
                {
                    strSQL.AppendFormat(@"  alter table pos_custexitemdetail add COLUMN custPhone varchar(50);");
                }
                if (!this.CheckColumnsExists("cashierId", "sqlite", "pos_custexitemdetail"))
                {
                    strSQL.AppendFormat(@"  alter table pos_custexitemdetail add COLUMN cashierId varchar(50);");
                }
                if (!this.CheckColumnsExists("cashierCode", "sqlite", "pos_custexitemdetail"))
                {
                    strSQL.AppendFormat(@" alter table pos_custexitemdetail add COLUMN cashierCode varchar(30);");
                }
                if (!this.CheckColumnsExists("cashierName", "sqlite", "pos_custexitemdetail"))
                {
                    strSQL.AppendFormat(@"   alter table pos_custexitemdetail add COLUMN cashierName varchar(30);");
                }
                // pos_salesman_bonus gains transTime as a 19-character text column, the same width
                // used for the time columns elsewhere in this step.
                if (!this.CheckColumnsExists("transTime", "sqlite", "pos_salesman_bonus"))
                {
                    strSQL.AppendFormat(@" alter table pos_salesman_bonus add COLUMN transTime varchar(19);");
                }
                if (!this.CheckColumnsExists("itemSource", "sqlite", "POS_Item"))
                {
                    strSQL.AppendFormat(@" alter table POS_Item add COLUMN itemSource varchar(10);");
                }
                if (!this.CheckColumnsExists("SoldoutNum", "sqlite", "POS_Item"))
                {
                    strSQL.AppendFormat(@" alter table POS_Item add COLUMN SoldoutNum decimal(14,2) DEFAULT 0 ;");
                }
                // Adds the same batch-stock pair that the previous step added to pos_stockledger,
                // this time to the sales detail table.
                if (!this.CheckColumnsExists("batchStockId", "sqlite", "POS_SalesDetail"))
                {
                    strSQL.AppendFormat(@" alter table POS_SalesDetail add COLUMN batchStockId varchar(50) ;");
                }
                if (!this.CheckColumnsExists("batchStockNo", "sqlite", "POS_SalesDetail"))
                {
                    strSQL.AppendFormat(@" alter table POS_SalesDetail add COLUMN batchStockNo varchar(50) ;");
                }
                if (!this.CheckColumnsExists("businessCode", "sqlite", "POS_Category"))
                {
                    // Existing categories get businessCode '1', the same default used by
                    // pos_salesDetailBonus below.
                    strSQL.AppendFormat(@" alter table POS_Category add COLUMN businessCode varchar(1) DEFAULT '1' ;");
                }

                // Six print-layout columns are added to POS_PrintTemplate with no default, so
                // existing templates hold null until values are written.
                if (!this.CheckColumnsExists("PageHeight", "sqlite", "POS_PrintTemplate"))
                {
                    strSQL.AppendFormat(@"ALTER TABLE POS_PrintTemplate add column PageHeight integer; ");
                }
                if (!this.CheckColumnsExists("PageWidth", "sqlite", "POS_PrintTemplate"))
                {
                    strSQL.AppendFormat(@"ALTER TABLE POS_PrintTemplate add column PageWidth integer; ");
                }
                if (!this.CheckColumnsExists("TagRows", "sqlite", "POS_PrintTemplate"))
                {
                    strSQL.AppendFormat(@"ALTER TABLE POS_PrintTemplate add column TagRows integer; ");
                }
                if (!this.CheckColumnsExists("TagCols", "sqlite", "POS_PrintTemplate"))
                {
                    strSQL.AppendFormat(@"ALTER TABLE POS_PrintTemplate add column TagCols integer; ");
                }

                if (!this.CheckColumnsExists("LabelGap", "sqlite", "POS_PrintTemplate"))
                {
                    strSQL.AppendFormat(@"ALTER TABLE POS_PrintTemplate add column LabelGap integer; ");
                }
                if (!this.CheckColumnsExists("CodeBaseWidth", "sqlite", "POS_PrintTemplate"))
                {
                    strSQL.AppendFormat(@"ALTER TABLE POS_PrintTemplate add column CodeBaseWidth integer; ");
                }
                // POS_Item gains SysUpdateTime here. The next step adds the same column to many
                // other tables but not to POS_Item.
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "POS_Item"))
                {
                    strSQL.AppendFormat(@" alter table POS_Item add COLUMN SysUpdateTime varchar(19) DEFAULT NULL;");
                }
                // The favorite id and sequence columns are added independently, so an item table
                // that has one of them only gets the other.
                if (!this.CheckColumnsExists("favoriteId", "sqlite", "POS_Item"))
                {
                    strSQL.AppendFormat(@" alter table POS_Item add COLUMN favoriteId varchar(50) DEFAULT NULL;");
                }
                if (!this.CheckColumnsExists("favoriteSeqNo", "sqlite", "POS_Item"))
                {
                    strSQL.AppendFormat(@" alter table POS_Item add COLUMN favoriteSeqNo varchar(30) DEFAULT NULL;");

                }

                //会员经济提成
                strSQL.Append(@"CREATE TABLE IF NOT EXISTS pos_beauty (
                id varchar(100) NOT NULL,
                storeId varchar(50),
                tableNo varchar(20),
                posId varchar(2),
                custId varchar(50),
                custCode varchar(50),
                custName varchar(30),
                bonus TEXT,
                shopSalesAmt decimal(15,2),
                createDate varchar(10),
                createTime varchar(19),
                isUpload integer,
                isDelete integer,
                PRIMARY KEY (id)); ");

                //岗位提成方案
                strSQL.Append(@"CREATE TABLE IF NOT EXISTS pos_bonus_planH(
                id varchar(50) NOT NULL,
                planCode varchar(10) NOT NULL,
                storeId varchar(50) NOT NULL,
                planName  varchar(30) NOT NULL,
                remark varchar(100) DEFAULT NULL,
                isDelete integer DEFAULT 0,
                createdTime varchar(19) DEFAULT NULL,
                createdBy varchar(50) DEFAULT NULL,
                lastUpdateTime varchar(19) DEFAULT NULL,
                lastUpdateBy varchar(50) DEFAULT NULL,
                sysUpdateTime varchar(19) DEFAULT NULL,
                PRIMARY KEY (id)); ");

                // 岗位方案明细
                strSQL.Append(@"CREATE TABLE IF NOT EXISTS pos_bonus_plandetail (
                id varchar(50) NOT NULL,
                storeId varchar(50) NOT NULL,
                bonusType varchar(5) NOT NULL,
                bonusPlanId varchar(50) NOT NULL,
                itemType varchar(10) NOT NULL DEFAULT 'none',
                workType char(1) DEFAULT NULL,  
                itemId varchar(50) NOT NULL,
                itemCode varchar(50) NOT NULL,
                itemName varchar(50) NOT NULL,
                cond1 varchar(50) DEFAULT NULL,
                cond2 varchar(50) DEFAULT NULL,
                cond3 varchar(50) DEFAULT NULL,
                tcType varchar(1) DEFAULT NULL,
                tcValue1 decimal(8,2) DEFAULT NULL,
                tcValue2 decimal(8,2) DEFAULT NULL,
                tcValue3 decimal(8,2) DEFAULT NULL,
                isDelete integer DEFAULT 0,
                createdTime varchar(19) DEFAULT NULL,
                createdBy varchar(50) DEFAULT NULL,
                lastUpdateTime varchar(19) DEFAULT NULL,
                lastUpdateBy varchar(50) DEFAULT NULL,
                sysUpdateTime varchar(19) DEFAULT NULL,
                PRIMARY KEY (id));");

                //拓展员工岗明细 
                strSQL.Append(@"CREATE TABLE if NOT EXISTS pos_staff_work_rel (
                id varchar(50) NOT NULL,
                staffWorkId varchar(50) NOT NULL,
                staffId varchar(50) NOT NULL,
                storeId varchar(50) NOT NULL,
                sysUpdateTime varchar(19) NULL,
                PRIMARY KEY (id));");

                //销售明细提成

                strSQL.Append(@"CREATE TABLE if NOT EXISTS pos_salesDetailBonus (
                id varchar(100) NOT NULL,
                storeId varchar(50) NOT NULL,
                storeSysCode varchar(50) NOT NULL,
                businessCode varchar(1) DEFAULT '1',
                itemId varchar(100) DEFAULT NULL,
                itemName varchar(100) DEFAULT NULL,
                categoryId varchar(100) DEFAULT NULL,
                categoryCode varchar(100) DEFAULT NULL,
                categoryName varchar(100) DEFAULT NULL,
                brandId varchar(100) DEFAULT NULL,
                brandName varchar(100) DEFAULT NULL,
                custId varchar(50),
                custCode varchar(50),
                custName varchar(30),
                switchGuest int(1) DEFAULT 0,
                switchMr int(1) DEFAULT 0,
                performanceRatio decimal(15,4) NOT NULL DEFAULT '0.0000',
                performanceAmt decimal(15,4) NOT NULL DEFAULT '0.0000',
                royaltyRatio decimal(15,4) NOT NULL DEFAULT '0.0000',
                royaltyAmt decimal(15,4) NOT NULL DEFAULT '0.0000',
                salesPrice decimal(15,4) NOT NULL DEFAULT '0.0000',
                retailAmt decimal(15,4) NOT NULL DEFAULT '0.0000',
                realSalesAmt decimal(15,4) NOT NULL DEFAULT '0.0000',
                campaignAmt decimal(15,4) NOT NULL DEFAULT '0.0000',
                costPrice decimal(8,2) DEFAULT '0.00',
                costAmt decimal(8,2) DEFAULT '0.0000',
                salesQty decimal(15,4) NOT NULL,
                salesmanId varchar(50) NOT NULL,
                salesmanCode varchar(30) DEFAULT NULL,
                salesmanName varchar(50) DEFAULT NULL,
                transDetailId varchar(50) DEFAULT NULL,
                transType varchar(20) NOT NULL,
                transId varchar(50) NOT NULL,
                transCode varchar(50) NOT NULL,
                transTime varchar(19) NOT NULL,
                status int(1) DEFAULT 0,
                payType int(1) DEFAULT NULL,
                workTtlQty int(2) DEFAULT NULL,
                workSortNo int(2) DEFAULT NULL,
                custBelongManId varchar(50) DEFAULT NULL,
                custBelongManCode varchar(30) DEFAULT NULL,
                custBelongManName varchar(50) DEFAULT NULL,
                staffWorkId varchar(50) DEFAULT NULL,
                staffWorkName varchar(50) DEFAULT NULL,
                workType int(1) DEFAULT NULL,
                remark varchar(100) DEFAULT NULL,
                batchId varchar(100) DEFAULT NULL,
                processTime varchar(19) DEFAULT NULL,
                sysUpdateTime varchar(19) DEFAULT NULL,
                isUpload integer(1) DEFAULT 0,
                PRIMARY KEY (id));");
                // Like the bonus tables before it, pos_itemgroup is created only if absent, so
                // re-running the step does not disturb an existing table or its rows.
                strSQL.Append(@"CREATE TABLE IF NOT EXISTS pos_itemgroup (
                                              id varchar(50) NOT NULL,
                                              groupCode varchar(20) NOT NULL,
                                              storeId varchar(50) NOT NULL,
                                              groupName varchar(50) NULL,
                                              code varchar(20) NULL,
                                              name varchar(50) NOT NULL,
                                              createdTime varchar(50) NOT NULL,
                                              createdBy varchar(50) DEFAULT NULL,
                                              isDelete int(1) NULL DEFAULT '0',
                                              lastUpdateTime varchar(50) DEFAULT NULL,
                                              lastUpdateBy varchar(50) DEFAULT NULL,
                                              SysUpdateTime varchar(19) NOT NULL,
                                              sortNo int,
                                              PRIMARY KEY (id)); ");
                // Last column add of this step; it gives existing customers isWhole '0'.
                if (!this.CheckColumnsExists("isWhole", "sqlite", "pos_customer"))
                {
                    strSQL.AppendFormat(@" alter table pos_customer add COLUMN isWhole varchar(1) DEFAULT '0' ;");
                }
                //首页展示模块配置数据升级
                ExecuteColumnInfo();

                // Logged after ExecuteColumnInfo has already run but before the returned batch
                // executes.
                Log.SaveLogByBusiness($"升级:ThirtyCommand(),dbVer:{dbVer}");

                // Packs the batch. The menu-item update above is not part of it, since that update
                // has already executed.
                command = new DBSQLCommand();
                command.Sql = strSQL.ToString();
                command.Parameters = null;

            }
            // Null when skipped, otherwise this step's batch.
            return command;
        }
        /// <summary>
        /// 首页展示模块（POS_MenuItem）配置数据升级：旧数据未设置的启用标识、排序号补为默认值，首页按 Disabled=0 读取
        /// </summary>
        private void ExecuteColumnInfo()
        {
            // Executes directly through the SQL helper instead of being appended to strSQL. It
            // therefore runs while ThirtyCommand is building its batch, whether or not that batch
            // is ever executed. Both UPDATEs touch only NULL rows, so running them again changes
            // nothing.
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("UPDATE POS_MenuItem SET Disabled=0 WHERE Disabled IS NULL; UPDATE POS_MenuItem SET SortNo=0 WHERE SortNo IS NULL;", null);
        }
        /// <summary>
        /// Step to data version 2022010101, with the same less-or-equal test. Example: 2021080101
        /// from the previous step passes, the SQL records '2022010101', and dbVer returns as
        /// 2022010101. Any value above 2022010100 makes the method return null.
        /// </summary>
        private DBSQLCommand ThirtyOneCommand(ref long dbVer, string strStoreId)
        {
            // Null unless the version test passes.
            DBSQLCommand command = null;
            StringBuilder strSQL = new StringBuilder();

            if (dbVer <= 2022010100)
            {
                // Threshold then increment, as in the earlier steps, so the stored version and
                // dbVer both end at 2022010101.
                dbVer = 2022010100;
                strSQL.AppendFormat(@"UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);
                // SysUpdateTime is added as plain varchar(19) without a default to a series of
                // tables. Each table is checked on its own, so existing rows keep null until they
                // are next updated.
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "pos_storeparam"))
                {
                    strSQL.AppendFormat(@"alter table pos_storeparam add COLUMN SysUpdateTime varchar(19);");
                }
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "POS_PrintTemplate"))
                {
                    strSQL.AppendFormat(@"alter table POS_PrintTemplate add COLUMN SysUpdateTime varchar(19);");
                }
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "POS_PromH"))
                {
                    strSQL.AppendFormat(@"alter table POS_PromH add COLUMN SysUpdateTime varchar(19); ");
                }
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "POS_PromItem"))
                {
                    strSQL.AppendFormat(@"alter table POS_PromItem add COLUMN SysUpdateTime varchar(19); ");
                }
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "POS_Category"))
                {
                    strSQL.AppendFormat(@"alter table POS_Category add COLUMN SysUpdateTime varchar(19); ");
                }
                
                
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "POS_Brand"))
                {
                    strSQL.AppendFormat(@"alter table POS_Brand add COLUMN SysUpdateTime varchar(19); ");
                }
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "POS_Unit"))
                {
                    strSQL.AppendFormat(@"alter table POS_Unit add COLUMN SysUpdateTime varchar(19); ");
                }
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "pos_itemext"))
                {
                    strSQL.AppendFormat(@"alter table pos_itemext add COLUMN SysUpdateTime varchar(19); ");
                }
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "pos_itemspu"))
                {
                    strSQL.AppendFormat(@" alter table pos_itemspu add COLUMN SysUpdateTime varchar(19); ");
                }
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "pos_itemmulticode"))
                {
                    strSQL.AppendFormat(@" alter table pos_itemmulticode add COLUMN SysUpdateTime varchar(19); ");
                }
                
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "POS_Vendor"))
                {
                    strSQL.AppendFormat(@" alter table POS_Vendor add COLUMN SysUpdateTime varchar(19);");
                }
                if (!this.CheckColumnsExists("SysUpdateTime", "sqlite", "POS_ItemCommeal"))
                {
                    strSQL.AppendFormat(@" alter table POS_ItemCommeal add COLUMN SysUpdateTime varchar(19);");
                }
                // IsUpload defaults to 0, so existing spu images start as 0 in this flag.
                if (!this.CheckColumnsExists("IsUpload", "sqlite", "pos_itemspu_image"))
                {
                    strSQL.AppendFormat(@" alter table pos_itemspu_image add COLUMN IsUpload integer DEFAULT 0;");
                }
                

                // Existing stock-ledger rows get SalesAmt 0 rather than null.
                if (!this.CheckColumnsExists("SalesAmt", "sqlite", "POS_StockLedger"))
                {
                    strSQL.AppendFormat(@" alter table POS_StockLedger add COLUMN SalesAmt decimal(15,4) DEFAULT 0;");
                }
                //购销商品采购单位
                if (!this.CheckColumnsExists("purStsUnitName", "sqlite", "pos_itemext"))
                {
                    strSQL.AppendFormat(@" alter table pos_itemext add COLUMN purStsUnitName varchar(10);");
                }
                //大客户调货外部单号
                if (!this.CheckColumnsExists("externCode", "sqlite", "pos_item"))
                {
                    // The same externCode column is added to the item, sales detail and stock
                    // ledger tables, each guarded by its own check.
                    strSQL.AppendFormat(@" alter table pos_item add COLUMN externCode varchar(50);");
                }
                if (!this.CheckColumnsExists("externCode", "sqlite", "pos_salesdetail"))
                {
                    strSQL.AppendFormat(@" alter table pos_salesdetail add COLUMN externCode varchar(50);");
                }
                if (!this.CheckColumnsExists("externCode", "sqlite", "pos_stockledger"))
                {
                    strSQL.AppendFormat(@" alter table pos_stockledger add COLUMN externCode varchar(50);");
                }
                // Four minPg columns are added to pos_salesdetail one by one. Only minPgQty has a
                // default, so existing rows get 0 there and null in the other three.
                if (!this.CheckColumnsExists("minPgItemId", "sqlite", "pos_salesdetail"))
                {
                    strSQL.AppendFormat(@" alter table pos_salesdetail add COLUMN minPgItemId varchar(50);");
                }
                if (!this.CheckColumnsExists("minPgItemCode", "sqlite", "pos_salesdetail"))
                {
                    strSQL.AppendFormat(@" alter table pos_salesdetail add COLUMN minPgItemCode varchar(30);");
                }
                if (!this.CheckColumnsExists("minPgItemName", "sqlite", "pos_salesdetail"))
                {
                    strSQL.AppendFormat(@" alter table pos_salesdetail add COLUMN minPgItemName varchar(50);");
                }
                if (!this.CheckColumnsExists("minPgQty", "sqlite", "pos_salesdetail"))
                {
                    strSQL.AppendFormat(@" alter table pos_salesdetail add COLUMN minPgQty decimal(15,4) DEFAULT 0;");
                }
                // mapCode has no default, while stkmapCode below defaults to '0'.
                if (!this.CheckColumnsExists("mapCode", "sqlite", "POS_Itemext"))
                {
                    strSQL.AppendFormat(@" alter table POS_Itemext add COLUMN mapCode varchar(100);");
                }

                if (!this.CheckColumnsExists("stkmapCode", "sqlite", "POS_Itemext"))
                {
                    strSQL.AppendFormat(@" alter table POS_Itemext add COLUMN stkmapCode varchar(2) DEFAULT '0';");
                }
                // The two hand-over amounts default to 0, so totals read from existing hand-over
                // rows are not null.
                if (!this.CheckColumnsExists("custReturnAmt", "sqlite", "POS_HandoverH"))
                {
                    strSQL.AppendFormat(@"ALTER TABLE POS_HandoverH ADD COLUMN custReturnAmt decimal(15,4) DEFAULT 0; ");
                }
                if (!this.CheckColumnsExists("custProAmt", "sqlite", "POS_HandoverH"))
                {
                    strSQL.AppendFormat(@"ALTER TABLE POS_HandoverH ADD COLUMN custProAmt decimal(15,4) DEFAULT 0; ");
                }
                // pos_cust_product_ledger gains transNo with no default.
                if (!this.CheckColumnsExists("transNo", "sqlite", "pos_cust_product_ledger"))
                {
                    strSQL.AppendFormat(@"ALTER TABLE pos_cust_product_ledger ADD COLUMN transNo varchar(50);");
                }
                if (!this.CheckColumnsExists("tagTemplate", "sqlite", "POS_Store_Printer"))
                {
                    strSQL.AppendFormat(@"alter table POS_Store_Printer add column tagTemplate varchar(20);");
                }

                // bindingStatus is a wide text column with no default.
                if (!this.CheckColumnsExists("bindingStatus", "sqlite", "POS_Store"))
                {
                    strSQL.AppendFormat(@" ALTER TABLE POS_Store  ADD COLUMN bindingStatus varchar(200);  ");
                }

                // IsUpload is NOT NULL with no default in this new table, so every insert into
                // POS_StoreLinkagesParam must supply it. Id alone is the primary key.
                strSQL.Append(@"CREATE TABLE IF NOT EXISTS POS_StoreLinkagesParam (
                                             Id varchar(100) NOT NULL,
                                             StoreId varchar(50) NOT NULL,
                                             ParamKey varchar(50) NOT NULL,
                                             ParamValue varchar(200),
                                             ParamType varchar(50),
                                             IsUpload integer NOT NULL,
                                             LastUpdateTime varchar(19),
                                             LastUpdateBy varchar(50),
                                             SysUpdateTime varchar(19),
                                             PRIMARY KEY (Id)); ");

                // Logs the incremented version, 2022010101, before the batch is run.
                Log.SaveLogByBusiness($"升级:ThirtyOneCommand(),dbVer:{dbVer}");

                // Same packaging as the other steps: one SQL text, no parameters.
                command = new DBSQLCommand();
                command.Sql = strSQL.ToString();
                command.Parameters = null;

            }
            // Null when dbVer was already past 2022010100, otherwise this step's batch.
            return command;
        }
    }
}
