/*
 * Builds, without running it, a parameterized SQLite insert for one row of the POS_Item table from
 * an ItemMaster entity. Add writes the column list and a matching list of named placeholders,
 * declares one typed parameter per placeholder, then fills each parameter's Value by array index
 * from the model. A few values are derived or fixed on the way: FirstWord comes from PYCode,
 * double quotes are stripped from ItemName and PYCode, FullName and IsSys get constants, and
 * SysUpdateTime copies LastUpdateTime. The SQL text and parameter array are handed back together
 * in a DBSQLCommand, and Add writes FirstWord back into the passed model.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    public partial class ItemDAL
    {
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(ItemMaster model)
        {
            // The returned object only carries text and parameters; no connection or transaction
            // is opened in this method.
            DBSQLCommand sqlCom = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Column names and placeholders are two separate strings that must stay in step,
            // because the Nth column takes the Nth placeholder; adding a column means editing both
            // lists, the parameter array and the index-based assignments below.
            strSql.Append("insert into POS_Item(");
            strSql.Append("Id,StoreId,CategoryId,BrandId,PurchasePrice,RetailPrice,MinPrice,VipPrice1,VipPrice2,VipPrice3,VipPrice4,VipPrice5,ItemCode,IsDiscount,ItemType,PackFactor,DeductType,DeductValue,ValidityDays,Status,IsColorSize,FirstWord,Remark,ItemName,IsStock,MeasureFlag,ImageName,ImagePath,ProductionDate,IsPoint,PointValue,IsDelete,IsUpload,CreatedTime,FullName,CreatedBy,LastUpdateTime,LastUpdateBy,PYCode,Specification,UnitId,PlaceOrigin,InitStock,MinStock,MaxStock,VendorId,IsSys,IsMultiPackage,SortNo,UnPrice,UnQuantity,IsLabelPrint,BarCode,IsEnjoyVIPPrice,WholePrice1,Color,Size,SpuCode,SpuId,WholePrice2,WholePrice3,WholePrice4,WholePrice5,IsOnlineSale,IsFree,SelfNum,Define1,Define2,InternalCode,StyleId,SysUpdateTime,externCode,lowestPrice");
            strSql.Append(") values (");
            // Placeholders are bound by name, not position. BarCode's slot reuses @ItemCode, so
            // the new row's BarCode equals its ItemCode; this is why the statement lists 73
            // columns while the array below declares 72 parameters with no @BarCode entry.
            strSql.Append("@Id,@StoreId,@CategoryId,@BrandId,@PurchasePrice,@RetailPrice,@MinPrice,@VipPrice1,@VipPrice2,@VipPrice3,@VipPrice4,@VipPrice5,@ItemCode,@IsDiscount,@ItemType,@PackFactor,@DeductType,@DeductValue,@ValidityDays,@Status,@IsColorSize,@FirstWord,@Remark,@ItemName,@IsStock,@MeasureFlag,@ImageName,@ImagePath,@ProductionDate,@IsPoint,@PointValue,@IsDelete,@IsUpload,@CreatedTime,@FullName,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@PYCode,@Specification,@UnitId,@PlaceOrigin,@InitStock,@MinStock,@MaxStock,@VendorId,@IsSys,@IsMultiPackage,@SortNo,@UnPrice,@UnQuantity,@IsLabelPrint,@ItemCode,@IsEnjoyVIPPrice,@WholePrice1,@Color,@Size,@SpuCode,@SpuId,@WholePrice2,@WholePrice3,@WholePrice4,@WholePrice5,@IsOnlineSale,@IsFree,@SelfNum,@Define1,@Define2,@InternalCode,@StyleId,@SysUpdateTime,@externCode,@lowestPrice");
            // No conflict clause such as OR REPLACE is added, so this is a plain insert of a new
            // row.
            strSql.Append(") ");
            // Array order is what ties each parameter to its value assignment below, since Values
            // are set by index (parameters[0] is @Id, parameters[71] is @lowestPrice); inserting
            // an entry mid-array shifts every later index. The DbTypes and sizes describe the
            // intended column shapes.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),
					new SQLiteParameter("@StoreId", DbType.String,50),
					new SQLiteParameter("@CategoryId", DbType.String,50),
					new SQLiteParameter("@BrandId", DbType.String,50),
					new SQLiteParameter("@PurchasePrice", DbType.Decimal,8),
					new SQLiteParameter("@RetailPrice", DbType.Decimal,8),
					new SQLiteParameter("@MinPrice", DbType.Decimal,8),
					new SQLiteParameter("@VipPrice1", DbType.Decimal,8),
					new SQLiteParameter("@VipPrice2", DbType.Decimal,8),
					new SQLiteParameter("@VipPrice3", DbType.Decimal,8),
					new SQLiteParameter("@VipPrice4", DbType.Decimal,8),
					new SQLiteParameter("@VipPrice5", DbType.Decimal,8),
					new SQLiteParameter("@ItemCode", DbType.String,30),
					new SQLiteParameter("@IsDiscount", DbType.String,1),
					new SQLiteParameter("@ItemType", DbType.String,1),
					new SQLiteParameter("@PackFactor", DbType.Decimal,8),
					new SQLiteParameter("@DeductType", DbType.String,1),
					new SQLiteParameter("@DeductValue", DbType.Decimal,8),
					new SQLiteParameter("@ValidityDays", DbType.Decimal,8),
					new SQLiteParameter("@Status", DbType.String,1),
					new SQLiteParameter("@IsColorSize", DbType.String,1),
					new SQLiteParameter("@FirstWord", DbType.String,1),
					new SQLiteParameter("@Remark", DbType.String,250),
					new SQLiteParameter("@ItemName", DbType.String,50),
					new SQLiteParameter("@IsStock", DbType.Int32,8),
					new SQLiteParameter("@MeasureFlag", DbType.String,1),
					new SQLiteParameter("@ImageName", DbType.String,50),
					new SQLiteParameter("@ImagePath", DbType.String,200),
					new SQLiteParameter("@ProductionDate", DbType.String,10),
					new SQLiteParameter("@IsPoint", DbType.String,1),
					new SQLiteParameter("@PointValue", DbType.Int32,8),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", DbType.String,19),
					new SQLiteParameter("@FullName", DbType.String,100),
					new SQLiteParameter("@CreatedBy", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),
					new SQLiteParameter("@PYCode", DbType.String,50),
					new SQLiteParameter("@Specification", DbType.String,30),
					new SQLiteParameter("@UnitId", DbType.String,50),
					new SQLiteParameter("@PlaceOrigin", DbType.String,50),
					new SQLiteParameter("@InitStock", DbType.Decimal,8),
					new SQLiteParameter("@MinStock", DbType.Decimal,8),
					new SQLiteParameter("@MaxStock", DbType.Decimal,8),
					new SQLiteParameter("@VendorId", DbType.String,50),
					new SQLiteParameter("@IsSys", DbType.Int32,8),
					new SQLiteParameter("@IsMultiPackage", DbType.Int32,8),
					new SQLiteParameter("@SortNo", DbType.Int32,10),
					new SQLiteParameter("@UnPrice", DbType.String,1),
					new SQLiteParameter("@UnQuantity", DbType.String,1),
					new SQLiteParameter("@IsLabelPrint",DbType.String,1),
					new SQLiteParameter("@IsEnjoyVIPPrice",DbType.String,1),
                    new SQLiteParameter("@WholePrice1", DbType.Decimal,8),
                    new SQLiteParameter("@Color", DbType.String,50),
                    new SQLiteParameter("@Size", DbType.String,50),
                    new SQLiteParameter("@SpuCode", DbType.String,50),
                    new SQLiteParameter("@SpuId",DbType.String,50),
                    new SQLiteParameter("@WholePrice2", DbType.Decimal,8),
                    new SQLiteParameter("@WholePrice3", DbType.Decimal,8),
                    new SQLiteParameter("@WholePrice4", DbType.Decimal,8),
                    new SQLiteParameter("@WholePrice5", DbType.Decimal,8),
                    new SQLiteParameter("@IsOnlineSale",DbType.String,20),
                    new SQLiteParameter("@IsFree",DbType.String,10),
                    new SQLiteParameter("@SelfNum",DbType.String,50),
                    new SQLiteParameter("@Define1",DbType.String,50),
                    new SQLiteParameter("@Define2",DbType.String,50),
                    new SQLiteParameter("@InternalCode",DbType.String,50),
                    new SQLiteParameter("@StyleId",DbType.String,10),
                    new SQLiteParameter("@SysUpdateTime",DbType.String,19),
                    new SQLiteParameter("@externCode",DbType.String,50),
                    new SQLiteParameter("@lowestPrice",DbType.Decimal,8)
					};

            // FirstWord is derived whenever PYCode has text, overwriting any FirstWord the model
            // carried; for example PYCode "abc" gives "A". When PYCode is null or empty, the
            // model's own FirstWord is kept. The assignment changes the caller's object, so the
            // caller sees the new FirstWord after Add returns.
            if (!string.IsNullOrEmpty(model.PYCode))
            {
                model.FirstWord = model.PYCode.Substring(0, 1).ToUpper();
            }
            // Each index below must match the position of its name in the parameter array, not in
            // the column list; for instance index 52 is @IsEnjoyVIPPrice even though BarCode sits
            // between IsLabelPrint and IsEnjoyVIPPrice in the SQL.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.CategoryId;
            parameters[3].Value = model.BrandId;
            // Price, stock and flag values are passed as the model holds them; no rounding, range
            // check or conversion happens in this method.
            parameters[4].Value = model.PurchasePrice;
            parameters[5].Value = model.RetailPrice;
            parameters[6].Value = model.MinPrice;
            parameters[7].Value = model.VipPrice1;
            parameters[8].Value = model.VipPrice2;
            parameters[9].Value = model.VipPrice3;
            parameters[10].Value = model.VipPrice4;
            parameters[11].Value = model.VipPrice5;
            parameters[12].Value = model.ItemCode;
            parameters[13].Value = model.IsDiscount;
            parameters[14].Value = model.ItemType;
            parameters[15].Value = model.PackFactor;
            parameters[16].Value = model.DeductType;
            parameters[17].Value = model.DeductValue;
            parameters[18].Value = model.ValidityDays;
            parameters[19].Value = model.Status;
            parameters[20].Value = model.IsColorSize;
            parameters[21].Value = model.FirstWord;
            parameters[22].Value = model.Remark;
            // ItemName must not be null here, since calling Replace on null throws
            // NullReferenceException before any command is returned. For example, a name written
            // as 6"pipe is stored as 6pipe.
            parameters[23].Value = model.ItemName.Replace("\"", string.Empty);//去除名称中包含的双引号，会导致查询异常;
            parameters[24].Value = model.IsStock;
            parameters[25].Value = model.MeasureFlag;
            parameters[26].Value = model.ImageName;
            parameters[27].Value = model.ImagePath;
            parameters[28].Value = model.ProductionDate;
            parameters[29].Value = model.IsPoint;
            parameters[30].Value = model.PointValue;
            parameters[31].Value = model.IsDelete;
            parameters[32].Value = model.IsUpload;
            parameters[33].Value = model.CreatedTime;
            // FullName is always written as an empty string, whatever the model holds.
            parameters[34].Value = "";
            parameters[35].Value = model.CreatedBy;
            parameters[36].Value = model.LastUpdateTime;
            parameters[37].Value = model.LastUpdateBy;
            // A null PYCode is stored as null, matching the FirstWord step above. Double
            // quotes are stripped, the same way as for ItemName.
            parameters[38].Value = model.PYCode == null ? null : model.PYCode.Replace("\"", string.Empty);
            parameters[39].Value = model.Specification;
            parameters[40].Value = model.UnitId;
            parameters[41].Value = model.PlaceOrigin;
            parameters[42].Value = model.InitStock;
            parameters[43].Value = model.MinStock;
            parameters[44].Value = model.MaxStock;
            parameters[45].Value = model.VendorId;
            // IsSys is always inserted as 0; the model's value for it is not read.
            parameters[46].Value = 0;
            parameters[47].Value = model.IsMultiPackage;
            parameters[48].Value = model.SortNo;
            parameters[49].Value = model.UnPrice;
            parameters[50].Value = model.UnQuantity;
            parameters[51].Value = model.IsLabelPrint;
            parameters[52].Value = model.IsEnjoyVIPPrice;
            parameters[53].Value = model.WholePrice1;
            parameters[54].Value = model.Color;
            parameters[55].Value = model.Size;
            parameters[56].Value = model.SpuCode;
            parameters[57].Value = model.SpuId;
            parameters[58].Value = model.WholePrice2;
            parameters[59].Value = model.WholePrice3;
            parameters[60].Value = model.WholePrice4;
            parameters[61].Value = model.WholePrice5;
            parameters[62].Value = model.IsOnlineSale;
            parameters[63].Value = model.IsFree;
            parameters[64].Value = model.SelfNum;
            parameters[65].Value = model.Define1;
            parameters[66].Value = model.Define2;
            parameters[67].Value = model.InternalCode;
            parameters[68].Value = model.StyleId;
            // SysUpdateTime receives the model's LastUpdateTime rather than a fresh time, so both
            // columns start equal on the new row.
            parameters[69].Value =model.LastUpdateTime;  //修改商品不要生成新的系统最后操作时间
            parameters[70].Value = model.externCode;
            parameters[71].Value = model.lowestPrice;
            
            // Sql and Parameters are set from the same build, so every placeholder name in the
            // text has a matching parameter in the array, with @ItemCode covering two
            // placeholders.
            sqlCom.Sql = strSql.ToString();
            sqlCom.Parameters = parameters;
            return sqlCom;
        }
    }
}
