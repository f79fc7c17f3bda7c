/*
 * Builds and runs SQLite statements for sale payment rows in POS_SalesPay and for the reports that
 * read them. Add and AddReturn only assemble a parameterised insert and return a DBSQLCommand for
 * the caller to execute. The query methods run at once and return a scalar count, a DataSet or its
 * first DataTable. The report methods come in sets of count, page and total that each rebuild the
 * same inner SQL, so a caller must pass them the same filter text and parameters for totals to
 * match pages. Report methods pick the database from dbStr, while handover and per-sale lookups go
 * through Utils.GetDataSet when CommonParam.YunVersionData is set, otherwise through the local
 * SQLHelper.
 */
using System.Text;
using System.Data.SQLite;
using System.Data;
using DrasaRia.ItemManage.Entity;
using System.Collections.Generic;
using DrasaRia.TData;
using System;
using DrasaRia.Common;
using System.Linq;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 数据访问类:POS_SalesPay
    /// </summary>
    public class SalesPayDAL
    {
        #region GetPage 分页查询
     
        /// <summary>
        /// 添加一条数据
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand Add(SalesPayMaster model)
        {
            // Builds the insert for a sale payment without running it. The caller executes the
            // returned command, so it can share a transaction with the rest of the sale.
            DBSQLCommand com = new DBSQLCommand();
            // Each value in the VALUES list is referred to by its @ name, and System.Data.SQLite
            // binds a SQLiteParameter to the placeholder with the same name. Every @ name in the
            // text therefore needs a parameter object with exactly that name in para, and spelling
            // must agree in both places.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesPay(");
            // The column list, the values list and the para array are matched by position. Adding
            // or removing a column means editing all three and renumbering every para index below.
            strSql.Append("Id,StoreId,PayAmt,POSId,PayDate,IsUpload,CreatedTime,CreatedBy,SalesId,SalesNo,LineNo,ChangeFlag,PayId,PayCode,PayName,IsDelete,PayTransId,IsSyn,PayYear,PayMonth,SalesType,StoreName,Remark,LklRemark,HandoverId,Define1,SalesTypeName,CashierId,CashierCode,CashierName,Define2,AllowPoint,mobileNo,payActAmt");
            strSql.Append(") values (");
            // IsDelete is written as the literal 0 in the SQL and has no parameter. A new payment
            // row always starts as not deleted.
            strSql.Append("@Id,@StoreId,@PayAmt,@POSId,@PayDate,@IsUpload,@CreatedTime,@CreatedBy,@SalesId,@SalesNo,@LineNo,@ChangeFlag,@PayId,@PayCode,@PayName,0,@PayTransId,@IsSyn,@PayYear,@PayMonth,@SalesType,@StoreName,@Remark,@LklRemark,@HandoverId,@Define1,@SalesTypeName,@CashierId,@CashierCode,@CashierName,@Define2,@AllowPoint,@mobileNo,@payActAmt");
            strSql.Append(") ");
            // The declared sizes are hints to the provider. Values longer than them are passed as
            // given and are not cut here.
            SQLiteParameter[] para = new SQLiteParameter[]{
					new SQLiteParameter("@Id", System.Data.DbType.String,50),
					new SQLiteParameter("@StoreId", System.Data.DbType.String,50),
					new SQLiteParameter("@PayAmt", System.Data.DbType.Decimal,8),
					new SQLiteParameter("@POSId", System.Data.DbType.String,2),
					new SQLiteParameter("@PayDate", System.Data.DbType.String,10),
					new SQLiteParameter("@IsUpload", System.Data.DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", System.Data.DbType.String,19),
					new SQLiteParameter("@CreatedBy", System.Data.DbType.String,50),
					new SQLiteParameter("@SalesId", System.Data.DbType.String,50),
					new SQLiteParameter("@SalesNo", System.Data.DbType.String,30),
					new SQLiteParameter("@LineNo", System.Data.DbType.Int32,8),
					new SQLiteParameter("@ChangeFlag", System.Data.DbType.Int32,8),
					new SQLiteParameter("@PayId", System.Data.DbType.String,50),
					new SQLiteParameter("@PayCode", System.Data.DbType.String,30),
					new SQLiteParameter("@PayName", System.Data.DbType.String,50),
					new SQLiteParameter("@PayTransId", System.Data.DbType.String,50),
					new SQLiteParameter("@IsSyn", System.Data.DbType.String,1),
					new SQLiteParameter("@PayYear", System.Data.DbType.String,4),
					new SQLiteParameter("@PayMonth", System.Data.DbType.String,7),
                    new SQLiteParameter("@SalesType", System.Data.DbType.String,1),
					new SQLiteParameter("@StoreName", System.Data.DbType.String,100),
                    new SQLiteParameter("@Remark", System.Data.DbType.String,100),
                    new SQLiteParameter("@LklRemark", System.Data.DbType.String,50),
                    new SQLiteParameter("@HandoverId", System.Data.DbType.String,50),
                    new SQLiteParameter("@Define1", System.Data.DbType.String,50),
                    new SQLiteParameter("@SalesTypeName", System.Data.DbType.String,20),
                    new SQLiteParameter("@CashierId", System.Data.DbType.String,50),
                    new SQLiteParameter("@CashierCode", System.Data.DbType.String,50),
                    new SQLiteParameter("@CashierName", System.Data.DbType.String,50),
                    new SQLiteParameter("@Define2", System.Data.DbType.String,50),
                    new SQLiteParameter("@AllowPoint", System.Data.DbType.Int32,1),
                    new SQLiteParameter("@mobileNo", System.Data.DbType.String,50),
                    new SQLiteParameter("@payActAmt", System.Data.DbType.Decimal,8)};
            // Every value is read from model, so a null model throws NullReferenceException here
            // and no command is returned.
            para[0].Value = model.Id;
            para[1].Value = model.StoreId;
            para[2].Value = model.PayAmt;
            para[3].Value = model.POSId;
            // PayDate and CreatedTime are bound as text. The reports later apply SQLite date() to
            // payDate, group on raw PayDate and sort by createdTime. These strings therefore need
            // a form that SQLite's date functions can read and that sorts in time order as plain
            // text.
            para[4].Value = model.PayDate;
            // IsUpload is forced to 0 and ignores model.IsUpload, so every sale payment starts as
            // not uploaded. AddReturn is the variant that keeps the entity's value.
            para[5].Value = 0;
            para[6].Value = model.CreatedTime;
            para[7].Value = model.CreatedBy;
            // SalesId links the payment to its POS_SalesH header. The payment list joins on it,
            // and GetYHJAmt, GetGWKAmt and GetPayCodeAmt look payments up by it. GetSalesPayList
            // matches on SalesNo instead.
            para[8].Value = model.SalesId;
            para[9].Value = model.SalesNo;
            para[10].Value = model.LineNo;
            // The payment list shows ChangeFlag through a CASE that gives '是' for 1 and '否' for 0.
            // That CASE has no ELSE, so any other value, null included, shows as null in the list.
            para[11].Value = model.ChangeFlag;
            para[12].Value = model.PayId;
            para[13].Value = model.PayCode;
            para[14].Value = model.PayName;
            // PayTransId is listed as-is in the payment report, where recharge rows fill the same
            // column with their RechargeNo.
            para[15].Value = model.PayTransId;
            // IsSyn is always stored as the string "0", not taken from the model.
            para[16].Value = "0";
            para[17].Value = model.PayYear;
            para[18].Value = model.PayMonth;
            // SalesType decides which reports pick the row up. The payment list fills
            // AllowPointName only for S, V, W and R. The handover queries select YDS and YDR, PCP,
            // SCP, FIN and FOUT, and PRECP.
            para[19].Value = model.SalesType;
            para[20].Value = model.StoreName;
            para[21].Value = model.Remark;
            para[22].Value = model.LklRemark;
            // HandoverId ties the payment to a shift handover. Every GetTTL...ByHandoverId method
            // that reads POS_SalesPay filters on this column.
            para[23].Value = model.HandoverId;
            para[24].Value = model.Define1;
            para[25].Value = model.SalesTypeName;
            para[26].Value = model.CashierId;
            para[27].Value = model.CashierCode;
            para[28].Value = model.CashierName;
            para[29].Value = model.Define2;
            // AllowPoint is written only by Add. AddReturn has no such column, so return rows get
            // the table default.
            para[30].Value = model.AllowPoint; 
            para[31].Value = model.mobileNo;
            para[32].Value = model.payActAmt;

            // The command only carries text and parameters, and no connection is opened here. Any
            // database error on insert therefore appears only when the caller executes the
            // command.
            com.Sql = strSql.ToString();
            com.Parameters = para;

            // Each call builds new parameter objects, so commands returned by repeated calls share
            // nothing and can be held and run together.
            return com;
        }

        /// <summary>
        /// 退货 新增付款记录（IsUpload 取实体的值）
        /// </summary>
        /// <returns></returns>
        public DBSQLCommand AddReturn(SalesPayMaster model)
        {
            // Builds the same kind of insert for a return payment and, like Add, does not execute
            // it. The column list, values list and para array follow Add's order up to Define2. A
            // change to a shared column has to be made in both methods by hand.
            DBSQLCommand com = new DBSQLCommand();
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into POS_SalesPay(");
            // There is no AllowPoint here, so this list has one column fewer than Add's. The para
            // indices from mobileNo onward are one lower than in Add.
            strSql.Append("Id,StoreId,PayAmt,POSId,PayDate,IsUpload,CreatedTime,CreatedBy,SalesId,SalesNo,LineNo,ChangeFlag,PayId,PayCode,PayName,IsDelete,PayTransId,IsSyn,PayYear,PayMonth,SalesType,StoreName,Remark,LklRemark,HandoverId,Define1,SalesTypeName,CashierId,CashierCode,CashierName,Define2,mobileNo,payActAmt");
            strSql.Append(") values (");
            strSql.Append("@Id,@StoreId,@PayAmt,@POSId,@PayDate,@IsUpload,@CreatedTime,@CreatedBy,@SalesId,@SalesNo,@LineNo,@ChangeFlag,@PayId,@PayCode,@PayName,0,@PayTransId,@IsSyn,@PayYear,@PayMonth,@SalesType,@StoreName,@Remark,@LklRemark,@HandoverId,@Define1,@SalesTypeName,@CashierId,@CashierCode,@CashierName,@Define2,@mobileNo,@payActAmt");
            strSql.Append(") ");
            SQLiteParameter[] para = new SQLiteParameter[]{
					new SQLiteParameter("@Id", System.Data.DbType.String,50),
					new SQLiteParameter("@StoreId", System.Data.DbType.String,50),
					new SQLiteParameter("@PayAmt", System.Data.DbType.Decimal,8),
					new SQLiteParameter("@POSId", System.Data.DbType.String,2),
					new SQLiteParameter("@PayDate", System.Data.DbType.String,10),
					new SQLiteParameter("@IsUpload", System.Data.DbType.Int32,8),
					new SQLiteParameter("@CreatedTime", System.Data.DbType.String,19),
					new SQLiteParameter("@CreatedBy", System.Data.DbType.String,50),
					new SQLiteParameter("@SalesId", System.Data.DbType.String,50),
					new SQLiteParameter("@SalesNo", System.Data.DbType.String,30),
					new SQLiteParameter("@LineNo", System.Data.DbType.Int32,8),
					new SQLiteParameter("@ChangeFlag", System.Data.DbType.Int32,8),
					new SQLiteParameter("@PayId", System.Data.DbType.String,50),
					new SQLiteParameter("@PayCode", System.Data.DbType.String,30),
					new SQLiteParameter("@PayName", System.Data.DbType.String,50),
					new SQLiteParameter("@PayTransId", System.Data.DbType.String,50),
					new SQLiteParameter("@IsSyn", System.Data.DbType.String,1),
					new SQLiteParameter("@PayYear", System.Data.DbType.String,4),
					new SQLiteParameter("@PayMonth", System.Data.DbType.String,7),
                    new SQLiteParameter("@SalesType", System.Data.DbType.String,1),
					new SQLiteParameter("@StoreName", System.Data.DbType.String,100),
                    new SQLiteParameter("@Remark", System.Data.DbType.String,100),
                    new SQLiteParameter("@LklRemark", System.Data.DbType.String,50),
                    new SQLiteParameter("@HandoverId", System.Data.DbType.String,50),
                    new SQLiteParameter("@Define1", System.Data.DbType.String,50),
                    new SQLiteParameter("@SalesTypeName", System.Data.DbType.String,20),
                    new SQLiteParameter("@CashierId", System.Data.DbType.String,50),
                    new SQLiteParameter("@CashierCode", System.Data.DbType.String,50),
                    new SQLiteParameter("@CashierName", System.Data.DbType.String,50),
                    new SQLiteParameter("@Define2", System.Data.DbType.String,50),
                    new SQLiteParameter("@mobileNo", System.Data.DbType.String,50),
                    new SQLiteParameter("@payActAmt", System.Data.DbType.Decimal,20)
            };
            para[0].Value = model.Id;
            para[1].Value = model.StoreId;
            para[2].Value = model.PayAmt;
            para[3].Value = model.POSId;
            para[4].Value = model.PayDate;
            // IsUpload is copied from the model, unlike Add, which always writes 0.
            para[5].Value = model.IsUpload;
            para[6].Value = model.CreatedTime;
            para[7].Value = model.CreatedBy;
            para[8].Value = model.SalesId;
            para[9].Value = model.SalesNo;
            para[10].Value = model.LineNo;
            para[11].Value = model.ChangeFlag;
            para[12].Value = model.PayId;
            para[13].Value = model.PayCode;
            para[14].Value = model.PayName;
            para[15].Value = model.PayTransId;
            // IsSyn is still forced to "0", the same as in Add.
            para[16].Value = "0";
            para[17].Value = model.PayYear;
            para[18].Value = model.PayMonth;
            para[19].Value = model.SalesType;
            para[20].Value = model.StoreName;
            para[21].Value = model.Remark;
            para[22].Value = model.LklRemark;
            para[23].Value = model.HandoverId;
            para[24].Value = model.Define1;
            para[25].Value = model.SalesTypeName;
            para[26].Value = model.CashierId;
            para[27].Value = model.CashierCode;
            para[28].Value = model.CashierName;
            para[29].Value = model.Define2;
            // Index 30 is mobileNo here. In Add the same index holds AllowPoint, because the
            // column lists differ.
            para[30].Value = model.mobileNo;
            // payActAmt is the last entry, at index 31. That gives 32 parameters here against 33
            // in Add, and assigning an index above 31 in this array throws
            // IndexOutOfRangeException.
            para[31].Value = model.payActAmt;

            com.Sql = strSql.ToString();
            com.Parameters = para;

            return com;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Counts the rows of the union that GetListByPage pages through and GetTTLCountDT
            // sums. Passing the same strWhere and parameter to all three gives a row count, pages
            // and a total that agree. The union text is repeated in each method, so a column added
            // to one copy must be added to the others, or a filter that names it fails with no
            // such column.
            StringBuilder strSql = new StringBuilder();
            // UNION, not UNION ALL, merges payment rows and recharge-ledger rows. A payment row
            // and a recharge row that agree on every selected column count once. Both halves must
            // keep the same column count and order.
            strSql.Append(@"select count(1) from (SELECT s.StaffName,s.StaffCode,P.PayTransId,P.POSId,date(P.payDate) payDate,serialNum,P.salesNo,P.PayAmt,P.PayName,P.Remark,CASE ChangeFlag WHEN 0 THEN '否' WHEN 1 THEN '是' END AS 'ChangeFlag','' None,
                                          case when p.allowPoint=1 and p.salestype in('S','V','W','R') then  '是' when p.allowPoint=0 and p.salestype in('S','V','W','R') then '否' else 	'-' end as AllowPointName,P.createdTime as createdTime 
                                          FROM POS_SalesPay P Left Join POS_SalesH H On P.SalesId = H.Id left join POS_Staff s on p.CreatedBy=s.Id  WHERE P.IsDelete=0 union SELECT b.StaffName StaffName,
	                                      b.StaffCode StaffCode,c.RechargeNo PayTransId,c.POSId POSId,date( c.RechargeDate ) payDate,d.serialNum,d.salesNo,c.RechargeAmt PayAmt,e.PayName PayName,
	                                      c.Remark Remark,'否' AS 'ChangeFlag','' None,'否' AS AllowPointName,c.createdTime as createdTime
                                          FROM POS_CustRechargeLedger c LEFT JOIN POS_SalesH d ON c.SalesId = d.Id LEFT JOIN POS_Staff b ON c.CreatedBy = b.Id LEFT JOIN POS_Payment e on c.PayId = e.id where c.IsDelete = 0) pc where 1=1  ");
            // strWhere is appended as raw SQL after "where 1=1". It must begin with " and" and may
            // only name the outer pc columns, such as payDate, PayName, POSId or createdTime.
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Values that strWhere refers to as @names are bound from the parameter array. The
                // names in the filter text and in the array have to match one to one.
                strSql.Append(strWhere);
            }
            object rowCount = null;
            // A non-empty dbStr other than "XTK" selects a store database. An empty or null dbStr,
            // or "XTK", uses the local database.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                // LSHelper.LSConnectionString is static and is set just before GetInstance. The
                // target database is whatever was set last, so the assignment must stay directly
                // before the call.
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                rowCount = LSHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }
            else
            {
                // On the local path LSHelper.LSConnectionString is not changed, so it still holds
                // whatever store the last store query set.
                rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }
           
            // An empty result returns 0 instead of throwing. Any non-null scalar goes through
            // Convert.ToInt32.
            if (rowCount == null)
            {
                return 0;
            }
            else
            {
                // count(1) gives an integer scalar. Convert.ToInt32 throws OverflowException if
                // that value is above Int32.MaxValue.
                return Convert.ToInt32(rowCount);
            }
        }

        /// <summary>
        /// 采购销存变动-获取记录总数
        /// </summary>
        public int GetPurchaseSalesDepositCount(string search, string startTime, string endTime, string dbStr, bool isAll)
        {
            // Counts the item rows that GetPurchaseSalesDepositPage returns over all pages for the
            // same search, times and isAll flag. It wraps a copy of that page query's per-item
            // select in "select count(*) FROM (...) z". When isAll is true, items come from
            // pos_item, so items without ledger rows count as well. Otherwise only items with
            // ledger rows inside the period count.
            StringBuilder strSql = new StringBuilder();
            // The parameter array is built inside each branch, because @search exists only when a
            // search text is given.
            SQLiteParameter[] parameter = null;
            // Counts the grouped subquery, so the result is the number of item rows the report
            // would show, not the number of ledger rows.
            strSql.Append("select count(*) FROM ");
            // 商品档案查询 true
            if (isAll)
            {
                // QcQty is the opening quantity: current stock, minus ledger quantity after the
                // end time, minus ledger quantity inside the period. Example: stock 50, 5 after
                // the end, 12 in the period gives 50 - 5 - 12 = 33.
                strSql.Append(@"(select re.StoreName,i.ItemName,i.ItemCode,c.CateName,(ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0)-ifnull(lsqtyb_1.lsQty_1,0))*1.0 QcQty,
                            rkqtyb.rkbQty RkQty,rkqtyb.rkbAmt RkAmt,ckqtyb.ckbQty CkQty,ckqtyb.ckbAmt CkAmt,xsqtyb.xsbQty XsQty,xsqtyb.xsbAmt XsAmt,pdqtyb.pdbQty PdQty,pdqtyb.pdbAmt PdAmt,
                            jfqtyb.jfbQty JfQty,jfqtyb.jfbAmt JfAmt,tzqtyb.tzbQty TzQty,tzqtyb.tzbAmt TzAmt,
                            qtqtyb.qtbQty QtQty,qtqtyb.qtbAmt QtAmt,
                            (ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*1.0 JyQty,
                            ((ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*ifnull(lsqtyb_2.PurchasePrice,0))*1.0 JyAmt
                            from pos_item i
                            left join POS_StockLedger l on l.itemid=i.id
                            LEFT JOIN POS_Stock s on i.id=s.ItemId
                            left join pos_store re on i.StoreId=re.id
                            left join POS_Category c on i.CategoryId=c.id
                             --入库数量/入库金额
                            left join 
                            (
                            select sum( ck.rkbQty1 ) rkbQty,sum( ck.rkbAmt1 ) rkbAmt,ck.ItemId,ck.TransNo from  
                            (
                            select sum(Qty) rkbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end rkbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='I' OR TransType='PR')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) rkqtyb on l.ItemId=rkqtyb.ItemId
                            --出库数量/出库金额
                            left join 
                            (
                            select sum( ck.ckbQty1 ) ckbQty,sum( ck.ckbAmt1 ) ckbAmt,ck.ItemId,ck.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) ckbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end ckbAmt1,ItemId,TransNo from POS_StockLedger where TransType='RO'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) ckqtyb on l.ItemId=ckqtyb.ItemId
                            --销售数量/销售金额
                            left join 
                            (
                            select sum( xs.xsbQty1 ) xsbQty,sum( xs.xsbAmt1 ) xsbAmt,xs.ItemId,xs.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) xsbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end xsbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='S' OR TransType='R' OR TransType='V' OR TransType='W')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) xs GROUP BY  xs.ItemId
                            ) xsqtyb on l.ItemId=xsqtyb.ItemId
                            --盘点数量/盘点金额
                            left join 
                            (
                            select sum( pd.pdbQty1 ) pdbQty,sum( pd.pdbAmt1 ) pdbAmt,pd.ItemId,pd.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) pdbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end pdbAmt1,ItemId,TransNo from POS_StockLedger where TransType='PD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) pd GROUP BY  pd.ItemId
                            ) pdqtyb on l.ItemId=pdqtyb.ItemId
                            --积分兑换数量/积分兑换金额
                            left join 
                            (
                            select sum( jf.jfbQty1 ) jfbQty,sum( jf.jfbAmt1 ) jfbAmt,jf.ItemId,jf.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) jfbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end jfbAmt1,ItemId,TransNo from POS_StockLedger where TransType='Ex'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) jf GROUP BY  jf.ItemId
                            ) jfqtyb on l.ItemId=jfqtyb.ItemId
                            --调整数量/调整金额
                            left join 
                            (
                            select sum( tz.tzbQty1 ) tzbQty,sum( tz.tzbAmt1 ) tzbAmt,tz.ItemId,tz.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) tzbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end tzbAmt1,ItemId,TransNo from POS_StockLedger where TransType='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) tz GROUP BY  tz.ItemId
                            ) tzqtyb on l.ItemId=tzqtyb.ItemId
                            --其他数量/其他金额
                            left join 
                            (
                            select sum( qt.qtbQty1 ) qtbQty,sum( qt.qtbAmt1 ) qtbAmt,qt.ItemId,qt.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) qtbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end qtbAmt1,ItemId,TransNo from POS_StockLedger 
                            where TransType!='I' and TransType!='PR' and
                            TransType!='S' and TransType!='R' and TransType!='V' and TransType!='W' and
                            TransType!='PD' and TransType!='RO' and TransType!='Ex'  and TransType!='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) qt GROUP BY  qt.ItemId
                            ) qtqtyb on l.ItemId=qtqtyb.ItemId 
                            --结束时间~当天时间23:59:59的所有流水数量
							LEFT JOIN
							(
								SELECT sum(Qty) lsQty,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@EndTime and  TransTime <= datetime(CURRENT_TIMESTAMP,'localtime')
                                GROUP BY ItemId
							) lsqtyb on l.ItemId = lsqtyb.ItemId
                            LEFT JOIN
							(
								SELECT sum(Qty) lsQty_1,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@StartTime and TransTime <= @EndTime
								GROUP BY ItemId
							) lsqtyb_1 on l.ItemId = lsqtyb_1.ItemId
                            LEFT JOIN
							(
								select 0 lsQty_2,0 lsAmt,sl.ItemId ItemId,sl.TransNo TransNo,i.PurchasePrice PurchasePrice from POS_StockLedger sl
								left join pos_Item i on i.id=sl.ItemId
								where sl.TransTime>=@StartTime and sl.TransTime <= @EndTime
								GROUP BY sl.ItemId
							) lsqtyb_2 on l.ItemId = lsqtyb_2.ItemId
                            where 1==1  ");
                // @search is wrapped as %search%, as in GetPurchaseSalesDepositPage, so the count
                // matches the listed rows. '^' is the LIKE escape character.
                if (!string.IsNullOrEmpty(search))
                {
                    // @StartTime is the lower bound of every movement subquery. @EndTime is the
                    // upper bound of the period and also the lower bound of the after-period
                    // subquery lsqtyb, which runs up to the current local time.
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50),
                        new SQLiteParameter("@search", System.Data.DbType.String,50)
                    };
                    // The times are bound as strings and compared with TransTime as text. If
                    // TransTime holds a date and a time, an endTime given as a bare date sorts
                    // before every timestamp of that day, and that day's movements fall outside
                    // the period.
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                    parameter[2].Value = "%" + search + "%";
                    // In this branch l is the ledger row left-joined to each item. An item with no
                    // ledger row has a null l.ItemName and l.ItemCode, so it drops out as soon as
                    // a search text is given.
                    strSql.Append(" and ( l.ItemName like @search ESCAPE '^' OR l.ItemCode like @search ESCAPE '^' ) ");
                }
                else
                {
                    // Without a search only the two time parameters are passed. The LIKE clause
                    // that names @search is appended only in the other branch, so the text never
                    // refers to a parameter that is missing.
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50)
                     };
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                }
                // One row per item id, because the ledger join can give many rows per item.
                strSql.Append(" GROUP BY i.id) z ");
            }
            // 商品档案查询 false
            else
            {
                // In this branch the rows come from POS_StockLedger, and the final WHERE also
                // limits ledger rows to the period. Items with no movement between the two times
                // do not appear.
                strSql.Append(@"(select re.StoreName,l.ItemName,l.ItemCode,l.CateName,(ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0)-ifnull(lsqtyb_1.lsQty_1,0))*1.0 QcQty,
                            rkqtyb.rkbQty RkQty,rkqtyb.rkbAmt RkAmt,ckqtyb.ckbQty CkQty,ckqtyb.ckbAmt CkAmt,xsqtyb.xsbQty XsQty,xsqtyb.xsbAmt XsAmt,pdqtyb.pdbQty PdQty,pdqtyb.pdbAmt PdAmt,
                            jfqtyb.jfbQty JfQty,jfqtyb.jfbAmt JfAmt,tzqtyb.tzbQty TzQty,tzqtyb.tzbAmt TzAmt,
                            qtqtyb.qtbQty QtQty,qtqtyb.qtbAmt QtAmt,
                            (ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*1.0 JyQty,
                            ((ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*ifnull(lsqtyb_2.PurchasePrice,0))*1.0 JyAmt
                            from POS_StockLedger l
                            LEFT JOIN POS_Stock s on l.ItemId=s.ItemId
                            left join pos_store re on l.StoreId=re.id
                             --入库数量/入库金额
                            left join 
                            (
                            select sum( ck.rkbQty1 ) rkbQty,sum( ck.rkbAmt1 ) rkbAmt,ck.ItemId,ck.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) rkbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end rkbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='I' OR TransType='PR')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) rkqtyb on l.ItemId=rkqtyb.ItemId
                            --出库数量/出库金额
                            left join 
                            (
                            select sum( ck.ckbQty1 ) ckbQty,sum( ck.ckbAmt1 ) ckbAmt,ck.ItemId,ck.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) ckbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end ckbAmt1,ItemId,TransNo from POS_StockLedger where TransType='RO'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) ckqtyb on l.ItemId=ckqtyb.ItemId
                            --销售数量/销售金额
                            left join 
                            (
                            select sum( xs.xsbQty1 ) xsbQty,sum( xs.xsbAmt1 ) xsbAmt,xs.ItemId,xs.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) xsbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end xsbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='S' OR TransType='R' OR TransType='V' OR TransType='W')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) xs GROUP BY  xs.ItemId
                            ) xsqtyb on l.ItemId=xsqtyb.ItemId
                            --盘点数量/盘点金额
                            left join 
                            (
                            select sum( pd.pdbQty1 ) pdbQty,sum( pd.pdbAmt1 ) pdbAmt,pd.ItemId,pd.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) pdbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end pdbAmt1,ItemId,TransNo from POS_StockLedger where TransType='PD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) pd GROUP BY  pd.ItemId
                            ) pdqtyb on l.ItemId=pdqtyb.ItemId
                            --积分兑换数量/积分兑换金额
                            left join 
                            (
                            select sum( jf.jfbQty1 ) jfbQty,sum( jf.jfbAmt1 ) jfbAmt,jf.ItemId,jf.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) jfbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end jfbAmt1,ItemId,TransNo from POS_StockLedger where TransType='Ex'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) jf GROUP BY  jf.ItemId
                            ) jfqtyb on l.ItemId=jfqtyb.ItemId
                            --调整数量/调整金额
                            left join 
                            (
                            select sum( tz.tzbQty1 ) tzbQty,sum( tz.tzbAmt1 ) tzbAmt,tz.ItemId,tz.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) tzbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end tzbAmt1,ItemId,TransNo from POS_StockLedger where TransType='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) tz GROUP BY  tz.ItemId
                            ) tzqtyb on l.ItemId=tzqtyb.ItemId
                            --其他数量/其他金额
                            left join 
                            (
                            select sum( qt.qtbQty1 ) qtbQty,sum( qt.qtbAmt1 ) qtbAmt,qt.ItemId,qt.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) qtbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end qtbAmt1,ItemId,TransNo from POS_StockLedger 
                            where TransType!='I' and TransType!='PR' and
                            TransType!='S' and TransType!='R' and TransType!='V' and TransType!='W' and
                            TransType!='PD' and TransType!='RO' and TransType!='Ex'  and TransType!='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) qt GROUP BY  qt.ItemId
                            ) qtqtyb on l.ItemId=qtqtyb.ItemId 
                            --结束时间~当天时间23:59:59的所有流水数量
							LEFT JOIN
							(
								SELECT sum(Qty) lsQty,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@EndTime and  TransTime <= datetime(CURRENT_TIMESTAMP,'localtime')
                                GROUP BY ItemId
							) lsqtyb on l.ItemId = lsqtyb.ItemId
                            LEFT JOIN
							(
								SELECT sum(Qty) lsQty_1,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@StartTime and TransTime <= @EndTime
								GROUP BY ItemId
							) lsqtyb_1 on l.ItemId = lsqtyb_1.ItemId
                            LEFT JOIN
							(
								select 0 lsQty_2,0 lsAmt,sl.ItemId ItemId,sl.TransNo TransNo,i.PurchasePrice PurchasePrice from POS_StockLedger sl
								left join pos_Item i on i.id=sl.ItemId
								where sl.TransTime>=@StartTime and sl.TransTime <= @EndTime
								GROUP BY sl.ItemId
							) lsqtyb_2 on l.ItemId = lsqtyb_2.ItemId
                            where 1==1 and  TransTime >= @StartTime  and TransTime <= @EndTime  ");
                // The non-isAll branch binds the same parameters as the isAll branch in the same
                // order. Only the SQL around them differs.
                if (!string.IsNullOrEmpty(search))
                {
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50),
                        new SQLiteParameter("@search", System.Data.DbType.String,50)
                    };
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                    parameter[2].Value = "%" + search + "%";
                    // Here the ledger table drives the query, so the search matches the item name
                    // or code as stored on the ledger rows, not on pos_item.
                    strSql.Append(" and ( l.ItemName like @search ESCAPE '^' OR l.ItemCode like @search ESCAPE '^' ) ");
                }
                else
                {
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50)
                     };
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                }
                // Groups by ledger ItemId, so there is one row per item that has movements in the
                // period.
                strSql.Append(" GROUP BY l.ItemId) z ");
            }
            object rowCount = null;
            // The test against "XTK" is an ordinal, case-sensitive string comparison. A value such
            // as "xtk" is therefore treated as a store key and passed to
            // Utils.GetXTKConnectionString.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                rowCount = LSHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }
            else
            {
                rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }

            // count(*) over a subquery always returns one row, giving 0 when nothing matches. This
            // null branch only covers a helper that returns null.
            if (rowCount == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(rowCount);
            }
        }


        /// <summary>
        /// 获取记录总数二级
        /// </summary>
        public int GetRecordCountForPaySummary(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Pairs with GetListByPageForPayDaySummary, which reads the same union of POS_SalesPay
            // rows and RCA recharge rows. That page query groups by PayName and PayDate, while
            // this count groups by PayDate and PayId.
            StringBuilder strSql = new StringBuilder();
            // This inner query has no IsDelete filter, unlike GetRecordCountForPayCount. It must
            // stay in line with GetListByPageForPayDaySummary.
            strSql.Append("select count(1) FROM  (SELECT  PayId,PayDate From  POS_SalesPay    UNION ALL SELECT PayId, RechargeDate AS PayDate FROM POS_CustRechargeLedger WHERE RechargeTYPE='RCA') K  WHERE 1=1   ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere must start with " and" and may only use the K columns PayId and
                // PayDate.
                strSql.Append(strWhere);
                // The GROUP BY is added only when a filter is given. Without one, count(1) counts
                // raw rows instead of day and pay-type groups.
                strSql.Append(" Group by PayDate,PayId ");
            }
            object rowCount = null;
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                rowCount = LSHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }
            else
            {
                rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }
          
            // When a filter adds the GROUP BY and no row matches, the grouped query yields no row
            // at all, unlike a plain count(1), which yields 0. If the helper returns null in that
            // case, this branch turns it into 0.
            if (rowCount == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(rowCount);
            }
        }
        /// <summary>
        /// 收款明细获取记录总数
        /// </summary>
        public int GetRecordCountForPayCount(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Counts non-deleted POS_SalesPay rows, or their day and pay-type groups when a filter
            // is given. Recharge-ledger rows play no part here, unlike the summary count above.
            StringBuilder strSql = new StringBuilder();
            // The parenthesis of the K subquery is left open, so the filter and the GROUP BY that
            // follow are placed inside it.
            strSql.Append("select count(1) FROM  (Select id From  POS_SalesPay  WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The filter is placed inside the K subquery, before the closing parenthesis, so
                // it can use any POS_SalesPay column.
                strSql.Append(strWhere);
                // The GROUP BY is added only together with a filter. Without a filter, every
                // non-deleted payment row counts.
                strSql.Append(" Group by PayDate,PayId ");
            }
            // Closes K whether or not a filter was added, and the outer count then counts what K
            // produced. Example: five rows on two days with one PayId each count 2 with a filter
            // and 5 without one.
            strSql.Append(" ) K ");
            object rowCount = null;
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                rowCount = LSHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }
            else
            {
                rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameter);
            }
            if (rowCount == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(rowCount);
            }
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string dbStr)
        {
            // Returns one page of the combined payment and recharge list. In a SQLite UNION the
            // result column names come from the first SELECT, so callers read StaffName,
            // StaffCode, PayTransId, POSId, payDate, serialNum, salesNo, PayAmt, PayName, Remark,
            // ChangeFlag, None, AllowPointName and createdTime.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select * from (SELECT s.StaffName,s.StaffCode,P.PayTransId,P.POSId,date(P.payDate) payDate,serialNum,P.salesNo,P.PayAmt,P.PayName,P.Remark,CASE ChangeFlag WHEN 0 THEN '否' WHEN 1 THEN '是' END AS 'ChangeFlag','' None,
                                          case when p.allowPoint=1 and p.salestype in('S','V','W','R') then  '是' when p.allowPoint=0 and p.salestype in('S','V','W','R') then '否' else 	'-' end as AllowPointName,P.createdTime as createdTime  
                                          FROM POS_SalesPay P Left Join POS_SalesH H On P.SalesId = H.Id left join POS_Staff s on p.CreatedBy=s.Id  WHERE P.IsDelete=0 union SELECT b.StaffName StaffName,
	                                      b.StaffCode StaffCode,c.RechargeNo PayTransId,c.POSId POSId,date( c.RechargeDate ) payDate,d.serialNum,d.salesNo,c.RechargeAmt PayAmt,e.PayName PayName,
	                                      c.Remark Remark,'否' AS 'ChangeFlag','' None,'否' AS AllowPointName,c.createdTime as createdTime
                                          FROM POS_CustRechargeLedger c LEFT JOIN POS_SalesH d ON c.SalesId = d.Id LEFT JOIN POS_Staff b ON c.CreatedBy = b.Id LEFT JOIN POS_Payment e on c.PayId = e.id where c.IsDelete = 0) pc where 1=1  ");
            // The filter is placed after "where 1=1" and before the ORDER BY and LIMIT that
            // follow. It must not bring its own ordering or limit clause.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // pageIndex is 1-based: offset = (pageIndex - 1) * pageSize. Example: pageSize 20,
            // pageIndex 3 gives limit 20 offset 40. pageSize and the offset are formatted straight
            // into the SQL text.
            strSql.AppendFormat(" order by pc.createdTime desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            // Each call sets LSHelper.LSConnectionString again when dbStr names a store. A count
            // call and its page call reach the same store only if both get the same dbStr.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }else
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 采购销存变动-分页获取数据列表
        /// </summary>
        public DataSet GetPurchaseSalesDepositPage(string search, int pageSize, int pageIndex, string startTime, string endTime, string dbStr, bool isAll)
        {
            StringBuilder strSql = new StringBuilder();
            // In each movement subquery below, a group whose ttlAmt is null or 0 is priced as (sum
            // of Qty × ItemCostPrice) − (sum of freeQty × ItemCostPrice). Example: Qty 10, freeQty
            // 2 and cost 3 give 30 − 6 = 24. Otherwise sum(ttlAmt) is used. The closing figures
            // work the same way: stock 50 with 5 moved after the end time gives JyQty 45, and with
            // PurchasePrice 2 that gives JyAmt 90.
            SQLiteParameter[] parameter = null;
            // 商品档案查询 true
            if (isAll)
            {
                // Missing movement sums become 0 through ifnull. Amounts are rounded to 2
                // decimals, and quantities are multiplied by 1.0 so SQLite returns real numbers.
                strSql.Append(@"select re.StoreName,i.ItemName,i.ItemCode,c.CateName,(ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0)-ifnull(lsqtyb_1.lsQty_1,0))*1.0 QcQty,
                            ifnull(rkqtyb.rkbQty,0)*1.0 RkQty,round(ifnull(rkqtyb.rkbAmt,0)*1.0,2) RkAmt,ifnull(ckqtyb.ckbQty,0)*1.0 CkQty,round(ifnull(ckqtyb.ckbAmt,0)*1.0,2) CkAmt,ifnull(xsqtyb.xsbQty,0)*1.0 XsQty,round(ifnull(xsqtyb.xsbAmt,0)*1.0,2) XsAmt,ifnull(pdqtyb.pdbQty,0)*1.0 PdQty,round(ifnull(pdqtyb.pdbAmt,0)*1.0,2) PdAmt,
                            ifnull(tzqtyb.tzbQty,0)*1.0 TzQty,round(ifnull(tzqtyb.tzbAmt,0)*1.0,2) TzAmt,
                            ifnull(qtqtyb.qtbQty,0)*1.0 QtQty,round(ifnull(qtqtyb.qtbAmt,0)*1.0,2) QtAmt,
                            (ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*1.0 JyQty,
                            ((ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*ifnull(lsqtyb_2.PurchasePrice,0))*1.0 JyAmt
                            from pos_item i
                            left join POS_StockLedger l on l.itemid=i.id
                            LEFT JOIN POS_Stock s on i.id=s.ItemId
                            left join pos_store re on i.StoreId=re.id
                            left join POS_Category c on i.CategoryId=c.id
                            --入库数量/入库金额
                            left join 
                            (
                            select sum( ck.rkbQty1 ) rkbQty,sum( ck.rkbAmt1 ) rkbAmt,ck.ItemId,ck.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) rkbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end rkbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='I' OR TransType='PR')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) rkqtyb on l.ItemId=rkqtyb.ItemId
                            --出库数量/出库金额
                            left join 
                            (
                            select sum( ck.ckbQty1 ) ckbQty,sum( ck.ckbAmt1 ) ckbAmt,ck.ItemId,ck.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) ckbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end ckbAmt1,ItemId,TransNo from POS_StockLedger where TransType='RO'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) ckqtyb on l.ItemId=ckqtyb.ItemId
                            --销售数量/销售金额
                            left join 
                            (
                            select sum( xs.xsbQty1 ) xsbQty,sum( xs.xsbAmt1 ) xsbAmt,xs.ItemId,xs.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) xsbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end xsbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='S' OR TransType='R' OR TransType='V' OR TransType='W')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) xs GROUP BY  xs.ItemId
                            ) xsqtyb on l.ItemId=xsqtyb.ItemId
                            --盘点数量/盘点金额
                            left join 
                            (
                            select sum( pd.pdbQty1 ) pdbQty,sum( pd.pdbAmt1 ) pdbAmt,pd.ItemId,pd.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) pdbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end pdbAmt1,ItemId,TransNo from POS_StockLedger where TransType='PD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) pd GROUP BY  pd.ItemId
                            ) pdqtyb on l.ItemId=pdqtyb.ItemId
                            --积分兑换数量/积分兑换金额
                            left join 
                            (
                            select sum( jf.jfbQty1 ) jfbQty,sum( jf.jfbAmt1 ) jfbAmt,jf.ItemId,jf.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) jfbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end jfbAmt1,ItemId,TransNo from POS_StockLedger where TransType='Ex'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) jf GROUP BY  jf.ItemId
                            ) jfqtyb on l.ItemId=jfqtyb.ItemId
                            --调整数量/调整金额
                            left join 
                            (
                            select sum( tz.tzbQty1 ) tzbQty,sum( tz.tzbAmt1 ) tzbAmt,tz.ItemId,tz.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) tzbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end tzbAmt1,ItemId,TransNo from POS_StockLedger where TransType='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) tz GROUP BY  tz.ItemId
                            ) tzqtyb on l.ItemId=tzqtyb.ItemId
                            --其他数量/其他金额
                            left join 
                            (
                            select sum( qt.qtbQty1 ) qtbQty,sum( qt.qtbAmt1 ) qtbAmt,qt.ItemId,qt.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) qtbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end qtbAmt1,ItemId,TransNo from POS_StockLedger 
                            where TransType!='I' and TransType!='PR' and
                            TransType!='S' and TransType!='R' and TransType!='V' and TransType!='W' and
                            TransType!='PD' and TransType!='RO' and TransType!='Ex'  and TransType!='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) qt GROUP BY  qt.ItemId
                            ) qtqtyb on l.ItemId=qtqtyb.ItemId 
                            --结束时间~当天时间23:59:59的所有流水数量
							LEFT JOIN
							(
								SELECT sum(Qty) lsQty,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@EndTime and  TransTime <= datetime(CURRENT_TIMESTAMP,'localtime')
                                GROUP BY ItemId
							) lsqtyb on l.ItemId = lsqtyb.ItemId
                            LEFT JOIN
							(
								SELECT sum(Qty) lsQty_1,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@StartTime and TransTime <= @EndTime
								GROUP BY ItemId
							) lsqtyb_1 on l.ItemId = lsqtyb_1.ItemId
                            LEFT JOIN
							(
								select 0 lsQty_2,0 lsAmt,sl.ItemId ItemId,sl.TransNo TransNo,i.PurchasePrice PurchasePrice from POS_StockLedger sl
								left join pos_Item i on i.id=sl.ItemId
								where sl.TransTime>=@StartTime and sl.TransTime <= @EndTime
								GROUP BY sl.ItemId
							) lsqtyb_2 on l.ItemId = lsqtyb_2.ItemId
                            where 1==1 ");
                // A search text adds a LIKE condition on item name or code. An empty or null
                // search lists every item that the branch would otherwise return.
                if (!string.IsNullOrEmpty(search))
                {
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50),
                        new SQLiteParameter("@search", System.Data.DbType.String,50)
                    };
                    // startTime and endTime go into every subquery through these two parameters,
                    // so one pair of values sets the whole period.
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                    // The search text is wrapped as %search% for a contains match. '%', '_' and
                    // '^' inside it are not escaped here.
                    parameter[2].Value = "%" + search + "%";
                    // As in the count query, l is the left-joined ledger row in the isAll branch.
                    // Items without ledger rows vanish from the page once a search is given, and
                    // the count shrinks the same way.
                    strSql.Append(" and ( l.ItemName like @search ESCAPE '^' OR l.ItemCode like @search ESCAPE '^' ) ");
                }
                else
                {
                    // No @search parameter is created, and the SQL built in this branch never
                    // names one.
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50)
                     };
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                }
                // The paging clause follows GROUP BY, so limit and offset count items, not ledger
                // rows. There is no ORDER BY, so the row order on each page is whatever SQLite
                // produces.
                strSql.AppendFormat(" GROUP BY i.id limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            }
            // 商品档案查询 false
            else
            {
                strSql.Append(@"select re.StoreName,l.ItemName,l.ItemCode,l.CateName,(ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0)-ifnull(lsqtyb_1.lsQty_1,0))*1.0 QcQty,
                            ifnull(rkqtyb.rkbQty,0)*1.0 RkQty,round(ifnull(rkqtyb.rkbAmt,0)*1.0,2) RkAmt,ifnull(ckqtyb.ckbQty,0)*1.0 CkQty,round(ifnull(ckqtyb.ckbAmt,0)*1.0,2) CkAmt,ifnull(xsqtyb.xsbQty,0)*1.0 XsQty,round(ifnull(xsqtyb.xsbAmt,0)*1.0,2) XsAmt,ifnull(pdqtyb.pdbQty,0)*1.0 PdQty,round(ifnull(pdqtyb.pdbAmt,0)*1.0,2) PdAmt,
                            ifnull(tzqtyb.tzbQty,0)*1.0 TzQty,round(ifnull(tzqtyb.tzbAmt,0)*1.0,2) TzAmt,
                            ifnull(qtqtyb.qtbQty,0)*1.0 QtQty,round(ifnull(qtqtyb.qtbAmt,0)*1.0,2) QtAmt,
                            (ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*1.0 JyQty,
                            ((ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*ifnull(lsqtyb_2.PurchasePrice,0))*1.0 JyAmt
                            from POS_StockLedger l
                            LEFT JOIN POS_Stock s on l.ItemId=s.ItemId
                            left join pos_store re on l.StoreId=re.id
                            --入库数量/入库金额
                            left join 
                            (
                            select sum( ck.rkbQty1 ) rkbQty,sum( ck.rkbAmt1 ) rkbAmt,ck.ItemId,ck.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) rkbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end rkbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='I' OR TransType='PR')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) rkqtyb on l.ItemId=rkqtyb.ItemId
                            --出库数量/出库金额
                            left join 
                            (
                            select sum( ck.ckbQty1 ) ckbQty,sum( ck.ckbAmt1 ) ckbAmt,ck.ItemId,ck.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) ckbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end ckbAmt1,ItemId,TransNo from POS_StockLedger where TransType='RO'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) ckqtyb on l.ItemId=ckqtyb.ItemId
                            --销售数量/销售金额
                            left join 
                            (
                            select sum( xs.xsbQty1 ) xsbQty,sum( xs.xsbAmt1 ) xsbAmt,xs.ItemId,xs.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) xsbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end xsbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='S' OR TransType='R' OR TransType='V' OR TransType='W')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) xs GROUP BY  xs.ItemId
                            ) xsqtyb on l.ItemId=xsqtyb.ItemId
                            --盘点数量/盘点金额
                            left join 
                            (
                            select sum( pd.pdbQty1 ) pdbQty,sum( pd.pdbAmt1 ) pdbAmt,pd.ItemId,pd.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) pdbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end pdbAmt1,ItemId,TransNo from POS_StockLedger where TransType='PD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) pd GROUP BY  pd.ItemId
                            ) pdqtyb on l.ItemId=pdqtyb.ItemId
                            --积分兑换数量/积分兑换金额
                            left join 
                            (
                            select sum( jf.jfbQty1 ) jfbQty,sum( jf.jfbAmt1 ) jfbAmt,jf.ItemId,jf.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) jfbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end jfbAmt1,ItemId,TransNo from POS_StockLedger where TransType='Ex'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) jf GROUP BY  jf.ItemId
                            ) jfqtyb on l.ItemId=jfqtyb.ItemId
                            --调整数量/调整金额
                            left join 
                            (
                            select sum( tz.tzbQty1 ) tzbQty,sum( tz.tzbAmt1 ) tzbAmt,tz.ItemId,tz.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) tzbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end tzbAmt1,ItemId,TransNo from POS_StockLedger where TransType='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) tz GROUP BY  tz.ItemId
                            ) tzqtyb on l.ItemId=tzqtyb.ItemId
                            --其他数量/其他金额
                            left join 
                            (
                            select sum( qt.qtbQty1 ) qtbQty,sum( qt.qtbAmt1 ) qtbAmt,qt.ItemId,qt.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) qtbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else sum(ttlAmt) end qtbAmt1,ItemId,TransNo from POS_StockLedger 
                            where TransType!='I' and TransType!='PR' and
                            TransType!='S' and TransType!='R' and TransType!='V' and TransType!='W' and
                            TransType!='PD' and TransType!='RO' and TransType!='Ex'  and TransType!='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) qt GROUP BY  qt.ItemId
                            ) qtqtyb on l.ItemId=qtqtyb.ItemId 
                            --结束时间~当天时间23:59:59的所有流水数量
							LEFT JOIN
							(
								SELECT sum(Qty) lsQty,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@EndTime and  TransTime <= datetime(CURRENT_TIMESTAMP,'localtime')
                                GROUP BY ItemId
							) lsqtyb on l.ItemId = lsqtyb.ItemId
                            LEFT JOIN
							(
								SELECT sum(Qty) lsQty_1,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@StartTime and TransTime <= @EndTime
								GROUP BY ItemId
							) lsqtyb_1 on l.ItemId = lsqtyb_1.ItemId
                            LEFT JOIN
							(
								select 0 lsQty_2,0 lsAmt,sl.ItemId ItemId,sl.TransNo TransNo,i.PurchasePrice PurchasePrice from POS_StockLedger sl
								left join pos_Item i on i.id=sl.ItemId
								where sl.TransTime>=@StartTime and sl.TransTime <= @EndTime
								GROUP BY sl.ItemId
							) lsqtyb_2 on l.ItemId = lsqtyb_2.ItemId
                            where 1==1 and  TransTime >= @StartTime  and TransTime <= @EndTime  ");
                if (!string.IsNullOrEmpty(search))
                {
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50),
                        new SQLiteParameter("@search", System.Data.DbType.String,50)
                    };
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                    parameter[2].Value = "%" + search + "%";
                    strSql.Append(" and ( l.ItemName like @search ESCAPE '^' OR l.ItemCode like @search ESCAPE '^' ) ");
                }
                else
                {
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50)
                     };
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                }
                // The same 1-based paging as the isAll branch. Rows are limited to items with
                // ledger movements between startTime and endTime.
                strSql.AppendFormat(" GROUP BY l.ItemId limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            }
            // Both branches below assign dataSet, so the initial null is only a placeholder and is
            // never the value returned.
            DataSet dataSet = null;
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                dataSet = LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
            {
                dataSet = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            return dataSet;
        }

        /// <summary>
        /// 收款日结报表-分页获取数据列表
        /// </summary>
        public DataSet GetListByPageForPayDaySummary(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex, string dbStr)
        {
            // Returns, per pay type name and day, the summed amount of POS_SalesPay rows plus RCA
            // recharge rows. Grouping uses the stored PayDate and RechargeDate text unchanged, so
            // two rows fall on one day only when those strings are equal.
            StringBuilder strSql = new StringBuilder();
            // UNION ALL keeps every amount, so equal payments are all added in. There is no
            // IsDelete filter on either part.
            strSql.Append("SELECT C.PayName,M.PayDate,sum(PayAmt)*1.0 PayAmt FROM (SELECT  PayId,PayDate,PayAmt From  POS_SalesPay    UNION ALL SELECT PayId, RechargeDate AS PayDate,RechargeAmt as PayAmt FROM POS_CustRechargeLedger  WHERE RechargeTYPE='RCA') M  ");
            // The LEFT JOIN keeps amounts whose PayId has no POS_Payment row. Those rows come out
            // with a null PayName.
            strSql.Append(" LEFT JOIN POS_Payment C ON M.PayId=C.ID  WHERE 1=1  ");
            // The filter follows "WHERE 1=1" on the joined result. It may use M.PayId, M.PayDate
            // and M.PayAmt, and any POS_Payment column through C.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // This format string has no placeholders, so the paging arguments passed to it are
            // ignored and only the GROUP BY text is added.
            strSql.AppendFormat("   GROUP BY C.PayName,M.PayDate ", pageSize, (pageIndex - 1) * pageSize);
            // pageIndex is 1-based. SQLite treats a negative OFFSET as 0 and a negative LIMIT as
            // no limit, so pageIndex 0 with pageSize 20 still returns the first 20 rows, pageSize
            // -1 returns every group, and pageSize 0 returns none.
            strSql.AppendFormat(" order by PayDate desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }
        /// <summary>
        /// 收款明细查询-分页获取数据列表
        /// </summary>
        public DataSet GetListByPageForPayDayCount(string strWhere, SQLiteParameter[] parameter,int pageSize, int pageIndex, string dbStr)
        {
            // Date(PayDate) turns each payment's date to YYYY-MM-DD before grouping, so payments
            // of one day at different times merge into one row per PayName. A PayDate that SQLite
            // cannot read becomes NULL, and those rows are grouped together.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT PayDate,payName,sum(PayAmt)*1.0 PayAmt FROM (SELECT Date(PayDate) PayDate,PayName,PayAmt FROM POS_SalesPay  Where IsDelete = 0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // The filter goes inside the K subquery and so applies to raw payment rows. It may
                // use any POS_SalesPay column.
                strSql.Append(strWhere);
            }
            // Closes the K subquery and groups its rows by PayName and the normalised PayDate.
            // Each output row is then one pay type on one day.
            strSql.AppendFormat(" ) K GROUP BY PayName,PayDate ", pageSize, (pageIndex - 1) * pageSize);
            // Newest day first. The order of pay types within the same day is not fixed, so rows
            // with the same date can change places between calls.
            strSql.AppendFormat(" order by PayDate desc limit {0} offset {1} ", pageSize, (pageIndex - 1) * pageSize);
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
            }
            else
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        /// <summary>
        /// 统计总数
        /// </summary>
        public DataTable GetTTLCountDT(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Sums PayAmt over the same union that GetRecordCount counts and GetListByPage lists,
            // without paging, so the figure covers every page. The UNION removes identical rows
            // before summing, so such a row adds its amount once. With no matching row the result
            // is one row with a null PayAmt.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"select sum(PayAmt) PayAmt from (SELECT s.StaffName,s.StaffCode,P.PayTransId,P.POSId,date(P.payDate) payDate,serialNum,P.salesNo,P.PayAmt,P.PayName,P.Remark,CASE ChangeFlag WHEN 0 THEN '否' WHEN 1 THEN '是' END AS 'ChangeFlag','' None,
                                          case when p.allowPoint=1 and p.salestype in('S','V','W','R') then  '是' when p.allowPoint=0 and p.salestype in('S','V','W','R') then '否' else 	'-' end as AllowPointName,P.createdTime as createdTime  
                                          FROM POS_SalesPay P Left Join POS_SalesH H On P.SalesId = H.Id left join POS_Staff s on p.CreatedBy=s.Id  WHERE P.IsDelete=0 union SELECT b.StaffName StaffName,
	                                      b.StaffCode StaffCode,c.RechargeNo PayTransId,c.POSId POSId,date( c.RechargeDate ) payDate,d.serialNum,d.salesNo,c.RechargeAmt PayAmt,e.PayName PayName,
	                                      c.Remark Remark,'否' AS 'ChangeFlag','' None,'否' AS AllowPointName,c.createdTime as createdTime
                                          FROM POS_CustRechargeLedger c LEFT JOIN POS_SalesH d ON c.SalesId = d.Id LEFT JOIN POS_Staff b ON c.CreatedBy = b.Id LEFT JOIN POS_Payment e on c.PayId = e.id where c.IsDelete = 0) pc where 1=1  ");
            // Use the same filter text and parameters as for the count and page calls, or the
            // total will not match the listed rows.
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                // Returns only the first table. If no row matches, sum() gives one row with a null
                // PayAmt, not an empty table.
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }else
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }
        /// <summary>
        /// 采购销存变动-统计总数
        /// </summary>
        public DataTable GetPSDepositTTLCountDT(string search, string startTime, string endTime, string dbStr, bool isAll)
        {
            // Totals the per-item rows of the stock movement report for the same search, times and
            // isAll flag as GetPurchaseSalesDepositPage. The returned table holds only the columns
            // named in the outer select, so outbound, points exchange and JyAmt totals are not in
            // it. With no matching item each sum is null.
            StringBuilder strSql = new StringBuilder();
            SQLiteParameter[] parameter = null;
            // The sums run over the grouped per-item rows, so each item adds to the total once.
            strSql.Append(@"select sum(zz.QcQty) QcQty,sum(zz.RkQty) RkQty,sum(zz.RkAmt) RkAmt,sum(zz.XsQty) XsQty,sum(zz.XsAmt) XsAmt,sum(zz.PdQty) PdQty,sum(zz.PdAmt) PdAmt,
                            sum(zz.TzQty) TzQty,sum(zz.TzAmt) TzAmt,
                            sum(zz.QtQty) QtQty,sum(zz.QtAmt) QtAmt,sum(zz.JyQty) JyQty from ");
            // isAll chooses the item source just as in the page and count methods: pos_item with
            // its category, or the ledger rows inside the period.
            if (isAll)
            {
                strSql.Append(@"(select re.StoreName,i.ItemName,i.ItemCode,c.CateName,(ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0)-ifnull(lsqtyb_1.lsQty_1,0))*1.0 QcQty,
                            ifnull(rkqtyb.rkbQty,0)*1.0 RkQty,round(ifnull(rkqtyb.rkbAmt,0)*1.0,2) RkAmt,ifnull(ckqtyb.ckbQty,0)*1.0 CkQty,round(ifnull(ckqtyb.ckbAmt,0)*1.0,2) CkAmt,ifnull(xsqtyb.xsbQty,0)*1.0 XsQty,round(ifnull(xsqtyb.xsbAmt,0)*1.0,2) XsAmt,ifnull(pdqtyb.pdbQty,0)*1.0 PdQty,round(ifnull(pdqtyb.pdbAmt,0)*1.0,2) PdAmt,
                            ifnull(tzqtyb.tzbQty,0)*1.0 TzQty,round(ifnull(tzqtyb.tzbAmt,0)*1.0,2) TzAmt,
                            ifnull(qtqtyb.qtbQty,0)*1.0 QtQty,round(ifnull(qtqtyb.qtbAmt,0)*1.0,2) QtAmt,
                            (ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*1.0 JyQty,
                            ((ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*ifnull(lsqtyb_2.PurchasePrice,0))*1.0 JyAmt
                            from  pos_item i
                            left join POS_StockLedger l on l.itemid=i.id
                            LEFT JOIN POS_Stock s on i.id=s.ItemId
                            left join pos_store re on i.StoreId=re.id
                            left join POS_Category c on i.CategoryId=c.id
                            --入库数量/入库金额
                            left join 
                            (
                            select sum( ck.rkbQty1 ) rkbQty,sum( ck.rkbAmt1 ) rkbAmt,ck.ItemId,ck.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) rkbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end rkbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='I' OR TransType='PR')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) rkqtyb on l.ItemId=rkqtyb.ItemId
                            --出库数量/出库金额
                            left join 
                            (
                            select sum( ck.ckbQty1 ) ckbQty,sum( ck.ckbAmt1 ) ckbAmt,ck.ItemId,ck.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) ckbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end ckbAmt1,ItemId,TransNo from POS_StockLedger where TransType='RO'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) ckqtyb on l.ItemId=ckqtyb.ItemId
                            --销售数量/销售金额
                            left join 
                            (
                            select sum( xs.xsbQty1 ) xsbQty,sum( xs.xsbAmt1 ) xsbAmt,xs.ItemId,xs.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) xsbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end xsbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='S' OR TransType='R' OR TransType='V' OR TransType='W')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) xs GROUP BY  xs.ItemId
                            ) xsqtyb on l.ItemId=xsqtyb.ItemId
                            --盘点数量/盘点金额
                            left join 
                            (
                            select sum( pd.pdbQty1 ) pdbQty,sum( pd.pdbAmt1 ) pdbAmt,pd.ItemId,pd.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) pdbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end pdbAmt1,ItemId,TransNo from POS_StockLedger where TransType='PD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) pd GROUP BY  pd.ItemId
                            ) pdqtyb on l.ItemId=pdqtyb.ItemId
                            --积分兑换数量/积分兑换金额
                            left join 
                            (
                            select sum( jf.jfbQty1 ) jfbQty,sum( jf.jfbAmt1 ) jfbAmt,jf.ItemId,jf.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) jfbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end jfbAmt1,ItemId,TransNo from POS_StockLedger where TransType='Ex'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) jf GROUP BY  jf.ItemId
                            ) jfqtyb on l.ItemId=jfqtyb.ItemId
                            --调整数量/调整金额
                            left join 
                            (
                            select sum( tz.tzbQty1 ) tzbQty,sum( tz.tzbAmt1 ) tzbAmt,tz.ItemId,tz.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) tzbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end tzbAmt1,ItemId,TransNo from POS_StockLedger where TransType='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) tz GROUP BY  tz.ItemId
                            ) tzqtyb on l.ItemId=tzqtyb.ItemId
                            --其他数量/其他金额
                            left join 
                            (
                            select sum( qt.qtbQty1 ) qtbQty,sum( qt.qtbAmt1 ) qtbAmt,qt.ItemId,qt.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) qtbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end qtbAmt1,ItemId,TransNo from POS_StockLedger 
                            where TransType!='I' and TransType!='PR' and
                            TransType!='S' and TransType!='R' and TransType!='V' and TransType!='W' and
                            TransType!='PD' and TransType!='RO' and TransType!='Ex'  and TransType!='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) qt GROUP BY  qt.ItemId
                            ) qtqtyb on l.ItemId=qtqtyb.ItemId 
                            --结束时间~当天时间23:59:59的所有流水数量
					        LEFT JOIN
							(
								SELECT sum(Qty) lsQty,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@EndTime and  TransTime <= datetime(CURRENT_TIMESTAMP,'localtime')
                                GROUP BY ItemId
							) lsqtyb on l.ItemId = lsqtyb.ItemId
                            LEFT JOIN
							(
								SELECT sum(Qty) lsQty_1,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@StartTime and TransTime <= @EndTime
								GROUP BY ItemId
							) lsqtyb_1 on l.ItemId = lsqtyb_1.ItemId
                            LEFT JOIN
							(
								select 0 lsQty_2,0 lsAmt,sl.ItemId ItemId,sl.TransNo TransNo,i.PurchasePrice PurchasePrice from POS_StockLedger sl
								left join pos_Item i on i.id=sl.ItemId
								where sl.TransTime>=@StartTime and sl.TransTime <= @EndTime
								GROUP BY sl.ItemId
							) lsqtyb_2 on l.ItemId = lsqtyb_2.ItemId
                            where 1==1  ");
                if (!string.IsNullOrEmpty(search))
                {
                    // The parameters are built the same way as in the page query, so one
                    // startTime, endTime and search give matching pages and totals.
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50),
                        new SQLiteParameter("@search", System.Data.DbType.String,50)
                    };
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                    // @search is wrapped as %search%, the same as in GetPurchaseSalesDepositPage.
                    parameter[2].Value = "%" + search + "%";
                    strSql.Append(" and ( l.ItemName like @search ESCAPE '^' OR l.ItemCode like @search ESCAPE '^' ) ");
                }
                else
                {
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50)
                     };
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                }
                // Closes the per-item subquery as zz. Amounts are rounded to 2 decimals per item
                // before summing, so values of 1.004 and 1.004 total 2.00 rather than the 2.01 a
                // raw sum would round to.
                strSql.Append(" GROUP BY i.id ) zz ");
            }
            else
            {
                strSql.Append(@"(select re.StoreName,l.ItemName,l.ItemCode,l.CateName,(ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0)-ifnull(lsqtyb_1.lsQty_1,0))*1.0 QcQty,
                            ifnull(rkqtyb.rkbQty,0)*1.0 RkQty,round(ifnull(rkqtyb.rkbAmt,0)*1.0,2) RkAmt,ifnull(ckqtyb.ckbQty,0)*1.0 CkQty,round(ifnull(ckqtyb.ckbAmt,0)*1.0,2) CkAmt,ifnull(xsqtyb.xsbQty,0)*1.0 XsQty,round(ifnull(xsqtyb.xsbAmt,0)*1.0,2) XsAmt,ifnull(pdqtyb.pdbQty,0)*1.0 PdQty,round(ifnull(pdqtyb.pdbAmt,0)*1.0,2) PdAmt,
                            ifnull(tzqtyb.tzbQty,0)*1.0 TzQty,round(ifnull(tzqtyb.tzbAmt,0)*1.0,2) TzAmt,
                            ifnull(qtqtyb.qtbQty,0)*1.0 QtQty,round(ifnull(qtqtyb.qtbAmt,0)*1.0,2) QtAmt,
                            (ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*1.0 JyQty,
                            ((ifnull(s.Qty,0)-ifnull(lsqtyb.lsQty,0))*ifnull(lsqtyb_2.PurchasePrice,0))*1.0 JyAmt
                            from POS_StockLedger l
                            LEFT JOIN POS_Stock s on l.ItemId=s.ItemId
                            left join pos_store re on l.StoreId=re.id
                            --入库数量/入库金额
                            left join 
                            (
                            select sum( ck.rkbQty1 ) rkbQty,sum( ck.rkbAmt1 ) rkbAmt,ck.ItemId,ck.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) rkbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end rkbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='I' OR TransType='PR')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) rkqtyb on l.ItemId=rkqtyb.ItemId
                            --出库数量/出库金额
                            left join 
                            (
                            select sum( ck.ckbQty1 ) ckbQty,sum( ck.ckbAmt1 ) ckbAmt,ck.ItemId,ck.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) ckbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end ckbAmt1,ItemId,TransNo from POS_StockLedger where TransType='RO'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) ck GROUP BY  ck.ItemId
                            ) ckqtyb on l.ItemId=ckqtyb.ItemId
                            --销售数量/销售金额
                            left join 
                            (
                            select sum( xs.xsbQty1 ) xsbQty,sum( xs.xsbAmt1 ) xsbAmt,xs.ItemId,xs.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) xsbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end xsbAmt1,ItemId,TransNo from POS_StockLedger where (TransType='S' OR TransType='R' OR TransType='V' OR TransType='W')
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) xs GROUP BY  xs.ItemId
                            ) xsqtyb on l.ItemId=xsqtyb.ItemId
                            --盘点数量/盘点金额
                            left join 
                            (
                            select sum( pd.pdbQty1 ) pdbQty,sum( pd.pdbAmt1 ) pdbAmt,pd.ItemId,pd.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) pdbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end pdbAmt1,ItemId,TransNo from POS_StockLedger where TransType='PD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) pd GROUP BY  pd.ItemId
                            ) pdqtyb on l.ItemId=pdqtyb.ItemId
                            --积分兑换数量/积分兑换金额
                            left join 
                            (
                            select sum( jf.jfbQty1 ) jfbQty,sum( jf.jfbAmt1 ) jfbAmt,jf.ItemId,jf.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) jfbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end jfbAmt1,ItemId,TransNo from POS_StockLedger where TransType='Ex'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) jf GROUP BY  jf.ItemId
                            ) jfqtyb on l.ItemId=jfqtyb.ItemId
                            --调整数量/调整金额
                            left join 
                            (
                            select sum( tz.tzbQty1 ) tzbQty,sum( tz.tzbAmt1 ) tzbAmt,tz.ItemId,tz.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) tzbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end tzbAmt1,ItemId,TransNo from POS_StockLedger where TransType='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) tz GROUP BY  tz.ItemId
                            ) tzqtyb on l.ItemId=tzqtyb.ItemId
                            --其他数量/其他金额
                            left join 
                            (
                            select sum( qt.qtbQty1 ) qtbQty,sum( qt.qtbAmt1 ) qtbAmt,qt.ItemId,qt.TransNo,0 PurchasePrice from  
                            (
                            select sum(Qty) qtbQty1,Case ifnull(ttlAmt,0) when 0 then ((sum( Qty ) * ItemCostPrice ) - ( sum( ifnull( freeQty, 0 )) * ItemCostPrice )) else ttlAmt end qtbAmt1,ItemId,TransNo from POS_StockLedger 
                            where TransType!='I' and TransType!='PR' and
                            TransType!='S' and TransType!='R' and TransType!='V' and TransType!='W' and
                            TransType!='PD' and TransType!='RO' and TransType!='Ex'  and TransType!='AD'
                            and  TransTime >= @StartTime  and TransTime <= @EndTime
                            GROUP BY ItemId) qt GROUP BY  qt.ItemId
                            ) qtqtyb on l.ItemId=qtqtyb.ItemId 
                            --结束时间~当天时间23:59:59的所有流水数量
					        LEFT JOIN
							(
								SELECT sum(Qty) lsQty,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@EndTime and  TransTime <= datetime(CURRENT_TIMESTAMP,'localtime')
                                GROUP BY ItemId
							) lsqtyb on l.ItemId = lsqtyb.ItemId
                            LEFT JOIN
							(
								SELECT sum(Qty) lsQty_1,0 lsAmt,ItemId,TransNo,0 PurchasePrice from POS_StockLedger
								where TransTime>=@StartTime and TransTime <= @EndTime
								GROUP BY ItemId
							) lsqtyb_1 on l.ItemId = lsqtyb_1.ItemId
                            LEFT JOIN
							(
								select 0 lsQty_2,0 lsAmt,sl.ItemId ItemId,sl.TransNo TransNo,i.PurchasePrice PurchasePrice from POS_StockLedger sl
								left join pos_Item i on i.id=sl.ItemId
								where sl.TransTime>=@StartTime and sl.TransTime <= @EndTime
								GROUP BY sl.ItemId
							) lsqtyb_2 on l.ItemId = lsqtyb_2.ItemId
                            where 1==1 and  TransTime >= @StartTime  and TransTime <= @EndTime  ");
                // Non-isAll branch: only items with ledger rows in the period take part, and the
                // search runs against the ledger's own item name and code.
                if (!string.IsNullOrEmpty(search))
                {
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50),
                        new SQLiteParameter("@search", System.Data.DbType.String,50)
                    };
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                    parameter[2].Value = "%" + search + "%";
                    strSql.Append(" and ( l.ItemName like @search ESCAPE '^' OR l.ItemCode like @search ESCAPE '^' ) ");
                }
                else
                {
                    parameter = new SQLiteParameter[]{
					    new SQLiteParameter("@StartTime", System.Data.DbType.String,50),
						new SQLiteParameter("@EndTime", System.Data.DbType.String,50)
                     };
                    parameter[0].Value = startTime;
                    parameter[1].Value = endTime;
                }
                // Closes the per-item subquery. Only items with ledger rows in the period add to
                // the totals.
                strSql.Append(" GROUP BY l.ItemId ) zz ");
            }
            // Same database choice as the other report methods. A store dbStr rewrites
            // LSHelper.LSConnectionString right before the query runs.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
            else
            {
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }
        }

        /// <summary>
        /// 收款记录统计总数
        /// </summary>
        public DataTable GetTTLCountDTForPayCount(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Totals PayAmt of non-deleted POS_SalesPay rows that match the filter. This uses the
            // same table and filter that GetListByPageForPayDayCount puts inside K, so it equals
            // the sum over all of that method's pages. With no match the single row has a null
            // PayAmt.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT sum(PayAmt) PayAmt FROM POS_SalesPay  WHERE IsDelete=0 ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // strWhere must start with " and" and uses POS_SalesPay columns directly.
                strSql.Append(strWhere);
            }
            // Only the first table of the DataSet is returned. A sum query always yields exactly
            // one row here.
            if (!string.IsNullOrEmpty(dbStr) && dbStr != "XTK")
            {
                LSHelper.LSConnectionString = Utils.GetXTKConnectionString(dbStr);
                return LSHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
            }else
                return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter).Tables[0];
        }
        

        /// <summary>
        /// DataTable 转换为付款实体列表
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<SalesPayMaster> DataTableToList(DataTable dt)
        {
            // A null or empty table gives an empty list, never null, so callers can iterate over
            // the result without a check.
            List<SalesPayMaster> modelList = new List<SalesPayMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Rows are turned into entities in table order, one entity per row, with no
                // filtering or removal of duplicates.
                for (int n = 0; n < dt.Rows.Count; n++)
                {
                    DataRow row = dt.Rows[n];
                    // Each field stays at SalesPayMaster's default value when its column is DBNull
                    // or, for the optional columns below, missing.
                    SalesPayMaster t = new SalesPayMaster();
                    // Id through PayName are read without a column check, so the table must
                    // contain those columns or the indexer throws.
                    if (row["Id"] != DBNull.Value)
                    {
                        // String fields take the cell's ToString value, so numeric cells in these
                        // columns become their text form.
                        t.Id = row["Id"].ToString();
                    }
                    if (row["StoreId"] != DBNull.Value)
                    {
                        t.StoreId = row["StoreId"].ToString();
                    }
                    if (row["PayAmt"] != DBNull.Value)
                    {
                        // Numeric fields are parsed from their string form through DataParse.
                        // DBNull leaves the entity's default value in place.
                        t.PayAmt = DataParse.GetDecimal(row["PayAmt"].ToString());
                    }
                    if (row["POSId"] != DBNull.Value)
                    {
                        t.POSId = row["POSId"].ToString();
                    }
                    if (row["PayDate"] != DBNull.Value)
                    {
                        t.PayDate = row["PayDate"].ToString();
                    }
                    if (row["IsUpload"] != DBNull.Value)
                    {
                        // IsUpload, LineNo, ChangeFlag and AllowPoint are parsed from their text
                        // through DataParse.GetInt.
                        t.IsUpload = DataParse.GetInt(row["IsUpload"].ToString());
                    }
                    if (row["CreatedTime"] != DBNull.Value)
                    {
                        t.CreatedTime = row["CreatedTime"].ToString();
                    }
                    if (row["CreatedBy"] != DBNull.Value)
                    {
                        t.CreatedBy = row["CreatedBy"].ToString();
                    }
                    if (row["SalesId"] != DBNull.Value)
                    {
                        t.SalesId = row["SalesId"].ToString();
                    }
                    if (row["SalesNo"] != DBNull.Value)
                    {
                        t.SalesNo = row["SalesNo"].ToString();
                    }
                    if (row["LineNo"] != DBNull.Value)
                    {
                        t.LineNo = DataParse.GetInt(row["LineNo"].ToString());
                    }
                    if (row["ChangeFlag"] != DBNull.Value)
                    {
                        t.ChangeFlag = DataParse.GetInt(row["ChangeFlag"].ToString());
                    }
                    if (row["PayId"] != DBNull.Value)
                    {
                        t.PayId = row["PayId"].ToString();
                    }
                    if (row["PayCode"] != DBNull.Value)
                    {
                        t.PayCode = row["PayCode"].ToString();
                    }
                    if (row["PayName"] != DBNull.Value)
                    {
                        t.PayName = row["PayName"].ToString();
                    }
                    // The columns from here on are optional. A column missing from the table is
                    // skipped, the same as a null value.
                    if (dt.Columns.Contains("StoreName") && row["StoreName"] != DBNull.Value)
                    {
                        t.StoreName = row["StoreName"].ToString();
                    }
                    if (dt.Columns.Contains("LklRemark") && row["LklRemark"] != DBNull.Value)
                    {
                        t.LklRemark = row["LklRemark"].ToString();
                    }
                    if (dt.Columns.Contains("PayTransId") && row["PayTransId"] != DBNull.Value)
                    {
                        t.PayTransId = row["PayTransId"].ToString();
                    }
                    if (dt.Columns.Contains("Define1") && row["Define1"] != DBNull.Value)
                    {
                        t.Define1 = row["Define1"].ToString();
                    }
                    if (dt.Columns.Contains("Define2") && row["Define2"] != DBNull.Value)
                    {
                        t.Define2 = row["Define2"].ToString();
                    }
                    // AllowPoint is read only when the table has that column, so rows from a query
                    // without it keep the entity default.
                    if (dt.Columns.Contains("AllowPoint") && row["AllowPoint"] != DBNull.Value)
                    {
                        t.AllowPoint = DataParse.GetInt(row["AllowPoint"].ToString());
                    }
                    if (dt.Columns.Contains("Remark") && row["Remark"] != DBNull.Value)
                    {
                        t.Remark = row["Remark"].ToString();
                    }
                    // SalesType, HandoverId, IsSyn, the cashier fields, SalesTypeName, PayYear,
                    // PayMonth, mobileNo and payActAmt are not read here. Entities from this list
                    // keep their defaults for those fields, and Add would write those defaults if
                    // one were inserted again.
                    modelList.Add(t);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 根据交班Id，查找预收预约权限的付款方式以及金额
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLAdvanceByHandoverId(string HandoverId)
        {
            // Sums YDS and YDR payment rows of one handover per PayCode and PayName. TtlYDTicket
            // counts payment rows, not distinct sales: two YDS rows of 30 and 20 with the same
            // code give PayAmt 50.0 and TtlYDTicket 2. string.Format gets no arguments here, so
            // the text is used as written, but a literal brace added to it would make Format throw
            // FormatException.
            string strSql = string.Format("select PayCode,PayName,sum(PayAmt)*1.00 as PayAmt,count(1) TtlYDTicket From POS_SalesPay WHERE HandoverId =@HandoverId and (SalesType='YDS' OR SalesType='YDR') GROUP BY PayCode, PayName ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            // HandoverId is bound as a parameter and never placed in the text, so any string value
            // is matched literally.
            parameter[0].Value = HandoverId;
            // When YunVersionData is set, the query goes through Utils.GetDataSet with true. The
            // handover queries pass true here, while the per-sale lookups pass false.
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, true, parameter);
            // dbStr plays no part in the handover and per-sale lookups. They never switch to
            // LSHelper, whatever store the report methods last set.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }
        /// <summary>
        /// (交班扩展表)根据交班Id，查找预收预约权限的付款方式以及金额
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLAdvanceByHandoverIdExend(string HandoverId)
        {
            // Same grouping as GetTTLAdvanceByHandoverId, but over POS_HandoverDetail, with
            // DocType taking the place of SalesType. The result columns have the same names, so
            // callers read either result in the same way. There is no YunVersionData branch: this
            // always runs on the local SQLHelper.
            string strSql = string.Format("select PayCode,PayName,sum(PayAmt)*1.00 as PayAmt,count(1) TtlYDTicket From POS_HandoverDetail WHERE HandoverId =@HandoverId and (DocType='YDS' OR DocType='YDR') GROUP BY PayCode, PayName ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            parameter[0].Value = HandoverId;
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }
        /// <summary>
        /// 根据交班Id，查找优惠券方式以及金额
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLCouponByHandoverId(string HandoverId)
        {
            // Sums the handover's PCP payment rows per PayCode and PayName. ttlYHJTicket is the
            // number of such rows in each group.
            string strSql = string.Format("select PayCode,PayName,sum(PayAmt)*1.00 as PayAmt,count(1) ttlYHJTicket From POS_SalesPay WHERE HandoverId =@HandoverId and SalesType='PCP' GROUP BY PayCode, PayName ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            parameter[0].Value = HandoverId;
            // Goes through Utils.GetDataSet with true when YunVersionData is set, the same routing
            // as the other handover totals.
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, true, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }
        /// <summary>
        /// (交班扩展表)根据交班Id，查找优惠券方式以及金额
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLCouponByHandoverIdExend(string HandoverId)
        {
            // POS_HandoverDetail counterpart of the PCP total, filtered on DocType and always run
            // on the local SQLHelper.
            string strSql = string.Format("select PayCode,PayName,sum(PayAmt)*1.00 as PayAmt,count(1) ttlYHJTicket From POS_HandoverDetail WHERE HandoverId =@HandoverId and DocType='PCP' GROUP BY PayCode, PayName ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            parameter[0].Value = HandoverId;
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }
        /// <summary>
        /// 根据交班Id，查找购物券方式以及金额
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLGwkByHandoverId(string HandoverId)
        {
            // Sums the handover's SCP payment rows per PayCode and PayName. ttlGWKTicket counts
            // the rows in each group.
            string strSql = string.Format("select PayCode,PayName,sum(PayAmt)*1.00 as PayAmt,count(1) ttlGWKTicket From POS_SalesPay WHERE HandoverId =@HandoverId and SalesType='SCP' GROUP BY PayCode, PayName ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            parameter[0].Value = HandoverId;
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, true, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }
        /// <summary>
        /// (交班扩展表)根据交班Id，查找购物券方式以及金额
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLGwkByHandoverIdExend(string HandoverId)
        {
            // POS_HandoverDetail counterpart of the SCP total, filtered on DocType and always run
            // locally.
            string strSql = string.Format("select PayCode,PayName,sum(PayAmt)*1.00 as PayAmt,count(1) ttlGWKTicket From POS_HandoverDetail WHERE HandoverId =@HandoverId and DocType='SCP' GROUP BY PayCode, PayName ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            parameter[0].Value = HandoverId;
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }

        /// <summary>
        /// 根据小票头号，查找优惠券付款方式以及金额
        /// </summary>
        /// <param name="salesId"></param>
        /// <returns></returns>
        public DataSet GetYHJAmt(string salesId)
        {
            // Returns the YHJ payments of one sale. GROUP BY without an aggregate gives one row
            // per PayCode and PayName, and SQLite takes PayAmt for that row from one of the
            // grouped rows. No IsDelete filter is applied.
            string strSql = string.Format("select PayAmt From POS_SalesPay WHERE SalesId =@SalesId and PayCode='YHJ' GROUP BY PayCode, PayName ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@SalesId",System.Data.DbType.String,50) };
            // salesId is matched against POS_SalesPay.SalesId, the sale header id, not the printed
            // SalesNo.
            parameter[0].Value = salesId;
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, false, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }

        /// <summary>
        /// 根据小票头号，支付编码查找支付方式以及金额
        /// </summary>
        /// <param name="salesId"></param>
        /// <returns></returns>
        public DataSet GetPayCodeAmt(string salesId, string payCode)
        {
            // Same shape as GetYHJAmt, with the pay code passed as a second parameter instead of
            // being fixed in the text. An unknown code gives an empty table.
            string strSql = string.Format("select PayAmt From POS_SalesPay WHERE SalesId =@SalesId and PayCode=@PayCode GROUP BY PayCode, PayName ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@SalesId",System.Data.DbType.String,50),
              new SQLiteParameter("@PayCode",System.Data.DbType.String,50)};
            parameter[0].Value = salesId;
            parameter[1].Value = payCode;
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, false, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }

        /// <summary>
        /// 根据小票号，查找付款方式以及金额
        /// </summary>
        /// <param name="SalesNo"></param>
        /// <returns></returns>
        public DataSet GetSalesPayList(string SalesNo)
        {
            // Looks payments up by SalesNo and returns PayId, PayCode, PayName and PayAmt, one row
            // per PayCode and PayName. Routing follows the per-sale lookups and passes false to
            // Utils.GetDataSet.
            string strSql = string.Format("select PayId,PayCode,PayName,PayAmt From POS_SalesPay WHERE SalesNo =@SalesNo GROUP BY PayCode, PayName ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@SalesNo",System.Data.DbType.String,50) };
            parameter[0].Value = SalesNo;
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, false, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }

        /// <summary>
        /// 根据小票头号，查找购物券付款方式以及金额
        /// </summary>
        /// <param name="salesId"></param>
        /// <returns></returns>
        public DataSet GetGWKAmt(string salesId)
        {
            // Same lookup as GetYHJAmt, for the GWK pay code.
            string strSql = string.Format("select PayAmt From POS_SalesPay WHERE SalesId =@SalesId and PayCode='GWK' GROUP BY PayCode, PayName ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@SalesId",System.Data.DbType.String,50) };
            parameter[0].Value = salesId;
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, false, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }

        /// <summary>
        /// 得到退换原因
        /// </summary>
        /// <param name="salesId"></param>
        /// <returns></returns>
        public DataSet GetRemark(string salesId)
        {
            // Reads POS_SalesH rather than POS_SalesPay. salesId is matched against the sale
            // header id.
            string strSql = string.Format("select Remark From POS_SalesH WHERE id =@SalesId ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@SalesId",System.Data.DbType.String,50)};
            parameter[0].Value = salesId;
            // A salesId with no matching header gives an empty table rather than a null Remark
            // row.
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, false, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }
        #endregion

        /// <summary>
        /// 根据交班Id，查找预收预约权限的付款明细
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLAdvanceByHandoverIdDetail(string HandoverId)
        {
            // Returns every column of the handover's YDS and YDR payment rows, one row each, with
            // no grouping. Deleted rows are not filtered out.
            string strSql = string.Format("select * From POS_SalesPay WHERE HandoverId =@HandoverId and (SalesType='YDS' OR SalesType='YDR') ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            parameter[0].Value = HandoverId;
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, true, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }

        /// <summary>
        /// 根据交班Id，查找入股明细
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLGbByHandoverIdDetail(string HandoverId)
        {
            // FIN and FOUT rows of the handover. No IsDelete filter is applied.
            string strSql = string.Format("select * From POS_SalesPay WHERE HandoverId =@HandoverId and (SalesType='FIN' OR SalesType='FOUT') ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            // Routing matches the other handover detail queries: Utils.GetDataSet with true when
            // YunVersionData is set, otherwise the local SQLHelper.
            parameter[0].Value = HandoverId;
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, true, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }

        /// <summary>
        /// 根据交班Id，查找客户领取产品的明细
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLCustProAmtHandoverIdDetail(string HandoverId)
        {
            // Reads pos_cust_product_ledger rows with docStatus 1 for the handover. There is no
            // YunVersionData branch, so it always queries the local database.
            string strSql = string.Format("select * From pos_cust_product_ledger WHERE docStatus=1 AND HandoverId =@HandoverId ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            parameter[0].Value = HandoverId;
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }

        /// <summary>
        /// 根据交班Id，查找预存明细
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLPrecpByHandoverIdDetail(string HandoverId)
        {
            // Returns every column of the handover's PRECP payment rows, ungrouped. No IsDelete
            // filter is applied.
            string strSql = string.Format("select * From POS_SalesPay WHERE HandoverId =@HandoverId and SalesType='PRECP' ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            parameter[0].Value = HandoverId;
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, true, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }

        /// <summary>
        /// 根据交班Id，查找优惠券方式以及金额
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLCouponByHandoverIdDetail(string HandoverId)
        {
            // Grouping by SalesNo keeps one row per sale, so a sale with several PCP payment rows
            // shows only one of them.
            string strSql = string.Format("select * From POS_SalesPay WHERE HandoverId =@HandoverId and SalesType='PCP' GROUP BY SalesNo ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            // The handover id is bound as a parameter. The same id also drives
            // GetTTLCouponByHandoverId, whose totals cover every PCP row and not just the one row
            // per sale kept here.
            parameter[0].Value = HandoverId;
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, true, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }
        /// <summary>
        /// 根据交班Id，查找购物券方式以及金额
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLGwkByHandoverIdDetail(string HandoverId)
        {
            // One row per SalesNo for SCP payments. Other rows of the same sale are dropped by the
            // grouping.
            string strSql = string.Format("select * From POS_SalesPay WHERE HandoverId =@HandoverId and SalesType='SCP' GROUP BY SalesNo ");
            SQLiteParameter[] parameter ={
			  new SQLiteParameter("@HandoverId",System.Data.DbType.String,50) };
            // Paired with GetTTLGwkByHandoverId, which sums every SCP row of the handover. This
            // detail list keeps one row per SalesNo, so its rows do not have to add up to that
            // total.
            parameter[0].Value = HandoverId;
            if (CommonParam.GetInstance().YunVersionData)
                return Utils.GetDataSet(strSql, true, parameter);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql, parameter);
        }
    }
}
