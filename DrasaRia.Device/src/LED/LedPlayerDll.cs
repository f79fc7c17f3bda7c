/*
 * Declares the LED display library's native calls and the structs they take. The structs are laid
 * out sequentially, so their field order and fixed string sizes must match the native definitions.
 * The program handle returned by LV_CreateProgramEx is what the add, send and delete calls take.
 * The communication info is passed by reference to both the basic-info and send calls.
 */
using System;
using System.Runtime.InteropServices;

namespace DrasaRia.Device.LED
{
    /// <summary>
    /// LED称重显示屏动态库（lv_led.dll，由 ComDll\LEDDll 拷贝到程序目录）
    /// </summary>
    public class LedPlayerDll
    {
        private const string leddll = "lv_led.dll";

        /// <summary>通讯参数</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct COMMUNICATIONINFO
        {
            /// <summary>LED类型</summary>
            public int LEDType;
            /// <summary>通讯方式 2:串口</summary>
            public int SendType;
            /// <summary>
            /// Marshalled as an inline 16-character buffer, so longer IP strings are cut to fit,
            /// including the terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string IpStr;
            /// <summary>串口号</summary>
            public int Commport;
            /// <summary>波特率</summary>
            public int Baud;
            /// <summary>屏号</summary>
            public int LedNumber;
            /// <summary>
            /// Inline buffer of 260 characters, sized like a Windows path.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string OutputDir;
        }

        /// <summary>区域坐标</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct AREARECT
        {
            /// <summary>
            /// The four ints are marshalled in declaration order. Reordering them would shift the
            /// rectangle the library reads.
            /// </summary>
            public int left;
            public int top;
            public int width;
            public int height;
        }

        /// <summary>文字属性</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct FONTPROP
        {
            /// <summary>
            /// Font names are marshalled into a fixed 32-character inline buffer.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string FontName;
            public int FontSize;
            public int FontColor;
            public int FontBold;
        }

        /// <summary>播放属性：进入特技、停留时间、运动速度</summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PLAYPROP
        {
            public int InStyle;
            public int OutStyle;
            public int Speed;
            public int DelayTime;
        }

        /// <summary>
        /// ref passes the struct by pointer. Without an explicit CallingConvention these use the
        /// platform default.
        /// </summary>
        [DllImport(leddll, CharSet = CharSet.Ansi)]
        public static extern int LV_SetBasicInfoEx(ref COMMUNICATIONINFO pCommunicationInfo, int ColorType, int GrayLevel, int LedWidth, int LedHeight);

        [DllImport(leddll, CharSet = CharSet.Ansi)]
        public static extern IntPtr LV_CreateProgramEx(int LedWidth, int LedHeight, int ColorType, int GrayLevel, int SaveType);

        [DllImport(leddll, CharSet = CharSet.Ansi)]
        public static extern int LV_AddProgram(IntPtr hProgram, int ProgramNo, int ProgramTime, int LoopCount);

        [DllImport(leddll, CharSet = CharSet.Ansi)]
        public static extern int LV_AddImageTextArea(IntPtr hProgram, int ProgramNo, int AreaNo, ref AREARECT pAreaRect, int IsBackgroundArea);

        [DllImport(leddll, CharSet = CharSet.Ansi)]
        public static extern int LV_AddMultiLineTextToImageTextArea(IntPtr hProgram, int ProgramNo, int AreaNo, int AddType, string AddStr, ref FONTPROP pFontProp, ref PLAYPROP pPlayProp, int nAlignment, int IsVCenter);

        [DllImport(leddll, CharSet = CharSet.Ansi)]
        public static extern int LV_Send(ref COMMUNICATIONINFO pCommunicationInfo, IntPtr hProgram);

        [DllImport(leddll, CharSet = CharSet.Ansi)]
        public static extern void LV_DeleteProgram(IntPtr hProgram);

        /// <summary>
        /// Bound under a private name so the public LS_GetError can turn the returned native
        /// pointer into a managed string.
        /// </summary>
        [DllImport(leddll, CharSet = CharSet.Ansi, EntryPoint = "LS_GetError")]
        private static extern IntPtr LS_GetErrorPtr(int nErrCode);

        /// <summary>
        /// 错误码对应的说明（动态库持有该字符串，这里只复制不释放）
        /// </summary>
        public static string LS_GetError(int nErrCode)
        {
            // PtrToStringAnsi returns null when the library returns a null pointer.
            return Marshal.PtrToStringAnsi(LS_GetErrorPtr(nErrCode));
        }
    }
}
