/*
 * Describes one ledger line of a customer's count card. It carries customer, payment, cashier and
 * salesman fields, most of them strings, plus two read-only labels: one derived from timesType,
 * the other from nolimittimes together with beforeTimesQty. A line can hold further lines of the
 * same type in buyItemItemsLedgerDtoList. No conversion or validation happens on assignment, so
 * numeric-looking string fields such as beforeTimesQty, useTimesQty and payAmt hold whatever text
 * the caller or deserializer supplied.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.CustManage.Entity
{
    public class CustItemTimesLedger
    {
        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private String _storeId;

        public String storeId
        {
            get { return _storeId; }
            set { _storeId = value; }
        }

        /// <summary> 
        /// 顾客ID
        /// </summary> 
        public string custId { get; set; }
        /// <summary>
        /// 顾客编号
        /// </summary>
        public string custCode { get; set; }
        /// <summary> 
        /// 顾客手机号码
        /// </summary> 
        public string custPhone { get; set; }
        public string posId { get; set; }
        public string custItemTimestId { get; set; }

        private String _usedDate;

        public String usedDate
        {
            get { return _usedDate; }
            set { _usedDate = value; }
        }
        /// <summary>
        /// Code read by timesTypeName; matching there is exact and case-sensitive.
        /// </summary>
        public string timesType { get; set; }

        public String timesTypeName
        {
            get
            {
                // Null or empty returns an empty label before any code is compared.
                if (!string.IsNullOrEmpty(this.timesType))
                {
                    // Three codes have their own labels: TP gives 购买, TPS gives 赠送 and TEX gives
                    // 积分兑换.
                    if (this.timesType.Equals("TP"))
                    {
                        return "购买";
                    }
                    else if (this.timesType.Equals("TPS"))
                    {
                        return "赠送";
                    }
                    else if (this.timesType.Equals("TEX"))
                    {
                        return "积分兑换";
                    }
                    else
                    {
                        // Every other non-empty code, including lowercase "tp" or any unlisted
                        // value, is labelled 消费, so a new code shows the consumption wording until
                        // a branch is added for it.
                        return "消费";
                    }
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary> 
        /// 收款方式ID
        /// </summary> 
        public string payId { get; set; }
        /// <summary> 
        /// 收款方式编码
        /// </summary> 
        public string payCode { get; set; }
        /// <summary> 
        /// 收款方式名称
        /// </summary> 
        public string payName { get; set; }
        /// <summary> 
        /// 刷卡单号
        /// </summary> 
        public string transPayNo { get; set; }
        /// <summary>
        /// Opening count kept as text. beforeTimesQtyName shows it unchanged unless the card is
        /// flagged unlimited.
        /// </summary>
        public string beforeTimesQty { get; set; }
        public string useTimesQty { get; set; }
        public string isDelete { get; set; }
        public string createdTime { get; set; }
        /// <summary> 
        /// 创建人ID
        /// </summary> 
        public string createdBy { get; set; }
        /// <summary>
        /// A string here but an int on CustGradeMaster, so moving values between the two needs
        /// parsing.
        /// </summary>
        public string shardingDB { get; set; }
        public string sysUpdateTime { get; set; }
        /// <summary> 
        /// 收银员
        /// </summary> 
        public string createdByAccount { get; set; }
        /// <summary> 
        /// 实付金额
        /// </summary> 
        public string payAmt { get; set; }
        public string orderNo { get; set; }
        /// <summary> 
        /// 顾客名称
        /// <summary> 
        public string custName { get; set; }
        public string itemTimesName { get; set; }
        /// <summary> 
        /// 门店
        /// </summary> 
        public string storeName { get; set; }
        public string payChangeAmt { get; set; }
        /// <summary> 
        /// 商品名称
        /// </summary> 
        public string itemName { get; set; }
        /// <summary>
        /// Nullable decimals, so an absent price stays null instead of 0, unlike the string prices
        /// on CustItemTimesMaster.
        /// </summary>
        public decimal? timesCostPrice { get; set; }
        public decimal? timesRetailPrice { get; set; }

        /// <summary>
        /// 次卡编码
        /// </summary>
        public string timesCode { get; set; }


        /// <summary>
        /// Nullable, so a missing consumption amount is null rather than zero.
        /// </summary>
        public decimal? timesConsumeCostAmt { get; set; }
        public decimal? timesConsumeGainAmt { get; set; }
        /// <summary>
        /// 交班对象Id
        /// </summary>
        public string handoverId { get; set; }

        /// <summary>
        /// Unlimited flag read by beforeTimesQtyName; only the text "1" counts as set.
        /// </summary>
        public string nolimittimes { get; set; }
        /// <summary>
        /// 期初次数
        /// </summary>
        public string beforeTimesQtyName
        {
            get
            {
                // The comparison ignores case, which changes nothing for "1". Null, "0", or "1 "
                // with a trailing space all fall through to the count.
                if ((this.nolimittimes != null) && (string.Compare(this.nolimittimes, "1", true) == 0))
                {
                    return "无限次数";
                }
                else
                {
                    // Null gives "0", but an empty string is returned as it is, so an empty
                    // beforeTimesQty shows as a blank label rather than 0. Example: nolimittimes
                    // "0" and beforeTimesQty "5" returns "5".
                    if (beforeTimesQty != null)
                    {
                        return beforeTimesQty.ToString();
                    }
                    return "0";
                }
            }
        }

        /// <summary>
        /// 本次使用次数
        /// </summary>
        public string cardCount { get; set; }

        ///<summary>
        /// 折扣金额
        /// </summary> 
        public string discountAmt { get; set; }

        /// <summary>
        /// 备注
        /// </summary> 
        public string remark { get; set; }

        /// <summary>
        /// 备用字段define1
        /// </summary> 
        public string define1 { get; set; }

        /// <summary>
        /// 备用字段define2
        /// </summary> 
        public string define2 { get; set; }
        /// <summary>
        /// 销售员id
        /// </summary> 
        public string salesmanId { get; set; }
        /// <summary> 
        /// 销售员code
        /// </summary> 
        public string salesmanCode { get; set; }
        /// <summary> 
        /// 销售员名称
        /// </summary> 
        public string salesmanName { get; set; }
        /// <summary> 
        /// 收银员id
        /// </summary> 
        public string cashierId { get; set; }
        /// <summary> 
        /// 收银员code
        /// </summary> 
        public string cashierCode { get; set; }
        /// <summary> 
        /// 收银员名称
        /// </summary> 
        public string cashierName { get; set; }

        /// <summary>
        /// 购卡使用记录列表信息
        /// </summary>
        public List<CustItemTimesLedger> buyItemItemsLedgerDtoList { get; set; }
        /// <summary>
        /// 打印小票单号
        /// </summary>
        public string printTickerNum { get; set; }
        /// <summary>
        /// 最后一次次数
        /// </summary>
        public string lastQty { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string desci { get; set; }
    }

}
