using System;
using System.Runtime.InteropServices;

namespace DrasaRia.ItemManage.Entity
{
    /// <summary>
    /// 此结构是返回有关指定的HID设备的原始能力的原始数据的格式。
    /// 这个结构隐藏了HID设备特定的细节。
    /// 返回此结构中的原始数据；通过HidP_GetUsages可以从按钮功能(报表ID每个索引一个)中了解当前的扫描代码。
    /// 参考：https://docs.microsoft.com/en-us/windows-hardware/drivers/hid/hidp-caps
    /// </summary>
    public struct HIDP_CAPS
    {
        /// <summary>
        /// HID-class-defined工作站控制台呈现页面。这个usage是HidP_GetCaps返回的第一个usage，因为它是此顶级集合所支持的最具体的设备的usage。
        /// </summary>
        public UInt16 Usage;

        /// <summary>
        /// 应用程序所在的页面。通常指标准的HID使用页。
        /// </summary>
        public UInt16 UsagePage;

        /// <summary>
        /// 输入报告的最大大小，以字节为单位。
        /// </summary>
        public UInt16 InputReportByteLength;

        /// <summary>
        /// 输出报告的最大大小，以字节为单位。
        /// </summary>
        public UInt16 OutputReportByteLength;

        /// <summary>
        /// 特性报告的最大大小，以字节为单位。
        /// </summary>
        public UInt16 FeatureReportByteLength;

        /// <summary>
        /// 系统保留。
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public UInt16[] Reserved;

        /// <summary>
        /// 链接集合节点的个数。链接集合构成了解HID报告描述者描述的数据结构所需的节点。
        /// </summary>
        public UInt16 NumberLinkCollectionNodes;

        /// <summary>
        /// 按钮输入结构的数组大小。一个“按钮控制”描述了一个或多个可以返回二进制数据值的输入字段。
        /// 有关阵列中元素数量的信息，请参阅设备结构。实际数组作为呼叫的输出参数返回HidP_GetButtonCaps.
        /// </summary>
        public UInt16 NumberInputButtonCaps;

        /// <summary>
        /// 值输入结构的数组大小。一个“值能力”描述了一个或多个可以返回二进制值的输入字段。
        /// 有关阵列中元素数量的信息，请参阅设备结构。实际数组作为呼叫的输出参数返回HidP_GetValueCaps。
        /// </summary>
        public UInt16 NumberInputValueCaps;

        /// <summary>
        /// 通过HidP_GetData返回的usage和usage值的数量的上限。这些使用信息都是对传入数据的单独输入信息。
        /// </summary>
        public UInt16 NumberInputDataIndices;

        /// <summary>
        /// "按钮数字"的输出结构数组大小。一个“按钮控制”描述了一个或多个可以返回二进制数据值的输入字段。
        /// </summary>
        public UInt16 NumberOutputButtonCaps;

        /// <summary>
        /// 值输出结构的数组大小。一个“值能力”描述了一个或多个可以返回二进制值的输出字段。
        /// </summary>
        public UInt16 NumberOutputValueCaps;

        /// <summary>
        /// 通过HidP_GetData返回的usage和usage值数量的上限。这些使用信息都是对传出数据的唯一输入信息。
        /// </summary>
        public UInt16 NumberOutputDataIndices;

        /// <summary>
        /// "按钮输出"结构数组的大小。一个“按钮控制”描述了一个或多个可以返回二进制数据值的功能字段。
        /// </summary>
        public UInt16 NumberFeatureButtonCaps;

        /// <summary>
        /// 值特性结构阵列的大小。一个“值能力”描述了一个或多个可以返回二进制值的功能字段。
        /// </summary>
        public UInt16 NumberFeatureValueCaps;

        /// <summary>
        /// 通过HidP_GetData返回的usage和usage值数量的上限。这些使用信息都是对传出数据的唯一输入信息。
        /// </summary>
        public UInt16 NumberFeatureDataIndices;
    }
}
