/*
 * Builds SQLite schema-upgrade batches for several database versions, each returned as one
 * DBSQLCommand whose Sql holds many semicolon-separated statements. Four of the builders compare
 * the ref version with a threshold and return null when the database is already at or past it.
 * Otherwise they set the version to the threshold plus one, write that value to POS_CurrentVersion
 * and collect column, table and index changes. Each ALTER or CREATE INDEX is appended only when
 * CheckColumnsExists or CheckIndexExists returns false, and those checks run while the text is
 * built, before any statement of the batch executes. TwentyTwoCommand has no version test and
 * always returns a command.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.SysManage.BLL
{
    public partial class SysUpDataBLL
    {
        /// <summary>
        /// Returns null and leaves dbVer untouched when dbVer is already 2019082301 or higher.
        /// Otherwise dbVer comes back as 2019082302. For example, an input of 2019070101 is raised
        /// to 2019082301 and then pre-incremented inside the version UPDATE.
        /// </summary>
        private DBSQLCommand TwentiethCommand(ref long dbVer, string strStoreId)
        {
            // Stays null unless the version test passes, so a database at or above the threshold
            // gets no SQL from this step.
            DBSQLCommand cmd = null;
            StringBuilder sbSql = new StringBuilder();
            // The test is a strict less-than, so a stored 2019082301 skips the step, while
            // anything lower runs it.
            if (dbVer < 2019082301)
            {
                // Assigned first and then pre-incremented on the next line, so both the row
                // written to POS_CurrentVersion and the value the caller sees through ref are one
                // above the threshold.
                dbVer = 2019082301;

                // VersionId is written as a quoted string literal built from the long. The UPDATE
                // has no WHERE clause, so every row of POS_CurrentVersion receives the new value.
                sbSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);

                //根据Model添加数据库字段
                if (!CheckColumnsExists("SelfNum", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_Item"))
                {
                    // Each ALTER is guarded by its own column check, which takes the column name,
                    // the lowercased enum name "sqlite" and the table. When a check returns true,
                    // nothing is appended for it, so rerunning against a partly upgraded database
                    // emits only the columns still reported missing. SQLite does not enforce the
                    // varchar length.
                    sbSql.AppendFormat("ALTER TABLE pos_Item add COLUMN SelfNum varchar(30) ;");
                }
                if (!CheckColumnsExists("ShopPrice", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesDetail"))
                {
                    // Columns added with DEFAULT 0 read as 0 on sales lines that already exist,
                    // not NULL, because SQLite applies an added column's default to existing rows.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesDetail add COLUMN ShopPrice decimal(15,4) DEFAULT 0 ;");
                }
                if (!CheckColumnsExists("ShopAmt", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesDetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesDetail add COLUMN ShopAmt decimal(15,4) DEFAULT 0 ;");
                }
                if (!CheckColumnsExists("SingleRoundAmt", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesH"))
                {
                    // Header-level rounding amount with two decimals. Existing sales headers read
                    // 0 after the ALTER.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesH add COLUMN SingleRoundAmt decimal(15,2) DEFAULT 0 ;");
                }
                if (!CheckColumnsExists("isDelete", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_user"))
                {
                    // The deleted flag is declared as one-character text with default '0', so
                    // existing user rows take the text value '0'.
                    sbSql.AppendFormat("ALTER TABLE pos_user add COLUMN isDelete varchar(1) DEFAULT '0' ;");
                }

                if (!CheckColumnsExists("SortNo", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_PurchaseDetail")) {
                    // The brace style differs from the other checks, but the guard works the same
                    // way: SortNo is appended only when the check returns false.
                    sbSql.AppendFormat("ALTER TABLE POS_PurchaseDetail add COLUMN SortNo int DEFAULT 0 ;");
                }


                if (!CheckColumnsExists("Define1", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesPay"))
                {
                    // Define1, Define2 and SalesTypeName on POS_SalesPay have no default, so
                    // existing payment rows read NULL for all three.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesPay  add column Define1 varchar(50) ;");
                }

                if (!CheckColumnsExists("Define2", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesPay"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesPay  add column Define2 varchar(50) ;");
                }

                if (!CheckColumnsExists("SalesTypeName", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesPay"))
                {
                    sbSql.AppendFormat("alter table POS_SalesPay add column SalesTypeName varchar(20);");
                }

                if (!CheckColumnsExists("FreePoint", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_CustRechargeLedger"))
                {
                    // Points column with two decimals. Existing recharge ledger rows read 0.
                    sbSql.AppendFormat("alter table POS_CustRechargeLedger add column FreePoint decimal(15,2) DEFAULT 0;");
                }

                if (!CheckColumnsExists("OnlinePay", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Payment")) {
                    // The integer flag defaults to 0, so payment methods that already exist read 0
                    // after the upgrade.
                    sbSql.AppendFormat("ALTER TABLE POS_Payment ADD column OnlinePay int  DEFAULT 0  ;");
                }
                if (!CheckColumnsExists("SelfNum", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_StockLedger")) {
                    // An explicit DEFAULT NULL behaves the same as giving no default: existing
                    // stock ledger rows read NULL.
                    sbSql.AppendFormat("alter table POS_StockLedger add column SelfNum varchar(30) DEFAULT NULL;");
                }

                if (!CheckColumnsExists("SelfNum", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesDetail"))
                {
                    // The leading space in the statement is harmless, because statements in the
                    // batch are separated only by their semicolons.
                    sbSql.AppendFormat(" alter table POS_SalesDetail add column SelfNum varchar(30) DEFAULT NULL;");
                }

                //POS_ItemSpu
                if (!CheckColumnsExists("SelfNum", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu")) {sbSql.AppendFormat(" alter table POS_ItemSpu add column SelfNum varchar(30) DEFAULT NULL;"); }
                // ProductionDate is stored as text of up to 19 characters, and ValidityDays as a
                // decimal with no real default, so existing SPU rows read NULL for both. The
                // POS_OSSConfig table created next is appended unconditionally; IF NOT EXISTS
                // makes it a no-op once the table exists.
                if (!CheckColumnsExists("ProductionDate", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu")) { sbSql.AppendFormat(" alter table POS_ItemSpu add column ProductionDate  varchar(19) DEFAULT NULL;"); }
                // POS_OSSConfig is keyed on Bucketname, so inserting a second row with the same
                // bucket name fails on the primary key. Its four main columns are NOT NULL and
                // must be supplied on insert.
                if (!CheckColumnsExists("ValidityDays", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu")) { sbSql.AppendFormat(" alter table POS_ItemSpu add column ValidityDays  decimal(10,2) DEFAULT NULL;"); }

                //POS_OSSConfig
                sbSql.Append(@" CREATE TABLE IF NOT EXISTS POS_OSSConfig
                                            (
	                                             Endpoint             varchar(255) not null,
	                                             AccessKeyId          varchar(255) not null,
	                                             AccessKeySecret      varchar(255) not null,
	                                             Bucketname           varchar(255) not null,
	                                             Define1           		varchar(255) ,
	                                             Define2              varchar(255) ,
	                                             primary key (Bucketname)
                                            );  ");

                // POS_SalesH
                if (!CheckColumnsExists("SingleTTLDiscAmt", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesH"))
                {
                    // The same pair of discount-total columns goes to both POS_SalesH and
                    // POS_SalesDetail, each checked per table, so one table can gain them in a run
                    // where the other already has them.
                    sbSql.AppendFormat(" alter table POS_SalesH add column SingleTTLDiscAmt decimal(15,2) DEFAULT 0;");
                }
                if (!CheckColumnsExists("FullOrderTTLDiscAmt", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesH"))
                {
                    sbSql.AppendFormat(" alter table POS_SalesH add column FullOrderTTLDiscAmt decimal(15,2) DEFAULT 0;");
                }

                //POS_SalesDetail
                if (!CheckColumnsExists("SingleTTLDiscAmt", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesDetail"))
                {
                    // These detail-level discount totals default to 0 for existing sales lines,
                    // matching the header columns added above.
                    sbSql.AppendFormat(" alter table POS_SalesDetail add column SingleTTLDiscAmt decimal(15,2) DEFAULT 0;");
                }
                if (!CheckColumnsExists("FullOrderTTLDiscAmt", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesDetail"))
                {
                    sbSql.AppendFormat(" alter table POS_SalesDetail add column FullOrderTTLDiscAmt decimal(15,2) DEFAULT 0;");
                }

                //POS_ItemSpu  最低价格
                if (!CheckColumnsExists("MinPrice", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
                {
                    // MinPrice is added without a default, so existing SPU rows read NULL here,
                    // not 0 as with most amount columns in this batch.
                    sbSql.AppendFormat(" ALTER TABLE POS_ItemSpu ADD COLUMN MinPrice decimal(15, 2); ");
                }

                // Logs the already-incremented version, for example 2019082302, while only the SQL
                // text has been built. The entry is therefore written before any statement runs.
                DrasaRia.TLog.Log.SaveLogByBusiness("版本升级:" + dbVer);

                // Parameters stays null because every value in this batch is literal, including
                // the version number formatted straight into the UPDATE.
                cmd = new DBSQLCommand();
                cmd.Sql = sbSql.ToString();
                cmd.Parameters = null;
            }

            return cmd;
        }

        /// <summary>
        /// Follows the same pattern as the step above with threshold 2019091801. A lower input ends
        /// as 2019091802 and gets a batch; any other input gets null. Unlike the step above, this
        /// batch binds the store id as a parameter.
        /// </summary>
        private DBSQLCommand TwentyOneCommand(ref long dbVer, string strStoreId)
        {
            DBSQLCommand cmd = null;
            StringBuilder sbSql = new StringBuilder();
            if (dbVer < 2019091801)
            {
                dbVer = 2019091801;

                sbSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);

                //根据Model添加数据库字段
                if (!CheckColumnsExists("IsBold", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_PrintTemplate"))
                {
                    // IsBold is stored as an integer flag, and existing print template rows read
                    // 0.
                    sbSql.AppendFormat(" ALTER TABLE POS_PrintTemplate  ADD COLUMN IsBold integer DEFAULT 0;  ");
                }


                // POS_Item_Changelog declares no primary key, so duplicate ids are not rejected by
                // the table itself. changeType defaults to 'itemCode', and IsDelete and IsUpload
                // default to 0.
                sbSql.Append(@" CREATE TABLE IF NOT EXISTS POS_Item_Changelog
                                            (
                                               id                   varchar(50) not null,
                                               storeId              varchar(50) not null ,
                                               itemCode             varchar(50) not null ,   
                                               itemId               varchar(50) not null ,
                                               changeType           varchar(30) DEFAULT 'itemCode',
                                               beforeChange         varchar(200) ,
                                               afterChange          varchar(200) ,
                                               remark               varchar(100) ,
                                               lastUpdateBy         varchar(50) ,
                                               lastUpdateByName     varchar(50) ,
	                                           IsDelete             integer DEFAULT 0 ,
	                                           IsUpload             integer DEFAULT 0
                                            ); ");

                // The check runs while the batch is still text. On a database without
                // POS_Item_Changelog, it is therefore evaluated before the CREATE TABLE above has
                // executed. lastUpdateTime is not in the CREATE statement and reaches the table
                // only through this guarded ALTER.
                if (!CheckColumnsExists("lastUpdateTime", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Item_Changelog")){
                    sbSql.AppendFormat(" ALTER TABLE POS_Item_Changelog  ADD COLUMN lastUpdateTime varchar(19);  ");
                }



                // Sets the same value for three barcode-type keys, for the current store only.
                // Rows for other stores or other keys are untouched. If no row exists for a key,
                // the UPDATE changes nothing and creates nothing.
                sbSql.Append("UPDATE POS_StoreParam SET ParamValue='16' where StoreId=@StoreId AND ParamKey='LabelBarcodeType';");
                sbSql.Append("UPDATE POS_StoreParam SET ParamValue='16' where StoreId=@StoreId AND ParamKey='TagBarcodeType';");
                sbSql.Append("UPDATE POS_StoreParam SET ParamValue='16' where StoreId=@StoreId AND ParamKey='PreBarcodeType';");

               

                cmd = new DBSQLCommand();
                cmd.Sql = sbSql.ToString();
                // A null store id is bound as an empty string, so the three UPDATEs then match
                // only rows whose StoreId is the empty string.
                cmd.Parameters = new SQLiteParameter[] { new SQLiteParameter("@StoreId", strStoreId ?? string.Empty) };
            }
            return cmd;
        }



        /// <summary>
        /// Has no version test: it never returns null, never changes dbVer and writes nothing to
        /// POS_CurrentVersion, so each call yields a batch. Because each ALTER and CREATE INDEX is
        /// guarded and the table uses IF NOT EXISTS, a call on a fully upgraded database produces
        /// only the CREATE TABLE IF NOT EXISTS statement, which then does nothing.
        /// </summary>
        private DBSQLCommand TwentyTwoCommand(ref long dbVer, string strStoreId)
        {
            StringBuilder sbSql = new StringBuilder();
            // SQLite raises an error for CREATE INDEX when the index name already exists and IF
            // NOT EXISTS is not given, so this existence check is what lets the step run
            // repeatedly.
            if (!CheckIndexExists("Index_Pos_Item_SelfNum", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Item")) {
                sbSql.AppendFormat("CREATE INDEX Index_Pos_Item_SelfNum ON POS_Item(SelfNum);");
            }


            //pos_promitem
            if (!CheckColumnsExists("IsPurchase", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_promitem")) {
                // IsPurchase defaults to 1, so promotion items that already exist read 1 after the
                // upgrade.
                sbSql.AppendFormat(" ALTER TABLE pos_promitem  ADD COLUMN IsPurchase integer DEFAULT 1;  ");
            }
            //pos_promitem
            if (!CheckColumnsExists("GiftMinPrice", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_promitem"))
            {
                // Declared as integer with default 0, so existing promotion items read 0 for
                // GiftMinPrice.
                sbSql.AppendFormat(" ALTER TABLE pos_promitem  ADD COLUMN GiftMinPrice integer DEFAULT 0;  ");
            }

            //POS_Itemext
            sbSql.Append(@" CREATE TABLE IF NOT EXISTS POS_Itemext (
                                           id varchar(50) NOT NULL ,
	                                        storeId varchar(50) NOT NULL ,
	                                        component varchar(100)  ,
	                                        grade varchar(50) ,
	                                        plusMaterial varchar(50) ,
	                                        userDefined1 varchar(50)  ,
	                                        userDefined2 varchar(50)  ,
	                                        userDefined3 varchar(50) ,
	                                        userDefined4 varchar(50) ,
	                                        userDefined5 varchar(50) ,
	                                        PRIMARY KEY (id) 
                                        ); ");
            
            // component, grade, plusMaterial and userDefined1 to userDefined5 repeat the
            // POS_Itemext columns created just above. They are added here to POS_ItemSpu one
            // guarded ALTER at a time, with the same declared types and no defaults.
            if (!CheckColumnsExists("component", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu")) {
                sbSql.AppendFormat(" ALTER TABLE POS_ItemSpu ADD COLUMN component varchar(100) ;  ");
            }
            if (!CheckColumnsExists("grade", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
            {
                sbSql.AppendFormat(" ALTER TABLE POS_ItemSpu ADD COLUMN grade varchar(50); ");
            }
            if (!CheckColumnsExists("plusMaterial", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu")) {
                sbSql.AppendFormat(" ALTER TABLE POS_ItemSpu ADD COLUMN plusMaterial varchar(50); ");
            }
            if (!CheckColumnsExists("userDefined1", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
            {
                sbSql.AppendFormat(" ALTER TABLE POS_ItemSpu ADD COLUMN userDefined1 varchar(50); ");
            }
            if (!CheckColumnsExists("userDefined2", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
            {
                sbSql.AppendFormat(" ALTER TABLE POS_ItemSpu ADD COLUMN userDefined2 varchar(50); ");
            }
            if (!CheckColumnsExists("userDefined3", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
            {
                sbSql.AppendFormat(" ALTER TABLE POS_ItemSpu ADD COLUMN userDefined3 varchar(50); ");
            }
            if (!CheckColumnsExists("userDefined4", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
            {
                sbSql.AppendFormat(" ALTER TABLE POS_ItemSpu ADD COLUMN userDefined4 varchar(50); ");
            }
            if (!CheckColumnsExists("userDefined5", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
            {
                sbSql.AppendFormat(" ALTER TABLE POS_ItemSpu ADD COLUMN userDefined5 varchar(50); ");
            }

            //POS_Store factAddress
            if (!CheckColumnsExists("factAddress", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Store"))
            {
                // Store address text with no default. Existing store rows read NULL.
                sbSql.AppendFormat(" ALTER TABLE POS_Store ADD COLUMN factAddress varchar(200);");
            }

            //添加毛重
            if (!CheckColumnsExists("grossWeight", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Itemext"))
            {
                // grossWeight and isUpload are not part of the POS_Itemext CREATE statement and
                // reach that table only through these ALTERs. The checks run before the batch
                // executes, so on a database without POS_Itemext they are evaluated before the
                // table exists.
                sbSql.AppendFormat(" ALTER TABLE POS_Itemext ADD COLUMN grossWeight decimal(8,4) ;");
            }
            if (!CheckColumnsExists("grossWeight", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
            {
                // The same gross weight column is also added to POS_ItemSpu, with four decimal
                // places and no default.
                sbSql.AppendFormat(" ALTER TABLE POS_ItemSpu ADD COLUMN grossWeight decimal(8,4) ;");
            }
            //ITEM_EXT 更改是否需要重新上传
            if (!CheckColumnsExists("isUpload", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Itemext"))
            {
                // The upload flag defaults to 0, so existing extension rows read 0 after the
                // column is added.
                sbSql.AppendFormat(" ALTER TABLE POS_Itemext ADD COLUMN isUpload integer DEFAULT 0 ;");
            }
            //促销 增加促销类型
            if (!CheckColumnsExists("promDateType", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_PromH"))
            {
                // Omits the COLUMN keyword, which SQLite accepts in ALTER TABLE ADD. Existing
                // promotion headers read promDateType as 'W'.
                sbSql.AppendFormat(" ALTER TABLE POS_PromH add promDateType varchar(10) DEFAULT 'W' ;");
            }
            if (!CheckColumnsExists("promMonthDate", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_PromH"))
            {
                // promMonthDate and promForbidDate are text without defaults, so existing
                // promotions read NULL for both.
                sbSql.AppendFormat(" ALTER TABLE POS_PromH add promMonthDate varchar(100);");
            }
            if (!CheckColumnsExists("promForbidDate", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_PromH"))
            {
                sbSql.AppendFormat(" ALTER TABLE POS_PromH add promForbidDate varchar(200);");
            }

            //单据作废状态
            if (!CheckColumnsExists("cancelStatus", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesH"))
            {
                // Voided-state flag stored as one character with default '0', so existing sales
                // headers read '0'.
                sbSql.AppendFormat(" ALTER TABLE POS_SalesH  ADD COLUMN cancelStatus char(1) DEFAULT '0' ;");
            }

            //POS_SalesDetail 查询有无被退货
            if (!CheckColumnsExists("allReturnQty", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesDetail"))
            {
                // Running total of returned quantity with four decimals. Existing sales lines
                // start at 0.
                sbSql.AppendFormat(" ALTER TABLE POS_SalesDetail  ADD COLUMN allReturnQty decimal(15,4) DEFAULT 0 ;");
            }
           

            //店铺清场标记
            if (!CheckColumnsExists("StoreClearFlag", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Store"))
            {
                // Store-clearing marker stored as text with no default. Existing stores read NULL.
                sbSql.AppendFormat(" ALTER TABLE POS_Store add COLUMN StoreClearFlag varchar(30); ");
            }
            //商户等级默认
            if (!CheckColumnsExists("IsSys", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_CustGrade"))
            {
                // IsSys defaults to 0, so customer grades that already exist read 0.
                sbSql.AppendFormat(" ALTER TABLE POS_CustGrade add COLUMN IsSys integer DEFAULT 0;");
            }
            

            // A command is built even when every check returned true, because the CREATE TABLE IF
            // NOT EXISTS statement is always appended. Parameters is null since nothing is bound.
            DBSQLCommand cmd = new DBSQLCommand();
            cmd.Sql = sbSql.ToString();
            cmd.Parameters = null;
            return cmd;
        }

        /// <summary>
        /// Same pattern with threshold 2020022801. A lower input gets a batch and ends as
        /// 2020022802; any other input returns null with dbVer unchanged.
        /// </summary>
        private DBSQLCommand TwentyThreeCommand(ref long dbVer, string strStoreId)
        {
            DBSQLCommand cmd = null;
            StringBuilder sbSql = new StringBuilder();
            if (dbVer < 2020022801)
            {
                dbVer = 2020022801;

                sbSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);

                //根据Model添加数据库字段
                if (!CheckColumnsExists("OtherAmtQty", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_promitem"))
                {
                    // Decimal with four places and default 0, so existing promotion items read 0.
                    sbSql.AppendFormat(" ALTER TABLE pos_promitem  ADD COLUMN OtherAmtQty decimal(8,4) DEFAULT 0;  ");
                }

                //商品表 CustProductionDate
                if (!CheckColumnsExists("CustProductionDate", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Item"))
                {
                    // Text of up to 10 characters with no default. Existing items read NULL.
                    sbSql.AppendFormat("ALTER TABLE POS_Item ADD COLUMN CustProductionDate varchar(10);");
                }

                //POS_HandoverH 
                if (!CheckColumnsExists("ttlBusinessIn", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_HandoverH"))
                {
                    // Handover total with default 0, so existing handover headers read 0.
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH add COLUMN ttlBusinessIn decimal(15,2) DEFAULT 0 ;");
                }

                // The check names pos_category in lowercase while the ALTER names POS_Category.
                // SQLite resolves table names without regard to case, so both name the same table.
                if (!CheckColumnsExists("IsOnlineShow", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_category"))
                {
                    // IsOnlineShow defaults to 1, so existing categories read 1, and OnlineSortNo
                    // below starts at 0.
                    sbSql.AppendFormat("ALTER TABLE POS_Category add COLUMN IsOnlineShow  int DEFAULT 1;");
                }
                if (!CheckColumnsExists("OnlineSortNo", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_category"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_Category add COLUMN OnlineSortNo  int DEFAULT 0;");
                }

                //商品增加店铺编码 会员增加折扣优惠
                if (!CheckColumnsExists("shoppeId", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
                {
                    // shoppeId and lyRate are added to POS_ItemSpu, pos_itemext and
                    // pos_salesdetail, with each table checked on its own, so the three tables can
                    // gain them in different runs.
                    sbSql.AppendFormat("ALTER TABLE POS_ItemSpu add COLUMN shoppeId varchar(50) ;");
                }
                if (!CheckColumnsExists("lyRate", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_ItemSpu add COLUMN lyRate  decimal(8,2) ;");
                }

                //商品增加店铺编码 会员增加折扣优惠
                if (!CheckColumnsExists("shoppeId", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_itemext"))
                {
                    sbSql.AppendFormat("ALTER TABLE pos_itemext add COLUMN shoppeId varchar(50) ;");
                }
                if (!CheckColumnsExists("lyRate", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_itemext"))
                {
                    sbSql.AppendFormat("ALTER TABLE pos_itemext add COLUMN lyRate  decimal(8,2) ;");
                }

                //销售单添加字段
                if (!CheckColumnsExists("shoppeId", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_salesdetail"))
                {
                    // Sales lines also receive shoppeNo and shoppeName alongside shoppeId. None of
                    // these columns has a default, so existing lines read NULL.
                    sbSql.AppendFormat("ALTER TABLE pos_salesdetail add COLUMN shoppeId  varchar(50);");
                }
                if (!CheckColumnsExists("shoppeNo", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_salesdetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE pos_salesdetail add COLUMN shoppeNo  varchar(30);");
                }
                if (!CheckColumnsExists("shoppeName", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_salesdetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE pos_salesdetail add COLUMN shoppeName  varchar(50);");
                }
                if (!CheckColumnsExists("lyRate", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "pos_salesdetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE pos_salesdetail add COLUMN lyRate  decimal(8,2) ;");
                }                                                                                        

                //新增店铺表
                sbSql.Append(@"CREATE TABLE IF NOT EXISTS POS_ItemShoppe (
                                              id varchar(50)  NOT NULL,
	                                          storeId varchar(50)  NOT NULL,
                                              shoppeNo varchar(30)   ,
	                                          shoppeName varchar(50)   ,
	                                          shoppeStatus int   DEFAULT 0 ,
	                                          remark varchar(200) ,
	                                          isDelete int DEFAULT 0 ,
                                              PRIMARY KEY (id)
                                             ); ");

                //POS_Staff 收银员表 增加ic卡密码功能
                if (!CheckColumnsExists("openIcPass", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Staff"))
                {
                    // POS_ItemShoppe, created just above with IF NOT EXISTS, is keyed by id, with
                    // shoppeStatus and isDelete defaulting to 0. Here openIcPass defaults to 0 for
                    // existing staff, while icPass has no default and reads NULL.
                    sbSql.AppendFormat("ALTER TABLE POS_Staff  add column openIcPass int DEFAULT 0  ;");
                }
                if (!CheckColumnsExists("icPass", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Staff"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_Staff  add column icPass varchar(50)  ;");
                }

                //POS_HandoverH 中添加赠品金额
                if (!CheckColumnsExists("ttlSalesFreeAmt", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_HandoverH"))
                {
                    // Handover free-goods amount with default 0, so existing handover headers read
                    // 0.
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH add COLUMN ttlSalesFreeAmt decimal(15,2) DEFAULT 0 ;");
                }

                //POS_PromH 表中增加积分参加活动的条件是否可用
                if (!CheckColumnsExists("joinPoint", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_PromH"))
                {
                    // joinPoint defaults to 1, so promotions that already exist read 1 after the
                    // column is added.
                    sbSql.AppendFormat("ALTER TABLE POS_PromH add column joinPoint int DEFAULT 1;");
                }

                //POS_Item 表中添加内部编码
                if (!CheckColumnsExists("InternalCode", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Item"))
                {
                    // Text column with no default. Existing items read NULL for InternalCode.
                    sbSql.AppendFormat("ALTER TABLE POS_Item  add column InternalCode varchar(50);");
                }

                //销售明细添加备注1
                if (!CheckColumnsExists("PrintRemark1", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesDetail"))
                {
                    // Text of up to 200 characters with no default. Existing sales lines read
                    // NULL.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesDetail  add column PrintRemark1 varchar(200);");
                }
                //销售单添加销售方式
                if (!CheckColumnsExists("SaleStatus", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Salesh"))
                {
                    // Checked and altered under the spelling POS_Salesh, which SQLite matches to
                    // POS_SalesH because table names are case-insensitive.
                    sbSql.AppendFormat("ALTER TABLE POS_Salesh  add column SaleStatus varchar(5);");
                }

                // Parameters is null because this batch contains only literal SQL.
                cmd = new DBSQLCommand();
                cmd.Sql = sbSql.ToString();
                cmd.Parameters = null;
            }
            return cmd;
        }


        /// <summary>
        /// Same pattern with threshold 2020042101. A lower input gets a batch and ends as
        /// 2020042102; any other input returns null.
        /// </summary>
        private DBSQLCommand TwentyFourCommand(ref long dbVer, string strStoreId)
        {
            DBSQLCommand cmd = null;
            StringBuilder sbSql = new StringBuilder();
            if (dbVer < 2020042101)
            {
                dbVer = 2020042101;

                sbSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);

                //POS_Payment 表 增加支付积分
                if (!CheckColumnsExists("AllowPoint", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Payment"))
                {
                    // AllowPoint defaults to 1 on both POS_Payment and POS_SalesPay, so existing
                    // payment methods and sales payment rows read 1.
                    sbSql.AppendFormat("ALTER TABLE POS_Payment add column AllowPoint integer DEFAULT 1; ");
                }

                //POS_SalesPay
                if (!CheckColumnsExists("AllowPoint", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesPay"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesPay add column AllowPoint integer DEFAULT 1; ");
                }

                //收银员表 增加最低打折额度
                if (!CheckColumnsExists("minDiscountValue", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Staff"))
                {
                    // Decimal with two places and default 0, so existing staff rows read 0.
                    sbSql.AppendFormat("ALTER TABLE POS_Staff add COLUMN minDiscountValue decimal(8, 2) DEFAULT 0; ");
                }

                //成本价格
                if (!CheckColumnsExists("costPrice", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesMan_Bonus"))
                {
                    // Decimal with two places and default 0, so existing bonus rows read 0.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesMan_Bonus add COLUMN costPrice decimal(8, 2) DEFAULT 0; ");
                }

                //创建表POS_Store_Area
                sbSql.Append(@" CREATE TABLE IF NOT EXISTS POS_Store_Area (
                                              id varchar(50) NOT NULL,
                                              storeId varchar(50) NOT NULL,
                                              areaCode varchar(10) NOT NULL,
                                              areaName varchar(50) NOT NULL,
                                              lineNo int DEFAULT NULL,
                                              isDelete int(1) NOT NULL DEFAULT '0',
                                              storeSysCode varchar(50)  NULL,
                                              createdBy varchar(50) NOT NULL,
                                              createdTime varchar(19) NOT NULL,
                                              lastUpdateBy varchar(50) DEFAULT NULL,
                                              lastUpdateTime varchar(19) DEFAULT NULL,
                                              PRIMARY KEY(id)
                                            ); ");
                                                       
                //创建表 POS_Store_Table
                sbSql.Append(@" CREATE TABLE IF NOT EXISTS  POS_Store_Table (
                                              id varchar(50) NOT NULL,
                                              storeId varchar(50) NOT NULL ,
                                              areaId varchar(50) NOT NULL ,
                                              tableCode varchar(10)   ,
                                              tableName varchar(50)  ,
                                              teaAmt decimal(15,2)   DEFAULT 0.00 ,
                                              personNum int(3) DEFAULT 0 ,
                                              preAmt decimal(15,4)  DEFAULT 0 ,
                                              lineNo int(5) DEFAULT 0 ,
                                              status int(1) DEFAULT 0 ,
                                              isDisable int(1) DEFAULT 0 ,
                                              remark varchar(50) DEFAULT NULL ,
                                              isDelete int(1) NOT NULL DEFAULT 0 ,
                                              storeSysCode varchar(50)   ,
                                              createdBy varchar(50) DEFAULT NULL ,
                                              createdTime varchar(50) DEFAULT NULL ,
                                              PRIMARY KEY (id)
                                            );  ");

                //POS_Store
                if (!CheckColumnsExists("th3dChannel", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Store")) {
                    // The two tables created above use IF NOT EXISTS and are keyed by id. Inserts
                    // into POS_Store_Area must supply areaCode, areaName, createdBy and
                    // createdTime. POS_Store_Table requires areaId but declares no foreign key.
                    // This ALTER again omits COLUMN.
                    sbSql.AppendFormat(" alter table POS_Store add  th3dChannel varchar(50) DEFAULT NULL; ");
                }
                //POS_HandoverH
                if (!CheckColumnsExists("ttlYdjAmt", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_HandoverH"))
                {
                    // The four handover totals below come in pairs. The amount columns keep four
                    // decimals, and the ticket counts are integers. All default to 0 for existing
                    // rows.
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN ttlYdjAmt  decimal(15,4) DEFAULT 0;  ");
                }
                if (!CheckColumnsExists("ttlYdjTicket", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_HandoverH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN ttlYdjTicket   integer DEFAULT 0; ");
                }
                if (!CheckColumnsExists("ttlYhjAmt", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_HandoverH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN ttlYhjAmt   decimal(15, 4) DEFAULT 0; ");
                }
                if (!CheckColumnsExists("ttlYhjTicket", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_HandoverH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN ttlYhjTicket   integer DEFAULT 0; ");
                }

                if (!CheckColumnsExists("ttlSalesFreeQty", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_HandoverH"))
                {
                    // Integer count with default 0, so existing handover headers read 0.
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN ttlSalesFreeQty  integer DEFAULT 0; ");
                }

                //POS_SalesPay
                if (!CheckColumnsExists("mobileNo", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesPay"))
                {
                    // Text column with no default. Existing payment rows read NULL.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesPay add column mobileNo varchar(50); ");
                }

                //POS_PrintTemplate
                if (!CheckColumnsExists("IsPrintTitleName", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_PrintTemplate"))
                {
                    // Defaults to 1, so existing print templates read 1.
                    sbSql.AppendFormat("ALTER TABLE POS_PrintTemplate add column IsPrintTitleName integer DEFAULT 1; ");
                }

                //POS_ItemSpu
                if (!CheckColumnsExists("SortNo", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
                {
                    // SortNo starts at 0 for existing SPU rows, and isDeposit on the next check
                    // defaults to 1.
                    sbSql.AppendFormat("alter table POS_ItemSpu add COLUMN SortNo integer DEFAULT 0;");
                }
                if (!CheckColumnsExists("isDeposit", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
                {
                    sbSql.AppendFormat("alter table POS_ItemSpu add COLUMN isDeposit int DEFAULT 1;");
                }

                //POS_Itemext
                if (!CheckColumnsExists("isDeposit", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Itemext"))
                {
                    // POS_Itemext gets isDeposit with default 1 and isDefault with default 0, so
                    // existing extension rows read those values.
                    sbSql.AppendFormat("alter table POS_Itemext add COLUMN isDeposit int DEFAULT 1;");
                }
                if (!CheckColumnsExists("isDefault", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_Itemext"))
                {
                    sbSql.AppendFormat("alter table POS_Itemext add COLUMN isDefault int DEFAULT 0;");
                }
                if (!CheckColumnsExists("dynamicAttr", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_ItemSpu"))
                {
                    // SQLite does not enforce the declared length, so dynamicAttr can hold text
                    // longer than 2000 characters.
                    sbSql.AppendFormat("alter table POS_ItemSpu add COLUMN dynamicAttr varchar(2000);");
                }
                //POS_HandoverH
                if (!CheckColumnsExists("TtlDiscoutAmt", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_HandoverH"))
                {
                    // Handover discount total with two decimals. Existing rows read 0.
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN TtlDiscoutAmt  decimal(15, 2) DEFAULT 0; ");
                }

                //POS_SalesH POS_SalesDetail 
                if (!CheckIndexExists("INDEX_POS_SalesH_HandoverId", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesH"))
                {
                    // Both HandoverId indexes are guarded by an existence check, because CREATE
                    // INDEX without IF NOT EXISTS errors in SQLite when the name is already taken.
                    sbSql.AppendFormat(" CREATE INDEX INDEX_POS_SalesH_HandoverId ON POS_SalesH(HandoverId);");
                }
                if (!CheckIndexExists("INDEX_POS_SalesDetail_HandoverId", DrasaRia.Common.DBType.SQLITE.ToString().ToLower(), "POS_SalesDetail"))
                {
                    sbSql.AppendFormat("CREATE INDEX INDEX_POS_SalesDetail_HandoverId ON POS_SalesDetail(HandoverId);");
                }

               



                // Logs fixed text rather than the version number. Like the first step's log entry,
                // it is written when the SQL is built, not after the statements run.
                DrasaRia.TLog.Log.SaveLogByBusiness("升级:TwentyFourCommand()");

                // Parameters is null because every value in this batch is literal.
                cmd = new DBSQLCommand();
                cmd.Sql = sbSql.ToString();
                cmd.Parameters = null;
            }

            return cmd;
        }


    }
}
