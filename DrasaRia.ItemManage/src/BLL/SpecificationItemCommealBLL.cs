/*
 * Saves a product SPU with its SKUs, stock ledger rows, multi-codes, SPU image and extension rows.
 * It gathers one SQL command per change from the DAL objects and runs the whole list in a single
 * transaction through SQLHelper. Save picks the insert or edit path from the SPU's ObjectState,
 * and on the edit path each child's own ObjectState picks add, update or delete. UpdateBatchItem
 * applies one field change to both the SPU and SKU tables in one transaction.
 */
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.ResultModel;
using DrasaRia.TData;
using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.BLL
{
    public class SpecificationItemCommealBLL
    {
        /// <summary>
        /// Created on the first GetInstance call, so the DAL fields below are shared by every
        /// caller of that one instance.
        /// </summary>
        private static SpecificationItemCommealBLL instance;
        private ItemDAL ItemDAL = new ItemDAL();
        private StockLedgerDAL StockLedgerDAL = new StockLedgerDAL();
        private ItemimageDAL ItemimageDAL = new ItemimageDAL();
        private ItemMultiCodeDAL ItemMultiCodeDAL = new ItemMultiCodeDAL();
        private ItemExtDAL ItemExtDAL = new ItemExtDAL();
        private ItemSpuDAL SpuDAL = new ItemSpuDAL();
        private Itemspu_imageDAL itemspu_ImageDAL = new Itemspu_imageDAL();

        private SpecificationItemCommealBLL() { }
        public static SpecificationItemCommealBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SpecificationItemCommealBLL();
            }
            return instance;
        }

        /// <summary>
        /// Builds the command list in a fixed order with the SPU first, so the SPU command runs
        /// before the child commands in the transaction; nothing is written until ExecuteSqlTran
        /// runs.
        /// </summary>
        public ResultModel<string> Save(SpecificationItemMaster specificatCommealMaster, string paramValue)
        {
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            if (specificatCommealMaster.SpuMaster.ObjectState == DataState.Add)
            {
                list.Add(this.SpuDAL.Add(specificatCommealMaster.SpuMaster));
                foreach (ItemMaster item in specificatCommealMaster.ItemMaster)
                {
                    // One SKU with a blank SpuCode or SpuId stops the whole save with IsSuccess
                    // false and no SQL run, even if earlier SKUs were already queued.
                    if (item.SpuCode==null || item.SpuId==null || string.IsNullOrEmpty(item.SpuCode) || string.IsNullOrEmpty(item.SpuId))
                    {
                        result.IsSuccess = false;
                        result.ErrorMessage = "商品SKU表中SpuId或SpuCode为空";
                        return result;
                    }
                    list.Add(this.ItemDAL.Add(item));
                }
                foreach (StockLedgerMaster item in specificatCommealMaster.StockLedgerMaster)
                {
                    list.Add(this.StockLedgerDAL.Add(item));
                }
                // Multi-codes are inserted only when ItemType is "N" in either letter case;
                // otherwise itemMultiCodeList is ignored on insert.
                if (specificatCommealMaster.SpuMaster.ItemType.ToUpper() == "N")
                {
                    foreach (ItemMultiCodeMaster item in specificatCommealMaster.itemMultiCodeList)
                    {
                        list.Add(this.ItemMultiCodeDAL.Add(item));
                    }
                }
                // The SPU image row is inserted only when ImageName is non-empty.
                if (specificatCommealMaster.itemspu_Image.ImageName != "" && specificatCommealMaster.itemspu_Image.ImageName != null && !string.IsNullOrEmpty(specificatCommealMaster.itemspu_Image.ImageName))
                {
                    list.Add(this.itemspu_ImageDAL.Add(specificatCommealMaster.itemspu_Image));
                }
            }
            else if (specificatCommealMaster.SpuMaster.ObjectState == DataState.Update)
            {
                list.Add(this.SpuDAL.Update(specificatCommealMaster.SpuMaster));
                foreach (ItemMaster item in specificatCommealMaster.ItemMaster)
                {
                    if (item.ObjectState == DataState.Add)
                    {
                        list.Add(this.ItemDAL.Add(item));
                    }else if (item.ObjectState == DataState.None || item.ObjectState == DataState.Update)
                    {
                        // None is handled like Update, so unchanged SKUs are still rewritten; any
                        // other state falls through to a delete by Id.
                        list.Add(this.ItemDAL.Update(item));
                    }
                    else
                    {
                        list.Add(this.ItemDAL.Delete(item.Id));
                    }
                }

                // Only the Add and Delete states produce commands here, so updated or unchanged
                // multi-codes are left as they are.
                foreach (ItemMultiCodeMaster item in specificatCommealMaster.itemMultiCodeList)
                {
                    if (item.ObjectState == DataState.Add)
                    {
                        list.Add(this.ItemMultiCodeDAL.Add(item));
                    }
                    else if (item.ObjectState == DataState.Delete)
                    {
                        list.Add(this.ItemMultiCodeDAL.Delete(item.Id));
                    }
                }

                if (specificatCommealMaster.itemspu_Image.ObjectState == DataState.Add)
                {
                    list.Add(this.itemspu_ImageDAL.Add(specificatCommealMaster.itemspu_Image));
                }
                else if (specificatCommealMaster.itemspu_Image.ObjectState == DataState.Update)
                {
                    list.Add(this.itemspu_ImageDAL.Update(specificatCommealMaster.itemspu_Image));
                }
                else if (specificatCommealMaster.itemspu_Image.ObjectState == DataState.Delete)
                {
                    // The image delete is keyed by the SPU's Id, not by the image entity.
                    list.Add(this.itemspu_ImageDAL.Delete(specificatCommealMaster.SpuMaster.Id));
                }
            }
            // Extension updates and the store parameter update are queued on every call; when the
            // SPU state is neither Add nor Update, they are the only commands.
            foreach (ItemExtMaster item in specificatCommealMaster.itemExtList)
            {
                list.Add(this.ItemExtDAL.UpdateExet(item));
            }
            list.Add(this.SpuDAL.UpdateStoreParam(paramValue));
            // IsSuccess is the transaction's result, and ErrorMessage stays unset on failure.
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            return result;
        }


        //修改所有同类商品
        public ResultModel<string> UpdateBatchItem(string ItemID, string field, string fieldvalue, string fieldone)
        {
            ResultModel<string> result = new ResultModel<string>();
            List<DBSQLCommand> list = new List<DBSQLCommand>();
            // The SPU and SKU updates take the same arguments and commit or fail together.
            list.Add(this.SpuDAL.UpdateBatchItemSpu(ItemID, field, fieldvalue, fieldone));
            list.Add(this.SpuDAL.UpdateBatchItemSKU(ItemID, field, fieldvalue, fieldone));
            result.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(list);
            return result;
        }
    }
}
