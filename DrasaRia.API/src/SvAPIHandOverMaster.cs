/*
 * Models one handover record: who handed over and when, a long set of totals and ticket counts per
 * kind of business, and lists of per-payment and per-item rows. Those rows are payDtoInfo and
 * salesDetailDtoInfo, which SvAPIHandOverH holds in two lists. Apart from statusName, which is
 * derived from status, every member just stores what it is given. None of the totals is computed
 * from the others or from the lists.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.API
{
    using DrasaRia.ResultModel;
    public class SvAPIHandOverH
    {
        /// <summary>
        /// These two totals are the only ones initialised to 0; every other nullable total starts
        /// as null. A fresh object therefore reports ttlBusinessIn and ttlSalesFreeAmt as 0 while,
        /// for example, ttlsalesAmt is null. Code that sums them must handle null separately, and
        /// either can still be set to null.
        /// </summary>
        private System.Nullable<decimal> _ttlBusinessIn = new System.Nullable<decimal>(0.00m);
        private System.Nullable<decimal> _ttlSalesFreeAmt = new System.Nullable<decimal>(0.00m);

        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _storeid;
        public string storeId
        {
            get { return _storeid; }
            set { _storeid = value; }
        }

        private string _handovercode;
        public string handoverCode
        {
            get { return _handovercode; }
            set { _handovercode = value; }
        }

        private string _posid;
        public string posid
        {
            get { return _posid; }
            set { _posid = value; }
        }

        private string _staffid;
        public string staffId
        {
            get { return _staffid; }
            set { _staffid = value; }
        }

        private string _staffcode;
        public string staffCode
        {
            get { return _staffcode; }
            set { _staffcode = value; }
        }

        private string _staffname;
        public string staffName
        {
            get { return _staffname; }
            set { _staffname = value; }
        }

        /// <summary>
        /// The shift times are DateTime? values, while createdTime and lastUpdateTime below are
        /// strings, so the two groups need different handling when compared or formatted.
        /// </summary>
        private DateTime? _starttime;
        public DateTime? startTime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }

        private DateTime? _endtime;
        public DateTime? endTime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }

        private DateTime? _postingtime;
        public DateTime? postingTime
        {
            get { return _postingtime; }
            set { _postingtime = value; }
        }

        private DateTime? _handoverdate;
        public DateTime? handoverDate
        {
            get { return _handoverdate; }
            set { _handoverdate = value; }
        }

        /// <summary>
        /// Amount totals are decimal? and start null. C# lifted arithmetic turns any sum with a
        /// null into null: ttlsalesAmt 100 plus an unset ttlreturntAmt yields null, not 100.
        /// Combining them needs an explicit default such as GetValueOrDefault().
        /// </summary>
        private decimal? _ttlsalesamt;
        public decimal? ttlsalesAmt
        {
            get { return _ttlsalesamt; }
            set { _ttlsalesamt = value; }
        }

        private decimal? _ttlreturntamt;
        public decimal? ttlreturntAmt
        {
            get { return _ttlreturntamt; }
            set { _ttlreturntamt = value; }
        }

        private decimal? _ttlrechargeamt;
        public decimal? ttlrechargeAmt
        {
            get { return _ttlrechargeamt; }
            set { _ttlrechargeamt = value; }
        }

        private decimal? _ttlfreeamt;
        public decimal? ttlfreeAmt
        {
            get { return _ttlfreeamt; }
            set { _ttlfreeamt = value; }
        }

        /// <summary>
        /// isUpload is an int? with no range check; any value, including null, is stored as given.
        /// </summary>
        private int? _isupload;
        public int? isUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }

        private string _createdtime;
        public string createdTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }

        private string _createdby;
        public string createdBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }

        private string _lastupdatetime;
        public string lastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }

        private string _lastupdateby;
        public string lastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }

        private int? _status;
        public int? status
        {
            get { return _status; }
            set { _status = value; }
        }
        public int? lineNo { get; set; }

        /// <summary>
        /// statusName is read-only and recomputed from status on each read. A status of 1 gives the
        /// handed-over label and 0 the not-handed-over label. Any other value, null included, gives
        /// an empty string; setting status to 2, for example, makes statusName return "".
        /// </summary>
        public string statusName
        {
            get { return this.status == 1 ? "已交班" : (this.status == 0 ? "未交班" : ""); }
        }
        public decimal? ttlvoidAmt { get; set; }

        /// <summary>
        /// ttlamt is stored, not derived: nothing here adds ttlsalesAmt, ttlreturntAmt or the other
        /// totals into it, so whoever fills the object must keep it consistent.
        /// </summary>
        private decimal? _ttlamt;

        public decimal? ttlamt
        {
            get { return _ttlamt; }
            set { _ttlamt = value; }
        }
        /// <summary>
        /// The posting staff fields are separate from staffId, staffCode and staffName, so the two
        /// people can differ.
        /// </summary>
        public string postingStaffId { get; set; }
        public string postingStaffCode { get; set; }
        public string postingStaffName { get; set; }
        public decimal? pettyCash { get; set; }
        /// <summary>
        /// Ticket counts are int? and amounts are decimal?, kept in pairs such as ttlsalesTicket
        /// with ttlsalesAmt. Nothing here checks that a count of 0 goes with an amount of 0.
        /// </summary>
        public int? ttlsalesTicket { get; set; }
        public int? ttlreturntTicket { get; set; }
        public int? ttlvoidTicket { get; set; }
        public int? ttlrechargeTicket { get; set; }
        public decimal? ttlcash { get; set; }
        public int? ttltimesTicket { get; set; }
        public decimal? ttltimesAmt { get; set; }
        public int? ttltimesConsumeTicket { get; set; }
        public decimal? ttltimesConsumeAmt { get; set; }
        public decimal? ttlturnoverAmt { get; set; }
        public decimal? ttladvanceAmt { get; set; }

        private decimal? _ttlIncAmt;
        public decimal? ttlIncAmt
        {
            get { return _ttlIncAmt; }
            set { _ttlIncAmt = value; }
        }

        
        public int? ttlIncTicket { get; set; }

           public decimal? ttlSzAmt { get; set; }

        public int? ttlSzTicket { get; set; }

       
        public decimal? ttlHkAmt { get; set; }

    
        public int? ttlHkTicket { get; set; }

      
 
        public decimal? ttlAdAmt { get; set; }

        public string storeName { get; set; }


        /// <summary>
        /// inputAmt is held apart from every total; no member here compares it with ttlcash or
        /// ttlamt.
        /// </summary>
        private decimal? _inputAmt;
        public decimal?   inputAmt
        {
            get { return _inputAmt; }
            set { _inputAmt = value; }
        }


        /// <summary>
        /// define1 is a free string slot with no meaning given here.
        /// </summary>
        private string _Define1;
        public string  define1
        {
            get { return _Define1; }
            set { _Define1 = value; }
        }

        public decimal? ttlYdjAmt { get; set; }

        public int? ttlYdjTicket { get; set; }

        public decimal? ttlyhjAmt { get; set; }

        public int? ttlyhjTicket { get; set; }

        public decimal? ttlgwkAmt { get; set; }

        public int? ttlgwkTicket { get; set; }


        public decimal? ttlBusinessIn
        {
            get { return _ttlBusinessIn; }
            set { _ttlBusinessIn = value; }
        }


        public decimal? ttlSalesFreeAmt
        {
            get { return _ttlSalesFreeAmt; }
            set { _ttlSalesFreeAmt = value; }
        }

        /// <summary>
        /// ttlsalesFreeQty is a quantity, unlike the amount fields around it. It starts null,
        /// unlike ttlSalesFreeAmt, which starts at 0.
        /// </summary>
        public decimal? ttlsalesFreeQty { get; set; }
        public decimal? ttldiscoutAmt { get; set; }//优惠成交-添加2021-10-16
        public decimal? custReturnAmt { get; set; }//优惠成交-顾客退出 - 新加2021-10-16
        public decimal? custProAmt { get; set; }//优惠成交-顾客自主确认 - 新加2021-10-16
        public string storeSysCode { get; set; }
        /// <summary>
        /// 会员卡工本费金额
        /// </summary>
        public decimal? ttlCustCardFeeAmt { get; set; }
        /// <summary>
        /// 会员卡工本费笔
        /// </summary>
        public int? ttlCustCardFeeQty { get; set; }
        /// <summary>
        /// 储值卡金额
        /// </summary>
        public decimal? ttlPrecardAmt { get; set; }
        /// <summary>
        /// 储值卡笔数
        /// </summary>
        public int? ttlPrecardQty { get; set; }

        // 所有支付信息
        public List<payDtoInfo> salesPayDtoList { get; set; }

        // 所有商品销售信息
        public List<salesDetailDtoInfo> itemDetailDtoList { get; set; }
    }


    /// <summary>
    /// One payment row in salesPayDtoList. payAmt is nullable, so a row may carry an id, code and
    /// name with no amount.
    /// </summary>
    public class payDtoInfo
    {
        /// <summary>
        /// 支付
        /// </summary>
        public string payId { get; set; }
        /// <summary>	 支付编码</summary>
        public string payCode { get; set; }

        /// <summary>	 支付名称</summary>
        public string payName { get; set; }

        /// <summary>	 支付金额</summary>
        public decimal? payAmt { get; set; }
    }

    /// <summary>
    /// One item row in itemDetailDtoList. salesAmt is stored, not computed: with salesQty 2 and
    /// salesPrice 3.50 it holds 7.00 only if the sender sets it so.
    /// </summary>
    public class salesDetailDtoInfo
    {
        /// <summary>	 商品ID</summary>
        public string itemId { get; set; }

        /// <summary>	 商品名称</summary>
        public string itemName { get; set; }

        /// <summary>	 销售数量</summary>
        public decimal? salesQty { get; set; }

        /// <summary>	 销售价</summary>
        public decimal? salesPrice { get; set; }

        /// <summary>	 销售金额</summary>
        public decimal? salesAmt { get; set; }
        public string categoryId { get; set; }

        /// <summary>	 单位名称</summary>
        public string unitName { get; set; }

    }
}
