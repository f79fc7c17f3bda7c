/*
 * Builds parameterized SQLite commands for the POS_PurchaseDetail table and maps query results
 * back into PurchaseDetailMaster objects. The write methods (Add, Update, UpdateS, Delete,
 * DeleteOne, DeletePurchase) execute nothing: each returns a DBSQLCommand holding SQL text and a
 * parameter array, and the caller runs it. The read methods run at once through
 * SQLHelper.GetInstance().GetSQLHelper() and always filter on IsDelete=0, so soft-deleted rows
 * disappear from every read. The caller's strWhere fragment is appended verbatim after that filter
 * and binds its own parameters. DataTableToList converts the resulting tables, including the wider
 * joined table from GetPurchaseItem, into model lists.
 */
using DrasaRia.ItemManage.Entity;
using DrasaRia.StockManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
///类     名：PurchaseDetailDAL
///编码时间：2021/7/23 17:57:53
///描    述：POS_PurchaseDetail数据访问类
namespace DrasaRia.StockManage.DAL
{
    /// <summary>
    /// Has no fields; every method builds its own StringBuilder and parameter array, so calls share
    /// no state.
    /// </summary>
    public class PurchaseDetailDAL
    {
        /// <summary>
        /// Returns an INSERT covering 27 columns. Adding a column takes four matching edits: the
        /// column list, the VALUES list, the parameter array and an index assignment below.
        /// </summary>
        public DBSQLCommand Add(PurchaseDetailMaster model)
        {
            DBSQLCommand cmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_PurchaseDetail(");
            // The column list and the VALUES list pair up by position, so both must keep the same
            // order.
            strSql.Append("Id,PurchaseId,TTLAmt,SCDate,Remark,IsDelete,IsUpload,CreatedTime,CreatedBy,LastUpdateTime,LastUpdateBy,Define1,StoreId,Define2,ItemId,ItemCode,BoxQty,Qty,FreeQty,Price,UnitName,VendorName,ItemName,StoreName,CateName,BrandName,SortNo");
            strSql.Append(") values (");
            strSql.Append("@Id,@PurchaseId,@TTLAmt,@SCDate,@Remark,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@LastUpdateTime,@LastUpdateBy,@Define1,@StoreId,@Define2,@ItemId,@ItemCode,@BoxQty,@Qty,@FreeQty,@Price,@UnitName,@VendorName,@ItemName,@StoreName,@CateName,@BrandName,@SortNo");
            strSql.Append(") ");

            // Parameters bind to the SQL by name, but the value assignments below address them by
            // array index, so inserting an entry here shifts every later index.
            SQLiteParameter[] parameters = {					
					new SQLiteParameter("@Id", DbType.String,50),							
					new SQLiteParameter("@PurchaseId", DbType.String,50),							
					new SQLiteParameter("@TTLAmt", DbType.Decimal,8),							
					new SQLiteParameter("@SCDate", DbType.String,10),							
					new SQLiteParameter("@Remark", DbType.String,50),							
					new SQLiteParameter("@IsDelete", DbType.Int32,8),							
					new SQLiteParameter("@IsUpload", DbType.Int32,8),							
					new SQLiteParameter("@CreatedTime", DbType.String,19),							
					new SQLiteParameter("@CreatedBy", DbType.String,50),							
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),							
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),							
					new SQLiteParameter("@Define1", DbType.String,50),							
					new SQLiteParameter("@StoreId", DbType.String,50),							
					new SQLiteParameter("@Define2", DbType.String,50),							
					new SQLiteParameter("@ItemId", DbType.String,50),							
					new SQLiteParameter("@ItemCode", DbType.String,30),							
					new SQLiteParameter("@BoxQty", DbType.Decimal,8),							
					new SQLiteParameter("@Qty", DbType.Decimal,8),							
					new SQLiteParameter("@FreeQty", DbType.Decimal,8),																
					new SQLiteParameter("@Price", DbType.Decimal,8),
					new SQLiteParameter("@UnitName", DbType.String,20),							
					new SQLiteParameter("@VendorName", DbType.String,50),							
					new SQLiteParameter("@ItemName", DbType.String,50),							
					new SQLiteParameter("@StoreName", DbType.String,50),			
					new SQLiteParameter("@CateName", DbType.String,50),			
					new SQLiteParameter("@BrandName", DbType.String,50),			
					new SQLiteParameter("@SortNo", DbType.Decimal,8)
			};

