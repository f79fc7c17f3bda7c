/*
 * Sends coupon query, redemption and cancellation requests to one of four backends (MT, DY, MTLS,
 * KS) and maps each reply onto the shared CouponMaster-based return types. The Comm* entry points
 * turn queryPayMaster.PayWay into a couponCodeWay and forward to QueryCoupon, ConsumeCoupon or
 * CancelCoupon, which switch on that value. Each branch copies the backend's code and msg, and
 * fills coupon or result fields only when the reply carries data. A null reply becomes code "-1"
 * with a fixed message, and any exception inside a worker becomes a null return. No state is kept
 * between calls.
 */
using DrasaRia.Pay.DYBLL;
using DrasaRia.Pay.KSBLL;
using DrasaRia.Pay.MTBLL;
using DrasaRia.Pay.MTData;
using System;
using System.Collections.Generic;

namespace DrasaRia.Pay.CommBLL
{
    /// <summary>
    /// 公共券功能实现
    /// </summary>
    public class CommCouponPayBLL : ICouponPayAPI
    {
        /// <summary>
        /// 通用查券功能
        /// </summary>
        /// <param name="queryPayMaster">查询参数</param>
        /// <returns></returns>
        public QueryCouponReturnMaster CommQueryCoupon(QueryPayMaster queryPayMaster)
        {
            // Enum.Parse ignores case, so "mt" and "Mt" both give couponCodeWay.MT. An unknown
            // name or a null PayWay throws here, outside QueryCoupon's try, so the exception
            // reaches the caller instead of becoming null. A numeric string that is not a defined
            // value parses anyway and falls into the default branch, which returns an empty
            // result.
            return QueryCoupon(queryPayMaster, (couponCodeWay)Enum.Parse(typeof(couponCodeWay), queryPayMaster.PayWay, true));
        }

        /// <summary>
        /// 通用核销券功能
        /// </summary>
        /// <param name="queryPayMaster">查询参数</param>
        /// <returns></returns>
        public QueryCouponReturnMaster CommConsumeCoupon(QueryPayMaster queryPayMaster)
        {
            // PayWay is parsed the same way as in CommQueryCoupon, and a bad PayWay throws to the
            // caller rather than returning null.
            return ConsumeCoupon(queryPayMaster, (couponCodeWay)Enum.Parse(typeof(couponCodeWay), queryPayMaster.PayWay, true));
        }

        /// <summary>
        /// 通用撤销券功能
        /// </summary>
        /// <param name="queryPayMaster">查询参数</param>
        /// <returns></returns>
        public CancelCouponReturnMaster CommCancelCoupon(QueryPayMaster queryPayMaster)
        {
            // PayWay is parsed the same way, and the result is a CancelCouponReturnMaster carrying
            // result and message besides code and msg.
            return CancelCoupon(queryPayMaster, (couponCodeWay)Enum.Parse(typeof(couponCodeWay), queryPayMaster.PayWay, true));
        }

