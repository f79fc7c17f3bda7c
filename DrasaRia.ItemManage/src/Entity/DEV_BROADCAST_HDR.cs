using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// DEV_BROADCAST_HDR结构是DEV_BROADCAST_DEVICEINTERFACE结构信息的头。
    /// </summary>
    public struct DEV_BROADCAST_HDR
    {
        /// <summary>
        /// 结构的大小，以字节为单位。等于sizeof（DEV_BROADCAST_DEVICEINTERFACE W）。
        /// </summary>
        public Int32 dbcc_size;

        /// <summary>
        /// 设备类型。例如，DBT_DEVTYP_DEVICEINTERFACE来自DEV_BROADCAST_HDR结构和其他设备广播消息中使用的其他结构。
        /// </summary>
        public Int32 dbcc_devicetype;

        /// <summary>
        /// 保留；不使用。
        /// </summary>
        public Int32 dbcc_reserved;
    }
}
