using DrasaRia.ResultModel;
using DrasaRia.SysManage.DAL;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.SysManage.BLL
{
    public partial class SysINITBLL
    {
        private static SysINITBLL instance;
        private readonly SysINITDAL dal = new SysINITDAL();

        private SysINITBLL() { }

        public static SysINITBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SysINITBLL();
            }
            return instance;
        }

        private DBSQLCommand InitItem(string StoreId,string NoUnitId,string NoCategorydId,string NoBrandId,string NoVendorId)
        {
            DBSQLCommand cmd = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            // Several columns take literal values in VALUES rather than parameters, so they have
            // no entry in the parameter array.
            strSql.Append(@"INSERT INTO POS_Item(Id,StoreId,ItemCode,ItemName,FullName,PYCode,Specification,PurchasePrice,RetailPrice,MinPrice,UnitId,CategoryId,BrandId,VendorId,ItemType,
                                    MeasureFlag,IsStock,IsDelete,IsUpload,IsSys,IsPoint,Status,DeductType,IsMultiPackage,VipPrice1,IsPoint,PointValue,BarCode)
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
    }
}