            // Each index here must point at the parameter of the same name in the array above; a
            // mismatch would store a value under the wrong column without any error.
            parameters[0].Value = model.Id;
            parameters[1].Value = model.PurchaseId;
            parameters[2].Value = model.TTLAmt;
            parameters[3].Value = model.SCDate;
            parameters[4].Value = model.Remark;
            // IsDelete and IsUpload are forced to 0 whatever the model holds, as in every write in
            // this class, so a new row is always live with IsUpload cleared.
            parameters[5].Value = 0;
            parameters[6].Value = 0;
            parameters[7].Value = model.CreatedTime;
            parameters[8].Value = model.CreatedBy;
            parameters[9].Value = model.LastUpdateTime;
            parameters[10].Value = model.LastUpdateBy;
            parameters[11].Value = model.Define1;
            parameters[12].Value = model.StoreId;
            parameters[13].Value = model.Define2;
            parameters[14].Value = model.ItemId;
            parameters[15].Value = model.ItemCode;
            parameters[16].Value = model.BoxQty;
            parameters[17].Value = model.Qty;
            parameters[18].Value = model.FreeQty;
            parameters[19].Value = model.Price;
            parameters[20].Value = model.UnitName;
            parameters[21].Value = model.VendorName;
            parameters[22].Value = model.ItemName;
            parameters[23].Value = model.StoreName;
            parameters[24].Value = model.CateName;
            parameters[25].Value = model.BrandName;
            parameters[26].Value = model.SortNo;

            // The caller executes the returned command, possibly alongside other commands built
            // here.
            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;

