/*
 * Declares the exported functions of the native scale SDK library, its device-info structure and
 * progress callback, and its numeric codes for results, protocols, procedures and data kinds.
 * Callers initialize the SDK, may turn a dotted IPv4 host into the uint address the SDK takes, and
 * then run a transfer task. That task blocks until the native side finishes, and progress reports
 * arrive in OnProgressEvent during the wait. MakeHostToDWord stores the host in CurrentBar, and
 * the progress handler reads it to prefix its text with that host's IP and name. Dispose finalizes
 * the SDK and forces garbage collection.
 */
using System;
using System.Runtime.InteropServices;
using DrasaRia.TLog;

namespace DrasaRia.Common
{
    public class Aclas : IDisposable
    {
        /// <summary>
        /// The pointer argument defaults to null, and AclasSDKInitialize calls this without passing
        /// one.
        /// </summary>
        [DllImport(LibraryName)]
        public static extern bool AclasSDK_Initialize(System.Reflection.Pointer Adjuct = null);

        [DllImport(LibraryName)]
        public static extern void AclasSDK_Finalize();

        /// <summary>
        /// Fills the caller's structure in place through ref. AclasExecTask runs a task only when
        /// this returns true.
        /// </summary>
        [DllImport(LibraryName, CharSet = CharSet.Ansi)]
        public static extern bool AclasSDK_GetDevicesInfo(uint Addr, uint Port, uint ProtocolType, ref TASSDKDeviceInfo DeviceInfo);

        /// <summary>
        /// Returns a task handle that AclasSDK_WaitForTask consumes; the native side calls
        /// OnProgress while the task runs, and the file name is marshalled as an ANSI string.
        /// </summary>
        [DllImport(LibraryName)]
        public static extern IntPtr AclasSDK_ExecTaskA(uint Addr, uint Port, uint ProtocolType, uint ProcType, uint DataType, string FileName, TASSDKOnProgressEvent OnProgress, System.Reflection.Pointer lpUserData);

        /// <summary>
        /// Blocks the calling thread until the task ends, which makes both AclasExecTask overloads
        /// synchronous.
        /// </summary>
        [DllImport(LibraryName)]
        public static extern void AclasSDK_WaitForTask(IntPtr TaskHandle);

        /// <summary>
        /// Pack = 1 removes all padding, so the field order, the field sizes and every SizeConst
        /// must match the native layout byte for byte, or the fields after a mismatch read shifted
        /// data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TASSDKDeviceInfo
        {
            public uint ProtocolType;                        //网口设备协议类型 
            public uint Addr;                                //秤设备ID编号或主机IP 地址（4字节） 
            public uint Port;                                //端口号 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] Name;                              //设备名称 
            public uint ID;                                  //设备ID 
            public uint Version;                             //设备版本 
            public byte Country;                              //限制的国家 
            public byte DepartmentID;                        //部门 
            public byte KeyType;
            public ulong PrinterDot;                          //打印头DOT数 
            public Int64 PrnStartDate;                         //打印机初次使用日期 
            public uint LabelPage;                           //内存剩余标签页数 
            public uint PrinterNo;                           //装机号码 
            public ushort PLUStorage;                         //PLU 的总存储空间,单位：盒数 
            public ushort HotKeyCount;
            public ushort NutritionStorage;
            public ushort DiscountStorage;
            public ushort Note1Storage;
            public ushort Note2Storage;
            public ushort Note3Storage;
            public ushort Note4Storage;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] FirmwareVersion;                     //固件版本 
            public byte DefaultProtocol;                     //默认通讯协议 
            public byte LFCodeLen;                           //扩展码长度 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] DeviceId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] StockId;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 155)]
            public byte[] Adjunct;                           //保留扩展用 
        };

