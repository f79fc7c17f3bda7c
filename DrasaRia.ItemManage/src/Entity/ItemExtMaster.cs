/*
 * Holds extra attributes attached to an item: component, grade, added material, five user-defined
 * text slots, gross weight, print settings and a few flags. Every member is a direct get/set
 * pass-through or an auto-property, with no validation and no derived values.
 */
namespace DrasaRia.ItemManage.Entity
{
    public class ItemExtMaster
    {
        #region _属性
        private string _id;
        private string _storeid;
        private string _component;
        private string _grade;
        private string _plusmaterial;
        private int _isupload;
        private string _userdefined1;
        private string _userdefined2;
        private string _userdefined3;
        private string _userdefined4;
        private string _userdefined5;
        /// <summary>
        /// _grossweight is nullable, so an unknown weight stays null instead of reading as 0.
        /// </summary>
        private decimal? _grossweight;
        #endregion

        #region 公共
        public string Id
        {
            set { _id = value; }
            get { return _id; }
        }
        public string StoreId
        {
            set { _storeid = value; }
            get { return _storeid; }
        }
        public string component
        {
            set { _component = value; }
            get { return _component; }
        }
        public string grade
        {
            set { _grade = value; }
            get { return _grade; }
        }
        public string plusMaterial
        {
            set { _plusmaterial = value; }
            get { return _plusmaterial; }
        }
        public int IsUpload
        {
            set { _isupload = value; }
            get { return _isupload; }
        }
        public string userDefined1
        {
            set { _userdefined1 = value; }
            get { return _userdefined1; }
        }
        public string userDefined2
        {
            set { _userdefined2 = value; }
            get { return _userdefined2; }
        }
        public string userDefined3
        {
            set { _userdefined3 = value; }
            get { return _userdefined3; }
        }
        public string userDefined4
        {
            set { _userdefined4 = value; }
            get { return _userdefined4; }
        }
        public string userDefined5
        {
            set { _userdefined5 = value; }
            get { return _userdefined5; }
        }
        public decimal? grossWeight
        {
            set { _grossweight = value; }
            get { return _grossweight; }
        }

        /// <summary>
        /// printKitSeting, printLabSeting and lyRate are raw strings, so any format or numeric
        /// value inside them is left for callers to parse.
        /// </summary>
        public string printKitSeting { get; set; }
        public string printLabSeting { get; set; }
        public string lyRate { get; set; }

        public string shoppeId { get; set; }
        /// <summary>
        /// isDefault is an int, not a bool, so it defaults to 0 and accepts any integer. Nothing
        /// here restricts it to 0 or 1.
        /// </summary>
        public int isDefault { get; set; }
        public string dynamicAttr { get; set; }
        /// <summary>
        /// ObjectState is only held here; no member of this class reads or updates it.
        /// </summary>
        public DataState ObjectState { get; set; }
        #endregion
    }
}
