/*
 * Holds a native library handle from LoadLibrary, hands out typed delegates for its exports
 * through Invoke, and releases the handle with FreeLibrary in Dispose or the finalizer. Delegates
 * can no longer be called once the library is freed.
 */
using System;
using System.Runtime.InteropServices;

namespace DrasaRia.Common
{
    public class DynamicInvoke : IDisposable
    {
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string lpLibFileName);
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

        private IntPtr libr;
        public DynamicInvoke(string lpLibFileName)
        {
            this.libr = DynamicInvoke.LoadLibrary(lpLibFileName);
        }
        ~DynamicInvoke()
        {
            FreeLibrary(this.libr);
            this.libr = (IntPtr)0;
        }

        public Delegate Invoke(string funName, Type type)
        {
            // A missing export gives a zero pointer, and GetDelegateForFunctionPointer then throws
            // ArgumentNullException.
            return Marshal.GetDelegateForFunctionPointer(DynamicInvoke.GetProcAddress(this.libr, funName), type);
        }

        public void Dispose()
        {
            FreeLibrary(this.libr);
            this.libr = (IntPtr)0;
        }
    }
}
