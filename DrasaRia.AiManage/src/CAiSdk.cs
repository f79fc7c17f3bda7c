/*
 * Declares the entry points of the native AiLENZCDLL.dll library, all called with the cdecl
 * convention. CreateAlz returns a handle that is passed first to every other call except the two
 * free functions, and destroyAlz takes it back. Most calls hand back a raw pointer that the caller
 * must marshal itself.
 */
using System;
using System.Runtime.InteropServices;

namespace DrasaRia.AiManage
{
    public class CAiSdk
    {
        /// <summary>
        /// The model path is marshalled as an ANSI string, so characters outside the system code
        /// page may not survive the call.
        /// </summary>
        [DllImport("AiLENZCDLL.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr CreateAlz(string path);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr destroyAlz(IntPtr pAlzObj);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr recognize(IntPtr pAlzObj, byte[] img, int imgLen);

        /// <summary>
        /// The JSON goes across as a pointer to the array's first byte with no length, so the
        /// native side has to find the end of the bytes by itself.
        /// </summary>
        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr confirm(IntPtr pAlzObj, sbyte[] inputJson);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr add(IntPtr pAlzObj, sbyte[] inputJson);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr deleteSku(IntPtr pAlzObj, string delCtg);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr checkSkuNumber(IntPtr pAlzObj);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static int reload(IntPtr pAlzObj);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr checkVersion(IntPtr pAlzObj);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr registration(IntPtr pAlzObj, string inpStr);

        /// <summary>
        /// fileNum tells the native side how many entries filePaths has; each path is marshalled as
        /// an ANSI string.
        /// </summary>
        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr massAdd(IntPtr pAlzObj, string[] filePaths, int fileNum);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr massAddProg(IntPtr pAlzOb);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static int checkDbSize(IntPtr pAlzObj);

        /// <summary>
        /// The native call fills retLen; the returned image pointer and that value are the two
        /// arguments freeCroppedMem takes.
        /// </summary>
        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr crop(IntPtr pAlzObj, byte[] img, int imgLen, string cropJson, out IntPtr retLen);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static void freeCroppedMem(IntPtr img, IntPtr retLen);

        [DllImport("AiLENZCDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static void freeStrMem(IntPtr str);
    }
}
