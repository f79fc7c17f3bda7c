/*
 * Carries one takeaway order as plain fields, along with order tallies, refund lines and the
 * store-side delivery settings used around it. Most properties simply read and write a private
 * field. Five getters instead map a short code string (platform, order status, pay type, logistics
 * type, logistics status) onto an enum by case-insensitive whole-string match, with a fixed
 * default for anything unmatched. One more getter parses refundJson into numbered refund lines
 * with line totals. These derived getters store nothing, so each read follows whatever the code
 * fields hold at that moment.
 */
using DrasaRia.Common;
using System;
using System.Collections.Generic;

namespace DrasaRia.ItemManage.Entity
{

    /// <summary>
    /// Nothing here validates codes, amounts or times: the enum getters fall back to a default
    /// instead of rejecting an unknown code, and string amounts are stored without parsing.
    /// </summary>
    public class WaimaiMaster
    {
        /// <summary>
        /// 主键
        /// </summary>
        private string _id;
        /// <summary>
        /// 门店SysCode
        /// </summary>
        private string _storesyscode;
        /// <summary>
        /// 门店ID
        /// </summary>
        private string _storeId;
        /// <summary>
        /// 订单号
        /// </summary>
        private string _order_id;
        /// <summary>
        /// 订单时间
        /// </summary>
        private string _ctime;
        /// <summary>
        /// 创建时间
        /// </summary>
        private string _createdtime;
        /// <summary>
        /// 创建人
        /// </summary>
        private string _createdby;
        /// <summary>
        /// 系统更新时间
        /// </summary>
        private string _sysupdatetime;
        /// <summary>
        /// 外卖平台类型（美团/饿了么/微店）
        /// </summary>
        private string _waimaitype;
        /// <summary>
        /// 退款状态
        /// </summary>
        private string _refundstatus;
        /// <summary>
        /// 付款状态
        /// </summary>
        private string _payStatus;
        /// <summary>
        /// ，1已下单（新订单），2已受理（可接单），3已成单（商户已确认），4已出单（商家已检单），5已撤单（12小时内是0不解释），6订单已完成，7已确认收货（饿了么专用），8申请退单，9已退单  ，
        /// </summary>
        private string _status;
        /// <summary>
        /// 是否已经开了发票 0表示未开；1表示已开
        /// </summary>
        private string _has_invoiced;
        /// <summary>
        /// 发票抬头
        /// </summary>
        private string _invoice_title;
        /// <summary>
        /// 门店id
        /// </summary>
        private string _shopid;
        /// <summary>
        /// 门店名字
        /// </summary>
        private string _shopname;
        /// <summary>
        /// 收货人联系电话
        /// </summary>
        private string _recipient_phone;
        /// <summary>
        /// 收货人姓名
        /// </summary>
        private string _recipient_name;
        /// <summary>
        /// 支付类型
        /// </summary>
        private string _pay_Type;
        /// <summary>
        /// 收入（该笔订单总价格扣去相应平台抽成）
        /// </summary>
        private decimal? _income;
        /// <summary>
        /// 订单总价格
        /// </summary>
        private decimal _totalprice;
        /// <summary>
        /// 原价
        /// </summary>
        private decimal _original_price;
        /// <summary>
        /// 纬度
        /// </summary>
        private decimal? _latitude;
        /// <summary>
        /// 经度
        /// </summary>
        private decimal? _longitude;
        /// <summary>
        /// 原始收货人联系电话
        /// </summary>
        private string _orgrecipient_phone;
        /// <summary>
        /// 取消时间
        /// </summary>
        private string _order_cancel_time;
        /// <summary>
        /// 取消原因
        /// </summary>
        private string _cancel_reason;
        /// <summary>
        /// 配送费
        /// </summary>
        private string _delivefFee;
        /// <summary>
        /// 要求送达时间
        /// </summary>
        private string _delivertime;
        /// <summary>
        /// 要求送达时段
        /// </summary>
        private string _delivertimeslot;
        /// <summary>
        /// 要求取单时段
        /// </summary>
        private string _pickuptimeslot;
        /// <summary>
        /// 是否预约单
        /// </summary>
        private string _is_pre;
        /// <summary>
        /// 确认订单时间
        /// </summary>
        private string _order_confirm_time;
        /// <summary>
        /// 完成配送时间
        /// </summary>
        private string _order_completed_time;
        /// <summary>
        /// 用户额外信息
        /// </summary>
        private string _userextrainfo;
        /// <summary>
        /// 订单业务类型
        /// </summary>
        private string _orderbusinesstype;
        /// <summary>
        /// 自取时间
        /// </summary>
        private string _pickuptime;
        /// <summary>
        /// 自取代码
        /// </summary>
        private string _pickupnumber;
        /// <summary>
        /// 第几份
        /// </summary>
        private string _day_seq;
        /// <summary>
        /// 备注
        /// </summary>
        private string _description;
        /// <summary>
        /// 配送类型
        /// </summary>
        private string _logisticstype;
        /// <summary>
        /// 配送员电话
        /// </summary>
        private string _deliveryPhone;
        /// <summary>
        /// 配送员人名
        /// </summary>
        private string _deliveryname;
        /// <summary>
        /// 配送平台名称
        /// </summary>
        private string _logistics_name;
        /// <summary>
        /// 配送时间
        /// </summary>
        private string _logistics_send_time;
        /// <summary>
        /// 配送日志
        /// </summary>
        private string _logistics_desc;
        /// <summary>
        /// 配送状态
        /// </summary>
        private string _logistics_status;
        /// <summary>
        /// 催单时间
        /// </summary>
        private string _remindtime;
        /// <summary>
        /// 催单id
        /// </summary>
        private string _remindid;
        /// <summary>
        /// 取消类型
        /// </summary>
        private string _cancelType;
        /// <summary>
        /// 取消配送原因
        /// </summary>
        private string _canceldeliveryreason;
        /// <summary>
        /// 行号
        /// </summary>
        private int _lineno;
        /// <summary>
        /// 开始时间
        /// </summary>
        private long _begintime;
        /// <summary>
        /// 结束时间
        /// </summary>
        private long _endtime;
        /// <summary>
        /// 等待接单统计
        /// </summary>
        private int _countwaitreceive;
        /// <summary>
        /// 等待配送统计
        /// </summary>
        private int _countwaitdelivery;
        /// <summary>
        /// 等待支付统计
        /// </summary>
        private int _countwaitpay;
        /// <summary>
        /// 完成订单统计
        /// </summary>
        private int _countfinish;
        /// <summary>
        /// 取消订单统计
        /// </summary>
        private int _countcancel;
        /// <summary>
        /// Backing field for countDsyIsPaid; like the other count fields it is only stored here and
        /// never computed in this class.
        /// </summary>
        private int _countdsyIspaid;
        /// <summary>
        /// 饿了么平台统计
        /// </summary>
        private int _countelm;
        /// <summary>
        /// 美团统计
        /// </summary>
        private int _countmeituan;
        /// <summary>
        /// 微店统计
        /// </summary>
        private int _countMicroShop;
        /// <summary>
        /// 饿了么配送统计
        /// </summary>
        private int _countfsdr;
        /// <summary>
        /// 餐道订单
        /// </summary>
        private int _countcandao;
        /// <summary>
        /// 京东订单统计
        /// </summary>
        private int _countjindong;
        /// <summary>
        /// 用户申请退订
        /// </summary>
        private int _countuserapplycancel;
        /// <summary>
        /// 已配送统计
        /// </summary>
        private int _countalreadysend;
        /// <summary>
        /// 同意状态
        /// </summary>
        private int _isagree;
        /// <summary>
        /// 不同意退款原因
        /// </summary>
        private string _disagreerefundreason;
        /// <summary>
        /// 小费
        /// </summary>
        private int _tipamount;
        /// <summary>
        /// 外卖订单号
        /// </summary>
        private string _orderviewid;
        /// <summary>
        /// 增减费用
        /// </summary>
        private string _shippingtip;
        /// <summary>
        /// 配送费
        /// </summary>
        private string _shippingfee;
        /// <summary>
        /// 是否已付款给商户（美团专属：-1代表不知道，1 代表已付款，0代表已退款）
        /// </summary>
        private string _ispaid;
        /// <summary>
        /// 打包费
        /// </summary>
        private string _boxprice;
        /// <summary>
        /// 是否库存加销售额
        /// </summary>
        private string _isupdatestockflag;
        /// <summary>
        /// 是否订单取消
        /// </summary>
        private string _isaftercfmordcancel;
        /// <summary>
        /// 订单备注
        /// </summary>
        private string _remark;
        /// <summary>
        /// 会员卡号
        /// </summary>
        private string _custCardNo;
        /// <summary>
        /// 支付方式
        /// </summary>
        private string _payway;
        /// <summary>
        /// Backing fields for the POS, cashier, handover, payment and source properties further
        /// down; each is read and written only through its matching property.
        /// </summary>
        private string _posId;
        private string _cashierId;
        private string _posType;
        private string _cashierCode;
        private string _cashierName;
        private string _handoverId;
        private string _payName;
        private string _payInfo;
        /// <summary>
        /// _originalincome is nullable like _income, so a missing original income stays distinct
        /// from 0.
        /// </summary>
        private decimal? _originalincome;
        private string _deliverytype;
        private string _logisticsStatusname;
        /// <summary>
        /// _isAlreadyPaid is the only field with an initializer, so a new order reads isAlreadyPaid
        /// as "0" while every other string property reads null until set.
        /// </summary>
        private string _isAlreadyPaid = "0";
        /// <summary>
        /// These three amounts are nullable decimals, so null means not supplied and stays distinct
        /// from 0.
        /// </summary>
        private decimal? _deliveryDistance;
        private decimal? _precardpayamt;
        private decimal? _custexpayamt;
        private string _paycode;
        private string _userpaychannele;
        private string _userorderno;
        private string _fromtype;
        private string _fromtypename;
        private string _isdeliverycreatesales;

