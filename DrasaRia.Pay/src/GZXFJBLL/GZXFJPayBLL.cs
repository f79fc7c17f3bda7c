/*
 * Runs a card payment on a serial-port terminal by exchanging 23-byte command frames and reading
 * replies back as hex text. Port settings live in the static sP and are applied by XFJOpenPort.
 * Each instance handles one payment at a time through its public flag fields, which hold the state
 * of every wait loop. XFJPay polls with byte 3 set to 01 until a reply reports status 00, writes
 * the price (02), repeats the 03 command while the status is 04, and maps the last status to
 * status and Meg.
 */
using System;
using System.IO.Ports;
using System.Linq;
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TLog;

namespace DrasaRia.Pay.GZXFJBLL
{
    public class GZXFJPayBLL
    {
        private static readonly object LockRead = new object();
        /// <summary>
        /// SerialPort静态实例化
        /// </summary>
        public static GZXFJSPMaster sP = new GZXFJSPMaster();

        /// <summary>
        /// 串口参数配置
        /// </summary>
        /// <param name="comName">端口号</param>
        /// <param name="baudRate">波特率</param>
        /// <param name="readTimeout">读取超时时间</param>
        public static void SetParams(string comName, int baudRate, int readTimeout)
        {
            // SetParams writes into the static sP, so every instance shares these settings. Only
            // port name, baud rate and read timeout vary; framing is fixed at 8 data bits, no
            // parity and one stop bit.
            sP.name = comName;
            sP.baudrate = baudRate;
            sP.dataBits = 8;
            sP.parity = Parity.None;
            sP.stopBits = StopBits.One;
            sP.readTimeout = readTimeout;
        }

        /// <summary>
        /// 消费机初始化（打开端口）
        /// </summary>
        /// <returns></returns>
        public static bool XFJOpenPort()
        {
            // A missing baud rate becomes "0" instead of failing here. A non-numeric value makes
            // Convert.ToInt32 throw FormatException out of this method.
            string strbaudRate = APICommonData.G_ParmConfig.XFJBaudRate != null && !string.IsNullOrEmpty(APICommonData.G_ParmConfig.XFJBaudRate) ? APICommonData.G_ParmConfig.XFJBaudRate : "0";
            SetParams(APICommonData.G_ParmConfig.XFJPort, Convert.ToInt32(strbaudRate), 15000);
            return GZXFJHelper.OpenSerialPort(sP);
        }
        /// <summary>
        /// 包次
        /// </summary>
        public int PackageCount = 0;
        /// <summary>
        /// 一直读取
        /// </summary>
        public bool isWhileRead = false;
        /// <summary>
        /// 一直获取status状态
        /// </summary>
        public bool isWhile = false;
        /// <summary>
        /// 超时标识
        /// </summary>
        public bool isovertime = false;
        /// <summary>
        /// Reset at the start of XFJPay and checked inside WritePriceCmd's wait, where a true value
        /// ends the wait with false.
        /// </summary>
        public bool isovertimeNew = false;
        /// <summary>
        /// 一直写消费命令
        /// </summary>
        public bool isWritePriceWhile = false;
        /// <summary>
        /// 一直写未决命令
        /// </summary>
        public bool isWriteConfirmCmd = false;

        /// <summary>
        /// Keeps the packet number in 0 to 255; from 255 it drops to 0 instead of going up, so the
        /// sequence runs 254, 255, 0, 1.
        /// </summary>
        private void ForPackgeCount()
        {
            // Convert.ToByte on the counter throws at 256, so the counter wraps before it can
            // reach that value.
            if (PackageCount >= 255)
            {
                PackageCount = 0;
                return;
            }

            PackageCount++;
        }

