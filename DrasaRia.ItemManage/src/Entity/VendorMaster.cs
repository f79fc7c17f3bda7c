/*
 * Holds one vendor record: identity, audit strings, code, name, PYCode, contacts, owning store and
 * int status flags, each in a private field behind a get/set property, plus the auto-property
 * LineNo. Unlike the unit and ledger classes, it has no [Serializable] attribute and no
 * ObjectState property. It therefore cannot go through field-based serialization that requires
 * that attribute, and it derives no display text from IsSys.
 */
namespace DrasaRia.ItemManage.Entity
{
    public class VendorMaster
    {
        /// <summary>
        /// Id and the audit fields are strings, so times are stored as whatever text the caller
        /// supplies.
        /// </summary>
        private string _id;
        private string _createdTime;
        
        private string _createdBy; 
        private string _lastUpdateTime;
        private string _lastUpdateBy;
        private string _vendorcode;
        private string _vendorname;
        private string _pycode; 
        
        private string _contactman; 
        /// <summary>
        /// The two phone fields are independent, and nothing here orders or merges them, so either
        /// may be empty while the other is set.
        /// </summary>
        private string _contacttel; 
        private string _contacttel2;
        private string _contactaddr; 
        private string _storeId;
        /// <summary>
        /// The status flags are plain ints that default to 0. Disabled is kept separate from
        /// IsDelete, and no accessor checks or combines them.
        /// </summary>
        private int _isdelete;
        private int _isupload; 
        private int _issys;
        private int _disabled;
        private string _remark;
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string CreatedTime
        {
            get { return _createdTime; }
            set { _createdTime = value; }
        }
        public string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }
        public string LastUpdateTime
        {
            get { return _lastUpdateTime; }
            set { _lastUpdateTime = value; }
        }
        public string LastUpdateBy
        {
            get { return _lastUpdateBy; }
            set { _lastUpdateBy = value; }
        }
        public string VendorCode
        {
            get { return _vendorcode; }
            set { _vendorcode = value; }
        }
        public string VendorName
        {
            get { return _vendorname; }
            set { _vendorname = value; }
        }
        public string PYCode
        {
            get { return _pycode; }
            set { _pycode = value; }
        }
        public string ContactMan
        {
            get { return _contactman; }
            set { _contactman = value; }
        }
        public string ContactTel
        {
            get { return _contacttel; }
            set { _contacttel = value; }
        }
        public string ContactTel2
        {
            get { return _contacttel2; }
            set { _contacttel2 = value; }
        }
        public string ContactAddr
        {
            get { return _contactaddr; }
            set { _contactaddr = value; }
        }
        public string StoreId
        {
            get { return _storeId; }
            set { _storeId = value; }
        }
        public int IsDelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
        public int IsUpload
        {
            get { return _isupload; }
            set { _isupload = value; }
        }
        public int IsSys
        {
            get { return _issys; }
            set { _issys = value; }
        }
        public int Disabled
        {
            get { return _disabled; }
            set { _disabled = value; }
        }
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        /// <summary>
        /// 序号
        /// </summary>
        public int LineNo { get; set; }
        
    }
}
