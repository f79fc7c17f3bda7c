/*
 * Imports goods rows staged in pos_tempitem into the unit, category, brand, vendor and item
 * tables, and on SQLite also writes opening stock. ExecuteData builds a list of commands and
 * passes it to the shared helper's ExecuteSqlTran. For MySQL the list holds one multi-statement
 * script. For SQLite it holds separate steps in a fixed order: add missing lookup names, write
 * their ids back into the staging rows, update existing items, insert new items, then create stock
 * rows. Other public members clean or inspect the staging table, count items, or hand bulk loading
 * and the UpNoPyCode update to ItemImportDAL, all through the single instance from getInstance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrasaRia.ItemManage.DAL;
using System.Data;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// ItemImport
    /// </summary>
    public class ItemImportBLL
    {
        /// <summary>
        /// Starts as null and is created on the first getInstance call; every later call returns
        /// this same object.
        /// </summary>
        private static ItemImportBLL instance = null;
        /// <summary>
        /// Data-access object that does the work for BulkInsert and UpNoPyCodeTable; the other
        /// methods go straight to the shared SQL helper.
        /// </summary>
        private readonly ItemImportDAL dal = new ItemImportDAL();
        #region Singleton

        /// <summary>
        /// Private, so getInstance is the only way to get an instance.
        /// </summary>
        private ItemImportBLL() { }

        /// <summary>
        /// Creates the instance on first use, then returns the stored one unchanged on each later
        /// call.
        /// </summary>
        public static ItemImportBLL getInstance()
        {
            if (instance == null)
            {
                instance = new ItemImportBLL();
            }
            return instance;
        }
        #endregion Singleton
        /// <summary>
        /// Only the exact, case-sensitive text "sqlite" picks the SQLite loader. Any other value,
        /// including "SQLite" or "mysql", goes to the MySQL loader. A null db throws
        /// NullReferenceException at Equals. The return value is whatever the chosen DAL method
        /// returns.
        /// </summary>
        public int BulkInsert(DataTable dt, string db)
        {
            if (db.Equals("sqlite"))
            {
                return dal.BulkInsertBySqlite(dt);
            }
            else
            {
                return dal.BulkInsertByMySql(dt);
            }
        }
        #region  Method
        /// <summary>
        /// 初始化商品资料
        /// </summary>
        public bool ExecuteData(string StoreId, string CreatedTime, string db)
        {
            // Commands run in the order they are added, so later steps can rely on rows written by
            // earlier ones.
            List<DBSQLCommand> commands = new List<DBSQLCommand>();
            // This test is the opposite of BulkInsert's: only the exact text "mysql" takes the
            // MySQL script, and every other value takes the SQLite steps. For example, "SQLite"
            // runs the SQLite steps here but the MySQL loader in BulkInsert.
            if (db.Equals("mysql"))
            {
                // The whole MySQL import is a single command, because its session variables must
                // carry values from one statement to the next inside the same script.
                commands.Add(GetMySQLCommand(StoreId, CreatedTime));
            }
            else
            {
                // The list is filled in place. Steps that have nothing to insert add no command.
                GetSqliteSQLCommand(commands, StoreId, CreatedTime);
            }
            // The bool result comes straight from ExecuteSqlTran; this method adds no handling of
            // its own.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);
        }



        private DBSQLCommand GetMySQLCommand(string StoreId, string CreatedTime)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Loads the highest existing UnitCode, as a number, into @maxId. The next insert
            // increments it once per new row.
            strSql.AppendFormat(@" SELECT @maxId:= cast(max(UnitCode) as SIGNED integer) au from pos_unit; ");
            // Adds each distinct, non-empty unit name from staging that is not yet in pos_unit.
            // Codes continue from @maxId, left-padded to 3 digits. For example, a max of 7 gives
            // "008", "009" for two new units. Ids come from UUID(), and the new rows get IsSys 0.
            strSql.AppendFormat(@" insert into pos_unit(id, StoreId, UnitCode, UnitName, IsDelete, IsUpload, IsSys, CreatedTime) select UUID() ID,'{0}' StoreId,lpad(cast(@maxId:= @maxId + 1 as char), 3, 0) UnitCode,UnitName,0,0,0, '{1}' from( SELECT DISTINCT UnitName  FROM pos_tempitem   WHERE UnitName NOT IN(SELECT UnitName FROM pos_unit)) tunit where IFNULL(tunit.UnitName,'') <> ''; ", StoreId, CreatedTime);

            // Same counter pattern for categories, using its own variable @maxId1 so each table
            // numbers independently.
            strSql.AppendFormat(@" select @maxId1:=cast(max(catecode) as SIGNED integer) ac from pos_category; ");
            // New category codes are padded to 2 digits, so a max of 9 gives "10" and a max of 4
            // gives "05". PId is 0 and SortNo is 1 for each added category.
            strSql.AppendFormat(@" insert into pos_category(id,StoreId,CateCode,CateName,PId,SortNo,IsSys,IsDelete,IsUpload,CreatedTime) select UUID() ID,'{0}' StoreId,lpad(cast(@maxId1:=@maxId1+1 as char),2,0) catecode,catename,0,1,0,0,0, '{1}' from (SELECT DISTINCT Catename  FROM pos_tempitem   WHERE Catename NOT IN (SELECT catename FROM pos_category ) ) tcate  where IFNULL(tcate.Catename,'')<>''; ", StoreId, CreatedTime);

            // Brand counter @maxId2, read from the numeric maximum of brandcode.
            strSql.AppendFormat(@" select @maxId2:=cast(max(brandcode) as SIGNED integer) ab from pos_brand; ");
            // New brand codes are padded to 5 digits, so a max of 123 gives "00124".
            strSql.AppendFormat(@" insert into pos_brand(id,StoreId,brandcode,brandname,IsUpload,IsDelete,IsSys,CreatedTime) select UUID() ID,'{0}' StoreId,lpad(cast(@maxId2:=@maxId2+1 as char),5,0) brandcode,brandname,0,0,0, '{1}' from (SELECT DISTINCT brandname  FROM pos_tempitem   WHERE brandname NOT IN (SELECT brandname FROM pos_brand ) ) tbrand   where IFNULL(tbrand.brandname,'')<>''; ", StoreId, CreatedTime);

            // Vendor counter @maxId3, read from the numeric maximum of VendorCode.
            strSql.AppendFormat(@" select @maxId3:=cast(max(VendorCode) as SIGNED integer) av from pos_vendor; ");
            // New vendor codes are also padded to 5 digits, and each new vendor gets an empty
            // PYCode and Disabled 0.
            strSql.AppendFormat(@" insert into pos_vendor(Id,StoreId,VendorCode,VendorName,PYCode,Disabled,IsDelete,IsUpload,IsSys,CreatedTime) select UUID() ID,'{0}' StoreId,lpad(cast(@maxId3:=@maxId3+1 as char),5,0) VendorCode,VendorName,'' PYCode,0,0,0,0, '{1}' from (SELECT DISTINCT VendorName  FROM pos_tempitem   WHERE VendorName NOT IN (SELECT VendorName FROM pos_vendor ) ) tvendor  where IFNULL(tvendor.VendorName,'')<>''; ", StoreId, CreatedTime);

            // First captures the ids of the IsSys = 1 rows as fallbacks. It then updates existing
            // items matched on itemcode, skipping ItemType 'G' and 'S'. A staging name with no
            // matching lookup row falls back to the system row's id through ifnull. For prices and
            // points, empty text becomes 0 and other text is made numeric with "+ 0". Flags
            // default to 'N', 'P' and '0'. Only one IsPoint text gives 'Y', two measure texts give
            // 'Z' or 'S', and one status text gives '1'.
            strSql.AppendFormat(@" SELECT	@unitid := id FROM	pos_unit WHERE	issys = 1;SELECT	@categoryid := id FROM	pos_category WHERE	issys = 1;SELECT	@BrandId := id FROM	pos_brand WHERE	IsSys = 1;SELECT	@VendorId := id FROM	pos_vendor WHERE	IsSys = 1;
                                                    UPDATE pos_item a INNER JOIN pos_tempitem b ON a.itemcode = b.itemcode and a.ItemType not in('G','S') LEFT JOIN pos_unit c ON b.UnitName = c.UnitName LEFT JOIN pos_category d ON b.catename = d.CateName LEFT JOIN pos_brand e ON b.BrandName = e.BrandName LEFT JOIN pos_vendor f ON b.VendorName = f.VendorName 
                                                    SET a.ItemName = b.ItemName,a.SelfNum = b.SelfNum,a.UnitId = ifnull( c.id, @unitid ),a.CategoryId = ifnull( d.id, @CategoryId ),a.BrandId = ifnull( e.Id, @BrandId ),a.VendorId = ifnull( f.Id, @VendorId ),
                                                    a.PurchasePrice = CASE b.PurchasePrice	WHEN '' then 0 when NULL THEN	0 	WHEN (b.PurchasePrice REGEXP '[^0-9.]') = 1 THEN	0 ELSE b.PurchasePrice + 0 	END,
                                                    a.RetailPrice =CASE b.RetailPrice	WHEN '' then 0 when NULL THEN	0 	WHEN (b.RetailPrice REGEXP '[^0-9.]') = 1 THEN	0 ELSE b.RetailPrice + 0 	END,
                                                    a.VipPrice1 =CASE b.VipPrice1	WHEN '' then 0 when NULL THEN	0 WHEN (b.VipPrice1 REGEXP '[^0-9.]') = 1 THEN	0 ELSE b.VipPrice1 + 0 	END,
                                                    a.IsPoint = CASE	b.IsPoint		WHEN '' then 'N' when NULL THEN	'N' WHEN '是' THEN	'Y' WHEN '否' THEN	'N' ELSE 'N' END,
                                                    a.PointValue = CASE	 b.PointValue WHEN '' then 0  when NULL THEN	0 WHEN (b.PointValue REGEXP '[^0-9.]' )=1 THEN	0 ELSE b.PointValue + 0 END,
                                                    a.MeasureFlag = CASE b. MeasureFlagName when '' then 'P' WHEN  NULL THEN 'P'  WHEN '普通' THEN 'P'  WHEN '计重' THEN 'Z' WHEN '计数' THEN 'S'  ELSE 'P' END,
                                                    a.STATUS = CASE	b.itemstatus when '' then '0' WHEN  NULL THEN	'0'	 WHEN '正常' THEN '0' WHEN '停售' THEN	'1' ELSE '0' END,a.Specification = ifnull( b.Specification, NULL ); ");

            // Reads the system-row ids again into a second set of variables (@vid, @uid, @cid,
            // @bid), which the insert below uses as fallbacks.
            strSql.AppendFormat(@" select @vid:=id from pos_vendor where IsSys=1;
                                                    select @uid:=id from pos_unit where IsSys=1;
                                                    select @cid:=id from pos_category where IsSys=1;
                                                    select @bid:=id from pos_brand where IsSys=1; ");
            // Seeds @max4Id with the current date and hour formatted as yymmddHH, followed by a
            // random whole number from 10000 to 99999. Staging rows with a blank code then get the
            // seed plus 1, plus 2 and so on, in the order they are read.
            strSql.AppendFormat(@" select @max4Id:=CAST(CONCAT(date_format(NOW(), '%y%m%d%H' ) ,FLOOR( 10000+ rand() * 90000 )) as SIGNED integer); ");

            // Inserts staging rows whose itemcode is not already used by a non-deleted item and
            // whose ItemType text contains none of three excluded words. Missing lookup ids fall
            // back to the system rows. An empty VipPrice1 takes the row's RetailPrice. New items
            // get MinPrice 0, ItemType 'N', IsDelete, IsUpload and IsSys 0, and IsStock 1.
            // FullName copies ItemName. Only StoreId is formatted into this statement.
            strSql.AppendFormat(@" INSERT INTO pos_item (Id,StoreId,ItemCode,ItemName,FullName,Specification,VendorId,UnitId,CategoryId,BrandId,PurchasePrice,RetailPrice,MinPrice,VipPrice1,ItemType,STATUS,MeasureFlag,IsPoint,PointValue,IsDelete,IsUpload,IsSys,IsStock,SelfNum ) 
                                                   SELECT UUID() Id,'{0}' StoreId,(SELECT CASE 	WHEN (a.ItemCode='' or a.ItemCode is null) THEN (@max4Id:=@max4Id+1) ELSE a.ItemCode END) ItemCode,a.ItemName,a.ItemName as FullName,a.Specification,
                                                    (case when (e.id ='' or e.id is null) then @vid else e.id end) AS VendorId,
                                                    (case when (b.id ='' or b.id is null) then @uid else b.id end) AS UnitId,
                                                    (case when (c.id ='' or c.id is null) then @cid else c.id end) AS CategoryId,
                                                    (case when (d.Id ='' or d.Id is null) then @bid else d.Id end) AS BrandId,
                                                    CASE  a.PurchasePrice  when '' then 0 WHEN  NULL THEN 0 WHEN ( a.PurchasePrice REGEXP '[^0-9.]' ) = 1 THEN 0 ELSE a.PurchasePrice+0 END PurchasePrice,
                                                    CASE a.RetailPrice when '' then 0 WHEN  NULL THEN 0 WHEN (a.RetailPrice REGEXP '[^0-9.]' ) = 1 THEN 0 ELSE a.RetailPrice + 0 END RetailPrice,0,
                                                    CASE a.VipPrice1  when '' then a.RetailPrice WHEN NULL THEN a.RetailPrice  WHEN ( a.VipPrice1 REGEXP '[^0-9.]' ) = 1 THEN a.RetailPrice ELSE a.VipPrice1 + 0 END VipPrice1, 'N' ItemType,
                                                    CASE a.itemstatus when '' then '0' WHEN  NULL THEN '0'  WHEN '正常' THEN '0'  WHEN '停售' THEN '1' ELSE '0' END itemstatus,
                                                    CASE a.MeasureFlagName when '' then 'P' WHEN  NULL THEN 'P'  WHEN '普通' THEN 'P'  WHEN '计重' THEN 'Z' WHEN '计数' THEN 'S'  ELSE 'P' END MeasureFlag,
                                                    CASE a.IsPoint when '' then 'N' WHEN NULL THEN 'N' WHEN '是' THEN 'Y' WHEN '否' THEN 'N' ELSE 'N'  END IsPoint,
                                                    CASE a.PointValue when  '' then 0 WHEN NULL THEN 0 WHEN ( a.PointValue REGEXP '[^0-9.]' ) = 1 THEN 0 ELSE a.PointValue +0 END PointValue,0,0 ,0,1,a.SelfNum
	                                                FROM pos_tempitem a LEFT JOIN pos_unit b ON a.UnitName = b.UnitName LEFT JOIN pos_category c ON a.CateName = c.CateName LEFT JOIN pos_brand d ON a.BrandName = d.BrandName LEFT JOIN pos_vendor e ON a.VendorName = e.VendorName  
                                                    WHERE a.itemcode NOT IN ( SELECT itemcode FROM pos_item  where IsDelete = 0 ) and (a.ItemType not like('%组合%') and a.ItemType not like('%套餐%') and a.ItemType not like('%服务%')) ; ", StoreId);

            // Runs after both the update and the insert, so it covers updated and new items alike.
            // Any item whose staged VipPrice1 is null, empty or casts to 0 gets the staged
            // RetailPrice as VipPrice1.
            strSql.AppendFormat(@" UPDATE pos_item a INNER JOIN pos_tempitem b ON a.ItemCode = b.ItemCode AND (b.VipPrice1 is null or b.VipPrice1='' or cast(b.VipPrice1 AS DECIMAL)=0)  SET a.VipPrice1 =  b.RetailPrice; ");

            // The whole script is one SQL text. Its values are inlined, so there are no
            // parameters.
            command.Sql = strSql.ToString();
            command.Parameters = null;
            return command;
        }

        /// <summary>
        /// The order of steps is required. The four Add calls create lookup rows that
        /// UpdateTempParam then resolves into staging ids. UpdateTempItem and InsertItem read those
        /// ids. InitStock compares staging InitStock against the pos_item rows that InsertItem has
        /// just written. Only the four Add methods can return null, which they do when they have
        /// nothing to insert; the other four always return a command. The Add methods query the
        /// database while this list is being built, so their codes reflect the data as it is before
        /// the list runs.
        /// </summary>
        private void GetSqliteSQLCommand(List<DBSQLCommand> commands, string StoreId, string CreatedTime)
        {
            DBSQLCommand command = AddUnit(StoreId, CreatedTime);
            if (command != null)
            {
                commands.Add(command);
            }
            command = AddCategory(StoreId, CreatedTime);
            if (command != null)
            {
                commands.Add(command);
            }
            command = AddBrand(StoreId, CreatedTime);
            if (command != null)
            {
                commands.Add(command);
            }
            command = AddVendor(StoreId, CreatedTime);
            if (command != null)
            {
                commands.Add(command);
            }
            command = UpdateTempParam();
            if (command != null)
            {
                commands.Add(command);
            }
            command = UpdateTempItem();
            if (command != null)
            {
                commands.Add(command);
            }
            command = InsertItem(StoreId);
            if (command != null)
            {
                commands.Add(command);
            }
            command = InitStock();
            if (command != null)
            {
                commands.Add(command);
            }
        }
        /// <summary>
        /// 新增表临时表中的计量单位(SqLite)
        /// </summary>
        /// <returns></returns>
        private DBSQLCommand AddUnit(string StoreId, string CreatedTime)
        {
            // Reads the distinct unit names that need adding right away, while the command is
            // built. Only non-deleted units count as existing, so a name present only on a deleted
            // unit is added again.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@" SELECT  DISTINCT  UnitName  FROM pos_tempitem  WHERE UnitName NOT IN (SELECT UnitName FROM pos_unit where IsDelete=0 ) and ifnull(UnitName,'') <> ''; ");
            // This query runs immediately with no parameters, outside the command list that is
            // returned.
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
            strSql.Clear();
            // With no missing names the method skips straight to returning null, and no unit
            // command is added.
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // In SQLite, a cast to "SIGNED integer" gets integer affinity, so text codes such
                // as "012" become 12 before max is taken.
                strSql.AppendFormat(@" SELECT cast(max(UnitCode) as SIGNED integer) maxunitcode from pos_unit; ");
                DataSet ds1 = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
                if (ds1 != null && ds1.Tables != null && ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
                {
                    strSql.Clear();
                    // StoreId and CreatedTime go in first, so the parameter count starts at 2.
                    // This shapes the numbering of the per-name parameters below.
                    List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                    parameters.Add(new SQLiteParameter("@StoreId", StoreId));
                    parameters.Add(new SQLiteParameter("@CreatedTime", CreatedTime));
                    // pos_unit must already hold a row with a numeric code. An empty table gives a
                    // null maximum, which becomes empty text that int.Parse rejects with
                    // FormatException.
                    int UnitCode = int.Parse(ds1.Tables[0].Rows[0]["maxunitcode"].ToString());
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Null names are skipped here. Names that are only whitespace are dropped
                        // by the Trim check, while names that are kept are stored untrimmed.
                        if (dr["UnitName"] != DBNull.Value)
                        {
                            string UnitName = dr["UnitName"] + "";
                            if (!string.IsNullOrEmpty(UnitName.Trim()))
                            {
                                // Codes count up from the current maximum, one per accepted name.
                                // For example, a max of 12 gives "013" and then "014". PadLeft
                                // only adds zeros and never cuts digits, so 999 is followed by
                                // "1000".
                                UnitCode++;
                                string unitCodeText = UnitCode.ToString().PadLeft(3, '0');
                                // The GUID and code are written into the SQL as literals. The name
                                // is bound as @UnitName{n}, where n is the parameter count before
                                // the name is added: the first name is @UnitName2, the next
                                // @UnitName3. The parameter must be added after formatting to keep
                                // that number in step.
                                strSql.AppendFormat(@" insert into pos_unit(id, StoreId, UnitCode, UnitName, IsDelete, IsUpload, IsSys, CreatedTime) 
                                                                        select '{0}' ID,@StoreId StoreId,'{1}' UnitCode,@UnitName{2},0,0,0, @CreatedTime ; ", Utils.GuidToStringID(), unitCodeText, parameters.Count);
                                parameters.Add(new SQLiteParameter("@UnitName" + parameters.Count, UnitName));
                            }
                        }
                    }
                    // A command is returned only when at least one insert was written. If every
                    // name was skipped, null is returned.
                    if (!string.IsNullOrEmpty(strSql.ToString()) && strSql.Length > 0)
                    {
                        return new DBSQLCommand { Sql = strSql.ToString(), Parameters = parameters.ToArray() };
                    }
                }

            }
            // Reached when nothing is missing, when the max query returns no row, or when every
            // name was skipped.
            return null;
        }

        /// <summary>
        /// Follows the same read-now, insert-later pattern as AddUnit. A category name present only
        /// on a deleted category is treated as missing and added again.
        /// </summary>
        private DBSQLCommand AddCategory(string StoreId, string CreatedTime)
        {
            StringBuilder strSql = new StringBuilder();
            // Rows with a null or empty Catename are left out by the IFNULL test.
            strSql.AppendFormat(@" SELECT DISTINCT Catename  FROM pos_tempitem   WHERE Catename NOT IN (SELECT catename FROM pos_category where IsDelete=0) and  IFNULL(catename,'')<>''; ");
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
            strSql.Clear();
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Reads the numeric maximum of catecode, with integer affinity as in AddUnit.
                strSql.AppendFormat(@" select cast(max(catecode) as SIGNED integer) maxcatecode from pos_category; ");
                DataSet ds1 = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
                if (ds1 != null && ds1.Tables != null && ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
                {
                    strSql.Clear();
                    List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                    parameters.Add(new SQLiteParameter("@StoreId", StoreId));
                    parameters.Add(new SQLiteParameter("@CreatedTime", CreatedTime));
                    // pos_category must hold a row with a numeric code, or int.Parse fails as
                    // described for units.
                    int CateCode = int.Parse(ds1.Tables[0].Rows[0]["maxcatecode"].ToString());
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // A DBNull value concatenated with "" gives empty text, which the
                        // IsNullOrEmpty test skips. Unlike AddUnit there is no Trim, so a name of
                        // only spaces is still inserted.
                        string CateName = dr["Catename"] + "";
                        if (!string.IsNullOrEmpty(CateName))
                        {
                            CateCode++;
                            // Two-digit padding: a max of 9 gives "10", and a max of 99 gives
                            // "100".
                            string cateCodeText = CateCode.ToString().PadLeft(2, '0');
                            // The name is bound as @CateName2, @CateName3 and so on, following the
                            // same count-before-add rule as units. PId is 0 and SortNo is 1 for
                            // each new category.
                            strSql.AppendFormat(@" insert into pos_category(id,StoreId,CateCode,CateName,PId,SortNo,IsSys,IsDelete,IsUpload,CreatedTime) select '{0}' ID,@StoreId StoreId,'{1}' catecode,@CateName{2},0,1,0,0,0, @CreatedTime ;  ", Utils.GuidToStringID(), cateCodeText, parameters.Count);
                            parameters.Add(new SQLiteParameter("@CateName" + parameters.Count, CateName));
                        }
                    }
                    // Returns null when no category insert was appended.
                    if (!string.IsNullOrEmpty(strSql.ToString()) && strSql.Length > 0)
                    {
                        return new DBSQLCommand { Sql = strSql.ToString(), Parameters = parameters.ToArray() };
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same pattern again for brands: missing non-deleted names are read now, and the inserts
        /// run later in the transaction list.
        /// </summary>
        private DBSQLCommand AddBrand(string StoreId, string CreatedTime)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@" SELECT DISTINCT brandname  FROM pos_tempitem   WHERE brandname NOT IN (SELECT brandname FROM pos_brand where IsDelete=0) and  IFNULL(brandname,'')<>''; ");
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
            strSql.Clear();
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                strSql.AppendFormat(@" select cast(max(brandcode) as SIGNED integer) maxbrandcode from pos_brand; ");
                DataSet ds1 = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
                if (ds1 != null && ds1.Tables != null && ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
                {
                    strSql.Clear();
                    List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                    parameters.Add(new SQLiteParameter("@StoreId", StoreId));
                    parameters.Add(new SQLiteParameter("@CreatedTime", CreatedTime));
                    // pos_brand must hold a row with a numeric brandcode for this parse to
                    // succeed.
                    int BrandCode = int.Parse(ds1.Tables[0].Rows[0]["maxbrandcode"].ToString());
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Null names become empty text and are skipped. Whitespace names are kept.
                        string BrandName = dr["brandname"] + "";
                        if (!string.IsNullOrEmpty(BrandName))
                        {
                            BrandCode++;
                            // Five-digit padding: a max of 41 gives "00042".
                            string brandCodeText = BrandCode.ToString().PadLeft(5, '0');
                            // The name is bound as @BrandName{n}, counting up from 2.
                            strSql.AppendFormat(@" insert into pos_brand(id,StoreId,brandcode,brandname,IsUpload,IsDelete,IsSys,CreatedTime) select '{0}' ID,@StoreId StoreId,'{1}' brandcode,@BrandName{2},0,0,0, @CreatedTime ;  ", Utils.GuidToStringID(), brandCodeText, parameters.Count);
                            parameters.Add(new SQLiteParameter("@BrandName" + parameters.Count, BrandName));
                        }
                    }
                    // Returns null when no brand insert was appended.
                    if (!string.IsNullOrEmpty(strSql.ToString()) && strSql.Length > 0)
                    {
                        return new DBSQLCommand { Sql = strSql.ToString(), Parameters = parameters.ToArray() };
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Same pattern for vendors; each new vendor gets an empty PYCode and Disabled 0.
        /// </summary>
        private DBSQLCommand AddVendor(string StoreId, string CreatedTime)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@" SELECT DISTINCT VendorName  FROM pos_tempitem   WHERE VendorName NOT IN (SELECT VendorName FROM pos_vendor where IsDelete=0) and  IFNULL(VendorName,'')<>''; ");
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
            strSql.Clear();
            if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                strSql.AppendFormat(@" select cast(max(VendorCode) as SIGNED integer) maxVendorCode from pos_vendor; ");
                DataSet ds1 = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
                if (ds1 != null && ds1.Tables != null && ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
                {
                    strSql.Clear();
                    List<SQLiteParameter> parameters = new List<SQLiteParameter>();
                    parameters.Add(new SQLiteParameter("@StoreId", StoreId));
                    parameters.Add(new SQLiteParameter("@CreatedTime", CreatedTime));
                    // pos_vendor must hold a row with a numeric VendorCode for this parse to
                    // succeed.
                    int VendorCode = int.Parse(ds1.Tables[0].Rows[0]["maxVendorCode"].ToString());
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Null names become empty text and are skipped.
                        string VendorName = dr["VendorName"] + "";
                        if (!string.IsNullOrEmpty(VendorName))
                        {
                            VendorCode++;
                            // Five-digit padding, as for brands: a max of 41 gives "00042".
                            string vendorCodeText = VendorCode.ToString().PadLeft(5, '0');
                            // The name is bound as @VendorName{n}, counting up from 2. The ID and
                            // code are inlined literals.
                            strSql.AppendFormat(@" insert into pos_vendor(Id,StoreId,VendorCode,VendorName,PYCode,Disabled,IsDelete,IsUpload,IsSys,CreatedTime) select '{0}' ID,@StoreId StoreId,'{1}' VendorCode,@VendorName{2},'' PYCode,0,0,0,0, @CreatedTime ;  ", Utils.GuidToStringID(), vendorCodeText, parameters.Count);
                            parameters.Add(new SQLiteParameter("@VendorName" + parameters.Count, VendorName));
                        }
                    }
                    // Returns null when no vendor insert was appended.
                    if (!string.IsNullOrEmpty(strSql.ToString()) && strSql.Length > 0)
                    {
                        return new DBSQLCommand { Sql = strSql.ToString(), Parameters = parameters.ToArray() };
                    }
                }
            }
            return null;
        }



        /// <summary>
        /// 更新临时表单位、品类、品牌、供应商参数（SqLite）
        /// </summary>
        /// <returns></returns>
        private DBSQLCommand UpdateTempParam()
        {
            // Each lookup is handled in two passes. The first pass sets the id of the non-system,
            // non-deleted row with the same name, and its WHERE touches only staging rows that
            // have such a match. The second pass gives every row still without an id the IsSys = 1
            // row's id, and also overwrites the staging name with that row's name. InitStock later
            // copies those names into the ledger. This must run after the Add commands, or newly
            // added names would all fall back to the system row.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // When several units share a name, the scalar subquery takes the first row SQLite
            // returns.
            strSql.AppendFormat(@" UPDATE pos_tempitem
                                                    set UnitId = (SELECT id FROM pos_unit WHERE pos_unit.UnitName = pos_tempitem.UnitName AND pos_unit.IsSys = 0 AND pos_unit.isDelete = 0)
                                                    where UnitName = (SELECT UnitName FROM pos_unit WHERE pos_unit.UnitName = pos_tempitem.UnitName AND pos_unit.IsSys = 0 AND pos_unit.isDelete = 0); 
                                                    UPDATE pos_tempitem
                                                    set UnitId = (SELECT id FROM pos_unit WHERE issys = 1),
                                                         UnitName = (SELECT UnitName FROM pos_unit WHERE issys = 1)
                                                    where UnitId is null or  UnitId=''; ");
            // Categories use the same two passes. Blank or unknown category names end up pointing
            // at the system category.
            strSql.AppendFormat(@" UPDATE pos_tempitem
                                                    set CategoryId = (SELECT id FROM POS_Category WHERE POS_Category.CateName=pos_tempitem.CateName and POS_Category.IsSys=0 and POS_Category.isDelete=0)
                                                    where CateName = (SELECT CateName FROM POS_Category WHERE POS_Category.CateName=pos_tempitem.CateName and POS_Category.IsSys=0 and POS_Category.isDelete=0);
                                                    UPDATE pos_tempitem
                                                    set CategoryId = (SELECT id FROM POS_Category WHERE issys = 1),
                                                         CateName = (SELECT CateName FROM POS_Category WHERE issys = 1)
                                                    where CategoryId is null or CategoryId =''; ");

            // Brands use the same two passes, falling back to the IsSys = 1 brand.
            strSql.AppendFormat(@" UPDATE pos_tempitem
                                                    set BrandId = (SELECT id FROM POS_Brand WHERE POS_Brand.BrandName=pos_tempitem.BrandName and POS_Brand.IsSys=0 and POS_Brand.isDelete=0)
                                                    where BrandName = (SELECT BrandName FROM POS_Brand WHERE POS_Brand.BrandName=pos_tempitem.BrandName and POS_Brand.IsSys=0 and POS_Brand.isDelete=0); 
                                                    UPDATE pos_tempitem
                                                    set BrandId = (SELECT id FROM POS_Brand WHERE issys = 1),
                                                          BrandName = (SELECT BrandName FROM POS_Brand WHERE issys = 1)
                                                    where BrandId is null or BrandId ='';  ");

            // Vendors use the same two passes, falling back to the IsSys = 1 vendor.
            strSql.AppendFormat(@" UPDATE pos_tempitem
                                                    set VendorId = (SELECT id FROM POS_Vendor WHERE POS_Vendor.VendorName=pos_tempitem.VendorName and POS_Vendor.IsSys=0 and POS_Vendor.isDelete=0)
                                                    where VendorName = (SELECT VendorName FROM POS_Vendor WHERE POS_Vendor.VendorName=pos_tempitem.VendorName and POS_Vendor.IsSys=0 and POS_Vendor.isDelete=0); 
                                                    UPDATE pos_tempitem
                                                    set VendorId = (SELECT id FROM POS_Vendor WHERE issys = 1),
	                                                     VendorName=(SELECT VendorName FROM POS_Vendor WHERE issys = 1)
                                                    where VendorId is null or VendorId =''; ");
            // Plain SQL with no parameters, so Parameters stays unset.
            command.Sql = strSql.ToString();
            return command;
        }

        /// <summary>
        /// 更新表pos_item(SqLite)
        /// </summary>
        /// <returns></returns>
        private DBSQLCommand UpdateTempItem()
        {

            // Each column is set by a correlated subquery on ItemCode. The outer WHERE keeps only
            // items whose code is in staging and whose ItemType is not 'G' or 'S', because the
            // subquery yields NULL otherwise. Items are matched whatever their IsDelete value.
            // Names are cut to 45 characters. An empty or zero VipPrice or WholePrice casts to 0
            // and falls back to RetailPrice: '' becomes RetailPrice, while '8.5' stays '8.5'. An
            // empty MaxStock or MinStock becomes NULL. IsUpload is reset to 0. If a code appears
            // twice in staging, the first matching row supplies the values.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@" UPDATE pos_item 
                                                                SET ItemName = (SELECT SUBSTR(ItemName,1,45) as ItemName FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
                                                                UnitId = ( SELECT UnitId FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
                                                                CategoryId = ( SELECT CategoryId FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
                                                                BrandId = ( SELECT BrandId FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
                                                                VendorId = ( SELECT VendorId FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
                                                                PurchasePrice = ( SELECT cast(pos_tempitem.PurchasePrice  as DECIMAL) PurchasePrice  FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
	                                                            RetailPrice = ( SELECT cast(pos_tempitem.RetailPrice  as DECIMAL) RetailPrice  FROM pos_tempitem  WHERE pos_tempitem.ItemCode = pos_item.ItemCode  AND pos_item.ItemType NOT IN ( 'G', 'S' ) ), 
		                                                    VipPrice1 = ( SELECT case when cast(pos_tempitem.VipPrice1  as DECIMAL)=0 then pos_tempitem.RetailPrice else pos_tempitem.VipPrice1 end VipPrice1  FROM pos_tempitem  WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ), 
                                                                WholePrice1 = ( SELECT case when cast(pos_tempitem.WholePrice1  as DECIMAL)=0 then pos_tempitem.RetailPrice else pos_tempitem.WholePrice1 end WholePrice1  FROM pos_tempitem  WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ), 
					                                            IsPoint = ( SELECT CASE WHEN pos_tempitem.IsPoint = '' THEN 'N'  WHEN pos_tempitem.IsPoint IS NULL THEN 'N'  WHEN pos_tempitem.IsPoint = '是' THEN 'Y'  WHEN pos_tempitem.IsPoint = '否' THEN 'N' ELSE 'N'  END  FROM pos_tempitem  WHERE pos_tempitem.ItemCode = pos_item.ItemCode  AND pos_item.ItemType NOT IN ( 'G', 'S' ) ), 
							                                    PointValue = ( SELECT cast(pos_tempitem.PointValue as INTEGER) FROM 	pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode 	AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
									                            MeasureFlag = ( SELECT CASE WHEN pos_tempitem.MeasureFlagName = '' THEN 'P' WHEN pos_tempitem.MeasureFlagName IS NULL THEN 'P' WHEN pos_tempitem.MeasureFlagName = '普通' THEN 'P' WHEN pos_tempitem.MeasureFlagName = '计重' THEN 'Z'  WHEN pos_tempitem.MeasureFlagName = '计数' THEN 'S' ELSE 'P'  END FROM pos_tempitem  WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
										                        STATUS = ( SELECT CASE WHEN pos_tempitem.itemstatus = '' THEN '0'  WHEN pos_tempitem.itemstatus IS NULL THEN '0'  WHEN pos_tempitem.itemstatus = '正常' THEN '0'  WHEN pos_tempitem.itemstatus = '停售' THEN '1' ELSE '0'  END FROM pos_tempitem  WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
											                                    Specification = ( SELECT CASE WHEN pos_tempitem.Specification = '' THEN NULL  	WHEN pos_tempitem.Specification IS NULL THEN NULL ELSE pos_tempitem.Specification  END  FROM pos_tempitem  WHERE pos_tempitem.ItemCode = pos_item.ItemCode  AND pos_item.ItemType NOT IN ( 'G', 'S' ) ) ,
                                                                IsUpload = 0,
                                                                SelfNum = ( SELECT SelfNum FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
                                                                SortNo = ( SELECT SortNo FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
                                                                Color = ( SELECT Color FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
                                                                Size = ( SELECT Size FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
                                                                PlaceOrigin =(SELECT PlaceOrigin FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN( 'G', 'S' ) ),
                                                                Remark =(SELECT Remark FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN( 'G', 'S' ) ),
                                                                VipPrice2 = (SELECT case when cast(pos_tempitem.VipPrice2  as DECIMAL)=0 then pos_tempitem.RetailPrice else pos_tempitem.VipPrice2 end VipPrice2 FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ), 
                                                                VipPrice3 = (SELECT case when cast(pos_tempitem.VipPrice3  as DECIMAL)=0 then pos_tempitem.RetailPrice else pos_tempitem.VipPrice3 end VipPrice3 FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ), 
                                                                VipPrice4 = (SELECT case when cast(pos_tempitem.VipPrice4  as DECIMAL)=0 then pos_tempitem.RetailPrice else pos_tempitem.VipPrice4 end VipPrice4 FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ), 
                                                                VipPrice5 = (SELECT case when cast(pos_tempitem.VipPrice5  as DECIMAL)=0 then pos_tempitem.RetailPrice else pos_tempitem.VipPrice5 end VipPrice5 FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ), 
                                                                WholePrice2 = (SELECT case when cast(pos_tempitem.WholePrice2  as DECIMAL)=0 then pos_tempitem.RetailPrice else pos_tempitem.WholePrice2 end WholePrice2 FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ), 
                                                                WholePrice3 = (SELECT case when cast(pos_tempitem.WholePrice3  as DECIMAL)=0 then pos_tempitem.RetailPrice else pos_tempitem.WholePrice3 end WholePrice3 FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ), 
                                                                WholePrice4 = (SELECT case when cast(pos_tempitem.WholePrice4  as DECIMAL)=0 then pos_tempitem.RetailPrice else pos_tempitem.WholePrice4 end WholePrice4 FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ), 
                                                                WholePrice5 = (SELECT case when cast(pos_tempitem.WholePrice5  as DECIMAL)=0 then pos_tempitem.RetailPrice else pos_tempitem.WholePrice5 end WholePrice5 FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ),
                                                                ProductionDate =(SELECT ProductionDate FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN( 'G', 'S' ) ),
                                                                ValidityDays =(SELECT ValidityDays FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN( 'G', 'S' ) ),
                                                                MaxStock =(SELECT case when (MaxStock ='') then NULL else MaxStock end MaxStock FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN( 'G', 'S' ) ),
                                                                MinStock =(SELECT case when (MinStock ='') then NULL else MinStock end MinStock FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN( 'G', 'S' ) )
									                    WHERE ItemCode = ( SELECT itemcode FROM pos_tempitem WHERE pos_tempitem.ItemCode = pos_item.ItemCode AND pos_item.ItemType NOT IN ( 'G', 'S' ) ) ; ");

            // No parameters are needed because nothing from the caller goes into this SQL.
            command.Sql = strSql.ToString();
            return command;
        }

        private DBSQLCommand InsertItem(string StoreId)
        {
            // Inserts staging rows whose code is not held by a non-deleted item. The staging
            // ItemId becomes the new item's Id, which lets InitStock later join on these rows. Ids
            // that are still empty fall back to the system lookups. Prices are cast to DECIMAL,
            // and zero VipPrice and WholePrice values fall back to RetailPrice. Only a positive
            // InitStock is kept: '5' stays '5', while '-3' and '' become 0. Fixed values are
            // MinPrice 0, ItemType 'N', IsDelete, IsUpload and IsSys 0, IsStock 1, DeductType 'N'
            // and DeductValue 0.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@" INSERT INTO pos_item (Id,StoreId,ItemCode,ItemName,FullName,Specification,VendorId,UnitId,CategoryId,BrandId,PurchasePrice,RetailPrice,MinPrice,VipPrice1,WholePrice1,ItemType,STATUS,MeasureFlag,IsPoint,PointValue,IsDelete,IsUpload,IsSys,IsStock,DeductType,DeductValue,SelfNum,SortNo,Color,Size,PlaceOrigin,Remark,VipPrice2,VipPrice3,VipPrice4,VipPrice5,WholePrice2,WholePrice3,WholePrice4,WholePrice5,InitStock,ProductionDate,ValidityDays,MaxStock,MinStock) 
                                                   SELECT	a.ItemId,	@StoreId StoreId,	a.ItemCode,SUBSTR(a.ItemName,1,45) as ItemName,SUBSTR(a.ItemName,1,45) AS FullName,a.Specification,
                                                    ( CASE WHEN ( a.VendorId = '' OR a.VendorId IS NULL ) THEN (select id from pos_vendor where IsSys=1) ELSE a.VendorId END ) AS VendorId,
                                                   ( CASE WHEN ( a.UnitId = '' OR a.UnitId IS NULL ) THEN (select id from pos_unit where IsSys=1) ELSE a.UnitId END ) AS UnitId,
                                                   ( CASE WHEN ( a.CategoryId = '' OR a.CategoryId IS NULL ) THEN (select id from pos_category where IsSys=1) ELSE a.CategoryId END ) AS CategoryId,
                                                   ( CASE WHEN ( a.BrandId = '' OR a.BrandId IS NULL ) THEN (select id from pos_brand where IsSys=1) ELSE a.BrandId END ) AS BrandId,
                                                    cast(a.PurchasePrice  as DECIMAL) PurchasePrice,
                                                    cast(a.RetailPrice  as DECIMAL) RetailPrice,0,
                                                    case when cast(a.VipPrice1  as DECIMAL)=0 then a.RetailPrice else a.VipPrice1 end VipPrice1,
                                                    case when cast(a.WholePrice1  as DECIMAL)=0 then a.RetailPrice else a.WholePrice1 end WholePrice1,
                                                    'N' ItemType,
                                                    CASE WHEN ( a.itemstatus = '' OR a.itemstatus IS NULL ) THEN '0' WHEN a.itemstatus ='正常' THEN '0'  WHEN a.itemstatus ='停售' THEN '1' ELSE '0'  END itemstatus,
                                                    CASE WHEN ( a.MeasureFlagName = '' OR a.MeasureFlagName IS NULL ) THEN 'P' WHEN a.MeasureFlagName = '普通' THEN 'P' WHEN a.MeasureFlagName = '计重' THEN 'Z'  WHEN a.MeasureFlagName = '计数' THEN 'S' ELSE 'P' END MeasureFlag,
                                                    CASE WHEN ( a.IsPoint = '' OR a.IsPoint IS NULL ) THEN 'N'  WHEN a.IsPoint = '是' THEN 'Y' WHEN a.IsPoint = '否' THEN 'N' ELSE 'N'  END IsPoint, 
                                                    cast(a.PointValue as INTEGER) 	PointValue,0,0,0,1,'N',0,a.SelfNum,
                                                    cast(a.SortNo as DECIMAL) SortNo,
                                                    a.Color,a.Size,a.PlaceOrigin,a.Remark,
                                                    case when cast(a.VipPrice2  as DECIMAL)=0 then a.RetailPrice else a.VipPrice2 end VipPrice2,
                                                    case when cast(a.VipPrice3  as DECIMAL)=0 then a.RetailPrice else a.VipPrice3 end VipPrice3,
                                                    case when cast(a.VipPrice4  as DECIMAL)=0 then a.RetailPrice else a.VipPrice4 end VipPrice4,
                                                    case when cast(a.VipPrice5  as DECIMAL)=0 then a.RetailPrice else a.VipPrice5 end VipPrice5,
                                                    case when cast(a.WholePrice2  as DECIMAL)=0 then a.RetailPrice else a.WholePrice2 end WholePrice2,
                                                    case when cast(a.WholePrice3  as DECIMAL)=0 then a.RetailPrice else a.WholePrice3 end WholePrice3,
                                                    case when cast(a.WholePrice4  as DECIMAL)=0 then a.RetailPrice else a.WholePrice4 end WholePrice4,
                                                    case when cast(a.WholePrice5  as DECIMAL)=0 then a.RetailPrice else a.WholePrice5 end WholePrice5,
                                                    case when cast(a.InitStock as DECIMAL)>0 then a.InitStock else 0 end  InitStock,
                                                    a.ProductionDate , a.ValidityDays,
                                                    case when (a.MaxStock ='') then NULL else a.MaxStock end MaxStock,
                                                    case when (a.MinStock ='') then NULL else a.MinStock end MinStock
                                                    FROM pos_tempitem a 
                                                    WHERE a.itemcode NOT IN ( SELECT itemcode FROM pos_item WHERE IsDelete = 0 ) ; ");
            command.Sql = strSql.ToString();
            // StoreId is the only bound parameter, used as @StoreId for every inserted row.
            command.Parameters = new SQLiteParameter[] { new SQLiteParameter("@StoreId", StoreId) };
            return command;
        }

        private DBSQLCommand InitStock()
        {
            // The ledger insert takes items whose staged and stored InitStock are both above zero
            // and equal, whose type is not 'G' or 'S', and whose code has no non-deleted POS_Stock
            // row. New items meet the equality test, since InsertItem copied the value. Each
            // ledger id is one GUID generated per call, joined to the staging id. GROUP BY id
            // keeps one row per id. CreatedTime and TransTime get the current date-time, TransDate
            // the current date, and TransType is 'I'.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@"insert into POS_StockLedger(Id,StoreId,Qty,GitQty,IsDelete,IsUpload,CreatedTime,CreatedBy,TransId,TransNo,TransDate,TransTime,TransType,ItemId,ItemCode,TransItemId,Remark,ItemCostPrice,ItemSalesPrice,IsSyn,StoreName,ItemName,UnitName,CateName,BrandName,Define2,SelfNum) 
                                                    select * from (select '{0}'||pos_tempitem.id as id,pos_item.StoreId,pos_tempitem.InitStock,0,0,0,'{1}','','','','{2}','{3}','I',pos_item.id,pos_item.ItemCode,pos_item.id,'初始化库存',pos_item.PurchasePrice,pos_item.RetailPrice,0,'',pos_item.ItemName,pos_tempitem.UnitName,pos_tempitem.CateName,pos_tempitem.BrandName,'',pos_item.SelfNum
                                                    FROM pos_tempitem inner join pos_item on pos_tempitem.ItemCode = pos_item.ItemCode AND ifnull( cast(pos_tempitem.InitStock as decimal), 0 ) > 0  and  ifnull(pos_item.InitStock, 0) > 0 AND
                                                    pos_item.ItemType NOT IN('G', 'S') AND ifnull( cast(pos_tempitem.InitStock as decimal), 0 ) = ifnull(pos_item.InitStock, 0) where pos_tempitem.ItemCode not in (SELECT itemcode FROM POS_Stock WHERE IsDelete = 0)) k GROUP BY id; ", Utils.GuidToStringID(), Utils.CurrentDateTimeToString, Utils.CurrentDateToString, Utils.CurrentDateTimeToString);

            // Must run after the ledger insert. Both statements skip codes already in POS_Stock,
            // so if this ran first the ledger would find every code stocked and write nothing. The
            // stock row reuses the item id as its own id and takes its quantity from
            // pos_item.InitStock.
            strSql.Append(@" INSERT INTO POS_Stock (id, StoreId, ItemId, ItemCode, Qty, GitQty, ReQty) SELECT pos_item.id,pos_item.StoreId,pos_item.id,pos_item.ItemCode,pos_item.InitStock, 0,0 
                                         FROM pos_tempitem inner join pos_item on pos_tempitem.ItemCode = pos_item.ItemCode AND ifnull( cast(pos_tempitem.InitStock as decimal), 0 ) <> 0  and  ifnull(pos_item.InitStock, 0) <> 0 AND
                                         pos_item.ItemType NOT IN('G', 'S') AND ifnull( cast(pos_tempitem.InitStock as decimal), 0 ) = ifnull(pos_item.InitStock, 0) where pos_tempitem.ItemCode not in (SELECT itemcode FROM POS_Stock WHERE IsDelete = 0); ");
            // Both inserts travel in one command, which keeps their relative order.
            command.Sql = strSql.ToString();
            return command;
        }

        public void DelTempAndItem(bool isDeleteFlag)
        {
            // Always empties pos_tempitem. When isDeleteFlag is true, the same call also removes
            // items marked IsDelete = 1 for good. Both statements are sent in a single
            // ExecuteNonQuery.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@" delete from pos_tempitem; ");
            if (isDeleteFlag)
            {
                strSql.AppendFormat(@" delete from POS_Item where IsDelete=1; ");
            }

            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), null);
        }

        public void DelTempAndStock()
        {
            // Only removes pos_stock rows whose qty is 0; pos_tempitem is left unchanged.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@" delete from pos_stock where qty=0; ");
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), null);
        }

        public int UpNoPyCodeTable(string dbname)
        {
            // Stays 0 unless the DAL call returns a count. It is also 0 when no non-deleted items
            // exist or when any exception is raised, because the catch returns it without
            // rethrowing.
            int result = 0;
            StringBuilder strSql = new StringBuilder();
            // Reads the id and name of every non-deleted item. Only this table is passed on to the
            // DAL.
            strSql.AppendFormat(@"SELECT id,ItemName from pos_item where IsDelete=0; ");
            try
            {
                DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), null);
                if (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    result = dal.UpNoPyCodeBySqlite(ds.Tables[0]);
                }
            }
            catch
            {
                return result;
            }
            return result;
        }
        #region 更变临时表内货号重名的数据
        public DataTable GetTempItemExists()
        {
            // Returns every staging row whose non-empty code occurs more than once. For example,
            // codes A, A, B return both A rows. Blank codes never count as duplicates.
            string strSql = @"SELECT * FROM	pos_tempitem t WHERE	t.ItemCode in (SELECT	ifnull( t.ItemCode, '' ) ItemCode FROM	pos_tempitem t WHERE	t.ItemCode <> '' GROUP BY	t.ItemCode HAVING	Count( t.ItemCode ) > 1);";
            DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, null);
            // Null is returned both when there are no duplicates and when the query returns no
            // rows.
            if (ds != null && ds.Tables != null && ds.Tables[0] != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0];
            }
            return null;
        }

        public void DelTempItemExists()
        {
            // Deletes every copy of a duplicated code and keeps none. With A, A, B only the B row
            // remains.
            string strSql = @"delete from pos_tempitem WHERE	ItemCode in (SELECT	ifnull( t.ItemCode, '' ) ItemCode FROM	pos_tempitem t WHERE	t.ItemCode <> '' GROUP BY	t.ItemCode HAVING	Count( t.ItemCode ) > 1);";
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql, null);
        }
        #endregion

        #region  删除临时表中商品编码为空和名称为空的数据
        public void DelTempItemByNull()
        {
            // Removes staging rows with a null or empty code or name. In the MySQL script, only
            // rows with a blank code get generated codes, so after this call none are left to
            // number.
            string strSql = @"DELETE FROM	pos_tempitem WHERE	ifnull( ItemCode, '' ) = '' 	OR ifnull( ItemName, '' ) = '';";
            SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql, null);
        }
        #endregion

        #region 查询商品表中的条数
        public int SelectItemCount()
        {
            // Counts every row in POS_Item, including rows marked IsDelete = 1.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat(@" select count(*) from POS_Item; ");
            object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
            // A null scalar is reported as 0.
            if (result == null)
            {
                return 0;
            }

            // Convert.ToInt32 accepts the long that SQLite returns for count(*); a value above
            // int.MaxValue would throw OverflowException.
            return System.Convert.ToInt32(result);
        }
        #endregion
        #endregion Method
    }
}
