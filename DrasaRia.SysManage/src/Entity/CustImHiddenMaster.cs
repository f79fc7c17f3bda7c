/*
 * Holds one flag, CustImHidden, as a string defaulting to "0", under the parameter key
 * "CustomerPoint".
 */
namespace DrasaRia.SysManage.Entity
{
    public class CustImHiddenMaster
    {
        public string ParamType
        { get { return "CustomerPoint"; } }

        private string _custimhidden = "0";
        public string CustImHidden
        {
            get { return _custimhidden; }
            set { _custimhidden = value; }
        }

    }
}
