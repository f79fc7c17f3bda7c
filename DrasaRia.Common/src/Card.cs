/*
 * Drives a contactless IC card reader through one of two native libraries: ABMFReader when the POS
 * section's ICEquipmentType setting is "2", and JLTZReader otherwise. A third library, ICInfo,
 * serves the int-handle methods near the end. IsConnect opens the device and stores its handle in
 * the static icdev field, which every later IntPtr-based call reuses until ExitConnect. Card
 * operations share the static st status and block fields: a card is selected with RequestReadCard,
 * a block is authenticated with the all-0xFF six-byte key or with keys given as ASCII strings, and
 * only then read, written or given a new key through ChangeCardPass. Results come back as
 * ResultMaster objects, while GetReadData and GetSeekCard report through the two static events.
 */
using System;
using System.Text;
using System.Linq;
using System.IO.Ports;
using DrasaRia.TData;

namespace DrasaRia.Common
{
    public class Card
    {
        /// <summary>
        /// Status code of the most recent native call, shared by all methods, so it is only
        /// meaningful right after the call that set it; 0 means success everywhere it is tested.
        /// </summary>
        private static int st;

        #region 刷新IC卡号回调函数
        /// <summary>
        /// Raised by GetReadData with false and the full 32-character text of the read block once
        /// that text passes the password check.
        /// </summary>
        public static event RefreshICReadDataEventHandler RefreshICReadDataByPromEvent;
        /// <summary>
        /// Raised by GetSeekCard with the hex serial of an ID-type card (ICType 1), reversed first
        /// when idReverse is "1".
        /// </summary>
        public static event RefreshICSeekCardEventHandler RefreshICSeekCardByPromEvent;
        #endregion
        #region 读卡器类型
        /// <summary>
        /// Read from the INI file on every access rather than cached, so a changed setting applies
        /// to the next call; "2" selects ABMFReader and any other value, an empty one included,
        /// selects JLTZReader.
        /// </summary>
        private static string strICEquipmentType
        {
            get { return INIFile.GetInstance().IniReadValue("POS", INIType.ICEquipmentType.ToString()); }
        }
        #endregion

        #region Cpu卡初始化
        /// <summary>
        /// Cpu卡初始化
        /// </summary>
        /// <param name="strICPort"></param>
        /// <returns></returns>
        public static ResultMaster IsConnect(string strICEquipmentType, string strICPort)
        {
            ResultMaster resultMaster = new ResultMaster();
            try
            {
                // Here the library is picked from the strICEquipmentType argument, which hides the
                // INI property; every later method reads the INI setting instead, so the argument
                // should match the configured value for later calls to reach the library that
                // opened icdev.
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    icdev = ABMFReader.abmf_init(100, 9600);

                }
                else//默认 TZ
                {
                    icdev = JLTZReader.hc_init(100, 9600);
                }
                // A handle of zero or below counts as failure; a positive one stays in icdev for
                // every IntPtr-based call that follows.
                if (icdev.ToInt32() <= 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "连接设备失败,请检查设备是否连接!";
                    return resultMaster;
                }
                resultMaster.IsSusses = true;
                resultMaster.Result = "连接设备成功!";
                return resultMaster;
            }
            catch { }
            // Reached only when an init call throws; the exception is swallowed and reported with
            // this generic failure text.
            resultMaster.IsSusses = false;
            resultMaster.Result = "连接设备失败!";
            return resultMaster;
        }
        #endregion
        private byte sector = 1;