        /// <summary>
        /// StdCall must match the native caller. The delegate instance must stay reachable for as
        /// long as native code can still invoke it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TASSDKOnProgressEvent(uint nErrorCode, uint Index, uint Total, IntPtr lpUserData);
        /// <summary>
        /// Every DllImport in this class resolves against this one library name.
        /// </summary>
        public const string LibraryName = "AclasSDK.dll";

        //执行结果 
        public const int ASSDK_Err_Success = 0;            //成功 
        public const int ASSDK_Err_Progress = 1;           //正在处理 
        public const int ASSDK_Err_Terminate = 2;          //被停止 

        /// <summary>
        /// Codes from 0x100 upward are failures. OnProgressEvent maps each listed code to text and
        /// maps any other code to a generic error.
        /// </summary>
        public const int ASSDK_Err_0x0100 = 0x100;         //已初始化 
        public const int ASSDK_Err_0x0101 = 0x101;         //未初始化 
        public const int ASSDK_Err_0x0102 = 0x102;         //设备不存在 
        public const int ASSDK_Err_0x0103 = 0x103;         //不支持的协议类型 
        public const int ASSDK_Err_0x0104 = 0x104;         //该数据类型不支持此操作 
        public const int ASSDK_Err_0x0105 = 0x105;         //该数据类型不支持 
        public const int ASSDK_Err_0x0108 = 0x108;         //无法打开输入文件 
        public const int ASSDK_Err_0x0109 = 0x109;         //字段数与内容数不匹配 
        public const int ASSDK_Err_0x010A = 0x10A;         //通讯数据异常 
        public const int ASSDK_Err_0x010B = 0x10B;         //解析数据异常 
        public const int ASSDK_Err_0x010C = 0x10C;         //CodePage 错误 
        public const int ASSDK_Err_0x010D = 0x10D;         //无法创建输出文件 

        // 通讯协议类型 
        public const int ASSDK_ProtocolType_None = 0x00;      //不使用通讯协议 
        public const int ASSDK_ProtocolType_Pecr = 0x01;      //公制协议 
        public const int ASSDK_ProtocolType_Hecr = 0x02;      //HECR 协议（宽版、窄版、AI） 
        public const int ASSDK_ProtocolType_TSecr = 0x03;      //长 DC 互连协议（P 通讯协议） 

        // 流程类型 
        public const int ASSDK_ProcType_Down = 0x00;   //下发数据 
        public const int ASSDK_ProcType_UP = 0x01;   //上传数据 
        public const int ASSDK_ProcType_Edit = 0x02;   //栏位定义（替换更新栏位定义） 
        public const int ASSDK_ProcType_Del = 0x03;   //删除数据 
        public const int ASSDK_ProcType_List = 0x04;   //设备现有数据清单 
        public const int ASSDK_ProcType_Empty = 0x05;   //清除所有数据（空盘） 
        public const int ASSDK_ProcType_Reserve = 0x10;   //保留 

