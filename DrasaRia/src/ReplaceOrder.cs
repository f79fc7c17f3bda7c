using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.TBLog;

namespace DrasaRia
{
    //断网订单逻辑
    public class ReplaceOrder
    {
        /// <summary>
        /// 断网情况下
        /// </summary>
        /// <param name="salesCommonMaster"></param>
        /// <param name="payCode"></param>
        /// <param name="currentPayAmt"></param>
        /// <param name="fileName"></param>
        /// <param name="payAuthCode"></param>
        public static void ReplaceSavePutOrder(SalesCommonMaster salesCommonMaster, string payCode,
            decimal currentPayAmt, string fileName, string payAuthCode = "")
        {
            // The order's tableName is passed as payOrderId, so the saved record's OrderId and
            // PayReturnNo both hold the table name rather than a payment-side id.
            ReplaceSavePutOrderExend(salesCommonMaster, payCode, currentPayAmt, fileName, salesCommonMaster.tableName, payAuthCode);
        }

        /// <summary>
        /// 断网支付回滚订单
        /// </summary>
        /// <param name="salesCommon"></param>
        public static void ReplaceSaveDeletePutOrder(SalesCommonMaster salesCommon)
        {
            //订单本地销售单号
            string strCashierLog = salesCommon.TableSalesNo;
            // The rolled-back sale goes to a JSON file named from TableSalesNo rather than into
            // the local order store, so it is not counted by ReplaceGetPutOrderCount.
            JsonFile<SalesCommonMaster> jsonFileSalesStatus = new JsonFile<SalesCommonMaster>();
            jsonFileSalesStatus.fileName = Utils.GetReplaceFilePath(strCashierLog);
            jsonFileSalesStatus.Save(salesCommon);
        }

        /// <summary>
        ///  断网支付回滚订单
        /// </summary>
        /// <param name="FileName"></param>
        public static void ReplaceDeletePutOrder(string FileName)
        {
            // The first test is already covered by IsNullOrEmpty; together they skip the delete
            // for a null or empty order number.
            if (FileName != "" && !string.IsNullOrEmpty(FileName))
            {
                ReplaceDeletePutOrderExend(FileName);
            }
        }

        /// <summary>
        /// 断网支付回滚未上传成功订单
        /// </summary>
        /// <param name="FileName"></param>
        public static void ReplaceDeletePutOrderNew(string FileName)
        {
            // Unlike ReplaceDeletePutOrder, this passes the value on without checking for null or
            // empty.
            ReplaceDeletePutOrderExend(FileName);
        }

        /// <summary>
        /// 断网支付回滚订单
        /// </summary>
        /// <param name="FileName"></param>
        public static void ReplaceDeletePutOrderExend(string FileName)
        {
            //断网支付回滚订单
            TBLog.BLog.GetInstance().DeleteOrderByOrderNo(FileName);
        }

        /// <summary>
        /// 获取未上传成功订单数量
        /// </summary>
        public static int ReplaceGetPutOrderCount()
        {
            // Counts pending records in the local store; the value feeds the not-yet-uploaded
            // indicator and depends on how the store defines pending.
            int CurrRow = TBLog.BLog.GetInstance().GetBusinessOrderCount();
            return CurrRow;
        }



        /// <summary>
        /// 断网支付回传本地服务器
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="payChannel"></param>
        /// <param name="orderNo"></param>
        public static void ReplaceUpdateOrder(string orderId, string payChannel, string orderNo)
        {
            // Matches on orderId; ReplaceUpdateOrderExend matches on a third-party order id
            // instead, so pick the one that fits the id held.
            TBLog.BLog.GetInstance().UpdateByOrderId(orderId, payChannel, orderNo);
        }


        /// <summary>
        /// 断网支付回传本地服务器 手机支付
        /// </summary>
        /// <param name="threeOrderId"></param>
        /// <param name="payChannel"></param>
        /// <param name="orderNo"></param>
        public static void ReplaceUpdateOrderExend(string threeOrderId, string payChannel, string orderNo)
        {
            TBLog.BLog.GetInstance().UpdateByOrderIdExend(threeOrderId, payChannel, orderNo);
        }

        /// <summary>
        /// 断网支付回传本地服务器 手机支付
        /// </summary>
        /// <param name="strPayTime"></param>
        /// <param name="payChannel"></param>
        /// <param name="orderNo"></param>
        /// <param name="payAuthCode"></param>
        public static void ReplaceUpdateOrderPayTime(string strPayTime, string payChannel, string orderNo, string payAuthCode)
        {
            // Records pay time, channel and auth code against orderNo once a mobile payment is
            // confirmed.
            TBLog.BLog.GetInstance().UpdateByOrderIdPayTime(strPayTime, payChannel, orderNo, payAuthCode);
        }


        /// <summary>
        /// 断网支付回传本地服务器 手机支付
        /// </summary>
        /// <param name="OrderId"></param>
        /// <param name="PayChannel"></param>
        /// <param name="PayReturnNo"></param>
        /// <param name="PayTime"></param>
        /// <param name="payAuthCode"></param>
        /// <param name="OrderNo"></param>
        /// <param name="payCode"></param>
        public static void UpdateByOrder(string OrderId, string PayChannel, string PayReturnNo, string PayTime, string payAuthCode, string OrderNo, string payCode)
        {
            // Full update of payment details; argument order differs from the record's field
            // order, so keep call sites aligned by name.
            TBLog.BLog.GetInstance().UpdateByOrder(OrderId, PayChannel, PayReturnNo, PayTime, payAuthCode, OrderNo, payCode);
        }


