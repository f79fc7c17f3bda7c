/*
 * Keeps a print counter and item status in the local database and reads limit-promotion data, both
 * from the local tables and from the remote exchange API. WMPrintUpdate runs its update at once
 * through LogHelper's SQL helper. SpuStatusUpdate only builds a command for the caller to run.
 * GetLimitItems reads local promotion rows that match usable item rows. GetItemLimitProm fetches
 * one promotion over HTTP using the shared APICommonData token and base URL, and returns null on
 * every failure path.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DrasaRia.ResultModel;
using DrasaRia.Common;
using DrasaRia.TData;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TLog;
using DrasaRia.API;
using System.Text;
using Newtonsoft.Json.Linq;

namespace DrasaRia.ItemManage.DAL
{
    /// <summary>
    /// 超市品类
    /// </summary>
    public partial class ItemDAL
    {
        #region 物码打印
        /// <summary>
        /// Adds one to printNum on each POS_WMPrint_Log row with printType 2 and this order number.
        /// Returns true when at least one row changed and false when none matched, for example an
        /// unknown order number.
        /// </summary>
        public bool WMPrintUpdate(string orderNo)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update POS_WMPrint_Log set printNum = printNum + 1 where printType=2 AND orderNo = @orderNo");
            SQLiteParameter[] parameters = {
			  new SQLiteParameter("@orderNo", DbType.String, 50)			 };
            parameters[0].Value = orderNo;

            // The update goes through LogHelper's SQL helper, while GetLimitItems in this class
            // reads through SQLHelper.
            if (LogHelper.GetInstance().GetSQLHelper().ExecuteNonQuery(strSql.ToString(), parameters) > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 审核拒绝状态处理
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public DBSQLCommand SpuStatusUpdate(ItemSpuMaster model, string Status)
        {
            // Nothing is executed here; the returned Sql and Parameters must be run by the caller.
            // Status is bound with a declared length of 1.
            DBSQLCommand m_SQLResult = new DBSQLCommand();
            StringBuilder strBuilder = new StringBuilder();

            strBuilder.Append("update POS_Item set ");
            strBuilder.Append(" Status = @Status  ");
            strBuilder.Append(" where SpuId=@SpuId  ");

            SQLiteParameter[] parameters = {
			  new SQLiteParameter("@SpuId", DbType.String, 50),
			  new SQLiteParameter("@Status", DbType.String, 1)};
            // model.Id is compared with the SpuId column, so every POS_Item row of that SPU gets
            // the new status.
            parameters[0].Value = model.Id;
            parameters[1].Value = Status;

            m_SQLResult.Sql = strBuilder.ToString();
            m_SQLResult.Parameters = parameters;
            return m_SQLResult;
        }
        /// <summary>
        /// 获取本地商品表中有的适用商品活动
        /// 查询活动中商品是否存在商品档案中
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataSet GetLimitItems(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The inner join drops promotion rows with no matching item, and rows where either
            // side is deleted or the item status is outside '0', '3' and '5'. "where 1=1" lets the
            // optional filter be appended with " and".
            strSql.Append(@" SELECT * FROM (
                                       SELECT lt.*,t.ItemCode,t.ItemName From pos_item_limitprom lt INNER JOIN POS_Item t on lt.itemId=t.id and lt.isDelete=0 and t.IsDelete=0 and t.Status in('0','3','5')                      
                                    ) K  where 1=1 ");
            SQLiteParameter[] parameters = null;
            if (!string.IsNullOrEmpty(strWhere))
            {
                List<SQLiteParameter> paramlist = new List<SQLiteParameter>();
                // strWhere holds the promotion code itself, not SQL text, and is bound as
                // @itemProm. When it is empty, parameters stays null and every joined row is
                // returned.
                string itemPromCode = string.Format("{0}", strWhere);
                paramlist.Add(new SQLiteParameter("@itemProm", itemPromCode));
                string whereItemPromCode = " and itemPromCode=@itemProm ";
                strSql.Append(whereItemPromCode);
                parameters = paramlist.ToArray();
            }
            return SQLHelper.GetInstance().GetSQLHelper().ExecuteDataSet(strSql.ToString(), parameters);
        }
        /// <summary>
        /// 按促销编码获取商家平台促销方式
        /// </summary>
        /// <returns></returns>
        public ItemLimitProm GetItemLimitProm(string stroreId, string itemPromCode)
        {
            ItemLimitProm itemLimitRequest = null;
            ResultModel<string> resultModel = new ResultModel<string>();
            string httpUrl = APICommonData.GetInstance().HttpURLYunExchange;
            // Without a login token the method logs the failure and returns null before any
            // request is made.
            if (APICommonData.GetInstance().loginToken == null)
            {              
                Log.SaveLogByError("getByItemPromCode() 获取token失败.");
                return itemLimitRequest;
            }
            try
            {
                resultModel = InvokingAPI.HttpGet(httpUrl + string.Format("/api/posItemLimitprom/getByItemPromCode?storeId={0}&itemPromCode={1}", stroreId, itemPromCode), APICommonData.GetInstance().ReqestAuthorization);               
                if (!string.IsNullOrEmpty(resultModel.Data))
                {
                    // A missing "code" key makes ToString throw; the empty catch then turns that
                    // into a null result.
                    Newtonsoft.Json.Linq.JObject objRes = JObject.Parse(resultModel.Data);
                    if (objRes != null)
                    {
                        string resultcode = objRes["code"].ToString();//接口 0 为成功
                        // Adding "" turns a missing data or msg key into an empty string rather
                        // than null, so the IsNullOrEmpty checks below cover both cases.
                        string resultdata = objRes["data"] + "";//接口数据
                        string resultmsg = objRes["msg"] + "";
                        if (!string.IsNullOrEmpty(resultmsg))
                        {
                            Log.SaveLogByAPI(resultmsg);
                        }
                        // An object is built only when code is "0" and data is non-empty; any
                        // other response leaves the result null.
                        if (resultcode.Equals("0") && !string.IsNullOrEmpty(resultdata))//请求接口成功
                        {
                            itemLimitRequest = new JsonFile<ItemLimitProm>().GetInstanceByStr(resultdata);
                        }
                    }
                }
            }
            catch
            {
            }
            return itemLimitRequest;
        }
    }
}
