/*
 * Declares the P/Invoke surface of the native YkPosdll.dll printer library, plus thin static
 * wrappers over part of it. Each extern returns the library's int status, which is passed back
 * unchanged. Nothing here interprets that status or keeps state, so ordering is left to callers:
 * opening the device before printing, or enabling the special print mode before setting its area
 * and direction. Externs without an explicit CharSet marshal strings as ANSI in the system code
 * page and use the platform default calling convention.
 */
using System.Text;
using System.Runtime.InteropServices;
namespace DrasaRia.Device.Printer
{
    /// <summary>
    /// 盈科
    /// </summary>
    public class YkPosDll
    {
        #region 打开关闭设备
        [DllImport("YkPosdll.dll")]
        public static extern int YkOpenDevice(int iport, int baud);

        [DllImport("YkPosdll.dll")]
        public static extern int YkCloseDevice();
        #endregion

        #region 获取设备状态
        /// <summary>
        /// Under the default ANSI marshaling a C# char is passed as a single byte, not as a UTF-16
        /// unit.
        /// </summary>
        [DllImport("YkPosdll.dll")]
        public static extern int YkGetStatus(char baud);
        #endregion

        #region 初始化
        [DllImport("YkPosdll.dll")]
        public static extern int YkInitPrinter();
        #endregion

        #region 打印字符串
        /// <summary>
        /// The text is converted to the system ANSI code page before the call, so characters that
        /// page cannot represent may be replaced on the way to the printer.
        /// </summary>
        [DllImport("YkPosdll.dll")]
        public static extern int YkPrintStr(string pstr);

        /// <summary>
        /// The default 936 is supplied by the C# compiler at each call site that omits the
        /// argument, not by the native library.
        /// </summary>
        [DllImport("YkPosdll.dll")]
        public static extern int YkPrintStr_utf8(string pstr, int nCodePage = 936);
        #endregion

        #region 点格式控制命令
        /// <summary>
        /// 换行
        /// </summary>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkEnter();

        /// <summary>
        /// 进纸结束
        /// </summary>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkFeedPaper();

        /// <summary>
        /// 打印缓存中数据，并且走纸前走n点行
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkPrnAndFeedLine(int n);

        /// <summary>
        /// 打印缓存中数据，并且走纸n页
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkPrnAndFeedPaper(int n);

        /// <summary>
        /// 指令打印完成，设置切纸模式，n设置切纸长度
        /// </summary>
        /// <param name="m">0全切；1压线切,走纸300点留下一点连接</param>
        /// <param name="n">0 控制走纸到切纸位置，其他代表走纸n个点后切纸</param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkCutPaper(int m, int n);

        /// <summary>
        /// 指令打印完成，将当前位置向上走n个点
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkMoveBack(int n);

        /// <summary>
        /// 非负数float=1.0代表128个点
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkMoveBack_f(float n);

        /// <summary>
        /// 设置行间距度所 nl + nh * 128
        /// </summary>
        /// <param name="fLineSpace"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkSetLineSpace(float fLineSpace = 3.75f);


        /// <summary>
        /// nL and nH are passed through as given; nothing here combines or range-checks them.
        /// </summary>
        [DllImport("YkPosdll.dll")]
        public static extern int YkSetLeftMargin(int nL, int nH);
        #endregion

        #region 打印文本字体属性
        /// <summary>
        /// 设置文本对齐 0左对齐 1 居中 2右对齐
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkSetAlign(int n);

        /// <summary>
        /// 设置打印字符大小 nHsize 1-8 nVsize 0-8 
        /// </summary>
        /// <param name="hsize"></param>
        /// <param name="vsize"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkSetCharSize(int hsize, int vsize);

        /// <summary>
        /// 0关闭下划线 1打开单点 2 打开双点
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkEnableUnderLine(int n = 0);


 
        [DllImport("YkPosdll.dll")]
        public static extern int YkEnableChineseUnderLine(int n);

        /// <summary>
        /// 粗体
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkSetEmphasized(int n);

        /// <summary>
        /// 重影
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkOverlap(int n);

        /// <summary>
        /// 90度顺时针
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkClockwiseD90(int n);

        /// <summary>
        /// 倒放字符
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkEnableUpsidedown(int n);
        #endregion

        #region 点位图函数
        /// <summary>
        /// 点图格式
        /// </summary>
        /// <param name="szBmpFile"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll")]
        public static extern int YkPrintBitmapMatrix(string szBmpFile);

