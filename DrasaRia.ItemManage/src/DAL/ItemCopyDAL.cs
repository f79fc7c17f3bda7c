/*
 * Builds unexecuted SQLite write commands for the POS_Item table: a full-row insert-or-replace and
 * three partial updates keyed on Id. Each method composes SQL text, declares named SQLiteParameter
 * objects, fills them from an ItemCopyMaster or an Id string, and returns both in a DBSQLCommand.
 * The class holds no fields, so calls share no state and can come in any order. Every one of the
 * four commands writes 0 into IsUpload, so any row they touch reads as not uploaded afterwards.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Text;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 表名：商品表(POS_Item)
    /// </summary>
    public class ItemCopyDAL
    {
        /// <summary>
        /// 增加一条商品数据
        /// </summary>
        public DBSQLCommand Add(ItemCopyMaster model)
        {
            // The command is only built and returned here and never run. The caller decides when
            // and in which connection or transaction to execute it.
            DBSQLCommand command = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            // REPLACE makes this an upsert in SQLite. If the new row conflicts with an existing
            // row on a primary key or unique constraint, that row is deleted and the new one is
            // inserted. Any column left out of the list would therefore fall back to its default
            // rather than keep its old value.
            strSql.Append("REPLACE into POS_Item(");
            // The 53 column names here must stay in step with the 53 placeholders on the values
            // line. Adding a column means editing this list, the placeholder list, the parameter
            // array and the index assignments together.
            strSql.Append("Id,StoreId,CategoryId,BrandId,PurchasePrice,RetailPrice,MinPrice,VipPrice1,VipPrice2,VipPrice3,VipPrice4,VipPrice5,ItemCode,IsDiscount,ItemType,PackFactor,DeductType,DeductValue,ValidityDays,Status,IsColorSize,FirstWord,Remark,ItemName,IsStock,MeasureFlag,ImageName,ImagePath,ProductionDate,IsPoint,PointValue,IsDelete,IsUpload,CreatedTime,FullName,CreatedBy,LastUpdateTime,LastUpdateBy,PYCode,Specification,UnitId,PlaceOrigin,InitStock,MinStock,MaxStock,VendorId,IsSys,IsMultiPackage,WholePrice1,WholePrice2,WholePrice3,WholePrice4,WholePrice5");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@CategoryId,@BrandId,@PurchasePrice,@RetailPrice,@MinPrice,@VipPrice1,@VipPrice2,@VipPrice3,@VipPrice4,@VipPrice5,@ItemCode,@IsDiscount,@ItemType,@PackFactor,@DeductType,@DeductValue,@ValidityDays,@Status,@IsColorSize,@FirstWord,@Remark,@ItemName,@IsStock,@MeasureFlag,@ImageName,@ImagePath,@ProductionDate,@IsPoint,@PointValue,@IsDelete,@IsUpload,@CreatedTime,@FullName,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@PYCode,@Specification,@UnitId,@PlaceOrigin,@InitStock,@MinStock,@MaxStock,@VendorId,@IsSys,@IsMultiPackage,@WholePrice1,@WholePrice2,@WholePrice3,@WholePrice4,@WholePrice5");
            strSql.Append(") ");

            // System.Data.SQLite binds these parameters by name, so their order does not have to
            // match the SQL text. The order does fix the indexes used below: for example, index 31
            // is @IsDelete and index 52 is @WholePrice5.
            System.Data.SQLite.SQLiteParameter[] parameters = {
					new System.Data.SQLite.SQLiteParameter("@Id", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@StoreId", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@CategoryId", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@BrandId", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@PurchasePrice", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@RetailPrice", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@MinPrice", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@VipPrice1", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@VipPrice2", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@VipPrice3", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@VipPrice4", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@VipPrice5", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@ItemCode", System.Data.DbType.String,30),
					new System.Data.SQLite.SQLiteParameter("@IsDiscount", System.Data.DbType.String,1),
					new System.Data.SQLite.SQLiteParameter("@ItemType", System.Data.DbType.String,1),
					new System.Data.SQLite.SQLiteParameter("@PackFactor", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@DeductType", System.Data.DbType.String,1),
					new System.Data.SQLite.SQLiteParameter("@DeductValue", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@ValidityDays", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@Status", System.Data.DbType.String,1),
					new System.Data.SQLite.SQLiteParameter("@IsColorSize", System.Data.DbType.String,1),
					new System.Data.SQLite.SQLiteParameter("@FirstWord", System.Data.DbType.String,1),
					new System.Data.SQLite.SQLiteParameter("@Remark", System.Data.DbType.String,250),
					new System.Data.SQLite.SQLiteParameter("@ItemName", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@IsStock", System.Data.DbType.Int32,8),
					new System.Data.SQLite.SQLiteParameter("@MeasureFlag", System.Data.DbType.String,1),
					new System.Data.SQLite.SQLiteParameter("@ImageName", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@ImagePath", System.Data.DbType.String,200),
					new System.Data.SQLite.SQLiteParameter("@ProductionDate", System.Data.DbType.DateTime),
					new System.Data.SQLite.SQLiteParameter("@IsPoint", System.Data.DbType.String,1),
					new System.Data.SQLite.SQLiteParameter("@PointValue", System.Data.DbType.Int32,8),
					new System.Data.SQLite.SQLiteParameter("@IsDelete", System.Data.DbType.Int32,8),
					new System.Data.SQLite.SQLiteParameter("@IsUpload", System.Data.DbType.Int32,8),
					new System.Data.SQLite.SQLiteParameter("@CreatedTime", System.Data.DbType.String,19),
					new System.Data.SQLite.SQLiteParameter("@FullName", System.Data.DbType.String,100),
					new System.Data.SQLite.SQLiteParameter("@CreatedBy", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@LastUpdateTime", System.Data.DbType.String,19),
					new System.Data.SQLite.SQLiteParameter("@LastUpdateBy", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@PYCode", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@Specification", System.Data.DbType.String,30),
					new System.Data.SQLite.SQLiteParameter("@UnitId", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@PlaceOrigin", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@InitStock", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@MinStock", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@MaxStock", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@VendorId", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@IsSys", System.Data.DbType.Int32,8),
					new System.Data.SQLite.SQLiteParameter("@IsMultiPackage", System.Data.DbType.Int32,8),
					new System.Data.SQLite.SQLiteParameter("@WholePrice1", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@WholePrice2", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@WholePrice3", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@WholePrice4", System.Data.DbType.Decimal,8),
            new System.Data.SQLite.SQLiteParameter("@WholePrice5", System.Data.DbType.Decimal,8)};
            // Each index assignment depends on the declaration order above. Inserting a parameter
            // in the middle of the array shifts every later index, so a value would silently land
            // in the wrong column.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.StoreId;
            parameters[2].Value = model.CategoryId;            
            parameters[3].Value = model.BrandId;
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
            parameters[23].Value = model.ItemName;
            parameters[24].Value = model.IsStock;
            parameters[25].Value = model.MeasureFlag;
            parameters[26].Value = model.ImageName;
            parameters[27].Value = model.ImagePath;
            parameters[28].Value = model.ProductionDate;
            parameters[29].Value = model.IsPoint;
            parameters[30].Value = model.PointValue;
            // IsDelete is written as 0 whatever the model holds, so every row saved through this
            // method starts out not deleted.
            parameters[31].Value = 0;
            parameters[32].Value = 0; //标记为未上传
            parameters[33].Value = model.CreatedTime;
            parameters[34].Value = model.FullName;
            parameters[35].Value = model.CreatedBy;
            parameters[36].Value = model.LastUpdateTime;
            parameters[37].Value = model.LastUpdateBy;
            parameters[38].Value = model.PYCode;
            parameters[39].Value = model.Specification;
            parameters[40].Value = model.UnitId;
            parameters[41].Value = model.PlaceOrigin;
            // InitStock is forced to 0 instead of taken from the model, while MinStock and
            // MaxStock on the next lines come from the model.
            parameters[42].Value = 0;
            parameters[43].Value = model.MinStock;
            parameters[44].Value = model.MaxStock;
            parameters[45].Value = model.VendorId;
            // IsSys is always stored as 0 by this method, whatever the model holds.
            parameters[46].Value = 0;
            parameters[47].Value = model.IsMultiPackage;
            parameters[48].Value = model.WholePrice1;
            parameters[49].Value = model.WholePrice2;
            parameters[50].Value = model.WholePrice3;
            parameters[51].Value = model.WholePrice4;
            parameters[52].Value = model.WholePrice5;

            // The SQL is materialised once, here, after every value has been assigned. The
            // returned command therefore carries fixed text plus the filled parameter array.
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public DBSQLCommand Update(ItemCopyMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            // Only the eleven columns listed are changed. StoreId, CategoryId, MinPrice, VipPrice2
            // to VipPrice5 and the other columns keep their stored values. If no row has the given
            // Id, the statement affects zero rows and raises no error.
            strSql.Append("update POS_Item set ");
            strSql.Append(" PurchasePrice = @PurchasePrice , ");
            strSql.Append(" RetailPrice = @RetailPrice , ");
            strSql.Append(" VipPrice1 = @VipPrice1 , ");
            strSql.Append(" ItemCode = @ItemCode , ");
            strSql.Append(" ItemName = @ItemName,");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" PYCode = @PYCode , ");
            strSql.Append(" UnitId = @UnitId,");
            strSql.Append(" IsStock = @IsStock,");
            strSql.Append(" IsUpload = @IsUpload");
            strSql.Append(" where Id=@Id  ");

            // @Id is declared first here but appears last in the SQL. That works because binding
            // is by name, and it is also why index 0 below is the Id.
            System.Data.SQLite.SQLiteParameter[] parameters = {
					new System.Data.SQLite.SQLiteParameter("@Id", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@PurchasePrice", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@RetailPrice", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@VipPrice1", System.Data.DbType.Decimal,8),
					new System.Data.SQLite.SQLiteParameter("@ItemCode", System.Data.DbType.String,30),
					new System.Data.SQLite.SQLiteParameter("@ItemName", System.Data.DbType.String,64),
					new System.Data.SQLite.SQLiteParameter("@LastUpdateTime", System.Data.DbType.String,19),
					new System.Data.SQLite.SQLiteParameter("@LastUpdateBy", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@PYCode", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@UnitId", System.Data.DbType.String,50),
                    new System.Data.SQLite.SQLiteParameter("@IsStock", System.Data.DbType.String,50),
                  new System.Data.SQLite.SQLiteParameter("@IsUpload", System.Data.DbType.String,10)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.PurchasePrice;
            parameters[2].Value = model.RetailPrice;
            parameters[3].Value = model.VipPrice1;
            parameters[4].Value = model.ItemCode;
            parameters[5].Value = model.ItemName;
            parameters[6].Value = model.LastUpdateTime;
            parameters[7].Value = model.LastUpdateBy;
            parameters[8].Value = model.PYCode;
            parameters[9].Value = model.UnitId;
            // IsStock and IsUpload are always set to the string "0" and ignore the model. After
            // this update the row is marked as not uploaded, and its IsStock column holds 0
            // whatever the caller passed.
            parameters[10].Value = "0";
            parameters[11].Value = "0";
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }

       
        /// <summary>
        /// Clears IsMultiPackage to 0 for the row with the given Id and marks it as not uploaded.
        /// Unlike the other updates, it leaves LastUpdateTime and LastUpdateBy untouched.
        /// </summary>
        public DBSQLCommand UpdateIsMultiPackage(string Id)
        {
            DBSQLCommand command = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Item set ");
            strSql.Append(" IsMultiPackage = @IsMultiPackage ,");
            // IsUpload is written as the literal 0 in the SQL text rather than through a
            // parameter, so only @Id and @IsMultiPackage need binding.
            strSql.Append(" IsUpload=0");
            strSql.Append(" where Id=@Id  ");

            System.Data.SQLite.SQLiteParameter[] parameters = {
					new System.Data.SQLite.SQLiteParameter("@Id", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@IsMultiPackage", System.Data.DbType.Decimal,8)};
            parameters[0].Value = Id;
            // The value is fixed at 0, so this method can only switch the multi-package flag off.
            // Turning it on goes through UpdateIsMultiPackageextend.
            parameters[1].Value = 0;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }

        /// <summary>
        /// Copies IsMultiPackage and the last-update stamp from the model into the row with the
        /// model's Id. The same statement also resets IsStock and IsUpload and sets ItemType to a
        /// fixed code.
        /// </summary>
        public DBSQLCommand UpdateIsMultiPackageextend(ItemCopyMaster model)
        {
            DBSQLCommand command = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_Item set ");
            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");
            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");
            strSql.Append(" IsMultiPackage = @IsMultiPackage ,");
            strSql.Append(" IsStock = @IsStock,");
            strSql.Append(" IsUpload = @IsUpload,");
            // ItemType is set from a literal in the SQL, so every row this command touches gets
            // the value 'G' regardless of the model's ItemType.
            strSql.Append(" ItemType='G'");
            strSql.Append(" where Id=@Id  ");

            // Declaration order here differs from the order in SET, with @Id last. Indexes 0 to 5
            // below follow this array, not the SQL.
            System.Data.SQLite.SQLiteParameter[] parameters = {
 					new System.Data.SQLite.SQLiteParameter("@LastUpdateTime", System.Data.DbType.String,19),
					new System.Data.SQLite.SQLiteParameter("@LastUpdateBy", System.Data.DbType.String,50),
					new System.Data.SQLite.SQLiteParameter("@IsMultiPackage", System.Data.DbType.Int32,10),
					new System.Data.SQLite.SQLiteParameter("@IsStock", System.Data.DbType.String,50),
                    new System.Data.SQLite.SQLiteParameter("@IsUpload", System.Data.DbType.String,10),
					new System.Data.SQLite.SQLiteParameter("@Id", System.Data.DbType.String,50)};
            parameters[0].Value = model.LastUpdateTime;
            parameters[1].Value = model.LastUpdateBy;
            parameters[2].Value = model.IsMultiPackage;
            // As in Update, IsStock and IsUpload are both forced to "0". A row changed here
            // therefore needs uploading again, and its IsStock column is cleared.
            parameters[3].Value = "0";
            parameters[4].Value = "0";
            // Id comes from the model and is the only filter. A null or unmatched Id updates no
            // rows.
            parameters[5].Value = model.Id;
            command.Sql = strSql.ToString();
            command.Parameters = parameters;
            return command;
        }
    }
}
