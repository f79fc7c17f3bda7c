using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 创建选项类
    /// 参考：https://docs.microsoft.com/en-us/windows/win32/api/fileapi/nf-fileapi-createfilea
    /// </summary>
    internal static class CREATIONDISPOSITION
    {
        /// <summary>
        /// CREATE_NEW：创建新文件。如果指定的文件已存在，该功能将失败。
        /// 需要在lpSecurityAttributes参数中指定SECURITY_ATTRIBUTES结构以提供对继承性的支持，并且目标目录必须具有其父级的可继承ACL的副本。
        /// </summary>
        public const UInt32 CREATE_NEW = 1;

        /// <summary>
        /// CREATE_ALWAYS：创建新文件。如果文件存在，该函数将覆盖文件并清除现有属性。
        /// 需要在lpSecurityAttributes参数中指定SECURITY_ATTRIBUTES结构以提供对继承性的支持，并且目标目录必须具有其父级的可继承ACL的副本。
        /// </summary>
        public const UInt32 CREATE_ALWAYS = 2;

        /// <summary>
        /// OPEN_EXISTING：打开设备并启动访问设备所需的子系统。
        /// 来自CreateFile函数的句柄可用于对设备进行DeviceIoControl调用。
        /// </summary>
        public const UInt32 OPEN_EXISTING = 3;

        /// <summary>
        /// OPEN_ALWAYS：如果文件或设备存在，则打开该文件或设备。如果指定的文件或设备不存在，则将其创建并设置为等同于CREATE_NEW的功能。
        /// 需要在lpSecurityAttributes参数中指定SECURITY_ATTRIBUTES结构以提供对继承性的支持，并且目标目录必须具有其父级的可继承ACL的副本。
        /// </summary>
        public const UInt32 OPEN_ALWAYS = 4;

        /// <summary>
        /// TRUNCATE_EXISTING：打开文件。一旦打开，文件将被截断，以便其大小为零字节。呼叫过程必须至少打开一次文件，并具有GENERIC_WRITE访问权限。
        /// CreateFile不支持lpSecurityAttributes参数。
        /// </summary>
        public const UInt32 TRUNCATE_EXISTING = 5;
    }
}
