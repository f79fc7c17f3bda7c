/*
 * Builds SQLite schema-upgrade batches. Each method compares the stored database version, passed
 * by reference, with its own threshold. At or below that threshold it builds one
 * semicolon-separated SQL string that stamps a new version, adds columns, tables and an index, and
 * updates some data; it returns the string in a DBSQLCommand with no parameters. Above the
 * threshold it returns null. Column and index additions are checked with
 * CheckColumnsExists/CheckIndexExists while the string is built, and new tables use CREATE TABLE
 * IF NOT EXISTS, so a batch can be rebuilt against a partly upgraded database. Both methods move
 * dbVer forward, so passing one variable through TwentySevenCommand and then TwentyEightCommand
 * runs both steps on an older database.
 */
using System.Text;
using DrasaRia.TData;
using DrasaRia.TLog;

namespace DrasaRia.SysManage.BLL
{
    public partial class SysUpDataBLL
    {
        /// <summary>
        /// Upgrade step with threshold 2021040601. Any stored version at or below it, such as
        /// 2021010101, ends with both the POS_CurrentVersion row and dbVer at 2021040602. A version
        /// above the threshold skips the whole branch: dbVer is left unchanged and null is
        /// returned.
        /// </summary>
        private DBSQLCommand TwentySevenCommand(ref long dbVer, string strStoreId)
        {
            // Stays null unless the version check passes, so a null return means this step built
            // nothing to run.
            DBSQLCommand dbCmd = null;
            // Every statement in this step goes into this one builder and leaves as a single SQL
            // text, so each appended statement must end with its own semicolon or it will run into
            // the next one.
            StringBuilder strSql = new StringBuilder();
            // The comparison is inclusive, so a database already stamped exactly 2021040601 still
            // takes this step.
            if (dbVer <= 2021040601)
            {
                // Setting dbVer to the threshold before incrementing makes the new stamp fixed,
                // whatever the start. For example, 2020123101 becomes 2021040601 and then
                // 2021040602, not 2020123102.
                dbVer = 2021040601;
                // The pre-increment puts the same value into POS_CurrentVersion and into the
                // caller's dbVer, so the two agree. The version UPDATE is the first statement in
                // the text, ahead of every schema change in the batch.
                strSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);

                //支付方式配置添加是否隐藏字段
                if (!CheckColumnsExists("IsHidden", "sqlite", "POS_Payment"))
                {
                    // SQLite's ALTER TABLE ADD COLUMN fails when the column already exists, so
                    // each addition is appended only when CheckColumnsExists reports it missing.
                    // Payment rows that existed before the upgrade read the DEFAULT 0.
                    strSql.AppendFormat("ALTER TABLE POS_Payment add column IsHidden integer DEFAULT 0; ");
                }

                //物料表添加多个批发价等相关字段 2021-04-06 --begin
                if (!CheckColumnsExists("WholePrice1", "sqlite", "pos_tempitem"))
                {
                    // The existence check runs while the string is built, not when it executes. A
                    // column may therefore be added at most once per batch for a given table: a
                    // second guarded ALTER for the same pair would pass both checks and fail at
                    // run time.
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN WholePrice1 varchar(15);");
                }
                if (!CheckColumnsExists("SelfNum", "sqlite", "pos_tempitem"))
                {
                    // AppendFormat treats braces as format items, so any literal added through it
                    // must contain no { or }. The long CREATE TABLE texts further down go through
                    // Append instead.
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN SelfNum varchar(30);");
                }
                if (!CheckColumnsExists("SortNo", "sqlite", "pos_tempitem"))
                {
                    // SQLite uses declared types such as INTEGER(11) or varchar(30) only to choose
                    // a type affinity. The length in parentheses is not enforced, so longer values
                    // are stored as given.
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN SortNo INTEGER(11);");
                }
                if (!CheckColumnsExists("InitStock", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN InitStock varchar(11);");
                }
                if (!CheckColumnsExists("Color", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN Color varchar(30);");
                }
                if (!CheckColumnsExists("Size", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN Size varchar(30);");
                }
                if (!CheckColumnsExists("PlaceOrigin", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN PlaceOrigin varchar(50);");
                }
                if (!CheckColumnsExists("Remark", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN Remark varchar(200);");
                }
                if (!CheckColumnsExists("VipPrice2", "sqlite", "pos_tempitem"))
                {
                    // The VIP price, wholesale price and stock columns on pos_tempitem are varchar
                    // with no default. Rows that existed before this step hold NULL in them, not
                    // zero.
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN VipPrice2 varchar(15);");
                }
                if (!CheckColumnsExists("VipPrice3", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN VipPrice3 varchar(15);");
                }
                if (!CheckColumnsExists("VipPrice4", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN VipPrice4 varchar(15);");
                }
                if (!CheckColumnsExists("VipPrice5", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN VipPrice5 varchar(15);");
                }
                if (!CheckColumnsExists("WholePrice2", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN WholePrice2 varchar(15);");
                }
                if (!CheckColumnsExists("WholePrice3", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN WholePrice3 varchar(15);");
                }
                if (!CheckColumnsExists("WholePrice4", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN WholePrice4 varchar(15);");
                }
                if (!CheckColumnsExists("WholePrice5", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN WholePrice5 varchar(15);");
                }
                if (!CheckColumnsExists("ProductionDate", "sqlite", "pos_tempitem"))
                {
                    // ProductionDate and ValidityDays are both text here. The same-named columns
                    // added to POS_PurchaseDetail further down use different declared types.
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN ProductionDate varchar(10);");
                }
                if (!CheckColumnsExists("ValidityDays", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN ValidityDays varchar(8);");
                }
                //物料表添加多个批发价等相关字段 -------end


                //流水表添加客户编号字段-----begin
                if (!CheckColumnsExists("custCode", "sqlite", "POS_CustItemTimesLedger"))
                {
                    // DEFAULT NULL behaves the same as giving no default, so ledger rows that
                    // predate the column read NULL for custCode.
                    strSql.AppendFormat("ALTER TABLE POS_CustItemTimesLedger add column custCode varchar(30) DEFAULT NULL; ");
                }
                //流水表添加客户编号字段-----end

                //商品类型是否显示到收银机 2021-04-08
                if (!CheckColumnsExists("IsShowFront", "sqlite", "POS_Category"))
                {
                    // SQLite supplies an added column's default to rows that predate it, so every
                    // existing category reads IsShowFront as '1' after the upgrade.
                    strSql.AppendFormat("ALTER TABLE POS_Category  add column IsShowFront char DEFAULT '1'; ");
                }

                //客户表添加是否允许赊销
                if (!CheckColumnsExists("ChargeAccount", "sqlite", "POS_Customer"))
                {
                    // Existing customers read ChargeAccount as '0' after the upgrade.
                    strSql.AppendFormat("ALTER TABLE POS_Customer  add column ChargeAccount char DEFAULT '0'; ");
                }

                //客户等级表添加批发价类型
                if (!CheckColumnsExists("WholePriceType", "sqlite", "POS_CustGrade"))
                {
                    // Existing customer grades read WholePriceType as '1'.
                    strSql.AppendFormat("ALTER TABLE POS_CustGrade ADD column WholePriceType varchar(10) DEFAULT '1'; ");
                }

                //优惠商品表添加是否排除商品字段
                if (!CheckColumnsExists("excludeItem", "sqlite", "POS_PromItem"))
                {
                    // Existing promotion item rows read excludeItem as '0'.
                    strSql.AppendFormat("ALTER TABLE POS_PromItem ADD column excludeItem varchar(1) DEFAULT '0'; ");
                }

                //量词表添加助记码
                if (!CheckColumnsExists("PyCode", "sqlite", "POS_Unit"))
                {
                    // PyCode has no default, so existing unit rows read NULL.
                    strSql.AppendFormat("ALTER TABLE POS_Unit add column PyCode varchar(30);");
                }

                //销售明细表添加商品编码
                if (!CheckColumnsExists("spuCode", "sqlite", "POS_SalesDetail"))
                {
                    // spuCode is added to POS_SalesDetail under this casing. SQLite matches table
                    // names case-insensitively, so the later pos_salesdetail additions change the
                    // same table.
                    strSql.AppendFormat("ALTER TABLE POS_SalesDetail add column spuCode varchar(30);");
                }

                //新建商品组合组表  2021-05-11
                strSql.Append(@"CREATE TABLE IF NOT EXISTS pos_item_combo_group (
                                              id varchar(50) NOT NULL,
                                              groupType varchar(1) NOT NULL DEFAULT 'G',
                                              storeId varchar(50) NOT NULL,
                                              refSpuId varchar(50) NOT NULL,
                                              comboName varchar(50) NOT NULL,
                                              isFixedNum int(11) NOT NULL DEFAULT '0',
                                              mustNum int(11) NOT NULL,
                                              canDuplicate int(11) NOT NULL DEFAULT '0',
                                              isDelete int(1) NOT NULL DEFAULT '0',
                                              storeSysCode varchar(50) NULL,
                                              createdBy varchar(50) NULL,
                                              createdTime varchar(50) NULL,
                                              lastUpdateBy varchar(50) NULL,
                                              lastUpdateTime varchar(50) NULL,
                                              lineNo int(3) DEFAULT NULL,
                                              batchDelNo varchar(50)  NULL DEFAULT '',
	                                          isUpload int NOT NULL DEFAULT '0',
                                              PRIMARY KEY (id)); ");

                //新建商品组合表
                strSql.Append(@"CREATE TABLE IF NOT EXISTS pos_item_combo (
                                              id varchar(50) NOT NULL,
                                              storeId varchar(50) NOT NULL,
                                              groupId varchar(50) NOT NULL,
                                              groupType varchar(1) NOT NULL DEFAULT 'G',
                                              refSpuId varchar(50) NOT NULL,
                                              isMust int(1) NOT NULL,
                                              mustNum decimal(15,4) NOT NULL,
                                              increasePrice decimal(15,4) NOT NULL,
                                              spuId varchar(50) NOT NULL,
                                              itemId varchar(50) NOT NULL,
                                              lineNo int(5) NOT NULL,
                                              remark varchar(100) DEFAULT NULL,
                                              isDelete int NOT NULL DEFAULT '0',
                                              storeSysCode varchar(50),
                                              createdBy varchar(50) NOT NULL,
                                              createdTime varchar(50) NOT NULL,
                                              batchDelNo varchar(50)  NULL DEFAULT '',
	                                          isUpload int NOT NULL DEFAULT '0',
                                              PRIMARY KEY (id)); ");

                //修改打印模版自定义字段允许定制数据格式 2021-05-19
                strSql.Append(@"UPDATE POS_PrintTemplate SET IsEditFontSize=1 WHERE  ContentName IN ('USERDEFINED1','USERDEFINED2','USERDEFINED3','USERDEFINED4','USERDEFINED5') AND IsEditFontSize=0; ");

                //销售明细表添加组合商品相关字段 2021-05-26
                if (!CheckColumnsExists("relatedType", "sqlite", "pos_salesdetail"))
                {
                    // relatedType defaults to 'M', so sales detail rows recorded before the
                    // upgrade all read 'M'. The parent and group columns added next have no
                    // default and start as NULL.
                    strSql.AppendFormat("ALTER TABLE pos_salesdetail ADD COLUMN relatedType VARCHAR (2) DEFAULT 'M';");
                }
                if (!CheckColumnsExists("parentSpuId", "sqlite", "pos_salesdetail"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_salesdetail ADD COLUMN parentSpuId VARCHAR (50);");
                }
                if (!CheckColumnsExists("parentSpuName", "sqlite", "pos_salesdetail"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_salesdetail ADD COLUMN parentSpuName VARCHAR (100);");
                }
                if (!CheckColumnsExists("groupId", "sqlite", "pos_salesdetail"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_salesdetail ADD COLUMN groupId VARCHAR (50);");
                }
                if (!CheckColumnsExists("groupName", "sqlite", "pos_salesdetail"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_salesdetail ADD COLUMN groupName VARCHAR (100);");
                }
                if (!CheckColumnsExists("itemStatus", "sqlite", "pos_salesdetail"))
                {
                    // itemStatus is INTEGER DEFAULT 0, so earlier detail rows read status 0.
                    // returnReason, added next, starts as NULL.
                    strSql.AppendFormat("ALTER TABLE pos_salesdetail ADD COLUMN itemStatus INTEGER  DEFAULT 0;");
                }
                if (!CheckColumnsExists("returnReason", "sqlite", "pos_salesdetail"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_salesdetail ADD COLUMN returnReason VARCHAR (200);");
                }

                //流水表添加实际优惠金额字段
                if (!CheckColumnsExists("discountAmt", "sqlite", "pos_custitemtimesledger"))
                {
                    // Existing ledger rows read discountAmt as 0. The remark and define columns
                    // that follow start as NULL.
                    strSql.AppendFormat("ALTER TABLE pos_custitemtimesledger  ADD COLUMN discountAmt decimal(8,4) DEFAULT 0 ;");
                }
                if (!CheckColumnsExists("remark", "sqlite", "pos_custitemtimesledger"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_custitemtimesledger  ADD COLUMN remark VARCHAR (100) ;");
                }
                if (!CheckColumnsExists("define1", "sqlite", "pos_custitemtimesledger"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_custitemtimesledger  ADD COLUMN define1 VARCHAR (50) ;");
                }
                if (!CheckColumnsExists("define2", "sqlite", "pos_custitemtimesledger"))
                {
                    strSql.AppendFormat("ALTER TABLE pos_custitemtimesledger  ADD COLUMN define2 VARCHAR (50) ;");
                }
                if (!CheckColumnsExists("salesmanId", "sqlite", "pos_custitemtimesledger"))
                {
                    // These statements leave out the COLUMN keyword. SQLite treats it as optional
                    // in ALTER TABLE ... ADD, so the effect matches the ADD COLUMN form above. The
                    // table is written in different casing, but SQLite resolves it to the same
                    // table.
                    strSql.AppendFormat(@"  ALTER TABLE POS_CustItemTimesLedger ADD salesmanId VARCHAR(50);");
                }
                if (!CheckColumnsExists("salesmanCode", "sqlite", "pos_custitemtimesledger"))
                {
                    strSql.AppendFormat(@"  ALTER TABLE POS_CustItemTimesLedger ADD salesmanCode VARCHAR(30);");
                }
                if (!CheckColumnsExists("salesmanName", "sqlite", "pos_custitemtimesledger"))
                {
                    strSql.AppendFormat(@" ALTER TABLE POS_CustItemTimesLedger ADD salesmanName VARCHAR(50);");
                }
                if (!CheckColumnsExists("cashierId", "sqlite", "pos_custitemtimesledger"))
                {
                    // The cashier columns follow the same pattern as the salesman columns:
                    // nullable, no default, each guarded by its own check.
                    strSql.AppendFormat(@"  ALTER TABLE POS_CustItemTimesLedger ADD cashierId VARCHAR(50); ");
                }
                if (!CheckColumnsExists("cashierCode", "sqlite", "pos_custitemtimesledger"))
                {
                    strSql.AppendFormat(@"  ALTER TABLE POS_CustItemTimesLedger ADD cashierCode VARCHAR(30); ");
                }
                if (!CheckColumnsExists("cashierName", "sqlite", "pos_custitemtimesledger"))
                {
                    strSql.AppendFormat(@" ALTER TABLE POS_CustItemTimesLedger ADD cashierName VARCHAR(50);  ");
                }
                // This addition targets pos_salesdetail, not the ledger table around it. It has
                // its own existence check on that table.
                if (!CheckColumnsExists("cateCode", "sqlite", "pos_salesdetail"))
                {
                    strSql.AppendFormat(@" alter table pos_salesdetail add column cateCode varchar(50);  ");
                }

                //新建商品图片表 2021-05-26
                strSql.Append(@"CREATE TABLE IF NOT EXISTS pos_itemspu_image (
                                            Id varchar(50) NOT NULL,
                                            StoreId varchar(50) NOT NULL,
                                            SpuId varchar(50) NOT NULL,
                                            SpecsType varchar(10) NOT NULL ,
                                            SpecsCode varchar(50) NOT NULL ,
                                            SpecsName varchar(50) NOT NULL ,
                                            ImageUrl varchar(200) DEFAULT NULL,
                                            ImageName varchar(100) DEFAULT NULL,
                                            IsDelete integer DEFAULT 0,
                                            CreatedTime varchar(19) DEFAULT NULL,
                                            CreatedBy varchar(50) DEFAULT NULL,
                                            LastUpdateTime varchar(19) DEFAULT NULL,
                                            LastUpdateBy varchar(50) DEFAULT NULL,
                                            SysUpdateTime varchar(19) DEFAULT NULL,
                                            PRIMARY KEY (Id)); ");
                // This CREATE INDEX has no IF NOT EXISTS, so CheckIndexExists guards it instead.
                // It must stay after the CREATE TABLE IF NOT EXISTS for pos_itemspu_image in the
                // string: on a database without that table, the table exists only once the earlier
                // statement has executed.
                if (!CheckIndexExists("Index_SpuId", "sqlite", "pos_itemspu_image"))
                {
                    // SQLite index names are unique across the whole database, not per table, so
                    // another index named Index_SpuId on a different table would block this one.
                    strSql.AppendFormat("CREATE INDEX Index_SpuId ON pos_itemspu_image(SpuId ASC); ");
                }
                if (!CheckColumnsExists("defaultImagePath", "sqlite", "pos_itemspu"))
                {
                    // defaultImagePath on pos_itemspu starts as NULL for existing products.
                    strSql.AppendFormat(@" ALTER TABLE pos_itemspu ADD defaultImagePath VARCHAR(200);  ");
                }

                //客户计次品项流水表 2021-05-27
                strSql.Append(@"CREATE TABLE IF NOT EXISTS pos_cust_product_ledger (
                                              id varchar(50) NOT NULL,
                                              storeId varchar(50) NOT NULL,
                                              custId varchar(50) NOT NULL,
                                              custCode varchar(30) NOT NULL,
                                              custName varchar(50) DEFAULT NULL,
                                              orgStartDate varchar(10) DEFAULT NULL,
                                              orgEndDate varchar(10) DEFAULT NULL,
                                              proId varchar(50) NOT NULL,
                                              proCode varchar(20) DEFAULT NULL,
                                              proName varchar(50) DEFAULT NULL,
                                              proDays int(11) NOT NULL,
                                              payAmt decimal(8,2) NOT NULL DEFAULT 0,
                                              transDate varchar(10) NOT NULL,
                                              payId varchar(50) DEFAULT NULL,
                                              payCode varchar(30) DEFAULT NULL,
                                              payName varchar(50) DEFAULT NULL,
                                              transPayNo varchar(50) DEFAULT NULL,
                                              handoverId varchar(50) DEFAULT NULL,
                                              cashierId varchar(50) DEFAULT NULL,
                                              cashierCode varchar(50) DEFAULT NULL,
                                              cashierName varchar(50) DEFAULT NULL,
                                              posId varchar(10) DEFAULT NULL,
                                              remark varchar(100) DEFAULT NULL,
                                              define1 varchar(50) DEFAULT NULL,
                                              define2 varchar(50) DEFAULT NULL,
                                              purChannel varchar(10) DEFAULT NULL,
                                              docStatus varchar(1) DEFAULT NULL,
                                              createdTime varchar(19) DEFAULT NULL,
                                              createdBy varchar(50) DEFAULT NULL,
                                              lastUpdateTime varchar(19) DEFAULT NULL,
                                              lastUpdateBy varchar(50) DEFAULT NULL,
                                              sysUpdateTime varchar(50) DEFAULT NULL,
                                              PRIMARY KEY (id)); ");

                //优惠表新增支持享受其他优惠标识 2021-06-04
                if (!CheckColumnsExists("isCustLapDisc", "sqlite", "pos_promh"))
                {
                    // Existing promotion headers read isCustLapDisc as '0' after the upgrade.
                    strSql.AppendFormat(@" ALTER TABLE pos_promh ADD COLUMN isCustLapDisc varchar(1) DEFAULT '0' ; ");
                }

                //物料表添加最低库存和最高库存 2021-06-06--begin
                if (!CheckColumnsExists("MaxStock", "sqlite", "pos_tempitem"))
                {
                    // MaxStock and MinStock join the other pos_tempitem stock columns as text with
                    // no default, so existing rows read NULL.
                    strSql.AppendFormat(@" ALTER TABLE pos_tempitem ADD COLUMN MaxStock VARCHAR(15) ; ");
                }
                if (!CheckColumnsExists("MinStock", "sqlite", "pos_tempitem"))
                {
                    strSql.AppendFormat(@" ALTER TABLE pos_tempitem ADD COLUMN MinStock VARCHAR(15) ; ");
                }
                //物料表添加最低库存和最高库存 2021-06-06--end

                //商品表增加是否统一售价
                if (!CheckColumnsExists("isSamePrice", "sqlite", "POS_ItemSpu"))
                {
                    // Existing products read isSamePrice as '1' once the column is added.
                    strSql.AppendFormat(@" ALTER TABLE POS_ItemSpu ADD COLUMN isSamePrice varchar(1) DEFAULT '1' ; ");
                }

                //岗位表添加昵称字段 2021-06-07
                if (!CheckColumnsExists("posNickName", "sqlite", "POS_POSClient"))
                {
                    // posNickName has no default, so existing client rows read NULL.
                    strSql.AppendFormat(@" ALTER TABLE POS_POSClient ADD COLUMN posNickName varchar(30); ");
                }

                //采购明细表添加生产日期和保质期
                if (!CheckColumnsExists("productionDate", "sqlite", "POS_PurchaseDetail"))
                {
                    // This productionDate is on POS_PurchaseDetail. It is a different table from
                    // the ProductionDate added to pos_tempitem earlier, so the two checks do not
                    // overlap.
                    strSql.AppendFormat(@" ALTER TABLE POS_PurchaseDetail ADD COLUMN productionDate varchar(10); ");
                }
                if (!CheckColumnsExists("validityDays", "sqlite", "POS_PurchaseDetail"))
                {
                    // Declared as decimal, validityDays gets NUMERIC affinity here, while
                    // pos_tempitem's ValidityDays is varchar and gets TEXT affinity. Values read
                    // from the two columns can therefore come back as different types.
                    strSql.AppendFormat(@" ALTER TABLE POS_PurchaseDetail ADD COLUMN validityDays decimal(10,2) DEFAULT NULL; ");
                }

                //销售小票表添加充值项列 2021-06-08
                if (!CheckColumnsExists("RechargeInfo", "sqlite", "POS_SalesH"))
                {
                    // RechargeInfo is nullable, so sales headers written before the upgrade read
                    // NULL.
                    strSql.AppendFormat(@" ALTER TABLE POS_SalesH ADD COLUMN RechargeInfo varchar(50) DEFAULT NULL; ");
                }

                //新建导购员提交记录表
                strSql.Append(@"CREATE TABLE IF NOT EXISTS POS_PromoterRecord (
                                              Id varchar(50) NOT NULL,
                                              StoreId varchar(50) NOT NULL,
                                              SalesH varchar(2000) NOT NULL,
                                              SalesDetail varchar(10000) NOT NULL,
                                              IsUpload integer,
                                              IsDelete integer,
                                              CreatedTime varchar(19),
                                              CreatedBy varchar(50),
                                              PRIMARY KEY (Id)); ");


                //门店表添加购物积分物料列 2021-06-09
                if (!CheckColumnsExists("buyProducts", "sqlite", "POS_Store"))
                {
                    // buyProducts on POS_Store defaults to NULL for existing stores.
                    strSql.AppendFormat(@" ALTER TABLE POS_Store ADD COLUMN buyProducts varchar(50) DEFAULT NULL; ");
                }
                //销售单详细表添加父明细行和条码 2021-04-29
                if (!CheckColumnsExists("mPid", "sqlite", "POS_SalesDetail"))
                {
                    // mPid and barCode are two more guarded additions to POS_SalesDetail. Each has
                    // its own check, so a run that stopped partway is completed rather than
                    // repeated.
                    strSql.AppendFormat(@" ALTER TABLE POS_SalesDetail ADD COLUMN mPid varchar(50) DEFAULT NULL; ");
                }
                //销售单详细表添加父明细行和条码 2021-04-29
                if (!CheckColumnsExists("barCode", "sqlite", "POS_SalesDetail"))
                {
                    strSql.AppendFormat(@" ALTER TABLE POS_SalesDetail ADD COLUMN barCode varchar(30) DEFAULT NULL; ");
                }
                //添加堂食外卖金额数据库表字段
                if (!CheckColumnsExists("ttlOrderAmt", "sqlite", "POS_Handoverh"))
                {
                    // Existing handover rows read ttlOrderAmt as 0. ttlOrderTicket, added next,
                    // reads 0 as well.
                    strSql.AppendFormat(@" alter table POS_Handoverh add COLUMN ttlOrderAmt decimal(8,2) DEFAULT 0; ");
                }
                //添加堂食外卖笔数数据库表字段
                if (!CheckColumnsExists("ttlOrderTicket", "sqlite", "POS_Handoverh"))
                {
                    strSql.AppendFormat(@" alter table POS_Handoverh add COLUMN ttlOrderTicket integer DEFAULT 0; ");
                }
                //添加客户欠款流水优惠金额
                if (!CheckColumnsExists("discountAmt", "sqlite", "POS_CustChargeLedger"))
                {
                    // discountAmt here is on POS_CustChargeLedger with a wider decimal(25,4)
                    // declaration. It is a different table from the discountAmt added to the
                    // item-times ledger above.
                    strSql.AppendFormat(@" alter table POS_CustChargeLedger add COLUMN discountAmt decimal(25,4) DEFAULT 0; ");
                }


                //物料是否批次控制 --begin 2021-07-08
                if (!CheckColumnsExists("isBatchCtl", "sqlite", "POS_Itemext"))
                {
                    // Existing item extension rows read isBatchCtl as 0.
                    strSql.AppendFormat(@" ALTER TABLE POS_Itemext ADD COLUMN isBatchCtl int DEFAULT 0;");
                }

                //POS_Item表新增lowestPrice字段
                if (!CheckColumnsExists("lowestPrice", "sqlite", "POS_Item"))
                {
                    // Another ADD without the COLUMN keyword. Existing POS_Item rows read
                    // lowestPrice as 0.
                    strSql.AppendFormat(@" ALTER TABLE POS_Item ADD lowestPrice decimal(20, 4) DEFAULT 0;");
                }
                //物料是否批次控制 --end


                Log.SaveLogByBusiness(string.Format("升级:TwentySevenCommand(),dbVer:{0}", dbVer));
                // Reached only inside the version branch. The log line just before it records
                // dbVer after the increment, for example dbVer:2021040602.
                dbCmd = new DBSQLCommand();
                // The command text is the whole batch, starting with the version UPDATE. This
                // method only builds the text; it does not execute it.
                dbCmd.Sql = strSql.ToString();
                // No parameters are needed because every value, including the version number put
                // in by AppendFormat, is already written into the SQL.
                dbCmd.Parameters = null;
            }
            // Null when the stored version was above 2021040601; dbVer is then unchanged.
            return dbCmd;
        }

        /// <summary>
        /// Upgrade step with threshold 2021040801, producing stamp 2021040802. After
        /// TwentySevenCommand has run on the same variable, dbVer is 2021040602, which passes this
        /// check, so the two steps chain. A database already at 2021040802 or above gets null.
        /// </summary>
        private DBSQLCommand TwentyEightCommand(ref long dbVer, string strStoreId)
        {
            // As in the previous step, the command stays null unless the version branch runs.
            DBSQLCommand dbCmd = null;
            StringBuilder strSql = new StringBuilder();
            // Inclusive comparison: a database stamped exactly 2021040801 still receives this
            // batch.
            if (dbVer <= 2021040801)
            {
                // Any version from 2021040602 up to 2021040801, or lower, is first set to
                // 2021040801, so the stamp written below is always 2021040802.
                dbVer = 2021040801;
                // The pre-increment again keeps the POS_CurrentVersion row and the caller's dbVer
                // equal. The version UPDATE is the first statement of this batch.
                strSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);

                //优惠商品信息添加供应商固定返佣 2021-06-29
                if (!CheckColumnsExists("vendorFixedRebate", "sqlite", "pos_promitem"))
                {
                    // vendorFixedRebate is declared decimal(10,0) with default 0, so existing
                    // promotion item rows read 0.
                    strSql.AppendFormat(@"alter table pos_promitem add column vendorFixedRebate decimal(10,0) DEFAULT 0 ;");
                }
                if (!CheckColumnsExists("vendorFixedRebate", "sqlite", "pos_salescampaign"))
                {
                    // The same column name is added to pos_salescampaign. Its check is made per
                    // table, so either table can already have the column without affecting the
                    // other.
                    strSql.AppendFormat(@"alter table pos_salescampaign add column vendorFixedRebate decimal(10,0) DEFAULT 0 ;");
                }
                //销售单详细表添加成本列 2021-04-29
                if (!CheckColumnsExists("CostAmt", "sqlite", "pos_salesdetail"))
                {
                    // Existing sales detail rows take this CostAmt default rather than NULL,
                    // because SQLite supplies an added column's default to earlier rows.
                    strSql.AppendFormat(@"ALTER TABLE pos_salesdetail ADD COLUMN CostAmt decimal(15, 4) DEFAULT '0.0000';");
                }

                //客户表添加关联营业员 2021-06-25
                if (!CheckColumnsExists("salesManId", "sqlite", "POS_Customer"))
                {
                    // salesManId on POS_Customer starts as NULL for existing customers.
                    strSql.AppendFormat(@"ALTER TABLE POS_Customer ADD COLUMN salesManId varchar(50) DEFAULT NULL; ");
                }
                //POSClient添加客户端类型和到期时间
                if (!CheckColumnsExists("clientType", "sqlite", "POS_POSClient"))
                {
                    // Existing client rows read clientType as '0'. clientExpire, added next,
                    // starts as NULL.
                    strSql.AppendFormat(@"ALTER TABLE POS_POSClient ADD COLUMN clientType varchar(1) DEFAULT '0';");
                }
                if (!CheckColumnsExists("clientExpire", "sqlite", "POS_POSClient"))
                {
                    strSql.AppendFormat(@" ALTER TABLE POS_POSClient ADD COLUMN clientExpire varchar(10) DEFAULT NULL;");
                }

                //新建POS销售单扩展表
                strSql.Append(@"CREATE TABLE IF NOT EXISTS POS_SalesH_ext(
	                                            id varchar(50) NOT NULL,
	                                            storeId varchar(50) NOT NULL,
	                                            storeSysCode varchar(50) NOT NULL,
	                                            printNum int(11) DEFAULT 0,
	                                            printTime varchar(19) DEFAULT NULL,
	                                            sysUpdateTime varchar(19) DEFAULT NULL,
	                                            selfAddrId varchar(50) DEFAULT NULL,
	                                            boxFee decimal(15,4) NOT NULL DEFAULT 0,
	                                            serviceFee decimal(15,4) NOT NULL DEFAULT 0,
	                                            ttlTeaAmt decimal(15,4) NOT NULL DEFAULT 0,
	                                            tableId varchar(50) DEFAULT NULL,
	                                            tableCode varchar(10) DEFAULT NULL,
	                                            tableName varchar(50) DEFAULT NULL,
	                                            areaId varchar(50) DEFAULT NULL,
	                                            areaCode varchar(10) DEFAULT NULL,
	                                            areaName varchar(50) DEFAULT NULL,
	                                            personNum int(5) DEFAULT NULL,
	                                            teaAmt decimal(15,4) DEFAULT NULL,
	                                            PRIMARY KEY (id));");

                //优惠商品表添加供应商成本价 201-07-08
                if (!CheckColumnsExists("purchasePrice", "sqlite", "POS_PromItem"))
                {
                    // purchasePrice has an explicit NULL default, so existing promotion item rows
                    // read NULL for it.
                    strSql.AppendFormat(@"ALTER TABLE POS_PromItem ADD COLUMN purchasePrice decimal(8,4) DEFAULT NULL ;");
                }

                //员工表添加归属机构 2021-07-12
                if (!CheckColumnsExists("shoppeId", "sqlite", "POS_Staff"))
                {
                    // shoppeId is nullable with no default, so existing staff rows read NULL.
                    strSql.AppendFormat(@"ALTER TABLE POS_Staff ADD COLUMN shoppeId varchar(200);");
                }

                //加料组表
                strSql.Append(@"CREATE TABLE IF NOT EXISTS POS_Item_Addition_Group(
	                                              id varchar(50) NOT NULL,
                                                  storeId varchar(50) NOT NULL,
                                                  groupName varchar(50) NOT NULL,
                                                  refSpuId varchar(50) DEFAULT NULL,
                                                  tradeType varchar(10) NOT NULL,
                                                  isDelete integer(1) DEFAULT '0',
                                                  createdBy varchar(50) DEFAULT NULL,
                                                  createdTime varchar(19) DEFAULT NULL,
                                                  lastUpdateBy varchar(50) DEFAULT NULL,
                                                  lastUpdateTime varchar(19) DEFAULT NULL,
                                                  sysUpdateTime  varchar(19) DEFAULT NULL,
                                                  lineNo integer(3) DEFAULT NULL,
                                                  batchDelNo varchar(50) DEFAULT NULL,
                                                  isSingleSel integer(1) DEFAULT '0',
                                                  PRIMARY KEY (id));");
                //加料组商品表
                strSql.Append(@"CREATE TABLE IF NOT EXISTS POS_Item_Addition(
	                                              id varchar(50) NOT NULL,
                                                  storeId varchar(50) NOT NULL,
                                                  groupId varchar(50) NOT NULL,
                                                  refSpuId varchar(50) DEFAULT NULL,
                                                  additionName varchar(50) NOT NULL,
                                                  price decimal(15,4) NOT NULL,
                                                  itemId varchar(50) DEFAULT NULL,
                                                  itemCode varchar(50) DEFAULT NULL,
                                                  lineNo integer(3) NOT NULL DEFAULT '999',
                                                  isDelete integer(1) NOT NULL DEFAULT '0',
                                                  createdBy varchar(50) DEFAULT NULL,
                                                  createdTime varchar(50) DEFAULT NULL,
                                                  sysUpdateTime  varchar(19) DEFAULT NULL,
                                                  batchDelNo varchar(50) NOT NULL DEFAULT '',
                                                  chargeType varchar(5) DEFAULT 'F',
                                                  isMustSel integer(1) DEFAULT '0',
                                                  mustSelNum decimal(15,2) DEFAULT '0.00',
                                                  PRIMARY KEY (id));");
                //新建门店电子平台信息表
                strSql.Append(@"CREATE TABLE IF NOT EXISTS pos_store_elecsetting (
                                              id varchar(50) NOT NULL,
                                              storeId varchar(50) NOT NULL ,
                                              etStoreCode varchar(30) DEFAULT NULL ,
                                              etStoreName varchar(50) DEFAULT NULL ,
                                              etStoreAddr varchar(50) DEFAULT NULL,
                                              platformType varchar(10)  NOT NULL,
                                              PRIMARY KEY (id)
                                            ) ;");
                //商品类型表新增字段aiStatus 
                if (!CheckColumnsExists("aiStatus", "sqlite", "POS_Category"))
                {
                    // aiStatus is added after the tables created just above. Existing categories
                    // read it as '0'.
                    strSql.AppendFormat(@"ALTER TABLE POS_Category ADD COLUMN aiStatus varchar(1) DEFAULT '0';");
                }

                //客户充值流水表添加客户编码和名称
                if (!CheckColumnsExists("CustCode", "sqlite", "POS_CustRechargeLedger"))
                {
                    // CustCode and custName are separate guarded additions to
                    // POS_CustRechargeLedger. Both are nullable, so earlier recharge rows read
                    // NULL in each.
                    strSql.AppendFormat(@"ALTER TABLE POS_CustRechargeLedger ADD COLUMN CustCode varchar(50);");
                }
                if (!CheckColumnsExists("custName", "sqlite", "POS_CustRechargeLedger"))
                {
                    strSql.AppendFormat(@"ALTER TABLE POS_CustRechargeLedger ADD COLUMN custName varchar(100);");
                }
                // Logs dbVer after the increment, for example dbVer:2021040802, so the log shows
                // the stamp this batch writes.
                Log.SaveLogByBusiness(string.Format("升级:TwentyEightCommand(),dbVer:{0}", dbVer));
                // Built only inside the version branch, like the command in the previous step.
                dbCmd = new DBSQLCommand();
                // The SQL text holds the version UPDATE followed by every guarded ALTER and CREATE
                // TABLE appended above.
                dbCmd.Sql = strSql.ToString();
                // No parameters: all values are written literally into the SQL text.
                dbCmd.Parameters = null;
            }
            // Null when the stored version was above 2021040801, in which case dbVer is left as
            // the caller passed it.
            return dbCmd;
        }
        
    }
}
