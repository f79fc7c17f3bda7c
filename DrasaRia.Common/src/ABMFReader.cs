using System;
using System.Runtime.InteropServices;

namespace DrasaRia.Common
{
    /// <summary>
    /// RFID 跨平台读写器设备
    /// </summary>
    public class ABMFReader
    {
        /// <summary>
        /// Every entry point binds to abmf_reader.dll by this name, resolved at the first call.
        /// icdev is the handle abmf_init returned; pass it to each call and release it with
        /// abmf_exit. For srd_ver, srd_snr and rf_read_hex, give the StringBuilder enough capacity
        /// before the call, because the marshaller hands native code a buffer of that capacity.
        /// Byte arrays such as _Snr and _Key go in as pointers to their contents, so size them for
        /// what the reader writes or reads. No CharSet is set, so strings are marshalled as ANSI.
        /// </summary>
        const string dllPath = "abmf_reader.dll";
        /// <summary>
        /// 初始化串口
        /// </summary>
        /// <param name="port">0 - COM1, 1 - COM2...</param>
        /// <param name="baud">波特率</param>
        /// <returns></returns>
        [DllImport(dllPath)]
        public static extern IntPtr abmf_init(short port, uint baud);

        /// <summary>
        /// 关闭串口
        /// </summary>
        /// <param name="icdev">abmf_init 返回值</param>
        /// <returns>0 - 成功, 其他值失败</returns>
        [DllImport(dllPath)]
        public static extern int abmf_exit(IntPtr icdev);

        /// <summary>
        /// 获取阅读器版本号
        /// </summary>
        /// <param name="icdev"></param>
        /// <param name="len"></param>
        /// <param name="strVer"></param>
        /// <returns></returns>
        [DllImport(dllPath)]
        public static extern int srd_ver(IntPtr icdev, short len, System.Text.StringBuilder strVer);

        /// <summary>
        /// 蜂鸣器响
        /// </summary>
        /// <param name="icdev"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        [DllImport(dllPath)]
        public static extern int dv_beep(IntPtr icdev, short time);

        /// <summary>
        /// 获取阅读器ID
        /// </summary>
        /// <param name="icdev"></param>
        /// <param name="len"></param>
        /// <param name="data_buffer"></param>
        /// <returns></returns>
        [DllImport(dllPath)]
        public static extern int srd_snr(IntPtr icdev, short len, System.Text.StringBuilder data_buffer);

        /// <summary>
        /// 读取Mifare卡序列号
        /// </summary>
        /// <param name="icdev"></param>
        /// <param name="_Mode"></param>
        /// <param name="_Snr"></param>
        /// <returns></returns>
        [DllImport(dllPath)]
        public static extern int rf_card(IntPtr icdev, byte _Mode, byte[] _Snr);

        /// <summary>
        /// 认证Mifare卡密码
        /// </summary>
        /// <param name="icdev"></param>
        /// <param name="_Mode"></param>
        /// <param name="_BlockNr"></param>
        /// <param name="_Key"></param>
        /// <returns></returns>
        [DllImport(dllPath)]
        public static extern int rf_authentication_key(IntPtr icdev, byte _Mode, byte _BlockNr, byte[] _Key);

        /// <summary>
        /// 读取Mifare卡
        /// </summary>
        /// <param name="icdev"></param>
        /// <param name="_Adr"></param>
        /// <param name="_Data"></param>
        /// <returns></returns>
        [DllImport(dllPath)]
        public static extern int rf_read_hex(IntPtr icdev, byte _Adr, System.Text.StringBuilder _Data);

        /// <summary>
        /// 写Mifare卡
        /// </summary>
        /// <param name="icdev"></param>
        /// <param name="_Adr"></param>
        /// <param name="_Data"></param>
        /// <returns></returns>
        [DllImport(dllPath)]
        public static extern int rf_write_hex(IntPtr icdev, byte _Adr, string _Data);

        /// <summary>
        /// 修改Mifare卡密码
        /// </summary>
        /// <param name="icdev"></param>
        /// <param name="_SecNr"></param>
        /// <param name="_KeyA"></param>
        /// <param name="_KeyB"></param>
        /// <returns></returns>
        [DllImport(dllPath)]
        public static extern int rf_changeb3(IntPtr icdev, byte _SecNr, byte[] _KeyA, byte _B0, byte _B1, byte _B2, byte _B3, byte _Bk, byte[] _KeyB);
    }
}
