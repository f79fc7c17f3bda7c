/*
 * Holds one line of a sale: identifiers, item data, price tiers, quantities, discount and
 * promotion flags, return tracking and customer details, in a class marked serializable. Most
 * members only store values, and a handful of read-only properties derive text, codes or amounts
 * from them. The central calculation is shopSalesAmt: it picks a source amount from the
 * electronic-barcode, promotion-group and promotion-discount flags, using either orgSalesAmt or
 * shopSalesPrice times salesQty. It then hands that amount to ReturnSalesAmt, which applies the
 * per-line rounding chosen by singleRoundType and roundType. Reading shopSalesAmt first clears
 * roundAmt, and ReturnSalesAmt may then fill it with the rounding difference, so roundAmt reflects
 * the most recent read.
 */
using DrasaRia.Common;
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DrasaRia.API
{
    /// <summary>
    /// TableSalesDetailMaster
    /// 商品销售明细
    /// </summary>
    [Serializable()]
    public class TableSalesDetailMaster
    {
        #region Model
        /// <summary>
        /// Backing fields for the explicitly written properties further down. The numeric ones are
        /// nullable, so a value that was never set reads as null rather than zero, and nullable
        /// arithmetic on it yields null.
        /// </summary>
        private string _id;
        private string _storeId;
        private string _storecode;
        private string _salesid;
        private string _salesno;
        private int? _lineno;
        private string _salesdate;
        private string _salestime;
        private string _itemid;
        private string _itemcode;
        private string _itemname;
        private decimal? _retailprice;
        private decimal? _salesprice;
        private decimal? _salesqty;
        private decimal? _salesamt;
        private decimal? _vipdiscamt;
        private decimal? _vipprice;
        private decimal? _discountamt;
        private decimal? _ttldiscamt;
        /// <summary>
        /// Declared public, so the single-item discount price can be written directly as well as
        /// through singleDiscPrice. Both routes reach the same storage.
        /// </summary>
        public decimal? _singleDiscPrice;
        private decimal? _singlediscamt;
        private string _singlediscbyid;
        private string _singlediscbycode;
        private string _singlediscbyname;
        private string _discunttype;
        private string _deducttype;
        private decimal? _deductvalue;
        private string _salespersonid;
        private string _salespersoncode;
        private string _salespersonname;
        private decimal? _minprice;
        private string _specificateion;
        private string _unitname;
        private int? _isstock;
        private int? _isupload;
        private int? _isdelete;
        private string _createdtime;
        private string _createdby;
        /// <summary>
        /// Backs fixedFullOrgPrice and stays false until that property is set.
        /// </summary>
        bool _fxedFullOrgPrice;
        private decimal? _orgSalesAmt;
        private string _ispoint;
        private int? _pointvalue;
        bool _isDicount;
        bool _isVipDicount;
        bool _allowChangeQtyAmt;
        bool _elecBarItem;
        private decimal? _includeFullPrice;
        private string _isLabelPrint;
        private string _isEnjoyVIPPrice;
        /// <summary>
        /// Declared public like _singleDiscPrice, so the line subtotal can be changed without going
        /// through the subtotal property.
        /// </summary>
        public decimal? _subtotal;
        private string _storename;
        private string _pycode;
        /// <summary>
        /// Backs roundAmt. Besides normal assignment, it is cleared on every read of shopSalesAmt
        /// and may be set by ReturnSalesAmt during that same read.
        /// </summary>
        private decimal? _roundAmt;
        private decimal? _grossWeight;
        private decimal? _SalesDeductRate;

        public string id
        {
            set
            {
                _id = value;
            }
            get
            {
                return _id;
            }
        }

        public string storeId
        {
            get
            {
                return _storeId;
            }
            set
            {
                _storeId = value;
            }
        }

        /// <summary>
        /// 门店编号
        /// </summary>
        public string storeCode
        {
            

            set
            {
                _storecode = value;
            }

            get
            {
                return _storecode;
            }
        }
        /// <summary>
        /// 销售记录编号
        /// </summary>
        public string salesId
        {
            set
            {
                _salesid = value;
            }
            get
            {
                return _salesid;
            }
        }
        /// <summary>
        /// 销售单交接表编号
        /// </summary>
        public string handoverId
        {
            // Stored independently of HandoverId further down. The two names differ only in case,
            // so setting one leaves the other unchanged.
            get;
            set;
        }
        /// <summary>
        /// 销售单号
        /// </summary>
        public string salesNo
        {
            set
            {
                _salesno = value;
            }
            get
            {
                return _salesno;
            }
        }
        /// <summary>
        /// 销售行号
        /// </summary>
        public int? lineNo
        {
            set
            {
                _lineno = value;
            }
            get
            {
                return _lineno;
            }
        }
        /// <summary>
        /// 销售日期
        /// </summary>
        public string salesDate
        {
            set
            {
                _salesdate = value;
            }
            get
            {
                return _salesdate;
            }
        }
        /// <summary>
        /// 销售时间
        /// </summary>
        public string salesTime
        {
            set
            {
                _salestime = value;
            }
            get
            {
                return _salestime;
            }
        }
        /// <summary>
        /// 商品编号
        /// </summary>
        public string itemId
        {
            set
            {
                _itemid = value;
            }
            get
            {
                return _itemid;
            }
        }
        /// <summary>
        /// 商品货号
        /// </summary>
        public string itemCode
        {
            set
            {
                _itemcode = value;
            }
            get
            {
                return _itemcode;
            }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string itemName
        {
            set
            {
                _itemname = value;
            }
            get
            {
                return _itemname;
            }
        }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal? retailPrice
        {
            set
            {
                _retailprice = value;
            }
            get
            {
                return _retailprice;
            }
        }

        /// <summary>
        /// 原价
        /// </summary>
        public decimal? orgRetailPrice
        {
            get;
            set;
        }

        /// <summary>
        /// 销售价（实际售价）
        /// </summary>
        public decimal? salesPrice
        {
            set
            {
                _salesprice = value;
            }
            get
            {
                return _salesprice;
            }
        }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal? salesQty
        {
            set
            {
                _salesqty = value;
            }
            // Multiplied by shopSalesPrice in shopSalesAmt and reduced by allReturnQty in
            // allowReturnQty. A negative value gives a negative line amount whose sign is kept
            // through rounding.
            get
            {
                return _salesqty;
            }
        }

        public decimal? elecBarQty
        {
            get;
            set;
        }
        /// <summary>
        /// 销售金额
        /// </summary>
        public decimal? salesAmt
        {
            set
            {
                _salesamt = value;
            }
            get
            {
                return _salesamt;
            }
        }
        /// <summary>
        /// VIP折扣金额
        /// </summary>
        public decimal? vIPDiscAmt
        {
            set
            {
                _vipdiscamt = value;
            }
            get
            {
                return _vipdiscamt;
            }
        }
        /// <summary>
        /// VIP价格
        /// </summary>
        public decimal? vipprice
        {
            set
            {
                _vipprice = value;
            }
            get
            {
                return _vipprice;
            }
        }

        /// <summary>
        /// VIP价格2
        /// </summary>
        public decimal? vipprice2
        {
            get;
            set;
        }
        /// <summary>
        /// VIP价格3
        /// </summary>
        public decimal? vipprice3
        {
            get;
            set;
        }
        /// <summary>
        /// VIP价格4
        /// </summary>
        public decimal? vipprice4
        {
            get;
            set;
        }
        /// <summary>
        /// VIP价格5
        /// </summary>
        public decimal? vipprice5
        {
            get;
            set;
        }

        /// <summary>
        /// 批发价格1
        /// </summary>
        public decimal? wholePrice1
        {
            get;
            set;
        }
        /// <summary>
        /// 批发价格2
        /// </summary>
        public decimal? wholePrice2
        {
            get;
            set;
        }
        /// <summary>
        /// 批发价格3
        /// </summary>
        public decimal? wholePrice3
        {
            get;
            set;
        }
        /// <summary>
        /// 批发价格4
        /// </summary>
        public decimal? wholePrice4
        {
            get;
            set;
        }
        /// <summary>
        /// 批发价格5
        /// </summary>
        public decimal? wholePrice5
        {
            get;
            set;
        }
        /// <summary>
        /// 折扣金额
        /// </summary>
        public decimal? discountAmt
        {
            set
            {
                _discountamt = value;
            }
            get
            {
                return _discountamt;
            }
        }
        /// <summary>
        /// 整单折扣金额
        /// </summary>
        public decimal? tTLDiscAmt
        {
            set
            {
                _ttldiscamt = value;
            }
            get
            {
                return _ttldiscamt;
            }
        }
        /// <summary>
        /// Reads and writes the public field _singleDiscPrice, so a value assigned through either
        /// route is visible through the other.
        /// </summary>
        public decimal? singleDiscPrice
        {
            set
            {
                _singleDiscPrice = value;
            }
            get
            {
                return _singleDiscPrice;
            }
        }
        /// <summary>
        /// 单品折扣金额
        /// </summary>
        public decimal? singleDiscAmt
        {
            set
            {
                _singlediscamt = value;
            }
            get
            {
                return _singlediscamt;
            }
        }
        public string singleDiscById
        {
            set
            {
                _singlediscbyid = value;
            }
            get
            {
                return _singlediscbyid;
            }
        }
        public string singleDiscByCode
        {
            set
            {
                _singlediscbycode = value;
            }
            get
            {
                return _singlediscbycode;
            }
        }
        public string singleDiscByName
        {
            set
            {
                _singlediscbyname = value;
            }
            get
            {
                return _singlediscbyname;
            }
        }
        /// <summary>
        /// 折扣方式
        /// </summary>
        public string discuntType
        {
            set
            {
                _discunttype = value;
            }
            get
            {
                return _discunttype;
            }
        }
        /// <summary>
        /// 扣减方式
        /// </summary>
        public string deductType
        {
            set
            {
                _deducttype = value;
            }
            get
            {
                return _deducttype;
            }
        }
        /// <summary>
        /// 扣减比例或金额
        /// </summary>
        public decimal? deductValue
        {
            set
            {
                _deductvalue = value;
            }
            get
            {
                return _deductvalue;
            }
        }
        /// <summary>
        /// 服务员编号
        /// </summary>
        public string salespersonId
        {
            set
            {
                _salespersonid = value;
            }
            get
            {
                return _salespersonid;
            }
        }

        /// <summary>
        /// 服务员货号
        /// </summary>
        public string salespersonCode
        {
            set
            {
                _salespersoncode = value;
            }
            get
            {
                return _salespersoncode;
            }
        }
        /// <summary>
        /// 服务员姓名
        /// </summary>
        public string salespersonName
        {
            set
            {
                _salespersonname = value;
            }
            get
            {
                return _salespersonname;
            }
        }

        /// <summary>
        /// 允许最低售价
        /// </summary>
        public decimal? minPrice
        {
            set
            {
                _minprice = value;
            }
            get
            {
                return _minprice;
            }
        }
        /// <summary>
        /// 规格
        /// </summary>
        public string specificateion
        {
            set
            {
                _specificateion = value;
            }
            get
            {
                return _specificateion;
            }
        }
        /// <summary>
        /// 单位
        /// </summary>
        public string unitName
        {
            set
            {
                _unitname = value;
            }
            get
            {
                return _unitname;
            }
        }
        /// <summary>
        /// 是不是库存商品
        /// </summary>
        public int? isStock
        {
            set
            {
                _isstock = value;
            }
            get
            {
                return _isstock;
            }
        }
        /// <summary>
        /// 是否实时上传
        /// </summary>
        public int? isUpload
        {
            set
            {
                _isupload = value;
            }
            get
            {
                return _isupload;
            }
        }

        public int? isDelete
        {
            set
            {
                _isdelete = value;
            }
            get
            {
                return _isdelete;
            }
        }
        /// <summary>
        /// 明细创建时间
        /// </summary>
        public string createdTime
        {
            set
            {
                _createdtime = value;
            }
            get
            {
                return _createdtime;
            }
        }
        /// <summary>
        /// 明细操作员编号
        /// </summary>
        public string createdBy
        {
            set
            {
                _createdby = value;
            }
            get
            {
                return _createdby;
            }
        }

        /// <summary>
        /// 折后售价（现价最低折扣）
        /// </summary>
        public decimal? sellingPrice
        {
            get;
            set;
        }

        /// <summary>
        /// 全价是合单是否已修复
        /// </summary>
        public bool fixedFullOrgPrice
        {
            get
            {
                return _fxedFullOrgPrice;
            }
            set
            {
                _fxedFullOrgPrice = value;
            }
        }

        /// <summary>
        /// 折后金额（实际金额）
        /// </summary>
        public decimal? sellingAmt
        {
            get;
            set;
        }

        /// <summary>
        /// 原始金额  ==  原价的金额（全价金额）
        /// </summary>
        public decimal? orgSalesAmt
        {
            // Source amount for several shopSalesAmt paths. Electronic-barcode lines with no
            // item-level discount, combined-promotion lines and promotion-amount lines all start
            // from this value instead of price times quantity.
            set
            {
                _orgSalesAmt = value;
            }
            get
            {
                return _orgSalesAmt;
            }
        }
        /// <summary>
        ///  电子条码销售时  商品单价 （原价）
        /// </summary>
        public decimal? elecBarOrgSalesAmt
        {
            get;
            set;
        }
        /// <summary>
        /// 固定售价（现价）
        /// </summary>
        public decimal? shopPrice
        {
            get;
            set;
        }
        /// <summary>
        /// 商品销售价格 （固定售价，现价）
        /// </summary>
        public decimal? shopSalesPrice
        {
            // Unit price that shopSalesAmt multiplies by salesQty whenever it does not take its
            // amount from orgSalesAmt.
            get;
            set;
        }
        /// <summary>
        /// 销售商品金额（固定售价*数量）
        /// </summary>
        public decimal? shopSalesAmt
        {
            // Paths are tried in order. First comes an electronic-barcode line whose orgSalesAmt
            // is non-zero and which has none of isDiscount, isDiscountAmount or isVIPDiscount set.
            // Next, a combined-promotion line returns orgSalesAmt as is. Next, a promotion-amount
            // line rounds orgSalesAmt. Everything else rounds shopSalesPrice times salesQty. An
            // electronic-barcode line that fails its condition falls through to the later paths.
            // Only paths that call ReturnSalesAmt can change roundAmt.
            get
            {
                // Cleared first, so paths that return without calling ReturnSalesAmt leave
                // roundAmt at zero instead of carrying a difference over from an earlier read.
                roundAmt = 0.000m;
                // The != test on the nullable orgSalesAmt is also true when it has no value. A
                // null original amount therefore enters this block and ends in the else branch
                // below, because the > test is false for null.
                if (elecBarItem)
                {
                    //电子条码
                    //原始金额有值并且商品级别没有折扣时，商品销售金额用原始金额
                    if (orgSalesAmt != decimal.Zero && !isDiscount && !isDiscountAmount && !isVIPDiscount)
                    {
                        // A positive original amount is rounded by ReturnSalesAmt. With
                        // singleRoundType set and roundType "2", 12.37 becomes 12.3 and roundAmt
                        // becomes 0.07.
                        if (orgSalesAmt > decimal.Zero)
                        {
                            return ReturnSalesAmt(orgSalesAmt.GetDecimal());
                        }
                        else //手输
                        {
                            // Reached when orgSalesAmt is negative or null. A line entered from a
                            // barcode returns that amount unrounded, while a keyed-in line
                            // recomputes from shopSalesPrice times salesQty.
                            if (elecBar)
                            {
                                //条码输入，商品销售金额用原始金额
                                return orgSalesAmt;
                            }
                            else
                            {
                                // GetDecimal yields a plain decimal here, which the sign test,
                                // Math.Abs and Math.Round below all need.
                                var temp = (shopSalesPrice * salesQty).GetDecimal();
                                if (temp < decimal.Zero)
                                {
                                    // Rounds the magnitude to two places and puts the sign back,
                                    // so -7.456 gives -7.46. Math.Round uses its default
                                    // round-half-to-even rule here. This path never calls
                                    // ReturnSalesAmt, so roundAmt stays zero.
                                    return -Math.Round(Math.Abs(temp), 2);
                                }
                                return Math.Round(temp, 2);
                            }

                        }
                    }
                }
                // A combined-promotion line needs all three of groupId, promCode and isPromGroup.
                // It returns orgSalesAmt with no rounding and leaves roundAmt at zero, even when
                // orgSalesAmt is null.
                if (!string.IsNullOrEmpty(this.groupId) && !string.IsNullOrEmpty(this.promCode) && this.isPromGroup)
                {
                    //买赠（记录子表组合促销的金额）
                    return orgSalesAmt;
                }
                else
                {
                    //记录主表的金额
                    if (!string.IsNullOrEmpty(this.promCode) && this.isDiscountAmount && !this.isVIPDiscount
                        && string.IsNullOrEmpty(this.groupId) && !this.isPromGroup)
                    {
                        //平价换购的折扣金额（（1、促销赠品 2、买赠 3、电子优惠券 4、换购价）分摊到子表的主促销金额）
                        decimal promAmt = orgSalesAmt.GetDecimal();
                        // ReturnSalesAmt receives the magnitude and the sign is restored
                        // afterwards, so truncating modes cut toward zero: with roundType "1",
                        // -12.7 returns -12, not -13. roundAmt is computed on the magnitude, 12.7
                        // - 12 = 0.7, and stays positive although the amount is negative.
                        if (promAmt < decimal.Zero)
                        {
                            return -ReturnSalesAmt(-promAmt);
                        }
                        // A zero or positive promotion amount goes straight to rounding. Zero
                        // comes back as zero in every mode, with roundAmt 0.
                        return ReturnSalesAmt(promAmt);
                    }
                    else
                    {
                        // exitRet remembers whether price times quantity is negative, because the
                        // amount is rounded as a magnitude and the sign has to be restored
                        // afterwards.
                        var exitRet = false;
                        if ((shopSalesPrice * salesQty).GetDecimal() < 0)
                        {
                            exitRet = true;
                        }
                        //取绝对值，2位有效数字。
                        decimal ttlAmt = Math.Round(Math.Abs((shopSalesPrice * salesQty).GetDecimal()), 2);
                        // The two-place rounding just before this uses round-half-to-even. Example
                        // with singleRoundType set and roundType "3": shopSalesPrice 4.99 and
                        // salesQty -2 give -9.98. exitRet is true and ttlAmt is 9.98.
                        // ReturnSalesAmt returns 10 and sets roundAmt to -0.02, and the getter
                        // returns -10.
                        decimal retAmt = ReturnSalesAmt(ttlAmt).GetDecimal();
                        if (exitRet)
                        {
                            // Restores the sign removed before rounding, so rounding of negative
                            // amounts mirrors that of positive ones.
                            retAmt = -retAmt;
                        }
                        return retAmt;
                    }

                }
            }
        }

        /// <summary>
        /// Being private, it is called only from shopSalesAmt, which passes zero or a positive
        /// amount in each call, so Floor and the half-step mode only ever see magnitudes. The
        /// parameter hides the sellingAmt property inside this method, so sellingAmt here always
        /// means the argument.
        /// </summary>
        private decimal? ReturnSalesAmt(decimal sellingAmt)
        {
            decimal sellingAmtTemp = sellingAmt;
            // With singleRoundType false, no mode applies and the input is returned as is, while
            // roundAmt keeps its value, which is zero when called from shopSalesAmt.
            if (singleRoundType)
            {
                switch (roundType)
                {
                    //保持原值
                    case "0":
                        // Mode "0" keeps the value, so roundAmt becomes 0.
                        sellingAmtTemp = sellingAmt;
                        break;
                    //去1，舍去小数
                    case "1":
                        // Drops the whole fraction: 12.99 becomes 12, leaving roundAmt 0.99.
                        sellingAmtTemp = Math.Floor(sellingAmt);
                        break;
                    //去2角，舍到1位小数
                    case "2":
                        // Truncates to one decimal by scaling: 12.37 * 10 = 123.7, Floor gives
                        // 123, and dividing by 10 gives 12.3.
                        sellingAmtTemp = (Math.Floor(sellingAmt * 10)) / 10;
                        break;
                    //入1，四舍五入到整数
                    case "3":
                        // Rounds to a whole number with halves going up: 12.5 becomes 13 with
                        // roundAmt -0.5, while 12.49 becomes 12.
                        sellingAmtTemp = Math.Round(sellingAmt, 0, MidpointRounding.AwayFromZero);
                        break;
                    //入2角，四舍五入到1位小数
                    case "4":
                        // Rounds to one decimal with halves going up: 12.35 becomes 12.4, and
                        // 12.34 becomes 12.3.
                        sellingAmtTemp = Math.Round(sellingAmt, 1, MidpointRounding.AwayFromZero);
                        break;
                    //四舍五入0.5
                    case "5":
                        // Works on the text form, taking the integer part before the '.' and the
                        // fraction after it. A fraction of at least 0.5 gives the integer plus
                        // 0.5, and anything lower gives the integer. So 12.62 becomes 12.5, 12.49
                        // becomes 12, and 12.9 also becomes 12.5; the result never rises to the
                        // next whole number.
                        string tempValue = sellingAmt.ToString();
                        // 四舍五入0.5 单独处理
                        if (tempValue.Contains('.'))
                        {
                            string[] tempArray = tempValue.Split('.');
                            if (tempArray.Length == 2)
                            {
                                // The fraction is first rounded to two places with the default
                                // half-to-even rule. For 12.495 the fraction 0.495 rounds to 0.50,
                                // so the result is 12.5.
                                if (Math.Round(decimal.Parse("0." + tempArray[1]), 2) >= 0.5M)
                                {
                                    sellingAmtTemp = decimal.Parse(tempArray[0]) + 0.5M;
                                }
                                else
                                {
                                    sellingAmtTemp = decimal.Parse(tempArray[0]);
                                }
                            }
                            else
                            {
                                sellingAmtTemp = sellingAmt;
                            }
                        }
                        else
                        {
                            // A value whose text has no '.', such as a decimal 12 with no
                            // fractional digits, is returned unchanged.
                            sellingAmtTemp = sellingAmt;
                        }
                        break;
                    default:
                        // Any other code, including a null or empty roundType, rounds to one
                        // decimal with halves away from zero, the same as mode "4".
                        sellingAmtTemp = Math.Round(sellingAmt, 1, MidpointRounding.AwayFromZero);
                        break;
                }
                // Positive when the amount was cut down and negative when it was raised. In mode
                // "3", 12.37 gives 12 and 0.37, while 12.5 gives 13 and -0.5.
                roundAmt = (sellingAmt - sellingAmtTemp);
            }
            return sellingAmtTemp;
        }
        /// <summary>
        /// 商品折单额（客户统一支付额）=shopSalesPrice * SalesQty
        /// </summary>
        public decimal? shopAmt
        {
            get;
            set;
        }
        /// <summary>
        /// 已退货数量
        /// </summary>
        public decimal? alreadyTTLReturnQty
        {
            get;
            set;
        }
        /// <summary>
        /// 退货行表ID
        /// </summary>
        public string returnSalesItemId
        {
            get;
            set;
        }
        /// <summary>
        /// 退货单表ID
        /// </summary>
        public string returnSalesId
        {
            get;
            set;
        }
        /// <summary>
        /// 退货单号
        /// </summary>
        public string returnSalesNo
        {
            get;
            set;
        }
        /// <summary>
        /// 退货数量
        /// </summary>
        public decimal? returnQty
        {
            get;
            set;
        }

        /// <summary>
        /// 可退货数量
        /// </summary>
        public decimal? allowReturnQty
        {
            get
            {
                // A null allReturnQty counts as zero: 5 sold with nothing returned allows 5, and 5
                // sold with 2 returned allows 3. A null salesQty makes the result null.
                return this.salesQty - this.allReturnQty.GetValueOrDefault();
            }

        }
        /// <summary>
        /// 单件分摊折扣金额
        /// </summary>
        public decimal? discountByOne
        {
            get;
            set;
        }

        /// <summary>
        /// 商品类别
        /// </summary>
        public string itemType
        {
            get;
            set;
        }

        /// <summary>
        /// 是否不加积分
        /// </summary>
        public string IsPoint
        {
            set
            {
                _ispoint = value;
            }
            get
            {
                return _ispoint;
            }
        }

        /// <summary>
        /// 赠送积分
        /// </summary>
        public int? PointValue
        {
            set
            {
                _pointvalue = value;
            }
            get
            {
                return _pointvalue;
            }
        }

        /// <summary>
        /// 商品是否参与折扣
        /// </summary>
        public bool isDiscount
        {
            // Read by shopSalesAmt: when true, an electronic-barcode line skips its
            // original-amount path and goes through the later paths instead.
            set
            {
                _isDicount = value;
            }
            get
            {
                return _isDicount;
            }
        }
        /// <summary>
        /// 商品级VIP是否折扣
        /// </summary>
        public bool isVIPDiscount
        {
            // Read by shopSalesAmt: true keeps an electronic-barcode line off its original-amount
            // path and keeps any line off the promotion-amount path.
            set
            {
                _isVipDicount = value;
            }
            get
            {
                return _isVipDicount;
            }
        }
        /// <summary>
        /// 商品成本价格
        /// </summary>
        public decimal? costPrice
        {
            get;
            set;
        }
        /// <summary>
        /// 商品计量方式
        /// </summary>
        public string measureFlag
        {
            get;
            set;
        }

        /// <summary>
        /// 计量标志类型
        /// </summary>
        public MeasureFlagType flagType
        {
            // The checks run in order, and a later match overrides an earlier one. Codes are
            // compared ignoring case. Null, empty, "P" and any unknown code all give P.
            get
            {
                MeasureFlagType type1 = MeasureFlagType.P;
                if (string.IsNullOrEmpty(this.measureFlag) || string.Compare(this.measureFlag, "P", true) == 0)
                {
                    type1 = MeasureFlagType.P;
                }

                if (string.Compare(this.measureFlag, "Z", true) == 0)
                {
                    type1 = MeasureFlagType.Z;
                }

                if (string.Compare(this.measureFlag, "S", true) == 0)
                {
                    type1 = MeasureFlagType.S;
                }

                if (string.Compare(this.measureFlag, "J", true) == 0)
                {
                    type1 = MeasureFlagType.J;
                }

                return type1;
            }
        }

        /// <summary>
        /// 会员价
        /// </summary>
        public decimal? orgSalesPrice
        {
            set;
            get;
        }

        /// <summary>
        /// 是否允许修改数量和金额
        /// </summary>
        public bool allowChangeQtyAmt
        {
            set
            {
                _allowChangeQtyAmt = value;
            }
            get
            {
                return _allowChangeQtyAmt;
            }
        }
        /// <summary>
        /// 是否电子条码商品
        /// </summary>
        public bool elecBarItem
        {
            // Gates the first branch of shopSalesAmt. With it false, the electronic-barcode
            // handling is skipped entirely and elecBar is never consulted.
            set
            {
                _elecBarItem = value;
            }
            get
            {
                return _elecBarItem;
            }
        }
        /// <summary>
        /// 品牌编号
        /// </summary>
        public string brandId
        {
            get;
            set;
        }
        /// <summary>
        /// 分类编号
        /// </summary>
        public string categoryId
        {
            get;
            set;
        }
        public int? isSys
        {
            get;
            set;
        }

        public DataState ObjectState
        {
            get;
            set;
        }
        /// <summary>
        /// 全价可打折金额
        /// </summary>
        public decimal? fullMarkdownAmt { get; set; }

        /// <summary>
        /// 计入全价
        /// </summary>
        public decimal? includeFullPrice
        {
            set
            {
                _includeFullPrice = 0;
            }
            get
            {
                return _includeFullPrice;
            }
        }

        /// <summary>
        /// 整单VIP折扣金额
        /// </summary>
        public decimal? tTLVIPDiscAmt
        {
            get;
            set;
        }
        /// <summary>
        /// 商品图片路径
        /// </summary>
        public string picPath
        {
            get;
            set;
        }

        public string isSyn
        {
            get;
            set;
        }
        /// <summary>
        /// 订单年份
        /// </summary>
        public string salesYear
        {
            get
            {
                // Takes the first four characters of salesDate. An empty value, or one shorter
                // than four characters, gives an empty string rather than failing in Substring.
                if (!string.IsNullOrEmpty(this.salesDate) && (this.salesDate.Length >= 4))
                {
                    return this.salesDate.Substring(0, 4);
                }

                return string.Empty;
            }
        }
        /// <summary>
        /// 订单年月
        /// </summary>
        public string salesMonth
        {
            get
            {
                // Works like salesYear but takes the first seven characters. A shorter or empty
                // salesDate gives an empty string.
                if (!string.IsNullOrEmpty(this.salesDate) && (this.salesDate.Length >= 7))
                {
                    return this.salesDate.Substring(0, 7);
                }

                return string.Empty;
            }
        }
        /// <summary>
        /// 允许改价标志
        /// </summary>
        public string unPrice { get; set; }

        /// <summary>
        /// Companion of unPrice. priceQtyType combines the two and recognises each only as "0" or
        /// "1".
        /// </summary>
        public string unQuantity { get; set; }

        /// <summary>
        /// 允许改价改量类型：0 不允许，1 改价，2 改数量，3 价格和数量
        /// </summary>
        public UnPriceQtyType priceQtyType
        {
            // Only the exact strings "0" and "1" are recognised, and later checks override earlier
            // ones. Any other value, including null, leaves the result at None.
            get
            {
                UnPriceQtyType type = UnPriceQtyType.None;
                if (string.Compare(this.unPrice, "0") == 0 && string.Compare(this.unQuantity, "0") == 0)
                {
                    type = UnPriceQtyType.None;
                }
                if (string.Compare(this.unPrice, "1") == 0 && string.Compare(this.unQuantity, "0") == 0)
                {
                    type = UnPriceQtyType.UnPrice;
                }
                if (string.Compare(this.unPrice, "0") == 0 && string.Compare(this.unQuantity, "1") == 0)
                {
                    type = UnPriceQtyType.UnQuantity;
                }
                // Example: unPrice "1" and unQuantity "1" give UnPriceAndQty. unPrice "1" with
                // unQuantity "2" matches no check and stays None.
                if (string.Compare(this.unPrice, "1") == 0 && string.Compare(this.unQuantity, "1") == 0)
                {
                    type = UnPriceQtyType.UnPriceAndQty;
                }
                return type;
            }
        }
        /// <summary>
        /// 行销售类型0.销售 1.提货 2.赠送 3.优惠券 4兑换券
        /// </summary>
        public string salesType { get; set; }

        /// <summary>
        /// 是否打印标签 1：是 ，0：否
        /// </summary>
        public string isLabelPrint
        {
            set
            {
                _isLabelPrint = value;
            }
            get
            {
                return _isLabelPrint;
            }
        }

        /// <summary>
        /// 32.	IsEnjoyVIPPrice  是否可以享受会员价格 --商品的“计会员价”未勾选时，先前
        /// 设计对应IsEnjoyVIPPrice为 0，勾选时为 1，
        /// </summary>
        public string isEnjoyVIPPrice
        {
            set
            {
                _isEnjoyVIPPrice = value;
            }
            get
            {
                return _isEnjoyVIPPrice;
            }
        }

        /// <summary>
        /// 商品是否能够享受会员价格
        /// </summary>
        public bool enjoyVIPPrice
        {
            get
            {
                // Only the exact string "1" counts; "0", " 1" or any other text returns false.
                if (!this.isEnjoyVIPPrice.Equals("1"))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// 该行小计(可能为0，表示不结算)
        /// </summary>
        public decimal? subtotal
        {
            set
            {
                _subtotal = value;
            }
            get
            {
                return _subtotal;
            }
        }
        /// <summary>
        /// 产地
        /// </summary>
        public string placeOrigin { get; set; }
        /// <summary>
        /// 搜索时用到的门店名称
        /// </summary>
        public string storeName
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
        /// Separate storage from handoverId above, so a value set under one name is not seen under
        /// the other.
        /// </summary>
        public string HandoverId
        {
            get;
            set;
        }
        /// <summary>
        /// 折扣率
        /// </summary>
        public decimal? discRate
        {
            get
            {
                // Gives salesPrice as a percentage of retailPrice. A sale at or above retail gives
                // 100 when both prices are set. Otherwise a sales price of zero or below gives 0.
                // Otherwise the result is the ratio times 100, so retail 20 and sales 15 give 75.
                // A null on either side in the last step gives null.
                if (this.retailPrice <= this.salesPrice && this.retailPrice.HasValue && this.salesPrice.HasValue)
                {
                    return 100;
                }
                if (this.salesPrice <= 0)
                {
                    return 0;
                }
                else
                {
                    // ratio is an int and is widened to decimal in the multiplication, so the
                    // result keeps the decimal precision of salesPrice / retailPrice.
                    int ratio = 100;

                    return (this.salesPrice / this.retailPrice) * ratio;
                }
            }
        }
        /// <summary>
        /// 商品类目
        /// </summary>
        public string categoryName { get; set; }

        /// <summary>
        /// 商品类目码
        /// </summary>
        public string categoryCode { get; set; }
        /// <summary>
        /// 商品品牌
        /// </summary>
        public string brandName { get; set; }
        /// <summary>
        /// 商品的供应商
        /// </summary>
        public string vendorName { get; set; }

        /// <summary>
        /// 供应商Id
        /// </summary>
        public string vendorId { get; set; }
        /// <summary>
        /// 凑整金额
        /// </summary>
        public decimal? roundAmt
        {
            // Holds the difference left by the last rounding in ReturnSalesAmt, or zero after a
            // shopSalesAmt read that did no rounding. Read it after shopSalesAmt when the two
            // values must agree.
            get
            {
                return _roundAmt;
            }
            set
            {
                _roundAmt = value;
            }
        }

        /// <summary>
        /// 颜色
        /// </summary>
        public string define1
        {
            get;
            set;
        }
        /// <summary>
        /// 尺寸
        /// </summary>
        public string define2
        {
            get;
            set;
        }

        /// <summary>
        /// 是否是赠品1：赠品
        /// </summary>
        public string isFree { get; set; }
        public bool freeGoods
        {
            get
            {
                // Any non-empty isFree other than "0", compared ignoring case, marks the line as
                // free, so "1" and "Y" both count. Null or empty does not.
                if (!string.IsNullOrEmpty(this.isFree) && string.Compare(this.isFree, "0", true) != 0)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 预留字段
        /// </summary>
        public string define3
        {
            get;
            set;
        }
        /// <summary>
        /// 用于抽奖返回数据
        /// </summary>
        public string define4
        {
            get;
            set;
        }
        /// <summary>
        /// 预留
        /// </summary>
        public string define5
        {
            get;
            set;
        }
        public decimal? grossWeight
        {
            get
            {
                return _grossWeight;
            }
            set
            {
                _grossWeight = value;
            }
        }

        /// <summary>
        /// 商品名称+颜色+尺码
        /// </summary>
        public string itemNameColorSize
        {
            get
            {
                // Falls back to the plain name only when both define1 and define2 are empty. If
                // just one is set, the format still prints both: name "Shirt", define1 "Red" and
                // an empty define2 give "Shirt(Red-)".
                if (string.IsNullOrEmpty(this.define1) && string.IsNullOrEmpty(this.define2))
                {
                    return this.itemName;
                }
                return string.Format("{0}({1}-{2})", this.itemName, this.define1, this.define2);
            }
        }

        /// <summary>
        /// 启用单独取整值
        /// </summary>
        public bool singleRoundType { get; set; }
        /// <summary>
        /// 单独取整方式 0保持原值，1去1，2去2角，3入1，4入2角，5四舍五入到0.5，其他四舍五入到1位小数
        /// </summary>
        public string roundType { get; set; }

        /// <summary>
        /// 商品参与的活动是按金额打折（赠品，优惠券，兑换券，套装，平价换购，按金额打折）1-单品赠送促销活动、2-买赠、3-优惠券、4-平价换购、5-套装商品促销、6-按金额打折、7-加价换购、8-（商品级控制，行打折）按折扣率；9-按金额打折(商品级控制，拆行)
        /// </summary>
        public bool isDiscountAmount
        {
            // Read by shopSalesAmt: true keeps an electronic-barcode line off its original-amount
            // path. Together with a non-empty promCode, an empty groupId, isPromGroup false and
            // isVIPDiscount false, it makes the line round orgSalesAmt instead of price times
            // quantity.
            get;
            set;
        }

        //单商品打折（不拆行，但是根据促销打折金额分摊） 
        public decimal discountAmount
        {
            get;
            set;
        }

        /// <summary>
        /// 促销预售列表Id
        /// </summary>
        public string advanceId
        {
            get;
            set;
        }
        /// <summary>
        /// 差价预售金额
        /// </summary>
        public decimal advanceAmt
        {
            get;
            set;
        }
        /// <summary>
        /// 消费券散码编号
        /// </summary>
        public string selfNum
        {
            get;
            set;
        }

        /// <summary>
        /// Ex_rft每一行对应取整对应的值
        /// </summary>
        public decimal tmpRoundAmt { get; set; }
        /// <summary>
        /// 单品分摊的金额折扣（单品折扣、单品VIP折扣总和）
        /// </summary>
        public decimal? singleTTLDiscAmt { get; set; }
        /// <summary>
        /// 全单分摊的金额折扣（手动抹零、手动折扣、手动折扣率）
        /// </summary>
        public decimal? fullOrderTTLDiscAmt { get; set; }

        /// <summary>
        /// 是否用电子条码输入
        /// </summary>
        public bool elecBar
        {
            // Consulted only inside the electronic-barcode branch of shopSalesAmt, when
            // orgSalesAmt is negative or null. True returns orgSalesAmt as it is; false recomputes
            // from shopSalesPrice times salesQty.
            get;
            set;
        }
        /// <summary>
        /// 是否为大类促销
        /// </summary>
        public bool isPromDz
        {
            get; set;
        }
        public string storeSysCode { get; set; }
        /// <summary>
        /// 商品已退货总数量
        /// </summary>
        public decimal? allReturnQty
        {
            get;
            set;
        }
        /// <summary>
        /// 组合促销金额
        /// </summary>
        public decimal? groupDiscountAmt
        {
            get;
            set;
        }
        /// <summary>
        /// 是否为组合促销
        /// </summary>
        public bool isPromGroup
        {
            // When groupId and promCode are both non-empty, true makes shopSalesAmt return
            // orgSalesAmt unrounded, ahead of every other non-barcode path.
            get;
            set;
        }
        /// <summary>
        /// 是否为特价促销
        /// </summary>
        public bool isPromTd { get; set; }
        ///<summary>
        ///促销活动编号
        /// </summary> 
        public string promCode { get; set; }
        ///<summary>
        ///活动组Id
        /// </summary> 
        public string groupId { get; set; }
        /// <summary>
        /// 促销活动类型
        /// </summary>
        public PromTypeEnum promType
        {
            get; set;
        }
        /// <summary>
        /// 电子券柜台编号
        /// </summary>
        public string shoppeId { get; set; }
        /// <summary>
        /// 电子券柜台编号编码
        /// </summary>
        public string shoppeNo { get; set; }
        /// <summary>
        /// 电子券柜台编号名称
        /// </summary>
        public string shoppeName { get; set; }
        /// <summary>
        /// 商品的进出比率 
        /// </summary>
        public decimal? lyRate { get; set; }
        /// <summary>
        /// 是否加入会员生日积分
        /// </summary>
        public bool isJoinPoint { get; set; }
        /// <summary>
        /// 限时特价备注
        /// </summary>
        public string printRemark1 { get; set; }
        /// <summary>
        /// 原始商品名称
        /// </summary>
        public string orgItemName { get; set; }
        /// <summary>
        /// 销售折扣比例(来源于session中的useIntegralList对象的convRate)
        /// </summary>
        public decimal? salesDeductRate { get { return _SalesDeductRate; } set { _SalesDeductRate = value; } }

        public int? qtyNumber { get; set; }

        public string spuId { get; set; }
        public string spuName { get; set; }

        /// <summary>
        /// 允许改价
        /// </summary>
        public bool isUseUnPrice { get; set; }
        public string printKitSeting { get; set; }
        public string printLabSeting { get; set; }
        /// <summary>
        /// 允许特殊分类限制
        /// </summary>
        public bool specialLimit { get; set; }
        /// <summary>
        /// 商品预订前的商品ID（AdvanceBuyItem）
        /// </summary>
        public string sourceGoodsId { get; set; }
        /// <summary>
        /// 商品是否为库存商品 y 为库存，n 为非库存 s 序列号库存
        /// </summary>
        public string isInventory { get; set; }

        /// <summary>
        /// 会员编码
        /// </summary>
        public string custId { get; set; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string custCode { get; set; }
        /// <summary>
        /// 会员名称
        /// </summary>
        public string custName { get; set; }
        /// <summary>
        /// 会员电话
        /// </summary>
        public string custPhone { get; set; }

        /// <summary>
        /// 商品款式编码
        /// </summary>
        public string spuCode { get; set; }

        public decimal? tdDiscountAmt { get; set; }
        /// <summary>
        /// 链接提示符
        /// </summary>
        public string linkTip { get; set; }
        /// <summary>
        /// 操作按钮图片
        /// </summary>
        public Image operateImage { get; set; }
        /// <summary>
        /// 是否交换商品（合并网单时）
        /// </summary>
        public bool isExchangeGoods { get; set; }

        /// <summary>
        /// 网购单原数量
        /// </summary>
        public decimal? originalSetQty { get; set; }


        /// <summary>
        /// 商品类型名称
        /// </summary>
        public string itemTypeName
        {
            get
            {
                // Compares the upper-cased itemType with N, G and P in turn. Every other code maps
                // to the service label.
                if (this.itemType.ToUpper() == "N")
                {
                    return "普通商品";
                }
                else if (this.itemType.ToUpper() == "G")
                {
                    return "组合商品";
                }
                else if (this.itemType.ToUpper() == "P")
                {
                    return "包装商品";
                }
                else
                {
                    return "服务";
                }
            }
        }

        /// <summary>
        /// 价格规则运算单价
        /// </summary>
        public decimal? rulePrice
        {
            get;
            set;
        }
        /// <summary>
        /// 服务型商品类型
        /// </summary>
        public string serviceItemType
        {
            get;
            set;
        }

        /// <summary>
        /// 是否是新加的商品
        /// </summary>
        public bool IsNewItem
        {
            get;
            set;
        }

        /// <summary>
        /// 是否提醒钟
        /// </summary>
        public string isRemindClock
        {
            get;
            set;
        }

        /// <summary>
        /// 是否是分单中的新商品 
        /// </summary>
        public string isDetailNew
        {
            get;
            set;
        }
        /// <summary>
        /// 存储.WEB串号(防止WEB中编辑的串号被刷新覆盖)
        /// </summary>
        public string smCodeEdit
        {
            get;
            set;
        }

        /// <summary>
        /// 导购员关联明细Id
        /// </summary>
        public string gdetailId
        {
            get;
            set;
        }
        #endregion Model



    }
}