        /// <summary>
        /// The properties below wrap the fields above one to one. Several names differ from their
        /// field, for example deliverFee uses _delivefFee and userPayChannel uses _userpaychannele,
        /// so trace values by the property name. Properties such as recipientAddress, selfAddr and
        /// tableCode are auto-properties with no field declared above.
        /// </summary>
        public string Id { get => _id; set => _id = value; }
        public string storeSysCode { get => _storesyscode; set => _storesyscode = value; }
        public string storeId { get => _storeId; set => _storeId = value; }
        public string orderId { get => _order_id; set => _order_id = value; }
        /// <summary>
        /// ctime and the other time properties are strings, and nothing in this class parses or
        /// compares them as dates.
        /// </summary>
        public string ctime { get => _ctime; set => _ctime = value; }
        public string createdTime { get => _createdtime; set => _createdtime = value; }
        public string createdBy { get => _createdby; set => _createdby = value; }
        public string sysUpdateTime { get => _sysupdatetime; set => _sysupdatetime = value; }
        /// <summary>
        /// 外卖订单类型（美团、饿了么）
        /// </summary>
        public string waimaiType { get => _waimaitype; set => _waimaitype = value; }
        /// <summary>
        /// Derived on every read from waimaiType, with no backing field and no setter, so changing
        /// waimaiType changes this value at once.
        /// </summary>
        public WMType WaiMaiTypeEnum
        {
            get
            {
                // B2C is the fallback: null, empty or unknown codes match no branch and keep it.
                // For example, "x" gives B2C and "M" gives Meituan, because every comparison
                // ignores case.
                WMType wm = WMType.B2C;
                // With ?? "" a null code is compared as an empty string. The branches are
                // independent ifs rather than else-ifs, but since each input can equal at most one
                // code, their order does not change the result.
                if (String.Compare(waimaiType ?? "", "m", true) == 0)
                    wm = WMType.Meituan;
                if (String.Compare(waimaiType ?? "", "e", true) == 0)
                    wm = WMType.Ele;
                // "w" maps to the same value as the default, so "w", "", null and any unknown code
                // all read as B2C.
                if (String.Compare(waimaiType ?? "", "w", true) == 0)
                    wm = WMType.B2C;
                if (String.Compare(waimaiType ?? "", "f", true) == 0)
                    wm = WMType.Fsdr;
                if (String.Compare(waimaiType ?? "", "c", true) == 0)
                    wm = WMType.CanDao;
                // "jd" must match the whole string, ignoring case: "JD" gives JinDong, while "j"
                // or "jd1" fall back to B2C.
                if (String.Compare(waimaiType ?? "", "jd", true) == 0)
                    wm = WMType.JinDong;
                return wm;
            }
        }
        public string refundStatus { get => _refundstatus; set => _refundstatus = value; }
        public string payStatus { get => _payStatus; set => _payStatus = value; }
        public string status { get => _status; set => _status = value; }
        /// <summary>
        /// 状态
        /// </summary>
        public WMStatusType StatusEnum
        {
            // Derived from status on every read, using the same case-insensitive whole-string
            // comparison as WaiMaiTypeEnum.
            get
            {

                // Confirm is the default, so codes with no branch read as Confirm. For example,
                // "4", "5" and "7" all give Confirm, the same as "0" and "1".
                WMStatusType wm = WMStatusType.Confirm;
                // Both "0" and "1" map to Confirm, each tested separately against the null-safe
                // status text.
                if (String.Compare(status ?? "", "1", true) == 0 || String.Compare(status ?? "", "0", true) == 0)
                    wm = WMStatusType.Confirm;
                if (String.Compare(status ?? "", "2", true) == 0)
                    wm = WMStatusType.ToDelivery;
                if (String.Compare(status ?? "", "3", true) == 0)
                    wm = WMStatusType.ConfirmFinish;
                if (String.Compare(status ?? "", "6", true) == 0)
                    wm = WMStatusType.Finish;
                if (String.Compare(status ?? "", "8", true) == 0)
                    wm = WMStatusType.RefundApply;
                if (String.Compare(status ?? "", "9", true) == 0)
                    wm = WMStatusType.Refund;
                return wm;
            }
        }
        public string hasInvoiced { get => _has_invoiced; set => _has_invoiced = value; }
        public string invoiceTitle { get => _invoice_title; set => _invoice_title = value; }
        public string shopId { get => _shopid; set => _shopid = value; }
        public string shopName { get => _shopname; set => _shopname = value; }
        public string recipientPhone { get => _recipient_phone; set => _recipient_phone = value; }
        public string recipientName { get => _recipient_name; set => _recipient_name = value; }
        /// <summary>
        /// 收货地址
        /// </summary>
        public string recipientAddress { get; set; }
        /// <summary>
        /// 自配送地址
        /// </summary>
        public string selfAddr { get; set; }
        public string payType { get => _pay_Type; set => _pay_Type = value; }
        /// <summary>
        /// Derived from payType on every read; the result depends only on the current payType text.
        /// </summary>
        public WMPayType PayTypeEnum
        {
            get
            {
                // PAYT_company_payment is the default, so "2", null and any unknown code all give
                // the same value. For example, "7" reads as company payment and "3" as online.
                WMPayType wm = WMPayType.PAYT_company_payment;
                if (String.Compare(payType ?? "", "1", true) == 0)
                    wm = WMPayType.PAYT_cash;
                if (String.Compare(payType ?? "", "2", true) == 0)
                    wm = WMPayType.PAYT_company_payment;
                if (String.Compare(payType ?? "", "3", true) == 0)
                    wm = WMPayType.PAYT_online;
                if (String.Compare(payType ?? "", "4", true) == 0)
                    wm = WMPayType.PAYT_free;
                if (String.Compare(payType ?? "", "5", true) == 0)
                    wm = WMPayType.PAYT_bufferedpay;
                if (String.Compare(payType ?? "", "6", true) == 0)
                    wm = WMPayType.PAYT_hasBeenPaid;

                return wm;
            }
        }
        /// <summary>
        /// income is nullable while totalPrice and originalPrice are not, so an unset income reads
        /// null but an unset total reads 0.
        /// </summary>
        public decimal? income { get => _income; set => _income = value; }
        public decimal totalPrice { get => _totalprice; set => _totalprice = value; }
        public decimal originalPrice { get => _original_price; set => _original_price = value; }
        public decimal? latitude { get => _latitude; set => _latitude = value; }
        public decimal? longitude { get => _longitude; set => _longitude = value; }

