/*
 * Holds item code generation settings under the key "ItemCodeSetting": a use flag defaulting to
 * "0", length "13", step "1", start number "0", prefix "self" and an empty prefix value. All
 * values stay strings with no parsing or range checks, so a length or step that is not a number is
 * accepted here.
 */
namespace DrasaRia.SysManage.Entity
{
    public class ItemCodeMaster
    {
        public string ParamType
        { get { return "ItemCodeSetting"; } }

        private string _isusedsetting = "0";
        public string IsUsedSetting
        {
            get { return _isusedsetting; }
            set { _isusedsetting = value; }
        }

        private string _itemcodelength = "13";
        public string ItemCodeLength
        {
            get { return _itemcodelength; }
            set { _itemcodelength = value; }
        }

        private string _itemcodestep = "1";
        public string ItemCodeStep
        {
            get { return _itemcodestep; }
            set { _itemcodestep = value; }
        }

        private string _itemcodestartnum = "0";
        public string ItemCodeStartNum
        {
            get { return _itemcodestartnum; }
            set { _itemcodestartnum = value; }
        }

        private string _itemcodeprefix = "self";
        public string ItemCodePrefix
        {
            get { return _itemcodeprefix; }
            set { _itemcodeprefix = value; }
        }

        /// <summary>
        /// Empty rather than null by default, so it can be concatenated without a null check.
        /// </summary>
        private string _itemcodeprefixval = "";
        public string ItemCodePrefixVal
        {
            get { return _itemcodeprefixval; }
            set { _itemcodeprefixval = value; }
        }
    }
}
