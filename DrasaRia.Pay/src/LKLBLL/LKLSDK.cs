/*
 * Declares P/Invoke bindings to the native LklCodePaySDK.dll and keeps no state of its own. The
 * bindings cover channel activation and login, barcode trades, channel configuration, settlement
 * and QR trades. Strings are marshalled as ANSI. Results come back as a uint return, as text
 * written into a caller-supplied StringBuilder, or as a native pointer through ref IntPtr. The DLL
 * is found and loaded on the first call rather than when the class loads, so a missing file
 * surfaces as DllNotFoundException at that call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DrasaRia.Pay.LKLBLL
{
    public class LKLSDK
    {
        /// <summary>
        /// A bare file name, so the loader's normal search path decides which copy of the DLL is
        /// used.
        /// </summary>
        public const string dllName = "LklCodePaySDK.dll";

        #region 通道
        /// <summary>
        /// StringBuilder parameters are output buffers: the marshaller passes a buffer of the
        /// builder's current capacity, so callers must give it enough capacity before calling. No
        /// CallingConvention is set, so the default Winapi convention applies and the native
        /// exports must match it.
        /// </summary>
        [DllImport(dllName, EntryPoint = "LKLCodePayGetVersion", CharSet = CharSet.Ansi)]
        public static extern void GetVersion(StringBuilder versionNo);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelActive", CharSet = CharSet.Ansi)]
        public static extern uint ChannelActive(string activeCode);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelDeActive", CharSet = CharSet.Ansi)]
        public static extern uint ChannelDeActive();

        [DllImport(dllName, EntryPoint = "LKLCodePayRegisterLogin", CharSet = CharSet.Ansi)]
        public static extern uint RegisterLogin();
        #endregion

        #region 被扫交易
        /// <summary>
        /// Each trade call fills result with a pointer to native memory. These declarations only
        /// hand that pointer back, so the caller must read the data with Marshal. The amount
        /// travels as a string.
        /// </summary>
        [DllImport(dllName, EntryPoint = "LklCodePayTransCodeConsume", CharSet = CharSet.Ansi)]
        public static extern uint TransCodeConsume(string amount, string channel, string code, string third_order_no, string third_comment, ref IntPtr result);

        [DllImport(dllName, EntryPoint = "LklCodePayTransCodeRevoke", CharSet = CharSet.Ansi)]
        public static extern uint TransCodeRevoke(string oriTransNo, string batchNo, ref IntPtr result);

        [DllImport(dllName, EntryPoint = "LklCodePayTransCodeRefund", CharSet = CharSet.Ansi)]
        public static extern uint TransCodeRefund(string oriRefNo, string oriDate, string amount, ref IntPtr reuslt);

        /// <summary>
        /// The query names the original trade by transaction number, batch number and date
        /// together.
        /// </summary>
        [DllImport(dllName, EntryPoint = "LklCodePayTransCodeQuery", CharSet = CharSet.Ansi)]
        public static extern uint TransCodeQuery(string oriTransNo, string batchNo, string oriDate, ref IntPtr result);

        [DllImport(dllName, EntryPoint = "LklCodePayTransCodeSupplement", CharSet = CharSet.Ansi)]
        public static extern uint TransCodeSupplement(string oriOrderNo, ref IntPtr result);
        #endregion

        #region 通道配置
        /// <summary>
        /// Configuration setters take plain strings, while the getters write into StringBuilder
        /// buffers that the caller sizes.
        /// </summary>
        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetDeviceId", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigSetDeviceId(string deviceId);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigGetMerchantId", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigGetMerchantId(StringBuilder merchantId);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigGetTerminalId", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigGetTerminalId(StringBuilder terminalId);

        /// <summary>
        /// Takes no buffer, so whatever it reports comes back through the uint return; its setter
        /// takes the same uint type.
        /// </summary>
        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigGetMaxTransNum", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigGetMaxTransNum();

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetMaxTransNum", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigSetMaxTransNum(uint maxTransNum);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigGetTransTimeOut", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigGetTransTimeOut();

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetTransTimeOut", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigSetTransTimeOut(uint timeOut);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigGetMerchantName", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigGetMerchantName(StringBuilder merchantName);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigGetCurrentTransNo", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigGetCurrentTransNo(StringBuilder transNo);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetCurrentTransNo", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigSetCurrentTransNo(string transNo);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigGetCurrentBatchNo", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigGetCurrentBatchNo(StringBuilder batchNo);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetCurrentBatchNo", CharSet = CharSet.Ansi)]
        public static extern uint ChannelConfigSetCurrentBatchNo(string batchNo);

        /// <summary>
        /// These setters are declared void, so no status comes back and a rejected value cannot be
        /// detected from the call.
        /// </summary>
        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetTermLocation", CharSet = CharSet.Ansi)]
        public static extern void ChannelConfigSetTermLocation(string location);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetTermModel", CharSet = CharSet.Ansi)]
        public static extern void ChannelConfigSetTermModel(string model);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetTermMfrs", CharSet = CharSet.Ansi)]
        public static extern void ChannelConfigSetTermMfrs(string mfrs);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetAppCode", CharSet = CharSet.Ansi)]
        public static extern void ChannelConfigSetAppCode(string appCode);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetAppVer", CharSet = CharSet.Ansi)]
        public static extern void ChannelConfigSetAppVer(string appVer);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetTermSN", CharSet = CharSet.Ansi)]
        public static extern void ChannelConfigSetTermSN(string sn);

        [DllImport(dllName, EntryPoint = "LKLCodePayChannelConfigSetFingerprint", CharSet = CharSet.Ansi)]
        public static extern void ChannelConfigSetFingerprint(string fingerprint);
        #endregion

        #region 结算
        /// <summary>
        /// EntryPoint lookup is case-sensitive. The barcode trade and settle exports use the
        /// LklCodePay prefix, while the rest use LKLCodePay, so every name must stay exactly as
        /// written.
        /// </summary>
        [DllImport(dllName, EntryPoint = "LklCodePayTransCodeSettle", CharSet = CharSet.Ansi)]
        public static extern uint TransCodeSettle();
        #endregion

        #region 主扫交易
        /// <summary>
        /// Besides the amount, the QR consume call takes an order id, subject, description and
        /// location, and returns its data through result as a native pointer.
        /// </summary>
        [DllImport(dllName, EntryPoint = "LKLCodePayQRTransCodeConsume", CharSet = CharSet.Ansi)]
        public static extern uint QRTransCodeConsume(string amount, string orderId, string subject, string description, string location, ref IntPtr result);

        [DllImport(dllName, EntryPoint = "LKLCodePayQRTransCodeQueryState", CharSet = CharSet.Ansi)]
        public static extern uint QRTransCodeQueryState(string tradeNo, string payNo, string lklOrderNo, ref IntPtr result);

        [DllImport(dllName, EntryPoint = "LKLCodePayQRTransCodeRefreshCode", CharSet = CharSet.Ansi)]
        public static extern uint QRTransCodeRefreshCode(string tradeNo, string orderId, ref IntPtr result);

        [DllImport(dllName, EntryPoint = "LKLCodePayQRTransCodeCloseOrder", CharSet = CharSet.Ansi)]
        public static extern uint QRTransCodeCloseOrder(string tradeNo, ref IntPtr result);

        /// <summary>
        /// The QR refund names the original trade by reference number and date, the same pair of
        /// values TransCodeRefund takes.
        /// </summary>
        [DllImport(dllName, EntryPoint = "LKLCodePayQRTransCodeRefund", CharSet = CharSet.Ansi)]
        public static extern uint QRTransCodeRefund(string sRefNo, string oriDate, string amount, ref IntPtr result);
        #endregion
    }
}