        /// <summary>
        /// 脱敏后，是当天第一次拨打的号码
        /// </summary>
        public string orgRecipientPhone { get => _orgrecipient_phone; set => _orgrecipient_phone = value; }
        public string order_CancelTime { get => _order_cancel_time; set => _order_cancel_time = value; }
        public string cancelReason { get => _cancel_reason; set => _cancel_reason = value; }
        /// <summary>
        /// The delivery fee, like shippingTip, shippingFee and boxPrice below, is a string, so
        /// arithmetic with totalPrice needs a parse by the caller.
        /// </summary>
        public string deliverFee { get => _delivefFee; set => _delivefFee = value; }
        public string deliverTime { get => _delivertime; set => _delivertime = value; }
        public string deliverTimeSlot { get => _delivertimeslot; set => _delivertimeslot = value; }
        public string pickUpTimeSlot { get => _pickuptimeslot; set => _pickuptimeslot = value; }
        public string isPre { get => _is_pre; set => _is_pre = value; }
        public string orderConfirm_Time { get => _order_confirm_time; set => _order_confirm_time = value; }
        public string orderCompletedTime { get => _order_completed_time; set => _order_completed_time = value; }
        public string userExtraInfo { get => _userextrainfo; set => _userextrainfo = value; }
        /// <summary>
        /// 平台自配送 跟一般美团/饿了么配送单，要区分
        /// </summary>
        public string orderBusinessType { get => _orderbusinesstype; set => _orderbusinesstype = value; }
        public string pickUpTime { get => _pickuptime; set => _pickuptime = value; }
        /// <summary>
        /// 取货号
        /// </summary>
        public string pickUpNumber { get => _pickupnumber; set => _pickupnumber = value; }
        /// <summary>
        /// 一天中的第几单 从1开始
        /// </summary>
        public string daySeq { get => _day_seq; set => _day_seq = value; }
        public string description { get => _description; set => _description = value; }
        public string logisticsType { get => _logisticstype; set => _logisticstype = value; }
        /// <summary>
        /// Derived from logisticsType on every read, with Pickup as the result for null, empty or
        /// unknown codes.
        /// </summary>
        public WMLogisticsType LogisticsTypeEnum
        {
            get
            {
                WMLogisticsType wm = WMLogisticsType.Pickup;
                // "1" maps to the same value as the default, so an unset logisticsType and "1"
                // cannot be told apart through this getter.
                if (String.Compare(logisticsType ?? "", "1", true) == 0)
                    wm = WMLogisticsType.Pickup;
                if (String.Compare(logisticsType ?? "", "2", true) == 0)
                    wm = WMLogisticsType.SelfDelivery;
                if (String.Compare(logisticsType ?? "", "3", true) == 0)
                    wm = WMLogisticsType.FeNiao;
                if (String.Compare(logisticsType ?? "", "4", true) == 0)
                    wm = WMLogisticsType.CjdDelivery;
                if (String.Compare(logisticsType ?? "", "5", true) == 0)
                    wm = WMLogisticsType.Meituan;
                if (String.Compare(logisticsType ?? "", "9", true) == 0)
                    wm = WMLogisticsType.JDDelivery;
                // Matching is on the whole string, so "10" hits only this branch and not the "1"
                // branch; "01" matches neither and falls back to Pickup.
                if (String.Compare(logisticsType ?? "", "10", true) == 0)
                    wm = WMLogisticsType.DaDa;
                return wm;
            }
        }
        public string deliveryPhone { get => _deliveryPhone; set => _deliveryPhone = value; }
        public string deliveryName { get => _deliveryname; set => _deliveryname = value; }
        public string logisticsName { get => _logistics_name; set => _logistics_name = value; }
        public string logisticsSendTime { get => _logistics_send_time; set => _logistics_send_time = value; }
        public string logisticsDesc { get => _logistics_desc; set => _logistics_desc = value; }
        public string logisticsStatus { get => _logistics_status; set => _logistics_status = value; }
        /// <summary>
        /// Derived from logisticsStatus on every read. The codes are whole strings "0", "10", "20",
        /// "30", "40" and "100"; anything else, such as "25" or null, reads as Created, the same as
        /// "0".
        /// </summary>
        public WMLogisticsStatus LogisticsStatusEnum
        {
            get
            {
                WMLogisticsStatus wm = WMLogisticsStatus.Created;
                if (String.Compare(logisticsStatus ?? "", "0", true) == 0)
                    wm = WMLogisticsStatus.Created;
                if (String.Compare(logisticsStatus ?? "", "10", true) == 0)
                    wm = WMLogisticsStatus.NewOrder;//未揽件
                if (String.Compare(logisticsStatus ?? "", "20", true) == 0)
                    wm = WMLogisticsStatus.DeliveryAccepted;
                if (String.Compare(logisticsStatus ?? "", "30", true) == 0)
                    wm = WMLogisticsStatus.DeliveryReject;
                if (String.Compare(logisticsStatus ?? "", "40", true) == 0)
                    wm = WMLogisticsStatus.ShippingDone;
                if (String.Compare(logisticsStatus ?? "", "100", true) == 0)
                    wm = WMLogisticsStatus.OrderCancel;
                return wm;
            }
        }
        /// <summary>
        /// The remind, cancel-type and cancel-delivery strings are stored as given, with no link to
        /// the StatusEnum or LogisticsStatusEnum getters.
        /// </summary>
        public string remindTime { get => _remindtime; set => _remindtime = value; }
        public string remindId { get => _remindid; set => _remindid = value; }
        public string cancelType { get => _cancelType; set => _cancelType = value; }
        public string cancelDeliveryReason { get => _canceldeliveryreason; set => _canceldeliveryreason = value; }
        /// <summary>
        /// LineNo is a non-nullable int, so an order whose line number was never set reads 0.
        /// </summary>
        public int LineNo { get => _lineno; set => _lineno = value; }
        /// <summary>
        /// begintime and endtime are longs that nothing in this class fills in or checks against
        /// each other.
        /// </summary>
        public long begintime { get => _begintime; set => _begintime = value; }
        public long endtime { get => _endtime; set => _endtime = value; }
        /// <summary>
        /// The count properties are plain ints that start at 0. No code here adds to them, so they
        /// hold only what the caller assigns, for example per-status and per-platform tallies.
        /// </summary>
        public int countWaitReceive { get => _countwaitreceive; set => _countwaitreceive = value; }
        public int countWaitDelivery { get => _countwaitdelivery; set => _countwaitdelivery = value; }
        public int countWaitPay { get => _countwaitpay; set => _countwaitpay = value; }
        public int countFinish { get => _countfinish; set => _countfinish = value; }
        public int countCancel { get => _countcancel; set => _countcancel = value; }
        public int countDsyIsPaid { get => _countdsyIspaid; set => _countdsyIspaid = value; }
        public int countElm { get => _countelm; set => _countelm = value; }
        public int countMeituan { get => _countmeituan; set => _countmeituan = value; }
        public int countMicroShop { get => _countMicroShop; set => _countMicroShop = value; }
        public int countFsdr { get => _countfsdr; set => _countfsdr = value; }
        public int countcanDao { get => _countcandao; set => _countcandao = value; }
        public int countJinDong { get => _countjindong; set => _countjindong = value; }
        /// <summary>
        /// 用户申请退订统计
        /// </summary>
        public int countUserApplyCancel { get => _countuserapplycancel; set => _countuserapplycancel = value; }
        /// <summary>
        /// 已配送统计
        /// </summary>
        public int countAlreadySend { get => _countalreadysend; set => _countalreadysend = value; }
        /// <summary>
        /// isAgree is an int, while most other flags on this order are strings.
        /// </summary>
        public int isAgree { get => _isagree; set => _isagree = value; }
        public string disagreeRefundReason { get => _disagreerefundreason; set => _disagreerefundreason = value; }
        /// <summary>
        /// tipAmount is an int, so it cannot hold a fractional amount, unlike totalPrice or income.
        /// </summary>
        public int tipAmount { get => _tipamount; set => _tipamount = value; }
        public string orderViewId { get => _orderviewid; set => _orderviewid = value; }
        public string shippingTip { get => _shippingtip; set => _shippingtip = value; }
        public string shippingFee { get => _shippingfee; set => _shippingfee = value; }
        /// <summary>
        /// isPaid is a string that no getter maps to an enum, so callers compare the raw text.
        /// </summary>
        public string isPaid { get => _ispaid; set => _ispaid = value; }
        /// <summary>
        /// 包装费
        /// </summary>
        public string boxPrice { get => _boxprice; set => _boxprice = value; }
        /// <summary>
        /// Both flags are strings stored as given; no getter in this class reads them.
        /// </summary>
        public string isUpdateStockFlag { get => _isupdatestockflag; set => _isupdatestockflag = value; }
        public string isAfterCfmOrdCancel { get => _isaftercfmordcancel; set => _isaftercfmordcancel = value; }
        /// <summary>
        /// 订单备注
        /// </summary>
        public string remark { get => _remark; set => _remark = value; }
        /// <summary>
        /// 会员卡号
        /// </summary>
        public string custCardNo { get => _custCardNo; set => _custCardNo = value; }

