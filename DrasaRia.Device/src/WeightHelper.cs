/*
 * Reads live weights from many kinds of electronic scale, turns each brand's raw output into a
 * weight string, and hands it to TakeWeight subscribers and an optional serial LED display.
 * GetWeightData stores HardConfig, opens the scale through the shared SerialPorts wrapper or a
 * native library, and starts one thread that loops until StopReadWeightDataThread clears
 * keepReading. Each pass runs AutoReadData for self-sending scales or AskReadData for polled ones.
 * Both route the text through a brand parser, then raise TakeWeight and call PostLedShowText.
 * SendElecCmd issues zero, tare and setup commands from the same HardConfig, so settings must be
 * supplied first.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Linq;
using DrasaRia.SysManage.Entity;
using DrasaRia.Common;
using DrasaRia.TLog;
using LedPlayer = DrasaRia.Device.LED.LedPlayerDll;

namespace DrasaRia.Device
{
    /// <summary>
    /// 电子秤测试称重助手
    /// </summary>
    public class WeightHelper
    {
        //增加锁
        private static readonly object lockObject = new object();
        #region 参数变量

        /// <summary>
        /// 读取称重线程
        /// </summary>
        private Thread readThread;
        /// <summary>
        /// 打开调试
        /// </summary>
        public static bool OpenDebug { get; set; }
        /// <summary>
        /// Loop condition of the reader thread. GetWeightData sets it true just before the thread
        /// is created, and StopReadWeightDataThread sets it false. The thread then leaves its loop
        /// once the pass in progress returns.
        /// </summary>
        private bool keepReading;//标识:是否终止。
        /// <summary>
        /// 默认时间间隔:100毫秒
        /// </summary>
        public int TimeInterval { get; set; } = 100;

        #region 电子秤通讯指令
        // DG电子秤通讯指令
        // 置零指令
        private byte[] djResetCmd = new byte[] { 0x3C, 0x5A, 0x4B, 0x3E, 0x09 };
        // 去皮
        private byte[] djMoveCmd = new byte[] { 0x3C, 0x54, 0x4B, 0x3E, 0x09 };
        /// <summary>
        /// 运行模式
        /// </summary>
        private byte[] abRunMode = new byte[] { 0x05, 0x77, 0x72, 0x01 };
        /// <summary>
        /// 输出格式
        /// </summary>
        private byte[] abOutFormat = new byte[] { 0x05, 0x77, 0x6d, 0x00 };
        /// <summary>
        /// 输出模式
        /// </summary>
        private byte[] abOutType = new byte[] { 0x05, 0x77, 0x6f, 0x00 };
        /// <summary>
        /// 输出波特率
        /// </summary>
        private byte[] abOutSpeed = new byte[] { 0x05, 0x77, 0x66, 0x03 };
        /// <summary>
        /// DH发送指令
        /// </summary>
        private byte[] dhWriteCmd = new byte[] { 0x50 };
        /// <summary>
        /// 天理达服务电子秤发送指令
        /// </summary>
        private byte[] TldWriteCmd = new byte[] { 0x31, 0x30 };
        /// <summary>
        /// 天理达ACSSY3211电子秤发送指令
        /// </summary>
        private byte[] TldACSSY3211Cmd = new byte[] { 0x04, 0x02, 0x31, 0x30, 0x03 };

        /// <summary>
        /// One-byte request frame that GetWriteCmd returns for ElecBrandType.YT. AskReadData writes
        /// it before each read when that brand is polled rather than self-sending.
        /// </summary>
        private byte[] YtWriteCmd = new byte[1];

        #endregion 电子秤通讯指令

        #region 新光电子秤（中科）电子秤常量

        /// <summary>调用成功</summary>
        public int HS_OK = 0xF0;
        /// <summary>调用失败</summary>
        public int HS_ERROR = 0xFF;

        /// <summary>通讯中电子秤的数据长度</summary>
        private static readonly int dhDataLen = 5;
        /// <summary>
        /// Minimum length of a polled TLD or TLD3211 reply before AskReadData tries to pull out the
        /// five-digit weight. Shorter replies are only logged as failures, and nothing is raised to
        /// subscribers.
        /// </summary>
        private static readonly int TldDataLen = 21;
        /// <summary>
        /// Minimum length of a ZKYT reply, matching the 16-byte buffer that the reader thread
        /// passes to read_standard on every pass. Shorter text is dropped without raising
        /// TakeWeight.
        /// </summary>
        private static readonly int zkytDataLen = 16;

        /// <summary>Pos AD动态库</summary>
        public const string zkytlibdll = "POSDLL.dll";
        /// <summary>
        /// 0kg-15 kg平板秤动态库
        /// 实际长度为24
        /// </summary>
        public const string lfdll = "LF_ACS_C2.dll";

        /// <summary>
        /// Makes AskReadData send the TLD3211 request only once per session; after that first write
        /// the loop only reads. StopReadWeightDataThread clears it, so the next session sends the
        /// request again.
        /// </summary>
        public bool SendFlagBy3211 { get; set; } = false;

        #endregion 新光电子秤（中科）电子秤常量

        #endregion 参数变量

        #region 金明电子秤参数

        //锁定标识,防止并发lock
        private static bool readingData = false;
        /// <summary>
        /// Set once the PS1_DJ weight callback is registered with the native library, so
        /// AutoReadData registers it only on its first successful pass. It belongs to the instance
        /// and nothing here sets it back to false.
        /// </summary>
        private bool PS1TakeWeight  {get;set;} = false;
        /// <summary>
        /// DJPS1称重控件
        /// </summary>
        public static TOnShowWeight fOnShowWeight = null;
        /// <summary>
        /// Callback shape passed to IniOnShowWeight. The native PS1 library calls it with a
        /// stability flag, key flag, weight, unit and load flag, and OnShowWeight is the handler
        /// wired to it here.
        /// </summary>
        public delegate void TOnShowWeight(int stable, int keyvalue, double weight, string sunit, string sflag);

        #endregion 金明电子秤

        #region  LED显示屏参数

        /// <summary>
        /// Led发送线程锁
        /// </summary>
        private static readonly object lockLed = new object();

        /// <summary>Led内容项</summary>
        internal class LedClassMaster
        {
            /// <summary>硬件配置实体</summary>
            public HardwareSettingMaster HardConfig { get; set; }
            /// <summary>发送内容</summary>
            public string PostTest { get; set; }
        }

        /// <summary>LED显示屏是否在下载中</summary>
        public static bool IsDownLeding { get; set; } = false;

        #endregion

        #region 天理达服务的ACS软件电子秤动态加载dll开发处理

        /// <summary>天理达服务的ACS软件电子秤称重处理类</summary>
        internal class TLDFreshWay
        {

            /// <summary>
            /// Entry points of pos_ad_dll used for ElecBrandType.TLDFW: TakeWeightByTldFw calls
            /// read_standard_stdcall, and TldFwSendClear calls send_zero and clear_tare. Keeping
            /// them in a nested class separates them from the identically named imports declared
            /// directly on WeightHelper, which is where unqualified calls inside WeightHelper
            /// resolve.
            /// </summary>
            [DllImport(@"pos_ad_dll.dll", EntryPoint = "read_baseinfo_stdcall", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int read_baseinfo_stdcall(byte[] buf);
            [DllImport(@"pos_ad_dll.dll", EntryPoint = "send_zero", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int send_zero();
            [DllImport(@"pos_ad_dll.dll", EntryPoint = "send_zero_stdcall", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int send_zero_stdcall();
            [DllImport(@"pos_ad_dll.dll", EntryPoint = "send_tare", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int send_tare(char buf);
            [DllImport(@"pos_ad_dll.dll", EntryPoint = "send_pre_tare", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int send_pre_tare(char buf);
            [DllImport(@"pos_ad_dll.dll", EntryPoint = "set_tare_bykey", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int set_tare_bykey(char buf);
            [DllImport(@"pos_ad_dll.dll", EntryPoint = "clear_tare", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int clear_tare(byte[] buf);
            [DllImport(@"pos_ad_dll.dll", EntryPoint = "clear_tare_stdcall", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int clear_tare_stdcall(byte[] buf);
            [DllImport(@"pos_ad_dll.dll", EntryPoint = "read_standard", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int read_standard(ref byte[] buf);
            /// <summary>
            /// Fills the caller's buffer: byte 0 carries status bits and the following bytes carry
            /// weight text, which TakeWeightByTldFw cuts at the first 'P'. A return of 0xF0 counts
            /// as success in the status message.
            /// </summary>
            [DllImport(@"pos_ad_dll.dll", EntryPoint = "read_standard_stdcall", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi)]
            public static extern int read_standard_stdcall(byte[] buf);
        }

        #endregion

        #region DLL函数声明

        #region 中科电子秤（中科）

        /// <summary>
        /// Opens the ZKYT scale by COM number. The reader thread gets the number by splitting the
        /// configured port name on 'M', and the returned boolean becomes its open flag.
        /// </summary>
        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool OpenADCom(int com, int baudrate);

        /// <summary>
        /// Polled read for ZKYT. It fills the caller's buffer with the reply text and returns 0xF0
        /// (the HS_OK value) on success; AskReadData treats any other return as a failed read.
        /// </summary>
        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int read_standard(byte[] buf);

        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int send_other(string buf);

        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int send_parameter15kg();

        /// <summary>
        /// ZKYT tare. SendElecCmd passes a fresh 20-byte buffer, does not read it afterwards, and
        /// treats 0xF0 as success.
        /// </summary>
        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int send_tare(byte[] buf);

        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int send_ytare(string buf);

        /// <summary>
        /// ZKYT zero command, called unqualified from SendElecCmd; a return of 0xF0 is logged as
        /// success and anything else as failure.
        /// </summary>
        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int send_zero();

        /// <summary>
        /// Closes the ZKYT connection opened by OpenADCom. Only StopReadWeightDataThread calls it,
        /// and it is used instead of closing the shared serial port.
        /// </summary>
        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void CloseADCom();

        #endregion 中科电子秤（中科）
        #region 立福电子秤（中科后续）

        /// <summary>
        /// 调用DLL初始化
        /// </summary>
        /// <param name="port">端口</param>
        /// <param name="baud">波特率</param>
        /// <returns></returns>
        [DllImport(lfdll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "init_escale_stdcall")]
        public static extern int init_escale_stdcall(int port, int baud);

        /// <summary>
        /// 发送清空指令
        /// </summary>
        [DllImport(lfdll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "send_zero_stdcall")]
        public static extern int send_zero_stdcall();

        /// <summary>
        /// 清楚皮
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        [DllImport(lfdll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "clear_tare_stdcall")]
        public static extern int clear_tare_stdcall(byte[] buf);

        /// <summary>
        /// 调用读取电子秤重量
        /// </summary>
        /// <param name="buf"></param>
        /// <returns></returns>
        [DllImport(lfdll, CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Ansi, EntryPoint = "read_standard_stdcall")]
        public static extern int read_standard_stdcall(byte[] buf);

        #endregion 立福电子秤（中科后续）

        #region 金明电子秤(中科后续)

        #region 电子秤控件基础处理

        /// <summary>
        /// 调用DLL初始化串口,测试:OK
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern void CreateComm();

        [DllImport("PS1DLL.dll")]
        public static extern void destoryComm();

        /// <summary>
        /// Called by StopReadWeightDataThread for PS1_DJ before the shared serial port is also
        /// closed.
        /// </summary>
        [DllImport("PS1DLL.dll")]
        public static extern void closeport();

        /// <summary>
        /// 调用DLL打开串口,测试:OK
        /// </summary>
        /// <param name="iCom">端口</param>
        /// <param name="iBaud">波特率</param>
        /// <returns></returns>
        [DllImport("PS1DLL.dll")]
        public static extern bool openport(string iCom, int iBaud);

        /// <summary>
        /// 获取重量
        /// 调用DLL GetWeight
        /// </summary>
        /// <returns></returns>
        [DllImport("PS1DLL.dll")]
        public static extern IntPtr GetWeight();

        /// <summary>
        /// 获取重量,零位,皮重,单位价格,总金额
        /// 使用DLL: GetAllValue
        /// </summary>
        /// <returns></returns>
        [DllImport("PS1DLL.dll")]
        public static extern IntPtr GetAllValue();

        /// <summary>
        /// 去皮
        /// 调用DLL: Peelskin
        /// </summary>
        /// <returns></returns>
        [DllImport("PS1DLL.dll")]
        public static extern bool Peelskin();

        /// <summary>
        /// 清零
        /// 调用DLL: ClearZero
        /// </summary>
        /// <returns></returns>
        [DllImport("PS1DLL.dll")]
        public static extern bool ClearZero();

        /// <summary>
        /// 发送单价
        /// 调用DLL:SendPrice
        /// </summary>
        /// <param name="price"></param>
        /// <returns></returns>
        [DllImport("PS1DLL.dll")]
        public static extern bool SendPrice(double price);

        /// <summary>
        /// 获取秤面按键和重量
        /// </summary>
        /// <returns></returns>
        [DllImport("PS1DLL.dll")]
        public static extern string GetKeyAndWeight();

        /// <summary>
        /// 获取总值
        /// 调用DLL:  GetTotalValue
        /// </summary>
        /// <returns></returns>
        [DllImport("PS1DLL.dll")]
        public static extern string GetTotalValue();

        /// <summary>
        /// 下载PLU信息到称台,调用DLL:DownLoadPlu
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [DllImport("PS1DLL.dll")]
        public static extern bool DownLoadPlu(string fileName);

        /// <summary>
        /// 上传PLU信息,调用DLL:UpLoadPlu
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [DllImport("PS1DLL.dll")]
        public static extern bool UpLoadPlu(string fileName);

        /// <summary>
        /// 设置显示重量回调函数
        /// </summary>
        /// <param name="value"></param>
        [DllImport("PS1DLL.dll")]
        public static extern void IniOnShowWeight(TOnShowWeight value);
        #endregion 电子秤控件基础处理
        #endregion 金明电子秤

        #endregion DLL函数声明

        #region 实现电子秤实时读取中状态和称重数据

        /// <summary>单例实例</summary>
        private static WeightHelper instance;
        //硬件配置
        /// <summary>硬件参数</summary>
        public HardwareSettingMaster HardConfig { get; set; }
        /// <summary>
        /// 电子秤实例化
        /// </summary>
        /// <returns></returns>
        public static WeightHelper GetInstance()
        {
            // Lazily creates one shared instance on first call. The constructor is also public, so
            // callers may build separate instances; those still share the static lockObject,
            // readingData, fOnShowWeight and IsDownLeding.
            if (instance == null)
                instance = new WeightHelper();
            return instance;
        }

        /// <summary>
        /// Leaves HardConfig null. GetWeightData, or a direct assignment to HardConfig, must happen
        /// before the parsing, LED, logging and vendor command methods, which read it without a
        /// null check. SendElecCmd and StopReadWeightDataThread do check it.
        /// </summary>
        public WeightHelper()
        {
            
        }

        /// <summary>称重事件回调</summary>
        public event Action<string> TakeWeight;
        
        /// <summary>
        /// 实时读取电子秤数据
        /// </summary>
        /// <param name="config">系统硬件设置实例</param>
        public void GetWeightData(HardwareSettingMaster config)
        {
            // Stored before the null check, so passing null also replaces the settings held from
            // an earlier call.
            HardConfig = config;

            if (HardConfig == null) return;
            // 不配置电子秤
            if (!config.LinkElecScale) return;

            // Intervals of 200 ms or less become 110 ms and larger ones are kept: 150 gives 110,
            // 300 gives 300. The value is the wait between a poll and its read, and the wait at
            // the start of each self-send pass.
            TimeInterval = (HardConfig.LinkElecTimeInterval <= 200) ? 110 : HardConfig.LinkElecTimeInterval;

            // Serial settings are built from baud rate and brand before any thread exists. The
            // thread captures sp but hands it to OpenPort only for brands that go through the
            // shared serial wrapper.
            SerialPorts.S_SP sp = SerialPorts.GetInstance().InitSerialPort(HardConfig.LinkElecScaleBaudRate, HardConfig.BrandType);

            // A new reader starts only when none exists or the previous one has stopped. Calling
            // GetWeightData again while reading just refreshes HardConfig and TimeInterval, which
            // the running thread reads on its next pass.
            if (readThread == null || (readThread != null && readThread.ThreadState == ThreadState.Stopped))
            {
                if (OpenDebug) { Log.SaveLogByElec("电子秤读取线程开启"); }

                // Must be set before the thread starts. Otherwise a reader started after a stop
                // could still see false from StopReadWeightDataThread and leave its loop at once.
                keepReading = true;
                readThread = new Thread(() =>
                {
                    if (OpenDebug) { Log.SaveLogByElec($"准备打开电子秤端口：{HardConfig.LinkElecScalePort} {System.DateTime.Now}"); }

                    //电子秤打开状态
                    bool ElecOpenFlag = false;
                    // Opening depends on the brand. TLDFW and LF are marked open without a call,
                    // because their reads go through native functions that take only a buffer.
                    // ZKYT and PS1_DJ open through their own native calls, and every other brand
                    // opens the configured port through SerialPorts with sp.
                    try
                    {
                        //天理达服务电子秤无需打开串口
                        if (HardConfig.BrandType == ElecBrandType.TLDFW)
                            ElecOpenFlag = true;
                        else if (HardConfig.BrandType == ElecBrandType.ZKYT)
                        {
                            // 中科拥涛电子秤初始化
                            HardConfig.LinkElecScaleTransType = "ASK";
                            // The port name is split on 'M' and index 1 is parsed, so "COM3" gives
                            // ["CO","3"] and then 3. A name without an 'M' or with non-digits
                            // after it throws here, and the catch reports the port as not opened.
                            string[] strs = HardConfig.LinkElecScalePort.Split('M');
                            ElecOpenFlag = OpenADCom(Int32.Parse(strs[1]), HardConfig.LinkElecScaleBaudRate);
                        }
                        else if (HardConfig.BrandType == ElecBrandType.LF)
                        {
                            //车间用的立福条码电子秤，不需要做电子秤打开处理，会自动回传消息
                            HardConfig.LinkElecScaleTransType = "AUTO";
                            ElecOpenFlag = true;
                        }
                        else if (HardConfig.BrandType == ElecBrandType.PS1_DJ)
                        {   //金明电子秤特别处理
                            //兼容金明PS1电子秤
                            ElecOpenFlag = openport(HardConfig.LinkElecScalePort, HardConfig.LinkElecScaleBaudRate);
                        }
                        else
                            ElecOpenFlag = SerialPorts.GetInstance().OpenPort(HardConfig.LinkElecScalePort, sp);
                        if (ElecOpenFlag) Log.SaveLogByElec("电子秤端口：" + HardConfig.LinkElecScalePort + "已经打开");
                    }
                    catch
                    {
                        // Any exception from an open call leaves the flag false, so the thread
                        // ends below without reading.
                        ElecOpenFlag = false;
                        Log.SaveLogByElec("电子秤端口：" + HardConfig.LinkElecScalePort + "未能正常打开");
                    }

                    //电子秤串口读取后数据
                    string elecPortData = "";

                    // One 16-byte buffer is made per reader thread and reused on every pass. Only
                    // the ZKYT branch of AskReadData fills it, through read_standard.
                    byte[] buf = new byte[16];

                    // Returning ends the thread, so its state becomes stopped and a later
                    // GetWeightData call can start a fresh reader.
                    if (!ElecOpenFlag)
                        return;

                    // The loop itself never sleeps. Pacing comes from AskReadData, which sleeps
                    // TimeInterval on every path, and AutoReadData, which sleeps at its start:
                    // TimeInterval, or 100 ms for YT.
                    while (keepReading)
                    {
                        //增加锁
                        lock (lockObject)
                        {
                            // readingData is static and is set and cleared inside lockObject, so
                            // it marks a pass in progress across every instance that shares this
                            // lock.
                            if (!readingData)
                            {
                                readingData = true;
                                // 自主传送模式 Z电子秤类型独有
                                if (HardConfig.TransType == TransType.Zi)
                                {
                                    // TransType.Zi selects scales that send on their own and only
                                    // need reading; any other setting polls the scale first
                                    // through AskReadData.
                                    AutoReadData();
                                }
                                else
                                {   // 应答模式
                                    // The string argument is cleared at once inside AskReadData,
                                    // so only buf carries anything between passes.
                                    AskReadData(elecPortData, buf);
                                }
                                readingData = false;
                            }

                        }

                    }
                });

                readThread.Start();
            }
        }

        /// <summary>
        /// 自传送模式
        /// </summary>
        private void AutoReadData()
        {
            // YT in self-send mode waits a fixed 100 ms; every other brand waits TimeInterval
            // before reading.
            if (HardConfig.BrandType != ElecBrandType.YT)
                System.Threading.Thread.Sleep(TimeInterval);
            else
                System.Threading.Thread.Sleep(100);
            //解析之后电子秤数据
            string ReturnComData = "";

            //串口读取电子秤原始数据
            string tempData = "";
            // LF and TLDFW return an already cut weight string from their native read. Other
            // brands read text from the serial wrapper: YT and TLD231 pass their own brand to
            // ReadData, PS1_DJ reads nothing, and the rest pass DRASARIA.
            if (HardConfig.BrandType == ElecBrandType.LF)
            {   // 立福电子秤
                ReturnComData = TakeWeightByLF();
            }
            else if (HardConfig.BrandType == ElecBrandType.TLDFW)
            {   // 天理达服务电子秤
                ReturnComData = TakeWeightByTldFw();
            }
            else
            {   // 其他类型电子秤
                if (HardConfig.BrandType != ElecBrandType.YT && HardConfig.BrandType != ElecBrandType.TLD231 &&
                    HardConfig.BrandType != ElecBrandType.PS1_DJ)
                    tempData = SerialPorts.GetInstance().ReadData(ElecBrandType.DRASARIA);
                else if (HardConfig.BrandType == ElecBrandType.YT)
                    tempData = SerialPorts.GetInstance().ReadData(ElecBrandType.YT);
                else if (HardConfig.BrandType == ElecBrandType.TLD231)
                    tempData = SerialPorts.GetInstance().ReadData(ElecBrandType.TLD231);
                else if (HardConfig.BrandType == ElecBrandType.PS1_DJ)
                {
                    //第一次加载
                    try
                    {
                        // PS1_DJ weights arrive through the native callback rather than this loop.
                        // The first pass registers OnShowWeight, and every pass returns here
                        // before TakeWeight is raised, so later passes only sleep.
                        if (!PS1TakeWeight)
                        {
                            // Keeping the delegate in the static fOnShowWeight field holds a
                            // managed reference while native code may still call it. A delegate
                            // referenced only by a local could be reclaimed by the garbage
                            // collector while still registered.
                            fOnShowWeight = new TOnShowWeight(OnShowWeight);
                            IniOnShowWeight(fOnShowWeight);
                            PS1TakeWeight = true;
                        }
                        return;
                    }
                    catch (Exception ex)
                    {
                        // A failed registration is logged and leaves PS1TakeWeight false, so the
                        // next pass tries again. This pass falls through with empty tempData and
                        // raises TakeWeight with an empty string.
                        Log.SaveLogByElec($"DJPS1获取重量报错:{ex}");
                    }
                }

                if (OpenDebug) { Log.SaveLogByElec($"电子秤{HardConfig.LinkElecBrand}端口返回数据：{tempData}并开始解析"); }
                // Empty data skips every parser, so ReturnComData stays empty; TakeWeight is still
                // raised with it further down.
                if (!string.IsNullOrEmpty(tempData))
                {
                    // 电子秤类别判断
                    if (HardConfig.BrandType == ElecBrandType.DG || HardConfig.BrandType == ElecBrandType.KAIJIA_DG)
                    {// 电子秤是 DG类型
                        ReturnComData = ReturnDataByDJ(tempData);
                    }

                    if (HardConfig.BrandType == ElecBrandType.DH || HardConfig.BrandType == ElecBrandType.GFT)
                    {

                        ReturnComData = ReturnDataByDH(tempData, HardConfig.BrandType);
                    }

                    if (HardConfig.BrandType == ElecBrandType.YZH)
                    {
                        ReturnComData = ReturnDataByYZH(tempData);
                    }
                    // 电子秤是 YT类型
                    if (HardConfig.BrandType == ElecBrandType.YT)
                    {
                        ReturnComData = ReturnDataByYT(tempData);
                    }

                    // 电子秤是 YS类型
                    if (HardConfig.BrandType == ElecBrandType.YS)
                    {
                        ReturnComData = ReturnDataByYS(tempData);
                    }
                    //天理达电子秤
                    if (HardConfig.BrandType == ElecBrandType.TLD231)
                    {
                        ReturnComData = TLDDataHandlerIND231(tempData);
                    }
                    if (OpenDebug) { Log.SaveLogByElec($"串口成功解析数据为：{ReturnComData}\r\n"); }
                }
                else
                {
                    if (OpenDebug) { Log.SaveLogByElec($"电子秤{HardConfig.LinkElecBrand}解析数据失败！"); }
                }
            }
            
            // Raised on every pass that reaches this point, including with "" when nothing parsed,
            // and with null for an unparsed TLD231 frame. Subscribers must treat null or empty as
            // no reading; PostLedShowText ignores both.
            TakeWeight?.Invoke(ReturnComData);
            
            PostLedShowText(ReturnComData);

        }
        /// <summary>
        /// 应答模式
        /// </summary>
        /// <param name="tmpData"></param>
        /// <param name="buf"></param>
        private void AskReadData(string tmpData, byte[] buf)
        {
            //解析之后电子秤数据
            tmpData = "";
            //串口读取电子秤原始数据
            string StrCom = "";
            string resultFlag = "";

            if (OpenDebug) { Log.SaveLogByElec($"向电子秤端口：{HardConfig.LinkElecScalePort}发送请求应答指令 {System.DateTime.Now}"); }
            // ZKYT is polled through read_standard instead of a serial write. On any result other
            // than 0xF0 the pass reports an empty reading to subscribers, waits TimeInterval and
            // ends, so failures still pace the loop.
            if (HardConfig.BrandType == ElecBrandType.ZKYT)
            {
                if (read_standard(buf) != 0xF0)
                {
                    Log.SaveLogByElec("返回的数据：" + Encoding.Default.GetString(buf) + " 缓冲长度不够！");
                    TakeWeight?.Invoke("");
                    PostLedShowText("");
                    System.Threading.Thread.Sleep(TimeInterval);
                    return;
                }
                else
                {
                    // The reply bytes are decoded with the system default encoding. StrCom then
                    // replaces the serial read further down for this brand.
                    StrCom = Encoding.Default.GetString(buf);
                }
            }
            else
            {   // 写命令
    
                // TLD3211 gets its request only once per session (see SendFlagBy3211). Every other
                // polled brand, except ZKYT, is sent GetWriteCmd's frame on each pass.
                if (HardConfig.BrandType == ElecBrandType.TLD3211)
                {
                    if (!SendFlagBy3211)
                    {
                        SerialPorts.GetInstance().SendData(GetWriteCmd());
                        SendFlagBy3211 = true;
                    }
                }
                else
                    SerialPorts.GetInstance().SendData(GetWriteCmd());
            }

            if (OpenDebug) { Log.SaveLogByElec($"成功向电子秤端口：{HardConfig.LinkElecScalePort}发送应答指令"); }

            // Waiting TimeInterval gives the scale time to answer before the wrapper is read. A
            // null read result is turned into an empty string.
            System.Threading.Thread.Sleep(TimeInterval);
            if (HardConfig.BrandType == ElecBrandType.ZKYT)
                tmpData = StrCom.ToString();
            else
                tmpData = SerialPorts.GetInstance().ReadData(ElecBrandType.DRASARIA) ?? "";

            if (OpenDebug) { Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 获取到数据：{tmpData} 并开始解析"); }
            if (!string.IsNullOrEmpty(tmpData))
            {
                int lenth = tmpData.Length;
                // 天理达电子秤数据处理
                if (HardConfig.BrandType == ElecBrandType.TLD || HardConfig.BrandType == ElecBrandType.TLD3211)
                {
                    // A TLD reply must be at least TldDataLen (21) characters and free of the runs
                    // "-xxxx", "uuuuu" and "^^^^^" before its number is extracted. Every rejected
                    // reply is only logged, and nothing is raised.
                    if (lenth >= TldDataLen)
                    {
                        // 解决 多行叠加一行之后分割出长度为7 的情况
                        if (!tmpData.Contains("-xxxx") && !tmpData.Contains("uuuuu") && !tmpData.Contains("^^^^^"))
                        {
                            // 天理达3211电子秤去除?符号
                            if (HardConfig.BrandType == ElecBrandType.TLD3211)
                            {
                                tmpData = tmpData.Replace("?", "");
                            }
                            // (?<=\u001b)(\d\d\d\d\d)(?=\u001b) 该表达式为特殊处理 GPS 给的电子秤 5
                            string elecPortDataPattern = @"(?<=\u001b)(\d\d\d\d\d)(?=\u001b)";

                            System.Text.RegularExpressions.MatchCollection allMatches = Regex.Matches(tmpData, elecPortDataPattern);
                            //截取电子串口数值数据
                            string elecPortData = "";
                            if (allMatches != null && allMatches.Count > 0)
                            {
                                elecPortData = allMatches[allMatches.Count - 1].Value.ToString();
                            }

                            // An empty string here means no match and is logged as a failure. A
                            // match carries three implied decimals: "01234" parses to 1234, and
                            // 1234 / 1000 gives "1.234".
                            if (elecPortData.Length == 5 )
                            {
                                decimal ElecValue = 0.000m;
                                //天理达电子秤取小数点后三位的数值

                                if (decimal.TryParse(elecPortData, out ElecValue))
                                {
                                    TakeWeight?.Invoke((ElecValue / 1000).ToString());
                                    PostLedShowText((ElecValue / 1000).ToString());
                                }
                                else
                                {
                                    TakeWeight?.Invoke("");
                                    PostLedShowText("");
                                }
                                    
                                WriteLog(true, elecPortData);
                            }
                            else
                            {   //解析失败
                                WriteLog(false, "");
                            }

                        }
                        else
                        {
                            WriteLog(false, tmpData);
                        }
                    }
                    else
                    {
                        WriteLog(false, tmpData);
                    }
                }
                else if (HardConfig.BrandType == ElecBrandType.ZKYT)
                {
                    string ElecValue = "";
                    // A ZKYT reply shorter than zkytDataLen yields no value, and nothing is
                    // raised.
                    if (lenth>= zkytDataLen)
                    {
                        try
                        {
                            //不稳定的字符串加到前面
                            resultFlag = tmpData.Substring(0, 1);
                            //稳定标识
                            if (HardConfig.StableType==StableWeight.Stable)
                            {
                                // The first character is a status digit. With StableWeight.Stable
                                // configured any of '0' to '7' is accepted, otherwise only '1',
                                // '3', '5' and '7'. Any other first character leaves ElecValue
                                // empty, and an exception also empties it.
                                if (resultFlag == "0" || resultFlag == "1" || resultFlag == "2" || resultFlag == "3" || resultFlag == "4"
                                    || resultFlag == "5" || resultFlag == "6" || resultFlag == "7")
                                    ElecValue = GetZkytResult(tmpData);
                            }
                            else
                            {   //非稳定取值
                                if (resultFlag == "1" || resultFlag == "3" || resultFlag == "5"|| resultFlag == "7")
                                    ElecValue = GetZkytResult(tmpData);
                            }
                        }
                        catch
                        {
                            ElecValue = "";
                        }
                    }
                    // Only a non-empty value is reported, so ZKYT frames with a rejected status
                    // digit are dropped silently rather than sent as "".
                    if (!string.IsNullOrEmpty(ElecValue))
                    {
                        TakeWeight?.Invoke(ElecValue);
                        PostLedShowText(ElecValue);
                    }
                               
                }
                else
                {
                    // All other polled brands: the reply must be at least eight characters and
                    // contain no '?'. The six characters after the first two are then taken as the
                    // raw weight, which always has length 6 here.
                    string ElecValue = "";
                    if (lenth >= dhDataLen)
                    {
                        if (!tmpData.Contains("?") && tmpData.Length >= 8)
                        {
                            //判断电子秤数值已经去除前面2个非数值的字符
                            ElecValue = tmpData.Substring(2, 6);
                            // 因为数据是没有小数点的（被去掉了）所以需要根据不同的电子秤 需要真实数值需要除以一个具体值
                            if (ElecValue.Length >= 5 && ElecValue.Length <= 6)
                            {
                                // DH电子秤特殊处理
                                if (HardConfig.BrandType == ElecBrandType.DH)
                                {
                                    // Only DH is rescaled, multiplied by 10: a reply "ww001234"
                                    // gives "001234", which parses to 1234 and becomes "12340".
                                    // Other brands keep the six raw characters, leading zeros
                                    // included.
                                    decimal DhElecValue = 0.00m;
                                    if (decimal.TryParse(ElecValue.ToString(), out DhElecValue))
                                        ElecValue = ((DhElecValue) * 10).ToString();
                                    else
                                        ElecValue = "";
                                }
                                WriteLog(!string.IsNullOrEmpty(ElecValue), ElecValue + "\r\n");
                            }
                        }
                        else
                            WriteLog(false, "");
                    }
                    else
                        WriteLog(false, "");
                    // Any non-empty value goes to subscribers and the LED, including an unscaled
                    // one with leading zeros. Failed extractions are only logged.
                    if (!string.IsNullOrEmpty(ElecValue))
                    {
                        TakeWeight?.Invoke(ElecValue);
                        //LED显示屏显示
                        PostLedShowText(ElecValue);
                    }
                }
            }
            else
            {
                WriteLog(false, "");
            }
        }
        /// <summary>
        /// 停止电子秤读取
        /// </summary>
        public void StopReadWeightDataThread()
        {
            // Without settings the call returns at once and does not even clear keepReading.
            if (HardConfig==null) return;
            // The reader is not waited for; it leaves its loop after finishing the pass in
            // progress.
            keepReading = false;
            if (OpenDebug) { Log.SaveLogByElec($"准备关闭电子秤端口：{HardConfig.LinkElecScalePort} { System.DateTime.Now}"); }
            bool isClose = true;
            try
            {
                //中科拥涛电子秤关闭处理
                if (HardConfig.BrandType == ElecBrandType.ZKYT)
                {
                    CloseADCom();
                    // Clearing readThread lets the next GetWeightData create a new reader even if
                    // the old thread has not yet finished.
                    readThread = null;
                }
                else
                {
                    // PS1_DJ also closes its native port. The shared serial port is then closed
                    // for every brand other than ZKYT.
                    if (HardConfig.BrandType == ElecBrandType.PS1_DJ)
                        closeport();
                    SerialPorts.GetInstance().ClosePort();
                    if (OpenDebug)
                    {
                        if (isClose) Log.SaveLogByElec($"电子秤端口：{HardConfig.LinkElecScalePort}关闭成功 {System.DateTime.Now}");
                    }
                    readThread = null;
                }
                // Reset so the next TLD3211 session sends its one-time request again.
                SendFlagBy3211 = false;
            }
            catch
            {
                isClose = false;
            }
            // Any exception while closing is logged as the port being busy or wrong. In that case
            // readThread and SendFlagBy3211 may keep their old values.
            if (!isClose)
                Log.SaveLogByElec(HardConfig.LinkElecScalePort + "端口被占用或者未打开正确的端口：" + System.DateTime.Now);
        }
        /// <summary>
        /// [DG]电子解析返回数据
        /// （电子秤DG称的数据命令）重量数据命令格式：D    K   G   重量数据$， 例如：S 0.000 KG$    0.000
        ///重量数据命令格式：D    K   G   重量数据$， 例如：S 0.000 KG$    0.000
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ReturnDataByDJ(string data)
        {
            int lenth = data.Length;
            //电子秤串口截取值
            string JiequStr = "", jiequ01 = "";
            // Buffers shorter than 16 characters are not parsed and give "".
            if (lenth >= 16)
            {
                try
                {
                    // The class [S|U] accepts 'S', 'U' or '|'. The number needs at least two
                    // digits and must be directly followed by kg, LB, Lb or a space and g;
                    // KAIJIA_DG also accepts hj.
                    string elecPortDataPattern = @"([S|U]([\s|\-]*?)(-?\d+\.?\d+)(?=(kg|LB|Lb|\sg)))";
                    if (HardConfig.BrandType == ElecBrandType.KAIJIA_DG)
                        elecPortDataPattern = @"([S|U]([\s|\-]*?)(-?\d+\.?\d+)(?=(kg|LB|Lb|hj|\sg)))";

                    System.Text.RegularExpressions.MatchCollection allMatches = Regex.Matches(data, elecPortDataPattern);
                    if (allMatches != null && allMatches.Count > 0)
                    {
                        // The last match is kept, so a buffer holding several frames yields the
                        // newest. A match "S 1.250" splits on the space to ["S","1.250"]. "S
                        // -1.250" takes the '-' branch instead, splitting to ["S ","1.250"], and
                        // the sign is restored as "-1.250".
                        JiequStr = allMatches[allMatches.Count - 1].Value.ToString().ToUpper();
                        string[] arrTemp = null;
                        // 数据变色区分
                        if (JiequStr.Contains("S") || JiequStr.Contains("U"))
                            arrTemp = JiequStr.Split(' ');
                        //  负数的数值变色区分
                        if (JiequStr.Contains("-"))
                        {
                            arrTemp = JiequStr.Split('-');
                            arrTemp[1] = "-" + arrTemp[1];
                        }
                        JiequStr = arrTemp[1];
                        jiequ01 = arrTemp[0];
                    }
                }
                catch
                {
                    // Any exception while splitting or indexing yields "".
                    JiequStr = "";
                }
            }
            return JiequStr;
        }

        /// <summary>
        /// DH电子秤、长城电子秤数据解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ReturnDataByDH(string data, ElecBrandType brandType)
        {
            if (string.IsNullOrEmpty(data))
            {
                return "";
            }
            else if (data.Contains("kg") || data.Contains("KG"))
            {
                #region  海港电子秤 七类型

                int lenth = data.Length;
                //电子秤串口截取值
                string JiequStr = "";
                // Frames with a kg or KG unit must be at least 15 characters. The lookbehind needs
                // 'S', 'U' or '|' plus optional whitespace before the number, so "S 1.250kg"
                // yields "1.250". The last such number in the buffer is returned unscaled.
                if (lenth >= 15)
                {
                    try
                    {
                        string elecPortDataPattern = @"((?<=[S|U][\s]*?)(-?\d+\.?\d+)(?=(kg|KG)))";
                        System.Text.RegularExpressions.MatchCollection allMatches = Regex.Matches(data, elecPortDataPattern);
                        if (allMatches != null && allMatches.Count > 0)
                        {
                            JiequStr = allMatches[allMatches.Count - 1].Value.ToString();
                        }
                    }
                    catch
                    {
                        JiequStr = "";
                    }
                }
                return JiequStr;

                #endregion
            }
            else
            {
                #region  旧的类型 1-3 类型

                int lenth = data.Length;
                // Frames without a unit are split on single spaces and "\n\r", keeping empty
                // tokens; candidate weights are then filtered from the tokens below.
                string[] arr0 = data.Split(new string[] { " ", "\n\r", "  " }, StringSplitOptions.None);
                if (arr0 == null || arr0.Count() <= 0)
                {
                    return "";
                }
                else
                {
                    // Tokens of 4 to 5 characters, or 3 to 5 for DH, count as candidate numbers,
                    // and the last one in the frame is used.
                    string[] elecDataArry = arr0.Where(p => p.Length >= 4 && p.Length <= 5 && !p.Equals("    ") && !p.Equals("     "))?.ToArray();
                    if (brandType == ElecBrandType.DH)
                        elecDataArry = arr0.Where(p => p.Length >= 3 && p.Length <= 5 && !p.Equals("    ") && !p.Equals("     "))?.ToArray();

                    if (elecDataArry != null && elecDataArry.Count() > 0)
                    {
                        try
                        {
                            string elecPortData = elecDataArry[elecDataArry.Length - 1] ?? "";
                            if (!string.IsNullOrEmpty(elecPortData))
                            {
                                decimal value = 0.000m;

                                // Candidates carry implied decimals: GFT divides by 1000 and other
                                // brands by 100. So "00005" gives 0.005 for GFT and 0.05 for DH,
                                // and a token that does not parse gives "".
                                if (decimal.TryParse(elecPortData, out value))
                                {
                                    decimal RealValue;
                                    // 电子秤数据需要经过转换 0.000  00005         U0.9
                                    if (brandType == ElecBrandType.GFT)
                                        RealValue = decimal.Parse(value.ToString()) / 1000;
                                    else
                                        RealValue = decimal.Parse(value.ToString()) / 100;
                                    return RealValue.ToString();
                                }
                                else
                                {
                                    return "";
                                }
                            }
                            else
                            {
                                return "";
                            }
                        }
                        catch
                        {
                            return "";
                        }
                    }
                    else
                    {
                        return "";
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// 映珍华电子秤解析
        /// </summary>
        /// <returns></returns>
        private string ReturnDataByYZH(string data)
        {
            if (string.IsNullOrEmpty(data)) return "";
            // Spaces are removed first, so the lookbehind can match the "ST," and "GS," prefixes
            // directly against the number.
            data = data.Replace(" ", "");
            int lenth = data.Length;
            //电子秤串口截取值
            string JiequStr = "";
            // After the spaces are removed, the frame needs at least 13 characters, otherwise ""
            // is returned.
            if (lenth >= 13)
            {
                try
                {   //默认全部显示
                    // By default only readings prefixed "ST," then "NT," or "GS," are taken, with
                    // an optional sign and kg after the number. "ST,GS,+001.250kg" yields
                    // "+001.250", kept as text. With the window hidden and StableWeight.Stable
                    // set, a "US," prefix is accepted too.
                    string elecPortDataPattern = @"((?<=(ST),(NT|GS),)(-|\+)?\d+\.?\d+(?=(kg)))";
                    if (HardConfig.OpenWin == ElecOpenWin.Hidden)
                    {
                        //只显示稳定
                        if (HardConfig.StableType == StableWeight.Stable)
                            elecPortDataPattern = @"((?<=(ST|US),(NT|GS),)(-|\+)?\d+\.?\d+(?=(kg)))";
                    }

                    System.Text.RegularExpressions.MatchCollection allMatches = Regex.Matches(data, elecPortDataPattern);
                    if (allMatches != null && allMatches.Count > 0)
                        JiequStr = allMatches[allMatches.Count - 1].Value.ToString().Trim();
                }
                catch
                {
                    JiequStr = "";
                }
            }
            return JiequStr;
        }

        /// <summary>
        /// 映托条码电子秤数据解析
        /// </summary>
        /// <returns></returns>
        private string ReturnDataByYT(string data)
        {
            string ElecValue = "";
            try
            {
                decimal fuhao = 0.000m;
                if (data.Length >= 0)
                {
                    // 去除头部不相关数据的信息，获取全匹配的
                    if (data.Contains("55 AA"))
                    {
                        // Everything before the first "55 AA" is dropped, so tokens are counted
                        // from that header. The fourth token must be "00" or "01", and at least
                        // nine tokens are needed.
                        int pos = data.IndexOf("55 AA");
                        data = data.Substring(pos);
                        string[] elecArry = data.Split(' ');
                        // Tokens 6 to 8 are joined and read as one hexadecimal number, and token 5
                        // picks the sign: "00" is positive, anything else negative. "00 0E F8"
                        // gives 0x000EF8 = 3832, reported as "3.832" after the division by 1000
                        // below.
                        if (elecArry != null && elecArry.Length >= 4 && (elecArry[3] == "00" || elecArry[3] == "01"))
                        {
                            //01表示去皮    减去去皮重 去皮数值 00 00 00
                            if (elecArry.Length >= 9)
                            {
                                ///重量数据 计算值 00 0E F8  0E F8 
                                string valueStr = elecArry[6] + elecArry[7] + elecArry[8];
                                //转换为10进制
                                int Value = Convert.ToInt32(valueStr, 16);
                                //符号位 具体请查看 司马可欣系列  通讯协议相关资料文档
                                if (elecArry[5] == "00")
                                {
                                    ElecValue = Value.ToString();
                                }
                                else
                                {
                                    ElecValue = "-" + Value.ToString();
                                }
                            }
                        }
                    }
                }
                //单位转换  kg
                fuhao = 0.000m;
                if (!string.IsNullOrEmpty(ElecValue))
                {
                    // The integer is divided by 1000, so 3832 becomes "3.832" and a negative frame
                    // "-3.832". Without a matching frame the result is "".
                    fuhao = Convert.ToDecimal(ElecValue) / 1000;
                    return fuhao.ToString();
                }
                else
                    return "";
            }
            catch (Exception ex)
            {
                // Malformed hex tokens or a null input land here, are logged and give "".
                Log.SaveLogByElec($"映托条码秤异常：{ex}");
                return ElecValue = "";
            }
        }

        /// <summary>
        /// 映斯秤数据解析
        /// </summary>
        /// <returns></returns>
        private string ReturnDataByYS(string data)
        {
            // ElecValue starts as "0.00", so input with no non-empty '='-separated segment returns
            // "0.00" rather than "".
            string ElecValue = "0.00";
            bool isPositive = true;
            try
            {
                if (data.Length >= 0)
                {
                    //电子秤数据解析
                    string[] elecArry = data.Trim().Split('=');
                    // Each segment's characters are reversed, so a segment "052.1" reads "1.250".
                    // Later segments overwrite earlier ones, so the last non-empty segment
                    // supplies the value.
                    for (int i = 0; i < elecArry.Length; i++)
                    {
                        if (string.IsNullOrEmpty(elecArry[i].ToString())) continue;
                        char[] TmpCharArry = elecArry[i].ToString().ToCharArray();
                        Array.Reverse(TmpCharArry);
                        ElecValue = new string(TmpCharArry).Trim();
                        // A '-' anywhere in a segment is removed and marks the result negative;
                        // the mark stays for later segments. So a last segment "052.1-" gives
                        // "-1.250".
                        if (ElecValue.Contains("-"))
                        {
                            ElecValue = ElecValue.Replace("-", "");
                            isPositive = false;
                        }
                    }

                    if (!isPositive)
                    {
                        ElecValue = "-" + ElecValue.Trim();
                    }
                    return ElecValue.Trim() ?? "";
                }
                else
                    return "";
            }
            catch
            {
                // A null input throws on Trim and returns "".
                return ElecValue = "";
            }
        }

        /// <summary>
        /// 获取QR电子平板秤的数据
        /// </summary>
        /// <returns></returns>
        public string TakeWeightByLF()
        {
            int r = 0;
            byte[] value = new byte[32];
            string result = "";
            string strData;

            try
            {
                // The LF library fills the 32-byte buffer: byte 0 holds status bits and bytes 1 to
                // 31 hold the weight text.
                r = read_standard_stdcall(value);
                // The status message built in this switch only feeds the debug log. The returned
                // value comes from the buffer below, whatever the return code.
                switch (r)
                {
                    case -2:
                        result = "过载";
                        break;
                    case -1:
                        result = "欠载";
                        break;

                    case 0xF0:
                        result = "成功-----";
                        byte data1 = value[0];
                        // Bit 0 marks a stable reading, bit 1 the zero position and bit 2 a tare.
                        // A status byte 0x05 therefore reads as stable, not at zero, with tare.
                        if ((data1 & 0x01) == 0x01)
                        {
                            result += "稳定";
                        }
                        else
                        {
                            result += "动态";
                        }
                        if ((data1 & 0x02) == 0x02)
                        {
                            result += "零位";
                        }
                        else
                        {
                            result += "非零位";
                        }
                        if ((data1 & 0x04) == 0x04)
                        {
                            result += "有皮重";
                        }
                        else
                        {
                            result += "无皮重";
                        }
                        // The message ends with the same weight bytes that are returned, decoded
                        // with the system default encoding.
                        result += System.Text.Encoding.Default.GetString(value, 1, value.Length - 1);
                        break;

                    default:
                        result = "失败";
                        break;
                }
            }
            catch (Exception ex)
            {
                result = "异常" + ex.Message.ToString();
                WriteLog(false, result);
            }
            if (OpenDebug) { Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 串口 {HardConfig.LinkElecScalePort} 解析数据{result}!"); }
            // Decoded even when the call failed or threw. An untouched buffer decodes to NUL
            // characters, contains no 'P', and so yields "".
            strData = System.Text.Encoding.Default.GetString(value, 1, value.Length - 1);
            //过滤无数据返回
            if (strData.Contains("P"))
            {
                // Text up to the first 'P' is returned untrimmed, so "  1.250P..." yields "
                // 1.250".
                strData = strData.Substring(0, strData.IndexOf("P"));
                return strData;
            }
            return "";
        }

        /// <summary>
        /// 发送清零指令
        /// </summary>
        /// <returns></returns>
        public void SendZeroByLF()
        {
            // The return code is mapped to a message only for the debug log. Nothing is returned,
            // so a refused zero is visible only with OpenDebug on.
            int r = 0;
            string result = "";
            try
            {
                r = send_zero_stdcall();
                switch (r)
                {
                    case -1:
                        result = "异常";
                        break;
                    case -2:
                        result = "数传通讯异常";
                        break;
                    case -3:
                        result = "数传内：语法、逻辑/无法执行、内部函数错误";
                        break;
                    case -8:
                        result = "与 IDNET_Service 连接失败";
                        break;
                    case -9:
                        result = "与 IDNET_Service 数据通讯错误";
                        break;
                    case 0xF0:
                        result = "正常";
                        break;
                    case 0x01:
                        result = "非稳定状态且处于非欠载状态禁止清零";
                        break;
                    case 0x02:
                        result = "负载超出去皮范围";
                        break;
                    case 0x03:
                        result = "过载超出去皮范围";
                        break;
                    default:
                        result = "异常";
                        break;
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            if (OpenDebug) { Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 串口 {HardConfig.LinkElecScalePort}  发送清零指令 {result}!"); }
        }

        /// <summary>
        /// 发送清去皮指令
        /// </summary>
        /// <returns></returns>
        public void ClearTareByLF()
        {
            // As with zeroing, the outcome is mapped to a message that reaches only the debug log.
            int r = 0;
            string result = "";
            byte[] value = new byte[10];
            try
            {
                // The 10-byte buffer is handed to clear_tare_stdcall and is not read afterwards.
                r = clear_tare_stdcall(value);
                switch (r)
                {
                    case -1:
                        result = "IDNET_Service 与串口通讯异常";
                        break;
                    case -2:
                        result = "IDNET_Service 与数传通讯异常";
                        break;
                    case -3:
                        result = "IDNET_Service 与数传语法、逻辑/无法执行、内部函数错误";
                        break;
                    case -8:
                        result = "与 IDNET_Service 连接失败";
                        break;
                    case -9:
                        result = "与 IDNET_Service 数据通讯错误";
                        break;
                    case 0xF0:
                        result = "正常";
                        break;
                    case 0x01:
                        result = "不合法规禁止操作";
                        break;
                    case 0x02:
                        result = "欠载";
                        break;
                    case 0x03:
                        result = "过载超出去皮范围";
                        break;
                    case 0x05:
                        result = "数据处理异常";
                        break;
                    default:
                        result = "异常";
                        break;
                }
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            if (OpenDebug) { Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 串口 {HardConfig.LinkElecScalePort}  发送去皮指令 {result}!"); }
        }

        /// <summary>
        /// 获取天理达服务电子秤数据
        /// </summary>
        /// <returns></returns>
        public string TakeWeightByTldFw()
        {
            int r = 0;
            byte[] value = new byte[32];
            string result = "";
            string strData;

            try
            {
                // Same buffer layout and status bits as TakeWeightByLF, but read through the
                // pos_ad_dll entry point in TLDFreshWay.
                r = TLDFreshWay.read_standard_stdcall(value);
                switch (r)
                {
                    case -2:
                        result = "过载";
                        break;
                    case -1:
                        result = "欠载";
                        break;

                    case 0xF0:
                        result = "成功-----";
                        byte data1 = value[0];
                        if ((data1 & 0x01) == 0x01)
                        {
                            result += "稳定";
                        }
                        else
                        {
                            result += "动态";
                        }
                        if ((data1 & 0x02) == 0x02)
                        {
                            result += "零位";
                        }
                        else
                        {
                            result += "非零位";
                        }
                        if ((data1 & 0x04) == 0x04)
                        {
                            result += "有皮重";
                        }
                        else
                        {
                            result += "无皮重";
                        }
                        result += System.Text.Encoding.Default.GetString(value, 1, value.Length - 1);
                        break;

                    default:
                        result = "失败";
                        break;
                }
            }
            catch (Exception ex)
            {
                result = "TLD2:" + "异常" + ex.Message.ToString();
                WriteLog(false, result);
            }
            strData = System.Text.Encoding.Default.GetString(value, 1, value.Length - 1);
            // The decoded text is logged as a success on every call, before the 'P' check decides
            // whether a value is returned.
            WriteLog(true, strData);
            //过滤无数据返回
            if (strData.Contains("P"))
            {
                strData = strData.Substring(0, strData.IndexOf("P"));
                return strData;
            }
            return "";
        }

        /// <summary>
        /// 发送天理达服务电子秤清零、置零指令
        /// </summary>
        /// <param name="sendType">Zero=0，UnPeel=1</param>
        /// <returns></returns>
        public void TldFwSendClear(SendType sendType)
        {
            int r = 0;
            string result = "";
            try
            {
                // For Zero, the return of send_zero is not inspected and the result is recorded as
                // success.
                if (sendType == SendType.Zero)
                {
                    //返回是-1失败，其他情况没有数据返回，所以默认处理成功
                    TLDFreshWay.send_zero();
                    result = "成功";
                }

                // For UnPeel the clear_tare code is mapped to a message. Any other SendType leaves
                // the result empty.
                if (sendType == SendType.UnPeel)
                {
                    byte[] value = new byte[10];
                    r = TLDFreshWay.clear_tare(value);
                    switch (r)
                    {
                        case -1:
                            result = "IDNET_Service 与串口通讯异常";
                            break;
                        case -2:
                            result = "IDNET_Service 与数传通讯异常";
                            break;
                        case -3:
                            result = "IDNET_Service 与数传语法、逻辑/无法执行、内部函数错误";
                            break;
                        case -8:
                            result = "与 IDNET_Service 连接失败";
                            break;
                        case -9:
                            result = "与 IDNET_Service 数据通讯错误";
                            break;
                        case 0xF0:
                            result = "正常";
                            break;
                        case 0x01:
                            result = "不合法规禁止操作";
                            break;
                        case 0x02:
                            result = "欠载";
                            break;
                        case 0x03:
                            result = "过载超出去皮范围";
                            break;
                        case 0x05:
                            result = "数据处理异常";
                            break;
                        default:
                            result = "异常";
                            break;
                    }
                }
        }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            if (OpenDebug)
            {
                // Every type other than Zero is labelled as the tare command in the log.
                var title = sendType == SendType.Zero ? "置零" : "去皮";
                Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 串口 {HardConfig.LinkElecScalePort}  发送 {title} 指令 {result}!");
            }
        }

        /// <summary>
        /// 读取到重量刷新回调函数
        /// </summary>
        /// <param name="stable">1:表示稳定 0:表示动态</param>
        /// <param name="keyvalue">0:不是KEY键 1:是KEY键</param>
        /// <param name="weight">实时重量</param>
        /// <param name="sunit">单位,kg</param>
        /// <param name="sflag">空重标识,+称重状态  -空台状态</param>
        private void OnShowWeight(int stable, int keyvalue, Double weight, String sunit, String sflag)
        {
            // Called by the native PS1 library. Only the weight is forwarded, formatted by
            // double-to-string conversion with the current culture; the stable, key, unit and flag
            // arguments are ignored.
            TakeWeight?.Invoke(weight + "");
            //LED显示屏显示
            PostLedShowText(weight + "");
        }

        /// <summary>
        /// 文本显示到LED
        /// </summary>
        /// <param name="Test"></param>
        public void PostLedShowText(string Test)
        {
            //下载内容为空直接返回
            if (string.IsNullOrEmpty(Test)) return;
            //判断是否有Led显示屏
            if (HardConfig.IsOpenLed == "1")
            {
                // The current HardConfig is captured together with the text, so the LED thread
                // formats with the settings in force at this moment. A thread is started for each
                // non-empty reading while IsOpenLed is "1".
                LedClassMaster led = new LedClassMaster() { HardConfig = HardConfig, PostTest = Test };
                // PostLedShowTextThread discards a reading whose thread finds another send in
                // progress, so LED updates are skipped rather than queued.
                Thread LedThread = new Thread(PostLedShowTextThread);
                LedThread.Start(led);

            }
        }

        /// <summary>
        /// 初始化Led显示屏
        /// </summary>
        /// <param name="HardConfig"></param>
        /// <returns></returns>
        public bool UpdateLedSetting(HardwareSettingMaster HardConfig)
        {
            try
            {
                int nRet;
                LedPlayer.COMMUNICATIONINFO CommInfo = new LedPlayer.COMMUNICATIONINFO();
                CommInfo.LEDType = 0;
                CommInfo.SendType = 2;

                // 过滤串口字符,取值:3
                if (string.IsNullOrEmpty(HardConfig.LedScalePort))
                {
                    Log.SaveLogByError("LED显示器串口为空！");
                    return false;
                }
                // Non-digits are stripped from the port name, so "COM3" becomes "3". A name with
                // no digits is rejected like an empty one.
                var lednum = Regex.Replace(HardConfig.LedScalePort, @"[^0-9]+", "");
                if (string.IsNullOrEmpty(lednum))
                {
                    Log.SaveLogByError("LED显示器串口为空！");
                    return false;
                }
                CommInfo.Commport = Convert.ToInt32(lednum);
                // LedBaudRate goes through Convert.ToInt32, and a value it cannot convert throws;
                // the catch logs it as a settings error and returns false.
                CommInfo.Baud = Convert.ToInt32(HardConfig.LedBaudRate);
                CommInfo.LedNumber = 1;

                //文本内容设置
                nRet = LedPlayer.LV_SetBasicInfoEx(ref CommInfo, 1, 0, HardConfig.LedWidth, HardConfig.Ledheight);
                // A non-zero code from LV_SetBasicInfoEx is a failure, and LS_GetError turns it
                // into text for the error log.
                if (nRet != 0)
                {
                    string error = LedPlayer.LS_GetError(nRet);
                    Log.SaveLogByError("LED发送错误！" + error);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("Led设置屏参出错！" + ex);
                return false;
            }
        }

        /// <summary>
        /// Sends one formatted weight to the LED. It builds a program sized to the screen with one
        /// text area covering the whole screen, writes the text into it, sends it over the LED
        /// serial port and deletes the program. Any exception is logged and gives false.
        /// </summary>
        public bool PostLedShowText(HardwareSettingMaster HardConfig, string strText)
        {
            try
            {
                int nRet;
                LedPlayer.COMMUNICATIONINFO CommInfo = new LedPlayer.COMMUNICATIONINFO();
                CommInfo.LEDType = 0;
                CommInfo.SendType = 2;

                // 过滤串口字符,取值:3
                if (string.IsNullOrEmpty(HardConfig.LedScalePort))
                {
                    Log.SaveLogByError("LED显示器串口为空！");
                    return false;
                }
                var lednum = Regex.Replace(HardConfig.LedScalePort, @"[^0-9]+", "");
                if (string.IsNullOrEmpty(lednum))
                {
                    Log.SaveLogByError("LED显示器串口为空！");
                    return false;
                }
                CommInfo.Commport = Convert.ToInt32(lednum);
                CommInfo.Baud = Convert.ToInt32(HardConfig.LedBaudRate);
                CommInfo.LedNumber = 1;

                // A program is created for each call, and its handle is passed to every LED call
                // below.
                IntPtr hProgram = LedPlayer.LV_CreateProgramEx(HardConfig.LedWidth, HardConfig.Ledheight, 1, 0, 0);
                //发送节目,第0个图文区，优先级0
                nRet = LedPlayer.LV_AddProgram(hProgram, 0, 0, 1);
                if (nRet != 0)
                {
                    string error = LedPlayer.LS_GetError(nRet);
                    if (OpenDebug) { Log.SaveLogByError("LED发送错误！" + error); }
                    return false;
                }


                LedPlayer.AREARECT AreaRect = new LedPlayer.AREARECT();
                //区域坐标0,0
                AreaRect.left = 0;
                AreaRect.top = 0;
                //区域宽与高
                AreaRect.width = HardConfig.LedWidth;
                AreaRect.height = HardConfig.Ledheight;
                // The same 0 and 1 are passed to the text call below, so both calls address this
                // area.
                LedPlayer.LV_AddImageTextArea(hProgram, 0, 1, ref AreaRect, 1);
                //文本属性控制
                LedPlayer.FONTPROP FontProp = new LedPlayer.FONTPROP();
                FontProp.FontName = "微软雅黑";
                FontProp.FontSize = 9;
                FontProp.FontColor = 0xff;
                FontProp.FontBold = 0;

                LedPlayer.PLAYPROP PlayProp = new LedPlayer.PLAYPROP();
                // Entry effect and speed come from the hardware settings, while the delay value is
                // fixed.
                PlayProp.InStyle = HardConfig.LedStunt;
                PlayProp.DelayTime = 3;
                PlayProp.Speed = HardConfig.LedVelocity;

                //文本内容设置
                decimal.TryParse(strText, out decimal ElecValue);

                //系数*数值*1000 保留3位 LED 由于精度小 保留到克位
                string postValue = decimal.Round(Math.Truncate((HardConfig.LinkElecScaleXS * ElecValue) * 1000) * 0.001m, 3).ToString() + (HardConfig.LinkElecScaleXS == 1 ? "KG" : "斤");
                // Text that fails to parse counts as 0. The weight is multiplied by
                // LinkElecScaleXS, truncated (not rounded) to three decimals, and suffixed "KG"
                // when the factor is 1, otherwise "斤". Factor 2 with "1.2345" gives 2.469, sent as
                // "2.469斤"; factor 1 with "0.5" gives "0.500KG".
                if (OpenDebug) { Log.SaveLogByElec("LED显示屏发送内容:"+ postValue); }
                // The return of the text call is overwritten by the send below, so only LV_Send's
                // code decides the method's result.
                nRet = LedPlayer.LV_AddMultiLineTextToImageTextArea(hProgram, 0, 1, 0, postValue, ref FontProp, ref PlayProp, 0, 1);

                nRet = LedPlayer.LV_Send(ref CommInfo, hProgram);
                // Deleted before the send result is checked, so the program is released after a
                // failed send as well.
                LedPlayer.LV_DeleteProgram(hProgram);

                if (nRet != 0)
                {
                    string error = LedPlayer.LS_GetError(nRet);
                    if (OpenDebug) { Log.SaveLogByError("LED发送错误！" + error); }
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("Led发送内容出错！" + ex);
                return false;
            }
        }
        public void PostLedShowTextThread(object LedMaster)
        {
            // A thread that finds IsDownLeding already set returns without sending, so readings
            // arriving during a send are discarded. lockLed also serialises threads that pass this
            // check at the same moment.
            if (!IsDownLeding)
            {
                lock (lockLed)
                    try
                    {
                        IsDownLeding = true;
                        // Each send waits 200 ms after taking the flag, which limits how often
                        // updates reach the screen.
                        System.Threading.Thread.Sleep(200);
                        LedClassMaster Led = (LedClassMaster)LedMaster;
                        if (Led == null)
                        {
                            return;
                        }
                        // Uses the settings captured when the reading was posted, not the current
                        // HardConfig.
                        PostLedShowText(Led.HardConfig, Led.PostTest);
                        IsDownLeding = false;
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogByError("Led发送内容出错！" + ex);
                        // After an exception the flag is cleared, so later readings can still be
                        // shown.
                        IsDownLeding = false;
                        return;
                    }
            }
        }

        #region P5数据处理

        /// <summary>
        /// 天理达IND231称重数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string TLDDataHandlerIND231(string data)
        {
            // Returns null, not "", when nothing is parsed; AutoReadData passes that null on to
            // TakeWeight.
            string result = null;
            //后续的电子秤继续改进处理，当前老的电子秤测试说无返回前面有数据，因此去掉非02开始的数据
            if (!string.IsNullOrEmpty(data))
            {
                // The data is space-separated hex byte text. It must contain "02" and be at least
                // 50 characters, and everything before the first "02" is cut off so the frame
                // begins at that token.
                if (data.Contains("02") && data.Length >= 50)
                {
                    //解决数据包粘连情况，如果数据中包含02，则截取02位置之后的数据
                    int indexpos = data.IndexOf("02");
                    data = data.Substring(indexpos);

                    string[] arr = data.Split(new string[] { " ", "\n\r" }, StringSplitOptions.None);
                    // At least 17 tokens are required. Index 1 carries the decimal-point code, and
                    // indexes 4 to 9 carry the six weight digits.
                    if (arr.Length >= 17)
                    {
                        try
                        {
                            int len = 0;
                            //计数类型
                            byte numType1 = System.Convert.ToByte("0x" + arr[1], 16);
                            string numType = System.Convert.ToString(numType1, 2);
                            // The byte from token 1 is written in binary and left-padded to eight
                            // characters. So "25" (37) becomes "00100101", and its last three
                            // characters "101" select the scaling.
                            len = 8 - numType.Length;
                            if (len > 0)
                            {
                                for (int i = 0; i < len; i++)
                                {
                                    numType = "0" + numType;
                                }
                            }
                            byte TDL2numType = System.Convert.ToByte("0x" + arr[2], 16);
                            string TDL2numTypeStr = System.Convert.ToString(TDL2numType, 2);
                            len = 8 - TDL2numTypeStr.Length;
                            if (len > 0)
                            {
                                for (int i = 0; i < len; i++)
                                {
                                    TDL2numTypeStr = "0" + TDL2numTypeStr;
                                }
                            }
                            byte valueType1 = System.Convert.ToByte("0x" + arr[3], 16);
                            string valueType = System.Convert.ToString(valueType1, 2);
                            len = 8 - valueType.Length;
                            if (len > 0)
                            {
                                for (int i = 0; i < len; i++)
                                {
                                    valueType = "0" + valueType;
                                }
                            }
                            string valInt = "";
                            for (int i = 4; i < 10; i++)
                            {
                                // Each weight token contributes only its last character, so tokens
                                // "30 30 31 32 33 34" give "001234".
                                valInt += arr[i].Substring(arr[i].Length - 1, 1);
                            }
                            string valRemainder = "";
                            for (int i = 10; i < 16; i++)
                            {
                                valRemainder += arr[i].Substring(arr[i].Length - 1, 1);
                            }
                            // The three low bits choose the scaling through GetTLDIND231NumType.
                            // "101" maps to 3, so "001234" becomes 1234 / 1000, formatted "1.234".
                            // Code 0 keeps the integer, codes 1 and 2 divide by 10 and 100, and
                            // code 5 or an unmapped code falls through to the same division by
                            // 1000.
                            int TLDValueType = GetTLDIND231NumType(numType.Substring(numType.Length - 3, 3));
                            if (TLDValueType == -2)
                            {
                                decimal val = System.Convert.ToDecimal(valInt);
                                // Negative codes append zeros instead of dividing: with code -2
                                // "001234" becomes "123400", and with -1 it becomes "12340".
                                valInt = System.Convert.ToDecimal(val).ToString() + "00";
                            }
                            else if (TLDValueType == -1)
                            {
                                decimal val = System.Convert.ToDecimal(valInt);
                                valInt = System.Convert.ToDecimal(val).ToString() + "0";
                            }
                            else if (TLDValueType == 0)
                            {
                                valInt = System.Convert.ToDecimal(valInt).ToString();
                            }
                            else if (TLDValueType == 1)
                            {
                                decimal val = System.Convert.ToDecimal(valInt);
                                // Code 1 divides by 10 and always shows one decimal, so 1234 gives
                                // "123.4".
                                valInt = System.Convert.ToDecimal(val / 10).ToString("####0.0");
                            }
                            else if (TLDValueType == 2)
                            {
                                decimal val = System.Convert.ToDecimal(valInt);
                                // Code 2 divides by 100, so 1234 gives "12.34".
                                valInt = System.Convert.ToDecimal(val / 100).ToString("###0.#0");
                            }
                            else if (TLDValueType == 3)
                            {
                                decimal val = System.Convert.ToDecimal(valInt);
                                valInt = System.Convert.ToDecimal(val / 1000).ToString("##0.##0");
                            }
                            else if (TLDValueType == 4)
                            {
                                decimal val = System.Convert.ToDecimal(valInt);
                                // Type 4 divides by 10000, and the format always shows five
                                // decimals, so 1234 gives "0.12340".
                                valInt = System.Convert.ToDecimal(val / 10000).ToString("0.####0");
                            }
                            else
                            {   //默认除以1000 ;
                                decimal val = System.Convert.ToDecimal(valInt);
                                valInt = System.Convert.ToDecimal(val / 1000).ToString("##0.##0");
                            }
                            result = valInt;
                        }
                        catch (Exception)
                        {

                            // Any conversion failure, such as a token that is not hex or a token
                            // shorter than expected, gives null.
                            result = null;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 获取天理达IND231计数类型
        /// </summary>
        /// <param name="Type"></param>
        /// <returns></returns>
        private int GetTLDIND231NumType(string Type)
        {
            // Maps the codes "000" through "111" in order to -2 through 5; any other string maps
            // to 3.
            if (Type == "000")
            {
                return -2;
            }
            else if (Type == "001")
            {
                return -1;
            }
            else if (Type == "010")
            {
                return 0;
            }
            else if (Type == "011")
            {
                return 1;
            }
            else if (Type == "100")
            {
                return 2;
            }
            else if (Type == "101")
            {
                return 3;
            }
            else if (Type == "110")
            {
                return 4;
            }
            else if (Type == "111")
            {
                return 5;
            }
            else
            {
                return 3;
            }
        }
        #endregion
        /// <summary>
        /// Takes the text between the status character at index 0 and the first 'P'. "1  1.234P"
        /// has 'P' at index 8, so Substring(1, 7) gives "  1.234", which trims and parses to 1.234.
        /// </summary>
        private string GetZkytResult(string tmpData)
        {
            //电子秤数据值
            string ElecValue = "0.000";
            try
            {
                // IndexOf("P") - 1 is the length from index 1 to just before 'P'. Without a 'P'
                // the length is negative, Substring throws, and the result is "0.000".
                int pos = tmpData.IndexOf("P") - 1;
                string weightText = tmpData.Substring(1, pos).Trim();
                if (OpenDebug) { Log.SaveLogByElec($"截取后数据：{tmpData}"); }
                decimal value = 0.000m;
                // Text that does not parse leaves value at 0 and returns "0". The result is never
                // empty, so a ZKYT frame that passes the status check is always reported, possibly
                // as zero.
                decimal.TryParse(weightText.ToString(), out value);
                ElecValue = value.ToString();

            }
            catch
            {
                ElecValue = "0.000";
            }

            return ElecValue;
        }

        /// <summary>
        /// 发送去皮及置零清空指令     应答模式
        /// </summary>
        public void SendElecCmd(SendType sendtype)
        {
            // Without settings nothing is sent and nothing is logged.
            if (HardConfig != null)
            {
                SerialPorts.S_SP sp = SerialPorts.GetInstance().InitSerialPort(HardConfig.LinkElecScaleBaudRate, HardConfig.BrandType);
                try
                {
                    if (OpenDebug) { Log.SaveLogByElec($"准备打开电子秤端口：{HardConfig.LinkElecScalePort} { System.DateTime.Now}"); }

                    //电子秤打开状态
                    bool ElecOpenFlag = false;
                    try
                    {
                        // Only brands served by the serial wrapper open their port here. ZKYT, LF,
                        // TLDFW and PS1_DJ are treated as open without a call and use their native
                        // functions below.
                        if (HardConfig.BrandType != ElecBrandType.ZKYT && HardConfig.BrandType != ElecBrandType.LF && HardConfig.BrandType != ElecBrandType.TLDFW 
                            && HardConfig.BrandType != ElecBrandType.PS1_DJ)
                            ElecOpenFlag = SerialPorts.GetInstance().OpenPort(HardConfig.LinkElecScalePort, sp);
                        else
                            ElecOpenFlag = true;
                    }
                    catch
                    {
                        ElecOpenFlag = false;
                    }
                    if (ElecOpenFlag)
                    {
                        if (OpenDebug) { Log.SaveLogByElec($"电子秤端口：{HardConfig.LinkElecScalePort}已经打开，准备向电子秤端口：{HardConfig.LinkElecScalePort}发送指令 {System.DateTime.Now}"); }

                        // SendType.Stable does not zero or tare. It writes the four setup frames
                        // abRunMode, abOutFormat, abOutType and abOutSpeed, in that order, through
                        // the serial wrapper.
                        if (sendtype != SendType.Stable)
                        {
                            // 中科拥涛电子秤发送命令处理
                            if (HardConfig.BrandType == ElecBrandType.ZKYT)
                            {
                                if (ElecOpenFlag)
                                {
                                    try
                                    {
                                        if (sendtype == SendType.Zero)
                                        {
                                            // Uses the ZKYT import declared on WeightHelper; 0xF0
                                            // means success, and only the log records the outcome.
                                            if (send_zero() == 0xF0)
                                                Log.SaveLogByElec("中科英泰计价秤置零成功！");
                                            else
                                                Log.SaveLogByElec("中科英泰计价秤置零失败！");
                                        }
                                        else
                                        {
                                            // Any type other than Zero, including UnPeel, sends a
                                            // tare here with a fresh 20-byte buffer.
                                            byte[] buf = new byte[20];
                                            if (send_tare(buf) == 0xF0)
                                                Log.SaveLogByElec("中科英泰计价秤去皮成功！");
                                            else
                                                Log.SaveLogByElec("中科英泰计价秤去皮失败！");
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                            else if (HardConfig.BrandType == ElecBrandType.LF)
                            {
                                //切换为Dll直接处理
                                if (sendtype == SendType.Zero) SendZeroByLF();
                                if (sendtype == SendType.UnPeel) ClearTareByLF();
                            }
                            else if (HardConfig.BrandType == ElecBrandType.TLDFW)
                            {
                                //切换为Dll直接处理
                                TldFwSendClear(sendtype);
                            }
                            else if (HardConfig.BrandType == ElecBrandType.PS1_DJ)
                            {
                                //切换为动态库直接处理
                                if (sendtype == SendType.Zero)
                                {
                                    // The booleans returned by ClearZero and Peelskin are not
                                    // checked, so PS1 failures leave no trace.
                                    ClearZero();
                                }
                                if (sendtype == SendType.UnPeel)
                                {
                                    Peelskin();
                                }
                            }
                            else
                            {
                                // Other serial brands get their frame from SendCmd, which returns
                                // null for brands and send types it does not map.
                                SerialPorts.GetInstance().SendData(SendCmd(sendtype));
                            }
                        }
                        else
                        {  // 稳定
                            if (HardConfig.ChannelType == LinkChannelType.GPS)
                            {
                                SerialPorts.GetInstance().SendData(abRunMode);
                                SerialPorts.GetInstance().SendData(abOutFormat);
                                SerialPorts.GetInstance().SendData(abOutType);
                                SerialPorts.GetInstance().SendData(abOutSpeed);
                            }
                            else
                            {
                                SerialPorts.GetInstance().SendData(abRunMode);
                                SerialPorts.GetInstance().SendData(abOutFormat);
                                SerialPorts.GetInstance().SendData(abOutType);
                                SerialPorts.GetInstance().SendData(abOutSpeed);
                            }
                        }

                        if (OpenDebug) { Log.SaveLogByElec($"成功向电子秤端口：{HardConfig.LinkElecScalePort}发送指令"); }
                    }
                    else
                    {
                        // A failed open only writes this log line, and no command is sent.
                        string strHint = HardConfig.LinkElecScalePort + "端口被占用或者未打开正确的端口：" + System.DateTime.Now;

                        Log.SaveLogByElec(strHint);
                    }
                }
                catch (System.Exception ex)
                {
                    Log.SaveLogByElec(ex.Message);
                }
            }
        }

        /// <summary>
        /// 根据类型 获取写指令
        /// </summary>
        /// <returns></returns>
        private byte[] GetWriteCmd()
        {
            // DH's frame is the default, so any polled brand other than TLD, TLD3211 and YT
            // receives it.
            byte[] cmd = dhWriteCmd;
            if (HardConfig.BrandType == ElecBrandType.TLD)
                cmd = TldWriteCmd;

            if (HardConfig.BrandType == ElecBrandType.TLD3211)
                cmd = TldACSSY3211Cmd;

            if (HardConfig.BrandType == ElecBrandType.YT)
                cmd = YtWriteCmd;
            return cmd;
        }

        /// <summary>
        /// 向电子秤发送指令
        /// </summary>
        /// <param name="sendtype"></param>
        /// <returns></returns>
        private byte[] SendCmd(SendType sendtype)
        {
            // Returns null unless the brand is DG, KAIJIA_DG, YZH or TLD and the type is Zero or
            // UnPeel. DG and KAIJIA_DG share the stored djResetCmd and djMoveCmd arrays, while YZH
            // and TLD get new arrays on each call.
            byte[] cmd = null;
            if (HardConfig.BrandType == ElecBrandType.DG || HardConfig.BrandType == ElecBrandType.KAIJIA_DG)
            {  //判断电子秤类型
                #region 设置命令
                if (sendtype == SendType.Zero) cmd = djResetCmd;
                else if (sendtype == SendType.UnPeel) cmd = djMoveCmd;
                #endregion
            }

            if (HardConfig.BrandType == ElecBrandType.YZH)
            {
                if (sendtype == SendType.Zero)
                    cmd = new byte[] { 0x01, 0x25, 0xFF, 0x0D };
                else if (sendtype == SendType.UnPeel)
                    cmd = new byte[] { 0x01, 0x25, 0xEF, 0x0D };
            }

            if (HardConfig.BrandType == ElecBrandType.TLD)
            {
                if (sendtype == SendType.Zero)
                    cmd = new byte[] { 0x31, 0x31 };
                else if (sendtype == SendType.UnPeel)
                    cmd = new byte[] { 0x31, 0x32 };
            }

            return cmd;
        }

        /// <summary>
        /// 日志详情输出
        /// </summary>
        /// <param name="parsedOk"></param>
        /// <param name="result"></param>
        private void WriteLog(bool parsedOk, string result)
        {
            // Writes only when OpenDebug is on; parsedOk only picks the success or failure word in
            // the message.
            if (OpenDebug) { Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 串口 {HardConfig.LinkElecScalePort} 解析数据{result} : {(parsedOk ? "成功" : "失败")}!"); }
        }

        #endregion

    }
}
