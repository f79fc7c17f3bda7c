/*
 * Holds one flag, IsScreenAdsTunOff, as a string defaulting to "0", under the parameter key
 * "CloudPramSetting".
 */
namespace DrasaRia.SysManage.Entity
{
    public class ScreenAdsTunOffMaster
    {
        private string _isscreenadstunoff = "0";
        public string IsScreenAdsTunOff
        {
            get { return _isscreenadstunoff; }
            set { _isscreenadstunoff = value; }
        }


        public string ParamType
        { get { return "CloudPramSetting"; } }
    }
}