        /// <summary>
        /// 开始支付的方法
        /// </summary>
        /// <returns></returns>
        public string XFJPay(double payAmt, out string cardNo, out double amt, out bool status, out string Meg)
        {
            string strCode = "";//提示码

            isWhileRead = true;                //执行一直读取
            string[] Code = null;//验证出正确的提示码的数组
            bool isSuccess = false;
            cardNo = "";//卡号
            amt = 0;//金额
            status = false;
            Meg = "";
            // Clearing isovertimeNew here keeps a flag left over from an earlier payment on this
            // instance from cutting short this payment's price write.
            isovertimeNew = false;

            // The price is converted to cents through decimal, so 12.5 becomes exactly 1250. The
            // write commands later split this int into four bytes.
            int PriceINT = Convert.ToInt32(Convert.ToDecimal(payAmt) * 100);//转为分为单位的值

            while (isWhileRead)//一直读取
            {
                //写串口，用于触发消费机
                ForPackgeCount();
                // Each poll carries a fresh packet number, because ForPackgeCount runs before
                // every GetCodeArrty call.
                byte[] cmdGetCode = GetCodeArrty();
                GZXFJHelper.SendData(cmdGetCode);
                System.Threading.Thread.Sleep(1000);
                // The shared SpData buffer is emptied after the one-second pause and before
                // reading, as every wait in this class does before it reads.
                GZXFJHelper.SpData = "";
                isWhile = true;

                // Resends the poll with a new packet number once a second until ComReadCodeData
                // returns non-empty text. There is no limit on the number of retries.
                while (isWhile)
                {
                    string readCode = GZXFJHelper.ComReadCodeData();
                    if (!string.IsNullOrEmpty(readCode))
                    {
                        strCode = readCode;
                        isWhile = false;
                        break;
                    }
                    ForPackgeCount();
                    GZXFJHelper.SendData(GetCodeArrty());
                    System.Threading.Thread.Sleep(1000);
                }


                if (string.IsNullOrEmpty(strCode))
                {
                    Meg = "数据超时";
                    isWhileRead = false;
                    isWhile = false;
                    return "03";
                }

                //把读取到的消息去掉空格
                strCode = strCode.Replace(" ", "");
                //把读取到的消息去掉回车换行
                strCode = strCode.Replace("\r\n", "");

                //重新组合
                for (int j = 2; j < strCode.Length; j += 3)
                {
                    // A space goes in at every third position starting at index 2, turning
                    // "5A3C12" into "5A 3C 12", so Split yields one two-digit hex token per byte.
                    strCode = strCode.Insert(j, " ");
                }
                //截取消息
                Code = strCode.Split(' ');
                Log.SaveLogByBusiness("戈子消费机消费数据包开始Sum校验：" + strCode);

                //验证数据校验和
                bool checksumOk = GZXFJHelper.SumVerification(Code);
                // A frame that fails SumVerification is dropped without a message, and the outer
                // loop sends a new poll.
                if (checksumOk)
                {
                    Log.SaveLogByBusiness("戈子消费机消费数据包开始Sum校验成功");
                    // A usable reply starts with 5A and has at least 27 tokens, echoes 01 in token
                    // 3 and carries its status in token 4. Only 00 ends polling. The codes 01, 02,
                    // 04, 05, 06, 0A and 69 leave isWhileRead true, and so does any other value,
                    // because no branch clears the flag.
                    if (Code[0] == "5A" && Code.Length > 26)
                    {
                        if(Code[3] == "01")
                        {
                            if (Code[4] == "00")
                            {
                                isWhileRead = false;
                                isSuccess = true;
                            }
                            else if ((Code[4] == "01" || Code[4] == "02" || Code[4] == "04") && isWhileRead == true)
                            {
                                isWhileRead = true;
                            }
                            else if (Code[4] == "05" && isWhileRead == true)
                            {
                                isWhileRead = true;
                            }
                            else if (Code[4] == "69" && isWhileRead == true)
                            {
                                isWhileRead = true;
                            }
                            else if (Code[4] == "06" && isWhileRead == true)
                            {
                                isWhileRead = true;
                            }
                            else if (Code[4] == "0A" && isWhileRead == true)
                            {
                                isWhileRead = true;
                            }
                        }
                    }
                }
            }
            string RetrunCode = "";
            // The price write runs only after a 00 status. Code is that poll reply, and its tokens
            // 13 to 16 become the card bytes of the write frame.
            if (!isWhileRead && Code != null && Code.Length != 0 && isSuccess == true)
            {
                //写消费流程一
                bool bl = WritePriceCmd(PriceINT, Code, out RetrunCode);
                if (bl)
                {
                    status = true;
                }
                else
                {
                    // A 04 status from the price write leads to repeated WriteConfirmCmd calls,
                    // each with a new packet number. This continues until one call returns true or
                    // a status other than 04 arrives, with no limit on the number of tries.
                    if (RetrunCode == "04")
                    {
                        isWhile = true;
                        while (isWhile)
                        {
                            bool blConfirm = WriteConfirmCmd(PriceINT, Code, out RetrunCode);
                            if (blConfirm || RetrunCode != "04")
                            {
                                isWhile = false;
                            }
                        }

                    }

                    // At this point RetrunCode holds the last reply's status token, or 01 if the
                    // price wait ended through isovertimeNew. Only 00 marks the payment as done.
                    // Each known failure code gets its own Meg, and unknown codes share the
                    // generic failure text.
                    if (RetrunCode == "00")
                    {
                        status = true;
                    }
                    else if (RetrunCode == "01")
                    {
                        status = false;
                        Meg = "消费机消费失败";
                    }
                    else if (RetrunCode == "03")
                    {
                        status = false;
                        Meg = "消费机消费超限";
                    }
                    else if (RetrunCode == "05")
                    {
                        status = false;
                        Meg = "消费机消费禁用";
                    }
                    else if (RetrunCode == "69")
                    {
                        status = false;
                        Meg = "消费机设备不可用";
                    }
                    else if (RetrunCode == "06")
                    {
                        status = false;
                        Meg = "消费机需要验密消费";
                    }
                    else if (RetrunCode == "0A")
                    {
                        status = false;
                        Meg = "消费机卡已损坏或挂失";
                    }
                    else if (RetrunCode == "0E")
                    {
                        status = false;
                        Meg = "消费机余额不足";
                    }
                    else
                    {
                        status = false;
                        Meg = "消费机消费失败";
                    }
                }
            }
            // Returns the device status token, "03" from the early no-data exit, or an empty
            // string when the write stage does not run.
            return RetrunCode;
        }
        /// <summary>
        /// 获取cmdGetCode数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetCodeArrty()
        {
            // Builds the 23-byte poll frame. Bytes 0 to 4 hold the fixed prefix, 01 and the packet
            // number, bytes 5 to 20 stay zero, byte 21 is the checksum and byte 22 is 0xdb.
            byte[] cmdGetCode = new byte[23];
            int i = 0;
            cmdGetCode[i++] = 0x5a;
            cmdGetCode[i++] = 0x3c;
            cmdGetCode[i++] = 0x12;
            cmdGetCode[i++] = 0x01;
            cmdGetCode[i++] = Convert.ToByte(PackageCount);
            int sum = 0;
            // The loop sums bytes 3 to 18 and also advances i sixteen times, from 5 to 21, so the
            // checksum lands in byte 21. Only bytes 3 and 4 are non-zero, so packet number 7 gives
            // 1 + 7 = 8 and a checksum of 0x08.
            for (int j = 3; j <= 18; j++)
            {
                sum += cmdGetCode[j];
                i++;
            }
            // sum % 256 keeps the low byte, so packet number 255 gives a sum of 256 and a checksum
            // of 0x00.
            cmdGetCode[i++] = (byte)(sum % 256 & 0xff);
            cmdGetCode[i++] = 0xdb;
            return cmdGetCode;
        }
        /// <summary>
        /// 写消费流程
        /// </summary>
        /// <param name="pirce"></param>
        /// <param name="strCode"></param>
        /// <param name="RetrunCode"></param>
        /// <returns></returns>
        public bool WritePriceCmd(int pirce, string[] strCode, out string RetrunCode)
        {

            // The packet number advances before the frame is built, and the reply must echo this
            // same value in token 5 to be accepted.
            ForPackgeCount();
            // 01 remains the result only when the wait ends through isovertimeNew. Any accepted
            // reply overwrites it with its own status.
            RetrunCode = "01";
            byte[] cmdPrice = new byte[23];
            int i = 0;
            cmdPrice[i++] = 0x5a;
            cmdPrice[i++] = 0x3c;
            cmdPrice[i++] = 0x12;
            cmdPrice[i++] = 0x02;
            cmdPrice[i++] = Convert.ToByte(PackageCount);
            // Skipping eight bytes leaves bytes 5 to 12 zero and places the four card bytes at
            // positions 13 to 16, copied from the same token positions of the poll reply.
            i = i + 8;
            // Convert.ToByte with base 16 accepts the 0x prefix. A token that is not valid hex
            // throws FormatException out of this method.
            cmdPrice[i++] = Convert.ToByte("0x" + strCode[13], 16);//取卡号
            cmdPrice[i++] = Convert.ToByte("0x" + strCode[14], 16);
            cmdPrice[i++] = Convert.ToByte("0x" + strCode[15], 16);
            cmdPrice[i++] = Convert.ToByte("0x" + strCode[16], 16);
            // The amount is written low byte first into bytes 17 to 20, so 1234 cents (0x04D2)
            // becomes D2 04 00 00.
            for (int j = 0; j < 4; j++)
            {
                cmdPrice[i++] = (byte)(pirce % 256 & 0xff);
                pirce = pirce / 256;
            }
            int sum = 0;
            // The checksum covers bytes 3 to 20 and lands in byte 21, and 0xdb goes in byte 22,
            // filling all 23 bytes.
            for (int j = 3; j <= 20; j++)
            {
                sum += cmdPrice[j];
            }
            cmdPrice[i++] = (byte)(sum % 256 & 0xff);
            cmdPrice[i] = 0xdb;

            // The exact bytes are logged as hex before sending, so this line can be matched
            // against the reply logged after it.
            WriteTLog(cmdPrice, "发送");

            GZXFJHelper.SendData(cmdPrice);

            string Str = "";

            GZXFJHelper.SpData = "";
            isWritePriceWhile = true;
            // Polls with no pause until a reply passes the checksum, starts with 5A, has more than
            // 26 tokens, and echoes 02 in token 3 and this packet number in token 5. Any other
            // reply clears SpData and the wait goes on.
            while (isWritePriceWhile)
            {
                if (isovertimeNew)
                {
                    isWritePriceWhile = false;
                    return false;
                }
                else
                {
                    string readCode = GZXFJHelper.ComReadCodeData();
                    if (!string.IsNullOrEmpty(readCode))
                    {
                        Str = readCode;
                        isWritePriceWhile = false;
                        Log.SaveLogByBusiness("戈子消费机消费流程返回数据包：" + Str);
                        //把读取到的消息去掉空格
                        Str = Str.Replace(" ", "");
                        //把读取到的消息去掉回车换行
                        Str = Str.Replace("\r\n", "");

                        //重新组合
                        for (int j = 2; j < Str.Length; j += 3)
                        {
                            Str = Str.Insert(j, " ");
                        }
                        //截取消息
                        string[] Code = Str.Split(' ');
                        Log.SaveLogByBusiness("戈子消费机消费数据包开始Sum校验：" + Str);

                        //验证数据校验和
                        bool checksumOk = GZXFJHelper.SumVerification(Code);
                        if (checksumOk)
                        {
                            Log.SaveLogByBusiness("戈子消费机消费数据包开始Sum校验成功");
                            string Code10 = Code[5];
                            // The expected echo is the packet number as two uppercase hex digits,
                            // so packet 10 must arrive as "0A".
                            string Code11 = Convert.ToByte(PackageCount).ToString("X2");
                            if (Code[0] == "5A" && Code.Length > 26 && Code[3] == "02" && Code10 == Code11)
                            {
                                isWritePriceWhile = false;
                                //确认下状态码是 00 01...
                                RetrunCode = Code[4];
                                // The loop flag is already false once a matching reply is read. A
                                // status outside the listed codes therefore falls through, and the
                                // method returns false with RetrunCode set to that status.
                                if (Code[4] == "00")
                                {
                                    return true;
                                }
                                else if (Code[4] == "01")
                                {
                                    return false;
                                }
                                else if (Code[4] == "03")
                                {
                                    return false;
                                }
                                else if (Code[4] == "04")
                                {
                                    return false;
                                }
                                else if (Code[4] == "05")
                                {
                                    return false;
                                }
                                else if (Code[4] == "69")
                                {
                                    return false;
                                }
                                else if (Code[4] == "06")
                                {
                                    return false;
                                }
                                else if (Code[4] == "0A")
                                {
                                    return false;
                                }
                                else if (Code[4] == "0E")
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                GZXFJHelper.SpData = "";
                                isWritePriceWhile = true;
                            }
                        }
                        else
                        {
                            GZXFJHelper.SpData = "";
                            isWritePriceWhile = true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 写未决命令
        /// </summary>
        /// <param name="pirce"></param>
        /// <param name="strCode"></param>
        /// <param name="RetrunCode"></param>
        /// <returns></returns>
        public bool WriteConfirmCmd(int pirce, string[] strCode, out string RetrunCode)
        {
            // Uses the same frame layout and card/amount placement as WritePriceCmd, with 03 in
            // byte 3 and a new packet number. XFJPay passes both methods the same poll reply and
            // price.
            ForPackgeCount();
            RetrunCode = "01";
            byte[] cmdPrice = new byte[23];
            int i = 0;
            cmdPrice[i++] = 0x5a;
            cmdPrice[i++] = 0x3c;
            cmdPrice[i++] = 0x12;
            cmdPrice[i++] = 0x03;
            cmdPrice[i++] = Convert.ToByte(PackageCount);
            i = i + 8;
            cmdPrice[i++] = Convert.ToByte("0x" + strCode[13], 16);//取卡号
            cmdPrice[i++] = Convert.ToByte("0x" + strCode[14], 16);
            cmdPrice[i++] = Convert.ToByte("0x" + strCode[15], 16);
            cmdPrice[i++] = Convert.ToByte("0x" + strCode[16], 16);
            for (int j = 0; j < 4; j++)
            {
                cmdPrice[i++] = (byte)(pirce % 256 & 0xff);
                pirce = pirce / 256;
            }
            int sum = 0;
            for (int j = 3; j <= 20; j++)
            {
                sum += cmdPrice[j];
            }
            cmdPrice[i++] = (byte)(sum % 256 & 0xff);
            cmdPrice[i] = 0xdb;

            WriteTLog(cmdPrice, "发送");

            GZXFJHelper.SendData(cmdPrice);

            string Str = "";
            GZXFJHelper.SpData = "";
            isWriteConfirmCmd = true;
            // Unlike the price write, this wait has no isovertimeNew exit. It loops until a
            // checksum-valid reply arrives with 03 in token 3 and this packet number in token 5.
            while (isWriteConfirmCmd)
            {
                string readCode = GZXFJHelper.ComReadCodeData();
                if (!string.IsNullOrEmpty(readCode))
                {
                    Str = readCode;
                    isWriteConfirmCmd = false;
                    Log.SaveLogByBusiness("戈子消费机消费未决流程返回数据包：" + Str);
                    //把读取到的消息去掉空格
                    Str = Str.Replace(" ", "");
                    //把读取到的消息去掉回车换行
                    Str = Str.Replace("\r\n", "");

                    //重新组合
                    for (int j = 2; j < Str.Length; j += 3)
                    {
                        Str = Str.Insert(j, " ");
                    }
                    //截取消息
                    string[] Code = Str.Split(' ');
                    Log.SaveLogByBusiness("戈子消费机消费数据包开始Sum校验：" + Str);

                    //验证数据校验和
                    bool checksumOk = GZXFJHelper.SumVerification(Code);
                    if (checksumOk)
                    {
                        Log.SaveLogByBusiness("戈子消费机消费数据包开始Sum校验成功");
                        string Code10 = Code[5];
                        string Code11 = Convert.ToByte(PackageCount).ToString("X2");
                        if (Code[0] == "5A" && Code.Length > 26 && Code[3] == "03" && Code10 == Code11)
                        {
                            isWriteConfirmCmd = false;
                            //确认下状态码是 00 01...
                            RetrunCode = Code[4];
                            // As in WritePriceCmd, an unlisted status ends the wait and returns
                            // false, with RetrunCode holding that status.
                            if (Code[4] == "00")
                            {
                                return true;
                            }
                            else if (Code[4] == "01")
                            {
                                return false;
                            }
                            else if (Code[4] == "03")
                            {
                                return false;
                            }
                            else if (Code[4] == "04")
                            {
                                return false;
                            }
                            else if (Code[4] == "05")
                            {
                                return false;
                            }
                            else if (Code[4] == "69")
                            {
                                return false;
                            }
                            else if (Code[4] == "06")
                            {
                                return false;
                            }
                            else if (Code[4] == "0A")
                            {
                                return false;
                            }
                            else if (Code[4] == "0E")
                            {
                                return false;
                            }
                        }
                        else
                        {
                            GZXFJHelper.SpData = "";
                            isWriteConfirmCmd = true;
                        }
                    }
                    else
                    {
                        GZXFJHelper.SpData = "";
                        isWriteConfirmCmd = true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 读取
        /// </summary>
        /// <returns></returns>
        public bool ReadCmdDataIsPay()
        {
            // Appends each piece from ComReadCodeDataNew to Str until an aligned 5A3C is found and
            // Str has at least 54 characters. Everything before that match is then dropped.
            isovertime = true;
            string Str = "";
            while (isovertime)
            {
                Str += GZXFJHelper.ComReadCodeDataNew();
                // If nothing has accumulated after a read, the method returns false at once
                // instead of waiting again.
                if (string.IsNullOrEmpty(Str))
                {
                    isovertime = false;
                    return false;
                }
                if(GZXFJHelper.IndexOfAligned(Str, "5A3C") >= 0 && Str.Length >= 54)
                {
                    int Count = GZXFJHelper.IndexOfAligned(Str, "5A3C");
                    Str = Str.Substring(Count);
                    isovertime = false;
                }
            }

            // Normalizes like the other readers: spaces and CRLF are removed, then one space is
            // inserted every three characters before Split.
            if (!string.IsNullOrEmpty(Str))
            {
                //把读取到的消息去掉空格
                Str = Str.Replace(" ", "");
                //把读取到的消息去掉回车换行
                Str = Str.Replace("\r\n", "");

                //重新组合
                for (int j = 2; j < Str.Length; j += 3)
                {
                    Str = Str.Insert(j, " ");
                }
                //截取消息
                string[] Code = Str.Split(' ');
                if (Code[0] == "5A" && Code.Length>26)
                {
                    // Any frame with 02 or 03 in token 3 is accepted here, with no checksum or
                    // packet-number test. Only status 00 gives true.
                    if (Code[3] == "02" || Code[3] == "03")
                    {
                        if (Code[4] == "00")
                        {
                            return true;
                        }
                        else if (Code[4] == "01")
                        {
                            return false;
                        }
                        else if (Code[4] == "03")
                        {
                            return false;
                        }
                        else if (Code[4] == "04")
                        {
                            return false;
                        }
                        else if (Code[4] == "05")
                        {
                            return false;
                        }
                        else if (Code[4] == "69")
                        {
                            return false;
                        }
                        else if (Code[4] == "06")
                        {
                            return false;
                        }
                        else if (Code[4] == "0A")
                        {
                            return false;
                        }
                        else if (Code[4] == "0E")
                        {
                            return false;
                        }
                    }
                }
                // Reached when the frame does not start with 5A with more than 26 tokens, token 3
                // is neither 02 nor 03, or the status is unlisted.
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 戈子消费机日志
        /// </summary>
        /// <param name="cmdPrice"></param>
        /// <param name="str"></param>
        public void WriteTLog(byte[] cmdPrice, string str)
        {
            try
            {
                string sTR = "";
                for (int i = 0; i < cmdPrice.Length; i++)
                {
                    // Each byte becomes two uppercase hex digits with no separator, so 0x5a and
                    // 0x3c are logged as "5A3C".
                    sTR += cmdPrice[i].ToString("X2");
                }
                if (!string.IsNullOrEmpty(sTR))
                {
                    Log.SaveLogByBusiness("戈子消费机" + str + "数据包：" + sTR);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByBusiness("戈子消费机写日志时，数组转换为字符串失败：" + ex);
            }
        }
    }
}
