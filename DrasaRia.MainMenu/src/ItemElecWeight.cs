/*
 * Reads a weight from an electronic scale over a serial or USB link and returns it as text inside
 * GetWeightDataArgs. GetWeightData stores the hardware settings in hardConfig and opens the port
 * through SerialPortUtil. It then hands off to AutoReadWeightData, which only waits and reads, or
 * to AskReadWeightData, which first sends a request command chosen by GetWriteCmd. The auto path
 * parses with DJDataHandler, DHDataHandler or YZHDataHandler, while the request path parses
 * inline. The instance is a lazily created singleton, and its private methods read the hardConfig
 * that GetWeightData set earlier in the same call.
 */
using DrasaRia.Common;
using DrasaRia.ItemManage.Entity;
using DrasaRia.SysManage.Entity;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace DrasaRia.MainMenu {
    public class ItemElecWeight {

        #region 声明运行参数属性
        /// <summary>
        /// Shared instance created on the first GetInstance call; GetWeightData also copies this
        /// reference into the returned args as ItemWeight.
        /// </summary>
        private static ItemElecWeight _itemElecWeight;
        /// <summary>
        /// Settings from the latest GetWeightData call; the private read, parse and command methods
        /// take port, channel, brand and timing from here, so they depend on GetWeightData
        /// assigning it first.
        /// </summary>
        private HardwareSettingMaster hardConfig { get; set; }
        /// <summary>
        /// Minimum raw length DJDataHandler requires before it tries to parse; shorter input yields
        /// null.
        /// </summary>
        private readonly int VALIDLEN = 16;
        #endregion

        #region 声明结果参数属性
        public SalesDetailMaster salesDetailMaster { get; set; }
        #endregion

        #region 声明需要的指令
        /// <summary>
        /// Request command sent in request mode for every brand except HanYin_TLD.
        /// </summary>
        public byte[] _cmdSend = new byte[] { 0x50 };
        /// <summary>
        /// Request command GetWriteCmd returns instead of _cmdSend when the brand is HanYin_TLD.
        /// </summary>
        private byte[] bTld = new byte[] { 0x31, 0x30 };

        #endregion

        #region actor对象方法
        /// <summary>
        /// Returns the shared instance, creating it on the first call; later calls get the same
        /// object, so hardConfig carries over between reads.
        /// </summary>
        public static ItemElecWeight GetInstance()
        {
            if (_itemElecWeight == null)
            {
                _itemElecWeight = new ItemElecWeight();
            }
            return _itemElecWeight;
        }
        #endregion

        #region actor事件方法
        //创建事件变量
        public event GetWeightDatadelegateHandler GetWeightDataEvent;

        //自定义事件参数
        public class GetWeightDataArgs : EventArgs
        {
            public ItemElecWeight ItemWeight { get; set; }

            /// <summary>
            /// Parsed weight text: an empty string when no scale is linked, null when no reading is
            /// accepted, otherwise whatever the matching parser produced.
            /// </summary>
            public string WeightData { get; set; }
        }

        //定义代理
        public delegate void GetWeightDatadelegateHandler(object sender, GetWeightDataArgs args);
        #endregion

        #region actor对外方法
        /// <summary>
        /// 启动读取电子秤重量事件
        /// </summary>
        /// <param name="hardwareConfig"></param>
        public GetWeightDataArgs GetWeightData(HardwareSettingMaster hardwareConfig)
        {
            // A new args object is created for each call, so WeightData starts out null and is
            // only filled when a reading is parsed.
            var weightDataArgs = new GetWeightDataArgs();
            weightDataArgs.ItemWeight = _itemElecWeight;
            hardConfig = hardwareConfig;

            // With no scale linked, the method returns at once with an empty weight and never
            // touches a port.
            if (!hardConfig.LinkElecScale)
            {
                weightDataArgs.WeightData = "";
                return weightDataArgs;
            }
            // Port settings come from the configured baud rate and brand; the returned handle is
            // what both open calls below receive.
            SerialPortUtil.S_SP _Serialport = SerialPortUtil.GetInstance().InitSerialPort(hardConfig.LinkElecScaleBaudRate, hardConfig.BrandType);

            var isDebug = SysConfig.GetInstance().OpenDebug;
            if (isDebug)
            {
                TLog.Log.SaveLogByElec("准备打开电子秤端口：" + hardConfig.LinkElecScalePort + " " + DateTime.Now);
            }

            bool isOpen = false;
            //打开串口
            try
            {
                // Serial channels open by port name through OpenSerialPort; every other channel
                // type goes through OpenPortByNew.
                if (hardConfig.ChannelType == LinkChannelType.Serial)
                {
                    isOpen = SerialPortUtil.GetInstance().OpenSerialPort(hardConfig.LinkElecScalePort, _Serialport);
                }
                else
                {
                    isOpen = SerialPortUtil.GetInstance().OpenPortByNew(hardConfig.LinkElecScalePort, _Serialport);
                }
            }
            catch
            {
                // An exception while opening is treated like a failed open, so the read step below
                // only logs that the port is unavailable.
                isOpen = false;
                if (isDebug)
                {
                    TLog.Log.SaveLogByElec("电子秤端口：" + hardConfig.LinkElecScalePort + "打开失败 " + DateTime.Now);
                }
            }

            if (isDebug && isOpen)
            {
                TLog.Log.SaveLogByElec("电子秤端口：" + hardConfig.LinkElecScalePort + "已经打开 " + DateTime.Now);
            }

            // tmpData is passed by value, so the read methods' assignments to it stay local; their
            // only output is what they write into weightDataArgs.WeightData.
            var tmpData = "";
            // Auto mode only reads what the scale sends by itself; any other TransType sends a
            // request command first.
            if (hardConfig.TransType == TransType.Auto)
            {
                AutoReadWeightData(tmpData, isOpen, weightDataArgs);
            }
            else
            {
                AskReadWeightData(tmpData, isOpen, weightDataArgs);
            }

            return weightDataArgs;
        }
        #endregion

        #region actor内部方法
        /// <summary>
        /// If the brand matches none of the handled brands, WeightData becomes an empty string. If
        /// the matching handler rejects the data, WeightData becomes null.
        /// </summary>
        private void AutoReadWeightData(string tmpData, bool isOpen, GetWeightDataArgs dataArgs)
        {
            if (isOpen)
            {
                //从打开成功这块记录，有读取数据的要求
                var isDebug = SysConfig.GetInstance().OpenDebug;
                // Blocks the calling thread for LinkElecTimeInterval milliseconds so data can
                // arrive before the read.
                System.Threading.Thread.Sleep(hardConfig.LinkElecTimeInterval);

                // Only Serial and USB channels are read here; for any other channel tmpData stays
                // empty and WeightData is not written.
                if (hardConfig.ChannelType == LinkChannelType.Serial)
                {
                    tmpData = SerialPortUtil.GetInstance().ReadData(hardConfig.LinkElecScalePort);
                }
                if (hardConfig.ChannelType == LinkChannelType.USB)
                {
                    tmpData = SerialPortUtil.GetInstance().ReadData();
                }

                if (isDebug)
                {
                    TLog.Log.SaveLogByElec("电子秤" + hardConfig.LinkElecBrand + "端口返回数据：" + tmpData + " 并开始解析");
                }

                if (!string.IsNullOrEmpty(tmpData))
                {
                    //处理数据
                    var actuallyData = "";
                    // DJ and DKL_100_F share the regex parser; DecentHR and ShuLiang_QJ share the
                    // token parser, which scales the value differently by brand.
                    if (hardConfig.BrandType == ElecBrandType.DJ || hardConfig.BrandType == ElecBrandType.DKL_100_F)
                    {
                        actuallyData = DJDataHandler(tmpData);
                    }
                    if (hardConfig.BrandType == ElecBrandType.DecentHR || hardConfig.BrandType == ElecBrandType.ShuLiang_QJ)
                    {
                        actuallyData = DHDataHandler(tmpData, hardConfig.BrandType);
                    }
                    if (hardConfig.BrandType == ElecBrandType.YaoZhiHuaFD)
                    {
                        actuallyData = YZHDataHandler(tmpData);
                    }

                    if (isDebug)
                    {
                        TLog.Log.SaveLogByElec("串口成功解析数据为：" + actuallyData + "\r\n");
                    }

                    dataArgs.WeightData = actuallyData;
                }
                else
                {
                    if (isDebug)
                    {
                        //从数据为空这块记录
                        TLog.Log.SaveLogByElec("电子秤" + hardConfig.LinkElecBrand + "解析数据失败！");
                    }
                }
            }
            else
            {
                // This message is written even when debug logging is off.
                TLog.Log.SaveLogByElec("" + hardConfig.LinkElecScalePort + "端口被占用或者未打开正确的端口：" + DateTime.Now);
            }
        }

        /// <summary>
        /// Request-response path: sends the brand's command, waits LinkElecTimeInterval
        /// milliseconds, reads the reply and parses it inline. WeightData is set only when the
        /// reply passes every length and content check.
        /// </summary>
        private void AskReadWeightData(string tmpData, bool isOpen, GetWeightDataArgs dataArgs)
        {
            if (isOpen)
            {
                //从打开成功这块记录，有读取数据的要求
                var isDebug = SysConfig.GetInstance().OpenDebug;
                if (isDebug)
                {
                    TLog.Log.SaveLogByElec("准备向电子秤端口：" + hardConfig.LinkElecScalePort + "发送请求应答指令 " + DateTime.Now);
                }

                if (hardConfig.ChannelType == LinkChannelType.Serial)
                {
                    // Serial writes go to the named port; other channels use the overload that
                    // takes no port name.
                    SerialPortUtil.GetInstance().SendData(hardConfig.LinkElecScalePort, GetWriteCmd());
                }
                else
                {
                    SerialPortUtil.GetInstance().SendData(GetWriteCmd());
                }

                if (isDebug)
                {
                    TLog.Log.SaveLogByElec("成功向电子秤端口：" + hardConfig.LinkElecScalePort + "发送应答指令：0x50 " + DateTime.Now);
                }

                System.Threading.Thread.Sleep(hardConfig.LinkElecTimeInterval);
                if (isDebug)
                {
                    TLog.Log.SaveLogByElec("线程开始读取数据：" + DateTime.Now);
                }

                if (hardConfig.ChannelType == LinkChannelType.Serial)
                {
                    // A null read becomes an empty string, so the checks below treat it as no
                    // data.
                    tmpData = SerialPortUtil.GetInstance().ReadData(hardConfig.LinkElecScalePort) ?? "";
                }
                else
                {
                    tmpData = SerialPortUtil.GetInstance().ReadData() ?? "";
                }

                if (isDebug)
                {
                    TLog.Log.SaveLogByElec("电子秤" + hardConfig.LinkElecBrand + "获取到数据：" + tmpData + " 并开始解析");
                }

                if (!string.IsNullOrEmpty(tmpData))
                {
                    var countLen = tmpData.Length;
                    // HanYin_TLD replies are parsed at fixed positions; other brands use a short
                    // reply with the value starting at index 2.
                    if (hardConfig.BrandType == ElecBrandType.HanYin_TLD)
                    {
                        // Replies shorter than 26 characters are only logged and leave WeightData
                        // null.
                        if (countLen >= 26)
                        {
                            // A reply containing any of these three marker runs is rejected
                            // instead of parsed.
                            if (!tmpData.Contains("-xxxx") && !tmpData.Contains("uuuuu") && !tmpData.Contains("^^^^^"))
                            {
                                // The weight is the five characters at index 6, divided by 1000
                                // below. For example, "12345" there gives 12.345.
                                var number = tmpData.Substring(6, 5).Trim();
                                // Trim removes padding spaces, so a field that lost any characters
                                // fails this check and is discarded.
                                if (number.Length == 5)
                                {
                                    if (isDebug)
                                    {
                                        TLog.Log.SaveLogByElec("串口成功解析数据为：" + number + "\r\n");
                                    }
                                    decimal tmpWeight = 0.00M;
                                    // A failed parse leaves tmpWeight at 0, so a non-numeric
                                    // five-character field still yields "0".
                                    decimal.TryParse(number, out tmpWeight);
                                    dataArgs.WeightData = (tmpWeight / 1000).ToString();
                                }
                            }
                            else
                            {
                                if (isDebug)
                                {
                                    TLog.Log.SaveLogByElec("电子秤" + hardConfig.LinkElecBrand + "返回数据：" + tmpData + " 存在问题");
                                }
                            }
                        }
                        else
                        {
                            if (isDebug)
                            {
                                TLog.Log.SaveLogByElec("电子秤" + hardConfig.LinkElecBrand + "返回数据：" + tmpData + " 存在问题");
                            }
                        }
                    }
                    else
                    {
                        // Other brands need a reply of 4 to 11 characters with no '?' in it.
                        if (tmpData.Length >= 4 && tmpData.Length <= 11)
                        {
                            if (!tmpData.Contains("?"))
                            {
                                // Math.Min keeps Substring inside the string. Together with the
                                // 5-to-6 length check below, this means the reply must be at least
                                // 7 characters. For example, "ST012.34" gives "012.34".
                                var number = tmpData.Substring(2, Math.Min(6, tmpData.Length - 2));
                                if (number.Length >= 5 && number.Length <= 6)
                                {
                                    if (isDebug)
                                    {
                                        TLog.Log.SaveLogByElec("串口成功解析数据为：" + number + "\r\n");
                                    }
                                    // ShuLiang_QJ readings are multiplied by 10, so "012.34"
                                    // becomes 123.40.
                                    if (hardConfig.BrandType == ElecBrandType.ShuLiang_QJ)
                                    {
                                        var tmpWeight = 0.00M;
                                        decimal.TryParse(number.ToString(), out tmpWeight);
                                        number = (tmpWeight * 10).ToString();
                                    }

                                    dataArgs.WeightData = number;
                                }
                            }
                            else
                            {
                                if (isDebug)
                                {
                                    TLog.Log.SaveLogByElec("电子秤" + hardConfig.LinkElecBrand + "返回数据：" + tmpData + " 存在问题");
                                }
                            }
                        }
                        else
                        {
                            if (isDebug)
                            {
                                TLog.Log.SaveLogByElec("电子秤" + hardConfig.LinkElecBrand + "返回数据：" + tmpData + " 存在问题");
                            }
                        }
                    }
                }
                else
                {
                    if (isDebug)
                    {
                        TLog.Log.SaveLogByElec("电子秤" + hardConfig.LinkElecBrand + "未获取到数据");
                    }
                }
            }
            else
            {
                TLog.Log.SaveLogByElec("" + hardConfig.LinkElecScalePort + "端口被占用或者未打开正确的端口：" + DateTime.Now);
            }
        }

        /// <summary>
        /// Finds every number that is preceded by 'S' plus optional whitespace and followed by kg,
        /// LB, Lb or a space and g. It returns the last match, so a buffer holding several readings
        /// yields the newest. For example, "S  12.345kg" gives "12.345". The pattern needs at least
        /// two digits, so "S 5kg" does not match. Returns null when the input is short or nothing
        /// matches.
        /// </summary>
        private string DJDataHandler(string data)
        {
            var dataLen = data.Length;
            string returnVal = null;

            //查看是否全部拼接
            if (dataLen >= VALIDLEN)
            {
                try
                {
                    var regex = @"((?<=S[\s]*?)(-?\d+\.?\d+)(?=(kg|LB|Lb|\sg)))";

                    var match = Regex.Matches(data, regex);
                    if (match != null && match.Count > 0)
                    {
                        returnVal = match[match.Count - 1].Value.ToString();
                    }
                }
                catch
                {
                    returnVal = null;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Removes spaces, requires at least 18 characters, then takes the last signed number that
        /// follows "ST," plus "NT," or "GS," and ends in kg. The sign is kept, so "ST,GS,+1.250kg"
        /// gives "+1.250". Returns null on empty input or no match.
        /// </summary>
        private string YZHDataHandler(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
                return null;
            }
            data = data.Replace(" ", "");
            var dataLen = data.Length;
            string returnVal = null;

            //查看是否全部拼接 ST,GS,-0.004kg
            if (dataLen >= 18)
            {
                try
                {
                    var regex = @"((?<=(ST),(NT|GS),)(-|\+)?\d+\.?\d+(?=(kg)))";

                    var match = Regex.Matches(data, regex);
                    if (match != null && match.Count > 0)
                    {
                        returnVal = match[match.Count - 1].Value.ToString().Trim();
                    }
                }
                catch
                {
                    returnVal = null;
                }
            }
            return returnVal;
        }

        /// <summary>
        /// Splits on spaces and on the newline-carriage-return pair, keeps tokens 4 or 5 characters
        /// long that are not blank or "0000", and parses the last one. DecentHR divides by 1000 and
        /// ShuLiang_QJ by 100, so token "01234" gives 1.234 or 12.34. Returns null when no token
        /// remains or the token is not numeric.
        /// </summary>
        private string DHDataHandler(string data, ElecBrandType brandType)
        {
            var dataLen = data.Length;
            var cArr = data.Split(new string[] { " ", "\n\r" }, StringSplitOptions.None).Where(p => p.Length >= 4 && p.Length <= 5
                && !p.Equals("    ") && !p.Equals("     ") && !p.Equals("0000") && !p.Equals(" 0000")).ToArray();
            if (cArr != null && cArr.Count() > 0)
            {
                try
                {
                    var cVal = cArr[cArr.Length - 1] ?? "";

                    if (!string.IsNullOrEmpty(cVal))
                    {
                        decimal cValInt = 0;
                        if (decimal.TryParse(cVal, out cValInt))
                        {
                            decimal cInt = 0;
                            if (brandType == ElecBrandType.DecentHR)
                            {
                                cInt = decimal.Parse(cValInt.ToString()) / 1000; //大恒D2-15F电子秤 cV除1000
                            }
                            else
                            {
                                cInt = decimal.Parse(cValInt.ToString()) / 100;
                            }
                            return cInt.ToString();
                        }
                        return null;
                    }
                }
                catch
                {
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Picks bTld for HanYin_TLD and _cmdSend for every other brand, reading the brand from
        /// hardConfig.
        /// </summary>
        private byte[] GetWriteCmd()
        {
            var hCmd = _cmdSend;
            if (hardConfig.BrandType == ElecBrandType.HanYin_TLD)
            {
                hCmd = bTld;
            }
            return hCmd;
        }
        #endregion
    }
}
