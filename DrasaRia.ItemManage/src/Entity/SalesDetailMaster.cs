/*
 * Holds one line of a retail sale. It carries the item, quantity, several price levels, discount
 * and promotion flags, rounding settings and many print and display attributes, plus nested lists
 * for combos, packages, additions and options. Most members only store values. The computed
 * getters derive values from them: ShopSalesAmt picks the line amount from the promotion and
 * barcode flags, and ReturnSalesAmt then rounds it according to SingleRoundType, RoundType or
 * LabelRoundType. Some getters have side effects: reading ShopSalesAmt resets RoundAmt and may set
 * it, and reading Define6 rebuilds Define2, so read those getters before RoundAmt or Define2.
 * Other getters turn code strings into enums or labels, or compute returnable quantity,
 * tax-exclusive amounts and add-on surcharges.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TData;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// There is no constructor, so numeric members start at zero and strings at null. The
    /// exceptions are members with initializers, such as RoundType "4", LabelRoundType "2", IsFree
    /// "0", UnPrice and UnQuantity "0", _isEnjoyVIPPrice "1" and sRatiosQty 1. These defaults
    /// decide what the rounding, print-label and flag getters return when nothing else is set.
    /// </summary>
    [Serializable]
    public class SalesDetailMaster
    {
        /// <summary>
        /// 本地保存 标识
        /// </summary>
        private string _id;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _storeId;

        public string StoreId
        {
            get { return _storeId; }
            set { _storeId = value; }
        }

        private string _storecode;

        public string StoreCode
        {
            get { return _storecode; }
            set { _storecode = value; }
        }

        /// <summary>
        /// 零售单编码
        /// </summary>
        private string _salesid;

        public string SalesId
        {
            get { return _salesid; }
            set { _salesid = value; }
        }

        private string _salesno;

        public string SalesNo
        {
            get { return _salesno; }
            set { _salesno = value; }
        }

        /// <summary>
        /// 零售单明细行号
        /// </summary>
        private int _lineno;

        public int LineNo
        {
            get { return _lineno; }
            set { _lineno = value; }
        }

        /// <summary>
        /// 零售日期
        /// </summary>
        private string _salesdate;

        /// <summary>
        /// Kept as a plain string. SalesYear and SalesMonth take its leading characters, so they
        /// depend on the year coming first in this text.
        /// </summary>
        public string SalesDate
        {
            get { return _salesdate; }
            set { _salesdate = value; }
        }

        /// <summary>
        /// 零售时间
        /// </summary>
        private string _salestime;

        public string SalesTime
        {
            get { return _salestime; }
            set { _salestime = value; }
        }

        /// <summary>
        /// 商品标识
        /// </summary>
        private string _itemid;

        public string ItemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }

        /// <summary>
        /// 商品编码
        /// </summary>
        private string _itemcode;

        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string ItemName { get; set; }

        /// <summary>
        /// 商品零售价
        /// </summary>
        public decimal RetailPrice { get; set; }

        /// <summary>
        /// 原零售价
        /// </summary>
        public decimal OrgRetailPrice { get; set; }

        /// <summary>
        /// 原始零售价（以原默认品牌或来零售系统零售价）
        /// </summary>
        public decimal PrimalRetailPrice { get; set; }

        /// <summary>
        /// 单品是否限时促销
        /// </summary>
        public bool IsLimitItem { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal SalesPrice { get; set; }

        /// <summary>
        /// 折让价
        /// </summary>
        public decimal discSalesPrice { get; set; }

        /// <summary>
        /// 限时折让价
        /// </summary>
        public decimal limitSalesPrice { get; set; }

        /// <summary>
        /// 计算获取参与管理优惠后的金额
        /// </summary>
        public decimal DiscSalesAmt
        {
            // Gives a non-zero result only for limit-priced items. All other lines return 0
            // whatever their prices are. The value is the line's full retail amount minus
            // discSalesPrice. This matches ShopSalesAmt, which returns discSalesPrice as the line
            // amount for limit items, so this getter gives the saving.
            get
            {
                decimal rtnDiscSalesAmt = 0;
                if (IsLimitItem)
                {
                    // When there is no usable retail price, the limit value itself is returned.
                    // Otherwise the full amount is rounded to 2 places with the default to-even
                    // mode before subtraction. Example: RetailPrice 10, SalesQty 3, discSalesPrice
                    // 24 gives 30 − 24 = 6.
                    if (RetailPrice <= 0)
                        rtnDiscSalesAmt = discSalesPrice;
                    else
                        rtnDiscSalesAmt = decimal.Round((RetailPrice * SalesQty), 2) - discSalesPrice;
                }
                return rtnDiscSalesAmt;
            }
        }

        /// <summary>
        /// 平台定价类型价格类型Y,是,N,否
        /// </summary>
        public bool pType { get; set; }

        /// <summary>
        /// 该单品不参与折扣价格（一口价）
        /// </summary>
        public decimal SpecialPrice { get; set; }


        /// <summary>
        /// 销售数量	
        /// </summary>
        private decimal _salesqty;

        /// <summary>
        /// The sign matters in several places. AllowReturnQty treats a negative quantity as a
        /// return line. GetShopSalesAmt rounds the absolute product and then restores the minus
        /// sign. AdditionAmt and sItemQty scale by this value.
        /// </summary>
        public decimal SalesQty
        {
            get { return _salesqty; }
            set { _salesqty = value; }
        }

        /// <summary>
        /// 电子秤二维码的数量，废弃字段
        /// </summary>
        public decimal ElecBarQty { get; set; }

        /// <summary>
        /// 零售金额
        /// </summary>
        private decimal _salesamt;

        /// <summary>
        /// Stored, not computed here. unTaxSalesAmt divides this value, not ShopSalesAmt, by the
        /// tax factor.
        /// </summary>
        public decimal SalesAmt
        {
            get { return _salesamt; }
            set { _salesamt = value; }
        }

        /// <summary>
        /// 会员折扣金额
        /// </summary>
        private decimal _vipdiscamt;

        public decimal VIPDiscAmt
        {
            get { return _vipdiscamt; }
            set { _vipdiscamt = value; }
        }

        /// <summary>
        /// 会员价
        /// </summary>
        private decimal _vipprice;

        public decimal VIPPrice
        {
            get { return _vipprice; }
            set { _vipprice = value; }
        }

        public decimal? VIPPrice2 { get; set; }

        public decimal? VIPPrice3 { get; set; }

        public decimal? VIPPrice4 { get; set; }

        public decimal? VIPPrice5 { get; set; }

        #region 批发价

        public decimal? WholePrice1 { get; set; }

        public decimal? WholePrice2 { get; set; }

        public decimal? WholePrice3 { get; set; }

        public decimal? WholePrice4 { get; set; }

        public decimal? WholePrice5 { get; set; }
        #endregion
        /// <summary>
        /// 折扣金额
        /// </summary>
        private decimal _discountamt;

        public decimal DiscountAmt
        {
            get { return _discountamt; }
            set { _discountamt = value; }
        }

        /// <summary>
        /// 折扣总金额 不用直接保存到返写表SalesDetailMaster
        /// </summary>
        private decimal _ttldiscamt;

        public decimal TTLDiscAmt
        {
            get { return _ttldiscamt; }
            set { _ttldiscamt = value; }
        }


        /// <summary>
        /// 单品折扣
        /// </summary>
        public decimal _singleDiscPrice = 0;

        public decimal SingleDiscPrice
        {
            get { return _singleDiscPrice; }
            set { _singleDiscPrice = value; }
        }

        /// <summary>
        /// 单品折扣总金额 不用直接保存到返写表SalesDetailMaster
        /// </summary>
        private decimal _singlediscamt;

        /// <summary>
        /// A non-zero value is one of three triggers, with IsUseBarAmt and IsUseAmtQty, that opens
        /// the barcode branch in ShopSalesAmt.
        /// </summary>
        public decimal SingleDiscAmt
        {
            get { return _singlediscamt; }
            set { _singlediscamt = value; }
        }

        /// <summary>
        /// 单品折扣权限人Id
        /// </summary>
        private string _singlediscbyid;

        public string SingleDiscById
        {
            get { return _singlediscbyid; }
            set { _singlediscbyid = value; }
        }

        /// <summary>
        /// 单品折扣权限人代码
        /// </summary>
        private string _singlediscbycode;

        public string SingleDiscByCode
        {
            get { return _singlediscbycode; }
            set { _singlediscbycode = value; }
        }

        /// <summary>
        /// 单品折扣权限人名称 
        /// </summary>
        public string SingleDiscByName { get; set; }

        /// <summary>
        /// 折扣类型
        /// </summary>
        private string _discunttype;

        public string DiscuntType
        {
            get { return _discunttype; }
            set { _discunttype = value; }
        }

        /// <summary>
        /// 积分兑换扣除类型 G：金额 C:次数
        /// </summary>
        private string _deducttype;

        /// <summary>
        /// Stored as a plain string. Nothing in this class checks it against the letters in the
        /// comment above.
        /// </summary>
        public string DeductType
        {
            get { return _deducttype; }
            set { _deducttype = value; }
        }

        /// <summary>
        /// 积分兑换扣除数值
        /// </summary>
        private decimal _deductvalue;

        public decimal DeductValue
        {
            get { return _deductvalue; }
            set { _deductvalue = value; }
        }

        /// <summary>
        /// 营业员标识
        /// </summary>
        private string _salespersonid;

        public string SalespersonId
        {
            get { return _salespersonid; }
            set { _salespersonid = value; }
        }

        /// <summary>
        /// 营业员代码
        /// </summary>
        private string _salespersoncode;

        public string SalespersonCode
        {
            get { return _salespersoncode; }
            set { _salespersoncode = value; }
        }

        /// <summary>
        /// 营业员名称
        /// </summary>
        private string _salespersonname;

        public string SalespersonName
        {
            get { return _salespersonname; }
            set { _salespersonname = value; }
        }

        /// <summary>
        /// 最低售价（另加）
        /// </summary>
        private decimal _minprice;

        public decimal MinPrice
        {
            get { return _minprice; }
            set { _minprice = value; }
        }

        /// <summary>
        /// 单品规格(如400克)
        /// </summary>
        private string _specificateion;

        public string Specificateion
        {
            get { return _specificateion; }
            set { _specificateion = value; }
        }

        /// <summary>
        /// 单品单位名称
        /// </summary>
        private string _unitname;

        public string UnitName
        {
            get { return _unitname; }
            set { _unitname = value; }
        }

        /// <summary>
        /// 已出库
        /// </summary>
        private int _isstock;

        /// <summary>
        /// This flag and the two below are plain ints. Nothing in this class restricts them to 0 or
        /// 1.
        /// </summary>
        public int IsStock
        {
            get { return _isstock; }
            set { _isstock = value; }
        }

        /// <summary>
        /// 是否已上传
        /// </summary>
        private int _isupload;

        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }

        /// <summary>
        /// 删除标记
        /// </summary>
        private int _isdelete;

        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        private string _createdtime;

        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }

        /// <summary>
        /// 创建人。营业员标识
        /// </summary>
        private string _createdby;

        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        /// <summary>
        /// 卖价（另加）
        /// </summary>
        public decimal SellingPrice { get; set; }

        /// <summary>
        /// 此商品是否固定原价
        /// </summary>
        private bool _fxedFullOrgPrice;

        public bool FixedFullOrgPrice
        {
            get { return _fxedFullOrgPrice; }
            set { _fxedFullOrgPrice = value; }
        }

        /// <summary>
        /// 卖出的数量*算出的商品现价
        /// </summary>
        public decimal SellingAmt { get; set; }

        /// <summary>
        /// 原始单品卖出金额
        /// </summary>
        private decimal _orgSalesAmt;

        /// <summary>
        /// ShopSalesAmt returns this amount, either unchanged or through ReturnSalesAmt, in its
        /// barcode, promotion-group and promotion branches. In the barcode branch its sign decides
        /// whether it is used at all.
        /// </summary>
        public decimal OrgSalesAmt
        {
            get { return _orgSalesAmt; }
            set { _orgSalesAmt = value; }
        }

        /// <summary>
        /// 电子秤分割金额，废弃字段
        /// </summary>
        public decimal ElecBarOrgSalesAmt { get; set; }

        /// <summary>
        /// 商品现价
        /// </summary>
        public decimal ShopPrice { get; set; }

        /// <summary>
        /// 商品现价
        /// </summary>
        public decimal ShopSalesPrice { get; set; }

        /// <summary>
        /// 商品现价*卖出的数量 返还 合计金额几种算法
        /// </summary>
        public decimal ShopSalesAmt
        {
            // Branches are tried from top to bottom and the first match returns. The barcode
            // branch comes first, then limit items, then promotion groups, then the promotion
            // flags. Any line matching none of them falls through to GetShopSalesAmt. Because of
            // this order, a limit item that is also in a promotion group yields discSalesPrice,
            // not OrgSalesAmt.
            get
            {
                // Runs on every read, before any branch. A line whose branch skips the POS
                // rounding therefore reports RoundAmt 0, and a stale value from an earlier read
                // does not survive.
                this.RoundAmt = 0.000M;
                // Scale-barcode lines that carry their own amount and have no manual discount. The
                // inner checks also need one of the barcode or amount flags, and no amount or
                // member discount, before this branch returns.
                if (ElecBarItem && OrgSalesAmt != 0 && !IsDiscount)
                {
                    if (IsUseBarAmt || IsUseAmtQty || SingleDiscAmt != 0)
                    {
                        if (!IsDiscountAmount && !IsVIPDiscount)
                        {
                            // Positive barcode amounts go through the configured rounding. A
                            // negative amount is returned unchanged for ElecBar lines. Otherwise
                            // it is rebuilt from price × quantity.
                            if (OrgSalesAmt > 0)
                                return ReturnSalesAmt(OrgSalesAmt);

                            if (ElecBar)
                                return OrgSalesAmt;

                            // The sign is kept, and both arms round to 2 places with the default
                            // to-even mode, so 4.125 becomes 4.12. RoundAmt is not touched on this
                            // path.
                            decimal sellingAmt = ShopSalesPrice * SalesQty;
                            if (sellingAmt < 0)
                                return -decimal.Round(Math.Abs(sellingAmt), 2);
                            else
                                return decimal.Round(ShopSalesPrice * SalesQty, 2);
                        }
                    }
                }
                // Limit-priced items use discSalesPrice as the whole line amount, with no
                // rounding.
                if (IsLimitItem)
                    return discSalesPrice;

                // Lines inside a matched promotion group keep OrgSalesAmt exactly, without the
                // configured rounding.
                if (!string.IsNullOrEmpty(GroupId) && !string.IsNullOrEmpty(PromCode) && IsPromGroup)
                    return OrgSalesAmt;

                // Item-level amount discounts from a promotion that is not a total markdown, not
                // member priced and not grouped. These use OrgSalesAmt through the configured
                // rounding.
                if (!string.IsNullOrEmpty(PromCode) && IsDiscountAmount && !IsVIPDiscount && string.IsNullOrEmpty(GroupId) && !IsPromGroup &&
                    PromType != PromTypeEnum.TotalMarkdown)
                    return ReturnSalesAmt(OrgSalesAmt);

                //活动全单
                if (!string.IsNullOrEmpty(PromCode) && IsPromHg)
                    return ReturnSalesAmt(OrgSalesAmt);

                //黑金活动全单
                if (!string.IsNullOrEmpty(PromCode) && IsPromTd && IsTdGroup)
                    return ReturnSalesAmt(OrgSalesAmt);

                // Total-markdown promotions with amount discount. For ZFB and WX point-of-sale
                // types the amount is recomputed from ShopSalesPrice × SalesQty. Other types reuse
                // OrgSalesAmt with rounding.
                if (!string.IsNullOrEmpty(PromCode) && IsDiscountAmount && PromType == PromTypeEnum.TotalMarkdown)
                {
                    if (PosType == PosTypes.ZFB || PosType == PosTypes.WX)
                        return GetShopSalesAmt();
                    else
                        return ReturnSalesAmt(OrgSalesAmt);
                }

                // Default path for ordinary lines: price × quantity with the configured rounding.
                return GetShopSalesAmt();
            }
        }

        /// <summary>
        /// Computes ShopSalesPrice × SalesQty on the absolute value, rounds it to 2 places away
        /// from zero, applies ReturnSalesAmt, and then restores the sign. Example: price 3.335,
        /// quantity −3 gives −10.005. The absolute value rounds to 10.01, passes through
        /// ReturnSalesAmt, and comes back as −10.01 or the negated rounded figure.
        /// </summary>
        private decimal GetShopSalesAmt()
        {
            bool isRed = false;
            // Only the sign is recorded here. All further rounding works on the absolute value, so
            // floor-style modes move returns toward zero: −12.37 with RoundType "1" becomes −12,
            // not −13.
            if (ShopSalesPrice * SalesQty < 0)
                isRed = true;
            // Away-from-zero rounding here differs from the to-even rounding in the barcode
            // branch. 4.125 becomes 4.13 here but 4.12 there.
            decimal sellingAmt = decimal.Round(Math.Abs(ShopSalesPrice * SalesQty), 2, MidpointRounding.AwayFromZero);

            //单品舍位
            if (SingleRoundType == SRoundType.DOWN)
                sellingAmt = (Math.Floor(Math.Abs(ShopSalesPrice * SalesQty) * 100M)) / 100M;

            // With SingleRoundType DOWN the amount has already been truncated above.
            // ReturnSalesAmt truncates again to 2 places, and this leaves the already-truncated
            // value unchanged: 4.129 gives 4.12 both times.
            decimal rtnSellingAmt = ReturnSalesAmt(sellingAmt);
            if (isRed) rtnSellingAmt = -rtnSellingAmt;
            return rtnSellingAmt;
        }

        /// <summary>
        /// 按舍位类型计算金额
        /// </summary>
        private decimal ReturnSalesAmt(decimal sellingAmt)
        {
            // Applies one rounding rule, chosen first by SingleRoundType. POS uses the string
            // RoundType and records the difference in RoundAmt. ROUND and DOWN work to 2 places.
            // Any other SingleRoundType falls back to LabelRoundType, but only for weighed or
            // piece items. Lines matching none of these come back unchanged.
            decimal rtnAmt = sellingAmt;
            // Only this branch writes RoundAmt. ROUND, DOWN and label rounding leave it at the 0
            // that ShopSalesAmt set.
            if (SingleRoundType == SRoundType.POS)
            {
                switch (RoundType)
                {
                    // "0" keeps the amount as given, so RoundAmt becomes 0.
                    case "0":
                        rtnAmt = sellingAmt;
                        break;
                    // Drops the fractional part: 12.37 gives 12, and RoundAmt becomes 0.37.
                    case "1":
                        rtnAmt = Math.Floor(sellingAmt);
                        break;
                    // Truncates to one decimal: 12.37 gives 12.3, and RoundAmt becomes 0.07.
                    case "2":
                        rtnAmt = Math.Floor(sellingAmt * 10M) / 10M;
                        break;
                    // Rounds to a whole number, halves away from zero: 12.5 gives 13, and RoundAmt
                    // becomes −0.5.
                    case "3":
                        rtnAmt = decimal.Round(sellingAmt, 0, MidpointRounding.AwayFromZero);
                        break;
                    // Rounds to one decimal away from zero. This matches the default RoundType
                    // "4": 12.36 gives 12.4, and RoundAmt becomes −0.04.
                    case "4":
                        rtnAmt = decimal.Round(sellingAmt, 1, MidpointRounding.AwayFromZero);
                        break;
                    // Rounds down to the whole number or the half below it, using the text after
                    // the decimal point. 12.37 has fraction 0.37, below 0.5, so it gives 12. 12.68
                    // and 12.99 both give 12.5. An amount with no "." in its text is returned as
                    // it is.
                    case "5":
                        string strAmt = sellingAmt.ToString();
                        if (strAmt.Contains("."))
                        {
                            string[] arrAmt = strAmt.Split('.');
                            if (arrAmt.Length != 2)
                                rtnAmt = sellingAmt;
                            else if (decimal.Round(decimal.Parse("0." + arrAmt[1]), 2) >= 0.5M)
                                rtnAmt = decimal.Parse(arrAmt[0]) + 0.5M;
                            else
                                rtnAmt = decimal.Parse(arrAmt[0]);
                        }
                        break;
                    // Any unrecognised RoundType behaves like "4", rounding to one decimal away
                    // from zero.
                    default:
                        rtnAmt = decimal.Round(sellingAmt, 1, MidpointRounding.AwayFromZero);
                        break;
                }
                // Positive when the customer is charged less than the exact amount (truncation)
                // and negative when rounding goes up. Callers read it after ShopSalesAmt, which
                // fills it.
                RoundAmt = sellingAmt - rtnAmt;
            }
            else if (SingleRoundType == SRoundType.ROUND)
            {
                // Two places, halves away from zero: 4.125 gives 4.13.
                rtnAmt = decimal.Round(sellingAmt, 2, MidpointRounding.AwayFromZero);
            }
            else if (SingleRoundType == SRoundType.DOWN)
            {
                // Rounding to 3 places first with the default to-even mode stops tiny excess
                // digits from dropping a cent. 9.9999 becomes 10.000 and then 10.00, while 9.994
                // truncates to 9.99.
                rtnAmt = Math.Floor(decimal.Round(sellingAmt, 3) * 100M) / 100M;
            }
            else if (FlagType == MeasureFlagType.Weighing || FlagType == MeasureFlagType.Piece)
            {
                //电子秤舍位
                switch (LabelRoundType)
                {
                    // Reached only when SingleRoundType is none of POS, ROUND or DOWN, and only
                    // for weighed or piece items. "0" rounds to 2 places, "1" to 1 and "2" (the
                    // default) to a whole number, all away from zero. "3" and "4" truncate to 1
                    // and 2 places. Other values leave the amount as it is.
                    case "0":
                        rtnAmt = decimal.Round(sellingAmt, 2, MidpointRounding.AwayFromZero);
                        break;
                    case "1":
                        rtnAmt = decimal.Round(sellingAmt, 1, MidpointRounding.AwayFromZero);
                        break;
                    case "2":
                        rtnAmt = decimal.Round(sellingAmt, 0, MidpointRounding.AwayFromZero);
                        break;
                    case "3":
                        rtnAmt = Math.Floor(sellingAmt * 10M) / 10M;
                        break;
                    case "4":
                        rtnAmt = Math.Floor(sellingAmt * 100M) / 100M;
                        break;
                }
            }
            // Count and measuring items with no matching SingleRoundType leave here exactly as
            // given.
            return rtnAmt;
        }

        /// <summary>
        /// Read only in the total-markdown branch of ShopSalesAmt, where ZFB and WX switch the line
        /// to price-based recomputation.
        /// </summary>
        public PosTypes PosType { get; set; }

        /// <summary>
        ///  单品参与所有折扣优惠后金额
        /// </summary>
        public decimal ShopAmt { get; set; }

        /// <summary>
        /// 已退商品数量
        /// </summary>
        public decimal? AlreadyTTLReturnQty { get; set; }

        /// <summary>
        /// 返还销售单之销售单明细表 标识
        /// </summary>
        public string ReturnSalesItemId { get; set; }
        /// <summary>
        /// 返还销售单之销售单标识
        /// </summary>
        public string ReturnSalesId { get; set; }

        /// <summary>
        /// 返还销售单之销售单号
        /// </summary>
        public string ReturnSalesNo { get; set; }

        /// <summary>
        /// 返还销售单之销售单明细已退数量
        /// </summary>
        public decimal? ReturnQty { get; set; }

        /// <summary>
        /// 总可退数量或允许退货数量
        /// </summary>
        public decimal? AllowReturnQty
        {
            // For a return line (negative quantity) the stored ReturnQty is returned, and it may
            // be null. For a sale, the quantity already returned is subtracted, with null counted
            // as 0. Example: SalesQty 5 and allReturnQty 2 give 3. SalesQty 5 and allReturnQty
            // null give 5.
            get
            {
                if (SalesQty < 0) //【退货】
                    return this.ReturnQty;

                return SalesQty - allReturnQty.GetValueOrDefault();
            }
        }

        /// <summary>
        /// 折让权限人到店权限打折 注:与折扣分摊后的使用的值单位：元
        /// </summary>
        public decimal DiscountByOne { get; set; }

        /// <summary>
        /// 商品类型 N:普通类商品 G:组合商品
        /// </summary>
        public string ItemType { get; set; }

        /// <summary>
        /// 是否多包装
        /// </summary>
        public int MultiPackage { get; set; }

        /// <summary>
        /// 判断是否多包装
        /// </summary>
        public bool IsMultiPackage
        {
            // True only when MultiPackage is exactly 1. Any other number counts as not
            // multi-package.
            get
            {
                var isMultiPackage = false;
                if (MultiPackage == 1)
                    isMultiPackage = true;
                return isMultiPackage;
            }
        }

        /// <summary>
        /// 组合\服务类型
        /// </summary>
        public ItemsType ItemTypeE
        {
            // Case-sensitive: "G" maps to Group and "S" to Service. Null, empty, lowercase or any
            // other code, including "P", maps to UnGroup. ItemTypeName below treats the same codes
            // differently.
            get
            {
                ItemsType itemType = ItemsType.UnGroup;
                if (!string.IsNullOrEmpty(ItemType) && ItemType.Equals("G"))
                    itemType = ItemsType.Group;
                if (!string.IsNullOrEmpty(ItemType) && ItemType.Equals("S"))
                    itemType = ItemsType.Service;

                return itemType;
            }
        }

        /// <summary>
        /// 商品积分(销售一件商品应获得的积分，默认为0）
        /// </summary>
        public int PointValue { get; set; }

        private bool _isDicount;

        /// <summary>
        /// 是否折扣
        /// </summary>
        public bool IsDiscount
        {
            get { return _isDicount; }
            set { _isDicount = value; }
        }

        /// <summary>
        /// 限制日期类型
        /// </summary>
        public LimitDateRangeType DateRangeType { get; set; }

        private bool _isVipDicount;

        /// <summary>
        /// 是否会员折扣
        /// </summary>
        public bool IsVIPDiscount
        {
            get { return _isVipDicount; }
            set { _isVipDicount = value; }
        }

        /// <summary>
        /// 成本价
        /// </summary>
        public decimal CostPrice { get; set; }
        /// <summary>
        /// 单商品原成本价格
        /// </summary>
        public decimal itemPurPrice { get; set; }

        /// <summary>
        /// 进货价
        /// </summary>
        public decimal PurchasePrice { get; set; }

        /// <summary>
        /// 计算活动成本时的商品专用价格,默认是PurchasePrice
        /// </summary>
        public decimal promPurPrice { get; set; }

        /// <summary>
        /// 计量类型: P计数 Z计重 S计件 J计量、称计量
        /// </summary>
        public string MeasureFlag { get; set; }

        /// <summary>
        /// 计量类型 计数 称重 件商品 电子秤(JL,0905)
        /// </summary>
        public MeasureFlagType FlagType
        {
            // Matching ignores case, so "z" also means Weighing. Null, empty, "P" or any
            // unrecognised letter stays Count, which makes AdditionAmt multiply by quantity and
            // excludes the line from label rounding.
            get
            {
                var flagType = MeasureFlagType.Count;
                if (string.IsNullOrEmpty(MeasureFlag) || string.Compare(MeasureFlag, "P", true) == 0)
                    flagType = MeasureFlagType.Count;
                if (string.Compare(MeasureFlag, "Z", true) == 0)
                    flagType = MeasureFlagType.Weighing;
                if (string.Compare(MeasureFlag, "S", true) == 0)
                    flagType = MeasureFlagType.Piece;
                if (string.Compare(MeasureFlag, "J", true) == 0)
                    flagType = MeasureFlagType.Measuring;
                return flagType;
            }
        }

        /// <summary>
        /// 原始价
        /// </summary>
        public decimal OrgSalesPrice { get; set; }

        /// <summary>
        /// 是否允许修改购买的数量或金额
        /// </summary>
        private bool _allowChangeQtyAmt = true;

        /// <summary>
        /// 是否打印价格
        /// </summary>
        public string UnPrice { get; set; } = "0";

        /// <summary>
        /// Used together with UnPrice in PriceQtyType. Only "0" and "1" are recognised.
        /// </summary>
        public string UnQuantity { get; set; } = "0";

        /// <summary>
        /// 是否允许修改购买的数量或金额
        /// </summary>
        public bool AllowChangeQtyAmt
        {
            get { return _allowChangeQtyAmt; }
            set { _allowChangeQtyAmt = value; }
        }

        /// <summary>
        /// 是否电子秤商品货号
        /// </summary>
        private bool _elecBarItem;

        /// <summary>
        /// 免打印小票 0 非免打印小票 1 免打印小票
        /// </summary>
        private string _isLabelPrint = "0";

        /// <summary>
        /// 是否享受会员价
        /// </summary>
        private string _isEnjoyVIPPrice = "1";

        /// <summary>
        /// 是否电子秤商品货号
        /// </summary>
        public bool ElecBarItem
        {
            // Must be true for the barcode branch in ShopSalesAmt to be considered at all.
            get { return _elecBarItem; }
            set { _elecBarItem = value; }
        }

        /// <summary>
        /// 是否特价
        /// </summary>
        public bool IsSpecialPrice { get; set; }

        /// <summary>
        /// 是否允许折扣
        /// </summary>
        public bool IsCust { get; set; }

        /// <summary>
        /// 商品品牌
        /// </summary>
        public string BrandId { get; set; }

        /// <summary>
        /// 商品分类
        /// </summary>
        public string CategoryId { get; set; }

        /// <summary>
        /// 是否系统内置
        /// </summary>
        public int IsSys { get; set; }

        /// <summary>
        /// 货号状态
        /// </summary>
        public DataState ObjectState { get; set; }

        /// <summary>
        /// 满价减价
        /// </summary>
        public decimal FullMarkdownAmt { get; set; }

        /// <summary>
        /// 含包含满价
        /// </summary>
        private decimal _includeFullPrice;

        /// <summary>
        /// 含包含满价
        /// </summary>
        public decimal IncludeFullPrice
        {
            get { return _includeFullPrice; }
            set { _includeFullPrice = value; }
        }

        public decimal TTLVIPDiscAmt { get; set; }

        /// <summary>
        /// 商品图片存储路径
        /// </summary>
        public string PicPath { get; set; }

        /// <summary>
        /// 明细零售单账户同步本地标识0为同步进中心 1为已同步中心
        /// </summary>
        public string IsSyn { get; set; }

        /// <summary>
        /// 零售年份
        /// </summary>
        public string SalesYear
        {
            get
            {
                return !string.IsNullOrEmpty(SalesDate) && SalesDate.Length >= 4 ? SalesDate.Substring(0, 4) : string.Empty;
            }
        }

        /// <summary>
        /// 零售年月
        /// </summary>
        public string SalesMonth
        {
            get
            {
                return !string.IsNullOrEmpty(SalesDate) && SalesDate.Length >= 7 ? SalesDate.Substring(0, 7) : string.Empty;
            }
        }

        /// <summary>
        /// 商品打印标签 0 1 2 3
        /// </summary>
        public UnPriceQtyType PriceQtyType
        {
            get
            {
                // The four checks cover the four "0"/"1" pairs of UnPrice and UnQuantity, matched
                // ignoring case. Any other value in either field, null included, leaves the result
                // at A, the same as "0"/"0".
                var priceQtyType = UnPriceQtyType.A;
                if (string.Compare(this.UnPrice, "0", true) == 0 && string.Compare(this.UnQuantity, "0", true) == 0) priceQtyType = UnPriceQtyType.A;//不打印价格, 也不打印数量
                if (string.Compare(this.UnPrice, "1", true) == 0 && string.Compare(this.UnQuantity, "0", true) == 0) priceQtyType = UnPriceQtyType.B;//打印价格,不打印数量
                if (string.Compare(this.UnPrice, "0", true) == 0 && string.Compare(this.UnQuantity, "1", true) == 0) priceQtyType = UnPriceQtyType.C;//不打印价格, 但打印数量
                if (string.Compare(this.UnPrice, "1", true) == 0 && string.Compare(this.UnQuantity, "1", true) == 0) priceQtyType = UnPriceQtyType.D;//打印价格,并打印数量

                return priceQtyType;
            }
        }

        /// <summary>
        /// 零售类型(添|换|退|无)
        /// </summary>
        public string SalesType { get; set; }

        /// <summary>
        /// 免打印小票 0 非免打印小票 1 免打印小票
        /// </summary>
        public string IsLabelPrint
        {
            get
            {
                return _isLabelPrint;
            }
            set
            {
                _isLabelPrint = value;
            }
        }

        /// <summary>
        /// 是否享受会员价  0：不享受VIP价
        /// </summary>
        public string IsEnjoyVIPPrice
        {
            get
            {
                return _isEnjoyVIPPrice;
            }
            set
            {
                _isEnjoyVIPPrice = value;
            }
        }

        /// <summary>
        /// 是否享受会员价
        /// </summary>
        public bool EnjoyVIPPrice
        {
            get
            {
                // True only for the exact string "1". "0", "Y" or an empty string all mean no
                // member price. IsEnjoyVIPPrice must be non-null when this is read.
                if (!IsEnjoyVIPPrice.Equals("1"))
                    return false;
                return true;
            }
        }

        /// <summary>
        /// 货号商品小计 2012-11-22小计包含了按小数点向上单品舍位
        /// </summary>
        public decimal _subtotal;

        /// <summary>
        /// 货号商品小计
        /// </summary>
        public decimal Subtotal
        {
            get
            {
                return _subtotal;
            }
            set
            {
                _subtotal = value;
            }
        }

        /// <summary>
        /// 商品产地
        /// </summary>
        public string PlaceOrigin { get; set; }

        /// <summary>
        /// 门店名字
        /// </summary>
        private string _storename;

        /// <summary>
        /// 门店名字
        /// </summary>
        public string StoreName
        {
            get
            {
                return _storename;
            }
            set
            {
                _storename = value;
            }
        }

        /// <summary>
        /// 拼音简码
        /// </summary>
        private string _pycode;

        /// <summary>
        /// 拼音编码
        /// </summary>
        public string PYCode
        {
            get
            {
                return _pycode;
            }
            set
            {
                _pycode = value;
            }
        }

        /// <summary>
        /// 交接班标识
        /// </summary>
        public string HandoverId { get; set; }

        /// <summary>
        /// 获取用于打印的折扣比率
        /// </summary>
        public decimal DiscRate
        {
            get
            {
                // Returns a percentage, where 100 means no discount. It stays 100 whenever the
                // sales price is not below the retail price, and becomes 0 for a free line. A
                // manual rate (IsRate) wins over a fixed-amount rate (IsDiscPrice). Otherwise the
                // rate is computed and not rounded: SalesPrice 8 and RetailPrice 10 give 80, and 3
                // against 9 gives 33.33….
                decimal discRate = 100;

                //零售额大于销售额
                if (RetailPrice > SalesPrice)
                {
                    //销售价为0
                    if (SalesPrice <= 0)
                        discRate = 0;
                    else
                    {

                        //按折扣比例
                        if (this.IsRate)
                        {
                            // The division below is reached only when RetailPrice > SalesPrice >
                            // 0, so RetailPrice is positive there and the divisor is never zero.
                            discRate = CustDiscRate;
                        }
                        //按折扣金额
                        else if (this.IsDiscPrice)
                        {
                            discRate = DiscPriceRate;
                        }
                        //销售价除以零售价
                        else
                            discRate = decimal.Divide(SalesPrice, RetailPrice) * 100;
                    }
                }
                return discRate;
            }
        }

        /// <summary>
        /// 以折扣比例方式折扣
        /// </summary>
        public bool IsRate { get; set; }

        /// <summary>
        /// 自定义折扣比率，2015年5月5日
        /// </summary>
        public decimal CustDiscRate { get; set; }

        /// <summary>
        /// 以折扣金额方式折扣
        /// </summary>
        public bool IsDiscPrice { get; set; }

        /// <summary>
        /// 指定折扣比率
        /// </summary>
        public decimal DiscPriceRate { get; set; }

        /// <summary>
        /// 分类名称
        /// </summary>
        public string CategoryName { get; set; }

        /// <summary>
        /// 分类编码
        /// </summary>
        public string CategoryCode { get; set; }

        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }

        /// <summary>
        /// 供应商
        /// </summary>
        public string VendorName { get; set; }

        /// <summary>
        /// 供应商ID
        /// </summary>
        public string VendorId { get; set; }

        /// <summary>
        /// 舍位金额
        /// </summary>
        private decimal _roundAmt;

        /// <summary>
        /// 舍位金额
        /// </summary>
        public decimal RoundAmt
        {
            // Written only by ShopSalesAmt and ReturnSalesAmt. Its value reflects the most recent
            // read of ShopSalesAmt, not the current fields.
            get { return _roundAmt; }
            set { _roundAmt = value; }
        }

        /// <summary>
        /// 自定义1
        /// </summary>
        public string Define1 { get; set; }

        /// <summary>
        /// 自定义2
        /// </summary>
        public string Define2 { get; set; }

        /// <summary>
        /// 是否赠品
        /// </summary>
        public bool FreeGoods
        {
            get
            {
                // True only for the codes "1" and "2". The default "0", null or any other code
                // means the line is not a gift.
                bool isFreeGoods = false;
                if (!string.IsNullOrEmpty(IsFree))
                {
                    if (IsFree == "1" || IsFree == "2")
                    {
                        isFreeGoods = true;
                    }
                }
                return isFreeGoods;
            }
        }

        /// <summary>
        /// 参与满送
        /// </summary>
        public string IsFree { get; set; } = "0";

        /// <summary>
        /// 享受次满件
        /// </summary>
        public bool IsEnjoySecondSpecial { get; set; }

        /// <summary>
        /// 自定义3
        /// </summary>
        public string Define3 { get; set; }

        /// <summary>
        /// 自定义4
        /// </summary>
        public string Define4 { get; set; }

        /// <summary>
        /// 自定义5
        /// </summary>
        public string Define5 { get; set; }

        /// <summary>
        /// 加料
        /// </summary>
        public string Define6
        {
            get
            {
                // Reading this property clears and rebuilds Define2 from the chosen additions, and
                // ItemNameColorSize shows Define2. When LstAddition is null or empty, the result
                // is "" and Define2 keeps its current value.
                string additionRemark = "";
                if (this.LstAddition != null && this.LstAddition.Count > 0)
                {
                    this.Define2 = "";
                    this.LstAddition.ForEach(p =>
                    {
                        if (p.IsChoice)
                        {
                            // Each chosen addition adds "name*qty*￥price;", so two entries give a
                            // string ending in ";". Define2 gets the shorter "name*qty" form,
                            // separated by commas.
                            additionRemark += (p.additionName + "*" + p.SalesQty + "*￥" + p.price + ";");

                            Define2 = Define2 + (p.additionName + "*" + p.SalesQty) + ",";
                        }
                    });
                    if (!string.IsNullOrEmpty(Define2))
                    {
                        // Removes the trailing comma, so two choices give "A*1,B*2". When nothing
                        // is chosen, Define2 stays "".
                        Define2 = Define2.Substring(0, Define2.LastIndexOf(','));
                    }
                }

                return additionRemark;
            }
        }

        /// <summary>
        /// 电子秤毛重
        /// </summary>
        private decimal _grossWeight = 0.00M;

        /// <summary>
        /// 电子秤毛重
        /// </summary>
        public decimal grossWeight
        {
            get { return _grossWeight; }
            set { _grossWeight = value; }
        }

        /// <summary>
        /// 是否关联电子秤
        /// </summary>
        public string LinkElecIsRGW { get; set; } = "0";

        /// <summary>
        /// 是否关联电子秤
        /// </summary>
        public bool IsLinkElecIsRGW { get; set; }

        /// <summary>
        ///  是否关联电子秤 1 为是 2 为毛重
        /// </summary>
        public GrossWeightType GrossType
        {
            get
            {
                // Only "1" and "2" are recognised. The default "0", null or anything else gives
                // None.
                var flagType = GrossWeightType.None;
                if (!string.IsNullOrEmpty(LinkElecIsRGW))
                {
                    if (LinkElecIsRGW.Equals("1"))
                        flagType = GrossWeightType.Elec;
                    if (LinkElecIsRGW.Equals("2"))
                        flagType = GrossWeightType.Gross;
                }
                return flagType;
            }
        }

        /// <summary>
        /// 实际的商品名 如：阿胶糕（黑,中中')
        /// </summary>
        public string ItemNameColorSize
        {
            get
            {
                // The bare name is returned only when Define1 and Define2 are both empty.
                // Otherwise both go into the brackets, even if one is blank: ItemName "Tea",
                // Define1 "Red", Define2 "" gives "Tea(Red-)".
                if (string.IsNullOrEmpty(Define1) && string.IsNullOrEmpty(Define2))
                    return ItemName;

                return string.Format("{0}({1}-{2})", ItemName, Define1, Define2);
            }
        }

        /// <summary>
        /// 舍位类型 参考 SRoundType
        /// </summary>
        public SRoundType SingleRoundType { get; set; }

        /// <summary>
        /// 舍位类型,参考 SPosRoundType
        /// </summary>
        public string RoundType { get; set; } = "4";

        /// <summary>
        /// 电子秤标识(ItemBarCode.NESTTMP=1,暂时先这样,以后会修改为SPosRoundType)
        /// </summary>
        public string LabelRoundType { get; set; } = "2";

        /// <summary>
        /// 是否按商品折让
        /// </summary>
        public bool IsDiscountAmount { get; set; }

        /// <summary>
        /// 让金额
        /// </summary>
        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// 是否参与积分
        /// </summary>
        public bool IsJoinPoint { get; set; } = true;

        /// <summary>
        /// 预收定标识（销售订单折预收用）
        /// </summary>
        public string AdvanceId { get; set; }

        /// <summary>
        ///预收定金额（销售订单折余额用）
        /// </summary>
        public decimal AdvanceAmt { get; set; }

        /// <summary>
        /// 联系方式
        /// </summary>
        public string SelfNum { get; set; }

        /// <summary>
        /// 是否关联了电子标签商品 0 否 1 是
        /// </summary>
        public string SourceGoodsId { get; set; } = "0";

        /// <summary>
        /// KJ0372销售单系统代码
        /// </summary>
        public string storeSysCode { get; set; }

        /// <summary>
        /// 是否库存商品 (X无 R空配置 N非库存商品 Y 库存商品)
        /// </summary>
        public string IsInventory { get; set; } = "0";

        /// <summary>
        /// (电子秤)等位点击连接名称
        /// </summary>
        public string LinkTip { get; set; } = "删除";

        /// <summary>
        /// JM0521 数据库支持用于重庆签零重置金额
        /// </summary>
        public decimal TmpRoundAmt { get; set; }

        /// <summary>
        /// 已退货件数
        /// </summary>
        public decimal? allReturnQty { get; set; }

        /// <summary>
        /// 单品级折扣金额，会按整单现价分摊
        /// </summary>
        public decimal SingleTTLDiscAmt { get; set; }

        /// <summary>
        /// 整单折扣总金额，会按整单现价分摊
        /// </summary>
        public decimal FullOrderTTLDiscAmt { get; set; }

        /// <summary>
        /// 是否电子秤货号
        /// </summary>
        public bool ElecBar { get; set; }

        /// <summary>
        /// 是否有明细进行单品达标优惠
        /// </summary>
        public bool IsPromDz { get; set; }
        /// <summary>
        /// 是否单品达标参与优惠后的商品
        /// </summary>
        public bool IsPromDzDis { get; set; }

        /// <summary>
        /// 组内折扣金额
        /// </summary>
        public decimal GroupDiscountAmt { get; set; }

        /// <summary>
        /// 相关折扣类型
        /// </summary>
        public string relatedType { get; set; } = "M";

        /// <summary>
        /// 参数商品是否参与活动
        /// </summary>
        public bool IsPromGroup { get; set; }

        /// <summary>
        /// 是否是提档上来的组
        /// </summary>
        public bool IsPromTd { get; set; }

        /// <summary>
        /// 是否黑金来的组
        /// </summary>
        public bool IsTdGroup { get; set; }

        /// <summary>
        /// 是否是参与赠返的商品
        /// </summary>
        public bool IsPromHg { get; set; }

        /// <summary>
        /// 赠返商品金额使用标识 1-已作为门槛 0 未使用
        /// </summary>
        public bool HgFlag { get; set; }

        /// <summary>
        /// 活动使用标识 无用(已标注 2020年6月24日, 上面SalesPromMaster处理)
        /// </summary>
        public bool PromFlag { get; set; }

        /// <summary>
        /// 金额消费送礼的活动编码 检索时回填用 (已标注 2020年6月24日, 上面SalesPromMaster处理)
        /// </summary>
        public string PromCode { get; set; }

        /// <summary>
        /// 组ID(检索时回填 (已标注 2020年6月24日, 上面SalesPromMaster处理)
        /// </summary>
        public string GroupId { get; set; }

        /// <summary>
        /// 活动类型(已标注 2020年6月24日, 上面SalesPromMaster处理)
        /// </summary>
        public PromTypeEnum PromType { get; set; }

        /// <summary>
        /// 促销加入的行
        /// </summary>
        public bool IsPromAdd { get; set; }

        /// <summary>
        /// 促销降价: 方式、折扣率、降价值
        /// </summary>
        public bool IsPromCutPrice { get; set; }
        public int CutPriceType { get; set; }
        public decimal DiscountRate { get; set; }
        public decimal CutPriceValue { get; set; }

        /// <summary>
        /// 导购ID
        /// </summary>
        public string shoppeId { get; set; }

        /// <summary>
        /// 导购编码
        /// </summary>
        public string shoppeNo { get; set; }

        /// <summary>
        /// 导购姓名
        /// </summary>
        public string shoppeName { get; set; }

        /// <summary>
        /// 提成
        /// </summary>
        public decimal lyRate { get; set; }

        /// <summary>
        /// 提成
        /// </summary>
        public decimal OrglyRate { get; set; }

        /// <summary>
        /// 打印备注1
        /// </summary>
        public string PrintRemark1 { get; set; }

        /// <summary>
        /// 原商品名称(OrgItemName)
        /// </summary>
        public string OrgItemName { get; set; }

        /// <summary>
        /// 抵扣积分比例
        /// </summary>
        private decimal _SalesDeductRate;

        /// <summary>
        /// 抵扣积分比例
        /// </summary>
        public decimal SalesDeductRate
        {
            get { return _SalesDeductRate; }
            set { _SalesDeductRate = value; }
        }

        /// <summary>
        /// 电子秤ItemBarCode.ICNO绑定号(NESTTMP)2018年7月17日JM0953
        /// </summary>
        public string feeding { get; set; }

        /// <summary>
        /// 电子秤ItemBarCode.ICNO=CNWT名称(NESTTMP)2018年7月17日JM0953
        /// </summary>
        public string feedingName { get; set; }

        /// <summary>
        /// 打印数量
        /// </summary>
        public int QtyNumber { get; set; }

        /// <summary>
        /// 商品的动态属用{ 享受满减 享受折扣 }
        /// </summary>
        public List<ItemDynamicAttrHMaster> DynamicAttrList { get; set; }

        #region 2018大促DA0962活动中 增加spu_id字段
        /// <summary>
        /// SPU_ID
        /// </summary>
        public string SpuId { get; set; }

        /// <summary>
        /// SPU名称
        /// </summary>
        public string SpuName { get; set; }
        #endregion

        #region JM0823 非智能店面，小于0.01的单独指定价格获取
        /// <summary>
        /// 是否使用非智能店铺小于0.1的价格
        /// </summary>
        public bool IsUseUnPrice { get; set; }
        #endregion

        #region JM114200006616, 智能厨打配置以商品为单位
        /// <summary>
        /// 智能厨打配置
        /// </summary>
        public string PrintKitSeting { get; set; }
        #endregion

        #region JM114200006616, 智能厨台标签打印配置以商品为单位
        public string PrintLabSeting { get; set; }
        #endregion

        /// <summary>
        /// 特殊限价商品
        /// </summary>
        public bool SpecialLimit { get; set; }

        /// <summary>
        /// 顾客编码
        /// </summary>
        public string CustCode { get; set; }
        /// <summary>
        /// 顾客姓名
        /// </summary>
        public string CustName { get; set; }
        /// <summary>
        /// 顾客电话
        /// </summary>
        public string CustPhone { get; set; }

        public string spuCode { get; set; }

        /// <summary>
        /// 单品级达标折扣金额
        /// </summary>
        public decimal DzDiscountAmt { get; set; }
        /// <summary>
        /// 提档折扣金额
        /// </summary>
        public decimal TdDiscountAmt { get; set; }
        /// <summary>
        /// 活动的折扣金额
        /// </summary>
        public decimal HgDiscountAmt { get; set; }


        #region 自定义单商品扩展------------
        //--单品信息
        public List<ItemComBoGroup> LstGroups { get; set; } //套餐分组
        public List<ItemComBo> LstCombo { get; set; } // 商品绑定的套餐
        public List<SalesDetailMaster> LstComboSales { get; set; }  //套餐明细
        /// <summary>
        /// Left out of Newtonsoft JSON output, so serialized lines do not carry the cloud return
        /// detail.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public YunSalesDetailMaster YunSalesDetail { get; set; } //云端销售单明细(退货)
        public List<SalesDetailMaster> LstPackageSales { get; set; } //包装明细
        public System.Drawing.Image OperateImage { get; set; }
        public bool IsExchangeGoods { get; set; } //是否换购
        public decimal OriginalSetQty { get; set; } //套餐父级数量
        public int StatusMark { get; set; } //套餐明细状态标记

        public bool CheckFlag { get; set; } //选择框

        public string ItemTypeName
        {
            get
            {
                // Unlike ItemTypeE, this ignores case and also recognises "P". "S" and any other
                // non-empty unknown code get the service label, whereas ItemTypeE maps unknown
                // codes to UnGroup.
                if (string.IsNullOrEmpty(ItemType)) return "普通商品";
                if (ItemType.ToUpper() == "N") return "普通商品";
                if (ItemType.ToUpper() == "G") return "组合商品";
                if (ItemType.ToUpper() == "P") return "包装商品";
                return "服务";
            }
        }

        /// <summary>
        /// 折让权限人id
        /// </summary>
        public string mPid { get; set; }

        /// <summary>
        /// 父级SPU
        /// </summary>
        public string parentSpuId { get; set; }
        public string parentSpuName { get; set; }
        public string comboGroupId { get; set; }
        public string comboGroupName { get; set; }

        /// <summary>
        /// 营业员集合
        /// </summary>
        public List<StaffMaster> LstSalesMan { get; set; }

        /// <summary>
        /// 顾客商品状态（暂存，赠品)
        /// </summary>
        public string itemStatus { get; set; }

        /// <summary>
        /// 退货原因
        /// </summary>
        public string returnReason { get; set; }

        /// <summary>
        /// 服务项目类型
        /// </summary>
        public string serviceItemType { get; set; }

        /// <summary>
        /// 收银员
        /// </summary>
        public string CashierName { get; set; }

        /// <summary>
        /// 商品条码（存储临时赠送顾客品）
        /// </summary>
        public string barCode { get; set; }

        /// <summary>
        /// 是否赠送
        /// </summary>
        public bool IsRedemption { get; set; }

        /// <summary>
        /// 零售价，按照原价
        /// </summary>
        public bool SpecialReforms { get; set; }

        /// <summary>
        /// 开启批次号[0,不开启] {1, 开启}
        /// </summary>
        public int BatchCtl { get; set; }

        public bool IsOpenBatch
        {
            get
            {
                // BatchCtl + "" is never empty, so the emptiness check never fails. The result is
                // true only when BatchCtl is exactly 1.
                var isOpen = false;
                if (!string.IsNullOrEmpty(this.BatchCtl + "") && (this.BatchCtl + "").Equals("1"))
                {
                    isOpen = true;
                }
                return isOpen;
            }
        }

        /// <summary>
        /// 输入框批次号
        /// </summary>
        public string StrBatchCode { get; set; }

        public List<DictionaryEntry> LstBatchs { get; set; }

        public Dictionary<string, string> DicBatchs { get; set; }

        public string cateCode { get; set; }

        public string isCustCkDgSales { get; set; }

        /// <summary>
        /// 是否多次电子秤商品
        /// </summary>
        public bool TimesDKGoods
        {
            get
            {
                // Any non-empty value other than "0" (matched ignoring case) counts as a
                // multi-time scale item, so "N" would also return true.
                if (!string.IsNullOrEmpty(this.IsTimesDK) && string.Compare(this.IsTimesDK, "0", true) != 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// 多次电子秤商品
        /// </summary>
        public string IsTimesDK { get; set; } = "0";

        /// <summary>
        /// 虚拟皮重
        /// </summary>
        public decimal VirtualTare { get; set; } = 0.000M;

        /// <summary>
        /// 虚拟数量
        /// </summary>
        public decimal VirtualQty { get; set; } = 0.000M;

        /// <summary>
        /// oldCostAmt
        /// </summary>
        public decimal CostAmt { get; set; }

        /// <summary>
        /// 记录批次商品数量
        /// </summary>
        public decimal? OldSalesQty
        {
            get
            {
                return _oldsalesqty;
            }
            set
            {
                _oldsalesqty = value;
            }
        }

        private decimal? _oldsalesqty;

        /// <summary>
        /// 按商品加料组列表
        /// </summary>
        public List<ItemAdditionGroupMaster> LstAdditionGroup { get; set; }

        /// <summary>
        /// 选择加料
        /// </summary>
        public List<ItemAdditionMaster> LstAddition { get; set; }

        /// <summary>
        /// 选择加料
        /// </summary>
        public List<ItemAdditionMaster> TransLstAddition { get; set; }

        /// <summary>
        /// 加料明细
        /// </summary>
        public List<SalesDetailMaster> LstAdditionSales { get; set; }

        /// <summary>
        /// 加料金额(已标记)
        /// </summary>
        public decimal AdditionAmt
        {
            get
            {
                // For count items, the sum of price × quantity over the additions is multiplied by
                // the line quantity. Other measure types add it once. Example: additions 2×1 and
                // 1.5×2 sum to 5. With SalesQty 3 a count item gives 15.00 and a weighed item
                // gives 5.00. Rounding uses the default to-even mode.
                decimal amount = 0.000M;
                if (LstAddition != null && LstAddition.Count > 0)
                {
                    if (FlagType == MeasureFlagType.Count)
                    {
                        amount = decimal.Round((SalesQty * LstAddition.Sum(p => p.price * p.SalesQty)), 2);
                    }
                    else
                    {
                        amount = decimal.Round(LstAddition.Sum(p => p.price * p.SalesQty), 2);
                    }
                }
                return amount;
            }
        }

        /// <summary>
        /// 切换商品 是否重新计算加料标识(已标记)
        /// </summary>
        public bool AginCalcAddition { get; set; }

        /// <summary>
        /// 切换商品 是否重新计算商品条件(已标记)
        /// </summary>
        public bool AginCalcDicItem { get; set; }

        /// <summary>
        /// 切换商品 是否重新计算商品批次(已标记)
        /// </summary>
        public bool AginCalcBatch { get; set; }

        /// <summary>
        /// 切换商品 是否重新计算口味选择(已标记)
        /// </summary>
        public bool AginCalcKouWei { get; set; }

        /// <summary>
        /// 口味选择(已标记)
        /// </summary>
        public string Additions { get; set; }

        #region 条件选择---------------
        /// <summary>
        /// 条件选择
        /// </summary>
        public List<StoreDictItemMaster> LstDicItem { get; set; }

        /// <summary>
        /// 条件选择明细
        /// </summary>
        public List<SalesDetailMaster> LstDicItemSales { get; set; }

        /// <summary>
        /// 条件选择金额(已标记)
        /// </summary>
        public decimal DicItemAmt
        {
            get
            {
                // Only entries that are checked, not of type NoCheck, and whose curValue is
                // non-empty and not "0" contribute their parsed curValue. For example, "1.5" and
                // "2" give 3.500. A curValue that is not a number makes decimal.Parse throw when
                // this is read.
                decimal amount = 0.000M;
                if (LstDicItem != null && LstDicItem.Count > 0)
                {
                    amount = decimal.Round((LstDicItem.Sum(p => (!p.check || p.DicTypes == DicType.NoCheck || string.IsNullOrEmpty(p.curValue) || (p.curValue ?? "") == "0") ? 0.000M : decimal.Parse(p.curValue))), 3);
                }
                return amount;
            }
        }
        #endregion

        /// <summary>
        /// 是否新品
        /// </summary>
        public bool IsNewItem { get; set; } = false;

        /// <summary>
        /// 是否外销品
        /// </summary>
        public bool IsOutItem { get; set; } = false;

        /// <summary>
        /// 是否零价
        /// </summary>
        public bool PriceIsZero { get; set; } = false;

        public string ItemRemark { get; set; }

        public decimal? rulePrice
        {
            // Gives SalesPrice as a nullable value. It is never null, because SalesPrice is not
            // nullable.
            get { return this.SalesPrice; }
        }

        /// <summary>
        /// 是否标价
        /// </summary>
        public bool MarkOfPrice { get; set; } = false;

        /// <summary>
        /// 退货理由备注(已标记) define3
        /// </summary>
        public string ReturnRemark { get; set; }

        /// <summary>
        /// 挂标签
        /// </summary>
        public string remarkDefine3 { get; set; }

        /// <summary>
        /// 整单匹配折扣（已标记）
        /// </summary>
        public bool WholeMarkPrice { get; set; } = false;

        /// <summary>
        /// 单品整单折扣（已标记）
        /// </summary>
        public bool NormalMarkPrice { get; set; } = false;

        /// <summary>
        /// 打折前数量
        /// </summary>
        public decimal? SoldoutNum { get; set; }

        /// <summary>
        /// 奖金分配
        /// </summary>
        public List<SalesDetailBonusMaster> LstDetailBonus { get; set; }

        /// <summary>
        /// 奖金分配备注
        /// </summary>
        public string BonusRemark
        {
            get
            {
                // Joins "staffWorkName:salesmanCode" for each checked bonus entry, then adds a
                // guide entry when SalespersonId is set. The guide entry prints SalespersonCode,
                // not the id. Checked entries ("A","01") and ("B","02") with guide code "07" give
                // "A:01,B:02,导购:07".
                string remark = "";
                if (LstDetailBonus != null && LstDetailBonus.Count > 0)
                {
                    LstDetailBonus.ForEach(p =>
                    {
                        if (p.check)
                        {
                            remark += string.Format("{0}:{1},", p.staffWorkName, p.salesmanCode);
                        }
                    });
                }

                if (!string.IsNullOrEmpty(SalespersonId))
                {
                    remark += string.Format("导购:{0},", SalespersonCode);
                }
                // Every entry ends with a comma, so cutting the last character removes only the
                // trailing separator. An empty remark stays empty.
                remark = (!string.IsNullOrEmpty(remark) ? remark.Substring(0, remark.Length - 1) : "");
                return remark;
            }
        }

        /// <summary>
        /// 1正常商品可参与折扣0不允许折扣
        /// </summary>
        public string isSaleDicount
        {
            get
            {
                return _isSaleDicount;
            }
            set
            {
                _isSaleDicount = value;
            }
        }
        /// <summary>
        /// Defaults to "Y", so a line counts as discountable unless this is overwritten.
        /// </summary>
        private string _isSaleDicount = "Y";

        /// <summary>
        /// Starts as an empty dictionary, so it is never null unless a caller assigns null.
        /// </summary>
        public Dictionary<string, decimal> DisKeyValues { get; set; } = new Dictionary<string, decimal>();

        #region 单条需求独立开发功能------
        /// <summary>
        /// 导购员
        /// </summary>
        public string BeautyId { get; set; }

        public string batchStockId { get; set; }

        public string batchStockNo { get; set; }


        public string MaiLingQty { get; set; }


        /// <summary>
        /// 修改标识
        /// </summary>
        public string timesEdit { get; set; }

        /// <summary>
        /// 使用电子秤条码价格
        /// </summary>
        public bool IsUseBarAmt { get; set; }

        /// <summary>
        /// 使用重量价格
        /// </summary>
        public bool IsUseAmtQty { get; set; }

        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProductionDate { get; set; }

        /// <summary>
        /// 有效时间
        /// </summary>
        public decimal? ValidityDays { get; set; }

        /// <summary>
        /// 材质
        /// </summary>
        public string Component { get; set; }

        /// <summary>
        /// 等级
        /// </summary>
        public string Grade { get; set; }

        /// <summary>
        /// 加料
        /// </summary>
        public string PlusMaterial { get; set; }

        /// <summary>
        /// 有效时间
        /// </summary>
        public string ValidityDaysName
        {
            get
            {
                // A zero shelf life returns the production date as stored, or today when none is
                // set. A null shelf life also returns today. Otherwise the days are added to the
                // production date, or to today, and the result is formatted yyyy-MM-dd. The (int)
                // cast drops fractional days, so 2.7 adds 2.
                if (ValidityDays == 0 && ValidityDays != null)
                {
                    if (string.IsNullOrEmpty(ProductionDate))
                        return DateTime.Now.ToString("yyyy-MM-dd");
                    else
                        return ProductionDate;
                }
                else
                {
                    if (string.IsNullOrEmpty(ProductionDate))
                    {
                        if (ValidityDays != null)
                            return DateTime.Now.AddDays((int)ValidityDays.Value).Date.ToString("yyyy-MM-dd");
                        else
                            return DateTime.Now.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        // The stored production date is parsed with the DataParse helper, and the
                        // result is then reformatted. A valid date therefore comes back in
                        // yyyy-MM-dd form, whatever format it was stored in.
                        DateTime dt = DataParse.GetDateTime(ProductionDate);
                        if (ValidityDays != null)
                            return dt.AddDays((int)ValidityDays.Value).Date.ToString("yyyy-MM-dd");
                        else
                            return DateTime.Now.ToString("yyyy-MM-dd");
                    }

                }

            }
        }
        #endregion

        /// <summary>
        /// 是否发布
        /// </summary>
        public string IsShopMaps { get; set; }

        /// <summary>
        /// 是否明细可折扣
        /// </summary>
        public string strIsDiscount
        {
            get
            {
                return _strisdiscount;
            }
            set
            {
                _strisdiscount = value;
            }
        }

        /// <summary>
        /// Defaults to "Y", matching the default of isSaleDicount.
        /// </summary>
        private string _strisdiscount = "Y";

        /// <summary>
        /// 是否厨打
        /// </summary>
        public string IsKitPrint { get; set; }

        /// <summary>
        /// 打印量
        /// </summary>
        public decimal? KitPrintQty { get; set; }

        /// <summary>
        /// 回退商品打印唯一标识
        /// </summary>
        public string salesDetailBackId { get; set; }

        /// <summary>
        /// 非零售--加盟商id
        /// </summary>
        public string Orgid
        {
            get
            {
                return _orgid;
            }
            set
            {
                _orgid = value;
            }
        }

        private string _orgid;

        /// <summary>
        /// 线上订单号
        /// </summary>
        public string externCode { get; set; }

        /// <summary>
        /// 码组交易码
        /// </summary>
        public string mapCode { get; set; }

        /// <summary>
        /// 码组交易码数量N
        /// </summary>
        public decimal? mapCodeQty { get; set; }

        /// <summary>
        /// 子码最低数的单品标识
        /// </summary>
        public string minPgItemId { get; set; }

        /// <summary>
        /// 子码最低数的单品编码
        /// </summary>
        public string minPgItemCode { get; set; }

        /// <summary>
        /// 子码最低数的单品名称
        /// </summary>
        public string minPgItemName { get; set; }

        /// <summary>
        /// 子码最新数
        /// </summary>
        public decimal minPgQty { get; set; }

        /// <summary>
        /// 异常金额
        /// </summary>
        public decimal EcMoreAmt { get; set; }

        /// <summary>
        /// 默认0（兑换的积分数、找零积分）
        /// </summary>
        public decimal DeductionQty { get; set; }

        /// <summary>
        /// O：兑换积分（退货）  T：积分退营业款（退货）  D：积分抵扣金额（零售）  C：积分换计数（零售） F：代金券消费
        /// </summary>
        public string Isdeduction { get; set; }

        /// <summary>
        /// 保存商品的创建时间，用于退货是商品回写
        /// </summary>
        public string ItemCreatedTime
        {
            get
            {
                return _itemcreatedtime;
            }
            set
            {
                _itemcreatedtime = value;
            }
        }

        private string _itemcreatedtime;

        /// <summary>
        /// 资质初始化数量
        /// </summary>
        public decimal? ItemInitStock
        {
            get
            {
                return _iteminitstock;
            }
            set
            {
                _iteminitstock = value;
            }
        }

        private decimal? _iteminitstock;

        /// <summary>
        /// 码组标识
        /// </summary>
        public string stkmapCode { get; set; } = "0";

        /// <summary>
        /// 换算数量
        /// </summary>
        public decimal sRatiosQty { get; set; } = 1M;

        /// <summary>
        /// 按零售商品所有退货参与组合
        /// </summary>
        public decimal sItemQty
        {
            get
            {
                // Combo items and mapped-code lines are converted to base units by the ratio;
                // every other line keeps its quantity. Example: a Group item with SalesQty 2 and
                // sRatiosQty 6 gives 12. A mapped line with null mapCodeQty fails the > 0 test and
                // stays at 2.
                decimal itemQty = this.SalesQty;
                if (ItemTypeE == ItemsType.Group || (!string.IsNullOrEmpty(stkmapCode) && (stkmapCode).Equals("1") && !string.IsNullOrEmpty(mapCode) && mapCodeQty > 0))
                {
                    itemQty = SalesQty * sRatiosQty;
                }
                return itemQty;
            }
        }

        /// <summary>
        /// 所有退货单的组合商品条码
        /// </summary>
        public string sItemId { get; set; }

        /// <summary>
        /// 是否支持无差条款销售
        /// </summary>
        public BaseNoVNDisType NoVNDisType { get; set; }

        /// <summary>
        /// 当前商品对应的活动
        /// </summary>
        public List<SalesPromMaster> SalesPromList { get; set; } = new List<SalesPromMaster>();

        /// <summary>
        /// 是否参与积分
        /// </summary>
        public string IsPoint { get; set; } = "N";

        /// <summary>
        /// 刷卡积分和液态银行积分共用
        /// </summary>
        public List<ItemCommeal> lstCommeal { get; set; }

        /// <summary>
        /// 配台记录提成
        /// </summary>
        public List<SalesManBonusMaster> TsBonus { get; set; }

        /// <summary>
        /// 拆单最低价
        /// </summary>
        public decimal lowestPrice { get; set; }

        /// <summary>
        /// 美团有用
        /// </summary>
        public string userDefined1
        {
            get
            {
                return _userDefined1;
            }
            set
            {
                _userDefined1 = value;
            }
        }

        /// <summary>
        /// 美团有用
        /// </summary>
        public string userDefined2
        {
            get
            {
                return _userDefined2;
            }
            set
            {
                _userDefined2 = value;
            }
        }

        /// <summary>
        /// 美团有用
        /// </summary>
        public string userDefined3
        {
            get
            {
                return _userDefined3;
            }
            set
            {
                _userDefined3 = value;
            }
        }

        /// <summary>
        /// 美团有用
        /// </summary>
        public string userDefined4
        {
            get
            {
                return _userDefined4;
            }
            set
            {
                _userDefined4 = value;
            }
        }

        /// <summary>
        /// 美团有用
        /// </summary>
        public string userDefined5
        {
            get
            {
                return _userDefined5;
            }
            set
            {
                _userDefined5 = value;
            }
        }

        /// <summary>
        /// Backing fields for userDefined1 to userDefined5. They are read and written only through
        /// those properties.
        /// </summary>
        private string _userDefined1;
        private string _userDefined2;
        private string _userDefined3;
        private string _userDefined4;
        private string _userDefined5;

        /// <summary>
        /// 左右共存
        /// </summary>
        public string comboDetailId { get; set; }

        /// <summary>
        /// 查询小票赠送商品打印退货需要用到
        /// </summary>
        public string strOpenTableItem { get; set; }

        /// <summary>
        /// 服务商品提成用
        /// </summary>
        public decimal profitAmt { get; set; }

        /// <summary>
        /// 服务商品提成用退货商品打印唯一标识
        /// </summary>
        public string ReturnKPrint { get; set; }

        /// <summary>
        /// 是否赠品
        /// </summary>
        public string IsPresentItem  { get; set; }

        /// <summary>
        /// //赠品数据
        /// </summary>
        public string presentItemJson { get; set; }

        /// <summary>
        /// 赠品父类明细Id
        /// </summary>
        public string presentParentDetailId { get; set; }

        #region 讯雷打印企业二维码
        /// <summary>
        /// 券码
        /// </summary>
        public string mxId { get; set; }
        /// <summary>
        /// 套餐商品数量
        /// </summary>
        public decimal? tcItemQty { get; set; }
        /// <summary>
        /// 必选加料
        /// </summary>
        public bool IsAddItem { get; set; }
        public string thqtyEdit { get; set; }
        #endregion

        /// <summary>
        /// 不含税采购税率
        /// </summary>
        public decimal? costTaxPercent { get; set; }

        /// <summary>
        /// 不含税采购价
        /// </summary>
        public decimal? untaxPurchasePrice { get; set; }

        /// <summary>
        /// 不含税采购金额
        /// </summary>
        public decimal unTaxCostAmt { get { return decimal.Round((untaxPurchasePrice ?? 0) * SalesQty, 4); } }


        /// <summary>
        /// 不含税销售税率
        /// </summary>
        public decimal? salesTaxPercent { get; set; }

        /// <summary>
        /// 税前金额（不含税）
        /// </summary>
        public decimal unTaxSalesAmt
        {
            get
            {
                // The percent is converted to a fraction and rounded to 2 places before 1 is
                // added. A null rate gives factor 1, so the amount is returned only rounded.
                // Example: salesTaxPercent 6 and SalesAmt 106 give 1.06 and 100.000. 6.5 rounds to
                // 0.06 under the default to-even mode.
                decimal taxPercent = 1 + decimal.Round((salesTaxPercent ?? 0) / 100, 2);
                return decimal.Round(SalesAmt / taxPercent, 3);
            }
        }

        #region 商品出售状态
        /// <summary>
        /// 商品出售状态
        /// </summary>
        public string itemGQStatus { get; set; }
        #endregion

        #region 先开单后支付
        /// <summary>
        /// 银盛通道码标识
        /// </summary>
        public string gDetailId { get; set; }

        /// <summary>
        /// 是否付款
        /// </summary>
        public string isPaid { get; set; }

        /// <summary>
        /// 付款标识
        /// </summary>
        public string isPaidName
        {
            get
            {
                // Only the exact string "1" shows as paid. Null, "0" or any other value shows as
                // pending payment.
                if (this.isPaid == "1")
                {
                    return "已付款";
                }

                return "待付款";
            }
        }

        #endregion

        #region 储值类型
        /// <summary>
        /// Nullable but initialised to 0, so it is null only when a caller sets it to null.
        /// </summary>
        public decimal? DBAmt { get; set; } = 0;
        #endregion
        #endregion
    }
}
