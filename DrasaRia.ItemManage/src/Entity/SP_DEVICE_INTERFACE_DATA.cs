using System;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// contains information about a particular device interface
    /// </summary>
    public struct SP_DEVICE_INTERFACE_DATA
    {
        /// <summary>
        /// Must be set to the structure size before passing it to the native enumeration call.
        /// </summary>
        public Int32 cbSize;
        public Guid interfaceClassGuid;
        public Int32 flags;
        public Int32 reserved;
    }
}
