/*
 * Declares static P/Invoke entry points into the native ACS_FBd200.dll, with no managed logic
 * around them. Each method marshals its arguments, runs the native routine and returns its int
 * result unchanged. Most entries share one argument order: handle, chenhao, addr, an optional
 * FileName, ComStyle, Flag, sm and iFB. The class keeps no state and imposes no call order.
 */
using System;
using System.Runtime.InteropServices;

namespace DrasaRia.API
{
    public class Acs_Fbdll
    {
        /// <summary>
        /// The DLL is loaded on the first call to any entry here. If the DLL cannot be found, that
        /// call throws DllNotFoundException, and a missing export throws
        /// EntryPointNotFoundException.
        /// </summary>
        [DllImport("ACS_FBd200.dll")]
        public static extern int DownDateTime(Int32 apphandle, int chenhao, string addr, Int32 ComStyle, int sm);
        /// <summary>
        /// CharSet.Ansi matches the C# default that the other declarations rely on, so strings and
        /// the char Flag pass as single-byte ANSI text.
        /// </summary>
        [DllImport("ACS_FBd200.dll", CharSet = CharSet.Ansi)]
        public static extern int DownAllPLU(IntPtr apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, char Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int DownAddPLU(Int32 apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, string Flag, int sm, int iFB);
        /// <summary>
        /// Like DownAllPLU, this entry takes an IntPtr handle and a single char Flag, where the
        /// others take an Int32 handle and a string Flag.
        /// </summary>
        [DllImport("ACS_FBd200.dll")]
        public static extern int DownShort(IntPtr apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, char Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int DownSPZ(Int32 apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, string Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int DownOperator(Int32 apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, string Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int Downsmxx(Int32 apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, string Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int Downhzc(Int32 apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, string Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int Downguanggao(Int32 apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, string Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int Downbm(Int32 apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, string Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int Downjldw(Int32 apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, string Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int Downcf(Int32 apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, string Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int Downclearrecordpass(Int32 apphandle, int chenhao, string addr, Int32 ComStyle, string Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int Downclearrecord(Int32 apphandle, int chenhao, string addr, Int32 ComStyle, string Flag, int sm, int iFB);
        /// <summary>
        /// String parameters marshal in only, so anything UPRecord returns reaches the caller
        /// solely through its int result.
        /// </summary>
        [DllImport("ACS_FBd200.dll")]
        public static extern int UPRecord(Int32 apphandle, int chenhao, string addr, Int32 ComStyle, string Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int Downkzxx1(Int32 apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, string Flag, int sm, int iFB);
        [DllImport("ACS_FBd200.dll")]
        public static extern int Downkzxx2(Int32 apphandle, int chenhao, string addr, string FileName, Int32 ComStyle, string Flag, int sm, int iFB);

    }
}
