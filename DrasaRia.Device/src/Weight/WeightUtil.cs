/*
 * Reads weights from an electronic scale over a serial port and sends it command bytes.
 * GetWeightData stores the hardware config and starts one background reader. In AUTO mode, for
 * brand "DJ" or "DH", readWeightDataThread polls the port every configured interval and parses the
 * data with DJDataHandler or DHDataHandler. In ASK mode, for brand "DH" only, ReadWeightData sends
 * a request byte, waits, then reads and slices the reply. Parsed values go out through the
 * EmitWeightData event, and StopReadWeightDataThread ends the loop and closes the port. It reads
 * _hardwareConfig, which GetWeightData sets, and SendElecCmd opens the port and sends the bytes
 * chosen by SendCmd.
 */
using System.Text.RegularExpressions;
using DrasaRia.Common;
using DrasaRia.SysManage.Entity;
using DrasaRia.TLog;
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;

namespace DrasaRia.Device.Weight
{
    public enum BRAND
    {
        ACLAS = 0,
        DAHUA
    }

    /// <summary>
    /// GetWeightData compares the configured transfer type with these names through ToString, so
    /// the config must hold exactly "AUTO" or "ASK"; any other value starts no reader.
    /// </summary>
    public enum WEIGHTTYPE
    {
        AUTO = 0,
        ASK
    }

    /// <summary>
    /// Receives one parsed weight string; in AUTO mode it can be null when the brand parser rejects
    /// the data.
    /// </summary>
    public delegate void EmitWeightDataHandler(string weightData);

    public class WeightUtil
    {
        /// <summary>
        /// SendCmd maps ElecReset to _djResetSends and ElecRemove to _djReMoveSends, for brands
        /// "DJ" and "AB" only.
        /// </summary>
        public enum ElecSendType
        {
            ElecReset = 0,
            ElecRemove,
        }

        /// <summary>
        /// Shortest ASK-mode reply that ReadWeightData goes on to slice; shorter replies are only
        /// logged.
        /// </summary>
        private static readonly int DHDATALEN = 5;
        /// <summary>
        /// Shortest raw read that DJDataHandler will parse; anything shorter gives null.
        /// </summary>
        private readonly int VALIDLEN = 16;

        private byte[] _djResetSends = new byte[] { 0x3c, 0x5a, 0x4b, 0x3e, 0x09 };//<ZK> TAB
        private byte[] _djReMoveSends = new byte[] { 0x3c, 0x54, 0x4b, 0x3e, 0x09 };//<TK> TAB
        /// <summary>
        /// Each loop pass of both reader methods runs under this lock, so a pass finishes before
        /// the next one starts.
        /// </summary>
        object lockObject = new object();

        /// <summary>
        /// GetWeightData starts a new reader only while this is null or Stopped, so repeated calls
        /// during a running read start no second thread.
        /// </summary>
        private Thread _readThread;
        /// <summary>
        /// Loop flag for both reader methods; once StopReadWeightDataThread clears it, the loop
        /// exits after its current pass.
        /// </summary>
        private bool _keepReading = false;
        private static WeightUtil instance = null;

        /// <summary>
        /// Set on every GetWeightData call, even when the scale is disabled; SendElecCmd does
        /// nothing while it is still null.
        /// </summary>
        private HardwareSettingMaster _hardwareConfig
        {
            get; set;
        }

        //大华应答指令
        byte[] cmdGetWeight = new byte[] { 0x50 };

        /// <summary>
        /// Gates most scale-log lines; port-open failures and SendElecCmd errors are logged whether
        /// or not it is set.
        /// </summary>
        public static bool OpenDebug { get; set; }

        /// <summary>
        /// Raised on the reader thread inside lockObject, so a slow handler delays the next poll or
        /// request.
        /// </summary>
        public event EmitWeightDataHandler EmitWeightData;

