/*
 * A fixed-layout transaction result record for exchange with unmanaged code. Fields are laid out
 * in declaration order with ANSI strings. Each string is stored inline as a buffer of SizeConst
 * bytes that holds at most SizeConst minus one characters plus a terminating null, and longer
 * values are cut short when marshaled. The struct has no methods, so its whole contract is the
 * field order and the buffer sizes.
 */
using System.Runtime.InteropServices;

namespace DrasaRia.Pay.LKLBLL
{
    /// <summary>
    /// Sequential layout means unmanaged code sees the fields in this exact order. Inserting,
    /// removing or reordering a field, or changing a SizeConst, shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LKLCodePayTransCodeResult
    {
        /// <summary>
        /// Private and never set here, yet it is still the first field of the layout and takes the
        /// leading int-sized slot before processCode.
        /// </summary>
        int id;
        /// <summary>
        /// SizeConst 7 leaves room for 6 characters, so a 7-character value marshals as its first
        /// 6.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string processCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string amount;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string transNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string oriTransNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string batchNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string refNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 45)]
        public string orderNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
        public string transTime;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string transDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string terminalId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string merchantId;
        /// <summary>
        /// Under the ANSI charset, characters the system code page encodes in two bytes use two of
        /// these 128 bytes each.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string merchantName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string chanel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string reverse1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string reverse2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string reverse3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string reverse4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string tranflag;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string tradeOrderNo;
        /// <summary>
        /// qrCode is the largest buffer, at 512 bytes, so it holds 511 characters at most.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 512)]
        public string qrCode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string codeImage;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string expires;
        /// <summary>
        /// 原系统订单号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 45)]
        public string oriOrderNo;
        /// <summary>
        /// 支付渠道订单号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string payNo;
        /// <summary>
        /// 微信订单号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string weOrderNo;
        /// <summary>
        /// 拉卡拉支付订单号
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public string lklOrderNo;
        /// <summary>
        /// 退款总额
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 13)]
        public string retAmt;
        /// <summary>
        /// 退款成功时间
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string retTime;
    }
}
