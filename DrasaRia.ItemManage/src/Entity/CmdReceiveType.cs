namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// Frame kinds that clsRealTimeIntf.CheckData returns for the collector's replies, as the
    /// stock-take screen's switch on the same call reads them: 0 an echo, 255 a start frame,
    /// 0x41 a serial scan record and 0x83 a USB scan record; 1, 3 and 4 are the error replies.
    /// </summary>
    public enum CmdReceiveType
    {
        ECHO = 0,
        ERROR_DATA = 1,
        ECHO_NOSIGL = 2,
        ERROR_NOSIGL = 3,
        ERROR_DATACRC = 4,
        COM1_0X7 = 0x41,
        USB1_0X7 = 0x83,
        START = 255
    }
}
