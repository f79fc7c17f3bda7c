/*
 * Holds one stored image for an item: store and item ids, a name, raw bytes, a URL, a sort
 * position, and delete, upload and audit fields. Each property passes straight through to its
 * field or is an auto-property, so nothing checks that either the bytes or the URL is present.
 */
namespace DrasaRia.ItemManage.Entity
{
    public class ItemimageMaster
    {
        #region _属性
        private string _id;
        private string _storeId;
        private string _itemid;
        private string _imagename;
        private byte[] _itemimagevalue;
        /// <summary>
        /// _imagesortno defaults to 0, so images that never get a sort number all tie at 0. Their
        /// relative order is then left to whoever sorts them.
        /// </summary>
        private int _imagesortno;
        private int _isdelete;
        private int _isupload;
        private string _createdtime;
        private string _createdby;
        private string _lastupdatetime;
        private string _lastupdateby;
        private string _imageUrl;
        #endregion

        #region 公共
        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public string StoreId
        {
            get { return _storeId; }
            set { _storeId = value; }
        }
        public string ItemId
        {
            get { return _itemid; }
            set { _itemid = value; }
        }
        public string ImageName
        {
            get { return _imagename; }
            set { _imagename = value; }
        }
        /// <summary>
        /// ItemImageValue keeps the assigned array reference, not a copy, so changing the caller's
        /// array afterwards also changes the image held here.
        /// </summary>
        public byte[] ItemImageValue
        {
            get { return _itemimagevalue; }
            set { _itemimagevalue = value; }
        }
        public int ImageSortNo
        {
            get { return _imagesortno; }
            set { _imagesortno = value; }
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
        public string CreatedTime
        {
            get { return _createdtime; }
            set { _createdtime = value; }
        }
        public string CreatedBy
        {
            get { return _createdby; }
            set { _createdby = value; }
        }
        public string LastUpdateTime
        {
            get { return _lastupdatetime; }
            set { _lastupdatetime = value; }
        }
        public string LastUpdateBy
        {
            get { return _lastupdateby; }
            set { _lastupdateby = value; }
        }
        public string ImageUrl
        {
            get { return _imageUrl; }
            set { _imageUrl = value; }
        }
        public DataState ObjectState { get; set; }
        #endregion
    }
}
