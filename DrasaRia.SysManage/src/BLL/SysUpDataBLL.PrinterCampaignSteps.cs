/*
 * Builds the SQL for two successive schema upgrade steps of a local SQLite database, each packed
 * into one multi-statement DBSQLCommand. Each method compares the caller's schema version, passed
 * by ref, against its own threshold. When the version is behind, the method raises it to one past
 * the threshold and writes that number into POS_CurrentVersion as the first statement. It then
 * appends table creations and guarded column and index additions. The guards call
 * CheckColumnsExists and CheckIndexExists while the script is being built, before any of it runs.
 * Because the version comes back through ref, an old database passes through both steps when they
 * are called in ascending order with the same variable.
 */
namespace DrasaRia.SysManage.BLL
{
    public partial class SysUpDataBLL
    {
        /// <summary>
        /// When dbVer is already 2020052602 or higher, this returns null and leaves dbVer
        /// unchanged. Otherwise it returns a command holding the whole script and leaves dbVer at
        /// 2020052603. Example: dbVer 2020040101 is raised to 2020052602 and then to 2020052603,
        /// and that number is both written to POS_CurrentVersion and seen by the caller.
        /// </summary>
        private DrasaRia.TData.DBSQLCommand TwentyFiveCommand(ref long dbVer, string strStoreId)
        {
            // Null is the "nothing to do" result; only the version branch replaces it.
            DrasaRia.TData.DBSQLCommand dBSQLCommand = null;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            if (dbVer < 2020052602L)
            {
                // The version is set to the threshold rather than incremented from its old value,
                // so databases at any older version end on the same number.
                dbVer = 2020052602L;
                // The += inside the argument runs before formatting, so the stored VersionId and
                // the ref value are the same. The UPDATE has no WHERE clause, so it sets every row
                // of POS_CurrentVersion.
                stringBuilder.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", dbVer += 1L);
                // CREATE TABLE IF NOT EXISTS leaves an existing table exactly as it is, even if
                // its columns differ from this definition. Any column added later to an already
                // existing table therefore needs its own guarded ALTER, like those below. The \r\n
                // sequences and tabs are only layout inside the SQL text.
                stringBuilder.Append(" CREATE TABLE IF NOT EXISTS POS_Item_Dynamic_Attr (\r\n                                              id varchar(50) NOT NULL,\r\n                                              storeId varchar(50) NOT NULL,\r\n                                              attrGroupName varchar(50) NOT NULL ,\r\n                                              tradeType varchar(2) DEFAULT '3',\r\n                                              lineNo integer DEFAULT 0,\r\n                                              isMust integer DEFAULT 0,\r\n                                              maxNum int DEFAULT 0,\r\n                                              allAttr varchar(2000) ,\r\n                                              isDelete integer DEFAULT 0,\r\n\t                                          isUpload integer DEFAULT 0,\r\n                                              createdBy varchar(50) ,\r\n                                              createdTime varchar(19) ,\r\n                                              lastUpdateBy varchar(50),\r\n                                              lastUpdateTime varchar(19) ,\r\n                                              PRIMARY KEY (id)\r\n                                            );");
                // campaignCode is not part of this definition; the guarded ALTER further down adds
                // it. That ALTER must stay after this CREATE, because on a database without the
                // table it targets the table created here.
                stringBuilder.Append("CREATE TABLE IF NOT EXISTS POS_Salescampaign (\r\n                                      id varchar(50) NOT NULL,\r\n                                      storeId varchar(50) NOT NULL ,\r\n                                      storeName varchar(50) ,\r\n                                      salesId varchar(50) ,\r\n\t                                  salesDate varchar(10) ,\r\n                                      originSalesId varchar(50) ,\r\n                                      lineNo integer,\r\n                                      status integer,\r\n                                      campaignId varchar(50) ,\r\n                                      campaignName varchar(50) ,\r\n                                      campaignType varchar(10) ,\r\n                                      discountRule decimal(10,2) ,\r\n                                      discountType integer ,\r\n                                      discountAmt decimal(15,2) ,\r\n                                      originalAmt decimal(15,2) ,\r\n                                      retailAmt decimal(15,2)  ,\r\n                                      itemRetailAmt decimal(15,2) ,\r\n                                      salesAmt decimal(15,2) ,\r\n                                      itemSalesAmt decimal(15,2) ,\r\n                                      salesQty decimal(15,2) ,\r\n                                      salesDetailId varchar(50) ,\r\n                                      spuId varchar(50) ,\r\n                                      itemId varchar(50) ,\r\n                                      itemQty decimal(15,2) ,\r\n                                      itemCode varchar(50) ,\r\n                                      itemType varchar(1) ,\r\n                                      itemName varchar(50) ,\r\n                                      handoverId varchar(50) ,\r\n                                      handoverDate varchar(10),\r\n                                      discountById varchar(50) ,\r\n                                      discountByCode varchar(50),\r\n                                      discountByName varchar(50) ,\r\n                                      custId varchar(50) ,\r\n                                      custCode varchar(50) ,\r\n                                      custName varchar(100) ,\r\n                                      isDelete integer NOT NULL DEFAULT 0,\r\n\t                                    isupload integer NOT NULL DEFAULT 0,\r\n                                      createdBy varchar(50),\r\n                                      createdTime varchar(19) ,\r\n                                      custSysCode varchar(15),\r\n                                      PRIMARY KEY (id)\r\n                                    ) ;");
                stringBuilder.Append("CREATE TABLE IF NOT EXISTS POS_Store_Frontprintsetting (\r\n                                              id varchar(50) NOT NULL,\r\n                                              storeId varchar(50) NOT NULL,\r\n                                              printType varchar(10),\r\n                                              contentTemplate text,\r\n                                              printSize varchar(10),\r\n                                              remark varchar(50),\r\n                                              imgPath1 varchar(100),\r\n                                              imgPath2 varchar(100),\r\n                                              define1 varchar(100),\r\n                                              define2 varchar(100),\r\n                                              createdTime varchar(19),\r\n                                              createdBy varchar(50),\r\n                                              lastUpdateTime varchar(19),\r\n                                              lastUpdateBy varchar(50),\r\n                                              isupload integer  DEFAULT 0,\r\n                                              PRIMARY KEY(id)\r\n                                            ); ");
                // Each check reads the schema as it stands while the string is built, not after
                // earlier statements have run. The guard keeps the step rerunnable, since SQLite
                // rejects ADD COLUMN for a column that already exists.
                if (!CheckColumnsExists("limitDateRange", "sqlite", "pos_promh"))
                {
                    // AppendFormat gets no arguments, and none of these texts contain braces, so
                    // each text is appended literally. A brace added to one of these strings would
                    // have to be doubled, or the call would throw FormatException.
                    stringBuilder.AppendFormat("ALTER TABLE pos_promh  add COLUMN limitDateRange int DEFAULT 0;");
                }
                if (!CheckColumnsExists("limitCustQty", "sqlite", "pos_promitem"))
                {
                    stringBuilder.AppendFormat("ALTER TABLE pos_promitem  add COLUMN limitCustQty decimal(8,2) ;");
                }
                if (!CheckColumnsExists("campaignCode", "sqlite", "POS_Salescampaign"))
                {
                    stringBuilder.AppendFormat("ALTER TABLE POS_Salescampaign  add COLUMN campaignCode varchar(50)  ;");
                }
                // The four POS_Stockledger columns are checked separately, so a database that
                // already has some of them only gets the ones it lacks.
                if (!CheckColumnsExists("pItemId", "sqlite", "POS_Stockledger"))
                {
                    stringBuilder.AppendFormat("alter table POS_Stockledger add column pItemId varchar(50);");
                }
                if (!CheckColumnsExists("pItemCode", "sqlite", "POS_Stockledger"))
                {
                    stringBuilder.AppendFormat("alter table POS_Stockledger add column pItemCode varchar(50);");
                }
                if (!CheckColumnsExists("pItemName", "sqlite", "POS_Stockledger"))
                {
                    stringBuilder.AppendFormat("alter table POS_Stockledger add column pItemName varchar(100);");
                }
                if (!CheckColumnsExists("pQty", "sqlite", "POS_Stockledger"))
                {
                    stringBuilder.AppendFormat("alter table POS_Stockledger add column pQty decimal(8, 4);");
                }
                // POS_Itemext and POS_ItemSpu each get printKitSeting and printLabSeting with
                // their own checks. One table having the columns does not stop them being added to
                // the other.
                if (!CheckColumnsExists("printKitSeting", "sqlite", "POS_Itemext"))
                {
                    stringBuilder.AppendFormat("alter table POS_Itemext add COLUMN printKitSeting varchar(200);");
                }
                if (!CheckColumnsExists("printLabSeting", "sqlite", "POS_Itemext"))
                {
                    stringBuilder.AppendFormat("alter table POS_Itemext add COLUMN printLabSeting varchar(200);");
                }
                if (!CheckColumnsExists("printKitSeting", "sqlite", "POS_ItemSpu"))
                {
                    stringBuilder.AppendFormat("alter table POS_ItemSpu add COLUMN printKitSeting varchar(200);");
                }
                if (!CheckColumnsExists("printLabSeting", "sqlite", "POS_ItemSpu"))
                {
                    stringBuilder.AppendFormat("alter table POS_ItemSpu add COLUMN printLabSeting varchar(200);");
                }
                if (!CheckColumnsExists("dynamicAttr", "sqlite", "POS_Itemext"))
                {
                    stringBuilder.AppendFormat("alter table POS_Itemext add COLUMN dynamicAttr varchar(2000);");
                }
                if (!CheckColumnsExists("tdSetting", "sqlite", "POS_Promh"))
                {
                    stringBuilder.AppendFormat("alter table POS_Promh add COLUMN tdSetting varchar(1000);");
                }
                // When SQLite adds a column with a DEFAULT, existing rows read that default, so
                // every current customer row gets allowRecharge '1'.
                if (!CheckColumnsExists("allowRecharge", "sqlite", "POS_Customer"))
                {
                    stringBuilder.AppendFormat("alter table POS_Customer add column allowRecharge varchar(1) DEFAULT '1';");
                }
                if (!CheckColumnsExists("isDelete", "sqlite", "POS_Itemext"))
                {
                    stringBuilder.AppendFormat("ALTER TABLE POS_Itemext ADD COLUMN isDelete integer DEFAULT 0;");
                }
                // printerSpec is not in this definition. It is added by the guarded ALTER below,
                // which must stay after this CREATE for the same reason as campaignCode. Quoted
                // defaults such as '1' and '0' sit on integer columns; SQLite's integer affinity
                // stores them as numbers.
                stringBuilder.Append(" CREATE TABLE IF NOT EXISTS POS_Store_Printer(\r\n                                                  id varchar(50) NOT NULL,\r\n                                                  storeId varchar(50) NOT NULL,\r\n                                                  printerName varchar(50) DEFAULT NULL,\r\n                                                  printerFace varchar(1) DEFAULT 'D',\r\n                                                  printerDI varchar(32) DEFAULT NULL,\r\n                                                  printerType varchar(5) NOT NULL,\r\n                                                  printQty integer DEFAULT 1,\r\n                                                  paperWidth integer DEFAULT 58,\r\n                                                  beepEnable varchar(10) DEFAULT 'Y',\r\n                                                  autoCut varchar(10) DEFAULT 'Y',\r\n                                                  printMode integer DEFAULT '1',\r\n                                                  createdBy varchar(50) DEFAULT NULL,\r\n                                                  createdTime varchar(50) DEFAULT NULL,\r\n                                                  lastUpdateBy varchar(50) DEFAULT NULL,\r\n                                                  lastUpdateTime varchar(50) DEFAULT NULL,\r\n                                                  isUpload integer DEFAULT '0',\r\n                                                  isDelete integer  DEFAULT '0',\r\n                                                  PRIMARY KEY(id)\r\n                                                ); ");
                // Table names vary in letter case across these checks (POS_Itemspu, POS_ItemSpu,
                // pos_promh, POS_Promh); SQLite itself matches table names case-insensitively in
                // the DDL.
                if (!CheckColumnsExists("isAlterItemPrice", "sqlite", "POS_Itemspu"))
                {
                    stringBuilder.AppendFormat("alter table POS_Itemspu add column isAlterItemPrice varchar(1) DEFAULT '0';");
                }
                if (!CheckColumnsExists("printerSpec", "sqlite", "POS_Store_Printer"))
                {
                    stringBuilder.AppendFormat("alter table POS_Store_Printer add column printerSpec varchar(20);");
                }
                if (!CheckColumnsExists("StyleId", "sqlite", "POS_Item"))
                {
                    stringBuilder.AppendFormat("ALTER TABLE POS_Item  add COLUMN StyleId varchar(1) DEFAULT '0' ;");
                }
                if (!CheckColumnsExists("limitTtlQty", "sqlite", "pos_promitem"))
                {
                    stringBuilder.AppendFormat("ALTER TABLE  pos_promitem  add COLUMN limitTtlQty int DEFAULT 0;");
                }
                // A newly added column gives every existing staff row '9000,9001' through its
                // DEFAULT. An existing column only has its nulls changed, so the two branches
                // leave different values.
                if (!CheckColumnsExists("CommonCommission", "sqlite", "POS_Staff"))
                {
                    stringBuilder.AppendFormat("ALTER TABLE POS_Staff ADD COLUMN CommonCommission varchar(50) DEFAULT '9000,9001';");
                }
                else
                {
                    // Nulls are set to '9001'; values already configured per staff member, an
                    // empty one (no right) included, keep their value.
                    stringBuilder.AppendFormat("UPDATE POS_Staff SET CommonCommission='9001' WHERE  CommonCommission is null; ");
                }
                // The entry is written when the script is built, before it runs, so it does not
                // show that the upgrade succeeded.
                DrasaRia.TLog.Log.SaveLogByBusiness("升级:TwentyFiveCommand()");
                dBSQLCommand = new DrasaRia.TData.DBSQLCommand();
                dBSQLCommand.Sql = stringBuilder.ToString();
                // The script is complete literal text; the only inserted value is the long version
                // number formatted into it, so no parameters are needed.
                dBSQLCommand.Parameters = null;
            }
            return dBSQLCommand;
        }
        /// <summary>
        /// Same contract with threshold 2020070701: at or above it, this returns null and leaves
        /// dbVer unchanged; otherwise dbVer ends at 2020070702. Example: the 2020052603 left by
        /// TwentyFiveCommand is below 2020070701, so this step also runs. A database recorded at
        /// 2020070702 skips it.
        /// </summary>
        private DrasaRia.TData.DBSQLCommand TwentySixCommand(ref long dbVer, string strStoreId)
        {
            DrasaRia.TData.DBSQLCommand dBSQLCommand = null;
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            if (dbVer < 2020070701L)
            {
                dbVer = 2020070701L;
                // As in the previous step, the version row is rewritten first, with the threshold
                // plus one.
                stringBuilder.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", dbVer += 1L);
                // Only created when absent; this step has no later ALTER for POS_Itemformula, so
                // an existing table keeps whatever columns it has.
                stringBuilder.Append("CREATE TABLE IF NOT EXISTS POS_Itemformula (\r\n                                              id varchar(50) NOT NULL,\r\n                                              storeId varchar(50) NOT NULL ,\r\n                                              pitemId varchar(50) NOT NULL ,\r\n                                              itemId varchar(50) NOT NULL ,\r\n                                              itemCode varchar(30) NOT NULL ,\r\n                                              itemQty decimal(10,4) NOT NULL,\r\n                                              sortNo integer,\r\n\t                                          isDelete integer NOT NULL DEFAULT '0',\r\n                                              IsUpload integer DEFAULT 0,\r\n\t                                          createdTime varchar(19) DEFAULT NULL ,\r\n                                              createdBy varchar(50) DEFAULT NULL ,\r\n                                              lastUpdateTime varchar(19) DEFAULT NULL ,\r\n                                              lastUpdateBy varchar(50) DEFAULT NULL,\r\n\t                                          PRIMARY KEY (id)\r\n                                            ) ;");
                if (!CheckColumnsExists("SourceGoodsId", "sqlite", "POS_Item"))
                {
                    stringBuilder.AppendFormat("alter table POS_Item add COLUMN SourceGoodsId varchar(10);");
                }
                if (!CheckColumnsExists("IsInventory", "sqlite", "POS_Item"))
                {
                    stringBuilder.AppendFormat("alter table POS_Item add COLUMN IsInventory char(1) DEFAULT '0';");
                }
                if (!CheckColumnsExists("vendorName", "sqlite", "POS_StockLedger"))
                {
                    stringBuilder.AppendFormat("alter table POS_StockLedger add COLUMN vendorName varchar(100);");
                }
                // This CREATE INDEX has no IF NOT EXISTS, so the CheckIndexExists guard is what
                // keeps a second run from failing on a duplicate index name. The name passed to
                // the check must match the one created.
                if (!CheckIndexExists("index_POS_SalesDetail_SalesDate", "sqlite", "POS_SalesDetail"))
                {
                    stringBuilder.AppendFormat("CREATE INDEX index_POS_SalesDetail_SalesDate  ON POS_SalesDetail(SalesDate) ;");
                }
                if (!CheckColumnsExists("freeQty", "sqlite", "POS_StockLedger"))
                {
                    stringBuilder.AppendFormat("alter table POS_StockLedger add COLUMN freeQty decimal(12,2);");
                }
                if (!CheckColumnsExists("ttlAmt", "sqlite", "POS_StockLedger"))
                {
                    stringBuilder.AppendFormat("alter table POS_StockLedger add COLUMN ttlAmt decimal(15,4) ;");
                }
                // With DEFAULT 1, every existing POS row reads isActive 1 once the column is
                // added.
                if (!CheckColumnsExists("isActive", "sqlite", "pos_posclient"))
                {
                    stringBuilder.AppendFormat("alter table pos_posclient add COLUMN isActive int DEFAULT 1 ;");
                }
                // The key is written as Id while the column is id; SQLite matches column names
                // case-insensitively, so it names the id column. The varchar(10) lengths are not
                // enforced by SQLite.
                stringBuilder.Append("CREATE TABLE IF NOT EXISTS POS_Store_Account(\r\n                                            id varchar(10) NOT NULL, \r\n                                            storeId varchar(10) NOT NULL, \r\n                                            isCzAmtLimit char(1) DEFAULT '0' NOT NULL, \r\n                                            czMaxAmt decimal(20,2),\r\n                                            PRIMARY KEY(Id)\r\n                                            );");
                // permissionJson is NOT NULL with no default, so every insert into this table must
                // supply it.
                stringBuilder.Append("CREATE TABLE IF NOT EXISTS POS_Substore_Permmgr  (\r\n                                              id varchar(50)  NOT NULL,\r\n                                              storeId varchar(50)  NOT NULL,\r\n                                              parentStoreId varchar(50)  NOT NULL,\r\n                                              permissionJson varchar(500)  NOT NULL,\r\n                                              PRIMARY KEY (id) \r\n                                            );");
                if (!CheckColumnsExists("isCheckPos", "sqlite", "POS_Store"))
                {
                    stringBuilder.AppendFormat("alter table POS_Store add column isCheckPos char(1) default '0';");
                }
                // The DEFAULT 0 on ttlGwkAmt and ttlGwkTicket makes existing handover rows read 0
                // rather than null.
                if (!CheckColumnsExists("ttlGwkAmt", "sqlite", "POS_HandoverH"))
                {
                    stringBuilder.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN ttlGwkAmt decimal(10, 4) DEFAULT 0;");
                }
                if (!CheckColumnsExists("ttlGwkTicket", "sqlite", "POS_HandoverH"))
                {
                    stringBuilder.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN ttlGwkTicket integer DEFAULT 0;");
                }
                // mealNo has no default, so existing POS_Salesh rows read null for it.
                if (!CheckColumnsExists("mealNo", "sqlite", "POS_Salesh"))
                {
                    stringBuilder.AppendFormat("alter table POS_Salesh ADD COLUMN mealNo VARCHAR(20);");
                }
                DrasaRia.TLog.Log.SaveLogByBusiness("升级:TwentySixCommand()");
                dBSQLCommand = new DrasaRia.TData.DBSQLCommand();
                dBSQLCommand.Sql = stringBuilder.ToString();
                dBSQLCommand.Parameters = null;
            }
            // Null is returned when the threshold was already reached, matching the previous step.
            return dBSQLCommand;
        }
    }
}
