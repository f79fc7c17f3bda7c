/*
 * Event argument carrying one report id byte and its buffer, both stored as given.
 */
using System;

namespace DrasaRia.ItemManage.Entity
{
    #region 事件参数
    public class report : System.EventArgs
    {
        public byte reportID;
        public byte[] reportBuff;

        public report(byte id, byte[] arrayBuff)
        {
            reportID = id;
            reportBuff = arrayBuff;
        }
    }
    #endregion

}
