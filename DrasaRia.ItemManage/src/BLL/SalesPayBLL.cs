/*
 * Business logic for sales payments. It turns search inputs into paged query results and passes
 * payment and handover lookups through to SalesPayDAL. The query methods clean the text filters,
 * append " and" fragments with matching SQLite parameters, then ask the DAL for a total count and
 * one page. On a final page other than the first they also ask for a totals table, which
 * Utils.SetCountRow uses to form the summary row. Most query methods forward dbStr to the DAL
 * unchanged. The remaining methods pass a handover or sales id straight to a DAL query and return
 * its DataSet.
 */
using System.Data;
using System.Collections.Generic;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ItemManage.DAL;
using DrasaRia.Common;
using System.Data.SQLite;

namespace DrasaRia.ItemManage.BLL
{
    public class SalesPayBLL
    {
        /// <summary>
        /// Created by the first GetInstance call and returned to every later caller.
        /// </summary>
        private static SalesPayBLL instance;

        /// <summary>
        /// Shared by all query and insert methods of the single instance.
        /// </summary>
        private readonly SalesPayDAL dal = new SalesPayDAL();
        private SalesPayBLL()
        { }
        /// <summary>
        /// 获得SalesPayBLL类单例
        /// </summary>
        public static SalesPayBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SalesPayBLL();
            }
            return instance;

        }
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(SalesPayMaster model)
        {
            // Returns the DBSQLCommand built by the DAL; this method runs nothing itself.
            return dal.Add(model);
        }
        /// <summary>
        /// 退货生成符合空数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand AddReturn(SalesPayMaster model)
        {
            // Builds the command for the payment record made when goods are returned, via
            // dal.AddReturn, and leaves running it to the caller.
            return dal.AddReturn(model);
        }

        /// <summary>
        /// 销售支付付款综合查询接口
        /// </summary>
        /// <param name="sattfStr"></param>
        /// <param name="salesNo"></param>
        /// <param name="txtPosId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="index"></param>
        /// <param name="dbStr"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetSalePayList(string sattfStr, string salesNo, string txtPosId, string startTime, string endTime, int pageSize, int index, string dbStr)
        {
            // salesNo, txtPosId and both dates go through ReplaceSQLiteCharacters; sattfStr is
            // bound as given.
            salesNo = Utils.ReplaceSQLiteCharacters(salesNo);
            txtPosId = Utils.ReplaceSQLiteCharacters(txtPosId);
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(sattfStr))
            {
                // Plain assignment is enough because this is always the first fragment. The value
                // is wrapped in % for a substring match on staff code or name. ESCAPE '^' makes
                // '^' the escape character, so ^% or ^_ in the pattern match a literal % or _.
                strWhere = " and (pc.StaffCode like @nameOrCode ESCAPE '^'  or pc.StaffName like @nameOrCode ESCAPE '^') ";
                parameters.Add(new SQLiteParameter("@nameOrCode", "%" + sattfStr + "%"));
            }
            if (!string.IsNullOrEmpty(salesNo))
            {
                // One @salesNo pattern is matched against both salesNo and serialNum. Example:
                // 0012 becomes %0012% and matches any value containing it.
                strWhere += " and ( pc.salesNo like @salesNo ESCAPE '^' OR pc.serialNum like @salesNo ESCAPE '^' ) ";
                parameters.Add(new SQLiteParameter("@salesNo", "%" + salesNo + "%"));
            }
            if (!string.IsNullOrEmpty(txtPosId))
            {
                // The POS id must match exactly; no wildcards are added.
                strWhere += " and ( pc.POSId = @txtPosId  ) ";
                parameters.Add(new SQLiteParameter("@txtPosId", txtPosId));
            }

            if (!string.IsNullOrEmpty(startTime))
            {
                // PayDate is compared as stored, without date(), unlike the date(PayDate) bounds
                // in the two pay-statistics queries below.
                strWhere += " and PayDate >= @startTime ";
                parameters.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strWhere += " and PayDate <= @endTime ";
                parameters.Add(new SQLiteParameter("@endTime", endTime));
            }
            ResultModel<DataSet> res = new ResultModel<DataSet>();
            // The total comes from this class's GetRecordCount, which forwards the same fragment,
            // parameters and dbStr to the DAL.
            res.TTLCount = GetRecordCount(strWhere, parameters.ToArray(), dbStr);//记录  总数
            res.Data = GetInstance().dal.GetListByPage(strWhere, parameters.ToArray(), pageSize, index, dbStr);//记录

            DataTable dtTTLCount = null;
            // Totals are loaded only on a page that reaches or passes the last record and is not
            // the first. Example: pageSize 50, index 2, 80 rows gives 100 >= 80, so GetTTLCountDT
            // runs. With index 1 it never does.
            if (pageSize * index >= res.TTLCount && index > 1)
            {
                dtTTLCount = dal.GetTTLCountDT(strWhere, parameters.ToArray(), dbStr);//销售总金额
            }
             // The summary row gets the columns PosId and PayAmt.
             Utils.SetCountRow(pageSize, index, res.TTLCount, res.Data.Tables[0], dtTTLCount, "PosId","PayAmt");//统计显示记录行

            return res;
        }
        /// <summary>
        /// 采购销售欠款综合查询
        /// </summary>
        /// <returns></returns>
        public ResultModel<DataSet> GetPurchaseSalesDepositList(string search, string startTime, string endTime, int pageSize, int index, string dbStr, bool isAll)
        {
            // No where fragment is built here. The cleaned search text, the dates and isAll go to
            // the DAL as values for the count, page and totals queries alike.
            search = Utils.ReplaceSQLiteCharacters(search);
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);
            ResultModel<DataSet> res = new ResultModel<DataSet>();
            res.TTLCount = GetPurchaseSalesDepositCount(search, startTime, endTime, dbStr,isAll);//记录  总数
            // The page call takes pageSize and index between search and the dates, in a different
            // order from the count and totals calls.
            res.Data = GetInstance().dal.GetPurchaseSalesDepositPage(search, pageSize, index, startTime, endTime, dbStr, isAll);//记录

            DataTable dtTTLCount = null;
            if (pageSize * index >= res.TTLCount && index > 1)
            {
                dtTTLCount = dal.GetPSDepositTTLCountDT(search, startTime, endTime, dbStr,isAll);
            }
            // Passes ItemName, then eight Qty and seven Amt columns: QcQty has no Amt partner, and
            // every other prefix has both.
            Utils.SetCountRow(pageSize, index, res.TTLCount, res.Data.Tables[0], dtTTLCount, "ItemName",
                "QcQty", "RkQty", "RkAmt", "CkQty", "CkAmt", "XsQty", "XsAmt", "PdQty", "PdAmt", "TzQty", "TzAmt", "QtQty", "QtAmt", "JyQty", "JyAmt");//统计显示记录行
            return res;
        }
        #region 支付统计综合
        /// <summary>
        /// 支付统计综合 -- 按支付交班查询
        /// </summary>
        /// <param name="payId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="pageSize"></param>
        /// <param name="index"></param>
        /// <param name="dbStr"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetSalePaySummary(string payId, string startTime, string endTime,
            int pageSize, int index, string dbStr)
        {
            // Unlike the search overload above, payId is matched exactly and both date bounds use
            // date(PayDate). A bare-day end bound therefore includes that whole day.
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(payId))
            {
                strWhere += " and PayId = @PayId ";
                parameters.Add(new SQLiteParameter("@PayId", payId));
            }
            if (!string.IsNullOrEmpty(startTime))
            {
                strWhere += " and date(PayDate) >= @startTime ";
                parameters.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strWhere += " and date(PayDate) <= @endTime ";
                parameters.Add(new SQLiteParameter("@endTime", endTime));
            }

            ResultModel<DataSet> res = new ResultModel<DataSet>();
            // Count and page come from the summary-specific DAL queries. The last-page totals come
            // from GetTTLCountDTForPayCount, the same call the per-day overload uses.
            res.TTLCount = GetInstance().dal.GetRecordCountForPaySummary(strWhere, parameters.ToArray(), dbStr);//记录  总数
            res.Data = GetInstance().dal.GetListByPageForPayDaySummary(strWhere, parameters.ToArray(), pageSize, index, dbStr);//记录


            DataTable dtTTLCount = null;
            if (pageSize * index >= res.TTLCount && index > 1)
            {
                dtTTLCount = dal.GetTTLCountDTForPayCount(strWhere, parameters.ToArray(), dbStr);//销售总金额
            }
            // The summary row gets the columns PayName and PayAmt.
            Utils.SetCountRow(pageSize, index, res.TTLCount, res.Data.Tables[0], dtTTLCount, "PayName", "PayAmt");//统计显示记录行

            return res;
        }
        /// <summary>
        /// 支付统计综合 -- 按支付日查询
        /// </summary>
        /// <param name="payId"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <param name="pageSize"></param>
        /// <param name="index"></param>
        /// <param name="dbStr"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetSalePayList(string payId, string startTime, string endTime, int pageSize, int index, string dbStr)
        {
            // The argument count separates this six-parameter overload from the eight-parameter
            // search above. Filters are built the same way as in GetSalePaySummary.
            startTime = Utils.ReplaceSQLiteCharacters(startTime);
            endTime = Utils.ReplaceSQLiteCharacters(endTime);
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(payId))
            {
                strWhere += " and PayId = @PayId ";
                parameters.Add(new SQLiteParameter("@PayId", payId));
            }
            if (!string.IsNullOrEmpty(startTime))
            {
                strWhere += " and date(PayDate) >= @startTime ";
                parameters.Add(new SQLiteParameter("@startTime", startTime));
            }
            if (!string.IsNullOrEmpty(endTime))
            {
                strWhere += " and date(PayDate) <= @endTime ";
                parameters.Add(new SQLiteParameter("@endTime", endTime));
            }
            ResultModel<DataSet> res = new ResultModel<DataSet>();
            // Only the DAL calls differ from GetSalePaySummary: count and page use the per-day
            // variants.
            res.TTLCount = GetInstance().dal.GetRecordCountForPayCount(strWhere, parameters.ToArray(), dbStr);//记录  总数
            res.Data = GetInstance().dal.GetListByPageForPayDayCount(strWhere, parameters.ToArray(), pageSize, index, dbStr);//记录

            DataTable dtTTLCount = null;
            if (pageSize * index >= res.TTLCount && index > 1)
            {
                dtTTLCount = dal.GetTTLCountDTForPayCount(strWhere, parameters.ToArray(), dbStr);//销售总金额
            }
            Utils.SetCountRow(pageSize, index, res.TTLCount, res.Data.Tables[0], dtTTLCount, "PayName", "PayAmt");//统计显示记录行

            return res;
        }
        #endregion
        /// <summary>
        /// 查询支付列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <param name="dbStr">是否查询服务器</param>
        /// <returns></returns>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter, string dbStr)
        {
            // Passes straight to the DAL; used by the search overload for its TTLCount.
            return dal.GetRecordCount(strWhere, parameter, dbStr);
        }
        /// <summary>
        /// 查询供应商往来统计
        /// </summary>
        /// <param name="search">供应商名称</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns></returns>
        public int GetPurchaseSalesDepositCount(string search, string startTime, string endTime, string dbStr, bool isAll)
        {
            // Receives the values already cleaned by GetPurchaseSalesDepositList and forwards them
            // with isAll.
            return dal.GetPurchaseSalesDepositCount(search, startTime, endTime, dbStr, isAll);
        }
        /// <summary>
        /// 根据DataTable对象创建一个或多个具体实体各属性一一对应的List集合对象
        /// 前提是要求DataTable的列名和你实体的属性名是完全一样的
        /// 此方法只适用于简单实体对象与数据表间的转换
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns></returns>
        public List<SalesPayMaster> DataTableToList(DataTable dt)
        {
            // Null or row-less input returns an empty list; only a table with rows goes to the DAL
            // mapper.
            List<SalesPayMaster> list = new List<SalesPayMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                list = dal.DataTableToList(dt);
            }
            return list;
        }
        /// <summary>
        /// 购买优惠券统计
        /// </summary>
        /// <returns></returns>
        public DataSet GetTTLAdvanceByHandoverId(string HandoverId)
        {
            // This and the lookups below take a handover or sales id and return the DAL's DataSet
            // unchanged. No cleaning, parameter building or paging happens in this class.
            return dal.GetTTLAdvanceByHandoverId(HandoverId);
        }

        /// <summary>
        /// 卡券统计--优惠券
        /// </summary>
        /// <returns></returns>
        public DataSet GetTTLCouponByHandoverId(string HandoverId)
        {
            return dal.GetTTLCouponByHandoverId(HandoverId);
        }

        /// <summary>
        /// 扩展字段统计
        /// </summary>
        /// <returns></returns>
        public DataSet GetTTLGwkByHandoverId(string HandoverId)
        {
            // Forwards to the DAL method with the Exend suffix, not to one sharing this method's
            // name.
            return dal.GetTTLGwkByHandoverIdExend(HandoverId);
        }

        /// <summary>
        /// 电影体系：优惠券统计
        /// </summary>
        /// <returns></returns>
        public DataSet GetYHJAmt(string salesId)
        {
            return dal.GetYHJAmt(salesId);
        }

        /// <summary>
        /// 根据支付编号查询支付方式
        /// </summary>
        /// <param name="payCode">编号 格式：(‘’,‘’)</param>
        /// <returns></returns>
        public DataSet GetPayCodeAmt(string salesId, string payCode)
        {
            // salesId and payCode go to the DAL as given; this class does not check or parse the
            // payCode list format.
            return dal.GetPayCodeAmt(salesId, payCode);
        }
        /// <summary>
        /// 电影体系：购物卡统计
        /// </summary>
        /// <returns></returns>
        public DataSet GetGWKAmt(string salesId)
        {
            return dal.GetGWKAmt(salesId);
        }
        /// <summary>
        /// 电影体系:关联小票
        /// </summary>
        /// <returns></returns>
        public DataSet GetRemark(string salesId)
        {
            return dal.GetRemark(salesId);
        }
        /// <summary>
        /// 获取实际销售数量（非关联零售、手工单）
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLGbByHandoverIdDetail(string HandoverId)
        {
            // Handover-level detail lookup; the HandoverId string is forwarded as is.
            return dal.GetTTLGbByHandoverIdDetail(HandoverId);
        }
        /// <summary>
        /// 获取酒券抵扣（票款优惠）券列表
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLCustProAmtHandoverIdDetail(string HandoverId)
        {
            return dal.GetTTLCustProAmtHandoverIdDetail(HandoverId);
        }
        /// <summary>
        /// 获取预付款金额详情
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLPrecpByHandoverIdDetail(string HandoverId)
        {
            return dal.GetTTLPrecpByHandoverIdDetail(HandoverId);
        }
        /// <summary>
        /// 获取优惠券明细
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLAdvanceByHandoverIdDetail(string HandoverId)
        {
            // Detail counterpart of GetTTLAdvanceByHandoverId, served by a separate DAL query.
            return dal.GetTTLAdvanceByHandoverIdDetail(HandoverId);
        }
        /// <summary>
        /// 获取优惠券明细
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLCouponByHandoverIdDetail(string HandoverId)
        {
            // Detail counterpart of GetTTLCouponByHandoverId, served by a separate DAL query.
            return dal.GetTTLCouponByHandoverIdDetail(HandoverId);
        }
        /// <summary>
        /// 获取购物卡明细
        /// </summary>
        /// <param name="HandoverId"></param>
        /// <returns></returns>
        public DataSet GetTTLGwkByHandoverIdDetail(string HandoverId)
        {
            // Detail counterpart of GetTTLGwkByHandoverId. It calls the DAL's Detail query rather
            // than the Exend one used above.
            return dal.GetTTLGwkByHandoverIdDetail(HandoverId);
        }
    }
}
