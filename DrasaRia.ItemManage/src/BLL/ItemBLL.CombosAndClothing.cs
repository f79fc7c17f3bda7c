/*
 * Item business logic that works against two back ends: a remote cloud service reached over HTTP,
 * and the local SQLite item tables reached through the data-access object dal and SQLHelper. The
 * HTTP methods read the base URL and the authorization header from the APICommonData singleton and
 * send JSON with GET or POST. They wrap the raw reply in a ResultModel, and several of them copy
 * the reply's code, data and msg fields into a WaimaiReturnData. The local methods build a SQL
 * condition fragment, usually starting with " AND ", plus SQLiteParameter values, and pass both to
 * a dal method; the first table of the returned DataSet is then mapped to entity lists. Most list
 * lookups here return null instead of an empty list when nothing matches, so callers have to check
 * for null.
 */
using DrasaRia.ItemManage.DAL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.TLog;
using System;  
using System.Collections.Generic;  
using System.Linq;  
using System.Text;  
using System.Data.SQLite;
using System.Data;  
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Drawing;
using DrasaRia.API;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DrasaRia.ResultModel;

namespace DrasaRia.ItemManage.BLL
{
    public partial class ItemBLL
    {
        #region 优惠设置 刷新商品中分类的是否参与优惠字段.
        /// <summary>
        /// 刷新商品中分类的是否参与优惠字段.
        /// </summary>
        /// <param name="lstAiItemCate"></param>
        /// <returns></returns>
        public ResultModel<WaimaiReturnData> PosItemCateAiStatusUpdate(List<AiItemCate> lstAiItemCate)
        {
            // Wrapper returned to the caller. When the token check below fails, it goes back with
            // IsSuccess false and Data left unset.
            ResultModel<WaimaiReturnData> dataResult = new ResultModel<WaimaiReturnData>();
            ResultModel<string> result = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            // Only a missing login token stops the call here; an empty base URL is not checked in
            // this method.
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosItemCateAiStatusUpdate() 获取token失败.");
                dataResult.IsSuccess = false;
                return dataResult;
            }
            // The whole category list is serialized into one JSON body, so all categories are
            // updated in a single request.
            string strJson = new JsonFile<List<AiItemCate>>().GetJsonString(lstAiItemCate);
            result = InvokingAPI.HttpPost(string.Format("{0}/api/posCategory/updateCategory", url),
                APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            // IsSuccess reflects the HTTP call only. A request that succeeds can still carry a
            // business failure in the code field, so callers should read Data.code as well.
            dataResult.IsSuccess = result.IsSuccess;
            // A non-empty body is parsed as a JSON object. code is read with ToString, so the
            // reply is expected to contain it. data and msg are concatenated with an empty string,
            // so a missing key becomes "" instead of null.
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject objJson = JObject.Parse(result.Data);
                if (objJson != null)
                {
                    dataResult.Data = new WaimaiReturnData();
                    dataResult.Data.code = objJson["code"].ToString();
                    dataResult.Data.data = objJson["data"] + "";
                    dataResult.Data.msg = objJson["msg"] + "";
                }
            }
            else
            {
                // With no body, a reply is built locally with code "2" and the HTTP error message
                // in msg. Callers can then read Data.msg in both branches.
                dataResult.Data = new WaimaiReturnData();
                dataResult.Data.code = "2";
                dataResult.Data.data = "";
                dataResult.Data.msg = result.ErrorMessage;
            }
            return dataResult;
        }
        #endregion

        #region 预约记录

        /// <summary>
        /// 获取预约记录
        /// </summary>
        /// <param name="storeId">门课code</param>
        /// <param name="page">页码</param>
        /// <param name="limit">显示数量</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <param name="fuzzySearch">模糊查询</param>
        /// <param name="useStatus">状态 ：0未使用 1已使用</param>
        /// <returns></returns>
        public static ResultModel<ReturnSalesAdvanceOrderHMaster> GetSalesAdvanceOrderHList(string storeId, int page, int limit, 
            long startTime, long endTime, string fuzzySearch, string useStatus)
        {
            // Static, so it can be called without an instance. Unlike the POST methods, it does
            // not check the login token before calling.
            ResultModel<string> dataResut = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            // All filters go in the query string. startTime and endTime are longs and are
            // formatted as plain integers; useStatus is described as "0" unused or "1" used.
            dataResut = InvokingAPI.HttpGet(string.Format("{0}/api/posSalesadvanceorderh/page?storeId={1}&page={2}&limit={3}&starttime={4}&endtime={5}&fuzzySearch={6}&useStatus={7}",
                url, storeId, page, limit, startTime, endTime, fuzzySearch, useStatus), authorization);

            // Success is taken straight from the HTTP result; the body is not inspected for a
            // business code.
            ResultModel<ReturnSalesAdvanceOrderHMaster> resultStoreStatement = new ResultModel<ReturnSalesAdvanceOrderHMaster>
            {
                IsSuccess = dataResut.IsSuccess
            };

            JsonFile<ReturnSalesAdvanceOrderHMaster> objTableFile = new JsonFile<ReturnSalesAdvanceOrderHMaster>();
            // A fresh empty instance is the default, so Data is never null, even when the request
            // fails.
            ReturnSalesAdvanceOrderHMaster objTable = new ReturnSalesAdvanceOrderHMaster();

            if (dataResut.IsSuccess)
            {
                // On success the body is deserialized as a whole into
                // ReturnSalesAdvanceOrderHMaster through JsonFile.
                objTable = objTableFile.GetInstanceByStr(dataResut.Data.ToString());
            }

            resultStoreStatement.Data = objTable;
            return resultStoreStatement;
        }

