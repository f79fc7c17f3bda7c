using System.Runtime.InteropServices;

namespace DrasaRia.Common
{
    /// <summary>
    /// P/Invoke declarations for the M1 card reader library. rf_init opens the serial port and
    /// returns the device handle the other calls take; rf_exit closes it. The other calls return
    /// 0 on success.
    /// </summary>
    public class ICInfo
    {
        public const string dllPath = "mwrf32.dll";

        [DllImport(dllPath, EntryPoint = "rf_init")]
        public static extern int rf_init(short port, int baud);

        [DllImport(dllPath, EntryPoint = "rf_exit")]
        public static extern short rf_exit(int icdev);

        [DllImport(dllPath, EntryPoint = "rf_beep")]
        public static extern short rf_beep(int icdev, int msec);

        [DllImport(dllPath, EntryPoint = "rf_reset")]
        public static extern short rf_reset(int icdev, int msec);

        /// <summary>
        /// 寻卡: mode 0 finds idle cards only, 1 all cards; tagtype gets the card type.
        /// </summary>
        [DllImport(dllPath, EntryPoint = "rf_request")]
        public static extern short rf_request(int icdev, int mode, ref ushort tagtype);

        /// <summary>
        /// 防冲突: snr gets the card serial number.
        /// </summary>
        [DllImport(dllPath, EntryPoint = "rf_anticoll")]
        public static extern short rf_anticoll(int icdev, int bcnt, ref uint snr);

        [DllImport(dllPath, EntryPoint = "rf_select")]
        public static extern short rf_select(int icdev, uint snr, ref byte size);

        /// <summary>
        /// Loads the 6-byte key of sector secnr into the reader.
        /// </summary>
        [DllImport(dllPath, EntryPoint = "rf_load_key")]
        public static extern short rf_load_key(int icdev, int mode, int secnr, [MarshalAs(UnmanagedType.LPArray)] byte[] keybuff);

        [DllImport(dllPath, EntryPoint = "rf_authentication")]
        public static extern short rf_authentication(int icdev, int mode, int secnr);

        /// <summary>
        /// Reads the 16 bytes of block blocknr.
        /// </summary>
        [DllImport(dllPath, EntryPoint = "rf_read")]
        public static extern short rf_read(int icdev, int blocknr, [MarshalAs(UnmanagedType.LPArray)] byte[] databuff);

        [DllImport(dllPath, EntryPoint = "rf_write")]
        public static extern short rf_write(int icdev, int blocknr, [MarshalAs(UnmanagedType.LPArray)] byte[] databuff);

        /// <summary>
        /// Hex text to bytes.
        /// </summary>
        [DllImport(dllPath, EntryPoint = "a_hex")]
        public static extern short a_hex([MarshalAs(UnmanagedType.LPArray)] byte[] asc, [MarshalAs(UnmanagedType.LPArray)] byte[] hex, int len);

        /// <summary>
        /// Bytes to hex text.
        /// </summary>
        [DllImport(dllPath, EntryPoint = "hex_a")]
        public static extern short hex_a([MarshalAs(UnmanagedType.LPArray)] byte[] hex, [MarshalAs(UnmanagedType.LPArray)] byte[] asc, int len);
    }
}
