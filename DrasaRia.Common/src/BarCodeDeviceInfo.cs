/*
 * Declares a struct whose layout mirrors a native device record, so that platform-invoke
 * marshalling can fill it or copy it out. Sequential layout with Pack = 1 keeps the fields in
 * declaration order with no padding, so the managed offsets match a byte-packed native record.
 * Reordering, retyping or resizing any field shifts every offset after it. The byte arrays are
 * marshalled inline, each with the fixed length given by its SizeConst.
 */
using System;
using System.Runtime.InteropServices;

namespace DrasaRia.Common
{
    /// <summary>
    /// Holds no members of its own and only groups the nested struct.
    /// </summary>
    public class BarCodeDeviceInfo
    {
        #region 新标签打印机SDK

        /// <summary>
        /// 新标签打印机SDK 设备信息结构体
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TASSDKDeviceInfo
        {
            /// <summary>
            /// 协议类型，系统保留不需要设置
            /// </summary>
            public uint ProtocolType;
            /// <summary>
            /// LAN端口IP地址，只有026T电子秤有Port，其它产品为空白
            /// </summary>
            public uint Addr;
            /// <summary>
            /// LAN端口号，只有026T电子秤有Port，其它产品为空白
            /// </summary>
            public uint Port;
            /// <summary>
            /// 产品名
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Name;
            /// <summary>
            /// 产品加密特征码
            /// </summary>
            public uint ID;
            /// <summary>
            /// Fields without a summary still hold their slot in the layout, so removing one would
            /// shift every field that follows.
            /// </summary>
            public uint Version;
            /// <summary>
            /// 国家ID
            /// </summary>
            public byte Country;
            public byte DepartmentID;
            /// <summary>
            /// 产品类型
            /// </summary>
            public byte KeyType;
            /// <summary>
            /// 打印机内存
            /// </summary>
            public ulong PrinterDot;
            /// <summary>
            /// Under Pack = 1 the ulong before this field and this long field each take eight
            /// bytes, with no alignment gap between them.
            /// </summary>
            public long PrnStartDate;
            /// <summary>
            /// 标签剩余页数
            /// </summary>
            public uint LabelPage;
            /// <summary>
            /// The run of ushort fields after this one takes two bytes per field, which is sixteen
            /// bytes for the eight of them.
            /// </summary>
            public uint PrinterNo;
            public ushort PLUStorage;
            public ushort HotKeyCount;
            public ushort NutritionStorage;
            public ushort DiscountStorage;
            public ushort Note1Storage;
            public ushort Note2Storage;
            public ushort Note3Storage;
            public ushort Note4Storage;
            /// <summary>
            /// 固件版本
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] FirmwareVersion;
            /// <summary>
            /// When marshalled to native memory, each inline array must have exactly its SizeConst
            /// length; an array of a different length raises an exception.
            /// </summary>
            public byte DefaultProtocol;
            /// <summary>
            /// 条码长度（JSON与标签会用到此参数）
            /// </summary>
            public byte LFCodeLen;
            /// <summary>
            /// 产品物理ID，系统保留不需要设置
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DeviceId;
            /// <summary>
            /// 另存
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] StockId;
            /// <summary>
            /// 另存
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 155)]
            public byte[] Adjunct;
        }
        #endregion

    }
}
