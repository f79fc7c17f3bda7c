using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO.Ports;
using DrasaRia.Common.Properties;
using System.Data.SQLite;

namespace DrasaRia.Common
{
    public enum ActionTypes
    {
        None = 9999,
        Zero = 0,
        One,
        Two
    }

    public enum AclassDataType : uint
    {
        /// <summary>
        /// 0x270f is 9999, the same None value ActionTypes uses; no member takes 1.
        /// </summary>
        None = 0x270f,
        PLU = 0,
        Department = 2,
        HotKey = 3
    }
}
