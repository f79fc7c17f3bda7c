namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// Printer command kinds, with ROLL as the zero value.
    /// </summary>
    public enum CMDTYPE
    {
        ROLL = 0x00,
        OPENCASHDRAW = 0x01,
    }
}
