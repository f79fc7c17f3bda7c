/*
 * Brings the local SQLite store database up to the current schema on start-up, and re-seeds
 * default parameters and templates. SysUpData first makes sure the POS_CurrentVersion table and
 * its status column exist. It then reads the stored version through GetDBVer and passes it by
 * reference to UpDataBase, which calls an ordered chain of step methods. Each versioned step
 * compares the running version with its own threshold, builds ALTER, CREATE or UPDATE text ending
 * in a version update, and advances the version for the next step. Column and index probes make
 * most statements depend on the live schema at build time. The collected commands go to
 * ExecuteSqlTran in one call, and an upgrade log entry follows through LogHelper.
 */
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.SysManage.BLL
{
    /// <summary>
    /// SqlLite数据库变更
    /// </summary>
    public partial class SysUpDataBLL
    {

        #region Attribute

        /// <summary>
        /// The one shared instance, created lazily by GetInstance. Because every caller gets the
        /// same object, StoreName and PosId below hold whatever the latest SysUpData call wrote.
        /// </summary>
        private static SysUpDataBLL instance;  //SysUpDataBLL实例
        /// <summary>
        /// Holds the store name from the latest SysUpData call. UpDataBase hands it to
        /// EightCommand, which uses it to fill empty StoreName columns. It starts as an empty
        /// string, not null.
        /// </summary>
        private string StoreName = "";//门店名称
        /// <summary>
        /// 构造函数
        /// </summary>
        private SysUpDataBLL() {
        }
        
        /// <summary>
        /// Set from the posId argument on each SysUpData call and kept on the shared instance
        /// between calls.
        /// </summary>
        private string PosId { get; set; }
        
        /// <summary>
        /// Returns the shared instance, creating it on the first call. Later calls return that same
        /// object, so fields set by one SysUpData call are still there for the next.
        /// </summary>
        public static SysUpDataBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SysUpDataBLL();
            }
            return instance;
        }

        #endregion Attribute
        /// <summary>
        /// Runs the schema upgrade and writes one upgrade log entry. IsSuccess is set only when at
        /// least one upgrade command was built, so with nothing to change R keeps its default. An
        /// exception is logged and swallowed, and R is still returned.
        /// </summary>
        public DrasaRia.ResultModel.ResultModel<string> SysUpData(string strStoreId, string posId, string storeName, bool MainPos)
        {
            // These overwrite the shared instance's fields on every call. EightCommand later reads
            // StoreName from here, not from a parameter.
            StoreName = storeName;
            PosId = posId;
            // R starts with its default values. Only the ExecuteSqlTran result below sets
            // IsSuccess, so an exception thrown before that point leaves the default in place when
            // R is returned after the catch.
            DrasaRia.ResultModel.ResultModel<string> R = new ResultModel.ResultModel<string>();
            try
            {
                //创建版本号表
                string sSql = @"CREATE TABLE IF NOT EXISTS POS_CurrentVersion(VersionId integer NOT NULL, initSQLStatus integer default 0 , PRIMARY KEY(VersionId));";
                // CREATE TABLE IF NOT EXISTS leaves an existing older table as it is, so
                // initSQLStatus is added separately below when an older table lacks it.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sSql, null);
                //根据版本号判断是否发生变更，存在变更则执行变更脚本
                sSql = string.Empty;


                // This ALTER runs on its own, before GetDBVer reads the table, so the status
                // column exists when it is queried.
                if (!CheckColumnsExists("initSQLStatus", "sqlite", "POS_CurrentVersion"))
                {
                    sSql = @"ALTER TABLE POS_CurrentVersion  ADD COLUMN initSQLStatus integer DEFAULT 0;";
                }
                // sSql was reset to empty above, so this guard skips the call when the column
                // already exists.
                if (!string.IsNullOrEmpty(sSql))
                {
                    SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sSql, null);
                }

                //获取初始化数据状态
                long nInitDataStatus = 0;
                
                // GetDBVer returns the stored VersionId and fills nInitDataStatus. dbVer is then
                // advanced in place by every step that runs.
                long dbVer = GetDBVer(ref nInitDataStatus);
                // The fourth argument is the literal 0, so the re-seed block at the end of
                // UpDataBase runs on every call made from here.
                List<DBSQLCommand> lstCommands = UpDataBase(ref dbVer, strStoreId, MainPos, 0);

                // From this caller the list is never empty. The re-seed block in UpDataBase always
                // adds PrintCommand's parameter inserts, so even an up-to-date database gets an
                // ExecuteSqlTran call here, and IsSuccess reflects that call.
                if (lstCommands != null && lstCommands.Count > 0)
                {
                    // All built commands go to ExecuteSqlTran together, each step's version update
                    // included.
                    R.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstCommands);
                }

                // The log entry is written whether or not any upgrade ran. It is skipped only when
                // an exception is thrown earlier.
                List<DBSQLCommand> lstLogCommands = new List<DBSQLCommand>();
                // LogCommand builds the entry, which goes through LogHelper rather than SQLHelper
                // in its own ExecuteSqlTran call. Its outcome is not stored in R.
                lstLogCommands.Add(LogCommand());
                LogHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstLogCommands);
            }
            catch (Exception ex)
            {
                // Only the message text is logged. If the exception came after ExecuteSqlTran had
                // returned, for example while writing the log entry, R keeps the IsSuccess already
                // set. Otherwise R keeps its default.
                Log.SaveLogByError("升级脚本出错:" + ex.Message);
            }  
            
            return R;

        }


        /// <summary>
        /// Builds the upgrade script list in fixed order. A step returns null when it has nothing
        /// to do, and nulls are left out, so an up-to-date database gets an empty list. Each
        /// versioned step checks dbVer as left by the step before it, so the order of these calls
        /// must stay ascending.
        /// </summary>
        private List<DBSQLCommand> UpDataBase(ref long dbVer, string strStoreId, bool MainPos, long nInitDataStatus)
        {
            // Commands are added in call order, so a later step's statements follow an earlier
            // step's in the list. EightCommand's UPDATEs rely on the StoreName columns that
            // FiveCommand adds ahead of them.
            List<DBSQLCommand> sCommandList = new List<DBSQLCommand>();
            // OneCommand has no version gate and runs on every start. Its column checks make
            // repeated runs add nothing.
            DBSQLCommand sCommand = OneCommand(strStoreId);
            // OneCommand returns null when all its columns exist, and nothing is added then.
            if (sCommand != null)
                sCommandList.Add(sCommand);
            // Trace for a fresh database. GetDBVer returns 0 and TwoCommand moves it to 1.
            // ThreeCommand sets 2018090501, then 2018090502; FourCommand ends at 2018091002,
            // FiveCommand at 2018101502, SixCommand at 2018102902, and so on. One start therefore
            // runs every step in sequence.
            sCommand = TwoCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            // Example for a database stored at 2018091002. TwoCommand, ThreeCommand and
            // FourCommand all return null because the value is above their thresholds. FiveCommand
            // (2018101501) is the first step that runs.
            sCommand = ThreeCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = FourCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = FiveCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = SixCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = SevenCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            // When SysUpData got a null storeName, EightCommand binds an empty string. Empty
            // StoreName columns stay empty, and NULL ones become empty text.
            sCommand = EightCommand(ref dbVer, strStoreId, StoreName);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = NineCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            // TenCommand through FifteenCommand only create tables with IF NOT EXISTS. Where a
            // table already exists they still advance the version, but leave that table's columns
            // as they are.
            sCommand = TenCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = ElevenCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = TwelveCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = ThirteenCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = FourteenCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = FifteenCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            // SixteenCommand to EighteenCommand always return a command once they are due, even
            // when every index exists, because StepCommand appends the version update to an empty
            // builder.
            sCommand = SixteenCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = SeventeenCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = EighteenCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);


            //19. 创建打印机列表、替换打印模板
            sCommand = NineteenCommand(ref dbVer, strStoreId, MainPos);
            // MainPos is passed only to NineteenCommand. None of the other step calls here receive
            // it.
            if (sCommand != null)
                sCommandList.Add(sCommand);

            // Each later step receives dbVer as the step before left it. When NineteenCommand ran
            // on this start, that value is 2019071602.
            sCommand = TwentiethCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);
            sCommand = TwentyOneCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);
            sCommand = TwentyTwoCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);
            sCommand = TwentyThreeCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);
            sCommand = TwentyFourCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);
            sCommand = TwentyFiveCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);
            sCommand = TwentySixCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);
            sCommand = TwentySevenCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);
            sCommand = TwentyEightCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);
            sCommand = TwentyNineCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);
            sCommand = ThirtyCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);
            sCommand = ThirtyOneCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            sCommand = ThirtyTwoCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            //33. 部分门店初始化数据处理
            sCommand = ThirtyThreeCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            //前端如果重新启动就初始化这些数据。

            // 34. 外卖厅、外卖类别、外卖取货方式
            sCommand = ThirtyFourCommand(ref dbVer, strStoreId);
            if (sCommand != null)
                sCommandList.Add(sCommand);

            // Printing, parameter and repair data are re-seeded here after all schema steps, so
            // they run against the upgraded tables.
            if (nInitDataStatus == 0)
            {
                
                // PrintCommand always returns a command with inserts for its fixed keys, so this
                // null check never skips it. Each insert adds a row only when its ParamType and
                // ParamKey pair is absent, so repeated starts keep the values already stored.
                sCommand = PrintCommand(strStoreId);
                if (sCommand != null)
                {
                    sCommandList.Add(sCommand);
                }

                // ParamCommand also ends in StoreParamCommand, so it too always yields a command
                // of conditional inserts.
                sCommand = ParamCommand(strStoreId);
                if (sCommand != null)
                {
                    sCommandList.Add(sCommand);
                }

                // RepairCommand returns a command even when PrepackageTemplate appended nothing,
                // and its Sql is then empty text.
                sCommand = RepairCommand(strStoreId);
                if (sCommand != null)
                {
                    sCommandList.Add(sCommand);
                }

                // InitStoreData's commands are appended as a whole after the three above. AddRange
                // throws ArgumentNullException on a null list, and SysUpData's catch would then
                // log the error before any command has run.
                sCommandList.AddRange(SysINITBLL.GetInstance().InitStoreData(strStoreId));
            }
            

            return sCommandList;
        }

        /// <summary>
        /// Ungated column additions. The command is returned only when at least one column is
        /// missing, otherwise null.
        /// </summary>
        private DBSQLCommand OneCommand(string strStoreId)
        {
            // Stays null unless at least one of the columns below is missing.
            DBSQLCommand sCommand = null;
            StringBuilder sbSql = new StringBuilder();

            //1.增加门店过期时间
            if (!CheckColumnsExists("ExpiretionTime", "sqlite", "POS_Store"))
            {
                // AppendFormat is used here with literal text. These statements contain no braces,
                // and any statement added with { or } would need them doubled, or a
                // FormatException is thrown.
                sbSql.AppendFormat(" ALTER TABLE POS_Store add COLUMN ExpiretionTime varchar(10); ");
            }
            //2. 销售单增加会员余额
            if (!CheckColumnsExists("CustBalance", "sqlite", "POS_SalesH"))
            {
                // SQLite fills existing sales rows with the DEFAULT when the column is added, so
                // they read CustBalance as 0 without a separate UPDATE.
                sbSql.AppendFormat("ALTER TABLE POS_SalesH ADD COLUMN CustBalance decimal(15,2) DEFAULT 0; ");
            }

            //3. 增加控制门店商品是否可以优惠
            if (!CheckColumnsExists("IsEnjoyVIPPrice", "sqlite", "POS_Item"))
            {
                sbSql.AppendFormat("ALTER TABLE POS_Item ADD COLUMN IsEnjoyVIPPrice char(1) DEFAULT '1'; ");
            }

            //4.客户积分余额  
            if (!CheckColumnsExists("IsDelete", "sqlite", "POS_CustPointBalance"))
            {
                // IsDelete and IsUpload are checked separately, so a table that already has one of
                // them gets only the other added.
                sbSql.AppendFormat("ALTER TABLE POS_CustPointBalance ADD COLUMN IsDelete integer DEFAULT 0; ");
            }

            if (!CheckColumnsExists("IsUpload", "sqlite", "POS_CustPointBalance"))
            {
                sbSql.AppendFormat("ALTER TABLE POS_CustPointBalance ADD COLUMN IsUpload integer DEFAULT 0; ");
            }

            // An empty builder means every column already exists, and null tells the caller to
            // skip this step.
            if (!string.IsNullOrEmpty(sbSql.ToString()) && sbSql.Length > 0)
            {
                // Parameters stays null because the statements are plain text with no
                // placeholders.
                sCommand = new DBSQLCommand();
                sCommand.Sql = sbSql.ToString();
                sCommand.Parameters = null;
            }
            return sCommand;
        }

        /// <summary>
        /// Unlike the later steps, this does not first set dbVer to its threshold. Any stored
        /// version up to 2018082801 is only incremented, so 2018082801 becomes 2018082802, and 5
        /// becomes 6.
        /// </summary>
        private DBSQLCommand TwoCommand(ref long dbVer, string strStoreId)
        {
            DBSQLCommand sCommand = null;
            StringBuilder sbSql = new StringBuilder();
            if (dbVer <= 2018082801)
            {
                // IndexExists matches the name against sqlite_master without regard to case, so an
                // index of the same name in other letter case counts as present and is not created
                // again.
                if (!CheckIndexExists("INDEX_POS_SalesH_SalesTime", "sqlite", "POS_SalesH"))
                {
                    sbSql.AppendFormat("CREATE INDEX INDEX_POS_SalesH_SalesTime ON POS_SalesH(SalesTime);");
                }

                //销售订单
                if (!CheckIndexExists("INDEX_POS_SalesH_IsDelete", "sqlite", "POS_SalesH"))
                {
                    sbSql.AppendFormat("CREATE INDEX INDEX_POS_SalesH_IsDelete ON POS_SalesH(IsDelete);");
                }

                //R5数据销售打印增强
                if (!CheckColumnsExists("LALEquipCode", "sqlite", "POS_POSClient"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_POSClient ADD COLUMN LALEquipCode varchar(20);");
                }
                if (!CheckColumnsExists("LALOpen", "sqlite", "POS_POSClient"))
                {
                    // SQLite accepts DEFAULT'0' without a space. Existing client rows take '0'.
                    sbSql.AppendFormat("ALTER TABLE POS_POSClient ADD COLUMN LALOpen varchar(1) DEFAULT'0';");
                }

                // This writes the new version inside the same script as the schema changes, so the
                // stored version moves together with them.
                sbSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);
                sCommand = new DBSQLCommand();
                sCommand.Sql = sbSql.ToString();
                sCommand.Parameters = null;
            }
            return sCommand;
        }
        /// <summary>
        /// The pattern from here on is to set dbVer to the step's threshold and then increment it.
        /// Any version up to 2018090501 ends as 2018090502, which fails the &lt;= check of this
        /// step on the next start. It passes the next step's check because 2018090502 &lt;=
        /// 2018091001.
        /// </summary>
        private DBSQLCommand ThreeCommand(ref long dbVer, string strStoreId)
        {
            DBSQLCommand sCommand = null;
            StringBuilder sbSql = new StringBuilder();
            // The check is inclusive. A database stored at exactly 2018090501 still runs this
            // step.
            if (dbVer <= 2018090501)
            {
                //根据业务修正数据
                dbVer = 2018090501;

                // The column probes let this step run again at the same version without error. A
                // database that already holds ItemId gets only the other missing items and the
                // version update.
                if (!CheckColumnsExists("ItemId", "sqlite", "pos_tempitem"))
                {
                    sbSql.AppendFormat("ALTER TABLE pos_tempitem ADD COLUMN ItemId varchar(50);");
                }

                //pos_CustExItemDetail 新增IsSync
                if (!CheckColumnsExists("IsSyn", "sqlite", "POS_CustExItemDetail"))
                {
                    // This ALTER has no COLUMN keyword, which SQLite accepts as optional.
                    sbSql.AppendFormat("ALTER TABLE POS_CustExItemDetail ADD IsSyn char(1) DEFAULT '0';");
                }

                //vip消费记录 交班记录读取
                if (!CheckIndexExists("index_POS_SalesPay_CreatedTime", "sqlite", "POS_SalesPay"))
                {
                    sbSql.AppendFormat("CREATE INDEX index_POS_SalesPay_CreatedTime ON POS_SalesPay(CreatedTime);");
                }

                // The version is written as quoted text into a column declared integer, and
                // SQLite's integer affinity stores '2018090502' as the number 2018090502. The
                // UPDATE has no WHERE, so it sets every row.
                sbSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);
                sCommand = new DBSQLCommand();
                sCommand.Sql = sbSql.ToString();
                sCommand.Parameters = null;
            }
            return sCommand;
        }
        private DBSQLCommand FourCommand(ref long dbVer, string strStoreId)
        {
            DBSQLCommand sCommand = null;
            StringBuilder sbSql = new StringBuilder();
            // A database left at 2018090502 by the previous step enters here. It leaves at
            // 2018091002.
            if (dbVer <= 2018091001)
            {
                // Setting dbVer to the threshold first makes the version after this step
                // 2018091002, however low the stored value was. The 1 left by TwoCommand on a
                // fresh run also becomes 2018091002.
                dbVer = 2018091001;

                //单据表创建人姓名、审核人姓名
 
                if (!CheckColumnsExists("CreatedByName", "sqlite", "POS_STKOutInH"))
                {
                    // The same two column names are checked against three tables. Each check names
                    // its own table, so one table having them does not stop the ALTERs for the
                    // others.
                    sbSql.AppendFormat("ALTER TABLE POS_STKOutInH ADD COLUMN CreatedByName varchar(50);");
                }

                if (!CheckColumnsExists("AprrovedByName", "sqlite", "POS_STKOutInH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_STKOutInH ADD COLUMN AprrovedByName varchar(50);");
                }

                //盘点单
                if (!CheckColumnsExists("CreatedByName", "sqlite", "POS_STKTake"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_STKTake ADD COLUMN CreatedByName varchar(50);");
                }
                if (!CheckColumnsExists("AprrovedByName", "sqlite", "POS_STKTake"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_STKTake ADD COLUMN AprrovedByName varchar(50);");
                }

                //库存调整单
                if (!CheckColumnsExists("CreatedByName", "sqlite", "POS_StockAdjH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_StockAdjH ADD COLUMN CreatedByName varchar(50);");
                }
                if (!CheckColumnsExists("AprrovedByName", "sqlite", "POS_StockAdjH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_StockAdjH ADD COLUMN AprrovedByName varchar(50);");
                }

                sbSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);
                sCommand = new DBSQLCommand();
                sCommand.Sql = sbSql.ToString();
                sCommand.Parameters = null;
            }
            return sCommand;
        }
        private DBSQLCommand FiveCommand(ref long dbVer, string strStoreId)
        {
            DBSQLCommand sCommand = null;
            StringBuilder sbSql = new StringBuilder();

            // Any stored version up to 2018101501 ends at 2018101502.
            if (dbVer <= 2018101501)
            {
                dbVer = 2018101501;

                //门店版本增加标准版
                if (!CheckColumnsExists("StoreVersionType", "sqlite", "POS_Store"))
                {
                    // Existing store rows take 'standard' from the DEFAULT when the column is
                    // added.
                    sbSql.AppendFormat("ALTER TABLE POS_Store ADD COLUMN StoreVersionType varchar(50) DEFAULT 'standard'; ");
                }

                //R10. 促销商品档案取消限制
                if (!CheckColumnsExists("StoreId", "sqlite", "POS_ItemMultiCode"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_ItemMultiCode ADD COLUMN StoreId varchar(50);");
                }

                //加下商品增加删除时间。
                if (!CheckColumnsExists("DeleteTime", "sqlite", "POS_ItemMultiCode"))
                {
                    // POS_ItemMultiCode and POS_Item both get DeleteTime with the same text
                    // default '1', each guarded by its own probe.
                    sbSql.AppendFormat("ALTER TABLE POS_ItemMultiCode ADD COLUMN DeleteTime varchar(50) DEFAULT '1';");
                }

                if (!CheckColumnsExists("DeleteTime", "sqlite", "POS_Item"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_Item ADD COLUMN DeleteTime varchar(50) DEFAULT '1';");
                }


                //R9 员工提成方案原来只挂了一个比例，升级为销售额、充值、商品次数增加三个不同的比例设置  
                if (!CheckColumnsExists("SalesDeductRate", "sqlite", "POS_Staff"))
                {
                    // The three rates are separate columns, each defaulting to 0.00, so existing
                    // staff rows start with a zero rate on each.
                    sbSql.AppendFormat("ALTER TABLE POS_Staff ADD COLUMN SalesDeductRate decimal(8,2) DEFAULT 0.00; ");
                }

                //充值提成比例
                if (!CheckColumnsExists("RechargeDeductRate", "sqlite", "POS_Staff"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_Staff ADD COLUMN RechargeDeductRate decimal(8,2) DEFAULT 0.00; ");
                }

                //商品次数增加提成比例
                if (!CheckColumnsExists("ItemTimesDeductRate", "sqlite", "POS_Staff"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_Staff ADD COLUMN ItemTimesDeductRate decimal(8,2) DEFAULT 0.00;");
                }

                //R9   商品档案性能优化
                if (!CheckIndexExists("Index_POS_Item_Cate", "sqlite", "POS_Item"))
                {
                    sbSql.AppendFormat("CREATE INDEX Index_POS_Item_Cate ON POS_Item(CategoryId);");
                }

                //R10 销售人员奖金记录表创建
                sbSql.Append(" CREATE TABLE IF NOT EXISTS POS_SalesMan_Bonus  ( Id varchar(50) not null, StoreId varchar(50) not null,  ItemId varchar(100) not null, ItemName varchar(100) not null, TransType varchar(20) not null, RetailAmt decimal(15, 4) not null, RealSalesAmt decimal(15, 4) not null, DeductAmt decimal(15, 4), \r\n" +
                                        "                                        DeductType varchar(10), DeductValue decimal(8, 2),TransId varchar(50) not null, TransCode varchar(50),TransDate varchar(10), GainAmt decimal(15, 4), SalesQty decimal(15, 4), SalesmanId varchar(50) not null,SalesmanCode varchar(30), SalesmanName varchar(50),IsDelete integer, IsUpload integer, PRIMARY KEY (id) ) ; ");

                //销售人员奖金记录表創建
                if (!CheckColumnsExists("IsSyn", "sqlite", "POS_SalesMan_Bonus"))
                {
                    // This ALTER must stay after the CREATE above in the builder. Placed before
                    // it, it would target a table that may not exist yet when the script runs.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesMan_Bonus  add COLUMN IsSyn char(1); ");
                }
                if (!CheckColumnsExists("DeductTypeName", "sqlite", "POS_SalesMan_Bonus"))
                {
                    sbSql.AppendFormat("alter table POS_SalesMan_Bonus add column DeductTypeName varchar(50); ");
                }

                //客户的次数流水相关
                sbSql.Append(@" CREATE TABLE IF NOT EXISTS POS_CustItemTimesLedger (id varchar(50) NOT NULL, storeId varchar(50) NOT NULL,custId varchar(50) NOT NULL,posId varchar(2) NOT NULL,custItemTimestId varchar(50) NULL,usedDate varchar(10) NOT NULL,timesType varchar(10) NOT NULL,
                                        payId varchar(50) NULL,payCode varchar(10) NULL,transPayNo varchar(50) NULL,beforeTimesQty integer NULL,useTimesQty integer NULL,isDelete integer NULL,createdTime varchar(19) NULL,createdBy varchar(50) NULL,createdByAccount varchar(50) NULL,payAmt decimal(15,4) NULL,orderNo varchar(50) NOT NULL,
                                        payChangeAmt decimal(15,4) NULL,payName varchar(50) NULL,custName varchar(100) NULL,itemTimesName varchar(50) NULL,itemName varchar(50) NULL,timesCostPrice decimal(15,4) NULL,timesRetailPrice decimal(15,4) NULL,storeName varchar(100) NULL,timesTypeName varchar(100) NULL,PRIMARY KEY (id) );");

                // Same ordering as the bonus table: the CREATE above does not include timesCode,
                // so on a database where that CREATE makes the table, this ALTER runs in the same
                // script and adds it.
                if (!CheckColumnsExists("timesCode", "sqlite", "POS_CustItemTimesLedger"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_CustItemTimesLedger ADD COLUMN timesCode varchar(30); ");
                }

                //R6.0 增加次数做废金额、次数,消费次数、金额
                if (!CheckColumnsExists("TTLTimesAmt", "sqlite", "POS_HandoverH"))
                {
                    // The handover totals default to 0, so existing handover rows read zero rather
                    // than NULL.
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN TTLTimesAmt decimal(15,4) DEFAULT 0; ");
                }

                if (!CheckColumnsExists("TTLTimesTicket", "sqlite", "POS_HandoverH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN TTLTimesTicket integer DEFAULT 0; ");
                }

                if (!CheckColumnsExists("TTLTimesConsumeAmt", "sqlite", "POS_HandoverH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN TTLTimesConsumeAmt decimal(15,4) DEFAULT 0; ");
                }

                if (!CheckColumnsExists("TTLTimesConsumeTicket", "sqlite", "POS_HandoverH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN TTLTimesConsumeTicket integer DEFAULT 0; ");
                }

                // The StoreName columns added in this step are filled later by EightCommand, which
                // updates only rows whose StoreName is NULL or empty.
                if (!CheckColumnsExists("StoreName", "sqlite", "POS_HandoverH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN StoreName  varchar(100) ; ");
                }

                if (!CheckColumnsExists("DocTypeName", "sqlite", "POS_HandoverDetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverDetail ADD COLUMN DocTypeName  varchar(100); ");
                }

                if (!CheckColumnsExists("StoreName", "sqlite", "POS_HandoverDetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverDetail ADD COLUMN StoreName  varchar(100); ");
                }

                if (!CheckColumnsExists("UnitId", "sqlite", "POS_STKDetail"))
                {
                    sbSql.AppendFormat("alter table POS_STKDetail add COLUMN UnitId varchar(50) DEFAULT NULL ; ");
                }

                if (!CheckColumnsExists("UnitName", "sqlite", "POS_STKDetail"))
                {
                    sbSql.AppendFormat("alter table POS_STKDetail add COLUMN UnitName varchar(50) DEFAULT NULL ;  ");
                }

                // POS_SalesPay is one of the six tables EightCommand fills with the store name.
                if (!CheckColumnsExists("StoreName", "sqlite", "POS_SalesPay"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesPay add COLUMN StoreName  varchar(100); ");
                }

                if (!CheckColumnsExists("PointTypeName", "sqlite", "POS_CustPointLedger"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_CustPointLedger add COLUMN PointTypeName  varchar(50); ");
                }

                if (!CheckColumnsExists("StoreName", "sqlite", "POS_CustPointLedger"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_CustPointLedger add COLUMN StoreName  varchar(100);");
                }

                if (!CheckColumnsExists("StoreName", "sqlite", "POS_SalesH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesH ADD COLUMN StoreName varchar(100);");
                }
                // PayInfo has no default, so existing sales rows hold NULL in it.
                if (!CheckColumnsExists("PayInfo", "sqlite", "POS_SalesH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesH ADD COLUMN PayInfo varchar(100);");
                }

                if (!CheckColumnsExists("StoreName", "sqlite", "POS_SalesDetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesDetail ADD COLUMN StoreName varchar(100);");
                }
                if (!CheckColumnsExists("PYCode", "sqlite", "POS_SalesDetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesDetail ADD COLUMN PYCode varchar(50);");
                }
                // TransDetailId goes on POS_SalesMan_Bonus, which the CREATE earlier in this same
                // script provides by the time this ALTER runs.
                if (!CheckColumnsExists("TransDetailId", "sqlite", "POS_SalesMan_Bonus"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_SalesMan_Bonus add COLUMN TransDetailId varchar(50);");
                }

                //pos_itemimage增加更新时间
                if (!CheckColumnsExists("SysUpdateTime", "sqlite", "POS_ItemImage"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_ItemImage ADD COLUMN SysUpdateTime varchar(19);");
                }

                if (!CheckColumnsExists("TTLTurnoverAmt", "sqlite", "POS_HandoverH"))
                {
                    // The backfill is added only in the run that creates the column. Existing
                    // handover rows take TTLAmt, and later values are never overwritten by a
                    // repeat run.
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN TTLTurnoverAmt decimal(15,4) DEFAULT 0; ");
                    sbSql.AppendFormat("UPDATE POS_HandoverH SET TTLTurnoverAmt=TTLAmt; ");
                }

                if (!CheckColumnsExists("TTLAdvanceAmt", "sqlite", "POS_HandoverH"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverH ADD COLUMN TTLAdvanceAmt decimal(15,4) DEFAULT 0; ");
                }

                // TAType defaults to 'T', so every existing handover detail row takes that value.
                if (!CheckColumnsExists("TAType", "sqlite", "POS_HandoverDetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_HandoverDetail ADD COLUMN TAType varchar(2) DEFAULT 'T'; ");
                }

                // Both ledger cost columns default to 0 for existing rows. POS_CustItemTimesLedger
                // comes from the CREATE earlier in this step.
                if (!CheckColumnsExists("timesConsumeCostAmt", "sqlite", "POS_CustItemTimesLedger"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_CustItemTimesLedger add column timesConsumeCostAmt decimal(15,4) default 0; ");
                }

                if (!CheckColumnsExists("timesConsumeGainAmt", "sqlite", "POS_CustItemTimesLedger"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_CustItemTimesLedger add column timesConsumeGainAmt decimal(15,4) default 0; ");
                }

                // TTLLossAmt is added whenever POS_StockAdjH lacks it.
                if (!CheckColumnsExists("TTLLossAmt", "sqlite", "POS_StockAdjH"))
                {
                    sbSql.AppendFormat("alter table POS_StockAdjH add column TTLLossAmt  decimal(15,2) DEFAULT 0; ");
                }


                //盘点调整单
                if (!CheckColumnsExists("LossAmt", "sqlite", "POS_StockAdjItem"))
                {
                    sbSql.AppendFormat("alter table POS_StockAdjItem add column LossAmt  decimal(15,2) DEFAULT 0; ");
                }
                // LossAmt and PurchasePrice are probed separately on the same table.
                if (!CheckColumnsExists("PurchasePrice", "sqlite", "POS_StockAdjItem"))
                {
                    sbSql.AppendFormat("alter table POS_StockAdjItem add column PurchasePrice decimal(15,2) DEFAULT 0;");
                }

                // This is the last statement of the step, so the version update runs after every
                // ALTER and CREATE above it in the script.
                sbSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);
                sCommand = new DBSQLCommand();
                sCommand.Sql = sbSql.ToString();
                sCommand.Parameters = null;
            }
            return sCommand;
        }

        private DBSQLCommand SixCommand(ref long dbVer, string strStoreId)
        {
            DBSQLCommand sCommand = null;
            StringBuilder sbSql = new StringBuilder();
            // Any stored version up to 2018102901 ends at 2018102902. SevenCommand then checks
            // that value.
            if (dbVer <= 2018102901)
            {
                dbVer = 2018102901;

                //R5數據銷售打印增強
                if (!CheckColumnsExists("DeductFormula", "sqlite", "POS_SalesMan_Bonus"))
                {
                    // POS_SalesMan_Bonus is created by FiveCommand at a lower version, which runs
                    // before this step whenever both are due, so the table exists by now.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesMan_Bonus ADD COLUMN DeductFormula varchar(50); ");
                }

                //临时商品执行计划调整
                if (!CheckIndexExists("index_pos_tempitem", "sqlite", "pos_tempitem"))
                {
                    // The index is on (ItemCode, ItemName) in that order. Lookups filtering by
                    // ItemName alone gain nothing from it.
                    sbSql.AppendFormat("CREATE INDEX index_pos_tempitem ON pos_tempitem(ItemCode ASC,ItemName ASC); ");
                }

                //增加交易账单的备注
                if (!CheckColumnsExists("Remark", "sqlite", "POS_SalesPay"))
                {
                    // Remark has no default, so existing payment rows hold NULL.
                    sbSql.AppendFormat("ALTER TABLE POS_SalesPay ADD COLUMN Remark varchar(50); ");
                }

                //出入库的单价备份
                if (!CheckColumnsExists("OrgPurchsePrice", "sqlite", "POS_StkOutInDetail"))
                {
                    sbSql.AppendFormat("ALTER TABLE POS_StkOutInDetail ADD COLUMN OrgPurchsePrice decimal(15,4); ");
                }



                sbSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);
                sCommand = new DBSQLCommand();
                sCommand.Sql = sbSql.ToString();
                sCommand.Parameters = null;
            }
            return sCommand;
        }

        /// <summary>
        /// 7. 品类积分规则表
        /// </summary>
        private DBSQLCommand SevenCommand(ref long dbVer, string strStoreId)
        {
            // StepDue both tests the version and moves dbVer to 2018110601. Returning null here
            // leaves dbVer unchanged for the next step.
            if (!StepDue(ref dbVer, 2018110601)) return null;
            // The builder starts with the CREATE, so the cateName ALTER appended after it targets
            // an existing table, even on a database where this CREATE makes the table.
            StringBuilder sbSql = new StringBuilder(" CREATE TABLE IF NOT EXISTS POS_CustCatePointRule (Id varchar(50) NOT NULL, StoreId varchar(50) NOT NULL, SalesAmt decimal(15,2) DEFAULT 0, CateId varchar(50), PointCateType char(1) DEFAULT '0', IsDelete integer DEFAULT 0, IsUpload integer DEFAULT 0, "
                + "CreatedTime varchar(19), CreatedBy varchar(50), LastUpdateTime varchar(19), LastUpdateBy varchar(50), PRIMARY KEY (Id)); ");
            if (!CheckColumnsExists("cateName", "sqlite", "POS_CustCatePointRule"))
            {
                sbSql.Append("ALTER TABLE POS_CustCatePointRule ADD COLUMN cateName varchar(50); ");
            }
            // StepCommand appends the version update last, so this step leaves the version at
            // 2018110602.
            return StepCommand(ref dbVer, sbSql);
        }

        /// <summary>
        /// 8. 单据门店名称（FiveCommand 增加的 StoreName 列）补齐为当前门店名称
        /// </summary>
        private DBSQLCommand EightCommand(ref long dbVer, string strStoreId, string storeName)
        {
            // Example: 2018110602 from SevenCommand passes (it is at most 2018112001), and this
            // step leaves the version at 2018112002.
            if (!StepDue(ref dbVer, 2018112001)) return null;
            StringBuilder sbSql = new StringBuilder();
            // The table names are constants formatted into the text. Only the store name goes in
            // as a parameter.
            foreach (string tableName in new string[] { "POS_SalesH", "POS_SalesDetail", "POS_SalesPay", "POS_HandoverH", "POS_HandoverDetail", "POS_CustPointLedger" })
            {
                // Only rows whose StoreName is NULL or empty are changed, so names already
                // recorded stay. All six statements share the one @StoreName parameter.
                sbSql.AppendFormat("UPDATE {0} SET StoreName=@StoreName WHERE ifnull(StoreName,'')=''; ", tableName);
            }
            // A null store name is bound as empty text. NULL StoreName values then become '', and
            // rows that already have a name stay as they are.
            return StepCommand(ref dbVer, sbSql, new SQLiteParameter("@StoreName", storeName ?? string.Empty));
        }

        /// <summary>
        /// 9. 规格、规格组、规格组明细表
        /// </summary>
        private DBSQLCommand NineCommand(ref long dbVer, string strStoreId)
        {
            // Three tables are created in one step. Each CREATE depends only on its own table not
            // existing.
            if (!StepDue(ref dbVer, 2018120401)) return null;
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append(" CREATE TABLE IF NOT EXISTS POS_Specs (Id varchar(50) NOT NULL, StoreId varchar(50) NOT NULL, SpecsType varchar(10), SpecsCode varchar(20), SpecsName varchar(50), Remark varchar(100), IsDelete integer DEFAULT 0, IsUpload integer DEFAULT 0, "
                + "CreatedTime varchar(19), CreatedBy varchar(50), LastUpdateTime varchar(19), LastUpdateBy varchar(50), PRIMARY KEY (Id)); ");
            sbSql.Append(" CREATE TABLE IF NOT EXISTS POS_SpecsGroup (Id varchar(50) NOT NULL, StoreId varchar(50) NOT NULL, SpecsType varchar(10), GroupName varchar(50), Remark varchar(100), IsDelete integer DEFAULT 0, IsUpload integer DEFAULT 0, "
                + "CreatedTime varchar(19), CreatedBy varchar(50), LastUpdateTime varchar(19), LastUpdateBy varchar(50), PRIMARY KEY (Id)); ");
            sbSql.Append(" CREATE TABLE IF NOT EXISTS POS_SpecsGroupRef (Id varchar(50) NOT NULL, StoreId varchar(50) NOT NULL, SpecsGroupId varchar(50), SpecsId varchar(50), SpecsCode varchar(20), IsDelete integer DEFAULT 0, IsUpload integer DEFAULT 0, "
                + "CreatedTime varchar(19), CreatedBy varchar(50), LastUpdateTime varchar(19), LastUpdateBy varchar(50), PRIMARY KEY (Id)); ");
            return StepCommand(ref dbVer, sbSql);
        }

        /// <summary>
        /// 10. 款式（SPU）档案表；之后各步骤再加的列不在此建
        /// </summary>
        private DBSQLCommand TenCommand(ref long dbVer, string strStoreId)
        {
            // The columns in this CREATE take effect only when the table does not exist. An
            // existing POS_ItemSpu keeps its column set.
            if (!StepDue(ref dbVer, 2018121801)) return null;
            return StepCommand(ref dbVer, new StringBuilder(@" CREATE TABLE IF NOT EXISTS POS_ItemSpu (Id varchar(50) NOT NULL, StoreId varchar(50) NOT NULL, SpuCode varchar(30), SpuName varchar(100), PyCode varchar(50), Specification varchar(50), PlaceOrigin varchar(50),
                    UnitId varchar(50), CategoryId varchar(50), BrandId varchar(50), VendorId varchar(50), ItemType varchar(1), MeasureFlag varchar(1), Status varchar(1), PurchasePrice decimal(15,4), RetailPrice decimal(15,4), PackFactor decimal(15,4),
                    DeductType varchar(1), DeductValue decimal(15,4), IsColorSize varchar(1), ColorSizePlan varchar(50), SpecsGroupId varchar(50), ColorGroupId varchar(50), ColorCodeList varchar(500), ColorNameList varchar(500),
                    SizeGroupId varchar(50), SizeCodeList varchar(500), SizeNameList varchar(500), Remark varchar(100), IsStock integer, IsPoint varchar(1), PointValue integer, InitStock decimal(15,4), MinStock decimal(15,4), MaxStock decimal(15,4),
                    IsEnjoyVIPPrice char(1) DEFAULT '1', VipPrice1 decimal(15,4), VipPrice2 decimal(15,4), VipPrice3 decimal(15,4), VipPrice4 decimal(15,4), VipPrice5 decimal(15,4),
                    WholePrice1 decimal(15,4), WholePrice2 decimal(15,4), WholePrice3 decimal(15,4), WholePrice4 decimal(15,4), WholePrice5 decimal(15,4), IsOnlineSale varchar(1), IsFree varchar(1),
                    IsDelete integer DEFAULT 0, IsUpload integer DEFAULT 0, CreatedTime varchar(19), CreatedBy varchar(50), LastUpdateTime varchar(19), LastUpdateBy varchar(50), PRIMARY KEY (Id)); "));
        }

        /// <summary>
        /// 11. 促销适用会员等级表
        /// </summary>
        private DBSQLCommand ElevenCommand(ref long dbVer, string strStoreId)
        {
            // These table-only steps still write the version when the table already existed,
            // because StepCommand always appends the update.
            if (!StepDue(ref dbVer, 2019010801)) return null;
            return StepCommand(ref dbVer, new StringBuilder(" CREATE TABLE IF NOT EXISTS POS_PromCustGrade (Id varchar(50) NOT NULL, StoreId varchar(50) NOT NULL, PromId varchar(50), PromCode varchar(50), CustGradeId varchar(50), CustGradeCode varchar(30), IsDelete integer DEFAULT 0, IsUpload integer DEFAULT 0, "
                + "CreatedTime varchar(19), CreatedBy varchar(50), LastUpdateTime varchar(19), LastUpdateBy varchar(50), PRIMARY KEY (Id)); "));
        }

        /// <summary>
        /// 12. 移动支付交易记录表
        /// </summary>
        private DBSQLCommand TwelveCommand(ref long dbVer, string strStoreId)
        {
            if (!StepDue(ref dbVer, 2019012201)) return null;
            return StepCommand(ref dbVer, new StringBuilder(" CREATE TABLE IF NOT EXISTS POS_MobilePayTrans (Id varchar(50) NOT NULL, StoreId varchar(50) NOT NULL, POSId varchar(2), TransId varchar(50), PayCode varchar(10), PayStatus varchar(10), sellAmount decimal(15,4), AliWXTransId varchar(100), "
                + "Define1 varchar(100), Define2 varchar(100), IsDelete integer DEFAULT 0, IsUpload integer DEFAULT 0, CreatedTime varchar(19), PRIMARY KEY (Id)); "));
        }

        /// <summary>
        /// 13. 套餐商品明细表
        /// </summary>
        private DBSQLCommand ThirteenCommand(ref long dbVer, string strStoreId)
        {
            // Example: 2019022202 from the step before is below 2019030501, so this step runs and
            // leaves 2019030502.
            if (!StepDue(ref dbVer, 2019030501)) return null;
            return StepCommand(ref dbVer, new StringBuilder(" CREATE TABLE IF NOT EXISTS POS_ItemCommeal (Id varchar(50) NOT NULL, StoreId varchar(50) NOT NULL, PItemId varchar(50), ItemId varchar(50), ItemCode varchar(30), ItemQty decimal(15,4), IsDelete integer DEFAULT 0, isUpload integer DEFAULT 0, "
                + "createdTime varchar(19), LastUpdateTime varchar(19), LastUpdateBy varchar(50), PRIMARY KEY (Id)); "));
        }

        /// <summary>
        /// 14. 员工角色表
        /// </summary>
        private DBSQLCommand FourteenCommand(ref long dbVer, string strStoreId)
        {
            if (!StepDue(ref dbVer, 2019031901)) return null;
            return StepCommand(ref dbVer, new StringBuilder(" CREATE TABLE IF NOT EXISTS POS_StaffRole (Id varchar(50) NOT NULL, StoreId varchar(50) NOT NULL, StaffId varchar(50), StaffCode varchar(30), RoleId varchar(50), RoleName varchar(50), IsDelete integer DEFAULT 0, IsUpload integer DEFAULT 0, "
                + "CreatedTime varchar(19), CreatedBy varchar(50), LastUpdateTime varchar(19), LastUpdateBy varchar(50), PRIMARY KEY (Id)); "));
        }

        /// <summary>
        /// 15. 随行付支付配置表
        /// </summary>
        private DBSQLCommand FifteenCommand(ref long dbVer, string strStoreId)
        {
            // Same shape as the steps above: a single CREATE IF NOT EXISTS, followed by the
            // version update.
            if (!StepDue(ref dbVer, 2019041601)) return null;
            return StepCommand(ref dbVer, new StringBuilder(" CREATE TABLE IF NOT EXISTS POS_SXFConfig (Id varchar(50) NOT NULL, StoreId varchar(50) NOT NULL, DrasariaSxfOrgid varchar(50), DrasariaSxfMno varchar(50), DrasariaSxfPrikey varchar(4000), DrasariaSxfPublicKey varchar(4000), SxfPublicKey varchar(4000), "
                + "IsDelete integer DEFAULT 0, IsUpload integer DEFAULT 0, createdTime varchar(19), PRIMARY KEY (Id)); "));
        }

        /// <summary>
        /// 16. 销售明细、支付按单据读取的索引
        /// </summary>
        private DBSQLCommand SixteenCommand(ref long dbVer, string strStoreId)
        {
            if (!StepDue(ref dbVer, 2019050701)) return null;
            StringBuilder sbSql = new StringBuilder();
            // The two index probes are independent. With both indexes present the builder is
            // empty, and StepCommand returns a command holding only the version update.
            if (!CheckIndexExists("index_POS_SalesDetail_SalesId", "sqlite", "POS_SalesDetail"))
            {
                sbSql.Append("CREATE INDEX index_POS_SalesDetail_SalesId ON POS_SalesDetail(SalesId); ");
            }
            if (!CheckIndexExists("index_POS_SalesPay_SalesId", "sqlite", "POS_SalesPay"))
            {
                sbSql.Append("CREATE INDEX index_POS_SalesPay_SalesId ON POS_SalesPay(SalesId); ");
            }
            return StepCommand(ref dbVer, sbSql);
        }

        /// <summary>
        /// 17. 库存流水按日期读取的索引
        /// </summary>
        private DBSQLCommand SeventeenCommand(ref long dbVer, string strStoreId)
        {
            if (!StepDue(ref dbVer, 2019052101)) return null;
            StringBuilder sbSql = new StringBuilder();
            // One conditional index. The step still advances the version to 2019052102 when the
            // index exists.
            if (!CheckIndexExists("index_POS_StockLedger_TransDate", "sqlite", "POS_StockLedger"))
            {
                sbSql.Append("CREATE INDEX index_POS_StockLedger_TransDate ON POS_StockLedger(TransDate); ");
            }
            return StepCommand(ref dbVer, sbSql);
        }

        /// <summary>
        /// 18. 积分流水按会员读取的索引
        /// </summary>
        private DBSQLCommand EighteenCommand(ref long dbVer, string strStoreId)
        {
            if (!StepDue(ref dbVer, 2019061101)) return null;
            StringBuilder sbSql = new StringBuilder();
            if (!CheckIndexExists("index_POS_CustPointLedger_CustId", "sqlite", "POS_CustPointLedger"))
            {
                // Same pattern. This step leaves the version at 2019061102.
                sbSql.Append("CREATE INDEX index_POS_CustPointLedger_CustId ON POS_CustPointLedger(CustId); ");
            }
            return StepCommand(ref dbVer, sbSql);
        }

        /// <summary>
        /// 19. 打印机列表、打印模板坐标列；主机删除预包装模板，由 RepairCommand 按新模板重建
        /// </summary>
        private DBSQLCommand NineteenCommand(ref long dbVer, string strStoreId, bool MainPos)
        {
            if (!StepDue(ref dbVer, 2019071601)) return null;
            StringBuilder sbSql = new StringBuilder(" CREATE TABLE IF NOT EXISTS POS_Store_Printer (id varchar(50) NOT NULL, storeId varchar(50) NOT NULL, printerName varchar(50) DEFAULT NULL, printerFace varchar(1) DEFAULT 'D', printerDI varchar(32) DEFAULT NULL, printerType varchar(5) NOT NULL, "
                + "printQty integer DEFAULT 1, paperWidth integer DEFAULT 58, beepEnable varchar(10) DEFAULT 'Y', autoCut varchar(10) DEFAULT 'Y', printMode integer DEFAULT '1', createdBy varchar(50) DEFAULT NULL, createdTime varchar(50) DEFAULT NULL, "
                + "lastUpdateBy varchar(50) DEFAULT NULL, lastUpdateTime varchar(50) DEFAULT NULL, isUpload integer DEFAULT '0', isDelete integer DEFAULT '0', PRIMARY KEY(id)); ");
            // X and Y are probed separately, and existing template rows get 0 for each.
            if (!CheckColumnsExists("X", "sqlite", "POS_PrintTemplate"))
            {
                sbSql.Append("ALTER TABLE POS_PrintTemplate ADD COLUMN X decimal(10,2) DEFAULT 0; ");
            }
            if (!CheckColumnsExists("Y", "sqlite", "POS_PrintTemplate"))
            {
                sbSql.Append("ALTER TABLE POS_PrintTemplate ADD COLUMN Y decimal(10,2) DEFAULT 0; ");
            }
            // Only the main POS deletes these three DocType rows. A non-main POS still advances
            // its version, so this delete does not run there on a later start either.
            if (MainPos)
            {
                // The deleted rows are rebuilt by RepairCommand in the re-seed block of the same
                // UpDataBase call, which comes after this step in the command list.
                sbSql.Append("DELETE FROM POS_PrintTemplate WHERE DocType IN ('L100','L100_1','L100_2'); ");
            }
            return StepCommand(ref dbVer, sbSql);
        }

        /// <summary>
        /// 版本不高于 nVer 时该步骤需执行，dbVer 先置为 nVer（与 SixCommand 相同的 &lt;= 判断）
        /// </summary>
        private static bool StepDue(ref long dbVer, long nVer)
        {
            // A version greater than nVer means the step is done: 2019071602 > 2019071601 returns
            // false. A value equal to nVer, such as 2019071601, still counts as due.
            if (dbVer > nVer) return false;
            // Raising dbVer to nVer, not just keeping it, makes StepCommand write nVer plus one
            // whatever the starting value was.
            dbVer = nVer;
            return true;
        }

        /// <summary>
        /// 步骤脚本最后写入新版本号（dbVer 加一）
        /// </summary>
        private static DBSQLCommand StepCommand(ref long dbVer, StringBuilder sbSql, params SQLiteParameter[] parameters)
        {
            // Pre-increment: the value written and the dbVer left for the next step are both nVer
            // plus one, so 2019061101 becomes 2019061102.
            sbSql.AppendFormat("UPDATE POS_CurrentVersion SET VersionId='{0}';", ++dbVer);
            // With no parameters passed, the params array is empty, not null. The Length test maps
            // that to null, as the hand-built commands do, and EightCommand's one parameter stays
            // as an array of one.
            return new DBSQLCommand { Sql = sbSql.ToString(), Parameters = parameters.Length == 0 ? null : parameters };
        }

        /// <summary>
        /// 打印设置参数（PrinterSetting）：SavePrinterSetting 只做更新，缺少的Key按默认值补齐
        /// </summary>
        private DBSQLCommand PrintCommand(string strStoreId)
        {
            // The values come from a new PrinterSettingMaster, so the defaults are whatever its
            // initialisers give. Nothing here reads the stored settings.
            PrinterSettingMaster model = new PrinterSettingMaster();
            // Booleans are stored as "Y" or "N" and numbers through ToString. PrintAmountFormat is
            // the fixed "2" rather than a model value.
            List<ParamMaster> lst = new List<ParamMaster> {
                new ParamMaster { ParamKey = "FooterBlankRow", ParamValue = model.FooterBlankRow.ToString() },
                new ParamMaster { ParamKey = "PrintRowSpace", ParamValue = model.PrintRowSpace.ToString() },
                new ParamMaster { ParamKey = "PrintTickerNum", ParamValue = model.PrintTickerNum.ToString() },
                new ParamMaster { ParamKey = "PrintTickerReturnNum", ParamValue = model.PrintTickerReturnNum.ToString() },
                new ParamMaster { ParamKey = "PrintHOTickerNum", ParamValue = model.PrintHOTickerNum.ToString() },
                new ParamMaster { ParamKey = "PaperType", ParamValue = model.PaperType },
                new ParamMaster { ParamKey = "PrintCustName", ParamValue = model.PrintCustName ? "Y" : "N" },
                new ParamMaster { ParamKey = "PrintItemCode", ParamValue = model.PrintItemCode ? "Y" : "N" },
                new ParamMaster { ParamKey = "PrinterSales", ParamValue = model.PrinterSales },
                new ParamMaster { ParamKey = "PrinterLabel", ParamValue = model.PrinterLabel },
                new ParamMaster { ParamKey = "IsComNameLine", ParamValue = model.IsComNameLine ? "Y" : "N" },
                new ParamMaster { ParamKey = "SalesFontType", ParamValue = model.SalesFontType },
                new ParamMaster { ParamKey = "IsPrintUnit", ParamValue = model.IsPrintUnit ? "Y" : "N" },
                new ParamMaster { ParamKey = "IsPrintSrcPrice", ParamValue = model.IsPrintSrcPrice ? "Y" : "N" },
                new ParamMaster { ParamKey = "PrintAmountFormat", ParamValue = "2" } };
            foreach (ParamMaster param in lst)
            {
                // Every key is filed under the model's ParamType. StoreParamCommand's NOT EXISTS
                // test matches on that value together with the key.
                param.ParamType = model.ParamType;
            }
            return StoreParamCommand(strStoreId, lst);
        }

        /// <summary>
        /// 基础、商品编码、自编码、副屏广告、交班及会员设置参数：ParamBLL 保存时只做更新，缺少的Key按默认值补齐
        /// </summary>
        private DBSQLCommand ParamCommand(string strStoreId)
        {
            // Each GetParamList call returns a List of ParamMaster for strStoreId, and the lists
            // are merged into one. The base model gets DefaultPayCode set before the call.
            List<ParamMaster> lst = BaseParamBLL.GetParamList(new BaseParamMaster { DefaultPayCode = "RB" }, null, strStoreId);
            lst.AddRange(BaseParamBLL.GetParamList(new ItemCodeMaster(), null, strStoreId));
            lst.AddRange(BaseParamBLL.GetParamList(new SelfNumMaster(), null, strStoreId));
            lst.AddRange(BaseParamBLL.GetParamList(new ScreenAdsTunOffMaster(), null, strStoreId));
            //交班设置（是否交班、交班打印、零钱备用金）及会员生日提醒、押金，默认关闭
            lst.Add(new ParamMaster { ParamType = "HandoverSetting", ParamKey = "NeedHandover", ParamValue = "0" });
            lst.Add(new ParamMaster { ParamType = "HandoverSetting", ParamKey = "HOIsNeedPrint", ParamValue = "N" });
            lst.Add(new ParamMaster { ParamType = "HandoverSetting", ParamKey = "OpenPettyCash", ParamValue = "N" });
            lst.Add(new ParamMaster { ParamType = new BaseParamMaster().ParamType, ParamKey = "CustBirthdayRemind", ParamValue = "" });
            lst.Add(new ParamMaster { ParamType = new BaseParamMaster().ParamType, ParamKey = "CustBirthdayRemindDay", ParamValue = "" });
            lst.Add(new ParamMaster { ParamType = new CustPointMaster().ParamType, ParamKey = "CustForegift", ParamValue = "" });
            //硬件设置（客显、钱箱、电子秤）：HardwareSettingBLL 保存时只做更新，按其读取时的默认值补齐
            string[] hwDefaults = { "LinkCustScreen", "N", "LinkCustScreenPort", "COM1", "LinkCustScreenBaudRate", "2400", "LinkCashBox", "N",
                "LinkCashBoxInst", "27,112,0,128,128", "LinkCashBoxType", "1", "LinkElecScale", "N", "LinkElecScaleBaudRate", "9600",
                "LinkElecScalePort", "", "LinkElecScaleXS", "1", "LinkElecBrand", "AB", "LinkElecOpenWin", "N", "LinkElecAccum", "N",
                "LinkElecScaleTransType", "AUTO", "LinkElecAutoConfirm", "N", "LinkElecPrefixItem", "21", "LinkElecBarRule", "FFWWWWWEEEEEC",
                "LinkElecJEPlace", "100", "LinkElecZLPlace", "1000", "LinkElecJEPlaceS", "100", "LinkElecZLPlaceS", "1000", "LinkElecDiscount", "0",
                "LinkDownSpecialPrice", "0", "LinkUsePcsDecimal", "0", "LinkElecNsPrice", "1", "LinkElecCustPrice", "0", "LinkElecPrcRound", "2",
                "LinkUseBarCodeAmt", "1", "LinkElecJeMult", "1", "Link18UseAmtQty", "0", "Link18UsePriceQty", "0", "LinkUseItemPrice", "0", "LinkElecIsRGW", "0" };
            // hwDefaults is read as key and value pairs, the key at the even index and its value
            // at the next. So "LinkCustScreen" gets "N" and "LinkCustScreenPort" gets "COM1". The
            // length must stay even, or hwDefaults[i + 1] goes out of range.
            for (int i = 0; i < hwDefaults.Length; i += 2)
            {
                // ParamType is taken from a new HardwareSettingMaster on each pass, so every
                // hardware key shares that type.
                lst.Add(new ParamMaster { ParamType = new HardwareSettingMaster().ParamType, ParamKey = hwDefaults[i], ParamValue = hwDefaults[i + 1] });
            }
            //标签设置：LabelSettingBLL.SaveLabelSetting 只做更新，按读取时的默认值补齐；货架标签（T0 无纸张尺寸）按标签设计所称 75*40，
            //商品、预包装、金额标签按其模板 L0、L100、M100 的 40*30（模板保存后纸张尺寸为 0，标签设计与打印取这里的尺寸）
            string[] labelDefaults = { "TagLabelWidth", "75", "TagLabelHeight", "40", "TagLabelMarginLeft", "0", "TagLabelMarginTop", "0",
                "ItemLabelWidth", "40", "ItemLabelHeight", "30", "ItemLabelMarginLeft", "0", "ItemLabelMarginTop", "0", "PreLabelWidth", "40",
                "PreLabelHeight", "30", "AmtLabelWidth", "40", "AmtLabelHeight", "30", "CurSelectTagTemplate", "T0", "CurSelectLabelTemplate", "L0",
                "CurSelectPreLabel", "", "TagLabelFontType", "", "TagLabelCurrencyFlag", "", "TagBarcodeType", "16", "LabelBarcodeType", "16",
                "PreBarcodeType", "16", "AmtBarcodeType", "16", "ShowTagBarcodeLabel", "N", "ShowLabelBarcodeLabel", "N", "ShowPreBarcodeLabel", "N",
                "ShowAmtBarcodeLabel", "N", "TagLabelCompatibleMode", "N", "LabelCompatibleMode", "N", "PrepackLabelCompatibleMode", "N", "AmtLabelCompatibleMode", "N" };
            // The same pairing applies here: "TagLabelWidth" gets "75" and "TagLabelHeight" gets
            // "40", all under LabelSettingMaster's ParamType.
            for (int i = 0; i < labelDefaults.Length; i += 2)
            {
                lst.Add(new ParamMaster { ParamType = new LabelSettingMaster().ParamType, ParamKey = labelDefaults[i], ParamValue = labelDefaults[i + 1] });
            }
            // The whole list becomes one command. A key already stored keeps its value even when
            // the default here differs.
            return StoreParamCommand(strStoreId, lst);
        }

        /// <summary>
        /// 预包装模板缺少的项按默认模板补齐（已有项不变）
        /// </summary>
        private DBSQLCommand RepairCommand(string strStoreId)
        {
            // One builder is passed through all three PrepackageTemplate calls. Each call returns
            // the builder used for the next, so the script for L100, L100_1 and L100_2 ends up in
            // one command.
            StringBuilder sbSql = new StringBuilder();
            foreach (string docType in new string[] { "L100", "L100_1", "L100_2" })
            {
                sbSql = SysINITBLL.GetInstance().PrepackageTemplate(docType, strStoreId, sbSql);
            }
            // The command is built even when the builder is empty, so RepairCommand never returns
            // null.
            DBSQLCommand sCommand = new DBSQLCommand();
            sCommand.Sql = sbSql.ToString();
            sCommand.Parameters = null;
            return sCommand;
        }

        /// <summary>
        /// 参数类型下不存在该Key时新增（已有的参数值不变）
        /// </summary>
        private DBSQLCommand StoreParamCommand(string strStoreId, List<ParamMaster> lst)
        {
            // One INSERT is written per list entry, with parameters suffixed by the position i.
            // @StoreId and @LastUpdateTime are bound once and shared by all of them.
            StringBuilder sbSql = new StringBuilder();
            List<SQLiteParameter> lstPara = new List<SQLiteParameter>();
            lstPara.Add(new SQLiteParameter("@StoreId", strStoreId ?? ""));
            // The timestamp is taken once, so every row inserted by this command carries the same
            // LastUpdateTime.
            lstPara.Add(new SQLiteParameter("@LastUpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")));
            for (int i = 0; i < lst.Count; i++)
            {
                // INSERT ... SELECT ... WHERE NOT EXISTS adds the row only when no POS_StoreParam
                // row has the same ParamType and ParamKey. The test does not include StoreId, so a
                // matching row for any store stops the insert.
                sbSql.AppendFormat("INSERT INTO POS_StoreParam(Id,StoreId,ParamKey,ParamValue,ParamType,IsUpload,LastUpdateTime) SELECT @Id{0},@StoreId,@ParamKey{0},@ParamValue{0},@ParamType{0},0,@LastUpdateTime "
                    + "WHERE NOT EXISTS(SELECT 1 FROM POS_StoreParam WHERE ParamType=@ParamType{0} AND ParamKey=@ParamKey{0});", i);
                // The "N" format gives 32 hex digits without hyphens. A new Id is bound for each
                // entry, whether or not its insert adds a row.
                lstPara.Add(new SQLiteParameter("@Id" + i, Guid.NewGuid().ToString("N")));
                lstPara.Add(new SQLiteParameter("@ParamKey" + i, lst[i].ParamKey));
                // A null value is bound as empty text. ParamKey and ParamType are bound as given.
                lstPara.Add(new SQLiteParameter("@ParamValue" + i, lst[i].ParamValue ?? ""));
                lstPara.Add(new SQLiteParameter("@ParamType" + i, lst[i].ParamType));
            }
            DBSQLCommand sCommand = new DBSQLCommand();
            sCommand.Sql = sbSql.ToString();
            // Example: the 15 printer keys give 15 INSERTs and 2 + 15 × 4 = 62 parameters. An
            // empty list gives empty Sql with the two shared parameters.
            sCommand.Parameters = lstPara.ToArray();
            return sCommand;
        }

        /// <summary>
        /// 读取数据库版本号及初始化数据状态；版本表为空时写入版本 0
        /// </summary>
        private long GetDBVer(ref long nInitDataStatus)
        {
            // Only the first row is used below. The step UPDATEs set every row, so after any step
            // runs all rows carry the same version.
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet("SELECT VersionId, initSQLStatus FROM POS_CurrentVersion;", null);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                // An empty table gets one row with version 0 and status 0, so every versioned step
                // runs on this start.
                SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery("INSERT INTO POS_CurrentVersion(VersionId, initSQLStatus) VALUES(0, 0);", null);
                nInitDataStatus = 0;
                return 0;
            }
            DataRow dr = ds.Tables[0].Rows[0];
            nInitDataStatus = DataParse.GetInt64(dr["initSQLStatus"].ToString());
            return DataParse.GetInt64(dr["VersionId"].ToString());
        }

        /// <summary>
        /// 检查表中是否存在该列（列名不区分大小写）
        /// </summary>
        private bool CheckColumnsExists(string columnName, string dbType, string tableName)
        {
            // Probes the database behind SQLHelper, the one the upgrade scripts run against.
            return ColumnExists(SQLHelper.GetInstance().GetSQLHelper(), columnName, tableName);
        }

        /// <summary>
        /// 检查日志库表中是否存在该列
        /// </summary>
        private bool CheckColumnsExistsByLog(string columnName, string tableName)
        {
            // The same probe as CheckColumnsExists, run against the database behind LogHelper.
            return ColumnExists(LogHelper.GetInstance().GetSQLHelper(), columnName, tableName);
        }

        /// <summary>
        /// 检查表上是否存在该索引
        /// </summary>
        private bool CheckIndexExists(string indexName, string dbType, string tableName)
        {
            // Probes the database behind SQLHelper through IndexExists.
            return IndexExists(SQLHelper.GetInstance().GetSQLHelper(), indexName, tableName);
        }

        /// <summary>
        /// 检查日志库表上是否存在该索引
        /// </summary>
        private bool CheckIndexExistsByLog(string indexName, string tableName)
        {
            return IndexExists(LogHelper.GetInstance().GetSQLHelper(), indexName, tableName);
        }

        private static bool ColumnExists(ISQLHelper helper, string columnName, string tableName)
        {
            DataSet ds = helper.ExecuteDataSet("SELECT name FROM pragma_table_info(@TableName);", new SQLiteParameter[] { new SQLiteParameter("@TableName", tableName) });
            if (ds == null || ds.Tables.Count == 0) return false;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // string.Compare with ignoreCase set to true, so "isdelete" matches "IsDelete".
                if (string.Compare(dr["name"].ToString(), columnName, true) == 0) return true;
            }
            return false;
        }

        private static bool IndexExists(ISQLHelper helper, string indexName, string tableName)
        {
            // The name and the table are both compared with COLLATE NOCASE. A null scalar or a
            // count of 0 yields false.
            object indexCount = helper.ExecuteScalar("SELECT COUNT(1) FROM sqlite_master WHERE type='index' AND name=@IndexName COLLATE NOCASE AND tbl_name=@TableName COLLATE NOCASE;",
                new SQLiteParameter[] { new SQLiteParameter("@IndexName", indexName), new SQLiteParameter("@TableName", tableName) });
            return indexCount != null && DataParse.GetInt(indexCount.ToString()) > 0;
        }
    }
}
