/*
 * Device command codes, each fitting the one cmd byte that SerialPortDevice frames and expects
 * echoed back.
 */
namespace DrasaRia.Pay.ABYXFJ
{
    /// <summary>
    /// 消费机指令
    /// </summary>
    public enum Cmd
    {
        FIND_CARD = 0x20,
        READ_SECTION = 0x21,
        WRITE_SECTION = 0x23,
        CONTINUOUS_READ_SECTION = 0x22,
        CONTINUOUS_WRITE_SECTION = 0x2E,
        SET_TAG = 0x13,
        BUZZING = 0x65,
    }

}
