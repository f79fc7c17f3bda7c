/*
 * Declares static P/Invoke bindings into two native libraries. Every call names the host and port
 * again, and each returns the native int status. The djosd.dll group uses stdcall with ANSI
 * strings, and the OSD.dll pair passes the port as a string.
 */
using System;
using System.Runtime.InteropServices;

namespace DrasaRia.Common.DrasaRiaBarCode
{
    public class OSDStrOverlay
    {
        [DllImport("djosd.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int initWfSDK(string szcIP, UInt32 uiPort);

        [DllImport("djosd.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int WFOSD_clear(string szcIP, UInt32 uiPort, string szcCode);

        /// <summary>
        /// The text goes as raw bytes whose length is given by iOsdLen, so the caller picks the
        /// encoding. iX and iY give its position.
        /// </summary>
        [DllImport("djosd.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int WFOSD_set(string szcIP, UInt32 uiPort, byte[] szcOsd, UInt32 iOsdLen, UInt32 iX, UInt32 iY, UInt16 iColor, string szcCode);

        [DllImport("djosd.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int WFOSD_setOsdDisplayLineNum(UInt32 uiLineNum);

        [DllImport("djosd.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int Socket_WSAStartup();


        /// <summary>
        /// With no calling convention or charset given, the platform default convention and ANSI
        /// string marshalling apply.
        /// </summary>
        [DllImport("OSD.dll")]
        public static extern int OSDText(string hostIp, string hostPort, string PChar);

        [DllImport("OSD.dll")]
        public static extern int OSDClear(string hostIp, string hostPort);
    }
}
