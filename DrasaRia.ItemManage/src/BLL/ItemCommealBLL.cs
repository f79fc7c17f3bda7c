/*
 * Item business logic over a local SQLite store and a cloud HTTP API. Reads of package and combo
 * detail rows go straight to ItemCommealDAL and are turned into ItemCommealMaster lists. Each save
 * method asks several DAL objects for DBSQLCommand objects, collects them in one list, and passes
 * the whole list to a single ExecuteSqlTran call; no command runs before that call. The cloud
 * methods read the base URL and authorization token from APICommonData, call InvokingAPI, and
 * parse the reply with Newtonsoft JObject into ResultModel wrappers. The DAL objects are shared
 * through one lazily created instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.Common;
using DrasaRia.TLog;
using DrasaRia.API;
using System.Windows.Forms;
using DrasaRia.ResultModel;
using Newtonsoft.Json.Linq;

namespace DrasaRia.ItemManage.BLL
{
    /// <summary>
    /// Callers get the single object through GetInstance, because the constructor is private. The
    /// DAL objects it holds are reused by every call on that instance.
    /// </summary>
    public class ItemCommealBLL
    {
        /// <summary>
        /// Stays null until the first GetInstance call. After that it holds the object that every
        /// later call returns.
        /// </summary>
        private static ItemCommealBLL instance;

        /// <summary>
        /// DAL for the ItemCommealMaster detail rows. The CRUD wrappers and the lookups use it, and
        /// the save methods use it to queue detail inserts, updates and deletes.
        /// </summary>
        private readonly ItemCommealDAL dal = new ItemCommealDAL();

        /// <summary>
        /// The save methods add the commands these DALs return to a list. Nothing reaches the
        /// database until that list is passed to ExecuteSqlTran.
        /// </summary>
        private ItemDAL ItemDAL = new ItemDAL();
        private ItemCopyDAL ItemCopyDAL = new ItemCopyDAL();
        /// <summary>
        /// Stock ledger commands are only ever appended through Add here, even on the Modified save
        /// path.
        /// </summary>
        private StockLedgerDAL StockLedgerDAL = new StockLedgerDAL();
        private ItemimageDAL ItemimageDAL = new ItemimageDAL();
        private ItemMultiCodeDAL ItemMultiCodeDAL = new ItemMultiCodeDAL();
        private ItemExtDAL ItemExtDAL = new ItemExtDAL();

        /// <summary>
        /// Private, so GetInstance is the only way to get an instance.
        /// </summary>
        private ItemCommealBLL()
        { }

        #region 静态方法

        /// <summary>
        /// Creates the instance on the first call and returns the same object on every call after
        /// that.
        /// </summary>
        public static ItemCommealBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new ItemCommealBLL();
            }

            return instance;
        }
        #endregion 静态方法

        #region  成员方法

        /// <summary>
        /// 增加一条数据包装商品
        /// </summary>
        public DBSQLCommand Add(ItemCommealMaster model)
        {
            // Returns the command without running it. The caller must run it, for example by
            // adding it to a list for ExecuteSqlTran. Update and Delete below work the same way.
            return dal.Add(model);
        }

        /// <summary>
        /// 修改一条数据包装商品
        /// </summary>
        public DBSQLCommand Update(ItemCommealMaster model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据包装商品
        /// </summary>
        public DBSQLCommand Delete(string Id)
        {
            return dal.Delete(Id);
        }

        /// <summary>
        /// 得到一个对象实体包装商品
        /// </summary>
        public ItemCommealMaster GetModel(string Id)
        {
            // The parameter is declared as a string of size 50. The id lookups use this size,
            // while the ItemId and ItemCode filters further down use 30.
            SQLiteParameter[] parameter ={
                                          new SQLiteParameter("@Id",DbType.String,50)
            };

            parameter[0].Value = Id;
            // The filter starts with " AND", so it is appended to a condition the DAL query
            // already has. Only the Id column is matched here.
            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<ItemCommealMaster> model = null;
            // Returns null when no row matches. When several rows match, only the first one the
            // DAL returns is used.
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                model = dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    return model[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体包装商品
        /// </summary>
        public ItemCommealMaster GetItemCommeal(string ItemId)
        {
            SQLiteParameter[] parameter ={
                                          new SQLiteParameter("@ItemId",DbType.String,50)
            };

            parameter[0].Value = ItemId;
            // Matches a row whose ItemId or PItemId equals the given id. The same call therefore
            // finds package detail rows, which are keyed by ItemId in SaveItemCommel, and combo
            // component rows, which are keyed by PItemId. Only the first row is returned.
            DataSet ds = dal.GetList(" AND (ItemId=@ItemId OR PItemId=@ItemId)", parameter);
            List<ItemCommealMaster> model = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                model = dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    return model[0];
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Passes the caller's filter and parameters unchanged to the DAL. The filter has to follow
        /// the same " AND ..." form used elsewhere in this class.
        /// </summary>
        public DataSet GetList(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        public int GetRecordCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 根据条件获得数据列表
        /// </summary>
        public List<ItemCommealMaster> GetModelList(string strWhere, SQLiteParameter[] parameter)
        {
            // Passes the first table straight to the DAL converter with no empty check. What an
            // empty result gives back is therefore up to the DAL, unlike GetListByPage, which goes
            // through the local DataTableToList.
            DataSet ds = dal.GetList(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 根据分页获得数据列表
        /// </summary>
        /// <param name="strWhere">过滤条件</param>
        /// <param name="pageSize">记录条数</param>
        /// <param name="pageIndex">页数</param>
        public List<ItemCommealMaster> GetListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Uses the local DataTableToList, so a null or empty page comes back as an empty list
            // instead of null.
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 数据表转集合
        /// </summary>
        public List<ItemCommealMaster> DataTableToList(DataTable dt)
        {
            // Starts from an empty list, so a null table or a table with no rows returns an empty
            // list and never null.
            List<ItemCommealMaster> modelList = new List<ItemCommealMaster>();
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }

        public List<ItemCommealMaster> ItemCommeal(string ItemId)
        {
            SQLiteParameter[] parameter ={
                                          new SQLiteParameter("@Id",DbType.String,50)
            };

            parameter[0].Value = ItemId;
            // Returns every row whose PItemId is the given id. SaveItemCommel sets PItemId to the
            // parent item's Id on the components of a type "G" item, so this lists the components
            // of that combo.
            DataSet ds = dal.GetList(" AND PItemId=@Id", parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// 外带包装判断
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public decimal GetListByIdQty(string ItemId)
        {
            // Returns the Qty of the first matching item, or zero when nothing matches. A missing
            // item and an item with zero quantity therefore look the same to the caller.
            string strWhere = String.Empty;
            SQLiteParameter[] sqlite = null;
            // This filter has no leading " AND", unlike the ItemCommealDAL filters in this class.
            // It is passed to ItemBLL.GetListByIdQty, which takes the fragment in this form.
            strWhere = " ItemId=@ItemId";
            // The id is passed through Utils.ReplaceSQLiteCharacters before it is bound as a
            // parameter.
            sqlite = new[] { new SQLiteParameter("@ItemId", DbType.String, 30) { Value = Utils.ReplaceSQLiteCharacters(ItemId) } };
            ResultModel<List<ItemMaster>> InfoMessage = new ResultModel<List<ItemMaster>>();
            InfoMessage.Data = ItemBLL.getInstance().GetListByIdQty(strWhere, sqlite);
            if (InfoMessage.Data.Count > 0)
            {
                // Parsed with DataParse.GetDecimal and not cast, so the value is converted from
                // whatever type Qty holds.
                return DataParse.GetDecimal(InfoMessage.Data[0].Qty);
            }
            return decimal.Zero;
        }

        /// <summary>
        /// Looks up an item by ItemCode and returns its IsMultiPackage value as an int. It returns
        /// 0 when no item matches, which a caller cannot tell apart from an item whose flag is 0.
        /// </summary>
        public int GetListByIdisMultiPackage(string ItemCode)
        {
            string strWhere = String.Empty;
            SQLiteParameter[] sqlite = null;
            strWhere = " AND ItemCode=@ItemCode";
            sqlite = new[] { new SQLiteParameter("@ItemCode", DbType.String, 30) { Value = Utils.ReplaceSQLiteCharacters(ItemCode) } };
            ResultModel<List<ItemMaster>> InfoMessage = new ResultModel<List<ItemMaster>>();
            InfoMessage.Data = ItemBLL.getInstance().GetListByIdIsMultiPackage(strWhere, sqlite);
            if (InfoMessage.Data.Count > 0)
            {
                return DataParse.GetInt(InfoMessage.Data[0].IsMultiPackage);
            }
            return 0;
        }

        /// <summary>
        /// Builds one command list from the ItemManage ObjectState. Added queues inserts for the
        /// item and its related rows. Modified queues an update of the item and, for each child
        /// row, an add, update or delete based on that child's own state. Any other state queues no
        /// item commands at all. The result's Data always holds the item Id, even when IsSuccess is
        /// false.
        /// </summary>
        public ResultModel<string> SaveItemCommel(ItemCommealCommMaster item_ItemCommealMaster)
        {
            ResultModel<string> InfoMessage = new ResultModel<string>();
            List<DBSQLCommand> listCommans = new List<DBSQLCommand>();
            // ItemimageMaster and the detail, copy and ledger lists are read without null checks,
            // so the caller must supply them, even as empty lists.
            if (item_ItemCommealMaster.ItemManage.ObjectState == DataState.Added)
            {
                listCommans.Add(ItemDAL.Add(item_ItemCommealMaster.ItemManage));
                if (item_ItemCommealMaster.ItemimageMaster.ImageName != null)//如果商品图片名不为空，则保存
                {
                    // The new item's Id is copied onto the image before the insert, so the image
                    // row points at this item.
                    item_ItemCommealMaster.ItemimageMaster.ItemId = item_ItemCommealMaster.ItemManage.Id;
                    listCommans.Add(ItemimageDAL.Add(item_ItemCommealMaster.ItemimageMaster));
                }
                //商品种类
                if (item_ItemCommealMaster.ItemManage.IsMultiPackage == 1)
                {
                    //---明细

                    foreach (ItemCommealMaster Detail in item_ItemCommealMaster.ItemCommealMaster)
                    {
                        if (Detail.ObjectState == DataState.Added && item_ItemCommealMaster.ItemManage.ItemType.ToUpper() != "G")
                        {
                            Detail.ItemId = item_ItemCommealMaster.ItemManage.Id;
                            Detail.ItemCode = item_ItemCommealMaster.ItemManage.ItemCode;
                            listCommans.Add(dal.Add(Detail));
                        }
                    }

                    //多码复制的数据
                    foreach (ItemCopyMaster ItemCopyMaster in item_ItemCommealMaster.ItemCopyMaster)
                    {
                        // A copy keeps its own CategoryId when it has one and otherwise takes the
                        // item's CategoryId. BrandId and VendorId are always overwritten with the
                        // item's values.
                        ItemCopyMaster.CategoryId = ItemCopyMaster.CategoryId != null ? ItemCopyMaster.CategoryId : item_ItemCommealMaster.ItemManage.CategoryId;
                        ItemCopyMaster.BrandId = item_ItemCommealMaster.ItemManage.BrandId;
                        ItemCopyMaster.VendorId = item_ItemCommealMaster.ItemManage.VendorId;
                        listCommans.Add(ItemCopyDAL.Add(ItemCopyMaster));
                    }
                }

                //组合商品
                if (item_ItemCommealMaster.ItemManage.ItemType.ToUpper() == "G")
                {
                    //---明细
                    foreach (ItemCommealMaster Detail in item_ItemCommealMaster.ItemCommealMaster)
                    {
                        // Every combo detail is inserted whatever its ObjectState. PItemId links
                        // it to the parent item, and that link is what ItemCommeal and ItemInfo
                        // filter on.
                        Detail.PItemId = item_ItemCommealMaster.ItemManage.Id;
                        listCommans.Add(dal.Add(Detail));
                    }
                }
                foreach (StockLedgerMaster StockLedger in item_ItemCommealMaster.StockLedgerMaster)
                {
                    // Ledger rows are inserted exactly as supplied. No field is copied from the
                    // item.
                    listCommans.Add(StockLedgerDAL.Add(StockLedger));
                }
                // Multi-codes are only stored for type "N" items and only when the list is
                // present; the Modified branch below applies the same null check.
                if (item_ItemCommealMaster.ItemManage.ItemType.ToUpper() == "N" && item_ItemCommealMaster.ItemMultiCodeMaster != null)
                {
                    foreach (ItemMultiCodeMaster exchange in item_ItemCommealMaster.ItemMultiCodeMaster)
                    {
                        // Each multi-code row takes the item's Id before it is inserted.
                        exchange.ItemId = item_ItemCommealMaster.ItemManage.Id;
                        listCommans.Add(ItemMultiCodeDAL.Add(exchange));
                    }
                }
            }
            else if (item_ItemCommealMaster.ItemManage.ObjectState == DataState.Modified)
            {
                // On the Modified path the image is handled by its own ObjectState: Added inserts,
                // Modified updates, Deleted deletes. Any other state queues nothing.
                listCommans.Add(ItemDAL.Update(item_ItemCommealMaster.ItemManage));

                if (item_ItemCommealMaster.ItemimageMaster.ObjectState == DataState.Added)//如果新增
                {
                    item_ItemCommealMaster.ItemimageMaster.ItemId = item_ItemCommealMaster.ItemManage.Id;
                    listCommans.Add(ItemimageDAL.Add(item_ItemCommealMaster.ItemimageMaster));
                }
                else if (item_ItemCommealMaster.ItemimageMaster.ObjectState == DataState.Modified)
                {
                    item_ItemCommealMaster.ItemimageMaster.ItemId = item_ItemCommealMaster.ItemManage.Id;
                    listCommans.Add(ItemimageDAL.Update(item_ItemCommealMaster.ItemimageMaster));//更新
                }
                else if (item_ItemCommealMaster.ItemimageMaster.ObjectState == DataState.Deleted)
                {
                    item_ItemCommealMaster.ItemimageMaster.ItemId = item_ItemCommealMaster.ItemManage.Id;
                    // The delete is keyed by the item's Id, not by an image row Id.
                    // DelteItemCommel uses the same key for ItemimageDAL.Delete.
                    listCommans.Add(ItemimageDAL.Delete(item_ItemCommealMaster.ItemimageMaster.ItemId));
                }
                //商品种类
                if (item_ItemCommealMaster.ItemManage.IsMultiPackage == 1 && item_ItemCommealMaster.ItemManage.ItemType.ToUpper() != "G")
                {
                    foreach (ItemCommealMaster Detail in item_ItemCommealMaster.ItemCommealMaster)
                    {
                        if (Detail.ObjectState == DataState.Added) //新增
                        {
                            Detail.ItemId = item_ItemCommealMaster.ItemManage.Id;
                            Detail.ItemCode = item_ItemCommealMaster.ItemManage.ItemCode;
                            listCommans.Add(dal.Add(Detail));
                        }
                        else if (Detail.ObjectState == DataState.Deleted)//删除
                        {
                            listCommans.Add(dal.Delete(Detail.Id));
                        }
                        else //修改
                        {
                            // ItemId and ItemCode are refreshed from the item before the update,
                            // so a changed item code is carried into its package rows.
                            Detail.ItemId = item_ItemCommealMaster.ItemManage.Id;
                            Detail.ItemCode = item_ItemCommealMaster.ItemManage.ItemCode;
                            listCommans.Add(dal.Update(Detail));
                        }
                    }
                }
                //修改价格
                foreach (StockLedgerMaster StockLedger in item_ItemCommealMaster.StockLedgerMaster)
                {
                    // Even when the item is being modified, each ledger row is appended as a new
                    // record and never updated.
                    listCommans.Add(StockLedgerDAL.Add(StockLedger));
                }

                // Unlike the Added path, copies are queued here whatever the IsMultiPackage value.
                // They are always inserts, with Brand, Vendor and Category filled in the same way
                // as on insert.
                foreach (ItemCopyMaster ItemCopyMaster in item_ItemCommealMaster.ItemCopyMaster)
                {
                    ItemCopyMaster.BrandId = item_ItemCommealMaster.ItemManage.BrandId;
                    ItemCopyMaster.VendorId = item_ItemCommealMaster.ItemManage.VendorId;
                    ItemCopyMaster.CategoryId = ItemCopyMaster.CategoryId != null ? ItemCopyMaster.CategoryId : item_ItemCommealMaster.ItemManage.CategoryId;
                    listCommans.Add(ItemCopyDAL.Add(ItemCopyMaster));
                }

                // Combo detail handling on update: Added rows take StoreId and PItemId and are
                // inserted. Rows in state None are updated only when their quantity changed.
                // Deleted rows are removed. A row in the Modified state matches none of these
                // branches, so no command is queued for it.
                if (item_ItemCommealMaster.ItemManage.ItemType.ToUpper() == "G")
                {
                    //---明细
                    foreach (ItemCommealMaster Detail in item_ItemCommealMaster.ItemCommealMaster)
                    {
                        if (Detail.ObjectState == DataState.Added) //新增
                        {
                            Detail.StoreId = item_ItemCommealMaster.ItemManage.StoreId;
                            Detail.PItemId = item_ItemCommealMaster.ItemManage.Id;
                            listCommans.Add(dal.Add(Detail));
                        }
                        else
                        {
                            if (Detail.ObjectState == DataState.None)
                            {
                                decimal? OlditemQty = Detail.OlditemQty;
                                decimal ItemQty = Detail.ItemQty;
                                // The update is skipped only when OlditemQty is non-null and equal
                                // to ItemQty. For example, old 2 and new 3 updates, while old 3
                                // and new 3 skips. A null old quantity always updates: even with
                                // ItemQty 0, where GetValueOrDefault gives 0 and the values
                                // compare equal, the null test still makes the condition true.
                                if (OlditemQty.GetValueOrDefault() != ItemQty || OlditemQty == null)
                                {
                                    Detail.PItemId = item_ItemCommealMaster.ItemManage.Id;
                                    listCommans.Add(dal.Update(Detail));
                                }
                            }
                            else if (Detail.ObjectState == DataState.Deleted)//删除
                            {
                                listCommans.Add(dal.Delete(Detail.Id));
                                // After a component is removed, UpdateIsMultiPackage is queued
                                // twice: once for the parent item's Id and once for the removed
                                // component's ItemId.
                                listCommans.Add(ItemCopyDAL.UpdateIsMultiPackage(item_ItemCommealMaster.ItemManage.Id));
                                listCommans.Add(ItemCopyDAL.UpdateIsMultiPackage(Detail.ItemId));
                            }
                        }
                    }
                }
                // On the Modified path, multi-codes are inserted when Added, with the item Id
                // copied onto them, and deleted by row Id when Deleted. Rows in any other state
                // are left alone.
                if (item_ItemCommealMaster.ItemManage.ItemType.ToUpper() == "N" && item_ItemCommealMaster.ItemMultiCodeMaster != null)
                {
                    foreach (ItemMultiCodeMaster multiDetail in item_ItemCommealMaster.ItemMultiCodeMaster)
                    {
                        if (multiDetail.ObjectState == DataState.Added)
                        {
                            multiDetail.ItemId = item_ItemCommealMaster.ItemManage.Id;
                            listCommans.Add(ItemMultiCodeDAL.Add(multiDetail));
                        }
                        else if (multiDetail.ObjectState == DataState.Deleted)
                        {
                            listCommans.Add(ItemMultiCodeDAL.Delete(multiDetail.Id));
                        }
                    }
                }
            }

            // Runs for every ItemManage state, not only Added or Modified, whenever ItemExtMaster
            // is present and has an Id. A save that queues nothing else can therefore still update
            // the extension row.
            if (item_ItemCommealMaster.ItemExtMaster != null && item_ItemCommealMaster.ItemExtMaster.Id != null)
            {
                listCommans.Add(ItemExtDAL.UpdateExet(item_ItemCommealMaster.ItemExtMaster));
            }

            // The whole list goes to ExecuteSqlTran in one call, and its boolean result becomes
            // IsSuccess. Data is set to the item Id in every case.
            InfoMessage.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommans);
            InfoMessage.Data = item_ItemCommealMaster.ItemManage.Id;
            return InfoMessage;
        }

        /// <summary>
        /// Always queues an item insert without checking ObjectState. Details are queued as
        /// supplied: no ItemId, ItemCode, PItemId or StoreId is copied onto them, so the caller
        /// must fill these in. Images, multi-codes and the extension row are not handled here.
        /// </summary>
        public ResultModel<string> SaveItemCommelExtend(ItemCommealCommMaster item_ItemCommealMaster)
        {
            ResultModel<string> InfoMessage = new ResultModel<string>();
            List<DBSQLCommand> listCommans = new List<DBSQLCommand>();
            listCommans.Add(ItemDAL.Add(item_ItemCommealMaster.ItemManage));

            //商品种类
            if (item_ItemCommealMaster.ItemManage.IsMultiPackage == 1)
            {
                //---明细

                foreach (ItemCommealMaster Detail in item_ItemCommealMaster.ItemCommealMaster)
                {
                    listCommans.Add(dal.Add(Detail));
                }

                //多码复制的数据
                foreach (ItemCopyMaster ItemCopyMaster in item_ItemCommealMaster.ItemCopyMaster)
                {
                    // Copies go through UpdateIsMultiPackageextend, not the Add call that
                    // SaveItemCommel uses.
                    listCommans.Add(ItemCopyDAL.UpdateIsMultiPackageextend(ItemCopyMaster));
                }
            }

            //组合商品
            if (item_ItemCommealMaster.ItemManage.ItemType.ToUpper() == "G")
            {
                //---明细
                foreach (ItemCommealMaster Detail in item_ItemCommealMaster.ItemCommealMaster)
                {
                    listCommans.Add(dal.Add(Detail));
                }
            }

            foreach (StockLedgerMaster StockLedger in item_ItemCommealMaster.StockLedgerMaster)
            {
                listCommans.Add(StockLedgerDAL.Add(StockLedger));
            }

            // Same execution as SaveItemCommel: one ExecuteSqlTran call, and Data always holds the
            // item Id.
            InfoMessage.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommans);
            InfoMessage.Data = item_ItemCommealMaster.ItemManage.Id;
            return InfoMessage;
        }

        /// <summary>
        /// 保存商品拆包
        /// </summary>
        /// <param name="item_ItemCommealMaster"></param>
        /// <returns></returns>
        public ResultModel<string> SavePackageItem(ItemCommealCommMaster item_ItemCommealMaster)
        {
            // Queues only the insert of the item row. No detail, image or ledger rows are written.
            ResultModel<string> InfoMessage = new ResultModel<string>();
            List<DBSQLCommand> listCommans = new List<DBSQLCommand>();
            listCommans.Add(ItemDAL.Add(item_ItemCommealMaster.ItemManage));
            InfoMessage.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommans);
            InfoMessage.Data = item_ItemCommealMaster.ItemManage.Id;
            return InfoMessage;
        }

        /// <summary>
        /// 保存商品
        /// </summary>
        /// <param name="itemList"></param>
        /// <returns></returns>
        public bool SaveItem(List<ItemMaster> itemList)
        {
            // Queues one insert per item and runs them in a single ExecuteSqlTran call. An empty
            // list passes an empty command list.
            List<DBSQLCommand> listCommans = new List<DBSQLCommand>();
            foreach (var item in itemList)
            {
                listCommans.Add(ItemDAL.Add(item));
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommans);
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        public ResultModel<string> DelteItemCommel(string ItemID)
        {
            // Queues the delete of the item row, the two ItemCommealDAL deletes, the image delete
            // and the multi-code delete, each keyed by the same item id, and runs them in one
            // call. Data is never set, so only IsSuccess is meaningful to the caller.
            ResultModel<string> InfoMessage = new ResultModel<string>();
            List<DBSQLCommand> listCommans = new List<DBSQLCommand>();
            listCommans.Add(ItemDAL.Delete(ItemID));
            listCommans.Add(dal.DeletePage(ItemID));
            listCommans.Add(dal.DeletePag(ItemID));
            listCommans.Add(ItemimageDAL.Delete(ItemID));
            listCommans.Add(ItemMultiCodeDAL.DeleteS(ItemID));
            InfoMessage.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommans);
            return InfoMessage;
        }

        /// <summary>
        /// 电子秤PLu导入
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool SaveItemElecPlu(ItemMaster item)
        {
            // Wraps a single UpdateBatchItem command for one ItemMaster in a one-element list so
            // that it runs through ExecuteSqlTran.
            List<DBSQLCommand> listCommans = new List<DBSQLCommand>();
            listCommans.Add(ItemDAL.UpdateBatchItem(item));
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommans);
        }

        /// <summary>
        /// 电子秤PLU List 保存
        /// </summary>
        /// <param name="lstItem"></param>
        /// <returns></returns>
        public bool SaveLstElecPlu(List<PluData> lstItem)
        {
            // Uses the PluData form of UpdateBatchItem, one command per entry, all run in one
            // ExecuteSqlTran call.
            List<DBSQLCommand> listCommans = new List<DBSQLCommand>();
            foreach (PluData e in lstItem)
            {
                listCommans.Add(ItemDAL.UpdateBatchItem(e));
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommans);
        }

        /// <summary>
        /// 删除商品
        /// </summary>
        public ResultModel<string> DelteItemNewCommel(string ItemID, StockLedgerMaster stockLedger)
        {
            // Queues the same deletes as DelteItemCommel, in the same order. When a ledger record
            // is given, its insert is added to the same list last, so it runs in the same
            // ExecuteSqlTran call as the deletes.
            ResultModel<string> InfoMessage = new ResultModel<string>();
            List<DBSQLCommand> listCommans = new List<DBSQLCommand>();
            listCommans.Add(ItemDAL.Delete(ItemID));
            listCommans.Add(dal.DeletePage(ItemID));
            listCommans.Add(dal.DeletePag(ItemID));
            listCommans.Add(ItemimageDAL.Delete(ItemID));
            listCommans.Add(ItemMultiCodeDAL.DeleteS(ItemID));
            if (stockLedger != null)
            {
                listCommans.Add(StockLedgerDAL.Add(stockLedger));
            }
            InfoMessage.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommans);
            return InfoMessage;
        }

        /// <summary>
        /// 重量商品保存时进货单浮动
        /// </summary>
        /// <param name="itemMaster"></param>
        /// <returns></returns>
        public StockLedgerMaster FloatStock(ItemMaster itemMaster)
        {
            StockLedgerMaster Master = new StockLedgerMaster();
            return Master;
        }
        #endregion  成员方法

        /// <summary>
        /// 云端获取码
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="cateId"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetYunCodeNoWeight(string storeId, string cateId)
        {
            // Requests a generated item code from the cloud for a store and category. An empty
            // base URL returns at once with IsSuccess false and a message, and no request is sent.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> resultComDataBin = new ResultModel<ResultComDataBinDing>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(url))
            {
                resultComDataBin.IsSuccess = false;
                resultComDataBin.ErrorMessage = "请求url为空.";
                return resultComDataBin;
            }
            string token = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posItem/generateSelfItemCode?storeId={1}&cateId={2}", url, storeId, cateId), token);
            // IsSuccess reflects only whether the HTTP call succeeded. Whether the body reports
            // success is carried in Data.code, set by GetResultComDataCode. A successful call with
            // an empty body leaves Data null.
            resultComDataBin.IsSuccess = result.IsSuccess;
            ResultComDataBinDing comDataBin = null;
            if (result != null && result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    // JObject.Parse throws when the body is not a JSON object. Nothing here
                    // catches that, so the exception reaches the caller.
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        comDataBin = GetResultComDataCode(jsonObj);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    // On a failed call, the transport error message is copied only when it is not
                    // empty. Data stays null.
                    resultComDataBin.ErrorMessage = result.ErrorMessage;
                }
            }
            resultComDataBin.Data = comDataBin;
            return resultComDataBin;
        }

        /// <summary>
        /// 获取Spu编码-云端
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="cateId"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetYunClothingCode(string storeId, string cateId)
        {
            // Same flow as GetYunCodeNoWeight, including the early return on an empty URL, but it
            // calls the posItemspu endpoint to get an SPU code.
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> resultComDataBin = new ResultModel<ResultComDataBinDing>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(url))
            {
                resultComDataBin.IsSuccess = false;
                resultComDataBin.ErrorMessage = "请求url为空.";
                return resultComDataBin;
            }
            string token = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posItemspu/generateSelfItemCode?storeId={1}&cateId={2}", url, storeId, cateId), token);
            resultComDataBin.IsSuccess = result.IsSuccess;
            ResultComDataBinDing comDataBin = null;
            if (result != null && result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        comDataBin = GetResultComDataCode(jsonObj);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    resultComDataBin.ErrorMessage = result.ErrorMessage;
                }
            }
            resultComDataBin.Data = comDataBin;
            return resultComDataBin;
        }


        /// <summary>
        /// Success is decided by whether a "data" property exists, not by the value of "code". For
        /// example, {"code":0,"data":"8801"} gives code "0" and data "8801".
        /// {"errorCode":3,"msg":"x"} gives code "1" and msg "x". A body with neither property gives
        /// code "1" and no message. When "data" is present, "code" must be too, because it is read
        /// with ToString.
        /// </summary>
        private static ResultComDataBinDing GetResultComDataCode(JObject jsonObj)
        {
            ResultComDataBinDing ResultCom = new ResultComDataBinDing();
            if (jsonObj.Property("data") != null)
            {
                ResultCom.code = jsonObj["code"].ToString();
                ResultCom.data = jsonObj["data"].ToString();
            }
            else
            {
                if (jsonObj.Property("errorCode") != null)
                {
                    ResultCom.msg = jsonObj["msg"].ToString();
                }
                ResultCom.code = "1";
            }
            return ResultCom;
        }

        /// <summary>
        /// 获取本地最大MaxCode
        /// </summary>
        /// <param name="StoreId">门店Id</param>
        /// <param name="CodeLength">编码长度</param>
        /// <param name="CodePrefixValue">本地数据库的商品编码</param>
        /// <returns></returns>
        public string GetLocalByMaxCode(string StoreId, string CodeLength, string CodePrefixValue)
        {
            // Builds a filter for codes of a given length that start with the given prefix in one
            // store. For example, CodeLength "6" with prefix "20" gives length(ItemCode)=6 and
            // substr(ItemCode,1,2)=@CodePrefixValue. The length is passed through DataParse.GetInt
            // and the prefix length is a number, so only these numbers are placed in the SQL text.
            // The prefix must not be null, because its Length is read.
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            strWhere = " length(ItemCode)=" + DataParse.GetInt(CodeLength) + " and substr(ItemCode,1," + CodePrefixValue.Length + ")=@CodePrefixValue and StoreId=@StoreId ";
            // With an empty prefix, substr(ItemCode,1,0) is an empty string that matches every
            // code. The abs check then drops codes whose numeric value is zero. SQLite's abs
            // returns 0.0 for text it cannot read as a number, so that covers both all-zero codes
            // and non-numeric codes.
            if (CodePrefixValue == "")
            {
                strWhere += " AND abs(ItemCode)!=0.0";
            }
            parameters.Add(new SQLiteParameter("@CodePrefixValue", CodePrefixValue));
            parameters.Add(new SQLiteParameter("@StoreId", StoreId));
            return ItemBLL.getInstance().GetLocalMaxCode(strWhere, parameters.ToArray());
        }

        /// <summary>
        /// 获取本地最大MaxSelfNum
        /// </summary>
        /// <param name="StoreId"></param>
        /// <param name="SelfNumLength"></param>
        /// <param name="SelfNumPrefixValue"></param>
        /// <returns></returns>
        public string GetLocalByMaxSelfNum(string StoreId, string SelfNumLength, string SelfNumPrefixValue)
        {
            // Same filter as GetLocalByMaxCode, built on the SelfNum column instead of ItemCode,
            // with the same abs filter when the prefix is empty.
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            strWhere = " length(SelfNum)=" + DataParse.GetInt(SelfNumLength) + " and substr(SelfNum,1," + SelfNumPrefixValue.Length + ")=@SelfNumPrefixValue and StoreId=@StoreId ";
            if (SelfNumPrefixValue == "")
            {
                strWhere += " AND abs(SelfNum)!=0.0";
            }
            parameters.Add(new SQLiteParameter("@SelfNumPrefixValue", SelfNumPrefixValue));
            parameters.Add(new SQLiteParameter("@StoreId", StoreId));
            return ItemBLL.getInstance().GetLocalMaxSelfNum(strWhere, parameters.ToArray());
        }

        /// <summary>
        /// 获取本地前缀的编码最大值
        /// </summary>
        /// <param name="StoreId">门店Id</param>
        /// <param name="CodeLength">编码长度</param>
        /// <param name="CodePrefixValue">本地数据的编码前缀</param>
        /// <returns></returns>
        public string GetLocalClothingByMaxCode(string StoreId, string CodeLength, string CodePrefixValue)
        {
            // Same length and prefix filter on SpuCode. There is no abs check for an empty prefix
            // here, so an empty prefix matches every SpuCode of that length in the store.
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            strWhere = " length(SpuCode)=" + DataParse.GetInt(CodeLength) + " and substr(SpuCode,1," + CodePrefixValue.Length + ")=@CodePrefixValue and StoreId=@StoreId ";
            parameters.Add(new SQLiteParameter("@CodePrefixValue", CodePrefixValue));
            parameters.Add(new SQLiteParameter("@StoreId", StoreId));
            return ItemBLL.getInstance().GetLocalClothingMaxCode(strWhere, parameters.ToArray());
        }

        /// <summary>
        /// Like ItemCommeal, it matches PItemId, but it reads through GetListItem and returns only
        /// the first row, or null when there are none.
        /// </summary>
        public ItemCommealMaster ItemInfo(string ItemId)
        {
            SQLiteParameter[] parameter ={
                                          new SQLiteParameter("@Id",DbType.String,50)
            };

            parameter[0].Value = ItemId;
            DataSet ds = dal.GetListItem(" AND PItemId=@Id", parameter);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                List<ItemCommealMaster> model = dal.DataTableToList(ds.Tables[0]);
                if (model != null && model.Count > 0)
                {
                    return model[0];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// 获取客户消费记录
        /// </summary>
        public ResultModel<ResultComDataBinDing> GetCustSalesHistory(int pageIndex, int pageSize, string storeId, string custId, long? startDate, long? endDate, string salesNo, string printType, string PCAutomaticPrint, string timeType, string orderChannel)
        {
            ResultModel<string> result = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            string token = APICommonData.GetInstance().ReqestAuthorization;
            // isNeedSum is always sent as "false". string.Format writes a null date as an empty
            // string, so a missing start or end date is sent as an empty query value. Unlike the
            // code requests, an empty base URL is not checked first.
            result = InvokingAPI.HttpGet(string.Format("{0}/order/posSalesh/listSalesDetailPage?page={1}&limit={2}&storeId={3}&custId={4}&startDate={5}&endDate={6}&salesNo={7}&isNeedSum={8}&printType={9}&PCAutomaticPrint={10}&timeType={11}&orderChannel={12}", url, pageIndex, pageSize, storeId, custId, startDate, endDate, salesNo, "false", null, PCAutomaticPrint, timeType, orderChannel), token);
            ResultModel<ResultComDataBinDing> resultComDataBin = new ResultModel<ResultComDataBinDing>();
            resultComDataBin.IsSuccess = result.IsSuccess;
            ResultComDataBinDing comDataBin = null;
            if (result != null && result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        // GetResultComDataOne decides success from the body's "code" value, not
                        // from whether "data" is present.
                        comDataBin = GetResultComDataOne(jsonObj);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    resultComDataBin.ErrorMessage = result.ErrorMessage;
                }
            }
            resultComDataBin.Data = comDataBin;
            return resultComDataBin;
        }

        /// <summary>
        /// Fetches a page of handover details for a store and POS, with handoverChecked fixed to
        /// false. Data is always a non-null ResultItemBatchData. On failure only msg is filled,
        /// with the transport error message.
        /// </summary>
        public ResultModel<ResultItemBatchData> GetSVByHandover(int pageIndex, int pageSize, long? startDate, long? endDate, string storeId, string posId, string param)
        {
            ResultModel<string> result = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            string token = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/order/posHandoverh/queryhandoverdetail?page={1}&limit={2}&starttime={3}&endtime={4}&storeIds={5}&posId={6}&handoverChecked=false&param={7}", url, pageIndex, pageSize, startDate, endDate, storeId, posId, param), token);
            ResultModel<ResultItemBatchData> resultComDataBin = new ResultModel<ResultItemBatchData>() { IsSuccess = result.IsSuccess };
            ResultItemBatchData comData = new ResultItemBatchData();
            if (result != null && result.IsSuccess)
            {
                // Only null is checked here, not an empty string, before the body is parsed.
                if (result.Data != null)
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        // Concatenating with an empty string turns a missing key into an empty
                        // string instead of throwing. DataParse.GetInt converts the paging
                        // numbers.
                        comData.data = jsonObj["data"] + "";
                        comData.msg = jsonObj["msg"] + "";
                        comData.records = jsonObj["records"] + "";
                        comData.total = DataParse.GetInt(jsonObj["total"]);
                        comData.pages = DataParse.GetInt(jsonObj["pages"]);
                        comData.size = DataParse.GetInt(jsonObj["size"]);
                        comData.current = DataParse.GetInt(jsonObj["current"]);
                    }
                }
            }
            else
            {
                comData.msg = result.ErrorMessage;
            }
            resultComDataBin.Data = comData;
            return resultComDataBin;
        }

        /// <summary>
        /// 获取APP标签打印数据
        /// </summary>
        /// <param name="search"></param>
        /// <param name="storeId"></param>
        /// <param name="procStatus"></param>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetAppPrintBQ(string search, string storeId, int procStatus, long? startTime, long? endTime)
        {
            // Fetches label-print records for a store, filtered by search text, processing status
            // and an optional time range. Null times are sent as empty values, and the body is
            // parsed with GetResultComDataOne.
            ResultModel<string> result = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            string token = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posStoreBqprintLog/getItem?storeId={1}&search={2}&procStatus={3}&startTime={4}&endTime={5}", url, storeId, search, procStatus, startTime, endTime), token);
            ResultModel<ResultComDataBinDing> resultComDataBin = new ResultModel<ResultComDataBinDing>();
            resultComDataBin.IsSuccess = result.IsSuccess;
            ResultComDataBinDing comDataBin = null;
            if (result != null && result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        comDataBin = GetResultComDataOne(jsonObj);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    resultComDataBin.ErrorMessage = result.ErrorMessage;
                }
            }
            resultComDataBin.Data = comDataBin;
            return resultComDataBin;
        }

        /// <summary>
        /// 更新销售单打印次数
        /// </summary>
        /// <param name="stockPrint"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> UpdateStockPrintNum(StockPrintNumUpdate stockPrint)
        {
            // Serializes the update with JsonFile and POSTs it. A body with code "1" copies msg
            // into ErrorMessage and returns early with Data left null, while IsSuccess stays true
            // from the transport. A successful call with an empty body gives Data with code "2",
            // data "false" and a fixed failure message. Any other code is returned in Data as
            // received.
            ResultModel<ResultComDataBinDing> resultComDataBin = new ResultModel<ResultComDataBinDing>();
            ResultComDataBinDing resultCom = new ResultComDataBinDing();
            ResultModel<string> result = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            JsonFile<StockPrintNumUpdate> jsonStockPrintToDT = new JsonFile<StockPrintNumUpdate>();
            string formDataStr = jsonStockPrintToDT.GetJsonString(stockPrint);
            result = InvokingAPI.HttpPost(string.Format("{0}/order/posSalesh/updateSalesPrintNum", url), APICommonData.GetInstance().ReqestAuthorization, formDataStr, false);
            resultComDataBin.IsSuccess = result.IsSuccess;
            if (result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        // The "code" and "data" keys are read with ToString, so they must be
                        // present. "msg" is concatenated with an empty string and may be missing.
                        resultCom.code = jsonObj["code"].ToString();
                        resultCom.msg = jsonObj["msg"] + "";
                        resultCom.data = jsonObj["data"].ToString();
                        if (resultCom.code == "1")
                        {
                            resultComDataBin.ErrorMessage = resultCom.msg;
                            return resultComDataBin;
                        }
                    }
                }
                else
                {
                    resultCom.code = "2";
                    resultCom.data = "false";
                    resultCom.msg = "更新销售单打印次数失败";
                }
            }
            else
            {
                resultComDataBin.ErrorMessage = result.ErrorMessage;
            }
            resultComDataBin.Data = resultCom;
            return resultComDataBin;
        }
        /// <summary>
        /// Same reply handling as UpdateStockPrintNum, but it serializes a list of print-state
        /// updates and sends them with PUT to the label batch-edit endpoint.
        /// </summary>
        public ResultModel<ResultComDataBinDing> UpdatePrintState(List<PrintBQStateUpdate> lstPrintBQState)
        {
            ResultModel<ResultComDataBinDing> resultComDataBin = new ResultModel<ResultComDataBinDing>();
            ResultComDataBinDing resultCom = new ResultComDataBinDing();
            ResultModel<string> result = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            JsonFile<List<PrintBQStateUpdate>> jsonStockPrintToDT = new JsonFile<List<PrintBQStateUpdate>>();
            string formDataStr = jsonStockPrintToDT.GetJsonString(lstPrintBQState);
            result = InvokingAPI.HttpPut(string.Format("{0}/api/posStoreBqprintLog/editBatch", url), APICommonData.GetInstance().ReqestAuthorization, formDataStr);
            resultComDataBin.IsSuccess = result.IsSuccess;
            if (result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        resultCom.code = jsonObj["code"].ToString();
                        resultCom.msg = jsonObj["msg"] + "";
                        resultCom.data = jsonObj["data"].ToString();
                        if (resultCom.code == "1")
                        {
                            resultComDataBin.ErrorMessage = resultCom.msg;
                            return resultComDataBin;
                        }
                    }
                }
                else
                {
                    resultCom.code = "2";
                    resultCom.data = "false";
                    resultCom.msg = "更新标签打印状态失败";
                }
            }
            else
            {
                resultComDataBin.ErrorMessage = result.ErrorMessage;
            }
            resultComDataBin.Data = resultCom;
            return resultComDataBin;
        }
        /// <summary>
        /// 退货中心---退货通知单
        /// </summary>
        /// <param name="pageIndex"></param>
        /// <param name="pageSize"></param>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetOrderSheetHistory(int pageIndex, int pageSize, string storeId)
        {
            // Fetches one page of return notice orders for a store. The reply is mapped by
            // GetResultComDataOne, and transport errors go to ErrorMessage.
            ResultModel<string> result = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            string token = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/order/refound/notifyOrderPage?page={1}&limit={2}&storeId={3}", url, pageIndex, pageSize, storeId), token);
            ResultModel<ResultComDataBinDing> resultComDataBin = new ResultModel<ResultComDataBinDing>();
            resultComDataBin.IsSuccess = result.IsSuccess;
            ResultComDataBinDing comDataBin = null;
            if (result != null && result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        comDataBin = GetResultComDataOne(jsonObj);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    resultComDataBin.ErrorMessage = result.ErrorMessage;
                }
            }
            resultComDataBin.Data = comDataBin;
            return resultComDataBin;
        }

        /// <summary>
        /// 查询对账单是否超结
        /// </summary>
        /// <param name="transNo"></param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetIsChargHuankuan(string transNo)
        {
            // Sends the transaction number to the cloud check endpoint and returns the parsed
            // reply. Only code "0" from the body counts as a found result.
            ResultModel<string> result = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            string token = APICommonData.GetInstance().ReqestAuthorization;

            result = InvokingAPI.HttpGet(string.Format("{0}/api/posCustchargeledger/isCustchargeledgerOrder?transNo={1}", url, transNo), token);
            ResultModel<ResultComDataBinDing> resultComDataBin = new ResultModel<ResultComDataBinDing>();
            resultComDataBin.IsSuccess = result.IsSuccess;
            ResultComDataBinDing comDataBin = null;
            if (result != null && result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        comDataBin = GetResultComDataOne(jsonObj);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    resultComDataBin.ErrorMessage = result.ErrorMessage;
                }
            }
            resultComDataBin.Data = comDataBin;
            return resultComDataBin;
        }

        /// <summary>
        /// 查询积分赠送列表
        /// </summary>
        public ResultModel<ResultComDataBinDing> GetPointBounsList(string transId)
        {
            // Fetches third-party detail records for a sales transaction id. It uses the same
            // GetResultComDataOne mapping as the other list queries.
            ResultModel<string> result = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            string token = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/order/posSalesh/thirdDetails?transId={1}", url, transId), token);
            ResultModel<ResultComDataBinDing> resultComDataBin = new ResultModel<ResultComDataBinDing>();
            resultComDataBin.IsSuccess = result.IsSuccess;
            ResultComDataBinDing comDataBin = null;
            if (result != null && result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        comDataBin = GetResultComDataOne(jsonObj);
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    resultComDataBin.ErrorMessage = result.ErrorMessage;
                }
            }
            resultComDataBin.Data = comDataBin;
            return resultComDataBin;
        }
        /// <summary>
        /// The string "0" means success, and a numeric 0 in the JSON also gives "0" through
        /// ToString. For example, {"code":0,"data":{"a":1}} gives code "0" with data holding that
        /// object's JSON text. Any other code gives "1", with msg copied only when an "errorCode"
        /// key exists. A missing "code" key throws here.
        /// </summary>
        private static ResultComDataBinDing GetResultComDataOne(JObject jsonObj)
        {
            ResultComDataBinDing ResultCom = new ResultComDataBinDing();
            if (jsonObj["code"].ToString() == "0")
            {
                ResultCom.data = jsonObj["data"].ToString();
                ResultCom.code = jsonObj["code"].ToString();
            }
            else
            {
                if (jsonObj.Property("errorCode") != null)
                {
                    ResultCom.msg = jsonObj["msg"].ToString();
                }
                ResultCom.code = "1";
            }
            return ResultCom;
        }

        /// <summary>
        /// When "total" exists, the paging fields are read with int.Parse, so they must be whole
        /// numbers. Records are trimmed, and more than two characters counts as data. For example,
        /// "[]" has length 2 and gives code "1", while "[{...}]" gives code "0". When records is
        /// empty or missing, code is "1" and msg is copied.
        /// </summary>
        private static ResultComData GetResultComDataDetail(JObject jsonObj)
        {
            ResultComData ResultCom = new ResultComData();
            if (jsonObj.Property("total") != null)
            {
                ResultCom.current = int.Parse(jsonObj["current"].ToString());
                ResultCom.pages = int.Parse(jsonObj["pages"].ToString());
                ResultCom.size = int.Parse(jsonObj["size"].ToString());
                ResultCom.total = int.Parse(jsonObj["total"].ToString());
                ResultCom.records = (jsonObj["records"] + "").Trim();
            }
            if (!string.IsNullOrEmpty(ResultCom.records))
            {
                if (ResultCom.records.Length > 2)
                {
                    ResultCom.code = "0";
                }
                else
                {
                    ResultCom.code = "1";
                }
            }
            else
            {
                ResultCom.code = "1";
                ResultCom.msg = jsonObj["msg"] + "";
            }

            return ResultCom;
        }
        /// <summary>
        /// Passes the SPU code to ItemDAL and returns its decimal result unchanged. GetByItemName
        /// and GetByItemId below are passthroughs in the same way.
        /// </summary>
        public decimal GetItemQty(string SpuCode)
        {
            return ItemDAL.GetItemQty(SpuCode);
        }

        public string GetByItemName(string itemCode)
        {
            return ItemDAL.GetByItemName(itemCode);
        }

        public string GetByItemId(string itemCode)
        {
            return ItemDAL.GetByItemId(itemCode);
        }

        /// <summary>
        /// 导入云间货
        /// </summary>
        /// <param name="listItem"></param>
        /// <returns></returns>
        public ResultModel<string> SaveImportYunItem(List<ItemMaster> listItem, List<ItemimageMaster> ListItemimage)
        {
            // Queues every item insert first and every image insert after them, then runs all of
            // them in one ExecuteSqlTran call. Images are saved exactly as supplied, with no
            // ItemId copied from the items. Data is not set.
            ResultModel<string> InfoMessage = new ResultModel<string>();
            List<DBSQLCommand> listCommans = new List<DBSQLCommand>();
            foreach (var item in listItem)
            {
                listCommans.Add(ItemDAL.Add(item));
            }
            foreach(var itemImage in ListItemimage)
            {
                listCommans.Add(ItemimageDAL.Add(itemImage));
            }
           InfoMessage.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommans);
            return InfoMessage;
        }

        /// <summary>
        /// 修改商品-商品专用
        /// </summary>
        /// <param name="item_ItemCommealMaster"></param>
        /// <returns></returns>
        public ResultModel<string> SaveItem(ItemCommealCommMaster item_ItemCommealMaster)
        {
            // Queues only UpdateItems for the item row. No detail, image, ledger or extension rows
            // are touched, and Data returns the item Id.
            ResultModel<string> InfoMessage = new ResultModel<string>();
            List<DBSQLCommand> listCommans = new List<DBSQLCommand>();
            listCommans.Add(ItemDAL.UpdateItems(item_ItemCommealMaster.ItemManage));
            InfoMessage.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listCommans);
            InfoMessage.Data = item_ItemCommealMaster.ItemManage.Id;
            return InfoMessage;
        }

        public ResultModel<List<ItemMaster>> GetListItemIDQty(List<string> itemid)
        {
            List<string> parameterNames = new List<string>();
            List<SQLiteParameter> sqlite = new List<SQLiteParameter>();
            foreach (string itemid1 in itemid)
            {
                string parameterName = "@ItemId" + parameterNames.Count;
                parameterNames.Add(parameterName);
                sqlite.Add(new SQLiteParameter(parameterName, DbType.String, 30) { Value = Utils.ReplaceSQLiteCharacters(itemid1) });
            }
            string strWhere = String.Empty;
            strWhere = " ItemId in (" + string.Join(",", parameterNames) + ")";
            ResultModel<List<ItemMaster>> InfoMessage = new ResultModel<List<ItemMaster>>();
            InfoMessage.Data = ItemBLL.getInstance().GetListByIdQty(strWhere, sqlite.ToArray());
            return InfoMessage;
        }
    }
}
