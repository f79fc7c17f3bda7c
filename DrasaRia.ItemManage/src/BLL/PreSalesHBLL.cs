/*
 * Handles pre-sales order headers through PreSalesHDAL. Add, Update, UpdateSalesAmt and
 * UpdatePreSalesInfo return DBSQLCommand objects for the caller to run. The UpdateSales* and
 * UpdateSalesCust methods return the DAL's boolean directly. GetList and GetRecordCount read
 * headers. ConvertDataToTabel maps a TableSalesHMaster into a PreSalesHMaster, the header
 * counterpart of PreSalesDetailBLL's conversion.
 */
using DrasaRia.API;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace DrasaRia.ItemManage.BLL
{
    public class PreSalesHBLL
    {
        private static PreSalesHBLL instance;
        private readonly PreSalesHDAL dal = new PreSalesHDAL();
        private readonly PreSalesDetailDAL salesDetailDAL = new PreSalesDetailDAL();

        private PreSalesHBLL() { }

        /// <summary>
        /// 生成单例
        /// </summary>
        public static PreSalesHBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PreSalesHBLL();
            }

            return instance;
        }



        /// <summary>
        /// 添加一条记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(PreSalesHMaster model)
        {
            // Returns the insert command unexecuted, so it can run together with the detail
            // commands from PreSalesDetailBLL.
            return dal.Add(model);
        }


        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Update(PreSalesHMaster model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 更新收款单的实收总金额
        /// </summary>
        /// <param name="id"></param>
        /// <param name="SalesAmt"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateSalesAmt(string id, decimal SalesAmt)
        {
            // Only the stored sales amount is targeted; the command still has to be run by the
            // caller.
            return dal.UpdateSalesAmt(id, SalesAmt);
        }

        /// <summary>
        /// 流水台账收款单的台桌信息，商家信息字段数据补全，for立即买单模式
        /// </summary>
        /// <param name="updateTableArea"></param>
        /// <returns></returns>
        public DBSQLCommand UpdatePreSalesInfo(UpdateTableArea updateTableArea)
        {
            // Builds the command that fills in table and store fields from updateTableArea; it is
            // not run here.
            return dal.UpdatePreSalesInfo(updateTableArea);
        }

        /// <summary>
        /// 根据收款单ID修改收款单的状态，for刷卡收款成功更新收款单状态
        /// </summary>
        /// <param name="id"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public bool UpdateSalesStatus(string id, string Status)
        {
            // These update methods run at once in the DAL and pass its boolean straight back.
            return dal.UpdateSalesStatus(id, Status);
        }

        /// <summary>
        /// 后台置闲操作台桌，备注，人数，会员信息
        /// </summary>
        /// <param name="id">收款单ID</param>
        /// <param name="remark">备注</param>
        /// <param name="salesmanId">置闲操作员的ID</param>
        /// <param name="salesmanCode">置闲操作员的Code</param>
        /// <param name="salesmanName">置闲操作员的名称</param>
        /// <param name="personNum">台桌人数</param>
        /// <param name="custId">VIP的ID</param>
        /// <param name="custCode">VIP的卡号</param>
        /// <param name="custName">VIP的姓名</param>
        /// <returns></returns>
        public bool UpdateSalesInfo(string id, string remark, string salesmanId, string salesmanCode, string salesmanName, decimal personNum, string custId, string custCode, string custName)
        {
            // Customer fields are written along with remark, salesman and person count in one DAL
            // call.
            return dal.UpdateSalesInfo(id, remark, salesmanId, salesmanCode,
                salesmanName, personNum, custId, custCode, custName);
        }

        /// <summary>
        /// 后台置闲操作台桌，盘点数量，盘点金额，备注，总金额，总数量
        /// </summary>
        /// <param name="id">收款单ID</param>
        /// <param name="remark">备注</param>
        /// <param name="salesmanId">置闲操作员的ID</param>
        /// <param name="salesmanCode">置闲操作员的Code</param>
        /// <param name="salesmanName">置闲操作员的名称</param>
        /// <param name="personNum">台桌人数</param>
        /// <param name="retailAmt">总零售价</param>
        /// <param name="salesAmt">总售价</param>
        /// <param name="salesQty">总数量</param>
        /// <param name="payAmt">实付金额(没找零的情况一般实收总金额和实付金额是相同的)</param>
        /// <returns></returns>
        public bool UpdateSalesInfoKD(string id, string remark, string salesmanId, string salesmanCode, string salesmanName, decimal personNum, decimal retailAmt, decimal salesAmt, decimal salesQty, decimal payAmt)
        {
            // Totals and payAmt are passed exactly as given; none are recomputed here.
            return dal.UpdateSalesInfoKD(id, remark, salesmanId, salesmanCode,
                salesmanName, personNum, retailAmt, salesAmt, salesQty, payAmt);
        }

        /// <summary>
        /// 根据条件查询表头
        /// </summary>
        /// <returns>成功</returns>
        public List<PreSalesHMaster> GetList(string strWhere, int pageSize, int pageIndex)
        {
            // Null parameters mean strWhere must hold any values as literal SQL text.
            DataSet ds = dal.GetList(strWhere, null, pageSize, pageIndex);

            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 计算总数
        /// </summary>
        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            // Unlike GetList, this takes parameters, so the same filter text can be counted with
            // bound values.
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 更新收款单的会员信息
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateSalesCust(PreSalesHMaster model)
        {
            return dal.UpdateSalesCust(model);
        }

        /// <summary>
        /// 将第三方订单实体转换成预售单实体
        /// </summary>
        /// <param name="tableSalesH">第三方订单实体</param>
        /// <returns>预售单实体</returns>
        public PreSalesHMaster ConvertDataToTabel(TableSalesHMaster tableSalesH)
        {
            // Header fields are copied from the external order. For payAmt and storeSysCode, the
            // later assignment in the list is the one that stays.
            PreSalesHMaster _PreSalesH = new PreSalesHMaster();
            _PreSalesH.id = tableSalesH.id;
            _PreSalesH.storeSysCode = tableSalesH.storeCode;
            _PreSalesH.salesNo = tableSalesH.salesNo;
            _PreSalesH.storeId = tableSalesH.storeId;
            _PreSalesH.storeName = tableSalesH.storeName;
            _PreSalesH.createdBy = tableSalesH.createdBy;
            _PreSalesH.createdTime = tableSalesH.createdTime;
            _PreSalesH.remark = tableSalesH.remark;
            _PreSalesH.handoverId = tableSalesH.handoverId;
            _PreSalesH.storeSysCode = tableSalesH.storeSysCode;
            _PreSalesH.areaId = tableSalesH.areaId;
            _PreSalesH.areaCode = tableSalesH.areaCode;
            _PreSalesH.areaName = tableSalesH.areaName;
            _PreSalesH.tableId = tableSalesH.tableId;
            _PreSalesH.tableCode = tableSalesH.tableCode;
            _PreSalesH.tableName = tableSalesH.tableName;
            _PreSalesH.payAmt = tableSalesH.preAmt;
            _PreSalesH.payInfo = tableSalesH.preAmtPayName;
            _PreSalesH.status = tableSalesH.status;
            _PreSalesH.birthDay = tableSalesH.birthDay;
            _PreSalesH.custGradeId = tableSalesH.custGradeId;
            _PreSalesH.custGradeCode = tableSalesH.custGradeCode;
            _PreSalesH.custName = tableSalesH.custName;
            _PreSalesH.custPhone = tableSalesH.custPhone;
            _PreSalesH.custId = tableSalesH.custId;
            _PreSalesH.custCode = tableSalesH.custCode;
            _PreSalesH.custAddr = tableSalesH.custAddr;
            _PreSalesH.pOSId = tableSalesH.posId;
            _PreSalesH.salesDate = tableSalesH.salesDate;
            _PreSalesH.salesType = tableSalesH.salesType;
            _PreSalesH.salesQty = tableSalesH.salesQty;
            _PreSalesH.retailAmt = tableSalesH.retailAmt;
            _PreSalesH.salesAmt = tableSalesH.salesAmt;
            _PreSalesH.payAmt = tableSalesH.payAmt;
            _PreSalesH.personNum = tableSalesH.personNum;
            _PreSalesH.salesmanId1 = tableSalesH.salesmanId1;
            _PreSalesH.salesmanCode1 = tableSalesH.salesmanCode1;
            _PreSalesH.salesmanName1 = tableSalesH.salesmanName1;
            _PreSalesH.cashierId = tableSalesH.cashierId;
            _PreSalesH.cashierCode = tableSalesH.cashierCode;
            _PreSalesH.cashierName = tableSalesH.cashierName;
            // When the source has no salesTime, the header uses its createdTime.
            _PreSalesH.salesTime = tableSalesH.salesTime != null ? tableSalesH.salesTime : tableSalesH.createdTime;
            // Year and month come from the local clock, not from salesDate; the month has no
            // leading zero.
            _PreSalesH.salesYear = DateTime.Now.Year.ToString();
            _PreSalesH.salesMonth = DateTime.Now.Month.ToString();
            // Box fee, service fee and tea amount always start at zero, whatever the external
            // order carried.
            _PreSalesH.boxFee = 0;
            _PreSalesH.serviceFee = 0;
            _PreSalesH.ttlTeaAmt = 0;
            return _PreSalesH;
        }

    }
}
