/*
 * Drives a consumption terminal over one serial port shared by every static method here.
 * OpenSerialPort creates or reopens that port, the SendData overloads and the read methods use it,
 * and CloseSerialPort closes it; a send or read before a successful open reaches a null port. Two
 * protocols are encoded: a binary frame of HEAD, payload and TAIL (EncodeReq, EncodeSucceed,
 * decoded by DecodeResp) and a space-separated text command ending in CR LF (EncodeReq9680T),
 * whose JSON reply DecodeRespNew parses.
 */
using DrasaRia.Common;
using DrasaRia.Pay.CommBLL;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;

namespace DrasaRia.Pay.XFJBLL
{
    public class XFJHelper
    {
        /// <summary>
        /// Null until OpenSerialPort succeeds and set back to null whenever an open throws.
        /// CloseSerialPort keeps the instance, so later opens reuse it with the settings it was
        /// built with.
        /// </summary>
        private static SerialPort SerialPort;
        public static readonly byte HEAD0 = 0x01;
        public static readonly byte HEAD1 = 0x02;
        public static readonly byte TAIL0 = 0x0A;
        public static readonly byte TAIL1 = 0x0D;
        public static readonly byte SPLIT = 0x20;

        public static readonly byte FG = 0x20;

        public static readonly byte[] HEAD = new byte[] { HEAD0, HEAD1 };
        public static readonly byte[] TAIL = new byte[] { TAIL0, TAIL1 };
        /// <summary>
        /// FGF, two 0x20 bytes, separates the amount digits from the order ID in EncodeReq frames.
        /// </summary>
        public static readonly byte[] FGF = new byte[] { FG, FG };

        public static readonly byte[] SendOk = new byte[] { 0x01 };

