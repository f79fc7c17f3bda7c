/*
 * Defines two code enums; in both, None is 9999, apart from the low values and the 10000-and-up
 * range.
 */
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
        /// <summary>
        /// Implicitly 1, and Two is 2, counting on from Zero.
        /// </summary>
        One,
        Two,
        Query = 10000,
        取单 = 10001,
        取清洗盘 = 10002,
        挂单 = 10003,
    }

    public enum AclassDataType : uint
    {
        /// <summary>
        /// 0x270f equals 9999, matching ActionTypes.None.
        /// </summary>
        None = 0x270f,
        PLU = 0,
        Department = 2,
        HotKey = 3,
        ALL = 10000,
        Add = 10001,
        WExport = 10002,
    }
}
