/*
 * Declares two native entry points exported by payment.dll, a payment and an order check; each
 * takes ANSI strings and writes its reply into a caller-supplied byte passed by reference.
 */
using System.Runtime.InteropServices;

namespace DrasaRia.Pay.XABLL
{
    /// <summary>
    /// 陕西信合内置支付DLL信息
    /// </summary>
    public class XAPOSPayDLL
    {
        [DllImport("payment.dll", EntryPoint = "pay", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int pay(string amount, string outOrderNo, ref byte memory);//支付


        [DllImport("payment.dll", EntryPoint = "checkOrder", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern int checkOrder(string orderNo, ref byte respcode);//查单
    }
}
