/*
 * Builds command frames for the card terminals and decodes their replies. The Build methods lay
 * out each frame as start bytes, terminal number, a length, a two-byte command and its data. Each
 * frame ends with a checksum from SKYKTHelper.ChkContent over all preceding bytes. SendHeartbeat
 * and SendConsume hand the frames to SKYKTPayBLL.ServeSend. DecodeRecvData, called from
 * SKYKTPayBLL.Received, checks the header and length and turns query and consume replies into a
 * string dictionary. Its "code" entry tells which case applied.
 */
using DrasaRia.API;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DrasaRia.Pay.SocketYKTPay
{
    public class SKYKTSerialPortBLL
    {
        #region 一卡通服务端请求
        #region 生成心跳指令
        /// <summary>
        /// 生成心跳指令
        /// </summary>
        /// <returns></returns>
        public static byte[] BuildHeartBeat(int terNo)
        {
            List<byte> content = new List<byte>();
            content.AddRange(SKYKTConst.START); //Begin
            content.AddRange(SKYKTHelper.Int2Bytes(terNo)); // TerminalNo
            // The length counts the command and its data but not the header or checksum. A
            // heartbeat carries only its two command bytes.
            content.AddRange(SKYKTHelper.Int2Bytes(2)); // Length
            content.AddRange(SKYKTConst.CMD_HEARTBEAT); // CmdCode
            // The checksum covers every byte added before it and is appended last, so any field
            // added after this call would not be covered.
            content.Add(SKYKTHelper.ChkContent(content)); // checksum
            return content.ToArray();
        }
        #endregion

        #region 发送心跳
        /// <summary>
        /// 向客户端发送心跳
        /// </summary>
        public static void SendHeartbeat()
        {
            try
            {
                //心跳向客服端发送指令
                SKYKTPayBLL.ServeSend(BuildHeartBeat(Convert.ToInt16(APICommonData.SYKTConfig.appid)));
                Log.SaveLogOnlinePay(string.Format("一卡通服务端向客服端发送心跳成功"));
            }
            catch { }
        }
        #endregion

        #region 生成查询、消费、退款指令
        /// <summary>
        /// 生成查询、消费、退款指令
        /// </summary>
        /// <param name="terNo"></param>
        /// <param name="cardNo"></param>
        /// <param name="amt"></param>
        /// <param name="optCmd"></param>
        /// <returns></returns>
        public static byte[] BuildConsume(int terNo, string orderNo, string cardNo, double amt, byte optCmd, DateTime startDateTme)
        {
            List<byte> content = new List<byte>();
            content.AddRange(SKYKTConst.START); //Begin
            content.AddRange(SKYKTHelper.Int2Bytes(terNo));//TerminalNo
            // 27 is 2 command bytes, 1 option byte, then 8 order, 6 card and 6 time bytes in BCD,
            // which makes 23. That leaves 4 bytes for the amount from Double2Bytes.
            content.AddRange(SKYKTHelper.Int2Bytes(27)); // Length
            content.AddRange(SKYKTConst.CMD_CONSUME);// CmdCode
            content.Add(optCmd);// OptCode
            // SKYKTHelper.String2BCD packs the order number into 8 bytes here and the card number
            // into 6 bytes on the next line.
            content.AddRange(SKYKTHelper.String2BCD(orderNo, 8));//订单号
            content.AddRange(SKYKTHelper.String2BCD(cardNo, 6));//卡号
            // Substring(2) drops the century, leaving the 12 digits yyMMddHHmmss for 6 BCD bytes.
            string dateTime = startDateTme.ToString("yyyyMMddHHmmss").Substring(2);
            content.AddRange(SKYKTHelper.String2BCD(dateTime, 6));//开始日期时间
            content.AddRange(SKYKTHelper.Double2Bytes(amt)); // Amt
            content.Add(SKYKTHelper.ChkContent(content));
            return content.ToArray();
        }
        #endregion

        #region 服务端发消费指令
        /// <summary>
        /// 服务端发消费指令
        /// </summary>
        /// <param name="terNo"></param>
        /// <param name="orderNo"></param>
        /// <param name="cardNo"></param>
        /// <param name="amt"></param>
        public static bool SendConsume(int terNo, int type, string orderNo, string cardNo, double amt, DateTime dateTme)
        {
            try
            {
                Log.SaveLogOnlinePay(string.Format("服务端发指令参数，终端号:{0},操作类型:{1},支付卡号:{2},支付金额:{3},支付时间:{4},支付订单号:{5}", terNo, type, cardNo, amt, dateTme, orderNo));
                byte[] byteArr = null;
                // type chooses the option byte: 0 is CMD_OPT_CONSUME, 1 is CMD_OPT_BACK and 2 is
                // CMD_OPT_CHARGE. Any other value leaves byteArr null, so ServeSend fails and
                // false is returned.
                if (type == 0)
                {
                    byteArr = BuildConsume(terNo, orderNo, cardNo, amt, SKYKTConst.CMD_OPT_CONSUME, dateTme);
                }
                else if (type == 1)
                {
                    byteArr = BuildConsume(terNo, orderNo, cardNo, amt, SKYKTConst.CMD_OPT_BACK, dateTme);
                }
                else if (type == 2)
                {
                    byteArr = BuildConsume(terNo, orderNo, cardNo, amt, SKYKTConst.CMD_OPT_CHARGE, dateTme);
                }
                return SKYKTPayBLL.ServeSend(byteArr);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay("服务端发指令失败,错误描述:" + ex.ToString());
                return false;
            }
        }
        #endregion
        #endregion

        #region 解析一卡通返回数据
        /// <summary>
        /// 解析一卡通返回数据
        /// </summary>
        public static Dictionary<string, string> DecodeRecvData(byte[] buffer)
        {
            Dictionary<string, string> listDict = new Dictionary<string, string>();
            if (listDict != null && listDict.Count > 0)
            {
                listDict.Clear();
            }
            try
            {
                int recvLength = buffer.Length;
                // Frames of 6 bytes or fewer skip every check and return an empty dictionary.
                if (recvLength > 6)
                {
                    // Bytes 0 and 1 must both be 0xAA; otherwise the result is code 99999.
                    if (buffer[0] != 0xAA || buffer[1] != 0xAA)
                    {
                        if (listDict != null && listDict.Count > 0)
                        {
                            listDict.Clear();
                        }
                        listDict.Add("code", "99999");
                        listDict.Add("msg", string.Format("无法定位协议内容"));
                        Log.SaveLogOnlinePay(string.Format("接收客户端数据信息,信息内容:无法定位协议内容"));
                        return listDict;
                    }

                    // Bytes 4 and 5 hold the length. A frame is 6 header bytes, plus that length,
                    // plus 1 checksum byte, so a 30-byte frame must declare 23. A mismatch,
                    // including two frames received together, gives code 99998.
                    int dataLength = SKYKTHelper.Bytes2Int(buffer[4], buffer[5]);
                    if (recvLength - 7 != dataLength)
                    {
                        if (listDict != null && listDict.Count > 0)
                        {
                            listDict.Clear();
                        }
                        listDict.Add("code", "99998");
                        listDict.Add("msg", string.Format("数据长度有误"));
                        Log.SaveLogOnlinePay(string.Format("接收客户端数据信息,信息内容:数据长度有误"));
                        return listDict;
                    }
                    // 命令
                    byte[] recCmdArray = buffer.Skip(6).Take(2).ToArray();
                    // The command at bytes 6 and 7 selects the branch below, and data starts at
                    // byte 8. Take stops at the end of the array, so this slice also holds the
                    // trailing checksum byte.
                    byte[] data = buffer.Skip(8).Take(dataLength).ToArray();

                    // A heartbeat reply is only logged and leaves the dictionary empty. The same
                    // happens for any unknown command.
                    if (recCmdArray.SequenceEqual(SKYKTConst.CMD_HEARTBEAT))
                    {
                        Log.SaveLogOnlinePay(string.Format($"接收客户端数据信息,信息内容:心跳应答内容"));
                    }
                    else if (recCmdArray.SequenceEqual(SKYKTConst.CMD_QUERY))
                    {
                        //返回分析这个对象赋值
                        if (listDict != null && listDict.Count > 0)
                        {
                            listDict.Clear();
                        }
                        int result;
                        double balance;
                        string cardNo, name;
                        DecodeQueryResp(data, out result, out cardNo, out name, out balance);
                        // Query replies put the decoded text of result into Data, while the
                        // consume branch below puts the raw number there.
                        string msg = string.Format("{0},{1},{2},{3}", DecodeResult(result), cardNo, name, balance);
                        // Code 999997 marks a query reply and 999996 a consume reply. orderState
                        // holds the raw result number and orderMsg its text.
                        listDict.Add("code", "999997");
                        listDict.Add("msg", string.Format("RECV查询内容"));
                        listDict.Add("Data", msg);
                        listDict.Add("orderState", result.ToString());
                        listDict.Add("orderMsg", DecodeResult(result));
                        Log.SaveLogOnlinePay("接收客户端数据信息,查询信息内容:" + msg);
                    }
                    else if (recCmdArray.SequenceEqual(SKYKTConst.CMD_CONSUME))
                    {
                        //返回分析这个对象赋值
                        if (listDict != null && listDict.Count > 0)
                        {
                            listDict.Clear();
                        }
                        int result;
                        double balance, amt;
                        string orderNo, cardNo, name;
                        DecodeConsumeResp(data, out result, out orderNo, out cardNo, out name, out balance, out amt);
                        string msg = string.Format("{0},{1},{2},{3}", result, cardNo, name, amt);
                        listDict.Add("code", "999996");
                        listDict.Add("msg", string.Format("RECV消费内容"));
                        listDict.Add("Data", msg);
                        listDict.Add("orderState", result.ToString());
                        listDict.Add("orderMsg", DecodeResult(result));
                        // orderNo lets the caller match this reply to the order number sent with
                        // SendConsume.
                        listDict.Add("orderNo", orderNo);
                        Log.SaveLogOnlinePay("接收客户端数据信息,消费信息内容:" + msg);
                    }
                }
                return listDict;
            }
            catch
            {
                // Any exception during decoding ends with an empty dictionary, the same result as
                // for a short frame.
                if (listDict != null)
                {
                    listDict.Clear();
                }
                return listDict;
            }
        }


        /// <summary>
        /// 一卡通接口返回信息
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private static string DecodeResult(int code)
        {
            // Codes not listed, including 0x0B and the -1 default from DecodeConsumeResp, give the
            // default text.
            switch (code)
            {
                case 0x00:
                    return "消费成功";
                case 0x01:
                    return "黑名单卡";
                case 0x02:
                    return "超出餐限额";
                case 0x03:
                    return "超出日限额";
                case 0x04:
                    return "超出时段限次";
                case 0x05:
                    return "超出日限次";
                case 0x06:
                    return "余额不足";
                case 0x07:
                    return "重复刷卡";
                case 0x08:
                    return "非消费时间段";
                case 0x09:
                    return "卡未定餐";
                case 0x0A:
                    return "卡已过期";
                case 0x0C:
                    return "级别未授权";
                case 0x14:
                    return "非本系统卡";
                default:
                    return "无状态";
            }
        }
        #endregion

        #region 一卡通接口返回参数
        /// <summary>
        /// 解析查询返回参数
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="result"></param>
        /// <param name="cardNo"></param>
        /// <param name="name"></param>
        /// <param name="balance"></param>
        private static void DecodeQueryResp(byte[] buffer, out int result, out string cardNo, out string name, out double balance)
        {
            // Layout: byte 0 is the result, bytes 1–6 the card number in BCD, bytes 7–15 the name
            // and bytes 16–19 the balance. An empty buffer makes this indexing throw; shorter
            // buffers just give shorter slices.
            result = Convert.ToInt32(buffer.Take(1).ToArray()[0]);
            var cardNoArr = buffer.Skip(1).Take(6).ToArray();
            cardNo = SKYKTHelper.BCD2String(cardNoArr);

            var nameArr = buffer.Skip(7).Take(9).ToArray();
            // Encoding.Default makes the decoded name depend on the runtime's default encoding.
            // Space padding is trimmed from both ends.
            name = Encoding.Default.GetString(nameArr).Trim(' ');
            var balArr = buffer.Skip(16).Take(4).ToArray();
            balance = SKYKTHelper.Bytes2Double(balArr);
        }

        /// <summary>
        /// 解析消费返回参数
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="result"></param>
        /// <param name="orderNo"></param>
        /// <param name="cardNo"></param>
        /// <param name="name"></param>
        /// <param name="balance"></param>
        /// <param name="amt"></param>
        private static void DecodeConsumeResp(byte[] buffer, out int result, out string orderNo,
            out string cardNo, out string name, out double balance, out double amt)
        {
            // Outputs are set first so they hold defined values even when the catch below swallows
            // a parsing error. The defaults are result -1, empty strings and zero amounts.
            result = -1;
            orderNo = string.Empty;
            cardNo = string.Empty;
            name = string.Empty;
            balance = 0.00;
            amt = 0.00;
            try
            {
                result = Convert.ToInt32(buffer.Take(1).ToArray()[0]);
                // Layout: byte 0 is the result, bytes 1–8 the order number and 9–14 the card
                // number, both in BCD. Bytes 15–23 are the name, 24–27 the balance and 28–31 the
                // amount.
                var orderNoArr = buffer.Skip(1).Take(8).ToArray();
                orderNo = SKYKTHelper.BCD2String(orderNoArr);
                var cardNoArr = buffer.Skip(9).Take(6).ToArray();
                cardNo = SKYKTHelper.BCD2String(cardNoArr);
                var nameArr = buffer.Skip(15).Take(9).ToArray();
                name = Encoding.Default.GetString(nameArr).Trim(' ');
                var balArr = buffer.Skip(24).Take(4).ToArray();
                balance = SKYKTHelper.Bytes2Double(balArr);
                var amtArr = buffer.Skip(28).Take(4).ToArray();
                amt = SKYKTHelper.Bytes2Double(amtArr);
            }
            catch { }
        }
        #endregion
    }
}
