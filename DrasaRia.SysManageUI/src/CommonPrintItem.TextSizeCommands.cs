/*
 * Builds printer bytes for one ticket line. getRowTextWH adds three things, in order, to a list
 * the caller owns: an alignment command, then a size/bold command from GetTextWH, then the line's
 * text ending in a newline. GetTextWH starts from the plain mode bytes of getInitTextWH and
 * replaces them according to the font-size band.
 */
using DrasaRia.Common;
using DrasaRia.Device.Printer;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DrasaRia.SysManageUI
{
    public partial class CommonPrintItem
    {
        private static void getRowTextWH(List<byte> lstPrintByte, TicketContent tc)
        {
            // A null list or null ticket content appends nothing.
            if (lstPrintByte == null)
            {
                return;
            }
            if (tc == null)
            {
                return;
            }
            // An alignment value outside the three cases adds no alignment command.
            if (tc.TextAlign == ((int)PrintTextAlign.Left))
            {
                lstPrintByte.AddRange(PrintCmdByte.CmdTextLeft());
            }
            else if (tc.TextAlign == ((int)PrintTextAlign.Middle))
            {
                lstPrintByte.AddRange(PrintCmdByte.CmdTextMiddle());
            }
            else if (tc.TextAlign == ((int)PrintTextAlign.Right))
            {
                lstPrintByte.AddRange(PrintCmdByte.CmdTextRight());
            }
            lstPrintByte.AddRange(GetTextWH(tc.FontSize, tc.IsBold));
            lstPrintByte.AddRange(Utils.StrToByte(tc.Content + "\n"));
        }

        private static byte[] GetTextWH(int FontSize, int IsBold)
        {
            byte[] TextSize = getInitTextWH();
            // Sizes below 10 keep the plain mode bytes. For example, size 12 bold gives 0x18, and
            // size 20 not bold gives 0x30.
            if (FontSize >= 10 && FontSize <= 15)//宽：1倍 高：2倍
            {
                if (IsBold == 1)
                {
                    // In each band, the bold variant differs from the plain one only by 0x08 in
                    // the third byte.
                    TextSize = new byte[] { 0x1b, 0x21, 0x18 };
                }
                else
                {
                    TextSize = new byte[] { 0x1b, 0x21, 0x10 };
                }
            }
            else if (FontSize >= 16)//宽：2倍 高：2倍
            {
                if (IsBold == 1)
                {
                    TextSize = new byte[] { 0x1b, 0x21, 0x38 };
                }
                else
                {
                    TextSize = new byte[] { 0x1b, 0x21, 0x30 };
                }
            }
            return TextSize;
        }

        private static byte[] getInitTextWH()
        {
            return new byte[] { 0x1b, 0x21, 0x00 };
        }
    }
}
