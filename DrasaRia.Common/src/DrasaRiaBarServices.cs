/*
 * Exposes device reads and writes over either a serial port or a TCP socket, and returns integer
 * status codes; GetErrorMsg maps a status through the RETCODE enum to a resource message. Each
 * constructor picks a transport handler and wraps it in one DataPackage that every method then
 * uses. Every device method follows the same order: build a frame with EncodeData from a command
 * byte, an optional payload and two user-code bytes, open the link with StartHandler, send with
 * SendData2Dev and retry on failure up to faultRetryCount times, then close with EndHandler. Read
 * commands expect a reply code equal to their command byte, and the product reads also accept 241;
 * write commands expect a reply code of zero. Any other reply code after a completed exchange
 * becomes status 12. Reply bytes are mapped onto PackDef structs by BytesStructUtils and then
 * copied into entity objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using DrasaRia.Common.Properties;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DrasaRia.Common
{
    /// <summary>
    /// 通用服务类，可供二次开发调用
    /// </summary>
    public class DrasaRiaBarServices
    {
        /// <summary>
        /// Port name or host passed to the constructor, kept alongside the handler.
        /// </summary>
        private string source;
        /// <summary>
        /// Set once by a constructor and shared by every device method; each method opens the link
        /// on it before an exchange or paged series and closes it afterwards.
        /// </summary>
        private DataPackage dataPackage;

        /// <summary>
        /// DrasaRiaBarServices构造函数，采用串口通信
        /// </summary>
        /// <param name="comName">串口名称</param>
        /// <param name="baudRate">通信波特率</param>
        public DrasaRiaBarServices(string comName,int baudRate)
        {
            // Serial transport: the handler receives the port name and baud rate, and each device
            // method later opens the link through StartHandler on this package.
            dataPackage = new DataPackage(new SerialportDataHanlder(comName, baudRate));
            source = comName;
        }

        /// <summary>
        /// DrasaRiaBarServices构造函数，采用Socket通信
        /// </summary>
        /// <param name="host">连接IP</param>
        public DrasaRiaBarServices(string host)
        {
            // Socket transport: only the host is given here; the TCP port comes from the static
            // SocketDataHandler.port, which is 4001 unless changed.
            dataPackage = new DataPackage(new SocketDataHandler(host));
            source = host;
        }

        /// <summary>
        /// 连接关闭方法委托
        /// </summary>
        public delegate void CloseProc();

        /// <summary>
        /// 进度显示方法委托
        /// </summary>
        public delegate void ShowProc(string source,int now, int total);

        /// <summary>
        /// 获取错误信息
        /// </summary>
        /// <param name="retcode">错误码</param>
        /// <returns>错误信息</returns>
        public static string GetErrorMsg(int retcode)
        {
            // Zero means success and has no message, so it returns before the enum cast.
            if (retcode == 0)
            {
                return "";
            }

            // The int is cast straight to RETCODE; a value with no matching case below falls to
            // the default and also yields an empty string.
            RETCODE retCode = (RETCODE)retcode;

            switch (retCode)
            {
                case RETCODE.OPENERROR:
                    return Properties.Resources.MSG_COM_OPEN_ERROR;
                case RETCODE.CLOSEERROR:
                    return Properties.Resources.MSG_COM_CLOSE_ERROR;
                case RETCODE.SENDERROR:
                    return Properties.Resources.MSG_COM_SEND_ERROR;
                case RETCODE.TIMEOUT:
                    return Properties.Resources.MSG_COM_TIMEOUT_ERROR;
                case RETCODE.NODEVERROR:
                    return Properties.Resources.MSG_COM_NODEVICE_ERROR;
                case RETCODE.NOREADY:
                    return Properties.Resources.MSG_COM_NOREADY_ERROR;
                case RETCODE.ENCODEERROR:
                    return Properties.Resources.MSG_COM_ENDATA_ERROR;
                case RETCODE.DECODEERROR:
                    return Properties.Resources.MSG_COM_DEDATA_ERROR;
                case RETCODE.PACKDATAERROR:
                    return Properties.Resources.MSG_COM_PACKDATA_ERROR;
                case RETCODE.CRCERROR:
                    return Properties.Resources.MSG_COM_CRC_ERROR;
                case RETCODE.INVALIDREQ:
                    return Properties.Resources.MSG_COM_INVALIDREQ_ERROR;
                case RETCODE.ACKERROR:
                    return Properties.Resources.MSG_COM_ACK_ERROR;
                case RETCODE.NORETURNERROR:
                    return Properties.Resources.MSG_COM_NORETURN_ERROR;
                case RETCODE.INVALIDDATA:
                    return Properties.Resources.MSG_COM_INVALIDDATA_ERROR;
                default:
                    return "";
            }
        }

        /// <summary>
        /// 设置设备系统时间
        /// </summary>
        /// <returns>设置是否成功</returns>
        public int SysTime()
        {
            // Builds six one-byte fields from the local clock in the order year, month, day, hour,
            // minute, second.
            DateTime now = DateTime.Now;
            // The year is sent as its offset from 2000; Convert.ToByte in the array below throws
            // OverflowException for an offset outside 0 to 255, and nothing here catches it.
            int year = now.Year - 2000;
            int mon = now.Month;
            int day = now.Day;
            int hour = now.Hour;
            int min = now.Minute;
            // The second is sent one higher than read, so a clock reading of 14:05:30 sends 14, 5
            // and 31 as the last three bytes.
            int sec = now.Second+1;
            byte[] src = new byte[6] { Convert.ToByte(year), Convert.ToByte(mon), Convert.ToByte(day), Convert.ToByte(hour), Convert.ToByte(min), Convert.ToByte(sec) };
            byte resultCode = 255;
            // Command 0x04 with the time as payload and both user-code bytes zero; the frame is
            // built once and resent unchanged on each retry.
            byte[] sendBuff = dataPackage.EncodeData(0x04, src, 0, 0);
            byte[] recvBuf;
            int ret;
            // Any StartHandler failure is reported as 1, whatever code it returned.
            if ((ret = dataPackage.StartHandler()) != 0)
            {
                return 1;
            }
            int retry = 0;
            // Sends at most faultRetryCount (3) times and stops at the first attempt that
            // completes with ret 0 and reply code 0. A completed exchange with a non-zero reply
            // code becomes 12 so that it counts as a failure and is retried. For example, a
            // timeout, then a rejection, then an acceptance give ret values of non-zero, 12 and 0,
            // and the last one is returned.
            do
            {
                // SendData2Dev returns the transport status and passes back the reply body and
                // reply code through its out parameters.
                ret = dataPackage.SendData2Dev(sendBuff, out recvBuf, out resultCode);
                if (ret == 0 && resultCode != 0)
                {
                    ret = 12;
                }
                retry++;
            } while (ret != 0 && retry != faultRetryCount);
            // The link is closed once, after all attempts, and is not closed between retries.
            dataPackage.EndHandler();

            return ret;
        }

        /// <summary>
        /// 设备初始化参数设置
        /// </summary>
        /// <param name="init">初始化参数，具体描述参照SDK文档</param>
        /// <returns></returns>
        public int SetInitialize(Init init)
        {
            // Convert2Struct runs outside the try, so only byte serialization failures are mapped
            // to 7.
            PackDef.INITIALIZE src = init.Convert2Struct();
            byte[] buf;
            try
            {
                buf = BytesStructUtils.StructToBytes(src);
            }
            catch (Exception)
            {
                // A serialization failure returns 7 before the link is opened.
                return 7;
            }
            // Command 0x10 carries the whole INITIALIZE struct, with zero user codes.
            byte[] sendBuff = dataPackage.EncodeData(0x10, buf, 0, 0);
            byte[] recvBuf;
            byte resultCode = 255;
            if (dataPackage.StartHandler() != 0)
            {
                return 1;
            }
            int ret = 0;
            int retry = 0;
            // Same three-attempt loop as SysTime; only reply code 0 counts as accepted.
            do
            {
                ret = dataPackage.SendData2Dev(sendBuff, out recvBuf, out resultCode);
                if (ret == 0 && resultCode != 0)
                {
                    ret = 12;
                }
                retry++;
            } while (ret != 0 && retry != faultRetryCount);
            dataPackage.EndHandler();

            return ret;
        }

        /// <summary>
        /// 获取商品 
        /// </summary>
        /// <param name="pluIndex">商品索引 1-6000</param>
        /// <param name="pLU">PLU实体类</param>
        /// <returns>0 成功，11 MSG_COM_NODEVICE_ERROR，15 MSG_COM_RESULT_ERROR，17 MSG_COM_NORETURN_ERROR，1 串口打开失败，8 解析数据异常，14 设置参数不正确</returns>
        public int GetPLU(ushort pluIndex, out PLU pLU)
        {
            // pLU stays null unless a reply body arrives and parses, so callers should check both
            // the return value and pLU.
            pLU = null;
            byte lowByte = 0;
            byte highByte = 0;
            // U162Bytes splits the index into its two bytes, and these travel as the frame's
            // user-code bytes with no payload.
            BytesConvertUtils.U162Bytes(pluIndex, out lowByte, out highByte);
            // Command 97 is the same value as the 0x61 used by GetBatchPLU.
            byte[] targetBuf = dataPackage.EncodeData(97, null, lowByte, highByte);
            byte[] resultBuf;
            byte resultCode = 255;
            if (dataPackage.StartHandler() != 0)
            {
                return 1;
            }
            int ret = 0;
            int retry = 0;
            do
            {
                ret = dataPackage.SendData2Dev(targetBuf, out resultBuf, out resultCode);
                // Reply code 97 (the command byte) and reply code 241 both count as success; any
                // other code after a completed exchange becomes 12.
                if (ret == 0 && 97 != resultCode && 241 != resultCode)
                {
                    ret = 12;
                }
                retry ++;
            } while (ret != 0 && retry != faultRetryCount);
            dataPackage.EndHandler();
            // A successful exchange with no reply body returns 0 and leaves pLU null.
            if (ret == 0 && resultBuf != null)
            {
                try
                {
                    pLU = new PLU();
                    // The reply bytes are mapped onto PLU_INFO and copied into the entity, and any
                    // exception here is reported as 8.
                    PackDef.PLU_INFO pLU_INFO = (PackDef.PLU_INFO)BytesStructUtils.BytesToStuct(resultBuf, typeof(PackDef.PLU_INFO));
                    pLU.Convert2Class(ref pLU_INFO);
                }
                catch (Exception)
                {
                    return 8;
                }
            }

            return ret;
        }

        /// <summary>
        /// 获取全部商品 
        /// </summary>
        /// <param name="pLUs">全部商品</param>
        /// <returns>0 成功，11 MSG_COM_NODEVICE_ERROR，15 MSG_COM_RESULT_ERROR，17 MSG_COM_NORETURN_ERROR，1 通讯初始化失败，8 解析数据异常，14 设置参数不正确</returns>
        public int GetBatchPLU(out List<PLU> pLUs)
        {
            // pLUs is always a new list: it stays empty on transport errors and may hold a partial
            // result if parsing fails.
            pLUs = new List<PLU>();
            byte[] targetBuf;
            byte[] recvBuf;
            int ret = 0;
            int iStartPLUnum = 0;
            byte lowByte, highByte;
            byte resultCode = 255;
            PackDef.PLU_INFO pLuInfo = new PackDef.PLU_INFO();
            int plu_size = Marshal.SizeOf(pLuInfo);
            List<byte> retList = new List<byte>();
            // plu_size is the marshalled size of one PLU_INFO, and i_max_count is how many such
            // records fit in PackDef.PACK_DSIZE bytes; a reply holding fewer records marks the
            // last page.
            int i_max_count = PackDef.PACK_DSIZE / plu_size;
            int iSingleCount = 0;
            try
            {
                // StartHandler is inside the try, so even the failure return of 1 passes through
                // the finally, which calls EndHandler.
                if (dataPackage.StartHandler() != 0)
                {
                    return 1;
                }
                // Each request asks for records starting at iStartPLUnum, appends the raw reply,
                // and moves the start on by the number of whole records received. With, say, ten
                // records per packet, replies of 10, 10 and 4 records request starts 0, 10 and 20,
                // and paging stops after the third reply because 4 is below the maximum.
                do
                {
                    //发送数据的组合
                    BytesConvertUtils.U162Bytes((ushort)iStartPLUnum, out lowByte, out highByte);
                    // Command 0x61 with no payload; the start index goes in the user-code bytes.
                    targetBuf = dataPackage.EncodeData(0x61, null, lowByte, highByte);
                    int retry = 0;
                    do
                    {
                        ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                        if (ret == 0 && 97 != resultCode && 241 != resultCode)
                        {
                            ret = 12;
                        }
                        retry ++;
                    } while (ret != 0 && retry != faultRetryCount);
                    // A failed page ends the whole read without parsing anything already buffered;
                    // the finally still closes the link.
                    if (ret != 0)
                    {
                        return ret;
                    }

                    //接收数据的解析
                    if (recvBuf == null)
                    {
                        // An empty reply ends paging, and the records gathered so far are still
                        // parsed below.
                        break;
                    }
                    retList.AddRange(recvBuf);
                    // Start 5999 is the last possible request; its reply is kept and paging stops.
                    if (iStartPLUnum == 5999)
                    {
                        break;
                    }
                    iSingleCount = recvBuf.Length / plu_size;
                    iStartPLUnum += iSingleCount;
                    // Caps the next start at 5999; for example, start 5995 plus 10 records gives
                    // 6005, which is clamped to 5999, and that request ends the loop.
                    if (iStartPLUnum >= 6000)
                    {
                        iStartPLUnum = 5999;
                    }

                } while (iSingleCount >= i_max_count && (ret == 0 && recvBuf != null));

                //将返回结果进行反序列化
                int count = retList.Count / plu_size;
                // Cuts the concatenated bytes into plu_size slices; trailing bytes that do not
                // fill a whole record are ignored.
                for (int i = 0; i < count; ++i)
                {
                    pLuInfo = (PackDef.PLU_INFO)BytesStructUtils.BytesToStuct(retList.GetRange(i * plu_size, plu_size).ToArray(), typeof(PackDef.PLU_INFO));
                    PLU pLU = new PLU();
                    pLU.Convert2Class(ref pLuInfo);
                    pLUs.Add(pLU);
                }
            }
            catch (Exception ex)
            {
                // Any exception, from the transport or from parsing, is written to the console and
                // reported as 8.
                Console.WriteLine(ex.Message);
                ret = 8;
            }
            finally
            {
                dataPackage.EndHandler();
            }

            return ret;
        }

        /// <summary>
        /// 设置商品
        /// </summary>
        /// <param name="pluIndex">商品索引 1-6000</param>
        /// <param name="pLU">PLU实体类</param>
        /// <returns>0 成功，11 MSG_COM_NODEVICE_ERROR，15 MSG_COM_RESULT_ERROR，17 MSG_COM_NORETURN_ERROR，1 串口打开失败，7 数据转换异常，14 设置参数不正确</returns>
        public int SetPLU(ushort pluIndex, PLU pLU)
        {
            // The struct conversion happens before the try, so its exceptions are not mapped to a
            // status code.
            PackDef.PLU_INFO pLU_INFO = pLU.Convert2Struct();
            byte[] buf, targetBuf, recvBuf;
            byte userCode2, userCode3;
            byte resultCode = 255;
            try
            {
                buf = BytesStructUtils.StructToBytes(pLU_INFO);
            }
            catch (Exception)
            {
                return 7;
            }
            //设置商品的时候要设置偏移量
            BytesConvertUtils.U162Bytes(pluIndex, out userCode2, out userCode3);
            // Command 0x60 with one PLU_INFO as payload; pluIndex, split by U162Bytes, fills the
            // two user-code bytes.
            targetBuf = dataPackage.EncodeData(0x60, buf, userCode2, userCode3);
            if (dataPackage.StartHandler() != 0)
            {
                return 1;
            }
            int ret = 0;
            int retry = 0;
            // Three-attempt loop; only reply code 0 counts as accepted.
            do
            {
                ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                if (ret == 0 && resultCode != 0)
                {
                    ret = 12;
                }
                retry++;
            } while (ret != 0 && retry != faultRetryCount);
            dataPackage.EndHandler();

            return ret;
        }

        /// <summary>
        /// 设置批量商品，一次性修改商品的值不得超过6000个
        /// </summary>
        /// <param name="pLUs">PLUs实体类集合</param>
        /// <returns>0 成功，11 MSG_COM_NODEVICE_ERROR，15 MSG_COM_RESULT_ERROR，17 MSG_COM_NORETURN_ERROR，1 串口打开失败，7 数据转换异常，14 设置参数不正确</returns>
        public int SetBatchPLU(List<PLU> pLUs)
        {
            // A null or empty list returns 0 without opening the link.
            int ret = 0;
            if (pLUs != null && pLUs.Count > 0)
            {
                byte[] targetBuf;
                byte[] resultBuf;
                int iSingleCount;
                byte lowByte,highByte;
                byte resultCode = 255;
                PackDef.PLU_INFO pLuInfo = new PackDef.PLU_INFO();
                // At most 6000 records are sent, and later list entries are ignored.
                int iCount = pLUs.Count > 6000 ? 6000 : pLUs.Count;
                int plu_size = Marshal.SizeOf(pLuInfo);
                // Records per packet, reduced below for the final partial chunk.
                int i_max_count = PackDef.PACK_DSIZE / plu_size;
                try
                {
                    if (dataPackage.StartHandler() != 0)
                    {
                        return 1;
                    }
                    // i advances only inside the packing loop, so each outer pass uses up one
                    // chunk. With, say, ten records per packet and 25 records, the chunks hold 10,
                    // 10 and 5 records.
                    for (int i = 0; i < iCount;)
                    {
                        int position = 0;
                        // The chunk is addressed by its first record's Num minus one; the other
                        // records in the chunk are packed right after it in list order, so their
                        // own Num values do not decide where they are written.
                        int offset = pLUs[i].Num - 1;

                        int iR = iCount - i;
                        if (iR == 0)
                        {
                            break;
                        }
                        // Once fewer than a full packet remain, i_max_count drops to the
                        // remainder; it is not restored, since this is the last chunk.
                        if (iR < i_max_count)
                        {
                            i_max_count = iR;
                        }
                        iSingleCount = i_max_count;
                        // The payload is exactly iSingleCount marshalled records, copied back to
                        // back.
                        targetBuf = new byte[iSingleCount * plu_size];
                        for (int j = 0; j < iSingleCount && i < iCount; ++j, ++i)
                        {
                            // Each record is converted and serialized inside the try, so a record
                            // that fails ends the batch with 7.
                            byte[] temp = BytesStructUtils.StructToBytes(pLUs[i].Convert2Struct());
                            Array.Copy(temp, 0, targetBuf, position, temp.Length);
                            position += temp.Length;
                        }
                        // offset is cast to ushort and split into the user-code bytes of command
                        // 0x60.
                        BytesConvertUtils.U162Bytes((ushort)offset, out lowByte, out highByte);
                        byte[] sendBuff = dataPackage.EncodeData(0x60, targetBuf, lowByte, highByte);
                        int retry = 0;
                        do
                        {
                            ret = dataPackage.SendData2Dev(sendBuff, out resultBuf, out resultCode);
                            if (ret == 0 && resultCode != 0)
                            {
                                ret = 12;
                            }
                            retry ++;
                        } while (ret != 0 && retry != faultRetryCount);
                        // The first failed chunk ends the batch after the earlier chunks have
                        // already been sent; the finally closes the link.
                        if (ret != 0)
                        {
                            return ret;
                        }
                    }
                }
                catch (Exception)
                {
                    // Serialization and transport exceptions are reported as 7 here, while the
                    // read methods use 8.
                    ret = 7;
                }
                finally
                {
                    dataPackage.EndHandler();
                }
            }

            return ret;
        }

        /// <summary>
        /// 获取特定索引文本码
        /// </summary>
        /// <param name="index">文本索引</param>
        /// <param name="txt">文本实体类</param>
        /// <returns></returns>
        public int GetTxt(int index, out Text txt)
        {
            txt = null;
            // The index is checked against CGlobal.TEXTCOUNT before any link is opened; a value
            // outside 0 to TEXTCOUNT - 1 gives 14.
            if (index >= CGlobal.TEXTCOUNT || index < 0)
            {
                return 14;
            }
            byte[] targetBuf, recvBuf;
            byte resultCode = 255;
            int ret = 0;
            try
            {
                // Command 0x65 with no payload; the first user-code byte is 0 and the second
                // carries the index cast to byte.
                targetBuf = dataPackage.EncodeData(0x65, null, 0, (byte)index);
                if (dataPackage.StartHandler() != 0)
                {
                    return 1;
                }
                int retry = 0;
                do
                {
                    ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                    // Success needs reply code 101, the same value as the command byte.
                    if (ret == 0 && 101 != resultCode)
                    {
                        ret = 12;
                    }
                    retry++;
                } while (ret != 0 && retry != faultRetryCount);
                // The link is closed before the reply is parsed, so a parse failure does not leave
                // it open.
                dataPackage.EndHandler();
                if (ret == 0 && recvBuf != null)
                {
                    txt = new Text();
                    // The reply is read as one STR_INFO and converted by Text.
                    PackDef.STR_INFO s = (PackDef.STR_INFO)BytesStructUtils.BytesToStuct(recvBuf, typeof(PackDef.STR_INFO));
                    txt.Convert2Class(ref s);
                }
            }
            catch (Exception)
            {
                return 8;
            }
            return ret;
        }

        /// <summary>
        /// 批量获取文本码 0-49
        /// </summary>
        /// <param name="tXTs">返回文本信息集合</param>
        /// <returns></returns>
        public int GetBatchTxt(out List<Text> tXTs)
        {
            tXTs = new List<Text>();
            byte[] targetBuf, recvBuf, tmpBuf;
            int ret = 0;
            byte resultCode = 255;
            PackDef.STR_INFO text = new PackDef.STR_INFO();
            // size is the marshalled length of one STR_INFO, and the reply is cut into slices of
            // this length.
            int size = Marshal.SizeOf(text);

            try
            {
                if (dataPackage.StartHandler() != 0)
                {
                    return 1;
                }
                //索引起始为0，答复字符串总长为 总数*32长度
                targetBuf = dataPackage.EncodeData(0x65, null, 0, (byte)(CGlobal.TEXTCOUNT - 1));

                // The whole table is fetched with one request covering indexes 0 to TEXTCOUNT - 1
                // and retried up to three times; there is no paging as in GetBatchPLU.
                int retry = 0;
                do
                {
                    ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                    if (ret == 0 && 101 != resultCode)
                    {
                        ret = 12;
                    }
                    retry++;
                } while (ret != 0 && retry != faultRetryCount);
                if (ret == 0 && recvBuf != null)
                {
                    //将返回结果进行反序列化
                    int count = recvBuf.Length / size;
                    // One scratch buffer is reused for every slice, and each record is fully
                    // converted before the buffer is overwritten.
                    tmpBuf = new byte[size];
                    // The number of entries is the reply length divided by size, and leftover
                    // bytes are ignored.
                    for (int i = 0; i < count; ++i)
                    {
                        Array.Copy(recvBuf, i * size, tmpBuf, 0, size);
                        text = (PackDef.STR_INFO)BytesStructUtils.BytesToStuct(tmpBuf, typeof(PackDef.STR_INFO));
                        Text t = new Text();
                        t.Convert2Class(ref text);
                        tXTs.Add(t);
                    }
                }
            }
            catch (Exception)
            {
                // Transport or parsing exceptions become 8, and tXTs keeps any entries added
                // before the failure.
                ret = 8;
            }
            finally
            {
                dataPackage.EndHandler();
            }

            return ret;
        }

        /// <summary>
        /// 设置文本
        /// </summary>
        /// <param name="index">文本索引</param>
        /// <param name="txt">文本实体类</param>
        /// <returns></returns>
        public int SetTxt(int index, Text txt)
        {
            // Same range check as GetTxt, done before the link is opened.
            if (index >= CGlobal.TEXTCOUNT || index < 0)
            {
                return 14;
            }
            PackDef.STR_INFO s = txt.Convert2Struct();
            byte[] buf, targetBuf, recvBuf;
            byte resultCode = 255;
            try
            {
                buf = BytesStructUtils.StructToBytes(s);
            }
            catch (Exception)
            {
                return 7;
            }
            // Command 0x64 with one STR_INFO payload; the index is passed as both user-code bytes,
            // while the batch write uses 0 and count - 1 for a run of entries.
            targetBuf = dataPackage.EncodeData(0x64, buf, (byte)index, (byte)index);
            if (dataPackage.StartHandler() != 0)
            {
                return 1;
            }
            int ret = 0;
            int retry = 0;
            do
            {
                ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                if (ret == 0 && resultCode != 0)
                {
                    ret = 12;
                }
                retry++;
            } while (ret != 0 && retry != faultRetryCount);
            dataPackage.EndHandler();

            return ret;
        }

        /// <summary>
        /// 批量设置文本
        /// </summary>
        /// <param name="tXTs">设置文本集合</param>
        /// <returns></returns>
        public int SetBatchTxt(List<Text> tXTs)
        {
            int ret = 0;
            if (tXTs != null && tXTs.Count > 0)
            {
                byte[] targetBuf;
                byte[] src;
                byte[] recvBuf;
                byte resultCode = 255;
                // The list is capped at CGlobal.TEXTCOUNT entries, and extras are ignored.
                int count = tXTs.Count > CGlobal.TEXTCOUNT ? CGlobal.TEXTCOUNT : tXTs.Count;

                try
                {
                    if (dataPackage.StartHandler() != 0)
                    {
                        return 1;
                    }
                    // The buffer reserves 32 bytes per serialized entry; an entry that serialized
                    // to more would make Array.Copy throw, and the method would return 7.
                    targetBuf = new byte[32 * count];
                    int position = 0;
                    for (int i = 0; i < count; ++i)
                    {
                        // Conversion and serialization run inside the try, so a failing entry ends
                        // the call with 7 before anything is sent.
                        byte[] temp = BytesStructUtils.StructToBytes(tXTs[i].Convert2Struct());
                        Array.Copy(temp, 0, targetBuf, position, temp.Length);
                        position += temp.Length;
                    }
                    // Entries are written from index 0 in list order, with user-code bytes 0 and
                    // count - 1; for example, three texts send 0 and 2.
                    src = dataPackage.EncodeData(0x64, targetBuf, 0, (byte)(count - 1));
                    int retry = 0;
                    do
                    {
                        ret = dataPackage.SendData2Dev(src, out recvBuf, out resultCode);
                        if (ret == 0 && resultCode != 0)
                        {
                            ret = 12;
                        }
                        retry++;
                    } while (ret != 0 && retry != faultRetryCount);
                }
                catch (Exception)
                {
                    // Serialization and transport exceptions become 7.
                    ret = 7;
                }
                finally
                {
                    dataPackage.EndHandler();
                }
            }

            return ret;
        }

        /// <summary>
        /// 获取特定功能码
        /// </summary>
        /// <param name="index">功能码索引</param>
        /// <param name="special">功能码实体类</param>
        /// <returns></returns>
        public int GetSpecial(int index, out Special special)
        {
            special = null;
            // Checked against CGlobal.SPECIALCOUNT; an index out of range gives 14 before any link
            // is opened.
            if (index >= CGlobal.SPECIALCOUNT || index < 0)
            {
                return 14;
            }
            byte[] targetBuf, recvBuf;
            byte resultCode = 255;
            int ret = 0;
            try
            {
                // Unlike GetTxt, the index goes in the first user-code byte and the second is 0.
                targetBuf = dataPackage.EncodeData(0x63, null, (byte)index, 0);
                if (dataPackage.StartHandler() != 0)
                {
                    return 1;
                }
                int retry = 0;
                do
                {
                    ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                    // Success needs reply code 99, which matches command 0x63.
                    if (ret == 0 && 99 != resultCode)
                    {
                        ret = 12;
                    }
                    retry++;
                } while (ret != 0 && retry != faultRetryCount);
                // The link is closed before parsing, as in GetTxt.
                dataPackage.EndHandler();
                if (ret == 0 && recvBuf != null)
                {
                    special = new Special();
                    // Parsed with the same STR_INFO layout used for text entries.
                    PackDef.STR_INFO s = (PackDef.STR_INFO)BytesStructUtils.BytesToStuct(recvBuf, typeof(PackDef.STR_INFO));
                    special.Convert2Class(ref s);
                }
            }
            catch (Exception)
            {
                return 8;
            }
            return ret;
        }

        /// <summary>
        /// 批量获取功能码信息 0-49
        /// </summary>
        /// <param name="specials">返回功能码集合</param>
        /// <returns></returns>
        public int GetBatchSpecial(out List<Special> specials)
        {
            specials = new List<Special>();
            int ret = 0;
            byte[] targetBuf, recvBuf,tmpBuf;
            byte resultCode = 255;
            PackDef.STR_INFO text = new PackDef.STR_INFO();
            int size = Marshal.SizeOf(text);

            try
            {
                // One request covers indexes 0 to SPECIALCOUNT - 1, and the frame is built before
                // the link is opened.
                targetBuf = dataPackage.EncodeData(0x63, null, 0, (byte)(CGlobal.SPECIALCOUNT - 1));
                if (dataPackage.StartHandler() != 0)
                {
                    return 1;
                }
                int retry = 0;
                do
                {
                    ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                    if (ret == 0 && 99 != resultCode)
                    {
                        ret = 12;
                    }
                    retry++;
                } while (ret != 0 && retry != faultRetryCount);
                if (ret == 0 && recvBuf != null)
                {
                    //将返回结果进行反序列化
                    int count = recvBuf.Length / size;
                    tmpBuf = new byte[size];
                    // The reply is split into whole STR_INFO-sized slices as in GetBatchTxt, and
                    // leftover bytes are ignored.
                    for (int i = 0; i < count; ++i)
                    {
                        Array.Copy(recvBuf, i * size, tmpBuf, 0, size);
                        text = (PackDef.STR_INFO)BytesStructUtils.BytesToStuct(tmpBuf, typeof(PackDef.STR_INFO));
                        Special s = new Special();
                        s.Convert2Class(ref text);
                        specials.Add(s);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception gives 8, and specials may hold entries parsed before it.
                ret = 8;
            }
            finally
            {
                dataPackage.EndHandler();
            }

            return ret;
        }

        /// <summary>
        /// 设置功能码
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="special">功能码实体类</param>
        /// <returns></returns>
        public int SetSpecial(int index, Special special)
        {
            // Index range check against CGlobal.SPECIALCOUNT.
            if (index >= CGlobal.SPECIALCOUNT || index < 0)
            {
                return 14;
            }
            PackDef.STR_INFO s = special.Convert2Struct();
            byte[] buf, targetBuf, recvBuf;
            byte resultCode = 255;
            try
            {
                buf = BytesStructUtils.StructToBytes(s);
            }
            catch (Exception)
            {
                return 7;
            }
            // Command 0x62; the index fills both user-code bytes, as in SetTxt.
            targetBuf = dataPackage.EncodeData(0x62, buf, (byte)index, (byte)index);
            if (dataPackage.StartHandler() != 0)
            {
                return 1;
            }
            int ret = 0;
            int retry = 0;
            do
            {
                ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                if (ret == 0 && resultCode != 0)
                {
                    ret = 12;
                }
                retry++;
            } while (ret != 0 && retry != faultRetryCount);
            dataPackage.EndHandler();

            return ret;
        }

        /// <summary>
        /// 批量设置功能码
        /// </summary>
        /// <param name="specials">功能码集合</param>
        /// <returns></returns>
        public int SetBatSpecial(List<Special> specials)
        {
            int ret = 0;
            if (specials != null && specials.Count > 0)
            {
                byte[] targetBuf;
                byte[] src;
                byte[] recvBuf;
                byte resultCode = 255;
                // The list is capped at SPECIALCOUNT entries.
                int count = specials.Count > CGlobal.SPECIALCOUNT ? CGlobal.SPECIALCOUNT : specials.Count;
                try
                {
                    if (dataPackage.StartHandler() != 0)
                    {
                        return 1;
                    }
                    // As in SetBatchTxt, 32 bytes are reserved per entry and entries are packed
                    // back to back.
                    targetBuf = new byte[32 * count];
                    int position = 0;
                    for (int i = 0; i < count; ++i)
                    {
                        byte[] temp = BytesStructUtils.StructToBytes(specials[i].Convert2Struct());
                        Array.Copy(temp, 0, targetBuf, position, temp.Length);
                        position += temp.Length;
                    }
                    // Command 0x62 over indexes 0 to count - 1, in list order.
                    src = dataPackage.EncodeData(0x62, targetBuf, 0, (byte)(count - 1));
                    int retry = 0;
                    do
                    {
                        ret = dataPackage.SendData2Dev(src, out recvBuf, out resultCode);
                        if (ret == 0 && resultCode != 0)
                        {
                            ret = 12;
                        }
                        retry++;
                    } while (ret != 0 && retry != faultRetryCount);
                }
                catch (Exception)
                {
                    // Serialization and transport exceptions become 7.
                    ret = 7;
                }
                finally
                {
                    dataPackage.EndHandler();
                }
            }

            return ret;
        }

        /// <summary>
        /// 获取热键表信息
        /// </summary>
        /// <param name="keyTable">KeyTable实体类</param>
        /// <returns></returns>
        public int GetKeyTable(out Hot keyTable)
        {
            // keyTable remains null unless a reply body arrives and parses.
            keyTable = null;
            byte[] targetBuf, recvBuf;
            int ret = 0;
            byte resultCode = 255;
            try
            {
                // Command 0x71 takes no payload and zero user codes; the reply must carry code
                // 113.
                targetBuf = dataPackage.EncodeData(0x71, null, 0, 0);
                if (dataPackage.StartHandler() != 0)
                {
                    return 1;
                }
                int retry = 0;
                do
                {
                    ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                    if (ret == 0 && 113 != resultCode)
                    {
                        ret = 12;
                    }
                    retry++;
                } while (ret != 0 && retry != faultRetryCount);
                dataPackage.EndHandler();
                if (ret == 0 && recvBuf != null)
                {
                    keyTable = new Hot();
                    // The whole reply is mapped onto KEY_TABLE_INFO and copied into Hot.
                    PackDef.KEY_TABLE_INFO key_TABLE_INFO = (PackDef.KEY_TABLE_INFO)BytesStructUtils.BytesToStuct(recvBuf, typeof(PackDef.KEY_TABLE_INFO));
                    keyTable.Convert2Class(ref key_TABLE_INFO);
                }
            }
            catch (Exception)
            {
                return 8;
            }
            return ret;
        }

        /// <summary>
        /// 设置热键表信息
        /// </summary>
        /// <param name="keyTable">KeyTable实体类</param>
        /// <returns></returns>
        public int SetKeyTable(Hot keyTable)
        {
            // The struct conversion happens before the try, so only byte serialization failures
            // map to 7.
            PackDef.KEY_TABLE_INFO k = keyTable.Convert2Struct();
            byte[] buf, targetBuf, recvBuf;
            byte resultCode = 255;
            try
            {
                buf = BytesStructUtils.StructToBytes(k);
            }
            catch (Exception)
            {
                return 7;
            }
            // Here the link is opened before the frame is built.
            if (dataPackage.StartHandler() != 0)
            {
                return 1;
            }
            // Command 0x70 with the full key table as payload; only reply code 0 is accepted.
            targetBuf = dataPackage.EncodeData(0x70, buf, 0, 0);
            int ret = 0;
            int retry = 0;
            do
            {
                ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                if (ret == 0 && resultCode != 0)
                {
                    ret = 12;
                }
                retry++;
            } while (ret != 0 && retry != faultRetryCount);
            dataPackage.EndHandler();

            return ret;
        }

        /// <summary>
        /// 获取热键商品表
        /// </summary>
        /// <param name="keyTable">商品实体类集合</param>
        /// <returns></returns>
        public int GetKeyTable(out PLUTable keyTable)
        {
            // The overload is chosen by the out parameter type; this one fills a PLUTable from
            // KEY_PLU_INFO.
            keyTable = null;
            byte[] targetBuf, recvBuf;
            int ret = 0;
            byte resultCode = 255;
            try
            {
                // Command 0x73; success needs reply code 115.
                targetBuf = dataPackage.EncodeData(0x73, null, 0, 0);
                if (dataPackage.StartHandler() != 0)
                {
                    return 1;
                }
                int retry = 0;
                do
                {
                    ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                    if (ret == 0 && 115 != resultCode)
                    {
                        ret = 12;
                    }
                    retry++;
                } while (ret != 0 && retry != faultRetryCount);
                dataPackage.EndHandler();
                if (ret == 0 && recvBuf != null)
                {
                    keyTable = new PLUTable();
                    // The reply is mapped onto KEY_PLU_INFO and copied into the PLUTable.
                    PackDef.KEY_PLU_INFO key_PLU_INFO = (PackDef.KEY_PLU_INFO)BytesStructUtils.BytesToStuct(recvBuf, typeof(PackDef.KEY_PLU_INFO));
                    keyTable.Convert2Class(ref key_PLU_INFO);
                }
            }
            catch (Exception)
            {
                return 8;
            }
            return ret;
        }

        /// <summary>
        /// 设置热键商品表
        /// </summary>
        /// <param name="keyTable">商品实体类集合</param>
        /// <returns></returns>
        public int SetKeyTable(PLUTable keyTable)
        {
            // Serializes the PLUTable and, after opening the link, writes it with command 0x72.
            PackDef.KEY_PLU_INFO k = keyTable.Convert2Struct();
            byte[] buf, targetBuf, recvBuf;
            byte resultCode = 255;
            try
            {
                buf = BytesStructUtils.StructToBytes(k);
            }
            catch (Exception)
            {
                return 7;
            }
            if (dataPackage.StartHandler() != 0)
            {
                return 1;
            }
            targetBuf = dataPackage.EncodeData(0x72, buf, 0, 0);
            int ret = 0;
            int retry = 0;
            do
            {
                ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                if (ret == 0 && resultCode != 0)
                {
                    ret = 12;
                }
                retry++;
            } while (ret != 0 && retry != faultRetryCount);
            dataPackage.EndHandler();

            return ret;
        }

        /// <summary>
        /// 获取IP地址
        /// </summary>
        /// <param name="ipaddress">32位IP地址</param>
        /// <returns></returns>
        public int GetIP(out String ipaddress)
        {
            // ipaddress stays empty on failure and on any reply that is not exactly four bytes.
            ipaddress = String.Empty;
            // Command 0x07 with no payload; the reply code must be 7.
            byte[] targetBuf = dataPackage.EncodeData(0x07, null, 0, 0);
            byte[] recvBuf;
            byte resultCode = 255;
            if (dataPackage.StartHandler() != 0)
            {
                return 1;
            }
            int ret = 0;
            int retry = 0;
            do
            {
                ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                if (ret == 0 && 7 != resultCode)
                {
                    ret = 12;
                }
                retry++;
            } while (ret != 0 && retry != faultRetryCount);
            dataPackage.EndHandler();
            // A transport failure returns before the reply is read.
            if (ret != 0)
            {
                return ret;
            }
            if (recvBuf != null)
            {
                try
                {
                    // Only a four-byte reply is formatted, each byte as a decimal number joined by
                    // dots; other lengths return 0 with an empty string.
                    if (recvBuf.Length == 4)
                    {
                        ipaddress = String.Format("{0}.{1}.{2}.{3}", Convert.ToInt32(recvBuf[0]),
                            Convert.ToInt32(recvBuf[1]), Convert.ToInt32(recvBuf[2]), Convert.ToInt32(recvBuf[3]));
                    }
                }
                catch (Exception)
                {
                    return 8;
                }
            }

            return ret;
        }

        /// <summary>
        /// 设置IP地址
        /// </summary>
        /// <param name="ipaddress">32位IP地址</param>
        /// <returns></returns>
        public int SetIP(String ipaddress)
        {
            // Null or empty input is rejected with 14 before parsing.
            if (String.IsNullOrEmpty(ipaddress))
            {
                return 14;
            }
            IPAddress addr;
            // TryParse also accepts forms with fewer dotted parts, so the split below is what
            // enforces exactly four.
            if (!IPAddress.TryParse(ipaddress, out addr))
            {
                return 14;
            }
            String[] tmpIps = ipaddress.Split('.');
            if (tmpIps.Length != 4)
            {
                return 14;
            }
            byte[] buf;
            try
            {
                // Each part becomes one byte, and any Convert.ToByte failure is reported as 7.
                buf = new byte[4] { Convert.ToByte(tmpIps[0]), Convert.ToByte(tmpIps[1]), Convert.ToByte(tmpIps[2]), Convert.ToByte(tmpIps[3]) };
            }
            catch (Exception)
            {
                return 7;
            }
            // Command 0x06 with the four address bytes as payload.
            byte[] targetBuf = dataPackage.EncodeData(0x06, buf, 0, 0);
            byte[] recvBuf;
            byte resultCode = 255;
            if (dataPackage.StartHandler() != 0)
            {
                return 1;
            }
            int ret = 0;
            int retry = 0;
            do
            {
                ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                // A rejected reply closes the link and returns 12 at once without retrying; only
                // transport failures are retried here.
                if (ret == 0 && resultCode != 0)
                {
                    dataPackage.EndHandler();
                    return 12;
                }
                retry++;
            } while (ret != 0 && retry != faultRetryCount);
            dataPackage.EndHandler();
            return ret;
        }

        /// <summary>
        /// 获取网卡mac地址
        /// </summary>
        /// <param name="mac">48位mac地址</param>
        /// <returns></returns>
        public int GetMac(out String mac)
        {
            // mac stays empty unless exactly six bytes come back.
            mac = "";
            // Command 0x09 with no payload; the reply code must be 9.
            byte[] targetBuf = dataPackage.EncodeData(0x09, null, 0, 0);
            byte[] recvBuf;
            byte resultCode = 255;
            if (dataPackage.StartHandler() != 0)
            {
                return 1;
            }
            int ret = 0;
            int retry = 0;
            do
            {
                ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                if (ret == 0 && 9 != resultCode)
                {
                    ret = 12;
                }
                retry++;
            } while (ret != 0 && retry != faultRetryCount);
            dataPackage.EndHandler();
            if (recvBuf != null)
            {
                try
                {
                    // Six bytes are written as two-digit uppercase hex separated by hyphens; for
                    // example, a byte of 26 prints as 1A.
                    if (recvBuf.Length == 6)
                    {
                        mac = String.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}", recvBuf[0],
                            recvBuf[1], recvBuf[2], recvBuf[3], recvBuf[4], recvBuf[5]);
                    }
                }
                catch (Exception)
                {
                    return 8;
                }
            }

            return ret;
        }

        /// <summary>
        /// 设置网卡mac地址
        /// </summary>
        /// <param name="mac">48位mac地址</param>
        /// <returns></returns>
        public int SetMac(String mac)
        {
            // Null or empty input gives 14.
            if (String.IsNullOrEmpty(mac))
            {
                return 14;
            }
            // Expects six hyphen-separated parts, the same layout GetMac produces; colon-separated
            // input gives one part and returns 14.
            String[] temMacs = mac.Split('-');
            if (temMacs.Length != 6)
            {
                return 14;
            }
            byte[] buf;
            try
            {
                // Each part is parsed as base 16, so 1A gives 26; a part that is not hex or is
                // above FF throws and gives 7.
                buf = new byte[6] { Convert.ToByte(temMacs[0], 16), Convert.ToByte(temMacs[1], 16), Convert.ToByte(temMacs[2], 16), Convert.ToByte(temMacs[3], 16), Convert.ToByte(temMacs[4], 16), Convert.ToByte(temMacs[5], 16) };
            }
            catch (Exception)
            {
                return 7;
            }
            // Command 0x08 with the six bytes as payload.
            byte[] targetBuf = dataPackage.EncodeData(0x08, buf, 0, 0);
            byte[] recvBuf;
            byte resultCode = 255;
            if (dataPackage.StartHandler() != 0)
            {
                return 1;
            }
            int ret = 0;
            int retry = 0;
            do
            {
                ret = dataPackage.SendData2Dev(targetBuf, out recvBuf, out resultCode);
                // As in SetIP, a rejection closes the link and returns 12 immediately.
                if (ret == 0 && resultCode != 0)
                {
                    dataPackage.EndHandler();
                    return 12;
                }
                retry++;
            } while (ret != 0 && retry != faultRetryCount);
            dataPackage.EndHandler();
            return ret;
        }

        /// <summary>
        /// 获取枚举类型的Description
        /// </summary>
        /// <param name="enumValue">枚举实体类型</param>
        public static string GetEnumDescription(Enum enumValue)
        {
            // Looks up the enum field named by ToString and reads its DescriptionAttribute.
            string value = enumValue.ToString();
            object[] objs = enumValue.GetType().GetField(value).GetCustomAttributes(typeof(DescriptionAttribute), false);

            // With no attribute, the enum name itself is returned.
            if (objs.Length == 0)
            {
                return value;
            }
            else
            {
                // Only the first attribute found is used.
                DescriptionAttribute des = (DescriptionAttribute)objs[0];
                return des.Description;
            }
        }

        /// <summary>
        /// 故障重试次数
        /// </summary>
        private readonly static int faultRetryCount = 3;
    }
}
