/*
 * Frames commands for the device into packets and parses its replies, doing all I/O through the
 * IDevHandler given to the constructor. A packet is SOH, STX, command, two parameter bytes, a
 * two-byte data length, the data, a two-byte CRC16 computed over the command through the data,
 * then ETX and EOT. SendData2Dev sends an encoded packet, polls until the receive buffer stops
 * growing, rebuilds one packet from the bytes read and passes it to DecodeData. Results are status
 * codes where 0 means success.
 */
using System;
using System.Collections.Generic;

namespace DrasaRia.Common
{
    /// <summary>
    /// 发送和接受数据包解析 数据包格式按照通讯协议制定
    /// </summary>
    public class DataPackage
    {
        private IDevHandler handler;
        /// <summary>
        /// 通过句柄类型初始化数据包解析类型
        /// </summary>
        /// <param name="devHandler">句柄类型</param>
        public DataPackage(IDevHandler devHandler)
        {
            handler = devHandler;
        }

        /// <summary>
        /// 打包数据
        /// </summary>
        /// <param name="cmd">指令类型</param>
        /// <param name="data">数据域</param>
        /// <param name="para0">参数下标0的值</param>
        /// <param name="para1">参数下标1的值</param>
        /// <returns>返回打包后的数据</returns>
        public byte[] EncodeData(byte cmd, byte[] data, byte para0, byte para1)
        {
            List<byte> bytes = new List<byte>();
            int i_len = 0;
            // A null data array is sent as an empty data field, giving the 11-byte minimum packet
            // that DecodeData accepts.
            if (data == null)
            {
                i_len = 0;
            }
            else
            {
                i_len = data.Length;
            }
            byte LSB_byte;
            byte MSB_byte;
            BytesConvertUtils.U162Bytes((ushort)i_len, out MSB_byte, out LSB_byte);
            bytes.AddRange(new byte[] { PackDef.SOH_DAT, PackDef.STX_DAT, cmd, para0, para1, MSB_byte, LSB_byte }); //基本包头
            if (i_len != 0)
            {
                //如果有数据域，则添加数据域
                bytes.AddRange(data);
            }
            //计算和校验
            BytesConvertUtils.U162Bytes((ushort)CRC16.CRCCheck(bytes.GetRange(2, bytes.Count - 2).ToArray()), out MSB_byte, out LSB_byte);
            //添加校验位
            bytes.AddRange(new byte[] { MSB_byte, LSB_byte });
            //添加结束符
            bytes.AddRange(new byte[] { PackDef.ETX_DAT, PackDef.EOT_DAT });
            //返回处理后的数据 
            return bytes.ToArray();
        }

        /// <summary>
        /// 解析接收到的数据包
        /// </summary>
        /// <param name="listBytes">缓存数据</param>
        /// <param name="outBytes">接受数据的数据域</param>
        /// <param name="cmd">指令码</param>
        /// <returns>解析状态码 0正确 其它错误</returns>
        public int DecodeData(List<byte> listBytes, out byte[] outBytes, out byte cmd)
        {
            outBytes = null;
            cmd = 0xFF;
            int i_dataLen = listBytes.Count;
            // Eleven bytes is a packet with no data; shorter input or wrong framing bytes return 9
            // with cmd still 0xFF.
            if (i_dataLen >= 11 && listBytes[0] == PackDef.SOH_DAT && listBytes[1] == PackDef.STX_DAT && listBytes[i_dataLen - 2] == PackDef.ETX_DAT && listBytes[i_dataLen - 1] == PackDef.EOT_DAT)
            {
                // Drops SOH, STX and the last four bytes (checksum, ETX, EOT), leaving the same
                // span EncodeData checksums.
                List<byte> CRC_Data = listBytes.GetRange(2, i_dataLen - 6);//截取校验域的数据
                cmd = CRC_Data[0];//指令码
                byte LSB_byte;
                byte MSB_byte;
                // The received checksum is read from Count-4 and Count-3, with the byte at Count-4
                // passed first to Bytes2U16.
                MSB_byte = listBytes.GetRange(i_dataLen - 3, 1)[0];
                LSB_byte = listBytes.GetRange(i_dataLen - 4, 1)[0];

                ushort i_crcCheck = (ushort)CRC16.CRCCheck(CRC_Data.ToArray()); //计算校验
                ushort i_crcSrc = BytesConvertUtils.Bytes2U16(LSB_byte, MSB_byte); //截取校验码

                if (i_crcCheck != i_crcSrc)
                {
                    return 10; //校验错误
                }
                if (cmd == 0xF0)
                {
                    return 14; //指令域错误
                }
                if (cmd == 255)
                {
                    return 12; //执行错误
                }
                // A command byte that is not a value of Cmd is rejected with the same code 12 as
                // 0xFF; on these error returns cmd still holds the received byte.
                bool exist = false;
                foreach (var key in System.Enum.GetValues(typeof(Cmd)))
                {
                    if ((int)key == cmd)
                    {
                        exist = true;
                        break;
                    }
                }
                if (!exist)
                {
                    return 12;//指令域错误
                }

                // The length bytes are not checked here; the data field is CRC_Data from index 5
                // to the end. A 13-byte packet gives a 7-byte CRC_Data and 2 data bytes; with no
                // data field outBytes stays null.
                if (i_dataLen > 11) //有数据域
                {
                    outBytes = CRC_Data.GetRange(5, CRC_Data.Count - 5).ToArray();
                }
                return 0;
            }
            return 9; //数据域错误
        }

