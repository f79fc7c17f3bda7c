/*
 * Assembles one sales order from a four-table DataSet supplied by the `dal` field (header, detail
 * lines, payments, extension rows) and offers several detail-list queries that pass through to the
 * detail BLL or the `dalDetail` field, then convert the first result table into entity lists.
 * GetModelById fills each part of the result only when its table maps to rows, so callers must
 * handle unset parts. For the cashier, print-bill and waiter-borrow trade types with merge
 * printing switched on, detail lines that share an item code and shop price are folded into one
 * line before being returned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 销售单复合数据业务类
    /// </summary>
    public partial class SalesCommonBLL
    {
        /// <summary>
        /// 主键ID，查询销售单数据
        /// </summary>
        /// <returns></returns>
        public SalesCommonMaster GetModelById(string strId, bool searchPrinter = false, params int[] qtynumber)
        {
            // A fresh object is returned even when nothing is found, with any unfilled part left
            // at its default.
            SalesCommonMaster objCommon = new SalesCommonMaster();
            // Tables are read by position: 0 header, 1 details, 2 payments, 3 extension data.
            DataSet dsCommon = dal.GetListById(strId, searchPrinter);
            if (dsCommon != null && dsCommon.Tables[0] != null)
            {
                List<SalesHMaster> lstSalesH = SalesHBLL.GetInstance().DataTableToList(dsCommon.Tables[0]);
                // The header is set only when exactly one row maps; zero or several rows leave
                // objSalesH untouched.
                if (lstSalesH != null && lstSalesH.Count == 1)
                {
                    objCommon.objSalesH = lstSalesH[0];
                }
            }
            if (dsCommon != null && dsCommon.Tables[1] != null)
            {
                List<SalesDetailMaster> lstDetail = SalesDetailBLL.GetInstance().DataTableToList(dsCommon.Tables[1], qtynumber);
                if (lstDetail != null && lstDetail.Count >= 1)
                {
                    // This runs on the full, unmerged list, so the merge below works on its
                    // result.
                    SalesDetailBLL.GetInstance().GetLstReturnData(lstDetail);
                    if ((CommonParam.GetInstance().TradeType == TradeTypeEnum.Cashier ||
                        CommonParam.GetInstance().TradeType == TradeTypeEnum.PrintBill ||
                        CommonParam.GetInstance().TradeType == TradeTypeEnum.WaiterBorrowBill) &&
                        CommonParam.GetInstance().SysINIData.ItemMergePrint)
                    {
                        // Grouping uses item code plus shop price, so the same item sold at two
                        // prices stays as two lines.
                        var lstPriceGroupBy = lstDetail.GroupBy(p => new { p.ItemCode, p.ShopPrice }).ToList();
                        //如果数据没有变化，就按原来的执行
                        if (lstPriceGroupBy.Count() == lstDetail.Count())
                        {
                            // When the group count equals the line count, no two lines share a key
                            // and the list is kept as is.
                            objCommon.lstSalesDetail = lstDetail;
                        }
                        else
                        {
                            List<SalesDetailMaster> lstMap = new List<SalesDetailMaster>();
                            lstPriceGroupBy.ForEach(p =>
                            {
                                // Example: two rows for item A at price 10 with SalesQty 1 and 2
                                // become the first row with SalesQty 3; ShopAmt and SalesAmt are
                                // summed the same way, and every other field comes from that first
                                // row, which is changed in place.
                                var lstData = lstDetail.FindAll(d => d.ItemCode.Equals(p.Key.ItemCode) && d.ShopPrice.Equals(p.Key.ShopPrice));
                                var objDetail = lstData[0];
                                objDetail.SalesQty = lstData.Sum(d => d.SalesQty);
                                objDetail.ShopAmt = lstData.Sum(d => d.ShopAmt);
                                objDetail.SalesAmt = lstData.Sum(d => d.SalesAmt);
                                lstMap.Add(objDetail);
                                // Removing rows from lstDetail does not disturb the loop, because
                                // the groups were materialized with ToList beforehand.
                                lstDetail.RemoveAll(d => d.ItemCode.Equals(p.Key.ItemCode) && d.ShopPrice.Equals(p.Key.ShopPrice));
                            });
                            objCommon.lstSalesDetail = lstMap;
                        }
                    }
                    else
                    {
                        objCommon.lstSalesDetail = lstDetail;
                    }
                }
            }
            if (dsCommon != null && dsCommon.Tables[2] != null)
            {
                List<SalesPayMaster> lstSalesPay = SalesPayBLL.GetInstance().DataTableToList(dsCommon.Tables[2]);
                if (lstSalesPay != null && lstSalesPay.Count >= 1)
                {
                    objCommon.lstSalesPay = lstSalesPay;
                }
            }
            if (dsCommon != null && dsCommon.Tables[3] != null)
            {
                List<SalesHExtMaster> lstSalesHExt = SalesHBLL.GetInstance().DataTableToListSalesHExt(dsCommon.Tables[3]);
                if (lstSalesHExt != null && lstSalesHExt.Count >= 1)
                {
                    objCommon.lstSalesHExt = lstSalesHExt;
                    // The table code, table name and person count on the header are overwritten
                    // from the first extension row; tableNo receives tableCode.
                    objCommon.objSalesH.tableCode = lstSalesHExt[0].tableCode;
                    objCommon.objSalesH.tableNo = lstSalesHExt[0].tableCode;
                    objCommon.objSalesH.tableName = lstSalesHExt[0].tableName;
                    objCommon.objSalesH.personNum = lstSalesHExt[0].personNum;
                }
            }
            return objCommon;
        }

        /// <summary>
        /// 根据交班单ID查询交班单数量详细
        /// </summary>
        /// <returns></returns>
        public DataTable GetListDetailByHandoverId(string handoverId)
        {
            // The table is passed through unchanged from the data layer.
            DataTable dtDetail = dal.GetListDetailByHandoverId(handoverId);
            return dtDetail;
        }

        /// <summary>
        /// 主键ID，查询销售单附属信息
        /// </summary>
        /// <returns></returns>
        public SalesHExtMaster GetSalesHextById(string strId)
        {
            DataTable dtHExt = dal.GetSalesHextbyId(strId);
            // Null is returned when there are no rows or nothing maps; when several rows exist,
            // only the first is used.
            if (dtHExt != null && dtHExt.Rows.Count > 0)
            {
                List<SalesHExtMaster> lstSalesHExt = SalesHBLL.GetInstance().DataTableToListSalesHExt(dtHExt);
                if (lstSalesHExt != null && lstSalesHExt.Count > 0)
                {
                    return lstSalesHExt[0];
                }
            }
            return null;
        }
        /// <summary>
        /// 针对有退款单的情况，合并原单和退款单数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<SalesDetailMaster> GetReturnDetailList(string strWhere, params int[] qtynumber)
        {
            DataSet dsDetail = SalesDetailBLL.GetInstance().GetReturnDetailList(strWhere);
            // Only the first table of the returned set is converted, and qtynumber is forwarded to
            // the conversion.
            return SalesDetailBLL.GetInstance().DataReturnDetailTableToList(dsDetail.Tables[0], qtynumber);
        }

        /// <summary>
        /// 获取查询条件的销售数据
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<SalesDetailMaster> GetSalesDetailList(string strWhere, SQLiteParameter[] parameter, bool isPrintSalesDetailPrint, bool isPriceUnequalMerge, params int[] qtynumber)
        {
            // Both flags go only to the query, while qtynumber applies only to the conversion of
            // the first table.
            DataSet dsDetail = SalesDetailBLL.GetInstance().GetSalesDetailList(strWhere, parameter, isPrintSalesDetailPrint, isPriceUnequalMerge);
            return SalesDetailBLL.GetInstance().DataSalesDetailTableToList(dsDetail.Tables[0], qtynumber);
        }

        /// <summary>
        /// 依据交班单ID查询交班单数量详细并按菜品类型分组
        /// </summary>
        /// <returns></returns>
        public List<SalesDetailMaster> GetSalesDetailListGroupByCate(string strHandoverId)
        {
            // The fragment starts with AND so it can be appended to an existing WHERE clause; the
            // handover ID is bound as a parameter instead of being concatenated into the SQL.
            string strWhere = string.Format(" AND HandoverId=@HandoverId ");
            // The parameter is declared as a string of length 50 and its value is set on the next
            // line.
            SQLiteParameter[] parameter = { new SQLiteParameter("@HandoverId", System.Data.DbType.String, 50) };
            parameter[0].Value = strHandoverId;
            DataSet dsDetail = dalDetail.GetSalesDetailListGroupByCate(strWhere, parameter);
            return dalDetail.CateSalesDetailTableToList(dsDetail.Tables[0]);
        }
    }
}