        /// <summary>
        /// 1现金 5微信 3支付宝 6百富通 11单位账户 13银行卡
        /// </summary>
        public string payway { get => _payway; set => _payway = value; }
        /// <summary>
        /// 收银机ID
        /// </summary>
        public string posId { get => _posId; set => _posId = value; }
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string cashierId { get => _cashierId; set => _cashierId = value; }
        /// <summary>
        /// 收银机类型（1点菜，2快餐，3商超，4KTV娱乐，5美食广场）
        /// </summary>
        public string posType { get => _posType; set => _posType = value; }
        /// <summary>
        /// 收银员编码
        /// </summary>
        public string cashierCode { get => _cashierCode; set => _cashierCode = value; }
        /// <summary>
        /// 收银员名称
        /// </summary>
        public string cashierName { get => _cashierName; set => _cashierName = value; }
        /// <summary>
        /// 交班ID
        /// </summary>
        public string handoverId { get => _handoverId; set => _handoverId = value; }

        /// <summary>
        /// 收款名称
        /// </summary>
        public string payName { get => _payName; set => _payName = value; }
        /// <summary>
        /// payInfo, like payName and payCode, is carried as given and not tied to the payType code
        /// or PayTypeEnum.
        /// </summary>
        public string payInfo { get => _payInfo; set => _payInfo = value; }
        public decimal? originalIncome { get => _originalincome; set => _originalincome = value; }
        /// <summary>
        /// 1外卖2自取
        /// </summary>
        public string deliveryType { get => _deliverytype; set => _deliverytype = value; }
        /// <summary>
        /// logisticsStatusName is set independently and is not derived from logisticsStatus or
        /// LogisticsStatusEnum.
        /// </summary>
        public string logisticsStatusName { get => _logisticsStatusname; set => _logisticsStatusname = value; }
        /// <summary>
        /// Returns "0" until set, because of the field initializer on _isAlreadyPaid.
        /// </summary>
        public string isAlreadyPaid { get => _isAlreadyPaid; set => _isAlreadyPaid = value; }

