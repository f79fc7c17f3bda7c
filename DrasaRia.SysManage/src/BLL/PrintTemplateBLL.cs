/*
 * Business layer for print templates, store-front print settings and a paged order lookup.
 * Template and setting reads build a parameterised AND fragment, fetch a DataSet through
 * PrintTemplateDAL and convert its first table into entities. SavePrintTemplate collects one
 * update command per template and executes them together. GetOrderList picks a source table from
 * the order type and appends optional filters with matching parameters. It then calls
 * GetOrderCount, which rebuilds the same filters, to fill TTLCount next to the requested page.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using DrasaRia.SysManage.DAL;
using DrasaRia.SysManage.Entity;
using System.Data;
using DrasaRia.TData;
using System;
using DrasaRia.Common;
using System.Linq;

namespace DrasaRia.SysManage.BLL
{
    public class PrintTemplateBLL
    {
        /// <summary>
        /// Lazily created by GetInstance and reused afterwards, so the dal field is shared by every
        /// caller.
        /// </summary>
        private static PrintTemplateBLL instance = null;
        private readonly PrintTemplateDAL dal = new PrintTemplateDAL();
        private PrintTemplateBLL()
        { }
        public static PrintTemplateBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PrintTemplateBLL();
            }
            return instance;
        }

        public ResultModel<string> SavePrintTemplate(List<PrintTemplateMaster> lst)
        {
            ResultModel<string> rstResult = new ResultModel<string>();
            // A null or empty list returns the new result at once without touching the database.
            if (lst == null || lst.Count <= 0)
            {
                return rstResult;
            }
            // This overload of dal.Update yields a DBSQLCommand rather than a bool. All commands
            // are handed to ExecuteSqlTran in one call, and its bool becomes IsSuccess.
            List<DBSQLCommand> lstSql = new List<DBSQLCommand>();
            foreach (var item in lst)
            {
                lstSql.Add(dal.Update(item));
            }
            rstResult.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSql);
            return rstResult;
        }

        public List<PrintTemplateMaster> GetModelListByType(string strDocType)
        {
            // Matches templates whose DocType equals strDocType, bound as a 50-character
            // parameter.
            string strWhere = " AND DocType=@DocType ";

            SQLiteParameter[] parameter = new SQLiteParameter[] {
                 new SQLiteParameter("@DocType", DbType.String, 50)};
            parameter[0].Value = strDocType;

            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }


        public List<PrintTemplateMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        public bool ChangeEnglishTitle()
        {
            return dal.ChangeEnglishTitle();
        }
        /// <summary>
        /// 获取订单列表
        /// </summary>
        /// <param name="OrderType"></param>
        /// <param name="OrderNo"></param>
        /// <param name="OrderStatus"></param>
        /// <param name="sDate"></param>
        /// <param name="sEndate"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetOrderList(string OrderType, string OrderNo, string OrderStatus, string sDate, string sEndate, int pageSize, int pageIndex)
        {
            // ReplaceSQLiteCharacters is applied to type, number and status only; the two dates
            // reach the query as given.
            OrderType = Utils.ReplaceSQLiteCharacters(OrderType);
            OrderNo = Utils.ReplaceSQLiteCharacters(OrderNo);
            OrderStatus = Utils.ReplaceSQLiteCharacters(OrderStatus);
            string strFeildName = string.Empty;
            string strWhere = string.Empty;
            List<SQLiteParameter> lstSimpleModel = new List<SQLiteParameter>();
            // RO, PR and PO, compared ignoring case, select the purchase header table filtered by
            // PurchaseType. PS selects the promotion header with PromType 'S'. Any other value,
            // including null or empty, falls through to the price-adjustment header.
            if (string.Compare(EnumOrder.RO.ToString(), OrderType, true) == 0 || string.Compare(EnumOrder.PR.ToString(), OrderType, true) == 0 || string.Compare(EnumOrder.PO.ToString(), OrderType, true) == 0)//采购单
            {
                // OrderType is concatenated into the text here, and only values that passed the
                // RO/PR/PO comparison above reach this branch. StatusName gives one label for
                // Status 0 and another for every other value.
                strFeildName = "SELECT Id,PurchaseCode AS OrderNo,Status,CASE WHEN Status=0 THEN '未审核' ELSE '已审核' END StatusName,CreatedTime,CASE WHEN PurchaseType='PR' THEN '采购收货' WHEN  PurchaseType='PO' THEN '采购申请' ELSE '采购退货' END OrderType FROM POS_PurchaseH Where IsDelete=0  AND PurchaseType='" + OrderType + "'";
            }
            else if (string.Compare(EnumOrder.PS.ToString(), OrderType, true) == 0)
            {
                strFeildName = "SELECT Id, PromCode AS OrderNo,Status,CASE WHEN Status=0 THEN '未审核' ELSE '已审核' END StatusName,CreatedTime,CASE WHEN PromType='S' THEN '促销商品' ELSE '' END OrderType FROM POS_PromH Where IsDelete=0 and PromType='S'";
            }
            else
            {
                // Every branch exposes the same OrderNo and Status names, and the shared filters
                // below refer to those names.
                strFeildName = "SELECT Id, AdjPNo AS OrderNo,AdjPStatuts AS Status,CASE WHEN AdjPStatuts=0 THEN '未审核' ELSE '已审核' END StatusName,CASE WHEN AdjPType = 'PP' THEN '进货调价单' WHEN AdjPType = 'RP' THEN'零售调价单'WHEN AdjPType = 'VIPP' THEN'会员调价单' ELSE'批发调价单' END OrderType,CreatedTime FROM POS_AdjustPriceH Where IsDelete=0 ";
            }
            if (!String.IsNullOrEmpty(OrderNo))
            {
                // Plain assignment is used because this is the first possible filter; later ones
                // append. The value is wrapped in %, so 123 becomes %123% and matches anywhere in
                // the number. '^' is declared as the LIKE escape character.
                strWhere = " AND (OrderNo like @OrderNo ESCAPE '^')";
                lstSimpleModel.Add(new SQLiteParameter("@OrderNo", "%" + OrderNo + "%"));
            }
            if (!String.IsNullOrEmpty(OrderStatus))
            {
                strWhere = strWhere + " AND (Status=@OrderStatus)";
                lstSimpleModel.Add(new SQLiteParameter("@OrderStatus", OrderStatus));
            }
            if (!String.IsNullOrEmpty(sDate))
            {
                // Date(CreatedTime) yields YYYY-MM-DD text, so both bounds compare as strings,
                // include whole days, and should be passed in that form.
                strWhere = strWhere + " AND (Date(CreatedTime)>=@sDate)";
                lstSimpleModel.Add(new SQLiteParameter("@sDate", sDate));
            }
            if (!String.IsNullOrEmpty(sEndate))
            {
                strWhere = strWhere + " AND (Date(CreatedTime)<=@sEndate)";
                lstSimpleModel.Add(new SQLiteParameter("@sEndate", sEndate));
            }
            ResultModel<DataSet> rst = new ResultModel<DataSet>();
            // The count comes from a separate query with the same filters and no paging. TTLCount
            // is therefore the total across all pages, while Data holds only the requested page.
            rst.TTLCount = GetOrderCount(OrderType, OrderNo, OrderStatus, sDate, sEndate);
            // Each filter adds its named parameter at the moment it adds its placeholder, so the
            // array always matches the text built above.
            rst.Data = dal.GetOrderList(strFeildName, strWhere, lstSimpleModel.ToArray(), pageSize, pageIndex);
            return rst;
        }
        /// <summary>
        /// 获取订单数据列表总数
        /// </summary>
        /// <param name="OrderType"></param>
        /// <param name="OrderNo"></param>
        /// <param name="OrderStatus"></param>
        /// <param name="sDate"></param>
        /// <param name="sEndate"></param>
        /// <returns></returns>
        public int GetOrderCount(string OrderType, string OrderNo, string OrderStatus, string sDate, string sEndate)
        {
            // This mirrors GetOrderList's branch choice and filters but selects only the columns
            // the filters need. Any change to one method's filters must be repeated in the other,
            // or TTLCount will disagree with the rows.
            OrderType = Utils.ReplaceSQLiteCharacters(OrderType);
            OrderNo = Utils.ReplaceSQLiteCharacters(OrderNo);
            OrderStatus = Utils.ReplaceSQLiteCharacters(OrderStatus);
            string strFeildName = string.Empty;
            string strWhere = string.Empty;
            List<SQLiteParameter> lstSimpleModel = new List<SQLiteParameter>();
            if (string.Compare(EnumOrder.RO.ToString(), OrderType, true) == 0 || string.Compare(EnumOrder.PR.ToString(), OrderType, true) == 0 || string.Compare(EnumOrder.PO.ToString(), OrderType, true) == 0)//采购单
            {
                strFeildName = "SELECT Id,PurchaseCode AS OrderNo,Status,CreatedTime FROM POS_PurchaseH Where IsDelete=0 AND PurchaseType='" + OrderType + "'";
            }
            else if (string.Compare(EnumOrder.PS.ToString(), OrderType, true) == 0)
            {
                strFeildName = "SELECT Id, PromCode AS OrderNo,Status,CreatedTime FROM POS_PromH Where IsDelete=0 and PromType='S'";
            }
            else
            {
                strFeildName = "SELECT Id, AdjPNo AS OrderNo, AdjPStatuts AS Status, CreatedTime FROM POS_AdjustPriceH Where IsDelete=0 ";
            }
            if (!String.IsNullOrEmpty(OrderNo))
            {
                strWhere = " AND (OrderNo like @OrderNo ESCAPE '^')";
                lstSimpleModel.Add(new SQLiteParameter("@OrderNo", "%" + OrderNo + "%"));
            }
            if (!String.IsNullOrEmpty(OrderStatus))
            {
                strWhere = strWhere + " AND (Status=@OrderStatus)";
                lstSimpleModel.Add(new SQLiteParameter("@OrderStatus", OrderStatus));
            }
            if (!String.IsNullOrEmpty(sDate))
            {
                strWhere = strWhere + " AND (Date(CreatedTime)>=@sDate)";
                lstSimpleModel.Add(new SQLiteParameter("@sDate", sDate));
            }
            if (!String.IsNullOrEmpty(sEndate))
            {
                strWhere = strWhere + " AND (Date(CreatedTime)<=@sEndate)";
                lstSimpleModel.Add(new SQLiteParameter("@sEndate", sEndate));
            }
            return dal.GetOrderCount(strFeildName, strWhere, lstSimpleModel.ToArray());
        }

        public List<StoreFrontprintsettingMaster> GetStoreFrontprintsettingList(string storeId, string id)
        {
            // Both storeId and id must match; id is bound as a 10-character string.
            string strWhere = " AND storeId=@storeId AND id=@id ";

            SQLiteParameter[] parameter = new SQLiteParameter[] {
                 new SQLiteParameter("@storeId", DbType.String, 50),
                 new SQLiteParameter("@id", DbType.String, 10)
            };
            parameter[0].Value = storeId;
            parameter[1].Value = id;

            DataSet ds = dal.GetStoreFrontprintsettingList(strWhere, parameter);
            return dal.StoreFrontprintsettingToList(ds.Tables[0]);
        }

        public List<StoreFrontprintsettingMaster> GetStoreFrontPrintList()
        {
            string strWhere = string.Empty;

            // An empty fragment with null parameters adds no condition, so every row the DAL's
            // base query yields is returned.
            DataSet ds = dal.GetStoreFrontprintsettingList(strWhere, null);
            return dal.StoreFrontprintsettingToList(ds.Tables[0]);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public ResultModel<string> Update(StoreFrontprintsettingMaster model)
        {
            // This overload of dal.Update returns a bool, which becomes IsSuccess. It differs from
            // the command-returning overload that SavePrintTemplate batches.
            ResultModel<string> rstResult = new ResultModel<string>();

            bool rst = dal.Update(model);
            rstResult.IsSuccess = rst;

            return rstResult;
        }
    }
}
