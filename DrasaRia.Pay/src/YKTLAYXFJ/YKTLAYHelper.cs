/*
 * Drives a serial payment terminal through one shared port: opens and closes it, writes command
 * frames, polls for a reply, computes the 16-bit CRC used in both directions and maps the reply's
 * status byte to a message. Frames are handled as hex text. EncodeReq builds an amount command
 * with its CRC, DataReceived_Simple cuts a reply of at most 68 hex characters starting at the
 * marker 021E, joining fragments in SpData, and DecodeRespNew checks the CRC of a full reply and
 * reads its status. The port, read lock, flag and SpData are static, so OpenSerialPort must
 * succeed before sending or reading.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using DrasaRia.TLog;

namespace DrasaRia.Pay.YKTLAYXFJ
{
    /// <summary>
    /// 脸爱云消费机辅助类
    /// </summary>
    public class YKTLAYHelper
    {
        /// <summary>
        /// A single port instance shared by all callers; it is reset to null when opening fails, so
        /// the next OpenSerialPort call builds a new one.
        /// </summary>
        private static SerialPort SerialPort = null;

        /// <summary>
        /// Serializes callers of DataReceived_Simple, so only one of them reads the port buffer and
        /// SpData at a time.
        /// </summary>
        private static readonly object LockRead = new object();
        /// <summary>
        /// Checked inside the lock: a call that finds it set skips reading, clears it and returns
        /// an empty string.
        /// </summary>
        private static bool IsRead = false;

        /// <summary>
        /// 打开pos串口
        /// </summary>
        /// <returns></returns>
        public static bool OpenSerialPort(XFJSPMaster spSetting)
        {
            // An empty port name fails at once without touching the existing port.
            if (!string.IsNullOrEmpty(spSetting.name))
            {
                // The first call creates and opens the port with the given settings; later calls
                // reuse that instance and only reopen it, so changed settings are not applied
                // while it exists.
                if (SerialPort == null)
                {
                    try
                    {
                        SerialPort = new SerialPort(spSetting.name, spSetting.baudrate, spSetting.parity, spSetting.dataBits, spSetting.stopBits);
                        SerialPort.ReadTimeout = spSetting.readTimeout;
                        SerialPort.WriteTimeout = 1000;
                        SerialPort.Open();
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogOnlinePay(string.Format("优卡特脸爱云消费机打开串口失败,错误码:{0}", ex.ToString()));
                        SerialPort = null;
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        if (!SerialPort.IsOpen)
                        {
                            SerialPort.Open();
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.SaveLogOnlinePay(string.Format("优卡特脸爱云消费机打开串口失败,错误码:{0}", ex.ToString()));
                        // A failed reopen also drops the instance, so the next call builds a fresh
                        // port from the settings passed at that time.
                        SerialPort = null;
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            // Reached only after a successful create or reopen, so the result reports the port's
            // actual state.
            return SerialPort.IsOpen;
        }

        /// <summary>
        /// 关闭pos串口
        /// </summary>
        public static void CloseSerialPort()
        {
            if (SerialPort != null && SerialPort.IsOpen)
            {
                // Closing keeps the instance, so a later OpenSerialPort reopens it with its
                // original settings.
                SerialPort.Close();
            }
        }

        /// <summary>
        /// 串口发送
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static int SendData(byte[] data)
        {
            try
            {
                // Requires a prior successful OpenSerialPort; with no port, the null reference is
                // caught here like any other write failure.
                SerialPort.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay(string.Format("优卡特脸爱云消费机打开串口失败,错误码:{0}", ex.ToString()));
                // Returns 1 on any failure and 0 on success, which XFJPayNew checks.
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Hex text of a reply fragment, kept across calls until a complete frame can be cut from
        /// it; XFJPayNew clears it before waiting for a new reply.
        /// </summary>
        public static string SpData = "";

        /// <summary>
        /// 接收串口数据
        /// </summary>
        /// <returns></returns>
        public static string DataReceived_Simple()
        {
            lock (YKTLAYHelper.LockRead)
            {
                string receiveStr = "";
                if (!IsRead)
                {
                    IsRead = true;

                    // When nothing is waiting, the method returns an empty string.
                    if (SerialPort.BytesToRead == 0)
                    {
                        return "";
                    }

                    // Reads exactly the bytes already buffered, so a frame may arrive split across
                    // several calls.
                    byte[] buff = new byte[SerialPort.BytesToRead];
                    SerialPort.Read(buff, 0, buff.Length);
                    string receivedData = null;
                    for (int i = 0; i < buff.Length; i++)
                    {
                        // Each byte becomes two uppercase hex digits, e.g. bytes 0x02 0x1E give
                        // "021E", so every string index below counts hex characters, two per byte.
                        receivedData += buff[i].ToString("X2");
                    }
                    if (!string.IsNullOrEmpty(receivedData))
                    {
                        // A reply starts at the marker 021E; anything before it in this read is
                        // dropped.
                        if (receivedData.Contains("021E"))
                        {
                            int startIndex = receivedData.IndexOf("021E");
                            receivedData = receivedData.Substring(startIndex);
                            Log.SaveLogOnlinePay(string.Format("优卡特脸爱云消费机获取数据：{0}", receivedData));
                            // A reply is at most 68 hex characters (34 bytes); anything beyond
                            // that is cut off.
                            if (receivedData.Length > 68)
                            {
                                receivedData = receivedData.Substring(0, 68);
                            }
                            // Anything of at least 6 hex characters is accepted as the reply, and
                            // the rest of the input buffer is discarded. Six characters are 3
                            // bytes, enough to reach the status byte.
                            if (receivedData.Length >= 6)
                            {
                                receiveStr = receivedData;
                                SerialPort.DiscardInBuffer();
                            }
                            else
                            {
                                // Shorter fragments are appended to SpData, and the same marker
                                // search and length checks are applied to the accumulated text.
                                SpData += receivedData;
                                string resstr = "";
                                if (SpData.Contains("021E"))
                                {
                                    int index = SpData.IndexOf("021E");
                                    resstr = SpData.Substring(index);
                                    if (resstr.Length > 68)
                                    {
                                        resstr = resstr.Substring(0, 68);
                                    }
                                    if (resstr.Length >= 6)
                                    {
                                        receiveStr = resstr;
                                        SerialPort.DiscardInBuffer();
                                    }
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(SpData) && SpData.Contains("021E"))
                        {
                            // The rest of a frame whose header arrived in an earlier read is
                            // joined to the fragment kept in SpData.
                            SpData += receivedData;
                            Log.SaveLogOnlinePay(string.Format("优卡特脸爱云消费机获取数据：{0}", receivedData));
                            // The frame is cut from the first marker in the accumulated text, with
                            // the same 68-character cap and 6-character minimum.
                            string resstr = SpData.Substring(SpData.IndexOf("021E"));
                            if (resstr.Length > 68)
                            {
                                resstr = resstr.Substring(0, 68);
                            }
                            if (resstr.Length >= 6)
                            {
                                receiveStr = resstr;
                                SerialPort.DiscardInBuffer();
                            }
                        }

                    }
                }
                // The flag is cleared on this path whether or not a frame was found; an empty
                // result tells the caller to keep polling.
                IsRead = false;
                return receiveStr;
            }
        }

        /// <summary>
        /// 方法CRC校验
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string CRCCalc(string[] data)
        {

            List<byte> commandHex = new List<byte>();
            foreach (string d in data)
            {
                // Each element must be a one- or two-digit hex string such as "A2"; anything else
                // makes byte.Parse throw, and this method does not catch it.
                commandHex.Add(byte.Parse(d, System.Globalization.NumberStyles.AllowHexSpecifier));
            }
            byte[] FrameHex = commandHex.ToArray();
            int xda, xdapoly;
            // A 16-bit CRC with initial value 0xFFFF and reflected polynomial 0xA001, processing
            // each byte least significant bit first.
            xda = 0xFFFF;
            xdapoly = 0xA001;

            for (int i = 0; i < FrameHex.Length; i++)
            {
                xda ^= FrameHex[i];
                // Each byte is shifted out bit by bit: when the bit that falls off is 1, the
                // polynomial is XORed in.
                for (byte j = 0; j < 8; j++)
                {
                    byte xdabit = Convert.ToByte(xda & 0x01);
                    xda >>= 1;
                    xda &= 0x7FFF;
                    if (xdabit == 1)
                    {
                        xda ^= xdapoly;
                    }
                    xda &= 0xFFFF;
                }
            }

            string[] crc = new string[2];
            // Worked example: input {"00"} ends with xda equal to 0x40BF, giving crc[0] "bf" and
            // crc[1] "40".
            crc[1] = Convert.ToString((byte)((xda >> 8) & 0xFF), 16);
            crc[0] = Convert.ToString((byte)(xda & 0xFF), 16);
            // Single-digit results are padded, so each byte is always two characters.
            if (crc[1].Length == 1)
            { crc[1] = "0" + crc[1]; }
            if (crc[0].Length == 1)
            { crc[0] = "0" + crc[0]; }
            // The low byte comes first and the digits are lowercase, e.g. "bf 40"; callers that
            // compare with uppercase text must convert, as DecodeRespNew does.
            return crc[0] + " " + crc[1];
        }

        /// <summary>
        /// 编码请求
        /// </summary>
        /// <param name="Price"></param>
        /// <param name="IsPay"></param>
        /// <returns></returns>
        public static byte[] EncodeReq(double Price, bool IsPay)
        {
            string Amt = "";
            // The price is sent in cents, e.g. 12.5 becomes 1250; Convert.ToInt32 rounds the
            // double to the nearest integer, with ties going to the even one.
            int AmtNum = Convert.ToInt32(Price * 100);
            // The first pass writes A2 for a payment or B2 otherwise, and each later pass adds a
            // 0, giving 14 minus the digit count in characters; for 1250 that is A2 followed by
            // eight zeros.
            for (int i = 0; i < (13 - AmtNum.ToString().Length); i++)
            {
                if (string.IsNullOrEmpty(Amt))
                {
                    if (IsPay)
                    {
                        Amt = "A2";
                    }
                    else
                    {
                        Amt = "B2";
                    }
                }
                else
                {
                    Amt += "0";
                }
            }
            // The decimal digits of the cents are written straight into the hex text, so 1250
            // becomes the bytes 0x12 0x50. With up to 12 digits the amount field is always 14
            // characters, e.g. A2000000001250.
            Amt = Amt + AmtNum;
            // The frame for 12.5 is 0214A2000000001250: nine bytes before the CRC.
            string req = "0214" + Amt;
            // Inserting a space after every two characters, stepping by 3 to skip the space just
            // added, yields "02 14 A2 00 00 00 00 12 50".
            for (int i = 2; i < req.Length; i += 3)
            {
                req = req.Insert(i, " ");
            }
            // The CRC covers the whole frame, including 02 14, and its two bytes are appended low
            // byte first, making an 11-byte command.
            string pOrderNo = CRCCalc(req.Split(' ')).Trim();
            req = req + " " + pOrderNo;
            string[] hex = req.Trim().Split(' ');
            byte[] buff = new byte[hex.Length];
            for (int i = 0; i < hex.Length; i++)
            {
                 // Lowercase CRC digits parse the same as uppercase here.
                 buff[i] = Convert.ToByte(hex[i], 16);
            }
            return buff;
        }

        /// <summary>
        /// 解析响应
        /// </summary>
        /// <param name="Data"></param>
        public static void DecodeRespNew(string Data, out bool status, out string Meg)
        {
            string pszRcvData = Data;
            // Spaces and line breaks are removed and then re-inserted every two characters, so the
            // reply splits into one string per byte.
            pszRcvData = pszRcvData.Replace(" ", "");
            pszRcvData = pszRcvData.Replace("\r\n", "");
            for (int i = 2; i < pszRcvData.Length; i += 3)
            {
                pszRcvData = pszRcvData.Insert(i, " ");
            }
            // Only a full 68-character reply (34 bytes) is CRC-checked; the length is measured on
            // Data as given, before spaces are removed.
            if (Data.Length == 68)
            {
                List<string> CRC = new List<string>();
                string[] CRCcode = null;
                string[] pszRcvstr = pszRcvData.Split(' ');
                // The last two bytes are the received CRC, low byte first, as CRCCalc produces it.
                CRC.Add(pszRcvstr[pszRcvstr.Length - 2]);
                CRC.Add(pszRcvstr[pszRcvstr.Length - 1]);
                CRCcode = CRC.ToArray();
                string CRCstr = CRCcode[0] + " " + CRCcode[1];
                // The CRC is recomputed over every byte before those two.
                pszRcvstr = pszRcvstr.Take(pszRcvstr.Count() - 2).ToArray();
                string Returnstr = YKTLAYHelper.CRCCalc(pszRcvstr);
                // Text from DataReceived_Simple is uppercase hex while CRCCalc returns lowercase,
                // so the computed value is uppercased before comparing.
                if (CRCstr == Returnstr.ToUpper())
                {
                    // The third byte (index 2, right after 02 and 1E) is the status code; only 01
                    // counts as success.
                    Meg = YKTLAYHelper.ReturnCode(pszRcvstr[2].ToString());
                    if (pszRcvstr[2].ToString().Equals(YKTLAYCode.YKTxfjCode01))
                    {
                        status = true;
                    }
                    else
                    {
                        status = false;
                    }
                }
                else
                {
                    // A CRC mismatch is reported as a failed payment, and the raw reply is logged.
                    Meg = "支付失败";
                    status = false;
                    DrasaRia.TLog.Log.SaveLogOnlinePay(string.Format("优卡特脸爱云消费机返回数据解析失败,错误:{0}", Data));
                }
            }
            else
            {
                // Shorter replies skip the CRC check and take the status straight from the third
                // byte; a reply under 3 bytes makes the index throw, and that is not caught here.
                string[] pszData = pszRcvData.Split(' ');
                Meg = YKTLAYHelper.ReturnCode(pszData[2].ToString());
                if (pszData[2].ToString().Equals(YKTLAYCode.YKTxfjCode01))
                {
                    status = true;
                }
                else
                {
                    status = false;
                }
            }
        }

        /// <summary>
        /// 返回错误码译文
        /// </summary>
        public static string ReturnCode(string code)
        {
            // Translates a two-digit status code into a message; codes with no entry here, such as
            // the YKTLAYCode values 26 and 99, fall through to the generic failure text.
            if (code == YKTLAYCode.YKTxfjCode00)
            {
                return "支付失败";
            }
            else if (code == YKTLAYCode.YKTxfjCode01)
            {
                return "支付成功";
            }
            else if (code == YKTLAYCode.YKTxfjCode08)
            {
                return "无效卡号";
            }
            else if (code == YKTLAYCode.YKTxfjCode09)
            {
                return "人脸设备号,机号,请检查是否录入";
            }
            else if (code == YKTLAYCode.YKTxfjCode10)
            {
                return " 卡状态,为非正常卡";
            }
            else if (code == YKTLAYCode.YKTxfjCode11)
            {
                return "消费失败";
            }
            else if (code == YKTLAYCode.YKTxfjCode13)
            {
                return "消费时段不在指定时间";
            }
            else if (code == YKTLAYCode.YKTxfjCode16)
            {
                return "订单号重复";
            }
            else if (code == YKTLAYCode.YKTxfjCode17)
            {
                return "消费限次已达限次，不可消费";
            }
            else if (code == YKTLAYCode.YKTxfjCode19)
            {
                return "余额不足,无法消费";
            }
            else if (code == YKTLAYCode.YKTxfjCode24)
            {
                return "请求失败";
            }
            else if (code == YKTLAYCode.YKTxfjCode25)
            {
                return "消费已达到限额,无法消费";
            }
            else
            {
                return "支付失败";
            }
        }

    }
}
