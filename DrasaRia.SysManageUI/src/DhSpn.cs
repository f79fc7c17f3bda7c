/*
 * Declares two parameterless stdcall entry points in native DhScalePluNet.dll as static methods
 * returning Int32.
 */
using System;
using System.Runtime.InteropServices;

namespace DrasaRia.SysManageUI
{
    class DhSpn
    {
        /// <summary>
        /// SetLastError lets callers read Marshal.GetLastWin32Error right after the call.
        /// </summary>
        [DllImport("DhScalePluNet.dll", ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 dhSendPluDefault();

        [DllImport("DhScalePluNet.dll", ExactSpelling = true, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 dhRcvRdDefault();

    }
}