        /// <summary>
        /// 光栅格式
        /// </summary>
        /// <param name="szBmpFile"></param>
        /// <returns></returns>
        [DllImport("YkPosdll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int YkPrintRasterBmp(StringBuilder szBmpFile);
        #endregion

        #region 条码打印函数

        [DllImport("YkPosdll.dll")]
        public static extern int YkSetHRIPos(int n = 0);

        [DllImport("YkPosdll.dll")]
        public static extern int YkSetHRICharStyle(int n);

        [DllImport("YkPosdll.dll")]
        public static extern int YkSetBarCodeHeight(float fHeight);

        [DllImport("YkPosdll.dll")]
        public static extern int YkSetBarCodeWidth(float fWdith);

        /// <summary>
        /// Five overloads bind the same native export and differ only in how the third argument is
        /// laid out in memory; this one passes a null-terminated ANSI string.
        /// </summary>
        [DllImport("YkPosdll.dll")]
        public static extern int YkPrintBarCode(int m, int n, string barcode);

        /// <summary>
        /// Passes a pointer to consecutive 32-bit integers, one per element.
        /// </summary>
        [DllImport("YkPosdll.dll")]
        public static extern int YkPrintBarCode(int m, int n, int[] barcode);

        /// <summary>
        /// Each char is converted to one ANSI byte, so the native side sees a byte array with no
        /// terminator added.
        /// </summary>
        [DllImport("YkPosdll.dll")]
        public static extern int YkPrintBarCode(int m, int n, char[] barcode);

        /// <summary>
        /// Passes an array of pointers, each to one ANSI string.
        /// </summary>
        [DllImport("YkPosdll.dll")]
        public static extern int YkPrintBarCode(int m, int n, string[] barcode);


        /// <summary>
        /// A StringBuilder is marshaled as a writable ANSI buffer sized by its capacity, so the
        /// native side can also change its contents.
        /// </summary>
        [DllImport("YkPosdll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int YkPrintBarCode(int m, int n, [MarshalAs(UnmanagedType.LPStr)] StringBuilder barcode);

        #endregion


        #region 二维码打印
        [DllImport("YkPosdll.dll")]
        public static extern int SetQRModSize(int ModWidth = 3);

        [DllImport("YkPosdll.dll")]
        public static extern int SetQRLevel(int Level = 48);

        /// <summary>
        /// iLen is forwarded as given rather than computed from pCode. Under a double-byte ANSI
        /// code page each non-ASCII character becomes two bytes, so three Chinese characters are
        /// six bytes although pCode.Length is 3.
        /// </summary>
        [DllImport("YkPosdll.dll")]
        public static extern int PrintQRCode(string pCode, int iLen);
        #endregion

        #region 钱箱操作函数

        [DllImport("YkPosdll.dll")]
        public static extern int YkSetCashBoxDriveMode(int m, int t1, int t2);
        #endregion

        #region 定位打印区域
        [DllImport("YkPosdll.dll")]
        public static extern int YkFeedToStartPos();
        #endregion

        #region 特殊打印模式
        [DllImport("YkPosdll.dll")]
        public static extern int YkEnablePM();

        [DllImport("YkPosdll.dll")]
        public static extern int YkSetPrnAreaInPM(int left, int top, int width, int height);

        [DllImport("YkPosdll.dll")]
        public static extern int YkSetDirectionInPM(int n);

        [DllImport("YkPosdll.dll")]
        public static extern int YkSetAbsVertPosInPM(int nL, int nH);

        [DllImport("YkPosdll.dll")]
        public static extern int YkSetAbsPrnPos(int nL, int nH);

        [DllImport("YkPosdll.dll")]
        public static extern int YkPrnAndBackToStd();
        #endregion
        #region 直接读写

        /// <summary>
        /// The byte array is handed to the native side as a pointer for the call, and len is passed
        /// unchecked against pstr.Length.
        /// </summary>
        [DllImport("YkPosdll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int YkDirectIO(byte[] pstr, int len);
        #endregion

        #region 自定义调用

           //打开设备，参数：A18M_2=0；A18M_2N=F(-1，条码返回);A18A=13(STM32返回信息)
        /// <summary>
        /// 打开设备
        /// </summary>
        /// <returns></returns>
        public static int OpenDevice()
        {
            // Port and baud are fixed here, so callers of OpenDevice cannot choose them; the
            // comment above describes the port value.
            return YkOpenDevice(13, 0);
        }

        /// <summary>
        /// Returns the native status unchanged; YkPosControl clears its open flag only when this is
        /// 0.
        /// </summary>
        public static int CloseDevice()
        {
            //关闭设备

            return YkCloseDevice();

        }

        public static int EnablePM()
        {
            // Forwards without checking that the device is open, and the same holds for each
            // wrapper below.
            return YkEnablePM();
        }

        public static int PrintStr(string pstr)
        {
            // Goes through the ANSI YkPrintStr rather than YkPrintStr_utf8, so the text is
            // converted with the system code page.
            return YkPrintStr(pstr);

        }

        public static int SetEmphasized(int isOpen)
        {
            return YkSetEmphasized(isOpen);
        }
        public static int SetDirectionInPM(int isOpen)
        {
            // The argument named isOpen is passed straight through as the native n parameter.
            return YkSetDirectionInPM(isOpen);
        }

        public static int SetPrnAreaInPM(int left, int top, int width, int height)
        {
            // All four values are passed through unchecked, in the order left, top, width, height.
            return YkSetPrnAreaInPM(left, top, width, height);
        }

        public static int SetBarCodeWidth(float fWdith)
        {
            return YkSetBarCodeWidth(fWdith);
        }

        public static int SetHRIPos(int Data)
        {
            // Data is required here, so the extern's default of 0 never applies through this
            // wrapper.
            return YkSetHRIPos(Data);
        }
        public static int SetHRICharStyle(int Data)
        {
            return YkSetHRICharStyle(Data);
        }
        public static int SetAbsVertPosInPM(int nL, int nH)
        {
            return YkSetAbsVertPosInPM(nL, nH);
        }

        public static int PrintBarCode(int m, int n, string barcode)
        {
            // Resolves to the string overload, so the barcode is sent as a null-terminated ANSI
            // string.
            return YkPrintBarCode(m, n, barcode);
        }

        public static int PrnAndBackToStd()
        {
            return YkPrnAndBackToStd();
        }
        #endregion
    }

}
