/*
 * Holds one handover record as plain settable fields: the store, POS and staff it belongs to, its
 * start, end and posting times, an upload flag and audit stamps. It computes nothing and checks
 * nothing; every property but ObjectState reads and writes its own private field.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    public class HandoverHMaster
    {
        /// <summary>
        /// Backing fields, one per property below; none has an initializer, so strings start null,
        /// the times start null and _isupload starts at 0.
        /// </summary>
        private string _id;
        private string _sellerid;
        private string _storecode;
        private string _posid;
        private string _staffid;
        private string _staffcode;
        private string _staffname;
        private DateTime? _starttime;
        private DateTime? _endtime;
        private DateTime? _postingtime;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;

        public string Id { get => _id; set => _id = value; }
        /// <summary>
        /// StoreId reads and writes _sellerid, so a search for a store field by name will not find
        /// its backing field.
        /// </summary>
        public string StoreId { get => _sellerid; set => _sellerid = value; }
        public string StoreCode { get => _storecode; set => _storecode = value; }
        public string POSId { get => _posid; set => _posid = value; }
        public string StaffId { get => _staffid; set => _staffid = value; }
        public string StaffCode { get => _staffcode; set => _staffcode = value; }
        public string StaffName { get => _staffname; set => _staffname = value; }
        /// <summary>
        /// The three handover times are nullable DateTime values, while the created and last-update
        /// stamps further down are plain strings that nothing here parses.
        /// </summary>
        public DateTime? StartTime { get => _starttime; set => _starttime = value; }
        public DateTime? EndTime { get => _endtime; set => _endtime = value; }
        public DateTime? PostingTime { get => _postingtime; set => _postingtime = value; }
        /// <summary>
        /// IsUpload is an int here, while IncomeOutMaster keeps its upload flag as a string, so the
        /// two cannot be compared without conversion.
        /// </summary>
        public int IsUpload { get => _isupload; set => _isupload = value; }
        public string CreatedTime { get => _createdtime; set => _createdtime = value; }
        public string CreatedBy { get => _createdby; set => _createdby = value; }
        public string LastUpdateTime { get => _lastupdatetime; set => _lastupdatetime = value; }
        public string LastUpdateBy { get => _lastupdateby; set => _lastupdateby = value; }

        /// <summary>
        /// ObjectState is an auto-property with no backing field and holds a DataState value set
        /// from outside this class.
        /// </summary>
        public DataState ObjectState { get; set; }
    }
}
