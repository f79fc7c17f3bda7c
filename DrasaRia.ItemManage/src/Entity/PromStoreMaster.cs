/*
 * Holds one row of the store-to-promotion link, with IDs, codes, delete and upload flags, and
 * audit text, in private fields behind plain get/set properties. No setter validates or converts
 * anything, so whatever is assigned is returned unchanged. [Serializable] puts all the private
 * fields, including ObjectState's backing field, into the serialized state.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 更新表PROM_STORE_MASTER:PromStoreMaster
    /// </summary>
    [Serializable]
    public class PromStoreMaster
    {
        /// <summary>
        /// The empty constructor leaves every string field null, IsUpload at 0 and IsDelete null,
        /// so a caller must fill the IDs itself.
        /// </summary>
        public PromStoreMaster()
        { }
        #region Model
        private string _id;
        private string _promid;
        private string _promcode;
        private string _sellerid;
        private string _storecode;
        /// <summary>
        /// Nullable, so a row whose delete flag was never set reads as null rather than 0, and
        /// callers must handle both.
        /// </summary>
        private int? _isdelete;
        /// <summary>
        /// Not nullable: an unset upload flag reads as 0 and cannot be told apart from an explicit
        /// 0.
        /// </summary>
        private int _isupload;
        /// <summary>
        /// The created and last-update times are held as strings, and nothing here parses or checks
        /// their format.
        /// </summary>
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        /// <summary>
        /// id
        /// </summary>
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        /// <summary>
        /// promid
        /// </summary>
        public string PromId
        {
            set { _promid = value; }
            get { return _promid; }
        }
        /// <summary>
        /// promcode
        /// </summary>
        public string PromCode
        {
            set { _promcode = value; }
            get { return _promcode; }
        }
        /// <summary>
        /// storid
        /// </summary>
        public string StoreId
        {
            // StoreId reads and writes the _sellerid field, so the value set through StoreId is
            // the one stored there.
            set { _sellerid = value; }
            get { return _sellerid; }
        }
        /// <summary>
        /// storeCode
        /// </summary>
        public string StoreCode
        {
            set { _storecode = value; }
            get { return _storecode; }
        }
        /// <summary>
        /// isdelete
        /// </summary>
        public int? IsDelete
        {
            set { _isdelete = value; }
            get { return _isdelete; }
        }
        /// <summary>
        /// isupload
        /// </summary>
        public int IsUpload
        {
            set { _isupload = value; }
            get { return _isupload; }
        }
        /// <summary>
        /// createdtime
        /// </summary>
        public string CreatedTime
        {
            set { _createdtime = value; }
            get { return _createdtime; }
        }
        /// <summary>
        /// createdby
        /// </summary>
        public string CreatedBy
        {
            set { _createdby = value; }
            get { return _createdby; }
        }
        /// <summary>
        /// lastupdatetime
        /// </summary>
        public string LastUpdateTime
        {
            set { _lastupdatetime = value; }
            get { return _lastupdatetime; }
        }
        /// <summary>
        /// lastupdateby
        /// </summary>
        public string LastUpdateBy
        {
            set { _lastupdateby = value; }
            get { return _lastupdateby; }
        }
        /// <summary>
        /// 状态
        /// </summary>
        public DataState ObjectState { set; get; }
        #endregion Model
    }
}
