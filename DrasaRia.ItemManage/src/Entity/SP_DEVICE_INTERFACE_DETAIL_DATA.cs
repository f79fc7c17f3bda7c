using System;
using System.Runtime.InteropServices;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// contains information about a particular device interface
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 2)]
    internal struct SP_DEVICE_INTERFACE_DETAIL_DATA
    {
        /// <summary>
        /// Pack 2 with a two-byte devicePath yields the size value placed in cbSize; the path
        /// itself is read past this field from the buffer.
        /// </summary>
        internal Int32 cbSize;
        internal Int16 devicePath;
    }
}
