/*
 * Builds, without executing, one SQLite command that writes a stock ledger row and then applies
 * its quantity to POS_Stock. The command text holds three statements. The first inserts the ledger
 * row. The second creates a zero stock row for the item when none exists. The third adds the
 * ledger quantity to that row. The parameter values are filled in by array index, so the parameter
 * array order and the index assignments must stay in step. The caller runs the returned
 * DBSQLCommand.
 */
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
using System;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.CustManage.DAL
{
    /// <summary>
    /// POS库存流水数据访问类
    /// </summary>
    public class PosStockledgerDAL
    {
        #region POS_StockLedger

        /// <summary>
        /// 制单/单据生成 /POS_StockLedger
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(PosStockledger model)
        {
            DBSQLCommand dbCmd = new DBSQLCommand();
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into POS_StockLedger(");
            // The column list and the values list must stay in the same order, since each value
            // lands in the column at the same position.
            sql.Append("Id,StoreId,Qty,GitQty,IsDelete,IsUpload,CreatedTime,CreatedBy,TransId,TransNo,TransDate,TransTime,TransType,ItemId,ItemCode,TransItemId,Remark,ItemCostPrice,ItemSalesPrice,IsSyn,StoreName,ItemName,UnitName,CateName,BrandName,Define2,SelfNum,pItemId,pItemCode,pItemName,pQty,vendorName,freeQty,ttlAmt,batchStockId,batchStockNo");
            sql.Append(") values (");
            sql.Append("@Id,@StoreId,@Qty,@GitQty,@IsDelete,@IsUpload,@CreatedTime,@CreatedBy,@TransId,@TransNo,@TransDate,@TransTime,@TransType,@ItemId,@ItemCode,@TransItemId,@Remark,@ItemCostPrice,@ItemSalesPrice,@IsSyn,@StoreName,@ItemName,@UnitName,@CateName,@BrandName,@Define2,@SelfNum,@pItemId,@pItemCode,@pItemName,@pQty,@vendorName,@freeQty,@ttlAmt,@batchStockId,@batchStockNo");
            sql.Append("); ");
            //更新库存
            sql.Append(" INSERT INTO POS_Stock(id,StoreId,ItemId,ItemCode,Qty,GitQty) \r\n                            select @StockId,@StoreId,@ItemId,@ItemCode,0,0  WHERE NOT EXISTS(SELECT 1 FROM POS_Stock where ItemId=@ItemId); ");
            // This runs after the conditional insert, so a new item ends at exactly the ledger
            // quantity. For example, existing Qty 10 with a quantity of -3 becomes 7, and a new
            // item with 5 goes from 0 to 5. Both the existence check and this update match on
            // ItemId alone, without StoreId.
            sql.Append(" UPDATE POS_Stock SET Qty=Qty+@Qty,GitQty=GitQty+@GitQty  WHERE ItemId=@ItemId; ");

            // The size arguments are metadata only; the values are set by index below, so
            // inserting a parameter in the middle shifts every later index.
            SQLiteParameter[] prams =
            {
                new SQLiteParameter("@Id", System.Data.DbType.String,50),
                new SQLiteParameter("@StoreId", System.Data.DbType.String,50),
                new SQLiteParameter("@Qty", System.Data.DbType.Decimal,8),
                new SQLiteParameter("@GitQty", System.Data.DbType.Decimal,8),
                new SQLiteParameter("@IsDelete", System.Data.DbType.Int32,8),
                new SQLiteParameter("@IsUpload", System.Data.DbType.Int32,8),
                new SQLiteParameter("@CreatedTime",System.Data.DbType.String,19),
                new SQLiteParameter("@CreatedBy", System.Data.DbType.String,50),
                new SQLiteParameter("@TransId", System.Data.DbType.String,50),
                new SQLiteParameter("@TransNo", System.Data.DbType.String,50),
                new SQLiteParameter("@TransDate", System.Data.DbType.String,10),
                new SQLiteParameter("@TransTime", System.Data.DbType.String,19),
                new SQLiteParameter("@TransType", System.Data.DbType.String,10),
                new SQLiteParameter("@ItemId", System.Data.DbType.String,50),
                new SQLiteParameter("@ItemCode", System.Data.DbType.String,30),
                new SQLiteParameter("@TransItemId", System.Data.DbType.String,50),
                new SQLiteParameter("@StockId", System.Data.DbType.String,50),
                new SQLiteParameter("@Remark", System.Data.DbType.String,100),
                new SQLiteParameter("@ItemCostPrice", System.Data.DbType.Decimal,8),
                new SQLiteParameter("@ItemSalesPrice", System.Data.DbType.Decimal,8),
                new SQLiteParameter("@IsSyn", System.Data.DbType.String,1),
                new SQLiteParameter("@StoreName", System.Data.DbType.String,50),
                new SQLiteParameter("@ItemName", System.Data.DbType.String,50),
                new SQLiteParameter("@UnitName", System.Data.DbType.String,50),
                new SQLiteParameter("@CateName", System.Data.DbType.String,50),
                new SQLiteParameter("@BrandName", System.Data.DbType.String,50),
                new SQLiteParameter("@Define2", System.Data.DbType.String,50),
                new SQLiteParameter("@SelfNum", System.Data.DbType.String,30),
                new SQLiteParameter("@pItemId", System.Data.DbType.String,50),
                new SQLiteParameter("@pItemCode", System.Data.DbType.String,50),
                new SQLiteParameter("@pItemName", System.Data.DbType.String,100),
                new SQLiteParameter("@pQty", System.Data.DbType.Decimal,8),
                new SQLiteParameter("@vendorName", System.Data.DbType.String,100),
                new SQLiteParameter("@freeQty", System.Data.DbType.Decimal,8),
                new SQLiteParameter("@ttlAmt", System.Data.DbType.Decimal,8),
                new SQLiteParameter("@batchStockId", System.Data.DbType.String,50),
                new SQLiteParameter("@batchStockNo", System.Data.DbType.String,50)
            };

            prams[0].Value = model.id;
            prams[1].Value = model.storeId;
            prams[2].Value = model.qty;
            // GitQty is always bound to 0, so the stock update leaves GitQty unchanged for any
            // model.
            prams[3].Value = 0;
            // A new ledger row is written as not deleted, marked with IsUpload 1 and, below, IsSyn
            // "0".
            prams[4].Value = 0;
            prams[5].Value = 1;
            prams[6].Value = model.createdTime;
            prams[7].Value = model.createdBy;
            prams[8].Value = model.transId;
            prams[9].Value = model.transNo;
            prams[10].Value = model.transDate;
            prams[11].Value = model.transTime;
            prams[12].Value = model.transType;
            prams[13].Value = model.itemId;
            prams[14].Value = model.itemCode;
            prams[15].Value = model.transItemId;
            // Index 16 is @StockId; it takes the item id, so a stock row created by this command
            // gets the item id as its id.
            prams[16].Value = model.itemId;
            prams[17].Value = model.remark;
            prams[18].Value = model.itemCostPrice;
            prams[19].Value = model.itemSalesPrice;
            prams[20].Value = "0";
            prams[21].Value = model.storeName;
            prams[22].Value = model.itemName;
            prams[23].Value = model.unitName;
            prams[24].Value = model.cateName;
            prams[25].Value = model.brandName;
            // Define2, pQty, freeQty, batchStockId and batchStockNo are always written as empty or
            // zero, whatever the model holds.
            prams[26].Value = "";
            prams[27].Value = model.selfNum;
            prams[28].Value = model.pItemId;
            prams[29].Value = model.pItemCode;
            prams[30].Value = model.pItemName;
            prams[31].Value = 0;
            prams[32].Value = model.vendorName;
            prams[33].Value = 0;
            prams[34].Value = model.ttlAmt;
            prams[35].Value = "";
            prams[36].Value = "";

            dbCmd.Sql = sql.ToString();
            // The parameters travel with the SQL text in the returned command, so all three
            // statements share the same bound values.
            dbCmd.Parameters = prams;
            return dbCmd;
        }
        #endregion


    }
}