        /// <summary>
        /// 打开串口
        /// </summary>
        /// <returns></returns>
        public static bool OpenSerialPort(XFJS_SPMaster spSetting)
        {
            
            
            // An empty or null port name returns false without touching any existing port.
            if (!string.IsNullOrEmpty(spSetting.name))
            {
                if (SerialPort == null)
                {
                    try
                    {
                        SerialPort = new SerialPort(spSetting.name, spSetting.baudrate, spSetting.parity,
                            spSetting.dataBits, spSetting.stopBits);
                        SerialPort.ReadTimeout = spSetting.readTimeout;
                        // Writes time out after a fixed 1000 ms; reads use the configured
                        // readTimeout, after which SerialPort reads throw TimeoutException.
                        SerialPort.WriteTimeout = 1000;
                        SerialPort.Open();
                    }
                    catch (Exception ex)
                    {
                        TLog.Log.SaveLogOnlinePay(String.Format("消费机打开串口失败,错误码:{0}", ex.ToString()));
                        SerialPort = null;
                        return false;
                    }
                }
                else
                {
                    // An existing instance is only reopened and spSetting is not applied to it, so
                    // a changed port name or baud rate takes effect only after a failed open
                    // resets the field to null.
                    try
                    {
                        if (!SerialPort.IsOpen)
                        {
                            SerialPort.Open();
                        }
                    }
                    catch (Exception ex)
                    {
                        TLog.Log.SaveLogOnlinePay(String.Format("消费机打开串口失败,错误码:{0}", ex.ToString()));
                        SerialPort = null;
                        return false;
                    }
                }
                return SerialPort.IsOpen;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 关闭串口
        /// </summary>
        public static void CloseSerialPort()
        {
            if (SerialPort != null && SerialPort.IsOpen)
            {
                SerialPort.Close();
            }
        }


        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data"></param>
        public static int SendData(string data)
        {
            try
            {
                // Returns 0 on success and 1 on any exception, including a null or closed port,
                // after logging it.
                SerialPort.Write(data);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(String.Format("消费机发送数据失败,错误码:{0}", ex.ToString()));
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data"></param>
        public static int SendData(byte[] data)
        {
            try
            {
                SerialPort.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(String.Format("消费机发送数据失败,错误码:{0}", ex.ToString()));
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// 读取指定字节数量的数据
        /// </summary>
        /// <param name="buf"></param>
        /// <param name="bytesCount"></param>
        /// <returns></returns>
        public static int ReadByteData(ref byte[] buf, int bytesCount)
        {
            // Returns the count actually read, which can be fewer than bytesCount; buf must hold
            // at least bytesCount bytes. A closed port or any exception, a timeout included, gives
            // -1.
            try
            {
                if (SerialPort.IsOpen)
                {
                    int len = SerialPort.Read(buf, 0, bytesCount);
                    return len;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                TLog.Log.SaveLogOnlinePay(String.Format("消费机读取数据失败,错误码:{0}", ex.ToString()));
                return -1;
            }
        }


        /// <summary>
        /// 读取1个字节数据
        /// </summary>
        /// <returns></returns>
        public static byte ReadByte()
        {
            // 0xFF stands for a closed port, so callers cannot tell it from a received 0xFF byte.
            // Unlike ReadByteData, timeouts and a null port throw to the caller.
            if (SerialPort.IsOpen)
            {
                byte b = (byte)SerialPort.ReadByte();
                return b;
            }
            else
            {
                return 0xFF;
            }
        }


        /// <summary>
        /// 获取当前串口已经存在的字节数量
        /// </summary>
        /// <returns></returns>
        public static int GetExistsBytes()
        {
            // Throws if the port has never been opened, as nothing here checks for null.
            return SerialPort.BytesToRead;
        }


        /// <summary>
        /// 对请求数据进行编码操作
        /// </summary>
        /// <param name="consumeAmt">消费金额</param>
        /// <param name="orderID">商家订单号后8位</param>
        public static byte[] EncodeReq(double consumeAmt, string orderID)
        {
            double Amt = Math.Round(consumeAmt, 2);
            // Amount is sent as a decimal string of hundredths: 12.34 gives "1234". The product is
            // rounded to a whole number before formatting.
            string strOrder = Convert.ToString(Convert.ToInt64(Math.Round(Amt * 100)));
            TLog.Log.SaveLogOnlinePay(String.Format("发送给消费机本次消费金额:{0}", Amt));

            // Frame layout, e.g. for 3.5 and order "12345678": 01 02, "350", 20 20, "12345678", 0A
            // 0D. Text is encoded with Encoding.Default.
            List<byte> byteList = new List<byte>();
            byteList.AddRange(HEAD);
            byteList.AddRange(System.Text.Encoding.Default.GetBytes(strOrder));
            byteList.AddRange(FGF);
            byteList.AddRange(System.Text.Encoding.Default.GetBytes(orderID));
            byteList.AddRange(TAIL);
            return byteList.ToArray();

        }

        /// <summary>
        /// 对请求数据进行编码操作
        /// </summary>
        /// <param name="consumeAmt">消费金额</param>
        /// <param name="payType">支付方式，0卡，其他二维码</param>
        public static byte[] EncodeReq9680T(double consumeAmt, string payType)
        {
            // Builds text such as "sys paySet card 3.5\r\n"; Amt.ToString() uses the current
            // culture, so the decimal separator follows the machine's settings.
            double Amt = Math.Round(consumeAmt, 2);
            TLog.Log.SaveLogOnlinePay(String.Format("发送给消费机本次消费金额:{0}", Amt));

            List<byte> byteList = new List<byte>();
            byteList.AddRange(System.Text.Encoding.Default.GetBytes("sys "));
            byteList.AddRange(System.Text.Encoding.Default.GetBytes("paySet "));
            // Only the exact string "0" selects card; null or any other value selects QRcode.
            if (payType == "0")
            {
                byteList.AddRange(System.Text.Encoding.Default.GetBytes("card "));
            }
            else
            {
                byteList.AddRange(System.Text.Encoding.Default.GetBytes("QRcode "));
            }
            byteList.AddRange(System.Text.Encoding.Default.GetBytes(Amt.ToString() + "\r\n"));
            return byteList.ToArray();
        }

        /// <summary>
        /// 通知机器上账
        /// </summary>
        /// <returns></returns>
        public static byte[] EncodeSucceed()
        {
            // Always the five bytes 01 02 01 0A 0D.
            List<byte> byteList = new List<byte>();
            byteList.AddRange(HEAD);
            byteList.AddRange(SendOk);
            byteList.AddRange(TAIL);
            return byteList.ToArray();
        }

        /// <summary>
        /// 对回传数据进行解码操作
        /// </summary>
        /// <param name="resp">登卡的响应报文</param>
        /// <param name="cardNo">卡号</param>
        /// <param name="amt">消费金额</param>
        /// <param name="status">支付是否成功</param>
        public static void DecodeResp(byte[] resp, out string cardNo, out double amt, out bool status)
        {
            // cardNo and amt are never filled here and stay empty and 0; only status is derived.
            cardNo = string.Empty;
            amt = 0;
            status = false;
            string strResp = Encoding.Default.GetString(resp);
            int strLength = strResp.Length;
            // Needs at least five characters, HEAD0 HEAD1 at the start and TAIL0 TAIL1 at the end;
            // otherwise status stays false.
            if (strLength > 4)
            {
                try
                {
                    if (strResp[0] == HEAD0 && strResp[1] == HEAD1 && strResp[strLength - 1] == TAIL1 && strResp[strLength - 2] == TAIL0)
                    {
                        // The character just before the tail decides: 01 02 '1' 0A 0D gives false,
                        // and any other character, e.g. '0', gives true.
                        status = ((strResp[strLength - 3].ToString() == "1") ? false : true);
                    }
                }
                catch (Exception ex)
                {
                    TLog.Log.SaveLogOnlinePay(String.Format("消费机解析回传数据失败,错误码:{0}", ex.ToString()));
                }
            }

        }



        /// <summary>
        /// 对回传数据进行解码操作
        /// </summary>
        /// <param name="resp">登卡的响应报文</param>
        /// <param name="cardNo">卡号</param>
        /// <param name="amt">消费金额</param>
        /// <param name="status">支付是否成功</param>
        public static void DecodeRespNew(string resp, out string cardNo, out double amt, out bool status)
        {
            cardNo = string.Empty;
            amt = 0;
            status = false;
            string strResp = resp;
            int strLength = strResp.Length;
            // resp must not be null, since this check runs outside the try. Text without '{'
            // leaves all three outputs at their defaults.
            if (strResp.Contains("{"))
            {
                try
                {
                    JsonFile<XFJReturnClass> xfjJsonFile = new JsonFile<XFJReturnClass>();
                    var xJson = xfjJsonFile.GetInstanceByStr(strResp);
                    // A null payStatus throws before status is set, so the catch leaves status
                    // false and cardNo empty.
                    status = xJson.payStatus.Contains("succ");
                    cardNo = xJson.authCode;
                    amt = Convert.ToDouble(xJson.realPayNum);
                }
                catch (Exception ex)
                {
                    TLog.Log.SaveLogOnlinePay(String.Format("消费机解析回传数据失败,错误码:{0}", ex.ToString()));
                }
            }

        }



        /// <summary>
        /// Of these fields only payStatus, authCode and realPayNum are read by DecodeRespNew.
        /// </summary>
        public class XFJReturnClass
        {
            public string code { get; set; }
            public string payStatus { get; set; }
            public string authCode { get; set; }
            public string payOnlineSta { get; set; }
            public string discountNum { get; set; }
            public decimal realPayNum { get; set; }
            public string salesNo { get; set; }
            public string personal_Balance { get; set; }
            public string subsidy_Balance { get; set; }
        }

    }
}
