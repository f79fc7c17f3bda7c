/*
 * Builds SQLite statements for retail promotion records: one insert, a soft delete, a count, a
 * paged query and a full list. Add only assembles a DBSQLCommand with its parameter array and
 * leaves running it to the caller, while Delete and the three reads run at once through the
 * SQLHelper singleton. Add writes to POS_Salescampaign, while Delete and the reads use
 * POS_SalesProm. Every read keeps only rows with IsDelete=0 and appends the caller's strWhere text
 * after that condition, so strWhere must open with a connective such as " and ..." and its named
 * placeholders must be in the parameter array passed with it.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SQLite;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 数据访问类:零售促销
    /// </summary>
    public class SalesPromDAL
    {
        #region BasicMethod

        /// <summary>
        ///  增加一条数据
        /// </summary>
        public DBSQLCommand Add(SalesPromMaster model)
        {
            // The command is returned without being run, so nothing is written to the database
            // here; the caller decides when to execute it and with which other commands.
            DBSQLCommand dbm = new DBSQLCommand(); 
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_Salescampaign(");
            // This column list, the placeholder list below and the parameters array must stay
            // aligned; the Value assignments further down address the array by index, so adding a
            // column means editing all three plus the index block.
            strSql.Append("id, storeId, storeName, salesId, salesDate, originSalesId, lineNo, status, campaignId, campaignName, campaignType, discountRule, discountType, discountAmt, originalAmt, retailAmt, itemRetailAmt, salesAmt, itemSalesAmt, salesQty, salesDetailId, spuId, itemId, itemQty, itemCode, itemType, itemName, handoverId, handoverDate, discountById, discountByCode, discountByName, custId, custCode, custName, isDelete, isupload, createdBy, createdTime, custSysCode, campaignCode,vendorFixedRebate,itemPurPrice,promPurPrice");
            strSql.Append(") values (");
            strSql.Append("@id, @storeId, @storeName, @salesId, @salesDate, @originSalesId, @lineNo, @status, @campaignId, @campaignName, @campaignType, @discountRule, @discountType, @discountAmt, @originalAmt, @retailAmt, @itemRetailAmt, @salesAmt, @itemSalesAmt, @salesQty, @salesDetailId, @spuId, @itemId, @itemQty, @itemCode, @itemType, @itemName, @handoverId, @handoverDate, @discountById, @discountByCode, @discountByName, @custId, @custCode, @custName, @isDelete, @isupload, @createdBy, @createdTime, @custSysCode, @campaignCode, @vendorFixedRebate,@itemPurPrice,@promPurPrice ");
            strSql.Append(") ");     
            // Each entry's position is the index used in the Value assignments below: index 0 is
            // @id and index 43 is @promPurPrice, 44 entries in all.
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@storeId", DbType.String,50),
					new SQLiteParameter("@storeName", DbType.String,50),
					new SQLiteParameter("@salesId", DbType.String,50),
					new SQLiteParameter("@salesDate", DbType.String,10),
					new SQLiteParameter("@originSalesId", DbType.String,50), 
					new SQLiteParameter("@lineNo", DbType.Int32,8),
					new SQLiteParameter("@status", DbType.Int32,8),
					new SQLiteParameter("@campaignId", DbType.String,50),
					new SQLiteParameter("@campaignName", DbType.String,50),
					new SQLiteParameter("@campaignType", DbType.String,10),
					new SQLiteParameter("@discountRule", DbType.Decimal,8),
					new SQLiteParameter("@discountType", DbType.Int32,8), 
					new SQLiteParameter("@discountAmt", DbType.Decimal,13), 
					new SQLiteParameter("@originalAmt", DbType.Decimal,13),
					new SQLiteParameter("@retailAmt", DbType.Decimal,13),
					new SQLiteParameter("@itemRetailAmt", DbType.Decimal,13),
					new SQLiteParameter("@salesAmt", DbType.Decimal,13),
					new SQLiteParameter("@itemSalesAmt", DbType.Decimal,13),
					new SQLiteParameter("@salesQty", DbType.Decimal,13),
					new SQLiteParameter("@salesDetailId", DbType.String,50),   
					new SQLiteParameter("@spuId", DbType.String,50), 
					new SQLiteParameter("@itemId", DbType.String,50),
					new SQLiteParameter("@itemQty", DbType.Decimal,13),
					new SQLiteParameter("@itemCode",DbType.String,50),
					new SQLiteParameter("@itemType",DbType.String,1),
					new SQLiteParameter("@itemName",DbType.String,50),
					new SQLiteParameter("@handoverId",DbType.String,50),
					new SQLiteParameter("@handoverDate",DbType.String,10),
					new SQLiteParameter("@discountById",DbType.String,50),
					new SQLiteParameter("@discountByCode",DbType.String,50),
					new SQLiteParameter("@discountByName",DbType.String,50),
					new SQLiteParameter("@custId",DbType.String,50),
					new SQLiteParameter("@custCode",DbType.String,50),
					new SQLiteParameter("@custName",DbType.String,100), 
					new SQLiteParameter("@isDelete",DbType.Int32,8),
					new SQLiteParameter("@isupload",DbType.Int32,8),
					new SQLiteParameter("@createdBy",DbType.String,50),
					new SQLiteParameter("@createdTime",DbType.String,19), 
					new SQLiteParameter("@custSysCode",DbType.String,15), 
					new SQLiteParameter("@campaignCode",DbType.String,50),
                    new SQLiteParameter("@vendorFixedRebate",DbType.Decimal,10),
                    new SQLiteParameter("@itemPurPrice",DbType.Decimal,15),
                    new SQLiteParameter("@promPurPrice",DbType.Decimal,15)
                                        }; 
            parameters[0].Value =model.id; 
			parameters[1].Value =model.storeId;
			parameters[2].Value =model.storeName;
			parameters[3].Value =model.salesId;
			parameters[4].Value =model.salesDate;
			parameters[5].Value =model.originSalesId; 
			parameters[6].Value =model.lineNo;
			parameters[7].Value =model.status;
			parameters[8].Value =model.campaignId;
			parameters[9].Value =model.campaignName;
			parameters[10].Value =model.campaignType;
			parameters[11].Value =model.discountRule;
			parameters[12].Value =model.discountType; 
			parameters[13].Value =model.discountAmt; 
			parameters[14].Value =model.originalAmt;
			parameters[15].Value =model.retailAmt;
			parameters[16].Value =model.itemRetailAmt;
			parameters[17].Value =model.salesAmt;
			parameters[18].Value =model.itemSalesAmt;
			parameters[19].Value =model.salesQty;
			parameters[20].Value =model.salesDetailId;   
			parameters[21].Value =model.spuId; 
			parameters[22].Value =model.itemId;
			parameters[23].Value =model.itemQty;
			parameters[24].Value =model.itemCode;
			parameters[25].Value =model.itemType;
			parameters[26].Value =model.itemName;
			parameters[27].Value =model.handoverId;
			parameters[28].Value =model.handoverDate;
			parameters[29].Value =model.discountById;
			parameters[30].Value =model.discountByCode;
			parameters[31].Value =model.discountByName;
			parameters[32].Value =model.custId;
			parameters[33].Value =model.custCode;
			parameters[34].Value =model.custName; 
			// isDelete and isupload are fixed at 0 rather than taken from the model, so every
			// inserted row starts with the same flag values that the reads filter on (IsDelete=0)
			// and that Delete resets (IsUpload=0).
			parameters[35].Value =0;
			parameters[36].Value =0;
			parameters[37].Value =model.createdBy;
			parameters[38].Value =model.createdTime; 
			parameters[39].Value =model.custSysCode;
			parameters[40].Value =model.campaignCode; 
            parameters[41].Value = model.vendorFixedRebate;
            parameters[42].Value = model.itemPurPrice;
            parameters[43].Value = model.promPurPrice; 
            dbm.Sql = strSql.ToString();
            dbm.Parameters = parameters;
            return dbm;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string Id)
        {
            // Unlike Add, this runs immediately; it is a soft delete that sets IsDelete=1, so the
            // row drops out of every read in this class, and it resets IsUpload to 0.
            StringBuilder sql = new StringBuilder();
            sql.Append(" update  POS_SalesProm set IsDelete=1,IsUpload=0 ");
            sql.Append(" where Id=@Id ");
            SQLiteParameter[] para = {
                                     new SQLiteParameter("@Id",DbType.String,50) 
                                 };
            para[0].Value = Id;
            // Returns true when at least one row matched the Id; an unknown Id updates nothing and
            // yields false rather than an exception.
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sql.ToString(), para) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Counts non-deleted rows under the same filter and strWhere as GetListByPage, so the
        /// total and the pages agree.
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) FROM  POS_SalesProm WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }

            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar becomes 0; otherwise the count, which SQLite returns as a 64-bit
            // integer, is narrowed with Convert.ToInt32.
            if (rowCount == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(rowCount);
            }
        }

        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM POS_SalesProm WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based: pageSize 20 and pageIndex 3 give "limit 20 offset 40", and
            // pageIndex 1 gives offset 0. Newest createdTime comes first, and because this clause
            // follows strWhere, strWhere must not carry its own ORDER BY or LIMIT.
            strSql.AppendFormat(" order by createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter); 
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            // Same filter as GetRecordCount but unpaged and unordered, so all matching non-deleted
            // rows come back in whatever order SQLite yields.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * ");
            strSql.Append(" FROM POS_SalesProm ");
            strSql.Append(" WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        #endregion  BasicMethod
    }
}
