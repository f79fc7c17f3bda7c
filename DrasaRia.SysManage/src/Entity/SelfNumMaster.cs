/*
 * Holds self-numbering settings under the key "SelfNumSetting": an on/off flag (default "0"),
 * length "13", step "1", start number "0", prefix mode "self" and an empty prefix value. All
 * values are strings with no parsing or range checks, so a non-numeric length or step is accepted
 * here. The fields match ItemCodeMaster one for one, under a different key and different names.
 */
namespace DrasaRia.SysManage.Entity
{
    public class SelfNumMaster
    {
        public string ParamType
        { get { return "SelfNumSetting"; } }

        private string _isusedselfnumsetting = "0";
        public string IsUsedSelfNumSetting
        {
            get { return _isusedselfnumsetting; }
            set { _isusedselfnumsetting = value; }
        }

        private string _selfnumlength = "13";
        public string SelfNumLength
        {
            get { return _selfnumlength; }
            set { _selfnumlength = value; }
        }

        private string _selfnumstep = "1";
        public string SelfNumStep
        {
            get { return _selfnumstep; }
            set { _selfnumstep = value; }
        }

        private string _selfnumstartnum = "0";
        public string SelfNumStartNum
        {
            get { return _selfnumstartnum; }
            set { _selfnumstartnum = value; }
        }

        private string _selfnumprefix = "self";
        public string SelfNumPrefix
        {
            get { return _selfnumprefix; }
            set { _selfnumprefix = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string _selfnumprefixval = "";
        public string SelfNumPrefixVal
        {
            get { return _selfnumprefixval; }
            set { _selfnumprefixval = value; }
        }


    }
}