        /// <summary>
        /// 查券
        /// </summary>
        /// <param name="queryPayMaster">查询参数</param>
        /// <param name="couponCode">券类型</param>
        /// <returns></returns>
        public QueryCouponReturnMaster QueryCoupon(QueryPayMaster queryPayMaster, couponCodeWay couponCode)
        {
            // The catch takes every exception, such as a null PayAuthNo hitting Trim or a failed
            // number conversion, and turns it into a null return. A null return therefore differs
            // from code "-1", which means the backend itself answered nothing.
            try
            {
                QueryCouponReturnMaster returnCoupon = new QueryCouponReturnMaster();
                // For a value with no case, the default branch returns a fresh object with code,
                // msg and lstcoupon all unset.
                switch (couponCode)
                {
                    case couponCodeWay.MT:
                        // PayAuthNo is trimmed before it is sent, so stray spaces from scanning do
                        // not reach the backend.
                        ReturnPrepareMaster<PrepareData> mt = MTPayBLL.MTprepare(queryPayMaster.StoreId, queryPayMaster.PayAuthNo.Trim());
                        if (mt != null)
                        {
                            List<CouponMaster> lstCoupon = new List<CouponMaster>();
                            returnCoupon.code = mt.code;
                            returnCoupon.msg = mt.msg;
                            CouponMaster couponMaster = new CouponMaster();
                            // lstcoupon is assigned only inside this block, so an MT reply without
                            // data leaves lstcoupon unset rather than empty. The DY and KS
                            // branches always assign a list.
                            if (mt.data != null)
                            {
                                couponMaster.couponCode = mt.data.couponCode;
                                couponMaster.couponName = mt.data.dealTitle;
                                couponMaster.Validity = mt.data.couponEndTime;
                                // isVoucher sets both labels together: true gives the voucher
                                // label with extend type "2", false gives the package label with
                                // extend type "1".
                                couponMaster.couponType = mt.data.isVoucher ? "代金券" : "套餐券";
                                couponMaster.couponTypeExend = mt.data.isVoucher ? "2" : "1";
                                couponMaster.consume_second = "1";
                                couponMaster.maxConsume_second = mt.data.count;
                                // The choice keys off couponTypeExend from just above. A voucher
                                // shows dealValue as its discount, and every other coupon shows
                                // the fixed goods-deduction text.
                                couponMaster.discount = couponMaster.couponTypeExend == "2" ? mt.data.dealValue.ToString() : "抵扣商品";
                                couponMaster.sku_id = mt.data.dealId;
                                couponMaster.ItemSKU = mt.data.dealId;
                                couponMaster.CouponPayType = "美团";
                                couponMaster.status = "0";
                                couponMaster.statusName = "未核销";
                                couponMaster.ChildCoupon = false;
                                couponMaster.MaxDeduction = 1;
                                couponMaster.AlreadyDeduction = 1;
                                // count is converted to decimal, and when it is above 1 the deal
                                // price is used, otherwise the buy price. For example, count "3"
                                // gives dealPrice, while "1" or null gives couponBuyPrice. A
                                // non-numeric count throws, and the method returns null.
                                couponMaster.pay_amount = mt.data.count != null && Convert.ToDecimal(mt.data.count) > 1 ? mt.data.dealPrice : mt.data.couponBuyPrice;
                                couponMaster.coponActivityId = mt.data.dealId;
                                couponMaster.isShow = false;
                                lstCoupon.Add(couponMaster);

                                returnCoupon.lstcoupon = lstCoupon;
                            }
                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;

                    case couponCodeWay.DY:
                        ReturnDYPrepareMaster<DYPrepareData> dy = DYPayBLL.DYprepare(queryPayMaster);
                        if (dy != null)
                        {
                            List<CouponMaster> lstCoupon = new List<CouponMaster>();
                            returnCoupon.code = dy.code;
                            returnCoupon.msg = dy.msg;
                            // A DY reply with no certificates still gets an empty lstcoupon from
                            // the assignment after this block.
                            if (dy.data != null && dy.data.certificates != null && dy.data.certificates.Count > 0)
                            {
                                // seq numbers the entries in certificate order starting at 1, so
                                // three certificates get 1, 2 and 3.
                                int CouponAmount = 1;
                                foreach (Certificates certificates in dy.data.certificates)
                                {
                                    // The raw type is saved before the next lines rewrite it.
                                    // Later branches that test for type 7 must use this copy,
                                    // because the sku object is changed in place.
                                    int groupon_type = certificates.sku.groupon_type;
                                    CouponMaster couponMaster = new CouponMaster();
                                    // This mutates the backend's certificate: type 7 becomes 3 and
                                    // every other type is unchanged. From here on a type-7
                                    // certificate is labelled as a times card with couponTypeExend
                                    // "3".
                                    certificates.sku.groupon_type = (certificates.sku.groupon_type == 7 ? certificates.sku.groupon_type = 3 : certificates.sku.groupon_type);
                                    couponMaster.seq = CouponAmount;
                                    couponMaster.couponCode = certificates.encrypted_code;
                                    couponMaster.couponName = certificates.sku.title;
                                    couponMaster.Validity = DYPayHelper.GetDateTime(certificates.expire_time).ToString("yyyy-MM-dd").ToString();
                                    // Type 2 is a voucher and type 3 (which now includes rewritten
                                    // 7) is a times card. Any other type is labelled a group-buy
                                    // package.
                                    couponMaster.couponType = certificates.sku.groupon_type == 2 ? "代金券" : (certificates.sku.groupon_type == 3 ? "次卡" : "团购套餐券");
                                    couponMaster.isUse = certificates.sku.groupon_type == 2 ? true : false;
                                    couponMaster.couponTypeExend = certificates.sku.groupon_type.ToString();
                                    // Only type 2 shows a numeric discount, which is market_price
                                    // divided by 100, so 5000 becomes "50".
                                    couponMaster.discount = certificates.sku.groupon_type == 2 ? (Convert.ToDecimal(certificates.sku.market_price) / 100).ToString() : "抵扣商品";
                                    couponMaster.verify_token = dy.data.verify_token;
                                    couponMaster.sku_id = certificates.sku.sku_id;
                                    couponMaster.CouponPayType = "抖音";
                                    couponMaster.consume_second = "1";
                                    couponMaster.status = "0";
                                    couponMaster.statusName = "未核销";
                                    couponMaster.ChildCoupon = false;
                                    couponMaster.order_id = dy.data.order_id;
                                    couponMaster.MaxDeduction = 1;
                                    // The saved raw type picks the branch. Raw 7 divides
                                    // pay_amount by 100 and takes its use count from book_info, or
                                    // "1" when book_info is absent. In the other branch a type-3
                                    // card divides pay_amount by (times_count × 100), so 30000
                                    // with 10 uses gives 30 per use, and any other type divides by
                                    // 100. A type-3 card without time_card, or with times_count 0,
                                    // throws and the method returns null.
                                    if (groupon_type == 7)//团单
                                    {
                                        couponMaster.pay_amount = Convert.ToDecimal(certificates.amount.pay_amount) / 100;
                                        couponMaster.maxConsume_second = couponMaster.oriMaxConsume_second = (certificates.book_info == null) ? "1" : certificates.book_info.book_product_number.ToString();//总可使用次数
                                    }
                                    else
                                    {
                                        //计次卡
                                        couponMaster.pay_amount = (certificates.sku.groupon_type == 3) ? Convert.ToDecimal(certificates.amount.pay_amount) / (Convert.ToDecimal(certificates.time_card.times_count) * 100) : Convert.ToDecimal(certificates.amount.pay_amount) / 100;
                                        // Remaining uses are times_count minus times_used, so 10
                                        // and 4 give "6". Without a time_card the count is "1",
                                        // while oriMaxConsume_second stays "1" in this branch.
                                        couponMaster.maxConsume_second = (certificates.time_card == null) ? "1" : (Convert.ToDecimal(certificates.time_card.times_count) - Convert.ToDecimal(certificates.time_card.times_used)).ToString();//总可使用次数
                                        couponMaster.oriMaxConsume_second = "1";
                                    }
                                    // originalCouponType keeps the raw value, so a type-7
                                    // certificate reports 7 here but "3" in couponTypeExend.
                                    couponMaster.originalCouponType = groupon_type;
                                    couponMaster.AlreadyDeduction = 1;
                                    // A raw type-7 certificate uses the product id as its activity
                                    // id, and every other type uses the sku id.
                                    couponMaster.coponActivityId = groupon_type == 7 ? certificates.sku.product_id : certificates.sku.sku_id;
                                    // ItemSKU prefers third_sku_id when it is non-empty, otherwise
                                    // it falls back to the activity id chosen above.
                                    couponMaster.ItemSKU = !string.IsNullOrEmpty(certificates.sku.third_sku_id) ? certificates.sku.third_sku_id : couponMaster.coponActivityId;
                                    couponMaster.isShow = false;
                                    CouponAmount++;
                                    lstCoupon.Add(couponMaster);
                                }
                            }

                            returnCoupon.lstcoupon = lstCoupon;

                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;
                    case couponCodeWay.MTLS:
                        // MTLS is called with the same trimmed auth code as MT but returns
                        // PrepareLsData with different field names.
                        ReturnPrepareMaster<PrepareLsData> mtls = MTLSPayBLL.MTLSprepare(queryPayMaster.StoreId, queryPayMaster.PayAuthNo.Trim());
                        if (mtls != null)
                        {
                            List<CouponMaster> lstCoupon = new List<CouponMaster>();
                            returnCoupon.code = mtls.code;
                            returnCoupon.msg = mtls.msg;
                            CouponMaster couponMaster = new CouponMaster();
                            // As in the MT branch, lstcoupon is set only when data is present.
                            if (mtls.data != null)
                            {
                                couponMaster.couponCode = mtls.data.receiptCode;
                                couponMaster.couponName = mtls.data.dealTitle;
                                // receiptEndDate must be a numeric string. Int64.Parse throws on
                                // anything else, and the method then returns null.
                                couponMaster.Validity = DrasaRia.Common.Utils.GetDateTime(Int64.Parse(mtls.data.receiptEndDate)).ToString("yyyy-MM-dd");
                                // The test is reversed compared with MT: bizType "0" means package
                                // ("1"), and any other value means voucher ("2").
                                couponMaster.couponType = mtls.data.bizType == "0" ? "套餐券" : "代金券";
                                couponMaster.couponTypeExend = mtls.data.bizType == "0" ? "1" : "2";
                                couponMaster.consume_second = "1";
                                couponMaster.maxConsume_second = mtls.data.count;
                                // Vouchers show dealMarketPrice as their discount, and pay_amount
                                // below always takes dealPrice, whatever the count.
                                couponMaster.discount = couponMaster.couponTypeExend == "2" ? mtls.data.dealMarketPrice.ToString() : "抵扣商品";
                                couponMaster.sku_id = mtls.data.dealId;
                                couponMaster.ItemSKU = mtls.data.dealId;
                                couponMaster.CouponPayType = "美团零售";
                                couponMaster.status = "0";
                                couponMaster.statusName = "未核销";
                                couponMaster.ChildCoupon = false;
                                couponMaster.MaxDeduction = 1;
                                couponMaster.AlreadyDeduction = 1;
                                couponMaster.pay_amount = mtls.data.dealPrice;
                                couponMaster.coponActivityId = mtls.data.dealId;
                                couponMaster.isShow = false;
                                lstCoupon.Add(couponMaster);

                                returnCoupon.lstcoupon = lstCoupon;
                            }
                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;
                    case couponCodeWay.KS:
                        // The KS branch mirrors DY, but it does not rewrite any type and has no
                        // times-card or booking split.
                        ReturnKSMaster<KSPrepareData> ks = KSPayBLL.KSprepare(queryPayMaster);
                        if (ks != null)
                        {
                            List<CouponMaster> lstCoupon = new List<CouponMaster>();
                            returnCoupon.code = ks.code;
                            returnCoupon.msg = ks.msg;
                            if (ks.data != null && ks.data.certificates != null && ks.data.certificates.Count > 0)
                            {
                                int CouponAmount = 1;
                                foreach (KSCertificates certificates in ks.data.certificates)
                                {
                                    int groupon_type = certificates.sku.groupon_type;
                                    CouponMaster couponMaster = new CouponMaster();
                                    couponMaster.seq = CouponAmount;
                                    couponMaster.couponCode = certificates.encrypted_code;
                                    couponMaster.couponName = certificates.sku.title;
                                    // expire_time is converted to Int64 before the date
                                    // conversion, so a non-numeric value throws and yields null.
                                    couponMaster.Validity = KSPayHelper.MillisecondsToDateTime(Convert.ToInt64(certificates.expire_time)).ToString("yyyy-MM-dd").ToString();
                                    couponMaster.couponType = certificates.sku.groupon_type == 2 ? "代金券" : (certificates.sku.groupon_type == 3 ? "次卡" : "团购套餐券");
                                    couponMaster.isUse = certificates.sku.groupon_type == 2 ? true : false;
                                    couponMaster.couponTypeExend = certificates.sku.groupon_type.ToString();
                                    couponMaster.discount = certificates.sku.groupon_type == 2 ? (Convert.ToDecimal(certificates.sku.market_price) / 100).ToString() : "抵扣商品";
                                    couponMaster.verify_token = ks.data.verify_token;
                                    couponMaster.sku_id = certificates.sku.sku_id;
                                    couponMaster.CouponPayType = "快手";
                                    couponMaster.consume_second = "1";
                                    couponMaster.status = "0";
                                    couponMaster.statusName = "未核销";
                                    couponMaster.ChildCoupon = false;
                                    couponMaster.order_id = ks.data.order_id;
                                    couponMaster.MaxDeduction = 1;
                                    // Every KS entry divides pay_amount by 100, so 1990 gives
                                    // 19.9, and its use counts are fixed at "1".
                                    couponMaster.pay_amount = Convert.ToDecimal(certificates.amount.pay_amount) / 100;
                                    couponMaster.maxConsume_second = "1";
                                    couponMaster.oriMaxConsume_second = "1";
                                    couponMaster.originalCouponType = groupon_type;
                                    couponMaster.AlreadyDeduction = 1;
                                    couponMaster.coponActivityId = certificates.sku.sku_id;
                                    couponMaster.ItemSKU = !string.IsNullOrEmpty(certificates.sku.third_sku_id) ? certificates.sku.third_sku_id : couponMaster.coponActivityId;
                                    couponMaster.isShow = false;
                                    CouponAmount++;
                                    lstCoupon.Add(couponMaster);
                                }
                            }

                            returnCoupon.lstcoupon = lstCoupon;

                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;
                    default:
                        return returnCoupon;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 核销券
        /// </summary>
        /// <param name="queryPayMaster">查询参数</param>
        /// <param name="couponCode">券类型</param>
        /// <returns></returns>
        public QueryCouponReturnMaster ConsumeCoupon(QueryPayMaster queryPayMaster, couponCodeWay couponCode)
        {
            try
            {
                // Each branch copies the backend code and msg first, and then builds one entry per
                // redeemed code when data is present.
                QueryCouponReturnMaster returnCoupon = new QueryCouponReturnMaster();
                switch (couponCode)
                {
                    case couponCodeWay.MT:
                        // The MT redemption carries the trimmed auth code, store code, Define1,
                        // UserCount and PayOrder.
                        ReturnPrepareMaster<ConsumeData> mt = MTPayBLL.MTconsume(
                                                                queryPayMaster.StoreId,
                                                                queryPayMaster.PayAuthNo.Trim(),
                                                                queryPayMaster.StoreCode,
                                                                queryPayMaster.Define1,
                                                                queryPayMaster.UserCount,
                                                                queryPayMaster.PayOrder);
                        if (mt != null)
                        {
                            returnCoupon.code = mt.code;
                            returnCoupon.msg = mt.msg;

                            List<CouponMaster> lstCoupon = new List<CouponMaster>();
                            CouponMaster couponMaster = new CouponMaster();
                            if (mt.data != null)
                            {
                                // Only the first redeemed code is taken. An empty couponCodes list
                                // throws, and the method returns null.
                                couponMaster.couponCode = mt.data.couponCodes[0];
                                couponMaster.couponName = mt.data.dealTitle;
                                lstCoupon.Add(couponMaster);
                            }
                            returnCoupon.lstcoupon = lstCoupon;
                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;
                    case couponCodeWay.DY:
                        // DY redeems a list of codes (lstPayAuthNo) in one call, using Define2,
                        // Define1 and DeviceNo alongside StoreId.
                        ReturnDYVerifyMaster dy = DYPayBLL.DYverify(queryPayMaster.StoreId, queryPayMaster.Define2, queryPayMaster.lstPayAuthNo, queryPayMaster.Define1, queryPayMaster.DeviceNo);
                        if (dy != null)
                        {
                            List<CouponMaster> lstCoupon = new List<CouponMaster>();
                            returnCoupon.code = dy.code;
                            returnCoupon.msg = dy.msg;
                            if (dy.data != null && dy.data.Count > 0)
                            {
                                foreach (DYVerifyData dyverify in dy.data)
                                {
                                    CouponMaster couponMaster = new CouponMaster();
                                    // The overall code starts as dy.code and is overwritten by
                                    // each entry's result while it still equals dy.code or "0".
                                    // For example, dy.code "0" with results "0", "0", "5", "0"
                                    // ends as "5", so the first other result sticks. If every
                                    // result is "0", the last one stands.
                                    if (returnCoupon.code == dy.code || returnCoupon.code == "0")
                                        returnCoupon.code = dyverify.result;
                                    couponMaster.couponCode = dyverify.origin_code;
                                    couponMaster.verify_id = dyverify.verify_id;
                                    couponMaster.certificate_id = dyverify.certificate_id;
                                    // Define1 keeps each entry's own code, apart from the combined
                                    // code.
                                    couponMaster.Define1 = dyverify.code;
                                    lstCoupon.Add(couponMaster);
                                }
                            }
                            returnCoupon.lstcoupon = lstCoupon;
                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;
                    case couponCodeWay.MTLS:
                        // The MTLS redemption takes the same arguments as MT except PayOrder.
                        ReturnPrepareMaster<ReturnPrepareLSData> mtls = MTLSPayBLL.MTLSconsume(
                                                                queryPayMaster.StoreId,
                                                                queryPayMaster.PayAuthNo.Trim(),
                                                                queryPayMaster.StoreCode,
                                                                queryPayMaster.Define1,
                                                                queryPayMaster.UserCount);
                        if (mtls != null)
                        {
                            returnCoupon.code = mtls.code;
                            returnCoupon.msg = mtls.msg;

                            List<CouponMaster> lstCoupon = new List<CouponMaster>();
                            // Each result item becomes one entry, so several receipts can come
                            // back from a single call.
                            if (mtls.data != null && mtls.data.result != null && mtls.data.result.Count > 0)
                            {
                                foreach (ConsumeMLSListData result in mtls.data.result)
                                {
                                    CouponMaster couponMaster = new CouponMaster();
                                    couponMaster.couponCode = result.receiptCode;
                                    couponMaster.couponName = result.dealTitle;
                                    couponMaster.sku_id = result.dealId;
                                    couponMaster.maxConsume_second = "1";
                                    // dealPrice is converted to decimal, and a non-numeric value
                                    // throws, which makes the method return null.
                                    couponMaster.pay_amount = Convert.ToDecimal(result.dealPrice);
                                    lstCoupon.Add(couponMaster);
                                }
                            }
                            returnCoupon.lstcoupon = lstCoupon;
                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;
                    case couponCodeWay.KS:
                        // KS redemption takes the same arguments as DY.
                        ReturnKSVerifyMaster ks = KSPayBLL.KSverify(queryPayMaster.StoreId, queryPayMaster.Define2, queryPayMaster.lstPayAuthNo, queryPayMaster.Define1, queryPayMaster.DeviceNo);
                        if (ks != null)
                        {
                            List<CouponMaster> lstCoupon = new List<CouponMaster>();
                            returnCoupon.code = ks.code;
                            returnCoupon.msg = ks.msg;
                            if (ks.data != null && ks.data.verify_results != null && ks.data.verify_results.Count > 0)
                            {
                                foreach (KSVerifyList ksverify in ks.data.verify_results)
                                {
                                    CouponMaster couponMaster = new CouponMaster();
                                    // The overall code is rolled up as in the DY branch: the first
                                    // result other than "0" or ks.code sticks.
                                    if (returnCoupon.code == ks.code || returnCoupon.code == "0")
                                        returnCoupon.code = ksverify.result;
                                    couponMaster.couponCode = ksverify.origin_code;
                                    couponMaster.verify_id = ksverify.verify_id;
                                    couponMaster.certificate_id = ksverify.certificate_id;
                                    couponMaster.Define1 = ksverify.code;
                                    lstCoupon.Add(couponMaster);
                                }
                            }
                            returnCoupon.lstcoupon = lstCoupon;
                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;
                    default:
                        return returnCoupon;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 撤销券
        /// </summary>
        /// <param name="queryPayMaster">查询参数</param>
        /// <param name="couponCode">券类型</param>
        /// <returns></returns>
        public CancelCouponReturnMaster CancelCoupon(QueryPayMaster queryPayMaster, couponCodeWay couponCode)
        {
            try
            {
                // Each branch fills code and msg from the backend, and result and message only
                // where that backend supplies them.
                CancelCouponReturnMaster returnCoupon = new CancelCouponReturnMaster();
                switch (couponCode)
                {
                    case couponCodeWay.MT:
                        // The MT cancel passes Define1 as the remark together with the trimmed
                        // auth code and StoreCode.
                        ReturnPrepareMaster<CancelCouponData> mt = MTPayBLL.MTcancelCoupon(
                                                                queryPayMaster.StoreId,
                                                                queryPayMaster.PayAuthNo.Trim(),
                                                                queryPayMaster.StoreCode,
                                                                queryPayMaster.Define1);//remark
                        if (mt != null)
                        {
                            returnCoupon.code = mt.code;
                            returnCoupon.msg = mt.msg;

                            CouponMaster couponMaster = new CouponMaster();
                            if (mt.data != null)
                            {
                                // result and message come from the MT data. When data is null only
                                // code and msg are set.
                                returnCoupon.result = mt.data.result;
                                returnCoupon.message = mt.data.message;
                            }
                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;
                    case couponCodeWay.DY:
                        // The argument order differs from the other branches: Define1 and Define2
                        // come first, then StoreId, QueryOrderId and UserCount as text.
                        ReturnDYPrepareMaster<DYcancel> dy = DYPayBLL.DYcancelCoupon(
                                                                queryPayMaster.Define1,
                                                                queryPayMaster.Define2,
                                                                queryPayMaster.StoreId,
                                                                queryPayMaster.QueryOrderId,
                                                                queryPayMaster.UserCount.ToString());
                        if (dy != null)
                        {
                            returnCoupon.code = dy.code;
                            returnCoupon.msg = dy.msg;

                            CouponMaster couponMaster = new CouponMaster();
                            if (dy.data != null)
                            {
                                // DY's error_code fills result, and its description fills message.
                                returnCoupon.result = dy.data.error_code;
                                returnCoupon.message = dy.data.description;
                            }
                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;
                    case couponCodeWay.MTLS:
                        // MTLS returns its data type directly, with code, msg and a list, and
                        // passes Define3 as the remark.
                        CancelMTLSCouponData mtls = MTLSPayBLL.MTLScancelCoupon(
                                                                queryPayMaster.StoreId,
                                                                queryPayMaster.PayAuthNo.Trim(),
                                                                queryPayMaster.StoreCode,
                                                                queryPayMaster.Define1,
                                                                queryPayMaster.Define3);//remark
                        if (mtls != null)
                        {
                            returnCoupon.code = mtls.code;
                            returnCoupon.msg = mtls.msg;

                            CouponMaster couponMaster = new CouponMaster();
                            // MTLS supplies no result text, so a non-empty data list is reported
                            // as result "0" with a success message. An empty list leaves result
                            // and message unset.
                            if (mtls.data != null && mtls.data.Count > 0)
                            {
                                returnCoupon.result = "0";
                                returnCoupon.message = "撤销成功";
                            }
                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;
                    case couponCodeWay.KS:
                        // Only code and msg are copied from KS, so result and message stay unset
                        // for this backend.
                        ReturnKSCancelMaster ks = KSPayBLL.KScancelCoupon(
                                                                queryPayMaster.Define1,
                                                                queryPayMaster.Define2,
                                                                queryPayMaster.StoreId,
                                                                queryPayMaster.QueryOrderId);
                        if (ks != null)
                        {
                            returnCoupon.code = ks.code;
                            returnCoupon.msg = ks.msg;
                        }
                        else
                        {
                            returnCoupon.code = "-1";
                            returnCoupon.msg = "接口无信息返回";
                        }
                        return returnCoupon;
                    default:
                        return returnCoupon;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