        /// <summary>
        /// deliveryDistance is nullable and not checked for sign or range.
        /// </summary>
        public decimal? deliveryDistance { get => _deliveryDistance; set => _deliveryDistance = value; }

        /// <summary>
        /// 会员卡金额
        /// </summary>
        public decimal? preCardPayAmt { get => _precardpayamt; set => _precardpayamt = value; }
        /// <summary>
        /// 会员充值金额
        /// </summary>
        public decimal? custexPayAmt { get => _custexpayamt; set => _custexpayamt = value; }
        /// <summary>
        /// 桌号
        /// </summary>
        public string tableCode { get; set; }

        /// <summary>
        /// 桌名
        /// </summary>
        public string tableName { get; set; }

        /// <summary>
        /// 区编码
        /// </summary>
        public string areaCode { get; set; }
        /// <summary>
        /// 区名
        /// </summary>
        public string areaName { get; set; }

        /// <summary>
        /// 就餐人数
        /// </summary>
        public int? personNum { get; set; }
        /// <summary>
        /// 茶位总金额
        /// </summary>
        public decimal? ttlTeaAmt { get; set; }
        /// <summary>
        /// 订单类型 1 堂食 2 外带 3 外卖 4 美团 5 饿了么 6 微点外卖 7 京东平台
        /// </summary>
        public string orderType { get; set; }