        // 数据类型 
        public const int ASSDK_DataType_PLU = 0x00;     //PLU数据 
        public const int ASSDK_DataType_Unit = 0x01;     //单位数据 
        public const int ASSDK_DataType_Department = 0x02;     //部门数据 
        public const int ASSDK_DataType_HotKey = 0x03;     //热键数据 
        public const int ASSDK_DataType_Group = 0x04;     //群组数据 
        public const int ASSDK_DataType_Discount = 0x05;     //折扣数据 
        public const int ASSDK_DataType_Origin = 0x06;     //原产地数据 
        public const int ASSDK_DataType_Country = 0x07;     //国家数据 
        public const int ASSDK_DataType_SlaughterHouse = 0x08;     //屠宰厂数据 
        public const int ASSDK_DataType_Cuttinghall = 0x09;     //切割厂数据 
        public const int ASSDK_DataType_Tare = 0x0A;     //皮重数据 
        public const int ASSDK_DataType_Nutrition = 0x0B;     //营养成分数据 
        public const int ASSDK_DataType_Note1 = 0x0C;     //易拉贴提示语 1数据 
        public const int ASSDK_DataType_Note2 = 0x0D;     //易拉贴提示语 2数据 
        public const int ASSDK_DataType_Note3 = 0x0E;     //易拉贴提示语 3数据 
        public const int ASSDK_DataType_Options = 0x10;     //系统选项参数数据 
        public const int ASSDK_DataType_CustomBarcode = 0x11;     //自定义条码数据 
        public const int ASSDK_DataType_LabelPrintRecord = 0x12;     //每个条码的打印记录 
        public const int ASSDK_DataType_HeaderInfo = 0x13;     //标头数据 
        public const int ASSDK_DataType_FooterInfo = 0x14;     //标尾数据 
        public const int ASSDK_DataType_AdvertisementInfo = 0x15;     //广告语数据 
        public const int ASSDK_DataType_HeaderLogo = 0x16;     //横向 Logo 图案 
        public const int ASSDK_DataType_FooterLogo = 0x17;     //纵向 Logo 图案 
        public const int ASSDK_DataType_LabelAdvertisement = 0x18;     //每个条码的广告语 
        public const int ASSDK_DataType_VendorInfo = 0x19;     //供应商数据 
        public const int ASSDK_DataType_NutritionElement = 0x1A;     //营养成分表元素 
        public const int ASSDK_DataType_NutritionInfo = 0x1B;     //营养成分表 
        public const int ASSDK_DataType_Note4 = 0x1C;     //易拉贴提示语 4数据 

        public event ProgressMessageEventHandler ProgressMessage;

        /// <summary>
        /// Set by MakeHostToDWord and read by OnProgressEvent. It stays null until MakeHostToDWord
        /// runs, and then the message gets no host prefix.
        /// </summary>
        public BarList CurrentBar { get; set; }

        public uint MakeHostToDWord(BarList sHost)
        {
            CurrentBar = sHost;
            uint Result = 0;
            string[] HostArray = sHost.IP.Split('.');
            // Any host that does not split into exactly four parts yields 0.
            if (HostArray.Length != 4)
            {
                return Result;
            }
            for (int i = 0; i < HostArray.Length; i++)
            {
                // A part that is not a number makes Convert.ToUInt32 throw instead of returning,
                // and the exception reaches the caller.
                if (Convert.ToUInt32(HostArray[i]) >= 0 && Convert.ToUInt32(HostArray[i]) <= 255)
                {
                    // The shift (3 - i) * 8 puts the first part in the highest byte and the last
                    // part in the lowest byte.
                    Result = Result + Convert.ToUInt32(Convert.ToUInt32(HostArray[i]) << (3 - i) * 8);
                }
                else
                {
                    return Result;
                }
            }
            return Result;

        }

        /// <summary>
        /// Queries the device at the given address on port 0, passing procType in the protocol-type
        /// position, and returns the SDK's result unchanged.
        /// </summary>
        public bool AclasSDKGetDevicesInfo(uint iAddr, uint procType, ref TASSDKDeviceInfo deviceInfo)
        {
            bool bResult = true;
            bResult = AclasSDK_GetDevicesInfo(iAddr, 0, procType, ref deviceInfo);
            return bResult;
        }

        /// <summary>
        /// Looks up the device first and then runs the task using the address, port and protocol
        /// that the lookup returned.
        /// </summary>
        public void AclasExecTask(AclassDataType dataType, uint iAddr, string fileName, uint procType)
        {
            TASSDKDeviceInfo deviceInfo = new TASSDKDeviceInfo();

            // If the lookup fails, no task runs and nothing is logged or reported.
            if (AclasSDK_GetDevicesInfo(iAddr, 0, procType, ref deviceInfo))
            {
                try
                {
                    uint Datatype = (uint)dataType;
                    // The delegate is held in a local variable so that one instance is both passed
                    // to native code and kept alive afterward.
                    TASSDKOnProgressEvent CallFunc = OnProgressEvent;
                    AclasSDK_WaitForTask(AclasSDK_ExecTaskA(deviceInfo.Addr, deviceInfo.Port, deviceInfo.ProtocolType, procType, Datatype, fileName, CallFunc, null));
                    // Keeps the delegate reachable until WaitForTask has returned, so the
                    // collector cannot reclaim it while native code may still call back.
                    GC.KeepAlive(CallFunc);
                }
                catch (Exception ex)
                {
                    // Only the exception message is logged, and the caller gets no sign of the
                    // failure.
                    Log.SaveLogByElec(ex.Message);
                }
            }
        }

