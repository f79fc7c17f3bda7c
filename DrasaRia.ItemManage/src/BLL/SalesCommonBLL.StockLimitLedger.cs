/*
 * Builds and runs sales-side data commands. SaveItemGuQingLedger turns sale lines whose SPU has an
 * ItemGuQing record into ledger insert commands and appends them to a caller-supplied list for the
 * caller to execute. GetSalesAmt totals payments after leaving out excluded pay codes.
 * GetSalesHSalesNo maps the first row found for a third-party code. UpdatePrintStatu runs a
 * print-status update as one transaction on the local or the sales database.
 */
using DrasaRia.Common;
using static DrasaRia.Common.CommonClone;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DrasaRia.ItemManage.BLL
{
    public partial class SalesCommonBLL
    {
        /// <summary>
        /// Only queues commands in lstCommand and executes nothing itself. If any input is null or
        /// lstItemGuQing is empty, nothing is added.
        /// </summary>
        public void SaveItemGuQingLedger(SalesCommonMaster objCommon, List<DBSQLCommand> lstCommand, List<ItemGuQing> lstItemGuQing)
        {
            try
            {
                if (objCommon == null || objCommon.objSalesH == null || objCommon.lstSalesDetail == null || lstItemGuQing == null || lstItemGuQing.Count <= 0)
                    return;
                foreach (var detail in objCommon.lstSalesDetail)
                {
                    // Find returns the first record whose id equals the line's SpuId, so sale
                    // lines with no matching record get no ledger row.
                    var guqing = lstItemGuQing.Find(p => p.id == detail.SpuId);
                    if (guqing != null)
                    {
                        ItemGuQingLedger ledger = new ItemGuQingLedger();
                        ledger.id = Utils.GuidToStringID();
                        ledger.storeId = detail.StoreId;
                        ledger.transId = detail.SalesId;
                        ledger.transNo = detail.SalesNo;
                        ledger.transTime = detail.CreatedTime;
                        ledger.transItemId = detail.id;
                        ledger.guqingId = detail.SpuId;
                        ledger.spuCode = detail.spuCode;
                        ledger.spuName = detail.SpuName;
                        ledger.transType = "G";
                        ledger.remark = "销售后本地新增估清流水";
                        ledger.salesQty = detail.SalesQty;
                        // Takes the record's reSalesQty as it is when this runs; salesQty carries
                        // the line's own quantity.
                        ledger.beforeSalesQty = guqing.reSalesQty;
                        ledger.isDelete = 0;
                        ledger.isUpload = 0;
                        ledger.status = "0";
                        ledger.batchId = detail.batchStockId;
                        // Both time fields reuse the sale line's CreatedTime, so ledger rows share
                        // the sale's timestamp.
                        ledger.createdTime = detail.CreatedTime;
                        ledger.sysUpdateTime = detail.CreatedTime;
                        lstCommand.Add(ItemGuQingBLL.GetInstance().Add(ledger));
                    }
                }
            }
            catch
            {

            }

        }

        #region 优惠券排除支付
        /// <summary>
        /// Returns 0 when there are no payments or when any exception is thrown, which is logged
        /// first.
        /// </summary>
        private static decimal GetSalesAmt(string excludePayJson, List<SalesPayMaster> lstSalesPay)
        {
            decimal salesAmt = 0;
            try
            {
                if (lstSalesPay != null && lstSalesPay.Count > 0)
                {
                    // Removals below act on this cloned list, not on the lstSalesPay list object.
                    List<SalesPayMaster> newpasperList = ObjClone<List<SalesPayMaster>>.DeepClone(lstSalesPay);//深拷贝出对象
                    List<SalesPayMaster> list;
                    // A comma-separated value drops at most one payment per listed code. For
                    // example, with A=10, B=5 and B=3, the value "B,C" removes the first B and
                    // gives 13.
                    if (excludePayJson.Contains(","))
                    {
                        string[] excludePayJsonArr = excludePayJson.Split(',');
                        if (excludePayJsonArr != null && excludePayJsonArr.Length > 0)
                        {
                            for (int i = 0; i < excludePayJsonArr.Length; i++)
                            {
                                // Only the first pass can remove anything; it then breaks. If
                                // there is no match, the remaining passes find nothing.
                                for (int j = 0; j < newpasperList.Count; j++)
                                {
                                    list = newpasperList.Where(p => p.PayCode == excludePayJsonArr[i]).ToList();
                                    if (list != null && list.Count > 0)
                                    {
                                        newpasperList.Remove(list[0]);
                                        break;
                                    }
                                }
                            }
                        }
                        salesAmt = newpasperList.Sum(p => p.PayAmt);
                    }
                    else
                    {
                        // A single code drops every payment with that code. With the same
                        // payments, "B" gives 10.
                        list = newpasperList.Where(p => p.PayCode != excludePayJson).ToList();
                        salesAmt = list.Sum(p => p.PayAmt);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("优惠券排除支付方式出卷:" + ex.Message);
            }
            return salesAmt;
        }

        /// <summary>
        ///  获取销售单主表和支付方式表
        /// </summary>
        /// <param name="thirdCode"></param>
        /// <returns></returns>
        public SalesPayMaster GetSalesHSalesNo(string thirdCode)
        {
            DataSet ds = dal.GetListSales(thirdCode);
            if (ds != null && ds.Tables!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count > 0)
            {
                // Only the first mapped row is returned; null means the query gave no rows.
                return SalesPayBLL.GetInstance().DataTableToList(ds.Tables[0])[0];
            }

            return null;
        }



        #endregion

        /// <summary>
        /// 租赁卡打印后修改数据客户端和云端(手机端)数据
        /// </summary>
        /// <param name="SalesNo">单据Id</param>
        public void UpdatePrintStatu(string SalesNo)
        {
            List<DBSQLCommand> lstCommand = new List<DBSQLCommand>();
            lstCommand.Add(SalesHBLL.GetInstance().UpdatePrintStatus(SalesNo));
            // YunVersionData chooses the helper. When false, the command runs through SQLHelper;
            // otherwise it runs through SalesHelper.
            if (!CommonParam.GetInstance().YunVersionData)
            {
                ISQLHelper sqlHepler = SQLHelper.GetInstance().GetSQLHelper();
                sqlHepler.ExecuteSqlTran(lstCommand);
            }
            else
            {
                string defaultSalesConnect;
                Utils.GetDefaultSalesConnect(out defaultSalesConnect);
                ISQLHelper sqlHepler = SalesHelper.GetInstance().GetSQLHelper();
                sqlHepler.ExecuteSqlTran(lstCommand);
            }
        }

    }
}
