/*
 * Saves and deletes a product (SPU) together with its SKU rows, stock ledger entries and extension
 * data, and also deletes specifications and applies batch field changes. Each public method
 * gathers DBSQLCommand objects from several DAL instances held as fields and runs them in a single
 * ExecuteSqlTran call, so they are meant to succeed or fail as a unit; the bool outcome is
 * returned in a ResultModel. Save chooses insert, update or delete commands from the ObjectState
 * of the SPU and of each SKU, and checks required keys before anything runs.
 */
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.BLL
{
    public class SpuCommealBLL
    {

        static SpuCommealBLL instance;
        /// <summary>
        /// Each field is a DAL for one table this class writes to; all of them live as long as the
        /// shared singleton.
        /// </summary>
        ItemDAL ItemDAL = new ItemDAL();
        StockLedgerDAL StockLedgerDAL = new StockLedgerDAL();
        ItemimageDAL ItemimageDAL = new ItemimageDAL();
        ItemMultiCodeDAL ItemMultiCodeDAL = new ItemMultiCodeDAL();
        ItemExtDAL ItemExtDAL = new ItemExtDAL();
        ItemSpuDAL SpuDAL = new ItemSpuDAL();
        SpecsDAL SpecsDal = new SpecsDAL();
        SpecsGroupRefDAL SpecsGroupRefDAL = new SpecsGroupRefDAL();
        private SpuCommealBLL()
        {

        }

        public static SpuCommealBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new SpuCommealBLL();
            }
            return instance;
        }

        /// <summary>
        /// 商品新增修改保存
        /// </summary>
        /// <param name="spuCommealMaster">SPU对象</param>
        /// <returns></returns>
        public ResultModel<string> Save(SpuCommealMaster spuCommealMaster)
        {
            ResultModel<string> rModelstr = new ResultModel<string>();
            List<DBSQLCommand> commands = new List<DBSQLCommand>();
            // Add (the state the clothing item forms give a new SPU) means a new SPU, Update means an
            // edit; with any other state only the extension rows below are written.
            if (spuCommealMaster.SpuMaster.ObjectState == DataState.Add)//添加
            {
                //增加SPUMaster
                if (spuCommealMaster.SpuMaster.Id == null || string.IsNullOrEmpty(spuCommealMaster.SpuMaster.Id.ToString()))
                {
                    // This returns before any command is executed, so a missing SPU Id writes
                    // nothing. The Id counts as missing when it is null or its ToString() is
                    // empty.
                    rModelstr.IsSuccess = false;
                    rModelstr.ErrorMessage = "商品SPU表中Id为空";
                    return rModelstr;
                }
                commands.Add(SpuDAL.Add(spuCommealMaster.SpuMaster));
                foreach (ItemMaster im in spuCommealMaster.ItemMaster)
                {
                    // Every SKU of a new SPU needs both SpuId and SpuCode. The first SKU missing
                    // either one ends the save with nothing written, even though commands for
                    // earlier rows were already queued.
                    if (im.SpuCode == null || im.SpuId == null || string.IsNullOrEmpty(im.SpuCode) || string.IsNullOrEmpty(im.SpuId))
                    {
                        rModelstr.IsSuccess = false;
                        rModelstr.ErrorMessage = "商品SKU表中SpuId或SpuCode为空";
                        return rModelstr;
                    }
                    commands.Add(ItemDAL.Add(im));
                }
                foreach (StockLedgerMaster slm in spuCommealMaster.StockLedgerMaster)
                {
                    // Stock ledger entries are queued only for a new SPU; during an edit the
                    // StockLedgerMaster list is not read.
                    commands.Add(StockLedgerDAL.Add(slm));
                }
            }
            else if (spuCommealMaster.SpuMaster.ObjectState == DataState.Update)//修改
            {
                // During an edit the SPU row is always updated, and each SKU's own state then
                // decides its command.
                commands.Add(SpuDAL.Update(spuCommealMaster.SpuMaster));
                foreach (ItemMaster im in spuCommealMaster.ItemMaster)
                {
                    // For SKUs during an edit: Add inserts, Empty updates, and every other
                    // state deletes by Id.
                    if (im.ObjectState == DataState.Add)
                    {
                        commands.Add(ItemDAL.Add(im));

                    }
                    else if (im.ObjectState == DataState.Empty)
                    {
                        commands.Add(ItemDAL.Update(im));

                    }
                    else
                    {
                        commands.Add(ItemDAL.Delete(im.Id));

                    }
                }
            }
            // Extension rows are handled for every SPU state, after the SPU and SKU commands, so
            // they run last in the transaction.
            foreach (ItemExtMaster iem in spuCommealMaster.itemExtMaster)
            {
                // A row is skipped only when component, grade and plusMaterial all equal the empty
                // string. A null in any of them does not equal "", so that row is still written.
                // Example: component "", grade "A", plusMaterial "" is written.
                if (!(iem.component == "" && iem.grade == "" && iem.plusMaterial == ""))
                {
                    commands.Add(ItemExtDAL.UpdateExet(iem));
                }
            }


            // If the SPU state is neither Add nor Update and no extension row qualifies, the list
            // passed to ExecuteSqlTran is empty.
            rModelstr.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);
            return rModelstr;
        }
        /// <summary>
        /// 商品删除
        /// </summary>
        /// <param name="SpuCode"></param>
        /// <returns></returns>
        public ResultModel<string> DelteItem(string SpuCode)
        {
            ResultModel<string> rModelstr = new ResultModel<string>();
            List<DBSQLCommand> commands = new List<DBSQLCommand>();
            // The SKU rows for the SpuCode are deleted before the SPU row, and both deletes run in
            // the same ExecuteSqlTran call.
            commands.Add(ItemDAL.DeleteSpu(SpuCode));
            commands.Add(SpuDAL.Delete(SpuCode));
            rModelstr.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);
            return rModelstr;
        }
        /// <summary>
        /// 商品删除新
        /// </summary>
        /// <param name="SpuCode"></param>
        /// <param name="Liststock"></param>
        /// <returns></returns>
        public ResultModel<string> DelteNewItem(string SpuCode, List<StockLedgerMaster> Liststock)
        {
            ResultModel<string> rModelstr = new ResultModel<string>();
            List<DBSQLCommand> commands = new List<DBSQLCommand>();
            commands.Add(ItemDAL.DeleteSpu(SpuCode));
            commands.Add(SpuDAL.Delete(SpuCode));
            // Each entry in Liststock is inserted in the same ExecuteSqlTran call as the two
            // deletes, so the deletes and the ledger records succeed or fail together.
            foreach (StockLedgerMaster slm in Liststock)
            {
                commands.Add(StockLedgerDAL.Add(slm));
            }
            rModelstr.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);
            return rModelstr;
        }
        /// <summary>
        /// 规格删除
        /// </summary>
        /// <param name="specsId"></param>
        /// <returns></returns>
        public ResultModel<string> DelteSpecs(string specsId)
        {
            ResultModel<string> rModelstr = new ResultModel<string>();
            List<DBSQLCommand> commands = new List<DBSQLCommand>();
            // The specification row and the group link are both deleted with the same specsId
            // value, in one call.
            commands.Add(SpecsDal.Delete(specsId));
            commands.Add(SpecsGroupRefDAL.Delete(specsId));
            rModelstr.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);
            return rModelstr;
        }
        /// <summary>
        /// 批量修改商品状态
        /// </summary>
        /// <param name="ItemID"></param>
        /// <param name="field"></param>
        /// <param name="fieldvalue"></param>
        /// <param name="fieldone"></param>
        /// <returns></returns>
        public ResultModel<string> UpdateBatchItem(string ItemID, string field, string fieldvalue, string fieldone)
        {
            ResultModel<string> rModelstr = new ResultModel<string>();
            List<DBSQLCommand> commands = new List<DBSQLCommand>();
            // When field is "IsLabelPrint", only the SKU command is queued. For any other field,
            // the SPU and SKU updates are run together.
            if (field!="IsLabelPrint")
            {
                commands.Add(SpuDAL.UpdateBatchItemSpu(ItemID, field, fieldvalue,fieldone));
            }
             commands.Add(SpuDAL.UpdateBatchItemSKU(ItemID, field, fieldvalue,fieldone));

            rModelstr.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(commands);
            return rModelstr;
        }
    }
}
