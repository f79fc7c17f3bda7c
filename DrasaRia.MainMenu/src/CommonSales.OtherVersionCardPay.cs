/*
 * Holds two promotion lookups for a sale detail line and a routine that settles a combined
 * stored-value card payment. Both lookups scan the shared lstPromHMasters list for promotion items
 * whose ItemCode matches the line, and one of them also filters on points and discount flags.
 * NJCPayData finds the customer by card number and splits the payment with CalcPayAmt. It then
 * builds a recharge ledger with one item per order detail and posts it through
 * PosCustSalesRecharge. If the reply is neither a clear success nor a rejection, it polls the
 * ledger query for up to 30 s and returns a status code.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.CustManage.BLL;
using DrasaRia.CustManage.Entity;
using DrasaRia.ItemManage.BLL;
using DrasaRia.ItemManage.Entity;
using DrasaRia.Sockets;
using DrasaRia.TBLog;
using DrasaRia.TLog;
using CommonHelper;
using FrmHelper;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading;

namespace DrasaRia.MainMenu
{
    /// <summary>
    /// 新销售通用类
    /// </summary>
    public partial class CommonSales
    {
        #region 查询促销方法
        /// <summary>
        /// 判断当前细单是否参加折扣，如果参加折扣
        /// </summary>
        /// <param name="objDetail">细单</param>
        /// <returns>如果参加折扣，找出折扣对象，否者返回Null</returns>
        public List<PromItemMaster> FindPromItemsInPlusPoint(SalesDetailMaster objDetail)
        {
            List<PromItemMaster> lstPromItems = new List<PromItemMaster>();
            // ForEach overwrites this on every matching header, so it ends up holding the
            // IsJoinPoint of the last header that matched.
            bool isjoinpoint = false;
            // No promotions, a null line or a packed line all give an empty list rather than null.
            if (lstPromHMasters == null || lstPromHMasters.Count == 0)
                return lstPromItems;
            if (objDetail == null)
                return lstPromItems;
            if (objDetail.IsPack)
                return lstPromItems;
            ///过滤出促销 lstPromHMasters 这个全局变量已经是过滤过的促销明细
            ///当前对象是细单，只有指定商品促销才能参加促销
            //取出当前商品匹配的促销明细，这里取出的促销明细有可能还会存在其他规则，比如单品规则，一个商品可能在多个促销明细中
            ///如果有Bug，查看当前促销细单过滤条件 MachConfig.Instance.SAConfig.NALLOWSPJOINPROM这个环境变量的值是否设置
            lstPromHMasters.ForEach(p =>
            {
                // One item code can appear in several headers, and every matching entry from each
                // of them is collected.
                List<PromItemMaster> lstPromItem = p.lstPromItem.FindAll(promItem => promItem.ItemCode.Equals(objDetail.ItemCode));
                if (lstPromItem != null && lstPromItem.Count > 0)
                {
                    lstPromItems.AddRange(lstPromItem);
                    isjoinpoint = p.IsJoinPoint;
                }
            });
            // && binds tighter than ||, so IsPackDivid alone empties the result. Otherwise the
            // result is emptied only for a discounted line whose last matched header does not join
            // points, or when the config flag is set. Example: isjoinpoint true, flag false,
            // IsDiscount true, IsPackDivid false keeps the list.
            if ((isjoinpoint == false || MachConfig.Instance.SAConfig.NALLOWSPJOINPROM == true) && objDetail.IsDiscount == true || objDetail.IsPackDivid == true)
            {

                return new List<PromItemMaster>();
            }
            return lstPromItems;

        }
        /// <summary>
        /// 判断当细单是否参加折扣
        /// </summary>
        /// <param name="objDetail">细单</param>
        /// <returns>如果参加折扣，找出折扣对象，否者返回Null</returns>
        public List<PromItemMaster> FindPromItems(SalesDetailMaster objDetail)
        {
            // Same scan as FindPromItemsInPlusPoint but with no point or discount filter, so every
            // matching promotion item is returned.
            List<PromItemMaster> lstPromItems = new List<PromItemMaster>();
            if (lstPromHMasters == null || lstPromHMasters.Count == 0)
                return lstPromItems;
            if (objDetail == null)
                return lstPromItems;
            if (objDetail.IsPack)
                return lstPromItems;
            ///过滤出促销 lstPromHMasters 这个全局变量已经是过滤过的促销明细
            ///当前对象是细单，只有指定商品促销才能参加促销
            //取出当前商品匹配的促销明细，这里取出的促销明细有可能还会存在其他规则，比如单品规则，一个商品可能在多个促销明细中
            ///如果有Bug，查看当前促销细单过滤条件 MachConfig.Instance.SAConfig.NALLOWSPJOINPROM这个环境变量的值是否设置
            lstPromHMasters.ForEach(p =>
            {
                List<PromItemMaster> lstPromItem = p.lstPromItem.FindAll(promItem => promItem.ItemCode.Equals(objDetail.ItemCode));
                if (lstPromItem != null && lstPromItem.Count > 0)
                {
                    lstPromItems.AddRange(lstPromItem);
                }
            });
            return lstPromItems;

        }
        #endregion

        #region 合并储值

        /// <summary>
        /// Returns 0 when nothing is charged, 1 when the charge is confirmed directly or by a later
        /// query, 2 when the server rejects it and the local order has been deleted, and 4 when no
        /// query within 30 s shows the charge, so its outcome stays unknown.
        /// </summary>
        public int NJCPayData(CustSalesOrderMaster orders, SalesPayMaster tempPay, bool CallServiceRechargeApiType = false, decimal managerAmtLimit = (decimal)0.00)
        {

            // Returns 0 before any lookup when the charge is not requested, when managerAmtLimit
            // exceeds PayAmt, or when the card total is at most 0.01. With the default limit of 0
            // and PayAmt 50, this check passes.
            if (orders == null || CallServiceRechargeApiType == false || tempPay == null || managerAmtLimit > tempPay.PayAmt || CalcCardTotalValuePrice(orders) <= (decimal)0.01)
                return 0;//不需要合并更新状态


            decimal nFreePayAmt = (decimal)0, nAdPayAmt = (decimal)0, nGwkPayAmt = decimal.Zero;
            SalesPayMaster salesPay = tempPay;
            decimal currentRecharge = 0;
            CustMaster objCust = null;
            GetCustByCardId(tempPay.CardNo, out objCust);

            // A customer whose id is zero or below is treated the same as no customer, and nothing
            // is charged.
            if (objCust == null || objCust.id <= 0)
                return 0;
            // Splits the payment into gift, principal and shopping-card parts through the out
            // values; the returned amount is negated as payWay on every ledger item.
            decimal nPayWay = CalcPayAmt(tempPay, objCust, out nFreePayAmt, out nAdPayAmt, out nGwkPayAmt);

            bool queryResult = true;


            CustRechargeLedgerMaster model = new CustRechargeLedgerMaster();
            model.rechargeTime = DateTime.Now;
            foreach (var item in orders.detailList)
            {
                // Each item records the line's points as giftOut and as a negative giftIn. Price
                // carries the absolute line amount only when CardTypeId renders as "00", otherwise
                // 0.
                model.rechargeItemList.Add(new CustRechargeLedgerItemsMaster()
                {
                    exc = false,
                    gfPoint = item.Points.GetValueOrDefault(),
                    giftIn = -(item.Points.GetValueOrDefault()),
                    giftOut = item.Points.GetValueOrDefault(),
                    giftTransIn = 0,
                    giftTransType = 0,
                    itemCode = item.ItemCode,
                    itemDefine1 = item.ItemId,
                    itemDefine2 = item.ItemCard ? "Y" : "N",
                    itemDefine3 = item.ItemGiftCard ? "S" : "G",
                    payWay = nPayWay * -1,
                    price = (item.CardTypeId.HasValue && item.CardTypeId.ToString() == "00") ? Math.Abs(item.Amount.GetValueOrDefault()) : 0,//计算现金价格
                    typeCode = item.ItemTransType,
                    zkRate = 1,
                    zkType = 0,
                    cid = 0,
                    depository = ""
                });
            }
            model.userId = MachConfig.Instance.DRASARIA_CONFIG.USERID;
            model.custCode = objCust.custCode;
            model.store = salesPay.StoreId;
            // The key is taken for the card recharge type before posting.
            model.pk = DrasaRiaAPIBLL.GetInstance().GetPkByType((int)RechargeTypeEnum.card);
            model.ptype = 0;
            model.salesId = salesPay.SalesId;
            model.nodeId = salesPay.POSId;
            model.nodeName = salesPay.POSName;
            model.payId = salesPay.PayId;
            // SalesId serves as the recharge number; the polling loop later uses the same SalesId
            // as its lookup key.
            model.rechargeNo = tempPay.SalesId;
            model.totalTransType = 0; //总交易类型
            model.totalTransPointType = 0; //总积分交易类型
            model.totalCountType = 0; // 总数量的类型
            model.totalCount = 0; // 总数量
            model.totalSalesAmt = 0; //总销售价
            model.allowSendWX = false;
            model.fullPrice = 0;
            // The amount sent is negative, as a deduction. Example: nAdPayAmt 30 and nFreePayAmt 5
            // give -(30 + 5) = -35, while nAdPayAmt 30 with no gift part gives -30.
            decimal payAmt = nFreePayAmt > decimal.Zero ? -(Math.Abs(nAdPayAmt) + nFreePayAmt) : -nAdPayAmt;
            // currentRecharge is passed by ref and is logged as the total before payment; the
            // polling path also uses it to work out the new balance.
            ResultModel<CustResultJosnToData> rm = CustomerBLL.GetInstance().PosCustSalesRecharge(objCust, payAmt, decimal.Zero, ref currentRecharge, salesPay.SalesId, salesPay.POSId, salesPay.PayId, salesPay.SalesId, model, salesPay.StoreId, salesPay.PayName, null, null);
            string strMsg = "";
            // Direct success requires code "0" and a non-empty rechargeNo in the returned data.
            if (rm.IsSuccess && rm.Data.code.Equals("0") && rm.Data.data != null && !string.IsNullOrEmpty(rm.Data.data.rechargeNo))
            {
                if (nAdPayAmt > decimal.Zero)
                {
                    strMsg = $"会员卡：{objCust.custCode}，付款{ nAdPayAmt }元 ";
                }
                if (nFreePayAmt > decimal.Zero)
                {
                    strMsg += $"赠送金额付款{nFreePayAmt}元成功 ";
                }
                string temp = $"会员卡：{objCust.custCode} 付款前总金额{ currentRecharge }，付款{ nAdPayAmt }元，接口返回流水号：{ rm.Data.data.rechargeNo} 剩余金额：{rm.Data.data.ttlUseRecharge} ";
                if (nGwkPayAmt > decimal.Zero)
                {
                    strMsg += "购物卡支付" + nGwkPayAmt + "元成功";
                    temp += "购物卡支付" + nGwkPayAmt + "元成功";
                }
                TLog.Log.SaveLogByBusiness(temp);

                objCust = rm.Data.data;
                // The server serial becomes the payment's transaction id. Define2 is appended to,
                // not replaced, with the principal and gift amounts taken from the returned
                // ledger.
                salesPay.PayTransId = rm.Data.data.rechargeNo;
                if (rm.Data.data.posCustrechargeledger != null)
                {
                    decimal rechargeAmt = Math.Abs(rm.Data.data.posCustrechargeledger.orgCzAmt.GetValueOrDefault());
                    decimal FreeAmt = Math.Abs(rm.Data.data.posCustrechargeledger.freeAmt);
                    salesPay.Define2 += $"本金:{rechargeAmt},赠金:{FreeAmt}";

                }

                return 1;

            }
            else if (rm.IsSuccess && rm.Data != null && rm.Data.code.Equals("1") && !string.IsNullOrEmpty(rm.Data.msg))
            {
                //取消订单重刷
                BLog.GetInstance().DeleteOrderByOrderId(salesPay.SalesId);
                queryResult = false;
                TLog.Log.SaveLogByBusiness(rm.Data.msg);
                strMsg = rm.Data.msg;
                return 2;
            }

            // Any other reply, such as a failed call or an unexpected code, falls through to
            // polling. Because the loop sleeps 3 s before each query, there are at most about ten
            // queries, and the calling thread stays blocked throughout.
            DateTime queryEnd = DateTime.Now.AddSeconds(30);
            while (queryResult && DateTime.Now < queryEnd)
            {
                // Queries every 3 s on the calling thread until the server shows a ledger record
                // for this sale, for at most 30 s.
                Thread.Sleep(3000);
                //查询会员充值记录
                CustRechargeLedgerMaster queryCrl = null;
                // Finding a ledger record under this store and SalesId confirms that the earlier
                // post did reach the server.
                ResultModel<CustReturnData> rmd = CustomerBLL.GetInstance().GetCustrechargeledger(salesPay.StoreId, (salesPay.SalesId), ref queryCrl);
                /////如果服务端已经记录了会员交易记录,不需要再次调用保存记录方式
                if (rmd.IsSuccess && rmd.Data != null && rmd.Data.code.Equals("0") && queryCrl != null)
                {
                    // The local balance is the pre-payment total minus the principal part, for
                    // example 100 - 30 = 70.
                    objCust.ttlRecharge = currentRecharge - nAdPayAmt;
                    salesPay.PayTransId = queryCrl.rechargeNo;
                    if (nAdPayAmt > decimal.Zero)
                    {
                        strMsg = $"会员卡：{objCust.custCode}，付款{ nAdPayAmt }元 ";
                    }
                    if (nFreePayAmt > decimal.Zero)
                    {
                        strMsg += $"赠送金额付款{nFreePayAmt}元成功 ";
                    }

                    string temp = $"会员卡：{objCust.custCode} 付款前总金额{ currentRecharge }，付款{ nAdPayAmt }元，接口返回流水号：{ queryCrl.rechargeNo} 剩余金额：{queryCrl.ttlRecharge} ";
                    if (nGwkPayAmt > decimal.Zero)
                    {
                        strMsg += "购物卡支付" + nGwkPayAmt + "元成功";
                        temp += "购物卡支付" + nGwkPayAmt + "元成功";
                    }
                    decimal rechargeAmt = Math.Abs(queryCrl.orgCzAmt.GetValueOrDefault());
                    decimal FreeAmt = Math.Abs(queryCrl.freeAmt);
                    // Adds the same principal and gift note as the direct success path, but taken
                    // from the queried record.
                    salesPay.Define2 += $"本金:{rechargeAmt},赠金:{FreeAmt}";

                    TLog.Log.SaveLogByBusiness(temp);
                    queryResult = false;
                    return 1;

                }

            }


            // The deadline passed with no ledger record found, so the charge is neither confirmed
            // nor rolled back.
            return 4;
        }


        #endregion
    }
}
