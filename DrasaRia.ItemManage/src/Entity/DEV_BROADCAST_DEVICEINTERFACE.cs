using System;
using System.Runtime.InteropServices;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 此结构包含有关USB设备类型为DBT_DEVTYP_DEVICEINTERFACE的信息，该类型包含在湿件通知消息中。
    /// </summary>
    /// 参考：https://docs.microsoft.com/en-us/windows/win32/api/dbt/ns-dbt-dev_broadcast_deviceinterfacea
    /// <remarks>
    /// SetupAPI结构必须由USB驱动程序包括，因为这些结构映射到设备接口通知的数据格式。
    /// 如果应用程序是为不同的操作系统构建的，则应用程序需要自定义或更改到应用程序的某些结构。
    /// </remarks>
    public struct DEV_BROADCAST_DEVICEINTERFACE
    {
        /// <summary>
        /// 结构的大小，根据总缓冲区大小（包括可变长度名称的空间）。
        /// 如果该结构中的extra是用于存储有关已删除设备的类别的信息的__stdcall。在这种情况下，将dbcc_size设置为与dbcc_classguid成员的偏移量相对应。
        /// </summary>
        public Int32 dbcc_size;

        /// <summary>
        /// 设备类型。例如，DBT_DEVTYP_DEVICEINTERFACE DEV_BROADCAST_HDR结构和设备广播消息中使用的其他结构。
        /// </summary>
        public Int32 dbcc_devicetype;

        /// <summary>
        /// 保留；不使用。
        /// </summary>
        public Int32 dbcc_reserved;

        /// <summary>
        /// 与设备关联的接口ID。
        /// </summary>
        public Guid dbcc_classguid;

        /// <summary>
        /// 包含设备名称的设备路径字符串数组，这是一个以null结尾的字符串。
        /// 注册通知的进程可以使用CreateFile执行与设备的I/O。
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 255)]
        public string dbcc_name;
    };
}