        /// <summary>
        /// 断网支付保存卡未上传成功订单
        /// </summary>
        /// <param name="salesCommonMaster"></param>
        /// <param name="payCode"></param>
        /// <param name="currentPayAmt"></param>
        /// <param name="fileName"></param>
        /// <param name="payOrderId"></param>
        /// <param name="payAuthCode"></param>
        public static void ReplaceSavePutOrderExend(SalesCommonMaster salesCommonMaster, string payCode,
            decimal currentPayAmt, string fileName, string payOrderId, string payAuthCode)
        {
            // Any failure while serializing or saving is passed on to the caller, so a pending
            // sale that was not recorded is reported by a thrown error.
            try
            {
                JsonFile<SalesCommonMaster> jsonSales = new JsonFile<SalesCommonMaster>();
                string strContent = jsonSales.GetJsonString(salesCommonMaster);
                //本地订单
                DrasaRia.TBLog.BusinessOrder businessOrderNew = new DrasaRia.TBLog.BusinessOrder()  //本地待处理订单
                {
                    Id = Utils.GuidToStringID(),
                    OrderId = payOrderId,
                    PayReturnNo = payOrderId,
                    OrderNo = fileName,
                    PayChannel = "WXPAY",
                    PayCode = payCode,
                    OrderAmt = currentPayAmt,
                    BusinessType = "Pay",
                    BusinessContent = strContent,
                    BusinessStatus = 0,
                    OrderStatus = 0,
                    CreatedBy = payAuthCode,
                    CreatedTime = Utils.CurrentDateTimeToString,
                };
                // The record is stored with BusinessStatus and OrderStatus 0 and BusinessType
                // "Pay"; the pending-upload count and later updates look it up by OrderId or
                // OrderNo, so those two values must match what callers pass back later.
                TBLog.BLog.GetInstance().SaveBusinessOrder(businessOrderNew);
            }
            catch { throw; }
        }

        /// <summary>
        /// 断网，测试内部次卡
        /// </summary>
        /// <param name="threeOrderId"></param>
        /// <param name="orderNo"></param>
        public static void UpdateYuByOrderId(string threeOrderId, string orderNo)
        {
            // Keyed by the third-party order id plus orderNo, both as stored when the order was
            // saved.
            TBLog.BLog.GetInstance().UpdateYuByOrderId(threeOrderId, orderNo);
        }


        /// <summary>
        /// 断网，测试内部储值卡支付
        /// </summary>
        /// <param name="threeOrderId"></param>
        /// <param name="StrContent"></param>
        public static void UpdateByBusinessContent(string threeOrderId, string StrContent)
        {
            // Replaces the stored serialized order content, so the string must be in the same JSON
            // form GetJsonString produced.
            TBLog.BLog.GetInstance().UpdateByBusinessContent(threeOrderId, StrContent);
        }


        /// <summary>
        /// 本地订单断网退款 退款上传失败
        /// </summary>
        /// <param name="salesCommonMaster"></param>
        /// <param name="payCode"></param>
        /// <param name="currentPayAmt"></param>
        /// <param name="fileName"></param>
        /// <param name="payOrderId"></param>
        /// <param name="PayChannel"></param>
        /// <param name="strRefundID"></param>
        public static void ReplaceSaveRefundOrder(SalesRefundCommonMaster salesCommonMaster, string payCode,
            decimal currentPayAmt, string fileName, string payOrderId, string PayChannel, string strRefundID)
        {
            // Like the sale path, any error is passed on to the caller here, so a refund that
            // failed to store is reported by a thrown error.
            try
            {
                JsonFile<SalesRefundCommonMaster> jsonSales = new JsonFile<SalesRefundCommonMaster>();
                string strContent = jsonSales.GetJsonString(salesCommonMaster);
                // For refunds OrderId holds the refund id while PayReturnNo keeps the original
                // payment order id; the two differ, unlike the sale record, where both come from
                // one value.
                DrasaRia.TBLog.BusinessOrder businessOrderNew = new DrasaRia.TBLog.BusinessOrder()  //本地待处理订单
                {
                    Id = Utils.GuidToStringID(),
                    OrderId = strRefundID,
                    PayReturnNo = payOrderId,
                    OrderNo = fileName,
                    PayChannel = PayChannel,
                    PayCode = payCode,
                    OrderAmt = currentPayAmt,
                    BusinessType = "Refund",
                    BusinessContent = strContent,
                    BusinessStatus = 0,
                    OrderStatus = 0,
                    CreatedTime = Utils.CurrentDateTimeToString,
                };
                TBLog.BLog.GetInstance().SaveBusinessOrder(businessOrderNew);
            }
            catch { throw; }
        }

        /// <summary>
        /// 本地订单断网退款 
        /// </summary>
        /// <param name="salesCommonMaster"></param>
        /// <param name="payCode"></param>
        /// <param name="currentPayAmt"></param>
        /// <param name="fileName"></param>
        /// <param name="payOrderId"></param>
        /// <param name="strRefundID"></param>
        /// <param name="PayChannel"></param>
        public static void ReplaceSaveRefund(SalesRefundCommonMaster salesCommonMaster, string payCode,
            decimal currentPayAmt, string fileName, string payOrderId, string strRefundID, string PayChannel)
        {
            // The last two arguments are swapped relative to this method's own signature
            // (strRefundID before PayChannel here, PayChannel before strRefundID there);
            // reordering either signature without the other silently mixes up channel and refund
            // id.
            ReplaceSaveRefundOrder(salesCommonMaster, payCode, currentPayAmt, fileName, payOrderId, PayChannel, strRefundID);
        }
    }
}
