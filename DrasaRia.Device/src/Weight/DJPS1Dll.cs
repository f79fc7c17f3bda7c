/*
 * Declares entry points into a native weighing-device library, bound by the runtime on first call:
 * connection setup and teardown, reading values, sending commands and files, and registering a
 * TOnShowWeight callback. The library name appears in two letter cases, which Windows file lookup
 * treats as the same file.
 */
using System;
using System.Runtime.InteropServices;

namespace DrasaRia.Device.Weight
{
    /// <summary>
    /// 顶尖DLL操作类
    /// </summary>
    public class DJPS1Dll
    {
        /// <summary>
        /// Storing the delegate passed to IniOnShowWeight in this static field keeps it from being
        /// collected while native code may still call it.
        /// </summary>
        public static TOnShowWeight fOnShowWeight;

        /// <summary>
        /// 创建进程接口
        /// </summary>
        [DllImport("PS1DLL.dll", EntryPoint = "CreateComm")]
        public static extern void CreateComm();

        /// <summary>
        /// 关闭进程
        /// </summary>
        [DllImport("PS1DLL.dll", EntryPoint = "destoryComm")]
        public static extern void destoryComm();


        [DllImport("ps1dll.dll", EntryPoint = "closeport")]
        public static extern void closeport();

        /// <summary>
        /// iCom is marshaled as an ANSI string, the DllImport default.
        /// </summary>
        [DllImport("PS1DLL.dll", EntryPoint = "openport")]
        public static extern bool openport(string iCom, int iBaud);

        /// <summary>
        /// Returns a raw pointer, so the caller must convert it, whereas GetKeyAndWeight and
        /// GetTotalValue let the marshaler return a string.
        /// </summary>
        [DllImport("ps1dll.dll", EntryPoint = "GetWeight")]
        public static extern IntPtr GetWeight();

        [DllImport("ps1dll.dll", EntryPoint = "GetAllValue")]
        public static extern IntPtr GetAllValue();

        [DllImport("PS1DLL.dll", EntryPoint = "Peelskin")]
        public static extern bool Peelskin();

        [DllImport("PS1DLL.dll", EntryPoint = "ClearZero")]
        public static extern bool ClearZero();

        [DllImport("PS1DLL.dll", EntryPoint = "SendPrice")]
        public static extern bool SendPrice(double price);

        [DllImport("PS1DLL.dll", EntryPoint = "GetKeyAndWeight")]
        public static extern string GetKeyAndWeight();

        [DllImport("PS1DLL.dll", EntryPoint = "GetTotalValue")]
        public static extern string GetTotalValue();

        [DllImport("PS1DLL.dll", EntryPoint = "DownLoadPlu")]
        public static extern bool DownLoadPlu(string fileName);

        [DllImport("PS1DLL.dll", EntryPoint = "UpLoadPlu")]
        public static extern bool UpLoadPlu(string fileName);

        [DllImport("ps1dll.dll", EntryPoint = "IniOnShowWeight")]
        public static extern void IniOnShowWeight(TOnShowWeight value);//当前称重进度条事件

        public delegate void TOnShowWeight(int stable, int keyvalue, double weight, string sunit, string sflag);

    }
}
