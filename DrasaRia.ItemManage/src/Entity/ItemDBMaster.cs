/*
 * Holds a compact item row: code, name, pinyin code, image name and raw image bytes, unit and two
 * prices. Each is a plain get/set pair with no checks, and LineNo is the only member with a
 * non-default starting value.
 */
namespace DrasaRia.ItemManage.Entity
{
    public class ItemDBMaster
    {
        #region _字段
        private string _itemcode;
        private string _itemname;
        private string _pycode;
        private string _imagename;
        /// <summary>
        /// _itemimagevalue keeps whatever array reference is assigned, so later changes the caller
        /// makes to that array show through ItemImageValue.
        /// </summary>
        private byte[] _itemimagevalue;
        private string _unitid;
        private string _unitname;
        private decimal _purchaseprice;
        private decimal _retailprice;
        #endregion
        #region _公共属性

        private int _lineNo = 1;
        public int LineNo
        {
            get { return _lineNo; }
            set { _lineNo = value; }
        }
        public string ItemCode
        {
            get { return _itemcode; }
            set { _itemcode = value; }
        }
        public string ItemName
        {
            get { return _itemname; }
            set { _itemname = value; }
        }
        public string PYCode
        {
            get { return _pycode; }
            set { _pycode = value; }
        }
        public string ImageName
        {
            get { return _imagename; }
            set { _imagename = value; }
        }
        public byte[] ItemImageValue
        {
            get { return _itemimagevalue; }
            set { _itemimagevalue = value; }
        }
        public string UnitId
        {
            get { return _unitid; }
            set { _unitid = value; }
        }
        public string UnitName
        {
            get { return _unitname; }
            set { _unitname = value; }
        }
        public decimal PurchasePrice
        {
            get { return _purchaseprice; }
            set { _purchaseprice = value; }
        }
        public decimal RetailPrice
        {
            get { return _retailprice; }
            set { _retailprice = value; }
        }
        #endregion
    }
}
