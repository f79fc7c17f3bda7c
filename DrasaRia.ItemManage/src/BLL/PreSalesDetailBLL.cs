/*
 * Holds the detail lines of pre-sales orders. Add, Replace and Delete return DBSQLCommand objects
 * for the caller to batch. The Update and DeleteAll wrappers turn the DAL's affected-row count
 * into a boolean. GetList reads one page of lines. ConvertDataToTabel maps a TableSalesHMaster's
 * detail list into PreSalesDetailMaster objects ready for those commands.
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
    //预售单明细
    public class PreSalesDetailBLL
    {
        private static PreSalesDetailBLL instance;
        private readonly PreSalesDetailDAL dal = new PreSalesDetailDAL();

        private PreSalesDetailBLL() { }

        /// <summary>
        /// 生成单例
        /// </summary>
        public static PreSalesDetailBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new PreSalesDetailBLL();
            }

            return instance;
        }

        /// <summary>
        /// 添加一条记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(PreSalesDetailMaster model)
        {
            // Only builds the command; the caller decides when and with what else it runs.
            return dal.Add(model);
        }

        /// <summary>
        /// 替换一条记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Replace(PreSalesDetailMaster model)
        {
            return dal.Replace(model);
        }

        /// <summary>
        /// 根据ID删除一条数据
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }

        /// <summary>
        /// 根据条件查询表头
        /// </summary>
        /// <returns>成功</returns>
        public List<PreSalesDetailMaster> GetList(string strWhere, int pageSize, int pageIndex)
        {
            // No parameters are passed, so strWhere must carry any values as literal SQL text.
            DataSet ds = dal.GetList(strWhere, null, pageSize, pageIndex);

            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 修改临时区印数
        /// </summary>
        /// <param name="id">商品id</param>
        /// <param name="Values">值</param>
        /// <returns></returns>
        public bool UpdateDefine1(string id, string Values)
        {
            // Any affected row counts as success; an id that matches no row gives 0 and so false.
            if (dal.UpdateDefine1(id, Values) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 修改直接上桌状态
        /// </summary>
        /// <param name="id">商品id</param>
        /// <param name="Values">值</param>
        /// <returns></returns>
        public bool UpdateRemindStatus(string id, string Values)
        {
            if (dal.UpdateRemindStatus(id, Values) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 批量修改直接上桌状态
        /// </summary>
        /// <param name="strSalesId">商品Id的集合</param>
        /// <returns></returns>
        public bool PLUpdateRemindStatus(string strSalesId)
        {
            // The id set goes to the DAL as one string, and any number of updated rows above zero
            // returns true.
            if (dal.PLUpdateRemindStatus(strSalesId) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 删除整单
        /// </summary>
        /// <param name="SalesId"></param>
        /// <returns></returns>
        public bool DeleteAll(string SalesId)
        {
            // Returns false when the order has no detail rows to delete.
            if (dal.DeleteAll(SalesId) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 将第三方订单实体转换成预售单实体
        /// </summary>
        /// <param name="tabelDetail">第三方预售订单实体</param>
        /// <returns>预售单实体</returns>
        public List<PreSalesDetailMaster> ConvertDataToTabel(TableSalesHMaster tabelDetail)
        {
            List<PreSalesDetailMaster> _PreSalesDetail = new List<PreSalesDetailMaster>();
            // One PreSalesDetailMaster is built for each entry of posPreSalesdetailList, in the
            // same order.
            foreach (TableSalesDetailMaster _TabelDetail in tabelDetail.posPreSalesdetailList)
            {
                PreSalesDetailMaster _DetailItem = new PreSalesDetailMaster();
                _DetailItem.salesId = tabelDetail.id;
                _DetailItem.id = _TabelDetail.id;
                _DetailItem.storeId = _TabelDetail.storeId;
                _DetailItem.storeSysCode = _TabelDetail.storeCode;
                _DetailItem.itemId = _TabelDetail.itemId;
                _DetailItem.itemCode = _TabelDetail.itemCode;
                _DetailItem.itemName = _TabelDetail.itemName;
                _DetailItem.salesDate = _TabelDetail.salesDate;
                _DetailItem.createdBy = _TabelDetail.createdBy;
                _DetailItem.createdTime = _TabelDetail.createdTime;
                _DetailItem.itemType = _TabelDetail.itemType;
                _DetailItem.salesNo = _TabelDetail.salesNo;
                _DetailItem.salesId = _TabelDetail.salesId;
                _DetailItem.handoverId = _TabelDetail.handoverId;
                _DetailItem.salesType = _TabelDetail.salesType;
                _DetailItem.storeName = _TabelDetail.storeName;
                _DetailItem.salespersonId = _TabelDetail.salespersonId;
                _DetailItem.salespersonCode = _TabelDetail.salespersonCode;
                _DetailItem.salespersonName = _TabelDetail.salespersonName;
                _DetailItem.deductType = _TabelDetail.deductType;
                _DetailItem.deductValue = _TabelDetail.deductValue;
                // lineNo is converted to int through DataParse.GetInt; the other fields are copied
                // as they are.
                _DetailItem.lineNo = DataParse.GetInt(_TabelDetail.lineNo);
                _DetailItem.define1 = _TabelDetail.define1;
                _DetailItem.define2 = _TabelDetail.define2;
                _DetailItem.define3 = _TabelDetail.define3;
                _DetailItem.measureFlag = _TabelDetail.measureFlag;
                _DetailItem.categoryId = _TabelDetail.categoryId;
                _DetailItem.categoryName = _TabelDetail.categoryName;
                _DetailItem.tTLDiscAmt = _TabelDetail.singleTTLDiscAmt;
                _DetailItem.singleDiscPrice = _TabelDetail.singleDiscPrice;
                _DetailItem.singleDiscAmt = _TabelDetail.singleDiscAmt;
                _DetailItem.discountAmt = _TabelDetail.discountAmt;
                _DetailItem.vIPDiscAmt = _TabelDetail.vIPDiscAmt;
                _DetailItem.tTLDiscAmt = _TabelDetail.tTLDiscAmt;
                _DetailItem.fullOrderTTLDiscAmt = _TabelDetail.fullOrderTTLDiscAmt;
                _DetailItem.isFree = _TabelDetail.isFree;
                _DetailItem.salesQty = _TabelDetail.salesQty;
                _DetailItem.retailPrice = _TabelDetail.retailPrice;
                _DetailItem.salesPrice = _TabelDetail.salesPrice;
                _DetailItem.costPrice = _TabelDetail.costPrice;
                _DetailItem.vipprice = _TabelDetail.vipprice;
                _DetailItem.isLabelPrint = _TabelDetail.isLabelPrint;
                _DetailItem.salesAmt = _TabelDetail.salesAmt;
                _DetailItem.define5 = _TabelDetail.define5;
                // Year and month come from the local clock at conversion time, not from salesDate,
                // and the month is not zero-padded: March gives "3".
                _DetailItem.salesYear = DateTime.Now.Year.ToString();
                _DetailItem.salesMonth = DateTime.Now.Month.ToString();
                _PreSalesDetail.Add(_DetailItem);
            }
            return _PreSalesDetail;
        }
    }
}