        #endregion

        #region 删除预约

        /// <summary>
        /// 删除预约
        /// </summary>
        /// <param name="idList"></param>
        /// <param name="operate"></param>
        /// <returns></returns>
        public ResultModel<WaimaiReturnData> PosAppointmentDelete(List<string> idList,DrasaRia.CustManage.Entity.HttpOperate operate)
        {
            // Same reply handling as PosItemCateAiStatusUpdate: the HTTP outcome goes into
            // IsSuccess and the parsed code/data/msg go into Data.
            ResultModel<WaimaiReturnData> dataResult = new ResultModel<WaimaiReturnData>();
            ResultModel<string> result = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosAppointmentAdd() 获取token失败.");
                dataResult.IsSuccess = false;
                return dataResult;
            } 
            // The id list is serialized as a JSON array of strings, which becomes the batch-delete
            // body.
            string strJson = new JsonFile<string>().GetListToJson(idList);

            // A request is sent only for the post operation. For any other operate value, result
            // stays the empty ResultModel created above, and the reply below is built from its
            // defaults.
            if (operate == DrasaRia.CustManage.Entity.HttpOperate.post)
            {
                result = InvokingAPI.HttpPost(string.Format("{0}/api/posSalesadvanceorderh/delBatch", url),
                    APICommonData.GetInstance().ReqestAuthorization, strJson, false);
            }

