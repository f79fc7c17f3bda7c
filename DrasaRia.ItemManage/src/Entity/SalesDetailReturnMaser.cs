/*
 * Describes one sales line used for returns, carrying identifiers, prices, discounts, tax, stock
 * and promotion data as settable properties, most of them backed by private fields. A few
 * read-only properties derive values from the stored ones. ShopSalesAmt turns ShopSalesPrice times
 * SalesQty into a truncated and optionally rounded line total, and it records the rounding
 * difference in RoundAmt. AllowReturnQty, DiscRate, unTaxSalesAmt and the coupon totals build on
 * stored values, and RemainderCouponAmt subtracts the summed LstCoupons amounts from ShopSalesAmt.
 * Reading ShopSalesAmt, directly or through RemainderCouponAmt, rewrites RoundAmt, so read
 * RoundAmt only after ShopSalesAmt.
 */
using DrasaRia.TData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public class SalesDetailReturnMaser
    {
        private string _id;
        private string _storeId;
        private string _storecode;
        private string _salesid;
        private string _salesno;
        private int _lineno;
        private string _salesdate;
        private string _salestime;
        private string _itemid;
        private string _itemcode;
        private string _itemname;
        private decimal? _retailprice;
        private decimal _salesprice;
        private decimal _salesqty;
        private decimal _salesamt;
        private decimal _discountamt;
        /// <summary>
        /// Public backing field for SingleDiscPrice, so writes through either the field or the
        /// property show up in both.
        /// </summary>
        public decimal _singleDiscPrice;
        private decimal _singlediscamt;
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
        private int _isstock;
        private int _isupload;
        private int _isdelete;
        private string _createdtime;
        private string _createdby;
        public string id { get { return _id; } set { _id = value; } }
        public string StoreId { get { return _storeId; } set { _storeId = value; } }
        public string StoreCode { get { return _storecode; } set { _storecode = value; } }
        public string SalesId { get { return _salesid; } set { _salesid = value; } }
        public string SalesNo { get { return _salesno; } set { _salesno = value; } }
        public int LineNo { get { return _lineno; } set { _lineno = value; } }
        public string SalesDate { get { return _salesdate; } set { _salesdate = value; } }
        public string SalesTime { get { return _salestime; } set { _salestime = value; } }
        public string ItemId { get { return _itemid; } set { _itemid = value; } }
        public string ItemCode { get { return _itemcode; } set { _itemcode = value; } }
        public string ItemName { get { return _itemname; } set { _itemname = value; } }
        public decimal? RetailPrice { get { return _retailprice; } set { _retailprice = value; } }
        public decimal SalesPrice { get { return _salesprice; } set { _salesprice = value; } }
        public decimal SalesQty { get { return _salesqty; } set { _salesqty = value; } }
        public decimal SalesAmt { get { return _salesamt; } set { _salesamt = value; } }
        public decimal? VIPDiscAmt { get; set; }

        public decimal? VIPPrice { get; set; }

        public decimal? VIPPrice2 { get; set; }
        public decimal? VIPPrice3 { get; set; }
        public decimal? VIPPrice4 { get; set; }
        public decimal? VIPPrice5 { get; set; }
        public decimal? WholePrice1 { get; set; }
        public decimal? WholePrice2 { get; set; }
        public decimal? WholePrice3 { get; set; }
        public decimal? WholePrice4 { get; set; }
        public decimal? WholePrice5 { get; set; }

        public decimal DiscountAmt { get { return _discountamt; } set { _discountamt = value; } }

        /// <summary>
        /// 总共优惠
        /// </summary>
        public decimal? TTLDiscAmt { get; set; }

        public decimal SingleDiscPrice { get { return _singleDiscPrice; } set { _singleDiscPrice = value; } }
        public decimal SingleDiscAmt { get { return _singlediscamt; } set { _singlediscamt = value; } }
        public string SingleDiscById { get { return _singlediscbyid; } set { _singlediscbyid = value; } }
        public string SingleDiscByCode { get { return _singlediscbycode; } set { _singlediscbycode = value; } }
        public string SingleDiscByName { get { return _singlediscbyname; } set { _singlediscbyname = value; } }
        public string DiscuntType { get { return _discunttype; } set { _discunttype = value; } }
        public string DeductType { get { return _deducttype; } set { _deducttype = value; } }
        public decimal? DeductValue { get { return _deductvalue; } set { _deductvalue = value; } }
        public string SalespersonId { get { return _salespersonid; } set { _salespersonid = value; } }
        public string SalespersonCode { get { return _salespersoncode; } set { _salespersoncode = value; } }
        public string SalespersonName { get { return _salespersonname; } set { _salespersonname = value; } }
        public decimal? MinPrice { get { return _minprice; } set { _minprice = value; } }
        public string Specificateion { get { return _specificateion; } set { _specificateion = value; } }
        public string UnitName { get { return _unitname; } set { _unitname = value; } }
        public int IsStock { get { return _isstock; } set { _isstock = value; } }
        public int IsUpload { get { return _isupload; } set { _isupload = value; } }
        public int IsDelete { get { return _isdelete; } set { _isdelete = value; } }
        public string CreatedTime { get { return _createdtime; } set { _createdtime = value; } }
        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }
        /// <summary>
        /// 促销单价
        /// </summary>
        public decimal SellingPrice { get; set; }
        private bool _fxedFullOrgPrice;
        /// <summary>
        /// 满折原吊牌价
        /// </summary>
        public bool FixedFullOrgPrice
        {
            get { return _fxedFullOrgPrice; }
            set { _fxedFullOrgPrice = value; }
        }

        /// <summary>
        /// 促销金额
        /// </summary>
        public decimal SellingAmt { get; set; }
        private decimal _orgSalesAmt;
        /// <summary>
        /// 原价金额
        /// </summary>
        public decimal OrgSalesAmt { get { return _orgSalesAmt; } set { _orgSalesAmt = value; } }

        /// <summary>
        /// 原单价
        /// </summary>
        public decimal ShopPrice { get; set; }

        /// <summary>
        /// 折后吊牌价
        /// </summary>
        public decimal ShopSalesPrice { get; set; }
        /// <summary>
        /// 折后总价
        /// </summary>
        public decimal ShopSalesAmt
        {
            get
            {
                // Every read clears RoundAmt first. It is set again only on the SingleRoundType
                // path, so RoundAmt always reflects the latest read of this property.
                RoundAmt = 0.000M;
                // Electronic price-tag lines with a nonzero original amount and neither an item
                // nor a member discount skip the rounding rules entirely. On that path RoundAmt
                // stays zero.
                if (ElecBarItem && OrgSalesAmt != decimal.Zero && !IsDiscount && !IsVIPDiscount)
                {
                    if (OrgSalesAmt > decimal.Zero)
                    {
                        // A positive original amount is returned unchanged.
                        return OrgSalesAmt;
                    }
                    else
                    {
                        // For a negative original amount, lines also flagged ElecBar keep it.
                        // Other lines recompute the total from ShopSalesPrice and SalesQty without
                        // any RoundType rule.
                        if (ElecBar) return OrgSalesAmt;
                        decimal amt1 = ShopSalesPrice * SalesQty;

                        // Truncates toward zero at two decimals for either sign, so -10.368
                        // becomes -10.36 rather than -10.37.
                        if (amt1 < decimal.Zero)
                        {
                            return -Math.Floor(Math.Abs(amt1) * 100) / 100;
                        }
                        else return Math.Floor(amt1 * 100) / 100;
                    }
                }

                //先向下取2位小数，再四舍五入
                bool isMinus = false;
                // The sign is noted here so that truncation and rounding work on the magnitude and
                // the sign is restored at the end. A return with negative SalesQty therefore
                // rounds exactly like a sale of the same size.
                if (ShopSalesPrice * SalesQty < decimal.Zero)
                {
                    isMinus = true;
                }
                // Truncates to cents without rounding. For example, ShopSalesPrice 3.456 and
                // SalesQty 3 give 10.368, which becomes 10.36.
                decimal first = Math.Floor(Math.Abs(ShopSalesPrice * SalesQty) * 100) / 100;
                decimal second = first;
                // Without SingleRoundType the cent-truncated value is returned as is and RoundAmt
                // stays zero.
                if (SingleRoundType)
                {
                    switch (RoundType)
                    {
                        case "0"://不进位
                            second = first;
                            break;
                        case "1"://只入整
                            // Floors to a whole unit: 10.36 becomes 10.
                            second = Math.Floor(first);
                            break;
                        case "2"://舍分进角
                            // Drops the cent digit: 10.36 becomes 10.3.
                            second = Math.Floor(first * 10) / 10;
                            break;
                        case "3"://四舍五入到整
                            // Rounds half away from zero to whole units: 10.36 becomes 10 and
                            // 10.50 becomes 11.
                            second = decimal.Round(first, 0, MidpointRounding.AwayFromZero);
                            break;
                        case "4"://四舍五入到角
                            // Rounds half away from zero to one decimal: 10.36 becomes 10.4.
                            second = decimal.Round(first, 1, MidpointRounding.AwayFromZero);
                            break;
                        default://四舍五入到角
                            // Any code other than 0 through 4, including null, rounds to one
                            // decimal just like code 4.
                            second = decimal.Round(first, 1, MidpointRounding.AwayFromZero);
                            break;
                    }
                    // RoundAmt is taken from the unsigned values before the sign is restored.
                    // Rounding 10.36 to 10.4 stores -0.04 for both a sale and a return of that
                    // size.
                    RoundAmt = first - second;
                }
                if (isMinus)
                {
                    second = -second;
                }
                return second;
            }
        }
        /// <summary>
        /// Defaults to code 4, which rounds the line total to one decimal. ShopSalesAmt reads it
        /// only when SingleRoundType is true.
        /// </summary>
        public string RoundType { get; set; } = "4";
        /// <summary>  
        /// 小票折扣金额  
        /// 普通商品，可以在收银界面修改折扣金额（输入正数），正数转负数，直接在实际金额栏显示；如果电子价签商品折扣金额不为0，即使用传入的折扣金额显示在实际金额栏。  
        /// 电子价签商品，可以在收银界面修改实际金额（输入正数或负数），修改后的实际金额优先显示。  
        /// </summary>  
        public decimal ShopAmt { get; set; }

        /// <summary>
        /// 电子小票 VIP商品 原价 相对于组合后的原价
        /// </summary>
        public decimal OrgElecTTLPriceNew { set; get; }

        public decimal? AlreadyTTLReturnQty { get; set; }//已退货数量

        public string ReturnSalesItemId { get; set; }
        public string ReturnSalesId { get; set; }
        public string ReturnSalesNo { get; set; }
        public decimal? ReturnQty { get; set; }

        public decimal AllowReturnQty
        {
            // SalesQty minus allReturnQty, with a null allReturnQty counted as zero. For example,
            // 5 sold and 2 returned leaves 3. It does not read AlreadyTTLReturnQty or ReturnQty.
            get { return this.SalesQty - allReturnQty.GetValueOrDefault(); }
        }
        public decimal DiscountByOne { get; set; }
        public string ItemType { get; set; }

        /// <summary>
        /// Defaults to the string N until a caller sets it.
        /// </summary>
        private string _ispoint = "N";
        public string IsPoint { get { return _ispoint; } set { _ispoint = value; } }
        private int _pointvalue;
        public int PointValue { get { return _pointvalue; } set { _pointvalue = value; } }
        private bool _isDicount;
        /// <summary>
        /// 是否单品或整单折扣
        /// </summary>
        public bool IsDiscount { get { return _isDicount; } set { _isDicount = value; } }
        private bool _isVipDicount;
        /// <summary>
        /// 是否会员折扣
        /// </summary>
        public bool IsVIPDiscount { get { return _isVipDicount; } set { _isVipDicount = value; } }
        /// <summary>
        /// 成本价
        /// </summary>
        public decimal CostPrice { get; set; }
        /// <summary>
        /// 称重标识
        /// </summary>
        public string MeasureFlag { get; set; }
        /// <summary>
        /// 原价
        /// </summary>
        public decimal OrgSalesPrice { get; set; }

        /// <summary>
        /// New lines allow quantity and amount edits until a caller sets this to false.
        /// </summary>
        private bool _allowChangeQtyAmt = true;
        /// <summary>
        /// 是否允许收银修改数量金额
        /// </summary>
        public bool AllowChangeQtyAmt { get => _allowChangeQtyAmt; set => _allowChangeQtyAmt = value; }
        /// <summary>
        /// 是否电子价签
        /// 在收营界面 电子价签商品标记为红色
        /// </summary>
        public bool ElecBarItem { get { return _elecBarItem; } set { _elecBarItem = value; } } /*电子价签商品*/
        public string BrandId { get; set; }
        public string CategoryId { get; set; }
        public int IsSys { get; set; }
        public DataState ObjectState { get; set; }
        /// <summary>
        /// 满折总优惠额
        /// </summary>
        decimal _fullMarkdownAmt;
        public decimal FullMarkdownAmt { get => _fullMarkdownAmt; set => _fullMarkdownAmt = value; }
        /// <summary>
        /// 包含满折价的价格
        /// </summary>
        decimal _includeFullPrice;
        /// <summary>
        /// The setter stores the value given in the backing field.
        /// </summary>
        public decimal IncludeFullPrice
        {
            get => _includeFullPrice;
            set { _includeFullPrice = value; }
        }
        public decimal TTLVIPDiscAmt { get; set; }


        /// <summary>
        /// 图片路径
        /// </summary>
        public string PicPath { get; set; }
        public string IsSyn { get; set; }
        /// <summary>
        /// Returns the first four characters of SalesDate when it has at least four, else an empty
        /// string. For a yyyy-MM-dd value this is yyyy.
        /// </summary>
        public string SalesYear
        {
            get
            {
                if (!string.IsNullOrEmpty(SalesDate) && SalesDate.Length >= 4)
                {
                    return SalesDate.Substring(0, 4);
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Returns the first seven characters of SalesDate, which for a yyyy-MM-dd value is
        /// yyyy-MM. Null or shorter dates yield an empty string rather than throwing.
        /// </summary>
        public string SalesMonth
        {
            get
            {
                if (!string.IsNullOrEmpty(SalesDate) && SalesDate.Length >= 7)
                {
                    return SalesDate.Substring(0, 7);
                }
                return string.Empty;
            }
        }
        /// <summary>
        /// Public backing field for UnPrice, starting as the string 0; _unQuantity below works the
        /// same way for UnQuantity.
        /// </summary>
        public string _unPrice = "0";
        /// <summary>  
        /// 不计入单价的促销活动  
        /// </summary>  
        public string UnPrice { get { return _unPrice; } set { _unPrice = value; } }

        public string _unQuantity = "0";
        /// <summary>  
        /// 不计入数量的促销活动  
        /// </summary>  
        public string UnQuantity { get { return _unQuantity; } set { _unQuantity = value; } }
        /// <summary>
        /// 销售类型
        /// 0:正常交易
        /// 1:存管退货
        /// 2:商场退货
        /// 4:电子小票
        /// 5:其他业主消费
        /// 6:本系统存管退货
        /// 7:本系统退货
        /// 20,21:本系统退押金
        /// 20210731新增 TT2 TT3
        /// </summary>
        public string SalesType { get; set; }
        private string _isLabelPrint = "0";
        public string IsLabelPrint { get => _isLabelPrint; set => _isLabelPrint = value; }
        /// <summary>
        /// Defaults to 1, so a new line enjoys member pricing unless set otherwise.
        /// </summary>
        private string _isEnjoyVIPPrice = "1";
        /// <summary> 
        /// 享受会员价 
        /// </summary>  
        public string IsEnjoyVIPPrice { get => _isEnjoyVIPPrice; set => _isEnjoyVIPPrice = value; }
        /// <summary>
        /// 享受会员价
        /// </summary>
        public bool EnjoyVIPPrice
        {
            get
            {
                // Only the exact string 1 yields true; 0, an empty string or any other text yields
                // false. IsEnjoyVIPPrice must not be null here, because Equals is called on it.
                if (!IsEnjoyVIPPrice.Equals("1"))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Public backing field for Subtotal, readable and writable directly.
        /// </summary>
        public decimal _subtotal;
        public decimal Subtotal { get { return _subtotal; } set { _subtotal = value; } }
        /// <summary>
        /// Defaults to 0, which FreeGoods reads as not free.
        /// </summary>
        public string IsFree { get; set; } = "0";
        public string PlaceOrigin { get; set; }
        private string _storename;
        public string StoreName { get => _storename; set => _storename = value; }
        private string _pycode;
        public string PYCode { get => _pycode; set => _pycode = value; }

        /// <summary>
        /// Starts as an empty list so that promotions can be added without creating it first.
        /// </summary>
        public List<SalesPromMaster> SalesPromList { get; set; } = new List<SalesPromMaster>();
        public string HandoverId { get; set; }
        /// <summary>
        /// 改价权限
        /// </summary>
        public decimal DiscRate
        {
            // Sale price as a percentage of RetailPrice. For example, RetailPrice 50 and
            // SalesPrice 40 give 80.
            get
            {
                // A sale price at or above the retail price caps the rate at 100. This also covers
                // a zero RetailPrice with a positive SalesPrice, so the division below never sees
                // that case. A null RetailPrice makes the comparison false and falls through.
                if (this.RetailPrice <= this.SalesPrice)
                {
                    return 100;
                }
                // Zero or negative sale prices give 0 before any division happens.
                if (SalesPrice <= 0)
                {
                    return 0;
                }
                return this.SalesPrice / this.RetailPrice.GetDecimal() * 100;
            }
        }
        public string CategoryName { get; set; }
        public string CategoryCode { get; set; }
        public string BrandName { get; set; }
        public string VendorName { get; set; }
        public string VendorId { get; set; }
        /// <summary>
        /// Overwritten on each read of ShopSalesAmt, with the difference between the cent-truncated
        /// and the rounded total.
        /// </summary>
        private decimal _roundAmt;
        public decimal RoundAmt { get => _roundAmt; set => _roundAmt = value; }

        public string Define1 { get; set; }
        public string Define2 { get; set; }

        public bool FreeGoods
        {
            get
            {
                // Null, empty or 0 means the line is not free. Any other value, such as 1, marks
                // it free.
                if (string.IsNullOrEmpty(IsFree) || string.Compare(IsFree, "0", true) == 0)
                {
                    return false;
                }
                return true;
            }
        }
        public string Define3 { get; set; } //尺码
        public string Define4 { get; set; }
        public string Define5 { get; set; }
        /// <summary>
        /// 商品名称+颜色尺码
        /// </summary>
        public string ItemNameColorSize
        {
            get
            {
                // Returns the plain ItemName when both Define1 and Define2 are empty. Otherwise
                // both are appended even if one is empty: ItemName Tee with Define1 Red and an
                // empty Define2 gives Tee(Red-).
                if (string.IsNullOrEmpty(Define1) && string.IsNullOrEmpty(Define2))
                {
                    return ItemName;
                }
                return string.Format("{0}({1}-{2})", ItemName, Define1, Define2);
            }
        }
        /// <summary>
        /// Switches on the RoundType rules in ShopSalesAmt; when false the line total is only
        /// truncated to cents.
        /// </summary>
        public bool SingleRoundType { get; set; }

        public bool IsFullOrderDiscount { get; set; }
        /// <summary>
        /// 整单满折金额(商品上的)
        /// </summary>
        public decimal FullOrderDiscountAmt { get; set; }

        public string AdvanceId { get; set; }
        public decimal AdvanceAmt { get; set; }
        public string SelfNum { get; set; }

        public decimal TmpRoundAmt { get; set; }
        public decimal SingleTTLDiscAmt { get; set; }
        public decimal FullOrderTTLDiscAmt { get; set; }
        private string _storesyscode;
        public string storeSysCode { get => _storesyscode; set => _storesyscode = value; }
        /// <summary>
        /// Quantity already returned, which AllowReturnQty subtracts from SalesQty.
        /// </summary>
        public decimal? allReturnQty { get; set; }

        /// <summary>
        /// 鞋袜档口ID
        /// </summary>
        public string shoppeId { get; set; }
        /// <summary>
        /// 鞋袜档口编号
        /// </summary>
        public string shoppeNo { get; set; }
        /// <summary>
        /// 鞋袜档口名称
        /// </summary>
        public string shoppeName { get; set; }
        public decimal? lyRate { get; set; }

        /// <summary>
        /// 用户小票收银二维码ID
        /// </summary>
        public List<ListCoupons> LstCoupons { get; set; } = new List<ListCoupons>();
        /// <summary>
        /// 共用一张小票的促销（商品积分换卷、商品满赠）
        /// </summary>
        public decimal AlreadyCouponAmt => LstCoupons.Sum(p => p.CouponAmt);
        /// <summary>
        /// 剩余可使用小票金额
        /// </summary>

        public decimal RemainderCouponAmt => ShopSalesAmt - AlreadyCouponAmt;

        /// <summary>
        /// Backing field for ElecBarItem, which selects the price-tag path in ShopSalesAmt. The
        /// separate ElecBar flag below matters on that path only for negative original amounts.
        /// </summary>
        private bool _elecBarItem;
        public string PrintRemark1 { get; set; }
        public string spuCode { get; set; }
        public string parentSpuId { get; set; }
        public string parentSpuName { get; set; }
        public string comboGroupId { get; set; }
        public string comboGroupName { get; set; }
        public string itemStatus { get; set; }
        public string returnReason { get; set; }
        public bool ElecBar { get; set; }
        public bool PromFree { get; set; }
        public string mPid { get; set; }
        public string barCode { get; set; }
        public string cateCode { get; set; }
        public decimal CostAmt { get; set; }

        /// <summary>
        /// 20220616 组合商品明细
        /// </summary>
        public string relatedType { get; set; } = "M";
        /// <summary>
        /// Batch stock id and number are held as decimals rather than strings.
        /// </summary>
        public decimal batchStockId { get; set; }
        public decimal batchStockNo { get; set; }
        /// <summary>
        /// 国标码
        /// </summary>
        public string externCode { get; set; }

        /// <summary>
        /// 铺货编码
        /// </summary>
        public string mapCode { get; set; }
        /// <summary>
        /// 库存铺货编码
        /// </summary>
        public string stkmapCode { get; set; }

        /// <summary>
        /// 20220817 赠品信息
        /// 最低档赠品ID，编码，名称，数量
        /// </summary>
        public string minPgItemId { get; set; }
        public string minPgItemCode { get; set; }
        public string minPgItemName { get; set; }
        public decimal minPgQty { get; set; }
        /// <summary>
        /// 毛利金额
        /// </summary>
        public decimal profitAmt { get; set; }
        /// <summary>
        /// 20220821 未税金额
        /// </summary>
        public decimal? costTaxPercent { get; set; }
        /// <summary>
        /// 未税成本金额
        /// </summary>
        public decimal? untaxPurchasePrice { get; set; }
        /// <summary>
        /// Stored as set, unlike unTaxSalesAmt, which is recomputed on each read.
        /// </summary>
        public decimal  unTaxCostAmt { get; set; }
        /// <summary>
        /// 销售税率
        /// </summary>
        public decimal? salesTaxPercent { get; set; }
        /// <summary>
        /// 未税销售金额
        /// </summary> 
        public decimal unTaxSalesAmt
        {
            // Tax-exclusive sales amount, computed as SalesAmt divided by one plus the tax rate
            // and rounded to three decimals. For example, SalesAmt 113 at 13 percent gives 113 /
            // 1.13 = 100.000.
            get
            {
                // The percent is turned into a fraction and rounded to two places with the default
                // to-even rule, so 13 gives 1.13 while 6.5 gives 0.065, then 0.06, then 1.06. A
                // null salesTaxPercent gives a divisor of 1.
                decimal numb = Decimal.One + decimal.Round(this.salesTaxPercent.GetValueOrDefault() / 100m, 2);

                //金额未税=含税金额/(1+税率)
                return decimal.Round(this.SalesAmt / numb, 3);
            }
        }

    }
}
