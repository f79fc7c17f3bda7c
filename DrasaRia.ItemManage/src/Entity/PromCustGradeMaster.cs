/*
 * Links one promotion, by PromId and PromCode, to one customer grade, by CustGradeId and
 * CustGradeCode, for a store. PromotionMaster gathers these rows in PromCustGradeList. All
 * properties simply store values, with no defaults or checks.
 */
using System;
using DrasaRia.Common;

namespace DrasaRia.ItemManage.Entity
{
    public class PromCustGradeMaster
    {
        private string _id;
        private string _sellerid;
        private string _promcode;
        private Nullable<int> _isdelete;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private string _promid;
        private string _custgradeid;
        private string _custgradecode;

        public string Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// StoreId reads and writes the _sellerid field.
        /// </summary>
        public string StoreId { get { return _sellerid; } set { _sellerid = value; } }
        public string PromCode { get { return _promcode; } set { _promcode = value; } }
        public string CustGradeId { get { return _custgradeid; } set { _custgradeid = value; } }
        public string CustGradeCode { get { return _custgradecode; } set { _custgradecode = value; } }
        /// <summary>
        /// IsDelete is nullable, so an unset row reads null rather than 0, unlike the plain int
        /// IsUpload.
        /// </summary>
        public Nullable<int> IsDelete { get { return _isdelete; } set { _isdelete = value; } }
        public int IsUpload { get { return _isupload; } set { _isupload = value; } }
        public string CreatedTime { get { return _createdtime; } set { _createdtime = value; } }
        public string CreatedBy { get { return _createdby; } set { _createdby = value; } }
        public string LastUpdateTime { get { return _lastupdatetime; } set { _lastupdatetime = value; } }
        public string LastUpdateBy { get { return _lastupdateby; } set { _lastupdateby = value; } }
        public string PromId { get { return _promid; } set { _promid = value; } }
        public DataState ObjectState { get; set; }
    }
}
