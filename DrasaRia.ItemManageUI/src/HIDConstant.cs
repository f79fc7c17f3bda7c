using System;

namespace DrasaRia.ItemManageUI
{
    /// <summary>
    /// USB HID 盘点机协议常量
    /// </summary>
    public static class HIDConstant
    {
        // No file holds the terminal's USB ids: set these to the device's own.
        public const UInt16 VENDOR_ID = 0x0483;
        public const UInt16 PRODUCT_ID = 0x5750;

        public const int REPORTLIST_PACK_SIZE = 64;

        public const byte REPORTLIST_CMD_START = 0x01;
        public const byte REPORTLIST_CMD_END = 0x02;
        public const byte CUSTOM_CMD_DN_ARCHIVE = 0x03;
        public const byte CUSTOM_CMD_DN_TOUPLOAD = 0x04;
        public const byte CUSTOM_CMD_DN_DATAACK = 0x05;
    }
}
