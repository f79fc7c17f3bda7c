/*
 * Groups a position byte, serial counters, a time string, send and query byte buffers with their
 * lengths, a data table and record counters into one value held by the form.
 */
using DrasaRia.Common;
using DrasaRia.Device;
using DrasaRia.SysManage;
using System.Data;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class FrmHWSetting : BaseForm
    {
        /// <summary>
        /// Assigning this struct copies its value fields, but copies still share the same two byte
        /// arrays and DataTable, so changes to those show through every copy.
        /// </summary>
        private struct sLastSerial
        {
            public byte cPosID;
            public int nLaseSerial;
            public string sOPTime;
            public int nLaseQuerySerial;

            public byte[] SendData;
            public byte[] QueryDatas;
            public byte packageType;
            public int returnlen;
            public int querylen;

            public DataTable dtData;

            public int recordcount;


            public int recordno;
        }
    }
}
