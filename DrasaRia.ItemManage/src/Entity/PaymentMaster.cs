/*
 * Holds one payment-method record for a store. Stored values sit behind plain get/set properties,
 * and read-only properties turn the string or integer flag codes into booleans or the display
 * words 是 and 否. Derived properties are recomputed on every read from whatever flag was last set.
 * Defaults such as OnlinePay "0", AllowPoint 1, allowBonus 1 and businessIncome "1" make a new
 * instance read as offline, with points and bonus allowed.
 */
using System;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    [Serializable]
    public  class PaymentMaster
    {
        private string _id;
        private string _sellerid;
        private string _paycode;
        private string _payname;
        private string _payicon;
        private string _disabled;
        private int _allowchange;
        private int _allowoverpay;
        private int _sortno;
        private int _isdelete;
        private int _issys;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
 

        public string Id { get { return _id; } set { _id = value; } }

        /// <summary>
        /// StoreId reads and writes the _sellerid field; there is no separate store field.
        /// </summary>
        public string StoreId { get { return _sellerid; } set { _sellerid = value; } }

        public string PayCode { get { return _paycode; } set { _paycode = value; } }

        public string PayName { get { return _payname; } set { _payname = value; } }

        public string PayIcon { get { return _payicon; } set { _payicon = value; } }

        public string Disabled { get { return _disabled; } set { _disabled = value; } }
        public string DisabledName
        {
            // Only the exact string "0" yields 是; null, empty or any other value yields 否.
            get { return Disabled == "0" ? "是" : "否"; }
        }
        public int AllowChange { get { return _allowchange; } set { _allowchange = value; } }

        public int AllowOverPay { get { return _allowoverpay; } set { _allowoverpay = value; } }

        public int SortNo { get { return _sortno; } set { _sortno = value; } }

        public int IsDelete { get { return _isdelete; } set { _isdelete = value; } }

        public int IsSys { get { return _issys; } set { _issys = value; } }
        /// <summary>
        /// Only _issys equal to 1 yields 系统方式; 0 or any other number yields 自定义方式.
        /// </summary>
        public string IsSysName { get { return _issys == 1 ? "系统方式" : "自定义方式"; } }
        public int IsUpload { get { return _isupload; } set { _isupload = value; } }

        public string CreatedTime { get { return _createdtime; } set { _createdtime = value; } }

        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }

        public string LastUpdateTime { get { return _lastupdatetime; } set { _lastupdatetime = value; } }

        public string LastUpdateBy { get { return _lastupdateby; } set { _lastupdateby = value; } }
        public string OnlinePay { get; set; } = "0";
        public int LineNo { get; set; }
        public DataState ObjectState { get; set; }
        /// <summary>
        /// Backed by _allowReturn, which starts as "0"; AllowReturnName below has its own field and
        /// is not derived from this value.
        /// </summary>
        public string AllowReturn { get { return _allowReturn; } set { _allowReturn = value; } }
        public string AllowReturnName { get { return _allowReturnname; } set { _allowReturnname = value; } }
        public int IsHidden { get; set; }
        public string IsHiddenName
        {
            get
            {
                string hname = "是";
                if (IsHidden == 1)
                {
                    hname = "否";
                }
                return hname;
            }
        }
        public bool IsOnlinePay
        {
            get
            {
                // Null, empty and "0" all give false; any other text, even "false", makes this
                // true, so with the "0" default a new instance is not online.
                if (string.IsNullOrEmpty(OnlinePay) || OnlinePay.Equals("0"))
                {
                    return false;
                }
                return true;
            }
        }

        #region 扩展属性
        public int AllowPoint { get; set; } = 1;
        public bool IsAllowPoint
        {
            get
            {
                // Only the exact value 1 allows points, so 2 or -1 read as false just like 0.
                if (AllowPoint != 1)
                {
                    return false;
                }
                return true;
            }
        }
        public string AllowPointName { get { return AllowPoint != 1 ? "否" : "是"; } }
        public string allowRecharge { get; set; }
        public string allowRechargeName
        {
            get
            {
                // The compare ignores case, but only "0" gives 否; null sorts before "0", so it is
                // unequal and gives 是, as does any other text.
                return string.Compare(allowRecharge, "0", true) == 0 ? "否" : "是";
            }
        }
        private string _allowReturn = "0";
        public decimal defPayAmt { get; set; } = 0.00M;
        public int allowBonus { get; set; } = 1;
        public bool AllowBonus
        {
            get
            {
                bool result = true;

                // Appending "" turns the int into its decimal text, which is never empty, so the
                // result is false only when allowBonus is 0; for example, 2 becomes "2" and gives
                // true.
                var account = allowBonus + "";

                if (!string.IsNullOrEmpty(account))
                {
                    if (account.Equals("0"))
                    {
                        result = false;
                    }
                }
                return result;
            }
        }
        /// <summary>
        ///商家收款
        /// </summary>
        public string businessIncome { get; set; } = "1";
        public string businessIncomeName
        {
            get
            {
                // Only "1", the default, gives 是; null, "0" or any other text gives 否.
                return string.Compare(businessIncome, "1", true) == 0 ? "是" : "否";
            }
        }


        public int payTimeOut { get; set; } = 15;
        public string paySymbol { get; set; }
        /// <summary>
        /// 付款后余额(储值卡支付)
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public decimal Balance { get; set; }
        string _allowReturnname;

        #endregion
    }
}
