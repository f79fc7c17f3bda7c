/*
 * Looks up items and categories in the local SQLite database, and fetches sales detail, batch
 * stock, batch ledger and advance-order pages from the remote exchange service. Each SQL lookup
 * builds a WHERE fragment that starts with AND, together with a matching SQLiteParameter list. It
 * hands both to the data-access object in dal, to GetModelList, to GetRecordCount or to SQLHelper,
 * then reduces the returned table to the first model, the whole list, a count or null.
 * BuildInParameters is shared by several lookups to turn comma-separated id lists into numbered
 * parameters. The HTTP methods read the base URL and authorization from APICommonData, call
 * InvokingAPI.HttpGet and wrap the outcome in a ResultModel whose IsSuccess copies the HTTP
 * result. GetClouStkbItem and GetCloudStk build identical filters, so the count matches the list
 * only while both are edited together.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TData;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;

namespace DrasaRia.ItemManage.BLL
{
    public partial class ItemBLL
    {
        #region 物料商品
        /// <summary>
        /// 获取物料商品
        /// </summary>
        /// <param name="ItemParameterOne"></param>
        /// <param name="ItemParameterTwo"></param>
        /// <param name="ItemParameterThree"></param>
        /// <param name="IsExcel"></param>
        /// <returns></returns>
        public ItemMaster GetStockItem(string ItemParameterOne, string ItemParameterTwo, bool ItemParameterThree, bool IsExcel)
        {
            // Both search values are passed through Utils.ReplaceSQLiteCharacters before use. The
            // first becomes either an exact code match (IsExcel) or a contains match. The second
            // narrows by a single brand, category or vendor id, or by an id list, depending on
            // ItemParameterThree. The method returns the first row of the result, or null when
            // nothing matches.
            ItemParameterOne = Utils.ReplaceSQLiteCharacters(ItemParameterOne);
            ItemParameterTwo = Utils.ReplaceSQLiteCharacters(ItemParameterTwo);
            string cmdText = string.Empty;
            List<SQLiteParameter> paraList = new List<SQLiteParameter>();
            // Exact mode matches ItemCode or any non-deleted alternate code in POS_ItemMultiCode,
            // so an item is found by either code. An empty first value skips both branches and
            // leaves the search unfiltered by text.
            if (IsExcel && !string.IsNullOrEmpty(ItemParameterOne))
            {
                cmdText = " AND (ItemCode= @ItemParameterOne or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemParameterOne AND IsDelete=0 ))";
                paraList.Add(new SQLiteParameter("@ItemParameterOne", ItemParameterOne));
            }
            else if (!string.IsNullOrEmpty(ItemParameterOne))
            {
                // Contains mode checks four columns with one shared parameter. ESCAPE '^' makes a
                // '^' in the value mark the following % or _ as a literal character.
                cmdText = " AND (ItemCode like @ItemParameterOne ESCAPE '^'  or ItemName like @ItemParameterOne ESCAPE '^' or PYCode like @ItemParameterOne ESCAPE '^' or SelfNum like @ItemParameterOne ESCAPE '^') ";
                // Example: ab is bound as %ab%, which matches an ItemCode of xab1 as well as any
                // ItemName, PYCode or SelfNum containing ab.
                paraList.Add(new SQLiteParameter("@ItemParameterOne", "%" + ItemParameterOne + "%"));
            }
            if (ItemParameterThree)
            {
                // An empty value or 0 means no filter here. Any other value is compared against
                // BrandId, CategoryId and VendorId at once, so a match in any one of those columns
                // is enough.
                if (!string.IsNullOrEmpty(ItemParameterTwo) && string.Compare(ItemParameterTwo, "0", true) != 0)
                {
                    cmdText += " and (BrandId=@ItemParameterTwo or CategoryId=@ItemParameterTwo or VendorId=@ItemParameterTwo) ";
                    paraList.Add(new SQLiteParameter("@ItemParameterTwo", ItemParameterTwo));
                }
            }
            else if (!string.IsNullOrEmpty(ItemParameterTwo) && string.Compare(ItemParameterTwo, "0", true) != 0)
            {
                // In this branch the value is a comma-separated id list. Example: 5 and '7'
                // separated by a comma add @ItemId0 = 5 and @ItemId1 = 7 and append "and ID in
                // (@ItemId0,@ItemId1)".
                cmdText = cmdText + " and  ID in (" + BuildInParameters(ItemParameterTwo.Trim(), "@ItemId", paraList) + ")";
            }
            DataSet ds = this.dal.GetStockItem(cmdText, paraList.ToArray());
            // Only the first row is returned, so with several matches the result depends on the
            // row order that the data layer returns.
            List<ItemMaster> List = this.dal.DataTableToList(ds.Tables[0]);
            if (List != null && List.Count > 0)
            {
                return List[0];
            }
            return null;
        }

        private static string BuildInParameters(string values, string prefix, List<SQLiteParameter> paraList)
        {
            List<string> names = new List<string>();
            foreach (string part in values.Split(','))
            {
                string name = prefix + names.Count;
                names.Add(name);
                paraList.Add(new SQLiteParameter(name, part.Trim().Trim('\'')));
            }
            return string.Join(",", names.ToArray());
        }

        /// <summary>
        /// Exact lookup through GetModelList by ItemCode or by a non-deleted alternate code. The
        /// parameter is declared as a 50-character string and the value is used unchanged, since no
        /// LIKE is involved. Returns the first match or null.
        /// </summary>
        public ItemMaster GetModelTakeByKeywordExtend(string strKeyword)
        {
            SQLiteParameter[] spkeyword = new SQLiteParameter[]{
					new SQLiteParameter("@ItemCode",DbType.String,50)};
            spkeyword[0].Value = strKeyword;
            string strWhere = "AND  (ItemCode=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) )";

            List<ItemMaster> ItemMasterlist = this.GetModelList(strWhere, spkeyword);
            if (ItemMasterlist != null && ItemMasterlist.Count > 0)
            {
                return ItemMasterlist[0];
            }
            return null;
        }

        #endregion


        /// <summary>
        /// Exact ItemCode lookup through dal.GetGoodItemList. An empty code adds no condition, so
        /// the method returns the first row of the unfiltered result instead of null.
        /// </summary>
        public ItemMaster GetGoodItem(string ItemCode)
        {
            ItemCode = Utils.ReplaceSQLiteCharacters(ItemCode);
            string cmdText = string.Empty;
            List<SQLiteParameter> paraList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(ItemCode))
            {
                cmdText = " AND ItemCode= @ItemCode ";
                paraList.Add(new SQLiteParameter("@ItemCode", ItemCode));
            }
            DataSet ds = this.dal.GetGoodItemList(cmdText, paraList.ToArray());
            List<ItemMaster> List = this.dal.DataTableToList(ds.Tables[0]);
            if (List != null && List.Count > 0)
            {
                return List[0];
            }
            return null;
        }


        #region 商品流水
        /// <summary>
        /// 获取商品流水
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public static ResultModel<ResultComData> GetYunSalesDetailList(string strWhere)
        {
            // Sends GET to HttpURLYunExchange/order/posSalesdetail/page?strWhere, so strWhere is
            // the whole query string without a leading question mark. On success the body is
            // parsed by GetResultComDataDetail; on failure only msg carries the error text and the
            // other fields keep their defaults. IsSuccess mirrors the HTTP call, not the code
            // field, which can be 1 even when IsSuccess is true.
            ResultModel<string> result = new ResultModel<string>();
            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string authStr = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/order/posSalesdetail/page?{1}", httpUrl, strWhere), authStr);
            ResultModel<ResultComData> rt = new ResultModel<ResultComData>()
            {
                IsSuccess = result.IsSuccess
            };

            JsonFile<ResultComData> jsonFile = new JsonFile<ResultComData>();
            ResultComData resultComData = new ResultComData();
            if (result != null && result.IsSuccess)
            {
                if (result.Data != null)
                {
                    // JObject.Parse throws on a body that is not a JSON object, and this method
                    // does not catch that exception.
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        resultComData = GetResultComDataDetail(jsonObj);
                    }
                }
            }
            else
            {
                resultComData.msg = result.ErrorMessage;
            }
            rt.Data = resultComData;
            return rt;
        }

        /// <summary>
        /// Reads the paging fields only when a total property exists. In that case current, pages,
        /// size and total must all be present as integer text, or Int32.Parse throws. records keeps
        /// the raw JSON text of the records value.
        /// </summary>
        private static ResultComData GetResultComDataDetail(JObject jsonObj)
        {
            ResultComData returnData = new ResultComData();

            if (jsonObj.Property("total") != null)
            {
                returnData.current = Int32.Parse(jsonObj["current"].ToString());
                returnData.pages = Int32.Parse(jsonObj["pages"].ToString());
                returnData.size = Int32.Parse(jsonObj["size"].ToString());
                returnData.total = Int32.Parse(jsonObj["total"].ToString());
                returnData.records = (jsonObj["records"] + "").Trim();
            }
            // code is 0 only when the records text is longer than two characters, which separates
            // a non-empty array from []. Example: [] has length 2 and gives code 1, while [{...}]
            // gives 0. Without total the records text is empty, so code is 1 and msg takes the
            // body's msg, or an empty string if msg is absent.
            if (!string.IsNullOrEmpty(returnData.records))
            {
                if (returnData.records.Length > 2)
                {
                    returnData.code = "0";
                }
                else
                {
                    returnData.code = "1";
                }
            }
            else
            {
                returnData.code = "1";
                returnData.msg = jsonObj["msg"] + "";
            }
            return returnData;
        }
        #endregion


        #region 品类
        /// <summary>
        /// 获取品类
        /// </summary>
        /// <returns></returns>
        public List<CategoryMaster> GetAllCategory()
        {
            // Maps the Id, CateCode and CateName of each row to a CategoryMaster. A null DataSet
            // yields an empty list rather than null.
            DataSet ds = this.dal.GetAllCategory();
            List<CategoryMaster> list = new List<CategoryMaster>();
            if (ds != null)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    CategoryMaster model = new CategoryMaster();
                    model.Id = row["Id"].ToString();
                    model.CateCode = row["CateCode"].ToString();
                    model.CateName = row["CateName"].ToString();
                    list.Add(model);
                }
            }
            return list;
        }

        /// <summary>
        /// 获取【AI】订货类型添加的品类
        /// </summary>
        /// <returns></returns>
        public List<CategoryMaster> GetAiStatusCategory()
        {
            // Same mapping as GetAllCategory but reads only Id and aiStatus, so the other
            // CategoryMaster fields keep their defaults.
            DataSet ds = this.dal.GetAiStatusCategory();
            List<CategoryMaster> list = new List<CategoryMaster>();
            if (ds != null)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    CategoryMaster model = new CategoryMaster();
                    model.Id = row["Id"].ToString();
                    model.aiStatus = row["aiStatus"].ToString();
                    list.Add(model);
                }
            }
            return list;
        }
        #endregion


        #region 取批次库存
        /// <summary>
        /// 取批次库存
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="storeSysCode"></param>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public static ResultModel<ResultItemBatchData> PosBatchstock(string storeId, string storeSysCode, string ItemId)
        {
            // Requests the batch stock of one item in one store; the three values go into the
            // query string as given. The result is wrapped like the other HTTP calls here, with
            // msg taking ErrorMessage on failure.
            ResultModel<string> result = new ResultModel<string>();
            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string authStr = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/order/posBatchstock/getByItemId?storeId={1}&storeSysCode={2}&itemId={3}", httpUrl, storeId, storeSysCode, ItemId), authStr);
            ResultModel<ResultItemBatchData> rt = new ResultModel<ResultItemBatchData>()
            {
                IsSuccess = result.IsSuccess
            };
            ResultItemBatchData resultComData = new ResultItemBatchData();
            if (result != null && result.IsSuccess)
            {
                if (result.Data != null)
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        // data keeps the data token as JSON text for the caller to parse. A
                        // missing token becomes an empty string, because null plus "" is "".
                        resultComData.data = jsonObj["data"] + "";
                        resultComData.msg = jsonObj["msg"] + "";
                    }
                }
            }
            else
            {
                resultComData.msg = result.ErrorMessage;
            }
            rt.Data = resultComData;
            return rt;
        }
        #endregion


        #region 批次流水
        /// <summary>
        /// 批次流水
        /// </summary>
        /// <param name="salesNo"></param>
        /// <param name="storeId"></param>
        /// <param name="storeSysCode"></param>
        /// <returns></returns>
        public static ResultModel<ResultItemBatchData> PosStockledger(string salesNo, string storeId, string storeSysCode)
        {
            // Same request-and-wrap pattern as PosBatchstock, sent to posStockledger/getBySales
            // and keyed by sales number and store. The ledger arrives as JSON text in data.
            ResultModel<string> result = new ResultModel<string>();
            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string authStr = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/order/posStockledger/getBySales?salesNo={1}&storeId={2}&storeSysCode={3}", httpUrl, salesNo, storeId, storeSysCode), authStr);
            ResultModel<ResultItemBatchData> rt = new ResultModel<ResultItemBatchData>()
            {
                IsSuccess = result.IsSuccess
            };
            ResultItemBatchData resultComData = new ResultItemBatchData();
            if (result != null && result.IsSuccess)
            {
                if (result.Data != null)
                {
                    JObject jsonObj = JObject.Parse(result.Data);
                    if (jsonObj != null)
                    {
                        resultComData.data = jsonObj["data"] + "";
                        resultComData.msg = jsonObj["msg"] + "";
                    }
                }
            }
            else
            {
                resultComData.msg = result.ErrorMessage;
            }
            rt.Data = resultComData;
            return rt;
        }
        #endregion

        #region 根据条件得到数
        /// <summary>
        /// 根据条件得到数
        /// </summary>
        /// <param name="strID"></param>
        /// <returns></returns>
        public int GetItemextCount(string strID)
        {
            // An empty id adds no condition, so the count covers every row selected by the query
            // in dal.GetItemextCount. Otherwise it counts only rows with that id.
            string strWhere = string.Empty;
            List<SQLiteParameter> spList = new List<SQLiteParameter>();
            if (!string.IsNullOrEmpty(strID))
            {
                strWhere = " AND id= @strID ";
                spList.Add(new SQLiteParameter("@strID", strID));
            }
            return this.dal.GetItemextCount(strWhere, spList.ToArray());
        }
        #endregion

        /// <summary>
        /// Passes " AND 1=1" and no parameters, so dal.GetCloubListS applies no extra filter. An
        /// empty result becomes null rather than an empty list.
        /// </summary>
        public List<ItemMaster> GetCloubListExcend()
        {
            DataSet ds = this.dal.GetCloubListS(" AND 1=1", null);
            List<ItemMaster> List = this.dal.DataTableToList(ds.Tables[0]);
            if (List != null && List.Count > 0)
            {
                return List;
            }
            return null;
        }

        #region 根据商品内部编号修改库存扩展字段
        /// <summary>
        /// Wraps the single command from dal.UpdateBatchItemExtend in a list so that it runs
        /// through ExecuteSqlTran. IsSuccess is exactly the boolean that call returns, and Data is
        /// left unset.
        /// </summary>
        public ResultModel<string> UpdateBatchItemsextend(string ItemID, string field, string fieldvalue)
        {
            ResultModel<string> rt = new ResultModel<string>();
            List<DBSQLCommand> listDBSQL = new List<DBSQLCommand>();
            listDBSQL.Add(dal.UpdateBatchItemExtend(ItemID, field, fieldvalue));
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listDBSQL))
            {
                rt.IsSuccess = true;
            }
            else
            {
                rt.IsSuccess = false;
            }
            return rt;
        }
        #endregion

        /// <summary>
        /// 修改商品
        /// </summary>
        /// <param name="ItemID"></param>
        /// <param name="fieldvalue"></param>
        /// <param name="vipPrice1Str"></param>
        /// <param name="vipPrice2Str"></param>
        /// <param name="vipPrice3Str"></param>
        /// <param name="vipPrice4Str"></param>
        /// <param name="vipPrice5Str"></param>
        /// <param name="wholePrice1Str"></param>
        /// <param name="wholePrice2Str"></param>
        /// <param name="wholePrice3Str"></param>
        /// <param name="wholePrice4Str"></param>
        /// <param name="wholePrice5Str"></param>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public ResultModel<string> UpdateItem(string ItemID, string fieldvalue, string vipPrice1Str, string vipPrice2Str,
         string vipPrice3Str, string vipPrice4Str, string vipPrice5Str, string wholePrice1Str, string wholePrice2Str, string wholePrice3Str,
          string wholePrice4Str, string wholePrice5Str, string itemName, string PurchasePrice)
        {
            // Each non-empty argument adds one command built by dal.UpdateItem from ItemID and
            // that string alone, so the string itself is what tells one update from another; empty
            // or null arguments are skipped. All queued commands go to ExecuteSqlTran in one list,
            // in argument order, and its boolean becomes IsSuccess.
            ResultModel<string> rt = new ResultModel<string>();
            List<DBSQLCommand> listDBSQL = new List<DBSQLCommand>();
            if (!string.IsNullOrEmpty(fieldvalue))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, fieldvalue));
            }
            if (!string.IsNullOrEmpty(vipPrice1Str))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, vipPrice1Str));
            }
            if (!string.IsNullOrEmpty(vipPrice2Str))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, vipPrice2Str));
            }
            if (!string.IsNullOrEmpty(vipPrice3Str))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, vipPrice3Str));
            }
            if (!string.IsNullOrEmpty(vipPrice4Str))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, vipPrice4Str));
            }
            if (!string.IsNullOrEmpty(vipPrice5Str))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, vipPrice5Str));
            }
            if (!string.IsNullOrEmpty(wholePrice1Str))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, wholePrice1Str));
            }
            if (!string.IsNullOrEmpty(wholePrice2Str))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, wholePrice2Str));
            }
            if (!string.IsNullOrEmpty(wholePrice3Str))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, wholePrice3Str));
            }
            if (!string.IsNullOrEmpty(wholePrice4Str))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, wholePrice4Str));
            }
            if (!string.IsNullOrEmpty(wholePrice5Str))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, wholePrice5Str));
            }
            if (!string.IsNullOrEmpty(itemName))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, itemName));
            }
            if (!string.IsNullOrEmpty(PurchasePrice))
            {
                listDBSQL.Add(dal.UpdateItem(ItemID, PurchasePrice));
            }
            if (SQLHelper.GetInstance().GetSQLHelper().ExecuteSqlTran(listDBSQL))
            {
                rt.IsSuccess = true;
            }
            else
            {
                rt.IsSuccess = false;
            }
            return rt;

        }

        /// <summary>
        /// 标签打印 根据条件查询标签数据
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public ItemMaster GetTagModeById(string itemId)
        {
            // Fetches through GetPrintItemListByPage on the shared instance with the arguments 1,
            // 0 and "0", filtered to one id. The model is returned only when exactly one row comes
            // back; zero or several rows give null.
            ItemMaster ItemMasterlist = null;
            string cmdText = " and id=@id ";
            List<SQLiteParameter> paraList = new List<SQLiteParameter>();
            paraList.Add(new SQLiteParameter("@id", itemId));
            List<ItemMaster> ItemMasterlist2 = ItemBLL.getInstance().GetPrintItemListByPage(cmdText, paraList.ToArray(), 1, 0, "0");
            if (ItemMasterlist2 != null && ItemMasterlist2.Count == 1)
            {
                ItemMasterlist = ItemMasterlist2[0];
            }
            return ItemMasterlist;
        }

        /// <summary>
        /// 扩展数据库
        /// </summary>
        public void AttachDataBase()
        {
        }

        /**
	     * 根据商品内部编号获取商品信息
	     * 
	     * @param itemID
	     *            商品编号
	     * @return 不存在则返回 null
	     */
        public List<ItemMaster> ItemInfoExend(string ItemId)
        {
            // The condition text is empty and only @Id is bound, so the id filters the result only
            // if the query in dal.GetListItemExend refers to @Id. No rows, or an empty mapped
            // list, returns null.
            SQLiteParameter[] spitemId = new SQLiteParameter[]{
					new SQLiteParameter("@Id",DbType.String,50)};
            spitemId[0].Value = ItemId;
            DataSet ds = this.dal.GetListItemExend(string.Empty, spitemId);
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                List<ItemMaster> ItemMasterlist = this.dal.DataTableToList(ds.Tables[0]);
                if (ItemMasterlist != null && ItemMasterlist.Count > 0)
                {
                    return ItemMasterlist;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Builds the SQL directly. The inner select takes stocked, non-deleted items of ItemType N
        /// whose BarCode contains cl:1, with unitName from a LEFT JOIN on POS_Unit, which is NULL
        /// when no unit matches. The outer select keeps the exact ItemCode. An exception and an
        /// empty result both return null, so callers cannot tell a failed query from no match.
        /// </summary>
        public List<ItemMaster> GetClearTakeItem(string itemCode)
        {
            try
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(@" SELECT * FROM (SELECT it.*,u.unitName FROM POS_Item it LEFT JOIN POS_Unit u ON it.unitid=u.id WHERE it.IsStock=1 AND it.IsDelete=0 AND ItemType='N'");
                strSql.Append(@" AND BarCode like '%cl:1%'");
                string s = @") t WHERE ItemCode=@itemCode";
                strSql.Append(s);
                SQLiteParameter[] spitemCode = new SQLiteParameter[]{
					new SQLiteParameter("@itemCode", itemCode)};
                // ExecuteDataSet runs the text with @itemCode bound, and only the first table of
                // the result is mapped to models.
                DataSet retDs = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), spitemCode);

                if (retDs != null && retDs.Tables.Count > 0)
                {
                    List<ItemMaster> retlist = dal.DataTableToList(retDs.Tables[0]);
                    if (retlist != null && retlist.Count > 0)
                    {
                        return retlist;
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
        /// 清理商品 根据品类查询数据
        /// </summary>
        /// <param name="strCat"></param>
        /// <returns></returns>
        public List<ItemMaster> GetModelListClearByCat(string strCat)
        {
            // Selects non-system items with Status 0, 3 or 5, ItemType N, stocked and a BarCode
            // containing cl:1, whose category code starts with strCat. Example: strCat 01 binds
            // 01%, which matches categories 01 and 0102. The ORDER BY is appended to the condition
            // text, so no further AND clause may follow it.
            string strWhere = string.Empty;
            strWhere += " AND IsSys!=1 AND Status in('0','3','5') AND ItemType='N' AND IsStock=1 AND BarCode like '%cl:1%' " +
                "AND CategoryId IN (SELECT Id FROM POS_Category WHERE CateCode LIKE @CateCode  ESCAPE '^' AND IsDelete='0' )";
            strWhere += " order by ifnull(sortno,0),ItemCode ";
            SQLiteParameter[] spstrCat = new SQLiteParameter[]{
					new SQLiteParameter("@CateCode",DbType.String,50)};
            spstrCat[0].Value = strCat + "%";

            DataSet ItemMaster = dal.GetList(strWhere, spstrCat);

            return dal.DataTableToList(ItemMaster.Tables[0]);
        }

        /// <summary>
        /// 清理商品 根据内部编号查询商品信息
        /// </summary>
        /// <param name="strCode"></param>
        /// <returns></returns>
        public List<ItemMaster> GetModelByListClearItem(string strCode, string strCateId, string skuItemAccurate)
        {
            // Matches strCode exactly against ItemCode, SelfNum, ItemName, PYCode or a non-deleted
            // alternate code, limited to Status 0, 3 or 5. When strCateId is a comma-separated
            // list, items whose k.CateId is in that list are excluded. Returns all matches, or
            // null for none.
            SQLiteParameter[] spkeyword = new SQLiteParameter[]{
					new SQLiteParameter("@ItemCode",DbType.String,50)};
            spkeyword[0].Value = strCode;
            // paraList starts with the keyword parameter, and BuildInParameters appends the
            // @CateId parameters after it, so all of them reach GetModelList as one array.
            List<SQLiteParameter> paraList = new List<SQLiteParameter>(spkeyword);
            string strWhere = "";
            if (string.IsNullOrEmpty(strCateId))
            {
                strWhere = " AND Status in('0','3','5')  AND (ItemCode=@ItemCode or  SelfNum=@ItemCode  or ItemName=@ItemCode or PYCode=@ItemCode or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) ) ";
            }
            else
            {
                strWhere = " AND Status in('0','3','5')  AND (ItemCode=@ItemCode or  SelfNum=@ItemCode or ItemName=@ItemCode or PYCode=@ItemCode  or  Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) ) AND k.CateId not in(" + BuildInParameters(strCateId, "@CateId", paraList) + ") ";
            }
            // These limits close both branches: only ItemType N, stocked items, and a BarCode
            // containing cl:1.
            strWhere += " AND ItemType='N' AND IsStock='1' AND BarCode like '%cl:1%' ";
            List<ItemMaster> ItemMasterlist = this.GetModelList(strWhere, paraList.ToArray());
            if (ItemMasterlist != null && ItemMasterlist.Count > 0)
            {
                return ItemMasterlist;
            }
            return null;
        }

        /// <summary>
        /// 清理商品 根据关键字查询
        /// </summary>
        /// <param name="strKeyword"></param>
        /// <param name="strCateId"></param>
        /// <param name="skuItemAccurate"></param>
        /// <returns></returns>
        public int GetTTLCountByKeywordClearItem(string strKeyword, string strCateId, string skuItemAccurate)
        {
            // skuItemAccurate picks the mode. 1 is an exact ItemCode or SelfNum match, and 0 is a
            // contains match over five columns. Any other value gives a mix: items with
            // MeasureFlag P or J are matched by equality and items with Z or S by LIKE. The bound
            // value is the raw keyword for 1 and %keyword% for every other mode, the mixed one
            // included.
            SQLiteParameter[] spkeyword = new SQLiteParameter[]{
					new SQLiteParameter("@keyword",DbType.String,50)};
            if (skuItemAccurate == "1")
            {
                spkeyword[0].Value = Utils.ReplaceSQLiteCharacters(strKeyword);
            }
            else
            {
                spkeyword[0].Value = "%" + Utils.ReplaceSQLiteCharacters(strKeyword) + "%";
            }
            string strWhere = "";

            if (string.IsNullOrEmpty(strCateId))
            {
                if (skuItemAccurate == "0")
                {
                    strWhere = " AND (ItemCode like @keyword or ItemName like @keyword or PYCode like @keyword or SelfNum LIKE @keyword or SpuCode LIKE @keyword ) AND Status in('0','3','5') ";
                }
                else if (skuItemAccurate == "1")
                {
                    strWhere = " AND (ItemCode=@keyword or SelfNum=@keyword) AND Status in('0','3','5') ";
                }
                else
                {
                    strWhere = " AND (((ItemCode = @keyword OR SelfNum = @keyword) AND Status in('0','3','5') AND MeasureFlag IN ( 'P', 'J' ) ) " + "OR (( ItemCode LIKE @keyword OR ItemName LIKE @keyword OR PYCode LIKE @keyword OR SelfNum LIKE @keyword OR SpuCode LIKE @keyword ) AND Status in ('0','3','5') AND MeasureFlag IN ( 'Z', 'S' ))) ";
                }
            }
            // The keyword parameter comes first and the category parameters are appended after it.
            // The same @CateId names are reused wherever cateIn appears in the condition.
            List<SQLiteParameter> paraList = new List<SQLiteParameter>(spkeyword);
            // With a category list, the three modes repeat with "k.CateId not in (...)" added to
            // every alternative. Without a list, the conditions built above stand.
            if (string.IsNullOrEmpty(strCateId) == false)
            {
                string cateIn = BuildInParameters(strCateId, "@CateId", paraList);
                if (skuItemAccurate == "0")
                {
                    strWhere = " AND (ItemCode like @keyword or ItemName like @keyword or PYCode like @keyword or SelfNum LIKE @keyword or SpuCode LIKE @keyword ) AND Status in('0','3','5') AND k.CateId not in(" + cateIn + ")  ";
                }
                else if (skuItemAccurate == "1")
                {
                    strWhere = " AND (ItemCode=@keyword or SelfNum=@keyword) AND Status in('0','3','5') AND k.CateId not in(" + cateIn + ")  ";
                }
                else
                {
                    strWhere = " AND (((ItemCode = @keyword OR SelfNum = @keyword) AND Status in('0','3','5') AND MeasureFlag IN ( 'P', 'J' ) AND k.CateId not in(" + cateIn + ") ) " + "OR (( ItemCode LIKE @keyword OR ItemName LIKE @keyword OR PYCode LIKE @keyword OR SelfNum LIKE @keyword OR SpuCode LIKE @keyword ) AND MeasureFlag IN ( 'Z', 'S' ) AND Status in ('0','3','5') AND k.CateId not in(" + cateIn + ") ))  ";
                }
            }

            // The same ItemType, IsStock and BarCode limits used by GetModelByListClearItem close
            // every mode, and GetRecordCount counts the matching rows.
            strWhere += " AND ItemType = 'N' AND IsStock = '1' AND BarCode like '%cl:1%'";

            return this.GetRecordCount(strWhere, paraList.ToArray());
        }

        /// <summary>
        /// 清理商品 根据品类查询
        /// </summary>
        /// <param name="strCat"></param>
        /// <returns></returns>
        public List<ItemMaster> GetModelListClearItemByCat(string strCat)
        {
            // Same filter and ordering as GetModelListClearByCat, but the rows are read through
            // dal.GetListClear instead of dal.GetList, so any difference in the result comes from
            // that query.
            string strWhere = string.Empty;
            strWhere += " AND IsSys!=1 AND Status in ('0','3','5') AND ItemType='N' AND IsStock=1 AND BarCode like '%cl:1%'" +
                " AND CategoryId IN (SELECT Id FROM POS_Category WHERE CateCode LIKE @CateCode  ESCAPE '^' AND IsDelete='0' )";
            strWhere += " order by ifnull(sortno,0),ItemCode ";
            SQLiteParameter[] spstrCat = new SQLiteParameter[]{
					new SQLiteParameter("@CateCode",DbType.String,50)};
            spstrCat[0].Value = strCat + "%";

            DataSet ItemMaster = dal.GetListClear(strWhere, spstrCat);

            return dal.DataTableToList(ItemMaster.Tables[0]);
        }

        /// <summary>
        /// 清理好物管理 品类/商品/分类
        /// </summary>
        /// <param name="stkType">查询类型</param>
        /// <param name="stkParameter">查询参数</param>
        /// <param name="cateCode">品类</param>
        /// <returns></returns>
        public List<ItemMaster> GetClouStkbItem(string stkType, string ItemParameter, string stkParameter, string cateCode)
        {
            // stkType selects at most one primary filter, and any value not listed in the switch
            // adds nothing, as 0 does. cateCode then adds a category-code prefix and ItemParameter
            // adds a contains match over four columns, all combined with AND. An empty result or
            // any exception gives null. GetCloudStk builds the same conditions for its count, so
            // edits here must be repeated there.
            try
            {
                string strWhere = string.Empty;
                List<SQLiteParameter> paraList = new List<SQLiteParameter>();
                switch (stkType)
                {
                    //品类查询
                    case "1":
                        strWhere = " AND  catecode like @stkParameter ESCAPE '^' ";
                        paraList.Add(new SQLiteParameter("@stkParameter", stkParameter + "%"));
                        break;
                    //分类查询
                    case "2":
                        strWhere = " AND BrandId=@stkParameter";
                        paraList.Add(new SQLiteParameter("@stkParameter", stkParameter));
                        break;
                    //供应商查询
                    case "3":
                        strWhere = " AND VendorId=@stkParameter";
                        paraList.Add(new SQLiteParameter("@stkParameter", stkParameter));
                        break;
                    //商品清单查询
                    case "4":
                        // The @stkId prefix keeps these generated names apart from @stkParameter,
                        // @cateCode and @ItemParameter in the same list. Example: 8 and 9
                        // separated by a comma become "ID in (@stkId0,@stkId1)".
                        strWhere = " AND  ID in (" + BuildInParameters(stkParameter.Trim(), "@stkId", paraList) + ")";
                        break;
                    //无条件不查
                    case "0":
                        break;
                }
                // Example: cateCode 02 binds 02%, narrowing to category codes that start with 02
                // on top of whatever the stkType filter selected.
                if (cateCode != "" && !string.IsNullOrEmpty(cateCode))
                {
                    strWhere += " AND catecode like @cateCode ESCAPE '^' ";
                    paraList.Add(new SQLiteParameter("@cateCode", cateCode + "%"));
                }
                if (ItemParameter != "" && !string.IsNullOrEmpty(ItemParameter))
                {
                    strWhere += " AND (ItemCode like @ItemParameter ESCAPE '^'  or ItemName like @ItemParameter ESCAPE '^' or PYCode like @ItemParameter ESCAPE '^' or SelfNum like @ItemParameter ESCAPE '^') ";
                    paraList.Add(new SQLiteParameter("@ItemParameter", "%" + ItemParameter + "%"));
                }
                List<ItemMaster> ItemMasterlist = this.GetCloubListByPageExend(strWhere, paraList.ToArray());
                if (ItemMasterlist != null && ItemMasterlist.Count > 0)
                {
                    return ItemMasterlist;
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取SKU商品列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<ItemMaster> GetCloubListByPageExend(string strWhere, SQLiteParameter[] parameter)
        {
            // Maps the first table from dal.GetCloubItemExend with this class's DataTableToList,
            // keeping every row rather than only the first.
            DataSet ds = this.dal.GetCloubItemExend(strWhere, parameter);
            return DataTableToList(ds.Tables[0]);
        }

        /// <summary>
        /// Exact ItemCode lookup through dal.GetGoodsItemOtherCode. It returns the first mapped
        /// row, or null when the code is empty or no row matches.
        /// </summary>
        public ItemMaster GetGoodsItemOtherCode(string queryParameter)
        {
            if (queryParameter != "" && !string.IsNullOrEmpty(queryParameter))
            {
                List<SQLiteParameter> paraList = new List<SQLiteParameter>();
                string strWhere = string.Empty;
                strWhere = "AND ItemCode=@queryParameter";
                paraList.Add(new SQLiteParameter("@queryParameter", queryParameter));
                DataSet ds = this.dal.GetGoodsItemOtherCode(strWhere, paraList.ToArray());
                if (ds != null && ds.Tables[0].Rows != null && ds.Tables[0].Rows.Count > 0)
                {
                    return DataTableToList(ds.Tables[0])[0];
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// 清理好物管理 品类/商品/分类 商品总数量
        /// </summary>
        /// <param name="stkType">查询类型</param>
        /// <param name="stkParameter">查询参数</param>
        /// <param name="cateCode">品类</param>
        /// <returns>查询总数量</returns>
        public int GetCloudStk(string stkType, string ItemParameter, string stkParameter, string cateCode)
        {
            // Builds exactly the conditions of GetClouStkbItem and returns their count from
            // GetCountClouStkExtend. Any exception yields 0, which looks the same as no match.
            try
            {
                string strWhere = string.Empty;
                List<SQLiteParameter> paraList = new List<SQLiteParameter>();
                switch (stkType)
                {
                    //品类查询
                    case "1":
                        strWhere = " AND  catecode like @stkParameter ESCAPE '^' ";
                        paraList.Add(new SQLiteParameter("@stkParameter", stkParameter + "%"));
                        break;
                    //分类查询
                    case "2":
                        strWhere = " AND BrandId=@stkParameter";
                        paraList.Add(new SQLiteParameter("@stkParameter", stkParameter));
                        break;
                    //供应商查询
                    case "3":
                        strWhere = " AND VendorId=@stkParameter";
                        paraList.Add(new SQLiteParameter("@stkParameter", stkParameter));
                        break;
                    //商品清单查询
                    case "4":
                        strWhere = " AND  ID in (" + BuildInParameters(stkParameter.Trim(), "@stkId", paraList) + ")";
                        break;
                    //无条件不查
                    case "0":
                        break;
                }

                if (cateCode != "" && !string.IsNullOrEmpty(cateCode))
                {
                    strWhere += " AND catecode like @cateCode ESCAPE '^' ";
                    paraList.Add(new SQLiteParameter("@cateCode", cateCode + "%"));
                }

                if (!string.IsNullOrEmpty(ItemParameter))
                {
                    strWhere += " AND (ItemCode like @ItemParameter ESCAPE '^'  or ItemName like @ItemParameter ESCAPE '^' or PYCode like @ItemParameter ESCAPE '^' or SelfNum like @ItemParameter ESCAPE '^') ";
                    paraList.Add(new SQLiteParameter("@ItemParameter", "%" + ItemParameter + "%"));
                }
                return this.GetCountClouStkExtend(strWhere, paraList.ToArray());
            }
            catch
            {
                return 0;
            }
        }


        /// <summary>
        /// 清理好物管理 品类/商品/分类 商品总数量
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int GetCountClouStkExtend(string strWhere, SQLiteParameter[] parameter)
        {
            return this.dal.GetRecordCountExtend(strWhere, parameter);
        }

        public List<ItemMaster> GetModelCouponItem(string strKeyword, string orderBy)
        {
            List<SQLiteParameter> paraList = new List<SQLiteParameter>();
            List<string> codeNames = new List<string>();
            foreach (string code in (strKeyword ?? string.Empty).Split(new string[] { "','" }, StringSplitOptions.None))
            {
                string name = "@ItemCode" + codeNames.Count;
                codeNames.Add(name);
                paraList.Add(new SQLiteParameter(name, code));
            }
            string strWhere = "AND ItemCode in(" + string.Join(",", codeNames.ToArray()) + ") AND Status in ('0','3','5') ";

            // A non-empty orderBy sorts by RetailPrice, descending only for 1 and ascending for
            // any other value. The clause ends the condition text, so nothing may be appended
            // after it.
            if (string.IsNullOrEmpty(orderBy) == false)
            {
                strWhere += "ORDER BY RetailPrice";
                if (orderBy.Equals("1"))
                {
                    strWhere += " DESC";
                }
            }

            List<ItemMaster> ItemMasterlist = this.GetModelList(strWhere, paraList.ToArray());
            if (ItemMasterlist != null && ItemMasterlist.Count > 0)
            {
                return ItemMasterlist;
            }
            return null;
        }

        /// <summary>
        /// 订货会预约订单查询
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="orderMode"></param>
        /// <param name="queryMode"></param>
        /// <param name="busType"></param>
        /// <param name="appointChannel"></param>
        /// <param name="noticeStatus"></param>
        /// <param name="orderStatus"></param>
        /// <param name="makeStoreName"></param>
        /// <param name="takeStoreName"></param>
        /// <param name="fuzzySearch"></param>
        /// <param name="page"></param>
        /// <param name="limit"></param>
        /// <returns></returns>
        public static ResultModel<ReturnSalesAdvanceOrderHMaster> GetSalesadVanceOrderPage(string storeId, string startDate, string endDate,
            string orderMode, string queryMode, string busType, string appointChannel, string noticeStatus, string orderStatus, string makeStoreName,
            string takeStoreName, string fuzzySearch, int page, int limit)
        {
            // The fourteen values, page and limit included, go into the query string as given. On
            // success the whole body is turned into the result model by JsonFile.GetInstanceByStr.
            // On failure Data is an empty ReturnSalesAdvanceOrderHMaster, and no error text is
            // copied into it.
            ResultModel<string> result = new ResultModel<string>();
            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            string authStr = APICommonData.GetInstance().ReqestAuthorization;
            result = InvokingAPI.HttpGet(string.Format("{0}/api/salesAdvanceOrder/getSalesadVanceOrderPage?storeId={1}&startDate={2}&" +
                "endDate={3}&orderMode={4}&queryMode={5}&busType={6}&appointChannel={7}&" +
                "noticeStatus={8}&orderStatus={9}&makeStoreName={10}&takeStoreName={11}&fuzzySearch={12}&page={13}&limit={14}",
                httpUrl, storeId, startDate, endDate, orderMode, queryMode, busType, appointChannel, noticeStatus,
                orderStatus, makeStoreName, takeStoreName, fuzzySearch, page, limit), authStr);
            ResultModel<ReturnSalesAdvanceOrderHMaster> rt = new ResultModel<ReturnSalesAdvanceOrderHMaster>()
            {
                IsSuccess = result.IsSuccess
            };

            JsonFile<ReturnSalesAdvanceOrderHMaster> jsonFile = new JsonFile<ReturnSalesAdvanceOrderHMaster>();
            ReturnSalesAdvanceOrderHMaster returnSalesAdvanceOrderHMaster = new ReturnSalesAdvanceOrderHMaster();
            if (result.IsSuccess)
            {
                returnSalesAdvanceOrderHMaster = jsonFile.GetInstanceByStr(result.Data.ToString());
            }
            rt.Data = returnSalesAdvanceOrderHMaster;
            return rt;
        }
    }
}
