/*
 * Looks up item records in the local SQLite database and exchanges item and advance-order data
 * with a cloud API. Most local lookups work the same way. They bind one typed parameter and pass a
 * WHERE fragment starting with " AND" to a matching `dal` query. They then turn the first returned
 * table into `ItemMaster` objects with `dal.DataTableToList`, and many of them turn an empty
 * result into null. `GetResultNewMoudle` builds a filter from optional criteria and pairs a total
 * count with one page of rows. A few methods run SQL directly through the shared `SQLHelper`
 * instance. The network methods read the base URL, token and authorization value from the
 * `APICommonData` singleton and call `InvokingAPI`. They parse the JSON reply with `JObject` into
 * `ResultComData` or `WaimaiReturnData`.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrasaRia.ItemManage.BLL
{

    public partial class ItemBLL
    {
        /// <summary>
        /// Returns the items whose `PItemId` column equals the given id, or null when no row
        /// matches, so callers test for null rather than for an empty list.
        /// </summary>
        public List<DrasaRia.ItemManage.Entity.ItemMaster> GetCloubListS(string ItemId)
        {

            // The value is bound as a string parameter of size 50 instead of being spliced into
            // the SQL text, so any id text only ever acts as a value.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@ItemId", DbType.String, 50) };
            parameters[0].Value = ItemId;

            DataSet ds = dal.GetCloubListS(" AND PItemId=@ItemId", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }


            return null;
        }

        /// <summary>
        /// `strWhere` goes to the `dal` exactly as given, so the caller must supply a complete
        /// fragment with its own leading " AND". Rows are converted with `CommealTableToLst`, and
        /// an empty result becomes null.
        /// </summary>
        public List<ItemCommeal> GetLstCommeal(string strWhere)
        {

            DataSet ds = dal.GetLstCommeal(strWhere);
            List<ItemCommeal> iml = dal.CommealTableToLst(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }


            return null;
        }

        /// <summary>
        /// 获取套卡列表扩展判断
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <param name="ItemParameterTwo"></param>
        /// <param name="ItemParameterThree"></param>
        /// <param name="unSelfNum"></param>
        /// <param name="ImportType"></param>
        /// <param name="takeType"></param>
        /// <returns></returns>
        public List<ItemMaster> GetCloubListExcend(string ItemCode, string ItemParameterTwo, bool ItemParameterThree, bool unSelfNum, string ImportType, string takeType= "1")
        {
            // The base clause matches an item either through the column named by `ImportType` or
            // through a live alternate code in `POS_ItemMultiCode`. For example, `ImportType`
            // "ItemCode" gives " AND (ItemCode= @ItemCode or Id IN (...OtherCode=@ItemCode...))".
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();

            // `ImportType` is inserted as a column name, not bound, so it must name a real column
            // of the queried table.
            strWhere = string.Format(" AND ({0}= @ItemCode or Id  IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) )", ImportType);

            // When `unSelfNum` is true, the clause built above is discarded and `ImportType` plays
            // no part. The item then matches on `ItemCode`, `SelfNum` or an alternate code.
            if (unSelfNum)
            {

                strWhere = " AND (ItemCode= @ItemCode or SelfNum= @ItemCode or Id  IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) )";

            }
            // A single `@ItemCode` parameter serves every occurrence of that name in the clause,
            // whichever clause was chosen.
            parameters.Add(new SQLiteParameter("@ItemCode", ItemCode));

            // With `ItemParameterThree` set, `takeType` decides how `ItemParameterTwo` narrows the
            // result. "2" treats it as a brand id list, "3" as a vendor id list, and "1" (the
            // default) as a ready-made condition. Any other `takeType` adds nothing.
            if (ItemParameterThree)
            {
                if (!string.IsNullOrEmpty(ItemParameterTwo))
                {
                    // An empty value or "0" (compared ignoring case) means no extra filter, on
                    // this branch and the one below.
                    if (string.Compare(ItemParameterTwo, "0", true) != 0)
                    {
                        switch (takeType)
                        {
                            case "2":
                                // The value is inserted into the IN list unchanged. For example,
                                // "'B1','B2'" yields " AND BrandId in ('B1','B2')", so any quoting
                                // has to be in the value already.
                                strWhere = strWhere + " AND   BrandId in (" + ItemParameterTwo + ")";
                                break;
                            case "3":
                                strWhere = strWhere + " AND  VendorId in (" + ItemParameterTwo + ")";
                                break;
                            case "1":
                                // Here `ItemParameterTwo` must be a complete SQL boolean
                                // expression. It is only wrapped in parentheses, so its OR terms
                                // cannot leak into the preceding AND.
                                strWhere = strWhere + " AND  ( " + ItemParameterTwo + " )";
                                break;
                        }
                    }
                }
            }
            else
            {

                // Without `ItemParameterThree`, `ItemParameterTwo` is read as a list of item ids.
                // It is trimmed and placed inside "ID in (...)".
                if (!string.IsNullOrEmpty(ItemParameterTwo))
                {
                    if (string.Compare(ItemParameterTwo, "0", true) != 0)
                    {
                        strWhere = strWhere + " and  ID in (" + ItemParameterTwo.Trim() + ")";
                    }
                }

            }

            // A null return, rather than an empty list, signals that nothing matched.
            DataSet ds = dal.GetCloubItemExcend(strWhere, parameters.ToArray());
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }


            return null;
        }



        /// <summary>
        /// Same shape as `GetCloubListS`, but it matches the `itemCodes` column against the
        /// argument through `dal.GetCloubListSext`.
        /// </summary>
        public List<ItemMaster> GetCloubListSext(string ItemId)
        {

            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@ItemId", DbType.String, 50) };
            parameters[0].Value = ItemId;

            DataSet ds = dal.GetCloubListSext(" AND itemCodes=@ItemId", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }


            return null;
        }
        /// <summary>
        /// 获取商品SPU
        /// </summary>
        /// <param name="spuCode"></param>
        /// <returns></returns>
        public List<ItemMaster> GetItemSpu(string spuCode)
        {

            // Both branches below return `iml`, so unlike `GetPurchaseItemSpu` this returns
            // whatever `DataTableToList` produced, including an empty list, rather than null.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@spuCode", DbType.String, 50) };
            parameters[0].Value = spuCode;

            DataSet ds = dal.GetItemSpu(" AND SpuCode=@spuCode", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }
            return iml;
        }
        /// <summary>
        /// 获取商品SPU拓展信息
        /// </summary>
        /// <param name="spuCode"></param>
        /// <returns></returns>
        public List<ItemMaster> GetItemSpuExend(string spuCode)
        {

            // Same `SpuCode` filter as `GetItemSpu`, sent to `dal.GetItemSpuExend`. The converted
            // list is returned as is, with no empty-to-null step.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@spuCode", DbType.String, 50) };
            parameters[0].Value = spuCode;

            DataSet ds = dal.GetItemSpuExend(" AND SpuCode=@spuCode", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }
            return iml;
        }


        /// <summary>
        /// 获取商品通用方法
        /// </summary>
        /// <param name="pluCode"></param>
        /// <returns></returns>
        public List<ItemMaster> GetItemPublicPLU(int pluCode)
        {
            // The PLU is bound as Int32. The filter takes `elecPLU` when it is not null, otherwise
            // `ItemCode`, and compares its SQLite ABS value. A text code such as "00123" is turned
            // into the number 123 and matches `pluCode` 123. Non-numeric codes become 0 under ABS,
            // so only `pluCode` 0 can match them. The list is returned without the empty-to-null
            // step.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@pluCode", DbType.Int32) };
            parameters[0].Value = pluCode;
            DataSet ds = dal.GetItemPublicPLUSearch(" AND ABS(ifnull(A.elecPLU,A.ItemCode))=@pluCode ", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }
            return iml;
        }



        /// <summary>
        /// 获取蔬菜
        /// </summary>
        /// <param name="pluCode"></param>
        /// <returns></returns>
        public List<ItemMaster> GetItemVegetablesPLU(int pluCode)
        {

            // Uses the same PLU matching as `GetItemPublicPLU`, but runs it through the `dal`'s
            // vegetables search, so only rows that query selects can match.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@pluCode", DbType.Int32) };
            parameters[0].Value = pluCode;
            DataSet ds = dal.GetItemVegetablesPLUSearch(" AND ABS(ifnull(A.elecPLU,A.ItemCode))=@pluCode ", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }
            return iml;
        }

        /// <summary>
        /// 获取水果
        /// </summary>
        /// <param name="pluCode"></param>
        /// <returns></returns>
        public List<ItemMaster> GetItemFruitsPLU(int pluCode)
        {
            // Uses the same PLU matching as `GetItemPublicPLU`, run through the `dal`'s fruits
            // search. The converted list is returned as is, even when empty.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@pluCode", DbType.Int32) };
            parameters[0].Value = pluCode;
            DataSet ds = dal.GetItemFruitsPLUSearch(" AND ABS(ifnull(A.elecPLU,A.ItemCode))=@pluCode ", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }
            return iml;
        }

        /// <summary>
        /// 获取干货熟食
        /// </summary>
        /// <param name="pluCode"></param>
        /// <returns></returns>
        public List<ItemMaster> GetItemDrysalteryPLU(int pluCode)
        {
            // Uses the same PLU matching as `GetItemPublicPLU`, run through the `dal`'s drysaltery
            // search. The converted list is returned as is, even when empty.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@pluCode", DbType.Int32) };
            parameters[0].Value = pluCode;
            DataSet ds = dal.GetItemDrysalteryPLUSearch(" AND ABS(ifnull(A.elecPLU,A.ItemCode))=@pluCode ", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }
            return iml;
        }


        /// <summary>
        /// 获取SPU
        /// </summary>
        /// <param name="spuCode"></param>
        /// <returns></returns>
        public List<ItemMaster> GetPurchaseItemSpu(string spuCode)
        {

            // Unlike `GetItemSpu`, this variant returns null when no row matches the `SpuCode`.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@spuCode", DbType.String, 50) };
            parameters[0].Value = spuCode;

            DataSet ds = dal.GetPurchaseItemSpu(" AND SpuCode=@spuCode", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }
            return null;
        }


        public List<ItemMaster> GetItemSpus(string itemCode)
        {
            // The filter here excludes deleted rows itself with `IsDelete=0`, in addition to
            // matching `itemCode`. Null is returned when nothing matches.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@itemCode", DbType.String, 50) };
            parameters[0].Value = itemCode;

            DataSet ds = dal.GetItemSpus(" AND IsDelete=0 AND itemCode=@itemCode", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }
            return null;
        }

        public List<ItemMaster> GetItems(string id)
        {
            // Looks up by the `Id` column of the `dal` query's alias "a" and returns null when no
            // row is found. `GetIsEnjoyVIPPrice` relies on this null.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@id", DbType.String, 50) };
            parameters[0].Value = id;
            DataSet ds = dal.GetItems(" AND a.Id=@Id", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }
            return null;
        }


        public List<ItemMaster> GetItemByCode(string itemcode)
        {
            // Reuses `dal.GetItems` with a different fragment, so it returns rows of the same
            // shape as `GetItems`, matched on `a.itemcode`.
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@itemcode", DbType.String, 50) };
            parameters[0].Value = itemcode;

            DataSet ds = dal.GetItems(" AND a.itemcode=@itemcode", parameters);
            List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
            if (iml != null && iml.Count > 0)
            {
                return iml;
            }
            return null;
        }
        /// <summary>
        /// 商品折扣判断
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns>商品折扣类型：ALL、全场折扣  NO、不参与折扣 MEMBER、会员专享价</returns>
        public string GetIsEnjoyVIPPrice(string itemId)
        {
            // The empty string stays the result when the item is not found locally, so callers
            // must treat "" as unknown rather than as one of ALL, NO or MEMBER.
            string IsEnjoyVIPPrice = string.Empty;

            // The lookup goes through the shared instance from `getInstance()`. When several rows
            // share the id, only the first row's value is used.
            List<ItemMaster> lst = getInstance().GetItems(itemId);
            if (lst != null && lst.Count > 0)
            {
                IsEnjoyVIPPrice = lst[0].IsEnjoyVIPPrice;

            }
            else
            {
                // The logged text says the item was not found locally. Nothing is thrown, so the
                // caller only sees the empty string.
                Log.SaveLogByError("本地没有查找到此商品.");
            }

            return IsEnjoyVIPPrice;

        }
        /// <summary>
        /// 获取db中期初库存
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public int GetinitStok(string ItemId)
        {
            // Reads the opening-stock quantity, the ledger row with `transType` 'I', for one item.
            // `ExecuteScalar` yields only the first column of the first row, so if an item had
            // several 'I' rows only one would count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT Qty FROM POS_StockLedger WHERE transType='I' AND ItemId=@ItemId");
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@ItemId", ItemId) };
            object itemStock = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
            // No ledger row gives null, which is reported as 0, so "no opening stock" and "opening
            // stock of zero" look the same to callers.
            if (itemStock == null)
            {
                return 0;
            }

            return Convert.ToInt32(itemStock);
        }
        /// <summary>
        /// 获取是否计分开关
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public string GetIsPoint(string ItemId)
        {
            // Returns the `IsPoint` column as text. A missing or deleted item gives "", so callers
            // must handle a third value besides the flag's real settings.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT IsPoint FROM POS_Item WHERE IsDelete=0 AND Id=@ItemId");
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@ItemId", ItemId) };
            object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
            if (result == null)
            {
                return "";
            }

            return result.ToString();
        }
        /// <summary>
        /// 获取计分商品抵扣值
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public int GetPointValue(string ItemId)
        {
            // A missing or deleted item yields 0. Otherwise the scalar is converted through
            // `DataParse.GetInt`.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(@"SELECT PointValue FROM POS_Item WHERE IsDelete=0 AND Id=@ItemId");
            SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@ItemId", ItemId) };
            object result = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), parameters);
            if (result == null)
            {
                return 0;
            }

            return DataParse.GetInt(result);
        }
        /// <summary>
        /// 商品资料信息条件搜索
        /// </summary>
        /// <returns></returns>
        public ResultModel<List<ItemMaster>> GetResultNewMoudle(string itemCode, string ItemParameter, string otype, string IsStatus, string IsEnjoyVIPPrice, string IsPoint, string isFree, string ItemType, int pageSize, int pageIndex,string openItemListSelect, string shoppeId)
        {

            // The LIKE clauses below declare '^' as their escape character. `itemCode` and
            // `ItemParameter` are passed through `Utils.ReplaceSQLiteCharacters` before being used
            // in them.
            itemCode = Utils.ReplaceSQLiteCharacters(itemCode);
            ItemParameter = Utils.ReplaceSQLiteCharacters(ItemParameter);
            string strWhere = string.Empty;
            List<SQLiteParameter> parameters = new List<SQLiteParameter>(); ;
            if (!string.IsNullOrEmpty(itemCode))
            {
                // `openItemListSelect` "1" means an exact match on `ItemCode` or on an alternate
                // code. The alternate-code test uses "=", so only one `ItemId` from the subquery
                // is compared.
                if (openItemListSelect == "1") {
                    strWhere += " and (ItemCode=@itemCode or K.Id=(SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@itemCode AND IsDelete=0 ) ) ";
                    parameters.Add(new SQLiteParameter("@itemCode", itemCode));
                
                } else {
                    strWhere += " and (ItemCode like @itemCode ESCAPE '^'  or ItemName like @itemCode ESCAPE '^' or  FullName like @itemCode ESCAPE '^'  or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^' or  K.Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @itemCode   ESCAPE '^' AND IsDelete=0 )) ";
                    // Any other value gives a contains-search over code, name, full name, pinyin
                    // code, `SelfNum` and alternate codes. For example, "abc" is bound as "%abc%".
                    parameters.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));
                }
            }

            if (!string.IsNullOrEmpty(otype))
            {
                // `otype` picks a prefix filter: "类别" (category) on `CateCode`, "品牌" (brand) on
                // `BrandId`, "供应商" (vendor) on `VendorId`. For example, `ItemParameter` "01"
                // becomes "01%" and matches `CateCode` "0102". Other `otype` values add nothing,
                // and only one branch can add `@ItemParameter`.
                if (string.Compare(otype, "类别", true) == 0)
                {
                    if (!string.IsNullOrEmpty(ItemParameter))
                    {
                        strWhere += " and CateCode like @ItemParameter ESCAPE '^' ";
                        parameters.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
                else if (string.Compare(otype, "品牌", true) == 0)
                {
                    if (!string.IsNullOrEmpty(ItemParameter))
                    {
                        strWhere += " and  BrandId like @ItemParameter ESCAPE '^'";
                        parameters.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
                else if (string.Compare(otype, "供应商", true) == 0)
                {
                    if (!string.IsNullOrEmpty(ItemParameter))
                    {
                        strWhere += " and  VendorId like @ItemParameter ESCAPE '^' ";
                        parameters.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                    }
                }
            }

            // Each of the following flags adds an exact-equality condition only when it is
            // non-empty, so an empty string means "any value" for that column.
            if (!string.IsNullOrEmpty(IsStatus))
            {
                strWhere += " and status=@IsStatus";
                parameters.Add(new SQLiteParameter("@IsStatus", IsStatus));
            }
            if (!string.IsNullOrEmpty(IsEnjoyVIPPrice))
            {
                strWhere += " and IsEnjoyVIPPrice=@IsEnjoyVIPPrice";
                parameters.Add(new SQLiteParameter("@IsEnjoyVIPPrice", IsEnjoyVIPPrice));
            }
            if (!string.IsNullOrEmpty(IsPoint))
            {
                strWhere += " and IsPoint=@IsPoint";
                parameters.Add(new SQLiteParameter("@IsPoint", IsPoint));
            }
            if (!string.IsNullOrEmpty(isFree))
            {
                strWhere += " and IsFree=@isFree";
                parameters.Add(new SQLiteParameter("@isFree", isFree));
            }
            if (!string.IsNullOrEmpty(ItemType))
            {
                // `ItemType` "Z" (compared ignoring case) is tested against `MeasureFlag` instead
                // of `ItemType`. The bound value keeps the caller's casing.
                if (string.Compare(ItemType, "Z", true) == 0)
                {
                    strWhere += " and MeasureFlag=@ItemType";
                    parameters.Add(new SQLiteParameter("@ItemType", ItemType));
                }
                else
                {
                    strWhere += " and ItemType=@ItemType";
                    parameters.Add(new SQLiteParameter("@ItemType", ItemType));
                }
            }
            
            if(shoppeId != null && !string.IsNullOrEmpty(shoppeId))
            {
                // `shoppeId` is inserted into the IN list as given, so it must already be a
                // comma-separated list in SQL form.
                strWhere = strWhere + " AND shoppeId in (" + shoppeId+")";
            }

            // The count and the page use the same WHERE text and the same parameter objects, so
            // `TTLCount` describes exactly the filtered set being paged. `pageIndex` and
            // `pageSize` only affect `GetListByPage`.
            ResultModel<List<ItemMaster>> resultModel = new ResultModel<List<ItemMaster>>
            {
                TTLCount = GetRecordCounts(strWhere, parameters.ToArray()),
                Data = getInstance().GetListByPage(strWhere, parameters.ToArray(), pageSize, pageIndex)
            };

            return resultModel;
        }

        /// <summary>
        /// Returns the first row whose `Qty` is present, non-empty as text and not zero by
        /// `DataParse.GetDecimal`. Only the first page of up to 10 rows is checked. For example,
        /// rows with `Qty` 0 and then 5 give the second row, and all-zero rows give null.
        /// </summary>
        public ItemMaster GetItemNewStock(string Itemid)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameters = null;
            strWhere = " and Id=@Itemid";
            // The id is cleaned with `Utils.ReplaceSQLiteCharacters` and bound as a string of size
            // 30, which is shorter than the 50 used by the other lookups.
            parameters = new SQLiteParameter[]{ new SQLiteParameter("@Itemid", DbType.String, 30){ Value = Utils.ReplaceSQLiteCharacters(Itemid)} };
            var resultModel = new ResultModel<List<ItemMaster>>();
            resultModel.Data = getInstance().GetListByPages(strWhere, parameters, 10, 1);
            for (int i = 0; i < resultModel.Data.Count; i++)
            {
                if (resultModel != null)
                {
                    if (resultModel?.Data[i].Qty != null)
                    {
                        string strQty = resultModel.Data[i].Qty.ToString();
                        if (!string.IsNullOrEmpty(strQty))
                        {
                            if (DataParse.GetDecimal(resultModel.Data[i].Qty) != 0)
                            {
                                return resultModel.Data[i];
                            }
                        }
                    }

                }
            }



            return null;
        }
        /// <summary>
        /// Same query as `GetItemNewStock`, but it returns the first row regardless of stock, or
        /// null when the page is null or empty.
        /// </summary>
        public ItemMaster GetItemInfo(string Itemid)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameters = null;
            strWhere = " and Id=@Itemid";
            parameters = new SQLiteParameter[]{ new SQLiteParameter("@Itemid", DbType.String, 30){ Value = Utils.ReplaceSQLiteCharacters(Itemid)} };
            var resultModel = new ResultModel<List<ItemMaster>>();
            resultModel.Data = getInstance().GetListByPages(strWhere, parameters, 10, 1);
            if(resultModel.Data != null && resultModel.Data.Count > 0)
            {
                return resultModel.Data[0];
            }

            return null;
        }

        /// <summary>
        /// Lists active, non-system items of type 'N' that are not yet in the detail lines of the
        /// given stocktake code, with their category, brand, unit and stock. Any exception, such as
        /// a SQL error, is swallowed and reported as null, the same result as "no items".
        /// </summary>
        public List<ItemMaster> GetNotSTKItems(string STKno)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                // `ifnull(A.Qty, 0) * 1.000` gives 0.0 for items with no stock row in the item's
                // own store, and makes the column a real number rather than an integer.
                strSql.Append(" SELECT * FROM (SELECT pi.Id,pi.ItemCode,pi.ItemName,pi.RetailPrice,pi.PurchasePrice, u.UnitName,u.id as Uid,pi.Color,pi.Size,pc.CateName,br.BrandName,ifnull(A.Qty, 0) * 1.000 Qty ");
                strSql.Append(" FROM POS_Item pi LEFT JOIN POS_Stock A ON A.ItemId = pi.ID AND A.StoreId = pi.StoreId LEFT JOIN POS_Category pc ON pi.CategoryId = pc.Id");
                strSql.Append(" LEFT JOIN POS_Unit u ON pi.UnitId = u.Id LEFT JOIN POS_Brand br ON pi.BrandId=br.Id WHERE pi.IsDelete=0 AND pi.ItemType='N' AND ifnull(pi.IsSys,0)=0) as A ");
                // The outer filter reads the derived table aliased A. Stocktake lines marked
                // deleted do not count, so an item whose line was deleted shows up again.
                string strWhere = "WHERE Id NOT IN(SELECT ItemId FROM POS_STKDetail WHERE IsDelete=0 AND STKCode=@STKno)";
                strSql.Append(strWhere);
                SQLiteParameter[] parameters = new SQLiteParameter[] { new SQLiteParameter("@STKno", STKno) };


                DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
                if (ds != null && ds.Tables.Count > 0)
                {
                    List<ItemMaster> iml = dal.DataTableToList(ds.Tables[0]);
                    if (iml != null && iml.Count > 0)
                    {
                        return iml;
                    }

                    return null;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 网络获取商品信息
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public ResultModel<ResultComData> GetNewItemList(string storeId, int pageSize, int pageIndex, string param)
        {
            // Returns a failed result when the cloud base URL is not configured. Otherwise it
            // performs one paged GET to the item-details endpoint and parses the reply.
            ResultModel<string> model = new ResultModel<string>();
            ResultModel<ResultComData> resultModel = new ResultModel<ResultComData>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;

            if (string.IsNullOrEmpty(url))
            {
                resultModel.IsSuccess = false;
                resultModel.ErrorMessage = "请求url为空.";
                return resultModel;
            }

            string authorization = APICommonData.GetInstance().ReqestAuthorization;

            // `pageIndex` goes into "page" and `pageSize` into "limit". `storeId` and `param` are
            // inserted into the query string exactly as given.
            model = InvokingAPI.HttpGet(string.Format("{0}/api/posItem/selectItemDetails?storeId={1}&page={2}&limit={3}&param={4}", url, storeId, pageIndex, pageSize, param), authorization);


            // Success is copied from the HTTP result. `Data` is left null when the call failed or
            // the body was empty, in which case only an available `ErrorMessage` is passed on.
            resultModel.IsSuccess = model.IsSuccess;
            ResultComData resultComData = null;
            if (model != null && model.IsSuccess)
            {
                if (!string.IsNullOrEmpty(model.Data))
                {
                    JObject transobject = JObject.Parse(model.Data);
                    if (transobject != null)
                    {
                        resultComData = GetResultComData(transobject);
                    }
                }
            }
            else if (!string.IsNullOrEmpty(model.ErrorMessage))
            {
                resultModel.ErrorMessage = model.ErrorMessage;
            }
            resultModel.Data = resultComData;

            return resultModel;
        }

        /// <summary>
        /// Paging fields are read only when the reply has a "total" property. In that case
        /// "current", "pages" and "size" must also be present and hold integers, or `int.Parse`
        /// throws. "records" is kept as raw JSON text.
        /// </summary>
        private static ResultComData GetResultComData(JObject jsonObj)
        {
            ResultComData resultModelReceive = new ResultComData();
            if (jsonObj.Property("total") != null)
            {
                resultModelReceive.current = int.Parse(jsonObj["current"].ToString());
                resultModelReceive.pages = int.Parse(jsonObj["pages"].ToString());
                resultModelReceive.size = int.Parse(jsonObj["size"].ToString());
                resultModelReceive.total = int.Parse(jsonObj["total"].ToString());
                resultModelReceive.records = string.Concat(jsonObj["records"]).Trim();
            }
            // Any records text sets code "0". A length of 2 or less, as with "[]", means an empty
            // array and adds the "no item information found" message. Without records, code is
            // "1", and "msg" is copied only when "errorCode" is present.
            if (!string.IsNullOrEmpty(resultModelReceive.records))
            {
                resultModelReceive.code = "0";
                if (resultModelReceive.records.Length <= 2)
                {
                    resultModelReceive.msg = "未查询到任何商品信息";
                }
            }
            else
            {
                if (jsonObj.Property("errorCode") != null)
                {
                    resultModelReceive.msg = jsonObj["msg"].ToString();
                }
                resultModelReceive.code = "1";
            }
            return resultModelReceive;
        }


        /// <summary>
        /// The reply counts as data-bearing when a "data" property exists. "code" and "data" are
        /// then copied as text, and "code" must be present. Otherwise code "1" is set, and "msg" is
        /// taken when "errorCode" exists.
        /// </summary>
        private static ResultComDataBinDing GetResultComDataAdvance(JObject jsonObj)
        {
            ResultComDataBinDing resultModelReceive = new ResultComDataBinDing();
            if (jsonObj.Property("data") != null)
            {
                resultModelReceive.code = jsonObj["code"].ToString();
                resultModelReceive.data = jsonObj["data"].ToString();
            }
            else
            {
                if (jsonObj.Property("errorCode") != null)
                {
                    resultModelReceive.msg = jsonObj["msg"].ToString();
                }
                resultModelReceive.code = "1";
            }
            return resultModelReceive;
        }

        /// <summary>
        /// Sends an advance order to the cloud "add" endpoint. Without a login token it logs the
        /// problem and returns `IsSuccess` false with no `Data`.
        /// </summary>
        public ResultModel<WaimaiReturnData> PosAppointmentAdd(SalesAdvanceOrderH salesAdvanceOrderH, DrasaRia.CustManage.Entity.HttpOperate operate)
        {
            ResultModel<WaimaiReturnData> resultModel = new ResultModel<WaimaiReturnData>();
            ResultModel<string> model = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosAppointmentAdd() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            // The whole order header object is serialized to JSON by `JsonFile` and sent as the
            // POST body.
            string DataQueue = new JsonFile<SalesAdvanceOrderH>().GetJsonString(salesAdvanceOrderH);

            // The POST is made only for `HttpOperate.Add`. For any other value `model` remains the
            // freshly constructed object, so its default `Data` and `IsSuccess` decide the result.
            if (operate == DrasaRia.CustManage.Entity.HttpOperate.Add)
            {
                model = InvokingAPI.HttpPost(string.Format("{0}/api/posSalesadvanceorderh/add", url), APICommonData.GetInstance().ReqestAuthorization, DataQueue, false);
            }
            resultModel.IsSuccess = model.IsSuccess;
            if (!string.IsNullOrEmpty(model.Data))
            {



                // In a reply, "code" must exist or `ToString` throws, while `string.Concat` turns
                // a missing "data" or "msg" into "".
                JObject transobject = JObject.Parse(model.Data);
                if (transobject != null)
                {
                    resultModel.Data = new WaimaiReturnData();
                    resultModel.Data.code = transobject["code"].ToString();
                    resultModel.Data.data = string.Concat(transobject["data"]);
                    resultModel.Data.msg = string.Concat(transobject["msg"]);
                }
            }
            else
            {
                // Code "2" marks a call with no response body, and the transport error message is
                // carried in msg.
                resultModel.Data = new WaimaiReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = model.ErrorMessage;
            }
            return resultModel;
        }

        /// <summary>
        /// 预约单退款
        /// </summary>
        /// <param name="salesAdvanceOrderH"></param>
        /// <returns></returns>
        public ResultModel<WaimaiReturnData> PosAppointmentRefund(SalesAdvanceOrderH salesAdvanceOrderH)
        {
            // Posts the order to the refund endpoint whenever a login token exists. There is no
            // operate check here, and the reply is mapped the same way as in `PosAppointmentAdd`.
            ResultModel<WaimaiReturnData> resultModel = new ResultModel<WaimaiReturnData>();
            ResultModel<string> model = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosAppointmentAdd() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            string DataQueue = new JsonFile<SalesAdvanceOrderH>().GetJsonString(salesAdvanceOrderH);

                model = InvokingAPI.HttpPost(string.Format("{0}/api/posSalesadvanceorderh/refundSalesadvanceorder", url), APICommonData.GetInstance().ReqestAuthorization, DataQueue, false);
            resultModel.IsSuccess = model.IsSuccess;
            if (!string.IsNullOrEmpty(model.Data))
            {



                JObject transobject = JObject.Parse(model.Data);
                if (transobject != null)
                {
                    resultModel.Data = new WaimaiReturnData();
                    // Code "2" again stands for an empty response body. Otherwise code, data and
                    // msg come from the reply JSON, with code required.
                    resultModel.Data.code = transobject["code"].ToString();
                    resultModel.Data.data = string.Concat(transobject["data"]);
                    resultModel.Data.msg = string.Concat(transobject["msg"]);
                }
            }
            else
            {
                resultModel.Data = new WaimaiReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = model.ErrorMessage;
            }
            return resultModel;
        }



        /// <summary>
        /// Posts the edited order to the "edit" endpoint, but only when `operate` equals
        /// `HttpOperate.Add`. With any other value nothing is sent and the result comes from the
        /// unsent `model`.
        /// </summary>
        public ResultModel<WaimaiReturnData> PosAppointmentUpdate(SalesAdvanceOrderH salesAdvanceOrderH, DrasaRia.CustManage.Entity.HttpOperate operate)
        {
            ResultModel<WaimaiReturnData> resultModel = new ResultModel<WaimaiReturnData>();
            ResultModel<string> model = new ResultModel<string>();
            string url = APICommonData.GetInstance().HttpURLYunExchange;

            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosAppointmentUpdate() 获取token失败.");
                resultModel.IsSuccess = false;
                return resultModel;
            }

            string DataQueue = new JsonFile<SalesAdvanceOrderH>().GetJsonString(salesAdvanceOrderH);

            if (operate == DrasaRia.CustManage.Entity.HttpOperate.Add)
            {
                model = InvokingAPI.HttpPost(string.Format("{0}/api/posSalesadvanceorderh/edit", url), APICommonData.GetInstance().ReqestAuthorization, DataQueue, false);
            }

            resultModel.IsSuccess = model.IsSuccess;
            if (!string.IsNullOrEmpty(model.Data))
            {



                // The reply is mapped the same way as in `PosAppointmentAdd`: code is required,
                // data and msg default to "", and an empty body gives code "2" with the error
                // message.
                JObject transobject = JObject.Parse(model.Data);
                if (transobject != null)
                {
                    resultModel.Data = new WaimaiReturnData();
                    resultModel.Data.code = transobject["code"].ToString();
                    resultModel.Data.data = string.Concat(transobject["data"]);
                    resultModel.Data.msg = string.Concat(transobject["msg"]);
                }
            }
            else
            {
                resultModel.Data = new WaimaiReturnData();
                resultModel.Data.code = "2";
                resultModel.Data.data = "";
                resultModel.Data.msg = model.ErrorMessage;
            }
            return resultModel;
        }

    }
}
