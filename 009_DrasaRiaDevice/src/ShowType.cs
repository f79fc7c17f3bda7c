namespace DrasaRia.Device
{
    /// <summary>
    /// Scale display modes. The values 0x30 to 0x34 are the ASCII digits '0' to '4'.
    /// </summary>
    public enum ShowType
    {
        ALLDARK = 0x30,
        UNIT = 0x31,
        TOTAL = 0x32,
        PAY = 0x33,
        CHANGE = 0x34,
        UnKnown = 0x00
    }

}