        /// <summary>
        /// 订单明细
        /// </summary>
        public List<WaimaiDetailMaster> waimaiDetailList { get; set; }

        /// <summary>
        /// 支付编码
        /// </summary>
        public string payCode { get => _paycode; set => _paycode = value; }

        /// <summary>
        /// 会员充值统计金额
        /// </summary>
        public decimal? totalCustexRulePoint { get; set; }

        /// <summary>
        ///用户支付渠道
        /// </summary>
        public string userPayChannel { get => _userpaychannele; set => _userpaychannele = value; }
        /// <summary>
        /// 交班搜索时间类型
        /// </summary>
        public string searchTimeType { get; set; }
        /// <summary>
        /// 用户订单号
        /// </summary>
        public string userOrderNo { get => _userorderno; set => _userorderno = value; }
        /// <summary>
        /// 下单来源
        /// </summary>
        public string fromType { get => _fromtype; set => _fromtype = value; }
        /// <summary>
        /// 下单来源名称
        /// </summary>
        public string fromTypeName { get => _fromtypename; set => _fromtypename = value; }
        /// <summary>
        /// 是否配送生成销售
        /// </summary>
        public string isDeliveryCreateSales { get => _isdeliverycreatesales; set => _isdeliverycreatesales = value; }

        /// <summary>
        /// 会员卡余额
        /// </summary>
        public decimal? custBalance { get; set; }
        /// <summary>
        /// 配送地址
        /// </summary>
        public string custAddr { get; set; }
        /// <summary>
        /// 姓名
        /// </summary>
        public string custName { get; set; }
        /// <summary>
        /// 卡号
        /// </summary>
        public string custCode { get; set; }
        /// <summary>
        /// 手机
        /// </summary>
        public string custMobile { get; set; }
        /// <summary>
        /// 就餐方式
        /// </summary>
        public string eatWay { get; set; }
        /// <summary>
        /// 售后明细
        /// </summary>
        public List<SaleAftOrderDetail> saleAftOrderDetailList { get; set; }
        /// <summary>
        /// 退单传来的json
        /// </summary>
        public string refundJson { get; set; }
        /// <summary>
        /// 退款详情json
        /// </summary>
        public List<ReturnWaiMaiDetail> lstReturnDetail
        {
            // Recomputed on every read from refundJson and not cached. refundJson itself is never
            // changed, so each read starts again from the stored text, and editing the returned
            // list does not alter later reads.
            get
            {
                // Stays null when refundJson is null or empty, so callers must handle a null list
                // as well as an empty one.
                List<ReturnWaiMaiDetail> lstRe = null;
                if (!String.IsNullOrEmpty(refundJson))
                {
                    // Deserialization goes through JsonFile from DrasaRia.Common. Numbering and
                    // totals are applied only when it returns a non-empty list; otherwise its
                    // result is returned as is.
                    lstRe = new JsonFile<List<ReturnWaiMaiDetail>>().GetInstanceByStr(refundJson);
                    if (null!=lstRe && lstRe.Count>0)
                    {
                        // Lines are numbered from 1 in list order, so the third parsed entry gets
                        // lineNo 3 whatever the JSON held.
                        int lineNo = 1;
                        lstRe.ForEach(p => {
                            p.lineNo = lineNo;
                            // refundPrice is replaced by the line total, with null price or
                            // quantity counted as 0. For example, 3.5 × 2 gives 7.00.
                            // decimal.Round with two places rounds a midpoint to even, so 1.125 ×
                            // 1 gives 1.12.
                            p.refundPrice = decimal.Round((p.refundPrice ?? 0) * (p.num ?? 0), 2);
                            lineNo++;
                        });
                    }
                }
                return lstRe;
            }
        }

