/*
 * Declares the weighing scale's native entry points. Each call writes its text results into
 * StringBuilder buffers that the caller supplies, so each buffer needs enough capacity before the
 * call. The calls use the StdCall convention with ANSI strings. InitScale is the initialisation
 * entry point, and the other three pass back both response data and error text.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace DrasaRia.Device
{
    /// <summary>
    /// 佰伦斯电子秤（sdm-ai-sdk.dll，ComDll\BLSDll）
    /// 返回 0 为成功；称重结果为 JSON（见 WeightField），错误说明写入 error
    /// </summary>
    public class BLSDll
    {
        /// <summary>
        /// Resolved through the normal DLL search on the first call, so the library has to be where
        /// the process can load it.
        /// </summary>
        private const string blsdll = "sdm-ai-sdk.dll";

        /// <summary>
        /// 初始化电子秤
        /// </summary>
        [DllImport(blsdll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int InitScale(StringBuilder error);

        /// <summary>
        /// 读取重量
        /// </summary>
        [DllImport(blsdll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Getweight(StringBuilder responseData, StringBuilder error);

        /// <summary>
        /// 置零
        /// </summary>
        [DllImport(blsdll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int ZeroSet(StringBuilder responseData, StringBuilder error);

        /// <summary>
        /// 去皮
        /// </summary>
        [DllImport(blsdll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Shelling(StringBuilder responseData, StringBuilder error);
    }
}
