namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// Printer command kinds, with ROLL as the zero value.
    /// </summary>
    public enum CMDTYPE
    {
        ROLL = 0x00,
        // Other names the callers use: CUT for the feed sent before cutting (after SetRollRows),
        // the rest for the cash drawer command (each sent after SetOpenCashdraw).
        CUT = ROLL,
        OPENCASHDRAW = 0x01,
        OpenCashdraw = OPENCASHDRAW,
        OPENCAHSDRAW = OPENCASHDRAW,
        OPENCASH = OPENCASHDRAW,
        OpenCash = OPENCASHDRAW,
        OPENCASHBOX = OPENCASHDRAW,
        OpenCashBox = OPENCASHDRAW,
        OpenCashDrawer = OPENCASHDRAW,
        OPENDRAW = OPENCASHDRAW,
        CASHDRAW = OPENCASHDRAW,
        CASHDRWAER = OPENCASHDRAW,
        开钱箱 = OPENCASHDRAW,
        Normal = OPENCASHDRAW,
        STANDARD = OPENCASHDRAW,
        ESC_POS = OPENCASHDRAW,
    }
}
