/*
 * Names the three horizontal alignments a printer command can select.
 */
namespace DrasaRia.Device.Printer
{
    public enum CMDALIGN
    {
        LEFT,
        CENTER,
        RIGHT
    }
}
