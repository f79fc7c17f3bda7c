/*
 * Runs one payment on a card consumption terminal over the serial port held by WKXFJHelper.
 * XFJOpenPort reads the port name and baud rate from configuration and opens the port. XFJPay
 * turns the amount into fen and calls WritePriceCmd, which builds a 5A-headed frame with an XOR
 * sum, sends it, then polls the port and joins hex chunks until a reply passes SumVerification or
 * isovertimeNew is raised. ReadCmdDataIsPay instead reads for a fixed window, and
 * WriteCancelriceCmd sends a zero-amount frame without reading. The bool fields are per-instance
 * state these methods share, while the port settings in sP are static.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;
using DrasaRia.TData;

namespace DrasaRia.Pay.WKXFJBLL
{
    public class WKXFJPayBLL
    {
        private static readonly object LockRead = new object();

        #region--串口

        #region--串口参数初始化-----
        /// <summary>
        /// Static, so every instance and every SetParams call share and overwrite the same
        /// settings; XFJOpenPort passes it to WKXFJHelper.OpenSerialPort.
        /// </summary>
        public static WKXFJSPMaster sP = new WKXFJSPMaster();

        /// <summary>
        /// 设置参数
        /// </summary>
        /// <param name="comName">串口名</param>
        /// <param name="baudRate">波特率</param>
        /// <param name="readTimeout">超时时间</param>
        public static void SetParams(string comName, int baudRate, int readTimeout)
        {
            // Only the name, baud rate and timeout vary per call; the line format is fixed to 8
            // data bits, no parity and one stop bit.
            sP.name = comName;
            //串口波特率为打开串口参数
            sP.baudrate = baudRate;
            //获得或设置数据位值
            sP.dataBits = 8;
            //获取或设置奇偶校验检查协议
            sP.parity = Parity.None;
            sP.stopBits = StopBits.One;//停止位
            sP.readTimeout = readTimeout;//读取数据的超时
        }
        #endregion

        #region --关闭和或打开串口---
        public static bool XFJOpenPort()
        {
            // A missing or empty baud setting falls back to "0"; a non-numeric value makes
            // Convert.ToInt32 throw out of this method.
            string isBaudrate = API.APICommonData.G_ParmConfig.XFJBaudRate != null && !string.IsNullOrEmpty(API.APICommonData.G_ParmConfig.XFJBaudRate) ? API.APICommonData.G_ParmConfig.XFJBaudRate : "0";
            string spName = API.APICommonData.G_ParmConfig.XFJPort;
            // The read timeout is fixed at 15000 ms. If the helper's port already exists,
            // OpenSerialPort only reopens it, so these new settings are not applied to it.
            SetParams(spName, Convert.ToInt32(isBaudrate), 15000);//初始化串口默认参数
            return WKXFJHelper.OpenSerialPort(sP);//打开串口

        }
        #endregion

        #endregion


        /// <summary>
        /// Set to 1 by ForPackgeCount before each price command and not changed elsewhere in this
        /// class.
        /// </summary>
        public int PackageCount = 0;//分段（书写指令的次数）

        /// <summary>
        /// 分段 判断单次写指令还是，分段写指令
        /// </summary>
        private void ForPackgeCount()
        {
            // Always one segment: the price command goes out as a single frame.
            PackageCount = 1;
        }

        /// <summary>
        /// 循环读取数据
        /// </summary>
        public bool isWhileRead = false;

        #region --（2）微卡消费机支付，减扣款--

        /// <summary>
        /// 消费减扣款项（当支付操作后退出支付界面，取消扣款）
        /// </summary>
        /// <param name="payAmt">支付金额</param>
        /// <returns>返回支付的结果 返回原始数据</returns>
        public string XFJPay(double payAmt, out double amt, out bool status, out string Meg)
        {
            //写价格中㴑读数据（必须采取线程循环的方式读取数据）
            isWhileRead = true;
            string[] strArr = null;
            // amt is set to 0 here and not changed afterwards, so callers always receive 0 from
            // it.
            amt = 0;
            status = false;//trpe 获取价格成功 false 写价格失败
            Meg = "";
            //1、转换成分
            int pirce = Convert.ToInt32(Convert.ToDecimal(payAmt) * 100);
            // pirce above holds the amount in fen: 12.5 yuan gives 1250, and Convert.ToInt32 on a
            // decimal rounds any leftover fraction to the nearest even value. RetrunCode ends as
            // the two-character status from index 7 of the reply, or stays "AB" as WritePriceCmd
            // presets it when the wait ends without a checked reply.
            string RetrunCode = "";//返回码
            //2、获取价格
            if (WritePriceCmd(pirce, strArr, out RetrunCode))
            {
                status = true;
            }
            else
            {
                status = false;
                // The code is mapped to a user message; for "AB" that is the unpaid-timeout text,
                // and a code GetPayCodeMsg does not list gives an empty message.
                Meg = GetPayCodeMsg(RetrunCode);
            }
            // The raw status code is returned in both cases; the status out value tells success
            // apart, where the device reported "00".
            return RetrunCode;
        }
        #endregion

        #region -写价格并返回价格---
        /// <summary>
        /// 写价格并返回价格
        /// </summary>
        /// <param name="pirce"></param>
        /// <param name="strCode"></param>
        /// <returns></returns>
        public bool WritePriceCmd(int pirce, string[] strCode, out string RetrunCode)//
        {
            // Unread bytes are dropped first so leftovers from an earlier exchange are not read as
            // this command's reply.
            WKXFJHelper.CleanCmdCacheData();
            ForPackgeCount();
            // Preset so that an exit through isovertimeNew leaves the code GetPayCodeMsg maps to
            // the timeout message.
            RetrunCode = "AB";
            // This 12-byte array is replaced below by the built frame, which is also 12 bytes for
            // a 4-byte amount.
            byte[] cmdPrice = new byte[12];
            byte Head = 90;//写命令包头字符 90             
            // BitConverter.GetBytes on a ushort follows machine byte order and is not reversed, so
            // on a little-endian machine this address goes out as 01 00.
            ushort Deviceld = 1;//机器地址1-65535，用于内部测试机器,用应答包里序列号判断，默认可为0或者随机数
            byte RecieverAdr = 1;//0为网管控制机器 255为以太网机器 1为工具，2为DSP写一体的消费机
            byte Command = 0xA2;//0xa2拓展指令（该指令有利于程序往后拓展，而不需要去改机器号和DSP的码）
            #region 消费金额---
            decimal price = TData.DataParse.GetDecimal(pirce);//消费金额，单位：（分） 金额传过来未单位分 
            string strPrice;//消费金额，单位：（分）
            // price comes from an int, so it has no fraction and priceLen equals pirce; the split
            // on '.' would only strip a fraction if one appeared.
            int priceLen = price.ToString().Contains(".") ? TData.DataParse.GetInt(price.ToString().Split('.')[0]) : TData.DataParse.GetInt(price);
            // Four comma-separated bytes, highest first: 1250 gives "0x00,0x00,0x04,0xe2", which
            // ConvertToBtye turns back into 00 00 04 E2.
            strPrice = ConvertToStringHex(priceLen);

            byte[] priceByte = ConvertToBtye(strPrice);//消费金额，单位：（分）
            // The length field is the payload size, 4 for the amount, reversed to big-endian so it
            // goes out as 00 04.
            byte[] CmdInfLen = BitConverter.GetBytes((ushort)priceByte.Length);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(CmdInfLen);
            }
            #endregion
            // Body order is address, receiver, command, length, amount; the head byte is added
            // only afterwards so the sum covers the body alone.
            List<byte> cmdPrice1 = new List<byte>();//价格命令集合                
            cmdPrice1.AddRange(BitConverter.GetBytes(Deviceld));
            cmdPrice1.Add(RecieverAdr);
            cmdPrice1.Add(Command);
            cmdPrice1.AddRange(CmdInfLen);
            cmdPrice1.AddRange(priceByte);
            //2、计算SUM
            byte cmdPriceSum = 0;
            // The checksum is the XOR of every body byte. For 1250 fen the body 01 00 01 A2 00 04
            // 00 00 04 E2 XORs to 40, giving the frame 5A 01 00 01 A2 00 04 00 00 04 E2 40.
            foreach (var cpSum in cmdPrice1)
            {
                cmdPriceSum = (byte)(cmdPriceSum ^ cpSum);
            }
            List<byte> cmdPrice2 = new List<byte>();//价格命令集合            
            cmdPrice2.Add(Head);
            cmdPrice2.AddRange(cmdPrice1);
            cmdPrice2.Add(cmdPriceSum);
            cmdPrice = cmdPrice2.ToArray();

            WriteSendTLog(cmdPrice, "发送");

            // The 0 or 1 result is not checked, so the read loop below starts either way.
            WKXFJHelper.SendData(cmdPrice);//写入数据，返回 0 成功，1 失败
            string base16 = "";
            WKXFJHelper.SpData = "";
            // The loop polls without sleeping and has no count limit; it ends on a checked reply
            // or when isovertimeNew is true.
            isWritePriceWhile = true;
            // recsum gathers every chunk read during this call, so a reply split across several
            // reads is rebuilt before it is checked.
            string recsum = "";
            while (isWritePriceWhile)
            {
                // Checked before each read: raising isovertimeNew is the only way to leave without
                // a reply, and the method then returns false with RetrunCode still "AB".
                if (isovertimeNew)
                {
                    isWritePriceWhile = false;
                    return false;
                }
                string codeData = WKXFJHelper.ComReadCodeData();//读取串口数据
                if (!string.IsNullOrEmpty(codeData))
                {
                    base16 = codeData;
                    // Cleared while the chunk is handled; the failure branches below set it back
                    // to true so polling goes on.
                    isWritePriceWhile = false;
                    TLog.Log.SaveLogByBusiness("微卡支付消费机消费流程返回数据包：" + base16);
                    base16 = base16.Replace(" ", "");
                    base16 = base16.Replace("\r\n", "");
                    // A space goes after every two hex characters: "5A0100" becomes "5A 01 00".
                    // With bytes space-separated, "5A" can later match only a whole 5A byte.
                    for (int j = 2; j < base16.Length; j += 3) { base16 = base16.Insert(j, " "); }
                    // Chunks are joined with one space so the combined text keeps the same layout
                    // of one space between bytes.
                    if (string.IsNullOrEmpty(recsum))
                    {
                        recsum = recsum + base16;
                    }
                    else
                    {
                        recsum = recsum + " " + base16;
                    }
                    // A data byte can also be 5A, so each 5A position is tried from the last one
                    // back; the buffer is cut there only when the rest is longer than 52
                    // characters after the 5A and passes the Sum check, otherwise it is kept whole.
                    if (recsum.Contains("5A"))
                    {
                        int start = recsum.LastIndexOf("5A", StringComparison.Ordinal);
                        while (start >= 0)
                        {
                            //第5A最后一次的有效数据包长>52才是有效的数据包
                            string candidate = recsum.Substring(start);
                            // Over 54 characters means the 5A byte plus at least 18 more, since n
                            // bytes take 3n - 1 characters and 19 bytes give 56.
                            if (candidate.Length > 54 && WKXFJHelper.SumVerification(candidate.Split(' ')))
                            {
                                recsum = candidate;
                                break;
                            }
                            // Steps back to the 5A before this one; at index 0 none can remain, so
                            // the search ends.
                            start = start > 0 ? recsum.LastIndexOf("5A", start - 1, StringComparison.Ordinal) : -1;
                        }
                    }
                    string[] strNewArr = recsum.Split(' ');
                    TLog.Log.SaveLogByBusiness("微卡支付消费机消费数据包开始Sum校验：" + recsum);
                    // SumVerification judges from length and status only, so a reply still short
                    // of its declared length fails here and the loop keeps reading and appending.
                    if (WKXFJHelper.SumVerification(strNewArr))
                    {
                        TLog.Log.SaveLogByBusiness("微卡支付消费机消费数据包开始Sum校验成功");
                        // Past the length check the reply must also start with the 5A head;
                        // otherwise reading goes on.
                        if (strNewArr[0] == "5A" && strNewArr.Length >= 8)
                        {
                            isWritePriceWhile = false;
                            // Index 7 is the status byte; any value other than "00" ends the call
                            // with false and that code.
                            RetrunCode = strNewArr[7];//返回码
                            if (strNewArr[7] == "00")//成功
                            {
                                // Only successful replies are logged with amount, time and flow
                                // number.
                                WriteReceiveTLog(strNewArr);
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            WKXFJHelper.SpData = "";
                            isWritePriceWhile = true;
                        }
                    }
                    else
                    {
                        WKXFJHelper.SpData = "";
                        isWritePriceWhile = true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 取消扣款
        /// </summary>
        public void WriteCancelriceCmd()
        {
            // Replaced below by the built frame, which here is 13 bytes.
            byte[] cmdPrice = new byte[12];
            try
            {
                byte Head = 90;//写命令包头字符 90             
                ushort Deviceld = 1;//机器地址1-65535，用于内部测试机器,用应答包里序列号判断，默认可为0或者随机数
                byte RecieverAdr = 1;//0为网管控制机器 255为以太网机器 1为工具，2为DSP写一体的消费机
                byte Command = 0xA2;//0xa2拓展指令（该指令有利于程序往后拓展，而不需要去改机器号和DSP的码）     
                // The payload is five zero bytes instead of a four-byte amount, so the length
                // field is 00 05; on a little-endian machine the body XORs to A7 and the frame is
                // 5A 01 00 01 A2 00 05 00 00 00 00 00 A7.
                byte[] Initialzationharge = new byte[5] { 0, 0, 0, 0, 0 };
                byte[] CmdInfLen = BitConverter.GetBytes((ushort)Initialzationharge.Length);
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(CmdInfLen);
                }
                List<byte> cmdPrice1 = new List<byte>();//价格命令集合                
                cmdPrice1.AddRange(BitConverter.GetBytes(Deviceld));
                cmdPrice1.Add(RecieverAdr);
                cmdPrice1.Add(Command);
                cmdPrice1.AddRange(CmdInfLen);
                cmdPrice1.AddRange(Initialzationharge);
                //2、计算SUM
                byte cmdPriceSum = 0;
                foreach (var cpSum in cmdPrice1)
                {
                    cmdPriceSum = (byte)(cmdPriceSum ^ cpSum);
                }
                List<byte> cmdPrice2 = new List<byte>();//价格命令集合            
                cmdPrice2.Add(Head);
                cmdPrice2.AddRange(cmdPrice1);
                cmdPrice2.Add(cmdPriceSum);
                cmdPrice = cmdPrice2.ToArray();
                WriteSendTLog(cmdPrice, "发送取消扣款");
                // No reply is read and any exception is swallowed, so the caller gets no sign of
                // whether the terminal received the frame.
                WKXFJHelper.SendData(cmdPrice);//写入数据，返回 0 成功，1 失败
            }
            catch
            { }
        }
        /// <summary>
        /// 检查微卡消费机中读取的数据是否支付成功
        /// </summary>
        /// <returns></returns>
        public bool ReadCmdDataIsPay()
        {
            string statusCode = "";
            string recsum = "";
            // isovertime starts true and is cleared only when a reply with the 5A head passes the
            // length check.
            isovertime = true;
            // Reads for a fixed window of 20 rounds of 100 ms, about two seconds, collecting every
            // chunk, and checks once at the end; bytes arriving later stay in the port buffer.
            for (int i = 0; i < 20; i++)
            {
                Thread.Sleep(100);
                string codeData = WKXFJHelper.ComReadCodeData();//读取串口数据
                if (!string.IsNullOrEmpty(codeData))
                {
                    statusCode = codeData;
                    // Clears the flag that keeps WritePriceCmd polling on this instance.
                    isWritePriceWhile = false;
                    statusCode = statusCode.Replace(" ", "");
                    statusCode = statusCode.Replace("\r\n", "");
                    for (int j = 2; j < statusCode.Length; j += 3) { statusCode = statusCode.Insert(j, " "); }
                    if (string.IsNullOrEmpty(recsum))
                    {
                        recsum = recsum + statusCode;
                    }
                    else
                    {
                        recsum = recsum + " " + statusCode;
                    }
                }
            }
            if (!string.IsNullOrEmpty(recsum))
            {
                if (recsum.Contains("5A"))
                {
                    // Splitting on "5A" leaves the text after the last 5A as the final piece,
                    // starting with a space; only that last 5A is tried, unlike WritePriceCmd,
                    // which walks back through earlier ones.
                    string[] sumArr = recsum.Split(new string[] { "5A" }, StringSplitOptions.RemoveEmptyEntries);
                    if (sumArr.Length > 0)
                    {
                        //第5A最后一次的有效数据包长>52才是有效的数据包
                        if (sumArr[sumArr.Length - 1].Length > 52)
                        {
                            // A piece over 52 characters holds at least 18 bytes, each " XX" being
                            // three characters, the same minimum WritePriceCmd uses; shorter
                            // pieces leave recsum as read.
                            recsum = "5A" + sumArr[sumArr.Length - 1];
                        }
                    }
                }
            }
            // An empty recsum splits into one empty element, which fails the check, so no data
            // gives false.
            string[] strNewArr = recsum.Split(' ');
            if (WKXFJHelper.SumVerification(strNewArr))
            {
                if (strNewArr[0] == "5A" && strNewArr.Length >= 8)
                {
                    isovertime = false;
                    //返回码
                    if (strNewArr[7] == "00")//成功
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        #endregion

        #region 写日志-------

        /// <summary>
        /// 保存发送数据日志
        /// </summary>
        /// <param name="cmdPrice"></param>
        /// <param name="str"></param>
        public void WriteSendTLog(byte[] cmdPrice, string str)
        {
            try
            {
                string sb = "";
                for (int i = 0; i < cmdPrice.Length; i++)
                {
                    sb += cmdPrice[i].ToString("X2");
                }
                if (!string.IsNullOrEmpty(sb))
                {
                    TLog.Log.SaveLogByBusiness("微卡支付消费机" + str + "数据包：" + sb);
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByBusiness("微卡支付消费机写日志时，数组转换为字符串失败：" + ex);
            }
        }

        /// <summary>
        /// 保存接收数据
        /// </summary>
        /// <param name="receiveCmdArr"></param>
        public void WriteReceiveTLog(string[] receiveCmdArr)
        {
            try
            {

                string ReturnCodePriceAa = string.Empty;//支付金额
                decimal Fprice = 0.00m;//支付金额
                string Flow = string.Empty;//流水
                string PayTime = string.Empty;
                // Fields are picked by index from a successful reply; each further part is read
                // only when the array is long enough.
                if (receiveCmdArr.Length >= 22)
                {
                    // Indexes 18 to 21 form a four-byte big-endian amount in fen: "00 00 04 E2"
                    // gives 1250, and dividing by 100 gives 12.5.
                    ReturnCodePriceAa = receiveCmdArr[18] + " " + receiveCmdArr[19] + " " + receiveCmdArr[20] + " " + receiveCmdArr[21];
                    Fprice = TData.DataParse.GetDecimal(TData.DataParse.GetDecimal(ConvertToInt(ReturnCodePriceAa.Replace(" ", ""))) / 100, 2);
                    // Each time part is a raw two-character hex element used as-is, with indexes
                    // 26 and 27 joined into the first part.
                    if (receiveCmdArr.Length >= 32)
                    {
                        //24 小时制 , YYMMDD-hh:mm:ss
                        PayTime = receiveCmdArr[26] + receiveCmdArr[27] + "-" + receiveCmdArr[28] + "-" + receiveCmdArr[29] + " " + receiveCmdArr[30] + ":" + receiveCmdArr[31] + ":" + receiveCmdArr[32];
                        // The flow number is every element from index 33 up to but not including
                        // the last two, read as hex bytes and decoded as UTF-8 text.
                        if (receiveCmdArr.Length > 33)
                        {
                            string receiveCmdFlow = string.Empty;
                            for (int i = 0; i < receiveCmdArr.Length; i++)
                            {
                                if (i > 32 && i < receiveCmdArr.Length - 2)//最后两位不参与计算
                                {
                                    string bb = receiveCmdArr[i];
                                    receiveCmdFlow = receiveCmdFlow + bb;
                                }
                            }
                            byte[] ccarr = HexStringToByteArray(receiveCmdFlow);
                            Flow = Encoding.UTF8.GetString(ccarr);
                        }
                    }
                }


                // Any exception in this method skips the log line, since the catch is empty.
                TLog.Log.SaveLogOnlinePay(string.Format("[微卡]支付成功,支付金额:{0},支付金额返回码:{1},微卡POS机支付流水:{2},支付时间:{3}", Fprice, ReturnCodePriceAa, Flow, PayTime));
            }
            catch
            { }
        }
        #endregion

        #region  价格，数值转十六进制字符串（3）---
        /// <summary>
        /// 价格，数值转十六进制字符串（3）
        /// </summary>
        /// <param name="digit">将要转换的数字</param>
        /// <returns></returns>
        public string ConvertToStringHex(int digit)
        {

            string hexdata = string.Empty;
            try
            {
                // The int's own text is parsed back before its bytes are taken.
                if (int.TryParse(digit.ToString(), out int intdigit))
                {
                    // Bytes are reversed to big-endian and written in lowercase with a "0x"
                    // prefix, so 255 gives "0x00,0x00,0x00,0xff".
                    byte[] bytes = BitConverter.GetBytes(intdigit);

                    if (BitConverter.IsLittleEndian)
                    {
                        Array.Reverse(bytes);
                    }
                    hexdata = string.Join(",", bytes.Select(b => string.Format("0X{0:X2}", b).ToLower()));
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogByError("[微卡支付]数字转十六进制格式字符出错:" + ex.Message);
            }
            return hexdata;
        }

        /// <summary>
        /// 十六进制格式字符串转字节数组
        /// </summary>
        /// <param name="input">十六进制格式字符串</param>
        /// <returns></returns>
        public byte[] ConvertToBtye(string input)
        {
            byte[] hex = new byte[4];
            try
            {
                string[] hexValues = input.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                // Exactly four parts are needed; otherwise the method logs and returns null.
                if (hexValues.Length != 4)
                {
                    TLog.Log.SaveLogByError("[微卡支付]十六进制格式字符格式有误");
                    return null;
                }

                for (int i = 0; i < hexValues.Length; i++)
                {
                    // Substring(2) drops the first two characters whatever their case, so "0x04"
                    // and "0X04" both give 04.
                    string hexValue = hexValues[i].Trim().Substring(2); // 去除 "0X" 前缀
                    hex[i] = Convert.ToByte(hexValue, 16);
                }
            }
            catch
            { }
            // If a part fails to parse, the exception is swallowed and the array comes back with
            // the bytes filled so far and zeros after them.
            return hex;
        }

        /// <summary>
        /// 转成十进制
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        private int ConvertToInt(string hexString)
        {
            try
            {
                List<byte> basearray = new List<byte>();
                // Two hex characters make one byte; reversing on a little-endian machine makes
                // ToUInt32 read the first four bytes as big-endian, and fewer than four bytes or
                // bad hex end in the catch with 0.
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    string values = hexString.Substring(i, 2);
                    basearray.Add(Convert.ToByte(values, 16));
                }
                byte[] bytes = basearray.ToArray();
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(bytes);
                }
                return TData.DataParse.GetInt(BitConverter.ToUInt32(bytes, 0));
            }
            catch
            {
            }
            return 0;
        }
        #endregion

        #region--十六进制转换----
        /// <summary>
        /// 十六进制数据转换为Byte[]
        /// </summary>
        /// <param name="hex">Hex</param>
        /// <returns></returns>
        public byte[] HexStringToByteArray(string hex)
        {
            byte[] hexByte = null;
            try
            {
                // An odd length is rejected with null; null input also gives null, and a non-hex
                // pair returns the array filled up to that pair.
                if (hex.Length % 2 != 0)
                {
                    TLog.Log.SaveLogByError("[微卡支付]字符串长度必须是偶数");
                    return null;
                }
                hexByte = new byte[hex.Length / 2];
                for (int i = 0; i < hex.Length; i += 2)
                {
                    string byteValue = hex.Substring(i, 2);
                    hexByte[i / 2] = Convert.ToByte(byteValue, 16);
                }
            }
            catch
            {

            }
            return hexByte;
        }

        /// <summary>
        /// 字节型数组转16进制字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ByteToHexString(Byte[] data)
        {
            try
            {
                // Each byte becomes two uppercase hex characters and a space, the final space
                // trimmed: 5A 01 gives "5A 01"; null input ends in the catch and returns null.
                StringBuilder sb = new StringBuilder(data.Length * 3);
                foreach (byte b in data)
                {
                    sb.AppendFormat("{0:X2} ", b);
                }
                return sb.ToString().Trim();
            }
            catch
            {
            }
            return null;
        }
        #endregion

        #region  根据返回码获取错误消息提示

        /// <summary>
        /// 根据返回码获取错误消息提示
        /// </summary>
        /// <param name="payCode"></param>
        private string GetPayCodeMsg(string payCode)
        {
            string payCodeMsg = string.Empty;
            // An empty code gives the general failure text, a listed code its message, and any
            // other code, including "00" and "01", an empty string.
            if (!string.IsNullOrEmpty(payCode))
            {
                if (payCode == "05")///05 POS机具取消支付
                {
                    payCodeMsg = "POS机具取消支付";
                }
                else if (payCode == "6A")//6A	系统时间错误，需要重启。
                {
                    payCodeMsg = "系统时间错误";
                }
                else if (payCode == "6B")//USE_SCHOOL_CODE	使用非本校校园码。
                {
                    payCodeMsg = "使用非校园码";
                }
                else if (payCode == "6C")//NO_NFC	不支持NFC支付。
                {
                    payCodeMsg = "不支持NFC支付";
                }
                else if (payCode == "6D")//NO_SCAN	不支持扫码支付。
                {
                    payCodeMsg = "不支持扫码支付";
                }
                else if (payCode == "6E")//NO_PHYCARDNO	本地无物理卡号。
                {
                    payCodeMsg = "本地无物理卡号";
                }
                else if (payCode == "6F")//AB_OPENSERVICE	支付功能关闭。
                {
                    payCodeMsg = "支付功能关闭";
                }
                else if (payCode == "70")//NO_OFF_PAY	不支持离线支付。
                {
                    payCodeMsg = "不支持离线支付";
                }
                else if (payCode == "71")//DECODE_FAILED	解码失败。
                {
                    payCodeMsg = "解码失败";
                }
                else if (payCode == "72")//NOSIGNATURE	没有签名。
                {
                    payCodeMsg = "没有签名";
                }
                else if (payCode == "73")//NO_UNSUPPORTS_NFC	不支持的NFC卡。
                {
                    payCodeMsg = "不支持的NFC卡";
                }
                else if (payCode == "74")//DEBIT_NOT_ALLOW	存在欠费，本餐不允许消费。
                {
                    payCodeMsg = "存在欠费";
                }
                else if (payCode == "75")//NOORDER_TIME	不在支付时间。
                {
                    payCodeMsg = "不在支付时间";
                }
                else if (payCode == "76")//RISK_TEST_UNWANT	风控不通过。
                {
                    payCodeMsg = "风控检查不通过";
                }
                else if (payCode == "77")//MAX_TOTAL_OFF	超过最大离线总额。
                {
                    payCodeMsg = "超过最大离线总额";
                }
                else if (payCode == "78")//OFF_PAY_ERR	离线支付错误。
                {
                    payCodeMsg = "离线支付错误";
                }
                else if (payCode == "79")//RESPONSE_OVERTIME	支付超时。
                {
                    payCodeMsg = "支付超时";
                }
                else if (payCode == "7A")//NOT_SUPPORT_ALIPAY	不支持支付宝支付。
                {
                    payCodeMsg = "不支持支付宝支付";
                }
                else if (payCode == "7B")//NOT_SUPPORT_WEIXIN	不支持微信支付。
                {
                    payCodeMsg = "不支持微信支付";
                }
                else if (payCode == "7C")//MAX_OREDER_FAIL	超过订单最大金额。
                {
                    payCodeMsg = "超过订单最大金额";
                }
                else if (payCode == "7D")//ONLINE_FAILED	在线支付失败。
                {
                    payCodeMsg = "在线支付失败";
                }
                else if (payCode == "7E")//NO_SIGN_DEDUCTION	未签约代扣用于离线支付提示。
                {
                    payCodeMsg = "未签约代扣用于离线支付提示";
                }
                else if (payCode == "7F")//CHECK_STATUS_ERROR	NFC检查状态错误。
                {
                    payCodeMsg = "NFC检查状态错误";
                }
                else if (payCode == "80")//OVER_AMOUNT	消费金额超限。
                {
                    payCodeMsg = "消费金额超限";
                }
                else if (payCode == "81")//OVER_PERSON_TOLIMIT	超过个人当日总限额。
                {
                    payCodeMsg = "超过个人当日总限额";
                }
                else if (payCode == "82")//OVER_PERSON_COUNT	超过个人当日总消费次数。
                {
                    payCodeMsg = "超过个人当日总消费次数";
                }
                else if (payCode == "83")//PROOF_ERROR	实体卡校验失败。
                {
                    payCodeMsg = "实体卡校验失败";
                }
                else if (payCode == "84")//SCAN_TIMEOUT	扫码超时
                {
                    payCodeMsg = "扫码超时";
                }
                else if (payCode == "85")//SCAN_ERROR	扫码模块出错
                {
                    payCodeMsg = "扫码模块出错";
                }
                else if (payCode == "86")//DRASARIA_FACE_ERROR	人脸授权凭证错误
                {
                    payCodeMsg = "人脸授权凭证错误";
                }
                else if (payCode == "87")//NO_SUPPORTS_FACE	不支持人脸支付
                {
                    payCodeMsg = "不支持人脸支付";
                }
                else if (payCode == "88")//UN_OPEN_FACE	未开启人脸服务
                {
                    payCodeMsg = "未开启人脸服务";
                }
                else if (payCode == "89")//PROOF_ERROR_TT	腾讯早午餐，实体卡校验失败
                {
                    payCodeMsg = "腾讯早午餐，实体卡校验失败";
                }
                else if (payCode == "8A")//NO_SUPPORTS_CARD_TT	腾讯早午餐，不支持早餐的卡片
                {
                    payCodeMsg = "腾讯早午餐，不支持早餐的卡片";
                }
                else if (payCode == "8B")//NO_ENOUGH	夜宵劵不足
                {
                    payCodeMsg = "夜宵劵不足";
                }
                else if (payCode == "8C")//MEALS_UNUSE_QRCODEOREC	夜宵劵模式下不支持聚合支付
                {
                    payCodeMsg = "夜宵劵模式下不支持聚合支付";
                }
                else if (payCode == "8D")//PAYING	有交易正在进行
                {
                    payCodeMsg = "有交易正在进行";
                }
                else if (payCode == "8E")//MEALS_PRICE_ERR	夜宵劵参数错误
                {
                    payCodeMsg = "夜宵劵参数错误";
                }
                else if (payCode == "8F")//MEALS_OFF_PAY_ERR	夜宵劵离线支付失败
                {
                    payCodeMsg = "夜宵劵离线支付失败";
                }
                else if (payCode == "90")//ONLINE_PAY_SUCC	在线支付成功
                {
                    payCodeMsg = "在线支付成功";
                }
                else if (payCode == "91")//OFFLCINE_PAY_SUCC	离线支付成功
                {
                    payCodeMsg = "离线支付成功";
                }
                else if (payCode == "92")//READCARD_ERR	实体卡读卡失败
                {
                    payCodeMsg = "实体卡读卡失败";
                }
                else if (payCode == "93")//WRITECARD_ERR	写卡失败
                {
                    payCodeMsg = "写卡失败";
                }
                else if (payCode == "94")//PRICE_ERR	消费金额非法
                {
                    payCodeMsg = "消费金额非法";
                }
                else if (payCode == "95")//NOT_SUPPORT_UPAY	不支持银联支付
                {
                    payCodeMsg = "不支持银联支付";
                }
                else if (payCode == "96")//NOT_SUPPORT_CNT	不支持计次支付
                {
                    payCodeMsg = "不支持计次支付";
                }
                else if (payCode == "97")//STANDBY_ERR	待机状态下读卡失败
                {
                    payCodeMsg = "待机状态下读卡失败";
                }
                else if (payCode == "98")//PROOF_ERR	支付结果校验失败
                {
                    payCodeMsg = "支付结果校验失败";
                }
                else if (payCode == "99")//NOT_IN_USE_TIME	不在夜宵劵使用时段
                {
                    payCodeMsg = "不在夜宵劵使用时段";
                }
                else if (payCode == "9A")//ONLY_SUPPORT_MEALS_VOUCHER	夜宵劵定额模式下不允许除了夜宵劵的其他支付
                {
                    payCodeMsg = "夜宵劵定额模式下不允许除了夜宵劵的其他支付";
                }
                else if (payCode == "9B")//USE_OTHER_CAMPUS	使用非本校校园码
                {
                    payCodeMsg = "使用非本校校园码";
                }
                else if (payCode == "9C")//INALID_USER	用户身份无效（已经过期）
                {
                    payCodeMsg = "用户身份无效（已经过期）";
                }
                else if (payCode == "9D")//MAKET_ORDER_AMT_LIMIT	支付金额超过超市的限额
                {
                    payCodeMsg = "支付金额超过超市的限额";
                }
                else if (payCode == "9E")//RESTAURA_ORDER_AMT_LIMIT	支付金额超过食堂的限额
                {
                    payCodeMsg = "支付金额超过食堂的限额";
                }
                else if (payCode == "9F")//INBLACK_USER_MICAI	用户处于支付黑名单列表
                {
                    payCodeMsg = "用户处于支付黑名单列表";
                }
                else if (payCode == "A0")//INBLACK_USER_YOP	用户处于第三方黑名单列表
                {
                    payCodeMsg = "用户处于第三方黑名单列表";
                }
                else if (payCode == "A1")//UN_PAY_FLAG	禁止消费
                {
                    payCodeMsg = "禁止消费";
                }
                else if (payCode == "A2")//NO_CARD_USER	带卡号的用户不存在
                {
                    payCodeMsg = "带卡号的用户不存在";
                }
                else if (payCode == "A3")//NOT_PAYING	不在支付状态
                {
                    payCodeMsg = "不在支付状态";
                }
                else if (payCode == "A4")//DISH_FLAG_ERROR	未订餐
                {
                    payCodeMsg = "未订餐";
                }
                else if (payCode == "A5")//NO_FR	本地用户不存在
                {
                    payCodeMsg = "本地用户不存在NO_FR";
                }
                else if (payCode == "A6")//OOF_ERROR	免费权限已经用完
                {
                    payCodeMsg = "免费权限已经用完";
                }
                else if (payCode == "AB")//PAYOVERTIME 超时未支付,请重新支付
                {
                    // This is the code WritePriceCmd presets, so a wait ended through
                    // isovertimeNew shows this text.
                    payCodeMsg = "超时未支付,请重新支付";
                }

            }
            else
            {
                payCodeMsg = "消费机支付失败";
            }
            return payCodeMsg;
        }
        #endregion

        public bool isWhile = false;
        /// <summary>
        /// 是否超时
        /// </summary>
        public bool isovertime = false;
        /// <summary>
        /// 是否超时
        /// </summary>
        public bool isovertimeNew = false;

        /// <summary>
        /// True while WritePriceCmd polls for a reply; ReadCmdDataIsPay also clears it when data
        /// arrives.
        /// </summary>
        public bool isWritePriceWhile = false;

        /// <summary>
        /// 写指令是否成功
        /// </summary>
        public bool isWriteConfirmCmd = false;//是否读取数据
    }
}
