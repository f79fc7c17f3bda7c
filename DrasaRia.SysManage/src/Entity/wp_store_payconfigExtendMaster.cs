namespace DrasaRia.SysManage.Entity
{
	/// <summary>
	/// 支付配置面板扩展参数
	/// </summary>
	public class wp_store_payconfigExtendMaster
	{
		#region Model
		/// <summary>
		/// Every field is a string, including status and createdTime. Nothing here parses them or
		/// checks a range, so callers own each format.
		/// </summary>
		private string _id;
		private string _storeid;
        /// <summary>
        /// The field name differs from the property drasariaServiceNo. Binding code sees only the
        /// property name.
        /// </summary>
        private string _aibaoserviceno;
		private string _paytype;
		private string _appid;
		private string _mchid;
		private string _sysserviceproviderid;
		private string _paystoreno;
		private string _paystoreauthtoken;
		private string _signtype;
		/// <summary>
		/// signKey and payStoreAuthToken are held as plain strings. This type neither masks nor
		/// clears them.
		/// </summary>
		private string _signkey;
		private string _remark1;
		private string _remark2;
		private string _remark3;
		private string _remark4;
		private string _status;
		private string _createdtime;
		private string _createdby;
		/// <summary>
		/// 主键
		/// </summary>
		public string id
		{
			set{ _id=value;}
			get{return _id;}
		}
		/// <summary>
		/// 店铺号
		/// </summary>
		public string storeId
		{
			set{ _storeid=value;}
			get{return _storeid;}
        }
        /// <summary>
        /// 钱包开通的平台服务号
        /// </summary>
        public string drasariaServiceNo
        {
            set { _aibaoserviceno = value; }
            get { return _aibaoserviceno; }
        }
        /// <summary>
		/// 支付类型
		/// </summary>
		public string payType
		{
			set{ _paytype=value;}
			get{return _paytype;}
		}
		/// <summary>
		/// 支持商户公众账号ID
		/// </summary>
		public string appid
		{
			set{ _appid=value;}
			get{return _appid;}
		}
		/// <summary>
		/// 商户号
		/// </summary>
		public string mchId
		{
			set{ _mchid=value;}
			get{return _mchid;}
		}
		/// <summary>
		/// 服务商接入的商家编号
		/// </summary>
		public string sysServiceProviderId
		{
			set{ _sysserviceproviderid=value;}
			get{return _sysserviceproviderid;}
		}
		/// <summary>
		/// 门店编号，由商户自定义
		/// </summary>
		public string payStoreNo
		{
			set{ _paystoreno=value;}
			get{return _paystoreno;}
		}
		/// <summary>
		/// 商户授权token
		/// </summary>
		public string payStoreAuthToken
		{
			set{ _paystoreauthtoken=value;}
			get{return _paystoreauthtoken;}
		}
		/// <summary>
		/// 签名方式，目前仅支持RSA以及MD5加密，建议采用RSA
		/// </summary>
		public string signType
		{
			set{ _signtype=value;}
			get{return _signtype;}
		}
		/// <summary>
		/// 签名key
		/// </summary>
		public string signKey
		{
			set{ _signkey=value;}
			get{return _signkey;}
		}
		/// <summary>
		/// 备注1
		/// </summary>
		public string remark1
		{
			set{ _remark1=value;}
			get{return _remark1;}
		}
		/// <summary>
		/// 备注2
		/// </summary>
		public string remark2
		{
			set{ _remark2=value;}
			get{return _remark2;}
		}
		/// <summary>
		/// 备注3
		/// </summary>
		public string remark3
		{
			set{ _remark3=value;}
			get{return _remark3;}
		}
		/// <summary>
		/// 备注4
		/// </summary>
		public string remark4
		{
			set{ _remark4=value;}
			get{return _remark4;}
		}
		/// <summary>
		/// 状态
		/// </summary>
		public string status
		{
			set{ _status=value;}
			get{return _status;}
		}
		/// <summary>
		/// 创建时间
		/// </summary>
		public string createdTime
		{
			set{ _createdtime=value;}
			get{return _createdtime;}
		}
		/// <summary>
		/// 创建人
		/// </summary>
		public string createdBy
		{
			set{ _createdby=value;}
			get{return _createdby;}
		}
		#endregion Model
		#region ModelEx



        /// <summary>
        /// 扫客户支付url
        /// </summary>
        public string payUrl { set; get; }
        /// <summary>
        /// 扫客户支付查询url
        /// </summary>
        public string payQueryUrl { set; get; }
        /// <summary>
        /// 扫商户支付url
        /// </summary>
        public string returnUrl { set; get; }
        /// <summary>
        /// 扫商户支付查询url
        /// </summary>
        public string returnQueryUrl { set; get; }

        /// <summary>
        /// 是否上传存根（可做为返回参数）
        /// </summary>
        public string isUploadItem { set; get; }

        /// <summary>
        /// code and mesg carry a result back to the caller alongside the configuration, as
        /// isUploadItem may.
        /// </summary>
        public string code { set; get; }

        public string mesg { set; get; }

        /// <summary>
        /// remark5 to remark7 are auto-properties with no backing field, unlike remark1 to remark4
        /// in the Model region.
        /// </summary>
        public string remark5 { set; get; }
        public string remark6 { set; get; }
        public string remark7 { set; get; }

        /// <summary>
        /// ObjectState holds the row's DataState for save logic. Until set, it is the enum's
        /// default value.
        /// </summary>
        public DrasaRia.DataState ObjectState { set; get; }
        #endregion ModelEx
    }
}
