/*
 * Holds one income or expense entry as settable fields: its amount, type code and number, the
 * payment method used, the cashier, and delete, upload and sync flags. It ties to a store, a POS
 * and a handover through string ids and computes nothing itself. Every property except LineNo
 * wraps one private field.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    public class IncomeOutMaster
    {
        private string _id;
        private string _storeid;
        private string _posid;
        private string _handoverid;
        private string _inoutdate;
        /// <summary>
        /// _inoutamt is a non-nullable decimal, so an entry whose amount was never set reads as 0
        /// rather than as missing.
        /// </summary>
        private Decimal _inoutamt;
        private string _inouttype;
        private string _inoutno;
        private string _inoutremark;
        private string _payid;
        private string _paycode;
        private string _payname;
        private string _transpayno;
        /// <summary>
        /// The delete, upload and sync flags are strings, not bools or ints, so callers must agree
        /// on the text values they compare against.
        /// </summary>
        private string _isdelete;
        private string _isupload;
        private string _issyn;
        private string _createdtime;
        private string _createdby;
        private string _createdname;
        private string _lastupdatetime;
        private string _lastupdateby;
        private int _lineNo=1;
        private string _cashierid;
        private string _cashiercode;
        private string _cashiername;
        private string _inoutcatename;

        /// <summary>
        /// The properties below pass straight through to the fields above and perform no
        /// validation, trimming or conversion.
        /// </summary>
        public string Id { get => _id; set => _id = value; }
        public string StoreId { get => _storeid; set => _storeid = value; }
        public string PosId { get => _posid; set => _posid = value; }
        public string HandoverId { get => _handoverid; set => _handoverid = value; }
        /// <summary>
        /// InOutDate is kept as a string, so ordering or filtering by date depends on the text
        /// format the caller writes.
        /// </summary>
        public string InOutDate { get => _inoutdate; set => _inoutdate = value; }
        public decimal InOutAmt { get => _inoutamt; set => _inoutamt = value; }
        /// <summary>
        /// 收入 pay income 支出 pay paycost 销售 刷卡 卡支付
        /// </summary>
        public string InOutType { get => _inouttype; set => _inouttype = value; }
        /// <summary>
        /// 交易号码
        /// </summary>
        public string InOutNo { get => _inoutno; set => _inoutno = value; }
        /// <summary>
        /// The remark and the transaction pay number have no length or format rule in this class.
        /// </summary>
        public string InOutRemark { get => _inoutremark; set => _inoutremark = value; }
        public string PayId { get => _payid; set => _payid = value; }
        /// <summary>
        /// 收款编码
        /// </summary>
        public string PayCode { get => _paycode; set => _paycode = value; }
        /// <summary>
        /// 收款名称
        /// </summary>
        public string PayName { get => _payname; set => _payname = value; }
        /// <summary>
        /// TransPayNo sits next to PayId, PayCode and PayName and, like them, is stored as given.
        /// </summary>
        public string TransPayNo { get => _transpayno; set => _transpayno = value; }
        public string IsDelete { get => _isdelete; set => _isdelete = value; }
        public string IsUpload { get => _isupload; set => _isupload = value; }
        public string IsSyn { get => _issyn; set => _issyn = value; }
        /// <summary>
        /// The created and last-update stamps are strings, like InOutDate, and nothing here fills
        /// them in automatically.
        /// </summary>
        public string CreatedTime { get => _createdtime; set => _createdtime = value; }
        public string CreatedBy { get => _createdby; set => _createdby = value; }
        public string CreatedName { get => _createdname; set => _createdname = value; }
        public string LastUpdateTime { get => _lastupdatetime; set => _lastupdatetime = value; }
        public string LastUpdateBy { get => _lastupdateby; set => _lastupdateby = value; }

        /// <summary>
        /// LineNo is a nullable auto-property with no backing field, so a new entry reads LineNo as
        /// null until a caller sets it.
        /// </summary>
        public int? LineNo { get; set; }
        /// <summary>
        /// The cashier id, code and name are three separate strings that are not checked against
        /// each other.
        /// </summary>
        public string CashierId { get => _cashierid; set => _cashierid = value; }
        public string CashierCode { get => _cashiercode; set => _cashiercode = value; }
        public string CashierName { get => _cashiername; set => _cashiername = value; }
        public string InOutCateName { get => _inoutcatename; set => _inoutcatename = value; }
    }
}
