/*
 * Business-layer item lookups and updates. Most methods build a WHERE fragment from caller input,
 * usually starting with " AND", plus matching SQLite parameters, then pass both to a count or page
 * method on this class, getInstance() or a data-access object. The paged searches make two calls
 * with the same fragment and parameters: one count that fills TTLCount and one fetch for the
 * requested page. The price and weight updates write their SQL directly and run it with
 * ExecuteNonQuery. The multi-row saves collect DBSQLCommand objects and run them in one
 * ExecuteSqlTran call, whose boolean becomes the result. Many text inputs pass through
 * Utils.ReplaceSQLiteCharacters first; GetPackaging, GetModelByItem and the update methods bind
 * their values without it.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.ItemManage.BLL
{
    //Item
    public partial class ItemBLL
    {
        /// <summary>
        /// 获取商品行数
        /// </summary>
        /// <param name="strKeyword"></param>
        /// <param name="strCateId"></param>
        /// <param name="skuItemAccurate"></param>
        /// <param name="shoppeId"></param>
        /// <returns></returns>
        public int GetTTLCountByKeyword(string strKeyword, string strCateId, string skuItemAccurate, string shoppeId = null)
        {

            // One @keyword parameter is created here. Mode "1" and mode "2" bind the cleaned
            // keyword as it is. Every other mode wraps it in % signs, so "abc" becomes "%abc%".
            SQLiteParameter[] parameter = { new SQLiteParameter("@keyword", DbType.String, 50) };
            if (skuItemAccurate == "1" || skuItemAccurate == "2")
            {
                parameter[0].Value = Utils.ReplaceSQLiteCharacters(strKeyword);
            }
            else
            {
                parameter[0].Value = string.Format("%{0}%", Utils.ReplaceSQLiteCharacters(strKeyword));
            }
            // Mode "2" needs two forms of the keyword. It builds @keywordLike from the exact
            // value, so "abc" also binds "%abc%". Rows with MeasureFlag P or J are then matched
            // exactly, and rows with Z or S by substring.
            if (skuItemAccurate == "2")
            {
                parameter = new SQLiteParameter[] { parameter[0], new SQLiteParameter("@keywordLike", "%" + parameter[0].Value + "%") };
            }

            // An empty strCateId adds no category filter. Otherwise strCateId is spliced straight
            // into "k.CateId not in(...)", so it must already be a SQL value list such as 3,8.
            string strMore = "";
            if (string.IsNullOrEmpty(strCateId))
            {
                // Mode "0" is a substring search over code, name, PYCode, SelfNum, SpuCode, and
                // any non-deleted alternate code in POS_ItemMultiCode.
                if (skuItemAccurate == "0")
                {
                    strMore = " AND (ItemCode like @keyword or ItemName like @keyword or PYCode like @keyword or SelfNum LIKE @keyword or SpuCode LIKE @keyword or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @keyword AND IsDelete=0 ) ) AND Status in ('0','3','5') ";
                }
                else if (skuItemAccurate == "1")
                {
                    //搜索单品编码或自编码
                    strMore = " AND (ItemCode=@keyword or SelfNum=@keyword or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@keyword AND IsDelete=0) ) AND Status in ('0','3','5') ";

                }
                else if (skuItemAccurate == "2")
                {
                    // The fuzzy half of the OR uses @keywordLike, while the P/J half compares
                    // against the unwrapped @keyword.
                    strMore = " AND (((ItemCode = @keyword OR SelfNum = @keyword) AND Status in ('0','3','5') AND MeasureFlag IN ( 'P', 'J' ) ) " +
                        "OR (( ItemCode LIKE @keywordLike OR ItemName LIKE @keywordLike OR PYCode LIKE @keywordLike OR SelfNum LIKE @keywordLike OR SpuCode LIKE @keywordLike or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @keywordLike AND IsDelete=0 ) ) AND Status in('0','3','5') AND MeasureFlag IN ( 'Z', 'S' ))) ";
                }
                else
                {
                    // Any mode value other than "0", "1" or "2", null included, lands here. It
                    // keeps the P/J versus Z/S split but uses = on every field.
                    strMore = " AND (((ItemCode = @keyword OR SelfNum = @keyword) AND Status in ('0','3','5') AND MeasureFlag IN ( 'P', 'J' ) ) " +
                       "OR (( ItemCode = @keyword OR ItemName = @keyword OR PYCode = @keyword OR SelfNum = @keyword OR SpuCode = @keyword or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode = @keyword AND IsDelete=0 ) ) AND Status in('0','3','5') AND MeasureFlag IN ( 'Z', 'S' ))) ";
                }
            }
            else
            {
                // These are the same four modes as the branch above, each with the category
                // exclusion added inside every alternative.
                if (skuItemAccurate == "0")
                {
                    strMore = " AND (ItemCode like @keyword or ItemName like @keyword or PYCode like @keyword or SelfNum LIKE @keyword or SpuCode LIKE @keyword or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @keyword AND IsDelete=0 ) ) AND Status in('0','3','5') AND k.CateId not in(" + strCateId + ")  ";
                }
                else if (skuItemAccurate == "1")
                {
                    strMore = " AND (ItemCode=@keyword or SelfNum=@keyword  or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@keyword AND IsDelete=0)) AND Status in('0','3','5') AND k.CateId not in(" + strCateId + ")  ";
                }
                else if (skuItemAccurate == "2")
                {
                    strMore = " AND (((ItemCode = @keyword OR SelfNum = @keyword) AND Status in('0','3','5') AND MeasureFlag IN ( 'P', 'J' ) AND k.CateId not in(" + strCateId +
        ") ) OR (( ItemCode LIKE @keywordLike OR ItemName LIKE @keywordLike OR PYCode LIKE @keywordLike OR SelfNum LIKE @keywordLike OR SpuCode LIKE @keywordLike or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @keywordLike AND IsDelete=0 ) ) AND MeasureFlag IN ( 'Z', 'S' ) AND Status in('0','3','5') AND k.CateId not in(" + strCateId + ") ))  ";
                }
                else
                {
                    strMore = " AND (((ItemCode = @keyword OR SelfNum = @keyword) AND Status in('0','3','5') AND MeasureFlag IN ( 'P', 'J' ) AND k.CateId not in(" + strCateId + ") ) " +
       "OR (( ItemCode = @keyword OR ItemName = @keyword OR PYCode = @keyword OR SelfNum = @keyword OR SpuCode = @keyword or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode = @keyword AND IsDelete=0 ) ) AND MeasureFlag IN ( 'Z', 'S' ) AND Status in('0','3','5') AND k.CateId not in(" + strCateId + ") ))  ";
                }
            }
            // When shoppeId is set, it is spliced in as an IN list, the same way strCateId is.
            // Null and empty both skip this filter.
            if (shoppeId != null && !string.IsNullOrEmpty(shoppeId))
            {
                strMore += " AND shoppeId in (" + shoppeId + ")";
            }
            // The count comes from GetRecordCount on this class. GetAPIItem and GetItemSelectList
            // use the same method to fill TTLCount.
            return GetRecordCount(strMore, parameter);
        }

        /// <summary>
        /// 获取系统可管理的商品数量
        /// </summary>
        /// <returns></returns>
        public int GetWeight()
        {
            // Delegates to the data layer with no filtering.
            return dal.GetWeight();
        }
        /// <summary>
        /// When itemCode is empty, the fragment stays empty and the parameters stay null, so the
        /// unfiltered page is returned. TTLCount is left unset here.
        /// </summary>
        public ResultModel<List<ItemMaster>> GetResultMoudleS(string itemCode, int pageSize, int pageIndex)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            if (!string.IsNullOrEmpty(itemCode))
            {
                strWhere = " and ItemCode=@itemCode ";
                parameter = new SQLiteParameter[]{
							new SQLiteParameter("@itemCode", DbType.String, 30)};
                parameter[0].Value = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(itemCode);
            }

            ResultModel<List<ItemMaster>> resmoudle = new ResultModel<List<ItemMaster>>();
            resmoudle.Data = getInstance().GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return resmoudle;
        }

        /// <summary>
        /// This is an exact name match. It returns the raw first table of page 1, with a page size
        /// of 10, from dal.GetListByPage, without mapping to ItemMaster.
        /// </summary>
        public DataTable GetItemByName(string itemName)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            if (!string.IsNullOrEmpty(itemName))
            {
                strWhere = " and itemName=@itemName ";
                parameter = new SQLiteParameter[]{
							new SQLiteParameter("@itemName", DbType.String, 50)};
                parameter[0].Value = Utils.ReplaceSQLiteCharacters(itemName);
            }

            ResultModel<List<ItemMaster>> resmoudle = new ResultModel<List<ItemMaster>>();
            DataSet ds = dal.GetListByPage(strWhere, parameter, 10, 1);
            return ds.Tables[0];
        }

        /// <summary>
        /// The code is bound without ReplaceSQLiteCharacters. The filter uses the co alias, which
        /// the query inside dal.GetListS supplies.
        /// </summary>
        public List<ItemMaster> GetPackaging(string Itemcode)
        {
            SQLiteParameter[] parameter = {
			new SQLiteParameter("@Itemcode", DbType.String, 50)
		};
            parameter[0].Value = Itemcode;
            DataSet item = dal.GetListS(" AND co.ItemCode=@Itemcode", parameter);
            var items = dal.DataTableToList(item.Tables[0]);
            // A miss returns null rather than an empty list, so callers must check for null.
            if (items != null && items.Count > 0)
            {
                return items;
            }
            return null;
        }

        #region 根据编码获取库存
        /// <summary>
        /// Fetches up to 10 rows for the code. Returns, as a string, the Qty of the first row that
        /// has a value; returns null when no row has one.
        /// </summary>
        public string GetItemStock(string ItemCode)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;

            strWhere = " and ItemCode=@ItemCode";
            parameter = new SQLiteParameter[]{
							new SQLiteParameter("@itemCode", DbType.String, 30)};
            parameter[0].Value = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(ItemCode);
            ResultModel<List<ItemMaster>> resmoudle = new ResultModel<List<ItemMaster>>();
            resmoudle.Data = getInstance().GetListByPages(strWhere, parameter, 10, 1);
            for (int i = 0; i < resmoudle.Data.Count; i++)
            {
                if (resmoudle != null)
                {
                    if (resmoudle.Data[i].Qty.HasValue)
                    {
                        if (!string.IsNullOrEmpty(resmoudle.Data[i].Qty.ToString()))
                        {
                            return resmoudle.Data[i].Qty.ToString();
                        }
                    }
                }
            }
            return null;
        }
        #endregion

        #region 根据编码获取Id
        /// <summary>
        /// Returns the Id of the first matching row as a string, or null when nothing matches.
        /// </summary>
        public string GetItemStockId(string ItemCode)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            strWhere = " AND ItemCode=@ItemCode";
            parameter = new SQLiteParameter[]{
							new SQLiteParameter("@itemCode", DbType.String, 30)};
            parameter[0].Value = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(ItemCode);
            ResultModel<List<ItemMaster>> resmoudle = new ResultModel<List<ItemMaster>>();
            resmoudle.Data = getInstance().GetListByIdPages(strWhere, parameter);
            if (resmoudle.Data.Count > 0)
            {
                return resmoudle.Data[0].Id.ToString();
            }
            return null;
        }
        #endregion

        #region ItemId获取库存
        public int GetListByIdQty(string ItemId)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            // Unlike the other fragments, this one has no leading AND. It goes to
            // getInstance().GetListByIdQty as is.
            strWhere = " ItemId=@ItemId";
            parameter = new SQLiteParameter[]{
							new SQLiteParameter("@ItemId", DbType.String, 30)};
            parameter[0].Value = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(ItemId);
            ResultModel<List<ItemMaster>> resmoudle = new ResultModel<List<ItemMaster>>();
            resmoudle.Data = getInstance().GetListByIdQty(strWhere, parameter);
            // The first row's Qty is converted with DataParse.GetInt. With no row, the method
            // returns 0, so a missing item and zero stock look the same to the caller.
            if (resmoudle.Data.Count > 0)
            {
                return DataParse.GetInt(resmoudle.Data[0].Qty);
            }
            return 0;
        }
        #endregion

        #region ItemId获取是否有包装单位
        public string GetListByIdItemType(string ItemId)
        {
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;
            // Looks up by Id. A miss returns an empty string, not null as the sibling lookups do.
            strWhere = "AND Id=@ItemId";
            parameter = new SQLiteParameter[]{
							new SQLiteParameter("@ItemId", DbType.String, 30)};
            parameter[0].Value = DrasaRia.Common.Utils.ReplaceSQLiteCharacters(ItemId);
            ResultModel<List<ItemMaster>> resmoudle = new ResultModel<List<ItemMaster>>();
            resmoudle.Data = getInstance().GetListByIdItemType(strWhere, parameter);
            if (resmoudle.Data.Count > 0)
            {
                return resmoudle.Data[0].ItemType;
            }
            return "";
        }
        #endregion

        /// <summary>
        /// 条码管理-包装组成单品
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public DBSQLCommand UpdateIsMultiPackage(string ItemCode)
        {
            // Hands back the data layer's DBSQLCommand, which a caller can add to a transaction
            // list like the ones below.
            return dal.UpdateIsMultiPackage(ItemCode);
        }

        #region  保存商品列表Item
        /// <summary>
        /// 保存商品列表
        /// </summary>
        /// <param name="itemList"></param>
        /// <param name="ItemimageList"></param>
        /// <returns></returns>
        public bool SaveItem(List<ItemMaster> itemList, List<ItemimageMaster> ItemimageList)
        {
            // Item insert commands are queued before image insert commands. All of them run in a
            // single ExecuteSqlTran call, whose boolean is returned. Two empty lists give an empty
            // command list. A null list throws in its foreach before anything runs.
            List<DBSQLCommand> sqlList = new List<DBSQLCommand>();
            foreach (var itemData in itemList)
            {
                sqlList.Add(dal.Add(itemData));
            }
            foreach (var itemData in ItemimageList)
            {
                sqlList.Add(idal.Add(itemData));
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlList);
        }
        #endregion

        #region 查询是否有改物料编码对应的物料 Item
        /// <summary>
        /// 查询是否有改物料编码对应的物料
        /// </summary>
        /// <param name="strKeyword"></param>
        /// <returns></returns>
        public ItemMaster GetModelByItem(string strKeyword)
        {
            // The code is bound without ReplaceSQLiteCharacters. It is matched against ItemCode or
            // OtherCode, and the first model found is returned, or null on no match.
            SQLiteParameter[] parameter = { new SQLiteParameter("@ItemCode", DbType.String, 50) };
            parameter[0].Value = strKeyword;
            string strMore = "AND ItemCode=@ItemCode or OtherCode =@ItemCode";
            var models = GetModelItem(strMore, parameter);
            if (models != null && models.Count > 0)
            {
                return models[0];
            }
            return null;
        }
        #endregion

        #region 根据条件返回对象集合 Item
        /// <summary>
        /// Runs dal.GetListItem with the caller's fragment and maps its first table through the
        /// data layer's DataTableToList.
        /// </summary>
        public List<ItemMaster> GetModelItem(string strWhere, SQLiteParameter[] parameter)
        {
            DataSet item = dal.GetListItem(strWhere, parameter);
            return dal.DataTableToList(item.Tables[0]);
        }
        #endregion

        #region UnPrice变化时品项改变

        /// <summary>
        /// UnPrice变化时品项改变
        /// </summary>
        /// <param name="itemcode"></param>
        /// <param name="retailprice"></param>
        /// <returns></returns>
        public int UpItemUnPrice(string itemcode, decimal retailprice)
        {
            StringBuilder sb = new StringBuilder();
            // The price is formatted into the SQL text, so 12.5 becomes "RetailPrice=12.5". The
            // item code is bound as a parameter. Only rows whose UnPrice is '1' change, and those
            // rows have IsUpload reset to 0.
            sb.AppendFormat(" update POS_Item set RetailPrice={0},IsUpload=0 where ItemCode=@ItemCode AND UnPrice='1' ; ", retailprice);
            SQLiteParameter[] parameter = { new SQLiteParameter("@ItemCode", itemcode) };

            // Returns what ExecuteNonQuery reports, so 0 means no row matched the code with
            // UnPrice '1'.
            int rseult = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sb.ToString(), parameter);

            return rseult;
        }
        #endregion

        #region 修改商品重量

        /// <summary>
        /// 修改商品重量
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="grossWeight"></param>
        /// <param name="spuId"></param>
        /// <returns></returns>
        public int UpItemGrossWeight(string itemId, decimal grossWeight, string spuId = "")
        {
            StringBuilder sb = new StringBuilder();
            List<SQLiteParameter> parameter = new List<SQLiteParameter>();
            // Two statements always run: one for the weight on POS_Itemext and one that resets
            // IsUpload on POS_Item. Both share @itemId. The weight is formatted into the text, as
            // with the prices.
            sb.AppendFormat(" update POS_Itemext set grossWeight={0},IsUpload=0 where id=@itemId ; update POS_Item set IsUpload=0 where id=@itemId ; ", grossWeight);
            parameter.Add(new SQLiteParameter("@itemId", itemId));
            // A third statement, on POS_ItemSpu, is appended only when spuId is non-empty. With
            // the default "", only the two item statements run.
            if (!string.IsNullOrEmpty(spuId))
            {
                sb.AppendFormat(" update POS_ItemSpu set grossWeight={0},IsUpload=0 where id=@spuId ;", grossWeight);
                parameter.Add(new SQLiteParameter("@spuId", spuId));
            }

            int rseult = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sb.ToString(), parameter.ToArray());

            return rseult;
        }
        #endregion

        #region 同步Item的价格

        /// <summary>
        /// 同步Item的价格
        /// </summary>
        /// <param name="itemcode"></param>
        /// <param name="retailprice"></param>
        /// <returns></returns>
        public int ChangeItemPrice(string itemcode, decimal retailprice)
        {
            StringBuilder sb = new StringBuilder();
            // The target column depends on the global sales status. When G_SalesStatus is
            // SalesStatusEnum.批发, 9.9 is written as "WholePrice1=9.9"; otherwise it is written to
            // RetailPrice. Unlike UpItemUnPrice, there is no UnPrice condition here.
            string price = string.Format("RetailPrice={0}", retailprice);
            if (CommonParam.GetInstance().G_SalesStatus == SalesStatusEnum.批发)
            {
                price = string.Format("WholePrice1={0}", retailprice);
            }
            sb.AppendFormat(" update POS_Item set {0},IsUpload=0 where ItemCode=@ItemCode ; ", price);
            SQLiteParameter[] parameter = { new SQLiteParameter("@ItemCode", itemcode) };

            int rseult = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sb.ToString(), parameter);

            return rseult;
        }

        /// <summary>
        /// 同步Spu的价格
        /// </summary>
        /// <param name="spuId"></param>
        /// <param name="retailprice"></param>
        /// <returns></returns>
        public int ChangeSpuItemPrice(string spuId, decimal retailprice)
        {
            StringBuilder sb = new StringBuilder();
            // Same pattern for a single POS_ItemSpu row keyed by Id: the price goes into the text,
            // the Id is bound, and IsUpload is reset to 0.
            sb.AppendFormat(" update pos_itemspu set RetailPrice={0},IsUpload=0 where Id=@Id ; ", retailprice);
            SQLiteParameter[] parameter = { new SQLiteParameter("@Id", spuId) };
            int rseult = SQLHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(sb.ToString(), parameter);

            return rseult;
        }
        #endregion

        /// <summary>
        /// 关联大货
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="itemType"></param>
        /// <param name="IsOk"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="VendorId"></param>
        /// <param name="actionType"></param>
        /// <returns></returns>
        public ResultModel<List<ItemMaster>> GetAPIItem(string itemCode, string itemType, string IsOk, int pageSize, int pageIndex, string VendorId, params int[] actionType)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> parameter = new List<SQLiteParameter>();

            // These values are cleaned once at the start, so every later branch uses the cleaned
            // forms.
            itemCode = Utils.ReplaceSQLiteCharacters(itemCode);
            itemType = Utils.ReplaceSQLiteCharacters(itemType);
            IsOk = Utils.ReplaceSQLiteCharacters(IsOk);

            if (!string.IsNullOrEmpty(itemCode))
            {
                // actionType is checked only for presence. Any non-empty array switches from an
                // exact ItemCode match to a substring search wrapped in %...%.
                if (actionType != null && actionType.Length > 0)
                {
                    // ESCAPE '^' makes a ^ in the bound value mark the following % or _ as a
                    // literal character in these LIKE tests.
                    strWhere = " AND (ItemCode like @itemCode ESCAPE '^'  or ItemName like @itemCode ESCAPE '^' or  FullName like @itemCode ESCAPE '^' or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^'  or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @itemCode AND IsDelete=0 ) )  ";
                    parameter.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));
                }
                else
                {
                    strWhere = " AND ItemCode=@itemCode";
                    parameter.Add(new SQLiteParameter("@itemCode", itemCode));
                }
            }
            // Only whether itemType is empty matters here. Any non-empty value adds the same
            // stock/ItemType condition.
            if (!string.IsNullOrEmpty(itemType))
            {
                strWhere += " AND ((IsStock = 1 AND ItemType = 'N') OR (ItemType = 'G'))";
            }
            if (!string.IsNullOrEmpty(VendorId))
            {
                strWhere += " AND VendorId=@VendorId";
                parameter.Add(new SQLiteParameter("@VendorId", VendorId));
            }
            ResultModel<List<ItemMaster>> resmoudle = new ResultModel<List<ItemMaster>>();
            // The count and the page use the same fragment. Each ToArray call builds a new array
            // over the same parameter objects.
            resmoudle.TTLCount = this.GetRecordCount(strWhere, parameter.ToArray());
            resmoudle.Data = getInstance().GetListByPages(strWhere, parameter.ToArray(), pageSize, pageIndex);
            return resmoudle;
        }

        /// <summary>
        /// 获取商品的分页方法
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="itemType"></param>
        /// <param name="IsOk"></param>
        /// <param name="cateId"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="fuzzySerach"></param>
        /// <param name="VendorId"></param>
        /// <param name="acType"></param>
        /// <returns></returns>
        public ResultModel<List<ItemMaster>> GetItemSelectList(string itemCode, string itemType, string IsOk, string cateId, int pageSize, int pageIndex, bool fuzzySerach, string VendorId, params string[] acType)
        {
            string strWhere = string.Empty;
            List<SQLiteParameter> parameter = new List<SQLiteParameter>();

            itemCode = Utils.ReplaceSQLiteCharacters(itemCode);
            itemType = Utils.ReplaceSQLiteCharacters(itemType);
            IsOk = Utils.ReplaceSQLiteCharacters(IsOk);
            if (!string.IsNullOrEmpty(itemCode))
            {
                // fuzzySerach picks between a substring search and an exact match on ItemCode or a
                // non-deleted alternate code.
                if (fuzzySerach)
                {
                    strWhere = " AND (ItemCode like @itemCode ESCAPE '^'  or ItemName like @itemCode ESCAPE '^' or  FullName like @itemCode ESCAPE '^' or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^' or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @itemCode AND IsDelete=0 ) ) ";
                    parameter.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));
                }
                else
                {
                    strWhere = " AND (ItemCode=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) ) ";
                    parameter.Add(new SQLiteParameter("@itemCode", itemCode));
                }
            }

            if (!string.IsNullOrEmpty(itemType))
            {
                string acTeye = string.Empty;
                // Only acType[0] is read. If its second character is '3', businessCode='3' is
                // added. For example, "A3" adds that filter and then falls to the default stock
                // condition below, while "AP" does not add it.
                if (acType != null && acType.Length > 0)
                {
                    acTeye = acType[0];
                    if (acTeye.Length >= 2)
                    {
                        if (acTeye[1].Equals('3'))
                        {
                            strWhere += " AND businessCode='3' ";
                        }
                    }

                }
                // These ItemType filters apply only when itemType is non-empty. "AP" and "APNEW"
                // allow N, G and S, and "APNEW" also requires isAppoint=1. Any other value, or no
                // acType, keeps the stock-based N/G condition.
                if (acTeye == "AP")
                {
                    strWhere += " AND (ItemType = 'N' OR ItemType = 'G' OR ItemType = 'S')";
                }
                else if (acTeye == "APNEW")
                {
                    //指定商品用
                    strWhere += " AND (ItemType = 'N' OR ItemType = 'G' OR ItemType = 'S') and isAppoint=1 ";
                }
                else
                {
                    strWhere += " AND ((IsStock = 1 AND ItemType = 'N') OR (ItemType = 'G'))";
                }
            }

            if (!string.IsNullOrEmpty(cateId))
            {
                strWhere += " AND CategoryId=@CategoryId";
                parameter.Add(new SQLiteParameter("@CategoryId", cateId));
            }
            if (!string.IsNullOrEmpty(VendorId))
            {
                strWhere += " AND VendorId=@VendorId";
                parameter.Add(new SQLiteParameter("@VendorId", VendorId));
            }
            // Rows with Status '4' are always excluded, whatever the other inputs.
            strWhere += " AND Status!='4'";

            ResultModel<List<ItemMaster>> resmoudle = new ResultModel<List<ItemMaster>>();
            resmoudle.TTLCount = this.GetRecordCount(strWhere, parameter.ToArray());
            resmoudle.Data = getInstance().GetListByPages(strWhere, parameter.ToArray(), pageSize, pageIndex);
            return resmoudle;
        }
        #region 库存管理审核批量改变价格
        /// <summary>
        /// 审核修改价格
        /// </summary>
        /// <param name="ItemID"></param>
        /// <param name="field"></param>
        /// <param name="fieldvalue"></param>
        /// <param name="fieldOne"></param>
        /// <returns></returns>
        public ResultModel<string> UpdateBatchItems(string ItemID, string field, string fieldvalue, string fieldOne)
        {
            // A single update command runs through ExecuteSqlTran. Only IsSuccess is set on the
            // result; Data is left empty.
            ResultModel<string> reModel = new ResultModel<string>();
            List<DBSQLCommand> sqlList = new List<DBSQLCommand>();
            sqlList.Add(dal.UpdateBatchItem(ItemID, field, fieldvalue, fieldOne));
            reModel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlList);
            return reModel;
        }
        #endregion

        /// <summary>
        /// 新增门店还批商品
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="Id"></param>
        /// <param name="StoreId"></param>
        /// <param name="field"></param>
        /// <param name="fieldValue"></param>
        /// <returns></returns>
        public ResultModel<string> addReExt(int operation, string Id, string StoreId, string field, string fieldValue)
        {
            // Same single-command pattern, with the command built by edal.addReExt from all five
            // arguments.
            ResultModel<string> reModel = new ResultModel<string>();
            List<DBSQLCommand> sqlList = new List<DBSQLCommand>();
            sqlList.Add(edal.addReExt(operation, Id, StoreId, field, fieldValue));
            reModel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlList);
            return reModel;
        }
        #region 修改单店厨打设置
        /// <summary>
        /// 修改单店厨打设置
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="ItemID"></param>
        /// <param name="storeId"></param>
        /// <param name="printKitSeting"></param>
        /// <param name="file"></param>
        /// <param name="fileVale"></param>
        /// <returns></returns>
        public ResultModel<string> UpdateExtItems(int operation, string ItemID, string storeId, string printKitSeting, string file, string fileVale)
        {
            ResultModel<string> reModel = new ResultModel<string>();
            List<DBSQLCommand> sqlList = new List<DBSQLCommand>();
            // Two commands share one ExecuteSqlTran call: the store print setting from
            // edal.addExt, and a SpuDAL batch update of the named field. Their combined boolean
            // becomes IsSuccess.
            sqlList.Add(edal.addExt(ItemID, storeId, printKitSeting));
            sqlList.Add(SpuDAL.UpdateBatchItemSpu(ItemID, file, fileVale,string.Empty));
            reModel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlList);
            return reModel;
        }
        #endregion

        #region 修改单店标签厨打设置
        /// <summary>
        /// 修改单店标签厨打设置
        /// </summary>
        /// <param name="ItemID"></param>
        /// <param name="storeId"></param>
        /// <param name="printKitSeting"></param>
        /// <returns></returns>
        public ResultModel<string> UpdateExtLabItems(string ItemID, string storeId, string printKitSeting)
        {
            ResultModel<string> reModel = new ResultModel<string>();
            List<DBSQLCommand> sqlList = new List<DBSQLCommand>();
            // Same single-command pattern, using edal.addLabExt for the label print setting.
            sqlList.Add(edal.addLabExt(ItemID, storeId, printKitSeting));
            reModel.IsSuccess = SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(sqlList);
            return reModel;
        }
        #endregion

        #region 新品查询商品
        /// <summary>
        /// 获取商品的分页方法
        /// </summary>
        /// <param name="staDate"></param>
        /// <param name="endDate"></param>
        /// <param name="parm"></param>
        /// <param name="varlue"></param>
        /// <param name="cate"></param>
        /// <param name="IsStkQty"></param>
        /// <param name="VendorCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="isCreatedTimeOrder"></param>
        /// <returns></returns>
        public ResultModel<List<ItemMaster>> GetNewItem(string staDate, string endDate, string parm, string varlue, string cate, string IsStkQty, string VendorCode, int pageSize, int pageIndex, string isCreatedTimeOrder)
        {
            // endDate and IsStkQty are not cleaned. The dates are bound as strings, so they
            // compare against CreatedTime as text and must use the same format as the stored
            // values.
            staDate = Utils.ReplaceSQLiteCharacters(staDate);
            parm = Utils.ReplaceSQLiteCharacters(parm);
            varlue = Utils.ReplaceSQLiteCharacters(varlue);
            cate = Utils.ReplaceSQLiteCharacters(cate);
            VendorCode = Utils.ReplaceSQLiteCharacters(VendorCode);
            string strWhere = string.Empty;
            List<SQLiteParameter> parameter = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(staDate))
            {
                strWhere += " and (CreatedTime>=@staDate) ";
                parameter.Add(new SQLiteParameter("@staDate", staDate));
            }
            if (!string.IsNullOrEmpty(endDate))
            {
                strWhere += " and (CreatedTime<=@endDate) ";
                parameter.Add(new SQLiteParameter("@endDate", endDate));
            }
            if (!string.IsNullOrEmpty(parm))
            {
                strWhere += " AND (ItemCode like @parm ESCAPE '^'  or ItemName like @parm ESCAPE '^'  or PYCode like @parm ESCAPE '^' ) ";
                parameter.Add(new SQLiteParameter("@parm", "%" + parm + "%"));
            }
            if (!string.IsNullOrEmpty(varlue))
            {
                strWhere += " AND (MeasureFlag=@varlue) ";
                parameter.Add(new SQLiteParameter("@varlue", varlue));
            }
            if (!string.IsNullOrEmpty(cate))
            {
                // The category filter is a prefix match. cate "01" binds "01%", which matches
                // every CateCode that begins with 01.
                strWhere += " and CateCode like @cate ESCAPE '^' ";
                parameter.Add(new SQLiteParameter("@cate", cate + "%"));
            }
            if (!string.IsNullOrEmpty(VendorCode))
            {
                strWhere += " AND (VendorCode=@VendorCode) ";
                parameter.Add(new SQLiteParameter("@VendorCode", VendorCode));
            }
            // IsStkQty is inserted as a complete SQL condition, so the caller supplies the whole
            // expression, not a flag value.
            if (!string.IsNullOrEmpty(IsStkQty))
            {
                strWhere += string.Format(" and {0} ", IsStkQty);
            }
            // When isCreatedTimeOrder is "1", the results are sorted by CreatedTime with direction
            // flag 0. Otherwise the sort field is empty with flag 1, which leaves the ordering to
            // GetListByPage.
            string returnFieldSort = string.Empty;
            int returnAscOrDesc = 1;
            if (isCreatedTimeOrder == "1")
            {
                returnFieldSort = "CreatedTime";
                returnAscOrDesc = 0;
            }
            ResultModel<List<ItemMaster>> resmoudle = new ResultModel<List<ItemMaster>>();
            resmoudle.TTLCount = this.GetRecordCount(strWhere, parameter.ToArray());
            resmoudle.Data = getInstance().GetListByPage(strWhere, parameter.ToArray(), pageSize, pageIndex, returnFieldSort, returnAscOrDesc);
            return resmoudle;
        }
        #endregion

        #region 获取单据商品的分页方法
        /// <summary>
        /// 获取商品的分页方法
        /// </summary>
        /// <param name="BillType"></param>
        /// <param name="staDate"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public ResultModel<List<ItemMaster>> GetBillItem(string BillType, string staDate, int pageSize, int pageIndex)
        {
            // Only staDate affects the filter. TTLCount is not filled, so callers get the page
            // without a total.
            BillType = Utils.ReplaceSQLiteCharacters(BillType);
            staDate = Utils.ReplaceSQLiteCharacters(staDate);
            string strWhere = string.Empty;
            List<SQLiteParameter> parameter = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(staDate))
            {
                strWhere += " and (CreatedTime>=@staDate) ";
                parameter.Add(new SQLiteParameter("@staDate", staDate));
            }
            ResultModel<List<ItemMaster>> resmoudle = new ResultModel<List<ItemMaster>>();
            resmoudle.Data = getInstance().GetListByPage(strWhere, parameter.ToArray(), pageSize, pageIndex);
            return resmoudle;
        }
        #endregion

        #region 根据查询条件 查询商品
        /// <summary>
        /// 获取商品的分页方法
        /// </summary>
        /// <param name="ItemParameterOne"></param>
        /// <param name="ItemParameterTwo"></param>
        /// <param name="ItemParameterThree"></param>
        /// <param name="IsExcel"></param>
        /// <param name="cateCode"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="takeType"></param>
        /// <returns></returns>
        public ResultModel<List<ItemMaster>> GetCloubItem(string ItemParameterOne, string ItemParameterTwo, bool ItemParameterThree, bool IsExcel, string cateCode, int pageSize, int pageIndex, string takeType = "1")
        {
            ItemParameterOne = Utils.ReplaceSQLiteCharacters(ItemParameterOne);
            string strWhere = string.Empty;
            List<SQLiteParameter> parameter = new List<SQLiteParameter>();
            // With IsExcel set, the keyword must equal ItemCode exactly. Otherwise it becomes a
            // %...% search over code, name, PYCode and SelfNum.
            if (IsExcel && !string.IsNullOrEmpty(ItemParameterOne))
            {
                strWhere = " AND (ItemCode= @ItemParameterOne) ";
                parameter.Add(new SQLiteParameter("@ItemParameterOne", ItemParameterOne));
            }
            else if (!string.IsNullOrEmpty(ItemParameterOne))
            {
                strWhere = " AND (ItemCode like @ItemParameterOne ESCAPE '^'  or ItemName like @ItemParameterOne ESCAPE '^' or PYCode like @ItemParameterOne ESCAPE '^' or SelfNum like @ItemParameterOne ESCAPE '^') ";
                parameter.Add(new SQLiteParameter("@ItemParameterOne", "%" + ItemParameterOne + "%"));

            }
            // These checks together reduce to "cateCode is non-empty", which adds a prefix match
            // on catecode.
            if (!(cateCode == null || cateCode == "" || string.IsNullOrEmpty(cateCode)))
            {
                strWhere += " AND catecode like @cateCode ESCAPE '^' ";
                parameter.Add(new SQLiteParameter("@cateCode", cateCode + "%"));
            }
            // When ItemParameterThree is true, ItemParameterTwo is read according to takeType: "2"
            // is a BrandId list, "3" is a VendorId list, and "1" is a raw condition; any other
            // takeType adds nothing. When it is false, ItemParameterTwo is read as an ID list. An
            // empty value or "0", compared without case, adds no filter. For example, takeType "3"
            // with "5,7" adds "VendorId in (5,7)".
            if (ItemParameterThree)
            {
                if (!(string.IsNullOrEmpty(ItemParameterTwo) || string.Compare(ItemParameterTwo, "0", true) == 0))
                {
                    if (takeType == "2")
                    {
                        strWhere += " AND   BrandId in (" + ItemParameterTwo + ")";
                    }
                    else if (takeType == "3")
                    {
                        strWhere += " AND  VendorId in (" + ItemParameterTwo + ")";
                    }
                    else if (takeType == "1")
                    {
                        strWhere += " AND  ( " + ItemParameterTwo + " )";
                    }
                }
            }
            else
            {
                if (!(string.IsNullOrEmpty(ItemParameterTwo) || string.Compare(ItemParameterTwo, "0", true) == 0))
                {
                    strWhere += " AND  ID in (" + ItemParameterTwo + ")";
                }
            }

            ResultModel<List<ItemMaster>> resmoudle = new ResultModel<List<ItemMaster>>();
            // This method counts with GetRecordCountExtend instead of the GetRecordCount used by
            // the other searches, and fetches the page through GetCloubListByPage.
            resmoudle.TTLCount = this.GetRecordCountExtend(strWhere, parameter.ToArray());
            resmoudle.Data = GetCloubListByPage(strWhere, parameter.ToArray(), pageSize, pageIndex);
            return resmoudle;
        }

        /// <summary>
        /// Runs dal.GetCloubItem for one page. The first table is mapped with this class's own
        /// DataTableToList, not the data layer's.
        /// </summary>
        public List<ItemMaster> GetCloubListByPage(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet item = dal.GetCloubItem(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(item.Tables[0]);
        }
        #endregion
    }
}