            // From here on the handling matches the other POST methods: parse code/data/msg when
            // there is a body, otherwise code "2" with the error message.
            dataResult.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject objJson = JObject.Parse(result.Data);
                if (objJson != null)
                {
                    dataResult.Data = new WaimaiReturnData();
                    dataResult.Data.code = objJson["code"].ToString();
                    dataResult.Data.data = objJson["data"] + "";
                    dataResult.Data.msg = objJson["msg"] + "";
                }
            }
            else
            {
                dataResult.Data = new WaimaiReturnData();
                dataResult.Data.code = "2";
                dataResult.Data.data = "";
                dataResult.Data.msg = result.ErrorMessage;
            }
            return dataResult;
        }

        #endregion

        #region 获取预约单号
        /// <summary>
        /// 获取预约单号
        /// </summary>
        /// <param name="posId"></param>
        /// <param name="storeId"></param>
        /// <param name="salesDate">yyyyMMdd</param>
        /// <returns></returns>
        public ResultModel<ResultComDataBinDing> GetYunAdvanceNo(string posId, string storeId, string salesDate)
        {
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<ResultComDataBinDing> dataResut = new ResultModel<ResultComDataBinDing>();

            // Fails early with a readable message when no cloud URL is configured, so no request
            // is built with an empty host.
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(url))
            {
                dataResut.IsSuccess = false;
                dataResut.ErrorMessage = "请求url为空.";
                return dataResut;
            }
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            // posId, storeId and salesDate (yyyyMMdd) go in the query string. The server generates
            // the advance-order number from them.
            result = InvokingAPI.HttpGet(string.Format("{0}/api/posSalesadvanceorderh/generateAdvanceNo?posId={1}&storeId={2}&salesDate={3}",
                url, posId, storeId, salesDate), authorization);

            dataResut.IsSuccess = result.IsSuccess;

            // Stays null unless the call succeeded and returned a parseable body, so Data is null
            // on every failure path.
            ResultComDataBinDing resultComDataBinDing = null;
            if (result != null && result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject objJson = JObject.Parse(result.Data);
                    if (objJson != null)
                    {
                        // GetResultComDataAdvance turns the parsed reply object into the binding
                        // result returned to the caller.
                        resultComDataBinDing = GetResultComDataAdvance(objJson);
                    }
                }
            }
            else
            {
                // On failure only the error message is carried over; Data stays null.
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    dataResut.ErrorMessage = result.ErrorMessage;
                }
            }
            dataResut.Data = resultComDataBinDing;
            return dataResut;
        }
        #endregion

        #region 输入商品编码、名称或拼音 , 搜索商品
        /// <summary>
        /// 输入商品编码、名称或拼音 , 搜索商品
        /// </summary>
        /// <param name="ItemStr">条码</param>
        /// <returns>商品模型</returns>
        public List<ItemMaster> GetItemStr(string ItemStr, string skuItemAccurate, string shoppeId = null)
        {
            // A single @keyword parameter (string, size 50) serves every search mode. Mode "2"
            // adds a second parameter below.
            SQLiteParameter[] parameters = new SQLiteParameter[]
				{
                    new SQLiteParameter("@keyword", DbType.String,50)
				}; 

            if (skuItemAccurate != "0")                  // 0 模糊搜索  1  完全匹配编码/助记码     2 完全匹配编码/助记码，（模糊搜索除码外的属性）           3  完全匹配编码/助记码/除码外，取消精确匹配开关
            {
                // Modes other than "0" bind the escaped text unchanged, so the "=" comparisons
                // below need an exact value.
                parameters[0].Value = Utils.ReplaceSQLiteCharacters(ItemStr);
            }
            else
            {
                // Mode "0" wraps the escaped text in % for substring LIKE matching. For example,
                // "cola" is bound as "%cola%".
                parameters[0].Value = "%" + Utils.ReplaceSQLiteCharacters(ItemStr) + "%";
            }


            string strWhere = "";
            // An empty search string adds no keyword condition. The query then returns every
            // non-deleted item, narrowed only by the shoppe filter.
            if (!string.IsNullOrEmpty(ItemStr))
            {
                if (skuItemAccurate == "0")              // 0 模糊搜索
                {
                    // Substring match on code, name, pinyin code or SelfNum, or on any non-deleted
                    // alternate code in POS_ItemMultiCode. Only status 0, 3 or 5 counts.
                    strWhere = " AND (ItemCode like @keyword or ItemName like @keyword or PYCode like @keyword or SelfNum LIKE @keyword or " +
                        " Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode like @keyword AND IsDelete=0 )) AND Status in('0','3','5') ";
                }
                else if (skuItemAccurate == "1")         // 1  完全匹配编码/助记码
                {
                    strWhere = " AND (ItemCode=@keyword or SelfNum=@keyword) AND Status in('0','3','5') ";
                }
                else if (skuItemAccurate == "2")         // 2 完全匹配编码/助记码，（模糊搜索除码外的属性）
                {
                    // Items with MeasureFlag P or J must match code or SelfNum exactly. Items with
                    // Z or S match by substring on any of five columns, SpuCode included.
                    strWhere = "  AND (((ItemCode = @keyword OR SelfNum = @keyword) AND Status in('0','3','5') AND MeasureFlag IN ( 'P', 'J' ) ) "
                               + " OR (( ItemCode LIKE @keywordLike OR ItemName LIKE @keywordLike OR PYCode LIKE @keywordLike OR SelfNum LIKE @keywordLike OR SpuCode LIKE @keywordLike ) AND Status in('0','3','5') AND MeasureFlag IN ( 'Z', 'S' ))) ";
                    // The parameter array is rebuilt so that @keyword stays exact while
                    // @keywordLike carries the wildcard form. For "123", @keyword is "123" and
                    // @keywordLike is "%123%".
                    parameters = new SQLiteParameter[] { parameters[0], new SQLiteParameter("@keywordLike", "%" + Utils.ReplaceSQLiteCharacters(ItemStr) + "%") };
                }
                else  // 3  完全匹配编码/助记码/除码外，取消精确匹配开关
                {
                    // Any value other than "0", "1" or "2" lands here. Both halves use exact
                    // equality, so Z/S items can also be found by an exact name, pinyin code or
                    // SpuCode.
                    strWhere = "  AND (((ItemCode = @keyword OR SelfNum = @keyword) AND Status in('0','3','5') AND MeasureFlag IN ( 'P', 'J' ) )"
                               + " OR (( ItemCode = @keyword OR ItemName = @keyword OR PYCode = @keyword OR SelfNum = @keyword OR SpuCode = @keyword ) AND Status in('0','3','5') AND MeasureFlag IN ( 'Z', 'S' ))) ";
                }
            }
            // shoppeId is placed into the IN list as text, so it must already be a comma-separated
            // list of SQL literals.
            if (shoppeId != null && !string.IsNullOrEmpty(shoppeId))
            {
                strWhere = strWhere + " AND shoppeId in (" + shoppeId + ")";
            }
            // The deleted-row filter is appended on every path, including when no keyword was
            // given.
            strWhere += " AND IsDelete=0 ";
            DataSet ds = dal.GetItemSpus( strWhere, parameters);
            // Only the first table of the DataSet is mapped. An empty result becomes null below.
            List<ItemMaster> lstItemMaster = dal.DataTableToList(ds.Tables[0]);
            if (lstItemMaster != null && lstItemMaster.Count > 0)
            {
                return lstItemMaster;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 根据SKU编码 condition = '@keyword' or SelfNum = '@keyword'

        /// <summary>
        /// 根据SKU编码       
        /// </summary>
        /// <param name="strKeyword"></param>
        /// <param name="unSelfNum">是否支持模糊查询助记码</param>
        /// <returns></returns>
        public ItemMaster GetModelTakeByKeyword(string strKeyword, bool unSelfNum)
        {
            // One parameter, @ItemCode, is bound to the raw keyword without escaping, because
            // every comparison below is an exact equality.
            SQLiteParameter[] parameter ={ 
			    new SQLiteParameter("@ItemCode", DbType.String,50)	};

            parameter[0].Value = strKeyword;

            // Limits the lookup to ordinary stocked items (ItemType N, IsStock 1). It matches the
            // main item code or any non-deleted alternate code.
            string strWhere = "AND ItemType='N' AND IsStock='1' AND (ItemCode=@ItemCode or Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) )";

            // When the flag is set, an exact SelfNum match is also accepted alongside item code
            // and alternate code.
            if (unSelfNum)
            {
                strWhere = "AND ItemType='N' AND IsStock='1' AND (ItemCode=@ItemCode or SelfNum=@ItemCode or "
                    + "Id IN (SELECT ItemId FROM POS_ItemMultiCode WHERE OtherCode=@ItemCode AND IsDelete=0 ) )";
            }

            List<ItemMaster> lstItemMaster = GetModelList(strWhere, parameter);
            if (lstItemMaster != null && lstItemMaster.Count > 0)
            {
                // Only the first row is returned, in whatever order GetModelList yields; further
                // matches are dropped.
                return lstItemMaster[0];
            }
            else
            {
                return null;
            }
        }

        #endregion  

        #region 服装类商品模型集合
        /// <summary>
        ///服装类商品模型集合
        /// </summary>
        /// <returns></returns>
        public List<ItemMaster> GetListBycolothPages(string strWhere, SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            // Paging is done inside dal.GetListItemColothingStock. The first table is mapped with
            // this class's own DataTableToList rather than dal's.
            DataSet ds= dal.GetListItemColothingStock( strWhere, parameter,pageSize,pageIndex );
            return DataTableToList(ds.Tables[0]);
        }
        #endregion

        #region 查询服装类商品信息列表

        /// <summary>
        /// 查询服装类商品信息列表
        /// </summary>
        /// <param name="itemCode">商品编码</param>
        /// <param name="itemType">商品类型：N普通商品、G组合商品、T套餐类商品、C餐类组</param>
        /// <param name="itemName">商品名称</param>
        /// <param name="ItemParameter">查询参数</param>
        /// <param name="otype">设置查询参数类型：类别、品牌、供应商</param>
        /// <param name="pageSize">每页显示数</param>
        /// <param name="pageIndex">当前页码</param>
        /// <returns></returns>
        public ResultModel<List<ItemMaster>> GetItemResultMoudleColoth(string itemCode, string itemType,
            string IsOk, string itemName, string ItemParameter, string otype, int pageSize, int pageIndex)
		{  
			// The condition is assembled step by step; each added filter brings its own named
			// parameter into the list.
			string strWhere = string.Empty; 
            List<SQLiteParameter> parameter = new List<SQLiteParameter>();
            // Every text filter except otype goes through Utils.ReplaceSQLiteCharacters before it
            // is bound.
            itemCode = Utils.ReplaceSQLiteCharacters(itemCode);
            itemType = Utils.ReplaceSQLiteCharacters(itemType);
            IsOk = Utils.ReplaceSQLiteCharacters(IsOk);
            itemName = Utils.ReplaceSQLiteCharacters(itemName);
            ItemParameter = Utils.ReplaceSQLiteCharacters(ItemParameter);

            // Substring search across code, name, pinyin code and SelfNum. For example, itemCode
            // "shirt" is bound as "%shirt%".
            if (!string.IsNullOrEmpty(itemCode))
			{
                strWhere = " AND (ItemCode like @itemCode ESCAPE '^'  or ItemName like @itemCode ESCAPE '^' or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^') ";
                parameter.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));
			}

            // otype is compared case-insensitively with three literals. A given otype equals at
            // most one of them, so @ItemParameter is added at most once.
            if (!string.IsNullOrEmpty(otype))
            {
                if (string.Compare(otype, "类别", true)==0 && !string.IsNullOrEmpty(ItemParameter))

                {
                    // Prefix match on the category code. ItemParameter "01" is bound as "01%", so
                    // it also matches child codes such as "0102".
                    strWhere += " and CateCode like @ItemParameter ESCAPE '^' ";
                    parameter.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                }

                if (string.Compare(otype, "品牌", true) == 0 && !string.IsNullOrEmpty(ItemParameter))

                {
                    // Same prefix match, applied to the brand id.
                    strWhere += " and  BrandId like @ItemParameter ESCAPE '^'";
                    parameter.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                }
                
                if (string.Compare(otype, "供应商", true) == 0 && !string.IsNullOrEmpty(ItemParameter))

                {
                    // Same prefix match, applied to the vendor id.
                    strWhere += " and VendorId like @ItemParameter ESCAPE '^'";
                    parameter.Add(new SQLiteParameter("@ItemParameter", ItemParameter + "%"));
                }
            }

            if (!string.IsNullOrEmpty(itemType))
            {
                // IsOk "Yes" (any case) keeps only items of itemType. Any other value, including
                // null, keeps every item except that type.
                if (string.Compare(IsOk,"Yes",true)==0)
                {
                    strWhere += " AND ItemType=@itemType";
                }
               else
                {
                    strWhere += " AND ItemType!=@itemType";
                }
                parameter.Add(new SQLiteParameter("@itemType", itemType));
            }

			// Count and page use the same condition and parameters. TTLCount is the total number
			// of matches, while Data holds only the requested page, fetched through
			// ItemBLL.getInstance().
			ResultModel<List<ItemMaster>> result = new ResultModel<List<ItemMaster>>
            {
                TTLCount = GetRecordclothingCount(strWhere, parameter.ToArray()),
                Data = ItemBLL.getInstance().GetListBycolothPages(strWhere, parameter.ToArray(), pageSize, pageIndex)
            };
			return result;
		    
		}

        /// <summary>
        /// Count over the same clothing query that GetListBycolothPages pages through, so totals
        /// and pages stay consistent.
        /// </summary>
        public int GetRecordclothingCount(string strWhere, SQLiteParameter[] parameter)
        {
            return dal.GetRecordColothingCount(strWhere, parameter);
        }

        #endregion

        #region 是否存在商品名称
        /// <summary>
        /// 是否存在商品名称
        /// </summary>
        /// <param name="itemName"></param>
        /// <returns></returns>
        public bool IsExistItemName(string itemName)
        {
            // Pure pass-through; the existence check itself is done in dal.IsExistItemName.
            return dal.IsExistItemName(itemName);
        }

        #endregion

        #region 根据SKU编码 condition = '@keyword'
        /// <summary>
        /// Matches ItemCode exactly, with no SelfNum or alternate-code lookup, through the clothing
        /// list query. Returns the first hit or null.
        /// </summary>
        public ItemMaster GetModelByclothingKeyword(string strKeyword)
        {
            SQLiteParameter[] parameter = 
			{ 
			    new SQLiteParameter("@ItemCode", DbType.String,50)			
			};
            parameter[0].Value = strKeyword;
            string strWhere = "AND (ItemCode=@ItemCode)";

            List<ItemMaster> lstItemMaster = GetModelclothingList(strWhere, parameter);
            if (lstItemMaster != null && lstItemMaster.Count > 0)
            {
                return lstItemMaster[0];
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 获取服装列表信息

        /// <summary>
        /// 获取服装列表信息
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="parameter"></param>
        public List<ItemMaster> GetModelclothingList(string strWhere, SQLiteParameter[] parameter)
        {
            // Unlike the other lookups, an empty result is returned as whatever
            // dal.DataTableToList yields, not turned into null.
            DataSet ds = dal.GetListColothing(strWhere, parameter);
            return dal.DataTableToList(ds.Tables[0]);
        }
        #endregion

        #region 退货推送   权限模块-退货单查询-单据详情
        /// <summary>
        /// POS-向云端发送退货单  
        /// </summary>
        /// <returns></returns>
        public ResultModel<WaimaiReturnData> PosYunReturn(string strYunReturn)
        {
            // Same reply handling as the other POST methods, but here the caller supplies the JSON
            // body already serialized.
            ResultModel<WaimaiReturnData> dataResult = new ResultModel<WaimaiReturnData>();
            ResultModel<string> result = new ResultModel<string>();

            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (APICommonData.GetInstance().loginToken == null)
            {
                Log.SaveLogByError("PosYunReturn() 获取token失败.");
                dataResult.IsSuccess = false;
                return dataResult;
            }
            // strYunReturn is sent unchanged as the request body to the refund save endpoint.
            result = InvokingAPI.HttpPost(string.Format("{0}/order/refound/save", url),
                APICommonData.GetInstance().ReqestAuthorization, strYunReturn, false);
            dataResult.IsSuccess = result.IsSuccess;
            if (!string.IsNullOrEmpty(result.Data))
            {
                JObject objJson = JObject.Parse(result.Data);
                if (objJson != null)
                {
                    dataResult.Data = new WaimaiReturnData();
                    dataResult.Data.code = objJson["code"].ToString();
                    dataResult.Data.data = objJson["data"] + "";
                    dataResult.Data.msg = objJson["msg"] + "";
                }
            }
            else
            {
                dataResult.Data = new WaimaiReturnData();
                dataResult.Data.code = "2";
                dataResult.Data.data = "";
                dataResult.Data.msg = result.ErrorMessage;
            }
            return dataResult;
        }
        #endregion

        #region 退货申请   权限模块-退货单查询-单据详情
        /// <summary>
        /// POS-向云端申请退货  
        /// </summary>
        /// <returns></returns>
         public ResultModel<WaimaiReturnData> GetYunReturn(string salesNo, string t3dStatus)
        {
            ResultModel<string> result = new ResultModel<string>();
            ResultModel<WaimaiReturnData> dataResut = new ResultModel<WaimaiReturnData>();

            // Fails early with a message when no cloud URL is configured.
            string url = APICommonData.GetInstance().HttpURLYunExchange;
            if (string.IsNullOrEmpty(url))
            {
                dataResut.IsSuccess = false;
                dataResut.ErrorMessage = "请求url为空.";
                return dataResut;
            }
            string authorization = APICommonData.GetInstance().ReqestAuthorization;
            // Requests a refund for salesNo. t3dStatus is passed as-is in the query string.
            result = InvokingAPI.HttpGet(string.Format("{0}/order/refound/applyRefound?salesNo={1}&t3dStatus={2}", url, salesNo, t3dStatus), authorization);

            dataResut.IsSuccess = result.IsSuccess;
            // Data is filled only when the HTTP call succeeded and returned a body. On failure
            // only ErrorMessage is carried over and Data stays null.
            if (result != null && result.IsSuccess)
            {
                if (!string.IsNullOrEmpty(result.Data))
                {
                    JObject objJson = JObject.Parse(result.Data);
                    if (objJson != null)
                    {
                        dataResut.Data = new WaimaiReturnData();
                        dataResut.Data.code = objJson["code"].ToString();
                        dataResut.Data.data = objJson["data"] + "";
                        dataResut.Data.msg = objJson["msg"] + "";
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    dataResut.ErrorMessage = result.ErrorMessage;
                }
            }
            return dataResut;
        }

        #endregion

        #region 获取未上架商品
        /// <summary>
        /// 获取未上架商品
        /// </summary>
        /// <param name="strItemIds"></param>
        /// <returns></returns>
        public List<ItemMaster> GetNoSTKItems(string strItemIds, string itemCode, string strQty, string strCateId)
        {
            // Any exception in building or running the query returns null. That is the same value
            // as "no rows", so callers cannot tell the two apart.
            try
            {
                List<SQLiteParameter> parms = new List<SQLiteParameter>();
                StringBuilder strSql = new StringBuilder();

                // The inner query lists ordinary, non-system, non-deleted items with status 0/3/5.
                // Items with no stock row get Qty 0, and multiplying by 1.000 makes SQLite return
                // Qty as a real value.
                strSql.Append(" SELECT * FROM (SELECT it.Id,it.ItemCode,it.ItemName,it.RetailPrice,it.PurchasePrice,it.SelfNum,it.PYCode, u.UnitName,u.id as Uid,it.Color,it.Size,pc.Id as CateId,pc.CateName,br.BrandName,ifnull(st.Qty, 0) * 1.000 Qty FROM POS_Item it  ");
                strSql.Append("   LEFT JOIN POS_Stock st ON it.Id=st.ItemId LEFT JOIN POS_Unit u ON it.UnitId=u.Id");
                strSql.Append("   LEFT JOIN POS_Category pc ON it.CategoryId = pc.Id LEFT JOIN POS_Brand br ON it.BrandId=br.Id WHERE it.IsSys=0 AND it.IsDelete=0 AND it.ItemType='N' AND it.Status in('0','3','5')) as A ");

                // strItemIds is placed into the NOT IN list as text, so it must be a
                // comma-separated list of id literals.
                string strWhere = string.Format("WHERE Id not IN({0})", strItemIds);
                strSql.Append(strWhere);

                if (!string.IsNullOrEmpty(strCateId))
                {
                    // Filters the wrapped result on the category id that the inner query exposes
                    // as CateId.
                    strSql.Append(" AND CateId = @CateId ");
                    parms.Add(new SQLiteParameter("@CateId", strCateId));
                }
                if (!string.IsNullOrEmpty(itemCode))
                {
                    strSql.Append(" AND (ItemCode like @itemCode ESCAPE '^'  or ItemName like @itemCode ESCAPE '^' or PYCode like @itemCode ESCAPE '^' or SelfNum like @itemCode ESCAPE '^') ");
                    // Substring match on code, name, pinyin code or SelfNum. For example, "tee" is
                    // bound as "%tee%".
                    parms.Add(new SQLiteParameter("@itemCode", "%" + itemCode + "%"));
                }

                // strQty is appended verbatim. It should begin with AND and compare Qty, for
                // example " AND Qty<=0", because it follows the WHERE built above.
                strSql.Append(strQty);  // 匹配库存数量  运算符、 数量字段

                // The query runs directly through SQLHelper instead of a dal method, because the
                // full SELECT text is built here.
                DataSet ds = SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parms.ToArray());
                if (ds != null && ds.Tables.Count > 0)
                {
                    List<ItemMaster> rm = dal.DataTableToList(ds.Tables[0]);
                    if (rm != null && rm.Count > 0)
                    {
                        return rm;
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
            catch 
            {
                return null;
            }
        }
        #endregion

        #region 获取某个商品的库存数量
        /// <summary>
        /// 获取某个商品的库存数量
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public decimal GetListByIdQtyExtend(string ItemId)
        {

            // Unlike the other fragments in this file, this condition has no leading AND.
            string strWhere = string.Empty;
            SQLiteParameter[] parameter = null;

            strWhere = " ItemId=@ItemId";
            parameter = new SQLiteParameter[]
				{
					new SQLiteParameter("@ItemId", DbType.String, 30)			
				};
            // The id is escaped with ReplaceSQLiteCharacters even though it is bound as a
            // parameter.
            parameter[0].Value = Utils.ReplaceSQLiteCharacters(ItemId);

            ResultModel<List<ItemMaster>> result = new ResultModel<List<ItemMaster>>();

            result.Data = ItemBLL.getInstance().GetListByIdQty(strWhere, parameter);
            // Returns the Qty of the first matching row converted with GetDecimal, or 0 when no
            // stock row exists.
            if (result.Data.Count > 0)
            {
                return result.Data[0].Qty.GetDecimal();
            }
            else
            {
                return decimal.Zero;
            }

        }
        #endregion

        #region 获取记录总数
        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int GetRecordCountExtend(string strWhere,SQLiteParameter[] parameter)
        {
            // Pure pass-through to dal.GetRecordCountExtend with the caller's condition and
            // parameters.
            return dal.GetRecordCountExtend(strWhere,parameter);
        }
        #endregion

        #region 门店收货
        /// <summary>
        /// 门店收货-根据输入框的扫码,搜索商品名称
        /// </summary>
        /// <param name="ItemParameterOne"></param>
        /// <param name="ItemParameterTwo"></param>
        /// <param name="ItemParameterThree"></param>
        /// <param name="takeType">面板接口选择类型   列表选择类型</param>
        /// <returns>商品模型</returns>
        public ItemMaster GetByMultiCode(string ItemParameterOne, string ItemParameterTwo, bool ItemParameterThree, string takeType = "1")
        {
            // Both text inputs are escaped first. ItemParameterTwo is later placed into SQL as
            // text, not bound as a parameter.
            ItemParameterOne = Utils.ReplaceSQLiteCharacters(ItemParameterOne);
            ItemParameterTwo = Utils.ReplaceSQLiteCharacters(ItemParameterTwo);
            string strWhere = string.Empty;
            List<SQLiteParameter> parms = new List<SQLiteParameter>();
            // An item code, when given, must match ItemCode exactly.
            if (!string.IsNullOrEmpty(ItemParameterOne))
            {
                strWhere = " AND (ItemCode=@ItemParameterOne) ";
                parms.Add(new SQLiteParameter("@ItemParameterOne", ItemParameterOne));
            }

            // 搜索面板   
            if (ItemParameterThree)
            {
                // The panel filter is skipped when ItemParameterTwo is empty or "0".
                if (!string.IsNullOrEmpty(ItemParameterTwo) && string.Compare(ItemParameterTwo, "0", true) != 0)
                {
                    // takeType picks the kind of filter: "2" brand ids, "3" vendor ids, "1" a
                    // complete condition expression wrapped in parentheses. Any other value adds
                    // nothing.
                    switch (takeType)
                    {
                        case "2":
                            strWhere += " AND BrandId in (" + ItemParameterTwo + ")"; // 所有的品牌 
                            break;
                        case "3":
                            strWhere += " AND VendorId in (" + ItemParameterTwo + ")";  // 所有的供应商
                            break;
                        case "1":
                            strWhere += " AND  ( " + ItemParameterTwo + " )";  // 带条件的类别 
                            break;
                    }
                }
            }
            else if (!string.IsNullOrEmpty(ItemParameterTwo) && string.Compare(ItemParameterTwo, "0", true) != 0)
            {
                // Table-panel mode: ItemParameterTwo is a list of item ids, trimmed and placed
                // into an IN list.
                strWhere += " and ID in (" + ItemParameterTwo.Trim() + ")";  // 表格面板
            }


            List<ItemMaster> lstItemMaster = new List<ItemMaster>();

            // GetCloubListByPage runs the assembled condition with the fixed paging values 2 and
            // 1.
            lstItemMaster = GetCloubListByPage(strWhere, parms.ToArray(), 2, 1);

            // Only the first returned row is used; null when nothing matched.
            if (lstItemMaster != null && lstItemMaster.Count > 0)
            {
                return lstItemMaster[0];
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region 获取商品清单
        /// <summary>
        /// 获取商品清单
        /// </summary>
        public List<ItemMaster> GetItemList(string spuId)
        {
            DataSet ds;
            // With a spuId the list is limited to that SPU. With none, a null condition and null
            // parameters are passed, which asks dal.GetItemList for every item.
            if (!string.IsNullOrEmpty(spuId))
            {
                SQLiteParameter[] parameter ={ 
			    new SQLiteParameter("@SpuId", DbType.String,50)			
			    };
                parameter[0].Value = spuId;
                // The condition refers to column alias a, so it only fits the query inside
                // dal.GetItemList.
                ds = dal.GetItemList(" AND a.SpuId=@SpuId", parameter);
            }
            else
            {
                ds = dal.GetItemList(null, null);
            }
            List<ItemMaster> lstItemMaster = dal.DataTableToList(ds.Tables[0]);
            if (lstItemMaster != null && lstItemMaster.Count > 0)
            {
                return lstItemMaster;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 获取商品清单组别
        /// <summary>
        /// 获取商品清单组别
        /// </summary>
        public List<ItemComBoGroup> GetItemComboGroupList(string spuId)
        {
            // Stays null unless at least one group is found, so an empty result comes back as
            // null.
            List<ItemComBoGroup> lstItemComBoGroup = null;

            SQLiteParameter[] parameter ={ 
			    new SQLiteParameter("@SpuId", DbType.String,50)			
			    };
            parameter[0].Value = spuId;
            // Groups are linked to their parent SPU through refSpuId.
            DataSet ds = dal.GetItemComboGroupList(" AND refSpuId=@SpuId", parameter);
            List<ItemComBoGroup> lstItemComBoGroupTmp = dal.DataTableComboGroupToList(ds.Tables[0]);
            if (lstItemComBoGroupTmp != null && lstItemComBoGroupTmp.Count > 0)
            {
                lstItemComBoGroup = lstItemComBoGroupTmp;

            }
            
            return lstItemComBoGroup;
        }

        /// <summary>
        /// Overload without a filter: an empty condition and null parameters load every combo
        /// group. Again null when there are none.
        /// </summary>
        public List<ItemComBoGroup> GetItemComboGroupList()
        {
            List<ItemComBoGroup> lstItemComBoGroup = null;

            DataSet ds = dal.GetItemComboGroupList("", null);
            List<ItemComBoGroup> lstItemComBoGroupTmp = dal.DataTableComboGroupToList(ds.Tables[0]);
            if (lstItemComBoGroupTmp != null && lstItemComBoGroupTmp.Count > 0)
            {
                lstItemComBoGroup = lstItemComBoGroupTmp;

            }

            return lstItemComBoGroup;
        }

        #endregion

        #region 获取商品清单明细信息
        /// <summary>
        /// 获取商品清单,明细信息
        /// </summary>
        public List<ItemComBo> GetItemComboList(string spuId)
        {    
            SQLiteParameter[] parameter ={ 
			    new SQLiteParameter("@SpuId", DbType.String,50)			
			    };
            parameter[0].Value = spuId;
            // The alias c ties this condition to the query inside dal.GetItemComboList; rows are
            // matched by the parent SPU in refSpuId.
            DataSet ds = dal.GetItemComboList(" AND c.refSpuId=@SpuId", parameter);
            List<ItemComBo> lstItems = dal.DataTableComboToList(ds.Tables[0]);
            if (lstItems != null && lstItems.Count >0 )
            {
                return lstItems;
            } 
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Overload without a filter that loads every combo detail row, or returns null when there
        /// are none.
        /// </summary>
        public List<ItemComBo> GetItemComboList()
        {
            DataSet ds = dal.GetItemComboList("",null);
            List<ItemComBo> lstItems = dal.DataTableComboToList(ds.Tables[0]);
            if (lstItems != null && lstItems.Count > 0)
            {
                return lstItems;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 获取商品加料组
        /// <summary>
        /// 获取商品加料组
        /// </summary>
        public List<ItemAdditionGroupMaster> GetLstAdditionGroup(string spuId)
        {

            DataSet ds = null;

            // With a spuId only that SPU's addition groups are read; otherwise every group is
            // read.
            if (!string.IsNullOrEmpty(spuId))
            {
                SQLiteParameter[] parameter ={ 
			    new SQLiteParameter("@SpuId", DbType.String,50)			
			    };
                parameter[0].Value = spuId;
                ds = dal.GetLstAdditionGroup(" AND refSpuId=@SpuId", parameter);
            }
            else
            {
                ds = dal.GetLstAdditionGroup("", null);
            }
            // Rows are mapped to ItemAdditionGroupMaster; an empty result becomes null.
            List<ItemAdditionGroupMaster> LstGroup = dal.DataTableAdditionGroupToList(ds.Tables[0]);
            if (LstGroup != null && LstGroup.Count > 0)
            {
              return LstGroup;  
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 获取商品加料
        /// <summary>
        /// 获取商品加料
        /// </summary>
        public List<ItemAdditionMaster> GetLstAddition(string spuId)
        {
            DataSet ds = null;

            // Same pattern as GetLstAdditionGroup, but for individual addition rows linked through
            // refSpuId.
            if (!string.IsNullOrEmpty(spuId))
            {
                SQLiteParameter[] parameter ={ 
			    new SQLiteParameter("@SpuId", DbType.String,50)			
			    };
                parameter[0].Value = spuId; 
                ds = dal.GetLstAddition(" AND refSpuId=@SpuId", parameter);
            }
            else
            {
                ds = dal.GetLstAddition("", null);
            }
            List<ItemAdditionMaster> LstGroup = dal.DataTableAdditionToList(ds.Tables[0]);
            if (LstGroup != null && LstGroup.Count > 0)
            {
                return LstGroup;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 根据SKUID获取Model
        /// <summary>
        /// 根据SKUID获取Model
        /// </summary>
        public List<ItemMaster> GetSpecificationItem(string spuid)
        {
            SQLiteParameter[] parameter ={ 
			    new SQLiteParameter("@spuid", DbType.String,50)			
			    };
            parameter[0].Value = spuid;
            // Filters on spuId, so it returns every specification item of one SPU, not a single
            // SKU.
            DataSet ds = dal.GetSpecificationItem(" AND spuId=@spuid", parameter);
            List<ItemMaster> lstItemMaster = dal.DataTableToList(ds.Tables[0]);
            if (lstItemMaster != null && lstItemMaster.Count > 0)
            {
                return lstItemMaster;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 根据Id获取信息
        /// <summary>
        /// 根据Id获取信息
        /// </summary>
        public List<ItemMaster> GetItemInfoById(List<string> ids)
        {
            // Builds one named parameter per id (@Id0, @Id1, …) so no id is placed in the SQL
            // text. A null id is bound as "".
            List<SQLiteParameter> parameter = new List<SQLiteParameter>();
            List<string> paramNames = new List<string>();
            for (int i = 0; i < ids.Count; i++)
            {
                paramNames.Add("@Id" + i);
                parameter.Add(new SQLiteParameter("@Id" + i, ids[i] ?? ""));
            }
            // An empty id list still gets one @Id0 bound to "", so the IN list is never empty and
            // only matches items whose id is "".
            if (paramNames.Count == 0)
            {
                paramNames.Add("@Id0");
                parameter.Add(new SQLiteParameter("@Id0", ""));
            }
            // For ids ["a","b"], the condition becomes " AND I.id in (@Id0,@Id1)" with @Id0="a"
            // and @Id1="b".
            string strId = string.Join(",", paramNames);
            DataSet ds = dal.GetItemInfoById(" AND I.id in (" + strId + ")", parameter.ToArray());
            List<ItemMaster> lstItemMaster = dal.DataTableToList(ds.Tables[0]);
            if (lstItemMaster != null && lstItemMaster.Count > 0)
            {
                return lstItemMaster;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region 获取规格名称
        /// <summary>
        /// 获取规格名称
        /// </summary>
        /// <returns></returns>
        public string GetStoreParam()
        {
            StringBuilder strSql = new StringBuilder();
            // Reads the store parameter stored under the key BaseItemDefinedTitle. The SQL has no
            // parameters, so null is passed below.
            strSql.Append(string.Format("SELECT ParamValue FROM POS_StoreParam WHERE ParamKey='BaseItemDefinedTitle';"));

            object objResult = SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strSql.ToString(), null);
            // Returns null when no row exists for that key; otherwise the value as a string.
            if (objResult == null)
            {
                return null;
            }
            return objResult.ToString();
        }
        #endregion

        #region 生成规格编码
        /// <summary>
        /// 生成规格编码
        /// </summary>
        /// <returns></returns>
        public int GetSpecificationItemCode()
        {
            // Generating the next specification code is handed entirely to
            // dal.GetSpecificationItemCode.
            return dal.GetSpecificationItemCode();
        }

        #endregion
    }


}
