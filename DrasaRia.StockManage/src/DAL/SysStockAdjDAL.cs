/*
 * Builds and runs SQLite report queries for stock write-offs, stock in/out movements, purchases,
 * stock takes, vendor settlements and vendor payables. Most reports come as a set: a paged DataSet
 * query, a count query and, for several, a one-row totals query. Each set wraps the same joins in
 * a derived table and keeps rows only where IsDelete=0 and IsDelete1=0. Callers pass a raw SQL
 * fragment in strWhere, which is appended verbatim after the fixed conditions, with the
 * SQLiteParameter array its placeholders bind to. Passing the same fragment to a report's page,
 * count and total calls keeps their figures consistent. Every query runs through the helper
 * returned by SQLHelper.GetInstance().GetSQLHelper(), and the class keeps no state between calls.
 */
using System;
using System.Data;
using System.Text;
using DrasaRia.TData;
using System.Data.SQLite;
namespace DrasaRia.StockManage.DAL
{
    /// <summary>
    /// 报损统计
    /// </summary>
    public class SysStockAdjDAL
    {
        /// <summary>
        /// 报损
        /// </summary>
        /// <returns></returns>
        public DataSet SysStockAdj(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Returns one page of write-off lines, newest first. Pair it with SysStockAdjCount,
            // using the same strWhere and parameters, to get the total row count for paging.
            StringBuilder sb = new StringBuilder();
            // The inner query flattens each adjustment header S with its lines I, the item P, the
            // adjustment type T and the creating staff F. Status becomes a text label: 0 gives the
            // unreviewed label and any other value the reviewed one. ItemName takes the name
            // stored on the line and falls back to the item master's name when that is NULL.
            sb.Append("SELECT * FROM (SELECT S.DocNo,CASE WHEN S.Status=0 THEN '未审核' ELSE '已审核' END Status,T.AdjTypeName,P.ItemCode,P.SelfNum,IFNULL(I.ItemName,P.ItemName) ItemName,I.Qty,S.CreatedTime");
            sb.Append(" ,F.StaffName,S.IsDelete,S.Remark,S.StockAdjTypeId,P.PYCode,I.IsDelete as IsDelete1,I.PurchasePrice,I.LossAmt FROM POS_StockAdjH S ");
            sb.Append("  LEFT JOIN POS_StockAdjItem I  ON S.id=I.StockAdjId ");
            sb.Append("  LEFT JOIN POS_Item P   ON I.ItemId=P.Id");
            sb.Append("  LEFT JOIN POS_StockAdjType T ON S.StockAdjTypeId=T.Id");
            // Every join is LEFT, so a header with no lines yields I.IsDelete NULL. NULL=0 is not
            // true, so the IsDelete1=0 test drops that row; only header/line pairs where neither
            // is deleted survive.
            sb.Append("  LEFT JOIN POS_Staff F ON S.CreatedBy=F.id ) K WHERE IsDelete=0 and IsDelete1=0");
            // strWhere is appended directly after the fixed conditions with no separator. It must
            // therefore start with a connector such as " and ", and it may only name columns of
            // the derived table K, for example DocNo, StockAdjTypeId, PYCode or CreatedTime.
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            // pageIndex is 1-based: pageSize 20 with pageIndex 3 gives "limit 20 offset 40", which
            // is rows 41 to 60. Both numbers are formatted into the SQL text rather than bound as
            // parameters.
            sb.AppendFormat(" order by CreatedTime desc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter);
        }




        /// <summary>
        /// 报损统计（数量、成本金额、价值金额）
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataTable GetStockAdjTotal(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Uses the same joins and filters as SysStockAdj but collapses them into one row: the
            // sums of PurchasePrice, Qty and LossAmt over every matching line, with no paging or
            // ordering. When nothing matches, SQL SUM yields NULL, so callers get one row of
            // DBNull values rather than zeros.
            sb.Append("SELECT sum(PurchasePrice) PurchasePrice,sum(Qty) Qty,sum(LossAmt) LossAmt FROM (SELECT S.DocNo,CASE WHEN S.Status=0 THEN '未审核' ELSE '已审核' END Status,T.AdjTypeName,P.ItemCode,P.ItemName,I.Qty,S.CreatedTime");
            sb.Append(" ,F.StaffName,S.IsDelete,S.Remark,S.StockAdjTypeId,P.PYCode,I.IsDelete as IsDelete1,I.PurchasePrice,I.LossAmt FROM POS_StockAdjH S ");
            sb.Append("  LEFT JOIN POS_StockAdjItem I  ON S.id=I.StockAdjId ");
            sb.Append("  LEFT JOIN POS_Item P   ON I.ItemId=P.Id");
            sb.Append("  LEFT JOIN POS_StockAdjType T ON S.StockAdjTypeId=T.Id");
            sb.Append("  LEFT JOIN POS_Staff F ON S.CreatedBy=F.id ) K WHERE IsDelete=0 and IsDelete1=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            // Only the first table of the DataSet is returned. Because the query aggregates
            // without GROUP BY, it yields exactly one row.
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter).Tables[0];
        }




        /// <summary>
        /// 报损数量
        /// </summary>
        /// <returns></returns>
        public int SysStockAdjCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Counts the rows SysStockAdj would return across all pages, using a slimmer inner
            // select. strWhere may only use the columns present here; a column found only in the
            // page query, such as SelfNum or Qty, makes SQLite report no such column.
            sb.Append("SELECT count(1) FROM (SELECT S.DocNo,CASE WHEN S.Status=0 THEN '未审核' ELSE '已审核' END Status,T.AdjTypeName,S.Remark,P.ItemCode,P.ItemName,S.CreatedTime");
            sb.Append(" ,F.StaffName,S.IsDelete,S.StockAdjTypeId,P.PYCode,I.IsDelete as IsDelete1 FROM POS_StockAdjH S ");
            sb.Append("  LEFT JOIN POS_StockAdjItem I  ON S.id=I.StockAdjId ");
            sb.Append("  LEFT JOIN POS_Item P   ON I.ItemId=P.Id");
            sb.Append("  LEFT JOIN POS_StockAdjType T ON S.StockAdjTypeId=T.Id");
            sb.Append("  LEFT JOIN POS_Staff F ON S.CreatedBy=F.id )K WHERE IsDelete=0 and IsDelete1=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString(), parameter);
            // A null scalar is reported as zero. Otherwise the boxed count, which SQLite returns
            // as a 64-bit integer, is narrowed with Convert.ToInt32.
            if (rowCount == null)
            {
                return 0;
            }
            return Convert.ToInt32(rowCount);
        }












        /// <summary>
        /// 出入库统计
        /// </summary>
        /// <returns></returns>
        public DataSet SysSTKOutIn(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder sb = new StringBuilder();
            // Each row is a movement detail S joined to its header H, item I, category C and unit
            // u. OutInType 'IN' gets the stock-in label and every other value the stock-out label.
            // ItemType 'N' and 'G' get their own labels, and any other value, including NULL,
            // falls to the service label. C.Id is exposed so strWhere can filter by category.
            sb.Append("SELECT * FROM (SELECT  H.IsDelete,S.IsDelete as IsDelete1,S.ItemCode,I.ItemName,u.UnitName,H.OutInDate,S.Qty,S.Price,S.TTLAmt ,H.OutInCode,CASE WHEN H.OutInType='IN' THEN '入库' ELSE '出库' END OutInTypeName,H.OutInType,C.CateName,C.Id,CASE WHEN I.ItemType='N' THEN '普通商品' WHEN I.ItemType='G' THEN '组合商品' ELSE '服务' END ItemType,CASE WHEN  H.Status=0 THEN '未审核' ELSE '已审核' END Status,S.Remark,I.PYCode");
            // The detail table drives the join here, so a detail whose header is missing has
            // IsDelete NULL and is removed by the IsDelete=0 test.
            sb.Append("  FROM POS_STKOutInDetail S LEFT JOIN POS_STKOutInH H ON S.STKOutInId=H.Id  ");
            sb.Append("  LEFT JOIN POS_Item I ON S.ItemId=I.Id ");
            sb.Append("  LEFT JOIN POS_Category C ON C.Id=I.CategoryId LEFT JOIN POS_Unit u ON I.Unitid=u.Id)K WHERE IsDelete=0 and IsDelete1=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }

            // Uses the same 1-based paging as SysStockAdj, ordered by the header's OutInDate,
            // newest first.
            sb.AppendFormat(" order by OutInDate desc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter);
        }


        /// <summary>
        /// 出入库统计(占比求和)
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataTable GetSysSTKOutInTotal(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Adds up Qty and TTLAmt over all matching movement lines and returns one row.
            // Stock-in and stock-out rows are summed together unless strWhere restricts OutInType.
            // The sums are NULL when nothing matches.
            sb.Append("SELECT sum(Qty) Qty,sum(TTLAmt) TTLAmt FROM (SELECT  H.IsDelete,S.IsDelete as IsDelete1,S.ItemCode,I.ItemName,u.UnitName,H.OutInDate,S.Qty,S.Price,S.TTLAmt ,");
            sb.Append("H.OutInCode,CASE WHEN H.OutInType='IN' THEN '入库' ELSE '出库' END OutInTypeName,H.OutInType,C.CateName,C.Id,CASE WHEN I.ItemType='N' THEN '普通商品' WHEN I.ItemType='G' THEN '组合商品' ELSE '服务' END ItemType,CASE WHEN  H.Status=0 THEN '未审核' ELSE '已审核' END Status,S.Remark,I.PYCode");
            sb.Append("  FROM POS_STKOutInDetail S LEFT JOIN POS_STKOutInH H ON S.STKOutInId=H.Id  ");
            sb.Append("  LEFT JOIN POS_Item I ON S.ItemId=I.Id ");
            sb.Append("  LEFT JOIN POS_Category C ON C.Id=I.CategoryId LEFT JOIN POS_Unit u ON I.Unitid=u.Id)K WHERE IsDelete=0 and IsDelete1=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter).Tables[0];
        }


        /// <summary>
        /// 出入库数量
        /// </summary>
        /// <returns></returns>
        public int SysSTKOutInCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Count for SysSTKOutIn. This inner select has no unit join and no OutInTypeName,
            // ItemType, UnitName or CateName columns. A strWhere naming those columns works in the
            // page query but fails here.
            sb.Append("SELECT count(1) FROM (SELECT  H.IsDelete,S.IsDelete as IsDelete1,S.ItemCode,I.ItemName,H.OutInDate,H.OutInCode,H.OutInType,C.Id, H.Status,I.PYCode");
            sb.Append("  FROM POS_STKOutInDetail S LEFT JOIN POS_STKOutInH H ON S.STKOutInId=H.Id ");
            sb.Append("  LEFT JOIN POS_Item I ON S.ItemId=I.Id ");
            sb.Append("  LEFT JOIN POS_Category C ON C.Id=I.CategoryId ) K WHERE IsDelete=0 and IsDelete1=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString(), parameter);
            if (rowCount == null)
            {
                return 0;
            }
            return Convert.ToInt32(rowCount);
        }
        /// <summary>
        /// 采购统计（明细）
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet SysPurchase(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder sb = new StringBuilder();
            // Flattens each purchase detail PD with its header PH, item IT, category PC, vendor PV
            // and unit u. PurchaseType 'PO' and 'PR' each get a label, and any other value gets
            // the return label. The raw PurchaseType, Status, PC.Id and VendorId are kept next to
            // the labels so strWhere can filter on codes.
            sb.Append("SELECT * FROM (SELECT PH.IsDelete,PD.IsDelete AS IsDelete1,PH.PurchaseCode,CASE WHEN PH.PurchaseType='PO' THEN '采购订单' WHEN PH.PurchaseType='PR' THEN '采购收货' ELSE '采购退货' END PurchaseTypeName,PH.PurchaseType,PD.ItemCode");
            sb.Append("  ,IT.ItemName,IT.SelfNum,u.UnitName,PD.Qty,PD.FreeQty,PD.Price,PD.TTLAmt,PV.VendorName,PC.CateName,PH.CreatedTime,CASE WHEN PH.Status=0 THEN '未审核' ELSE '已审核' END StatusName,PH.Remark,PH.Status,IT.PYCode,PC.Id,PH.VendorId");
            sb.Append("  FROM POS_PurchaseDetail PD LEFT JOIN POS_PurchaseH PH ON  PD.PurchaseId=PH.Id");
            sb.Append("  LEFT JOIN POS_Item IT   ON PD.ItemId=IT.Id  LEFT JOIN POS_Category PC ON PC.Id=IT.CategoryId ");
            sb.Append("  LEFT JOIN POS_Vendor PV ON PH.VendorId=PV.ID LEFT JOIN POS_Unit u ON IT.Unitid=u.Id) t WHERE IsDelete=0 and IsDelete1=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }

            // Uses SQLite's "LIMIT offset, count" form, so the offset comes first here. pageSize
            // 10 with pageIndex 2 gives "limit 10,10", which returns the same rows as "limit 10
            // offset 10".
            sb.AppendFormat(" order by CreatedTime desc limit {0},{1} ", (pageIndex - 1) * pageSize, pageSize);
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter);
        }


        /// <summary>
        /// 采购统计（数量、含税和不含税）
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataTable GetPurchaseTotalCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Returns one row with the totals of Qty, FreeQty and TTLAmt over every row
            // SysPurchase would list across all pages, with no paging.
            sb.Append("SELECT sum(Qty) Qty,sum(FreeQty) FreeQty,sum(TTLAmt) TTLAmt FROM (SELECT PH.IsDelete,PD.IsDelete AS IsDelete1,PH.PurchaseCode,CASE WHEN PH.PurchaseType='PO' THEN '采购订单' WHEN PH.PurchaseType='PR' THEN '采购收货' ELSE '采购退货' END PurchaseTypeName,PH.PurchaseType,PD.ItemCode");
            sb.Append("  ,IT.ItemName,u.UnitName,PD.Qty,PD.FreeQty,PD.Price,PD.TTLAmt,PV.VendorName,PC.CateName,PH.CreatedTime,CASE WHEN PH.Status=0 THEN '未审核' ELSE '已审核' END StatusName,PH.Remark,PH.Status,IT.PYCode");
            sb.Append("  FROM POS_PurchaseDetail PD LEFT JOIN POS_PurchaseH PH ON  PD.PurchaseId=PH.Id");
            sb.Append("  LEFT JOIN POS_Item IT   ON PD.ItemId=IT.Id  LEFT JOIN POS_Category PC ON PC.Id=IT.CategoryId ");
            sb.Append("  LEFT JOIN POS_Vendor PV ON PH.VendorId=PV.ID LEFT JOIN POS_Unit u ON IT.Unitid=u.Id) t WHERE IsDelete=0 and IsDelete1=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter).Tables[0];
        }


        /// <summary>
        /// 采购统计（数量、含税和不含税）
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataTable GetSumPurchaseTotalCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();

            // Sums in two stages. The inner query keeps only 'PR' purchases and groups them by
            // item code, giving per-item Qty, FreeQty and TTLAmt. The outer query adds these
            // per-item figures together and derives CountQty as Qtys plus FreeQtys. For example,
            // items with Qty 10/FreeQty 2 and Qty 5/FreeQty 0 give Qtys 15, FreeQtys 2 and
            // CountQty 17.
            sb.Append("SELECT sum(Qty) Qtys,sum(FreeQty) FreeQtys,sum(TTLAmt)TTLAmts,(sum(Qty) + sum(FreeQty)) CountQty FROM (SELECT PH.IsDelete,PD.IsDelete AS IsDelete1,PH.PurchaseCode,CASE WHEN PH.PurchaseType='PO' THEN '采购订单' WHEN PH.PurchaseType='PR' THEN '采购收货' ELSE '采购退货' END PurchaseTypeName,PH.PurchaseType,PD.ItemCode");
            sb.Append("  ,IT.ItemName,u.UnitName,sum(PD.Qty) Qty,sum(PD.FreeQty) FreeQty,PD.Price,sum(PD.TTLAmt) TTLAmt,PV.VendorName,PC.CateName,PH.CreatedTime,CASE WHEN PH.Status=0 THEN '未审核' ELSE '已审核' END StatusName,PH.Remark,PH.Status,IT.PYCode");
            sb.Append("  FROM POS_PurchaseDetail PD LEFT JOIN POS_PurchaseH PH ON  PD.PurchaseId=PH.Id");
            sb.Append("  LEFT JOIN POS_Item IT   ON PD.ItemId=IT.Id  LEFT JOIN POS_Category PC ON PC.Id=IT.CategoryId ");
            // The IsDelete tests and strWhere act on the grouped rows, after aggregation.
            // Non-aggregated columns such as IsDelete, CreatedTime or VendorName therefore carry a
            // value that SQLite takes from a single row of each item's group.
            sb.Append("  LEFT JOIN POS_Vendor PV ON PH.VendorId=PV.ID LEFT JOIN POS_Unit u ON IT.Unitid=u.Id where PurchaseType = 'PR' GROUP BY PD.itemcode) t WHERE IsDelete=0 and IsDelete1=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter).Tables[0];
        }

        /// <summary>
        /// 采购统计数量
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public int SysPurchaseCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Count for SysPurchase. Apart from the delete flags, its inner select keeps only
            // PurchaseCode, PurchaseType, ItemCode, ItemName, CreatedTime, Status, PYCode and
            // VendorId. strWhere for this report must stay within those columns.
            sb.Append("SELECT count(1) FROM (SELECT PH.IsDelete,PD.IsDelete as IsDelete1, PH.PurchaseCode,PH.PurchaseType,PD.ItemCode");
            sb.Append("  ,IT.ItemName,PH.CreatedTime,PH.Status,IT.PYCode,PH.VendorId ");
            sb.Append("  FROM POS_PurchaseDetail PD LEFT JOIN POS_PurchaseH PH ON  PD.PurchaseId=PH.Id ");
            sb.Append("  LEFT JOIN POS_Item IT   ON PD.ItemId=IT.Id ) t WHERE IsDelete=0 and IsDelete1=0");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString(), parameter);
            if (rowCount == null)
            {
                return 0;
            }
            return Convert.ToInt32(rowCount);
        }

        /// <summary>
        /// 盘点统计 
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet SysSTKTake(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder sb = new StringBuilder();
            // Each stock-take detail PD is joined to its take header PE, item PI, creating and
            // approving staff PF/PF1, and unit u. ProfitQty is STKQty minus ImageQty with NULLs
            // read as 0, and ProfitPrice is that difference times RetailPrice. For example, STKQty
            // 8, ImageQty 10 and RetailPrice 2.5 give ProfitQty -2 and ProfitPrice -5. ItemName
            // takes PD.Define1 and falls back to the item master's name.
            sb.Append("SELECT * FROM (SELECT PE.IsDelete,PD.IsDelete as IsDelete1,PE.STKStatus,PE.STKNo,PD.ItemCode,PI.SelfNum,IFNULL(PD.Define1,PI.ItemName) ItemName,u.UnitName,PD.STKQty,PD.ImageQty,PD.RetailPrice,(ifnull(PD.STKQty,0)-ifnull(PD.ImageQty,0))AS ProfitQty,((ifnull(PD.STKQty,0)-ifnull(PD.ImageQty,0))*ifnull(PD.RetailPrice,0))AS ProfitPrice");
            sb.Append(" ,PF.StaffName AS CreatedName,PE.CreatedTime,PF1.StaffName AS AprrovedName,PE.AprrovedTime,PE.STKRemark,PI.PYCode");
            sb.Append(" FROM POS_STKDetail PD LEFT JOIN POS_STKTake PE ON PD.STKId=PE.Id");
            sb.Append(" LEFT JOIN POS_Item  PI ON PD.ItemId=PI.Id LEFT JOIN POS_Staff PF ON PE.CreatedBy=PF.Id");
            // Besides the soft-delete flags, only takes with STKStatus=1 are reported. The total
            // and count queries repeat this condition, so all three cover the same rows.
            sb.Append(" LEFT JOIN POS_Staff PF1 ON PE.AprrovedBy=PF1.Id LEFT JOIN POS_Unit u ON PI.Unitid=u.Id)K WHERE IsDelete=0 AND IsDelete1=0 AND STKStatus=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }

            // Uses the same 1-based paging, newest take first by CreatedTime.
            sb.AppendFormat(" order by CreatedTime desc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter);
        }


        /// <summary>
        /// 盘点统计 总数量、盘点、占比、盘赢
        /// </summary>
        public DataTable GetSysSTKTakeTotal(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Returns one row with the sums of STKQty, ImageQty and ProfitQty over every matching
            // detail. ProfitPrice is computed in the inner select but is not summed.
            sb.Append("SELECT sum(STKQty) STKQty,sum(ImageQty) ImageQty,sum(ProfitQty) ProfitQty FROM (SELECT PE.IsDelete,PD.IsDelete as IsDelete1,PE.STKStatus,PE.STKNo,PD.ItemCode,PI.ItemName,u.UnitName,PD.STKQty,PD.ImageQty,PD.RetailPrice,(ifnull(PD.STKQty,0)-ifnull(PD.ImageQty,0))AS ProfitQty,((ifnull(PD.STKQty,0)-ifnull(PD.ImageQty,0))*ifnull(PD.RetailPrice,0))AS ProfitPrice");
            sb.Append(" ,PF.StaffName AS CreatedName,PE.CreatedTime,PF1.StaffName AS AprrovedName,PE.AprrovedTime,PE.STKRemark,PI.PYCode");
            sb.Append(" FROM POS_STKDetail PD LEFT JOIN POS_STKTake PE ON PD.STKId=PE.Id");
            sb.Append(" LEFT JOIN POS_Item  PI ON PD.ItemId=PI.Id LEFT JOIN POS_Staff PF ON PE.CreatedBy=PF.Id");
            sb.Append(" LEFT JOIN POS_Staff PF1 ON PE.AprrovedBy=PF1.Id LEFT JOIN POS_Unit u ON PI.Unitid=u.Id)K WHERE IsDelete=0 AND IsDelete1=0 AND STKStatus=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter).Tables[0];
        }









        /// <summary>
        /// 盘点统计数量
        /// </summary>
        /// <returns></returns>
        public int SysSTKTakeCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Count for SysSTKTake. The inner select leaves out the staff and unit joins, so
            // UnitName, CreatedName, AprrovedName, AprrovedTime and STKRemark are not available to
            // strWhere in this query.
            sb.Append("SELECT count(1) FROM (SELECT PE.IsDelete,PD.IsDelete AS IsDelete1,PE.STKStatus,PE.STKNo,PD.ItemCode,PI.ItemName,PD.STKQty,PD.ImageQty,PD.RetailPrice,(ifnull(PD.STKQty,0)-ifnull(PD.ImageQty,0))AS ProfitQty,((ifnull(PD.STKQty,0)-ifnull(PD.ImageQty,0))*ifnull(PD.RetailPrice,0))AS ProfitPrice,PE.CreatedTime,PI.PYCode");
            sb.Append(" FROM POS_STKDetail PD LEFT JOIN POS_STKTake PE ON PD.STKId=PE.Id");
            sb.Append(" LEFT JOIN POS_Item  PI ON PD.ItemId=PI.Id ) K WHERE IsDelete=0 AND IsDelete1=0 AND STKStatus=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString(), parameter);
            if (rowCount == null)
            {
                return 0;
            }
            return Convert.ToInt32(rowCount);
        }

        /// <summary>
        /// 供应商对账
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet SysVendorList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder sb = new StringBuilder();
            // Each settlement detail vs is joined to its settlement header vh and, through
            // TransId, to the purchase header ph. PurchaseTTLAmt is negated for 'RO' purchases,
            // and multiplying the amounts by 1.0 makes SQLite return them as REAL. The undeleted
            // and ApprovedStatus=1 filters sit inside the derived table, so the outer query opens
            // with WHERE 1=1 and strWhere still needs a leading " and ".
            sb.Append("SELECT * FROM (SELECT vh.VendorId,vh.VendorName,vh.SettleNo,vs.TransCode,vs.TransType,vs.TransTypeName,Case when ph.PurchaseType='RO' THEN (ph.PurchaseTTLAmt*-1)*1.0 ELSE (ph.PurchaseTTLAmt*1)*1.0 END PurchaseTTLAmt,(vs.TransTtlAmt)*1.0 as TransTtlAmt,(vs.AlreadyPayAmt)*1.0 as AlreadyPayAmt,(vs.AlreadyFreeAmt)*1.0 as AlreadyFreeAmt,(vs.CurrentPayAmt)*1.0 as CurrentPayAmt,");
            // SettleStatus here is only a label. '1' maps to the settled text, and every other
            // value, including NULL when no purchase header matches, maps to the partly-settled
            // text.
            sb.Append("(vs.CurrentFreeAmt)*1.0 as CurrentFreeAmt,vh.PayName,vh.PayCode,vh.ApprovedByName,vh.ApprovedDate,CASE WHEN ph.SettleStatus='1' THEN '已结算' ELSE '部分结算' END SettleStatus,vs.Remark AS SettleRemark");
            sb.Append("  FROM POS_VendorSettleDetail vs LEFT JOIN POS_VendorSettleH vh ON vs.SettleId=vh.Id LEFT JOIN POS_PurchaseH ph ON vs.TransId=ph.Id WHERE vs.IsDelete=0 AND vh.IsDelete=0 AND vh.ApprovedStatus=1)K WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            // Paged by approval date, newest first, with the same 1-based offset arithmetic:
            // pageSize 15 with pageIndex 1 gives offset 0.
            sb.AppendFormat(" order by ApprovedDate desc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter);
        }


        /// <summary>
        /// 供应商对账--合计金额
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataTable GetSysVendorTotal(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Aggregates the same settlement rows as SysVendorList into a single row, without
            // paging. PurchaseTTLAmt is negated for 'RO' purchases, and CurrentFreeAmt is negated
            // when TransType is 'RO'. The first sum has no alias, so its column name is the
            // expression text and it is simplest to read at position 0.
            sb.Append("SELECT sum(K.PurchaseTTLAmt),sum(K.TransTtlAmt) AS TransTtlAmt,sum(K.AlreadyPayAmt) AS AlreadyPayAmt,sum(K.AlreadyFreeAmt) AS AlreadyFreeAmt,sum(K.CurrentPayAmt) AS CurrentPayAmt,sum(K.CurrentFreeAmt) AS CurrentFreeAmt FROM (SELECT vh.VendorId,vh.VendorName,vh.SettleNo,vs.TransCode,vs.TransType,vs.TransTypeName,Case when ph.PurchaseType='RO' THEN ph.PurchaseTTLAmt*-1 ELSE ph.PurchaseTTLAmt*1 END PurchaseTTLAmt,vs.TransTtlAmt*1,vs.AlreadyPayAmt*1,vs.AlreadyFreeAmt*1,vs.CurrentPayAmt*1,");
            sb.Append(" CASE WHEN TransType='RO' THEN vs.CurrentFreeAmt*-1 ELSE vs.CurrentFreeAmt END CurrentFreeAmt,vh.PayName,vh.PayCode,vh.ApprovedByName,vh.ApprovedDate,CASE WHEN ph.SettleStatus='1' THEN '已结算' ELSE '部分结算' END SettleStatus,vh.SettleRemark");
            sb.Append("  FROM POS_VendorSettleDetail vs LEFT JOIN POS_VendorSettleH vh ON vs.SettleId=vh.Id LEFT JOIN POS_PurchaseH ph ON vs.TransId=ph.Id WHERE vs.IsDelete=0 AND vh.IsDelete=0 AND vh.ApprovedStatus=1)K WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter).Tables[0];
        }


        /// <summary>
        /// 供应商对账
        /// </summary>
        /// <returns></returns>
        public int SysVendorCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Count for SysVendorList, using the same joins and approval filters. The amounts are
            // left unconverted because only the row count matters. strWhere is limited to the
            // columns listed in this inner select.
            sb.Append("SELECT count(1) FROM (SELECT vh.VendorId,vh.VendorName,vh.SettleNo,vs.TransCode,vs.TransType,vs.TransTypeName,vs.TransTtlAmt,vs.AlreadyPayAmt,vs.AlreadyFreeAmt,vs.CurrentPayAmt,");
            sb.Append("vs.CurrentFreeAmt,vh.PayName,vh.PayCode,vh.ApprovedByName,vh.ApprovedDate,ph.SettleStatus,vh.SettleRemark");
            sb.Append(" FROM POS_VendorSettleDetail vs LEFT JOIN POS_VendorSettleH vh ON vs.SettleId=vh.Id LEFT JOIN POS_PurchaseH ph ON vs.TransId=ph.Id WHERE vs.IsDelete=0 AND vh.IsDelete=0 AND vh.ApprovedStatus=1)as K where 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString(), parameter);
            if (rowCount == null)
            {
                return 0;
            }
            return Convert.ToInt32(rowCount);
        }

        /// <summary>
        /// 供应商对账分类统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet SysVendorSumList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder sb = new StringBuilder();
            // Groups approved, undeleted settlement details by VendorName and sums CurrentPayAmt
            // and CurrentFreeAmt for each vendor. The *1.0 makes the totals REAL.
            sb.Append(" SELECT VendorId, VendorName,SUM(CurrentPayAmt)*1.0 AS TtlPayAmt,SUM(CurrentFreeAmt)*1.0 AS TtlFreePayAmt FROM");
            sb.Append(" (SELECT vh.VendorId,vh.VendorName, vs.CurrentPayAmt,");
            sb.Append(" vs.CurrentFreeAmt,vh.SettleDate");
            sb.Append(" FROM POS_VendorSettleDetail vs LEFT JOIN POS_VendorSettleH vh ON vs.SettleId = vh.Id WHERE vs.IsDelete = 0 AND vh.IsDelete=0 AND vh.ApprovedStatus=1) AS K where 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Here strWhere is inserted before GROUP BY. It therefore filters individual
                // detail rows, for example by SettleDate, before they are summed, not the vendor
                // totals.
                sb.Append(strWhere);
            }
            // Paging counts vendor groups, not detail rows: pageSize 10 with pageIndex 2 skips the
            // first 10 vendors. SettleDate is not aggregated, so the ordering uses a SettleDate
            // value that SQLite takes from one row of each group.
            sb.AppendFormat(" GROUP BY VendorName  order by SettleDate desc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter);
        }

        /// <summary>
        /// 供应商对账分类统计
        /// </summary>
        /// <returns></returns>
        public int SysVendorSumCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Counts vendor groups directly from the settlement headers in POS_VendorSettleH, not
            // from the detail join used by SysVendorSumList. strWhere is spliced in before the
            // GROUP BY, so it must use header columns.
            sb.Append("SELECT count(1) FROM ( SELECT VendorId,VendorName,sum(TtlPayAmt) AS TtlPayAmt,sum(TtlFreePayAmt) AS TtlFreePayAmt,SettleDate FROM POS_VendorSettleH WHERE IsDelete=0 AND ApprovedStatus=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            // No format arguments are passed, so this call only closes the derived table after the
            // GROUP BY.
            sb.AppendFormat(" GROUP BY VendorName )AS K ");
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString(), parameter);
            if (rowCount == null)
            {
                return 0;
            }
            return Convert.ToInt32(rowCount);
        }

        /// <summary>
        /// 供应商账款
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public DataSet SysVendorAccountList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder sb = new StringBuilder();
            // Aggregates purchase headers, excluding 'PO' orders and SettleStatus 3, for each
            // combination of vendor name, type label and vendor code. 'PR' gets the goods-in label
            // and every other type the return label, so receipts and returns form separate groups.
            sb.Append("SELECT* FROM(SELECT ph.VendorCode,ve.VendorName,ph.PurchaseType,CASE WHEN ph.PurchaseType='PR' THEN '进货' ELSE '退货' END PurchaseTypeName,");
            // Totals for groups whose PurchaseType is 'RO' are made negative; other groups keep
            // their sign.
            sb.Append(" CASE WHEN ph.PurchaseType = 'RO' THEN SUM((ph.PurchaseTTLAmt *- 1) * 1.0) ELSE SUM((ph.PurchaseTTLAmt * 1) * 1.0)");
            sb.Append(" END PurchaseTTLAmt,sum(ph.SettleTtlPayAmt)*1.0 AS SettleTtlPayAmt, sum(ph.SettleTtlFreeAmt)*1.0 AS SettleTtlFreeAmt,");
            // NoSettleAmt for groups other than 'RO' is PurchaseTTLAmt minus SettleTtlPayAmt minus
            // SettleTtlFreeAmt: 100, 60 and 5 give 35. For 'RO' groups, the three amounts are
            // added together and then negated.
            sb.Append(" CASE WHEN ph.PurchaseType = 'RO' THEN SUM((ph.PurchaseTTLAmt+ph.SettleTtlPayAmt+ph.SettleTtlFreeAmt) * -1.0) ELSE");
            sb.Append(" SUM((ph.PurchaseTTLAmt-ph.SettleTtlPayAmt-ph.SettleTtlFreeAmt)*1.0) END NoSettleAmt FROM POS_PurchaseH ph ");
            // The derived table has no alias, which SQLite accepts. strWhere follows WHERE 1=1 and
            // filters the grouped rows, so it can use VendorName, PurchaseType, PurchaseTTLAmt or
            // NoSettleAmt.
            sb.Append(" LEFT JOIN POS_Vendor ve ON ph.VendorId=ve.Id WHERE ph.IsDelete=0 AND ph.PurchaseType!='PO' AND ph.SettleStatus!=3 GROUP BY ve.VendorName,PurchaseTypeName,ph.VendorCode) WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere)) { sb.Append(strWhere); }
            // Ordered by VendorCode descending, with the same 1-based paging as the other page
            // queries.
            sb.AppendFormat("  order by VendorCode desc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter);
        }

        /// <summary>
        /// 供应商账款统计
        /// </summary>
        /// <returns></returns>
        public int SysVendorAccountCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Counts the grouped rows that SysVendorAccountList pages through. The inner query is
            // identical, so a shared strWhere filters both in the same way.
            sb.Append("SELECT count(1) FROM (SELECT ph.VendorCode,ve.VendorName,ph.PurchaseType,CASE WHEN ph.PurchaseType='PR' THEN '进货' ELSE '退货' END PurchaseTypeName,");
            sb.Append(" CASE WHEN ph.PurchaseType = 'RO' THEN SUM((ph.PurchaseTTLAmt *- 1) * 1.0) ELSE SUM((ph.PurchaseTTLAmt * 1) * 1.0)");
            sb.Append(" END PurchaseTTLAmt,sum(ph.SettleTtlPayAmt)*1.0 AS SettleTtlPayAmt, sum(ph.SettleTtlFreeAmt)*1.0 AS SettleTtlFreeAmt,");
            sb.Append(" CASE WHEN ph.PurchaseType = 'RO' THEN SUM((ph.PurchaseTTLAmt+ph.SettleTtlPayAmt+ph.SettleTtlFreeAmt) * -1.0) ELSE");
            sb.Append(" SUM((ph.PurchaseTTLAmt-ph.SettleTtlPayAmt-ph.SettleTtlFreeAmt)*1.0) END NoSettleAmt FROM POS_PurchaseH ph ");
            sb.Append(" LEFT JOIN POS_Vendor ve ON ph.VendorId=ve.Id WHERE ph.IsDelete=0 AND ph.PurchaseType!='PO' AND ph.SettleStatus!=3 GROUP BY ve.VendorName,PurchaseTypeName,ph.VendorCode)AS K WHERE 1 = 1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString(), parameter);
            if (rowCount == null)
            {
                return 0;
            }
            return Convert.ToInt32(rowCount);
        }

        /// <summary>
        /// 供应商账款明细
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet SysVendorAccountDetilsList(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder sb = new StringBuilder();
            // Uses the same source and exclusions as SysVendorAccountList but returns one row per
            // purchase header instead of per group. The same signed PurchaseTTLAmt and NoSettleAmt
            // arithmetic is applied to each document.
            sb.Append("SELECT* FROM( SELECT ph.VendorCode,ve.VendorName,ph.PurchaseCode,ph.PurchaseType,CASE WHEN ph.PurchaseType='PR'THEN '进货' ELSE '退货'END PurchaseTypeName,");
            sb.Append(" CASE WHEN ph.PurchaseType = 'RO' THEN ph.PurchaseTTLAmt *-1.0 ELSE ph.PurchaseTTLAmt * 1.0 END PurchaseTTLAmt,ph.SettleTtlPayAmt*1.0 AS SettleTtlPayAmt, ph.SettleTtlFreeAmt*1.0 AS SettleTtlFreeAmt,");
            sb.Append(" CASE WHEN ph.PurchaseType = 'RO' THEN (ph.PurchaseTTLAmt+ph.SettleTtlPayAmt+ph.SettleTtlFreeAmt) * -1.0 ELSE (ph.PurchaseTTLAmt-ph.SettleTtlPayAmt-ph.SettleTtlFreeAmt)*1.0 END NoSettleAmt,");
            // SettleStatus '1' and '0' get the settled and unsettled labels; any other value,
            // including NULL, gets the partly-settled label.
            sb.Append(" ph.AprrovedTime,ph.SettleStatus,CASE WHEN ph.SettleStatus='1' THEN '已结算' WHEN ph.SettleStatus='0' THEN '未结算' ELSE '部分结算' END SettleStatusName FROM POS_PurchaseH ph ");
            sb.Append(" LEFT JOIN POS_Vendor ve ON ph.VendorId=ve.Id WHERE ph.IsDelete=0 AND ph.PurchaseType!='PO' AND ph.SettleStatus!=3) WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere)) { sb.Append(strWhere); }
            // Newest approval first by AprrovedTime, with 1-based paging.
            sb.AppendFormat("  order by AprrovedTime desc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(sb.ToString(), parameter);
        }

        /// <summary>
        /// 供应商账款明细
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int SysVendorAccountDetilsCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Count query for SysVendorAccountDetilsList, built on the identical inner query so
            // that a shared strWhere yields a matching total.
            sb.Append("SELECT count(*) FROM( SELECT ph.VendorCode,ve.VendorName,ph.PurchaseCode,ph.PurchaseType,CASE WHEN ph.PurchaseType='PR'THEN '进货' ELSE '退货'END PurchaseTypeName,");
            sb.Append(" CASE WHEN ph.PurchaseType = 'RO' THEN ph.PurchaseTTLAmt *-1.0 ELSE ph.PurchaseTTLAmt * 1.0 END PurchaseTTLAmt,ph.SettleTtlPayAmt*1.0 AS SettleTtlPayAmt, ph.SettleTtlFreeAmt*1.0 AS SettleTtlFreeAmt,");
            sb.Append(" CASE WHEN ph.PurchaseType = 'RO' THEN (ph.PurchaseTTLAmt+ph.SettleTtlPayAmt+ph.SettleTtlFreeAmt) * -1.0 ELSE (ph.PurchaseTTLAmt-ph.SettleTtlPayAmt-ph.SettleTtlFreeAmt)*1.0 END NoSettleAmt,");
            sb.Append(" ph.AprrovedTime,ph.SettleStatus,CASE WHEN ph.SettleStatus='1' THEN '已结算' WHEN ph.SettleStatus='0' THEN '未结算' ELSE '部分结算' END SettleStatusName FROM POS_PurchaseH ph ");
            sb.Append(" LEFT JOIN POS_Vendor ve ON ph.VendorId=ve.Id WHERE ph.IsDelete=0 AND ph.PurchaseType!='PO' AND ph.SettleStatus!=3) WHERE 1=1");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString(), parameter);
            if (rowCount == null)
            {
                return 0;
            }
            return Convert.ToInt32(rowCount);
        }

        //分页,进销货明细单
        public DataSet GetListBySumPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            StringBuilder strSql = new StringBuilder();
            // Starts from purchase headers P with their details PD, vendor PV and item PI, and has
            // no WHERE of its own. strWhere must begin with " where " and carry every filter,
            // soft-delete ones included, using the aliases P, PD, PV and PI.
            strSql.Append("SELECT PD.*,SUM(PD.qty)as Qtys,SUM(PD.FreeQty)as FreeQtys,SUM(PD.TTLAmt)as TTLAmts,PD.VendorName as VendorNames,PV.Id as VendorId,P.PurchaseType,PI.SelfNum,(Sum(PD.Qty) + Sum(PD.FreeQty)) as CountQty   From POS_PurchaseH P LEFT JOIN POS_PurchaseDetail PD on P.id = PD.PurchaseId LEFT JOIN POS_Vendor PV on P.VendorId =PV.id LEFT JOIN POS_Item PI on PD.ItemId =PI.id");
            if (!string.IsNullOrEmpty(strWhere))
            {
                strSql.Append(strWhere);
            }
            // Groups by item code, so each row holds one item's sums. Lines with Qty 10/FreeQty 2
            // and Qty 5/FreeQty 0 give Qtys 15, FreeQtys 2 and CountQty 17. The PD.* columns come
            // from one row of the group, and paging counts items, not lines.
            strSql.AppendFormat(" GROUP BY PD.ItemCode order by createdTime desc limit {0} offset {1} ", pageSize, ((pageIndex - 1) * pageSize));

            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameter);
        }

        public int GetListBySumPageCount(string strWhere, SQLiteParameter[] parameter)
        {
            StringBuilder sb = new StringBuilder();
            // Count for GetListBySumPage. The inner query uses the same aliases and joins, and
            // strWhere is inserted before its GROUP BY, so the same " where ..." fragment works in
            // both queries.
            sb.Append("SELECT Count(*) From (select PD.*,PV.VendorName as VendorNames ,PV.Id as VendorId,P.PurchaseCode,P.PurchaseType,PI.PYCode,PI.SelfNum  From POS_PurchaseH P LEFT JOIN POS_PurchaseDetail PD on P.id = PD.PurchaseId LEFT JOIN POS_Vendor PV on P.VendorId =PV.id LEFT JOIN POS_Item PI on PD.ItemId =PI.id  ");
            if (!string.IsNullOrEmpty(strWhere))
            {
                sb.Append(strWhere);
            }
            // Closes the grouped subquery, so the outer count(*) counts one row per item code.
            // Lines without an item code form a single NULL group.
            sb.Append(" GROUP BY PD.ItemCode) p");
            object rowCount = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(sb.ToString(), parameter);
            if (rowCount == null)
            {
                return 0;
            }
            return Convert.ToInt32(rowCount);
        }
    }

}