        #region 取消设备连接
        /// <summary>
        /// 取消设备连接
        /// </summary>
        /// <returns></returns>
        public static bool ExitConnect()
        {
            try
            {
                int rfstatus;
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    rfstatus = ABMFReader.abmf_exit(icdev);
                }
                else//默认 TZ
                {
                    rfstatus = JLTZReader.hc_exit(icdev);
                }
                // Only status 0 counts as closed; a nonzero status and an exception both give
                // false.
                if (rfstatus == 0)
                {
                    return true;
                }
            }
            catch { }
            return false;
        }
        #endregion

        #region 返回设备版本
        /// <summary>
        /// 返回设备版本
        /// </summary>
        /// <returns></returns>
        public static ResultMaster GetVersion()
        {
            // Works only after IsConnect; with icdev still at its initial zero the native call
            // receives a zero handle. There is no try/catch, so exceptions reach the caller.
            ResultMaster resultMaster = new ResultMaster();
            StringBuilder buffer = new StringBuilder(32);
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.srd_ver(icdev, 32, buffer);
            }
            else//默认 TZ
            {
                // 设备的操作函数
                st = JLTZReader.srd_ver(icdev, 32, buffer);
            }
            //读取错误
            if (st != 0)
            {
                resultMaster.IsSusses = false;
                resultMaster.Result = "读取设备版本信息失败！";
                return resultMaster;
            }
            resultMaster.IsSusses = true;
            // Takes the returned version text, which is at most the buffer capacity of 32
            // characters.
            resultMaster.Result = "设备版本信息: " + buffer.ToString();
            return resultMaster;
        }
        #endregion

        #region 请求读卡
        /// <summary>
        /// 请求读卡
        /// </summary>
        /// <returns></returns>
        public static ResultMaster RequestReadCard()
        {
            ResultMaster resultMaster = new ResultMaster();
            // Four bytes receive the card serial from rf_card.
            byte[] _snr = new byte[4];
            Array.Clear(_snr, 0, 4);
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_card(icdev, 1, _snr);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_card(icdev, 1, _snr);
            }
            //读取错误
            if (st != 0)
            {
                // The native status is appended to the message, so a status of 1 gives
                // "选择卡片失败,错误编码:1".
                resultMaster.IsSusses = false;
                resultMaster.Result = "选择卡片失败,错误编码:" + st;
                return resultMaster;
            }
            // On success Result holds the serial as hex instead of a message; the Restore and
            // SetCiphertext methods pass this object on as their own result on some paths.
            string ss0 = Utils.ByteArrayToHexString(_snr, 0, 4);
            resultMaster.IsSusses = true;
            resultMaster.Result = ss0;
            return resultMaster;
        }
        #endregion

        /// <summary>
        /// Device handle shared by all IntPtr-based methods; zero until IsConnect succeeds.
        /// </summary>
        static IntPtr icdev = IntPtr.Zero;
        /// <summary>
        /// Block number that each operation sets before authenticating; the methods that read after
        /// authenticating use the value the last authentication left, which is 5 in ReadCard and
        /// ReadCardNew.
        /// </summary>
        static byte block = 5;

        /// <summary>
        /// 写卡
        /// </summary>
        /// <param name="cardNo"></param>
        /// <returns></returns>
        public static ResultMaster WriteCard(string cardNo)
        {
            // The card number is right-padded with '0' to 32 hex characters, so "12345678" becomes
            // "12345678" plus 24 zeros; PadRight does not shorten longer input, and a null cardNo
            // throws because nothing here catches it.
            ResultMaster resultMaster = new ResultMaster();
            //写入值
            string xcard函数参数1 = cardNo.PadRight(32, '0');
            //扇区1块控制块
            block = 5;
            // No authentication happens here, so the sector of block 5 must already be
            // authenticated on the selected card; ReadCard and ReadCardNew both end in that state.
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_write_hex(icdev, block, xcard函数参数1);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_write_hex(icdev, block, xcard函数参数1);
            }
            //写入错误
            if (st != 0)
            {
                resultMaster.IsSusses = false;
                resultMaster.Result = "写数据失败!";
                return resultMaster;
            }
            resultMaster.IsSusses = true;
            resultMaster.Result = "写数据成功!";
            return resultMaster;
        }

        /// <summary>
        /// Sets the key for block 13 back to all 0xFF, accepting either a card that still takes the
        /// all-0xFF key or one that takes key1.
        /// </summary>
        public static ResultMaster RestoreFactorySettingOne(string key1)
        {
            ResultMaster resultMaster = new ResultMaster();
            // The card is selected first; a failed selection is returned as is, with the native
            // error code in its message.
            resultMaster = RequestReadCard();
            if (resultMaster == null || !resultMaster.IsSusses)
            {
                return resultMaster;
            }
            //3块控制块KEY1
            byte[] controlBlocks = new byte[6] { 255, 255, 255, 255, 255, 255 };
            // Block 13 goes with key1, whose ChangeCardPass passType is 3; 13 / 4 in integer
            // division gives that 3, the same relation GetReadData uses when it reads block sec *
            // 4 + 1.
            block = 13;
            //验证验证密钥A
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_authentication_key(icdev, 1, block, controlBlocks);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_authentication_key(icdev, 1, block, controlBlocks);
            }
            // The all-0xFF key was refused: the card is selected again and authenticated with key1
            // instead, and only if that passes is the key set back to all 0xFF.
            if (st != 0)
            {
                resultMaster = RequestReadCard();
                //3块控制块KEY1
                var pass_Default = key1;
                // A null or empty key1 fails before the second authentication; unlike the
                // SetCiphertext methods, no minimum length is checked.
                if (string.IsNullOrEmpty(pass_Default))
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                // The ASCII bytes of the key text are used as the key, so "123456" becomes 0x31 to
                // 0x36; characters outside ASCII become '?'.
                var passArr = Encoding.ASCII.GetBytes(pass_Default);
                //验证验证密钥A
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                else//默认 TZ
                {
                    st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                if (st != 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败!";
                    return resultMaster;
                }
                resultMaster = ChangeCardPass("key1", controlBlocks);//目标密文变为全F
            }
            else
            {
                resultMaster = ChangeCardPass("key1", controlBlocks);//目标密文变为全F
            }
            return resultMaster;
        }

        /// <summary>
        /// Same flow as RestoreFactorySettingOne, using block 21 and key2, which ChangeCardPass
        /// maps to passType 5.
        /// </summary>
        public static ResultMaster RestoreFactorySettingTwo(string key2)
        {
            ResultMaster resultMaster = new ResultMaster();
            resultMaster = RequestReadCard();
            if (resultMaster == null || !resultMaster.IsSusses)
            {
                return resultMaster;
            }
            //3块控制块KEY1
            byte[] controlBlocks = new byte[6] { 255, 255, 255, 255, 255, 255 };
            block = 21;
            //验证验证密钥A
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_authentication_key(icdev, 1, block, controlBlocks);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_authentication_key(icdev, 1, block, controlBlocks);
            }
            if (st != 0)
            {
                resultMaster = RequestReadCard();
                //3块控制块KEY1
                var pass_Default = key2;
                if (string.IsNullOrEmpty(pass_Default))
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                var passArr = Encoding.ASCII.GetBytes(pass_Default);
                //验证验证密钥A
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                else//默认 TZ
                {
                    st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                if (st != 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败!";
                    return resultMaster;
                }
                resultMaster = ChangeCardPass("key2", controlBlocks);//目标密文变为全F
            }
            else
            {
                resultMaster = ChangeCardPass("key2", controlBlocks);//目标密文变为全F
            }
            return resultMaster;
        }

        /// <summary>
        /// Same flow with block 5 and key3; "key3" is not one of ChangeCardPass's named types and
        /// falls to its default passType 1.
        /// </summary>
        public static ResultMaster RestoreFactorySettingThree(string key3)
        {
            ResultMaster resultMaster = new ResultMaster();
            resultMaster = RequestReadCard();
            if (resultMaster == null || !resultMaster.IsSusses)
            {
                return resultMaster;
            }
            //3块控制块KEY1
            byte[] controlBlocks = new byte[6] { 255, 255, 255, 255, 255, 255 };
            block = 5;
            //验证验证密钥A
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_authentication_key(icdev, 1, block, controlBlocks);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_authentication_key(icdev, 1, block, controlBlocks);
            }
            if (st != 0)
            {
                resultMaster = RequestReadCard();
                //3块控制块KEY1
                var pass_Default = key3;
                if (string.IsNullOrEmpty(pass_Default))
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                var passArr = Encoding.ASCII.GetBytes(pass_Default);
                //验证验证密钥A
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                else//默认 TZ
                {
                    st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                if (st != 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败!";
                    return resultMaster;
                }
                resultMaster = ChangeCardPass("key3", controlBlocks);//目标密文变为全F
            }
            else
            {
                resultMaster = ChangeCardPass("key3", controlBlocks);//目标密文变为全F
            }
            return resultMaster;
        }

        /// <summary>
        /// Sets key1 as the new key for block 13 only when the card still accepts the all-0xFF key;
        /// a card that already accepts key1 is left unchanged, and the selection result holding the
        /// serial is returned as success.
        /// </summary>
        public static ResultMaster SetCiphertextOne(string key1)
        {
            ResultMaster resultMaster = new ResultMaster();
            resultMaster = RequestReadCard();
            if (resultMaster == null || !resultMaster.IsSusses)
            {
                return resultMaster;
            }
            //3块控制块KEY1
            var pass_Default = key1;
            byte[] controlPassArr = new byte[6] { 255, 255, 255, 255, 255, 255 };
            block = 13;
            //验证验证密钥A
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_authentication_key(icdev, 1, block, controlPassArr);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_authentication_key(icdev, 1, block, controlPassArr);
            }
            // This branch only checks that key1 already works: no key is written, and resultMaster
            // still holds the serial from the RequestReadCard call above.
            if (st != 0)
            {
                resultMaster = RequestReadCard();
                if (string.IsNullOrEmpty(pass_Default))
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                var passArr = Encoding.ASCII.GetBytes(pass_Default);
                //验证验证密钥A
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                else//默认 TZ
                {
                    st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                if (st != 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败!";
                    return resultMaster;
                }
            }
            else
            {
                var pass_key1 = key1;
                // The length check applies only when a new key is written; any text of 6 or more
                // characters passes, and its ASCII bytes go to ChangeCardPass.
                if (string.IsNullOrEmpty(pass_key1) || pass_key1.Length < 6)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                var passArr = Encoding.ASCII.GetBytes(pass_key1);
                resultMaster = ChangeCardPass("key1", passArr);
            }
            return resultMaster;
        }

        /// <summary>
        /// Same as SetCiphertextOne with block 21 and key2, which maps to passType 5.
        /// </summary>
        public static ResultMaster SetCiphertextTwo(string key2)
        {
            ResultMaster resultMaster = new ResultMaster();
            resultMaster = RequestReadCard();
            if (resultMaster == null || !resultMaster.IsSusses)
            {
                return resultMaster;
            }
            //3块控制块KEY1
            byte[] controlBlocks = new byte[6] { 255, 255, 255, 255, 255, 255 };
            block = 21;
            //验证验证密钥A
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_authentication_key(icdev, 1, block, controlBlocks);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_authentication_key(icdev, 1, block, controlBlocks);
            }
            if (st != 0)
            {
                resultMaster = RequestReadCard();
                //3块控制块KEY1
                var pass_Default = key2;
                if (string.IsNullOrEmpty(pass_Default))
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                var passArr = Encoding.ASCII.GetBytes(pass_Default);
                //验证验证密钥A
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                else//默认 TZ
                {
                    st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                if (st != 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败!";
                    return resultMaster;
                }
            }
            else
            {
                var pass_key2 = key2;
                if (string.IsNullOrEmpty(pass_key2) || pass_key2.Length < 6)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                var passArr = Encoding.ASCII.GetBytes(pass_key2);
                resultMaster = ChangeCardPass("key2", passArr);
            }
            return resultMaster;
        }

        /// <summary>
        /// Same as SetCiphertextOne with block 5 and key3, which maps to passType 1.
        /// </summary>
        public static ResultMaster SetCiphertextThree(string key3)
        {
            ResultMaster resultMaster = new ResultMaster();
            resultMaster = RequestReadCard();
            if (resultMaster == null || !resultMaster.IsSusses)
            {
                return resultMaster;
            }
            //3块控制块KEY1
            byte[] controlBlocks = new byte[6] { 255, 255, 255, 255, 255, 255 };
            block = 5;
            //验证验证密钥A
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_authentication_key(icdev, 1, block, controlBlocks);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_authentication_key(icdev, 1, block, controlBlocks);
            }
            if (st != 0)
            {
                resultMaster = RequestReadCard();
                //3块控制块KEY1
                var pass_Default = key3;
                if (string.IsNullOrEmpty(pass_Default))
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                var passArr = Encoding.ASCII.GetBytes(pass_Default);
                //验证验证密钥A
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                else//默认 TZ
                {
                    st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr);
                }
                if (st != 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败!";
                    return resultMaster;
                }
            }
            else
            {
                var pass_key3 = key3;
                if (string.IsNullOrEmpty(pass_key3) || pass_key3.Length < 6)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                var passArr = Encoding.ASCII.GetBytes(pass_key3);
                resultMaster = ChangeCardPass("key3", passArr);
            }
            return resultMaster;
        }
        /// <summary>
        /// 读卡
        /// </summary>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <param name="key3"></param>
        /// <returns></returns>
        public static ResultMaster ReadCard(string key1, string key2, string key3)
        {
            ResultMaster resultMaster = new ResultMaster();
            // The all-0xFF key is tried on block 5 with no card request first, so a card must
            // already be selected, for example by RequestReadCard.
            var controlPassArr = new byte[6] { 255, 255, 255, 255, 255, 255 };
            block = 5;
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_authentication_key(icdev, 1, block, controlPassArr);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_authentication_key(icdev, 1, block, controlPassArr);
            }
            // When the all-0xFF key is refused, the card is selected again and the three keys must
            // pass in order: key1 on block 13, key2 on block 21, key3 on block 5. An empty key or
            // a refused authentication stops with a failure.
            if (st != 0)
            {
                resultMaster = RequestReadCard();
                // A failed reselection is returned as is.
                if (resultMaster == null || !resultMaster.IsSusses)
                {
                    return resultMaster;
                }
                //3块控制块KEY1
                string pass_key1 = key1;
                // Each key is checked only for null or empty before its ASCII bytes are used.
                if (string.IsNullOrEmpty(pass_key1))
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                var passArr_Key1 = Encoding.ASCII.GetBytes(pass_key1);
                block = 13;
                //验证验证密钥A
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr_Key1);
                }
                else//默认 TZ
                {
                    st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr_Key1);
                }
                if (st != 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败!";
                    return resultMaster;
                }
                if (resultMaster == null || !resultMaster.IsSusses)
                {
                    return resultMaster;
                }
                //3块控制块KEY1
                string pass_key2 = key2;
                if (string.IsNullOrEmpty(pass_key2))
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                var passArr_Key2 = Encoding.ASCII.GetBytes(pass_key2);
                block = 21;
                //验证验证密钥A
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr_Key2);
                }
                else//默认 TZ
                {
                    st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr_Key2);
                }
                if (st != 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败!";
                    return resultMaster;
                }
                if (resultMaster == null || !resultMaster.IsSusses)
                {
                    return resultMaster;
                }
                //3块控制块KEY1
                string pass_key3 = key3;
                if (string.IsNullOrEmpty(pass_key3))
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败(密文错误)!";
                    return resultMaster;
                }
                var passArr_Key3 = Encoding.ASCII.GetBytes(pass_key3);
                // block ends at 5, so the read below and a following WriteCard both target block
                // 5.
                block = 5;
                //验证验证密钥A
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr_Key3);
                }
                else//默认 TZ
                {
                    st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr_Key3);
                }
                if (st != 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "身份验证失败!";
                    return resultMaster;
                }
                //读取值
                StringBuilder buffer = new StringBuilder(32);
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    st = ABMFReader.rf_read_hex(icdev, block, buffer);
                }
                else//默认 TZ
                {
                    st = JLTZReader.rf_read_hex(icdev, block, buffer);
                }
                // Read failures give a fixed message without the native status.
                if (st != 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "读数据失败!";
                    return resultMaster;
                }

                //正常执行
                resultMaster.IsSusses = true;
                string strTempCardNO = buffer.ToString();
                // The text is cut just before the last uppercase 'F' (a lowercase 'f' is used only
                // when no uppercase one exists), so "12345678F" followed by 23 zeros gives
                // "12345678". With no F at all the first 8 characters are kept, as for data
                // written by WriteCard, whose padding is '0'.
                if (strTempCardNO.Contains("F"))
                {
                    strTempCardNO = strTempCardNO.Substring(0, strTempCardNO.LastIndexOf("F"));
                }
                else if (strTempCardNO.Contains("f"))
                {
                    strTempCardNO = strTempCardNO.Substring(0, strTempCardNO.LastIndexOf("f"));
                }
                else
                {
                    strTempCardNO = strTempCardNO.Substring(0, 8);
                }
                resultMaster.Result = strTempCardNO;
                return resultMaster;
            }
            else
            {
                //出厂密码验证通过，直接读取值
                StringBuilder buffer = new StringBuilder(32);
                // block is still 5 from the first authentication, so this reads the same block as
                // the key path.
                if (strICEquipmentType == "2")
                {
                    //ABMF 读卡器
                    st = ABMFReader.rf_read_hex(icdev, block, buffer);
                }
                else//默认 TZ
                {
                    st = JLTZReader.rf_read_hex(icdev, block, buffer);
                }
                if (st != 0)
                {
                    resultMaster.IsSusses = false;
                    resultMaster.Result = "读数据失败!";
                    return resultMaster;
                }

                //正常执行
                resultMaster.IsSusses = true;
                string strTempCardNO = buffer.ToString();
                // Same trimming as the key path above.
                if (strTempCardNO.Contains("F"))
                {
                    strTempCardNO = strTempCardNO.Substring(0, strTempCardNO.LastIndexOf("F"));
                }
                else if (strTempCardNO.Contains("f"))
                {
                    strTempCardNO = strTempCardNO.Substring(0, strTempCardNO.LastIndexOf("f"));
                }
                else
                {
                    strTempCardNO = strTempCardNO.Substring(0, 8);
                }
                resultMaster.Result = strTempCardNO;
                return resultMaster;
            }
        }
        /// <summary>
        /// 读卡新写法已经修改验证卡密码支持一卡通、城通通读，一卡通读取
        /// </summary>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <param name="key3"></param>
        /// <returns></returns>
        public static ResultMaster ReadCardNew(string key1, string key2, string key3)
        {
            // Unlike ReadCard, there is no all-0xFF attempt and no card selection: key1, key2 and
            // key3 must all be non-empty and must authenticate blocks 13, 21 and 5 in that order
            // on an already selected card before block 5 is read.
            ResultMaster resultMaster = new ResultMaster();
            //3块控制块KEY1
            string pass_key1 = key1;
            if (string.IsNullOrEmpty(pass_key1))
            {
                resultMaster.IsSusses = false;
                resultMaster.Result = "身份验证失败(密文错误)!";
                return resultMaster;
            }
            var passArr_Key1 = Encoding.ASCII.GetBytes(pass_key1);
            block = 13;
            //验证验证密钥A
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr_Key1);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr_Key1);
            }
            if (st != 0)
            {
                resultMaster.IsSusses = false;
                resultMaster.Result = "身份验证失败!";
                return resultMaster;
            }
            //3块控制块KEY1
            string pass_key2 = key2;
            if (string.IsNullOrEmpty(pass_key2))
            {
                resultMaster.IsSusses = false;
                resultMaster.Result = "身份验证失败(密文错误)!";
                return resultMaster;
            }
            var passArr_Key2 = Encoding.ASCII.GetBytes(pass_key2);
            block = 21;
            //验证验证密钥A
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr_Key2);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr_Key2);
            }
            if (st != 0)
            {

                resultMaster.IsSusses = false;
                resultMaster.Result = "身份验证失败!";
                return resultMaster;
            }
            //3块控制块KEY1
            string pass_key3 = key3;
            if (string.IsNullOrEmpty(pass_key3))
            {
                resultMaster.IsSusses = false;
                resultMaster.Result = "身份验证失败(密文错误)!";
                return resultMaster;
            }
            var passArr_Key3 = Encoding.ASCII.GetBytes(pass_key3);
            block = 5;
            //验证验证密钥A
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_authentication_key(icdev, 1, block, passArr_Key3);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_authentication_key(icdev, 1, block, passArr_Key3);
            }
            if (st != 0)
            {
                resultMaster.IsSusses = false;
                resultMaster.Result = "身份验证失败!";
                return resultMaster;
            }
            //读取值
            StringBuilder buffer = new StringBuilder(32);
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_read_hex(icdev, block, buffer);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_read_hex(icdev, block, buffer);
            }
            if (st != 0)
            {
                resultMaster.IsSusses = false;
                resultMaster.Result = "读数据失败!";
                return resultMaster;
            }

            //正常执行
            resultMaster.IsSusses = true;
            string strTempCardNO = buffer.ToString();
            // Same trimming as ReadCard; in the keep-8 case a text shorter than 8 characters makes
            // Substring throw, and nothing here catches it.
            if (strTempCardNO.Contains("F"))
            {
                strTempCardNO = strTempCardNO.Substring(0, strTempCardNO.LastIndexOf("F"));
            }
            else if (strTempCardNO.Contains("f"))
            {
                strTempCardNO = strTempCardNO.Substring(0, strTempCardNO.LastIndexOf("f"));
            }
            else
            {
                strTempCardNO = strTempCardNO.Substring(0, 8);
            }
            resultMaster.Result = strTempCardNO;

            return resultMaster;
        }
        /// <summary>
        /// IC读卡器上的嘀一声
        /// </summary>
        /// <returns></returns>
        public static ResultMaster DevBeep()
        {
            ResultMaster resultMaster = new ResultMaster();
            // There is no try/catch, so exceptions from the native beep call reach the caller.
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.dv_beep(icdev, 30);
            }
            else//默认 TZ
            {
                st = JLTZReader.dv_beep(icdev, 30);
            }
            //读取错误
            if (st != 0)
            {
                resultMaster.IsSusses = false;
                resultMaster.Result = "蜂鸣失败!";
                return resultMaster;
            }
            resultMaster.IsSusses = true;
            resultMaster.Result = "蜂鸣成功!";
            return resultMaster;
        }

        /// <summary>
        /// Concatenates the decimal value of each ASCII byte with no separator, so "AB" gives
        /// "6566" and a non-ASCII character gives "63", the code of '?'.
        /// </summary>
        public static string ASCIIStr(string byteStr)
        {
            string tempStr = string.Empty;
            foreach (byte b in Encoding.ASCII.GetBytes(byteStr))
            {
                tempStr += b;
            }
            return tempStr;
        }
        /// <summary>
        /// 从右到左
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public static string IcChangeCharPositionByRight(string strData)
        {
            string retData = string.Empty;
            // Reverses the order of two-character pairs: "A1B2C3" has len 3, and i = 1, 2, 3 take
            // offsets 4, 2, 0, giving "C3B2A1". Odd-length input comes back unchanged, and null
            // throws.
            if (strData.Length % 2 == 0)
            {
                int len = strData.Length / 2;
                for (int i = 1; i <= len; i++)
                {
                    retData += strData.Substring((len - i) * 2, 2);
                }
                return retData;
            }
            else
                return strData;
        }

        /// <summary>
        /// Writes byPass as the new key for the area chosen by type, with the all-0xFF key as the
        /// last key argument. "key1" maps to 3, "key2" to 5, and any other string, "key3" included,
        /// to 1. It does no authentication itself; every caller in this class authenticates the
        /// matching block first.
        /// </summary>
        public static ResultMaster ChangeCardPass(string type, byte[] byPass)
        {
            ResultMaster resultMaster = new ResultMaster();
            byte[] rfFactoryPass = new byte[] { 255, 255, 255, 255, 255, 255 };
            byte passType = 0X01;
            if (type == "key1")
                passType = 0X03;
            else if (type == "key2")
                passType = 0X05;
            else
                passType = 0X01;


            // The fixed arguments between byPass and rfFactoryPass are the same for both
            // libraries.
            if (strICEquipmentType == "2")
            {
                //ABMF 读卡器
                st = ABMFReader.rf_changeb3(icdev, passType, byPass, 0, 0, 0, 1, 0, rfFactoryPass);
            }
            else//默认 TZ
            {
                st = JLTZReader.rf_changeb3(icdev, passType, byPass, 0, 0, 0, 1, 0, rfFactoryPass);
            }
            // Any nonzero status gives the same "写卡失败!" message, without the native code.
            if (st != 0)
            {
                resultMaster.IsSusses = false;
                resultMaster.Result = "写卡失败!";
                return resultMaster;
            }
            resultMaster.IsSusses = true;
            resultMaster.Result = "增加密文成功!";
            return resultMaster;
        }

        /// <summary>
        /// Checks that the first keylen characters are hex, converts 12 ASCII hex characters into
        /// the 6-byte key, loads it into sector sec and authenticates. On every failure it also
        /// exits the device.
        /// </summary>
        public static bool GetAuth(string skey, int keylen, int icdev, int sec)
        {
            try
            {
                // Here icdev is the int parameter, not the static IntPtr field, and every call
                // goes through ICInfo rather than the two reader classes.
                byte[] key = new byte[6];
                int i = 0;
                // The loop stops at the first non-hex character, so i equals keylen only when all
                // of the first keylen characters are hex; a keylen beyond skey's length throws and
                // ends in the catch below.
                for (i = 0; i < keylen; ++i)
                {
                    if ((skey[i] >= '0' && skey[i] <= '9') ||
                        (skey[i] >= 'a' && skey[i] <= 'f') ||
                        (skey[i] >= 'A' && skey[i] <= 'F'))
                    {

                    }
                    else
                        break;
                }
                if (i != keylen)
                {
                    // Every failure path shows a message, calls rf_exit on the caller's handle,
                    // sets the icdev parameter to 0 only when the exit returned 0, and returns
                    // false.
                    DrasaRiaMessageBox.ShowMsg("密码必须为十六进制数！");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                ICInfo.a_hex(Encoding.ASCII.GetBytes(skey), key, 12); //把用户决定的key密钥由字符垂类型转换成十六进制类型
                //load key 装载密码
                st = ICInfo.rf_load_key(icdev, 0, sec, key); //强调   
                // Both calls take 0 and sec, so the authentication uses the same sector the key
                // was just loaded for.
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("装载密码失败！");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                //authentication  密码验证  用上面装载的密钥进行卡的合法性验证    强调决定
                st = ICInfo.rf_authentication(icdev, 0, sec); //选哪个块 
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("认证失败！");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                TLog.Log.SaveLogByError(e.Message);
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                return false;
            }
        }

        /// <summary>
        /// Reads block sec * 4 + 1, turns its 16 bytes into a 32-byte ASCII text with ICInfo.hex_a,
        /// and raises RefreshICReadDataByPromEvent when the text passes the check. Failures show a
        /// message, or for exceptions write a log entry, and then exit the reader instead of
        /// throwing.
        /// </summary>
        public static void GetReadData(string icWriteDate, int icdev, int sec, string baseICPass, string isIcPass)
        {
            try
            {
                int i = 0;
                var date = DataParse.GetInt(icWriteDate);
                byte[] databuffer = new byte[16];
                byte[] ptrchar = new byte[32];
                //read data assginment
                for (i = 0; i < 16; i++) { databuffer[i] = 0; }
                for (i = 0; i < 32; i++) { ptrchar[i] = 0; }
                //read data
                st = ICInfo.rf_read(icdev, sec * 4 + 1, databuffer);  //强调决定读取哪的块
                if (st == 0)
                {
                    ICInfo.hex_a(databuffer, ptrchar, 16);   //把用户读到的卡中信息由发送机能区天钧术机读形式变为便于用户认识的形式
                    // ptrchar is 32 bytes, so _Key is always 32 characters, including any zero
                    // bytes the conversion leaves.
                    string _Key = System.Text.Encoding.ASCII.GetString(ptrchar);
                    string _ConnStr = baseICPass;
                    // A missing password with checking on shows a message, closes the reader
                    // and stops; the card is not read with an empty password.
                    if (string.IsNullOrEmpty(_ConnStr) && isIcPass == "1")
                    {
                        DrasaRiaMessageBox.ShowMsg("未设置卡密码！");
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                        return;
                    }
                    // With checking on (isIcPass "1"), the text must contain both baseICPass and
                    // an uppercase 'F'; with checking off, only the 'F' is needed. Any value other
                    // than "1" counts as off.
                    if ((isIcPass == "1" && _Key.Contains(_ConnStr) && _Key.Contains("F")) || (isIcPass != "1" && _Key.Contains("F")))
                    {
                        // The whole 32-character text is passed untrimmed, with false for
                        // IsOpenAutoReadCard.
                        RefreshICReadDataByProm(false, _Key);
                    }
                    else
                    {
                        DrasaRiaMessageBox.ShowMsg("未识别的卡！");
                        st = ICInfo.rf_exit(icdev);
                        if (st == 0)
                        {
                            icdev = 0;
                        }
                        return;
                    }
                }
                else
                {
                    // A failed read shows a message and exits the reader; no event is raised.
                    DrasaRiaMessageBox.ShowMsg("读卡失败！");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged rather than shown, and then the reader is exited.
                TLog.Log.SaveLogByError(e.Message);
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
            }
        }

        /// <summary>
        /// CPU卡初始化
        /// </summary>
        /// <param name="ICType">CPU类型1-ID;2-CPU</param>
        /// <param name="icdev">端口号</param>
        /// <param name="idReverse">倒序（ID）</param>
        /// <param name="icSoundBees">IC读取成功的声音</param>
        /// <returns></returns>
        public static bool GetSeekCard(int ICType, int icdev, string idReverse, string icSoundBees)
        {
            try
            {
                // The steps run as reset, request, anticollision and, for non-ID cards, select;
                // each must return 0 before the next one runs.
                var mode = 1;
                ushort TagType = 0;
                uint _snr = 0;
                byte December = 0;
                //置卡机
                ICInfo.rf_reset(icdev, 3);
                //寻片
                st = ICInfo.rf_request(icdev, mode, ref TagType);//Type卡类型  32bit=4字节
                // A failed request exits the reader without any message, unlike the later steps.
                if (st != 0)
                {
                    //待卡面容 不能 重读 选销卡片
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }

                //防撞
                st = ICInfo.rf_anticoll(icdev, 0, ref _snr);
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("'没有检测到卡片'或'读写器通讯错误'!");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                //选片
                if (ICType == 1)
                {
                    // ID-type cards stop after anticollision: the serial is the result, reported
                    // through RefreshICSeekCardByPromEvent, and rf_select is not called. Any other
                    // ICType goes on to selection.
                    string n = "";
                    // The serial is written as hex without leading zeros, so the string can have
                    // odd length; the reversal then pads it with a leading zero.
                    n = _snr.ToString("X");
                    TLog.Log.SaveLogByElec("ID卡原始字符从左边读取序列:" + n);
                    if (idReverse.Equals("1"))
                    {
                        // This calls Utils.IcChangeCharPositionByRight, not this class's method of
                        // the same name.
                        n = Utils.IcChangeCharPositionByRight(n);
                        TLog.Log.SaveLogByElec("ID卡原始字符从右边读取后序列:" + n);
                    }

                    // The beep sounds only when icSoundBees is exactly "1".
                    if (icSoundBees == "1")
                    {
                        ICInfo.rf_beep(icdev, 10);
                    }
                    RefreshICSeekCardByProm(n);
                    return true;
                }
                //选片
                st = ICInfo.rf_select(icdev, _snr, ref December);
                if (st != 0)
                {
                    DrasaRiaMessageBox.ShowMsg("'没有检测到卡片'或'读写器通讯错误'!");
                    st = ICInfo.rf_exit(icdev);
                    if (st == 0)
                    {
                        icdev = 0;
                    }
                    return false;
                }
                // Non-ID cards raise no event; the true return value is their only result.
                if (icSoundBees == "1")
                {
                    ICInfo.rf_beep(icdev, 10);
                }
                return true;
            }
            catch (Exception e)
            {
                TLog.Log.SaveLogByError(e.Message);
                st = ICInfo.rf_exit(icdev);
                if (st == 0)
                {
                    icdev = 0;
                }
                return false;
            }
        }

        /// <summary>
		/// 触发刷新事件
		/// </summary>
		/// <param name="IsOpenAutoReadCard"></param>
		/// <param name="custCode"></param>
		public static void RefreshICReadDataByProm(bool IsOpenAutoReadCard, string custCode)
        {
            // The null check keeps the call from throwing when no handler is attached; with none,
            // nothing happens.
            if (RefreshICReadDataByPromEvent != null)
            {
                RefreshICReadDataByPromEvent(IsOpenAutoReadCard, custCode);
            }
        }
        /// <summary>
        /// 触发刷新事件
        /// </summary>
        /// <param name="snrstr"></param>
        public static void RefreshICSeekCardByProm(string snrstr)
        {
            if (RefreshICSeekCardByPromEvent != null)
            {
                RefreshICSeekCardByPromEvent(snrstr);
            }
        }
    }
    /// <summary>
    /// Result carries either a user message or the data itself (a serial or card number), so
    /// callers must test IsSusses before treating Result as data.
    /// </summary>
    public class ResultMaster
    {
        public bool IsSusses { get; set; }
        public string Result { get; set; }
    }
}
