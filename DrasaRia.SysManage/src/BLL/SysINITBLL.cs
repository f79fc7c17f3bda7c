/*
 * Builds, without running them, the SQL that seeds a store with system defaults, plus
 * table-and-statement pairs used when tables are cleared. A single shared instance is obtained
 * through GetInstance. InitStoreData queries the database through the shared SQL helper to see
 * what a store lacks, and returns a list of commands for the caller to execute: the specs groups
 * from InitSPUspecs and a placeholder item from InitItem. The PrepackageTemplate methods append
 * guarded INSERT text for print-template rows to a caller's StringBuilder, scaling one 40*30
 * layout table to each paper size. The version property and the two readonly lists pair a table
 * name with a SQL statement that restores the version row or zeroes points, recharge and
 * in-transit quantities.
 */
using DrasaRia.Common;
using DrasaRia.ResultModel;
using DrasaRia.SysManage.DAL;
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
    public partial class SysINITBLL
    {
        /// <summary>
        /// Created on the first call to GetInstance and returned to every later caller.
        /// </summary>
        private static SysINITBLL instance;
        private readonly SysINITDAL dal = new SysINITDAL();

        /// <summary>
        /// The private constructor leaves GetInstance as the only way to obtain an instance.
        /// </summary>
        private SysINITBLL() { }

        public static SysINITBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SysINITBLL();
            }
            return instance;
        }

        /// <summary>
        /// Returns one parameterised INSERT for the store's placeholder item, linking it to the
        /// unit, category, brand and supplier ids it is given.
        /// </summary>
        private DBSQLCommand InitItem(string StoreId,string NoUnitId,string NoCategorydId,string NoBrandId,string NoVendorId)
        {
            DBSQLCommand cmd = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            // Several columns take literal values in VALUES rather than parameters, so they have
            // no entry in the parameter array.
            strSql.Append(@"INSERT INTO POS_Item(Id,StoreId,ItemCode,ItemName,FullName,PYCode,Specification,PurchasePrice,RetailPrice,MinPrice,UnitId,CategoryId,BrandId,VendorId,ItemType,
                                    MeasureFlag,IsStock,IsDelete,IsUpload,IsSys,IsPoint,Status,DeductType,IsMultiPackage,VipPrice1,IsDiscount,PointValue,BarCode)
                            VALUES(@Id,@StoreId,@ItemCode,@ItemName,@FullName,@PYCode,@Specification,@PurchasePrice,@RetailPrice,@MinPrice,@UnitId,@CategoryId,@BrandId,@VendorId,@ItemType,
                                   @MeasureFlag,@IsStock,@IsDelete,@IsUpload,@IsSys,@IsPoint,@Status,@DeductType,0,0,'N',0,@ItemCode);");

            SQLiteParameter[] parameters =
            {
                new SQLiteParameter("@Id", DbType.String, 50),
                new SQLiteParameter("@StoreId", DbType.String, 50),
                new SQLiteParameter("@ItemCode", DbType.String, 30),
                new SQLiteParameter("@ItemName", DbType.String, 50),
                new SQLiteParameter("@FullName", DbType.String, 100),
                new SQLiteParameter("@PYCode", DbType.String, 50),
                new SQLiteParameter("@Specification", DbType.String, 50),
                new SQLiteParameter("@PurchasePrice", DbType.Decimal, 15),
                new SQLiteParameter("@RetailPrice", DbType.Decimal, 15),
                new SQLiteParameter("@MinPrice", DbType.Decimal, 15),
                new SQLiteParameter("@UnitId", DbType.String, 50),
                new SQLiteParameter("@CategoryId", DbType.String, 50),
                new SQLiteParameter("@BrandId", DbType.String, 50),
                new SQLiteParameter("@VendorId", DbType.String, 50),
                new SQLiteParameter("@ItemType", DbType.String, 1),
                new SQLiteParameter("@MeasureFlag", DbType.String, 1),
                new SQLiteParameter("@IsStock", DbType.Int32, 4),
                new SQLiteParameter("@IsDelete", DbType.Int32, 4),
                new SQLiteParameter("@IsUpload", DbType.Int32, 4),
                new SQLiteParameter("@IsSys", DbType.Int32, 4),
                new SQLiteParameter("@IsPoint", DbType.Int32, 4),
                new SQLiteParameter("@Status", DbType.Int32, 4),
                new SQLiteParameter("@DeductType", DbType.String, 1)
            };


            // Values are assigned by array index, so each index must stay in step with the
            // parameter order above; inserting or removing a parameter shifts every later
            // assignment. The Id is the store id followed by the fixed item code, e.g. store "S01"
            // gives "S01999999999", so each store gets its own placeholder row.
            parameters[0].Value = StoreId+"999999999";//Id
            parameters[1].Value = StoreId;//StoreId
            // This code also fills BarCode, because the statement reuses @ItemCode for that
            // column, so the placeholder can be looked up by either field.
            parameters[2].Value = "999999999";//ItemCode
            parameters[3].Value = "无码商品";//ItemName
            parameters[4].Value = "无码商品";//FullName
            parameters[5].Value = "WMSP";//PYCode
            parameters[6].Value = "";//Specification
            // All three prices are zero because the placeholder carries no price of its own.
            parameters[7].Value = 0;//PurchasePrice
            parameters[8].Value = 0;//RetailPrice
            parameters[9].Value = 0;//MinPrice
            // The unit, category, brand and supplier ids come from the caller and are passed
            // through unchecked, so those default rows need to exist for the links to resolve.
            parameters[10].Value = NoUnitId;//UnitId
            parameters[11].Value = NoCategorydId;//CategoryId
            parameters[12].Value = NoBrandId;//BrandId
            parameters[13].Value = NoVendorId;//VendorId
            // These single-character values fit the size-1 parameters declared for ItemType,
            // MeasureFlag and DeductType.
            parameters[14].Value = "N";//ItemType
            parameters[15].Value = "P";//MeasureFlag
            parameters[16].Value = 0;//IsStock
            parameters[17].Value = 0;//IsDelete
            parameters[18].Value = 0;//IsUpload
            // IsSys is 1 to mark this as a built-in row rather than a user-created product.
            parameters[19].Value = 1;//IsSys
            parameters[20].Value = 0;//IsPoint
            parameters[21].Value = 0;//Status
            parameters[22].Value = "N";//DeductType

            // The command is only built here; the caller decides when to execute it.
            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;
            return cmd;
        }

        /// <summary>
        /// 门店缺少的系统数据：默认颜色组、尺码组，无码商品（挂系统单位、类别、品牌、供应商）
        /// </summary>
        internal List<DBSQLCommand> InitStoreData(string StoreId)
        {
            // The helper is fetched once and captured by the sysId lambda below, so both the
            // existence checks and the id lookups use it.
            ISQLHelper helper = SQLHelper.GetInstance().GetSQLHelper();
            // Returns the Id of a non-deleted IsSys row of the named table, and LIMIT 1 keeps a
            // single row when several match; Convert.ToString turns a null scalar into an empty
            // string, which would then be stored as the linked id.
            Func<string, string> sysId = table => Convert.ToString(helper.ExecuteScalar("SELECT Id FROM " + table + " WHERE IsSys=1 AND IsDelete=0 LIMIT 1;", null));
            // Stays empty when both checks find existing data, in which case the caller has
            // nothing to run.
            List<DBSQLCommand> lst = new List<DBSQLCommand>();
            // Only the presence of a 'CL' specs group for this store is tested, and a null scalar
            // is taken to mean no row; if one exists, InitSPUspecs is skipped entirely.
            if (helper.ExecuteScalar("SELECT 1 FROM POS_SpecsGroup WHERE StoreId=@StoreId AND SpecsType='CL';", new SQLiteParameter[] { new SQLiteParameter("@StoreId", StoreId) }) == null)
                lst.Add(InitSPUspecs(StoreId));
            // The check matches ItemCode alone, so a placeholder row with that code under any
            // store stops the insert for this store too.
            if (helper.ExecuteScalar("SELECT 1 FROM POS_Item WHERE ItemCode='999999999';", null) == null)
                lst.Add(InitItem(StoreId, sysId("POS_Unit"), sysId("POS_Category"), sysId("POS_Brand"), sysId("POS_Vendor")));
            return lst;
        }

        /// <summary>
        /// 初始化后保留数据库版本（版本表被清空后重写当前版本，避免重复升级）
        /// </summary>
        private List<KeyValuePair<string, string>> ModifyTabNameList
        {
            get
            {
                // The query runs on every read of the property, so the statement carries the
                // version present at that moment; it has to be read while the version row still
                // exists.
                object ver = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar("SELECT VersionId FROM POS_CurrentVersion LIMIT 1;", null);
                // The version number is written into the SQL unquoted and initSQLStatus is reset
                // to 0.
                return new List<KeyValuePair<string, string>> {
                    new KeyValuePair<string, string>("POS_CurrentVersion", string.Format("INSERT INTO POS_CurrentVersion(VersionId,initSQLStatus) VALUES({0},0);", DataParse.GetInt64(ver))) };
            }
        }

        /// <summary>
        /// 积分、充值流水清空后，保留会员但余额归零
        /// </summary>
        private readonly List<KeyValuePair<string, string>> ModifyCustPointBalanceList = new List<KeyValuePair<string, string>> {
            new KeyValuePair<string, string>("POS_CustPointBalance", "UPDATE POS_CustPointBalance SET TTLPoints=0,TTLRecharge=0,IsUpload=0;"),
            new KeyValuePair<string, string>("POS_Customer", "UPDATE POS_Customer SET TTLPoints=0,TTLRecharge=0,IsUpload=0;") };

        /// <summary>
        /// 单据清空后，保留库存但在途数量归零
        /// </summary>
        private readonly List<KeyValuePair<string, string>> ModifyStockList = new List<KeyValuePair<string, string>> {
            new KeyValuePair<string, string>("POS_Stock", "UPDATE POS_Stock SET GitQty=0,IsUpload=0;") };

        // 预包装模板项：名称,标题,类型,X,Y,宽,高,是否打印（40*30mm，按96dpi像素）
        // 重量/单价、金额/包装日期为标题加数值两行，高30；保质期在40*30上放不下，默认不打印
        private static readonly object[][] PrepackageItems = {
            new object[] { "SHOPNAME", "店铺名称", 0, 0, 0, 151, 16, 1 },
            new object[] { "COMMODITYNAME", "品名", 0, 0, 16, 151, 16, 1 },
            new object[] { "WEIGHT", "重量", 0, 0, 32, 75, 30, 1 },
            new object[] { "PRICE", "单价", 0, 75, 32, 76, 30, 1 },
            new object[] { "TOTAL", "金额", 0, 0, 62, 75, 30, 1 },
            new object[] { "PRODUCTDATE", "包装日期", 0, 75, 62, 76, 30, 1 },
            new object[] { "EXPIREDDATE", "保质期", 0, 0, 0, 151, 16, 0 },
            new object[] { "BARCODE", "条码", 3, 0, 92, 151, 24, 1 },
            new object[] { "BARCODETEXT", "条码文字", 0, 0, 0, 151, 16, 0 },
            new object[] { "QRCODE", "二维码", 4, 0, 0, 40, 40, 0 },
            new object[] { "QRCODEOTHER", "其他二维码", 4, 0, 0, 40, 40, 0 },
            new object[] { "ITEMREMARK", "商品备注", 0, 0, 0, 151, 16, 0 },
            new object[] { "CUSTPRICE", "会员价", 0, 0, 0, 75, 16, 0 },
            new object[] { "CUSTTOTAL", "会员金额", 0, 0, 0, 75, 16, 0 },
            new object[] { "PLACEORIGIN", "产地", 0, 0, 0, 151, 16, 0 },
            new object[] { "VENDORNAME", "供应商", 0, 0, 0, 151, 16, 0 },
            new object[] { "PRINTTIME", "打印时间", 0, 0, 0, 151, 16, 0 },
            new object[] { "PRODUCTTIME", "包装时间", 0, 0, 0, 151, 16, 0 },
            new object[] { "GROSSWEIGHT", "毛重", 0, 0, 0, 75, 16, 0 },
            new object[] { "POSID", "机号", 0, 0, 0, 75, 16, 0 },
            new object[] { "CUSTCODE", "会员编号", 0, 0, 0, 151, 16, 0 },
            new object[] { "CUSTNAME", "会员名称", 0, 0, 0, 151, 16, 0 },
            new object[] { "CUSTPHONE", "会员电话", 0, 0, 0, 151, 16, 0 },
            new object[] { "USERDEFINED1", "自定义1", 0, 0, 0, 151, 16, 0 },
            new object[] { "USERDEFINED2", "自定义2", 0, 0, 0, 151, 16, 0 },
            new object[] { "USERDEFINED3", "自定义3", 0, 0, 0, 151, 16, 0 },
            new object[] { "USERDEFINED4", "自定义4", 0, 0, 0, 151, 16, 0 },
            new object[] { "USERDEFINED5", "自定义5", 0, 0, 0, 151, 16, 0 } };

        /// <summary>
        /// 预包装模板 L100（40*30）
        /// </summary>
        private StringBuilder PrepackageTemplateL100(StringBuilder strSql, string StoreId)
        {
            // 40*30 is the size the item table is laid out for, so both scale rates are 1 and the
            // table values are used unchanged.
            return PrepackageTemplateRows(strSql, StoreId, "L100", 40, 30);
        }

        /// <summary>
        /// 预包装模板 L100_1（60*40）
        /// </summary>
        private StringBuilder PrepackageTemplateL1001(StringBuilder strSql, string StoreId)
        {
            // At 60*40 the rates are 1.5 and 4/3. For example, WEIGHT's width 75 becomes 112, its
            // height 30 becomes 40, and its Y of 32 becomes 42, because each product is truncated.
            return PrepackageTemplateRows(strSql, StoreId, "L100_1", 60, 40);
        }

        /// <summary>
        /// 预包装模板 L100_2（40*30）
        /// </summary>
        private StringBuilder PrepackageTemplateL1002(StringBuilder strSql, string StoreId)
        {
            // Uses the same size as L100, but the separate DocType gives it its own set of rows
            // and its own NOT EXISTS checks.
            return PrepackageTemplateRows(strSql, StoreId, "L100_2", 40, 30);
        }

        /// <summary>
        /// 按纸张尺寸（mm）缩放预包装模板项，生成该模板缺少项的插入语句
        /// </summary>
        private StringBuilder PrepackageTemplateRows(StringBuilder strSql, string StoreId, string docType, int pageWidth, int pageHeight)
        {
            // The rates are decimal so the fractions survive until each scaled value is truncated
            // to int.
            decimal rateX = pageWidth / 40m, rateY = pageHeight / 30m;
            // A null store id becomes empty, and single quotes are doubled because the value is
            // placed inside a quoted SQL literal.
            string storeId = (StoreId ?? string.Empty).Replace("'", "''");
            // The loop index is written to both ItemNo and LineNo, so the order of the item table
            // fixes each row's numbering.
            for (int i = 0; i < PrepackageItems.Length; i++)
            {
                object[] item = PrepackageItems[i];
                // Columns map by position: item[0] goes to ContentName, item[1] to ContentRemark,
                // item[2] to ContentType, item[3] and item[4] scaled to X and Y, item[5] and
                // item[6] scaled to WidthPercent and HeightPercent, and item[7] to IsPrint. The
                // (int) unboxing requires those entries to stay int literals. Because of the NOT
                // EXISTS guard on DocType and ContentName, running the text again adds only the
                // items still missing.
                strSql.AppendFormat("INSERT INTO POS_PrintTemplate(Id,StoreId,DocType,ItemNo,LineNo,ContentType,ContentName,ContentRemark,SrcContent,FixedMode,IsLineHead,IsEditContent,Content,IsEditFontSize,FontSize,IsEditTextAlign,TextAlign,IsEditWidth,WidthPercent,HeightPercent,IsEditWrap,IsWrap,IsEditPrint,IsPrint,IsEditXY,X,Y,IsDelete,IsUpload,LastUpdateTime,IsBold,IsPrintTitleName,PageWidth,PageHeight) "
                    + "SELECT '{0}','{1}','{2}',{3},{3},{4},'{5}','{6}','',4,0,0,'',1,9,1,0,1,{7},{8},1,0,1,{9},1,{10},{11},0,0,'{12}',0,1,{13},{14} "
                    + "WHERE NOT EXISTS(SELECT 1 FROM POS_PrintTemplate WHERE DocType='{2}' AND ContentName='{5}');",
                    Utils.GuidToStringID(), storeId, docType, i, item[2], item[0], item[1],
                    (int)((int)item[5] * rateX), (int)((int)item[6] * rateY), item[7], (int)((int)item[3] * rateX), (int)((int)item[4] * rateY),
                    Utils.CurrentDateTimeToString, pageWidth, pageHeight);
            }
            // The same builder is returned after the statements are appended, and nothing is
            // executed here.
            return strSql;
        }
    }
}
