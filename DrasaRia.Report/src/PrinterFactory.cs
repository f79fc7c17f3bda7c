/*
 * Creates QdPrinter instances. The enum overload maps a paper size to a numeric width and
 * delegates to the double overload, which fills in a default page height before constructing the
 * printer.
 */
using System;

namespace DrasaRia.Report
{
    public static class PrinterFactory
    {
        public static QdPrinter GetPrinter(string printerName, string printFontName, double paperWidth, int? pagerHeight=null)
        {
            // A null pagerHeight becomes 10000, while an explicit value, even 0, is passed through
            // unchanged.
            return new QdPrinter(printerName, printFontName, paperWidth, pagerHeight ?? 10000);
        }

        public static QdPrinter GetPrinter(string printerName, string printFontName, PaperWidth paperWidth, int? pagerHeight = null)
        {
            // Each width passed is smaller than the nominal paper size, e.g. Paper80mm gives 72.1.
            // The named numeric literals convert implicitly to double but not to PaperWidth, so
            // these calls reach the double overload instead of calling this one again.
            switch (paperWidth)
            {
                case PaperWidth.Paper110mm:
                    return GetPrinter(printerName, printFontName, paperWidth: 105, pagerHeight);
                case PaperWidth.Paper80mm:
                    return GetPrinter(printerName, printFontName, paperWidth: 72.1, pagerHeight);
                case PaperWidth.Paper76mm:
                    return GetPrinter(printerName, printFontName, paperWidth: 63.5, pagerHeight);

                case PaperWidth.Paper58mm:
                    return GetPrinter(printerName, printFontName, paperWidth: 48, pagerHeight);
                // Any other value, including an integer cast to PaperWidth that names no member,
                // throws a plain Exception.
                default:
                    throw new Exception("error");

            }
        }
    }


}
