/*
 * Holds one payment transaction record that ties a sale in the system (TransId) to the gateway's
 * order id (AliWXTransId), together with the amount, pay code, payment status, upload and validity
 * flags, and creation time. Each property is a plain get/set over a private field, and ObjectState
 * is an auto-property.
 */
namespace DrasaRia.ItemManage.Entity
{
	/// <summary>
	/// 无感支付
	/// </summary>
    public class MobilePayTransMaster
    {
		private string _id;
		/// <summary>
		/// Backs StoreId even though its name differs, so a search for a store field will not find
		/// it by that name.
		/// </summary>
		private string _sellerid;
		private string _posid;
		private string _transid;
		/// <summary>
		/// A decimal amount that reads 0 when unset; nothing here checks its sign or size.
		/// </summary>
		private decimal _sellamount;
		private string _aliwxtransid;
		private int _isupload;
		private int _isdelete;
		private string _paycode;
		private string _createdtime;
		/// <summary>
		/// Stored as free text; nothing here checks it against a fixed set of statuses.
		/// </summary>
		private string _paystatus;
		private string _define1;
		private string _define2;
		/// <summary>
		/// 退款标志Id
		/// </summary>
		public string Id
		{
			get{ return this._id; }
			set{ this._id = value; }
		}
		/// <summary>
		/// 商户Id
		/// </summary>
		public string StoreId
		{
			get{ return this._sellerid; }
			set{ this._sellerid = value; }
		}
		/// <summary>
		/// 收银机Id
		/// </summary>
		public string POSId
		{
			get{ return this._posid; }
			set{ this._posid = value; }
		}
		/// <summary>
		/// 系统内部销售Id
		/// </summary>
		public string TransId
		{
			get{ return this._transid; }
			set{ this._transid = value; }
		}
		/// <summary>
		/// 支付总额
		/// </summary>
		public decimal sellAmount
        {
			get{ return this._sellamount; }
			set{ this._sellamount = value; }
		}
		/// <summary>
		/// 支付宝或微信销售Id(网关的POS订单编码)
		/// </summary>
		public string AliWXTransId
		{
			get{ return this._aliwxtransid; }
			set{ this._aliwxtransid = value; }
		}
		/// <summary>
		/// 是否上传
		/// </summary>
		public int IsUpload
		{
			get{ return this._isupload; }
			set{ this._isupload = value; }
		}
		/// <summary>
		/// 是否有效，1有效；0无效
		/// </summary>
		public int IsDelete
		{
			get{ return this._isdelete; }
			set{ this._isdelete = value; }
		}
		/// <summary>
		/// 微信或支付宝付款码
		/// </summary>
		public string PayCode
		{
			get{ return this._paycode; }
			set{ this._paycode = value; }
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public string CreatedTime
		{
			get{ return this._createdtime; }
			set{ this._createdtime = value; }
		}
		/// <summary>
		/// 支付状态
		/// </summary>
		public string PayStatus
		{
			get{ return this._paystatus; }
			set{ this._paystatus = value; }
		}
		/// <summary>
		/// 是否一分钱支付
		/// </summary>
		public string Define1
		{
			get{ return this._define1; }
			set{ this._define1 = value; }
		}
		/// <summary>
		/// 防止一分钱测试漏洞
		/// </summary>
		public string Define2
		{
			get{ return this._define2; }
			set{ this._define2 = value; }
		}
        /// <summary>
        /// 对象状态
        /// </summary>
        public DataState ObjectState { get; set; }

    }
}