        /// <summary>
        /// 小票打印状态 打印失败时，储存ip
        /// </summary>
        public string strPrintState { get; set; }
        /// <summary>
        /// 快递公司
        /// </summary>
        public string deliveryComp { get; set; }
        /// <summary>
        /// 运单号码
        /// </summary>
        public string deliveryOrderNo { get; set; }
    }
    /// <summary>
    /// 退款类
    /// </summary>
    public class ReturnWaiMaiDetail
    {
        /// <summary>
        /// 明细编码
        /// </summary>
        public int lineNo { get; set; }
        /// <summary>
        /// 菜品编号
        /// </summary>
        public string pid { get; set; }
        /// <summary>
        /// 菜品名称
        /// </summary>
        public string pname { get; set; }
        /// <summary>
        /// 菜品价格
        /// </summary>
        public decimal? price { get; set; }
        /// <summary>
        /// 退款金额
        /// </summary>
        public decimal? refundPrice { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        public decimal? num { get; set; }
        /// <summary>
        /// 子菜品编号
        /// </summary>
        public string subPid { get; set; }
        /// <summary>
        /// 菜品规格编号
        /// </summary>
        public string skuId { get; set; }
        /// <summary>
        /// 子菜品规格编号
        /// </summary>
        public string subSkuId { get; set; }
    }

