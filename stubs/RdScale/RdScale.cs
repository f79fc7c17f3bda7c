// Stands in for RdScale (the barcode-scale library of the RD scales, copied from ComDll/RdBar; not served by any registry).
// No scale is reachable here, so every call that talks to a scale returns -1 (not connected).

public static class RdScale
{
    public struct RdPlu
    {
        public string Name;
        public int LFCode;
        public string Code;
        public int BarCode;
        public int UnitPrice;
        public int WeightUnit;
        public int Deptment;
        public int Tare;
        public int ShlefTime;
        public int PackageType;
        public double PackageWeight;
        public int Tolerance;
        public int Message1;
        public int Reserved;
        public int Reserved1;
        public byte Message2;
        public int Reserved2;
        public byte MultiLabel;
        public int Rebate;
        public int Account;
    }

    public static int rtscaleStart(string key) => -1;

    public static int rtscaleFormationFile(int nRow, int nCol, int nCount, string fileName) => -1;

    public static int rtscaleSendFile(string ip) => -1;

    public static void rtscaleStop() { }

    public static int rtscaleTransferHotkey(int[] plu, int page) => -1;
}
