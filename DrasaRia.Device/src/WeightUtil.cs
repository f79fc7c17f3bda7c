/*
 * Reads weights from many brands of electronic scale and hands each reading to listeners through
 * the TakeWeight event and, when enabled, to an LED display. GetWeightData stores the hardware
 * settings. For DHQ it hooks the DJElecDll callback ShowWeight and returns without a thread. For
 * other brands it starts a thread running ReadWeightData, which opens the link for the brand and
 * loops over AutoReadData or AskReadData until StopReadWeightDataThread clears _keepReading. The
 * read methods fetch raw text through SerialPortUtil or a vendor library, pass it to a
 * brand-specific decoder that returns a weight string, then raise TakeWeight and update the LED.
 * SendElecCmd sends zero, tare or setup commands through the same brand switch, with frames from
 * SendCmd. StopReadWeightDataThread and the read methods use HardConfig without a null check, so
 * it must be set first; SendElecCmd does nothing while it is null.
 */
using DrasaRia.Common;
using DrasaRia.Device.LED;
using DrasaRia.Device.Weight;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace DrasaRia.Device
{
    /// <summary>
    /// 获取电子秤重量
    /// </summary>
    public class WeightUtil
    {
        #region 中科英泰DLL
        /// <summary>
        /// Native scale library used only for ZKYT scales. It is opened by COM number and closed
        /// with CloseADCom when reading stops.
        /// </summary>
        public const string zkytlibdll = @"POSDLL.dll";

        /// <summary>
        /// Takes the COM number as an integer, not the port name. ReadWeightData parses the number
        /// out of LinkElecScalePort and uses this bool result as IsOpen.
        /// </summary>
        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern bool OpenADCom(int com, int baudrate);

        /// <summary>
        /// Fills the caller's buffer. AskReadData passes the one 16-byte buffer made in
        /// ReadWeightData, so every pass overwrites the same array, and the buffer is decoded as
        /// text only when the result is 240.
        /// </summary>
        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int read_standard(byte[] buf);

        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int send_other(string buf);

        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int send_parameter15kg();

        /// <summary>
        /// Called by SendElecCmd for every ZKYT command type other than Zero, with a fresh 20-byte
        /// buffer. Its outcome is only written to the log.
        /// </summary>
        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int send_tare(byte[] buf);

        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int send_ytare(string buf);

        /// <summary>
        /// Called by SendElecCmd for ZKYT zeroing. A result of 240 is logged as success and any
        /// other value as failure.
        /// </summary>
        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern int send_zero();

        /// <summary>
        /// Called by StopReadWeightDataThread for ZKYT instead of closing a serial port.
        /// </summary>
        [DllImport(zkytlibdll, CallingConvention = CallingConvention.Cdecl)]
        public static extern void CloseADCom();
        #endregion

        /// <summary>
        /// Matches a weight of two integer digits and three decimals, either led by whitespace or
        /// by a minus sign. Examples: " 12.345" and "-12.345".
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex RegexAB = new System.Text.RegularExpressions.Regex(@"((\s+\d{2}\.\d{3})|(\-\d{2}\.\d{3}))", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        /// <summary>
        /// Shortest reply treated as a weight in the generic ask-reply branch. Replies of 8 or more
        /// characters are also needed before a substring is cut.
        /// </summary>
        private static readonly int dhDataLen = 5;
        /// <summary>
        /// Shortest reply handled for TLDNongFu and ACSSY3211 scales in ask-reply mode.
        /// </summary>
        private static readonly int TldDataLen = 21;
        /// <summary>
        /// Shortest ZKYT reply that is parsed. It also matches the 16-byte buffer passed to
        /// read_standard.
        /// </summary>
        private static readonly int zkytDataLen = 16;

        /// <summary>
        /// 是否正确读取电子秤
        /// </summary>
        public event System.Action<string, string> TakeWeight;

        /// <summary>
        /// 读取电子秤速度
        /// </summary>
        public int TimeInterval { get; set; } = 100;

        /// <summary>
        /// Set once the ACSSY3211 request has been sent over the network channel, so it is not sent
        /// again. StopReadWeightDataThread clears it so a reconnect sends it once more.
        /// </summary>
        public bool SendFlagBy3211 { get; set; }

        /// <summary>
        /// Static, so the DJPS1 weight callback is registered once per process, not once per loop
        /// pass or per instance.
        /// </summary>
        public static bool IsDJPS1Weight { get; set; } = false;

        /// <summary>
        /// 硬件设置
        /// </summary>

        public HardwareSettingMaster HardConfig { get; set; }

        /// <summary>
        /// Keeps the delegate handed to DJElecDll in a field so it stays referenced while the
        /// native side may still call it. A delegate held only by unmanaged code can be collected
        /// by the garbage collector.
        /// </summary>
        private DJElecDll.TakeWeight GetWeight;

        /// <summary>
        /// Marks that a vendor driver connection was created, for DJPS1 via CreateComm and for DHQ
        /// via __Open. This lets a later call close or skip re-creating it.
        /// </summary>
        public bool IsCreateComm = false;

        /// <summary>
        /// Background loop started by GetWeightData. A new one starts only when none exists or the
        /// previous one has stopped.
        /// </summary>
        private Thread _readThread;
        /// <summary>
        /// Cleared by StopReadWeightDataThread. The loop checks it once per pass, so the current
        /// read finishes before the thread ends.
        /// </summary>
        private bool _keepReading;

        /// <summary>
        /// Backing field for GetInstance. No constructor is declared, so code can also create
        /// separate instances with new, and those do not replace this one.
        /// </summary>
        private static WeightUtil instance;
        /// <summary>
        /// Static lock and flag shared by every instance, so only one read pass runs at a time
        /// across the process.
        /// </summary>
        private static readonly object lockObject = new object();
        private static bool readingData = false;

        /// <summary>
        /// 打开debug调试日志
        /// </summary>
        public static bool OpenDebug { get; set; }

        /// <summary>
        /// Returns the shared instance, creating it on the first call.
        /// </summary>
        public static WeightUtil GetInstance()
        {
            if (instance == null)
            {
                instance = new WeightUtil();
            }

            return instance;
        }

        /// <summary>
        /// 获取电子秤重量
        /// </summary>
        /// <param name="hardConfig"></param>
        /// <returns></returns>
        public string GetWeightData(HardwareSettingMaster hardConfig)
        {
            // The settings object is a reference type, because later code assigns its properties
            // through HardConfig. Later changes to it are therefore seen by every method,
            // including the transfer-type overrides that ReadWeightData makes for ZKYT and
            // LiangFu.
            this.HardConfig = hardConfig;

            // Intervals of 200 ms or less fall back to 100 ms. For example, 150 gives 100 and 300
            // stays 300.
            TimeInterval = hardConfig.LinkElecTimeInterval <= 200 ? 100 : hardConfig.LinkElecTimeInterval;

            // With the scale link turned off, only the DHQ driver connections are closed, and no
            // thread is started. Close failures are ignored because the driver may never have been
            // opened.
            if (!HardConfig.LinkElecScale)
            {
                // Only the DHQ brands hold a DJElecDll connection, so they are the only ones
                // closed when the link is off. A read thread that is already running is not
                // stopped here; StopReadWeightDataThread does that.
                if (HardConfig.BrandType == ElecBrandType.DHQ || HardConfig.BrandType == ElecBrandType.DHQIND231)
                {
                    try
                    {
                        DJElecDll.__Close();
                    }
                    catch
                    {

                    }
                }
                // Every return from this method is an empty string. Weights reach callers only
                // through TakeWeight, from the read thread or a driver callback.
                return "";
            }

            // Builds the serial settings for the configured baud rate and brand before any
            // brand-specific branch. The read thread uses them later.
            var s_sp = SerialPortUtil.GetInstance().InitSerialPort(HardConfig.LinkElecScaleBaudRate, HardConfig.BrandType);

            if (HardConfig.BrandType == ElecBrandType.DJPS1)
            {
                // The DJPS1 driver file must be in the startup folder before CreateComm loads it.
                CopyDJPS1DllFile();
                // IsCreateComm is per instance and StopReadWeightDataThread does not clear it.
                // CreateComm therefore runs at most once for this object while IsCreateComm stays
                // true.
                if (!IsCreateComm)
                {
                    DJPS1Dll.CreateComm();
                    IsCreateComm = true;
                }
            }


            if (HardConfig.BrandType == ElecBrandType.DHQ)
            {
                // Closes an earlier DHQ connection before registering the callback and reopening,
                // so repeated calls do not stack open connections.
                if (IsCreateComm)
                {
                    DJElecDll.__Close();
                }
                GetWeight = ShowWeight;
                DJElecDll.__SetCallBackFunc("IS1INFO", GetWeight);
                // DHQ returns here: weights come from ShowWeight through the driver callback, so
                // no read thread is started.
                IsCreateComm = DJElecDll.__Open(HardConfig.LinkElecScalePort, HardConfig.LinkElecScaleBaudRate);
                // IsCreateComm now holds __Open's result. A false value makes the next call skip
                // __Close and go straight to registering and reopening.
                return "";
            }
            else
            {
                if (HardConfig.BrandType == ElecBrandType.DHQIND231)
                {
                    try
                    {
                        // DHQIND231 is read over the plain port by the thread, so any DJElecDll
                        // connection left open from DHQ use is closed first. Errors are ignored.
                        DJElecDll.__Close();
                    }
                    catch
                    {

                    }
                }
            }

            // A thread is started only if none exists or the last one has ended. This prevents two
            // loops from reading the same port.
            if (_readThread == null || (_readThread != null && _readThread.ThreadState == ThreadState.Stopped))
            {
                if (OpenDebug)
                {
                    Log.SaveLogByElec("电子秤读取线程开启");
                }
                // The flag is set before the thread starts, so the loop's first check sees true. A
                // thread created this way is a foreground thread by default, so a running loop
                // keeps the process alive until _keepReading is cleared.
                _keepReading = true;
                // The serial settings are captured by the closure and used to open the port on the
                // new thread.
                _readThread = new Thread(() => ReadWeightData(s_sp));
                _readThread.Start();
            }

            return "";
        }

        /// <summary>
        /// Runs on the read thread. It opens the link for the configured brand, then polls in auto
        /// or ask-reply mode until _keepReading is cleared. If opening fails, the thread ends
        /// without reading.
        /// </summary>
        private void ReadWeightData(SerialPortUtil.S_SP s_sp)
        {

            if (OpenDebug)
            {
                Log.SaveLogByElec("准备打开电子秤端口：" + HardConfig.LinkElecScalePort + " " + DateTime.Now);
            }

            // IsOpen decides whether the loop runs at all. Each brand branch below sets it from
            // its own open call, or sets it to true when the brand is read through a vendor
            // library and no port is opened here.
            bool IsOpen = false;

            try
            {
                // TLDFreshWay, LiangFu and SG are read through their vendor libraries, so no port
                // is opened here and the link is assumed open.
                if (HardConfig.BrandType != ElecBrandType.TLDFreshWay)
                {
                    // For ZKYT, a port name without an 'M' leaves a single part after Split.
                    // Indexing [1] then throws, and the catch below treats the link as closed.
                    if (HardConfig.BrandType == ElecBrandType.ZKYT)
                    {
                        // ZKYT only supports request and reply, so the transfer type is forced
                        // regardless of the setting.
                        HardConfig.LinkElecScaleTransType = "ASK";
                        // The COM number is taken from the text after 'M' in the port name. For
                        // example, "COM3" gives 3.
                        IsOpen = OpenADCom(int.Parse(HardConfig.LinkElecScalePort.Split('M')[1]), HardConfig.LinkElecScaleBaudRate);
                    }
                    else
                    {
                        if (HardConfig.BrandType == ElecBrandType.LiangFu)
                        {
                            // LiangFu is polled through its library in auto mode, so the transfer
                            // type is forced to AUTO.
                            HardConfig.LinkElecScaleTransType = "AUTO";
                            IsOpen = true;
                        }
                        else
                        {
                            // DJPS1 opens its port through DJPS1Dll. GetWeightData has already
                            // copied the driver file and run CreateComm before this thread starts.
                            if (HardConfig.BrandType == ElecBrandType.DJPS1)
                            {
                                IsOpen = DJPS1Dll.openport(HardConfig.LinkElecScalePort, HardConfig.LinkElecScaleBaudRate);
                            }
                            else
                            {
                                if (HardConfig.BrandType == ElecBrandType.BLS)
                                {
                                    // A non-zero result from BLS initialisation ends the thread
                                    // without reading.
                                    int iRet = BLSDll.InitScale(new StringBuilder(1024));
                                    if (iRet != 0)
                                    {
                                        return;
                                    }
                                    IsOpen = true;
                                }
                                else
                                {
                                    // SG is read through SGElecDll in GetWeightBySG, so nothing is
                                    // opened here.
                                    if (HardConfig.BrandType == ElecBrandType.SG)
                                    {
                                        IsOpen = true;
                                    }
                                    else
                                    {
                                        // All remaining brands open the port by name. COM uses
                                        // OpenSerialPort and any other channel type uses
                                        // OpenPortByNew; SendElecCmd and StopReadWeightDataThread
                                        // make the same split when they open or close.
                                        if (HardConfig.ChannelType == LinkChannelType.COM)
                                        {
                                            IsOpen = SerialPortUtil.GetInstance().OpenSerialPort(HardConfig.LinkElecScalePort, s_sp);
                                        }
                                        else
                                        {
                                            IsOpen = SerialPortUtil.GetInstance().OpenPortByNew(HardConfig.LinkElecScalePort, s_sp);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    IsOpen = true;
                }

                if (OpenDebug && IsOpen)
                {
                    Log.SaveLogByElec("电子秤端口：" + HardConfig.LinkElecScalePort + "已经打开");
                }
            }
            catch
            {
                // Any exception while opening is treated as a closed link, and the thread then
                // returns.
                IsOpen = false;
                // This failure message is written even when OpenDebug is off, unlike the other
                // open messages in this method.
                Log.SaveLogByElec("电子秤端口：" + HardConfig.LinkElecScalePort + "未能正常打开");
            }



            // readData is passed by value into the read methods, which assign only their own
            // copies. It is therefore still empty at the start of every pass.
            var readData = string.Empty;

            // One 16-byte buffer serves every ZKYT read for the life of this thread.
            var buf = new byte[16];

            if (!IsOpen)
            {
                return;
            }

            // Each pass takes the shared lock. The readingData flag skips a pass if another reader
            // is still inside, so reads never overlap.
            while (_keepReading)
            {
                // The read methods sleep inside this lock. A pass therefore holds the lock through
                // its whole wait and read, and any other instance's loop blocks here for that
                // time.
                lock (lockObject)
                {
                    if (!readingData)
                    {
                        readingData = true;

                        if (HardConfig.TransType == TransType.Auto)
                        {
                            // Mode is chosen by HardConfig.TransType on every pass.
                            // LinkElecScaleTransType, which is set above for ZKYT and LiangFu, is
                            // a different setting.
                            AutoReadData(readData, IsOpen);
                        }
                        else
                        {
                            // The same buffer is passed on every pass, and only the ZKYT branch of
                            // AskReadData uses it.
                            AskReadData(readData, IsOpen, buf);
                        }
                        readingData = false;
                    }

                }
            }
        }

        /// <summary>
        /// 自动传送数据
        /// </summary>
        /// <param name="readData"></param>
        /// <param name="isOpen"></param>
        private void AutoReadData(string readData, bool isOpen)
        {
            // Within this class only ReadWeightData calls this method, and it returns before the
            // loop when the link is not open. From there, this branch always runs and the else
            // branch does not.
            if (isOpen)
            {
                //电子秤发送较快，时间太短没时间接收
                if (HardConfig.BrandType == ElecBrandType.YTSM)
                {
                    // YTSM uses a fixed 120 ms wait instead of TimeInterval.
                    Thread.Sleep(120);
                }
                else
                {
                    // TimeInterval is normally the value GetWeightData set, which is at least 100
                    // ms after its clamp.
                    Thread.Sleep(TimeInterval);
                }

                // result is what listeners receive. changeData is the second event argument and
                // stays empty except when the BLS or DHQIND231 decoders fill it.
                string result = "";
                string changeData = "";

                // SG, LiangFu and TLDFreshWay get a finished weight string straight from their
                // libraries. They skip the raw-text decoding below, which sits inside the last
                // else branch.
                if (HardConfig.BrandType == ElecBrandType.SG)
                {
                    result = GetWeightBySG();
                }
                else if (HardConfig.BrandType == ElecBrandType.LiangFu)
                {
                    result = TakeWeightByLF();
                }
                else
                {
                    if (HardConfig.BrandType == ElecBrandType.TLDFreshWay)
                    {
                        result = ReturnWeightTLDFW();
                    }
                    else
                    {
                        if (HardConfig.BrandType == ElecBrandType.YTSM)
                        {
                            // YTSM and TLDIND231 have their own SerialPortUtil read methods. Their
                            // text is decoded below by ReturnDataByYT and TLDDataHandlerIND231.
                            readData = SerialPortUtil.GetInstance().ReadDataYT();
                        }
                        else
                        {
                            if (HardConfig.BrandType == ElecBrandType.TLDIND231)
                            {
                                readData = SerialPortUtil.GetInstance().ReturnReadDataTLDIND231();
                            }
                            else
                            {
                                if (HardConfig.BrandType == ElecBrandType.DJPS1)
                                {
                                    try
                                    {
                                        // DJPS1 pushes weights through its own callback to
                                        // OnShowWeight. The callback is registered once, and the
                                        // pass returns without raising TakeWeight so no empty
                                        // weight is reported.
                                        if (!IsDJPS1Weight)
                                        {
                                            // The delegate is stored in a DJPS1Dll field so it
                                            // stays referenced while the native library holds it.
                                            DJPS1Dll.fOnShowWeight = new DJPS1Dll.TOnShowWeight(OnShowWeight);

                                            DJPS1Dll.IniOnShowWeight(DJPS1Dll.fOnShowWeight);

                                            IsDJPS1Weight = true;
                                        }
                                        return;
                                    }
                                    catch (Exception ex)
                                    {
                                        // If registration throws, IsDJPS1Weight stays false, so
                                        // the next pass tries again. This pass falls through with
                                        // empty readData and raises TakeWeight with an empty
                                        // weight.
                                        Log.SaveLogByElec("DJPS1获取重量报错:" + ex);
                                    }
                                }
                                else if (HardConfig.BrandType == ElecBrandType.BLS)
                                {
                                    // BLS fills changeData with its stable state, which is passed
                                    // on as the second TakeWeight argument.
                                    result = BLSReadData(out changeData);
                                }
                                else
                                {
                                    // On COM the port name selects the port, and on Tel the read
                                    // call takes no port name. Any other channel type leaves
                                    // readData empty, so the pass reports an empty weight.
                                    if (HardConfig.ChannelType == LinkChannelType.COM)
                                    {
                                        readData = SerialPortUtil.GetInstance().ReadData(HardConfig.LinkElecScalePort);
                                    }
                                    if (HardConfig.ChannelType == LinkChannelType.Tel)
                                    {
                                        readData = SerialPortUtil.GetInstance().ReadData();
                                    }
                                }
                            }
                        }

                        if (OpenDebug)
                        {
                            DrasaRia.TLog.Log.SaveLogByElec("串口" + HardConfig.LinkElecScalePort + "返回原始数据:" + readData + "并开始解析");
                        }
                        // Only brands that returned raw text reach this decoding. Brands with no
                        // matching decoder here leave result empty.
                        if (!string.IsNullOrEmpty(readData))
                        {
                            if (HardConfig.BrandType == ElecBrandType.DHQIND231)
                            {
                                // DHQIND231 is the only decoder that also yields a second value,
                                // taken from the text before the weight.
                                result = ReturnDataByAB(readData, out changeData);
                            }

                            // DH and DHQA share one decoder, which differs between them only in
                            // the accepted token length and the divisor.
                            if (HardConfig.BrandType == ElecBrandType.DH || HardConfig.BrandType == ElecBrandType.DHQA)
                            {
                                result = ReturnDataByDH(readData, HardConfig.BrandType);
                            }

                            if (HardConfig.BrandType == ElecBrandType.YZH)
                            {
                                result = ReturnDataByYZH(readData);
                            }

                            if (HardConfig.BrandType == ElecBrandType.YTSM)
                            {
                                result = ReturnDataByYT(readData);
                            }
                            if (HardConfig.BrandType == ElecBrandType.YS)
                            {
                                result = ReturnDataByYS(readData);
                            }

                            if (HardConfig.BrandType == ElecBrandType.TLDIND231)
                            {
                                result = TLDDataHandlerIND231(readData);
                            }
                            if (HardConfig.BrandType == ElecBrandType.DJPS1)
                            {
                                result = ReturnWeightDJPS1(readData);
                            }

                            if (HardConfig.BrandType == ElecBrandType.HH)
                            {
                                result = YHDataHandler(readData);
                            }

                            if (OpenDebug)
                            {
                                DrasaRia.TLog.Log.SaveLogByElec("成功解析数据为:" + result + "\r\n");
                            }
                        }
                        else
                        {
                            if (OpenDebug)
                            {
                                DrasaRia.TLog.Log.SaveLogByElec("串口" + HardConfig.LinkElecScalePort + "返回空数据,解析失败!");
                            }
                        }
                    }
                }

                // Raised on every pass, with an empty weight when nothing was decoded, so
                // listeners can clear their display. The LED is skipped for empty text.
                TakeWeight?.Invoke(result, changeData);

                // The LED gets the same text as listeners, through a new thread that
                // PostLedShowText starts. An empty result is skipped there.
                PostLedShowText(result);
            }
            else
            {
                if (OpenDebug)
                {
                    DrasaRia.TLog.Log.SaveLogByElec(HardConfig.LinkElecScalePort + "端口被占用或者未打开正确的端口:" + DateTime.Now);
                }
            }
        }

        /// <summary>
        /// 上海新宇处理
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>        
        private string ReturnDataByAB(string data, out string dValue)
        {
            var dlength = data.Length;

            var weight = "";
            dValue = "";
            try
            {
                // Frames shorter than 7 characters, the length of one " 12.345" match, are not
                // parsed.
                if (dlength >= 7)
                {
                    // The regex can match several times in one buffer. For example, "W 12.345
                    // 12.346" gives " 12.345" and " 12.346", and the later one is used.
                    MatchCollection mct = RegexAB.Matches(data);

                    if (mct != null)
                    {
                        if (mct.Count > 0)
                        {
                            // The last match is kept because it is the newest reading in the
                            // buffer.
                            weight = mct[mct.Count - 1].Value.ToString().ToUpper();
                            // Splitting a space-led match such as " 12.345" gives "" and "12.345".
                            // That takes the two-part branch below, where the weight becomes
                            // "12.345" and dValue becomes the empty first part.
                            var WArray = weight.Split(' ');
                            // A single part comes from a minus-led match such as "-12.345", or
                            // from a match led by whitespace other than a space, which keeps that
                            // character. Six characters or more are required; both of these have
                            // 7.
                            if (WArray.Count() < 2)
                            {
                                if (WArray[0].Length >= 6)
                                {
                                    weight = WArray[0];
                                    dValue = "";
                                }
                                else
                                {
                                    weight = "";
                                    dValue = "";
                                }

                            }
                            else
                            {
                                if (weight.Contains("-"))
                                {
                                    WArray = weight.Split('-');
                                    WArray[1] = "-" + WArray[1];
                                }
                                weight = WArray[WArray.Length - 1];
                                dValue = WArray[0];

                            }
                        }
                        else
                        {
                            // With no match the failure is logged, and the method returns an empty
                            // weight and an empty second value.
                            WriteElecLog(false, weight);
                        }
                    }
                }
            }
            catch
            {
                // Any exception during matching or splitting yields an empty weight and an empty
                // second value.
                weight = "";
                dValue = "";
            }
            return weight;
        }

        /// <summary>
        /// 上海雅振
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ReturnDataByYZH(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return "";
            }

            // Spaces are removed first, so a padded frame such as "ST, GS, +1.234kg" becomes
            // "ST,GS,+1.234kg" and can still match the comma-joined pattern.
            data = data.Replace(" ", "");

            var dlength = data.Length;

            var weight = "";
            // 13 characters is the shortest frame handled here.
            if (dlength >= 13)
            {
                try
                {
                    // The lookbehind needs "ST," followed by "NT," or "GS," directly before the
                    // number, and the lookahead needs "kg" right after it. Only the signed number
                    // is captured, for example "+0001.234" from "ST,GS,+0001.234kg". The number
                    // part needs at least two digits, so "ST,GS,5kg" gives no match.
                    var pattern = @"((?<=(ST),(NT|GS),)(-|\+)?\d+\.?\d+(?=(kg)))";
                    // With no open window and dynamic weighing, unstable "US" frames are accepted
                    // as well as stable "ST" frames.
                    if (HardConfig.OpenWin == ElecOpenWin.NoOpen && HardConfig.StableType == StableWeight.Dynamic)
                    {
                        pattern = @"((?<=(ST|US),(NT|GS),)(-|\+)?\d+\.?\d+(?=(kg)))";
                    }

                    MatchCollection mct = Regex.Matches(data, pattern);
                    if (mct != null)
                    {
                        if (mct.Count > 0)
                        {
                            // The last match in the buffer is used, so when the buffer holds
                            // several frames the one furthest along wins.
                            weight = mct[mct.Count - 1].Value.ToString().Trim();
                        }
                    }
                }
                catch
                {
                    weight = "";
                }
            }

            return weight;
        }

        /// <summary>
        /// 映托--条码秤
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ReturnDataByYT(string data)
        {
            var weight = "";

            try
            {
                decimal weightValue;

                if (data.Length >= 0)
                {
                    // Bytes before the first "55 AA" are dropped. The text is expected as hex byte
                    // tokens separated by single spaces, because the split below is on ' '.
                    if (data.Contains("55 AA"))
                    {
                        var index = data.IndexOf("55 AA");
                        data = data.Substring(index);

                        var valueArr = data.Split(' ');

                        if (valueArr != null && valueArr.Length >= 4)
                        {
                            // Only frames whose fourth token is "00" or "01" are decoded. Any
                            // other value leaves weight empty, and the method returns "".
                            if (valueArr[3] == "00" || valueArr[3] == "01")
                            {
                                // At least 9 tokens are needed for the three weight bytes at
                                // positions 6 to 8. Non-hex text there makes Convert.ToInt32
                                // throw; the catch logs it and returns "".
                                if (valueArr.Length >= 9)
                                {
                                    // The three hex bytes are joined before parsing. For example,
                                    // "00", "03" and "E8" become "0003E8", which is 1000.
                                    var weightInt = Convert.ToInt32(valueArr[6] + valueArr[7] + valueArr[8], 16);

                                    // The sixth token sets the sign: "00" keeps the value
                                    // positive, and any other value makes it negative.
                                    if (valueArr[5] == "00")
                                    {
                                        weight = weightInt.ToString();
                                    }
                                    else
                                    {
                                        weight = "-" + weightInt.ToString();
                                    }

                                }
                            }
                        }
                    }
                }

                weightValue = 0;

                if (!string.IsNullOrEmpty(weight))
                {
                    // Grams to kilograms. For example, 1000 becomes 1 and -250 becomes -0.25.
                    weightValue = Convert.ToDecimal(weight) / 1000;

                    return weightValue.ToString();
                }

                return "";
            }
            catch (Exception ex)
            {
                Log.SaveLogByElec("映托条码秤异常：" + ex);

                return weight = "";
            }

        }

        /// <summary>
        /// 返回瑞士天马/梅特勒-托利多桌面称
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ReturnDataByYS(string data)
        {
            // This default is returned when no part is non-empty. For example, "=" on its own
            // gives "0.00".
            var weight = "0.00";

            bool isIntoValue = true;

            try
            {
                if (data.Length >= 0)
                {
                    // Each non-empty part between '=' signs is reversed, and each later part
                    // replaces the earlier one, so the last non-empty part wins. Example: "05.2-="
                    // splits into "05.2-" and "". The first part reverses to "-2.50", the minus is
                    // stripped and remembered, and the method returns "-2.50".
                    var dataValueArray = data.Trim().Split('=');
                    for (int i = 0; i < dataValueArray.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(dataValueArray[i].ToString()))
                        {
                            char[] arr = dataValueArray[i].ToString().ToCharArray();
                            Array.Reverse(arr);

                            weight = new string(arr).Trim();

                            // The sign stays set once found, even if a later part has no minus
                            // sign.
                            if (weight.Contains("-"))
                            {
                                weight = weight.Replace("-", "");
                                isIntoValue = false;
                            }
                        }
                    }
                }

                if (!isIntoValue)
                {
                    weight = "-" + weight.Trim();
                }

                return weight.Trim();
            }
            catch
            {
                // A null argument throws at data.Length and lands here, so the method returns "".
                return weight = "";
            }
        }

        /// <summary>
        /// 蛋华
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ReturnDataByDH(string data, ElecBrandType brandType)
        {
            if (string.IsNullOrEmpty(data))
            {
                return "";
            }

            var strLen = data.Length;

            // Tokens are split on spaces and on "\n\r". For example, "ST 01250\n\r" gives "ST",
            // "01250" and "", and only "01250" has 4 or 5 characters.
            var arr = data.Split(new string[] { " ", "\n\r", "  " }, StringSplitOptions.None);

            if (arr == null || Enumerable.Count(arr) <= 0)
            {
                return "";
            }

            // Blank tokens of 4 or 5 spaces are excluded so that padding is not mistaken for a
            // weight.
            var dataArr = arr.Where(p => p.Length >= 4 && p.Length <= 5 && !p.Equals("    ") && !p.Equals("     ")).ToArray();
            // DHQA also accepts 3-character tokens, so "125" is a candidate there but not for DH.
            if (brandType == ElecBrandType.DHQA)
            {
                dataArr = arr.Where(p => p.Length >= 3 && p.Length <= 5 && !p.Equals("    ") && !p.Equals("     ")).ToArray();
            }

            if (dataArr != null && Enumerable.Count(dataArr) > 0)
            {
                try
                {
                    // Only the last qualifying token is parsed. If it is not a number, such as
                    // "ST01", the method returns "" without trying earlier tokens.
                    var tmpValue = dataArr[dataArr.Length - 1] ?? "";

                    if (!string.IsNullOrEmpty(tmpValue))
                    {
                        decimal tmpDecValue = 0;

                        if (decimal.TryParse(tmpValue, out tmpDecValue))
                        {
                            decimal result;

                            // DH divides by 1000 and DHQA by 100. For example, "01250" gives 1.25
                            // for DH, and "1250" gives 12.5 for DHQA.
                            if (brandType == ElecBrandType.DH)
                            {
                                result = decimal.Parse(tmpDecValue.ToString()) / 1000;

                            }
                            else
                            {
                                result = decimal.Parse(tmpDecValue.ToString()) / 100;
                            }

                            return result.ToString();
                        }

                        return "";
                    }
                }
                catch
                {
                    return "";
                }
            }

            return "";
        }


        /// <summary>
        /// 请求应答读取
        /// </summary>
        /// <param name="tmpData"></param>
        /// <param name="isOpen"></param>
        /// <param name="buf"></param>
        private void AskReadData(string tmpData, bool isOpen, byte[] buf)
        {
            // The incoming value is discarded, and tmpData is reused to hold this pass's reply
            // text.
            tmpData = "";

            if (isOpen)
            {
                var readData = "";
                if (OpenDebug)
                {
                    Log.SaveLogByElec("向电子秤端口：" + HardConfig.LinkElecScalePort + "发送请求应答指令 " + DateTime.Now);
                }
                if (HardConfig.BrandType == ElecBrandType.ZKYT)
                {
                    var result = read_standard(buf);
                    // 240 is the library's success code, the same value as HS_OK. Any other result
                    // reports an empty weight and ends the pass.
                    if (result != 240)
                    {
                        // This failure is written to the log even when OpenDebug is off.
                        Log.SaveLogByElec("返回的数据：" + System.Text.Encoding.Default.GetString(buf) + " 缓冲长度不够！");
                        TakeWeight?.Invoke("", null);
                        PostLedShowText("");
                        return;
                    }
                    readData = System.Text.Encoding.Default.GetString(buf);
                }
                else
                {
                    // Brands other than ZKYT send the request from GetWriteCmd and read the reply
                    // after the wait below. On COM the request is written on every pass for every
                    // brand, including ACSSY3211; the send-once rule applies only on the other
                    // channel.
                    if (HardConfig.ChannelType == LinkChannelType.COM)
                    {
                        SerialPortUtil.GetInstance().SendData(HardConfig.LinkElecScalePort, GetWriteCmd());

                    }
                    else
                    {
                        //3211协议特殊，发送一次即可
                        if (HardConfig.BrandType == ElecBrandType.ACSSY3211)
                        {
                            if (SendFlagBy3211 == false)
                            {
                                SerialPortUtil.GetInstance().SendData(GetWriteCmd());
                                SendFlagBy3211 = true;
                            }
                        }
                        else
                        {

                            SerialPortUtil.GetInstance().SendData(GetWriteCmd());
                        }
                    }
                }

                if (OpenDebug)
                {
                    Log.SaveLogByElec("成功向电子秤端口：" + HardConfig.LinkElecScalePort + "发送应答指令");
                }
                // Gives the scale time to answer before the buffer is read.
                Thread.Sleep(TimeInterval);

                // ZKYT's text was already taken from buf before the wait, so for ZKYT the sleep
                // only delays this pass. Other brands read their reply now, and a null reply is
                // treated as empty.
                if (HardConfig.BrandType == ElecBrandType.ZKYT)
                {
                    tmpData = readData.ToString();
                }
                else
                {
                    if (HardConfig.ChannelType == LinkChannelType.COM)
                    {
                        tmpData = SerialPortUtil.GetInstance().ReadData(HardConfig.LinkElecScalePort) ?? "";

                    }
                    else
                    {
                        tmpData = SerialPortUtil.GetInstance().ReadData() ?? "";
                    }
                }

                if (OpenDebug)
                {
                    Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 获取到数据：{tmpData} 并开始解析");
                }

                if (!string.IsNullOrEmpty(tmpData))
                {
                    var dLen = tmpData.Length;
                    // TLDNongFu and ACSSY3211 need at least 21 characters. Shorter replies are
                    // only logged as failures, and no weight is raised for them.
                    if (HardConfig.BrandType == ElecBrandType.TLDNongFu || HardConfig.BrandType == ElecBrandType.ACSSY3211)
                    {
                        if (dLen >= TldDataLen)
                        {
                            // Frames holding "-xxxx", "uuuuu" or "^^^^^" are discarded without
                            // parsing.
                            if (!tmpData.Contains("-xxxx") && !tmpData.Contains("uuuuu") && !tmpData.Contains("^^^^^"))
                            {
                                if (HardConfig.BrandType == ElecBrandType.ACSSY3211)
                                {
                                    // Question marks are removed from ACSSY3211 frames before
                                    // matching.
                                    tmpData = tmpData.Replace("?", "");
                                }

                                //托利多农夫
                                var pattern = @"(?<=\u001b)(\d\d\d\d\d)(?=\u001b)";
                                // Takes the last five digits enclosed by ESC characters and reads
                                // them as grams. For example, ESC "01250" ESC gives 1.25.
                                MatchCollection mct = Regex.Matches(tmpData, pattern);
                                var weightTmp = "";
                                if (mct != null)
                                {
                                    if (mct.Count > 0)
                                    {
                                        weightTmp = mct[mct.Count - 1].Value.ToString();
                                    }
                                }

                                // TakeWeight is raised only when a five-digit match is found.
                                // Otherwise listeners keep the last value they received, unlike
                                // auto mode, which raises the event on every pass.
                                if (weightTmp.Length == 5)
                                {
                                    decimal tmpWeight = Convert.ToDecimal("0.000");
                                    if (decimal.TryParse(weightTmp, out tmpWeight))
                                    {
                                        TakeWeight?.Invoke((tmpWeight / 1000).ToString(), null);

                                        PostLedShowText((tmpWeight / 1000).ToString());
                                    }
                                    else
                                    {
                                        TakeWeight?.Invoke("", null);

                                        PostLedShowText("");
                                    }

                                    WriteElecLog(true, weightTmp);
                                }
                                else
                                {
                                    WriteElecLog(false, "");
                                }
                            }
                            else
                            {
                                WriteElecLog(false, tmpData);
                            }
                        }
                        else
                        {
                            WriteElecLog(false, tmpData);
                        }
                    }
                    else if (HardConfig.BrandType == ElecBrandType.ZKYT)
                    {
                        //广州英泰中科
                        var result = "";
                        // The first character of a ZKYT frame is a status digit. In dynamic mode
                        // any digit from 0 to 7 is accepted. Otherwise only odd digits, which have
                        // the low bit set, are accepted, so unstable frames are skipped.
                        if (dLen >= zkytDataLen)
                        {
                            try
                            {
                                // For example, "1  1.234P..." starts with "1" and is decoded in
                                // both modes. A frame starting with "0" is decoded only in dynamic
                                // mode.
                                var jg = tmpData.Substring(0, 1);

                                if (HardConfig.StableType == StableWeight.Dynamic)
                                {
                                    if (jg == "0" || jg == "1" || jg == "2" || jg == "3" || jg == "4" || jg == "5" || jg == "6" || jg == "7")
                                    {
                                        result = GetZkytResult(tmpData);
                                    }
                                }
                                else
                                {
                                    if (jg == "1" || jg == "3" || jg == "5" || jg == "7")
                                    {
                                        result = GetZkytResult(tmpData);
                                    }
                                }

                            }
                            catch
                            {
                                result = "";
                            }

                        }

                        // An empty result raises nothing. That happens for a short frame, a
                        // rejected status digit or an exception. A frame with no 'P' still gives
                        // "0.000" from GetZkytResult, and that value is raised.
                        if (!string.IsNullOrEmpty(result))
                        {
                            TakeWeight?.Invoke(result, null);

                            PostLedShowText(result);
                        }
                    }
                    else
                    {
                        var weightTmp = "";
                        if (dLen >= dhDataLen)
                        {
                            // For example, "ww01.250kg" gives "01.250". For every brand except
                            // DHQA that text is passed on as it is, without parsing.
                            if (!tmpData.Contains("?") && tmpData.Length >= 8)
                            {
                                // The weight is read from the six characters after the first two.
                                // Frames containing '?' or shorter than 8 characters yield
                                // nothing.
                                weightTmp = tmpData.Substring(2, 6);
                                if (weightTmp.Length >= 5 && weightTmp.Length <= 6)
                                {
                                    if (HardConfig.BrandType == ElecBrandType.DHQA)
                                    {
                                        decimal tmpWeight = Convert.ToDecimal(0.00);
                                        if (decimal.TryParse(weightTmp.ToString(), out tmpWeight))
                                        {
                                            // DHQA readings are multiplied by 10. For example,
                                            // "00.125" becomes 1.250.
                                            weightTmp = (tmpWeight * 10).ToString();
                                        }
                                        else
                                        {
                                            weightTmp = "";
                                        }
                                    }

                                    // The success flag follows whether weightTmp is non-empty, so
                                    // a DHQA value that does not parse is logged as a failure.
                                    WriteElecLog(!string.IsNullOrEmpty(weightTmp), weightTmp + "\r\n");
                                }
                            }
                            else
                            {
                                WriteElecLog(false, "");
                            }
                        }
                        else
                        {
                            WriteElecLog(false, "");
                        }

                        // Only a non-empty value is raised. A failed parse or a rejected frame
                        // leaves listeners with their previous weight.
                        if (!string.IsNullOrEmpty(weightTmp))
                        {
                            TakeWeight?.Invoke(weightTmp, null);

                            PostLedShowText(weightTmp);
                        }
                    }
                }
                else
                {
                    WriteElecLog(false, "");
                }
            }
            else
            {
                WriteElecLog(false, "被占用或者未打开正确的端口");
            }
        }

        /// <summary>
        /// 关闭电子秤端口
        /// </summary>
        public void StopReadWeightDataThread()
        {

            // Clearing the flag first lets the loop leave after its current pass. The method does
            // not wait for the thread to end before closing the port below.
            _keepReading = false;

            if (OpenDebug)
            {
                Log.SaveLogByElec("准备关闭电子秤端口：" + HardConfig.LinkElecScalePort + " " + DateTime.Now);
            }

            // IsClose stays true unless a close call throws. Only then is the failure logged, and
            // that log is written even without OpenDebug.
            bool IsClose = true;
            try
            {
                // ZKYT closes only its library connection. Every other brand, including those read
                // through vendor libraries, closes the port by channel type, and DJPS1 first
                // closes its own port as well.
                if (HardConfig.BrandType == ElecBrandType.ZKYT)
                {
                    CloseADCom();
                    // Dropping the thread reference lets the next GetWeightData call start a new
                    // loop without waiting for this one to reach the Stopped state.
                    _readThread = null;
                }
                else
                {
                    if (HardConfig.BrandType == ElecBrandType.DJPS1)
                        DJPS1Dll.closeport();
                    if (HardConfig.ChannelType == LinkChannelType.COM)
                    {
                        SerialPortUtil.GetInstance().CloseSerialPort(HardConfig.LinkElecScalePort);
                    }
                    else
                    {
                        SerialPortUtil.GetInstance().ClosePortByNew();
                    }

                    if (OpenDebug)
                    {
                        if (IsClose)
                        {
                            DrasaRia.TLog.Log.SaveLogByElec("电子秤端口：" + HardConfig.LinkElecScalePort + "关闭成功 " + DateTime.Now);
                        }
                    }
                    _readThread = null;
                }
                //如果切端口或者什么，需要重新发一次
                SendFlagBy3211 = false;
            }
            catch
            {
                IsClose = false;
            }
            if (!IsClose)
            {
                DrasaRia.TLog.Log.SaveLogByElec(HardConfig.LinkElecScalePort + "端口被占用或者未打开正确的端口：" + DateTime.Now);
            }
        }

        /// <summary>
        /// Reads the characters between the status digit at index 0 and the first 'P'. For example,
        /// "1  1.234P..." gives 1.234. A value that does not parse becomes 0, and any exception
        /// gives "0.000".
        /// </summary>
        private static string GetZkytResult(string tmpData)
        {
            var result = "0.000";
            try
            {
                // With no 'P', IndexOf gives -1 and len1 is -2, so Substring throws and the catch
                // returns "0.000". Example: "1  1.234P" gives len1 7, and Substring(1, 7) is "
                // 1.234", which is trimmed to "1.234".
                var len1 = tmpData.IndexOf("P") - 1;
                var dataStr = tmpData.Substring(1, len1).Trim();

                if (OpenDebug)
                {
                    DrasaRia.TLog.Log.SaveLogByElec("截取后数据：" + tmpData);
                }

                decimal tmpValue = 0;
                // The TryParse result is ignored. Text that is not a number leaves tmpValue at 0,
                // and the method returns "0".
                decimal.TryParse(dataStr.ToString(), out tmpValue);

                result = tmpValue.ToString();
            }
            catch
            {
                result = "0.000";
            }

            return result;
        }


        #region 凌华

        /// <summary>
        /// 获取重量数值
        /// </summary>
        /// <returns></returns>
        private string TakeWeightByLF()
        {
            int ret;
            // The code treats byte 0 of this 32-byte buffer as status bits and bytes 1 to 31 as
            // text.
            byte[] t_buff = new byte[32];
            string readResult;
            string strTmp;
            try
            {
                ret = WeightHelper.read_standard_stdcall(t_buff);
                // readResult only feeds the debug log. The returned weight comes from the buffer
                // below, whatever code the library returned.
                if (ret == -2)
                {
                    readResult = "过载";
                }
                else if (ret == -1)
                {
                    readResult = "欠载";
                }
                else if (ret == 240)
                {
                    readResult = "成功-----";
                    Byte bt1 = t_buff[0];
                    Byte bt2;
                    // Bits 0, 1 and 2 of the status byte each pick one of two labels for the log.
                    bt2 = (byte)(bt1 & 1);
                    if (bt2 != 0)
                    {
                        readResult = readResult + "稳定";
                    }
                    else
                    {
                        readResult = readResult + "动态";
                    }
                    bt2 = (byte)(bt1 & 2);
                    if (bt2 != 0)
                    {
                        readResult = readResult + "零位";
                    }
                    else
                    {
                        readResult = readResult + "非零位";
                    }
                    bt2 = (byte)(bt1 & 4);
                    if (bt2 != 0)
                    {
                        readResult = readResult + "有皮重";
                    }
                    else
                    {
                        readResult = readResult + "无皮重";
                    }
                    readResult = readResult + Encoding.Default.GetString(t_buff, 1, t_buff.Length - 1);
                }
                else
                {
                    readResult = "失败";
                }

            }
            catch (Exception ex)
            {
                readResult = "异常" + ex.Message.ToString();
                WriteElecLog(false, readResult);
            }

            if (OpenDebug)
            {
                Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 串口 {HardConfig.LinkElecScalePort} 解析数据{readResult}!");
            }

            // Taken from the buffer even when the read failed, so a buffer never filled holds no
            // 'P' and the method returns "".
            strTmp = Encoding.Default.GetString(t_buff, 1, t_buff.Length - 1);

            // Example: bytes 1 onward reading "  1.234P..." give "  1.234". The value is returned
            // untrimmed, and AutoReadData hands it to listeners as is.
            if (strTmp.Contains("P"))
            {
                strTmp = strTmp.Substring(0, strTmp.IndexOf("P"));
                return strTmp;
            }

            return "";
        }

        /// <summary>
        /// 置零
        /// </summary>
        private void SendZeroByLF()
        {
            int ret = 0;

            string rString = "";

            try
            {
                ret = WeightHelper.send_zero_stdcall();
                // The code is turned into log text only. Nothing is raised or returned, and with
                // OpenDebug off the outcome is not recorded.
                switch (ret)
                {
                    case (-1): rString = "异常"; break;
                    case (-2): rString = "数传通讯异常"; break;
                    case (-3): rString = "数传内：语法、逻辑/无法执行、内部函数错误"; break;
                    case (-8): rString = "与 IDNET_Service 连接失败"; break;
                    case (-9): rString = "与 IDNET_Service 数据通讯错误"; break;
                    case (240): rString = "正常"; break;
                    case (1): rString = "非稳定状态且处于非欠载状态禁止清零"; break;
                    case (2): rString = "负载超出去皮范围"; break;
                    case (3): rString = "过载超出去皮范围"; break;
                    default: rString = "异常"; break;
                }
            }
            catch (Exception ex)
            {
                rString = ex.Message;
            }

            if (OpenDebug)
            {
                Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 串口 {HardConfig.LinkElecScalePort}  发送清零指令 {rString}!");
            }
        }
        /// <summary>
        /// 去皮
        /// </summary>
        private void ClearTareByLF()
        {
            int ret = 0;

            string rString = "";

            // A 10-byte buffer is handed to clear_tare_stdcall, and its contents are not read
            // afterwards. As with zeroing, the result code only becomes log text.
            byte[] strReturn = new byte[10];
            try
            {
                ret = WeightHelper.clear_tare_stdcall(strReturn);

                switch (ret)
                {
                    case (-1): rString = "IDNET_Service 与串口通讯异常"; break;
                    case (-2): rString = "IDNET_Service 与数传通讯异常"; break;
                    case (-3): rString = "IDNET_Service 与数传语法、逻辑/无法执行、内部函数错误"; break;
                    case (-8): rString = "与 IDNET_Service 连接失败"; break;
                    case (-9): rString = "与 IDNET_Service 数据通讯错误"; break;
                    case (240): rString = "正常"; break;
                    case (1): rString = "不合法规禁止操作"; break;
                    case (2): rString = "欠载"; break;
                    case (3): rString = "过载超出去皮范围"; break;
                    case (5): rString = "数据处理异常"; break;
                    default: rString = "异常"; break;
                }
            }
            catch (Exception ex)
            {
                rString = ex.Message;
            }

            if (OpenDebug)
            {
                Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 串口 {HardConfig.LinkElecScalePort}  发送去皮指令 {rString}!");
            }
        }
        #endregion

        /// <summary>
        /// 发送指令
        /// </summary>
        public void SendElecCmd(SendType sendtype)
        {
            //通用读取重量

            if (HardConfig != null)
            {
                // Serial settings are built on every call, because this method may open the port
                // itself for brands that use a plain port.
                SerialPortUtil.S_SP s_sp = SerialPortUtil.GetInstance().InitSerialPort(HardConfig.LinkElecScaleBaudRate, HardConfig.BrandType);

                try
                {
                    if (OpenDebug)
                    {
                        Log.SaveLogByElec("准备打开电子秤端口：" + HardConfig.LinkElecScalePort + " " + DateTime.Now);
                    }
                    bool IsOpen = false;

                    try
                    {
                        // These brands send their commands through vendor libraries, so the link
                        // is taken as open without any port call.
                        if (HardConfig.BrandType == ElecBrandType.ZKYT
                            || HardConfig.BrandType == ElecBrandType.LiangFu
                            || HardConfig.BrandType == ElecBrandType.TLDFreshWay
                            || HardConfig.BrandType == ElecBrandType.DJPS1
                            || HardConfig.BrandType == ElecBrandType.BLS
                            || HardConfig.BrandType == ElecBrandType.SG)
                        {
                            IsOpen = true;
                        }
                        else
                        {
                            // The DHQ brand cannot send commands through the driver. The driver is
                            // closed and its callback dropped, the command is written over a raw
                            // port, and the driver is reopened with the callback. The 2000 ms wait
                            // comes before reopening, and the method returns without the later
                            // logging.
                            if (HardConfig.BrandType == ElecBrandType.DHQ)
                            {
                                DJElecDll.__Close();

                                // GetWeight is assigned again further down before the callback is
                                // registered, so the field holds the same delegate that the driver
                                // receives.
                                GetWeight = null;

                                Thread.Sleep(10);

                                SerialPortUtil.GetInstance().OpenPortByNew(HardConfig.LinkElecScalePort, s_sp);

                                SerialPortUtil.GetInstance().SendData(SendCmd(sendtype));

                                SerialPortUtil.GetInstance().ClosePortByNew();

                                Thread.Sleep(2000);

                                GetWeight = ShowWeight;

                                DJElecDll.__SetCallBackFunc("IS1INFO", GetWeight);

                                IsOpen = DJElecDll.__Open(HardConfig.LinkElecScalePort, HardConfig.LinkElecScaleBaudRate);

                                // Returning here skips the IsOpen check, so none of the brand
                                // branches below runs for DHQ, and IsCreateComm is not updated by
                                // this reopen.
                                return;
                            }
                            else
                            {
                                if (HardConfig.ChannelType == LinkChannelType.COM)
                                {
                                    IsOpen = SerialPortUtil.GetInstance().OpenSerialPort(HardConfig.LinkElecScalePort, s_sp);

                                }
                                else
                                {
                                    IsOpen = SerialPortUtil.GetInstance().OpenPortByNew(HardConfig.LinkElecScalePort, s_sp);
                                }
                            }
                        }
                    }
                    catch
                    {
                        IsOpen = false;
                    }

                    if (IsOpen)
                    {

                        if (OpenDebug)
                        {
                            Log.SaveLogByElec("电子秤端口：" + HardConfig.LinkElecScalePort + "已经打开，准备向电子秤端口：" + HardConfig.LinkElecScalePort + "发送指令 " + DateTime.Now);
                        }

                        // IntoWeight sends the four setup frames below instead of a zero or tare
                        // command.
                        if (sendtype != SendType.IntoWeight)
                        {
                            // ZKYT treats any command type other than Zero as tare.
                            if (HardConfig.BrandType == ElecBrandType.ZKYT)
                            {
                                if (IsOpen)
                                {
                                    try
                                    {
                                        if (sendtype == SendType.Zero)
                                        {
                                            var result = send_zero();
                                            if (result == 240)
                                            {
                                                DrasaRia.TLog.Log.SaveLogByElec("中科英泰计价秤置零成功！");
                                            }
                                            else
                                            {
                                                DrasaRia.TLog.Log.SaveLogByElec("中科英泰计价秤置零失败！");
                                            }
                                        }
                                        else
                                        {
                                            byte[] ret = new byte[20];

                                            var result = send_tare(ret);
                                            if (result == 240)
                                            {
                                                DrasaRia.TLog.Log.SaveLogByElec("中科英泰计价秤去皮成功！");

                                            }
                                            else
                                            {
                                                DrasaRia.TLog.Log.SaveLogByElec("中科英泰计价秤去皮失败！");
                                            }
                                        }


                                    }
                                    catch
                                    {

                                    }
                                }
                            }
                            else
                            {
                                // LiangFu acts only on Zero and Peel. Any other command type sends
                                // nothing.
                                if (HardConfig.BrandType == ElecBrandType.LiangFu)
                                {
                                    if (sendtype == SendType.Zero)
                                    {
                                        SendZeroByLF();
                                    }
                                    if (sendtype == SendType.Peel)
                                    {
                                        ClearTareByLF();
                                    }
                                }
                                else
                                {
                                    // TldFwSendClear acts only on Zero and Peel, but with
                                    // OpenDebug set it also writes a log line for other types.
                                    if (HardConfig.BrandType == ElecBrandType.TLDFreshWay)
                                    {
                                        TldFwSendClear(sendtype);
                                    }
                                    else
                                    {
                                        // DJPS1 acts only on Zero and Peel through its own library
                                        // calls. Their results are not checked.
                                        if (HardConfig.BrandType == ElecBrandType.DJPS1)
                                        {
                                            if (sendtype == SendType.Zero)
                                            {
                                                DJPS1Dll.ClearZero();
                                            }
                                            if (sendtype == SendType.Peel)
                                            {
                                                DJPS1Dll.Peelskin();
                                            }
                                        }
                                        else
                                        {
                                            if (HardConfig.BrandType == ElecBrandType.BLS)
                                            {
                                                // The library fills these 1024-character buffers.
                                                // Only bkResult is written to the log.
                                                StringBuilder bkMac = new System.Text.StringBuilder(1024);

                                                StringBuilder bkResult = new System.Text.StringBuilder(1024);

                                                if (sendtype == SendType.Zero)
                                                {
                                                    BLSDll.ZeroSet(bkMac, bkResult);
                                                }
                                                if (sendtype == SendType.Peel)
                                                {
                                                    BLSDll.Shelling(bkMac, bkResult);
                                                }

                                                if (OpenDebug)
                                                {
                                                    Log.SaveLogByElec(bkResult.ToString());
                                                }
                                            }
                                            else
                                            {
                                                // SG sends a tare with an empty argument for every
                                                // type other than Zero.
                                                if (HardConfig.BrandType == ElecBrandType.SG)
                                                {
                                                    int result = 0;

                                                    if (sendtype == SendType.Zero)
                                                    {
                                                        result = SGElecDll.send_zero_stdcall();
                                                    }
                                                    else
                                                    {
                                                        result = SGElecDll.send_tare_stdcall("");
                                                    }

                                                    if (result == 240)
                                                    {
                                                        WriteElecLog(true, result.ToString());
                                                    }
                                                    else
                                                    {
                                                        // Both the success result and other results are
                                                        // logged as successful here.
                                                        WriteElecLog(true, result.ToString());
                                                    }
                                                }
                                                else
                                                {
                                                    // For other brands the frame comes from SendCmd.
                                                    // That is null for brands it does not cover.
                                                    if (HardConfig.ChannelType == LinkChannelType.COM)
                                                    {
                                                        SerialPortUtil.GetInstance().SendData(HardConfig.LinkElecScalePort, SendCmd(sendtype));
                                                    }
                                                    else
                                                    {
                                                        SerialPortUtil.GetInstance().SendData(SendCmd(sendtype));
                                                    }
                                                }
                                            }


                                        }

                                    }
                                }
                            }
                        }
                        else
                        {
                            // The four frames are written in this fixed order, with no wait
                            // between them and no reply read.
                            if (HardConfig.ChannelType == LinkChannelType.COM)
                            {
                                SerialPortUtil.GetInstance().SendData(HardConfig.LinkElecScalePort, abRunMode);

                                SerialPortUtil.GetInstance().SendData(HardConfig.LinkElecScalePort, abOutFormat);

                                SerialPortUtil.GetInstance().SendData(HardConfig.LinkElecScalePort, abOutType);

                                SerialPortUtil.GetInstance().SendData(HardConfig.LinkElecScalePort, abOutSpeed);

                            }
                            else
                            {
                                SerialPortUtil.GetInstance().SendData(abRunMode);

                                SerialPortUtil.GetInstance().SendData(abOutFormat);

                                SerialPortUtil.GetInstance().SendData(abOutType);

                                SerialPortUtil.GetInstance().SendData(abOutSpeed);
                            }
                        }

                        if (OpenDebug)
                        {
                            Log.SaveLogByElec("成功向电子秤端口：" + HardConfig.LinkElecScalePort + "发送指令");

                        }
                    }
                    else
                    {
                        // Written even with OpenDebug off, like the other open failures.
                        Log.SaveLogByElec(HardConfig.LinkElecScalePort + "端口被占用或者未打开正确的端口：" + DateTime.Now);
                    }
                }
                catch (Exception ex)
                {
                    DrasaRia.TLog.Log.SaveLogByElec(ex.Message);
                }
            }



        }

        /// <summary>
        /// 发送指令
        /// </summary>
        /// <param name="sendtype"></param>
        /// <returns></returns>
        private byte[] SendCmd(SendType sendtype)
        {
            // Stays null for any brand or command type not matched below. Each if tests a
            // different brand, so at most one of them assigns a frame.
            byte[] sendCmd = null;

            if (HardConfig.BrandType == ElecBrandType.DHQ || HardConfig.BrandType == ElecBrandType.DHQIND231)
            {
                //零点调整
                if (sendtype == SendType.Zero)
                {
                    sendCmd = djResetCmd;
                }
                //去皮
                else if (sendtype == SendType.Peel)
                {

                    sendCmd = djMoveCmd;
                }
            }

            if (HardConfig.BrandType == ElecBrandType.YZH)
            {
                if (sendtype == SendType.Zero)
                {
                    sendCmd = new byte[4] { 0x01, 0x25, 0xFF, 0x0D };
                }
                else if (sendtype == SendType.Peel)
                {
                    sendCmd = new byte[4] { 0x01, 0x25, 0xEF, 0x0D };
                }
            }

            if (HardConfig.BrandType == ElecBrandType.TLDNongFu)
            {
                if (sendtype == SendType.Zero)
                {
                    sendCmd = new byte[2] { 0x31, 0x31 };
                }
                else if (sendtype == SendType.Peel)
                {
                    sendCmd = new byte[2] { 0x31, 0x32 };
                }
            }

            return sendCmd;
        }


        #region 常用指令

        /// <summary>
        /// Setup frames sent in order for IntoWeight.
        /// </summary>
        private byte[] abRunMode = new byte[] { 0x05, 0x77, 0x72, 0x01 };

        private byte[] abOutFormat = new byte[] { 0x05, 0x77, 0x6D, 0x00 };

        private byte[] abOutType = new byte[] { 0x05, 0x77, 0x6F, 0x00 };

        private byte[] abOutSpeed = new byte[] { 0x05, 0x77, 0x66, 0x03 };

        /// <summary>
        /// Sent by SendCmd for Zero on DHQ and DHQIND231.
        /// </summary>
        private byte[] djResetCmd = new byte[] { 0x3C, 0x5A, 0x4B, 0x3E, 0x09 };

        /// <summary>
        /// Sent by SendCmd for Peel on DHQ and DHQIND231.
        /// </summary>
        private byte[] djMoveCmd = new byte[] { 0x3C, 0x54, 0x4B, 0x3E, 0x09 };

        /// <summary>
        /// Default request frame from GetWriteCmd for every brand not named there.
        /// </summary>
        private byte[] dhWriteCmd = new byte[1] { 0x50 };

        //添加天隆农夫指令
        private byte[] TldWriteCmd = new byte[] { 0x31, 0x30 };

        /// <summary>
        /// ACSSY3211 request frame. On the network channel AskReadData sends it only once until
        /// StopReadWeightDataThread clears SendFlagBy3211.
        /// </summary>
        private byte[] TldACSSY3211Cmd = new byte[] { 0x04, 0x02, 0x31, 0x30, 0x03 };

        /// <summary>
        /// YTSM requests are a single zero byte.
        /// </summary>
        private byte[] YtWriteCmd = new byte[1];

        /// <summary>
        /// Result codes used by the vendor libraries, where 240 means success.
        /// </summary>
        public int HS_OK = 240;
        public int HS_ERROR = 255;

        /// <summary>
        /// 发送电子秤指令
        /// </summary>
        /// <returns></returns>
        private byte[] GetWriteCmd()
        {
            // Any brand not named below gets dhWriteCmd. ZKYT never reaches this method, because
            // AskReadData reads it through read_standard instead.
            var cmd = dhWriteCmd;

            if (HardConfig.BrandType == ElecBrandType.TLDNongFu)
            {
                cmd = TldWriteCmd;
            }

            if (HardConfig.BrandType == ElecBrandType.ACSSY3211)
            {
                cmd = TldACSSY3211Cmd;
            }

            if (HardConfig.BrandType == ElecBrandType.YTSM)
            {
                cmd = YtWriteCmd;
            }

            return cmd;
        }

        /// <summary>
         /// 写电子秤日志
         /// </summary>
         /// <param name="flag"></param>
         /// <param name="result"></param>
        private void WriteElecLog(bool flag, string result)
        {
            // Writes nothing unless OpenDebug is set, so the many failure calls made by the
            // readers produce no log output in normal use.
            if (OpenDebug)
            {
                Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 串口 {HardConfig.LinkElecScalePort} 解析数据{result} : {(flag ? "成功" : "失败")}!");
            }
        }
        #endregion

        /// <summary>
        /// 天隆读数
        /// </summary>
        /// <returns></returns>
        public string ReturnWeightTLDFW()
        {
            int ret;
            byte[] t_buff = new byte[32];
            string readResult;
            string strTmp;
            try
            {
                // Decodes the same way as TakeWeightByLF, but against WeightHelper.TLDFreshWay.
                // Exceptions go to the error log instead of the scale log.
                ret = WeightHelper.TLDFreshWay.read_standard_stdcall(t_buff);
                if (ret == -2)
                {
                    readResult = "过载";
                }
                else if (ret == -1)
                {
                    readResult = "欠载";
                }
                else if (ret == 240)
                {
                    readResult = "成功-----";
                    Byte bt1 = t_buff[0];
                    Byte bt2;
                    bt2 = (byte)(bt1 & 1);
                    if (bt2 != 0)
                    {
                        readResult = readResult + "稳定";
                    }
                    else
                    {
                        readResult = readResult + "动态";
                    }
                    bt2 = (byte)(bt1 & 2);
                    if (bt2 != 0)
                    {
                        readResult = readResult + "零位";
                    }
                    else
                    {
                        readResult = readResult + "非零位";
                    }
                    bt2 = (byte)(bt1 & 4);
                    if (bt2 != 0)
                    {
                        readResult = readResult + "有皮重";
                    }
                    else
                    {
                        readResult = readResult + "无皮重";
                    }
                    readResult = readResult + Encoding.Default.GetString(t_buff, 1, t_buff.Length - 1);
                }
                else
                {
                    readResult = "失败";
                }

            }
            catch (Exception ex)
            {
                readResult = "异常" + ex.Message.ToString();

                Log.SaveLogByError("TLD2:" + readResult);
            }

            // Example: bytes 1 onward reading "  0.500P" return "  0.500". With no 'P' in bytes 1
            // to 31 the method returns "".
            strTmp = Encoding.Default.GetString(t_buff, 1, t_buff.Length - 1);

            if (strTmp.Contains("P"))
            {
                strTmp = strTmp.Substring(0, strTmp.IndexOf("P"));
                return strTmp;
            }

            return "";
        }

        /// <summary>
        /// 发送指令
        /// </summary>
        /// <param name="sendType"></param>
        public void TldFwSendClear(SendType sendType)
        {
            int ret = 0;
            string readResult = "";
            try
            {
                if (sendType == SendType.Zero)
                {
                    // send_zero's result is not checked, so the log shows success whenever the
                    // call does not throw.
                    WeightHelper.TLDFreshWay.send_zero();
                    readResult = "成功";
                }
                if (sendType == SendType.Peel)
                {
                    ret = WeightHelper.TLDFreshWay.clear_tare(new byte[10]);

                    switch (ret)
                    {
                        case (-1): readResult = "IDNET_Service 与串口通讯异常"; break;
                        case (-2): readResult = "IDNET_Service 与数传通讯异常"; break;
                        case (-3): readResult = "IDNET_Service 与数传语法、逻辑/无法执行、内部函数错误"; break;
                        case (-8): readResult = "与 IDNET_Service 连接失败"; break;
                        case (-9): readResult = "与 IDNET_Service 数据通讯错误"; break;
                        case (240): readResult = "正常"; break;
                        case (1): readResult = "不合法规禁止操作"; break;
                        case (2): readResult = "欠载"; break;
                        case (3): readResult = "过载超出去皮范围"; break;
                        case (5): readResult = "数据处理异常"; break;
                        default: readResult = "异常"; break;
                    }
                }


            }
            catch (Exception ex)
            {
                readResult = ex.Message;
            }

            if (OpenDebug)
            {
                string cmdStr = sendType == SendType.Zero ? "置零" : "去皮";
                Log.SaveLogByElec($"电子秤 {HardConfig.LinkElecBrand} 串口 {HardConfig.LinkElecScalePort}  发送 {cmdStr} 指令 {readResult}!");
            }
        }

        /// <summary>
        /// 农富DS-D3150 1046S电子称
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public string TLDDataHandlerIND231(string data)
        {
            // Every failure path returns null, not "". AutoReadData passes that null on to
            // TakeWeight, and PostLedShowText skips it.
            string result = null;
            // Needs at least 50 characters and a "02" somewhere in them. Text before the first
            // "02" is dropped, so that "02" becomes token 0.
            if (!string.IsNullOrEmpty(data) && data.Contains("02") && data.Length >= 50)
            {
                int headIndex = data.IndexOf("02");
                data = data.Substring(headIndex);
                // The text is read as hex byte tokens separated by spaces, and at least 17 tokens
                // are needed. Token 0 is the "02", tokens 1 to 3 are converted as status bytes,
                // tokens 4 to 9 carry the weight digits and tokens 10 to 15 carry further digits.
                string[] dataArr = data.Split(new string[] { " ", "\n\r" }, StringSplitOptions.None);
                if (dataArr.Length >= 17)
                {
                    try
                    {
                        int totalLen = 0;
                        // Expands the byte into 8 binary digits with leading zeros. For example,
                        // "0D" becomes "00001101", so the low three bits are "101".
                        string startByte1 = Convert.ToString(Convert.ToByte("0x" + dataArr[1], 16), 2);
                        totalLen = 8 - startByte1.Length;
                        if (totalLen > 0)
                        {
                            for (int i = 0; i < totalLen; i++)
                            {
                                startByte1 = "0" + startByte1;
                            }
                        }

                        string startByte2 = Convert.ToString(Convert.ToByte("0x" + dataArr[2], 16), 2);
                        totalLen = 8 - startByte2.Length;
                        if (totalLen > 0)
                        {
                            for (int i = 0; i < totalLen; i++)
                            {
                                startByte2 = "0" + startByte2;
                            }
                        }

                        string startByte3 = Convert.ToString(Convert.ToByte("0x" + dataArr[3], 16), 2);
                        totalLen = 8 - startByte3.Length;
                        if (totalLen > 0)
                        {
                            for (int i = 0; i < totalLen; i++)
                            {
                                startByte3 = "0" + startByte3;
                            }
                        }

                        string weightStr = "";
                        for (int i = 4; i < 10; i++)
                        {
                            // The weight digits are the last character of each byte token. For
                            // example, "30 30 31 32 33 34" gives "001234".
                            weightStr += dataArr[i].Substring(dataArr[i].Length - 1, 1);
                        }

                        string unitStr = "";
                        for (int i = 10; i < 16; i++)
                        {
                            unitStr += dataArr[i].Substring(dataArr[i].Length - 1, 1);
                        }

                        // With low bits "101" (3 decimals), "001234" gives 1.234. With low bits
                        // "000", "001234" gives "123400". Unknown codes are treated as 3 decimals.
                        int unitType = GetTLDIND231NumType(startByte1.Substring(startByte1.Length - 3, 3));
                        // For code 2 (low bits "100"), "001234" becomes 12.34. Code 5, from "111",
                        // has no case of its own and falls to the default, which scales like 3.
                        switch (unitType)
                        {
                            case -2: weightStr = Convert.ToDecimal(weightStr) + "00"; break;

                            case -1: weightStr = Convert.ToDecimal(weightStr) + "0"; break;

                            case 0: weightStr = Convert.ToDecimal(weightStr).ToString(); break;

                            case 1: weightStr = Convert.ToDecimal(Convert.ToDecimal(weightStr) / 10).ToString("####0.0"); break;

                            case 2: weightStr = Convert.ToDecimal(Convert.ToDecimal(weightStr) / 100).ToString("###0.#0"); break;

                            case 3: weightStr = Convert.ToDecimal(Convert.ToDecimal(weightStr) / 1000).ToString("##0.##0"); break;

                            case 4: weightStr = Convert.ToDecimal(Convert.ToDecimal(weightStr) / 10000).ToString("0.####0"); break;

                            default: weightStr = Convert.ToDecimal(Convert.ToDecimal(weightStr) / 1000).ToString("##0.##0"); break;
                        }

                        result = weightStr;
                    }
                    catch (Exception)
                    {
                        // Bad hex in a status token, or an empty token whose last character cannot
                        // be taken, throws and lands here.
                        result = null;

                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Maps three status bits to decimal places, where "010" means none. Negative values mean
        /// trailing zeros are added, and any other text gives 3.
        /// </summary>
        public int GetTLDIND231NumType(string Type)
        {
            if (Type == "000") return -2;

            else if (Type == "001") return -1;

            else if (Type == "010") return 0;

            else if (Type == "011") return 1;

            else if (Type == "100") return 2;

            else if (Type == "101") return 3;

            else if (Type == "110") return 4;

            else if (Type == "111") return 5;

            return 3;
        }

        /// <summary>
        /// 复制
        /// </summary>
        public void CopyDJPS1DllFile()
        {
            // Paths are built from the lower-cased startup folder. The copy happens only when the
            // target is missing and the source exists, so an existing file is never overwritten.
            var currPath = Application.StartupPath.ToLower();

            if (!System.IO.File.Exists(currPath + "\\PS1DLL.dll"))
            {
                if (System.IO.File.Exists(currPath + "\\ComDll\\DJPS1\\PS1DLL.dll"))
                {
                    // An exception from File.Copy is not caught here. It reaches GetWeightData's
                    // caller before CreateComm runs.
                    System.IO.File.Copy(currPath + "\\ComDll\\DJPS1\\PS1DLL.dll", currPath + "\\PS1DLL.dll");
                }
            }
        }


        /// <summary>
        /// 读取当前重量
        /// </summary>
        /// <param name="WeightObj">,,kg,ST,GS;返回值 31.90,31.90,kg,ST,GS</param>
        /// <returns></returns>
        public string ReturnWeightDJPS1(string WeightObj)
        {
            if (string.IsNullOrEmpty(WeightObj))
            {
                return "";
            }

            var data = WeightObj.Trim();

            // Full-width commas are turned into ASCII commas, so either kind separates the fields.
            if (data.Contains("，"))
            {
                data = data.Replace("，", ",");
            }

            var weightArr = data.Trim().Split(',');
            var tmp = "";
            for (int i = 0; i < weightArr.Length; i++)
            {
                // Each field keeps only its digits. The first non-empty result starts tmp, and
                // every later field is appended after a '.', even an empty one. Examples: "12,50"
                // gives "12.50", ",,5" gives "5", and "12,50,kg" gives "12.50.".
                var tmp1 = Regex.Replace(weightArr[i], @"[^0-9]+", "");
                if (string.IsNullOrEmpty(tmp))
                {
                    tmp = tmp1;
                }
                else
                {
                    tmp += ("." + tmp1);
                }
            }

            return tmp;
        }

        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private string YHDataHandler(string data)
        {
            var dValue = "";

            // Only tokens of exactly 12 characters are kept, and only the last one is checked.
            // Example: "wn+001.250kg" passes the prefix and suffix test, characters 2 to 9 give
            // "+001.250", and the method returns "1.250".
            var dataArr = data.Split(new string[] { " ", "\r\n" }, StringSplitOptions.None).Where(p => p.Length == 12).ToArray();

            if (dataArr != null && Enumerable.Count(dataArr) > 0)
            {
                try
                {
                    var dTmp = dataArr[dataArr.Length - 1] ?? "";

                    if (!string.IsNullOrEmpty(dTmp))
                    {
                        if (dTmp.StartsWith("wn") && dTmp.EndsWith("kg"))
                        {
                            var weightTmp = dTmp.Substring(2, 8);

                            decimal tmp = 0;
                            if (decimal.TryParse(weightTmp, out tmp))
                            {
                                dValue = tmp.ToString();
                            }
                        }
                    }
                }
                catch
                {

                }
            }

            // Any other shape, a parse failure or an exception returns "".
            return dValue;
        }

        /// <summary>
        /// Native callback from DJPS1. Each weight it reports is passed straight to listeners and
        /// the LED.
        /// </summary>
        private void OnShowWeight(int stable, int keyvalue, double weight, string sunit, string sflag)
        {
            // weight + "" formats the double using the current culture. The stable flag, key
            // value, unit and flag text are not passed on.
            TakeWeight?.Invoke(weight + "", null);

            PostLedShowText(weight + "");
        }

        /// <summary>
        /// 显示重量
        /// </summary>
        /// <param name="status">状态</param>
        /// <param name="sign">符号</param>
        /// <param name="Weight">数值</param>
        /// <param name="fUnit">单位</param>
        /// <param name="flag">标志</param>
        private void ShowWeight(string status, string sign, string Weight, string fUnit, int flag)
        {
            // The sign is trimmed and placed in front of the value. For example, sign " -" and
            // Weight "1.250" give "-1.250". Unlike OnShowWeight, this callback does not update the
            // LED.
            Weight = (sign ?? "").Trim() + Weight;

            TakeWeight?.Invoke(Weight ?? "", null);

            if (OpenDebug)
            {
                try
                {
                    var stringBuilder = new StringBuilder(256);

                    // With OpenDebug set, the driver is queried again for its own formatted weight
                    // only to write it to the log. This does not change what listeners received.
                    var sValue = DJElecDll.__GetWeightEx(ref stringBuilder);

                    var sWeight = stringBuilder + "";

                    if (sValue)
                    {
                        if (!string.IsNullOrEmpty(sWeight))
                        {
                            if (sWeight.Contains("S") || sWeight.Contains("U"))
                            {
                                if (sWeight.Contains(","))
                                {
                                    // Duplicate and blank fields are removed, so the first two
                                    // remaining fields are logged as status and data.
                                    var sTmp = sWeight.Split(',').ToList().Distinct().ToList();

                                    sTmp.RemoveAll(p => string.IsNullOrEmpty(p) || p == " ");

                                    // Example: "ST,,GS,1.250,kg" gives ST, "", GS, 1.250 and kg
                                    // after Distinct. Removing the empty entry leaves ST and GS as
                                    // the first two fields, so those are logged as status and
                                    // data.
                                    if (sTmp.Count > 1)
                                    {
                                        Log.SaveLogByElec(string.Format("串口成功解析-->状态[{0}],数据[{1}]\r\n", sTmp[0], sTmp[1]));
                                    }
                                    else
                                    {
                                        Log.SaveLogByElec(string.Format("串口解析原始数据-->{0} \r\n", (stringBuilder + "").ToString()));
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 过程展示
        /// </summary>
        /// <param name="Test"></param>
        private void PostLedShowText(string Test)
        {
            if (string.IsNullOrEmpty(Test))
            {
                return;
            }

            // The LED is used only when IsOpenLed is the string "1". Each call then starts a new
            // thread with its own LedClassMaster that holds the current settings and text.
            if (HardConfig.IsOpenLed == "1")
            {
                LedClassMaster lm = new LedClassMaster();

                lm.HardConfig = HardConfig;

                lm.PostTest = Test;

                Thread t = new Thread(WeightLedUtil.GetInstance().PostLedShowTextThread);
                t.Start(lm);
            }
        }

        /// <summary>
        /// 佰利安获取重量
        /// </summary>
        private string BLSReadData(out string dValue)
        {
            var weightA = "";

            // dValue starts as "1" and keeps that value when the read fails or returns nothing. In
            // those cases the weight is "".
            dValue = "1";

            StringBuilder bkMac = new System.Text.StringBuilder(1024);

            StringBuilder bkResult = new System.Text.StringBuilder(1024);

            try
            {
                int iRet = BLSDll.Getweight(bkMac, bkResult);

                if (iRet == 0)
                {
                    // The JSON is read from bkMac, not from bkResult.
                    WeightField model = JsonConvert.DeserializeObject<WeightField>(bkMac.ToString());

                    if (model != null)
                    {
                        var weight = (decimal)model.symbolsSuttleWeight;

                        var decimalPlace = (int)(model.decimalPlace);

                        // A place count of zero or less leaves the value as returned. A positive
                        // count is passed to ConvertData.GetDecimal together with the value.
                        if (decimalPlace > 0)
                        {
                            weight = DrasaRia.Common.ConvertData.GetDecimal(weight, decimalPlace);
                        }

                        weightA = weight.ToString();

                        // weightA is set before this line. If reading meterageResult throws, the
                        // weight is still returned, and dValue keeps "1".
                        dValue = model.meterageResult.StableState;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError(ex.Message);
            }

            return weightA;
        }

        /// <summary>
        /// SG weight text is bytes 1 to 7 of the library buffer, read only when the result is 240.
        /// Anything else returns "".
        /// </summary>
        private string GetWeightBySG()
        {
            var readData = new byte[50];

            var ret = 0;

            var result = "";
            try
            {
                ret = SGElecDll.read_standard_stdcall(readData);

                if (ret != 240)
                {
                    WriteElecLog(false, "读重返回结果" + ret);
                }
                else
                {
                    // Exactly 7 bytes from index 1 are decoded with no trimming, so any spaces in
                    // those bytes reach listeners unchanged.
                    result = Encoding.Default.GetString(readData, 1, 7);
                }
            }
            catch
            {
                WriteElecLog(false, "读重返回结果" + ret);
            }

            return result;
        }
    }
}
