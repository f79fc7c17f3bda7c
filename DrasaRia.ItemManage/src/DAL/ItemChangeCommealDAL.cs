/*
 * Changes an item's barcode across the item, stock and item-commeal tables, records item changes
 * in pos_item_changelog and reads that log back page by page. The three Update methods and Add
 * only build DBSQLCommand objects for the caller to execute. IsItemCode, SysChangeItemList and
 * SysChangeItemCount query the database at once through the shared SQLHelper instance. The list
 * and count queries wrap the log in the same subquery, so a filter string behaves the same in
 * both.
 */
using System;
using System.Data;
using DrasaRia.TData;
using System.Text;
using System.Data.SQLite;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// Holds no state; every method builds its SQL and parameters afresh on each call.
    /// </summary>
    public class ItemChangeCommealDAL
    {
        /// <summary>
        /// 修改商品条码
        /// </summary>
        public DBSQLCommand UpdateItemCode(string ItemId, string NewItemCode, string LastUpdateTime)
        {
            DBSQLCommand cmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Sets the new code on the single item row matched by Id, resets isUpload to 0 and
            // stamps LastUpdateTime with the value passed in.
            strSql.Append("update POS_Item set ");
            strSql.Append("ItemCode=@NewItemCode,");
            strSql.Append("isUpload=0,LastUpdateTime = @LastUpdateTime");
            strSql.Append(" where Id=@ItemId  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@NewItemCode", DbType.String,50),
					new SQLiteParameter("@LastUpdateTime", DbType.String,50)};
            parameters[0].Value = ItemId;
            parameters[1].Value = NewItemCode;
            parameters[2].Value = LastUpdateTime;
            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;
            return cmd;
        }


        /// <summary>
        /// 修改库存商品条码
        /// </summary>
        public DBSQLCommand UpdateStockItemCode(string ItemId, string NewItemCode)
        {
            DBSQLCommand cmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Matches on ItemId, so every stock row of the item gets the new code. No upload flag
            // or time stamp is touched in this table.
            strSql.Append("update POS_Stock set ");
            strSql.Append("ItemCode=@NewItemCode");
            strSql.Append(" where ItemId=@ItemId  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@NewItemCode", DbType.String,50)};
            parameters[0].Value = ItemId;
            parameters[1].Value = NewItemCode;
            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;
            return cmd;
        }


        /// <summary>
        /// 修改商品辅料条码
        /// </summary>
        public DBSQLCommand UpdateItemCommealItemCode(string ItemId, string NewItemCode)
        {
            DBSQLCommand cmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            // Matches on ItemId like the stock update and resets isUpload to 0, but sets no update
            // time.
            strSql.Append("update POS_ItemCommeal set ");
            strSql.Append("ItemCode=@NewItemCode,");
            strSql.Append("isUpload=0");
            strSql.Append(" where ItemId=@ItemId  ");
            SQLiteParameter[] parameters = {
					new SQLiteParameter("@ItemId", DbType.String,50),
					new SQLiteParameter("@NewItemCode", DbType.String,50)};
            parameters[0].Value = ItemId;
            parameters[1].Value = NewItemCode;
            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;
            return cmd;
        }

        /// <summary>
        /// 判断该条码是否已存在
        /// </summary>
        public bool IsItemCode(string ItemCode)
        {
            // Only rows with IsDelete equal to 0 are counted; a row whose IsDelete is NULL fails
            // that comparison and is ignored. The item being edited is not excluded, so passing
            // its own current code returns true.
            string sql = " SELECT COUNT(1) FROM POS_Item WHERE IsDelete=0 AND ItemCode = @ItemCode";
            SQLiteParameter[] para = { new SQLiteParameter("@ItemCode", DbType.String, 50) };
            para[0].Value = ItemCode;
            object objCount= SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sql, para);
            int iCount = 0;
            // A null scalar counts as zero, and any count above zero means the code is already in
            // use.
            if (objCount != null)
            {
                iCount = Convert.ToInt32(objCount);
            }
            if (iCount > 0)
                return true;
            else
                return false;
        }


        /// <summary>
        /// 商品改价日志插入
        /// </summary>
        public DBSQLCommand Add(ItemChangelogMaster model)
        {
            // Builds the log insert without running it. The thirteen placeholders follow the
            // column list order, and the values below are set by array index in that same order.
            DBSQLCommand cmd = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into pos_item_changelog(");
            strSql.Append("id,storeId,IsDelete,IsUpload,itemCode,itemId,changeType,beforeChange,afterChange,remark,lastUpdateBy,lastUpdateByName,lastUpdateTime");
            strSql.Append(") values (");
            strSql.Append("@id,@storeId,@IsDelete,@IsUpload,@itemCode,@itemId,@changeType,@beforeChange,@afterChange,@remark,@lastUpdateBy,@lastUpdateByName,@lastUpdateTime");
            strSql.Append(") ");
            SQLiteParameter[] parameters = 
            {
					new SQLiteParameter("@id", DbType.String,50),
					new SQLiteParameter("@storeId", DbType.String,50),
					new SQLiteParameter("@IsDelete", DbType.Int32,8),
					new SQLiteParameter("@IsUpload", DbType.Int32,8),
					new SQLiteParameter("@itemCode", DbType.String,50),
					new SQLiteParameter("@itemId", DbType.String,50),
					new SQLiteParameter("@changeType", DbType.String,30),
					new SQLiteParameter("@beforeChange", DbType.String,200),
                    new SQLiteParameter("@afterChange", DbType.String,200),
					new SQLiteParameter("@remark", DbType.String,100),
                    new SQLiteParameter("@lastUpdateBy", DbType.String,50),
                    new SQLiteParameter("@lastUpdateByName", DbType.String,50),
					new SQLiteParameter("@lastUpdateTime", DbType.String,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.storeId;
            // IsDelete and IsUpload are always written as 0, whatever the model holds. All other
            // columns come from the model.
            parameters[2].Value = 0;
            parameters[3].Value = 0;
            parameters[4].Value = model.itemCode;
            parameters[5].Value = model.itemId;
            parameters[6].Value = model.changeType;
            parameters[7].Value = model.beforeChange;
            parameters[8].Value = model.afterChange;
            parameters[9].Value = model.remark;
            parameters[10].Value = model.lastUpdateBy;
            parameters[11].Value = model.lastUpdateByName;
            parameters[12].Value = model.lastUpdateTime;

            cmd.Sql = strSql.ToString();
            cmd.Parameters = parameters;
            return cmd;
        }



        public DataSet SysChangeItemList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner query turns changeType into display text: ItemCode, ItemPurchasePrice and
            // ItemRetailPrice each get their own label, and any other value, null included, gets
            // the fourth. strWhere filters the outer result K after 1=1, so it must start with AND
            // and can use only the seven columns the subquery selects. Its changeType conditions
            // compare against the label text, not the stored code.
            strSql.Append("SELECT * FROM (SELECT itemCode,CASE WHEN changeType='ItemCode' Then '商品条码' WHEN changeType='ItemPurchasePrice' THEN '商品进价' WHEN changeType='ItemRetailPrice' THEN '商品销售价' ELSE '商品会员价' END AS changeType,beforeChange,afterChange,remark,lastUpdateByName,lastUpdateTime  FROM pos_item_changelog)K WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Uses the same 1-based paging as elsewhere. pageSize 10 and pageIndex 2 give offset
            // 10, which returns rows 11 to 20, newest lastUpdateTime first.
            strSql.AppendFormat(" order by lastUpdateTime desc limit {0} offset {1} ",
                    pageSize, (pageIndex - 1) * pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }


        public int SysChangeItemCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder strSql = new StringBuilder();
            // Wraps the log in the same subquery as SysChangeItemList, so the same strWhere and
            // parameters yield a matching total.
            strSql.Append("SELECT count(1) FROM (SELECT itemCode,CASE WHEN changeType='ItemCode' Then '商品条码' WHEN changeType='ItemPurchasePrice' THEN '商品进价' WHEN changeType='ItemRetailPrice' THEN '商品销售价' ELSE '商品会员价' END AS changeType,beforeChange,afterChange,remark,lastUpdateByName,lastUpdateTime  FROM pos_item_changelog)as K where 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            object countValue = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            // A null scalar is reported as 0; any other result is converted to int.
            if (countValue == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(countValue);
            }
        }

    }
}
