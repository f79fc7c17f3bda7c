/*
 * Provides one shared sales business-logic object that owns its own payment, detail, header,
 * point-ledger and common sales data-access objects. Callers reach it only through GetInstance.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using DrasaRia.TLog;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.BLL
{
    public partial class SalesCommonBLL
    {
        /// <summary>
        /// These are created with the instance, and every GetInstance caller gets the same
        /// instance, so all callers share them.
        /// </summary>
        private readonly SalesPayDAL dalPay = new SalesPayDAL();
        private readonly SalesDetailDAL dalDetail = new SalesDetailDAL();
        private readonly SalesHDAL dalH = new SalesHDAL();
        private readonly PointLedgerDAL dalPointLedger = new PointLedgerDAL();
       
        private readonly SalesCommonDAL dal = new SalesCommonDAL();

        private static SalesCommonBLL instance;
        /// <summary>
        /// 采购详单备份
        /// </summary>
        private static List<SalesDetailMaster> salesDetailList;
        /// <summary>
        /// 采购库存备份
        /// </summary>
        private static List<StockLedgerMaster> stockLedgerList;

        /// <summary>
        /// Being private, it makes GetInstance the only way to obtain an object.
        /// </summary>
        private SalesCommonBLL() { }
        public static SalesCommonBLL GetInstance()
        {
            // Only the first call creates the object; later calls return that same one.
            if (instance == null)
            {
                instance = new SalesCommonBLL();
            }

            return instance;
        }
    }
}
