/*
 * Builds the SQL scripts that bring the local SQLite store database and the separate log database
 * up to newer schemas. ThirtyThreeCommand and ThirtyFourCommand each compare the ref version
 * number with a fixed threshold. When the database is at or below it, they return one DBSQLCommand
 * whose Sql is a single semicolon-separated script; otherwise they return null. Column additions
 * are appended only when a check reports the column missing, and new tables use CREATE TABLE IF
 * NOT EXISTS, so rebuilding a script for an already upgraded database adds no statement that would
 * collide. LogCommand has no version gate, targets the log database through the ByLog check
 * helpers, and always returns a command. These methods only build text and write a log entry;
 * running the script is left to whoever receives the command.
 */
using DrasaRia.TLog;
using DrasaRia.TData;
using System;
using DrasaRia.ResultModel;
using DrasaRia.Common;
using System.Data.SQLite;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// 系统升级业务处理类
    /// </summary>
    public partial class SysUpDataBLL
    {
        /// <summary>
        /// 升级数据库SQL语句脚本
        /// </summary>
        /// <param name="dbVer">数据库版本</param>
        /// <param name="strStoreId">门店Id</param> 
        private DBSQLCommand ThirtyThreeCommand(ref Int64 dbVer, string strStoreId)
        {
            // Stays null when dbVer is already above 2024080300, which is how this step signals
            // there is nothing to run, so callers must check the result for null before executing
            // it.
            DBSQLCommand dbCommand = null;
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

            //2024年8月3日,增加图片路径
            if (dbVer <= 2024080300)
            {
                // Resets the version to a fixed base however far below the threshold it was, so a
                // database at 2023010100 and one at 2024080300 end on the same number.
                dbVer = 2024080301;
                // ++dbVer increments before formatting, so from 2024080301 the script writes
                // VersionId '2024080302'. Because dbVer is passed by ref, the caller's variable
                // also ends at 2024080302, which is the value the log entry below records.
                sbSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);

                //增加图片路径
                if (!CheckColumnsExists("loginImgUrl", "sqlite", "pos_user"))
                {
                    // SQLite's ADD COLUMN fails if the column already exists, so each ALTER is
                    // appended only when CheckColumnsExists reports it missing. The check runs
                    // while the text is built, against the database as it stands at that moment,
                    // not after earlier statements in this script.
                    sbSql.AppendFormat(" alter table  pos_user  add column loginImgUrl varchar(200);");
                }

                // Checked separately from loginImgUrl, so a table that already has one of the two
                // columns gets only the other.
                if (!CheckColumnsExists("logoImgUrl", "sqlite", "pos_user"))
                {
                    sbSql.AppendFormat("  alter table  pos_user  add column logoImgUrl varchar(200);");
                }

                //商品外包装表增加免费配送的字段
                if (!CheckColumnsExists("packingFree", "sqlite", "POS_Itemext"))
                {
                    // POS_Itemext gets more columns later in this same gate; each has its own
                    // check, so their order does not matter.
                    sbSql.AppendFormat("ALTER TABLE POS_Itemext add COLUMN packingFree varchar(200);");
                }

                //增加日结表券优惠成本字段
                if (!CheckColumnsExists("payCouponActAmt", "sqlite", "POS_HandoverH"))
                {
                    // With DEFAULT 0, SQLite gives existing handover rows 0 for the new column
                    // instead of NULL, so sums over old rows are unaffected.
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN payCouponActAmt decimal(15,4) DEFAULT 0; ");
                }

                //增加销售打印标识字段
                if (!CheckColumnsExists("printStatus", "sqlite", "POS_SalesH"))
                {
                    // Existing sales rows read printStatus 0 after the upgrade because of the
                    // default.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesH ADD COLUMN printStatus integer DEFAULT 0; ");
                }

                //销售单加营业员字段（多个）
                if (!CheckColumnsExists("salesManCodes", "sqlite", "POS_SalesH_ext"))
                {
                    // SQLite does not enforce declared lengths such as varchar(100); the size is
                    // descriptive only, and longer text is still stored.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesH_ext ADD COLUMN salesManCodes varchar(100); ");
                }
                if (!CheckColumnsExists("salesManNames", "sqlite", "POS_SalesH_ext"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesH_ext ADD COLUMN salesManNames varchar(100); ");
                }
                //动态属性新加默认值
                if (!CheckColumnsExists("defaultVal", "sqlite", "POS_Item_Dynamic_Attr"))
                {
                    // Has no default, so existing dynamic attribute rows read NULL for defaultVal.
                    sbSql.AppendFormat("ALTER TABLE POS_Item_Dynamic_Attr ADD COLUMN defaultVal varchar(30); ");
                }

                //3.3增补

                //增加门店支付扩展配置表
                sbSql.Append(@"CREATE TABLE IF NOT EXISTS wp_store_payconfigExtend (
                                  id varchar(8000) NOT NULL,
                                  storeId varchar(8000) NOT NULL,
                                  drasariaServiceNo varchar(8000),
                                  payType varchar(1000),
                                  appid varchar(8000),
                                  mchId varchar(8000),
                                  sysServiceProviderId varchar(10000),
                                  payStoreNo varchar(10000),
                                  payStoreAuthToken varchar(8000),
                                  signType varchar(5000),
                                  signKey varchar(8000),
                                  remark1 varchar(20000),
                                  remark2 varchar(20000),
                                  remark3 varchar(20000),
                                  remark4 varchar(20000),
                                  status varchar(900),
                                  createdTime varchar(900),
                                  createdBy varchar(900),
                                  isDelete int DEFAULT 0,
                                  payUrl varchar(9000),
                                  payQueryUrl varchar(9000),
                                  returnUrl varchar(9000),
                                  returnQueryUrl varchar(9000),
                                  isUploadItem varchar(900),
                                  remark5 varchar(30000),
                                  remark6 varchar(30000),
                                  remark7 varchar(30000),
                                  PRIMARY KEY(id));");
                //增加固情商品表
                sbSql.Append(@"CREATE TABLE IF NOT EXISTS pos_item_guqing (
                                  id varchar(50) NOT NULL,
                                  storeId varchar(50) NOT NULL,
                                  remark varchar(200) DEFAULT NULL,
                                  reSalesQty decimal(5,0) DEFAULT 0,
                                  salesQty decimal(5,0) DEFAULT 0,
                                  dayQty decimal(5,0) DEFAULT 0,
                                  sortNo int(11),
                                  isDelete int(1) default 0,
                                  guqingTime varchar(19) DEFAULT NULL,
                                  dayRecover int(1) default 0,
                                  recoverDate varchar(10) DEFAULT NULL,
                                  sysUpdateTime timestamp NOT NULL,
                                  PRIMARY KEY(id));");
                //增加固情商品流水记录表
                sbSql.Append(@"CREATE TABLE IF NOT EXISTS pos_item_guqing_ledger (
                                  id varchar(50) NOT NULL,
                                  storeId varchar(50) NOT NULL,
                                  transId varchar(50) DEFAULT NULL,
                                  transNo varchar(50) DEFAULT NULL,
                                  transTime varchar(19) DEFAULT NULL,
                                  transItemId varchar(50) DEFAULT NULL,
                                  guqingId varchar(50) NOT NULL,
                                  spuCode varchar(50) NOT NULL,
                                  spuName varchar(50) NOT NULL,
                                  transType varchar(10) NOT NULL,
                                  remark varchar(200) DEFAULT NULL,
                                  salesQty decimal(10,4) DEFAULT 0,
                                  beforeSalesQty decimal(20,4),
                                  isDelete int(1) default 0,
                                  isUpload int(1) default 0,
                                  status char(1) DEFAULT '0',
                                  batchId varchar(50) DEFAULT NULL,
                                  sysUpdateTime timestamp NOT NULL,
                                  createdTime varchar(19) DEFAULT NULL,
                                  PRIMARY KEY(id));");
                //增加进程白名单
                sbSql.Append(@"CREATE TABLE IF NOT EXISTS wp_SWwhiteList (
                                  processname varchar(200));");

                // The check and the ALTER both name pos_posclient, so the table must already exist
                // for the ALTER to succeed.
                if (!CheckColumnsExists("aiCode", "sqlite", "pos_posclient"))
                {
                    sbSql.AppendFormat("alter table pos_posclient add column aiCode varchar(50); ");
                }

                //POS_SalesH增加不含税金额
                if (!CheckColumnsExists("unTaxCostAmt", "sqlite", "POS_SalesH"))
                {
                    // The same two untaxed amount names are also added to POS_SalesDetail below.
                    // The check is per table, so finding a column on the header does not skip the
                    // detail.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesH ADD Column unTaxCostAmt decimal(15,4) default 0; ");
                }
                if (!CheckColumnsExists("unTaxSalesAmt", "sqlite", "POS_SalesH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesH ADD Column unTaxSalesAmt decimal(15,4) default 0; ");
                }

                //POS_SalesDetail增加税率及不含税金额
                if (!CheckColumnsExists("costTaxPercent", "sqlite", "POS_SalesDetail"))
                {
                    // Each of the four detail columns is checked on its own, so a partly upgraded
                    // POS_SalesDetail receives only the columns it lacks. Defaults of 0 keep old
                    // rows numeric.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesDetail ADD Column costTaxPercent decimal(8,2) default 0; ");
                }
                if (!CheckColumnsExists("unTaxCostAmt", "sqlite", "POS_SalesDetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesDetail ADD Column unTaxCostAmt decimal(15,4) default 0; ");
                }
                if (!CheckColumnsExists("salesTaxPercent", "sqlite", "POS_SalesDetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesDetail ADD Column salesTaxPercent decimal(8,2) default 0; ");
                }
                if (!CheckColumnsExists("unTaxSalesAmt", "sqlite", "POS_SalesDetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesDetail ADD Column unTaxSalesAmt decimal(15,4) default 0; ");
                }
                //POS_Itemext
                if (!CheckColumnsExists("inputTaxPercent", "sqlite", "POS_Itemext"))
                {
                    // Tax columns default to 0, so existing items read a zero rate and price until
                    // new data fills them.
                    sbSql.AppendFormat("ALTER TABLE POS_Itemext ADD Column inputTaxPercent decimal(8,2) default 0; ");
                }
                if (!CheckColumnsExists("untaxPurchasePrice", "sqlite", "POS_Itemext"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_Itemext ADD Column untaxPurchasePrice decimal(15,4) default 0; ");
                }
                if (!CheckColumnsExists("salesTaxPercent", "sqlite", "POS_Itemext"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_Itemext ADD Column salesTaxPercent decimal(8,2) default 0; ");
                }

                // Has no default, so existing addition groups read NULL for selectMode.
                if (!CheckColumnsExists("selectMode", "sqlite", "POS_Item_Addition_Group"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_Item_Addition_Group ADD Column selectMode varchar(10); ");
                }
                if (!CheckColumnsExists("contractType", "sqlite", "pos_vendor"))
                {
                    // Existing vendor rows take the literal default 'GX' when the column is added.
                    sbSql.AppendFormat("ALTER TABLE pos_vendor ADD Column contractType varchar(2) default 'GX'; ");
                }
                if (!CheckColumnsExists("deRate", "sqlite", "pos_vendor"))
                {
                    // decimal(5,2) is only a declared type in SQLite; existing vendors read 0.00
                    // from the default.
                    sbSql.AppendFormat("ALTER TABLE pos_vendor ADD Column deRate decimal(5,2)  default 0.00; ");
                }

                //数据库版本日志处理
                Log.SaveLogByBusiness($"升级:ThirtyThreeCommand(),dbVer:{dbVer}");

                // The command is created only inside the version gate and only after the log entry
                // is written, so the log records the step even if running the script later fails.
                dbCommand = new DBSQLCommand();
                dbCommand.Sql = sbSql.ToString();
                // No parameters are bound. The only value placed into the text is the long version
                // number, and every other statement is a fixed literal.
                dbCommand.Parameters = null;
            }

            // Returns either the full script or null when the version gate was not entered.
            return dbCommand;
        }

        /// <summary>
        /// 升级数据库SQL语句脚本
        /// </summary>
        /// <param name="dbVer">数据库版本</param>
        /// <param name="strStoreId">门店Id</param> 
        private DBSQLCommand ThirtyFourCommand(ref Int64 dbVer, string strStoreId)
        {
            // Same null convention as ThirtyThreeCommand. The threshold 2025032501 is inclusive,
            // and this method never assigns dbVer, so the caller's value passes through unchanged.
            DBSQLCommand dbCommand = null;
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

            //2025年3月25日
            if (dbVer <= 2025032501)
            {
                //支付方式增加支付超时时间配置
                if (!CheckColumnsExists("payTimeOut", "sqlite", "pos_payment"))
                {
                    // Existing payment rows read 30 from the default. The declared int(3) does not
                    // limit the stored value in SQLite.
                    sbSql.AppendFormat(" alter table pos_payment add column payTimeOut int(3) default 30 ;");
                }

                //限时特价表
                sbSql.Append(@"CREATE TABLE IF NOT EXISTS pos_item_limitprom (
id varchar(50) NOT NULL,
storeId varchar(50) NOT NULL,
itemPromCode varchar(30) NOT NULL,
itemId varchar(50) NOT NULL,
discSalesPrice decimal(10,2) NOT NULL,
limitPromStartTime varchar(19) NOT NULL,
limitPromEndTime varchar(19) NOT NULL,
promType  char(1) DEFAULT '0',
promValue decimal(6,1) DEFAULT 0,
remark varchar(50) DEFAULT NULL,
printNum decimal(4,0) DEFAULT 1,
createdTime varchar(19) DEFAULT NULL,
createdBy varchar(50) DEFAULT NULL,
isDelete integer DEFAULT 0,
sysUpdateTime varchar(19),
PRIMARY KEY (id));");
                //限时特价表增加最低售价字段
                if (!CheckColumnsExists("limitSalesPrice", "sqlite", "pos_item_limitprom"))
                {
                    // The CREATE TABLE above has no limitSalesPrice column, so this ALTER supplies
                    // it. SQLite accepts NOT NULL on ADD COLUMN only with a non-null default,
                    // which 0.00 provides. The check runs at build time, before the CREATE in this
                    // same script has executed.
                    sbSql.AppendFormat(" alter table pos_item_limitprom add column limitSalesPrice decimal(10,2) default 0.00 NOT NULL;");
                }
                //会员储值流水表增加储值备注字段
                if (!CheckColumnsExists("reactRemark", "sqlite", "POS_CustRechargeLedger"))
                {
                    // Has no default, so existing recharge ledger rows read NULL for reactRemark.
                    sbSql.AppendFormat(" alter table POS_CustRechargeLedger add column reactRemark varchar(1000); ");
                }

                //数据库版本日志处理
                Log.SaveLogByBusiness($"升级:ThirtyFourCommand(),dbVer:{dbVer}");

                // The log entry written just before records the incoming dbVer, because this
                // method does not change it.
                dbCommand = new DBSQLCommand();
                dbCommand.Sql = sbSql.ToString();
                dbCommand.Parameters = null;
            }

            // Either the script or null, as in ThirtyThreeCommand.
            return dbCommand;
        }

        /// <summary>
        /// 升级日志数据库的脚本
        /// </summary>
        /// <returns>升级脚本命令</returns>
        private DBSQLCommand LogCommand()
        {
            // There is no version gate here, so the whole script is rebuilt on every call. It
            // stays repeatable because tables use IF NOT EXISTS and indexes and columns are
            // guarded by the ByLog checks against the log database.
            System.Text.StringBuilder sbSql = new System.Text.StringBuilder();

            //增加打印的Log表
            sbSql.Append(@"CREATE TABLE IF NOT EXISTS  pos_print_log (
                                          id varchar(50) NOT NULL,
                                          storeId varchar(50) NOT NULL,
	                                      posId varchar(10)  NULL,
	                                      salesId varchar(50)  NULL,
	                                      salesNo varchar(50)  NULL,
                                          salesTime varchar(19)  NULL,
                                          salesDate varchar(10)  NULL,
	                                      printItemName varchar(100)  NULL,
	                                      printTitle varchar(50)  NULL,
	                                      printSetting varchar(8000)  NULL,
	                                      printTemplate varchar(8000)  NULL,
                                          printSalesContent varchar(8000) DEFAULT NULL,
	                                      operateBy varchar(50)  NULL,
                                          define1 varchar(255),
	                                      define2 varchar(255),
	                                      define3 varchar(255),
	                                      remark varchar(100),
                                          PRIMARY KEY (id)
                                        );");
            // CREATE INDEX here has no IF NOT EXISTS, so this check is what keeps a rerun from
            // failing on an index that already exists.
            if (!CheckIndexExistsByLog("index_pos_print_log_salesDate", "pos_print_log"))
            {
                // Indexes salesDate first and then salesTime, so lookups by date can use it and
                // rows come back in time order within a day.
                sbSql.AppendFormat("CREATE INDEX index_pos_print_log_salesDate ON pos_print_log(salesDate,salesTime);");
            }

            //增加日志表
            sbSql.Append(@"CREATE TABLE IF NOT EXISTS POS_Log (
	                                        LogDate varchar(10),
	                                        primary key (LogDate)
                                        );");

            //增加小票打印日志表
            sbSql.Append(@"CREATE TABLE IF NOT EXISTS pos_ycDoc_log (
                                          id varchar(50) NOT NULL,
                                          storeId varchar(50) NOT NULL,
	                                        posId varchar(10)  NULL,
	                                        docType varchar(10), 
	                                        docId varchar(50)  NULL,
	                                        docNo varchar(50)  NULL,
	                                        ycContent varchar(8000) DEFAULT NULL,
	                                        ycStatus varchar(50) DEFAULT '0',
	                                        remark varchar(100),
	                                        createTime varchar(19)  NULL,
                                          createDate varchar(10)  NULL,
	                                        createByName varchar(50)  NULL,
                                          PRIMARY KEY (id)
                                        );");

            //业务请求表(企业版接口使用)
            sbSql.Append(@"CREATE TABLE IF NOT EXISTS POS_BusinessOrder 
(
  Id varchar(50) NOT NULL,
  OrderId varchar(50),
  OrderNo varchar(50),
  OnlinePay varchar(1),
  PayChannel varchar(50),
  PayReturnNo varchar(50),
  PayCode varchar(10),
  PayName varchar(10),
  OrderAmt decimal(15,3),
  BusinessType varchar(10),
  BusinessContent TEXT,
  PayInfo TEXT,
  BusinessStatus integer(1),
  OrderStatus integer(1),
  CreatedBy varchar(50),
  CreatedTime varchar(20),
  PRIMARY KEY (Id)
);");

            //外卖订单小票打印表
            sbSql.Append(@"CREATE TABLE IF NOT EXISTS  POS_WMPrint_Log (
                                          id varchar(50) NOT NULL,
                                          orderId varchar(50) NOT NULL,
	                                      orderNo varchar(50) NOT NULL,
                                          printType integer(1),
                                          printNum integer(8),
	                                      amt decimal(15,2),
	                                      remark varchar(500),
	                                      createdTime varchar(19),
	                                      CreatedBy varchar(50),
                                          PRIMARY KEY (id)
                                        );");

            //增加索引
            if (!CheckIndexExistsByLog("index_pos_ycDoc_log_createDate", "pos_ycDoc_log"))
            {
                sbSql.AppendFormat("CREATE INDEX index_pos_ycDoc_log_createDate ON pos_ycDoc_log(createDate,createDate);");
            }

            // The ALTERs from here on require pos_biz_operate_log to exist in the log database,
            // because this script does not create it.
            if (!CheckColumnsExistsByLog("handoverId", "pos_biz_operate_log"))
            {
                sbSql.AppendFormat(" alter table pos_biz_operate_log add COLUMN handoverId varchar(50);");
            }

            if (!CheckColumnsExistsByLog("Define1", "pos_biz_operate_log"))
            {
                // Define1 to Define8 are each checked and added independently. Define1 to Define6
                // are declared varchar(100) and Define7 and Define8 varchar(200), and all start as
                // NULL on existing rows.
                sbSql.AppendFormat(" alter table pos_biz_operate_log add COLUMN Define1 varchar(100);");//开始日期
            }
            if (!CheckColumnsExistsByLog("Define2", "pos_biz_operate_log"))
            {
                sbSql.AppendFormat(" alter table pos_biz_operate_log add COLUMN Define2 varchar(100);");//结束日期
            }
            if (!CheckColumnsExistsByLog("Define3", "pos_biz_operate_log"))
            {
                sbSql.AppendFormat(" alter table pos_biz_operate_log add COLUMN Define3 varchar(100);");//商品代码或名称【商品信息查询】
            }
            if (!CheckColumnsExistsByLog("Define4", "pos_biz_operate_log"))
            {
                sbSql.AppendFormat(" alter table pos_biz_operate_log add COLUMN Define4 varchar(100);");//品牌 【商品信息查询】
            }
            if (!CheckColumnsExistsByLog("Define5", "pos_biz_operate_log"))
            {
                sbSql.AppendFormat(" alter table pos_biz_operate_log add COLUMN Define5 varchar(100);");
            }
            if (!CheckColumnsExistsByLog("Define6", "pos_biz_operate_log"))
            {
                sbSql.AppendFormat(" alter table pos_biz_operate_log add COLUMN Define6 varchar(100);");
            }
            if (!CheckColumnsExistsByLog("Define7", "pos_biz_operate_log"))
            {
                sbSql.AppendFormat(" alter table pos_biz_operate_log add COLUMN Define7 varchar(200);");
            }
            if (!CheckColumnsExistsByLog("Define8", "pos_biz_operate_log"))
            {
                // Declared length does not limit stored text in SQLite, so larger JSON is still
                // kept.
                sbSql.AppendFormat(" alter table pos_biz_operate_log add COLUMN Define8 varchar(200);");//扩展信息 商品信息JSON
            }

            // Unlike the versioned steps, this command is never null, though its Sql may be
            // nothing but the CREATE TABLE IF NOT EXISTS statements when every guarded change is
            // already present.
            DBSQLCommand dbCommand = new DBSQLCommand();
            dbCommand.Sql = sbSql.ToString();
            dbCommand.Parameters = null;

            // The script for the log database is returned unexecuted, with Parameters left null
            // because every statement is literal text.
            return dbCommand;
        }
    }
}
