/*
 * Lists the customer display show modes, each with a fixed numeric code.
 */
namespace DrasaRia.Device.CustomerDisplay
{
    public enum SHOWTYPE
    {
        ALLDARK = 48,
        UNIT = 49,
        TOTAL = 50,
        PAY = 51,
        CHANGE = 52,
    }
}