    /// <summary>
    /// 外卖配送方式
    /// </summary>
    public class WaimaiLogisticsTypeList
    {
        /// <summary>
        /// 配送方列表
        /// </summary>
        public List<WaimaiParam> logisticsTypeList { get; set; }
        /// <summary>
        /// shop_business_info表内容的Json
        /// </summary>
        public WaimaiParamOther posWaimaiShop { get; set; }

        /// <summary>
        /// 是否设置自取（1开启模式，0关闭）
        /// </summary>
        public string isOpenPattern { get; set; }
        /// <summary>
        /// 自取间隔时间
        /// </summary>
        public int? pickUpTimeInterval { get; set; }
        /// <summary>
        /// 自取时间提示
        /// </summary>
        public int? notifyPickUpTime { get; set; }
        /// <summary>
        /// 自取间隔时间类型
        /// </summary>
        public string pickUpTimePintType { get; set; }
        /// <summary>
        /// 配送方式（0-接单立即送 1-提前时间送）
        /// </summary>
        public string deliveryPattern { get; set; }
        /// <summary>
        /// 外卖配送间隔时间
        /// </summary>
        public int? deliveryTimeInterval { get; set; }
        /// <summary>
        /// 配送间隔时间类型
        /// </summary>
        public string deliveryPintType { get; set; }
        /// <summary>
        /// 要求最小配送时间
        /// </summary>
        public int? minimumDeliveryTime { get; set; }
    }
    /// <summary>
    /// Groups a store's identifiers with credential-like strings and two binding status strings; it
    /// only carries values and checks none of them.
    /// </summary>
    public class WaimaiInfo
    {
        /// <summary>
        /// storeId and storeSysCode are two separate identifiers, mirroring storeId and
        /// storeSysCode on WaimaiMaster.
        /// </summary>
        public string storeId { get; set; }
        /// <summary>
        /// 门店
        /// </summary>
        public string storeSysCode { get; set; }
        /// <summary>
        /// signKey, accessToken and systemCode are plain strings held in the object as given.
        /// </summary>
        public string signKey { get; set; }
        public string accessToken { get; set; }
        public string systemCode { get; set; }
        /// <summary>
        /// The Ele and Meituan binding statuses are strings, one per platform, with no enum mapping
        /// like the ones on WaimaiMaster.
        /// </summary>
        public string eleBindingStatus { get; set; }
        public string meituanBindingStatus { get; set; }
    }
    /// <summary>
    /// This is the element type of WaimaiLogisticsTypeList.logisticsTypeList, one entry per
    /// delivery option.
    /// </summary>
    public class WaimaiParam
    {
        /// <summary>
        /// All four properties are strings stored as given; no getter maps logisticsType here to
        /// WMLogisticsType.
        /// </summary>
        public string deliveryScheme { get; set; }
        public string deliveryType { get; set; }
        public string name { get; set; }
        public string logisticsType { get; set; }
    }
    /// <summary>
    /// This is the type of WaimaiLogisticsTypeList.posWaimaiShop.
    /// </summary>
    public class WaimaiParamOther
    {
        /// <summary>
        /// 是否自动送达
        /// </summary>
        public string isAutoArrival { get; set; }
        /// <summary>
        /// deliveryPerson is a single string here, not a WaimaiDeliveryPerson.
        /// </summary>
        public string deliveryPerson { get; set; }
    }
    /// <summary>
    /// Its two property names match deliveryPhone and deliveryName on WaimaiMaster, so copying
    /// between them by property name lines up.
    /// </summary>
    public class WaimaiDeliveryPerson
    {
        /// <summary>
        /// Both values are plain strings with no format check.
        /// </summary>
        public string deliveryPhone { get; set; }
        public string deliveryName { get; set; }
    }
}
