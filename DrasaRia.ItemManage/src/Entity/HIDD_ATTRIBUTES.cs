using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 此结构是一种返回有关对象属性的信息格式。
    /// 参考：https://docs.microsoft.com/en-us/windows-hardware/drivers/hid/hidd-attributes
    /// </summary>
    public struct HIDD_ATTRIBUTES
    {
        /// <summary>
        /// 大小，以字节为单位。
        /// </summary>
        public Int32 Size;

        /// <summary>
        /// 供应商ID。此领域经过验证，厂商合作编写设备驱动程序。
        /// </summary>
        public UInt16 VendorID;

        /// <summary>
        /// 产品ID。供应商分配该值以使产品具有唯一的标识。
        /// </summary>
        public UInt16 ProductID;

        /// <summary>
        /// 版本号。
        /// </summary>
        public UInt16 VersionNumber;
    }
}
