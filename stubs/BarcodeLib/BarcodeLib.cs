// Stands in for the BarcodeLib library (not served by NuGet here). The program draws its barcodes
// with ZXing.Net itself and takes from BarcodeLib only the TYPE names of the symbologies.
namespace BarcodeLib
{
    public enum TYPE { UNSPECIFIED, UPCA, UPCE, EAN13, EAN8, CODE39, CODE93, CODE128, Codabar }
}