        /// <summary>
        /// Creates the shared instance on first call and returns that same instance afterwards.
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
        /// Always returns ""; weights arrive only through EmitWeightData once the reader thread
        /// runs.
        /// </summary>
        public string GetWeightData(HardwareSettingMaster hardwareConfig)
        {
            _hardwareConfig = hardwareConfig;
            SerialPortUtil.S_SP s_sp;
            if (!_hardwareConfig.LinkElecScale)
            {
                return "";
            }
            // Only the baud rate comes from config; the framing is fixed at 8 data bits, no
            // parity, one stop bit.
            s_sp.baudrate = _hardwareConfig.LinkElecScaleBaudRate;
            s_sp.parity = Parity.None;
            s_sp.dataBits = 8;
            s_sp.stopBits = StopBits.One;
            if (_hardwareConfig.LinkElecScaleTransType.Equals(WEIGHTTYPE.AUTO.ToString()))
            {
                //自动上传
                if ((_hardwareConfig.LinkElecBrand.Equals("DJ") ||
                    _hardwareConfig.LinkElecBrand.Equals("DH"))
                    && (_readThread == null || (_readThread != null && _readThread.ThreadState == ThreadState.Stopped)))
                {
                    if (OpenDebug)
                    {
                        Log.SaveLogByElec("自动上传模式：电子秤读取线程开启");
                    }
                    _keepReading = true;
                    // The lambda captures this local settings value, but it reads the port name
                    // from _hardwareConfig only when the thread starts.
                    _readThread = new Thread(() =>
                    {
                        readWeightDataThread(_hardwareConfig.LinkElecScalePort, s_sp);
                    });
                    _readThread.Start();
                }
            }
            else if (_hardwareConfig.LinkElecScaleTransType.Equals(WEIGHTTYPE.ASK.ToString()))
            {
                //应答
                if (_hardwareConfig.LinkElecBrand.Equals("DH"))
                {
                    if (_readThread == null || (_readThread != null && _readThread.ThreadState == ThreadState.Stopped))
                    {
                        if (OpenDebug)
                        {
                            Log.SaveLogByElec("应答上传模式：电子秤读取线程开启");
                        }
                        _keepReading = true;
                        _readThread = new Thread(() =>
                        {
                            ReadWeightData(s_sp);
                        });
                        _readThread.Start();
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Clearing the flag does not wait for the thread, so the close can happen while a pass is
        /// still reading. isOpen turns false only when CloseSerialPort throws.
        /// </summary>
        public void StopReadWeightDataThread()
        {
            _keepReading = false;
            if (OpenDebug)
            {
                Log.SaveLogByElec($"读取线程关闭成功 {DateTime.Now}");
                Log.SaveLogByElec($"准备关闭电子秤端口：{_hardwareConfig.LinkElecScalePort} {DateTime.Now}");
            }
            bool isOpen = true;
            try
            {
                SerialPortUtil.GetInstance().CloseSerialPort(_hardwareConfig.LinkElecScalePort);
            }
            catch
            {
                isOpen = false;
            }
            if (!isOpen)
            {
                Log.SaveLogByElec($"{_hardwareConfig.LinkElecScalePort}端口被占用或者未打开正确的端口：{DateTime.Now}");
            }
            else {
                if (OpenDebug)
                {
                    Log.SaveLogByElec($"电子秤端口：{_hardwareConfig.LinkElecScalePort}关闭成功 {DateTime.Now}");
                }
            }
        }

        /// <summary>
        /// Opens the port once before looping. If the open fails, the loop keeps running and logs
        /// the port error on each pass until stopped.
        /// </summary>
        private void readWeightDataThread(string portName, SerialPortUtil.S_SP s_sp)
        {
            if (OpenDebug)
            {
                Log.SaveLogByElec($"准备打开电子秤端口：{_hardwareConfig.LinkElecScalePort} {DateTime.Now}");
            }

            bool isOpen = false;
            try
            {
                isOpen = SerialPortUtil.GetInstance().OpenSerialPort(portName, s_sp);
            }
            catch
            {
                isOpen = false;
            }
            if (OpenDebug && isOpen)
            {
                Log.SaveLogByElec($"电子秤端口：{_hardwareConfig.LinkElecScalePort}已经打开 {DateTime.Now}");
            }

            // dt marks the last read; it starts at thread start, so the first read waits one full
            // interval.
            DateTime dt = DateTime.Now;
            if (OpenDebug && isOpen)
            {
                Log.SaveLogByElec($"读取线程开始时间：{dt}");
            }
            string dataA = "";
            while (_keepReading)
            {
                lock (lockObject)
                {
                    if (isOpen)
                    {
                        //根据电子秤类型进行指令解析
                        TimeSpan ts1 = new TimeSpan(dt.Ticks);
                        TimeSpan ts2 = new TimeSpan(DateTime.Now.Ticks);
                        // Duration makes the elapsed time non-negative. For example, with a 200 ms
                        // interval, a pass at 150 ms reads nothing, and the first pass at or past
                        // 200 ms reads and resets dt.
                        TimeSpan t = ts1.Subtract(ts2).Duration();
                        if (t.TotalMilliseconds >= _hardwareConfig.LinkElecTimeInterval)
                        {
                            dt = DateTime.Now;
                            if (OpenDebug)
                            {
                                Log.SaveLogByElec($"线程开始读取数据：{DateTime.Now}");
                            }
                            dataA = SerialPortUtil.GetInstance().ReadData(portName);
                            if (OpenDebug)
                            {
                                Log.SaveLogByElec($"电子秤{_hardwareConfig.LinkElecBrand}获取到数据：{dataA} 并开始解析");
                            }
                            // Empty reads raise no event; a non-empty read raises it even when
                            // parsing gave null.
                            if (!String.IsNullOrEmpty(dataA))
                            {
                                string resultA = "";
                                // Brand dispatch: any brand other than DJ or DH leaves resultA as
                                // "", which is still emitted.
                                if (_hardwareConfig.LinkElecBrand.Equals("DJ"))
                                {
                                    resultA = DJDataHandler(dataA);
                                }
                                else if (_hardwareConfig.LinkElecBrand.Equals("DH"))
                                {
                                    resultA = DHDataHandler(dataA);
                                }
                                if (OpenDebug && EmitWeightData != null)
                                {
                                    Log.SaveLogByElec($"串口成功解析数据为：{resultA}\r\n");
                                }
                                if (EmitWeightData != null)
                                {
                                    EmitWeightData.Invoke(resultA);
                                }
                            }
                        }
                    }
                    else
                    {
                        Log.SaveLogByElec($"{_hardwareConfig.LinkElecScalePort}端口被占用或者未打开正确的端口：{DateTime.Now}");
                    }
                }
            }
        }

        private string RefactoringDJDataHandler(string data)
        {
            int lengthA = data.Length;
            if(lengthA < VALIDLEN)
            {
                return null;
            }
            string[] dataArray = data.Split(new string[] { " ", "\x0003" }, StringSplitOptions.None);
            if(dataArray != null && dataArray.Count() > 0)
            {
                string[] queryA = dataArray.Where(p => p.Contains("kg")).ToArray();
                if (queryA.Count() >= 1)
                {
                    string temp = queryA[queryA.Count() - 1].Substring(0, 6);
                    return temp;
                }
            }
            return null;
        }

        /// <summary>
        /// Takes the last number in the buffer that follows "S" or "S " and directly precedes "kg".
        /// Reads shorter than VALIDLEN are rejected first.
        /// </summary>
        private string DJDataHandler(string data)
        {
            //判断数据是否存在问题
            int lengthA = data.Length;
            if (lengthA < VALIDLEN)
            {
                return null;
            }
            string resultA = null;
            //进行正则也许能提取到所需数据
            try
            {
                // The number needs at least two digits and may have a leading minus. For example,
                // "S 1.234kg" yields "1.234", while "S 5kg" does not match.
                string regex = "((?<=S ?)(-?\\d+\\.?\\d+)(?=kg))";
                MatchCollection matches = Regex.Matches(data, regex);
                if (matches != null && matches.Count > 0)
                {
                    // When the buffer holds several frames, the last match is the newest reading.
                    resultA = matches[matches.Count - 1].Value.ToString();
                    return resultA;
                }
                {
                    // No match means no usable reading, so null is returned instead of an empty
                    // string.
                    return null;
                }
            }
            catch
            {
                // A regex failure is turned into null so the reader loop keeps going.
                resultA = null;
            }
            return resultA;
        }

        /// <summary>
        /// Splits on spaces and "\n\r", keeps tokens of 4 to 5 characters that are not blank or
        /// "0000", and parses the last one as grams. For example, "01234" becomes 1234 / 1000 =
        /// 1.234.
        /// </summary>
        private string DHDataHandler(string data)
        {
            int lengthA = data.Length;
            {
                string[] dataA = data.Split(new string[] { " ", "\n\r" }, StringSplitOptions.None)
                    .Where(p => p.Length >= 4 && p.Length <= 5 && (!p.Equals("    ") && !p.Equals("     "))
                    && !p.Equals("0000") && !p.Equals(" 0000")).ToArray();
                // With no surviving token, or a last token that is not a number, the result is
                // null.
                if (dataA != null && dataA.Count() > 0)
                {
                    {
                        try
                        {
                            string target = dataA[dataA.Length - 1] ?? "";
                            if (!String.IsNullOrEmpty(target))
                            {
                                decimal wei;
                                wei = 0;
                                if (Decimal.TryParse(target, out wei))
                                {
                                    // The division by 1000 turns the raw integer reading into the
                                    // emitted value; a raw "12345" gives "12.345".
                                    decimal resultA = Decimal.Parse(wei.ToString()) / 1000;
                                    return resultA.ToString();
                                }
                                else
                                {
                                    return null;
                                }
                            }
                        }
                        catch
                        {
                            return null;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// ASK-mode loop: each pass sends cmdGetWeight, sleeps LinkElecTimeInterval while holding
        /// lockObject, reads the reply, and emits a slice of it. Replies with '?' or shorter than
        /// DHDATALEN are logged and dropped.
        /// </summary>
        private void ReadWeightData(SerialPortUtil.S_SP s_sp)
        {
            if (OpenDebug)
            {
                Log.SaveLogByElec($"准备打开电子秤端口：{_hardwareConfig.LinkElecScalePort} {DateTime.Now}");
            }
            //打卡电子秤
            bool isOpen = false;
            try
            {
                isOpen = SerialPortUtil.GetInstance().OpenSerialPort(_hardwareConfig.LinkElecScalePort, s_sp);
            }
            catch
            {
                isOpen = false;
            }
            if (OpenDebug && isOpen)
            {
                Log.SaveLogByElec($"电子秤端口：{_hardwareConfig.LinkElecScalePort}已经打开 {DateTime.Now}");
            }
            string dataA = "";
            while (_keepReading)
            {
                lock (lockObject)
                {
                    if (isOpen)
                    {
                        //发送指令
                        if (OpenDebug)
                        {
                            Log.SaveLogByElec($"准备向电子秤端口：{_hardwareConfig.LinkElecScalePort}发送请求应答指令 {DateTime.Now}");
                        }
                        SerialPortUtil.GetInstance().SendData(_hardwareConfig.LinkElecScalePort, cmdGetWeight);
                        if (OpenDebug)
                        {
                            Log.SaveLogByElec($"成功向电子秤端口：{_hardwareConfig.LinkElecScalePort}发送应答指令：0x50 {DateTime.Now}");
                        }
                        // The sleep gives the scale time to answer before ReadData; it also sets
                        // the pace of the loop.
                        Thread.Sleep(_hardwareConfig.LinkElecTimeInterval);
                        //消息反馈
                        if (OpenDebug)
                        {
                            Log.SaveLogByElec($"线程开始读取数据：{DateTime.Now}");
                        }
                        // A null read becomes "" so the length and content checks below need no
                        // null test.
                        dataA = SerialPortUtil.GetInstance().ReadData(_hardwareConfig.LinkElecScalePort) ?? "";
                        if (OpenDebug)
                        {
                            Log.SaveLogByElec($"电子秤{_hardwareConfig.LinkElecBrand}获取到数据：{dataA} 并开始解析");
                        }
                        if (!String.IsNullOrEmpty(dataA))
                        {
                            if (dataA.Length >= DHDATALEN)
                            {
                                if (!dataA.Contains("?"))
                                {
                                    // Skips the first two characters and takes up to six. A
                                    // 9-character reply gives 6 characters and is emitted, while a
                                    // 5- or 6-character reply gives only 3 or 4 and is dropped. At
                                    // least 7 characters are needed to emit.
                                    string temp = dataA.Substring(2, Math.Min(6, dataA.Length - 2));
                                    if (temp.Length >= 5 && temp.Length <= 6)
                                    {
                                        if (OpenDebug && EmitWeightData != null)
                                        {
                                            Log.SaveLogByElec($"串口成功解析数据为：{temp}\r\n");
                                        }
                                        if (EmitWeightData != null)
                                        {
                                            EmitWeightData.Invoke(temp);
                                        }
                                    }
                                }
                                else
                                {
                                    if (OpenDebug)
                                    {
                                        Log.SaveLogByElec($"电子秤{_hardwareConfig.LinkElecBrand}返回数据：{dataA} 存在问题");
                                    }

                                }
                            }
                            else
                            {
                                if (OpenDebug)
                                {
                                    Log.SaveLogByElec($"电子秤{_hardwareConfig.LinkElecBrand}返回数据：{dataA} 存在问题");
                                }
                            }
                        }
                        else
                        {
                            if (OpenDebug)
                            {
                                Log.SaveLogByElec($"电子秤{_hardwareConfig.LinkElecBrand}未获取到数据");
                            }
                        }
                    }
                    else
                    {
                        Log.SaveLogByElec($"{_hardwareConfig.LinkElecScalePort}端口被占用或者未打开正确的端口：{DateTime.Now}");
                    }
                }
            }
        }

        /// <summary>
        /// Works only after GetWeightData has stored a config. It opens the port with the same
        /// 8-N-1 settings and sends the bytes from SendCmd. For brands other than DJ and AB,
        /// SendCmd returns null, and that null is passed to SendData as is.
        /// </summary>
        public void SendElecCmd(WeightUtil.ElecSendType sendtype)
        {
            if (_hardwareConfig != null)
            {
                SerialPortUtil.S_SP s_sp;
                s_sp.baudrate = _hardwareConfig.LinkElecScaleBaudRate;
                s_sp.parity = Parity.None;
                s_sp.dataBits = 8;
                s_sp.stopBits = StopBits.One;
                try
                {
                    if (OpenDebug)
                    {
                        Log.SaveLogByElec($"准备打开电子秤端口：{_hardwareConfig.LinkElecScalePort} {DateTime.Now}");
                    }
                    bool isOpenSerialPort = false;
                    try
                    {
                        isOpenSerialPort = SerialPortUtil.GetInstance().OpenSerialPort(_hardwareConfig.LinkElecScalePort, s_sp);
                    }
                    catch
                    {
                        isOpenSerialPort = false;
                    }
                    if (isOpenSerialPort)
                    {
                        if (OpenDebug)
                        {
                            Log.SaveLogByElec($"电子秤端口：{_hardwareConfig.LinkElecScalePort}已经打开，准备向电子秤端口：{_hardwareConfig.LinkElecScalePort}发送指令 {DateTime.Now}");
                        }
                        SerialPortUtil.GetInstance().SendData(_hardwareConfig.LinkElecScalePort, SendCmd(sendtype));
                        if (OpenDebug)
                        {
                            // sendtype == 0 is ElecReset; any other value is logged with the
                            // ElecRemove wording.
                            Log.SaveLogByElec($"向电子秤端口：" + _hardwareConfig.LinkElecScalePort + "成功发送：" + (sendtype == 0 ? "置零" : "去皮") + "指令");
                        }
                    }
                    else
                    {
                        Log.SaveLogByElec($"{_hardwareConfig.LinkElecScalePort}端口被占用或者未打开正确的端口：{DateTime.Now}");
                        // Any brand other than DJ gets the second message.
                        string error = _hardwareConfig.LinkElecBrand.Equals("DJ") ? 
                            "顶尖OS2X电子秤请正确使用" : 
                            "大华ACS-30A电子秤请正确使用";
                        Log.SaveLogByError(error);
                        if (OpenDebug)
                        {
                            Log.SaveLogByElec(error);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions from SendData are logged and not rethrown, so callers get no
                    // failure signal.
                    Log.SaveLogByError(ex.Message);
                    if (OpenDebug)
                    {
                        Log.SaveLogByElec(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the shared field arrays themselves, not copies.
        /// </summary>
        private byte[] SendCmd(WeightUtil.ElecSendType sendtype)
        {
            byte[] sendCmds = null;
            if (_hardwareConfig.LinkElecBrand.Equals("DJ") || _hardwareConfig.LinkElecBrand.Equals("AB"))
            {
                //置零
                if (sendtype == 0)
                {
                    sendCmds = _djResetSends;
                }
                //去皮
                else if (sendtype == WeightUtil.ElecSendType.ElecRemove)
                {
                    sendCmds = _djReMoveSends;
                }
            }
            return sendCmds;
        }
    }
}
