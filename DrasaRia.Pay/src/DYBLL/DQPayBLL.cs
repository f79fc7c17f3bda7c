/*
 * Builds JSON bodies for the "danquan" route of the cloud exchange service and sends them through
 * DYPayBLL.Post, so replies get the same code, msg and data handling as the douyin calls.
 * DQprepare looks up one coupon by code or bar code, and DQConsume redeems lists of codes and bar
 * codes for a cashier.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace DrasaRia.Pay.DYBLL
{
    // 蛋券:经云交换服务查券、核销(券码或条码二选一)
    public class DQPayBLL
    {
        public static ReturnDQPrepare<DQPrepareData> DQprepare(string code, string barCode, string storeId)
        {
            JObject paramObj = new JObject();
            paramObj["storeId"] = storeId;
            paramObj["code"] = code;
            paramObj["barCode"] = barCode;
            // Both keys are always sent, and a null code or barCode becomes a JSON null rather
            // than being left out. This calls the internal Post directly, so the log name has no
            // douyin prefix.
            return DYPayBLL.Post<ReturnDQPrepare<DQPrepareData>>("danquan", "prepare", paramObj, "蛋券查询券信息");
        }

        public static ReturnDQPrepare<bool> DQConsume(string storeId, List<string> lstCodes, List<string> lstBarCodes, string cashierId, string cashierCode, string cashierName)
        {
            JObject paramObj = new JObject();
            paramObj["storeId"] = storeId;
            paramObj["codes"] = new JArray(lstCodes);
            paramObj["barCodes"] = new JArray(lstBarCodes);
            paramObj["cashierId"] = cashierId;
            paramObj["cashierCode"] = cashierCode;
            paramObj["cashierName"] = cashierName;
            // data is typed as bool, so the reply's data field has to be a boolean for
            // deserialization to succeed.
            return DYPayBLL.Post<ReturnDQPrepare<bool>>("danquan", "consume", paramObj, "蛋券核销券");
        }
    }

    /// <summary>
    /// Adds no members and reuses the code, msg and data shape of ReturnDYPrepareMaster.
    /// </summary>
    public class ReturnDQPrepare<T> : ReturnDYPrepareMaster<T>
    {
    }

    public class DQPrepareData
    {
        public string ticketID { get; set; }
        public string ticketBarCode { get; set; }
        public string ticketSeqNumber { get; set; }
        public string ticketType { get; set; }
        public decimal? ticketAmount { get; set; }
        public string ticketEffectedDate { get; set; }
        public int isUse { get; set; }
        public string goodsName { get; set; }
        public string goodsNumber { get; set; }
    }
}
