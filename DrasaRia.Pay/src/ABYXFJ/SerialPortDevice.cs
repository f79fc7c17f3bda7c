/*
 * Drives the consumption device over a serial port whose name and baud rate come from
 * APICommonData.G_ParmConfig. SendData(cmd, data, out) is the request path. It frames the command
 * with EncodeData and writes it, then polls BytesToRead until the count settles, reads everything
 * buffered and parses it with DecodeData into the reply payload. The port must first be opened
 * with OpenPort or OpenDevice, and every later call uses the serialPort field. Results come back
 * as RETCODE values cast to int. Exceptions in OpenPort, SendData(byte[]) and GetByteData are
 * logged and turned into false.
 */
using DrasaRia.API;
using DrasaRia.TLog;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace DrasaRia.Pay.ABYXFJ
{
    public class SerialPortDevice : IDevice
    {
        /// <summary>
        /// Starts as an unopened default SerialPort; OpenPort swaps in a configured instance, and
        /// every later read, write and close uses whichever instance is current.
        /// </summary>
        private SerialPort serialPort = new SerialPort();
        private string portName = APICommonData.G_ParmConfig.XFJPort;
        /// <summary>
        /// Read when the object is constructed; int.Parse throws there if the configured baud rate
        /// is not a whole number, so construction itself fails.
        /// </summary>
        private int baudRate = int.Parse(APICommonData.G_ParmConfig.XFJBaudRate);
        private int dataBits = 8;
        private StopBits stopBits = StopBits.One;
        public bool OpenPort()
        {
            try
            {
                // Uses mark parity, 8 data bits and one stop bit, and replaces the field on each
                // call.
                serialPort = new SerialPort(portName, baudRate, Parity.Mark, dataBits, stopBits);
                // A read that gets nothing within 5 seconds throws TimeoutException, which
                // GetByteData catches and reports as false.
                serialPort.ReadTimeout = 5000;
                serialPort.WriteTimeout = 1000;
                serialPort.Open();
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"爱宝云消费机开启端口失败,错误描述:{ex.ToString()}");
                return false;
            }
            return serialPort.IsOpen;
        }

        public void Close()
        {
            // The IsOpen guard makes Close do nothing on the unopened default instance or after an
            // earlier Close.
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
        }

        public bool SendData(byte[] data)
        {
            try
            {
                serialPort.Write(data, 0, data.Length);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"爱宝云消费机发送数据失败,错误描述:{ex.ToString()}");
                return false;
            }
            return true;
        }

        public bool GetByteData(ref byte[] buf, int bytesCount)
        {
            try
            {
                // buf must hold at least bytesCount bytes, or Read throws and the exception is
                // logged and turned into false.
                serialPort.Read(buf, 0, bytesCount);
            }
            catch (Exception ex)
            {
                Log.SaveLogOnlinePay($"爱宝云消费机接收数据失败,错误描述:{ex.ToString()}");
                return false;
            }
            return true;
        }

        public int GetEnableReadBytesCount()
        {
            return serialPort.BytesToRead;
        }

        public int OpenDevice()
        {
            if (!OpenPort())
            {
                return (int)RETCODE.OPENERROR;
            }
            return (int)RETCODE.SUCCESS;
        }


        /// <summary>
        /// One round trip: a single frame goes out, then whatever the device has buffered is read
        /// in one piece and parsed. outBytes receives the reply payload.
        /// </summary>
        public int SendData(byte cmd, byte[] data, out byte[] outBytes)
        {
            outBytes = null;

            byte[] sendBytes = EncodeData(cmd, data);
            if (!SendData(sendBytes))
            {
                return (int)RETCODE.SENDERROR;
            }

            List<byte> listBytes = new List<byte>();
            int enableReadBytesCount = 0, oldReadBytesCount = 0;
            //最长等待5秒(200*25)
            for (int i = 0; i < 25; i++)
            {
                // Stops once two polls 200 ms apart see the same nonzero count. With counts 0, 7,
                // 12, 12 the loop breaks on the fourth poll, after 600 ms of sleep.
                enableReadBytesCount = GetEnableReadBytesCount();
                if (enableReadBytesCount != 0 && oldReadBytesCount == enableReadBytesCount)
                {
                    break;
                }
                oldReadBytesCount = enableReadBytesCount;
                Thread.Sleep(200);
            }
            // Counts again after the loop, so if bytes were still arriving at the 5-second limit,
            // the read takes whatever is buffered by then. Zero means no reply came.
            enableReadBytesCount = GetEnableReadBytesCount();
            if (enableReadBytesCount == 0)
            {
                return (int)RETCODE.NORETURNERROR;
            }


            byte[] buf = new byte[enableReadBytesCount];
            GetByteData(ref buf, enableReadBytesCount);

            // outBytes stays null on every failure path and also on success with an empty payload.
            return DecodeData(cmd, buf, out outBytes);
        }


        /// <summary>
        /// The header bytes DecodeData looks for at the start of a reply: SOH_DAT, then STX_DAT
        /// right after it.
        /// </summary>
        private static readonly byte SOH_DAT = 0xAA;
        private static readonly byte STX_DAT = 0x55;

        /// <summary>
        /// Both wrappers pass 0x00 as icDev; EncodeData1 exposes the same framing publicly without
        /// sending anything.
        /// </summary>
        private byte[] EncodeData(byte cmd, byte[] data)
        {
            return EncodeData(0x00, cmd, data);
        }
        public byte[] EncodeData1(byte cmd, byte[] data)
        {
            return EncodeData(0x00, cmd, data);
        }
        /// <summary>
        /// Request layout is icDev, icDev, len, cmd, payload, XOR. For cmd 0x20 with no payload:
        /// len is 2, the bytes are 00 00 02 20, and the XOR 02^20 is 22, giving 00 00 02 20 22.
        /// </summary>
        private byte[] EncodeData(byte icDev, byte cmd, byte[] data)
        {
            List<byte> listBytes = new List<byte>();
            // len is 2 plus the payload length, cast to one byte, so a payload over 253 bytes
            // wraps; 254 bytes gives len 0.
            int len = 0x02;
            if (ABYXFJHelper.BytesNotBlank(data))
            {
                len += data.Length;
            }

            listBytes.AddRange(new byte[] { icDev, icDev, (byte)len, cmd });
            if (data != null)
            {
                listBytes.AddRange(data);
            }
            // The checksum skips the two icDev bytes and covers len, cmd and payload. For cmd 0x21
            // with payload 01 it is 03^21^01 = 23.
            byte xorDat = ToXOR(listBytes.GetRange(2, listBytes.Count - 2).ToArray());
            listBytes.Add(xorDat);
            return listBytes.ToArray();
        }

        /// <summary>
        /// XOR of every byte; the result is 0 when BytesNotBlank rejects the array.
        /// </summary>
        private byte ToXOR(byte[] data)
        {
            byte res = 0;
            if (ABYXFJHelper.BytesNotBlank(data))
            {
                foreach (byte b in data)
                {
                    res ^= b;
                }
            }
            return res;
        }

        /// <summary>
        /// Parses a reply with a step counter. Step 0 skips bytes until SOH_DAT, step 1 needs
        /// STX_DAT next, step 2 takes the length, step 3 needs the echoed command, step 4 copies
        /// the payload and step 5 checks the XOR. Reaching step 6 means a whole frame was read, and
        /// any bytes after the checksum are ignored.
        /// </summary>
        private int DecodeData(byte cmd, byte[] vs, out byte[] listBytes)
        {
            listBytes = null;
            int step = 0;
            int len = 0; int j = 0;
            List<byte> tmpBytes = new List<byte>();
            List<byte> resBytes = new List<byte>();
            for (int i = 0; i < vs.Length; i++)
            {
                byte b = vs[i];
                switch (step)
                {
                    case 0:
                        if (b == SOH_DAT)
                        {
                            step++;
                        }
                        break;
                    case 1:
                        if (b == STX_DAT)
                        {
                            step++;
                        }
                        else
                        {
                            return (int)RETCODE.PACKDATAERROR;
                        }
                        break;
                    case 2:
                        // Payload length is the length byte minus 2, as in EncodeData; the length
                        // byte itself goes into the checksum.
                        len = b - 2;
                        tmpBytes.Add(b);
                        step++;
                        break;
                    case 3:
                        // A reply whose command byte differs from the one sent is rejected with
                        // ACKERROR rather than skipped.
                        if (cmd == b)
                        {
                            tmpBytes.Add(b);
                            step++;
                        }
                        else
                        {
                            return (int)RETCODE.ACKERROR;
                        }
                        break;
                    case 4:
                        for (j = 0; j < len; j++)
                        {
                            if (i >= vs.Length)
                            {
                                return (int)RETCODE.PACKDATAERROR;
                            }
                            tmpBytes.Add(vs[i]);
                            resBytes.Add(vs[i]);
                            // Inside the payload, a SOH_DAT byte must be followed by 0x00, which
                            // is stepped over and left out of both the payload and the checksum;
                            // bytes AA 00 yield one 0xAA.
                            if (vs[i] == SOH_DAT)
                            {
                                if (i + 1 < vs.Length && vs[i + 1] == 0x00)
                                {
                                    i++;
                                }
                                else
                                {
                                    return (int)RETCODE.PACKDATAERROR;
                                }
                            }
                            // i advances between payload bytes but not after the last one, so the
                            // outer loop's i++ lands on the checksum. A 3-byte payload at indexes
                            // 4 to 6 leaves i at 6, and step 5 reads index 7.
                            if (j < (len - 1))
                                i++;
                        }
                        // An empty payload consumed no byte in step 4, so i steps back and the
                        // outer loop reads the same byte again as the checksum.
                        if (len == 0)
                        {
                            i--;
                        }
                        step++;
                        break;
                    case 5:
                        if (ToXOR(tmpBytes.ToArray()) != b)
                        {
                            return (int)RETCODE.XORERROR;
                        }
                        step++;
                        break;
                }
            }
            // A frame that ends before its checksum is PACKDATAERROR, and so is input with no
            // SOH_DAT at all.
            if (step != 6)
            {
                return (int)RETCODE.PACKDATAERROR;
            }
            // A valid frame with no payload succeeds but leaves listBytes null rather than an
            // empty array.
            if (resBytes.Count > 0)
            {
                listBytes = resBytes.ToArray();
            }
            return (int)RETCODE.SUCCESS;
        }
    }
}
