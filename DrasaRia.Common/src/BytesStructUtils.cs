/*
 * Copies a marshallable structure into a byte array and copies one back, passing in both
 * directions through a temporary unmanaged buffer of exactly Marshal.SizeOf bytes, which is freed
 * after the copy.
 */
using System;
using System.Runtime.InteropServices;

namespace DrasaRia.Common
{
    public class BytesStructUtils
    {
        public static byte[] StructToBytes(object structObj)
        {
            // The size comes from the marshalled layout, so attributes such as Pack and SizeConst
            // decide the array length.
            int iStructSize = Marshal.SizeOf(structObj);
            byte[] iData = new byte[iStructSize];

            IntPtr pBuff = Marshal.AllocHGlobal(iStructSize);
            // false is passed because the buffer is freshly allocated and holds no old structure
            // to release.
            Marshal.StructureToPtr(structObj, pBuff, false);
            Marshal.Copy(pBuff, iData, 0, iStructSize);
            Marshal.FreeHGlobal(pBuff);
            return iData;
        }

        /// <summary>
        /// 将byte数据转化为结构体数据
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Object BytesToStuct(byte[] bytes, Type type)
        {
            int iStructSize = Marshal.SizeOf(type);

            // Input shorter than the structure gives null; bytes beyond the structure's size are
            // ignored.
            if (iStructSize > bytes.Length)
            {
                //如果byte长度小于结构体长度直接返回空
                return null;
            }
            IntPtr pBuff = Marshal.AllocHGlobal(iStructSize);
            Marshal.Copy(bytes, 0, pBuff, iStructSize);
            Object obj = Marshal.PtrToStructure(pBuff, type);
            Marshal.FreeHGlobal(pBuff);
            return obj;
        }
    }
}