            return cmd;
        }
        /// <summary>
        /// Updates one row matched by Id. Only the columns listed are written; PurchaseId, SCDate,
        /// StoreId, CreatedTime, CreatedBy and the name columns (UnitName, VendorName, ItemName,
        /// StoreName, CateName, BrandName) keep their stored values.
        /// </summary>
        public DBSQLCommand Update(PurchaseDetailMaster model)
        {
            DBSQLCommand cmd = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_PurchaseDetail set ");

            // Id is set from the same parameter the WHERE clause matches on, so the key value
            // never changes.
            strSql.Append(" Id = @Id , ");

            strSql.Append(" TTLAmt = @TTLAmt , ");

            strSql.Append(" Remark = @Remark , ");

            strSql.Append(" IsDelete = @IsDelete , ");

            strSql.Append(" IsUpload = @IsUpload , ");

            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");

            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");

            strSql.Append(" Define1 = @Define1 , ");

            strSql.Append(" Define2 = @Define2 , ");

            strSql.Append(" ItemId = @ItemId , ");

            strSql.Append(" ItemCode = @ItemCode , ");

            strSql.Append(" BoxQty = @BoxQty , ");

            strSql.Append(" Qty = @Qty , ");

            strSql.Append(" FreeQty = @FreeQty , ");

            // The last two assignments drop the trailing comma pattern; a column added after
            // SortNo needs a comma placed after SortNo as well.
            strSql.Append(" Price = @Price,");
            strSql.Append(" SortNo = @SortNo");

            strSql.Append(" where Id=@Id ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50),						
					new SQLiteParameter("@TTLAmt", DbType.Decimal,8),							
					new SQLiteParameter("@Remark", DbType.String,50),							
					new SQLiteParameter("@IsDelete", DbType.Int32,8),							
					new SQLiteParameter("@IsUpload", DbType.Int32,8),							
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),							
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),							
					new SQLiteParameter("@Define1", DbType.String,50),																										
					new SQLiteParameter("@Define2", DbType.String,50),							
					new SQLiteParameter("@ItemId", DbType.String,50),							
					new SQLiteParameter("@ItemCode", DbType.String,30),							
					new SQLiteParameter("@BoxQty", DbType.Decimal,8),							
					new SQLiteParameter("@Qty", DbType.Decimal,8),							
					new SQLiteParameter("@FreeQty", DbType.Decimal,8),								
					new SQLiteParameter("@Price", DbType.Decimal,8),
					new SQLiteParameter("@SortNo", DbType.Decimal,8)
			};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.TTLAmt;
            parameters[2].Value = model.Remark;
            // Writing 0 to IsDelete means this update also restores a soft-deleted row with this
            // Id, and IsUpload is cleared again.
            parameters[3].Value = 0;
            parameters[4].Value = 0;
            parameters[5].Value = model.LastUpdateTime;
            parameters[6].Value = model.LastUpdateBy;
            parameters[7].Value = model.Define1;
            parameters[8].Value = model.Define2;
            parameters[9].Value = model.ItemId;
            parameters[10].Value = model.ItemCode;
            parameters[11].Value = model.BoxQty;
            parameters[12].Value = model.Qty;
            parameters[13].Value = model.FreeQty;
            parameters[14].Value = model.Price;
            parameters[15].Value = model.SortNo;
            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;

            return cmd;
        }
        /// <summary>
        /// Same column set as Update without SortNo, but matched by PurchaseId. Every detail row of
        /// that purchase receives identical values, ItemId, ItemCode, quantities and Price
        /// included. For example, a purchase with three rows ends with all three holding this
        /// model's ItemId and Qty.
        /// </summary>
        public DBSQLCommand UpdateS(PurchaseDetailMaster model)
        {
            DBSQLCommand cmd = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_PurchaseDetail set ");


            strSql.Append(" TTLAmt = @TTLAmt , ");

            strSql.Append(" Remark = @Remark , ");

            strSql.Append(" IsDelete = @IsDelete , ");

            strSql.Append(" IsUpload = @IsUpload , ");

            strSql.Append(" LastUpdateTime = @LastUpdateTime , ");

            strSql.Append(" LastUpdateBy = @LastUpdateBy , ");

            strSql.Append(" Define1 = @Define1 , ");

            strSql.Append(" Define2 = @Define2 , ");

            strSql.Append(" ItemId = @ItemId , ");

            strSql.Append(" ItemCode = @ItemCode , ");

            strSql.Append(" BoxQty = @BoxQty , ");

            strSql.Append(" Qty = @Qty , ");

            strSql.Append(" FreeQty = @FreeQty , ");

            strSql.Append(" Price = @Price  ");


            // Neither the SET list nor the WHERE clause mentions Id, so individual row keys stay
            // untouched.
            strSql.Append(" where PurchaseId=@PurchaseId ");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@PurchaseId", DbType.String,50),							
					new SQLiteParameter("@TTLAmt", DbType.Decimal,8),							
					new SQLiteParameter("@Remark", DbType.String,50),							
					new SQLiteParameter("@IsDelete", DbType.Int32,8),							
					new SQLiteParameter("@IsUpload", DbType.Int32,8),							
					new SQLiteParameter("@LastUpdateTime", DbType.String,19),							
					new SQLiteParameter("@LastUpdateBy", DbType.String,50),							
					new SQLiteParameter("@Define1", DbType.String,50),																										
					new SQLiteParameter("@Define2", DbType.String,50),							
					new SQLiteParameter("@ItemId", DbType.String,50),							
					new SQLiteParameter("@ItemCode", DbType.String,30),							
					new SQLiteParameter("@BoxQty", DbType.Decimal,8),							
					new SQLiteParameter("@Qty", DbType.Decimal,8),							
					new SQLiteParameter("@FreeQty", DbType.Decimal,8),								
					new SQLiteParameter("@Price", DbType.Decimal,8)
			};
            // The index order here follows the array above, where PurchaseId takes the slot that
            // Id holds in Update.
            parameters[0].Value = model.PurchaseId;
            parameters[1].Value = model.TTLAmt;
            parameters[2].Value = model.Remark;
            parameters[3].Value = 0;
            parameters[4].Value = 0;
            parameters[5].Value = model.LastUpdateTime;
            parameters[6].Value = model.LastUpdateBy;
            parameters[7].Value = model.Define1;
            parameters[8].Value = model.Define2;
            parameters[9].Value = model.ItemId;
            parameters[10].Value = model.ItemCode;
            parameters[11].Value = model.BoxQty;
            parameters[12].Value = model.Qty;
            parameters[13].Value = model.FreeQty;
            parameters[14].Value = model.Price;
            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;

            return cmd;
        }
        /// <summary>
        /// Soft-deletes one row by Id. Setting IsDelete=1 hides it from every read in this class,
        /// and IsUpload is cleared so the change counts as pending.
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            DBSQLCommand cmd = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update POS_PurchaseDetail set IsUpload=0,IsDelete=1 where Id=@Id");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)
			};
            parameters[0].Value = Id;

            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;

            return cmd;
        }

        /// <summary>
        /// The argument is compared with PurchaseId, not Id, so this soft-deletes every detail row
        /// of one purchase, the same statement DeletePurchase produces.
        /// </summary>
        public DBSQLCommand DeleteOne(string Id)
        {
            DBSQLCommand cmd = new DBSQLCommand();

            StringBuilder strSql = new StringBuilder();
            strSql.Append("Update POS_PurchaseDetail set IsUpload=0,IsDelete=1 where PurchaseId=@Id");

            SQLiteParameter[] parameters = {
					new SQLiteParameter("@Id", DbType.String,50)
			};
            parameters[0].Value = Id;

            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;

            return cmd;
        }


        /// <summary>
        /// Soft-deletes all detail rows whose PurchaseId equals the argument. It differs from
        /// DeleteOne only in the parameter name.
        /// </summary>
        public DBSQLCommand DeletePurchase(string PurchaseCode)
        {
            var cmd = new DBSQLCommand();
            var sbSql = new StringBuilder();

            sbSql.Append(@" update  POS_PurchaseDetail set IsDelete=1,IsUpload=0 where PurchaseId=@PurchaseCode ");

            SQLiteParameter[] parameters = {
                new SQLiteParameter("@PurchaseCode",DbType.String,50)
            };
            parameters[0].Value = PurchaseCode;

            cmd.Sql = sbSql.ToString();
            cmd.Parameters = parameters;

            return cmd;
        }


        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select count(1) FROM  POS_PurchaseDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }


            // Unlike the write methods, this runs immediately through the shared helper instance.
            object recordCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as 0; otherwise Convert.ToInt32 accepts whichever boxed
            // integer type the provider returns.
            if (recordCount == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(recordCount);
            }

        }
        /// <summary>
        /// pageIndex counts from 1: pageSize 20 and pageIndex 3 give "limit 20 offset 40", which
        /// returns the 41st to 60th live rows, newest CreatedTime first.
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT  ");
            strSql.Append(" * ");
            strSql.Append(" FROM POS_PurchaseDetail WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Paging values are formatted into the SQL text rather than bound, which yields only
            // digits because both are ints. CreatedTime is stored as a string, so newest-first
            // relies on its text sorting in time order.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// Returns an empty list for a null or empty table. Core columns Id through Price are read
        /// by direct indexing, so a table missing any of them throws. The other columns are read
        /// only if present, which lets the joined table from GetPurchaseItem fill extra fields.
        /// qtynumber is passed on to DataParse.GetDecimal for TTLAmt, Qty, FreeQty, Price,
        /// RetailPrice, VipPrice1 and the second PurchasePrice read, but not for BoxQty,
        /// ValidityDays, StkQty or the first PurchasePrice read.
        /// </summary>
        public List<PurchaseDetailMaster> DataTableToList(DataTable dt, params int[] qtynumber)
        {
            List<PurchaseDetailMaster> datalist = new List<PurchaseDetailMaster>();
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        DataRow row = dt.Rows[i];
                        PurchaseDetailMaster model = new PurchaseDetailMaster();

                        // For core columns, a DBNull value leaves the model property at its
                        // default instead of assigning.
                        if (row["Id"] != DBNull.Value)
                        {
                            model.Id = row["Id"].ToString();
                        }
                        if (row["PurchaseId"] != DBNull.Value)
                        {
                            model.PurchaseId = row["PurchaseId"].ToString();
                        }
                        if (row["TTLAmt"] != DBNull.Value)
                        {
                            model.TTLAmt = DataParse.GetDecimal(row["TTLAmt"].ToString(), qtynumber);
                        }
                        if (row["SCDate"] != DBNull.Value)
                        {
                            model.SCDate = row["SCDate"].ToString();
                        }
                        if (row["Remark"] != DBNull.Value)
                        {
                            model.Remark = row["Remark"].ToString();
                        }
                        if (row["IsDelete"] != DBNull.Value)
                        {
                            model.IsDelete = DataParse.GetInt(row["IsDelete"].ToString());
                        }
                        if (row["IsUpload"] != DBNull.Value)
                        {
                            model.IsUpload = DataParse.GetInt(row["IsUpload"].ToString());
                        }
                        if (row["CreatedTime"] != DBNull.Value)
                        {
                            model.CreatedTime = row["CreatedTime"].ToString();
                        }
                        if (row["CreatedBy"] != DBNull.Value)
                        {
                            model.CreatedBy = row["CreatedBy"].ToString();
                        }
                        if (row["LastUpdateTime"] != DBNull.Value)
                        {
                            model.LastUpdateTime = row["LastUpdateTime"].ToString();
                        }
                        if (row["LastUpdateBy"] != DBNull.Value)
                        {
                            model.LastUpdateBy = row["LastUpdateBy"].ToString();
                        }
                        if (row["Define1"] != DBNull.Value)
                        {
                            model.Define1 = row["Define1"].ToString();
                        }
                        if (row["StoreId"] != DBNull.Value)
                        {
                            model.StoreId = row["StoreId"].ToString();
                        }
                        if (row["Define2"] != DBNull.Value)
                        {
                            model.Define2 = row["Define2"].ToString();
                        }
                        if (row["ItemId"] != DBNull.Value)
                        {
                            model.ItemId = row["ItemId"].ToString();
                        }
                        if (row["ItemCode"] != DBNull.Value)
                        {
                            model.ItemCode = row["ItemCode"].ToString();
                        }
                        if (row["BoxQty"] != DBNull.Value)
                        {
                            model.BoxQty = DataParse.GetDecimal(row["BoxQty"].ToString());
                        }
                        if (row["Qty"] != DBNull.Value)
                        {
                            model.Qty = DataParse.GetDecimal(row["Qty"].ToString(), qtynumber);
                        }
                        if (row["FreeQty"] != DBNull.Value)
                        {
                            model.FreeQty = DataParse.GetDecimal(row["FreeQty"].ToString(), qtynumber);
                        }

                        if (row["Price"] != DBNull.Value)
                        {
                            model.Price = DataParse.GetDecimal(row["Price"].ToString(), qtynumber);
                        }
                        // ItemName, RetailPrice, UnitName, ItemType and the first PurchasePrice
                        // read check only that the column exists, not for DBNull. For ItemName,
                        // UnitName and ItemType, a DBNull becomes an empty string because
                        // DBNull.ToString() returns "".
                        if (dt.Columns.Contains("ItemName"))
                        {
                            model.ItemName = row["ItemName"].ToString();
                        }

                        if (dt.Columns.Contains("RetailPrice"))
                        {
                            model.RetailPrice = DataParse.GetDecimal(row["RetailPrice"].ToString(), qtynumber);
                        }
                        if (dt.Columns.Contains("UnitName"))
                        {
                            model.UnitName = row["UnitName"].ToString();
                        }
                        if (dt.Columns.Contains("ItemType"))
                        {
                            model.ItemType = row["ItemType"].ToString();
                        }
                        if (dt.Columns.Contains("PurchasePrice"))
                        {
                            model.PurchasePrice = DataParse.GetDecimal(row["PurchasePrice"].ToString());
                        }

                        // From here on, every optional column needs both presence and a non-null
                        // value, so a null leaves the property at its default.
                        if (dt.Columns.Contains("VipPrice1") && row["VipPrice1"] != DBNull.Value)
                        {
                            model.VipPrice1 = DataParse.GetDecimal(row["VipPrice1"].ToString(), qtynumber);
                        }

                        if (dt.Columns.Contains("PlaceOrigin") && row["PlaceOrigin"] != DBNull.Value)
                        {
                            model.PlaceOrigin = row["PlaceOrigin"].ToString();
                        }

                        if (dt.Columns.Contains("Specification") && row["Specification"] != DBNull.Value)
                        {
                            model.Specification = row["Specification"].ToString();
                        }
                        if (dt.Columns.Contains("CateName") && row["CateName"] != DBNull.Value)
                        {
                            model.CateName = row["CateName"].ToString();
                        }
                        if (dt.Columns.Contains("ProductionDate") && row["ProductionDate"] != DBNull.Value)
                        {
                            model.ProductionDate = row["ProductionDate"].ToString();
                        }
                        // The column is looked up as "validityDays", spelled that way in both
                        // Contains and the indexer, and stored in ValidityDays.
                        if (dt.Columns.Contains("validityDays") && row["validityDays"] != DBNull.Value)
                        {
                            model.ValidityDays = DataParse.GetDecimal(row["validityDays"].ToString());
                        }
                        if (dt.Columns.Contains("Size") && row["Size"] != DBNull.Value)
                        {
                            model.Size = row["Size"].ToString();
                        }
                        if (dt.Columns.Contains("Color") && row["Color"] != DBNull.Value)
                        {
                            model.Color = row["Color"].ToString();
                        }
                        if (dt.Columns.Contains("VendorName") && row["VendorName"] != DBNull.Value)
                        {
                            model.VendorName = row["VendorName"].ToString();
                        }
                        if (dt.Columns.Contains("StoreName") && row["StoreName"] != DBNull.Value)
                        {
                            model.StoreName = row["StoreName"].ToString();
                        }
                        if (dt.Columns.Contains("BrandName") && row["BrandName"] != DBNull.Value)
                        {
                            model.BrandName = row["BrandName"].ToString();
                        }

                        if (dt.Columns.Contains("SelfNum") && row["SelfNum"] != DBNull.Value)
                        {
                            model.SelfNum = row["SelfNum"].ToString();
                        }

                        // Second PurchasePrice read, with qtynumber. With GetPurchaseItem data
                        // this holds either the Define1 override or the item's purchase price.
                        if (dt.Columns.Contains("PurchasePrice") && row["PurchasePrice"] != DBNull.Value)
                        {
                            model.PurchasePrice = DataParse.GetDecimal(row["PurchasePrice"].ToString(), qtynumber);
                        }

                        if (dt.Columns.Contains("SpuCode") && row["SpuCode"] != DBNull.Value)
                        {
                            model.SpuCode = row["SpuCode"].ToString();
                        }
                        // StkQty comes only from the POS_Stock join in GetPurchaseItem; the plain
                        // queries leave it unset.
                        if (dt.Columns.Contains("StkQty") && row["StkQty"] != DBNull.Value)
                        {
                            model.StkQty = DataParse.GetDecimal(row["StkQty"].ToString());
                        }

                        datalist.Add(model);
                    }
                }
            }
            return datalist;
        }

        /// <summary>
        /// Returns all live rows matching strWhere, with no ordering and no paging; strWhere needs
        /// the same leading " and ..." form as in GetRecordCount.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_PurchaseDetail ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// Joins each detail row to its item and stock rows inside a derived table tt, so the outer
        /// IsDelete filter and strWhere can use the computed aliases PurchasePrice and StkQty.
        /// I.ItemCode is renamed itCode and sk.Qty renamed StkQty so they do not clash with
        /// S.ItemCode and S.Qty. Being LEFT joins, a detail row appears once for each POS_Stock row
        /// with the same ItemId, and once with null item and stock fields when there is no match.
        /// </summary>
        public DataSet GetPurchaseItem(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // The PurchasePrice CASE works like this: Define1 null gives ifnull -1, which is below
            // 0, so I.PurchasePrice is used; Define1 12.5 gives 12.5; a negative Define1 falls
            // back to I.PurchasePrice; Define1 equal to 0 matches no branch, so the result is NULL
            // and only the first PurchasePrice read in DataTableToList runs.
            strSql.Append(@"SELECT * FROM (SELECT S.*,I.ItemCode as itCode,CASE WHEN ifnull(S.Define1,-1)<0 THEN I.PurchasePrice WHEN S.Define1>0 THEN S.Define1 END PurchasePrice,I.SelfNum,I.ItemType,I.RetailPrice,I.VipPrice1,I.PlaceOrigin,I.Specification,I.ProductionDate,I.Size,I.Color,I.SpuCode,sk.Qty AS StkQty
                                                                    FROM POS_PurchaseDetail S 
                                                                    LEFT JOIN POS_Item I ON S.ItemId=I.Id 
                                                                    LEFT JOIN POS_Stock sk ON s.ItemId=sk.ItemId
                                                                    ) tt where IsDelete=0 ");
            // strWhere filters against tt's columns, e.g. " and PurchaseId=@PurchaseId", and may
            // refer to the computed aliases.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Rows come back in SortNo order, the value Add stores and Update rewrites; UpdateS
            // leaves it unchanged.
            strSql.AppendFormat(" order by SortNo asc");

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);

        }

    }
}
