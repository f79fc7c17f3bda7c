/*
 * Names the character size modes, with DOUBLE combining width and height.
 */
namespace DrasaRia.Device.Printer
{
    public enum CMDZOOM
    {
        NORMAL,
        DOUBLEWIDTH,
        DOUBLEHEIGHT,
        DOUBLE
    }
}
