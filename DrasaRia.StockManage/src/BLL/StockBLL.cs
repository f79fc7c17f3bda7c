/*
 * Serves point-of-sale stock data from two sources: local SQLite stock tables through StockDAL,
 * and remote HTTP endpoints through HttpPostBLL and InvokingAPI. The three GetReSultModel
 * overloads clean their text filters and fetch a count and a page. They fetch grand totals only on
 * the last page of a multi-page result, and pass everything to SetCountRow. GetOnlineStockByIds
 * writes the quantities it receives back into the local POS_Stock table, so later local queries
 * reflect them. The remaining methods either forward to the DAL or build query-string and JSON
 * inputs for the remote calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DrasaRia.TData;
using System.Data;
using System.Data.SQLite;
using DrasaRia.Common;
using DrasaRia.API;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrasaRia.StockManage.BLL
{
    public class StockBLL
    {
        private static StockBLL instance = null;
        private readonly DAL.StockDAL dal = new DAL.StockDAL();

        #region SingleTon
        private StockBLL() { }
        /// <summary>
        /// The private constructor plus lazy creation here give one shared instance, and therefore
        /// one shared DAL, for all callers.
        /// </summary>
        public static StockBLL GetInstance()
        {
            if (instance == null)
            {
                instance = new StockBLL();
            }
            return instance;
        }
        #endregion SingleTon

        /// <summary>
        /// 若对应门店下商品不存在，则添加门店库存记录
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand Add(Entity.StockMaster model)
        {
            DBSQLCommand cmd = dal.Add(model);
            return cmd;
        }
      

        /// <summary>
        /// 更新一条库存记录
        /// </summary>
        /// <param name="model"></param>
        public ResultModel<string> Update(Entity.StockMaster model)
        {
            ResultModel<string> result = new ResultModel<string>();
            // Unlike the adjustment-type BLL, no validation runs before the DAL update; IsSuccess
            // simply mirrors the DAL's return value.
            bool ret = dal.Update(model);
            result.IsSuccess = ret;
            return result;
        }

        #region GetResultMoudle方法
        /// <summary>
        /// 检索库存
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="brandId"></param>
        /// <param name="itemTypeId"></param>
        /// <param name="exculdeZero"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageIndex"></param>
        /// <param name="stockA"></param>
        /// <param name="stockB"></param>
        /// <param name="stockC"></param>
        /// <param name="VendorId"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetReSultModel(string nameOrCode, string brandId, string itemTypeId, bool exculdeZero, int PageSize, int PageIndex, string stockA, string stockB, string stockC, string VendorId)
        {
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            brandId = Utils.ReplaceSQLiteCharacters(brandId);
            itemTypeId = Utils.ReplaceSQLiteCharacters(itemTypeId);
            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The literal false given to the count matches the false that GetStockListByPage
            // passes to the page query, so both use the same DAL variant with the same cleaned
            // filters.
            result.TTLCount = dal.GetStockRecordCount(nameOrCode, brandId, itemTypeId, exculdeZero, false, stockA, stockB, stockC, VendorId);
            result.Data = GetInstance().GetStockListByPage(nameOrCode, brandId, itemTypeId, exculdeZero, PageSize, PageIndex, stockA, stockB, stockC, VendorId);
            DataTable dtTotal = null;
            // With PageSize 50 and 120 rows, page 3 (150 >= 120) loads grand totals, while pages 1
            // and 2 leave dtTotal null.
            if (PageSize * PageIndex >= result.TTLCount && PageIndex > 1)//当取得多页数据时并且有等于情况（即为最后一条数据时），要加上总计列
            {
                dtTotal = GetInstance().dal.GetStockTotalCount(nameOrCode, brandId, itemTypeId, exculdeZero);
            }

            // A database NULL reads as DBNull, whose ToString is empty, so the empty-string test
            // is what catches it. Each such cell becomes 0.0 before the table goes to SetCountRow
            // with RetailPriceTotal among the total columns.
            if (result.Data.Tables[0] != null && result.Data.Tables[0].Rows.Count > 0)//以备某些查询的零售价总和为空的情况，不能得到值
            {
                for (int i = 0; i < result.Data.Tables[0].Rows.Count; i++)
                {
                    if (result.Data.Tables[0].Rows[i]["RetailPriceTotal"] == null || result.Data.Tables[0].Rows[i]["RetailPriceTotal"].ToString() == "")
                    {
                        result.Data.Tables[0].Rows[i]["RetailPriceTotal"] = 0.0;
                    }
                }
            }

            // ItemCode is the column given for the summary labels, and the five listed columns are
            // the ones named for totals.
            Utils.SetCountRow(PageSize, PageIndex, result.TTLCount, result.Data.Tables[0], dtTotal, "ItemCode", new string[] { "Qty", "PurchasePrice", "ItemCost", "RetailPrice", "RetailPriceTotal" });
            return result;
        }

        /// <summary>
        /// 合并商品库存查询
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="itemTypeId"></param>
        /// <param name="PageSize"></param>
        /// <param name="PageIndex"></param>
        /// <param name="stockA"></param>
        /// <param name="stockB"></param>
        /// <param name="stockC"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetReSultModel(string nameOrCode, string itemTypeId, int PageSize, int PageIndex, string stockA, string stockB, string stockC)
        {
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            itemTypeId = Utils.ReplaceSQLiteCharacters(itemTypeId);
            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // Merged-item variant: it filters by name or code, item type and the three stock
            // arguments, with summary labels in comboItemCode and totals for commealQty and qty.
            result.TTLCount = dal.GetStockRecordCount(nameOrCode, itemTypeId, stockA, stockB, stockC);
            result.Data = GetInstance().GetStockListByPage(nameOrCode, itemTypeId, PageSize, PageIndex, stockA, stockB, stockC);
            DataTable dtTotal = null;
            if (PageSize * PageIndex >= result.TTLCount && PageIndex > 1)//当取得多页数据时并且有等于情况（即为最后一条数据时），要加上总计列
            {
                dtTotal = GetInstance().dal.GetStockTotalCount(nameOrCode, itemTypeId);
            }
            Utils.SetCountRow(PageSize, PageIndex, result.TTLCount, result.Data.Tables[0], dtTotal, "comboItemCode", new string[] { "commealQty", "qty" });
            return result;
        }

        /// <summary>
        /// 库存查询
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="brandId"></param>
        /// <param name="itemTypeId"></param>
        /// <param name="selectIndex">0代表全部 1代表有库存记录的 2代表零库存的</param>
        /// <param name="PageSize"></param>
        /// <param name="PageIndex"></param>
        /// <returns></returns>
        public ResultModel<DataSet> GetReSultModel(string nameOrCode, string brandId, string itemTypeId, int selectIndex, int PageSize, int PageIndex)
        {
            nameOrCode = Utils.ReplaceSQLiteCharacters(nameOrCode);
            brandId = Utils.ReplaceSQLiteCharacters(brandId);
            itemTypeId = Utils.ReplaceSQLiteCharacters(itemTypeId);
            ResultModel<DataSet> result = new ResultModel<DataSet>();
            // The same selectIndex reaches the count, page and totals queries, so the totals cover
            // the same filtered set as the page.
            result.TTLCount = dal.GetStockRecordCount(nameOrCode, brandId, itemTypeId, selectIndex, true);
            result.Data = GetInstance().GetStockListByPage(nameOrCode, brandId, itemTypeId, selectIndex, PageSize, PageIndex);
            DataTable dtTotal = null;
            if (PageSize * PageIndex >= result.TTLCount && PageIndex > 1)//当取得多页数据时并且有等于情况（即为最后一条数据时），要加上总计列
            {
                dtTotal = GetInstance().dal.GetStockTotalCount(nameOrCode, brandId, itemTypeId, selectIndex);
            }

            Utils.SetCountRow(PageSize, PageIndex, result.TTLCount, result.Data.Tables[0], dtTotal, "ItemCode", new string[] { "Qty" });
            return result;
        }

        #endregion GetResultMoudle方法
        /// <summary>
        /// 查找一条库存记录
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public Entity.StockMaster GetModel(string Id)
        {
            SQLiteParameter[] parameter ={
                                      new SQLiteParameter("@Id",DbType.String,50)
                                      };
            parameter[0].Value = Id;
            // Returns the first mapped row, or null when no row matches or the mapped list is
            // empty.
            DataSet ds = dal.GetList(" AND Id=@Id", parameter);
            List<Entity.StockMaster> lst = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                lst = dal.DataTableToList(ds.Tables[0]);
                if (lst != null && lst.Count > 0)
                {
                    return lst[0];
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
        /// 根据商品编号获取对应的库存记录
        /// </summary>
        /// <param name="itemCode">商品编号</param>
        /// <returns></returns>
        public Entity.StockMaster GetModelItemCode(string itemCode)
        {
            SQLiteParameter[] parameter ={
                                      new SQLiteParameter("@ItemCode",DbType.String,50)
                                      };
            parameter[0].Value = itemCode;
            // Rows come from GetListItemCode and are mapped with the generic
            // JsonFile<StockMaster>.DataTableToList rather than the DAL mapper used by GetModel;
            // returns the first row or null.
            DataSet ds = dal.GetListItemCode(" AND ItemCode=@ItemCode", parameter);
            List<Entity.StockMaster> lst = null;
            if (ds != null && ds.Tables[0] != null && ds.Tables[0].Rows.Count > 0)
            {
                lst = JsonFile<Entity.StockMaster>.DataTableToList(ds.Tables[0]);
                if (lst != null && lst.Count > 0)
                {
                    return lst[0];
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

        #region List & Page分页方法
        public DataSet GetList(string strWhere, System.Data.SQLite.SQLiteParameter[] parameter)
        {
            return dal.GetList(strWhere, parameter);
        }

        public int GetRecordCount(string strWhere, System.Data.SQLite.SQLiteParameter[] parameter)
        {
            return dal.GetRecordCount(strWhere, parameter);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Entity.StockMaster> GetModelList(string strWhere, System.Data.SQLite.SQLiteParameter[] parameter)
        {
            DataSet ds = dal.GetList(strWhere, parameter);
            // No null or empty-table check here, unlike DataTableToList.
            return dal.DataTableToList(ds.Tables[0]);
        }

        public List<Entity.StockMaster> GetListByPage(string strWhere, System.Data.SQLite.SQLiteParameter[] parameter, int pageSize, int pageIndex)
        {
            DataSet ds = dal.GetListByPage(strWhere, parameter, pageSize, pageIndex);
            return DataTableToList(ds.Tables[0]);
        }

        public DataSet GetStockListByPage(string nameOrCode, string brandId, string itemTypeId, bool exculdeZero, int pageSize, int pageIndex, string stockA, string stockB, string stockC, string VendorId)
        {
            DataSet dsResult = dal.GetStockListByPage(nameOrCode, brandId, itemTypeId, exculdeZero, pageSize, pageIndex, false, stockA, stockB, stockC, VendorId);
            return dsResult;
        }

        /// <summary>
        /// 获取库存列表数据
        /// </summary>
        /// <param name="nameOrCode"></param>
        /// <param name="brandId"></param>
        /// <param name="itemTypeId"></param>
        /// <param name="index"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public DataSet GetStockListByPage(string nameOrCode, string brandId, string itemTypeId, int index, int pageSize, int pageIndex)
        {
            // Passes true as the DAL flag, as the third GetReSultModel does for its count. The
            // exclude-zero overload passes false.
            DataSet dsResult = dal.GetStockListByPage(nameOrCode, brandId, itemTypeId, index, pageSize, pageIndex, true);
            return dsResult;
        }


        public DataSet GetStockListByPage(string nameOrCode, string itemTypeId, int pageSize, int pageIndex, string stockA, string stockB, string stockC)
        {
            DataSet dsResult = dal.GetStockListByPage(nameOrCode, itemTypeId, pageSize, pageIndex, stockA, stockB, stockC);
            return dsResult;
        }


        /// <summary>
        /// 将数据集全部转化为模型
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<Entity.StockMaster> DataTableToList(DataTable dt)
        {
            List<Entity.StockMaster> modelList = new List<Entity.StockMaster>();
            // A null or row-less table gives an empty list without calling the DAL.
            if (dt != null && dt.Rows.Count > 0)
            {
                modelList = dal.DataTableToList(dt);
            }
            return modelList;
        }
        #endregion List & Page分页方法

        /// <summary>
        /// 库存及字段列表
        /// </summary>
        /// <param name="categoryIds"></param>
        /// <param name="strKeyword"></param>
        /// <param name="ExcludeZeroStock"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <param name="ItemStatus"></param>
        /// <returns></returns>
        public ResultModel<DataTable> GetDataSetByStock(string categoryIds, string strKeyword, bool ExcludeZeroStock, int pageSize, int pageIndex, string ItemStatus)
        {
            ResultModel<DataTable> resultModel = new ResultModel<DataTable>();
            List<SQLiteParameter> lstParameter = new List<SQLiteParameter>();
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(strKeyword))
            {
                // The keyword is matched as a substring against five columns; only the ItemCode
                // and ItemName conditions declare ^ as the LIKE escape character.
                strWhere = " AND (ItemCode like @keyword ESCAPE '^' or ItemName like @keyword ESCAPE '^' or PYCode like @keyword or SelfNum like @keyword or spuCode like @keyword)   ";

                lstParameter.Add(new SQLiteParameter("@keyword", "%" + Utils.ReplaceSQLiteCharacters(strKeyword) + "%"));
            }

            if (ExcludeZeroStock)
            {
                // Qty<>0 keeps negative quantities as well as positive ones when zero stock is
                // excluded.
                strWhere += " AND Qty<>0 ";
            }

            if (!string.IsNullOrEmpty(categoryIds))
            {
                strWhere += " AND K.CategoryId in (@categoryId)";
                lstParameter.Add(new SQLiteParameter("@categoryId", Utils.ReplaceSQLiteCharacters(categoryIds)));
            }
            if (!string.IsNullOrEmpty(ItemStatus))
            {
                strWhere += " AND Status = @Status ";
                lstParameter.Add(new SQLiteParameter("@Status", ItemStatus));
            };

            // The count comes from GetRecordCount and the rows from GetStockTableByPage. Both
            // receive the same fragment and parameters, and only the first table of the page
            // result is returned.
            resultModel.TTLCount = GetRecordCount(strWhere, lstParameter.ToArray());
            resultModel.Data = dal.GetStockTableByPage(strWhere, lstParameter.ToArray(), pageSize, pageIndex).Tables[0];
            return resultModel;
        }

        public ResultModel<ResultComData> Getinfobyinterface(string storeIds, string categoryIds, string strKeyword, bool ExcludeZeroStock, int pageSize, int pageIndex, string staffCode, string itemStatus, string strIsExactQry)
        {
            // Builds a query-string fragment: keyword "abc", status "1" and exact flag "1" give
            // "&param=abc&status=1&isExactQry=1". With no keyword, the fragment starts at &status.
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(strKeyword))
            {
                strWhere = string.Format("{0}", strKeyword);
            }
            if (!string.IsNullOrEmpty(strWhere))
            {
                strWhere = string.Format("&param={0}", strWhere);
            }
            if (!string.IsNullOrEmpty(itemStatus))
            {
                strWhere += string.Format("&status={0}", itemStatus);
            }
            //商品启用精准查询
            if (!string.IsNullOrEmpty(strIsExactQry))
            {
                strWhere += string.Format("&isExactQry={0}", strIsExactQry);
            }

            // ExcludeZeroStock is sent as the lowercase text "true" or "false", and the paging
            // numbers as strings.
            return DrasaRia.API.HttpPostBLL.Getinfobyinterface(storeIds, categoryIds, strWhere, ExcludeZeroStock.ToString().ToLower(), pageSize.ToString(), pageIndex.ToString(), staffCode);

        }

        public ResultModel<ResultComData> GetSvPosItems(string storeId, string strKeyword, int pageSize, int pageIndex, string categoryId)
        {
            string strWhere = string.Empty;
            if (!string.IsNullOrEmpty(strKeyword))
            {
                strWhere = string.Format("{0}", strKeyword);
            }
            if (!string.IsNullOrEmpty(strWhere))
            {
                // Only the keyword goes into this fragment, as "&param=..."; the category id is
                // passed separately to GetSvPosItems.
                strWhere = string.Format("&param={0}", strWhere);
            }

            return DrasaRia.API.HttpPostBLL.GetSvPosItems(storeId, strWhere, pageSize.ToString(), pageIndex.ToString(), categoryId);

        }


        #region GetOnlineStockByIds在线库存取得

        /// <summary>
        /// 根据商品取得在线库存信息
        /// </summary>
        /// <param name="storeIds"></param>
        /// <param name="lstItemId"></param>
        /// <param name="isErrorNoCheck">库存失败时，不做任何检查为true;库存失败时，设置库存为(int.MaxValue)为false，</param>
        /// <returns></returns>
        public List<Entity.StockOnlineMaster> GetOnlineStockByIds(string storeIds, List<string> lstItemId, bool isErrorNoCheck = true)
        {
            List<Entity.StockOnlineMaster> lstStock = new List<Entity.StockOnlineMaster>();
            ResultModel<string> resultModel = new ResultModel<string>();

            // The base URL and authorization come from the shared APICommonData instance. The
            // request body is a JSON object holding the store id and the list of requested item
            // ids.
            string Url = DrasaRia.API.APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = DrasaRia.API.APICommonData.GetInstance().ReqestAuthorization;

            //----------创建Post请求的参数
            JObject jsonObj = new JObject();
            jsonObj.Add(new JProperty("storeId", storeIds));
            jsonObj.Add(new JProperty("itemIdList", lstItemId));
            string strPost = jsonObj.ToString();
            resultModel = InvokingAPI.HttpPostBase(String.Format(@"{0}/api/posStock/queryMyStockInfo", Url), authorization, strPost, "", 1, false);//消费APi请求

            if (resultModel.IsSuccess)
            {
                string strData = resultModel.Data;
                if (!string.IsNullOrEmpty(strData))
                {
                    DrasaRia.Common.JsonFile<Entity.StockOnlineResult> objResult = new DrasaRia.Common.JsonFile<Entity.StockOnlineResult>();
                    Entity.StockOnlineResult modelResult = objResult.GetInstanceByStr(strData);
                    // Only a parsed response with code "0" supplies stock. Any other code, or an
                    // empty body, leaves the empty list in place even though the HTTP call
                    // succeeded.
                    if (modelResult != null && modelResult.code == "0")
                    {
                        lstStock = modelResult.data;
                    }
                }
                // Received quantities are written to local POS_Stock, so the returned list and the
                // local table agree. If a code "0" response carried no data, lstStock is null and
                // is returned as null.
                if (lstStock != null && lstStock.Count > 0)//添加到数据库
                {
                    UpdateLocalStockByOnline(lstStock);
                }
            }
            else//失败时，表示不限制库存
            {
                // With the default isErrorNoCheck true, a failed call returns an empty list. With
                // false, each requested item comes back with qty int.MaxValue, the largest value
                // an int quantity can take.
                if (!isErrorNoCheck)
                {
                    // On failure one entry per requested item is created and set to the maximum.
                    if (lstItemId != null)
                    {
                        lstItemId.ForEach(id => lstStock.Add(new Entity.StockOnlineMaster { itemId = id }));
                    }
                    lstStock.ForEach(p =>
                    {
                        int IN_MAX = int.MaxValue;
                        p.qty = IN_MAX;
                    });
                }
            }
            return lstStock;
        }

        /// <summary>
        /// 在线使用和修改本地库存
        /// </summary>
        /// <param name="lstOnline"></param>
        public void UpdateLocalStockByOnline(List<Entity.StockOnlineMaster> lstOnline)
        {
            // Each item adds one UPDATE whose parameter names carry its position. Two items give
            // @Id0/@Qty0/@GitQty0 and @Id1/@Qty1/@GitQty1, so no names collide in the combined
            // statement.
            StringBuilder strBuilder = new StringBuilder();
            List<SQLiteParameter> lstParameter = new List<SQLiteParameter>();
            int index = 0;
            foreach (var item in lstOnline)
            {
                // The local row is found by matching the online itemId against the ID column.
                strBuilder.AppendFormat("UPDATE POS_Stock SET Qty=@Qty{0},GitQty=@GitQty{0} WHERE ID=@Id{0}; ", index);
                lstParameter.Add(new SQLiteParameter("@Id" + index, item.itemId));
                // Missing qty or gitQty values are stored as 0 through GetValueOrDefault.
                lstParameter.Add(new SQLiteParameter("@Qty" + index, item.qty.GetValueOrDefault()));
                lstParameter.Add(new SQLiteParameter("@GitQty" + index, item.gitQty.GetValueOrDefault()));
                index++;
            }
            // An empty list builds no SQL, so nothing is executed; otherwise the whole batch of
            // updates goes out in one ExecuteScalar call.
            if (!string.IsNullOrEmpty(strBuilder.ToString()))
            {
                SQLHelper.GetInstance().GetSQLHelper().ExecuteScalar(strBuilder.ToString(), lstParameter.ToArray());
            }
        }
        #endregion GetOnlineStockByIds在线库存取得

        public ResultModel<ReternStock> GetStoreStockFZList(string storeId, string spuCode)
        {
            ResultModel<string> resultModel = new ResultModel<string>();

            string Url = APICommonData.GetInstance().HttpURLYunExchange;
            string authorization = APICommonData.GetInstance().ReqestAuthorization;

            // storeId and spuCode are inserted into the query string exactly as given.
            resultModel = InvokingAPI.HttpGet(string.Format("{0}/api/posItemspu/getChainStoreItemStock?storeId={1}&spuCode={2}", Url, storeId, spuCode), authorization);

            ResultModel<ReternStock> result = new ResultModel<ReternStock>();
            // IsSuccess is copied straight from the HTTP result. Data stays null when the call
            // fails or the body is empty, and an error message is copied only on failure.
            result.IsSuccess = resultModel.IsSuccess;
            ReternStock rStock = null;
            if (resultModel != null && resultModel.IsSuccess)
            {
                if (!string.IsNullOrEmpty(resultModel.Data))
                {
                    rStock = new DrasaRia.Common.JsonFile<ReternStock>().GetInstanceByStr(resultModel.Data.ToString());
                }
            }
            else if (!string.IsNullOrEmpty(resultModel.ErrorMessage))
            {
                result.ErrorMessage = resultModel.ErrorMessage;
            }
            result.Data = rStock;
            return result;
        }

        private static ResultComDataBinDing GetResultComDataOne(JObject jsonObj)
        {
            ResultComDataBinDing resultComData = new ResultComDataBinDing();
            // jsonObj must contain code, because a missing key makes the indexer return null and
            // ToString throw. Code "0" copies data and code as text.
            if (jsonObj["code"].ToString() == "0")//成功
            {
                resultComData.data = jsonObj["data"].ToString();
                resultComData.code = jsonObj["code"].ToString();
            }
            else
            {
                // Any other code is normalised to "1", and msg is read only when an errorCode
                // property is present.
                if (jsonObj.Property("errorCode") != null)
                {
                    resultComData.msg = jsonObj["msg"].ToString();
                }
                resultComData.code = "1";
            }
            return resultComData;
        }
    }   
}
