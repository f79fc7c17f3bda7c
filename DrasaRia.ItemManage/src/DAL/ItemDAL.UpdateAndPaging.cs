/*
 * Builds parameterized SQLite commands that change POS_Item rows, and runs count and paged queries
 * over items joined with stock, category, vendor, unit, extension and brand tables. The update
 * methods only fill a DBSQLCommand with SQL text and parameters, and the caller executes it. The
 * count and paging methods run at once through the shared SQLHelper instance. Each takes a
 * caller-built filter fragment, appended after a fixed WHERE clause, plus the parameters that
 * fragment names. Several writes reset IsUpload to 0, and Delete only flags rows with IsDelete=1,
 * while every read here filters on IsDelete=0 so flagged rows drop out.
 */
using DrasaRia.TData;
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SQLite;
using System.Data;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;

namespace DrasaRia.ItemManage.DAL
{
    public partial class ItemDAL
    {
        /// <summary>
        /// 修改数据
        /// </summary>
        public DBSQLCommand Update(ItemMaster model)
        {
            // Update writes every listed column of the one row matched by Id and returns the
            // command without running it. Before binding, it changes the passed model itself
            // (IsStock, FirstWord), so the caller sees those values afterwards.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Item set ");
            strSql.Append(" CategoryId = @CategoryId , ");
            strSql.Append(" BrandId = @BrandId , ");
            strSql.Append(" PurchasePrice = @PurchasePrice , ");
            strSql.Append(" RetailPrice = @RetailPrice , ");
            strSql.Append(" MinPrice = @MinPrice , ");
            strSql.Append(" VipPrice1 = @VipPrice1 , ");
            strSql.Append(" VipPrice2 = @VipPrice2 , ");
            strSql.Append(" VipPrice3 = @VipPrice3 , ");
            strSql.Append(" VipPrice4 = @VipPrice4 , ");
            strSql.Append(" VipPrice5 = @VipPrice5 , ");
            strSql.Append(" ItemCode = @ItemCode , ");
            strSql.Append(" IsDiscount = @IsDiscount , ");
            strSql.Append(" ItemType = @ItemType , ");
            strSql.Append(" PackFactor = @PackFactor , ");
            strSql.Append(" DeductType = @DeductType , ");
            strSql.Append(" DeductValue = @DeductValue , ");
            strSql.Append(" ValidityDays = @ValidityDays , ");
            strSql.Append(" Status = @Status , ");
            strSql.Append(" IsColorSize = @IsColorSize , ");
            strSql.Append(" FirstWord = @FirstWord , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" ItemName = @ItemName,");
            strSql.Append(" IsStock = @IsStock , ");
            strSql.Append(" MeasureFlag = @MeasureFlag , ");
            strSql.Append(" ImageName = @ImageName , ");
            strSql.Append(" ImagePath = @ImagePath , ");
            strSql.Append(" ProductionDate = @ProductionDate , ");
            strSql.Append(" IsPoint = @IsPoint , ");
            strSql.Append(" PointValue = @PointValue , ");
            strSql.Append(" IsDelete = @IsDelete , ");
            strSql.Append(" IsUpload = @IsUpload , ");
            strSql.Append(" FullName = @FullName , ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" PYCode = @PYCode , ");
            strSql.Append(" Specification = @Specification , ");
            strSql.Append(" UnitId = @UnitId , ");
            strSql.Append(" PlaceOrigin = @PlaceOrigin,");
            strSql.Append(" VendorId=@VendorId,");
            strSql.Append(" MinStock=@MinStock,");
            strSql.Append(" MaxStock=@MaxStock,");
            strSql.Append(" IsMultiPackage=@IsMultiPackage,");
            strSql.Append(" UnPrice=@UnPrice,");
            strSql.Append(" UnQuantity=@UnQuantity,");
            strSql.Append(" SortNo=@SortNo,");
            strSql.Append(" IsLabelPrint=@IsLabelPrint, ");
            // BarCode is bound to the same @ItemCode parameter as ItemCode, so both columns always
            // receive one value; the array below has no separate BarCode parameter.
            strSql.Append(" BarCode = @ItemCode,  ");
            strSql.Append(" IsEnjoyVIPPrice = @IsEnjoyVIPPrice,");
            strSql.Append(" WholePrice1 = @WholePrice1, ");
            strSql.Append(" Color = @Color, ");
            strSql.Append(" Size = @Size,");
            strSql.Append(" WholePrice2 = @WholePrice2, ");
            strSql.Append(" WholePrice3 = @WholePrice3, ");
            strSql.Append(" WholePrice4 = @WholePrice4, ");
            strSql.Append(" WholePrice5 = @WholePrice5,");
            strSql.Append(" SpuId=@SpuId,");
            strSql.Append(" IsOnlineSale=@IsOnlineSale,");
            strSql.Append(" IsFree= @IsFree,");
            strSql.Append(" SelfNum=@SelfNum,");
            strSql.Append(" Define1=@Define1,");
            strSql.Append(" Define2=@Define2,");
            // The fragments from here on carry no leading space, yet they still join correctly
            // because each earlier fragment ends with a comma; the last column has no trailing
            // comma before " where".
            strSql.Append("InternalCode=@InternalCode,");
            strSql.Append("StyleId=@StyleId,");
            strSql.Append("SysUpdateTime=@SysUpdateTime,");
            strSql.Append("externCode=@externCode,");
            strSql.Append("lowestPrice=@lowestPrice");
            strSql.Append(" where Id=@Id  ");
            // Parameters match the SQL by name, so their order here matters only for the
            // index-based assignments below, where index 0 is @Id and index 65 is @lowestPrice.
            // Adding a column means editing the SET list, this array and the assignment at the
            // same index together, or a value lands on the wrong parameter.
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                new SQLiteParameter("@Id",DbType.String,50),
                new SQLiteParameter("@CategoryId",DbType.String,50),
                new SQLiteParameter("@BrandId",DbType.String,50),
               new SQLiteParameter("@PurchasePrice",DbType.Decimal,8),
                new SQLiteParameter("@RetailPrice",DbType.Decimal,8),
                new SQLiteParameter("@MinPrice",DbType.Decimal,8),
                new SQLiteParameter("@VipPrice1",DbType.Decimal,8),
                new SQLiteParameter("@VipPrice2",DbType.Decimal,8),
                new SQLiteParameter("@VipPrice3",DbType.Decimal,8),
                new SQLiteParameter("@VipPrice4",DbType.Decimal,8),
                new SQLiteParameter("@VipPrice5",DbType.Decimal,8),
                new SQLiteParameter("@ItemCode",DbType.String,30),
                new SQLiteParameter("@IsDiscount",DbType.String,1),
                new SQLiteParameter("@ItemType",DbType.String,1),
                new SQLiteParameter("@PackFactor",DbType.Decimal,8),
                new SQLiteParameter("@DeductType",DbType.String,1),
                new SQLiteParameter("@DeductValue",DbType.Decimal,8),
                new SQLiteParameter("@ValidityDays",DbType.Decimal,8),
                new SQLiteParameter("@Status",DbType.String,1),
                new SQLiteParameter("@IsColorSize",DbType.String,1),
                new SQLiteParameter("@FirstWord",DbType.String,1),
                new SQLiteParameter("@Remark",DbType.String,250),
                new SQLiteParameter("@ItemName",DbType.String,50),
                new SQLiteParameter("@IsStock",DbType.Int16),
                new SQLiteParameter("@MeasureFlag",DbType.String,1),
                new SQLiteParameter("@ImageName",DbType.String,50),
                new SQLiteParameter("@ImagePath",DbType.String,200),
                new SQLiteParameter("@ProductionDate",DbType.String,10),
                new SQLiteParameter("@IsPoint",DbType.String,1),
               new SQLiteParameter("@PointValue",DbType.Int32,8),
               new SQLiteParameter("@IsDelete",DbType.Int32,8),
               new SQLiteParameter("@IsUpload",DbType.Int32,8),
               new SQLiteParameter("@FullName",DbType.String,100),
               new SQLiteParameter("@LastUpdateTime",DbType.String,19),
               new SQLiteParameter("@LastUpdateBy",DbType.String,50),
               new SQLiteParameter("@PYCode",DbType.String,50),
               new SQLiteParameter("@Specification",DbType.String,30),
               new SQLiteParameter("@UnitId",DbType.String,50),
               new SQLiteParameter("@PlaceOrigin",DbType.String,50),
               new SQLiteParameter("@VendorId",DbType.String,50),
               new SQLiteParameter("@MinStock",DbType.String,50),
               new SQLiteParameter("@MaxStock",DbType.String,50),
               new SQLiteParameter("@IsMultiPackage",DbType.Int32,8),
               new SQLiteParameter("@UnPrice",DbType.String,1),
               new SQLiteParameter("@UnQuantity",DbType.String,1),
               new SQLiteParameter("@SortNo",DbType.Int32,10),
               new SQLiteParameter("@IsLabelPrint",DbType.String,1),
               new SQLiteParameter("@IsEnjoyVIPPrice",DbType.String,1),
               new SQLiteParameter("@WholePrice1",DbType.Decimal,8),
               new SQLiteParameter("@Color",DbType.String,50),
               new SQLiteParameter("@Size",DbType.String,50),
               new SQLiteParameter("@WholePrice2",DbType.Decimal,8),
               new SQLiteParameter("@WholePrice3",DbType.Decimal,8),
               new SQLiteParameter("@WholePrice4",DbType.Decimal,8),
               new SQLiteParameter("@WholePrice5",DbType.Decimal,8),
               new SQLiteParameter("@SpuId",DbType.String,50),
               new SQLiteParameter("@IsOnlineSale", DbType.String, 20),
                new SQLiteParameter("@IsFree", DbType.String, 10),
                new SQLiteParameter("@SelfNum",DbType.String, 50),
                new SQLiteParameter("@Define1", DbType.String,50),
                 new SQLiteParameter("@Define2", DbType.String,50),
                 new SQLiteParameter("@InternalCode", DbType.String,50),
                 new SQLiteParameter("@StyleId", DbType.String,10),
                 new SQLiteParameter("@SysUpdateTime", DbType.String,19),
                  new SQLiteParameter("@externCode", DbType.String,50),
                  new SQLiteParameter("@lowestPrice", DbType.Decimal,8)
            };
            // A row whose IsSys is 1 is always saved with IsStock 0, whatever the caller set; the
            // model's property is overwritten, not just the bound value.
            if (model.IsSys == 1)
            {
                model.IsStock = 0;
            }

            // FirstWord is derived from the first character of PYCode, upper-cased, so "pgs" gives
            // "P". When PYCode is null or empty, FirstWord keeps whatever the model already held.
            if (!string.IsNullOrEmpty(model.PYCode))
            {
                model.FirstWord = model.PYCode.Substring(0, 1).ToUpper();
            }
            parameter[0].Value = model.Id;
            parameter[1].Value = model.CategoryId;
            parameter[2].Value = model.BrandId;
            parameter[3].Value = model.PurchasePrice;
            parameter[4].Value = model.RetailPrice;
            parameter[5].Value = model.MinPrice;
            parameter[6].Value = model.VipPrice1;
            parameter[7].Value = model.VipPrice2;
            parameter[8].Value = model.VipPrice3;
            parameter[9].Value = model.VipPrice4;
            parameter[10].Value = model.VipPrice5;
            parameter[11].Value = model.ItemCode;
            parameter[12].Value = model.IsDiscount;
            parameter[13].Value = model.ItemType;
            parameter[14].Value = model.PackFactor;
            parameter[15].Value = model.DeductType;
            parameter[16].Value = model.DeductValue;
            parameter[17].Value = model.ValidityDays;
            parameter[18].Value = model.Status;
            parameter[19].Value = model.IsColorSize;
            parameter[20].Value = model.FirstWord;
            parameter[21].Value = model.Remark;
            // Double quotes are stripped from ItemName before saving, so A"B is stored as AB.
            // ItemName must not be null, because Replace is called on it.
            parameter[22].Value = model.ItemName.Replace("\"",string.Empty);
            parameter[23].Value = model.IsStock;
            parameter[24].Value = model.MeasureFlag;
            parameter[25].Value = model.ImageName;
            parameter[26].Value = model.ImagePath;
            parameter[27].Value = model.ProductionDate;
            parameter[28].Value = model.IsPoint;
            parameter[29].Value = model.PointValue;
            parameter[30].Value = model.IsDelete;
            // IsUpload is written as 0 whatever the model holds; UpdateG, UpdateIsMultiPackage and
            // Delete set the same column to 0.
            parameter[31].Value = 0;
            // FullName is always written as an empty string here; the model's value is not
            // consulted.
            parameter[32].Value = "";
            parameter[33].Value = model.LastUpdateTime;
            parameter[34].Value = model.LastUpdateBy;
            // PYCode loses its double quotes just like ItemName. It must be non-null at this
            // point, even though the FirstWord step above tolerates a null PYCode.
            parameter[35].Value = model.PYCode.Replace("\"", string.Empty);
            parameter[36].Value = model.Specification;
            parameter[37].Value = model.UnitId;
            parameter[38].Value = model.PlaceOrigin;
            parameter[39].Value = model.VendorId;
            parameter[40].Value = model.MinStock;
            parameter[41].Value = model.MaxStock;
            parameter[42].Value = model.IsMultiPackage;
            parameter[43].Value = model.UnPrice;
            parameter[44].Value = model.UnQuantity;
            parameter[45].Value = model.SortNo;
            parameter[46].Value = model.IsLabelPrint;
            parameter[47].Value = model.IsEnjoyVIPPrice;
            parameter[48].Value = model.WholePrice1;
            parameter[49].Value = model.Color;
            parameter[50].Value = model.Size;
            parameter[51].Value = model.WholePrice2;
            parameter[52].Value = model.WholePrice3;
            parameter[53].Value = model.WholePrice4;
            parameter[54].Value = model.WholePrice5;
            parameter[55].Value = model.SpuId;
            parameter[56].Value = model.IsOnlineSale;
            parameter[57].Value = model.IsFree;
            parameter[58].Value = model.SelfNum;
            parameter[59].Value = model.Define1;
            parameter[60].Value = model.Define2;
            parameter[61].Value = model.InternalCode;
            parameter[62].Value = model.StyleId;
            // SysUpdateTime receives the model's LastUpdateTime, so after this update both time
            // columns hold the same string.
            parameter[63].Value = model.LastUpdateTime;
            parameter[64].Value = model.externCode;
            parameter[65].Value = model.lowestPrice;
            command.Sql = strSql.ToString();
            command.Parameters = parameter;
            return command;
        }

        /// <summary>
        /// Sets only CustProductionDate for the row with this Id. That column is separate from the
        /// ProductionDate written by Update, and no other column, IsUpload included, is touched.
        /// </summary>
        public DBSQLCommand UpdateProductDate(string Id, string productDate)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Item set ");
            strSql.Append(" CustProductionDate = @CustProductionDate ");
            strSql.Append(" where Id=@Id  ");
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                new SQLiteParameter("@Id",DbType.String,50),
                new SQLiteParameter("@CustProductionDate",DbType.String,10)
            };
            parameter[0].Value = Id;
            parameter[1].Value = productDate;
            command.Sql = strSql.ToString();
            command.Parameters = parameter;
            return command;
        }