        /// <summary>
        /// Skips the lookup and trusts the deviceInfo the caller already obtained, for example from
        /// AclasSDKGetDevicesInfo.
        /// </summary>
        public void AclasExecTask(AclassDataType dataType, string fileName, uint procType, TASSDKDeviceInfo deviceInfo)
        {
            try
            {
                uint Datatype = (uint)dataType;
                TASSDKOnProgressEvent CallFunc = OnProgressEvent;
                AclasSDK_WaitForTask(AclasSDK_ExecTaskA(deviceInfo.Addr, deviceInfo.Port, deviceInfo.ProtocolType, procType, Datatype, fileName, CallFunc, null));
                GC.KeepAlive(CallFunc);
            }
            catch (Exception ex)
            {
                Log.SaveLogByElec(ex.Message);
            }
        }


        /// <summary>
        /// Runs on the thread that calls back from the SDK during WaitForTask. It turns the code
        /// into text, and Index and Total are shown only for the progress code.
        /// </summary>
        private void OnProgressEvent(uint nErrorCode, uint Index, uint Total, IntPtr lpUserData)
        {
            string Message = "";
            switch (nErrorCode)
            {
                case ASSDK_Err_Success:
                    Message = string.Format("已经完成, 总计: {0}", Total);
                    break;
                case ASSDK_Err_Progress:
                    Message = string.Format("完成进度: {0}/{1}", Index, Total);
                    break;
                case ASSDK_Err_Terminate:
                    Message = "执行任务已经停止";
                    break;
                case ASSDK_Err_0x0100:
                    Message = "已初始化";
                    break;
                case ASSDK_Err_0x0101:
                    Message = "未初始化";
                    break;
                case ASSDK_Err_0x0102:
                    Message = "设备不存在";
                    break;
                case ASSDK_Err_0x0103:
                    Message = "不支持的协议类型";
                    break;
                case ASSDK_Err_0x0104:
                    Message = "该数据类型不支持此操作";
                    break;
                case ASSDK_Err_0x0105:
                    Message = "该数据类型不支持";
                    break;
                case ASSDK_Err_0x0108:
                    Message = "无法打开输入文件";
                    break;
                case ASSDK_Err_0x0109:
                    Message = "字段数与内容数不匹配";
                    break;
                case ASSDK_Err_0x010A:
                    Message = "通讯数据异常";
                    break;
                case ASSDK_Err_0x010B:
                    Message = "解析数据异常";
                    break;
                case ASSDK_Err_0x010C:
                    Message = "CodePage错误";
                    break;
                case ASSDK_Err_0x010D:
                    Message = "无法创建输出文件";
                    break;
                default:
                    Message = "执行任务出错";
                    break;
            }
            if (CurrentBar != null)
            {
                Message = string.Format("{0}:{1}", CurrentBar.IP + "->" + CurrentBar.Name, Message);
            }
        }

        public bool AclasSDKInitialize()
        {
            return AclasSDK_Initialize();
        }


        #region IDisposable 成员
        /// <summary>
        /// Finalizes the SDK first and then runs collect, wait, collect, so that objects whose
        /// finalizers ran in the first pass are reclaimed in the second.
        /// </summary>
        public void Dispose()
        {
            AclasSDK_Finalize();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
        #endregion
    }
}
