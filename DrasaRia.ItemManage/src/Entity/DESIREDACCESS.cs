using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 访问权限类
    /// 参考：https://docs.microsoft.com/en-us/windows/win32/fileio/generic-access-rights
    /// </summary>
    internal static class DESIREDACCESS
    {
        /// <summary>
        /// 启用对象的读取访问权限。此类读取访问权限的确切含义取决于对象类型。
        /// 例如，此权限的不同映射将允许您读取文件内容或写入文件的数据，使用相同的掩码，而不考虑文件的实际类型。
        /// </summary>
        public const UInt32 GENERIC_READ = 0x80000000;

        /// <summary>
        /// 启用对象的写入访问权限。此类写入访问权限的确切含义取决于对象类型。
        /// 例如，此权限的不同映射将允许您读取文件内容或写入文件的数据，使用相同的掩码，而不考虑文件的实际类型。
        /// </summary>
        public const UInt32 GENERIC_WRITE = 0x40000000;

        /// <summary>
        /// 启用对象的执行访问权限。此类执行访问权限的确切含义取决于对象类型。
        /// 必须按照以下示例步骤指定GENERIC_READ访问权限的MapGenericMask。
        /// </summary>
        public const UInt32 GENERIC_EXECUTE = 0x20000000;

        /// <summary>
        /// 启用所有可能的访问权限。此类所有访问权限的确切含义取决于对象类型。
        /// 必须指定使用ACCESS_MASK结构和类型。必须为MapGenericMask使用本示例中描述的步骤。
        /// </summary>
        public const UInt32 GENERIC_ALL = 0x10000000;
    }
}