        /// <summary>
        /// Fills ImageName only when the row has none yet. The IFNULL test treats NULL and ''
        /// alike, so a row already holding "a.jpg" is left alone and the command affects zero rows.
        /// The parameter size here is 100, against 50 in Update.
        /// </summary>
        public DBSQLCommand UpdateImageName(string Id, string imageName)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Item set ");
            strSql.Append(" ImageName = @ImageName ");
            strSql.Append(" where Id=@Id AND IFNULL(ImageName,'')='' ;  ");
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                new SQLiteParameter("@Id",DbType.String,50),
                new SQLiteParameter("@ImageName",DbType.String,100)
            };
            parameter[0].Value = Id;
            parameter[1].Value = imageName;
            command.Sql = strSql.ToString();
            command.Parameters = parameter;
            return command;
        }

        /// <summary>
        /// Matches by ItemCode rather than Id, so every row sharing that code is changed. Besides
        /// ItemType and LastUpdateTime, it fixes IsMultiPackage to 1, IsStock to 0 and IsUpload to
        /// 0 as literals in the SQL, which is why only three parameters are bound.
        /// </summary>
        public DBSQLCommand UpdateG(string ItemCode,string ItemType,string LastUpdateTime)
        {
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_Item set IsUpload=0,ItemType=@ItemType,IsMultiPackage=1,IsStock=0,LastUpdateTime=@LastUpdateTime");
            strSql.Append(" where ItemCode=@ItemCode ");
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                new SQLiteParameter("@ItemCode",DbType.String,50),
                new SQLiteParameter("@ItemType",DbType.String,50),
                new SQLiteParameter("@LastUpdateTime",DbType.String,50)  
            };
            parameter[0].Value = ItemCode;
            parameter[1].Value = ItemType;
            parameter[2].Value = LastUpdateTime;
            command.Sql = strSql.ToString();
            command.Parameters = parameter;
            return command;
        }

        /// <summary>
        /// Turns the multi-package setting off for every row with this ItemCode and marks it for upload.
        /// </summary>
        public DBSQLCommand UpdateIsMultiPackage(string ItemCode)
        {
            // Unlike UpdateG, this leaves ItemType, IsStock and LastUpdateTime untouched; only the
            // two flags in the SET list change, on every row with the code.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_Item set IsUpload=0,IsMultiPackage=0");
            strSql.Append(" where ItemCode=@ItemCode ");
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                new SQLiteParameter("@ItemCode",DbType.String,50)
            };
            parameter[0].Value = ItemCode;
            command.Sql = strSql.ToString();
            command.Parameters = parameter;
            return command;
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            // Deletion is a flag: the row stays in POS_Item with IsDelete=1 and IsUpload=0, and
            // the count and page queries in this file drop it through their IsDelete=0 condition.
            DBSQLCommand command = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update  POS_Item set IsDelete=1,IsUpload=0 ");
            // Rows whose IsSys is 1 are never flagged. In SQLite a NULL IsSys makes IsSys<>1
            // evaluate to NULL, so such a row is not flagged either; the count query below wraps
            // IsSys in ifnull instead.
            strSql.Append(" where Id=@Id AND IsSys<>1; ");
            SQLiteParameter[] parameter = new SQLiteParameter[]{
                new SQLiteParameter("@Id",DbType.String,50)
            };
            parameter[0].Value = Id;
            command.Sql = strSql.ToString();
            command.Parameters = parameter;
            return command;
        }

        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Besides IsDelete=0, this count leaves out rows whose IsSys is 1, with NULL read as 0
            // through ifnull. GetListByPage has no IsSys condition.
            strSql.Append("SELECT count(*) FROM (SELECT pos_Item.*,ca.CateCode,ca.Id CateId,ca.businessCode,ifnull(A.Qty, 0) * 1.000 Qty,ex.shoppeId,V.VendorCode,ex.purStsUnitName,ex.isAppoint,ex.dftPosId,ex.presentItemJson  FROM POS_Item LEFT JOIN POS_Stock A ON A.ItemId = POS_Item.ID LEFT JOIN POS_Category ca ON POS_Item.CategoryId = ca.Id LEFT JOIN POS_Itemext ex ON POS_Item.ID=ex.ID LEFT JOIN POS_Vendor V ON POS_Item.VendorId=V.Id) AS K WHERE IsDelete=0  AND ifnull(IsSys,0)<>1");

            // strWhere becomes part of the SQL text as it stands, so values belong in parameter
            // rather than in the string.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as 0 items; any other result goes through Convert.ToInt32.
            if (count == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(count);
            }
        }

        /// <summary>
        /// A lighter count over POS_Item aliased as K, joining only category and extension. The
        /// base text ends in a space, so strWhere can start with AND. A column present in more than
        /// one of the joined tables, such as Id, needs its alias (K, pc or ext) in strWhere. No
        /// IsSys condition applies here.
        /// </summary>
        public int GetRecordCounts(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_Item K LEFT JOIN POS_Category pc ON K.CategoryId=pc.Id LEFT JOIN POS_Itemext ext ON K.id=ext.id WHERE K.IsDelete=0 ");

            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object count = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            if (count == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(count);
            }
        }

        /// <summary>
        /// 分页
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string SortColumn = null, int Sortding = 0)
        {
            // In the query below, lyRate and shoppeId are chosen in order. When the extension row
            // has a non-empty shoppeId, its own lyRate and shoppeId are used. Otherwise a vendor
            // whose contractType is LY or ZL supplies deRate and that contract type. Otherwise
            // lyRate is 0 and shoppeId is ''. Stock joins on both ItemId and StoreId, and a
            // missing stock row gives Qty 0, multiplied by 1.000 so it comes back as a real
            // number.
            StringBuilder strSql = new StringBuilder();
            // The inner query turns coded columns into display labels. IsPoint 'Y' gets one label
            // and anything else the other. ItemType N, G and P get their own labels, and every
            // other code falls to the last. Status and MeasureFlag values outside their listed
            // codes give NULL. The outer SELECT adds empty *Show, Composition, Fabric and Define5
            // columns and a constant '0' Effectivedays.
            strSql.Append("SELECT *,'' as MinPriceshow,'' as WholePrice1Show,'' as VipPrice1Show,'' as RetailPriceShow,'' as PurchasePriceShow,'0' as Effectivedays,'' as Composition,'' as Fabric FROM (SELECT CASE pi.IsPoint WHEN 'Y' THEN '是' ELSE '否'  END IsPointName,CASE pi.ItemType WHEN 'N' THEN '普通商品' WHEN 'G' THEN '组合商品' WHEN 'P' THEN '包装商品' ELSE '服务' END ItemTypeName,CASE Status WHEN '1' THEN '停售' WHEN '0' THEN '正常' END StatusName,CASE pi.MeasureFlag WHEN 'P' THEN '普通' WHEN 'Z' THEN '计重' WHEN 'S' THEN '计数' WHEN 'J' THEN '监管' END MeasureFlagName,  pi.*,u.UnitName,pc.CateName,pc.CateCode,pc.Id CateId,pc.businessCode,pi.CreatedTime,pc.PId,pv.VendorName,pv.VendorCode,kz.component,kz.grade,kz.plusMaterial,kz.userDefined1,kz.userDefined2,kz.userDefined3,kz.userDefined4,kz.userDefined5,ifnull(A.Qty,0)*1.000 Qty,pi.CustProductionDate,pb.BrandName,'' as Define5,    kz.inputTaxPercent,kz.untaxPurchasePrice,kz.salesTaxPercent,   CASE WHEN IFNULL(kz.shoppeId, '') <> '' THEN kz.lyRate  WHEN(pv.contractType = 'LY' OR pv.contractType = 'ZL') THEN  pv.deRate ELSE 0   END AS lyRate,   CASE WHEN IFNULL(kz.shoppeId, '') <> '' THEN kz.shoppeId  WHEN(pv.contractType = 'LY' OR pv.contractType = 'ZL') THEN  pv.contractType ELSE '' END AS shoppeId,  kz.mapCode,kz.stkmapCode,kz.mapCodeQty,kz.isAppoint,kz.dftPosId,kz.presentItemJson  FROM POS_Item pi left JOIN  POS_Stock A  ON A.ItemId=pi.ID AND A.StoreId=pi.StoreId LEFT JOIN POS_Category pc ON pi.CategoryId=pc.Id LEFT JOIN POS_Vendor pv ON pi.VendorId=pv.Id LEFT JOIN POS_Unit u ON pi.UnitId=u.Id LEFT JOIN pos_itemext kz ON pi.id=kz.id LEFT JOIN POS_Brand pb ON pi.BrandId = pb.Id ) as K WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // SortColumn goes into the SQL text itself, so it is accepted only as a plain
            // identifier, optionally dotted. "CreatedTime" and "K.ItemCode" pass, while "ItemCode
            // desc" fails on the space and the query falls back to ItemCode ascending.
            if (!string.IsNullOrEmpty(SortColumn) && Regex.IsMatch(SortColumn, @"^[A-Za-z_][A-Za-z0-9_\.]*$"))
            {
                if (Sortding == 0)
                {
                    // A leading space keeps "order by" apart from the end of strWhere or
                    // the base query. The base query does end with spaces.
                    strSql.AppendFormat(" order by {0} asc  limit {1} offset {2} ", SortColumn, pageSize, (pageIndex - 1) * pageSize);
                }
                else
                {
                    // Any Sortding other than 0, negatives included, sorts descending.
                    strSql.AppendFormat(" order by {0} desc limit {1} offset {2} ", SortColumn, pageSize, (pageIndex - 1) * pageSize);
                }
            }
            else
            {
                // pageIndex is 1-based. With pageSize 20 and pageIndex 3 the offset is (3-1)*20 =
                // 40, so rows 41 to 60 of the ordered result come back.
                strSql.AppendFormat(" order by ItemCode asc  limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Uses the same projection as GetListByPage, with the extension columns placed earlier,
        /// and chooses the ordering by orderType.
        /// </summary>
        public DataSet GetPrintItemListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string orderType, string SortColumn = null, int Sortding = 0)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT *,'' as MinPriceshow,'' as WholePrice1Show,'' as VipPrice1Show,'' as RetailPriceShow,'' as PurchasePriceShow,'0' as Effectivedays,'' as Composition,'' as Fabric FROM (SELECT CASE pi.IsPoint WHEN 'Y' THEN '是' ELSE '否'  END IsPointName,CASE pi.ItemType WHEN 'N' THEN '普通商品' WHEN 'G' THEN '组合商品' WHEN 'P' THEN '包装商品' ELSE '服务' END ItemTypeName,CASE Status WHEN '1' THEN '停售' WHEN '0' THEN '正常' END StatusName,CASE pi.MeasureFlag WHEN 'P' THEN '普通' WHEN 'Z' THEN '计重' WHEN 'S' THEN '计数' WHEN 'J' THEN '监管' END MeasureFlagName,  pi.*,u.UnitName,pc.CateName,pc.CateCode,pc.Id CateId,pc.businessCode,pi.CreatedTime,pc.PId,pv.VendorName,pv.VendorCode,kz.component,kz.grade,kz.plusMaterial,kz.userDefined1,kz.userDefined2,kz.userDefined3,kz.userDefined4,kz.userDefined5,kz.mapCode,kz.stkmapCode,kz.mapCodeQty,kz.isAppoint,kz.dftPosId,kz.presentItemJson, ifnull(A.Qty,0)*1.000 Qty,pi.CustProductionDate,pb.BrandName,'' as Define5,    kz.inputTaxPercent,kz.untaxPurchasePrice,kz.salesTaxPercent,   CASE WHEN IFNULL(kz.shoppeId, '') <> '' THEN kz.lyRate  WHEN(pv.contractType = 'LY' OR pv.contractType = 'ZL') THEN  pv.deRate ELSE 0   END AS lyRate, CASE WHEN IFNULL(kz.shoppeId, '') <> '' THEN kz.shoppeId  WHEN(pv.contractType = 'LY' OR pv.contractType = 'ZL') THEN  pv.contractType ELSE '' END AS shoppeId FROM POS_Item pi left JOIN  POS_Stock A  ON A.ItemId=pi.ID AND A.StoreId=pi.StoreId LEFT JOIN POS_Category pc ON pi.CategoryId=pc.Id LEFT JOIN POS_Vendor pv ON pi.VendorId=pv.Id LEFT JOIN POS_Unit u ON pi.UnitId=u.Id LEFT JOIN pos_itemext kz ON pi.id=kz.id LEFT JOIN POS_Brand pb ON pi.BrandId = pb.Id ) as K WHERE IsDelete=0  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // An orderType of "0", empty or null sorts by ItemCode ascending, and "1" sorts by
            // CreatedTime newest first. Any other non-empty value appends neither ORDER BY nor
            // LIMIT/OFFSET, so the whole filtered set comes back in one DataSet.
            if (!string.IsNullOrEmpty(orderType))
            {
                if (orderType == "0")
                {
                    strSql.AppendFormat(" order by ItemCode asc  limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
                }
                else if (orderType == "1")
                {
                    strSql.AppendFormat(" order by CreatedTime desc  limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
                }
            }
            else
            {
                strSql.AppendFormat(" order by ItemCode asc  limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            }
            // Runs the query through the shared SQLHelper and returns its DataSet, which holds at
            // most pageSize rows whenever a LIMIT was appended.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
    }
}