        /// <summary>
        /// 向下位机发送数据并解析返回的数据包
        /// </summary>
        /// <param name="data">待发送的数据</param>
        /// <param name="outBytes">接受数据的数据域</param>
        /// <param name="retCmd">指令码</param>
        /// <returns>解析状态码 0正确 其它错误</returns>
        public int SendData2Dev(byte[] data, out byte[] outBytes, out byte retCmd)
        {
            outBytes = null;
            retCmd = 255;
            int sendResult = handler.SendData(data); //发送数据
            // Only status 3 from SendData stops here; any other value still waits for a reply.
            if (sendResult == 3)
            {
                return sendResult;
            }
            List<byte> bytes = new List<byte>();
            int i_enableBytes = 0;
            int i_sameTime = 0;
            try
            {
                // A reading is accepted once it is non-zero and unchanged across a 200 ms sleep;
                // otherwise the loop gives up after 25 polls, about 5 seconds.
                for (int i = 0; i < 25; i++)//接收数据 等待下位机发送数据 最大等待时间：25*0.2=5
                {

                    i_enableBytes = handler.GetEnableReadBytesCount(); //获取输入缓冲区中记录的总数
                    if (i_enableBytes != 0 && i_sameTime == i_enableBytes) //比较两次相同的情况下才进行读取
                    {
                        break;
                    }
                    i_sameTime = i_enableBytes;

                    System.Threading.Thread.Sleep(200);
                }
                // Re-reading catches bytes that arrived during the last sleep; zero means no
                // reply.
                i_enableBytes = handler.GetEnableReadBytesCount();
                if (i_enableBytes == 0)
                {
                    return 13; //没有接受到数据，时间超限
                }
                byte[] byteBuffer = new byte[i_enableBytes];
                handler.GetByteData(ref byteBuffer, i_enableBytes);
                // Bytes before SOH, and non-STX bytes right after it, are dropped; once SOH and
                // STX are in, every byte is kept until an EOT follows ETX and the count fits the
                // length field. Before that EOT the list holds 7 header bytes, the data, 2
                // checksum bytes and ETX, so 3 data bytes give 13 and 13 - 10 = 3. Bytes after it
                // are ignored.
                for (int i = 0; i < i_enableBytes; i++) //处理接受到的数据域
                {
                    if (byteBuffer[i] == PackDef.SOH_DAT && bytes.Count == 0)
                    {
                        //检测包起始域
                        bytes.Add(PackDef.SOH_DAT);
                    }
                    else if (byteBuffer[i] == PackDef.STX_DAT && bytes.Count == 1 && bytes[0] == PackDef.SOH_DAT)
                    {
                        bytes.Add(PackDef.STX_DAT);
                    }
                    else if (byteBuffer[i] == PackDef.EOT_DAT && bytes.Count > 6 && BytesConvertUtils.Bytes2U16(bytes[5], bytes[6]) == (bytes.Count - 10) && bytes[bytes.Count - 1] == PackDef.ETX_DAT) //数据域正常长度是 长度域+10 并且满足 正确的数据域和数据域尾皆收尾
                    {
                        bytes.Add(byteBuffer[i]);
                        break; //包接受完毕跳出循环
                    }
                    else if (bytes.Count >= 2)
                    {
                        bytes.Add(byteBuffer[i]);//无用的包头过滤掉
                    }
                }
                // An empty list means no SOH was found and is reported as the same timeout, 13, as
                // an empty buffer.
                if (bytes.Count > PackDef.PACK_SIZE)
                {
                    return 9; //接受到的数据域错误 超过指定大小
                }
                else if (bytes.Count == 0)
                {
                    return 13; //没有接受到数据，时间超限
                }
            }
            catch (TimeoutException)
            {
                return 4; //没有收到数据
            }
            sendResult = DecodeData(bytes, out outBytes, out retCmd);
            if (sendResult != 0)
            {
                return sendResult;
            }
            return 0;
        }
        /// <summary>
        /// 打开数据解析类型的句柄
        /// </summary>
        /// <returns>相应错误码</returns>
        public int StartHandler()
        {
            return handler.OpenPort();
        }
        /// <summary>
        /// 关闭数据解析类型的句柄
        /// </summary>
        public void EndHandler()
        {
            handler.Close(); //关闭通道
        }
    }
}
