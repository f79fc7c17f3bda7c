/*
 * Reads a contactless card through a serial-port device. Callers open the port with OpenDevice,
 * read with ReadCard, then close it with CloseDevice. ReadCard first runs findCard, which sends a
 * search command and turns the first four reply bytes into the card id. It then calls readSector
 * with a packet made of the key mode, a block number and the six-byte key, which is parsed once
 * from configuration into a static field. From the returned block bytes it takes two four-byte
 * unsigned numbers, a card number and a password. Results, device errors and caught exceptions all
 * come back as code and message fields on a CardInfoMaster.
 */
using DrasaRia.API;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.Pay.ABYXFJ
{
    /// <summary>
    /// 爱宝震动消费机读卡器
    /// </summary>
    public class ABYXFJCardRad
    {
        //声明串口
        private SerialPortDevice serialPortDevice = new SerialPortDevice();


        // 卡号区块
        private static readonly int cardNoBlockIndex = 0;

        // 卡姓名区块
        private static readonly int nameBlockIndex = 1;

        // 卡密码区块
        private static readonly int passwordBlockIndex = 2;

        // 卡内金额存储区块
        private static readonly int countBlockIndex = 0;

        // 寻卡方式
        private static readonly byte findMode = 0x00;

        // 验证A密钥方式
        private static readonly byte passMode = 0x00;

        //验证密钥
        public static readonly string passWord = APICommonData.ABYXFJLogConfig != null ? APICommonData.ABYXFJLogConfig.xfjCardSecret : string.Empty;

        //将密钥（00-00-00-00-00-00）转换为字节数组（0x00, 0x00, 0x00, 0x00, 0x00, 0x00）
        private static byte[] passwordA = getPassWord(passWord);

        /// <summary>
        /// Never assigned in this class, so it keeps its default of 0 and ReadCard asks readSector
        /// for sector 2, which becomes block number 8.
        /// </summary>
        private int startSectionIndex;

        /// <summary>
        /// 将密钥（00-00-00-00-00-00）转换为字节数组（0x00, 0x00, 0x00, 0x00, 0x00, 0x00）
        /// </summary>
        /// <param name="strPassWord">为6Byte一组,每两个字符Byte间使用-隔开</param>
        /// <returns></returns>
        public static byte[] getPassWord(string strPassWord)
        {
            // The key text must have six '-'-separated hex parts, each from 00 to FF. Fewer
            // parts throws IndexOutOfRange, and this runs from a static initializer. Each part
            // is parsed as hex in Convert.ToByte.
            if (strPassWord != null && !string.IsNullOrEmpty(strPassWord))
            {
                // Parts after the sixth are ignored; for example "0A-1B-2C-3D-4E-5F" yields the
                // bytes 0x0A, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F.
                string[] strResult = strPassWord.Split('-');
                return new byte[]{
                        Convert.ToByte(strResult[0], 16),
                        Convert.ToByte(strResult[1], 16),
                        Convert.ToByte(strResult[2], 16),
                        Convert.ToByte(strResult[3], 16),
                        Convert.ToByte(strResult[4], 16),
                        Convert.ToByte(strResult[5], 16)
                    };
            }
            // A null key makes AddRange in readSector throw, which ReadCard's catch reports with
            // code 4 (PACKDATAERROR).
            return null;
        }


        //打开COM口
        public int OpenDevice()
        {
            // Returns 0 when OpenPort succeeds and 1 when it fails, so callers test for zero
            // before calling ReadCard.
            if (!serialPortDevice.OpenPort())
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

       //读卡
        public CardInfoMaster ReadCard()
        {
            // retcode and msg are declared outside the try so the catch can see the status and
            // text left by the last readSector call.
            int retcode = 0;
            string msg = string.Empty;
            var cardInfo = new CardInfoMaster();
            try
            {
                //1.寻卡
                CardInfoMaster findCardInfo = findCard();
                // findCard copies the device status into code, so only a zero status from the card
                // search goes on to read a sector; the compare is case-insensitive.
                if (string.Compare(findCardInfo.code,"0",true) == 0)
                {
                    cardInfo.CardId = findCardInfo.CardId;
                    cardInfo.code = "0";

                    // ③读区块2（卡密码区块）
                    byte[] passwordBlockBytes = readSector(out msg, out retcode, startSectionIndex + 2);
                    byte[] btContent = null;
                    if (string.Compare(retcode.ToString(),"0",true) == 0)
                    {
                        // A null or empty reply leaves CardNum, Password and sectionCode unset
                        // even though code is already "0".
                        if (ABYXFJHelper.BytesNotBlank(passwordBlockBytes))
                        {
                            cardInfo.sectionCode = retcode.ToString();
                            // Offsets are 16 times the block index inside the reply: the card
                            // number is bytes 0..3 and the password is bytes 32..35. The reply
                            // must therefore hold at least 36 bytes, or GetRange throws and the
                            // catch reports it.
                            btContent = ABYXFJHelper.GetRange(passwordBlockBytes, (16 * cardNoBlockIndex), 4);
                            cardInfo.CardNum = BitConverter.ToUInt32(btContent, 0);
                            btContent = ABYXFJHelper.GetRange(passwordBlockBytes, (16 * passwordBlockIndex), 4);

                            // Password is the decimal text of the four bytes read in host byte
                            // order; on a little-endian host, 0x39 0x30 0x00 0x00 gives "12345".
                            cardInfo.Password = BitConverter.ToUInt32(btContent, 0) + "";
                        }
                    }
                    else 
                    {
                        // A failed sector read keeps code "0" from the card search and reports the
                        // device error only through sectionCode and sectionMsg, so callers must
                        // check both fields.
                        cardInfo.sectionCode = retcode.ToString();
                        cardInfo.sectionMsg = msg;
                        TLog.Log.SaveLogOnlinePay($"读取卡扇区失败,错误码:{retcode},错误描述:{msg}");
                    }
                }
                else
                {
                    // A failed search copies the device status and the place-card prompt that
                    // findCard set.
                    cardInfo.code = findCardInfo.code;
                    cardInfo.msg = findCardInfo.msg;
                }
            }
            catch
            {
                // An exception thrown before any device error (a reply shorter than four bytes,
                // or no card key) leaves retcode 0, the success code, so it is reported as a data
                // error instead.
                if (retcode == 0)
                    retcode = (int)RETCODE.PACKDATAERROR;
                // msg is empty unless readSector failed, in which case it already holds the error
                // text and the hex packet dump.
                if (msg == "")
                    msg = ABYXFJHelper.GetErrorMsg(retcode);
                cardInfo.code = retcode.ToString();
                cardInfo.msg = msg;
            }
            return cardInfo;
        }

        //关闭COM口
        public void CloseDevice()
        {
            serialPortDevice.Close();
        }

        #region  读卡

        /// <summary>
        /// 寻卡
        /// </summary>
        /// <returns></returns>
        private CardInfoMaster findCard()
        {
            var cards = new CardInfoMaster();
            //1. 初始化数据字段
            byte[] cardInfomation;
            string strCard = string.Empty;

            //2. 寻找M1卡并返回卡片的序列号
            int value = serialPortDevice.SendData(0x20, new byte[] { findMode }, out cardInfomation);

            if (value != 0)
            {
                cards.code = value.ToString();
                cards.msg = "请将卡片放在读卡器的读卡区";
            }
            else
            {
                if (ABYXFJHelper.BytesNotBlank(cardInfomation))  // 将收到的CardSerialNumber变成字符串
                {
                    // A reply of one to three bytes makes ToUInt32 throw, which the caller
                    // ReadCard catches.
                    uint myuintValue = BitConverter.ToUInt32(cardInfomation, 0);
                    strCard = myuintValue.ToString();
                    cards.CardId = myuintValue.ToString();
                    TLog.Log.SaveLogOnlinePay("读取物理卡号:" + strCard);
                }
            }

            // Reassigns the same status set in the failure branch, so code always mirrors the
            // device status while msg is set only on failure.
            cards.code = value.ToString();
            return cards;

        }

 
        /// <summary>
        /// 读取卡片扇区内容【板卡密码区块（区块2）】.【暂未开发姓名区块（区块1）和余额存储区块（区块0）】
        /// </summary>
        /// <param name="msg">返回错误描述</param>
        /// <param name="code">返回错误码</param>
        /// <param name="sector">对应扇区</param>
        /// <returns></returns>
        private byte[] readSector(out string msg, out int code, int sector)
        {
            msg = string.Empty;
            int value = 0;

            byte[] blockData = null;

            // The packet is 8 bytes: key mode, block number, then the six key bytes from
            // passwordA.
            List<byte> sendDatalist = new List<byte>();
            // 验证密钥方式共1byte
            sendDatalist.Add(passMode);
            // block序列号共1byte
            sendDatalist.Add((byte)(sector * 4));
            // ASK A验证秘钥共6byte
            sendDatalist.AddRange(passwordA);

            value = serialPortDevice.SendData(0x22, sendDatalist.ToArray(), out blockData);
            if (value != 0)
            {
                string hexstr = "";
                // On failure the same packet is encoded again only to log it as space-separated
                // hex; for example, the bytes 0x00 0x08 become "00 08 ".
                foreach (byte b in serialPortDevice.EncodeData1(0x22, sendDatalist.ToArray()))
                {
                    hexstr += b.ToString("X2") + " ";
                }

                msg = ABYXFJHelper.GetErrorMsg(value) + "，数据包：" + hexstr;
            }

            // blockData is returned even when value is nonzero; ReadCard reads it only after
            // checking code.
            code = value;
            return blockData;
        }
        #endregion

    }
}
