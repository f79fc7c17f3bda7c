/*
 * Writes stock ledger rows as one batch. Each PosStockledger becomes a command from
 * PosStockledgerDAL.Add, and the batch runs through ExecuteSqlTran on SQLHelper's or SalesHelper's
 * connection, chosen by the YunVersionData flag. Callers get the shared instance from GetInstance,
 * which creates it on first use.
 */
using DrasaRia.CustManage.DAL;
using DrasaRia.CustManage.Entity;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.CustManage.BLL
{
    public class PosStockledgerBLL
    {
        private static PosStockledgerBLL instance;
        private readonly PosStockledgerDAL dal = new PosStockledgerDAL();

        private PosStockledgerBLL() { }

        public static PosStockledgerBLL GetInstance()
        {
            if (instance == null)
                instance = new PosStockledgerBLL();
            return instance;
        }

        public void AddStockLedger(List<PosStockledger> lstStockLedger)
        {
            // A null or empty list returns without touching the database.
            if (lstStockLedger == null || lstStockLedger.Count <= 0)
            {
                return;
            }
            // All commands are collected first, so the whole list goes to one ExecuteSqlTran call.
            List<DBSQLCommand> lstcmd = new List<DBSQLCommand>();
            foreach (PosStockledger item in lstStockLedger)
            {
                lstcmd.Add(dal.Add(item));
            }

            if (!DrasaRia.Common.CommonParam.GetInstance().YunVersionData)
            {
                SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstcmd);
            }
            else
            {
                String ConnStr = "";
                DrasaRia.Common.Utils.GetDefaultSalesConnect(out ConnStr);
                SalesHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstcmd);
            }
        }
    }
}
