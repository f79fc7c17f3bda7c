/*
 * Saves and reads promotions made of a header with item, store and customer-grade child rows.
 * SavePromotion and UpdatePromotion collect DBSQLCommand objects from the header and child DALs
 * into one list. That list is run in a single ExecuteSqlTran call, and the outcome is reported in
 * a ResultModel carrying the header Id. GetTodayAEFPromList and GetTodayAfterEFPromList read one
 * multi-table DataSet from PromotionDAL and attach child rows to each header by case-insensitive
 * PromId match. The remaining methods forward to PromotionDAL, and the class is reached through a
 * lazily created shared instance.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// 促销头档
    /// </summary>
    public class PromotionBLL
    {
        /// <summary>
        /// Created on the first GetInstance call and shared afterwards, together with the DAL
        /// fields below.
        /// </summary>
        private static PromotionBLL instance;
        private readonly PromHDAL promHDAL = new PromHDAL();
        private readonly PromItemDAL promItemDAL = new PromItemDAL();
        private readonly PromStoreDAL promStoreDAL = new PromStoreDAL();
        private readonly PromCustGradeDAL promCustGradeDAL = new PromCustGradeDAL();
        private readonly PromotionDAL dal = new PromotionDAL();
        private PromotionBLL()
        {
        }

        public static PromotionBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PromotionBLL();
            }
            return instance;
        }


        /// <summary>
        /// 保存促销活动
        /// </summary>
        /// <param name="objPromH"></param>
        /// <returns></returns>
        public ResultModel<string> SavePromotion(PromHMaster objPromH)
        {
            ResultModel<string> result = new ResultModel<string>();
            // A null header returns at once with an error message, and no command is built or run.
            if (objPromH == null)
            {
                result.ErrorMessage = "数据为空，不能为空";
                return result;
            }

            //事务操作
            List<DBSQLCommand> lstSQLEntity = new List<DBSQLCommand>();
            // For a new promotion the header insert is queued first, then one insert per item and
            // per store. Each child is stamped with the header's Id and PromCode so it links to
            // the header.
            if (objPromH.ObjectState == DataState.New)
            {
                lstSQLEntity.Add(promHDAL.Add(objPromH));
                if (objPromH.lstPromItem != null)
                {
                    foreach (var item in objPromH.lstPromItem)
                    {
                        item.PromId = objPromH.Id;
                        item.PromCode = objPromH.PromCode;
                        // ItemCode is kept when ItemType is SKU or ALL, compared without case. For
                        // any other type, ItemName is stored into ItemCode. For example, ItemType
                        // "sku" keeps the code, while any other type saves the name.
                        item.ItemCode = String.Compare(item.ItemType, "SKU", true) == 0 || String.Compare(item.ItemType, "ALL", true) == 0 ? item.ItemCode : item.ItemName;
                        lstSQLEntity.Add(promItemDAL.Add(item));
                    }
                }
                if (objPromH.lstPromStore != null)
                {
                    foreach (var item in objPromH.lstPromStore)
                    {
                        // Stores get PromId and PromCode here, but their StoreId is left as
                        // supplied.
                        item.PromId = objPromH.Id;
                        item.PromCode = objPromH.PromCode;
                        lstSQLEntity.Add(promStoreDAL.Add(item));
                    }
                }
            }
            else if (objPromH.ObjectState == DataState.Modified)
            {
                // For an edited promotion the header update goes first. If ReductItemType differs
                // from OldReductItemType (ignoring case), a delete of all items under the PromCode
                // is queued next, ahead of every per-item command.
                lstSQLEntity.Add(promHDAL.Update(objPromH));
                if (String.Compare(objPromH.ReductItemType, objPromH.OldReductItemType, true) != 0)
                {
                    lstSQLEntity.Add(promItemDAL.DeleteProm(objPromH.PromCode));
                }
                // A null lstPromItem is treated as an empty list on this path.
                foreach (var item in objPromH.lstPromItem ?? new List<PromItemMaster>())
                {
                    // Items added during an edit also take the header's StoreId, which the
                    // new-promotion path does not set.
                    if (item.ObjectState == DataState.New)
                    {
                        item.PromId = objPromH.Id;
                        item.PromCode = objPromH.PromCode;
                        item.StoreId = objPromH.StoreId;
                        item.ItemCode = String.Compare(item.ItemType, "SKU", true) == 0 || String.Compare(item.ItemType, "ALL", true) == 0 ? item.ItemCode : item.ItemName;
                        lstSQLEntity.Add(promItemDAL.Add(item));
                    }
                    else if (item.ObjectState == DataState.Unchanged && item.OrgItemValue != item.ItemValue)
                    {
                        lstSQLEntity.Add(promItemDAL.Update(item));
                    }
                    else if (item.ObjectState == DataState.Deleted)
                    {
                        lstSQLEntity.Add(promItemDAL.Delete(item.Id));
                    }
                    // When the header's ReductItemType is ALL, a delete by item Id is queued for
                    // every listed item, whatever its state. It comes after any insert, update or
                    // delete queued above for that item.
                    if (String.Compare(objPromH.ReductItemType, "ALL", true) == 0)
                    {
                        lstSQLEntity.Add(promItemDAL.Delete(item.Id));
                    }
                }

            }
            // The whole list runs as one transaction, and IsSuccess takes its boolean. A header
            // that is neither New nor Modified sends an empty list.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSQLEntity);
            // Data is set to the header Id whether or not the transaction succeeded.
            result.Data = objPromH.Id;
            return result;
        }
        /// <summary>
        /// 保存促销管理
        /// </summary>
        /// <param name="objmotion"></param>
        /// <returns></returns>
        public ResultModel<string> UpdatePromotion(PromotionMaster objmotion)
        {
            ResultModel<string> result = new ResultModel<string>();

            //事务操作
            List<DBSQLCommand> lstSQLEntity = new List<DBSQLCommand>();
            // Only updates are queued: the header first, then items, stores and customer grades in
            // that order. Nothing is inserted or deleted here.
            lstSQLEntity.Add(promHDAL.Update(objmotion.PromHMaster));

            // Each child list must be non-null, because foreach over a null list throws
            // NullReferenceException.
            foreach (var promitem in objmotion.PromItemList)
            {
                lstSQLEntity.Add(promItemDAL.Update(promitem));
            }
            foreach (var promstore in objmotion.PromStoreList)
            {
                lstSQLEntity.Add(promStoreDAL.Update(promstore));

            }
            foreach (var promcustGrad in objmotion.PromCustGradeList)
            {
                lstSQLEntity.Add(promCustGradeDAL.Update(promcustGrad));

            }
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(lstSQLEntity);
            result.Data = objmotion.PromHMaster.Id;
            return result;
        }
        /// <summary>
        /// 删除促销档
        /// </summary>
        /// <param name="promid"></param>
        /// <returns></returns>
        public bool Delete(string promid)
        {
            // Runs at once through PromotionDAL and returns its boolean, outside any transaction
            // list built in this class.
            return dal.Delete(promid);
        }

        /// <summary>
        /// 查询当前商品
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<PromItemsMaster> promitemsList(string id)
        {
            DataSet ds = dal.GetList(id);
            if (ds != null && ds.Tables[0] != null)
            {

                // Null is returned both when the first table is null and when mapping yields no
                // items, so callers never receive an empty list.
                System.Collections.Generic.List<PromItemsMaster> items = dal.DataTableToList(ds.Tables[0]);
                if (items != null && items.Count() >= 1)
                {
                    return items;
                }
            }
            return null;
        }

        /// <summary>
        /// Tables are read by position: 0 holds headers, 1 items, 2 stores and 3 customer grades.
        /// The DataSet must contain at least four tables.
        /// </summary>
        public List<PromotionMaster> GetTodayAEFPromList()
        {
            List<PromotionMaster> lstPromotion = new List<PromotionMaster>();//告示数据
            List<PromHMaster> lstPromHMaster = new List<PromHMaster>();
            List<PromItemMaster> lstPromItemMaster = new List<PromItemMaster>();
            List<PromStoreMaster> lstPromStoreMaster = new List<PromStoreMaster>();
            List<PromCustGradeMaster> lstPromCustGradeMaster = new List<PromCustGradeMaster>();


            DataSet ds = dal.GetTodayAEFPromList();
            if (ds != null && ds.Tables[0] != null)
            {
                lstPromHMaster = promHDAL.DataTableToList(ds.Tables[0]);
            }
            if (ds != null && ds.Tables[1] != null)
            {
                lstPromItemMaster = promItemDAL.DataTableToList(ds.Tables[1]);
            }
            if (ds != null && ds.Tables[2] != null)
            {
                lstPromStoreMaster = promStoreDAL.DataTableToList(ds.Tables[2]);
            }
            if (ds != null && ds.Tables[3] != null)
            {
                lstPromCustGradeMaster = promCustGradeDAL.DataTableToList(ds.Tables[3]);
            }
            // Each header becomes one PromotionMaster, whose child lists hold the rows whose
            // PromId equals the header Id ignoring case; for example, Id "a1" picks up items with
            // PromId "A1".
            for (int i = 0; lstPromHMaster != null && i < lstPromHMaster.Count; i++)
            {
                PromHMaster objH = lstPromHMaster[i];
                PromotionMaster objPromtion = new PromotionMaster();
                objPromtion.PromHMaster = objH;
                if (lstPromItemMaster != null)
                {
                    objPromtion.PromItemList = lstPromItemMaster.FindAll(p => String.Compare(p.PromId, objH.Id, true) == 0);
                }
                if (lstPromStoreMaster != null)
                {
                    objPromtion.PromStoreList = lstPromStoreMaster.FindAll(p => String.Compare(p.PromId, objH.Id, true) == 0);
                }
                if (lstPromCustGradeMaster != null)
                {
                    objPromtion.PromCustGradeList = lstPromCustGradeMaster.FindAll(p => String.Compare(p.PromId, objH.Id, true) == 0);
                }
                lstPromotion.Add(objPromtion);
            }

            return lstPromotion;
        }
        public List<PromHMaster> GetTodayAfterEFPromList()
        {
            List<PromHMaster> lstPromHMaster = new List<PromHMaster>();
            List<PromItemMaster> lstPromItemMaster = new List<PromItemMaster>();
            // Uses the same DataSet as GetTodayAEFPromList, but only its header and item tables.
            // Items are attached directly to each header's lstPromItem.
            DataSet ds = dal.GetTodayAEFPromList();
            if (ds != null && ds.Tables[0] != null)
            {
                lstPromHMaster = promHDAL.DataTableToList(ds.Tables[0]);
            }
            if (ds != null && ds.Tables[1] != null)
            {
                lstPromItemMaster = promItemDAL.DataTableToList(ds.Tables[1]);
            }

            for (int i = 0; lstPromHMaster != null && i < lstPromHMaster.Count; i++)
            {
                PromHMaster objH = lstPromHMaster[i];
                PromItemMaster model = new PromItemMaster();
                if (lstPromItemMaster != null)
                {
                    objH.lstPromItem = lstPromItemMaster.FindAll(p => String.Compare(p.PromId, objH.Id, true) == 0);
                    // When a header's limitDateRange is 0, limitCustQty and limitTtlQty are reset
                    // to 0 on its attached item objects. This happens in memory only, with no
                    // database write.
                    if (objH.limitDateRange == 0)
                    {
                        objH.lstPromItem.ForEach(p => { p.limitCustQty = 0; p.limitTtlQty = 0; });
                    }
                }
            }
            return lstPromHMaster;
        }



        /// <summary>
        /// 店员查看促销
        /// </summary>
        /// <param name="PromType"></param>
        /// <param name="ItemCode"></param>
        /// <param name="Psdate"></param>
        /// <param name="Pedate"></param>
        /// <returns></returns>
        public DataSet GetPromItem(string PromType, string ItemCode, DateTime Psdate, DateTime Pedate)
        {
            // Forwards the promotion type, item code and date range to the DAL and returns its
            // DataSet as it is.
            return dal.GetPromItem(PromType, ItemCode, Psdate, Pedate);
        }
        /// <summary>
        /// 一般促销
        /// </summary>
        /// <param name="ReductItemType"></param>
        /// <returns></returns>
        public DataSet GetPromH(string ReductItemType, DateTime Psdate, DateTime Pedate)
        {
            // Forwards ReductItemType and the date range to the DAL unchanged.
            return dal.GetPromH(ReductItemType, Psdate, Pedate);
        }
        /// <summary>
        /// 相同促销报标
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public DataSet GetPromHSame(string ItemCode, DateTime Psdate, DateTime Pedate)
        {
            // Forwards the item code and date range to the DAL unchanged.
            return dal.GetPromHSame(ItemCode, Psdate, Pedate);
        }
    }
}
